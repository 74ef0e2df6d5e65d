/*
 * Tests the buddy picture dialog against a stub recorder holding one graphic item: adding a
 * picture from a file, changing only its parameters, refusing bad values and refusing a file that
 * is no picture. Each test builds its own recorder, item and temporary folder. It either stores
 * state through the stub and opens the dialog on it, or works the dialog and reads the stub back.
 * File choosing goes through Mono's file dialog via Browse, which waits for that dialog to settle
 * before each step.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AudioSoundRecorder;
using WaveformAnalyzerConfig;
using Xunit;
using static Tests.Ui;

namespace Tests
{
	public class FormPicturesTests : IDisposable
	{
		/// <summary>
		/// One recorder and one graphic item per test; the id comes from GraphicItemAdd in the
		/// constructor, and Open hands both to every dialog so reopening sees what was stored.
		/// </summary>
		private AudioSoundRecorder.AudioSoundRecorder m_recorder = new AudioSoundRecorder.AudioSoundRecorder();
		private short m_nUniqueId;
		private string m_strFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

		public FormPicturesTests()
		{
			m_nUniqueId = m_recorder.DisplayWaveformAnalyzer.GraphicItemAdd();
		}

		public void Dispose()
		{
			Directory.Delete(m_strFolder, true);
		}

		/// <summary>
		/// Show rather than ShowDialog keeps the dialog non-modal, so the test can set its controls
		/// and press its buttons directly.
		/// </summary>
		private FormPictures Open()
		{
			FormPictures form = new FormPictures();
			form.audioSoundRecorder1 = m_recorder;
			form.m_nUniqueId = m_nUniqueId;
			form.Show();
			return form;
		}

		/// <summary>
		/// While the item has no picture, the stub answers ERR_NOT_AVAILABLE and leaves the struct
		/// as it was made, so every field reads zero; the return code is not checked.
		/// </summary>
		private WANALYZER_BUDDY_PICTURE StoredParams()
		{
			WANALYZER_BUDDY_PICTURE pictureParams = new WANALYZER_BUDDY_PICTURE();
			m_recorder.DisplayWaveformAnalyzer.GraphicItemBuddyPictureParamsGet(m_nUniqueId, ref pictureParams);
			return pictureParams;
		}

		/// <summary>
		/// A 6 x 4 picture whose top-left pixel differs from the rest.
		/// </summary>
		internal static string WritePicture(string folder)
		{
			// The odd pixel lets tests tell the stored picture from any other and check which
			// colour the dialog takes for transparency.
			string path = Path.Combine(folder, "picture.png");
			using (Bitmap bitmap = new Bitmap(6, 4))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.Clear(Color.White);
				}
				bitmap.SetPixel(0, 0, Color.FromArgb(255, 10, 20, 30));
				bitmap.Save(path);
			}
			return path;
		}

		/// <summary>
		/// Browse, and choose path in Mono's file dialog; then takes a message box that follows.
		/// </summary>
		internal static void Browse(Form form, string path, Action<Form> then = null)
		{
			// The third argument forwards then, so a message box after the file dialog can be
			// handled; the assertion checks only that a file dialog opened.
			Assert.NotNull(Modal(() => Press(form, "Choose a picture file..."), dialog =>
			{
				// The file name box is taken as the first drop-down-style combo box among the
				// dialog's direct children.
				ComboBox fileName = dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
				// The dialog refuses a whole path while its folder is one that is gone, so it goes
				// to the picture's folder first.
				Settle();
				fileName.Text = Path.GetDirectoryName(path);
				Press(dialog, "Open");
				Settle();
				fileName.Text = Path.GetFileName(path);
				Press(dialog, "Open");
			}, then));
		}

		/// <summary>
		/// Mono's file dialog makes thumbnails of the pictures in its folder on a thread of its own,
		/// and choosing while that thread is at work deadlocks: this gives it time.
		/// </summary>
		private static void Settle()
		{
			// DoEvents keeps messages flowing for the whole half second, so the dialog's own work
			// can go on; a plain sleep would block it.
			DateTime until = DateTime.Now.AddMilliseconds(500);
			while (DateTime.Now < until)
			{
				Application.DoEvents();
			}
		}

		[Fact]
		public void AddFromAFile_ThenReopeningIsInModifyModeWithThePictureAndItsParameters()
		{
			FormPictures form = Open();
			Assert.Equal("Add a new buddy picture", form.Text);
			Browse(form, WritePicture(m_strFolder));
			// The dialog is expected to take the transparency colour from the picture's top-left
			// pixel and to fill the resize fields with its 6 x 4 size.
			Assert.Equal(Color.FromArgb(255, 10, 20, 30), Find<Label>(form, "labelTranspColor").BackColor);
			Assert.Equal("6", Find<TextBox>(form, "textBoxResizeWidth").Text);
			Assert.Equal("4", Find<TextBox>(form, "textBoxResizeHeight").Text);
			Find<TextBox>(form, "textBoxTranspFactor").Text = "77";
			Find<RadioButton>(form, "radioButtonCM").Checked = true;
			Find<CheckBox>(form, "checkBoxKeepVisible").Checked = false;
			Press(form, "OK");
			Assert.True(form.IsDisposed);

			// Reopening on the same recorder and item checks that the caption, the picture and
			// every edited parameter come back from the stub.
			form = Open();
			Assert.Equal("Modify the buddy picture", form.Text);
			Bitmap shown = (Bitmap)Find<PictureBox>(form, "pictureBox1").BackgroundImage;
			Assert.Equal(new Size(6, 4), shown.Size);
			Assert.Equal(Color.FromArgb(255, 10, 20, 30), shown.GetPixel(0, 0));
			Assert.Equal(Color.FromArgb(255, 10, 20, 30), Find<Label>(form, "labelTranspColor").BackColor);
			Assert.Equal("77", Find<TextBox>(form, "textBoxTranspFactor").Text);
			Assert.True(Find<RadioButton>(form, "radioButtonCM").Checked);
			Assert.Equal("6", Find<TextBox>(form, "textBoxResizeWidth").Text);
			Assert.Equal("4", Find<TextBox>(form, "textBoxResizeHeight").Text);
			Assert.False(Find<CheckBox>(form, "checkBoxKeepVisible").Checked);
			form.Close();
		}

		[Fact]
		public void OkWithNoNewFileChangesOnlyTheParameters()
		{
			// The picture is stored straight through the stub, so the dialog opens on it with no
			// file browsed.
			WANALYZER_BUDDY_PICTURE pictureParams = new WANALYZER_BUDDY_PICTURE();
			pictureParams.nResizeWidth = 6;
			pictureParams.nResizeHeight = 4;
			m_recorder.DisplayWaveformAnalyzer.GraphicItemBuddyPictureSetFromFile(m_nUniqueId, WritePicture(m_strFolder), pictureParams);
			FormPictures form = Open();
			Find<TextBox>(form, "textBoxResizeWidth").Text = "12";
			Find<RadioButton>(form, "radioButtonRB").Checked = true;
			Press(form, "OK");

			Assert.Equal(12, StoredParams().nResizeWidth);
			Assert.Equal(enumBuddyAlignment.RIGHT_BOTTOM, StoredParams().nAlignment);
			IntPtr hBitmap = IntPtr.Zero;
			// An image rebuilt from the returned HBITMAP still has the marked pixel, so OK kept
			// the old picture and changed only the parameters.
			m_recorder.DisplayWaveformAnalyzer.GraphicItemBuddyPictureGet(m_nUniqueId, ref hBitmap);
			Assert.Equal(Color.FromArgb(255, 10, 20, 30), Image.FromHbitmap(hBitmap).GetPixel(0, 0));
		}

		[Fact]
		public void OkWithAValueOutOfRangeShowsAMessageAndStoresNothing()
		{
			FormPictures form = Open();
			Browse(form, WritePicture(m_strFolder));
			// Each row pairs a text box with a value that is out of range or not a number, and
			// with a value in range. The callback checks that the item still has no picture, since
			// GraphicItemBuddyPictureGet gives IntPtr.Zero until one is stored.
			OkRejects(form, new string[][]
			{
				new string[] { "textBoxTranspFactor", "256", "255" },
				new string[] { "textBoxTranspFactor", "", "255" },
				new string[] { "textBoxResizeWidth", "", "6" },
				new string[] { "textBoxResizeHeight", "x", "4" }
			}, () =>
			{
				IntPtr hBitmap = IntPtr.Zero;
				m_recorder.DisplayWaveformAnalyzer.GraphicItemBuddyPictureGet(m_nUniqueId, ref hBitmap);
				Assert.Equal(IntPtr.Zero, hBitmap);
			});
			// StoredParams gives zeros while the item has no picture, so 255 here shows the
			// picture and its parameters were stored once every value was back in range.
			Assert.Equal(255, StoredParams().nTranspFactor);
		}

		[Fact]
		public void BrowsingToAFileThatIsNoPictureShowsAMessageAndKeepsNoPath()
		{
			string path = Path.Combine(m_strFolder, "notes.txt");
			File.WriteAllText(path, "no picture");
			FormPictures form = Open();
			Form box = null;
			// The then callback catches the message box after the file dialog; m_strPathname
			// staying empty shows the rejected file was not kept.
			Browse(form, path, b => box = b);
			Assert.NotNull(box);
			Assert.Equal("", form.m_strPathname);
			form.Close();
		}
	}
}
