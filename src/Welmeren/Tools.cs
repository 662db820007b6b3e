namespace Welmeren
{
	using System;
	using System.Reflection;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;
	using Microsoft.Win32;
	
	/// <summary>
	/// Stateless helpers for bit, byte and text conversion, file name splitting and cleaning,
	/// recycle bin deletion and browser lookup. The name helpers split only on backslashes.
	/// </summary>
	public static class Tools
	{
		#region Public Methods
		
		/// <summary>
		/// Converts the input bit array into a byte value. The array must be
		/// exactly eight bits wide. If the string length differs from eight,
		/// this method returns <c>0</c>.
		/// </summary>
		/// <param name="p_Bitarray">The input bit array.</param>
		/// <returns>The converted value.</returns>
		/// <remarks>
		/// Revision history
		/// 01/01/2008	First version.
		///	</remarks>
		public static byte ConvertBitsToByte(string p_Bitarray)
		{
			// The leftmost character is bit 7. For example, "00000101" gives 4 + 1 = 5.
			byte bRetVal = 0;
			
			// A null input throws here before the length check. Only the length is checked, so any
			// character other than '0' counts as a set bit.
			if (p_Bitarray.Length != 8)
			{
				// not a valid input bit array
				return 0;
			}
			
			// calculate byte value
			for (int i = 0; i <= 7; i++)
			{
				// check for nonzero bit
				if (p_Bitarray.Substring(7 - i, 1) != "0")
				{
					// add bit value to result
					bRetVal = System.Convert.ToByte(bRetVal + System.Math.Pow(2, i));
				}
			}
			
			return bRetVal;
		}
		
		/// <summary>
		/// Converts the input byte value into a bit array.
		/// </summary>
		/// <param name="p_Value">The input byte value.</param>
		/// <returns>The converted bit array.</returns>
		/// <remarks>
		/// Revision history
		/// 01/01/2008	First version.
		///	</remarks>
		public static string ConvertByteToBits(byte p_Value)
		{
			// The output always has eight characters, most significant bit first. For example, 5
			// gives "00000101".
			string sRetVal = "";
			
			// check every bit
			for (int i = 7; i >= 0; i--)
			{
				// check for nonzero bit
				sRetVal += (p_Value & System.Convert.ToByte(System.Math.Pow(2, i))) != 0 ? "1" : "0";
			}
			
			return sRetVal;
		}
		
		/// <summary>
		/// Converts the input integer value into a four byte array.
		/// </summary>
		/// <param name="p_Value">The input integer.</param>
		/// <returns>The converted array.</returns>
		/// <remarks>
		/// Revision history
		/// 01/01/2008	First version.
		///	</remarks>
		public static byte[] ConvertToByteArray(int p_Value)
		{
			// Least significant byte first. For example, 0x01020304 gives {4, 3, 2, 1}. For a
			// negative input the shift keeps the sign bits, and the mask still keeps each value
			// within 0..255.
			return new byte[] {System.Convert.ToByte(p_Value & 0x000000FF),
				System.Convert.ToByte((p_Value >> 8) & 0x000000FF),
				System.Convert.ToByte((p_Value >> 16) & 0x000000FF),
				System.Convert.ToByte((p_Value >> 24) & 0x000000FF)};
		}
		
		/// <summary>
		/// Converts the input string value into a four byte array.
		/// </summary>
		/// <param name="p_Value">The input string.</param>
		/// <returns>The converted array.</returns>
		/// <remarks>
		/// Revision history
		/// 01/01/2008	First version.
		///	</remarks>
		public static byte[] ConvertToByteArray(string p_Value)
		{
			// Needs at least four characters or indexing throws. A character above 255 overflows
			// the unchecked cast and keeps only its low byte.
			return new byte[] {(byte) p_Value[0],
				(byte) p_Value[1],
				(byte) p_Value[2],
				(byte) p_Value[3]};
		}
		
		/// <summary>
		/// Converts the input four byte array into a string value.
		/// </summary>
		/// <param name="p_dwValue">The input array.</param>
		/// <returns>The converted string.</returns>
		/// <remarks>
		/// Revision history
		/// 01/01/2008	First version.
		///	</remarks>
		public static string ConvertToString (byte[] p_dwValue)
		{
			// prepare return value
			System.Array charArray = new char[4];
			// Copying a byte array into a char array widens each byte to one char. An input longer
			// than four bytes throws, and a shorter one leaves trailing '\0' characters.
			p_dwValue.CopyTo(charArray, 0);
			return new string((char[])charArray);
		}
		
		/// <summary>
		/// Converts the input four byte array into an integer value.
		/// </summary>
		/// <param name="p_dwValue">The input array.</param>
		/// <returns>The converted integer.</returns>
		/// <remarks>
		/// Revision history
		/// 01/01/2008	First version.
		///	</remarks>
		public static int ConvertToUInt32 (byte[] p_dwValue)
		{
			// prepare return value
			uint uRetVal = 0;
			
			// calculate the uint32 value from 4 bytes
			if(p_dwValue.Length > 0) uRetVal = System.Convert.ToUInt32(p_dwValue[p_dwValue.GetLowerBound(0)]);
			// The bytes are read in little-endian order. For example, {4, 3, 2, 1} gives
			// 0x01020304. Bytes past the fourth are ignored, and an empty array gives 0.
			if(p_dwValue.Length > 1) uRetVal += System.Convert.ToUInt32(p_dwValue[p_dwValue.GetLowerBound(0) + 1]) * 256;
			if(p_dwValue.Length > 2) uRetVal += System.Convert.ToUInt32(p_dwValue[p_dwValue.GetLowerBound(0) + 2]) * 65536;
			// A fourth byte of 0x80 or more gives a value above Int32.MaxValue, which the unchecked
			// cast below turns into the negative int of the same bits.
			if(p_dwValue.Length > 3) uRetVal += System.Convert.ToUInt32(p_dwValue[p_dwValue.GetLowerBound(0) + 3]) * 16777216;
			
			// IMPORTANT: dialog controls cannot handle uint32, so we need to convert
			// it to an int32 value
			return unchecked((int)uRetVal);
		}
		
		/// <summary>
		/// Deletes the input file with the Windows recycle bin.
		/// </summary>
		/// <param name="p_Filename">The file to delete.</param>
		/// <returns>
		/// <c>true</c> if the file was deleted, <c>false</c> otherwise.
		/// </returns>
		/// <remarks>
		/// Revision history
		/// 01/01/2008	First version.
		///	</remarks>
		public static bool DeleteWithRecycleBin(string p_Filename)
		{
			// define structure for recycle bin functionality
			SHFILEOPSTRUCT FileOp = new SHFILEOPSTRUCT();
			// FO_DELETE together with FOF_ALLOWUNDO sends the file to the recycle bin instead of
			// deleting it permanently.
			FileOp.wFunc = SHFileOperationType.FO_DELETE;
			// These flags suppress the progress, confirmation and error dialogs, so the only
			// failure signal is the return code.
			FileOp.fFlags = ShFileOperationFlags.FOF_SILENT |
				ShFileOperationFlags.FOF_NOCONFIRMATION |
				ShFileOperationFlags.FOF_ALLOWUNDO |
				ShFileOperationFlags.FOF_NOERRORUI;
			// pFrom is a list ending in a double null. The marshaller adds only one terminator, so
			// without the explicit pair the shell would read past the string.
			FileOp.pFrom = p_Filename + '\0' + '\0';
			
			// delete file with recycle bin support
			return WinApi.SHFileOperation(ref FileOp) == 0;
		}
		
		/// <summary>
		/// Returns the extension from the input filename.
		/// </summary>
		/// <param name="p_Filename">The input filename.</param>
		/// <returns>
		/// The extension, or an empty string, if there is no extension.
		/// </returns>
		/// <remarks>
		/// Revision history
		/// 01/01/2008	First version.
		///	</remarks>
		public static string ExtensionOf(string p_Filename)
		{
			if((p_Filename == null) || (p_Filename == "")) {return "";}
			// The path is stripped first so that a dot in a folder name is not taken for an
			// extension.
			p_Filename = FilenameOf(p_Filename); // remove path from filename
			if(!p_Filename.Contains(".")) {return "";} // no dot, so no extension
			// Only the text after the last dot is returned. For example, "a.tar.gz" gives "gz",
			// and "name." gives "".
			return p_Filename.Substring(p_Filename.LastIndexOf(".") + 1); // extension is last part only
		}
		
		/// <summary>
		/// Cuts the path from the input filename.
		/// </summary>
		/// <param name="p_FullPath">The input filename.</param>
		/// <returns>
		/// The filename without path, an empty string, if the input filename
		/// is <c>null</c>.
		/// </returns>
		/// <remarks>
		/// Revision history
		/// 01/01/2008	First version.
		///	</remarks>
		public static string FilenameOf(string p_FullPath)
		{
			if(p_FullPath == null || p_FullPath == "") {return "";}
			if(!p_FullPath.Contains("\\")) {return p_FullPath;}
			// Only backslashes are treated as separators, so a path that uses forward slashes is
			// returned unchanged.
			return p_FullPath.Substring(p_FullPath.LastIndexOf("\\") + 1);
		}
		
		/// <summary>
		/// Returns the version of the assembly.
		/// </summary>
		/// <returns>The version of the assembly.</returns>
		/// <remarks>
		/// Revision history
		/// 01/01/2008	First version.
		///	</remarks>
		public static string GetAssemblyVersion()
		{
			// return assembly version
			return Assembly.GetExecutingAssembly().GetName().Version.Major.ToString()
				+ "."
				+ Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString()
				+ "."
				+ Assembly.GetExecutingAssembly().GetName().Version.Build.ToString();
		}
		
		/// <summary>
		/// Returns the path and filename to the default browser.
		/// </summary>
		/// <returns>The path and filename to the default browser.</returns>
		/// <remarks>
		/// Revision history
		/// 01/01/2008	First version.
		///	</remarks>
		public static string GetBrowserPath()
		{
			// store execution path based on the registry
			string strExecution = "";
			string strBrowser = "";
			
			// handle exceptions
			try
			{
				// get set of htm-extension, null if not set
				using (RegistryKey l_Key = Registry.ClassesRoot.OpenSubKey(".htm")) strExecution = (string) l_Key.GetValue("");
				// A missing .htm key makes OpenSubKey return null. The call then throws, and the
				// catch returns "".
				if (strExecution == "")
				{
					// read from std
					using (RegistryKey l_Key = Registry.ClassesRoot.OpenSubKey(".htm\\shell\\open\\command")) strBrowser = (string) l_Key.GetValue("");
				}
				else
				{
					// read from htm extension
					using (RegistryKey l_Key = Registry.ClassesRoot.OpenSubKey(strExecution + "\\shell\\open\\command")) strBrowser = (string) l_Key.GetValue("");
				}
				
				if (strBrowser.StartsWith("\""))
				{
					// A quoted command is cut after its closing quote, and the quotes are kept.
					// For example, "\"C:\\b.exe\" %1" gives "\"C:\\b.exe\"".
					strBrowser = strBrowser.Substring(0, strBrowser.IndexOf("\"", 1) + 1);
				}
				else
				{
					// An unquoted command with no space makes IndexOf return -1. Substring then
					// throws, and the catch leaves strBrowser holding the full command.
					strBrowser = strBrowser.Substring(0, strBrowser.IndexOf(" "));
				}
			}
			catch {}
			// return browser path
			return strBrowser;
		}
		
		/// <summary>
		/// Get the path where the current executing instance is placed.
		/// </summary>
		/// <returns>The path, or an empty string, if the location holds no path.</returns>
		/// <remarks>
		/// Revision history
		/// 01/01/2008	First version.
		///	</remarks>
		public static string GetExecutingPath()
		{
			// get current execution path
			return PathOf(Assembly.GetExecutingAssembly().Location);
		}
		
		/// <summary>
		/// Check the input filenam matches the input pattern.
		/// </summary>
		/// <param name="p_Filename">The input filename.</param>
		/// <param name="p_Pattern">The pattern to check.</param>
		/// <returns><c>true</c> if the filename match the pattern, <c>false</c> otherwise.</returns>
		/// <remarks>
		/// Revision history
		/// 01/01/2008	First version.
		///	</remarks>
		public static bool MatchPattern(string p_Filename, string p_Pattern)
		{
			// The comparison is case-insensitive; * stands for any run of characters and ? for one.
			return Regex.IsMatch(p_Filename, "^" + Regex.Escape(p_Pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase);
		}
		
		/// <summary>
		/// Returns the path of the input filename.
		/// </summary>
		/// <param name="p_FullPath">The input filename.</param>
		/// <returns>
		/// The path, or an empty string, if the input filename is
		/// <c>null</c>.
		/// </returns>
		/// <remarks>
		/// Revision history
		/// 01/01/2008	First version.
		///	</remarks>
		public static string PathOf(string p_FullPath)
		{
			// The result keeps the trailing backslash. For example, "C:\\a\\b.txt" gives
			// "C:\\a\\".
			if(p_FullPath == null || p_FullPath == "" || !p_FullPath.Contains("\\")) {return "";}
			return p_FullPath.Substring(0, p_FullPath.LastIndexOf("\\") + 1);
		}
		
		/// <summary>
		/// Returns the prefix from the input filename.
		/// </summary>
		/// <param name="p_Filename">The input filename.</param>
		/// <returns>
		/// The prefix, or an empty string, if the input filename is
		/// <c>null</c>.
		/// </returns>
		/// <remarks>
		/// Revision history
		/// 01/01/2008	First version.
		///	</remarks>
		public static string PrefixOf(string p_Filename)
		{
			if((p_Filename == null) || (p_Filename == "")) {return "";}
			p_Filename = FilenameOf(p_Filename); // remove path from filename
			if(!p_Filename.Contains(".")) {return p_Filename;} // no dot, so no extension
			// Only the last extension is removed. For example, "a.tar.gz" gives "a.tar".
			return p_Filename.Substring(0, p_Filename.LastIndexOf("."));// prefix is first part only
		}
		
		/// <summary>
		/// Counts the appearances of a string within another string.
		/// </summary>
		/// <param name="p_Source">The string to search through.</param>
		/// <param name="p_Search">The search string.</param>
		/// <returns>The number of substrings.</returns>
		/// <remarks>
		/// Revision history
		/// 01/01/2008	First version.
		///	</remarks>
		public static int StringCount(string p_Source, string p_Search)
		{
			// check appearances of search term
			return (p_Source.Length - p_Source.Replace(p_Search, string.Empty).Length) / p_Search.Length;
		}

		/// <summary>
		/// Make sure the input string ends with a backslash.
		/// </summary>
		/// <param name="p_Input">The input string.</param>
		/// <returns>The output string.</returns>
		/// <remarks>
		/// Revision history
		/// 01/01/2008	First version.
		///	</remarks>
		public static string toPath(string p_Input)
		{
			// assert path to end with a backlash
			return toPath(p_Input, "\\");
		}
		
		/// <summary>
		/// Make sure the input string ends with a given terminator.
		/// </summary>
		/// <param name="p_Input">The input string.</param>
		/// <param name="p_Terminator">The terminator to assert.</param>
		/// <returns>The output string.</returns>
		/// <remarks>
		/// Revision history
		/// 01/01/2008	First version.
		///	</remarks>
		public static string toPath(string p_Input, string p_Terminator)
		{
			// A null input throws at EndsWith, while an empty one stays empty and is not turned
			// into a bare terminator.
			if(p_Input == "") {return "";}
			if (!p_Input.EndsWith(p_Terminator))
			{
				return p_Input + p_Terminator;
			}
			else
			{
				return p_Input;
			}
		}
		
		/// <summary>
		/// Converts the input string to a string without invalid filename characters.
		/// </summary>
		/// <param name="p_Input">The input string.</param>
		/// <returns>The converted string.</returns>
		/// <remarks>
		/// Revision history
		/// 01/01/2008	First version.
		///	</remarks>
		public static string toValidFilename(string p_Input)
		{
			return toValidFilename(p_Input, false);
		}
		
		/// <summary>
		/// Converts the input string to a string without invalid filename characters.
		/// </summary>
		/// <param name="p_Input">The input string.</param>
		/// <param name="p_AllowWildcards">
		/// <c>True</c>, if the input string may be a filename pattern,
		/// <c>false</c> otherwise.
		/// </param>
		/// <returns>The converted string.</returns>
		/// <remarks>
		/// Revision history
		/// 01/01/2008	First version.
		///	</remarks>
		public static string toValidFilename(string p_Input, bool p_AllowWildcards)
		{
			// Path cleaning runs first so that forward slashes become backslashes and are then
			// removed below.
			p_Input = toValidPathname(p_Input, p_AllowWildcards);
			
			// remove invalid filename characters
			p_Input = p_Input.Replace("\\", "");
			// Removing the colon drops any drive prefix, so "C:x" gives "Cx".
			p_Input = p_Input.Replace(":", "");
			
			return p_Input;
		}
		
		/// <summary>
		/// Converts the input string to a string without invalid pathname characters.
		/// </summary>
		/// <param name="p_Input">The input string.</param>
		/// <param name="p_AllowWildcards">
		/// <c>True</c>, if the input string may be a filename pattern,
		/// <c>false</c> otherwise.
		/// </param>
		/// <returns>The converted string.</returns>
		/// <remarks>
		/// Revision history
		/// 01/01/2008	First version.
		///	</remarks>
		public static string toValidPathname(string p_Input, bool p_AllowWildcards)
		{
			// Forward slashes are turned into backslashes rather than removed, so the path
			// structure survives.
			p_Input = p_Input.Replace("/", "\\");
			if(!p_AllowWildcards) {p_Input = p_Input.Replace("*", "");}
			if(!p_AllowWildcards) {p_Input = p_Input.Replace("?", "");}
			p_Input = p_Input.Replace("\"", "");
			p_Input = p_Input.Replace("<", "");
			p_Input = p_Input.Replace(">", "");
			p_Input = p_Input.Replace("|", "");
			return p_Input;
		}
		
		#endregion
	}
}
