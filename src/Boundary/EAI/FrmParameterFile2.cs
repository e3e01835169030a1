/*
 * Edits the file-format settings for one format type, plus the file save and file send
 * directories, through one shared objFileFormatControl. On load the format-type list may be
 * shortened by system number, and then button1_Click reloads the directories and, while the field
 * tab is shown, calls cmbFileType_SelectedIndexChanged. That handler fills dtData for the field
 * grid and reads the IN, OUT and DB key values into the controls. button4_Click writes back only
 * the settings of the tab that is currently selected. Every lookup turns the cmbFormatType index
 * into the item at the same position in cmbFileTypeParams, and that item is the key prefix.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DBAccess.EAI;

namespace Boundary.EAI
{
    /// <summary>
    /// 特製のFormat
    /// </summary>
    public partial class FrmParameterFile2 : Form
    {
        /// <summary>
        /// The only instance used for reading and writing format values, the field table, SQL text
        /// and defaults, so all handlers work on the same store.
        /// </summary>
        Control.STK.ClsFileFormatControl objFileFormatControl = new Control.STK.ClsFileFormatControl();

        public FrmParameterFile2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the process object on first use and hands back the same instance afterwards; the
        /// Load handler uses the same lazy check, so only one is ever created.
        /// </summary>
        public ClsFormProcess2 getFormProcess()
        {
            if (pClsFormProcess == null)
            {
                pClsFormProcess = new ClsFormProcess2(this, true);
            }
            return pClsFormProcess;
        }
        /// <summary>
        /// Shared between getFormProcess and FrmParameterFile_Load; it stays null until one of them
        /// runs.
        /// </summary>
        private ClsFormProcess2 pClsFormProcess;
        /// <summary>
        /// The field table bound to dgFields for the current format type. It is replaced on each
        /// reload, and button4_Click saves only its changed rows.
        /// </summary>
        private DataTable dtData;
        #region Form基本操作

        /// <summary>
        /// FormLoad處理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmParameterFile_Load(object sender, EventArgs e)
        {
            // Covers the case where no caller asked for the process object before the form loaded.
            if (pClsFormProcess == null)
            {
                pClsFormProcess = new ClsFormProcess2(this, true);
            }

            // tabPage4 is added to tabControl1 first, so index 0 is the field tab, and the
            // button1_Click call below then also reloads the grid.
            tabControl1.SelectedIndex = 0;

            //目前未發行特殊顧客不允許再修改File Type
            if(DBAccess.EAI.ClsGlobal.defaultSystemNo.Equals(DBAccess.EAI.ClsGlobal.defaultSystemNo757) || 
                    DBAccess.EAI.ClsGlobal.defaultSystemNo.Equals(DBAccess.EAI.ClsGlobal.defaultSystemNo767) ||
                    DBAccess.EAI.ClsGlobal.defaultSystemNo.Equals(DBAccess.EAI.ClsGlobal.defaultSystemNo777))
            {

                // Removes items from the end so that the remaining indexes stay valid, which keeps
                // items 0 to 3. With 8 items, indexes 7, 6, 5 and 4 are removed, leaving 0 to 3.
                for (int i = cmbFormatType.Items.Count - 1; i > 3; i--)
                {
                    cmbFormatType.Items.RemoveAt(i);
                }

            }

            if (DBAccess.EAI.ClsGlobal.defaultSystemNo.Equals(DBAccess.EAI.ClsGlobal.defaultSystemNo737) 
                || DBAccess.EAI.ClsGlobal.defaultSystemNo.Equals(DBAccess.EAI.ClsGlobal.defaultSystemNo747))
            {

                // Keeps only items 0 to 2. Because isDB means index >= 2, only one DB-type entry
                // is left on these systems.
                for (int i = cmbFormatType.Items.Count - 1; i > 2; i--)
                {
                    cmbFormatType.Items.RemoveAt(i);
                }

            }


            // Reuses the reload handler so the first display matches a manual reload.
            button1_Click(null, null);
        }

        /// <summary>
        /// Type 0 selects index 2, and any other value selects index 0. Index 2 survives both trims
        /// in Load. Changing SelectedIndex raises SelectedIndexChanged, which reloads the grid and
        /// settings when the index actually changes.
        /// </summary>
        public void setType(int type)
        {
            if (type == 0)
            {
                cmbFormatType.SelectedIndex = 2;  //固定長 
            }
            else
            {
                cmbFormatType.SelectedIndex = 0; //Default為CSV
            }
        }


        public void setTypeBin(int type)
        {
            setType(type);
            // The caller fixes the format type, and the user can no longer switch it.
            cmbFormatType.Enabled = false; //不允許再修改
        }


        #endregion

        #region 按鍵操作

        #region 更新以及創建間掤
       
        /// <summary>
        /// 更新或創建系統參數資訊(顯示上半部顯示設定)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button4_Click(object sender, EventArgs e)
        {
            // Only the settings of the visible tab are saved, so edits on the other tab are not
            // written by this click.
            if (tabControl1.SelectedTab == tabPage3)
            {
                // The order is Freshvalues, then the two directory assignments, then Savevalues,
                // then FreshGlobalValues.
                Control.STK.ClsParameterControl.Freshvalues();
                // The trimmed text is written back into the box so the user sees the value that is
                // saved.
                txtFileSaveDir.Text = txtFileSaveDir.Text.Trim();
                if (txtFileSaveDir.Text.Length > 0)
                {
                    Control.STK.ClsParameterControl.ssFileSaveDir = txtFileSaveDir.Text.Trim();
                }
                else
                {
                    // An empty box falls back to xmlConfigPath\defaultUsedSoftware, the same
                    // default used by button1_Click and both folder pickers.
                    Control.STK.ClsParameterControl.ssFileSaveDir = DBAccess.EAI.ClsGlobal.xmlConfigPath + @"\" + DBAccess.EAI.ClsGlobal.defaultUsedSoftware;
                }

                if (txtFileSendDir.Text.Trim().Length > 0)
                {
                    Control.STK.ClsParameterControl.ssFileSendDir = txtFileSendDir.Text.Trim();
                }
                else
                {
                    Control.STK.ClsParameterControl.ssFileSendDir = DBAccess.EAI.ClsGlobal.xmlConfigPath + @"\" + DBAccess.EAI.ClsGlobal.defaultUsedSoftware;
                }


                try
                {
                    // On an exception the failure message is shown and the method returns before
                    // the success message, while finally still restores the cursor.
                    Cursor.Current = Cursors.WaitCursor;
                    Control.STK.ClsParameterControl.Savevalues();
                    Control.STK.ClsParameterControl.FreshGlobalValues();
                }
                catch (Exception ex)
                {
                    ClsFormInfo.ShowSaveFail(this, ex);
                    return;
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }

                ClsFormInfo.ShowEditSuccess(this);
            }
            else if (tabControl1.SelectedTab == tabPage4) //特殊File Type Setting
            {
                // With no format type selected, nothing on this tab is saved.
                if (cmbFormatType.SelectedIndex < 0) return;

                // This is a positional mapping, so cmbFormatType and cmbFileTypeParams must keep
                // their items in the same order. If the prefix is P, the settings go under the
                // keys PIN, POUT and PDB.
                string fileTypeparams = cmbFileTypeParams.Items[cmbFormatType.SelectedIndex].ToString();
                string fileTypeinparams = fileTypeparams + "IN";
                string fileTypeoutparams = fileTypeparams + "OUT";

                // cmbFileTypeFrom is a DropDownList, so Text is the selected item's text, or empty
                // when nothing is selected.
                string value = cmbFileTypeFrom.Text;

                objFileFormatControl.updateFileFormatValue(fileTypeinparams, Control.STK.ClsFileFormatControl.FILETYPE, value);

                // A picked entry is stored as the item at the same index in cmbSeparateChar, which
                // serves as the value table. A typed entry that matches no item is stored as
                // typed.
                if (cmbSeparateCharFrom.SelectedIndex >= 0)
                {
                    value = cmbSeparateChar.Items[cmbSeparateCharFrom.SelectedIndex].ToString();
                }
                else
                {
                    value = cmbSeparateCharFrom.Text;
                }
                objFileFormatControl.updateFileFormatValue(fileTypeinparams, Control.STK.ClsFileFormatControl.SEPARATER, value);
                
                // Flags are stored as "Y" or "N", and the loader treats anything other than "Y" as
                // unchecked.
                value = ckbhasTitleFrom.Checked ? "Y" : "N";

                objFileFormatControl.updateFileFormatValue(fileTypeinparams, Control.STK.ClsFileFormatControl.HASTITLE, value);

                //================================================

                value = cmbFileFormatto.Text;

                // The OUT settings below follow the same key pattern as IN, with the prefix plus
                // "OUT".
                objFileFormatControl.updateFileFormatValue(fileTypeoutparams, Control.STK.ClsFileFormatControl.FILETYPE, value);

                // This uses the same index-to-value lookup through cmbSeparateChar as the input
                // separator.
                if (cmbSeparateCharto.SelectedIndex >= 0)
                {
                    value = cmbSeparateChar.Items[cmbSeparateCharto.SelectedIndex].ToString();
                }
                else
                {
                    value = cmbSeparateCharto.Text;
                }
                objFileFormatControl.updateFileFormatValue(fileTypeoutparams, Control.STK.ClsFileFormatControl.SEPARATER, value);

                value = ckbhasTitleto.Checked ? "Y" : "N";

                objFileFormatControl.updateFileFormatValue(fileTypeoutparams, Control.STK.ClsFileFormatControl.HASTITLE, value);

                // The quote and fixed-separator texts are saved as typed, without trimming, and an
                // empty box stores an empty value.
                value = txtbQuote.Text;

                objFileFormatControl.updateFileFormatValue(fileTypeoutparams, Control.STK.ClsFileFormatControl.QUOTE, value);

                value = ckbNumberExcept.Checked ? "Y" : "N";

                objFileFormatControl.updateFileFormatValue(fileTypeoutparams, Control.STK.ClsFileFormatControl.NUMBEREXCEPT, value);

                value = ckbAllowEmpty.Checked ? "Y" : "N";

                objFileFormatControl.updateFileFormatValue(fileTypeoutparams, Control.STK.ClsFileFormatControl.ALLOWNULL, value);

                value = txtbFixedSEPARATER.Text;

                objFileFormatControl.updateFileFormatValue(fileTypeoutparams, Control.STK.ClsFileFormatControl.FIXEDSEPARATER, value);

                // The number-digit value is the selected item's text, which the loader finds again
                // with IndexOf.
                value = cmbNumberDigit.Text;

                objFileFormatControl.updateFileFormatValue(fileTypeoutparams, Control.STK.ClsFileFormatControl.NUMBERDIGIT, value);

                //SQL Select
                fileTypeparams = fileTypeparams + "DB";
                // The prefix was extended with "DB" on the line above, so the table name and
                // condition land under PDB.
                value = txtbTABLENAME.Text;
                objFileFormatControl.updateFileFormatValue(fileTypeparams, Control.STK.ClsFileFormatControl.TABLENAME, value);
                value = txtbCONDITION.Text;
                objFileFormatControl.updateFileFormatValue(fileTypeparams, Control.STK.ClsFileFormatControl.CONDITION, value);

                // If the grid was never loaded, the key values above are still written, but no
                // success message is shown.
                if (dtData == null) return;
                // GetChanges returns only added, modified or deleted rows, or null when there are
                // none. In that case the success message is shown without any row update.
                DataTable dtChange = dtData.GetChanges();

                if (dtChange != null)
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;


                        // Rows are written one at a time, so an exception stops the loop and the
                        // rows after it are not written.
                        foreach (DataRow drData in dtChange.Rows)
                        {
                            objFileFormatControl.updateFileFormat(drData);
                        }
                    }
                    catch (Exception ex)
                    {
                        ClsFormInfo.ShowSaveFail(this, ex);
                        return;
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }


                ClsFormInfo.ShowEditSuccess(this);
            }

        }
        #endregion
        #region 關閉表格程式
        /// <summary>
        /// 關閉程式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button3_Click(object sender, EventArgs e)
        {
            // button3 also has DialogResult.Cancel, so a modal caller receives Cancel.
            Close();
        }
        #endregion
        #region 清除原有資訊從資料庫重新撈取
        /// <summary>
        /// 清除原有資訊從資料庫重新撈取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            


            // The displayed directories come from ClsGlobal, and an empty value shows the same
            // default path that a save with an empty box would store.
            string fileSaveDir = DBAccess.EAI.ClsGlobal.ssFileSaveDir;
            if (fileSaveDir.Length == 0)
            {
                fileSaveDir = DBAccess.EAI.ClsGlobal.xmlConfigPath + @"\" + DBAccess.EAI.ClsGlobal.defaultUsedSoftware;
            }
            txtFileSaveDir.Text = fileSaveDir;

            fileSaveDir = DBAccess.EAI.ClsGlobal.ssFileSendDir;
            if (fileSaveDir.Length == 0)
            {
                fileSaveDir = DBAccess.EAI.ClsGlobal.xmlConfigPath + @"\" + DBAccess.EAI.ClsGlobal.defaultUsedSoftware;
            }
            txtFileSendDir.Text = fileSaveDir;


            // The grid and format settings reload only when the field tab is active, so a reload
            // from the directory tab leaves them as they are.
            if (tabControl1.SelectedTab == tabPage4)
            {
                cmbFileType_SelectedIndexChanged(null, null);
            }
        }
        #endregion
        #region Server/PC DIR，File Send Dir
        private void btnSelectDir_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current box text, or at the default path when the box is
            // empty.
            if (txtFileSaveDir.Text.Length > 0)
            {
                folderBrowserDialog1.SelectedPath = txtFileSaveDir.Text;
            }
            else
            {
                folderBrowserDialog1.SelectedPath = DBAccess.EAI.ClsGlobal.xmlConfigPath + @"\" + DBAccess.EAI.ClsGlobal.defaultUsedSoftware;
            }
            
           
            DialogResult dlgresult = folderBrowserDialog1.ShowDialog();

            // A cancelled dialog leaves the box unchanged.
            if (dlgresult == DialogResult.OK)
            {

                txtFileSaveDir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void btnSelectDir2_Click(object sender, EventArgs e)
        {
            // This is the same picker logic applied to the send directory, and it shares
            // folderBrowserDialog1.
            if (txtFileSendDir.Text.Length > 0)
            {
                folderBrowserDialog1.SelectedPath = txtFileSendDir.Text;
            }
            else
            {
                folderBrowserDialog1.SelectedPath = DBAccess.EAI.ClsGlobal.xmlConfigPath + @"\" + DBAccess.EAI.ClsGlobal.defaultUsedSoftware;
            }


            DialogResult dlgresult = folderBrowserDialog1.ShowDialog();

            if (dlgresult == DialogResult.OK)
            {

                txtFileSendDir.Text = folderBrowserDialog1.SelectedPath;
            }
        }
        #endregion
        #region 顯示設定下面變為灰色
        private void rdbText_CheckedChanged(object sender, EventArgs e)
        {
            
        }
        #endregion
        #region 與刪除出力訂單資料時 Confirm設定關連
        private void ckbisDeleteExport_CheckedChanged(object sender, EventArgs e)
        {
            // Checking delete-export also checks the confirm box and enables it, while unchecking
            // it clears and disables confirm, so confirm can never stay on by itself.
            ckbisConfirminDelete.Checked = ckbisDeleteExport.Checked;
            ckbisConfirminDelete.Enabled = ckbisDeleteExport.Checked;
        }
        #endregion
        #region 建立關聯
        /// <summary>
        /// 特殊File Format 設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbFileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also guards the direct calls from button1_Click and the default buttons.
            if (cmbFormatType.SelectedIndex < 0) return;


            // This uses the same positional prefix lookup as saving, and the prefix is reused
            // below for the IN, OUT and DB keys.
            string fileType = cmbFileTypeParams.Items[cmbFormatType.SelectedIndex].ToString();
            dtData = objFileFormatControl.getFileFormat(fileType);
            // Automatic columns are turned off, so only the designer columns appear, each bound
            // through its DataPropertyName.
            dgFields.AutoGenerateColumns = false;
            dgFields.DataSource = dtData.DefaultView;

            string fileTypeinparams = fileType + "IN";
            string fileTypeoutparams = fileType + "OUT";

            //取得IN的設定資料
            fileType = objFileFormatControl.getFileFormatValue(fileTypeinparams, Control.STK.ClsFileFormatControl.FILETYPE);

            // IndexOf returns -1 when the stored value is not in the list, which clears the
            // selection instead of failing.
            cmbFileTypeFrom.SelectedIndex = cmbFileTypeFrom.Items.IndexOf(fileType);

            fileType = objFileFormatControl.getFileFormatValue(fileTypeinparams, Control.STK.ClsFileFormatControl.SEPARATER);

            // The stored separator is looked up in cmbSeparateChar, and its index then selects the
            // same position in cmbSeparateCharFrom. For example, a value that matches item 3
            // selects index 3, which is the case that shows nimportLen.
            cmbSeparateChar.SelectedIndex = cmbSeparateChar.Items.IndexOf(fileType);

            if (cmbSeparateChar.SelectedIndex < 0)
            {
                // A value that is not in the list is shown as free text.
                cmbSeparateCharFrom.Text = fileType;
            }
            else
            {
                cmbSeparateCharFrom.SelectedIndex = cmbSeparateChar.SelectedIndex;
            }


            fileType = objFileFormatControl.getFileFormatValue(fileTypeinparams, Control.STK.ClsFileFormatControl.HASTITLE);

            ckbhasTitleFrom.Checked = fileType.Equals("Y");
            
            //============================

            //取得OUT的設定資料
            fileType = objFileFormatControl.getFileFormatValue(fileTypeoutparams, Control.STK.ClsFileFormatControl.FILETYPE);

            cmbFileFormatto.SelectedIndex = cmbFileFormatto.Items.IndexOf(fileType);

            fileType = objFileFormatControl.getFileFormatValue(fileTypeoutparams, Control.STK.ClsFileFormatControl.SEPARATER);

            // cmbSeparateChar is reused as the lookup for OUT and overwrites the selection left by
            // the IN lookup.
            cmbSeparateChar.SelectedIndex = cmbSeparateChar.Items.IndexOf(fileType);

            if (cmbSeparateChar.SelectedIndex < 0)
            {
                cmbSeparateCharto.Text = fileType;
            }
            else
            {
                cmbSeparateCharto.SelectedIndex = cmbSeparateChar.SelectedIndex;
            }


            fileType = objFileFormatControl.getFileFormatValue(fileTypeoutparams, Control.STK.ClsFileFormatControl.HASTITLE);

            ckbhasTitleto.Checked = fileType.Equals("Y");

            
            fileType = objFileFormatControl.getFileFormatValue(fileTypeoutparams, Control.STK.ClsFileFormatControl.QUOTE);

            txtbQuote.Text = fileType;            


            fileType = objFileFormatControl.getFileFormatValue(fileTypeoutparams, Control.STK.ClsFileFormatControl.NUMBEREXCEPT);

            ckbNumberExcept.Checked = fileType.Equals("Y");


            fileType = objFileFormatControl.getFileFormatValue(fileTypeoutparams, Control.STK.ClsFileFormatControl.ALLOWNULL);

            ckbAllowEmpty.Checked = fileType.Equals("Y");


            fileType = objFileFormatControl.getFileFormatValue(fileTypeoutparams, Control.STK.ClsFileFormatControl.FIXEDSEPARATER);

            txtbFixedSEPARATER.Text = fileType;




            fileType = objFileFormatControl.getFileFormatValue(fileTypeoutparams, Control.STK.ClsFileFormatControl.NUMBERDIGIT);

            // A digit value that is not among the list items leaves the selection cleared.
            cmbNumberDigit.SelectedIndex = cmbNumberDigit.Items.IndexOf(fileType);

            // The prefix is rebuilt here because fileType was overwritten by the value reads
            // above.
            fileTypeoutparams = cmbFileTypeParams.Items[cmbFormatType.SelectedIndex].ToString() + "DB";


            fileType = objFileFormatControl.getFileFormatValue(fileTypeoutparams, Control.STK.ClsFileFormatControl.TABLENAME);

            txtbTABLENAME.Text = fileType;

            fileType = objFileFormatControl.getFileFormatValue(fileTypeoutparams, Control.STK.ClsFileFormatControl.CONDITION);

            txtbCONDITION.Text = fileType;


            // Whether a type counts as DB depends only on its position. Indexes 0 and 1 are
            // non-DB, and index 2 and above are DB.
            bool isDB = cmbFormatType.SelectedIndex >= 2;

            lblCONDITION.Visible = isDB;
            txtbCONDITION.Visible = isDB;
            txtbSQL.Text = "";

            // DB types show the input group (groupBox4) and hide the output group (groupBox5),
            // while other types do the reverse. Saving still writes both sets of keys.
            groupBox4.Visible = isDB;
            groupBox5.Visible = !isDB;

            dgFields.Columns["bimportFlag"].Visible = isDB;
            dgFields.Columns["nimportIndex"].Visible = isDB;

            // nimportLen is shown only for DB types whose input separator index is 3. The same
            // rule is repeated in cmbSeparateCharFrom_SelectedIndexChanged.
            dgFields.Columns["nimportLen"].Visible = isDB && cmbSeparateCharFrom.SelectedIndex == 3;

            //Output Format 不為Text或固定長時不可設定
            dgFields.Columns["bexportFlag"].Visible = !isDB;
            dgFields.Columns["nexportIndex"].Visible = !isDB;
            // nexportLen is shown for non-DB types with output separator index 3, or for any DB
            // type on system 8848. Keep this in step with cmbSeparateCharto_SelectedIndexChanged.
            dgFields.Columns["nexportLen"].Visible = (!isDB && cmbSeparateCharto.SelectedIndex == 3) ||
                  (isDB && (DBAccess.EAI.ClsGlobal.defaultSystemNo.Equals(DBAccess.EAI.ClsGlobal.defaultSystemNo8848)));
            // The format-string column is hidden for DB types and for the OBM777 customer.
            dgFields.Columns["cFormatStr"].Visible = !isDB && (!DBAccess.EAI.ClsGlobal.defaultCustomer.Equals(DBAccess.EAI.ClsGlobal.defaultCustomerOBM777));

            //CSV Database Type : 不可顯示DataBase Setting
            groupBox1.Visible = DBAccess.EAI.ClsGlobal.isInsertSoftwareDB && 
                (!isDB || !DBAccess.EAI.ClsGlobal.defaultSystemNo.Equals(DBAccess.EAI.ClsGlobal.defaultSystemNo747))
                && cmbFormatType.SelectedIndex != 1;
            // groupBox1 is shown only when isInsertSoftwareDB is set, the type is not index 1, and
            // the case is not a DB type on system 747. The cCustField column follows its
            // visibility.
            dgFields.Columns["cCustField"].Visible = groupBox1.Visible;

            // Both default buttons also require defaultShowDBSetting.
            btnEgSet.Visible = groupBox1.Visible && DBAccess.EAI.ClsGlobal.defaultShowDBSetting;
            btnClearSet.Visible = groupBox1.Visible && DBAccess.EAI.ClsGlobal.defaultShowDBSetting;

        }

        private void dgFields_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }
        #endregion
        private void dgFields_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // Only int-typed cells are handled, and all other types use the grid's normal parsing.
            if (e.DesiredType == typeof(int))
            {
                int value = 0;
                try
                {
                    // Text is parsed as a double and then rounded by Convert.ToInt32, which rounds
                    // halves to even. For example, "3.7" gives 4, "2.5" gives 2 and "3.5" gives 4.
                    // A null value, non-numeric text or a value outside the int range ends in the
                    // catch and becomes "0".
                    value = Convert.ToInt32(double.Parse(e.Value.ToString()));
                }
                catch
                {
                    value = 0;
                }
                e.Value = value.ToString();
                e.ParsingApplied = true;
            }
        }
        #region DataBase 欄位控制
        /// <summary>
        /// 起始欄位控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            if (cmbFormatType.SelectedIndex < 0) return;

            // DB types get getSQLCommand for their prefix, and non-DB types get
            // getEXPORTSQLCommand(null). The result goes into the read-only txtbSQL for copying or
            // testing.
            if (cmbFormatType.SelectedIndex >= 2)
            {
                txtbSQL.Text = objFileFormatControl.getSQLCommand(cmbFileTypeParams.Items[cmbFormatType.SelectedIndex].ToString(), false);
            }
            else
            {
                txtbSQL.Text = objFileFormatControl.getEXPORTSQLCommand(null);
            }
        }

        private void cmbSeparateCharto_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This recomputes only the nexportLen column when the output separator changes, using
            // the same rule as the full reload.
            bool isDB = cmbFormatType.SelectedIndex >= 2;
            dgFields.Columns["nexportLen"].Visible = (!isDB && cmbSeparateCharto.SelectedIndex == 3) ||
                  (isDB && (DBAccess.EAI.ClsGlobal.defaultSystemNo.Equals(DBAccess.EAI.ClsGlobal.defaultSystemNo8848)));
        }
        //起始分隔符
        private void cmbSeparateCharFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This recomputes only the nimportLen column when the input separator changes.
            bool isDB = cmbFormatType.SelectedIndex >= 2;
            dgFields.Columns["nimportLen"].Visible = isDB && cmbSeparateCharFrom.SelectedIndex == 3;
        }

        /// <summary>
        /// The designer wires both CellClick and CellDoubleClick to this handler, so a single click
        /// already toggles a flag cell.
        /// </summary>
        private void dgFields_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the header row, and the null check covers a grid that was never
            // loaded.
            if (e.RowIndex < 0 || dtData == null) return;

             if (e.ColumnIndex == bimportFlag.Index || e.ColumnIndex == bexportFlag.Index)
            {
                string fieldName = string.Empty;
                if (e.ColumnIndex == bimportFlag.Index)
                {
                    fieldName = "bimportFlag";
                }
                else
                {
                    fieldName = "bexportFlag";
                }

               
                // The row is read through DefaultView so that the grid row index matches the bound
                // view. Any value other than "Y", including an empty value, becomes "Y".
                string fieldValue = dtData.DefaultView[e.RowIndex].Row[fieldName].ToString();

                if (fieldValue.Equals("Y")) fieldValue = "N";
               else fieldValue = "Y";

               dtData.DefaultView[e.RowIndex].Row[fieldName] = fieldValue;

                // Rebinding makes the grid redraw the value that was changed in the table.
                dgFields.DataSource = dtData.DefaultView;
            }
        }


        //設定Default設定值
        private void btnEgSet_Click(object sender, EventArgs e)
        {

            // The user must confirm before the stored defaults are changed.
            DialogResult result = ClsFormInfo.ShowConfirm(this, TOTA.Properties.CommResource.rsSetDBDefault);
            if (result != DialogResult.OK) return;


            if (cmbFormatType.SelectedIndex < 0) return;

            string fileType = cmbFileTypeParams.Items[cmbFormatType.SelectedIndex].ToString();
            objFileFormatControl.useFileFormatDefaultSetting(fileType);

            // The reload replaces everything on screen, including any edits that were not saved.
            cmbFileType_SelectedIndexChanged(null, null);
        }
        //清除Default設定值
        private void btnClearSet_Click(object sender, EventArgs e)
        {

            DialogResult result = ClsFormInfo.ShowConfirm(this, TOTA.Properties.CommResource.rsClearDBDefault);
            if (result != DialogResult.OK) return;


            if (cmbFormatType.SelectedIndex < 0) return;

            string fileType = cmbFileTypeParams.Items[cmbFormatType.SelectedIndex].ToString();
            objFileFormatControl.clearFileFormatDefaultSetting(fileType);

            cmbFileType_SelectedIndexChanged(null, null);
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // This copies the generated SQL shown by button2_Click.
            Clipboard.SetText(txtbSQL.Text, TextDataFormat.Text);
        }

        //Import DataBase Test SQL
        private void btnTestDB_Click(object sender, EventArgs e)
        {
            // Nothing is tested until button2_Click has generated SQL.
            if (txtbSQL.Text.Length == 0) return;

            if (DBAccess.EAI.ClsGlobal.objDataConnect == null)
            {
                // The connection object is created once and kept in ClsGlobal, so later tests
                // reuse it.
                DBAccess.EAI.ClsGlobal.objDataConnect = new ClsDataConnect("connectionstring");
                if (DBAccess.EAI.ClsGlobal.objDataConnect == null)
                {
                    ClsFormInfo.ShowError(this, TOTA.Properties.Resources.rsConnectDBFail);
                    return;
                   
                }
            }

            
            DBAccess.EAI.ClsGlobal.objDataConnect.OpenConnection();

            // A null DataSet is treated as failure, and any non-null result counts as success,
            // even with no rows.
            DataSet dsData = DBAccess.EAI.ClsGlobal.objDataConnect.DataQuery(txtbSQL.Text);

            if (dsData == null)
            {
                ClsFormInfo.ShowError(this, TOTA.Properties.Resources.rsTestSQLFailed);
                return;
            }


            ClsFormInfo.ShowInformation(this, TOTA.Properties.Resources.rsTestSQLSuccess);
        }
        #endregion
        #endregion
    }
}
