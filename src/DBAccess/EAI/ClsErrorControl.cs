using Boundary.EAI;

namespace DBAccess.EAI
{
    /// <summary>
    /// 错误管理类
    /// </summary>
    public class ClsErrorControl
    {
        /// <summary>
        /// 写错误日志
        /// </summary>
        /// <param name="errorCode">错误代码</param>
        /// <param name="errorTitle">错误标题</param>
        /// <param name="errorMessage">错误内容</param>
        /// <param name="configTypeName">数据配置类型标识码</param>
        public void WriteErrorLog(string errorCode, string errorTitle, string errorMessage, string configTypeName)
        {
            // The type prefix and code are joined with no separator. For example, "DB_" and "101"
            // log as "DB_101 title message".
            ClsFormInfo.LogInfo(configTypeName + errorCode + " " + errorTitle + " " + errorMessage);
        }
    }
}
