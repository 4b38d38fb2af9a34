/*
 * Shows a stock item's movements with a running balance, optionally limited to one depot. Load
 * fills the depot combo, and each selection change calls VeriHazirla. VeriHazirla queries the
 * movements into dtVeri and fills the BAKIYE column through BakiyeDuzenle. It then sets the name
 * and balance labels and binds the grid. Load already reads SrvLib, so SrvLib and VStokId must be
 * assigned before the form loads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;

namespace dalreRex
{
	public class frmStokEkstre : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGrid dgStokEkstre;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblBakiye;
        private System.Windows.Forms.Label lblHesapAdi;
        private PrireRio.trxGradientObject btnCikis;
        private System.Windows.Forms.ComboBox cbDepo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        public lorvilioLib SrvLib;

		public frmStokEkstre()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing && ( components != null ))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStokEkstre));
            this.dgStokEkstre = new System.Windows.Forms.DataGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbDepo = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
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
            // dgStokEkstre
            // 
            this.dgStokEkstre.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dgStokEkstre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgStokEkstre.Location = new System.Drawing.Point(0, 0);
            this.dgStokEkstre.Name = "dgStokEkstre";
            this.dgStokEkstre.RowHeadersVisible = false;
            this.dgStokEkstre.Size = new System.Drawing.Size(240, 250);
            this.dgStokEkstre.TabIndex = 70;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.cbDepo);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblBakiye);
            this.panel1.Controls.Add(this.lblHesapAdi);
            this.panel1.Controls.Add(this.btnCikis);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 70);
            // 
            // cbDepo
            // 
            this.cbDepo.Location = new System.Drawing.Point(52, 43);
            this.cbDepo.Name = "cbDepo";
            this.cbDepo.Size = new System.Drawing.Size(131, 23);
            this.cbDepo.TabIndex = 68;
            this.cbDepo.SelectedValueChanged += new System.EventHandler(this.cbDepo_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(3, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 15);
            this.label1.Text = "DEPO";
            // 
            // lblBakiye
            // 
            this.lblBakiye.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblBakiye.ForeColor = System.Drawing.Color.Blue;
            this.lblBakiye.Location = new System.Drawing.Point(0, 25);
            this.lblBakiye.Name = "lblBakiye";
            this.lblBakiye.Size = new System.Drawing.Size(180, 15);
            this.lblBakiye.Text = "Bakiye : 1000 TL Alacak";
            // 
            // lblHesapAdi
            // 
            this.lblHesapAdi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblHesapAdi.ForeColor = System.Drawing.Color.Blue;
            this.lblHesapAdi.Location = new System.Drawing.Point(3, 3);
            this.lblHesapAdi.Name = "lblHesapAdi";
            this.lblHesapAdi.Size = new System.Drawing.Size(180, 15);
            this.lblHesapAdi.Text = "label1";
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
            this.btnCikis.Image = ((System.Drawing.Image)(resources.GetObject("btnCikis.Image")));
            this.btnCikis.Location = new System.Drawing.Point(189, 3);
            this.btnCikis.Name = "btnCikis";
            this.btnCikis.ProgressDefaultCaption = null;
            this.btnCikis.ProgressShow = true;
            this.btnCikis.RoundedCorner = true;
            this.btnCikis.Size = new System.Drawing.Size(48, 59);
            this.btnCikis.StartColor = System.Drawing.Color.Gainsboro;
            this.btnCikis.StartOffset = 0;
            this.btnCikis.TabIndex = 67;
            this.btnCikis.Text = null;
            this.btnCikis.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnCikis.TransparentImage = true;
            this.btnCikis.WithPressedEffect = true;
            this.btnCikis.Click += new System.EventHandler(this.btnCikis_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgStokEkstre);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 70);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 250);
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
            // frmStokEkstre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmStokEkstre";
            this.Tag = "1";
            this.Text = "frmStokEkstre";
            this.Load += new System.EventHandler(this.frmStokEkstre_Load);
            this.Activated += new System.EventHandler(this.frmStokEkstre_Activated);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        private DataTable dtVeri;
        private DataTable dtTemp;
        /// <summary>
        /// Stock item whose movements VeriHazirla queries; it stays 0 unless the caller sets it.
        /// </summary>
        public int VStokId = 0;

        /// <summary>
        /// Walks dtVeri in query order (date, then item number) and adds QENTRY minus QEXIT to a
        /// running total, storing it in each row's BAKIYE. For example, +10 in and then 4 out gives
        /// 10 and 6, and 6 is returned. Any exception ends the loop silently and returns the total
        /// reached so far.
        /// </summary>
        public double BakiyeDuzenle()
        {
            double Vsonuc = 0;
            try
            {
                for (int i = 0; i < dtVeri.Rows.Count; i++)
                {
                    Vsonuc +=SrvLib.FieldToFloat(dtVeri.Rows[i]["QENTRY"])-SrvLib.FieldToFloat(dtVeri.Rows[i]["QEXIT"]);

                    dtVeri.Rows[i]["BAKIYE"] = Vsonuc;

                    SrvLib.tblAcceptChanges(dtVeri);
                    
                }
            }
            catch { }


            return Vsonuc;
        }
        public void VeriHazirla(int VDepotId)
        {
            // BAKIYE starts as a copy of QENTRY only so the column exists; BakiyeDuzenle
            // overwrites it.
            string VSQL = "SELECT D.ACTNAME, A.TRANSDATE, A.DESCRIPTION, A.ROOTID, A.ROOTRECEIPTNO, A.QENTRY, A.QEXIT, C.DEPOTNO, A.PRICE, A.TOTAL, B.DESCRIPTION KAYNAK, A.QENTRY AS BAKIYE " +
                        " FROM STOCKTRANS A LEFT OUTER JOIN TRANSROOT B ON A.ROOT = B.ROOT " +
                        "                   LEFT OUTER JOIN DEPOT C ON A.COMPANYID = C.COMPANYID AND A.DEPOTID = C.DEPOTID " +
                        " LEFT OUTER JOIN ACT D ON A.ACTID = D.ACTID " +
                        " WHERE A.COMPANYID = " + SrvLib.Companyid + " AND A.CPERIODID = " + SrvLib.Cperiodid + " AND A.STOCKID = " + VStokId;
            // A depot id of 0, the blank combo entry, leaves the depot filter off so all depots
            // are listed.
            if (VDepotId > 0)
            {
                VSQL += " AND A.DEPOTID = " + VDepotId;
            }
            VSQL += " ORDER BY A.TRANSDATE, A.ITEMNO";
            dtVeri = SrvLib.CeGetDataTable(VSQL);

            this.dtTemp = SrvLib.CeGetDataTable("SELECT QREM, STOCKNAME, UNITNAME FROM STOCK WHERE " + SrvLib.CompanyWhere() + " AND STOCKID = " + VStokId);
            // When no stock row is found, BakiyeDuzenle is not called, so BAKIYE keeps the raw
            // QENTRY values and the labels are left unchanged.
            if (SrvLib.KayitVarmi(dtTemp))
            {
                lblHesapAdi.Text = dtTemp.Rows[0]["STOCKNAME"].ToString();
                lblBakiye.Text = "Bakiye : " + BakiyeDuzenle().ToString("###,##0.00") + " " + dtTemp.Rows[0]["UNITNAME"].ToString();
            }
            SrvLib.SetDataGrid(this.dgStokEkstre, dtVeri);
        }
        private void btnCikis_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        

        private void frmStokEkstre_Load(object sender, System.EventArgs e)
        {
            SrvLib.ScaleControl(this);

            // The first row, with DEPOTID 0 and empty names, gives the blank "all depots" choice.
            SrvLib.CeComboDoldur(cbDepo, "SELECT 0 DEPOTID, '' AS DEPOTNAME, '' AS DEPOTNO UNION ALL SELECT DEPOTID, DEPOTNO + '-' + DEPOTNAME AS DEPOTNO,DEPOTNO AS DEPOTNO2 FROM DEPOT WHERE COMPANYID = " + SrvLib.Companyid + " ORDER BY DEPOTNO", "DEPOTNO", "DEPOTID");

            this.Left = 0;
            this.Top = 0;
            
        }

        private void cbDepo_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // SelectedValue can be null, for example before the combo has items, so nothing is
            // loaded then.
            if (cbDepo.SelectedValue == null)
                return;
            VeriHazirla(SrvLib.StrToInt(cbDepo.SelectedValue.ToString()));
        }

        private void frmStokEkstre_Activated(object sender, System.EventArgs e)
        {
            // Lockdown is applied again on each activation using the form's Text, and any failure
            // is ignored.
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
