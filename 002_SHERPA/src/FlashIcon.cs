using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SHERPA
{
    /// <summary>
    /// Flashes the taskbar button of a form through user32's FlashWindowEx.
    /// </summary>
    public static class FlashIcon
    {
        [StructLayout(LayoutKind.Sequential)]
        internal struct FLASHWINFO
        {
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        // flash caption and taskbar button, and keep flashing until the window comes to the foreground
        private const uint FLASHW_ALL = 3;
        private const uint FLASHW_TIMERNOFG = 12;

        /// <summary>
        /// Flashes the form's taskbar button count times; returns the window's previous state.
        /// </summary>
        public static bool Flash(Form form, uint count)
        {
            FLASHWINFO fi = new FLASHWINFO();
            fi.cbSize = Convert.ToUInt32(Marshal.SizeOf(fi));
            fi.hwnd = form.Handle;
            fi.dwFlags = FLASHW_ALL | FLASHW_TIMERNOFG;
            fi.uCount = count;
            fi.dwTimeout = 0;
            return NativeMethods.FlashWindowEx(ref fi);
        }
    }
}
