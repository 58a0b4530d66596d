namespace Lib
{
    /// <summary>A sort the user may choose for a form's navigator: a field and its caption.</summary>
    public class SortColumn
    {
        public string Field;
        public string Caption;

        public SortColumn(string Field, string Caption)
        {
            this.Field = Field;
            this.Caption = Caption;
        }
    }
}
