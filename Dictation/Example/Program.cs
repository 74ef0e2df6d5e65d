/*
 * Paints a 40 x 30 bitmap red and hands it to SmartBitmap. It then disposes the bitmap, rebuilds
 * an image from SmartBitmap's m_hBitmap handle and prints its size and first pixel. Last, it drops
 * SmartBitmap and forces a collection and finalization.
 */
using System;
using System.Drawing;
using Dictation;

namespace Example
{
	static class Program
	{
		static void Main()
		{
			Bitmap bmp = new Bitmap(40, 30);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.Red);
			}
			SmartBitmap smart = new SmartBitmap(bmp);
			bmp.Dispose();
			using (Bitmap copy = Image.FromHbitmap(smart.m_hBitmap))
			{
				Console.WriteLine("size " + copy.Width + "x" + copy.Height + ", pixel (0,0) " + copy.GetPixel(0, 0));
			}
			smart = null;
			GC.Collect();
			GC.WaitForPendingFinalizers();
			Console.WriteLine("finalized");
		}
	}
}
