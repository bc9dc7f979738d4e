/*
 * Reads and writes a text table as binary on a FileStream the caller owns. The layout is an Int32
 * count, then for each entry an Int32 index followed by a string in BinaryWriter's length-prefixed
 * format.
 */
using System;
using WindLDR.DataClasses;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using System.IO;

namespace WindLDR.Serialization
{
    internal class TextTableSerializer
    {
        #region methods
        /// <summary>
        /// Any failure, including a stream that ends early, yields null rather than a partial
        /// table. The reader is not disposed, so the stream stays open for the caller.
        /// </summary>
        public ITextTable ReadTextTable(System.IO.FileStream fileStream)
        {
            ITextTable textTable = new TextTable();
            try
            {
                BinaryReader binaryReader = new BinaryReader(fileStream);
                Int32 iNumOfTexts = binaryReader.ReadInt32();
                for (Int32 iTexts = 0; iTexts < iNumOfTexts; iTexts++)
                {
                    Int32 CommonTextIndex = binaryReader.ReadInt32();
                    String text = binaryReader.ReadString();

                    textTable.AddText(CommonTextIndex, text);  
                }
            }
            catch
            {
                return null;
            }

            return textTable;

        }

        public void WriteTextTable(ITextTable textTable,System.IO.FileStream fileStream)
        {
            try 
            {
                // The count written up front must match the number of keys iterated below, since
                // ReadTextTable reads exactly that many entries.
                int iNoOfTexts = textTable.GetNumberOfTexts();
                BinaryWriter binaryWriter = new BinaryWriter(fileStream);
                binaryWriter.Write(iNoOfTexts);

                    foreach (int iTextIndex in textTable.GetTextList().Keys)
                    {
                        binaryWriter.Write(iTextIndex);
                        binaryWriter.Write(textTable.GetText(iTextIndex));

                    }
            }
            catch 
            {
                throw;
            }
        }

        #endregion
    }
}
