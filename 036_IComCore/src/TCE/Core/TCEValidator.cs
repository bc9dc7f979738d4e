using System.Windows.Forms;
using Data.Core;

namespace TCE.Core
{
    /// <summary>
    /// Checks of tag names against the tag editor's documents.
    /// </summary>
    public class TCEValidator
    {
        /// <summary>
        /// A tag name of the control device must not read as one of its device addresses, nor be
        /// the tag of another of its devices. An empty tag name is valid.
        /// </summary>
        public bool ValidateTagNameForControlDevice(string tagName, bool isShowMessage)
        {
            if (string.IsNullOrEmpty(tagName))
            {
                return true;
            }
            Document controlDevice;
            if (!TCEManager.Instance.DocMgr.Documents.TryGetValue(TCEManager.Instance.DocMgr.ControlDeviceText ?? string.Empty, out controlDevice))
            {
                return true;
            }
            string messageKey = string.Empty;
            if (TCEManager.Instance.DocMgr.GetDeviceProperty(controlDevice, tagName.Replace(" ", string.Empty).ToUpperInvariant()) != null)
            {
                messageKey = Common.Defines.MultiLanguageKeys.KEY_INVALID_TAG_NAMED;
            }
            else
            {
                foreach (TCE.ICore.Interfaces.IDevice device in controlDevice.Devices.Values)
                {
                    if (string.Equals(device.Tag, tagName))
                    {
                        messageKey = Common.Defines.MultiLanguageKeys.KEY_TAG_NAME_ALREADY_EXISTS;
                        break;
                    }
                }
            }
            if (string.IsNullOrEmpty(messageKey))
            {
                return true;
            }
            if (isShowMessage)
            {
                MessageBox.Show(Common.Multilang.ResourceManager.Instance.GetString(messageKey) ?? messageKey, tagName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return false;
        }
    }
}
