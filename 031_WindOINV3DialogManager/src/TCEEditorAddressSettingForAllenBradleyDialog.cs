using System.Windows.Forms;

using DevComponents.DotNetBar;
using Common;

namespace WindOINV3.DialogManager
{
}
