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
            using (MainForm l_Form = TestForm.Open())
            {
                l_Form.Select("cmbVCodec", "libx264");
                l_Form.Select("cmbSize", "1280x720");
                l_Form.Get<TextBox>("txtVideoBitrate").Text = "2000";
                l_Form.Get<TextBox>("txtCropWidth").Text = "100";
                l_Form.Get<TextBox>("txtCropHeight").Text = "80";
                l_Form.Get<TextBox>("txtCropLeft").Text = "10";
                l_Form.Get<TextBox>("txtCropTop").Text = "20";
                l_Form.Get<TextBox>("txtVolume").Text = "150";
                l_Form.Get<TextBox>("txtTCIN").Text = "00:00:05";
                l_Form.Get<TextBox>("txtTCOUT").Text = "00:01:00";
                l_Form.txtCustomInput.Text = "-re";
                l_Form.txtCustomOutput.Text = "-movflags faststart";

                CTaskItem l_Task = new CTaskItem();
                l_Task.InputFilename = "/tmp/in.avi";
                l_Task.IsFile = true;
                l_Task.OutputFilename = "/tmp/out.mp4";
                l_Task.Options = l_Form.Functions().ReadCurrentOptions(l_Form.Controls, true);
                string l_Params = l_Task.ParamString;

                Assert.StartsWith("-re -i  \"/tmp/in.avi\" -movflags faststart ", l_Params);
                Assert.Contains("-vcodec libx264 ", l_Params);
                Assert.Contains("-vb 2000k ", l_Params);
                Assert.Contains("-ss 00:00:05 ", l_Params);
                Assert.Contains("-t 55 ", l_Params);
                Assert.Matches("-vf (crop=100:80:10:20,scale=1280:720|scale=1280:720,crop=100:80:10:20) ", l_Params);
                Assert.Single(Regex.Matches(l_Params, "-vf "));
                Assert.Contains("-af volume=1.5 ", l_Params);
                Assert.EndsWith(" -y \"/tmp/out.mp4\"", l_Params);
            }
        }

        [Fact]
        public void DirectoryTaskJoinsTheFolderFiles()
        {
            string l_Folder = TestForm.TempFolder();
            string l_Clips = Directory.CreateDirectory(Path.Combine(l_Folder, "clips")).FullName;
            TestForm.Clip(Path.Combine(l_Clips, "b.mp4"));
            TestForm.Clip(Path.Combine(l_Clips, "a.mp4"));
            using (MainForm l_Form = TestForm.Open())
            {
                CTaskItem l_Task = new CTaskItem();
                l_Task.InputFilename = l_Clips;
                l_Task.IsDirectory = true;
                l_Task.OutputFilename = Path.Combine(l_Folder, "joined.mp4");
                l_Task.Options.AddValue("-vcodec", "copy");
                l_Task.Options.AddValue("-acodec", "copy");
                Assert.StartsWith("-f concat -safe 0  -i  \"" + l_Task.TmpFile + "\" ", l_Task.ParamString);

                Assert.Equal(0, l_Form.Run(l_Task));
                double l_Seconds = double.Parse(TestForm.Tool("ffprobe", "-show_entries format=duration -of csv=p=0 \"" + l_Task.OutputFilename + "\""), CultureInfo.InvariantCulture);
                Assert.InRange(l_Seconds, 1.9, 2.2);
                Assert.False(File.Exists(l_Task.TmpFile));
            }
            Directory.Delete(l_Folder, true);
        }

        [Fact]
        public void RunTaskConvertsAClipAndShowsItsInfo()
        {
            string l_Folder = TestForm.TempFolder();
            using (MainForm l_Form = TestForm.Open())
            {
                CTaskItem l_Task = new CTaskItem();
                l_Task.InputFilename = TestForm.Clip(Path.Combine(l_Folder, "in.mp4"));
                l_Task.IsFile = true;
                l_Task.OutputFilename = Path.Combine(l_Folder, "out.avi");
                l_Form.Select("cmbVCodec", "mjpeg");
                l_Task.Options = l_Form.Functions().ReadCurrentOptions(l_Form.Controls, true);
                Assert.Equal(0, l_Form.Run(l_Task));
                Assert.Contains("mjpeg", TestForm.Tool("ffprobe", "-show_entries stream=codec_name -of csv=p=0 \"" + l_Task.OutputFilename + "\""));

                OutputForm.GetInstance().Clear();
                l_Task.InfoOnly = true;
                l_Form.Run(l_Task);
                Assert.Contains("Duration: 00:00:01", OutputForm.GetInstance().Get<TextBox>("Output").Text);
            }
            Directory.Delete(l_Folder, true);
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
                string l_Written = File.ReadAllText(Path.Combine(TestForm.Folder, CMainFunctions.USER_PRESET_FILENAME));
                Assert.Contains("[Mine]", l_Written);
                Assert.DoesNotContain("[MP4 H.264 / AAC]", l_Written);

                l_Form.Functions().LoadPresets();
                CTextItem l_Mine = l_Presets.Items.Cast<CTextItem>().Single(p_Item => p_Item.Text == "Mine");
                Assert.True(((COptions)l_Mine.Data).IsUserPreset);
                Assert.Equal("-shortest", ((COptions)l_Mine.Data).CustomParamsOutput);

                l_Form.Select("cmbACodec", "aac");
                l_Form.txtCustomOutput.Text = "";
                l_Presets.SelectedItem = l_Mine;
                l_Form.Get<Button>("btLoadPreset").PerformClick();
                Assert.Equal("libvorbis", ((CTextItem)l_Form.Get<ComboBox>("cmbACodec").SelectedItem).Data);
                Assert.Equal("-shortest", l_Form.txtCustomOutput.Text);
            }
        }

        [Fact]
        public void SettingsAreReadBackWithoutObsoleteKeys()
        {
            CSmartFFmpegIni l_Ini = new CSmartFFmpegIni();
            File.WriteAllText(Path.Combine(TestForm.Folder, "SmartFFmpeg.ini"), "[General]\nOldKey=1\nFFMpegPath=/usr/bin/ffmpeg\n");
            l_Ini.Load();
            l_Ini.General.RemoveObsolete();
            l_Ini.General.PosX = 5;
            l_Ini.Save();

            CSmartFFmpegIni l_Read = new CSmartFFmpegIni();
            l_Read.Load();
            Assert.Equal(5, l_Read.General.PosX);
            Assert.Equal("/usr/bin/ffmpeg", l_Read.General.FFmpegPath);
            Assert.Equal(CSectionGeneral.AutoShowOutputDefault, l_Read.General.AutoShowOutput);
            Assert.Null(l_Read.General["OldKey"]);
        }

        [Fact]
        public void OldPresetsMoveToUserPresets()
        {
            using (MainForm l_Form = TestForm.Open("[Old]\n-f=avi\n"))
            {
                // the startup download of Presets.ini reloads the list
                l_Form.Functions().LoadPresets();
                Assert.Contains("Old", l_Form.Get<ComboBox>("cmbPresets").Items.Cast<object>().Select(p_Item => p_Item.ToString()));
                // as MainForm_FormClosing saves
                l_Form.Functions().SaveConfig();
                l_Form.Functions().SavePresets();
            }

            Assert.DoesNotContain("[Old]", File.ReadAllText(Path.Combine(TestForm.Folder, "SmartFFmpeg.ini")));
            Assert.Contains("[Old]\n-f=avi\n", File.ReadAllText(Path.Combine(TestForm.Folder, CMainFunctions.USER_PRESET_FILENAME)).Replace("\r", ""));
        }

        [Fact]
        public void UpdateCheckAnnouncesOnlyANewerVersion()
        {
            string l_Folder = TestForm.TempFolder();
            string l_Url = new Uri(l_Folder).AbsoluteUri;
            string l_Newer = null;
            string l_Older = null;
            File.WriteAllText(Path.Combine(l_Folder, "Newer.txt"), "1.4.0");
            File.WriteAllText(Path.Combine(l_Folder, "Older.txt"), "1.3.3");
            File.WriteAllText(Path.Combine(l_Folder, "Presets.ini-cloaked"), "[Served]\n-f=avi\n");
            CUpdater l_OlderUpdater = new CUpdater("1.3.4", l_Url, "", "Older.txt", "", "");
            l_OlderUpdater.OnNewVersion += p_Version => l_Older = p_Version;
            l_OlderUpdater.CheckUpdate();
            CUpdater l_NewerUpdater = new CUpdater("1.3.4", l_Url, "", "Newer.txt", "", "");
            l_NewerUpdater.OnNewVersion += p_Version => l_Newer = p_Version;
            l_NewerUpdater.CheckUpdate();
            Assert.True(TestForm.WaitFor(() => l_Newer != null));
            Assert.Equal("1.4.0", l_Newer);
            Assert.False(TestForm.WaitFor(() => l_Older != null, 1));

            // the startup download asks for Presets.ini as Presets.ini-cloaked
            string l_Downloaded = null;
            CUpdater l_PresetsUpdater = new CUpdater("1.3.4", l_Url, "", "", "", CMainFunctions.PRESET_FILENAME);
            l_PresetsUpdater.OnFileDownloaded += p_Name => l_Downloaded = p_Name;
            l_PresetsUpdater.GetMainFile();
            Assert.True(TestForm.WaitFor(() => l_Downloaded != null));
            Assert.Equal("[Served]\n-f=avi\n", File.ReadAllText("#Presets.ini#"));
            File.Delete("#Presets.ini#");
            Directory.Delete(l_Folder, true);
        }

        [Fact]
        public void ProgressFollowsFfmpegsDurationAndTime()
        {
            ProgressBar l_Progress = OutputForm.GetInstance().Get<ProgressBar>("progressBar");
            OutputForm.GetInstance().AddLine("  Duration: 00:01:30.50, start: 0.000000, bitrate: 128 kb/s");
            OutputForm.GetInstance().AddLine("frame=  100 fps=0.0 q=2.0 size=  256kB time=00:00:45.25 bitrate=46.3kbits/s");
            Assert.Equal(50, l_Progress.Value);
        }
    }
}
