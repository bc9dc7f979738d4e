using System;
using System.Collections.Generic;
using WindLDR.CommonExceptions;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces
{
    #region public interface IMessageList

    /// <summary>
    /// Message collection interface to support messages handling
    /// </summary>
    public interface IMessageList
    {
        /// <summary>
        /// With allowDuplicateEntry false, an error equal to one already listed is not added again.
        /// </summary>
        void AddMessage(IError error, bool allowDuplicateEntry);

        /// <summary>
        /// add new Message to Message List
        /// </summary>
        void AddMessage(IError newError);

        /// <summary>
        /// Get total Message count in Message List
        /// </summary>
        int Count();

        /// <summary>
        /// Get total count of message based on Error/Warning/Info
        /// </summary>
        int Count(Severity type);

        /// <summary>
        /// Clear the Message List. This will remove all the saved messages
        /// </summary>
        void Clear();

        /// <summary>
        /// Get Message from message list based on the index value
        /// </summary>
        IError GetMessage(int Index);

        /// <summary>
        /// Get Error list
        /// </summary>
        List<IError> GetErrorList();

        /// <summary>
        /// Use it like array and get corresponding Message from Message list
        /// </summary>
        IError this[int index]
        {
            get;
        }

        /// <summary>
        /// Identifies this list where several message lists are kept.
        /// </summary>
        int ErrorListId { get; set; }

        ListType MessageListType { get; set; }
    }
    #endregion
}
