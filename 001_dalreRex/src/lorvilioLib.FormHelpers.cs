using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using PrireRio;
using System.Runtime.InteropServices;
using ErikEJ.SqlCe;
using System.Data.SqlServerCe;

public partial class lorvilioLib
{
    /// <summary>
    /// Fiş Başlık Hesaplama
    /// </summary>
    /// <param name="drBaslik"></param>
    /// <param name="dtFisDetay"></param>
    public void BaslikHesapla(ref DataRow drBaslik, ref DataTable dtFisDetay)
    {
        // toptan tutar 
        double t1toplamfiyat = 0;
        // iskonto toplamı
        double isktoplam = 0;
        double satiriskontolari = 0;
        double tempiskonto = 0;
        double tempisk1 = 0;
        double tempisk2;
        double matrah = 0;
        double icitutar;
        double arasonuc;
        double paratipi;
        double paratipitoplam = 0;
        double otvtoplam = 0;
        double kdvtutar = 0;
        double dagitilaniskonto = 0;
        // Four slots of VAT rates found on the lines. A slot holding 0 counts as free, so rates
        // beyond the fourth distinct one get no slot and are left out of the per-rate totals.
        double[] kdvoranlari = new double[4];
        double[] toldetopfiyat = new double[4];
        double[] toldetopkdvmatrah = new double[4];
        double[] toldePartitoplam = new double[4];
        double[] toldeFinalkdvmatrah = new double[4];
        double toldetoplamkdv = 0;
        double tvkdv = 0;
        double toplkdlikurun = 0;
        double nettoplam = 0;
        double TAKEUPDOC = 0;
        double qtytotal = 0;
        int tvkdvvar = 0;
        bool tvkdvvarmi = false;
        bool tvkdveklendi;

        for (int a = 0; a < 4; a++)
        {
            kdvoranlari[a] = 0;
            toldetopfiyat[a] = 0;
            toldetopkdvmatrah[a] = 0;
            toldePartitoplam[a] = 0;
            toldeFinalkdvmatrah[a] = 0;
        }

        DataRow dr;
        bool EkleBulundu;
        // ParaBirimi Sistemin ParaBirimini İse
        bool PARACINSIYETIGIRILMEYECEK = SystemDoviz == drBaslik["CURRCODE"].ToString();

        for (int indis = 0; indis < dtFisDetay.Rows.Count; indis++)
        {
            dr = dtFisDetay.Rows[indis];
            EkleBulundu = false;

            tempiskonto = 0;
            matrah = 0;

            matrah = StrToFloat(dr["TOTAL"].ToString());
            t1toplamfiyat += matrah;

            // Line discount from up to six chained percentage discounts on the line total, added
            // to the running discount sum.
            tempiskonto += IskontoBul(matrah, new double[] { FieldToFloat(dr["DISCOUNT1"]), FieldToFloat(dr["DISCOUNT2"]), FieldToFloat(dr["DISCOUNT3"]), FieldToFloat(dr["DISCOUNT4"]), FieldToFloat(dr["DISCOUNT5"]), FieldToFloat(dr["DISCOUNT6"]) });
            isktoplam += tempiskonto;
            for (int i = 0; i < 4; i++)
            {
                if (kdvoranlari[i] == FieldToFloat(dr["VAT"]))
                {
                    EkleBulundu = true;
                    break;
                }
            }

            if (!EkleBulundu)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (kdvoranlari[i] == 0)
                    {
                        kdvoranlari[i] = FieldToFloat(dr["VAT"]);
                        break;
                    }
                }
            }
        }
        drBaslik["PRODUCTSUM"] = t1toplamfiyat;

        if ((tvkdvvar > 0))
        {
            for (int i = 0; i < 4; i++)
            {
                if (((kdvoranlari[i] == 0) && (tvkdv > 0)) || (kdvoranlari[i] == tvkdvvar))
                {
                    kdvoranlari[i] = tvkdvvar;
                    break;
                }
            }
        }

        arasonuc = 0;
        matrah = 0;
        isktoplam = MyRound(isktoplam);
        satiriskontolari = isktoplam;
        // Subtotal after line discounts and the header's fixed discount 1. Header percentage
        // discounts then apply one after another on what is left.
        arasonuc = t1toplamfiyat - isktoplam - FieldToFloat(drBaslik["DISCOUNTTOTAL1"]);

        // baş+isck
        isktoplam = MyRound(isktoplam + FieldToFloat(drBaslik["DISCOUNTTOTAL1"]));

        //isk tut1
        matrah = MyRound(arasonuc * FieldToFloat(drBaslik["DISCOUNT1"]) / 100);
        arasonuc -= matrah;
        isktoplam += matrah;

        matrah = MyRound(arasonuc * FieldToFloat(drBaslik["DISCOUNT2"]) / 100);
        arasonuc = arasonuc - matrah - FieldToFloat(drBaslik["DISCOUNTTOTAL2"]);
        isktoplam = isktoplam + matrah + FieldToFloat(drBaslik["DISCOUNTTOTAL2"]);
        // Provisional value. It is overwritten after the line loop with the sum of the discounts
        // spread over the lines.
        drBaslik["DISCOUNTSUM"] = MyRound(isktoplam);

        double INVATSUMDOC2 = 0;
        double isktop = 0;
        // Second pass. Spreads the header discounts over each line and sets the line's net,
        // special tax and VAT amounts.
        for (int indis = 0; indis < dtFisDetay.Rows.Count; indis++)
        {
            dr = dtFisDetay.Rows[indis];
            icitutar = FieldToFloat(dr["TOTAL"]);

            tempiskonto = IskontoBul(icitutar, new double[] { FieldToFloat(dr["DISCOUNT1"]), FieldToFloat(dr["DISCOUNT2"]), FieldToFloat(dr["DISCOUNT3"]), FieldToFloat(dr["DISCOUNT4"]), FieldToFloat(dr["DISCOUNT5"]), FieldToFloat(dr["DISCOUNT6"]) });
            icitutar -= tempiskonto;
            dr["NETTOTAL"] = icitutar;
            if (FieldToFloat(drBaslik["PRODUCTSUM"]) - isktoplam > 0)
            {
                // Fixed discount 1 is shared in proportion to the line's net over the product sum
                // after line discounts. Example: a line net of 300 out of 900, with a header
                // discount of 90, takes 30.
                tempiskonto += icitutar * FieldToFloat(drBaslik["DISCOUNTTOTAL1"].ToString()) / (FieldToFloat(drBaslik["PRODUCTSUM"]) - satiriskontolari);
            }
            else
                if ((dtFisDetay.Rows.Count == 1) && (!FloatsEqual(FieldToFloat(drBaslik["PRODUCTSUM"]), satiriskontolari)))
                tempiskonto += icitutar * FieldToFloat(drBaslik["DISCOUNTTOTAL1"]) / (FieldToFloat(drBaslik["PRODUCTSUM"]) - satiriskontolari);
            icitutar = FieldToFloat(dr["TOTAL"]) - tempiskonto;

            tempiskonto += icitutar * FieldToFloat(drBaslik["DISCOUNT1"]) / 100;
            icitutar = FieldToFloat(dr["TOTAL"]) - tempiskonto;

            tempiskonto += icitutar * FieldToFloat(drBaslik["DISCOUNT2"]) / 100;
            icitutar = FieldToFloat(dr["TOTAL"]) - tempiskonto;

            tempisk1 = (FieldToFloat(drBaslik["PRODUCTSUM"]) - isktoplam - FieldToFloat(drBaslik["DISCOUNTTOTAL2"]) * FieldToFloat(drBaslik["DISCOUNT1"])) / 100;
            tempisk2 = (FieldToFloat(drBaslik["PRODUCTSUM"]) - isktoplam - FieldToFloat(drBaslik["DISCOUNTTOTAL2"]) - tempisk1) * FieldToFloat(drBaslik["DISCOUNT2"]) / 100;
            matrah = 0;
            // Here matrah is the share ratio for fixed discount 2, not an amount. When the
            // discounts use up the whole sum, the ratio is 1, so the rest of the line is
            // discounted too.
            if (FieldToFloat(drBaslik["PRODUCTSUM"]) - isktoplam > 0)
                matrah = FieldToFloat(drBaslik["DISCOUNTTOTAL2"]) / (FieldToFloat(drBaslik["PRODUCTSUM"]) - (isktoplam - FieldToFloat(drBaslik["DISCOUNTTOTAL2"])));
            else
                if ((FieldToFloat(drBaslik["PRODUCTSUM"]) - isktoplam) <= 0)
                matrah = 1;
            if (matrah > 0)
            {
                tempiskonto += icitutar * matrah;
            }
            paratipi = FieldToFloat(dr["TOTAL"]) - tempiskonto;

            // With a quantity, the net unit price is derived and the net total is rebuilt from it.
            // Without a quantity, only totals are used.
            if (FieldToFloat(dr["QUANTITY"]) > 0)
            {
                if (FieldToBoolean( dr["VATINOUT"]))
                    dr["NETPRICE"] = NetBulValue(paratipi / FieldToFloat(dr["QUANTITY"]), FieldToFloat(dr["VAT"]));
                else
                    dr["NETPRICE"] = Bolme(paratipi, FieldToFloat(dr["QUANTITY"]));
                dr["NETTOTAL"] = MyRound(FieldToFloat(dr["NETPRICE"]) * FieldToFloat(dr["QUANTITY"]));
                // Special tax is taken as a rate of the net total. When the row has OTVRATE false,
                // the fixed amount already on the row is kept instead.
                tempisk1 = MyRound(OranBul(dr["NETTOTAL"], FieldToFloat(dr["TAXPRIVATE"])));

                if ((dr.Table.Columns.IndexOf("OTVRATE") != -1) && (!FieldToBoolean(dr["OTVRATE"])))
                    tempisk1 = FieldToFloat(dr["TAXPRIVATETOTAL"]);
                // VAT is zeroed when base times rate is under 0.5, which is the whole-unit form of
                // a VAT below half a cent.
                if ((FieldToFloat(dr["NETPRICE"]) * FieldToFloat(dr["QUANTITY"]) + tempisk1) * FieldToFloat(dr["VAT"]) < 0.5)
                    kdvtutar = 0;
                else
                    kdvtutar = MyRound((FieldToFloat(dr["NETTOTAL"]) + tempisk1) * FieldToFloat(dr["VAT"]) / 100);
            }
            else
            {
                //NETTOTAL´in içindeki kdv dahil
                if (FieldToBoolean(dr["VATINOUT"]))
                    dr["NETTOTAL"] = NetBulValue(paratipi, FieldToFloat(dr["VAT"]));
                else
                    dr["NETTOTAL"] = paratipi;
                tempisk1 = MyRound(OranBul(dr["NETTOTAL"], FieldToFloat(dr["TAXPRIVATE"])));
                if ((dr.Table.Columns.IndexOf("OTVRATE") != -1) && (!FieldToBoolean(dr["OTVRATE"])))
                    tempisk1 = FieldToFloat(dr["TAXPRIVATETOTAL"]);
                kdvtutar = MyRound((FieldToFloat(dr["NETTOTAL"]) + tempisk1) * FieldToFloat(dr["VAT"]) / 100);
            }
            dr["TAXPRIVATETOTAL"] = tempisk1;
            // When tvkdvvarmi is set, the VAT already on the line is kept and is not recomputed.
            if (tvkdvvarmi)
                kdvtutar = FieldToFloat(dr["VATTOTAL"]);
            else dr["VATTOTAL"] = MyRound(kdvtutar);
            // Line discount is rounded with the "5" argument to MyRound, so the sum below can
            // differ from the rounded header discount.
            dr["DISCOUNTTOTAL"] = MyRound(tempiskonto, "5");
            dagitilaniskonto += FieldToFloat(dr["DISCOUNTTOTAL"]);
            if (FieldToFloat(dr["CURREXC"]) > 0)
                dr["DISCOUNTCURRTOTAL"] = FieldToFloat(dr["DISCOUNTTOTAL"]) / FieldToFloat(dr["CURREXC"]);

            isktop += tempiskonto;

            // An empty line due date takes the header's. Other due dates add days-from-transaction
            // times the line total, so the days are weighted by amount.
            if (FieldToDateTime(dr["DUEDATE"]) == TarihBos())
                dr["DUEDATE"] = FieldToDateTime(drBaslik["DUEDATE"]);
            else
                toplkdlikurun += (FieldToDateTime(dr["DUEDATE"]) - FieldToDateTime(drBaslik["TRANSDATE"])).TotalDays * FieldToFloat(dr["TOTAL"]);
            // Currency totals are rounded and summed only when the document currency is the system
            // currency.
            if (PARACINSIYETIGIRILMEYECEK)
            {
                dr["CURRTOTAL"] = MyRound(FieldToFloat(dr["CURRTOTAL"]));
                paratipitoplam += FieldToFloat(dr["CURRTOTAL"]);
            }
            // VAT already inside the line prices is summed so the header total can take it out
            // again.
            if (FieldToBoolean( dr["VATINOUT"]))
                INVATSUMDOC2 += kdvtutar;

            otvtoplam += tempisk1;

            for (int i = 0; i < 4; i++)
            {
                if (kdvoranlari[i] == FieldToFloat(dr["VAT"]))
                {

                    if (FieldToFloat(dr["QUANTITY"]) > 0)
                    {
                        // Per-rate base as quantity times net price. It is compared later with the
                        // base from NETTOTAL to correct rounding of the line totals.
                        toldetopfiyat[i] = toldetopfiyat[i] + FieldToFloat(dr["NETPRICE"]) * FieldToFloat(dr["QUANTITY"]) + tempisk1;
                    }
                    else
                        toldetopfiyat[i] = toldetopfiyat[i] + FieldToFloat(dr["NETTOTAL"]) + tempisk1;

                    toldetopkdvmatrah[i] = toldetopkdvmatrah[i] + FieldToFloat(dr["NETTOTAL"]) + tempisk1;
                    // Per-rate sum of the rounded line VAT amounts.
                    toldeFinalkdvmatrah[i] = MyRound(toldeFinalkdvmatrah[i] + FieldToFloat(dr["VATTOTAL"]));
                }
            }

            if (tvkdvvarmi)
                toldetoplamkdv += FieldToFloat(dr["VATTOTAL"]);
            string paramtemp = "";
            paramtemp = "QUANTITY" + dr["QTYSELECT"].ToString();

            // Amount used for the foreign currency total. A line with its selected quantity column
            // set uses that quantity times the price.
            if (dtFisDetay.Columns.IndexOf("PRICE") == -1)
                qtytotal += FieldToFloat(dr["TOTAL"]);
            else
                if (FieldToFloat(dr[paramtemp]) > 0)
                qtytotal += FieldToFloat(dr[paramtemp]) * FieldToFloat(dr["PRICE"]);
            else
                qtytotal += FieldToFloat(dr["TOTAL"]);


        }
        drBaslik["DISCOUNTSUM"] = MyRound(isktop);

        // iskonto toplamında farklı çıkan hatayı düzeltiiriyoruz
        if (dagitilaniskonto != FieldToFloat(drBaslik["DISCOUNTSUM"]))
        {
            int xx = 0;
            while ((xx < dtFisDetay.Rows.Count) && dagitilaniskonto != FieldToFloat(drBaslik["DISCOUNTSUM"]))
            {
                DataRow dr1 = dtFisDetay.Rows[xx]; xx++;
                if (FieldToFloat(dr1["DISCOUNTTOTAL"]) > 0)
                {
                    dr1["DISCOUNTTOTAL"] = FieldToFloat(dr1["DISCOUNTTOTAL"]) + (FieldToFloat(drBaslik["DISCOUNTSUM"]) - dagitilaniskonto);
                    dagitilaniskonto = FieldToFloat(drBaslik["DISCOUNTSUM"]);
                    break;
                }
            }
        }

        drBaslik["PRODUCTSUM"] = t1toplamfiyat;
        // VAT is computed once per rate on the summed base. This is the figure the document shows,
        // and the line VAT amounts are made to match it.
        if (!tvkdvvarmi)
        {
            toldetoplamkdv = 0;
            tvkdveklendi = false;
            for (int i = 0; i < 4; i++)
            {
                if (!tvkdveklendi && (kdvoranlari[i] == tvkdvvar) && (tvkdv > 0))
                {
                    tvkdveklendi = true;
                    toldetopfiyat[i] = toldetopfiyat[i] + tvkdv;
                    toldetopkdvmatrah[i] = toldetopkdvmatrah[i] + tvkdv;
                    toldeFinalkdvmatrah[i] = MyRound(toldeFinalkdvmatrah[i] + tvkdv * tvkdvvar, "2");
                }
                toldetoplamkdv += MyRound(toldetopfiyat[i] * kdvoranlari[i] / 100);
                toldePartitoplam[i] = MyRound(toldetopfiyat[i] * kdvoranlari[i] / 100);
            }
        }
        if (!tvkdvvarmi)
        {
            // Two passes move line VAT one cent at a time until each rate's line sum equals the
            // VAT on that rate's total. The first pass leaves out lines with no VAT whose prices
            // exclude VAT. Example: three lines of 0.335 VAT each round to 0.34, giving 1.02,
            // while the rate total of 1.005 rounds to 1.01. One line loses a cent.
            for (int p3 = 1; p3 < 3; p3++)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (kdvoranlari[i] != 0)
                    {
                        for (int indis = 0; indis < dtFisDetay.Rows.Count; indis++)
                        {
                            dr = dtFisDetay.Rows[indis];
                            if (((FieldToFloat(dr["VATTOTAL"]) <= 0) && (p3 == 1) && (FieldToBoolean( dr["VATINOUT"]) == false)) || (MyRound(toldePartitoplam[i]) == MyRound(toldeFinalkdvmatrah[i])))
                                indis++;
                            else
                            {
                                if ((kdvoranlari[i] == FieldToFloat(dr["VAT"])) && (toldePartitoplam[i] != 0))
                                {
                                    if (toldeFinalkdvmatrah[i] > toldePartitoplam[i])
                                    {
                                        dr["VATTOTAL"] = FieldToFloat(dr["VATTOTAL"]) - 0.01;
                                        toldeFinalkdvmatrah[i] -= 0.01;
                                        if (FieldToBoolean( dr["VATINOUT"]))
                                            INVATSUMDOC2 -= 0.01;
                                    }
                                    else
                                    {
                                        dr["VATTOTAL"] = FieldToFloat(dr["VATTOTAL"]) + 0.01;
                                        toldeFinalkdvmatrah[i] += 0.01;
                                        if (FieldToBoolean( dr["VATINOUT"]))
                                            INVATSUMDOC2 += 0.01;
                                    }
                                }
                                // Stop on this rate once the sums agree, so no further lines are
                                // changed.
                                if (MyRound(toldePartitoplam[i]) == MyRound(toldeFinalkdvmatrah[i]))
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }



        // Net totals are corrected the same way, one cent per line from the last row upward,
        // toward the base from quantity times net price.
        for (int i = 0; i < 4; i++)
        {
            if (kdvoranlari[i] != 0)
            {
                for (int indis = dtFisDetay.Rows.Count - 1; indis > -1; indis--)
                {
                    dr = dtFisDetay.Rows[indis];
                    if ((MyRound(toldetopkdvmatrah[i]) != MyRound(toldetopfiyat[i])) && (kdvoranlari[i] == FieldToFloat(dr["VAT"])) && (toldePartitoplam[i] != 0))
                    {
                        if (toldetopkdvmatrah[i] > toldetopfiyat[i])
                        {
                            dr["NETTOTAL"] = FieldToFloat(dr["NETTOTAL"]) - 0.01;
                            toldetopkdvmatrah[i] -= 0.01;
                        }
                        else
                        {
                            dr["NETTOTAL"] = FieldToFloat(dr["NETTOTAL"]) + 0.01;
                            toldetopkdvmatrah[i] += 0.01;
                        }
                    }
                }
            }
        }

        drBaslik["VATSUM"] = toldetoplamkdv;
        // Amount after all discounts that the line nets, plus any VAT they include, must add up
        // to.
        drBaslik["BREAKTOTAL"] = FieldToFloat(drBaslik["PRODUCTSUM"]) - FieldToFloat(drBaslik["DISCOUNTSUM"]);
        for (int indis = 0; indis < dtFisDetay.Rows.Count; indis++)
        {
            dr = dtFisDetay.Rows[indis];
            if (FieldToBoolean( dr["VATINOUT"]))
                nettoplam = nettoplam + FieldToFloat(dr["NETTOTAL"]) + FieldToFloat(dr["VATTOTAL"]);
            else
                nettoplam += FieldToFloat(dr["NETTOTAL"]);
        }
        int ixi = 0;
        // At most one cent is moved per line, and only on lines with a positive net, so larger
        // gaps can remain.
        while (!FloatsEqual(nettoplam, FieldToFloat(drBaslik["BREAKTOTAL"])) && ixi < dtFisDetay.Rows.Count)
        {
            dr = dtFisDetay.Rows[ixi];
            ixi++;
            if (FieldToFloat(dr["NETTOTAL"]) > 0)
            {
                if (nettoplam > FieldToFloat(drBaslik["BREAKTOTAL"]))
                    tempiskonto = -0.01;
                else
                    tempiskonto = 0.01;
                nettoplam += tempiskonto;
                dr["NETTOTAL"] = FieldToFloat(dr["NETTOTAL"]) + tempiskonto;
            }
        }

        drBaslik["TAXPRIVATESUM"] = MyRound(otvtoplam);

        // Withheld VAT is the VAT total times TAKEUPMULT over TAKEUPDIV. Example: VAT 180 with
        // 5/10 gives 90. A zero divisor skips it.
        if ((toldetoplamkdv > 0) && (FieldToFloat(drBaslik["TAKEUPDIV"]) > 0))
            drBaslik["TAKEUPTAXSUM"] = TAKEUPDOC + MyRound(toldetoplamkdv * (FieldToFloat(drBaslik["TAKEUPMULT"]) / FieldToFloat(drBaslik["TAKEUPDIV"])));
        else
            drBaslik["TAKEUPTAXSUM"] = TAKEUPDOC;

        // Withholding is taken on the gross product sum, before discounts.
        if (FieldToFloat(drBaslik["STOPAJRATE"]) > 0)
            drBaslik["STOPAJ"] = MyRound(t1toplamfiyat * FieldToFloat(drBaslik["STOPAJRATE"]) / 100);
        else 	drBaslik["STOPAJ"] = 0;

        // Included VAT is taken out and the computed VAT is added back, so it is not counted
        // twice. Withheld VAT and withholding are subtracted.
        drBaslik["TOTAL"] = FieldToFloat(drBaslik["PRODUCTSUM"]) - FieldToFloat(drBaslik["DISCOUNTSUM"]) - INVATSUMDOC2 + FieldToFloat(drBaslik["VATSUM"]) + FieldToFloat(drBaslik["TAXPRIVATESUM"]) - (FieldToFloat(drBaslik["TAKEUPTAXSUM"]) + FieldToFloat(drBaslik["STOPAJ"])) + FieldToFloat(drBaslik["ROTATETOTAL"]) + tvkdv;

        // In the system currency the base comes from the summed line currency totals times the
        // header rate. Otherwise it comes from the line totals gathered above.
        if (PARACINSIYETIGIRILMEYECEK)
            qtytotal = paratipitoplam * FieldToFloat(drBaslik["CURREXC"]);

        qtytotal = qtytotal - FieldToFloat(drBaslik["DISCOUNTSUM"]) - INVATSUMDOC2 + FieldToFloat(drBaslik["VATSUM"]) + FieldToFloat(drBaslik["TAXPRIVATESUM"]) - (FieldToFloat(drBaslik["TAKEUPTAXSUM"]) + FieldToFloat(drBaslik["STOPAJ"])) + tvkdv;
        // CutRound is used for the stored total rather than MyRound.
        drBaslik["TOTAL"] = CutRound(FieldToFloat(drBaslik["TOTAL"]), 2);
        if (drBaslik.Table.Columns.IndexOf("BABSTOTAL") > -1)
            drBaslik["BABSTOTAL"] = CutRound(FieldToFloat(drBaslik["TOTAL"]), 2);

        if (drBaslik["CURRCODE"].ToString() == SystemDoviz)
            drBaslik["CURRTOTAL"] = FieldToFloat(drBaslik["TOTAL"]);
        else if (FieldToFloat(drBaslik["CURREXC"]) > 0)
            drBaslik["CURRTOTAL"] = CutRound(qtytotal, 2) / FieldToFloat(drBaslik["CURREXC"]);
    }
    /// <summary>
    /// Adds each parent's offset until a Form is reached. The control must sit inside a Form.
    /// </summary>
    public Point GetPositionInForm(Control ctrl)
    {
        Point pt = ctrl.Location;
        Control parentCtrl = ctrl.Parent;
        while (!(parentCtrl is Form))
        {
            Point ptParent = parentCtrl.Location;
            pt.Offset(ptParent.X, parentCtrl.Location.Y);
            parentCtrl = parentCtrl.Parent;
        }

        return pt;
    }
    /// <summary>
    /// Grid scroll'u aşağıya indirir.
    /// </summary>
    /// <param name="dg">Grid</param>
    /// <param name="sonSatir">Son satır indexi</param>
    /// <param name="zeminrenk">Grid'in arkaplan rengi (Aktif satır)</param>
    /// <param name="yazirenk">Grid yazı rengi (Aktif satır)</param>
    public void GridSonSatiraGit(DataGrid dg, int sonSatir, Color zeminrenk, Color yazirenk)
    {
        dg.Select(sonSatir);
        dg.SelectionBackColor = Color.Red;
        dg.SelectionForeColor = Color.White;
        dg.CurrentRowIndex = sonSatir;
    }
    public void SetTusTakimi(Form VSahip, object sender)
    {
        SetTusTakimi(VSahip, sender, false, 0, 0);
    }
    public void SetActiveKontrol(object ac)
    {
        MainBSN._ActiveControl = (Control)ac;
    }
    public void SetTusTakimi(Form VSahip, object sender, bool ShowKlavye, int X, int Y)
    {

        // Guard against re-entry while the keypad is being rebuilt. It is reset in finally.
        if (InTusTakimi == true)
            return;
        InTusTakimi = true;
        try
        {
            // The keypad is disposed and recreated on every call, so the null and disposed checks
            // that follow always create new objects.
            MainBSN.Dispose();
            MainBSN = null;
            if (MainBSN == null)
                MainBSN = new trxButtonSetNumber();
            if (MainBSN.IsDisposed)
                MainBSN = new trxButtonSetNumber();
            if (MainBSN.klavye == null)
                MainBSN.klavye = new trxKlavye();
            if (MainBSN.klavye.IsDisposed)
                MainBSN.klavye = new trxKlavye();

            if (MainBSN.Parent != VSahip)
                MainBSN.Parent = VSahip;
            MainBSN.Visible = false;
            MainBSN.Top = 0;
            MainBSN.Left = 0;
            // Keypad and keyboard are scaled to the project screen size on each creation.
            ScaleAll(MainBSN, new Size(ProjeEkranWidth, ProjeEkranHeight));
            ScaleAll(MainBSN.klavye, new Size(ProjeEkranWidth, ProjeEkranHeight));
            SetActiveKontrol(sender);
            try
            {
                // A Tag of "A" on the active control asks for the full keyboard instead of the
                // number pad.
                if (((MainBSN._ActiveControl != null) && (MainBSN._ActiveControl.Tag != null) && (MainBSN._ActiveControl.Tag.ToString() == "A")))
                    ShowKlavye = true;
            }
            catch
            {
                ShowKlavye = false;
            }

            if (MainBSN.klavye != null)
            {
                if (!MainBSN.klavye.Visible)
                    MainBSN.BringToFront();
                else
                    MainBSN.BringToFront();
            }
            else
                MainBSN.BringToFront();
            MainBSN.Visible = true;
            if (ShowKlavye)
            {
                MainBSN.klavye.bsn = MainBSN;
                MainBSN.klavye._ActiveControl = (Control)sender;
                MainBSN.klavye.Visible = true;
                MainBSN.klavye.Parent = MainBSN;
                MainBSN.klavye.Show();
                MainBSN.klavye.BringToFront();
                MainBSN.klavye.Left = 0;
                MainBSN.klavye.Top = 0;
            }
            else
                MainBSN.klavye.Visible = false;
            ((TextBox)sender).Focus();
        }
        finally
        {
            InTusTakimi = false;
        }
    }
    public void ScaleAll(Control cnt, Size newSize)
    {
        // These are pixel differences, not ratios. They are passed as the amount by which the
        // control grows.
        float rate1 = (float)(newSize.Width - cnt.Width);
        float rate2 = (float)(newSize.Height - cnt.Height);

        ScaleManuelAll(cnt, rate1, rate2, true);
    }

    /// <summary>
    /// Moves and sizes child controls so that each keeps its relative position and size within a
    /// parent that grows by dx and dy. It recurses into nested children.
    /// </summary>
    private void ScaleManuelAll(Control ParentCnt, float dx, float dy, bool mainControl)
    {

        foreach (Control control in ParentCnt.Controls)
        {

            // Left,Top,Right,Bottom,Width,Height Original değerlerin Alınması
            int oLeft = control.Left;
            int oRight = control.Right;
            int oTop = control.Top;
            int oBottom = control.Bottom;
            int oWidth = control.Width;
            int oHeight = control.Height;

            int nWidth = 1;
            int nHeight = 1;


            // Parent Form'un Left,Top,Right,Bottom,Width,Height
            int pLeft = ParentCnt.Left;
            int pRight = ParentCnt.Right;
            int pTop = ParentCnt.Top;
            int pBottom = ParentCnt.Bottom;
            int pWidth = ParentCnt.Width;
            int pHeight = ParentCnt.Height;

            // Nested children are in their parent's client coordinates, so their edges are
            // measured from zero.
            if (!mainControl)
            {
                pLeft = 0;
                pTop = 0;
                pRight = pWidth;
                pBottom = pHeight;
            }

            // Left,Top
            double rate1 = (double)(pRight - oLeft) / (pRight - pLeft);
            double rate2 = (double)(pBottom - oTop) / (pBottom - pTop);
            control.Left = (int)(pRight + dx - (pRight - pLeft + dx) * rate1);
            control.Top = (int)(pBottom + dy - (pBottom - pTop + dy) * rate2);

            // Width,Height
            rate1 = (double)(pRight - oRight) / (pRight - pLeft);
            rate2 = (double)(pBottom - oBottom) / (pBottom - pTop);
            nWidth = (int)(pRight + dx - (pRight - pLeft + dx) * rate1 - control.Left);
            nHeight = (int)(pBottom + dy - (pBottom - pTop + dy) * rate2 - control.Top);


            // Children are scaled before this control is resized. The font ratio uses the
            // still-old width and height.
            ScaleManuelAll(control, nWidth - oWidth, nHeight - oHeight, false);
            control.Font = new Font(control.Font.Name, (int)(Math.Min(((double)nWidth / (double)control.Width), ((double)nHeight / (double)control.Height)) * control.Font.Size), control.Font.Style);
            control.Width = nWidth;
            control.Height = nHeight;

        }
        // Only the top control is resized here. Nested ones are resized by the loop of their
        // parent.
        if (mainControl)
        {
            ParentCnt.Width += (int)dx;
            ParentCnt.Height += (int)dy;
        }
    }
    public IntPtr FindWindow_(string lpClassName, string lpWindowName)
    {
        return FindWindow(lpClassName, lpWindowName);
    }

    public IntPtr ShowWindow_(IntPtr hWnd, int visible)
    {
        return ShowWindow(hWnd, visible);
    }
    /// <summary>
    /// cihazın batarya durumunu geri döndürür.
    /// </summary>
    /// <returns>Batarya yüzdesi 0-100 olarak.</returns>
    public int GetPowerStatus()
    {
        // We'll use non-managed code, and methods that not every device is supported.
        // The user of this function should handle non-supported-exceptions.        
        // http://msdn.microsoft.com/en-us/library/aa453170.aspx

        SYSTEM_POWER_STATUS_EX x = new SYSTEM_POWER_STATUS_EX();
        SYSTEM_POWER_STATUS_EX2 y = new SYSTEM_POWER_STATUS_EX2();
        // Lets try the extended function (Windows CE only)
        if (GetSystemPowerStatusEx(x, false) == 1)
        {
            // If the call fails, the previous ss value is returned unchanged.
            ss = x.BatteryLifePercent;
        };
        return ss;
    }
   
    /// <summary>
    /// Progress barı Max ve Min değerler değerlerini atar. FRMProgress formu ortaya açılır.
    /// </summary>
    /// <param name="MinValue">Min değerler</param>
    /// <param name="MaxValue">Max değerler</param>
    public void SetProgresBar(int MinValue, int MaxValue)
    {
        if (FRMProgress.IsDisposed)
        {
            FRMProgress = new PrireRio.trxSplash();
        }

        // formu yakınlaştır.
        ScaleControl(FRMProgress);

        FRMProgress.ShowMe();
        FRMProgress.pBar.Minimum = MinValue;
        // Maximum is one above the step count so the final step still fits.
        FRMProgress.pBar.Maximum = MaxValue + 1;
        FRMProgress.pBar.Value = 0;
        FRMProgress.BackColor = Color.Red;
        FRMProgress.lblKayitBilgisi.Text = "";
        FRMProgress.lblKayitBilgisi.Visible = true;
        FRMProgress.BringToFront();
        FRMProgress.Refresh();
    }
    /// <summary>
    /// FRMProgress formu Hider
    /// </summary>
    /// <param name="IslemSon">Fonk . True yada False bool değişken alır </param>
    public void SetHiderBar(bool IslemSon)
    {

        if (IslemSon)
            ProgresBarStep(msg.msg_Islembasarili);
        if (FRMProgress.IsDisposed)
        {
            FRMProgress = new PrireRio.trxSplash();
        }
        ScaleControl(FRMProgress);
        FRMProgress.Text = msg.msg_islemyapiliyor;
        FRMProgress.lblKayitBilgisi.Visible = false;
        FRMProgress.Refresh();

    }

    /// <summary>
    /// Paneli ana panelin içinde gösterir, diğer panelleri gizler.
    /// </summary>
    /// <param name="pnl">Gösterilecek panel</param>
    /// <param name="pnlMain">Ana panel</param>
    public void PanelGoster(Panel pnl, Panel pnlMain)
    {
        pnl.Width = Screen.PrimaryScreen.Bounds.Width;
        pnl.Height = Screen.PrimaryScreen.Bounds.Height;
        pnlMain.Width = Screen.PrimaryScreen.Bounds.Width;
        pnlMain.Height = Screen.PrimaryScreen.Bounds.Height;

        try
        {
            foreach (Control item in pnlMain.Controls)
            {
                if ((item).GetType() == typeof(Panel) && ((Panel)item).Parent == pnlMain)
                {
                    ((Panel)item).Visible = false;
                }
            }
            pnl.Parent = pnlMain;
            pnl.Dock = DockStyle.Fill;
            pnl.Visible = true;
            // The form holding the main panel is widened to the screen width as well.
            if (pnl.Parent.Parent != null && pnl.Parent.Parent.GetType().BaseType.Name == "Form")
            {
                pnl.Parent.Parent.Width = pnl.Width;
            }
            if (pnl.Parent.GetType().BaseType.Name == "Form")
            {
                pnl.Parent.Width = pnl.Width;
            }
        }
        catch (Exception ex)
        {
            WriteLog("PanelGoster" + ex.Message, ex);
            MsgUyar(ex.Message);
            
        }

    }
    /// <summary>
    /// Mesajı gösterme başarılı yada başarız oldugunu bildirir.
    /// </summary>
    /// <param name="MasterTableName">MasterTableName alır</param>
    /// <returns>Başarılı yada başarız durumuna göre True ya da False geri döner.</returns>
    public bool EvrakSendServer(Control prnt, String MasterTableName, String lblIslemBilgisi)
    {
        // In online mode there is nothing pending to send, so this reports success.
        if (OnlineCalis) return true;
        bool IsOk = false;

        if (ServerBaglantisiVar())
        {
            try
            {
                if (!FRMProgress.IsDisposed)
                    FRMProgress.Dispose();
                FRMProgress = new trxSplash();
                FRMProgress.Parent = prnt;
                FRMProgress.BringToFront();
                ScaleControl(FRMProgress);
                FRMProgress.ShowMe();
                Application.DoEvents();

                if (MasterTableName == "LABELPRINTHISTORY")
                {
                    SetProgresBar(0, 1);
                    ProgresBarStep(lblIslemBilgisi + msg.msg_tumuaktariliyor);
                    SendLabelPrintHistory("LABELPRINTHISTORY");
                }
                else
                {
                    // New notes, accounts and stock items are sent before the document table.
                    SetProgresBar(0, 3);
                    ProgresBarStep("Yeni Notlar Aktarılıyor");
                    SendDosya("NOTES", "NOTESID");
                    ProgresBarStep("Yeni Cariler Aktarılıyor");
                    SendDosya("ACT", "ACTID");
                    ProgresBarStep("Yeni Stoklar Aktarılıyor");
                    SendDosya("STOCK", "STOCKID");
                    ProgresBarStep(lblIslemBilgisi + msg.msg_tumuaktariliyor);
                    if (MasterTableName == "STOCKCOUNT")
                        SendDosya(MasterTableName, "STOCKCOUNTID");
                    else
                        SendDosya(MasterTableName, "RECEIPTID");

                }

                IsOk = true;

            }
            catch (Exception ex)
            {
                MsgUyar("Hata : " + ex.Message);
                IsOk = false;
            }
        }

        // Runs even without a server connection. In that case the progress form is hidden and
        // false is returned.
        SetHiderBar(true);
        FRMProgress.Hide();

        return IsOk;
    }
   
}
