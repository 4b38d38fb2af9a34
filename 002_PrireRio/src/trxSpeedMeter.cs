/*
 * Draws a round dial gauge whose needle sweeps 275 degrees, from the lower left over the top to
 * the lower right, as Value goes from MinValue to MaxValue. Each property setter stores its value
 * and repaints, and Value, MinValue and MaxValue also recompute the needle angle through
 * ValueToDegree. OnPaint composes the whole dial in bmpOffscreen, which OnResize keeps at the
 * control's size, and then copies it to the screen in one call. With GradientBack on, a radial
 * bitmap built by Gradient, and rebuilt on size and colour changes, fills the disc inside the
 * ruler ring.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
namespace PrireRio
{
    public class trxSpeedMeter : UserControl
    {

        /// <summary>
        /// Needle angle in degrees along the scale, 0 at MinValue and 275 at MaxValue; it is
        /// written through Degree, which repaints.
        /// </summary>
        private double Fdegree;
        private bool FGradientBack = false;
        private Font FLabelFont;
        private int FMinValue;
        private double FValue;

        protected Bitmap bmpOffscreen;
        protected Bitmap gradientBackGround;
        private IContainer components;
        /// <summary>
        /// Width of the ruler ring in pixels, which is also the inset of the gradient disc;
        /// RulerThickness holds it between 20 and 50.
        /// </summary>
        private int cThickness = 25;
        private Color FIndColor = Color.Red;
        private Color FLabelColor = Color.Black;
        private int FMaxValue = 100;
        private Color FRulerColor = Color.White;
        private bool FShowLabel = true;
        /// <summary>
        /// When true, the area around the dial is painted in the parent's BackColor instead of the
        /// control's own.
        /// </summary>
        private bool FTransparentBack = true;
        private Color FStartColorValue = Color.White;
        private Color FEndColorValue = Color.Silver;
     

        public trxSpeedMeter()
        {
            InitializeComponent();
            LabelFont = new Font("Tahoma", 14, FontStyle.Bold);
            
        }

        /// <summary>
        /// Returns false on Windows CE and true on every other platform; the callers skip
        /// rebuilding the gradient bitmap when it is false.
        /// </summary>
        private static bool CheckDesignTime()
        {
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Setting Height raises a nested resize that builds the bitmap at the new square size,
            // so the outer call then passes the size check below and returns.
            if (Width != Height)
                Height = Width;

            // When the size is unchanged, no bitmap is reallocated.
            if (bmpOffscreen != null && Width == bmpOffscreen.Width && Height == bmpOffscreen.Height)
                return;

            if (bmpOffscreen != null)
            {
                bmpOffscreen.Dispose();
                bmpOffscreen = null;
            }


            if (FGradientBack == true)
            {
                // On Windows CE the gradient bitmap keeps its previous size here.
                if ((CheckDesignTime() == true))
                {
                    if (gradientBackGround != null)
                    {
                        gradientBackGround.Dispose();
                        gradientBackGround = null;
                    }

                    gradientBackGround = CenterCreateBackground();

                }
            }
            // OnPaint draws into this bitmap without checking it, so it has to be created here
            // before the first paint.
            bmpOffscreen = new Bitmap(Width, Height);
        }
 
        private double Degree
        {
            get { return Fdegree; }
            set
            {
                Fdegree = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Left empty because OnPaint clears the offscreen bitmap itself and copies it over the
        /// whole control.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            if (FGradientBack == true)
            {
                // Rebuilt on every parent change, on every platform, with no Windows CE check.
                gradientBackGround = CenterCreateBackground();
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Painting needs the smaller client side to exceed twice the ruler width, e.g. more
            // than 50 pixels at the default 25; a smaller control paints nothing.
            int radius = Math.Min(ClientSize.Width, ClientSize.Height) - cThickness;
            if (radius <= cThickness)
            {
                return;
            }

            // The polygon spans the bottom edge and the two ends of the scale on the inner edge of
            // the ring, at 227 and -48 degrees in the shared angle convention, i.e. scale marks
            // 275 and 0; filling it later blanks the ring below the scale.
            Point[] ARC1Poly = new Point[4];
            ARC1Poly[0] = new Point(ClientRectangle.Left, ClientRectangle.Bottom);
            ARC1Poly[1] = new Point(ClientRectangle.Right, ClientRectangle.Bottom);
            ARC1Poly[2] = new Point((int)(Width / 2 - (Width / 2 - cThickness) * Math.Cos(DegToRad(227))), (int)(Width / 2 - (Width / 2 - cThickness) * Math.Sin(DegToRad(227))));
            ARC1Poly[3] = new Point((int)(Width / 2 - (Width / 2 - cThickness) * Math.Cos(DegToRad(-48))), (int)(Width / 2 - (Width / 2 - cThickness) * Math.Sin(DegToRad(-48))));
            Point[] bcgpoints = ARC1Poly;

            Graphics gr = null;

            gr = Graphics.FromImage(bmpOffscreen);
            try
            {
                // The bitmap is square, so clearing it also paints the corners outside the circle.
                if (FTransparentBack == true)
                {
                    gr.Clear(this.Parent.BackColor);
                }
                else
                {
                    gr.Clear(this.BackColor);

                }

                if (FGradientBack == true)
                {
                    // Turning the gradient on also switches TransparentBack on, so the corners
                    // take the parent's colour.
                    this.TransparentBack = true;
                    if (this.gradientBackGround != null)
                    {
                        TextureBrush ct = new TextureBrush(this.gradientBackGround);
                        try
                        {
                            // The texture is anchored at the bitmap origin and sized like the
                            // control, so its radial centre falls on the dial centre; the disc is
                            // inset by the ruler width so that it sits inside the ring.
                            Rectangle r = new Rectangle(this.ClientRectangle.X + this.cThickness, this.ClientRectangle.Y + this.cThickness, this.ClientRectangle.Width - 2 * this.cThickness, this.ClientRectangle.Height - 2 * this.cThickness);
                            gr.FillEllipse(ct, r);
                        }
                        finally
                        {
                            if (ct != null) ct.Dispose();
                        }
                    }
                }

                Pen rpen = new Pen(FRulerColor, this.cThickness);
                try
                {
                    // A pen as wide as the ring, drawn half a ring width in from the edge, paints
                    // a band that runs from the rim cThickness pixels inward.
                    gr.DrawEllipse(rpen, new Rectangle(this.cThickness / 2, this.cThickness / 2, Width - cThickness - 1, Height - cThickness));
                }
                finally
                {
                    if (rpen != null) rpen.Dispose();
                }

                Pen p1 = new Pen(Color.Red, 2.0f);
                //Расчёт и рисование делений + цифр
                try
                {
                    StringFormat sr1 = new StringFormat();
                    try
                    {
                        sr1.Alignment = StringAlignment.Center;
                        SolidBrush sb1 = new SolidBrush(this.ForeColor);
                        try
                        {
                            // Ten ticks are drawn, at 0, 27.5, ..., 247.5 degrees; 275 is not
                            // reached, so for the range 0 to 100 the labels read 0 to 90.
                            for (double i = 0.0; i < 275.0; i += 27.5)
                            {
                                Point[] rulerpoints = CalcRulerPoints(i);

                                gr.DrawLine(p1, rulerpoints[0].X, rulerpoints[0].Y, rulerpoints[1].X, rulerpoints[1].Y);
                                // Convert.ToInt32 rounds each tick value to the nearest integer,
                                // with halves going to the even neighbour; the text is centred
                                // horizontally on the label point, and that point's y is the top
                                // of the text.
                                gr.DrawString(Convert.ToInt32(DegreeToValue(i)).ToString(), Font, sb1, rulerpoints[2].X, rulerpoints[2].Y, sr1);
                            }
                        }
                        finally
                        {
                            if (sb1 != null) sb1.Dispose();
                        }
                    }
                    finally
                    {
                        if (sr1 != null) sr1.Dispose();
                    }
                }
                finally
                {
                    if (p1 != null) p1.Dispose();
                }

                Pen penContur = new Pen(Color.Black, 3f);
                try
                {
                    // A 3-pixel black outline drawn over the outer edge of the ring.
                    gr.DrawEllipse(penContur, new Rectangle(1, 1, (Width - 3), (Height - 3)));
                }
                finally
                {
                    if (penContur != null) penContur.Dispose();
                }

                // The polygon is filled after the ring, ticks and outline so that it blanks them
                // below the scale, and before the label and needle so that those stay visible.
                if (this.FTransparentBack == true)
                {
                    SolidBrush sb3 = new SolidBrush(this.Parent.BackColor);
                    try
                    {
                        gr.FillPolygon(sb3, bcgpoints);
                    }
                    finally
                    {
                        if (sb3 != null) sb3.Dispose();
                    }
                }
                else
                {
                    SolidBrush sb3 = new SolidBrush(this.BackColor);
                    try
                    {
                        gr.FillPolygon(sb3, bcgpoints);
                    }
                    finally
                    {
                        if (sb3 != null) sb3.Dispose();
                    }

                }

                //Рисуем Label
                if (FShowLabel)
                {
                    StringFormat strFormat = new StringFormat();
                    try
                    {
                        SolidBrush sb2 = new SolidBrush(FLabelColor);
                        try
                        {
                            // The label is Value's plain text in the current culture, centred
                            // horizontally and placed 5 pixels above the bottom edge.
                            SizeF size = gr.MeasureString(FValue.ToString(), FLabelFont);
                            RectangleF rect = new RectangleF((Width - size.Width) / 2, Height - size.Height - 5, size.Width, size.Height);
                            strFormat.Alignment = StringAlignment.Center;

                            gr.DrawString(FValue.ToString(), FLabelFont, sb2, rect);
                        }
                        finally
                        {
                            if (sb2 != null) sb2.Dispose();
                        }
                    }
                    finally
                    {
                        if (strFormat != null) strFormat.Dispose();
                    }
                }

                //Рисуем индикатор
                SolidBrush sbInd = new SolidBrush(FIndColor);
                try
                {
                    // The needle is drawn after the label and before the hub, so the hub covers
                    // the needle's base.
                    gr.FillPolygon(sbInd, CalcKadranPoints(Fdegree));
                }
                finally
                {
                    if (sbInd != null) sbInd.Dispose();
                }

                SolidBrush cBrush = new SolidBrush(Color.Black);
                try
                {
                    // A black hub 14 pixels wide, centred on the dial.
                    gr.FillEllipse(cBrush, new Rectangle(Width / 2 - 7, Height / 2 - 7, 14, 14));
                }
                finally
                {
                    if (cBrush != null) cBrush.Dispose();
                }
                // The finished bitmap is copied to the screen in one DrawImage call, so partial
                // drawing is never shown.
                e.Graphics.DrawImage(bmpOffscreen, 0, 0);


            }
            catch (Exception EX)
            {
                throw EX;
            }
            finally
            {
                gr.Dispose();
                gr = null;
            }

            base.OnPaint(e);
        }

  

        private double DegToRad(double Degree)
        {
            return Math.PI * Degree / 180.0;
        }

        private Point[] CalcKadranPoints(double degree)
        {
            // Subtracting 48 maps scale angle 0 to -48 degrees, where centre minus cos and sin
            // places a point low on the left; scale 138 becomes 90, the top, and 275 becomes 227,
            // low on the right.
            degree -= 48;
            List<Point> points = new List<Point>();

            double centr = Width / 2;
            // The first two points lie 5 pixels either side of the centre, at right angles to the
            // needle, and form the base of a triangle.
            points.Add(new Point((int)(centr - 5 * Math.Sin(DegToRad(degree))), (int)(centr + 5 * Math.Cos(DegToRad(degree)))));
            points.Add(new Point((int)(centr + 5 * Math.Sin(DegToRad(degree))), (int)(centr - 5 * Math.Cos(DegToRad(degree)))));
            // The tip reaches the full half width, which is the rim of the control.
            points.Add(new Point((int)(centr - centr * Math.Cos(DegToRad(degree))), (int)(centr - centr * Math.Sin(DegToRad(degree)))));

            return points.ToArray();
        }

        private Point[] CalcRulerPoints(double degree)
        {
            // Same angle convention as CalcKadranPoints.
            degree -= 48;
            List<Point> points = new List<Point>();

            double centr = Width / 2;
            // cThickness / 3 is integer division: for Width 200 and thickness 25, centr is 100,
            // the tick runs from radius 92 to 98, and the label point sits at radius 87.5.
            points.Add(new Point((int)(centr - (centr - cThickness / 3) * Math.Cos(DegToRad(degree))), (int)(centr - (centr - cThickness / 3) * Math.Sin(DegToRad(degree)))));
            points.Add(new Point((int)(centr - (centr - 2) * Math.Cos(DegToRad(degree))), (int)(centr - (centr - 2) * Math.Sin(DegToRad(degree)))));
            points.Add(new Point((int)(centr - (centr - cThickness / 2.0) * Math.Cos(DegToRad(degree))), (int)(centr - (centr - cThickness / 2.0) * Math.Sin(DegToRad(degree)))));

            return points.ToArray();
        }

        /// <summary>
        /// Returns a control-sized radial bitmap running from StartColor at the centre to EndColor
        /// at the corners; the Gradient component is disposed here, and the caller keeps the
        /// bitmap.
        /// </summary>
        private Bitmap CenterCreateBackground()
        {
            Bitmap bm = null;

            using (Gradient g = new Gradient())
            {
                g.BeginColor = FStartColorValue;

                g.EndColor = FEndColorValue;

                g.GradientSize = new Size(this.Width, this.Height);

                g.Style = GradientStyle.gsRadialC;

                bm = g.GetPattern();
            }
            return bm;
        }


        public Color StartColor
        {
            get { return FStartColorValue; }
            set
            {
                if (FStartColorValue == value)
                    return;

                FStartColorValue = value;

                if (FGradientBack == true)
                {
                    if ((CheckDesignTime() == true))
                    {
                        // The old bitmap is disposed before one with the new colour is built; on
                        // Windows CE it is left unchanged.
                        if (gradientBackGround != null)
                        {
                            gradientBackGround.Dispose();
                            gradientBackGround = null;
                        }

                        gradientBackGround = CenterCreateBackground();

                    }

                }

                Invalidate();
            }
        }

        public Color EndColor
        {
            get { return FEndColorValue; }
            set
            {
                if (FEndColorValue == value)
                    return;

                FEndColorValue = value;

                if (FGradientBack == true)
                {
                    if ((CheckDesignTime() == true))
                    {
                        if (gradientBackGround != null)
                        {
                            gradientBackGround.Dispose();
                            gradientBackGround = null;
                        }

                        gradientBackGround = CenterCreateBackground();
                    }
                }

                Invalidate();
            }
        }

        public bool GradientBack
        {
            get { return FGradientBack; }
            set
            {
                if (FGradientBack == value)
                    return;

                FGradientBack = value;

                if (FGradientBack == true)
                {
                    // A bitmap is built only when the gradient is switched on; switching it off
                    // keeps the bitmap but stops drawing it.
                    gradientBackGround = CenterCreateBackground();
                }

                Invalidate();
            }
        }


        public bool TransparentBack
        {
            get { return FTransparentBack; }
            set
            {
                if (FTransparentBack == value)
                    return;

                FTransparentBack = value;
                Invalidate();
            }
        }

        public int MaxValue
        {
            get { return FMaxValue; }
            set
            {
                if (FMaxValue == value)
                    return;
                // A maximum at or below MinValue is ignored without error, so these setters keep
                // MaxValue above MinValue.
                if (value <= FMinValue)
                    return;

                FMaxValue = value;
                // Value is not re-clamped to the new range; only its angle is recomputed.
                Degree = ValueToDegree(FValue);
            }
        }

        public int MinValue
        {
            get { return FMinValue; }
            set
            {
                if (FMinValue == value)
                    return;
                if (value >= FMaxValue)
                    return;

                FMinValue = value;
                Degree = ValueToDegree(FValue);
            }
        }

        private double ValueToDegree(double s_value)
        {
            double range = FMaxValue - FMinValue;

            // A linear map: for the range 0 to 100, Value 50 gives 275 / 100 * 50 = 137.5 degrees,
            // almost straight up.
            if (range != 0)
                return 275.0 / range * (s_value - FMinValue);
            return 0;
        }

        private double DegreeToValue(double s_degree)
        {
            double range = FMaxValue - FMinValue;
            // The inverse of ValueToDegree, equal to s_degree * range / 275 + FMinValue; for the
            // range 20 to 120, 27.5 degrees gives (27.5 + 55) * 100 / 275 = 30.
            if (range != 0)
                return (s_degree + FMinValue * 275 / range) * range / 275.0;
            return 0;
        }
        
        public double Value
        {
            get { return FValue; }
            set
            {
                if (FValue == value)
                    return;

                // Out-of-range input is clamped to the nearer bound, e.g. 150 with MaxValue 100
                // stores 100; the equality test above compares the unclamped input.
                if (value > FMaxValue)
                {
                    FValue = FMaxValue;
                }
                else if (value < FMinValue)
                {
                    FValue = MinValue;
                }
                else
                    FValue = value;
                Degree = ValueToDegree(FValue);
            }
        }

        public Color IndicatorColor
        {
            get { return FIndColor; }
            set
            {
                if (FIndColor == value)
                    return;

                FIndColor = value;
                Invalidate();
            }
        }

        public Font LabelFont
        {
            get { return FLabelFont; }
            set
            {
                if (FLabelFont == value)
                    return;

                FLabelFont = value;
                Invalidate();
            }
        }

        public bool ShowLabel
        {
            get { return FShowLabel; }
            set
            {
                if (FShowLabel == value)
                    return;

                FShowLabel = value;
                Invalidate();
            }
        }

        public Color LabelColor
        {
            get { return FLabelColor; }
            set
            {
                if (FLabelColor == value)
                    return;

                FLabelColor = value;
                Invalidate();
            }
        }

        public int RulerThickness
        {
            get { return cThickness; }
            set
            {
                if (cThickness == value)
                    return;

                // Requests are clamped to 20..50, and a request outside that range repaints even
                // when the clamped width is unchanged.
                if (value < 20)
                {
                    cThickness = 20;
                }
                else if (value > 50)
                {
                    cThickness = 50;
                }
                else
                    cThickness = value;
                Invalidate();
            }
        }

        public Color RulerColor
        {
            get { return FRulerColor; }
            set
            {
                if (FRulerColor == value)
                    return;

                FRulerColor = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Disposes the components, the two bitmaps and the label font that the control holds, then
        /// the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                bmpOffscreen.Dispose();
                bmpOffscreen = null;
                gradientBackGround.Dispose();
                gradientBackGround = null;
                FLabelFont.Dispose();
            }
            base.Dispose(disposing);
        }



        private void InitializeComponent()
        {
            this.SuspendLayout();
            
            // 
            // trxSpeedMeter
            // 
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "trxSpeedMeter";
            this.Size = new System.Drawing.Size(200, 200);
            this.ResumeLayout(false);

        }
    }
}
