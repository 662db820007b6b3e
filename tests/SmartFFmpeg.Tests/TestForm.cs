using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Welmeren;
using Xunit;

namespace SmartFFmpeg.Tests
{
    /// <summary>
    /// Opens the program's MainForm as a user would, with the update and download checks off so
    /// that no test asks a server, finds controls by name and waits for the program's work.
    /// </summary>
    internal static class TestForm
    {
        public static readonly string Folder = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);

        public static MainForm Open(string p_MoreIni = "")
        {
            File.WriteAllText(Path.Combine(Folder, "SmartFFmpeg.ini"), "[General]\nCheckForUpdates=0\nDownloadPresets=0\nFFMpegPath=/usr/bin/ffmpeg\n" + p_MoreIni);
            File.Delete(Path.Combine(Folder, CMainFunctions.USER_PRESET_FILENAME));
            MainForm l_Form = new MainForm();
            l_Form.Show();
            return l_Form;
        }

        public static T Get<T>(this Form p_Form, string p_Name) where T : Control
        {
            return (T)p_Form.Controls.Find(p_Name, true)[0];
        }

        public static void Select(this MainForm p_Form, string p_Name, string p_Value)
        {
            ComboBox l_Combo = p_Form.Get<ComboBox>(p_Name);
            l_Combo.SelectedItem = l_Combo.Items.Cast<CTextItem>().First(p_Item => p_Item.Data.ToString() == p_Value);
        }

        public static CMainFunctions Functions(this MainForm p_Form)
        {
            return (CMainFunctions)typeof(MainForm).GetField("_MainFunctions", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p_Form);
        }

        /// <summary>Runs the task with the form's CMainFunctions and waits for OnWorkFinished.</summary>
        public static int Run(this MainForm p_Form, CTaskItem p_Task)
        {
            bool l_Finished = false;
            p_Form.Functions().OnWorkFinished = () => l_Finished = true;
            p_Form.Functions().RunTask(p_Task);
            Assert.True(WaitFor(() => l_Finished), "OnWorkFinished was not raised");
            return p_Form.Functions().ExitCode;
        }

        /// <summary>Pumps the window messages, which carry the program's completions, until p_Done.</summary>
        public static bool WaitFor(Func<bool> p_Done, int p_Seconds = 30)
        {
            Stopwatch l_Watch = Stopwatch.StartNew();
            while (!p_Done() && l_Watch.Elapsed.TotalSeconds < p_Seconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return p_Done();
        }

        /// <summary>Runs ffmpeg or ffprobe (in /usr/bin) and returns what it printed.</summary>
        public static string Tool(string p_Name, string p_Arguments)
        {
            ProcessStartInfo l_Info = new ProcessStartInfo("/usr/bin/" + p_Name, "-v error " + p_Arguments);
            l_Info.UseShellExecute = false;
            l_Info.RedirectStandardOutput = true;
            using (Process l_Process = Process.Start(l_Info))
            {
                string l_Output = l_Process.StandardOutput.ReadToEnd();
                l_Process.WaitForExit();
                return l_Output;
            }
        }

        /// <summary>Makes a one-second clip with ffmpeg's test sources.</summary>
        public static string Clip(string p_Path)
        {
            Tool("ffmpeg", "-y -f lavfi -i testsrc=duration=1:size=160x120:rate=10 -f lavfi -i sine=duration=1 -c:v mpeg4 -c:a aac \"" + p_Path + "\"");
            return p_Path;
        }

        public static string TempFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }
    }
}
