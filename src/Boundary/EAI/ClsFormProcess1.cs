/*
 * Sets up Windows Forms windows and grids with a common look and behaviour. An instance is tied to
 * one form through its constructor, which sets the start position, key preview and icon. The
 * constructor also subscribes Form_KeyPress, so that Enter moves focus to the next control. The
 * seven boolean flags are only stored here for callers to read. The static helpers style DataGrid
 * and DataGridView controls with colours from ClsGlobal, and blank simple input controls. They
 * also open MDI children, reusing an already open child of the same type instead of adding a
 * second one.
 */
using System;
using System.Windows.Forms;
using DBAccess.EAI;

namespace Boundary.EAI
{
    /// <summary>
    /// 窗口设置参数
    /// </summary>
    public class ClsFormProcess1
    {
        /// <summary>
        /// All seven flags start as true and change only through their setters.
        /// </summary>
        private bool pIsAdd = true;
        private bool pIsEdit = true;
        private bool pIsDelete = true;
        private bool pIsConfirm = true;
        private bool pIsPreview = true;
        private bool pIsPrint = true;
        private bool pIsExport = true;
        /// <summary>
        /// Stays null after the parameterless constructor, which subscribes no key handler either.
        /// </summary>
        protected Form PForm;
        /// <summary>
        /// 添加权限
        /// </summary>
        public bool FisAdd
        {
            get
            {
                return this.pIsAdd;
            }
            set
            {
                this.pIsAdd = value;
            }
        }
        /// <summary>
        /// 编辑权限
        /// </summary>
        public bool FisEdit
        {
            get
            {
                return this.pIsEdit;
            }
            set
            {
                this.pIsEdit = value;
            }
        }
        /// <summary>
        /// 删除权限
        /// </summary>
        public bool FisDelete
        {
            get
            {
                return this.pIsDelete;
            }
            set
            {
                this.pIsDelete = value;
            }
        }
        /// <summary>
        /// 确认权限
        /// </summary>
        public bool FisConfirm
        {
            get
            {
                return this.pIsConfirm;
            }
            set
            {
                this.pIsConfirm = value;
            }
        }
        /// <summary>
        /// 预览权限
        /// </summary>
        public bool FisPreview
        {
            get
            {
                return this.pIsPreview;
            }
            set
            {
                this.pIsPreview = value;
            }
        }
        /// <summary>
        /// 打印权限
        /// </summary>
        public bool FisPrint
        {
            get
            {
                return this.pIsPrint;
            }
            set
            {
                this.pIsPrint = value;
            }
        }
        /// <summary>
        /// 导出权限
        /// </summary>
        public bool FisExport
        {
            get
            {
                return this.pIsExport;
            }
            set
            {
                this.pIsExport = value;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ClsFormProcess1() { }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="AForm"></param>
        public ClsFormProcess1(Form AForm)
        {
            // Unlike the two-argument constructor, this one also maximises the form and always
            // assigns the icon from the CommResource resources.
            this.PForm = AForm;
            this.PForm.StartPosition = FormStartPosition.CenterParent;
            this.PForm.WindowState = FormWindowState.Maximized;
            // KeyPreview lets the form see key presses before the focused control does; without it
            // Form_KeyPress would fire only when the form itself has focus.
            this.PForm.KeyPreview = true;
            this.PForm.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
            this.PForm.Icon = TOTA.Properties.CommResource.form_Icon;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="AForm"></param>
        /// <param name="AsetIcon"></param>
        public ClsFormProcess1(Form AForm, bool AsetIcon)
        {
            // Leaves WindowState as the form already has it; the icon is replaced only when
            // AsetIcon is true, otherwise the form keeps its own.
            this.PForm = AForm;
            this.PForm.KeyPreview = true;
            this.PForm.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
            this.PForm.StartPosition = FormStartPosition.CenterParent;
            if (AsetIcon)
            {
                this.PForm.Icon = TOTA.Properties.CommResource.form_Icon;
            }
        }
        /// <summary>
        /// OnKeyPress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter (carriage return) is handled; every other key passes through untouched.
            if (e.KeyChar == '\r')
            {
                // Moves forward in tab order, skipping controls whose TabStop is off, descending
                // into containers and wrapping from the last control back to the first.
                this.PForm.SelectNextControl(this.PForm.ActiveControl, true, true, true, true);
                this.PForm.ActiveControl.Focus();
                // Compares the exact runtime type name, so controls derived from TextBox do not
                // get their text selected.
                if (this.PForm.ActiveControl.GetType().ToString().Equals("System.Windows.Forms.TextBox"))
                {
                    ((TextBox)this.PForm.ActiveControl).SelectAll();
                }
                // Marking the key handled stops the Enter character from reaching the control that
                // had focus.
                e.Handled = true;
            }
        }
        /// <summary>
        /// SetupDataGrid
        /// </summary>
        /// <param name="ADataGrid"></param>
        public static void SetupDataGrid(DataGrid ADataGrid)
        {
            // Makes the grid read-only, hides its caption and makes it fill its container.
            ADataGrid.ReadOnly = true;
            ADataGrid.CaptionVisible = false;
            ADataGrid.Dock = DockStyle.Fill;
            // The grid must already sit in a container; with no parent, Parent is null and this
            // line throws.
            ADataGrid.BackColor = ADataGrid.Parent.BackColor;
        }
        /// <summary>
        /// SetupDataGridDetail
        /// </summary>
        /// <param name="ADataGrid"></param>
        public static void SetupDataGridDetail(DataGrid ADataGrid)
        {
            // Indexes TableStyles[0], so the caller must have added at least one table style
            // first; any further styles are left untouched.
            ADataGrid.TableStyles[0].BackColor = ClsGlobal.defaultDBGridBackColor;
            ADataGrid.TableStyles[0].AlternatingBackColor = ClsGlobal.defaultDBGridAlternatingBackColor;
            ADataGrid.TableStyles[0].HeaderBackColor = ClsGlobal.defaultDBGridHeaderBackColor;
            ADataGrid.SelectionBackColor = ClsGlobal.defaultDBGridSelectionBackColor;
            ADataGrid.GridLineColor = ClsGlobal.defaultDBGridHeaderBackColor;
        }

        /// <summary>
        /// SetupDataGridView
        /// </summary>
        /// <param name="ADataGrid"></param>
        public static void SetupDataGridView(DataGridView ADataGrid)
        {

            // The parent colour set on DefaultCellStyle shows only where no more specific style
            // applies, because RowsDefaultCellStyle and the alternating style set below take
            // precedence for data cells.
            ADataGrid.DefaultCellStyle.BackColor = ADataGrid.Parent.BackColor;
            ADataGrid.Dock = DockStyle.Fill;
            // With automatic column generation off, binding a data source adds no columns, so the
            // caller must define them.
            ADataGrid.AutoGenerateColumns = false;
            ADataGrid.RowsDefaultCellStyle.BackColor = ClsGlobal.defaultDBGridBackColor;
            ADataGrid.AlternatingRowsDefaultCellStyle.BackColor = ClsGlobal.defaultDBGridAlternatingBackColor;
            ADataGrid.ColumnHeadersDefaultCellStyle.BackColor = ClsGlobal.defaultDBGridHeaderBackColor;
            ADataGrid.RowHeadersDefaultCellStyle.BackColor = ClsGlobal.defaultDBGridHeaderBackColor;
            ADataGrid.GridColor = ClsGlobal.defaultDBGridHeaderBackColor;
            ADataGrid.AutoGenerateColumns = false;

        }

        /// <summary>
        /// ClearControls
        /// </summary>
        /// <param name="AControl"></param>
        public static void ClearControls(System.Windows.Forms.Control AControl)
        {
            string stype;
            // Only direct children are visited, so controls inside panels or group boxes are not
            // cleared. Matching is by exact type name, so derived controls are skipped.
            foreach (System.Windows.Forms.Control obj in AControl.Controls)
            {
                stype = obj.GetType().ToString();
                // A TextBox has its text blanked, and a ComboBox loses both its selection and its
                // typed text. A ListBox has all its items removed rather than just deselected.
                if (stype.Equals("System.Windows.Forms.TextBox"))
                {
                    ((TextBox)obj).Text = "";
                }
                else if (stype.Equals("System.Windows.Forms.ComboBox"))
                {
                    ((ComboBox)obj).SelectedIndex = -1;
                    ((ComboBox)obj).Text = "";
                }
                else if (stype.Equals("System.Windows.Forms.ListBox"))
                {
                    ((ListBox)obj).Items.Clear();
                }
            }
        }
        /// <summary>
        /// ActionChildForm
        /// </summary>
        /// <param name="MDIForm"></param>
        /// <param name="ChildForm"></param>
        public static void ActionChildForm(Form MDIForm, Form ChildForm)
        {
            // Matches by runtime type. If any MDI child has the same type as ChildForm, that
            // existing child is maximised and activated, and the method returns without ever
            // showing the passed ChildForm. Otherwise ChildForm becomes a maximised child of
            // MDIForm.
            foreach (Form aForm in MDIForm.MdiChildren)
            {
                if (ChildForm.GetType() == aForm.GetType())
                {
                    ChildForm = null;
                    aForm.WindowState = FormWindowState.Maximized;
                    aForm.Show();
                    aForm.Activate();
                    return;
                }
            }
            ChildForm.WindowState = FormWindowState.Maximized;
            ChildForm.MdiParent = MDIForm;
            ChildForm.Show();
        }
        /// <summary>
        /// ActionSingleChildForm
        /// </summary>
        /// <param name="MDIForm"></param>
        /// <param name="ChildForm"></param>
        public static void ActionSingleChildForm(Form MDIForm, Form ChildForm)
        {
            // Every MDI child whose type differs from ChildForm is closed; a child of the same
            // type is maximised and activated instead.
            foreach (Form aForm in MDIForm.MdiChildren)
            {
                if (ChildForm.GetType() == aForm.GetType())
                {
                    ChildForm = null;
                    aForm.WindowState = FormWindowState.Maximized;
                    aForm.Show();
                    aForm.Activate();
                }
                else
                {
                    aForm.Close();
                }
            }
            // ChildForm is null here only when a same-type child was found above, so a new form is
            // shown only when none of that type was open.
            if (ChildForm != null)
            {
                ChildForm.WindowState = FormWindowState.Maximized;
                ChildForm.MdiParent = MDIForm;
                ChildForm.Show();
            }
        }

    }
}
