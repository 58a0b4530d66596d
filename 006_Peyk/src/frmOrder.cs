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
        void spOrder_Select_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // The flag is raised only when the proposed xShareOrder text differs from the row's
            // current text. A null proposed value is compared as DBNull, so null and DBNull count
            // as the same value.
            if (e.Column == this.dsOrder.spOrder_Select.xShareOrder_Column)
            {
                if ((e.ProposedValue ?? DBNull.Value).ToString() != e.Row["xShareOrder_"].ToString())
                {
                    cafea84e01b89d41700086fa8073e87d9 = true;
                }
            }
        }

        void spOrder_Select_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // ColumnChanging fires before the new price is stored, so this row still holds the old
            // price during FillSubsidiary_Combo.
            if ((e.Column == this.dsOrder.spOrder_Select.xServicePriceColumn) || (e.Column == this.dsOrder.spOrder_Select.xFarePriceColumn))
            {
                FillSubsidiary_Combo();
            }
        }

        void frmOrder_Activated(object sender, EventArgs e)
        {
            // Activated fires every time the form regains focus, so caller ID is restarted on each
            // activation. The form designer never starts it.
            if (DesignMode==false)
                StartCallerId();
        }

        void source_AfterChange(string Value)
        {
            // Caller-ID events may arrive off the UI thread. Invoke re-runs the handler on the UI
            // thread and blocks, and the return stops the body from running twice.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(source_AfterChange), Value);
                return;
            }


                // An incoming-call message holds both Cel: and Num:. Cel is the text after the
                // first capital C up to the first '@'. For example, C at index 2 and '@' at index
                // 10 give the seven characters at indexes 3 to 9. If '@' is missing or comes
                // before that C, Substring throws.
                if (Value.Contains("Cel:") && Value.Contains("Num:"))
            {
                int beginIndex = 0;
                int endIndex = 0;

                endIndex = Value.IndexOf('@');
                beginIndex = Value.IndexOf('C') + 1;
                string Cel = Value.Substring(beginIndex, endIndex - beginIndex);

                string str = Value;

                // Stripping these prefixes lets the split on ':' put the number, tape and kind at
                // fixed positions.
                str = str.Replace("REC:", "");
                str = str.Replace("REF:", "");
                str = str.Replace("R:", "");

                str = str.Replace("OUT", "N");

                // At least four ':'-separated fields are required, or the index access throws.
                string[] strs = str.Split(':');
                string Num = strs[1];
                string Tape = strs[2];
                string ReferenceKind = strs[3].Substring(0, 1);
                // Any kind letter other than F, B or C falls back to the same box as O.
                TextBox txtKindName = cc3ed841b64ed81fd77a6e094ae7a956c;
                if (ReferenceKind == "O")
                    txtKindName = cc3ed841b64ed81fd77a6e094ae7a956c;

                if (ReferenceKind == "F")
                    txtKindName = c2cc3afc7fe4cf915eaa402bb5bebfdb3;

                if (ReferenceKind == "B")
                    txtKindName = cebebc1dc3b9d0842dad35a42bda0e0f6;

                if (ReferenceKind == "C")
                    txtKindName = c641594a6c2eeff99336f84884f26b984;


                txtKindName.BackColor = Color.Orange;

                txtKindName.Text = "شماره تماس : " + Cel;
                // The phone table is refreshed first, so numbers added since the last load can
                // match.
                this.navOrder.RefreshTable(new string[] { EmbeddedResources.StringTable.ReadStringAt(1525) });
                var query = dsOrder.spTell_Combo.Any(a => a.xNum == Cel);

                if (query == true)
                {

                    // If several entries share this number, the first one is shown.
                    var row = dsOrder.spTell_Combo.First(a => a.xNum == Cel);
                    txtKindName.Text += Environment.NewLine + "عنوان : " + row.xTitle;
                    txtKindName.Text += Environment.NewLine + "آدرس : " + row.xAddress;
                    // If xKey_ is empty, Substring(1) throws.
                    txtKindName.Tag = row.xKey_.Substring(1);

                }

            }


            // This branch clears the panel named by the kind letter and needs at least five
            // fields. These branches are not else-chained, so one message can run more than one of
            // them.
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
                str = str.Replace("Cel:", "N");

                string[] strs = str.Split(':');
                string Num = strs[1];
                string Tape = strs[2];
                string ReferenceKind = strs[3].Substring(0, 1);
                string DateTime = strs[4].Split('T')[1].Replace(")", "");

                if (ReferenceKind == "O")
                {
                    cc3ed841b64ed81fd77a6e094ae7a956c.BackColor = SystemColors.ControlLight;
                    cc3ed841b64ed81fd77a6e094ae7a956c.Text = "";
                    // Clearing Tag keeps the key of the finished call from being used again.
                    cc3ed841b64ed81fd77a6e094ae7a956c.Tag = null;
                }

                if (ReferenceKind == "F")
                {
                    c2cc3afc7fe4cf915eaa402bb5bebfdb3.BackColor = SystemColors.ControlLight;
                    c2cc3afc7fe4cf915eaa402bb5bebfdb3.Text = "";
                    c2cc3afc7fe4cf915eaa402bb5bebfdb3.Tag = null;
                }

                if (ReferenceKind == "B")
                {
                    cebebc1dc3b9d0842dad35a42bda0e0f6.BackColor = SystemColors.ControlLight;
                    cebebc1dc3b9d0842dad35a42bda0e0f6.Text = "";
                    cebebc1dc3b9d0842dad35a42bda0e0f6.Tag = null;
                }

                if (ReferenceKind == "C")
                {
                    c641594a6c2eeff99336f84884f26b984.BackColor = SystemColors.ControlLight;
                    c641594a6c2eeff99336f84884f26b984.Text = "";
                    c641594a6c2eeff99336f84884f26b984.Tag = null;
                }

            }

            if (Value.Contains("NOT"))
            {
                // Here the panel is picked from the first character of the whole message, not from
                // field three. Value cannot be empty, because it contains NOT.
                if (Value.Substring(0, 1) == "O")
                {
                    cc3ed841b64ed81fd77a6e094ae7a956c.BackColor = Color.YellowGreen;
                }
                if (Value.Substring(0, 1) == "F")
                {
                    c2cc3afc7fe4cf915eaa402bb5bebfdb3.BackColor = Color.YellowGreen;
                }
                if (Value.Substring(0, 1) == "B")
                {
                    cebebc1dc3b9d0842dad35a42bda0e0f6.BackColor = Color.YellowGreen;
                }

                if (Value.Substring(0, 1) == "C")
                {
                    c641594a6c2eeff99336f84884f26b984.BackColor = Color.YellowGreen;
                }
            }
        }


        void frmOrder_PeykDataFlowChanging(object sender, CancelEventArgs e)
        {
            Lib.Datum.SetDVC(this.DVCs, this.spOrder_BindingSource, e);
        }

        void frmOrder_Shown(object sender, EventArgs e)
        {
            // Shown fires once, after the form is first displayed.
            pdats["xPrint"].RefreshTable();
        }


        void frmOrder_PeykDataFlowChanged(object sender, EventArgs e)
        {
            ca49781f749f6f96153fb0663d2555f8b.ReadOnly = !navOrder.Editable;
            c53efe49c0ef66eb1d09190b4792a7cbb.ReadOnly = !navOrder.Editable;
            ce7a5f60999c3caa0adf79dcc069c2ce4.ReadOnly = !navOrder.Editable;
            c5d3adf2d331bcb10e8769f145a8e50c8.ReadOnly = !navOrder.Editable;
            c4107ea2eabd501f79c2024e205b37eb9.ReadOnly = !navOrder.Editable;
            c6b2ba2aaf56e1af1b2152f2ea6a0d355.ReadOnly = !navOrder.Editable;
            c54e6680f566078e8c93ee609c6cc1ce1.ReadOnly = !navOrder.Editable;
            cbb4029f0f50ea9da211ab438e3813e51.ReadOnly = !navOrder.Editable;
            c6b02d024bea9f99a472070288ef74ce4.ReadOnly = !navOrder.Editable;
            c049b11a206cc222c55dbb6569ca4c951.ReadOnly = !navOrder.Editable;
            c5f9614492e3fbff99d8c88ea8701d78c.ReadOnly = !navOrder.Editable;
            c913b4296bc3af8efd31b0010b5a1501e.ReadOnly = !navOrder.Editable;
            ce3cd8692ea5244d4b118aaa93d18d65e.ReadOnly = !navOrder.Editable;
            cc4ad6a07e67d31f7a09e1f7ccfe3c76e.ReadOnly = !navOrder.Editable;
            cd28ce88249552f72b251198e28921ad2.ReadOnly = !navOrder.Editable;

            // This control stays read-only whatever Editable is.
            ca64bf0cd9ae11658e11a5b1fb297c166.ReadOnly = true;

            // Auto-print runs only after the navigator leaves edit mode. It prints once, and only
            // if the save reported NonChange. The flag is cleared on every exit from edit mode,
            // even when nothing prints.
            if ((Navigator.Editable == false))
            {
                if ((c3c0b4d2885859767dcfa859efdb325e6 == true))
                    if ((Navigator.SaveStatus == obneniaNavigator.SaveResult.NonChange))
                    {
                        // Printing is enabled before the print click is simulated, so the click is
                        // not ignored.
                        Navigator.EnablePrint=true;
                        Navigator.btnPrint_Click(sender, e);
                    }
                c3c0b4d2885859767dcfa859efdb325e6 = false;
            }
        }





        protected override void SetPositionWithKey()
        {
            int i = 0;
            // The position comes from xOpenState only when the form was opened by Order_Key.
            // Otherwise it is zero.
            if (this.c5957cc6ead83854ce313ce5a5819fd3e == "Order_Key") i = (int)(this.xOpenState);
            Navigator.GetX(i);
        }


        void lookUpShare_Combo_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            fields.Add("xThirdPersonChar", "*");
            fields.Add("xPersonStatus", "ثبت نام کرده");

            // Clearing the filter lets the dialog list every row. Cancel leaves the order
            // unchanged, and EndEdit pushes the choice into the bound row.
            cea3c9b6ecb58a57589cc8e4bc5ecd111.Filter = "";
            frmDialog FD = new frmDialog(
                cea3c9b6ecb58a57589cc8e4bc5ecd111,
                fields, EmbeddedResources.StringTable.ReadStringAt(119), EmbeddedResources.StringTable.ReadStringAt(41203),delegate { RfrmShare(); }, "جستجوی اشخاص", new int[] { 100, 250 });
            if (FD.ShowDialog() == DialogResult.Cancel) return;
            Navigator["xShareOrder_"] = FD.SelectedRow[EmbeddedResources.StringTable.ReadStringAt(119)].ToString();
            c15a0fa2beccf9cd1038c9562bc89d0f9.SelectedValue = FD.SelectedRow[EmbeddedResources.StringTable.ReadStringAt(119)].ToString();
            spOrder_BindingSource.EndEdit();
        }


        void lookUpShare_Combo_DoubleClick(object sender, EventArgs e)
        {
                     int x=0;
           frmPerson f = new frmPerson();
            f.xOpenState = frmOrder.OpenState.dialog;
            f.xNature = 0;
            f._Kind = PeykLib.PrsnKind[PeykLib.PersonType.Order];

           // The dialog result is ignored. The combo is refreshed, and the person is looked up by
           // x_Person; if there is no match, the order is left unchanged.
           DialogResult dr= f.ShowDialog();
            pdats["spShare_Combo"].RefreshTable();
            if (dsOrder.spShare_Combo.Any(a=>a.X==f.x_Person ) ==true )
            {
                x=dsOrder.spShare_Combo.First(a=>a.X==f.x_Person).x_;                            
                Navigator["xShareOrder_"]=x;
                c15a0fa2beccf9cd1038c9562bc89d0f9.SelectedValue = x;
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

            c79dc5ebf7c535994059962170bdc8f7b.Filter = "";
            frmDialog FD = new frmDialog(
                c79dc5ebf7c535994059962170bdc8f7b,
                fields, EmbeddedResources.StringTable.ReadStringAt(119), EmbeddedResources.StringTable.ReadStringAt(41280),delegate { RfrmDriver(); }, "جستجوی اشخاص", new int[] { 60, 150, 350, 100, 100 });
            if (FD.ShowDialog() == DialogResult.Cancel) return;

            Navigator["xShareOrder_"] = FD.SelectedRow[EmbeddedResources.StringTable.ReadStringAt(119)].ToString();
            c15a0fa2beccf9cd1038c9562bc89d0f9.SelectedValue = FD.SelectedRow[EmbeddedResources.StringTable.ReadStringAt(119)].ToString();
            spOrder_BindingSource.EndEdit();
        }


        void lookUpDriver_Combo_DoubleClick(object sender, EventArgs e)
        {
            int x = 0;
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
                c42c588ba3b592f38ab38d6658d1300a3.SelectedValue = x;

                spOrder_BindingSource.EndEdit();
            }
        }

        void lookUpPath_Combo_DoubleClick(object sender, EventArgs e)
        {
             
                frmPath f = new frmPath();
                 f.xState = frmOrder.OpenState.dialog;
                f.ShowDialog();
                pdats["spPath_Select"].RefreshTable();
                // This picks the last row of the refreshed list, so it relies on the new route
                // being listed last. An empty list selects nothing.
                if (dsOrder.spPath_Select.Any())
                {
                    c6b2ba2aaf56e1af1b2152f2ea6a0d355.SelectedValue = dsOrder.spPath_Select.Last().x_;
                }

        }



    }
}
