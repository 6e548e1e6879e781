/*
 * Declares gdi32.dll bindings for the usual memory-bitmap copy sequence. Create a compatible DC
 * and bitmap, select the bitmap into the DC and BitBlt into it. Then select the previous object
 * back and delete both the DC and the bitmap.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Windows.Interop;
using System.Windows.Controls;

namespace banbantong
{
    public class GDI32
    {

        /// <summary>
        /// Win32 SRCCOPY raster operation (0x00CC0020): BitBlt copies source pixels unchanged.
        /// </summary>
        public const int SRCCOPY = 13369376;

        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hObject, int nXDest, int nYDest,
         int nWidth, int nHeight, IntPtr hObjectSource,
         int nXSrc, int nYSrc, int dwRop);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hDC, int nWidth,
                    int nHeight);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hDC);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hDC);

        /// <summary>
        /// A GDI bitmap should be deleted only after it has been selected out of every DC.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);
    }
}
