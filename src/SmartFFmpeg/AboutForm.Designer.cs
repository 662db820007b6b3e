namespace SmartFFmpeg
{
    partial class AboutForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.lblHeadline = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.txtHistory = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblWebsite = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblHeadline
            // 
            this.lblHeadline.AutoSize = true;
            this.lblHeadline.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadline.Location = new System.Drawing.Point(12, 9);
            this.lblHeadline.Name = "lblHeadline";
            this.lblHeadline.Size = new System.Drawing.Size(152, 26);
            this.lblHeadline.TabIndex = 5;
            this.lblHeadline.Text = "SmartFFmpeg";
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(14, 47);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(336, 60);
            this.lblText.TabIndex = 6;
            this.lblText.Text = "GUI for ffmpeg with preset-management\r\n\r\nIdea and implementation: John Doe\r\nFreeware! (not Open Source)";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(14, 107);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(42, 13);
            this.lblVersion.TabIndex = 9;
            this.lblVersion.Text = "Version";
            // 
            // txtHistory
            // 
            this.txtHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHistory.BackColor = System.Drawing.SystemColors.Window;
            this.txtHistory.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtHistory.Location = new System.Drawing.Point(17, 146);
            this.txtHistory.Multiline = true;
            this.txtHistory.Name = "txtHistory";
            this.txtHistory.ReadOnly = true;
            this.txtHistory.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtHistory.Size = new System.Drawing.Size(483, 177);
            this.txtHistory.TabIndex = 0;
            this.txtHistory.Text = resources.GetString("txtHistory.Text");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 130);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Version history:";
            // 
            // lblWebsite
            // 
            this.lblWebsite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWebsite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWebsite.ForeColor = System.Drawing.Color.Blue;
            this.lblWebsite.Location = new System.Drawing.Point(356, 47);
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.Size = new System.Drawing.Size(144, 13);
            this.lblWebsite.TabIndex = 13;
            this.lblWebsite.Text = "freeware.example";
            this.lblWebsite.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWebsite.Click += new System.EventHandler(this.lblWebsite_Click);
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 335);
            this.Controls.Add(this.lblWebsite);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtHistory);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.lblHeadline);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AboutForm";
            this.Load += new System.EventHandler(this.AboutForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblHeadline;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.TextBox txtHistory;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblWebsite;
    }
}
