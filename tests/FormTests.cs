/*
 * Checks the WinForms helpers: ClsFormProcess1 wiring on a form and on a grid, ClsFormProcess2 on
 * a form, ClearControls, MDI child handling keyed by form type, DoubleBufferListView paint styles,
 * and ClsGlobal.AppCultureInfo. Forms are shown and Application.DoEvents is pumped so handles and
 * focus exist before the checks.
 */
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Boundary.EAI;
using DBAccess.EAI;
using Xunit;

namespace WCSProject.Tests
{
    public class FormTests
    {
        /// <summary>
        /// Three distinct empty form types let ActionChildForm tell children apart by type.
        /// </summary>
        private class ChildA : Form { }
        private class ChildB : Form { }
        private class ChildC : Form { }

        [Fact]
        public void FormProcessMovesOnEnterSetsIconAndStylesGrid()
        {
            using (Form form = new Form())
            {
                TextBox textBox1 = new TextBox();
                TextBox textBox2 = new TextBox();
                textBox2.Text = "next";
                textBox2.Top = 30;
                DataGridView grid = new DataGridView();
                grid.Top = 60;
                form.Controls.AddRange(new System.Windows.Forms.Control[] { textBox1, textBox2, grid });
                // Only the side effects on the form matter; the test expects Enter to move focus
                // and the icon and start position to be set.
                ClsFormProcess1 process = new ClsFormProcess1(form, true);
                ClsFormProcess1.SetupDataGridView(grid);
                form.Show();
                textBox1.Focus();
                Application.DoEvents();

                KeyPressEventArgs e = new KeyPressEventArgs('\r');
                // OnKeyPress is protected, so a carriage return is raised on the form through
                // reflection. The handler is expected to mark it handled, focus textBox2 and
                // select all 4 characters of "next".
                typeof(System.Windows.Forms.Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { e });

                Assert.True(e.Handled);
                Assert.Same(textBox2, form.ActiveControl);
                Assert.Equal(4, textBox2.SelectionLength);
                Assert.NotNull(form.Icon);
                Assert.Equal(FormStartPosition.CenterParent, form.StartPosition);
                Assert.Equal(DockStyle.Fill, grid.Dock);
                Assert.False(grid.AutoGenerateColumns);
                Assert.Equal(ClsGlobal.defaultDBGridBackColor, grid.RowsDefaultCellStyle.BackColor);
            }
            using (Form form = new Form())
            {
                // The instance is not kept; only its effect on the form is checked.
                new ClsFormProcess2(form);
                Assert.Equal(FormWindowState.Maximized, form.WindowState);
                Assert.True(form.KeyPreview);
            }
        }

        [Fact]
        public void ClearControlsEmptiesTextComboAndList()
        {
            Panel panel = new Panel();
            TextBox textBox = new TextBox();
            textBox.Text = "x";
            ComboBox comboBox = new ComboBox();
            comboBox.Items.AddRange(new object[] { "a", "b" });
            comboBox.SelectedIndex = 1;
            ListBox listBox = new ListBox();
            listBox.Items.Add("c");
            Label label = new Label();
            label.Text = "keep";
            panel.Controls.AddRange(new System.Windows.Forms.Control[] { textBox, comboBox, listBox, label });

            // Each child is cleared by its kind: text is emptied, the combo is deselected to -1,
            // the list is emptied, and the label is left as it is.
            ClsFormProcess1.ClearControls(panel);

            Assert.Equal("", textBox.Text);
            Assert.Equal(-1, comboBox.SelectedIndex);
            Assert.Empty(listBox.Items);
            Assert.Equal("keep", label.Text);
        }

        [Fact]
        public void ActionChildFormShowsOneChildPerType()
        {
            using (Form mdi = new Form())
            {
                mdi.IsMdiContainer = true;
                mdi.Show();
                // A second ChildA is not added while one is open. ChildB then becomes the second
                // child and is shown maximized.
                ClsFormProcess1.ActionChildForm(mdi, new ChildA());
                ClsFormProcess1.ActionChildForm(mdi, new ChildA());
                Assert.Single(mdi.MdiChildren);
                ClsFormProcess1.ActionChildForm(mdi, new ChildB());
                Assert.Equal(2, mdi.MdiChildren.Length);
                Assert.Equal(FormWindowState.Maximized, mdi.MdiChildren[1].WindowState);

                // 单一子窗体：关闭其他子窗体，并显示尚未打开的子窗体
                ClsFormProcess1.ActionSingleChildForm(mdi, new ChildC());
                // Assert.Single returns the lone child, so the type check confirms that ChildA and
                // ChildB were closed.
                Assert.IsType<ChildC>(Assert.Single(mdi.MdiChildren));
            }
        }

        [Fact]
        public void DoubleBufferListViewShowsItemsDoubleBuffered()
        {
            using (Form form = new Form())
            {
                DoubleBufferListView listView = new DoubleBufferListView();
                listView.View = View.Details;
                listView.Columns.Add("cBarcode");
                listView.Items.Add("6901234567892");
                form.Controls.Add(listView);
                form.Show();
                Application.DoEvents();

                // GetStyle is protected, so it is read through reflection for both double-buffer
                // styles.
                MethodInfo getStyle = typeof(System.Windows.Forms.Control).GetMethod("GetStyle", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.True((bool)getStyle.Invoke(listView, new object[] { ControlStyles.OptimizedDoubleBuffer }));
                Assert.True((bool)getStyle.Invoke(listView, new object[] { ControlStyles.AllPaintingInWmPaint }));
                Assert.Equal("6901234567892", listView.Items[0].Text);
            }
        }

        [Fact]
        public void AppCultureInfoSetsUICultureAndResourceCulture()
        {
            // The setter changes the thread's UI culture, so the previous culture is restored in
            // finally to keep later tests unaffected.
            CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
            try
            {
                CultureInfo culture = new CultureInfo("zh-CN");
                ClsGlobal.AppCultureInfo = culture;
                Assert.Same(culture, ClsGlobal.AppCultureInfo);
                Assert.Same(culture, Thread.CurrentThread.CurrentUICulture);
                Assert.Same(culture, BRATENO.Properties.CommResource.Culture);
                // Resources are expected to resolve in zh-CN once the culture is set.
                Assert.Equal("入库", BRATENO.Properties.CommResource.rsInputName);
            }
            finally
            {
                ClsGlobal.AppCultureInfo = saved;
            }
        }
    }
}
