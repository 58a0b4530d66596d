using System.Windows.Forms;
using System.Drawing.Drawing2D;

using Microsoft.Win32;


namespace Components
{
}
