/*
 * Declares an error handler that takes a module ID, an error ID and a BaseException and returns a
 * Windows Forms DialogResult, plus a two-value DialogStyle enum.
 */
using System.Windows.Forms;
using WindLDR.CommonExceptions;

namespace WindLDR.CommonInterfaces.MessageHandler
{
    public enum DialogStyle
    {
        Detail,
        General
    }
    
    public interface IMessageHandler
    {
        DialogResult ErrorHandler(int moduleId, int ErrorId, BaseException baseException);
    }
}
