// Stand-in for the SQLDMO COM library (interop namespace `SQLDMO`), which only exists for SQL Server on Windows:
// the members ClsDbOper calls. Backup runs pg_dump of the database into the file, Restore runs pg_restore of the
// file into the database, both against the server, user and password given to Connect; a failing tool throws,
// as the COM call would.
using System;
using System.Diagnostics;

namespace SQLDMO
{
    public enum SQLDMO_BACKUP_TYPE
    {
        SQLDMOBackup_Database = 0
    }

    public enum SQLDMO_RESTORE_TYPE
    {
        SQLDMORestore_Database = 0
    }

    public class SQLServer
    {
        internal string ServerName;
        internal string Login;
        internal string Password;

        /// <summary>
        /// Never read in this stub, so the login and password are always used; in SQLDMO true
        /// selects Windows authentication.
        /// </summary>
        public bool LoginSecure { get; set; }

        public void Connect(string ServerName, string Login, string Password)
        {
            this.ServerName = ServerName;
            this.Login = Login;
            this.Password = Password;
        }

        public void DisConnect()
        {
            // 每次备份恢复时才连接服务器，无须断开
        }

        internal void Run(string tool, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(tool, "-h \"" + ServerName + "\" -U \"" + Login + "\" " + arguments);
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            info.EnvironmentVariables["PGPASSWORD"] = Password;
            using (Process process = Process.Start(info))
            {
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException(tool + ": " + error);
                }
            }
        }
    }

    public class SQLServerClass : SQLServer
    {
    }

    public class Backup
    {
        public SQLDMO_BACKUP_TYPE Action { get; set; }
        public string Database { get; set; }
        public string Files { get; set; }
        public string BackupSetName { get; set; }
        public string BackupSetDescription { get; set; }
        public bool Initialize { get; set; }

        public void SQLBackup(SQLServer server)
        {
            server.Run("pg_dump", "-F c -f \"" + Files + "\" \"" + Database + "\"");
        }
    }

    public class BackupClass : Backup
    {
    }

    public class Restore
    {
        public SQLDMO_RESTORE_TYPE Action { get; set; }
        public string Database { get; set; }
        public string Files { get; set; }
        public int FileNumber { get; set; }
        public bool ReplaceDatabase { get; set; }

        public void SQLRestore(SQLServer server)
        {
            server.Run("pg_restore", (ReplaceDatabase ? "--clean --if-exists " : "") + "-d \"" + Database + "\" \"" + Files + "\"");
        }
    }

    public class RestoreClass : Restore
    {
    }
}
