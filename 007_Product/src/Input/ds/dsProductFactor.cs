using System.Data;

namespace Product.Input.ds
{
    /// <summary>
    /// The DataSet of the production voucher, of which SelectProduct uses only the formula list
    /// spProduct_Combo (formula id x_, the product's code and name, the formula's overhead).
    /// </summary>
    public partial class dsProductFactor : DataSet
    {
        public dsProductFactor()
        {
            DataSetName = "dsProductFactor";
            DataTable t = new DataTable("spProduct_Combo");
            t.Columns.Add("x_", typeof(int));
            t.Columns.Add("xMatterCode", typeof(string));
            t.Columns.Add("xMatterName", typeof(string));
            t.Columns.Add("xExpense", typeof(long));
            Tables.Add(t);
        }

        public DataTable spProduct_Combo { get { return Tables["spProduct_Combo"]; } }
    }
}
