/*
 * Exposes application settings as static properties, so other code can read and change them
 * without touching TOTA.Properties.Settings.Default directly. Each getter and setter passes
 * straight through to the generated settings object. A set therefore changes the value for the
 * running process at once, while Savevalues must be called for changes to be written out.
 */
using System.Collections.Specialized;
using DBAccess.EAI;

namespace Control.STK
{
    public class ClsParameterFileFormatControl
    {
        #region 属性
        /// <summary>
        /// The three column collections are returned by reference, so changing their items alters
        /// the settings object directly, without going through the setter.
        /// </summary>
        public static StringCollection sscColumnID
        {
            get
            {
                return TOTA.Properties.Settings.Default.sscColumnID;
            }
            set
            {
                TOTA.Properties.Settings.Default.sscColumnID = value;
            }
        }
        public static StringCollection sscColumnName
        {
            get
            {
                return TOTA.Properties.Settings.Default.sscColumnName;
            }
            set
            {
                TOTA.Properties.Settings.Default.sscColumnName = value;
            }
        }
        public static StringCollection sscColumnSelected
        {
            get
            {
                return TOTA.Properties.Settings.Default.sscColumnSelected;
            }
            set
            {
                TOTA.Properties.Settings.Default.sscColumnSelected = value;
            }
        }
        ///<summary>	
        ///文件类型,逗号来分隔	
        ///</summary>	
        public static string ssFileType
        {
            get
            {

                // Returned as one string; splitting on commas is left to callers.
                return TOTA.Properties.Settings.Default.ssFileType;
            }
            set
            {
                TOTA.Properties.Settings.Default.ssFileType = value;
            }
        }
        ///<summary>	
        ///导出文件类型,逗号来分隔	
        ///</summary>	
        public static string ssExportType
        {
            get
            {

                // Same comma-separated form as ssFileType, but held in a separate setting.
                return TOTA.Properties.Settings.Default.ssExportType;
            }
            set
            {
                TOTA.Properties.Settings.Default.ssExportType = value;

            }
        }
        ///<summary>
        ///是否允许导出字段为空且类型不一样
        ///</summary>	
        public static bool sisAllowEmpty
        {
            get
            {
                return TOTA.Properties.Settings.Default.sisAllowEmpty;
            }
            set
            {
                TOTA.Properties.Settings.Default.sisAllowEmpty = value;
            }
        }
        ///<summary>
        ///导出XLS或者DBF时候是否删除原来文件
        ///</summary>	
        public static bool sisDeleteExport
        {
            get
            {
                // Read and written as a flag only; this class never deletes files itself.
                return TOTA.Properties.Settings.Default.sisDeleteExport;
            }
            set
            {
                TOTA.Properties.Settings.Default.sisDeleteExport = value;
            }
        }

        ///<summary>
        ///文本文件分隔符
        ///</summary>	
        public static int sidefaultSeparateChar
        {
            // The separator is stored as an int, not a char; turning it into a character is up to
            // the caller.
            get
            {
                return TOTA.Properties.Settings.Default.sidefaultSeparateChar;
            }
            set
            {
                TOTA.Properties.Settings.Default.sidefaultSeparateChar = value;
            }
        }
        ///<summary>
        ///是否提示删除对话框
        ///</summary>	
        public static bool sisConfirminDelete
        {
            get
            {
                return TOTA.Properties.Settings.Default.sisConfirminDelete;
            }
            set
            {
                TOTA.Properties.Settings.Default.sisConfirminDelete = value;
            }
        }
        /// <summary>
        /// WEB服务的INFO.ASMX路径
        /// </summary>
        public static string ssWEBServiceasmxURL
        {
            get
            {

                // The service address, user and password are plain string settings; nothing here
                // checks their format or alters them on the way through.
                return TOTA.Properties.Settings.Default.ssWEBServiceasmxURL;
            }
            set
            {
                TOTA.Properties.Settings.Default.ssWEBServiceasmxURL = value;
            }
        }
        /// <summary>
        /// WEB服务的INFO.ASMX用户
        /// </summary>
        public static string ssWEBSUser
        {
            get
            {
                return TOTA.Properties.Settings.Default.ssWEBSUser;
                
            }
            set
            {
                TOTA.Properties.Settings.Default.ssWEBSUser = value;
            }
        }
        /// <summary>
        /// WEB服务的INFO.ASMX用户口令
        /// </summary>
        public static string ssWEBSPass
        {
            get
            {
                return TOTA.Properties.Settings.Default.ssWEBSPass;
            }
            set
            {

                TOTA.Properties.Settings.Default.ssWEBSPass = value;
            }
        }


        #endregion



        /// <summary>
        /// Writes the current values of the settings object, including any changed through the
        /// setters above; without this call, changes are lost when the process ends.
        /// </summary>
        public static void Savevalues() {
            TOTA.Properties.Settings.Default.Save();
        }
    }
}
