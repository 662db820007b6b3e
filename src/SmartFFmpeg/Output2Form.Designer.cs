namespace SmartFFmpeg
{
	partial class Output2Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.btClear = new System.Windows.Forms.Button();
			this.chkAutoScroll = new System.Windows.Forms.CheckBox();
			this.lblFileCount = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.Output = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// btClear
			// 
			this.btClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btClear.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btClear.Location = new System.Drawing.Point(715, 546);
			this.btClear.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.btClear.Name = "btClear";
			this.btClear.Size = new System.Drawing.Size(65, 18);
			this.btClear.TabIndex = 5;
			this.btClear.Text = "Clear";
			this.btClear.Click += new System.EventHandler(this.btClear_Click);
			this.btClear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Output_KeyPress);
			// 
			// chkAutoScroll
			// 
			this.chkAutoScroll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.chkAutoScroll.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkAutoScroll.Checked = true;
			this.chkAutoScroll.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAutoScroll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkAutoScroll.Location = new System.Drawing.Point(644, 546);
			this.chkAutoScroll.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.chkAutoScroll.Name = "chkAutoScroll";
			this.chkAutoScroll.Size = new System.Drawing.Size(65, 18);
			this.chkAutoScroll.TabIndex = 4;
			this.chkAutoScroll.Text = "AutoScroll";
			this.chkAutoScroll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkAutoScroll.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Output_KeyPress);
			// 
			// lblFileCount
			// 
			this.lblFileCount.AutoSize = true;
			this.lblFileCount.Location = new System.Drawing.Point(9, 9);
			this.lblFileCount.Name = "lblFileCount";
			this.lblFileCount.Size = new System.Drawing.Size(43, 13);
			this.lblFileCount.TabIndex = 0;
			this.lblFileCount.Text = "File 0/0";
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 549);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(91, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Current file status:";
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar.Location = new System.Drawing.Point(109, 546);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(529, 18);
			this.progressBar.Step = 1;
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBar.TabIndex = 3;
			// 
			// Output
			// 
			this.Output.DetectUrls = false;
			this.Output.Location = new System.Drawing.Point(15, 25);
			this.Output.Name = "Output";
			this.Output.ReadOnly = true;
			this.Output.ShortcutsEnabled = false;
			this.Output.Size = new System.Drawing.Size(765, 515);
			this.Output.TabIndex = 6;
			this.Output.Text = "";
			this.Output.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Output_KeyPress);
			// 
			// Output2Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.Output);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblFileCount);
			this.Controls.Add(this.chkAutoScroll);
			this.Controls.Add(this.btClear);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(320, 115);
			this.Name = "Output2Form";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "ffmpeg output";
			this.Activated += new System.EventHandler(this.OutputForm_Activated);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Output_KeyPress);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OutputForm_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button btClear;
		internal System.Windows.Forms.CheckBox chkAutoScroll;
		private System.Windows.Forms.Label lblFileCount;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.RichTextBox Output;
	}
}
