/*
 * Edits production invoices: a header row in spProductFactor_Select, bound through bsFactor, with
 * two child grids for the material lines (spProductFactorDetails_Select on calvezaDatagrid1) and
 * the derive lines (spProductFactorDerives_Select on dgvFactorDerives), plus a cost-shared list
 * whose total goes into tbSumCostPrice. The constructor registers the combo tables with the
 * navigator, sets column defaults for new rows, configures the grid columns and installs the
 * navigator's GetX delegate. GetX finds the invoice to show and clears every table. It then
 * refills the header, both child tables and the cost-shared list from Navigator.Curx_, and accepts
 * all changes. The depot-picker dialogs and SetDepot write a chosen depot id and its merged
 * code/name text into the current row of a grid's navigator, then end the edit so the value is
 * committed. When pDepotChanged is set, the header's ColumnChanged handler copies a new header
 * depot into every material line.
 */
namespace Product { using System; using System.Data; using System.Linq; using System.Diagnostics; using System.Windows.Forms; using Components; using static Components.TextAndButtonAndLabelControl; using static Lib.Datum; using System.Collections.Generic; using System.Collections; using System.Drawing; using Product.Input.ds; using static Lib.GeneralMenu; using Product.Input; using Lib; using Accounting; using Telerik.WinControls.UI; using System.Collections.Specialized; using Systems.Input; public partial class frmProductFactor : Lib.frmBase { string xCurFactor_ = "-2"; string xCurPeriod_ = ""; bool pDepotChanged = false; object[] FactorRowItemArrayBeforeEdit = null; ArrayList DetailsHasChange = new ArrayList(); string xCurMatter_ = ""; obneniaDataGridView curDg = new obneniaDataGridView();
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.CheckBox checkBox1;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.BindingSource bsFactor;
    private System.Data.SqlClient.SqlCommand sqlDeleteCommand;
    private System.Data.SqlClient.SqlConnection sqlConnection1;
    private Lib.obneniaNavigator obneniaNavigator1;
    private System.Data.SqlClient.SqlDataAdapter sqldaUser;
    private System.Data.SqlClient.SqlCommand sqlCommand3;
    private System.Data.SqlClient.SqlDataAdapter sqldaProduct_Combo;
    private System.Data.SqlClient.SqlCommand sqlCommand1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private Product.Input.ds.dsProductFactor dsProductFactor1;
    private System.Windows.Forms.Panel groupBox1;
    private System.Windows.Forms.TextBox tbAleki;
    private Components.DecimalTextBox tbAmount;
    private Components.obneniaDateTextbox tbDate;
    private Components.obneniaComboBoxPro cmxUser;
    private System.Windows.Forms.TextBox tbFactorNo;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label5;
    private SelectProduct cmxProductCode;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.BindingSource bsUser;
    private System.Windows.Forms.BindingSource bsProduct;
    private System.Data.SqlClient.SqlDataAdapter sqldaDepot_Combo;
    private System.Data.SqlClient.SqlCommand sqlCommand2;
    private System.Windows.Forms.BindingSource bsDepot;
    private System.Data.SqlClient.SqlDataAdapter sqldaProductDetailsSelect;
    private System.Data.SqlClient.SqlCommand sqlCommand4;
    private System.Windows.Forms.BindingSource bsProductDetailsList;
    private System.Data.SqlClient.SqlDataAdapter sqldaSetProductPrice;
    private System.Data.SqlClient.SqlCommand sqlCommand5;
    private System.Windows.Forms.Label label1;
    private Components.DataGridViewMrg calvezaDatagrid1;
    private Lib.obneniaNavigator nvgtrProductDetails;
    private System.Windows.Forms.BindingSource bsFactorDetails;
    private Components.CalvezaPrice tbPriceSum;
    private Components.CalvezaPrice tbPrice;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.BindingSource bsDepot4D;
    private System.Data.SqlClient.SqlDataAdapter sqldaMatterCombo;
    private System.Data.SqlClient.SqlCommand sqlCommand11;
    private System.Windows.Forms.BindingSource bsMatter;
    private System.Windows.Forms.Label label3;
    private Components.CalvezaPrice tbExpense;
    private System.Windows.Forms.TextBox tbAleki2;
    private System.Data.SqlClient.SqlDataAdapter sqldaProductDerives_Select;
    private System.Data.SqlClient.SqlCommand sqlCommand16;
    private System.Windows.Forms.GroupBox groupBox2;
    private Lib.obneniaNavigator nvgtrProductDrives;
    private Components.obneniaDataGridView dgvFactorDerives;
    private System.Windows.Forms.BindingSource bsFactorDerives;
    private System.Windows.Forms.BindingSource bsProductDerivesList;
    private System.Windows.Forms.ToolStripButton btnInsertDetails;
    private System.Windows.Forms.Label label6;
    private Components.obneniaDataGridViewTextAndButtonAndLabelColumn xDepotNo;
    private Components.obneniaDataGridViewTextAndButtonAndLabelColumn xMatterCode;
    private Components.obneniaDataGridViewTextBoxColumn xAmountDataGridViewTextBoxColumn;
    private Components.obneniaDataGridViewTextBoxColumn xUnit_Name;
    private Components.CalvezaDataGridViewPriceTextBoxColumn xPriceDataGridViewTextBoxColumn;
    private Components.CalvezaDataGridViewPriceTextBoxColumn xSumDataGridViewTextBoxColumn;
    private Product.Input.ds.dsProductFactorTableAdapters.spProductFactor_SelectTableAdapter spProductFactor_SelectTableAdapter;
    private Product.Input.ds.dsProductFactorTableAdapters.spProductFactorDetails_SelectTableAdapter spProductFactorDetails_SelectTableAdapter;
    private Product.Input.ds.dsProductFactorTableAdapters.spProductFactorDerives_SelectTableAdapter spProductFactorDerives_SelectTableAdapter;
    private System.Windows.Forms.Panel panel2;
    private Components.obneniaDataGridViewTextAndButtonAndLabelColumn xDepotDataGridViewTextBoxColumn;
    private Components.obneniaDataGridViewTextAndButtonAndLabelColumn xMatterCodeDataGridViewTextBoxColumn;
    private Components.obneniaDataGridViewTextBoxColumn xAmountDataGridViewTextBoxColumn1;
    private Components.obneniaDataGridViewTextBoxColumn xUnitNameDataGridViewTextBoxColumn;
    private Components.CalvezaDataGridViewPriceTextBoxColumn xPriceDataGridViewTextBoxColumn1;
    private Components.CalvezaDataGridViewPriceTextBoxColumn xSumDataGridViewTextBoxColumn1;
    private Accounting.SelectDepot cmxPrdDepot;
    private System.Windows.Forms.Label label14;
    private Components.CheckBox chbCanRegSouDepotInDetails;
    private Accounting.SelectDepot cmxDepot;
    private System.Windows.Forms.Label label7;
    private Telerik.WinControls.UI.RadCollapsiblePanel radCollapsiblePanel1;
    private Lib.obneniaNavigator obneniaNavigator2;
    private Components.obneniaDataGridView dgvRequest;
    private Telerik.WinControls.UI.RadCollapsiblePanel radCollapsiblePanel2;
    private Components.CalvezaPrice tbSumCostPrice;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.BindingSource bsProductCostShared;
    private Product.Input.ds.dsProductFactorTableAdapters.spProductFactorCostSharedTableAdapter spProductFactorCostSharedTableAdapter;
    private System.Windows.Forms.DataGridViewTextBoxColumn xDateDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn xCodeDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn xCodeNameDataGridViewTextBoxColumn;
    private Components.CalvezaDataGridViewPriceTextBoxColumn xPriceDataGridViewTextBoxColumn2;
    private System.Windows.Forms.BindingSource bsPrdDepot;
    private Components.CalvezaPrice calvezaPrice1;
    private System.Windows.Forms.Label label9;
    /// <summary>
    /// Opens in List mode for the current period; the factor "-2" tells GetX that no particular
    /// invoice was requested.
    /// </summary>
    public frmProductFactor(): this(ShowForms.Which.List, Lib.Util.xCurPeriod_.ToString(), "-2") { }
    /// <summary>
    /// Opens one given invoice in Show mode; the period "-2" makes the main constructor fall back
    /// to the current period.
    /// </summary>
    public frmProductFactor(string xFactor_): this(ShowForms.Which.Show, "-2", xFactor_) { }
    /// <summary>
    /// InitializeComponent has to run first, because everything after it reaches into the
    /// designer-created controls, datasets and adapters.
    /// </summary>
    public frmProductFactor(ShowForms.Which xWhich, string xPeriod_, string xFactor_) {  InitializeComponent(); this.dsProductFactor1.spProduct_Combo.ColumnChanging += new DataColumnChangeEventHandler(this.spProduct_Combo_ColumnChanging) ;tbPrice.WithDecimal = false; 
        // When xPeriod_ is "-2" only the local parameter is reassigned, so the field xCurPeriod_
        // keeps its initial empty string in that case.
        this.xCurFactor_ = xFactor_; if (xPeriod_ == "-2") xPeriod_ = Util.xCurPeriod_.ToString(); else this.xCurPeriod_ = xPeriod_;
        base.Navigator = obneniaNavigator1;
        // pdats ties each combo table to its adapter by name; the depot dialogs below reload
        // spDepot_Combo through pdats["spDepot_Combo"], and the navigator gets the same list.
        pdats.AddRange(new Organ[]{
          new Organ(dsProductFactor1, "spMatter_Combo", sqldaMatterCombo),
            new Organ(dsProductFactor1, "spDepot_Combo", sqldaDepot_Combo),
            new Organ(dsProductFactor1, "spProduct_Combo", sqldaProduct_Combo ),
            new Organ(dsProductFactor1, "SecUser_Combo", sqldaUser)
        });
        base.Navigator.pdats = pdats;
        // One chained assignment gives both the user combo and the product combo the @xWithAll
        // value "0".
        sqldaUser.SelectCommand.Parameters["@xWithAll"].Value = sqldaProduct_Combo.SelectCommand.Parameters["@xWithAll"].Value = "0";
        DVCs = new DVCs();
        // Each entry pairs a binding source, a caption and a column; the header entries use
        // bsFactor, and the last three use the material and derive binding sources.
        DVCs.Add(new DVC(bsFactor, "شماره فاکتور", dsProductFactor1.spProductFactor_Select.xNoColumn, false, true));
        DVCs.Add(new DVC(bsFactor, "تاریخ", dsProductFactor1.spProductFactor_Select.xDateColumn, false, false));
        DVCs.Add(new DVC(bsFactor, "محصول", dsProductFactor1.spProductFactor_Select.xProduct_Column, false, false, ""));
        // For the header depot, the fourth argument is true only when the Logo system record is
        // not "1", the same setting that decides whether the derive grid's depot column is
        // visible.
        DVCs.Add(new DVC(bsFactor, "انبار", dsProductFactor1.spProductFactor_Select.xDepot_Column, Registery.SystemRecord[Registery.SR.Logo] != "1", false));
        DVCs.Add(new DVC(bsFactor, "فی", dsProductFactor1.spProductFactor_Select.xPriceColumn, false, false, 0));
        DVCs.Add(new DVC(bsFactor, "مقدار", dsProductFactor1.spProductFactor_Select.xAmountColumn, false, false, 0));
        DVCs.Add(new DVC(bsFactorDetails, "کالا", dsProductFactor1.spProductFactorDetails_Select.xMatter_Column, false, false, 0));
        DVCs.Add(new DVC(bsFactorDetails, "انبار مواد", dsProductFactor1.spProductFactorDetails_Select.xDepot_Column, false, false, 0));
        DVCs.Add(new DVC(bsFactorDerives, "انبار مشتقات", dsProductFactor1.spProductFactorDerives_Select.xDepot_Column, false, false, 0));
        // The controls are listed in the order tbFactorNo, tbDate, product, amount, the two depot
        // pickers, the material grid, expense and derive fields, and price.
        ControlArray = new List<Control>(){ tbFactorNo,tbDate,cmxProductCode,tbAmount,cmxPrdDepot,cmxDepot,calvezaDatagrid1,tbAleki2,tbExpense,dgvFactorDerives,tbPrice,tbAleki  };
        // New invoices take the current user as both creator and editor, and they start in the
        // current period and the current storage depot.
        dsProductFactor1.spProductFactor_Select.xUser_Creator_Column.DefaultValue = dsProductFactor1.spProductFactor_Select.xUser_Editor_Column.DefaultValue = Lib.Util.xCurUser_;
        dsProductFactor1.spProductFactor_Select.xPeriod_Column.DefaultValue = Lib.Util.xCurPeriod_;
        dsProductFactor1.spProductFactor_Select.xDepot_Column.DefaultValue = Lib.Util.xCurrentStorage_;
        // Amount, price and price sum start at 0 rather than DBNull on a new header row.
        dsProductFactor1.spProductFactor_Select.xAmountColumn.DefaultValue = 0;
        dsProductFactor1.spProductFactor_Select.xPriceColumn.DefaultValue = 0;
        dsProductFactor1.spProductFactor_Select.xPriceSumColumn.DefaultValue = 0;
        // The product depot of a new header and the depot of each new material line both default
        // to the current storage.
        dsProductFactor1.spProductFactor_Select.xPrdDepot_Column.DefaultValue = dsProductFactor1.spProductFactorDetails_Select.xDepot_Column.DefaultValue = Lib.Util.xCurrentStorage_;
        dsProductFactor1.spProductFactorDetails_Select.xAmountColumn.DefaultValue = 0;
        dsProductFactor1.spProductFactorDerives_Select.xDepot_Column.DefaultValue = Lib.Util.xCurrentStorage_;
        dsProductFactor1.spProductFactorDerives_Select.xAmountColumn.DefaultValue = 0;
        var xDateDefaultValue = Util.xCurDate;
        // When today lies outside the current period, a new invoice is dated at the period's end.
        // For example, with a period ending before today, the default is that end date. Otherwise
        // it is today, so the value set on the previous line is always overwritten.
        if (Lib.Util.xCurPeriodStartDate.CompareTo(Lib.Util.xCurDate) > 0 || Lib.Util.xCurPeriodEndDate.CompareTo(Lib.Util.xCurDate) < 0) xDateDefaultValue = Lib.Util.xCurPeriodEndDate; else xDateDefaultValue = Lib.Util.xCurDate;
        dsProductFactor1.spProductFactor_Select.xDateColumn.DefaultValue = xDateDefaultValue;
        // Only the year part of the date box is locked; the rest of the date stays editable.
        this.tbDate.tbYear.ReadOnly = true;
        this.SortColumns = new List<SortColumn> { new SortColumn("xNo", "شماره سند"), new SortColumn("xDate", "تاریخ سند"), new SortColumn("x_", "ترتیب ثبت") };
        // A stored user sort of "0" means none was chosen, so the entry order "x_" is used.
        base.Navigator.Sort = Registery.UserRecord[Registery.UR.xProductFacSort] != "0" ? Registery.UserRecord[Registery.UR.xProductFacSort] : "x_";
        // The navigator loads the invoice that move code i leads to among the current period's
        // (first the one given to the constructor) through the select command's @xId_ parameter,
        // so that parameter stays in step with the record being shown.
        base.Navigator.GetX = delegate(int i) {
            // The header adapter reads the invoice id from this parameter, so it is set before the
            // header is filled.
            var sqlparam = spProductFactor_SelectTableAdapter.Adapter.SelectCommand.Parameters["@xId_"];
            Navigator.MaintblName = "tProductFactor";
            // The starting id is Navigator.Curx_ when one is loaded, otherwise the id given to the
            // constructor, otherwise -1. A constructor value of "-2" is passed as null rather than
            // as a number. For example, with Curx_ null and "57" given, x is "57".
            string x = (Navigator.Curx_ ?? Lib.Util.SqlIntNull(xCurFactor_ == "-2" ? null : xCurFactor_) ?? -1).ToString();
            // The query is limited to the current period and moves by code i from id x. It returns
            // one row with xCount, xPos and the target's x_, and Rows[0] is read without a
            // row-count check.
            DataRow row = Lib.DataTier.GetTableData(Navigator.GetfxCommand("xPeriod_ = " + Util.xCurPeriod_, "", i, x, ""), CommandType.Text).Rows[0];
            // The navigator's count and position come from the same query row, so its label and
            // buttons match the record about to be loaded.
            Navigator.DurringFillPosition = true; Navigator.Count = Convert.ToInt32(row["xCount"]); Navigator.Position = Convert.ToInt32(row["xPos"]);
            Navigator.SetPositionLable(); Navigator.SetEnablityButtons();
            // For a RefreshInsert move the position is updated but nothing is reloaded; a new
            // insert starts at once.
            if (i == (int)AccessMode.RefreshInsert) { Navigator.btnInsert_Click(null, null); return; }
            // The child tables are cleared before the header, and the product detail and derive
            // lists are emptied too, so no lines of the previous invoice survive an empty result.
            foreach (DataTable t in new DataTable[] { dsProductFactor1.spProductFactorDetails_Select, dsProductFactor1.spProductFactorDerives_Select, dsProductFactor1.spProductFactor_Select, dsProductFactor1.spProductDetails_Select, dsProductFactor1.spProductDerives_Select }) t.Clear();
            if (row["x_"] == DBNull.Value) return; // none (the only voucher deleted): its lines go too
            // The parameter and Curx_ are set together, because the child fills and FillCostshared
            // read Curx_.
            sqlparam.Value = Navigator.Curx_ = Convert.ToInt32(row["x_"]);
            // The header is filled through the raw adapter using the @xId_ parameter; the two
            // child adapters get the id as an argument instead.
            spProductFactor_SelectTableAdapter.Adapter.Fill(dsProductFactor1.spProductFactor_Select);
            spProductFactorDetails_SelectTableAdapter.Fill(dsProductFactor1.spProductFactorDetails_Select, Navigator.Curx_);
            spProductFactorDerives_SelectTableAdapter.Fill(dsProductFactor1.spProductFactorDerives_Select, Navigator.Curx_);
            foreach (BindingSource b in new[] { bsFactor, bsFactorDetails, bsFactorDerives }) { b.Position = 0; b.ResetBindings(false); } // Mono leaves the position before the refilled rows
            // The cost-shared list has to be filled after Curx_ is set, or it would total the
            // previous invoice.
            FillCostshared();
            bsFactor.RaiseListChangedEvents = false; dsProductFactor1.AcceptChanges(); bsFactor.RaiseListChangedEvents = true; // under Mono the price boxes (Price, OnPropertyChanged) write the shown values back
        };
        // The derive table shares the material table's RowDeleting handler.
        dsProductFactor1.spProductFactor_Select.RowDeleting += new DataRowChangeEventHandler(this.spProductFactor_Select_RowDeleting);
        dsProductFactor1.spProductFactor_Select.ColumnChanging += new DataColumnChangeEventHandler(this.spProductFactor_Select_ColumnChanging);
        dsProductFactor1.spProductFactor_Select.ColumnChanged += new DataColumnChangeEventHandler(this.spProductFactor_Select_ColumnChanged);
        this.dsProductFactor1.spProductFactorDetails_Select.RowDeleting += new System.Data.DataRowChangeEventHandler(this.spProductFactorDetails_Select_RowDeleting);
        this.dsProductFactor1.spProductFactorDerives_Select.RowDeleting += new System.Data.DataRowChangeEventHandler(this.spProductFactorDetails_Select_RowDeleting);
        // The material grid's depot button opens a dialog over bsDepot showing code and name,
        // keyed on x_. The dialog can reload spDepot_Combo, and Cancel leaves the line unchanged.
        GUI.SetTextAndButtonAndLabelColumn(xDepotNo, false, "انبار", 50, CMP.CellKeyPress.None, 25, delegate(object o, int r) {
            var hs = new Dictionary<string, string>(); hs.Add("xDepotNo", "کد"); hs.Add("xDepot_Name", "نام انبار");
            frmDialog fd = new frmDialog(this.bsDepot, hs, "x_", "انتخاب انبار", delegate() { pdats["spDepot_Combo"].RefreshTable(); }, "frmDepot");
            if (fd.ShowDialog() == DialogResult.Cancel) return;
            // The id goes to xDepot_, and the merged code and name go to xDepotNo, the column the
            // grid shows.
            nvgtrProductDetails["xDepot_"] = fd.SelectedRow["x_"].ToString();
            nvgtrProductDetails["xDepotNo"] = Util.GetMerge(fd.SelectedRow["xDepotNo"].ToString(), fd.SelectedRow["xDepot_Name"].ToString());
            // While a cell is in edit mode, both the cell value and the editor text are set, so
            // ending the edit commits the chosen depot rather than the text the editor held.
            if (calvezaDatagrid1.EditingControl != null) {
                nvgtrProductDetails.GridView[this.xDepotNo.Index, r].Value = Util.GetMerge(fd.SelectedRow["xDepotNo"].ToString(), fd.SelectedRow["xDepot_Name"].ToString());
                ((obneniaDataGridViewTextAndButtonAndLabelEditingControl)calvezaDatagrid1.EditingControl).Text = nvgtrProductDetails["xDepotNo"].ToString();
            }
            // The grid edit is ended before the binding source edit, so the cell value reaches the
            // row before the row is committed.
            this.calvezaDatagrid1.EndEdit(); this.bsFactorDetails.EndEdit();
        });
        this.xDepotNo.LabelFont = this.calvezaDatagrid1.DefaultCellStyle.Font;
        this.xDepotNo.LabelColor = System.Drawing.Color.DarkRed;
        // The material button does the same as pressing '+' in the grid, by calling the key
        // handler with a built '+' key event.
        GUI.SetTextAndButtonAndLabelColumn(xMatterCode, false, "کالا", 250, CMP.CellKeyPress.OnKeyPlus, 25, delegate(object o, int r) {
            calvezaDatagrid1_OnKeyPlusPress(null, new System.Windows.Forms.KeyPressEventArgs('+'));
        });
        this.xMatterCode.LabelFont = this.calvezaDatagrid1.DefaultCellStyle.Font;
        this.xMatterCode.LabelColor = System.Drawing.Color.DarkBlue;
        GUI.SetCustomizeColumn(this.xUnit_Name, true, "واحد", GUI.W050, CMP.CellKeyPress.None);
        GUI.SetAmountColumn(this.xAmountDataGridViewTextBoxColumn, false, "مقدار", GUI.W050);
        GUI.SetDataGridView(this.calvezaDatagrid1, false, System.Drawing.Color.Aqua);
        GUI.SetPriceColumn(this.xPriceDataGridViewTextBoxColumn, false, "فی", GUI.W075);
        GUI.SetPriceColumn(this.xSumDataGridViewTextBoxColumn, true, "مبلغ", 100);
        // The derive grid's depot column appears only when the Logo system record is "1".
        xDepotDataGridViewTextBoxColumn.Visible = Registery.SystemRecord[Registery.SR.Logo] == "1";
        // This picker does the same job as the material depot picker, but it writes through
        // nvgtrProductDrives and dgvFactorDerives.
        GUI.SetTextAndButtonAndLabelColumn(xDepotDataGridViewTextBoxColumn, false, "انبار", 50, CMP.CellKeyPress.None, 25, delegate(object o, int r) {
            var hs = new Dictionary<string, string>(); hs.Add("xDepotNo", "کد"); hs.Add("xDepot_Name", "نام انبار");
            frmDialog fd = new frmDialog(this.bsDepot, hs, "x_", "انتخاب انبار", delegate() { pdats["spDepot_Combo"].RefreshTable(); }, "frmDepot");
            if (fd.ShowDialog() == DialogResult.Cancel) return;
            nvgtrProductDrives["xDepot_"] = fd.SelectedRow["x_"].ToString();
            nvgtrProductDrives["xDepotNo"] = Util.GetMerge(fd.SelectedRow["xDepotNo"].ToString(), fd.SelectedRow["xDepot_Name"].ToString());
            if (dgvFactorDerives.EditingControl != null) {
                nvgtrProductDrives.GridView[this.xDepotDataGridViewTextBoxColumn.Index, r].Value = Util.GetMerge(fd.SelectedRow["xDepotNo"].ToString(), fd.SelectedRow["xDepot_Name"].ToString());
                ((obneniaDataGridViewTextAndButtonAndLabelEditingControl)dgvFactorDerives.EditingControl).Text = nvgtrProductDrives["xDepotNo"].ToString();
            }
            this.dgvFactorDerives.EndEdit(); this.bsFactorDerives.EndEdit();
        });
        this.xDepotDataGridViewTextBoxColumn.LabelFont = this.calvezaDatagrid1.DefaultCellStyle.Font;
        this.xDepotDataGridViewTextBoxColumn.LabelColor = System.Drawing.Color.DarkRed;
        GUI.SetTextAndButtonAndLabelColumn(xMatterCodeDataGridViewTextBoxColumn, false, "کالا", 250, CMP.CellKeyPress.OnKeyPlus, 25, delegate(object o, int r) {
            dgvFactorDerives_OnKeyPlusPress(null, new System.Windows.Forms.KeyPressEventArgs('+'));
        });
        this.xMatterCodeDataGridViewTextBoxColumn.LabelFont = this.calvezaDatagrid1.DefaultCellStyle.Font;
        this.xMatterCodeDataGridViewTextBoxColumn.LabelColor = System.Drawing.Color.DarkBlue;
        GUI.SetCustomizeColumn(this.xUnitNameDataGridViewTextBoxColumn, true, "واحد", GUI.W050, CMP.CellKeyPress.None);
        GUI.SetAmountColumn(this.xAmountDataGridViewTextBoxColumn1, false, "مقدار", GUI.W050);
        GUI.SetDataGridView(this.dgvFactorDerives, false, System.Drawing.Color.Aqua);
        GUI.SetPriceColumn(this.xPriceDataGridViewTextBoxColumn1, false, "فی", GUI.W075);
        GUI.SetPriceColumn(this.xSumDataGridViewTextBoxColumn1, true, "مبلغ", 100);
        // The material grid's column order lists its own editable columns followed by the four
        // editable derive columns.
        this.calvezaDatagrid1.OrderColomns = new List<DataGridViewColumn>(){ xDepotNo, xMatterCode, xAmountDataGridViewTextBoxColumn, xPriceDataGridViewTextBoxColumn, xDepotDataGridViewTextBoxColumn, xMatterCodeDataGridViewTextBoxColumn, xAmountDataGridViewTextBoxColumn1, xPriceDataGridViewTextBoxColumn1 };
        dgvFactorDerives.OrderColomns = new List<DataGridViewColumn>() { xDepotDataGridViewTextBoxColumn, xMatterCodeDataGridViewTextBoxColumn, xAmountDataGridViewTextBoxColumn1, xPriceDataGridViewTextBoxColumn1 };
        // Both grids are configured a second time here with WhiteSmoke, after the Aqua calls
        // above.
        GUI.SetDataGridView(this.calvezaDatagrid1, false, System.Drawing.Color.WhiteSmoke);
        GUI.SetDataGridView(this.dgvFactorDerives, false, System.Drawing.Color.WhiteSmoke);
        GUI.DigitizeWithDecimalPoint(tbAmount);
        // Alt+F runs the material-insert button's handler, and it is enabled only while the
        // navigator is editable.
        this.PrivateShortcuts = new List<mnItem>(){
                new mnItem("درج اقلام فاکتور تولید", this.toolStripButton1_Click, (Keys.Alt|Keys.F), delegate(){ return base.Navigator.Editable; }, this.btnInsertDetails.Image)
            ,};

        // Both collapsible panels start collapsed each time the form opens.
        this.radCollapsiblePanel1.Collapse();
        this.radCollapsiblePanel2.Collapse();
    }
    /// <summary>
    /// This acts only on a change to the header depot while pDepotChanged is set, and it clears the
    /// flag first, so one change is copied once. Each material line gets the new id, looked up in
    /// spDepot_Combo by string comparison, plus the merged code and name. For example, a proposed 3
    /// finds the combo row with x_ 3 and writes "3" and its code/name. First throws if no combo row
    /// matches.
    /// </summary>
    private void spProductFactor_Select_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
        if (e.Column == dsProductFactor1.spProductFactor_Select.xDepot_Column && pDepotChanged) {
            pDepotChanged = false;
            foreach (var row in bsFactorDetails.Cast<DataRowView>().Select(x => x.Row)) {
                row["xDepot_"] = e.ProposedValue;
                var mtt = dsProductFactor1.spDepot_Combo.First(x => x.x_.ToString() == Convert.ToString(e.ProposedValue));
                row["xDepot_"] = mtt["x_"].ToString();
                row["xDepotNo"] = Util.GetMerge(mtt["xDepotNo"].ToString(), mtt["xDepot_Name"].ToString());
            }
        }
    }
    /// <summary>
    /// This fills the cost-shared table for Navigator.Curx_ and adds up xPriceShared as Int64 into
    /// tbSumCostPrice. An empty table gives "0". A total beyond Int64 makes Sum throw
    /// OverflowException.
    /// </summary>
    private void FillCostshared() {
        spProductFactorCostSharedTableAdapter.Fill(this.dsProductFactor1.spProductFactorCostShared, base.Navigator.Curx_);
        var pr = 0L;
        pr = dsProductFactor1.spProductFactorCostShared.Sum(x => Convert.ToInt64(x.xPriceShared));
        tbSumCostPrice.Price = Convert.ToString(pr);
    }
    private void spProduct_Combo_ColumnChanging(object sender, DataColumnChangeEventArgs e) {
    }
    /// <summary>
    /// The depot is written into the current row of the given navigator, or of the material
    /// navigator when none is given. A negative id is ignored. An id missing from spDepot_Combo
    /// makes First throw. Both the grid edit and the binding source edit are ended, so the row
    /// holds the new id and text.
    /// </summary>
    private void SetDepot(int xDepot_, obneniaNavigator nvgtr = null) {
        nvgtr = nvgtr ?? nvgtrProductDetails;
        if (xDepot_ < 0) return;
        var mtt = dsProductFactor1.spDepot_Combo.First(x => x.x_ == xDepot_);
        nvgtr["xDepot_"] = mtt["x_"].ToString();
        nvgtr["xDepotNo"] = Util.GetMerge(mtt["xDepotNo"].ToString(), mtt["xDepot_Name"].ToString());
        nvgtr.GridView.EndEdit(); nvgtr.Bindingsrc.EndEdit();
    }
}
}
