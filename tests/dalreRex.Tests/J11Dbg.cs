using System.Data;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
namespace dalreRex.Tests
{
    public class J11Dbg
    {
        readonly ITestOutputHelper cikti;
        public J11Dbg(ITestOutputHelper c) { cikti = c; }
        void Yaz(DataTable dt) { foreach (DataRow r in dt.Rows) cikti.WriteLine(string.Join(",", r.ItemArray)); }
        [Fact]
        public void Dbg()
        {
            using (Ortam o = new Ortam())
            {
                Yaz(o.SunucuSql("SELECT PARAMNAME, EDITDATE FROM UPSYSPARAM"));
                cikti.WriteLine("--");
                Yaz(o.SunucuSql("SELECT PARAMNAME FROM UPSYSPARAM WHERE ISNULL(EDITDATE, '01.01.1900') >= @p0", new System.DateTime(1900, 1, 1)));
                cikti.WriteLine("--");
                Yaz(o.SunucuSql("SELECT ISNULL(EDITDATE, '01.01.1900'), @p0 FROM UPSYSPARAM", new System.DateTime(1900, 1, 1)));
            }
        }
    }
}
