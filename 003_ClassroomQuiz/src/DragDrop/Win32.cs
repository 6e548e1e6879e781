/*
 * Gets the mouse pointer's screen position by calling user32's GetCursorPos, which fills the
 * sequential X, Y POINT.
 */
using System.Runtime.InteropServices;

namespace DragDrop
{
    public static class Win32
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int X;
            public int Y;
        }

        [DllImport("user32.dll")]
        public static extern bool GetCursorPos(ref POINT point);
    }
}
