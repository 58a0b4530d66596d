namespace Components
{
    partial class DataGridViewMrg
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // DataGridViewMrg
            // 
            this.RowTemplate.Height = 26;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
