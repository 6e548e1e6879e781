/*
 * Declares user32.dll bindings for the source side of a window copy: a window's DC and screen
 * bounds. Each GetWindowDC result must be released with ReleaseDC on the same window.
 */
using System;
using System.Runtime.InteropServices;

namespace banbantong
{
    public class User32
    {

        [DllImport("user32.dll")]
        public static extern IntPtr GetDesktopWindow();

        //获得当前窗体的ＤＣ，
        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);

        
        [DllImport("user32.dll")]
        public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// Matches the Win32 RECT layout. Width is right minus left.
        /// </summary>
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }
        //取得窗体大小　
        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowRect(IntPtr hWnd, ref RECT rect);
    }
}
