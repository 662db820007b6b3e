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
    /// that no test asks a server, finds controls and menu items by name, hands them a user's
    /// clicks, drops and keys, and waits for the program's work.
    /// </summary>
    internal static class TestForm
    {
        public static readonly string Folder = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);

        public static MainForm Open(string p_MoreIni = "")
        {
            File.WriteAllText(Path.Combine(Folder, "SmartFFmpeg.ini"), "[General]\nCheckForUpdates=0\nDownloadPresets=0\nFFMpegPath=/usr/bin/ffmpeg\n" + p_MoreIni);
            File.Delete(Path.Combine(Folder, CMainFunctions.USER_PRESET_FILENAME));
            return Show();
        }

        /// <summary>
        /// Shows a MainForm on the settings as they are. The output window is shown first, as a
        /// run shows it, so that closing a MainForm hides it instead of disposing it.
        /// </summary>
        public static MainForm Show()
        {
            OutputForm.GetInstance().MakeVisible();
            OutputForm.GetInstance().Clear();
            MainForm l_Form = new MainForm();
            l_Form.Show();
            return l_Form;
        }

        public static T Get<T>(this Form p_Form, string p_Name) where T : Control
        {
            return (T)p_Form.Controls.Find(p_Name, true)[0];
        }

        public static ToolStripMenuItem Item(this MainForm p_Form, string p_Name)
        {
            return (ToolStripMenuItem)typeof(MainForm).GetField(p_Name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p_Form);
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

        public static CTaskItem[] Tasks(this MainForm p_Form)
        {
            return p_Form.Get<ListView>("lvwTasks").Items.Cast<ListViewItem>().Select(p_Item => (CTaskItem)p_Item.Tag).ToArray();
        }

        /// <summary>Drops the files on the task list, as from a file manager.</summary>
        public static void Drop(this MainForm p_Form, params string[] p_Paths)
        {
            DataObject l_Data = new DataObject(DataFormats.FileDrop, p_Paths);
            Raise(p_Form.Get<ListView>("lvwTasks"), "OnDragDrop", new DragEventArgs(l_Data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        /// <summary>Raises a control's event through its own On... method, as Windows Forms does for input.</summary>
        public static void Raise(Control p_Control, string p_Method, EventArgs p_Args)
        {
            typeof(Control).GetMethod(p_Method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p_Control, new object[] { p_Args });
        }

        /// <summary>Clicks as a user does, then waits until the run is over: the worker idle and RUN enabled again.</summary>
        public static void Run(this MainForm p_Form, Action p_Click)
        {
            p_Click();
            Assert.True(WaitFor(() => !p_Form.Functions().IsWorkerBusy && p_Form.Get<Button>("btRun").Enabled), "the run did not end");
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

        /// <summary>Makes a clip with ffmpeg's test sources.</summary>
        public static string Clip(string p_Path, int p_Seconds = 1)
        {
            Tool("ffmpeg", "-y -f lavfi -i testsrc=duration=" + p_Seconds + ":size=160x120:rate=10 -f lavfi -i sine=duration=" + p_Seconds + " -c:v mpeg4 -c:a aac \"" + p_Path + "\"");
            return p_Path;
        }

        public static string TempFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }
    }
}
