/*
 * Menu button with an integer ItemID that holds a unit number, or -1 for headers.
 */
using DevComponents.DotNetBar;

namespace GartaVan.BACNet.Dialog
{
	internal class ButtonItemEx : ButtonItem
	{
		public int ItemID;
	}
}
