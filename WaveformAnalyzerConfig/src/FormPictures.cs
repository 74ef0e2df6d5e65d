/*
 * Edits the picture attached to one graphic item of a waveform analyzer display, identified by
 * m_nUniqueId on audioSoundRecorder1. On load it asks the analyzer for the item's current bitmap:
 * if one exists, the dialog shows it and fills every control from the stored parameters; otherwise
 * it stays in "add" mode with the designer defaults. Browse loads a file into the preview,
 * remembers its path and seeds the transparent color and sizes from it. OK checks the numeric
 * fields, builds a WANALYZER_BUDDY_PICTURE and sends it to the analyzer, together with the file
 * when one was chosen.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using AudioSoundRecorder;

namespace WaveformAnalyzerConfig
{
	public class FormPictures : System.Windows.Forms.Form
	{
		// Declarations needed for changing the Style of a TextBox to Numeric (ES_NUMBER)
		const int GWL_STYLE = (-16); //hex constant for style changing
		/// <summary>
		/// ORed into the transparency text box's window style in FormPictures_Load so that the edit
		/// control accepts only digits.
		/// </summary>
		const int ES_NUMBER = 0x2000; //hex constant for numeric style
		[DllImport("user32.dll")]
 		public static extern int SetWindowLong(IntPtr window, int index, int value);
		[DllImport("user32.dll")]
		public static extern int GetWindowLong(IntPtr window, int index);
		/// <summary>
		/// Frees the HBITMAP handed out by GraphicItemBuddyPictureGet once an Image has been built
		/// from it.
		/// </summary>
		[DllImport("gdi32.dll")]
		public  static  extern bool DeleteObject(IntPtr hObject);
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox textBoxTranspFactor;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labelTranspColor;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button buttonBrowse;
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
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TextBox textBoxResizeWidth;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox textBoxResizeHeight;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.CheckBox checkBoxKeepVisible;
		/// <summary>
		/// Both fields must be assigned before the form loads, because FormPictures_Load and
		/// buttonOK_Click use them to reach the analyzer item.
		/// </summary>
		internal AudioSoundRecorder.AudioSoundRecorder audioSoundRecorder1;
		internal short m_nUniqueId;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Sets the starting state: top-left alignment and "keep visible" are checked, and the
		/// three numeric boxes start at "0".
		/// </summary>
		private void InitializeComponent()
		{
			this.textBoxTranspFactor = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labelTranspColor = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.buttonBrowse = new System.Windows.Forms.Button();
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
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.textBoxResizeWidth = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.textBoxResizeHeight = new System.Windows.Forms.TextBox();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.checkBoxKeepVisible = new System.Windows.Forms.CheckBox();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// textBoxTranspFactor
			// 
			this.textBoxTranspFactor.Location = new System.Drawing.Point(256, 356);
			this.textBoxTranspFactor.Name = "textBoxTranspFactor";
			this.textBoxTranspFactor.Size = new System.Drawing.Size(43, 20);
			this.textBoxTranspFactor.TabIndex = 54;
			this.textBoxTranspFactor.Text = "0";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(156, 359);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(94, 13);
			this.label15.TabIndex = 53;
			this.label15.Text = "Transparent factor";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(112, 332);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(138, 14);
			this.label3.TabIndex = 52;
			this.label3.Text = "Transparent color";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelTranspColor
			// 
			this.labelTranspColor.BackColor = System.Drawing.Color.White;
			this.labelTranspColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelTranspColor.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelTranspColor.Location = new System.Drawing.Point(256, 332);
			this.labelTranspColor.Name = "labelTranspColor";
			this.labelTranspColor.Size = new System.Drawing.Size(16, 16);
			this.labelTranspColor.TabIndex = 51;
			this.labelTranspColor.Click += new System.EventHandler(this.labelTranspColor_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(249, 443);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 32);
			this.buttonCancel.TabIndex = 46;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(140, 443);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(88, 32);
			this.buttonOK.TabIndex = 45;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Location = new System.Drawing.Point(148, 12);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(175, 20);
			this.buttonBrowse.TabIndex = 63;
			this.buttonBrowse.Text = "Choose a picture file...";
			this.buttonBrowse.UseVisualStyleBackColor = true;
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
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
			this.groupBox4.Location = new System.Drawing.Point(60, 180);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(351, 120);
			this.groupBox4.TabIndex = 178;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Change picture alignment respect to the graphic item\'s position";
			// 
			// radioButtonRB
			// 
			this.radioButtonRB.Location = new System.Drawing.Point(261, 90);
			this.radioButtonRB.Name = "radioButtonRB";
			this.radioButtonRB.Size = new System.Drawing.Size(16, 16);
			this.radioButtonRB.TabIndex = 8;
			// 
			// radioButtonCB
			// 
			this.radioButtonCB.Location = new System.Drawing.Point(197, 90);
			this.radioButtonCB.Name = "radioButtonCB";
			this.radioButtonCB.Size = new System.Drawing.Size(16, 16);
			this.radioButtonCB.TabIndex = 7;
			// 
			// radioButtonLB
			// 
			this.radioButtonLB.Location = new System.Drawing.Point(133, 90);
			this.radioButtonLB.Name = "radioButtonLB";
			this.radioButtonLB.Size = new System.Drawing.Size(16, 16);
			this.radioButtonLB.TabIndex = 6;
			// 
			// radioButtonRM
			// 
			this.radioButtonRM.Location = new System.Drawing.Point(261, 66);
			this.radioButtonRM.Name = "radioButtonRM";
			this.radioButtonRM.Size = new System.Drawing.Size(16, 16);
			this.radioButtonRM.TabIndex = 5;
			// 
			// radioButtonCM
			// 
			this.radioButtonCM.Location = new System.Drawing.Point(197, 66);
			this.radioButtonCM.Name = "radioButtonCM";
			this.radioButtonCM.Size = new System.Drawing.Size(16, 16);
			this.radioButtonCM.TabIndex = 4;
			// 
			// radioButtonLM
			// 
			this.radioButtonLM.Location = new System.Drawing.Point(133, 66);
			this.radioButtonLM.Name = "radioButtonLM";
			this.radioButtonLM.Size = new System.Drawing.Size(16, 16);
			this.radioButtonLM.TabIndex = 3;
			// 
			// radioButtonRT
			// 
			this.radioButtonRT.Location = new System.Drawing.Point(261, 42);
			this.radioButtonRT.Name = "radioButtonRT";
			this.radioButtonRT.Size = new System.Drawing.Size(16, 16);
			this.radioButtonRT.TabIndex = 2;
			// 
			// radioButtonCT
			// 
			this.radioButtonCT.Location = new System.Drawing.Point(197, 42);
			this.radioButtonCT.Name = "radioButtonCT";
			this.radioButtonCT.Size = new System.Drawing.Size(16, 16);
			this.radioButtonCT.TabIndex = 1;
			// 
			// radioButtonLT
			// 
			this.radioButtonLT.Checked = true;
			this.radioButtonLT.Location = new System.Drawing.Point(133, 42);
			this.radioButtonLT.Name = "radioButtonLT";
			this.radioButtonLT.Size = new System.Drawing.Size(16, 16);
			this.radioButtonLT.TabIndex = 0;
			this.radioButtonLT.TabStop = true;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Black;
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox1.Location = new System.Drawing.Point(200, 38);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(120, 120);
			this.pictureBox1.TabIndex = 177;
			this.pictureBox1.TabStop = false;
			// 
			// textBoxResizeWidth
			// 
			this.textBoxResizeWidth.Location = new System.Drawing.Point(148, 54);
			this.textBoxResizeWidth.Name = "textBoxResizeWidth";
			this.textBoxResizeWidth.Size = new System.Drawing.Size(44, 20);
			this.textBoxResizeWidth.TabIndex = 179;
			this.textBoxResizeWidth.Text = "0";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(148, 38);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(35, 13);
			this.label7.TabIndex = 180;
			this.label7.Text = "Width";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(148, 79);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(38, 13);
			this.label8.TabIndex = 182;
			this.label8.Text = "Height";
			// 
			// textBoxResizeHeight
			// 
			this.textBoxResizeHeight.Location = new System.Drawing.Point(148, 95);
			this.textBoxResizeHeight.Name = "textBoxResizeHeight";
			this.textBoxResizeHeight.Size = new System.Drawing.Size(44, 20);
			this.textBoxResizeHeight.TabIndex = 181;
			this.textBoxResizeHeight.Text = "0";
			// 
			// checkBoxKeepVisible
			// 
			this.checkBoxKeepVisible.AutoSize = true;
			this.checkBoxKeepVisible.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxKeepVisible.Checked = true;
			this.checkBoxKeepVisible.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxKeepVisible.Location = new System.Drawing.Point(69, 306);
			this.checkBoxKeepVisible.Name = "checkBoxKeepVisible";
			this.checkBoxKeepVisible.Size = new System.Drawing.Size(201, 17);
			this.checkBoxKeepVisible.TabIndex = 183;
			this.checkBoxKeepVisible.Text = "Keep visible when going out of range";
			this.checkBoxKeepVisible.UseVisualStyleBackColor = true;
			// 
			// FormPictures
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(471, 485);
			this.ControlBox = false;
			this.Controls.Add(this.checkBoxKeepVisible);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.textBoxResizeHeight);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.textBoxResizeWidth);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.buttonBrowse);
			this.Controls.Add(this.textBoxTranspFactor);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.labelTranspColor);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Name = "FormPictures";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Add a new buddy picture";
			this.Load += new System.EventHandler(this.FormPictures_Load);
			this.groupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Stays empty until buttonBrowse_Click loads a file successfully; buttonOK_Click uses a
		/// non-empty value to send the file along with the parameters.
		/// </summary>
		internal string m_strPathname = "";
		public FormPictures( )
		{
			InitializeComponent();
		}

		private void FormPictures_Load(object sender, System.EventArgs e)
		{
			IntPtr hBitmap = System.IntPtr.Zero;
			// hBitmap stays zero when the item has no picture, which selects the "add" branch
			// below.
			audioSoundRecorder1.DisplayWaveformAnalyzer.GraphicItemBuddyPictureGet(m_nUniqueId, ref hBitmap);
			if (hBitmap != System.IntPtr.Zero)
			{
				this.Text = "Modify the buddy picture";
				// Extract the Bitmap from HBITMAP pointer handle
				pictureBox1.BackgroundImage = System.Drawing.Image.FromHbitmap(hBitmap, System.IntPtr.Zero);
				// The handle is released right after Image.FromHbitmap has produced the Image,
				// which pictureBox1 keeps using.
				DeleteObject(hBitmap);
				// Get other params
				WANALYZER_BUDDY_PICTURE pictureParams = new WANALYZER_BUDDY_PICTURE();
				audioSoundRecorder1.DisplayWaveformAnalyzer.GraphicItemBuddyPictureParamsGet(m_nUniqueId, ref pictureParams);
				textBoxTranspFactor.Text = pictureParams.nTranspFactor.ToString();
				labelTranspColor.BackColor = pictureParams.colorTransp;
				// An alignment value that matches none of the nine cases leaves the designer
				// default, top-left, checked.
				switch (pictureParams.nAlignment)
				{
					case enumBuddyAlignment.LEFT_TOP:
						radioButtonLT.Checked = true;
						break;
					case enumBuddyAlignment.CENTER_TOP:
						radioButtonCT.Checked = true;
						break;
					case enumBuddyAlignment.RIGHT_TOP:
						radioButtonRT.Checked = true;
						break;
					case enumBuddyAlignment.LEFT_MIDDLE:
						radioButtonLM.Checked = true;
						break;
					case enumBuddyAlignment.CENTER_MIDDLE:
						radioButtonCM.Checked = true;
						break;
					case enumBuddyAlignment.RIGHT_MIDDLE:
						radioButtonRM.Checked = true;
						break;
					case enumBuddyAlignment.LEFT_BOTTOM:
						radioButtonLB.Checked = true;
						break;
					case enumBuddyAlignment.CENTER_BOTTOM:
						radioButtonCB.Checked = true;
						break;
					case enumBuddyAlignment.RIGHT_BOTTOM:
						radioButtonRB.Checked = true;
						break;				
				}
				textBoxResizeWidth.Text = pictureParams.nResizeWidth.ToString();
				textBoxResizeHeight.Text = pictureParams.nResizeHeight.ToString();
				checkBoxKeepVisible.Checked = pictureParams.bKeepVisible;
			}
			else
			{
				this.Text = "Add a new buddy picture";
			}
			// Change text box to numeric style
			int iWindowStyle = GetWindowLong(textBoxTranspFactor.Handle, GWL_STYLE);
			// ORing keeps the box's existing styles. This runs in both branches, but only for the
			// transparency box; width and height rely on the TryParse checks in buttonOK_Click.
			SetWindowLong(textBoxTranspFactor.Handle, GWL_STYLE, (iWindowStyle | ES_NUMBER));
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			short transpFactor;
			// TryParse fails on empty, non-numeric or out-of-short-range text, so "70000" is
			// rejected here, while "300" parses but fails the 0–255 test. Each failed check
			// focuses and selects its field and returns without closing.
			if(!Int16.TryParse(textBoxTranspFactor.Text, out transpFactor) || transpFactor < 0 || transpFactor > 255)
			{
				textBoxTranspFactor.Focus();
				textBoxTranspFactor.SelectAll();
				System.Windows.Forms.MessageBox.Show("The specified transparent factor is not within the supported range. Please, enter a number between 0 and 255");
				return;
			}
			short resizeWidth, resizeHeight;
			// Zero is accepted, and the upper bound of 32767 comes from the short type.
			if(!Int16.TryParse(textBoxResizeWidth.Text, out resizeWidth) || resizeWidth < 0)
			{
				textBoxResizeWidth.Focus();
				textBoxResizeWidth.SelectAll();
				System.Windows.Forms.MessageBox.Show("The specified width is not within the supported range. Please, enter a number between 0 and 32767");
				return;
			}
			if(!Int16.TryParse(textBoxResizeHeight.Text, out resizeHeight) || resizeHeight < 0)
			{
				textBoxResizeHeight.Focus();
				textBoxResizeHeight.SelectAll();
				System.Windows.Forms.MessageBox.Show("The specified height is not within the supported range. Please, enter a number between 0 and 32767");
				return;
			}
			// Fill out the struct
			WANALYZER_BUDDY_PICTURE buddyPicParams = new WANALYZER_BUDDY_PICTURE();
			buddyPicParams.nTranspFactor = transpFactor;
			buddyPicParams.colorTransp = labelTranspColor.BackColor;
			buddyPicParams.nResizeWidth = resizeWidth;
			buddyPicParams.nResizeHeight = resizeHeight;
			// The nine radio buttons share groupBox4, so at most one is checked; the final else
			// maps both RB and the no-selection case to RIGHT_BOTTOM.
			if (radioButtonLT.Checked)
			{
				buddyPicParams.nAlignment = enumBuddyAlignment.LEFT_TOP;
			}
			else if (radioButtonCT.Checked)
			{
				buddyPicParams.nAlignment = enumBuddyAlignment.CENTER_TOP;
			}
			else if (radioButtonRT.Checked)
			{
				buddyPicParams.nAlignment = enumBuddyAlignment.RIGHT_TOP;
			}
			else if (radioButtonLM.Checked)
			{
				buddyPicParams.nAlignment = enumBuddyAlignment.LEFT_MIDDLE;
			}
			else if (radioButtonCM.Checked)
			{
				buddyPicParams.nAlignment = enumBuddyAlignment.CENTER_MIDDLE;
			}
			else if (radioButtonRM.Checked)
			{
				buddyPicParams.nAlignment = enumBuddyAlignment.RIGHT_MIDDLE;
			}
			else if (radioButtonLB.Checked)
			{
				buddyPicParams.nAlignment = enumBuddyAlignment.LEFT_BOTTOM;
			}
			else if (radioButtonCB.Checked)
			{
				buddyPicParams.nAlignment = enumBuddyAlignment.CENTER_BOTTOM;
			}
			else
			{
				buddyPicParams.nAlignment = enumBuddyAlignment.RIGHT_BOTTOM;
			}
			buddyPicParams.bKeepVisible = checkBoxKeepVisible.Checked;
			// Apply the changes
			if (m_strPathname.Length > 0)
			{
				// With a file chosen, the new picture and its parameters are set in one call;
				// otherwise only the parameters of the item's picture are updated.
				audioSoundRecorder1.DisplayWaveformAnalyzer.GraphicItemBuddyPictureSetFromFile(m_nUniqueId, m_strPathname, buddyPicParams); 
			}
			else
			{
				audioSoundRecorder1.DisplayWaveformAnalyzer.GraphicItemBuddyPictureParamsSet(m_nUniqueId, buddyPicParams); 
			}
			// The analyzer is already updated when the form closes; Cancel closes without calling
			// it.
			Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			// Open the picture file
			openFileDialog1.FileName = "";
			openFileDialog1.Filter = "Supported graphic formats (*.bmp;*.gif;*.jpg;*.png;*.tif;*.ico)|*.bmp;*.gif;*.jpg;*.png;*.tif;*.tiff;*.ico|All files (*.*)|*.*";
			openFileDialog1.Title = "Load a picture file";
			// Cancelling keeps the earlier path and preview untouched.
			if (openFileDialog1.ShowDialog() == DialogResult.Cancel)
				return;
			// Load the picture
			Bitmap _bitmap;
			try
			{
				// Bitmap raises ArgumentException when the file isn't a valid image; that case
				// shows a message and changes no state.
				_bitmap = new Bitmap(openFileDialog1.FileName);
			}
			catch (ArgumentException)
			{
				System.Windows.Forms.MessageBox.Show("The chosen file is not a supported picture");
				return;
			}
			// The path is recorded only after the bitmap has loaded, so m_strPathname always names
			// a file that opened as a picture.
			m_strPathname = openFileDialog1.FileName;
			// The picture shown before, which holds its file open, is no longer needed.
			Image previous = pictureBox1.BackgroundImage;
			pictureBox1.BackgroundImage = _bitmap;
			if (previous != null)
				previous.Dispose();
			// Set transparent color
			labelTranspColor.BackColor =  _bitmap.GetPixel(0,0);
			// Initialize default sizes
			textBoxResizeWidth.Text = _bitmap.Width.ToString();
			// Width above and height here default to the picture's own size, so a 64x48 file fills
			// in 64 and 48. The transparent color above is seeded from the top-left pixel at
			// (0,0).
			textBoxResizeHeight.Text = _bitmap.Height.ToString();
		}

		private void labelTranspColor_Click(object sender, System.EventArgs e)
		{
			// The dialog opens on the current color, and any result other than OK keeps it.
			colorDialog1.Color = labelTranspColor.BackColor;
			if (colorDialog1.ShowDialog() != DialogResult.OK)
				return;
			labelTranspColor.BackColor = colorDialog1.Color; 
		}
	}
}
