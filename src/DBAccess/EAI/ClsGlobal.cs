using System.Windows.Forms;
using System.Drawing;
using DBAccess.EAI;

namespace DBAccess.EAI
{
    /// <summary>
    /// Process-wide settings held as plain public static fields. Any code can change them, and
    /// every reader sees the new value at once.
    /// </summary>
    public class ClsGlobal
    {
        /// <summary>
        /// 程序语言区域
        /// </summary>
        private static System.Globalization.CultureInfo appCultureInfo = null;

        /// <summary>
        /// 程序语言区域，设置时同步界面线程和资源
        /// </summary>
        public static System.Globalization.CultureInfo AppCultureInfo
        {
            get
            {
                // Falls back to the invariant culture (empty name) when nothing has been set.
                if (appCultureInfo == null)
                    appCultureInfo = new System.Globalization.CultureInfo("");
                return appCultureInfo;
            }
            set
            {
                // The field is stored before the thread is updated. Setting null clears the field
                // and then throws on CurrentUICulture, after which the getter returns the
                // invariant culture again.
                appCultureInfo = value;
                // Only the calling thread's UI culture changes; other threads keep their own.
                System.Threading.Thread.CurrentThread.CurrentUICulture = appCultureInfo;
                // Resource lookups through CommResource follow this culture from now on, on every
                // thread.
                BRATENO.Properties.CommResource.Culture = appCultureInfo;
            }
        }

        /// <summary>
        /// 工程路径
        /// </summary>
        public static string xmlConfigPath = Application.StartupPath;

	    /// <summary>
		/// 日期时间格式
        /// yyyy	4 位数的年份（如 2004）
        ///yy	2 位数的年份（如 04）
        ///MM	月份（如 April 为 04）
        ///dd	日期（如 08）
        ///HH	使用 24 小时垂直两位数格式显示小时（如 11 PM 为 23）
        ///hh	使用 12 小时垂直两位数格式显示小时（如 11 PM 为 11）
        ///mm	分钟（如 10:43:15 PM 为 43）
        ///ss	秒钟（如 10:43:15 PM 为 15）
        ///tt	A.M./P.M. 指示符（如 10:43:15 PM 为 PM）
		/// </summary>
		public static string dtFormat = "yyyy-MM-dd HH:mm:ss";

		/// <summary>
		/// 年月日格式
		///yyyy	4 位数的年份（如 2004）
        ///yy	2 位数的年份（如 04）
        ///MM	月份（如 April 为 04）
        ///dd	日期（如 08）
		/// </summary>
		public static string dtShortFormat = "yyyy-MM-dd";

		/// <summary>
		/// 操作员编号
		/// </summary>
		public static string objUser = "TEST";		

		/// <summary>
		/// 操作员姓名
		/// </summary>
        public static string objUserName = "TEST";

        /// <summary>
        /// 数据配置类型标识码
        /// </summary>
        public static string ConfigTypeName = "DB_";

        /// <summary>
        /// 是否为开发阶段制定标志
        /// </summary>
        public static bool isDevelop = false;

        /// <summary>
        /// DBGrid 缺省类型
        /// </summary>
        public static Color defaultDBGridBackColor = Color.Honeydew;
        /// <summary>
        /// Alternating-row, header and selection colours, used together with
        /// defaultDBGridBackColor.
        /// </summary>
        public static Color defaultDBGridAlternatingBackColor = Color.LightSteelBlue;
        public static Color defaultDBGridHeaderBackColor = Color.LightSkyBlue;
        public static Color defaultDBGridSelectionBackColor = Color.BurlyWood;

        /// <summary>
        /// 缺省端口号
        /// </summary>
        public static int defaultCom = 1;

        /// <summary>
        /// 使用软件的默认编号
        /// </summary>
        public static string defaultSystemNo737 = "737";
        public static string defaultSystemNo747 = "747";
        public static string defaultSystemNo757 = "757";
        public static string defaultSystemNo767 = "767";
        public static string defaultSystemNo777 = "777";
        public static string defaultSystemNo8848 = "8848";
        public static string defaultSystemNoWCE8848 = "WCE8848";
        /// <summary>
        /// Static initializers run in textual order, so this must stay below the field it copies.
        /// Placed above it, it would be null. It copies the value once, so later changes to
        /// defaultSystemNo747 do not reach it.
        /// </summary>
        public static string defaultSystemNo = defaultSystemNo747;

        /// <summary>
        /// 软件默认客户名称
        /// </summary>
        public static string defaultCustomerDefault = "default";
        public static string defaultCustomerZALTARIA = "ZALTARIA";
        public static string defaultCustomerNORBETOR = "NORBETOR";
        public static string defaultCustomerEVMETOR = "EVMETOR";
        public static string defaultCustomerFENRIDOR = "FENRIDOR";
        public static string defaultCustomerFENRIDOR2 = "FENRIDOR2";
        public static string defaultCustomerNORVIZO = "NORVIZO";
        public static string defaultCustomerTORRINIX = "TORRINIX";
        public static string defaultCustomerVALRELIA = "VALRELIA";
        public static string defaultCustomerCALLATO = "CALLATO";
        public static string defaultCustomerJALRIMEX = "JALRIMEX";
        public static string defaultCustomerMIRAVIO = "MIRAVIO";
        public static string defaultCustomerSOLRILIN = "SOLRILIN";
        public static string defaultCustomerTELLANIA = "TELLANIA";
        public static string defaultCustomerTELNERIX = "TELNERIX";
        public static string defaultCustomerSELLAVIA = "SELLAVIA";
        public static string defaultCustomerTORVILIN = "TORVILIN";
        public static string defaultCustomerGARVOVIO = "GARVOVIO";
        public static string defaultCustomerELSAVEX = "ELSAVEX";
        public static string defaultCustomerRENVIRA = "RENVIRA";
        public static string defaultCustomerZENVILIX = "ZENVILIX";
        public static string defaultCustomerOBM777 = "OBM777";
        /// <summary>
        /// Like defaultSystemNo, this must stay below defaultCustomerDefault. It holds that value
        /// only from type initialisation onward.
        /// </summary>
        public static string defaultCustomer = defaultCustomerDefault;

        public static bool isOldver = false;    //旧版本标示

        /// <summary>
        /// 串口参数
        /// </summary>
		public static string defaultComPort = "COM1";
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
		/// 自动本地备份
		/// </summary>
        public static bool isLocalBackup = true;  

        /// <summary>
        /// 皮肤名称
        /// </summary>
        public static string defaultSkinName = "MP10.ssk";

        /// <summary>
        /// 界面分类
        /// </summary>
		public static string defaultInterfaceType = string.Empty;

        /// <summary>
        /// 操作系统开机自动运行
        /// </summary>
        public static bool isAutoRunOnStart = false;

        /// <summary>
        /// 串口通讯速率
        /// </summary>
        public static int defaultBaudRate = 38400;

        /// <summary>
        /// 是否允许条码重复
        /// </summary>
        public static bool isBarcodeRepeat = true;

        /// <summary>
        /// 使用的软件
        /// </summary>
        public static string defaultUsedSoftware = "default";

        /// <summary>
        /// 是否写数据库
        /// </summary>
        public static bool isInsertSoftwareDB = false;

        /// <summary>
        /// 配置文件加密方式
        /// </summary>
        public static int defaultPasswordMD5 = 32;

         /// <summary> 自动连接号
        /// 
        /// </summary>
        public static int defaultNumber = 0;
        /// <summary>
        /// 是否加"_",如果为0要检查，为加，不加。
        /// </summary>
        public static bool hasNumberDigit = true;
        /// <summary>
        /// Sock 地址IP 
        /// </summary>
        public static string defaultSocketIP = "";
        /// <summary>
        /// Sock端口
        /// </summary>
        public static int defaultSocketPort = 10000;

        /// <summary>
        /// 下载SS文件本地存放文件夹
        /// </summary>
        public static string ssFileSaveDir = "";
        public static string ssFileSendDir = "";

        /// <summary>
        /// 条码分割符
        /// </summary>
        public static string defaultBarcodeSeparate = "CR";
        public static int defaultBarcodeSeparateNum = 1;

        /// <summary>
        /// 条码数据内部分割符
        /// </summary>
        public static string defaultBarcodeBetweenSeparate = ",";
        public static int defaultBarcodeBetweenSeparateNum = 1;

        public static int defaultBarcodeLeftUseNum = 0;
        public static int defaultBarcodeLeftCutNum = 0;
        public static int defaultBarcodeRightUseNum = 0;
        public static int defaultBarcodeRightCutNum = 0;

        /// <summary>
        /// 程序个性化处理
        /// </summary>
        public static bool isAccordingtoBills = false;

        /// <summary>
        /// 默认传输文件版本
        /// </summary>
        public static string defaultTransFileVer = "2.5.0";

        /// <summary>
        /// 数据库使用类型
        /// </summary>
        public static int defaultConnection = 0;

        /// <summary>
        /// 是否本地查询
        /// </summary>
        public static bool isLocalQuery = true;

        /// <summary>
        /// 是否联网写数据库
        /// </summary>
        public static bool isInsertDB = true;

        /// <summary>
        /// 是否本地服务
        /// </summary>
        public static bool isUpdateDataFromDB = false;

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
        /// 动态选择读写文件程序
        /// </summary>
        public static bool defaultSelectDataSetting = false;

        /// <summary>
        /// 图标
        /// </summary>
        public static System.Drawing.Icon appicon = null;

        /// <summary>
        /// 数据库连接
        /// </summary>
        public static ClsDataConnect objDataConnect = null;

        /// <summary>
        /// 中间数据库连接
        /// </summary>
        public static ClsOleDataHepler objTempDataConnect = null;

        /// <summary>
        /// 数据库信息
        /// </summary>
        public static ClsGetDBInfo objGetDBInfo = new ClsGetDBInfo();

        /// <summary>
        /// 数据接口
        /// </summary>
        public static ClsDataInterface objDataInterface = new ClsDataInterface();

        /// <summary>
        /// 错误管理
        /// </summary>
        public static ClsErrorControl objErrorControl = new ClsErrorControl();

    }
}
