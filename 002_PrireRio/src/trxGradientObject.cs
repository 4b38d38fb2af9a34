/*
 * Draws a user control that acts as a push button, a grouped radio button or a passive label, and
 * paints everything itself into an offscreen bitmap: the parent-colored background, optional solid
 * end bands, a two-color gradient, an optional color-keyed image, word-wrapped text, a border, a
 * shadow and a dashed focus frame. Mouse and key handlers decide whether the control looks pressed
 * and call DrawButton directly for instant feedback, while OnPaint redraws from the
 * captured-cursor state. For button and radio types a press raises Click at once from OnMouseDown
 * and sets ClickCalisti, so the Click that WinForms raises afterwards is dropped; Enter and Space
 * raise Click through OnKeyUp instead. Around each Click an optional trxSplash is attached to the
 * top-level ancestor, shown, then hidden again. Radio-type controls clear same-group siblings on
 * mouse up, and most handlers log caught exceptions through WriteLog instead of rethrowing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using System.Drawing.Imaging;


namespace PrireRio
{
    /// <summary>
    /// No double-buffer control styles are set and OnPaintBackground is empty, so the copy of
    /// bmDoubleBuffer made at the end of DrawButton is what appears on screen.
    /// </summary>
    public class trxGradientObject : UserControl
    {
        /// <summary>
        /// Set together with the shadow through WithPressedEffect; when true, a pressed or checked
        /// radio control is copied to the screen shifted 2 pixels right and down.
        /// </summary>
        private bool blnWithPressedEffect;
        /// <summary>
        /// Only applies the designer settings; the offscreen buffer is first made by OnResize or
        /// lazily by DoubleBufferImage.
        /// </summary>
        public trxGradientObject()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each call appends one timestamped line to LogFile.ini next to the assembly, for example
        /// "05.03.2024 14:07:09 dravafenOnPaint : message". The file is created on first use and
        /// never trimmed.
        /// </summary>
        public void WriteLog(string msj)
        {
            string retString;
            // The log sits in the folder of the executing assembly, so the process needs write
            // access there for logging to work.
            retString = (Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\");
            System.IO.FileInfo ctrFile = new System.IO.FileInfo(retString + "LogFile.ini");
            // This text is always added, making the file longer over time 
            // if it is not deleted. 
            using (WriteIniFile)
            {
                if (!ctrFile.Exists)
                {
                    WriteIniFile = ctrFile.CreateText();
                }
                else
                {
                    WriteIniFile = ctrFile.AppendText();
                }

                WriteIniFile.WriteLine(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss ") + msj);
                WriteIniFile.Close();
            }
            ctrFile = null;
        }

        /// <summary>
        /// Also disposes the buffer bitmap and the assigned Image, so an Image given to this
        /// control should not be one that other code still draws after the control is gone.
        /// Exceptions here are logged, not rethrown.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }

                bmDoubleBuffer.Dispose();
                if (ctrImage != null)
                {
                    ctrImage.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                WriteLog("dravafenDispose : " + ex.Message);
            }
        }

        private bool blnWithShadow;
        /// <summary>
        /// Toggled on each enabled mouse up; it changes the drawing only for the radio type, where
        /// it gives the pressed look.
        /// </summary>
        private bool FChecked;
        /// <summary>
        /// Radio group key; it starts at 0, so every radio-type control under one parent forms one
        /// group until this is set.
        /// </summary>
        private int FCheckGroupNo;
        /// <summary>
        /// Only three distinct values exist; the aliases below share them, so a comparison with
        /// ButtonType also matches Button, Normal, trxButton and the other button aliases. A new
        /// control starts as ButtonType, the value 0.
        /// </summary>
        public enum ObjControlType
        {
            ButtonType,
            RadioButtonType,
            LabelType,
            Button = ButtonType, Normal = ButtonType, NormalButton = ButtonType, ccNormal = ButtonType, BUTTON = ButtonType, ControlButton = ButtonType, GradientButton = ButtonType, RoundRect = ButtonType, trxButton = ButtonType,
            Label = LabelType, ControlLabel = LabelType, trxLabel = LabelType, LABEL = LabelType, RadioButton = RadioButtonType
        }

        /// <summary>
        /// Optional splash shown while Click handlers run; null means no splash.
        /// </summary>
        private trxSplash FRMSplash;
        public trxSplash ProgressForm
        {
            get { return FRMSplash; }
            set
            {
                if (FRMSplash == value)
                {
                    return;
                }
                FRMSplash = value;
            }
        }

        /// <summary>
        /// Defaults to true, so a splash set in ProgressForm is shown on every click; when false,
        /// OnMouseDown only hides a splash that is still attached.
        /// </summary>
        private bool ShowSplash = true;
        public bool ProgressShow
        {
            get { return ShowSplash; }
            set
            {
                if (ShowSplash == value)
                {
                    return;
                }
                ShowSplash = value;
            }
        }

        private ObjControlType FControlType;
        /// <summary>
        /// The setter does not repaint; a new type shows at the next paint.
        /// </summary>
        public ObjControlType ControlType
        {
            get { return FControlType; }
            set
            {
                if (FControlType == value)
                {
                    return;
                }
                FControlType = value;
            }
        }

        /// <summary>
        /// Set just before OnMouseDown raises Click itself; the next OnClick call clears it and
        /// returns, so one press yields one Click.
        /// </summary>
        private bool ClickCalisti;
        private System.ComponentModel.IContainer components;
        private Color FBorderColorValue = SystemColors.WindowFrame;
        /// <summary>
        /// Size inset used by the gradient and border: 2 with shadow, 1 after the shadow is turned
        /// off, and 0 while WithShadow has never changed, because that setter returns early on an
        /// equal value.
        /// </summary>
        private int FintWithShadow;
        private bool blnRoundedCorner = true;
        private bool FGradientEnabled = true;
        /// <summary>
        /// Kept apart from base.Text; EditToText and the image layout read this field, and the
        /// layout compares it only with "", so null text takes the aligned branch.
        /// </summary>
        private string FText;
        private Color FStartColorValue = Color.White;
        private Color FEndColorValue = Color.Silver;
        /// <summary>
        /// Only TopLeft, TopRight and TopCenter are laid out in DrawButton; with any other value
        /// the text stays at the top-left corner and, when there is text, the image offsets stay 0.
        /// </summary>
        private ContentAlignment FTextAlign = ContentAlignment.TopCenter;
        public ContentAlignment TextAlign
        {
            get { return FTextAlign; }
            set
            {
                if (FTextAlign == value)
                {
                    return;
                }
                FTextAlign = value;
                this.Invalidate();
            }
        }

        private string FProgressDefaultCaption;
        /// <summary>
        /// When this is null or empty at click time, SetSplashDefaults writes a fixed default
        /// caption into it, and that caption then stays.
        /// </summary>
        public string ProgressDefaultCaption
        {
            get { return FProgressDefaultCaption; }
            set
            {
                if (FProgressDefaultCaption == value)
                {
                    return;
                }
                FProgressDefaultCaption = value;
                this.Invalidate();
            }
        }
        private Image ctrImage;
        /// <summary>
        /// Dispose disposes this image, but the setter does not dispose the image it replaces.
        /// </summary>
        public Image Image
        {
            get { return ctrImage; }
            set
            {
                if (ctrImage == value)
                {
                    return;
                }
                
                ctrImage = value;
                this.Invalidate();
            }
        }

        public override string Text
        {
            // Never null, like Control.Text: Mono's X11 driver cannot take a null window title.
            get { return FText ?? ""; }
            set
            {
                if (FText == value)
                {
                    return;
                }
                FText = value;
                base.Text = value;
                this.Invalidate();
            }
        }

        private GradientFill.FillDirection FfillDirectionValue;
        /// <summary>
        /// Any value other than LeftToRight is treated as the vertical layout for the offset bands
        /// and clRect; the value is also handed on to GradientFill.Fill.
        /// </summary>
        public GradientFill.FillDirection FillDirectionVertical
        {
            get { return FfillDirectionValue; }
            set
            {
                if (FfillDirectionValue == value)
                {
                    return;
                }
                FfillDirectionValue = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The setter does not repaint; the changed corners are drawn at the next paint.
        /// </summary>
        public bool RoundedCorner
        {
            get { return blnRoundedCorner; }
            set
            {
                if (blnRoundedCorner == value)
                {
                    return;
                }
                blnRoundedCorner = value;
            }
        }

        /// <summary>
        /// Also switches the shadow to the same value, so the public API has no way to get one
        /// without the other.
        /// </summary>
        public bool WithPressedEffect
        {
            get { return blnWithPressedEffect; }
            set
            {
                if (blnWithPressedEffect == value)
                {
                    return;
                }
                blnWithPressedEffect = value;
                WithShadow = value;
            }
        }

        public Color BorderColor
        {
            get { return FBorderColorValue; }
            set
            {
                if (FBorderColorValue == value)
                {
                    return;
                }
                FBorderColorValue = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Private, and set only from WithPressedEffect; it keeps FintWithShadow in step and
        /// repaints.
        /// </summary>
        private bool WithShadow
        {
            get { return blnWithShadow; }
            set
            {
                if (blnWithShadow == value)
                {
                    return;
                }
                blnWithShadow = value;
                if (blnWithShadow)
                {
                    FintWithShadow = 2;
                }
                else
                {
                    FintWithShadow = 1;
                }
                this.Invalidate();
            }
        }

        public Color StartColor
        {
            get { return FStartColorValue; }
            set
            {
                if (FStartColorValue == value)
                {
                    return;
                }
                FStartColorValue = value;
                this.Invalidate();
            }
        }

        public Color EndColor
        {
            get { return FEndColorValue; }
            set
            {
                if (FEndColorValue == value)
                {
                    return;
                }
                FEndColorValue = value;
                this.Invalidate();
            }
        }

        private int FStartOffsetValue;
        /// <summary>
        /// Thickness in pixels of a solid band at the start edge, the left edge for LeftToRight and
        /// the top edge otherwise; 0 draws no band.
        /// </summary>
        public int StartOffset
        {
            get { return FStartOffsetValue; }
            set
            {
                if (FStartOffsetValue == value)
                {
                    return;
                }
                FStartOffsetValue = value;
                this.Invalidate();
            }
        }

        private int FEndOffsetValue;
        /// <summary>
        /// Thickness in pixels of a solid band at the far edge; 0 draws no band.
        /// </summary>
        public int EndOffset
        {
            get { return FEndOffsetValue; }
            set
            {
                if (FEndOffsetValue == value)
                {
                    return;
                }
                FEndOffsetValue = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Offscreen bitmap that all drawing goes to; it is replaced on each resize.
        /// </summary>
        private Bitmap bmDoubleBuffer;
        private Bitmap DoubleBufferImage
        {
            // Creates the bitmap lazily at the current client size; a zero width or height makes
            // the Bitmap constructor throw, which is logged, and null is returned.
            get
            {
                try
                {
                    if (bmDoubleBuffer == null)
                    {
                        bmDoubleBuffer = new Bitmap(ClientSize.Width, ClientSize.Height);
                    }
                }
                catch (Exception ex)
                {
                    WriteLog("dravafenDoubleBufferImage : " + ex.Message);
                }
                return bmDoubleBuffer;
            }
            // Disposes the old bitmap before storing the new one, so no caller may keep a buffer
            // returned earlier.
            set
            {
                if (bmDoubleBuffer != null)
                {
                    bmDoubleBuffer.Dispose();
                }
                bmDoubleBuffer = value;
            }
        }

        /// <summary>
        /// Each side is clamped to at least 1 pixel so the Bitmap constructor accepts it; a 0x43
        /// client, for example, gets a 1x43 buffer. The buffer is replaced before base.OnResize
        /// raises Resize.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            try
            {
                int wd = base.ClientSize.Width;
                int ht = base.ClientSize.Height;
                if (base.ClientSize.Width <= 0)
                {
                    wd = 1;
                }
                if (base.ClientSize.Height <= 0)
                {
                    ht = 1;
                }
                DoubleBufferImage = new Bitmap(wd, ht);

                base.OnResize(e);
            }
            catch (Exception ex)
            {
                WriteLog("dravafenOnResize : " + ex.Message);
            }
        }

        /// <summary>
        /// Last pointer position seen while the mouse was captured; OnPaint uses it to decide
        /// whether to draw the pressed look.
        /// </summary>
        private Point lastCursorCoordinates;
        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                if ((ControlType == ObjControlType.ButtonType) || (ControlType == ObjControlType.RadioButtonType))
                {
                    if (base.Capture)
                    {
                        Point location = new Point(e.X, e.Y);
                        // Redraws only when the pointer crosses the client edge, so dragging out
                        // of a held button raises it and dragging back presses it again, without a
                        // repaint on every move.
                        if (base.ClientRectangle.Contains(location) != base.ClientRectangle.Contains(this.lastCursorCoordinates))
                        {
                            this.DrawButton(base.ClientRectangle.Contains(location));
                        }
                        this.lastCursorCoordinates = location;
                    }
                }
                base.OnMouseMove(e);
            }
            catch (Exception ex)
            {
                WriteLog("dravafenOnMouseMove : " + ex.Message);
            }
        }


        /// <summary>
        /// Climbs the Parent chain and returns the first ancestor whose immediate base class is
        /// named Form, or null at the top. A plain Form, whose base is ContainerControl, does not
        /// match, and neither does a form two levels below Form.
        /// </summary>
        private Form GetParentForm(Control c)
        {
            try
            {
                if (c.Parent == null)
                {
                    return null;
                }

                if (c.Parent.GetType().BaseType.Name == "Form")
                {
                    return (Form)c.Parent;
                }

                return GetParentForm(c.Parent);
            }
            catch (Exception ex)
            {
                WriteLog("dravafenGetParentForm : " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Walks to the outermost ancestor, attaches the splash to it as a child, positions and
        /// captions it, and shows it on top. A null Parent throws here; the exception is logged and
        /// nothing is shown.
        /// </summary>
        private void SetSplashDefaults()
        {
            try
            {
                Control Bulucu;
                Bulucu = this.Parent;
                while (Bulucu.Parent != null)
                {
                    Bulucu = Bulucu.Parent;
                }
                // Replaces a disposed splash with a new one; the callers only call this method
                // when the splash is not disposed.
                if (FRMSplash.IsDisposed)
                {
                    FRMSplash = new trxSplash();
                }
                FRMSplash.BackColor = Color.Red;
                FRMSplash.Parent = Bulucu;
                FRMSplash.SetSplashLocation();
                // The default caption is stored back into the field, so later clicks reuse it.
                if (String.IsNullOrEmpty(FProgressDefaultCaption))
                {
                    FProgressDefaultCaption = "İşleminiz Yapılıyor...";
                }
                FRMSplash.Text = FProgressDefaultCaption;
                FRMSplash.BringToFront();
                FRMSplash.ShowMe();
                // The Click handler runs next on this thread and blocks painting, so the form is
                // repainted now to make the splash visible. The check only matches a class derived
                // directly from Form.
                if(Bulucu.GetType().BaseType.Name == "Form")
                {
                    (Bulucu as Form).Refresh();
                    
                }
            }
            catch (Exception ex)
            {
                WriteLog("dravafenSetSplashDefaults : " + ex.Message);
            }
        }

        /// <summary>
        /// Raises Click here, on the press, rather than on release.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                if (Enabled == false)
                {
                    return;
                }
                // Labels return before capture, focus, the MouseDown event and Click.
                if (FControlType == ObjControlType.LabelType)
                {
                    return;
                }
                // After the label check, this condition holds for every remaining type.
                if ((ControlType == ObjControlType.ButtonType) || (ControlType == ObjControlType.RadioButtonType))
                {
                    // Only the left button captures the mouse and draws the pressed look, but any
                    // button goes on to raise Click below.
                    if (e.Button == MouseButtons.Left)
                    {
                        base.Capture = true;
                        this.DrawButton(true);
                    }
                    base.Focus();
                }
                base.OnMouseDown(e);

                if (ShowSplash)
                {
                    if (FRMSplash != null)
                    {
                        if (!FRMSplash.IsDisposed)
                        {
                            SetSplashDefaults();

                        }
                    }
                }
                else
                {
                    if (FRMSplash != null)
                    {
                        if (!FRMSplash.IsDisposed)
                        {
                            FRMSplash.Parent = null;
                            FRMSplash.Hide();
                        }
                    }
                }
                // Calls base.OnClick and not the override, so the flag and label checks there are
                // skipped. The flag then makes the later Click from WinForms be dropped.
                try
                {
                    ClickCalisti = true;
                    base.OnClick(e);
                }
                finally
                {
                    // The splash is detached and hidden even when a Click handler throws; errors
                    // raised while hiding it are ignored.
                    try
                    {
                        if (FRMSplash != null)
                        {
                            if (!FRMSplash.IsDisposed)
                            {
                                FRMSplash.Parent = null;
                                FRMSplash.Hide();
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog("dravafenOnMouseDown : " + ex.Message);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {

            try
            {
                // This flips the checked state on every mouse up of an enabled control, whatever
                // the control type. For radio buttons, the SetAnotherGroupButton call below then
                // clears the other members of the group.
                if (Enabled)
                {
                    FChecked = !FChecked;
                }
                // Capture is released before the redraw, so a later OnPaint no longer draws the
                // pressed look.
                if ((ControlType == ObjControlType.ButtonType) || (ControlType == ObjControlType.RadioButtonType))
                {
                    base.Capture = false;
                    DrawButton(false);
                }
                // For example, with radios A (checked) and B in group 1, releasing on B checks B
                // and unchecks A; releasing on B again unchecks B and leaves none checked.
                if (Enabled && ControlType == ObjControlType.RadioButtonType)
                {
                    SetAnotherGroupButton();
                }
                base.OnMouseUp(e);
            }
            catch (Exception ex)
            {
                WriteLog("dravafenOnMouseUp : " + ex.Message);
            }
        }

        /// <summary>
        /// Looks only at direct siblings under the same parent, and only at controls whose exact
        /// type is trxGradientObject, so derived classes are skipped. Setting Checked repaints each
        /// sibling that changes.
        /// </summary>
        private void SetAnotherGroupButton()
        {
            try
            {
                foreach (Control ctrl in base.Parent.Controls)
                {
                    if (ctrl.GetType() == typeof(trxGradientObject))
                    {
                        if ((ctrl as trxGradientObject).ControlType == ObjControlType.RadioButtonType)
                        {
                            if ((ctrl as trxGradientObject).CheckGroupNo == CheckGroupNo)
                            {
                                if ((ctrl as trxGradientObject) != this)
                                {
                                    (ctrl as trxGradientObject).Checked = false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog("dravafenSetAnotherGroupButton : " + ex.Message);
            }
        }

        /// <summary>
        /// Reached from the Click that WinForms raises after a mouse release, and from OnKeyUp.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            try
            {
                if (Enabled == false)
                {
                    return;
                }
                if (ClickCalisti)
                {
                    ClickCalisti = false;
                    return;
                }
                if (FControlType == ObjControlType.LabelType)
                {
                    return;
                }

                if (this.ShowSplash)
                {
                    if (FRMSplash != null)
                    {
                        if (!FRMSplash.IsDisposed)
                        {
                            SetSplashDefaults();
                        }
                    }
                }
                base.OnClick(e);
            }
            catch (Exception ex)
            {
                WriteLog("dravafenOnClick : " + ex.Message);
            }
            finally
            {       
                // Runs on every exit, including the early returns above, so any attached splash
                // that is not disposed is detached and hidden afterwards.
                if (FRMSplash != null)
                {
                    if (!FRMSplash.IsDisposed)
                    {
                        FRMSplash.Parent = null;
                        FRMSplash.Hide();
                    }
                }
            }
        }


        /// <summary>
        /// Pairs a key release with a press this control saw, so releasing Space or Enter that was
        /// pressed elsewhere does not click.
        /// </summary>
        private bool bGotKeyDown;
        /// <summary>
        /// Enter and Space draw the pressed look; arrow keys move focus among the parent's
        /// controls, wrapping at the ends and ignoring TabStop. These keys skip base.OnKeyDown, so
        /// no KeyDown event is raised for them, and the Enabled flag is not checked here.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            bGotKeyDown = true;
            switch (e.KeyCode)
            {
                case Keys.Enter:
                case Keys.Space:
                    this.DrawButton(true);
                    return;

                case Keys.Left:
                case Keys.Up:
                    base.Parent.SelectNextControl(this, false, false, true, true);
                    return;

                case Keys.Right:
                case Keys.Down:
                    base.Parent.SelectNextControl(this, true, false, true, true);
                    return;

                default:
                    // Any other key clears the flag, so pressing another key before releasing
                    // Space or Enter cancels that click.
                    bGotKeyDown = false;
                    base.OnKeyDown(e);
                    return;
            }
        }

        /// <summary>
        /// Enter and Space raise Click through the override, so its disabled, label and splash
        /// handling applies; no KeyUp event is raised for these keys.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.Enter:
                    case Keys.Space:
                        if (bGotKeyDown)
                        {
                            this.DrawButton(false);
                            // A swallow left pending by a press that raised no follow-up Click
                            // (a double-click, or a release outside) must not eat this one.
                            ClickCalisti = false;
                            this.OnClick(EventArgs.Empty);
                            bGotKeyDown = false;
                        }
                        return;
                    default:
                        base.OnKeyUp(e);
                        return;
                }
            }
            catch (Exception ex)
            {
                WriteLog("dravafenOnKeyUp : " + ex.Message);
            }
        }

        /// <summary>
        /// Left empty because DrawButton fills the buffer with the parent's back color, when there
        /// is a parent, and copies it over the whole control; skipping the erase avoids a flash
        /// between the two.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {

        }

        /// <summary>
        /// Wraps FText at spaces to fit the control width less 2 pixels, measuring with the given
        /// Graphics; text with no space is returned as is. Each word is measured as all the text so
        /// far plus a space plus the word. For example, with Width 80, if "Save all files" measures
        /// 90 pixels, the result is "Save all\r\nfiles".
        /// </summary>
        private string EditToText(Graphics gr)
        {
            try
            {
                if (FText == null)
                {
                    return "";
                }
                string[] lines = FText.Split(' ');
                if (lines.Length < 2)
                {
                    return FText;
                }
                string newText = "";
                for (int i = 0; i < lines.Length; i++)
                {
                    SizeF rc = gr.MeasureString(newText + " " + lines[i], this.Font);
                    if (rc.Width < (base.Width - 2))
                    {
                        if (newText != "")
                        {
                            newText = newText + " " + lines[i];
                        }
                        else
                        {
                            newText = newText + lines[i];
                        }
                    }
                    else
                    {
                        // A word too wide on its own still stays on its own line. The measured
                        // string includes earlier lines, because newText keeps its line breaks.
                        newText = newText + "\r\n" + lines[i];
                    }
                }
                if (newText != "")
                {
                    return newText;
                }
                return FText;
            }
            catch (Exception ex)
            {
                WriteLog("dravafenEditToText : " + ex.Message);
                return "";
            }

        }
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // Pressed only while the mouse is captured and its last seen position is inside
                // the client area; DrawButton also gives checked radios the pressed look.
                this.DrawButton(e.Graphics, base.Capture && base.ClientRectangle.Contains(this.lastCursorCoordinates));
            }
            catch (Exception ex)
            {
                WriteLog("dravafenOnPaint : " + ex.Message);
            }

        }

        /// <summary>
        /// Draws straight to the screen outside a paint cycle, for instant feedback from mouse and
        /// key handlers; a disposed control is skipped.
        /// </summary>
        public void DrawButton(bool pressed)
        {
            try
            {
                if (base.IsDisposed)
                {
                    return;
                }
                Graphics gr = CreateGraphics();
                this.DrawButton(gr, pressed);
                gr.Dispose();
            }
            catch (Exception ex)
            {
                WriteLog("dravafenDrawButton : " + ex.Message);
            }
        }

        /// <summary>
        /// Builds the whole picture in DoubleBufferImage in a fixed order, where later layers cover
        /// earlier ones: background, start band, gradient, end band, image, text, border, shadow,
        /// focus frame. The result is copied to gr with one DrawImage. A checked radio control is
        /// drawn as if pressed.
        /// </summary>
        public void DrawButton(Graphics gr, bool pressed)
        {
            try
            {
                using (Graphics g2 = Graphics.FromImage(this.DoubleBufferImage))
                {
                    Rectangle clRect = base.ClientRectangle;
                    // Without a parent the buffer is not cleared, so earlier content stays
                    // wherever nothing else is drawn.
                    if (base.Parent != null)
                    {
                        Color ctrlBackColor;
                        ctrlBackColor = default(Color);
                        ctrlBackColor = base.Parent.BackColor;
                        using (SolidBrush brush = new SolidBrush(ctrlBackColor))
                        {
                            g2.FillRectangle(brush, 0, 0, base.Width, base.Height);
                        }
                    }
                    if (this.FStartOffsetValue > 0)
                    {
                        using (SolidBrush brush2 = new SolidBrush(this.StartColor))
                        {
                            using (SolidBrush brush3 = new SolidBrush(this.EndColor))
                            {
                                if (this.FfillDirectionValue == GradientFill.FillDirection.LeftToRight)
                                {
                                    // Pressed or checked-radio switches the band to EndColor, in
                                    // step with the swapped gradient below.
                                    if (pressed || (FChecked && ControlType == ObjControlType.RadioButtonType))
                                    {
                                        g2.FillRectangle(brush3, 1, 1, this.FStartOffsetValue, base.Height - 2);
                                    }
                                    else
                                    {
                                        g2.FillRectangle(brush2, 1, 1, this.FStartOffsetValue, base.Height - 2);
                                    }
                                }
                                else if (pressed || (FChecked && ControlType == ObjControlType.RadioButtonType))
                                {
                                    g2.FillRectangle(brush3, 1, 1, base.Width - 2, this.FStartOffsetValue);
                                }
                                else
                                {
                                    g2.FillRectangle(brush2, 1, 1, base.Width - 2, this.FStartOffsetValue);
                                }
                            }
                        }
                    }
                    if (this.FfillDirectionValue == GradientFill.FillDirection.LeftToRight)
                    {
                        // clRect marks the span between the bands. For example, Width 125,
                        // StartOffset 8 and EndOffset 10 give X 8 and Width 107, so the end band
                        // starts at 115.
                        clRect.X = this.FStartOffsetValue;
                        clRect.Width = (clRect.Width - this.FStartOffsetValue) - this.FEndOffsetValue;
                    }
                    else
                    {
                        clRect.Y = this.FStartOffsetValue;
                        clRect.Height = (clRect.Height - this.FStartOffsetValue) - this.FEndOffsetValue;
                    }
                    // The gradient ignores the offsets and spans the client area, shifted 1 pixel
                    // and shrunk by twice the shadow inset; a 125x43 control with shadow gives
                    // (1,1,121,39).
                    Rectangle rect = base.ClientRectangle;
                    rect.X = rect.X + 1;
                    rect.Y = rect.Y + 1;
                    rect.Width = rect.Width - (2 * FintWithShadow);
                    rect.Height = rect.Height - (2 * FintWithShadow);
                    if (FGradientEnabled)
                    {
                        // When pressed, the colors are swapped so the gradient runs the other way.
                        if (pressed || (FChecked && ControlType == ObjControlType.RadioButtonType))
                        {
                            GradientFill.Fill(g2, rect, this.FEndColorValue, this.FStartColorValue, this.FfillDirectionValue);
                        }
                        else
                        {
                            GradientFill.Fill(g2, rect, this.FStartColorValue, this.FEndColorValue, this.FfillDirectionValue);
                        }
                    }
                    if (this.FEndOffsetValue > 0)
                    {
                        // Both brushes are made from StartColor, so the end band has the same
                        // color whether pressed or not.
                        using (SolidBrush brush4 = new SolidBrush(this.StartColor))
                        {
                            using (SolidBrush brush5 = new SolidBrush(this.StartColor))
                            {
                                if (this.FfillDirectionValue == GradientFill.FillDirection.LeftToRight)
                                {
                                    if (pressed || (FChecked && ControlType == ObjControlType.RadioButtonType))
                                    {
                                        g2.FillRectangle(brush4, (int)(clRect.X + clRect.Width), 1, this.FEndOffsetValue, base.Height - 2);
                                    }
                                    else
                                    {
                                        g2.FillRectangle(brush5, (int)(clRect.X + clRect.Width), 1, this.FEndOffsetValue, base.Height - 2);
                                    }
                                }
                                else if (pressed || (FChecked && ControlType == ObjControlType.RadioButtonType))
                                {
                                    g2.FillRectangle(brush4, 1, (int)(clRect.Y + clRect.Height), base.Width - 2, this.FEndOffsetValue);
                                }
                                else
                                {
                                    g2.FillRectangle(brush5, 1, (int)(clRect.Y + clRect.Height), base.Width - 2, this.FEndOffsetValue);
                                }
                            }
                        }
                    }
                    string s;
                    // Wrapped using gr, the target Graphics, but measured again below with g2; the
                    // text box is made 1 pixel wider than the measured width.
                    s = EditToText(gr);
                    StringFormat sf = new StringFormat(StringFormatFlags.NoClip); // unclipped, so libgdiplus keeps the marks above Ğ, Ü, İ, Ö
                    SizeF textSize = g2.MeasureString(s, this.Font);
                    Rectangle strRect = new Rectangle(0, 0, (int)textSize.Width + 1, (int)textSize.Height);
                    if ((ctrImage) != null)
                    {
                        Rectangle imgRect;

                        imgRect = default(Rectangle);
                        int Xoffs = 0;
                        int Yoffs = 0;
                        // Only exactly empty text centers the image in the control.
                        if (this.FText == "")
                        {
                            Xoffs = (this.Width - ctrImage.Width) / 2;
                            Yoffs = (this.Height - ctrImage.Height) / 2;
                        }
                        else
                        {
                            switch (FTextAlign)
                            {
                                case ContentAlignment.TopLeft:
                                    // The image moves right by half the text width. For example,
                                    // with Width 125, text 40 wide and image 16 wide, image X =
                                    // (125+40-16)/2 = 74.
                                    Xoffs = (this.Width + (int)textSize.Width - ctrImage.Width) / 2;
                                    Yoffs = (this.Height - ctrImage.Height) / 2;
                                    break;

                                case ContentAlignment.TopRight:
                                    // The mirror of TopLeft: the same sizes give image X =
                                    // (125-40-16)/2 = 34, so the image ends at 50.
                                    Xoffs = (this.Width - (int)textSize.Width - ctrImage.Width) / 2;
                                    Yoffs = (this.Height - ctrImage.Height) / 2;
                                    break;

                                case ContentAlignment.TopCenter:
                                    Xoffs = (this.Width - ctrImage.Width) / 2;
                                    // The image is centered horizontally and lifted by half the
                                    // text height. For example, with height 43, text 15 high and
                                    // image 16 high, the image spans Y 6 to 22.
                                    Yoffs = (this.Height - (int)textSize.Height - ctrImage.Height) / 2;
                                    break;

                            }
                        }
                        imgRect = new Rectangle(Xoffs, Yoffs, ctrImage.Width, ctrImage.Height);


                        // Color key: every pixel that matches the image's top-left pixel is left
                        // out, letting the layers beneath show through.
                        if (TransparentImage)
                        {
                            ImageAttributes imageAttributes = new ImageAttributes();

                            imageAttributes.SetColorKey(BackgroundImageColor(ctrImage), BackgroundImageColor(ctrImage));
                            g2.DrawImage(
                                ctrImage,
                                imgRect,
                                0, 0, ctrImage.Width, ctrImage.Height,
                                GraphicsUnit.Pixel, imageAttributes);
                        }
                        else
                        {
                            g2.DrawImage(ctrImage, imgRect, new Rectangle(0, 0, ctrImage.Width, ctrImage.Height), GraphicsUnit.Pixel);
                        }
                    }
                    SolidBrush sb = null;
                    // Uses this class's Enabled property, not Control.Enabled; disabled text is
                    // drawn gray.
                    if (Enabled)
                    {
                        sb = new SolidBrush(this.ForeColor);
                    }
                    else
                    {
                        sb = new SolidBrush(Color.Gray);
                    }
                    switch (FTextAlign)
                    {
                        case ContentAlignment.TopLeft:
                            if (ctrImage == null)
                            {
                                // Without an image, the text sits 5 pixels from the left and is
                                // centered vertically.
                                strRect.Offset(5, (base.ClientRectangle.Height - strRect.Height) / 2);
                                sf.Alignment = StringAlignment.Near;
                            }
                            else
                            {
                                // Text goes left of the image. With the sizes from the TopLeft
                                // image case, X = (125-16-41-5)/2 = 31, so the text spans 31 to 72
                                // and the image starts at 74.
                                strRect.Offset((base.ClientRectangle.Width - ctrImage.Width - strRect.Width - 5) / 2, (base.ClientRectangle.Height - strRect.Height) / 2);
                                sf.Alignment = StringAlignment.Center;
                            }
                            break;
                        case ContentAlignment.TopRight:
                            if (ctrImage == null)
                            {
                                // Without an image, the text sits 5 pixels from the right edge.
                                strRect.Offset((base.ClientRectangle.Width - strRect.Width) - 5, (base.ClientRectangle.Height - strRect.Height) / 2);
                                sf.Alignment = StringAlignment.Far;
                            }
                            else
                            {
                                // Text goes right of the image: with the TopRight sizes, X =
                                // (125+16-41+5)/2 = 52, just past the image's end at 50.
                                strRect.Offset((base.ClientRectangle.Width + ctrImage.Width - strRect.Width + 5) / 2, (base.ClientRectangle.Height - strRect.Height) / 2);
                                sf.Alignment = StringAlignment.Center;
                            }
                            break;
                        case ContentAlignment.TopCenter:
                            sf.Alignment = StringAlignment.Center;
                            if (ctrImage == null)
                            {
                                strRect.Offset((base.ClientRectangle.Width - strRect.Width) / 2, (base.ClientRectangle.Height - strRect.Height) / 2);
                                break;
                            }
                            // Text goes below the image: with the TopCenter sizes, Y =
                            // (43+16-15)/2 = 22, right where the image ends.
                            strRect.Offset((base.ClientRectangle.Width - strRect.Width) / 2, (base.ClientRectangle.Height + ctrImage.Height - strRect.Height) / 2);
                            break;
                    }
                    g2.DrawString(s, this.Font, sb, strRect, sf);
                    sb.Dispose();
                    // The border, shadow and focus frame use the full client rectangle, not the
                    // span between the bands.
                    clRect = base.ClientRectangle;
                    using (Pen pen = new Pen(this.BorderColor))
                    {
                        this.goDrawRectangle(g2, clRect, pen);
                    }
                    // The shadow is dropped while pressed, so together with the 2-pixel shift the
                    // face appears to sink.
                    if (!(pressed || (this.Checked && (ControlType == ObjControlType.RadioButtonType))) && this.blnWithShadow)
                    {
                        using (Pen pen2 = new Pen(Color.Gray, 2f))
                        {
                            this.goDrawShadow(g2, clRect, pen2);
                        }
                    }
                    // A dashed red frame marks keyboard focus; OnGotFocus and OnLostFocus repaint
                    // to add or remove it.
                    if (this.Focused)
                    {
                        using (Pen pen3 = new Pen(Color.Red, 1f))
                        {
                            this.goFocused(g2, clRect, pen3);
                        }
                    }
                    // Pressed effect: the parent color is painted over the screen area and the
                    // buffer is copied 2 pixels right and down, so its right and bottom 2 pixels
                    // fall outside the control. The return skips the normal copy.
                    if ((pressed || (this.Checked && (ControlType == ObjControlType.RadioButtonType))) && this.blnWithPressedEffect)
                    {
                        using (SolidBrush brush6 = new SolidBrush(base.Parent.BackColor))
                        {
                            gr.FillRectangle(brush6, clRect);
                            gr.DrawImage(this.DoubleBufferImage, 2, 2);
                            return;
                        }
                    }
                    gr.DrawImage(this.DoubleBufferImage, 0, 0);
                }
            }
            catch (Exception ex)
            {
                WriteLog("dravafenDrawButton : " + ex.Message);
            }
        }

        /// <summary>
        /// Copies the image into a Bitmap to read its top-left pixel, so any Image type works; with
        /// a transparent image this runs twice per paint, each time making a full copy.
        /// </summary>
        private static Color BackgroundImageColor(Image image)
        {
            var color = Color.Empty;
            using (var bitmap = new Bitmap(image))
            {
                color = bitmap.GetPixel(0, 0);
            }
            return color;
        }

        /// <summary>
        /// With a shadow, the border is pulled in by the shadow inset so the shadow lines fall
        /// outside it. Rounded mode draws four edges that stop 2 pixels short of each corner, plus
        /// four short diagonals. For example, Width 125 with shadow puts the right edge at x = 122.
        /// </summary>
        private void goDrawRectangle(Graphics gr2, Rectangle rc, Pen Pen)
        {
            try
            {
                int Height = rc.Height;
                int Width = rc.Width;
                if (blnWithShadow)
                {
                    Height -= FintWithShadow;
                    Width -= FintWithShadow;
                }
                if (blnRoundedCorner)
                {                  
                    gr2.DrawLine(Pen, 0, 2, 0, Height - 3);
                    gr2.DrawLine(Pen, 2, 0, Width - 3, 0);
                    gr2.DrawLine(Pen, 2, Height - 1, Width - 3, Height - 1);
                    gr2.DrawLine(Pen, Width - 1, 2, Width - 1, Height - 3);
                    gr2.DrawLine(Pen, 0, 2, 2, 0);
                    gr2.DrawLine(Pen, Width - 3, 0, Width - 1, 2);
                    gr2.DrawLine(Pen, 0, Height - 3, 2, Height - 1);
                    gr2.DrawLine(Pen, Width - 3, Height - 1, Width - 1, Height - 3);
                }
                else
                {
                    // The square border keeps rc.X and rc.Y, which are 0 for the client rectangle
                    // passed in.
                    gr2.DrawRectangle(Pen, new Rectangle(rc.X, rc.Y, (Width - 1), (Height - 1)));
                }
            }
            catch (Exception ex)
            {
                WriteLog("trxgoDrawRectangle : " + ex.Message);
            }
        }

        /// <summary>
        /// Draws 2-pixel gray lines along the bottom and right edges of the full client area, past
        /// the pulled-in border; rounded mode starts them 4 pixels in and adds a diagonal across
        /// the bottom-right corner.
        /// </summary>
        private void goDrawShadow(Graphics gr2, Rectangle rc, Pen Pen)
        {
            try
            {
                int Height = rc.Height;
                int Width = rc.Width;
                if (blnRoundedCorner)
                {
                    gr2.DrawLine(Pen, 4, Height - 1, Width - 4, Height - 1);
                    gr2.DrawLine(Pen, Width - 1, 4, Width - 1, Height - 4);
                    gr2.DrawLine(Pen, Width - 5, Height - 1, Width - 1, Height - 5);
                }
                else
                {
                    gr2.DrawLine(Pen, 3, Height - 1, Width - 1, Height - 1);
                    gr2.DrawLine(Pen, Width - 1, 3, Width - 1, Height - 1);
                }
            }
            catch (Exception ex)
            {
                WriteLog("trxggoDrawShadow : " + ex.Message);
            }
        }

        /// <summary>
        /// Sets the dash style on the pen it is given. The frame is offset 3 pixels and made 9
        /// pixels smaller, so 125x43 gives (3,3,116,34).
        /// </summary>
        private void goFocused(Graphics gr2, Rectangle rc, Pen Pen)
        {
            try
            {
                Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                gr2.DrawRectangle(Pen, new Rectangle(rc.X + 3, rc.Y + 3, rc.Width - 9, rc.Height - 9));
            }
            catch (Exception ex)
            {
                WriteLog("trxgoFocused : " + ex.Message);
            }
        }
        private bool FEnabled = true;
        /// <summary>
        /// Hides Control.Enabled instead of overriding it: it only stores a flag that this
        /// control's handlers and drawing read, and the window stays enabled for input. Code
        /// holding a Control reference sets the base property, which this class never reads.
        /// </summary>
        public bool Enabled
        {
            get { return FEnabled; }
            set
            {
                if (FEnabled == value)
                {
                    return;
                }
                FEnabled = value;
                Invalidate();
            }
        }

        protected BorderStyle BorderStyle { get; set; }


        private bool FTransparentImage = true;
        /// <summary>
        /// Defaults to true, so images are color-keyed unless this is turned off.
        /// </summary>
        public bool TransparentImage
        {
            get { return FTransparentImage; }
            set
            {
                if (FTransparentImage == value)
                {
                    return;
                }
                FTransparentImage = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Setting this repaints but does not clear the other group members; only a mouse release
        /// does that.
        /// </summary>
        public bool Checked
        {
            get { return FChecked; }
            set
            {
                if (FChecked == value)
                {
                    return;
                }
                FChecked = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The setter does not repaint; the group is read only when a radio control is released.
        /// </summary>
        public int CheckGroupNo
        {
            get { return FCheckGroupNo; }
            set
            {
                if (FCheckGroupNo == value)
                {
                    return;
                }
                FCheckGroupNo = value;
            }
        }

        public DialogResult DialogResult { get; set; }

        /// <summary>
        /// When false, the gradient is skipped and the parent's back color shows between the bands.
        /// </summary>
        public bool GradientEnabled
        {
            get { return FGradientEnabled; }
            set
            {
                if (FGradientEnabled == value)
                {
                    return;
                }
                FGradientEnabled = value;
                this.Invalidate();
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.Invalidate();
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Invalidate();
        }

        /// <summary>
        /// Designer defaults: a size of 125x43, with scaling inherited from the parent.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // trxGradientObject
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "trxGradientObject";
            this.Size = new System.Drawing.Size(125, 43);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Writer shared by the WriteLog calls on this instance; each call assigns a new one.
        /// </summary>
        private StreamWriter WriteIniFile;
    }
}
