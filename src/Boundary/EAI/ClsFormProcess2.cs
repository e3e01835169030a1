/*
 * Binds a form the same way as ClsFormProcess1's constructors, with the same Enter-key handling
 * and window settings, but takes the icon from ClsGlobal.appicon instead of the resource file.
 */
using System.Windows.Forms;
using DBAccess.EAI;

namespace Boundary.EAI
{
    /// <summary>
    /// 窗口设置参数
    /// </summary>
    public class ClsFormProcess2 : ClsFormProcess1
    {
        /// <summary>
        /// The base parameterless constructor runs first and leaves PForm null, so each constructor
        /// here assigns it before touching the form.
        /// </summary>
        public ClsFormProcess2(Form AForm)
        {
            this.PForm = AForm;
            this.PForm.StartPosition = FormStartPosition.CenterParent;
            this.PForm.WindowState = FormWindowState.Maximized;
            this.PForm.KeyPreview = true;
            this.PForm.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
            this.PForm.Icon = DBAccess.EAI.ClsGlobal.appicon;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="AForm"></param>
        /// <param name="AsetIcon"></param>
        public ClsFormProcess2(Form AForm, bool AsetIcon)
        {
            this.PForm = AForm;
            this.PForm.KeyPreview = true;
            this.PForm.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
            this.PForm.StartPosition = FormStartPosition.CenterParent;
            if (AsetIcon)
            {
                this.PForm.Icon = DBAccess.EAI.ClsGlobal.appicon;
            }
        }
    }
}
