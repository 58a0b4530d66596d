namespace Product
{
    partial class SelectProduct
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbAccountName = new System.Windows.Forms.TextBox();
            this.bsUniqueList = new System.Windows.Forms.BindingSource(this.components);
            this.dsSelectProduct1 = new Product.Input.ds.dsProductFactor();
            this.cmxAccountNo = new Components.MultiColumnComboBox(this.components);
            this.lbCodeName = new System.Windows.Forms.Label();
            this.btnShowList = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.spProduct_ComboTableAdapter = new Product.Input.ds.dsProductFactorTableAdapters.spProduct_ComboTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.bsUniqueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSelectProduct1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbAccountName
            // 
            this.lbAccountName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAccountName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbAccountName.Font = new System.Drawing.Font("B Yekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lbAccountName.ForeColor = System.Drawing.Color.DarkBlue;
            this.lbAccountName.Location = new System.Drawing.Point(0, 2);
            this.lbAccountName.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lbAccountName.Name = "lbAccountName";
            this.lbAccountName.ReadOnly = true;
            this.lbAccountName.Size = new System.Drawing.Size(217, 23);
            this.lbAccountName.TabIndex = 1000010;
            this.lbAccountName.TabStop = false;
            this.lbAccountName.Tag = "B";
            this.lbAccountName.WordWrap = false;
            // 
            // bsUniqueList
            // 
            this.bsUniqueList.DataMember = "spProduct_Combo";
            this.bsUniqueList.DataSource = this.dsSelectProduct1;
            // 
            // dsSelectProduct1
            // 
            this.dsSelectProduct1.DataSetName = "dsSelectProduct";
            this.dsSelectProduct1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmxAccountNo
            // 
            this.cmxAccountNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmxAccountNo.AutoDropDown = false;
            this.cmxAccountNo.AutoWidthDropDown = false;
            this.cmxAccountNo.BackColor = System.Drawing.SystemColors.Window;
            this.cmxAccountNo.Col1Widht = 132;
            this.cmxAccountNo.DataSource = this.bsUniqueList;
            this.cmxAccountNo.DisplayMember = "xMatterCode";
            this.cmxAccountNo.DisplayMember2 = "xMatterName";
            this.cmxAccountNo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmxAccountNo.DropDownAlignment = Components.MultiColumnComboBox.DropDownAlignments.Right;
            this.cmxAccountNo.DropDownWidth = 300;
            this.cmxAccountNo.Font = new System.Drawing.Font("B Yekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmxAccountNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmxAccountNo.FormattingEnabled = true;
            this.cmxAccountNo.InFiltering = false;
            this.cmxAccountNo.IntegralHeight = false;
            this.cmxAccountNo.Location = new System.Drawing.Point(248, 0);
            this.cmxAccountNo.Margin = new System.Windows.Forms.Padding(0);
            this.cmxAccountNo.Name = "cmxAccountNo";
            this.cmxAccountNo.ReadOnly = false;
            this.cmxAccountNo.Size = new System.Drawing.Size(132, 31);
            this.cmxAccountNo.TabIndex = 0;
            this.cmxAccountNo.Tag = "B";
            this.cmxAccountNo.ValueMember = "x_";
            this.cmxAccountNo.WithEmptyRow = false;
            this.cmxAccountNo.SelectedIndexChanged += new System.EventHandler(this.cmxAccountNo_SelectedIndexChanged);
            this.cmxAccountNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmxAccountNo_KeyDown);
            // 
            // lbCodeName
            // 
            this.lbCodeName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbCodeName.AutoSize = true;
            this.lbCodeName.Location = new System.Drawing.Point(390, 2);
            this.lbCodeName.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lbCodeName.Name = "lbCodeName";
            this.lbCodeName.Size = new System.Drawing.Size(31, 23);
            this.lbCodeName.TabIndex = 0;
            this.lbCodeName.Tag = "B";
            this.lbCodeName.Text = "کالا:";
            this.lbCodeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnShowList
            // 
            this.btnShowList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowList.Location = new System.Drawing.Point(217, 0);
            this.btnShowList.Margin = new System.Windows.Forms.Padding(0);
            this.btnShowList.Name = "btnShowList";
            this.btnShowList.Size = new System.Drawing.Size(31, 31);
            this.btnShowList.TabIndex = 2;
            this.btnShowList.Tag = "B";
            this.btnShowList.Text = "...";
            this.btnShowList.Click += new System.EventHandler(this.btnShowList_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lbCodeName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbAccountName, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmxAccountNo, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnShowList, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(421, 33);
            this.tableLayoutPanel1.TabIndex = 1000011;
            // 
            // spProduct_ComboTableAdapter
            // 
            this.spProduct_ComboTableAdapter.ClearBeforeFill = true;
            // 
            // SelectProduct
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("B Yekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.Name = "SelectProduct";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(421, 33);
            this.Load += new System.EventHandler(this.SelectCode_Load);
            this.Enter += new System.EventHandler(this.SelectCode_Enter);
            this.SizeChanged += new System.EventHandler(this.SelectCode_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.bsUniqueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSelectProduct1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TextBox lbAccountName;
        public Components.MultiColumnComboBox cmxAccountNo;
        private System.Windows.Forms.Label lbCodeName;
        private System.Windows.Forms.Button btnShowList;
        private System.Windows.Forms.BindingSource bsUniqueList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Product.Input.ds.dsProductFactor dsSelectProduct1;
        private Product.Input.ds.dsProductFactorTableAdapters.spProduct_ComboTableAdapter spProduct_ComboTableAdapter;
    }
}
