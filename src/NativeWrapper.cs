/*
 * Win32 interop: WM_USER is the first message number free for application-defined messages, which
 * PostMessage queues to a window.
 */
using System;
using System.Runtime.InteropServices;

namespace DenkiValtarexTimeChart
{
    static class NativeWrapper
    {
        internal const int WM_USER = 0x0400;

        [DllImport("user32.dll")]
        internal static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
    }
}
