/*
 * Holds the arguments for SHFileOperation, laid out sequentially, with strings passed as
 * wide-character pointers.
 */
namespace Welmeren
{
	using System;
	using System.Runtime.InteropServices;
	
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct SHFILEOPSTRUCT
	{
		public IntPtr hwnd;
		public SHFileOperationType wFunc;
		/// <summary>
		/// Must end in two null characters, which DeleteWithRecycleBin appends after the file name.
		/// </summary>
		[MarshalAs (UnmanagedType.LPWStr)] public string pFrom;
		[MarshalAs (UnmanagedType.LPWStr)] public string pTo;
		public ShFileOperationFlags fFlags;
		public Int32 fAnyOperationsAborted;
		public IntPtr hNameMappings;
		[MarshalAs (UnmanagedType.LPWStr)] public string lpszProgressTitle;
	}
}
