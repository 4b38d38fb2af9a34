using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// The lookup list behind lorvilioLib.AlanAra: lists VTableName's rows from the local database,
    /// or from the server when onlineAra, narrowed by VLocateField as the user types. dsData always
    /// holds exactly the rows the grid shows, in the same order, because AlanAra reads the chosen
    /// row as dsData.Rows[dgArama.CurrentRowIndex].
    /// </summary>
    public class frmArama : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private TextBox edtAra;
        public DataGrid dgArama;
        private PrireRio.trxGradientObject btnSec;
        public PrireRio.trxGradientObject btnEkstre;
        private PrireRio.trxGradientObject btnCikis;
        public lorvilioLib SrvLib;

        public string VTableName = "";
        public string VShowFields = "";
        public string VFieldsWidth = "";
        public string VShowFieldsCaption = "";
        public string VReturnField = "";
        public string VLocateField = "";
        public bool onlineAra;
        public DataTable dsData;
        private bool bYukleniyor;

        public frmArama()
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
            this.edtAra = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgArama = new System.Windows.Forms.DataGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnSec = new PrireRio.trxGradientObject();
            this.btnEkstre = new PrireRio.trxGradientObject();
            this.btnCikis = new PrireRio.trxGradientObject();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.edtAra);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 30);
            // 
            // edtAra
            // 
            this.edtAra.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.edtAra.Location = new System.Drawing.Point(3, 3);
            this.edtAra.Name = "edtAra";
            this.edtAra.Size = new System.Drawing.Size(234, 24);
            this.edtAra.TabIndex = 1;
            this.edtAra.Tag = "A";
            this.edtAra.TextChanged += new System.EventHandler(this.edtAra_TextChanged);
            this.edtAra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtAra_KeyDown);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgArama);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 232);
            // 
            // dgArama
            // 
            this.dgArama.AllowSorting = false;
            this.dgArama.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dgArama.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgArama.Location = new System.Drawing.Point(0, 0);
            this.dgArama.Name = "dgArama";
            this.dgArama.ReadOnly = true;
            this.dgArama.RowHeadersVisible = false;
            this.dgArama.Size = new System.Drawing.Size(240, 232);
            this.dgArama.TabIndex = 2;
            this.dgArama.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgArama_KeyDown);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.btnSec);
            this.panel3.Controls.Add(this.btnEkstre);
            this.panel3.Controls.Add(this.btnCikis);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 262);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(240, 58);
            // 
            // btnSec
            // 
            this.btnSec.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSec.BorderColor = System.Drawing.Color.DimGray;
            this.btnSec.Checked = false;
            this.btnSec.CheckGroupNo = 0;
            this.btnSec.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnSec.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSec.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnSec.EndOffset = 0;
            this.btnSec.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnSec.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular);
            this.btnSec.ForeColor = System.Drawing.Color.Blue;
            this.btnSec.GradientEnabled = true;
            this.btnSec.Location = new System.Drawing.Point(3, 3);
            this.btnSec.Name = "btnSec";
            this.btnSec.ProgressDefaultCaption = null;
            this.btnSec.ProgressShow = false;
            this.btnSec.RoundedCorner = true;
            this.btnSec.Size = new System.Drawing.Size(76, 52);
            this.btnSec.StartColor = System.Drawing.Color.Gainsboro;
            this.btnSec.StartOffset = 0;
            this.btnSec.TabIndex = 3;
            this.btnSec.Text = "Seç";
            this.btnSec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSec.TransparentImage = true;
            this.btnSec.WithPressedEffect = true;
            this.btnSec.Click += new System.EventHandler(this.btnSec_Click);
            // 
            // btnEkstre
            // 
            this.btnEkstre.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnEkstre.BorderColor = System.Drawing.Color.DimGray;
            this.btnEkstre.Checked = false;
            this.btnEkstre.CheckGroupNo = 0;
            this.btnEkstre.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnEkstre.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEkstre.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnEkstre.EndOffset = 0;
            this.btnEkstre.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnEkstre.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular);
            this.btnEkstre.ForeColor = System.Drawing.Color.Blue;
            this.btnEkstre.GradientEnabled = true;
            this.btnEkstre.Location = new System.Drawing.Point(82, 3);
            this.btnEkstre.Name = "btnEkstre";
            this.btnEkstre.ProgressDefaultCaption = null;
            this.btnEkstre.ProgressShow = false;
            this.btnEkstre.RoundedCorner = true;
            this.btnEkstre.Size = new System.Drawing.Size(76, 52);
            this.btnEkstre.StartColor = System.Drawing.Color.Gainsboro;
            this.btnEkstre.StartOffset = 0;
            this.btnEkstre.TabIndex = 4;
            this.btnEkstre.Text = "Ekstre";
            this.btnEkstre.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEkstre.TransparentImage = true;
            this.btnEkstre.WithPressedEffect = true;
            this.btnEkstre.Click += new System.EventHandler(this.btnEkstre_Click);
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
            this.btnCikis.Location = new System.Drawing.Point(161, 3);
            this.btnCikis.Name = "btnCikis";
            this.btnCikis.ProgressDefaultCaption = null;
            this.btnCikis.ProgressShow = false;
            this.btnCikis.RoundedCorner = true;
            this.btnCikis.Size = new System.Drawing.Size(76, 52);
            this.btnCikis.StartColor = System.Drawing.Color.Gainsboro;
            this.btnCikis.StartOffset = 0;
            this.btnCikis.TabIndex = 5;
            this.btnCikis.Text = "Vazgeç";
            this.btnCikis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCikis.TransparentImage = true;
            this.btnCikis.WithPressedEffect = true;
            this.btnCikis.Click += new System.EventHandler(this.btnCikis_Click);
            // 
            // frmArama
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmArama";
            this.Tag = "1";
            this.Text = "frmArama";
            this.Load += new System.EventHandler(this.frmArama_Load);
            this.Activated += new System.EventHandler(this.frmArama_Activated);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// One grid column per VShowFields entry, with the width and caption at the same position
        /// of VFieldsWidth and VShowFieldsCaption (widths are for a 240-pixel grid).
        /// </summary>
        public void SetGridField()
        {
            float cc = (dgArama.Width / (float)SrvLib.ProjeEkranWidth);
            string[] alanlar = VShowFields.Split(';');
            string[] genislikler = VFieldsWidth.Split(';');
            string[] basliklar = VShowFieldsCaption.Split(';');
            DataGridTableStyle ts1 = new DataGridTableStyle();
            ts1.MappingName = "Table";
            for (int i = 0; i < alanlar.Length; i++)
            {
                if (alanlar[i] == "") continue;
                SrvLib.KolonOlustur(ts1, alanlar[i], (int)((i < genislikler.Length ? SrvLib.StrToInt(genislikler[i]) : 60) * cc),
                    i < basliklar.Length ? basliklar[i] : alanlar[i]);
            }
            dgArama.TableStyles.Clear();
            dgArama.TableStyles.Add(ts1);
        }

        public void Init()
        {
            bYukleniyor = true;
            edtAra.Text = "";
            bYukleniyor = false;
            if (VLocateField == "")
                VLocateField = VReturnField;
        }

        /// <summary>
        /// Puts the search text into the box and lists the rows whose VLocateField contains it.
        /// </summary>
        public void SetSql(string VAraText)
        {
            bYukleniyor = true;
            edtAra.Text = VAraText;
            bYukleniyor = false;
            Listele();
        }

        /// <summary>
        /// The SQL expression of a listed field: columns of the searched table come as A.FIELD;
        /// any other expression is listed under the field's name.
        /// </summary>
        protected virtual string AlanSql(string VAlan)
        {
            if (VTableName == "STOCK" && VAlan == "DEPOTNO")
                return "D.DEPOTNO";
            if (VAlan == "EKLE")
                return "''";
            return "A." + VAlan;
        }

        /// <summary>
        /// FROM and WHERE of the list. ORDERS lists the customers with open sales orders.
        /// </summary>
        protected virtual string KaynakSql(ArrayList prm)
        {
            ParamEkle(prm, "COMPANYID", SrvLib.Companyid);
            if (VTableName == "STOCK")
                return " FROM STOCK A LEFT OUTER JOIN DEPOT D ON A.COMPANYID = D.COMPANYID AND A.DEPOTID = D.DEPOTID WHERE A.COMPANYID = @COMPANYID";
            if (VTableName == "ORDERS")
            {
                ParamEkle(prm, "CPERIODID", SrvLib.Cperiodid);
                return " FROM ACT A WHERE A.COMPANYID = @COMPANYID AND A.ACTID IN (SELECT ACTID FROM ORDERS WHERE COMPANYID = @COMPANYID AND CPERIODID = @CPERIODID AND STATUS = 2 AND TRANSTYPE = 103)";
            }
            return " FROM " + VTableName + " A WHERE A.COMPANYID = @COMPANYID";
        }

        /// <summary>
        /// Fields listed besides the shown ones: the key the statement button opens.
        /// </summary>
        protected virtual string EkAlanlar()
        {
            if (VTableName == "STOCK") return "STOCKID";
            if (VTableName == "ACT" || VTableName == "ORDERS") return "ACTID";
            return "";
        }

        protected void ParamEkle(ArrayList prm, string VAd, object VDeger)
        {
            if (onlineAra)
                SrvLib.AddParams_(prm, VAd, VDeger);
            else
                SrvLib.CeAddParams(prm, VAd, VDeger);
        }

        private void Listele()
        {
            try
            {
                ArrayList prm = new ArrayList();
                ArrayList secilen = new ArrayList();
                string VSQL = "";
                foreach (string alan in (VShowFields + ";" + VReturnField + ";" + VLocateField + ";" + EkAlanlar()).Split(';'))
                {
                    if (alan == "" || secilen.Contains(alan)) continue;
                    secilen.Add(alan);
                    VSQL += (VSQL == "" ? "SELECT " : ", ") + AlanSql(alan) + (AlanSql(alan) == "A." + alan ? "" : " AS " + alan);
                }
                VSQL += KaynakSql(prm);
                if (edtAra.Text != "")
                {
                    VSQL += " AND " + AlanSql(VLocateField) + " LIKE @ARA";
                    ParamEkle(prm, "ARA", "%" + edtAra.Text + "%");
                }
                VSQL += " ORDER BY " + AlanSql(VLocateField);

                if (onlineAra)
                    dsData = SrvLib.GetDataTableForParams_(VSQL, prm);
                else
                    dsData = SrvLib.CeGetDataTableForParams(VSQL, prm);
                dsData.TableName = "Table";
                SrvLib.SetDataGrid(dgArama, dsData);
            }
            catch (Exception ex)
            {
                SrvLib.MsgUyar("Arama Hatası : " + ex.Message);
            }
        }

        private bool SatirSecili()
        {
            return dsData != null && dgArama.CurrentRowIndex >= 0 && dgArama.CurrentRowIndex < dsData.Rows.Count;
        }

        private void btnSec_Click(object sender, EventArgs e)
        {
            if (SatirSecili())
                this.DialogResult = DialogResult.OK;
        }

        private void btnCikis_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnEkstre_Click(object sender, EventArgs e)
        {
            if (!SatirSecili()) return;
            DataRow dr = dsData.Rows[dgArama.CurrentRowIndex];
            if (VTableName == "STOCK")
            {
                using (frmStokEkstre frm = new frmStokEkstre())
                {
                    frm.SrvLib = this.SrvLib;
                    frm.VStokId = SrvLib.StrToInt(dr["STOCKID"].ToString());
                    frm.ShowDialog();
                }
            }
            else
            {
                using (frmCariEkstre frm = new frmCariEkstre())
                {
                    frm.SrvLib = this.SrvLib;
                    frm.VCariId = SrvLib.StrToInt(dr["ACTID"].ToString());
                    frm.ShowDialog();
                }
            }
        }

        private void edtAra_TextChanged(object sender, EventArgs e)
        {
            if (!bYukleniyor)
                Listele();
        }

        private void edtAra_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnSec_Click(sender, e);
            else if (e.KeyCode == Keys.Down)
                dgArama.Focus();
        }

        private void dgArama_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnSec_Click(sender, e);
        }

        private void frmArama_Load(object sender, EventArgs e)
        {
            SrvLib.ScaleControl(this);
            this.Left = 0;
            this.Top = 0;
            edtAra.Focus();
        }

        private void frmArama_Activated(object sender, EventArgs e)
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
