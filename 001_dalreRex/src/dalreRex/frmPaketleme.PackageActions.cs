/*
 * Handles the packing screen's package actions. It turns the listed packages into a shipment,
 * optionally with an invoice, ticks order lines from scanned barcodes or typed order numbers,
 * deletes, merges and removes packages, and prints labels. The handlers share the form's package
 * list dsPaketListesiBaslik, the selected order lines dsSeciliSiparisListe, recordedInSql and
 * hazirpaketbulundu. Each database change runs between SrvLib.BeginTransaction and either
 * CommitTransaction or RollBackTransaction. After a successful commit, the order lists are rebuilt
 * by calling SiparisListeRefresh and then SeciliSiparisListesiolustur, but only when recordedInSql
 * is not empty.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;
using System.Data.SqlClient;
using dalreRex;

namespace dalreRex
{
	public partial class frmPaketleme : System.Windows.Forms.Form
	{
		/// <summary>
		/// Creates a shipment and then an invoice for every listed package inside one transaction.
		/// If either SrvLib call returns 0, the transaction is rolled back and the method returns,
		/// so the package list stays as it was and the user can try again.
		/// </summary>
		private void btnFaturaOlustur_Click(object sender, System.EventArgs e)
		{
			if(dsPaketListesiBaslik.Rows.Count > 0)
			{
				SrvLib.BeginTransaction();

				// These defaults (-1 and "0") are passed on unchanged when no warehouse or group
				// code is selected.
				int warehouseId=-1;
				string grupKod="0";
				string warehousename="0";

				// When doPaketStokhareket is false, the warehouse comes from cbDepoC, otherwise
				// from cbDepoG. The name is read from column index 2 of the bound row.
				if(doPaketStokhareket == false)
				{
					if( cbDepoC.SelectedIndex != -1)
					{
						warehouseId = (int)cbDepoC.SelectedValue;
						warehousename = ((DataRowView)cbDepoC.Items[cbDepoC.SelectedIndex])[2].ToString();
					}
				}
				else if( cbDepoG.SelectedIndex != -1)
				{
					warehouseId = (int)cbDepoG.SelectedValue;
					warehousename = ((DataRowView)cbDepoG.Items[cbDepoG.SelectedIndex])[2].ToString();
				}

				// The only difference between this call and the one in btnSevkiyat_Click is the
				// constant 15075 here against 15076 there. A return value of 0 means the shipment
				// failed.
				int sevkiyatid = SrvLib.PaketSevkiyatOlustur(dsPaketListesiBaslik,warehouseId, warehousename, ActId, 15075);
				if(sevkiyatid == 0)
				{
					SrvLib.RollBackTransaction();
					SrvLib.MsgUyar("Sevkiyat oluşturmada hata");
					return;
				}

				int arpdocumentid=0;
				// When the combos are empty, arpdocumentid stays 0 and grupKod stays "0". The
				// selected value is converted with StrToInt here, whereas the merge handler casts
				// it directly.
				if(cbEvrakTuru.Items.Count > 0)
				{
					arpdocumentid = SrvLib.StrToInt(cbEvrakTuru.SelectedValue.ToString());
				}
				if(cbGrupKod.Items.Count > 0)
				{
					grupKod = cbGrupKod.SelectedValue.ToString();
				}
					
				if(SrvLib.PaketFaturaOlustur(dsPaketListesiBaslik,arpdocumentid,warehouseId,grupKod,sevkiyatid,dsSeciliSiparisListe, ActId) == 0)
				{
					SrvLib.RollBackTransaction();
					SrvLib.MsgUyar("Fatura oluşturmada hata");
					return;
				}
				// The local package list is cleared only after the commit succeeds. Clearing
				// earlier would lose the packages if the invoice step failed.
				SrvLib.CommitTransaction();
				dsPaketListesiBaslik.Clear();
				SrvLib.MsgUyar("İşlem Başarılı",true);
				if(recordedInSql != "")
				{
					SiparisListeRefresh(recordedInSql);
					SeciliSiparisListesiolustur();
				}
				SrvLib.PanelGoster(pnlSeciliSiparis,pnlMain);
				edtCariAdi.Focus();
				// Resetting hazirpaketbulundu lets the next packing round start fresh.
				hazirpaketbulundu = false;
			}
			else
			{
				SrvLib.MsgUyar("Öncelikle paket oluşturmanız gerekli!");
				edtBarkod.Focus();
			}
		}

		/// <summary>
		/// Enter forwards to btnKayitEkleON_Click. Any exception is only written to the log and is
		/// never shown to the user.
		/// </summary>
		private void edtBarkodOn_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Enter)
				{
					btnKayitEkleON_Click(btnKayitEkle,null);
				}
			}
			catch(Exception ex)
			{
				SrvLib.WriteLog("edtBarkodONKeydown" + ex.Message,ex);
			}
		}

		/// <summary>
		/// Resolves the scanned barcode to a stock id and ticks CHECKCOL on the first row of
		/// dsSeciliSiparisListe with that STOCKID. Nothing happens when there is no server
		/// connection.
		/// </summary>
		private void btnKayitEkleON_Click(object sender, System.EventArgs e)
		{
			if(SrvLib.ServerBaglantisiVar())
			{
				string lotno = "";
				string seriNo = "";
				int stockid = 0;
				int gradeid=0;
				int quantity=0;
				int orderItemNo=0;
				
				int type=0;
				int id = 0;
				int itemno = 0;

				// A 16-character entry is decoded into type, id and itemno, and any other length
				// goes straight to GetStockId. If decoding fails, or the type is neither 8023 nor
				// 8081, stockid stays 0 and the "not found" warning is shown.
				if(edtBarkodOn.Text.Length == 16)
				{
					//2D Etiket UYgulamasi
					if(SrvLib.Get16HaneBarkodIcerik(edtBarkodOn.Text,ref type,ref id, ref itemno))
					{
						//16 hane etiket geçerli değer
						if(type == 8023)
						{
							// For type 8023, only the first VE_PRECEIPTOT row of that receipt id
							// is used. GetStockId fills the lot, quantity and other ref values,
							// but its return value is ignored in favour of the row's STOCKID.
							DataTable dt3D=null;
							
							try
							{
								dt3D = SrvLib.GetDataTable_("SELECT * FROM VE_PRECEIPTOT WHERE COMPANYID=" + SrvLib.Companyid + " AND CPERIODID=" + SrvLib.Cperiodid + " AND RECEIPTID=" + id);

								if(dt3D.Rows.Count > 0)
								{
									stockid = SrvLib.StrToInt(dt3D.Rows[0]["STOCKID"].ToString());
									GetStockId(stockid.ToString(),ref lotno,ref orderItemNo,ref quantity,ref seriNo,ref gradeid);
								}
							}
							finally
							{
								if(dt3D != null)
								{
									dt3D.Dispose();
								}
							}
						}
						else if(type == 8081)
						{
							// For type 8081, every item of the package id is looked up, and each
							// one ticks its matching order line. If the package has rows, the
							// method clears the box and returns early, skipping the single-stock
							// check below; the finally block still disposes dt. If there are no
							// rows, stockid stays 0 and the "not found" warning is shown.
							DataTable dt = null;
							try
							{
								string sql1 = 
									"SELECT STOCKID,GRADEID,STOCKLOTSID,STOCKNAME,QUANTITY,QUANTITY2,QUANTITY3 " +
									"FROM  VE_PPACKAGEITEM PP,PPACKAGE PB WHERE  " +
									" PB.COMPANYID = PP.COMPANYID AND " +
									" PB.CPERIODID = PP.CPERIODID AND " +
									" PB.PPACKAGEID=PP.PPACKAGEID AND " +
									" PP.COMPANYID=" + SrvLib.Companyid + " AND PP.CPERIODID=" + SrvLib.Cperiodid + " AND PP.PPACKAGEID=" + id ;
								dt = SrvLib.GetDataTable_(sql1);
								for(int i=0;i<dt.Rows.Count;i++)
								{
									stockid = SrvLib.StrToInt(dt.Rows[i]["STOCKID"].ToString());
									GetStockId(stockid.ToString(),ref lotno,ref orderItemNo,ref quantity,ref seriNo,ref gradeid);
									DataRow[] draw =dsSeciliSiparisListe.Select("STOCKID =" + stockid);
									if(draw.Length > 0)
									{
										draw[0]["CHECKCOL"] = true;
									}
								}
								if(dt.Rows.Count > 0)
								{
									edtBarkodOn.Text = "";
									return;
								}
							}
							finally
							{
								if(dt != null)
								{
									dt.Dispose();
								}
							}
						}
					}
				}
				else
				{
					// GetStockId's result is treated as 0 when the stock is unknown, which the
					// check below depends on.
					stockid = GetStockId(edtBarkodOn.Text,ref lotno,ref orderItemNo,ref quantity,ref seriNo,ref gradeid);
				}

				if( stockid != 0)
				{
					// Only the first match is ticked, so a stock that appears on several order
					// lines needs one scan per line to be ticked on more than one of them.
					DataRow[] draw =dsSeciliSiparisListe.Select("STOCKID =" + stockid);
					if(draw.Length > 0)
					{
						draw[0]["CHECKCOL"] = true;
					}
					else
					{
						SrvLib.MsgUyar("Bu stok Listede mevcut değil!");
					}
				}
				else
				{
					SrvLib.MsgUyar("Bu stok mevcut değil!");
				}
				edtBarkodOn.Text = "";
			}
		}

		/// <summary>
		/// Deletes the selected package and everything that depends on it in one transaction. The
		/// order is: header, package shipment rows (fetched before the PPACKAGEITEM delete), items,
		/// then the stock movements whose ROOT is 8081, the same value used for package barcodes.
		/// Any exception rolls back all of these steps.
		/// </summary>
		private void btnPaketSIL_Click(object sender, System.EventArgs e)
		{
			if(grdPaketListesi.CurrentRowIndex < 0)
			{
				return;
			}
			// The package id is read before the confirmation prompt. An empty id skips the
			// deletion entirely.
			string packageno = dsPaketListesiBaslik.Rows[grdPaketListesi.CurrentRowIndex]["PPACKAGEID"].ToString();

			try
			{
				if(SrvLib.MsgSor("Seçili Paket Silinsin mi?") && packageno != "")
				{
					SrvLib.BeginTransaction();

					SrvLib.RunCommand_("DELETE PPACKAGE WHERE COMPANYID=" + SrvLib.Companyid + " AND CPERIODID=" + SrvLib.Cperiodid + " AND PPACKAGEID=" + packageno, null);
					DataTable dtPaketSatirlari = SrvLib.PaketSevkiyatSatirlari(packageno);
					SrvLib.RunCommand_("DELETE PPACKAGEITEM WHERE COMPANYID=" + SrvLib.Companyid + " AND CPERIODID=" + SrvLib.Cperiodid + " AND PPACKAGEID=" + packageno, null);

					SrvLib.RunCommand_("DELETE STOCKTRANS WHERE COMPANYID=" + SrvLib.Companyid + " AND CPERIODID=" + SrvLib.Cperiodid + " AND ROOT=8081 AND ROOTID=" + packageno, null);

					// If the package is linked to a delivery, its shipment rows and the link are
					// removed. The T-SQL batch then deletes the delivery itself only when no other
					// packages remain on it.
					DataTable dt = SrvLib.GetDataTable_("SELECT * FROM VE_PDELIVERYPACK WHERE COMPANYID=" + SrvLib.Companyid + " AND CPERIODID=" + SrvLib.Cperiodid + " AND PPACKAGEID=" + packageno);
					if(dt != null && dt.Rows.Count > 0)
					{
						SrvLib.PaketSevkiyatSatirlariniSil(dtPaketSatirlari, dt.Rows[0]["PDELIVERYID"]);
						SrvLib.RunCommand_("DELETE PDELIVERYPACK WHERE COMPANYID=" + SrvLib.Companyid + " AND CPERIODID=" + SrvLib.Cperiodid + " AND PPACKAGEID=" + packageno, null);
						SrvLib.RunCommand_("DECLARE\t@ITEMCOUNT INT " +
							" SELECT @ITEMCOUNT = COUNT(*) FROM PDELIVERYPACK WHERE PDELIVERYID=" + dt.Rows[0]["PDELIVERYID"].ToString() + " AND COMPANYID=" + SrvLib.Companyid + " AND CPERIODID=" + SrvLib.Cperiodid +
							" IF @ITEMCOUNT=0 " +
							" BEGIN" +
							" DELETE PDELIVERY WHERE PDELIVERYID=" + dt.Rows[0]["PDELIVERYID"].ToString() + " AND COMPANYID=" + SrvLib.Companyid + " AND CPERIODID=" + SrvLib.Cperiodid +
							" END", null);
					}
				
					// The rebuild would lose the quantities already entered. So the checked rows
					// with PQUANTITY above 0 are snapshotted first, and afterwards each PQUANTITY
					// is copied back onto the rebuilt row whose RECEIPTID, ITEMNO and STOCKID
					// match when compared as strings.
					if(recordedInSql != "")
					{
						DataRow[] draw = dsSeciliSiparisListe.Select("CHECKCOL=True AND PQUANTITY>0");
						SiparisListeRefresh(recordedInSql);
						SeciliSiparisListesiolustur();
						for(int i=0 ; i< draw.Length ; i++)
						{
							for(int j=0;j <dsSeciliSiparisListe.Rows.Count ; j++)
							{
								if(dsSeciliSiparisListe.Rows[j]["RECEIPTID"].ToString() == draw[i]["RECEIPTID"].ToString() && 
									dsSeciliSiparisListe.Rows[j]["ITEMNO"].ToString() == draw[i]["ITEMNO"].ToString() &&
									dsSeciliSiparisListe.Rows[j]["STOCKID"].ToString() == draw[i]["STOCKID"].ToString())
								{
									dsSeciliSiparisListe.Rows[j]["PQUANTITY"] = draw[i]["PQUANTITY"];
									break;
								}
							}
						}
					}
					SrvLib.CommitTransaction();
					// The grid row at the current index is removed only after the commit succeeds.
					dsPaketListesiBaslik.Rows.RemoveAt(grdPaketListesi.CurrentRowIndex);
				}

			}
			catch(Exception ex)
			{
				SrvLib.WriteLog("paket Silme" + ex.Message , ex);
				SrvLib.RollBackTransaction();
				SrvLib.MsgUyar("Paket Silme İşleminde Hata!");
			}
		}

		/// <summary>
		/// Ticks the open order whose RECEIPTID equals the number typed in edSipID, then clears the
		/// box whether or not a match was found.
		/// </summary>
		private void btnSiparisSec_Click(object sender, System.EventArgs e)
		{
			DataRow[] draw =dsAcikSiparisBaslik.Select("RECEIPTID =" + SrvLib.StrToInt(edSipID.Text));
			if(draw.Length > 0)
			{
				draw[0]["CHECKCOL"] = true;
			}
			else
			{
				SrvLib.MsgUyar("Bu sipariş Listede mevcut değil!");
			}
			edSipID.Text = "";
		}

		private void edSipID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Enter)
				{
					btnSiparisSec_Click(btnKayitEkle,null);
				}
			}
			catch(Exception ex)
			{
				SrvLib.WriteLog("edtBarkodONKeydown" + ex.Message,ex);
			}
		}

		/// <summary>
		/// Enter moves the focus to the search button instead of clicking it.
		/// </summary>
		private void edtCariNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				btnCariNoAra.Focus();
			}
		}

		private void btnIslemler_Click(object sender, System.EventArgs e)
		{
			SrvLib.PanelGoster(panIslemler,pnlMain);
		}

		/// <summary>
		/// Runs the same flow as btnFaturaOlustur_Click but only creates the shipment, using the
		/// constant 15076 and a default warehouse id of 0. It reads no document type or group code.
		/// </summary>
		private void btnSevkiyat_Click(object sender, System.EventArgs e)
		{
			if(dsPaketListesiBaslik.Rows.Count > 0)
			{
				SrvLib.BeginTransaction();

				int warehouseId=0;
				string warehousename="0";

				if(doPaketStokhareket == false)
				{
					if( cbDepoC.SelectedIndex != -1)
					{
						warehouseId = (int)cbDepoC.SelectedValue;
						warehousename = ((DataRowView)cbDepoC.Items[cbDepoC.SelectedIndex])[2].ToString();
					}
				}
				else if( cbDepoG.SelectedIndex != -1)
				{
					warehouseId = (int)cbDepoG.SelectedValue;
					warehousename = ((DataRowView)cbDepoG.Items[cbDepoG.SelectedIndex])[2].ToString();
				}

				int sevkiyatid = SrvLib.PaketSevkiyatOlustur(dsPaketListesiBaslik,warehouseId, warehousename, ActId, 15076);
				if(sevkiyatid == 0)
				{
					SrvLib.RollBackTransaction();
					SrvLib.MsgUyar("Sevkiyat oluşturmada hata");
					return;
				}

				SrvLib.CommitTransaction();
				dsPaketListesiBaslik.Clear();
				SrvLib.MsgUyar("İşlem Başarılı",true);
				if(recordedInSql != "")
				{
					SiparisListeRefresh(recordedInSql);
					SeciliSiparisListesiolustur();
				}
				SrvLib.PanelGoster(pnlSeciliSiparis,pnlMain);
				edtCariAdi.Focus();
				hazirpaketbulundu = false;
			}
			else
			{
				SrvLib.MsgUyar("Öncelikle paket oluşturmanız gerekli!");
				edtBarkod.Focus();
			}
		}

		private void btnGeri4_Click(object sender, System.EventArgs e)
		{
			SrvLib.PanelGoster(pnlPaketOlustur, pnlMain);
		}

		/// <summary>
		/// Prints a label for the selected grid row after the user confirms.
		/// </summary>
		private void btnEtiket_Click(object sender, System.EventArgs e)
		{
			if(dsPaketListesiBaslik!= null && dsPaketListesiBaslik.Rows.Count > 0)
			{
				if(grdPaketListesi.CurrentRowIndex != -1)
				{
					if(SrvLib.MsgSor("Seçili paket için Etiket yazdırmak istiyormusunuz?"))
					{
						int packageId = SrvLib.StrToInt(dsPaketListesiBaslik.Rows[grdPaketListesi.CurrentRowIndex]["PPACKAGEID"].ToString());
						EtiketYaz(packageId);
					}
				}
			}
		}

		/// <summary>
		/// Removes the package from the local list only; no database row is changed.
		/// </summary>
		private void grdPaketListesi_DoubleClick(object sender, System.EventArgs e)
		{
			if(dsPaketListesiBaslik.Rows.Count > 0 && SrvLib.MsgSor("Seçili Paket Kaldırılacak\nEminmisiniz?"))
			{
				dsPaketListesiBaslik.Rows.RemoveAt(grdPaketListesi.CurrentRowIndex);
				edtBarkod.Focus();
			}
		}

		/// <summary>
		/// Merges every listed package into one new package. This needs at least two packages and a
		/// cbDepoC selection; cbDepoG is optional and stays -1 when unset. Each source package gets
		/// STATUS 3, and its id is appended to a list, for example 12, 15 and 20 give "12,15,20",
		/// which feeds the IN clause that loads all source items for PaketOlustur.
		/// </summary>
		private void btnPaketIcipaket_Click(object sender, System.EventArgs e)
		{
			if(dsPaketListesiBaslik.Rows.Count > 1)
			{
				if(SrvLib.MsgSor("Listedeki Paketleri tek bir paket içerisinde toplamak istiyormusunuz?"))
				{
					int houseIdFrom=-1;
					int houseIdTo=-1;

					if(cbDepoC.SelectedIndex == -1)
					{
						SrvLib.MsgUyar("Lütfen çıkış depo belirleyiniz!");
						return;
					}
					else
					{
						houseIdFrom = (int)cbDepoC.SelectedValue;
					}

					if(cbDepoG.SelectedIndex != -1)
					{
						houseIdTo = (int)cbDepoG.SelectedValue;
					}

					int arpdocumentid=0;
					if(cbEvrakTuru.Items.Count > 0)
					{
						arpdocumentid = (int)cbEvrakTuru.SelectedValue;
					}

					SrvLib.BeginTransaction();

					string pakets="";
					for(int i=0;i< dsPaketListesiBaslik.Rows.Count ; i++)
					{
						if(i == 0)
						{
							pakets = dsPaketListesiBaslik.Rows[i]["PPACKAGEID"].ToString();
						}
						else
						{
							pakets += "," + dsPaketListesiBaslik.Rows[i]["PPACKAGEID"].ToString();
						}

						SrvLib.RunCommand_("UPDATE PPACKAGE SET STATUS=3 WHERE" + SrvLib.CompPeriodWhere() +" AND PPACKAGEID=" + dsPaketListesiBaslik.Rows[i]["PPACKAGEID"].ToString(), null);
					}

					string sql1 = 
						"SELECT PB.PPACKAGEID AS PPACKAGEIDSOURCE,PB.ACTID,PD.ORDERSID AS SIPID,PD.ORDERSITEMNO AS ITEMNO,PD.STOCKID,PD.QUANTITY,PD.STOCKLOTSID,PD.PJOBENTRYID,PD.STOCKSERIESID " +
						" FROM PPACKAGE PB,PPACKAGEITEM PD WHERE " +
						" PB.COMPANYID = PD.COMPANYID AND " +
						" PB.CPERIODID = PD.CPERIODID AND " +
						" PB.PPACKAGEID=PD.PPACKAGEID AND " +
						" PB.COMPANYID=" + SrvLib.Companyid + " AND PB.CPERIODID=" + SrvLib.Cperiodid + " AND PB.PPACKAGEID in (" + pakets + ")";

					DataTable dt = SrvLib.GetDataTable_(sql1);

					try
					{
						string error="";
						// A result above 0 is the new package id and commits the transaction. Any
						// other value rolls everything back, including the STATUS updates. The
						// error text that PaketOlustur fills in is stored in the new list row.
						int paketid = SrvLib.PaketOlustur(dt,ref error,root,houseIdFrom,houseIdTo,arpdocumentid, false);
						if(paketid >0)
						{
							SrvLib.CommitTransaction();
							dsPaketListesiBaslik.Clear();
							// The package list is replaced by a single row for the merged package,
							// which takes its SIPID and ITEMNO from the first item row.
							dsPaketListesiBaslik.Rows.Add(new object[]{paketid,error,ActId,dt.Rows[0]["SIPID"],dt.Rows[0]["ITEMNO"]});
							if(SrvLib.MsgSor("Etiket yazdırmak istiyormusunuz?"))
							{
								EtiketYaz(paketid);
							}
						}
						else
						{
							SrvLib.RollBackTransaction();
							SrvLib.MsgUyar("Paket içi paket Oluşturmada Hata!");
						}
					}
					finally
					{
						if(dt != null)
						{
							dt.Dispose();
						}
					}
				}
			}
			else
			{
				SrvLib.MsgUyar("Paket içi paket yapabilmek için listede birden fazla paket bulunması gerekir");
			}

		}

		/// <summary>
		/// Adds a PPACKAGEORDER row whose ITEMNO is the package's current maximum plus 1; for
		/// example, a maximum of 4 gives 5. The parameter list is cleared and rebuilt because the
		/// insert needs the key columns plus the new values. Any exception makes the method return
		/// false, and its detail is discarded.
		/// </summary>
		public bool InsertPPackageOrder(int ppackageid,int ordersid,int ordersitemno,int stockid,double quantity)
		{
			try
			{
				ArrayList Prms = new ArrayList();
				SrvLib.AddParams_(Prms,"COMPANYID",SrvLib.Companyid);
				SrvLib.AddParams_(Prms,"CPERIODID",SrvLib.Cperiodid);
				SrvLib.AddParams_(Prms,"PPACKAGEID",ppackageid);

				DataTable dmax = SrvLib.GetDataTableForParams_("SELECT MAX(ITEMNO) MAXITEMNO FROM PPACKAGEORDER WHERE COMPANYID = @COMPANYID " + 
					" AND CPERIODID = @CPERIODID" +
					" AND PPACKAGEID = @PPACKAGEID",Prms);
				Prms.Clear();
				SrvLib.AddParams_(Prms,"COMPANYID",SrvLib.Companyid);
				SrvLib.AddParams_(Prms,"CPERIODID",SrvLib.Cperiodid);
				SrvLib.AddParams_(Prms,"PPACKAGEID",ppackageid);
				SrvLib.AddParams_(Prms,"ITEMNO",SrvLib.StrToInt(dmax.Rows[0]["MAXITEMNO"].ToString()) + 1);
				SrvLib.AddParams_(Prms,"STOCKID",stockid);
				SrvLib.AddParams_(Prms,"ORDERSID",ordersid);
				SrvLib.AddParams_(Prms,"ORDERSITEMNO",ordersitemno);
				SrvLib.AddParams_(Prms,"QUANTITY",quantity);

				SrvLib.InsertTable_("PPACKAGEORDER",Prms);

				return true;
			}
			catch
			{
				return false;
			}
		}

	}
}
