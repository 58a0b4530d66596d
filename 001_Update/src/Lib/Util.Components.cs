using System.Drawing;

namespace Lib
{
    public static partial class Util
    {
        /// <summary>
        /// Gives the controls of Components the session's settings (Util.Load calls it at
        /// login): today and the current period for the date boxes, the price format, the
        /// forms' font.
        /// </summary>
        public static void SetComponents()
        {
            Components.CMP.xCurrentDate = xCurDate;
            if (xCurPeriodStartDate.Length == 10)
                Components.CMP.xStartPeriod = xCurPeriodStartDate;
            if (xCurPeriodEndDate.Length == 10)
                Components.CMP.xEndPeriod = xCurPeriodEndDate;
            Components.CMP.CurPriceFormat = "#,##0;#,##0-;0";
            Components.CMP.CurPriceDecimalPoint = 0;
            Components.CMP.FontOfForm = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 178);
        }
    }
}
