using System.Drawing.Imaging;

namespace PrireRio
{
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
    /// Byte order blue, green, red, reserved follows the Windows RGBQUAD layout, so the fields must
    /// stay in this order.
    /// </summary>
    public struct RGBQuad
    {
        public byte rgbBlue;
        public byte rgbGreen;
        public byte rgbRed;
        public byte rgbReserved;
    }


}
