/*
 * Test helpers that set up the two shared ClsGlobal connections as the program does, force
 * application settings to be reread, read appSettings straight from the test assembly's config
 * file, drive modal windows during a call and return the log text. Open must run before code that
 * uses ClsGlobal.objDataConnect or objTempDataConnect, and RefreshConfig is needed after the
 * config file changes so that ConfigurationManager sees the new values.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Boundary.EAI;
using DBAccess.EAI;

namespace WCSProject.Tests
{
    /// <summary>
    /// 测试用数据库连接：与程序一样设定 ClsGlobal 的两个连接
    /// </summary>
    internal static class TestDb
    {
        public const string MainConnection = "Provider=SQLOLEDB;Data Source=localhost;Initial Catalog=wcs;User ID=wcs;Password=wcs";

        public static void Open()
        {
            // Each connection is created only while it is still null, so calling Open from several
            // tests keeps the first instances.
            if (ClsGlobal.objTempDataConnect == null)
            {
                ClsGlobal.objTempDataConnect = new ClsOleDataHepler();
            }
            if (ClsGlobal.objDataConnect == null)
            {
                ClsGlobal.objDataConnect = new ClsDataConnect("connectionstring");
            }
        }

        /// <summary>
        /// Mono 的 ConfigurationManager.RefreshSection 为空实现，不重新读取 exe.config；
        /// 清除其缓存，如同 .NET 的 RefreshSection 或程序重新启动
        /// </summary>
        public static void RefreshConfig()
        {
            // Reads the private static configuration system and clears its cached configuration,
            // so the next ConfigurationManager read loads the file again; where these private
            // fields don't exist, GetField returns null and this line throws.
            object configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            configSystem.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(configSystem, null);
        }

        public static string ConfigPath
        {
            get { return typeof(TestDb).Assembly.Location + ".config"; }
        }

        /// <summary>
        /// 直接从 exe.config 文件读取 appSettings 的值
        /// </summary>
        public static string ConfigFileValue(string key)
        {
            XmlDocument config = new XmlDocument();
            config.Load(ConfigPath);
            // The file is loaded again on every call; a key with no entry makes SelectSingleNode
            // return null, so reading Value throws.
            return config.SelectSingleNode("configuration/appSettings/add[@key='" + key + "']/@value").Value;
        }

        /// <summary>
        /// 运行 action，其间出现的模态窗口 (消息框、对话框) 交给 answer 关闭，返回窗口个数
        /// </summary>
        public static int Answering(Action action, Action<Form> answer)
        {
            int boxes = 0;
            Timer timer = new Timer();
            timer.Interval = 100;
            // A Windows Forms timer ticks through the thread's message loop, so ticks still arrive
            // while action is blocked inside a modal loop such as MessageBox.Show or ShowDialog.
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open.Modal)
                    {
                        boxes++;
                        answer(open);
                        // Only one modal form is answered per tick, and the loop stops at once
                        // because closing that form changes OpenForms; answer must close the form,
                        // or it is counted again on the next tick 100 ms later.
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer is disposed even when action throws, so no later tick answers windows
                // opened by another test.
                timer.Dispose();
            }
            return boxes;
        }

        public static string LogText()
        {
            string path = Path.Combine(ClsGlobal.xmlConfigPath, ClsFormInfo.LogFileName);
            return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }
    }
}
