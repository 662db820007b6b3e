/*
 * Shows ffmpeg console output in one shared window, with a scrolling log and a one-line box for
 * progress. _Add moves calls from any thread onto the UI thread. It sends lines starting with
 * "frame=" or "size=" to the one-line box and everything else to the log. It then feeds lines with
 * duration or time markers to a CProgressCalculator and sets the progress bar from its percentage.
 * Key presses gather in a buffer that InputBuffer drains, signalled by KeyPressed, and closing
 * only hides the form.
 */
using System;
using System.Windows.Forms;

namespace SmartFFmpeg
{
	public partial class OutputForm : Form
	{
		/// <summary>
		/// Created on the first GetInstance call; the private constructor keeps it the only
		/// instance.
		/// </summary>
		private static OutputForm _Instance;
		private string _InputBuffer;
		/// <summary>
		/// Lower case because both this form and CProgressCalculator compare it with lower-cased
		/// lines.
		/// </summary>
		public static readonly string DURATION = "duration:";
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
		private OutputForm()
		{
			InitializeComponent();
			_ProgressCalculator = new CProgressCalculator();
		}

		public static OutputForm GetInstance()
		{
			if (_Instance == null)
				_Instance = new OutputForm();
			return _Instance;
		}

		private void OutputForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			Visible = false;
			// Cancelling keeps the form alive, so MakeVisible can show it again.
			e.Cancel = true;
		}
		#endregion

		#region Handle access
		private void OutputForm_Activated(object sender, EventArgs e)
		{
			// Moves the caret to the end on activation so the newest output is in view.
			Output.DeselectAll();
			Output.SelectionStart = Output.TextLength;
			Output.ScrollToCaret();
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
				// A draining read: each key is handed out once, and the result is null before the
				// first key press.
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
				// A new batch restarts the counter; NextFile pre-increments, so its first call
				// shows "File 1/N".
				_CurrentFile = 0;
			}
		}

		public void NextFile()
		{
			lblFileCount.Text = "File " + (++_CurrentFile) + "/" + _FileCount.ToString();
		}
		/// <summary>
		/// Returns the window to its idle look by resetting the counter, the bar and the progress
		/// line; the log is kept.
		/// </summary>
		public void SetIdle()
		{
			_FileCount = 0;
			_CurrentFile = 0;
			lblFileCount.Text = "File 0/0";
			progressBar.Value = 0;
			OutputLine.Text = "";
		}

		private void _Add(string p_Text, bool p_NewLine)
		{
			if (p_Text == null)
				return;
			if (Output.InvokeRequired)
			{
				try
				{
					// Any exception from the marshalled call is discarded, so a failed update does
					// not reach the calling thread.
					this.Invoke(new VoidStringBoolDelegate(_Add), new object[] { p_Text, p_NewLine });
				}
				catch { }
			}
			else
			{
				// if progress notice
				if (p_Text.ToLower().StartsWith(FRAME) || p_Text.ToLower().StartsWith(SIZE))
					// then overwrite
					OutputLine.Text = p_Text;
				else
				{
					// Only log text gets a line break, placed before the text and only once the
					// log holds something.
					if (p_NewLine && Output.Text != "")
						p_Text = "\r\n" + p_Text;
					Output.AppendText(p_Text);
					if (chkAutoScroll.Checked)
					{
						Output.SelectionStart = Output.TextLength;
						Output.ScrollToCaret();
					}
				}

				// calc duration
				if (p_Text.ToLower().Contains(DURATION))
					_ProgressCalculator.SetDuration(p_Text);
				// A progress line also reaches this check, so its time value moves the bar even
				// though it skips the log.
				if (p_Text.ToLower().Contains(TIME))
					_ProgressCalculator.SetElapsed(p_Text);

				// The percentage lies in 0–100, the bar's default range, and is rounded to an
				// integer.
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
			OutputLine.Text = "";
		}

		public void MakeVisible()
		{
			Show();
			BringToFront();
		}
	}
}
