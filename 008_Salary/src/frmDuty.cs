/*
 * Edits daily work-hour records in the tDuty table: date, employee, description, duty and overtime
 * hours, and cost center. The constructor connects three table adapters to the organisation
 * database and fills the person and cost-center lookup tables before tDuty, so the bound combos
 * can show names. Column defaults are set for new rows, and save goes through the navigator's
 * BeforeSave and OnSave events. Editors are locked or unlocked whenever the navigator's Editable
 * state changes, and a hidden textbox ends editing when focus reaches it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Lib;
using Accounting;
using static Lib.Datum;

namespace Salary
{
    public class frmDuty : Lib.frmBase
    {
        private dsDuty dsDuty;
        private BindingSource tDutyBindingSource;
        private Salary.dsDutyTableAdapters.tDutyTableAdapter tDutyTableAdapter;
        private Salary.dsDutyTableAdapters.TableAdapterManager tableAdapterManager;
        private TextBox xCommentsTextBox;
        private Components.obneniaDateTextbox xDateTextBox;
        private Components.obneniaComboBoxPro xCenter_TextBox;
        private obneniaNavigator obneniaNavigator1;
        private BindingSource bsCenter;
        private Salary.dsDutyTableAdapters.spCenter_ComboTableAdapter spCenter_ComboTableAdapter;
        /// <summary>
        /// Its Location puts it above the client area, so it is never visible but can still take
        /// focus as the last tab stop.
        /// </summary>
        private TextBox tbAleki;
        private Components.obneniaComboBoxPro xEmployeeNameTextBox;
        private BindingSource bsPerson;
        private Salary.dsDutyTableAdapters.spPerson_ComboTableAdapter spPerson_ComboTableAdapter;
        private Components.NumericUpDown tbDutyHour;
        private Components.NumericUpDown tbExtraHour;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label xEmployeeNameLabel;
            System.Windows.Forms.Label xCommentsLabel;
            System.Windows.Forms.Label xDateLabel;
            System.Windows.Forms.Label xCenter_Label;
            System.Windows.Forms.Label xDutyHourLabel;
            Lib.Permission.CanUser canUser8 = new Lib.Permission.CanUser();
            this.tDutyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsDuty = new Salary.dsDuty();
            this.xCommentsTextBox = new System.Windows.Forms.TextBox();
            this.xDateTextBox = new Components.obneniaDateTextbox();
            this.xCenter_TextBox = new Components.obneniaComboBoxPro(this.components);
            this.bsCenter = new System.Windows.Forms.BindingSource(this.components);
            this.obneniaNavigator1 = new Lib.obneniaNavigator();
            this.tDutyTableAdapter = new Salary.dsDutyTableAdapters.tDutyTableAdapter();
            this.tableAdapterManager = new Salary.dsDutyTableAdapters.TableAdapterManager();
            this.spCenter_ComboTableAdapter = new Salary.dsDutyTableAdapters.spCenter_ComboTableAdapter();
            this.tbAleki = new System.Windows.Forms.TextBox();
            this.xEmployeeNameTextBox = new Components.obneniaComboBoxPro(this.components);
            this.bsPerson = new System.Windows.Forms.BindingSource(this.components);
            this.spPerson_ComboTableAdapter = new Salary.dsDutyTableAdapters.spPerson_ComboTableAdapter();
            this.tbDutyHour = new Components.NumericUpDown();
            this.tbExtraHour = new Components.NumericUpDown();
            xEmployeeNameLabel = new System.Windows.Forms.Label();
            xCommentsLabel = new System.Windows.Forms.Label();
            xDateLabel = new System.Windows.Forms.Label();
            xCenter_Label = new System.Windows.Forms.Label();
            xDutyHourLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label xEmployeeNameLabel1;
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label2;
            ((System.ComponentModel.ISupportInitialize)(this.tDutyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDuty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDutyHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbExtraHour)).BeginInit();
            this.SuspendLayout();
            // 
            // xEmployeeNameLabel
            // 
            xEmployeeNameLabel.AutoSize = true;
            xEmployeeNameLabel.Location = new System.Drawing.Point(465, 86);
            xEmployeeNameLabel.Name = "xEmployeeNameLabel";
            xEmployeeNameLabel.Size = new System.Drawing.Size(59, 16);
            xEmployeeNameLabel.TabIndex = 1000000000;
            xEmployeeNameLabel.Text = "نام كارگر:";
            // 
            // xCommentsLabel
            // 
            xCommentsLabel.AutoSize = true;
            xCommentsLabel.Location = new System.Drawing.Point(465, 115);
            xCommentsLabel.Name = "xCommentsLabel";
            xCommentsLabel.Size = new System.Drawing.Size(58, 16);
            xCommentsLabel.TabIndex = 1000000002;
            xCommentsLabel.Text = "شرح كار:";
            // 
            // xDateLabel
            // 
            xDateLabel.AutoSize = true;
            xDateLabel.Location = new System.Drawing.Point(465, 57);
            xDateLabel.Name = "xDateLabel";
            xDateLabel.Size = new System.Drawing.Size(39, 16);
            xDateLabel.TabIndex = 1000000004;
            xDateLabel.Text = "تاريخ:";
            // 
            // xCenter_Label
            // 
            xCenter_Label.AutoSize = true;
            xCenter_Label.Location = new System.Drawing.Point(465, 202);
            xCenter_Label.Name = "xCenter_Label";
            xCenter_Label.Size = new System.Drawing.Size(70, 16);
            xCenter_Label.TabIndex = 1000000006;
            xCenter_Label.Text = "مركز هزينه:";
            xCenter_Label.Click += new System.EventHandler(this.xCenter_Label_Click);
            // 
            // xDutyHourLabel
            // 
            xDutyHourLabel.AutoSize = true;
            xDutyHourLabel.Location = new System.Drawing.Point(465, 144);
            xDutyHourLabel.Name = "xDutyHourLabel";
            xDutyHourLabel.Size = new System.Drawing.Size(67, 16);
            xDutyHourLabel.TabIndex = 1000000008;
            xDutyHourLabel.Text = "مدت زمان:";
            // 
            // tDutyBindingSource
            // 
            this.tDutyBindingSource.DataMember = "tDuty";
            this.tDutyBindingSource.DataSource = this.dsDuty;
            // 
            // dsDuty
            // 
            this.dsDuty.DataSetName = "dsDuty";
            this.dsDuty.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // xCommentsTextBox
            // 
            this.xCommentsTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tDutyBindingSource, "xComments", true));
            this.xCommentsTextBox.Location = new System.Drawing.Point(195, 112);
            this.xCommentsTextBox.Name = "xCommentsTextBox";
            this.xCommentsTextBox.Size = new System.Drawing.Size(249, 23);
            this.xCommentsTextBox.TabIndex = 2;
            // 
            // xDateTextBox
            // 
            this.xDateTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Date", this.tDutyBindingSource, "xDate", true));
            this.xDateTextBox.ForeColor = System.Drawing.Color.White;
            this.xDateTextBox.Location = new System.Drawing.Point(195, 54);
            this.xDateTextBox.Name = "xDateTextBox";
            this.xDateTextBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.xDateTextBox.Size = new System.Drawing.Size(249, 23);
            this.xDateTextBox.TabIndex = 0;
            this.xDateTextBox.Tag = 9999;
            this.xDateTextBox.Text = "0001/01/01";
            this.xDateTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // xCenter_TextBox
            // 
            this.xCenter_TextBox.AutoDropDown = false;
            this.xCenter_TextBox.BackColor = System.Drawing.SystemColors.Window;
            this.xCenter_TextBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.tDutyBindingSource, "xCenter_", true));
            this.xCenter_TextBox.DataSource = this.bsCenter;
            this.xCenter_TextBox.DisplayMember = "xCenter_Name";
            this.xCenter_TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.xCenter_TextBox.InFiltering = false;
            this.xCenter_TextBox.IntegralHeight = false;
            this.xCenter_TextBox.Location = new System.Drawing.Point(195, 199);
            this.xCenter_TextBox.Name = "xCenter_TextBox";
            this.xCenter_TextBox.ReadOnly = false;
            this.xCenter_TextBox.Size = new System.Drawing.Size(249, 24);
            this.xCenter_TextBox.TabIndex = 4;
            this.xCenter_TextBox.ValueMember = "x_";
            this.xCenter_TextBox.WithEmptyRow = false;
            this.xCenter_TextBox.SelectedIndexChanged += new System.EventHandler(this.xCenter_TextBox_SelectedIndexChanged);
            // 
            // bsCenter
            // 
            this.bsCenter.DataMember = "spCenter_Combo";
            this.bsCenter.DataSource = this.dsDuty;
            // 
            // obneniaNavigator1
            // 
            this.obneniaNavigator1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.obneniaNavigator1.AddNewItem = null;
            this.obneniaNavigator1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.obneniaNavigator1.AutoSize = false;
            this.obneniaNavigator1.Bindingsrc = this.tDutyBindingSource;
            this.obneniaNavigator1.BtnPading = 0;
            this.obneniaNavigator1.ButtonsDisplayStyle = Lib.obneniaNavigator.NavigatorDisplayStyle.ImageAndText;
            this.obneniaNavigator1.CanUser = canUser8;
            this.obneniaNavigator1.CountItemFormat = " از ";
            this.obneniaNavigator1.Dock = System.Windows.Forms.DockStyle.None;
            this.obneniaNavigator1.ds = this.dsDuty;
            this.obneniaNavigator1.Editable = false;
            this.obneniaNavigator1.EnableDelete = false;
            this.obneniaNavigator1.EnableFirst = false;
            this.obneniaNavigator1.EnableInsert = false;
            this.obneniaNavigator1.EnableLast = false;
            this.obneniaNavigator1.EnableNext = false;
            this.obneniaNavigator1.EnableOnView = false;
            this.obneniaNavigator1.EnablePrevious = false;
            this.obneniaNavigator1.EnablePrint = true;
            this.obneniaNavigator1.EnableRefresh = false;
            this.obneniaNavigator1.EnableSave = false;
            this.obneniaNavigator1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.obneniaNavigator1.GripMargin = new System.Windows.Forms.Padding(0);
            this.obneniaNavigator1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.obneniaNavigator1.LableMessage = "";
            this.obneniaNavigator1.Location = new System.Drawing.Point(0, 0);
            this.obneniaNavigator1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.obneniaNavigator1.Name = "obneniaNavigator1";
            this.obneniaNavigator1.PositionItem = null;
            this.obneniaNavigator1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.obneniaNavigator1.ShowPrint = true;
            this.obneniaNavigator1.ShowSearch = true;
            this.obneniaNavigator1.Size = new System.Drawing.Size(546, 25);
            this.obneniaNavigator1.Sort = "";
            this.obneniaNavigator1.State = Lib.obneniaNavigator.NavigatorState.View;
            this.obneniaNavigator1.TabIndex = 1000000010;
            this.obneniaNavigator1.Text = "bindingNavigator1";
            this.obneniaNavigator1.OnSave += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_OnSave);
            this.obneniaNavigator1.BeforeSave += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_BeforeSave);
            this.obneniaNavigator1.AfterEditableChange += new System.EventHandler(this.obneniaNavigator1_AfterEditableChange);
            // 
            // tDutyTableAdapter
            // 
            this.tDutyTableAdapter.ClearBeforeFill = true;
            // 
            // tableAdapterManager
            // 
            this.tableAdapterManager.BackupDataSetBeforeUpdate = false;
            this.tableAdapterManager.tDutyTableAdapter = this.tDutyTableAdapter;
            this.tableAdapterManager.UpdateOrder = Salary.dsDutyTableAdapters.TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
            // 
            // spCenter_ComboTableAdapter
            // 
            this.spCenter_ComboTableAdapter.ClearBeforeFill = true;
            // 
            // tbAleki
            // 
            this.tbAleki.Location = new System.Drawing.Point(149, -31);
            this.tbAleki.Name = "tbAleki";
            this.tbAleki.Size = new System.Drawing.Size(10, 23);
            this.tbAleki.TabIndex = 1000000018;
            this.tbAleki.Enter += new System.EventHandler(this.tbAleki_Enter);
            // 
            // xEmployeeNameTextBox
            // 
            this.xEmployeeNameTextBox.AutoDropDown = false;
            this.xEmployeeNameTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.xEmployeeNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.tDutyBindingSource, "xPerson_", true));
            this.xEmployeeNameTextBox.DataSource = this.bsPerson;
            this.xEmployeeNameTextBox.DisplayMember = "xFullName";
            this.xEmployeeNameTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.xEmployeeNameTextBox.InFiltering = false;
            this.xEmployeeNameTextBox.IntegralHeight = false;
            this.xEmployeeNameTextBox.Location = new System.Drawing.Point(195, 83);
            this.xEmployeeNameTextBox.Name = "xEmployeeNameTextBox";
            this.xEmployeeNameTextBox.ReadOnly = false;
            this.xEmployeeNameTextBox.Size = new System.Drawing.Size(249, 24);
            this.xEmployeeNameTextBox.TabIndex = 1;
            this.xEmployeeNameTextBox.ValueMember = "xPerson_";
            this.xEmployeeNameTextBox.WithEmptyRow = false;
            // 
            // bsPerson
            // 
            this.bsPerson.DataMember = "spPerson_Combo";
            this.bsPerson.DataSource = this.dsDuty;
            // 
            // spPerson_ComboTableAdapter
            // 
            this.spPerson_ComboTableAdapter.ClearBeforeFill = true;
            // 
            // xEmployeeNameLabel1
            // 
            xEmployeeNameLabel1 = new System.Windows.Forms.Label();
            xEmployeeNameLabel1.AutoSize = true;
            xEmployeeNameLabel1.Location = new System.Drawing.Point(465, 173);
            xEmployeeNameLabel1.Name = "label1";
            xEmployeeNameLabel1.Size = new System.Drawing.Size(72, 16);
            xEmployeeNameLabel1.TabIndex = 1000000013;
            xEmployeeNameLabel1.Text = "اضافه كاري:";
            // 
            // label2
            // 
            label1 = new System.Windows.Forms.Label();
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(263, 144);
            label1.Name = "label2";
            label1.Size = new System.Drawing.Size(55, 16);
            label1.TabIndex = 1000000014;
            label1.Text = "(ساعت)";
            // 
            // label3
            // 
            label2 = new System.Windows.Forms.Label();
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(263, 173);
            label2.Name = "label3";
            label2.Size = new System.Drawing.Size(55, 16);
            label2.TabIndex = 1000000015;
            label2.Text = "(ساعت)";
            // 
            // tbDutyHour
            // 
            this.tbDutyHour.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.tDutyBindingSource, "xDutyHour", true));
            this.tbDutyHour.Location = new System.Drawing.Point(324, 141);
            this.tbDutyHour.Name = "tbDutyHour";
            this.tbDutyHour.Size = new System.Drawing.Size(120, 23);
            this.tbDutyHour.TabIndex = 1000000016;
            // 
            // tbExtraHour
            // 
            this.tbExtraHour.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.tDutyBindingSource, "xExtraHour", true));
            this.tbExtraHour.Location = new System.Drawing.Point(324, 171);
            this.tbExtraHour.Name = "tbExtraHour";
            this.tbExtraHour.Size = new System.Drawing.Size(120, 23);
            this.tbExtraHour.TabIndex = 1000000017;
            // 
            // frmDuty
            // 
            this.AllowMaximize = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(546, 293);
            this.Controls.Add(this.tbExtraHour);
            this.Controls.Add(this.tbDutyHour);
            this.Controls.Add(label2);
            this.Controls.Add(xEmployeeNameLabel1);
            this.Controls.Add(this.tbAleki);
            this.Controls.Add(this.obneniaNavigator1);
            this.Controls.Add(xEmployeeNameLabel);
            this.Controls.Add(this.xEmployeeNameTextBox);
            this.Controls.Add(xCommentsLabel);
            this.Controls.Add(this.xCommentsTextBox);
            this.Controls.Add(xDateLabel);
            this.Controls.Add(this.xDateTextBox);
            this.Controls.Add(xCenter_Label);
            this.Controls.Add(this.xCenter_TextBox);
            this.Controls.Add(xDutyHourLabel);
            this.Controls.Add(label1);
            this.Name = "frmDuty";
            this.ShowEditionMode = Lib.Info.EditionMode.New;
            this.Tag = "frmDuty";
            this.Text = "ساعت كاركرد";
            this.Load += new System.EventHandler(this.frmUser_Load);
            this.Controls.SetChildIndex(label1, 0);
            this.Controls.SetChildIndex(xDutyHourLabel, 0);
            this.Controls.SetChildIndex(this.xCenter_TextBox, 0);
            this.Controls.SetChildIndex(xCenter_Label, 0);
            this.Controls.SetChildIndex(this.xDateTextBox, 0);
            this.Controls.SetChildIndex(xDateLabel, 0);
            this.Controls.SetChildIndex(this.xCommentsTextBox, 0);
            this.Controls.SetChildIndex(xCommentsLabel, 0);
            this.Controls.SetChildIndex(this.xEmployeeNameTextBox, 0);
            this.Controls.SetChildIndex(xEmployeeNameLabel, 0);
            this.Controls.SetChildIndex(this.obneniaNavigator1, 0);
            this.Controls.SetChildIndex(this.tbAleki, 0);
            this.Controls.SetChildIndex(xEmployeeNameLabel1, 0);
            this.Controls.SetChildIndex(label2, 0);
            this.Controls.SetChildIndex(this.tbDutyHour, 0);
            this.Controls.SetChildIndex(this.tbExtraHour, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tDutyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDuty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDutyHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbExtraHour)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The parameterless constructor passes -1 as xState.
        /// </summary>
        public frmDuty() : this(-1) { }
        public frmDuty(int xState)
        {
            InitializeComponent();
            this.Navigator = this.obneniaNavigator1;
            // The DVC for the xPerson_ column is checked in BeforeSave through Datum.SetDVC.
            this.DVCs = new DVCs()
            {
                new DVC(tDutyBindingSource,"شخص",dsDuty.tDuty.xPerson_Column,false,false,"","")
            };
            // tbAleki comes last, so tabbing past the cost-center box moves focus into the hidden
            // box.
            ControlArray = new List<Control>
            {
                xDateTextBox,
                xEmployeeNameTextBox,
                xCommentsTextBox,
                tbDutyHour,
                tbExtraHour,
                xCenter_TextBox,
                tbAleki
            };
            tDutyTableAdapter.Connection.ConnectionString = spCenter_ComboTableAdapter.Connection.ConnectionString = spPerson_ComboTableAdapter.Connection.ConnectionString = Organ.ConnectionStr;
            // Defaults apply only to rows added after this point: today's date, the current cost
            // center, 8 duty hours and 0 overtime hours.
            dsDuty.tDuty.xDateColumn.DefaultValue = Lib.Util.xCurDate;
            dsDuty.tDuty.xCenter_Column.DefaultValue = Lib.Util.xCurrentCostCenter_;
            spPerson_ComboTableAdapter.Fill(dsDuty.spPerson_Combo,0,-2);
            spCenter_ComboTableAdapter.Fill(dsDuty.spCenter_Combo,0);
            // tDuty is filled with no filter, so every stored row is loaded.
            tDutyTableAdapter.Fill(dsDuty.tDuty);
            dsDuty.tDuty.xDutyHourColumn.DefaultValue = 8;
            dsDuty.tDuty.xExtraHourColumn.DefaultValue =0;
        }

        private void frmUser_Load(object sender, EventArgs e)
        {
        }

        private void obneniaNavigator1_BeforeInsert(object sender, CancelEventArgs e)
        {
        }

        private void obneniaNavigator1_BeforeSave(object sender, CancelEventArgs e)
        {
            // SetDVC receives the event args and can cancel the save before OnSave runs.
            Datum.SetDVC(DVCs, tDutyBindingSource, e);
        }

        private void obneniaNavigator1_OnSave(object sender, CancelEventArgs e)
        {
            // EndEdit pushes any pending edit in the bound controls into dsDuty; without it, the
            // last change would be missing from Update.
            obneniaNavigator1.EndEdit();
            tDutyTableAdapter.Update(dsDuty);
        }

        private void obneniaNavigator1_AfterEditableChange(object sender, EventArgs e)
        {
            // tbAleki is left out, so it always stays able to take focus.
            xCenter_TextBox.ReadOnly = tbExtraHour.ReadOnly = tbDutyHour.ReadOnly = xCommentsTextBox.ReadOnly = xDateTextBox.ReadOnly =
                    xEmployeeNameTextBox.ReadOnly = !obneniaNavigator1.Editable;
        }

        private void xCenter_TextBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void xCenter_Label_Click(object sender, EventArgs e)
        {

        }

        private void tbAleki_Enter(object sender, EventArgs e)
        {
            // In view mode, entering the hidden box does nothing; in edit mode it commits the row
            // and leaves edit mode.
            if (!this.Navigator.Editable) return;
            this.Navigator.EndEdit();
            this.Navigator.Editable = false;
        }
    }
}
