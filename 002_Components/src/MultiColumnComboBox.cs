/*
 * A ComboBox bound to a data list that owner-draws each item as two columns, DisplayMember and
 * DisplayMember2, split by a gray line, and moves its dropped list to the left, middle or right of
 * the box. As the user types, KeyPress builds the new text and turns each space-separated word
 * into a LIKE filter over both columns on the BindingSource, ANDed with FilterAddOn. Closing the
 * list resets that filter and puts the selected value back. ReadOnly switches between an editable
 * DropDown style and a Simple style that swallows most keys. On binding, AddEmptyItem can add an
 * all-null row to the underlying DataTable so the user can pick nothing, and several overrides
 * guard selection and route value lookups through MonoRuntime.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Components
{
	public class MultiColumnComboBox : ComboBox
	{
		/// <summary>
		/// Sent as the dropped list is about to paint; its LParam is the list box window handle,
		/// which WndProc moves.
		/// </summary>
		private const UInt32 WM_CTLCOLORLISTBOX = 0x0134;

		public enum DropDownAlignments { Left, Middle, Right }
		[Browsable(true), Category("obnenia"), DefaultValue(true)]
		private bool readOnly;
		[Category("obnenia"), DefaultValue(false), Browsable(true)]
		private bool autodropdown;
		/// <summary>
		/// Raised with a null sender and null args: on F3 while editable, and on Enter when
		/// ActF3OnEnterIFNotInList is set and the typed text is not in the selected row.
		/// </summary>
		public event EventHandler OnF3;
		/// <summary>
		/// Raised on every Return key with fresh CancelEventArgs; Cancel is not read back
		/// afterwards.
		/// </summary>
		public event CancelEventHandler OnEnterPress;
		private bool actF3OnEnterIFNotInList;
		private bool autoWidthDropDown;
		private DropDownAlignments dropDownAlignment;
		private string displayMember2;
		[DefaultValue(false), Category("obnenia"), Browsable(true)]
		public bool ActF3OnEnterIFNotInList { get { return this.actF3OnEnterIFNotInList; } set { this.actF3OnEnterIFNotInList = value; } }

		public bool AutoWidthDropDown { get { return this.autoWidthDropDown; } set { this.autoWidthDropDown = value; } }
		public DropDownAlignments DropDownAlignment { get { return this.dropDownAlignment; } set { this.dropDownAlignment = value; } }
		/// <summary>
		/// Called only with SWP_NOSIZE, so cx and cy of 0 are ignored and only the position
		/// changes.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SetWindowPos")]
		private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
		private const int SWP_NOSIZE = 0x0001;

		/// <summary>
		/// True around each forced switch of FormattingEnabled; while it is set, the SelectedIndex
		/// setter changes the index only if Text is not empty.
		/// </summary>
		private bool isChangingFormattingEnabled = false;
		/// <summary>
		/// Escape in KeyPress puts Text back to this value.
		/// </summary>
		private string firstValue = "";
		/// <summary>
		/// When true, OnBindingContextChanged calls AddEmptyItem; WithEmptyRow reads and writes the
		/// same field.
		/// </summary>
		public bool AddEmptyRow = false;
		private bool hasShortcut = false;
		/// <summary>
		/// Value column name that AddEmptyItem sets; once it is set, OnBindingContextChanged checks
		/// whether the table already has an empty row.
		/// </summary>
		private string valueColumn = "";
		private string filter = "";

		/// <summary>
		/// The list's screen position starts at the box's bottom-left. Middle shifts it left by
		/// half the extra width, and Right shifts it by the full extra width. Example: Width 100
		/// and DropDownWidth 300 give a shift of 100 for Middle and 200 for Right, so with Right
		/// the two right edges line up.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_CTLCOLORLISTBOX)
			{
				// Calculate the location of the dropped down list.
				Point location = this.PointToScreen(new Point(0, this.Height));
				int x = location.X;

				if (this.DropDownAlignment == DropDownAlignments.Middle)
					x -= (this.DropDownWidth - this.Width) / 2;

				if (this.DropDownAlignment == DropDownAlignments.Right)
					x -= this.DropDownWidth - this.Width;

				int y = location.Y;

				// Set the location of the dropped down list.
				SetWindowPos(m.LParam, IntPtr.Zero, x, y, 0, 0, SWP_NOSIZE);
			}

			// Call the base before returning.
			base.WndProc(ref m);
		}

		protected override void OnDropDown(EventArgs e)
		{
			base.OnDropDown(e);
		}


		/// <summary>
		/// ReadOnly is set to false first, which sets the DropDown style and window colors.
		/// OwnerDrawFixed makes DrawItem paint every row. The lambda passed to MonoRuntime reads
		/// ReadOnly each time it is called, not once.
		/// </summary>
		public MultiColumnComboBox()
		{
			this.ReadOnly = false;

			this.DrawMode = DrawMode.OwnerDrawFixed;

			this.Enter += new EventHandler(MultiColumnComboBox_Enter);
			this.KeyPress += new KeyPressEventHandler(MultiColumnComboBox_KeyPress);
			MonoRuntime.KeyDownUnlessLocked(this, () => ReadOnly);
			this.KeyDown += new KeyEventHandler(MultiColumnComboBox_KeyDown);
			this.DrawItem += new DrawItemEventHandler(MultiColumnComboBox_DrawItem);
			this.IntegralHeight = false;

			// Any exception from the autocomplete settings is swallowed so construction goes on.
			try
			{
				this.AutoCompleteMode = AutoCompleteMode.None;
				this.AutoCompleteSource = AutoCompleteSource.None;
			}
			catch { }
		}
		public string DisplayMember2 { get { return this.displayMember2; } set { this.displayMember2 = value; } }

		/// <summary>
		/// Index -1 is the edit area with no item, so nothing is drawn. Each item must be a
		/// DataRowView or the cast throws. The first column is as wide as the control and the
		/// second gets the rest of the item width. Example with Width 100 and item width 300: Left
		/// puts column 1 at 0–100 and column 2 at 100–300 with the line at 100; Right puts column 2
		/// at 0–200 and column 1 at 200–300 with the line at 200; Middle keeps both at the item's
		/// own X.
		/// </summary>
		private void MultiColumnComboBox_DrawItem(object cmb, DrawItemEventArgs args)
		{
			if (args.Index == -1)
				return;

			args.DrawBackground();

			DataRowView view = (DataRowView)Items[args.Index];
			string str = view[this.DisplayMember].ToString();
			string str2 = view[this.DisplayMember2].ToString();

			// Reset to the control width on every item drawn, so a value set from outside lasts
			// only until the next paint.
			this.Col1Widht = this.Width;
			Rectangle bounds = args.Bounds;
			bounds.Width = Col1Widht;

			if (this.DropDownAlignment == DropDownAlignments.Left)
				bounds.X = 0;
			Rectangle bounds2 = args.Bounds;
			bounds2.Width = args.Bounds.Width - Col1Widht;
			if (this.DropDownAlignment == DropDownAlignments.Left)
				bounds2.X = Col1Widht;
			else if (this.DropDownAlignment == DropDownAlignments.Right)
				bounds2.X = 0;

			if (this.DropDownAlignment == DropDownAlignments.Right)
				bounds.X = bounds2.Right;

			using (Brush brush = new SolidBrush(args.ForeColor))
			{
				// Both columns are drawn right-to-left inside their rectangles.
				args.Graphics.DrawString(str, args.Font, brush, bounds, new StringFormat(StringFormatFlags.DirectionRightToLeft));
			}

			int x = this.DropDownAlignment == DropDownAlignments.Right ? bounds.Left : bounds.Right;

			using (Pen pen = new Pen(Color.DarkGray))
			{
				args.Graphics.DrawLine(pen, x, 0, x, bounds.Bottom);
			}

			using (Brush brush = new SolidBrush(args.ForeColor))
			{
				args.Graphics.DrawString(str2, args.Font, brush, bounds2, new StringFormat(StringFormatFlags.DirectionRightToLeft));
			}
		}
		private int col1Widht = 0;
		public int Col1Widht { get { return this.col1Widht; } set { this.col1Widht = value; } }
		/// <summary>
		/// Second-column text of the selected row, or "" when nothing is selected; the selected
		/// item must be a DataRowView.
		/// </summary>
		public string SelectedCol2Text
		{
			get
			{
				if (this.SelectedItem == null) return "";
				else return ((DataRowView)SelectedItem)[DisplayMember2].ToString();
			}
		}
		/// <summary>
		/// Same setup as the default constructor, and the control is added to the container so it
		/// is disposed along with it.
		/// </summary>
		public MultiColumnComboBox(System.ComponentModel.IContainer container)
		{

			container.Add(this);
			this.ReadOnly = false;

			this.IntegralHeight = false;
			try
			{
				this.AutoCompleteMode = AutoCompleteMode.None;
				this.AutoCompleteSource = AutoCompleteSource.None;
			}
			catch { }

			this.DrawItem += new DrawItemEventHandler(MultiColumnComboBox_DrawItem);

			this.Enter += new EventHandler(MultiColumnComboBox_Enter);
			this.KeyPress += new KeyPressEventHandler(MultiColumnComboBox_KeyPress);
			MonoRuntime.KeyDownUnlessLocked(this, () => ReadOnly);
			this.KeyDown += new KeyEventHandler(MultiColumnComboBox_KeyDown);
			this.DrawMode = DrawMode.OwnerDrawFixed;
		}

		/// <summary>
		/// FormattingEnabled is forced on unless ValueMember is exactly "xCode_". The flag is
		/// raised around the change so the SelectedIndex setter won't move an empty box to a row.
		/// </summary>
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (this.ValueMember == "xCode_") return;
			this.isChangingFormattingEnabled = true;
			if (!this.FormattingEnabled) this.FormattingEnabled = true;
			this.isChangingFormattingEnabled = false;
		}

		/// <summary>
		/// FormattingEnabled is forced on only while editable. The dropped list height is fixed at
		/// 106 pixels. When bound, the first binding writes DBNull for a null value. The list opens
		/// on entry only when the box is editable and AutoDropDown is set.
		/// </summary>
		private void MultiColumnComboBox_Enter(object sender, EventArgs e)
		{
			if (!this.FormattingEnabled && !this.ReadOnly)
			{
				this.isChangingFormattingEnabled = true;
				if (!this.FormattingEnabled) this.FormattingEnabled = true;
				this.isChangingFormattingEnabled = false;
			}
			
			this.IntegralHeight = false;
			DropDownHeight = 106;
			this.UseWaitCursor = false;
			if (this.DataBindings.Count > 0)
				this.DataBindings[0].DataSourceNullValue = DBNull.Value;
			if (!this.ReadOnly)
				if (this.AutoDropDown)
					this.DroppedDown = true;
		}


		/// <summary>
		/// Editable mode uses the DropDown style and window colors; read-only mode uses the Simple
		/// style, info and control colors, and a height fitted to the font. In both cases the
		/// selected value is read before DropDownStyle changes and set again after it, with null
		/// stored as DBNull. In read-only mode the read is wrapped in try.
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return readOnly;
			}
			set
			{
				readOnly = value;
				object selectedValue;
				if (!value)
				{
					this.ForeColor = SystemColors.WindowText;
					selectedValue = this.SelectedValue ?? DBNull.Value;
					this.DropDownStyle = ComboBoxStyle.DropDown;
					this.SelectedValue = selectedValue;
					this.BackColor = SystemColors.Window;
					GetHeight = this.Height;
				}
				else
				{
					this.ForeColor = SystemColors.InfoText;

					selectedValue = null;
					try
					{
						selectedValue = this.SelectedValue ?? DBNull.Value;
					}
					catch (Exception)
					{
					}

					this.DropDownStyle = ComboBoxStyle.Simple;
					// Height is the measured line height of a fixed sample string plus 7 pixels;
					// for example, 18.6 truncates to 18, giving 25.
					this.Height = (int)this.CreateGraphics().MeasureString("یا علی", this.Font).Height + 7;
					this.SelectedValue = selectedValue ?? DBNull.Value;
					this.BackColor = SystemColors.Control;
				}
			}
		}

		/// <summary>
		/// The same height formula as read-only mode is applied on every font change, whatever the
		/// mode.
		/// </summary>
		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);

			this.Height = (int)this.CreateGraphics().MeasureString("یا علی", this.Font).Height + 7;
		}

		/// <summary>
		/// Read only by the Enter handler, which opens the list when this is set and the box is
		/// editable.
		/// </summary>
		public bool AutoDropDown
		{
			get
			{
				return autodropdown;
			}
			set
			{
				autodropdown = value;
			}
		}


		public bool WithEmptyRow
		{
			get { return AddEmptyRow; }
			set { AddEmptyRow = value; }
		}

		/// <summary>
		/// After each key that reaches the end of KeyDown, this holds whether that key was Return
		/// with no modifier. Keys swallowed in read-only mode leave it unchanged.
		/// </summary>
		public bool EnterPressed = false;

		/// <summary>
		/// In read-only mode, Up and Down are always swallowed, and so is any unmodified key except
		/// F1–F12 (key values 112–123) and Return. Modified keys, function keys and Return still
		/// pass. In editable mode, F3 raises OnF3.
		/// </summary>
		private void MultiColumnComboBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (ReadOnly)
			{
				if (((e.KeyValue < 112 || e.KeyValue > 123)
					&& (Control.ModifierKeys == Keys.None && e.KeyCode != Keys.Return
					)) || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down
					)
				{
					e.SuppressKeyPress = true;
					e.Handled = true;
					return;
				}


			}
			else
			{
				if (e.KeyCode == Keys.F3)
					if (this.OnF3 != null)
						this.OnF3(null, null);
			}
			this.EnterPressed = (e.KeyCode == Keys.Return) && Control.ModifierKeys == Keys.None;
			if (e.KeyCode == Keys.Return)
			{
				// Choosing the first row again changes no index, so the selection-changed handling
				// is raised here explicitly.
				if (!ReadOnly && SelectedIndex == 0)
					this.OnSelectedIndexChanged(e);
				// OnF3 fires only when text is typed and either no row is selected or the selected
				// row's display column does not contain that text.
				if (this.ActF3OnEnterIFNotInList)
					if (Text != "")
						if (SelectedItem == null || !(SelectedItem as DataRowView).Row[this.DisplayMember].ToString().Contains(Text))
							if (this.OnF3 != null)
								this.OnF3(null, null);
				if (this.OnEnterPress != null)
				{
					OnEnterPress(this, new CancelEventArgs());
				}
			}
		}
		/// <summary>
		/// Raised, with null args, each time InFiltering actually flips; KeyPress sets it true
		/// before building a filter and false after.
		/// </summary>
		public event EventHandler OnFilterChanged;
		private bool inFiltering = false;
		public bool InFiltering
		{
			get { return inFiltering; }
			set
			{
				if (inFiltering == value) return;
				inFiltering = value;

				if (OnFilterChanged != null)
					OnFilterChanged(this, null);
			}
		}
		/// <summary>
		/// Extra expression ANDed to the typed filter. Null acts as " 1=1" in that combination and
		/// as "" when the filter is reset.
		/// </summary>
		private string filterAddOn = null;

		public string FilterAddOn { get { return this.filterAddOn; } set { this.filterAddOn = value; } }

		/// <summary>
		/// Escapes a word for a DataColumn LIKE expression: *, %, [ and ] are wrapped in brackets
		/// and a single quote is doubled. Example: 50%'s becomes 50[%]''s.
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in value)
			{
				if (c == '*' || c == '%' || c == '[' || c == ']') sb.Append('[').Append(c).Append(']');
				else if (c == '\'') sb.Append("''");
				else sb.Append(c);
			}
			return sb.ToString();
		}


		private void MultiColumnComboBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// When exactly Ctrl, Alt or Shift is held, the character is left to the base control
			// with no filtering.
			if ((Control.ModifierKeys == Keys.Control) || (Control.ModifierKeys == Keys.Alt) || (Control.ModifierKeys == Keys.Shift))
				return;

			if (this.ReadOnly)
			{
				e.Handled = true;
				return;
			}

			if (e != null && e.KeyChar == (char)Keys.Escape) Text = this.firstValue;
			if (e.KeyChar == '\r')
				return;

			if (e.KeyChar == (char)27) return;
			// Filtering only happens when the data source is a BindingSource.
			if (this.DataSource != null)
			{
				BindingSource bs = this.DataSource as BindingSource;
				if (bs == null) return;

				// "Table.Name" gives "Name"; with no dot, IndexOf returns -1, so the whole name is
				// kept.
				string strDisM = this.DisplayMember.Substring(this.DisplayMember.IndexOf(".") + 1);
				string strValM = this.ValueMember.Substring(this.ValueMember.IndexOf(".") + 1);
				if (this.DisplayMember == "") return;



				// start is where the typed text is cut. For a normal key it is the text length
				// minus the selection, which drops an auto-completed tail: Text "Apple" with "ple"
				// selected gives start 2, so typing x makes "Apx". Backspace with a selection cuts
				// one more character: 5 - 3 - 1 = 1, giving "A".
				int start = -1;
				DroppedDown = true;

				if (e.KeyChar != '\b')
				{
					try
					{
						start = Text.Length - SelectedText.Length;
					}
					catch
					{
						start = 0;
					}
				}
				else
				{
					try
					{
						if (SelectedText.Length > 0)
						{
							start = Text.Length - SelectedText.Length - 1;
						}
						else
						{
							start = SelectionStart - 1;
							if (start < 0) start = 0;
						}
					}
					catch { return; }
				}
				start = start < 0 ? 0 : start;

				string toAdd = "";
				if (e.KeyChar != '\r' && e.KeyChar != '\b')
					toAdd = e.KeyChar.ToString();

				string value;
				// Backspace with no selection deletes the character before the caret. A space with
				// no selection is inserted at the caret. Any other key replaces everything from
				// start onward.
				if (e.KeyChar == ('\b' /* Back Space */) && Text.Length >= SelectionStart && SelectionStart > 0 && SelectedText == "")
					value = Text.Substring(0, SelectionStart - 1) + Text.Substring(SelectionStart);
				else if (e.KeyChar == ' ' && SelectionLength == 0)
					value = Text.Substring(0, SelectionStart) + toAdd + Text.Substring(SelectionStart);
				else
					value = Text.Substring(0, start) + toAdd;

				string backupValue = value;

				int selStart = this.SelectionStart;

				InFiltering = true;

				try
				{
					string[] splt;
					// Every space-separated word must match one of the columns. Example: "red box"
					// becomes (D like '%red%' Or D2 like '%red%') AND (D like '%box%' Or D2 like
					// '%box%').
					splt = value.Split(' ');


					string ab = "";

					// A display column that is not a string is converted to string so LIKE can be
					// applied to it.
					if (dt.Columns[strDisM].DataType != Type.GetType("System.String"))
					{
						foreach (string s in splt)
							ab = ab +
							"AND  Convert(" + strDisM + ", 'System.String') like '%" + EscapeFilterValue(s) + "%'" +
							"  Or " + this.DisplayMember2 + " like '%" + EscapeFilterValue(s) + "%'";
					}
					else
						foreach (string s in splt)
						{

							ab = ab +
							"AND (" + strDisM + " like '%" + EscapeFilterValue(s) + "%'" +
							"  Or " + this.DisplayMember2 + " like '%" + EscapeFilterValue(s) + "%')";
						}

					// Drops the leading "AND " of the first term.
					ab = ab.Substring(4);

					// An empty value resets an active filter to FilterAddOn. If no filter is
					// active, a Backspace at the start clears the selection and nothing more is
					// done.
					if (value != "")
						bs.Filter = "(" + ab + ") AND " + (this.FilterAddOn ?? " 1=1");
					else if (bs.Filter != "")
						bs.Filter = this.FilterAddOn ?? "";
					else
					{
						if (start == 0 && e.KeyChar == '\b')
							SelectedIndex = -1;
						return;
					}

					// The filtered list is sorted by the display column.
					if (bs.Sort != strDisM)
						bs.Sort = strDisM;
				}
				catch { }
				InFiltering = false;
				// Text is set here and the key is marked handled so the base control does not
				// insert the character a second time. The caret then goes after the new character.
				// Text is set even when no rows match, so the typed text is kept.
				if (bs.Count > 0)
				{
					if (e.KeyChar != '\b')
					{
						Text = value;
						e.Handled = true;

						this.Select(selStart + 1, Text.Length);
					}
					else
					{
						if (value == "")
						{
							this.SelectedValue = DBNull.Value;
						}
						else
						{
							e.Handled = true;
							Text = value;

							this.Select(selStart + 1, Text.Length);
						}
					}


				}
				else
				{
					Text = value;
					e.Handled = true;
					this.Select(selStart + 1, Text.Length);
				}
			}
		}
		private bool toNoItem = false;
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			// Put to no item, the box does not follow its list to the list's first row, where Mono moves the list (.NET
			// leaves it): frmProductFactor's new voucher, its box put to no product, got the first product as editing started
			toNoItem = MonoRuntime.IsMono && FormattingEnabled && base.SelectedIndex == -1;
			base.OnSelectedIndexChanged(e);
			toNoItem = false;
		}
		/// <summary>
		/// Returns false only during the index change that OnSelectedIndexChanged flags, so the box
		/// stays at no item.
		/// </summary>
		protected override bool AllowSelection
		{
			get { return !toNoItem && base.AllowSelection; }
		}

		[DefaultValue(false)]
		public bool WithItemsShortCut
		{
			get { return hasShortcut; }
			set { hasShortcut = value; }
		}
		/// <summary>
		/// Enter assigns SelectedItem again from the current index. With the list open, Backspace
		/// at position 0 is swallowed. Up and Down select all the text, and with exactly one item
		/// they show that item's text.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			int keyVal = msg.WParam.ToInt32();
			int indexVal;
			if (keyVal == (int)Keys.Enter)
			{
				indexVal = SelectedIndex;
				if (indexVal > -1 && Items.Count > 0)
					SelectedItem = Items[indexVal];
			}


			if ((DroppedDown) && (SelectionStart == 0) && (keyData == Keys.Back) && (keyVal != 27)) // Esc
			{
				return true;
			}

			if (keyVal == (int)Keys.Up || keyVal == (int)Keys.Down)
			{
				this.SelectAll();
				if (this.Items.Count == 1)
					this.Text = ((DataRowView)Items[0]).Row[DisplayMember].ToString();
			}


			if (!WithItemsShortCut)
				return base.ProcessCmdKey(ref msg, keyData);

			int shortcut = -1;
			// keyVal comes from WParam, so it is the plain key code without modifiers. D1–D9 equal
			// the character codes '1'–'9', so parsing gives the digit.
			switch ((Keys)keyVal)
			{
				case Keys.D1:
				case Keys.D2:
				case Keys.D3:
				case Keys.D4:
				case Keys.D5:
				case Keys.D6:
				case Keys.D7:
				case Keys.D8:
				case Keys.D9:
					shortcut = int.Parse(((char)keyVal).ToString());
					break;
				case Keys.NumPad1: shortcut = 1; break;
				case Keys.NumPad2: shortcut = 2; break;
				case Keys.NumPad3: shortcut = 3; break;
				case Keys.NumPad4: shortcut = 4; break;
				case Keys.NumPad5: shortcut = 5; break;
				case Keys.NumPad6: shortcut = 6; break;
				case Keys.NumPad7: shortcut = 7; break;
				case Keys.NumPad8: shortcut = 8; break;
				case Keys.NumPad9: shortcut = 9; break;
			}




			// Digit n picks item n-1 only if it exists; for example, 3 with five items selects
			// index 2, while 7 falls through to the base.
			if ((shortcut - 1 > -1) && (shortcut - 1 < Items.Count))
			{
				SelectedIndex = shortcut - 1;
				this.SelectedItem = Items[shortcut - 1];
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		public override System.Drawing.Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
			}
		}

		/// <summary>
		/// Nothing runs in the designer, and nothing runs, not even the base, until DataSource,
		/// DisplayMember and ValueMember are all set. When not focused, the caret goes to the end
		/// of the text.
		/// </summary>
		protected override void OnBindingContextChanged(EventArgs e)
		{
			if (DesignMode) return;

			if (this.DataSource == null || this.DisplayMember == "" || this.ValueMember == "") return;
			base.OnBindingContextChanged(e);
			MonoRuntime.BindingContextChanged(this);
			if (!this.Focused)
			{
				this.SelectionStart = this.Text.Length;
			}

			// If AddEmptyItem ran before and the table already holds an empty row, the row is only
			// marked as added.
			if (this.valueColumn != "" && this.Items.Count != 0)
			{
				string strfilter;
				if (this.dt.Columns[valueColumn].DataType != Type.GetType("System.String"))
					strfilter = "isnull(" + this.valueColumn + ",0) = 0";
				else strfilter = "isnull(" + this.valueColumn + ",'') = ''";
				if (this.dt.Select(strfilter).Length > 0)
				{
					this.emptyItemAdded = true;
					return;
				}
			}

			if (this.WithEmptyRow)
				this.AddEmptyItem();

		}
		/// <summary>
		/// Finds the underlying DataTable. For a DataSet source, the table is named by the
		/// DisplayMember prefix before the first dot ("Orders.Name" gives "Orders"). For a
		/// BindingSource over a DataSet, its DataMember names the table; otherwise its List is cast
		/// to DataView. A DataTable source is returned as is, and anything else gives null.
		/// </summary>
		private DataTable dt
		{
			get
			{
				if (this.DataSource is DataSet)
					return ((DataSet)this.DataSource).Tables[this.DisplayMember.Substring(0,
						this.DisplayMember.IndexOf("."))];
				else if (this.DataSource is BindingSource)
				{
					object dss = ((BindingSource)this.DataSource).DataSource;
					BindingSource bsc = ((BindingSource)this.DataSource);
					if (dss is DataSet)
						return ((DataSet)dss).Tables[((BindingSource)this.DataSource).DataMember];
					else if (bsc.List != null)
						return ((DataView)bsc.List).Table;
					else return null;
				}
				else if (this.DataSource is DataTable)
					return (DataTable)this.DataSource;
				return null;
			}
		}

		private bool emptyItemAdded = false;

		/// <summary>
		/// Runs at most once per control. A row counts as empty when its value column is null or 0,
		/// or null or '' for string columns; if one exists, none is added.
		/// </summary>
		public void AddEmptyItem()
		{
			if (this.emptyItemAdded) return;
			this.valueColumn = this.ValueMember.Substring(this.ValueMember.IndexOf(".") + 1);
			this.filter = "";
			if (this.dt.Columns[valueColumn].DataType != Type.GetType("System.String"))
				this.filter = "isnull(" + this.valueColumn + ",0) = 0";
			else this.filter = "isnull(" + this.valueColumn + ",'') = ''";
			if (this.dt.Select(this.filter).Length > 0)
			{
				this.emptyItemAdded = true;
			}
			else
			{
				// AutoIncrement and AllowDBNull are changed on the table's own columns so an
				// all-DBNull row can be added. The row goes into the shared table, so every view
				// of that table sees it.
				DataRow r = this.dt.NewRow();
				foreach (DataColumn dc in dt.Columns)
				{
					if (dc.AutoIncrement)
						dc.AutoIncrement = false;

					if (!dc.AllowDBNull)
						dc.AllowDBNull = true;

					r[dc.ColumnName] = DBNull.Value;
				}
				this.dt.Rows.Add(r);
				this.emptyItemAdded = true;
			}
		}

		public override int SelectedIndex
		{
			// Returns -1 both for a negative base index and for an empty list.
			get
			{
				if (base.SelectedIndex < 0)
					return -1;

				else if (this.Items.Count == 0)
					return -1;

				else return base.SelectedIndex;
			}
			// The setter ignores an unchanged index and an empty list, and swallows any exception
			// from the base. When the box is not focused, the text selection is collapsed to
			// position 0 so the text shows from its start. Calls from another thread skip that
			// step.
			set
			{
				try
				{
					if (StopChanging)
						return;

					if (base.SelectedIndex == value)
						return;

					if (this.Items.Count == 0)
					{
						return;
					}

					if (this.Items.Count > 0)
					{
						if (!this.isChangingFormattingEnabled || this.Text != "")
							if (base.SelectedIndex != value)
								base.SelectedIndex = value;
					}
				}
				catch { }

				if (this.InvokeRequired) return;
				if (!this.Focused)
				{
					try
					{
						this.SelectionLength = 0;
						this.SelectionStart = 0;
					}
					catch { }
				}


			}
		}
		/// <summary>
		/// The same caret reset runs after each layout while the box is not focused.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			try
			{
				if (!this.Focused)
				{
					this.SelectionLength = 0;
					this.SelectionStart = 0;
				}
			}
			catch { }
		}
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
		}

		private int GetHeight
		{
			get
			{
				return h;
			}
			set
			{
				h = value;
			}
		}
		private int h = 0;
		private bool StopChanging = false;

		/// <summary>
		/// Exceptions thrown while the base raises SelectedValueChanged are swallowed.
		/// </summary>
		protected override void OnSelectedValueChanged(EventArgs e)
		{
			try
			{
				base.OnSelectedValueChanged(e);
			}
			catch { }
		}


		protected override void OnDropDownClosed(EventArgs e)
		{
			base.OnDropDownClosed(e);

			if ((this.DataSource as BindingSource) == null) return;

			// When a filter is active it is reset to FilterAddOn on close, and the selected value is
			// put back because resetting can move the selection.
			if (((BindingSource)this.DataSource).Filter == null || ((BindingSource)this.DataSource).Filter == "")
			{
			}
			else
			{
				try
				{
					// The value is read before the filter changes, and null is written back as
					// DBNull.
					object nVal = this.SelectedValue;
					((BindingSource)this.DataSource).Filter = this.FilterAddOn ?? "";

					this.SelectedValue = nVal ?? DBNull.Value;
				}
				catch { }
			}
		}

		/// <summary>
		/// True only while the Text setter runs; the getter returns "" during that time.
		/// </summary>
		private bool CalWithSet = false;


		protected override void SetItemCore(int index, object value)
		{
			base.SetItemCore(index, value);
		}

		/// <summary>
		/// After the base replaces the items, MonoRuntime.ListReset gets the control and its
		/// DataManager.
		/// </summary>
		protected override void SetItemsCore(System.Collections.IList value)
		{
			base.SetItemsCore(value);
			MonoRuntime.ListReset(this, DataManager);
		}

		/// <summary>
		/// A value is looked for in the list as the list's value column holds it (see MonoRuntime.ListValue).
		/// </summary>
		public new object SelectedValue
		{
			get { return base.SelectedValue; }
			set { base.SelectedValue = MonoRuntime.ListValue(this, DataManager, value); }
		}


		/// <summary>
		/// Holds the last text read from the base.
		/// </summary>
		private string txt = "";
		public override string Text
		{
			get
			{
				if (this.Items.Count == 0 && SelectedIndex == 0)
					return "";
				else
					if (this.CalWithSet)
					return "";
				else
				{
					txt = base.Text;
					return txt;
				}
			}
			set
			{
				this.CalWithSet = true;
				base.Text = value;
				this.CalWithSet = false;
			}
		}


		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
		}
	}
}
