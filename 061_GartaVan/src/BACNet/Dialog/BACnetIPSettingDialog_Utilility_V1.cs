using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPSettingDialog
    {
    }
}
