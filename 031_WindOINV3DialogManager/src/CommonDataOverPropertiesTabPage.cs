/*
 * Tab page control showing minimum/maximum range inputs and flash/report options, all created and
 * placed in InitializeComponent.
 */
namespace WindOINV3.DialogManager
{
	public partial class CommonDataOverPropertiesTabPage : System.Windows.Forms.UserControl
	{
		public CommonDataOverPropertiesTabPage()
		{
			InitializeComponent();
		}
	}
}
