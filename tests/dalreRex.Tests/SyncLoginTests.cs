using System.Data;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    public class SyncLoginTests
    {
        [Fact]
        public void J08_Sync_BuildsTheLocalDatabase_ThenJ01_LogsInWithTheServersUser()
        {
            using (Ortam o = new Ortam())
            {
                o.Sync();
                DataTable dt = o.SrvLib.CeGetDataTable("SELECT EMPLOYEENAME FROM EMPLOYEE WHERE PASS = '1234'");
                Assert.Equal(1, dt.Rows.Count);

                Assert.Equal(DialogResult.OK, o.Login("1234"));
                Assert.Equal(1, o.SrvLib.UserId);
                Assert.Equal(1, o.SrvLib.SubeId);

                Assert.NotEqual(DialogResult.OK, o.Login("9999"));
                Assert.Equal("Kullanıcı veya Şifre hatalı!", o.Mesajlar.Son);
            }
        }
    }
}
