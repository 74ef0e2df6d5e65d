using System.Runtime.InteropServices;

namespace Dictation
{
	/// <summary>
	/// Takes a bitmap object and releases it's memory when out of scope
	/// </summary>
	public class SmartBitmap
	{
		public System.IntPtr m_hBitmap;
		[DllImport("gdi32.dll")] public static extern bool DeleteObject(System.IntPtr hObject);
		public SmartBitmap(System.Drawing.Bitmap bmp)
		{
			// GetHbitmap creates a new GDI bitmap owned by this object; the source Bitmap can be
			// disposed independently.
			m_hBitmap = bmp.GetHbitmap();
		}
		~SmartBitmap()
		{
			// Runs only at garbage collection, so the GDI handle lives until then.
			DeleteObject(m_hBitmap);
		}
	}
}
