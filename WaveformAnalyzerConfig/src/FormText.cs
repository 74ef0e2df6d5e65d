/*
 * Edits the buddy text attached to one graphic item of the waveform analyzer, picked by
 * m_nUniqueId on the audioSoundRecorder1 instance. On load it asks the analyzer for that item's
 * buddy text. If the item has one, the form fills the text, colors, transparency, outline width,
 * visibility flag, alignment and font from it; otherwise it keeps the designer defaults and is
 * titled for adding. A sample label previews the font and text color over the waveform's
 * background color. OK checks the numeric fields, builds a WANALYZER_BUDDY_TEXT from the controls,
 * writes it back with the text and font, and closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AudioSoundRecorder;

namespace WaveformAnalyzerConfig
{
	/// <summary>
	/// Summary description for FormText.
	/// </summary>
	public class FormText : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckBox checkBoxKeepVisible;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton radioButtonRB;
		private System.Windows.Forms.RadioButton radioButtonCB;
		private System.Windows.Forms.RadioButton radioButtonLB;
		private System.Windows.Forms.RadioButton radioButtonRM;
		private System.Windows.Forms.RadioButton radioButtonCM;
		private System.Windows.Forms.RadioButton radioButtonLM;
		private System.Windows.Forms.RadioButton radioButtonRT;
		private System.Windows.Forms.RadioButton radioButtonCT;
		private System.Windows.Forms.RadioButton radioButtonLT;
		private System.Windows.Forms.TextBox textBoxTranspFactor;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.Button buttonChangeFont;
		private System.Windows.Forms.Label labelTextSample;
		private System.Windows.Forms.TextBox textBoxBuddyText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelTextColor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelTextOutlineColor;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private TextBox textBoxOutlineWidth;
        private Label label4;

		/// <summary>
		/// Assigned by the caller before the form is shown; Load dereferences it straight away.
		/// </summary>
		internal AudioSoundRecorder.AudioSoundRecorder audioSoundRecorder1;
		/// <summary>
		/// Passed by ref to both the get and set calls, so it carries the item's font in and out;
		/// the font dialog also replaces it.
		/// </summary>
		public System.Drawing.Font m_fontText = new Font("Arial", 10);
		/// <summary>
		/// Identifies the graphic item whose buddy text is read and written.
		/// </summary>
		internal short m_nUniqueId;
		
		/// <summary>
		/// Win32 window-style index and the edit-control style that restricts typing to digits,
		/// used together in Load.
		/// </summary>
		private const int GWL_STYLE = (-16);
		private const int ES_NUMBER = 0x2000;

		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowLong")]
		public static extern int SetWindowLong(IntPtr window, int index, int value);

		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetWindowLong")]
		public static extern int GetWindowLong(IntPtr window, int index);

		
		private System.ComponentModel.IContainer components;

		public FormText()
		{
			InitializeComponent();
		}

		private void FormText_Load(object sender, System.EventArgs e)
		{
			string szText = "";
			enumErrorCodes err;
			// AR_OK here means the item already has buddy text, so the form switches to edit mode;
			// any other code leaves add mode and the designer defaults.
			err = audioSoundRecorder1.DisplayWaveformAnalyzer.GraphicItemBuddyTextGet(m_nUniqueId, ref szText, ref m_fontText);
			if (err == enumErrorCodes.AR_OK)
			{
				this.Text = "Modify the buddy text";
				WANALYZER_BUDDY_TEXT textParams = new WANALYZER_BUDDY_TEXT();
				audioSoundRecorder1.DisplayWaveformAnalyzer.GraphicItemBuddyTextParamsGet(m_nUniqueId, ref textParams);
				textBoxBuddyText.Text = szText;
				labelTextColor.BackColor = textParams.colorText;
				labelTextOutlineColor.BackColor = textParams.colorTextOutline;
				textBoxTranspFactor.Text = textParams.nTranspFactor.ToString();
                checkBoxKeepVisible.Checked = textParams.bKeepVisible;
                textBoxOutlineWidth.Text = textParams.nOutlineWidth.ToString();
				// There is no default branch, so a value not listed leaves the designer's initial
				// choice, radioButtonLT, checked.
				switch (textParams.nAlignment)
				{
					case enumBuddyAlignment.LEFT_TOP:
						this.radioButtonLT.Checked = true;
						break;
					case enumBuddyAlignment.CENTER_TOP:
						this.radioButtonCT.Checked = true;
						break;
					case enumBuddyAlignment.RIGHT_TOP:
						this.radioButtonRT.Checked = true;
						break;
					case enumBuddyAlignment.LEFT_MIDDLE:
						this.radioButtonLM.Checked = true;
						break;
					case enumBuddyAlignment.CENTER_MIDDLE:
						this.radioButtonCM.Checked = true;
						break;
					case enumBuddyAlignment.RIGHT_MIDDLE:
						this.radioButtonRM.Checked = true;
						break;
					case enumBuddyAlignment.LEFT_BOTTOM:
						this.radioButtonLB.Checked = true;
						break;
					case enumBuddyAlignment.CENTER_BOTTOM:
						this.radioButtonCB.Checked = true;
						break;
					case enumBuddyAlignment.RIGHT_BOTTOM:
						this.radioButtonRB.Checked = true;
						break;							
				}
				// Only done in edit mode; in add mode the sample keeps its designer font even
				// though m_fontText starts as Arial 10.
				this.labelTextSample.Font = m_fontText;
			}
			else
			{
				this.Text = "Add a new buddy text";
			}
			// Set the background color of the sample to the background color of the waveform
			WANALYZER_WAVEFORM_SETTINGS waveSettings = new WANALYZER_WAVEFORM_SETTINGS();
			audioSoundRecorder1.DisplayWaveformAnalyzer.SettingsWaveGet(ref waveSettings);
			labelTextSample.BackColor = waveSettings.colorWaveBackground;
			// Copies the text-color swatch, which holds either the loaded color or the designer's
			// White.
			labelTextSample.ForeColor = labelTextColor.BackColor;

			// ORs ES_NUMBER into the existing style so typed input is limited to digits; OK still
			// validates because the box can be empty or hold an out-of-range number.
			int flags = GetWindowLong(this.textBoxTranspFactor.Handle, GWL_STYLE);
			SetWindowLong(this.textBoxTranspFactor.Handle, GWL_STYLE, flags | ES_NUMBER);

			flags = GetWindowLong(this.textBoxOutlineWidth.Handle, GWL_STYLE);
			SetWindowLong(this.textBoxOutlineWidth.Handle, GWL_STYLE, flags | ES_NUMBER);
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
            short nWidth = 0;
			// Width must parse as a short and be at least 1. For example "0" or "" is rejected,
			// and "70000" fails to parse.
			if (!short.TryParse(this.textBoxOutlineWidth.Text, out nWidth) || nWidth < 1)
			{
				this.textBoxOutlineWidth.Focus();
				this.textBoxOutlineWidth.SelectAll();
				MessageBox.Show("The specified outline width is not within the supported range. Please, enter a number higher than 0");
				return;
			}
			short nTranspFactor;
			// The factor must lie in 0..255. For example "300" parses as a short but is rejected
			// by the range check.
			if (!short.TryParse(this.textBoxTranspFactor.Text, out nTranspFactor) || nTranspFactor < 0 || nTranspFactor > 255)
			{
				this.textBoxTranspFactor.Focus();
				this.textBoxTranspFactor.SelectAll();
				MessageBox.Show("The specified transparent factor is not within the supported range. Please, enter a number between 0 and 255");
				return ;
			}

			// The colors come from the swatch labels' BackColor, which the color dialogs update
			// and which serves as the stored color state.
			WANALYZER_BUDDY_TEXT textParams = new WANALYZER_BUDDY_TEXT();
			textParams.colorText = labelTextColor.BackColor;
			textParams.colorTextOutline = labelTextOutlineColor.BackColor;
            textParams.nOutlineWidth = nWidth;
			textParams.nTranspFactor = nTranspFactor;
			textParams.bKeepVisible = checkBoxKeepVisible.Checked;

			// If none of the first eight buttons is checked, the chain falls back to
			// RIGHT_BOTTOM.
			if (radioButtonLT.Checked)
				textParams.nAlignment = enumBuddyAlignment.LEFT_TOP;
			else if (radioButtonCT.Checked)
				textParams.nAlignment = enumBuddyAlignment.CENTER_TOP;
			else if (radioButtonRT.Checked)
				textParams.nAlignment = enumBuddyAlignment.RIGHT_TOP;
			else if (radioButtonLM.Checked)
				textParams.nAlignment = enumBuddyAlignment.LEFT_MIDDLE;
			else if (radioButtonCM.Checked)
				textParams.nAlignment = enumBuddyAlignment.CENTER_MIDDLE;
			else if (radioButtonRM.Checked)
				textParams.nAlignment = enumBuddyAlignment.RIGHT_MIDDLE;
			else if (radioButtonLB.Checked)
				textParams.nAlignment = enumBuddyAlignment.LEFT_BOTTOM;
			else if (radioButtonCB.Checked)
				textParams.nAlignment = enumBuddyAlignment.CENTER_BOTTOM;
			else
				textParams.nAlignment = enumBuddyAlignment.RIGHT_BOTTOM;
		
			// The same call serves both add and edit; m_fontText goes by ref alongside the text
			// and parameters built above.
			audioSoundRecorder1.DisplayWaveformAnalyzer.GraphicItemBuddyTextSet(m_nUniqueId, textBoxBuddyText.Text, textParams, ref m_fontText);
			this.Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void buttonChangeFont_Click(object sender, System.EventArgs e)
		{
			// Seeds the dialog with the current font; if the dialog is cancelled, both m_fontText
			// and the sample stay unchanged.
			fontDialog1.Font = m_fontText;
			if (fontDialog1.ShowDialog(this) != DialogResult.OK)
				return;

			m_fontText = fontDialog1.Font;
			labelTextSample.Font = m_fontText;
		}

		/// <summary>
		/// Clicking the swatch opens the shared color dialog preset to the swatch's current color,
		/// and the swatch keeps any new choice as the stored text color.
		/// </summary>
		private void labelTextColor_Click(object sender, System.EventArgs e)
		{
			colorDialog1.Color = labelTextColor.BackColor;
			if (colorDialog1.ShowDialog() != DialogResult.OK)
				return ;

			labelTextColor.BackColor = colorDialog1.Color;
		}

		/// <summary>
		/// Same pattern as the text color, but for the outline-color swatch, which starts as Black
		/// from the designer.
		/// </summary>
		private void labelTextOutlineColor_Click(object sender, System.EventArgs e)
		{
			colorDialog1.Color = labelTextOutlineColor.BackColor;
			if (colorDialog1.ShowDialog() != DialogResult.OK)
				return ;

			labelTextOutlineColor.BackColor = colorDialog1.Color;
		}

		/// <summary>
		/// Releases the designer's component container when disposing managed resources, then
		/// defers to the base form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}		

			#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.checkBoxKeepVisible = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioButtonRB = new System.Windows.Forms.RadioButton();
            this.radioButtonCB = new System.Windows.Forms.RadioButton();
            this.radioButtonLB = new System.Windows.Forms.RadioButton();
            this.radioButtonRM = new System.Windows.Forms.RadioButton();
            this.radioButtonCM = new System.Windows.Forms.RadioButton();
            this.radioButtonLM = new System.Windows.Forms.RadioButton();
            this.radioButtonRT = new System.Windows.Forms.RadioButton();
            this.radioButtonCT = new System.Windows.Forms.RadioButton();
            this.radioButtonLT = new System.Windows.Forms.RadioButton();
            this.textBoxTranspFactor = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.buttonChangeFont = new System.Windows.Forms.Button();
            this.labelTextSample = new System.Windows.Forms.Label();
            this.textBoxBuddyText = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelTextColor = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelTextOutlineColor = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.textBoxOutlineWidth = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxKeepVisible
            // 
            this.checkBoxKeepVisible.AutoSize = true;
            this.checkBoxKeepVisible.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxKeepVisible.Checked = true;
            this.checkBoxKeepVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxKeepVisible.Location = new System.Drawing.Point(31, 142);
            this.checkBoxKeepVisible.Name = "checkBoxKeepVisible";
            this.checkBoxKeepVisible.Size = new System.Drawing.Size(201, 17);
            this.checkBoxKeepVisible.TabIndex = 191;
            this.checkBoxKeepVisible.Text = "Keep visible when going out of range";
            this.checkBoxKeepVisible.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioButtonRB);
            this.groupBox4.Controls.Add(this.radioButtonCB);
            this.groupBox4.Controls.Add(this.radioButtonLB);
            this.groupBox4.Controls.Add(this.radioButtonRM);
            this.groupBox4.Controls.Add(this.radioButtonCM);
            this.groupBox4.Controls.Add(this.radioButtonLM);
            this.groupBox4.Controls.Add(this.radioButtonRT);
            this.groupBox4.Controls.Add(this.radioButtonCT);
            this.groupBox4.Controls.Add(this.radioButtonLT);
            this.groupBox4.Location = new System.Drawing.Point(42, 167);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(321, 120);
            this.groupBox4.TabIndex = 190;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Change text alignment respect to the graphic item\'s position";
            // 
            // radioButtonRB
            // 
            this.radioButtonRB.Location = new System.Drawing.Point(222, 86);
            this.radioButtonRB.Name = "radioButtonRB";
            this.radioButtonRB.Size = new System.Drawing.Size(16, 16);
            this.radioButtonRB.TabIndex = 8;
            // 
            // radioButtonCB
            // 
            this.radioButtonCB.Location = new System.Drawing.Point(158, 86);
            this.radioButtonCB.Name = "radioButtonCB";
            this.radioButtonCB.Size = new System.Drawing.Size(16, 16);
            this.radioButtonCB.TabIndex = 7;
            // 
            // radioButtonLB
            // 
            this.radioButtonLB.Location = new System.Drawing.Point(94, 86);
            this.radioButtonLB.Name = "radioButtonLB";
            this.radioButtonLB.Size = new System.Drawing.Size(16, 16);
            this.radioButtonLB.TabIndex = 6;
            // 
            // radioButtonRM
            // 
            this.radioButtonRM.Location = new System.Drawing.Point(222, 62);
            this.radioButtonRM.Name = "radioButtonRM";
            this.radioButtonRM.Size = new System.Drawing.Size(16, 16);
            this.radioButtonRM.TabIndex = 5;
            // 
            // radioButtonCM
            // 
            this.radioButtonCM.Location = new System.Drawing.Point(158, 62);
            this.radioButtonCM.Name = "radioButtonCM";
            this.radioButtonCM.Size = new System.Drawing.Size(16, 16);
            this.radioButtonCM.TabIndex = 4;
            // 
            // radioButtonLM
            // 
            this.radioButtonLM.Location = new System.Drawing.Point(94, 62);
            this.radioButtonLM.Name = "radioButtonLM";
            this.radioButtonLM.Size = new System.Drawing.Size(16, 16);
            this.radioButtonLM.TabIndex = 3;
            // 
            // radioButtonRT
            // 
            this.radioButtonRT.Location = new System.Drawing.Point(222, 38);
            this.radioButtonRT.Name = "radioButtonRT";
            this.radioButtonRT.Size = new System.Drawing.Size(16, 16);
            this.radioButtonRT.TabIndex = 2;
            // 
            // radioButtonCT
            // 
            this.radioButtonCT.Location = new System.Drawing.Point(158, 38);
            this.radioButtonCT.Name = "radioButtonCT";
            this.radioButtonCT.Size = new System.Drawing.Size(16, 16);
            this.radioButtonCT.TabIndex = 1;
            // 
            // radioButtonLT
            // 
            this.radioButtonLT.Checked = true;
            this.radioButtonLT.Location = new System.Drawing.Point(94, 38);
            this.radioButtonLT.Name = "radioButtonLT";
            this.radioButtonLT.Size = new System.Drawing.Size(16, 16);
            this.radioButtonLT.TabIndex = 0;
            this.radioButtonLT.TabStop = true;
            // 
            // textBoxTranspFactor
            // 
            this.textBoxTranspFactor.Location = new System.Drawing.Point(218, 116);
            this.textBoxTranspFactor.Name = "textBoxTranspFactor";
            this.textBoxTranspFactor.Size = new System.Drawing.Size(43, 20);
            this.textBoxTranspFactor.TabIndex = 189;
            this.textBoxTranspFactor.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(118, 119);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(94, 13);
            this.label15.TabIndex = 188;
            this.label15.Text = "Transparent factor";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(213, 419);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 32);
            this.buttonCancel.TabIndex = 185;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(104, 419);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(88, 32);
            this.buttonOK.TabIndex = 184;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonChangeFont
            // 
            this.buttonChangeFont.Location = new System.Drawing.Point(104, 369);
            this.buttonChangeFont.Name = "buttonChangeFont";
            this.buttonChangeFont.Size = new System.Drawing.Size(197, 27);
            this.buttonChangeFont.TabIndex = 192;
            this.buttonChangeFont.Text = "Change font ...";
            this.buttonChangeFont.UseVisualStyleBackColor = true;
            this.buttonChangeFont.Click += new System.EventHandler(this.buttonChangeFont_Click);
            // 
            // labelTextSample
            // 
            this.labelTextSample.Location = new System.Drawing.Point(42, 290);
            this.labelTextSample.Name = "labelTextSample";
            this.labelTextSample.Size = new System.Drawing.Size(321, 59);
            this.labelTextSample.TabIndex = 193;
            this.labelTextSample.Text = "Text sample";
            this.labelTextSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxBuddyText
            // 
            this.textBoxBuddyText.Location = new System.Drawing.Point(216, 23);
            this.textBoxBuddyText.Name = "textBoxBuddyText";
            this.textBoxBuddyText.Size = new System.Drawing.Size(149, 20);
            this.textBoxBuddyText.TabIndex = 194;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(184, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 195;
            this.label1.Text = "Text";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(74, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(138, 14);
            this.label3.TabIndex = 197;
            this.label3.Text = "Text color";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTextColor
            // 
            this.labelTextColor.BackColor = System.Drawing.Color.White;
            this.labelTextColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTextColor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTextColor.Location = new System.Drawing.Point(218, 48);
            this.labelTextColor.Name = "labelTextColor";
            this.labelTextColor.Size = new System.Drawing.Size(16, 16);
            this.labelTextColor.TabIndex = 196;
            this.labelTextColor.Click += new System.EventHandler(this.labelTextColor_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(74, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(138, 14);
            this.label2.TabIndex = 199;
            this.label2.Text = "Text outline color";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTextOutlineColor
            // 
            this.labelTextOutlineColor.BackColor = System.Drawing.Color.Black;
            this.labelTextOutlineColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTextOutlineColor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTextOutlineColor.Location = new System.Drawing.Point(218, 71);
            this.labelTextOutlineColor.Name = "labelTextOutlineColor";
            this.labelTextOutlineColor.Size = new System.Drawing.Size(16, 16);
            this.labelTextOutlineColor.TabIndex = 198;
            this.labelTextOutlineColor.Click += new System.EventHandler(this.labelTextOutlineColor_Click);
            // 
            // textBoxOutlineWidth
            // 
            this.textBoxOutlineWidth.Location = new System.Drawing.Point(218, 92);
            this.textBoxOutlineWidth.Name = "textBoxOutlineWidth";
            this.textBoxOutlineWidth.Size = new System.Drawing.Size(43, 20);
            this.textBoxOutlineWidth.TabIndex = 201;
            this.textBoxOutlineWidth.Text = "1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(122, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 200;
            this.label4.Text = "Text outline width";
            // 
            // FormText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 466);
            this.ControlBox = false;
            this.Controls.Add(this.textBoxOutlineWidth);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelTextOutlineColor);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelTextColor);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxBuddyText);
            this.Controls.Add(this.labelTextSample);
            this.Controls.Add(this.buttonChangeFont);
            this.Controls.Add(this.checkBoxKeepVisible);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.textBoxTranspFactor);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Name = "FormText";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add a new buddy text";
            this.Load += new System.EventHandler(this.FormText_Load);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
