/*
 * Builds fixed-width text reports from a line-based template and ADO.NET tables, and separately
 * shows a maximized modal prompt that reads one string from the user. RaporHazirla reads the
 * template's numeric settings, renders the header and footer sections from the first row of the
 * header table, repeats the single detail template line for each detail row, and splits that
 * detail output into pages. AlanYaz fills each field by substituting [column] and {column}
 * placeholders and calls SayiToYazi to spell amounts in Turkish words. The row-number fields are
 * set by RaporHazirla and advanced by AlanYaz, so they carry state across calls on one instance.
 */
using System;
using System.Collections.Generic;

namespace DalreRexRaporLib
{
    using System.Windows.Forms;
    using System.Drawing;

    /// <summary>
    /// Modal prompt with one text box and OK/Cancel buttons that hands the typed text back through
    /// a ref parameter.
    /// </summary>
    class InputBox
    {
        /// <summary>
        /// Blocks until the dialog closes; value supplies the initial text and receives the final
        /// text, and isPassword masks the input with '*'.
        /// </summary>
        public static DialogResult Show(string title, string promptText, ref string value, bool isPassword)
        {
            Form form            = new Form();
            System.Windows.Forms.Label      label   = new System.Windows.Forms.Label();
            System.Windows.Forms.TextBox    textBox = new System.Windows.Forms.TextBox();
            System.Windows.Forms.Button     buttonOk = new System.Windows.Forms.Button();
            System.Windows.Forms.Button buttonCancel = new System.Windows.Forms.Button();

            form.WindowState    = System.Windows.Forms.FormWindowState.Maximized;

            form.Text           = title;
            label.Text          = promptText;

            if (isPassword)
            {
                textBox.PasswordChar = '*';
            }
            textBox.Text        = value;
            buttonOk.Text       = "Tamam";
            buttonCancel.Text   = "İptal";
            // Giving each button a DialogResult makes a click close the modal form and become the
            // value ShowDialog returns.
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 35, 180, 25);
            textBox.SetBounds(9, 72, 180, 20);
            buttonOk.SetBounds(9, 144, 70, 50);
            buttonCancel.SetBounds(100, 144, 70, 50);

            // The |= keeps the default Top and Left anchors, so the text box stretches as the form
            // widens.
            textBox.Anchor      |= AnchorStyles.Right;
            buttonOk.Anchor     = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            // The label ends at x = 9 + 180 = 189, so the width is max(210, 199) = 210 pixels.
            form.ClientSize = new Size(Math.Max(210, label.Right + 10), form.ClientSize.Height);
            form.Controls.Add(label);
            form.Controls.Add(textBox);
            form.Controls.Add(buttonOk);
            form.Controls.Add(buttonCancel);

            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            // Centers horizontally on the primary screen using the current width and pins the form
            // to the top edge before the maximized state is set again.
            form.Left            = (Screen.PrimaryScreen.Bounds.Width - form.Width) / 2;
            form.Top             = 0;
            form.WindowState     = FormWindowState.Maximized;
            form.MinimizeBox     = false;
            form.MaximizeBox     = false;
            form.BringToFront();
            form.TopMost = true;
            DialogResult dialogResult = form.ShowDialog();
            // The typed text is written back before the result is returned, even when Cancel or
            // the close box ended the dialog, so callers must check the DialogResult.
            value = textBox.Text;
            return dialogResult;
        }
    }

    /// <summary>
    /// Report engine. AlanYaz reads and advances the row-number fields that RaporHazirla
    /// initializes, so calling the helpers directly uses whatever values those fields currently
    /// hold.
    /// </summary>
    class CeRaporLib
    {
        /// <summary>
        /// Next number printed for a SATIRNO placeholder; numbering runs only while both this field
        /// and nDETAYSATIRARTIS are nonzero.
        /// </summary>
        public int nDETAYSATIRBAS;
        /// <summary>
        /// Step added to nDETAYSATIRBAS after each SATIRNO substitution, e.g. a start of 10 and a
        /// step of 10 print 10, 20, 30.
        /// </summary>
        public int nDETAYSATIRARTIS;
        /// <summary>
        /// Pads veri with sayi spaces on the left for "L" or on the right for "R"; any other stype,
        /// or a sayi of zero or less, returns veri unchanged.
        /// </summary>
        protected string BoslukEkle(string veri,int sayi, string stype)
        {
        
            if (stype == "L") // Sola Boşluk Ekleme İşlemi.
            {
                for (int i = 0; i < sayi; i++)
                {
                    veri = ' ' + veri;
                }
            }
            if (stype == "R") // Sağa Boşluk Ekleme İşlemi.
            {
                for (int i = 0; i < sayi; i++)
                {
                    veri = veri + ' ';
                }
            }
            return (veri);        
        }
        protected double StrToFloat(string str)
        {
            try
            {
                if (str == "")
                    return 0;
                return (Convert.ToDouble(str));
            }
            catch
            {
                return (0);
            }

        }//StrToFloat
        /// <summary>
        /// Rounds through StrToFloat and the "###" format, so 12.6 formats as "13" and -1 as "-1";
        /// a value that rounds to 0 formats as an empty string, Convert.ToInt32 then throws, and
        /// the catch returns 0.
        /// </summary>
        protected int StrToInt(string str)
        {
            try
            {
                if (str == "")
                    return 0;

                return (Convert.ToInt32(StrToFloat(str).ToString("###")));
            }
            catch
            {
                return (0);
            }
        }//StrToInt
        /// <summary>
        /// Replaces Turkish-specific letters with ASCII letters; AlanYaz runs every substituted
        /// value through it, spelled-out amounts included, so BİN comes out as BIN.
        /// </summary>
        protected string TurkceToEng(string SendText)
        {
            SendText = SendText.Replace("İ", "I");
            SendText = SendText.Replace("Ş", "S");
            SendText = SendText.Replace("Ğ", "G");
            SendText = SendText.Replace("Ü", "U");
            SendText = SendText.Replace("Ç", "C");
            SendText = SendText.Replace("Ö", "O");
            
            SendText = SendText.Replace("ı", "I");
            SendText = SendText.Replace("ş", "s");
            SendText = SendText.Replace("ğ", "g");
            SendText = SendText.Replace("ü", "u");
            SendText = SendText.Replace("ç", "c");
            SendText = SendText.Replace("ö", "o");
            

            return (SendText);        
        }
        /// <summary>
        /// Expands the placeholders in one template field against dtRow. [name] takes the column's
        /// text, formatted by alanTipi (F two decimals, G three decimals, T as dd.MM.yyyy HH:mm).
        /// [A+B-C] takes the signed sum of those columns. {name} spells a non-string column in
        /// words through SayiToYazi or copies a string column as is. An unknown name is replaced by
        /// the name itself without brackets.
        /// </summary>
        protected string AlanYaz(string strData,
                                            System.Data.DataRow dtRow,
                                            System.Data.DataRow drGLBCURR,
                                            string alanTipi)
        {
            int start, end;
            string item;
            string data, preParamData;
            double toplam = 0f;
            start = 0;
            end = 0;
            item = "";
            data = "";
            preParamData = "";
            /*[] gönderilen field item()
             * {} para field item*/
            while (strData.IndexOf("[") >= 0)
            {
                // Uses the first '[' and the first ']' in the remaining text; the Substring length
                // end-2-start+1 equals end-start-1, which is just the text between the brackets.
                start = strData.IndexOf("[");
                end = strData.IndexOf("]");
                item = strData.Substring(start + 1, end - 2 - start + 1);
                data = "";
                if (dtRow.Table.Columns.IndexOf(item) >= 0)
                {
                    data = dtRow[item].ToString();
                    if (alanTipi == "F")
                    {
                        data = string.Format("{0:0.00}", StrToFloat(data));
                    }
                    if (alanTipi == "G")
                    {
                        data = string.Format("{0:0.000}", StrToFloat(data));
                    }
                    if (alanTipi == "T" && data != "")
                    {
                        DateTime dt = new DateTime();
                        dt = Convert.ToDateTime(data);
                        data = string.Format("{0:dd.MM.yyyy HH:mm}", dt);
                    }
                }
                else
                {
                    data = item;
                }

                // A discount column whose raw value is exactly "0" prints blank instead of as a
                // formatted zero.
                if (item.Contains("DISCOUNT1") || item.Contains("DISCOUNT2") || item.Contains("DISCOUNT3") || item.Contains("DISCOUNT4"))
                {
                    if (dtRow[item].ToString() == "0")
                    {
                        data = "";
                    }
                }

                string[] itemSplit = null;
                string[] signSplit = null;
                string fixItem = item;
                //Matematiksel işlemleri kontrol etme
                if (item.IndexOf('+') > 0 || item.IndexOf('-') > 0)
                {
                    // Derives each operand's sign. For "A+B-C", itemSplit is [A,B,C], and fixItem
                    // goes ",A+B-C" -> ",+B-C" -> ",+,B-C" -> ",+,-C" -> ",+,-". A comma is
                    // inserted before each operand except the last and the operand is then cut
                    // out, so splitting on ',' gives the signs ["", "+", "-"].
                    char[] deleminator = new char[2];
                    deleminator[0] = '-';
                    deleminator[1] = '+';
                    itemSplit = item.Split(deleminator);

                    signSplit = new string[itemSplit.Length];
                    for (int i = 0; i < itemSplit.Length; i++)
                    {
                        if (i != itemSplit.Length - 1)
                        {
                            fixItem = fixItem.Insert(fixItem.IndexOf(itemSplit[i]), ",");
                        }
                        fixItem = fixItem.Remove(fixItem.IndexOf(itemSplit[i]), itemSplit[i].Length);
                    }
                    signSplit = fixItem.Split(',');
                }

                double[] value = null;
                //iki item toplanıp çıkartılcak ise.
                if (itemSplit != null)
                {
                    if (itemSplit.Length > 0)
                    {
                        value = new double[itemSplit.Length];
                    }
                    // Operands that are not columns keep the array default of 0, so "A+X" with no
                    // X column equals A; the sum replaces data, formatted with two decimals.
                    for (int i = 0; i < itemSplit.Length; i++)
                    {
                        if (dtRow.Table.Columns.IndexOf(itemSplit[i]) >= 0)
                        {
                            if (signSplit[i] == "")
                            {
                                value[i] = StrToFloat(dtRow[itemSplit[i]].ToString());
                            }
                            else if (signSplit[i] == "+")
                            {
                                value[i] = StrToFloat(dtRow[itemSplit[i]].ToString());
                            }
                            else if (signSplit[i] == "-")
                            {
                                value[i] = -1 * StrToFloat(dtRow[itemSplit[i]].ToString());
                            }
                        }
                        toplam += value[i];
                    }
                    data = string.Format("{0:0.00}", toplam);
                }

                // With a start of 1 and a step of 1, the first [SATIRNO] becomes 1 and the counter
                // moves to 2, so each later substitution, header fields included, takes the next
                // number.
                if (item.IndexOf("SATIRNO") >= 0 && nDETAYSATIRARTIS != 0 && nDETAYSATIRBAS != 0)
                {
                    data = data.Replace("SATIRNO", nDETAYSATIRBAS.ToString());
                    nDETAYSATIRBAS = nDETAYSATIRBAS + nDETAYSATIRARTIS;
                }

                preParamData = '[' + item + ']';

                data = TurkceToEng(data);
                // string.Replace swaps every occurrence of the same placeholder at once, so a
                // repeated [name] is resolved in one pass; the loop ends when no '[' remains.
                strData = strData.Replace(preParamData, data);
                start = strData.IndexOf("[");
            }

            start = 0;
            end = 0;
            item = "";
            data = "";
            preParamData = "";

            // The {name} pass runs only after every [..] placeholder has been replaced and uses
            // the same bracket matching.
            while (strData.IndexOf("{") >= 0)
            {
                start = strData.IndexOf("{");
                end = strData.IndexOf("}");
                item = strData.Substring(start + 1, end - 2 - start + 1);
                preParamData = '{' + item + '}';
                data = "";
                // Non-string columns are spelled in words; under a culture using ',' as the
                // decimal separator, 1250.75 with empty currency descriptions comes out as
                // BINIKIYUZELLI TL. YETMISBES KR. after transliteration.
                if (dtRow.Table.Columns.IndexOf(item) >= 0)
                    if (dtRow.Table.Columns[item].DataType != typeof(string))
                    {
                        data = SayiToYazi(StrToFloat(dtRow[item].ToString()), drGLBCURR);
                    }
                    else
                    {
                        data = dtRow[item].ToString();
                    }
                else
                {
                    data = item;
                }
                data = TurkceToEng(data);

                strData = strData.Replace(preParamData, data);
                start = strData.IndexOf("{");
            }
            return (strData);
        }
        /// <summary>
        /// Renders the header (BF 'B') or the footer (any other BF) against the first row of dtData
        /// as exactly satirSay lines, so dtData needs at least one row. For the header it gathers
        /// template lines from startIndex up to "=DETAY=" and reports that marker's index through
        /// nDetayIndex. Otherwise it takes every remaining line and leaves nDetayIndex as it was.
        /// Fields are split on '|', each line is clipped to maxSutunSay, and then it is indented by
        /// solSutunSay spaces.
        /// </summary>
        protected string BaslikFooterCozumle(char BF, string[] strLines, int startIndex, int satirSay, int maxSutunSay,int solSutunSay,
                                             System.Data.DataTable dtData, ref int nDetayIndex,System.Data.DataRow drGLBCURR)
        {

            string strFormat = "";
            for (int i = startIndex; i < strLines.Length; i++)
            {
                if (BF == 'B' && strLines[i].IndexOf("=DETAY=") != -1)
                {
                    nDetayIndex = i; break;
                }
                // Lines are joined without separators. Because the caller split on '\n', each line
                // still ends in '\r' when the template uses CRLF endings, and the split on '\r'
                // below recovers them.
                strFormat += strLines[i];
            }
            string outStrLines = "";
            string[] tmpStrLines = strFormat.Split('\r');
            foreach (string strLine in tmpStrLines)
            {
                string tmpOut = "";
                string[] strItems = strLine.Split('|');
                for (int i = 0; i < strItems.Length; i++)
                {
                    // A field containing <xpml> becomes the whole output line as is; fields
                    // already built on that line are dropped and the rest are skipped.
                    if (strItems[i].IndexOf("<xpml>") >= 0)
                    {
                        tmpOut = strItems[i];
                        break;
                    }
                    // A spec such as "[AD]=S10" gives type S and width 10; without an '=' these
                    // defaults are never used, because the width step below is guarded.
                    int selectIndex = 5;
                    string alanTipi = "S";
                    string[] strSplitItem = strItems[i].Split('=');
                    if (strSplitItem.Length > 1)
                    {
                        selectIndex = StrToInt(strSplitItem[1].Substring(1));
                        alanTipi = strSplitItem[1].Substring(0, 1);
                    }
                    strFormat = AlanYaz(strSplitItem[0], dtData.Rows[0], drGLBCURR, alanTipi);

                    // Text longer than the width is cut. Shorter text is padded on the right for S
                    // and T (left-aligned) and on the left for other types (right-aligned), so
                    // "ALI" at S10 becomes "ALI" followed by seven spaces.
                    if (strSplitItem.Length > 1)
                    {
                        if (strFormat.Length > selectIndex)
                        {
                            strFormat = strFormat.Substring(0, selectIndex);
                        }
                        else
                        {
                            int subIndex = strFormat.Length;
                            for (int j = 0; j < selectIndex - subIndex; j++)
                            {
                                if (alanTipi == "S" || alanTipi == "T")
                                {
                                    strFormat = strFormat + ' ';
                                }
                                else
                                {
                                    strFormat = ' ' + strFormat;
                                }
                            }
                        }
                    }
                    tmpOut += strFormat;
                }
                outStrLines = outStrLines + tmpOut + '\r';
            }
            strFormat = outStrLines;

            string[] tmpStrLine = strFormat.Split('\r');

            // Clipping to maxSutunSay happens before the margin is added, so an indented line can
            // be up to solSutunSay characters longer than maxSutunSay.
            for (int i = 0; i < tmpStrLine.Length; i++)
            {
                if (tmpStrLine[i].Length > maxSutunSay)
                {
                    tmpStrLine[i] = tmpStrLine[i].Substring(0, maxSutunSay);
                }
            }

            strFormat = "";
            for (int i = 0; i < tmpStrLine.Length; i++)
            {
                strFormat = strFormat + tmpStrLine[i] + '\n';
            }

            string tmpDeger = strFormat;

            string[] tmpSatirlar = tmpDeger.Split('\n');

            strFormat = "";
            // Emits exactly satirSay lines, each ending in '\n': template lines past satirSay are
            // dropped and missing ones become empty lines.
            for (int i = 0; i < satirSay; i++)
            {
                if (tmpSatirlar.Length > i)
                    for (int j = 0; j < solSutunSay; j++)
                    {
                        tmpSatirlar[i] = ' ' + tmpSatirlar[i];
                    }
                if (i < tmpSatirlar.Length)
                {
                    strFormat = strFormat + tmpSatirlar[i] + '\n';
                }
                else
                {
                    if (i != satirSay)
                        strFormat = strFormat + '\n';
                }
            }

            return strFormat;
        }

        /// <summary>
        /// Renders the single detail template line at startIndex once per row of dtData and splits
        /// the result into pages of satirSay lines, each line prefixed by solSutunSay spaces. It
        /// stores the index of the "=TOPLAM=" line in nFooterIndex, which stays unchanged if that
        /// marker is absent. Each time satirSay [TOTAL] values have been summed, it appends the
        /// running total to refYekun, and RaporHazirla prints those totals under every page except
        /// the last.
        /// </summary>
        protected string[] DetayCozumle(string[] strLines, int startIndex, int satirSay, int maxSutunSay, int solSutunSay,
                                      System.Data.DataTable dtData, ref int nFooterIndex,System.Data.DataRow drGLBCURR,
                                       ref System.Collections.ArrayList refYekun)
        {
            string strFormat = strLines[startIndex];

            for (int i = startIndex; i < strLines.Length; i++)
            {
                if (strLines[i].IndexOf("=TOPLAM=") != -1)
                {
                    nFooterIndex = i; break;
                }
            }
            double yekun = 0;
            string outStrLines = "";

            string[] strItems = strFormat.Split('|');

            int yekunIndex = 1;
            foreach (System.Data.DataRow dtRow in dtData.Rows)
            {
                string tmpOut = "";
                for (int i = 0; i < strItems.Length; i++)
                {

                    bool bCheckYekun = false;
                    // Unlike the header, every detail field is fitted to a width, so a field with
                    // no '=' spec is cut or padded to 5 characters.
                    int selectIndex = 5;
                    string alanTipi = "S";
                    string[] strSplitItem = strItems[i].Split('=');
                    if (strSplitItem.Length > 1)
                    {
                        // [TOTAL] marks the field that feeds the running total, and it counts only
                        // when the field has a width spec.
                        if (strSplitItem[0].IndexOf("[TOTAL]") >= 0)
                        {
                            bCheckYekun = true;
                        }
                        selectIndex = StrToInt(strSplitItem[1].Substring(1));
                        alanTipi = strSplitItem[1].Substring(0, 1);
                    }
                    strFormat = AlanYaz(strSplitItem[0], dtRow, drGLBCURR, alanTipi);

                    // yekun is never reset, so each stored entry is cumulative: with satirSay 3
                    // and totals 10, 20, 30, 40, the value 60 is stored after the third row. The
                    // counter starts at 1 and returns to 1 after each store.
                    if (bCheckYekun)
                    {
                        yekun += StrToFloat(strFormat);
                        if (yekunIndex == satirSay)
                        {
                            refYekun.Add(yekun);
                            yekunIndex = 0;
                        }
                        yekunIndex++;
                    }
                    if (strFormat.Length > selectIndex)
                    {
                        strFormat = strFormat.Substring(0, selectIndex);
                    }
                    else
                    {
                        int subIndex = strFormat.Length;
                        for (int j = 0; j < selectIndex - subIndex; j++)
                        {
                            if (alanTipi == "S" || alanTipi == "T")
                            {
                                strFormat = strFormat + ' ';
                            }
                            else
                            {
                                strFormat = ' ' + strFormat;
                            }
                        }
                    }
                    tmpOut = tmpOut + strFormat;
                }

                outStrLines = outStrLines + tmpOut + '\n';
            }

            string _bosluk = "";

            for (int i = 0; i < solSutunSay; i++)
            {
                _bosluk = ' ' + _bosluk;
            }

            string[] tmpDetay = outStrLines.Split('\n'); /*Detayı satır satır yazdır*/
            int sayfaSay = (tmpDetay.Length - 2) / satirSay; /*sayfaSay + 1 sayfa: son '\n' sonrasındaki boş eleman sayılmaz*/

            string[] raporSayfalari = new string[1];
            // For 7 rows and satirSay 3, tmpDetay has 8 elements, the last one empty, and sayfaSay
            // = 6/3 = 2, so the pages take elements 0-2, 3-5 and 6-7, with the trailing empty
            // element added without '\n'. With 0 rows, (1-2)/3 truncates to 0 and the single-page
            // branch runs.
            if (sayfaSay > 0)
            {
                raporSayfalari = new string[sayfaSay + 1];

                for (int i = 0; i < sayfaSay + 1; i++)
                {
                    for (int j = 0; j < satirSay; j++)
                    {

                        if (tmpDetay.Length > j + (satirSay * (i)))
                        {
                            if (tmpDetay.Length - 1 == j + (satirSay * (i)))
                            {
                                raporSayfalari[i] += _bosluk + tmpDetay[(j + satirSay * i)];
                            }
                            else
                            {
                                raporSayfalari[i] += _bosluk + tmpDetay[(j + satirSay * i)] + '\n';
                            }
                        }
                    }
                }
            }
            else
            {
                // A single page keeps every element, including the empty one after the final '\n',
                // each with the margin and a newline.
                foreach (string str in tmpDetay)
                {
                    raporSayfalari[0] += _bosluk + str + '\n';
                }
            }

            // Short pages are padded with newlines: with satirSay 3, a page whose split yields 2
            // lines gets 3 - 2 + 1 = 2 more.
            for (int curIndex = 0; curIndex < raporSayfalari.Length; curIndex++)
            {
                if (raporSayfalari[curIndex] != null)
                {
                    string[] lineSplit = raporSayfalari[curIndex].Split('\n');
                    if (lineSplit.Length < satirSay)
                    {
                        for (int i = 0; i < satirSay - lineSplit.Length + 1; i++)
                        {
                            raporSayfalari[curIndex] += '\n';
                        }
                    }
                }
            }

            return (raporSayfalari);
        }

        /// <summary>
        /// Returns the whole report as one string, or null when the template is rejected. The
        /// '\n'-separated template holds, in order: top blank lines, left margin, maximum width,
        /// header line count, detail lines per page (-1 puts all rows on one page), and footer line
        /// count. Next come an optional "start,step" numbering line, "=BASLIK=", the header lines,
        /// "=DETAY=", the detail line, ignored lines up to "=TOPLAM=", and the footer lines.
        /// </summary>
        public string RaporHazirla(string strFormat,
                                    System.Data.DataTable dtDataBaslik,
                                    System.Data.DataTable dtDataDetay,
                                    System.Data.DataRow drGLBCURR)
        {
            string[] lines = strFormat.Split('\n');
            if (lines.Length < 5)
            {
                return (null);
            }

            int SATIRONCE = StrToInt(lines[0]);      //rapor tepeden indiril. satır sayısı
            int BASLIKBOL = StrToInt(lines[1]);      //rapor ba. sol ka. satır boşluk
            int MAXSUTUNSAY = StrToInt(lines[2]);    //maximum sütun sayısı
            int DETAYSATIRSAY = StrToInt(lines[3]);  //başlık satır sayısı
            int DETSATIR = StrToInt(lines[4]);       //sayfa başına detay satır sayısı
            if (DETSATIR == -1)                   /*Detay Satır -1 ise otomatik algılanıcak*/
            {
                // Rows + 2 keeps (Length-2)/DETSATIR at 0 in DetayCozumle, so every row lands on
                // one page.
                DETSATIR = dtDataDetay.Rows.Count + 2;
            }
            int FOOTERSATIRSAY = StrToInt(lines[5]); //Rapor Son,Satır Sayısı
            int strItemIndex = 6;
            // When the line after the six settings lacks "BASLIK", it is read as "start,step" for
            // SATIRNO numbering and the markers begin one line later; otherwise numbering is
            // switched off.
            string strBasPar = lines[strItemIndex];
            if (strBasPar.IndexOf("BASLIK") == -1)
            {
                string[] strDetayVeriSplit = strBasPar.Split(',');

                nDETAYSATIRBAS = StrToInt(strDetayVeriSplit[0]);
                nDETAYSATIRARTIS = StrToInt(strDetayVeriSplit[1]);
                strItemIndex++;
            }
            else
            {
                nDETAYSATIRBAS = 0;
                nDETAYSATIRARTIS = 0;
            }

            // Zero header, detail or footer line counts are rejected; the detail count is also the
            // divisor used when DetayCozumle computes pages.
            if (DETAYSATIRSAY == 0 || DETSATIR == 0 || FOOTERSATIRSAY == 0)
            {
                return (null);
            }
            if (MAXSUTUNSAY < 20)
            {
                return (null);
            }
            if (lines[strItemIndex].IndexOf("=BASLIK=") == -1)
            {
                return (null);
            }
            int nIndexBaslik = -1;
            // nIndexBaslik stays -1 unless a "=DETAY=" line follows the header, so a template
            // without that marker returns null.
            string BASLIK = BaslikFooterCozumle('B',lines, strItemIndex + 1, DETAYSATIRSAY, MAXSUTUNSAY, BASLIKBOL, dtDataBaslik, ref nIndexBaslik,drGLBCURR);

            if (nIndexBaslik == -1)
            {
                return (null);
            }
            int nIndexDetay = -1;
            System.Collections.ArrayList aryYekun = new System.Collections.ArrayList();
            // The detail template is the line right after "=DETAY="; nIndexDetay receives the
            // "=TOPLAM=" line and aryYekun collects the cumulative page totals.
            string[] DETAY = DetayCozumle(lines, nIndexBaslik + 1, DETSATIR , MAXSUTUNSAY, BASLIKBOL, dtDataDetay, ref nIndexDetay,drGLBCURR,ref aryYekun);

            if (nIndexDetay == -1)
            {
                return (null);
            }
            // The footer also reads the header table's first row; passing nIndexBaslik again
            // leaves it unchanged, because a non-'B' call never writes it.
            string FOOTER = BaslikFooterCozumle('F', lines, nIndexDetay + 1, FOOTERSATIRSAY, MAXSUTUNSAY, BASLIKBOL, dtDataBaslik, ref nIndexBaslik,drGLBCURR);

            string RAPOR = "";
            // Each page is preceded by SATIRONCE blank lines and a fresh copy of the header; only
            // the last page gets the rendered footer.
            for (int i = 0; i < DETAY.Length; i++)
            {
                string AralikSayisi = "";
                for (int j = 0; j < SATIRONCE; j++)
                {
                    AralikSayisi = AralikSayisi + '\n';
                }
                if (i != DETAY.Length - 1)
                {
                    string yekunStr = "";
                    // Every page before the last ends with a block of FOOTERSATIRSAY + 1 lines.
                    // The first line carries the cumulative total stored for page i, indented by
                    // the margin; with no stored totals the block is blank.
                    for (int iYeniSatir = 0; iYeniSatir < FOOTERSATIRSAY + 1; iYeniSatir++)
                    {
                        if (aryYekun.Count > 0 && iYeniSatir == 0)
                        {
                            yekunStr = string.Format("NAKLİ YEKUN TOPLAM = {0:0.00}\n", StrToFloat(aryYekun[i].ToString()));
                            yekunStr = BoslukEkle(yekunStr, BASLIKBOL, "L");
                        }
                        else
                        {
                            yekunStr = yekunStr + "\n";
                        }
                    }

                    RAPOR = RAPOR + AralikSayisi + BASLIK + '\n' + DETAY[i] + '\n' + yekunStr + '\n';
                }
                else
                {
                    RAPOR = RAPOR + AralikSayisi + BASLIK + '\n' + DETAY[i] + '\n' + FOOTER;
                }
            }

            return (RAPOR);
        }

        /// <summary>
        /// Spells an amount in uppercase Turkish words with no spaces between them, e.g. 1250.75
        /// gives BİNİKİYÜZELLİ, then " TL. " when drGLBCURR has an empty INTEGERDESC, then
        /// YETMİŞBEŞ and " KR. " when DECIMALDESC is empty. The amount is formatted with two
        /// decimals and left-padded to 15 characters. Positions 0-11 then hold four three-digit
        /// groups (milyar, milyon, bin, units), position 12 the separator, and positions 13-14 the
        /// decimals.
        /// </summary>
        public string SayiToYazi(double SAYI, System.Data.DataRow drGLBCURR)
        {
            string[] BIRLER = new string[10];
            string[] ONLAR = new string[10];
            string[] YUZLER = new string[10];
            string YUZ;
            string SAYIST;
            string ALTMETIN;
            string METIN = "";
            bool ONKONTROL;
            int GRUP = 0;
            int RAKAM = 0;

            BIRLER[1] = "BİR";
            BIRLER[2] = "İKİ";
            BIRLER[3] = "ÜÇ";
            BIRLER[4] = "DÖRT";
            BIRLER[5] = "BEŞ";
            BIRLER[6] = "ALTI";
            BIRLER[7] = "YEDİ";
            BIRLER[8] = "SEKİZ";
            BIRLER[9] = "DOKUZ";
            ONLAR[1] = "ON";
            ONLAR[2] = "YİRMİ";
            ONLAR[3] = "OTUZ";
            ONLAR[4] = "KIRK";
            ONLAR[5] = "ELLİ";
            ONLAR[6] = "ALTMIŞ";
            ONLAR[7] = "YETMİŞ";
            ONLAR[8] = "SEKSEN";
            ONLAR[9] = "DOKSAN";
            YUZ = "YÜZ";
            // YÜZ alone stands for 100, so 1xx reads YÜZ... rather than BİRYÜZ, while 200-900
            // prefix the digit word, as in İKİYÜZ.
            YUZLER[1] = YUZ;
            for (int i = 2; i < 10; i++)
            {
                YUZLER[i] = BIRLER[i] + YUZ;
            }
            SAYIST = string.Format("{0:0.00}", SAYI);
            while (SAYIST.Length < 15)
            {
                SAYIST = SAYIST.Insert(0, " ");
            }
            ALTMETIN = "";
            // Blank padding positions fail the Trim test and are skipped, so the leading empty
            // groups of a small amount add nothing.
            for (int i = 0; i <= 3; i++)
            {
                ONKONTROL = false;
                for (int ALTGRUP = 1; ALTGRUP <= 3; ALTGRUP++)
                {
                    if (SAYIST.Substring(i * 3 + ALTGRUP - 1, 1).Trim() != "")
                    {
                        RAKAM = StrToInt(SAYIST.Substring(i * 3 + ALTGRUP - 1, 1));
                        if (RAKAM != 0)
                        {
                            switch (ALTGRUP)
                            {
                                case 1:
                                    METIN = YUZLER[RAKAM];
                                    break;
                                case 2:
                                    METIN = ONLAR[RAKAM];
                                    break;
                                case 3:
                                    // In the thousands group a lone 1 is dropped, so 1000 reads
                                    // BİN rather than BİRBİN, yet ONKONTROL is still set and the
                                    // BİN suffix follows. In 11000 the tens digit sets ONKONTROL
                                    // first, so the 1 prints: ONBİRBİN.
                                    if (i == 2 && !ONKONTROL && RAKAM == 1)
                                    {
                                        METIN = "";
                                    }
                                    else
                                    {
                                        METIN = BIRLER[RAKAM];
                                    }
                                    break;
                            }
                            ALTMETIN = ALTMETIN + METIN;
                            ONKONTROL = true;
                        }
                    }

                }
                // A group suffix is added only when that group had a nonzero digit, so 1000000
                // gives BİRMİLYON with no BİN after it.
                if (ONKONTROL)
                {
                    switch (i)
                    {
                        case 0:
                            METIN = "MİLYAR";
                            break;
                        case 1:
                            METIN = "MİLYON";
                            break;
                        case 2:
                            METIN = "BİN";
                            break;
                        case 3:
                            METIN = "";
                            break;
                    }
                    ALTMETIN = ALTMETIN + METIN;
                }
                GRUP = i + 1;
            }
            // The whole-part currency word needs some nonzero integer digit and an INTEGERDESC
            // column in the currency row; an empty value gives " TL. ", otherwise the stored text
            // between spaces is used, and 0.50 gets no whole-part word.
            if (ALTMETIN != "" && drGLBCURR != null && drGLBCURR.Table.Columns["INTEGERDESC"] != null)
            {
                if (drGLBCURR["INTEGERDESC"].ToString() == "")
                {
                    ALTMETIN = ALTMETIN + " TL. ";
                }
                else
                {
                    ALTMETIN = ALTMETIN + " " + drGLBCURR["INTEGERDESC"].ToString() + " ";
                }
            }
            ONKONTROL = false;
            // GRUP is 4 after the loop, so these reads hit positions 13 and 14, the tens and units
            // of the two decimals.
            for (int ALTGRUP = 2; ALTGRUP <= 3; ALTGRUP++)
            {
                if (SAYIST.Substring(GRUP * 3 + ALTGRUP - 1, 1) != "" && SAYIST.Substring(GRUP * 3 + ALTGRUP - 1, 1) != ",")
                {
                    RAKAM = StrToInt(SAYIST.Substring(GRUP * 3 + ALTGRUP - 1, 1));
                    if (RAKAM != 0)
                    {
                        switch (ALTGRUP)
                        {
                            case 1:
                                METIN = YUZLER[RAKAM];
                                break;
                            case 2:
                                METIN = ONLAR[RAKAM];
                                break;
                            case 3:
                                if (GRUP == 2 && !ONKONTROL && RAKAM == 1)
                                {
                                    METIN = "";
                                }
                                else
                                {
                                    METIN = BIRLER[RAKAM];
                                }
                                break;
                        }
                        ALTMETIN = ALTMETIN + METIN;
                        ONKONTROL = true;
                    }
                }
            }
            // The fractional currency word is added only when a decimal digit was nonzero, so
            // 1250.00 ends right after the whole-part word.
            if (ONKONTROL && drGLBCURR != null)
            {
                if (drGLBCURR["DECIMALDESC"].ToString() == "")
                {
                    ALTMETIN = ALTMETIN + " KR. ";
                }
                else
                {
                    ALTMETIN = ALTMETIN + " " + drGLBCURR["DECIMALDESC"].ToString();
                }
            }
            return (ALTMETIN);
        }
    }
}
