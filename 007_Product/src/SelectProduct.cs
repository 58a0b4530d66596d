/*
 * Provides a product picker control: a combo listing product codes, a read-only box showing the
 * selected row's name, an optional caption and a button that opens a searchable list dialog.
 * RefreshSelectCode fills the table behind Bindingsrc, which is either the control's own
 * bsUniqueList or an external BindingSource when HasExistingBindingSource is set. The parent
 * form's BeforeFillData triggers that fill while the own list is empty. Every selection change
 * passes through cmxAccountNo_SelectedIndexChanged, which updates the name box and then raises
 * SelectedIndexChange. Backspace, Enter on an empty entry and the plus keys lead either to
 * clearing the selection or to btnShowList_Click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Accounting;
using Components;
using System.Reflection;
namespace Product
{
    [DefaultEvent("SelectedIndexChange")]  
    public partial class SelectProduct : UserControl
    {


        public enum ListKind
        {
            All, BankHasPos
        }


        public  enum SelectCodeState
        {
            BuyFactor, SellFactor, Article, Custom
        }
        /// <summary>
        /// Outside design mode, the control's Leave and the combo's LostFocus are also wired;
        /// LostFocus resets the Backspace flag.
        /// </summary>
        public SelectProduct()
        {
            InitializeComponent();
            if (DesignMode) return;
            this.Leave += new System.EventHandler(SelectCode_Leave);
            this.cmxAccountNo.LostFocus += new System.EventHandler(this.cmxAccountNo_LostFocus);
         
        }
     

  
        /// <summary>
        /// _mh backs xMatterHeader_ and starts at -2; comboCodeWidth is stored and read through
        /// ComboCodeWidth.
        /// </summary>
        int _mh = -2;  int comboCodeWidth;
        public int ComboCodeWidth
        {
            get { return comboCodeWidth; }
            set { comboCodeWidth = value; }
        }

        string filter;
        public string Filter
        {
             get { return filter; }
             set { filter = value; }
        }

        string accountNameText;
        public string lbAccountNameText
        {
            get { return accountNameText; }
            set { accountNameText = value; }
        }

        bool allowLeftEmpty;
        public bool AllowLeftEmpty
        {
            get { return allowLeftEmpty  ; }
            set { allowLeftEmpty = value; }
        }
        string codeListFilter;
        public string CodeListFilter
        {
            get { return codeListFilter; }
            set { codeListFilter = value; }
        }

        Accounting.frmCodeListBase.CodeListType listType;
        public Accounting.frmCodeListBase.CodeListType ListType
        {
            get { return listType; }
            set { listType = value; }
        }

        /// <summary>
        /// Assigning a different value refills the list through RefreshSelectCode; assigning the
        /// current value returns at once, so repeated writes of the same value cause no database
        /// call.
        /// </summary>
        public int xMatterHeader_
        {
            get { return _mh; }
            set
            {
                if (_mh == value)
                    return;
                _mh = value;
                RefreshSelectCode();
            }
        }
        string lableCodeNameText = "";

        bool xWithAll = false;
        bool xWithNull = false;
        EventHandler selectedIndexChangeHandler = null;
        bool hasDialogOnEnter = false;
        bool frmCodeListIsLoading = false;
        bool cang = false;
        /// <summary>
        /// Set by cmxAccountNo_KeyDown when Backspace is pressed and kept through a following
        /// Enter; cleared on the combo losing focus, on any other key and after a dialog pick.
        /// While set, a change to no row, or to a row whose name box is empty, clears the whole
        /// selection.
        /// </summary>
        bool BackClicked = false;

        private void cmxAccountNo_LostFocus(object sender, EventArgs e)
        {
            BackClicked = false;
        }
        /// <summary>
        /// Hooked from SelectCode_Load onto the hosting form's Load. The name box takes the
        /// control's back colour unless it is transparent, and the combo's text selection is
        /// collapsed when neither inner control has focus (see Focused). The change handler is then
        /// called with null arguments to fill the name box and notify subscribers for the initial
        /// value.
        /// </summary>
        private void ParentForm_Load(object sender, EventArgs e)
        {
            if (this.BackColor != System.Drawing.Color.Transparent)
                lbAccountName.BackColor = this.BackColor;
            if (DesignMode)
                return;
            if (!this.Focused)
            {
                cmxAccountNo.SelectionLength = 0;
                cmxAccountNo.SelectionStart = 0;
            }
            cmxAccountNo_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// For key messages WParam carries the key code; 107 and 187 are the values of Keys.Add and
        /// Keys.Oemplus, so either plus key opens the list dialog and is consumed by returning
        /// true. When ReadOnly is set the key falls through to normal processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch ((int)msg.WParam)
            {
                case 107:
                case 187:
                    if (!ReadOnly)
                    {
                        btnShowList_Click(null, null);
                        return true;
                    }
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Setting the caption also sizes the layout's second column, the 10-pixel gap between
        /// caption and combo; an empty caption collapses that gap to 0.
        /// </summary>
        public string lbCodeNameText
        {
            get
            {
                return lableCodeNameText;
            }
            set
            {
                this.lableCodeNameText = value;
                this.lbCodeName.Text = value;
                if (value == "")
                    tableLayoutPanel1.ColumnStyles[1].Width = 0;
                else
                    tableLayoutPanel1.ColumnStyles[1].Width = 10;
            }
        }

        /// <summary>
        /// AccountName and SelectedMatterName both return the name box text, which the change
        /// handler keeps equal to the selected row's xMatterName, or empty when nothing is
        /// selected.
        /// </summary>
        public string AccountName
        {
            get
            {
                return lbAccountName.Text;
            }
        }

        [DefaultValue(true)]
        public bool ShowAccountNo
        {
             get
            {
                return true;
            }
            set
            {
            }
        }
        [DefaultValue(true)]
        public bool EnableAccountName
        {
             get
            {
                return true;
            }
            set
            {
            }
        }
        [DefaultValue(true)]
        public bool ShowBtnShowList
        {
            get  {return btnShowList.Visible; }
            set  { btnShowList.Visible = value; }
        }
        [DefaultValue(false)]
        public bool WithAll
        {
             get
            {
                return xWithAll;
            }
            set
            {
                xWithAll = value;
            }
        }

        [DefaultValue(false)]
        public bool WithNull
        {
            get
            {
                return xWithNull;
            }
            set
            {
                this.xWithNull = value;
             }
        }
        ListKind filterKind = ListKind.All;
        [DefaultValue(ListKind.All )]
         public ListKind FilterKind
        {
             get { return filterKind; }
             set { filterKind = value; }
        }
       
        /// <summary>
        /// Null is mapped to DBNull.Value in both directions, so a caller reading the value with
        /// nothing selected gets DBNull rather than null.
        /// </summary>
        [Bindable(true),DefaultValue(null )]
         public object SelectedValue
        {
            set
            {
                this.cmxAccountNo .SelectedValue=value??DBNull.Value;
            }
            get
            {
                return this.cmxAccountNo.SelectedValue??DBNull.Value;
            }
        }
        [Bindable(true), DefaultValue(null)]
        public int SelectedIndex
        {
            set
            {
                this.cmxAccountNo.SelectedIndex = value;
            }
            get
            {
                return this.cmxAccountNo.SelectedIndex;
            }
        }
        /// <summary>
        /// Returns the combo's displayed text, not its key; SelectedValue gives the x_ key.
        /// </summary>
        public string SelectedCode
        {
            get
            {
                return this.cmxAccountNo.Text;
            }
        }

        public string SelectedMatterName
        {
            get
            {
                return lbAccountName.Text;
            }
        }
        /// <summary>
        /// Null when nothing is selected; otherwise the row behind the selection, from which
        /// further columns can be read.
        /// </summary>
        public DataRowView DRV
        {
            get
            {
                return (DataRowView)cmxAccountNo.SelectedItem;
            }
        }
     

        /// <summary>
        /// Read-only also disables the list button, and ProcessCmdKey checks this to ignore the
        /// plus keys.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return this.cmxAccountNo.ReadOnly;
            }
            set
            {
                this.cmxAccountNo.ReadOnly = value;
                this.btnShowList.Enabled = !value;
            }
        }

        /// <summary>
        /// Handlers are combined into selectedIndexChangeHandler and invoked at the end of
        /// cmxAccountNo_SelectedIndexChanged with that method's sender and arguments, which are
        /// null when it is called from ParentForm_Load.
        /// </summary>
        [Category("extra"), Browsable(true)]
        public event EventHandler SelectedIndexChange
         {
            add { selectedIndexChangeHandler = (EventHandler)Delegate.Combine(selectedIndexChangeHandler, value); }
            remove { selectedIndexChangeHandler = (EventHandler)Delegate.Remove(selectedIndexChangeHandler, value); }
         }

        /// <summary>
        /// Hooked to the control's Load. The drop-down is widened to 200 pixels beyond the combo.
        /// Each parent subscription is removed before being added, so a repeated Load does not
        /// attach the same handler twice; delegates compare equal by target and method, so the
        /// removal matches. The parent form is cast to Lib.frmBase to reach BeforeFillData. The
        /// size handler runs once so CanGrow layout applies at the initial width.
        /// </summary>
        public void SelectCode_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            cmxAccountNo.DropDownWidth = cmxAccountNo.Width + 200;
          

            if (this.ParentForm != null)
            {
                ParentForm.Load -= new EventHandler(ParentForm_Load);
                ParentForm.Load += new EventHandler(ParentForm_Load);
                this.ParentForm.BackColorChanged -= new EventHandler(ParentForm_BackColorChanged);
                this.ParentForm.BackColorChanged += new EventHandler(ParentForm_BackColorChanged);
                (ParentForm as Lib.frmBase).BeforeFillData-=new EventHandler(matterFactorSelect_BeforeFillData);
                (ParentForm as Lib.frmBase).BeforeFillData+=new EventHandler(matterFactorSelect_BeforeFillData);
                this.Parent.BackColorChanged -= new EventHandler(Parent_BackColorChanged);
                this.Parent.BackColorChanged += new EventHandler(Parent_BackColorChanged);
            }
            SelectCode_SizeChanged(sender, e);
             
            cmxAccountNo.OnEnterPress +=new System.ComponentModel.CancelEventHandler(this.cmxAccountNo_OnEnterPress);
  
        }

        /// <summary>
        /// Fills the control's own list just before the form fills its data, but only when no
        /// external binding source is in use, the own list is still empty and Lib.Util.xCurPeriod_
        /// is not -1; a list that already has rows is left as it is.
        /// </summary>
        void matterFactorSelect_BeforeFillData(object sender, EventArgs e)
        {
            if (!HasExistingBindingSource && this.bsUniqueList.Count == 0)
                if (!DesignMode && Lib.Util.xCurPeriod_ != -1)
                    RefreshSelectCode();
        }
        /// <summary>
        /// The borderless name box copies the container's back colour, here and for the parent form
        /// below.
        /// </summary>
        void Parent_BackColorChanged(object sender, EventArgs e)
        {
            lbAccountName.BackColor = this.Parent.BackColor;
        }
        void ParentForm_BackColorChanged(object sender, EventArgs e)
        {
            lbAccountName.BackColor = this.ParentForm.BackColor  ;
        }

        /// <summary>
        /// Three cases are checked in order. Example: the user presses Backspace and the code is
        /// cleared, so the index becomes -1; BackClicked is true, so selection, value and name are
        /// cleared and the flag reset. With a row selected, the name box gets that row's
        /// xMatterName, read from Bindingsrc at the combo's index, which relies on the combo
        /// listing Bindingsrc in the same order. With no row, the selection and name are cleared.
        /// </summary>
        private void cmxAccountNo_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (BackClicked && (SelectedIndex == -1 || lbAccountName.Text == ""))
            {
                BackClicked = false;
                this.SelectedIndex = -1;
                this.SelectedValue = DBNull.Value;
                lbAccountName.Text = "";
            }
            else if (SelectedIndex != -1)
                lbAccountName.Text = (Bindingsrc[SelectedIndex] as DataRowView).Row["xMatterName"].ToString();
            else if (SelectedIndex == -1)
            {
                this.SelectedIndex = -1;
                this.SelectedValue = DBNull.Value;
                lbAccountName.Text = "";
            }

            // While Components.CMP.IsRefreshData is set, a change to no selection is not reported
            // to subscribers; changes to a row still are.
            if (Components.CMP.IsRefreshData )
            {
                if (SelectedIndex == -1)
                    return;
            }

            if (selectedIndexChangeHandler != null)
                selectedIndexChangeHandler(sender, e);
        }
        [DefaultValue(false)]
        public bool ShowDialogOnEnter
        {
            get
            {
                return hasDialogOnEnter;
            }
            set
            {
                this.hasDialogOnEnter = value;
            }
        }
        /// <summary>
        /// The editable combo turns pale yellow while the control has focus; SelectCode_Leave
        /// restores white whether or not it is read-only.
        /// </summary>
        private void SelectCode_Enter(object sender, EventArgs e)
        {
            if (!cmxAccountNo.ReadOnly)
                cmxAccountNo.BackColor = Color.FromArgb(255, 255, 180);
        }
        private void SelectCode_Leave(object sender, EventArgs e)
        {
            this.cmxAccountNo.BackColor = Color.White;
        }

        /// <summary>
        /// Invokes the public parameterless constructor of t. Returns null on any failure,
        /// including when t has no such constructor, because GetConstructor then returns null and
        /// the Invoke call throws inside the try.
        /// </summary>
        public static object GetNewObject(Type t)
        {
            try
            {
                return t.GetConstructor(new Type[] { }).Invoke(null);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Opens the product list dialog and selects the chosen row unless the dialog is cancelled.
        /// Holding Shift alone suppresses it; ModifierKeys must equal Shift exactly, so Ctrl+Shift
        /// still opens the dialog.
        /// </summary>
        private void btnShowList_Click(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            if (Control.ModifierKeys == Keys.Shift)
                return;

            frmCodeListIsLoading = true;
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("xMatterCode", "کد");
            dic.Add("xMatterName", "نام محصول");
            // The dialog shows the combo's list (the external binding source when one is set). It
            // shows code and name columns and returns rows keyed by "x_". It is handed
            // RefreshSelectCode so it can reload that list.
            Lib.frmDialog frm = new Lib.frmDialog(Bindingsrc, dic, "x_",
                 "انتخاب محصول", new Action(() => { RefreshSelectCode(); }), "frmProduct");
            // A cancelled dialog leaves the current selection unchanged.
            if (frm.ShowDialog() == DialogResult.Cancel)
                return;
            BackClicked = false;
            // x_ is the combo's ValueMember, so assigning the picked row's key selects that row,
            // and the change handler then fills the name box.
            this.SelectedValue = frm.SelectedRow["x_"];
            frmCodeListIsLoading = false;
        }

        [DefaultValue(false)]
        public bool CanGrow
        {
            get
            {
                return cang;
            }
            set
            {
                cang = value;
            }
        }
        /// <summary>
        /// Acts only when CanGrow is set; at a width of 500 pixels or less the name box is forced
        /// visible.
        /// </summary>
        private void SelectCode_SizeChanged(object sender, EventArgs e)
        {
            if (!cang)
                return;
            if (this.Width > 500)
            {
                if (!ShowAccountNo && lbCodeName.Text == "")
                {
                    lbCodeName.Text = lbAccountName.Text;
                    this.lbAccountName.Visible = false;
                }
                ShowAccountNo = true;


            }
            else
            {
                ShowAccountNo = false;
                this.lbAccountName.Visible = true;
            }
        }

        /// <summary>
        /// Backspace arms BackClicked; Enter keeps it armed only if it already was, so Backspace
        /// followed by Enter still clears the selection; any other key disarms it. The key is then
        /// raised as the control's own KeyDown, so the control's KeyDown handlers also see the
        /// combo's keystrokes.
        /// </summary>
        private void cmxAccountNo_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Back || (BackClicked && e.KeyCode == Keys.Enter)))
                this.BackClicked = true;
            else
                this.BackClicked = false;
            this.OnKeyDown(e);
        }
        private void cmxAccountName_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);

        }


        /// <summary>
        /// The control counts as focused when the combo or the list button has focus;
        /// ParentForm_Load uses this to decide whether to collapse the text selection.
        /// </summary>
        public override bool Focused
        {
            get
            {
                return this.cmxAccountNo.Focused | btnShowList.Focused ;
            }
        }
         /// <summary>
         /// When true, Bindingsrc returns the assigned external source instead of bsUniqueList;
         /// assigning Bindingsrc does not set this flag itself.
         /// </summary>
         bool hasexistingbindingsource = false;
         [DefaultValue(null), Category("cmp"), Browsable(true)]
         public bool HasExistingBindingSource
        {
            get { return hasexistingbindingsource; }
            set
            { hasexistingbindingsource = value;
            }
        }
        BindingSource bs;

        /// <summary>
        /// The one list everything reads: the combo's rows, the name lookup in the change handler,
        /// the dialog and the fill target of RefreshSelectCode. The setter always stores the source
        /// in bs. When it already has a DataSource, the combo is bound to it at once and
        /// ListChanged is hooked. DataSourceChanged is hooked either way, so a source assigned
        /// before its data is set rebinds the combo once it gets one.
        /// </summary>
        [Category("cmp"), DefaultValue(null), Browsable(true)]
        public BindingSource Bindingsrc
         {
             get
             {
                 if (HasExistingBindingSource)
                     return bs;
                 else
                     return bsUniqueList;

             }
             set
             {
                 bs = value;
                 
                 if (value.DataSource != null)
                 {
                     cmxAccountNo.DataSource = value;
                     value.ListChanged -= new System.ComponentModel.ListChangedEventHandler(value_ListChanged);
                     value.ListChanged += new System.ComponentModel.ListChangedEventHandler(value_ListChanged);
                 }
                     value.DataSourceChanged -= new System.EventHandler(bsSelectCode_DataSourceChanged);
                 value.DataSourceChanged += new System.EventHandler(bsSelectCode_DataSourceChanged);

             }
         }

         void value_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
         {
         }

         /// <summary>
         /// Rebinds the combo to Bindingsrc, which is the external source only when
         /// HasExistingBindingSource is true.
         /// </summary>
         private void bsSelectCode_DataSourceChanged(object sender, EventArgs e)
         {
             (sender as BindingSource).ListChanged -= new System.ComponentModel.ListChangedEventHandler(this.value_ListChanged);
             (sender as BindingSource).ListChanged += new System.ComponentModel.ListChangedEventHandler(this.value_ListChanged);
             cmxAccountNo.DataSource = Bindingsrc;
         }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);

        }
        private void cmxAccountName_SelectedValueChanged(object sender, EventArgs e)
        {
           
        }
         /// <summary>
         /// دوباره لیست کد حساب را از دیتابیس پر می کند
         /// </summary>
        public void RefreshSelectCode()
        {
            try
            {
                // The connection string is read from Lib.Datum.Organ.GetConnectionStr() on every
                // refresh, so a changed connection applies to the next fill.
                this.spProduct_ComboTableAdapter.Connection.ConnectionString = Lib.Datum.Organ.GetConnectionStr();
                // WithAll is passed as 1 or 0. ClearBeforeFill is true, so each fill replaces the
                // rows rather than appending. Errors are caught here and not passed to the caller.
                // The list filled is the one shown (the external binding source when one is set);
                // the combo keeps its selection, which the refill would move to the list's first row.
                object selected = SelectedValue;
                // The binding source's List must be a DataView; its underlying table is the one
                // filled.
                this.spProduct_ComboTableAdapter.Fill((Bindingsrc.List as DataView).Table, WithAll?1:0,  1 );
                SelectedValue = selected;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The combo follows the control's font only when Tag holds non-empty text; a null Tag
        /// counts as empty.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            if ((this.Tag ?? "").ToString() != "")
                cmxAccountNo.Font = this.Font;
            base.OnFontChanged(e);
        }

        /// <summary>
        /// Handles Enter in the combo. Nothing happens when empty entries are allowed, the list has
        /// no rows or the combo is being disposed. With no value selected, the selection is cleared
        /// and the list dialog opened; if the user still ends with no row, Cancel is set on the
        /// event arguments to refuse the empty entry.
        /// </summary>
        private void cmxAccountNo_OnEnterPress(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (cmxAccountNo.Disposing)
                return;
            if (AllowLeftEmpty)
                return;
            if (Bindingsrc.Count == 0)
                return;
            if ((this.cmxAccountNo.SelectedValue ?? DBNull.Value) == DBNull.Value)
            {
                SelectedIndex = -1;
                btnShowList_Click(null, null);
                if (!AllowLeftEmpty )
                    if (cmxAccountNo.SelectedValue == null || cmxAccountNo.SelectedIndex == -1)
                    {
                        if (e != null)
                        e.Cancel = true;
                        return;
                    }
            }
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
        }
        /// <summary>
        /// Passes straight through to the combo; for data-bound rows the item is the DataRowView
        /// that DRV returns.
        /// </summary>
        public object SelectedItem
        {
            get
            {
                return cmxAccountNo.SelectedItem;
            }
            set
            {
                cmxAccountNo.SelectedItem = value;
            }
        }
    }
}
