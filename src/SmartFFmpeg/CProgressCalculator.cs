/*
 * Turns ffmpeg console lines into a completion percentage. SetDuration reads the total length from
 * a line containing "duration:" (case-insensitive) and resets the elapsed time. SetElapsed reads
 * the current position from a "time=" line. PercentageElapsed divides the two, so a duration line
 * must arrive before progress lines for the value to be meaningful.
 */
using System;
using System.Globalization;

namespace SmartFFmpeg
{
	public class CProgressCalculator
	{
		/// <summary>
		/// Total length of the current input; it stays zero until a duration line is parsed, which
		/// keeps PercentageElapsed at 0.
		/// </summary>
		TimeSpan _Duration;
		TimeSpan _Elapsed;
		public CProgressCalculator()
		{
			_Duration = TimeSpan.Zero;
			_Elapsed = TimeSpan.Zero;
		}
		public void SetDuration(string p_Line)
		{
			if (!p_Line.ToLower().Contains(OutputForm.DURATION)) return;

			// The value runs from just after the marker to the next comma. For "Duration:
			// 00:01:30.50, start: 0" that is "00:01:30.50", which FromDuration turns into 90.5
			// seconds.
			int l_Index = p_Line.ToLower().IndexOf(OutputForm.DURATION) + OutputForm.DURATION.Length; if (l_Index >= p_Line.Length - 1) return;
			int l_EndIndex = p_Line.IndexOf(",", l_Index); if (l_EndIndex - l_Index <= 0) return;
			string l_StringDuration = p_Line.Substring(l_Index, l_EndIndex - l_Index).Trim();
			_Duration = FromDuration(l_StringDuration);
			_Elapsed = TimeSpan.Zero;
		}

		public TimeSpan GetDuration()
		{
			return _Duration;
		}

		public void SetElapsed(string p_Line)
		{
			double l_Value = 0;
			if (!p_Line.ToLower().Contains(OutputForm.TIME)) return;

			int l_Index = p_Line.ToLower().IndexOf(OutputForm.TIME) + OutputForm.TIME.Length; if (l_Index >= p_Line.Length - 1) return;
			int l_EndIndex = p_Line.IndexOf(" ", l_Index); if (l_EndIndex - l_Index <= 0) return;
			// The value ends at the next space, so a "time=" value at the very end of a line is
			// ignored. Swapping "." for the culture's decimal separator lets double.TryParse read
			// "12.5" as 12.5 seconds on cultures that use a comma.
			string l_OldFormat = p_Line.Substring(l_Index, l_EndIndex - l_Index).Trim().Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

			double.TryParse(l_OldFormat, out l_Value);

			// A clock value such as "00:00:45.25" fails the number parse and leaves 0, so
			// FromDuration reads it as 45.25 seconds. A literal 0 also lands there and yields
			// zero.
			if (l_Value == 0)
				_Elapsed = FromDuration(l_OldFormat);
			else
				_Elapsed = TimeSpan.FromSeconds(l_Value);
		}

		public double PercentageElapsed
		{
			get
			{
				// Example: 45.25 s out of 90.5 s gives 50. Any overshoot is capped at 100.
				if (_Duration.TotalMilliseconds != 0)
					return Math.Min(_Elapsed.TotalMilliseconds / _Duration.TotalMilliseconds * 100, 100);
				else
					return 0;
			}
		}

		/// <summary>
		/// converts a duration, such as 00:00:20.00 to a TimeSpan
		/// </summary>
		/// <param name="p_Duration">string to convert</param>
		/// <returns>TimeSpan</returns>
		private TimeSpan FromDuration(string p_Duration)
		{
			string l_DecimalString;
			double l_Decimal;
			TimeSpan l_Value;

			// Anything shorter than hh:mm:ss counts as zero.
			if (p_Duration.Length < 8)
				return TimeSpan.Zero;
			// Characters after position 9 are the fraction, padded on the right to three digits,
			// so "50" becomes 500 ms. If the first eight characters do not parse as hh:mm:ss, the
			// whole-seconds part is zero.
			l_DecimalString = p_Duration.Length > 9 ? p_Duration.Substring(9) : "";
			for (int l_Run = l_DecimalString.Length; l_Run < 3; l_Run++)
				l_DecimalString += "0"; // pad the fraction to milliseconds
			double.TryParse(l_DecimalString, out l_Decimal);
			TimeSpan.TryParse(p_Duration.Substring(0, 8), out l_Value);
			l_Value = l_Value.Add(TimeSpan.FromMilliseconds(l_Decimal));
			return l_Value;
		}

	}
}
