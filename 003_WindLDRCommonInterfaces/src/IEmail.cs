/*
 * One e-mail definition with To and Cc recipients, a subject, a body, embedded data blocks keyed
 * by int, and an attachment with a presence flag. Recipients are handled either as name strings by
 * count, position, add, exists, remove and clear, or as IEmailRecipient objects through the add
 * and remove overloads and the list properties. Embedded blocks live in a dictionary;
 * AddEmbededDataBlock returns an int. GetEmbededDataBlockBetweenPoints returns a block for a start
 * and an end position, which match StartPos and EndPos on IEmbededDataBlock.
 */
using System.Collections.Generic;
using WindLDR.Globals.Enums;
using System;
using CommonInterfaces;

namespace WindLDR.CommonInterfaces
{
    #region public interface IEmail
    public interface IEmail : ICloneable
    {
        int GetNumberOfToRecipients();

        string GetToRecipient(int i);


        void AddToRecipient(string name);


        bool ExistToRecipient(string name);

        /// <summary>
        /// The string overload returns bool, whereas the IEmailRecipient overload of
        /// RemoveToRecipient returns nothing.
        /// </summary>
        bool RemoveToRecipient(string name);


        void ClearAllToRecipients();

        void AddToRecipient(IEmailRecipient address);
        void RemoveToRecipient(IEmailRecipient address);
        List<IEmailRecipient> ListToEmailAddress { get; }

        int GetNumberOfCcRecipients();
        string GetCcRecipient(int i);
        void AddCcRecipient(string name);
        bool ExistCcRecipient(string name);
        bool RemoveCcRecipient(string name);
        void ClearAllCcRecipients();
        void AddCcRecipient(IEmailRecipient address);
        void RemoveCcRecipient(IEmailRecipient address);
        List<IEmailRecipient> ListCcEmailAddress { get; }
       
        string Subject { get; set; }

        string Body { get; set; }

        IEmbededDataBlock GetEmbededDataBlock(int key);
        int AddEmbededDataBlock(IEmbededDataBlock dataBlock);
        void DeleteEmbededDataBlock(int key);
        void ReplaceEmbededDataBlock(int key, IEmbededDataBlock dataBlock);
        bool IsEmbededDataBlockPresent(int key);
        int GetEmbededDataBlockCount();
        List<int> EmbededDataBlockNumberList { get; set; }

        Dictionary<int, IEmbededDataBlock> EmbededDataBlocks { get; set; }

        #region PrintSimul
        IEmbededDataBlock GetEmbededDataBlockBetweenPoints(int startPos, int EndPos);
        IEmailAttachments EmailAttachment { get; set; }
        bool IsEmailHasAttachment{get;set;}
        #endregion
    }
    #endregion
}
