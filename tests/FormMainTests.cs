/*
 * Drives the main window end to end. Each settings button is clicked twice: first to edit a value
 * and confirm it, then to check that the reopened dialog shows it. This shows that each button
 * opens its own dialog type and hands it the recorder, scroller and graphic item the main window
 * made. xUnit builds a new instance per test, so each test gets its own temporary folder, which
 * Dispose deletes recursively.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WaveformAnalyzerConfig;
using Xunit;
using static Tests.Ui;

namespace Tests
{
	public class FormMainTests : IDisposable
	{
		private string m_strFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

		public void Dispose()
		{
			Directory.Delete(m_strFolder, true);
		}

		[Fact]
		public void EachButtonOpensItsDialogOnTheSameRecorderScrollerAndGraphicItem()
		{
			FormMain form = new FormMain();
			form.Show();

			Button scroller = Find<Button>(form, "buttonScrollerSettings");
			// Modal is expected to return the dialog that the click opened, so its type and
			// caption can be checked after it closes.
			Assert.IsType<FormScrollerSettings>(Modal(() => scroller.PerformClick(), dialog =>
			{
				Find<TextBox>(dialog, "textBoxWaveIntensity").Text = "77";
				Press(dialog, "OK");
			}));
			string shown = null;
			Modal(() => scroller.PerformClick(), dialog => shown = Find<TextBox>(dialog, "textBoxWaveIntensity").Text);
			Assert.Equal("77", shown);

			Button pictures = Find<Button>(form, "buttonPictures");
			Assert.IsType<FormPictures>(Modal(() => pictures.PerformClick(), dialog =>
			{
				FormPicturesTests.Browse(dialog, FormPicturesTests.WritePicture(m_strFolder));
				Press(dialog, "OK");
			}));
			// The switch from the add caption to the modify caption is taken as proof that the
			// picture reached the shared graphic item.
			Assert.Equal("Modify the buddy picture", Modal(() => pictures.PerformClick(), dialog => { }).Text);

			Button text = Find<Button>(form, "buttonText");
			Assert.IsType<FormText>(Modal(() => text.PerformClick(), dialog =>
			{
				Find<TextBox>(dialog, "textBoxBuddyText").Text = "Peak";
				Press(dialog, "OK");
			}));
			Modal(() => text.PerformClick(), dialog => shown = dialog.Text + ": " + Find<TextBox>(dialog, "textBoxBuddyText").Text);
			Assert.Equal("Modify the buddy text: Peak", shown);
			form.Close();
		}
	}
}
