using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    public class RequestLabelTests
    {
        /// <summary>A loopback FTP listener in passive mode, for the label upload: keeps each STOR's text by file name.</summary>
        sealed class FtpDinleyici : IDisposable
        {
            readonly TcpListener kontrol = new TcpListener(IPAddress.Loopback, 0);
            public readonly Dictionary<string, string> Dosyalar = new Dictionary<string, string>();
            public int Port { get { return ((IPEndPoint)kontrol.LocalEndpoint).Port; } }

            public FtpDinleyici()
            {
                kontrol.Start();
                new Thread(Dinle) { IsBackground = true }.Start();
            }

            void Dinle()
            {
                try
                {
                    while (true)
                        using (TcpClient c = kontrol.AcceptTcpClient())
                        using (StreamReader r = new StreamReader(c.GetStream()))
                        using (StreamWriter w = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                        {
                            TcpListener veri = null;
                            w.WriteLine("220 hazir");
                            for (string satir; (satir = r.ReadLine()) != null && !satir.StartsWith("QUIT");)
                            {
                                string komut = satir.Split(' ')[0];
                                if (komut == "USER") w.WriteLine("331 sifre");
                                else if (komut == "PASS") w.WriteLine("230 tamam");
                                else if (komut == "PWD") w.WriteLine("257 \"/\"");
                                else if (komut == "PASV")
                                {
                                    veri = new TcpListener(IPAddress.Loopback, 0);
                                    veri.Start();
                                    int p = ((IPEndPoint)veri.LocalEndpoint).Port;
                                    w.WriteLine("227 (127,0,0,1," + p / 256 + "," + p % 256 + ")");
                                }
                                else if (komut == "STOR")
                                {
                                    w.WriteLine("150 gonder");
                                    using (TcpClient d = veri.AcceptTcpClient())
                                    using (StreamReader dr = new StreamReader(d.GetStream()))
                                        lock (Dosyalar) Dosyalar[satir.Substring(5)] = dr.ReadToEnd();
                                    veri.Stop();
                                    w.WriteLine("226 alindi");
                                }
                                else w.WriteLine("200 tamam");
                            }
                            w.WriteLine("221 gule gule");
                        }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }

            public void Dispose()
            {
                kontrol.Stop();
            }
        }

        static void Enter(Form frm, string kutu, string metin)
        {
            TextBox t = Ortam.Alan<TextBox>(frm, kutu);
            t.Text = metin;
            Ortam.Enter(frm, kutu + "_KeyDown", t);
        }

        [Fact]
        public void J20_Request_FromTheOtherDepot_IsSavedWithItsNumber_AndSent()
        {
            using (Ortam o = Ortam.Hazir())
            using (frmtalepfisi frm = new frmtalepfisi { SrvLib = o.SrvLib })
            {
                frm.Show();
                Ortam.Alan<ComboBox>(frm, "cbDepo").SelectedValue = 2;
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnYeniTalep"));
                Ortam.Alan<CheckBox>(frm, "cbTekOkut").Checked = false;
                Enter(frm, "edtBarkod", "8690000000012");
                Enter(frm, "edtMiktar", "10");
                Enter(frm, "edtBarkod", "8690000000036");
                Enter(frm, "edtMiktar", "4");
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKaydet"));

                string fisNo = "1-" + DateTime.Today.ToString("yyMMdd") + "-T.1000000";
                DataTable yerel = o.SrvLib.CeGetDataTable("SELECT COMPANYID, RECEIPTNO FROM STOCKREQ");
                Assert.Equal(1, yerel.Rows.Count);
                Assert.Equal("-1", yerel.Rows[0]["COMPANYID"].ToString());
                Assert.Equal(fisNo, yerel.Rows[0]["RECEIPTNO"].ToString());
                DataTable sunucu = o.SunucuSql("SELECT A.RECEIPTNO, A.DEPOTID, A.DEPOTIDREQ, B.STOCKID, B.QUANTITY FROM STOCKREQ A, STOCKREQITEM B"
                    + " WHERE B.COMPANYID = A.COMPANYID AND B.CPERIODID = A.CPERIODID AND B.RECEIPTID = A.RECEIPTID ORDER BY B.STOCKID");
                Assert.Equal(2, sunucu.Rows.Count);
                Assert.Equal(fisNo, sunucu.Rows[0]["RECEIPTNO"].ToString());
                Assert.Equal("2", sunucu.Rows[0]["DEPOTID"].ToString());
                Assert.Equal("1", sunucu.Rows[0]["DEPOTIDREQ"].ToString());
                Assert.Equal(10.0, Convert.ToDouble(sunucu.Rows[0]["QUANTITY"]));
                Assert.Equal("3", sunucu.Rows[1]["STOCKID"].ToString());
                Assert.Equal(4.0, Convert.ToDouble(sunucu.Rows[1]["QUANTITY"]));
            }
        }

        /// <summary>Etiket as the menu opens it: the barcodes scanned, then Kaydet.</summary>
        static frmEtiketleme Etiketle(Ortam o, params string[] barkodlar)
        {
            frmEtiketleme frm = new frmEtiketleme { SrvLib = o.SrvLib };
            frm.Show();
            foreach (string barkod in barkodlar) Enter(frm, "edtBarkod", barkod);
            Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKaydet"));
            return frm;
        }

        [Fact]
        public void J21_Labels_WithoutFtp_AreFilledFromLabelPrint_WrittenToTheHistory_AndSent()
        {
            using (Ortam o = Ortam.Hazir())
            using (frmEtiketleme frm = Etiketle(o, "8690000000012", "STK002"))
            {
                Assert.False(frm.Visible);
                Assert.Empty(o.SrvLib.CeGetDataTable("SELECT * FROM LABELPRINTHISTORY").Rows);
                DataTable sunucu = o.SunucuSql("SELECT STOCKID, BARCODE, COMPORT, SUBEID, SENDPRINT, LABELNO, BARCODEPRINTFILE FROM LABELPRINTHISTORY ORDER BY STOCKID");
                Assert.Equal(2, sunucu.Rows.Count);
                string tarih = DateTime.Today.ToString("dd.MM.yyyy");
                Assert.Equal("ÇAY 1 KG 150.00 TL 8690000000012 " + tarih, sunucu.Rows[0]["BARCODEPRINTFILE"].ToString());
                Assert.Equal("COM1", sunucu.Rows[0]["COMPORT"].ToString());
                Assert.Equal("1", sunucu.Rows[0]["SUBEID"].ToString());
                Assert.Equal("1", sunucu.Rows[0]["LABELNO"].ToString());
                Assert.Equal("\u00DEEKER 1 KG 45.00 TL STK002 " + tarih, sunucu.Rows[1]["BARCODEPRINTFILE"].ToString());
            }
        }

        [Fact]
        public void J21_Offline_EachBatchKeepsItsRef_AndIsReloaded_WithoutAPriceTypeTheScreenCloses()
        {
            using (Ortam o = Ortam.Hazir())
            {
                o.Sunucu.Stop();
                if (o.SrvLib.dbGlobal != null) o.SrvLib.dbGlobal.Close();
                System.Data.SqlClient.SqlConnection.ClearAllPools();
                Etiketle(o, "8690000000012", "8690000000036").Dispose();
                Etiketle(o, "STK002").Dispose();
                Assert.Equal("Etiket Fiş Ref : 1|Etiket Fiş Ref : 2", string.Join("|", o.Mesajlar.Metinler));

                using (frmEtiketleme frm = new frmEtiketleme { SrvLib = o.SrvLib })
                {
                    frm.Show();
                    ComboBox fisler = Ortam.Alan<ComboBox>(frm, "cbFisNo");
                    fisler.SelectedIndex = fisler.Items.Count - 1;
                    Assert.Equal("1", fisler.Text);
                    Assert.Equal(2, frm.tmpEtiket.Rows.Count);
                    Assert.Equal("8690000000036", frm.tmpEtiket.Rows[1]["BARCODE"].ToString());
                }

                o.SrvLib.CeRunCommand("UPDATE SUBE SET STOCKPRICETYPEID = NULL");
                using (frmEtiketleme frm = new frmEtiketleme { SrvLib = o.SrvLib })
                {
                    frm.Show();
                    Assert.Equal("Fiyat tipi bulunamadı", o.Mesajlar.Son);
                    Assert.False(frm.Visible);
                }
            }
        }

        [Fact]
        public void J21_Labels_WithAnFtpAddress_FillTheDesignFiles_AndAreUploaded()
        {
            using (Ortam o = Ortam.Hazir())
            using (FtpDinleyici ftp = new FtpDinleyici())
            using (frmEtiketleme frm = new frmEtiketleme { SrvLib = o.SrvLib })
            {
                o.SrvLib.XmlDegerYaz("SYSTEM.XML", "FTPIP", "127.0.0.1:" + ftp.Port);
                o.SrvLib.XmlDegerYaz("SYSTEM.XML", "FTPKULLANICI", "etiket");
                o.SrvLib.XmlDegerYaz("SYSTEM.XML", "FTPSIFRE", "1234");
                o.SrvLib.GetSystemIni();
                frm.Show();
                Enter(frm, "edtBarkod", "8690000000012");
                Enter(frm, "edtBarkod", "STK002");
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKaydet"));

                Assert.Equal("Etiketler Gönderildi", o.Mesajlar.Son);
                string tarih = DateTime.Today.ToString("dd.MM.yyyy");
                Assert.Equal("N\nA20,10,0,3,1,1,N,\"ÇAY 1 KG\"\nA20,40,0,4,1,1,N,\"150.00 TL\"\nB20,80,0,E30,2,4,60,B,\"8690000000012\"\nA20,170,0,1,1,1,N,\"" + tarih + "\"\nP1\n",
                    ftp.Dosyalar["8690000000012-0.PRN"]);
                Assert.Contains("B20,80,0,1,2,4,60,B,\"STK002\"", ftp.Dosyalar["STK002-1.PRN"]);
                Assert.False(File.Exists(o.Klasor + "8690000000012-0.PRN"));
            }
        }

        [Fact]
        public void J20_ReopenedRequest_WithAStockOfTwoBarcodes_AndOneOfNone_IsSavedWithItsLinesOnce()
        {
            using (Ortam o = Ortam.Hazir())
            using (frmtalepfisi frm = new frmtalepfisi { SrvLib = o.SrvLib })
            {
                o.SrvLib.CeRunCommand("INSERT INTO STOCKREQ (COMPANYID, CPERIODID, RECEIPTID, RECEIPTNO, DEPOTID, DEPOTIDREQ) VALUES (1, 1, 1, 'T1', 2, 1)", null);
                o.SrvLib.CeRunCommand("INSERT INTO STOCKREQITEM (COMPANYID, CPERIODID, RECEIPTID, ITEMNO, STOCKID, DEPOTID, QUANTITY) VALUES (1, 1, 1, 0, 1, 2, 10), (1, 1, 1, 1, 3, 2, 4)", null);
                o.SrvLib.CeRunCommand("DELETE STOCKBARCODES WHERE STOCKID = 3", null);
                frm.Show();
                Ortam.Alan<ComboBox>(frm, "cbDepo").SelectedValue = 2;
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnSayimDetay"));
                Assert.Equal(2, frm.dtFisDetay.Rows.Count);
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKaydet"));

                DataTable sunucu = o.SunucuSql("SELECT STOCKID, QUANTITY FROM STOCKREQITEM ORDER BY STOCKID");
                Assert.Equal(2, sunucu.Rows.Count);
                Assert.Equal(10.0, Convert.ToDouble(sunucu.Rows[0]["QUANTITY"]));
                Assert.Equal(4.0, Convert.ToDouble(sunucu.Rows[1]["QUANTITY"]));
            }
        }
    }
}
