using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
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
            MainForm l_Form = TestForm.Open("[Old]\n-f=avi\n");
            ComboBox l_Presets = l_Form.Get<ComboBox>("cmbPresets");
            // the startup download of Presets.ini reloads the list
            l_Form.Functions().LoadPresets();
            Assert.Contains("Old", l_Presets.Items.Cast<object>().Select(p_Item => p_Item.ToString()));
            l_Form.Close();

            Assert.DoesNotContain("[Old]", File.ReadAllText(Path.Combine(TestForm.Folder, "SmartFFmpeg.ini")));
            Assert.Contains("[Old]\n-f=avi\n", File.ReadAllText(Path.Combine(TestForm.Folder, CMainFunctions.USER_PRESET_FILENAME)).Replace("\r", ""));
        }
    }
}
