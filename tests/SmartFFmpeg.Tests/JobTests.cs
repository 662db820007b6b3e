/*
 * Drives the program's main window the way a user would, through the TestForm helpers: it drops
 * files and folders on the task list, sets controls and clicks buttons or menu items. The tests
 * then check a task's ffmpeg parameter string, the files that real ffmpeg runs leave in a
 * temporary folder, the text of the output window and the ini files the window writes on closing.
 * A few tests call CUpdater against a local folder given as a file URL. The last test feeds ffmpeg
 * output lines straight to the output window. Each test that makes a temporary folder deletes it
 * as its last step.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Welmeren;
using Xunit;

namespace SmartFFmpeg.Tests
{
    public class JobTests
    {
        [Fact]
        public void FileTaskArgumentsComeFromTheControls()
        {
            string l_Folder = TestForm.TempFolder();
            string l_Input = Path.Combine(l_Folder, "in.avi");
            // The input only has to exist: this test builds the parameter string and runs no
            // ffmpeg, so an empty file is enough.
            File.WriteAllText(l_Input, "");
            using (MainForm l_Form = TestForm.Open())
            {
                l_Form.Drop(l_Input);
                l_Form.Select("cmbVCodec", "libx264");
                l_Form.Select("cmbSize", "1280x720");
                l_Form.Get<TextBox>("txtVideoBitrate").Text = "2000";
                l_Form.Get<TextBox>("txtCropWidth").Text = "100";
                l_Form.Get<TextBox>("txtCropHeight").Text = "80";
                l_Form.Get<TextBox>("txtCropLeft").Text = "10";
                l_Form.Get<TextBox>("txtCropTop").Text = "20";
                l_Form.Get<TextBox>("txtVolume").Text = "125";
                l_Form.Get<TextBox>("txtTCIN").Text = "00:00:05";
                l_Form.Get<TextBox>("txtTCOUT").Text = "00:01:00";
                l_Form.Get<CheckBox>("chkDeinterlace").Checked = true;
                l_Form.txtCustomInput.Text = "-re";
                l_Form.txtCustomOutput.Text = "-movflags faststart";
                l_Form.Get<TextBox>("txtOutput").Text = "/tmp/out.mp4";
                // One dropped file gives one task, and its parameter string is read after all the
                // controls are set, so it reflects their values at that moment.
                string l_Params = l_Form.Tasks().Single().ParamString;

                // Custom input parameters come before -i, and custom output parameters come right
                // after the quoted input; the two spaces after -i are part of the string the task
                // builds.
                Assert.StartsWith("-re -i  \"" + l_Input + "\" -movflags faststart ", l_Params);
                Assert.Contains("-vcodec libx264 ", l_Params);
                // The bitrate box holds kilobits, so 2000 is written as 2000k.
                Assert.Contains("-vb 2000k ", l_Params);
                Assert.Contains("-ss 00:00:05 ", l_Params);
                // -t carries a length, not an end point: TCOUT 00:01:00 is 60 s, and minus TCIN
                // 00:00:05 that gives 55.
                Assert.Contains("-t 55 ", l_Params);
                // Crop, scale and deinterlace are joined into one filter chain in that order. Crop
                // takes width:height:left:top from the four boxes, the size 1280x720 becomes
                // scale=1280:720, and the checkbox adds yadif.
                Assert.Contains("-vf crop=100:80:10:20,scale=1280:720,yadif ", l_Params);
                // All video filters must travel in a single -vf option.
                Assert.Single(Regex.Matches(l_Params, "-vf "));
                // The volume box is a percentage: 125 becomes the factor 1.25.
                Assert.Contains("-af volume=1.25 ", l_Params);
                // -y lets ffmpeg overwrite an existing output, and the quoted output file ends the
                // string.
                Assert.EndsWith(" -y \"/tmp/out.mp4\"", l_Params);
            }
            Directory.Delete(l_Folder, true);
        }

        [Fact]
        public void DroppedFilesBecomeTasksWithSuggestedOutputNames()
        {
            string l_Folder = TestForm.TempFolder();
            string[] l_Inputs = { Path.Combine(l_Folder, "a.mp4"), Path.Combine(l_Folder, "b.avi") };
            File.WriteAllText(l_Inputs[0], "");
            File.WriteAllText(l_Inputs[1], "");
            using (MainForm l_Form = TestForm.Open())
            {
                // Suggestion is switched on and the format chosen before the drop, so each task
                // gets its output name as the files arrive.
                l_Form.Item("MainMenuSuggest").PerformClick();
                l_Form.Select("cmbFormat", "matroska");
                l_Form.Drop(l_Inputs);
                Assert.Equal(l_Inputs, l_Form.Tasks().Select(p_Task => p_Task.InputFilename));
                // A suggested name keeps the input's folder and name and takes the format's
                // extension: matroska gives .mkv.
                Assert.Equal(new[] { Path.Combine(l_Folder, "a.mkv"), Path.Combine(l_Folder, "b.mkv") }, l_Form.Tasks().Select(p_Task => p_Task.OutputFilename));
            }
            Directory.Delete(l_Folder, true);
        }

        [Fact]
        public void RunConvertsEachTaskAndKeepsTheFileTimestamps()
        {
            string l_Folder = TestForm.TempFolder();
            string[] l_Inputs = { TestForm.Clip(Path.Combine(l_Folder, "a.mp4")), TestForm.Clip(Path.Combine(l_Folder, "b.mp4")) };
            DateTime l_Time = new DateTime(2001, 2, 3, 4, 5, 6);
            // The two inputs get different times, so the check shows that each output takes its
            // own input's time rather than one shared value.
            File.SetLastWriteTime(l_Inputs[0], l_Time);
            File.SetLastWriteTime(l_Inputs[1], l_Time.AddDays(1));
            using (MainForm l_Form = TestForm.Open())
            {
                l_Form.Item("MainMenuSuggest").PerformClick();
                l_Form.Select("cmbFormat", "avi");
                l_Form.Drop(l_Inputs);
                // chkTouchTarget makes the run give each output the last write time of its input.
                l_Form.Get<CheckBox>("chkTouchTarget").Checked = true;
                l_Form.Run(l_Form.Get<Button>("btRun").PerformClick);
            }
            // The outputs are checked after the form is disposed; both tasks ran from one click of
            // RUN.
            Assert.Equal(l_Time, File.GetLastWriteTime(Path.Combine(l_Folder, "a.avi")));
            Assert.Equal(l_Time.AddDays(1), File.GetLastWriteTime(Path.Combine(l_Folder, "b.avi")));
            Directory.Delete(l_Folder, true);
        }

        [Fact]
        public void AbortAllStopsFfmpegAndRunsNoFurtherTask()
        {
            string l_Folder = TestForm.TempFolder();
            // A 60-second clip read with -re, at its own frame rate, keeps the first task busy
            // long enough to abort it while it runs.
            string l_Slow = TestForm.Clip(Path.Combine(l_Folder, "a.mp4"), 60);
            using (MainForm l_Form = TestForm.Open())
            {
                l_Form.Item("MainMenuSuggest").PerformClick();
                l_Form.Select("cmbFormat", "avi");
                l_Form.txtCustomInput.Text = "-re";
                l_Form.Drop(l_Slow, TestForm.Clip(Path.Combine(l_Folder, "b.mp4")));
                l_Form.Get<Button>("btRun").PerformClick();
                // A progress line starting with frame= shows that ffmpeg is already encoding
                // before the abort.
                Assert.True(TestForm.WaitFor(() => OutputForm.GetInstance().Get<TextBox>("OutputLine").Text.StartsWith("frame=")));

                l_Form.Run(l_Form.Item("MainMenuAbortAll").PerformClick);
                // The second task was never started, so its output was never made.
                Assert.False(File.Exists(Path.Combine(l_Folder, "b.avi")));
                // Once the run has ended, the abort menu item is disabled again.
                Assert.False(l_Form.Item("MainMenuAbortAll").Enabled);
            }
            Directory.Delete(l_Folder, true);
        }

        [Fact]
        public void DirectoryTaskJoinsTheFolderFiles()
        {
            string l_Folder = TestForm.TempFolder();
            string l_Clips = Directory.CreateDirectory(Path.Combine(l_Folder, "clips")).FullName;
            // The apostrophe puts a quote character into a file name that goes into the list the
            // concat input reads.
            TestForm.Clip(Path.Combine(l_Clips, "it's.mp4"));
            TestForm.Clip(Path.Combine(l_Clips, "a.mp4"));
            using (MainForm l_Form = TestForm.Open())
            {
                l_Form.Select("cmbVCodec", "copy");
                l_Form.Select("cmbACodec", "copy");
                // Dropping a folder gives a single task that joins the files inside it.
                l_Form.Drop(l_Clips);
                l_Form.Get<TextBox>("txtOutput").Text = Path.Combine(l_Folder, "joined.mp4");
                CTaskItem l_Task = l_Form.Tasks().Single();
                // The task's input is its temporary list file, read with the concat format; -safe
                // 0 lets that list hold absolute paths.
                Assert.StartsWith("-f concat -safe 0  -i  \"" + l_Task.TmpFile + "\" ", l_Task.ParamString);

                l_Form.Run(l_Form.Get<Button>("btRun").PerformClick);
                // With both codecs set to copy, two 1-second clips joined give about 2 seconds;
                // the range allows for container rounding.
                double l_Seconds = double.Parse(TestForm.Tool("ffprobe", "-show_entries format=duration -of csv=p=0 \"" + l_Task.OutputFilename + "\""), CultureInfo.InvariantCulture);
                Assert.InRange(l_Seconds, 1.9, 2.2);
                // The temporary list is removed once the run is over.
                Assert.False(File.Exists(l_Task.TmpFile));
            }
            Directory.Delete(l_Folder, true);
        }

        [Fact]
        public void ProcessThisTaskConvertsAClipAndShowFileInfoDescribesIt()
        {
            string l_Folder = TestForm.TempFolder();
            string l_Output = Path.Combine(l_Folder, "out.avi");
            using (MainForm l_Form = TestForm.Open())
            {
                l_Form.Drop(TestForm.Clip(Path.Combine(l_Folder, "in.mp4")));
                l_Form.Select("cmbVCodec", "mjpeg");
                l_Form.Get<TextBox>("txtOutput").Text = l_Output;
                // The context menu item converts the selected task on its own, and Run waits for
                // it to finish.
                l_Form.Run(l_Form.Item("ctxMenu1ProcessThis").PerformClick);
                // ffprobe lists the stream codecs of the result, which must include the chosen
                // mjpeg.
                Assert.Contains("mjpeg", TestForm.Tool("ffprobe", "-show_entries stream=codec_name -of csv=p=0 \"" + l_Output + "\""));

                // Clearing the window and deleting the output first means the text and the missing
                // file checked below come from the file info call alone.
                OutputForm.GetInstance().Clear();
                File.Delete(l_Output);
                l_Form.Run(l_Form.Item("ctxMenu1ShowFileInfo").PerformClick);
                // The 1-second clip shows as Duration 00:00:01, and showing file info writes no
                // output file.
                Assert.Contains("Duration: 00:00:01", OutputForm.GetInstance().Get<TextBox>("Output").Text);
                Assert.False(File.Exists(l_Output));
            }
            Directory.Delete(l_Folder, true);
        }

        [Fact]
        public void KeysTypedAfterARunReachNoFfmpeg()
        {
            string l_Folder = TestForm.TempFolder();
            using (MainForm l_Form = TestForm.Open())
            {
                l_Form.Drop(TestForm.Clip(Path.Combine(l_Folder, "in.mp4")));
                l_Form.Get<TextBox>("txtOutput").Text = Path.Combine(l_Folder, "out.avi");
                l_Form.Run(l_Form.Get<Button>("btRun").PerformClick);
                // A key pressed in the output window after the run has ended is kept in the
                // window's input buffer instead of reaching an ffmpeg process.
                TestForm.Raise(OutputForm.GetInstance().Get<TextBox>("Output"), "OnKeyPress", new KeyPressEventArgs('x'));
                Assert.Equal("x", OutputForm.GetInstance().InputBuffer);
            }
            Directory.Delete(l_Folder, true);
        }

        [Fact]
        public void InfoShowsTheFfmpegVersion()
        {
            using (MainForm l_Form = TestForm.Open())
            {
                l_Form.Run(l_Form.Item("showFfmpegVersionToolStripMenuItem").PerformClick);
                Assert.StartsWith("ffmpeg version ", OutputForm.GetInstance().Get<TextBox>("Output").Text);
            }
        }

        [Fact]
        public void AboutShowsTheVersionAndTheHistory()
        {
            string l_Version = null;
            string l_History = null;
            using (MainForm l_Form = TestForm.Open())
            using (Timer l_Timer = new Timer())
            {
                // Every 100 ms the timer looks for the About window from the message loop, reads
                // its texts and closes it, so the test goes on even if the click does not return
                // until the window is closed.
                l_Timer.Interval = 100;
                l_Timer.Tick += (p_Sender, p_Args) =>
                {
                    AboutForm l_About = Application.OpenForms.OfType<AboutForm>().FirstOrDefault();
                    // The window can be among the open forms before it is shown, so its texts are
                    // read only once it is visible.
                    if (l_About != null && l_About.Visible)
                    {
                        l_Timer.Stop();
                        l_Version = l_About.Get<Label>("lblVersion").Text;
                        l_History = l_About.Get<TextBox>("txtHistory").Text;
                        l_About.Close();
                    }
                };
                l_Timer.Start();
                l_Form.Item("MainMenuAbout").PerformClick();
            }
            // These checks run after the form is disposed, on the values the tick handler saved.
            Assert.StartsWith("Assembly-Version: 1.3.4", l_Version);
            Assert.Contains("UserPresets.ini", l_History);
        }

        [Fact]
        public void PresetsAreSavedReloadedAndLoadedIntoTheControls()
        {
            using (MainForm l_Form = TestForm.Open())
            {
                ComboBox l_Presets = l_Form.Get<ComboBox>("cmbPresets");
                l_Form.Select("cmbACodec", "libvorbis");
                l_Form.txtCustomOutput.Text = "-shortest";
                l_Presets.Text = "Mine";
                l_Form.Get<Button>("btAddPreset").PerformClick();
                // Adding a preset writes the user preset file next to the program's assembly, and
                // that file holds only user presets, none of the built-in ones.
                string l_Written = File.ReadAllText(Path.Combine(TestForm.Folder, CMainFunctions.USER_PRESET_FILENAME));
                Assert.Contains("[Mine]", l_Written);
                Assert.DoesNotContain("[MP4 H.264 / AAC]", l_Written);

                // Reloading the list reads Mine back from that file, marked as a user preset and
                // with its custom output parameters.
                l_Form.Functions().LoadPresets();
                CTextItem l_Mine = l_Presets.Items.Cast<CTextItem>().Single(p_Item => p_Item.Text == "Mine");
                Assert.True(((COptions)l_Mine.Data).IsUserPreset);
                Assert.Equal("-shortest", ((COptions)l_Mine.Data).CustomParamsOutput);

                // The controls are first changed away from the preset, so loading it visibly puts
                // libvorbis and -shortest back.
                l_Form.Select("cmbACodec", "aac");
                l_Form.txtCustomOutput.Text = "";
                l_Presets.SelectedItem = l_Mine;
                l_Form.Get<Button>("btLoadPreset").PerformClick();
                Assert.Equal("libvorbis", ((CTextItem)l_Form.Get<ComboBox>("cmbACodec").SelectedItem).Data);
                Assert.Equal("-shortest", l_Form.txtCustomOutput.Text);
            }
        }

        [Fact]
        public void ClosingSavesTheOptionsAndTheNextStartShowsThem()
        {
            // OldKey is an extra key in the General section; the file written on closing must not
            // keep it.
            using (MainForm l_Form = TestForm.Open("OldKey=1\n"))
            {
                l_Form.Item("MainMenuPriorityBelow").PerformClick();
                l_Form.Item("MainMenuSuggest").PerformClick();
                // The window position is saved with the other options on Close.
                l_Form.Left = 40;
                l_Form.Top = 30;
                l_Form.Close();
            }
            string l_Ini = File.ReadAllText(Path.Combine(TestForm.Folder, "SmartFFmpeg.ini"));
            Assert.Contains("Priority=1", l_Ini);
            Assert.Contains("SuggestOutputFilename=1", l_Ini);
            Assert.Contains("PositionX=40", l_Ini);
            Assert.DoesNotContain("OldKey", l_Ini);

            // Show, unlike Open, keeps the ini the first window wrote, so the second window starts
            // from the saved options.
            using (MainForm l_Form = TestForm.Show())
            {
                Assert.True(l_Form.Item("MainMenuPriorityBelow").Checked);
                Assert.True(l_Form.Item("MainMenuSuggest").Checked);
                Assert.Equal(30, l_Form.Top);
            }
        }

        [Fact]
        public void OldPresetsMoveToUserPresets()
        {
            // The [Old] section puts a preset inside the main settings file.
            using (MainForm l_Form = TestForm.Open("[Old]\n-f=avi\n"))
            {
                // the startup download of Presets.ini reloads the list
                l_Form.Functions().LoadPresets();
                Assert.Contains("Old", l_Form.Get<ComboBox>("cmbPresets").Items.Cast<object>().Select(p_Item => p_Item.ToString()));
                l_Form.Close();
            }

            Assert.DoesNotContain("[Old]", File.ReadAllText(Path.Combine(TestForm.Folder, "SmartFFmpeg.ini")));
            // On closing, the preset moves unchanged to the user preset file; carriage returns are
            // dropped so the comparison does not depend on line endings.
            Assert.Contains("[Old]\n-f=avi\n", File.ReadAllText(Path.Combine(TestForm.Folder, CMainFunctions.USER_PRESET_FILENAME)).Replace("\r", ""));
        }

        [Fact]
        public void UpdateCheckAnnouncesOnlyANewerVersion()
        {
            string l_Folder = TestForm.TempFolder();
            // A file URL of the folder lets CUpdater fetch the version and preset files locally,
            // with no server.
            string l_Url = new Uri(l_Folder).AbsoluteUri;
            string l_Newer = null;
            string l_Older = null;
            File.WriteAllText(Path.Combine(l_Folder, "Newer.txt"), "1.4.0");
            // 1.2.10 is older than 1.3.4 by its second part, 2 against 3, even though its last
            // part, 10, is larger than 4.
            File.WriteAllText(Path.Combine(l_Folder, "Older.txt"), "1.2.10");
            File.WriteAllText(Path.Combine(l_Folder, "Presets.ini-cloaked"), "[Served]\n-f=avi\n");
            // failed downloads with no error handler assigned pass quietly
            new CUpdater("1.3.4", l_Url, "", "Missing.txt", "", "").CheckUpdate();
            new CUpdater("1.3.4", l_Url, "", "", "", "Missing.txt").GetMainFile();
            CUpdater l_OlderUpdater = new CUpdater("1.3.4", l_Url, "", "Older.txt", "", "");
            l_OlderUpdater.OnNewVersion += p_Version => l_Older = p_Version;
            l_OlderUpdater.CheckUpdate();
            CUpdater l_NewerUpdater = new CUpdater("1.3.4", l_Url, "", "Newer.txt", "", "");
            l_NewerUpdater.OnNewVersion += p_Version => l_Newer = p_Version;
            l_NewerUpdater.CheckUpdate();
            Assert.True(TestForm.WaitFor(() => l_Newer != null));
            Assert.Equal("1.4.0", l_Newer);
            // Only one second is waited here; no announcement within that time counts as none for
            // the older version.
            Assert.False(TestForm.WaitFor(() => l_Older != null, 1));

            // the startup download asks for Presets.ini as Presets.ini-cloaked
            string l_Downloaded = null;
            CUpdater l_PresetsUpdater = new CUpdater("1.3.4", l_Url, "", "", "", CMainFunctions.PRESET_FILENAME);
            l_PresetsUpdater.OnFileDownloaded += p_Name => l_Downloaded = p_Name;
            l_PresetsUpdater.GetMainFile();
            Assert.True(TestForm.WaitFor(() => l_Downloaded != null));
            // The download is saved in the working directory under its name wrapped in #.
            Assert.Equal("[Served]\n-f=avi\n", File.ReadAllText("#Presets.ini#"));
            File.Delete("#Presets.ini#");
            // Removes, if present, the file the failed download of Missing.txt would be saved as
            // under the same #-wrapped naming.
            File.Delete("#Missing.txt#");
            Directory.Delete(l_Folder, true);
        }

        [Fact]
        public void ProgressFollowsFfmpegsDurationAndTime()
        {
            ProgressBar l_Progress = OutputForm.GetInstance().Get<ProgressBar>("progressBar");
            // Duration 00:01:30.50 is 90.5 s and time 00:00:45.25 is 45.25 s, so the bar stands at
            // 45.25 / 90.5 = 50 %.
            OutputForm.GetInstance().AddLine("  Duration: 00:01:30.50, start: 0.000000, bitrate: 128 kb/s");
            OutputForm.GetInstance().AddLine("frame=  100 fps=0.0 q=2.0 size=  256kB time=00:00:45.25 bitrate=46.3kbits/s");
            Assert.Equal(50, l_Progress.Value);
        }
    }
}
