using System.Windows.Forms;
using Newtonsoft.Json;
using GartaVan.BACNet.UserControlExt;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPSettingDialog
    {
    }
}
