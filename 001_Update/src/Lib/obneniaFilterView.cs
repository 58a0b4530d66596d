using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// A search box over a navigator's rows: its text filters Navigator.Bindingsrc on the columns
    /// of FilterColoumn (a comma list of column names or of the grid's header captions) with
    /// FilterOperator, then FilterSuffixTextAnd is ANDed and FilterSuffixTextOR ORed to it.
    /// </summary>
    public class obneniaFilterView : UserControl
    {
        protected readonly TextBox tbFilter;
        string column = "", suffixAnd = "", suffixOr = "";

        public obneniaFilterView()
        {
            tbFilter = new TextBox { Dock = DockStyle.Fill };
            tbFilter.TextChanged += (s, e) => SetFilter();
            Controls.Add(tbFilter);
            Controls.Add(new Label { Text = "جستجو:", Dock = DockStyle.Right, AutoSize = true, TextAlign = ContentAlignment.MiddleRight });
            Height = tbFilter.Height + 4;
        }

        public event EventHandler AfterFilterChange;

        public obneniaNavigator Navigator { get; set; }
        /// <summary>"LIKE" (contains the text, the default) or a comparison such as "=".</summary>
        public string FilterOperator { get; set; } = "LIKE";

        public string FilterColoumn
        {
            get { return column; }
            set { column = value ?? ""; Apply(); }
        }

        public string FilterSuffixTextAnd
        {
            get { return suffixAnd; }
            set { suffixAnd = value ?? ""; Apply(); }
        }

        public string FilterSuffixTextOR
        {
            get { return suffixOr; }
            set { suffixOr = value ?? ""; Apply(); }
        }

        /// <summary>The text searched for.</summary>
        public override string Text
        {
            get { return tbFilter.Text; }
            set { tbFilter.Text = value; }
        }

        void Apply()
        {
            if (Navigator?.Bindingsrc != null)
                SetFilter();
        }

        /// <summary>The columns the text is searched in.</summary>
        protected virtual IEnumerable<string> FilterColumns()
        {
            DataGridView grid = Navigator?.GridView;
            foreach (string c in column.Split(',').Select(x => x.Trim()).Where(x => x != ""))
            {
                DataGridViewColumn byCaption = grid?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(g => g.HeaderText == c && g.DataPropertyName != "");
                yield return byCaption != null ? byCaption.DataPropertyName : c;
            }
        }

        /// <summary>Applies the filter to the navigator's BindingSource again.</summary>
        public void SetFilter()
        {
            if (Navigator?.Bindingsrc == null)
                return;
            string text = Util.FarsiToSystem(tbFilter.Text).Trim().Replace("'", "''");
            string filter = "";
            if (text != "")
            {
                bool like = string.Equals(FilterOperator ?? "LIKE", "LIKE", StringComparison.OrdinalIgnoreCase);
                string value = like ? "'%" + text.Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]") + "%'" : "'" + text + "'";
                filter = string.Join(" or ", FilterColumns().Select(c => "Convert([" + c + "], 'System.String') " + (like ? "like" : FilterOperator) + " " + value));
            }
            if (suffixAnd.Trim() != "")
                filter = filter == "" ? suffixAnd : "(" + filter + ") and (" + suffixAnd + ")";
            if (suffixOr.Trim() != "" && filter != "")
                filter = "(" + filter + ") or (" + suffixOr + ")";
            Navigator.Bindingsrc.Filter = filter;
            Navigator.SetPositionLable();
            Navigator.SetEnablityButtons();
            AfterFilterChange?.Invoke(this, EventArgs.Empty);
        }
    }
}
