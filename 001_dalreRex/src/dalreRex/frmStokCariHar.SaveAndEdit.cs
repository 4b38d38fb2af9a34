/*
 * Saves a stock and account transaction form and handles the events around it. On save, the header
 * row drBaslik is filled with account, payment, date, currency and numbering fields and copied
 * into dtFisBaslik. Inside a transaction, the header and each dtFisDetay row go to MasterTableName
 * and MasterTableName + "ITEM", with stock and account movements built when not working online.
 * After the commit the form may print, logs an ACTEVENTS record, and then either starts a new
 * receipt or hides. Other handlers remove detail rows, catch barcodes scanned into the wrong
 * field, load a receipt through Edit, and find accounts from scanned barcodes. They share
 * drBaslik, dtFisBaslik, dtFisDetay, isEditing, deletedRows, ActId, Root and FieldList.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace dalreRex
{
    public partial class frmStokCariHar : System.Windows.Forms.Form
    {
        /// <summary>
        /// Save handler. It checks the debit risk first, then builds the header, writes the header
        /// and items inside a transaction, and then prints, logs the event and leaves the screen.
        /// When isEditing is true, the receipt id loaded by Edit is kept and existing items are
        /// updated instead of inserted.
        /// </summary>
        private void btnFaturaKaydet_Click(object sender, System.EventArgs e)
        {
            // Any exception from this point on reaches the catch block, which calls
            // CeRollBackTransaction and shows the message.
            try
            {
                //Kaydet
                if (Root == 101)
                {
                    //BorcRiski Kontrol
                    using (DataTable dtActController = SrvLib.CeGetDataTable("SELECT DEBITRISK,REMTOTAL FROM " + (SrvLib.OnlineCalis ? "VE_ACT" : "ACT") + " WHERE ACTID=" + ActId.ToString() + " AND (REMTYPENAME='B' OR REMTYPENAME IS NULL)"))
                    {
                        // The block applies only when a matching ACT row exists and DEBITRISK is
                        // above 0, so a zero risk turns the check off. Example: DEBITRISK 1000,
                        // REMTOTAL 800 and a receipt TOTAL of 250 gives 1000 < 1050, so saving is
                        // refused. With REMTOTAL 700 the sum is 950 and saving goes on.
                        if (SrvLib.KayitVarmi(dtActController) && SrvLib.StrToFloat(dtActController.Rows[0]["DEBITRISK"].ToString()) > 0 && SrvLib.StrToFloat(dtActController.Rows[0]["DEBITRISK"].ToString()) < (SrvLib.StrToFloat(dtActController.Rows[0]["REMTOTAL"].ToString()) + SrvLib.StrToFloat(drBaslik["TOTAL"].ToString())))//Borç Riski Aşılmışsa başlıyoruz. 
                        {
                            SrvLib.MsgUyar("Borç Riski aşıldığından bu faturayı kaydetmeye izin verilmiyor!");
                            // This return comes before CeBeginTransaction and before any table
                            // write, so nothing is stored.
                            return;
                        }
                    }
                }

                // Bu kısımda firma ıd ve cperıod ıd atanıyor
                drBaslik["COMPANYID"] = SrvLib.Companyid;
                drBaslik["CPERIODID"] = SrvLib.Cperiodid;

                // Tax office and number are copied from the account record. If no row matches,
                // whatever drBaslik already held in those fields stays.
                using (DataTable dt = SrvLib.CeGetDataTable("SELECT TAXOFFICE,TAXNO FROM ACT WHERE " + SrvLib.CompanyWhere() + " AND ACTID=" + ActId))
                    if (dt.Rows.Count > 0)
                    {
                        drBaslik["TAXOFFICE"] = dt.Rows[0]["TAXOFFICE"].ToString();
                        drBaslik["TAXNO"] = dt.Rows[0]["TAXNO"].ToString();
                    }

                // Only a new receipt takes a RECEIPTID from CeGetTableMaxValue. In edit mode the
                // id copied in by Edit is kept, and the item lookups below rely on it.
                if (isEditing == false)
                    drBaslik["RECEIPTID"] = SrvLib.CeGetTableMaxValue(MasterTableName, "RECEIPTID");

                drBaslik["RECEIPTTYPE"] = this.ReceiptType;
                drBaslik["ACTID"] = ActId;
               
                // With no depot selected, DEPOTID keeps its earlier value in both the header and
                // the items.
                if (cbDepo.SelectedIndex != -1)
                    drBaslik["DEPOTID"] = cbDepo.SelectedValue;
             
                drBaslik["TRANSTYPE"] = Root;
                // Payment selection maps as follows: index 0 gives 5000 (open sale); index 1 gives
                // 5001 with the cash id and the grand total; index 2 gives 5001 with the POS bank
                // id and the grand total. Any other index leaves these fields untouched.
                if (cbodemesekli.SelectedIndex==0)
                {
                    drBaslik["PAYMENTTYPE"] = 5000;
                    drBaslik["DESCRIPTION2"] = "Açık Satış";
                }
                if (cbodemesekli.SelectedIndex == 1)
                {
                    drBaslik["PAYMENTTYPE"] = 5001;
                    drBaslik["CASHID"] = SrvLib.Vcashid;
                    // The grand total is parsed back from the label text, so it matches whatever
                    // ToplamlarYaz last displayed.
                    drBaslik["CASHTOTAL"] = SrvLib.StrToFloat(lblGnlToplam.Text.ToString());
                    drBaslik["DESCRIPTION2"] = "Peşin Satış";
                }

                if (cbodemesekli.SelectedIndex == 2)
                {
                    drBaslik["PAYMENTTYPE"] = 5001;
                    drBaslik["BANKID"] = SrvLib.Vbankidpos;
                    drBaslik["BANKTOTAL"] = SrvLib.StrToFloat(lblGnlToplam.Text.ToString());
                    drBaslik["DESCRIPTION2"] = "K.Kartlı Satış";

                }

                // Index 1 of the document kind combo means a receipt ("Fiş"), and every other
                // index means an invoice. The same index later picks the number series and the
                // Fismi print flag.
                if (cbislemtipi.SelectedIndex==1)//Fis Tipinde Olsun
                    drBaslik["DESCRIPTION1"] = "Fiş";
                else
                    drBaslik["DESCRIPTION1"] = "Fatura";

                drBaslik["TRANSDATE"] = edtFaturaTarih.Value;
                drBaslik["CURRCODE"] = "TL";
                drBaslik["CURRDATE"] = edtFaturaTarih.Value;//döviz tarihi 
                drBaslik["CURREXC"] = 1;
                drBaslik["CURRTOTAL"] = SrvLib.StrToFloat(lblGnlToplam.Text.ToString());
                drBaslik["DUEDAY"] = ActPaymentDay;
                // The due date is the transaction date plus the account's payment days. For
                // example, a date of the 10th with ActPaymentDay 30 gives a due date 30 days
                // later.
                drBaslik["DUEDATE"] = edtFaturaTarih.Value.AddDays(ActPaymentDay);

                // The address id and name are taken only when addresses were loaded. Otherwise the
                // description holds just the device number text.
                if (cbadresler.Items.Count > 0)
                {
                    drBaslik["ADDRESSID"] = cbadresler.SelectedValue.ToString();
                    drBaslik["DESCRIPTION"] = SrvLib.Deviceid + " Nolu Term. - " + cbadresler.Text; //Açıklama alanına cihaz numarasıda yazılıyor
                    drBaslik["NAME1"] = cbadresler.Text;
                }
                else
                    drBaslik["DESCRIPTION"] = SrvLib.Deviceid + " Nolu Term."; //Açıklama alanına cihaz numarasıda yazılıyor


                // For Root 101 an invoice uses number key "101". A receipt uses key "101-1" and
                // the prefix "FS ", for example "FS " + GetFisNoXml("101-1", true). Every other
                // Root uses its own number as the key.
                if (Root == 101) //Eğer perakende satış ise farklı bir numara ile fiş numarası alıyoruz
                {
                    if (cbislemtipi.SelectedIndex == 0)
                        drBaslik["DOCUMENTNO"] = SrvLib.GetFisNoXml(Root.ToString(), true).ToString();
                    else//Fiş ise 
                        drBaslik["DOCUMENTNO"] = "FS " + SrvLib.GetFisNoXml(Root.ToString() + "-1", true).ToString();

                }
                else
                    drBaslik["DOCUMENTNO"] = SrvLib.GetFisNoXml(Root.ToString(), true).ToString(); //fiş numarası şartsız alınıyor

                // RECEIPTNO and DOCUMENTNO always end up holding the same value.
                drBaslik["RECEIPTNO"] = drBaslik["DOCUMENTNO"]; // fiş no alanlarına ikisine de aynısı yazılıyor

                drBaslik["INSERTDATE"] = SrvLib.GetDateTime(); //başlık ekleme tarihi
                drBaslik["INSERTUSERID"] = SrvLib.UserId;
                drBaslik["EMPLOYEEID"] = SrvLib.EmployeeId;
                // Status 2 is also written to each item that has a STATUS column.
                drBaslik["STATUS"] = 2; //Aktarıldığında yazılır. 


                // On the first save drBaslik is added as the table's only row. On a repeated save,
                // its values are copied column by column into the existing row 0, so dtFisBaslik
                // never grows past one row here.
                if (dtFisBaslik.Rows.Count == 0) //Eğer bu yana kadar herhangi bir fiş bilgisi girilmemiş ise
                {
                    dtFisBaslik.Rows.Add(drBaslik); // data tablolara değerleri ekliyoruz
                }
                else //Eğer geri gelmişsek
                {
                    for (int i = 0; i < dtFisBaslik.Columns.Count; i++)//Kayıtları güncellediyoruz
                        dtFisBaslik.Rows[0][dtFisBaslik.Columns[i].ColumnName] = drBaslik[dtFisBaslik.Columns[i].ColumnName];
                }   

                // The transaction covers the header, the deletions, the items and the offline
                // stock and account movements. The commit is inside the loop below, and the catch
                // block rolls back whatever has not been committed.
                SrvLib.CeBeginTransaction();
                FieldList.Clear(); //Tutulan alanları temizliyoruz.

                for (int j = 0; j < dtFisBaslik.Rows.Count; j++)
                {


                    // FieldList is reused for every write, so it is cleared before each build.
                    // Columns whose value prints as an empty string, DBNull included, are left out
                    // of the parameter list.
                    FieldList.Clear();
                    //Burada başlık bölümünü kaydediyoruz
                    for (int i = 0; i < dtFisBaslik.Columns.Count; i++)
                        if (dtFisBaslik.Rows[j][dtFisBaslik.Columns[i].ColumnName].ToString() != "") //boş değilse
                            SrvLib.CeAddParams(FieldList, dtFisBaslik.Columns[i].ColumnName, dtFisBaslik.Rows[j][dtFisBaslik.Columns[i].ColumnName]);

                    // Only a new receipt inserts the header row. In edit mode this loop writes no
                    // header and only removes the item numbers gathered in deletedRows.
                    if (isEditing == false)
                        SrvLib.CeInsertTable(MasterTableName, FieldList);
                    if (isEditing == true)
                    {
                        //Silinenleri Silelim
                        for (int i = 0; i < deletedRows.Count; i++)
                            SrvLib.CeRunCommand("DELETE " + MasterTableName + "ITEM WHERE " + SrvLib.CompPeriodWhere() + " AND RECEIPTID=" + drBaslik["RECEIPTID"] + " AND ITEMNO=" + deletedRows[i], null);

                        // Clearing the list stops the same item numbers from being deleted again
                        // on a later save.
                        deletedRows.Clear();
                    }

                    //Şimdide bu sefer detay zımbırtısını yazalım

                    for (int i = 0; i < dtFisDetay.Rows.Count; i++)
                    {

                        // Every item is stamped with company, period and receipt id, and ITEMNO is
                        // renumbered from its position. For example, after deleting the second of
                        // three rows, the remaining two become 1 and 2.
                        dtFisDetay.Rows[i]["COMPANYID"] = SrvLib.Companyid; //Firma ıd yi kendimiz bayıalım 
                        dtFisDetay.Rows[i]["CPERIODID"] = SrvLib.Cperiodid; //Cperiodid kendimiz bayıalım 
                        dtFisDetay.Rows[i]["RECEIPTID"] = drBaslik["RECEIPTID"]; //Fiş numarasını atayalım
                        dtFisDetay.Rows[i]["ITEMNO"] = i + 1; //item numarasını atayalım

                        if (cbDepo.SelectedIndex != -1)
                            dtFisDetay.Rows[i]["DEPOTID"] = cbDepo.SelectedValue;

                        // STATUS is set only when the detail table has that column, so tables
                        // without it still save.
                        if (SrvLib.TableAlanAra(dtFisDetay, "STATUS")) //Böyle bir alan varsa
                            dtFisDetay.Rows[i]["STATUS"] = 2; //Aktarıldığında yazılır. 

                        SrvLib.tblAcceptChanges(dtFisDetay);

                        // The item field list is built from non-empty values, just like the
                        // header.
                        FieldList.Clear();
                        for (int k = 0; k < dtFisDetay.Columns.Count; k++) //FieldListe Doldurma
                            if (dtFisDetay.Rows[i][dtFisDetay.Columns[k].ColumnName].ToString() != "") //Boşsa
                                SrvLib.CeAddParams(FieldList, dtFisDetay.Columns[k].ColumnName, dtFisDetay.Rows[i][dtFisDetay.Columns[k].ColumnName]);

                        // This lookup decides between update and insert for the current item
                        // number.
                        DataTable dt = SrvLib.CeGetDataTable("SELECT * FROM " + MasterTableName + "ITEM WHERE " + SrvLib.CompPeriodWhere() + " AND RECEIPTID=" + drBaslik["RECEIPTID"] + " AND ITEMNO=" + dtFisDetay.Rows[i]["ITEMNO"]);

                        // An update happens only in edit mode and only when the item already
                        // exists. New receipts, and items added beyond the stored count, are
                        // inserted.
                        if (isEditing && dt.Rows.Count > 0) //Eğer ki Listede data var ise
                            SrvLib.CeUpdateTable(MasterTableName + "ITEM", FieldList, SrvLib.CompPeriodWhere() + " AND RECEIPTID= " + drBaslik["RECEIPTID"].ToString() + " AND ITEMNO=" + dtFisDetay.Rows[i]["ITEMNO"].ToString());
                        else //ilk defa datayı ekliyorsak
                            SrvLib.CeInsertTable(MasterTableName + "ITEM", FieldList);

                        // Stock movements are built only when not working online. Roots 103 and
                        // 203 create none, and any Root value not listed here also creates none.
                        if (!SrvLib.OnlineCalis)
                            switch (Root) //Root'a göre işlemi yapacağız
                            {
                                case 103:
                                case 203:
                                    break;

                                // Roots 104, 201 and 202 pass true as the last argument of
                                // CeStokHareketOlustur.
                                case 104:
                                case 201:
                                case 202:
                                    SrvLib.CeStokHareketOlustur(Root, SrvLib.FieldToInt(drBaslik["RECEIPTID"]), SrvLib.FieldToInt(dtFisDetay.Rows[i]["ITEMNO"]), true);
                                    break;

                                // Roots 101, 102 and 204 pass false as the last argument.
                                case 101:
                                case 102:
                                case 204:
                                    SrvLib.CeStokHareketOlustur(Root, SrvLib.FieldToInt(drBaslik["RECEIPTID"]), SrvLib.FieldToInt(dtFisDetay.Rows[i]["ITEMNO"]), false);
                                    break;
                            } //Root

                    }

                    //CARI HAREKET KISMA BURADAN BŞLIYOR

                    if (!SrvLib.OnlineCalis)
                        SrvLib.CeCariHareketOlustur(drBaslik, Root, SrvLib.FieldToFloat(dtFisBaslik.Rows[0]["TOTAL"]));



                    // When offline, the account movement is created just before this commit, using
                    // TOTAL from header row 0. The commit runs once for each header row, and after
                    // the code above there is exactly one.
                    SrvLib.CeCommitTransaction();

                    // With no server connection, the user only sees the receipt reference. With a
                    // connection, online mode first runs the integration and then the document is
                    // sent.
                    if (!SrvLib.ServerBaglantisiVar())
                        SrvLib.MsgUyar(lblIslemBilgisi.Text + "\nİşlemi Başarı ile tamamlandı\n\nFiş Ref : " + drBaslik["RECEIPTID"].ToString());
                    else
                    {
                        if (SrvLib.OnlineCalis)
                        {
                            // The last argument is true only for retail sales (Root 101).
                            SrvLib.OnlineEntegrasyon(Root, SrvLib.FieldToInt(drBaslik["RECEIPTID"]), MasterTableName, Root == 101);
                        }
                        SrvLib.EvrakSendServer(this, MasterTableName, lblIslemBilgisi.Text);
                    }
                } //end for

                // Printing runs after the commit, so the saved data stays stored if printing
                // fails; the catch block's rollback then has nothing open to undo.
                if (chYazdir.Checked)
                {

                    // The print form is created on first use and reused on later saves.
                    if (FRMYazdirFormu == null)
                        FRMYazdirFormu = new frmYazdir();

                    FRMYazdirFormu.SrvLib = SrvLib;

                    if (cbislemtipi.SelectedIndex == 1)
                        FRMYazdirFormu.Fismi = true;
                    else
                        FRMYazdirFormu.Fismi = false;

                    //Çıkış irsaliye ve Çıkış irsaliye iades için dtFisBaslığı yeniden düzenleyelim
                    if (dtFisBaslik.Columns["IRSALIYENO"] == null)
                    {
                        // The waybill number column is added to the header table only if it is
                        // missing. Its value is taken from edtirsaliyeno at the moment the column
                        // is added.
                        DataColumn myDataColumn = null;
                        myDataColumn = new DataColumn("IRSALIYENO", typeof(string));
                        myDataColumn.Caption = "NEWCOLUMN";
                        dtFisBaslik.Columns.Add(myDataColumn);
                        dtFisBaslik.Rows[0]["IRSALIYENO"] = edtirsaliyeno.Text.ToString();
                    }
                    // The print form receives the program path, the Root as text, and the header
                    // and detail tables.
                    FRMYazdirFormu.FormBilgileriOlustur(SrvLib.ProgramPath, Root.ToString(), dtFisBaslik, dtFisDetay);
                    FRMYazdirFormu.Init();
                    FRMYazdirFormu.ShowDialog();
                }


                //Evrak Olay Ekleme
                FieldList.Clear();

                // An account event is logged outside the transaction. Its text reads like
                // "<operation> Tutar : 150 -TL", built from the header TOTAL and CURRCODE.
                SrvLib.CeAddParams(FieldList, "ACTID", ActId);
                SrvLib.CeAddParams(FieldList, "TRANSDATE", SrvLib.GetDate());
                SrvLib.CeAddParams(FieldList, "EVENTDATE", SrvLib.GetDate());
                SrvLib.CeAddParams(FieldList, "EVENT", lblIslemBilgisi.Text + " Tutar : " + dtFisBaslik.Rows[0]["TOTAL"].ToString() + " -" + dtFisBaslik.Rows[0]["CURRCODE"].ToString());
                SrvLib.CeAddParams(FieldList, "COMPANYID", SrvLib.Companyid.ToString());
                SrvLib.CeAddParams(FieldList, "EMPLOYEEID", SrvLib.EmployeeId.ToString());
                SrvLib.CeAddParams(FieldList, "ACTEVENTSID", SrvLib.CeGetTableMaxValue("ACTEVENTS", "ACTEVENTSID"));
                SrvLib.CeInsertTable("ACTEVENTS", FieldList);


                //Buradan Sonra BAşlangıca Dönüyoruz veya Gittiğim yerden geri dönüyorum. 
                if (SrvLib.RooteSetAct == 0) //Ana sayfadan geçmişsek
                {
                    // RooteSetAct 0 means the form was opened from the main page, so it returns to
                    // the start panel and resets for a new receipt.
                    SrvLib.PanelGoster(pnlEvrakBaslangic, pnlMain); //Anasayfa gösterilmesi
                    YeniFiseBasla();

                }
                else//Sevk planı gibi bir yerden gelmişsem
                {

                    FieldList.Clear();
                    SrvLib.CeAddParams(FieldList, "STATUS", 5);//Tamamlanan
                    // Coming from elsewhere, every ACTVISIT row of this account within the company
                    // gets status 5 (completed), and the form hides instead of resetting.
                    SrvLib.CeUpdateTable("ACTVISIT", FieldList, SrvLib.CompanyWhere() + " AND ACTID=" + ActId.ToString());
                    this.Hide();
                }
            }
            catch (Exception ex)
            {
                // The rollback undoes any uncommitted writes before the error is shown.
                SrvLib.CeRollBackTransaction();
                SrvLib.MsgUyar("Evrak Kayıtta Hata : " + ex.Message);
            }
        } //end of Button Click: btnFaturaKaydet
        /// <summary>
        /// After a confirmation, double-clicking a detail row removes it and recalculates the
        /// totals.
        /// </summary>
        private void grdStokHarFisDetay_DoubleClick(object sender, System.EventArgs e)
        {
            // Edit mode blocks removal, so a loaded receipt's items can't be changed from here.
            if (isEditing)
            {
                SrvLib.MsgUyar("Seçili Fişde Düzenleme yapamazsınız!");
                return;
            }
            try
            {
                if (dtFisDetay.Rows.Count > 0)
                    if (grdStokHarFisDetay.CurrentRowIndex > -1)
                        if (SrvLib.MsgSor("Eminmisiniz?"))
                        {
                            if (isEditing)
                                deletedRows.Add(dtFisDetay.Rows[grdStokHarFisDetay.CurrentRowIndex]["ITEMNO"].ToString());

                            // After the row is removed, BaslikHesapla recomputes the header totals
                            // from the remaining items and ToplamlarYaz shows them. Focus then
                            // returns to the barcode field for the next scan.
                            dtFisDetay.Rows.RemoveAt(grdStokHarFisDetay.CurrentRowIndex);
                            SrvLib.tblAcceptChanges(dtFisDetay); //Reset Changed sağlanıyor
                            SrvLib.BaslikHesapla(ref drBaslik, ref dtFisDetay); //tüm kalemleri gezerek tekrar toplam değerleri drbaslığına atıyor
                            ToplamlarYaz();
                            edtBarkod.Focus();
                        }
            }
            catch (Exception er)
            {
                SrvLib.WriteLog("grdStokHarFisDetay_DoubleClick" + er.Message, er);
                SrvLib.MsgUyar(er.Message);
            }
        }
        /// <summary>
        /// Enter adds the line, the same as the add button. Any other key runs the check for a
        /// barcode scanned into the wrong field.
        /// </summary>
        private void edtMiktar_KeyDown(object sender, KeyEventArgs e)
        {
            //Barkod okutmak için kullanılır...
            if (e.KeyCode == Keys.Enter)
                btnKayitEkle_Click(null, e);
            else
                BarkodYanlisYerdeOkutuldu(edtMiktar);
        }
        /// <summary>
        /// Any text longer than 7 characters is treated as a barcode scanned in the wrong place.
        /// For example, "12345678" (8 characters) is cleared and focus moves to the barcode field,
        /// while "1234567" is kept. The sender must be a TextBox or the cast throws.
        /// </summary>
        private void BarkodYanlisYerdeOkutuldu(object sender)
        {
            if (((TextBox)(sender)).Text.Length > 7)
            {
                SrvLib.MsgUyar("Yanlış alanda barkod okutuldu");
                ((TextBox)(sender)).Text = "";
                edtBarkod.Focus();
            }
        }
        /// <summary>
        /// The on-screen keyboard targets the text field stored by edtCariAdi_GotFocus. If none is
        /// stored, it targets the numeric field stored by edtMiktar_GotFocus.
        /// </summary>
        private void pcKlavye_Click_1(object sender, EventArgs e)
        {

            if (SrvLib.ActiveControl != null)
                SrvLib.SetTusTakimi(this, SrvLib.ActiveControl);
            else
                SrvLib.SetTusTakimi(this, ActiveControlNumber, false, 0, 0);

        }
        /// <summary>
        /// Works the same as edtMiktar_KeyDown, but for the price field.
        /// </summary>
        private void edtFiyat_KeyDown(object sender, KeyEventArgs e)
        {
            //Barkod okutmak için kullanılır...
            if (e.KeyCode == Keys.Enter)
                btnKayitEkle_Click(null, e);
            else

                BarkodYanlisYerdeOkutuldu(edtFiyat);

        }
        /// <summary>
        /// Changing the document type loads its depot and VAT setting. The depot is applied only
        /// when SrvLib.Vdepotid is 0, and "VAT excluded" is ticked when VATINOUT reads "False".
        /// </summary>
        private void cbEvrakTuru_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbEvrakTuru.SelectedValue != null)
                using (DataTable dtdocuments = SrvLib.CeGetDataTable("SELECT DEPOTID, VATINOUT FROM DOCUMENTTYPE WHERE COMPANYID = " + SrvLib.Companyid + " AND DOCUMENTTYPEID = " + SrvLib.StrToInt(cbEvrakTuru.SelectedValue.ToString())))
                    if (dtdocuments.Rows.Count > 0)
                    {

                        if (SrvLib.Vdepotid == 0)
                            (cbDepo).SelectedValue = dtdocuments.Rows[0]["DEPOTID"]; //Evrağın serisinde yazılı gelen depo değeri


                        cbKdvHaric.Checked = dtdocuments.Rows[0]["VATINOUT"].ToString() == "False";
                    }
        }
        /// <summary>
        /// The file name is the program path plus Root plus "LastDoc.xml", for example
        /// "...101LastDoc.xml" for Root 101. ReadXml loads its rows into dtFisDetay, and nothing
        /// happens if the file is absent.
        /// </summary>
        private void miSonFaturaKayitlari_Click(object sender, EventArgs e)
        {
            //Burada son Faturaların kayıtları buradan okunuyor
            if (File.Exists(SrvLib.ProgramPath + Root + "LastDoc.xml"))
                dtFisDetay.ReadXml(SrvLib.ProgramPath + Root + "LastDoc.xml");
        }
      
        /// <summary>
        /// Unlike the quantity and price fields, Enter gets no special handling here. Every key
        /// runs only the wrong-field barcode check.
        /// </summary>
        private void edtKdv_KeyDown(object sender, KeyEventArgs e)
        {
            BarkodYanlisYerdeOkutuldu(sender);
        }

        /// <summary>
        /// Call this before showing the form. It scales the panels, places the form at the
        /// top-left, and sets the default combo choices, waybill number and checkbox defaults.
        /// </summary>
        public void Init()
        {// Burası sayfanın genel yüklenme zamanıdır.

            SrvLib.ScaleControl(this);
            SrvLib.ScaleControl(pnlGiris);
            SrvLib.ScaleControl(pnlBagliEvraklar);
            SrvLib.ScaleControl(pnlEvrak);
            SrvLib.ScaleControl(pnlEvrakBaslangic);
            SrvLib.ScaleControl(pnlEvrakSon);
            

            // The customer name field starts as the keyboard target.
            SrvLib.ActiveControl = edtCariAdi;
            
            
            this.Left = 0;
            this.Top = 0;

            // Index 0 of both combos means invoice and open sale, the cases that the save handler
            // maps to DESCRIPTION1 "Fatura" and PAYMENTTYPE 5000.
            cbislemtipi.SelectedIndex = 0;
            cbodemesekli.SelectedIndex = 0;

            //Çıkış İrsaliyesi & Çıkış İrsaliyesi İade 
            edtirsaliyeno.Text = SrvLib.XmlDegerAl("FisNo.xml", "CIKISIRSALIYESINO", "");
            
            // Print and single-scan defaults are switched on only when SYSTEM.XML stores exactly
            // "Checked".
            if (SrvLib.XmlDegerAl("SYSTEM.XML", "YAZDIRDEF", "") == "Checked")
                chYazdir.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.XML", "TEKOKUTDEF", "") == "Checked")
                cbTekOkut.Checked = true;
            // The comparison is against the exact text "Checked" as written; any other value skips
            // the lockdown.
            if (SrvLib.TamEkranWinMobile == "Checked")
            {
                
                // Any earlier lock is released before locking to this form's title.
                StartLock.Unlockdown();
                StartLock.Lockdown(this.Text);
            }
            
        }
        /// <summary>
        /// Ticks every row of the DataView's underlying table, including rows a filter might hide.
        /// </summary>
        private void btnSipSecTumu_Click(object sender, EventArgs e)
        {
            foreach (DataRow beslik in ((DataView)(dgBagliEvraklar.DataSource)).Table.Rows)
            {
                beslik["CHECKCOL"] = true;
            }
        }
        /// <summary>
        /// Clears the tick on every row of the same underlying table.
        /// </summary>
        private void btnSipSecHicbiri_Click(object sender, EventArgs e)
        {
            foreach (DataRow beslik in ((DataView)(dgBagliEvraklar.DataSource)).Table.Rows)
            {
                beslik["CHECKCOL"] = false;
            }
        }
        /// <summary>
        /// Loads an existing receipt for reprinting. It turns on edit mode, copies the chosen
        /// header row and all detail rows into drBaslik and dtFisDetay, and reads the account for
        /// its name and payment days. The account must exist, since row 0 of the lookup is read
        /// without a check.
        /// </summary>
        public void Edit(DataTable dtFB, DataTable dtFD, int selected, int transtype)
        {
            //Düzenleme kısmı drbaşlık datarow ve ddetase datarow doluyor ve burada kalemler gösteriyor ve edit yapınca aynı şekilde 
            //Kaydedip yazdırma işlemin sadece ekle
            btnFaturaKaydet.Text = "Yazdır";
            chYazdir.Checked = true;
            chYazdir.Visible = false;
            isEditing = true;
            YeniFiseBasla();

            // Values are copied into drBaslik with KarsilikliAlanYaz, so the save handler's edit
            // branch works on the loaded RECEIPTID.
            SrvLib.KarsilikliAlanYaz(dtFB.Rows[selected], drBaslik);

            for (int x = 0; x < dtFD.Rows.Count; x++)
            {
                drDetay = dtFisDetay.NewRow();
                SrvLib.KarsilikliAlanYaz(dtFD.Rows[x], drDetay);
                dtFisDetay.Rows.Add(drDetay);
            }

            dsTemp = SrvLib.CeGetDataTable("SELECT ACTID, ACTNAME,ACTNO, PAYMENTDAY FROM ACT WHERE COMPANYID = " + SrvLib.Companyid + " AND ACTID =" + drBaslik["ACTID"]);


            // ActId comes from the loaded header because no account is picked during editing.
            this.ActId = SrvLib.StrToInt(drBaslik["ACTID"].ToString()); //Düzenleme işleminde acttn seçimi yapılamayacağı için burada değeri atalım
            ActPaymentDay = SrvLib.StrToInt(dsTemp.Rows[0]["PAYMENTDAY"].ToString());//Ödeme vadesi 
            // Name, number, document type and depot are filled only for the listed transaction
            // types. Any other type leaves those controls as they are.
            switch (transtype)
            {
                case 101:
                case 102:
                case 103:
                case 104:
                case 201:
                case 202:
                case 203:
                case 204:
                case 302:
                case 303:
                    edtCariAdi.Text = dsTemp.Rows[0]["ACTNAME"].ToString();
                    edtCariNo.Text = dsTemp.Rows[0]["ACTNO"].ToString();
                    cbEvrakTuru.SelectedValue = drBaslik["RECEIPTTYPE"];//Bu SalesWayBillID'yi döndüren bir alan.
                    cbDepo.SelectedValue = drBaslik["DEPOTID"];
                    break;
            }//case
        }
        /// <summary>
        /// Any cell change flips the CHECKCOL of the table row at the grid's current index. This
        /// relies on the grid's row order matching dsBagliEvrakBaslikDetay.
        /// </summary>
        private void dgBagliEvraklar_CurrentCellChanged(object sender, EventArgs e)
        {
            Boolean durum = Boolean.Parse(dsBagliEvrakBaslikDetay.Rows[dgBagliEvraklar.CurrentRowIndex]["CHECKCOL"].ToString());
            dsBagliEvrakBaslikDetay.Rows[dgBagliEvraklar.CurrentRowIndex]["CHECKCOL"] = !durum;
        }
        /// <summary>
        /// Opens the collection form as a modal dialog for the current account. It is created on
        /// first use and prefilled with the account name, account number and grand total.
        /// </summary>
        private void btnTahsilat_Click(object sender, EventArgs e)
        {
            if (FRMCariTahsilat == null)
                FRMCariTahsilat = new frmCariTahsilat();

            FRMCariTahsilat.SrvLib = SrvLib;
            FRMCariTahsilat.ActId = ActId;

            using (DataTable dtact = SrvLib.CeGetDataTable("SELECT ACTNAME,ACTNO FROM ACT WHERE" + SrvLib.CompanyWhere() + " AND ACTID=" + ActId))//Cari Bilgilerini alıyoruz
            {
                if (dtact.Rows.Count > 0)
                {
                    // Chained assignments put the same name and number into all three tabs of the
                    // collection form.
                    FRMCariTahsilat.edtCariAdi.Text = FRMCariTahsilat.edtCariAdi2.Text = FRMCariTahsilat.edtCariAdi3.Text = dtact.Rows[0]["ACTNAME"].ToString();
                    FRMCariTahsilat.edtCariNo.Text = FRMCariTahsilat.edtCariNo2.Text = FRMCariTahsilat.edtCariNo3.Text = dtact.Rows[0]["ACTNO"].ToString();
                    // The cash, credit and cheque amount fields all start with the grand total
                    // shown on this form.
                    FRMCariTahsilat.edTutar.Text = lblGnlToplam.Text.ToString();
                    FRMCariTahsilat.edtKrediMiktar.Text = lblGnlToplam.Text.ToString();
                    FRMCariTahsilat.edTutarCek.Text = lblGnlToplam.Text.ToString();
                }
            }

            FRMCariTahsilat.isModal = true;

            FRMCariTahsilat.Init();
            FRMCariTahsilat.ShowDialog();
        }
        /// <summary>
        /// A correct terminal password turns off barcode-only account entry, hides the password
        /// button, shows both search buttons and restores a readable text colour.
        /// </summary>
        private void btnTermPass_Click(object sender, EventArgs e)
        {
            String Parametre = "";
            if (DalreRexRaporLib.InputBox.Show("Terminal Şifresini Giriniz", "&Şifre:", ref Parametre, true) == DialogResult.OK)
            {
                if (Parametre == SrvLib.TerminalPass)
                {
                    SrvLib.isACTNOFromBarkod = false;
                    btnTermPass.Visible = SrvLib.isACTNOFromBarkod;
                    btnCariAdiAra.Visible = !SrvLib.isACTNOFromBarkod;
                    btnCariNoAra.Visible = !SrvLib.isACTNOFromBarkod;
                    if (SrvLib.isACTNOFromBarkod)
                    {
                        edtCariNo.ForeColor = edtCariNo.BackColor;
                        edtCariNo.Focus();

                    }
                    else
                        edtCariNo.ForeColor = Color.Black;
                }
                else
                    SrvLib.MsgUyar("Şifre yanlış!");
            }
        }
        /// <summary>
        /// In barcode mode, Enter accepts the value only if it contains BarcodeActChar. The marker
        /// is removed and ACTNO is looked up, with single quotes doubled in the literal. A match
        /// sets ActId and the name and clears the field; no match only warns; a missing marker
        /// clears the field and warns.
        /// </summary>
        private void edtCariNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (SrvLib.isACTNOFromBarkod)
                    if (e.KeyCode == Keys.Enter)
                    {
                        if (edtCariNo.Text.IndexOf(SrvLib.BarcodeActChar) > -1)
                        {
                            edtCariNo.Text = edtCariNo.Text.Replace(SrvLib.BarcodeActChar, "");//Alfa karakterini kaldırıyoruz 
                            using (DataTable dt = SrvLib.CeGetDataTable("SELECT ACTID,ACTNAME,ACTNO FROM ACT WHERE" + SrvLib.CompanyWhere() + " AND ACTNO='" + edtCariNo.Text.Replace("'", "''") + "'"))
                            {
                                if (dt.Rows.Count > 0)
                                {
                                    ActId = SrvLib.StrToInt(dt.Rows[0]["ACTID"].ToString());
                                    edtCariAdi.Text = dt.Rows[0]["ACTNAME"].ToString();
                                    edtCariNo.Text = "";
                                }
                                else
                                    SrvLib.MsgUyar("Cari Tanım bulunamadı!");
                            }
                        }
                        else
                        {
                            edtCariNo.Text = "";
                            SrvLib.MsgUyar("Barkod Hatalı!");
                        }
                    } //if Enter
            }
            catch (Exception er)
            {
                SrvLib.WriteLog("edtCariNoKeydown" + er.Message, er);
                SrvLib.MsgUyar(er.Message);
            }
        }//edtCariNoKeydown
        /// <summary>
        /// Marks a text field as the keyboard target and clears the numeric target, so
        /// pcKlavye_Click_1 picks the text path.
        /// </summary>
        private void edtCariAdi_GotFocus(object sender, EventArgs e)
        {
            SrvLib.ActiveControl = (TextBox)sender; //Seçim İşlemi için 
            ActiveControlNumber = null;
        }
        /// <summary>
        /// The reverse of edtCariAdi_GotFocus: it clears the text target so the keyboard opens in
        /// numeric mode for this field.
        /// </summary>
        private void edtMiktar_GotFocus(object sender, EventArgs e)
        {
            SrvLib.ActiveControl = null;//Seçim İşlemi için 
            ActiveControlNumber = (TextBox)sender;


        }

    }//End of Form frmStokCariHar
}
