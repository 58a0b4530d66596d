using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Components;
using Lib;
using Peyk.Forms.ds;

namespace Peyk
{
    partial class frmOrder
    {
        #region Components
        private System.ComponentModel.IContainer components = null;
        private dsOrder dsOrder;
        private obneniaNavigator navOrder;
        private BindingSource spOrder_BindingSource, spShare_Combo, spPerson_Combo, spPath_ComboBindingSource,
            spOrderKind_BindingSource, spDriverIo_BindingSource;
        private SqlDataAdapter spOrder_TableAdapter, xPrint_TableAdapter, spShare_TableAdapter, spTell_TableAdapter,
            spDriver_TableAdapter, spPath_TableAdapter, spOrderKind_TableAdapter, spDriverIo_TableAdapter,
            spDriverIn_TableAdapter;
        private obneniaComboBox pType, pTypeName, pPerson_, pPersonTel, pOrderKind, pPerson_Driver;
        private TextBox tbNo, tbTime, tbType, tbCourier, tbAddress, tbShareOrder, tbPath, tbCommodity, mtbBarCode_Cash, mtbBarCode_CreditCard;
        private obneniaDateTextboxPro ucPeriod;
        private CalvezaPrice calvezaPrice1, calvezaPrice2, calvezaPrice3, msMCreditCard;
        private Button btnSave, btnSelectPerson, btnSelectPath, btnSelectDriver, btnAddDriver;
        private DataGridView gvDriverIo;
        // The caller-ID line boxes (lines O, F, B, C).
        private TextBox tbLineO, tbLineF, tbLineB, tbLineC;
        #endregion

        // Flags: the share changed, auto-print after save, a customer picked by the user, a barcode typed.
        bool shareChanged, printAfterSave, busy, barCodeChanged;
        // The key the form was opened by ("Order_Key": xOpenState is the position).
        string openKey = "";
        CallerId.CallerIdSource source;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                source?.Stop();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        public frmOrder()
        {
            InitializeComponent();
            base.Navigator = navOrder;
            spOrder_TableAdapter.SelectCommand.Parameters["@xPeriod_"].Value = Util.xCurPeriod_;
            xPrint_TableAdapter.SelectCommand.Parameters["@xPeriod_"].Value = Util.xCurPeriod_;
            pdats = new Datum.Organs
            {
                new Datum.Organ(dsOrder, "spOrder_Select", spOrder_TableAdapter),
                new Datum.Organ(dsOrder, "xPrint", xPrint_TableAdapter, false),
                new Datum.Organ(dsOrder, "spShare_Combo", spShare_TableAdapter, false),
                new Datum.Organ(dsOrder, "spTell_Combo", spTell_TableAdapter, false),
                new Datum.Organ(dsOrder, "spDriver_Combo", spDriver_TableAdapter, false),
                new Datum.Organ(dsOrder, "spPath_Select", spPath_TableAdapter, false),
                new Datum.Organ(dsOrder, "spOrderKind_Combo", spOrderKind_TableAdapter, false),
                new Datum.Organ(dsOrder, "spDriverIo_Select", spDriverIn_TableAdapter, false)
            };
            navOrder.pdats = pdats;
            DVCs = new Datum.DVCs
            {
                new Datum.DVC(spOrder_BindingSource, "شماره", dsOrder.spOrder_Select.xNoColumn, false, false, "", ""),
                new Datum.DVC(spOrder_BindingSource, "مشتري", dsOrder.spOrder_Select.xShareOrder_Column, false, false, "", "")
            };
            // One order at a time, of the current period, in the order they were taken.
            navOrder.GetX = i =>
            {
                navOrder.MaintblName = "tOrder";
                string query = navOrder.GetfxCommand("xPeriod_ = " + Util.xCurPeriod_, "Order by x_", i, (navOrder.Curx_ ?? -1).ToString(), "");
                navOrder.DurringFillPosition = true;
                DataRow row = DataTier.GetTableData(query, CommandType.Text).Rows[0];
                navOrder.Count = int.Parse(row["xCount"].ToString());
                navOrder.Position = int.Parse(row["xPos"].ToString());
                navOrder.SetPositionLable();
                navOrder.SetEnablityButtons();
                if (i == (int)AccessMode.RefreshInsert)
                {
                    navOrder.btnInsert_Click(null, null);
                    return;
                }
                if (row["x_"] == DBNull.Value)
                    return;
                navOrder.Curx_ = int.Parse(row["x_"].ToString());
                dsOrder.spOrder_Select.Clear();
                Datum.Transmit.Fill(spOrder_TableAdapter, dsOrder.spOrder_Select, new Datum.Organ.SqlInParameter("@x_", navOrder.Curx_.ToString()));
            };
        }

        static SqlDataAdapter Adapter(string procedure, params SqlParameter[] ps)
        {
            SqlCommand cmd = new SqlCommand(procedure) { CommandType = CommandType.StoredProcedure };
            cmd.Parameters.AddRange(ps);
            return new SqlDataAdapter(cmd);
        }

        static SqlCommand Command(string procedure, bool withKey, bool withValues)
        {
            SqlCommand cmd = new SqlCommand(procedure) { CommandType = CommandType.StoredProcedure };
            if (withKey)
                cmd.Parameters.Add("@x_", SqlDbType.Int, 4, "x_");
            if (!withValues)
                return cmd;
            foreach (string c in new[] { "xNo", "xDate", "xTime", "xType", "xCourier", "xAddress", "xShareTitle", "xPathText", "xCommodity" })
                cmd.Parameters.Add("@" + c, SqlDbType.NVarChar, 200, c);
            foreach (string c in new[] { "xPeriod_", "xShareOrder_", "xPath_", "xDriver_", "xOrderKind_", "xServiceStatus", "xPeyamentKind" })
                cmd.Parameters.Add("@" + c, SqlDbType.Int, 4, c);
            foreach (string c in new[] { "xServicePrice", "xFarePrice", "xTotalPrice" })
                cmd.Parameters.Add("@" + c, SqlDbType.BigInt, 8, c);
            cmd.Parameters.Add("@xCommission", SqlDbType.Decimal, 0, "xCommission");
            return cmd;
        }

        static T Place<T>(Control parent, T c, int x, int y, int width, string caption) where T : Control
        {
            c.Location = new Point(x, y);
            c.Width = width;
            parent.Controls.Add(c);
            if (caption != null)
                parent.Controls.Add(new Label { Text = caption, Location = new Point(x + width + 4, y + 3), AutoSize = true });
            return c;
        }

        static void List(ComboBox c, BindingSource bs, string value, string display)
        {
            c.DataSource = bs;
            c.ValueMember = value;
            c.DisplayMember = display;
            c.DropDownStyle = ComboBoxStyle.DropDown;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dsOrder = new dsOrder();
            this.navOrder = new obneniaNavigator();
            this.spOrder_BindingSource = new BindingSource(this.components) { DataSource = dsOrder, DataMember = "spOrder_Select" };
            this.spShare_Combo = new BindingSource(this.components) { DataSource = dsOrder, DataMember = "spShare_Combo" };
            this.spPerson_Combo = new BindingSource(this.components) { DataSource = dsOrder, DataMember = "spDriver_Combo" };
            this.spPath_ComboBindingSource = new BindingSource(this.components) { DataSource = dsOrder, DataMember = "spPath_Select" };
            this.spOrderKind_BindingSource = new BindingSource(this.components) { DataSource = dsOrder, DataMember = "spOrderKind_Combo" };
            this.spDriverIo_BindingSource = new BindingSource(this.components) { DataSource = dsOrder, DataMember = "spDriverIo_Select" };

            this.spOrder_TableAdapter = Adapter("spOrder_Select", new SqlParameter("@x_", SqlDbType.Int) { Value = 0 },
                new SqlParameter("@xPeriod_", SqlDbType.Int) { Value = 0 }, new SqlParameter("@xWithAll", SqlDbType.Int) { Value = 1 },
                new SqlParameter("@xServiceStatus", SqlDbType.Int) { Value = 0 }, new SqlParameter("@xFilter", SqlDbType.NVarChar, 50) { Value = "" });
            this.spOrder_TableAdapter.InsertCommand = Command("spOrder_Insert", false, true);
            this.spOrder_TableAdapter.UpdateCommand = Command("spOrder_Update", true, true);
            this.spOrder_TableAdapter.DeleteCommand = Command("spOrder_Delete", true, false);
            this.spOrder_TableAdapter.TableMappings.Add("Table", "spOrder_Select");
            this.xPrint_TableAdapter = Adapter("spOrder_Select", new SqlParameter("@xPeriod_", SqlDbType.Int) { Value = 0 });
            this.xPrint_TableAdapter.TableMappings.Add("Table", "xPrint");
            this.spShare_TableAdapter = Adapter("spShare_Combo");
            this.spShare_TableAdapter.TableMappings.Add("Table", "spShare_Combo");
            this.spTell_TableAdapter = Adapter("spTell_Combo");
            this.spTell_TableAdapter.TableMappings.Add("Table", "spTell_Combo");
            this.spDriver_TableAdapter = Adapter("spDriver_Combo");
            this.spDriver_TableAdapter.TableMappings.Add("Table", "spDriver_Combo");
            this.spPath_TableAdapter = Adapter("spPath_Select");
            this.spPath_TableAdapter.TableMappings.Add("Table", "spPath_Select");
            this.spOrderKind_TableAdapter = Adapter("spOrderKind_Combo");
            this.spOrderKind_TableAdapter.TableMappings.Add("Table", "spOrderKind_Combo");
            this.spDriverIo_TableAdapter = Adapter("spDriverIo_Select", new SqlParameter("@Barcode", SqlDbType.NVarChar, 20));
            this.spDriverIo_TableAdapter.TableMappings.Add("Table", "spDriverIo_Select");
            // The check-in list as the form refreshes it: without a driver (@Barcode) it records no check-in.
            this.spDriverIn_TableAdapter = Adapter("spDriverIo_Select");
            this.spDriverIn_TableAdapter.TableMappings.Add("Table", "spDriverIo_Select");
            this.SuspendLayout();

            Panel p = new Panel { Dock = DockStyle.Fill, RightToLeft = RightToLeft.Yes };
            this.navOrder.Dock = DockStyle.Top;
            this.navOrder.Bindingsrc = this.spOrder_BindingSource;
            this.navOrder.ds = this.dsOrder;
            this.navOrder.CanUser = new Lib.Permission.CanUser();

            // Order: number, date, time.
            this.tbNo = Place(p, new TextBox { ReadOnly = true }, 560, 10, 120, "شماره");
            this.ucPeriod = Place(p, new obneniaDateTextboxPro(), 340, 10, 120, "تاريخ");
            this.tbTime = Place(p, new TextBox(), 160, 10, 80, "ساعت");
            // Customer (code and name), route (name and phone), order kind, driver.
            this.pType = Place(p, new obneniaComboBox(), 560, 42, 120, "مشتري");
            this.pTypeName = Place(p, new obneniaComboBox(), 300, 42, 220, null);
            this.btnSelectPath = Place(p, new Button { Text = "..." }, 260, 41, 32, null);
            this.pPerson_ = Place(p, new obneniaComboBox(), 560, 74, 120, "مسير");
            this.pPersonTel = Place(p, new obneniaComboBox(), 340, 74, 180, null);
            this.btnSelectPerson = Place(p, new Button { Text = "..." }, 300, 73, 32, null);
            this.pOrderKind = Place(p, new obneniaComboBox(), 560, 106, 120, "نوع سفارش");
            this.pPerson_Driver = Place(p, new obneniaComboBox(), 300, 106, 180, "راننده");
            this.btnSelectDriver = Place(p, new Button { Text = "..." }, 260, 105, 32, null);
            this.btnAddDriver = Place(p, new Button { Text = "ورود راننده (F2)" }, 100, 105, 140, null);
            // Texts.
            this.tbType = Place(p, new TextBox(), 460, 138, 220, "عنوان");
            this.tbCourier = Place(p, new TextBox(), 160, 138, 220, "پيك");
            this.tbShareOrder = Place(p, new TextBox(), 460, 170, 220, "سفارش دهنده");
            this.tbAddress = Place(p, new TextBox(), 160, 170, 220, "آدرس");
            this.tbPath = Place(p, new TextBox(), 460, 202, 220, "مقصد");
            this.tbCommodity = Place(p, new TextBox(), 160, 202, 220, "كالا");
            // Prices: service, fare, total, commission.
            this.calvezaPrice1 = Place(p, new CalvezaPrice(), 560, 234, 120, "كرايه");
            this.calvezaPrice2 = Place(p, new CalvezaPrice(), 340, 234, 120, "هزينه");
            this.calvezaPrice3 = Place(p, new CalvezaPrice { ReadOnly = true }, 560, 266, 120, "جمع");
            this.msMCreditCard = Place(p, new CalvezaPrice { ReadOnly = true }, 340, 266, 120, "كميسيون");
            this.mtbBarCode_Cash = Place(p, new TextBox(), 560, 298, 120, "نقد (-)");
            this.mtbBarCode_CreditCard = Place(p, new TextBox(), 340, 298, 120, "كارت (*)");
            this.btnSave = Place(p, new Button { Text = "ثبت" }, 160, 296, 80, null);
            // Caller-ID lines O, F, B, C.
            TextBox[] lines = new TextBox[4];
            for (int i = 0; i < 4; i++)
            {
                lines[i] = Place(p, new TextBox { Multiline = true, ReadOnly = true, Height = 70, BackColor = SystemColors.ControlLight }, 10 + i * 172, 334, 166, null);
                lines[i].MouseDoubleClick += new MouseEventHandler(this.tbBarCode_TextBox_MouseDoubleClick);
            }
            this.tbLineO = lines[3];
            this.tbLineF = lines[2];
            this.tbLineB = lines[1];
            this.tbLineC = lines[0];
            // The drivers checked in today.
            this.gvDriverIo = Place(p, new DataGridView { ReadOnly = true, AllowUserToAddRows = false, Height = 110, DataSource = spDriverIo_BindingSource, RowHeadersVisible = false }, 10, 410, 670, null);

            this.ucPeriod.DataBindings.Add("Text", spOrder_BindingSource, "xDate", true);
            List(this.pType, this.spShare_Combo, "ID", "ID");
            List(this.pTypeName, this.spShare_Combo, "ID", "xTitle");
            List(this.pPerson_, this.spPath_ComboBindingSource, "ID", "Name");
            List(this.pPersonTel, this.spPath_ComboBindingSource, "ID", "Tel");
            List(this.pOrderKind, this.spOrderKind_BindingSource, "ID", "xTitle");
            List(this.pPerson_Driver, this.spPerson_Combo, "Id", "xName");

            this.tbNo.DataBindings.Add("Text", spOrder_BindingSource, "xNo", true);
            this.tbTime.DataBindings.Add("Text", spOrder_BindingSource, "xTime", true);
            this.pType.DataBindings.Add("SelectedValue", spOrder_BindingSource, "xShareOrder_", true);
            this.pTypeName.DataBindings.Add("SelectedValue", spOrder_BindingSource, "xShareOrder_", true);
            this.pPerson_.DataBindings.Add("SelectedValue", spOrder_BindingSource, "xPath_", true);
            this.pPersonTel.DataBindings.Add("SelectedValue", spOrder_BindingSource, "xPath_", true);
            this.pOrderKind.DataBindings.Add("SelectedValue", spOrder_BindingSource, "xOrderKind_", true);
            this.pPerson_Driver.DataBindings.Add("SelectedValue", spOrder_BindingSource, "xDriver_", true);
            this.tbType.DataBindings.Add("Text", spOrder_BindingSource, "xType", true);
            this.tbCourier.DataBindings.Add("Text", spOrder_BindingSource, "xCourier", true);
            this.tbAddress.DataBindings.Add("Text", spOrder_BindingSource, "xAddress", true);
            this.tbShareOrder.DataBindings.Add("Text", spOrder_BindingSource, "xShareTitle", true);
            this.tbPath.DataBindings.Add("Text", spOrder_BindingSource, "xPathText", true);
            this.tbCommodity.DataBindings.Add("Text", spOrder_BindingSource, "xCommodity", true);
            this.calvezaPrice1.DataBindings.Add("Price", spOrder_BindingSource, "xServicePrice", true, DataSourceUpdateMode.OnValidation, "");
            this.calvezaPrice2.DataBindings.Add("Price", spOrder_BindingSource, "xFarePrice", true, DataSourceUpdateMode.OnValidation, "");
            this.calvezaPrice3.DataBindings.Add("Price", spOrder_BindingSource, "xTotalPrice", true, DataSourceUpdateMode.OnValidation, "");
            this.msMCreditCard.DataBindings.Add("Price", spOrder_BindingSource, "xCommission", true, DataSourceUpdateMode.OnValidation, "");

            // Events.
            // The share check compares the proposed value with the row's, so it runs before the
            // row takes the new value.
            this.dsOrder.spOrder_Select.ColumnChanging += new DataColumnChangeEventHandler(this.spOrder_Select_ColumnChanged);
            this.dsOrder.spOrder_Select.ColumnChanging += new DataColumnChangeEventHandler(this.spOrder_Select_ColumnChanging);
            this.navOrder.BeforeInsert += new System.ComponentModel.CancelEventHandler(this.spOrder_BindingSource_AddingNew);
            this.navOrder.BeforeSave += new System.ComponentModel.CancelEventHandler(this.frmOrder_PeykDataFlowChanging);
            this.navOrder.AfterEditableChange += new EventHandler(this.frmOrder_PeykDataFlowChanged);
            this.spOrder_BindingSource.CurrentChanged += new EventHandler(this.spOrder_BindingSource_CurrentChanged);
            this.pType.SelectedIndexChanged += new EventHandler(this.pType_SelectedIndexChanged);
            this.pType.SelectionChangeCommitted += new EventHandler(this.pTyepe__SelectedindexChanged);
            this.pTypeName.SelectionChangeCommitted += new EventHandler(this.pTyepe__SelectedindexChanged);
            this.pType.MouseDoubleClick += new MouseEventHandler(this.pType_MouseDoubleClick);
            // A combo box raises no DoubleClick: the second press of a double click opens the new customer,
            // route or driver dialog.
            this.pTypeName.MouseDown += (s, e) => { if (e.Clicks == 2) lookUpShare_Combo_DoubleClick(s, e); };
            this.pPerson_.SelectedIndexChanged += new EventHandler(this.pdat5pCombo1_SelectedIndexChanged);
            this.pPerson_.Validating += new System.ComponentModel.CancelEventHandler(this.pCom_Validating);
            this.pPerson_.MouseDown += (s, e) => { if (e.Clicks == 2) lookUpPath_Combo_DoubleClick(s, e); };
            this.pPerson_Driver.MouseDown += (s, e) => { if (e.Clicks == 2) lookUpDriver_Combo_DoubleClick(s, e); };
            this.pOrderKind.SelectedIndexChanged += new EventHandler(this.pOrderKind_SelectedIndexChanged);
            this.pOrderKind.SelectedIndexChanged += delegate { expense_Change(); };
            this.pOrderKind.Validating += new System.ComponentModel.CancelEventHandler(this.pOrderKind_Validating);
            this.calvezaPrice2.TextChanged += delegate { expense_Change(); };
            this.mtbBarCode_Cash.TextChanged += new EventHandler(this.tbBarCode_TextChanged);
            this.mtbBarCode_CreditCard.TextChanged += new EventHandler(this.tbBarCode_TextChanged);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnSelectPerson.Click += new EventHandler(this.btnSelectPerson_Click);
            this.btnSelectPath.Click += new EventHandler(this.btnSelectPath_Click);
            this.btnSelectDriver.Click += new EventHandler(this.btnSelectDriver_Click);
            this.btnAddDriver.Click += new EventHandler(this.btnAddDriver_Click);
            this.Activated += new EventHandler(this.frmOrder_Activated);
            this.Shown += new EventHandler(this.frmOrder_Shown);

            this.Controls.Add(p);
            this.Controls.Add(this.navOrder);
            this.ClientSize = new Size(760, 560);
            this.Name = "frmOrder";
            this.Tag = "frmOrder";
            this.Text = "سفارش";
            this.RightToLeft = RightToLeft.Yes;
            this.ResumeLayout(false);
        }

        #region Methods the two halves call
        /// <summary>The total and the commission follow the prices and the order kind.</summary>
        void FillSubsidiary_Combo()
        {
            expense_Change();
        }

        /// <summary>Listens to the caller-ID device once (the form is activated again and again).</summary>
        void StartCallerId()
        {
            if (source != null)
                return;
            source = new CallerId.CallerIdSource();
            source.AfterChange += source_AfterChange;
            source.Start();
        }

        void RfrmShare()
        {
            pdats["spShare_Combo"].RefreshTable();
        }

        void RfrmDriver()
        {
            pdats["spDriver_Combo"].RefreshTable();
        }

        void SelectPerson()
        {
            pdats["spPath_Select"].RefreshTable();
        }

        /// <summary>The customer id is the order's; the copy of the customer's texts runs once.</summary>
        void SetShareOrder(int id)
        {
            Navigator["xShareOrder_"] = id;
            busy = true;
            pType_SelectedIndexChanged(pType, EventArgs.Empty);
        }

        /// <summary>Picks the customer from the list.</summary>
        private void btnSelectPath_Click(object sender, EventArgs e)
        {
            // A customer cleared by the program (a new row shown) opens no picker, one cleared by the user does.
            if (sender == pType && !pType.Focused)
                return;
            var fields = new System.Collections.Generic.Dictionary<string, string>();
            fields.Add("نام", "xTitle");
            fields.Add("تلفن", "xTell");
            var fdlg = new frmDialog(spShare_Combo, fields, "ID", "xTitle", new Action(RfrmShare), "مشتري", new int[] { 250, 100 });
            if (fdlg.ShowDialog() == DialogResult.Cancel || fdlg.SelectedRow == null)
                return;
            pType.SelectedValue = (int)fdlg.SelectedRow["ID"];
            SetShareOrder((int)fdlg.SelectedRow["ID"]);
        }

        /// <summary>Picks the driver from the list.</summary>
        private void btnSelectDriver_Click(object sender, EventArgs e)
        {
            var fields = new System.Collections.Generic.Dictionary<string, string>();
            fields.Add("نام", "xName");
            fields.Add("تلفن", "xTell");
            var fdlg = new frmDialog(spPerson_Combo, fields, "Id", "xName", new Action(RfrmDriver), "راننده", new int[] { 250, 100 });
            if (fdlg.ShowDialog() == DialogResult.Cancel || fdlg.SelectedRow == null)
                return;
            Navigator["xDriver_"] = fdlg.SelectedRow["Id"];
            pPerson_Driver.SelectedValue = fdlg.SelectedRow["Id"];
            spOrder_BindingSource.EndEdit();
        }
        #endregion
    }
}
