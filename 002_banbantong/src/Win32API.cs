using System;
using System.Runtime.InteropServices;

namespace banbantong
{
    /// <summary>
    /// user32 calls that bring the viewer in front and send it page keys and the mouse wheel, and
    /// the main window's hotkey. Under Mono the program's configuration maps the input calls to
    /// the stand-in stubs/user32gdi32; a call that is nowhere to be found does nothing.
    /// </summary>
    public class Win32API
    {
        [Flags]
        public enum MouseEventFlag : uint
        {
            Wheel = 0x0800
        }

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool NativeSetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "keybd_event")]
        private static extern void NativeKeybdEvent(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);

        [DllImport("user32.dll", EntryPoint = "MapVirtualKey")]
        private static extern uint NativeMapVirtualKey(uint uCode, uint uMapType);

        [DllImport("user32.dll", EntryPoint = "mouse_event")]
        private static extern void NativeMouseEvent(MouseEventFlag flags, int dx, int dy, int data, UIntPtr extraInfo);

        [DllImport("user32.dll", EntryPoint = "RegisterHotKey")]
        private static extern bool NativeRegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        /// <summary>
        /// A system-wide key that sends WM_HOTKEY with the given id to the window.
        /// </summary>
        public static bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk)
        {
            try { return NativeRegisterHotKey(hWnd, id, fsModifiers, vk); } catch (TypeLoadException) { return false; }
        }

        /// <summary>
        /// Brings the window forward; keyboard input is then directed to it, also where it is one
        /// of this program's own controls (a viewer tab), which Windows Forms focuses.
        /// </summary>
        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle(hWnd);
            if (control != null)
            {
                control.Focus();
            }
            try { return NativeSetForegroundWindow(hWnd); } catch (TypeLoadException) { return false; }
        }

        public static void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo)
        {
            try { NativeKeybdEvent(bVk, bScan, dwFlags, dwExtraInfo); } catch (TypeLoadException) { }
        }

        public static byte MapVirtualKey(uint uCode, uint uMapType)
        {
            try { return (byte)NativeMapVirtualKey(uCode, uMapType); } catch (TypeLoadException) { return 0; }
        }

        public static void mouse_event(MouseEventFlag flags, int dx, int dy, int data, UIntPtr extraInfo)
        {
            try { NativeMouseEvent(flags, dx, dy, data, extraInfo); } catch (TypeLoadException) { }
        }
    }
}
