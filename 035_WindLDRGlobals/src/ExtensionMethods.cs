/*
 * Sets a grid control's protected DoubleBuffered property through reflection, because outside code
 * cannot reach it directly.
 */
using System.Reflection;
using System.Windows.Forms;

namespace WindLDR.Globals
{
    public static class ExtensionMethods
    {
        public static void DoubleBuffered(this DataGridView dgv, bool setting)
        {
            dgv.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dgv, setting, null);
        }
    }
}
