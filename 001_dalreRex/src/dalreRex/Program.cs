using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Program start: the shared library (SrvLib) with the program folder, settings and log,
    /// then the login; No quits, OK opens the main menu.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            lorvilioLib SrvLib = new lorvilioLib();
            SrvLib.ProgramPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\";
            SrvLib.GetSystemIni();
            LordaTia.LorvilioLogger.Setup("dalreRex " + Assembly.GetExecutingAssembly().GetName().Version);
            if (Giris(SrvLib))
                Application.Run(new frmAnaMenu { SrvLib = SrvLib });
        }

        /// <summary>Shows the login until a user logs in (true) or quits (false).</summary>
        public static bool Giris(lorvilioLib SrvLib)
        {
            DialogResult sonuc;
            do
            {
                using (frmKullanici frm = new frmKullanici())
                {
                    frm.SrvLib = SrvLib;
                    frm.lblVersiyon.Text = "V " + Assembly.GetExecutingAssembly().GetName().Version;
                    sonuc = frm.ShowDialog();
                }
            } while (sonuc != DialogResult.OK && sonuc != DialogResult.No);
            return sonuc == DialogResult.OK;
        }
    }
}
