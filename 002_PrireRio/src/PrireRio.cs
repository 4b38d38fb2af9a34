/*
 * Two Windows Forms user controls. trxOneDigit draws one seven-segment digit with a dot: its
 * property setters store a value and invalidate; OnResize keeps the width at 11/15 of the height
 * and keeps an offscreen bitmap the size of the control; OnPaint draws every segment in the off
 * colour, then the lit ones in the on colour, then copies the bitmap to the screen. getSidePoints
 * works out each segment's polygon from the control's height. trxTextSearch wraps a borderless
 * text box and a lazily created trxTextSearchReturn whose list box shows up to five suggestions
 * under the text box. Choosing a suggestion copies it into the text box, and the NotAddItem flag
 * makes AddListBoxItem ignore calls made while the text is being set from code.
 */
using System;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;



namespace PrireRio
{
    /// <summary>
    /// Single seven-segment digit. Segments are named A (top), B (upper right), C (lower right), D
    /// (bottom), E (lower left), F (upper left), G (middle) and Z (dot), as placed by
    /// getSidePoints.
    /// </summary>
    public class trxOneDigit : UserControl
    {
        /// <summary>
        /// Zero to Nine light the segments of that digit; Blank lights none, though the dot can
        /// still be shown.
        /// </summary>
        public enum Numbers:int
        {
          Zero=0,
          One=1,
          Two=2,
          Three=3,
          Four=4,
          Five=5,
          Six=6,
          Seven=7,
          Eight=8,
          Nine=9,
          Blank=10
        }
        public trxOneDigit()
        {
            InitializeComponent();
        }

        IContainer components;
        /// <summary>
        /// Brush colour for unlit segments. Color.Empty has zero alpha, so by default unlit
        /// segments leave the background showing.
        /// </summary>
        Color FOffColor = Color.Empty; 
        Color FOnColor = Color.Red;
        /// <summary>
        /// Backs the hidden BackColor property; OnPaint clears the bitmap with this value, not with
        /// Control.BackColor.
        /// </summary>
        Color FBackColor = Color.Black;
        Numbers FValue;
        bool FShowDot;
        public Numbers Value
        {
            get
            {
                return FValue;
            }
            set
            {
                if (FValue == value) return;
                FValue = value;
                this.Invalidate();
            }
            
        }
        public Color OffColor
        {
            get
            {
                return FOffColor;
            }
            set
            {
                if (FOffColor == value) return;
                FOffColor = value;
                Invalidate();
            }

        }
        public bool ShowDot
        {
            get
            {
                return FShowDot;
            }
            set
            {
                if (FShowDot == value) return;
                FShowDot = value;
                Invalidate();
            }

        }
        public Color OnColor
        {
            get
            {
                return FOnColor;
            }
            set
            {
                if (FOnColor == value) return;
                FOnColor = value;
                Invalidate();
            }

        }
        /// <summary>
        /// Declared with new, so it hides Control.BackColor. Code that sets BackColor through a
        /// Control or UserControl reference changes the base property, which OnPaint never reads.
        /// </summary>
        public new Color BackColor
        {
            get
            {
                return FBackColor;
            }
            set
            {
                if (FBackColor == value) return;
                FBackColor = value;
                Invalidate();
            }

        }
        /// <summary>
        /// The default size of 165 x 225 already has the 11:15 ratio that OnResize enforces.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // trxOneDigit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "trxOneDigit";
            this.Size = new System.Drawing.Size(165, 225);
            this.ResumeLayout(false);

        }
        #region OnResize
        /// <summary>
        /// Offscreen drawing surface for OnPaint. It is only created in OnResize, and it is always
        /// kept at the control's current size.
        /// </summary>
        System.Drawing.Bitmap bmpOffscreen;
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Integer division: a height of 225 gives a width of 165, and a height of 100 gives
            // 73. Setting Width raises Resize again; that nested call finds the ratio already met
            // and goes on to the bitmap check.
            if (this.Width != this.Height * 11 / 15)
                this.Width = this.Height * 11 / 15;
            
            // A bitmap that already matches the size is reused, so repeated resizes to the same
            // size allocate nothing.
            if (bmpOffscreen != null && this.Width == bmpOffscreen.Width && this.Height == bmpOffscreen.Height)
                return;
            if (bmpOffscreen != null)
            {
                bmpOffscreen.Dispose();
                bmpOffscreen = null;
            }
            bmpOffscreen = new Bitmap(this.Width, this.Height);
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                bmpOffscreen.Dispose();
                bmpOffscreen = null;
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Left empty because OnPaint clears the bitmap with BackColor and then copies a bitmap
        /// that covers the whole client area.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = null;
            try
            {
                g = Graphics.FromImage(bmpOffscreen);
                // Calling Clear each time stops the previous digit from showing through, because
                // the same bitmap is reused between paints.
                g.Clear(BackColor);
                // First pass: every segment, including the dot, is filled in the off colour, so
                // unlit segments stay visible as a faint outline when OffColor is opaque.
                using(SolidBrush b1=new SolidBrush(FOffColor))
                {
                    g.FillPolygon(b1, getSidePoints('A'));
                    g.FillPolygon(b1, getSidePoints('B'));
                    g.FillPolygon(b1, getSidePoints('C'));
                    g.FillPolygon(b1, getSidePoints('D'));
                    g.FillPolygon(b1, getSidePoints('E'));
                    g.FillPolygon(b1, getSidePoints('F'));
                    g.FillPolygon(b1, getSidePoints('G'));
                    g.FillPolygon(b1, getSidePoints('Z'));
                }
                // Second pass: only the segments for FValue are refilled in the on colour, on top
                // of the off pass. For example, Seven lights A, B and C: the top bar and both
                // right verticals.
                using (SolidBrush b1 = new SolidBrush(FOnColor))
                {
                    switch (FValue)
                    {

                        case Numbers.Zero:
                            g.FillPolygon(b1, getSidePoints('A'));
                            g.FillPolygon(b1, getSidePoints('B'));
                            g.FillPolygon(b1, getSidePoints('C'));
                            g.FillPolygon(b1, getSidePoints('D'));
                            g.FillPolygon(b1, getSidePoints('E'));
                            g.FillPolygon(b1, getSidePoints('F'));
                            break;
                        case Numbers.One:
                            g.FillPolygon(b1, getSidePoints('B'));
                            g.FillPolygon(b1, getSidePoints('C'));
                            break;
                        case Numbers.Two:
                            g.FillPolygon(b1, getSidePoints('A'));
                            g.FillPolygon(b1, getSidePoints('B'));
                            g.FillPolygon(b1, getSidePoints('D'));
                            g.FillPolygon(b1, getSidePoints('E'));
                            g.FillPolygon(b1, getSidePoints('G'));
                            break;
                        case Numbers.Three:
                            g.FillPolygon(b1, getSidePoints('A'));
                            g.FillPolygon(b1, getSidePoints('B'));
                            g.FillPolygon(b1, getSidePoints('C'));
                            g.FillPolygon(b1, getSidePoints('D'));
                            g.FillPolygon(b1, getSidePoints('G'));
                            break;
                        case Numbers.Four:
                            g.FillPolygon(b1, getSidePoints('F'));
                            g.FillPolygon(b1, getSidePoints('G'));
                            g.FillPolygon(b1, getSidePoints('B'));
                            g.FillPolygon(b1, getSidePoints('C'));
                            break;
                        case Numbers.Five:
                            g.FillPolygon(b1, getSidePoints('A'));
                            g.FillPolygon(b1, getSidePoints('F'));
                            g.FillPolygon(b1, getSidePoints('G'));
                            g.FillPolygon(b1, getSidePoints('C'));
                            g.FillPolygon(b1, getSidePoints('D'));
                            break;
                        case Numbers.Six:
                            g.FillPolygon(b1, getSidePoints('A'));
                            g.FillPolygon(b1, getSidePoints('C'));
                            g.FillPolygon(b1, getSidePoints('D'));
                            g.FillPolygon(b1, getSidePoints('E'));
                            g.FillPolygon(b1, getSidePoints('F'));
                            g.FillPolygon(b1, getSidePoints('G'));
                            break;
                        case Numbers.Seven:
                            g.FillPolygon(b1, getSidePoints('A'));
                            g.FillPolygon(b1, getSidePoints('B'));
                            g.FillPolygon(b1, getSidePoints('C'));
                            break;
                        case Numbers.Eight:
                            g.FillPolygon(b1, getSidePoints('A'));
                            g.FillPolygon(b1, getSidePoints('B'));
                            g.FillPolygon(b1, getSidePoints('C'));
                            g.FillPolygon(b1, getSidePoints('D'));
                            g.FillPolygon(b1, getSidePoints('E'));
                            g.FillPolygon(b1, getSidePoints('F'));
                            g.FillPolygon(b1, getSidePoints('G'));
                            break;
                        case Numbers.Nine:
                            g.FillPolygon(b1, getSidePoints('A'));
                            g.FillPolygon(b1, getSidePoints('B'));
                            g.FillPolygon(b1, getSidePoints('C'));
                            g.FillPolygon(b1, getSidePoints('D'));
                            g.FillPolygon(b1, getSidePoints('F'));
                            g.FillPolygon(b1, getSidePoints('G'));
                            break;
                        case Numbers.Blank:
                            break;
                    }
                    // The dot is drawn whenever ShowDot is set, whatever the value, Blank
                    // included.
                    if (FShowDot) g.FillPolygon(b1, getSidePoints('Z'));
                }


                e.Graphics.DrawImage(bmpOffscreen, 0, 0);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                g.Dispose();
                g = null;
            }
            // base.OnPaint raises the Paint event after the digit has been copied, so Paint
            // handlers draw on top of it.
            base.OnPaint(e);
        }
        /// <summary>
        /// Builds the polygon for one segment from the client size. Worked example for a 165 x 225
        /// control: the digit box becomes 126 wide, runs from Top 5 to Bottom 220, has dim 25 and a
        /// middle line at 112. Segment B then spans x 102 to 126 and y 30 to 100.
        /// </summary>
        Point[] getSidePoints(char side)
        {
            int off = 5;
            Rectangle r = this.ClientRectangle;
            // The digit box is 14/25 of the height wide, narrower than the 11/15 control width,
            // which leaves a strip on the right for the dot.
            r.Width = r.Height * 14 / 25;
            // ClientRectangle's Left is 0, so this moves the box down by off only.
            r.Offset(r.Left, off);
            // Takes off from the height once for the top margin and once for the bottom.
            r.Height = r.Height - 2 * off;
            List<Point> P = new List<Point>();
            // Segment thickness is a fifth of the box width; the pointed ends of each segment
            // extend by dim/2.
            int dim = r.Width / 5;
            // Any letter other than A to G or Z matches no case, so an empty point array is
            // returned.
            switch (side.ToString())
            {
                // Horizontal hexagon along the top edge, dim thick, with points at dim/2 from each
                // side so it meets B and F at a diagonal.
                case "A":
                    P.Add(new Point((r.Left + dim / 2) + 1, (r.Top + dim / 2) - 1));
                    P.Add(new Point(r.Left + dim, r.Top));
                    P.Add(new Point(r.Right - dim, r.Top));
                    P.Add(new Point((r.Right - dim / 2) - 1, (r.Top + dim / 2) - 1));
                    P.Add(new Point((r.Right - dim) - 1, (r.Top + dim) - 1));
                    P.Add(new Point((r.Left + dim) + 1, (r.Top + dim) - 1));
                    break;
                case "B":
                    P.Add(new Point((r.Right - dim) + 1, r.Top + dim));
                    P.Add(new Point((r.Right - dim / 2) + 1, (r.Top + dim / 2)));
                    P.Add(new Point(r.Right, (r.Top + dim)));
                    // Because Top equals off, (r.Bottom + off) / 2 is the box's vertical midpoint,
                    // where B meets C and F meets E, and where G is centred.
                    P.Add(new Point(r.Right, ((r.Bottom + off) / 2) - dim / 2));
                    P.Add(new Point(r.Right - dim / 2, (r.Bottom + off) / 2));
                    P.Add(new Point((r.Right - dim) + 1, ((r.Bottom + off) / 2) - dim / 2));
                    break;
                case "C":
                    P.Add(new Point(r.Right - dim / 2, (r.Bottom + off) / 2));
                    P.Add(new Point(r.Right, ((r.Bottom + off) / 2) + dim / 2));
                    P.Add(new Point(r.Right, r.Bottom - dim));
                    P.Add(new Point(r.Right - dim / 2, r.Bottom - dim / 2));
                    P.Add(new Point((r.Right - dim) + 1, r.Bottom - dim));
                    P.Add(new Point((r.Right - dim) + 1, ((r.Bottom + off) / 2) + dim / 2));
                    break;
                case "D":
                    P.Add(new Point((r.Left + dim / 2) + 1, (r.Bottom - dim / 2) + 1));
                    P.Add(new Point(r.Left + dim, r.Bottom));
                    P.Add(new Point(r.Right - dim, r.Bottom));
                    P.Add(new Point((r.Right - dim / 2) - 1, (r.Bottom - dim / 2) + 1));
                    P.Add(new Point((r.Right - dim) - 1, (r.Bottom - dim) + 1));
                    P.Add(new Point((r.Left + dim) + 1, (r.Bottom - dim) + 1));
                    break;
                case "E":
                    P.Add(new Point(r.Left + dim / 2, (r.Bottom + off) / 2));
                    P.Add(new Point(r.Left, ((r.Bottom + off) / 2) + dim / 2));
                    P.Add(new Point(r.Left, r.Bottom - dim));
                    P.Add(new Point(r.Left + dim / 2, r.Bottom - dim / 2));
                    P.Add(new Point(r.Left + dim - 1, r.Bottom - dim));
                    P.Add(new Point(r.Left + dim - 1, ((r.Bottom + off) / 2) + dim / 2));
                    break;
                case "F":
                    P.Add(new Point((r.Left + dim) - 1, (r.Top + dim)));
                    P.Add(new Point((r.Left + dim / 2) - 1, (r.Top + dim / 2)));
                    P.Add(new Point(r.Left, (r.Top + dim) - 1));
                    P.Add(new Point(r.Left, ((r.Bottom + off) / 2) - dim / 2));
                    P.Add(new Point(r.Left + dim / 2, (r.Bottom + off) / 2));
                    P.Add(new Point((r.Left + dim) - 1, ((r.Bottom + off) / 2) - dim / 2));
                    break;
                case "G":
                    // The middle bar sits 1 to 2 pixels further in from the verticals than A and D
                    // do, which leaves a gap next to B, C, E and F.
                    P.Add(new Point((r.Left + dim) + 2, ((r.Bottom + off) / 2) - dim / 2));
                    P.Add(new Point((r.Right - dim) - 2, ((r.Bottom + off) / 2) - dim / 2));
                    P.Add(new Point((r.Right - dim / 2) - 2, (r.Bottom + off) / 2));
                    P.Add(new Point((r.Right - dim) - 1, ((r.Bottom + off) / 2) + dim / 2));
                    P.Add(new Point((r.Left + dim) + 2, ((r.Bottom + off) / 2) + dim / 2));
                    P.Add(new Point((r.Left + dim / 2) + 2, (r.Bottom + off) / 2));
                    break;
                // The dot uses its own size, an eighth of the box height, and sits wholly to the
                // right of r.Right. In the 165 x 225 example dim is 26 and the octagon spans x 139
                // to 161, inside the 165 width.
                case "Z":
                    dim = r.Height / 8;
                    P.Add(new Point(((r.Right)) + dim / 2, (r.Bottom - 4)));
                    P.Add(new Point((r.Right + dim / 8), ((r.Bottom - dim / 2))));
                    P.Add(new Point((r.Right + dim / 8), ((r.Bottom - dim))));
                    P.Add(new Point((r.Right + dim / 2), ((r.Bottom - 3 * dim / 2 + 4))));
                    P.Add(new Point((r.Right + dim), ((r.Bottom - 3 * dim / 2 + 4))));
                    P.Add(new Point((r.Right + dim + 3 * dim / 8), ((r.Bottom - dim))));
                    P.Add(new Point((r.Right + dim + 3 * dim / 8), ((r.Bottom - dim / 2))));
                    P.Add(new Point((r.Right + dim), ((r.Bottom - 3))));
                    break;
            }

            return P.ToArray();
        }

    }

    #region DravafenTextSearch
    /// <summary>
    /// Text box with a suggestion list. Callers feed suggestions through AddListBoxItem or
    /// AddListBoxItemForData and can subscribe to the inner box's events through TextBoxChanged and
    /// TextBoxKeyDown.
    /// </summary>
    public class trxTextSearch : UserControl
    {
        private IContainer components;
        /// <summary>
        /// Inner borderless text box, docked to the top; it holds the Text value.
        /// </summary>
        public TextBox txtDeger;
        /// <summary>
        /// Suggestion list holder. It is created on the first AddListBoxItem call that NotAddItem
        /// does not block.
        /// </summary>
        trxTextSearchReturn tsr;
        /// <summary>
        /// While true, AddListBoxItem returns at once. It is set while the text is changed from
        /// code.
        /// </summary>
        bool NotAddItem;
        StreamWriter WriteIniFile;
        #region Dispose()

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            this.txtDeger = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtDeger
            // 
            this.txtDeger.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDeger.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDeger.Location = new System.Drawing.Point(0, 0);
            this.txtDeger.Name = "txtDeger";
            this.txtDeger.Size = new System.Drawing.Size(235, 23);
            this.txtDeger.TabIndex = 0;
            this.txtDeger.GotFocus += new System.EventHandler(this.txtDeger_GotFocus);
            this.txtDeger.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDeger_KeyDown);
            // 
            // trxTextSearch
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.txtDeger);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.Name = "trxTextSearch";
            this.Size = new System.Drawing.Size(235, 21);
            this.ResumeLayout(false);

        }
        public trxTextSearch()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Appends a line stamped "dd.MM.yyyy HH:mm:ss" to LogFile.ini in the executing assembly's
        /// folder, creating the file first if it does not exist. All exceptions are caught and
        /// dropped, so a logging failure never reaches the caller.
        /// </summary>
        public void WriteLog(string msj)
        {
            try
            {
                string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\";
                System.IO.FileInfo f = new System.IO.FileInfo((path + "LogFile.ini"));
                    using (WriteIniFile)
                    {
                        if (f.Exists == false)
                            WriteIniFile = f.CreateText();
                        else
                            WriteIniFile = f.AppendText();
                        WriteIniFile.WriteLine(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss ") + msj);
                        WriteIniFile.Close();
                    }
                
                f = null;
            }
            catch
            { }
     
        }
        #region events
        /// <summary>
        /// Adds and removes handlers directly on txtDeger.TextChanged, so subscribers get the inner
        /// text box as sender, not this control.
        /// </summary>
        public event EventHandler TextBoxChanged
        {
            add
            {
                ((TextBox)this.txtDeger).TextChanged += value;
            }
            remove
            {
                ((TextBox)this.txtDeger).TextChanged -= value;
            }
        }
        /// <summary>
        /// Forwards to txtDeger.KeyDown. txtDeger_KeyDown was subscribed in InitializeComponent, so
        /// it runs before any handler added here.
        /// </summary>
        public event KeyEventHandler TextBoxKeyDown
        {
            add
            {
                ((TextBox)this.txtDeger).KeyDown += value;
            }
            remove
            {
                ((TextBox)this.txtDeger).KeyDown -= value;
            }
        }
        #endregion
        #region property
        /// <summary>
        /// Also copies the font to the inner text box. The suggestion list only takes the font when
        /// it is first created in AddListBoxItem.
        /// </summary>
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                txtDeger.Font = value;
            }
        }
        public override string Text
        {
            get
            {
                try
                {
                    return ((TextBox)this.txtDeger).Text;
                }
                catch { return ""; }
            }
            set
            {
                // TextChanged handlers run during the assignment below, so any AddListBoxItem call
                // they make is ignored while the flag is set.
                NotAddItem = true;
                ((TextBox)this.txtDeger).Text = value;
                Invalidate();
                NotAddItem = false;
            }
        }
        #endregion

        #region Method
        public void ListBoxClear()
        {
            tsr.lbDegerList.Items.Clear();
        }
        /// <summary>
        /// Creates the list if needed, moves it to the top-level container just below this control,
        /// adds Item unless it is empty, then sizes or hides the list by how many items it holds.
        /// </summary>
        public void AddListBoxItem(string Item)
        {
            if (NotAddItem) return;
            if (tsr == null)
            {
                // Width and the list's font are copied only here, so later changes to this
                // control's size or font do not reach an existing list.
                tsr = new trxTextSearchReturn();
                tsr.lbDegerList.SelectedIndexChanged += new EventHandler(lbDegerList_SelectedIndexChanged);
                tsr.lbDegerList.Font = this.Font;
                tsr.Width = this.Width;
            }
            // Moving the list to the topmost ancestor lets it overlap the controls around this
            // one, not stay inside this control's own parent.
            tsr.Parent = this.Parent;
            while (tsr.Parent.Parent != null)
                tsr.Parent = tsr.Parent.Parent;
            int LEFT = 0;
            int TOP = 0;
            // Adds up the positions of every container between this control and its Form; the
            // Form's own location is left out. Example: inside a panel at (100, 50), a control at
            // (10, 20) that is 21 high puts the list at Left 110, Top 91.
            Control ctrl = this.Parent;
            while (ctrl != null)
            {
                if(ctrl is Form)
                    break;
                LEFT += ctrl.Left;
                TOP += ctrl.Top;
                ctrl = ctrl.Parent;
            }
            tsr.Top = TOP+ this.Top + this.Height;
            tsr.Left =LEFT+ this.Left;
            tsr.Show();
            tsr.BringToFront();
            // An empty Item adds nothing, so the call only repositions the list and then shows or
            // hides it.
            if (Item != "")
                tsr.lbDegerList.Items.Add(Item);
            // Each item gets a row as tall as this control, capped at five rows: with a height of
            // 21, three items give 63 and eight give 105.
            if (tsr.lbDegerList.Items.Count == 0)
            {
                tsr.Hide();
            }
            else if (tsr.lbDegerList.Items.Count <= 5)
                tsr.Height = tsr.lbDegerList.Items.Count * this.Height;
            else
                tsr.Height = 5 * this.Height;
        }
        /// <summary>
        /// Replaces the suggestions with column FN of each row, calling AddListBoxItem once per
        /// row, so the list is placed again on each add. A null table, or an empty one once the
        /// list exists, hides the list.
        /// </summary>
        public void AddListBoxItemForData(DataTable dt, string FN)
        {
            if (tsr != null) tsr.lbDegerList.Items.Clear();
            if (dt != null)
            {
                if (dt.Rows.Count == 0 && tsr != null)
                {
                    tsr.Hide();
                }
                else
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        AddListBoxItem(dt.Rows[i][FN].ToString());
                    }
                }
            }
            else
            {
                if(tsr != null)
                    tsr.Hide();
            }
        }
        #endregion
        #region OnMethods
        /// <summary>
        /// Enter clears the suggestions and calls AddListBoxItem with an empty string, which leaves
        /// zero items and hides the list. Down moves focus into the list so the keyboard can pick
        /// an entry.
        /// </summary>
        private void txtDeger_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if(tsr!=null)
                tsr.lbDegerList.Items.Clear();
                AddListBoxItem("");
            }
            else if (e.KeyCode == Keys.Down && tsr != null)
                tsr.lbDegerList.Focus();
        }
        public void SelectAll()
        {
            txtDeger.SelectAll();
        }
        /// <summary>
        /// Copies the chosen entry into the text box with NotAddItem set, so TextChanged handlers
        /// cannot add to the list while it is being closed.
        /// </summary>
        void lbDegerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            NotAddItem = true;
            if (tsr.lbDegerList.SelectedIndex > -1)
            {
                txtDeger.Text = tsr.lbDegerList.Items[tsr.lbDegerList.SelectedIndex].ToString();
                tsr.Hide();
            }
            NotAddItem = false;
        }
        /// <summary>
        /// Raises this control's own GotFocus through base.OnGotFocus, then selects all the text so
        /// typing replaces it.
        /// </summary>
        private void txtDeger_GotFocus(object sender, EventArgs e)
        {
            base.OnGotFocus(e);
            txtDeger.SelectAll();
        }
        #endregion
        #region Set Focus
        public void SetFocus()
        {
            txtDeger.Focus();
        }
        #endregion
    }
    #endregion
}
