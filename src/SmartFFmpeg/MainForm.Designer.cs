using System.Windows.Forms;
namespace SmartFFmpeg
{
  partial class MainForm
  {
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden. 
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lvwTasks = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ctxMenu1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxMenu1Add = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMenu1Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMenu1Clear = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMenu1Separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ctxMenu1ProcessThis = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMenu1ShowParameters = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMenu1ShowFileInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtHiddenDuration = new System.Windows.Forms.TextBox();
            this.txtHiddenCropFilter = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtCropWidth = new System.Windows.Forms.TextBox();
            this.txtCropHeight = new System.Windows.Forms.TextBox();
            this.txtCropLeft = new System.Windows.Forms.TextBox();
            this.txtCropTop = new System.Windows.Forms.TextBox();
            this.txtTCOUT = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtTCIN = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtCustomOutput = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtCustomInput = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btPresetHelp = new System.Windows.Forms.Button();
            this.btDeletePreset = new System.Windows.Forms.Button();
            this.btAddPreset = new System.Windows.Forms.Button();
            this.btLoadPreset = new System.Windows.Forms.Button();
            this.cmbPresets = new System.Windows.Forms.ComboBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.udChannels = new System.Windows.Forms.NumericUpDown();
            this.cmbSampleRate = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtVolume = new System.Windows.Forms.TextBox();
            this.trkVolume = new System.Windows.Forms.TrackBar();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbACodec = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtQuality = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtATag = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtAudioBitrate = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.chkDisableAudio = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txtQMax = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtQMin = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtQComp = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtQScale = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtVTag = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbVCodec = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbSize = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtFramerate = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtVideoBitrate = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkDisableVideo = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.chkDeinterlace = new System.Windows.Forms.CheckBox();
            this.udThreads = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFormat = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbTarget = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btBrowseOutput = new System.Windows.Forms.Button();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.lblCredits = new System.Windows.Forms.Label();
            this.chkOverwrite = new System.Windows.Forms.CheckBox();
            this.TTQuickHelp = new System.Windows.Forms.ToolTip(this.components);
            this.chkTouchTarget = new System.Windows.Forms.CheckBox();
            this.btRun = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.MainMenuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuFFmpeg = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuPriority = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuPriorityAbove = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuPriorityNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuPriorityBelow = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuPriorityIdle = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MainMenuUpdateCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuPresetsCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuSuggest = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuAutoShowOutput = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuProcessing = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuShowOutput = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MainMenuAbortCurrent = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuAbortAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.showFfmpegVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuFFmpegHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuFFmpegFullHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuFFmpegCodecs = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuFFmpegFormats = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuFFmpegFilters = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuFFmpegPixelformats = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMenu1AddDir = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.ctxMenu1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udChannels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkVolume)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udThreads)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.MainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Multiselect = true;
            // 
            // lvwTasks
            // 
            this.lvwTasks.AllowDrop = true;
            this.lvwTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwTasks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvwTasks.ContextMenuStrip = this.ctxMenu1;
            this.lvwTasks.FullRowSelect = true;
            this.lvwTasks.GridLines = true;
            this.lvwTasks.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwTasks.HideSelection = false;
            this.lvwTasks.LabelWrap = false;
            this.lvwTasks.Location = new System.Drawing.Point(12, 27);
            this.lvwTasks.MultiSelect = false;
            this.lvwTasks.Name = "lvwTasks";
            this.lvwTasks.ShowItemToolTips = true;
            this.lvwTasks.Size = new System.Drawing.Size(696, 72);
            this.lvwTasks.TabIndex = 0;
            this.lvwTasks.UseCompatibleStateImageBehavior = false;
            this.lvwTasks.View = System.Windows.Forms.View.Details;
            this.lvwTasks.SelectedIndexChanged += new System.EventHandler(this.lvwTasks_SelectedIndexChanged);
            this.lvwTasks.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvwTasks_DragDrop);
            this.lvwTasks.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvwTasks_DragEnter);
            this.lvwTasks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvwTasks_KeyDown);
            this.lvwTasks.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvwTasks_MouseDoubleClick);
            this.lvwTasks.Resize += new System.EventHandler(this.lvwTasks_Resize);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 675;
            // 
            // ctxMenu1
            // 
            this.ctxMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxMenu1Add,
            this.ctxMenu1AddDir,
            this.ctxMenu1Delete,
            this.ctxMenu1Clear,
            this.ctxMenu1Separator1,
            this.ctxMenu1ProcessThis,
            this.ctxMenu1ShowParameters,
            this.ctxMenu1ShowFileInfo});
            this.ctxMenu1.Name = "ctxMenu1";
            this.ctxMenu1.ShowCheckMargin = true;
            this.ctxMenu1.ShowImageMargin = false;
            this.ctxMenu1.Size = new System.Drawing.Size(196, 164);
            this.ctxMenu1.Opening += new System.ComponentModel.CancelEventHandler(this.ctxMenu1_Opening);
            // 
            // ctxMenu1Add
            // 
            this.ctxMenu1Add.Name = "ctxMenu1Add";
            this.ctxMenu1Add.Size = new System.Drawing.Size(195, 22);
            this.ctxMenu1Add.Text = "Add new file task";
            this.ctxMenu1Add.ToolTipText = "... and adopt current conversion settings";
            this.ctxMenu1Add.Click += new System.EventHandler(this.ctxMenu1Add_Click);
            // 
            // ctxMenu1Delete
            // 
            this.ctxMenu1Delete.Name = "ctxMenu1Delete";
            this.ctxMenu1Delete.Size = new System.Drawing.Size(195, 22);
            this.ctxMenu1Delete.Text = "Delete task";
            this.ctxMenu1Delete.Click += new System.EventHandler(this.ctxMenu1Delete_Click);
            // 
            // ctxMenu1Clear
            // 
            this.ctxMenu1Clear.Name = "ctxMenu1Clear";
            this.ctxMenu1Clear.Size = new System.Drawing.Size(195, 22);
            this.ctxMenu1Clear.Text = "Clear list";
            this.ctxMenu1Clear.Click += new System.EventHandler(this.ctxMenu1Clear_Click);
            // 
            // ctxMenu1Separator1
            // 
            this.ctxMenu1Separator1.Name = "ctxMenu1Separator1";
            this.ctxMenu1Separator1.Size = new System.Drawing.Size(192, 6);
            // 
            // ctxMenu1ProcessThis
            // 
            this.ctxMenu1ProcessThis.Name = "ctxMenu1ProcessThis";
            this.ctxMenu1ProcessThis.Size = new System.Drawing.Size(195, 22);
            this.ctxMenu1ProcessThis.Text = "Process this task!";
            this.ctxMenu1ProcessThis.ToolTipText = "Process only the selected task instead of all tasks.";
            this.ctxMenu1ProcessThis.Click += new System.EventHandler(this.ctxMenu1ProcessThis_Click);
            // 
            // ctxMenu1ShowParameters
            // 
            this.ctxMenu1ShowParameters.Name = "ctxMenu1ShowParameters";
            this.ctxMenu1ShowParameters.Size = new System.Drawing.Size(195, 22);
            this.ctxMenu1ShowParameters.Text = "Show parameters";
            this.ctxMenu1ShowParameters.ToolTipText = "Display all encoding parameters of the selected task.";
            this.ctxMenu1ShowParameters.Click += new System.EventHandler(this.ctxMenu1ShowParameters_Click);
            // 
            // ctxMenu1ShowFileInfo
            // 
            this.ctxMenu1ShowFileInfo.Name = "ctxMenu1ShowFileInfo";
            this.ctxMenu1ShowFileInfo.Size = new System.Drawing.Size(195, 22);
            this.ctxMenu1ShowFileInfo.Text = "Show file info";
            this.ctxMenu1ShowFileInfo.ToolTipText = "Output ffmpeg\'s file information for the selected file.";
            this.ctxMenu1ShowFileInfo.Click += new System.EventHandler(this.ctxMenu1ShowFileInfo_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.txtCustomOutput);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.txtCustomInput);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.groupBox7);
            this.groupBox2.Controls.Add(this.groupBox6);
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Location = new System.Drawing.Point(12, 131);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(724, 421);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Conversion-settings per task (select in list)";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label30);
            this.groupBox1.Controls.Add(this.txtHiddenDuration);
            this.groupBox1.Controls.Add(this.txtHiddenCropFilter);
            this.groupBox1.Controls.Add(this.label29);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.txtCropWidth);
            this.groupBox1.Controls.Add(this.txtCropHeight);
            this.groupBox1.Controls.Add(this.txtCropLeft);
            this.groupBox1.Controls.Add(this.txtCropTop);
            this.groupBox1.Controls.Add(this.txtTCOUT);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.txtTCIN);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Location = new System.Drawing.Point(367, 159);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(351, 97);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Crop && cut";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(197, 49);
            this.label30.Margin = new System.Windows.Forms.Padding(0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(12, 13);
            this.label30.TabIndex = 32;
            this.label30.Text = "x";
            // 
            // txtHiddenDuration
            // 
            this.txtHiddenDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHiddenDuration.Location = new System.Drawing.Point(254, 42);
            this.txtHiddenDuration.Name = "txtHiddenDuration";
            this.txtHiddenDuration.Size = new System.Drawing.Size(91, 20);
            this.txtHiddenDuration.TabIndex = 31;
            this.txtHiddenDuration.Tag = "-t";
            this.txtHiddenDuration.Visible = false;
            // 
            // txtHiddenCropFilter
            // 
            this.txtHiddenCropFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHiddenCropFilter.Location = new System.Drawing.Point(254, 15);
            this.txtHiddenCropFilter.Name = "txtHiddenCropFilter";
            this.txtHiddenCropFilter.Size = new System.Drawing.Size(91, 20);
            this.txtHiddenCropFilter.TabIndex = 12;
            this.txtHiddenCropFilter.Tag = "-vf crop";
            this.txtHiddenCropFilter.Visible = false;
            this.txtHiddenCropFilter.TextChanged += new System.EventHandler(this.CroppingChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(209, 26);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(41, 13);
            this.label29.TabIndex = 11;
            this.label29.Text = "Height:";
            this.TTQuickHelp.SetToolTip(this.label29, "-vf crop");
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(155, 26);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(38, 13);
            this.label28.TabIndex = 10;
            this.label28.Text = "Width:";
            this.TTQuickHelp.SetToolTip(this.label28, "-vf crop");
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(5, 44);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(28, 13);
            this.label27.TabIndex = 9;
            this.label27.Text = "Left:";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(56, 18);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(29, 13);
            this.label26.TabIndex = 8;
            this.label26.Text = "Top:";
            // 
            // txtCropWidth
            // 
            this.txtCropWidth.Location = new System.Drawing.Point(158, 42);
            this.txtCropWidth.Name = "txtCropWidth";
            this.txtCropWidth.Size = new System.Drawing.Size(36, 20);
            this.txtCropWidth.TabIndex = 27;
            this.txtCropWidth.Tag = "+CropWidth";
            this.txtCropWidth.TextChanged += new System.EventHandler(this.CroppingChanged);
            // 
            // txtCropHeight
            // 
            this.txtCropHeight.Location = new System.Drawing.Point(212, 41);
            this.txtCropHeight.Name = "txtCropHeight";
            this.txtCropHeight.Size = new System.Drawing.Size(36, 20);
            this.txtCropHeight.TabIndex = 28;
            this.txtCropHeight.Tag = "+CropHeight";
            this.txtCropHeight.TextChanged += new System.EventHandler(this.CroppingChanged);
            // 
            // txtCropLeft
            // 
            this.txtCropLeft.Location = new System.Drawing.Point(39, 41);
            this.txtCropLeft.Name = "txtCropLeft";
            this.txtCropLeft.Size = new System.Drawing.Size(50, 20);
            this.txtCropLeft.TabIndex = 26;
            this.txtCropLeft.Tag = "+CropLeft";
            this.txtCropLeft.TextChanged += new System.EventHandler(this.CroppingChanged);
            // 
            // txtCropTop
            // 
            this.txtCropTop.Location = new System.Drawing.Point(95, 15);
            this.txtCropTop.Name = "txtCropTop";
            this.txtCropTop.Size = new System.Drawing.Size(50, 20);
            this.txtCropTop.TabIndex = 25;
            this.txtCropTop.Tag = "+CropTop";
            this.txtCropTop.TextChanged += new System.EventHandler(this.CroppingChanged);
            // 
            // txtTCOUT
            // 
            this.txtTCOUT.Location = new System.Drawing.Point(255, 68);
            this.txtTCOUT.Name = "txtTCOUT";
            this.txtTCOUT.Size = new System.Drawing.Size(75, 20);
            this.txtTCOUT.TabIndex = 30;
            this.txtTCOUT.Tag = "+TCOUT";
            this.TTQuickHelp.SetToolTip(this.txtTCOUT, "(00:00:00)");
            this.txtTCOUT.TextChanged += new System.EventHandler(this.TimecodesChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(176, 71);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(73, 13);
            this.label25.TabIndex = 2;
            this.label25.Text = "To Timecode:";
            // 
            // txtTCIN
            // 
            this.txtTCIN.Location = new System.Drawing.Point(95, 68);
            this.txtTCIN.Name = "txtTCIN";
            this.txtTCIN.Size = new System.Drawing.Size(75, 20);
            this.txtTCIN.TabIndex = 29;
            this.txtTCIN.Tag = "-ss";
            this.TTQuickHelp.SetToolTip(this.txtTCIN, "-ss (00:00:00)");
            this.txtTCIN.TextChanged += new System.EventHandler(this.TimecodesChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 71);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(83, 13);
            this.label24.TabIndex = 0;
            this.label24.Text = "From Timecode:";
            this.TTQuickHelp.SetToolTip(this.label24, "-ss");
            // 
            // txtCustomOutput
            // 
            this.txtCustomOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCustomOutput.Location = new System.Drawing.Point(480, 113);
            this.txtCustomOutput.MaxLength = 512;
            this.txtCustomOutput.Name = "txtCustomOutput";
            this.txtCustomOutput.Size = new System.Drawing.Size(238, 20);
            this.txtCustomOutput.TabIndex = 24;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(362, 116);
            this.label20.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(115, 13);
            this.label20.TabIndex = 7;
            this.label20.Text = "Custom output options:";
            // 
            // txtCustomInput
            // 
            this.txtCustomInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCustomInput.Location = new System.Drawing.Point(480, 87);
            this.txtCustomInput.MaxLength = 512;
            this.txtCustomInput.Name = "txtCustomInput";
            this.txtCustomInput.Size = new System.Drawing.Size(238, 20);
            this.txtCustomInput.TabIndex = 23;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(369, 90);
            this.label6.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(108, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Custom input options:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btPresetHelp);
            this.groupBox4.Controls.Add(this.btDeletePreset);
            this.groupBox4.Controls.Add(this.btAddPreset);
            this.groupBox4.Controls.Add(this.btLoadPreset);
            this.groupBox4.Controls.Add(this.cmbPresets);
            this.groupBox4.Location = new System.Drawing.Point(9, 80);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(350, 72);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "PRESETS";
            // 
            // btPresetHelp
            // 
            this.btPresetHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btPresetHelp.Location = new System.Drawing.Point(318, 41);
            this.btPresetHelp.Name = "btPresetHelp";
            this.btPresetHelp.Size = new System.Drawing.Size(23, 23);
            this.btPresetHelp.TabIndex = 9;
            this.btPresetHelp.Text = "?";
            this.TTQuickHelp.SetToolTip(this.btPresetHelp, "What has changed here?");
            this.btPresetHelp.UseVisualStyleBackColor = true;
            this.btPresetHelp.Click += new System.EventHandler(this.btPresetHelp_Click);
            // 
            // btDeletePreset
            // 
            this.btDeletePreset.Location = new System.Drawing.Point(171, 41);
            this.btDeletePreset.Name = "btDeletePreset";
            this.btDeletePreset.Size = new System.Drawing.Size(75, 23);
            this.btDeletePreset.TabIndex = 8;
            this.btDeletePreset.Text = "Delete";
            this.btDeletePreset.UseVisualStyleBackColor = true;
            this.btDeletePreset.Click += new System.EventHandler(this.btDeletePreset_Click);
            // 
            // btAddPreset
            // 
            this.btAddPreset.Location = new System.Drawing.Point(90, 41);
            this.btAddPreset.Name = "btAddPreset";
            this.btAddPreset.Size = new System.Drawing.Size(75, 23);
            this.btAddPreset.TabIndex = 7;
            this.btAddPreset.Text = "Add";
            this.btAddPreset.UseVisualStyleBackColor = true;
            this.btAddPreset.Click += new System.EventHandler(this.btAddPreset_Click);
            // 
            // btLoadPreset
            // 
            this.btLoadPreset.Location = new System.Drawing.Point(9, 41);
            this.btLoadPreset.Name = "btLoadPreset";
            this.btLoadPreset.Size = new System.Drawing.Size(75, 23);
            this.btLoadPreset.TabIndex = 6;
            this.btLoadPreset.Text = "Load";
            this.btLoadPreset.UseVisualStyleBackColor = true;
            this.btLoadPreset.Click += new System.EventHandler(this.btLoadPreset_Click);
            // 
            // cmbPresets
            // 
            this.cmbPresets.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPresets.FormattingEnabled = true;
            this.cmbPresets.Location = new System.Drawing.Point(9, 14);
            this.cmbPresets.Name = "cmbPresets";
            this.cmbPresets.Size = new System.Drawing.Size(332, 21);
            this.cmbPresets.Sorted = true;
            this.cmbPresets.TabIndex = 5;
            this.cmbPresets.SelectedIndexChanged += new System.EventHandler(this.cmbPresets_SelectedIndexChanged);
            this.cmbPresets.TextUpdate += new System.EventHandler(this.cmbPresets_TextUpdate);
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox7.Controls.Add(this.udChannels);
            this.groupBox7.Controls.Add(this.cmbSampleRate);
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Controls.Add(this.txtVolume);
            this.groupBox7.Controls.Add(this.trkVolume);
            this.groupBox7.Controls.Add(this.label18);
            this.groupBox7.Controls.Add(this.cmbACodec);
            this.groupBox7.Controls.Add(this.label17);
            this.groupBox7.Controls.Add(this.txtQuality);
            this.groupBox7.Controls.Add(this.label16);
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.txtATag);
            this.groupBox7.Controls.Add(this.label14);
            this.groupBox7.Controls.Add(this.label13);
            this.groupBox7.Controls.Add(this.txtAudioBitrate);
            this.groupBox7.Controls.Add(this.label12);
            this.groupBox7.Controls.Add(this.chkDisableAudio);
            this.groupBox7.Location = new System.Drawing.Point(367, 262);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(350, 153);
            this.groupBox7.TabIndex = 3;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Audio output settings";
            // 
            // udChannels
            // 
            this.udChannels.Location = new System.Drawing.Point(289, 45);
            this.udChannels.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.udChannels.Name = "udChannels";
            this.udChannels.Size = new System.Drawing.Size(55, 20);
            this.udChannels.TabIndex = 35;
            this.udChannels.Tag = "-ac";
            // 
            // cmbSampleRate
            // 
            this.cmbSampleRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSampleRate.FormattingEnabled = true;
            this.cmbSampleRate.Location = new System.Drawing.Point(289, 18);
            this.cmbSampleRate.Name = "cmbSampleRate";
            this.cmbSampleRate.Size = new System.Drawing.Size(55, 21);
            this.cmbSampleRate.TabIndex = 33;
            this.cmbSampleRate.Tag = "-ar";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(329, 100);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(15, 13);
            this.label19.TabIndex = 25;
            this.label19.Text = "%";
            // 
            // txtVolume
            // 
            this.txtVolume.Location = new System.Drawing.Point(289, 97);
            this.txtVolume.Name = "txtVolume";
            this.txtVolume.Size = new System.Drawing.Size(40, 20);
            this.txtVolume.TabIndex = 38;
            this.txtVolume.Tag = "-af volume";
            this.txtVolume.Text = "100";
            this.txtVolume.TextChanged += new System.EventHandler(this.txtVolume_TextChanged);
            // 
            // trkVolume
            // 
            this.trkVolume.AutoSize = false;
            this.trkVolume.Location = new System.Drawing.Point(80, 102);
            this.trkVolume.Maximum = 40;
            this.trkVolume.Name = "trkVolume";
            this.trkVolume.Size = new System.Drawing.Size(203, 16);
            this.trkVolume.TabIndex = 37;
            this.trkVolume.Value = 10;
            this.trkVolume.Scroll += new System.EventHandler(this.trkVolume_Scroll);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 100);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(42, 13);
            this.label18.TabIndex = 22;
            this.label18.Text = "Volume";
            this.TTQuickHelp.SetToolTip(this.label18, "-af volume");
            // 
            // cmbACodec
            // 
            this.cmbACodec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbACodec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbACodec.FormattingEnabled = true;
            this.cmbACodec.Location = new System.Drawing.Point(80, 125);
            this.cmbACodec.Name = "cmbACodec";
            this.cmbACodec.Size = new System.Drawing.Size(264, 21);
            this.cmbACodec.Sorted = true;
            this.cmbACodec.TabIndex = 39;
            this.cmbACodec.Tag = "-acodec";
            this.cmbACodec.SelectedIndexChanged += new System.EventHandler(this.cmbACodec_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 127);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(68, 13);
            this.label17.TabIndex = 19;
            this.label17.Text = "Audio-Codec";
            this.TTQuickHelp.SetToolTip(this.label17, "-acodec");
            // 
            // txtQuality
            // 
            this.txtQuality.Location = new System.Drawing.Point(130, 71);
            this.txtQuality.MaxLength = 12;
            this.txtQuality.Name = "txtQuality";
            this.txtQuality.Size = new System.Drawing.Size(45, 20);
            this.txtQuality.TabIndex = 36;
            this.txtQuality.Tag = "-aq";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 74);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(118, 13);
            this.label16.TabIndex = 17;
            this.label16.Text = "Quality (Codec-specific)";
            this.TTQuickHelp.SetToolTip(this.label16, "-aq");
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(232, 48);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(51, 13);
            this.label15.TabIndex = 15;
            this.label15.Text = "Channels";
            this.TTQuickHelp.SetToolTip(this.label15, "-ac");
            // 
            // txtATag
            // 
            this.txtATag.Location = new System.Drawing.Point(130, 45);
            this.txtATag.MaxLength = 12;
            this.txtATag.Name = "txtATag";
            this.txtATag.Size = new System.Drawing.Size(45, 20);
            this.txtATag.TabIndex = 34;
            this.txtATag.Tag = "-atag";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 48);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(100, 13);
            this.label14.TabIndex = 13;
            this.label14.Text = "Audio-Tag (FourCC)";
            this.TTQuickHelp.SetToolTip(this.label14, "-atag");
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(192, 22);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(91, 13);
            this.label13.TabIndex = 5;
            this.label13.Text = "Sample rate (kHz)";
            this.TTQuickHelp.SetToolTip(this.label13, "-ar");
            // 
            // txtAudioBitrate
            // 
            this.txtAudioBitrate.Location = new System.Drawing.Point(130, 19);
            this.txtAudioBitrate.MaxLength = 5;
            this.txtAudioBitrate.Name = "txtAudioBitrate";
            this.txtAudioBitrate.Size = new System.Drawing.Size(45, 20);
            this.txtAudioBitrate.TabIndex = 32;
            this.txtAudioBitrate.Tag = "-ab";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 22);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(78, 13);
            this.label12.TabIndex = 3;
            this.label12.Text = "Bitrate (kbits/s)";
            this.TTQuickHelp.SetToolTip(this.label12, "-ab");
            // 
            // chkDisableAudio
            // 
            this.chkDisableAudio.AutoSize = true;
            this.chkDisableAudio.Location = new System.Drawing.Point(118, 0);
            this.chkDisableAudio.Name = "chkDisableAudio";
            this.chkDisableAudio.Size = new System.Drawing.Size(91, 17);
            this.chkDisableAudio.TabIndex = 31;
            this.chkDisableAudio.Tag = "-an";
            this.chkDisableAudio.Text = "Disable Audio";
            this.TTQuickHelp.SetToolTip(this.chkDisableAudio, "-an");
            this.chkDisableAudio.UseVisualStyleBackColor = true;
            this.chkDisableAudio.CheckedChanged += new System.EventHandler(this.chkDisableAudio_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox6.Controls.Add(this.txtQMax);
            this.groupBox6.Controls.Add(this.label23);
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this.txtQMin);
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.txtQComp);
            this.groupBox6.Controls.Add(this.label11);
            this.groupBox6.Controls.Add(this.txtQScale);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Controls.Add(this.txtVTag);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.cmbVCodec);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Controls.Add(this.cmbSize);
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Controls.Add(this.txtFramerate);
            this.groupBox6.Controls.Add(this.label5);
            this.groupBox6.Controls.Add(this.txtVideoBitrate);
            this.groupBox6.Controls.Add(this.label4);
            this.groupBox6.Controls.Add(this.chkDisableVideo);
            this.groupBox6.Location = new System.Drawing.Point(9, 262);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(350, 153);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Video output settings";
            // 
            // txtQMax
            // 
            this.txtQMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQMax.Location = new System.Drawing.Point(296, 71);
            this.txtQMax.MaxLength = 3;
            this.txtQMax.Name = "txtQMax";
            this.txtQMax.Size = new System.Drawing.Size(45, 20);
            this.txtQMax.TabIndex = 19;
            this.txtQMax.Tag = "-qmax";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(263, 74);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(27, 13);
            this.label23.TabIndex = 26;
            this.label23.Text = "Max";
            this.TTQuickHelp.SetToolTip(this.label23, "-qmax");
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(182, 74);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(24, 13);
            this.label22.TabIndex = 25;
            this.label22.Text = "Min";
            this.TTQuickHelp.SetToolTip(this.label22, "-qmin");
            // 
            // txtQMin
            // 
            this.txtQMin.Location = new System.Drawing.Point(212, 71);
            this.txtQMin.MaxLength = 3;
            this.txtQMin.Name = "txtQMin";
            this.txtQMin.Size = new System.Drawing.Size(45, 20);
            this.txtQMin.TabIndex = 18;
            this.txtQMin.Tag = "-qmin";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(71, 74);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(34, 13);
            this.label21.TabIndex = 23;
            this.label21.Text = "Scale";
            this.TTQuickHelp.SetToolTip(this.label21, "-qscale");
            // 
            // txtQComp
            // 
            this.txtQComp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQComp.Location = new System.Drawing.Point(296, 44);
            this.txtQComp.MaxLength = 6;
            this.txtQComp.Name = "txtQComp";
            this.txtQComp.Size = new System.Drawing.Size(45, 20);
            this.txtQComp.TabIndex = 16;
            this.txtQComp.Tag = "-qcomp";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(193, 48);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(97, 13);
            this.label11.TabIndex = 15;
            this.label11.Text = "Scale Compression";
            this.TTQuickHelp.SetToolTip(this.label11, "-qcomp");
            // 
            // txtQScale
            // 
            this.txtQScale.Location = new System.Drawing.Point(109, 71);
            this.txtQScale.MaxLength = 3;
            this.txtQScale.Name = "txtQScale";
            this.txtQScale.Size = new System.Drawing.Size(45, 20);
            this.txtQScale.TabIndex = 17;
            this.txtQScale.Tag = "-qscale";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 74);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(55, 13);
            this.label10.TabIndex = 13;
            this.label10.Text = "Quantizer:";
            this.TTQuickHelp.SetToolTip(this.label10, "-qscale");
            // 
            // txtVTag
            // 
            this.txtVTag.Location = new System.Drawing.Point(109, 45);
            this.txtVTag.MaxLength = 12;
            this.txtVTag.Name = "txtVTag";
            this.txtVTag.Size = new System.Drawing.Size(45, 20);
            this.txtVTag.TabIndex = 15;
            this.txtVTag.Tag = "-vtag";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 48);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = "Video-Tag (FourCC)";
            this.TTQuickHelp.SetToolTip(this.label9, "-vtag");
            // 
            // cmbVCodec
            // 
            this.cmbVCodec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbVCodec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVCodec.FormattingEnabled = true;
            this.cmbVCodec.Location = new System.Drawing.Point(77, 124);
            this.cmbVCodec.Name = "cmbVCodec";
            this.cmbVCodec.Size = new System.Drawing.Size(264, 21);
            this.cmbVCodec.Sorted = true;
            this.cmbVCodec.TabIndex = 21;
            this.cmbVCodec.Tag = "-vcodec";
            this.cmbVCodec.SelectedIndexChanged += new System.EventHandler(this.cmbVCodec_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 127);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "Video-Codec";
            this.TTQuickHelp.SetToolTip(this.label8, "-vcodec");
            // 
            // cmbSize
            // 
            this.cmbSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSize.FormattingEnabled = true;
            this.cmbSize.Location = new System.Drawing.Point(77, 97);
            this.cmbSize.Name = "cmbSize";
            this.cmbSize.Size = new System.Drawing.Size(264, 21);
            this.cmbSize.TabIndex = 20;
            this.cmbSize.Tag = "-vf scale";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 100);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Dimension";
            this.TTQuickHelp.SetToolTip(this.label7, "-s");
            // 
            // txtFramerate
            // 
            this.txtFramerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFramerate.Location = new System.Drawing.Point(296, 19);
            this.txtFramerate.MaxLength = 6;
            this.txtFramerate.Name = "txtFramerate";
            this.txtFramerate.Size = new System.Drawing.Size(45, 20);
            this.txtFramerate.TabIndex = 14;
            this.txtFramerate.Tag = "-r";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(211, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Frame rate (Hz)";
            this.TTQuickHelp.SetToolTip(this.label5, "-r");
            // 
            // txtVideoBitrate
            // 
            this.txtVideoBitrate.Location = new System.Drawing.Point(109, 19);
            this.txtVideoBitrate.MaxLength = 5;
            this.txtVideoBitrate.Name = "txtVideoBitrate";
            this.txtVideoBitrate.Size = new System.Drawing.Size(45, 20);
            this.txtVideoBitrate.TabIndex = 13;
            this.txtVideoBitrate.Tag = "-vb";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Bitrate (kbits/s)";
            this.TTQuickHelp.SetToolTip(this.label4, "-vb");
            // 
            // chkDisableVideo
            // 
            this.chkDisableVideo.AutoSize = true;
            this.chkDisableVideo.Location = new System.Drawing.Point(121, 0);
            this.chkDisableVideo.Name = "chkDisableVideo";
            this.chkDisableVideo.Size = new System.Drawing.Size(91, 17);
            this.chkDisableVideo.TabIndex = 12;
            this.chkDisableVideo.Tag = "-vn";
            this.chkDisableVideo.Text = "Disable Video";
            this.TTQuickHelp.SetToolTip(this.chkDisableVideo, "-vn");
            this.chkDisableVideo.UseVisualStyleBackColor = true;
            this.chkDisableVideo.CheckedChanged += new System.EventHandler(this.chkDisableVideo_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.chkDeinterlace);
            this.groupBox5.Controls.Add(this.udThreads);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.cmbFormat);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.cmbTarget);
            this.groupBox5.Location = new System.Drawing.Point(9, 158);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(350, 98);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "General settings";
            // 
            // chkDeinterlace
            // 
            this.chkDeinterlace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDeinterlace.AutoSize = true;
            this.chkDeinterlace.Location = new System.Drawing.Point(209, 75);
            this.chkDeinterlace.Name = "chkDeinterlace";
            this.chkDeinterlace.Size = new System.Drawing.Size(135, 17);
            this.chkDeinterlace.TabIndex = 14;
            this.chkDeinterlace.Tag = "-vf yadif";
            this.chkDeinterlace.Text = "Deinterlace input video";
            this.TTQuickHelp.SetToolTip(this.chkDeinterlace, "-vf yadif");
            this.chkDeinterlace.UseVisualStyleBackColor = true;
            // 
            // udThreads
            // 
            this.udThreads.Location = new System.Drawing.Point(73, 72);
            this.udThreads.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.udThreads.Name = "udThreads";
            this.udThreads.Size = new System.Drawing.Size(43, 20);
            this.udThreads.TabIndex = 11;
            this.udThreads.Tag = "-threads";
            this.udThreads.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Threads";
            // 
            // cmbFormat
            // 
            this.cmbFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormat.FormattingEnabled = true;
            this.cmbFormat.Location = new System.Drawing.Point(73, 19);
            this.cmbFormat.Name = "cmbFormat";
            this.cmbFormat.Size = new System.Drawing.Size(271, 21);
            this.cmbFormat.Sorted = true;
            this.cmbFormat.TabIndex = 9;
            this.cmbFormat.Tag = "-f";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Format";
            this.TTQuickHelp.SetToolTip(this.label3, "-f");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Target-type";
            this.TTQuickHelp.SetToolTip(this.label2, "-target");
            // 
            // cmbTarget
            // 
            this.cmbTarget.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTarget.FormattingEnabled = true;
            this.cmbTarget.Location = new System.Drawing.Point(73, 46);
            this.cmbTarget.Name = "cmbTarget";
            this.cmbTarget.Size = new System.Drawing.Size(271, 21);
            this.cmbTarget.Sorted = true;
            this.cmbTarget.TabIndex = 10;
            this.cmbTarget.Tag = "-target";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.btBrowseOutput);
            this.groupBox3.Controls.Add(this.txtOutput);
            this.groupBox3.Location = new System.Drawing.Point(9, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(708, 50);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Output file";
            // 
            // btBrowseOutput
            // 
            this.btBrowseOutput.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btBrowseOutput.Location = new System.Drawing.Point(627, 17);
            this.btBrowseOutput.Name = "btBrowseOutput";
            this.btBrowseOutput.Size = new System.Drawing.Size(75, 23);
            this.btBrowseOutput.TabIndex = 4;
            this.btBrowseOutput.Text = "Browse";
            this.btBrowseOutput.UseVisualStyleBackColor = true;
            this.btBrowseOutput.Click += new System.EventHandler(this.btBrowseOutput_Click);
            // 
            // txtOutput
            // 
            this.txtOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOutput.Enabled = false;
            this.txtOutput.Location = new System.Drawing.Point(6, 19);
            this.txtOutput.MaxLength = 255;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.Size = new System.Drawing.Size(615, 20);
            this.txtOutput.TabIndex = 3;
            // 
            // lblCredits
            // 
            this.lblCredits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCredits.AutoSize = true;
            this.lblCredits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCredits.ForeColor = System.Drawing.Color.Teal;
            this.lblCredits.Location = new System.Drawing.Point(529, 104);
            this.lblCredits.Name = "lblCredits";
            this.lblCredits.Size = new System.Drawing.Size(207, 24);
            this.lblCredits.TabIndex = 15;
            this.lblCredits.Text = "SmartFFmpeg by Welmeren";
            // 
            // chkOverwrite
            // 
            this.chkOverwrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkOverwrite.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkOverwrite.AutoSize = true;
            this.chkOverwrite.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOverwrite.Location = new System.Drawing.Point(12, 105);
            this.chkOverwrite.Name = "chkOverwrite";
            this.chkOverwrite.Size = new System.Drawing.Size(121, 23);
            this.chkOverwrite.TabIndex = 2;
            this.chkOverwrite.Tag = "";
            this.chkOverwrite.Text = "Overwrite existing files";
            this.chkOverwrite.UseVisualStyleBackColor = true;
            // 
            // TTQuickHelp
            // 
            this.TTQuickHelp.ToolTipTitle = "Option";
            // 
            // chkTouchTarget
            // 
            this.chkTouchTarget.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkTouchTarget.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTouchTarget.AutoSize = true;
            this.chkTouchTarget.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTouchTarget.Location = new System.Drawing.Point(139, 105);
            this.chkTouchTarget.Name = "chkTouchTarget";
            this.chkTouchTarget.Size = new System.Drawing.Size(108, 23);
            this.chkTouchTarget.TabIndex = 16;
            this.chkTouchTarget.Tag = "";
            this.chkTouchTarget.Text = "Keep file timestamp";
            this.TTQuickHelp.SetToolTip(this.chkTouchTarget, "Apply the DateModified of the source file to the target file");
            this.chkTouchTarget.UseVisualStyleBackColor = true;
            // 
            // btRun
            // 
            this.btRun.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btRun.BackColor = System.Drawing.Color.Lime;
            this.btRun.Location = new System.Drawing.Point(714, 27);
            this.btRun.Name = "btRun";
            this.btRun.Size = new System.Drawing.Size(22, 72);
            this.btRun.TabIndex = 1;
            this.btRun.Text = "RUN";
            this.btRun.UseVisualStyleBackColor = false;
            this.btRun.Click += new System.EventHandler(this.btRun_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.AddExtension = false;
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainMenuOptions,
            this.MainMenuProcessing,
            this.MainMenuInfo,
            this.MainMenuUpdate});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(748, 24);
            this.MainMenu.TabIndex = 4;
            this.MainMenu.Text = "MainMenu";
            // 
            // MainMenuOptions
            // 
            this.MainMenuOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainMenuFFmpeg,
            this.MainMenuPriority,
            this.MainMenuSeparator1,
            this.MainMenuUpdateCheck,
            this.MainMenuPresetsCheck,
            this.MainMenuSuggest,
            this.MainMenuAutoShowOutput});
            this.MainMenuOptions.Name = "MainMenuOptions";
            this.MainMenuOptions.Size = new System.Drawing.Size(61, 20);
            this.MainMenuOptions.Text = "Options";
            // 
            // MainMenuFFmpeg
            // 
            this.MainMenuFFmpeg.Name = "MainMenuFFmpeg";
            this.MainMenuFFmpeg.Size = new System.Drawing.Size(225, 22);
            this.MainMenuFFmpeg.Text = "<Path to ffmpeg.exe>";
            this.MainMenuFFmpeg.Click += new System.EventHandler(this.MainMenuFFmpeg_Click);
            // 
            // MainMenuPriority
            // 
            this.MainMenuPriority.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainMenuPriorityAbove,
            this.MainMenuPriorityNormal,
            this.MainMenuPriorityBelow,
            this.MainMenuPriorityIdle});
            this.MainMenuPriority.Name = "MainMenuPriority";
            this.MainMenuPriority.Size = new System.Drawing.Size(225, 22);
            this.MainMenuPriority.Text = "Priority of ffmpeg.exe";
            // 
            // MainMenuPriorityAbove
            // 
            this.MainMenuPriorityAbove.Name = "MainMenuPriorityAbove";
            this.MainMenuPriorityAbove.Size = new System.Drawing.Size(151, 22);
            this.MainMenuPriorityAbove.Tag = "3";
            this.MainMenuPriorityAbove.Text = "Above Normal";
            this.MainMenuPriorityAbove.Click += new System.EventHandler(this.MainMenuPriority_Changed);
            // 
            // MainMenuPriorityNormal
            // 
            this.MainMenuPriorityNormal.Name = "MainMenuPriorityNormal";
            this.MainMenuPriorityNormal.Size = new System.Drawing.Size(151, 22);
            this.MainMenuPriorityNormal.Tag = "2";
            this.MainMenuPriorityNormal.Text = "Normal";
            this.MainMenuPriorityNormal.Click += new System.EventHandler(this.MainMenuPriority_Changed);
            // 
            // MainMenuPriorityBelow
            // 
            this.MainMenuPriorityBelow.Name = "MainMenuPriorityBelow";
            this.MainMenuPriorityBelow.Size = new System.Drawing.Size(151, 22);
            this.MainMenuPriorityBelow.Tag = "1";
            this.MainMenuPriorityBelow.Text = "Below Normal";
            this.MainMenuPriorityBelow.Click += new System.EventHandler(this.MainMenuPriority_Changed);
            // 
            // MainMenuPriorityIdle
            // 
            this.MainMenuPriorityIdle.Name = "MainMenuPriorityIdle";
            this.MainMenuPriorityIdle.Size = new System.Drawing.Size(151, 22);
            this.MainMenuPriorityIdle.Tag = "0";
            this.MainMenuPriorityIdle.Text = "Idle";
            this.MainMenuPriorityIdle.Click += new System.EventHandler(this.MainMenuPriority_Changed);
            // 
            // MainMenuSeparator1
            // 
            this.MainMenuSeparator1.Name = "MainMenuSeparator1";
            this.MainMenuSeparator1.Size = new System.Drawing.Size(222, 6);
            // 
            // MainMenuUpdateCheck
            // 
            this.MainMenuUpdateCheck.CheckOnClick = true;
            this.MainMenuUpdateCheck.Name = "MainMenuUpdateCheck";
            this.MainMenuUpdateCheck.Size = new System.Drawing.Size(225, 22);
            this.MainMenuUpdateCheck.Text = "Check for update";
            this.MainMenuUpdateCheck.CheckedChanged += new System.EventHandler(this.MainMenuUpdateCheck_CheckedChanged);
            // 
            // MainMenuPresetsCheck
            // 
            this.MainMenuPresetsCheck.CheckOnClick = true;
            this.MainMenuPresetsCheck.Name = "MainMenuPresetsCheck";
            this.MainMenuPresetsCheck.Size = new System.Drawing.Size(225, 22);
            this.MainMenuPresetsCheck.Text = "Download presets on startup";
            this.MainMenuPresetsCheck.ToolTipText = "Download predefined presets and ComboBox contents during startup.";
            this.MainMenuPresetsCheck.CheckedChanged += new System.EventHandler(this.MainMenuPresetsCheck_CheckedChanged);
            // 
            // MainMenuSuggest
            // 
            this.MainMenuSuggest.CheckOnClick = true;
            this.MainMenuSuggest.Name = "MainMenuSuggest";
            this.MainMenuSuggest.Size = new System.Drawing.Size(225, 22);
            this.MainMenuSuggest.Text = "Suggest output filenames";
            this.MainMenuSuggest.CheckedChanged += new System.EventHandler(this.MainMenuSuggest_CheckedChanged);
            // 
            // MainMenuAutoShowOutput
            // 
            this.MainMenuAutoShowOutput.CheckOnClick = true;
            this.MainMenuAutoShowOutput.Name = "MainMenuAutoShowOutput";
            this.MainMenuAutoShowOutput.Size = new System.Drawing.Size(225, 22);
            this.MainMenuAutoShowOutput.Text = "Show Output on Run";
            this.MainMenuAutoShowOutput.CheckedChanged += new System.EventHandler(this.MainMenuAutoShowOutput_CheckedChanged);
            // 
            // MainMenuProcessing
            // 
            this.MainMenuProcessing.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainMenuShowOutput,
            this.MainMenuSeparator2,
            this.MainMenuAbortCurrent,
            this.MainMenuAbortAll});
            this.MainMenuProcessing.Name = "MainMenuProcessing";
            this.MainMenuProcessing.Size = new System.Drawing.Size(76, 20);
            this.MainMenuProcessing.Text = "Processing";
            // 
            // MainMenuShowOutput
            // 
            this.MainMenuShowOutput.Name = "MainMenuShowOutput";
            this.MainMenuShowOutput.Size = new System.Drawing.Size(148, 22);
            this.MainMenuShowOutput.Text = "Show Output";
            this.MainMenuShowOutput.Click += new System.EventHandler(this.MainMenuShowOutput_Click);
            // 
            // MainMenuSeparator2
            // 
            this.MainMenuSeparator2.Name = "MainMenuSeparator2";
            this.MainMenuSeparator2.Size = new System.Drawing.Size(145, 6);
            // 
            // MainMenuAbortCurrent
            // 
            this.MainMenuAbortCurrent.Enabled = false;
            this.MainMenuAbortCurrent.Name = "MainMenuAbortCurrent";
            this.MainMenuAbortCurrent.Size = new System.Drawing.Size(148, 22);
            this.MainMenuAbortCurrent.Text = "Abort current!";
            this.MainMenuAbortCurrent.Click += new System.EventHandler(this.MainMenuAbortCurrent_Click);
            // 
            // MainMenuAbortAll
            // 
            this.MainMenuAbortAll.Enabled = false;
            this.MainMenuAbortAll.Name = "MainMenuAbortAll";
            this.MainMenuAbortAll.Size = new System.Drawing.Size(148, 22);
            this.MainMenuAbortAll.Text = "Abort all!";
            this.MainMenuAbortAll.Click += new System.EventHandler(this.MainMenuAbortAll_Click);
            // 
            // MainMenuInfo
            // 
            this.MainMenuInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainMenuAbout,
            this.showFfmpegVersionToolStripMenuItem,
            this.MainMenuFFmpegHelp,
            this.MainMenuFFmpegFullHelp,
            this.MainMenuFFmpegCodecs,
            this.MainMenuFFmpegFormats,
            this.MainMenuFFmpegFilters,
            this.MainMenuFFmpegPixelformats});
            this.MainMenuInfo.Name = "MainMenuInfo";
            this.MainMenuInfo.Size = new System.Drawing.Size(40, 20);
            this.MainMenuInfo.Text = "Info";
            // 
            // MainMenuAbout
            // 
            this.MainMenuAbout.Name = "MainMenuAbout";
            this.MainMenuAbout.Size = new System.Drawing.Size(229, 22);
            this.MainMenuAbout.Text = "About SmartFFmpeg";
            this.MainMenuAbout.Click += new System.EventHandler(this.MainMenuAbout_Click);
            // 
            // showFfmpegVersionToolStripMenuItem
            // 
            this.showFfmpegVersionToolStripMenuItem.Name = "showFfmpegVersionToolStripMenuItem";
            this.showFfmpegVersionToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.showFfmpegVersionToolStripMenuItem.Text = "Show ffmpeg version";
            this.showFfmpegVersionToolStripMenuItem.Click += new System.EventHandler(this.MainMenuFFmpegVersion_Click);
            // 
            // MainMenuFFmpegHelp
            // 
            this.MainMenuFFmpegHelp.Name = "MainMenuFFmpegHelp";
            this.MainMenuFFmpegHelp.Size = new System.Drawing.Size(229, 22);
            this.MainMenuFFmpegHelp.Text = "Show ffmpeg help";
            this.MainMenuFFmpegHelp.Click += new System.EventHandler(this.MainMenuFFmpegHelp_Click);
            // 
            // MainMenuFFmpegFullHelp
            // 
            this.MainMenuFFmpegFullHelp.Name = "MainMenuFFmpegFullHelp";
            this.MainMenuFFmpegFullHelp.Size = new System.Drawing.Size(229, 22);
            this.MainMenuFFmpegFullHelp.Text = "Show ffmpeg full help (long!)";
            this.MainMenuFFmpegFullHelp.Click += new System.EventHandler(this.MainMenuFFmpegFullHelp_Click);
            // 
            // MainMenuFFmpegCodecs
            // 
            this.MainMenuFFmpegCodecs.Name = "MainMenuFFmpegCodecs";
            this.MainMenuFFmpegCodecs.Size = new System.Drawing.Size(229, 22);
            this.MainMenuFFmpegCodecs.Text = "Show ffmpeg codecs";
            this.MainMenuFFmpegCodecs.Click += new System.EventHandler(this.MainMenuFFmpegCodecs_Click);
            // 
            // MainMenuFFmpegFormats
            // 
            this.MainMenuFFmpegFormats.Name = "MainMenuFFmpegFormats";
            this.MainMenuFFmpegFormats.Size = new System.Drawing.Size(229, 22);
            this.MainMenuFFmpegFormats.Text = "Show ffmpeg formats";
            this.MainMenuFFmpegFormats.Click += new System.EventHandler(this.MainMenuFFmpegFormats_Click);
            // 
            // MainMenuFFmpegFilters
            // 
            this.MainMenuFFmpegFilters.Name = "MainMenuFFmpegFilters";
            this.MainMenuFFmpegFilters.Size = new System.Drawing.Size(229, 22);
            this.MainMenuFFmpegFilters.Text = "Show ffmpeg filters";
            this.MainMenuFFmpegFilters.Click += new System.EventHandler(this.MainMenuFFmpegFilters_Click);
            // 
            // MainMenuFFmpegPixelformats
            // 
            this.MainMenuFFmpegPixelformats.Name = "MainMenuFFmpegPixelformats";
            this.MainMenuFFmpegPixelformats.Size = new System.Drawing.Size(229, 22);
            this.MainMenuFFmpegPixelformats.Text = "Show ffmpeg pixelformats";
            this.MainMenuFFmpegPixelformats.Click += new System.EventHandler(this.MainMenuFFmpegPixelformats_Click);
            // 
            // MainMenuUpdate
            // 
            this.MainMenuUpdate.Name = "MainMenuUpdate";
            this.MainMenuUpdate.Size = new System.Drawing.Size(57, 20);
            this.MainMenuUpdate.Text = "Update";
            this.MainMenuUpdate.Visible = false;
            this.MainMenuUpdate.Click += new System.EventHandler(this.MainMenuUpdate_Click);
            // 
            // ctxMenu1AddDir
            // 
            this.ctxMenu1AddDir.Name = "ctxMenu1AddDir";
            this.ctxMenu1AddDir.Size = new System.Drawing.Size(195, 22);
            this.ctxMenu1AddDir.Text = "Add new directory task";
            this.ctxMenu1AddDir.ToolTipText = "... and adopt current conversion settings";
            this.ctxMenu1AddDir.Click += new System.EventHandler(this.ctxMenu1AddDir_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(748, 564);
            this.Controls.Add(this.chkTouchTarget);
            this.Controls.Add(this.MainMenu);
            this.Controls.Add(this.chkOverwrite);
            this.Controls.Add(this.lblCredits);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lvwTasks);
            this.Controls.Add(this.btRun);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(764, 602);
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "SmartFFmpeg";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ctxMenu1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udChannels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkVolume)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udThreads)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion

    private OpenFileDialog openFileDialog1;
    private ListView lvwTasks;
    private GroupBox groupBox2;
    private GroupBox groupBox3;
    private TextBox txtOutput;
    private Button btBrowseOutput;
    private GroupBox groupBox7;
    private GroupBox groupBox6;
    private GroupBox groupBox5;
    private Label label2;
    private ComboBox cmbTarget;
    private CheckBox chkOverwrite;
    private ComboBox cmbFormat;
    private Label label3;
    private GroupBox groupBox4;
    private CheckBox chkDisableAudio;
    private CheckBox chkDisableVideo;
    private TextBox txtVideoBitrate;
    private Label label4;
    private ContextMenuStrip ctxMenu1;
    private ToolStripMenuItem ctxMenu1Add;
    private ToolStripMenuItem ctxMenu1Delete;
    private Button btLoadPreset;
    private ComboBox cmbPresets;
    private TextBox txtFramerate;
    private Label label5;
    private Label label6;
    private Button btDeletePreset;
    private Button btAddPreset;
    private Label label7;
    private ComboBox cmbSize;
    private ToolTip TTQuickHelp;
    private ComboBox cmbVCodec;
    private Label label8;
    private TextBox txtVTag;
    private Label label9;
    private TextBox txtQScale;
    private Label label10;
    private TextBox txtQComp;
    private Label label11;
    private Label label13;
    private TextBox txtAudioBitrate;
    private Label label12;
    private Label label15;
    private TextBox txtATag;
    private Label label14;
    private TextBox txtQuality;
    private Label label16;
    private ComboBox cmbACodec;
    private Label label17;
    private Button btRun;
    private ColumnHeader columnHeader1;
    internal TextBox txtCustomInput;
    private SaveFileDialog saveFileDialog1;
    private Label label18;
    private TextBox txtVolume;
    private TrackBar trkVolume;
    private Label label19;
    private ToolStripMenuItem ctxMenu1Clear;
    private Label label20;
    internal TextBox txtCustomOutput;
    private MenuStrip MainMenu;
    private ToolStripMenuItem MainMenuOptions;
    private ToolStripMenuItem MainMenuSuggest;
    private ToolStripMenuItem MainMenuInfo;
    private ToolStripMenuItem MainMenuUpdateCheck;
    internal ToolStripMenuItem MainMenuFFmpeg;
    private ToolStripMenuItem MainMenuUpdate;
    private Label lblCredits;
    private ToolStripMenuItem MainMenuAutoShowOutput;
    private Label label1;
    private NumericUpDown udThreads;
    private ToolStripMenuItem MainMenuPriority;
    private ToolStripSeparator MainMenuSeparator1;
    internal ToolStripMenuItem MainMenuPriorityAbove;
    internal ToolStripMenuItem MainMenuPriorityNormal;
    internal ToolStripMenuItem MainMenuPriorityBelow;
    internal ToolStripMenuItem MainMenuPriorityIdle;
    private ComboBox cmbSampleRate;
    private NumericUpDown udChannels;
    private Label label21;
    private TextBox txtQMax;
    private Label label23;
    private Label label22;
    private TextBox txtQMin;
    private ToolStripMenuItem MainMenuProcessing;
    private ToolStripMenuItem MainMenuShowOutput;
    private ToolStripMenuItem MainMenuAbortCurrent;
    private ToolStripMenuItem MainMenuAbortAll;
    private ToolStripSeparator ctxMenu1Separator1;
    private ToolStripMenuItem ctxMenu1ProcessThis;
    private ToolStripSeparator MainMenuSeparator2;
    private ToolStripMenuItem MainMenuAbout;
    private ToolStripMenuItem MainMenuFFmpegHelp;
    private GroupBox groupBox1;
    private Label label29;
    private Label label28;
    private Label label27;
    private Label label26;
    private TextBox txtCropWidth;
    private TextBox txtCropHeight;
    private TextBox txtCropLeft;
    private TextBox txtCropTop;
    private TextBox txtTCOUT;
    private Label label25;
    private TextBox txtTCIN;
    private Label label24;
    private TextBox txtHiddenCropFilter;
    private TextBox txtHiddenDuration;
    private Label label30;
    private ToolStripMenuItem ctxMenu1ShowParameters;
    private CheckBox chkDeinterlace;
    private ToolStripMenuItem showFfmpegVersionToolStripMenuItem;
    private ToolStripMenuItem MainMenuFFmpegFullHelp;
    private ToolStripMenuItem MainMenuFFmpegCodecs;
    private ToolStripMenuItem MainMenuFFmpegFormats;
    private ToolStripMenuItem MainMenuFFmpegFilters;
    private ToolStripMenuItem MainMenuFFmpegPixelformats;
    private Button btPresetHelp;
    private ToolStripMenuItem MainMenuPresetsCheck;
    private CheckBox chkTouchTarget;
    private ToolStripMenuItem ctxMenu1ShowFileInfo;
    private ToolStripMenuItem ctxMenu1AddDir;
    private FolderBrowserDialog folderBrowserDialog1;
  }
}
