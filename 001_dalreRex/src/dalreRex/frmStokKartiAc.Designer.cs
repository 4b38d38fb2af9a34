using System;
using System.Drawing;
using System.Windows.Forms;


namespace dalreRex
{
    public partial class frmStokKartiAc : System.Windows.Forms.Form
    {
    	private void InitializeComponent()
    	{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStokKartiAc));
            this.edtBarkod = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.edtStokAdi = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbDepartman = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbBirim = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.edtFiyat = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbDepo = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnKaydet = new PrireRio.trxGradientObject();
            this.btnVazgec = new PrireRio.trxGradientObject();
            this.klavye = new PrireRio.trxGradientObject();
            this.edtbarkod2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.edtbarkod3 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnbarkodver = new PrireRio.trxGradientObject();
            this.edtbarkod5 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.edtbarkod4 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.imgpanel = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // edtBarkod
            // 
            this.edtBarkod.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.edtBarkod.Location = new System.Drawing.Point(75, 0);
            this.edtBarkod.Name = "edtBarkod";
            this.edtBarkod.Size = new System.Drawing.Size(129, 23);
            this.edtBarkod.TabIndex = 0;
            this.edtBarkod.GotFocus += new System.EventHandler(this.edtBarkod_GotFocus);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(0, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 16);
            this.label1.Text = "Barkod-1";
            // 
            // edtStokAdi
            // 
            this.edtStokAdi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.edtStokAdi.Location = new System.Drawing.Point(75, 24);
            this.edtStokAdi.Name = "edtStokAdi";
            this.edtStokAdi.Size = new System.Drawing.Size(154, 23);
            this.edtStokAdi.TabIndex = 1;
            this.edtStokAdi.Tag = "A";
            this.edtStokAdi.GotFocus += new System.EventHandler(this.edtBarkod_GotFocus);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label2.Location = new System.Drawing.Point(0, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 16);
            this.label2.Text = "Stok Adı";
            // 
            // cbDepartman
            // 
            this.cbDepartman.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cbDepartman.Location = new System.Drawing.Point(75, 48);
            this.cbDepartman.Name = "cbDepartman";
            this.cbDepartman.Size = new System.Drawing.Size(154, 23);
            this.cbDepartman.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label3.Location = new System.Drawing.Point(0, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 16);
            this.label3.Text = "Departman";
            // 
            // cbBirim
            // 
            this.cbBirim.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cbBirim.Location = new System.Drawing.Point(75, 73);
            this.cbBirim.Name = "cbBirim";
            this.cbBirim.Size = new System.Drawing.Size(154, 23);
            this.cbBirim.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label4.Location = new System.Drawing.Point(0, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 16);
            this.label4.Text = "Birim";
            // 
            // edtFiyat
            // 
            this.edtFiyat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.edtFiyat.Location = new System.Drawing.Point(75, 97);
            this.edtFiyat.Name = "edtFiyat";
            this.edtFiyat.Size = new System.Drawing.Size(64, 23);
            this.edtFiyat.TabIndex = 4;
            this.edtFiyat.GotFocus += new System.EventHandler(this.edtBarkod_GotFocus);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label5.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label5.Location = new System.Drawing.Point(0, 100);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 16);
            this.label5.Text = "Fiyat";
            // 
            // cbDepo
            // 
            this.cbDepo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cbDepo.Location = new System.Drawing.Point(75, 121);
            this.cbDepo.Name = "cbDepo";
            this.cbDepo.Size = new System.Drawing.Size(154, 23);
            this.cbDepo.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label7.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label7.Location = new System.Drawing.Point(0, 127);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 16);
            this.label7.Text = "Depo";
            // 
            // btnKaydet
            // 
            this.btnKaydet.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnKaydet.BorderColor = System.Drawing.Color.DimGray;
            this.btnKaydet.Checked = false;
            this.btnKaydet.CheckGroupNo = 0;
            this.btnKaydet.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnKaydet.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnKaydet.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnKaydet.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnKaydet.EndOffset = 0;
            this.btnKaydet.FillDirectionVertical = PrireRio.GradientFill.FillDirection.BottomToUp;
            this.btnKaydet.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnKaydet.GradientEnabled = true;
            this.btnKaydet.Image = ((System.Drawing.Image)(resources.GetObject("btnKaydet.Image")));
            this.btnKaydet.Location = new System.Drawing.Point(141, 0);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.ProgressDefaultCaption = null;
            this.btnKaydet.ProgressShow = true;
            this.btnKaydet.RoundedCorner = true;
            this.btnKaydet.Size = new System.Drawing.Size(49, 47);
            this.btnKaydet.StartColor = System.Drawing.Color.Gainsboro;
            this.btnKaydet.StartOffset = 0;
            this.btnKaydet.TabIndex = 7;
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnKaydet.TransparentImage = true;
            this.btnKaydet.WithPressedEffect = true;
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // btnVazgec
            // 
            this.btnVazgec.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnVazgec.BorderColor = System.Drawing.Color.DimGray;
            this.btnVazgec.Checked = false;
            this.btnVazgec.CheckGroupNo = 0;
            this.btnVazgec.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnVazgec.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnVazgec.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnVazgec.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnVazgec.EndOffset = 0;
            this.btnVazgec.FillDirectionVertical = PrireRio.GradientFill.FillDirection.BottomToUp;
            this.btnVazgec.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnVazgec.GradientEnabled = true;
            this.btnVazgec.Image = ((System.Drawing.Image)(resources.GetObject("btnVazgec.Image")));
            this.btnVazgec.Location = new System.Drawing.Point(190, 0);
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.ProgressDefaultCaption = null;
            this.btnVazgec.ProgressShow = true;
            this.btnVazgec.RoundedCorner = true;
            this.btnVazgec.Size = new System.Drawing.Size(50, 47);
            this.btnVazgec.StartColor = System.Drawing.Color.Gainsboro;
            this.btnVazgec.StartOffset = 0;
            this.btnVazgec.TabIndex = 8;
            this.btnVazgec.Text = "Kapat";
            this.btnVazgec.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnVazgec.TransparentImage = true;
            this.btnVazgec.WithPressedEffect = true;
            this.btnVazgec.Click += new System.EventHandler(this.btnVazgec_Click);
            // 
            // klavye
            // 
            this.klavye.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.klavye.BorderColor = System.Drawing.Color.Gray;
            this.klavye.Checked = false;
            this.klavye.CheckGroupNo = 0;
            this.klavye.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.klavye.DialogResult = System.Windows.Forms.DialogResult.None;
            this.klavye.Dock = System.Windows.Forms.DockStyle.Left;
            this.klavye.EndColor = System.Drawing.Color.WhiteSmoke;
            this.klavye.EndOffset = 0;
            this.klavye.FillDirectionVertical = PrireRio.GradientFill.FillDirection.BottomToUp;
            this.klavye.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.klavye.GradientEnabled = true;
            this.klavye.Image = ((System.Drawing.Image)(resources.GetObject("klavye.Image")));
            this.klavye.Location = new System.Drawing.Point(0, 0);
            this.klavye.Name = "klavye";
            this.klavye.ProgressDefaultCaption = null;
            this.klavye.ProgressShow = true;
            this.klavye.RoundedCorner = true;
            this.klavye.Size = new System.Drawing.Size(56, 47);
            this.klavye.StartColor = System.Drawing.Color.Gainsboro;
            this.klavye.StartOffset = 0;
            this.klavye.TabIndex = 28;
            this.klavye.Text = null;
            this.klavye.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.klavye.TransparentImage = true;
            this.klavye.WithPressedEffect = true;
            this.klavye.Click += new System.EventHandler(this.pcKlavye_Click_1);
            // 
            // edtbarkod2
            // 
            this.edtbarkod2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.edtbarkod2.Location = new System.Drawing.Point(75, 145);
            this.edtbarkod2.Name = "edtbarkod2";
            this.edtbarkod2.Size = new System.Drawing.Size(131, 23);
            this.edtbarkod2.TabIndex = 37;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label6.Location = new System.Drawing.Point(0, 148);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 16);
            this.label6.Text = "Barkod-2";
            // 
            // edtbarkod3
            // 
            this.edtbarkod3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.edtbarkod3.Location = new System.Drawing.Point(75, 169);
            this.edtbarkod3.Name = "edtbarkod3";
            this.edtbarkod3.Size = new System.Drawing.Size(131, 23);
            this.edtbarkod3.TabIndex = 40;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label8.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label8.Location = new System.Drawing.Point(0, 174);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 16);
            this.label8.Text = "Barkod-3";
            // 
            // btnbarkodver
            // 
            this.btnbarkodver.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnbarkodver.BorderColor = System.Drawing.Color.DimGray;
            this.btnbarkodver.Checked = false;
            this.btnbarkodver.CheckGroupNo = 0;
            this.btnbarkodver.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnbarkodver.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnbarkodver.EndColor = System.Drawing.Color.OrangeRed;
            this.btnbarkodver.EndOffset = 0;
            this.btnbarkodver.FillDirectionVertical = PrireRio.GradientFill.FillDirection.BottomToUp;
            this.btnbarkodver.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnbarkodver.GradientEnabled = true;
            this.btnbarkodver.Location = new System.Drawing.Point(206, -3);
            this.btnbarkodver.Name = "btnbarkodver";
            this.btnbarkodver.ProgressDefaultCaption = null;
            this.btnbarkodver.ProgressShow = false;
            this.btnbarkodver.RoundedCorner = true;
            this.btnbarkodver.Size = new System.Drawing.Size(25, 28);
            this.btnbarkodver.StartColor = System.Drawing.Color.Gainsboro;
            this.btnbarkodver.StartOffset = 0;
            this.btnbarkodver.TabIndex = 70;
            this.btnbarkodver.Text = "<";
            this.btnbarkodver.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnbarkodver.TransparentImage = true;
            this.btnbarkodver.WithPressedEffect = true;
            this.btnbarkodver.Click += new System.EventHandler(this.btnbarkodver_Click);
            // 
            // edtbarkod5
            // 
            this.edtbarkod5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.edtbarkod5.Location = new System.Drawing.Point(75, 217);
            this.edtbarkod5.Name = "edtbarkod5";
            this.edtbarkod5.Size = new System.Drawing.Size(131, 23);
            this.edtbarkod5.TabIndex = 83;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label9.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label9.Location = new System.Drawing.Point(0, 222);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 16);
            this.label9.Text = "Barkod-5";
            // 
            // edtbarkod4
            // 
            this.edtbarkod4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.edtbarkod4.Location = new System.Drawing.Point(75, 193);
            this.edtbarkod4.Name = "edtbarkod4";
            this.edtbarkod4.Size = new System.Drawing.Size(131, 23);
            this.edtbarkod4.TabIndex = 82;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label10.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label10.Location = new System.Drawing.Point(0, 197);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(71, 16);
            this.label10.Text = "Barkod-4";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnKaydet);
            this.panel1.Controls.Add(this.btnVazgec);
            this.panel1.Controls.Add(this.klavye);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 273);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 47);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.imgpanel);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.edtBarkod);
            this.panel2.Controls.Add(this.edtbarkod5);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.edtStokAdi);
            this.panel2.Controls.Add(this.edtbarkod4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.cbDepartman);
            this.panel2.Controls.Add(this.btnbarkodver);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.edtbarkod3);
            this.panel2.Controls.Add(this.cbBirim);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.edtbarkod2);
            this.panel2.Controls.Add(this.edtFiyat);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.cbDepo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 320);
            // 
            // imgpanel
            // 
            this.imgpanel.BackColor = System.Drawing.Color.Black;
            this.imgpanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.imgpanel.Location = new System.Drawing.Point(0, 242);
            this.imgpanel.Name = "imgpanel";
            this.imgpanel.Size = new System.Drawing.Size(240, 31);
            this.imgpanel.Click += new System.EventHandler(this.imgpanel_Click);
            // 
            // frmStokKartiAc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmStokKartiAc";
            this.Tag = "1";
            this.Text = "frmStokKartiAc";
            this.Load += new System.EventHandler(this.frmStokKartiAc_Load);
            this.Activated += new System.EventHandler(this.frmStokKartiAc_Activated);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
    	}
    }
}
