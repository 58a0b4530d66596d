using System.Windows.Forms;
using FastReport;

namespace Lib
{
    /// <summary>The preview window of a report, with its print button.</summary>
    public class frmShowFReport : Form
    {
        public Report Report { get; private set; }

        public frmShowFReport(Report Report)
        {
            this.Report = Report;
            Text = "پيش نمايش";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(900, 650);
            Controls.Add(new FastReport.Preview.PreviewControl(Report) { Dock = DockStyle.Fill });
        }

        /// <summary>The parameters every report may show: the form's title, today, the company.</summary>
        public static void SetGeneralParameter(Report Report, string FormTitle)
        {
            Report.SetParameterValue("xTitle", FormTitle);
            Report.SetParameterValue("xCurDate", Util.xCurDate);
            Report.SetParameterValue("xCompanyName", Login.CrdBase == null ? "" : Login.CrdBase.CompanyName);
        }

        /// <summary>Prints without a preview; false when it could not print.</summary>
        public static bool PrintDirectly(Report Report)
        {
            try
            {
                return Report.Print();
            }
            catch (System.Exception ex)
            {
                MsgLib.Alarm("چاپ انجام نشد.\n" + ex.Message);
                return false;
            }
        }
    }
}
