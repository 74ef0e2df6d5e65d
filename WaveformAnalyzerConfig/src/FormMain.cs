/*
 * Creates the scroller and the graphic item only in the Load handler, so the handle and id fields
 * stay zero until the form has loaded. Each button then builds a new modal dialog and copies the
 * shared recorder, and the handle or id, into it before showing it. Because every dialog works on
 * that one recorder, what one dialog stores is what the next opening of any dialog reads back.
 */
using System;
using System.Windows.Forms;

namespace WaveformAnalyzerConfig
{
	/// <summary>
	/// Main window: holds the recorder, one waveform scroller inside panelScroller and one graphic
	/// item of the waveform analyzer, and opens the three settings dialogs on them.
	/// </summary>
	public class FormMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelScroller;
		private System.Windows.Forms.Button buttonScrollerSettings;
		private System.Windows.Forms.Button buttonPictures;
		private System.Windows.Forms.Button buttonText;
		internal AudioSoundRecorder.AudioSoundRecorder audioSoundRecorder1;
		internal IntPtr m_hWndWaveformScroller;
		internal short m_nUniqueId;

		public FormMain()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.audioSoundRecorder1 = new AudioSoundRecorder.AudioSoundRecorder();
			this.panelScroller = new System.Windows.Forms.Panel();
			this.buttonScrollerSettings = new System.Windows.Forms.Button();
			this.buttonPictures = new System.Windows.Forms.Button();
			this.buttonText = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// panelScroller
			// 
			this.panelScroller.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelScroller.Location = new System.Drawing.Point(12, 12);
			this.panelScroller.Name = "panelScroller";
			this.panelScroller.Size = new System.Drawing.Size(400, 120);
			this.panelScroller.TabIndex = 0;
			// 
			// buttonScrollerSettings
			// 
			this.buttonScrollerSettings.Location = new System.Drawing.Point(12, 144);
			this.buttonScrollerSettings.Name = "buttonScrollerSettings";
			this.buttonScrollerSettings.Size = new System.Drawing.Size(128, 32);
			this.buttonScrollerSettings.TabIndex = 1;
			this.buttonScrollerSettings.Text = "Scroller settings...";
			this.buttonScrollerSettings.Click += new System.EventHandler(this.buttonScrollerSettings_Click);
			// 
			// buttonPictures
			// 
			this.buttonPictures.Location = new System.Drawing.Point(148, 144);
			this.buttonPictures.Name = "buttonPictures";
			this.buttonPictures.Size = new System.Drawing.Size(128, 32);
			this.buttonPictures.TabIndex = 2;
			this.buttonPictures.Text = "Buddy picture...";
			this.buttonPictures.Click += new System.EventHandler(this.buttonPictures_Click);
			// 
			// buttonText
			// 
			this.buttonText.Location = new System.Drawing.Point(284, 144);
			this.buttonText.Name = "buttonText";
			this.buttonText.Size = new System.Drawing.Size(128, 32);
			this.buttonText.TabIndex = 3;
			this.buttonText.Text = "Buddy text...";
			this.buttonText.Click += new System.EventHandler(this.buttonText_Click);
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(424, 188);
			this.Controls.Add(this.buttonText);
			this.Controls.Add(this.buttonPictures);
			this.Controls.Add(this.buttonScrollerSettings);
			this.Controls.Add(this.panelScroller);
			this.Name = "FormMain";
			this.Text = "Waveform analyzer configuration";
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.ResumeLayout(false);
		}

		private void FormMain_Load(object sender, System.EventArgs e)
		{
			// The panel's window handle and client size make the scroller fill the panel; the
			// handle returned is the key for every later scroller call the dialogs make.
			m_hWndWaveformScroller = audioSoundRecorder1.DisplayWaveformScroller.Create(panelScroller.Handle, 0, 0, panelScroller.ClientSize.Width, panelScroller.ClientSize.Height);
			m_nUniqueId = audioSoundRecorder1.DisplayWaveformAnalyzer.GraphicItemAdd();
		}

		private void buttonScrollerSettings_Click(object sender, System.EventArgs e)
		{
			FormScrollerSettings form = new FormScrollerSettings();
			form.audioSoundRecorder1 = audioSoundRecorder1;
			form.m_hWndWaveformScroller = m_hWndWaveformScroller;
			form.ShowDialog(this);
		}

		private void buttonPictures_Click(object sender, System.EventArgs e)
		{
			FormPictures form = new FormPictures();
			form.audioSoundRecorder1 = audioSoundRecorder1;
			form.m_nUniqueId = m_nUniqueId;
			form.ShowDialog(this);
		}

		private void buttonText_Click(object sender, System.EventArgs e)
		{
			FormText form = new FormText();
			form.audioSoundRecorder1 = audioSoundRecorder1;
			form.m_nUniqueId = m_nUniqueId;
			form.ShowDialog(this);
		}
	}
}
