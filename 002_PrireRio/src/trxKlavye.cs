namespace PrireRio {
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// On-screen letter keyboard that covers the number keypad (bsn). Its keys type into
    /// _ActiveControl and edtActiveControl mirrors the text; "123" goes back to the keypad.
    /// </summary>
    public class trxKlavye : UserControl {
        public trxButtonSetNumber bsn;
        public TextBox edtActiveControl;
        Control aktifKontrol;

        public trxKlavye() {
            this.SuspendLayout();
            this.edtActiveControl = new TextBox();
            this.edtActiveControl.Font = new Font("Tahoma", 14F, FontStyle.Regular);
            this.edtActiveControl.Location = new Point(3, 3);
            this.edtActiveControl.ReadOnly = true;
            this.edtActiveControl.Size = new Size(341, 41);
            this.Controls.Add(this.edtActiveControl);
            string[] satirlar = { "1234567890", "QWERTYUIOPĞÜ", "ASDFGHJKLŞİ", "ZXCVBNMÖÇ.," };
            for (int s = 0; s < satirlar.Length; s++) {
                int sol = (346 - satirlar[s].Length * 28) / 2;
                for (int i = 0; i < satirlar[s].Length; i++)
                    TusEkle(satirlar[s][i].ToString(), new Rectangle(sol + i * 28, 47 + s * 68, 27, 66), btnTus_Click);
            }
            TusEkle("123", new Rectangle(3, 319, 80, 66), btnNumara_Click);
            TusEkle("Boşluk", new Rectangle(86, 319, 170, 66), btnBosluk_Click);
            TusEkle("Sil", new Rectangle(259, 319, 84, 66), btnSil_Click);
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.WhiteSmoke;
            this.Name = "trxKlavye";
            this.Size = new Size(346, 392);
            this.ResumeLayout(false);
        }

        void TusEkle(string yazi, Rectangle yer, EventHandler tiklama) {
            trxGradientObject tus = new trxGradientObject();
            tus.BackColor = Color.Gainsboro;
            tus.BorderColor = Color.DimGray;
            tus.ControlType = trxGradientObject.ObjControlType.ButtonType;
            tus.EndColor = Color.Silver;
            tus.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            tus.Font = new Font("Arial", 18F, FontStyle.Regular);
            tus.GradientEnabled = true;
            tus.ProgressShow = false;
            tus.RoundedCorner = true;
            tus.StartColor = Color.White;
            tus.Text = yazi;
            tus.TextAlign = ContentAlignment.TopCenter;
            tus.WithPressedEffect = true;
            tus.Bounds = yer;
            tus.Click += tiklama;
            this.Controls.Add(tus);
        }

        public Control _ActiveControl {
            get {
                return aktifKontrol;
            }
            set {
                aktifKontrol = value;
                if (Hazir())
                    AynaGuncelle();
            }
        }

        bool Hazir() {
            return aktifKontrol != null && !aktifKontrol.IsDisposed;
        }

        /// <summary>
        /// The mirror shows one '*' per character when the target is a password box.
        /// </summary>
        void AynaGuncelle() {
            TextBox t = aktifKontrol as TextBox;
            edtActiveControl.Text = (t != null && t.PasswordChar != '\0') ? new string('*', t.Text.Length) : aktifKontrol.Text;
        }

        /// <summary>
        /// Selected text in a TextBox is replaced by the key; otherwise the key is appended.
        /// </summary>
        void Yaz(string yazi) {
            if (!Hazir())
                return;
            TextBox t = aktifKontrol as TextBox;
            if (t != null && t.SelectionLength > 0)
                t.SelectedText = yazi;
            else
                aktifKontrol.Text = aktifKontrol.Text + yazi;
            AynaGuncelle();
        }

        private void btnTus_Click(object sender, EventArgs e) {
            Yaz(((trxGradientObject)sender).Text);
        }

        private void btnBosluk_Click(object sender, EventArgs e) {
            Yaz(" ");
        }

        private void btnSil_Click(object sender, EventArgs e) {
            if (!Hazir())
                return;
            TextBox t = aktifKontrol as TextBox;
            if (t != null && t.SelectionLength > 0)
                t.SelectedText = "";
            else if (aktifKontrol.Text.Length > 0)
                aktifKontrol.Text = aktifKontrol.Text.Substring(0, aktifKontrol.Text.Length - 1);
            AynaGuncelle();
        }

        /// <summary>
        /// Back to the number keypad, whose mirror is refreshed with what was typed here.
        /// </summary>
        private void btnNumara_Click(object sender, EventArgs e) {
            this.Hide();
            if (bsn != null && !bsn.IsDisposed)
                bsn._ActiveControl = aktifKontrol;
        }
    }
}
