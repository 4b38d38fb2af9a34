using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using DalreRexRaporLib;

namespace dalreRex
{
    public partial class frmTransfer : System.Windows.Forms.Form
    {
        public lorvilioLib SrvLib;
        public DataView myDataView;
        public DataTable dtSecilenLotlar;
        public DataTable dtTransferFisi;
        public DataTable dsTemp;
        public DataTable dtFisBaslik;
        public DataTable dtFisDetay;
        public int SubeDepotId = 0;
        public int VReceiptType;
        public int VReceiptId = 0;
        public string VReceiptNo = "";
        public int StockId = 0;
        public bool MalKabul;
        private frmYazdir FRMYazdirFormu = null;

        public frmTransfer()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void edtBarkod_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    if (edtBarkod.Text.Length == 13 && SrvLib.MikBarBas.IndexOf(edtBarkod.Text.Substring(0, 2)) != -1)
                    {
                        edtMiktar.Text = (SrvLib.StrToFloat(edtBarkod.Text.Substring(7, 5)) / SrvLib.StrToInt(SrvLib.MikBarBolen)).ToString();
                        edtBarkod.Text = edtBarkod.Text.Substring(0, 7);
                    }
                    dsTemp = SrvLib.GetStockData(edtBarkod.Text, cbCikisDepo.SelectedValue.ToString());
                    lblUrunAdi.Text = "";
                    if (!SrvLib.KayitVarmi(dsTemp))
                    {
                        SrvLib.Ses_Cal("URUNY.wav");
                        SrvLib.MsgUyar("Ürün bulunamadı");
                        edtBarkod.Text = "";
                        edtBarkod.Focus();
                        return;
                    }
                    if (!SrvLib.LotluIslem)
                    {
                        if (dsTemp.Rows[0]["BARCODE"].ToString() != "")
                        {
                            edtBarkod.Text = dsTemp.Rows[0]["BARCODE"].ToString();
                        }
                        else
                        {
                            edtBarkod.Text = dsTemp.Rows[0]["STOCKNO"].ToString();
                        }
                    }
                    if (SrvLib.LotluIslem)
                    {
                        edtMiktar.Text = dsTemp.Rows[0]["QUANTITY"].ToString();
                    }
                    lblUrunAdi.Text = dsTemp.Rows[0]["STOCKNAME"].ToString();


                    if (cbTekOkut.Checked)
                    {
                        edtMiktar_KeyDown(sender, e);
                        
                    }
                    else
                    {
                        edtMiktar.Focus();
                    }
                    edtMiktar.SelectAll();
                    
                   
                }
            }
            catch (System.Data.SqlClient.SqlException x)
            {
                SrvLib.WriteLog("edtBarkod_KeyDown Sql : " + x.Message, x);
            }
            catch (System.Exception x)
            {
                SrvLib.WriteLog("edtBarkod_KeyDown: " + x.Message, x);
            }
        }

        private void frmTransfer_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                btnDuzelt.Visible = !SrvLib.LotluIslem;
                btndepobakiyelistoklar.Visible = !SrvLib.LotluIslem; 
                btnArttir.Visible = !SrvLib.LotluIslem;
                btnEksilt.Visible = !SrvLib.LotluIslem;
                SrvLib.CeComboDoldur(cbCikisDepo, "SELECT DEPOTID, DEPOTNAME FROM DEPOT WHERE COMPANYID = " + SrvLib.Companyid + " ORDER BY DEPOTNAME", "DEPOTNAME", "DEPOTID");
                SrvLib.CeComboDoldur(cbGirisDepo, "SELECT DEPOTID, DEPOTNAME FROM DEPOT WHERE COMPANYID = " + SrvLib.Companyid + " ORDER BY DEPOTNAME", "DEPOTNAME", "DEPOTID");
                if (cbGirisDepo.Items.Count > 0)
                {
                    cbGirisDepo.SelectedIndex = -1;
                }
                if (cbCikisDepo.Items.Count > 0)
                {
                    cbCikisDepo.SelectedIndex = -1;
                }
                string szSql = "SELECT DOCUMENTTYPEID, DOCUMENTTYPE + '-' + DESCRIPTION DOCUMENTTYPE  FROM DOCUMENTTYPE WHERE COMPANYID = " + SrvLib.Companyid + " AND ROOT = " + 304;
                if (SrvLib.SubeId > 0)
                {
                    szSql += " AND SUBEID = " + SrvLib.SubeId;
                }
                if (SrvLib.LotluIslem)
                {
                    szSql += " AND DOCUMENTTYPEID  NOT IN (SELECT DOCUMENTTYPEID FROM DOCUMENTTYPEACCESS WHERE COMPANYID=+" + SrvLib.Companyid + " AND USERID = " + SrvLib.UserId.ToString() + ") ";
                }
                szSql += " ORDER BY DOCUMENTTYPE";
                SrvLib.CeComboDoldur(cbEvrakTuru, szSql, "DOCUMENTTYPE", "DOCUMENTTYPEID");
                dtFisDetay = SrvLib.CeGetDataTable("SELECT ' ' SEND, A.STOCKID, A.UNITID,A.BARCODE, B.STOCKNAME,        A.DESCRIPTION, A.DEPOTIDEXIT, A.DEPOTIDENTRY,A.QUANTITY,A.GRAMS, A.TOTAL, A.PRICE,A.CURRCODE,A.CURRPRICE,A.CURRTOTAL,A.CURREXC,A.GRADEID  FROM STOCKTRANSRECITEM A, STOCK B WHERE 0 = 1");


                gdTransFisDetay.TableStyles.Clear();
                if (MalKabul)
                {
                    gdTransFisDetay.Name = "gdTransFisDetay_";
                }
                SrvLib.SetDataGrid(gdTransFisDetay, dtFisDetay);
                cbCikisDepo.Focus();
                cbEvrakTuru.Enabled = !MalKabul;
                cbCikisDepo.Enabled = !MalKabul;
                if (!SrvLib.LotluIslem)
                {
                    btnDuzelt.Visible = !MalKabul;
                }
                btnYeni.Visible = !MalKabul;
                btnMalKabul.Visible = MalKabul;
                lblMiktar.Visible = !MalKabul;
                edtMiktar.Visible = !MalKabul;

                cbTekOkut.Visible = !MalKabul;
                if (SrvLib.XmlDegerAl("SYSTEM.XML", "TEKOKUTDEF", "") == "Checked")
                {
                    cbTekOkut.Checked = true;
                }
                if (MalKabul)
                {
                    cbTekOkut.Checked = true;
                }

                if (SrvLib.SubeId > 0)
                {
                    dsTemp = SrvLib.CeGetDataTable("SELECT DEPOTID FROM SUBE WHERE COMPANYID = " + SrvLib.Companyid + " AND SUBEID = " + SrvLib.SubeId);
                    SubeDepotId = SrvLib.StrToInt(dsTemp.Rows[0]["DEPOTID"].ToString());
                    if (MalKabul)
                    {
                        cbGirisDepo.SelectedValue = SubeDepotId;
                    }
                    else
                    {
                        cbCikisDepo.SelectedValue = SubeDepotId;
                    }
                }
                EkranYenile();
                SrvLib.ScaleControl(this);
                SrvLib.SetGridColumnView(gdTransFisler);
                SrvLib.SetGridColumnView(gdTransFisDetay);
                SrvLib.ActiveControl = edtBarkod;
                Top = 0;
                Left = 0;
            }
            catch (System.Data.SqlClient.SqlException x)
            {
                SrvLib.WriteLog("frmTransfer_Load Sql : " + x.Message, x);
            }
            catch (System.Exception x)
            {
                SrvLib.WriteLog("frmTransfer_Load: " + x.Message, x);
            }
        }

        private void EkranYenile()
        {
            string szSql = "SELECT RECEIPTID, TRANSDATE, DESCRIPTION FROM STOCKTRANSREC WHERE COMPANYID = " + SrvLib.Companyid + " AND NOTENT = 1";
            if (!MalKabul)
            {
                szSql += " AND EDITDATE IS NULL ";
            }
            if (cbGirisDepo.SelectedIndex > -1)
            {
                szSql += " AND DEPOTIDENTRY = " + SrvLib.StrToInt(cbGirisDepo.SelectedValue.ToString());
            }
            if (cbCikisDepo.SelectedIndex > -1 & !MalKabul)
            {
                szSql += " AND DEPOTIDEXIT = " + SrvLib.StrToInt(cbCikisDepo.SelectedValue.ToString());
            }
            dtTransferFisi = SrvLib.CeGetDataTable(szSql);
            SrvLib.SetDataGrid(gdTransFisler, dtTransferFisi);
        }

        private void DetayAc()
        {
            try
            {
                SrvLib.PanelGoster(pnlDetay, pnlMain);
                edtBarkod.Focus();
            }
            catch (System.Data.SqlClient.SqlException x)
            {
                SrvLib.WriteLog("DetayAc Sql : " + x.Message, x);
            }
            catch (System.Exception x)
            {
                SrvLib.WriteLog("DetayAc: " + x.Message, x);
            }
        }
        private void btnYeni_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                VReceiptId = 0;
                if (cbCikisDepo.SelectedValue == null | cbGirisDepo.SelectedValue == null)
                {
                    SrvLib.MsgUyar("Eksik Bilgi");
                    return;
                }
                dtSecilenLotlar = SrvLib.CeGetDataTable("SELECT 0 STOCKID, 0 STOCKLOTSID, '                              ' LOTNO, 0.0 QUANTITY");
                dtSecilenLotlar.Rows.RemoveAt(0);
                SrvLib.tblAcceptChanges(dtSecilenLotlar);
                gdTransFisDetay.TableStyles.Clear();
                SrvLib.SetDataGrid(gdTransFisDetay, dtFisDetay);
                SrvLib.SetGridColumnView(gdTransFisDetay);
                DetayAc();
            }
            catch (System.Data.SqlClient.SqlException x)
            {
                SrvLib.WriteLog("btnYeni_Click Sql : " + x.Message, x);
            }
            catch (System.Exception x)
            {
                SrvLib.WriteLog("btnYeni_Click: " + x.Message, x);
            }
        }
        public void SetAltBilgi()
        {
            try
            {
                double Adet = 0;
                double SAdet = 0;
                int i = 0;
                int k = 0;
                for (i = 0; i < dtFisDetay.Rows.Count; i++)
                {
                    Adet = Adet + SrvLib.StrToFloat(dtFisDetay.Rows[i]["QUANTITY"].ToString());
                    if (dtFisDetay.Rows[i]["SEND"].ToString() == " ")
                    {
                        k = k + 1;
                    }
                    if (dtFisDetay.Rows[i]["SEND"].ToString() == "X")
                    {
                        SAdet = SAdet + SrvLib.StrToFloat(dtFisDetay.Rows[i]["QUANTITY"].ToString());
                    }
                }
                lblBarkodSayisi.Text = "Okutulan : " + dtFisDetay.Rows.Count.ToString();
                lblToplamMiktar.Text = "Miktar : " + Adet.ToString("###");
                if (MalKabul)
                {
                    lblBarkodSayisi.Text = "Seçilmeyen  : " + k;
                    lblToplamMiktar.Text = "Seçilen Miktar : " + SAdet.ToString("###");
                }
            }
            catch (System.Data.SqlClient.SqlException x)
            {
                SrvLib.WriteLog("SetAltBilgi Sql : " + x.Message, x);
            }
            catch (System.Exception x)
            {
                SrvLib.WriteLog("SetAltBilgi: " + x.Message, x);
            }
        }


        void MiktarTopla()
        {
            if (dtFisDetay.Rows.Count > 0)
            {
                lblmiktartoplam.Text = "Parça = " + dtFisDetay.Compute("SUM(GRAMS)", "").ToString() + " Miktar = " + dtFisDetay.Compute("SUM(QUANTITY)", "").ToString();
            }
        }

        public void edtMiktar_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int SatirNo;
            DataRow dr;
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    if (SrvLib.StrToFloat(edtMiktar.Text) <= 0)
                    {
                        return;
                    }
                    if (SrvLib.LotluIslem && SrvLib.StrToFloat(edtMiktar.Text) > SrvLib.FieldToFloat(dsTemp.Rows[0]["QUANTITY"]))
                    {
                        SrvLib.MsgUyar("Lot Miktarından Fazla Kayıt Giremezsiniz...");
                        edtMiktar.Text = dsTemp.Rows[0]["QUANTITY"].ToString();
                        return;
                    }
                    dsTemp = SrvLib.GetStockData(edtBarkod.Text, cbCikisDepo.SelectedValue.ToString());
                    lblUrunAdi.Text = "";
                    if (dsTemp.Rows.Count == 0)
                    {
                        SrvLib.MsgUyar("Ürün bulunamadı");
                        return;
                    }
                    if (!SrvLib.LotluIslem)
                    {
                        if (dsTemp.Rows[0]["BARCODE"].ToString() != "")
                        {
                            edtBarkod.Text = dsTemp.Rows[0]["BARCODE"].ToString();
                        }
                        else
                        {
                            edtBarkod.Text = dsTemp.Rows[0]["STOCKNO"].ToString();
                        }
                    }
                    SatirNo = -1;
                    for (int I = 0; I < dtFisDetay.Rows.Count; I++)
                    {
                        if (dtFisDetay.Rows[I]["BARCODE"].ToString() == edtBarkod.Text)
                        {
                            SatirNo = I;
                        }
                    }

                    if (MalKabul && SatirNo == -1)
                    {
                        SrvLib.MsgUyar("Ürün bulunamadı");
                        return;
                    }


                    if (SatirNo > -1)
                    {
                        dr = dtFisDetay.Rows[SatirNo];
                    }
                    else
                    {
                        dr = dtFisDetay.NewRow();
                    }
                    if (!MalKabul)
                    {
                        dr["BARCODE"] = edtBarkod.Text;
                        dr["STOCKID"] = dsTemp.Rows[0]["STOCKID"].ToString();
                        dr["STOCKNAME"] = dsTemp.Rows[0]["STOCKNAME"].ToString();
                        dr["UNITID"] = dsTemp.Rows[0]["UNITID"].ToString();
                        dr["DEPOTIDEXIT"] = cbCikisDepo.SelectedValue;
                        dr["DEPOTIDENTRY"] = cbGirisDepo.SelectedValue;
                        dr["QUANTITY"] = SrvLib.StrToFloat(dr["QUANTITY"].ToString()) + SrvLib.StrToFloat(edtMiktar.Text);
                        string VAciklama = "";
                        dr["CURREXC"] = 1;
                        dr["PRICE"] = SrvLib.GetFiyat(0, SrvLib.FieldToInt(dr["STOCKID"]), 304, SrvLib.StrToInt(cbEvrakTuru.SelectedValue.ToString()), ref VAciklama, ref VAciklama, ref VAciklama, ref VAciklama, ref VAciklama, ref VAciklama);
                        dr["TOTAL"] = SrvLib.FieldToFloat(dr["PRICE"]) * SrvLib.FieldToFloat(dr["QUANTITY"]);
                        dr["CURRPRICE"] = SrvLib.GetFiyat(0, SrvLib.FieldToInt(dr["STOCKID"]), 304, SrvLib.StrToInt(cbEvrakTuru.SelectedValue.ToString()), ref VAciklama, ref VAciklama, ref VAciklama, ref VAciklama, ref VAciklama, ref VAciklama);
                        dr["CURRTOTAL"] = SrvLib.FieldToFloat(dr["PRICE"]) * SrvLib.FieldToFloat(dr["QUANTITY"]);
                        dr["CURRCODE"] = SrvLib.SystemDoviz;
                        if (SatirNo > -1)
                        {
                            dr["GRAMS"] = SrvLib.FieldToInt(dr["GRAMS"]) + 1;
                        }
                        else
                        {
                            dr["GRAMS"] = 1;
                        }
                    }
                    else
                    {
                        dr["SEND"] = "X";
                    }

                    if (SatirNo == -1)
                    {
                        dtFisDetay.Rows.Add(dr);
                    }
                    SrvLib.tblAcceptChanges(dtFisDetay);
                    SrvLib.GridSonSatiraGit(gdTransFisDetay, dtFisDetay.Rows.Count - 1, Color.Red, Color.White);
                    if (dsTemp.Rows[0]["FOLLOWLOT"].ToString() == "True")
                    {
                        DataRow DRS = dtSecilenLotlar.NewRow();
                        DRS["STOCKID"] = dr["STOCKID"];
                        DRS["STOCKLOTSID"] = SrvLib.FieldToInt(dr["BARCODE"]);
                        DRS["QUANTITY"] = edtMiktar.Text;
                        dtSecilenLotlar.Rows.Add(DRS);
                    }
                    dtFisDetay.WriteXml(SrvLib.ProgramPath + "303LastDoc.xml");

                    edtBarkod.Text = "";
                    edtMiktar.Text = "1";
                    SetAltBilgi();
                    edtBarkod.Focus();
                    MiktarTopla();
                }
            }
            catch (System.Data.SqlClient.SqlException x)
            {
                SrvLib.WriteLog("edtMiktar_KeyDown Sql : " + x.Message, x);
            }
            catch (System.Exception x)
            {
                SrvLib.WriteLog("edtMiktar_KeyDown: " + x.Message, x);
            }
        }
        private void btnGeri_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (dtFisDetay.Rows.Count > 0 && !SrvLib.MsgSor("Kayıt Yapmadınız. Eminmisiniz"))
                {
                    return;
                }
                SrvLib.PanelGoster(pnlBaslik, pnlMain);
            }
            catch (System.Data.SqlClient.SqlException x)
            {
                SrvLib.WriteLog("btnGeri_Click Sql : " + x.Message, x);
            }
            catch (System.Exception x)
            {
                SrvLib.WriteLog("btnGeri_Click: " + x.Message, x);
            }
        }
        private void btnKaydet_Click(System.Object sender, System.EventArgs e)
        {
          if (dtFisDetay.Rows.Count == 0)
          {
              return;
          }
            bool YeniKayit = false;
            bool Kaydedildi = false;
            try
            {
                bool SatirVar = false;
                int I;
                if (MalKabul)
                {
                    for (I = 0; I < dtFisDetay.Rows.Count; I++)
                    {
                        if (dtFisDetay.Rows[I]["SEND"].ToString() == " ")
                        {
                            if (!SrvLib.MsgSor("Gelmeyen Mallar Var, Sıfırlanacak. Eminmisiniz"))
                            {
                                return;
                            }
                            SatirVar = true;
                            break;
                        }
                    }
                    if (SatirVar)
                    {
                        for (I = 0; I < dtFisDetay.Rows.Count; I++)
                        {
                            if (dtFisDetay.Rows[I]["SEND"].ToString() == " ")
                            {
                                dtFisDetay.Rows[I]["QUANTITY"] = 0;
                            }
                        }
                        SrvLib.tblAcceptChanges(dtFisDetay);
                    }
                }
                ArrayList Param = new ArrayList();
                string FisNo;
                if (VReceiptId == 0)
                {
                    YeniKayit = true;
                    FisNo = SrvLib.GetFisNoXml("304",true).ToString();
                    VReceiptId = SrvLib.CeGetTableMaxValue("STOCKTRANSREC", "RECEIPTID");
                    VReceiptType = 0;
                    if (cbEvrakTuru.SelectedIndex != -1)
                    {
                        VReceiptType = SrvLib.StrToInt(cbEvrakTuru.SelectedValue.ToString());
                    }
                    
                    VReceiptNo = SrvLib.CeGetLastEvrakFisNo(VReceiptType);
                    SrvLib.CeAddParams(Param, "COMPANYID", SrvLib.Companyid);
                    SrvLib.CeAddParams(Param, "CPERIODID", SrvLib.Cperiodid);
                    SrvLib.CeAddParams(Param, "RECEIPTID", VReceiptId);
                    SrvLib.CeAddParams(Param, "STATUS", 2);
                    SrvLib.CeAddParams(Param, "RECEIPTTYPE", VReceiptType);
                    SrvLib.CeAddParams(Param, "GROUPCODE", "TALEP");
                    SrvLib.CeAddParams(Param, "RECEIPTNO", FisNo);
                    SrvLib.CeAddParams(Param, "DOCUMENTNO", FisNo);
                    SrvLib.CeAddParams(Param, "DESCRIPTION", SrvLib.Deviceid + " Nolu Term. ");
                }
                SrvLib.CeAddParams(Param, "DEPOTIDEXIT", cbCikisDepo.SelectedValue);
                SrvLib.CeAddParams(Param, "DEPOTIDENTRY", cbGirisDepo.SelectedValue);
                SrvLib.CeAddParams(Param, "TRANSTYPE", 304);
                SrvLib.CeAddParams(Param, "TRANSDATE", SrvLib.GetDate());
                SrvLib.CeAddParams(Param, "INSERTUSERID", SrvLib.UserId);
                SrvLib.CeAddParams(Param, "INSERTDATE", SrvLib.GetDate());
                SrvLib.CeAddParams(Param, "NOTENT", !MalKabul);
                SrvLib.CeAddParams(Param, "APPROVE", !MalKabul);
                if (YeniKayit)
                {
                    SrvLib.CeInsertTable("STOCKTRANSREC", Param);
                }
                else
                {
                    SrvLib.CeUpdateTable("STOCKTRANSREC", Param, SrvLib.CompPeriodWhere() + " AND RECEIPTID = " + VReceiptId);
                }
                dtFisBaslik = SrvLib.CeGetDataTable("SELECT * FROM STOCKTRANSREC WHERE " + SrvLib.CompPeriodWhere() + " AND RECEIPTID = " + VReceiptId);
                if (!YeniKayit)
                {
                    SrvLib.CeRunCommand("DELETE STOCKTRANSRECITEM WHERE COMPANYID = " + SrvLib.Companyid + " AND RECEIPTID = " + VReceiptId);
                }
                for (int J = 0; J < dtFisDetay.Rows.Count; J++)
                {
                    Param.Clear();
                    SrvLib.CeAddParams(Param, "COMPANYID", SrvLib.Companyid);
                    SrvLib.CeAddParams(Param, "CPERIODID", SrvLib.Cperiodid);
                    SrvLib.CeAddParams(Param, "RECEIPTID", VReceiptId);
                    SrvLib.CeAddParams(Param, "DESCRIPTION", SrvLib.Deviceid + " Nolu Term. ");
                    SrvLib.CeAddParams(Param, "ITEMNO", J + 1);
                    SrvLib.CeAddParams(Param, "BARCODE", dtFisDetay.Rows[J]["BARCODE"].ToString());
                    SrvLib.CeAddParams(Param, "STOCKID", dtFisDetay.Rows[J]["STOCKID"].ToString());
                    SrvLib.CeAddParams(Param, "UNITID", dtFisDetay.Rows[J]["UNITID"].ToString());
                    SrvLib.CeAddParams(Param, "DEPOTIDEXIT", cbCikisDepo.SelectedValue);
                    SrvLib.CeAddParams(Param, "DEPOTIDENTRY", cbGirisDepo.SelectedValue);
                    SrvLib.CeAddParams(Param, "QUANTITY", SrvLib.FieldToFloat(dtFisDetay.Rows[J]["QUANTITY"]));
                    SrvLib.CeAddParams(Param, "CURREXC", SrvLib.FieldToFloat(dtFisDetay.Rows[J]["CURREXC"]));
                    SrvLib.CeAddParams(Param, "PRICE", SrvLib.FieldToFloat(dtFisDetay.Rows[J]["PRICE"]));
                    SrvLib.CeAddParams(Param, "CURRPRICE", SrvLib.FieldToFloat(dtFisDetay.Rows[J]["CURRPRICE"]));
                    SrvLib.CeAddParams(Param, "TOTAL", SrvLib.FieldToFloat(dtFisDetay.Rows[J]["TOTAL"]));
                    SrvLib.CeAddParams(Param, "CURRTOTAL", SrvLib.FieldToFloat(dtFisDetay.Rows[J]["CURRTOTAL"]));
                    SrvLib.CeAddParams(Param, "GRADEID", SrvLib.FieldToInt(dtFisDetay.Rows[J]["GRADEID"]));
                    if (dtFisDetay.Rows[J]["QUANTITY"].ToString() == "0")
                    {
                        SrvLib.CeAddParams(Param, "STATUS", 3);
                    }
                    else
                    {
                        SrvLib.CeAddParams(Param, "STATUS", 2);
                    }
                    SrvLib.CeInsertTable("STOCKTRANSRECITEM", Param);
                    dtFisDetay.Rows[J]["DEPOTIDEXIT"] = cbCikisDepo.SelectedValue;
                    dtFisDetay.Rows[J]["DEPOTIDENTRY"] = cbGirisDepo.SelectedValue;
                    SrvLib.tblAcceptChanges(dtFisDetay);
                }
                SrvLib.CeRunCommand("DELETE STOCKLOTSTRANS WHERE " + SrvLib.CompPeriodWhere() + " AND ROOT = 304 AND ROOTID = " + VReceiptId);
                for (int J = 0; J < dtSecilenLotlar.Rows.Count; J++)
                {
                    Param.Clear();
                    SrvLib.CeAddParams(Param, "COMPANYID", SrvLib.Companyid);
                    SrvLib.CeAddParams(Param, "CPERIODID", SrvLib.Cperiodid);
                    SrvLib.CeAddParams(Param, "ROOT", 304);
                    SrvLib.CeAddParams(Param, "ROOTID", VReceiptId);
                    SrvLib.CeAddParams(Param, "ROOTRECEIPTITEMNO", 1);
                    SrvLib.CeAddParams(Param, "ROOTRECEIPTNO", dtSecilenLotlar.Rows[J]["LOTNO"]);
                    SrvLib.CeAddParams(Param, "UNITIDTRANS", dtSecilenLotlar.Rows[J]["STOCKID"]);
                    SrvLib.CeAddParams(Param, "ROOTRECEIPTITEMNO", 1);
                    SrvLib.CeAddParams(Param, "STOCKLOTSID", dtSecilenLotlar.Rows[J]["STOCKLOTSID"]);
                    SrvLib.CeAddParams(Param, "TRANSDATE", SrvLib.GetDate());
                    SrvLib.CeAddParams(Param, "DEPOTID", cbCikisDepo.SelectedValue);
                    SrvLib.CeAddParams(Param, "QUANTITY", dtSecilenLotlar.Rows[J]["QUANTITY"]);
                    SrvLib.CeAddParams(Param, "QUANTITY2", 0);
                    SrvLib.CeAddParams(Param, "QUANTITY3", 0);
                    SrvLib.CeAddParams(Param, "ENTRYEXIT", 2);
                    SrvLib.CeInsertTable("STOCKLOTSTRANS", Param);
                }
                for (int J = 0; J < dtSecilenLotlar.Rows.Count; J++)
                {
                    Param.Clear();
                    SrvLib.CeAddParams(Param, "COMPANYID", SrvLib.Companyid);
                    SrvLib.CeAddParams(Param, "CPERIODID", SrvLib.Cperiodid);
                    SrvLib.CeAddParams(Param, "ROOT", 304);
                    SrvLib.CeAddParams(Param, "ROOTID", VReceiptId);
                    SrvLib.CeAddParams(Param, "ROOTRECEIPTITEMNO", 1);
                    SrvLib.CeAddParams(Param, "ROOTRECEIPTNO", dtSecilenLotlar.Rows[J]["LOTNO"]);
                    SrvLib.CeAddParams(Param, "UNITIDTRANS", dtSecilenLotlar.Rows[J]["STOCKID"]);
                    SrvLib.CeAddParams(Param, "ROOTRECEIPTITEMNO", 1);
                    SrvLib.CeAddParams(Param, "STOCKLOTSID", dtSecilenLotlar.Rows[J]["STOCKLOTSID"]);
                    SrvLib.CeAddParams(Param, "TRANSDATE", SrvLib.GetDate());
                    SrvLib.CeAddParams(Param, "DEPOTID", cbGirisDepo.SelectedValue);
                    SrvLib.CeAddParams(Param, "QUANTITY", dtSecilenLotlar.Rows[J]["QUANTITY"]);
                    SrvLib.CeAddParams(Param, "QUANTITY2", 0);
                    SrvLib.CeAddParams(Param, "QUANTITY3", 0);
                    SrvLib.CeAddParams(Param, "ENTRYEXIT", 1);
                    SrvLib.CeInsertTable("STOCKLOTSTRANS", Param);
                }
                for (int J = 0; J < dtFisDetay.Rows.Count; J++)
                {
                    SrvLib.StokHareketOlustur(304, VReceiptId, J + 1, false);
                    SrvLib.StokHareketOlustur(304, VReceiptId, J + 1, true);
                }
                Kaydedildi = true;
                if (chYazdir.Checked)
                {
                    if (FRMYazdirFormu == null)
                    {
                        FRMYazdirFormu = new frmYazdir();
                    }
                    FRMYazdirFormu.SrvLib = SrvLib;
                    FRMYazdirFormu.FormBilgileriOlustur(SrvLib.ProgramPath, "304", dtFisBaslik, dtFisDetay);
                    FRMYazdirFormu.Init();
                    FRMYazdirFormu.ShowDialog();
                }
                if (File.Exists(SrvLib.ProgramPath + "304LastDoc.xml"))
                {
                    File.Delete(SrvLib.ProgramPath + "304LastDoc.xml");
                }
                dtFisDetay.Clear();
                if (SrvLib.OnlineCalis)
                {
                    SrvLib.OnlineEntegrasyon(304, VReceiptId, "STOCKTRANSREC",false);
                }
                SrvLib.EvrakSendServer(this, "STOCKTRANSREC", "Transfer Fişleri");
                EkranYenile();
                btnGeri_Click(sender, e);
                SrvLib.HafizaTemizle();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                if (YeniKayit && !Kaydedildi)
                {
                    SrvLib.CeRunCommand("DELETE STOCKTRANSREC WHERE COMPANYID=" + SrvLib.Companyid + " AND RECEIPTID = " + VReceiptId);
                    SrvLib.CeRunCommand("DELETE STOCKTRANSRECITEM WHERE COMPANYID=" + SrvLib.Companyid + " AND RECEIPTID = " + VReceiptId);
                    VReceiptId = 0;
                }
                SrvLib.MsgUyar("btnKaydet_Click Sql : " + ex.Message);
            }
            catch (System.Exception ex)
            {
                if (YeniKayit && !Kaydedildi)
                {
                    SrvLib.CeRunCommand("DELETE STOCKTRANSREC WHERE COMPANYID=" + SrvLib.Companyid + " AND RECEIPTID = " + VReceiptId);
                    SrvLib.CeRunCommand("DELETE STOCKTRANSRECITEM WHERE COMPANYID=" + SrvLib.Companyid + " AND RECEIPTID = " + VReceiptId);
                    VReceiptId = 0;
                }
                SrvLib.MsgUyar("btnKaydet_Click: " + ex.Message);
            }

        }

        private void btnDuzelt_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (gdTransFisler.CurrentRowIndex == -1)
                {
                    SrvLib.MsgUyar("Transfer Fişi Seçiniz.");
                    return;
                }
                VReceiptId = SrvLib.StrToInt(dtTransferFisi.Rows[gdTransFisler.CurrentRowIndex]["RECEIPTID"].ToString());
                dtFisDetay = SrvLib.CeGetDataTable("SELECT ' ' SEND, A.STOCKID, A.UNITID, A.BARCODE, B.STOCKNAME,        A.DESCRIPTION, A.DEPOTIDEXIT, A.DEPOTIDENTRY, A.QUANTITY, A.GRAMS, A.TOTAL, A.PRICE,A.CURRCODE,A.CURREXC,A.CURRPRICE,A.CURRTOTAL,A.GRADEID  FROM STOCKTRANSRECITEM A, STOCK B WHERE A.COMPANYID = B.COMPANYID AND A.STOCKID = B.STOCKID  AND A.COMPANYID = " + SrvLib.Companyid + " AND A.RECEIPTID = " + VReceiptId);
                dtSecilenLotlar = SrvLib.CeGetDataTable("SELECT UNITIDTRANS STOCKID, STOCKLOTSID, ROOTRECEIPTNO LOTNO, QUANTITY FROM STOCKLOTSTRANS WHERE " + SrvLib.CompPeriodWhere() + " AND ROOT = 304 AND ROOTID = " + VReceiptId);
                if (dtFisDetay.Rows.Count > 0)
                {
                    cbGirisDepo.SelectedValue = SrvLib.StrToInt(dtFisDetay.Rows[0]["DEPOTIDENTRY"].ToString());
                    cbCikisDepo.SelectedValue = SrvLib.StrToInt(dtFisDetay.Rows[0]["DEPOTIDEXIT"].ToString());
                }
                gdTransFisDetay.TableStyles.Clear();
                if (MalKabul)
                {
                    gdTransFisDetay.Name = "gdTransFisDetay_";
                }
                SrvLib.SetDataGrid(gdTransFisDetay, dtFisDetay);
                if (MalKabul)
                {
                    gdTransFisDetay.Name = "gdTransFisDetay";
                }
                SetAltBilgi();
                DetayAc();
                SrvLib.SetGridColumnView(gdTransFisDetay);
            }
            catch (System.Data.SqlClient.SqlException x)
            {
                SrvLib.WriteLog("btnDuzelt_Click Sql : " + x.Message, x);
            }
            catch (System.Exception x)
            {
                SrvLib.WriteLog("btnDuzelt_Click: " + x.Message, x);
            }
        }

        private void btnKapat_Click(System.Object sender, System.EventArgs e)
        {
            SrvLib.WriteGridColumnView(gdTransFisler);
            SrvLib.WriteGridColumnView(gdTransFisDetay);
            Close();
        }

        private void cbEvrakTuru_SelectedValueChanged(object sender, EventArgs e)
        {
            if (MalKabul == true)
            {
                return;
            }
            if (cbEvrakTuru.SelectedIndex != -1)
            {
                dsTemp = SrvLib.CeGetDataTable("SELECT DEPOTID DEPOTIDEXIT, DEPOTIDENTRY  FROM DOCUMENTTYPE WHERE COMPANYID = " + SrvLib.Companyid + " AND DOCUMENTTYPEID = " + SrvLib.StrToInt(cbEvrakTuru.SelectedValue.ToString()));
                if (dsTemp.Rows.Count > 0)
                {
                    cbGirisDepo.SelectedValue = SrvLib.StrToInt(dsTemp.Rows[0]["DEPOTIDENTRY"].ToString());
                    cbCikisDepo.SelectedValue = SrvLib.StrToInt(dsTemp.Rows[0]["DEPOTIDEXIT"].ToString());
                }
            }
        }
        private void gdTransFisDetay_DoubleClick(object sender, System.EventArgs e)
        {
            string VStr;
            if (gdTransFisDetay.CurrentRowIndex > -1)
            {
                DataGridCell o;
                o = gdTransFisDetay.CurrentCell;
                if (o.ColumnNumber == 1)
                {
                    VStr ="";
                    if (InputBox.Show("Miktar Giriniz.", "&Miktar:", ref VStr, false) == System.Windows.Forms.DialogResult.OK)
                    {
                        if (SrvLib.StrToFloat(VStr) > 0)
                        {
                            dtFisDetay.Rows[gdTransFisDetay.CurrentCell.RowNumber]["QUANTITY"] = SrvLib.StrToFloat(VStr);
                        }
                    }
                    SrvLib.tblAcceptChanges(dtFisDetay);
                    edtBarkod.Focus();
                    MiktarTopla();
                    return;
                }
            }
            if (MalKabul && gdTransFisDetay.CurrentRowIndex > -1)
            {
                if (dtFisDetay.Rows[gdTransFisDetay.CurrentRowIndex]["SEND"].ToString() == " ")
                {
                    dtFisDetay.Rows[gdTransFisDetay.CurrentRowIndex]["SEND"] = "X";
                }
                else
                {
                    dtFisDetay.Rows[gdTransFisDetay.CurrentRowIndex]["SEND"] = " ";
                }
                SrvLib.tblAcceptChanges(dtFisDetay);
            }
            if (dtFisDetay.Rows.Count > 0 && gdTransFisDetay.CurrentRowIndex > -1 && SrvLib.MsgSor("Satır Silinecek Eminmisiniz?"))
            {
                dtFisDetay.Rows.RemoveAt(gdTransFisDetay.CurrentRowIndex);
                SrvLib.tblAcceptChanges(dtFisDetay);
            }
            SetAltBilgi();
        }
        public void showdepobakiye(string barcode)
        {
            System.Windows.Forms.KeyEventArgs e=     new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Return);
             object O=new object();

            frmUrunSorgula frmRaporSec = new frmUrunSorgula(); 
            frmRaporSec.edtBarkod.Text=barcode;
            frmRaporSec.SrvLib = SrvLib;
            frmRaporSec.edtBarkod_KeyDown(O, e);
            frmRaporSec.ShowDialog();
            frmRaporSec.Dispose();

           
            SrvLib.HafizaTemizle();
        }
        private void pcKlavye_Click_1(object sender, System.EventArgs e)
        {
            SrvLib.SetTusTakimi(this, SrvLib.ActiveControl);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            EkranYenile();
        }

        private void miSonFaturaKayitlari_Click(object sender, EventArgs e)
        {

        }

        private void cmMenu_Popup(object sender, EventArgs e)
        {

        }

        private void miSonFaturaKayitlari_Click_1(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(SrvLib.ProgramPath + "303LastDoc.xml"))
            {
                dtFisDetay.ReadXml(SrvLib.ProgramPath + "303LastDoc.xml");
            }
        }

        private void btnStokAra_Click(object sender, EventArgs e)
        {
            int DocTypeId = 0;
            try
            {
                DataTable dt = new DataTable();
                if (cbEvrakTuru.Items.Count > 0 && cbEvrakTuru.SelectedValue != null)
                {
                     DocTypeId=SrvLib.StrToInt(cbEvrakTuru.SelectedValue.ToString());
                }

                string STOCKNAME = SrvLib.AlanAraDataTable("STOCK", "STOCKNO;STOCKNAME;QREM;UNITNAME;DEPOTNO", "STOCKNAME", "40;180;40;40;30", "Stok No;Stok Adı;Bakiye;Birim;Depo", "STOCKNAME", "", false, false, ref dt, DocTypeId);
                if (dt.Rows.Count > 0)
                {                     
                    for (int I = 0; I < dt.Rows.Count; I++)
                    {
                        STOCKNAME = dt.Rows[I]["STOCKNAME"].ToString();
                        using (DataTable dstemp = SrvLib.CeGetDataTable("SELECT B.BARCODE,A.STOCKNAME,A.STOCKNO FROM STOCK A LEFT JOIN STOCKBARCODES B "+
                                                                               " ON A.COMPANYID = B.COMPANYID "+
                                                                               " AND A.STOCKID = B.STOCKID "+
                                                                               " WHERE A.STOCKNAME = '" + STOCKNAME.Replace("'", "''") + "' AND A." + SrvLib.CompanyWhere()))
                        {
                            if (SrvLib.KayitVarmi(dstemp))
                            {
                                if (dstemp.Rows[0]["BARCODE"].ToString() != "")
                                {
                                    edtBarkod.Text = dstemp.Rows[0]["BARCODE"].ToString();
                                }
                                else
                                {
                                    edtBarkod.Text = dstemp.Rows[0]["STOCKNO"].ToString();
                                }
                                lblUrunAdi.Text = dstemp.Rows[0]["STOCKNAME"].ToString();
                                edtMiktar.Text = dt.Rows[I]["QUANTITY"].ToString();
                                edtMiktar_KeyDown(sender, new KeyEventArgs(Keys.Enter));
                            }
                        }
                    }
                }
                else
                {

                    using (DataTable dstemp = SrvLib.CeGetDataTable("SELECT B.BARCODE,A.STOCKNAME,A.STOCKNO FROM STOCK A LEFT JOIN STOCKBARCODES B "+
                                                                               " ON A.COMPANYID = B.COMPANYID "+
                                                                               " AND A.STOCKID = B.STOCKID "+
                                                                               " WHERE A.STOCKNAME = '" + (STOCKNAME ?? "").Replace("'", "''") + "' AND A." + SrvLib.CompanyWhere()))
                    {
                        if (SrvLib.KayitVarmi(dstemp))
                        {
                            if (dstemp.Rows[0]["BARCODE"].ToString() != "")
                            {
                                edtBarkod.Text = dstemp.Rows[0]["BARCODE"].ToString();
                            }
                            else
                            {
                                edtBarkod.Text = dstemp.Rows[0]["STOCKNO"].ToString();
                            }
                            lblUrunAdi.Text = dstemp.Rows[0]["STOCKNAME"].ToString();

                            if (cbTekOkut.Checked)
                            {
                                edtMiktar_KeyDown(sender, new KeyEventArgs(Keys.Enter));
                            }
                            else
                            {
                                edtMiktar.Focus();
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }


        private void edtBarkod_GotFocus(object sender, EventArgs e)
        {
            SrvLib.ActiveControl = (TextBox)sender;
        }

        private void btnArttir_Click(object sender, EventArgs e)
        {
            if (gdTransFisDetay.CurrentRowIndex > -1 && dtFisDetay.Rows.Count > 0)
            {
                int I = gdTransFisDetay.CurrentRowIndex;
                if (sender == this.btnArttir)
                {
                    dtFisDetay.Rows[I]["QUANTITY"] = SrvLib.FieldToFloat(dtFisDetay.Rows[I]["QUANTITY"]) + 1;
                }
                else
                {
                    dtFisDetay.Rows[I]["QUANTITY"] = SrvLib.FieldToFloat(dtFisDetay.Rows[I]["QUANTITY"]) - 1;
                    
                }
                if (SrvLib.FieldToFloat(dtFisDetay.Rows[I]["QUANTITY"]) == 0)
                    {
                        dtFisDetay.Rows.RemoveAt(I);
                    }
                SrvLib.tblAcceptChanges(dtFisDetay); 
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (gdTransFisDetay.CurrentRowIndex != -1)
            {
                showdepobakiye(dtFisDetay.Rows[gdTransFisDetay.CurrentRowIndex]["STOCKID"].ToString());
            }
        }

        private void gdTransFisDetay_Click(object sender, EventArgs e)
        {
            if (dtFisDetay.Rows.Count > 0)
            {
                StockId = SrvLib.StrToInt(dtFisDetay.Rows[gdTransFisDetay.CurrentRowIndex]["STOCKID"].ToString());
            }
        }

        private void frmTransfer_Activated(object sender, EventArgs e)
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

        private void edtMiktar_KeyUp(object sender, KeyEventArgs e)
        {
            if (edtMiktar.Text.IndexOf('*') != -1)
            {
                edtMiktar.Text = edtMiktar.Text.Replace('*', '.');
                edtMiktar.Select(edtMiktar.Text.Length, 0);
            }
        }

        private void btndepobakiyelistoklar_Click(object sender, EventArgs e)
        {
            if (SrvLib.MsgSor("Depo Bakiyesi Olan Stoklar Aktarılsınmı ??"))
            {

                using (DataTable dtdepobakiye = SrvLib.CeGetDataTable("SELECT STOCKNO,BAKIYE FROM STOCK A ,STOCKDEPOTREM B " +
                              " WHERE A.COMPANYID=B.COMPANYID " +
                              " AND A.STOCKID=B.STOCKID" +
                              " AND B.BAKIYE>0 " +
                              " AND B.DEPOTID = " + cbCikisDepo.SelectedValue +
                              " AND A.COMPANYID=" + SrvLib.Companyid))
                {
                    if (SrvLib.KayitVarmi(dtdepobakiye))
                    {
                        for (int i = 0; i < dtdepobakiye.Rows.Count; i++)
                        {
                            edtBarkod.Text = dtdepobakiye.Rows[i]["STOCKNO"].ToString();
                            edtMiktar.Text =  dtdepobakiye.Rows[i]["BAKIYE"].ToString();

                            KeyEventArgs e1 =
                              new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Return);

                            edtMiktar_KeyDown(sender, e1);
                        }
                    }
                }
            }
        }

        private void label7_Click(object sender, EventArgs e)
        {

        }

        private void trxGradientObject1_Click(object sender, EventArgs e)
        {
            edtMiktar_KeyDown(edtMiktar, new KeyEventArgs(Keys.Enter));
        }

    }
}
