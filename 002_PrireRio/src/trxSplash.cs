/*
 * Draws a centred bold white message on a red splash control and offers positioning and logging
 * helpers. The Text setter stores the message and invalidates, so OnPaint runs and uses EditToText
 * to wrap the words to the control's width before measuring a rectangle that it centres above the
 * bottom panel. ShowMe calls SetSplashLocation, which centres the control on the primary screen or
 * on its parent, then shows it. WriteLog appends a timestamped line to a file beside the executing
 * assembly.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace PrireRio
{
    public delegate void SplashDoWork(trxSplash splash);

    public partial class trxSplash : UserControl
    {
        /// <summary>
        /// Holds the log writer between calls; WriteLog assigns a new writer to it on each call.
        /// </summary>
        public StreamWriter WriteIniFile;
        private string FText;
       
        public trxSplash()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the wrap by measuring, in bold, the text so far plus the next word; a word that
        /// keeps the width under the control's width minus 10 joins with a space, otherwise a line
        /// break goes before it. For a 240 pixel wide control the limit is 230 pixels.
        /// </summary>
        private string EditToText(Graphics gr)
        {
            string[] toparne;
            string toparne2;
            int i;
            SizeF lblSize;

            if (FText == null)
            {
                return "";
            }
            toparne = FText.Split(' ');

            // With no space there is nothing to wrap, so the text comes back unchanged.
            if (toparne.Length < 2) /*Text kelime kelime boşluksuz mu geliyor bakılıyor.*/
            {
                return FText;
            }

            toparne2 = "";

            for (i = 0; i < toparne.Length; i++)
            {
                /*Splash üzerindeki kelimeler toparnelenip bir label üzerinde boyutlandırılıyor.*/
                lblSize = gr.MeasureString(toparne2 + " " + toparne[i], new Font(this.Font.Name, this.Font.Size, FontStyle.Bold));
                if (lblSize.Width < (this.Width - 10))
                {
                    if (toparne2 != "")
                        toparne2 = toparne2 + " " + toparne[i];
                    else toparne2 = toparne2 + toparne[i];
                }
                else toparne2 = toparne2 + "\r\n" + toparne[i];
            }
            if (toparne2 != "")
            {
                return toparne2;
            }
            return FText;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Any drawing error is swallowed, so painting never throws.
            try
            {
                StringFormat toparne = new StringFormat();
                toparne.Alignment = StringAlignment.Center;
                
                using (Graphics Grp = this.CreateGraphics())
                {
                    /*Text label üzerinde ortalanıyor.*/
                    string metn1 = EditToText(Grp);
                    SizeF lblSize = Grp.MeasureString(metn1,new Font(this.Font.Name, this.Font.Size, FontStyle.Bold));

                    // Adds 6 pixels of padding, then centres over the area above pnlIslem; e.g. a
                    // 240 by 84 control, a 0 high panel and a 100 by 20 measure give a 106 by 26
                    // rectangle offset to (64, 29).
                    Rectangle rct = new Rectangle(0, 0, (int)lblSize.Width + 6, (int)lblSize.Height + 6);                    
                    rct.Offset((ClientRectangle.Width - rct.Width - 5) / 2, (ClientRectangle.Height - rct.Height - pnlIslem.Height) / 2);                   
                    Font luwak = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
                    SolidBrush silif = new SolidBrush(Color.White);

                    e.Graphics.DrawString(Text, luwak, silif, rct, toparne);
                }
            }
            catch { }
        }

        public override string Text
        {
            get
            {
                return FText ?? "";
            }
            set
            {
                // An empty stored text is first replaced by the default message, before the
                // comparison below.
                if (FText == "")
                {
                    FText = "İşlem Yapılıyor...";
                }
                // An unchanged value returns early and skips the repaint.
                if (FText == value)
                    return;
                FText = value;
                Invalidate();
            }
        }

        public void ShowMe()
        {
            // A disposed control cannot be shown, so the call does nothing.
            if (this.IsDisposed)
            {
                return;
            }
            SetSplashLocation();
            Show();
        }

        public void SetSplashLocation()
        {
            /*Bu metot yalnızca splash'ın parenti olarak bir nesne atanmadığında çağırılmalı.*/
            if (Parent == null)
            {
                /*Splash formun üzerine gelsin diye ekranı ortalıyor.*/
                this.Left = (Screen.PrimaryScreen.Bounds.Width - this.Width) / 2;
                // E.g. a 1920 by 1080 screen and the 240 by 84 control give Left 840 and Top 498.
                this.Top = (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2;
            }
            else
            {
                /*Splash kendisini parenti üzerine koyuyor.*/
                this.Left = (Parent.Width - this.Width) / 2;
                this.Top = (Parent.Height - this.Height) / 2;

                // Matches only a parent whose type derives directly from a class named Form or
                // Panel; a plain Form or Panel instance, or a deeper subclass, is positioned but
                // never added to.
                if (Parent.GetType().BaseType.Name == "Form")
                {
                    if (!((Form)Parent).Controls.Contains(this))
                    {
                        /*Formun mesajı aldığını varsayıyorum.Babaya diyorum ki;Bu kontrolu biraz yukarı yaz.*/
                        ((Form)Parent).Controls.Add(this);
                    }
                }
                else if (Parent.GetType().BaseType.Name == "Panel")
                {
                    if (!((Panel)Parent).Controls.Contains(this))
                    {
                        /*Panele kontrol eklenmiş mi?*/
                        ((Panel)Parent).Controls.Add(this);
                    }
                }

            }
        }

        public void WriteLog(string msj)
        {
            try
            {
                string ek = System.IO.Path.GetDirectoryName (System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\";
                FileInfo LogDosya = new FileInfo(ek + "LogFile.ini");

                // The using block disposes the writer the field held on entry, not the one created
                // inside; that new writer is closed by the explicit Close call.
                using (WriteIniFile)
                {
                    if (!LogDosya.Exists)
                        WriteIniFile = LogDosya.CreateText();
                    else
                        WriteIniFile = LogDosya.AppendText();
                    // Each line starts with day, month, year and 24-hour time, then the message.
                    WriteIniFile.WriteLine(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss ") + msj);
                    WriteIniFile.Close();
                }
                LogDosya = null;
            }
            catch { }
        }

    }
}
