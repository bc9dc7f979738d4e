/*
 * Declares a nested delegate type for tree-refresh callbacks that carry an object type and two
 * integer indices.
 */
using System.Windows.Forms;
using System.Linq.Expressions;
using GartaVan.EIP.Dialog;

namespace GartaVan.EIP.Dialog
{
    public partial class UctrlENIPConSetting : UserControl
    {
        public delegate void RefreshTreeEventHandler(EtherNetIP_ObjType type, int index, int indexsub);
    }
}
