using System;

namespace Components
{
    /// <summary>
    /// The "show" button of the report and list forms: a obneniaRadButton with its look
    /// (BackColorCustom, ForeColorCustom, BorderColorCustom, buttomText, NotChangeBakColorOn*).
    /// </summary>
    public class obneniaShowButton : obneniaRadButton
    {
        public obneniaShowButton()
            : base()
        {
        }
    }
}
