using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using System.Web;
using log4net;



/// <summary>
/// lorvilio ile ilgili sınıflar
/// </summary>
public partial class lorvilioLib
{

	
	#region İrsaliye, paketten irsaliye oluştur

	public int PaketIrsaliyeOlustur(DataTable dspaketList, int pdeliveryID, int actID, int ReceiptType, int DepotID, DataTable dsSeciliSiparisListe)
	{
		try
		{
			bool SameStock = false;
			SameStock = GetServerParamValue("YESNO_MERGESAMESTOCKORD_102");

			DataTable dtPackageItemList = GetDataTable_("SELECT PDELIVERYID,ITEMNO,STOCKID,STOCKNAME,QUANTITY,GLBALERTID,EDITUSERID,INSERTUSERID FROM VE_PDELIVERYITEM WHERE " + CompPeriodWhere() +
													 " AND PDELIVERYID=" + pdeliveryID.ToString());
			if (dtPackageItemList.Rows.Count > 0)
			{
				using (DataTable dt = GetDataTable_("SELECT DOCUMENTTYPEID FROM DOCUMENTTYPE WHERE ROOT=102 AND DEFAULTDOCUMENTTYPE=1 AND COMPANYID=" + Companyid))
				{
					if (dt != null)
						if (dt.Rows.Count > 0)
							ReceiptType = StrToInt(dt.Rows[0]["DOCUMENTTYPEID"].ToString());
				}
				
				ArrayList list = new ArrayList();

				
				
				int receiptID = 0; 
				string receiptNo = "";
				AddParams_(list, "COMPANYID", Companyid);
				AddParams_(list, "CPERIODID", Cperiodid);
				AddParams_(list, "ACTID", actID);

				receiptID = GetTableMaxValue_("DELIVERY", "RECEIPTID");
				AddParams_(list, "RECEIPTID", receiptID);

				//Evrak numarasını alıyoruz
				receiptNo = GetLastEvrakFisNo_(102, ReceiptType);
				
				AddParams_(list, "RECEIPTNO", receiptNo);
				
				AddParams_(list, "TRANSDATE", GetDate());
				AddParams_(list, "TRANSTYPE", 102);
				AddParams_(list, "INSERTDATE", DateTime.Now);
				AddParams_(list, "STATUS", 2);
				AddParams_(list, "CURRCODE", SystemDoviz);
				AddParams_(list, "CURREXC", 1);
				DateTime TransDate = GetDate();
				AddParams_(list, "TRANSDATE", TransDate);
				AddParams_(list, "CURRDATE", GetDate());
				AddParams_(list, "DEPOTID", DepotID);
				AddParams_(list, "PAYMENTTYPE", 5000);
				double d1 = 0;
				double d2 = 0;
				double d3 = 0;
				double d4 = 0;
				DataTable dt2 = GetDataTable_("SELECT DUEDATE,DUEDAY,VATSUM, PRODUCTSUM, DISCOUNTSUM, " +
					"BREAKTOTAL, CURRTOTAL, TOTAL, DISCOUNTTOTAL1, DISCOUNTTOTAL2,DISCOUNT1,DISCOUNT2,DESCRIPTION,DESCRIPTION1," +
					"DESCRIPTION2,SPECCODE1,SPECCODE2 FROM ORDERS WHERE RECEIPTID=" + StrToInt(dspaketList.Rows[0]["ORDERSID"].ToString()) + " AND COMPANYID=" + Companyid);
				try
				{
					if (dt2.Rows.Count > 0)
					{

						dt2.Rows[0]["DUEDAY"].ToString();
						dt2.Rows[0]["DUEDATE"].ToString();
						StrToFloat(dt2.Rows[0]["VATSUM"].ToString());
						StrToFloat(dt2.Rows[0]["PRODUCTSUM"].ToString());
						StrToFloat(dt2.Rows[0]["DISCOUNTSUM"].ToString());
						StrToFloat(dt2.Rows[0]["BREAKTOTAL"].ToString());
						StrToFloat(dt2.Rows[0]["CURRTOTAL"].ToString());
						StrToFloat(dt2.Rows[0]["TOTAL"].ToString());
						d1 = StrToFloat(dt2.Rows[0]["DISCOUNTTOTAL1"].ToString());
						d2 = StrToFloat(dt2.Rows[0]["DISCOUNTTOTAL2"].ToString());
						d3 = StrToFloat(dt2.Rows[0]["DISCOUNT1"].ToString());
						d4 = StrToFloat(dt2.Rows[0]["DISCOUNT2"].ToString());
						AddParams_(list, "DESCRIPTION", dt2.Rows[0]["DESCRIPTION"].ToString());
						AddParams_(list, "DESCRIPTION1", dt2.Rows[0]["DESCRIPTION1"].ToString());
						AddParams_(list, "DESCRIPTION2", dt2.Rows[0]["DESCRIPTION2"].ToString());
						AddParams_(list, "SPECCODE1", dt2.Rows[0]["SPECCODE1"].ToString());
						AddParams_(list, "SPECCODE2", dt2.Rows[0]["SPECCODE2"].ToString());
					}//if bitti
				}
				finally
				{
					if (dt2 != null)
						dt2.Dispose();
				}

				InsertTable_("DELIVERY", list);



				int i = 0;

				
				i++;

				string strPackageStockList;
				
				strPackageStockList = "SELECT PP.ITEMNO, PP.STOCKID, PP.STOCKNO, PP.STOCKNAME, PP.QUANTITY, PP.ORDERSID, PP.ORDERSITEMNO, PP.STOCKLOTSID " +
										"FROM VE_PPACKAGEITEM PP INNER JOIN PDELIVERYPACK PD ON PP.COMPANYID = PD.COMPANYID AND PP.PPACKAGEID = PD.PPACKAGEID " +
										"WHERE PP.COMPANYID=" + Companyid + " AND PP.CPERIODID=" + Cperiodid + " AND PD.PDELIVERYID=" + pdeliveryID.ToString();

				if (SameStock)
				{
					strPackageStockList = "SELECT PP.STOCKID, PP.STOCKNO, PP.STOCKNAME, SUM(PP.QUANTITY) AS QUANTITY, PP.ORDERSID, PP.ORDERSITEMNO, MAX(PP.STOCKLOTSID) AS STOCKLOTSID " +
										 "FROM  VE_PPACKAGEITEM PP INNER JOIN PDELIVERYPACK PD " +
										 "ON PP.COMPANYID = PD.COMPANYID AND  PP.PPACKAGEID = PD.PPACKAGEID " +
										 "WHERE PP.COMPANYID=" + Companyid + " AND PP.CPERIODID=" + Cperiodid + " AND PD.PDELIVERYID=" + pdeliveryID.ToString() +
										 " GROUP BY	PP.STOCKID, PP.STOCKNO, PP.STOCKNAME, PP.ORDERSID, PP.ORDERSITEMNO";
				}

				string ordersID = "0";
				string ordersItemNo = "0";
				DataTable dtPackageStockList = GetDataTable_(strPackageStockList);
				try
				{
					for (int g = 0; g < dtPackageStockList.Rows.Count; g++)
					{
						ordersID = dtPackageStockList.Rows[g]["ORDERSID"].ToString();
						ordersItemNo = dtPackageStockList.Rows[g]["ORDERSITEMNO"].ToString();

						if (ordersID == "0" || ordersItemNo == "0")
						{
							DataRow[] lstDataRow = dsSeciliSiparisListe.Select("(STOCKID = " + StrToInt(dtPackageStockList.Rows[g]["STOCKID"].ToString()) + ") AND CHECKCOL=True");
							if (lstDataRow.Length > 0)
							{
								ordersID = lstDataRow[0]["RECEIPTID"].ToString();
								ordersItemNo = lstDataRow[0]["ITEMNO"].ToString();
							}
						}

						DataTable dt6 = GetDataTable_("SELECT * FROM ORDERSITEM WHERE COMPANYID = " + Companyid + " AND CPERIODID =" + Cperiodid + " AND RECEIPTID=" + StrToInt(ordersID) + " AND ITEMNO=" + StrToInt(ordersItemNo) + " AND STOCKID=" + StrToInt(dtPackageStockList.Rows[g]["STOCKID"].ToString()));
						try
						{
							DataRow dr = null;
							if (dt6.Rows.Count != 0)
							{
								dr = dt6.Rows[0];
							}
							double qty = 0;
							double qty2 = 0;
							qty = StrToFloat(dtPackageStockList.Rows[g]["QUANTITY"].ToString());
							list.Clear();
							AddParams_(list, "COMPANYID", Companyid);
							AddParams_(list, "CPERIODID", Cperiodid);
							AddParams_(list, "RECEIPTID", receiptID);
							AddParams_(list, "ITEMNO", i);
							AddParams_(list, "STOCKID", dtPackageStockList.Rows[g]["STOCKID"]);
							AddParams_(list, "DESCRIPTION", dtPackageStockList.Rows[g]["STOCKNAME"]);
							AddParams_(list, "DEPOTID", DepotID);
							AddParams_(list, "QUANTITY", qty);
							AddParams_(list, "QUANTITY2", qty2);
							if (dr != null)
							{
								AddParams_(list, "PRICE", dr["CURRPRICE"]);
								AddParams_(list, "TOTAL", qty * StrToFloat(dr["CURRPRICE"].ToString()));
								AddParams_(list, "VAT", dr["VAT"]);
								AddParams_(list, "VATINOUT", dr["VATINOUT"]);
								AddParams_(list, "CURRCODE", dr["CURRCODE"]);
								AddParams_(list, "CURREXC", dr["CURREXC"]);
								AddParams_(list, "CURRDATE", dr["CURRDATE"]);
								AddParams_(list, "CURRPRICE", dr["CURRPRICE"]);
								AddParams_(list, "CURRTOTAL", qty * StrToFloat(dr["CURRPRICE"].ToString()));
								AddParams_(list, "DISCOUNTTOTAL", StrToFloat(dr["DISCOUNTTOTAL"].ToString()) / StrToFloat(dr["QUANTITY"].ToString()) * qty);
								AddParams_(list, "NETTOTAL", qty * StrToFloat(dr["CURRPRICE"].ToString()) - StrToFloat(dr["DISCOUNTTOTAL"].ToString()) / StrToFloat(dr["QUANTITY"].ToString()) * qty);
								//NETTOTAL / @QUANTITY
								if (qty == 0)
								{
									AddParams_(list, "NETPRICE", 0);
								}
								else
								{
									AddParams_(list, "NETPRICE", (qty * StrToFloat(dr["CURRPRICE"].ToString()) - StrToFloat(dr["DISCOUNTTOTAL"].ToString()) / StrToFloat(dr["QUANTITY"].ToString()) * qty) / qty);
								}
								AddParams_(list, "VATTOTAL", qty * (StrToFloat(dr["CURRPRICE"].ToString()) - StrToFloat(dr["DISCOUNTTOTAL"].ToString()) / StrToFloat(dr["QUANTITY"].ToString())) * StrToFloat(dr["VAT"].ToString()) / 100);
								AddParams_(list, "DISCOUNT1", dr["DISCOUNT1"]);//DISCOUNT1           
								AddParams_(list, "DISCOUNT2", dr["DISCOUNT2"]);//DISCOUNT2           
								AddParams_(list, "DISCOUNT3", dr["DISCOUNT3"]);//DISCOUNT3           
								AddParams_(list, "DISCOUNT4", dr["DISCOUNT4"]);//DISCOUNT4         
								AddParams_(list, "DISCOUNT5", dr["DISCOUNT5"]);//DISCOUNT5
								AddParams_(list, "UNITID", dr["UNITID"]);
								AddParams_(list, "DESCRIPTION", dr["DESCRIPTION"]);
								AddParams_(list, "SPECCODE1", dr["SPECCODE1"]);
								AddParams_(list, "SPECCODE2", dr["SPECCODE2"]);
								AddParams_(list, "REZERVE1", dr["REZERVE1"]);
								AddParams_(list, "REZERVE2", dr["REZERVE2"]);
							}

							AddParams_(list, "INSERTDATE", DateTime.Now);
							AddParams_(list, "GLBALERTID", ordersID);
							AddParams_(list, "EDITUSERID", ordersItemNo);
							AddParams_(list, "INSERTUSERID", dtPackageStockList.Rows[g]["STOCKLOTSID"]);
							InsertTable_("DELIVERYITEM", list);
							i++;
						}
						finally
						{
							if (dt6 != null)
								dt6.Dispose();
						}
					}//for bitti
				}
				finally
				{
					if (dtPackageStockList != null)
						dtPackageStockList.Dispose();
				}


				string packageStockSeries;
				packageStockSeries = "SELECT PP.ITEMNO, PP.STOCKID, PP.STOCKNO, PP.STOCKNAME, PP.QUANTITY, PP.ORDERSID, PP.ORDERSITEMNO, PP.STOCKSERIESID " +
										 "FROM VE_PPACKAGEITEM PP INNER JOIN PDELIVERYPACK PD ON PP.COMPANYID = PD.COMPANYID AND PP.PPACKAGEID = PD.PPACKAGEID" +
										 " WHERE PP.COMPANYID=" + Companyid + " AND PP.CPERIODID=" + Cperiodid + " AND PD.PDELIVERYID=" + pdeliveryID.ToString();
				DataTable dtPackageStockSeriesList = GetDataTable_(packageStockSeries);
				try
				{
					for (int k = 0; k < dtPackageStockSeriesList.Rows.Count; k++)
					{
						if (dtPackageStockSeriesList.Rows[k]["STOCKSERIESID"].ToString()!="0")
						{
							list.Clear();
							AddParams_(list, "COMPANYID", Companyid);
							AddParams_(list, "CPERIODID", Cperiodid);
							AddParams_(list, "STOCKID", dtPackageStockSeriesList.Rows[k]["STOCKID"]);
							AddParams_(list, "STOCKSERIESID", dtPackageStockSeriesList.Rows[k]["STOCKSERIESID"]);
							AddParams_(list, "TRANSDATE", TransDate);
							AddParams_(list, "DEPOTID", DepotID);
							AddParams_(list, "ACTID", actID);
							AddParams_(list, "ROOT", "102");
							AddParams_(list, "ROOTID", receiptID);
							AddParams_(list, "ROOTRECEIPTNO", receiptNo);
							AddParams_(list, "ENTRYEXIT", 2);
							AddParams_(list, "INSERTDATE", DateTime.Now);
							AddParams_(list, "WARRANTYSTART", TransDate);

							DataTable dtStockWarranty = GetDataTable_("SELECT WARRANTY,WARRANTYTYPE FROM STOCK WHERE COMPANYID=" + Companyid + 
																	  " AND STOCKID=" + StrToInt(dtPackageStockSeriesList.Rows[k]["STOCKID"].ToString()));

							try
							{
								if (dtStockWarranty.Rows.Count > 0)
								{
									if (dtStockWarranty.Rows[0]["WARRANTY"].ToString() == "" || dtStockWarranty.Rows[0]["WARRANTY"].ToString() == "0" ||
										dtStockWarranty.Rows[0]["WARRANTYTYPE"].ToString() == "" || dtStockWarranty.Rows[0]["WARRANTYTYPE"].ToString() == "0")
									{
										AddParams_(list, "WARRANTYEND", TransDate.AddYears(2));
									}
									else
									{
										int warrantyType = StrToInt(dtStockWarranty.Rows[0]["WARRANTYTYPE"].ToString());
										int warranty = StrToInt(dtStockWarranty.Rows[0]["WARRANTY"].ToString());

										if (warrantyType == 1300) // Gun
										{
											AddParams_(list, "WARRANTYEND", TransDate.AddDays(warranty));
										}
										else if (warrantyType == 1301) // Ay
										{
											AddParams_(list, "WARRANTYEND", TransDate.AddMonths(warranty));
										}
										else if (warrantyType == 1302) // Yil
										{
											AddParams_(list, "WARRANTYEND", TransDate.AddYears(warranty));
										}
									}
								}
							}
							finally
							{
								if (dtStockWarranty != null)
									dtStockWarranty.Dispose();
							}

							InsertTable_("STOCKSERIESTRANS", list);

							RunCommand_("UPDATE  STOCKSERIES SET STATUS=3 WHERE COMPANYID=" + Companyid + " AND STOCKSERIESID=" + StrToInt(dtPackageStockSeriesList.Rows[k]["STOCKSERIESID"].ToString()));
						}
					}//for bitti
				}
				finally
				{
					if (dtPackageStockSeriesList != null)
						dtPackageStockSeriesList.Dispose();
				}


				
				DataTable dt9 = GetDataTable_("SELECT * FROM DELIVERYITEM WHERE " + CompPeriodWhere() +
											  " AND RECEIPTID=" + receiptID.ToString());
				list.Clear();
				try
				{
					double VATSUM1 = 0;
					double PRODUCTSUM = 0;
					double DISCOUNTSUM = 0;
					double CURRTOTAL = 0;
					DataRow dr;
					for (int j = 0; j < dt9.Rows.Count; j++)
					{
						dr = dt9.Rows[j];
						PRODUCTSUM += StrToFloat(dr["TOTAL"].ToString());
						if (dr["VATINOUT"].ToString() == "False")
						{
							VATSUM1 += StrToFloat(dr["VATTOTAL"].ToString());
						}
						DISCOUNTSUM += StrToFloat(dr["DISCOUNTTOTAL"].ToString());
						CURRTOTAL += StrToFloat(dr["CURRTOTAL"].ToString());
					}//for bitti
					list.Clear();
					AddParams_(list, "VATSUM", VATSUM1);
					AddParams_(list, "PRODUCTSUM", PRODUCTSUM);
					AddParams_(list, "DISCOUNTSUM", DISCOUNTSUM);//DISCOUNTSUM
					AddParams_(list, "BREAKTOTAL", PRODUCTSUM - DISCOUNTSUM);//BREAKTOTAL
					AddParams_(list, "CURRTOTAL", PRODUCTSUM + VATSUM1 - DISCOUNTSUM); //CURRTOTAL
					AddParams_(list, "TOTAL", PRODUCTSUM + VATSUM1 - DISCOUNTSUM);
					AddParams_(list, "DISCOUNTTOTAL1", d1);
					AddParams_(list, "DISCOUNTTOTAL2", d2);
					AddParams_(list, "DISCOUNT1", d3);
					AddParams_(list, "DISCOUNT2", d4);
					RunCommand_("UPDATE DELIVERY" +
								" SET VATSUM=@VATSUM,PRODUCTSUM=@PRODUCTSUM,DISCOUNTSUM=@DISCOUNTSUM," +
								"BREAKTOTAL=@BREAKTOTAL,CURRTOTAL=@CURRTOTAL,TOTAL=@TOTAL,DISCOUNTTOTAL1=@DISCOUNTTOTAL1," +
								"DISCOUNTTOTAL2=@DISCOUNTTOTAL2,DISCOUNT1=@DISCOUNT1,DISCOUNT2=@DISCOUNT2 WHERE " + CompPeriodWhere() + " AND RECEIPTID=" + receiptID.ToString(), list);


					for (int n = 0; n < dt9.Rows.Count; n++)
					{
						list.Clear();
						AddParams_(list, "RECEIPTID", pdeliveryID);
						AddParams_(list, "TRANSDATE", TransDate);
						dsTemp = GetDataTableForParams_("SELECT MAX(ITEMNO) MAXTRANSITEMNO FROM PDELIVERYTRANS WHERE " +
													CompPeriodWhere() + " AND TRANSDATE = @TRANSDATE AND RECEIPTID = @RECEIPTID", list);

						list.Clear();
						AddParams_(list, "COMPANYID", Companyid);
						AddParams_(list, "CPERIODID", Cperiodid);
						AddParams_(list, "RECEIPTID", pdeliveryID);
						AddParams_(list, "ROOT", 102);
						AddParams_(list, "ROOTID", receiptID);
						AddParams_(list, "ROOTRECEIPTNO", receiptNo);
						AddParams_(list, "ROOTRECEIPTITEMNO", dt9.Rows[n]["ITEMNO"]);
						AddParams_(list, "ITEMNO", StrToInt(dt9.Rows[n]["EDITUSERID"].ToString()));
						AddParams_(list, "TRANSITEMNO", StrToInt(dsTemp.Rows[0]["MAXTRANSITEMNO"].ToString()) + 1);
						AddParams_(list, "TRANSDATE", TransDate);
						AddParams_(list, "QUANTITY", dt9.Rows[n]["QUANTITY"]);
						AddParams_(list, "QUANTITYTRANS", 0); 
						//PDELIVERYTRANS a GİDEN SİPARİŞ KALEM İLK İNSERT EDİLDİĞİ YERDE QUANTITYTRANS 0 OLUKĞUNDAN BURADA
						//Update etmeden önceki gelen eski quantity den faydalanıp yeni quantity yi insert ediyorum. 
						//Update den dolayı problem oluyord

						InsertTable_("PDELIVERYTRANS", list);



						//ORDERSTARTANS TABLOSUNA DE KALEM SATIRINI EKLİYORUZ
						list.Clear();

						AddParams_(list, "RECEIPTID", dt9.Rows[n]["GLBALERTID"]);

						dsTemp = GetDataTableForParams_("SELECT MAX(TRANSITEMNO) MAXTRANSITEMNO FROM ORDERSTRANS WHERE " +
													CompPeriodWhere() + " AND RECEIPTID = @RECEIPTID", list);


						OrdersTrans sh = new OrdersTrans();
						sh.ReceiptId = StrToInt(dt9.Rows[n]["GLBALERTID"].ToString());
						sh.ItemNo = StrToInt(dt9.Rows[n]["EDITUSERID"].ToString());
						sh.Root = 102;
						sh.RootId = receiptID;
						sh.TransItemNo = StrToInt(dsTemp.Rows[0]["MAXTRANSITEMNO"].ToString()) + 1;
						sh.RootReceiptNo = receiptNo;
						sh.RootReceiptItemNo = dt9.Rows[n]["ITEMNO"].ToString();
						sh.Quantity = StrToFloat(dt9.Rows[n]["QUANTITY"].ToString());
						sh.Quantity2 = StrToFloat(dt9.Rows[n]["QUANTITY2"].ToString());
						sh.Quantity3 = StrToFloat(dt9.Rows[n]["QUANTITY3"].ToString());
						sh.TransDate = GetDate();
						AddOrdersTrans(sh, "ORDERS");



						//sipariş durum kontol
						//SİPARİŞ QUANTITY İLE DQUANTITY Sİ ESİTMİ
						dsTemp = GetDataTable_("SELECT QUANTITY,ISNULL(DQUANTITY,0) AS DQUANTITY FROM ORDERSITEM WHERE " + CompPeriodWhere() + " AND RECEIPTID = " + sh.ReceiptId + " AND ITEMNO=" + sh.ItemNo);
						if (dsTemp.Rows.Count > 0)
						{
							list.Clear();

							if (StrToFloat(dsTemp.Rows[0]["QUANTITY"].ToString()) - StrToFloat(dsTemp.Rows[0]["DQUANTITY"].ToString()) - sh.Quantity <= 0)
							{
								AddParams_(list, "COMPANYID", Companyid);
								AddParams_(list, "CPERIODID", Cperiodid);
								AddParams_(list, "RECEIPTID", sh.ReceiptId);
								AddParams_(list, "ITEMNO", sh.ItemNo);
								AddParams_(list, "DQUANTITY", sh.Quantity);
								RunCommand_("UPDATE ORDERSITEM SET STATUS = 3, DQUANTITY=ISNULL(DQUANTITY,0)+@DQUANTITY " +
											" WHERE COMPANYID=@COMPANYID AND CPERIODID=@CPERIODID AND RECEIPTID=@RECEIPTID AND ITEMNO=@ITEMNO", list);
							}
							else
							{
								AddParams_(list, "COMPANYID", Companyid);
								AddParams_(list, "CPERIODID", Cperiodid);
								AddParams_(list, "RECEIPTID", sh.ReceiptId);
								AddParams_(list, "ITEMNO", sh.ItemNo);
								AddParams_(list, "DQUANTITY", sh.Quantity);

								RunCommand_("UPDATE ORDERSITEM SET DQUANTITY=ISNULL(DQUANTITY,0)+@DQUANTITY " +
											"WHERE COMPANYID=@COMPANYID AND CPERIODID=@CPERIODID AND RECEIPTID=@RECEIPTID AND ITEMNO=@ITEMNO", list);
							}
						}
						//SİPARİŞ STATUS 
						dsTemp = GetDataTable_("SELECT STATUS FROM ORDERSITEM WHERE " + CompPeriodWhere() + " AND RECEIPTID = " + sh.ReceiptId + " AND STATUS=2");
						if (dsTemp.Rows.Count == 0)
						{
							//Sipariş durumunu 
							RunCommand_("UPDATE ORDERS SET STATUS = 3 WHERE " + CompPeriodWhere() + " AND RECEIPTID=" + sh.ReceiptId);
						}
						PaketStokHareketOlustur(dt9.Rows[n], 102, receiptID, receiptNo, n + 1, actID, DepotID, 3521, false);

						if (dt9.Rows[n]["INSERTUSERID"].ToString() != "0")//LOT NUMARASI ALIRSAQ KALEM INSERTUSERID DEYE LOT NUMARASINI KATIYORUZ
						{
							PaketStokLotsHareketOlusturur(dt9.Rows[n], 102, receiptID, receiptNo, n + 1, DepotID, 2);
						}

					}//for bitti



				}
				catch (Exception ex)
				{
					WriteLog("İrsaliyeBaslikHesapla"+ex.Message, ex);
					return 0;
				}

				return receiptID;
			}

			return 0;
		}
		catch (Exception ex)
		{
			WriteLog("PaketİrsaliyeOlustur"+ex.Message, ex);
			return 0;
		}
	}
	#endregion

}
