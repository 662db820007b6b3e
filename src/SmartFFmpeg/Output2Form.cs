/*
 * Shows ffmpeg console output in one shared rich-text window and drives a progress bar from it.
 * _Add moves calls from any thread onto the UI thread. It then collapses consecutive
 * "frame="/"size=" lines into one, passes lines with duration and time markers to a
 * CProgressCalculator, and sets the bar from its percentage. Key presses collect in a buffer that
 * callers drain through InputBuffer after KeyPressed fires. Closing only hides the form, so the
 * single instance survives.
 */
using System;
using System.Windows.Forms;

namespace SmartFFmpeg
{
	public partial class Output2Form : Form
	{
		/// <summary>
		/// Created lazily by GetInstance; the private constructor makes this the only instance.
		/// </summary>
		private static Output2Form _Instance;
		private string _InputBuffer;
		public static readonly string DURATION = "Duration:";
		public static readonly string TIME = "time=";
		public static readonly string FRAME = "frame=";
		public static readonly string SIZE = "size=";
		public delegate void VoidVoidDelegate();
		public event VoidVoidDelegate KeyPressed;
		private delegate void VoidStringBoolDelegate(string p_Value, bool p_NewLine);

		private int _FileCount;
		private int _CurrentFile;

		private CProgressCalculator _ProgressCalculator;

		#region Initialization
		private Output2Form()
		{
			InitializeComponent();
			_ProgressCalculator = new CProgressCalculator();
		}

		public static Output2Form GetInstance()
		{
			if (_Instance == null)
				_Instance = new Output2Form();
			return _Instance;
		}

		private void OutputForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			Visible = false;
			// Cancelling the close keeps the form and its handle alive for the next GetInstance
			// caller.
			e.Cancel = true;
		}
		#endregion

		#region Handle access
		private void OutputForm_Activated(object sender, EventArgs e)
		{
		}

		private void Output_KeyPress(object sender, KeyPressEventArgs e)
		{
			_InputBuffer += e.KeyChar.ToString();
			if (KeyPressed != null)
				KeyPressed();
		}

		private void btClear_Click(object sender, EventArgs e)
		{
			this.Clear();
		}

		#endregion

		public string InputBuffer
		{
			get
			{
				// Reading empties the buffer, so each key is returned once; before any key press
				// the result is null.
				string l_OutputBuffer = _InputBuffer;
				_InputBuffer = "";
				return l_OutputBuffer;
			}
		}

		public int FileCount
		{
			get { return _FileCount; }
			set
			{
				_FileCount = value;
				_CurrentFile = 0;
			}
		}

		public void NextFile()
		{
			// The counter is pre-incremented, so after FileCount is set to 3 the first call shows
			// "File 1/3".
			lblFileCount.Text = "File " + (++_CurrentFile) + "/" + _FileCount.ToString();
		}
		public void SetIdle()
		{
			_FileCount = 0;
			_CurrentFile = 0;
			lblFileCount.Text = "File 0/0";
			progressBar.Value = 0;
		}

		private void _Add(string p_Text, bool p_NewLine)
		{
			string l_LastLine = "";
			if (p_Text == null)
				return;
			// When called off the UI thread, _Add re-enters itself with the same arguments on the
			// UI thread and waits for it.
			if (Output.InvokeRequired)
				this.Invoke(new VoidStringBoolDelegate(_Add), new object[] { p_Text, p_NewLine });
			else
			{
				if (Output.Lines.Length != 0)
					l_LastLine = Output.Lines[Output.Lines.GetUpperBound(0)];

				// if last line is a progress notice
				if ((l_LastLine.ToLower().StartsWith(FRAME) || l_LastLine.ToLower().StartsWith(SIZE)) &&
					(p_Text.ToLower().StartsWith(FRAME) || p_Text.ToLower().StartsWith(SIZE)))
				{
					// then overwrite last line
					string[] l_Lines = Output.Lines;
					// Only the final line is replaced, so a run of progress lines shows just the
					// newest one.
					l_Lines[l_Lines.GetUpperBound(0)] = p_Text;
					Output.Lines = l_Lines;
				}
				else
				{
					// The line break goes before the text and only when the box already holds
					// text, so no blank first line appears.
					if (p_NewLine && Output.Text != "")
						p_Text = "\r\n" + p_Text;
					Output.AppendText(p_Text);
				}
				// calculate progress
				if (p_Text.Contains(DURATION))
					_ProgressCalculator.SetDuration(p_Text);
				// Here the markers are matched case-sensitively ("Duration:"), while the
				// calculator searches the lower-cased line. Progress lines reach these checks
				// after the overwrite as well.
				if (p_Text.Contains(TIME))
					_ProgressCalculator.SetElapsed(p_Text);

				// autoscroll
				if (chkAutoScroll.Checked)
				{
					Output.SelectionStart = Output.TextLength;
					Output.ScrollToCaret();
				}
				// PercentageElapsed lies between 0 and 100, the bar's default range;
				// Convert.ToInt32 rounds it.
				progressBar.Value = Convert.ToInt32(_ProgressCalculator.PercentageElapsed);
			}
		}
		public void Add(string p_Text)
		{
			_Add(p_Text, false);
		}
		public void AddLine(string p_Text)
		{
			_Add(p_Text, true);
		}
		public void Clear()
		{
			Output.Text = "";
		}
	}
}
