// Stand-in for the recorder component, which can't be had here: it stores and hands back what it
// is given; it draws nothing and plays nothing.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace AudioSoundRecorder
{
	public enum enumBuddyAlignment
	{
		LEFT_TOP,
		CENTER_TOP,
		RIGHT_TOP,
		LEFT_MIDDLE,
		CENTER_MIDDLE,
		RIGHT_MIDDLE,
		LEFT_BOTTOM,
		CENTER_BOTTOM,
		RIGHT_BOTTOM
	}

	public struct WANALYZER_BUDDY_PICTURE
	{
		public short nTranspFactor;
		public Color colorTransp;
		public enumBuddyAlignment nAlignment;
		public short nResizeWidth;
		public short nResizeHeight;
		public bool bKeepVisible;
	}

	public struct WANALYZER_BUDDY_TEXT
	{
		public Color colorText;
		public Color colorTextOutline;
		public short nOutlineWidth;
		public short nTranspFactor;
		public enumBuddyAlignment nAlignment;
		public bool bKeepVisible;
	}

	public struct WANALYZER_WAVEFORM_SETTINGS
	{
		public Color colorWaveBackground;
	}

	public class DisplayWaveformAnalyzer
	{
		private class GraphicItem
		{
			internal Bitmap m_bitmapPicture;
			internal WANALYZER_BUDDY_PICTURE m_pictureParams;
			internal string m_strText = "";
			internal Font m_fontText;
			internal WANALYZER_BUDDY_TEXT m_textParams;
		}

		private Dictionary<short, GraphicItem> m_items = new Dictionary<short, GraphicItem>();
		private short m_nLastUniqueId;
		private WANALYZER_WAVEFORM_SETTINGS m_waveSettings;

		public DisplayWaveformAnalyzer()
		{
			m_waveSettings.colorWaveBackground = Color.Black;
		}

		/// <summary>
		/// Adds a graphic item with no buddy picture and no buddy text, and hands back its unique id.
		/// </summary>
		public short GraphicItemAdd()
		{
			m_nLastUniqueId++;
			m_items.Add(m_nLastUniqueId, new GraphicItem());
			return m_nLastUniqueId;
		}

		public enumErrorCodes SettingsWaveGet(ref WANALYZER_WAVEFORM_SETTINGS settings)
		{
			settings = m_waveSettings;
			return enumErrorCodes.AR_OK;
		}

		private enumErrorCodes Find(short nUniqueId, out GraphicItem item)
		{
			return m_items.TryGetValue(nUniqueId, out item) ? enumErrorCodes.AR_OK : enumErrorCodes.ERR_INVALID_PARAMETER;
		}

		private enumErrorCodes FindWithPicture(short nUniqueId, out GraphicItem item)
		{
			enumErrorCodes err = Find(nUniqueId, out item);
			return (err == enumErrorCodes.AR_OK && item.m_bitmapPicture == null) ? enumErrorCodes.ERR_NOT_AVAILABLE : err;
		}

		private enumErrorCodes FindWithText(short nUniqueId, out GraphicItem item)
		{
			enumErrorCodes err = Find(nUniqueId, out item);
			return (err == enumErrorCodes.AR_OK && item.m_strText.Length == 0) ? enumErrorCodes.ERR_NOT_AVAILABLE : err;
		}

		/// <summary>
		/// Hands back a new HBITMAP of the buddy picture, which the caller frees, or IntPtr.Zero
		/// where the item has none.
		/// </summary>
		public enumErrorCodes GraphicItemBuddyPictureGet(short nUniqueId, ref IntPtr hBitmap)
		{
			GraphicItem item;
			enumErrorCodes err = FindWithPicture(nUniqueId, out item);
			hBitmap = (err == enumErrorCodes.AR_OK) ? item.m_bitmapPicture.GetHbitmap() : IntPtr.Zero;
			return err;
		}

		public enumErrorCodes GraphicItemBuddyPictureSetFromFile(short nUniqueId, string strPathname, WANALYZER_BUDDY_PICTURE pictureParams)
		{
			GraphicItem item;
			enumErrorCodes err = Find(nUniqueId, out item);
			if (err == enumErrorCodes.AR_OK)
			{
				// A copy, so that the file is not kept open.
				using (Bitmap bitmap = new Bitmap(strPathname))
				{
					item.m_bitmapPicture = new Bitmap(bitmap);
				}
				item.m_pictureParams = pictureParams;
			}
			return err;
		}

		public enumErrorCodes GraphicItemBuddyPictureParamsGet(short nUniqueId, ref WANALYZER_BUDDY_PICTURE pictureParams)
		{
			GraphicItem item;
			enumErrorCodes err = FindWithPicture(nUniqueId, out item);
			if (err == enumErrorCodes.AR_OK)
				pictureParams = item.m_pictureParams;
			return err;
		}

		public enumErrorCodes GraphicItemBuddyPictureParamsSet(short nUniqueId, WANALYZER_BUDDY_PICTURE pictureParams)
		{
			GraphicItem item;
			enumErrorCodes err = FindWithPicture(nUniqueId, out item);
			if (err == enumErrorCodes.AR_OK)
				item.m_pictureParams = pictureParams;
			return err;
		}

		public enumErrorCodes GraphicItemBuddyTextSet(short nUniqueId, string strText, WANALYZER_BUDDY_TEXT textParams, ref Font fontText)
		{
			GraphicItem item;
			enumErrorCodes err = Find(nUniqueId, out item);
			if (err == enumErrorCodes.AR_OK)
			{
				item.m_strText = strText;
				item.m_fontText = fontText;
				item.m_textParams = textParams;
			}
			return err;
		}

		/// <summary>
		/// Answers AR_OK only where the item has buddy text.
		/// </summary>
		public enumErrorCodes GraphicItemBuddyTextGet(short nUniqueId, ref string strText, ref Font fontText)
		{
			GraphicItem item;
			enumErrorCodes err = FindWithText(nUniqueId, out item);
			if (err == enumErrorCodes.AR_OK)
			{
				strText = item.m_strText;
				fontText = item.m_fontText;
			}
			return err;
		}

		public enumErrorCodes GraphicItemBuddyTextParamsGet(short nUniqueId, ref WANALYZER_BUDDY_TEXT textParams)
		{
			GraphicItem item;
			enumErrorCodes err = FindWithText(nUniqueId, out item);
			if (err == enumErrorCodes.AR_OK)
				textParams = item.m_textParams;
			return err;
		}
	}
}
