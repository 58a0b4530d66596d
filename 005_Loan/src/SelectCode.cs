/*
 * A right-to-left account picker: two combo boxes, one showing the code number and one the full
 * name, are bound to the same binding source over the spCode_Combo table, and a list button opens
 * a separate code list dialog. On Load the table is filled by the stored procedure, sentinel and
 * parent rows that the With… flags exclude are removed, and a handler is attached to the parent
 * form's Load that sets the combo fonts from the user's control style. SelectedValue reads and
 * writes both combos together, and index changes in the number combo are copied to the name combo
 * and raised again as SelectedIndexChange. Two helpers query the remaining balance and the
 * unreceived cheques of the selected code for the current period.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using static Lib.Datum;

using Lib;

namespace Loan
{
    [DefaultEvent("SelectedIndexChange")]
    public partial class SelectCode : System.Windows.Forms.UserControl
    {
        public string lbCodeNameText { get { return lbCodeName.Text; } set { lbCodeName.Text = value; } }
        public string lbAccountNameText { get { return lbAccountName.Text; } set { lbAccountName.Text = value; } }
        public string AccountName { get { return cmxAccountName.Text; } }
        /// <summary>
        /// Sets which texts the State setter puts on the two labels.
        /// </summary>
        public enum SelectCodeState { BuyFactor, SellFactor, Article, Custom }
        /// <summary>
        /// The member order matters: btnShowList_Click passes (int)ListType - 1 to the dialog. That
        /// gives Debit -1, Credit 0, Code 1 and PaymentCode 2, the same numbers it tests against
        /// xType.
        /// </summary>
        public enum ListDialogType { Debit, Credit, Code, PaymentCode }

        /// <summary>
        /// فقط در صورتی که تغییر استیت به تغییر متن نیز احتیاج داشته باشد استفاده می شود.
        /// </summary>
        SelectCodeState _selectcodestate = SelectCodeState.Custom;
        ListDialogType _Listtype = ListDialogType.Code;
        bool xWithAll = false;
        bool xWithNull = false;
        bool xWithReturnCheque = false;
        /// <summary>
        /// filter is applied to bsCode. filterCodeList is only handed to the code list dialog as
        /// FilterOnLoading.
        /// </summary>
        string filter = "";
        string filterCodeList = "";

        bool en = false;

        public SelectCode()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the parent form loads, after this control's own Load has hooked it. The style
        /// record must have at least three ';'-separated fields, or the indexing throws. Field 1 is
        /// the font size and field 2 the FontStyle. Example: "…;14;1" gives size 14, which is
        /// capped to 11 because style 1 is bold. "…;0;0" falls back to size 11, regular.
        /// </summary>
        void ParentForm_Load(object sender, System.EventArgs e)
        {
            if (!Focused)
            {
                cmxAccountName.SelectionLength = 0;
                cmxAccountName.SelectionStart = 0;
                cmxAccountNo.SelectionLength = 0;
                cmxAccountNo.SelectionStart = 0;
            }
            float size = 11f;
            int style = 0;
            string[] MemberSelectColor = Lib.Registery.UserRecord[Lib.Registery.UR.xControlStyle].Split(';');
            float.TryParse(MemberSelectColor[1], out size);
            size = size == 0 ? 11 : size;
            int.TryParse(MemberSelectColor[2], out style);
            if (style == 1 && size > 11) size = 11;
            // Here the style parsed above is used, so an empty or non-numeric field falls back
            // to the regular style.
            cmxAccountName.Font = cmxAccountNo.Font = new System.Drawing.Font("Tahoma", size, (System.Drawing.FontStyle)style);
            // The control is resized to the combo's new height so the larger or smaller font is
            // not clipped or padded.
            this.Height = cmxAccountName.Height;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // WParam carries the virtual key without modifier bits, so Shift on the plus/equals
            // key still matches Oemplus. Returning true consumes the key so it is not typed into a
            // combo.
            switch (msg.WParam.ToInt32())
            {
                case (int)Keys.Oemplus: btnShowList_Click(null, null); return true;
                case (int)Keys.Add: btnShowList_Click(null, null); return true; //شماره پد مثبت
                default:
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #region Property
        /// <summary>
        /// پهن کردن و جمع کردن لیست
        /// </summary>
        public int ComboCodeWidth { get { return cmxAccountNo.Width; } set { cmxAccountNo.Width = value; } }
        /// <summary>
        /// Sets or gets the value that class state is set in the right
        /// بر مبنای این فقط متن دو برچسب تغییر می کند
        /// </summary>
        [DefaultValue(SelectCodeState.Custom)]
        public SelectCodeState State
        {
            // Only the label texts change. The Custom case assigns each label its current text, so
            // labels set through lbCodeNameText and lbAccountNameText stay as they are.
            get { return _selectcodestate; }
            set
            {
                _selectcodestate = value;
                switch (value)
                {
                    case SelectCodeState.Article:
                        lbCodeName.Text = "شماره حساب:";
                        lbAccountName.Text = "نام:";
                        break;
                    case SelectCodeState.BuyFactor:
                        lbCodeName.Text = "كد خريدار:";
                        lbAccountName.Text = "نام:";
                        break;
                    case SelectCodeState.SellFactor:
                        lbCodeName.Text = "كد مشتري:";
                        lbAccountName.Text = "نام:";
                        break;
                    case SelectCodeState.Custom:
                        lbCodeName.Text = lbCodeNameText;
                        lbAccountName.Text = lbAccountNameText;
                        break;
                }
            }
        }

        /// <summary>
        /// Used only when the list opens with no selected code, or with code -2. Otherwise the
        /// selected row's xType picks the list.
        /// </summary>
        [DefaultValue(ListDialogType.Code)]
        public ListDialogType ListType { get { return _Listtype; } set { _Listtype = value; } }

        /// <summary>
        /// The combo and its label are hidden together. As with any WinForms Visible, the getter
        /// reads false while the control itself is not shown, even after it was set to true.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowAccountNo { get { return cmxAccountNo.Visible; } set { cmxAccountNo.Visible = lbCodeName.Visible = value; } }
        [DefaultValue(true)]
        public bool ShowBtnShowList { get { return btnShowList.Visible; } set { btnShowList.Visible = value; } }

        /// <summary>
        /// Determines whether if exist: Select All in List
        /// </summary>
        [DefaultValue(false)]
        public bool WithAll { get { return xWithAll; } set { xWithAll = value; } }
        /// <summary>
        /// Determines whether if exist: Select Null in List
        /// </summary>
        [DefaultValue(false)]
        public bool WithNull { get { return xWithNull; } set { xWithNull = value; } }

        /// <summary>
        /// When false, Load removes the row whose xCode_ is -1.
        /// </summary>
        [DefaultValue(false)]
        public bool WithReturn { get { return xWithReturnCheque; } set { xWithReturnCheque = value; } }

        [DefaultValue(false)]
        public bool ShowParentCode
        {
            get { return en; }
            set
            {
                en = value;
            }
        }

        [DefaultValue(null), Bindable(true)]
        public object SelectedValue
        {
            // Returns the name combo's value as an int only outside design mode and only when both
            // combos hold a non-null, non-DBNull value. In every other case it returns
            // DBNull.Value.
            get
            {
                if (!(DesignMode || (cmxAccountName.SelectedValue ?? DBNull.Value) == DBNull.Value || (cmxAccountNo.SelectedValue ?? DBNull.Value) == DBNull.Value)) return (int)cmxAccountName.SelectedValue;
                return DBNull.Value;
            }
            set
            {
                object Value = value == null ? DBNull.Value : value;
                cmxAccountName.SelectedValue = cmxAccountNo.SelectedValue = Value;
                // A null or DBNull value also clears the selection, so neither combo is left
                // showing a stale row (Mono leaves the text of a combo it unselects for a value not listed).
                if ((value ?? DBNull.Value) == DBNull.Value) { cmxAccountName.SelectedIndex = cmxAccountNo.SelectedIndex = -1; cmxAccountName.Text = cmxAccountNo.Text = ""; }
            }
        }

        /// <summary>
        /// The getter reads only the name combo. The setter moves both combos to the same index.
        /// </summary>
        [DefaultValue(null), Bindable(true)]
        public int SelectedIndex
        {
            get { return cmxAccountName.SelectedIndex; }
            set { cmxAccountName.SelectedIndex = cmxAccountNo.SelectedIndex = value; }
        }
        /// <summary>
        /// Return System Code <c>xType</c> Value
        /// </summary>
        public int SelectedValueType
        {
            // -1 means no selection here, but -1 is also the Debit xType. Callers such as
            // btnShowList_Click therefore check SelectedValue first.
            get
            {
                if (SelectedValue == DBNull.Value) return -1;
                else return (int)((cmxAccountName.SelectedItem as DataRowView)["xType"]);
            }
        }

        /// <summary>
        /// Returns the typed text of the number combo, which may not match any listed row.
        /// </summary>
        public string SelectedAccount
        {
            get { return cmxAccountNo.Text; }
        }
        /// <summary>
        /// Cast SelectedItem to DataRowView
        /// </summary>
        public DataRowView DRV { get { return (DataRowView)cmxAccountNo.SelectedItem; } }
        /// <summary>
        /// تنظیم قابلیت ورود اطلاعات
        /// </summary>
        /// <example> 
        /// This sample shows how to call the <see cref= "ReadOnly"/> method. 
        /// <code>
        /// selectCode.ReadOnly=true;
        /// </code> 
        /// </example>
        public bool ReadOnly
        {
            // ReadOnly is read from the name combo alone. Setting it also disables the list
            // button, so the dialog cannot change the value.
            get { return cmxAccountName.ReadOnly; }
            set { cmxAccountName.ReadOnly = cmxAccountNo.ReadOnly = value; btnShowList.Enabled = !value; }
        }
        /// <example> 
        /// This sample shows how to call the <see cref= "Filter"/> method. 
        /// <code>
        /// selectCode.Filter="1 *";
        /// </code> 
        /// </example>
        public string Filter
        {
            // The null check on bsCode lets a parent set Filter before the binding source exists.
            get { return filter; }
            set { filter = value; if (bsCode != null)bsCode.Filter = filter; }
        }
        /// <example> 
        /// This sample shows how to call the <see cref= "frmCodeListFilter"/> method. 
        /// <code>
        /// selectCode.frmCodeListFilter="1 *";
        /// </code> 
        /// </example>
        public string frmCodeListFilter
        {
            get { return filterCodeList; }
            set { filterCodeList = value; }
        }
        #endregion

        /// <summary>
        /// Returns 0 with no selection. Otherwise it calls the table function with the selected
        /// code and the current period and reads xRemain. The first row is read without a count
        /// check, so the function must return a row.
        /// </summary>
        public long GetRemainPrice()
        {
            if (SelectedValue == DBNull.Value) return 0;
            string str = "SELECT * FROM dbo.fCodeRemainPeriod(" + SelectedValue.ToString() + "," + Lib.Util.xCurPeriod_ + ")";
            DataTable t = DataTier.GetTableData(str, CommandType.Text);
            return Util.NEmpty(t.Rows[0]["xRemain"].ToString(), 0L);
        }

        /// <summary>
        /// Both outputs are zeroed first, so callers get 0 and 0 when nothing is selected or no row
        /// comes back. A failed TryParse also leaves 0. The query covers the current period's start
        /// and end dates.
        /// </summary>
        public void GetChequePrice(ref int Count, ref long Price)
        {
            Count = 0;
            Price = 0L;
            if (SelectedValue == DBNull.Value) return;
            DataTable dt = new DataTable();
            Transmit.Fill(sqldaChequeRemain, dt, new Organ.SqlInParameter[] { new Organ.SqlInParameter("@xDate1", Util.xCurPeriodStartDate), new Organ.SqlInParameter("@xDate2", Util.xCurPeriodEndDate), new Organ.SqlInParameter("@xCode1_", SelectedValue.ToString()) }, null, false);
            if (dt.Rows.Count < 1) return;
            long.TryParse(dt.Rows[0]["xPriceNotReceipt"].ToString(), out Price);
            int.TryParse(dt.Rows[0]["xCountNotReceipt"].ToString(), out Count);
        }

        /// <summary>
        /// Raised from cmxAccountNo_SelectedIndexChanged, with the number combo as sender.
        /// </summary>
        [Category("extra"), Browsable(true)]
        public event EventHandler SelectedIndexChange;
        /// <summary>
        /// فال کردن داده ها بر روی فرم
        /// Property DesignMode در این جا کار می کند
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SelectCode_Load(object sender, EventArgs e)
        {
            // Design mode has no parent form or database to use. Outside design mode ParentForm
            // must be non-null here.
            if (DesignMode) return;
            // Removing the handler before adding it keeps a single subscription if Load runs more
            // than once.
            ParentForm.Load -= new EventHandler(ParentForm_Load);
            ParentForm.Load += new EventHandler(ParentForm_Load);
            FillList();
            // RowExpr builds an OR expression of the rows to drop, one term per excluded kind. The
            // final "1 = 2" is always false: it closes the trailing "or" and, when every flag is
            // set, matches nothing. Example: WithAll false and all other flags true gives "xCode_
            // = -2 or 1 = 2", which removes only the All row.
            string RowExpr = "";
            if (!WithAll) RowExpr += "xCode_ = -2 or ";
            // isnull(xCode_, -5) = -5 matches rows whose xCode_ is null.
            if (!WithNull) RowExpr += "isnull(xCode_, -5) = -5 or ";
            if (!WithReturn) RowExpr += "xCode_ = -1 or ";
            if (!ShowParentCode) RowExpr += "xIsParent = 1 or ";
            RowExpr += "1 = 2";
            // Select returns an array snapshot, so rows can be removed from the table while
            // iterating it.
            foreach (DataRow dr in dsSelectCode1.spCode_Combo.Select(RowExpr))
                dsSelectCode1.spCode_Combo.Rows.Remove(dr);
            SelectCode_SizeChanged(sender, e);
            // The handler is attached only after filling and row removal, so setting up the list
            // does not raise SelectedIndexChange.
            cmxAccountNo.SelectedIndexChanged += new EventHandler(cmxAccountNo_SelectedIndexChanged);
        }
        /// <summary>
        /// پر کردن لیست کدها
        /// </summary>
        private void FillList()
        {
            // Nothing is loaded while no period is set (xCurPeriod_ is -1). Clearing first keeps a
            // reload from duplicating rows.
            if (!DesignMode && Util.xCurPeriod_ != -1)
            {
                dsSelectCode1.spCode_Combo.Clear();
                Transmit.Fill(sqldaCodeCombo, dsSelectCode1.spCode_Combo, new Organ.SqlInParameter[] { new Organ.SqlInParameter("@xWithAll", WithAll ? "1" : "0"), new Organ.SqlInParameter("@xWithNull", WithNull ? "1" : "0"), new Organ.SqlInParameter("@xWithReturn", WithReturn ? "1" : "0"), new Organ.SqlInParameter("@xWithNegative", "0"), new Organ.SqlInParameter("@xRegedInArticle", "-2"), new Organ.SqlInParameter("@xLevel_", "-2"), new Organ.SqlInParameter("@xShowParentCode", ShowParentCode ? "1" : "0") }, null, false);
            }
        }
        /// <summary>
        /// Keeps the name combo on the row chosen in the number combo before subscribers see the
        /// change.
        /// </summary>
        private void cmxAccountNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmxAccountName.SelectedIndex = cmxAccountNo.SelectedIndex;
            if (SelectedIndexChange != null) SelectedIndexChange(sender, e);
        }
        bool hasDialogOnEnter = true;
        [DefaultValue(true)]
        public bool ShowDialogOnEnter { get { return hasDialogOnEnter; } set { hasDialogOnEnter = value; } }
        /// <summary>
        /// On entry, focus goes to the name combo unless the number combo already has it. The
        /// dialog opens only when no value is selected, the control is editable, ShowDialogOnEnter
        /// is set, and the list has rows.
        /// </summary>
        private void SelectCode_Enter(object sender, EventArgs e)
        {
            // A press on the list button opens the list by its click (under Mono the button takes the
            // mouse after a list opened here, and the next click anywhere opened it again).
            if (MouseButtons == MouseButtons.Left && btnShowList.ClientRectangle.Contains(btnShowList.PointToClient(MousePosition))) return;
            //بهبود سرعت ورود كد در فاكتورها و روزنامه
            if (!cmxAccountNo.Focused) cmxAccountName.Focus();
            if ((cmxAccountName.SelectedValue ?? DBNull.Value) != DBNull.Value) return;
            if (!ReadOnly && ShowDialogOnEnter && bsCode.Count > 0) btnShowList_Click(sender, e);
        }

        /// <summary>
        /// Code 0 is passed to the dialog when nothing is selected.
        /// </summary>
        private void btnShowList_Click(object sender, EventArgs e)
        {
            if (DesignMode) return;
            object SelectedCode = SelectedValue == DBNull.Value ? 0 : SelectedValue;
            Loan.frmCodeList f = new Loan.frmCodeList((int)SelectedCode);
            f.FilterOnLoading = frmCodeListFilter;
            // With a real selection, other than the All row -2, the dialog's Tag comes from the
            // row's xType. Otherwise the list kind comes from ListType. Example: ListType Credit
            // (1) sets ListTypeForFrmBase to 0.
            if (SelectedValue != DBNull.Value && SelectedCode.ToString() != "-2")
            {
                if (SelectedValueType == 0) //0 = Credit,-1 = Debit xType
                    f.Tag = "CREDITLIST";
                else if (SelectedValueType == -1)
                    f.Tag = "DEBITLIST";
                else if (SelectedValueType == 1)
                    f.Tag = "CODELIST";
                else if (SelectedValueType == 2)
                    f.Tag = "PAYMENTLIST";
            }
            else
                f.ListTypeForFrmBase = ((int)ListType) - 1;
            // After OK the table is reloaded, so codes added in the dialog can be listed. The
            // returned xCode_ is then selected and focus goes back to the name combo.
            if (f.ShowDialog() == DialogResult.Cancel) return;
            FillList();
            SelectedValue = f.xCode_;
            cmxAccountName.Select();
        }
        bool cang = false;
        [DefaultValue(false)]
        public bool CanGrow { get { return cang; } set { cang = value; } }
        private void SelectCode_SizeChanged(object sender, EventArgs e)
        {
            // Layout changes only when CanGrow is set. Wider than 500 pixels shows the number
            // combo; 500 or less hides it and shows the name label again.
            if (!cang) return;
            if (this.Width > 500)
            {
                // When the number label is empty, it takes the name label's text and the name
                // label is hidden, so one caption stays in front of both combos.
                if (!ShowAccountNo && lbCodeName.Text == "")
                {
                    lbCodeName.Text = lbAccountName.Text;
                    lbAccountName.Visible = false;
                }
                ShowAccountNo = true;
            }
            else
            {
                ShowAccountNo = false;
                lbAccountName.Visible = true;
            }
        }

        private void cmxAccountNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Plain Enter in the number combo while the name combo has no value moves focus to the
            // name combo and is not forwarded. Every other key goes to this control's KeyDown
            // subscribers.
            if (e.KeyCode == Keys.Enter && System.Windows.Forms.Control.ModifierKeys == Keys.None)
                if (cmxAccountName.SelectedValue == null)
                {
                    cmxAccountName.Focus();
                    return;
                }
            this.OnKeyDown(e);
        }

        private void cmxAccountName_KeyDown(object sender, KeyEventArgs e)
        {
            // The key is forwarded first. Shift+Enter then moves focus back to the number combo.
            this.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter && System.Windows.Forms.Control.ModifierKeys == Keys.Shift) cmxAccountNo.Focus();
        }

        /// <summary>
        /// Counts the control as focused when any of its three children has focus; ParentForm_Load
        /// uses this before clearing text selection.
        /// </summary>
        public override bool Focused { get { return cmxAccountName.Focused | cmxAccountNo.Focused | btnShowList.Focused; } }

        /// <summary>
        /// Both combos' Validated events run this handler, and both copy the number combo's value
        /// into SelectedValue. When that value is missing, the setter clears both combos through
        /// its DBNull path.
        /// </summary>
        private void cmxAccountNo_Validated(object sender, EventArgs e)
        {
            SelectedValue = cmxAccountNo.SelectedValue;
        }

        /// <summary>
        /// Raises this control's own Validating event with the name combo's arguments, so a
        /// subscriber that sets Cancel keeps focus in the name combo.
        /// </summary>
        private void cmxAccountName_Validating(object sender, CancelEventArgs e)
        {
            base.OnValidating(e);
        }
    }
}
