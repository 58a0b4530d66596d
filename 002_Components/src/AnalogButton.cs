using System.Windows.Forms;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using Microsoft.Win32;

using System.Security.Permissions;
using System.Drawing.Design;


namespace Components
{
}
