/*
 * Creates a new stock card from user input and writes it to the local SQL Server CE database
 * through SrvLib. Load fills the department, unit and depot combos, and GotFocus records the
 * active text box so the on-screen keyboard button knows where to type. Saving inserts one STOCK
 * row, then up to five STOCKBARCODES rows and one STOCKPRICE row per company price type, all under
 * the same new stock id. It also saves any photos taken through the camera form as JPEG files. The
 * barcode button and the save handler share BARKODCHK.xml: the button only reads the stored
 * number, and a successful save advances it. SrvLib must be assigned before the form is shown,
 * because Load and every handler use it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;


namespace dalreRex
{
    public partial class frmStokKartiAc : System.Windows.Forms.Form
    {
        //
        // Required designer variable.
        //
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set by the caller after construction; nothing in this form assigns it, and Load
        /// dereferences it straight away.
        /// </summary>
        public lorvilioLib SrvLib;
        /// <summary>
        /// Reused within one save, first for the department VAT lookup and then for the list of
        /// price types.
        /// </summary>
        private DataTable dsTemp;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private PrireRio.trxGradientObject btnKaydet;
        private PrireRio.trxGradientObject btnVazgec;
        private Label label7;
        public TextBox edtBarkod;
        public TextBox edtStokAdi;
        public ComboBox cbDepartman;
        public ComboBox cbBirim;
        public TextBox edtFiyat;
        public ComboBox cbDepo;
        private PrireRio.trxGradientObject klavye;
        public TextBox edtbarkod2;
        private Label label6;
        public TextBox edtbarkod3;
        private Label label8;
        public PrireRio.trxGradientObject btnbarkodver;
        public TextBox edtbarkod5;
        private Label label9;
        public TextBox edtbarkod4;
        private Label label10;
        private Panel panel1;
        private Panel panel2;
        private Panel imgpanel;

        public frmStokKartiAc()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void btnKaydet_Click(Object sender, System.EventArgs e)
        {
            try
            {
                // The non-short-circuit | evaluates all six checks; any empty one shows a warning
                // and returns before anything is written. Barcodes 2 to 5 are optional and not
                // checked here.
                if (edtBarkod.Text == "" | edtStokAdi.Text == "" | cbDepartman.Text == "" | cbBirim.Text == "" | edtFiyat.Text == "" | cbDepo.Text == "")
                {
                     SrvLib.MsgUyar("Eksik Bilgi");
                     return;
                }

                int iMaxno;
                ArrayList alParamsToSave = new ArrayList();

                // The value returned here is the STOCKID for the stock row, every barcode and
                // price row below, and the photo file names.
                iMaxno = SrvLib.CeGetTableMaxValue("STOCK", "STOCKID");
                SrvLib.CeAddParams(alParamsToSave, "COMPANYID", SrvLib.Companyid);
                SrvLib.CeAddParams(alParamsToSave, "STOCKID", iMaxno);
                SrvLib.CeAddParams(alParamsToSave, "STOCKNO", edtBarkod.Text);
                SrvLib.CeAddParams(alParamsToSave, "STOCKNAME", edtStokAdi.Text);
                // SelectedValue holds the value member bound in Load, so these are the
                // POSDEPARTMAN, UNITID and DEPOTID keys rather than the displayed names.
                SrvLib.CeAddParams(alParamsToSave, "POSDEPARTMAN", cbDepartman.SelectedValue);
                SrvLib.CeAddParams(alParamsToSave, "UNITID", cbBirim.SelectedValue);
                SrvLib.CeAddParams(alParamsToSave, "DEPOTID", cbDepo.SelectedValue);
                SrvLib.CeAddParams(alParamsToSave, "STOCKTYPE", 900);
                SrvLib.CeAddParams(alParamsToSave, "STATUS", 5);
                SrvLib.CeAddParams(alParamsToSave, "CURRCODE", "TL");
                SrvLib.CeAddParams(alParamsToSave, "SPECCODE9", "");
                
                // VAT comes from the selected department; if the department has no row, VATSALES
                // and VATPURCHASE are left out of the insert entirely.
                dsTemp = SrvLib.CeGetDataTable("SELECT VAT FROM STOCKDEPARTMAN WHERE COMPANYID = " + SrvLib.Companyid + " AND POSDEPARTMAN = " + cbDepartman.SelectedValue);
                if (dsTemp.Rows.Count > 0)
                {
                    SrvLib.CeAddParams(alParamsToSave, "VATSALES", dsTemp.Rows[0]["VAT"].ToString());
                    SrvLib.CeAddParams(alParamsToSave, "VATPURCHASE", dsTemp.Rows[0]["VAT"].ToString());
                }
                SrvLib.CeInsertTable("STOCK", alParamsToSave);

                // The same ArrayList is reused for every later insert, so it must be emptied
                // before each new row's parameters are added.
                alParamsToSave.Clear();

                // A barcode is written only if it is non-empty and not already in STOCKBARCODES.
                // An existing barcode is skipped silently, while the stock row is still kept.
                // ITEMNO follows the field position (1 to 5), so a skipped field leaves a gap in
                // the numbering.
                if (edtBarkod.Text.Length > 0 && !SrvLib.GetKayitVarmi("STOCKBARCODES", "BARCODE", edtBarkod.Text))
                {
                    SrvLib.CeAddParams(alParamsToSave, "COMPANYID", SrvLib.Companyid);
                    SrvLib.CeAddParams(alParamsToSave, "ITEMNO", 1);
                    SrvLib.CeAddParams(alParamsToSave, "STOCKID", iMaxno);
                    SrvLib.CeAddParams(alParamsToSave, "BARCODE", edtBarkod.Text);
                    SrvLib.CeAddParams(alParamsToSave, "UNITID", cbBirim.SelectedValue);

                    // The type is chosen by length alone: "12345678" (8 chars) gives 1, a 13-char
                    // code gives 2, and any other length, such as 12, gives 5.
                    if (edtBarkod.Text.Length == 8)
                    {
                        SrvLib.CeAddParams(alParamsToSave, "BARCODETYPE", 1); // Ean 8
                    }
                    else if (edtBarkod.Text.Length == 13)
                    {
                        SrvLib.CeAddParams(alParamsToSave, "BARCODETYPE", 2); // Ean 13
                    }
                    else
                    {
                        SrvLib.CeAddParams(alParamsToSave, "BARCODETYPE", 5);
                    }

                    SrvLib.CeInsertTable("STOCKBARCODES", alParamsToSave);
                }

                // Same rules as the first barcode, with ITEMNO 2; the optional fields 2 to 5 each
                // clear the shared list inside their own block.
                if (edtbarkod2.Text.Length > 0 && !SrvLib.GetKayitVarmi("STOCKBARCODES", "BARCODE", edtbarkod2.Text))
                {
                    alParamsToSave.Clear();
                    SrvLib.CeAddParams(alParamsToSave, "COMPANYID", SrvLib.Companyid);
                    SrvLib.CeAddParams(alParamsToSave, "ITEMNO", 2);
                    SrvLib.CeAddParams(alParamsToSave, "STOCKID", iMaxno);
                    SrvLib.CeAddParams(alParamsToSave, "BARCODE", edtbarkod2.Text);
                    SrvLib.CeAddParams(alParamsToSave, "UNITID", cbBirim.SelectedValue);

                    if (edtbarkod2.Text.Length == 8)
                    {
                        SrvLib.CeAddParams(alParamsToSave, "BARCODETYPE", 1); // Ean 8
                    }
                    else if (edtbarkod2.Text.Length == 13)
                    {
                        SrvLib.CeAddParams(alParamsToSave, "BARCODETYPE", 2); // Ean 13
                    }
                    else
                    {
                        SrvLib.CeAddParams(alParamsToSave, "BARCODETYPE", 5);
                    }

                    SrvLib.CeInsertTable("STOCKBARCODES", alParamsToSave);
                }

                if (edtbarkod3.Text.Length > 0 && !SrvLib.GetKayitVarmi("STOCKBARCODES", "BARCODE", edtbarkod3.Text))
                {
                    alParamsToSave.Clear();
                    SrvLib.CeAddParams(alParamsToSave, "COMPANYID", SrvLib.Companyid);
                    SrvLib.CeAddParams(alParamsToSave, "ITEMNO", 3);
                    SrvLib.CeAddParams(alParamsToSave, "STOCKID", iMaxno);
                    SrvLib.CeAddParams(alParamsToSave, "BARCODE", edtbarkod3.Text);
                    SrvLib.CeAddParams(alParamsToSave, "UNITID", cbBirim.SelectedValue);
                    if (edtbarkod3.Text.Length == 8)
                    {
                        SrvLib.CeAddParams(alParamsToSave, "BARCODETYPE", 1); // Ean 8
                    }
                    else if (edtbarkod3.Text.Length == 13)
                    {
                        SrvLib.CeAddParams(alParamsToSave, "BARCODETYPE", 2); // Ean 13
                    }
                    else
                    {
                        SrvLib.CeAddParams(alParamsToSave, "BARCODETYPE", 5);
                    }

                    SrvLib.CeInsertTable("STOCKBARCODES", alParamsToSave);
                }


                if (edtbarkod4.Text.Length > 0 && !SrvLib.GetKayitVarmi("STOCKBARCODES", "BARCODE", edtbarkod4.Text))
                {
                    alParamsToSave.Clear();
                    SrvLib.CeAddParams(alParamsToSave, "COMPANYID", SrvLib.Companyid);
                    SrvLib.CeAddParams(alParamsToSave, "ITEMNO", 4);
                    SrvLib.CeAddParams(alParamsToSave, "STOCKID", iMaxno);
                    SrvLib.CeAddParams(alParamsToSave, "BARCODE", edtbarkod4.Text);
                    SrvLib.CeAddParams(alParamsToSave, "UNITID", cbBirim.SelectedValue);

                    if (edtbarkod4.Text.Length == 8)
                    {
                        SrvLib.CeAddParams(alParamsToSave, "BARCODETYPE", 1); // Ean 8
                    }
                    else if (edtbarkod4.Text.Length == 13)
                    {
                        SrvLib.CeAddParams(alParamsToSave, "BARCODETYPE", 2); // Ean 13
                    }
                    else
                    {
                        SrvLib.CeAddParams(alParamsToSave, "BARCODETYPE", 5);
                    }

                    SrvLib.CeInsertTable("STOCKBARCODES", alParamsToSave);
                }

                if (edtbarkod5.Text.Length > 0 && !SrvLib.GetKayitVarmi("STOCKBARCODES", "BARCODE", edtbarkod5.Text))
                {
                    alParamsToSave.Clear();
                    SrvLib.CeAddParams(alParamsToSave, "COMPANYID", SrvLib.Companyid);
                    SrvLib.CeAddParams(alParamsToSave, "ITEMNO", 5);
                    SrvLib.CeAddParams(alParamsToSave, "STOCKID", iMaxno);
                    SrvLib.CeAddParams(alParamsToSave, "BARCODE", edtbarkod5.Text);
                    SrvLib.CeAddParams(alParamsToSave, "UNITID", cbBirim.SelectedValue);
                    if (edtbarkod5.Text.Length == 8)
                    {
                        SrvLib.CeAddParams(alParamsToSave, "BARCODETYPE", 1); // Ean 8
                    }
                    else if (edtbarkod5.Text.Length == 13)
                    {
                        SrvLib.CeAddParams(alParamsToSave, "BARCODETYPE", 2); // Ean 13
                    }
                    else
                    {
                        SrvLib.CeAddParams(alParamsToSave, "BARCODETYPE", 5);
                    }

                    SrvLib.CeInsertTable("STOCKBARCODES", alParamsToSave);
                }


                // One STOCKPRICE row is written per price type the company has, all with the same
                // price and GRADEID 0. With no price types, the card has no price rows at all.
                dsTemp = SrvLib.CeGetDataTable("SELECT STOCKPRICETYPEID FROM STOCKPRICETYPE WHERE COMPANYID = " + SrvLib.Companyid);
                for (int i = 0; i < dsTemp.Rows.Count; i++)
                {
                    alParamsToSave.Clear();
                    SrvLib.CeAddParams(alParamsToSave, "COMPANYID", SrvLib.Companyid);
                    SrvLib.CeAddParams(alParamsToSave, "STOCKID", iMaxno);
                    SrvLib.CeAddParams(alParamsToSave, "GRADEID", 0);
                    SrvLib.CeAddParams(alParamsToSave, "STOCKPRICETYPEID", dsTemp.Rows[i]["STOCKPRICETYPEID"].ToString());
                    // The price text is parsed by SrvLib.StrToFloat rather than by a .NET parse
                    // call, so its number-format rules are whatever that method applies.
                    SrvLib.CeAddParams(alParamsToSave, "PRICE", SrvLib.StrToFloat(edtFiyat.Text));
                    SrvLib.CeInsertTable("STOCKPRICE", alParamsToSave);
                }

                // The barcode button is disabled only after btnbarkodver_Click put a generated
                // number into edtBarkod. Only then is the stored counter advanced, for example
                // "20000001" becomes "20000002". An empty or non-numeric stored value makes
                // Convert.ToUInt64 throw here, and the outer catch reports it after the rows above
                // were already inserted.
                if (btnbarkodver.Enabled == false)
                {
                    String sonBarkod = ((ulong)(Convert.ToUInt64(SrvLib.XmlDegerAl("BARKODCHK.xml", "SONBARKOD", "")) + 1)).ToString();
                    SrvLib.XmlDegerYaz("BARKODCHK.xml", "SONBARKOD", sonBarkod);
                    btnbarkodver.Enabled = true;
                }
              
                // Photos are named "<stockid>_<n>" with n counting from 1 in imgpanel's control
                // order. The foreach casts each child to PictureBox, and imgpanel_Click only ever
                // adds PictureBox controls.
                int i1 = 0;
                foreach (PictureBox img in imgpanel.Controls)
                {
                    i1++;
                    ResimKaydet(iMaxno.ToString() + "_" + i1.ToString(), img.Image);
                }

                SrvLib.ShowMesaj(this, "Stok Kartı Tanımlandı", Color.Red, true);
                // Setting DialogResult closes the form when it is shown modally and tells the
                // caller the card was created.
                DialogResult = DialogResult.OK;

            }
            catch (System.Data.SqlServerCe.SqlCeException SqlError)
            {
                // The SqlCeException catch must come before the general one, which would otherwise
                // take SQL errors without the detail GetErrors adds.
                SrvLib.MsgUyar("Stok Aç Sql:" + SrvLib.GetErrors(SqlError));
            }
            catch (Exception Error)
            {
                SrvLib.MsgUyar("Stok Aç:" + Error.Message);
            }
        }

        private void frmStokKartiAc_Load(Object sender, System.EventArgs e)
        {
            // Each combo displays the name column and keeps the key column as its value, which
            // btnKaydet_Click later reads through SelectedValue.
            SrvLib.CeComboDoldur(cbDepartman, "SELECT POSDEPARTMAN, DESCRIPTION FROM STOCKDEPARTMAN  WHERE COMPANYID = " + SrvLib.Companyid, "DESCRIPTION", "POSDEPARTMAN");
            SrvLib.CeComboDoldur(cbBirim, "SELECT UNITID, UNITNAME FROM STOCKUNIT WHERE COMPANYID = " + SrvLib.Companyid + " ORDER BY UNITNAME", "UNITNAME", "UNITID");
            SrvLib.CeComboDoldur(cbDepo, "SELECT DEPOTID, DEPOTNAME FROM DEPOT WHERE COMPANYID = " + SrvLib.Companyid + " ORDER BY DEPOTNAME", "DEPOTNAME", "DEPOTID");
            SrvLib.ScaleControl(this);

            // Seeding ActiveControl means the keyboard button targets the first barcode field even
            // before any text box has raised GotFocus.
            SrvLib.ActiveControl = this.edtBarkod;
        }

        private void btnVazgec_Click(object sender, System.EventArgs e)
        {
            // The stored counter is never written on cancel, so the same generated number is
            // offered again next time.
            btnbarkodver.Enabled = true;
            DialogResult = DialogResult.Cancel;
        }

        private void pcKlavye_Click_1(object sender, System.EventArgs e)
        {
            // The price field gets the two-argument keyboard call; every other control gets the
            // overload with the extra true, 0, 0 arguments.
            if (SrvLib.ActiveControl == this.edtFiyat)
            {
                SrvLib.SetTusTakimi(this, SrvLib.ActiveControl);
            }
            else
            {
                SrvLib.SetTusTakimi(this, SrvLib.ActiveControl, true,0,0);
            }
        }

        private void edtBarkod_GotFocus(object sender, System.EventArgs e)
        {
            // Wired in the designer only to edtBarkod, edtStokAdi and edtFiyat, so barcode fields
            // 2 to 5 never become the keyboard's target.
            SrvLib.ActiveControl = (TextBox)sender;
        }

        private void btnbarkodver_Click(object sender, System.EventArgs e)
        {
            // A number is generated only when BARKODCHK.xml holds a non-empty, non-zero SONBARKOD;
            // otherwise the button does nothing.
            if (SrvLib.XmlDegerAl("BARKODCHK.xml", "SONBARKOD", "") != "" && (Convert.ToInt64(SrvLib.XmlDegerAl("BARKODCHK.xml", "SONBARKOD", "")) != 0))
            {
                // The barcode is the stored number with SrvLib.CheckSum's result appended as text.
                // Disabling the button marks it as used so that a save advances the counter.
                edtBarkod.Text = SrvLib.XmlDegerAl("BARKODCHK.xml", "SONBARKOD", "") + (SrvLib.CheckSum(SrvLib.XmlDegerAl("BARKODCHK.xml", "SONBARKOD", "")).ToString());
                btnbarkodver.Enabled = false;
            }
        }

        private void frmStokKartiAc_Activated(object sender, EventArgs e)
        {
            // The setting is compared to the literal "Checked" exactly as it is stored.
            if (SrvLib.TamEkranWinMobile == "Checked")
            {
                try
                {
                    // Any previous lock is released first, then the lock is applied again using
                    // this form's Text ("frmStokKartiAc"); errors from either call are ignored.
                    StartLock.Unlockdown();
                    StartLock.Lockdown(this.Text);
                }
                catch
                {
                }
            }
        }


        #region Resim Kayit/Okuma

        /// <summary> Resim'i Kayit eder
        /// </summary>
        private void ResimKaydet(string Filename, Image Img)
        {
            try
            {
                // The StockPicture folder under ProgramPath is created on first use;
                // CreateDirectory would also succeed if it already existed.
                if (!Directory.Exists(SrvLib.ProgramPath + "\\StockPicture"))
                {
                    Directory.CreateDirectory(SrvLib.ProgramPath + "\\StockPicture");
                }

                // Any failure to save a photo is swallowed, so a bad image never stops the card
                // from being saved.
                // Saved through a FileStream: GDI+ would take the backslash path literally on Linux.
                using (FileStream fs = File.Create(SrvLib.ProgramPath + "\\StockPicture\\" + Filename + ".Jpg"))
                    Img.Save(fs, System.Drawing.Imaging.ImageFormat.Jpeg);

            }
            catch { }
        }

        #endregion

        /// <summary>
        /// The camera form shares this form's SrvLib. The picture is kept only when the camera form
        /// returns OK, and the image is taken from its imgSon control.
        /// </summary>
        private void imgpanel_Click(object sender, EventArgs e)
        {
            using (frmKamera SecForm = new frmKamera())
            {
                SecForm.SrvLib = this.SrvLib;
                if (SecForm.ShowDialog() == DialogResult.OK)
                {
                    PictureBox pic = new PictureBox();
                    // The name uses the child count before adding, so photos are named img_0,
                    // img_1 and so on; the save loop numbers files by position, not by this name.
                    pic.Name = "img_" + imgpanel.Controls.Count.ToString();
                    pic.SizeMode = PictureBoxSizeMode.StretchImage;
                    pic.Dock = DockStyle.Left;
                    pic.Image = SecForm.imgSon.Image;
                    imgpanel.Controls.Add(pic);
                }
            }
        }
    }
}
