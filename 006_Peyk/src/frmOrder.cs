/*
 * Partial code of an order form that ties a bound data set to caller-ID input and to lookup
 * dialogs. Data-table column events flag share changes and refill the subsidiary combo. Caller-ID
 * text arrives through source_AfterChange and is parsed onto four line text boxes. When the
 * navigator changes data-flow state, the editors' read-only state follows it, and a pending print
 * can run. Each lookup handler opens a dialog or a child form, refreshes the matching combo table,
 * and writes the chosen key into the navigator row before EndEdit commits it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using Lib;
using Components;
using System.Linq;
using Peyk.Forms.ds;
using Accounting;

namespace Peyk
{
    public partial class frmOrder : frmBase
    {
        /// <summary>
        /// Raised after a value is stored. It only compares the share column. A null proposed value
        /// is treated as DBNull, so both sides compare as strings, and any difference sets
        /// shareChanged.
        /// </summary>
        void spOrder_Select_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column == this.dsOrder.spOrder_Select.xShareOrder_Column)
            {
                if ((e.ProposedValue ?? DBNull.Value).ToString() != e.Row["xShareOrder_"].ToString())
                {
                    shareChanged = true;
                }
            }
        }

        /// <summary>
        /// Runs before a price column takes its new value, so FillSubsidiary_Combo sees the row as
        /// it was before the change.
        /// </summary>
        void spOrder_Select_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if ((e.Column == this.dsOrder.spOrder_Select.xServicePriceColumn) || (e.Column == this.dsOrder.spOrder_Select.xFarePriceColumn))
            {
                FillSubsidiary_Combo();
            }
        }

        /// <summary>
        /// Runs on every activation, not only the first, and is skipped while the form is hosted in
        /// the designer.
        /// </summary>
        void frmOrder_Activated(object sender, EventArgs e)
        {
            if (DesignMode==false)
                StartCallerId();
        }

        /// <summary>
        /// Handles one caller-ID message. It marshals itself onto the UI thread first, because it
        /// writes to controls. The three checks below are separate ifs, not else-ifs, so one
        /// message can hit more than one branch.
        /// </summary>
        void source_AfterChange(string Value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(source_AfterChange), Value);
                return;
            }


                // Incoming-call branch. Cel is the text after the first 'C' and before the first
                // '@'. For example, with 'C' at index 2 and '@' at index 10, Substring(3, 7) takes
                // characters 3 to 9.
                if (Value.Contains("Cel:") && Value.Contains("Num:"))
            {
                int beginIndex = 0;
                int endIndex = 0;

                endIndex = Value.IndexOf('@');
                beginIndex = Value.IndexOf('C') + 1;
                string Cel = Value.Substring(beginIndex, endIndex - beginIndex);

                string str = Value;

                // These removals change how many ':' separators remain. The fixed indices strs[1]
                // to strs[3] below depend on them, so a message with fewer fields throws here.
                str = str.Replace("REC:", "");
                str = str.Replace("REF:", "");
                str = str.Replace("R:", "");

                str = str.Replace("OUT", "N");

                string[] strs = str.Split(':');
                string Num = strs[1];
                string Tape = strs[2];
                string ReferenceKind = strs[3].Substring(0, 1);
                // tbLineO is the fallback when the kind letter is none of O, F, B or C.
                TextBox txtKindName = tbLineO;
                if (ReferenceKind == "O")
                    txtKindName = tbLineO;

                if (ReferenceKind == "F")
                    txtKindName = tbLineF;

                if (ReferenceKind == "B")
                    txtKindName = tbLineB;

                if (ReferenceKind == "C")
                    txtKindName = tbLineC;


                txtKindName.BackColor = Color.Orange;

                txtKindName.Text = "شماره تماس : " + Cel;
                // Refreshes the order list before the phone is looked up in spTell_Combo.
                this.navOrder.RefreshTable(new string[] { EmbeddedResources.StringTable.ReadStringAt(1525) });
                var query = dsOrder.spTell_Combo.Any(a => a.xNum == Cel);

                if (query == true)
                {

                    // When a saved phone matches, its title and address are appended. The Tag
                    // takes xKey_ without its first character, and a non-matching call leaves Tag
                    // unchanged.
                    var row = dsOrder.spTell_Combo.First(a => a.xNum == Cel);
                    txtKindName.Text += Environment.NewLine + "عنوان : " + row.xTitle;
                    txtKindName.Text += Environment.NewLine + "آدرس : " + row.xAddress;
                    txtKindName.Tag = row.xKey_.Substring(1);

                }

            }


            // Branch for messages containing "TAPE". The kind letter picks which line box goes
            // back to the idle colour, with empty text and a null Tag.
            if (Value.Contains("TAPE"))
            {
                int beginIndex = 0;
                int endIndex = 0;

                endIndex = Value.IndexOf('T') + 1;
                beginIndex = Value.IndexOf('D') + 2;
                string Str1 = Value.Substring(beginIndex, endIndex - beginIndex - 2);

                string str = Value;
                str = str.Replace("REC:", "");
                str = str.Replace("REF:", "");
                str = str.Replace("R:", "");
                // "Cel:" is replaced here rather than removed, so it keeps the split positions
                // used by strs[1] to strs[4].
                str = str.Replace("Cel:", "N");

                string[] strs = str.Split(':');
                string Num = strs[1];
                string Tape = strs[2];
                string ReferenceKind = strs[3].Substring(0, 1);
                string DateTime = strs[4].Split('T')[1].Replace(")", "");

                if (ReferenceKind == "O")
                {
                    tbLineO.BackColor = SystemColors.ControlLight;
                    tbLineO.Text = "";
                    tbLineO.Tag = null;
                }

                if (ReferenceKind == "F")
                {
                    tbLineF.BackColor = SystemColors.ControlLight;
                    tbLineF.Text = "";
                    tbLineF.Tag = null;
                }

                if (ReferenceKind == "B")
                {
                    tbLineB.BackColor = SystemColors.ControlLight;
                    tbLineB.Text = "";
                    tbLineB.Tag = null;
                }

                if (ReferenceKind == "C")
                {
                    tbLineC.BackColor = SystemColors.ControlLight;
                    tbLineC.Text = "";
                    tbLineC.Tag = null;
                }

            }

            // Branch for messages containing "NOT". Unlike the branches above, the line is chosen
            // by the first character of the raw message, not by a split field.
            if (Value.Contains("NOT"))
            {
                if (Value.Substring(0, 1) == "O")
                {
                    tbLineO.BackColor = Color.YellowGreen;
                }
                if (Value.Substring(0, 1) == "F")
                {
                    tbLineF.BackColor = Color.YellowGreen;
                }
                if (Value.Substring(0, 1) == "B")
                {
                    tbLineB.BackColor = Color.YellowGreen;
                }

                if (Value.Substring(0, 1) == "C")
                {
                    tbLineC.BackColor = Color.YellowGreen;
                }
            }
        }


        void frmOrder_PeykDataFlowChanging(object sender, CancelEventArgs e)
        {
            // The cancel arguments go to Lib.Datum.SetDVC together with the binding source, so the
            // state change is decided there.
            Lib.Datum.SetDVC(this.DVCs, this.spOrder_BindingSource, e);
        }

        void frmOrder_Shown(object sender, EventArgs e)
        {
            pdats["xPrint"].RefreshTable();
        }


        /// <summary>
        /// Every editor follows navOrder.Editable, except calvezaPrice3, which stays read-only in
        /// every mode.
        /// </summary>
        void frmOrder_PeykDataFlowChanged(object sender, EventArgs e)
        {
            tbType.ReadOnly = !navOrder.Editable;
            tbCourier.ReadOnly = !navOrder.Editable;
            tbAddress.ReadOnly = !navOrder.Editable;
            tbShareOrder.ReadOnly = !navOrder.Editable;
            tbPath.ReadOnly = !navOrder.Editable;
            pPerson_.ReadOnly = !navOrder.Editable;
            pTypeName.ReadOnly = !navOrder.Editable;
            tbCommodity.ReadOnly = !navOrder.Editable;
            calvezaPrice1.ReadOnly = !navOrder.Editable;
            calvezaPrice2.ReadOnly = !navOrder.Editable;
            pOrderKind.ReadOnly = !navOrder.Editable;
            pPersonTel.ReadOnly = !navOrder.Editable;
            mtbBarCode_Cash.ReadOnly = !navOrder.Editable;
            mtbBarCode_CreditCard.ReadOnly = !navOrder.Editable;
            ucPeriod.ReadOnly = !navOrder.Editable;

            calvezaPrice3.ReadOnly = true;

            // When leaving edit mode, a print requested through printAfterSave runs only if the
            // save status is NonChange. The flag is cleared whether or not the print runs.
            if ((Navigator.Editable == false))
            {
                if ((printAfterSave == true))
                    if ((Navigator.SaveStatus == obneniaNavigator.SaveResult.NonChange))
                    {
                        Navigator.EnablePrint=true;
                        Navigator.btnPrint_Click(sender, e);
                    }
                printAfterSave = false;
            }
        }





        protected override void SetPositionWithKey()
        {
            int i = 0;
            // The open state is passed as a number only when the form was opened with the
            // "Order_Key" key; otherwise position 0 is requested.
            if (this.openKey == "Order_Key") i = (int)(this.xOpenState);
            Navigator.GetX(i);
        }


        void lookUpShare_Combo_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            fields.Add("xThirdPersonChar", "*");
            fields.Add("xPersonStatus", "ثبت نام کرده");

            // Clears any earlier filter so the dialog starts from every row of the share combo.
            spShare_Combo.Filter = "";
            frmDialog FD = new frmDialog(
                spShare_Combo,
                fields, EmbeddedResources.StringTable.ReadStringAt(119), EmbeddedResources.StringTable.ReadStringAt(41203),delegate { RfrmShare(); }, "جستجوی اشخاص", new int[] { 100, 250 });
            // Cancelling leaves the row untouched. Otherwise the selected key goes to both the row
            // field and the pType combo, and EndEdit pushes pending binding edits into the data
            // row.
            if (FD.ShowDialog() == DialogResult.Cancel) return;
            Navigator["xShareOrder_"] = FD.SelectedRow[EmbeddedResources.StringTable.ReadStringAt(119)].ToString();
            pType.SelectedValue = FD.SelectedRow[EmbeddedResources.StringTable.ReadStringAt(119)].ToString();
            spOrder_BindingSource.EndEdit();
        }


        void lookUpShare_Combo_DoubleClick(object sender, EventArgs e)
        {
                     int x=0;
           // Opens the person form as a dialog for an order-type person. Its DialogResult is not
           // checked: the combo is refreshed either way, and a key is applied only if f.x_Person
           // matches a refreshed row by X.
           frmPerson f = new frmPerson();
            f.xOpenState = frmOrder.OpenState.dialog;
            f.xNature = 0;
            f._Kind = PeykLib.PrsnKind[PeykLib.PersonType.Order];

           DialogResult dr= f.ShowDialog();
            pdats["spShare_Combo"].RefreshTable();
            if (dsOrder.spShare_Combo.Any(a=>a.X==f.x_Person ) ==true )
            {
                // The share combo's x_ is stored, not X. The same value goes to the row, the pType
                // combo and SetShareOrder.
                x=dsOrder.spShare_Combo.First(a=>a.X==f.x_Person).x_;                            
                Navigator["xShareOrder_"]=x;
                pType.SelectedValue = x;
                SetShareOrder(x);
                spOrder_BindingSource.EndEdit();
            }
        }

        void lookUpReference_Combo_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            fields.Add("xFirstPersonChar", "*");
            fields.Add("xPersonStatus", "ثبت نام کرده");
            fields.Add("xAddress", "*");
            fields.Add("xTell", "*");
            fields.Add("xTellHome", "*");

            spPerson_Combo.Filter = "";
            // Five column widths go with the five filter fields above.
            frmDialog FD = new frmDialog(
                spPerson_Combo,
                fields, EmbeddedResources.StringTable.ReadStringAt(119), EmbeddedResources.StringTable.ReadStringAt(41280),delegate { RfrmDriver(); }, "جستجوی اشخاص", new int[] { 60, 150, 350, 100, 100 });
            if (FD.ShowDialog() == DialogResult.Cancel) return;

            // The pick is written to xShareOrder_ and pType, the same targets as the share lookup.
            Navigator["xShareOrder_"] = FD.SelectedRow[EmbeddedResources.StringTable.ReadStringAt(119)].ToString();
            pType.SelectedValue = FD.SelectedRow[EmbeddedResources.StringTable.ReadStringAt(119)].ToString();
            spOrder_BindingSource.EndEdit();
        }


        void lookUpDriver_Combo_DoubleClick(object sender, EventArgs e)
        {
            int x = 0;
            // Same flow as the share double-click, but with nature 1 and the driver kind. The
            // driver table's Id becomes xDriver_.
            frmPerson f = new frmPerson();
            f.xOpenState = frmOrder.OpenState.dialog  ;
            f.xNature = 1;
            f._Kind = PeykLib.PrsnKind[PeykLib.PersonType.Driver];

           DialogResult dr= f.ShowDialog();
            pdats["spDriver_Combo"].RefreshTable();
            if (dsOrder.spDriver_Combo.Any(a => a.X == f.x_Person))
            {
                x = dsOrder.spDriver_Combo.First(a => a.X == f.x_Person).Id;
                Navigator["xDriver_"] = x;
                pPerson_Driver.SelectedValue = x;

                spOrder_BindingSource.EndEdit();
            }
        }

        void lookUpPath_Combo_DoubleClick(object sender, EventArgs e)
        {
             
                frmPath f = new frmPath();
                 f.xState = frmOrder.OpenState.dialog;
                f.ShowDialog();
                pdats["spPath_Select"].RefreshTable();
                // The Any check keeps Last from throwing on an empty path table. The last row's x_
                // is then selected in pPerson_.
                if (dsOrder.spPath_Select.Any())
                {
                    pPerson_.SelectedValue = dsOrder.spPath_Select.Last().x_;
                }

        }



    }
}
