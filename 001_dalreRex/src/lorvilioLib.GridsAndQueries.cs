using System;
using System.Data;
using System.Windows.Forms;
using PrireRio;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Collections;
using LordaTia;
using System.IO;
using System.Drawing.Text;

public partial class lorvilioLib
{
    /// <summary>
    /// Builds the column layout for a grid the first time it is bound, then rebinds the data on
    /// every call. Any error is logged and swallowed, so callers never see an exception from here.
    /// </summary>
    public void SetDataGrid(DataGrid dgGrid, DataTable dtData)
    {
        try
        {
            if (dtData == null) return;
            myDataView = new DataView(dtData);

            // Styles and the CurrentCellChanged handler are added only when the grid has no table
            // style yet. Calling this again for the same grid therefore neither duplicates columns
            // nor attaches the handler twice.
            if (dgGrid.TableStyles.Count == 0)
            {
                dgGrid.CurrentCellChanged += new EventHandler(dataGridCurrentCellChanged);
                DataGridTableStyle ts1 = new DataGridTableStyle();
                // The style applies only if this name matches the bound table's name, so every
                // table passed here is expected to be named "Table".
                ts1.MappingName = "Table";
                dgGrid.TableStyles.Clear();
                if (dgGrid.Name == "dgStokFiyat")
                {
                    // Widths are designed for a 240-pixel grid and scaled to the real width. For
                    // example, a 480-pixel grid gives cc = 2, so 150 becomes 300.
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    KolonOlustur(ts1, "STOCKPRICETYPENAME", (int)(150 * cc), "Fiyat Tipi");
                    // The price column is added only when the table has one, so the same grid can
                    // show tables with or without prices.
                    if (dtData.Columns.IndexOf("PRICE") > -1) KolonOlustur(ts1, "PRICE", (int)(150 * cc), "Fiyat");
                }
                else if (dgGrid.Name == "dgStokBazindaSatis")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    KolonOlustur(ts1, "STOCKNAME", (int)(250 * cc), "Stok Adı");
                    KolonOlustur(ts1, "STOCKNO", (int)(150 * cc), "Stok No");
                    KolonOlusturNumeric(dgGrid, ts1, "IADE", (int)(60 * cc), "İade", "###,##0.00");
                    KolonOlusturNumeric(dgGrid, ts1, "SATIS", (int)(60 * cc), "Satış", "###,##0.00");
                }
                else if (dgGrid.Name == "dgKdv")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    // Unlike the other layouts, these widths are fixed pixels and do not scale
                    // with the grid width.
                    KolonOlustur(ts1, "Kdv", 40, "Kdv");
                    KolonOlusturNumeric(dgGrid, ts1, "Tutar", 60, "Tutar", "###,##0.00");
                }
                else if (dgGrid.Name == "dgCariEkstre")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    KolonOlusturTarih(dgGrid, ts1, "TRANSDATE", (int)(70 * cc), "Tarih");
                    KolonOlustur(ts1, "KAYNAK", (int)(60 * cc), "Kaynak");
                    KolonOlustur(ts1, "ROOTRECEIPTNO", (int)(60 * cc), "Fiş No");
                    KolonOlusturNumeric(dgGrid, ts1, "DEBIT", (int)(70 * cc), "Borç", "###,##0.00");
                    KolonOlusturNumeric(dgGrid, ts1, "CREDIT", (int)(70 * cc), "Alacak", "###,##0.00");
                    KolonOlusturNumeric(dgGrid, ts1, "BAKIYE", (int)(70 * cc), "Bakiye", "###,##0.00");
                    KolonOlustur(ts1, "BAKIYEADI", (int)(40 * cc), "");
                }
                else if (dgGrid.Name == "dgStokHareket")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    KolonOlustur(ts1, "STOCKNAME", (int)(100 * cc), "Stok Adı");
                    KolonOlusturNumeric(dgGrid, ts1, "QENTRY", (int)(40 * cc), "G.Mik.", "###,##0.##");
                    KolonOlusturNumeric(dgGrid, ts1, "QEXIT", (int)(40 * cc), "Ç.Mik.", "###,##0.##");
                    KolonOlusturNumeric(dgGrid, ts1, "PRICE", (int)(40 * cc), "Fiyat", "###,##0.##");
                }
                else if (dgGrid.Name == "dgStokEkstre")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    KolonOlusturTarih(dgGrid, ts1, "TRANSDATE", (int)(70 * cc), "Tarih");
                    KolonOlustur(ts1, "ACTNAME", (int)(60 * cc), "Cari");
                    KolonOlustur(ts1, "KAYNAK", (int)(60 * cc), "Kaynak");
                    KolonOlustur(ts1, "ROOTRECEIPTNO", (int)(60 * cc), "Fiş No");
                    KolonOlusturNumeric(dgGrid, ts1, "QENTRY", (int)(40 * cc), "G.Mik.", "###,##0.##");
                    KolonOlusturNumeric(dgGrid, ts1, "QEXIT", (int)(40 * cc), "Ç.Mik.", "###,##0.##");
                    KolonOlustur(ts1, "DEPOTNO", (int)(60 * cc), "Depo");
                    KolonOlusturNumeric(dgGrid, ts1, "PRICE", (int)(50 * cc), "Fiyat", "###,##0.00");
                    KolonOlusturNumeric(dgGrid, ts1, "TOTAL", (int)(50 * cc), "Toplam", "###,##0.00");
                    KolonOlusturNumeric(dgGrid, ts1, "BAKIYE", (int)(50 * cc), "Bakiye", "###,##0.00");
                }
                else if (dgGrid.Name == "dgKartSatislari")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    KolonOlustur(ts1, "BANKNAME", (int)(300 * cc), "Bankası");
                    KolonOlusturNumeric(dgGrid, ts1, "SATIS", (int)(100 * cc), "Tutar", "###,##0.00");
                }
                else if (dgGrid.Name == "dggiderdetay")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    KolonOlustur(ts1, "EXPREVNAME", (int)(300 * cc), "Gider");
                    KolonOlusturNumeric(dgGrid, ts1, "TOTAL", (int)(100 * cc), "Tutar", "###,##0.00");
                }
                else if (dgGrid.Name == "dgSatisFisBaslik")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    KolonOlustur(ts1, "DURUM", (int)(40 * cc), "Durum");
                    KolonOlustur(ts1, "RECEIPTNO", (int)(30 * cc), "Fiş No");
                    KolonOlustur(ts1, "INSERTDATE", (int)(80 * cc), "Tarih");
                    KolonOlustur(ts1, "ACTNAME", (int)(150 * cc), "Cari");
                    KolonOlustur(ts1, "EMPLOYEENAME", (int)(120 * cc), "Personel");
                    KolonOlusturNumeric(dgGrid, ts1, "QUANTITY", (int)(40 * cc), "Mik.", "###,###.#####");
                    KolonOlusturNumeric(dgGrid, ts1, "CASHTOTAL", (int)(40 * cc), "Nakit", "###,##0.00");
                    KolonOlusturNumeric(dgGrid, ts1, "BANKTOTAL", (int)(40 * cc), "Kart", "###,##0.00");
                    KolonOlusturNumeric(dgGrid, ts1, "TOTAL", (int)(40 * cc), "Toplam", "###,##0.00");
                    KolonOlusturNumeric(dgGrid, ts1, "DISCOUNTTOTAL1", (int)(40 * cc), "İndirim", "###,##0.00");
                }
                else if (dgGrid.Name == "dgSatisFisDetay")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    KolonOlustur(ts1, "DURUM", (int)(40 * cc), "Durum");
                    KolonOlustur(ts1, "RECEIPTNO", (int)(30 * cc), "Fiş No");
                    KolonOlustur(ts1, "ITEMNO", (int)(25 * cc), "Sıra No");
                    KolonOlustur(ts1, "TRANSDATE", (int)(50 * cc), "Tarih");
                    KolonOlustur(ts1, "ACTNAME", (int)(150 * cc), "Cari");
                    KolonOlustur(ts1, "EMPLOYEENAME", (int)(80 * cc), "Personel");
                    KolonOlustur(ts1, "STOCKNAME", (int)(100 * cc), "StokAd");
                    KolonOlustur(ts1, "STOCKNO", (int)(100 * cc), "StokNo");
                    KolonOlustur(ts1, "QUANTITY", (int)(40 * cc), "Mik.");
                    KolonOlusturNumeric(dgGrid, ts1, "PRICE", (int)(40 * cc), "Fiyat", "###,##0.00");
                    KolonOlusturNumeric(dgGrid, ts1, "TOTAL", (int)(40 * cc), "Tutar", "###,##0.00");
                }
                else if (dgGrid.Name == "grdStokHarFisDetay")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    KolonOlustur(ts1, "DESCRIPTION", (int)(95 * cc), "Stok Adı");
                    KolonOlustur(ts1, "QUANTITY", (int)(40 * cc), "Mik.");
                    KolonOlustur(ts1, "PRICE", (int)(40 * cc), "Fiyat");
                    KolonOlustur(ts1, "TOTAL", (int)(45 * cc), "Tutar");
                }
                else if (dgGrid.Name == "dgSecimList")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    // Column names and captions come from the data itself, so this grid needs a
                    // table with at least three columns.
                    KolonOlustur(ts1, dtData.Columns[0].ColumnName, (int)(80 * cc), dtData.Columns[0].Caption);
                    KolonOlustur(ts1, dtData.Columns[1].ColumnName, (int)(200 * cc), dtData.Columns[1].Caption);
                    KolonOlustur(ts1, dtData.Columns[2].ColumnName, (int)(120 * cc), dtData.Columns[2].Caption);
                }
                else if (dgGrid.Name == "dgFisDetay")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    KolonOlustur(ts1, "BARCODE", (int)(130 * cc), "Barkod");
                    KolonOlustur(ts1, "DESCRIPTION", (int)(250 * cc), "Stok Adı");
                    KolonOlusturNumeric(dgGrid, ts1, "QUANTITY", (int)(50 * cc), "Mik.", "###,###.#####");
                    KolonOlusturNumeric(dgGrid, ts1, "PRICE", (int)(60 * cc), "Fiyat", "###,##0.00");
                    KolonOlusturNumeric(dgGrid, ts1, "TOTAL", (int)(90 * cc), "Tutar", "###,##0.00");
                }
                else if (dgGrid.Name == "grdDepodakiLotlar" || dgGrid.Name == "grdSecilenLotlar")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    KolonOlustur(ts1, "LOTNO", (int)(165 * cc), "Lot No");
                    KolonOlusturNumeric(dgGrid, ts1, "QUANTITY", (int)(55 * cc), "Miktar", "###,###.#####");
                }
                else if (dgGrid.Name == "grdEtiket")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    KolonOlustur(ts1, "BARCODE", (int)(70 * cc), "Barkod");
                    KolonOlustur(ts1, "STOCKNAME", (int)(155 * cc), "Ürün Adı");
                    KolonOlusturNumeric(dgGrid, ts1, "PRICE", (int)(40 * cc), "Fiyat", "###,##0.00");
                }
                else if (dgGrid.Name == "grdSayimFisleri")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    KolonOlustur(ts1, "STOCKCOUNTID", (int)(50 * cc), "Fiş Ref.");
                    KolonOlustur(ts1, "TRANSDATE", (int)(100 * cc), "Tarih");
                    KolonOlustur(ts1, "DESCRIPTION", (int)(150 * cc), "Açıklama");
                }
                else if (dgGrid.Name == "grdTalepFisleri")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    KolonOlustur(ts1, "RECEIPTID", (int)(50 * cc), "Fiş Ref.");
                    KolonOlustur(ts1, "TRANSDATE", (int)(80 * cc), "Tarih");
                    KolonOlustur(ts1, "DESCRIPTION", (int)(150 * cc), "Açıklama");
                }
                else if (dgGrid.Name == "grdSayim")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    KolonOlustur(ts1, "STOCKNAME", (int)(180 * cc), "Ürün");
                    // This width is fixed at 100 pixels and, unlike the name column beside it,
                    // does not scale.
                    KolonOlusturNumeric(dgGrid, ts1, "QUANTITYCOUNT", 100, "Miktar", "###,###.#####");
                }
                else if (dgGrid.Name == "grdTalep")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    KolonOlustur(ts1, "STOCKNAME", (int)(180 * cc), "Ürün");
                    KolonOlusturNumeric(dgGrid, ts1, "QUANTITY", (int)(50 * cc), "Miktar", "###,###.#####");
                }
                else if (dgGrid.Name == "grdSayimOnline")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    KolonOlustur(ts1, "STOCKNAME", (int)(190 * cc), "Ürün");
                    KolonOlusturNumeric(dgGrid, ts1, "STOCKLOTSID", (int)(140 * cc), "LotRef", "#");
                    KolonOlusturNumeric(dgGrid, ts1, "QUANTITYCOUNT", (int)(100 * cc), "Miktar", "###,###.#####");
                }
                else if (dgGrid.Name == "dgArama")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    KolonOlustur(ts1, "ACTNAME", (int)(150 * cc), "Cari Adı");
                }
                else if (dgGrid.Name == "gdTransFisler")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    KolonOlustur(ts1, "RECEIPTID", (int)(150 * cc), "Fiş Ref.");
                    KolonOlustur(ts1, "TRANSDATE", (int)(180 * cc), "Tarih");
                    KolonOlustur(ts1, "DESCRIPTION", (int)(1355 * cc), "Açıklama");
                }
                else if (dgGrid.Name == "gdTransFisDetay")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    KolonOlustur(ts1, "STOCKNAME", (int)(150 * cc), "Stok Adı");
                    KolonOlustur(ts1, "QUANTITY", (int)(50 * cc), "Mik.");
                    KolonOlusturNumeric(dgGrid, ts1, "PRICE", (int)(50 * cc), "Fiyat", "###,##0.00");
                    KolonOlusturNumeric(dgGrid, ts1, "TOTAL", (int)(70 * cc), "Tutar", "###,##0.00");
                }
                else if (dgGrid.Name == "gdTransFisDetay_")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    KolonOlustur(ts1, "SEND", (int)(110 * cc), "");
                    KolonOlustur(ts1, "STOCKNAME", (int)(1100 * cc), "Stok Adı");
                    KolonOlusturNumeric(dgGrid, ts1, "QUANTITY", (int)(50 * cc), "Mik.", "###,###.#####");
                    KolonOlusturNumeric(dgGrid, ts1, "PRICE", (int)(50 * cc), "Fiyat", "###,##0.00");
                    KolonOlusturNumeric(dgGrid, ts1, "TOTAL", (int)(70 * cc), "Tutar", "###,##0.00");
                }
                else if (dgGrid.Name == "grdSecilenTemp")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    KolonOlustur(ts1, "STOCKNO", (int)(80 * cc), "Stok No");
                    KolonOlustur(ts1, "STOCKNAME", (int)(100 * cc), "Stok Adı");
                    KolonOlusturNumeric(dgGrid, ts1, "QUANTITY", (int)(40 * cc), "Mik.", "###,###.#####");
                    KolonOlusturNumeric(dgGrid, ts1, "PRICE", (int)(40 * cc), "Fiyat", "###,###.#####");
                }
                else if (dgGrid.Name == "grdUrunList")
                {
                    float cc = (dgGrid.Width / (float)ProjeEkranWidth);

                    KolonOlustur(ts1, "STOCKNO", (int)(140 * cc), "Stok No");
                    KolonOlustur(ts1, "STOCKNAME", (int)(300 * cc), "Stok Adı");
                    KolonOlusturNumeric(dgGrid, ts1, "PRICE", (int)(170 * cc), "Fiyat", "###,##0.00");
                    KolonOlustur(ts1, "UNITNAME", (int)(170 * cc), "Birim");
                    KolonOlustur(ts1, "BARCODE", (int)(150 * cc), "BarkodNo");
                }
                // A grid whose name matches none of the branches still gets an empty style mapped
                // to "Table".
                dgGrid.TableStyles.Add(ts1);
            }
            else
            {
                // On rebinding, any hosted edit controls left visible from the previous data are
                // hidden first.
                SetDataGridEditControlHide(dgGrid);
            }

            dgGrid.DataSource = myDataView;
            // CurrentRowIndex is -1 when no row is current, for example on first binding, so
            // selection then starts at row 0.
            if (dgGrid.CurrentRowIndex == -1)
                GridRowSelect(dgGrid, 0);
            else
                GridRowSelect(dgGrid, dgGrid.CurrentRowIndex);

        }
        catch (Exception e)
        {
            WriteLog("SetDataGrid Hata : "+ e.Message, e);
        }
    }

    /// <summary>
    /// Hides the hosted control of every custom column in the first table style. Grids without
    /// styles are left alone, and errors are ignored.
    /// </summary>
    public void SetDataGridEditControlHide(DataGrid dgGrid)
    {
        try
        {
            if (dgGrid.TableStyles.Count == 0)
                return;

            for (int i = 0; i < dgGrid.TableStyles[0].GridColumnStyles.Count; i++)
            {
                if (dgGrid.TableStyles[0].GridColumnStyles[i] is trxDataGridCustomColumnBase)
                {
                    (dgGrid.TableStyles[0].GridColumnStyles[i] as trxDataGridCustomColumnBase).HostedControl.Hide();
                }
            }

        }
        catch
        {
        }
    }

    /// <summary>
    /// Fills a combo from the local database. The data source is cleared before Items.Clear,
    /// because the item list cannot be changed while the combo is bound.
    /// </summary>
    public void CeComboDoldur(ComboBox cbCombo, string VSql, string DisplayMember, string ValueMember)
    {
        cbCombo.DataSource = null;
        cbCombo.Items.Clear();
        DataTable dt = new DataTable();
        dt = CeGetDataTable(VSql);
        cbCombo.DisplayMember = DisplayMember;
        cbCombo.ValueMember = ValueMember;
        cbCombo.DataSource = dt;
    }

    /// <summary>
    /// Fills a combo from the central database. The combo is unbound first, so it stays empty if
    /// the connection cannot be made.
    /// </summary>
    public void ComboDoldur_(ComboBox cbCombo, string VSql, string DisplayMember, string ValueMember)
    {
        cbCombo.DataSource = null;
        if (Connectdb())
        {
            DataTable dt = new DataTable();
            dt = GetDataTable_(VSql);
            cbCombo.DisplayMember = DisplayMember;
            cbCombo.ValueMember = ValueMember;
            cbCombo.DataSource = dt;
        }
    }

    /// <summary>
    /// Reads the whole file into memory at once. The length is cast to int, so the file must be
    /// under 2 GB.
    /// </summary>
    private byte[] ReadFile(string sPath)
    {
        byte[] data = null;
        // Open file for reading
        System.IO.FileInfo fileInfo = new System.IO.FileInfo(sPath);
        long numBytes = fileInfo.Length;
        System.IO.FileStream fStream = new System.IO.FileStream(sPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
        System.IO.BinaryReader br = new System.IO.BinaryReader(fStream);
        data = br.ReadBytes((int)numBytes);
        fStream.Close();
        br.Close();
        fStream.Dispose();

        return data;
    }

    public void LoadFont()
    {

    }

    public DataTable CeGetDataTableForParams(string sqlCommand, ArrayList SqlParams)
    {
        return CeLib.CeGetDataTableForParams(sqlCommand, SqlParams);
    }

    /// <summary>
    /// Only the name and value are carried over. A null list is returned as null.
    /// </summary>
    public ArrayList ConvertSqlCeParamToSqlParam(ArrayList SqlCeParams)
    {
        if (SqlCeParams == null)
            return SqlCeParams;
        ArrayList ret = new ArrayList();
        foreach (SqlCeParameter ceParam in SqlCeParams)
        {
            SqlParameter param = new SqlParameter();
            param.ParameterName = ceParam.ParameterName;
            param.Value = ceParam.Value;
            ret.Add(param);
        }
        return ret;
    }

    /// <summary>
    /// The reverse conversion. Again, only the name and value are copied.
    /// </summary>
    public ArrayList ConvertSqlParamToSqlCeParam(ArrayList SqlParams)
    {
        ArrayList ret = new ArrayList();
        foreach (SqlParameter param in SqlParams)
        {
            SqlCeParameter ceParam = new SqlCeParameter();
            ceParam.ParameterName = param.ParameterName;
            ceParam.Value = param.Value;
            ret.Add(ceParam);
        }
        return ret;
    }

    /// <summary>
    /// Runs a query against the central database and returns its first result table. Every failure
    /// is logged together with the SQL text and then rethrown as a plain Exception that carries
    /// only the message.
    /// </summary>
    public DataTable GetDataTableForParams_(string sqlCommand, ArrayList SqlParams)
    {
        using (DataSet dsTemp = new DataSet())
        {
            using (SqlDataAdapter SqlDataAdapter = new SqlDataAdapter())
            {
                using (SqlCommand command = CreateCommand(sqlCommand, SqlParams))
                {
                    try
                    {
                        SqlDataAdapter.SelectCommand = command;
                        SqlDataAdapter.Fill(dsTemp);
                        return dsTemp.Tables[0];
                    }
                    catch (SqlException sqlex)
                    {
                        WriteLog("DataTable getirmede hata Sql : "+sqlCommand+" = " + sqlex.Message, sqlex);
                        throw new Exception(sqlex.Message);
                    }
                    catch (InvalidOperationException ioe)
                    {
                        WriteLog("Dataset getirmede hata IOE : "+sqlCommand+" = " + ioe.Message, ioe);
                        throw new Exception(ioe.Message);
                    } 
                    catch (Exception ex)
                    {
                        WriteLog("Dataset getirmede hata : " + sqlCommand + " = " + ex.Message, ex);
                        throw new Exception(ex.Message);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Builds a bracketed, comma-separated list of the distinct non-empty values of a column. For
    /// example, rows A, B, A give "[A],[B]".
    /// </summary>
    public string SetPivotSqlIn(string tablename, string Column)
    {
        string ret = "";
        DataTable dt = new DataTable();
        dt = CeGetDataTable("SELECT  " + Column + " FROM " + tablename);
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // Empty values are skipped so that no "[]" entry is produced.
            if (dt.Rows[i][Column].ToString() == "")
                continue; ;
            // A value is skipped when it is already an entry in the list built so far.
            if (ret.Contains("[" + dt.Rows[i][Column].ToString() + "]"))
                continue;
            ret = ret + "[" + dt.Rows[i][Column].ToString() + "]";
            if (i != dt.Rows.Count - 1)
            {
                ret = ret + ",";
            }
        }
        // Skipped rows near the end can leave a trailing comma, which is removed here.
        if (ret.Length > 0 && ret.Substring(ret.Length - 1, 1) == ",")
            ret = ret.Substring(0, ret.Length - 1);
        return ret;
    }

    public void RunPorcTable(int COMPANYIDSENDER, int CPERIODIDSENDER
     , int RECEIPTIDSENDER, string TableName)
    {
        string cmd = String.Concat("IF EXISTS ( SELECT  *\r\n            FROM sys.objects\r\n            WHERE   object_id = OBJECT_ID(N'[VE_"
        , TableName
        , "]')\r\n                    AND type IN(N'P', N'PC') )\r\n                    begin\r\n                    exec proc  VE_"
        , TableName
        , " "
        , COMPANYIDSENDER
        , ","
        , CPERIODIDSENDER
        , ","
        , RECEIPTIDSENDER
        , "end");
    }

    public DataTable CeGetDataTable(string sqlCommand)
    {
        // Turns a bare EKLE column in a select list into an empty string literal with that name,
        // so the query works on the local database.
        sqlCommand = sqlCommand.Replace(",EKLE", ",'' EKLE");
        return CeGetDataTableForParams(sqlCommand,null);
    }

    public DataTable GetDataTable_(string sqlCommand)
    {
        return GetDataTableForParams_(sqlCommand,null);
    }

    public string getstringValue(string sqlstring)
    {
        using (DataTable dt = GetDataTable_(sqlstring))
        {
            if (KayitVarmi(dt)){
            return dt.Rows[0][0].ToString();
            }
            else{
            return "";
            }
        }
    }

    /// <summary>
    /// Returns "" when the query gives no row and "0" when it gives a database null. Otherwise the
    /// raw value is returned.
    /// </summary>
    public object GetScalarValue(string sqlString)
    {
        SqlCommand com = CreateCommand(sqlString, null);
        object ret = com.ExecuteScalar();
        if (ret == null)
            return "";
        if (ret.GetType() == typeof(DBNull))
            return "0";
        else
            return ret;
    }

    private bool hasActiveConnection()
    {
        return (dbGlobal != null && dbGlobal.State == ConnectionState.Open);
    }

    public void AddParameterValue(string p)
    {
        throw new Exception("The method or operation is not implemented.");
    }

    /// <summary>
    /// Returns the next integer key, one above the current maximum. Online mode asks the server
    /// instead. It returns -1 on failure, so callers must check for that before using the value.
    /// </summary>
    public int CeGetTableMaxValue(string tblname, string fieldname)
    {
        if (OnlineCalis)
        {
            return this.GetTableMaxValue_(tblname, fieldname);
        }
        try
        {
            int ret = 0;
            DataTable dt = CeGetDataTable("SELECT MAX(" + fieldname + ") MAXVALUE FROM " + tblname);
            if (dt.Rows.Count == 0)
            {
                // When no row comes back, numbering starts at 1.
                ret = 1;
            }
            else
            {
                ret = StrToInt(dt.Rows[0]["MAXVALUE"].ToString()) + 1;
            }
            return ret;
        }
        catch (SqlException sqlex)
        {
            WriteLog("GetTableMaxValue Sql : " + sqlex.Message, sqlex);
        }
        catch (Exception ex)
        {
            WriteLog("GetTableMaxValue: " + ex.Message, ex);
        }
        return -1;
    }

    public int GetTableMaxValue_(string tblname, string fieldname)
    {
        try
        {
            // The server procedure returns the next value through its output parameter, which the
            // final SELECT exposes as column ID.
            String sqlstr = "DECLARE @ID INT \n EXEC DBO.GETTABLEMAXVALUE @TBLNAME, @FIELDNAME, @ID OUTPUT \n SELECT @ID ID ";
            ArrayList sqlParams = new ArrayList();
            // Null names are sent as empty strings, so that a parameter value is always present.
            sqlParams.Add(new SqlParameter("@TBLNAME", (object)(tblname ?? "")));
            sqlParams.Add(new SqlParameter("@FIELDNAME", (object)(fieldname ?? "")));
            using (DataTable dt = GetDataTableForParams_(sqlstr, sqlParams))
            {
                return StrToInt(dt.Rows[0]["ID"].ToString());
            }
        }
        catch (SqlException sqlex)
        {
            WriteLog("GetTableMaxValue Sql : " + sqlex.Message, sqlex);
        }
        catch (Exception ex)
        {
            WriteLog("GetTableMaxValue: " + ex.Message, ex);
        }
        return -1;
    }

    /// <summary>
    /// 2343 = 2344  "0007KA57" => "0007KA58" 
    /// </summary>
    /// <param name="tmpNo"></param>
    /// <returns></returns>
    public string GetNextNo(string tmpNo)
    {
        // Increments the trailing number of a code and keeps its prefix. "0007KA57" becomes
        // "0007KA58". With "A09", the scan takes "9" and stops at the 0, because a 0 is accepted
        // only as the last character. That gives "A" + "0" + "10", and because the number grew by
        // one digit, the 0 in front of it is dropped, giving "A10".
        string ret;
        string tmp = "";
        string ToPlace = "";
        int _pos = tmpNo.Length;
        for(; _pos > 0 ; _pos--)
        {
            if (tmpNo[_pos-1].ToString() == "1" ||
                tmpNo[_pos-1].ToString() == "2" ||
                tmpNo[_pos-1].ToString() == "3" ||
                tmpNo[_pos-1].ToString() == "4" ||
                tmpNo[_pos-1].ToString() == "5" ||
                tmpNo[_pos-1].ToString() == "6" ||
                tmpNo[_pos-1].ToString() == "7" ||
                tmpNo[_pos-1].ToString() == "8" ||
                tmpNo[_pos-1].ToString() == "9" ||
                (tmpNo.Length == _pos && tmpNo[_pos-1].ToString() == "0" )
                )
            {
                tmp = tmpNo[_pos-1]+tmp;
            }
            else
            {
                break;;
            }
        }
        // ret holds everything before the trailing digits. If there are no trailing digits, the
        // input is returned unchanged.
        ret = tmpNo.Substring(0, _pos);

        if (tmp != "")
        {
            ToPlace = Convert.ToString(StrToInt(tmp) + 1);
        }

        // When the increment adds a digit, such as 9 to 10, one leading zero from the prefix is
        // consumed so that the overall length stays the same.
        if (ret != "" && ToPlace.Length > tmp.Length && ret[ret.Length - 1] == Convert.ToChar("0"))
            ret = ret.Substring(0, ret.Length - 1);
        return ret + ToPlace;
    }
   
    /// <summary>
    /// Returns the next code after the largest existing one. It returns "00000001" when there is
    /// none, and "" on error.
    /// </summary>
    public string GetTableMaxNo(string tblname, string fieldname,string WhereString)
    {
        try
        {
            DataTable dt;
            string sqlstr,ret,_max;
            ret = "";
            if (WhereString == "")
            {
                sqlstr = "SELECT MAX("+fieldname+") MAXFIELD  FROM "+tblname+" (NOLOCK) ";
                // Only the longest values are compared, so that the string MAX behaves like a
                // numeric one. For example, "10" beats "9" because "9" is shorter and is excluded.
                sqlstr = sqlstr+" WHERE LEN("+fieldname+") = (SELECT MAX(LEN("+fieldname+")) FROM "+tblname+" (NOLOCK) )";
            }
            else
            {
                sqlstr = "SELECT MAX("+fieldname+") MAXFIELD  FROM "+tblname+" (NOLOCK) WHERE "+WhereString;
                sqlstr = sqlstr+" AND LEN("+fieldname+") = (SELECT MAX(LEN("+fieldname+")) FROM "+tblname+" (NOLOCK) WHERE "+WhereString+")";
            }
            dt = CeGetDataTable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                ret = GetNextNo(dt.Rows[0]["MAXFIELD"].ToString());
            }
            else
                ret = "";
            if (ret == "")
                ret = "00000001";
            _max = ret;
            return _max;
        }
        catch (SqlException sqlex)
        {
            WriteLog("GetTableMaxNo Sql : " + sqlex.Message,sqlex);
        }
        catch (Exception ex)
        {
            WriteLog("GetTableMaxNo: " + ex.Message, ex);
        }
        return "";
    }

    /// <summary>
    /// Returns today's date with no time part. If the date text cannot be parsed back, the full
    /// date and time are returned instead.
    /// </summary>
    public DateTime GetDate()
    {
        DateTime ret = GetDateTime();
        try
        {
            ret = StrToDateTime(ret.ToShortDateString());
        }
        catch { }
        return ret;
    }

    public DateTime GetDateTime()
    {
        DateTime dt = DateTime.Now;
        // Drops the milliseconds. For example, 10:15:30.457 becomes 10:15:30.000.
        return dt.AddMilliseconds(-1 * dt.Millisecond);
    }

    /// <summary>
    /// Records how far the server's UTC clock is ahead of the device's UTC clock, in seconds. It
    /// does nothing when there is no server connection.
    /// </summary>
    public void SetServerSnFarki()
    {
        if (!ServerBaglantisiVar())
            return;
        try
        {
            DataTable dt = GetDataTable_("SELECT DATEPART(YEAR, GETUTCDATE()) YIL, DATEPART(MONTH, GETUTCDATE()) AY, DATEPART(DAY, GETUTCDATE()) GUN, DATEPART(HOUR, GETUTCDATE()) SAAT, DATEPART(MINUTE, GETUTCDATE()) DK, DATEPART(SECOND, GETUTCDATE()) SN");
            // The server time is rebuilt from whole parts, so it carries no milliseconds. The
            // offset can therefore be off by up to one second.
            DateTime sDt = new DateTime(StrToInt(dt.Rows[0]["YIL"].ToString()), StrToInt(dt.Rows[0]["AY"].ToString()), StrToInt(dt.Rows[0]["GUN"].ToString()), StrToInt(dt.Rows[0]["SAAT"].ToString()), StrToInt(dt.Rows[0]["DK"].ToString()), StrToInt(dt.Rows[0]["SN"].ToString()));
            // A year of 2009 or earlier is treated as an invalid server clock and is not used.
            if (sDt.Year > 2009)
            {
                // A positive value means the server is ahead of the device. For example, server
                // 12:00:10 against device 12:00:00 gives 10.
                ServerSnFarki = (sDt - DateTime.UtcNow).TotalSeconds;
                ServerZaman = sDt;
                ServerZamanAldi = true;
            }
            else
            {
                ServerZamanAldi = false;
            }
        }
        catch
        {
            // On any failure the offset is reset to zero and local time is used as the server
            // time.
            ServerZamanAldi = false;
            ServerSnFarki = 0;
            ServerZaman = DateTime.Now;
        }
    }
}
