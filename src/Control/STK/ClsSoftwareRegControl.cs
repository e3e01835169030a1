/*
 * Reads database connection details stored per software version in the softwareReg table and
 * builds an OLE DB connection string from them. GetKeyValue loads all rows of one version and
 * opens the registry path named by the LOCATION row. For each of DBMS, server, database and user,
 * it takes the value from that registry key or, failing that, from the row itself. Connectionstr
 * then turns these results plus a password into a SQL Server or Oracle provider string.
 */
using System;
using System.Data;
using System.Text;
using DBAccess.EAI;
using Microsoft.Win32;


namespace Control.STK
{
    public class ClsSoftwareRegControl
    {
        /// <summary>
        /// Values of the KeyName column looked up in softwareReg; DBMSMSSQL and DBMSORACLE are the
        /// codes Connectionstr searches for in the dbms value.
        /// </summary>
        public static string KEYNAMELOCATION = "LOCATION";
        public static string KEYNAMEDATABASE = "DATABASE";
        public static string KEYNAMESERVERNAME = "SERVERNAME";
        public static string KEYNAMEDBMS = "DBMS";
        public static string KEYNAMEPASSWORD = "PASSWORD";
        public static string KEYNAMEUSER = "USER";
        public static string DBMSMSSQL = "MSS";
        public static string DBMSORACLE = "OR";

        public static DataTable getSoftVer()
        {
            // distinct drops repeated seqno/softVer pairs, and the result is ordered by seqno.
            string sSQL = "select distinct seqno,softVer  from softwareReg order by seqno";
            return ClsGlobal.objTempDataConnect.DataQuery(sSQL);
        }
        public static DataTable getSoftVerData(string softVer)
        {
            // The version is passed through ClsCommon.GetSqlString before being appended to the
            // SQL text.
            string sSQL = "select *  from softwareReg where  softVer=" + ClsCommon.GetSqlString(softVer);
            return ClsGlobal.objTempDataConnect.DataQuery(sSQL);
        }
        public static DataTable getSoftVerData(string softVer, string keyname)
        {
            string sSQL = "select *  from softwareReg where  softVer=" + ClsCommon.GetSqlString(softVer) +
                " and KeyName=" + ClsCommon.GetSqlString(keyname);
            return ClsGlobal.objTempDataConnect.DataQuery(sSQL);
        }


        public static void GetKeyValue(string softver, ref string dbms, ref string server, ref string database, ref string user)
        {

            DataTable mydt = getSoftVerData(softver);




            //注册表中读取数据库
            string sRegAddress = string.Empty;
            // Only the first matching row is used for each key; with no LOCATION row the registry
            // is not consulted at all.
            DataRow[] rows = mydt.Select("KeyName=" + ClsCommon.GetSqlString(KEYNAMELOCATION));
            if (rows.Length > 0)
            {
                sRegAddress = rows[0]["RegKey"].ToString();
            }
            RegistryKey RootKey;
            RootKey = Registry.LocalMachine;
            //以只读方式打开
            RegistryKey PathKey = null;
            // OpenSubKey under HKEY_LOCAL_MACHINE with writable false opens the key read-only. It
            // returns null for a missing key, and any exception is caught. Either way PathKey
            // stays null and every value below falls back to the table.
            if (sRegAddress.Length > 0)
            {
                try
                {
                    PathKey = RootKey.OpenSubKey(sRegAddress, false);
                }
                catch
                {
                    PathKey = null;
                }
            }
            string sRegName = string.Empty;
            string sKeyValue = string.Empty;
            dbms = string.Empty;
            rows = mydt.Select("KeyName=" + ClsCommon.GetSqlString(KEYNAMEDBMS));

            if (rows.Length > 0)
            {
                sRegName = rows[0]["RegKey"].ToString();
                sKeyValue = rows[0]["KeyValue"].ToString();
                // For each key, the registry wins only when the key is open and the row names a
                // registry value; GetValue then yields an empty string if that value is missing.
                // Example: a row with an empty RegKey and KeyValue OR gives dbms OR.
                if (PathKey != null && sRegName.Length > 0)
                {
                    dbms = PathKey.GetValue(sRegName, "").ToString();
                }
                else
                {
                    dbms = sKeyValue;
                }
            }
            // An empty result, including when no DBMS row exists, defaults to MSS, so
            // Connectionstr builds a SQL Server string.
            if (dbms.Length == 0)
            {
                dbms = DBMSMSSQL;
            }
            server = string.Empty;
            rows = mydt.Select("KeyName=" + ClsCommon.GetSqlString(KEYNAMESERVERNAME));
            if (rows.Length > 0)
            {
                sRegName = rows[0]["RegKey"].ToString();
                sKeyValue = rows[0]["KeyValue"].ToString();
                if (PathKey != null && sRegName.Length > 0)
                {
                    server = PathKey.GetValue(sRegName, "").ToString();
                }
                else
                {
                    server = sKeyValue;
                }
            }
            database = string.Empty;
            rows = mydt.Select("KeyName=" + ClsCommon.GetSqlString(KEYNAMEDATABASE));
            if (rows.Length > 0)
            {
                sRegName = rows[0]["RegKey"].ToString();
                sKeyValue = rows[0]["KeyValue"].ToString();
                if (PathKey != null && sRegName.Length > 0)
                {
                    database = PathKey.GetValue(sRegName, "").ToString();
                }
                else
                {
                    database = sKeyValue;
                }
            }
            user = string.Empty;
            rows = mydt.Select("KeyName=" + ClsCommon.GetSqlString(KEYNAMEUSER));

            if (rows.Length > 0)
            {
                sRegName = rows[0]["RegKey"].ToString();
                sKeyValue = rows[0]["KeyValue"].ToString();
                if (PathKey != null && sRegName.Length > 0)
                {
                    user = PathKey.GetValue(sRegName, "").ToString();
                }
                else
                {
                    user = sKeyValue;
                }
            }
            // Closes the key opened above; the ref values already hold plain strings.
            if (PathKey != null)
            {
                PathKey.Close();
            }
        }
        /// <summary>
        /// Picks the provider by substring search. For example, dbms MSS, server S1, database D,
        /// user U and password P give Provider=SQLOLEDB;Password=P;Persist Security Info=True;User
        /// ID=U;Initial Catalog=D;Data Source=S1. The Oracle form has no Initial Catalog, and a
        /// dbms containing neither code yields an empty string.
        /// </summary>
        public static string Connectionstr(string dbms, string server, string database, string user, string password)
        {
            StringBuilder sb = new StringBuilder();
            if (dbms.IndexOf(DBMSMSSQL) >= 0)
            {
                sb.Append("Provider=SQLOLEDB;Password=");
                sb.Append(password);
                sb.Append(";Persist Security Info=True;User ID=");
                sb.Append(user);
                sb.Append(";Initial Catalog=");
                sb.Append(database);
                sb.Append(";Data Source=");
                sb.Append(server);
            }
            if (dbms.IndexOf(DBMSORACLE) >= 0)
            {
                sb.Append("Provider=MSDAORA.1;Password=");
                sb.Append(password);
                sb.Append(";Persist Security Info=True;User ID=");
                sb.Append(user);
                sb.Append(";Data Source=");
                sb.Append(server);
            }
            return sb.ToString();
        }
    }

}
