/*
 * Drives the grid form for route records. Show declares the editable columns and builds the form
 * parameters from them, then attaches save, insert and Enter-key handlers to the navigator and
 * grid. Before a save, each new or edited row is checked in the database for a duplicate route
 * code, then for a duplicate route name, and any duplicate cancels the save. Starting an insert
 * queries the next route number and makes it the column default.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using Lib;
using Accounting;
using DataTier = Lib.DataTier;
using System.Windows.Forms;

using System.Data;
using FastReport;


namespace Peyk
{
    public class frmPath:AutoForm
    {
        protected override void Show()
        {
            
            GUIColumns.Add(new GUIColumn("ردیف"));
            GUIColumns.Add(new GUIColumn("شماره مسیر", "intpath_id", SqlDbType.Int, false, true, GUI.W050,"",false,false,100,1));
            
            GUIColumns.Add(new GUIColumn("نام مسیر", "strpath_name", SqlDbType.NVarChar, false, true, GUI.W125,"",false,false,100,2));
            GUIColumns.Add(new GUIColumn("شماره", "strpath_arzeshafzoodeh_no", SqlDbType.NVarChar, false, true, GUI.W125,"",true,false,100,2));
            GUIColumns.Add(new GUIColumn("پیامک ندارد؟","bitdont_send_sms",SqlDbType.Bit,false,true,GUI.W035,true,true,false,100,3));
            GUIColumns.Add(new GUIColumn("شماره حساب بستانکار", "intbes_hesabcode_no", SqlDbType.BigInt, false, true, GUI.W070,0,true,false,100,4));
            // The form parameters take the column list built above, so every column must be added
            // before this line.
            fp = new FormParam("مشخصات مسیر ها", "frmPath", "spr_tPath", false, GUIColumns, false);

            frm.Navigator.BeforeSave += new System.ComponentModel.CancelEventHandler(Navigator_BeforeSave);
            frm.Navigator.BeforeInsert += new System.ComponentModel.CancelEventHandler(Navigator_BeforeInsert);
            frm.dataGridView1.OnKeyEnterPress+=new KeyPressEventHandler(dataGridView1_OnKeyEnterPress);
            
        }

        void Navigator_BeforeSave(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Committing the pending cell edit first makes the current row's change show in its
            // RowState, so the filters below see it.
            frm.Navigator.EndEdit();
            // Detached rows are checked together with added ones. The loop does not stop at the
            // first duplicate, so each duplicate row raises its own alert.
            foreach (DataRow dr in fp.Table.Rows.Cast<DataRow>().Where(q => q.RowState == DataRowState.Added || q.RowState == DataRowState.Detached  ))
            {
               
                // The function's result is compared with zero, and anything above zero counts as a
                // duplicate. The name is checked only when the code passes.
                string str = "select  dbo.Fun_String_ValidateString  ('intpath_id' ,'check'," + dr["intpath_id"].ToString()+ ")";
                DataTable dt = DataTier.GetTableData(str, CommandType.Text);
                if (Convert.ToInt32(dt.Rows[0][0]) > 0)
                {
                    MsgLib.Alarm(" کد مسیر تکراری است شماره کد  " + dr["intpath_id"].ToString() + "تکراری است ");
                    e.Cancel = true;
                }
                else
                {
                    // Single quotes in the name are doubled so the text stays inside the N'...'
                    // literal. A name with one apostrophe is sent with two.
                    str = "select  dbo.Fun_String_ValidateString  ('strpath_name' ,'strcheck',N'" + dr["strpath_name"].ToString().Replace("'", "''") + "')";
                    dt = DataTier.GetTableData(str, CommandType.Text);
                    if (Convert.ToInt32(dt.Rows[0][0]) > 0)
                    {
                        DialogResult result=MsgLib.Alarm("  مسیر تکراری است   " + dr["strpath_name"].ToString() + "تکراری است ");
                        e.Cancel = true;
                    }
                }
            
              
            }
            // Edited rows repeat the same two checks, passing the row's saved code so the row is
            // not compared with itself.
            foreach (DataRow dr in fp.Table.Rows.Cast<DataRow>().Where(q => q.RowState == DataRowState.Modified))
            {
                object[] g=new object[4];
                g[0] ="select  dbo.Fun_String_ValidateString  ('intpath_id' ,'check'," ;
                g[1]=dr["intpath_id"].ToString();
                g[2]=" , " ;
                // With DataRowVersion.Original, a row whose code was just edited is still
                // identified by the code it has in the database.
                g[3]=dr["intpath_id", DataRowVersion.Original] + ")";
                string str = string.Concat(g);
                DataTable dt = DataTier.GetTableData(str, CommandType.Text);
                if (Convert.ToInt32(dt.Rows[0][0]) > 0)
                {
                    MsgLib.Alarm(" کد مسیر تکراری است شماره کد   " + dr["intpath_id"].ToString() + "تکراری است ");
                    e.Cancel = true;
                }
                else
                {
                    g = new object[4];
                    g[0] = "select  dbo.Fun_String_ValidateString  ('strpath_name' ,'strcheck'," ;
                    // The quoting and apostrophe doubling are the same as for new rows, but here
                    // they are built into the array element.
                    g[1]="N'" + dr["strpath_name"].ToString().Replace("'", "''") + "'";
                    g[2]=" , " ;
                    g[3]=dr["intpath_id", DataRowVersion.Original] + ")";
                    str = string.Concat(g);
                    dt = DataTier.GetTableData(str, CommandType.Text);
                    if (Convert.ToInt32(dt.Rows[0][0]) > 0)
                    {
                        DialogResult result = MsgLib.Alarm("  مسیر تکراری است   " + dr["strpath_name"].ToString() + "تکراری است ");
                        e.Cancel = true;
                    }
                }
       



            }

                        
        }

        void dataGridView1_OnKeyEnterPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter commits the grid's current edit into the bound table.
            frm.Navigator.EndEdit();
        }   


      

        void Navigator_BeforeInsert(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The next route number is computed when insertion starts, not at save. On an empty
            // tpath the first number is 1.
            string str = "Select isnull(max(intpath_id),0)+1 as strid from tpath";
            DataTable dt = DataTier.GetTableData(str, CommandType.Text);
            // The number becomes the default for intpath_id in the row being added. The save-time
            // code check still runs on that value.
            fp.Table.Columns[ "intpath_id"].DefaultValue = dt.Rows[0]["strid"];

        }
    }
}
