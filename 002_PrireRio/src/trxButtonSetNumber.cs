/*
 * A numeric on-screen keypad that edits the Text of whatever control is assigned to
 * _ActiveControl, and mirrors that text in edtActiveControl, masked with asterisks when the target
 * is a password TextBox. All ten digit keys, the decimal key and the "x" key share btn1_Click,
 * which either inserts the key's caption over the current selection or appends it. Sil removes the
 * selection or the last character. OK focuses the target, synthesizes an Enter keypress through
 * keybd_event from Coredll, and then hides the pad if EnterHideForm is true. ABC passes the same
 * target to a reused trxKlavye shown at this pad's position.
 */
namespace PrireRio {
    using System;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Data;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Globalization;

    public class trxButtonSetNumber : UserControl {
        [DllImport("Coredll")]
        private static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);


        /// <summary>
        /// Reads the separator from the current culture, so the decimal key inserts "," or "." to
        /// match the culture's number format.
        /// </summary>
        public string DecimalSeperator() {
            NumberFormatInfo formatInfo = CultureInfo.CurrentCulture.NumberFormat;
            string decimalSeperator = formatInfo.NumberDecimalSeparator;
            return decimalSeperator;
        }
        /// <summary>
        /// While true, OK hides the pad after sending Enter.
        /// </summary>
        bool _EnterHide = true;
         /// <summary>
         /// The handlers read and write this field, not the inherited member. It starts as a blank
         /// Control, so the handlers have a non-null target before one is assigned.
         /// </summary>
         Control ActiveControl = new Control();
      
        public trxButtonSetNumber() {
            InitializeComponent();
            // This must run after InitializeComponent, because the designer sets btnDecimal's
            // caption to ",".
            this.btnDecimal.Text = DecimalSeperator();
        }

        /// <summary>
        /// Sends a key-down and then a key-up (flag 2) for the same virtual key, so the target sees
        /// one complete keystroke.
        /// </summary>
        public void SendKey(VK key) {
            byte key2 = (byte)key;

            keybd_event(key2, 0, 0, 0);
            keybd_event(key2, 0, 2, 0);
        }

        public void SendKey(byte byt_key) {


            keybd_event(byt_key, 0, 0, 0);
            keybd_event(byt_key, 0, 2, 0);
        }



        /// <summary>
        /// Appends a timestamped line to LogFile.ini in the executable's folder, creating the file
        /// if it is absent. Any exception is swallowed.
        /// </summary>
        public void WriteLog(String msj) {
            try {
                string exeAdi = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\";
                FileInfo fi1 = new FileInfo(exeAdi + "LogFile.ini");
                // The using statement disposes the value the field held on entry, so the writer
                // opened inside is closed by the explicit Close call.
                using (WriteIniFile) {
                    if (!fi1.Exists) {
                        WriteIniFile = fi1.CreateText();
                    }
                    else {
                        WriteIniFile = fi1.AppendText();
                    }
            
                    WriteIniFile.WriteLine(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss ") + msj);
                    WriteIniFile.Close();
                }
                fi1 = null;
            }
            catch { }
        }

        private System.IO.StreamWriter WriteIniFile;


         /// <summary>
         /// Matches only the exact TextBox type, not subclasses. It must run after the mirror holds
         /// the real text, because it uses the target's length: "1234" shows as "****".
         /// </summary>
         void SifreKontrol() {
            if (ActiveControl.GetType() == typeof(System.Windows.Forms.TextBox)) {
                if ((ActiveControl as TextBox).PasswordChar.ToString() != "\0") {
                    edtActiveControl.Text = "";
                    for (int i = 0; i < ActiveControl.Text.Length; i++) {
                        edtActiveControl.Text = edtActiveControl.Text + "*";
                    }
                }
            }
        }

        public Control _ActiveControl {
            get {
                return ActiveControl;
            }
            // A null or disposed target is still stored, but the mirror is left unchanged.
            set {
                ActiveControl = value;
                if (ActiveControl != null && !(ActiveControl.IsDisposed))
                    {
                      
                        edtActiveControl.Text = ActiveControl.Text;
                        SifreKontrol();
                    }
            }
        }
        public bool EnterHideForm { 
            get { 
                return _EnterHide;
            }
            set {
                _EnterHide = value;
            }
        }


        /// <summary>
        /// The caption of the button that was pressed is the text to insert. With "12345" and "23"
        /// selected (start 1, length 2), pressing "9" removes the selection to give "145", then
        /// inserts at 1 to give "1945". With no selection the caption is appended.
        /// </summary>
        private void btn1_Click(object sender, System.EventArgs e) {
            if (ActiveControl == null || ActiveControl.IsDisposed) return;

            string Selected = "";
            if (ActiveControl.GetType()==typeof(TextBox) )
            {
                if (((TextBox)ActiveControl).SelectedText != "")
                {
                    Selected = ((TextBox)ActiveControl).SelectedText;
                }
            }
            if (Selected != "")
            {
                ActiveControl.Text = ActiveControl.Text.Remove(((TextBox)ActiveControl).SelectionStart, ((TextBox)ActiveControl).SelectionLength).Insert(((TextBox)ActiveControl).SelectionStart, ((trxGradientObject)sender).Text);
            }
            else {
                ActiveControl.Text = ActiveControl.Text + ((trxGradientObject)sender).Text;
            }
            edtActiveControl.Text = ActiveControl.Text;
            SifreKontrol();
        }

        /// <summary>
        /// Does nothing when the target's text is empty. Otherwise it removes the selected span, or
        /// trims one character, for example "1945" becomes "194".
        /// </summary>
        private void btnSil_Click(object sender, System.EventArgs e) {
            if (ActiveControl != null && !(ActiveControl.IsDisposed))
            {
                if (ActiveControl.Text.Length > 0)
                    {
                        if (ActiveControl.GetType() == typeof(TextBox))
                        {
                            if (((TextBox)ActiveControl).SelectedText != "")
                            {
                                ActiveControl.Text = ActiveControl.Text.Remove(((TextBox)ActiveControl).SelectionStart, ((TextBox)ActiveControl).SelectionLength);
                            }
                            else
                            {
                                ActiveControl.Text = ActiveControl.Text.Substring(0, ActiveControl.Text.Length - 1);
                            }
                        }
                        else {
                            ActiveControl.Text = ActiveControl.Text.Substring(0, ActiveControl.Text.Length - 1);
                        }
                        edtActiveControl.Text = ActiveControl.Text;
                        SifreKontrol();
                        // Moves the TextBox caret to the end after the edit.
                        if (ActiveControl.GetType() == typeof(TextBox))
                    {
                        ((TextBox)ActiveControl).Select(ActiveControl.Text.Length + 1, 1);
                    }
                }
            }
        }

 
        private void btnSpace_Click(object sender, System.EventArgs e) {
            if (ActiveControl != null && !(ActiveControl.IsDisposed))
            {
                ActiveControl.Text = ActiveControl.Text + " ";
                edtActiveControl.Text = ActiveControl.Text;
                SifreKontrol();
            }
        }
     
        /// <summary>
        /// Focus comes first so the synthesized Enter reaches the target, and Enter is sent only if
        /// focus was actually taken. Hiding depends only on _EnterHide, even when there is no
        /// usable target.
        /// </summary>
        public void btnEnter_Click(object sender, System.EventArgs e) {
            if (ActiveControl != null && !(ActiveControl.IsDisposed))
            {
                 ActiveControl.Focus();
                    if (ActiveControl.Focused)
                    {
                        SendKey(VK.Vk_Enter);
                    }
            }
            if (_EnterHide)
            {
                this.Hide();
            }
        }

       public  trxKlavye klavye;
        /// <summary>
        /// The keyboard is created once and reused. Each time, it receives the current target, the
        /// mirrored text, this pad's parent and position, and a back-reference through bsn, then it
        /// is brought to the front.
        /// </summary>
        public void btnKlavye_Click(object sender, System.EventArgs e) {
            if (klavye == null)
            {
                klavye = new trxKlavye();
            }
            klavye._ActiveControl = ActiveControl;
            klavye.edtActiveControl.Text = edtActiveControl.Text;
            klavye.Parent = this.Parent;
            klavye.bsn = this;
            klavye.Top = this.Top;
            klavye.Left = this.Left;
            klavye.BringToFront();
            klavye.Show();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            // Only managed components are released, and only when disposing is true.
            if( disposing ) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.edtActiveControl = new PrireRio.trxGradientObject();
            this.btnKlavye = new PrireRio.trxGradientObject();
            this.btnEnter = new PrireRio.trxGradientObject();
            this.btnDecimal = new PrireRio.trxGradientObject();
            this.btn1 = new PrireRio.trxGradientObject();
            this.btnSil = new PrireRio.trxGradientObject();
            this.buttonMultiLine3 = new PrireRio.trxGradientObject();
            this.buttonMultiLine11 = new PrireRio.trxGradientObject();
            this.buttonMultiLine4 = new PrireRio.trxGradientObject();
            this.buttonMultiLine8 = new PrireRio.trxGradientObject();
            this.buttonMultiLine7 = new PrireRio.trxGradientObject();
            this.buttonMultiLine9 = new PrireRio.trxGradientObject();
            this.buttonMultiLine6 = new PrireRio.trxGradientObject();
            this.buttonMultiLine10 = new PrireRio.trxGradientObject();
            this.buttonMultiLine5 = new PrireRio.trxGradientObject();
            this.trxGradientObject2 = new PrireRio.trxGradientObject();
            this.SuspendLayout();
            // 
            // edtActiveControl
            // 
            this.edtActiveControl.BackColor = System.Drawing.Color.Gainsboro;
            this.edtActiveControl.BorderColor = System.Drawing.Color.DimGray;
            this.edtActiveControl.Checked = false;
            this.edtActiveControl.CheckGroupNo = 0;
            this.edtActiveControl.ControlType = PrireRio.trxGradientObject.ObjControlType.ButtonType;
            this.edtActiveControl.DialogResult = System.Windows.Forms.DialogResult.None;
            this.edtActiveControl.EndColor = System.Drawing.Color.White;
            this.edtActiveControl.EndOffset = 0;
            this.edtActiveControl.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.edtActiveControl.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.edtActiveControl.GradientEnabled = true;
            this.edtActiveControl.Location = new System.Drawing.Point(3, 3);
            this.edtActiveControl.Name = "edtActiveControl";
            this.edtActiveControl.ProgressDefaultCaption = null;
            this.edtActiveControl.ProgressShow = false;
            this.edtActiveControl.RoundedCorner = true;
            this.edtActiveControl.Size = new System.Drawing.Size(341, 41);
            this.edtActiveControl.StartColor = System.Drawing.Color.White;
            this.edtActiveControl.StartOffset = 0;
            this.edtActiveControl.TabIndex = 110;
            this.edtActiveControl.Text = null;
            this.edtActiveControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.edtActiveControl.TransparentImage = true;
            this.edtActiveControl.WithPressedEffect = true;
            // 
            // btnKlavye
            // 
            this.btnKlavye.BackColor = System.Drawing.Color.Gainsboro;
            this.btnKlavye.BorderColor = System.Drawing.Color.DimGray;
            this.btnKlavye.Checked = false;
            this.btnKlavye.CheckGroupNo = 0;
            this.btnKlavye.ControlType = PrireRio.trxGradientObject.ObjControlType.ButtonType;
            this.btnKlavye.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnKlavye.EndColor = System.Drawing.Color.Silver;
            this.btnKlavye.EndOffset = 0;
            this.btnKlavye.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.btnKlavye.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular);
            this.btnKlavye.GradientEnabled = true;
            this.btnKlavye.Location = new System.Drawing.Point(260, 133);
            this.btnKlavye.Name = "btnKlavye";
            this.btnKlavye.ProgressDefaultCaption = null;
            this.btnKlavye.ProgressShow = false;
            this.btnKlavye.RoundedCorner = true;
            this.btnKlavye.Size = new System.Drawing.Size(84, 84);
            this.btnKlavye.StartColor = System.Drawing.Color.White;
            this.btnKlavye.StartOffset = 0;
            this.btnKlavye.TabIndex = 109;
            this.btnKlavye.Text = "ABC";
            this.btnKlavye.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnKlavye.TransparentImage = true;
            this.btnKlavye.WithPressedEffect = true;
            this.btnKlavye.Click += new System.EventHandler(this.btnKlavye_Click);
            // 
            // btnEnter
            // 
            this.btnEnter.BackColor = System.Drawing.Color.Gainsboro;
            this.btnEnter.BorderColor = System.Drawing.Color.DimGray;
            this.btnEnter.Checked = false;
            this.btnEnter.CheckGroupNo = 0;
            this.btnEnter.ControlType = PrireRio.trxGradientObject.ObjControlType.ButtonType;
            this.btnEnter.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEnter.EndColor = System.Drawing.Color.Green;
            this.btnEnter.EndOffset = 0;
            this.btnEnter.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.btnEnter.Font = new System.Drawing.Font("Arial", 17F, System.Drawing.FontStyle.Regular);
            this.btnEnter.ForeColor = System.Drawing.Color.White;
            this.btnEnter.GradientEnabled = true;
            this.btnEnter.Location = new System.Drawing.Point(260, 220);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.ProgressDefaultCaption = null;
            this.btnEnter.ProgressShow = false;
            this.btnEnter.RoundedCorner = true;
            this.btnEnter.Size = new System.Drawing.Size(84, 172);
            this.btnEnter.StartColor = System.Drawing.Color.Green;
            this.btnEnter.StartOffset = 0;
            this.btnEnter.TabIndex = 108;
            this.btnEnter.Text = "OK";
            this.btnEnter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnEnter.TransparentImage = true;
            this.btnEnter.WithPressedEffect = true;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // btnDecimal
            // 
            this.btnDecimal.BackColor = System.Drawing.Color.Gainsboro;
            this.btnDecimal.BorderColor = System.Drawing.Color.DimGray;
            this.btnDecimal.Checked = false;
            this.btnDecimal.CheckGroupNo = 0;
            this.btnDecimal.ControlType = PrireRio.trxGradientObject.ObjControlType.ButtonType;
            this.btnDecimal.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDecimal.EndColor = System.Drawing.Color.Silver;
            this.btnDecimal.EndOffset = 0;
            this.btnDecimal.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.btnDecimal.Font = new System.Drawing.Font("Arial", 40F, System.Drawing.FontStyle.Regular);
            this.btnDecimal.GradientEnabled = true;
            this.btnDecimal.Location = new System.Drawing.Point(260, 46);
            this.btnDecimal.Name = "btnDecimal";
            this.btnDecimal.ProgressDefaultCaption = null;
            this.btnDecimal.ProgressShow = false;
            this.btnDecimal.RoundedCorner = true;
            this.btnDecimal.Size = new System.Drawing.Size(84, 84);
            this.btnDecimal.StartColor = System.Drawing.Color.White;
            this.btnDecimal.StartOffset = 0;
            this.btnDecimal.TabIndex = 106;
            this.btnDecimal.Text = ",";
            this.btnDecimal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDecimal.TransparentImage = true;
            this.btnDecimal.WithPressedEffect = true;
            this.btnDecimal.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btn1
            // 
            this.btn1.BackColor = System.Drawing.Color.Gainsboro;
            this.btn1.BorderColor = System.Drawing.Color.DimGray;
            this.btn1.Checked = false;
            this.btn1.CheckGroupNo = 0;
            this.btn1.ControlType = PrireRio.trxGradientObject.ObjControlType.ButtonType;
            this.btn1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn1.EndColor = System.Drawing.Color.Silver;
            this.btn1.EndOffset = 0;
            this.btn1.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.btn1.Font = new System.Drawing.Font("Arial", 40F, System.Drawing.FontStyle.Regular);
            this.btn1.GradientEnabled = true;
            this.btn1.Location = new System.Drawing.Point(0, 46);
            this.btn1.Name = "btn1";
            this.btn1.ProgressDefaultCaption = null;
            this.btn1.ProgressShow = false;
            this.btn1.RoundedCorner = true;
            this.btn1.Size = new System.Drawing.Size(84, 84);
            this.btn1.StartColor = System.Drawing.Color.White;
            this.btn1.StartOffset = 0;
            this.btn1.TabIndex = 93;
            this.btn1.Text = "1";
            this.btn1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn1.TransparentImage = true;
            this.btn1.WithPressedEffect = true;
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btnSil
            // 
            this.btnSil.BackColor = System.Drawing.Color.Gainsboro;
            this.btnSil.BorderColor = System.Drawing.Color.DimGray;
            this.btnSil.Checked = false;
            this.btnSil.CheckGroupNo = 0;
            this.btnSil.ControlType = PrireRio.trxGradientObject.ObjControlType.ButtonType;
            this.btnSil.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSil.EndColor = System.Drawing.Color.Silver;
            this.btnSil.EndOffset = 0;
            this.btnSil.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.btnSil.Font = new System.Drawing.Font("Arial", 25F, System.Drawing.FontStyle.Regular);
            this.btnSil.GradientEnabled = true;
            this.btnSil.Location = new System.Drawing.Point(173, 307);
            this.btnSil.Name = "btnSil";
            this.btnSil.ProgressDefaultCaption = null;
            this.btnSil.ProgressShow = false;
            this.btnSil.RoundedCorner = true;
            this.btnSil.Size = new System.Drawing.Size(84, 84);
            this.btnSil.StartColor = System.Drawing.Color.White;
            this.btnSil.StartOffset = 0;
            this.btnSil.TabIndex = 103;
            this.btnSil.Text = "Sil";
            this.btnSil.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSil.TransparentImage = true;
            this.btnSil.WithPressedEffect = true;
            this.btnSil.Click += new System.EventHandler(this.btnSil_Click);
            // 
            // buttonMultiLine3
            // 
            this.buttonMultiLine3.BackColor = System.Drawing.Color.Gainsboro;
            this.buttonMultiLine3.BorderColor = System.Drawing.Color.DimGray;
            this.buttonMultiLine3.Checked = false;
            this.buttonMultiLine3.CheckGroupNo = 0;
            this.buttonMultiLine3.ControlType = PrireRio.trxGradientObject.ObjControlType.ButtonType;
            this.buttonMultiLine3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonMultiLine3.EndColor = System.Drawing.Color.Silver;
            this.buttonMultiLine3.EndOffset = 0;
            this.buttonMultiLine3.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.buttonMultiLine3.Font = new System.Drawing.Font("Arial", 40F, System.Drawing.FontStyle.Regular);
            this.buttonMultiLine3.GradientEnabled = true;
            this.buttonMultiLine3.Location = new System.Drawing.Point(86, 46);
            this.buttonMultiLine3.Name = "buttonMultiLine3";
            this.buttonMultiLine3.ProgressDefaultCaption = null;
            this.buttonMultiLine3.ProgressShow = false;
            this.buttonMultiLine3.RoundedCorner = true;
            this.buttonMultiLine3.Size = new System.Drawing.Size(84, 84);
            this.buttonMultiLine3.StartColor = System.Drawing.Color.White;
            this.buttonMultiLine3.StartOffset = 0;
            this.buttonMultiLine3.TabIndex = 94;
            this.buttonMultiLine3.Text = "2";
            this.buttonMultiLine3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonMultiLine3.TransparentImage = true;
            this.buttonMultiLine3.WithPressedEffect = true;
            this.buttonMultiLine3.Click += new System.EventHandler(this.btn1_Click);
            // 
            // buttonMultiLine11
            // 
            this.buttonMultiLine11.BackColor = System.Drawing.Color.Gainsboro;
            this.buttonMultiLine11.BorderColor = System.Drawing.Color.DimGray;
            this.buttonMultiLine11.Checked = false;
            this.buttonMultiLine11.CheckGroupNo = 0;
            this.buttonMultiLine11.ControlType = PrireRio.trxGradientObject.ObjControlType.ButtonType;
            this.buttonMultiLine11.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonMultiLine11.EndColor = System.Drawing.Color.Silver;
            this.buttonMultiLine11.EndOffset = 0;
            this.buttonMultiLine11.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.buttonMultiLine11.Font = new System.Drawing.Font("Arial", 40F, System.Drawing.FontStyle.Regular);
            this.buttonMultiLine11.GradientEnabled = true;
            this.buttonMultiLine11.Location = new System.Drawing.Point(0, 307);
            this.buttonMultiLine11.Name = "buttonMultiLine11";
            this.buttonMultiLine11.ProgressDefaultCaption = null;
            this.buttonMultiLine11.ProgressShow = false;
            this.buttonMultiLine11.RoundedCorner = true;
            this.buttonMultiLine11.Size = new System.Drawing.Size(84, 84);
            this.buttonMultiLine11.StartColor = System.Drawing.Color.White;
            this.buttonMultiLine11.StartOffset = 0;
            this.buttonMultiLine11.TabIndex = 102;
            this.buttonMultiLine11.Text = "0";
            this.buttonMultiLine11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonMultiLine11.TransparentImage = true;
            this.buttonMultiLine11.WithPressedEffect = true;
            this.buttonMultiLine11.Click += new System.EventHandler(this.btn1_Click);
            // 
            // buttonMultiLine4
            // 
            this.buttonMultiLine4.BackColor = System.Drawing.Color.Gainsboro;
            this.buttonMultiLine4.BorderColor = System.Drawing.Color.DimGray;
            this.buttonMultiLine4.Checked = false;
            this.buttonMultiLine4.CheckGroupNo = 0;
            this.buttonMultiLine4.ControlType = PrireRio.trxGradientObject.ObjControlType.ButtonType;
            this.buttonMultiLine4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonMultiLine4.EndColor = System.Drawing.Color.Silver;
            this.buttonMultiLine4.EndOffset = 0;
            this.buttonMultiLine4.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.buttonMultiLine4.Font = new System.Drawing.Font("Arial", 40F, System.Drawing.FontStyle.Regular);
            this.buttonMultiLine4.GradientEnabled = true;
            this.buttonMultiLine4.Location = new System.Drawing.Point(173, 46);
            this.buttonMultiLine4.Name = "buttonMultiLine4";
            this.buttonMultiLine4.ProgressDefaultCaption = null;
            this.buttonMultiLine4.ProgressShow = false;
            this.buttonMultiLine4.RoundedCorner = true;
            this.buttonMultiLine4.Size = new System.Drawing.Size(84, 84);
            this.buttonMultiLine4.StartColor = System.Drawing.Color.White;
            this.buttonMultiLine4.StartOffset = 0;
            this.buttonMultiLine4.TabIndex = 95;
            this.buttonMultiLine4.Text = "3";
            this.buttonMultiLine4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonMultiLine4.TransparentImage = true;
            this.buttonMultiLine4.WithPressedEffect = true;
            this.buttonMultiLine4.Click += new System.EventHandler(this.btn1_Click);
            // 
            // buttonMultiLine8
            // 
            this.buttonMultiLine8.BackColor = System.Drawing.Color.Gainsboro;
            this.buttonMultiLine8.BorderColor = System.Drawing.Color.DimGray;
            this.buttonMultiLine8.Checked = false;
            this.buttonMultiLine8.CheckGroupNo = 0;
            this.buttonMultiLine8.ControlType = PrireRio.trxGradientObject.ObjControlType.ButtonType;
            this.buttonMultiLine8.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonMultiLine8.EndColor = System.Drawing.Color.Silver;
            this.buttonMultiLine8.EndOffset = 0;
            this.buttonMultiLine8.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.buttonMultiLine8.Font = new System.Drawing.Font("Arial", 40F, System.Drawing.FontStyle.Regular);
            this.buttonMultiLine8.GradientEnabled = true;
            this.buttonMultiLine8.Location = new System.Drawing.Point(173, 220);
            this.buttonMultiLine8.Name = "buttonMultiLine8";
            this.buttonMultiLine8.ProgressDefaultCaption = null;
            this.buttonMultiLine8.ProgressShow = false;
            this.buttonMultiLine8.RoundedCorner = true;
            this.buttonMultiLine8.Size = new System.Drawing.Size(84, 84);
            this.buttonMultiLine8.StartColor = System.Drawing.Color.White;
            this.buttonMultiLine8.StartOffset = 0;
            this.buttonMultiLine8.TabIndex = 101;
            this.buttonMultiLine8.Text = "9";
            this.buttonMultiLine8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonMultiLine8.TransparentImage = true;
            this.buttonMultiLine8.WithPressedEffect = true;
            this.buttonMultiLine8.Click += new System.EventHandler(this.btn1_Click);
            // 
            // buttonMultiLine7
            // 
            this.buttonMultiLine7.BackColor = System.Drawing.Color.Gainsboro;
            this.buttonMultiLine7.BorderColor = System.Drawing.Color.DimGray;
            this.buttonMultiLine7.Checked = false;
            this.buttonMultiLine7.CheckGroupNo = 0;
            this.buttonMultiLine7.ControlType = PrireRio.trxGradientObject.ObjControlType.ButtonType;
            this.buttonMultiLine7.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonMultiLine7.EndColor = System.Drawing.Color.Silver;
            this.buttonMultiLine7.EndOffset = 0;
            this.buttonMultiLine7.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.buttonMultiLine7.Font = new System.Drawing.Font("Arial", 40F, System.Drawing.FontStyle.Regular);
            this.buttonMultiLine7.GradientEnabled = true;
            this.buttonMultiLine7.Location = new System.Drawing.Point(0, 133);
            this.buttonMultiLine7.Name = "buttonMultiLine7";
            this.buttonMultiLine7.ProgressDefaultCaption = null;
            this.buttonMultiLine7.ProgressShow = false;
            this.buttonMultiLine7.RoundedCorner = true;
            this.buttonMultiLine7.Size = new System.Drawing.Size(84, 84);
            this.buttonMultiLine7.StartColor = System.Drawing.Color.White;
            this.buttonMultiLine7.StartOffset = 0;
            this.buttonMultiLine7.TabIndex = 96;
            this.buttonMultiLine7.Text = "4";
            this.buttonMultiLine7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonMultiLine7.TransparentImage = true;
            this.buttonMultiLine7.WithPressedEffect = true;
            this.buttonMultiLine7.Click += new System.EventHandler(this.btn1_Click);
            // 
            // buttonMultiLine9
            // 
            this.buttonMultiLine9.BackColor = System.Drawing.Color.Gainsboro;
            this.buttonMultiLine9.BorderColor = System.Drawing.Color.DimGray;
            this.buttonMultiLine9.Checked = false;
            this.buttonMultiLine9.CheckGroupNo = 0;
            this.buttonMultiLine9.ControlType = PrireRio.trxGradientObject.ObjControlType.ButtonType;
            this.buttonMultiLine9.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonMultiLine9.EndColor = System.Drawing.Color.Silver;
            this.buttonMultiLine9.EndOffset = 0;
            this.buttonMultiLine9.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.buttonMultiLine9.Font = new System.Drawing.Font("Arial", 40F, System.Drawing.FontStyle.Regular);
            this.buttonMultiLine9.GradientEnabled = true;
            this.buttonMultiLine9.Location = new System.Drawing.Point(86, 220);
            this.buttonMultiLine9.Name = "buttonMultiLine9";
            this.buttonMultiLine9.ProgressDefaultCaption = null;
            this.buttonMultiLine9.ProgressShow = false;
            this.buttonMultiLine9.RoundedCorner = true;
            this.buttonMultiLine9.Size = new System.Drawing.Size(84, 84);
            this.buttonMultiLine9.StartColor = System.Drawing.Color.White;
            this.buttonMultiLine9.StartOffset = 0;
            this.buttonMultiLine9.TabIndex = 100;
            this.buttonMultiLine9.Text = "8";
            this.buttonMultiLine9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonMultiLine9.TransparentImage = true;
            this.buttonMultiLine9.WithPressedEffect = true;
            this.buttonMultiLine9.Click += new System.EventHandler(this.btn1_Click);
            // 
            // buttonMultiLine6
            // 
            this.buttonMultiLine6.BackColor = System.Drawing.Color.Gainsboro;
            this.buttonMultiLine6.BorderColor = System.Drawing.Color.DimGray;
            this.buttonMultiLine6.Checked = false;
            this.buttonMultiLine6.CheckGroupNo = 0;
            this.buttonMultiLine6.ControlType = PrireRio.trxGradientObject.ObjControlType.ButtonType;
            this.buttonMultiLine6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonMultiLine6.EndColor = System.Drawing.Color.Silver;
            this.buttonMultiLine6.EndOffset = 0;
            this.buttonMultiLine6.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.buttonMultiLine6.Font = new System.Drawing.Font("Arial", 40F, System.Drawing.FontStyle.Regular);
            this.buttonMultiLine6.GradientEnabled = true;
            this.buttonMultiLine6.Location = new System.Drawing.Point(86, 133);
            this.buttonMultiLine6.Name = "buttonMultiLine6";
            this.buttonMultiLine6.ProgressDefaultCaption = null;
            this.buttonMultiLine6.ProgressShow = false;
            this.buttonMultiLine6.RoundedCorner = true;
            this.buttonMultiLine6.Size = new System.Drawing.Size(84, 84);
            this.buttonMultiLine6.StartColor = System.Drawing.Color.White;
            this.buttonMultiLine6.StartOffset = 0;
            this.buttonMultiLine6.TabIndex = 97;
            this.buttonMultiLine6.Text = "5";
            this.buttonMultiLine6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonMultiLine6.TransparentImage = true;
            this.buttonMultiLine6.WithPressedEffect = true;
            this.buttonMultiLine6.Click += new System.EventHandler(this.btn1_Click);
            // 
            // buttonMultiLine10
            // 
            this.buttonMultiLine10.BackColor = System.Drawing.Color.Gainsboro;
            this.buttonMultiLine10.BorderColor = System.Drawing.Color.DimGray;
            this.buttonMultiLine10.Checked = false;
            this.buttonMultiLine10.CheckGroupNo = 0;
            this.buttonMultiLine10.ControlType = PrireRio.trxGradientObject.ObjControlType.ButtonType;
            this.buttonMultiLine10.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonMultiLine10.EndColor = System.Drawing.Color.Silver;
            this.buttonMultiLine10.EndOffset = 0;
            this.buttonMultiLine10.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.buttonMultiLine10.Font = new System.Drawing.Font("Arial", 40F, System.Drawing.FontStyle.Regular);
            this.buttonMultiLine10.GradientEnabled = true;
            this.buttonMultiLine10.Location = new System.Drawing.Point(0, 220);
            this.buttonMultiLine10.Name = "buttonMultiLine10";
            this.buttonMultiLine10.ProgressDefaultCaption = null;
            this.buttonMultiLine10.ProgressShow = false;
            this.buttonMultiLine10.RoundedCorner = true;
            this.buttonMultiLine10.Size = new System.Drawing.Size(84, 84);
            this.buttonMultiLine10.StartColor = System.Drawing.Color.White;
            this.buttonMultiLine10.StartOffset = 0;
            this.buttonMultiLine10.TabIndex = 99;
            this.buttonMultiLine10.Text = "7";
            this.buttonMultiLine10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonMultiLine10.TransparentImage = true;
            this.buttonMultiLine10.WithPressedEffect = true;
            this.buttonMultiLine10.Click += new System.EventHandler(this.btn1_Click);
            // 
            // buttonMultiLine5
            // 
            this.buttonMultiLine5.BackColor = System.Drawing.Color.Gainsboro;
            this.buttonMultiLine5.BorderColor = System.Drawing.Color.DimGray;
            this.buttonMultiLine5.Checked = false;
            this.buttonMultiLine5.CheckGroupNo = 0;
            this.buttonMultiLine5.ControlType = PrireRio.trxGradientObject.ObjControlType.ButtonType;
            this.buttonMultiLine5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonMultiLine5.EndColor = System.Drawing.Color.Silver;
            this.buttonMultiLine5.EndOffset = 0;
            this.buttonMultiLine5.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.buttonMultiLine5.Font = new System.Drawing.Font("Arial", 40F, System.Drawing.FontStyle.Regular);
            this.buttonMultiLine5.GradientEnabled = true;
            this.buttonMultiLine5.Location = new System.Drawing.Point(173, 133);
            this.buttonMultiLine5.Name = "buttonMultiLine5";
            this.buttonMultiLine5.ProgressDefaultCaption = null;
            this.buttonMultiLine5.ProgressShow = false;
            this.buttonMultiLine5.RoundedCorner = true;
            this.buttonMultiLine5.Size = new System.Drawing.Size(84, 84);
            this.buttonMultiLine5.StartColor = System.Drawing.Color.White;
            this.buttonMultiLine5.StartOffset = 0;
            this.buttonMultiLine5.TabIndex = 98;
            this.buttonMultiLine5.Text = "6";
            this.buttonMultiLine5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonMultiLine5.TransparentImage = true;
            this.buttonMultiLine5.WithPressedEffect = true;
            this.buttonMultiLine5.Click += new System.EventHandler(this.btn1_Click);
            // 
            // trxGradientObject2
            // 
            this.trxGradientObject2.BackColor = System.Drawing.Color.Gainsboro;
            this.trxGradientObject2.BorderColor = System.Drawing.Color.DimGray;
            this.trxGradientObject2.Checked = false;
            this.trxGradientObject2.CheckGroupNo = 0;
            this.trxGradientObject2.ControlType = PrireRio.trxGradientObject.ObjControlType.ButtonType;
            this.trxGradientObject2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.trxGradientObject2.EndColor = System.Drawing.Color.Silver;
            this.trxGradientObject2.EndOffset = 0;
            this.trxGradientObject2.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.trxGradientObject2.Font = new System.Drawing.Font("Arial", 40F, System.Drawing.FontStyle.Regular);
            this.trxGradientObject2.GradientEnabled = true;
            this.trxGradientObject2.Location = new System.Drawing.Point(86, 307);
            this.trxGradientObject2.Name = "trxGradientObject2";
            this.trxGradientObject2.ProgressDefaultCaption = null;
            this.trxGradientObject2.ProgressShow = false;
            this.trxGradientObject2.RoundedCorner = true;
            this.trxGradientObject2.Size = new System.Drawing.Size(84, 84);
            this.trxGradientObject2.StartColor = System.Drawing.Color.White;
            this.trxGradientObject2.StartOffset = 0;
            this.trxGradientObject2.TabIndex = 111;
            this.trxGradientObject2.Text = "x";
            this.trxGradientObject2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.trxGradientObject2.TransparentImage = true;
            this.trxGradientObject2.WithPressedEffect = true;
            this.trxGradientObject2.Click += new System.EventHandler(this.btn1_Click);
            // 
            // trxButtonSetNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.trxGradientObject2);
            this.Controls.Add(this.edtActiveControl);
            this.Controls.Add(this.btnKlavye);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.btnDecimal);
            this.Controls.Add(this.btn1);
            this.Controls.Add(this.btnSil);
            this.Controls.Add(this.buttonMultiLine3);
            this.Controls.Add(this.buttonMultiLine11);
            this.Controls.Add(this.buttonMultiLine4);
            this.Controls.Add(this.buttonMultiLine8);
            this.Controls.Add(this.buttonMultiLine7);
            this.Controls.Add(this.buttonMultiLine9);
            this.Controls.Add(this.buttonMultiLine6);
            this.Controls.Add(this.buttonMultiLine10);
            this.Controls.Add(this.buttonMultiLine5);
            this.Name = "trxButtonSetNumber";
            this.Size = new System.Drawing.Size(346, 392);
            this.ResumeLayout(false);

        }
        #endregion

        private IContainer components;
        private trxGradientObject btn1;
        private trxGradientObject buttonMultiLine3;
        private trxGradientObject buttonMultiLine4;
        private trxGradientObject buttonMultiLine7;
        private trxGradientObject buttonMultiLine6;
        private trxGradientObject buttonMultiLine5;
        private trxGradientObject buttonMultiLine10;
        private trxGradientObject buttonMultiLine9;
        private trxGradientObject buttonMultiLine8;
        private trxGradientObject buttonMultiLine11;
        public trxGradientObject btnKlavye;
        public trxGradientObject btnEnter;
        private trxGradientObject btnDecimal;
        public trxGradientObject btnSil;
        private trxGradientObject trxGradientObject2;
        /// <summary>
        /// Public, so outside code can read or set the mirrored text directly.
        /// </summary>
        public trxGradientObject edtActiveControl;
    }
}
