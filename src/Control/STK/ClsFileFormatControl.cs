/*
 * Reads and edits per-file-type field layouts in the FileFormat table and key/value settings in
 * FileFormatValue, all through ClsGlobal.objTempDataConnect with SQL assembled from quoted
 * strings. getFileFormat remembers the file type it last loaded, and getEXPORTSQLCommand falls
 * back to that type when given null, so an export query can follow a getFileFormat call without
 * repeating the type. getSQLCommand joins the enabled fields' database expressions, aliased to the
 * field names, with the table name and condition stored under the parameter fileType + "DB".
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBAccess.EAI;

namespace Control.STK
{
    /// <summary>
    /// 特製File Format設定 (表FileFormat, FileFormatValue)
    /// </summary>
    public class ClsFileFormatControl
    {
        /// <summary>
        /// Keys under which settings are stored in FileFormatValue; TABLENAME and CONDITION are the
        /// two that getSQLCommand reads.
        /// </summary>
        public const string FILETYPE = "FILETYPE";
        public const string SEPARATER = "SEPARATER";
        public const string HASTITLE = "HASTITLE";
        public const string QUOTE = "QUOTE";
        public const string NUMBEREXCEPT = "NUMBEREXCEPT";
        public const string ALLOWNULL = "ALLOWNULL";
        public const string FIXEDSEPARATER = "FIXEDSEPARATER";
        public const string NUMBERDIGIT = "NUMBERDIGIT";
        public const string TABLENAME = "TABLENAME";
        public const string CONDITION = "CONDITION";

        /// <summary>
        /// 最後讀取的File Type
        /// </summary>
        private string sFileType = string.Empty;

        /// <summary>
        /// 取得File Type的欄位設定
        /// </summary>
        public DataTable getFileFormat(string fileType)
        {
            // The type is stored before the query runs, so a failing query still changes the type
            // that getEXPORTSQLCommand falls back to.
            sFileType = fileType;
            string sSQL = "select cfieldName,cdisplayName,ctitle,bimportFlag,nimportIndex,nimportLen,bexportFlag,nexportIndex,nexportLen," +
                "cFormatStr,cCustField,nseqno,ctype,bdisplayFlag,bDataFlag,bisNumber,cFileType from FileFormat where cFileType=" +
                ClsCommon.GetSqlString(fileType) + " order by nseqno";
            return ClsGlobal.objTempDataConnect.DataQuery(sSQL);
        }

        /// <summary>
        /// 取得設定值，沒有時為空
        /// </summary>
        public string getFileFormatValue(string param, string key)
        {
            string sSQL = "select value from FileFormatValue where param=" + ClsCommon.GetSqlString(param) +
                " and key=" + ClsCommon.GetSqlString(key);
            DataTable dtValue = ClsGlobal.objTempDataConnect.DataQuery(sSQL);
            // A missing row gives an empty string, which callers cannot tell apart from a stored
            // empty value.
            if (dtValue.Rows.Count == 0)
            {
                return string.Empty;
            }
            return dtValue.Rows[0][0].ToString();
        }

        /// <summary>
        /// 更新設定值，沒有時新增
        /// </summary>
        public void updateFileFormatValue(string param, string key, string value)
        {
            string sSQL = "update FileFormatValue set value=" + ClsCommon.GetSqlString(value) +
                " where param=" + ClsCommon.GetSqlString(param) + " and key=" + ClsCommon.GetSqlString(key);
            // Updates first and inserts only when no row matched, so this relies on DataExecute
            // returning zero when the update touched nothing.
            if (ClsGlobal.objTempDataConnect.DataExecute(sSQL) == 0)
            {
                sSQL = "insert into FileFormatValue (param,key,value) values (" + ClsCommon.GetSqlString(param) + "," +
                    ClsCommon.GetSqlString(key) + "," + ClsCommon.GetSqlString(value) + ")";
                ClsGlobal.objTempDataConnect.DataExecute(sSQL);
            }
        }

        /// <summary>
        /// 更新欄位設定
        /// </summary>
        public void updateFileFormat(DataRow row)
        {
            // Writes only the title, flags, positions, lengths, format string and database field.
            // The row is located by cFileType and cfieldName, so this method cannot change either
            // of them. Flags are written as text, and numbers pass through getInt, which turns
            // DBNull into 0.
            string sSQL = "update FileFormat set ctitle=" + ClsCommon.GetSqlString(row["ctitle"].ToString()) +
                ",bimportFlag=" + ClsCommon.GetSqlString(row["bimportFlag"].ToString()) +
                ",nimportIndex=" + getInt(row["nimportIndex"]) +
                ",nimportLen=" + getInt(row["nimportLen"]) +
                ",bexportFlag=" + ClsCommon.GetSqlString(row["bexportFlag"].ToString()) +
                ",nexportIndex=" + getInt(row["nexportIndex"]) +
                ",nexportLen=" + getInt(row["nexportLen"]) +
                ",cFormatStr=" + ClsCommon.GetSqlString(row["cFormatStr"].ToString()) +
                ",cCustField=" + ClsCommon.GetSqlString(row["cCustField"].ToString()) +
                " where cFileType=" + ClsCommon.GetSqlString(row["cFileType"].ToString()) +
                " and cfieldName=" + ClsCommon.GetSqlString(row["cfieldName"].ToString());
            ClsGlobal.objTempDataConnect.DataExecute(sSQL);
        }

        /// <summary>
        /// 依欄位設定組成Select語句，沒有設定欄位時為空字串
        /// </summary>
        /// <param name="fileType">File Type</param>
        /// <param name="isExport">出力(true)或入力(false)</param>
        public string getSQLCommand(string fileType, bool isExport)
        {
            // Export uses bexportFlag and nexportIndex; import uses bimportFlag and nimportIndex.
            string sFlag = isExport ? "bexportFlag" : "bimportFlag";
            string sIndex = isExport ? "nexportIndex" : "nimportIndex";
            // Only fields flagged 'Y' with a non-empty cCustField take part, ordered by their
            // position for that direction.
            DataTable dtFields = ClsGlobal.objTempDataConnect.DataQuery("select cfieldName,cCustField from FileFormat where cFileType=" +
                ClsCommon.GetSqlString(fileType) + " and " + sFlag + "='Y' and cCustField<>'' order by " + sIndex);

            List<string> fields = new List<string>();
            foreach (DataRow drField in dtFields.Rows)
            {
                // A row with cfieldName BARCODE and cCustField item_code yields "item_code as
                // BARCODE". cCustField is inserted unquoted, so it can be any SQL expression.
                fields.Add(drField["cCustField"] + " as " + drField["cfieldName"]);
            }
            if (fields.Count == 0)
            {
                return string.Empty;
            }

            // Example: for fileType "CSV" with fields item_code→BARCODE and qty→AMOUNT, TABLENAME
            // "stock" and CONDITION "qty>0" under param "CSVDB", the result is "select item_code
            // as BARCODE,qty as AMOUNT from stock where qty>0".
            string sSQL = "select " + string.Join(",", fields.ToArray()) + " from " + getFileFormatValue(fileType + "DB", TABLENAME);
            string sCondition = getFileFormatValue(fileType + "DB", CONDITION);
            if (sCondition.Length > 0)
            {
                sSQL += " where " + sCondition;
            }
            return sSQL;
        }

        /// <summary>
        /// 出力的Select語句，fileType為null時用最後讀取的File Type
        /// </summary>
        public string getEXPORTSQLCommand(string fileType)
        {
            // Only null falls back to the remembered type; an empty string is passed on unchanged.
            return getSQLCommand(fileType == null ? sFileType : fileType, true);
        }

        /// <summary>
        /// 資料庫欄位設為預設值(欄位名稱)
        /// </summary>
        public void useFileFormatDefaultSetting(string fileType)
        {
            ClsGlobal.objTempDataConnect.DataExecute("update FileFormat set cCustField=cfieldName where cFileType=" + ClsCommon.GetSqlString(fileType));
        }

        /// <summary>
        /// 清除資料庫欄位設定
        /// </summary>
        public void clearFileFormatDefaultSetting(string fileType)
        {
            ClsGlobal.objTempDataConnect.DataExecute("update FileFormat set cCustField='' where cFileType=" + ClsCommon.GetSqlString(fileType));
        }

        private static int getInt(object value)
        {
            // DBNull becomes 0. Other values go through Convert.ToInt32, so text such as "5"
            // converts and non-numeric text throws.
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }
    }
}
