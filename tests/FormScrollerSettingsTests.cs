/*
 * Checks the scroller settings dialog against a stub recorder holding one scroller. It tests that
 * opening shows the stored settings, that OK stores every edit, that Cancel stores none, and that
 * out-of-range values are refused. Each test makes its own recorder and scroller in the
 * constructor and reads or writes the stub directly. It compares that state with what the dialog's
 * controls show, as collected by Shown. Enum fields and combo box indexes are matched by position,
 * so these tests depend on each enum and its combo list keeping the same order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AudioSoundRecorder;
using WaveformAnalyzerConfig;
using Xunit;
using static Tests.Ui;

namespace Tests
{
	public class FormScrollerSettingsTests
	{
		private AudioSoundRecorder.AudioSoundRecorder m_recorder = new AudioSoundRecorder.AudioSoundRecorder();
		private IntPtr m_hWnd;

		public FormScrollerSettingsTests()
		{
			// The stub finds the parent through Control.FromHandle; reading Handle on a new Panel
			// creates its window so the scroller can be added to it, though the panel is never
			// shown.
			m_hWnd = m_recorder.DisplayWaveformScroller.Create(new Panel().Handle, 0, 0, 200, 50);
		}

		/// <summary>
		/// Show keeps the dialog non-modal so the test can set controls and press buttons on it
		/// directly.
		/// </summary>
		private FormScrollerSettings Open()
		{
			FormScrollerSettings form = new FormScrollerSettings();
			form.audioSoundRecorder1 = m_recorder;
			form.m_hWndWaveformScroller = m_hWnd;
			form.Show();
			return form;
		}

		/// <summary>
		/// The settings come back as a struct copy, so changing the result leaves the stub
		/// untouched.
		/// </summary>
		private WSCROLLER_SETTINGS Stored()
		{
			WSCROLLER_SETTINGS settings = new WSCROLLER_SETTINGS();
			m_recorder.DisplayWaveformScroller.SettingsGet(m_hWnd, ref settings);
			return settings;
		}

		/// <summary>
		/// What each editable control shows, by name.
		/// </summary>
		private static Dictionary<string, object> Shown(Control control, Dictionary<string, object> shown)
		{
			// The walk is depth first, so controls inside group boxes and panels count too. A
			// later control with the same name, or with no name, overwrites the earlier entry.
			// Labels are read by back colour because the colour swatches are labels; text labels
			// land in the map as well and so take part in the whole-map comparisons.
			foreach (Control child in control.Controls)
			{
				if (child is CheckBox)
					shown[child.Name] = ((CheckBox)child).Checked;
				else if (child is ComboBox)
					shown[child.Name] = ((ComboBox)child).SelectedIndex;
				else if (child is TextBox)
					shown[child.Name] = child.Text;
				else if (child is TrackBar)
					shown[child.Name] = ((TrackBar)child).Value;
				else if (child is Label)
					shown[child.Name] = child.BackColor;
				// Recursion runs for every child whatever its type, so any nested container is
				// searched.
				Shown(child, shown);
			}
			return shown;
		}

		[Fact]
		public void LoadShowsTheStoredSettings_AndTheWheelCheckBoxShowsTheTrackBar()
		{
			WSCROLLER_SETTINGS s = new WSCROLLER_SETTINGS();
			s.bAppearance3d = true;
			s.bUseHalfColorsForPeaks = true;
			s.colorBorder = Color.Red;
			s.colorPositionLine = Color.Blue;
			s.colorWaveBackground = Color.Navy;
			s.colorWaveLineCenter = Color.Orange;
			s.colorWaveLinePeak = Color.Purple;
			s.nPositionLineWidth = 3;
			s.nPositionLineTranspFactor = 40;
			// Combo indexes follow enum order: DASH_STYLE_DASH_DOT is fourth, giving index 3.
			// Likewise LINE_CAP_SQUARE_ANCHOR gives 5, LINE_CAP_DIAMOND_ANCHOR 7 and
			// AUTO_UPDATE_75_MS 4, as asserted below.
			s.nPositionLineDashStyle = enumWaveformLineDashStyles.DASH_STYLE_DASH_DOT;
			s.nPositionLineHighCap = enumLineCaps.LINE_CAP_SQUARE_ANCHOR;
			s.nPositionLineLowCap = enumLineCaps.LINE_CAP_DIAMOND_ANCHOR;
			s.nPositionLineDashCap = enumLineDashCaps.DASH_CAP_TRIANGLE;
			s.nStereoVisualizationMode = enumWaveformStereoModes.STEREO_MODE_MIXED_CHANNELS;
			s.nUpdateSpeed = enumWaveScrollerAutoUpdate.AUTO_UPDATE_75_MS;
			s.nWaveLineIntensityFactor = 60;
			// The mask is 1 | 4 = 5, so vertical lines and wave ranges should show checked and
			// horizontal lines unchecked.
			s.nGraphicItemsMask = enumGraphicItemMaskValues.WSCROLLER_GRITEM_VERTICAL_LINES | enumGraphicItemMaskValues.WSCROLLER_GRITEM_WAVE_RANGES;
			m_recorder.DisplayWaveformScroller.SettingsSet(m_hWnd, s);
			m_recorder.DisplayWaveformScroller.PlaybackOnScrollEnable(m_hWnd, true, 250);
			// Wheel up 700, wheel down 0 and timeout 10. The nonzero wheel value is expected to
			// tick checkBoxEnableWheel and to put 700 on the track bar and in its label.
			m_recorder.DisplayWaveformScroller.MouseWheelSensitivitySet(m_hWnd, 700, 0, 10);

			FormScrollerSettings form = Open();
			Dictionary<string, object> shown = Shown(form, new Dictionary<string, object>());
			Assert.Equal(true, shown["checkBoxAppearance3d"]);
			Assert.Equal(true, shown["checkBoxUseHalfColor"]);
			Assert.Equal(Color.Red, shown["labelBorder"]);
			Assert.Equal(Color.Blue, shown["labelPlaybackLine"]);
			Assert.Equal(Color.Navy, shown["labelWaveformBackground"]);
			Assert.Equal(Color.Orange, shown["labelWaveformLineCenter"]);
			Assert.Equal(Color.Purple, shown["labelWaveformLinePeaks"]);
			// bPositionLineShow was left false here, unlike the true that Create sets, so the
			// playback line box reads unchecked.
			Assert.Equal(false, shown["checkBoxPlaybackLine"]);
			Assert.Equal("3", shown["textBoxPlayLineWidth"]);
			Assert.Equal("40", shown["textBoxPlayLineTransp"]);
			Assert.Equal(3, shown["comboBoxPlaybackLineDashStyle"]);
			Assert.Equal(5, shown["comboBoxPlaybackLineHighCap"]);
			Assert.Equal(7, shown["comboBoxPlaybackLineLowCap"]);
			Assert.Equal(2, shown["comboBoxPlaybackLineDashCap"]);
			Assert.Equal(3, shown["comboBoxStereoMode"]);
			Assert.Equal(4, shown["comboBoxUpdateSpeed"]);
			Assert.Equal("60", shown["textBoxWaveIntensity"]);
			Assert.Equal(true, shown["checkBoxVerticalLines"]);
			Assert.Equal(false, shown["checkBoxHorizontalLines"]);
			Assert.Equal(true, shown["checkBoxWaveRanges"]);
			Assert.Equal(true, shown["checkBoxEnablePlayOnScroll"]);
			Assert.Equal("250", shown["textBoxSensitivity"]);
			Assert.Equal(true, shown["checkBoxEnableWheel"]);
			Assert.Equal(700, shown["trackBarMouseWheelSensitivity"]);
			Assert.Equal("Mouse wheel sensitivity: 700 ms", Find<Label>(form, "labelMouseWheelSens").Text);

			// Unticking the wheel box is expected to hide the track bar at once, without reopening
			// the dialog.
			TrackBar trackBar = Find<TrackBar>(form, "trackBarMouseWheelSensitivity");
			Assert.True(trackBar.Visible);
			Find<CheckBox>(form, "checkBoxEnableWheel").Checked = false;
			Assert.False(trackBar.Visible);
			form.Close();
		}

		[Fact]
		public void OkStoresEveryEditedValue_AndReopeningShowsThem()
		{
			FormScrollerSettings form = Open();
			Label border = Find<Label>(form, "labelBorder");
			// Clicking the border swatch opens a colour dialog, and PickColor chooses in it the
			// colour the next line checks.
			Assert.NotNull(Modal(() => Click(border), dialog => PickColor(dialog)));
			Assert.Equal(Color.FromArgb(255, 128, 128), border.BackColor);
			Find<Label>(form, "labelPlaybackLine").BackColor = Color.Aqua;
			Find<Label>(form, "labelWaveformBackground").BackColor = Color.Maroon;
			Find<Label>(form, "labelWaveformLineCenter").BackColor = Color.Olive;
			Find<Label>(form, "labelWaveformLinePeaks").BackColor = Color.Teal;
			// Every check box is flipped from what Create left. The three graphic item boxes start
			// unchecked because the mask starts at zero, so after flipping, the stored mask must
			// be 1 | 2 | 4 = 7.
			foreach (string name in new string[] { "checkBoxAppearance3d", "checkBoxUseHalfColor", "checkBoxPlaybackLine", "checkBoxVerticalLines", "checkBoxHorizontalLines", "checkBoxWaveRanges", "checkBoxEnablePlayOnScroll", "checkBoxEnableWheel" })
			{
				CheckBox checkBox = Find<CheckBox>(form, name);
				checkBox.Checked = !checkBox.Checked;
			}
			Find<TextBox>(form, "textBoxPlayLineWidth").Text = "4";
			Find<TextBox>(form, "textBoxPlayLineTransp").Text = "255";
			Find<TextBox>(form, "textBoxWaveIntensity").Text = "100";
			Find<TextBox>(form, "textBoxSensitivity").Text = "10";
			Find<ComboBox>(form, "comboBoxPlaybackLineDashStyle").SelectedIndex = 4;
			// Index 8 is the last cap, LINE_CAP_ARROW_ANCHOR, and index 6 of the speeds is
			// AUTO_UPDATE_105_MS, as checked after OK.
			Find<ComboBox>(form, "comboBoxPlaybackLineHighCap").SelectedIndex = 8;
			Find<ComboBox>(form, "comboBoxPlaybackLineLowCap").SelectedIndex = 1;
			Find<ComboBox>(form, "comboBoxPlaybackLineDashCap").SelectedIndex = 1;
			Find<ComboBox>(form, "comboBoxStereoMode").SelectedIndex = 2;
			Find<ComboBox>(form, "comboBoxUpdateSpeed").SelectedIndex = 6;
			Find<TrackBar>(form, "trackBarMouseWheelSensitivity").Value = 2500;
			// The snapshot is taken before OK, so the reopened dialog must show exactly these
			// values, labels included.
			Dictionary<string, object> edited = Shown(form, new Dictionary<string, object>());
			Press(form, "OK");
			Assert.True(form.IsDisposed);
			Assert.False(form.m_bCancel);

			WSCROLLER_SETTINGS s = Stored();
			Assert.Equal(border.BackColor, s.colorBorder);
			Assert.Equal(enumLineCaps.LINE_CAP_ARROW_ANCHOR, s.nPositionLineHighCap);
			Assert.Equal(enumGraphicItemMaskValues.WSCROLLER_GRITEM_VERTICAL_LINES | enumGraphicItemMaskValues.WSCROLLER_GRITEM_HORIZONTAL_LINES | enumGraphicItemMaskValues.WSCROLLER_GRITEM_WAVE_RANGES, s.nGraphicItemsMask);
			Assert.Equal(enumWaveScrollerAutoUpdate.AUTO_UPDATE_105_MS, s.nUpdateSpeed);
			// A second Open on the same scroller reloads from the stub; matching the snapshot
			// shows every control's value went into the stub and came back.
			Assert.Equal(edited, Shown(Open(), new Dictionary<string, object>()));
		}

		[Fact]
		public void CancelStoresNothing_AndSetsTheCancelFlag()
		{
			FormScrollerSettings form = Open();
			// Taken before any edit, this snapshot is what the reopened dialog must match after
			// Cancel.
			Dictionary<string, object> before = Shown(form, new Dictionary<string, object>());
			Find<TextBox>(form, "textBoxWaveIntensity").Text = "99";
			Find<CheckBox>(form, "checkBoxEnablePlayOnScroll").Checked = true;
			Find<CheckBox>(form, "checkBoxEnableWheel").Checked = true;
			Press(form, "Cancel");
			Assert.True(form.m_bCancel);
			Assert.Equal(before, Shown(Open(), new Dictionary<string, object>()));
		}

		[Fact]
		public void OkWithAValueOutOfRangeShowsAMessageAndStoresNothing()
		{
			// These are the values Create left. WSCROLLER_SETTINGS is a struct, so Assert.Equal
			// compares it through its field-by-field Equals.
			WSCROLLER_SETTINGS before = Stored();
			FormScrollerSettings form = Open();
			Find<CheckBox>(form, "checkBoxAppearance3d").Checked = true;
			// Each row puts a value just past a limit (101, 256, 0, 9), or an empty one, beside a
			// value at the limit (100, 255, 1, 10, 0). The callback checks that nothing reached
			// the stub while a value was refused.
			OkRejects(form, new string[][]
			{
				new string[] { "textBoxWaveIntensity", "101", "100" },
				new string[] { "textBoxPlayLineTransp", "256", "255" },
				new string[] { "textBoxPlayLineWidth", "0", "1" },
				new string[] { "textBoxSensitivity", "9", "10" },
				new string[] { "textBoxWaveIntensity", "", "0" }
			}, () => Assert.Equal(before, Stored()));
			// bAppearance3d was false after Create and was ticked before the rows, so true here
			// shows the dialog stored the settings once every value was in range.
			Assert.True(Stored().bAppearance3d);
		}
	}
}
