namespace WindOINV3.DialogManager.UserControls.PrinterPages
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.DotNetBar;

    public partial class PrinterDataLogSettingPage : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the PrinterDataLogSettingPage class.
        /// </summary>
        public PrinterDataLogSettingPage()
        {
            // Creates the public rdoBasic, rdoAdvanced and lblPrintItems fields, which stay null
            // until this call runs.
            this.InitializeComponent();
        }
    }
}
