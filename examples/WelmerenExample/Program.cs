/*
 * Exercises the Welmeren library on values it builds itself and prints each result to the console.
 * It writes an ini file, reads it back through a second manager and renames it. It feeds a load
 * calculator four time samples, converts between numbers, bit strings, bytes and strings, and
 * splits and matches a Windows file path.
 */
using System;
using System.IO;
using Welmeren;

namespace WelmerenExample
{
	/// <summary>
	/// Shows the calls of the Welmeren library on values it makes itself.
	/// </summary>
	internal static class Program
	{
		private static void Main()
		{
			// ini files: write, read back into a new manager, rename
			CIniManager l_Ini = new CIniManager("example.ini");
			// Removes any file an earlier run left under the rename target; File.Delete does
			// nothing when the file is missing.
			File.Delete(l_Ini.FullIniPath.Replace("example.ini", "example-renamed.ini"));
			l_Ini.AddSection("Video");
			l_Ini["Video"].AddElement("-vcodec", "libx264");
			l_Ini["Video"].AddElement("-vb", 2000);
			l_Ini.WriteIni();
			// A second manager on the same name reads what WriteIni saved, so the printed values
			// come from the file and not from memory.
			CIniManager l_Read = new CIniManager("example.ini");
			l_Read.ReadIni();
			Console.WriteLine("ini: [" + l_Read[0].Name + "] " + l_Read["Video"][0].GetLine() + ", -vb as int " + l_Read["Video"]["-vb"].IntValue);
			Console.WriteLine("ini: renamed " + l_Read.Rename("example-renamed.ini") + ", now " + l_Read.IniFileName);

			// load: a repeated system time is ignored
			CLoadCalculator l_Load = new CLoadCalculator(2);
			l_Load.TimeSample(100, 10);
			l_Load.TimeSample(200, 110);
			l_Load.TimeSample(200, 150);
			l_Load.TimeSample(300, 170);
			Console.WriteLine("load: " + l_Load.LoadPercentage + " %");

			// conversions
			byte[] l_Bytes = Tools.ConvertToByteArray(0x01020304);
			Console.WriteLine("bits of 5: " + Tools.ConvertByteToBits(5) + ", byte of 00000101: " + Tools.ConvertBitsToByte("00000101"));
			Console.WriteLine("bytes of 0x01020304: " + string.Join(",", l_Bytes) + ", back: 0x" + Tools.ConvertToUInt32(l_Bytes).ToString("X8"));
			Console.WriteLine("string of bytes of \"RIFF\": " + Tools.ConvertToString(Tools.ConvertToByteArray("RIFF")));

			// file names
			string l_File = @"C:\videos\clip.tar.gz";
			Console.WriteLine("file name: " + Tools.FilenameOf(l_File) + ", prefix: " + Tools.PrefixOf(l_File) + ", extension: " + Tools.ExtensionOf(l_File));
			Console.WriteLine("matches *.TAR.?Z: " + Tools.MatchPattern(Tools.FilenameOf(l_File), "*.TAR.?Z") + ", valid name of a/b:c?.txt: " + Tools.toValidFilename("a/b:c?.txt"));
			Console.WriteLine("library version: " + Tools.GetAssemblyVersion());
		}
	}
}
