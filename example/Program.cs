/*
 * Enables visual styles, assigns the two global data connections, runs the two parameter refresh
 * calls in that order, then shows FrmParameterFile2 as the main form until it closes.
 */
using System;
using System.Windows.Forms;
using Boundary.EAI;
using Control.STK;
using DBAccess.EAI;

namespace Example
{
    static class Program
    {
        /// <summary>
        /// 打开文件格式设定画面
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            ClsGlobal.objTempDataConnect = new ClsOleDataHepler();
            ClsGlobal.objDataConnect = new ClsDataConnect("connectionstring");
            ClsParameterControl.Freshvalues();
            ClsParameterControl.FreshGlobalValues();
            Application.Run(new FrmParameterFile2());
        }
    }
}
