/*
 * Binds the fields of one loan row in dsLoan's spLoan_Select through bsLoan and saves it through
 * sqldaLoan, whose four commands Proc builds. The navigator drives the record. BeforeSave runs
 * SetDVC with the three DVCs, AfterEditableChange locks or unlocks the fields, and AfterSave
 * refreshes the bindings and closes the form in modes 0 and 1. Column defaults for the dates,
 * count and period fill each new row. OnLoad picks the mode from _State, so _State must be set
 * before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Lib;
using Loan.Input.ds;
using static Lib.Datum;

namespace Loan
{
    /// <summary>
    /// A loan ("وام"): the borrower's code, number, date, amount, number of monthly instalments,
    /// first due date and payment account; saving makes the instalments (dbo.spLoan_Insert).
    /// _State 1 opens it on a new loan, 0 on the loan given (editing); either closes after the save.
    /// </summary>
    public class frmLoan : frmBase
    {
        /// <summary>
        /// 1 starts a new loan, 0 opens the loaded one for editing, and any other value, -1
        /// included, leaves it read-only.
        /// </summary>
        public int _State = -1;
        readonly dsLoan dsLoan1 = new dsLoan();
        readonly BindingSource bsLoan = new BindingSource();
        readonly SqlDataAdapter sqldaLoan = new SqlDataAdapter();
        readonly obneniaNavigator obneniaNavigator1 = new obneniaNavigator { Dock = DockStyle.Bottom };
        readonly SelectCode cmxCode = new SelectCode();
        readonly TextBox tbNo = new TextBox();
        readonly Components.obneniaDateTextbox tbDate = new Components.obneniaDateTextbox();
        readonly Components.CalvezaPrice tbPrice = new Components.CalvezaPrice();
        /// <summary>
        /// The minimum of 1 matches xCount's default of 1.
        /// </summary>
        readonly Components.NumericUpDown tbCount = new Components.NumericUpDown { Minimum = 1, Maximum = 600, RightToLeft = RightToLeft.No }; // Mono draws no number right to left
        readonly Components.obneniaDateTextbox tbFirstDate = new Components.obneniaDateTextbox();
        /// <summary>
        /// The instalment amounts are read-only and out of the tab order, and AfterEditableChange
        /// never unlocks them. They only show the row's xFirstPayment and xPayment, which none of
        /// Proc's commands sends.
        /// </summary>
        readonly Components.CalvezaPrice tbFirstPayment = new Components.CalvezaPrice { ReadOnly = true, TabStop = false };
        readonly Components.CalvezaPrice tbPayment = new Components.CalvezaPrice { ReadOnly = true, TabStop = false };
        readonly TextBox tbPaymentAccount = new TextBox();
        readonly TextBox tbComments = new TextBox();

        public frmLoan()
            : this(ShowForms.Which.InputForm, Util.xCurPeriod_.ToString(), "-1")
        {
        }

        public frmLoan(ShowForms.Which xWhich, string xPeriod_, string xLoan_)
        {
            Name = "frmLoan";
            Tag = "frmLoan";
            Text = "وام";
            RightToLeft = RightToLeft.Yes;
            ClientSize = new Size(560, 330);
            CheckSecurity = false;
            bsLoan.DataSource = dsLoan1;
            bsLoan.DataMember = "spLoan_Select";
            obneniaNavigator1.Bindingsrc = bsLoan;
            obneniaNavigator1.ds = dsLoan1;
            obneniaNavigator1.CanUser = new Lib.Permission.CanUser();
            // Mono's boxes don't show what the save gave back (the number, the instalments): an empty number fails the closing's validation.
            obneniaNavigator1.AfterSave += (s, e) => { bsLoan.ResetBindings(false); if (_State == 0 || _State == 1) Close(); };
            // The chained assignment first sets tbCount.Enabled to Editable, then gives every
            // ReadOnly the negation of that same value.
            obneniaNavigator1.AfterEditableChange += (s, e) =>
                tbNo.ReadOnly = tbDate.ReadOnly = tbPrice.ReadOnly = tbFirstDate.ReadOnly = tbPaymentAccount.ReadOnly = tbComments.ReadOnly =
                cmxCode.ReadOnly = !(tbCount.Enabled = obneniaNavigator1.Editable);
            obneniaNavigator1.BeforeSave += (s, e) => SetDVC(DVCs, bsLoan, e);
            cmxCode.ListType = SelectCode.ListDialogType.PaymentCode;
            cmxCode.lbCodeNameText = "وام گيرنده:";
            cmxCode.lbAccountNameText = "نام:";
            // y starts at 10 and Field adds 28 per row, so the ten fields run from y 10 down to
            // 286.
            int y = 10;
            // With no caption and a width of 520, cmxCode spans from x 30 to 10 px short of the
            // right edge.
            Field(cmxCode, null, "SelectedValue", "xCode_", ref y, 520);
            Field(tbNo, "شماره وام:", "Text", "xNo", ref y);
            Field(tbDate, "تاريخ:", "Date", "xDate", ref y);
            Field(tbPrice, "مبلغ وام:", "Price", "xPrice", ref y);
            Field(tbCount, "تعداد اقساط:", "Value", "xCount", ref y);
            Field(tbFirstDate, "سررسيد اولين قسط:", "Date", "xFirstDate", ref y);
            Field(tbFirstPayment, "مبلغ اولين قسط:", "Price", "xFirstPayment", ref y);
            Field(tbPayment, "مبلغ هر قسط:", "Price", "xPayment", ref y);
            Field(tbPaymentAccount, "شماره حساب بانكي:", "Text", "xPaymentAccount", ref y);
            Field(tbComments, "توضيحات:", "Text", "xComments", ref y, 400);
            Controls.Add(obneniaNavigator1);

            sqldaLoan.SelectCommand = Proc("dbo.spLoan_Select", "@x_");
            sqldaLoan.InsertCommand = Proc("dbo.spLoan_Insert", "@xCode_", "@xDate", "@xPrice", "@xCount", "@xFirstDate", "@xNo", "@xPaymentAccount", "@xComments", "@xPeriod_", "@xUser_");
            sqldaLoan.UpdateCommand = Proc("dbo.spLoan_Update", "@x_", "@xCode_", "@xDate", "@xPrice", "@xCount", "@xFirstDate", "@xNo", "@xPaymentAccount", "@xComments", "@xPeriod_", "@xUser_");
            sqldaLoan.DeleteCommand = Proc("dbo.spLoan_Delete", "@x_");
            // The user parameter is filled from Util.xCurUser_ on insert and update, not from a
            // column of the row.
            sqldaLoan.InsertCommand.Parameters["@xUser_"].SourceColumn = null;
            sqldaLoan.InsertCommand.Parameters["@xUser_"].Value = sqldaLoan.UpdateCommand.Parameters["@xUser_"].Value = Util.xCurUser_;
            sqldaLoan.UpdateCommand.Parameters["@xUser_"].SourceColumn = null;
            // int.Parse throws on an id that is not a number. An id of 0 or below leaves @x_
            // unset.
            if (int.Parse(xLoan_) > 0)
                sqldaLoan.SelectCommand.Parameters["@x_"].Value = int.Parse(xLoan_);

            Navigator = obneniaNavigator1;
            // Navigator.pdats is set to the same list the form holds, so the navigator works with
            // this Organ and its adapter.
            pdats.Add(new Organ(dsLoan1, "spLoan_Select", sqldaLoan, true));
            Navigator.pdats = pdats;
            // Takes today when it falls inside the current period, else the period's end date. The
            // check compares the date strings with CompareTo, so it depends on their text order.
            // This date is the default for both the loan date and the first due date.
            string date = Util.xCurPeriodStartDate.CompareTo(Util.xCurDate) > 0 || Util.xCurPeriodEndDate.CompareTo(Util.xCurDate) < 0 ? Util.xCurPeriodEndDate : Util.xCurDate;
            dsLoan1.spLoan_Select.xDateColumn.DefaultValue = dsLoan1.spLoan_Select.xFirstDateColumn.DefaultValue = date;
            dsLoan1.spLoan_Select.xCountColumn.DefaultValue = 1;
            // A period id of 0 or below falls back to Util.xCurPeriod_.
            dsLoan1.spLoan_Select.xPeriod_Column.DefaultValue = int.Parse(xPeriod_) > 0 ? int.Parse(xPeriod_) : Util.xCurPeriod_;
            // The borrower, amount and first due date are the columns handed to SetDVC before each
            // save.
            DVCs = new DVCs
            {
                new DVC(bsLoan, "وام گيرنده", dsLoan1.spLoan_Select.xCode_Column, false, false, "", ""),
                new DVC(bsLoan, "مبلغ وام", dsLoan1.spLoan_Select.xPriceColumn, false, false, "", ""),
                new DVC(bsLoan, "سررسيد اولين قسط", dsLoan1.spLoan_Select.xFirstDateColumn, false, false, "", "")
            };
            ControlArray = new List<Control> { cmxCode, tbNo, tbDate, tbPrice, tbCount, tbFirstDate, tbPaymentAccount, tbComments, obneniaNavigator1 };
        }

        /// <summary>
        /// Captioned fields get a 130 px label at 140 px from the right edge, and the control ends
        /// 150 px in from that edge. For width 160 in the 560 wide client, the control starts at x
        /// 250. The binding has formatting enabled, and each call moves y down 28.
        /// </summary>
        void Field(Control c, string caption, string property, string column, ref int y, int width = 160)
        {
            if (caption != null)
                Controls.Add(new Label { Text = caption, Location = new Point(ClientSize.Width - 140, y + 3), Size = new Size(130, 22), Anchor = AnchorStyles.Top | AnchorStyles.Right });
            c.Location = new Point(ClientSize.Width - (caption == null ? 10 : 150) - width, y);
            c.Size = new Size(width, 24);
            c.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            c.DataBindings.Add(new Binding(property, bsLoan, column, true));
            Controls.Add(c);
            y += 28;
        }

        SqlCommand Proc(string name, params string[] ps)
        {
            SqlCommand cmd = new SqlCommand(name, new SqlConnection(Organ.GetConnectionStr())) { CommandType = CommandType.StoredProcedure };
            foreach (string p in ps)
            {
                DataColumn c = dsLoan1.spLoan_Select.Columns[p.Substring(1)];
                SqlDbType t = c == null || c.DataType == typeof(int) ? SqlDbType.Int : c.DataType == typeof(long) ? SqlDbType.BigInt : SqlDbType.NVarChar;
                cmd.Parameters.Add(new SqlParameter(p, t, 0, c == null ? null : c.ColumnName));
            }
            return cmd;
        }

        /// <summary>
        /// base.OnLoad runs first. Then mode 1 starts an insert as if the navigator's insert button
        /// were pressed, and focus goes to the borrower box in every mode.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_State == 1)
                Navigator.btnInsert_Click(this, e);
            else if (_State == 0)
                Navigator.Editable = true;
            else
                Navigator.Editable = false;
            cmxCode.Select();
        }

        /// <summary>
        /// Always moves the navigator to the last row of bsLoan; with no rows that position is -1.
        /// </summary>
        protected override void SetPositionWithKey()
        {
            Navigator.Position = bsLoan.Count - 1;
        }
    }
}
