/*
 * Stores and reads an IClipboardDataObject on the Windows Forms clipboard under the interface's
 * type name; reading gives null when no such entry exists.
 */
using System.Windows.Forms;
using WindLDR.CommonInterfaces.ScreenEntityManager;

namespace WindLDR.ScreenEntityManager
{
	public class ClipboardManager
	{
		public IClipboardDataObject DataObject
		{
			get
			{
				if (Clipboard.ContainsData(typeof(IClipboardDataObject).ToString()))
				{
					return (IClipboardDataObject)Clipboard.GetData(typeof(IClipboardDataObject).ToString());
				}
				return (null);
			}
			set
			{
				Clipboard.SetData(typeof(IClipboardDataObject).ToString(), value);
			}
		}
	}
}
