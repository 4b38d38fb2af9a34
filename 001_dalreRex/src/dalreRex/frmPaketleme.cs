/*
 * Declares one part of a partial Windows Forms class: the form's per-instance data fields, its
 * control fields and its Dispose override. The DataTable, DataRow, DataRow array, int and bool
 * fields are instance state, so each open form has its own values. The control fields mix
 * PrireRio.trxGradientObject controls with standard TextBox, ComboBox, CheckBox, DataGrid, Panel
 * and Label controls and a SerialPort. Dispose releases the components container only when called
 * with disposing true, then always passes control to the base Form.
 */
using System.Windows.Forms;
using System.Data;
using dalreRex;
using System.Data.SqlServerCe;
using log4net;
using log4net.Config;


namespace dalreRex
{
	public partial class frmPaketleme : System.Windows.Forms.Form
	{
		#region Public Degiskenler

		/// <summary>
		/// A new lorvilioLib is created with each form instance, so it is not shared between open
		/// forms.
		/// </summary>
		public lorvilioLib SrvLib = new lorvilioLib();
        /// <summary>
        /// Each DataTable field starts as null and stays null until something assigns it, so any
        /// code that reads one before that gets null rather than an empty table.
        /// </summary>
        private DataTable dsTemp;
        private DataTable dsAcikSiparisBaslik;
        private DataTable dsAcikSiparisDetay;
        private DataTable dsSeciliSiparisListe;
        private DataTable dsPaketDetay;
        private DataTable dsPaketListesiBaslik;
        private DataRow miktarIcinRow;
        /// <summary>
        /// These int fields, and ActId below, start at 0 by C# default, so 0 is their value before
        /// any assignment.
        /// </summary>
        private int MiktarIcinslotsID;
        private int MiktarIcinfollowlot;
        private int MiktarIcinSeriNo;
		private int ActId;
        /// <summary>
        /// Both flags start false; the explicit initializer here only restates the C# default.
        /// </summary>
        private bool doPaketStokhareket=false;
        private bool hazirpaketbulundu = false;
        /// <summary>
        /// rowsSelect is an array reference that is null until assigned, not an empty array, so
        /// reading its Length before assignment throws.
        /// </summary>
        private DataRow[] rowsSelect;

		#endregion

        /// <summary>
        /// components is the container that Dispose releases; if it is never created it stays null
        /// and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PrireRio.trxGradientObject btnCariNoAra;
        private System.Windows.Forms.TextBox edtCariNo;
        private PrireRio.trxGradientObject btnCariAdiAra;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private PrireRio.trxGradientObject btnGeri;
        private PrireRio.trxGradientObject btnDevam;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlCari;
        private System.Windows.Forms.Panel pnlAcikSiparis;
        private System.Windows.Forms.Label label1;
        private PrireRio.trxGradientObject btnDevam1;
        private PrireRio.trxGradientObject btnGeri1;
        private System.Windows.Forms.Panel pnlSeciliSiparis;
        private PrireRio.trxGradientObject btnDevam2;
        private PrireRio.trxGradientObject btnGeri2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlPaketOlustur;
        private PrireRio.trxGradientObject btnIrsaliyeOlustur;
        private PrireRio.trxGradientObject btnGeri3;
        private System.Windows.Forms.DataGrid gridASDetay;
        private System.Windows.Forms.DataGrid gridASBaslik;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGrid gridSeciliSiparisler;
        private PrireRio.trxGradientObject btnAllSec;
        private PrireRio.trxGradientObject btnAllKaldir;
        private System.Windows.Forms.CheckBox cbTekOkut;
        private System.Windows.Forms.TextBox edtBarkod;
        /// <summary>
        /// Only grdPaketDetay, grdPaketListesi and edtCariAdi are public among these control
        /// fields, so other classes can reach those three directly.
        /// </summary>
        public System.Windows.Forms.DataGrid grdPaketDetay;
        private System.Windows.Forms.Label lblMiktar1;
        private System.Windows.Forms.TextBox edtMiktar;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblTekOkut;
        private PrireRio.trxGradientObject btnPaketOlustur;
        private PrireRio.trxGradientObject btnKayitEkle;
        private System.Windows.Forms.TextBox edtStokAdi;
        public System.Windows.Forms.DataGrid grdPaketListesi;
        private System.Windows.Forms.Label labelList;
        public System.Windows.Forms.TextBox edtCariAdi;
        private System.Windows.Forms.ComboBox cbEvrakTuru;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbDepoC;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblIslemBilgisi;
        private System.IO.Ports.SerialPort spBarkodYazici;
        private System.Windows.Forms.ComboBox cbDepoG;
        private System.Windows.Forms.Label label3;
        private PrireRio.trxGradientObject trxGradientObject1;
        private PrireRio.trxGradientObject trxGradientObject2;
        private PrireRio.trxGradientObject btnFaturaOlustur;
        private PrireRio.trxGradientObject btnKayitEkleON;
        private System.Windows.Forms.TextBox edtBarkodOn;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbGrupKod;
        private System.Windows.Forms.Label label12;
        private PrireRio.trxGradientObject btnPaketSIL;
        private PrireRio.trxGradientObject btnSiparisSec;
        private System.Windows.Forms.TextBox edSipID;
        private System.Windows.Forms.Label label13;
        private PrireRio.trxGradientObject btnIslemler;
        private System.Windows.Forms.Panel panIslemler;
        private System.Windows.Forms.Label label14;
        private PrireRio.trxGradientObject btnSevkiyat;
        private PrireRio.trxGradientObject btnGeri4;
        private PrireRio.trxGradientObject btnEtiket;
        private PrireRio.trxGradientObject btnPaketIcipaket;
        private System.Windows.Forms.Label labelSatir;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true when Dispose is called explicitly and false from the finalizer
            // path; other managed objects such as the container are only touched in the true case.
            if (disposing)
            {
                // The null check guards against a form whose container was never created, which
                // would otherwise throw a NullReferenceException here.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call runs in both cases and lets Form release its own resources, so leaving
            // it out would skip that cleanup.
            base.Dispose(disposing);
        }
	}
}
