/*
 * Static SQL Server backup and restore helpers built on the SQLDMO COM library; the private
 * constructor prevents instances. Each method logs in with SQL Server authentication using the
 * given user and password, runs one full-database operation against a single file, and disconnects
 * in finally whether the operation succeeds or throws.
 */
using System;
using SQLDMO;

namespace DBAccess.EAI
{
	/// <summary>
	/// 操作数据库类
	/// </summary>
	public sealed class ClsDbOper
	{
		/// <summary>
		/// 不允许创建实例
		/// </summary>
		private ClsDbOper()
		{
		}

		/// <summary>
		/// 备份数据库
		/// </summary>
		/// <param name="dbsource">sql服务器名称</param>
		/// <param name="user">用户名</param>
		/// <param name="pwd">密码</param>
		/// <param name="dbname">数据库名称</param>
		/// <param name="filename">目标文件名(绝对路径)</param>
		public static void DbBackup(string dbsource,string user,string pwd,string dbname,string filename)
		{
			SQLDMO.Backup oBkClass = new SQLDMO.BackupClass();
			SQLDMO.SQLServer oServer = new SQLDMO.SQLServerClass(); //SQLDMOSQLServer
			try
			{
				oServer.LoginSecure = false;
				oServer.Connect(dbsource,user,pwd);

				oBkClass.Action = SQLDMO.SQLDMO_BACKUP_TYPE.SQLDMOBackup_Database;
				oBkClass.Database= dbname;
				oBkClass.Files= filename;
				oBkClass.BackupSetName = dbname;
				oBkClass.BackupSetDescription = "数据库备份";
				// Initialize overwrites any backup sets already in the file, so it ends up holding
				// only this backup.
				oBkClass.Initialize = true;
				oBkClass.SQLBackup(oServer);
			}
			catch
			{
				throw;
			}
			finally
			{
				oServer.DisConnect();
			}
		}

		/// <summary>
		/// 恢复数据库
		/// </summary>
		/// <param name="dbsource">sql服务器名称</param>
		/// <param name="user">用户名</param>
		/// <param name="pwd">密码</param>
		/// <param name="dbname">数据库名称</param>
		/// <param name="filename">文件名(绝对路径)</param>
		public static void DbRestore(string dbsource,string user,string pwd,string dbname,string filename)
		{
			SQLDMO.Restore oRsClass = new SQLDMO.RestoreClass();
			SQLDMO.SQLServer oServer = new SQLDMO.SQLServerClass();
			try
			{
                oServer.LoginSecure = false;
                oServer.Connect(dbsource, user, pwd);

				oRsClass.Action = SQLDMO.SQLDMO_RESTORE_TYPE.SQLDMORestore_Database;
				oRsClass.Database = dbname;
				oRsClass.Files = filename;
                // Restores the first backup set in the file, the one DbBackup writes when it
                // overwrites the file.
                oRsClass.FileNumber = 1;
				// Lets the restore replace an existing database of the same name.
				oRsClass.ReplaceDatabase = true;
				oRsClass.SQLRestore(oServer);
			}
			catch
			{
				throw;
			}
			finally
			{
				oServer.DisConnect();
			}
		}
	}
}
