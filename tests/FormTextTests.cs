/*
 * Drives the buddy-text form against a real recorder, checking that OK stores the entered text,
 * font, colours and parameters on a waveform analyzer graphic item, and that reopening the form
 * reads them back. Each test instance adds its own graphic item in the constructor, and Open hands
 * the form that recorder and item id before showing it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AudioSoundRecorder;
using WaveformAnalyzerConfig;
using Xunit;
using static Tests.Ui;

namespace Tests
{
	public class FormTextTests
	{
		private AudioSoundRecorder.AudioSoundRecorder m_recorder = new AudioSoundRecorder.AudioSoundRecorder();
		private short m_nUniqueId;

		public FormTextTests()
		{
			// xUnit builds a new class instance for each test, so every test starts from a fresh
			// graphic item with no buddy text stored.
			m_nUniqueId = m_recorder.DisplayWaveformAnalyzer.GraphicItemAdd();
		}

		private FormText Open()
		{
			FormText form = new FormText();
			form.audioSoundRecorder1 = m_recorder;
			form.m_nUniqueId = m_nUniqueId;
			form.Show();
			return form;
		}

		[Fact]
		public void AddThenModifyModeShowsTheTextFontAndParameters()
		{
			FormText form = Open();
			// With no text stored on the item yet, the form opens in add mode.
			Assert.Equal("Add a new buddy text", form.Text);
			Assert.Equal(Color.Black, Find<Label>(form, "labelTextSample").BackColor);
			Find<TextBox>(form, "textBoxBuddyText").Text = "Peak";
			Assert.NotNull(Modal(() => Press(form, "Change font ..."), dialog =>
			{
				// The font dialog's first list box is given "14", which the reopened form later
				// shows as a 14-point sample font.
				dialog.Controls.OfType<ListBox>().First().SelectedItem = "14";
				Press(dialog, "OK");
			}));
			Label textColor = Find<Label>(form, "labelTextColor");
			Assert.NotNull(Modal(() => Click(textColor), dialog => PickColor(dialog)));
			// PickColor clicks the first base colour, so the swatch becomes 255, 128, 128.
			Assert.Equal(Color.FromArgb(255, 128, 128), textColor.BackColor);
			Find<Label>(form, "labelTextOutlineColor").BackColor = Color.Yellow;
			Find<TextBox>(form, "textBoxOutlineWidth").Text = "3";
			Find<TextBox>(form, "textBoxTranspFactor").Text = "90";
			Find<RadioButton>(form, "radioButtonRM").Checked = true;
			Find<CheckBox>(form, "checkBoxKeepVisible").Checked = false;
			Press(form, "OK");
			// OK with every value in range stores them and closes the form, and closing a shown
			// modeless form disposes it.
			Assert.True(form.IsDisposed);

			// Reopening on the same item now finds stored text, so the form switches to modify
			// mode and loads each value back.
			form = Open();
			Assert.Equal("Modify the buddy text", form.Text);
			Assert.Equal("Peak", Find<TextBox>(form, "textBoxBuddyText").Text);
			Assert.Equal(14, Find<Label>(form, "labelTextSample").Font.Size);
			// The old swatch label keeps its BackColor after disposal, so it serves as the
			// expected colour, which the sample label's text colour must match too.
			Assert.Equal(textColor.BackColor, Find<Label>(form, "labelTextColor").BackColor);
			Assert.Equal(textColor.BackColor, Find<Label>(form, "labelTextSample").ForeColor);
			Assert.Equal(Color.Yellow, Find<Label>(form, "labelTextOutlineColor").BackColor);
			Assert.Equal("3", Find<TextBox>(form, "textBoxOutlineWidth").Text);
			Assert.Equal("90", Find<TextBox>(form, "textBoxTranspFactor").Text);
			Assert.True(Find<RadioButton>(form, "radioButtonRM").Checked);
			Assert.False(Find<CheckBox>(form, "checkBoxKeepVisible").Checked);
			form.Close();
		}

		[Fact]
		public void OkWithAValueOutOfRangeShowsAMessageAndStoresNothing()
		{
			FormText form = Open();
			Find<TextBox>(form, "textBoxBuddyText").Text = "Peak";
			string text = "";
			Font font = null;
			// Each row sets a bad value and expects a message box on OK, the form still open and
			// no text stored on the item, then restores a valid value: 0 and empty for outline
			// width, 256 for transparency, ending with width 1 and transparency 255 before the
			// final OK.
			OkRejects(form, new string[][]
			{
				new string[] { "textBoxOutlineWidth", "0", "1" },
				new string[] { "textBoxTranspFactor", "256", "255" },
				new string[] { "textBoxOutlineWidth", "", "1" }
			}, () => Assert.NotEqual(enumErrorCodes.AR_OK, m_recorder.DisplayWaveformAnalyzer.GraphicItemBuddyTextGet(m_nUniqueId, ref text, ref font)));
			WANALYZER_BUDDY_TEXT textParams = new WANALYZER_BUDDY_TEXT();
			m_recorder.DisplayWaveformAnalyzer.GraphicItemBuddyTextParamsGet(m_nUniqueId, ref textParams);
			// The final OK stored the restored 255, showing the in-range values went through.
			Assert.Equal(255, textParams.nTranspFactor);
		}
	}
}
