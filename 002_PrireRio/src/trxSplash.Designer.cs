namespace PrireRio
{
    partial class trxSplash
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlIslem = new System.Windows.Forms.Panel();
            this.pBar = new System.Windows.Forms.ProgressBar();
            this.lblKayitBilgisi = new System.Windows.Forms.Label();
            this.pnlIslem.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlIslem
            // 
            this.pnlIslem.BackColor = System.Drawing.Color.Transparent;
            this.pnlIslem.Controls.Add(this.pBar);
            this.pnlIslem.Controls.Add(this.lblKayitBilgisi);
            this.pnlIslem.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlIslem.Location = new System.Drawing.Point(0, 84);
            this.pnlIslem.Name = "pnlIslem";
            this.pnlIslem.Size = new System.Drawing.Size(240, 0);
            this.pnlIslem.Visible = false;
            // 
            // pBar
            // 
            this.pBar.Location = new System.Drawing.Point(3, 3);
            this.pBar.Name = "pBar";
            this.pBar.Size = new System.Drawing.Size(72, 20);
            // 
            // lblKayitBilgisi
            // 
            this.lblKayitBilgisi.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblKayitBilgisi.ForeColor = System.Drawing.Color.Yellow;
            this.lblKayitBilgisi.Location = new System.Drawing.Point(78, 5);
            this.lblKayitBilgisi.Name = "lblKayitBilgisi";
            this.lblKayitBilgisi.Size = new System.Drawing.Size(158, 15);
            this.lblKayitBilgisi.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // trxSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Red;
            this.Controls.Add(this.pnlIslem);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.Name = "trxSplash";
            this.Size = new System.Drawing.Size(240, 84);
            this.pnlIslem.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel pnlIslem;
        public System.Windows.Forms.ProgressBar pBar;
        public System.Windows.Forms.Label lblKayitBilgisi;
    }
}
