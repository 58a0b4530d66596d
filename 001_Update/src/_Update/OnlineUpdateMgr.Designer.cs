using System;
using System.Drawing;
using System.Windows.Forms;

namespace _Update {
	partial class OnlineUpdateMgr {
		private Button button1;
		private Button button2;
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			button1 = new Button();
			button2 = new Button();
			SuspendLayout();
			button1.Location = new Point(40, 40);
			button1.Name = "button1";
			button1.Size = new Size(139, 59);
			button1.TabIndex = 0;
			button1.Text = "ايجاد فايل XML";
			button1.UseVisualStyleBackColor = true;
			button1.Click += new EventHandler(button1_Click);
			button2.Location = new Point(40, 120);
			button2.Name = "button2";
			button2.Size = new Size(139, 59);
			button2.TabIndex = 1;
			button2.Text = "تست به روزرساني آنلاين";
			button2.UseVisualStyleBackColor = true;
			button2.Click += new EventHandler(button2_Click);
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(438, 262);
			Controls.Add(button2);
			Controls.Add(button1);
			Name = "OnlineUpdateMgr";
			Text = "مديريت به روزرساني آنلاين";
			Load += new EventHandler(Form6_Load);
			ResumeLayout(false);
		}
	}
}
