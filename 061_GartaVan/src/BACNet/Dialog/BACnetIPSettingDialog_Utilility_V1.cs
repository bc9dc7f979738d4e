using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using GartaVan.BACNet.UserControlExt;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPSettingDialog
    {
    }
}
