/*
 * Event handlers for a form that edits the detail rows of a stock document held in dtFisDetay and
 * shown in grdStokHarFisDetay. Clicking a grid row copies that row's fields into the edit boxes.
 * The plus and minus buttons change the selected row's quantity and total in place. Other handlers
 * fill the address text from GLBADDRESS, read or store document numbers in Fisno.xml, store
 * checkbox defaults in SYSTEM.XML, turn '*' and ',' into '.' in numeric boxes, and save both
 * grids' column layout on closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using log4net;
using System.Data.SqlClient;
using dalreRex;
using PrireRio;
using System.Data.Common;
using System.Data.SqlServerCe;

namespace dalreRex
{
    public partial class frmStokCariHar : System.Windows.Forms.Form
    {
        private void grdStokHarFisDetay_Click(object sender, System.EventArgs e)
        {
            // CurrentRowIndex is -1 when no row is current, and an empty table has no row to read;
            // the grid row index is used directly as the dtFisDetay row index.
            if (grdStokHarFisDetay.CurrentRowIndex > -1 && dtFisDetay.Rows.Count > 0)
            {
                StockId = SrvLib.StrToInt(dtFisDetay.Rows[grdStokHarFisDetay.CurrentRowIndex]["STOCKID"].ToString());
                edtStokAdi.Text = dtFisDetay.Rows[grdStokHarFisDetay.CurrentRowIndex]["DESCRIPTION"].ToString();
                edtFiyat.Text = dtFisDetay.Rows[grdStokHarFisDetay.CurrentRowIndex]["PRICE"].ToString();
                edtKdv.Text = dtFisDetay.Rows[grdStokHarFisDetay.CurrentRowIndex]["VAT"].ToString();
                edtMiktar.Text = dtFisDetay.Rows[grdStokHarFisDetay.CurrentRowIndex]["QUANTITY"].ToString();
                edtIsk1.Text = dtFisDetay.Rows[grdStokHarFisDetay.CurrentRowIndex]["DISCOUNT1"].ToString();
                edtIsk2.Text = dtFisDetay.Rows[grdStokHarFisDetay.CurrentRowIndex]["DISCOUNT2"].ToString();
                edtIsk3.Text = dtFisDetay.Rows[grdStokHarFisDetay.CurrentRowIndex]["DISCOUNT3"].ToString();
                edtIsk4.Text = dtFisDetay.Rows[grdStokHarFisDetay.CurrentRowIndex]["DISCOUNT4"].ToString();
                // Set only after a row's values have been copied into the edit boxes.
                satirdegistir = true;
            }

        }

        private void btnArttir_Click(object sender, System.EventArgs e)
        {
            if (grdStokHarFisDetay.CurrentRowIndex > -1 && dtFisDetay.Rows.Count > 0)
            {
                int i = grdStokHarFisDetay.CurrentRowIndex;

                // One handler serves both buttons: btnArttir adds 1 and any other sender subtracts
                // 1.
                if (sender == btnArttir)
                    dtFisDetay.Rows[i]["QUANTITY"] = SrvLib.FieldToFloat(dtFisDetay.Rows[i]["QUANTITY"]) + 1;
                else
                    dtFisDetay.Rows[i]["QUANTITY"] = SrvLib.FieldToFloat(dtFisDetay.Rows[i]["QUANTITY"]) - 1;

                // TOTAL is recomputed as quantity times price with no discounts applied, e.g. 3 *
                // 2.5 = 7.5.
                dtFisDetay.Rows[i]["TOTAL"] = SrvLib.FieldToFloat(dtFisDetay.Rows[i]["QUANTITY"]) * SrvLib.FieldToFloat(dtFisDetay.Rows[i]["PRICE"]);

                // A row is removed only when the quantity lands exactly on 0, e.g. 1 minus 1; a
                // quantity of 0.5 minus 1 leaves -0.5 and the row stays.
                if (SrvLib.FieldToFloat(dtFisDetay.Rows[i]["QUANTITY"]) == 0)
                    dtFisDetay.Rows.RemoveAt(i);
                SrvLib.tblAcceptChanges(dtFisDetay);
            }
        }

        private void klavye_Click(object sender, System.EventArgs e)
        {
        }

        private void cbadresler_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cbadresler.SelectedValue != null)
            {
                // The selected value passes through StrToInt before it is joined into the SQL
                // text, so only an integer reaches the query.
                DataTable dtAdress = SrvLib.CeGetDataTable("SELECT * FROM GLBADDRESS WHERE GLBADDRESSID=" + SrvLib.StrToInt(cbadresler.SelectedValue.ToString()).ToString());
                // The address parts are joined with single spaces, so an empty part leaves two
                // spaces in a row.
                if (dtAdress.Rows.Count > 0)
                    txtadres.Text = dtAdress.Rows[0]["ADDRESS1"].ToString() + " " + dtAdress.Rows[0]["ADDRESS2"].ToString() + " " + dtAdress.Rows[0]["ADDRESS3"].ToString() + " " + dtAdress.Rows[0]["TOWN"].ToString() + " " + dtAdress.Rows[0]["CITY"].ToString();
            }
        }
        private void cbislemtipi_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0 reads the number stored under the Root key; every other index reads the key
            // Root + "-1".
            if (cbislemtipi.SelectedIndex == 0)
                edtKarsiEvrakNo.Text = SrvLib.GetFisNoXml(Root.ToString(), false).ToString();
            else
                edtKarsiEvrakNo.Text = SrvLib.GetFisNoXml(Root.ToString() + "-1", false).ToString();
        }

        private void edtKarsiEvrakNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The edited number is written back to Fisno.xml only on Enter and only for index 0,
            // so edits made under other types are not saved here.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter && cbislemtipi.SelectedIndex == 0)
            {
                SrvLib.XmlDegerYaz("Fisno.xml", Root.ToString(), edtKarsiEvrakNo.Text.ToString());
                SrvLib.ShowMesaj(pnlEvrakSon, "Fatura No Değişti", Color.Red, true);
            }
        }

        private void edtKarsiEvrakNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Marking the key handled blocks every character except digits and backspace.
            if (!(Char.IsDigit(e.KeyChar) || e.KeyChar == '\b'))
                e.Handled = true;
        }

        private void edtirsaliyeno_LostFocus(object sender, System.EventArgs e)
        {
            // Empty text returns early so the stored delivery note number is not overwritten with
            // a blank.
            if (edtirsaliyeno.Text == "")
                return;
            SrvLib.XmlDegerYaz("Fisno.xml", "CIKISIRSALIYESINO", edtirsaliyeno.Text.ToString());
            SrvLib.ShowMesaj(pnlEvrakBaslangic, "İrsaliye No Değişti", Color.Red, true);

        }

        private void frmStokCariHar_Activated(object sender, System.EventArgs e)
        {
            try
            {
                // Both try blocks swallow every exception, so a failing unlock or lock never stops
                // activation.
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
            catch
            {
            }
        }

        private void edtMiktar_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (edtMiktar.Text.IndexOf('*') != -1)
            {
                // Setting Text moves the caret, so it is put back at the end; for example "1,5"
                // becomes "1.5".
                edtMiktar.Text = edtMiktar.Text.Replace('*', '.');
                edtMiktar.Select(edtMiktar.Text.Length, 0);
            }

            if (edtMiktar.Text.IndexOf(',') != -1)
            {
                edtMiktar.Text = edtMiktar.Text.Replace(',', '.');
                edtMiktar.Select(edtMiktar.Text.Length, 0);
            }
        }

        private void edtFiyat_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (edtFiyat.Text.IndexOf('*') != -1)
            {
                // Same replacement as for quantity, e.g. "12*90" becomes "12.90".
                edtFiyat.Text = edtFiyat.Text.Replace('*', '.');
                edtFiyat.Select(edtFiyat.Text.Length, 0);
            }

            if (edtFiyat.Text.IndexOf(',') != -1)
            {
                edtFiyat.Text = edtFiyat.Text.Replace(',', '.');
                edtFiyat.Select(edtFiyat.Text.Length, 0);
            }
        }

        private void chYazdir_CheckStateChanged(object sender, System.EventArgs e)
        {
            // CheckState.ToString stores the enum name, such as "Checked" or "Unchecked".
            SrvLib.XmlDegerYaz("SYSTEM.XML", "YAZDIRDEF", chYazdir.CheckState.ToString());
        }

        private void cbTekOkut_CheckStateChanged(object sender, System.EventArgs e)
        {
            SrvLib.XmlDegerYaz("SYSTEM.XML", "TEKOKUTDEF", cbTekOkut.CheckState.ToString());
        }

        private void grdStokHarFisDetay_CurrentCellChanged(object sender, System.EventArgs e)
        {

        }

        private void frmStokCariHar_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Column layout is saved for both grids each time the form closes.
            SrvLib.WriteGridColumnView(dgBagliEvraklar);
            SrvLib.WriteGridColumnView(grdStokHarFisDetay);
        }

    }
}
