/*
 * Renders a two-colour gradient into a new 32-bit ARGB bitmap. GetPattern visits every pixel and
 * scales its position to u and v between 0 and 1. Ratio turns u and v into a blend factor whose
 * shape depends on Style. Mix then interpolates from BeginColor to EndColor by that factor. Pixels
 * are written straight into locked bitmap memory, which is why GetPattern is unsafe and why
 * RGBQuad mirrors the per-pixel byte order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;

namespace PrireRio
{
    /// <summary>
    /// Selects the shape of the blend factor in Ratio; gsNone, like any value without a case,
    /// yields factor 0 and so a flat BeginColor bitmap.
    /// </summary>
    public enum GradientStyle
    {
        gsRadialC,
        gsRadialT,
        gsRadialB,
        gsRadialL,
        gsRadialR,
        gsRadialTL,
        gsRadialTR,
        gsRadialBL,
        gsRadialBR,
        gsLinearH,
        gsLinearV,
        gsReflectedH,
        gsReflectedV,
        gsDiagonalLF,
        gsDiagonalLB,
        gsDiagonalRF,
        gsDiagonalRB,
        gsArrowL,
        gsArrowR,
        gsArrowU,
        gsArrowD,
        gsDiamond,
        gsButterfly,
        gsNone
    }

    /// <summary>
    /// One pixel as Format32bppArgb lays it out in memory: blue, green, red, then alpha, so the
    /// field order must not change.
    /// </summary>
    public struct RGBQuad
    {
        public byte rgbBlue;
        public byte rgbGreen;
        public byte rgbRed;
        public byte rgbReserved;
    }

    /// <summary>
    /// Paints a GradientSize bitmap that runs from BeginColor to EndColor in the chosen Style. Radial
    /// styles start at the named point (C centre, T top, TL top left, ...), linear and diagonal ones at
    /// the left or top, reflected, arrow and diamond ones at the middle. The caller owns the bitmap.
    /// </summary>
    public class Gradient : Component
    {
        public Color BeginColor { get; set; } = Color.White;
        public Color EndColor { get; set; } = Color.Black;
        public Size GradientSize { get; set; } = new Size(100, 100);
        public GradientStyle Style { get; set; } = GradientStyle.gsRadialC;

        public unsafe Bitmap GetPattern()
        {
            // Sizes below 1 are raised to 1, so the bitmap is never empty.
            int w = Math.Max(1, GradientSize.Width), h = Math.Max(1, GradientSize.Height);
            Bitmap bm = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            BitmapData data = bm.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (int y = 0; y < h; y++)
                {
                    // Each row starts at Scan0 plus y times Stride, since a row in memory can be
                    // longer than width times four bytes.
                    RGBQuad* row = (RGBQuad*)((byte*)data.Scan0 + y * data.Stride);
                    // A width or height of 1 fixes that coordinate at 0 and so avoids dividing by
                    // zero; otherwise the last column and row get exactly 1, e.g. x 99 of w 100
                    // gives u 1.
                    for (int x = 0; x < w; x++)
                        row[x] = Mix(Ratio(w == 1 ? 0 : x / (double)(w - 1), h == 1 ? 0 : y / (double)(h - 1)));
                }
            }
            finally
            {
                // Unlocking in finally leaves the bitmap usable even if a pixel write throws.
                bm.UnlockBits(data);
            }
            return bm;
        }

        private double Ratio(double u, double v)
        {
            // du and dv measure distance from the middle: 0 on the centre line and 1 at either
            // edge, e.g. u 0.25 gives du 0.5.
            double du = Math.Abs(2 * u - 1), dv = Math.Abs(2 * v - 1);
            switch (Style)
            {
                case GradientStyle.gsRadialC: return Radial(u, v, 0.5, 0.5);
                case GradientStyle.gsRadialT: return Radial(u, v, 0.5, 0);
                case GradientStyle.gsRadialB: return Radial(u, v, 0.5, 1);
                case GradientStyle.gsRadialL: return Radial(u, v, 0, 0.5);
                case GradientStyle.gsRadialR: return Radial(u, v, 1, 0.5);
                case GradientStyle.gsRadialTL: return Radial(u, v, 0, 0);
                case GradientStyle.gsRadialTR: return Radial(u, v, 1, 0);
                case GradientStyle.gsRadialBL: return Radial(u, v, 0, 1);
                case GradientStyle.gsRadialBR: return Radial(u, v, 1, 1);
                case GradientStyle.gsLinearH: return u;
                case GradientStyle.gsLinearV: return v;
                case GradientStyle.gsReflectedH: return du;
                case GradientStyle.gsReflectedV: return dv;
                // Diagonal styles average u and v, flipping one or both, so two opposite corners
                // get 0 and 1 and the other diagonal gets 0.5.
                case GradientStyle.gsDiagonalLF: return (u + v) / 2;
                case GradientStyle.gsDiagonalLB: return (u + 1 - v) / 2;
                case GradientStyle.gsDiagonalRF: return (1 - u + v) / 2;
                case GradientStyle.gsDiagonalRB: return (2 - u - v) / 2;
                // Arrow styles average the position along one axis with the distance from the
                // middle of the other, which gives a chevron.
                case GradientStyle.gsArrowL: return (u + dv) / 2;
                case GradientStyle.gsArrowR: return (1 - u + dv) / 2;
                case GradientStyle.gsArrowU: return (v + du) / 2;
                case GradientStyle.gsArrowD: return (1 - v + du) / 2;
                case GradientStyle.gsDiamond: return (du + dv) / 2;
                // Butterfly is 0 along both diagonals of the square and 1 at the edge midpoints,
                // e.g. u 0.5, v 0 gives |0 - 1| = 1.
                case GradientStyle.gsButterfly: return Math.Abs(du - dv);
                default: return 0;
            }
        }

        // Distance from (cx, cy) over the distance to the farthest corner.
        private static double Radial(double u, double v, double cx, double cy)
        {
            // fx and fy are the distances to the farther edge on each axis, so the divisor is the
            // squared distance to the farthest corner and the result reaches 1 there; for the
            // centre, corner (0,0) gives sqrt(0.5 / 0.5) = 1.
            double fx = Math.Max(cx, 1 - cx), fy = Math.Max(cy, 1 - cy);
            return Math.Sqrt(((u - cx) * (u - cx) + (v - cy) * (v - cy)) / (fx * fx + fy * fy));
        }

        private RGBQuad Mix(double t)
        {
            RGBQuad q;
            // Adding 0.5 before the byte cast rounds to nearest: white to black at t 0.5 gives 255
            // - 127.5 + 0.5 = 128. Every style keeps t between 0 and 1, so each channel stays in
            // byte range.
            q.rgbBlue = (byte)(BeginColor.B + (EndColor.B - BeginColor.B) * t + 0.5);
            q.rgbGreen = (byte)(BeginColor.G + (EndColor.G - BeginColor.G) * t + 0.5);
            q.rgbRed = (byte)(BeginColor.R + (EndColor.R - BeginColor.R) * t + 0.5);
            q.rgbReserved = (byte)(BeginColor.A + (EndColor.A - BeginColor.A) * t + 0.5);
            return q;
        }
    }


}
