/*
 * Holds one email definition: To and Cc recipients, subject, body, attachments and numbered
 * embedded data blocks. Each recipient side keeps two lists, plain names and recipient objects,
 * and adding an object also adds its Name, so the name list is the one the count, index and
 * existence methods read. Data blocks live in a dictionary keyed by a number taken from a counter
 * that only grows, with a parallel list of the numbers in use. Clone walks those numbers from zero
 * up to the counter and rebuilds each block it finds, so numbering in the copy is compacted.
 */
using System;
using System.Collections.Generic;
using CommonClasses.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class Email : IEmail, ICloneable
    {
        #region private Parameters
        /// <summary>
        /// Next block number to hand out; delete and replace never lower it, so numbers are not
        /// reused within one instance.
        /// </summary>
        private int dataBlocksCounter = 0;
        /// <summary>
        /// Recipient names in insertion order, without duplicates; the To count, index and
        /// existence methods read only this list.
        /// </summary>
        private List<string> toList = new List<string>();
        private List<string> ccList = new List<string>();
        /// <summary>
        /// Recipient objects for To, kept in step with toList only by the object overloads of add
        /// and remove.
        /// </summary>
        private List<IEmailRecipient> toEmailList = new List<IEmailRecipient>();
        private List<IEmailRecipient> ccEmailList = new List<IEmailRecipient>();
        private String subject = String.Empty;
        private String body = String.Empty;
        private Dictionary<int, IEmbededDataBlock> embededDataBlocks = new Dictionary<int, IEmbededDataBlock>();
        /// <summary>
        /// Numbers of present blocks in the order they were added or replaced; delete and replace
        /// keep it in step with the dictionary.
        /// </summary>
        private List<int> embededDataBlockNumberList = new List<int>();
        private IEmailAttachments emailAttachment = new EmailAttachments();
        /// <summary>
        /// Set separately from emailAttachment; nothing here derives it from the attachment
        /// contents.
        /// </summary>
        private bool isEmailHasAttachment;
        #endregion

        public Email()
        {

        }

        #region IEmail Members

        public int GetNumberOfToRecipients()
        {
            return toList.Count;
        }

        /// <summary>
        /// Returns an empty string when i is at or past the end of the name list.
        /// </summary>
        public String GetToRecipient(int i)
        {
            String sRecipient = String.Empty;
            if (i < GetNumberOfToRecipients())
            {
                sRecipient = toList[i];
            }

            return sRecipient;
        }

        /// <summary>
        /// Duplicate names are ignored, so adding the same name twice leaves one entry.
        /// </summary>
        public void AddToRecipient(String name)
        {
            if (!toList.Contains(name))
            {
                toList.Add(name);
            }
        }

        /// <summary>
        /// The name is added even when the object was already present, but the name list's own
        /// duplicate check keeps it single.
        /// </summary>
        public void AddToRecipient(IEmailRecipient address)
        {
            if (!toEmailList.Contains(address))
            {
                toEmailList.Add(address);
            }

            AddToRecipient(address.Name);
        }

        /// <summary>
        /// The name goes first, then the object; both removals do nothing when the item is absent.
        /// </summary>
        public void RemoveToRecipient(IEmailRecipient address)
        {
            RemoveToRecipient(address.Name);
            toEmailList.Remove(address);
        }

        /// <summary>
        /// Compares with string ==, so the match is ordinal and case-sensitive.
        /// </summary>
        public bool ExistToRecipient(string name)
        {
            bool status = false;
            for (int i = 0; i < GetNumberOfToRecipients(); i++)
            {
                if (GetToRecipient(i) == name)
                {
                    status = true;
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Touches only the name list; a recipient object with this name stays in
        /// ListToEmailAddress.
        /// </summary>
        public bool RemoveToRecipient(string name)
        {
            bool status = false;

            if (toList.Contains(name))
            {
                status = toList.Remove(name);
            }

            return status;
        }

        /// <summary>
        /// Clears names and the objects in ListToEmailAddress.
        /// </summary>
        public void ClearAllToRecipients()
        {
            toList.Clear();
            toEmailList.Clear();
        }

        public int GetNumberOfCcRecipients()
        {
            return ccList.Count;
        }

        public String GetCcRecipient(int i)
        {
            String sRecipient = String.Empty;
            if (i < GetNumberOfCcRecipients())
            {
                sRecipient = ccList[i];
            }

            return sRecipient;
        }

        public void AddCcRecipient(String name)
        {
            if (!ccList.Contains(name))
            {
                ccList.Add(name);
            }
        }

        /// <summary>
        /// Same pairing as the To side: the object list first, then its Name into ccList.
        /// </summary>
        public void AddCcRecipient(IEmailRecipient address)
        {
            if (!ccEmailList.Contains(address))
            {
                ccEmailList.Add(address);
            }

            AddCcRecipient(address.Name);
        }

        public void RemoveCcRecipient(IEmailRecipient address)
        {
            RemoveCcRecipient(address.Name);
            ccEmailList.Remove(address);
        }

        public bool ExistCcRecipient(String name)
        {
            bool status = false;

            for (int i = 0; i < GetNumberOfCcRecipients(); i++)
            {
                if (GetCcRecipient(i) == name)
                {
                    status = true;
                    break;
                }
            }

            return status;
        }

        /// <summary>
        /// Like the To version, this leaves any matching object in ListCcEmailAddress.
        /// </summary>
        public bool RemoveCcRecipient(string name)
        {
            bool status = false;

            if (ccList.Contains(name))
            {
                status = ccList.Remove(name);
            }

            return status;
        }

        /// <summary>
        /// Clears names and the objects in ListCcEmailAddress.
        /// </summary>
        public void ClearAllCcRecipients()
        {
            ccList.Clear();
            ccEmailList.Clear();
        }

        public IEmailAttachments EmailAttachment
        {
            get { return this.emailAttachment; }
            set { emailAttachment = value; }
        }
        public String Subject
        {
            get { return this.subject; }
            set { subject = value; }
        }

        public String Body
        {
            get { return this.body; }
            set { body = value; }
        }

        /// <summary>
        /// Returns the live list, so changes made through it do not update the name list.
        /// </summary>
        public List<IEmailRecipient> ListCcEmailAddress
        {
            get { return ccEmailList; }
        }

        public List<IEmailRecipient> ListToEmailAddress
        {
            get { return toEmailList; }
        }

        public bool IsEmailHasAttachment
        {
            get { return this.isEmailHasAttachment; }
            set { this.isEmailHasAttachment = value; }
        }

        /// <summary>
        /// Returns null when no block has this number, including after it was deleted.
        /// </summary>
        public IEmbededDataBlock GetEmbededDataBlock(int key)
        {
            if (IsEmbededDataBlockPresent(key))
            {
                return embededDataBlocks[key];
            }
            return null;
        }

        /// <summary>
        /// If no block matches, or there are no blocks, it returns null.
        /// </summary>
        public IEmbededDataBlock GetEmbededDataBlockBetweenPoints(int startPos, int endPos)
        {
            IEmbededDataBlock eDataBlock = null;

            // Both positions must match exactly; with several matches, the first in dictionary
            // enumeration order wins.
            foreach (KeyValuePair<int, IEmbededDataBlock> keyValuePair in embededDataBlocks)
            {
                if (keyValuePair.Value.StartPos == startPos && keyValuePair.Value.EndPos == endPos)
                {
                    eDataBlock = keyValuePair.Value;
                    break;
                }
            }

            return eDataBlock;
        }

        /// <summary>
        /// Writes the new number into the block itself before storing it. Example: three adds
        /// return 0, 1 and 2, and after deleting 1 the next add returns 3.
        /// </summary>
        public int AddEmbededDataBlock(IEmbededDataBlock dataBlock)
        {
            int i = dataBlocksCounter++;
            dataBlock.Number = i;
            embededDataBlocks.Add(i, dataBlock);
            embededDataBlockNumberList.Add(i);

            return i;
        }

        public bool IsEmbededDataBlockPresent(int key)
        {
            return embededDataBlocks.ContainsKey(key);
        }

        public void DeleteEmbededDataBlock(int key)
        {
            if (IsEmbededDataBlockPresent(key))
            {
                embededDataBlocks.Remove(key);
                embededDataBlockNumberList.Remove(key);
            }
        }

        /// <summary>
        /// Keeps the key but does not set the new block's Number, and the key moves to the end of
        /// EmbededDataBlockNumberList. A key that is not present is simply added.
        /// </summary>
        public void ReplaceEmbededDataBlock(int key, IEmbededDataBlock dataBlock)
        {
            DeleteEmbededDataBlock(key);
            embededDataBlocks.Add(key, dataBlock);
            embededDataBlockNumberList.Add(key);
        }

        /// <summary>
        /// Returns the counter, not the number of stored blocks: after adding blocks 0, 1 and 2 and
        /// deleting 1, it still returns 3.
        /// </summary>
        public int GetEmbededDataBlockCount()
        {
            return dataBlocksCounter;
        }

        /// <summary>
        /// Replacing the list does not change dataBlocksCounter.
        /// </summary>
        public List<int> EmbededDataBlockNumberList
        {
            get { return embededDataBlockNumberList; }
            set { embededDataBlockNumberList = value; }
        }

        /// <summary>
        /// Replacing the dictionary does not change dataBlocksCounter, so Clone only visits keys
        /// below that counter.
        /// </summary>
        public Dictionary<int, IEmbededDataBlock> EmbededDataBlocks
        {
            get { return embededDataBlocks; }
            set { embededDataBlocks = value; }
        }

        #endregion
        #region ICloneable Members

        /// <summary>
        /// Recipient objects are shared with the copy; data blocks and attachments are rebuilt as new
        /// objects.
        /// </summary>
        public object Clone()
        {
            Email emailClone = new Email();


            // Names are copied first, then the recipient objects.
            foreach (string toName in this.toList)
            {
                emailClone.AddToRecipient(toName);
            }
            foreach (string ccName in this.ccList)
            {
                emailClone.AddCcRecipient(ccName);
            }
            // Adding the objects also adds their names, which the name lists already hold, so the
            // copy keeps the original name order.
            foreach (IEmailRecipient toEmail in this.ListToEmailAddress)
            {
                emailClone.AddToRecipient(toEmail);
            }
            foreach (IEmailRecipient ccEmail in this.ListCcEmailAddress)
            {
                emailClone.AddCcRecipient(ccEmail);
            }
            emailClone.Subject = this.Subject;
            emailClone.Body = this.Body;
            // DeepClone is called on the current attachment, so EmailAttachment must not be null
            // here.
            emailClone.EmailAttachment = this.EmailAttachment.DeepClone();
            emailClone.IsEmailHasAttachment = this.IsEmailHasAttachment;

            // Walks numbers 0 to counter-1 and skips gaps left by deletes; AddEmbededDataBlock on
            // the copy renumbers from zero, so blocks 0 and 2 of the original become 0 and 1 in
            // the copy.
            int numberOfDataBlock = this.GetEmbededDataBlockCount();
            for (int i = 0; i < numberOfDataBlock; i++)
            {
                IEmbededDataBlock orgDataBlock = this.GetEmbededDataBlock(i);
                if (orgDataBlock != null)
                {
                    // Only the five constructor values and the two positions are carried over to
                    // the new block.
                    IEmbededDataBlock tempDataBlock = new EmbededDataBlock(orgDataBlock.DataRegister, orgDataBlock.Type, orgDataBlock.RepeatCount, orgDataBlock.Digits, orgDataBlock.ConvertType);
                    tempDataBlock.StartPos = orgDataBlock.StartPos;
                    tempDataBlock.EndPos = orgDataBlock.EndPos;

                    emailClone.AddEmbededDataBlock(tempDataBlock);
                }
            }

            return emailClone;
        }

        #endregion
    }
}
