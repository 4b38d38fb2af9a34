using System.Collections;

namespace dalreRex
{
    /// <summary>
    /// The stock search list: frmArama over STOCK, with the remaining quantity (QREM) and the
    /// price of VStockPriceTypeId (0 = the default price type) always in dsData. It is driven like
    /// frmArama (V* fields, SetGridField, Init, SetSql, dsData, dgArama).
    /// </summary>
    public class frmAramaStock : frmArama
    {
        public int VStockPriceTypeId;

        public frmAramaStock()
        {
            this.Name = "frmAramaStock";
            this.Text = "frmAramaStock";
        }

        protected override string AlanSql(string VAlan)
        {
            if (VAlan == "PRICE") return "P.PRICE";
            if (VAlan == "DEPOTNO") return "D.DEPOTNO";
            return base.AlanSql(VAlan);
        }

        protected override string EkAlanlar()
        {
            return "STOCKID;QREM;PRICE";
        }

        protected override string KaynakSql(ArrayList prm)
        {
            ParamEkle(prm, "COMPANYID", SrvLib.Companyid);
            ParamEkle(prm, "STOCKPRICETYPEID", VStockPriceTypeId > 0 ? VStockPriceTypeId : SrvLib.DefaultStockPriceTypeId);
            return " FROM STOCK A LEFT OUTER JOIN DEPOT D ON A.COMPANYID = D.COMPANYID AND A.DEPOTID = D.DEPOTID" +
                   " LEFT OUTER JOIN STOCKPRICE P ON A.COMPANYID = P.COMPANYID AND A.STOCKID = P.STOCKID AND P.GRADEID = 0 AND P.STOCKPRICETYPEID = @STOCKPRICETYPEID" +
                   " WHERE A.COMPANYID = @COMPANYID";
        }
    }
}
