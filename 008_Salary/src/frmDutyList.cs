/*
 * Lists duty records for one chosen person and cost center within a date range. The constructor
 * points the three table adapters at one connection string, fills the person and center combo
 * tables, and sets default dates. On load the filter bar stays disabled and focus goes to the
 * first date box. Each Show click clears the result table, refills it from the selected combo
 * values and the date box texts, and enables the filter only when rows came back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lib;
using System.Data.SqlClient;

namespace Salary
{
    public partial class frmDutyList : frmBase
    {
        /// <summary>
        /// Assigned a Container inside InitializeComponent and disposed in Dispose when it is not
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmDutyList()
        {
            InitializeComponent();

            Navigator = obneniaNavigator1;

            // Load selects element 0, so tbDate1 gets focus first.
            ControlArray = new List<Control>() { tbDate1, tbDate2, xEmployeeNameTextBox, xCenter_TextBox,
                                                btnShow, dgvRequest};

            Lib.GUI.SetDataGridView(dgvRequest, true, System.Drawing.Color.WhiteSmoke);

            // The chained assignment gives all three adapters the same connection string, and it
            // has to come before the Fill calls below.
            spDutyListTableAdapter.Connection.ConnectionString = spCenter_ComboTableAdapter.Connection.ConnectionString =
            spPerson_ComboTableAdapter.Connection.ConnectionString =  Datum.Organ.ConnectionStr;

            spPerson_ComboTableAdapter.Fill(dsDutyList.spPerson_Combo, 1, -2);
            spCenter_ComboTableAdapter.Fill(dsDutyList.spCenter_Combo, 1);

            tbDate1.Date = Util.xUserStartDate;
            tbDate2.Date = Util.xUserEndDate;
        }
        void ClearDetails(object sender, EventArgs e)
        {
            // Clearing first means a Fill that throws leaves an empty grid instead of the previous
            // results.
            dsDutyList.spDutyList.Clear();
        }

        private void frmUser_Load(object sender, EventArgs e)
        {
            filterView1.Navigator = obneniaNavigator1;
            filterView1.Enabled = false;

            filterView1.FilterColoumn = "xFullName";

            ControlArray[0].Select();
        }

        #region Navigator Declared

        private void obneniaNavigator1_OnViewReport(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void filterView1_AfterFilterChange(object sender, EventArgs e)
        {
        }
        #endregion

        private void btnShow_Click(object sender, EventArgs e)
        {
            ClearDetails(sender, e);

            try
            {
                // If a combo has no selected value, Convert.ChangeType on a null value to int
                // throws, and the catch below passes that to Error.Handle.
                spDutyListTableAdapter.Fill(dsDutyList.spDutyList, (int) Convert.ChangeType(xEmployeeNameTextBox.SelectedValue, typeof(int)), 
                                                        tbDate1.Text, tbDate2.Text, (int) Convert.ChangeType(xCenter_TextBox.SelectedValue, typeof(int)));
            }
            catch (Exception ex)
            {
                Error.Handle("", ex);
            }

            // With 0 rows bsLetterBook.Count is 0, so the filter stays disabled.
            filterView1.Enabled = bsLetterBook.Count > 0;

            SetLable();

        }

        private void SetLable(){ }

        private void obneniaNavigator1_AfterPositionChange(object sender, EventArgs e)
        {
            SetLable();
        }

        private void cmxCode1_SelectedIndexChange(object sender, EventArgs e)
        {
        }

        private void fillToolStripButton_Click(object sender, EventArgs e)
        {
        }

    }
}
