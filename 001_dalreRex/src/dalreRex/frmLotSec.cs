using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Lot choice for lorvilioLib.GetSelectStockLots: lists the lots of VStockId with a positive
    /// balance in VDepotId (server VE_STOCKLOTS and STOCKLOTSTRANS, ENTRYEXIT 1 = entry) and lets
    /// the user take quantities from them. The choice is dtSecilenLotlar (STOCKID, STOCKLOTSID,
    /// LOTNO, QUANTITY), the same columns frmTransfer keeps its chosen lots in.
    /// </summary>
    public class frmLotSec : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        public Label lblInfo;
        private DataGrid grdDepodakiLotlar;
        private Panel panel2;
        private TextBox edtMiktar;
        private PrireRio.trxGradientObject btnEkle;
        private PrireRio.trxGradientObject btnSil;
        private Label lblMiktar;
        private DataGrid grdSecilenLotlar;
        private Panel panel3;
        private PrireRio.trxGradientObject btnTamam;
        private PrireRio.trxGradientObject btnIptal;
        public lorvilioLib SrvLib;

        public int VStockId;
        public int VDepotId;
        public double VQuantity;
        public int VLotsId;
        public DataTable dtSecilenLotlar;
        private DataTable dtLotlar;

        public frmLotSec()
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
            this.lblInfo = new System.Windows.Forms.Label();
            this.grdDepodakiLotlar = new System.Windows.Forms.DataGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.edtMiktar = new System.Windows.Forms.TextBox();
            this.btnEkle = new PrireRio.trxGradientObject();
            this.btnSil = new PrireRio.trxGradientObject();
            this.lblMiktar = new System.Windows.Forms.Label();
            this.grdSecilenLotlar = new System.Windows.Forms.DataGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnTamam = new PrireRio.trxGradientObject();
            this.btnIptal = new PrireRio.trxGradientObject();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.grdSecilenLotlar);
            this.panel1.Controls.Add(this.lblMiktar);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.grdDepodakiLotlar);
            this.panel1.Controls.Add(this.lblInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 266);
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInfo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblInfo.ForeColor = System.Drawing.Color.Navy;
            this.lblInfo.Location = new System.Drawing.Point(0, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(240, 18);
            this.lblInfo.Text = "";
            // 
            // grdDepodakiLotlar
            // 
            this.grdDepodakiLotlar.AllowSorting = false;
            this.grdDepodakiLotlar.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.grdDepodakiLotlar.Dock = System.Windows.Forms.DockStyle.Top;
            this.grdDepodakiLotlar.Location = new System.Drawing.Point(0, 18);
            this.grdDepodakiLotlar.Name = "grdDepodakiLotlar";
            this.grdDepodakiLotlar.ReadOnly = true;
            this.grdDepodakiLotlar.RowHeadersVisible = false;
            this.grdDepodakiLotlar.Size = new System.Drawing.Size(240, 110);
            this.grdDepodakiLotlar.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.edtMiktar);
            this.panel2.Controls.Add(this.btnEkle);
            this.panel2.Controls.Add(this.btnSil);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 128);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 32);
            // 
            // edtMiktar
            // 
            this.edtMiktar.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.edtMiktar.Location = new System.Drawing.Point(3, 4);
            this.edtMiktar.Name = "edtMiktar";
            this.edtMiktar.Size = new System.Drawing.Size(90, 24);
            this.edtMiktar.TabIndex = 2;
            // 
            // btnEkle
            // 
            this.btnEkle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnEkle.BorderColor = System.Drawing.Color.DimGray;
            this.btnEkle.Checked = false;
            this.btnEkle.CheckGroupNo = 0;
            this.btnEkle.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnEkle.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEkle.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnEkle.EndOffset = 0;
            this.btnEkle.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnEkle.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular);
            this.btnEkle.ForeColor = System.Drawing.Color.Blue;
            this.btnEkle.GradientEnabled = true;
            this.btnEkle.Location = new System.Drawing.Point(97, 2);
            this.btnEkle.Name = "btnEkle";
            this.btnEkle.ProgressDefaultCaption = null;
            this.btnEkle.ProgressShow = false;
            this.btnEkle.RoundedCorner = true;
            this.btnEkle.Size = new System.Drawing.Size(68, 28);
            this.btnEkle.StartColor = System.Drawing.Color.Gainsboro;
            this.btnEkle.StartOffset = 0;
            this.btnEkle.TabIndex = 3;
            this.btnEkle.Text = "Ekle";
            this.btnEkle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEkle.TransparentImage = true;
            this.btnEkle.WithPressedEffect = true;
            this.btnEkle.Click += new System.EventHandler(this.btnEkle_Click);
            // 
            // btnSil
            // 
            this.btnSil.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSil.BorderColor = System.Drawing.Color.DimGray;
            this.btnSil.Checked = false;
            this.btnSil.CheckGroupNo = 0;
            this.btnSil.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnSil.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSil.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnSil.EndOffset = 0;
            this.btnSil.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnSil.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular);
            this.btnSil.ForeColor = System.Drawing.Color.Blue;
            this.btnSil.GradientEnabled = true;
            this.btnSil.Location = new System.Drawing.Point(169, 2);
            this.btnSil.Name = "btnSil";
            this.btnSil.ProgressDefaultCaption = null;
            this.btnSil.ProgressShow = false;
            this.btnSil.RoundedCorner = true;
            this.btnSil.Size = new System.Drawing.Size(68, 28);
            this.btnSil.StartColor = System.Drawing.Color.Gainsboro;
            this.btnSil.StartOffset = 0;
            this.btnSil.TabIndex = 4;
            this.btnSil.Text = "Sil";
            this.btnSil.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSil.TransparentImage = true;
            this.btnSil.WithPressedEffect = true;
            this.btnSil.Click += new System.EventHandler(this.btnSil_Click);
            // 
            // lblMiktar
            // 
            this.lblMiktar.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMiktar.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblMiktar.ForeColor = System.Drawing.Color.Blue;
            this.lblMiktar.Location = new System.Drawing.Point(0, 160);
            this.lblMiktar.Name = "lblMiktar";
            this.lblMiktar.Size = new System.Drawing.Size(240, 18);
            this.lblMiktar.Text = "";
            // 
            // grdSecilenLotlar
            // 
            this.grdSecilenLotlar.AllowSorting = false;
            this.grdSecilenLotlar.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.grdSecilenLotlar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSecilenLotlar.Location = new System.Drawing.Point(0, 178);
            this.grdSecilenLotlar.Name = "grdSecilenLotlar";
            this.grdSecilenLotlar.ReadOnly = true;
            this.grdSecilenLotlar.RowHeadersVisible = false;
            this.grdSecilenLotlar.Size = new System.Drawing.Size(240, 88);
            this.grdSecilenLotlar.TabIndex = 5;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.btnTamam);
            this.panel3.Controls.Add(this.btnIptal);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 266);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(240, 54);
            // 
            // btnTamam
            // 
            this.btnTamam.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnTamam.BorderColor = System.Drawing.Color.DimGray;
            this.btnTamam.Checked = false;
            this.btnTamam.CheckGroupNo = 0;
            this.btnTamam.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnTamam.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnTamam.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnTamam.EndOffset = 0;
            this.btnTamam.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnTamam.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular);
            this.btnTamam.ForeColor = System.Drawing.Color.Blue;
            this.btnTamam.GradientEnabled = true;
            this.btnTamam.Location = new System.Drawing.Point(3, 3);
            this.btnTamam.Name = "btnTamam";
            this.btnTamam.ProgressDefaultCaption = null;
            this.btnTamam.ProgressShow = false;
            this.btnTamam.RoundedCorner = true;
            this.btnTamam.Size = new System.Drawing.Size(115, 48);
            this.btnTamam.StartColor = System.Drawing.Color.Gainsboro;
            this.btnTamam.StartOffset = 0;
            this.btnTamam.TabIndex = 6;
            this.btnTamam.Text = "Tamam";
            this.btnTamam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTamam.TransparentImage = true;
            this.btnTamam.WithPressedEffect = true;
            this.btnTamam.Click += new System.EventHandler(this.btnTamam_Click);
            // 
            // btnIptal
            // 
            this.btnIptal.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnIptal.BorderColor = System.Drawing.Color.DimGray;
            this.btnIptal.Checked = false;
            this.btnIptal.CheckGroupNo = 0;
            this.btnIptal.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnIptal.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnIptal.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnIptal.EndOffset = 0;
            this.btnIptal.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnIptal.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular);
            this.btnIptal.ForeColor = System.Drawing.Color.Blue;
            this.btnIptal.GradientEnabled = true;
            this.btnIptal.Location = new System.Drawing.Point(122, 3);
            this.btnIptal.Name = "btnIptal";
            this.btnIptal.ProgressDefaultCaption = null;
            this.btnIptal.ProgressShow = false;
            this.btnIptal.RoundedCorner = true;
            this.btnIptal.Size = new System.Drawing.Size(115, 48);
            this.btnIptal.StartColor = System.Drawing.Color.Gainsboro;
            this.btnIptal.StartOffset = 0;
            this.btnIptal.TabIndex = 7;
            this.btnIptal.Text = "Vazgeç";
            this.btnIptal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnIptal.TransparentImage = true;
            this.btnIptal.WithPressedEffect = true;
            this.btnIptal.Click += new System.EventHandler(this.btnIptal_Click);
            // 
            // frmLotSec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmLotSec";
            this.Tag = "1";
            this.Text = "frmLotSec";
            this.Load += new System.EventHandler(this.frmLotSec_Load);
            this.Activated += new System.EventHandler(this.frmLotSec_Activated);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Reads the lots of the stock in the depot from the server and starts an empty choice;
        /// a given VLotsId (e.g. a scanned lot) is put in with the asked quantity, up to its balance.
        /// </summary>
        public void LotlariHazirla()
        {
            ArrayList prm = new ArrayList();
            SrvLib.AddParams_(prm, "COMPANYID", SrvLib.Companyid);
            SrvLib.AddParams_(prm, "STOCKID", VStockId);
            SrvLib.AddParams_(prm, "DEPOTID", VDepotId);
            dtLotlar = SrvLib.GetDataTableForParams_("SELECT L.STOCKID, L.STOCKLOTSID, L.LOTNO, " +
                " SUM(CASE WHEN T.ENTRYEXIT = 1 THEN T.QUANTITY ELSE T.QUANTITY * -1 END) QUANTITY " +
                " FROM VE_STOCKLOTS L, STOCKLOTSTRANS T " +
                " WHERE L.COMPANYID = @COMPANYID AND L.STOCKID = @STOCKID AND T.COMPANYID = L.COMPANYID " +
                " AND T.STOCKLOTSID = L.STOCKLOTSID AND T.DEPOTID = @DEPOTID " +
                " GROUP BY L.STOCKID, L.STOCKLOTSID, L.LOTNO " +
                " HAVING SUM(CASE WHEN T.ENTRYEXIT = 1 THEN T.QUANTITY ELSE T.QUANTITY * -1 END) > 0 " +
                " ORDER BY L.STOCKLOTSID", prm);
            dtLotlar.TableName = "Table";

            dtSecilenLotlar = new DataTable("Table");
            dtSecilenLotlar.Columns.Add("STOCKID", typeof(int));
            dtSecilenLotlar.Columns.Add("STOCKLOTSID", typeof(int));
            dtSecilenLotlar.Columns.Add("LOTNO", typeof(string));
            dtSecilenLotlar.Columns.Add("QUANTITY", typeof(double));

            SrvLib.SetDataGrid(grdDepodakiLotlar, dtLotlar);
            SrvLib.SetDataGrid(grdSecilenLotlar, dtSecilenLotlar);
            for (int i = 0; i < dtLotlar.Rows.Count; i++)
            {
                if (VLotsId > 0 && SrvLib.FieldToInt(dtLotlar.Rows[i]["STOCKLOTSID"]) == VLotsId)
                {
                    double lotMiktar = SrvLib.FieldToFloat(dtLotlar.Rows[i]["QUANTITY"]);
                    LotEkle(dtLotlar.Rows[i], (VQuantity > 0 && VQuantity < lotMiktar) ? VQuantity : lotMiktar);
                }
            }
            KalanMiktariYaz();
        }

        public void SetMiktarCaption()
        {
            lblMiktar.Text = "İstenen : " + VQuantity.ToString("###,##0.###") + "   Seçilen : " + SecilenToplam().ToString("###,##0.###");
        }

        private double SecilenToplam()
        {
            double toplam = 0;
            for (int i = 0; i < dtSecilenLotlar.Rows.Count; i++)
                toplam += SrvLib.FieldToFloat(dtSecilenLotlar.Rows[i]["QUANTITY"]);
            return toplam;
        }

        private DataRow SecilenLot(object VLotId)
        {
            for (int i = 0; i < dtSecilenLotlar.Rows.Count; i++)
                if (SrvLib.FieldToInt(dtSecilenLotlar.Rows[i]["STOCKLOTSID"]) == SrvLib.FieldToInt(VLotId))
                    return dtSecilenLotlar.Rows[i];
            return null;
        }

        private void LotEkle(DataRow drLot, double VMiktar)
        {
            DataRow dr = SecilenLot(drLot["STOCKLOTSID"]);
            if (dr == null)
            {
                dr = dtSecilenLotlar.NewRow();
                dr["STOCKID"] = VStockId;
                dr["STOCKLOTSID"] = drLot["STOCKLOTSID"];
                dr["LOTNO"] = drLot["LOTNO"];
                dr["QUANTITY"] = 0;
                dtSecilenLotlar.Rows.Add(dr);
            }
            dr["QUANTITY"] = SrvLib.FieldToFloat(dr["QUANTITY"]) + VMiktar;
            SrvLib.tblAcceptChanges(dtSecilenLotlar);
        }

        private void KalanMiktariYaz()
        {
            double kalan = VQuantity - SecilenToplam();
            edtMiktar.Text = kalan > 0 ? kalan.ToString() : "";
            SetMiktarCaption();
        }

        private void btnEkle_Click(object sender, EventArgs e)
        {
            int i = grdDepodakiLotlar.CurrentRowIndex;
            if (i < 0 || i >= dtLotlar.Rows.Count) return;
            double miktar = SrvLib.StrToFloat(edtMiktar.Text);
            if (miktar <= 0)
            {
                SrvLib.MsgUyar("Miktar Giriniz.");
                return;
            }
            DataRow dr = SecilenLot(dtLotlar.Rows[i]["STOCKLOTSID"]);
            double kalan = SrvLib.FieldToFloat(dtLotlar.Rows[i]["QUANTITY"]) - (dr == null ? 0 : SrvLib.FieldToFloat(dr["QUANTITY"]));
            if (miktar > kalan)
            {
                SrvLib.MsgUyar("Lot Miktarından Fazla Seçemezsiniz.\nLottaki Miktar : " + kalan.ToString("###,##0.###"));
                return;
            }
            LotEkle(dtLotlar.Rows[i], miktar);
            KalanMiktariYaz();
        }

        private void btnSil_Click(object sender, EventArgs e)
        {
            int i = grdSecilenLotlar.CurrentRowIndex;
            if (i < 0 || i >= dtSecilenLotlar.Rows.Count) return;
            dtSecilenLotlar.Rows.RemoveAt(i);
            SrvLib.tblAcceptChanges(dtSecilenLotlar);
            KalanMiktariYaz();
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            if (dtSecilenLotlar.Rows.Count == 0)
            {
                SrvLib.MsgUyar("Lot Seçiniz.");
                return;
            }
            if (Math.Abs(SecilenToplam() - VQuantity) > 0.0001)
                if (!SrvLib.MsgSor("Seçilen Miktar İstenen Miktardan Farklı.\nDevam Edilsin mi?", false))
                    return;
            this.DialogResult = DialogResult.OK;
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void frmLotSec_Load(object sender, EventArgs e)
        {
            SrvLib.ScaleControl(this);
            this.Left = 0;
            this.Top = 0;
        }

        private void frmLotSec_Activated(object sender, EventArgs e)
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
