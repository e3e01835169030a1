/*
 * Runs the database layer against the test database that TestDb.Open sets up. It covers
 * ClsDataConnect (the shared ClsGlobal.objDataConnect and fresh instances) for queries,
 * bool-returning executes, stored-procedure calls and per-instance transactions. It also covers
 * ClsOleDataHepler (ClsGlobal.objTempDataConnect) for parameterized commands, scalars, readers
 * with typed getters and transactions. Other tests check the EU0001002 error log, server time,
 * softwareReg lookups that build connection strings, and ClsParameterDBControl settings that
 * rewrite ScanInfo rows. The private helpers InsertScan and Row write and read ScanInfo rows by
 * barcode, and the row values they compare depend on the clearing done in the constructor.
 */
extern alias lib;
using System;
using System.Data;
using Control.STK;
using DBAccess.EAI;
using Microsoft.Win32;
using Xunit;
using OleDbConnection = lib::System.Data.OleDb.OleDbConnection;
using OleDbDataReader = lib::System.Data.OleDb.OleDbDataReader;
using OleDbParameter = lib::System.Data.OleDb.OleDbParameter;
using OleDbType = lib::System.Data.OleDb.OleDbType;

namespace WCSProject.Tests
{
    public class DataTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test. testitem is
        /// created on first use and emptied, and ScanInfo and softwareReg are emptied through the
        /// temp connection, so every row count asserted below starts from zero.
        /// </summary>
        public DataTests()
        {
            TestDb.Open();
            ClsGlobal.objDataConnect.DataExecute("create table if not exists testitem (id integer, name varchar(20))");
            ClsGlobal.objDataConnect.DataExecute("delete from testitem");
            ClsGlobal.objTempDataConnect.DataExecute("delete from ScanInfo");
            ClsGlobal.objTempDataConnect.DataExecute("delete from softwareReg");
        }

        /// <summary>
        /// Size is fixed at 50 for every parameter. OleDb binds parameters by position to the ?
        /// markers, so the name is only a label and the order of the arguments must match the
        /// markers.
        /// </summary>
        private static OleDbParameter Parameter(string name, OleDbType type, object value)
        {
            OleDbParameter parameter = new OleDbParameter(name, type, 50);
            parameter.Value = value;
            return parameter;
        }

        /// <summary>
        /// Amount 2.5, channel 3 and the receive time are fixed for every row, and the reader test
        /// reads them back. Barcode and type are quoted through ClsCommon.GetSqlString, while
        /// orginType is concatenated as a bare number.
        /// </summary>
        private static void InsertScan(string barcode, string type, int orginType)
        {
            ClsGlobal.objTempDataConnect.DataExecute("insert into ScanInfo (cBarcode,nType,nOrginType,nAmount,nChannel,dtReceive) values (" +
                ClsCommon.GetSqlString(barcode) + "," + ClsCommon.GetSqlString(type) + "," + orginType + ",2.5,3,'2024-05-06 07:08:09')");
        }

        [Fact]
        public void DataConnectQueriesExecutesCallsAndTransacts()
        {
            // The test expects getConnectionstring to return TestDb.MainConnection for this
            // constructor argument, not the argument text itself.
            ClsDataConnect connect = new ClsDataConnect("connectionstring");
            Assert.Equal(TestDb.MainConnection, connect.getConnectionstring());
            Assert.True(connect.OpenConnection());

            Assert.True(connect.DataExecute("insert into testitem values (1, 'a')"));
            // The bool result follows the affected row count: no row has id 99, so a valid update
            // is expected to give false.
            Assert.False(connect.DataExecute("update testitem set name = 'x' where id = 99"));
            // The value contains a single quote and goes through a ? parameter, so it is stored
            // verbatim and is read back as the name of the second row.
            connect.DataExecute("insert into testitem values (2, ?)", Parameter("@name", OleDbType.VarChar, "b'c"));
            // Without a table name the result table is called "default"; the two-argument overload
            // below names it "items".
            DataSet ds = connect.DataQuery("select id, name from testitem order by id");
            Assert.Equal(2, ds.Tables["default"].Rows.Count);
            Assert.Equal("b'c", ds.Tables["default"].Rows[1]["name"]);
            Assert.Single(connect.DataQuery("select * from testitem where id = 1", "items").Tables["items"].Rows);

            // The function has one out parameter, and CallSQLSP is expected to return that output
            // value as text: input 21 doubled gives "42".
            connect.DataExecute("create or replace function test_double(x integer, out doubled integer) as 'select x * 2' language sql");
            OleDbParameter input = Parameter("@x", OleDbType.Integer, 21);
            OleDbParameter output = new OleDbParameter("@doubled ", OleDbType.Integer, 4);
            // The parameter must be marked Output so the provider fills it and CallSQLSP can read
            // it back.
            output.Direction = ParameterDirection.Output;
            Assert.Equal("42", connect.CallSQLSP("test_double", CommandType.StoredProcedure, new OleDbParameter[] { input, output }));

            // Row 3 is rolled back and row 4 is committed, so the id > 2 query later sees exactly
            // one row, with id 4.
            connect.BeginTrans();
            connect.DataExecute("insert into testitem values (3, 'rolled back')");
            connect.RollBackTrans();
            connect.BeginTrans();
            connect.DataExecute("insert into testitem values (4, 'committed')");
            connect.CommitTrans();
            DataTable dt = connect.DataQuery("select id from testitem where id > 2").Tables["default"];
            Assert.Single(dt.Rows);
            Assert.Equal(4, dt.Rows[0]["id"]);

            // 各实例的事务各自提交、回滚
            ClsDataConnect other = new ClsDataConnect("connectionstring");
            // other inserts id 5 inside its own transaction. Rolling back connect does not remove
            // that row, and once other commits, a query through connect finds exactly one such
            // row.
            connect.BeginTrans();
            other.BeginTrans();
            Assert.True(other.DataExecute("insert into testitem values (5, 'other')"));
            connect.RollBackTrans();
            other.CommitTrans();
            Assert.Single(connect.DataQuery("select id from testitem where id = 5").Tables["default"].Rows);
        }

        [Fact]
        public void BadSqlIsLoggedAndGivesEmptyOrFailedResults()
        {
            // Only log text written after this point is examined, so earlier entries do not affect
            // the count.
            int logLength = TestDb.LogText().Length;
            // A failed query gives an empty DataSet with no tables instead of throwing.
            Assert.Empty(ClsGlobal.objDataConnect.DataQuery("select * from no_such_table").Tables);
            Assert.False(ClsGlobal.objDataConnect.DataExecute("update no_such_table set x = 1"));
            // ClsOleDataHepler reports failures as -1 from its int-returning methods and as an
            // empty table from DataQuery.
            Assert.Equal(-1, ClsGlobal.objTempDataConnect.DataExecute("delete from no_such_table"));
            Assert.Equal(0, ClsGlobal.objTempDataConnect.DataQuery("select * from no_such_table").Rows.Count);
            Assert.Equal(-1, ClsGlobal.objTempDataConnect.ExecuteNonQuery(CommandType.Text, "delete from no_such_table"));
            Assert.Equal(-1, ClsGlobal.objTempDataConnect.ExecuteSP("no_such_procedure"));
            OleDbParameter msgerr = Parameter("@msgerr", OleDbType.VarChar, "");
            msgerr.Direction = ParameterDirection.Output;
            // CallSQLSP is the only call here that lets the failure escape as an exception.
            Assert.ThrowsAny<Exception>(() => ClsGlobal.objDataConnect.CallSQLSP("no_such_procedure", CommandType.StoredProcedure, new OleDbParameter[] { msgerr }));
            string log = TestDb.LogText().Substring(logLength);
            // Splitting on the code and subtracting one counts its occurrences. Seven failing
            // calls above, including the CallSQLSP that threw, are expected to write seven
            // entries.
            Assert.Equal(7, log.Split(new string[] { "EU0001002" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("no_such_table", log);
        }

        [Fact]
        public void OleDataHeplerExecutesQueriesReadersAndTransactions()
        {
            ClsOleDataHepler helper = ClsGlobal.objTempDataConnect;
            InsertScan("A1", "入库", 0);
            InsertScan("A2", "入库", 0);
            // On this class DataExecute returns the affected row count: both inserted rows are
            // updated, giving 2.
            Assert.Equal(2, helper.DataExecute("update ScanInfo set cStock = 'S1'"));
            Assert.Equal(2, helper.DataQuery("select * from ScanInfo").Rows.Count);
            // The parameters follow the marker order, batch first and barcode second; only A1
            // matches, so the count is 1.
            Assert.Equal(1, helper.ExecuteNonQuery(CommandType.Text, "update ScanInfo set cBatch = ? where cBarcode = ?",
                Parameter("@batch", OleDbType.VarChar, "B9"), Parameter("@barcode", OleDbType.VarChar, "A1")));
            // Convert.ToInt64 makes the comparison independent of which integer type the provider
            // returns for count(*).
            Assert.Equal(1L, Convert.ToInt64(helper.ExecuteScalar(CommandType.Text, "select count(*) from ScanInfo where cBatch = ?",
                Parameter("@batch", OleDbType.VarChar, "B9"))));
            // Both rows have nOrginType 0, and ordering by barcode puts A2 second.
            DataTable dt = helper.ExecuteQuery(CommandType.Text, "select cBarcode from ScanInfo where nOrginType = ? order by cBarcode",
                Parameter("@type", OleDbType.SmallInt, 0));
            Assert.Equal("A2", dt.Rows[1]["cBarcode"]);

            // test_mark updates every row, so after ExecuteSP runs it by name both rows carry
            // 'SP'.
            helper.DataExecute("create or replace function test_mark() returns void as $$ update ScanInfo set cRemark1 = 'SP' $$ language sql");
            helper.ExecuteSP("test_mark");
            Assert.Equal(2, helper.DataQuery("select * from ScanInfo where cRemark1 = 'SP'").Rows.Count);

            // bBig is a computed boolean (2.5 > 2 is true), and nStartFlag is not in InsertScan's
            // column list, so it is expected to read as null. The static Get* helpers look columns
            // up by name and convert to the type in their name.
            using (OleDbDataReader reader = helper.ExecuteReader(CommandType.Text,
                "select cBarcode, nChannel, nAmount, dtReceive, nStartFlag, nAmount > 2 as bBig from ScanInfo where cBarcode = ?",
                Parameter("@barcode", OleDbType.VarChar, "A1")))
            {
                Assert.True(reader.Read());
                Assert.Equal("A1", ClsOleDataHepler.GetString(reader, "cBarcode"));
                Assert.Equal(3, ClsOleDataHepler.GetInt(reader, "nChannel"));
                Assert.Equal(2.5, ClsOleDataHepler.GetDouble(reader, "nAmount"));
                Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), ClsOleDataHepler.GetDateTime(reader, "dtReceive"));
                Assert.Null(ClsOleDataHepler.GetNullableInt(reader, "nStartFlag"));
                Assert.True(ClsOleDataHepler.GetBoolean(reader, "bBig"));
            }
            // 读取器关闭后连接仍打开，后续语句照常执行
            Assert.Equal(2, helper.DataExecute("update ScanInfo set cStock = 'S2'"));
            Assert.Equal(ConnectionState.Open, helper.getConnection().State);

            // helper keeps this transaction open while a second instance does its own work.
            helper.BeginTrans();
            InsertScan("T1", "出库", 1);
            OleDbConnection connection;
            // A separate ClsOleDataHepler has its own connection: its committed update to A1
            // survives helper's later rollback. Disposing it is expected to close that connection,
            // which the check after the using block asserts.
            using (ClsOleDataHepler other = new ClsOleDataHepler())
            {
                connection = other.getConnection();
                other.BeginTrans();
                Assert.Equal(1, other.DataExecute("update ScanInfo set cRemark2 = 'other' where cBarcode = 'A1'"));
                other.CommitTrans();
            }
            Assert.Equal(ConnectionState.Closed, connection.State);
            // The rollback discards only T1; the cRemark2 value committed by the other instance
            // stays.
            helper.RollBackTrans();
            Assert.Equal("other", Row("A1", "cRemark2"));
            helper.BeginTrans();
            InsertScan("T2", "出库", 1);
            // After the commit, T2 is expected to be the only row with nOrginType 1, which the
            // count check below confirms.
            helper.CommitTrans();
            Assert.Equal("T2", helper.DataQuery("select cBarcode from ScanInfo where nOrginType = 1").Rows[0][0]);
            Assert.Equal(1, helper.DataQuery("select cBarcode from ScanInfo where nOrginType = 1").Rows.Count);
        }

        [Fact]
        public void GetCurrentDateTimeReadsTheServerTime()
        {
            DateTime now = ClsGlobal.objGetDBInfo.GetCurrentDateTime();
            // The server time is accepted within one minute of the local clock, so the database
            // clock must agree with the test machine.
            Assert.InRange(now, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            // An empty format is expected to give year-month-day hour:minute:second text matching
            // the pattern; a non-empty format is applied to the server time.
            string sNow = ClsGlobal.objGetDBInfo.GetCurrentDateTime("");
            Assert.Matches(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}$", sNow);
            Assert.Equal(now.ToString("yyyyMMdd"), ClsGlobal.objGetDBInfo.GetCurrentDateTime("yyyyMMdd"));
        }

        [Fact]
        public void SoftwareRegReadsVersionsKeysAndConnectionStrings()
        {
            ClsOleDataHepler helper = ClsGlobal.objTempDataConnect;
            // V1 gets five keys and V2 gets one, so getSoftVer counts two versions and
            // getSoftVerData("V1") returns five rows.
            helper.DataExecute("insert into softwareReg values (1,'V1','LOCATION','',''),(1,'V1','DBMS','DBMS','MSS')," +
                "(1,'V1','SERVERNAME','','localhost'),(1,'V1','DATABASE','','wcs'),(1,'V1','USER','','wcs'),(2,'V2','DBMS','','OR')");
            Assert.Equal(2, ClsSoftwareRegControl.getSoftVer().Rows.Count);
            Assert.Equal(5, ClsSoftwareRegControl.getSoftVerData("V1").Rows.Count);
            Assert.Equal("MSS", ClsSoftwareRegControl.getSoftVerData("V1", "DBMS").Rows[0]["KeyValue"]);

            string dbms = null, server = null, database = null, user = null;
            // GetKeyValue writes the DBMS, server, database and user values of V1 into the four
            // ref arguments.
            ClsSoftwareRegControl.GetKeyValue("V1", ref dbms, ref server, ref database, ref user);
            Assert.Equal(new string[] { "MSS", "localhost", "wcs", "wcs" }, new string[] { dbms, server, database, user });

            // The DBMS code selects the provider: "MSS" gives SQLOLEDB with Initial Catalog, while
            // "OR" gives MSDAORA.1 with no catalog, so the database argument "db" does not appear
            // in the Oracle string.
            string sConnection = ClsSoftwareRegControl.Connectionstr(dbms, server, database, user, "wcs");
            Assert.Equal("Provider=SQLOLEDB;Password=wcs;Persist Security Info=True;User ID=wcs;Initial Catalog=wcs;Data Source=localhost", sConnection);
            // The generated string is opened for real, so a server at localhost must accept these
            // credentials.
            OleDbConnection connection = new OleDbConnection();
            connection.ConnectionString = sConnection;
            connection.Open();
            Assert.Equal(ConnectionState.Open, connection.State);
            Assert.Equal("Provider=MSDAORA.1;Password=p;Persist Security Info=True;User ID=u;Data Source=orcl",
                ClsSoftwareRegControl.Connectionstr("OR", "orcl", "db", "u", "p"));
        }

        [Fact]
        public void SoftwareRegRulesForDefaultsAndRegistry()
        {
            ClsOleDataHepler helper = ClsGlobal.objTempDataConnect;
            // V2 has no DBMS row. V3 has a LOCATION row holding a registry path and a DBMS row
            // naming a registry value.
            helper.DataExecute("insert into softwareReg values (2,'V2','SERVERNAME','','db1'),(3,'V3','LOCATION','SOFTWARE\\WCSTest','')," +
                "(3,'V3','DBMS','DBMS','MSS'),(3,'V3','SERVERNAME','','db3')");
            string dbms = null, server = null, database = null, user = null;
            // 没有 DBMS 时默认 MSS
            ClsSoftwareRegControl.GetKeyValue("V2", ref dbms, ref server, ref database, ref user);
            Assert.Equal("MSS", dbms);
            Assert.Equal("db1", server);
            // There is no DATABASE row for V2, yet the null variable is expected to come back as
            // an empty string.
            Assert.Equal("", database);

            // 注册表中有值时优先，没有 RegKey 的项用 KeyValue
            RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\WCSTest");
            key.SetValue("DBMS", "OR");
            key.Close();
            try
            {
                // The V3 DBMS row names the registry value "DBMS" under the LOCATION path, so "OR"
                // from the registry wins over "MSS" in the table. SERVERNAME has no registry name,
                // so "db3" comes from the table.
                ClsSoftwareRegControl.GetKeyValue("V3", ref dbms, ref server, ref database, ref user);
                Assert.Equal("OR", dbms);
                Assert.Equal("db3", server);
            }
            finally
            {
                // The key is removed even if an assert fails, so later runs start without it.
                Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\WCSTest");
            }
        }

        [Fact]
        public void BillParametersAreSavedAndUpdateTheScanRows()
        {
            ClsParameterDBControl.ssINBillType = "采购入库";
            ClsParameterDBControl.ssINID = "IN001";
            ClsParameterDBControl.ssINStock = "S01";
            ClsParameterDBControl.ssOUTBillType = "销售出库";
            ClsParameterDBControl.ssOUTID = "OUT001";
            ClsParameterDBControl.ssTSID = "TS001";
            ClsParameterDBControl.ssBADID = "BAD001";
            ClsParameterDBControl.ssFILLID = "FILL001";
            ClsParameterDBControl.ssFILLRemark3 = "r3";
            // Savevalues persists the settings. The unsaved "changed" value is discarded by
            // Reload, and reading IN001 afterwards shows these properties are backed by
            // BRATENO.Properties.Settings.Default.
            ClsParameterDBControl.Savevalues();
            ClsParameterDBControl.ssINID = "changed";
            BRATENO.Properties.Settings.Default.Reload();
            Assert.Equal("IN001", ClsParameterDBControl.ssINID);
            Assert.Equal("r3", ClsParameterDBControl.ssFILLRemark3);

            ClsOleDataHepler helper = ClsGlobal.objTempDataConnect;
            InsertScan("I1", "入库", 1);
            InsertScan("O1", "出库", 4);
            InsertScan("X1", "其他", 2);
            // The fill depends on the row type: the inbound row gets the IN id, bill type and
            // stock, the outbound row gets the OUT id and bill type with no stock, and the other
            // type is left with nulls.
            ClsParameterDBControl.UpdateAllTempData();
            Assert.Equal("IN001|采购入库|S01", Row("I1", "cBill,nSubType,cStock"));
            Assert.Equal("OUT001|销售出库|", Row("O1", "cBill,nSubType,cStock"));
            Assert.Equal("||", Row("X1", "cBill,nSubType,cStock"));

            // nType and the bill follow nOrginType: 1 becomes outbound with OUT001, 4 becomes
            // replenish with FILL001 and remark r3, and 2 becomes stocktake with TS001.
            ClsParameterDBControl.UpdateAllTempData2();
            Assert.Equal("出库|OUT001", Row("I1", "nType,cBill"));
            Assert.Equal("补货|FILL001|r3", Row("O1", "nType,cBill,cRemark3"));
            Assert.Equal("盘点|TS001", Row("X1", "nType,cBill"));

            // X1 gets an empty nType and nOrginType 3, which UpdateAllTempDataType turns into the
            // damage type. I1 keeps its outbound type, and X1's bill still reads TS001.
            helper.DataExecute("update ScanInfo set nType = '', nOrginType = 3 where cBarcode = 'X1'");
            ClsParameterDBControl.UpdateAllTempDataType();
            Assert.Equal("出库", Row("I1", "nType"));
            Assert.Equal("报损|TS001", Row("X1", "nType,cBill"));
        }

        /// <summary>
        /// Reads the listed columns of the first ScanInfo row with the barcode and joins them with
        /// "|". DBNull converts to an empty string, hence "||" for a row that was never filled. The
        /// method throws if no row matches.
        /// </summary>
        private static string Row(string barcode, string columns)
        {
            DataRow row = ClsGlobal.objTempDataConnect.DataQuery("select " + columns + " from ScanInfo where cBarcode = " +
                ClsCommon.GetSqlString(barcode)).Rows[0];
            return string.Join("|", Array.ConvertAll(row.ItemArray, value => value.ToString()));
        }
    }
}
