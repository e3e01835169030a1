/*
 * Holds a static working copy of the program settings that live in ClsGlobal, loads it from a
 * key-value store reached through ClsDataConnect, writes it back there, and copies it into
 * ClsGlobal. Freshvalues seeds every field from ClsGlobal via initValues and then overrides each
 * from the store, so the fields can be edited without changing the globals until FreshGlobalValues
 * runs. Savevalues stores each field under a key equal to its name, numbers as text and booleans
 * as Y or N, which the getvalue overloads parse back. FreshGlobalValues also fills empty file
 * directories with a derived path.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using DBAccess.EAI;

namespace Control.STK
{
    /// <summary>
    /// 系统参数控制
    /// </summary>
    public class ClsParameterControl
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ClsParameterControl()
        {
        }

        #region 初始化变量

        /// <summary>
        /// 初始化参数
        /// </summary>
        public static void initValues()
        {
            // RefreshSection drops the cached appSettings so the next read comes from the
            // configuration file on disk.
            try
            {
                //读配置文件 重置修改时间
                System.Configuration.ConfigurationManager.RefreshSection("appSettings");

                // Seeds each working field from the current global value; for int and bool fields
                // this is the value Freshvalues keeps when the store has no entry, while string
                // fields are cleared to empty there instead.
                defaultComPort = ClsGlobal.defaultComPort;
                defaultComType = ClsGlobal.defaultComType;
                isOutputCursorKey = ClsGlobal.isOutputCursorKey;
                defaultOutputCursorKeyType = ClsGlobal.defaultOutputCursorKeyType;
                isLocalBackup = ClsGlobal.isLocalBackup;
                defaultSkinName = ClsGlobal.defaultSkinName;
                defaultInterfaceType = ClsGlobal.defaultInterfaceType;
                isAutoRunOnStart = ClsGlobal.isAutoRunOnStart;
                defaultBaudRate = ClsGlobal.defaultBaudRate;
                isBarcodeRepeat = ClsGlobal.isBarcodeRepeat;
                defaultUsedSoftware = ClsGlobal.defaultUsedSoftware;
                isInsertSoftwareDB = ClsGlobal.isInsertSoftwareDB;
                defaultNumber = ClsGlobal.defaultNumber;
                hasNumberDigit = ClsGlobal.hasNumberDigit;
                defaultSocketIP = ClsGlobal.defaultSocketIP;
                defaultSocketPort = ClsGlobal.defaultSocketPort;
                defaultTransFileVer = ClsGlobal.defaultTransFileVer;
                defaultConnection = ClsGlobal.defaultConnection;
                isLocalQuery = ClsGlobal.isLocalQuery;
                // ClsGlobal starts isInsertDB as true while this class's initialiser says false;
                // after this copy the global value is the one in effect unless the store later
                // holds Y or N.
                isInsertDB = ClsGlobal.isInsertDB;
                isUpdateDataFromDB = ClsGlobal.isUpdateDataFromDB;
                ssFileSaveDir = ClsGlobal.ssFileSaveDir;
                ssFileSendDir = ClsGlobal.ssFileSendDir;

                // The barcode split and trim settings are copied the same way; ClsGlobal starts
                // them with the same values as the initialisers below.
                defaultBarcodeSeparate = ClsGlobal.defaultBarcodeSeparate;
                defaultBarcodeSeparateNum = ClsGlobal.defaultBarcodeSeparateNum;
                defaultBarcodeBetweenSeparate = ClsGlobal.defaultBarcodeBetweenSeparate;
                defaultBarcodeBetweenSeparateNum = ClsGlobal.defaultBarcodeBetweenSeparateNum;
                defaultBarcodeLeftUseNum = ClsGlobal.defaultBarcodeLeftUseNum;
                defaultBarcodeLeftCutNum = ClsGlobal.defaultBarcodeLeftCutNum;
                defaultBarcodeRightUseNum = ClsGlobal.defaultBarcodeRightUseNum;
                defaultBarcodeRightCutNum = ClsGlobal.defaultBarcodeRightCutNum;
                isAccordingtoBills = ClsGlobal.isAccordingtoBills;
                isDevelop = ClsGlobal.isDevelop;
                connectionsoftname = ClsGlobal.connectionsoftname;
                connectionsoftPass = ClsGlobal.connectionsoftPass;
                defaultShowDBSetting = ClsGlobal.defaultShowDBSetting;
                defaultCursorBlankTime = ClsGlobal.defaultCursorBlankTime;
                defaultShowFileSetting = ClsGlobal.defaultShowFileSetting;
                defaultStatisticalType = ClsGlobal.defaultStatisticalType;
                defaultFZTitle = ClsGlobal.defaultFZTitle;
                defaultFZBarcodeFirstLen = ClsGlobal.defaultFZBarcodeFirstLen;
                defaultFZBarcodeSecondLen = ClsGlobal.defaultFZBarcodeSecondLen;
                defaultFZBarcodeThirdLen = ClsGlobal.defaultFZBarcodeThirdLen;
                defaultRFIDComPort = ClsGlobal.defaultRFIDComPort;
                defaultSelectDataSetting = ClsGlobal.defaultSelectDataSetting;
            }
            catch
            {
                // Reached only if the refresh or a copy throws: fields copied before the failure
                // keep their ClsGlobal values, the rest keep what they held, and local backup is
                // forced on.
                isLocalBackup = true;
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public static void Freshvalues()
        {
            // initValues has to run first because it supplies the fallback that the getvalue
            // overloads leave in place for missing numeric and boolean entries.
            initValues();
            // Each key equals its field name and the key Savevalues writes, and the overload is
            // picked by the field's type. Example: a stored "9600" for defaultBaudRate gives 9600,
            // "96k" gives 0, and no entry keeps the value copied from ClsGlobal.
            getvalue("defaultComPort", ref defaultComPort);
            getvalue("defaultComType", ref defaultComType);
            getvalue("isOutputCursorKey", ref isOutputCursorKey);
            getvalue("defaultOutputCursorKeyType", ref defaultOutputCursorKeyType);
            getvalue("isLocalBackup", ref isLocalBackup);
            getvalue("defaultSkinName", ref defaultSkinName);
            getvalue("defaultInterfaceType", ref defaultInterfaceType);
            getvalue("isAutoRunOnStart", ref isAutoRunOnStart);
            getvalue("defaultBaudRate", ref defaultBaudRate);
            getvalue("isBarcodeRepeat", ref isBarcodeRepeat);
            getvalue("defaultUsedSoftware", ref defaultUsedSoftware);
            getvalue("isInsertSoftwareDB", ref isInsertSoftwareDB);
            getvalue("defaultNumber", ref defaultNumber);
            getvalue("hasNumberDigit", ref hasNumberDigit);
            getvalue("defaultSocketIP", ref defaultSocketIP);
            getvalue("defaultSocketPort", ref defaultSocketPort);
            getvalue("defaultTransFileVer", ref defaultTransFileVer);
            getvalue("defaultConnection", ref defaultConnection);
            getvalue("isLocalQuery", ref isLocalQuery);
            getvalue("isInsertDB", ref isInsertDB);
            getvalue("isUpdateDataFromDB", ref isUpdateDataFromDB);
            getvalue("ssFileSaveDir", ref ssFileSaveDir);
            getvalue("ssFileSendDir", ref ssFileSendDir);

            // Barcode keys follow the same rules: the separator texts become empty with no entry,
            // and the counts keep their seeded values.
            getvalue("defaultBarcodeSeparate", ref defaultBarcodeSeparate);
            getvalue("defaultBarcodeSeparateNum", ref defaultBarcodeSeparateNum);
            getvalue("defaultBarcodeBetweenSeparate", ref defaultBarcodeBetweenSeparate);
            getvalue("defaultBarcodeBetweenSeparateNum", ref defaultBarcodeBetweenSeparateNum);
            getvalue("defaultBarcodeLeftUseNum", ref defaultBarcodeLeftUseNum);
            getvalue("defaultBarcodeLeftCutNum", ref defaultBarcodeLeftCutNum);
            getvalue("defaultBarcodeRightUseNum", ref defaultBarcodeRightUseNum);
            getvalue("defaultBarcodeRightCutNum", ref defaultBarcodeRightCutNum);
            getvalue("isAccordingtoBills", ref isAccordingtoBills);
            getvalue("isDevelop", ref isDevelop);
            // The connection name and password are ordinary string settings here: read as stored
            // text, and empty when the store has no entry.
            getvalue("connectionsoftname", ref connectionsoftname);
            getvalue("connectionsoftPass", ref connectionsoftPass);
            getvalue("defaultShowDBSetting", ref defaultShowDBSetting);
            // defaultCursorBlankTime is an int setting, so a stored "1000" gives 1000 and a
            // missing entry keeps the seeded value, 1000 from ClsGlobal by default.
            getvalue("defaultCursorBlankTime", ref defaultCursorBlankTime);
            getvalue("defaultShowFileSetting", ref defaultShowFileSetting);
            getvalue("defaultStatisticalType", ref defaultStatisticalType);
            getvalue("defaultFZTitle", ref defaultFZTitle);
            getvalue("defaultFZBarcodeFirstLen", ref defaultFZBarcodeFirstLen);
            getvalue("defaultFZBarcodeSecondLen", ref defaultFZBarcodeSecondLen);
            getvalue("defaultFZBarcodeThirdLen", ref defaultFZBarcodeThirdLen);
            getvalue("defaultRFIDComPort", ref defaultRFIDComPort);
            getvalue("defaultSelectDataSetting", ref defaultSelectDataSetting);
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public static void Savevalues()
        {
            // Writes every field under the same key Freshvalues reads, so a new setting has to be
            // added to both lists, and to FreshGlobalValues and initValues, to round-trip.
            savevalue("defaultComPort", defaultComPort);
            savevalue("defaultComType", defaultComType);
            savevalue("isOutputCursorKey", isOutputCursorKey);
            savevalue("defaultOutputCursorKeyType", defaultOutputCursorKeyType);
            savevalue("isLocalBackup", isLocalBackup);
            savevalue("defaultSkinName", defaultSkinName);
            savevalue("defaultInterfaceType", defaultInterfaceType);
            savevalue("isAutoRunOnStart", isAutoRunOnStart);
            savevalue("defaultBaudRate", defaultBaudRate);
            savevalue("isBarcodeRepeat", isBarcodeRepeat);
            savevalue("defaultUsedSoftware", defaultUsedSoftware);
            savevalue("isInsertSoftwareDB", isInsertSoftwareDB);
            savevalue("defaultNumber", defaultNumber);
            savevalue("hasNumberDigit", hasNumberDigit);
            savevalue("defaultSocketIP", defaultSocketIP);
            savevalue("defaultSocketPort", defaultSocketPort);
            savevalue("defaultTransFileVer", defaultTransFileVer);
            savevalue("defaultConnection", defaultConnection);
            savevalue("isLocalQuery", isLocalQuery);
            savevalue("isInsertDB", isInsertDB);
            savevalue("isUpdateDataFromDB", isUpdateDataFromDB);
            savevalue("ssFileSaveDir", ssFileSaveDir);
            savevalue("ssFileSendDir", ssFileSendDir);

            savevalue("defaultBarcodeSeparate", defaultBarcodeSeparate);
            savevalue("defaultBarcodeSeparateNum", defaultBarcodeSeparateNum);
            savevalue("defaultBarcodeBetweenSeparate", defaultBarcodeBetweenSeparate);
            savevalue("defaultBarcodeBetweenSeparateNum", defaultBarcodeBetweenSeparateNum);
            savevalue("defaultBarcodeLeftUseNum", defaultBarcodeLeftUseNum);
            savevalue("defaultBarcodeLeftCutNum", defaultBarcodeLeftCutNum);
            savevalue("defaultBarcodeRightUseNum", defaultBarcodeRightUseNum);
            savevalue("defaultBarcodeRightCutNum", defaultBarcodeRightCutNum);
            savevalue("isAccordingtoBills", isAccordingtoBills);
            savevalue("isDevelop", isDevelop);
            savevalue("connectionsoftname", connectionsoftname);
            savevalue("connectionsoftPass", connectionsoftPass);
            savevalue("defaultShowDBSetting", defaultShowDBSetting);
            savevalue("defaultCursorBlankTime", defaultCursorBlankTime);
            savevalue("defaultShowFileSetting", defaultShowFileSetting);
            savevalue("defaultStatisticalType", defaultStatisticalType);
            savevalue("defaultFZTitle", defaultFZTitle);
            savevalue("defaultFZBarcodeFirstLen", defaultFZBarcodeFirstLen);
            savevalue("defaultFZBarcodeSecondLen", defaultFZBarcodeSecondLen);
            savevalue("defaultFZBarcodeThirdLen", defaultFZBarcodeThirdLen);
            savevalue("defaultRFIDComPort", defaultRFIDComPort);
            savevalue("defaultSelectDataSetting", defaultSelectDataSetting);
        }

        /// <summary>
        /// Copies whatever the working fields currently hold into ClsGlobal, so it belongs after
        /// Freshvalues or after the fields have been edited.
        /// </summary>
        public static void FreshGlobalValues()
        {
            // Fields are written into ClsGlobal one by one; only the two directories are altered
            // on the way.
            ClsGlobal.defaultComPort = defaultComPort;
            ClsGlobal.defaultComType = defaultComType;
            ClsGlobal.isOutputCursorKey = isOutputCursorKey;
            ClsGlobal.defaultOutputCursorKeyType = defaultOutputCursorKeyType;
            ClsGlobal.isLocalBackup = isLocalBackup;
            ClsGlobal.defaultSkinName = defaultSkinName;
            ClsGlobal.defaultInterfaceType = defaultInterfaceType;
            ClsGlobal.isAutoRunOnStart = isAutoRunOnStart;
            ClsGlobal.defaultBaudRate = defaultBaudRate;
            ClsGlobal.isBarcodeRepeat = isBarcodeRepeat;
            ClsGlobal.defaultUsedSoftware = defaultUsedSoftware;
            ClsGlobal.isInsertSoftwareDB = isInsertSoftwareDB;
            ClsGlobal.defaultNumber = defaultNumber;
            ClsGlobal.hasNumberDigit = hasNumberDigit;
            ClsGlobal.defaultSocketIP = defaultSocketIP;
            ClsGlobal.defaultSocketPort = defaultSocketPort;
            ClsGlobal.defaultTransFileVer = defaultTransFileVer;
            ClsGlobal.defaultConnection = defaultConnection;
            ClsGlobal.isLocalQuery = isLocalQuery;
            ClsGlobal.isInsertDB = isInsertDB;
            ClsGlobal.isUpdateDataFromDB = isUpdateDataFromDB;
            ClsGlobal.ssFileSaveDir = ssFileSaveDir;
            // An empty save directory in ClsGlobal falls back to the startup path plus the
            // software name, e.g. startup folder C:\App with software "default" gives
            // C:\App\default. The software name was assigned to ClsGlobal earlier in this method,
            // so that assignment must stay ahead of this check.
            if (ClsGlobal.ssFileSaveDir.Length == 0)
                ClsGlobal.ssFileSaveDir = ClsGlobal.xmlConfigPath + "\\" + ClsGlobal.defaultUsedSoftware;
            // Same fallback for the send directory; only the global copy gets the derived path,
            // the working field stays empty.
            ClsGlobal.ssFileSendDir = ssFileSendDir;
            if (ClsGlobal.ssFileSendDir.Length == 0)
                ClsGlobal.ssFileSendDir = ClsGlobal.xmlConfigPath + "\\" + ClsGlobal.defaultUsedSoftware;
            // Barcode settings are copied one to one with no fallback, so an empty separator text
            // from the store reaches ClsGlobal as empty.
            ClsGlobal.defaultBarcodeSeparate = defaultBarcodeSeparate;
            ClsGlobal.defaultBarcodeSeparateNum = defaultBarcodeSeparateNum;
            ClsGlobal.defaultBarcodeBetweenSeparate = defaultBarcodeBetweenSeparate;
            ClsGlobal.defaultBarcodeBetweenSeparateNum = defaultBarcodeBetweenSeparateNum;
            ClsGlobal.defaultBarcodeLeftUseNum = defaultBarcodeLeftUseNum;
            ClsGlobal.defaultBarcodeLeftCutNum = defaultBarcodeLeftCutNum;
            ClsGlobal.defaultBarcodeRightUseNum = defaultBarcodeRightUseNum;
            ClsGlobal.defaultBarcodeRightCutNum = defaultBarcodeRightCutNum;
            ClsGlobal.defaultBarcodeRightUseNum = defaultBarcodeRightUseNum;
            ClsGlobal.defaultBarcodeRightCutNum = defaultBarcodeRightCutNum;

            ClsGlobal.isAccordingtoBills = isAccordingtoBills;
            ClsGlobal.isDevelop = isDevelop;
            ClsGlobal.connectionsoftname = connectionsoftname;
            ClsGlobal.connectionsoftPass = connectionsoftPass;
            ClsGlobal.defaultShowDBSetting = defaultShowDBSetting;
            ClsGlobal.defaultCursorBlankTime = defaultCursorBlankTime;
            ClsGlobal.defaultShowFileSetting = defaultShowFileSetting;
            ClsGlobal.defaultStatisticalType = defaultStatisticalType;
            ClsGlobal.defaultFZTitle = defaultFZTitle;
            ClsGlobal.defaultFZBarcodeFirstLen = defaultFZBarcodeFirstLen;
            ClsGlobal.defaultFZBarcodeSecondLen = defaultFZBarcodeSecondLen;
            ClsGlobal.defaultFZBarcodeThirdLen = defaultFZBarcodeThirdLen;
            ClsGlobal.defaultRFIDComPort = defaultRFIDComPort;
            ClsGlobal.defaultSelectDataSetting = defaultSelectDataSetting;
        }

        /// <summary>
        /// 保存新连接SQL Server字符串
        /// </summary>
        /// <param name="sConnection">新连接字符串</param>
        public static void SaveConnection(string sConnection)
        {
            // Passes the string straight to ClsDataConnect without changing any field of this
            // class.
            DBAccess.EAI.ClsDataConnect.SaveConnection(sConnection);
        }

        #endregion 初始化变量

        #region 读写配置

        /// <summary>
        /// 未配置时的标记值
        /// </summary>
        private const string NullValue = "NULLVALUE";

        /// <summary>
        /// 保存浮点参数
        /// </summary>
        private static void savevalue(string keyname, double keyvalue)
        {
            // Numeric values are stored as their ToString text, which the matching getvalue
            // overload parses back with Parse.
            savevalue(keyname, keyvalue.ToString());
        }

        /// <summary>
        /// 保存整数参数
        /// </summary>
        private static void savevalue(string keyname, int keyvalue)
        {
            savevalue(keyname, keyvalue.ToString());
        }

        /// <summary>
        /// 保存布尔参数，以 Y/N 存储
        /// </summary>
        private static void savevalue(string keyname, bool keyvalue)
        {
            // Y and N are the only two texts the bool getvalue overload tells apart, so this
            // encoding must match it.
            savevalue(keyname, keyvalue ? "Y" : "N");
        }

        /// <summary>
        /// 保存字符串参数
        /// </summary>
        private static void savevalue(string keyname, string keyvalue)
        {
            // Every save overload ends here, so all settings reach the store as strings keyed by
            // name.
            DBAccess.EAI.ClsDataConnect.SaveConfigString(keyname, keyvalue);
        }

        /// <summary>
        /// 读取浮点参数，无效时为 0，未配置时保留原值
        /// </summary>
        private static void getvalue(string keyname, ref double keyparam)
        {
            // The raw reader turns a null or empty entry into NullValue, so a missing setting is
            // recognised by the sentinel comparison rather than by length.
            string sValue = getvalue(keyname);
            // Only a present, non-sentinel value is parsed; otherwise the field keeps whatever
            // initValues gave it.
            if (sValue.Length > 0 && !sValue.Equals(NullValue))
            {
                try
                {
                    keyparam = double.Parse(sValue);
                }
                catch
                {
                    // Text that does not parse, such as "12a", sets the field to 0 instead of
                    // keeping its old value.
                    keyparam = 0;
                }
            }
        }

        /// <summary>
        /// 读取整数参数，无效时为 0，未配置时保留原值
        /// </summary>
        private static void getvalue(string keyname, ref int keyparam)
        {
            // Same scheme as the double reader: an entry that is present replaces the field, a
            // missing one leaves it as seeded.
            string sValue = getvalue(keyname);
            if (sValue.Length > 0 && !sValue.Equals(NullValue))
            {
                try
                {
                    keyparam = int.Parse(sValue);
                }
                catch
                {
                    // A decimal such as "1.5" or a number beyond int range such as "3000000000"
                    // also fails int.Parse and lands here, giving 0.
                    keyparam = 0;
                }
            }
        }

        /// <summary>
        /// 读取布尔参数，Y 为真，其余为假，未配置时保留原值
        /// </summary>
        private static void getvalue(string keyname, ref bool keyparam)
        {
            // The comparisons are exact and case-sensitive: "y" or "true" make the field false,
            // and only a missing or empty entry leaves it unchanged.
            string sValue = getvalue(keyname);
            if (sValue.Equals("Y"))
            {
                keyparam = true;
                return;
            }
            if (sValue.Equals("N"))
            {
                keyparam = false;
                return;
            }
            // Any other present text, such as "1" or "Yes", counts as false.
            if (!sValue.Equals(NullValue))
            {
                keyparam = false;
            }
        }

        /// <summary>
        /// 读取字符串参数，未配置时为空串
        /// </summary>
        private static void getvalue(string keyname, ref string keyparam)
        {
            string sValue = getvalue(keyname);
            // Unlike the numeric and bool readers, a missing or empty entry sets the field to
            // string.Empty rather than keeping the ClsGlobal value, so a string setting with no
            // stored value is empty after Freshvalues.
            if (!sValue.Equals(NullValue))
            {
                keyparam = sValue;
                return;
            }
            // Reached only for NullValue, which covers null, empty and the literal sentinel text.
            keyparam = string.Empty;
        }

        /// <summary>
        /// 读取原始参数值
        /// </summary>
        private static string getvalue(string keyname)
        {
            // Normalises the store's answer so callers never see null: null and "" both become
            // NullValue, and a stored text equal to "NULLVALUE" reads the same as a missing key.
            string sValue = DBAccess.EAI.ClsDataConnect.ReadConfigString(keyname);
            if (sValue == null || sValue.Length == 0)
                return NullValue;
            return sValue;
        }

        #endregion 读写配置

        #region 	// 默认全局变量
        /// <summary>
        /// 默认串口号
        /// </summary>
        public static string defaultComPort = "COM1";

        /// <summary>
        /// 默认串口类型
        /// </summary>
        public static int defaultComType = 0;

        /// <summary>
        /// 键盘输出数据
        /// </summary>
        public static bool isOutputCursorKey = false;
        /// <summary>
        /// 光标结束键类型 0：效果为Return 1: Enter 2: Tab 3: None
        /// </summary>
        public static int defaultOutputCursorKeyType = 1;

        /// <summary>
        /// 本地备份
        /// </summary>
        public static bool isLocalBackup = true;

        /// <summary>
        /// 皮肤名称
        /// </summary>
        public static string defaultSkinName = "";

        /// <summary>
        /// 接口类型
        /// </summary>
        public static string defaultInterfaceType = string.Empty;

        /// <summary>
        /// 开机自动运行
        /// </summary>
        public static bool isAutoRunOnStart = false;

        /// <summary>
        /// 时钟速度 (通讯速率)
        /// </summary>
        public static int defaultBaudRate = 38400;

        /// <summary>
        /// 是否允许出入库条码重复
        /// </summary>
        public static bool isBarcodeRepeat = true;

        /// <summary>
        /// 当前软件名称
        /// </summary>
        public static string defaultUsedSoftware = "default";

        /// <summary>
        /// Stored under the key isInsertSoftwareDB; with no entry it keeps the ClsGlobal value
        /// copied in by initValues.
        /// </summary>
        public static bool isInsertSoftwareDB = false;

        /// <summary> 自动连接号
        /// 
        /// </summary>
        public static int defaultNumber = 0;
        /// <summary>
        /// 是否加"_",如果为0要检查，为加，不加。
        /// 用于数据传输时使用
        /// </summary>
        public static bool hasNumberDigit = true;

        /// <summary>
        /// With no stored entry this becomes empty after Freshvalues, because string settings are
        /// cleared rather than kept.
        /// </summary>
        public static string defaultSocketIP = "";
        /// <summary>
        /// Read through int.Parse, so unparsable text makes it 0.
        /// </summary>
        public static int defaultSocketPort = 10000;

        /// <summary>
        /// 默认传输文件版本
        /// </summary>
        public static string defaultTransFileVer = "2.5.0";

        /// <summary>
        /// 数据库连接类型
        /// </summary>
        public static int defaultConnection = 0;

        /// <summary>
        /// 使用本地查询
        /// </summary>
        public static bool isLocalQuery = true;

        /// <summary>
        /// 使用数据库存储
        /// </summary>
        public static bool isInsertDB = false;

        /// <summary>
        /// 使用本地数据
        /// </summary>
        public static bool isUpdateDataFromDB = false;

        /// <summary>
        /// 下载SS文件本地存放文件夹
        /// </summary>
        public static string ssFileSaveDir = "";
        /// <summary>
        /// When this is empty, FreshGlobalValues gives the global copy the startup path joined with
        /// defaultUsedSoftware instead.
        /// </summary>
        public static string ssFileSendDir = "";

        /// <summary>
        /// 条码分割符
        /// </summary>
        public static string defaultBarcodeSeparate = "CR";
        /// <summary>
        /// Read as an int alongside the separator text; unparsable text becomes 0 and no entry
        /// keeps the seeded value.
        /// </summary>
        public static int defaultBarcodeSeparateNum = 1;

        /// <summary>
        /// 条码数据内部分割符
        /// </summary>
        public static string defaultBarcodeBetweenSeparate = ",";
        /// <summary>
        /// Read as an int; with no stored entry it keeps the value seeded from ClsGlobal.
        /// </summary>
        public static int defaultBarcodeBetweenSeparateNum = 1;

        /// <summary>
        /// These four counts go through the int getvalue overload: each becomes 0 on unparsable
        /// text and keeps its ClsGlobal value when the store has no entry.
        /// </summary>
        public static int defaultBarcodeLeftUseNum = 0;
        public static int defaultBarcodeLeftCutNum = 0;
        public static int defaultBarcodeRightUseNum = 0;
        public static int defaultBarcodeRightCutNum = 0;

        /// <summary>
        /// 程序个性化处理
        /// </summary>
        public static bool isAccordingtoBills = false;

        /// <summary>
        /// 开发获取网穿
        /// </summary>
        public static bool isDevelop = false;

        /// <summary>
        /// SQL server连接字符串
        /// </summary>
        public static string connectionsoftname = "";
        /// <summary>
        /// SQL server连接字符串密码
        /// </summary>
        public static string connectionsoftPass = "";

        /// <summary>
        /// 显示数据库设置
        /// </summary>
        public static bool defaultShowDBSetting = true;

        /// <summary>
        /// 光标闪烁时间间隔 毫秒
        /// </summary>
        public static int defaultCursorBlankTime = 1000;

        /// <summary>
        /// 是否动态配置读写文件
        /// </summary>
        public static bool defaultShowFileSetting = false;

        /// <summary>
        /// 资产折旧数量计算类型
        /// </summary>
        public static int defaultStatisticalType = 0;

        /// <summary>
        /// 服装条码标题
        /// </summary>
        public static string defaultFZTitle = "款式,颜色,尺码";

        /// <summary>
        /// 服装条码第一数据取位数
        /// </summary>
        public static int defaultFZBarcodeFirstLen = 15;
        /// <summary>
        /// 服装条码第二数据取位数
        /// </summary>
        public static int defaultFZBarcodeSecondLen = 2;
        /// <summary>
        /// 服装条码第三数据取位数
        /// </summary>
        public static int defaultFZBarcodeThirdLen = 2;

        /// <summary>
        /// RFID 串口端口
        /// </summary>
        public static string defaultRFIDComPort = "COM1";

        /// <summary>
        /// 是否动态选择读写文件
        /// </summary>
        public static bool defaultSelectDataSetting = false;

        #endregion // 默认全局变量

    }
}
