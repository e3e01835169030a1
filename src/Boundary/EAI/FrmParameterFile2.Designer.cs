namespace Boundary.EAI
{
    partial class FrmParameterFile2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmParameterFile2));
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgFields = new System.Windows.Forms.DataGridView();
            this.cfieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cdisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bimportFlag = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.nimportIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nimportLen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bexportFlag = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.nexportIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nexportLen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFormatStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCustField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nseqno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bdisplayFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bDataFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bisNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnTestDB = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnClearSet = new System.Windows.Forms.Button();
            this.btnEgSet = new System.Windows.Forms.Button();
            this.txtbSQL = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.txtbCONDITION = new System.Windows.Forms.TextBox();
            this.lblCONDITION = new System.Windows.Forms.Label();
            this.txtbTABLENAME = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbNumberDigit = new System.Windows.Forms.ComboBox();
            this.txtbFixedSEPARATER = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtbQuote = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ckbNumberExcept = new System.Windows.Forms.CheckBox();
            this.ckbhasTitleto = new System.Windows.Forms.CheckBox();
            this.ckbisConfirminDelete = new System.Windows.Forms.CheckBox();
            this.cmbSeparateCharto = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ckbAllowEmpty = new System.Windows.Forms.CheckBox();
            this.gpbExportType = new System.Windows.Forms.GroupBox();
            this.rdnCount = new System.Windows.Forms.RadioButton();
            this.rdnAll = new System.Windows.Forms.RadioButton();
            this.ckbisDeleteExport = new System.Windows.Forms.CheckBox();
            this.cmbFileFormatto = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbSeparateChar = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ckbhasTitleFrom = new System.Windows.Forms.CheckBox();
            this.cmbFileTypeFrom = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbSeparateCharFrom = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbFileTypeParams = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbFormatType = new System.Windows.Forms.ComboBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btnSelectDir2 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txtFileSendDir = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnSelectDir = new System.Windows.Forms.Button();
            this.txtFileSaveDir = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.panel1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgFields)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.gpbExportType.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // button1
            // 
            this.button1.AccessibleDescription = null;
            this.button1.AccessibleName = null;
            resources.ApplyResources(this.button1, "button1");
            this.button1.BackgroundImage = null;
            this.button1.Font = null;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button4
            // 
            this.button4.AccessibleDescription = null;
            this.button4.AccessibleName = null;
            resources.ApplyResources(this.button4, "button4");
            this.button4.BackgroundImage = null;
            this.button4.Font = null;
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.AccessibleDescription = null;
            this.button3.AccessibleName = null;
            resources.ApplyResources(this.button3, "button3");
            this.button3.BackgroundImage = null;
            this.button3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button3.Font = null;
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "eeeeee3.bmp");
            this.imageList1.Images.SetKeyName(1, "eeeeee6.bmp");
            this.imageList1.Images.SetKeyName(2, "eeeeee5.bmp");
            this.imageList1.Images.SetKeyName(3, "eeeeee.bmp");
            this.imageList1.Images.SetKeyName(4, "eeeeee4.bmp");
            // 
            // folderBrowserDialog1
            // 
            resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
            // 
            // tabPage4
            // 
            this.tabPage4.AccessibleDescription = null;
            this.tabPage4.AccessibleName = null;
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.BackgroundImage = null;
            this.tabPage4.Controls.Add(this.panel2);
            this.tabPage4.Controls.Add(this.groupBox1);
            this.tabPage4.Controls.Add(this.groupBox2);
            this.tabPage4.Font = null;
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = null;
            this.panel2.Controls.Add(this.dgFields);
            this.panel2.Font = null;
            this.panel2.Name = "panel2";
            // 
            // dgFields
            // 
            this.dgFields.AccessibleDescription = null;
            this.dgFields.AccessibleName = null;
            this.dgFields.AllowUserToAddRows = false;
            this.dgFields.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dgFields, "dgFields");
            this.dgFields.BackgroundImage = null;
            this.dgFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgFields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cfieldName,
            this.cdisplayName,
            this.ctitle,
            this.bimportFlag,
            this.nimportIndex,
            this.nimportLen,
            this.bexportFlag,
            this.nexportIndex,
            this.nexportLen,
            this.cFormatStr,
            this.cCustField,
            this.nseqno,
            this.ctype,
            this.bdisplayFlag,
            this.bDataFlag,
            this.bisNumber});
            this.dgFields.Font = null;
            this.dgFields.Name = "dgFields";
            this.dgFields.RowTemplate.Height = 23;
            this.dgFields.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgFields_CellDoubleClick);
            this.dgFields.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgFields_CellDoubleClick);
            // 
            // cfieldName
            // 
            this.cfieldName.DataPropertyName = "cfieldName";
            resources.ApplyResources(this.cfieldName, "cfieldName");
            this.cfieldName.Name = "cfieldName";
            this.cfieldName.ReadOnly = true;
            this.cfieldName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cdisplayName
            // 
            this.cdisplayName.DataPropertyName = "cdisplayName";
            resources.ApplyResources(this.cdisplayName, "cdisplayName");
            this.cdisplayName.Name = "cdisplayName";
            this.cdisplayName.ReadOnly = true;
            this.cdisplayName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ctitle
            // 
            this.ctitle.DataPropertyName = "ctitle";
            resources.ApplyResources(this.ctitle, "ctitle");
            this.ctitle.MaxInputLength = 16;
            this.ctitle.Name = "ctitle";
            this.ctitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // bimportFlag
            // 
            this.bimportFlag.DataPropertyName = "bimportFlag";
            resources.ApplyResources(this.bimportFlag, "bimportFlag");
            this.bimportFlag.Items.AddRange(new object[] {
            "Y",
            "N"});
            this.bimportFlag.Name = "bimportFlag";
            // 
            // nimportIndex
            // 
            this.nimportIndex.DataPropertyName = "nimportIndex";
            resources.ApplyResources(this.nimportIndex, "nimportIndex");
            this.nimportIndex.MaxInputLength = 2;
            this.nimportIndex.Name = "nimportIndex";
            this.nimportIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // nimportLen
            // 
            this.nimportLen.DataPropertyName = "nimportLen";
            resources.ApplyResources(this.nimportLen, "nimportLen");
            this.nimportLen.Name = "nimportLen";
            this.nimportLen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // bexportFlag
            // 
            this.bexportFlag.DataPropertyName = "bexportFlag";
            resources.ApplyResources(this.bexportFlag, "bexportFlag");
            this.bexportFlag.Items.AddRange(new object[] {
            "Y",
            "N"});
            this.bexportFlag.Name = "bexportFlag";
            // 
            // nexportIndex
            // 
            this.nexportIndex.DataPropertyName = "nexportIndex";
            resources.ApplyResources(this.nexportIndex, "nexportIndex");
            this.nexportIndex.Name = "nexportIndex";
            this.nexportIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // nexportLen
            // 
            this.nexportLen.DataPropertyName = "nexportLen";
            resources.ApplyResources(this.nexportLen, "nexportLen");
            this.nexportLen.MaxInputLength = 2;
            this.nexportLen.Name = "nexportLen";
            this.nexportLen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cFormatStr
            // 
            this.cFormatStr.DataPropertyName = "cFormatStr";
            resources.ApplyResources(this.cFormatStr, "cFormatStr");
            this.cFormatStr.Name = "cFormatStr";
            this.cFormatStr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cCustField
            // 
            this.cCustField.DataPropertyName = "cCustField";
            resources.ApplyResources(this.cCustField, "cCustField");
            this.cCustField.MaxInputLength = 30;
            this.cCustField.Name = "cCustField";
            this.cCustField.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // nseqno
            // 
            this.nseqno.DataPropertyName = "nseqno";
            resources.ApplyResources(this.nseqno, "nseqno");
            this.nseqno.Name = "nseqno";
            this.nseqno.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ctype
            // 
            this.ctype.DataPropertyName = "ctype";
            resources.ApplyResources(this.ctype, "ctype");
            this.ctype.Name = "ctype";
            this.ctype.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // bdisplayFlag
            // 
            this.bdisplayFlag.DataPropertyName = "bdisplayFlag";
            resources.ApplyResources(this.bdisplayFlag, "bdisplayFlag");
            this.bdisplayFlag.Name = "bdisplayFlag";
            this.bdisplayFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // bDataFlag
            // 
            this.bDataFlag.DataPropertyName = "bDataFlag";
            resources.ApplyResources(this.bDataFlag, "bDataFlag");
            this.bDataFlag.Name = "bDataFlag";
            this.bDataFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // bisNumber
            // 
            this.bisNumber.DataPropertyName = "bisNumber";
            resources.ApplyResources(this.bisNumber, "bisNumber");
            this.bisNumber.Name = "bisNumber";
            this.bisNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.btnTestDB);
            this.groupBox1.Controls.Add(this.btnCopy);
            this.groupBox1.Controls.Add(this.btnClearSet);
            this.groupBox1.Controls.Add(this.btnEgSet);
            this.groupBox1.Controls.Add(this.txtbSQL);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.txtbCONDITION);
            this.groupBox1.Controls.Add(this.lblCONDITION);
            this.groupBox1.Controls.Add(this.txtbTABLENAME);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnTestDB
            // 
            this.btnTestDB.AccessibleDescription = null;
            this.btnTestDB.AccessibleName = null;
            resources.ApplyResources(this.btnTestDB, "btnTestDB");
            this.btnTestDB.BackgroundImage = null;
            this.btnTestDB.Font = null;
            this.btnTestDB.Name = "btnTestDB";
            this.btnTestDB.UseVisualStyleBackColor = true;
            this.btnTestDB.Click += new System.EventHandler(this.btnTestDB_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.AccessibleDescription = null;
            this.btnCopy.AccessibleName = null;
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.BackgroundImage = null;
            this.btnCopy.Font = null;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnClearSet
            // 
            this.btnClearSet.AccessibleDescription = null;
            this.btnClearSet.AccessibleName = null;
            resources.ApplyResources(this.btnClearSet, "btnClearSet");
            this.btnClearSet.BackgroundImage = null;
            this.btnClearSet.Font = null;
            this.btnClearSet.Name = "btnClearSet";
            this.btnClearSet.UseVisualStyleBackColor = true;
            this.btnClearSet.Click += new System.EventHandler(this.btnClearSet_Click);
            // 
            // btnEgSet
            // 
            this.btnEgSet.AccessibleDescription = null;
            this.btnEgSet.AccessibleName = null;
            resources.ApplyResources(this.btnEgSet, "btnEgSet");
            this.btnEgSet.BackgroundImage = null;
            this.btnEgSet.Font = null;
            this.btnEgSet.Name = "btnEgSet";
            this.btnEgSet.UseVisualStyleBackColor = true;
            this.btnEgSet.Click += new System.EventHandler(this.btnEgSet_Click);
            // 
            // txtbSQL
            // 
            this.txtbSQL.AccessibleDescription = null;
            this.txtbSQL.AccessibleName = null;
            resources.ApplyResources(this.txtbSQL, "txtbSQL");
            this.txtbSQL.BackgroundImage = null;
            this.txtbSQL.Font = null;
            this.txtbSQL.Name = "txtbSQL";
            this.txtbSQL.ReadOnly = true;
            // 
            // button2
            // 
            this.button2.AccessibleDescription = null;
            this.button2.AccessibleName = null;
            resources.ApplyResources(this.button2, "button2");
            this.button2.BackgroundImage = null;
            this.button2.Font = null;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // txtbCONDITION
            // 
            this.txtbCONDITION.AccessibleDescription = null;
            this.txtbCONDITION.AccessibleName = null;
            resources.ApplyResources(this.txtbCONDITION, "txtbCONDITION");
            this.txtbCONDITION.BackgroundImage = null;
            this.txtbCONDITION.Font = null;
            this.txtbCONDITION.Name = "txtbCONDITION";
            // 
            // lblCONDITION
            // 
            this.lblCONDITION.AccessibleDescription = null;
            this.lblCONDITION.AccessibleName = null;
            resources.ApplyResources(this.lblCONDITION, "lblCONDITION");
            this.lblCONDITION.Font = null;
            this.lblCONDITION.Name = "lblCONDITION";
            // 
            // txtbTABLENAME
            // 
            this.txtbTABLENAME.AccessibleDescription = null;
            this.txtbTABLENAME.AccessibleName = null;
            resources.ApplyResources(this.txtbTABLENAME, "txtbTABLENAME");
            this.txtbTABLENAME.BackgroundImage = null;
            this.txtbTABLENAME.Font = null;
            this.txtbTABLENAME.Name = "txtbTABLENAME";
            // 
            // label10
            // 
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Font = null;
            this.label10.Name = "label10";
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.cmbSeparateChar);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.cmbFileTypeParams);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.cmbFormatType);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.AccessibleDescription = null;
            this.groupBox5.AccessibleName = null;
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.BackgroundImage = null;
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.cmbNumberDigit);
            this.groupBox5.Controls.Add(this.txtbFixedSEPARATER);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.txtbQuote);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.ckbNumberExcept);
            this.groupBox5.Controls.Add(this.ckbhasTitleto);
            this.groupBox5.Controls.Add(this.ckbisConfirminDelete);
            this.groupBox5.Controls.Add(this.cmbSeparateCharto);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.ckbAllowEmpty);
            this.groupBox5.Controls.Add(this.gpbExportType);
            this.groupBox5.Controls.Add(this.ckbisDeleteExport);
            this.groupBox5.Controls.Add(this.cmbFileFormatto);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Font = null;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // label11
            // 
            this.label11.AccessibleDescription = null;
            this.label11.AccessibleName = null;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Font = null;
            this.label11.Name = "label11";
            // 
            // cmbNumberDigit
            // 
            this.cmbNumberDigit.AccessibleDescription = null;
            this.cmbNumberDigit.AccessibleName = null;
            resources.ApplyResources(this.cmbNumberDigit, "cmbNumberDigit");
            this.cmbNumberDigit.BackgroundImage = null;
            this.cmbNumberDigit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNumberDigit.Font = null;
            this.cmbNumberDigit.Items.AddRange(new object[] {
            resources.GetString("cmbNumberDigit.Items"),
            resources.GetString("cmbNumberDigit.Items1"),
            resources.GetString("cmbNumberDigit.Items2"),
            resources.GetString("cmbNumberDigit.Items3"),
            resources.GetString("cmbNumberDigit.Items4"),
            resources.GetString("cmbNumberDigit.Items5")});
            this.cmbNumberDigit.Name = "cmbNumberDigit";
            // 
            // txtbFixedSEPARATER
            // 
            this.txtbFixedSEPARATER.AccessibleDescription = null;
            this.txtbFixedSEPARATER.AccessibleName = null;
            resources.ApplyResources(this.txtbFixedSEPARATER, "txtbFixedSEPARATER");
            this.txtbFixedSEPARATER.BackgroundImage = null;
            this.txtbFixedSEPARATER.Font = null;
            this.txtbFixedSEPARATER.Name = "txtbFixedSEPARATER";
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Font = null;
            this.label9.Name = "label9";
            // 
            // txtbQuote
            // 
            this.txtbQuote.AccessibleDescription = null;
            this.txtbQuote.AccessibleName = null;
            resources.ApplyResources(this.txtbQuote, "txtbQuote");
            this.txtbQuote.BackgroundImage = null;
            this.txtbQuote.Font = null;
            this.txtbQuote.Name = "txtbQuote";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // ckbNumberExcept
            // 
            this.ckbNumberExcept.AccessibleDescription = null;
            this.ckbNumberExcept.AccessibleName = null;
            resources.ApplyResources(this.ckbNumberExcept, "ckbNumberExcept");
            this.ckbNumberExcept.BackgroundImage = null;
            this.ckbNumberExcept.Font = null;
            this.ckbNumberExcept.Name = "ckbNumberExcept";
            this.ckbNumberExcept.UseVisualStyleBackColor = true;
            // 
            // ckbhasTitleto
            // 
            this.ckbhasTitleto.AccessibleDescription = null;
            this.ckbhasTitleto.AccessibleName = null;
            resources.ApplyResources(this.ckbhasTitleto, "ckbhasTitleto");
            this.ckbhasTitleto.BackgroundImage = null;
            this.ckbhasTitleto.Font = null;
            this.ckbhasTitleto.Name = "ckbhasTitleto";
            this.ckbhasTitleto.UseVisualStyleBackColor = true;
            // 
            // ckbisConfirminDelete
            // 
            this.ckbisConfirminDelete.AccessibleDescription = null;
            this.ckbisConfirminDelete.AccessibleName = null;
            resources.ApplyResources(this.ckbisConfirminDelete, "ckbisConfirminDelete");
            this.ckbisConfirminDelete.BackgroundImage = null;
            this.ckbisConfirminDelete.Font = null;
            this.ckbisConfirminDelete.Name = "ckbisConfirminDelete";
            this.ckbisConfirminDelete.TabStop = false;
            this.ckbisConfirminDelete.UseVisualStyleBackColor = true;
            // 
            // cmbSeparateCharto
            // 
            this.cmbSeparateCharto.AccessibleDescription = null;
            this.cmbSeparateCharto.AccessibleName = null;
            resources.ApplyResources(this.cmbSeparateCharto, "cmbSeparateCharto");
            this.cmbSeparateCharto.BackgroundImage = null;
            this.cmbSeparateCharto.Font = null;
            this.cmbSeparateCharto.FormattingEnabled = true;
            this.cmbSeparateCharto.Items.AddRange(new object[] {
            resources.GetString("cmbSeparateCharto.Items"),
            resources.GetString("cmbSeparateCharto.Items1"),
            resources.GetString("cmbSeparateCharto.Items2"),
            resources.GetString("cmbSeparateCharto.Items3"),
            resources.GetString("cmbSeparateCharto.Items4")});
            this.cmbSeparateCharto.Name = "cmbSeparateCharto";
            this.cmbSeparateCharto.SelectedIndexChanged += new System.EventHandler(this.cmbSeparateCharto_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // ckbAllowEmpty
            // 
            this.ckbAllowEmpty.AccessibleDescription = null;
            this.ckbAllowEmpty.AccessibleName = null;
            resources.ApplyResources(this.ckbAllowEmpty, "ckbAllowEmpty");
            this.ckbAllowEmpty.BackgroundImage = null;
            this.ckbAllowEmpty.Font = null;
            this.ckbAllowEmpty.Name = "ckbAllowEmpty";
            this.ckbAllowEmpty.UseVisualStyleBackColor = true;
            // 
            // gpbExportType
            // 
            this.gpbExportType.AccessibleDescription = null;
            this.gpbExportType.AccessibleName = null;
            resources.ApplyResources(this.gpbExportType, "gpbExportType");
            this.gpbExportType.BackgroundImage = null;
            this.gpbExportType.Controls.Add(this.rdnCount);
            this.gpbExportType.Controls.Add(this.rdnAll);
            this.gpbExportType.Font = null;
            this.gpbExportType.Name = "gpbExportType";
            this.gpbExportType.TabStop = false;
            // 
            // rdnCount
            // 
            this.rdnCount.AccessibleDescription = null;
            this.rdnCount.AccessibleName = null;
            resources.ApplyResources(this.rdnCount, "rdnCount");
            this.rdnCount.BackgroundImage = null;
            this.rdnCount.Font = null;
            this.rdnCount.Name = "rdnCount";
            this.rdnCount.UseVisualStyleBackColor = true;
            // 
            // rdnAll
            // 
            this.rdnAll.AccessibleDescription = null;
            this.rdnAll.AccessibleName = null;
            resources.ApplyResources(this.rdnAll, "rdnAll");
            this.rdnAll.BackgroundImage = null;
            this.rdnAll.Checked = true;
            this.rdnAll.Font = null;
            this.rdnAll.Name = "rdnAll";
            this.rdnAll.TabStop = true;
            this.rdnAll.UseVisualStyleBackColor = true;
            // 
            // ckbisDeleteExport
            // 
            this.ckbisDeleteExport.AccessibleDescription = null;
            this.ckbisDeleteExport.AccessibleName = null;
            resources.ApplyResources(this.ckbisDeleteExport, "ckbisDeleteExport");
            this.ckbisDeleteExport.BackgroundImage = null;
            this.ckbisDeleteExport.Font = null;
            this.ckbisDeleteExport.Name = "ckbisDeleteExport";
            this.ckbisDeleteExport.TabStop = false;
            this.ckbisDeleteExport.UseVisualStyleBackColor = true;
            this.ckbisDeleteExport.CheckedChanged += new System.EventHandler(this.ckbisDeleteExport_CheckedChanged);
            // 
            // cmbFileFormatto
            // 
            this.cmbFileFormatto.AccessibleDescription = null;
            this.cmbFileFormatto.AccessibleName = null;
            resources.ApplyResources(this.cmbFileFormatto, "cmbFileFormatto");
            this.cmbFileFormatto.BackgroundImage = null;
            this.cmbFileFormatto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileFormatto.Font = null;
            this.cmbFileFormatto.FormattingEnabled = true;
            this.cmbFileFormatto.Items.AddRange(new object[] {
            resources.GetString("cmbFileFormatto.Items"),
            resources.GetString("cmbFileFormatto.Items1"),
            resources.GetString("cmbFileFormatto.Items2"),
            resources.GetString("cmbFileFormatto.Items3"),
            resources.GetString("cmbFileFormatto.Items4"),
            resources.GetString("cmbFileFormatto.Items5"),
            resources.GetString("cmbFileFormatto.Items6"),
            resources.GetString("cmbFileFormatto.Items7")});
            this.cmbFileFormatto.Name = "cmbFileFormatto";
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            // 
            // cmbSeparateChar
            // 
            this.cmbSeparateChar.AccessibleDescription = null;
            this.cmbSeparateChar.AccessibleName = null;
            this.cmbSeparateChar.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this.cmbSeparateChar, "cmbSeparateChar");
            this.cmbSeparateChar.BackgroundImage = null;
            this.cmbSeparateChar.Font = null;
            this.cmbSeparateChar.FormattingEnabled = true;
            this.cmbSeparateChar.Items.AddRange(new object[] {
            resources.GetString("cmbSeparateChar.Items"),
            resources.GetString("cmbSeparateChar.Items1"),
            resources.GetString("cmbSeparateChar.Items2"),
            resources.GetString("cmbSeparateChar.Items3"),
            resources.GetString("cmbSeparateChar.Items4")});
            this.cmbSeparateChar.Name = "cmbSeparateChar";
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Controls.Add(this.ckbhasTitleFrom);
            this.groupBox4.Controls.Add(this.cmbFileTypeFrom);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.cmbSeparateCharFrom);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Font = null;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // ckbhasTitleFrom
            // 
            this.ckbhasTitleFrom.AccessibleDescription = null;
            this.ckbhasTitleFrom.AccessibleName = null;
            resources.ApplyResources(this.ckbhasTitleFrom, "ckbhasTitleFrom");
            this.ckbhasTitleFrom.BackgroundImage = null;
            this.ckbhasTitleFrom.Font = null;
            this.ckbhasTitleFrom.Name = "ckbhasTitleFrom";
            this.ckbhasTitleFrom.UseVisualStyleBackColor = true;
            // 
            // cmbFileTypeFrom
            // 
            this.cmbFileTypeFrom.AccessibleDescription = null;
            this.cmbFileTypeFrom.AccessibleName = null;
            resources.ApplyResources(this.cmbFileTypeFrom, "cmbFileTypeFrom");
            this.cmbFileTypeFrom.BackgroundImage = null;
            this.cmbFileTypeFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileTypeFrom.Font = null;
            this.cmbFileTypeFrom.FormattingEnabled = true;
            this.cmbFileTypeFrom.Items.AddRange(new object[] {
            resources.GetString("cmbFileTypeFrom.Items"),
            resources.GetString("cmbFileTypeFrom.Items1"),
            resources.GetString("cmbFileTypeFrom.Items2")});
            this.cmbFileTypeFrom.Name = "cmbFileTypeFrom";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // cmbSeparateCharFrom
            // 
            this.cmbSeparateCharFrom.AccessibleDescription = null;
            this.cmbSeparateCharFrom.AccessibleName = null;
            resources.ApplyResources(this.cmbSeparateCharFrom, "cmbSeparateCharFrom");
            this.cmbSeparateCharFrom.BackgroundImage = null;
            this.cmbSeparateCharFrom.Font = null;
            this.cmbSeparateCharFrom.FormattingEnabled = true;
            this.cmbSeparateCharFrom.Items.AddRange(new object[] {
            resources.GetString("cmbSeparateCharFrom.Items"),
            resources.GetString("cmbSeparateCharFrom.Items1"),
            resources.GetString("cmbSeparateCharFrom.Items2"),
            resources.GetString("cmbSeparateCharFrom.Items3")});
            this.cmbSeparateCharFrom.Name = "cmbSeparateCharFrom";
            this.cmbSeparateCharFrom.SelectedIndexChanged += new System.EventHandler(this.cmbSeparateCharFrom_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // cmbFileTypeParams
            // 
            this.cmbFileTypeParams.AccessibleDescription = null;
            this.cmbFileTypeParams.AccessibleName = null;
            resources.ApplyResources(this.cmbFileTypeParams, "cmbFileTypeParams");
            this.cmbFileTypeParams.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("cmbFileTypeParams.AutoCompleteCustomSource"),
            resources.GetString("cmbFileTypeParams.AutoCompleteCustomSource1")});
            this.cmbFileTypeParams.BackgroundImage = null;
            this.cmbFileTypeParams.Font = null;
            this.cmbFileTypeParams.FormattingEnabled = true;
            this.cmbFileTypeParams.Items.AddRange(new object[] {
            resources.GetString("cmbFileTypeParams.Items"),
            resources.GetString("cmbFileTypeParams.Items1"),
            resources.GetString("cmbFileTypeParams.Items2"),
            resources.GetString("cmbFileTypeParams.Items3"),
            resources.GetString("cmbFileTypeParams.Items4"),
            resources.GetString("cmbFileTypeParams.Items5"),
            resources.GetString("cmbFileTypeParams.Items6"),
            resources.GetString("cmbFileTypeParams.Items7")});
            this.cmbFileTypeParams.Name = "cmbFileTypeParams";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // cmbFormatType
            // 
            this.cmbFormatType.AccessibleDescription = null;
            this.cmbFormatType.AccessibleName = null;
            resources.ApplyResources(this.cmbFormatType, "cmbFormatType");
            this.cmbFormatType.BackgroundImage = null;
            this.cmbFormatType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormatType.Font = null;
            this.cmbFormatType.FormattingEnabled = true;
            this.cmbFormatType.Items.AddRange(new object[] {
            resources.GetString("cmbFormatType.Items"),
            resources.GetString("cmbFormatType.Items1"),
            resources.GetString("cmbFormatType.Items2"),
            resources.GetString("cmbFormatType.Items3"),
            resources.GetString("cmbFormatType.Items4"),
            resources.GetString("cmbFormatType.Items5"),
            resources.GetString("cmbFormatType.Items6"),
            resources.GetString("cmbFormatType.Items7")});
            this.cmbFormatType.Name = "cmbFormatType";
            this.cmbFormatType.SelectedIndexChanged += new System.EventHandler(this.cmbFileType_SelectedIndexChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.AccessibleDescription = null;
            this.tabPage3.AccessibleName = null;
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.BackgroundImage = null;
            this.tabPage3.Controls.Add(this.btnSelectDir2);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.txtFileSendDir);
            this.tabPage3.Controls.Add(this.label8);
            this.tabPage3.Controls.Add(this.btnSelectDir);
            this.tabPage3.Controls.Add(this.txtFileSaveDir);
            this.tabPage3.Font = null;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // btnSelectDir2
            // 
            this.btnSelectDir2.AccessibleDescription = null;
            this.btnSelectDir2.AccessibleName = null;
            resources.ApplyResources(this.btnSelectDir2, "btnSelectDir2");
            this.btnSelectDir2.BackgroundImage = null;
            this.btnSelectDir2.Name = "btnSelectDir2";
            this.btnSelectDir2.UseVisualStyleBackColor = true;
            this.btnSelectDir2.Click += new System.EventHandler(this.btnSelectDir2_Click);
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Font = null;
            this.label7.Name = "label7";
            // 
            // txtFileSendDir
            // 
            this.txtFileSendDir.AccessibleDescription = null;
            this.txtFileSendDir.AccessibleName = null;
            resources.ApplyResources(this.txtFileSendDir, "txtFileSendDir");
            this.txtFileSendDir.BackgroundImage = null;
            this.txtFileSendDir.Font = null;
            this.txtFileSendDir.Name = "txtFileSendDir";
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Font = null;
            this.label8.Name = "label8";
            // 
            // btnSelectDir
            // 
            this.btnSelectDir.AccessibleDescription = null;
            this.btnSelectDir.AccessibleName = null;
            resources.ApplyResources(this.btnSelectDir, "btnSelectDir");
            this.btnSelectDir.BackgroundImage = null;
            this.btnSelectDir.Name = "btnSelectDir";
            this.btnSelectDir.UseVisualStyleBackColor = true;
            this.btnSelectDir.Click += new System.EventHandler(this.btnSelectDir_Click);
            // 
            // txtFileSaveDir
            // 
            this.txtFileSaveDir.AccessibleDescription = null;
            this.txtFileSaveDir.AccessibleName = null;
            resources.ApplyResources(this.txtFileSaveDir, "txtFileSaveDir");
            this.txtFileSaveDir.BackgroundImage = null;
            this.txtFileSaveDir.Font = null;
            this.txtFileSaveDir.Name = "txtFileSaveDir";
            // 
            // tabControl1
            // 
            this.tabControl1.AccessibleDescription = null;
            this.tabControl1.AccessibleName = null;
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.BackgroundImage = null;
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Font = null;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // FrmParameterFile2
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = null;
            this.Name = "FrmParameterFile2";
            this.Load += new System.EventHandler(this.FrmParameterFile_Load);
            this.panel1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgFields)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.gpbExportType.ResumeLayout(false);
            this.gpbExportType.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox ckbhasTitleto;
        private System.Windows.Forms.CheckBox ckbisConfirminDelete;
        private System.Windows.Forms.ComboBox cmbSeparateCharto;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ckbAllowEmpty;
        private System.Windows.Forms.GroupBox gpbExportType;
        private System.Windows.Forms.RadioButton rdnCount;
        private System.Windows.Forms.RadioButton rdnAll;
        private System.Windows.Forms.CheckBox ckbisDeleteExport;
        private System.Windows.Forms.ComboBox cmbFileFormatto;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox ckbhasTitleFrom;
        private System.Windows.Forms.ComboBox cmbFileTypeFrom;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbSeparateCharFrom;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbFileTypeParams;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbFormatType;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btnSelectDir;
        private System.Windows.Forms.TextBox txtFileSaveDir;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button btnSelectDir2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtFileSendDir;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox ckbNumberExcept;
        private System.Windows.Forms.TextBox txtbQuote;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbSeparateChar;
        private System.Windows.Forms.TextBox txtbFixedSEPARATER;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtbSQL;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox txtbCONDITION;
        private System.Windows.Forms.Label lblCONDITION;
        private System.Windows.Forms.TextBox txtbTABLENAME;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dgFields;
        private System.Windows.Forms.ComboBox cmbNumberDigit;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnClearSet;
        private System.Windows.Forms.Button btnEgSet;
        private System.Windows.Forms.Button btnTestDB;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.DataGridViewTextBoxColumn cfieldName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cdisplayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ctitle;
        private System.Windows.Forms.DataGridViewComboBoxColumn bimportFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn nimportIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn nimportLen;
        private System.Windows.Forms.DataGridViewComboBoxColumn bexportFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn nexportIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn nexportLen;
        private System.Windows.Forms.DataGridViewTextBoxColumn cFormatStr;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCustField;
        private System.Windows.Forms.DataGridViewTextBoxColumn nseqno;
        private System.Windows.Forms.DataGridViewTextBoxColumn ctype;
        private System.Windows.Forms.DataGridViewTextBoxColumn bdisplayFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn bDataFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn bisNumber;
    }
}
