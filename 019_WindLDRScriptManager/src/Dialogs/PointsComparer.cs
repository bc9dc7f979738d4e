/*
 * Orders ListView items ascending by the number in their first column, as an IComparer over
 * ListViewItem objects. Text that decimal.Parse rejects counts as 0.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace WindLDR.ScriptManager.Dialogs
{
    /// <summary>
    /// This class Used to List View Items Comparing.
    /// </summary>
    class PointsComparer : IComparer
    {
        const int pointsColumnIndex = 0;
        public int Compare(Object x, Object y)
        {
            ListViewItem item1 = (ListViewItem)x;
            ListViewItem item2 = (ListViewItem)y;
            // Parsing uses the current culture, so "1,5" can read differently by locale. An empty
            // cell also becomes 0.
            decimal v1;
            try
            {
                v1 = decimal.Parse(item1.SubItems[pointsColumnIndex].Text);
            }
            catch
            {
                v1 = 0;
            }
            decimal v2;
            try
            {
                v2 = decimal.Parse(item2.SubItems[pointsColumnIndex].Text);
            }
            catch
            {
                v2 = 0;
            }

            return decimal.Compare(v1, v2);
        }
    }
}
