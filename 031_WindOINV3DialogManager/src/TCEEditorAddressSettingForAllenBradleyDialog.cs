using System.Windows.Forms;

using DevComponents.DotNetBar;
using Global;
using Common;

namespace WindOINV3.DialogManager
{
}
