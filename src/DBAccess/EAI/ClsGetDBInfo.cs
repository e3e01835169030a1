/*
 * ClsGetDBInfo reads the database server's clock through the shared connection in ClsGlobal.
 * ClsGetConfig loads an XML file picked by type and returns values by tag name. ClsGetConfig reads
 * and closes the file in its constructor, so its lookup methods work only on the document already
 * in memory.
 */
using System;
using System.Data;


namespace DBAccess.EAI
{
    /// <summary>
    /// 常用数据获取类，如服务器时间
    /// </summary>
    public class ClsGetDBInfo
    {

        public ClsGetDBInfo()
        {

        }

        /// <summary>
        /// 获取服务器当前时间，用dtoString格式显示
        /// 直接执行：Select SysDateTime From GetSysDateTime
        /// </summary>
        /// <returns>服务器当前时间</returns>
        public string GetCurrentDateTime(string dtFormat)
        {
            // 如果没有传入参数，则用物流类公共变量dtFormat
            string dtoString = dtFormat;            

            // A blank or whitespace-only format falls back to ClsGlobal.dtFormat. A null argument
            // throws NullReferenceException at Trim.
            if (dtoString.Trim() == "")
                dtoString = ClsGlobal.dtFormat;

            return GetCurrentDateTime().ToString(dtoString);

        }

        public DateTime GetCurrentDateTime()
        {
            DataSet dsDateInfo;

            // 用表名 GetSysDateTime 直接取时间
            dsDateInfo = ClsGlobal.objDataConnect.DataQuery("Select SysDateTime From GetSysDateTime");

            // The time comes from the database server, not the local clock. It expects a table
            // named "default" with at least one row. The value is turned into text and parsed
            // again by Convert.ToDateTime under the current culture.
            return Convert.ToDateTime(dsDateInfo.Tables["default"].Rows[0]["SysDateTime"].ToString());
        }

    }

    #region
    /// <summary>
    /// 配置信息获取类
    /// </summary>
    public class ClsGetConfig
    {
        /// <summary>
        /// These five fields stay null until GetDatabaseConfig fills them.
        /// </summary>
        public string sProvider;
        public string sDatabaseName;
        public string sDatabaseServer;
        public string sDatabaseUser;
        public string sDatabasePassword;

        public System.Xml.XmlDocument doc;
        public System.Xml.XmlTextReader reader;
        /// <summary>
        /// Each lookup overwrites list, so it holds only the result of the latest call.
        /// </summary>
        public System.Xml.XmlNodeList list;

        /// <summary>
        /// 读取物流配置文件 /ini/ntsconfig.xml, 自动读取到数据库, 数据仓库, 报文, 物理设备等对象
        /// </summary>
        /// <param name="configType">配置文件类型[数据库:db, 网络:net, 物理设备:dev, 报文:message]</param>
        public ClsGetConfig(string configType)
        {
            // For example configType "db" gives xmlConfigPath + "/ini/dbconfig.xml".
            String configFilePath = ClsGlobal.xmlConfigPath + "/ini/" + configType + "config.xml";

            this.doc = new System.Xml.XmlDocument();

            this.reader = new System.Xml.XmlTextReader(configFilePath);
            // With no resolver, external DTDs and entities named in the file are not fetched.
            this.reader.XmlResolver = null;

            try
            {
                this.doc.Load(reader);
            }
            finally
            {
                // The reader is closed whether Load succeeds or not, and a load error still
                // reaches the caller.
                this.reader.Close();
            }
        }
        /// <summary>
        /// 关闭配置文件文本
        /// </summary>
        public void Close()
        {
            // The constructor has already read the whole file into doc, so lookups keep working
            // after this call.
            reader.Close();
        }
        /// <summary>
        /// 获取物流标配相应的数据配置
        /// </summary>
        public void GetDatabaseConfig()
        {
            // Each value is the first element with that tag anywhere in the document. If a tag is
            // missing, list[0] is null and reading InnerText throws NullReferenceException.
            list = doc.GetElementsByTagName("provider");  //连接器
            sProvider = list[0].InnerText;
            list = doc.GetElementsByTagName("server");
            sDatabaseServer = list[0].InnerText;
            list = doc.GetElementsByTagName("database");
            sDatabaseName = list[0].InnerText;
            list = doc.GetElementsByTagName("user");
            sDatabaseUser = list[0].InnerText;
            list = doc.GetElementsByTagName("password");
            sDatabasePassword = list[0].InnerText;

        }

        public string GetConfigByName(string sTagName)
        {
            // The starting " " is always overwritten. The tag name is trimmed, the first match's
            // InnerText is returned, and a missing tag throws NullReferenceException.
            string val = " ";
            list = doc.GetElementsByTagName(sTagName.Trim());
            val = list[0].InnerText;
            return val;
        }

    }
    #endregion
}
