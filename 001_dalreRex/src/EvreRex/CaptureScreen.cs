/*
 * Copies a rectangle of the screen into a new Bitmap by calling GDI BitBlt from coredll.dll, and
 * can also save that copy as a JPEG file. The save overload reuses the Bitmap overload and
 * disposes the image once it is written.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;

namespace EvreRex
{
    public class CaptureScreen
    {
        /// <summary>
        /// Raster operation that copies the source pixels straight to the destination.
        /// </summary>
        const int SRCCOPY = 0xCC0020;
         
        [DllImport("coredll.dll")]

        internal static extern int BitBlt(IntPtr hdcDest, int nXDest, int nYDest,
        int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, uint dwRop);

        [DllImport("coredll.dll")]
        private static extern IntPtr GetDC(IntPtr hwnd);

        [DllImport("coredll.dll")]
        private static extern IntPtr ReleaseDC(IntPtr hwnd, IntPtr HDC);

        /// <summary>
        /// take a snapshot of the desktop..
        /// </summary>
        public static Bitmap Snapshot(Rectangle rectangle)
        {
            Bitmap bmpSnapshot;
            // Passing IntPtr.Zero gets a device context for the whole screen.
            IntPtr hdcSrc = GetDC(IntPtr.Zero);
            bmpSnapshot = new Bitmap(rectangle.Width, rectangle.Height);
            using (Graphics g = Graphics.FromImage(bmpSnapshot))
            {
                IntPtr hdcDest = g.GetHdc();
                // The rectangle's Left and Top are read from the screen, and the pixels land at
                // 0,0 in the bitmap, so a region at (10,20) sized 100x50 fills the whole 100x50
                // bitmap.
                BitBlt(hdcDest, 0, 0, rectangle.Width, rectangle.Height,
                hdcSrc, rectangle.Left, rectangle.Top, SRCCOPY);
                // The HDC is released inside the using block, before the Graphics object is
                // disposed.
                g.ReleaseHdc(hdcDest);
            }
            ReleaseDC(IntPtr.Zero, hdcSrc);
            // The caller owns the returned bitmap and must dispose it.
            return bmpSnapshot;
        }

        /// <summary>
        /// save the desktop to a file
        /// </summary>
        public static void Snapshot(string fileName, Rectangle rectangle)
        {
            using (Bitmap snapshot = Snapshot(rectangle))
            {
                snapshot.Save(fileName, ImageFormat.Jpeg);
            }
        }
    }
}
