// Stand-in for the recorder component, which can't be had here: it stores and hands back what it
// is given; it draws nothing and plays nothing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AudioSoundRecorder
{
	// Each enum follows the order of its combo box items in FormScrollerSettings.
	public enum enumWaveformLineDashStyles
	{
		DASH_STYLE_SOLID,
		DASH_STYLE_DASH,
		DASH_STYLE_DOT,
		DASH_STYLE_DASH_DOT,
		DASH_STYLE_DASH_DOT_DOT
	}

	public enum enumLineCaps
	{
		LINE_CAP_FLAT,
		LINE_CAP_SQUARE,
		LINE_CAP_ROUND,
		LINE_CAP_TRIANGLE,
		LINE_CAP_NO_ANCHOR,
		LINE_CAP_SQUARE_ANCHOR,
		LINE_CAP_ROUND_ANCHOR,
		LINE_CAP_DIAMOND_ANCHOR,
		LINE_CAP_ARROW_ANCHOR
	}

	public enum enumLineDashCaps
	{
		DASH_CAP_FLAT,
		DASH_CAP_ROUND,
		DASH_CAP_TRIANGLE
	}

	public enum enumWaveformStereoModes
	{
		STEREO_MODE_BOTH_CHANNELS,
		STEREO_MODE_LEFT_CHANNEL,
		STEREO_MODE_RIGHT_CHANNEL,
		STEREO_MODE_MIXED_CHANNELS
	}

	public enum enumWaveScrollerAutoUpdate
	{
		AUTO_UPDATE_15_MS,
		AUTO_UPDATE_30_MS,
		AUTO_UPDATE_45_MS,
		AUTO_UPDATE_60_MS,
		AUTO_UPDATE_75_MS,
		AUTO_UPDATE_90_MS,
		AUTO_UPDATE_105_MS
	}

	[Flags]
	public enum enumGraphicItemMaskValues
	{
		WSCROLLER_GRITEM_VERTICAL_LINES = 1,
		WSCROLLER_GRITEM_HORIZONTAL_LINES = 2,
		WSCROLLER_GRITEM_WAVE_RANGES = 4
	}

	public struct WSCROLLER_SETTINGS
	{
		public bool bAppearance3d;
		public bool bUseHalfColorsForPeaks;
		public Color colorBorder;
		public Color colorPositionLine;
		public Color colorWaveBackground;
		public Color colorWaveLineCenter;
		public Color colorWaveLinePeak;
		public bool bPositionLineShow;
		public short nPositionLineWidth;
		public short nPositionLineTranspFactor;
		public enumWaveformLineDashStyles nPositionLineDashStyle;
		public enumLineCaps nPositionLineHighCap;
		public enumLineCaps nPositionLineLowCap;
		public enumLineDashCaps nPositionLineDashCap;
		public enumWaveformStereoModes nStereoVisualizationMode;
		public enumWaveScrollerAutoUpdate nUpdateSpeed;
		public short nWaveLineIntensityFactor;
		public enumGraphicItemMaskValues nGraphicItemsMask;
	}

	public class DisplayWaveformScroller
	{
		private class Scroller
		{
			internal Control m_window = new Control();
			internal WSCROLLER_SETTINGS m_settings;
			internal bool m_bPlayOnScroll;
			internal int m_nScrollSensitivity = 100;
			// Both zero: the mouse wheel is off.
			internal int m_nWheelUpSensitivity;
			internal int m_nWheelDownSensitivity;
			internal float m_fScrollReleaseTimeout;
		}

		private Dictionary<IntPtr, Scroller> m_scrollers = new Dictionary<IntPtr, Scroller>();

		/// <summary>
		/// Creates an empty child window inside hWndParent, a window of this program, for a new
		/// scroller with starting settings, and hands back its handle.
		/// </summary>
		public IntPtr Create(IntPtr hWndParent, int nLeft, int nTop, int nWidth, int nHeight)
		{
			Scroller scroller = new Scroller();
			scroller.m_window.Bounds = new Rectangle(nLeft, nTop, nWidth, nHeight);
			Control.FromHandle(hWndParent).Controls.Add(scroller.m_window);
			scroller.m_settings.colorBorder = Color.Gray;
			scroller.m_settings.colorPositionLine = Color.White;
			scroller.m_settings.colorWaveBackground = Color.Black;
			scroller.m_settings.colorWaveLineCenter = Color.Lime;
			scroller.m_settings.colorWaveLinePeak = Color.Green;
			scroller.m_settings.bPositionLineShow = true;
			scroller.m_settings.nPositionLineWidth = 1;
			scroller.m_settings.nUpdateSpeed = enumWaveScrollerAutoUpdate.AUTO_UPDATE_45_MS;
			m_scrollers.Add(scroller.m_window.Handle, scroller);
			return scroller.m_window.Handle;
		}

		private enumErrorCodes Find(IntPtr hWndScroller, out Scroller scroller)
		{
			return m_scrollers.TryGetValue(hWndScroller, out scroller) ? enumErrorCodes.AR_OK : enumErrorCodes.ERR_INVALID_PARAMETER;
		}

		public enumErrorCodes SettingsGet(IntPtr hWndScroller, ref WSCROLLER_SETTINGS settings)
		{
			Scroller scroller;
			enumErrorCodes err = Find(hWndScroller, out scroller);
			if (err == enumErrorCodes.AR_OK)
				settings = scroller.m_settings;
			return err;
		}

		public enumErrorCodes SettingsSet(IntPtr hWndScroller, WSCROLLER_SETTINGS settings)
		{
			Scroller scroller;
			enumErrorCodes err = Find(hWndScroller, out scroller);
			if (err == enumErrorCodes.AR_OK)
				scroller.m_settings = settings;
			return err;
		}

		public enumErrorCodes PlaybackOnScrollInfoGet(IntPtr hWndScroller, ref bool bEnabled, ref int nSensitivity)
		{
			Scroller scroller;
			enumErrorCodes err = Find(hWndScroller, out scroller);
			if (err == enumErrorCodes.AR_OK)
			{
				bEnabled = scroller.m_bPlayOnScroll;
				nSensitivity = scroller.m_nScrollSensitivity;
			}
			return err;
		}

		public enumErrorCodes PlaybackOnScrollEnable(IntPtr hWndScroller, bool bEnable, int nSensitivity)
		{
			Scroller scroller;
			enumErrorCodes err = Find(hWndScroller, out scroller);
			if (err == enumErrorCodes.AR_OK)
			{
				scroller.m_bPlayOnScroll = bEnable;
				scroller.m_nScrollSensitivity = nSensitivity;
			}
			return err;
		}

		public enumErrorCodes MouseWheelSensitivityGet(IntPtr hWndScroller, ref int nWheelUpSensitivity, ref int nWheelDownSensitivity, ref float fScrollReleaseTimeout)
		{
			Scroller scroller;
			enumErrorCodes err = Find(hWndScroller, out scroller);
			if (err == enumErrorCodes.AR_OK)
			{
				nWheelUpSensitivity = scroller.m_nWheelUpSensitivity;
				nWheelDownSensitivity = scroller.m_nWheelDownSensitivity;
				fScrollReleaseTimeout = scroller.m_fScrollReleaseTimeout;
			}
			return err;
		}

		public enumErrorCodes MouseWheelSensitivitySet(IntPtr hWndScroller, int nWheelUpSensitivity, int nWheelDownSensitivity, float fScrollReleaseTimeout)
		{
			Scroller scroller;
			enumErrorCodes err = Find(hWndScroller, out scroller);
			if (err == enumErrorCodes.AR_OK)
			{
				scroller.m_nWheelUpSensitivity = nWheelUpSensitivity;
				scroller.m_nWheelDownSensitivity = nWheelDownSensitivity;
				scroller.m_fScrollReleaseTimeout = fScrollReleaseTimeout;
			}
			return err;
		}
	}
}
