/*
 * Tab page control holding a label and an 80-character multiline description box, both created in
 * InitializeComponent.
 */
namespace WindOINV3.DialogManager
{
	public partial class CommonCommentPropertiesTabPage : System.Windows.Forms.UserControl
	{
		public CommonCommentPropertiesTabPage()
		{
			InitializeComponent();
		}
	}
}
