using System.Data;

namespace Lib
{
    /// <summary>
    /// A column of an AutoForm grid: a caption alone is the row-number column; otherwise a field
    /// of the form's table with its type, look and checks.
    /// </summary>
    public class GUIColumn
    {
        public string Caption;
        public string Field;
        public SqlDbType Type;
        public bool ReadOnly;
        public bool Visible = true;
        public int Width;
        public object DefaultValue;
        public bool AllowNull = true;
        public bool IsUnique;
        public int MaxLength;
        public int Kind;

        public GUIColumn(string Caption)
        {
            this.Caption = Caption;
        }

        public GUIColumn(string Caption, string Field, SqlDbType Type, bool ReadOnly, bool Visible, int Width, object DefaultValue, bool AllowNull, bool IsUnique, int MaxLength, int Kind)
        {
            this.Caption = Caption;
            this.Field = Field;
            this.Type = Type;
            this.ReadOnly = ReadOnly;
            this.Visible = Visible;
            this.Width = Width;
            this.DefaultValue = DefaultValue;
            this.AllowNull = AllowNull;
            this.IsUnique = IsUnique;
            this.MaxLength = MaxLength;
            this.Kind = Kind;
        }
    }
}
