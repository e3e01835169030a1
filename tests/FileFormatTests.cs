/*
 * Drives FrmParameterFile2 as a user would: it finds controls by name, sets values and clicks
 * buttons while TestDb.Answering closes the message boxes, then checks what reached
 * FileFormatValue and FileFormat through ClsFileFormatControl. Other tests call
 * ClsFileFormatControl directly to check that each value is inserted once and then updated, and
 * that SQL is built from flagged custom fields in index order.
 */
using System.Data;
using System.Windows.Forms;
using Boundary.EAI;
using Control.STK;
using DBAccess.EAI;
using Xunit;

namespace WCSProject.Tests
{
    public class FileFormatTests
    {
        public FileFormatTests()
        {
            TestDb.Open();
            ClsGlobal.objTempDataConnect.DataExecute("delete from FileFormatValue");
            // The update has no where clause, so custom fields, titles and flags changed by an
            // earlier test are reset on every row before each test.
            ClsGlobal.objTempDataConnect.DataExecute("update FileFormat set cCustField = '', ctitle = cdisplayName, " +
                "bimportFlag = 'Y', nimportIndex = nseqno, bexportFlag = 'Y', nexportIndex = nseqno");
        }

        private static T Find<T>(Form form, string name) where T : System.Windows.Forms.Control
        {
            // The search includes nested containers and takes the first match; it throws when no
            // control has that name.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// 按下按钮，并以 answer 关闭其间出现的消息框，返回消息框个数
        /// </summary>
        private static int Click(Form form, string button, DialogResult answer)
        {
            return TestDb.Answering(() => Find<Button>(form, button).PerformClick(), open => open.DialogResult = answer);
        }

        private static string Title(DataGridView grid, int row)
        {
            // Rows follow the grid's current view order, not the order of the underlying table.
            return grid.Rows[row].Cells["ctitle"].Value.ToString();
        }

        [Fact]
        public void DialogShowsEditsSavesReloadsAndBuildsSql()
        {
            ClsGlobal.isInsertSoftwareDB = true;
            // Both global flags are set before the form is built, and the test then expects the
            // database example button btnEgSet to be visible.
            ClsGlobal.defaultShowDBSetting = true;
            ClsFileFormatControl control = new ClsFileFormatControl();
            // Quote and title settings are stored for CSVOUT before the form opens, so selecting
            // that format shows them.
            control.updateFileFormatValue("CSVOUT", ClsFileFormatControl.QUOTE, "\"");
            control.updateFileFormatValue("CSVOUT", ClsFileFormatControl.HASTITLE, "Y");

            using (FrmParameterFile2 form = new FrmParameterFile2())
            {
                form.Show();
                Application.DoEvents();
                ComboBox cmbFormatType = Find<ComboBox>(form, "cmbFormatType");
                DataGridView dgFields = Find<DataGridView>(form, "dgFields");
                TextBox txtbQuote = Find<TextBox>(form, "txtbQuote");
                ComboBox cmbSeparateCharto = Find<ComboBox>(form, "cmbSeparateCharto");
                Assert.Equal(3, cmbFormatType.Items.Count);

                // 选择格式：显示其字段以及 IN/OUT/DB 设定
                cmbFormatType.SelectedIndex = 0;
                Assert.Equal(7, dgFields.Rows.Count);
                Assert.Equal("cBarcode", dgFields.Rows[0].Cells["cfieldName"].Value);
                Assert.Equal("\"", txtbQuote.Text);
                Assert.True(Find<CheckBox>(form, "ckbhasTitleto").Checked);
                Assert.True(Find<Button>(form, "btnEgSet").Visible);

                // 修改并保存
                DataRowView rowView = ((DataView)dgFields.DataSource)[0];
                rowView["ctitle"] = "Barcode";
                rowView.EndEdit();
                txtbQuote.Text = "'";
                cmbSeparateCharto.SelectedIndex = 3;
                Find<ComboBox>(form, "cmbFileFormatto").SelectedIndex = 1;
                Find<TextBox>(form, "txtbTABLENAME").Text = "goods";
                Find<TextBox>(form, "txtbCONDITION").Text = "dept = '01'";
                // Saving through button4 is expected to raise exactly one message box.
                Assert.Equal(1, Click(form, "button4", DialogResult.OK));

                // 重新读取
                txtbQuote.Text = "";
                cmbSeparateCharto.SelectedIndex = 0;
                Click(form, "button1", DialogResult.OK);
                Assert.Equal("Barcode", Title(dgFields, 0));
                Assert.Equal("'", txtbQuote.Text);
                Assert.Equal(3, cmbSeparateCharto.SelectedIndex);
                // Separator index 3 is saved as FIXED for CSVOUT and is expected to make the
                // nexportLen column visible.
                Assert.True(dgFields.Columns["nexportLen"].Visible);
                Assert.Equal(1, Find<ComboBox>(form, "cmbFileFormatto").SelectedIndex);
                Assert.Equal("FIXED", control.getFileFormatValue("CSVOUT", ClsFileFormatControl.SEPARATER));

                // 生成SQL，设为/清除预设
                TextBox txtbSQL = Find<TextBox>(form, "txtbSQL");
                // With Cancel the prompt changes nothing, so the generated SQL lacks cBarcode.
                // With OK the custom field of cBarcode is set to its own name, giving "cBarcode as
                // cBarcode".
                Assert.Equal(1, Click(form, "btnEgSet", DialogResult.Cancel));
                Click(form, "button2", DialogResult.OK);
                Assert.DoesNotContain("cBarcode", txtbSQL.Text);
                Assert.Equal(1, Click(form, "btnEgSet", DialogResult.OK));
                Assert.Equal("cBarcode", dgFields.Rows[0].Cells["cCustField"].Value);
                Click(form, "button2", DialogResult.OK);
                Assert.StartsWith("select cBarcode as cBarcode,nAmount as nAmount,", txtbSQL.Text);
                Assert.EndsWith(" from goods where dept = '01'", txtbSQL.Text);
                Click(form, "btnCopy", DialogResult.OK);
                Assert.Equal(txtbSQL.Text, Clipboard.GetText());
                // Testing the database connection is expected to show one message box.
                Assert.Equal(1, Click(form, "btnTestDB", DialogResult.OK));
                Click(form, "btnClearSet", DialogResult.OK);
                Assert.Equal("", dgFields.Rows[0].Cells["cCustField"].Value);

                // 排序后双击旗标：切换所点的那一列
                ((DataView)dgFields.DataSource).Sort = "cfieldName desc";
                string sField = dgFields.Rows[0].Cells["cfieldName"].Value.ToString();
                // OnCellDoubleClick is protected, so it is invoked by reflection on cell column 6,
                // row 0. The unchanged field name and the export flag going from Y to N show that
                // the handler toggles the row shown after the descending sort.
                typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(dgFields, new object[] { new DataGridViewCellEventArgs(6, 0) });
                Assert.Equal(sField, dgFields.Rows[0].Cells["cfieldName"].Value);
                Assert.Equal("N", dgFields.Rows[0].Cells["bexportFlag"].Value);
            }
        }

        [Fact]
        public void FolderTabSavesTheDirectoriesToTheConfig()
        {
            // This is the directory expected when the send directory is left empty.
            string sDefaultDir = ClsGlobal.xmlConfigPath + "\\" + ClsGlobal.defaultUsedSoftware;
            using (FrmParameterFile2 form = new FrmParameterFile2())
            {
                form.Show();
                Application.DoEvents();
                TabControl tabControl1 = Find<TabControl>(form, "tabControl1");
                tabControl1.SelectedIndex = 1;
                Find<TextBox>(form, "txtFileSaveDir").Text = "/tmp";
                // The directory chosen through btnSelectDir keeps /tmp, with or without a trailing
                // slash.
                Assert.Equal(1, Click(form, "btnSelectDir", DialogResult.OK));
                Assert.Equal("/tmp", Find<TextBox>(form, "txtFileSaveDir").Text.TrimEnd('/'));
                // Surrounding spaces are expected to be trimmed on save, and the empty send
                // directory is replaced by the default; the saved value is also read back from the
                // config file.
                Find<TextBox>(form, "txtFileSaveDir").Text = " /tmp/scan ";
                Find<TextBox>(form, "txtFileSendDir").Text = "";
                Assert.Equal(1, Click(form, "button4", DialogResult.OK));
            }
            Assert.Equal("/tmp/scan", ClsGlobal.ssFileSaveDir);
            Assert.Equal(sDefaultDir, ClsGlobal.ssFileSendDir);
            Assert.Equal("/tmp/scan", TestDb.ConfigFileValue("ssFileSaveDir"));
        }

        [Fact]
        public void FileFormatValueIsInsertedOnceThenUpdated()
        {
            ClsFileFormatControl control = new ClsFileFormatControl();
            // A parameter that was never stored reads as an empty string.
            Assert.Equal("", control.getFileFormatValue("TXTIN", ClsFileFormatControl.FILETYPE));
            control.updateFileFormatValue("TXTIN", ClsFileFormatControl.FILETYPE, "TXT");
            // The second update replaces the first and keeps the single quote intact, leaving one
            // row for TXTIN.
            control.updateFileFormatValue("TXTIN", ClsFileFormatControl.FILETYPE, "C'SV");
            Assert.Equal("C'SV", control.getFileFormatValue("TXTIN", ClsFileFormatControl.FILETYPE));
            Assert.Equal(1, ClsGlobal.objTempDataConnect.DataQuery("select * from FileFormatValue where param = 'TXTIN'").Rows.Count);
        }

        [Fact]
        public void SqlTakesFlaggedCustomFieldsInIndexOrder()
        {
            ClsFileFormatControl control = new ClsFileFormatControl();
            ClsOleDataHepler helper = ClsGlobal.objTempDataConnect;
            // cBarcode gets import index 2, nAmount index 1, and cBatch has import turned off.
            helper.DataExecute("update FileFormat set cCustField = 'barcode', nimportIndex = 2 where cFileType = 'MSSQL' and cfieldName = 'cBarcode'");
            helper.DataExecute("update FileFormat set cCustField = 'qty', nimportIndex = 1 where cFileType = 'MSSQL' and cfieldName = 'nAmount'");
            helper.DataExecute("update FileFormat set cCustField = 'batch', bimportFlag = 'N' where cFileType = 'MSSQL' and cfieldName = 'cBatch'");
            // The table name is stored under MSSQLDB, and getSQLCommand("MSSQL") uses it in the
            // from clause.
            control.updateFileFormatValue("MSSQLDB", ClsFileFormatControl.TABLENAME, "scan");
            // With false, cBatch is dropped because its bimportFlag is N, and nAmount comes before
            // cBarcode by import index. With true, cBatch returns and the order no longer follows
            // those indexes.
            Assert.Equal("select qty as nAmount,barcode as cBarcode from scan", control.getSQLCommand("MSSQL", false));
            Assert.Equal("select barcode as cBarcode,qty as nAmount,batch as cBatch from scan", control.getSQLCommand("MSSQL", true));
        }
    }
}
