/*
 * Holds one OLE DB connection and an optional current transaction, and runs queries, commands and
 * stored procedures against them. The constructors read the connection string from appSettings and
 * decrypt it. When it is empty or a change is requested, they show the OLE DB Data Link dialog and
 * save the result, encrypted, back to the executable's config file. They then open the connection.
 * Every command built here is given the pending transaction, so BeginTrans must precede
 * CommitTrans or RollBackTrans. Static helpers read and write appSettings entries by editing the
 * config XML directly.
 */
using System;
using MSDASC;
using DBAccess.EAI;
using Boundary.EAI;
using System.Data.OleDb;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.Reflection;
using System.Configuration;

namespace DBAccess.EAI
{
    /**
    <summary>
    请先在config中设置数据库连接字符串
     *  如果不选择数据库则运行时会弹出选择
    </summary>
    */
    public class ClsDataConnect
    {
        /// <summary>
        /// Shared by every command of this instance; its state decides whether a method opens it
        /// first.
        /// </summary>
        private OleDbConnection objConnection = new OleDbConnection();
        /// <summary>
        /// Non-null only between BeginTrans and CommitTrans or RollBackTrans. OLE DB refuses to run
        /// a command on a connection with a pending local transaction unless the command is
        /// enlisted in it, which is why each method below assigns it.
        /// </summary>
        private OleDbTransaction objTransaction;
        /// <summary>
        /// Passed to every error-log call as its last argument.
        /// </summary>
        public string configTypeName = "";
        /// <summary>
        /// The appSettings key holding the encrypted connection string; the string constructor
        /// replaces this default.
        /// </summary>
        private string connectionstringname = "connectionstring";

        /// <summary>
        /// Connects at once; a failure is logged, not thrown, so the object can exist with a closed
        /// connection.
        /// </summary>
        public ClsDataConnect(string connectstrName)
        {
            configTypeName = ClsGlobal.ConfigTypeName;
            connectionstringname = connectstrName;
            XMLDataConnect();
        }
        /// <summary>
        /// Uses the default key; isChange true forces the Data Link dialog even when a string is
        /// already stored.
        /// </summary>
        public ClsDataConnect(bool isChange)
        {
            configTypeName = ClsGlobal.ConfigTypeName;
            XMLDataConnect(isChange);

        }
        public string getConnectionstring()
        {
            return objConnection.ConnectionString;
        }
        /// <summary>
        /// Swallows open errors and reports success by state: with an empty or bad connection
        /// string Open throws, the catch ignores it and false is returned.
        /// </summary>
        public bool OpenConnection()
        {
            if (objConnection.State == ConnectionState.Closed)
            {
                try { objConnection.Open(); }
                catch { }
            }
            return objConnection.State != ConnectionState.Closed;
                

        }
        /// <summary>
        /// Unlike OpenConnection, open errors propagate to the caller here.
        /// </summary>
        public OleDbConnection getConnection()
        {
            if (objConnection.State == ConnectionState.Closed)
            {
                objConnection.Open();
            }
            return objConnection;
        }
        public  void XMLDataConnect()
        {
            string connectionstring = string.Empty;
            try
            {
                connectionstring = System.Configuration.ConfigurationManager.AppSettings[connectionstringname];
                // Stored values are encrypted, so the value read is decrypted first, and a string
                // chosen in the dialog is encrypted before being saved.
                connectionstring = ClsEncryption.Decrypt(connectionstring);
                if (connectionstring == null || connectionstring.Trim().Length == 0)
                {
                    ADODB._Connection mConn;
                    // PromptNew shows the Data Link dialog; a returned connection's string is
                    // saved under the same key, so later runs can reuse it.
                    MSDASC.DataLinks dl = new MSDASC.DataLinksClass();
                    mConn = (ADODB._Connection)dl.PromptNew();

                    if (mConn != null)
                    {
                        SaveConfigString(connectionstringname, ClsEncryption.Encrypt(mConn.ConnectionString));
                        connectionstring = mConn.ConnectionString;
                    }

                }

                // The connection is opened only when a non-blank string was found or chosen; any
                // failure in these steps is logged with code EU0001001 and swallowed.
                if (connectionstring != null && connectionstring.Trim().Length > 0)
                {
                    objConnection.ConnectionString = connectionstring;
                    objConnection.Open();
                }


            }
            catch (Exception E)
            {
                DBAccess.EAI.ClsGlobal.objErrorControl.WriteErrorLog("EU0001001",
                    "数据库连接出错！",
                    E.Message, configTypeName);
            }
        }

        /// <summary>
        /// 数据库连接 
        /// </summary>
        /// <param name="isChange">是否设定开启选择配置文件API</param>
        /// 直接开启选择数据库API函数
        public void XMLDataConnect(bool isChange)
        {
            string connectionstring = string.Empty;
            try
            {
                connectionstring = System.Configuration.ConfigurationManager.AppSettings[connectionstringname];

                connectionstring = ClsEncryption.Decrypt(connectionstring);
                // Behaves like the parameterless overload, except that isChange true also opens
                // the dialog, replacing a working stored string.
                if (connectionstring == null || connectionstring.Trim().Length == 0 || isChange)
                {
                    ADODB._Connection mConn;
                    MSDASC.DataLinks dl = new MSDASC.DataLinksClass();
                    mConn = (ADODB._Connection)dl.PromptNew();

                    if (mConn != null)
                    {
                        SaveConfigString(connectionstringname, ClsEncryption.Encrypt(mConn.ConnectionString));
                        connectionstring = mConn.ConnectionString;
                    }

                }

                if (connectionstring != null && connectionstring.Trim().Length > 0)
                {
                    objConnection.ConnectionString = connectionstring;
                    objConnection.Open();
                }


            }
            catch (Exception E)
            {
                DBAccess.EAI.ClsGlobal.objErrorControl.WriteErrorLog("EU0001001",
                    "数据库连接出错！",
                    E.Message, configTypeName);
            }
        }
        /// <summary>
        /// 执行SQL指定的查询语句
        /// </summary>
        /// <param name="SQLStr">SQL查询语句</param>
        /// <returns>返回数据集</returns>
        public DataSet DataQuery(string SQLStr)
        {
            // Fill opens a closed connection itself and closes it again afterwards, so no prior
            // OpenConnection is needed. Results go into a table named default. On failure, the
            // error and SQL are logged and the DataSet comes back without that table, so callers
            // cannot assume Tables[0] exists.
            DataSet ds = new DataSet();
            OleDbDataAdapter da = new OleDbDataAdapter(SQLStr, objConnection);

            if (objTransaction != null)
            {
                da.SelectCommand.Transaction = objTransaction;
            }

            try
            {
                da.Fill(ds, "default");
            }
            catch (Exception E)
            {
                DBAccess.EAI.ClsGlobal.objErrorControl.WriteErrorLog("EU0001002", "DataConnect发生错误",
                                        E.Message + SQLStr, configTypeName);
            }

            return ds;
        }
        /// <summary>
        /// 执行SQL指定的查询语句
        /// </summary>
        /// <param name="SQLStr">SQL查询语句</param>
        /// <returns>返回数据集</returns>
        public DataSet DataQuery(string SQLStr, string TableName)
        {
            // Same as the single-argument overload, but fills the table under TableName.
            DataSet ds = new DataSet();
            OleDbDataAdapter da = new OleDbDataAdapter(SQLStr, objConnection);

            if (objTransaction != null)
            {
                da.SelectCommand.Transaction = objTransaction;
            }

            try
            {
                da.Fill(ds, TableName);
            }
            catch (Exception E)
            {
                DBAccess.EAI.ClsGlobal.objErrorControl.WriteErrorLog("EU0001002", "DataConnect发生错误",
                                        E.Message + SQLStr, configTypeName);
            }

            return ds;
        }

        /// <summary>
        /// 执行SQL操作语句
        /// </summary>
        /// <param name="SQLStr">SQL操作语句</param>
        /// <returns>返回操作是否成功</returns>
        public bool DataExecute(string SQLStr)
        {

            // Returns true only when at least one row was affected, so an UPDATE matching no rows
            // gives false, just like a failure, which is logged with the SQL. Unlike DataQuery, it
            // does not open the connection and relies on it being open already.
            try
            {
                OleDbCommand cmd = new OleDbCommand(SQLStr, objConnection);
                if (objTransaction != null)
                {
                    cmd.Transaction = objTransaction;
                }

                if (cmd.ExecuteNonQuery() > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception E)
            {
                DBAccess.EAI.ClsGlobal.objErrorControl.WriteErrorLog("EU0001002", "DataConnect发生错误",
                                        E.Message + SQLStr, configTypeName);
                return false;
            }
        }
        /// <summary>
        /// SetTransaction
        /// </summary>
        /// <param name="spCMD">OleDbCommand</param>
        public void setTransaction(OleDbCommand spCMD)
        {
            // For commands built outside this class, so they run inside the pending transaction
            // too; nothing changes when none is open.
            if (objTransaction != null)
            {
                spCMD.Transaction = objTransaction;
            }
        }
        /// <summary>
        /// 执行SQL存储过程
        /// </summary>
        /// <param name="spName">存储过程名</param>
        /// <param name="parames">参数数组</param>
        /// <returns>输出参数的值</returns>
        public string CallSQLSP(string spName, CommandType ctype, OleDbParameter[] parames)
        {
            // Opens the connection if needed; errors are logged with the procedure name and
            // rethrown, unlike DataExecute.
            OleDbParameter parameOut = null;
            if (objConnection.State == ConnectionState.Closed)
            {
                objConnection.Open();
            }
            try
            {
                OleDbCommand objCmd = new OleDbCommand(spName, objConnection);
                objCmd.CommandType = ctype;
                if (objTransaction != null)
                {
                    objCmd.Transaction = objTransaction;
                }

                if (parames != null && parames.Length > 0)
                {

                    for (int i = 0; i < parames.Length; i++)
                    {
                        objCmd.Parameters.Add(parames[i]);
                        // Only Output-direction parameters are tracked, and a later one overwrites
                        // an earlier one; InputOutput and ReturnValue parameters are not returned.
                        // Example: parameters @id Input and @msg Output give @msg's value as a
                        // string.
                        if (parames[i].Direction == ParameterDirection.Output)
                        {
                            parameOut = parames[i];
                        }
                    }
                }
                objCmd.ExecuteNonQuery();


            }
            catch (Exception E)
            {
                DBAccess.EAI.ClsGlobal.objErrorControl.WriteErrorLog("EU0001002", "DataConnect发生错误",
                                        E.Message + spName, configTypeName);
                throw;
            }
            // With no Output parameter the result is an empty string.
            if (parameOut == null)
            {
                return string.Empty;
            }
            else
            {
                return parameOut.Value.ToString();
            }

        }
        /// <summary>
        /// 执行SQL操作语句
        /// </summary>
        /// <param name="SQLStr">SQL操作语句</param>
        public void DataExecute(string SQLStr, OleDbParameter Parmeter)
        {
            // No open check and no catch: a closed connection or a failing statement throws
            // straight to the caller.
            OleDbCommand cmd = new OleDbCommand(SQLStr, objConnection);
            if (objTransaction != null)
            {
                cmd.Transaction = objTransaction;
            }
            cmd.Parameters.Add(Parmeter);
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// 开始事务
        /// </summary>
        public void BeginTrans()
        {
            // Opens the connection if needed, because BeginTransaction requires an open
            // connection; the transaction then stays attached to every command until it is
            // committed or rolled back.
            if (objConnection.State != ConnectionState.Open)
            {
                objConnection.Open();
            }
            objTransaction = objConnection.BeginTransaction();
        }
        /// <summary>
        /// 提交事务
        /// </summary>
        public void CommitTrans()
        {
            // Must follow BeginTrans; with no transaction, objTransaction is null and this throws.
            // Clearing it afterwards stops later commands from being enlisted.
            objTransaction.Commit();
            objTransaction = null;
        }
        /// <summary>
        /// 回滚事务
        /// </summary>
        public void RollBackTrans()
        {
            // Same precondition as CommitTrans; clearing the field lets later commands run outside
            // any transaction.
            objTransaction.Rollback();
            objTransaction = null;
        }
        /**
        <summary>
        保存连接字符串
        </summary>
        */
        public static void SaveConnection(string sConnection)
        {
            //写config
            try
            {
                // The config path is xmlConfigPath plus the entry assembly name and .exe.config,
                // so for an entry assembly App it becomes xmlConfigPath\App.exe.config.
                string path = ClsGlobal.xmlConfigPath + "\\" + Assembly.GetEntryAssembly().GetName().Name + ".exe.config";
                XmlDocument myXmlDoc = new XmlDocument();
                // With no resolver, external DTDs or entities referenced by the file are not
                // fetched while loading.
                myXmlDoc.XmlResolver = null;
                myXmlDoc.Load(path);
                //获取appsetting的节点
                XmlNodeList xmlNodesetting;
                xmlNodesetting = myXmlDoc.SelectNodes("configuration/appSettings/add");
                bool bExist = false;
                // Updates the first add element whose key is connectionstring, encrypting the
                // value; if none exists, a new element is appended under appSettings. Any error,
                // including a missing file, is logged and not thrown.
                foreach (XmlNode node in xmlNodesetting)
                {
                    //配置文件中已经存在指定的name属性
                    if (node.Attributes["key"].Value.Equals("connectionstring"))
                    {
                        node.Attributes["value"].Value = ClsEncryption.Encrypt(sConnection);
                        bExist = true;
                        break;
                    }
                }
                //配置文件中不存在指定的name属性，则添加
                if (!bExist)
                {
                    XmlElement nodeKey = myXmlDoc.CreateElement("add");
                    nodeKey.SetAttribute("key", "connectionstring");
                    nodeKey.SetAttribute("value", ClsEncryption.Encrypt(sConnection));
                    myXmlDoc.SelectSingleNode("configuration").SelectSingleNode("appSettings").AppendChild(nodeKey);
                }
                myXmlDoc.Save(path);

            }
            catch (Exception ae)
            {
                ClsFormInfo.LogInfo("写config发生错误");
                ClsFormInfo.LogError(ae);
            }
        }
        /// <summary>
        /// Same update-or-append as SaveConnection, but for any key, and the value is written
        /// exactly as given. Callers wanting it encrypted must encrypt it first, as XMLDataConnect
        /// does.
        /// </summary>
        public static void SaveConfigString(string name, string value)
        {
            //写config
            try
            {
                string path = ClsGlobal.xmlConfigPath + "\\" + Assembly.GetEntryAssembly().GetName().Name + ".exe.config";
                XmlDocument myXmlDoc = new XmlDocument();
                myXmlDoc.XmlResolver = null;
                myXmlDoc.Load(path);
                //获取appsetting的节点
                XmlNodeList xmlNodesetting;
                xmlNodesetting = myXmlDoc.SelectNodes("configuration/appSettings/add");
                bool bExist = false;
                foreach (XmlNode node in xmlNodesetting)
                {
                    //配置文件中已经存在指定的name属性
                    if (node.Attributes["key"].Value.Equals(name))
                    {
                        node.Attributes["value"].Value = value;
                        bExist = true;
                        break;
                    }
                }
                //配置文件中不存在指定的name属性，则添加
                if (!bExist)
                {
                    XmlElement nodeKey = myXmlDoc.CreateElement("add");
                    nodeKey.SetAttribute("key", name);
                    nodeKey.SetAttribute("value", value);
                    myXmlDoc.SelectSingleNode("configuration").SelectSingleNode("appSettings").AppendChild(nodeKey);
                }
                myXmlDoc.Save(path);

            }
            catch (Exception ae)
            {
                ClsFormInfo.LogInfo("写config发生错误" + name);
                ClsFormInfo.LogError(ae);
            }
        }
        /// <summary>
        /// Returns the raw stored text without decrypting it; the AppSettings indexer gives null
        /// for a missing key, and an exception gives an empty string.
        /// </summary>
        public static string ReadConfigString(string name)
        {
            string value = string.Empty;

            try
            {

                value = System.Configuration.ConfigurationManager.AppSettings[name];
            }
            catch (Exception ae)
            {
                ClsFormInfo.LogInfo("读config发生错误" + name);
                ClsFormInfo.LogError(ae);
                return string.Empty;
            }
            return value;
        }

        /// <summary>
        /// Writes the value as given, the same way as SaveConfigString.
        /// </summary>
        public static void SavePlainConfigString(string name, string value)
        {


            //写config
            try
            {
                string path = ClsGlobal.xmlConfigPath + "\\" + Assembly.GetEntryAssembly().GetName().Name + ".exe.config";
                XmlDocument myXmlDoc = new XmlDocument();
                myXmlDoc.XmlResolver = null;
                myXmlDoc.Load(path);
                //获取appsetting的节点
                XmlNodeList xmlNodesetting;
                xmlNodesetting = myXmlDoc.SelectNodes("configuration/appSettings/add");
                bool bExist = false;
                foreach (XmlNode node in xmlNodesetting)
                {
                    //配置文件中已经存在指定的name属性
                    if (node.Attributes["key"].Value.Equals(name))
                    {
                        node.Attributes["value"].Value = value;
                        bExist = true;
                        break;
                    }
                }
                //配置文件中不存在指定的name属性，则添加
                if (!bExist)
                {
                    XmlElement nodeKey = myXmlDoc.CreateElement("add");
                    nodeKey.SetAttribute("key", name);
                    nodeKey.SetAttribute("value", value);
                    myXmlDoc.SelectSingleNode("configuration").SelectSingleNode("appSettings").AppendChild(nodeKey);

                }
                myXmlDoc.Save(path);
                myXmlDoc.Save(path);
            }
            catch (Exception ae)
            {
                ClsFormInfo.LogInfo("写config发生错误" + name);
                ClsFormInfo.LogError(ae);
            }
        }
        /// <summary>
        /// On an exception, value still holds the empty string it started with, so the result
        /// matches ReadConfigString.
        /// </summary>
        public static string ReadPlainConfigString(string name)
        {
            string value = string.Empty;

            try
            {

                value = System.Configuration.ConfigurationManager.AppSettings[name];
            }
            catch (Exception ae)
            {
                ClsFormInfo.LogInfo("读config发生错误" + name);
                ClsFormInfo.LogError(ae);
                return value;
            }
            return value;
        }
    }

}
