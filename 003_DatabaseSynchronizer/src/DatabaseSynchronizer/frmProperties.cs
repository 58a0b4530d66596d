/*
 * A fixed-size window whose PropertyGrid fills the client area and shows the object passed to the
 * constructor, so the user can view and edit its public properties; maximizing is disabled.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using App;

namespace DatabaseSynchronizer
{
    public class frmProperties : Form
    {
        private PropertyGrid propertyGrid1;

        private IContainer components = null;

        public frmProperties(object ObjectToShow)
        {
            InitializeComponent();
            // Assigned after InitializeComponent, because the grid exists only once that method
            // has run.
            propertyGrid1.SelectedObject = ObjectToShow;
            
        }

        private void frmProperties_Load(object sender, EventArgs e)
        {
            
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.propertyGrid1 = new PropertyGrid();
            this.SuspendLayout();
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = DockStyle.Fill;
            this.propertyGrid1.Location = new Point(0, 0);
            this.propertyGrid1.Name = StringTable.GetString(372539);
            this.propertyGrid1.Size = new Size(290, 310);
            this.propertyGrid1.TabIndex = 0;
            // 
            // frmProperties
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(290, 310);
            this.Controls.Add(this.propertyGrid1);
            this.MaximizeBox = false;
            this.Name = StringTable.GetString(372566);
            this.Text = StringTable.GetString(372566);
            this.Load += new EventHandler(this.frmProperties_Load);
            this.ResumeLayout(false);
        }
    }
}
