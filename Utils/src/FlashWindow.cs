using System;
using System.Runtime.InteropServices;

namespace Utils
{
	/// <summary>
	/// Flash a Windows form.
	/// </summary>
	public class FlashWindow
	{
		private IntPtr _hwnd;
		private bool _enabled;

        [StructLayout(LayoutKind.Sequential)]
		private struct FLASHWINFO
		{
			public UInt32 cbSize;	//Size
			public IntPtr hwnd;		//Handle
			public Int32 dwFlags;	//flasher
			public UInt32 uCount;	//Count
			public Int32 dwTimeout;	//Timeout
		}

		[DllImport("user32.dll")]
		static extern int FlashWindowEx(ref FLASHWINFO pwfi);

		[DllImport("user32.dll")]
		private static extern bool IsWindowVisible(IntPtr hwnd);

		[DllImport("user32.dll")]
		private static extern bool IsIconic(IntPtr hwnd);

		/// <summary>
		/// Setting the current value again does nothing.
		/// </summary>
		public bool Enabled
		{
			get { return _enabled; }
			set { EnableFlashing(value); }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="hwnd">Handle of the window to flash</param>
		public FlashWindow(IntPtr hwnd)
		{
			_hwnd = hwnd;
		}

		/// <summary>
		/// Start/stop flashing
		/// </summary>
		/// <param name="enabled">True to enable, false to disable</param>
		private void EnableFlashing(bool enabled)
		{
			if (_enabled == enabled) return;

			_enabled = enabled;

			FLASHWINFO fInfo = new FLASHWINFO();
			// FlashWindowEx needs cbSize set to the structure's size.
			fInfo.cbSize =
				Convert.ToUInt32(
				Marshal.SizeOf(typeof(FLASHWINFO)));
			fInfo.hwnd = _hwnd;
			// The timer flag keeps the taskbar button flashing until a stop call; dwTimeout stays
			// 0, so the default blink rate is used.
			if ( enabled )
				fInfo.dwFlags = 6;	// FLASHW_TRAY | FLASHW_TIMER
			else
				fInfo.dwFlags = 0;	// FLASHW_STOP
			// Combined with the timer flag, this count keeps the flashing going until it is
			// stopped.
			fInfo.uCount = UInt32.MaxValue;
			FlashWindowEx(ref fInfo);
		}
	}
    
}
