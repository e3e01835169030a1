/*
 * Wraps one OleDb connection to the Jet file SCANINFO.mdb in the program's startup folder; the
 * constructor opens it and Dispose closes it. At most one transaction is held in objTransaction:
 * BeginTrans sets it, CommitTrans and RollBackTrans clear it, and every execute or query method
 * attaches it to its command while it is set, so calls made between BeginTrans and the commit or
 * rollback run inside that transaction. The execute methods catch errors, log the message together
 * with the SQL text through ClsGlobal.objErrorControl, and then return -1, null or an empty table
 * instead of throwing. The static Get helpers read one named column from an IDataReader and map
 * DBNull to a fixed default.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;



namespace DBAccess.EAI
{
    /// <summary>
    /// OLE数据库访问类：
    /// OleDbManage
    /// 提供访问eai数据库功能，支持多线程状态下的事物应用。
    /// 功能：
    /// 数据库实例的创建。
    /// 多线程下的事务支持。
    /// 数据库异常处理支持以及写入日志功能。
    /// 
    /// 文件：
    /// 建工程ClsOleDataHepler.cs
    /// 
    /// </summary>
    public class ClsOleDataHepler : IDisposable
    {
        /// <summary>
        /// Built once, when the type is first used, from the folder the executable was started
        /// from.
        /// </summary>
        public static readonly string ConnectionStringtempDB = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\SCANINFO.mdb";
        /// <summary>
        /// Set in the constructor and refreshed after every DataExecute call, whether the statement
        /// succeeded or failed.
        /// </summary>
        private DateTime insertdatetime; //事务中用时间保持一直性

        /// <summary>
        /// Null means no transaction is open. Every command built below checks this field.
        /// </summary>
        private OleDbTransaction objTransaction = null; //事务需要在程序中增删节点时有用
        private OleDbConnection objConnection = new OleDbConnection();

        /// <summary>
        /// Copied from ClsGlobal when the instance is created and passed with every error log
        /// entry.
        /// </summary>
        public string configTypeName = "";

        /// <summary>
        /// The connection opens at once, so a missing file or provider throws from the constructor,
        /// and no instance is left to dispose.
        /// </summary>
        public ClsOleDataHepler()
        {
            configTypeName = ClsGlobal.ConfigTypeName;

            objConnection.ConnectionString = ClsOleDataHepler.ConnectionStringtempDB;
            //连接数据库
            objConnection.Open();

            insertdatetime = DateTime.Now;
        }

        /// <summary>
        /// 关闭数据库连接
        /// </summary>
        public void Dispose()
        {
            // Closes the connection without clearing objTransaction. getConnection or BeginTrans
            // can reopen it later.
            objConnection.Close();
        }

        public string getConnectionstring()
        {
            return objConnection.ConnectionString;
        }

        public OleDbConnection getConnection()
        {
            // Reopens the connection only when its state is Closed, for example after Dispose, and
            // hands out the shared connection itself rather than a new one.
            if (objConnection.State == ConnectionState.Closed)
            {
                objConnection.Open();
            }

            return objConnection;
        }

        /// <summary>
        /// For commands built outside this class. While a local transaction is pending, OleDb
        /// refuses to run a command on the connection unless the command carries that transaction,
        /// which is also why every method below attaches it.
        /// </summary>
        public void setTransaction(OleDbCommand spCMD)
        {
            if (objTransaction != null)
            {
                spCMD.Transaction = objTransaction;
            }
        }

        #region 实现事务


        /// <summary>
        /// 开始事物
        /// 多线程下的事物处理
        /// </summary>
        public void BeginTrans()
        {
            if (objConnection.State != ConnectionState.Open)
            {
                objConnection.Open();
            }

            // The connection allows only one pending transaction, so calling BeginTrans again
            // before a commit or rollback throws InvalidOperationException in the provider.
            objTransaction = objConnection.BeginTransaction();
        }

        public void CommitTrans()
        {
            // Throws NullReferenceException if BeginTrans was not called. The field is cleared
            // only after a successful commit, so later commands run outside any transaction.
            objTransaction.Commit();
            objTransaction = null;
        }

        public void RollBackTrans()
        {
            // Needs an open transaction just as CommitTrans does, and clears the field only after
            // the rollback succeeds.
            objTransaction.Rollback();
            objTransaction = null;
        }

        #endregion

        #region 语句执行

        /// <summary>
        /// 执行sql语句
        /// </summary>
        /// <param name="SQLStr">执行的sql语句</param>
        /// <returns>受影响的行数，出错时为-1</returns>
        public int DataExecute(string SQLStr)
        {
            // Runs the text as SQL on the shared connection. For statements other than INSERT,
            // UPDATE and DELETE the provider itself returns -1, the same value this method uses
            // for an error.
            OleDbCommand objCommand = new OleDbCommand(SQLStr, objConnection);
            if (objTransaction != null)
            {
                objCommand.Transaction = objTransaction;
            }

            int iRet = 0;
            try
            {
                iRet = objCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClsGlobal.objErrorControl.WriteErrorLog("EU0001002", "ClsOldDataHepler发生错误", "" + e.Message + SQLStr, this.configTypeName);
                iRet = -1;
            }
            insertdatetime = DateTime.Now;
            return iRet;
             
        }

        /// <summary>
        /// 查询数据集
        /// </summary>
        /// <param name="SQLStr"></param>
        /// <returns></returns>
        public DataTable DataQuery(string SQLStr)
        {
            // On error the table comes back empty or partly filled, and the failure is only
            // logged. Fill leaves the open shared connection open.
            DataTable dtInfo = new DataTable();
            OleDbDataAdapter objAdapter = new OleDbDataAdapter(SQLStr, objConnection);
            if (objTransaction != null)
            {
                objAdapter.SelectCommand.Transaction = objTransaction;
            }
            try
            {
                objAdapter.Fill(dtInfo);
            }
            catch (Exception e)
            {
                ClsGlobal.objErrorControl.WriteErrorLog("EU0001002", "ClsOldDataHepler发生错误", "" + e.Message + SQLStr, this.configTypeName);
            }
            return dtInfo;
        }

        /// <summary>
        /// 执行SQL 查询语句
        /// </summary>
        /// <param name="cmdType">命令类型如 Text、StoreProcedure</param>
        /// <param name="cmdText">存储过程名或SQL语句</param>
        /// <param name="commandParameters">参数集</param>
        /// <returns>受影响的行数，出错时为-1</returns>
        public int ExecuteNonQuery(CommandType cmdType, string cmdText, params OleDbParameter[] commandParameters)
        {
            // PrepareCommand gets null for the transaction, so the current transaction is attached
            // just after it.
            OleDbCommand cmd = new OleDbCommand();
            int val = 0;
            try
            {
                PrepareCommand(cmd, null, cmdType, cmdText, commandParameters);
                if (objTransaction != null)
                {
                    cmd.Transaction = objTransaction;
                }

                val = cmd.ExecuteNonQuery();
                // Clearing detaches the caller's parameter objects, because an
                // OleDbParameterCollection can hold a parameter for only one command at a time.
                // The catch path skips this step.
                cmd.Parameters.Clear();
            }
            catch (Exception e)
            {
                ClsGlobal.objErrorControl.WriteErrorLog("EU0001002", "ClsOldDataHepler发生错误", "" + e.Message + cmdText, this.configTypeName);
                val = -1;
            }

            return val;
        }

        /// <summary>
        /// 执行存储过程
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
       public int ExecuteSP(string cmdText)
       {
           OleDbCommand cmd = new OleDbCommand();
           int val = 0;
           try
           {
               // Runs a stored procedure or saved query by name, with no parameters.
               cmd.CommandType = CommandType.StoredProcedure;
               cmd.CommandText = cmdText;
               cmd.Connection = objConnection;
               if (objTransaction != null)
               {
                   cmd.Transaction = objTransaction;
               }

               val = cmd.ExecuteNonQuery();
           }
           catch(Exception e){
                ClsGlobal.objErrorControl.WriteErrorLog("EU0001002", "ClsOldDataHepler发生错误", "" + e.Message + cmdText, this.configTypeName);
                val = -1;
            }

           return val;
       }
        /// <summary>
        /// 执行SQL语句查询,并返回OleDbDataReader对象
        /// </summary>
        /// <param name="cmdType">命令类型如 Text、StoreProcedure</param>
        /// <param name="cmdText">存储过程名或SQL语句</param>
        /// <param name="commandParameters">参数集</param>
        public OleDbDataReader ExecuteReader(CommandType cmdType, string cmdText, params OleDbParameter[] commandParameters)
        {
            // The returned reader is still open and keeps the connection busy, so the caller must
            // close it before any other command runs on this instance. It is null when execution
            // fails.
            OleDbCommand cmd = new OleDbCommand();
            OleDbDataReader reader = null;
            try
            {
                PrepareCommand(cmd, null, cmdType, cmdText, commandParameters);

                if (objTransaction != null)
                {
                    cmd.Transaction = objTransaction;
                }

                reader = cmd.ExecuteReader(CommandBehavior.Default);
                cmd.Parameters.Clear();
            }
            catch (Exception e)
            {
                ClsGlobal.objErrorControl.WriteErrorLog("EU0001002", "ClsOldDataHepler发生错误", "" + e.Message + cmdText, this.configTypeName);
            }

            return reader;
        }

        /// <summary>
        /// Returns null if the error happens before the table is created, and an empty or partly
        /// filled table if Fill fails.
        /// </summary>
        public DataTable ExecuteQuery(CommandType cmdType, String cmdText, params OleDbParameter[] commandParameters)
        {
            OleDbCommand cmd = new OleDbCommand();
            DataTable val = null;
            try
            {
                PrepareCommand(cmd, null, cmdType, cmdText, commandParameters);

                if (objTransaction != null)
                {
                    cmd.Transaction = objTransaction;
                }

                val = new DataTable();

                OleDbDataAdapter sda = new OleDbDataAdapter();
                sda.SelectCommand = cmd;
                sda.Fill(val);
            }
            catch (Exception e)
            {
                ClsGlobal.objErrorControl.WriteErrorLog("EU0001002", "ClsOldDataHepler发生错误", "" + e.Message + cmdText, this.configTypeName);
            }

            return val;
        }
        /// <summary>
        /// 执行SQL 查询语句
        /// </summary>
        /// <param name="cmdType">命令类型如 Text、StoreProcedure</param>
        /// <param name="cmdText">存储过程名或SQL语句</param>
        /// <param name="commandParameters">参数集</param>
        /// <returns></returns>
        public object ExecuteScalar(CommandType cmdType, string cmdText, params OleDbParameter[] commandParameters)
        {
            // Returns the first column of the first row, null when there are no rows, and
            // DBNull.Value for a database NULL. It also returns null after a logged error.
            OleDbCommand cmd = new OleDbCommand();
            object val = null;
            try
            {
                PrepareCommand(cmd, null, cmdType, cmdText, commandParameters);
                if (objTransaction != null)
                {
                    cmd.Transaction = objTransaction;
                }
                val = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
            }
            catch (Exception e)
            {
                ClsGlobal.objErrorControl.WriteErrorLog("EU0001002", "ClsOldDataHepler发生错误", "" + e.Message + cmdText, this.configTypeName);
            }

            return val;

        }

        #endregion

        #region 获取DataReader中字段的数值

        /// <summary>
        /// 获取IDataReader中字段名字为指定名字的项的布尔值
        /// </summary>
        /// <param name="rdr">IDataReader对象</param>
        /// <param name="columnName">指定的字段名</param>
        /// <returns>布尔值</returns>
        public static bool GetBoolean(IDataReader rdr, string columnName)
        {
            // GetOrdinal throws IndexOutOfRangeException for an unknown column name; every helper
            // below starts the same way. NULL becomes false, and Convert accepts numeric and text
            // values.
            int colIdx = rdr.GetOrdinal(columnName);
            if (rdr.IsDBNull(colIdx))
                return false;
            else
                return System.Convert.ToBoolean(rdr[colIdx]);
        }

        /// <summary>
        /// 获取IDataReader中字段名字为指定名字的项的byte[]值
        /// </summary>
        /// <param name="rdr">IDataReader对象</param>
        /// <param name="columnName">指定的字段名</param>
        /// <returns>byte[]值</returns>
        public static byte[] GetBytes(IDataReader rdr, string columnName)
        {
            // NULL becomes null. The direct cast throws InvalidCastException unless the column
            // really holds a byte array.
            int colIdx = rdr.GetOrdinal(columnName);
            if (rdr.IsDBNull(colIdx))
                return null;
            else
                return (byte[])rdr[colIdx];
        }


        /// <summary>
        /// 获取IDataReader中字段名字为指定名字的项的Date值
        /// </summary>
        /// <param name="rdr">IDataReader对象</param>
        /// <param name="columnName">指定的字段名</param>
        /// <returns>Date值</returns>
        public static DateTime GetDateTime(IDataReader rdr, string columnName)
        {
            // NULL becomes DateTime.MinValue, and the cast requires a stored DateTime.
            int colIdx = rdr.GetOrdinal(columnName);
            if (rdr.IsDBNull(colIdx))
                return DateTime.MinValue;
            else
                return (DateTime)rdr[colIdx];
        }


        /// <summary>
        /// 获取IDataReader中字段名字为指定名字的项的Date值
        /// </summary>
        /// <param name="rdr">IDataReader对象</param>
        /// <param name="columnName">指定的字段名</param>
        /// <returns>Date值</returns>
        public static DateTime GetUtcDateTime(IDataReader rdr, string columnName)
        {
            // SpecifyKind only labels the value as UTC; the clock value itself is not converted.
            int colIdx = rdr.GetOrdinal(columnName);
            if (rdr.IsDBNull(colIdx))
                return DateTime.MinValue;
            else
                return DateTime.SpecifyKind(((DateTime)rdr[colIdx])
                                            , DateTimeKind.Utc);

        }

        /// <summary>
        /// 获取DataReader中字段名字为指定名字的项的可控值或null
        /// </summary>
        /// <param name="rdr">IDataReader对象</param>
        /// <param name="columnName">指定的字段名</param>
        /// <returns>可控值或null</returns>
        public static DateTime? GetNullableDateTime(IDataReader rdr, string columnName)
        {
            // Keeps NULL as null instead of using MinValue as GetDateTime does.
            int colIdx = rdr.GetOrdinal(columnName);
            if (rdr.IsDBNull(colIdx))
                return null;
            else
                return (DateTime)rdr[colIdx];
        }


        /// <summary>
        /// 获取DataReader中字段名字为指定名字的项的可控值或null
        /// </summary>
        /// <param name="rdr">IDataReader对象</param>
        /// <param name="columnName">指定的字段名</param>
        /// <returns>可控值或null</returns>
        public static DateTime? GetNullableUtcDateTime(IDataReader rdr, string columnName)
        {
            // Same as GetNullableDateTime, with the value labelled as UTC but not shifted.
            int colIdx = rdr.GetOrdinal(columnName);
            if (rdr.IsDBNull(colIdx))
                return null;
            else
                return DateTime.SpecifyKind(((DateTime)rdr[colIdx])
                                            , DateTimeKind.Utc);
        }


        /// <summary>
        /// 获取IDataReader中字段名字为指定名字的项的decimal值
        /// </summary>
        /// <param name="rdr">IDataReader对象</param>
        /// <param name="columnName">指定的字段名</param>
        /// <returns>decimal值</returns>
        public static decimal GetDecimal(IDataReader rdr, string columnName)
        {
            // NULL becomes 0. Convert accepts any numeric type the provider returns.
            int colIdx = rdr.GetOrdinal(columnName);
            if (rdr.IsDBNull(colIdx))
                return 0;
            else
                return System.Convert.ToDecimal(rdr[colIdx]);
        }


        /// <summary>
        /// 获取IDataReader中字段名字为指定名字的项的double值
        /// </summary>
        /// <param name="rdr">IDataReader对象</param>
        /// <param name="columnName">指定的字段名</param>
        /// <returns>double值</returns>
        public static double GetDouble(IDataReader rdr, string columnName)
        {
            // Unboxing with (double) needs the stored value to be exactly a Double, so a Single or
            // Decimal column throws InvalidCastException.
            int colIdx = rdr.GetOrdinal(columnName);
            if (rdr.IsDBNull(colIdx))
                return 0;
            else
                return (double)rdr[colIdx];
        }




        /// <summary>
        /// 获取IDataReader中字段名字为指定名字的项的Int值
        /// </summary>
        /// <param name="rdr">IDataReader对象</param>
        /// <param name="columnName">指定的字段名</param>
        /// <returns>Int值</returns>
        public static int GetInt(IDataReader rdr, string columnName)
        {
            // NULL becomes 0. Convert.ToInt32 also accepts Int16, Decimal and numeric text, and
            // rounds fractions.
            int colIdx = rdr.GetOrdinal(columnName);
            if (rdr.IsDBNull(colIdx))
                return 0;
            else
                return Convert.ToInt32(rdr[colIdx]);
        }


        /// <summary>
        /// 获取IDataReader中字段名字为指定名字的项的可控值或Null
        /// </summary>
        /// <param name="rdr">IDataReader对象</param>
        /// <param name="columnName">指定的字段名</param>
        /// <returns>可控值或Null</returns>
        public static int? GetNullableInt(IDataReader rdr, string columnName)
        {
            // Unlike GetInt, the direct unbox needs a stored Int32; an Int16 or Decimal column
            // throws InvalidCastException.
            int colIdx = rdr.GetOrdinal(columnName);
            if (rdr.IsDBNull(colIdx))
                return null;
            else
                return (int)rdr[colIdx];
        }

        /// <summary>
        /// 获取IDataReader中字段名字为指定名字的项的String值
        /// </summary>
        /// <param name="rdr">IDataReader对象</param>
        /// <param name="columnName">指定的字段名</param>
        /// <returns>String值</returns>
        public static string GetString(IDataReader rdr, string columnName)
        {
            // NULL becomes an empty string, so callers cannot tell a NULL apart from ''. The cast
            // needs a stored string.
            int colIdx = rdr.GetOrdinal(columnName);
            if (rdr.IsDBNull(colIdx))
                return string.Empty;
            else
                return (string)rdr[colIdx];
        }

        #endregion


        #region Ole 参数分配

        /// <summary>
        /// 为执行命令准备参数
        /// </summary>
        /// <param name="cmd">OleDbCommand 命令</param>
        /// <param name="trans">执行命令所需的事物</param>
        /// <param name="cmdType">执行命令的类型（存储过程或T-SQL, etc.）</param>
        /// <param name="cmdText">存储过程名称或T-SQL命令行, e.g. Select * from Products</param>
        /// <param name="cmdParms">执行命令所需的参数</param>
        private void PrepareCommand(OleDbCommand cmd, OleDbTransaction trans, CommandType cmdType, string cmdText, OleDbParameter[] cmdParms)
        {
            // Always binds to this instance's connection. Every caller in this class passes null
            // for trans and attaches objTransaction itself afterwards.
            cmd.Connection = this.objConnection;
            cmd.CommandText = cmdText;

            if (trans != null)
                cmd.Transaction = trans;

            cmd.CommandType = cmdType;

            // Parameters are added in array order. OleDb binds them by position, so the order must
            // match the ? placeholders in cmdText.
            if (cmdParms != null)
            {
                foreach (OleDbParameter parm in cmdParms)
                    cmd.Parameters.Add(parm);
            }
        }
        #endregion
    }
}
