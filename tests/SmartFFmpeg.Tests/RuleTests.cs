/*
 * Checks single rules of the library and program classes directly, mostly without a window. It
 * covers the load and progress calculators, how custom input files get the input's folder, and the
 * path and wildcard helpers. It also covers how reading an ini merges into existing sections and
 * how a GUI item restores its earlier enabled state.
 */
using System.IO;
using System.Windows.Forms;
using Welmeren;
using Xunit;

namespace SmartFFmpeg.Tests
{
    public class RuleTests
    {
        [Fact]
        public void LoadCalculatorIgnoresARepeatedSample()
        {
            CLoadCalculator l_Load = new CLoadCalculator(1);
            l_Load.TimeSample(100, 10);
            l_Load.TimeSample(200, 60);
            // 50 comes from (60 - 10) out of (200 - 100).
            Assert.Equal(50, l_Load.LoadPercentage);
            l_Load.TimeSample(200, 70);
            l_Load.TimeSample(300, 110);
            // The repeated first value 200 is skipped, so the next share is (110 - 60) / (300 -
            // 200) = 50; counting the repeat would have given 40.
            Assert.Equal(50, l_Load.LoadPercentage);
        }

        [Fact]
        public void CustomInputFilesGetTheFolderOfTheInput()
        {
            CTaskItem l_Task = new CTaskItem();
            l_Task.InputFilename = @"C:\v\a.avi";
            l_Task.IsFile = true;
            l_Task.Options.CustomParamsInput = "-i subs.srt";
            // A relative file after the custom -i gets the input's folder and quotes, and it comes
            // before the main input.
            Assert.StartsWith(@"-i ""C:\v\subs.srt"" -i  ""C:\v\a.avi"" ", l_Task.ParamString);
            l_Task.Options.CustomParamsInput = @"-I \subs\a.srt";
            // A path starting with a backslash gets only the input's drive, and here it is left
            // unquoted.
            Assert.StartsWith(@"-I C:\subs\a.srt -i  ", l_Task.ParamString);
        }

        [Fact]
        public void ToolsSplitWindowsPathsMatchWildcardsAndReadNegativeInts()
        {
            Assert.True(Tools.MatchPattern("Clip.tar.gz", "*.TAR.?Z"));
            Assert.False(Tools.MatchPattern("clip.tar", "*.tar.?z"));
            // A negative int comes back unchanged through the byte array.
            Assert.Equal(-2, Tools.ConvertToUInt32(Tools.ConvertToByteArray(-2)));
            Assert.Equal("", Tools.PathOf("a.avi"));
            Assert.Equal("a.tar", Tools.PrefixOf(@"C:\v\a.tar.gz"));
            Assert.Equal(@"C:\v\", Tools.toPath(@"C:\v"));
            Assert.Equal("http://x/", Tools.toPath("http://x/", "/"));
            // toPath adds the separator only when it is missing, and an empty path stays empty.
            Assert.Equal("", Tools.toPath("", "/"));
        }

        [Fact]
        public void DisabledVideoLeavesOutTheVideoOptions()
        {
            using (MainForm l_Form = TestForm.Open())
            {
                l_Form.Get<TextBox>("txtVideoBitrate").Text = "2000";
                l_Form.Get<CheckBox>("chkDisableVideo").Checked = true;
                COptions l_Options = l_Form.Functions().ReadCurrentOptions(l_Form.Controls, true);
                Assert.Equal("", l_Options.GetValue("-vn"));
                // With video disabled, -vn is set with an empty value and the bitrate is left out,
                // although the box holds 2000.
                Assert.Null(l_Options.GetValue("-vb"));
            }
        }

        [Fact]
        public void ProgressReadsPlainSecondsAndStopsAtAHundred()
        {
            CProgressCalculator l_Progress = new CProgressCalculator();
            l_Progress.SetElapsed("size=1kB time=5.0 bitrate=1");
            // Before a duration is known, the percentage stays 0.
            Assert.Equal(0, l_Progress.PercentageElapsed);
            l_Progress.SetDuration("Duration: 00:00:10.00, start: 0");
            l_Progress.SetElapsed("size=1kB time=5.0 bitrate=1");
            Assert.Equal(50, l_Progress.PercentageElapsed);
            l_Progress.SetElapsed("size=1kB time=12.5 bitrate=1");
            // 12.5 of 10 seconds would be 125 %, which is held at 100.
            Assert.Equal(100, l_Progress.PercentageElapsed);
        }

        [Fact]
        public void IniReadMergesIntoTheSectionsItHas()
        {
            string l_Path = Path.Combine(TestForm.Folder, "rules.ini");
            // The line before any section and the line with no = are dropped, and url=a=b splits
            // at its first =.
            File.WriteAllText(l_Path, "before=header\n[A]\nkept=file\nurl=a=b\nno value\nnew=2\n[B]\nx=1\n");
            CIniManager l_Ini = new CIniManager("rules.ini");
            l_Ini.AddSection("A");
            l_Ini["A"].AddElement("first", "mine");
            l_Ini["A"].AddElement("kept", "mine");
            // Reading keeps first, overwrites kept with the file's value, appends the new keys and
            // adds section B.
            Assert.True(l_Ini.ReadIni());
            Assert.Equal("file", l_Ini["A"]["kept"].Value);
            Assert.Equal("a=b", l_Ini["A"]["url"].Value);
            Assert.False(l_Ini.AddSection("[C]"));
            Assert.False(l_Ini["A"].AddElement("k=v", "1"));
            Assert.True(l_Ini.WriteIni());
            Assert.Equal("[A]\nfirst=mine\nkept=file\nurl=a=b\nnew=2\n\n[B]\nx=1\n\n", File.ReadAllText(l_Path).Replace("\r", ""));
        }

        [Fact]
        public void GuiItemGivesBackTheStateFromBeforeADisable()
        {
            TextBox l_WasOff = new TextBox();
            l_WasOff.Enabled = false;
            ToolStripMenuItem l_WasOn = new ToolStripMenuItem();
            CGUIItem[] l_Items = { new CGUIItem(l_WasOff), new CGUIItem(l_WasOn) };
            // disabled twice in a row
            foreach (CGUIItem l_Item in l_Items)
            {
                // The second disable must not overwrite the remembered state, so enabling gives
                // back each item's state from before the first disable.
                l_Item.State = false;
                l_Item.State = false;
            }
            Assert.False(l_WasOn.Enabled);
            foreach (CGUIItem l_Item in l_Items)
            {
                l_Item.State = true;
            }
            Assert.False(l_WasOff.Enabled);
            Assert.True(l_WasOn.Enabled);
        }
    }
}
