/*
 * Fills an entry form from database lookups. SetAct resolves an ACT record by name or number into
 * ActId and ActPaymentDay. SetStockId resolves a stock by barcode or name into StockId, UnitId,
 * VAT and the unit combo, then calls SetFiyat, which fills the price and discount boxes through a
 * chain of fallback queries. All three share dsTemp as a scratch table, so every query overwrites
 * the last result. SetFiyat reads ActId, StockId, Root and ReceiptType as they stand, so SetAct
 * should run before stock lookups for ACT-specific discounts to apply.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace dalreRex
{
	public partial class frmStokCariHar : System.Windows.Forms.Form
	{
        ArrayList FieldList = new ArrayList();

		/// <summary>
		/// SetFiyat joins this table with the same name plus ITEM, so it has to be set before
		/// SetFiyat runs while SrvLib.FiyatTipiKullan is off.
		/// </summary>
		string MasterTableName = "";
        string aktarReceiptID = "0";
        string aktarItemNo = "0";
        public ArrayList deletedRows = new ArrayList();

		public frmStokCariHar()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Works through the sources in order: last receipt line, document type, system parameter,
		/// group discount, ACT rates, stock contract, group contract, ACT and STOCK price types,
		/// and finally the STOCKPRICE list. Later sources overwrite earlier ones only under the
		/// conditions noted below.
		/// </summary>
		public void SetFiyat()
		{
			try
			{
				int PriceTypeId = 0;
				double Fiyat = 0;
                // The boxes are cleared first, so an exception part way through leaves them empty
                // or partly filled rather than showing the previous stock's values.
                edtFiyat.Text = "";
                edtIsk1.Text = "";
                edtIsk2.Text = "";
                edtIsk3.Text = "";
                edtIsk4.Text = "";
                // Without price types, the newest receipt line for this stock with TRANSTYPE equal
                // to Root wins, because of ORDER BY RECEIPTID DESC. The return then skips every
                // discount rule below and also the quantity default.
                if (!SrvLib.FiyatTipiKullan)
                {
					dsTemp = SrvLib.CeGetDataTable("SELECT B.PRICE, B.DISCOUNT1, B.DISCOUNT2, B.DISCOUNT3, B.DISCOUNT4 "+ 
						" FROM " + MasterTableName + " A, " + MasterTableName + "ITEM B "+ 
						" WHERE A.COMPANYID = B.COMPANYID AND A.CPERIODID = B.CPERIODID AND A.RECEIPTID = B.RECEIPTID "+ 
						" AND A.COMPANYID = " + SrvLib.Companyid + 
						" AND A.CPERIODID = " + SrvLib.Cperiodid +
						" AND A.TRANSTYPE = " + Root +
						" AND B.STOCKID = " + StockId +
						" ORDER BY A.RECEIPTID DESC");
					if(SrvLib.KayitVarmi(dsTemp))
					{
                        edtFiyat.Text = dsTemp.Rows[0]["PRICE"].ToString();
                        edtIsk1.Text = dsTemp.Rows[0]["DISCOUNT1"].ToString();
                        edtIsk2.Text = dsTemp.Rows[0]["DISCOUNT2"].ToString();
                        edtIsk3.Text = dsTemp.Rows[0]["DISCOUNT3"].ToString();
                        edtIsk4.Text = dsTemp.Rows[0]["DISCOUNT4"].ToString();					
						return;
					}
				}
				
				dsTemp = SrvLib.CeGetDataTable("SELECT STOCKPRICETYPE FROM DOCUMENTTYPE WHERE " + SrvLib.CompanyWhere()+ 
					" AND DOCUMENTTYPEID = " + ReceiptType);
				// Only a positive STOCKPRICETYPE is taken, so 0 or an unparsable value falls
				// through to the system parameter.
				if(SrvLib.KayitVarmi(dsTemp) &&  SrvLib.StrToInt(dsTemp.Rows[0]["STOCKPRICETYPE"].ToString()) > 0)
				{
					PriceTypeId = SrvLib.StrToInt(dsTemp.Rows[0]["STOCKPRICETYPE"].ToString());
				}
				if (PriceTypeId == 0)
				{
					// The parameter name is built from Root; for example, Root 201 reads
					// STOCKPRICETYPE_201.
					dsTemp = SrvLib.CeGetDataTable("SELECT PARAMVALUE FROM UPSYSPARAM WHERE " + SrvLib.CompanyWhere()+ 
						" AND PARAMNAME = 'STOCKPRICETYPE_" + Root + "'");
					if(SrvLib.KayitVarmi(dsTemp))
					{
						PriceTypeId = SrvLib.StrToInt(dsTemp.Rows[0]["PARAMVALUE"].ToString());
					}
				}

				// Isk5 and Isk6 are only ever filled from contract rows below. They are reset here
				// so that values from the previous stock are not carried over.
				Isk1 = 0;
				Isk2 = 0;
				Isk3 = 0;
				Isk4 = 0;
				Isk5 = 0;
				Isk6 = 0;
				// Matches the stock's group code against the ACT's group code. Only the first row
				// is read, and it fills Isk1 to Isk3.
				dsTemp = SrvLib.CeGetDataTable("SELECT DISCOUNT1, DISCOUNT2, DISCOUNT3 FROM GROUPCODEDISCOUNT WHERE "+ SrvLib.CompanyWhere()+
						" AND STOCKGROUPCODE IN (SELECT GROUPCODE FROM STOCK WHERE " + SrvLib.CompanyWhere()+ 
						" AND STOCKID = " + StockId + ") AND " +
						" ACTGROUPCODE IN (SELECT GROUPCODE FROM ACT WHERE " + SrvLib.CompanyWhere()+ 
						" AND ACTID = " + ActId + ")");
				if(SrvLib.KayitVarmi(dsTemp))
				{
					Isk1 = SrvLib.StrToFloat(dsTemp.Rows[0]["DISCOUNT1"].ToString());
					Isk2 = SrvLib.StrToFloat(dsTemp.Rows[0]["DISCOUNT2"].ToString());
					Isk3 = SrvLib.StrToFloat(dsTemp.Rows[0]["DISCOUNT3"].ToString());
				}  

				dsTemp = SrvLib.CeGetDataTable("SELECT INVOICEITEMDISCRATE1, INVOICEITEMDISCRATE2, INVOICEITEMDISCRATE3 "+ 
					"FROM ACT "+ 
					"WHERE " + SrvLib.CompanyWhere()+
					" AND ACTID = " + ActId);
				if(SrvLib.KayitVarmi(dsTemp))
				{
					// ACT rates fill only the slots that are still zero. For example, a group
					// discount of 10,0,0 and ACT rates of 5,3,2 give 10,3,2.
					if(Isk1 == 0)
						Isk1 = SrvLib.StrToFloat(dsTemp.Rows[0]["INVOICEITEMDISCRATE1"].ToString());
					if(Isk2 == 0)
						Isk2 = SrvLib.StrToFloat(dsTemp.Rows[0]["INVOICEITEMDISCRATE2"].ToString());
					if(Isk3 == 0)
						Isk3 = SrvLib.StrToFloat(dsTemp.Rows[0]["INVOICEITEMDISCRATE3"].ToString());
				}			
				ArrayList List = new ArrayList();
				SrvLib.CeAddParams(List,"COMPANYID", SrvLib.Companyid);
				SrvLib.CeAddParams(List,"TARIH", SrvLib.GetDate());
				SrvLib.CeAddParams(List,"TARIH1", SrvLib.GetDate());
				SrvLib.CeAddParams(List,"STOCKID", StockId);
				SrvLib.CeAddParams(List,"GRADEID", 0 );
				SrvLib.CeAddParams(List,"ACTID", ActId);
				// A NULL start or finish date counts as open-ended. The descending start date puts
				// the most recently started contract in Rows[0]. GRADEID is fixed at 0.
				dsTemp = SrvLib.CeGetDataTableForParams("SELECT * FROM ACTSTOCKCONT WITH (INDEX(PK_ACTSTOCKCONT)) WHERE COMPANYID = @COMPANYID "+ 
					" AND CASE WHEN CONTSTARTDATE IS NULL THEN 1 ELSE  CASE WHEN @TARIH >= CONTSTARTDATE THEN 1 ELSE 0 END END = 1 "+
					" AND CASE WHEN CONTFINISHDATE IS NULL THEN 1 ELSE  CASE WHEN @TARIH1 <= CONTFINISHDATE THEN 1 ELSE 0 END END = 1 "+
					" AND STOCKID = @STOCKID " +
					" AND GRADEID = @GRADEID " +
					" AND ACTID = @ACTID "+
					" ORDER BY CONTSTARTDATE DESC", List);
				if(SrvLib.KayitVarmi(dsTemp))
				{
					// A matching contract replaces all six discounts, even with zeros, so the
					// group and ACT discounts above are discarded.
					Isk1 = SrvLib.StrToFloat(dsTemp.Rows[0]["DISCOUNT1"].ToString());
					Isk2 = SrvLib.StrToFloat(dsTemp.Rows[0]["DISCOUNT2"].ToString());
					Isk3 = SrvLib.StrToFloat(dsTemp.Rows[0]["DISCOUNT3"].ToString());
					Isk4 = SrvLib.StrToFloat(dsTemp.Rows[0]["DISCOUNT4"].ToString());
					Isk5 = SrvLib.StrToFloat(dsTemp.Rows[0]["DISCOUNT5"].ToString());
					Isk6 = SrvLib.StrToFloat(dsTemp.Rows[0]["DISCOUNT6"].ToString());
                    // The non-short-circuit | evaluates both conversions. PriceTypeId and Fiyat
                    // are replaced together when either value is positive, so a contract with a
                    // price but type 0 sets PriceTypeId to 0 and skips the list-price step below.
                    if (SrvLib.StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString()) > 0 | SrvLib.StrToFloat(dsTemp.Rows[0]["PRICE"].ToString()) > 0)
					{
                        PriceTypeId = SrvLib.StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString());
						Fiyat = SrvLib.StrToFloat(dsTemp.Rows[0]["PRICE"].ToString());
						if(dsTemp.Rows[0]["CURRCODE"].ToString() != "TL")
						{
							// A non-TL price is converted with the current rate. For example, 10
							// at a rate of 30 becomes 300.
							Fiyat = SrvLib.DovizKur(SrvLib.GetDateTime(), dsTemp.Rows[0]["CURRCODE"].ToString()) * Fiyat;
						}
					}
				}
				else
				{
					// A group-level contract is the fallback. It follows the same rules as the
					// stock contract but has no currency conversion.
					dsTemp = SrvLib.CeGetDataTable("SELECT A.* FROM ACTSTOCKCONTGP A, STOCK B WHERE A.COMPANYID = B.COMPANYID "+ 
						" AND A.STOCKGROUP = B.GROUPCODE " +
						" AND A.COMPANYID= " + SrvLib.Companyid + 
						" AND A.ACTID = " + ActId + 
						" AND B.STOCKID = " + StockId);
					if(SrvLib.KayitVarmi(dsTemp))
					{
						Isk1 = SrvLib.StrToFloat(dsTemp.Rows[0]["DISCOUNT1"].ToString());
						Isk2 = SrvLib.StrToFloat(dsTemp.Rows[0]["DISCOUNT2"].ToString());
						Isk3 = SrvLib.StrToFloat(dsTemp.Rows[0]["DISCOUNT3"].ToString());
						Isk4 = SrvLib.StrToFloat(dsTemp.Rows[0]["DISCOUNT4"].ToString());
						Isk5 = SrvLib.StrToFloat(dsTemp.Rows[0]["DISCOUNT5"].ToString());
						Isk6 = SrvLib.StrToFloat(dsTemp.Rows[0]["DISCOUNT6"].ToString());
                        if (SrvLib.StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString()) > 0 | SrvLib.StrToFloat(dsTemp.Rows[0]["PRICE"].ToString()) > 0)
						{
                            PriceTypeId = SrvLib.StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString());
							Fiyat = SrvLib.StrToFloat(dsTemp.Rows[0]["PRICE"].ToString());
						}
					}
					else
					{
						String Sql = "";
						// Document types 201 to 203 read PSTOCKPRICETYPEID, aliased so the column
						// check below uses the same name for both cases.
						if(Root == 201 | Root ==202 | Root ==203 )
                            Sql = "SELECT PSTOCKPRICETYPEID AS STOCKPRICETYPEID";
						else
                            Sql = "SELECT STOCKPRICETYPEID ";
						Sql = Sql + " FROM ACT WHERE " + SrvLib.CompanyWhere()+
							" AND ACTID = " + ActId;
						dsTemp = SrvLib.CeGetDataTable(Sql);
						if(SrvLib.KayitVarmi(dsTemp))
						{
							if(SrvLib.StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString()) > 0)
							{
                                PriceTypeId = SrvLib.StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString());
							}
							else
							{
								// Reached only when the ACT has no positive type. If STOCK has no
								// positive type either, PriceTypeId keeps the value from the
								// document type or system parameter.
								dsTemp = SrvLib.CeGetDataTable("SELECT STOCKPRICETYPEID, PSTOCKPRICETYPEID FROM STOCK WHERE " + SrvLib.CompanyWhere() +
									" AND STOCKID = " + StockId);
								if(Root == 201 | Root ==202 | Root ==203 )
								{
									if(SrvLib.KayitVarmi(dsTemp) && SrvLib.StrToInt(dsTemp.Rows[0]["PSTOCKPRICETYPEID"].ToString()) > 0 )
                                        PriceTypeId = SrvLib.StrToInt(dsTemp.Rows[0]["PSTOCKPRICETYPEID"].ToString());
								}
								else
								{
									if(SrvLib.KayitVarmi(dsTemp) && SrvLib.StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString()) > 0 )
                                        PriceTypeId = SrvLib.StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString());
								}
							}	
						}
					}
				}
                // A positive list price replaces Fiyat, including a contract price when the
                // contract also set a positive type. A zero or missing list price leaves the
                // earlier Fiyat in place.
                if (PriceTypeId > 0)
				{
					dsTemp = SrvLib.CeGetDataTable("SELECT PRICE FROM STOCKPRICE WHERE " + SrvLib.CompanyWhere() + 
						" AND STOCKID = " + StockId + 
						" AND GRADEID = 0 " + 
                        " AND STOCKPRICETYPEID = " + PriceTypeId);
					if(SrvLib.KayitVarmi(dsTemp) && SrvLib.StrToFloat(dsTemp.Rows[0]["PRICE"].ToString()) > 0)
					{
						Fiyat = SrvLib.StrToFloat(dsTemp.Rows[0]["PRICE"].ToString());
					}
				}
                edtFiyat.Text = Fiyat.ToString();
                // The quantity defaults to 1 only when it is empty, so a quantity already set by a
                // barcode is kept.
                if (edtMiktar.Text == "")
				{
                    edtMiktar.Text = "1";
				}

                // Only four discount boxes exist; Isk5 and Isk6 stay in their fields.
                edtIsk1.Text = Isk1.ToString();
                edtIsk2.Text = Isk2.ToString();
                edtIsk3.Text = Isk3.ToString();
                edtIsk4.Text = Isk4.ToString();
			}
			catch (Exception e)
			{
				// The exception is logged and shown, not rethrown, so the caller continues with
				// whatever the boxes already hold.
				SrvLib.WriteLog("SetFiyat" + e.Message, e);
				SrvLib.MsgUyar(e.Message);
			}		
		}

		/// <summary>
		/// A VFieldName of "BARCODE" searches through GetStockData in the user's depot. Any other
		/// value is matched as an exact STOCKNAME.
		/// </summary>
		public void SetStockId(String VFieldName, String VValue)
		{
			try
			{
                // VAT is reset to "0" first, so it stays zero when the lookup fails or
                // cbKdvSifirla is checked.
                edtKdv.Text = "0";
				if(VFieldName == "BARCODE")
				{
					dsTemp = SrvLib.GetStockData(VValue, SrvLib.UserDepotId.ToString());
					if(SrvLib.KayitVarmi(dsTemp))
					{
                        edtBarkod.Text = dsTemp.Rows[0]["BARCODE"].ToString();
                        edtStokAdi.Text = dsTemp.Rows[0]["STOCKNAME"].ToString();
					
                        // The barcode row's quantity is used only when the barcode has more than
                        // two characters and its first two are not found in SrvLib.MikBarBas. A
                        // QUANTITY of zero or less becomes "1".
                        if (edtBarkod.Text.Length > 2 && SrvLib.MikBarBas.IndexOf(edtBarkod.Text.Substring(0, 2)) == -1)
						{
                            edtMiktar.Text = SrvLib.FieldToFloat(dsTemp.Rows[0]["QUANTITY"]) > 0 ? dsTemp.Rows[0]["QUANTITY"].ToString() : "1";
                            if (edtMiktar.Text == "" | edtMiktar.Text == "0")
							{
                                edtMiktar.Text = "1";
							}
						}
					}
				}
				else
				{
					ArrayList List = new ArrayList();
					SrvLib.CeAddParams(List, "STOCKNAME", VValue);
					dsTemp = SrvLib.CeGetDataTableForParams("SELECT STOCKID, UNITID, STOCKNAME, VATSALES, VATPURCHASE FROM STOCK WHERE COMPANYID = "
						+ SrvLib.Companyid + " AND STOCKNAME = @STOCKNAME", List);
					if(SrvLib.KayitVarmi(dsTemp))
					{
                        edtStokAdi.Text = dsTemp.Rows[0]["STOCKNAME"].ToString();
					}
				}
				// dsTemp holds whichever query ran above, and both queries must return STOCKID,
				// UNITID, VATSALES and VATPURCHASE for the steps below. Satis selects the sales or
				// purchase rate.
				if(SrvLib.KayitVarmi(dsTemp))
				{
					if(!cbKdvSifirla.Checked)
					{
						if(Satis)
						{
                            edtKdv.Text = dsTemp.Rows[0]["VATSALES"].ToString();
						}
						else
						{
                            edtKdv.Text = dsTemp.Rows[0]["VATPURCHASE"].ToString();
						}
					}
					
					StockId = SrvLib.StrToInt(dsTemp.Rows[0]["STOCKID"].ToString());
					UnitId = SrvLib.StrToInt(dsTemp.Rows[0]["UNITID"].ToString());
                    // The combo lists the stock's base unit followed by its extra units from
                    // STOCKUNITS. Each half of the UNION is capped by its own TOP 2.
                    SrvLib.CeComboDoldur(cbBirim, "SELECT TOP 2 A.UNITID, B.UNITNAME FROM STOCK A, STOCKUNIT B WHERE A.COMPANYID = B.COMPANYID AND A.UNITID = B.UNITID AND A.COMPANYID = " + SrvLib.Companyid + " AND A.STOCKID = " + StockId +
						" UNION ALL "+
						" SELECT TOP 2 C.UNITID, B.UNITNAME FROM STOCK A, STOCKUNIT B,STOCKUNITS C WHERE C.STOCKID = A.STOCKID AND A.COMPANYID = B.COMPANYID AND C.UNITID = B.UNITID AND A.COMPANYID = " + SrvLib.Companyid + " AND A.STOCKID = " + StockId, "UNITNAME", "UNITID");

					dsTemp = SrvLib.CeGetDataTable("SELECT TOP 2 A.UNITMULT CARPAN, A.UNITDIV BOLEN, B.UNITNAME "+
						" FROM STOCKUNITS A, STOCKUNIT B "+
						" WHERE A.COMPANYID = B.COMPANYID "+
						" AND A.UNITID = B.UNITID "+
						" AND A.COMPANYID = "+ SrvLib.Companyid+
						" AND A.STOCKID = " + StockId+
						" ORDER BY A.ITEMNO");
					// SetFiyat runs after StockId is assigned, because every price query filters
					// on it.
					SetFiyat();
				}
				else
				{
					SrvLib.Ses_Cal("URUNY.wav");

					// When the STOKAC setting is "Checked" and the user agrees, a new stock card
					// is offered. A successful card returns at once, because the nested SetStockId
					// has already filled the form. Declining or cancelling falls through to the
					// clearing below.
					if (SrvLib.XmlDegerAl("SYSTEM.XML", "STOKAC", "") == "Checked")
					{
						if (SrvLib.MsgSor("Stok Kartı Bulunamadı.\r" + "Yeni Stok Açılsınmı?"))
						{
							if (YeniStokKartiAc(VFieldName, VValue))
								return;
						}	
					}
					else
					{
						SrvLib.ShowMesaj(this, "Ürün Bulunamadı", Color.SandyBrown, true);
					}

					lblBarkodBilgi.Text = "";
					lblMiktar1.Text = "Miktar";

					edtBarkod.Text = "";
                    edtStokAdi.Text = "";
                    edtMiktar.Text = "";

					// The ids are zeroed so later price or save steps cannot use the previous
					// stock.
					StockId = 0;
					UnitId = 0;
				}
			}
			catch (Exception e)
			{
				SrvLib.WriteLog("SetStockId" + e.Message, e);
				SrvLib.MsgUyar(e.Message);
			}		

		}

		/// <summary>
		/// A single dialog instance is reused and its fields are cleared on each call. For both
		/// field names the value goes into the barcode box. On OK, SetStockId runs again with the
		/// same VFieldName and the dialog's barcode text; if that lookup fails again, the prompt
		/// repeats.
		/// </summary>
		public bool YeniStokKartiAc(String VFieldName, String VValue)
		{
 			if (FRMStokKartiAc == null)
				FRMStokKartiAc = new frmStokKartiAc();

			FRMStokKartiAc.edtBarkod.Text = "";
			FRMStokKartiAc.edtbarkod2.Text = "";
			FRMStokKartiAc.edtbarkod4.Text = "";
            FRMStokKartiAc.edtbarkod5.Text = "";
            FRMStokKartiAc.edtFiyat.Text = ""; 
			FRMStokKartiAc.edtStokAdi.Text = "";

		    FRMStokKartiAc.SrvLib = SrvLib;

		    if (VFieldName == "BARCODE")
			    FRMStokKartiAc.edtBarkod.Text =  VValue;
		    else if (VFieldName == "STOCKNAME")
			    FRMStokKartiAc.edtBarkod.Text = VValue;
		
		
			if (FRMStokKartiAc.ShowDialog() == DialogResult.OK)
			{
				VValue = FRMStokKartiAc.edtBarkod.Text;
				SetStockId(VFieldName, VValue);
			    return true; 
			}

            return false;
		}

		/// <summary>
		/// "ACTNAME" looks up by edtCariAdi, and any other value looks up by edtCariNo. Each branch
		/// fills the opposite box from the first matching row.
		/// </summary>
		public void SetAct(String VFieldName)
		{
			try
			{
				if(VFieldName == "ACTNAME")
				{
					ArrayList List = new ArrayList();
					SrvLib.CeAddParams(List, "ACTNAME", edtCariAdi.Text);
					dsTemp = SrvLib.CeGetDataTableForParams("SELECT ACTID, ACTNO, PAYMENTDAY,EFATURA FROM ACT WHERE COMPANYID = "
                            + SrvLib.Companyid + " AND ACTNAME = @ACTNAME", List);
                    if (SrvLib.KayitVarmi(dsTemp))
					{
                        edtCariNo.Text = dsTemp.Rows[0]["ACTNO"].ToString();
					}
				}
				else
				{
					ArrayList List = new ArrayList();
					SrvLib.CeAddParams(List, "ACTNO", edtCariNo.Text);
                    dsTemp = SrvLib.CeGetDataTableForParams("SELECT ACTID, ACTNAME, PAYMENTDAY , EFATURA FROM ACT WHERE COMPANYID = "
                            + SrvLib.Companyid + " AND ACTNO = @ACTNO", List);
                    if (SrvLib.KayitVarmi(dsTemp))
					{
                        edtCariAdi.Text = dsTemp.Rows[0]["ACTNAME"].ToString();
					}
				}
                if (SrvLib.KayitVarmi(dsTemp))
                {
                    // ActId and ActPaymentDay are set here and read later by SetFiyat's discount
                    // and contract queries.
                    lblefatura.Visible = SrvLib.FieldToBoolean(dsTemp.Rows[0]["EFATURA"]);
                    ActId = SrvLib.StrToInt(dsTemp.Rows[0]["ACTID"].ToString());
                    ActPaymentDay = SrvLib.StrToInt(dsTemp.Rows[0]["PAYMENTDAY"].ToString());
                }
                else
                {
                    // When nothing is found, the ids are zeroed, so SetFiyat then matches only
                    // rows with ACTID 0.
                    SrvLib.MsgUyar("Cari Kart Bulunamadı");
                	edtCariAdi.Text = "";
                    edtCariNo.Text = "";
                    ActId = 0;
                    ActPaymentDay = 0;
                }
			}
			catch (Exception e)
			{
				SrvLib.WriteLog("SetAct" + e.Message, e);
				SrvLib.MsgUyar(e.Message);
			}		
		}

		private void btnGeri_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnGeri1_Click(object sender, System.EventArgs e)
		{
			
			// While editing, or when SrvLib.RooteSetAct is positive, back closes the form.
			// Otherwise it passes pnlGiris and pnlMain to SrvLib.PanelGoster.
			if(isEditing || SrvLib.RooteSetAct>0)
			{
				this.Close();
			}
			else
			{
                SrvLib.PanelGoster(pnlGiris, pnlMain);
            }
		}

		private void btnGeri3_Click(object sender, System.EventArgs e)
		{
            // Shares its target panel with btnGeri2_Click.
            SrvLib.PanelGoster(pnlEvrakBaslangic, pnlMain); 
		}

		private void btnGeri2_Click(object sender, System.EventArgs e)
		{
            SrvLib.PanelGoster(pnlEvrakBaslangic, pnlMain); 
		}

		private void btnGeri5_Click(object sender, System.EventArgs e)
		{
            // Passes pnlEvrak rather than pnlEvrakBaslangic to PanelGoster.
            SrvLib.PanelGoster(pnlEvrak, pnlMain); 
		}

	}
}
