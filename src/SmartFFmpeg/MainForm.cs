/*
 * Main window logic for a front end that builds ffmpeg jobs. Each list row's Tag is a CTaskItem
 * that holds an input path, an output path and a COptions snapshot read from the option controls.
 * Selecting a row pushes those options back into the controls. Once loading is done, every edit to
 * a control whose Tag starts with "-" is written into the selected task, unless _ManualUpdate
 * marks a fill done by the form itself. A run is driven by _MainFunctions_WorkFinished.
 * StartProcessing calls it once with the index at -1, and each OnWorkFinished event from
 * CMainFunctions calls it again to start the next task until the array is used up.
 */
using Welmeren;
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;

namespace SmartFFmpeg
{
  public partial class MainForm : Form
  {
    #region Global Constants
      private string Version
      {
          get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() + "." +
                       System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString() + "." +
                       System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build.ToString(); }
      }
    #endregion

    #region Global Objects   
    /// <summary>
    /// Owns config, presets and the ffmpeg worker. The form reads and writes its Config sections
    /// directly, and they are saved in MainForm_FormClosing.
    /// </summary>
    private CMainFunctions _MainFunctions;
    /// <summary>
    /// Program update checker. It is created only when update checking is enabled at load, and it
    /// is used later by MainMenuUpdate_Click and the update event handlers.
    /// </summary>
    private CUpdater _Updater;
    /// <summary>
    /// There is one downloader per combo list file (audio codecs, dimensions, formats, targets,
    /// video codecs), and each refills its combo box after a download. They are created only when
    /// preset downloads are enabled.
    /// </summary>
    private CUpdater _ACodecsUpdater;
    private CUpdater _DimensionsUpdater;
    private CUpdater _FormatsUpdater;
    private CUpdater _TargetsUpdater;
    private CUpdater _VCodecsUpdater;
    /// <summary>
    /// Downloads the presets file. UpdatePresets starts it once all five list downloads have
    /// reported back.
    /// </summary>
    private CUpdater _PresetsUpdater;
    #endregion

    #region Global Variables
    /// <summary>
    /// Wrappers around the menus and option controls that DisableControls and EnableControls switch
    /// off and on around a run.
    /// </summary>
    private List<CGUIItem> DisabledControlsList;
    /// <summary>
    /// True while the form itself writes into option controls. ControlUpdated then skips
    /// ApplySettingsToTask, so half-filled controls are not copied into the selected task.
    /// </summary>
    private bool _ManualUpdate = false;
    /// <summary>
    /// When true, ApplySettingsToTask stores the preset combo's text as the task's preset name.
    /// Selecting or typing in the preset combo resets it; only loading, adding or matching a preset
    /// sets it.
    /// </summary>
    private bool _PresetLoaded = false;
    //Data for the processing process
    private List<CTaskItem> TaskItemList;
    /// <summary>
    /// Snapshot of TaskItemList taken by StartProcessing. It holds the same tasks in the same
    /// order.
    /// </summary>
    private CTaskItem[] TaskItemArray;
    /// <summary>
    /// Index of the task currently running. It is -1 before the first task, and Abort all pushes it
    /// to the list count to end the run.
    /// </summary>
    private int ixTaskItemArray;
    /// <summary>
    /// Maps lower-case format codes to file extensions. LearnAutoExtensions fills it at load, and
    /// AutoExtension reads it.
    /// </summary>
    private Hashtable _ExtensionList; 
    /// <summary>
    /// Counts list-file downloads that finished or failed; the fifth completion starts the presets
    /// download.
    /// </summary>
    private int _DownloadState = 0;
    #endregion

    /// <summary>
    /// Creates the helper objects and registers the controls that are locked during processing.
    /// Wiring the option change events waits until MainForm_Load has filled the controls.
    /// </summary>
    public MainForm()
    {
      // Needed to init some properties of the controls
      InitializeComponent();
      // Object instancing
      _MainFunctions = new CMainFunctions(this);
      _MainFunctions.ComboPresets = cmbPresets;
      // Events
      _MainFunctions.OnWorkFinished += new CMainFunctions.WorkFinishedEvent(_MainFunctions_WorkFinished);
      // Init of the global variables and lists
      _ManualUpdate = false;
      // Order in this list does not matter, because DisableControls and EnableControls treat every
      // entry alike.
      DisabledControlsList = new List<CGUIItem>();
      // Add the controls to disabled controls list
      DisabledControlsList.Add(new CGUIItem(MainMenuOptions));    // Main menu
      DisabledControlsList.Add(new CGUIItem(MainMenuInfo));       // Main menu
      DisabledControlsList.Add(new CGUIItem(MainMenuUpdate));     // Main menu
      DisabledControlsList.Add(new CGUIItem(lvwTasks));           // Source file list
      DisabledControlsList.Add(new CGUIItem(btRun));              // Button "Run"
      DisabledControlsList.Add(new CGUIItem(txtOutput));          // Output-filename
      DisabledControlsList.Add(new CGUIItem(btBrowseOutput));     // Button "Browse Output-File"
      DisabledControlsList.Add(new CGUIItem(cmbPresets));         // Preset-Master-ComboBox
      DisabledControlsList.Add(new CGUIItem(btAddPreset));        // Button "Add Preset"
      DisabledControlsList.Add(new CGUIItem(btDeletePreset));     // Button "Delete Preset"
      DisabledControlsList.Add(new CGUIItem(btLoadPreset));       // Button "Load Preset"
      DisabledControlsList.Add(new CGUIItem(cmbTarget));          // General-settings: Target
      DisabledControlsList.Add(new CGUIItem(cmbFormat));          // General-settings: Format
      DisabledControlsList.Add(new CGUIItem(udThreads));          // General-settings: Threads
      DisabledControlsList.Add(new CGUIItem(chkOverwrite));       // General-settings: Overwrite
      DisabledControlsList.Add(new CGUIItem(chkTouchTarget));     // General-settings: Touch Target
      DisabledControlsList.Add(new CGUIItem(txtCustomInput));     // Preset-Variable customInput  
      DisabledControlsList.Add(new CGUIItem(txtCustomOutput));    // Preset-Variable customOutput
      DisabledControlsList.Add(new CGUIItem(chkDisableVideo));    // Video-Settings: Disable
      DisabledControlsList.Add(new CGUIItem(txtVideoBitrate));    // Video-Settings: Bitrate
      DisabledControlsList.Add(new CGUIItem(txtFramerate));       // Video-Settings: Framerate
      DisabledControlsList.Add(new CGUIItem(txtVTag));            // Video-Settings: vtag
      DisabledControlsList.Add(new CGUIItem(txtQScale));          // Video-Settings: qscale
      DisabledControlsList.Add(new CGUIItem(txtQMin));            // Video-Settings: qmin
      DisabledControlsList.Add(new CGUIItem(txtQMax));            // Video-Settings: qmax
      DisabledControlsList.Add(new CGUIItem(txtQComp));           // Video-Settings: qcomp
      DisabledControlsList.Add(new CGUIItem(cmbSize));            // Video-Settings: Dimensions
      DisabledControlsList.Add(new CGUIItem(cmbVCodec));          // Video-Settings: Codec
      DisabledControlsList.Add(new CGUIItem(chkDisableAudio));    // Audio-Settings: Disable
      DisabledControlsList.Add(new CGUIItem(txtAudioBitrate));    // Audio-Settings: Bitrate
      DisabledControlsList.Add(new CGUIItem(cmbSampleRate));      // Audio-Settings: Sample rate
      DisabledControlsList.Add(new CGUIItem(txtATag));            // Audio-Settings: atag
      DisabledControlsList.Add(new CGUIItem(udChannels));         // Audio-Settings: Channels
      DisabledControlsList.Add(new CGUIItem(txtQuality));         // Audio-Settings: qscale
      DisabledControlsList.Add(new CGUIItem(trkVolume));          // Audio-Settings: Volume-Track
      DisabledControlsList.Add(new CGUIItem(txtVolume));          // Audio-Settings: Volume-Number
      DisabledControlsList.Add(new CGUIItem(cmbACodec));          // Audio-Settings: Codec   
      DisabledControlsList.Add(new CGUIItem(txtCropTop));         // Cropping: Top
      DisabledControlsList.Add(new CGUIItem(txtCropLeft));        // Cropping: Left
      DisabledControlsList.Add(new CGUIItem(txtCropWidth));       // Cropping: Width
      DisabledControlsList.Add(new CGUIItem(txtCropHeight));      // Cropping: Height
      DisabledControlsList.Add(new CGUIItem(txtTCIN));            // Timecode from
      DisabledControlsList.Add(new CGUIItem(txtTCOUT));           // Timecode to
      DisabledControlsList.Add(new CGUIItem(chkDeinterlace));     // Deinterlace-Checkbox 
    }

    private void MainForm_Load(object sender, EventArgs e)
    {
      // Get title
      this.Text = this.Text + " " + Version;
      //
      // Load last config
      _MainFunctions.LoadPresets();
      _MainFunctions.LoadConfig();
      // Presets of older versions in SmartFFmpeg.ini are user presets from now on
      _MainFunctions.SavePresets();
      // These settings MUST appear before setting up the events for the controls!!!
      //
      // Load the ffmpeg.exe path
      if (_MainFunctions.Config.General.FFmpegPath != "")
      {
        // The menu item's text doubles as the stored ffmpeg.exe path, and StartProcessing checks
        // this text, not Config, before each run.
        MainMenuFFmpeg.Text = _MainFunctions.Config.General.FFmpegPath;
      }
      // Main form size & position
      this.Left = _MainFunctions.Config.General.PosX;
      this.Top = _MainFunctions.Config.General.PosY;
      this.Width = _MainFunctions.Config.General.SizeX;
      this.Height = _MainFunctions.Config.General.SizeY;
      // Main Menu
      MainMenuUpdateCheck.Checked = (_MainFunctions.Config.General.UpdateCheck == 1);
      // These assignments raise the CheckedChanged handlers when the value changes, and those
      // handlers only write the same value back into Config.
      MainMenuPresetsCheck.Checked = (_MainFunctions.Config.General.PresetsCheck == 1);
      MainMenuSuggest.Checked = (_MainFunctions.Config.General.SuggestOutput == 1);
      MainMenuAutoShowOutput.Checked = (_MainFunctions.Config.General.AutoShowOutput == 1);
      // Process priority of ffmpeg.exe
      int iPriority = _MainFunctions.Config.General.Priority;
      // Config.Priority is matched against the numeric Tags 3, 1 and 0 of the priority items. Any
      // other value, including 2, falls through to the else branch.
      if (iPriority == int.Parse(MainMenuPriorityAbove.Tag.ToString()))
      {
        MainMenuPriorityAbove.Checked = true;
      }
      else if (iPriority == int.Parse(MainMenuPriorityBelow.Tag.ToString()))
      {
        MainMenuPriorityBelow.Checked = true;
      }
      else if (iPriority == int.Parse(MainMenuPriorityIdle.Tag.ToString()))
      {
        MainMenuPriorityIdle.Checked = true;
      }
      else
      {
        // Calling the click handler for Normal checks it, unchecks the rest and writes its Tag
        // value 2 into Config, so an unknown stored priority is replaced.
        MainMenuPriority_Changed(MainMenuPriorityNormal, new EventArgs());
      }
      // Output window size & position
      OutputForm.GetInstance().Left = _MainFunctions.Config.Output.PosX;
      // OutputForm is one shared instance. Its bounds and auto-scroll state come from the Output
      // section and are saved back in MainForm_FormClosing.
      OutputForm.GetInstance().Top = _MainFunctions.Config.Output.PosY;
      OutputForm.GetInstance().Width = _MainFunctions.Config.Output.Width;
      OutputForm.GetInstance().Height = _MainFunctions.Config.Output.Height;
      OutputForm.GetInstance().chkAutoScroll.Checked = (_MainFunctions.Config.Output.AutoScroll == 1);
      // Get values for combo boxes from text-files (first file gives app version,
      // second file gives custom combos)
      FillControl(cmbFormat, CMainFunctions.FORMATS_FILENAME, true);
      // The app list file is loaded with emptyFirst, which clears the combo and adds a blank
      // entry. The user file is then appended without clearing, so user values sit beside the app
      // ones.
      FillControl(cmbFormat, CMainFunctions.USER_FORMATS_FILENAME);
      FillControl(cmbTarget, CMainFunctions.TARGETS_FILENAME, true);
      FillControl(cmbTarget, CMainFunctions.USER_TARGETS_FILENAME);
      FillControl(cmbSize, CMainFunctions.DIMENSIONS_FILENAME, true);
      FillControl(cmbSize, CMainFunctions.USER_DIMENSIONS_FILENAME);
      // Add items for sample rate
      cmbSampleRate.Items.Clear();
      // The blank item with empty data lets the sample rate stay unset. Each item's data holds Hz
      // while its text shows kHz to match the label.
      cmbSampleRate.Items.Add(new CTextItem("", ""));
      cmbSampleRate.Items.Add(new CTextItem("11025", "11.025"));
      cmbSampleRate.Items.Add(new CTextItem("22050", "22.05"));
      cmbSampleRate.Items.Add(new CTextItem("44100", "44.1"));
      cmbSampleRate.Items.Add(new CTextItem("48000", "48"));
      // Add codecs
      FillControl(cmbVCodec, CMainFunctions.VCODECS_FILENAME, true);
      FillControl(cmbVCodec, CMainFunctions.USER_VCODECS_FILENAME);
      FillControl(cmbACodec, CMainFunctions.ACODECS_FILENAME, true);
      FillControl(cmbACodec, CMainFunctions.USER_ACODECS_FILENAME);
      // Learn extensions
      LearnAutoExtensions(ref _ExtensionList, CMainFunctions.FORMATS_FILENAME);
      // User formats are read second, so a code found in both files gets the user file's
      // extension, because LearnAutoExtensions replaces existing keys.
      LearnAutoExtensions(ref _ExtensionList, CMainFunctions.USER_FORMATS_FILENAME);
      // Set update events for control after loaded the config
      SetUpdateEvents(this.Controls);
      // THREADS CONSTRAINTS
      try
      {
        Process myProc = Process.GetCurrentProcess();
        // The thread maximum is log2 of the affinity mask plus one. A mask of 0xFF (eight
        // processors) gives 255 + 1 = 256, whose log2 is 8.
        this.udThreads.Maximum = Convert.ToInt32(Math.Log(Convert.ToDouble(myProc.ProcessorAffinity.ToInt32()+1), 2));
      }
      catch
      {
        // If reading or converting the affinity mask throws, threads are limited to 1.
        this.udThreads.Maximum = 1;
      }
      //
      // Do check for update
      if (MainMenuUpdateCheck.Checked == true)
      {
        // Compares Version.txt under BASE_URL with this version. If it is newer, OnNewVersion
        // reveals the Update menu, and a click chains GetMainFile, then GetUpdaterFile, then
        // starting SmartUpdater.exe through the handlers below.
        _Updater = new CUpdater(this.Version, CMainFunctions.BASE_URL, Tools.GetExecutingPath(), "Version.txt", "SmartUpdater.exe", "SmartFFmpeg.exe");
        _Updater.OnNewVersion += new CUpdater.CUpdaterStringEvent(_UpdaterOnNewVersion);
        _Updater.OnMainFileDownloaded += new CUpdater.CUpdaterEvent(_UpdaterOnMainFileDownloaded);
        _Updater.OnUpdaterFileDownloaded += new CUpdater.CUpdaterEvent(_UpdaterOnUpdaterFileDownloaded);
        _Updater.OnError += new CUpdater.CUpdaterStringEvent(_UpdaterOnError);
        _Updater.CheckUpdate();
      }
      //
      // Do chech for presets
      if (MainMenuPresetsCheck.Checked == true)
      {
          // Acodecs
          _ACodecsUpdater = new CUpdater(this.Version, CMainFunctions.BASE_URL, Tools.GetExecutingPath(), "", "", CMainFunctions.ACODECS_FILENAME);
          // All five list downloaders share the same completion and error handlers, which move the
          // downloaded file into place and count toward the presets download.
          _ACodecsUpdater.OnFileDownloaded += new CUpdater.CUpdaterStringEvent(_PresetUpdaterOnFileDownloaded);
          _ACodecsUpdater.OnError += new CUpdater.CUpdaterStringEvent(_PresetUpdaterOnError);
          // After a download the combo is rebuilt from the new app file, cleared first, and the
          // user file is appended again, so user values survive the refresh.
          _ACodecsUpdater.AfterDownloadAction = (filename => { 
              FillControl(cmbACodec, filename, true);
              FillControl(cmbACodec, CMainFunctions.USER_ACODECS_FILENAME); 
          });
          _ACodecsUpdater.GetMainFile();
          // Dimensions
          _DimensionsUpdater = new CUpdater(this.Version, CMainFunctions.BASE_URL, Tools.GetExecutingPath(), "", "", CMainFunctions.DIMENSIONS_FILENAME);
          _DimensionsUpdater.OnFileDownloaded += new CUpdater.CUpdaterStringEvent(_PresetUpdaterOnFileDownloaded);
          _DimensionsUpdater.OnError += new CUpdater.CUpdaterStringEvent(_PresetUpdaterOnError);
          _DimensionsUpdater.AfterDownloadAction = (filename => { 
              FillControl(cmbSize, filename, true);
              FillControl(cmbSize, CMainFunctions.USER_DIMENSIONS_FILENAME);
          });
          _DimensionsUpdater.GetMainFile();
          // Formats
          _FormatsUpdater = new CUpdater(this.Version, CMainFunctions.BASE_URL, Tools.GetExecutingPath(), "", "", CMainFunctions.FORMATS_FILENAME);
          _FormatsUpdater.OnFileDownloaded += new CUpdater.CUpdaterStringEvent(_PresetUpdaterOnFileDownloaded);
          _FormatsUpdater.OnError += new CUpdater.CUpdaterStringEvent(_PresetUpdaterOnError);
          _FormatsUpdater.AfterDownloadAction = (filename => { 
              FillControl(cmbFormat, filename, true);
              FillControl(cmbFormat, CMainFunctions.USER_FORMATS_FILENAME);
          });
          _FormatsUpdater.GetMainFile();
          // Targets
          _TargetsUpdater = new CUpdater(this.Version, CMainFunctions.BASE_URL, Tools.GetExecutingPath(), "", "", CMainFunctions.TARGETS_FILENAME);
          _TargetsUpdater.OnFileDownloaded += new CUpdater.CUpdaterStringEvent(_PresetUpdaterOnFileDownloaded);
          _TargetsUpdater.OnError += new CUpdater.CUpdaterStringEvent(_PresetUpdaterOnError);
          _TargetsUpdater.AfterDownloadAction = (filename => { 
              FillControl(cmbTarget, filename, true); 
              FillControl(cmbTarget, CMainFunctions.USER_TARGETS_FILENAME);
          });
          _TargetsUpdater.GetMainFile();
          // VCodecs
          _VCodecsUpdater = new CUpdater(this.Version, CMainFunctions.BASE_URL, Tools.GetExecutingPath(), "", "", CMainFunctions.VCODECS_FILENAME);
          _VCodecsUpdater.OnFileDownloaded += new CUpdater.CUpdaterStringEvent(_PresetUpdaterOnFileDownloaded);
          _VCodecsUpdater.OnError += new CUpdater.CUpdaterStringEvent(_PresetUpdaterOnError);
          _VCodecsUpdater.AfterDownloadAction = (filename => { 
              FillControl(cmbVCodec, filename, true);
              FillControl(cmbVCodec, CMainFunctions.USER_VCODECS_FILENAME);
          });
          _VCodecsUpdater.GetMainFile();
      }
      //
      // Delete Updater.exe which may have remained from previous versions.
      try
      {
        // Removes a SmartUpdater.exe left in the program folder by an earlier update; errors here
        // are ignored.
        if (File.Exists(Tools.GetExecutingPath() + "SmartUpdater.exe"))
        {
          File.Delete(Tools.GetExecutingPath() + "SmartUpdater.exe");
        }
        File.Delete(Tools.GetExecutingPath() + "#*.*#");
      }
      catch { }
    }

    /// <summary>
    /// Refuses to close while ffmpeg runs. Otherwise it stores window geometry and the auto-scroll
    /// state, closes the output window and saves config and presets.
    /// </summary>
    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Prevent closing if external application is busy
      if (_MainFunctions.IsWorkerBusy)
      {
        e.Cancel = true;
        MessageBox.Show("ffmpeg is currently active! Please terminate first.", "Not able to close", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      // Save configuration
      _MainFunctions.Config.Output.AutoScroll = OutputForm.GetInstance().chkAutoScroll.Checked ? 1 : 0;
      // Bounds are saved only in the normal window state, so a minimized or maximized size is
      // never stored and the earlier values are kept.
      if ((this.WindowState != FormWindowState.Minimized) && (this.WindowState != FormWindowState.Maximized))
      {
        _MainFunctions.Config.General.PosX = this.Left;
        _MainFunctions.Config.General.PosY = this.Top;
        _MainFunctions.Config.General.SizeX = this.Width;
        _MainFunctions.Config.General.SizeY = this.Height;
      }
      if ((OutputForm.GetInstance().WindowState != FormWindowState.Minimized) && (OutputForm.GetInstance().WindowState != FormWindowState.Maximized))
      {
        _MainFunctions.Config.Output.PosX = OutputForm.GetInstance().Left;
        _MainFunctions.Config.Output.PosY = OutputForm.GetInstance().Top;
        _MainFunctions.Config.Output.Width = OutputForm.GetInstance().Width;
        _MainFunctions.Config.Output.Height = OutputForm.GetInstance().Height;
      }
      OutputForm.GetInstance().Close();
      _MainFunctions.SaveConfig();
      _MainFunctions.SavePresets();
    }

    #region Main Menu clicks
    /// <summary>
    /// Lets the user pick ffmpeg.exe. The chosen path goes into both the menu text and Config and
    /// is saved at once rather than on close.
    /// </summary>
    private void MainMenuFFmpeg_Click(object sender, EventArgs e)
    {
      // An empty text falls back to the program folder; otherwise the stored full file path serves
      // as the initial directory.
      if (MainMenuFFmpeg.Text == "")
      {
        this.openFileDialog1.InitialDirectory = Tools.GetExecutingPath();
      }
      else
      {
        this.openFileDialog1.InitialDirectory = MainMenuFFmpeg.Text;
      }
      this.openFileDialog1.Filter = "Applications | *.exe";
      this.openFileDialog1.FileName = "ffmpeg.exe";
      if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
      {
        MainMenuFFmpeg.Text = this.openFileDialog1.FileName;
        _MainFunctions.Config.General.FFmpegPath = MainMenuFFmpeg.Text;
        _MainFunctions.SaveConfig();
      }
    }

    /// <summary>
    /// These option toggles only change Config; SaveConfig writes them to disk on close or when the
    /// ffmpeg path changes.
    /// </summary>
    private void MainMenuUpdateCheck_CheckedChanged(object sender, EventArgs e)
    {
      _MainFunctions.Config.General.UpdateCheck = (MainMenuUpdateCheck.Checked ? 1 : 0);
    }

    private void MainMenuPresetsCheck_CheckedChanged(object sender, EventArgs e)
    {
      _MainFunctions.Config.General.PresetsCheck = (MainMenuPresetsCheck.Checked ? 1 : 0);
    }

    private void MainMenuSuggest_CheckedChanged(object sender, EventArgs e)
    {
      _MainFunctions.Config.General.SuggestOutput = (MainMenuSuggest.Checked ? 1 : 0);
    }

    private void MainMenuAutoShowOutput_CheckedChanged(object sender, EventArgs e)
    {
      _MainFunctions.Config.General.AutoShowOutput = (MainMenuAutoShowOutput.Checked ? 1 : 0);
    }

    /// <summary>
    /// Works as a radio group over the four priority items: the clicked one is checked and its Tag
    /// parsed into Config.Priority, and the others are unchecked. Every entry in this dropdown is a
    /// ToolStripMenuItem, so the foreach cast holds.
    /// </summary>
    private void MainMenuPriority_Changed(object sender, EventArgs e)
    {
      foreach (ToolStripMenuItem mi in MainMenuPriority.DropDownItems)
      {
        if (mi.Equals(sender))
        {
          mi.Checked = true;
          _MainFunctions.Config.General.Priority = int.Parse(mi.Tag.ToString());
        }
        else
        {
          mi.Checked = false;
        }
      }
    }

    /// <summary>
    /// Leaves ixTaskItemArray unchanged, so when _MainFunctions_WorkFinished next runs it moves on
    /// to the following task.
    /// </summary>
    private void MainMenuAbortCurrent_Click(object sender, EventArgs e)
    {
      _MainFunctions.AbortProcessing();
    }

    private void MainMenuAbortAll_Click(object sender, EventArgs e)
    {
      // Pushing the index to the list count makes the next _MainFunctions_WorkFinished call step
      // past the end and finish the run. With three tasks the index becomes 3; the next call
      // raises it to 4, 4 + 1 <= 3 fails, and the controls are re-enabled. For a help run with an
      // empty list the index becomes 0; the next call raises it to 1, and 1 + 1 <= 1 also ends the
      // run.
      ixTaskItemArray = lvwTasks.Items.Count;
      _MainFunctions.AbortProcessing();
    }

    private void MainMenuShowOutput_Click(object sender, EventArgs e)
    {
      OutputForm.GetInstance().Show();
      OutputForm.GetInstance().BringToFront();
    }

    private void MainMenuAbout_Click(object sender, EventArgs e)
    {
      AboutForm af = new AboutForm();
      af.ShowDialog();
    }

    /// <summary>
    /// Each ffmpeg info item builds a one-entry task list whose task carries only HelpParam. It
    /// runs through StartProcessing, so the same checks, locking and output window apply.
    /// </summary>
    private void MainMenuFFmpegVersion_Click(object sender, EventArgs e)
    {
      CTaskItem ti = new CTaskItem();
      ti.HelpParam = "-version";
      // TaskItemList is replaced, not extended, so the list from a previous run is dropped.
      this.TaskItemList = new List<CTaskItem>();
      this.TaskItemList.Add(ti);
      StartProcessing();
    }

    private void MainMenuFFmpegHelp_Click(object sender, EventArgs e)
    {
      CTaskItem ti = new CTaskItem();
      ti.HelpParam = "-help";
      this.TaskItemList = new List<CTaskItem>();
      this.TaskItemList.Add(ti);
      StartProcessing();
    }

    private void MainMenuFFmpegFullHelp_Click(object sender, EventArgs e)
    {
      CTaskItem ti = new CTaskItem();
      ti.HelpParam = "-help full";
      this.TaskItemList = new List<CTaskItem>();
      this.TaskItemList.Add(ti);
      StartProcessing();
    }

    private void MainMenuFFmpegCodecs_Click(object sender, EventArgs e)
    {
      CTaskItem ti = new CTaskItem();
      ti.HelpParam = "-codecs";
      this.TaskItemList = new List<CTaskItem>();
      this.TaskItemList.Add(ti);
      StartProcessing();
    }

    private void MainMenuFFmpegFormats_Click(object sender, EventArgs e)
    {
      CTaskItem ti = new CTaskItem();
      ti.HelpParam = "-formats";
      this.TaskItemList = new List<CTaskItem>();
      this.TaskItemList.Add(ti);
      StartProcessing();
    }

    private void MainMenuFFmpegFilters_Click(object sender, EventArgs e)
    {
      CTaskItem ti = new CTaskItem();
      ti.HelpParam = "-filters";
      this.TaskItemList = new List<CTaskItem>();
      this.TaskItemList.Add(ti);
      StartProcessing();
    }

    private void MainMenuFFmpegPixelformats_Click(object sender, EventArgs e)
    {
      CTaskItem ti = new CTaskItem();
      ti.HelpParam = "-pix_fmts";
      this.TaskItemList = new List<CTaskItem>();
      this.TaskItemList.Add(ti);
      StartProcessing();
    }

    /// <summary>
    /// Shown only after OnNewVersion, and it hides itself so it cannot be clicked again. It then
    /// fetches the main file, which leads to _UpdaterOnMainFileDownloaded.
    /// </summary>
    private void MainMenuUpdate_Click(object sender, EventArgs e)
    {
      // Hide the menu item for update
      MainMenuUpdate.Visible = false;
      // Start the get and update process
      _Updater.GetMainFile();
    }
    #endregion

    #region Context Menu clicks
    /// <summary>
    /// Chooses menu items by selection count. The list does not allow multi-select, so only the 0
    /// and 1 cases occur. File info is offered only when MenuItemShowFileInfoEnabled accepts the
    /// selected task.
    /// </summary>
    private void ctxMenu1_Opening(object sender, CancelEventArgs e)
    {
      if (lvwTasks.SelectedItems.Count == 0) // Nothing selected - nothing we can do
      {
        ctxMenu1Add.Visible = true;
        ctxMenu1AddDir.Visible = true;
        ctxMenu1Delete.Visible = false;
        ctxMenu1Clear.Visible = true;
        ctxMenu1Separator1.Visible = false;
        ctxMenu1ProcessThis.Visible = false;
        ctxMenu1ShowParameters.Visible = false;
        ctxMenu1ShowFileInfo.Visible = false;
      }
      if (lvwTasks.SelectedItems.Count == 1)
      {
        ctxMenu1Add.Visible = true;
        ctxMenu1AddDir.Visible = true;
        ctxMenu1Delete.Visible = true;
        ctxMenu1Clear.Visible = true;
        ctxMenu1Separator1.Visible = true;
        ctxMenu1ProcessThis.Visible = true;
        ctxMenu1ShowParameters.Visible = true;
        ctxMenu1ShowFileInfo.Visible = _MainFunctions.MenuItemShowFileInfoEnabled(lvwTasks.SelectedItems[0].Tag);
      }
    }

    /// <summary>
    /// Opens in the folder of the last added file. Multi-select is enabled in InitializeComponent,
    /// and each chosen file becomes its own task holding the current option settings.
    /// </summary>
    private void ctxMenu1Add_Click(object sender, EventArgs e)
    {
      // Set directory for dialog
      this.openFileDialog1.InitialDirectory = _MainFunctions.Config.General.LastFile;
          this.openFileDialog1.FileName = "";
          this.openFileDialog1.Filter = "All files | *.*";
      if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
      {
        foreach (string s in this.openFileDialog1.FileNames)
        {
          AddFileToList(s);
        }
      }
    }

    /// <summary>
    /// Adds the chosen folder itself as one task, not its files; the dialog starts at the program
    /// folder.
    /// </summary>
    private void ctxMenu1AddDir_Click(object sender, EventArgs e)
    {
        this.folderBrowserDialog1.Description = "Select the folder with the files to be concatenated.";
        this.folderBrowserDialog1.SelectedPath = Tools.GetExecutingPath();
        this.folderBrowserDialog1.ShowNewFolderButton = true;

        if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
        {
            AddFileToList(this.folderBrowserDialog1.SelectedPath);
        }
    }

    /// <summary>
    /// This item is shown only with exactly one selection, so index 0 exists.
    /// </summary>
    private void ctxMenu1Delete_Click(object sender, EventArgs e)
    {
      lvwTasks.SelectedItems[0].Remove();
    }

    private void ctxMenu1Clear_Click(object sender, EventArgs e)
    {
      // Clearing also empties txtOutput. Its change event reaches ApplySettingsToTask, which does
      // nothing because no row is selected any more.
      if(MessageBox.Show("This removes all tasks from the list.\nAre you sure?", "Confirm list clearing", MessageBoxButtons.YesNo, MessageBoxIcon.Question)== DialogResult.Yes)
      {
        lvwTasks.Items.Clear();
        txtOutput.Text = "";
      }
    }

    /// <summary>
    /// Runs just the selected task as a real conversion. InfoOnly is reset in case an earlier file
    /// info run set it on the same task object.
    /// </summary>
    private void ctxMenu1ProcessThis_Click(object sender, EventArgs e)
    {
      this.TaskItemList = new List<CTaskItem>();
      foreach (ListViewItem lvi in lvwTasks.SelectedItems)
      {
        ((CTaskItem)lvi.Tag).InfoOnly = false;
        this.TaskItemList.Add((CTaskItem)lvi.Tag);
      }
      StartProcessing();
    }

    /// <summary>
    /// Shows the ParamString built from the task's stored options, not from the current controls.
    /// </summary>
    private void ctxMenu1ShowParameters_Click(object sender, EventArgs e)
    {
      MessageBox.Show(((CTaskItem)lvwTasks.SelectedItems[0].Tag).ParamString, "Current params of the selected task", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>
    /// Marks the selected task InfoOnly, so StartProcessing skips its output check and
    /// _MainFunctions_WorkFinished skips the overwrite prompt and timestamp copy. The flag stays on
    /// the task until a later run resets it.
    /// </summary>
    private void ctxMenu1ShowFileInfo_Click(object sender, EventArgs e)
    {
      this.TaskItemList = new List<CTaskItem>();
      foreach (ListViewItem lvi in lvwTasks.SelectedItems)
      {
        ((CTaskItem)lvi.Tag).InfoOnly = true;
        this.TaskItemList.Add((CTaskItem)lvi.Tag);
      }
      StartProcessing();
    }
    #endregion

    #region lvwTasks Events
    /// <summary>
    /// Double-clicking swaps the input file of the selected task but keeps its options and output
    /// name.
    /// </summary>
    private void lvwTasks_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if (lvwTasks.SelectedItems.Count == 0 || lvwTasks.SelectedItems.Count > 1)
      {
        return; // ignore multiple selections
      }
      // Update the task
      this.openFileDialog1.InitialDirectory = lvwTasks.SelectedItems[0].Text;
      this.openFileDialog1.FileName = "";
          this.openFileDialog1.Filter = "Alle Dateien | *.*";
      if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
      {
        // Control is current one
        CTaskItem ti = (CTaskItem)lvwTasks.SelectedItems[0].Tag;
        // The task's input, its Text and the row caption are updated together; the row shows
        // ti.ToString().
        ti.InputFilename = this.openFileDialog1.FileName;
        ti.Text = this.openFileDialog1.FileName;
        lvwTasks.SelectedItems[0].Text = ti.ToString();
        // Remember last file to check if next task file is in the same directory
        _MainFunctions.Config.General.LastFile = this.openFileDialog1.FileName;
      }
    }

    /// <summary>
    /// Delete removes the selected row and selects the row now at the removed index, or the new
    /// last row. With five rows, deleting index 4 leaves four, and Math.Min(4, 3) selects index 3.
    /// Deleting index 1 selects the row that moved up into index 1.
    /// </summary>
    private void lvwTasks_KeyDown(object sender, KeyEventArgs e)
    {
      int iNewSelection = -1;
      if (lvwTasks.SelectedItems.Count == 0)
      {
        return;
      }
      // Delete selected items if "[Delete]" is pressed
      if (e.KeyCode == Keys.Delete)
      {
        foreach (ListViewItem lvi in lvwTasks.SelectedItems)
        {
          iNewSelection = lvi.Index;
          lvi.Remove();
        }
        // Adjust item selection
        if (lvwTasks.Items.Count > 0)
        {
          // Selects the last item that has been selected before
          iNewSelection = Math.Min(iNewSelection, lvwTasks.Items.Count - 1);
          lvwTasks.Items[iNewSelection].Selected = true;
        }
      }
    }

    /// <summary>
    /// Loads the newly selected task into the option controls. The early return under _ManualUpdate
    /// matters because AddFileToList selects its new row with the flag set. The new task then
    /// receives the current controls instead of having its own options loaded into them.
    /// </summary>
    private void lvwTasks_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (lvwTasks.SelectedItems.Count == 0)
      {
        txtOutput.Enabled = false;
      }
      else
      {
        txtOutput.Enabled = true;
      }
      // Load settings from task to GUI-Controls
        if ((this._ManualUpdate == true) || (lvwTasks.SelectedItems.Count == 0))
      {
        return;
      }
      //
      this._ManualUpdate = true;
      CTaskItem ti = (CTaskItem)lvwTasks.SelectedItems[0].Tag;
      // Both disable boxes are cleared first, so their CheckedChanged handlers enable the video
      // and audio groups before SetCurrentOptions applies the task's values.
      chkDisableVideo.Checked = false;
      chkDisableAudio.Checked = false;
      _MainFunctions.SetCurrentOptions(ti.Options, this.Controls);
      txtOutput.Text = ti.OutputFilename;
      // Set related presets combo index
      cmbPresets.SelectedItem = null;
      foreach (CTextItem tiPreset in cmbPresets.Items)
      {
          if (tiPreset.Text == ti.PresetName)
          {
              cmbPresets.SelectedItem = tiPreset;
              this._PresetLoaded = true;
          }
      }
      this._ManualUpdate = false;
    }

    private void lvwTasks_DragEnter(object sender, DragEventArgs e)
    {
      // Every drag is accepted as a copy; filtering happens in lvwTasks_DragDrop.
      e.Effect = DragDropEffects.Copy;
    }

    private void lvwTasks_DragDrop(object sender, DragEventArgs e)
    {
      // Only file drops from a DataObject are taken, with each path passed to AddFileToList. Other
      // data is ignored without a message.
      if (e.Data.GetType() != typeof(System.Windows.Forms.DataObject))
      {
        return;
      }
      object obj = e.Data.GetData(DataFormats.FileDrop);
      if (obj == null || obj.GetType() != typeof(string[]))
      {
        return;
      }
      foreach (string sObjectName in ((string[])obj))
      {
        AddFileToList(sObjectName);
      }
    }

    private void lvwTasks_Resize(object sender, EventArgs e)
    {
      if (lvwTasks.Columns[0] != null)
      {
        // Keeps the single headerless column following the list's width, minus 21 pixels.
        lvwTasks.Columns[0].Width = lvwTasks.Width - 21;
      }
    }
    #endregion

    #region Custom Events
    /// <summary>
    /// Picks an output file for the selected task and sets chkOverwrite to whether that file
    /// already exists. Both control changes happen under _ManualUpdate, and the task is updated
    /// once afterwards.
    /// </summary>
    private void btBrowseOutput_Click(object sender, EventArgs e)
    {
      if (lvwTasks.SelectedItems.Count == 0)
      {
        MessageBox.Show("Select input-file first", "No input file selected", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      this.saveFileDialog1.InitialDirectory = Tools.PathOf(txtOutput.Text);
      this.saveFileDialog1.FileName = "";
          this.saveFileDialog1.Filter = "Alle Dateien | *.*";
      if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
      {
        this._ManualUpdate = true;
        txtOutput.Text = this.saveFileDialog1.FileName;
        chkOverwrite.Checked = File.Exists(saveFileDialog1.FileName);
        this._ManualUpdate = false;
        ApplySettingsToTask();
      }
    }

    /// <summary>
    /// The button caption shows whether a listed preset is selected (Save) or a new name is being
    /// typed (Add). Presets with IsUserPreset set can be saved and deleted; for others both buttons
    /// are disabled. With no selection the enabled states stay as they were. Picking a preset does
    /// not apply it, so _PresetLoaded is reset until Load.
    /// </summary>
    private void cmbPresets_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Set button text for preset function
      if (cmbPresets.SelectedIndex == -1)
      {
          btAddPreset.Text = "Add";
      }
      else
      {
          btAddPreset.Text = "Save";
      }
      // Make Save & Delete button visible on user presets
      if(cmbPresets.SelectedItem != null && ((COptions) ((CTextItem)cmbPresets.SelectedItem).Data).IsUserPreset)
      {
          btAddPreset.Enabled = true;
          btDeletePreset.Enabled = true;
      }
      else if(cmbPresets.SelectedItem != null)
      {
          btAddPreset.Enabled = false;
          btDeletePreset.Enabled = false;
      }
      // Lock current preset after choosing a different one
      _PresetLoaded = false;
    }

    /// <summary>
    /// Typing a name switches to adding a new preset and unlocks both buttons.
    /// </summary>
    private void cmbPresets_TextUpdate(object sender, EventArgs e)
    {
      btAddPreset.Text   = "Add";
      btAddPreset.Enabled = true;
      btDeletePreset.Enabled = true;
      // Unlock current preset to prevent overridden values when selecting a different task while editing a preset
      _PresetLoaded = false;
    }

    /// <summary>
    /// Switches every other control in the video group, labels included, opposite to the checkbox.
    /// The checkbox is recognized by name, so it stays usable.
    /// </summary>
    private void chkDisableVideo_CheckedChanged(object sender, EventArgs e)
    {
      foreach (Control ctrl in groupBox6.Controls)
      {
        if (ctrl.Name != ((Control)sender).Name)
        {
          ctrl.Enabled = !chkDisableVideo.Checked;
        }
      }
    }

    /// <summary>
    /// Audio counterpart of chkDisableVideo_CheckedChanged.
    /// </summary>
    private void chkDisableAudio_CheckedChanged(object sender, EventArgs e)
    {
      foreach (Control ctrl in groupBox7.Controls)
      {
        if (ctrl.Name != ((Control)sender).Name)
        {
          ctrl.Enabled = !chkDisableAudio.Checked;
        }
      }
    }

    /// <summary>
    /// With codec data "copy", the other video controls, including the Disable Video box, are
    /// disabled, since ffmpeg's copy mode does not re-encode; any other codec enables them. Nothing
    /// changes with an empty selection or with video disabled, so this handler cannot undo
    /// chkDisableVideo_CheckedChanged.
    /// </summary>
    private void cmbVCodec_SelectedIndexChanged(object sender, EventArgs e)
    {
      bool thisState = true;
      if (cmbVCodec.SelectedIndex == -1)
      {
        return;
      }
      if (chkDisableVideo.Checked)
      {
        return;
      }
      // Check if codec is "copy" so disable all other options
      if (((CTextItem)cmbVCodec.SelectedItem).Data.ToString().ToLower() == "copy")
      {
        thisState = false;
      }
      foreach (Control ctrl in groupBox6.Controls)
      {
        if (ctrl.Name != ((Control)sender).Name)
        {
          ctrl.Enabled = thisState;
        }
      }
    }

    /// <summary>
    /// Audio counterpart of cmbVCodec_SelectedIndexChanged.
    /// </summary>
    private void cmbACodec_SelectedIndexChanged(object sender, EventArgs e)
    {
      bool thisState = true;
      if (cmbACodec.SelectedIndex == -1)
      {
        return;
      }
      if (chkDisableAudio.Checked)
      {
        return;
      }
      // Check if codec is "copy" so disable all other options
      if (((CTextItem)cmbACodec.SelectedItem).Data.ToString().ToLower() == "copy")
      {
        thisState = false;
      }
      else
      {
        thisState = true;
      }
      foreach (Control ctrl in groupBox7.Controls)
      {
        if (ctrl.Name != ((Control)sender).Name)
        {
          ctrl.Enabled = thisState;
        }
      }
    }

    /// <summary>
    /// The trackbar runs from 0 to 40 in steps of ten percent, so position 10 is 100 % and 40 is
    /// 400 %. Setting txtVolume raises txtVolume_TextChanged, which puts the trackbar back at the
    /// same position.
    /// </summary>
    private void trkVolume_Scroll(object sender, EventArgs e)
    {
      int newVolume = trkVolume.Value * 10;
      txtVolume.Text = newVolume.ToString();
    }

    /// <summary>
    /// Maps the percentage back to a trackbar position by integer division, capped at the maximum:
    /// 155 gives 15 and 900 gives 40. Text that is not an integer, including an empty box, becomes
    /// 100, which raises this handler again and moves the trackbar to 10. Assigning Value in code
    /// does not raise Scroll, so the two handlers do not loop.
    /// </summary>
    private void txtVolume_TextChanged(object sender, EventArgs e)
    {
      int newVolume;
      if (int.TryParse(txtVolume.Text, out newVolume))
      {
        int newTrackbarValue = newVolume / 10;
        trkVolume.Value = Math.Min(newTrackbarValue, trkVolume.Maximum);
      }
      else
      {
        txtVolume.Text = "100";
      }
    }

    /// <summary>
    /// Saves the current controls as a user preset. With a typed name, a preset of the same name
    /// (ignoring case) is replaced after confirmation, or the click is abandoned. With a listed
    /// preset selected, declining the overwrite keeps its stored options, but the steps after the
    /// branch still run.
    /// </summary>
    private void btAddPreset_Click(object sender, EventArgs e)
    {
      COptions co;
      CTextItem ti;
      int ix;
      if (cmbPresets.Text == "")
      {
        MessageBox.Show("Please enter the name for the new preset first.", "Preset name missing", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      // Read before the branch, so both paths share one COptions snapshot.
      co = _MainFunctions.ReadCurrentOptions(this.Controls, true);
      co.IsUserPreset = true;
      if (cmbPresets.SelectedIndex == -1)
      {
        foreach(CTextItem item in cmbPresets.Items)
        {
          if(item.ToString().ToLower() == cmbPresets.Text.ToLower())
          {
            if(MessageBox.Show("This preset already exists. Overwrite with current settings?", "Overwrite confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
              cmbPresets.Items.Remove(item);
              break;
            }
            else
            {
                return;
            }
          }
        }
        ti = new CTextItem();
        ti.Data = co;
        ti.Text = cmbPresets.Text;
        // Items.Add on a sorted combo returns the position the item was sorted into, and that
        // index is selected below.
        ix = cmbPresets.Items.Add(ti);                      
      }
      else
      {
        if (MessageBox.Show("Overwrite selected preset with current settings?", "Overwrite confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
        {
          ti = (CTextItem)cmbPresets.SelectedItem;
          ti.Data = co;
        }
        ix = cmbPresets.SelectedIndex;
      }
      // Selecting raises cmbPresets_SelectedIndexChanged, which clears _PresetLoaded, so the flag
      // is set afterwards. ApplySettingsToTask then records this preset's name on the selected
      // task before the presets are saved.
      cmbPresets.SelectedIndex = ix;
      _PresetLoaded = true;
      this.ApplySettingsToTask();
      _MainFunctions.SavePresets();
    }

    /// <summary>
    /// Removes the selected preset after confirmation and saves the preset list at once.
    /// </summary>
    private void btDeletePreset_Click(object sender, EventArgs e)
    {
      if (cmbPresets.SelectedIndex== -1)
      {
        MessageBox.Show("Please select preset first.", "No preset selected", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      if (MessageBox.Show("Delete preset \"" + cmbPresets.Text + "\"?", "Delete confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
      {
        return;
      }
      cmbPresets.Items.RemoveAt(cmbPresets.SelectedIndex);
      cmbPresets.Text = "";
      _MainFunctions.SavePresets();
    }

    /// <summary>
    /// Applies the selected preset to the controls and then to the selected task. _ManualUpdate
    /// suppresses the per-control writes during SetCurrentOptions. Setting _PresetLoaded first
    /// makes the final ApplySettingsToTask store the preset name.
    /// </summary>
    private void btLoadPreset_Click(object sender, EventArgs e)
    {
      COptions opt = null;
      if (cmbPresets.SelectedIndex == -1)
      {
        MessageBox.Show("Please select preset first.", "No preset selected", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      try
      {
        // A failed cast leaves opt null, and the click ends without a message.
        opt = (COptions)((CTextItem)cmbPresets.SelectedItem).Data;
      }
      catch
      {
        // Empty name
        if (opt == null)
        {
          return;
        }
      }
      _PresetLoaded = true;
      this._ManualUpdate = true;
      _MainFunctions.SetCurrentOptions(opt, this.Controls);
      this._ManualUpdate = false;
      ApplySettingsToTask();
    }

    /// <summary>
    /// Explains in a message box why presets from Presets.ini cannot be saved or deleted, and how
    /// to move them into UserPresets.ini.
    /// </summary>
    private void btPresetHelp_Click(object sender, EventArgs e)
    {
      MessageBox.Show("Why are the Save & Delete button disabled?" + '\n' +
                      "" + '\n' +
                      "Since version 1.3.4 there are application defined presets and user defined presets.\n" +
                      "The application defined presets (saved in Presets.ini) are readonly and could be updated, i.e. overwritten by SmartFFmpeg via Internet.\n" +
                      "All user defined presets, that have been added via the Added-button are saved in the UserPresets.ini and can be modified and deleted.\n" +
                      "When upgrading from an earlier version to version 1.3.4 or later, initially ALL presets, even your own ones, are stored in the Presets.ini what makes them readonly.\n" +
                      "" + '\n' +
                      "Do the following:" + '\n' +
                      "1] Close SmartFFmpeg!" + '\n' +
                      "2] Edit Presets.ini and UserPresets.ini in a text editor." + '\n' +
                      "3] Cut(!) & Paste all presets you'd like to edit later, from Presets.ini to UserPresets ini, maintaining the structure!\n" +
                      "  I.e.: [PresetName] together with its following values and blank lines, that separate one preset from the next one.\n" +
                      "4] Save both files." + '\n' +
                      "Now you are able to load and modify all presets of UserPresets.ini and only load the presets of Presets.ini",
                      "What has changed here?", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
    #endregion

    #region Processing events
    /// <summary>
    /// Queues every row as a real conversion and resets any InfoOnly left over from file info runs.
    /// </summary>
    private void btRun_Click(object sender, EventArgs e)
    {
      this.TaskItemList = new List<CTaskItem>();
      foreach (ListViewItem lvi in lvwTasks.Items)
      {
        ((CTaskItem)lvi.Tag).InfoOnly = false;
        this.TaskItemList.Add((CTaskItem)lvi.Tag);
      }
      StartProcessing();
    }

    /// <summary>
    /// Sequencer for a run. StartProcessing calls it once with the index at -1, and CMainFunctions
    /// calls it through OnWorkFinished after each task. Each call finishes up the task at the
    /// current index, advances the index, and then starts the next task or ends the run. With two
    /// tasks: -1 becomes 0 and task 0 starts, then 1 and task 1 starts, then 2, where 2 + 1 &lt;= 2
    /// fails and the controls are re-enabled.
    /// </summary>
    private void _MainFunctions_WorkFinished()
    {
      DialogResult userInput;

      // Touch target with source file timestamp 
      if (ixTaskItemArray > -1 && ixTaskItemArray < TaskItemArray.Length && TaskItemArray[ixTaskItemArray].InfoOnly == false && chkTouchTarget.Checked == true)
      {
          // The bounds check skips the initial -1 call and an index at or past the end. The output
          // gets the input's last write time only when both files exist. Failures are logged to
          // the output window and do not stop the run.
          try
          {
              if (File.Exists(TaskItemArray[ixTaskItemArray].InputFilename) && File.Exists(TaskItemArray[ixTaskItemArray].OutputFilename))
              {
                  File.SetLastWriteTime(TaskItemArray[ixTaskItemArray].OutputFilename, File.GetLastWriteTime(TaskItemArray[ixTaskItemArray].InputFilename));
              }
          }
          catch (Exception ex)
          {
              OutputForm.GetInstance().AddLine("DateModified could not be copied from " + TaskItemArray[ixTaskItemArray].InputFilename + " to " + TaskItemArray[ixTaskItemArray].OutputFilename + ".\n" + ex.Message);
          }
      }
      // Now increment the ListView-Items counter
      ixTaskItemArray++;
      // And let's see if we're done
      if (ixTaskItemArray+1 <= TaskItemArray.Length)
      {
        // The output window is moved on to the next file before the overwrite check.
        OutputForm.GetInstance().NextFile();
        // An existing output prompts only when Overwrite is off and the task is not info-only. No
        // hands the task to SkipTask instead of RunTask, Cancel aborts the whole run, and Yes
        // falls through to RunTask.
        if ((TaskItemArray[ixTaskItemArray].InfoOnly == false) && (chkOverwrite.Checked == false) && (File.Exists(TaskItemArray[ixTaskItemArray].OutputFilename) == true))
        {
          userInput = MessageBox.Show("The output file\n" + TaskItemArray[ixTaskItemArray].OutputFilename + "\nexists. Overwrite?", "Overwrite output file", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
          if (userInput == DialogResult.No)
          {
            _MainFunctions.SkipTask();
            return;
          }
          else if (userInput == DialogResult.Cancel)
          {
            MainMenuAbortAll_Click(null, null);
            return;
          }
        }
        // TaskItemList and TaskItemArray hold the same tasks in the same order, and the controls
        // that could replace the list are locked, so this index reaches the same task.
        _MainFunctions.RunTask(TaskItemList[ixTaskItemArray]);
      }
      else
      {
        // All tasks are done or aborted: the output window goes idle, and the locked controls and
        // abort items are reset.
        OutputForm.GetInstance().SetIdle();
        EnableControls();
        MainMenuAbortAll.Enabled = false;
        MainMenuAbortCurrent.Enabled = false;
      }
    }
    #endregion

    #region Update Controls
    /// <summary>
    /// Appends the new version to the Update caption and shows the item; MainMenuUpdate_Click then
    /// starts the download.
    /// </summary>
    private void _UpdaterOnNewVersion(string p_Version)
    {
      MainMenuUpdate.Text += " to " + p_Version;
      MainMenuUpdate.Visible = true;
    }

    /// <summary>
    /// Second step of the update chain: once the main file arrives, the updater program is fetched.
    /// </summary>
    private void _UpdaterOnMainFileDownloaded()
    {
      _Updater.GetUpdaterFile();
    }

    /// <summary>
    /// Last step: starts SmartUpdater.exe by its bare file name. If starting fails, a message asks
    /// for the update to be repeated.
    /// </summary>
    private void _UpdaterOnUpdaterFileDownloaded()
    {
      try
      {
        Process.Start("SmartUpdater.exe");
      }
      catch
      {
        MessageBox.Show("The updater was downloaded but could not be started. Update has to be done once more.","Error.UpdateProcess", MessageBoxButtons.OK);
      }
    }

    /// <summary>
    /// Reports update errors in the output window, with a fallback text when no message is given.
    /// </summary>
    private void _UpdaterOnError(string p_Msg)
    {
      string msg = "An error occured while updating.\r\n";
      msg += (!string.IsNullOrEmpty(p_Msg)) ? p_Msg : "No more info, sorry. Try again later.";
      OutputForm.GetInstance().MakeVisible();
      OutputForm.GetInstance().AddLine(msg);
    }

    /// <summary>
    /// Downloads land as "#name#" in the program folder. The file is copied over the real list or
    /// presets file, and the temporary copy is deleted. Every completion, successful or not,
    /// increments _DownloadState. The fifth starts UpdatePresets; the sixth, from the presets
    /// download itself, no longer matches 5.
    /// </summary>
    private void _PresetUpdaterOnFileDownloaded(string filename)
    {
      try
      {
        File.Copy(Tools.GetExecutingPath() + "#" + filename + "#", Tools.GetExecutingPath() + filename, true);
        File.Delete(Tools.GetExecutingPath() + "#" + filename + "#");
      }
      catch (Exception ex)
      {
        OutputForm.GetInstance().MakeVisible();
        OutputForm.GetInstance().AddLine("The file " + filename + " was downloaded but could not be updated.\n" +
                ex.Message);
      }
      if (++_DownloadState == 5)
      {
        UpdatePresets();
      }
    }

    private void _PresetUpdaterOnError(string p_Msg)
    {
      // Messages containing "404" are not shown, so a list missing on the server stays silent; a
      // null message is shown with the fallback text. The count still increments, so a failed list
      // does not hold back the presets download.
      if (p_Msg == null || !p_Msg.Contains("404"))
      {
        string msg = "An error occured while downloading file.\r\n";
        msg += (!string.IsNullOrEmpty(p_Msg)) ? p_Msg : "No more info, sorry. Try again later.";
        OutputForm.GetInstance().MakeVisible();
        OutputForm.GetInstance().AddLine(msg);
      }
      if (++_DownloadState == 5)
      {
        UpdatePresets();
      }
    }
    
    /// <summary>
    /// Fetches the presets file through the same handlers and then reloads presets from it with
    /// LoadPresets.
    /// </summary>
    private void UpdatePresets()
    {
      _PresetsUpdater = new CUpdater(this.Version, CMainFunctions.BASE_URL, Tools.GetExecutingPath(), "", "", CMainFunctions.PRESET_FILENAME);
      _PresetsUpdater.OnFileDownloaded += new CUpdater.CUpdaterStringEvent(_PresetUpdaterOnFileDownloaded);
      _PresetsUpdater.OnError += new CUpdater.CUpdaterStringEvent(_PresetUpdaterOnError);
      _PresetsUpdater.AfterDownloadAction = s => { _MainFunctions.LoadPresets(); };
      _PresetsUpdater.GetMainFile();
    }
    #endregion

    /// <summary>
    /// Walks the control tree, descending into each GroupBox, and hooks ControlUpdated to every
    /// control whose Tag starts with "-", such as "-vcodec" or "-af volume". Types are compared
    /// exactly, and the TrackBar is not handled. Controls tagged "+Crop..." or "+TCOUT" are
    /// skipped; they feed the hidden "-vf crop" and "-t" boxes, which are hooked.
    /// </summary>
    private void SetUpdateEvents(Control.ControlCollection p_Controls)
    {
      foreach (Control ctrl in p_Controls)
      {
        if (ctrl.GetType() == typeof(GroupBox))
        {
          SetUpdateEvents(ctrl.Controls);
        }
        if (ctrl.Tag != null && ctrl.Tag.ToString().StartsWith("-"))
        {
          // Combo boxes are hooked for both selection and text changes, so typed text in the
          // editable cmbSize counts as well as a picked item.
          if (ctrl.GetType() == typeof(ComboBox))
          {
            ((ComboBox)ctrl).SelectedIndexChanged += new EventHandler(ControlUpdated);
            ((ComboBox)ctrl).TextChanged += new EventHandler(ControlUpdated);
          }
          if (ctrl.GetType() == typeof(TextBox))
          {
            ((TextBox)ctrl).TextChanged += new EventHandler(ControlUpdated);
          }
          if (ctrl.GetType() == typeof(CheckBox))
          {
            ((CheckBox)ctrl).CheckedChanged += new EventHandler(ControlUpdated);
          }
          if (ctrl.GetType() == typeof(NumericUpDown))
          {
            ((NumericUpDown)ctrl).ValueChanged += new EventHandler(ControlUpdated);
          }
        }
      }
      // Custom controls EXCEPT cmbPresets (MAIN controls handling presets)
      txtCustomInput.TextChanged += new EventHandler(ControlUpdated);
      txtCustomOutput.TextChanged += new EventHandler(ControlUpdated);
      txtOutput.TextChanged += new EventHandler(ControlUpdated);
    }

    /// <summary>
    /// Central change handler for option controls. When a format is picked with name suggestion on
    /// and a row selected, the output name gets a new extension. Then, unless the form is filling
    /// controls itself, the selected task is updated. Setting txtOutput here re-enters this
    /// handler, which then only applies the settings again.
    /// </summary>
    private void ControlUpdated(object sender, EventArgs e)
    {
      // Auto-filter output extension via AutoExtension();
        if (MainMenuSuggest.Checked && (sender.Equals(cmbFormat)) && (cmbFormat.SelectedItem != null && ((CTextItem)cmbFormat.SelectedItem).Data.ToString() != "") && (lvwTasks.SelectedItems.Count > 0))
      {
          // The new text is Tools.PathOf and Tools.PrefixOf of the old text, then a dot and the
          // extension AutoExtension finds for the format code, or the code itself when none is
          // known.
          txtOutput.Text = Tools.PathOf(txtOutput.Text) + Tools.PrefixOf(txtOutput.Text) + "." + AutoExtension(((CTextItem)cmbFormat.SelectedItem).Data.ToString());
      }
      // Controls still updating?
      if (_ManualUpdate == false)
      {
        ApplySettingsToTask();
      }
    }

    /// <summary>
    /// Combines the four crop boxes into the hidden "-vf crop" value in width:height:left:top
    /// order. Top 10, left 20, width 640 and height 360 give "640:360:20:10". If any box is empty
    /// or not an integer, the hidden box is cleared. Parsed values are written back in normal form,
    /// so "007" becomes "7", and that write raises this handler again.
    /// </summary>
    private void CroppingChanged(object sender, EventArgs e)
    {
      int newTop;
      int newLeft;
      int newWidth;
      int newHeight;

      bool failed = false;

      if (int.TryParse(txtCropTop.Text, out newTop))
      {
        txtCropTop.Text = newTop.ToString();
      }
      else
      {
        failed = true;
      }

      if (int.TryParse(txtCropLeft.Text, out newLeft))
      {
        txtCropLeft.Text = newLeft.ToString();
      }
      else
      {
        failed = true;
      }

      if (int.TryParse(txtCropWidth.Text, out newWidth))
      {
        txtCropWidth.Text = newWidth.ToString();
      }
      else
      {
        failed = true;
      }

      if (int.TryParse(txtCropHeight.Text, out newHeight))
      {
        txtCropHeight.Text = newHeight.ToString();
      }
      else
      {
        failed = true;
      }

      if (failed == false)
      {
        txtHiddenCropFilter.Text = txtCropWidth.Text + ":" + txtCropHeight.Text + ":" + txtCropLeft.Text + ":" + txtCropTop.Text;
      }
      else
      {
        txtHiddenCropFilter.Text = "";
      }
    }

    /// <summary>
    /// Turns the From and To timecodes (hh:mm:ss) into the hidden "-t" duration in seconds; txtTCIN
    /// itself carries "-ss". An empty From counts as zero, but To needs three numeric parts, so an
    /// empty To clears the duration. From 00:01:30 and To 00:05:00 give 300 - 90 = "210".
    /// </summary>
    private void TimecodesChanged(object sender, EventArgs e)
    {
      TimeSpan newTCIN = new TimeSpan(0, 0, 0);
      TimeSpan newTCOUT = new TimeSpan(0, 0, 0);

      int hH = 0;
      int hM = 0;
      int hS = 0;

      bool failed = false;

      string[] TCPart;

      TCPart = txtTCIN.Text.Split(':');

      if (TCPart.Length == 3)
      {
        if (!int.TryParse(TCPart[0], out hH) || !int.TryParse(TCPart[1], out hM) || !int.TryParse(TCPart[2], out hS))
        {
          failed = true;
        }
        if (!failed)
        {
          // This constructor takes days, hours, minutes and seconds, and the parts are not
          // range-checked, so 00:90:00 counts as 90 minutes.
          newTCIN = new TimeSpan(0, hH, hM, hS);
        }
      }
      else if (txtTCIN.Text == "")
      {
        newTCIN = new TimeSpan(0, 0, 0, 0);
      }
      else
      {
        failed = true;
      }

      TCPart = txtTCOUT.Text.Split(':');

      if (TCPart.Length == 3)
      {
        if (!int.TryParse(TCPart[0], out hH) || !int.TryParse(TCPart[1], out hM) || !int.TryParse(TCPart[2], out hS))
        {
          failed = true;
        }
        if (!failed)
        {
          newTCOUT = new TimeSpan(0, hH, hM, hS);
        }
      }
      else
      {
        failed = true;
      }

      if (failed == true)
      {
        txtHiddenDuration.Text = "";
      }
      else
      {
        txtHiddenDuration.Text = newTCOUT.Subtract(newTCIN).TotalSeconds.ToString();
      }
    }
    
    #region Various functions
    /// <summary>
    /// Appends items from a list file in the program folder to a combo box. Lines starting with '#'
    /// or lacking '|' are skipped. Each other line is read as data|text, with an optional third
    /// part used only by LearnAutoExtensions.
    /// </summary>
    private void FillControl(Control p_Control, string p_Filename, bool emptyFirst = false)
    {
      StreamReader sr;
      string line;
      string[] currentConfig;
      ComboBox control = p_Control as ComboBox;
      //
      // Set filenames
      //
      if (File.Exists(Tools.GetExecutingPath() + p_Filename) && control != null)
      {
        // emptyFirst resets the combo to a single blank entry, which lets the option stay unset.
        if (emptyFirst == true)
        {
            control.Items.Clear();
            control.Items.Add(new CTextItem("", ""));
        }
        sr = File.OpenText(Tools.GetExecutingPath() + p_Filename);
        while (!sr.EndOfStream)
        {
          line = sr.ReadLine();
          if (!line.StartsWith("#") && line.Contains("|"))
          {
            try
            {
              CTextItem newItem = new CTextItem();
              // A line "abc|Some text" gives Data "abc" and Text "Some text"; spaces around '|'
              // are kept in both parts.
              currentConfig = line.Split(new char[] { '|' }, 3);
              newItem.Data = currentConfig[0];
              newItem.Text = currentConfig[1];
              //
              control.Items.Add(newItem);
            }
            catch { }
          }
        }
        sr.Close();
      }
      else if (p_Filename.StartsWith("User"))
      {
          // A missing user file is created containing only a comment header that describes the
          // syntax. A missing app file only raises a warning.
          StreamWriter sw = File.CreateText(Tools.GetExecutingPath() + p_Filename);
          sw.WriteLine("# PLACE YOUR CUSTOM VALUES HERE");
          sw.WriteLine("# STICK TO THE SYNTAX:");
          sw.WriteLine("# FORMAT-TAG | TEXT SHOWN IN COMBO-BOX");
          sw.WriteLine();
          sw.Close();
      }
      else
      {
          MessageBox.Show("Cannot find the " + p_Filename + ". File should be in the same folder as the EXE!", "Missng " + p_Filename, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }
    
    /// <summary>
    /// Builds the format-to-extension map from the same list files. The key is the first part in
    /// lower case; the value is the third part in lower case if present, else the key. "abc|Some
    /// text|XYZ" maps abc to "xyz". A later file replaces an earlier entry for the same key, and an
    /// empty middle part is dropped, so "abc||xyz" maps abc to "abc".
    /// </summary>
    private void LearnAutoExtensions(ref Hashtable p_List, string p_Filename)
    {
      StreamReader sr;
      string line;
      string[] currentConfig;
      if (p_List == null)
      {
        p_List = new Hashtable();
      }

      if (File.Exists(Tools.GetExecutingPath() + p_Filename))
      {     
        sr = File.OpenText(Tools.GetExecutingPath() + p_Filename);
        while (!sr.EndOfStream)
        {
          line = sr.ReadLine();
          if (!line.StartsWith("#") && line.Contains("|"))
          {
            try
            {
              currentConfig = line.Split(new char[] { '|' }, 3, StringSplitOptions.RemoveEmptyEntries);
              if (currentConfig.Length > 0)
              {
                if (p_List.ContainsKey(currentConfig[0].ToLower()))
                {
                  p_List.Remove(currentConfig[0].ToLower());
                }
                p_List.Add(currentConfig[0].ToLower(), (currentConfig.Length > 2 ? currentConfig[2].ToLower() : currentConfig[0].ToLower()));
              }
            }
            catch { }
          }
        }
        sr.Close();
      }
    }

    /// <summary>
    /// Copies the current controls, the output name and, when _PresetLoaded is set, the preset name
    /// into the selected task. With zero or several selected rows it does nothing. Every
    /// ControlUpdated call outside _ManualUpdate phases ends here.
    /// </summary>
    private void ApplySettingsToTask()
    {
      COptions tr_opt;
      // Apply the current GUI controls options to the task
      if (lvwTasks.SelectedItems.Count != 1)
      {
        return; // multiple or none selected items
      }
      // Otherwise do the needed changes
      CTaskItem ti = (CTaskItem) lvwTasks.SelectedItems[0].Tag;
      tr_opt = _MainFunctions.ReadCurrentOptions(this.Controls, true);
      // Set the new values to the task
      ti.OutputFilename = txtOutput.Text;
      ti.Options = tr_opt;
      ti.PresetName = (_PresetLoaded == true ? cmbPresets.Text : "");
    }

    /// <summary>
    /// Creates a task for a file or folder path and selects its new row. Because _ManualUpdate is
    /// set while the row is selected, lvwTasks_SelectedIndexChanged does not load the new task into
    /// the controls. ApplySettingsToTask then copies the current controls into it, so each new task
    /// inherits the settings on screen.
    /// </summary>
    private void AddFileToList(string p_ObjectName)
    {
      CTaskItem newTaskItem;
      ListViewItem newLVI;
      //
      // Drop check
      if (System.IO.Directory.Exists(p_ObjectName))
      {
        DirectoryInfo dirInfo = new DirectoryInfo(p_ObjectName);
        // For a root such as "D:\", DirectoryInfo.Name equals FullName, which is how roots are
        // rejected.
        if (dirInfo.Name == dirInfo.FullName)
        {
          MessageBox.Show("Root paths cannot be added", "Path not allowed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
          return;
        }
      }
      newTaskItem = new CTaskItem();
      newLVI = new ListViewItem();
      newTaskItem.InputFilename = p_ObjectName;
      // A path that is neither an existing folder nor an existing file gets both flags false and
      // is still added.
      newTaskItem.IsDirectory = Directory.Exists(p_ObjectName);
      newTaskItem.IsFile = File.Exists(p_ObjectName);
      newTaskItem.Text = p_ObjectName;
      newLVI.Tag = newTaskItem;
      newLVI.Text = newTaskItem.ToString();
      _ManualUpdate = true;
      if (MainMenuSuggest.Checked)
      {
        if (newTaskItem.IsFile)
        {
            // Suggests the same folder and base name plus a dot, then the extension for the
            // selected format. "C:\v\clip.avi" with a format mapped to "xyz" gives
            // "C:\v\clip.xyz"; with the blank format it stays "C:\v\clip.".
            txtOutput.Text = Path.Combine(System.IO.Path.GetDirectoryName(p_ObjectName), System.IO.Path.GetFileNameWithoutExtension(p_ObjectName) + ".");
        }
        if (newTaskItem.IsDirectory)

        {
          // A folder task's suggestion is the folder path itself, followed by a dot and the
          // extension.
          txtOutput.Text = p_ObjectName + ".";
        }
        if(cmbFormat.SelectedItem != null && ((CTextItem)(cmbFormat.SelectedItem)).Data.ToString()!="")
        {
            txtOutput.Text += AutoExtension(((CTextItem)(cmbFormat.SelectedItem)).Data.ToString());
        }
      }
      else
      {
      // Without suggestions the previous output name is cleared, so it is not copied into the new
      // task.
      txtOutput.Text = "";
      }
      lvwTasks.Items.Add(newLVI).Selected = true;
      _ManualUpdate = false;
      ApplySettingsToTask();
      // Remembered as the starting folder of the add-file dialog.
      _MainFunctions.Config.General.LastFile = p_ObjectName;
    }

    /// <summary>
    /// Validates and starts a run over TaskItemList. The list must be non-empty, the menu's ffmpeg
    /// path must name an existing file, and every task that is not info-only needs an output name;
    /// any failure shows a message and nothing runs. It then locks the controls, snapshots the list
    /// and calls _MainFunctions_WorkFinished to start the first task.
    /// </summary>
    private void StartProcessing()
    {
      if (TaskItemList.Count == 0)
      {
        MessageBox.Show("Nothing to do.", "Task list empty", MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }
      if (MainMenuFFmpeg.Text == "")
      {
        MessageBox.Show("Please choose the FFmpeg.exe location first! This application needs FFmpeg.exe to run.", "FFmpeg.exe needed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      if (!System.IO.File.Exists(MainMenuFFmpeg.Text))
      {
        MessageBox.Show("The specified file " + MainMenuFFmpeg.Text + " was not found!", "Executable not found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      foreach (CTaskItem ti in this.TaskItemList)
      {
        if (ti.OutputFilename == "" && ti.InfoOnly == false)
        {
          MessageBox.Show("The output-file for " + ti.ToString() + " is missing.\nPlease specify an output!", "Output-file missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }
      }
      if (_MainFunctions.Config.General.AutoShowOutput == 1)
      {
        OutputForm.GetInstance().MakeVisible();
      }
      OutputForm.GetInstance().FileCount = this.TaskItemList.Count;
      DisableControls();
      MainMenuAbortAll.Enabled = true;
      MainMenuAbortCurrent.Enabled = true;
      // Do the processing
      TaskItemArray = this.TaskItemList.ToArray();
      // -1 makes the first _MainFunctions_WorkFinished call skip the timestamp step and advance to
      // task 0.
      ixTaskItemArray = -1;
      _MainFunctions_WorkFinished();
    }

    /// <summary>
    /// Sets State false on every registered wrapper; EnableControls sets it back to true when the
    /// run ends.
    /// </summary>
    private void DisableControls()
    {
      foreach (CGUIItem item in DisabledControlsList)
      {
        item.State = false;
      }
    }

    private void EnableControls()
    {
      foreach (CGUIItem item in DisabledControlsList)
      {
        item.State = true;
      }
    }

    /// <summary>
    /// Looks up the lower-cased format code in the learned map and returns its extension. When the
    /// map is missing or lacks the code, the code is returned unchanged. With "abc|Some text|xyz"
    /// learned, "ABC" returns "xyz", while an unknown "def" returns "def".
    /// </summary>
    private string AutoExtension(string p_FormatCode)
    {
      if (_ExtensionList != null && _ExtensionList.ContainsKey(p_FormatCode.ToLower()))
      {
        return _ExtensionList[p_FormatCode.ToLower()].ToString();
      }
      else
      {
        return p_FormatCode;
      }
    }    
    #endregion
  }
}
