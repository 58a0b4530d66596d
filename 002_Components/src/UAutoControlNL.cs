/*
 * Hosts one editor, chosen by type, inside a panel that fills the user control. Setting DataType
 * maps a type name onto CType, and a change of CType builds the matching editor and puts it in the
 * panel in place of the one before. The editor's Return key is raised again as this control's own
 * KeyDown, and entering the control moves the focus into the editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static Components.CMP;

namespace Components
{
  public class UAutoControlNL : UserControl
  {
    private Panel panel1;
    public Control MainControl;

    public enum UCType { None = 0, Text, Combo, Bool, Price, Matter };
    private UCType ct = UCType.None;
    private string dataType = "";
    public bool HideLabel = false;
    #region Windows Form Designer generated code

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.panel1 = new System.Windows.Forms.Panel();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Margin = new System.Windows.Forms.Padding(0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(72, 18);
      this.panel1.TabIndex = 1;
      // 
      // UAutoControlNL
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 24F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(panel1);
      this.Font = new System.Drawing.Font("B Yekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
      this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
      this.Name = "UAutoControlNL";
      this.Size = new System.Drawing.Size(72, 18);
      this.ResumeLayout(false);

    }

    #endregion
    private IContainer components = null;
    public UCType CType
    {
      get { return ct; }
      set
      {
        // Only a real change rebuilds the editor, so setting the same type again keeps the
        // existing control and its state.
        if (ct != value)
        {
          ct = value;
          setControl(ct);
        }
      }
    }
    public string DataType
    {
      get { return dataType; }
      set
      {
        dataType = value;
        // Float and Int both get a plain text box; a name not listed here is stored but leaves
        // CType unchanged.
        switch (value)
        {
          case "Bool":
            CType = UCType.Bool;
            break;
          case "Text":
            CType = UCType.Text;
            break;
          case "Combo":
            CType = UCType.Combo;
            break;
          case "Float":
            CType = UCType.Text;
            break;
          case "Int":
            CType = UCType.Text;
            break;
          case "Price":
            CType = UCType.Price;
            break;
          case "Matter":
            CType = UCType.Matter;
            break;
          default:
            break;
        }
      }
    }

    public UAutoControlNL()
    {
      InitializeComponent();
    }
    private void setControl(UCType ct)
    {
      // Matter and None create no control here and leave the panel as it is.
      switch (ct)
      {
        case UCType.Text:
          MainControl = new TextBox();
          break;
        case UCType.Combo:
          MainControl = new obneniaComboBoxPro();
          break;
        case UCType.Bool:
          MainControl = new Components.CheckBox();
          ((Components.CheckBox)MainControl).UseVisualStyleBackColor = true;
          ((Components.CheckBox)MainControl).RightToLeft = System.Windows.Forms.RightToLeft.No;
          break;
        case UCType.Price:
          MainControl = new CalvezaPrice();
          break;
        default:
          return;
      }
      // Only Return is passed on by MainControl_KeyDown; every other key stays with the editor.
      MainControl.KeyDown += MainControl_KeyDown;
      MainControl.Name = "MainControl";
      MainControl.Dock = DockStyle.Fill;
      MainControl.TabIndex = 0;
      if (CType != UCType.Bool)
      {
        MainControl.Dock = DockStyle.Fill;
        MainControl.Location = new System.Drawing.Point(0, 0);
      }
      else
      {
        ((Components.CheckBox)MainControl).Location = new System.Drawing.Point(160, 0);
      }

      // The new editor replaces whatever the panel held before.
      panel1.Controls.Clear();
      panel1.Controls.Add(MainControl);
    }

    private void MainControl_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
        this.OnKeyDown(e);
    }



    /// <summary>
    /// Entering the user control passes the focus to its editor once one has been built.
    /// </summary>
    protected override void OnEnter(EventArgs e)
    {
      base.OnEnter(e);
      if (MainControl != null)
        MainControl.Focus();
    }
  }
}
