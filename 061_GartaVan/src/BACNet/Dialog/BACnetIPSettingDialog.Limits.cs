/*
 * Declares static bounds on the dialog for object string length, object ID range, float digit
 * count and coefficient range.
 */
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;
using static DevComponents.DotNetBar.Controls.DataGridViewX;
using DevComponents.DotNetBar;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using GartaVan.Constants;
using System.CodeDom;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPSettingDialog : Form
    {
        private static int OBJCT_STRLENMAX = 64;

        private static int OBJCT_ID_MIN = 0;

        private static int OBJCT_ID_MAX = 4194302;

        private static int FLOAT_DIGIT_MAX = 18;

        /// <summary>
        /// The coefficient bounds are float values, one million either side of zero.
        /// </summary>
        private static float COEFFICIENT_MIN = -1E+06F;

        private static float COEFFICIENT_MAX = 1E+06F;
    }
}
