using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Print screen. FormBilgileriOlustur builds the document text from the template
    /// DIZAYN\&lt;root&gt;.txt (DIZAYN\&lt;root&gt;-1.txt for a slip, Fismi) with CeRaporLib.RaporHazirla
    /// and shows it; Yazdır writes it to the port named by SYSTEM.XML YAZICIPORT (default
    /// yaziciPortNo), a file path on this machine (relative paths are under ProgramPath).
    /// Init resets Fismi, so callers set Fismi after Init or before FormBilgileriOlustur.
    /// </summary>
    public class frmYazdir : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Label lblPort;
        private TextBox edtRapor;
        private Panel panel2;
        private PrireRio.trxGradientObject btnYazdir;
        private PrireRio.trxGradientObject btnCikis;
        public lorvilioLib SrvLib;
        public bool Fismi;
        private string VPort = "";

        public frmYazdir()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblPort = new System.Windows.Forms.Label();
            this.edtRapor = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnYazdir = new PrireRio.trxGradientObject();
            this.btnCikis = new PrireRio.trxGradientObject();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.edtRapor);
            this.panel1.Controls.Add(this.lblPort);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 262);
            // 
            // lblPort
            // 
            this.lblPort.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPort.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblPort.ForeColor = System.Drawing.Color.Navy;
            this.lblPort.Location = new System.Drawing.Point(0, 0);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(240, 18);
            this.lblPort.Text = "";
            // 
            // edtRapor
            // 
            this.edtRapor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtRapor.Font = new System.Drawing.Font("Courier New", 7F, System.Drawing.FontStyle.Regular);
            this.edtRapor.Location = new System.Drawing.Point(0, 18);
            this.edtRapor.Multiline = true;
            this.edtRapor.Name = "edtRapor";
            this.edtRapor.ReadOnly = true;
            this.edtRapor.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.edtRapor.Size = new System.Drawing.Size(240, 244);
            this.edtRapor.TabIndex = 1;
            this.edtRapor.WordWrap = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.btnYazdir);
            this.panel2.Controls.Add(this.btnCikis);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 262);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 58);
            // 
            // btnYazdir
            // 
            this.btnYazdir.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYazdir.BorderColor = System.Drawing.Color.DimGray;
            this.btnYazdir.Checked = false;
            this.btnYazdir.CheckGroupNo = 0;
            this.btnYazdir.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnYazdir.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnYazdir.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnYazdir.EndOffset = 0;
            this.btnYazdir.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnYazdir.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular);
            this.btnYazdir.ForeColor = System.Drawing.Color.Blue;
            this.btnYazdir.GradientEnabled = true;
            this.btnYazdir.Location = new System.Drawing.Point(3, 3);
            this.btnYazdir.Name = "btnYazdir";
            this.btnYazdir.ProgressDefaultCaption = null;
            this.btnYazdir.ProgressShow = false;
            this.btnYazdir.RoundedCorner = true;
            this.btnYazdir.Size = new System.Drawing.Size(115, 52);
            this.btnYazdir.StartColor = System.Drawing.Color.Gainsboro;
            this.btnYazdir.StartOffset = 0;
            this.btnYazdir.TabIndex = 2;
            this.btnYazdir.Text = "Yazdır";
            this.btnYazdir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnYazdir.TransparentImage = true;
            this.btnYazdir.WithPressedEffect = true;
            this.btnYazdir.Click += new System.EventHandler(this.btnYazdir_Click);
            // 
            // btnCikis
            // 
            this.btnCikis.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCikis.BorderColor = System.Drawing.Color.DimGray;
            this.btnCikis.Checked = false;
            this.btnCikis.CheckGroupNo = 0;
            this.btnCikis.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnCikis.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCikis.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnCikis.EndOffset = 0;
            this.btnCikis.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnCikis.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular);
            this.btnCikis.ForeColor = System.Drawing.Color.Blue;
            this.btnCikis.GradientEnabled = true;
            this.btnCikis.Location = new System.Drawing.Point(122, 3);
            this.btnCikis.Name = "btnCikis";
            this.btnCikis.ProgressDefaultCaption = null;
            this.btnCikis.ProgressShow = false;
            this.btnCikis.RoundedCorner = true;
            this.btnCikis.Size = new System.Drawing.Size(115, 52);
            this.btnCikis.StartColor = System.Drawing.Color.Gainsboro;
            this.btnCikis.StartOffset = 0;
            this.btnCikis.TabIndex = 3;
            this.btnCikis.Text = "Kapat";
            this.btnCikis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCikis.TransparentImage = true;
            this.btnCikis.WithPressedEffect = true;
            this.btnCikis.Click += new System.EventHandler(this.btnCikis_Click);
            // 
            // frmYazdir
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmYazdir";
            this.Tag = "1";
            this.Text = "frmYazdir";
            this.Load += new System.EventHandler(this.frmYazdir_Load);
            this.Activated += new System.EventHandler(this.frmYazdir_Activated);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        public void Init()
        {
            Fismi = false;
            VPort = SrvLib.XmlDegerAl("SYSTEM.XML", "YAZICIPORT", SrvLib.yaziciPortNo);
            lblPort.Text = "Yazıcı : " + VPort;
        }

        /// <summary>
        /// Fills the template with the header's first row (plus the customer's ACT fields and the
        /// depot names it lacks) and the detail rows; on any fault the text stays empty and the
        /// user is told why.
        /// </summary>
        public void FormBilgileriOlustur(string VPath, string VRoot, DataTable dtBaslik, DataTable dtDetay)
        {
            edtRapor.Text = "";
            try
            {
                string dosya = VPath + "\\DIZAYN\\" + VRoot + "-1.txt";
                if (!Fismi || !File.Exists(dosya))
                    dosya = VPath + "\\DIZAYN\\" + VRoot + ".txt";
                if (!File.Exists(dosya))
                {
                    SrvLib.MsgUyar("Dizayn Dosyası Bulunamadı :\n" + dosya);
                    return;
                }
                if (dtBaslik == null || dtBaslik.Rows.Count == 0)
                {
                    SrvLib.MsgUyar("Yazdırılacak Fiş Bulunamadı.");
                    return;
                }
                DataTable dtB = dtBaslik.Copy();
                ArrayList prm = new ArrayList();
                if (dtB.Columns.Contains("ACTID"))
                {
                    SrvLib.CeAddParams(prm, "ACTID", dtB.Rows[0]["ACTID"]);
                    AlanlariEkle(dtB, SrvLib.CeGetDataTableForParams("SELECT ACTNO, ACTNAME, ADDRESS1, ADDRESS2, CITY, TOWN, TAXOFFICE, TAXNO FROM ACT WHERE ACTID = @ACTID", prm), "");
                }
                foreach (string alan in new string[] { "DEPOTID", "DEPOTIDEXIT", "DEPOTIDENTRY" })
                {
                    if (!dtB.Columns.Contains(alan)) continue;
                    prm = new ArrayList();
                    SrvLib.CeAddParams(prm, "COMPANYID", SrvLib.Companyid);
                    SrvLib.CeAddParams(prm, "DEPOTID", dtB.Rows[0][alan]);
                    AlanlariEkle(dtB, SrvLib.CeGetDataTableForParams("SELECT DEPOTNO, DEPOTNAME FROM DEPOT WHERE COMPANYID = @COMPANYID AND DEPOTID = @DEPOTID", prm), alan.Substring(7));
                }
                // Currency words for the {FIELD} amount in words: empty means TL and KR.
                DataTable dtKur = new DataTable();
                dtKur.Columns.Add("INTEGERDESC", typeof(string));
                dtKur.Columns.Add("DECIMALDESC", typeof(string));
                dtKur.Rows.Add("", "");
                // RaporHazirla splits the template at \n and the header lines at \r.
                string sablon = File.ReadAllText(dosya).Replace("\r\n", "\n").Replace("\n", "\r\n");
                string rapor = new DalreRexRaporLib.CeRaporLib().RaporHazirla(sablon, dtB, dtDetay, dtKur.Rows[0]);
                if (rapor == null)
                {
                    SrvLib.MsgUyar("Dizayn Dosyası Hatalı :\n" + dosya);
                    return;
                }
                edtRapor.Text = rapor.Replace("\r", "").Replace("\n", "\r\n");
            }
            catch (Exception ex)
            {
                SrvLib.MsgUyar("Yazdırma Hatası : " + ex.Message);
            }
        }

        /// <summary>
        /// Copies the first row of dtKaynak into the header's first row, as columns named after
        /// the source columns plus VEk, leaving the columns the header already has.
        /// </summary>
        private void AlanlariEkle(DataTable dtB, DataTable dtKaynak, string VEk)
        {
            if (!SrvLib.KayitVarmi(dtKaynak)) return;
            foreach (DataColumn col in dtKaynak.Columns)
            {
                if (dtB.Columns.Contains(col.ColumnName + VEk)) continue;
                dtB.Columns.Add(col.ColumnName + VEk, col.DataType);
                dtB.Rows[0][col.ColumnName + VEk] = dtKaynak.Rows[0][col];
            }
        }

        private void btnYazdir_Click(object sender, EventArgs e)
        {
            if (edtRapor.Text == "")
            {
                SrvLib.MsgUyar("Yazdırılacak Veri Yok.");
                return;
            }
            try
            {
                string port = Path.IsPathRooted(VPort) ? VPort : SrvLib.ProgramPath + VPort;
                using (FileStream fs = new FileStream(port, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    if (fs.CanSeek)
                        fs.Seek(0, SeekOrigin.End);
                    byte[] veri = Encoding.UTF8.GetBytes(edtRapor.Text + "\r\n");
                    fs.Write(veri, 0, veri.Length);
                }
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                SrvLib.MsgUyar("Yazıcıya Gönderilemedi : " + ex.Message);
            }
        }

        private void btnCikis_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void frmYazdir_Load(object sender, EventArgs e)
        {
            SrvLib.ScaleControl(this);
            this.Left = 0;
            this.Top = 0;
        }

        private void frmYazdir_Activated(object sender, EventArgs e)
        {
            if (SrvLib.TamEkranWinMobile == "Checked")
            {
                try
                {
                    StartLock.Unlockdown();
                    StartLock.Lockdown(this.Text);
                }
                catch
                {
                }
            }
        }
    }
}
