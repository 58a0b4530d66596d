using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// Reads a spreadsheet into _Maindt through a column map (entries "field,header,type full
    /// name," joined by Util.MooChar: the sheet's column titled header fills field, converted to
    /// that type; the n-th field of a header two share, the n-th such column) and shows the rows read; OK hands them to
    /// the caller.
    /// </summary>
    public class frmImportExcel : Form
    {
        /// <summary>The rows read, a column per field of the map.</summary>
        public DataTable _Maindt = new DataTable();

        readonly string file, map;

        public frmImportExcel(string ExcelFile, string Columns)
        {
            file = ExcelFile;
            map = Columns ?? "";
            Text = "دريافت از اكسل";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(700, 450);
            DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = _Maindt };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            Button ok = new Button { Text = "تاييد", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(grid);
            Controls.Add(buttons);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                Fill();
                // Mono's grid shows no column added to its table after it was bound: bind it again.
                foreach (DataGridView g in Controls.OfType<DataGridView>()) { g.DataSource = null; g.DataSource = _Maindt; }
            }
            catch (Exception ex)
            {
                MsgLib.Alarm("فايل اكسل خوانده نشد.\n" + ex.Message);
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>Reads the file into _Maindt by the column map.</summary>
        public void Fill()
        {
            DataTable sheet = Excel.Read(file);
            var fields = map.Split(Util.MooChar).Select(x => x.Split(',')).Where(x => x.Length >= 2 && x[0].Trim() != "")
                .Select(x => new { Field = x[0].Trim(), Header = x[1].Trim(), Type = x.Length > 2 && x[2].Trim() != "" ? Type.GetType(x[2].Trim()) ?? typeof(string) : typeof(string) }).ToList();
            var columns = fields.Select((x, i) => new { x.Field, x.Type, Column = sheet.Columns.Cast<DataColumn>().Where(c => c.Caption == x.Header)
                    .ElementAtOrDefault(fields.Take(i).Count(y => y.Header == x.Header)) })
                .Where(x => x.Column != null).ToList(); // a field the sheet has no column for is left out, not read as empty
            _Maindt.Columns.Clear();
            _Maindt.Rows.Clear();
            foreach (var c in columns)
                _Maindt.Columns.Add(c.Field, c.Type);
            foreach (DataRow r in sheet.Rows)
            {
                DataRow n = _Maindt.NewRow();
                foreach (var c in columns)
                {
                    string s = Util.FarsiToSystem(r[c.Column].ToString()).Replace(",", "");
                    if (s != "")
                        n[c.Field] = TypeDescriptor.GetConverter(c.Type).ConvertFromInvariantString(s); // as its type reads a text (Convert.ChangeType makes no TimeSpan)
                }
                _Maindt.Rows.Add(n);
            }
        }
    }
}
