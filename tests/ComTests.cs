/*
 * Tests database backup and restore and the connection-string prompt against the test database
 * that TestDb opens. The prompt tests answer the dialog from code through TestDb.Answering: they
 * fill its txtConnection box and choose OK or Cancel, then check what was written to the
 * configuration file.
 */
using System.IO;
using System.Windows.Forms;
using DBAccess.EAI;
using Xunit;

namespace WCSProject.Tests
{
    public class ComTests
    {
        public ComTests()
        {
            // xUnit creates a new instance for each test, so TestDb.Open runs before every test.
            TestDb.Open();
        }

        [Fact]
        public void BackupAndRestoreBringBackTheDatabase()
        {
            string file = Path.Combine(Path.GetTempPath(), "wcs_backup.bak");
            ClsGlobal.objDataConnect.DataExecute("create table if not exists testitem (id integer, name varchar(20))");
            // Emptying the table first keeps the later single-row check independent of earlier
            // runs.
            ClsGlobal.objDataConnect.DataExecute("delete from testitem");
            ClsGlobal.objDataConnect.DataExecute("insert into testitem values (1, 'before')");
            ClsDbOper.DbBackup("localhost", "wcs", "wcs", "wcs", file);
            Assert.True(new FileInfo(file).Length > 0);

            ClsGlobal.objDataConnect.DataExecute("update testitem set name = 'after'");
            ClsGlobal.objDataConnect.DataExecute("insert into testitem values (2, 'new')");
            // Restoring must undo both the update and the extra row.
            ClsDbOper.DbRestore("localhost", "wcs", "wcs", "wcs", file);

            System.Data.DataTable dt = ClsGlobal.objDataConnect.DataQuery("select id, name from testitem").Tables["default"];
            Assert.Single(dt.Rows);
            Assert.Equal("before", dt.Rows[0]["name"]);
            // A restore from a file that does not exist must surface as InvalidOperationException.
            Assert.Throws<System.InvalidOperationException>(() => ClsDbOper.DbRestore("localhost", "wcs", "wcs", "wcs", file + ".missing"));
        }

        /// <summary>
        /// 在连接对话框出现时填入连接字符串并按确定 (text 为 null 时按取消)
        /// </summary>
        private static ClsDataConnect ConnectAnswering(string text)
        {
            return ConnectAnswering(text, () => new ClsDataConnect(true));
        }

        private static ClsDataConnect ConnectAnswering(string text, System.Func<ClsDataConnect> create)
        {
            ClsDataConnect connect = null;
            // Setting DialogResult on the modal form closes it. The answer is OK, or Cancel when
            // text is null.
            TestDb.Answering(() => connect = create(), form =>
            {
                form.Controls.Find("txtConnection", false)[0].Text = text ?? "";
                form.DialogResult = text == null ? DialogResult.Cancel : DialogResult.OK;
            });
            return connect;
        }

        [Fact]
        public void ConnectionPromptSavesTheNewStringOrLeavesItOnCancel()
        {
            string sConnection = TestDb.MainConnection + ";Persist Security Info=True";
            try
            {
                ClsDataConnect connect = ConnectAnswering(sConnection);
                Assert.Equal(sConnection, connect.getConnectionstring());
                Assert.True(connect.OpenConnection());
                // The accepted string is stored encrypted under the connectionstring key.
                Assert.Equal(ClsEncryption.Encrypt(sConnection), TestDb.ConfigFileValue("connectionstring"));

                string sBefore = File.ReadAllText(TestDb.ConfigPath);
                connect = ConnectAnswering(null);
                // Cancelling must leave the config file byte for byte unchanged, while the
                // connection still opens with the saved string.
                Assert.Equal(sBefore, File.ReadAllText(TestDb.ConfigPath));
                Assert.True(connect.OpenConnection());

                // 自定连接名：选择的连接存于该名称下
                connect = ConnectAnswering(TestDb.MainConnection, () => new ClsDataConnect("otherconnection"));
                Assert.Equal(ClsEncryption.Encrypt(TestDb.MainConnection), TestDb.ConfigFileValue("otherconnection"));
                // Saving under another name must not touch the connectionstring entry.
                Assert.Equal(ClsEncryption.Encrypt(sConnection), TestDb.ConfigFileValue("connectionstring"));
            }
            finally
            {
                // Restores the main connection and blanks otherconnection even when an assertion
                // fails, so later tests see the usual config.
                ClsDataConnect.SaveConnection(TestDb.MainConnection);
                ClsDataConnect.SaveConfigString("otherconnection", "");
            }
        }
    }
}
