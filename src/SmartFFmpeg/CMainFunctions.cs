/*
 * Runs the ffmpeg front end: it loads the settings and preset INI files into a preset combo box,
 * moves option values between option objects and the tagged controls of the main form, and runs
 * one task at a time on a background worker. RunTask picks the executable and arguments, writes a
 * file list for folder tasks and hands a ProcessStartInfo to the worker. The worker starts the
 * process, sends its stdout and stderr lines to the output window and forwards typed input to its
 * stdin. When the process ends, the completion handler stores the exit code, releases the process
 * and raises OnWorkFinished, which SkipTask also raises directly. ComboPresets must be set before
 * LoadConfig or LoadPresets, since both add items to it.
 */
namespace SmartFFmpeg
{
    using Welmeren;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Per-run state (process, input stream, temp file) belongs to the one task being run. The
    /// static settings and preset managers are replaced each time an instance is constructed.
    /// </summary>
    internal class CMainFunctions
    {
        /// <summary>
        /// Shared by every instance and recreated by each constructor call.
        /// </summary>
        private static CSmartFFmpegIni _Config = null;
        public static readonly string BASE_URL = "http://updates.example/SmartFFmpeg/Updates/";
        public static readonly string cfgECustomInput = "CustomInput";
        public static readonly string cfgECustomOutput = "CustomOutput";
        /// <summary>
        /// Built-in presets, read by LoadPresets and never written here.
        /// </summary>
        private static Welmeren.CIniManager _Presets = null;
        /// <summary>
        /// User presets, read by LoadPresets and rewritten in full by SavePresets.
        /// </summary>
        private static Welmeren.CIniManager _UserPresets = null;
        public static readonly string ACODECS_FILENAME = "ACodecs.txt";
        public static readonly string DIMENSIONS_FILENAME = "Dimensions.txt";
        public static readonly string FORMATS_FILENAME = "Formats.txt";
        public static readonly string PRESET_FILENAME = "Presets.ini";
        public static readonly string TARGETS_FILENAME = "Targets.txt";
        public static readonly string USER_ACODECS_FILENAME = "UserACodecs.txt";
        public static readonly string USER_DIMENSIONS_FILENAME = "UserDimensions.txt";
        public static readonly string USER_FORMATS_FILENAME = "UserFormats.txt";
        public static readonly string USER_PRESET_FILENAME = "UserPresets.ini";
        public static readonly string USER_TARGETS_FILENAME = "UserTargets.txt";
        public static readonly string USER_VCODECS_FILENAME = "UserVCodecs.txt";
        public static readonly string VCODECS_FILENAME = "VCodecs.txt";
        /// <summary>
        /// Accumulator shared across the recursive calls of ReadCurrentOptions; only the outermost
        /// call, with p_CreateNew true, creates a new one.
        /// </summary>
        private COptions NewOptions = null;
        private System.Windows.Forms.ComboBox _cmbPresets = null;
        private MainForm _Parent = null;

        private ProcessStartInfo		PSI = null;
        private Process					FFmpeg = null;
        private int						FFmpegExitCode = 0;
        /// <summary>
        /// The running process's stdin, set by the worker and cleared on completion. OF_KeyPressed
        /// writes to it only while it is non-null.
        /// </summary>
        private StreamWriter			InputStream = null;
        private System.ComponentModel.BackgroundWorker BGWorker = null;
        public WorkFinishedEvent OnWorkFinished = null;

        /// <summary>
        /// Taken from the task's TmpFile in RunTask for encoding tasks, and deleted by the worker
        /// after the process exits.
        /// </summary>
        private string					TempFile;

        /// <summary>
        /// Creates fresh settings and preset managers and wires the worker's handlers; nothing is
        /// read from disk until LoadConfig or LoadPresets is called.
        /// </summary>
        public CMainFunctions(MainForm p_ParentForm)
        {
            _Parent = p_ParentForm;

            _Config = new CSmartFFmpegIni();
            _Presets = new CIniManager(PRESET_FILENAME);
            _UserPresets = new CIniManager(USER_PRESET_FILENAME);

            BGWorker = new BackgroundWorker();
            BGWorker.DoWork += new DoWorkEventHandler(this.BGWorker_DoWork);
            BGWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.BGWorker_RunWorkerCompleted);

        }

        public CSmartFFmpegIni Config
        {
            get
            {
                return _Config;
            }
        }

        public System.Windows.Forms.ComboBox ComboPresets
        {
            set
            {
                _cmbPresets = value;
            }
        }

        /// <summary>
        /// Set to 0 when a run starts and to the process's real exit code in the completion
        /// handler.
        /// </summary>
        public int ExitCode
        {
            get
            {
                return FFmpegExitCode;
            }
            set
            {
                FFmpegExitCode = value;
            }
        }

        public bool IsWorkerBusy
        {
            get
            {
                return BGWorker.IsBusy;
            }
        }

        /// <summary>
        /// Reads the main INI and drops unknown keys from General. Every section other than General
        /// and Output is then treated as a user preset and appended to the combo. Only keys that
        /// start with "-", other than "-y", become options: a section with "-vcodec=libx264", "-y="
        /// and "Foo=1" yields one option.
        /// </summary>
        public void LoadConfig()
        {
            _Config.Load();
            _Config.General.RemoveObsolete();

            for (int i = 0; i < _Config.CountSections; ++i)
            {
                if (_Config[i].Name != _Config.General.Name && _Config[i].Name != _Config.Output.Name)
                {
                    COptions op = new COptions();
                    op.IsUserPreset = true;
                    for (int j = 0; j < _Config[i].CountElements; ++j)
                    {
                        if (_Config[i][j].Key != "-y" && _Config[i][j].Key.StartsWith("-"))
                        {
                            op.AddValue(_Config[i][j].Key, _Config[i][j].Value);
                        }
                    }
                    if (_Config[i]["CUSTOM"] != null)
                    {
                        op.CustomParamsOutput = _Config[i]["CUSTOM"].Value;
                    }
                    if (_Config[i][cfgECustomInput] != null)
                    {
                        op.CustomParamsInput = _Config[i][cfgECustomInput].Value;
                    }
                    // Checked after CUSTOM, so a CustomOutput entry replaces the CUSTOM value
                    // rather than adding to it.
                    if (_Config[i][cfgECustomOutput] != null)
                    {
                        op.CustomParamsOutput = _Config[i][cfgECustomOutput].Value;
                    }

                    Welmeren.CTextItem ti = new CTextItem(op, _Config[i].Name);
                    _cmbPresets.Items.Add(ti);
                }
            }
        }

        /// <summary>
        /// Removes every preset section, so only General and Output are written to the main INI.
        /// </summary>
        public void SaveConfig()
        {
            for (int i = 0; i < _Config.CountSections; ++i)
            {
                if (_Config[i].Name != _Config.General.Name && _Config[i].Name != _Config.Output.Name)
                {
                    // The post-decrement makes the next pass test the same index again. That index
                    // now holds the section that followed the removed one, which would otherwise
                    // be skipped.
                    _Config.RemoveSection(_Config[i--].Name);
                }
            }
            _Config.Save();
        }

        /// <summary>
        /// Rebuilds the combo from scratch, with built-in presets first and user presets after
        /// them. Clearing the combo discards any entries LoadConfig added earlier, so the order of
        /// calls decides whether those entries appear.
        /// </summary>
        public void LoadPresets()
        {
            _Presets.Clear();
            _Presets.ReadIni();

            _UserPresets.Clear();
            _UserPresets.ReadIni();

            _cmbPresets.Items.Clear();

            for (int i = 0; i < _Presets.CountSections; ++i)
            {
                COptions op = new COptions();
                op.IsUserPreset = false;
                for (int j = 0; j < _Presets[i].CountElements; ++j)
                {
                    if (_Presets[i][j].Key != "-y")
                    {
                        op.AddValue(_Presets[i][j].Key, _Presets[i][j].Value);
                    }
                }
                if (_Presets[i]["CUSTOM"] != null)
                {
                    op.CustomParamsOutput = _Presets[i]["CUSTOM"].Value;
                }
                if (_Presets[i][cfgECustomInput] != null)
                {
                    op.CustomParamsInput = _Presets[i][cfgECustomInput].Value;
                }

                // Unlike user presets, a built-in preset joins CUSTOM and CustomOutput.
                // CUSTOM="-a" with CustomOutput="-b" gives "-a -b"; with no CUSTOM the result is
                // just "-b".
                if (_Presets[i][cfgECustomOutput] != null)
                {
                    op.CustomParamsOutput = string.IsNullOrEmpty(op.CustomParamsOutput) ? "" : op.CustomParamsOutput + " ";
                    op.CustomParamsOutput += _Presets[i][cfgECustomOutput].Value;
                }

                Welmeren.CTextItem ti = new CTextItem(op, _Presets[i].Name);
                _cmbPresets.Items.Add(ti);
            }

            // User preset keys are copied without filtering, and a CUSTOM key is not consulted
            // here.
            for (int i = 0; i < _UserPresets.CountSections; ++i)
            {
                COptions op = new COptions();
                op.IsUserPreset = true;
                for (int j = 0; j < _UserPresets[i].CountElements; ++j)
                {
                    op.AddValue(_UserPresets[i][j].Key, _UserPresets[i][j].Value);
                }
                if (_UserPresets[i][cfgECustomInput] != null)
                {
                    op.CustomParamsInput = _UserPresets[i][cfgECustomInput].Value;
                }
                if (_UserPresets[i][cfgECustomOutput] != null)
                {
                    op.CustomParamsOutput = _UserPresets[i][cfgECustomOutput].Value;
                }

                Welmeren.CTextItem ti = new CTextItem(op, _UserPresets[i].Name);
                _cmbPresets.Items.Add(ti);
            }
        }

        /// <summary>
        /// Rewrites UserPresets.ini from the combo entries flagged as user presets, using each
        /// entry's text as the section name; built-in entries are not written.
        /// </summary>
        public void SavePresets()
        {
            if (_cmbPresets != null)
            {
                _UserPresets.Clear();
                COptions op = null;
                foreach (CTextItem ti in _cmbPresets.Items)
                {
                    op = (COptions)ti.Data;
                    if (op.IsUserPreset)
                    {
                        _UserPresets.AddSection(ti.Text);
                        for (int i = 0; i < op.Count; ++i)
                        {
                            // "-y" and "-threads" are never stored in a user preset.
                            if (op.GetKey(i) != "-y" && op.GetKey(i) != "-threads")
                            {
                                _UserPresets[ti.Text].AddElement(op.GetKey(i), op.GetValue(i));
                            }
                        }
                        // Custom strings are written only when they are non-empty.
                        if (op.CustomParamsInput != "")
                        {
                            _UserPresets[ti.Text].AddElement(cfgECustomInput, op.CustomParamsInput);
                        }
                        if (op.CustomParamsOutput != "")
                        {
                            _UserPresets[ti.Text].AddElement(cfgECustomOutput, op.CustomParamsOutput);
                        }
                    }
                }
            }
            _UserPresets.WriteIni();
        }

        /// <summary>
        /// Maps a stored priority number to a process priority by comparing it with the numeric Tag
        /// of each priority menu item on the main form. A value that matches none of the three tags
        /// gives Normal. A Tag that is not an integer makes int.Parse throw.
        /// </summary>
        public System.Diagnostics.ProcessPriorityClass IntToPriorityClass(int p_Input)
        {
            if (p_Input == int.Parse(_Parent.MainMenuPriorityAbove.Tag.ToString()))
            {
                return ProcessPriorityClass.AboveNormal;
            }
            if (p_Input == int.Parse(_Parent.MainMenuPriorityBelow.Tag.ToString()))
            {
                return ProcessPriorityClass.BelowNormal;
            }
            if (p_Input == int.Parse(_Parent.MainMenuPriorityIdle.Tag.ToString()))
            {
                return ProcessPriorityClass.Idle;
            }
            return ProcessPriorityClass.Normal;

        }

        /// <summary>
        /// Walks the controls and turns each enabled control with a non-empty Tag into an option
        /// keyed by that Tag. A combo supplies its selected item's data, with index 0 treated as no
        /// choice, or the typed text if the combo is editable. A text box supplies non-blank text,
        /// a checked check box adds a value-less flag, and a numeric box supplies any positive
        /// value.
        /// </summary>
        public COptions ReadCurrentOptions(System.Windows.Forms.Control.ControlCollection p_Controls, bool p_CreateNew)
        {
            if (p_CreateNew)
            {
                NewOptions = new COptions();
            }

            foreach (System.Windows.Forms.Control ctrl in p_Controls)
            {
                if (ctrl.GetType() == typeof(System.Windows.Forms.GroupBox))
                {
                    // Nested group boxes pass false so their controls are added to the same
                    // NewOptions.
                    ReadCurrentOptions(((GroupBox)ctrl).Controls, false);
                }
                if (ctrl.Enabled && ctrl.Tag != null && ctrl.Tag.ToString() != "")
                {
                    // ComboBox
                    if (ctrl.GetType() == typeof(ComboBox))
                    {
                        if (((ComboBox)ctrl).SelectedIndex > 0)
                        {
                            NewOptions.AddValue(ctrl.Tag.ToString(), ((CTextItem)((ComboBox)ctrl).SelectedItem).Data.ToString());
                        }
                        else if (((ComboBox)ctrl).DropDownStyle == ComboBoxStyle.DropDown && ((ComboBox)ctrl).Text != "")
                        {
                            NewOptions.AddValue(ctrl.Tag.ToString(), ((ComboBox)ctrl).Text);
                        }
                    }
                    // TextBox
                    if (ctrl.GetType() == typeof(System.Windows.Forms.TextBox) && ((System.Windows.Forms.TextBox)ctrl).Text.Trim() != "")
                    {
                        NewOptions.AddValue(ctrl.Tag.ToString(), ((System.Windows.Forms.TextBox)ctrl).Text);
                    }
                    // CheckBox
                    if (ctrl.GetType() == typeof(System.Windows.Forms.CheckBox) && ((System.Windows.Forms.CheckBox)ctrl).Checked)
                    {
                        NewOptions.AddValue(ctrl.Tag.ToString(), "");
                    }
                    // NumericUpDown
                    if (ctrl.GetType() == typeof(System.Windows.Forms.NumericUpDown) && ((System.Windows.Forms.NumericUpDown)ctrl).Value > 0)
                    {
                        NewOptions.AddValue(ctrl.Tag.ToString(), ((System.Windows.Forms.NumericUpDown)ctrl).Value.ToString());
                    }
                }
            }

            // Also runs in the nested calls; the result is the same because both values come
            // straight from the form.
            NewOptions.CustomParamsInput = _Parent.txtCustomInput.Text;
            NewOptions.CustomParamsOutput = _Parent.txtCustomOutput.Text;

            return NewOptions;
        }

        /// <summary>
        /// The reverse of ReadCurrentOptions: writes option values into the tagged controls and
        /// recurses into group boxes. Every tagged control is overwritten, so a key missing from
        /// the options resets that control. "-y" controls are left alone, and disabled controls are
        /// written too.
        /// </summary>
        public void SetCurrentOptions(COptions p_Options, System.Windows.Forms.Control.ControlCollection p_Controls)
        {
            string _value;
            bool _found;

            foreach (System.Windows.Forms.Control ctrl in p_Controls)
            {
                if (ctrl.GetType() == typeof(System.Windows.Forms.GroupBox))
                {
                    SetCurrentOptions(p_Options, ((GroupBox)ctrl).Controls);
                }
                if (ctrl.Tag != null && ctrl.Tag.ToString() != "" && ctrl.Tag.ToString() != "-y")
                {
                    // ComboBox
                    if (ctrl.GetType() == typeof(ComboBox))
                    {
                        ((ComboBox)ctrl).SelectedIndex = 0;
                        ((ComboBox)ctrl).Text = "";
                        // Index 0 is selected first as the no-choice entry. Then the item whose
                        // data text equals the option value is selected. An editable combo with no
                        // match shows the raw value instead.
                        _found = false;
                        _value = p_Options.GetValue(ctrl.Tag.ToString());
                        foreach (Welmeren.CTextItem ti in ((ComboBox)ctrl).Items)
                        {
                            if (ti.Data.ToString() == _value)
                            {
                                ((ComboBox)ctrl).SelectedItem = ti;
                                _found = true;
                            }
                        }
                        if (!_found && ((ComboBox)ctrl).DropDownStyle == ComboBoxStyle.DropDown)
                        {
                            ((ComboBox)ctrl).Text = _value;
                        }
                    }
                    // TextBox
                    if (ctrl.GetType() == typeof(System.Windows.Forms.TextBox))
                    {
                        ((System.Windows.Forms.TextBox)ctrl).Text = p_Options.GetValue(ctrl.Tag.ToString());
                    }
                    // CheckBox
                    if (ctrl.GetType() == typeof(System.Windows.Forms.CheckBox))
                    {
                        ((CheckBox)ctrl).Checked = (p_Options.GetValue(ctrl.Tag.ToString()) == "");
                    }
                    // NumericUpDown
                    if (ctrl.GetType() == typeof(System.Windows.Forms.NumericUpDown))
                    {
                        // The value is parsed as an integer and raised to the control's Minimum:
                        // with Minimum 0, a stored "-5" shows as 0. Text that is not an integer
                        // makes Convert throw.
                        _value = p_Options.GetValue(ctrl.Tag.ToString());
                        ((System.Windows.Forms.NumericUpDown)ctrl).Value = Convert.ToInt32(Math.Max(Convert.ToInt32(_value), ((System.Windows.Forms.NumericUpDown)ctrl).Minimum));
                    }
                }
            }
            _Parent.txtCustomInput.Text = p_Options.CustomParamsInput;
            _Parent.txtCustomOutput.Text = p_Options.CustomParamsOutput;
        }

        /// <summary>
        /// Raises OnWorkFinished without starting a process, the same notification a finished run
        /// produces.
        /// </summary>
        public void SkipTask()
        {
            if (OnWorkFinished != null)
            {
                OnWorkFinished();
            }
        }

        /// <summary>
        /// Chooses the executable and arguments, checks that the executable exists, writes the file
        /// list for folder tasks and starts the worker. If the executable is missing, it shows an
        /// error and returns without raising OnWorkFinished. RunWorkerAsync throws if the worker is
        /// still busy, so callers check IsWorkerBusy first.
        /// </summary>
        public void RunTask(CTaskItem p_TaskItem)
        {
            string File = "";
            string Arguments = "";

            // Info-only tasks prefer ffprobe.exe from ffmpeg's folder, passing only the quoted
            // input. Without ffprobe, ffmpeg is given the input with -i and no output.
            if (p_TaskItem.InfoOnly)
            {
                File = Welmeren.Tools.PathOf(_Parent.MainMenuFFmpeg.Text) + "ffprobe.exe";
                if (System.IO.File.Exists(File))
                {
                    // ffprobe.exe
                    Arguments = "\"" + p_TaskItem.InputFilename + "\"";
                }
                else
                {
                    // ffmpeg.exe
                    File = _Parent.MainMenuFFmpeg.Text;
                    Arguments = "-i \"" + p_TaskItem.InputFilename + "\"";
                }
            }
            else
            {
                File = _Parent.MainMenuFFmpeg.Text;
                Arguments = p_TaskItem.ParamString;
                TempFile = p_TaskItem.TmpFile;
            }

            if (!System.IO.File.Exists(File))
            {
                System.Windows.Forms.MessageBox.Show("The specified file " + File + " was not found!", "Executable not found", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            if (p_TaskItem.IsDirectory)
            {
                // The list is written before the worker starts, so the file is complete when the
                // process runs.
                CreateFileList(p_TaskItem);
            }

            //// create the process info for the transcoding process
            PSI = new ProcessStartInfo();
            PSI.CreateNoWindow = true;
            PSI.UseShellExecute = false;
            // Stdin is redirected so typed keys can be forwarded, and stdout and stderr so their
            // lines reach the output window. Redirection requires UseShellExecute to be false.
            PSI.RedirectStandardInput = true;
            PSI.RedirectStandardOutput = true;
            PSI.RedirectStandardError = true;
            PSI.FileName = File;
            PSI.Arguments = Arguments;

            // prep and run the ffmpeg process
            BGWorker.RunWorkerAsync(PSI);
        }

        /// <summary>
        /// Runs on a worker thread. It subscribes to key presses, starts the process with
        /// asynchronous line reading on both pipes, sets its priority, blocks until it exits and
        /// then deletes the temp file.
        /// </summary>
        void BGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            OutputForm.GetInstance().KeyPressed += new OutputForm.VoidVoidDelegate(OF_KeyPressed);
            // do the actual transcoding
            FFmpeg = new Process();
            // Cleared before the run; the completion handler replaces it with the real exit code.
            FFmpegExitCode = 0;

            // open the transcoding process and begin redirecting output and error
            FFmpeg.OutputDataReceived += new DataReceivedEventHandler(FFmpeg_OutputDataReceived);
            FFmpeg.ErrorDataReceived += new DataReceivedEventHandler(FFmpeg_ErrorDataReceived);
            FFmpeg.StartInfo = (System.Diagnostics.ProcessStartInfo)e.Argument;
            FFmpeg.Start();
            FFmpeg.BeginOutputReadLine();
            FFmpeg.BeginErrorReadLine();
            InputStream = FFmpeg.StandardInput;
            try
            {
                // Setting the priority throws if the process has already ended; the catch lets the
                // wait and the cleanup still run.
                FFmpeg.PriorityClass = IntToPriorityClass(Config.General.Priority);
            }
            catch (InvalidOperationException)
            {
                // ffmpeg has already exited
            }
            // The parameterless WaitForExit also waits for the redirected streams to reach end of
            // file, so every line has been delivered when it returns.
            FFmpeg.WaitForExit();

            // Runs on the worker thread before the completion handler.
            CleanupTempFile(TempFile);
        }

        void FFmpeg_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            // Both streams go to the same window. e.Data is null once a stream closes, and that
            // null is passed on as well.
            OutputForm.GetInstance().AddLine(e.Data);
        }

        void FFmpeg_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            OutputForm.GetInstance().AddLine(e.Data);
        }

        void OF_KeyPressed()
        {
            // write[key press] + [enter]
            if (InputStream != null)
            {
                // Sends the window's whole input buffer as one line; this handler is subscribed
                // only for the duration of a run.
                InputStream.WriteLine(OutputForm.GetInstance().InputBuffer);
            }
        }

        /// <summary>
        /// Runs after DoWork returns. AbortProcessing also calls it directly when no process
        /// exists, with null sender and e, which are not used.
        /// </summary>
        void BGWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            OutputForm.GetInstance().AddLine("");
            // Removing a new delegate instance works because delegates compare equal by target and
            // method.
            OutputForm.GetInstance().KeyPressed -= new OutputForm.VoidVoidDelegate(OF_KeyPressed);
            InputStream = null;

            if (FFmpeg != null)
            {
                // The exit code is read before Close, because Close releases the process handle.
                FFmpegExitCode = FFmpeg.ExitCode;
                FFmpeg.Close();
                FFmpeg = null;
            }

            if (OnWorkFinished != null)
                OnWorkFinished();
        }

        /// <summary>
        /// Kills the running process. The worker then returns from WaitForExit, and the normal
        /// completion path raises OnWorkFinished. Kill throws InvalidOperationException if the
        /// process has already exited; in that case only cancellation is requested.
        /// </summary>
        public void AbortProcessing()
        {
            if (FFmpeg != null)
            {
                try
                {
                    FFmpeg.Kill();
                }
                catch (System.InvalidOperationException)
                {
                    if (BGWorker != null)
                    {
                        try
                        {
                            BGWorker.CancelAsync();
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else if (!BGWorker.IsBusy)
            {
                BGWorker_RunWorkerCompleted(null, null);
            }
        }

        public bool MenuItemShowFileInfoEnabled(Object item)
        {
            // File.Exists is false for folders, so folder tasks and non-task items both give
            // false.
            return (item is CTaskItem) && System.IO.File.Exists(((CTaskItem)item).InputFilename);
        }

        /// <summary>
        /// Appends one line per file in the task's folder to its temp file, in culture-aware sorted
        /// order. Directory.GetFiles does not include subfolders.
        /// </summary>
        private void CreateFileList(CTaskItem folder)
        {
            using (System.IO.StreamWriter fs = System.IO.File.AppendText(folder.TmpFile))
            {
                try
                {
                    List<string> files = new List<string>(Directory.GetFiles(folder.InputFilename));
                    files.Sort(delegate(string file1, string file2)
                    {
                        return file1.CompareTo(file2);
                    });

                    files.ForEach(delegate(string file)
                    {
                        // Each single quote becomes '\'' (close, escaped quote, reopen), so
                        // a'b.mp4 is written as file '...a'\''b.mp4'.
                        fs.WriteLine("file '" + file.Replace("'", "'\\''") + "'");
                    });

                    fs.Close();
                }
                catch (Exception e)
                {
                    OutputForm.GetInstance().AddLine("----------");
                    OutputForm.GetInstance().AddLine("Error while creating the file list for: " + folder.InputFilename);
                    OutputForm.GetInstance().AddLine(e.Message);
                    OutputForm.GetInstance().AddLine("----------");
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Null or empty means the task had no temp file. Delete failures are logged to the output
        /// window rather than breaking the worker.
        /// </summary>
        private void CleanupTempFile(string file)
        {
            if (string.IsNullOrEmpty(file))
            {
                return;
            }

            try
            {
                System.IO.File.Delete(file);
            }
            catch (Exception e)
            {
                OutputForm.GetInstance().AddLine("----------");
                OutputForm.GetInstance().AddLine("Error when deleting temp file: " + file);
                OutputForm.GetInstance().AddLine(e.Message);
                OutputForm.GetInstance().AddLine("----------");
            }
        }

        /// <summary>
        /// Callback raised when a run finishes, when a task is skipped, or when an abort finds no
        /// process.
        /// </summary>
        public delegate void WorkFinishedEvent();
    }
}
