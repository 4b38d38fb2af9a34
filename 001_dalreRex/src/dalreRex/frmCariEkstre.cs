using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Customer statement: the local ACTTRANS rows of VCariId in the current period with a running
    /// balance (debit minus credit), opened from the customer list (frmArama.btnEkstre).
    /// </summary>
    public class frmCariEkstre : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGrid dgCariEkstre;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblBakiye;
        private System.Windows.Forms.Label lblHesapAdi;
        private PrireRio.trxGradientObject btnCikis;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        public lorvilioLib SrvLib;
        public int VCariId = 0;
        private DataTable dtVeri;

        public frmCariEkstre()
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
            this.dgCariEkstre = new System.Windows.Forms.DataGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblBakiye = new System.Windows.Forms.Label();
            this.lblHesapAdi = new System.Windows.Forms.Label();
            this.btnCikis = new PrireRio.trxGradientObject();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgCariEkstre
            // 
            this.dgCariEkstre.AllowSorting = false;
            this.dgCariEkstre.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dgCariEkstre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgCariEkstre.Location = new System.Drawing.Point(0, 0);
            this.dgCariEkstre.Name = "dgCariEkstre";
            this.dgCariEkstre.ReadOnly = true;
            this.dgCariEkstre.RowHeadersVisible = false;
            this.dgCariEkstre.Size = new System.Drawing.Size(240, 270);
            this.dgCariEkstre.TabIndex = 70;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.lblBakiye);
            this.panel1.Controls.Add(this.lblHesapAdi);
            this.panel1.Controls.Add(this.btnCikis);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 50);
            // 
            // lblBakiye
            // 
            this.lblBakiye.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblBakiye.ForeColor = System.Drawing.Color.Blue;
            this.lblBakiye.Location = new System.Drawing.Point(3, 25);
            this.lblBakiye.Name = "lblBakiye";
            this.lblBakiye.Size = new System.Drawing.Size(180, 15);
            this.lblBakiye.Text = "Bakiye : 0,00 TL";
            // 
            // lblHesapAdi
            // 
            this.lblHesapAdi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblHesapAdi.ForeColor = System.Drawing.Color.Blue;
            this.lblHesapAdi.Location = new System.Drawing.Point(3, 3);
            this.lblHesapAdi.Name = "lblHesapAdi";
            this.lblHesapAdi.Size = new System.Drawing.Size(180, 15);
            this.lblHesapAdi.Text = "";
            // 
            // btnCikis
            // 
            this.btnCikis.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnCikis.BorderColor = System.Drawing.Color.DimGray;
            this.btnCikis.Checked = false;
            this.btnCikis.CheckGroupNo = 0;
            this.btnCikis.ControlType = PrireRio.trxGradientObject.ObjControlType.Normal;
            this.btnCikis.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCikis.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnCikis.EndOffset = 0;
            this.btnCikis.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.btnCikis.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnCikis.GradientEnabled = true;
            this.btnCikis.Location = new System.Drawing.Point(189, 3);
            this.btnCikis.Name = "btnCikis";
            this.btnCikis.ProgressDefaultCaption = null;
            this.btnCikis.ProgressShow = false;
            this.btnCikis.RoundedCorner = true;
            this.btnCikis.Size = new System.Drawing.Size(48, 44);
            this.btnCikis.StartColor = System.Drawing.Color.Gainsboro;
            this.btnCikis.StartOffset = 0;
            this.btnCikis.TabIndex = 67;
            this.btnCikis.Text = "Kapat";
            this.btnCikis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCikis.TransparentImage = true;
            this.btnCikis.WithPressedEffect = true;
            this.btnCikis.Click += new System.EventHandler(this.btnCikis_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgCariEkstre);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 270);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(240, 320);
            // 
            // frmCariEkstre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCariEkstre";
            this.Tag = "1";
            this.Text = "frmCariEkstre";
            this.Load += new System.EventHandler(this.frmCariEkstre_Load);
            this.Activated += new System.EventHandler(this.frmCariEkstre_Activated);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Writes the running balance into BAKIYE (and B/A for debit/credit into BAKIYEADI) row by
        /// row and returns the last one; the rows are ordered by date and item number.
        /// </summary>
        public double BakiyeDuzenle()
        {
            double Vsonuc = 0;
            for (int i = 0; i < dtVeri.Rows.Count; i++)
            {
                Vsonuc += SrvLib.FieldToFloat(dtVeri.Rows[i]["DEBIT"]) - SrvLib.FieldToFloat(dtVeri.Rows[i]["CREDIT"]);
                dtVeri.Rows[i]["BAKIYE"] = Math.Abs(Vsonuc);
                dtVeri.Rows[i]["BAKIYEADI"] = Vsonuc > 0 ? "B" : Vsonuc < 0 ? "A" : "";
            }
            SrvLib.tblAcceptChanges(dtVeri);
            return Vsonuc;
        }

        public void VeriHazirla()
        {
            ArrayList prm = new ArrayList();
            SrvLib.CeAddParams(prm, "COMPANYID", SrvLib.Companyid);
            SrvLib.CeAddParams(prm, "CPERIODID", SrvLib.Cperiodid);
            SrvLib.CeAddParams(prm, "ACTID", VCariId);
            dtVeri = SrvLib.CeGetDataTableForParams("SELECT A.TRANSDATE, A.DESCRIPTION, A.ROOTRECEIPTNO, A.DEBIT, A.CREDIT, B.DESCRIPTION KAYNAK, A.DEBIT AS BAKIYE, '  ' AS BAKIYEADI " +
                " FROM ACTTRANS A LEFT OUTER JOIN TRANSROOT B ON A.ROOT = B.ROOT " +
                " WHERE A.COMPANYID = @COMPANYID AND A.CPERIODID = @CPERIODID AND A.ACTID = @ACTID ORDER BY A.TRANSDATE, A.ITEMNO", prm);
            dtVeri.TableName = "Table";
            double bakiye = BakiyeDuzenle();

            prm = new ArrayList();
            SrvLib.CeAddParams(prm, "ACTID", VCariId);
            using (DataTable dtCari = SrvLib.CeGetDataTableForParams("SELECT ACTNAME FROM ACT WHERE ACTID = @ACTID", prm))
            {
                if (SrvLib.KayitVarmi(dtCari))
                    lblHesapAdi.Text = dtCari.Rows[0]["ACTNAME"].ToString();
            }
            lblBakiye.Text = "Bakiye : " + Math.Abs(bakiye).ToString("###,##0.00") + " TL" + (bakiye > 0 ? " Borç" : bakiye < 0 ? " Alacak" : "");
            SrvLib.SetDataGrid(this.dgCariEkstre, dtVeri);
        }

        private void btnCikis_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void frmCariEkstre_Load(object sender, System.EventArgs e)
        {
            SrvLib.ScaleControl(this);
            this.Left = 0;
            this.Top = 0;
            try
            {
                VeriHazirla();
            }
            catch (Exception ex)
            {
                SrvLib.MsgUyar("Ekstre Hatası : " + ex.Message);
            }
        }

        private void frmCariEkstre_Activated(object sender, System.EventArgs e)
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
