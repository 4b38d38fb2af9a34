/*
 * Declares the state of a Windows Forms form: its panels, buttons, text boxes, combo boxes, grids
 * and menu items, plus numeric, row, table and view fields and references to other forms. The
 * controls are fields, so they can be reached from anywhere in the class rather than only where
 * they are created. The Dispose override is the one behaviour shown. It releases the component
 * container and then defers to the base Form.
 */
using System.Windows.Forms;
using System.Data;

using dalreRex;
using log4net;

namespace dalreRex
{
    /// <summary>
    /// Summary description for frmStokCariHar.
    /// </summary>
    public partial class frmStokCariHar : System.Windows.Forms.Form
    {
        #region Private Const Variables
        /// <summary>
        /// Starts as null. Dispose checks for null before using it, so the form can be disposed
        /// safely even if nothing was ever put into the container.
        /// </summary>
        private System.ComponentModel.IContainer components=null;
        /// <summary>
        /// Each Panel field holds a group of controls. Panels can be shown or hidden as a unit, so
        /// one form can host several separate screens.
        /// </summary>
        private System.Windows.Forms.Panel pnlGiris;
        /// <summary>
        /// These buttons use the PrireRio.trxGradientObject type instead of the standard Button.
        /// Any code that handles them depends on the members of that type.
        /// </summary>
        private PrireRio.trxGradientObject btnGeri;
        private System.Windows.Forms.Panel pnlEvrakBaslangic;
        private PrireRio.trxGradientObject btnGeri1;
        private PrireRio.trxGradientObject btnCariAdiAra;
        private System.Windows.Forms.Label label1;
        private PrireRio.trxGradientObject btnCariNoAra;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbDepo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbEvrakTuru;
        private System.Windows.Forms.CheckBox cbKdvHaric;
        private System.Windows.Forms.Panel pnlEvrak;
        private PrireRio.trxGradientObject btnStokAra;
        private System.Windows.Forms.TextBox edtBarkod;
        private PrireRio.trxGradientObject btnGeri2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox edtIsk3;
        private System.Windows.Forms.TextBox edtIsk2;
        private System.Windows.Forms.TextBox edtIsk1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblMiktar1;
        private System.Windows.Forms.TextBox edtMiktar;
        private System.Windows.Forms.TextBox edtStokAdi;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox edtFiyat;
        private System.Windows.Forms.TextBox edtIsk4;
        private System.Windows.Forms.Label lblToplam;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblGnlToplam;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblKdv;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblIskonto;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox edtKdv;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel pnlEvrakSon;
        private PrireRio.trxGradientObject btnGeri5;
        private PrireRio.trxGradientObject btnFaturaKaydet;
        private PrireRio.trxGradientObject btnDevam3;
        private System.Windows.Forms.TextBox edtFisNo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel pnlBagliEvraklar;
        /// <summary>
        /// Uses the older System.Windows.Forms.DataGrid control rather than DataGridView. Column
        /// and row access must follow the DataGrid API.
        /// </summary>
        private System.Windows.Forms.DataGrid dgBagliEvraklar;
        private System.Windows.Forms.Label lblAcikEvrak;
        private PrireRio.trxGradientObject btnDevam2;
        private PrireRio.trxGradientObject btnGeri3;
        private System.Windows.Forms.Panel pnlMain;
        /// <summary>
        /// Unlike most fields here, this button is public. Any code holding a reference to the form
        /// can reach it directly.
        /// </summary>
        public PrireRio.trxGradientObject btnIrsaliye;
        public PrireRio.trxGradientObject btnStok;
        public PrireRio.trxGradientObject btnFatura;
        private System.Windows.Forms.CheckBox cbKdvSifirla;
        private System.Windows.Forms.TextBox edtGnlIsk2;
        private System.Windows.Forms.TextBox edtGnlIskTpl2;
        private System.Windows.Forms.TextBox edtGnlIsk1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox edtGnlIskTpl1;
        private System.Windows.Forms.Label lbl4545;
        private System.Windows.Forms.TextBox edtKarsiEvrakNo;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Public, so code outside the form can read or rebind this grid's data source.
        /// </summary>
        public System.Windows.Forms.DataGrid grdStokHarFisDetay;
        private System.Windows.Forms.Label lblBarkodBilgi;
        private System.Windows.Forms.ComboBox cbBirim;
        private System.Windows.Forms.CheckBox cbTekOkut;
        private System.Windows.Forms.Label lblTekOkut;
        private System.Windows.Forms.Panel panel1;
        public PrireRio.trxGradientObject btnIade;
        /// <summary>
        /// Uses the older ContextMenu and MenuItem types. Its items attach by their Popup and Click
        /// events, not through ContextMenuStrip.
        /// </summary>
        private System.Windows.Forms.ContextMenu cmMenu;
        private System.Windows.Forms.MenuItem miSonFaturaKayitlari;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// This picker's Value is a DateTime and always holds some date. Clearing the control does
        /// not make it empty.
        /// </summary>
        private System.Windows.Forms.DateTimePicker edtFaturaTarih;
        public PrireRio.trxGradientObject btnSiparis;
        private PrireRio.trxGradientObject btnSipSecHicbiri;
        private PrireRio.trxGradientObject btnSipSecTumu;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox chYazdir;
        private PrireRio.trxGradientObject trxGradientObject1;
        private PrireRio.trxGradientObject trxGradientObject2;
        public PrireRio.trxGradientObject btnTahsilat;
        private PrireRio.trxGradientObject btnTermPass;
        private System.Windows.Forms.Label lblCDurum;
        private System.Windows.Forms.Label lblBakiye;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbUstuneEkle;
        private PrireRio.trxGradientObject btnArttir;
        private System.Windows.Forms.Label label19;
        private PrireRio.trxGradientObject btnEksilt;
        private PrireRio.trxGradientObject btnKayitEkle;
        public PrireRio.trxGradientObject btnDevam1;
        public System.Windows.Forms.TextBox edtCariAdi;
        public System.Windows.Forms.TextBox edtCariNo;
        private PrireRio.trxGradientObject klavye;
        private PrireRio.trxGradientObject trxGradientObject3;
        private PrireRio.trxGradientObject trxGradientObject4;
        private System.Windows.Forms.ComboBox cbislemtipi;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cbodemesekli;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cbadresler;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Label lblIslemBilgisi;
        public System.Windows.Forms.TextBox edtirsaliyeno;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.MenuItem menuItem1;
        private PrireRio.trxGradientObject lblmiktartoplam;
        private System.Windows.Forms.TextBox txtadres;
        private System.Windows.Forms.Label lblefatura;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel7;
        /// <summary>
        /// An ImageList keeps its images together with the component's lifetime. Disposing the form
        /// is what releases them.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TextBox ActiveControlNumber;
        #endregion

        #region Public Const Variables
        // Stokhar Sistem Subs&Funcs Kütüphanesi..
        public lorvilioLib SrvLib;
        /// <summary>
        /// These integer fields start at zero until assigned. Any code that reads one before it is
        /// set sees 0, not a missing value.
        /// </summary>
        private int Root;
        private int ActPaymentDay;
        private int StockId;
        private int UnitId;
        private int ReceiptType;
        /// <summary>
        /// ActId is public while its sibling integers are private. Code outside the form can set it
        /// before the form uses it.
        /// </summary>
        public int ActId;
        /// <summary>
        /// There are six double fields, Isk1 to Isk6, and each defaults to 0.0. With no assignment,
        /// arithmetic that uses them adds or multiplies by zero.
        /// </summary>
        private double Isk1;
        private double Isk2;
        private double Isk3;
        private double Isk4;
        private double Isk5;
        private double Isk6;
        /// <summary>
        /// Public, so outside code can hand the form a view to use. It stays null until assigned.
        /// </summary>
        public DataView myDataView;
        /// <summary>
        /// These two public flags default to false. A caller must set them explicitly for the true
        /// branch of any logic that reads them.
        /// </summary>
        public bool Satis;
        public bool satirdegistir;
        /// <summary>
        /// The DataRow and DataTable fields below are null until assigned. Dereferencing one before
        /// that throws NullReferenceException.
        /// </summary>
        private DataRow drBaslik;
        private DataRow drDetay;
        private DataTable dsTemp;
        private DataTable dsBagliEvrakBaslikDetay;
        private DataTable dtFisBaslik;
        private DataTable dtFisDetay;
        #endregion

        #region FATURA Özel Kodlar..
        /// <summary>
        /// These form references start as null. Each has to be created before it is shown, and each
        /// is a separate Form with its own lifetime.
        /// </summary>
        private frmStokKartiAc FRMStokKartiAc;
        public bool isEditing;
        private frmYazdir FRMYazdirFormu;
        private frmCariTahsilat FRMCariTahsilat;
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // disposing is true when Dispose is called directly, including through using or Close
            // on a non-modal form. It is false when reached from a finalizer. Only the true case
            // should touch other managed objects.
            if( disposing )
            {
                // Disposing the container in turn disposes every component registered in it, such
                // as the ImageList.
                if(components != null)
                    components.Dispose();
            }
            // Runs for both values of disposing, so the base Form always releases its window
            // handle and child controls after the container is cleaned up.
            base.Dispose( disposing );
        }
        #endregion

    }
}
