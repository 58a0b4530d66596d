/*
 * Edits one formula: a master row in spProduct_Select and its two line lists. The master row holds
 * the matter made, its amount, the overhead, the final value and a weight flag. The consumed lines
 * (spProductDetails_Select) show in calvezaDatagrid1, and for the Product kind the derived lines
 * (spProductDerives_Select) show in dgvProductDerives. The constructor registers every adapter in
 * pdats, sets column defaults and grid columns, and installs Navigator.GetX, which asks the server
 * for a position and refills the three formula tables for that id. While editing, cell validation
 * and the picker buttons write matter, depot, price type and amount type into the current line.
 * SetSum totals the lines into xFinalValue before saving, and UpdateAction wraps the base save and
 * queues a reload of the saved formula for when editing ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Lib;
using System.Data;
using System.ComponentModel;
using Components;
using Accounting;
using System.Linq;
using System.Data.Common;
using DataTier = Lib.DataTier;

namespace Product
{
    public partial class frmProduct : Lib.frmBase
    {
        /// <summary>
        /// Setting the title also runs SetType, so the title and _Kind stay linked; SetText changes
        /// the kind's title and through this setter reapplies the layout.
        /// </summary>
        public override string Text
        {            
            get {
                return base.Text; 
            }
            set {
                base.Text = value;
                SetType();
            }
        }

        /// <summary>
        /// Maps the window title to _Kind; a title matching neither string leaves _Kind as it was.
        /// </summary>
        void SetType()
        {
                 if ((this.Text == "فرمول تولید")) _Kind = ProductKind.Product;
            else if ((this.Text == "فرمول کالاهای ترکیبی")) { _Kind = ProductKind.MergedMatter; cmxMatterCode.MatterKind = Accounting.frmMatter.MatterKind.MergedMatterPnl; }

            // groupBox2 is null until InitializeComponent has created it, so a title set before
            // then only records the kind and changes no control.
            if (groupBox2 != null)
            {
                // The derived-products group, its navigator, the weight checkbox and both depot
                // columns are shown only for the Product kind; b only holds the chained
                // assignment's result.
                bool b = groupBox2.Visible = obneniaNavigator2.Visible = chbIsWightFormul.Visible = dgvtbcxDepot_Name.Visible = dgvtbcxDepot_Name2.Visible = (_Kind == ProductKind.Product);
                // The product combo is read with the kind's numeric value as its matter kind, 3
                // for Product and 6 for MergedMatter.
                sqldaMatterProduct.SelectCommand.Parameters["@xMatterKind_"].Value = (int)_Kind;
                cmxMatterCode.MatterKind = _Kind == ProductKind.Product ? frmMatter.MatterKind.Products : frmMatter.MatterKind.MergedMatterPnl;
            }
        }

        public enum ProductKind {Product=3,MergedMatter=6};

        /// <summary>
        /// Any kind other than MergedMatter gets the Product title; since the Text setter runs
        /// SetType, this also reapplies the layout for the kind.
        /// </summary>
        void SetText()
        {
                 if (_Kind == ProductKind.MergedMatter) this.Text = "فرمول کالاهای ترکیبی";
            else                                           this.Text = "فرمول تولید";
        }

        /// <summary>
        /// Checks on the consumed lines, passed with bsProductDetails to Datum.SetDVC in
        /// NvgtrMaster_BeforeSave; the constructor gives it one entry on xMatter_.
        /// </summary>
        Lib.Datum.DVCs DVCDetails;
        private enum PriceType { AvrageBuyPrice = 0, FixPrice = 1, BuyPrice = 2, SellPrice1 = 3, SellPrice2 = 4, SellPrice3 = 5, SellPrice4 = 6, SellPrice5 = 7, SellPrice6 = 8 };
        /// <summary>
        /// A form opened without arguments edits Product formulas and is not tied to one id.
        /// </summary>
        public frmProduct() : this(ProductKind.Product, -1) { }
        public frmProduct(int xProduct_) : this(ProductKind.Product, xProduct_) { }
        /// <summary>
        /// Read in frmMatter_Load: 1 starts a new formula, 0 opens the current one for editing, and
        /// a negative value does neither. After a save a non-negative value becomes 3, and
        /// NvgtrMaster_AfterEditableChange then closes the form.
        /// </summary>
        public int _State = -1;
        private ProductKind _Kind = ProductKind.Product;
        /// <summary>
        /// The id the form was opened for, kept as text; GetX uses it instead of the navigator's id
        /// whenever it parses above zero.
        /// </summary>
        string xCurProduct_ = "-2";
        bool DoDropDown = false;
        string xCurMatter_ = "";
        /// <summary>
        /// The grid that SetNames writes into; each grid's Enter handler and each code-button
        /// delegate set it before SetNames runs.
        /// </summary>
        DataGridView CurGrid;
        public frmProduct(ProductKind xKind, int xProduct_) // -1 به معنای محصول جدید
        {
            InitializeComponent();
            // Under Mono the relation members set while the binding sources initialize are lost.
            bsProductDetails.DataMember = "FK_spProduct_Select_spProductDetails_Select"; bsProductDerives.DataMember = "FK_spProduct_Select_spProductDerives_Select";
            // Mono's grids link their columns to the lines only when bound, and a line list has the lines'
            // columns only once its master row is in the table: the grids the lines are typed in are bound
            // again then.
            ListChangedEventHandler bind = (s, e) => { foreach (obneniaNavigator n in new obneniaNavigator[] { NvgtrDetails, obneniaNavigator2 }) if (!n.NotWorkInGrid && !n.GridView.Columns[1].IsDataBound && n.Bindingsrc.GetItemProperties(null).Find("xMatterCode", false) != null) { object d = n.GridView.DataSource; n.GridView.DataSource = null; n.GridView.DataSource = d; } };
            // Both line lists share the rebinding handler, because either grid can be the one
            // whose columns are still unbound.
            bsProductDetails.ListChanged += bind; bsProductDerives.ListChanged += bind;
            xCurProduct_ = xProduct_.ToString();
            _Kind = xKind;
            // For MergedMatter the SetText call below changes the title, and the setter then runs
            // SetType.
            if (_Kind == ProductKind.Product) SetType();
            SetText();
            // The unit box reads the matter picker's own binding source, so the unit shown follows
            // the matter chosen for the formula.
            cmxUnitName.DataSource = cmxMatterCode.Bindingsrc;
            cmxUnitName.DisplayMember = "xUnit_Name"; cmxUnitName.Name = "cmxUnitName";
            Navigator = obneniaNavigator1;
            // Mono's line lists don't follow a new formula added beside the one shown (they keep its
            // lines, and the product box its row): a new formula starts from empty tables, as a new
            // form's first one does.
            Navigator.BeforeInsert += (s, e) => { if (!Navigator.Editable) { dsProduct1.spProductDetails_Select.Clear(); dsProduct1.spProductDerives_Select.Clear(); dsProduct1.spProduct_Select.Clear(); } };

            // Registers each dataset table with its adapter. The three entries flagged true are
            // the formula and its two line tables, which GetX refills by name; the others are
            // lookup lists.
            pdats.AddRange(new Lib.Datum.Organ[] {
                new Datum.Organ(dsProduct1, "_SearchTitle_Select", sqldaPriceType, false),
                new Datum.Organ(dsProduct1, "spDepot_Combo", sqldaDepotCombo, false),
                new Datum.Organ(dsProduct1, "spMatterProduct_Combo", sqldaMatterProduct, false),
                new Datum.Organ(dsProduct1, "spMatter_Combo", sqldaMatterCombo, false),
                new Datum.Organ(dsProduct1, "SecUser_Combo", sqldaUser, false),
                new Datum.Organ(dsProduct1, "spProduct_Select", sqldaProduct, true),
                new Datum.Organ(dsProduct1, "spProductDetails_Select", sqldaProductDetails, true),
                new Datum.Organ(dsProduct1, "spProductDerives_Select", sqldaProductDerives, true)});
            Navigator.pdats = pdats;

            // @xUser_ has no source column, so insert and update get the current user here rather
            // than from the row.
            sqldaProduct.InsertCommand.Parameters["@xUser_"].Value = sqldaProduct.UpdateCommand.Parameters["@xUser_"].Value = Util.xCurUser_;
            // The price-type list is read with category 1, and bsPriceType shows that table.
            sqldaPriceType.SelectCommand.Parameters["@xCategory"].Value = 1;
            // A new formula row starts with the current user as creator and as editor, an overhead
            // of 0 and, further down, an amount of 1.
            dsProduct1.spProduct_Select.xUser_Creator_Column.DefaultValue = Util.xCurUser_;
            dsProduct1.spProduct_Select.xExpenseColumn.DefaultValue = 0;
            dsProduct1.spProduct_Select.xUser_Editor_Column.DefaultValue = Util.xCurUser_;

            // New consumed and derived lines start with price type -1 and the current storage as
            // their depot, so a line can be saved without opening the depot picker.
            dsProduct1.spProductDetails_Select.xPriceTypeColumn.DefaultValue = -1;
            dsProduct1.spProductDetails_Select.xDepot_Column.DefaultValue = Util.xCurrentStorage_;
            dsProduct1.spProductDerives_Select.xPriceTypeColumn.DefaultValue = -1;
            dsProduct1.spProductDerives_Select.xDepot_Column.DefaultValue = Util.xCurrentStorage_;

            dsProduct1.spProduct_Select.xAmountColumn.DefaultValue = 1;            
            sqldaMatterCombo.SelectCommand.Parameters["@xIsHeader"].Value = -2;

            // The line check is on the matter column alone; the master checks below cover the
            // matter and the amount.
            DVCDetails = new Datum.DVCs(); DVCDetails.Add(new Datum.DVC(bsProductDetails, "کالا", dsProduct1.spProductDetails_Select.xMatter_Column, false, true, null, ""));

            DVCs = new Datum.DVCs();
            DVCs.Add(new Datum.DVC(bsProduct, "محصول", dsProduct1.spProduct_Select.xMatter_Column, false, true, "", ""));
            DVCs.Add(new Datum.DVC(bsProduct, "مقدار", dsProduct1.spProduct_Select.xAmountColumn, false, false, 0, ""));

            // The order of the controls on the form: ProcessCmdKey focuses the first one. The last
            // one, tbAleki, is a 10-pixel box whose Enter handler ends editing when focus moves
            // past the grids.
            ControlArray = new List<Control> { cmxMatterCode,
                                               tbAmount,
                                               chbIsWightFormul,
                                               calvezaDatagrid1,
                                               tbExpense,
                                               dgvProductDerives,
                                               tbAleki
                                               }; 
            
            GUI.SetHidenColumn(xProductDataGridViewTextBoxColumn);
            GUI.SetCustomizeColumn(xMatterName, true, "نام کالا", 175, CMP.CellKeyPress.TextInput);
            // The code button opens the matter list at the line's matter (-1 when it has none).
            // After OK it refreshes the matter combo, writes the chosen id, fills the line's names
            // through SetNames, and ends the line's edit.
            GUI.SetTextAndButtonColumn(xMatterCode,
                                       false, "کد کالا", GUI.SZ(13, true), CMP.CellKeyPress.EnglishInput, 25,
                                       delegate(object o, int r)
                                       {
                                           if (Navigator.Editable && bsProductDetails.Current != null)
                                           {
                                               int xCurMatter_ = int.Parse((NvgtrDetails["xMatter_"] == DBNull.Value) ? "-1" : NvgtrDetails["xMatter_"].ToString());
                                               frmMatterList f = new frmMatterList(xCurMatter_);
                                               f.LoadedInFactor = true;
                                               f.OpenToInsertMatter = true;
                                               // Cancelling the list leaves the line as it was.
                                               if (f.ShowDialog() == DialogResult.Cancel) return;
                                               Navigator.RefreshTable(new string[] { "spMatter_Combo" });
                                               // The id is written only when the list returned a
                                               // non-empty one; SetNames then fills from whatever
                                               // id the line holds.
                                               if (frmMatterList._xMatter.ToString() != "") NvgtrDetails["xMatter_"] = frmMatterList._xMatter.ToString();
                                               // SetNames writes into CurGrid, so it must point at
                                               // this grid before the call.
                                               CurGrid = calvezaDatagrid1;
                                               SetNames(NvgtrDetails["xMatter_"].ToString(), calvezaDatagrid1.CurrentRow.Index);
                                               bsProductDetails.EndEdit();
                                           }
                                       });
            GUI.SetCustomizeColumn(xUnit_Name, true, "واحد", GUI.W050, CMP.CellKeyPress.TextInput);
            GUI.SetAmountColumn(xAmountDataGridViewTextBoxColumn, false, "مقدار", GUI.W050);
            GUI.SetPriceColumn(xPriceDataGridViewTextBoxColumn, false, "مبلغ", GUI.W100);
            GUI.SetTextAndButtonColumn(dgvtbcxDepot_Name,
                                       false, "انبار", 50, CMP.CellKeyPress.TextInput, 25,
                                       dgvtbcxDepot_Name_ButtonClick);
            // The consumed lines' depot button works only while the grid is being edited; the
            // derived lines' depot column below is set to Enable.
            dgvtbcxDepot_Name.Enability = Components.TextAndButtonControl.EnableMode.OnleEditting;

            BindingSource bs = new BindingSource(dsProduct1,"_SearchTitle_Select");
            GUI.SetTextAndButtonColumn(dgvtbcxPriceTypeName,
                                       false, "روش محاسبه قیمت", 50, CMP.CellKeyPress.TextInput, 25,
                                       dgvtbcxPriceTypeName_ButtonClick);
            dgvtbcxPriceTypeName.Enability = Components.TextAndButtonControl.EnableMode.Enable;
            
            GUI.SetTextAndButtonColumn(dgvtbcxAmountTypeName,
                                       false, "نوع محاسبه وزن", 50, CMP.CellKeyPress.TextInput, 25,
                                       dgvtbcxAmountTypeName_ButtonClick);
            dgvtbcxAmountTypeName.Enability = Components.TextAndButtonControl.EnableMode.Enable;


            GUI.SetDataGridView(calvezaDatagrid1, false, Color.WhiteSmoke, false);
            GUI.SetHidenColumn(xProductDataGridViewTextBoxColumn1);
            GUI.SetCustomizeColumn(xMatterNameDataGridViewTextBoxColumn, false, "نام کالا", 175, CMP.CellKeyPress.TextInput);
            // Same code-button flow as the consumed lines, but on the derived line through
            // obneniaNavigator2 and bsProductDerives.
            GUI.SetTextAndButtonColumn(xMatterCodeDataGridViewTextBoxColumn,
                                       false, "کد کالا", GUI.SZ(13, true), CMP.CellKeyPress.EnglishInput, 25,
                                       delegate(object o, int r)
                                       {
                                           if (Navigator.Editable && bsProductDerives.Current != null)
                                           {
                                               int xCurMatter_ = int.Parse((obneniaNavigator2["xMatter_"] == DBNull.Value) ? "-1" : obneniaNavigator2["xMatter_"].ToString());
                                               frmMatterList f = new frmMatterList(xCurMatter_);
                                               f.OpenToInsertMatter = true;
                                               f.LoadedInFactor = true;
                                               if (f.ShowDialog() == DialogResult.Cancel) return;
                                               Navigator.RefreshTable(new string[] { "spMatter_Combo" });
                                               if (frmMatterList._xMatter.ToString() != "") obneniaNavigator2["xMatter_"] = frmMatterList._xMatter.ToString();
                                               CurGrid = dgvProductDerives;
                                               SetNames(obneniaNavigator2["xMatter_"].ToString(), dgvProductDerives.CurrentRow.Index);
                                               bsProductDerives.EndEdit();
                                           }
                                       });
            GUI.SetCustomizeColumn(xUnitNameDataGridViewTextBoxColumn, true, "واحد", GUI.W050, CMP.CellKeyPress.TextInput);
            GUI.SetAmountColumn(xAmountDataGridViewTextBoxColumn1, false, "مقدار", GUI.W050);
            GUI.SetPriceColumn(xPriceDataGridViewTextBoxColumn1, false, "مبلغ", GUI.W100);
            GUI.SetDataGridView(dgvProductDerives, false, Color.WhiteSmoke, false);
            GUI.SetTextAndButtonColumn(dgvtbcxDepot_Name2,
                                       false, "ورود به", 50, CMP.CellKeyPress.TextInput, 25,
                                       dgvtbcxDepot_Name2_ButtonClick);
            dgvtbcxDepot_Name2.Enability = Components.TextAndButtonControl.EnableMode.Enable;

            GUI.SetTextAndButtonColumn(dgvtbcxPriceTypeName2,
                                       false, "نوع قیمت", 50, CMP.CellKeyPress.TextInput, 25,
                                       dgvtbcxPriceTypeName2_ButtonClick);
            dgvtbcxPriceTypeName2.Enability = Components.TextAndButtonControl.EnableMode.Enable;
            
            GUI.SetTextAndButtonColumn(dgvtbcxAmountTypeName2,
                                       false, "نوع محاسبه وزن", 50, CMP.CellKeyPress.TextInput, 25,
                                       dgvtbcxAmountTypeName2_ButtonClick);
            dgvtbcxAmountTypeName2.Enability = Components.TextAndButtonControl.EnableMode.Enable;

            GUI.DigitizeWithDecimalPoint(tbAmount);

            // Both grids list their editable columns in the same order, from code through name,
            // depot, amount type, amount and price type to price.
            calvezaDatagrid1.OrderColomns.Add(xMatterCode);
            calvezaDatagrid1.OrderColomns.Add(xMatterName);
            calvezaDatagrid1.OrderColomns.Add(dgvtbcxDepot_Name);
            calvezaDatagrid1.OrderColomns.Add(dgvtbcxAmountTypeName);
            calvezaDatagrid1.OrderColomns.Add(xAmountDataGridViewTextBoxColumn);
            calvezaDatagrid1.OrderColomns.Add(dgvtbcxPriceTypeName);
            calvezaDatagrid1.OrderColomns.Add(xPriceDataGridViewTextBoxColumn);

            dgvProductDerives.OrderColomns.Add(xMatterCodeDataGridViewTextBoxColumn);
            dgvProductDerives.OrderColomns.Add(xMatterNameDataGridViewTextBoxColumn);
            dgvProductDerives.OrderColomns.Add(dgvtbcxDepot_Name2);
            dgvProductDerives.OrderColomns.Add(dgvtbcxAmountTypeName2);
            dgvProductDerives.OrderColomns.Add(xAmountDataGridViewTextBoxColumn1);
            dgvProductDerives.OrderColomns.Add(dgvtbcxPriceTypeName2);
            dgvProductDerives.OrderColomns.Add(xPriceDataGridViewTextBoxColumn1);

            calvezaDatagrid1.DeSelect();
            dgvProductDerives.DeSelect();
            dsProduct1.spProduct_Select.ColumnChanged += new System.Data.DataColumnChangeEventHandler(spProduct_Select_ColumnChanged);

            // Loads the formula for access mode i. x starts as the navigator's id (or -1) and is
            // replaced by xCurProduct_ when that is above zero. For example, a new form with no id
            // asked in mode 0 has x -1, so it asks with x "-2" and mode 2. The server row gives
            // the count, the position and the id to load.
            Navigator.GetX = (int i) =>
            {
                string x = (Navigator.Curx_ ?? -1).ToString();
                if (int.Parse(xCurProduct_) > 0) x = xCurProduct_;
                if ((x == "-2" || x == "-1") && (i == 0))
                {
                    x = "-2";
                    i = 2;
                }
                string whereClause;
                // Only formulas whose matter is of the form's kind are counted. For a form opened
                // on an id (xProduct_ from the constructor, above zero), the count is also limited
                // to that one formula.
                whereClause = "xMatter_ in (select x_ from tMatter " + 
                                          " where xMatterKind_ = " + (int)_Kind + ") " +
                              ((xProduct_ > 0) ? " and x_ = " + xProduct_ : "");
                string retfield = "x_"; string retValue;
                // The key of the current row in the navigator's sort order: empty for x_, the date
                // in quotes for xDate, and the xNo value for xNo.
                retValue = (Navigator.Sort == "x_") ? "" : (Navigator.Sort == "xDate") ? "'" + Navigator["xDate"] + "'" : Navigator.Sort == "xNo" ? Navigator["xNo"].ToString() : "";
                Navigator.MaintblName = "tProduct";
                string cmd = Navigator.GetfxCommand(whereClause, retfield, i, x, retValue);
                Navigator.DurringFillPosition = true;
                DataRow row = DataTier.GetTableData(cmd, CommandType.Text).Rows[0];
                Navigator.Count = int.Parse(row["xCount"].ToString());
                Navigator.Position = int.Parse(row["xPos"].ToString());
                Navigator.SetPositionLable();

                Navigator.SetEnablityButtons();

                // Mode 5 starts a new formula instead of loading one.
                if (i == 5)
                {
                    Navigator.btnInsert_Click(null, null);
                }
                else
                {
                    // With no id returned nothing is refilled, and the tables keep what they held.
                    if (row["x_"] == DBNull.Value) return;
                    Navigator.Curx_ = int.Parse(row["x_"].ToString());
                    // All three selects are given the same formula id, and the product select is
                    // also given the kind.
                    sqldaProduct.SelectCommand.Parameters["@x_"].Value = Navigator.Curx_;
                    sqldaProduct.SelectCommand.Parameters["@xKind_"].Value = (int)_Kind;
                    sqldaProductDetails.SelectCommand.Parameters["@xProduct_"].Value = Navigator.Curx_;
                    sqldaProductDerives.SelectCommand.Parameters["@xProduct_"].Value = Navigator.Curx_;
                    IsLoadingData = true;
                    // The line tables are cleared before the master table, so no line is left
                    // whose master row is gone from the relation.
                    dsProduct1.spProductDetails_Select.Clear();
                    dsProduct1.spProductDerives_Select.Clear();
                    dsProduct1.spProduct_Select.Clear();
                    dsProduct1.spProductDetails_Select.Dispose();
                    dsProduct1.spProductDerives_Select.Dispose();
                    dsProduct1.spProduct_Select.Dispose();
                    // The master is filled first, so that the lines filled next find their parent
                    // row for the binding sources' relations.
                    pdats["spProduct_Select"].Fill();
                    pdats["spProductDetails_Select"].Fill();
                    pdats["spProductDerives_Select"].Fill();
                }
            };
        }

        void spProduct_Select_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            if (e.Column == dsProduct1.spProduct_Select.xMatter_Column)
            {
            }
        }

        /// <summary>
        /// The derived lines' navigator takes the consumed lines' permissions before _State decides
        /// how the form opens.
        /// </summary>
        void frmMatter_Load(object sender, EventArgs e)
        {
            obneniaNavigator2.CanUser = NvgtrDetails.CanUser;
            if (_State<0) return;
            if (_State == 1)
            {
                Navigator.btnInsert_Click(sender, e);
            }
            else if (_State == 0)
            {
                Navigator.Editable = true;
            }
        }

        private void calvezaDatagrid1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Opens the matter list as soon as the code cell of a line without a code is entered,
        /// while the grid has focus and rows; a cancelled dialog stops it.
        /// </summary>
        private void calvezaDatagrid1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel) return;
            if (!calvezaDatagrid1.Focused) return;
            if (calvezaDatagrid1.RowCount < 1) return;
            if (e.ColumnIndex != xMatterCode.Index) return;

            bool IsOpenDepot = false;
            if ((((DataGridView)calvezaDatagrid1)[xMatterCode.Index, e.RowIndex].Value ?? "").ToString() == "")
            {
                // The line gets the master's id before the dialog opens, so even a cancelled pick
                // leaves it linked to the formula.
                NvgtrDetails["xProduct_"] = Navigator["x_"];
                NvgtrDetails.EndEdit();

                frmMatterList frmMatter = (frmMatterList)ShowForms.GetForm("frmMatterList", null);
                frmMatter.LoadedInFactor = true;
                frmMatter.OpenToInsertMatter = true;
                if (frmMatter.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                Navigator.RefreshTable(new string[] { "spMatter_Combo" });
                NvgtrDetails["xMatter_"] = frmMatterList._xMatter.ToString();
                NvgtrDetails.EndEdit();

                // Fills the name, code and unit cells of the current row from the matter just
                // picked.
                SetNames(frmMatterList._xMatter.ToString(), calvezaDatagrid1.CurrentRow.Index);
            }
        }

        /// <summary>
        /// Writes the name, code and unit of matter xMatter_ from bsMatter into CurGrid's row
        /// RowIndex. Name and code use the consumed grid's column indexes, which sit at the same
        /// positions (1 and 2) in the derived grid; the unit column sits at different positions, so
        /// it is picked per grid.
        /// </summary>
        public void SetNames(string xMatter_,int RowIndex)
        {
            // For MergedMatter the id must exist in vMatter; text that does not parse checks id 0.
            // The derived grid is hidden for this kind, so only the consumed line is cleared.
            if (_Kind == ProductKind.MergedMatter)
            {
                int xMatterValue;
                int.TryParse(xMatter_, out xMatterValue);
            	DataTable dt = DataTier.GetTableData("select * from vMatter where xMatter_ = "+xMatterValue, CommandType.Text);
            	if(dt.Rows.Count == 0) {
                    NvgtrDetails["xMatter_"] = DBNull.Value;
                    MsgLib.Alarm("فقط اقلام از نوع کالا را میتوانید درج نمایید.");
                    return;
                }
            }
            // Scans the matter list for the row whose x_ matches as text; with no match, no cell
            // changes.
            foreach (DataRowView dr in bsMatter)
            {
                if (dr["x_"].ToString() == xMatter_)
                {
                    string pre = (CurGrid[xMatterCode.Index, RowIndex].Value ?? "").ToString();
                    CurGrid[xMatterName.Index, RowIndex].Value = dr["xMatterName"].ToString();
                    CurGrid[xMatterCode.Index, RowIndex].Value = dr["xMatterCode"].ToString();
                    CurGrid[CurGrid == dgvProductDerives ? xUnitNameDataGridViewTextBoxColumn.Index : xUnit_Name.Index, RowIndex].Value = dr["xUnit_Name"].ToString();
                    // The open code editor shows the code in its text box, whose text the grid writes back
                    // when the edit ends (the editor control's own Text is another).
                    if (CurGrid.EditingControl is TextAndButtonControl && CurGrid.CurrentCell.ColumnIndex==xMatterCode.Index) ((TextAndButtonControl)CurGrid.EditingControl).Text = dr["xMatterCode"].ToString();
                    // The scan stops early when the cell already held this code.
                    if(pre == dr["xMatterCode"].ToString())  {break;};
                }
            }
        }

        /// <summary>
        /// Runs only while editing a cell. i is the line's matter id, or 0 when the line has none,
        /// since a failed TryParse writes 0. The code looked up is the one being typed in the code
        /// column, or the line's stored code in any other column. An unknown typed code is refused,
        /// and a cleared code removes the line. A known code writes its id and names and ends the
        /// check when the id changed.
        /// </summary>
        private void calvezaDatagrid1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!Navigator.Editable) return;
            if (calvezaDatagrid1.EditingControl == null) return;
            int i = -1;
            int.TryParse(NvgtrDetails["xMatter_"].ToString(), out i);
            DataRow[] ds = null;
            string str = "";
            if (e.ColumnIndex != xMatterCode.Index) str = NvgtrDetails["xMatterCode"].ToString();
                    else str = calvezaDatagrid1.EditingControl.Text;
            // Single quotes are doubled so that a typed code cannot break the DataTable filter
            // expression.
            ds = dsProduct1.spMatter_Combo.Select("xMatterCode = '" + str.Replace("'", "''") + "'");
            if (e.ColumnIndex == xMatterCode.Index)
            {
                if (ds.Length < 1)
                {
                    if (str != "")
                    {
                        MsgLib.Alarm("کد کالای وارد شده وجود ندارد.");
                        e.Cancel = true;
                        return;
                    }
                    else if (str == "")
                    {
                        // Clearing the editor's Tag drops any Enter mark before the line is
                        // removed.
                        NvgtrDetails["xMatterCode"] = "";
                        if (calvezaDatagrid1.EditingControl != null)
                        {
                            calvezaDatagrid1.EditingControl.Tag = "";
                            bsProductDetails.RemoveCurrent();
                            return ;
                        }
                    }
                    object o=ds[0]["x_"];
                    if (i != (int)o)
                    {
                        NvgtrDetails["xMatter_"] = o;
                        SetNames(o.ToString(),e.RowIndex);
                        i = (int)o;
                    }
                }
            }
            if (ds.Length > 0)
            {
                    str = ds[0]["xMatterCode"].ToString();
                    if ((calvezaDatagrid1.EditingControl==null || e.ColumnIndex != xMatterCodeDataGridViewTextBoxColumn.Index) && (object)str != NvgtrDetails["xMatterCode"]) NvgtrDetails["xMatterCode"] = str;
                object o = ds[0]["x_"];
                if (i != (int)o)
                {
                    NvgtrDetails["xMatter_"] = o;
                    SetNames(o.ToString(), e.RowIndex);
                    i = (int)o;
                    return;
                }
            }
            // The depot and type steps below need the line to have a matter first.
            if (i <= 0) return;
            // A depot typed as a number is looked up by xDepotNo in bsDepot, and the depot's id
            // and name go into the line. The editor then shows the name, so the grid writes back a
            // name and not the number.
            if (e.ColumnIndex == dgvtbcxDepot_Name.Index)
                if (calvezaDatagrid1.EditingControl.Text != "")
                {
                    {
                        int DepotNo;
                        if (int.TryParse(calvezaDatagrid1.EditingControl.Text.Trim().Trim(), out DepotNo))
                        {
                            int IndexSelected = bsDepot.Find("xDepotNo", calvezaDatagrid1.EditingControl.Text);
                            if (IndexSelected != -1)
                            {
                                string xDepot_ = (((DataRowView)bsDepot[IndexSelected]).Row)["x_"].ToString();
                                NvgtrDetails["xDepot_"] = xDepot_;
                                NvgtrDetails["xDepot_Name"] = (((DataRowView)bsDepot[IndexSelected]).Row)["xDepot_Name"].ToString();
                                if (calvezaDatagrid1.EditingControl != null)
                                {
                                    calvezaDatagrid1.EditingControl.Text = (((DataRowView)bsDepot[IndexSelected]).Row)["xDepot_Name"].ToString();
                                }
                            }
                        }
                    }

                }

            // An empty depot, amount-type or price-type cell confirmed with Enter opens that
            // column's picker instead of leaving the cell empty.
            if (e.ColumnIndex == dgvtbcxDepot_Name.Index)
                if (calvezaDatagrid1.EditingControl.Text == "")
                    if ((calvezaDatagrid1.EditingControl.Tag ?? "").ToString() == "EnterPressed")
                    {
                        dgvtbcxDepot_Name.OnButtonClick("", calvezaDatagrid1.CurrentRow.Index);
                        return;
                    }
            if (e.ColumnIndex == dgvtbcxAmountTypeName.Index)
                if (calvezaDatagrid1.EditingControl.Text == "")
                    if ((calvezaDatagrid1.EditingControl.Tag ?? "").ToString() == "EnterPressed")
                    {
                        dgvtbcxAmountTypeName.OnButtonClick("", calvezaDatagrid1.CurrentRow.Index);
                        return;
                    }
            if (e.ColumnIndex == dgvtbcxPriceTypeName.Index)
                if (calvezaDatagrid1.EditingControl.Text == "")
                    if ((calvezaDatagrid1.EditingControl.Tag ?? "").ToString() == "EnterPressed")
                    {
                        dgvtbcxPriceTypeName.OnButtonClick("", calvezaDatagrid1.CurrentRow.Index);
                        return;
                    }
        }

        /// <summary>
        /// Marks the open editor so CellValidating can tell an Enter press from focus simply
        /// leaving the cell.
        /// </summary>
        void calvezaDatagrid1_OnKeyEnterPress(object sender, KeyPressEventArgs e)
        {
            if (!Navigator.Editable) return;
            if (calvezaDatagrid1.EditingControl != null)calvezaDatagrid1.EditingControl.Tag = "EnterPressed";
        }

        void dgvProductDerives_OnKeyEnterPress(object sender, KeyPressEventArgs e)
        {
            if (!Navigator.Editable) return;
            if (dgvProductDerives.EditingControl != null) dgvProductDerives.EditingControl.Tag = "EnterPressed";
        }


        /// <summary>
        /// Recomputes the final value when focus leaves a filled line. It is skipped during a save,
        /// because NvgtrMaster_BeforeSave sums itself.
        /// </summary>
        private void calvezaDatagrid1_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (!Navigator.Editable) return;
            if (calvezaDatagrid1.Focused)
                if ((calvezaDatagrid1[xMatterName.Index, e.RowIndex].Value ?? "").ToString() != "")
                {
                    if (!Navigator.btnSaveClicked) SetSum(); 
                }
        }


        void calvezaDatagrid1_OnCellEdit(object sender, EventArgs e)
        {
        }

        void calvezaDatagrid1_OnKeyInsertPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Entering an empty grid while editing adds its first line through the consumed lines'
        /// navigator.
        /// </summary>
        private void calvezaDatagrid1_Enter(object sender, EventArgs e)
        {
            CurGrid = calvezaDatagrid1;
            if (Navigator.Editable && bsProductDetails.Count == 0) { calvezaDatagrid1_OnKeyInsertPress(sender, null); NvgtrDetails.btnInsert_Click(sender, e); }
        }


        private void calvezaDatagrid1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Sums first so the saved xFinalValue is current. It then refuses the save when another
        /// tProduct row has the same matter. Editing formula 7 for matter 40 asks for x_ != 7 and
        /// xMatter_ = 40, and a new row is compared against -1 instead. Otherwise the master and
        /// line checks run and the pending edits end.
        /// </summary>
        void NvgtrMaster_BeforeSave(object sender, CancelEventArgs e)
        {
            SetSum();
            DataRowState ds = ((DataRowView)bsProduct.Current).Row.RowState;
            int xProductValue, xMatterValue;
            int.TryParse(Convert.ToString(base.Navigator["x_"]), out xProductValue);
            int.TryParse(Convert.ToString(cmxMatterCode.SelectedValue), out xMatterValue);
            string s = "select  x_ from tProduct where x_!= " + (ds == DataRowState.Added ? "-1" : xProductValue.ToString()) + " and xMatter_ = " + xMatterValue;
            DataTable dt = DataTier.GetTableData(s, CommandType.Text);
            if (dt.Rows.Count > 0)
            {
                MsgLib.Alarm("برای این محصول قبلا فرمول تولید تعریف شده است.");
                e.Cancel = true;
            }
            else
            {
                Datum.SetDVC(DVCs, bsProduct, e);
                Datum.SetDVC(DVCDetails, bsProductDetails, e);
                Validate();
                bsProductDetails.EndEdit();
                // The master edit is ended here only when the consumed grid does not hold focus.
                if (!calvezaDatagrid1.Focused) bsProduct.EndEdit();
            }
        }

        /// <summary>
        /// Saves as frmBase does. Under Mono a line list doesn't follow its formula's new id while the
        /// save sets it, and its lines left the grids half-way (which crashed them): the edits in the
        /// grids end first, they hear nothing while the save runs, and the saved formula is read again once
        /// editing has ended.
        /// </summary>
        public override bool UpdateAction(obneniaNavigator.CommandKind kind)
        {
            foreach (obneniaNavigator n in new obneniaNavigator[] { NvgtrDetails, obneniaNavigator2 }) if (!n.NotWorkInGrid) n.GridView.EndEdit();
            // An empty by-product line is dropped, as an empty formula line is (left in, it failed the save
            // once the formula had its new id).
            foreach (DataRowView r in bsProductDerives.Cast<DataRowView>().Where(r => r["xMatter_"] == DBNull.Value).ToList()) bsProductDerives.Remove(r);
            bsProductDetails.RaiseListChangedEvents = bsProductDerives.RaiseListChangedEvents = false;
            try { if (!base.UpdateAction(kind)) return false; }
            finally { bsProductDetails.RaiseListChangedEvents = bsProductDerives.RaiseListChangedEvents = true; bsProductDetails.ResetBindings(false); bsProductDerives.ResetBindings(false); }
            if (Navigator["x_"] == DBNull.Value) return true; // a delete: the navigator reads the formula now at its place
            // After an insert this is the new id, so the queued reload reads the formula just
            // saved.
            Navigator.Curx_ = (int)Navigator["x_"];
            EventHandler reload = null;
            // A one-shot handler: it removes itself before reloading, so later switches into or
            // out of editing do not reload again.
            reload = (s, e) => { Navigator.AfterEditableChange -= reload; Navigator.GetX((int)AccessMode.Current); };
            Navigator.AfterEditableChange += reload;
            return true;
        }

        /// <summary>
        /// A form opened with a state is marked 3 after a save, so the next AfterEditableChange
        /// closes it.
        /// </summary>
        void obneniaNavigator1_AfterSave(object sender, EventArgs e)
        {
            if(_State >=0 ) _State = 3;
        }

        /// <summary>
        /// Every editing control and both line navigators follow the master's edit mode; a form
        /// marked 3 by a save closes here.
        /// </summary>
        void NvgtrMaster_AfterEditableChange(object sender, EventArgs e)
        {
            tbExpense.ReadOnly = dgvProductDerives.ReadOnly = calvezaDatagrid1.ReadOnly =
                 cmxMatterCode.ReadOnly = !obneniaNavigator1.Editable;
            chbIsWightFormul.Enabled = obneniaNavigator2.Editable = NvgtrDetails.Editable = obneniaNavigator1.Editable;
            base.FocusToFirstControl();
            if (_State == 3) Close();
        }

        void NvgtrMaster_AfterInsert(object sender, EventArgs e)
        {
        }

        void NvgtrDetails_AfterInsert(object sender, EventArgs e)
        {
            // Selects the current cell of the line just added, so typing goes straight into it.
            if (calvezaDatagrid1.CurrentCell != null) calvezaDatagrid1.CurrentCell.Selected = true;
        }

        private void NvgtrDetails_NavigatorDisplayStyleChange(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// A form whose xCurProduct_ is "-2" opens on the formula id stored in the user's registry
        /// record, when that id is above zero; otherwise the navigator's own id is loaded.
        /// </summary>
        protected override void SetPositionWithKey()
        {
            int xProduct_=0;
            if (xCurProduct_ == "-2") int.TryParse(Registery.UserRecord[Registery.UR.FrmProduct_xCurProduct_], out xProduct_);
            if (xProduct_ > 0) Navigator.Curx_ = xProduct_;
            base.Navigator.GetX((int)AccessMode.Current);
        }


        #region tbAleki_Enter 
        /// <summary>
        /// Reached when focus passes the last grid. It ends the grid edit, drops a line left
        /// without a matter, ends the master edit, sums, and runs the master checks. If they pass,
        /// it leaves edit mode; SetSum runs before that because it does nothing outside edit mode.
        /// </summary>
        private void tbAleki_Enter(object sender, EventArgs e)
        {
            if (Navigator.Editable)
            {
            	calvezaDatagrid1.EndEdit();
                if((NvgtrDetails["xMatter_"]??DBNull.Value)==DBNull.Value)bsProductDetails.RemoveCurrent();
            }
            bsProduct.EndEdit();
            if (!Navigator.Editable) return;
            SetSum();
            
            
            Validate();
            CancelEventArgs e2 = new CancelEventArgs();
            Datum.SetDVC(DVCs, bsProduct, e2);
            if (e2.Cancel) return;
            Navigator.Editable = false;
        }
        #endregion 

        /// <summary>
        /// Final value is the sum over consumed lines of price times amount, plus the overhead,
        /// rounded down. For example, 2.5 × 1000 + 3 × 200 + 150 = 3250, and 1.25 × 999 = 1248.75
        /// gives 1248. Derived lines do not count, and an unparsable amount or price counts as 0.
        /// With no lines only the box shows 0, and xFinalValue is left unchanged.
        /// </summary>
        void SetSum()
        {
            if (!Navigator.Editable) return;
            if (bsProductDetails.Count == 0) tbFinalValue.Price = "0";
            else
            {
                decimal FullPrice = new decimal(0);
                decimal SumPrice = new decimal(0);
                foreach (DataRowView row in bsProductDetails)
                {
                    decimal xMatterAmount_ = new decimal(0);
                    decimal xPrice = new decimal(0);
                    decimal.TryParse(row["xAmount"].ToString(), out xMatterAmount_);
                    decimal.TryParse(row["xPrice"].ToString(), out xPrice);
                    FullPrice += xPrice * xMatterAmount_;
                }
                decimal.TryParse(Navigator["xExpense"].ToString(), out SumPrice);
                FullPrice += SumPrice;
                tbFinalValue.Price = Math.Floor(FullPrice).ToString(GUI.RialFormat);
                Navigator["xFinalValue"] = Math.Floor(FullPrice).ToString();
                Navigator.EndEdit();
            }
        }

        /// <summary>
        /// Reads the price of the line's matter, for the current period and price type `type`, from
        /// the navigator given (the consumed lines' by default). It returns 0 when no row comes
        /// back or the price is null.
        /// </summary>
        decimal GetPrice(int type, obneniaNavigator nvgtr = null)
        {
            DataTable dt = new DataTable();
            Datum.Transmit.Fill(this.sqldaMatterPrice, dt, new Datum.Organ.SqlInParameter[] {
                                new Datum.Organ.SqlInParameter("@xMatter_", (nvgtr ?? NvgtrDetails)["xMatter_"].ToString()),
                                new Datum.Organ.SqlInParameter("@xPeriod_", Lib.Util.xCurPeriod_.ToString()),
                                new Datum.Organ.SqlInParameter("@xType_", type.ToString()) }, null, false);
            if (dt.Rows.Count > 0)
            {
                decimal xPrice = (dt.Rows[0]["xPrice"] == DBNull.Value) ? new decimal(0) : decimal.Parse(dt.Rows[0]["xPrice"].ToString());
                return xPrice;
            }
            else return new decimal(0);
        }

        void cmxMatterCode_Validated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Escape while editing ends an open consumed-grid edit and drops that line when it has no
        /// matter. When the current consumed line has a matter, the form leaves edit mode and the
        /// key is consumed; otherwise the key goes on to the base form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int keyValue = msg.WParam.ToInt32();
            {
            // دکمه اسکیپ
                if (keyValue == (int)Keys.Escape && Navigator.Editable)
                {
                    if (calvezaDatagrid1.EditingControl != null)
                    {
                    	calvezaDatagrid1.EndEdit();
                        if((NvgtrDetails["xMatter_"]??DBNull.Value)==DBNull.Value)bsProductDetails.RemoveCurrent();
                        
                    }
                    if ((NvgtrDetails["xMatter_"]??DBNull.Value) != DBNull.Value){
                        ControlArray[0].Focus();
                        Navigator.Editable = false;
                        return true;
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Opens the product matter form, then reloads the product combo. While still editing, it
        /// selects the combo row with the largest x_.
        /// </summary>
        private void btnMatter_Click(object sender, EventArgs e)
        {
            frmMatter fr = new frmMatter();
            fr.xMatterKind = Accounting.frmMatter.MatterKind.Products;
            fr.xOpenState = frmBase.OpenState.Search;
            fr.ShowDialog();
            Navigator.RefreshTable(new string[] { "spMatterProduct_Combo" });
            if (!Navigator.Editable) return;
            string str = "";
            if (dsProduct1.spMatterProduct_Combo.Count > 0)
            {
                str = dsProduct1.spMatterProduct_Combo.Select("x_ = Max(x_)")[0]["x_"].ToString();
                cmxMatterCode.SelectedValue = str;
            }
        }

        private void cmxMatterCode_OnF3(object sender, EventArgs e)
        {
            if (!Navigator.Editable) return;
            frmMatter fr = new frmMatter();
            fr.xMatterKind = Accounting.frmMatter.MatterKind.Products;
            fr.xOpenState = frmBase.OpenState.Search;
            fr.ShowDialog();
            Navigator.RefreshTable(new string[] { "spMatterProduct_Combo" });
            // Edit mode is checked again after the dialog, since the combo is changed only while
            // editing.
            if (!Navigator.Editable) return;
            string str = "";
            if (dsProduct1.spMatterProduct_Combo.Count > 0)
            {
                str = dsProduct1.spMatterProduct_Combo.Select("x_ = Max(x_)")[0]["x_"].ToString();
                cmxMatterCode.SelectedValue = str;
            }
        }


        /// <summary>
        /// Finds the formula of the matter picked in the find form and loads it in mode 0; a matter
        /// without a formula changes nothing.
        /// </summary>
        void obneniaNavigator1_OnSearch(object sender, EventArgs e)
        {
            frmProductFind frm = new frmProductFind(dsProduct1.spMatter_Combo);
            frm.ShowDialog();
            DataTable dt = DataTier.GetTableData("select x_ from tProduct where xMatter_ = " + frm.xMatter_, CommandType.Text);
            if (dt.Rows.Count == 0) return;
            int xProduct_ = (int)dt.Rows[0]["x_"];
            Navigator.Curx_ = xProduct_;
            Navigator.GetX(0);
        }



        /// <summary>
        /// Same checks as the consumed grid's CellValidating, on obneniaNavigator2 and
        /// bsProductDerives. It has no typed depot-number lookup, and it opens the Enter pickers
        /// only once the line has a matter.
        /// </summary>
        private void dgvProductDerives_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!Navigator.Editable) return;
            if (dgvProductDerives.EditingControl == null) return;
            int i = -1;
            int.TryParse(obneniaNavigator2["xMatter_"].ToString(), out i);
            DataRow[] ds = null;
            string str = "";
            if (e.ColumnIndex != xMatterCodeDataGridViewTextBoxColumn.Index) str = obneniaNavigator2["xMatterCode"].ToString();
                    else str = dgvProductDerives.EditingControl.Text;
            ds = dsProduct1.spMatter_Combo.Select("xMatterCode = '" + str.Replace("'", "''") + "'");
            if (e.ColumnIndex == xMatterCodeDataGridViewTextBoxColumn.Index)
            {
                if (ds.Length < 1)
                {
                    if (str != "")
                    {
                        MsgLib.Alarm("کد کالای وارد شده وجود ندارد.");
                        e.Cancel = true;
                        return;
                    }
                    else if (str == "")
                    {
                        obneniaNavigator2["xMatterCode"] = "";
                        if (dgvProductDerives.EditingControl != null)
                        {
                            dgvProductDerives.EditingControl.Tag = "";
                            bsProductDerives.RemoveCurrent();
                            return ;
                        }
                    }
                    object o=ds[0]["x_"];
                    if (i != (int)o)
                    {
                        obneniaNavigator2["xMatter_"] = o;
                        SetNames(o.ToString(),e.RowIndex);
                        i = (int)o;
                    }
                }
            }
            if (ds.Length > 0)
            {
                    str = ds[0]["xMatterCode"].ToString();
                    if ((calvezaDatagrid1.EditingControl==null || e.ColumnIndex != xMatterCodeDataGridViewTextBoxColumn.Index) && (object)str != obneniaNavigator2["xMatterCode"]) obneniaNavigator2["xMatterCode"] = str;
                object o = ds[0]["x_"];
                if (i != (int)o)
                {
                    obneniaNavigator2["xMatter_"] = o;
                    SetNames(o.ToString(), e.RowIndex);
                    i = (int)o;
                    return;
                }
            }
            if (i >  0) {


                if (e.ColumnIndex == dgvtbcxDepot_Name2.Index)
                    if (dgvProductDerives.EditingControl.Text == "")
                        if ((dgvProductDerives.EditingControl.Tag ?? "").ToString() == "EnterPressed")
                        {
                            dgvtbcxDepot_Name2.OnButtonClick("", dgvProductDerives.CurrentRow.Index);
                            return;
                        }
                if (e.ColumnIndex == dgvtbcxAmountTypeName2.Index)
                    if (dgvProductDerives.EditingControl.Text == "")
                        if ((dgvProductDerives.EditingControl.Tag ?? "").ToString() == "EnterPressed")
                        {
                            dgvtbcxAmountTypeName2.OnButtonClick("", dgvProductDerives.CurrentRow.Index);
                            return;
                        }
                if (e.ColumnIndex == dgvtbcxPriceTypeName2.Index)
                    if (dgvProductDerives.EditingControl.Text == "")
                        if ((dgvProductDerives.EditingControl.Tag ?? "").ToString() == "EnterPressed")
                        {
                            dgvtbcxPriceTypeName2.OnButtonClick("", dgvProductDerives.CurrentRow.Index);
                        }
                
            }
        }

        void dgvProductDerives_OnCellEdit(object sender, EventArgs e)
        {
        }

        private void dgvProductDerives_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Same as the consumed grid's CellEnter: an empty code cell opens the matter list and
        /// fills the derived line from the pick.
        /// </summary>
        private void dgvProductDerives_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel) return;
            if (!dgvProductDerives.Focused) return;
            if (dgvProductDerives.RowCount < 1) return;
            if (e.ColumnIndex != xMatterCodeDataGridViewTextBoxColumn.Index) return;

            bool IsOpenDepot = false;
            if ((((DataGridView)dgvProductDerives)[e.ColumnIndex, e.RowIndex].Value ?? "").ToString() == "")
            {
                obneniaNavigator2["xProduct_"] = Navigator["x_"];
                obneniaNavigator2.EndEdit();

                frmMatterList frmMatter = (frmMatterList)ShowForms.GetForm("frmMatterList", null);
                frmMatter.LoadedInFactor = true;
                frmMatter.OpenToInsertMatter = true;

                if (frmMatter.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                Navigator.RefreshTable(new string[] { "spMatter_Combo" });
                obneniaNavigator2["xMatter_"] = frmMatterList._xMatter.ToString();
                obneniaNavigator2.EndEdit();

                SetNames(frmMatterList._xMatter.ToString(), dgvProductDerives.CurrentRow.Index);
            }
        }

        void dgvProductDerives_OnKeyInsertPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Entering an empty derived grid while editing adds its first line through
        /// obneniaNavigator2.
        /// </summary>
        private void dgvProductDerives_Enter(object sender, EventArgs e)
        {
            CurGrid = dgvProductDerives;
            if (Navigator.Editable && bsProductDerives.Count == 0) { dgvProductDerives_OnKeyInsertPress(sender, null); obneniaNavigator2.btnInsert_Click(sender, e); }
        }


        private void dgvProductDerives_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Recomputes after a filled derived line is left, although SetSum itself totals only the
        /// consumed lines.
        /// </summary>
        private void dgvProductDerives_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (!Navigator.Editable) return;
            if (dgvProductDerives.Focused)
                if ((dgvProductDerives[xMatterNameDataGridViewTextBoxColumn.Index, e.RowIndex].Value ?? "").ToString() != "")
                {
                    if (!Navigator.btnSaveClicked) SetSum(); 
                }
        }

        /// <summary>
        /// Groups the loaded master rows by matter and collects every group with more than one row.
        /// It warns with the first duplicated matter; for rows with matters 5, 5 and 8 it names 5.
        /// The change is not cancelled.
        /// </summary>
        private void obneniaNavigator1_BeforeEditableChange(object sender, CancelEventArgs e)
        {

            var groupedTables = dsProduct1.spProduct_Select.GroupBy(table => new { xMatter_ = table["xMatter_"] })
                                                            .Where(groupedTable => groupedTable.Count() > 1);

            DataTable dt = dsProduct1.spProduct_Select.Clone();
            foreach (var group in groupedTables) group.CopyToDataTable(dt, LoadOption.OverwriteChanges);
            if (dt.Rows.Count > 0) MsgLib.Alarm("شماره" + dt.Rows[0]["xMatter_"] + " تکراری است.");
        }

        /// <summary>
        /// The depot, price-type and weight-type buttons of both grids: the list in a dialog, and
        /// the row picked written into the grid's current line. A price type also prices the line
        /// by that type and recomputes the finished value.
        /// </summary>
        void dgvtbcxDepot_Name_ButtonClick(object value, int RowIndex) { SetDepot(NvgtrDetails, bsProductDetails); }
        void dgvtbcxDepot_Name2_ButtonClick(object value, int RowIndex) { SetDepot(obneniaNavigator2, bsProductDerives); }
        void dgvtbcxPriceTypeName_ButtonClick(object value, int RowIndex) { SetPriceType(NvgtrDetails, bsProductDetails); }
        void dgvtbcxPriceTypeName2_ButtonClick(object value, int RowIndex) { SetPriceType(obneniaNavigator2, bsProductDerives); }
        void dgvtbcxAmountTypeName_ButtonClick(object value, int RowIndex) { SetAmountType(NvgtrDetails, bsProductDetails); }
        void dgvtbcxAmountTypeName2_ButtonClick(object value, int RowIndex) { SetAmountType(obneniaNavigator2, bsProductDerives); }

        /// <summary>
        /// Shows bsList in a dialog with each listed column under the same title and returns the
        /// row picked. It returns null when not editing, when the line list has no current line, or
        /// when the dialog is not confirmed with OK.
        /// </summary>
        DataRow PickRow(BindingSource bsLines, BindingSource bsList, string title, params string[] columns)
        {
            if (!Navigator.Editable || bsLines.Current == null) return null;
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (string c in columns) dic.Add(c, title);
            using (frmDialog frm = new frmDialog(bsList, dic, "x_", title, null, null))
                return frm.ShowDialog() == DialogResult.OK ? frm.SelectedRow : null;
        }

        /// <summary>
        /// Writes the picked depot's id and name into the current line and ends its edit.
        /// </summary>
        void SetDepot(obneniaNavigator nvgtr, BindingSource bsLines)
        {
            DataRow r = PickRow(bsLines, bsDepot, "انبار", "xDepotNo", "xDepot_Name");
            if (r == null) return;
            nvgtr["xDepot_"] = r["x_"];
            nvgtr["xDepot_Name"] = r["xDepot_Name"];
            bsLines.EndEdit();
        }

        /// <summary>
        /// A price type is set only on a line that has a matter, since the price is read per
        /// matter. The line's price becomes the floored price of that type, for example 1234.6
        /// becomes 1234, and the final value is then recomputed.
        /// </summary>
        void SetPriceType(obneniaNavigator nvgtr, BindingSource bsLines)
        {
            DataRow r = PickRow(bsLines, bsPriceType, "روش محاسبه قیمت", "xTitle");
            if (r == null || (nvgtr["xMatter_"] ?? DBNull.Value) == DBNull.Value) return;
            nvgtr["xPriceType"] = r["xIntValue"];
            nvgtr["xPriceTypeName"] = r["xTitle"];
            // The cell's editor shows the name too: Mono's grid writes the editor's text back when the edit ends.
            if (nvgtr.GridView.EditingControl is TextAndButtonControl) ((TextAndButtonControl)nvgtr.GridView.EditingControl).Text = r["xTitle"].ToString();
            nvgtr["xPrice"] = Math.Floor(GetPrice((int)r["xIntValue"], nvgtr));
            bsLines.EndEdit();
            SetSum();
        }

        /// <summary>
        /// Writes the picked amount type's id and name into the current line and ends its edit.
        /// </summary>
        void SetAmountType(obneniaNavigator nvgtr, BindingSource bsLines)
        {
            DataRow r = PickRow(bsLines, bsAmountType, "نوع محاسبه وزن", "xAmountTypeName");
            if (r == null) return;
            nvgtr["xAmountType"] = r["x_"];
            nvgtr["xAmountTypeName"] = r["xAmountTypeName"];
            bsLines.EndEdit();
        }

        /// <summary>
        /// The checkbox is bound to xIsWeightFormul, so the amount-type columns of both grids
        /// appear when a weight formula is loaded or ticked.
        /// </summary>
        private void chbIsWightFormul_CheckedChanged(object sender, EventArgs e)
        {
            bool b = dgvtbcxAmountTypeName.Visible = dgvtbcxAmountTypeName2.Visible = chbIsWightFormul.Checked;
        }

        /// <summary>
        /// Loads the amount-type list through its typed adapter, after pointing the adapter at the
        /// connection string Datum.Organ gives.
        /// </summary>
        public override bool FillAction()
        {
            tAmountTypeTableAdapter.Connection.ConnectionString = Datum.Organ.GetConnectionStr();
            tAmountTypeTableAdapter.Fill(dsProduct1.tAmountType, 0, 24);

            return true;
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }



        
    }
}
