/*
 * Fills the about dialog on load with the running assembly's version and clears the selection in
 * the history box. Clicking the website label starts the browser at the path the helper returns,
 * and only when that path is not empty.
 */
using System;
using System.Windows.Forms;

namespace SmartFFmpeg
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
        }

        void AboutForm_Load(object sender, EventArgs e)
        {
            // Version
            lblVersion.Text = "Assembly-Version: " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

            // Deselect first character in events TextBox
            txtHistory.Select(0, 0);
        }

        private void lblWebsite_Click(object sender, EventArgs e)
        {
            string l_BrowserPath = Welmeren.Tools.GetBrowserPath();

            if (l_BrowserPath != "")
            {
                System.Diagnostics.Process.Start(l_BrowserPath, "http://freeware.example");
            }
        }
    }
}
