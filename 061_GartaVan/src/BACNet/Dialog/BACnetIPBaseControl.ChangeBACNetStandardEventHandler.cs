/*
 * Declares, nested in the partial control class, a delegate type for void handlers taking one
 * PROTOCOLREVISION argument.
 */
using DevComponents.Editors;
using System.Windows.Forms;
using GartaVan.BACNet;
using GartaVan.BACNet.DataClasses;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPBaseControl : UserControl
    {
        public delegate void ChangeBACNetStandardEventHandler(PROTOCOLREVISION type);
    }
}
