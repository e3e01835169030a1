/*
 * Writes one-line, timestamped entries to error.log in the configuration folder, and shows modal
 * message boxes that are owned by a form and titled with that form's caption. LogError reduces an
 * exception to its type name and message before passing it to LogInfo, so the log holds no stack
 * traces or inner exceptions.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DBAccess.EAI;

namespace Boundary.EAI
{
    /// <summary>
    /// 窗口提示信息以及日志
    /// </summary>
    public class ClsFormInfo
    {
        /// <summary>
        /// 日志文件名
        /// </summary>
        public const string LogFileName = "error.log";

        /// <summary>
        /// 写日志，一行一条
        /// </summary>
        /// <param name="info">日志内容</param>
        public static void LogInfo(string info)
        {
            // Line breaks inside info become spaces, so each call adds exactly one line. The file
            // is created if it is absent. A null info throws before anything is written.
            File.AppendAllText(Path.Combine(ClsGlobal.xmlConfigPath, LogFileName),
                DateTime.Now.ToString(ClsGlobal.dtFormat) + " " + info.Replace(Environment.NewLine, " ") + Environment.NewLine);
        }

        /// <summary>
        /// 写异常日志
        /// </summary>
        /// <param name="ex">异常</param>
        public static void LogError(Exception ex)
        {
            // Only the outermost exception is recorded. An InvalidOperationException with message
            // "x" is logged as "InvalidOperationException: x".
            LogInfo(ex.GetType().Name + ": " + ex.Message);
        }

        /// <summary>
        /// 保存失败提示
        /// </summary>
        public static void ShowSaveFail(Form AForm, Exception ex)
        {
            MessageBox.Show(AForm, "保存失败！" + ex.Message, AForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 保存成功提示
        /// </summary>
        public static void ShowEditSuccess(Form AForm)
        {
            MessageBox.Show(AForm, "保存成功！", AForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 确认提示
        /// </summary>
        /// <returns>OK 或 Cancel</returns>
        public static DialogResult ShowConfirm(Form AForm, string message)
        {
            // Returns OK or Cancel; closing the box or pressing Esc gives Cancel.
            return MessageBox.Show(AForm, message, AForm.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// 错误提示
        /// </summary>
        public static void ShowError(Form AForm, string message)
        {
            MessageBox.Show(AForm, message, AForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 信息提示
        /// </summary>
        public static void ShowInformation(Form AForm, string message)
        {
            MessageBox.Show(AForm, message, AForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
