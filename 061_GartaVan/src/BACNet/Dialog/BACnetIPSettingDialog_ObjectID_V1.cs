using System.Windows.Forms;
using Newtonsoft.Json;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPSettingDialog
    {
    }
}
