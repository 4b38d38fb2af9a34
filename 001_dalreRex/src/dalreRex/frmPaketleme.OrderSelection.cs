/*
 * Runs a multi-panel packing workflow: the user picks a customer account, then picks that
 * account's open orders, views the remaining order lines and prepares package lists. The customer
 * lookups set ActId through SetAct, and btnDevam needs ActId before it loads order headers into
 * dsAcikSiparisBaslik. The checked headers become a receipt-id IN list, which SiparisListeRefresh
 * uses to fill dsSeciliSiparisListe, and the lines checked there lead to the package panel. The
 * data tables are form fields shared across handlers, and some are built lazily, so the order in
 * which panels are visited decides which tables exist. btnDevam, btnDevam1 and the header grid
 * handler refuse to run without a server connection.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Forms;
using System.ComponentModel;

namespace dalreRex
{
	public partial class frmPaketleme : System.Windows.Forms.Form
	{
        private int root = 8081;

        /// <summary>
        /// Holds the parenthesized receipt-id list that btnDevam1 last passed to
        /// SiparisListeRefresh. It stays empty until orders have been selected at least once.
        /// </summary>
        private string recordedInSql = "";
		
		public frmPaketleme()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}
        
        /// <summary>
        /// Searches by account number. The number box is overwritten with the value SrvLib.AlanAra
        /// returns, and the name box is cleared first so that a stale name never stays next to a
        /// new number.
        /// </summary>
        private void btnCariNoAra_Click(object sender, System.EventArgs e)
        {
            TextBox CTRLNo = null;
            TextBox CTRLName = null;

            edtCariAdi.Text = "";

            CTRLNo = this.edtCariNo;
            CTRLName = this.edtCariAdi;

            // Whatever AlanAra returns replaces the typed text. An empty result is treated as
            // "nothing chosen" below.
            CTRLNo.Text = SrvLib.AlanAra("ORDERS", "ACTNO;ACTNAME", "ACTNO", "60;200;", "Cari No;Cari Adı;", "ACTNO", CTRLNo.Text, true); ;

            if (CTRLNo.Text != "")
            {
                // Passing "ACTNO" makes SetAct look the account up by number and fill in the name.
                SetAct("ACTNO", CTRLNo, CTRLName); 
            }
            else
            {
                CTRLName.Text = "";
                // Clearing ActId blocks btnDevam until a valid account is chosen again.
                ActId = 0;
            }
        }
        /// <summary>
        /// Searches by account name. The search matches on ACTNAME using the typed name, but it
        /// still returns ACTNO into the number box, so the rest of the flow is the same as the
        /// number search.
        /// </summary>
        private void btnCariAdiAra_Click(object sender, System.EventArgs e)
        {
            TextBox CTRLNo = null;
            TextBox CTRLName = null;

            edtCariNo.Text = "";

            CTRLNo = this.edtCariNo;
            CTRLName = this.edtCariAdi;

            CTRLNo.Text = SrvLib.AlanAra("ORDERS", "ACTNAME;ACTNO", "ACTNO", "60;200", "Cari Adı;Cari No", "ACTNAME", CTRLName.Text, true); ;

            if (CTRLNo.Text != "")
            {
                SetAct("ACTNO", CTRLNo, CTRLName);
            }
            else
            {
                CTRLName.Text = "";
                ActId = 0;
            }
        }

        /// <summary>
        /// Resolves one account from either its number or its name, fills the other box and sets
        /// ActId. If VFieldName is "ACTNAME" the lookup is by name; any other value looks up by
        /// number. With a server connection the query reads VE_ACT through GetDataTable_; without
        /// one it reads the ACT table through CeGetDataTable.
        /// </summary>
        public void SetAct(string VFieldName, TextBox ctrlNo, TextBox ctrlName)
        {
            try
            {
                if (VFieldName == "ACTNAME")
                {
                    // Single quotes are doubled so that a name such as O'Neil stays inside the SQL
                    // string literal.
                    string actName = (ctrlName.Text ?? "").Replace("'", "''");
                    if (SrvLib.ServerBaglantisiVar())
                        dsTemp = SrvLib.GetDataTable_("SELECT ACTID, ACTNO, PAYMENTDAY FROM VE_ACT WHERE COMPANYID = " + SrvLib.Companyid.ToString() + " AND ACTNAME = '" + actName + "'");
                    else
                        dsTemp = SrvLib.CeGetDataTable("SELECT ACTID, ACTNO, PAYMENTDAY FROM ACT WHERE COMPANYID = " + SrvLib.Companyid.ToString() + " AND ACTNAME = '" + actName + "'");

                    // Only the first matching row is used if several accounts share the same name
                    // or number.
                    if(SrvLib.KayitVarmi(dsTemp))
                        ctrlNo.Text = dsTemp.Rows[0]["ACTNO"].ToString();
                }
                else
                {
                    string actNo = (ctrlNo.Text ?? "").Replace("'", "''");
                    if (SrvLib.ServerBaglantisiVar())
                        dsTemp = SrvLib.GetDataTable_("SELECT ACTID, ACTNAME, PAYMENTDAY FROM VE_ACT WHERE COMPANYID = " + SrvLib.Companyid.ToString() + " AND ACTNO = '" + actNo + "'");
                    else
                        dsTemp = SrvLib.CeGetDataTable("SELECT ACTID, ACTNAME, PAYMENTDAY FROM ACT WHERE COMPANYID = " + SrvLib.Companyid.ToString() + " AND ACTNO = '" + actNo + "'");

                    if (SrvLib.KayitVarmi(dsTemp))
                        ctrlName.Text = dsTemp.Rows[0]["ACTNAME"].ToString();
                }

                // The same dsTemp decides the outcome for both branches. When no row is found,
                // both boxes and ActId are reset together, so the form never keeps a half-resolved
                // account.
                if (SrvLib.KayitVarmi(dsTemp))
                    ActId = SrvLib.StrToInt(dsTemp.Rows[0]["ACTID"].ToString());
                else
                {
                    SrvLib.MsgUyar("Cari Kart Bulunamadı");
                    ctrlNo.Text = "";
                    ctrlName.Text = "";
                    ActId = 0;
                }

            }
            catch (Exception caught)
            {
                // Errors are logged and shown, and the boxes and ActId keep whatever values they
                // had before the failure.
                SrvLib.WriteLog("SetAct" + caught.Message, caught);
                SrvLib.MsgUyar(caught.Message);
            }
        }

        private void btnGeri_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Loads the chosen account's open order headers for the current company and period,
        /// prepares the header and detail grids, and shows the open-orders panel.
        /// </summary>
        private void btnDevam_Click(object sender, System.EventArgs e)
        {
            if (ActId == 0)
            {
                SrvLib.MsgUyar("Öncelikle Cari Seçmelisiniz");
                return;
            }

            if(SrvLib.ServerBaglantisiVar())
            {
                dsAcikSiparisBaslik = SrvLib.GetDataTable_("SELECT DISTINCT ORDERS.RECEIPTID,RECEIPTNO,TRANSDATE FROM ORDERS,ORDERSITEM WHERE ORDERS.RECEIPTID=ORDERSITEM.RECEIPTID AND ORDERS.COMPANYID=ORDERSITEM.COMPANYID AND ORDERS.CPERIODID=ORDERSITEM.CPERIODID AND ORDERS.STATUS=2 AND  TRANSTYPE =103 AND ORDERSITEM.STATUS=2 AND ACTID=" + ActId.ToString() + " AND ORDERS.COMPANYID=" + SrvLib.Companyid + " AND ORDERS.CPERIODID=" + SrvLib.Cperiodid);
                // The detail grid starts with the lines of the first header only. The "WHERE 1=0"
                // query returns the same columns with no rows, so the grid can still be bound when
                // there are no headers.
                if (dsAcikSiparisBaslik.Rows.Count > 0)
                    dsAcikSiparisDetay = SrvLib.GetDataTable_("SELECT ITEMNO,STOCKID,STOCKNO,STOCKNAME,(QUANTITY - ISNULL(DQUANTITY,0)) AS QUANTITY FROM VE_ORDERSITEM WHERE STATUS=2 AND RECEIPTID=" + dsAcikSiparisBaslik.Rows[0]["RECEIPTID"].ToString() + " AND " + SrvLib.CompPeriodWhere());
                else
                    dsAcikSiparisDetay = SrvLib.GetDataTable_("SELECT ITEMNO,STOCKID,STOCKNO,STOCKNAME,QUANTITY FROM VE_ORDERSITEM WHERE 1=0 "); 

                // The checkbox column exists only in memory. The query result is reloaded on each
                // call, so the column is never added twice.
                DataColumn dataKolon = new DataColumn("CHECKCOL",typeof(System.Boolean));
                dataKolon.DefaultValue = false;
                dsAcikSiparisBaslik.Columns.Add(dataKolon);

                gridASBaslik.TableStyles.Clear();
                DataGridTableStyle gridTableStyle = new DataGridTableStyle();
                // A DataGrid table style only applies when its MappingName equals the bound
                // table's name, so these columns appear only if the query result is named "Table".
                gridTableStyle.MappingName = "Table";
                SrvLib.KolonOlustur(gridTableStyle, "TRANSDATE", 70, "Tarih");
                SrvLib.KolonOlustur(gridTableStyle, "RECEIPTNO", 100, "Sipariş No");
                SrvLib.CheckBoxKolonOlustur(gridASBaslik, gridTableStyle, "CHECKCOL", 30, "Seç");
                gridASBaslik.TableStyles.Add(gridTableStyle);
                DataView dvtemp = new DataView(dsAcikSiparisBaslik);
                gridASBaslik.DataSource = dvtemp;

                gridASDetay.TableStyles.Clear();
                DataGridTableStyle gridTableStyle2 = new DataGridTableStyle();
                gridTableStyle2.MappingName = "Table";
                SrvLib.KolonOlustur(gridTableStyle2, "ITEMNO", 20, "No");
                SrvLib.KolonOlustur(gridTableStyle2, "STOCKNAME", 120, "Stok Adı");
                SrvLib.KolonOlustur(gridTableStyle2, "QUANTITY", 60, "Miktar");
                gridASDetay.TableStyles.Add(gridTableStyle2);
                DataView dvtemp2 = new DataView(dsAcikSiparisDetay);
                gridASDetay.DataSource = dvtemp2;

                SrvLib.PanelGoster(pnlAcikSiparis, pnlMain);
            }
            else
                SrvLib.MsgUyar("İşleme Devam Edebilmeniz için Ana Makine bağlantısı gerekiyor!");
        }

        /// <summary>
        /// Adds the in-memory selection (CHECKCOL) and packed-quantity (PQUANTITY) columns to
        /// dsSeciliSiparisListe and binds it to the grid. It must run right after
        /// SiparisListeRefresh has replaced the table; on an already-extended table, Columns.Add
        /// would raise a duplicate-column error.
        /// </summary>
        private void SeciliSiparisListesiolustur() 
        {
            DataColumn dataKolon = new DataColumn("CHECKCOL", typeof(System.Boolean));
            dataKolon.DefaultValue = false;

            DataColumn dataKolon2 = new DataColumn("PQUANTITY", typeof(System.Double));
            dataKolon2.DefaultValue = 0;

            dsSeciliSiparisListe.Columns.Add(dataKolon);
            dsSeciliSiparisListe.Columns.Add(dataKolon2);

            gridSeciliSiparisler.TableStyles.Clear();
            DataGridTableStyle gridTableStyle = new DataGridTableStyle();
            gridTableStyle.MappingName = "Table";
            SrvLib.KolonOlustur(gridTableStyle, "RECEIPTNO", 50, "Sip.No");
            SrvLib.KolonOlustur(gridTableStyle, "STOCKNAME", 80, "Stok Adı");
            SrvLib.KolonOlustur(gridTableStyle, "QUANTITY", 30, "Miktar");
            SrvLib.CheckBoxKolonOlustur(gridSeciliSiparisler, gridTableStyle, "CHECKCOL", 30, "Seç");
            SrvLib.KolonOlustur(gridTableStyle, "PQUANTITY", 30, "P.Miktar");
            gridSeciliSiparisler.TableStyles.Add(gridTableStyle);
            
            DataView dvTemp = new DataView(dsSeciliSiparisListe);
            gridSeciliSiparisler.DataSource = dvTemp;
        }

        /// <summary>
        /// InSql must be a parenthesized list such as "(12,7)". QUANTITY is the ordered quantity
        /// minus DQUANTITY minus what already sits in packages whose delivery has status 15076;
        /// SEVKEHAZIR is that packaged amount on its own. For example, 10 ordered, 2 in DQUANTITY
        /// and 3 packaged gives QUANTITY 7 and SEVKEHAZIR 3.
        /// </summary>
        public void SiparisListeRefresh(string InSql)
        {
            dsSeciliSiparisListe = SrvLib.GetDataTable_("SELECT O.RECEIPTID,O.RECEIPTNO,O.TRANSDATE,OI.STOCKID,OI.STOCKNO,OI.STOCKNAME, (OI.QUANTITY - ISNULL(OI.DQUANTITY,0) - ISNULL((SELECT SUM(QUANTITY) FROM PPACKAGEITEM  WHERE ORDERSID = O.RECEIPTID AND ORDERSITEMNO = OI.ITEMNO  AND  PPACKAGEID IN (SELECT A.PPACKAGEID FROM PDELIVERYPACK A, PDELIVERY B  WHERE A.COMPANYID = B.COMPANYID AND A.PDELIVERYID = B.PDELIVERYID AND B.DELIVERYSTATUS  = 15076)),0)  )AS QUANTITY ,OI.ITEMNO,  ISNULL((SELECT SUM(QUANTITY) FROM PPACKAGEITEM  WHERE ORDERSID = O.RECEIPTID AND ORDERSITEMNO = OI.ITEMNO  AND  PPACKAGEID IN (SELECT A.PPACKAGEID FROM PDELIVERYPACK A, PDELIVERY B  WHERE A.COMPANYID = B.COMPANYID AND A.PDELIVERYID = B.PDELIVERYID AND B.DELIVERYSTATUS  = 15076)),0)  AS SEVKEHAZIR FROM  VE_ORDERS O LEFT OUTER JOIN VE_ORDERSITEM OI ON O.COMPANYID=OI.COMPANYID AND O.CPERIODID = OI.CPERIODID AND OI.COMPANYID=" + SrvLib.Companyid + " AND OI.CPERIODID=" + SrvLib.Cperiodid + " AND O.RECEIPTID= OI.RECEIPTID"
            + " WHERE O.STATUS=2 AND OI.STATUS=2 AND O.RECEIPTID IN " + InSql + " ORDER BY OI.STOCKID ");
        }
        
        /// <summary>
        /// Turns the checked order headers into an IN list, loads their lines and moves to the
        /// selected-orders panel.
        /// </summary>
        private void btnDevam1_Click(object sender, System.EventArgs e)
        {
            String recheckedInSql = "";
            if (SrvLib.ServerBaglantisiVar())
            {
                for (int i = 0; i < dsAcikSiparisBaslik.Rows.Count; i++)
                {
                    // A Boolean cell's ToString gives "True" or "False", so this compares the text
                    // form of the checkbox value.
                    if (dsAcikSiparisBaslik.Rows[i]["CHECKCOL"].ToString() == "True")
                    {
                        // Ids are prepended, so checking receipts 7 and then 12 builds "7," and
                        // then "12,7,".
                        recheckedInSql = dsAcikSiparisBaslik.Rows[i]["RECEIPTID"].ToString() + "," + recheckedInSql;
                    }
                }
                if (recheckedInSql.ToString() != "")
                {
                    // The trailing comma is dropped and parentheses are added, so "12,7," becomes
                    // "(12,7)".
                    recheckedInSql = "(" + recheckedInSql.Remove(recheckedInSql.Length - 1, 1) + ")";
                    SiparisListeRefresh(recheckedInSql);
                    recordedInSql = recheckedInSql;
                    SeciliSiparisListesiolustur();
                    SrvLib.PanelGoster(pnlSeciliSiparis, pnlMain);
                    // Focus moves to the barcode box so that scanning can start on the new panel.
                    edtBarkodOn.Focus();
                }
                else
                    SrvLib.MsgUyar("Öncelikle Sipariş Seçmelisiniz!");
            }
            else
                SrvLib.MsgUyar("İşleme Devam Edebilmeniz için Ana Makine bağlantısı gerekiyor!");
        }

        /// <summary>
        /// Creates the in-memory package list, with one row per package. Only PPACKAGENO is shown,
        /// and the style matches because its MappingName equals the table name "PAKETLISTEBASLIK".
        /// </summary>
        public void PaketListeTablosuOlustur()
        {
            dsPaketListesiBaslik = new DataTable("PAKETLISTEBASLIK");
            DataColumn paketListeBaslikDataKolonPPackIdItem = new DataColumn("PPACKAGEID", typeof(System.Int32));
            DataColumn paketListeBaslikDataKolonPPackNoItem = new DataColumn("PPACKAGENO", typeof(System.String));
            DataColumn paketListeBaslikDataKolonActTemp = new DataColumn("ACTID", typeof(System.Int32));
            DataColumn paketListeBaslikDataKolonORDERSIDItem = new DataColumn("ORDERSID", typeof(System.Int32));
            DataColumn paketListeBaslikDataKolonORDERSITEMNOItem = new DataColumn("ORDERSITEMNO", typeof(System.Int32));

            paketListeBaslikDataKolonPPackIdItem.DefaultValue = 0;
            paketListeBaslikDataKolonPPackNoItem.DefaultValue = "";
            paketListeBaslikDataKolonActTemp.DefaultValue = 0;
            paketListeBaslikDataKolonORDERSIDItem.DefaultValue = 0;
            paketListeBaslikDataKolonORDERSITEMNOItem.DefaultValue = 0;
            dsPaketListesiBaslik.Columns.Add(paketListeBaslikDataKolonPPackIdItem);
            dsPaketListesiBaslik.Columns.Add(paketListeBaslikDataKolonPPackNoItem);
            dsPaketListesiBaslik.Columns.Add(paketListeBaslikDataKolonActTemp);
            dsPaketListesiBaslik.Columns.Add(paketListeBaslikDataKolonORDERSIDItem);
            dsPaketListesiBaslik.Columns.Add(paketListeBaslikDataKolonORDERSITEMNOItem);

            grdPaketListesi.TableStyles.Clear();
            DataGridTableStyle gridTableStyle = new DataGridTableStyle();
            gridTableStyle.MappingName = "PAKETLISTEBASLIK";
            SrvLib.KolonOlustur(gridTableStyle, "PPACKAGENO", 120, "Paket No"); 
            grdPaketListesi.TableStyles.Add(gridTableStyle);
            DataView dvtemp = new DataView(dsPaketListesiBaslik);
            grdPaketListesi.DataSource = dvtemp;
        }
        
        /// <summary>
        /// Opens the package panel for the checked order lines. On the first pass, it also pulls in
        /// packages that already hold some of those lines.
        /// </summary>
        private void btnDevam2_Click(object sender, System.EventArgs e)
        {
            DataRow[] secilisatirlar = dsSeciliSiparisListe.Select("CHECKCOL = True");

            if (secilisatirlar.Length > 0)
            {
                SrvLib.PanelGoster(pnlPaketOlustur, pnlMain);
                
                // Both tables are created only once and then reused, so packages and details
                // survive trips back to earlier panels.
                if (dsPaketDetay == null)
                    PaketTabloOlustur();

                if (dsPaketListesiBaslik == null)
                    PaketListeTablosuOlustur();

                // hazirpaketbulundu is set by the first line that has a packaged quantity. The
                // search then does not run again until a back button resets the flag, which stops
                // the same ready packages from being loaded twice.
                if (!hazirpaketbulundu)
                {
                    for (int i1 = 0; i1 < secilisatirlar.Length; i1++)
                    {
                        // Only lines with SEVKEHAZIR above zero can belong to a ready package, so
                        // the others skip the extra query.
                        if (SrvLib.StrToFloat(secilisatirlar[i1]["SEVKEHAZIR"].ToString()) > 0)
                        {
                            hazirpaketbulundu = true;
                            DataTable dshazirpaket =   SrvLib.GetDataTable_(" SELECT DISTINCT PPACKAGE.PPACKAGEID,PPACKAGENO,ACTID,PPACKAGEITEM.ORDERSID,PPACKAGEITEM.ORDERSITEMNO FROM "
                            + " PPACKAGE, PPACKAGEITEM WHERE\tPPACKAGE.PPACKAGEID = PPACKAGEITEM.PPACKAGEID AND PPACKAGE.COMPANYID = PPACKAGEITEM.COMPANYID AND ORDERSID ="
                            + secilisatirlar[i1]["RECEIPTID"].ToString() + " AND ORDERSITEMNO =" + secilisatirlar[i1]["ITEMNO"].ToString()
                            +" AND PPACKAGE.PPACKAGEID IN "
                            + " (SELECT A.PPACKAGEID FROM PDELIVERYPACK A, PDELIVERY B "
                            + " WHERE A.COMPANYID = B.COMPANYID AND A.PDELIVERYID = B.PDELIVERYID AND B.DELIVERYSTATUS  = 15076)");

                            if (dshazirpaket != null && dshazirpaket.Rows.Count > 0)
                            {
                                for (int y = 0; y < dshazirpaket.Rows.Count; y++)
                                {
                                    // Values go in as strings and rely on the table's Int32
                                    // columns to convert them; the column order must match
                                    // PaketListeTablosuOlustur. A package spanning several
                                    // selected lines is listed once, as a scanned one is.
                                    if (dsPaketListesiBaslik.Select("PPACKAGEID=" + dshazirpaket.Rows[y]["PPACKAGEID"]).Length == 0)
                                    dsPaketListesiBaslik.Rows.Add(new object[] {dshazirpaket.Rows[y]["PPACKAGEID"].ToString(),
                                    dshazirpaket.Rows[y]["PPACKAGENO"].ToString(),
                                    dshazirpaket.Rows[y]["ACTID"].ToString(),
                                    dshazirpaket.Rows[y]["ORDERSID"].ToString(),
                                    dshazirpaket.Rows[y]["ORDERSITEMNO"].ToString()});
                                }
                            }
                        }
                    }
                }
                 
                // The flag stays set on later visits, so this message repeats each time the panel
                // is entered until the flag is reset.
                if (hazirpaketbulundu)
                    SrvLib.MsgUyar("Sevke Hazır paketler bulundu!\nPaket listesine eklendi!");

                edtBarkod.Focus();
           
            }
            else
            {
                SrvLib.MsgUyar("Lütfen en az bir ürün seçiniz!");
            }
        }

        private void btnGeri1_Click(object sender, System.EventArgs e)
        {
            SrvLib.PanelGoster(pnlCari, pnlMain);
        }

        /// <summary>
        /// Goes back from the selected-orders panel to the open-orders panel. When packages or
        /// package details exist, the user is asked first what to do with them.
        /// </summary>
        private void btnGeri2_Click(object sender, System.EventArgs e)
        {

            // A null dsPaketDetay means the package panel was never opened, so there is nothing to
            // protect.
            if (dsPaketDetay != null)
            {
                
                if (dsPaketListesiBaslik.Rows.Count > 0)
                {
                    // A yes answer passes control to btnSevkiyat_Click. The flag is reset so that
                    // ready packages are searched again on the next pass.
                    if (SrvLib.MsgSor("Oluşturulumuş paketler var\nSevk Oluşturulsun mu?"))
                    {
                        btnSevkiyat_Click(sender, e);
                        hazirpaketbulundu = false;
                    }
                    else
                    {
                        // Unlike the other branches, this one sets the row without checking
                        // VisibleRowCount.
                        gridSeciliSiparisler.CurrentRowIndex = 0;
                        SrvLib.PanelGoster(pnlAcikSiparis, pnlMain);
                    }
                }
                else
                {
                    if (dsPaketDetay.Rows.Count > 0)
                    {
                        // If the user answers no, nothing changes and the panel stays where it is.
                        if (SrvLib.MsgSor("Paketleme için seçilen sipariş detayları var\ngeri dönerseniz bu satırlar iptal edilecek!"))
                        {
                            // Clear removes the rows but keeps the table, so dsPaketDetay stays
                            // non-null and keeps its columns.
                            dsPaketDetay.Clear();
                            
                            if (gridSeciliSiparisler.VisibleRowCount > 0)
                                gridSeciliSiparisler.CurrentRowIndex = 0;

                            SrvLib.PanelGoster(pnlAcikSiparis, pnlMain);
                        }
                    }
                    else
                    {
                        if (gridSeciliSiparisler.VisibleRowCount > 0)
                            gridSeciliSiparisler.CurrentRowIndex = 0;
                        
                        SrvLib.PanelGoster(pnlAcikSiparis, pnlMain);
                    }
                }
            }
            else
            {
                if (gridSeciliSiparisler.VisibleRowCount > 0)
                    gridSeciliSiparisler.CurrentRowIndex = 0;

                SrvLib.PanelGoster(pnlAcikSiparis, pnlMain);
            }
        }

        /// <summary>
        /// When no package was listed, the flag is cleared so that the next btnDevam2 searches for
        /// ready packages again.
        /// </summary>
        private void btnGeri3_Click(object sender, System.EventArgs e)
        {
            if(dsPaketListesiBaslik.Rows.Count ==0)
                hazirpaketbulundu = false;

            SrvLib.PanelGoster(pnlSeciliSiparis, pnlMain);
        }

        /// <summary>
        /// Reloads the detail grid for the header row the cursor is on. The grid row index is used
        /// directly as the table row index, so the two match only while the view keeps the table's
        /// own row order.
        /// </summary>
        private void gridASBaslik_CurrentCellChanged(object sender, System.EventArgs e)
        {
            if (SrvLib.ServerBaglantisiVar())
            {
                string tempRecId = dsAcikSiparisBaslik.Rows[gridASBaslik.CurrentRowIndex]["RECEIPTID"].ToString();
                dsAcikSiparisDetay = SrvLib.GetDataTable_("SELECT ITEMNO,STOCKID,STOCKNO,STOCKNAME,(QUANTITY - ISNULL(DQUANTITY,0)) AS QUANTITY FROM VE_ORDERSITEM WHERE STATUS=2 AND RECEIPTID=" + tempRecId + " AND " + SrvLib.CompPeriodWhere());
                DataView dvtemp2 = new DataView(dsAcikSiparisDetay);
                // A new DataView is bound each time, and the table style set in btnDevam still
                // applies if the new table has the same name.
                gridASDetay.DataSource = dvtemp2;
            }
            else
                SrvLib.MsgUyar("İşleme Devam Edebilmeniz için Ana Makine bağlantısı gerekiyor!");
        }

        /// <summary>
        /// Checks every header row. The text "True" is converted by the Boolean column.
        /// </summary>
        private void btnAllSec_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < dsAcikSiparisBaslik.Rows.Count; i++)
            {
                dsAcikSiparisBaslik.Rows[i]["CHECKCOL"] = "True"; 
            }
        }

        /// <summary>
        /// Unchecks every header row in the same way, with the text "False".
        /// </summary>
        private void btnAllKaldir_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < dsAcikSiparisBaslik.Rows.Count; i++)
            {
                dsAcikSiparisBaslik.Rows[i]["CHECKCOL"] = "False"; 
            }
        }        

	}
}
