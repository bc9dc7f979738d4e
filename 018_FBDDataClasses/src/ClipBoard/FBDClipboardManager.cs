using System.Windows.Forms;
using FBCommonInterfaces;

namespace FBDDataClasses.ClipBoard
{
    /// <summary>
    /// This class represents the FBD clipboard manager to interact with system clipboard. This class
    /// provides the clipboard data in the required(ClipboardDataObject) format
    /// </summary>
    public class FBDClipboardManager
    {
        /// <summary>
        /// Constructor for FBDClipboardManager class
        /// </summary>
        public FBDClipboardManager()
        {
            
        }

        
        /// <summary>
        /// This method returns the FBD customized clipboard data into form of FBDClipboardDataObject
        /// objects in "System Clipboard" if format type is matching otherwise returns NULL
        /// </summary>
        public IFBDClipboardDataObject DataObject
        {
            get
            {
                // The interface's full type name is used as the clipboard format, so the getter
                // only finds data that the setter stored under the same name. Data of any other
                // format gives null.
                if (Clipboard.ContainsData(typeof(IFBDClipboardDataObject).ToString()))
                    return (IFBDClipboardDataObject)Clipboard.GetData(typeof(IFBDClipboardDataObject).ToString());
                else
                    return null;
            }

            // The whole object graph is serialized onto the clipboard, so every object reachable
            // from it has to be [Serializable]. Clipboard access needs an STA thread.
            set
            {
                Clipboard.SetData(typeof(IFBDClipboardDataObject).ToString(), value);
            }
        }       
    }
}
