namespace DBAccess.EAI
{
    /// <summary>
    /// 公共处理类
    /// </summary>
    public class ClsCommon
    {
        /// <summary>
        /// 取得SQL字符串常量，单引号加倍
        /// </summary>
        /// <param name="value">字符串</param>
        /// <returns>'value'</returns>
        public static string GetSqlString(string value)
        {
            // Doubles quotes, so O'Neil becomes 'O''Neil'. A null value throws
            // NullReferenceException.
            return "'" + value.Replace("'", "''") + "'";
        }
    }
}
