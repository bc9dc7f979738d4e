using System.Windows.Forms;
using WindOINV3.DialogManager.UserControls.Charts;
using WindOINV3.Global;
using CommonClasses;
using Globals;
using DevComponents.DotNetBar;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Line Chart property X axis tab contoller page
    /// </summary>
    public partial class LineChartPropertyXAxisTabPage : UserControl
    {
        #region Method
        #region public method
        /// <summary>
        /// Constructor of LineChartPropertyXAxisTabPage
        /// </summary>
        public LineChartPropertyXAxisTabPage()
        {
            // Every control field stays null until this call creates it, so any code using the
            // page's controls must come after it.
            InitializeComponent();
        }
        #endregion public method
        #endregion Method	
    }
}
