using System;
using System.Runtime.InteropServices;
using System.Security;
using System.ComponentModel;

namespace Help
{
	[SuppressUnmanagedCodeSecurity]
	internal static class NativeMethods
	{
		#region Extern methods
		[DllImport("shell32.dll", EntryPoint = "CommandLineToArgvW", CharSet = CharSet.Unicode)]
		private static extern IntPtr _CommandLineToArgvW(
			[MarshalAs(UnmanagedType.LPWStr)] string cmdLine, out int numArgs);

		[DllImport("kernel32.dll", EntryPoint = "LocalFree", SetLastError = true)]
		private static extern IntPtr _LocalFree(IntPtr hMem);
		#endregion

		#region Public Methods
		/// <summary>
		/// Splits a command line the way Windows does, honouring quotes.
		/// </summary>
		public static string[] CommandLineToArgvW(string cmdLine)
		{
			IntPtr argv = IntPtr.Zero;
			try
			{
				int numArgs;
				argv = _CommandLineToArgvW(cmdLine, out numArgs);
				// On failure the native call returns null, and a Win32Exception is thrown; the
				// finally block still runs.
				if (argv == IntPtr.Zero)
				{
					throw new Win32Exception();
				}
				var result = new string[numArgs];

				for (int i = 0; i < numArgs; i++)
				{
					// argv is an array of string pointers, and entry i sits at i times the pointer
					// size, e.g. byte 16 for i = 2 in a 64-bit process.
					IntPtr currArg = Marshal.ReadIntPtr(argv, i * Marshal.SizeOf(typeof(IntPtr)));
					result[i] = Marshal.PtrToStringUni(currArg);
				}

				return result;
			}
			finally
			{
				// The whole array is one allocation released with LocalFree, after the strings
				// have been copied out.
				_LocalFree(argv);
			}
		}
		#endregion

		/// <summary>
		/// Message handler for WndProc and WindowProc.
		/// </summary>
		/// <param name="uMsg">The message.</param>
		/// <param name="wParam">As applicable for uMsg.</param>
		/// <param name="lParam">As applicable for uMsg.</param>
		/// <param name="handled">Set to true if the message was handled, otherwise false.</param>
		/// <returns>As applicable for uMsg.</returns>
		public delegate IntPtr MessageHandler(WM uMsg, IntPtr wParam, IntPtr lParam, out bool handled);
	}
}
