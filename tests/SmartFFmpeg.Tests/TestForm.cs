using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Welmeren;

namespace SmartFFmpeg.Tests
{
    /// <summary>
    /// Opens the program's MainForm as a user would, with the update and download checks off so
    /// that no test asks a server, and finds its controls by name.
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

        public static T Get<T>(this MainForm p_Form, string p_Name) where T : Control
        {
            return (T)p_Form.Controls.Find(p_Name, true)[0];
        }

        public static void Select(this MainForm p_Form, string p_Name, string p_Value)
        {
            ComboBox l_Combo = p_Form.Get<ComboBox>(p_Name);
            l_Combo.SelectedItem = l_Combo.Items.Cast<CTextItem>().First(ti => (string)ti.Data == p_Value);
        }

        public static CMainFunctions Functions(this MainForm p_Form)
        {
            return (CMainFunctions)typeof(MainForm).GetField("_MainFunctions", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p_Form);
        }
    }
}
