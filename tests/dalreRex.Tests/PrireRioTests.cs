using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PrireRio;
using Xunit;

namespace dalreRex.Tests
{
    // The PrireRio controls on a shown Form, set up the way the program's forms and lorvilioLib do.
    public class PrireRioTests
    {
        static void Bas(Control c)
        {
            // A touch on the handheld: mouse down, then mouse up and the Click the framework sends after it.
            Cagir(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Cagir(c, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Cagir(c, "OnClick", EventArgs.Empty);
            Application.DoEvents();
        }

        static void Cagir(Control c, string metot, EventArgs e)
        {
            typeof(Control).GetMethod(metot, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
        }

        static trxGradientObject Tus(Control kap, string yazi)
        {
            return kap.Controls.OfType<trxGradientObject>().Single(b => b.Text == yazi);
        }

        static trxGradientObject Buton(trxGradientObject.ObjControlType tip)
        {
            trxGradientObject b = new trxGradientObject();
            b.BackColor = Color.WhiteSmoke;
            b.BorderColor = Color.DimGray;
            b.ControlType = tip;
            b.EndColor = Color.WhiteSmoke;
            b.FillDirectionVertical = GradientFill.FillDirection.Vertical;
            b.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            b.ProgressShow = true;
            b.Size = new Size(60, 80);
            b.StartColor = Color.Gainsboro;
            b.Text = "Stok Aç";
            b.TextAlign = ContentAlignment.MiddleCenter;
            b.WithPressedEffect = true;
            return b;
        }

        [Fact]
        public void GradientButon_BirBasista_BirClick_EtiketHic()
        {
            using (Form frm = new Form())
            {
                trxGradientObject btn = Buton(trxGradientObject.ObjControlType.Button);
                trxGradientObject lbl = Buton(trxGradientObject.ObjControlType.Label);
                lbl.Left = 70;
                int btnSay = 0, lblSay = 0;
                btn.Click += (s, e) => btnSay++;
                lbl.Click += (s, e) => lblSay++;
                frm.Controls.Add(btn);
                frm.Controls.Add(lbl);
                frm.Show();
                Application.DoEvents();

                Bas(btn);
                Bas(lbl);

                Assert.Equal(1, btnSay);
                Assert.Equal(0, lblSay);
            }
        }

        [Fact]
        public void ButtonSetNumber_RakamYazar_KlavyeHarfYazar()
        {
            using (Form frm = new Form())
            {
                frm.ClientSize = new Size(400, 500);
                TextBox edtMiktar = new TextBox();
                trxButtonSetNumber bsn = new trxButtonSetNumber();
                bsn.Top = 30;
                frm.Controls.Add(edtMiktar);
                frm.Controls.Add(bsn);
                frm.Show();
                Application.DoEvents();
                bsn._ActiveControl = edtMiktar;

                Bas(Tus(bsn, "1"));
                Bas(Tus(bsn, "2"));
                Bas(Tus(bsn, "3"));
                Bas(bsn.btnSil);
                Assert.Equal("12", edtMiktar.Text);
                Assert.Equal("12", bsn.edtActiveControl.Text);

                Bas(bsn.btnKlavye);
                Assert.True(bsn.klavye.Visible);
                Assert.Equal(bsn.Bounds.Location, bsn.klavye.Location);
                Assert.Equal("12", bsn.klavye.edtActiveControl.Text);
                Bas(Tus(bsn.klavye, "Ş"));
                Bas(Tus(bsn.klavye, "Boşluk"));
                Assert.Equal("12Ş ", edtMiktar.Text);
                Assert.Equal("12Ş ", bsn.klavye.edtActiveControl.Text);

                Bas(Tus(bsn.klavye, "123"));
                Assert.False(bsn.klavye.Visible);
                Assert.Equal("12Ş ", bsn.edtActiveControl.Text);

                // A key replaces, and Sil removes, only the selected span.
                edtMiktar.Text = "1212";
                edtMiktar.Select(2, 1);
                Bas(Tus(bsn, "5"));
                Assert.Equal("1252", edtMiktar.Text);
                edtMiktar.Select(1, 1);
                Bas(bsn.btnSil);
                Assert.Equal("152", edtMiktar.Text);

                bsn._ActiveControl = null;
                // The key swallows a handler's exception into its log file, so the handler is called directly.
                typeof(trxButtonSetNumber).GetMethod("btn1_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(bsn, new object[] { Tus(bsn, "7"), EventArgs.Empty });
                Assert.Equal("152", bsn.edtActiveControl.Text);
            }
        }

        [Fact]
        public void Digits_SoldanSagaOkunur_SigmayanDegeriReddeder()
        {
            using (Form frm = new Form())
            {
                trxDigits dig = new trxDigits();
                dig.DigitsNumber = 3;
                frm.Controls.Add(dig);
                frm.Show();
                dig.Value = 12.5;
                Application.DoEvents();
                trxOneDigit[] sira = dig.Controls.OfType<trxOneDigit>().OrderBy(d => d.Left).ToArray();
                Assert.Equal(new[] { 1, 2, 5 }, sira.Select(d => (int)d.Value));
                Assert.Equal(new[] { false, true, false }, sira.Select(d => d.ShowDot));

                Assert.Throws<ArgumentOutOfRangeException>(() => dig.Value = -12.5);
                Assert.Equal(12.5, dig.Value);
                Assert.Equal(new[] { 1, 2, 5 }, sira.Select(d => (int)d.Value));
            }
        }

        [Fact]
        public void DataGridKolonlari_HucreyiGosterir_DegeriYazar()
        {
            DataTable dt = new DataTable("STOK");
            dt.Columns.Add("ADI", typeof(string));
            dt.Columns.Add("SECILI", typeof(bool));
            dt.Rows.Add("ELMA", false);
            dt.Rows.Add("ARMUT", true);
            using (Form frm = new Form())
            {
                DataGrid grid = new DataGrid();
                grid.Size = new Size(300, 200);
                frm.Controls.Add(grid);
                // As lorvilioLib.KolonOlusturTextBox / KolonOlusturCheckBox build them.
                DataGridTableStyle ts = new DataGridTableStyle();
                ts.MappingName = "STOK";
                trxDataGridTextBoxColumn colAdi = new trxDataGridTextBoxColumn();
                colAdi.Owner = grid;
                colAdi.MappingName = "ADI";
                colAdi.Width = 120;
                colAdi.NullText = "";
                colAdi.HeaderText = "Adı";
                colAdi.AlternatingBackColor = grid.BackColor;
                colAdi.Alignment = HorizontalAlignment.Left;
                ts.GridColumnStyles.Add(colAdi);
                trxDataGridCheckBoxColumn colSec = new trxDataGridCheckBoxColumn();
                colSec.Owner = grid;
                colSec.MappingName = "SECILI";
                colSec.Width = 40;
                colSec.NullText = "-Boş-";
                colSec.HeaderText = "Seç";
                colSec.AlternatingBackColor = Color.White;
                colSec.Alignment = HorizontalAlignment.Center;
                colSec.ThreeState = false;
                ts.GridColumnStyles.Add(colSec);
                grid.TableStyles.Add(ts);
                grid.DataSource = dt;
                frm.Show();
                Application.DoEvents();

                grid.CurrentCell = new DataGridCell(0, 0);
                Application.DoEvents();
                Assert.True(colAdi.TextBox.Visible);
                Assert.Equal("ELMA", colAdi.TextBox.Text);
                Assert.Equal(grid.GetCellBounds(0, 0), colAdi.TextBox.Bounds);
                colAdi.TextBox.Text = "AYVA";

                grid.CurrentCell = new DataGridCell(0, 1);
                Application.DoEvents();
                Assert.False(colAdi.TextBox.Visible);
                Assert.True(colSec.CheckBox.Visible);
                Assert.Equal(CheckState.Unchecked, colSec.CheckBox.CheckState);
                Cagir(colSec.CheckBox, "OnClick", EventArgs.Empty);

                grid.CurrentCell = new DataGridCell(1, 1);
                Application.DoEvents();
                Assert.Equal(CheckState.Checked, colSec.CheckBox.CheckState);
                grid.CurrentCell = new DataGridCell(1, 0);
                Application.DoEvents();

                Assert.Equal("AYVA", dt.Rows[0]["ADI"]);
                Assert.Equal(true, dt.Rows[0]["SECILI"]);
                Assert.Equal("ARMUT", dt.Rows[1]["ADI"]);
                Assert.Equal(true, dt.Rows[1]["SECILI"]);
                // The cells left behind are painted by the columns: the text, and the checked box image.
                using (Bitmap bmp = new Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(bmp, new Rectangle(Point.Empty, grid.Size));
                    Assert.True(KoyuPiksel(bmp, grid.GetCellBounds(0, 0)) > 0);
                    Assert.True(KoyuPiksel(bmp, grid.GetCellBounds(0, 1)) > 0);
                }
            }
        }

        static int KoyuPiksel(Bitmap bmp, Rectangle hucre)
        {
            int n = 0;
            for (int x = hucre.Left + 2; x < hucre.Right - 2; x++)
                for (int y = hucre.Top + 2; y < hucre.Bottom - 2; y++)
                {
                    Color c = bmp.GetPixel(x, y);
                    if (c.R < 100 && c.G < 100 && c.B < 100)
                        n++;
                }
            return n;
        }
    }
}
