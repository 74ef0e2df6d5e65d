using System.Runtime.InteropServices;

namespace Dictation
{
	/// <summary>
	/// Takes a bitmap object and releases it's memory when out of scope
	/// </summary>
	public class SmartBitmap : System.IDisposable
	{
		public System.IntPtr m_hBitmap;
		[DllImport("gdi32.dll")] public static extern bool DeleteObject(System.IntPtr hObject);
		public SmartBitmap(System.Drawing.Bitmap bmp)
		{
			// GetHbitmap creates a new GDI bitmap owned by this object; the source Bitmap can be
			// disposed independently.
			m_hBitmap = bmp.GetHbitmap();
		}
		/// <summary>
		/// Frees the GDI handle at once rather than at garbage collection.
		/// </summary>
		public void Dispose()
		{
			DeleteObject(m_hBitmap);
			m_hBitmap = System.IntPtr.Zero;
			System.GC.SuppressFinalize(this);
		}
		~SmartBitmap()
		{
			// Runs at garbage collection only where Dispose was not called.
			DeleteObject(m_hBitmap);
		}
	}
}
