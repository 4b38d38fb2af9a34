using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace dalreRex
{
    public partial class frmPaketleme : Form
    {
        private void frmPaketleme_Load(object sender, EventArgs e)
        {
            try
            {
                btnFaturaOlustur.Visible = SrvLib.isFaturaButonGoster == "1";
                btnPaketSIL.Visible = SrvLib.isPaketSilButonGoster == "1";

                if (SrvLib.ServerBaglantisiVar())
                {
                    ArrayList Prms = new ArrayList();
                    SrvLib.AddParams_(Prms, "COMPANYID", SrvLib.Companyid);

                    // The third column (DEPOTNO) is what btnSevkiyat/btnFaturaOlustur read as the
                    // depot name. Each combo gets its own table so their selections stay apart.
                    DataTable dtDepo = SrvLib.GetDataTableForParams_("SELECT DEPOTID, DEPOTNAME, DEPOTNO FROM DEPOT WHERE COMPANYID = @COMPANYID ORDER BY DEPOTNAME", Prms);
                    ComboBagla(cbDepoC, dtDepo, "DEPOTNAME", "DEPOTID");
                    ComboBagla(cbDepoG, dtDepo.Copy(), "DEPOTNAME", "DEPOTID");

                    Prms.Clear();
                    SrvLib.AddParams_(Prms, "COMPANYID", SrvLib.Companyid);
                    SrvLib.AddParams_(Prms, "ROOT", 101);
                    SrvLib.AddParams_(Prms, "ROOTFIELD", "GROUPCODE");
                    ComboBagla(cbGrupKod, SrvLib.GetDataTableForParams_("SELECT CODE, DESCRIPTION FROM GLBSPECDEF WHERE COMPANYID = @COMPANYID AND ROOT = @ROOT AND ROOTFIELD = @ROOTFIELD ORDER BY CODE", Prms), "DESCRIPTION", "CODE");

                    // Package document types (root 8081): their series numbers the packages.
                    Prms.Clear();
                    SrvLib.AddParams_(Prms, "COMPANYID", SrvLib.Companyid);
                    SrvLib.AddParams_(Prms, "ROOT", root);
                    ComboBagla(cbEvrakTuru, SrvLib.GetDataTableForParams_("SELECT DOCUMENTTYPEID, DOCUMENTTYPE + '-' + DESCRIPTION DOCUMENTTYPE FROM DOCUMENTTYPE WHERE COMPANYID = @COMPANYID AND ROOT = @ROOT ORDER BY DOCUMENTTYPE", Prms), "DOCUMENTTYPE", "DOCUMENTTYPEID");
                    cbEvrakTuru_SelectedIndexChanged(cbEvrakTuru, EventArgs.Empty);
                }
                else
                    SrvLib.MsgUyar("İşleme Devam Edebilmeniz için Ana Makine bağlantısı gerekiyor!");

                SrvLib.PanelGoster(pnlCari, pnlMain);
                SrvLib.ScaleControl(this);
                Top = 0;
                Left = 0;
                edtCariNo.Focus();
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("frmPaketleme_Load: " + ex.Message, ex);
                SrvLib.MsgUyar(ex.Message);
            }
        }

        private void ComboBagla(ComboBox cbCombo, DataTable dt, string DisplayMember, string ValueMember)
        {
            cbCombo.DataSource = null;
            cbCombo.DisplayMember = DisplayMember;
            cbCombo.ValueMember = ValueMember;
            cbCombo.DataSource = dt;
        }

        /// <summary>
        /// The document type's series carries the depots: DEPOTID is the exit depot, and an entry
        /// depot (DEPOTIDENTRY) means packaging moves the stock there, so invoices then ship from it.
        /// </summary>
        private void cbEvrakTuru_SelectedIndexChanged(object sender, EventArgs e)
        {
            int depoC = 0;
            int depoG = 0;
            if (cbEvrakTuru.SelectedValue != null && SrvLib.ServerBaglantisiVar())
            {
                ArrayList Prms = new ArrayList();
                SrvLib.AddParams_(Prms, "COMPANYID", SrvLib.Companyid);
                SrvLib.AddParams_(Prms, "DOCUMENTTYPEID", SrvLib.StrToInt(cbEvrakTuru.SelectedValue.ToString()));
                using (DataTable dt = SrvLib.GetDataTableForParams_("SELECT DEPOTID, DEPOTIDENTRY FROM DOCUMENTTYPE WHERE COMPANYID = @COMPANYID AND DOCUMENTTYPEID = @DOCUMENTTYPEID", Prms))
                {
                    if (dt.Rows.Count > 0)
                    {
                        depoC = SrvLib.StrToInt(dt.Rows[0]["DEPOTID"].ToString());
                        depoG = SrvLib.StrToInt(dt.Rows[0]["DEPOTIDENTRY"].ToString());
                    }
                }
            }
            if (depoC > 0)
                cbDepoC.SelectedValue = depoC;
            else
                cbDepoC.SelectedIndex = -1;
            if (depoG > 0)
                cbDepoG.SelectedValue = depoG;
            else
                cbDepoG.SelectedIndex = -1;
            // Without a depot in the series the user picks the exit depot himself.
            cbDepoC.Enabled = depoC == 0;
            doPaketStokhareket = cbDepoG.SelectedIndex != -1;
        }

        private void edtCariAdi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnCariAdiAra_Click(btnCariAdiAra, null);
            }
        }

        private void gridASBaslik_Click(object sender, EventArgs e)
        {
            SecimDegistir(gridASBaslik, dsAcikSiparisBaslik);
        }

        private void gridSeciliSiparisler_Click(object sender, EventArgs e)
        {
            SecimDegistir(gridSeciliSiparisler, dsSeciliSiparisListe);
        }

        /// <summary>
        /// A tap on a row's "Seç" cell flips its CHECKCOL. Like the rest of the form, the grid's
        /// CurrentRowIndex indexes the table directly.
        /// </summary>
        private void SecimDegistir(DataGrid grid, DataTable dt)
        {
            if (dt == null || grid.TableStyles.Count == 0 || grid.CurrentRowIndex < 0 || grid.CurrentRowIndex >= dt.Rows.Count)
                return;
            int kolon = grid.CurrentCell.ColumnNumber;
            if (kolon < grid.TableStyles[0].GridColumnStyles.Count && grid.TableStyles[0].GridColumnStyles[kolon].MappingName == "CHECKCOL")
            {
                DataRow dr = dt.Rows[grid.CurrentRowIndex];
                dr["CHECKCOL"] = dr["CHECKCOL"].ToString() == "True" ? "False" : "True";
            }
        }

        private void trxGradientObject1_Click(object sender, EventArgs e)
        {
            if (dsSeciliSiparisListe == null)
                return;
            for (int i = 0; i < dsSeciliSiparisListe.Rows.Count; i++)
            {
                dsSeciliSiparisListe.Rows[i]["CHECKCOL"] = "False";
            }
        }

        private void trxGradientObject2_Click(object sender, EventArgs e)
        {
            if (dsSeciliSiparisListe == null)
                return;
            for (int i = 0; i < dsSeciliSiparisListe.Rows.Count; i++)
            {
                dsSeciliSiparisListe.Rows[i]["CHECKCOL"] = "True";
            }
        }

        private void cbTekOkut_Click(object sender, EventArgs e)
        {
            // Changing the mode drops a scan that was still waiting for its quantity.
            miktarIcinRow = null;
            MiktarIcinslotsID = 0;
            MiktarIcinfollowlot = 0;
            MiktarIcinSeriNo = 0;
            edtMiktar.Text = "1";
            edtBarkod.Focus();
        }

        private void edtMiktar_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    btnKayitEkle_Click(btnKayitEkle, null);
                }
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("edtMiktarKeydown" + ex.Message, ex);
            }
        }

        private void btnPaketOlustur_Click(object sender, EventArgs e)
        {
            if (dsPaketDetay == null || dsPaketDetay.Rows.Count == 0)
            {
                SrvLib.MsgUyar("Öncelikle pakete ürün okutmalısınız!");
                edtBarkod.Focus();
                return;
            }
            if (!SrvLib.ServerBaglantisiVar())
            {
                SrvLib.MsgUyar("İşleme Devam Edebilmeniz için Ana Makine bağlantısı gerekiyor!");
                return;
            }

            int houseIdFrom = -1;
            int houseIdTo = -1;
            if (cbDepoC.SelectedIndex != -1)
                houseIdFrom = (int)cbDepoC.SelectedValue;
            if (cbDepoG.SelectedIndex != -1)
                houseIdTo = (int)cbDepoG.SelectedValue;
            if (doPaketStokhareket && houseIdFrom == -1)
            {
                SrvLib.MsgUyar("Lütfen çıkış depo belirleyiniz!");
                return;
            }

            int arpdocumentid = 0;
            if (cbEvrakTuru.Items.Count > 0)
                arpdocumentid = SrvLib.StrToInt(cbEvrakTuru.SelectedValue.ToString());

            try
            {
                SrvLib.BeginTransaction();
                string paketNo = "";
                int paketid = SrvLib.PaketOlustur(dsPaketDetay, ref paketNo, root, houseIdFrom, houseIdTo, arpdocumentid, doPaketStokhareket);
                if (paketid > 0)
                {
                    SrvLib.CommitTransaction();
                    dsPaketListesiBaslik.Rows.Add(new object[] { paketid, paketNo, ActId, dsPaketDetay.Rows[0]["SIPID"], dsPaketDetay.Rows[0]["ITEMNO"] });
                    dsPaketDetay.Clear();
                    SatirToplamGoster();
                    if (SrvLib.MsgSor("Etiket yazdırmak istiyormusunuz?"))
                    {
                        EtiketYaz(paketid);
                    }
                }
                else
                {
                    SrvLib.RollBackTransaction();
                    SrvLib.MsgUyar("Paket Oluşturmada Hata!");
                }
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("PaketOlustur" + ex.Message, ex);
                SrvLib.RollBackTransaction();
                SrvLib.MsgUyar("Paket Oluşturmada Hata!");
            }
            edtBarkod.Focus();
        }

        private void btnIrsaliyeOlustur_Click(object sender, EventArgs e)
        {
            if (dsPaketListesiBaslik != null && dsPaketListesiBaslik.Rows.Count > 0)
            {
                SrvLib.BeginTransaction();

                int warehouseId = -1;
                string warehousename = "0";

                if (doPaketStokhareket == false)
                {
                    if (cbDepoC.SelectedIndex != -1)
                    {
                        warehouseId = (int)cbDepoC.SelectedValue;
                        warehousename = ((DataRowView)cbDepoC.Items[cbDepoC.SelectedIndex])[2].ToString();
                    }
                }
                else if (cbDepoG.SelectedIndex != -1)
                {
                    warehouseId = (int)cbDepoG.SelectedValue;
                    warehousename = ((DataRowView)cbDepoG.Items[cbDepoG.SelectedIndex])[2].ToString();
                }

                int sevkiyatid = SrvLib.PaketSevkiyatOlustur(dsPaketListesiBaslik, warehouseId, warehousename, ActId, 15075);
                if (sevkiyatid == 0)
                {
                    SrvLib.RollBackTransaction();
                    SrvLib.MsgUyar("Sevkiyat oluşturmada hata");
                    return;
                }

                // The combo holds package document types; 0 lets the delivery note take the
                // default root-102 type or the RECEIPTNO_102 counter instead of the package series.
                if (SrvLib.PaketIrsaliyeOlustur(dsPaketListesiBaslik, sevkiyatid, ActId, 0, warehouseId, dsSeciliSiparisListe) == 0)
                {
                    SrvLib.RollBackTransaction();
                    SrvLib.MsgUyar("İrsaliye oluşturmada hata");
                    return;
                }
                SrvLib.CommitTransaction();
                dsPaketListesiBaslik.Clear();
                SrvLib.MsgUyar("İşlem Başarılı", true);
                if (recordedInSql != "")
                {
                    SiparisListeRefresh(recordedInSql);
                    SeciliSiparisListesiolustur();
                }
                SrvLib.PanelGoster(pnlSeciliSiparis, pnlMain);
                edtCariAdi.Focus();
                hazirpaketbulundu = false;
            }
            else
            {
                SrvLib.MsgUyar("Öncelikle paket oluşturmanız gerekli!");
                edtBarkod.Focus();
            }
        }

        /// <summary>
        /// Looks the scanned text up on the server: stock barcode, then stock number, then (numeric
        /// text) serial id in STOCKSERIES, then lot id in STOCKLOTS for lot terminals. Returns the
        /// STOCKID, or 0 when nothing matches or the serial already sits in an active package.
        /// </summary>
        public int GetStockId(string barkod, ref string stokAdi, ref int stockLotRef, ref int stockFollowLot, ref string stockNo, ref int stockSeriNo)
        {
            if (barkod == null || barkod.Trim() == "")
                return 0;

            ArrayList Prms = new ArrayList();
            SrvLib.AddParams_(Prms, "COMPANYID", SrvLib.Companyid);
            SrvLib.AddParams_(Prms, "BARCODE", barkod);

            DataTable dt = SrvLib.GetDataTableForParams_("SELECT A.STOCKID, A.STOCKNO, A.STOCKNAME, A.FOLLOWLOT, 0 AS STOCKLOTSID, 0 AS STOCKSERIESID FROM STOCK A, STOCKBARCODES B " +
                " WHERE A.COMPANYID = B.COMPANYID AND A.STOCKID = B.STOCKID AND B.COMPANYID = @COMPANYID AND B.BARCODE = @BARCODE", Prms);
            if (dt.Rows.Count == 0)
                dt = SrvLib.GetDataTableForParams_("SELECT A.STOCKID, A.STOCKNO, A.STOCKNAME, A.FOLLOWLOT, 0 AS STOCKLOTSID, 0 AS STOCKSERIESID FROM STOCK A WHERE A.COMPANYID = @COMPANYID AND A.STOCKNO = @BARCODE", Prms);

            int id;
            if (dt.Rows.Count == 0 && int.TryParse(barkod, out id) && id > 0)
            {
                SrvLib.AddParams_(Prms, "ID", id);
                dt = SrvLib.GetDataTableForParams_("SELECT A.STOCKID, A.STOCKNO, A.STOCKNAME, A.FOLLOWLOT, 0 AS STOCKLOTSID, S.STOCKSERIESID FROM STOCK A, STOCKSERIES S " +
                    " WHERE A.COMPANYID = S.COMPANYID AND A.STOCKID = S.STOCKID AND S.COMPANYID = @COMPANYID AND S.STOCKSERIESID = @ID", Prms);
                if (dt.Rows.Count == 0 && SrvLib.LotluIslem)
                    dt = SrvLib.GetDataTableForParams_("SELECT A.STOCKID, A.STOCKNO, A.STOCKNAME, A.FOLLOWLOT, L.STOCKLOTSID, 0 AS STOCKSERIESID FROM STOCK A, STOCKLOTS L " +
                        " WHERE A.COMPANYID = L.COMPANYID AND A.STOCKID = L.STOCKID AND L.COMPANYID = @COMPANYID AND L.STOCKLOTSID = @ID", Prms);
            }

            using (dt)
            {
                if (dt.Rows.Count == 0)
                    return 0;
                DataRow dr = dt.Rows[0];
                if (SrvLib.StrToInt(dr["STOCKSERIESID"].ToString()) > 0 && !isKontrolSeriNolupaket(dr))
                    return 0;

                stokAdi = dr["STOCKNAME"].ToString();
                stockNo = dr["STOCKNO"].ToString();
                stockLotRef = SrvLib.StrToInt(dr["STOCKLOTSID"].ToString());
                stockSeriNo = SrvLib.StrToInt(dr["STOCKSERIESID"].ToString());
                stockFollowLot = (dr["FOLLOWLOT"].ToString() == "True" || dr["FOLLOWLOT"].ToString() == "1") ? 1 : 0;
                return SrvLib.StrToInt(dr["STOCKID"].ToString());
            }
        }

        /// <summary>
        /// Prints the package label (ZPL, UTF-8): package number, customer, date, the 16-digit
        /// package barcode that edtBarkod reads back (8081 + id + 000000) and the package lines.
        /// The port is the branch's COMPORTLIST entry, else SrvLib.yaziciPortNo; a "COMn" name goes
        /// through spBarkodYazici, any other name is a device or file path written directly (relative to ProgramPath).
        /// </summary>
        public void EtiketYaz(int packageId)
        {
            try
            {
                ArrayList Prms = new ArrayList();
                SrvLib.AddParams_(Prms, "COMPANYID", SrvLib.Companyid);
                SrvLib.AddParams_(Prms, "CPERIODID", SrvLib.Cperiodid);
                SrvLib.AddParams_(Prms, "PPACKAGEID", packageId);

                StringBuilder etiket = new StringBuilder("^XA^CI28");
                using (DataTable dt = SrvLib.GetDataTableForParams_("SELECT P.PPACKAGENO, P.TRANSDATE, A.ACTNO, A.ACTNAME FROM PPACKAGE P LEFT OUTER JOIN VE_ACT A ON A.COMPANYID = P.COMPANYID AND A.ACTID = P.ACTID " +
                    " WHERE P.COMPANYID = @COMPANYID AND P.CPERIODID = @CPERIODID AND P.PPACKAGEID = @PPACKAGEID", Prms))
                {
                    if (dt.Rows.Count == 0)
                    {
                        SrvLib.MsgUyar("Paket bulunamadı!");
                        return;
                    }
                    object tarih = dt.Rows[0]["TRANSDATE"];
                    string tarihStr = tarih is DateTime ? ((DateTime)tarih).ToString("dd.MM.yyyy") : tarih.ToString();
                    EtiketSatir(etiket, 20, 40, "Paket No: " + dt.Rows[0]["PPACKAGENO"]);
                    EtiketSatir(etiket, 70, 28, dt.Rows[0]["ACTNO"] + " " + dt.Rows[0]["ACTNAME"]);
                    EtiketSatir(etiket, 105, 28, "Tarih: " + tarihStr);
                }
                etiket.Append("^FO30,145^BY2^BCN,90,Y,N,N^FD" + root.ToString() + packageId.ToString("000000") + "000000^FS");

                int y = 270;
                using (DataTable dt = SrvLib.GetDataTableForParams_("SELECT STOCKNO, STOCKNAME, SUM(QUANTITY) AS QUANTITY FROM VE_PPACKAGEITEM " +
                    " WHERE COMPANYID = @COMPANYID AND CPERIODID = @CPERIODID AND PPACKAGEID = @PPACKAGEID GROUP BY STOCKNO, STOCKNAME ORDER BY STOCKNO", Prms))
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        EtiketSatir(etiket, y, 24, dt.Rows[i]["STOCKNAME"] + "  x " + SrvLib.StrToFloat(dt.Rows[i]["QUANTITY"].ToString()));
                        y += 30;
                    }
                }
                etiket.Append("^XZ\r\n");
                byte[] veri = Encoding.UTF8.GetBytes(etiket.ToString());

                string port = SrvLib.yaziciPortNo;
                if (SrvLib.CeTabloVarmi("COMPORTLIST"))
                {
                    ArrayList CePrms = new ArrayList();
                    SrvLib.CeAddParams(CePrms, "SUBEID", SrvLib.SubeId);
                    using (DataTable dtPort = SrvLib.CeGetDataTableForParams("SELECT COMPORT FROM COMPORTLIST WHERE SUBEID = @SUBEID", CePrms))
                    {
                        if (dtPort.Rows.Count > 0 && dtPort.Rows[0]["COMPORT"].ToString().Trim() != "")
                            port = dtPort.Rows[0]["COMPORT"].ToString().Trim();
                    }
                }

                if (port.StartsWith("COM", StringComparison.OrdinalIgnoreCase))
                {
                    spBarkodYazici.PortName = port.TrimEnd(':');
                    spBarkodYazici.Open();
                    try
                    {
                        spBarkodYazici.Write(veri, 0, veri.Length);
                    }
                    finally
                    {
                        spBarkodYazici.Close();
                    }
                }
                else
                {
                    using (FileStream fs = new FileStream(Path.IsPathRooted(port) ? port : SrvLib.ProgramPath + port, FileMode.OpenOrCreate, FileAccess.Write))
                    {
                        if (fs.CanSeek)
                            fs.Seek(0, SeekOrigin.End);
                        fs.Write(veri, 0, veri.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("EtiketYaz" + ex.Message, ex);
                SrvLib.MsgUyar("Etiket yazdırmada hata!\n" + ex.Message);
            }
        }

        private void EtiketSatir(StringBuilder etiket, int y, int boy, string metin)
        {
            // ^ and ~ start ZPL commands, so they cannot appear in field data.
            etiket.Append("^FO30," + y + "^A0N," + boy + "," + boy + "^FD" + metin.Replace("^", " ").Replace("~", " ") + "^FS");
        }
    }
}
