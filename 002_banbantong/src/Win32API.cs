using System;
using System.Runtime.InteropServices;

namespace banbantong
{
    /// <summary>
    /// user32 calls that send keys and the mouse wheel to the viewer in front.
    /// </summary>
    public class Win32API
    {
        [Flags]
        public enum MouseEventFlag : uint
        {
            Wheel = 0x0800
        }

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);

        [DllImport("user32.dll")]
        public static extern byte MapVirtualKey(uint uCode, uint uMapType);

        [DllImport("user32.dll")]
        public static extern void mouse_event(MouseEventFlag flags, int dx, int dy, int data, UIntPtr extraInfo);
    }
}
