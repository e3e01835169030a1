/*
 * ListView subclass that turns on double-buffered painting done entirely in WM_PAINT, reducing
 * flicker on redraw.
 */
using System.Windows.Forms;

namespace Boundary.EAI
{
    public class DoubleBufferListView : ListView
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DoubleBufferListView() : base()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.DoubleBuffer, true);
            // Applies the changed style bits to the control.
            UpdateStyles();
        }

    }
}
