namespace DatabaseSynchronizer
{
    partial class frmMain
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

        private System.Windows.Forms.Button updateButton;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TabControl mainTabControl;
        private System.Windows.Forms.TabPage tabPageSetting;
        private System.Windows.Forms.GroupBox grpMain;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.GroupBox gbxSetDatabase;
        private System.Windows.Forms.RadioButton radioFirstOption;
        private System.Windows.Forms.RadioButton rdbAttIndividual;
        private System.Windows.Forms.GroupBox gbxSetAtt;
        private System.Windows.Forms.TextBox textBoxServerName;
        private System.Windows.Forms.TextBox textBoxDatabaseName;
        private System.Windows.Forms.RadioButton radioSecondOption;
        private System.Windows.Forms.RadioButton radioThirdOption;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.GroupBox gbError;
        private System.Windows.Forms.ComboBox comboBoxDestination;
        private System.Windows.Forms.RadioButton radioHasSavedPath;
        private System.Windows.Forms.RadioButton rbtnSQLExpress;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.CheckBox chk_AutoBackUp;
        private System.Windows.Forms.CheckBox chb_ImportTable;
        private System.Windows.Forms.CheckBox chk_AutoImport;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lbDado;
        private System.Windows.Forms.DataGridView DGAttFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_SQLPath;
        private System.Windows.Forms.DataGridViewButtonColumn Col_BtnDelete;
        private System.Windows.Forms.DataGridView DgSql;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_TableName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Mapping;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Panel panel2;
        private System.ServiceProcess.ServiceController serviceController1;
        private System.ServiceProcess.ServiceController serviceController2;
        private System.Windows.Forms.Timer intervalWatcher;
    }
}
