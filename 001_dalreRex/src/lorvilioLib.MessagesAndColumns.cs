/*
 * Partial lorvilioLib members that look up a bank key number, copy a device's receipt counters
 * from one ELTERMINALI read into an ELTERMINALI update, build DataGrid column styles and show
 * modal message dialogs. The column builders each create a column style, set its mapping, width,
 * header and format, and append it to the caller's DataGridTableStyle; a failure is logged rather
 * than thrown. Every dialog method reuses one FRMUyari form, creating it on first use and
 * reconfiguring it before each ShowDialog, so settings one call leaves on the form can carry into
 * the next. The queries go through helper methods that take the SQL text and, where needed, an
 * ArrayList of parameters.
 */
using log4net;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;

#region Using Generals

#endregion

#region AccountUser
#endregion

public partial class lorvilioLib
{
#region Fields

/// <summary>
/// Returns TUSNO from the first POSKREDITUS row matching the current company, the given branch and
/// the bank, or 1 when none matches; the finally block disposes the table even on the early return.
/// </summary>
private int GetBankTusNo(int BankId, int VSubeID)
{
    DataTable VTable = GetDataTable_("SELECT TUSNO FROM POSKREDITUS WHERE COMPANYID=" + Companyid + " AND SUBEID=" + VSubeID + " AND BANKID=" + BankId);
    try
    {
        if (VTable.Rows.Count > 0)
            return FieldToInt(VTable.Rows[0][0]);
    }
    finally
    {
        if (VTable != null)
            VTable.Dispose();
    }
    return 1;
}
#endregion

#region SYVIVO

/// <summary>
/// Copies LASTRECEIPTNO and LASTRECEIPTNOEAR from the ELTERMINALI row of this device into the row
/// with the same terminal number and company. It does nothing unless EIslemler is true and the name
/// is exactly "INVOICE" (case-sensitive). Any failure is rethrown with the msg_hataolustu prefix
/// and the original exception as inner.
/// </summary>
public void SetServerEIslemLastNo(string VTableName)
{
    try
    {
        if (EIslemler)
        {
            ArrayList Parametreler = new ArrayList();
            if (VTableName == "INVOICE")
            {
                // The same list is used for both statements, so it is emptied before each set of
                // parameters.
                Parametreler.Clear();
                CeAddParams(Parametreler, "ELTERMINALINO", Deviceid);
                DataTable VTable = CeGetDataTableForParams("SELECT LASTRECEIPTNO, LASTRECEIPTNOEAR FROM ELTERMINALI WHERE ELTERMINALINO =@ELTERMINALINO", Parametreler);
                using (VTable)
                {
                    if (KayitVarmi(VTable))
                    {
                        Parametreler.Clear();
                        AddParams_(Parametreler, "ELTERMINALINO", Deviceid);
                        AddParams_(Parametreler, "COMPANYID", Companyid);
                        // Both counters are passed as strings; a DBNull value becomes an empty
                        // string.
                        AddParams_(Parametreler, "LASTRECEIPTNO", VTable.Rows[0]["LASTRECEIPTNO"].ToString());
                        AddParams_(Parametreler, "LASTRECEIPTNOEAR", VTable.Rows[0]["LASTRECEIPTNOEAR"].ToString());
                        RunCommand_("UPDATE ELTERMINALI SET LASTRECEIPTNO=@LASTRECEIPTNO,"
                                            +"LASTRECEIPTNOEAR=@LASTRECEIPTNOEAR "
                                            +" WHERE COMPANYID=@COMPANYID "
                                            +"AND ELTERMINALINO=@ELTERMINALINO"
                                            , Parametreler);
                    }
                }
            }
        }
    }
    catch (Exception e)
    {
       throw new Exception(msg.msg_hataolustu + e.Message, e);
    }
}

private void SendDosyaYazarKasa(string TableName, string RECEIPTID)
{
}

#endregion

#region Teksis

/// <summary>
/// Builds a two-state, centered checkbox column with white alternating rows and "-Boş-" for null,
/// using the same settings as KolonOlusturCheckBox.
/// </summary>
public void CheckBoxKolonOlustur(DataGrid grid, DataGridTableStyle ts1, string KolonAdi, int Genislik, string Baslik)
{
    try
    {
        Color DcolumnRowsBackground = Color.White;
        PrireRio.trxDataGridCheckBoxColumn Col_chk = new PrireRio.trxDataGridCheckBoxColumn();
        Col_chk.Owner = grid;
        
        Col_chk.MappingName = KolonAdi;
        Col_chk.Width = Genislik;
        Col_chk.NullText = "-Boş-";
        Col_chk.HeaderText = Baslik;
        
        Col_chk.AlternatingBackColor = DcolumnRowsBackground;
        Col_chk.Alignment = HorizontalAlignment.Center;
        Col_chk.ThreeState = false;
        ts1.GridColumnStyles.Add(Col_chk);

    }
    catch (Exception Ex)
    {
        WriteLog("KolonOlustur Hata : " + Ex.Message, Ex);

    }
}

/// <summary>
/// Left-aligned shorthand for the overload below.
/// </summary>
public void KolonOlustur(DataGridTableStyle ts1, string KolonAdi, int Genislik, string Baslik)
{
    KolonOlustur(ts1, KolonAdi, Genislik, Baslik, HorizontalAlignment.Left);
}

/// <summary>
/// Chooses the display format by substring tests on the column name, run in order, so a later match
/// overwrites an earlier one: "TOTALPRICE" first gets "##0.000" from TOTAL, then "##0.00" from
/// PRICE.
/// </summary>
public void KolonOlustur(DataGridTableStyle ts1, string KolonAdi, int Genislik, string Baslik, HorizontalAlignment Align)
{
    try
    {
        DataGridTextBoxColumn Col_Desc = new DataGridTextBoxColumn();
        Col_Desc.MappingName = KolonAdi;
        Col_Desc.Width = Genislik;
        Col_Desc.NullText = "";
        Col_Desc.HeaderText = Baslik;
        if (KolonAdi.IndexOf("INSERDATE") > -1)
            Col_Desc.Format = "dd.MM.yyyy HH:mm";

        if (KolonAdi.IndexOf("QUANTITY") > -1)
            Col_Desc.Format = "##0.000";

        if (KolonAdi.IndexOf("REMTOTAL") > -1)
            Col_Desc.Format = "##0.00";

        // Excluding REMTOTAL keeps the two-decimal format set just above; without it "REMTOTAL"
        // would also match TOTAL and get three decimals.
        if (KolonAdi.IndexOf("TOTAL") > -1 && KolonAdi.IndexOf("REMTOTAL") == -1)
            Col_Desc.Format = "##0.000";
        if (KolonAdi.IndexOf("QREM") > -1)
            Col_Desc.Format = "##0.000";

        if (KolonAdi.IndexOf("PRICE") > -1)
            Col_Desc.Format = "##0.00";

        ts1.GridColumnStyles.Add(Col_Desc);
    }
    catch (Exception Ex)
    {
        WriteLog("KolonOlustur Hata : " + Ex.Message, Ex);

    }
}

#region MsgUyar

public bool MsgSor(string Msj)
{
    return MsgSor(Msj, false);
}
/// <summary>
/// Yes/no dialog that returns true only when the form closes with DialogResult.OK. The label is
/// sized to fill the form above the buttons, and the splash form is hidden first.
/// </summary>
public bool MsgSor(string Msj, bool guvenlicikis)
{
    if (FRMUyari == null)
        FRMUyari = new bralaFen.frmUyari();

    ScaleControl(FRMUyari);
    FRMUyari.TekTus = false;
    FRMUyari.SrvLib = this;
    FRMUyari.lblSorUyar.Text = Msj;
    FRMUyari.lblSorUyar.Dock = DockStyle.Top;
    FRMUyari.lblSorUyar.Height = FRMUyari.Height - FRMUyari.btnEvet.Height;

    FRMUyari.btnEvet.Text = "EVET";
    FRMUyari.btnEvet.Visible = true;
    FRMUyari.btnEvet.Refresh();
    FRMUyari.btnHayir.Text = "HAYIR";
    FRMUyari.btnHayir.Refresh();
    if (FRMSplash != null)
        if (!FRMSplash.IsDisposed)
            FRMSplash.Hide();

    // ShowDialog blocks until the user answers; the form is then hidden for reuse, not disposed.
    bool bRes = (FRMUyari.ShowDialog() == DialogResult.OK);
    FRMUyari.Hide();
    return bRes;
}

/// <summary>
/// Returns secimMsg1 on OK and secimMsg2 otherwise, so the initial "-1" is always replaced. This
/// method doesn't scale the form or set its colors, so those come from the previous dialog on the
/// shared form.
/// </summary>
public string MsgSecim(string Msj, string secimMsg1, string secimMsg2)
{
    string sonuc="-1";
    if (FRMUyari == null)
        FRMUyari = new bralaFen.frmUyari();

    FRMUyari.TekTus = false;
    FRMUyari.SrvLib = this;
    FRMUyari.lblSorUyar.Text = Msj;

    FRMUyari.btnEvet.Visible = true;

    FRMUyari.btnEvet.Text = secimMsg1;
    

    FRMUyari.btnHayir.Text = secimMsg2;
    
    if (FRMUyari.ShowDialog() == DialogResult.OK)
    {
        sonuc = secimMsg1;
    }
    else
    {
        sonuc = secimMsg2;
    }

    FRMUyari.Hide();
    return sonuc;
}

/// <summary>
/// Single-button red alert: the Evet button is hidden, Hayir reads "TAMAM" and takes focus. The
/// splash form is hidden before and after the dialog.
/// </summary>
public void MsgUyar(string Msj)
{
    if (FRMUyari == null)
        FRMUyari = new bralaFen.frmUyari();

    if (FRMSplash != null && !FRMSplash.IsDisposed)
        FRMSplash.Hide();
    ScaleControl(FRMUyari);
    FRMUyari.TekTus = true;
    FRMUyari.SrvLib = this;
    FRMUyari.lblSorUyar.Text = Msj;
    FRMUyari.btnEvet.Visible = false;
    FRMUyari.btnHayir.Text = "TAMAM";
    FRMUyari.btnHayir.Refresh();
    FRMUyari.btnHayir.Focus();
    FRMUyari.BackColor = Color.Red;
    FRMUyari.lblSorUyar.BackColor = Color.Red;
    FRMUyari.ShowDialog();
    if (FRMSplash != null)
        if (!FRMSplash.IsDisposed)
            FRMSplash.Hide();
}
/// <summary>
/// Single-button dialog, green when bInformation is true and red otherwise.
/// </summary>
public void MsgUyar(string Msj, bool bInformation)
{
    if (FRMUyari == null)
        FRMUyari = new bralaFen.frmUyari();

    ScaleControl(FRMUyari);
    FRMUyari.SrvLib = this;
    FRMUyari.lblSorUyar.Text = Msj;
    FRMUyari.lblSorUyar.Dock = DockStyle.Top;
    FRMUyari.lblSorUyar.Height = FRMUyari.Height - FRMUyari.btnEvet.Height;

    FRMUyari.btnEvet.Visible = false;
    // Centers the button. For example, a 240-wide form and an 80-wide button give Left = 80.
    FRMUyari.btnHayir.Left = StrToInt(((FRMUyari.Width - FRMUyari.btnHayir.Width) / 2).ToString());

    FRMUyari.btnHayir.Text = "TAMAM";
    if (bInformation)
    {
        FRMUyari.BackColor = Color.Green;
    }
    else
    {
        FRMUyari.BackColor = Color.Red;
    }

    // The label copies the form's color so the whole dialog shows one color.
    FRMUyari.lblSorUyar.BackColor = FRMUyari.BackColor;
    FRMUyari.ShowDialog();
    FRMUyari.Hide();
}

#endregion

#region Text Kolon 


#region Kolon Tarih

/// <summary>
/// Left-aligned date column shown as day.month.year.
/// </summary>
public void KolonOlusturTarih(DataGrid grid, DataGridTableStyle ts1, string KolonAdi, int Genislik, string Baslik)
{
    KolonOlusturTextBox(grid, ts1, KolonAdi, Genislik, Baslik, HorizontalAlignment.Left, "dd.MM.yyyy");
}

#endregion
#region Kolon Numeric

/// <summary>
/// Right-aligned column using the caller's format string.
/// </summary>
public void KolonOlusturNumeric(DataGrid grid, DataGridTableStyle ts1, string KolonAdi, int Genislik, string Baslik,string Format)
{
    KolonOlusturTextBox(grid, ts1, KolonAdi, Genislik, Baslik, HorizontalAlignment.Right, Format);
}

#endregion
#region Kolon Text
public void KolonOlusturText(DataGrid grid, DataGridTableStyle ts1, string KolonAdi, int Genislik, string Baslik)
{
    KolonOlusturTextBox(grid, ts1, KolonAdi, Genislik, Baslik, HorizontalAlignment.Left, "");
}
#endregion

/// <summary>
/// Shared builder for the three wrappers above. It sets the alternating color to the grid's own
/// BackColor, so alternate rows look the same as the others.
/// </summary>
public void KolonOlusturTextBox(DataGrid grid, DataGridTableStyle ts1, string KolonAdi, int Genislik, string Baslik,HorizontalAlignment VAlignment,string VFormat)
{
    try
    {
        Color DcolumnRowsBackground = grid.BackColor;
        PrireRio.trxDataGridTextBoxColumn Col_Desc = new PrireRio.trxDataGridTextBoxColumn();
        Col_Desc.Owner = grid;
        Col_Desc.MappingName = KolonAdi;
        Col_Desc.Width = Genislik;
        Col_Desc.NullText = "";
        Col_Desc.HeaderText = Baslik;
        Col_Desc.Format = VFormat;
        Col_Desc.AlternatingBackColor = DcolumnRowsBackground;
        Col_Desc.Alignment = VAlignment;
        ts1.GridColumnStyles.Add(Col_Desc);
    }
    catch (Exception Ex)
    {
        WriteLog("KolonOlustur Hata : " + Ex.Message, Ex);

    }
}

#endregion

/// <summary>
/// Same settings as CheckBoxKolonOlustur: two-state, centered, white alternating rows.
/// </summary>
public void KolonOlusturCheckBox(DataGrid grid, DataGridTableStyle ts1, string KolonAdi, int Genislik, string Baslik)
{
    try
    {
        Color DcolumnRowsBackground = Color.White;
        PrireRio.trxDataGridCheckBoxColumn Col_chk = new PrireRio.trxDataGridCheckBoxColumn();
        Col_chk.Owner = grid;
        Col_chk.MappingName = KolonAdi;
        Col_chk.Width = Genislik;
        Col_chk.NullText = "-Boş-";
        Col_chk.HeaderText = Baslik;
        
        Col_chk.AlternatingBackColor = DcolumnRowsBackground;
        Col_chk.Alignment = HorizontalAlignment.Center;
        Col_chk.ThreeState = false;
        ts1.GridColumnStyles.Add(Col_chk);

    }
    catch (Exception Ex)
    {
        WriteLog("KolonOlustur Hata : " + Ex.Message, Ex);

    }
}

#endregion

#region Dataset


/// <summary>
/// Selects the row of the grid's current cell whenever that cell changes; sender must be a DataGrid
/// or the cast throws.
/// </summary>
private void dataGridCurrentCellChanged (object sender, System.EventArgs e)
{
    ((DataGrid)sender).Select(((DataGrid) sender).CurrentRowIndex);
}
#endregion

#region Splash Screen

#endregion

#region Messages
#endregion

#region Localization

#endregion
}
