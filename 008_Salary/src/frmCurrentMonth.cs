/*
 * Lets the user pick the current month, and shows the current year, for the salary screens. The
 * constructor sets the year spinner from CrdBase.Period and fills the month list from the
 * database. Load then selects the month already stored for the user, and OK writes the chosen
 * month back to the user record. The combo's DataSource, DisplayMember and ValueMember are set
 * before the table is filled, so the list is populated as soon as Fill adds rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Lib;
using static Lib.Login;
using Components;

namespace Salary
{
    public class frmCurrentMonth : Lib.frmBaseDialog
    {
        private Components.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label2;
        private dsSalary dsSalary1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private Salary.dsSalaryTableAdapters._SearchTitle_SelectTableAdapter _SearchTitle_SelectTableAdapter;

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
            this.numericUpDown1 = new Components.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dsSalary1 = new Salary.dsSalary();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._SearchTitle_SelectTableAdapter = new Salary.dsSalaryTableAdapters._SearchTitle_SelectTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSalary1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(2, 106);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(86, 106);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(12, 30);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            1450,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1380,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(120, 23);
            this.numericUpDown1.TabIndex = 999999997;
            this.numericUpDown1.Value = new decimal(new int[] {
            1380,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(138, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 25);
            this.label1.TabIndex = 999999998;
            this.label1.Text = "سال جاري:";
            // 
            // comboBox1
            // 
            this.comboBox1.DataSource = this.bindingSource1;
            this.comboBox1.DisplayMember = "xTitle";
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(12, 69);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 24);
            this.comboBox1.TabIndex = 999999999;
            this.comboBox1.ValueMember = "xIntValue";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(139, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 25);
            this.label2.TabIndex = 1000000000;
            this.label2.Text = "ماه جاري:";
            // 
            // dsSalary1
            // 
            this.dsSalary1.DataSetName = "dsSalary";
            this.dsSalary1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataMember = "_SearchTitle_Select";
            this.bindingSource1.DataSource = this.dsSalary1;
            // 
            // _SearchTitle_SelectTableAdapter
            // 
            this._SearchTitle_SelectTableAdapter.ClearBeforeFill = true;
            // 
            // frmCurrentMonth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(254, 145);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Name = "frmCurrentMonth";
            this.Tag = "frmCurrentMonth";
            this.Text = "انتخاب ماه جاري";
            this.Load += new System.EventHandler(this.frmCurrentMonth_Load);
            this.Controls.SetChildIndex(this.comboBox1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.numericUpDown1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSalary1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;

        public frmCurrentMonth()
        {
            InitializeComponent();
            // CrdBase.Period must parse as an integer; the spinner only accepts values from 1380
            // to 1450.
            numericUpDown1.Value = int.Parse(CrdBase.Period);
            // The connection string has to be set before Fill, or the adapter would open its
            // design-time connection.
            _SearchTitle_SelectTableAdapter.Connection.ConnectionString = Lib.Datum.Organ.ConnectionStr;
            // ClearBeforeFill is true, so this replaces the combo's rows instead of appending to
            // them.
            _SearchTitle_SelectTableAdapter.Fill(dsSalary1._SearchTitle_Select, 0, 17);
            this.ControlArray = new List<Control>
            {
                numericUpDown1,
                comboBox1,
                btnOk
            };
            // The year can only be edited when the system flag ZirDastMahSal_C is exactly "1"; any
            // other value, including an empty one, locks it.
            numericUpDown1.ReadOnly = Registery.SystemRecord[Registery.SR.ZirDastMahSal_C] != "1";
        }
        private void frmCurrentMonth_Load(object sender, EventArgs e)
        {
            comboBox1.SelectedValue = Registery.UserRecord[Registery.UR.Passive_strOrder];
            // A stored value that matches no xIntValue leaves SelectedValue null. The fallback
            // then writes xCurMonth into the user record and selects it in a single chained
            // assignment.
            if (comboBox1.SelectedValue == null) comboBox1.SelectedValue = Registery.UserRecord[Registery.UR.Passive_strOrder] = Lib.Util.xCurMonth;
            // Index 0 is numericUpDown1, the first entry of the list built in the constructor.
            ControlArray[0].Focus();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Saves the chosen xIntValue as a string. This becomes the user's current month, the
            // one frmSalary reads (Passive_strOrder).
            Registery.UserRecord[Registery.UR.Passive_strOrder] = comboBox1.SelectedValue.ToString();
            this.Close();
        }

    }
}
