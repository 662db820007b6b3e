/*
 * Collects Windows message identifiers, ShowWindow commands and SetWindowPos flags as static uint
 * fields, next to P/Invoke signatures for user32 and shell32. The fields feed the uint parameters
 * of SendMessage, ShowWindow and SetWindowPos. SHFileOperation takes the SHFILEOPSTRUCT that
 * Tools.DeleteWithRecycleBin fills.
 */
namespace Welmeren
{
	using System;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// Several API texts and definitions for the Windows API.
	/// </summary>
	/// <remarks>
	/// Revision history
	/// 01/01/2008	First version.
	/// </remarks>
	public static class WinApi
	{
		#region Constants
		
		// general
		/// <summary>
		/// Window message identifiers for SendMessage.
		/// </summary>
		public static uint WM_CLOSE							= 0x0010;
		public static uint WM_SHOWWINDOW					= 0x0018;
		public static uint WM_WINDOWPOSCHANGED				= 0x0047;
		/// <summary>
		/// These two are sent once when a user starts moving or sizing a window and once when they
		/// finish.
		/// </summary>
		public static uint WM_ENTERSIZEMOVE					= 0x0231;
		public static uint WM_EXITSIZEMOVE					= 0x0232;
		// ShowWindow
		/// <summary>
		/// Show commands for ShowWindow. SW_SHOWMAXIMIZED and SW_MAXIMIZE share the value 3.
		/// </summary>
		public static uint SW_HIDE 							= 0;
		public static uint SW_SHOWNORMAL					= 1;
		public static uint SW_SHOWMINIMIZED					= 2;
		public static uint SW_SHOWMAXIMIZED					= 3;
		public static uint SW_MAXIMIZE						= 3;
		public static uint SW_SHOWNOACTIVATE				= 4;
		public static uint SW_SHOW							= 5;
		public static uint SW_MINIMIZE						= 6;
		public static uint SW_SHOWMINNOACTIVE				= 7;
		public static uint SW_SHOWNA						= 8;
		public static uint SW_RESTORE						= 9;
		public static uint SW_SHOWDEFAULT					= 10;
		// SetWindowPos
		/// <summary>
		/// Flag bits for SetWindowPos, combined with a bitwise OR.
		/// </summary>
		public static uint SWP_NOSIZE						= 0x0001;
		/// <summary>
		/// For example, SWP_NOSIZE | SWP_NOMOVE | SWP_NOZORDER gives 0x0007, which leaves the size,
		/// position and z order unchanged.
		/// </summary>
		public static uint SWP_NOMOVE						= 0x0002;
		public static uint SWP_NOZORDER						= 0x0004;
		public static uint SWP_NOREDRAW						= 0x0008;
		public static uint SWP_NOACTIVATE					= 0x0010;
		public static uint SWP_FRAMECHANGED					= 0x0020;
		public static uint SWP_SHOWWINDOW					= 0x0040;
		public static uint SWP_HIDEWINDOW					= 0x0080;
		public static uint SWP_NOCOPYBITS					= 0x0100;
		public static uint SWP_NOOWNERZORDER				= 0x0200;
		public static uint SWP_NOSENDCHANGING				= 0x0400;
		
		#endregion
		
		#region DLL imports
		
		/// <summary>
		/// Thread ids go in as IntPtr, the type GetWindowThreadProcessId returns here; a nonzero
		/// result means success.
		/// </summary>
		[DllImport("User32.dll", EntryPoint = "AttachThreadInput")]
		public static extern int AttachThreadInput(IntPtr idAttach,
		                                           IntPtr idAttachTo,
		                                           bool fAttach);
		
		[DllImport("User32.dll", EntryPoint = "GetForegroundWindow")]
		public static extern IntPtr GetForegroundWindow(); 
		
		/// <summary>
		/// Returns the id of the thread that created the window; passing IntPtr.Zero for
		/// lpdwProcessId skips the process id.
		/// </summary>
		[DllImport("User32.dll", EntryPoint = "GetWindowThreadProcessId")]
		public static extern IntPtr GetWindowThreadProcessId(IntPtr hwnd,
		                                                     IntPtr lpdwProcessId);
		
		/// <summary>
		/// Blocks until the target window's procedure has handled the message.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern IntPtr SendMessage(IntPtr hWnd,
		                                        uint Msg,
		                                        IntPtr wParam,
		                                        IntPtr lParam);
		
		[DllImport("user32.dll")]
		public static extern bool SetForegroundWindow(IntPtr hWnd);
		
		/// <summary>
		/// hWndInsertAfter sets the z order, and X, Y, cx and cy set the position and size; each is
		/// ignored when its matching SWP_ flag is set.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern bool SetWindowPos(IntPtr hWnd,
		                                       IntPtr hWndInsertAfter,
		                                       int X,
		                                       int Y,
		                                       int cx,
		                                       int cy,
		                                       uint uFlags);
		
		/// <summary>
		/// Returns 0 on success, which DeleteWithRecycleBin tests; CharSet.Auto picks the
		/// wide-character entry point, matching the struct's Unicode strings.
		/// </summary>
		[DllImport("shell32.dll", CharSet=CharSet.Auto)]
		public static extern int SHFileOperation(ref SHFILEOPSTRUCT FileOp);
		
		/// <summary>
		/// nCmdShow takes an SW_ value; the result tells whether the window was visible before the
		/// call.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern bool ShowWindow(IntPtr hWnd,
		                                     uint nCmdShow);
		                                     
		#endregion
	}
}
