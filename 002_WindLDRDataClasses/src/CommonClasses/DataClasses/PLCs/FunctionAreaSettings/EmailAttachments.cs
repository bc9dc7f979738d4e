/*
 * Stores the layout of an email attachment: a row and column count, plus named embedded data
 * blocks and named text blocks kept in two string-keyed dictionaries. DeepClone builds a copy with
 * its own dictionaries and a new data block object per entry.
 */
using System;
using System.Collections.Generic;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses;

namespace CommonClasses.DataClasses.PLCs.FunctionAreaSettings
{
    public class EmailAttachments : IEmailAttachments
    {
        public IEmailAttachments DeepClone()
        {
            IEmailAttachments emailAttach = new EmailAttachments();
            emailAttach.Rows = this.row;
            emailAttach.Columns = this.col;
            foreach (KeyValuePair<string, IEmbededDataBlock> kvp in listOfDataBlocks)
            {
                string key = kvp.Key;
                // Each data block is rebuilt through the constructor from DataRegister, Type,
                // RepeatCount, Digits and ConvertType rather than shared by reference.
                IEmbededDataBlock edatablock = new EmbededDataBlock(kvp.Value.DataRegister, kvp.Value.Type,
                                kvp.Value.RepeatCount, kvp.Value.Digits, kvp.Value.ConvertType);
                emailAttach.ListOfDataBlocks.Add(key, edatablock);
            }

            foreach (KeyValuePair<string, string> kvp in listOfTextBlocks)
            {
                string key = kvp.Key;
                // Strings are immutable, so copying the reference is enough for text blocks.
                string str = kvp.Value;
                emailAttach.ListOfTextBlocks.Add(key, str);
            }

            return emailAttach;
        }

        private Dictionary<string, IEmbededDataBlock> listOfDataBlocks = new Dictionary<string, IEmbededDataBlock>();
        private Dictionary<string, string> listOfTextBlocks = new Dictionary<string, string>();
        /// <summary>
        /// A new instance starts with 10 rows and 5 columns.
        /// </summary>
        int row = 10;
        int col = 5;

        /// <summary>
        /// The setter stores the caller's dictionary by reference, so it is shared, not copied;
        /// ListOfTextBlocks behaves the same way.
        /// </summary>
        public Dictionary<string, IEmbededDataBlock> ListOfDataBlocks
        {
            get
            {
                return this.listOfDataBlocks;
            }
            set
            {
                this.listOfDataBlocks = value;
            }
        }

        public Dictionary<string, string> ListOfTextBlocks
        {
            get
            {
                return this.listOfTextBlocks;
            }
            set
            {
                this.listOfTextBlocks = value;
            }
        }

        public int Rows
        {
            get
            {
                return this.row;
            }
            set
            {
                this.row = value;
            }
        }

        public int Columns
        {
            get { return this.col; }
            set { this.col = value; }
        }
    }
}
