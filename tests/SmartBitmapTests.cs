/*
 * Checks that SmartBitmap holds its own native bitmap handle with the source's size and pixels,
 * which stays valid after the source Bitmap is disposed. It also checks that Dispose zeroes the
 * handle, and that an undisposed instance is finalized once collected.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Dictation;
using Xunit;

namespace Tests
{
	public class SmartBitmapTests
	{
		[Fact]
		public void HandleKeepsThePictureAfterTheSourceIsDisposed_AndIsFreedWhenCollected()
		{
			WeakReference weak = WrapAndCheck();
			GC.Collect();
			GC.WaitForPendingFinalizers();
			// Still running here: the finalizer freed the handle without ending the process.
			Assert.False(weak.IsAlive);
		}

		[Fact]
		public void DisposeFreesTheHandleAtOnce()
		{
			SmartBitmap smart = new SmartBitmap(new Bitmap(3, 2));
			smart.Dispose();
			Assert.Equal(IntPtr.Zero, smart.m_hBitmap);
		}

		/// <summary>
		/// Kept out of line so no local in the calling frame still refers to the SmartBitmap when
		/// GC.Collect runs, letting the weak reference die.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static WeakReference WrapAndCheck()
		{
			Bitmap source = new Bitmap(7, 5);
			source.SetPixel(6, 4, Color.FromArgb(255, 10, 200, 30));
			SmartBitmap smart = new SmartBitmap(source);
			source.Dispose();
			// Rebuilding a Bitmap from the handle after the source is disposed shows the handle
			// does not depend on the source.
			using (Bitmap copy = Image.FromHbitmap(smart.m_hBitmap))
			{
				Assert.Equal(new Size(7, 5), copy.Size);
				Assert.Equal(Color.FromArgb(255, 10, 200, 30), copy.GetPixel(6, 4));
			}
			return new WeakReference(smart);
		}
	}
}
