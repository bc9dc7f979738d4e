using System.Windows.Forms;

using DevComponents.DotNetBar;
using WindOINV3.Global;
using WindOINV3.ProjectDB;
using WindOINV3.Common;

namespace WindOINV3.DialogManager
{
}
