namespace DatabaseSynchronizer
{
    public partial class frmMain
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.updateButton = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.mainTabControl = new System.Windows.Forms.TabControl();
            this.tabPageSetting = new System.Windows.Forms.TabPage();
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnQuery = new System.Windows.Forms.Button();
            this.gbxSetDatabase = new System.Windows.Forms.GroupBox();
            this.radioFirstOption = new System.Windows.Forms.RadioButton();
            this.rdbAttIndividual = new System.Windows.Forms.RadioButton();
            this.gbxSetAtt = new System.Windows.Forms.GroupBox();
            this.textBoxServerName = new System.Windows.Forms.TextBox();
            this.textBoxDatabaseName = new System.Windows.Forms.TextBox();
            this.radioSecondOption = new System.Windows.Forms.RadioButton();
            this.radioThirdOption = new System.Windows.Forms.RadioButton();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.gbError = new System.Windows.Forms.GroupBox();
            this.comboBoxDestination = new System.Windows.Forms.ComboBox();
            this.radioHasSavedPath = new System.Windows.Forms.RadioButton();
            this.rbtnSQLExpress = new System.Windows.Forms.RadioButton();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chk_AutoBackUp = new System.Windows.Forms.CheckBox();
            this.chb_ImportTable = new System.Windows.Forms.CheckBox();
            this.chk_AutoImport = new System.Windows.Forms.CheckBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lbDado = new System.Windows.Forms.Label();
            this.DGAttFile = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_SQLPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_BtnDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.DgSql = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_TableName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Mapping = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnHelp = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.serviceController1 = new System.ServiceProcess.ServiceController();
            this.serviceController2 = new System.ServiceProcess.ServiceController();
            this.intervalWatcher = new System.Windows.Forms.Timer(this.components);
            this.mainTabControl.SuspendLayout();
            this.tabPageSetting.SuspendLayout();
            this.grpMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbxSetDatabase.SuspendLayout();
            this.gbxSetAtt.SuspendLayout();
            this.gbError.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGAttFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgSql)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // updateButton
            // 
            this.updateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.updateButton.Location = new System.Drawing.Point(239, 417);
            this.updateButton.Name = "btnSync";
            this.updateButton.Size = new System.Drawing.Size(86, 24);
            this.updateButton.TabIndex = 1;
            this.updateButton.Text = "同步";
            this.updateButton.UseVisualStyleBackColor = true;
            this.updateButton.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(147, 418);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(86, 24);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "结束";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.GoToPreviousTab);
            // 
            // mainTabControl
            // 
            this.mainTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mainTabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.mainTabControl.Controls.Add(this.tabPageSetting);
            this.mainTabControl.Controls.Add(this.tabPage1);
            this.mainTabControl.Controls.Add(this.tabPage2);
            this.mainTabControl.ItemSize = new System.Drawing.Size(0, 1);
            this.mainTabControl.Location = new System.Drawing.Point(0, 0);
            this.mainTabControl.Name = "tabMain";
            this.mainTabControl.Padding = new System.Drawing.Point(0, 0);
            this.mainTabControl.SelectedIndex = 0;
            this.mainTabControl.Size = new System.Drawing.Size(634, 412);
            this.mainTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.mainTabControl.TabIndex = 3;
            this.mainTabControl.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // tabPageSetting
            // 
            this.tabPageSetting.BackColor = System.Drawing.Color.Transparent;
            this.tabPageSetting.BackgroundImage = global::App.AppResources.CopyImage;
            this.tabPageSetting.Controls.Add(this.grpMain);
            this.tabPageSetting.Location = new System.Drawing.Point(4, 5);
            this.tabPageSetting.Name = "tabPageSetting";
            this.tabPageSetting.Size = new System.Drawing.Size(626, 403);
            this.tabPageSetting.TabIndex = 5;
            this.tabPageSetting.Text = "设置";
            this.tabPageSetting.Enter += new System.EventHandler(this.tabPageSET_Enter);
            // 
            // grpMain
            // 
            this.grpMain.Controls.Add(this.panel1);
            this.grpMain.Location = new System.Drawing.Point(15, 8);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(599, 383);
            this.grpMain.TabIndex = 9;
            this.grpMain.TabStop = false;
            this.grpMain.Text = "数据设置";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.gbxSetDatabase);
            this.panel1.Controls.Add(this.gbxSetAtt);
            this.panel1.Controls.Add(this.gbError);
            this.panel1.Location = new System.Drawing.Point(198, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(375, 333);
            this.panel1.TabIndex = 4;
            // 
            // btnQuery
            // 
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnQuery.Location = new System.Drawing.Point(10, 294);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(141, 25);
            this.btnQuery.TabIndex = 5;
            this.btnQuery.Text = "查看配置文件";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // gbxSetDatabase
            // 
            this.gbxSetDatabase.Controls.Add(this.radioFirstOption);
            this.gbxSetDatabase.Controls.Add(this.rdbAttIndividual);
            this.gbxSetDatabase.Location = new System.Drawing.Point(10, 10);
            this.gbxSetDatabase.Name = "gbxSetDatabase";
            this.gbxSetDatabase.Size = new System.Drawing.Size(354, 58);
            this.gbxSetDatabase.TabIndex = 0;
            this.gbxSetDatabase.TabStop = false;
            this.gbxSetDatabase.Text = "SOURCE";
            // 
            // radioFirstOption
            // 
            this.radioFirstOption.AutoSize = true;
            this.radioFirstOption.Location = new System.Drawing.Point(185, 24);
            this.radioFirstOption.Name = "rdbAttName";
            this.radioFirstOption.Size = new System.Drawing.Size(60, 20);
            this.radioFirstOption.TabIndex = 2;
            this.radioFirstOption.Text = "匿名";
            this.radioFirstOption.CheckedChanged += new System.EventHandler(this.rdbAttName_CheckedChanged);
            // 
            // rdbAttIndividual
            // 
            this.rdbAttIndividual.AutoSize = true;
            this.rdbAttIndividual.Checked = true;
            this.rdbAttIndividual.Location = new System.Drawing.Point(251, 24);
            this.rdbAttIndividual.Name = "rdbAttIndividual";
            this.rdbAttIndividual.Size = new System.Drawing.Size(89, 20);
            this.rdbAttIndividual.TabIndex = 0;
            this.rdbAttIndividual.TabStop = true;
            this.rdbAttIndividual.Text = "个人及分公司";
            this.rdbAttIndividual.CheckedChanged += new System.EventHandler(this.rdbAttIndividual_CheckedChanged);
            // 
            // gbxSetAtt
            // 
            this.gbxSetAtt.Controls.Add(this.textBoxServerName);
            this.gbxSetAtt.Controls.Add(this.textBoxDatabaseName);
            this.gbxSetAtt.Controls.Add(this.radioSecondOption);
            this.gbxSetAtt.Controls.Add(this.radioThirdOption);
            this.gbxSetAtt.Controls.Add(this.lblPassword);
            this.gbxSetAtt.Controls.Add(this.lblUserName);
            this.gbxSetAtt.Location = new System.Drawing.Point(10, 134);
            this.gbxSetAtt.Name = "gbxSetAtt";
            this.gbxSetAtt.Size = new System.Drawing.Size(354, 139);
            this.gbxSetAtt.TabIndex = 3;
            this.gbxSetAtt.TabStop = false;
            this.gbxSetAtt.Text = "登录身份验证";
            // 
            // textBoxServerName
            // 
            this.textBoxServerName.Enabled = false;
            this.textBoxServerName.Location = new System.Drawing.Point(6, 109);
            this.textBoxServerName.Name = "txtPassword";
            this.textBoxServerName.PasswordChar = '*';
            this.textBoxServerName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxServerName.Size = new System.Drawing.Size(165, 23);
            this.textBoxServerName.TabIndex = 3;
            // 
            // textBoxDatabaseName
            // 
            this.textBoxDatabaseName.Enabled = false;
            this.textBoxDatabaseName.Location = new System.Drawing.Point(6, 77);
            this.textBoxDatabaseName.Name = "text_AttPort";
            this.textBoxDatabaseName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxDatabaseName.Size = new System.Drawing.Size(165, 23);
            this.textBoxDatabaseName.TabIndex = 2;
            // 
            // radioSecondOption
            // 
            this.radioSecondOption.AutoSize = true;
            this.radioSecondOption.Location = new System.Drawing.Point(197, 50);
            this.radioSecondOption.Name = "rbtnWindowsAuthentication";
            this.radioSecondOption.Size = new System.Drawing.Size(140, 20);
            this.radioSecondOption.TabIndex = 1;
            this.radioSecondOption.Text = "Windows身份验证";
            this.radioSecondOption.UseVisualStyleBackColor = true;
            this.radioSecondOption.CheckedChanged += new System.EventHandler(this.rbtnWindowsAuthentication_CheckedChanged);
            // 
            // radioThirdOption
            // 
            this.radioThirdOption.AutoSize = true;
            this.radioThirdOption.Checked = true;
            this.radioThirdOption.Location = new System.Drawing.Point(189, 24);
            this.radioThirdOption.Name = "rbtnSqlServerAttentication";
            this.radioThirdOption.Size = new System.Drawing.Size(148, 20);
            this.radioThirdOption.TabIndex = 0;
            this.radioThirdOption.TabStop = true;
            this.radioThirdOption.Text = "SqlServer登陆验证";
            this.radioThirdOption.UseVisualStyleBackColor = true;
            this.radioThirdOption.CheckedChanged += new System.EventHandler(this.rbtnSqlServerAttentication_CheckedChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Enabled = false;
            this.lblPassword.Location = new System.Drawing.Point(177, 111);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(58, 16);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "Password";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Enabled = false;
            this.lblUserName.Location = new System.Drawing.Point(180, 81);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(55, 16);
            this.lblUserName.TabIndex = 3;
            this.lblUserName.Text = "Account";
            // 
            // gbError
            // 
            this.gbError.Controls.Add(this.comboBoxDestination);
            this.gbError.Controls.Add(this.radioHasSavedPath);
            this.gbError.Controls.Add(this.rbtnSQLExpress);
            this.gbError.Location = new System.Drawing.Point(10, 70);
            this.gbError.Name = "gbError";
            this.gbError.Size = new System.Drawing.Size(354, 58);
            this.gbError.TabIndex = 1;
            this.gbError.TabStop = false;
            this.gbError.Text = "SERVER";
            // 
            // comboBoxDestination
            // 
            this.comboBoxDestination.Enabled = false;
            this.comboBoxDestination.FormattingEnabled = true;
            this.comboBoxDestination.Location = new System.Drawing.Point(6, 23);
            this.comboBoxDestination.Name = "cboSqlSystem";
            this.comboBoxDestination.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.comboBoxDestination.Size = new System.Drawing.Size(168, 24);
            this.comboBoxDestination.TabIndex = 2;
            this.comboBoxDestination.DropDown += new System.EventHandler(this.rbtnSQLExpress_CheckedChanged);
            // 
            // radioHasSavedPath
            // 
            this.radioHasSavedPath.AutoSize = true;
            this.radioHasSavedPath.Location = new System.Drawing.Point(180, 24);
            this.radioHasSavedPath.Name = "rbtnSQLServerSystem";
            this.radioHasSavedPath.Size = new System.Drawing.Size(65, 20);
            this.radioHasSavedPath.TabIndex = 1;
            this.radioHasSavedPath.Text = "serve";
            this.radioHasSavedPath.CheckedChanged += new System.EventHandler(this.rbtnSQLExpress_CheckedChanged);
            // 
            // rbtnSQLExpress
            // 
            this.rbtnSQLExpress.AutoSize = true;
            this.rbtnSQLExpress.Checked = true;
            this.rbtnSQLExpress.Location = new System.Drawing.Point(263, 24);
            this.rbtnSQLExpress.Name = "rbtnSQLExpress";
            this.rbtnSQLExpress.Size = new System.Drawing.Size(77, 20);
            this.rbtnSQLExpress.TabIndex = 0;
            this.rbtnSQLExpress.TabStop = true;
            this.rbtnSQLExpress.Text = "express";
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.BackgroundImage = global::App.AppResources.CopyImage;
            this.tabPage1.Controls.Add(this.chk_AutoBackUp);
            this.tabPage1.Controls.Add(this.chb_ImportTable);
            this.tabPage1.Controls.Add(this.chk_AutoImport);
            this.tabPage1.Controls.Add(this.btnDelete);
            this.tabPage1.Controls.Add(this.lbDado);
            this.tabPage1.Controls.Add(this.DGAttFile);
            this.tabPage1.Controls.Add(this.DgSql);
            this.tabPage1.Location = new System.Drawing.Point(4, 5);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(617, 403);
            this.tabPage1.TabIndex = 6;
            this.tabPage1.Text = "数据";
            this.tabPage1.Enter += new System.EventHandler(this.tabPage1_Enter);
            // 
            // chk_AutoBackUp
            // 
            this.chk_AutoBackUp.AutoSize = true;
            this.chk_AutoBackUp.Checked = true;
            this.chk_AutoBackUp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_AutoBackUp.Location = new System.Drawing.Point(227, 6);
            this.chk_AutoBackUp.Name = "chk_AutoBackUp";
            this.chk_AutoBackUp.Size = new System.Drawing.Size(246, 20);
            this.chk_AutoBackUp.TabIndex = 13;
            this.chk_AutoBackUp.Text = "更新Sqlserver数据库前先备份数据库";
            this.chk_AutoBackUp.UseVisualStyleBackColor = true;
            // 
            // chb_ImportTable
            // 
            this.chb_ImportTable.AutoSize = true;
            this.chb_ImportTable.Location = new System.Drawing.Point(18, 6);
            this.chb_ImportTable.Name = "chb_ImportTable";
            this.chb_ImportTable.Size = new System.Drawing.Size(174, 20);
            this.chb_ImportTable.TabIndex = 12;
            this.chb_ImportTable.Text = "执行前自动创建对应表格";
            this.chb_ImportTable.UseVisualStyleBackColor = true;
            this.chb_ImportTable.CheckedChanged += new System.EventHandler(this.chb_ImportTable_CheckedChanged);
            // 
            // chk_AutoImport
            // 
            this.chk_AutoImport.AutoSize = true;
            this.chk_AutoImport.Location = new System.Drawing.Point(488, 6);
            this.chk_AutoImport.Name = "chk_AutoImport";
            this.chk_AutoImport.Size = new System.Drawing.Size(91, 20);
            this.chk_AutoImport.TabIndex = 11;
            this.chk_AutoImport.Text = "自动汇入";
            this.chk_AutoImport.UseVisualStyleBackColor = true;
            this.chk_AutoImport.CheckedChanged += new System.EventHandler(this.chk_AutoImport_CheckedChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(257, 244);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(38, 28);
            this.btnDelete.TabIndex = 10;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lbDado
            // 
            this.lbDado.AutoSize = true;
            this.lbDado.Location = new System.Drawing.Point(297, 250);
            this.lbDado.Name = "lbDado";
            this.lbDado.Size = new System.Drawing.Size(285, 16);
            this.lbDado.TabIndex = 9;
            this.lbDado.Text = "系统自动/完工报工/自动汇入的档案，可在此地删除。";
            // 
            // DGAttFile
            // 
            this.DGAttFile.AllowUserToAddRows = false;
            this.DGAttFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGAttFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Col_SQLPath,
            this.Col_BtnDelete});
            this.DGAttFile.Location = new System.Drawing.Point(18, 275);
            this.DGAttFile.Name = "DGAttFile";
            this.DGAttFile.RowHeadersVisible = false;
            this.DGAttFile.Size = new System.Drawing.Size(583, 103);
            this.DGAttFile.TabIndex = 8;
            this.DGAttFile.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGAttFile_CellContentClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.HeaderText = "Name";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // Col_SQLPath
            // 
            this.Col_SQLPath.HeaderText = "SQLPath";
            this.Col_SQLPath.Name = "Col_SQLPath";
            // 
            // Col_BtnDelete
            // 
            this.Col_BtnDelete.HeaderText = "Delete";
            this.Col_BtnDelete.Name = "Col_BtnDelete";
            // 
            // DgSql
            // 
            this.DgSql.AllowUserToAddRows = false;
            this.DgSql.ColumnHeadersHeight = 25;
            this.DgSql.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.Col_TableName,
            this.Col_Mapping});
            this.DgSql.Location = new System.Drawing.Point(18, 32);
            this.DgSql.Name = "DgSql";
            this.DgSql.RowHeadersVisible = false;
            this.DgSql.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DgSql.Size = new System.Drawing.Size(583, 201);
            this.DgSql.TabIndex = 6;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "Selected";
            this.dataGridViewCheckBoxColumn1.HeaderText = "是否创建";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Width = 50;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "DbName";
            this.dataGridViewTextBoxColumn2.HeaderText = "Database";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // Col_TableName
            // 
            this.Col_TableName.DataPropertyName = "SheetName";
            this.Col_TableName.HeaderText = "Table";
            this.Col_TableName.Name = "Col_TableName";
            this.Col_TableName.Width = 250;
            // 
            // Col_Mapping
            // 
            this.Col_Mapping.DataPropertyName = "Mapping";
            this.Col_Mapping.HeaderText = "SQLPath";
            this.Col_Mapping.Name = "Col_Mapping";
            this.Col_Mapping.Width = 110;
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2.BackgroundImage = global::App.AppResources.CopyImage;
            this.tabPage2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage2.Location = new System.Drawing.Point(4, 5);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(626, 403);
            this.tabPage2.TabIndex = 4;
            this.tabPage2.Text = "tabPage2";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelp.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnHelp.Location = new System.Drawing.Point(342, 418);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(85, 24);
            this.btnHelp.TabIndex = 6;
            this.btnHelp.Text = "帮助";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.updateButton);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.btnHelp);
            this.panel2.Controls.Add(this.mainTabControl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(635, 454);
            this.panel2.TabIndex = 7;
            // 
            // frmMain
            // 
            this.AcceptButton = this.updateButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::App.AppResources.SecondaryImage;
            this.CancelButton = this.btnHelp;
            this.ClientSize = new System.Drawing.Size(635, 454);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "2012 ERP-示例软件公司 - 数据汇入程序";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.HandleFormLoad);
            this.mainTabControl.ResumeLayout(false);
            this.tabPageSetting.ResumeLayout(false);
            this.grpMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gbxSetDatabase.ResumeLayout(false);
            this.gbxSetDatabase.PerformLayout();
            this.gbxSetAtt.ResumeLayout(false);
            this.gbxSetAtt.PerformLayout();
            this.gbError.ResumeLayout(false);
            this.gbError.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGAttFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgSql)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
