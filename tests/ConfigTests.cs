/*
 * Round-trips settings through the program's configuration stores: ClsParameterControl values
 * saved to the exe config, encrypted and plain config strings, the shipped db config read by
 * ClsGetConfig, file-format parameters kept in the TOTA application settings, and ClsDataInterface
 * handing calls to a caller's IDBInterface. Each save test overwrites the static values after
 * saving and reloads before asserting, so values that pass the asserts must come from storage
 * rather than memory.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using Control.STK;
using DBAccess.EAI;
using Xunit;

namespace WCSProject.Tests
{
    public class ConfigTests
    {
        /// <summary>
        /// In-memory IDBInterface. Add always succeeds. Edit succeeds only for an item already in
        /// the list and changes nothing. Delete removes the first equal item and reports whether
        /// one was found. GetTrimData returns one Items table with an Item column, one row per item
        /// in insertion order.
        /// </summary>
        private class ListInterface : IDBInterface
        {
            public readonly List<object> Items = new List<object>();

            public bool Add(object obj)
            {
                Items.Add(obj);
                return true;
            }

            public bool Edit(object obj)
            {
                int index = Items.IndexOf(obj);
                return index >= 0;
            }

            public bool Delete(object obj)
            {
                return Items.Remove(obj);
            }

            public DataSet GetTrimData()
            {
                DataSet ds = new DataSet();
                DataTable dt = ds.Tables.Add("Items");
                dt.Columns.Add("Item");
                foreach (object obj in Items)
                {
                    dt.Rows.Add(obj);
                }
                return ds;
            }
        }

        [Fact]
        public void ParameterControlSavesAndReadsBackTheExeConfig()
        {
            ClsParameterControl.defaultComPort = "COM3";
            ClsParameterControl.defaultBaudRate = 9600;
            ClsParameterControl.isLocalBackup = false;
            ClsParameterControl.isInsertSoftwareDB = true;
            ClsParameterControl.ssFileSaveDir = "/tmp/save";
            ClsParameterControl.ssFileSendDir = "";
            ClsParameterControl.connectionsoftname = "sa";
            ClsParameterControl.Savevalues();

            // These different values, set after saving, must be replaced by the stored ones once
            // the config is reloaded.
            ClsParameterControl.defaultComPort = "COM9";
            ClsParameterControl.defaultBaudRate = 1;
            ClsParameterControl.isLocalBackup = true;
            ClsParameterControl.isInsertSoftwareDB = false;
            TestDb.RefreshConfig();
            ClsParameterControl.Freshvalues();

            Assert.Equal("COM3", ClsParameterControl.defaultComPort);
            Assert.Equal(9600, ClsParameterControl.defaultBaudRate);
            Assert.False(ClsParameterControl.isLocalBackup);
            Assert.True(ClsParameterControl.isInsertSoftwareDB);

            // FreshGlobalValues copies the parameters into ClsGlobal. An empty ssFileSendDir is
            // expected to become the software name under the config folder, joined with a
            // backslash.
            ClsParameterControl.FreshGlobalValues();
            Assert.Equal("COM3", ClsGlobal.defaultComPort);
            Assert.Equal(9600, ClsGlobal.defaultBaudRate);
            Assert.True(ClsGlobal.isInsertSoftwareDB);
            Assert.Equal("/tmp/save", ClsGlobal.ssFileSaveDir);
            // 未设定的目录取程序目录下的软件名
            Assert.Equal(ClsGlobal.xmlConfigPath + "\\" + ClsGlobal.defaultUsedSoftware, ClsGlobal.ssFileSendDir);

            Assert.Equal("sa", ClsGlobal.connectionsoftname);
            Assert.Equal("Y", TestDb.ConfigFileValue("isInsertSoftwareDB"));

            // 未配置的整数、布尔参数保留原值
            ClsDataConnect.SaveConfigString("defaultSocketPort", "");
            ClsDataConnect.SaveConfigString("isLocalQuery", "");
            ClsGlobal.defaultSocketPort = 10000;
            ClsGlobal.isLocalQuery = true;
            TestDb.RefreshConfig();
            ClsParameterControl.Freshvalues();
            Assert.Equal(10000, ClsParameterControl.defaultSocketPort);
            Assert.True(ClsParameterControl.isLocalQuery);
        }

        [Fact]
        public void ConnectionIsSavedEncryptedAndPlainStringsRoundTrip()
        {
            ClsParameterControl.SaveConnection(TestDb.MainConnection);
            string sSaved = TestDb.ConfigFileValue("connectionstring");
            // The stored text must differ from the plain string, yet decrypt back to it.
            Assert.NotEqual(TestDb.MainConnection, sSaved);
            Assert.Equal(TestDb.MainConnection, ClsEncryption.Decrypt(sSaved));

            // A value containing '=' and ';' must survive the plain round trip, and
            // ReadConfigString must also return it unchanged when the stored text is plain.
            ClsDataConnect.SavePlainConfigString("plainValue", "a=b;c");
            TestDb.RefreshConfig();
            Assert.Equal("a=b;c", ClsDataConnect.ReadPlainConfigString("plainValue"));
            Assert.Equal("a=b;c", ClsDataConnect.ReadConfigString("plainValue"));
        }

        [Fact]
        public void GetConfigReadsTheShippedDbConfig()
        {
            ClsGetConfig config = new ClsGetConfig("db");
            config.GetDatabaseConfig();
            config.Close();
            Assert.Equal("SQLOLEDB", config.sProvider);
            Assert.Equal("localhost", config.sDatabaseServer);
            Assert.Equal("wcs", config.sDatabaseName);
            Assert.Equal("wcs", config.sDatabaseUser);
            Assert.Equal("wcs", config.sDatabasePassword);
            // The padded key " database " must still find the database entry.
            Assert.Equal("wcs", config.GetConfigByName(" database "));
        }

        [Fact]
        public void FileFormatParametersAreSavedAndReadBackAfterReload()
        {
            StringCollection columns = new StringCollection();
            columns.AddRange(new string[] { "cBarcode", "nAmount" });
            ClsParameterFileFormatControl.sscColumnID = columns;
            ClsParameterFileFormatControl.ssFileType = "CSV,TXT";
            ClsParameterFileFormatControl.sisAllowEmpty = true;
            ClsParameterFileFormatControl.sidefaultSeparateChar = 2;
            ClsParameterFileFormatControl.ssWEBSUser = "admin";
            ClsParameterFileFormatControl.Savevalues();

            ClsParameterFileFormatControl.ssFileType = "XLS";
            ClsParameterFileFormatControl.sisAllowEmpty = false;
            // Reload discards the unsaved "XLS" and false values, so the asserts see what
            // Savevalues wrote; the static properties must therefore read through
            // Settings.Default.
            TOTA.Properties.Settings.Default.Reload();

            Assert.Equal("CSV,TXT", ClsParameterFileFormatControl.ssFileType);
            Assert.True(ClsParameterFileFormatControl.sisAllowEmpty);
            Assert.Equal(2, ClsParameterFileFormatControl.sidefaultSeparateChar);
            Assert.Equal("admin", ClsParameterFileFormatControl.ssWEBSUser);
            // The StringCollection must come back with both column ids in their original order.
            Assert.Equal(new string[] { "cBarcode", "nAmount" }, ClsParameterFileFormatControl.sscColumnID.Cast<string>());
        }

        [Fact]
        public void DataInterfaceHandsOnToTheCallersInterface()
        {
            ListInterface list = new ListInterface();
            ClsDataInterface dataInterface = ClsGlobal.objDataInterface;
            Assert.True(dataInterface.DataAdd(list, "A"));
            Assert.True(dataInterface.DataAdd(list, "B"));
            Assert.True(dataInterface.DataEdit(list, "B"));
            Assert.True(dataInterface.DataDelete(list, "A"));
            // Deleting A a second time fails because the list no longer holds it.
            Assert.False(dataInterface.DataDelete(list, "A"));
            DataSet ds = dataInterface.GetTrimDataSet(list);
            // After adding A and B, editing B and deleting A, only B remains.
            Assert.Equal("B", ds.Tables["Items"].Rows[0]["Item"]);
            Assert.Single(ds.Tables["Items"].Rows);
        }
    }
}
