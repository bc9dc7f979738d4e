using System.Collections.Generic;
using System.Linq;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;

namespace WindLDR.MessageHandler
{
    /// <summary>
    /// The messages of one ladder diagram (or of the whole application for id -1).
    /// </summary>
    public class MessageList : IMessageList
    {
        private readonly List<IError> errors = new List<IError>();

        public MessageList(int errorListId)
        {
            ErrorListId = errorListId;
        }

        public int ErrorListId { get; set; }

        public ListType MessageListType { get; set; }

        public void AddMessage(IError error, bool allowDuplicateEntry)
        {
            if (!allowDuplicateEntry && errors.Any(e => e.Equals(error)))
            {
                return;
            }
            errors.Add(error);
        }

        public void AddMessage(IError newError)
        {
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
            return errors;
        }

        public IError this[int index]
        {
            get { return errors[index]; }
        }
    }
}
