namespace WindOINV3.DialogManager.UserControls.PrinterPages
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.DotNetBar;

    public partial class PrinterEmailSettingPage : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the PrinterEmailSettingPage class.
        /// </summary>
        public PrinterEmailSettingPage()
        {
            // Neither mode option starts checked, and each control's Tag holds its caption
            // resource key.
            this.InitializeComponent();
        }
    }
}
