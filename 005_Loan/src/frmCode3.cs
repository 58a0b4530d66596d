/*
 * Shows and edits the third-level codes (spCode3_Select rows) under a chosen سرفصل كل and معين.
 * The two levels above are combo boxes on the chained binding sources bsCode1, bsCode2 and
 * bsCode3, so the grid lists only the codes under the current معين. The constructor registers the
 * data tables with the navigator and sets row defaults. Load rebinds, formats the columns and
 * opens the form in one of three ways chosen by _State: edit _Code3 (0), insert (1) or browse,
 * optionally at _Code2 (-1). Navigator events build each new code, refuse codes no longer than the
 * معين prefix, show the current code's balance, and close the form once a requested edit or insert
 * is saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Loan.def.ds;
using Lib.Permission;
using Lib;
using Loan._Code._01_عمليات;


namespace Loan
{
	public partial class frmCode3 : frmBase
	{
		/// <summary>
		/// Browse mode with no preselected code or معين.
		/// </summary>
		public frmCode3()
			: this(-1, -1)
		{
		}

		/// <summary>
		/// Browse mode that opens on the given معين (xCode2_).
		/// </summary>
		public frmCode3(int xCode2_)
			: this(-1, -1, xCode2_)
		{
		}

		/// <summary>
		/// Opens on code x_ in state xState: 0 edits it, 1 inserts a new code, -1 browses.
		/// </summary>
		public frmCode3(int x_, int xState)
			: this(x_, xState, -1)
		{
		}

		private IContainer components = null;

		/// <summary>
		/// x_ of the code to open. After an insert opened in state 1 is saved, it holds the new
		/// row's x_.
		/// </summary>
		public int _Code3 = -1;
		public int _Code2 = -1;
		/// <summary>
		/// -1 browse, 0 edit, 1 insert; AfterSave sets 3, and AfterEditableChange then closes the
		/// form.
		/// </summary>
		private int _State = -1;

		public frmCode3(int x_, int xState, int xCode2_)
		{
			InitializeComponent();

			Navigator = obneniaNavigator1;
			// Under Mono the new code's row is not made the current one: the grid goes to it, as an insert on opening does.
			Navigator.AfterInsert += (s, e) => { this.dataGridView1.CurrentCell = this.dataGridView1.Rows[this.bsCode3.Count - 1].Cells[dgvtbcxCode3.Index]; };
			// The four tables the navigator loads and saves through their adapters; only
			// spCode3_Select carries the extra true flag.
			pdats.AddRange(new Lib.Datum.Organ[] {
				new Lib.Datum.Organ(dsCode31, "_SearchTitle_Select", sqldaSearchTitle),
				new Lib.Datum.Organ(dsCode31, "spCode1_Combo", sqldaCode1),
				new Lib.Datum.Organ(dsCode31, "spCode2_Combo", sqldaCode2),
				new Lib.Datum.Organ(dsCode31, "spCode3_Select", sqldaCode3, true)
			});
			Navigator.pdats = pdats;

			this.dsCode31.spCode3_Select.xCode3_NameColumn.DefaultValue = "نام سرفصل";
			this.dsCode31.spCode3_Select.xIsPersonColumn.DefaultValue = 0;
			this.dsCode31.spCode3_Select.xNatureColumn.DefaultValue = 0;
			// The chained assignment gives both the insert and update procedures the current user.
			this.sqldaCode3.InsertCommand.Parameters["@xUser_"].Value = this.sqldaCode3.UpdateCommand.Parameters["@xUser_"].Value = Lib.Util.xCurUser_;
			// Category filter for the search-title list that feeds the ماهيت combo column (xTitle
			// shown, xIntValue stored).
			this.sqldaSearchTitle.SelectCommand.Parameters["@xCategory"].Value = "2";
			// Column checks passed to Lib.Datum.SetDVC in BeforeSave, together with the save's
			// cancel arguments.
			DVCs = new Lib.Datum.DVCs()
			{
				new Lib.Datum.DVC(this.bsCode3 ,"سرفصل معين", this.dsCode31.spCode3_Select.xCode2_Column,false,false,"",""),
				new Lib.Datum.DVC(this.bsCode3 ,"كد", this.dsCode31.spCode3_Select.xCode3Column,false,false,"",""),
				new Lib.Datum.DVC(this.bsCode3 ,"نام سرفصل", this.dsCode31.spCode3_Select.xCode3_NameColumn,false,false,"","")
			};
			ControlArray = new List<Control>() { cmxCode1, cmxCode1Name, cmxCode2, cmxCode2Name, dataGridView1, navigator };
			// Kept for Load, which runs after the constructor and picks the opening mode from
			// these.
			this._Code3 = x_;
			this._State = xState;
			this._Code2 = xCode2_;
		}

		private void frmUser_Load(object sender, EventArgs e)
		{
			// Mono drops a relation DataMember set before its DataSource (as the designer sets it); the grid and combos bind again.
			bsCode2.DataMember = "spCode1_Combo_spCode2_Combo"; bsCode3.DataMember = "spCode2_Combo_spCode3_Select"; dataGridView1.DataSource = null; dataGridView1.DataSource = bsCode3;
			cmxCode2.DataSource = cmxCode2Name.DataSource = null; cmxCode2.DataSource = cmxCode2Name.DataSource = bsCode2; cmxCode2.ValueMember = cmxCode2Name.ValueMember = "x_";
			cmxCode2.DisplayMember = "xCode2"; cmxCode2Name.DisplayMember = "xCode2_Name";
			// A سرفصل كل or معين change shows other codes: a code being typed is saved first or dropped, as a move asks (once:
			// the معين list a سرفصل كل change gives has asked). Mono gives a list its master's new list while its position is
			// still the old one (past a shorter list's end: "list position"); as on .NET, the new lists show their first row.
			int code1 = bsCode1.Position;
			bsCode1.CurrentChanged += (s, a) => { Navigator.GuarantySave(); bsCode2.Position = bsCode3.Position = 0; };
			// code1 still holds the old position while the معين list changes, so a mismatch below
			// marks a معين change caused by a سرفصل كل change, which has already called
			// GuarantySave.
			bsCode1.PositionChanged += (s, a) => code1 = bsCode1.Position;
			bsCode2.CurrentChanged += (s, a) => { if (bsCode1.Position == code1) Navigator.GuarantySave(); bsCode3.Position = 0; };
			GUI.SetHidenColumn(this.dgvtbcx_);
			// The code column is set up with xCode2 as its parent code field.
			GUI.SetCodeTextBoxColumn(this.dgvtbcxCode3, false, "كد", GUI.SZ(18, true), Components.CMP.CellKeyPress.All, "xCode2");
			GUI.SetCustomizeColumn(this.dgvtbcxCode3_Name, false, "نام سرفصل", GUI.SZ(20, false), Components.CMP.CellKeyPress.All);
			GUI.SetComboBoxColomn(this.dgvtbcxNature, false, "ماهيت", GUI.W075, Components.CMP.CellKeyPress.All, "xTitle", "xIntValue", this.bsSearchTitle);
			GUI.SetDataGridView(this.dataGridView1, false, Color.WhiteSmoke);

			this.dataGridView1.OrderColomns.Add(this.dgvtbcxCode3);
			this.dataGridView1.OrderColomns.Add(this.dgvtbcxCode3_Name);
			this.dataGridView1.OrderColomns.Add(this.dgvtbcxNature);

			if (_Code3 != -1)
			{
				// Walks up from the code to its معين and then to its سرفصل كل. The row must be in
				// the loaded table, or indexing [0] throws.
				Int32 code2Id = (int)this.dsCode31.spCode3_Select.Select("x_ = " + _Code3)[0]["xCode2_"];
				Int32 code1Id = (int)this.dsCode31.spCode2_Combo.Select("x_ = " + code2Id)[0]["xCode1_"];
				// Selecting سرفصل كل first refilters the معين list, so the معين value below can be
				// found in it.
				this.cmxCode1.SelectedValue = code1Id;
				this.cmxCode2.SelectedValue = code2Id;
				this.bsCode3.EndEdit();
			}

			if (_State == 0)
			{
				this.cmxCode1.DroppedDown = false;
				this.dataGridView1.Focus();
				this.dataGridView1.Select();
				// The row's index in the grid's own (unsorted) order.
				int index = this.bsCode3.Find("x_", _Code3);
				// Editing is switched on before BeginEdit, so that the cell can open its editor.
				Navigator.Editable = true;
				if (index > -1)
					this.dataGridView1.CurrentCell = this.dataGridView1.Rows[index].Cells[dgvtbcxCode3.Index];

				this.dataGridView1.BeginEdit(true);
				if (this.dataGridView1.EditingControl != null)
					this.dataGridView1.EditingControl.Select();
			}
			else if (this._State == 1)
			{
				// Adds the new row; it is last in the list, so the next lines put the cursor on
				// its code cell.
				Navigator.btnInsert_Click(sender, e);
				this.cmxCode1.DroppedDown = false;
				this.dataGridView1.Focus();
				this.dataGridView1.Select();
				this.dataGridView1.CurrentCell = this.dataGridView1.Rows[this.bsCode3.Count - 1].Cells[dgvtbcxCode3.Index];
				this.dataGridView1.CurrentCell.Selected = true;

			}

			if (_State == -1)
			{
				this.cmxCode1.Select();
				if (_Code2 != -1)
				{
					DataRow[] rows = this.dsCode31.spCode2_Combo.Select("x_ = " + _Code2);
					if (rows.Length > 0)
					{
						Int32 code1Id = -1;
						// If xCode1_ does not parse, TryParse leaves code1Id at 0.
						Int32.TryParse(rows[0]["xCode1_"].ToString(), out code1Id);
						this.cmxCode1.SelectedValue = code1Id;
						this.cmxCode2.SelectedValue = _Code2;
						this.cmxCode1Name.DroppedDown = this.cmxCode1.DroppedDown = this.cmxCode2Name.DroppedDown = this.cmxCode2.DroppedDown = false;
					}
				}
			}
		}

		private void cmxCode1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// New rows take as their parent whatever معين the combo shows at this moment.
			this.dsCode31.spCode3_Select.xCode2_Column.DefaultValue = this.cmxCode2.SelectedValue;
		}

		private void obneniaNavigator1_AfterPositionChange(object sender, EventArgs e)
		{
			// There is no row to show a balance for, e.g. when the معين has no codes.
			if (dataGridView1.CurrentRow == null || bsCode3.Current == null)
				return;
			DataRowView drv = (DataRowView)bsCode3.Current;
			string code3 = drv["x_"].ToString();
			this.tbCreditFlow.Number = (decimal)Accounting.DataTier.GetCodeRemainTable(code3).xCreditFlow;
			this.tbDebitFlow.Number = (decimal)Accounting.DataTier.GetCodeRemainTable(code3).xDebitFlow;
			this.tbRemain.Number = (decimal)Accounting.DataTier.GetCodeRemainTable(code3).xRemain;

		}

		private void obneniaNavigator1_BeforeSave(object sender, CancelEventArgs e)
		{
			// The check runs only while a grid cell is being edited; Validate commits that edit
			// first.
			if (this.dataGridView1.EditingControl == null)
				return;
			this.Validate();
			for (int i = 0; i < this.bsCode3.Count; i++)
			{
				string code3 = "";
				code3 = (this.dataGridView1.Rows[i].Cells[dgvtbcxCode3.Index].Value ?? System.DBNull.Value).ToString();
				// A code must be longer than its معين prefix. With معين "101", the code "101"
				// cancels the save and "1011" passes. The first failing row stops the loop.
				if (code3.Length <= this.cmxCode2.Text.Length)
				{
					e.Cancel = true;
					break;
				}
			}


			Lib.Datum.SetDVC(this.DVCs, this.bsCode3, e);


		}

		private void obneniaNavigator1_AfterSave(object sender, EventArgs e)
		{
			if (_State == 1)
				_Code3 = int.Parse(((DataRowView)this.bsCode3[this.bsCode3.Count - 1]).Row["x_"].ToString());
			if (_State == 1 || _State == 0)
				_State = 3;
			// Mono's grid kept the new row it was adding beside the saved one (a blank row): it shows the codes again,
			// and its editor leaves.
			this.bsCode3.ResetBindings(false);
			this.dataGridView1.EndEdit();
		}

		private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (!Navigator.Editable)
				return;
			if (e.ColumnIndex != this.dgvtbcxCode3.Index)
				return;
			if (this.dataGridView1.EditingControl == null)
				return;
			// Same length rule as BeforeSave; the message is shown and the cancel keeps the editor
			// on the cell.
			if (this.dataGridView1.EditingControl.Text.Length <= this.cmxCode2.Text.Length)
			{
				MsgLib.Alarm("كد جزء، مشخص نشده است. ");
				e.Cancel = true;
			}
		}

		private void obneniaNavigator1_BeforeInsert(object sender, CancelEventArgs e)
		{
			// The dialog starts at the current معين, if one is selected, and returns the chosen
			// سرفصل كل and معين.
			frmCode2Dialog f = new frmCode2Dialog();
			if ((this.cmxCode2.SelectedValue ?? System.DBNull.Value) != System.DBNull.Value)
				f._xCode2 = int.Parse(this.cmxCode2.SelectedValue.ToString());
			f.ShowDialog();
			if (f.DialogResult != System.Windows.Forms.DialogResult.OK)
			{
				e.Cancel = true;
			}
			else
			{
				this.dsCode31.spCode3_Select.xCode2_Column.DefaultValue = f._xCode2;
				this.cmxCode1.SelectedValue = f._xCode1;
				this.cmxCode2.SelectedValue = f._xCode2;
				// Null when the returned معين is not in the list for the chosen سرفصل كل.
				if (this.cmxCode2.SelectedItem == null)
				{
					MsgLib.Alarm("حساب كل و معين مشخص نشده است.");
					e.Cancel = true;
					return;
				}

				// Only the codes under the current معين, since bsCode3 is filtered through the
				// relation.
				DataTable dtb = (this.bsCode3.List as DataView).ToTable();
				long xNumber = 0;
				int xLen = 8;
				if (dtb.Rows.Count > 0)
				{
					// Takes the largest code (compared as text), drops the معين prefix and adds
					// one. For معين "101" and a largest code "10105": xMax "05", xLen 5, xNumber
					// 6, padded to 2 digits, giving "10106". With no codes it gives "101" followed
					// by 00000, eight characters in all.
					DataRow[] dtr = dtb.Select("xCode3 = Max(xCode3)");
					string xMax = dtr[0]["xCode3"].ToString().Substring(this.cmxCode2.Text.Length);
					xLen = dtr[0]["xCode3"].ToString().Length;
					xNumber = (long.Parse(xMax) + 1);
				}

				this.dsCode31.spCode3_Select.xCode2Column.DefaultValue = this.cmxCode2.Text.Trim();
				this.dsCode31.spCode3_Select.xCode3Column.DefaultValue = this.cmxCode2.Text.Trim() + (xNumber.ToString()).PadLeft(xLen - this.cmxCode2.Text.Length, '0');
			}
		}

		private void obneniaNavigator1_AfterEditableChange(object sender, EventArgs e)
		{
			// Set by AfterSave after an edit or insert that the form was opened for.
			if (this._State == 3)
				this.Close();
			if (Navigator.Editable && this.dataGridView1.EditingControl != null)
				this.dataGridView1.EditingControl.Select();
			else
				this.dataGridView1.Focus();
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			this.dataGridView1.Focus();
			base.OnClosing(e);

		}
	}
}
