/*
 * Stores messages in one list per instance and keeps, in static members, a registry of such lists
 * keyed by id, one of which, chosen by CurrentErrorListID, is the current list. The static helpers
 * ErrorList, SetListType and ShowMessages all go through GetCurrentMessageList, which creates and
 * registers a MessageList the first time an id is used. Instance methods add, count, index and
 * clear messages, and the message boxes are shown with Windows Forms.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.MessageHandler;
using WindLDR.Globals.Enums;

namespace WindLDR.MessageHandler
{
    /// <summary>
    /// A list of errors, warnings and information messages. The class also keeps the lists of
    /// the application (one per ladder diagram, keyed by its id) and shows messages and errors to
    /// the user.
    /// </summary>
    public partial class MessageHandler : IMessageHandler, IMessageList
    {
        /// <summary>
        /// One static map for the whole process; a list is filed under the ErrorListId it had when
        /// it was added.
        /// </summary>
        private static readonly Dictionary<int, MessageHandler> messageLists = new Dictionary<int, MessageHandler>();

        private readonly List<IError> errors = new List<IError>();

        public static string ApplicationPath { get; set; }

        /// <summary>
        /// Id of the list that GetCurrentMessageList returns.
        /// </summary>
        public static int CurrentErrorListID { get; set; } = -1;

        public static void AddMessageList(MessageHandler messageList)
        {
            // Indexer assignment replaces a list already stored under the same id, where
            // Dictionary.Add would throw.
            messageLists[messageList.ErrorListId] = messageList;
        }

        public static void RemoveMessageList(int errorListId)
        {
            // An id that is not registered is ignored; Remove just returns false.
            messageLists.Remove(errorListId);
        }

        /// <summary>
        /// The list of the current id; one is made when there is none yet.
        /// </summary>
        public static MessageHandler GetCurrentMessageList()
        {
            MessageHandler messageList;
            // With the default id -1, the first call registers a new empty MessageList under -1,
            // so callers always get a list.
            if (!messageLists.TryGetValue(CurrentErrorListID, out messageList))
            {
                messageList = new MessageList(CurrentErrorListID);
                messageLists[CurrentErrorListID] = messageList;
            }
            return messageList;
        }

        public static void SetListType(ListType listType)
        {
            GetCurrentMessageList().MessageListType = listType;
        }

        public static List<IError> ErrorList
        {
            get { return GetCurrentMessageList().GetErrorList(); }
        }

        /// <summary>
        /// Shows the messages of the current list in one box.
        /// </summary>
        public static void ShowMessages()
        {
            MessageHandler messageList = GetCurrentMessageList();
            // An empty list shows no box at all.
            if (messageList.Count() == 0)
            {
                return;
            }
            StringBuilder text = new StringBuilder();
            foreach (IError error in messageList.GetErrorList())
            {
                text.AppendLine(error.SeverityTypeDisplay + ": " + error.ErrorMessage);
            }
            // Only entries that are exactly Severity.Error pick the error icon; a list whose
            // entries are CriticalError or Warning at most gets the information icon.
            MessageBoxIcon icon = messageList.Count(Severity.Error) > 0 ? MessageBoxIcon.Error : MessageBoxIcon.Information;
            MessageBox.Show(text.ToString(), Application.ProductName, MessageBoxButtons.OK, icon);
        }

        public static void AddMessageBoxItem(string message, string title, Severity severity)
        {
            MessageBox.Show(message, title, MessageBoxButtons.OK, GetIcon(severity));
        }

        public int ErrorListId { get; set; }

        public ListType MessageListType { get; set; }

        public void AddMessage(IError error, bool allowDuplicateEntry)
        {
            // The duplicate check calls Equals on each stored message, one comparison per entry.
            if (!allowDuplicateEntry && errors.Any(e => e.Equals(error)))
            {
                return;
            }
            errors.Add(error);
        }

        public void AddMessage(IError newError)
        {
            // The one-argument form always appends, duplicates included.
            AddMessage(newError, true);
        }

        public int Count()
        {
            return errors.Count;
        }

        public int Count(Severity type)
        {
            return errors.Count(e => e.SeverityType == type);
        }

        public void Clear()
        {
            errors.Clear();
        }

        public IError GetMessage(int index)
        {
            return errors[index];
        }

        public List<IError> GetErrorList()
        {
            // Returns the live list, not a copy, so RemoveAll in SynchronizeMessageList and edits
            // by callers change this handler's contents.
            return errors;
        }

        public IError this[int index]
        {
            get { return errors[index]; }
        }

        public DialogResult ErrorHandler(int moduleId, int ErrorId, BaseException baseException)
        {
            // Gives text such as "message (facility-number)" and adds Context on a new line when
            // it is not empty.
            string text = string.Format("{0} ({1}-{2})", baseException.Message, baseException.Facility, baseException.ErrorNo);
            if (!string.IsNullOrEmpty(baseException.Context))
            {
                text += "\n" + baseException.Context;
            }
            // The icon depends on moduleId alone: Error when it equals the value of
            // BaseException.Severities.Critical, otherwise Information.
            MessageBoxIcon icon = moduleId == (int)BaseException.Severities.Critical ? MessageBoxIcon.Error : MessageBoxIcon.Information;
            return MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, icon);
        }

        private static MessageBoxIcon GetIcon(Severity severity)
        {
            // Error and CriticalError map to the error icon, Warning and AlertWarning to the
            // warning icon, and any other value to information.
            switch (severity)
            {
                case Severity.Error:
                case Severity.CriticalError:
                    return MessageBoxIcon.Error;
                case Severity.Warning:
                case Severity.AlertWarning:
                    return MessageBoxIcon.Warning;
                default:
                    return MessageBoxIcon.Information;
            }
        }
    }
}
