/*
 * Fills a rectangle with a horizontal or vertical two-colour gradient. On Unix it uses a GDI+
 * LinearGradientBrush. Elsewhere it borrows the Graphics' device context and calls the native
 * gradient fill: GradientFill from coredll on Windows CE, or GdiGradientFill from gdi32 otherwise.
 * The native call receives two TRIVERTEX corners and one GRADIENT_RECT that joins them, and
 * Win32Helper holds those marshalled structures and the imports.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PrireRio
{
    public sealed class GradientFill
    {
        public static bool Fill(Graphics gr, Rectangle rc, Color startColor, Color endColor, FillDirection fillDir)
        {
            // Neither native export exists on Linux/Mono, where GDI+ draws the same gradient.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // LinearGradientBrush rejects a rectangle with zero width or height, so an empty
                // rectangle draws nothing yet still reports true.
                if (rc.Width > 0 && rc.Height > 0)
                    using (LinearGradientBrush brush = new LinearGradientBrush(rc, startColor, endColor, fillDir == FillDirection.LeftToRight ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical))
                        gr.FillRectangle(brush, rc);
                return true;
            }
            Win32Helper.TRIVERTEX[] vert = new Win32Helper.TRIVERTEX[2];
            // The top-left vertex carries startColor and the bottom-right one endColor; the mode
            // decides which axis the colour changes along.
            vert[0] = new Win32Helper.TRIVERTEX(rc.X, rc.Y, startColor);
            vert[1] = new Win32Helper.TRIVERTEX(rc.Right, rc.Bottom, endColor);

            // The mesh refers to vertices by their index in vert, so 0 and 1 name the two corners
            // above.
            Win32Helper.GRADIENT_RECT[] _rect = new Win32Helper.GRADIENT_RECT[1] { new Win32Helper.GRADIENT_RECT(0, 1) };
            // The Graphics must not be drawn with while its HDC is held; ReleaseHdc below hands
            // the HDC back before the result is returned.
            IntPtr hdc = gr.GetHdc();
            bool fill = false;


            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                // The mode is the enum's integer value, 0 for horizontal and 1 for vertical, the
                // same values as GRADIENT_FILL_RECT_H and GRADIENT_FILL_RECT_V.
                fill = Win32Helper.GradientFillWinCE(hdc, vert, Convert.ToInt32(vert.Length), _rect, Convert.ToInt32(_rect.Length), Convert.ToInt32(fillDir));
            }
            else
            {
                fill = Win32Helper.GradientFillWin(hdc, vert, Convert.ToInt32(vert.Length), _rect, Convert.ToInt32(_rect.Length), Convert.ToInt32(fillDir));
            }




            gr.ReleaseHdc(hdc);
            return fill;
        }



        /// <summary>
        /// Every member resolves to 0 or 1, so any name gives a left-to-right or a top-to-bottom
        /// fill; ForwardDiagonal and FromMiddle, for example, both give a vertical one.
        /// </summary>
        public enum FillDirection
        {
            LeftToRight = 0,
            TopToBottom = 1,
            Vertical = TopToBottom, GradientVertical = TopToBottom, UpToBottom = TopToBottom, FromBottom = TopToBottom, BottomToUp = TopToBottom, VerticalWest = TopToBottom,
            BottomRight_TopLeft = TopToBottom, ForwardDiagonal = TopToBottom, FromMiddle = TopToBottom, Normal = LeftToRight, GradientHorizontal = LeftToRight
        }
    }

    public sealed class Win32Helper
    {


        /// <summary>
        /// Fields follow the native TRIVERTEX order: two int coordinates, then four 16-bit colour
        /// channels.
        /// </summary>
        public struct TRIVERTEX
        {
            public int x;
            public int y;
            public short Red;
            public short Green;
            public short Blue;
            public short Alpha;

            public TRIVERTEX(int x, int y, Color color)
                : this(x, y, (short)color.R, (short)color.G, (short)color.B, (short)color.A)
            {
            }
            public TRIVERTEX(int x, int y, short red, short green, short blue, short alpha)
            {
                this.x = x;
                this.y = y;
                // Native channels are 16-bit with the 8-bit value in the high byte, so each
                // channel is shifted left by 8; 255 becomes 0xFF00, which reads as -256 in a short
                // but keeps the same bits.
                this.Red = (short)(red << 8);
                this.Green = (short)(green << 8);
                this.Blue = (short)(blue << 8);
                this.Alpha = (short)(alpha << 8);
            }
        }

        /// <summary>
        /// Indices into the vertex array for the upper-left and lower-right corners of one
        /// rectangle.
        /// </summary>
        public struct GRADIENT_RECT
        {
            public int UpperLeft;
            public int LowerRight;
            public GRADIENT_RECT(int ul, int lr)
            {
                this.UpperLeft = ul;
                this.LowerRight = lr;
            }
        }


        /// <summary>
        /// SetLastError lets a caller read the Win32 error code through Marshal.GetLastWin32Error
        /// after a false return.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "GradientFill", CharSet=CharSet.Auto, SetLastError=true)]
        public static extern bool GradientFillWinCE(IntPtr hdc, TRIVERTEX[] pVertex, int dwNumVertex, GRADIENT_RECT[] pMesh, int dwNumMesh, int dwMode);

        [DllImport("gdi32.dll", EntryPoint = "GdiGradientFill", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool GradientFillWin(IntPtr hdc, TRIVERTEX[] pVertex, int dwNumVertex, GRADIENT_RECT[] pMesh, int dwNumMesh, int dwMode);

        public const int GRADIENT_FILL_RECT_H = 0x00000000;
        public const int GRADIENT_FILL_RECT_V = 0x00000001;
        

    }
}
