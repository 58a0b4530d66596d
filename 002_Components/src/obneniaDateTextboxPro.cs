/*
 * A Windows Forms date entry control that hosts three borderless part boxes (year, month, day)
 * separated by two slash labels inside a TextBox, and exposes their joined value as the Date and
 * Text properties. Setting Date splits a yyyy/mm/dd string into the boxes. Key, enter, leave and
 * text-change handlers on the parts filter digits, move focus between parts and pad or fill
 * missing values. OnSizeChanged lays the parts out around the host's centre, and OnValidating
 * rejects impossible dates using either Gregorian or Solar Hijri month lengths, chosen by
 * CMP.IsGregorianDate.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace Components
{
	public class obneniaDateTextboxPro : TextBox
	{
		private Label label1;
		private Label label2;
		public TextBox tbYear;
		public TextBox tbMonth;
		public TextBox tbDay;
		private ToolTip toolTip1;
		private IContainer components;

		/// <summary>
		/// Text is redirected to Date, so data binding and any caller reading Text see the
		/// assembled date rather than the host box's own contents.
		/// </summary>
		public override string Text
		{
			get { return Date; }
			set { Date = value; }
		}
		[Bindable(true)]
		[Category("obnenia")]
		[DefaultValue("1301/01/01")]
		public string Date
		{
			get
			{
				// Each part is padded by Val, so year "1402", month "7" and an empty day give
				// "1402/07/01".
				return Val(tbYear.Text) + "/" + Val(tbMonth.Text) + "/" + Val(tbDay.Text);
			}
			set
			{
				try
				{
					string v = value != null ? value : "";
					// An empty or null value becomes ten characters of blanks and slashes, so each
					// part box is cleared by the same substrings used for a real date.
					v = v == "" ? "    /  /  " : v;
					// Fixed positions assume yyyy/mm/dd; a shorter string such as "1402/0" sets
					// the year, then throws at the month and is swallowed, leaving month and day
					// unchanged.
					tbYear.Text = v.Substring(0, 4);
					tbMonth.Text = v.Substring(5, 2);
					tbDay.Text = v.Substring(8);
				}
				catch
				{
				}
			}
		}
		public string Val(string day)
		{
			switch (day.Length)
			{
				// An empty part reads as "01" and one digit gets a leading zero; longer text is
				// returned unchanged.
				case 0 : return "01";
				case 1 : return "0" + day;
				default : return day;
			}
		}
		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}

			set
			{
				base.BackColor = value;
				if (tbDay == null) return; // under Mono the TextBox constructor sets BackColor before the part boxes exist
				tbYear.BackColor = tbMonth.BackColor = tbDay.BackColor = label1.BackColor = label2.BackColor = value;
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			// Part widths are measured from sample digit strings in the current font, so the
			// layout follows font changes.
			tbDay.Width = tbMonth.Width = (int)tbDay.CreateGraphics().MeasureString("88", this.Font).Width;
			tbYear.Width = (int)tbYear.CreateGraphics().MeasureString("1388", this.Font).Width;
			// Starts the chain a little over two day-widths left of centre, then places year,
			// slash, month, slash and day end to end.
			int left = this.Width / 2 - (int)(tbDay.Width * 2.1);
			tbYear.Left = left;
			label2.Left = tbYear.Right;
			tbMonth.Left = label2.Right;
			label1.Left = tbMonth.Right;
			tbDay.Left = label1.Right;
			base.OnSizeChanged(e);
		}

		protected override void OnReadOnlyChanged(EventArgs e)
		{
			base.OnReadOnlyChanged(e);
			tbYear.ReadOnly = tbDay.ReadOnly = tbMonth.ReadOnly = this.ReadOnly;
			label1.BackColor = label2.BackColor = BackColor;
			// Painting the host's own text in its back colour hides it, so only the part boxes
			// show.
			this.ForeColor = BackColor;
			TextAlign = HorizontalAlignment.Center;
		}

		protected override void OnBindingContextChanged(EventArgs e)
		{
			// The first existing binding's source and field are moved onto the Date property, and
			// all other bindings are cleared.
			if (this.DataBindings.Count > 0)
			{
				object dataSource = this.DataBindings[0].DataSource;
				string field = this.DataBindings[0].BindingMemberInfo.BindingField;
				this.DataBindings.Clear();
				Binding binding = new Binding("Date", dataSource, field);
				this.DataBindings.Add(binding);
				binding.FormattingEnabled = true;
			}
		}

		private string stDate = CMP.xCurrentDate;

		public obneniaDateTextboxPro()
		{
			InitializeComponent();

			TabStopChanged+=new EventHandler(obneniaDateTextboxPro_TabStopChanged);
			tbYear.TextChanged += new EventHandler(tbYear_TextChanged);
			tbMonth.TextChanged += new EventHandler(tbYear_TextChanged);
			tbDay.TextChanged += new EventHandler(tbYear_TextChanged);

			tbYear.KeyDown += new KeyEventHandler(tbYear_KeyPress);
			tbMonth.KeyDown += new KeyEventHandler(tbYear_KeyPress);
			tbDay.KeyDown += new KeyEventHandler(tbYear_KeyPress);

			tbYear.Enter += new EventHandler(tbYear_Enter);
			tbMonth.Enter += new EventHandler(tbYear_Enter);
			tbDay.Enter += new EventHandler(tbYear_Enter);

			tbYear.Leave += new EventHandler(tbYear_Leave);
			tbMonth.Leave += new EventHandler(tbYear_Leave);
			tbDay.Leave += new EventHandler(tbYear_Leave);

			KeyDown += new KeyEventHandler(DateTextbox_KeyPress);
			GotFocus += new EventHandler(DateTextbox_GotFocus);

			this.ForeColor = Color.White;
			
			// Tags of 9999 are set only outside design mode.
			if (DesignMode) return;

			this.Tag = 9999;
			object tag = 9999;
			tbYear.Tag = tbMonth.Tag = tbDay.Tag = tag;
		}
		private void tbYear_TextChanged(object sender, EventArgs e)
		{
			// Focused is true only while one of the part boxes has focus, so programmatic text
			// changes do not move focus.
			if (!Focused) return;
			switch ((sender as TextBox).Name)
			{
				case "tbDay":
					// A full two-digit day or month advances entry from day to month to year,
					// matching their tab order.
					if (tbDay.Text.Length == 2)
						if (tbDay.Focused) tbMonth.Select();
					break;
				case "tbMonth":
					if (tbMonth.Text.Length == 2)
						if (tbMonth.Focused) tbYear.Select();
					break;
			}
		}
		private void obneniaDateTextboxPro_TabStopChanged(object sender, EventArgs e)
		{
			tbYear.TabStop = tbMonth.TabStop = tbDay.TabStop = this.TabStop;
		}
		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tbYear = new System.Windows.Forms.TextBox();
			this.tbMonth = new System.Windows.Forms.TextBox();
			this.tbDay = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// tbYear
			// 
			this.tbYear.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbYear.Location = new System.Drawing.Point(7, 2);
			this.tbYear.MaxLength = 4;
			this.tbYear.Name = "tbYear";
			this.tbYear.Size = new System.Drawing.Size(15, 28);
			this.tbYear.TabIndex = 2;
			this.tbYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbMonth
			// 
			this.tbMonth.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbMonth.Location = new System.Drawing.Point(39, 2);
			this.tbMonth.MaxLength = 2;
			this.tbMonth.Name = "tbMonth";
			this.tbMonth.Size = new System.Drawing.Size(15, 17);
			this.tbMonth.TabIndex = 1;
			this.tbMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbDay
			// 
			this.tbDay.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbDay.Location = new System.Drawing.Point(71, 2);
			this.tbDay.MaxLength = 2;
			this.tbDay.Name = "tbDay";
			this.tbDay.Size = new System.Drawing.Size(15, 17);
			this.tbDay.TabIndex = 0;
			this.tbDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.Window;
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.ForeColor = System.Drawing.SystemColors.InactiveCaption;
			this.label1.Location = new System.Drawing.Point(63, 2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(5, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "/";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label1.MouseHover += new System.EventHandler(this.label1_MouseHover);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.SystemColors.Window;
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label2.ForeColor = System.Drawing.SystemColors.InactiveCaption;
			this.label2.Location = new System.Drawing.Point(31, 2);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(5, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "/";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label2.MouseHover += new System.EventHandler(this.label1_MouseHover);
			// 
			// DateTextbox
			// 
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tbDay);
			this.Controls.Add(this.tbMonth);
			this.Controls.Add(this.tbYear);
			this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.ForeColor = System.Drawing.SystemColors.Window;
			this.Name = "DateTextbox";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void tbYear_KeyPress(object sender, KeyEventArgs e)
		{
			// Raises the host's KeyDown for keys typed in a part box.
			base.OnKeyDown(e);

			if (e.Control || e.Shift || e.Alt) return;
			// Allows top-row and numpad digits, Backspace, Enter and the Left and Right arrows;
			// any other key is suppressed unless Ctrl, Shift or Alt is held.
			if ((e.KeyValue < 48 || e.KeyValue > 57) && (e.KeyValue < 96 || e.KeyValue > 105) &&
				e.KeyCode != Keys.Back && e.KeyCode != Keys.Enter && e.KeyCode != Keys.Return &&
				e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
			{
				e.SuppressKeyPress = true;
			}


			if (e.KeyCode == Keys.Right)
				switch ((sender as TextBox).Name)
				{
					case "tbMonth": tbDay.Select(); break;
					case "tbYear": tbMonth.Select(); break;
				}
			if (e.KeyCode == Keys.Left)
				switch ((sender as TextBox).Name)
				{
					case "tbDay": tbMonth.Select(); break;
					case "tbMonth": tbYear.Select(); break;
				}
			// KeyDown arrives before the deletion, so an empty length means Backspace was pressed
			// on an already empty box.
			if (e.KeyCode == Keys.Back)
				switch ((sender as TextBox).Name)
				{
					case "tbMonth": if (tbMonth.Text.Length <= 0) { tbMonth.Text = "01"; tbDay.Select(); }; break;
					case "tbYear": if (tbYear.Text.Length <= 0) { tbYear.Text = "1301"; tbMonth.Select(); }; break;
				}

		}
		private void tbYear_Enter(object sender, EventArgs e)
		{
			TextBox t = ((TextBox)sender);
			// Selecting everything on entry lets typed digits replace the existing part.
			t.SelectAll();
		}
		private void tbYear_Leave(object sender, EventArgs e)
		{
			TextBox tb = sender as TextBox;
			switch (tb.Text.Length)
			{
				case 0:
					{
						switch ((sender as TextBox).Name)
						{
							// An empty part is filled from CMP.xCurrentDate, using the same
							// offsets as the Date setter.
							case "tbDay": if (tbDay.Text.Length <= 0) { tbDay.Text = CMP.xCurrentDate.Substring(8); }; break;
							case "tbMonth": if (tbMonth.Text.Length <= 0) { tbMonth.Text = CMP.xCurrentDate.Substring(5, 2); }; break;
							case "tbYear": if (tbYear.Text.Length <= 0) { tbYear.Text = CMP.xCurrentDate.Substring(0, 4); }; break;
						}
						break;

					}
				case 1:
					{
						// A single digit such as "5" becomes "05".
						tb.Text = "0" + tb.Text;
						break;
					}

			}
		}
		private void label1_MouseHover(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(label1, Date);
		}
		private void DateTextbox_KeyPress(object sender, KeyEventArgs e)
		{
		}
		private void DateTextbox_GotFocus(object sender, EventArgs e)
		{
			// On the first focus the host leaves the tab order and the three parts join it; focus
			// always lands on the day box.
			if (TabStop)
			{
				this.TabStop = false;
				this.tbYear.TabStop = this.tbMonth.TabStop = this.tbDay.TabStop = true;
			}
			tbDay.Select();
		}
		public  override bool Focused
		{
			get
			{
				return (tbDay.Focused || tbYear.Focused || tbMonth.Focused);
			}
		}
		private bool DateValidation()
		{
			int month = 1, day=1, year=1;
			bool res = false, month12 = false;

			// A failed parse leaves the value at 0.
			int.TryParse(tbMonth.Text, out month);
			int.TryParse(tbDay.Text, out day);
			int.TryParse(tbYear.Text, out year);
			// A zero sum, for example all three parts "00" or unparsable, is accepted as no date.
			if (month + day + year == 0) return true;

			if (month > 0 && month < 13) month12 = true;
			if (!CMP.IsGregorianDate)
			{
				// Solar Hijri months 1–6 take days 1–31 and months 7–12 take days 1–30. Gregorian
				// February takes days 1–28, or 1–29 in a leap year.
				if (month > 0 && month < 7) if (day > 0 && day < 32) res = true;
				if (month > 6 && month < 13) if (day > 0 && day < 31) res = true;
			}
			else
			{
				if (new int[] { 1, 3, 5, 7, 8, 10, 12 }.Any(x => x == month))
				{
					if (day > 0 && day < 32) res = true;
				}
				else if (month == 2 && day > 0 && day < (year > 0 && year < 10000 && DateTime.IsLeapYear(year) ? 30 : 29)) res = true;
				else if (new int[] { 4, 6, 9, 11 }.Any(x => x == month) && day > 0 && day < 31) res = true;
			}

			return res && month12;
		}
		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling keeps focus in the control and shows a right-to-left error message box.
			e.Cancel = !DateValidation();
			if (e.Cancel) MessageBox.Show("تاریخ وارده صحیح نمی‌باشد.", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
			base.OnValidating(e);
		}
	}
}
