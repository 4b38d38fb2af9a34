// Stand-in for Resco.Controls.ProgressBar.ProgressBar (Resco MobileForms Toolkit): a drawn progress bar
// with the colours the code sets and, with ShowText, the percent written over it.
using System.Drawing;
using System.Windows.Forms;

namespace Resco.Controls.ProgressBar
{
    public class ProgressBar : Control
    {
        private int maximum = 100;
        private int value;
        private Color barColor = Color.Empty;
        private Color backgroundColor = Color.White;
        private Color borderColor = Color.Black;
        private bool showText;

        public ProgressBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public int Maximum { get { return maximum; } set { maximum = value; Invalidate(); } }

        public int Value { get { return value; } set { this.value = value; Invalidate(); } }

        public Color BarColor { get { return barColor; } set { barColor = value; Invalidate(); } }

        public Color BackgroundColor { get { return backgroundColor; } set { backgroundColor = value; Invalidate(); } }

        public Color BorderColor { get { return borderColor; } set { borderColor = value; Invalidate(); } }

        public bool ShowText { get { return showText; } set { showText = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            int percent = maximum > 0 ? System.Math.Max(0, System.Math.Min(100, value * 100 / maximum)) : 0;
            using (SolidBrush back = new SolidBrush(backgroundColor))
                g.FillRectangle(back, r);
            using (SolidBrush bar = new SolidBrush(barColor.IsEmpty ? SystemColors.Highlight : barColor))
                g.FillRectangle(bar, 1, 1, (Width - 2) * percent / 100, Height - 2);
            using (Pen border = new Pen(borderColor))
                g.DrawRectangle(border, r);
            if (showText)
                TextRenderer.DrawText(g, "%" + percent, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
