using System.Windows.Forms;
using EdsWrap;
using ZENBERIO.CommonDialog.EDSFileOperation;
using GartaVan.EIP.JsonModels;
using GartaVan.EIP.UserControlModels;
using System.Linq.Expressions;
using GartaVan.EIP.ControlModels;
using GartaVan.EIP.Helpers;
using GartaVan.EIP.DTO;
using GartaVan.EIP.Dialog;

namespace GartaVan.EIP.Dialog
{
    public partial class UctrlENIPConSetting : UserControl
    {
        /// <summary>
        /// Signature hosts implement to refresh their tree view, given the changed object's kind,
        /// its position and its sub-position.
        /// </summary>
        public delegate void RefreshTreeEventHandler(EtherNetIP_ObjType type, int index, int indexsub);
    }
}
