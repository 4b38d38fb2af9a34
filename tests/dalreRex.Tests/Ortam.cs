using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace dalreRex.Tests
{
    /// <summary>
    /// A terminal as the program sets it up: its own program folder (ProgramPath) with SYSTEM.XML
    /// pointing at the SQL Server stand-in on a free loopback port (the shipped demo data), and a
    /// lorvilioLib the way Program.Main makes it. Sync() builds the local database through the
    /// program's own sync screen (J08); Login() logs in through frmKullanici (J01).
    /// </summary>
    public sealed class Ortam : IDisposable
    {
        public readonly string Klasor;
        public readonly SqlServerStub.Server Sunucu;
        public lorvilioLib SrvLib;
        public readonly Diyalog Mesajlar = new Diyalog();

        static string sablon;

        /// <summary>
        /// A terminal after a full sync (J08) and a login with the demo user (password 1234): a copy of
        /// one synced folder (local database and server database), with its own server.
        /// </summary>
        public static Ortam Hazir()
        {
            if (sablon == null)
                using (Ortam o = new Ortam())
                {
                    o.Sync();
                    o.SrvLib.CeClosedb();
                    SqlConnection.ClearAllPools();
                    o.Sunucu.Stop();
                    sablon = Path.Combine(Path.GetTempPath(), "dalreRexSablon" + Guid.NewGuid().ToString("N"));
                    Kopyala(o.Klasor, sablon);
                }
            Ortam yeni = new Ortam(true, sablon);
            if (yeni.Login("1234") != DialogResult.OK) throw new InvalidOperationException("login: " + yeni.Mesajlar.Son);
            return yeni;
        }

        static void Kopyala(string kaynak, string hedef)
        {
            Directory.CreateDirectory(hedef);
            foreach (string f in Directory.GetFiles(kaynak)) File.Copy(f, Path.Combine(hedef, Path.GetFileName(f)), true);
            foreach (string d in Directory.GetDirectories(kaynak)) Kopyala(d, Path.Combine(hedef, Path.GetFileName(d)));
        }

        public Ortam(bool sunucu = true, string kopya = null)
        {
            Klasor = Path.Combine(Path.GetTempPath(), "dalreRex" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Klasor);
            if (kopya != null) Kopyala(kopya, Klasor);
            string bin = Path.GetDirectoryName(typeof(Ortam).Assembly.Location);
            Kopyala(Path.Combine(bin, "DIZAYN"), Klasor + "DIZAYN");
            SrvLib = YeniLib();
            if (sunucu)
            {
                Sunucu = SqlServerStub.Server.Start(0, Klasor + "server.db", Path.Combine(bin, "demo.sql"));
                SrvLib.XmlDegerYaz("SYSTEM.XML", "SERVERNAME", "127.0.0.1," + Sunucu.Port);
            }
            SrvLib.XmlDegerYaz("SYSTEM.XML", "DATABASE", "DALREREX");
            SrvLib.XmlDegerYaz("SYSTEM.XML", "SQLUSERNAME", "sa");
            SrvLib.XmlDegerYaz("SYSTEM.XML", "SQLUSERPASS", "sa");
            SrvLib.XmlDegerYaz("SYSTEM.XML", "TERMINALNO", "1");
            SrvLib.XmlDegerYaz("SYSTEM.XML", "COMPANYID", "1");
            SrvLib.GetSystemIni();
        }

        /// <summary>A new lorvilioLib on this folder, as Program.Main makes it.</summary>
        public lorvilioLib YeniLib()
        {
            lorvilioLib lib = new lorvilioLib();
            lib.ProgramPath = Klasor;
            lib.GetSystemIni();
            return lib;
        }

        /// <summary>J08 as a user runs it: Ayarlar → sync screen, new database with the general definitions, Veri Al.</summary>
        public void Sync()
        {
            using (frmSenkronizasyon frm = new frmSenkronizasyon())
            {
                frm.SrvLib = SrvLib;
                frm.Show();
                Alan<CheckBox>(frm, "cbNewData").Checked = true;
                Alan<CheckBox>(frm, "cbgeneltanimlar").Checked = true;
                Tikla(Alan<Control>(frm, "btnGetVeri"));
            }
        }

        /// <summary>J01: types the password on frmKullanici and presses Giriş; the dialog's result.</summary>
        public DialogResult Login(string sifre)
        {
            using (frmKullanici frm = new frmKullanici())
            {
                frm.SrvLib = SrvLib;
                frm.Show();
                Alan<TextBox>(frm, "edtSifre").Text = sifre;
                Tikla(Alan<Control>(frm, "btnGiris"));
                return frm.DialogResult;
            }
        }

        /// <summary>Runs SQL on the server stand-in through SqlClient; the first result, if any.</summary>
        public DataTable SunucuSql(string sql, params object[] degerler)
        {
            using (SqlConnection con = new SqlConnection("Data Source=127.0.0.1," + Sunucu.Port + ";Initial Catalog=DALREREX;User Id=sa;Password=sa;Pooling=false"))
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                for (int i = 0; i < degerler.Length; i++) cmd.Parameters.AddWithValue("@p" + i, degerler[i]);
                con.Open();
                DataTable dt = new DataTable();
                using (SqlDataReader r = cmd.ExecuteReader()) dt.Load(r);
                return dt;
            }
        }

        public static T Alan<T>(object nesne, string ad)
        {
            for (Type t = nesne.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(ad, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(nesne);
            }
            throw new MissingFieldException(nesne.GetType().Name, ad);
        }

        /// <summary>A touch on a button: the Click the framework sends.</summary>
        public static void Tikla(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>Calls a form's own handler, e.g. a KeyDown with Enter.</summary>
        public static void Cagir(object nesne, string metot, params object[] args)
        {
            nesne.GetType().GetMethod(metot, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(nesne, args);
        }

        public static void Enter(object form, string metot, Control c)
        {
            Cagir(form, metot, c, new KeyEventArgs(Keys.Enter));
        }

        public void Dispose()
        {
            Mesajlar.Dispose();
            try { SrvLib.CeClosedb(); } catch { }
            if (SrvLib.dbGlobal != null) SrvLib.dbGlobal.Close();
            SqlConnection.ClearAllPools();
            if (Sunucu != null) Sunucu.Stop();
            try { Directory.Delete(Klasor, true); } catch { }
        }
    }

    /// <summary>
    /// Answers the program's message dialogs (bralaFen.frmUyari from MsgUyar/MsgSor) while a test
    /// runs: it records each text and presses EVET (or what Cevaplar says, first in first out);
    /// other modal forms are handed to Formlar, else closed.
    /// </summary>
    public sealed class Diyalog : IDisposable
    {
        public readonly List<string> Metinler = new List<string>();
        public readonly Queue<bool> Cevaplar = new Queue<bool>();
        public Func<Form, bool> Formlar = f => false;
        readonly Timer timer = new Timer { Interval = 50 };

        public Diyalog()
        {
            timer.Tick += Tick;
            timer.Start();
        }

        void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || !f.Modal) continue;
                bralaFen.frmUyari uyari = f as bralaFen.frmUyari;
                if (uyari != null)
                {
                    Metinler.Add(uyari.lblSorUyar.Text);
                    bool evet = Cevaplar.Count > 0 ? Cevaplar.Dequeue() : true;
                    uyari.DialogResult = evet && uyari.btnEvet.Visible ? DialogResult.OK : DialogResult.No;
                }
                else if (!Formlar(f))
                    f.DialogResult = DialogResult.Cancel;
            }
        }

        public string Son { get { return Metinler.Count > 0 ? Metinler[Metinler.Count - 1] : null; } }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
