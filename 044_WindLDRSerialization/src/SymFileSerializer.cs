/*
 * Loads symbols from a binary .sym file into a symbol table the caller supplies. Read skips a
 * header and reads a record count. For each record it decodes three length-prefixed strings (tag
 * name, comment and allocation number) with the encoding LadderSerialiser reports. It then adds a
 * new Symbol to the table and returns that same table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.TagManager;
using WindLDR.DataClasses;
using System.IO;
using WindLDR.Globals;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using TCE.ICore.Data;

namespace WindLDR.Serialization
{
    internal class SymFileSerializer : ISymbolSerializer
    {
        /// <summary>
        /// Upper bound, 65535, on a string length prefix; a longer prefix is not decoded as text.
        /// </summary>
        private const Int64 WORD_MAX = 0xFFFF;

        #region methods

        public bool Write(string a_sFilePath, ISymbolTable a_SymbolTable)
        {
            return true;
        }

        public List<DeviceInfo> WriteCrossReferenceFile(string filePath, ISymbolTable symbolTable, List<ICrossReferenceInformation> crossReferenceDataInfoList)
        {
            return null;
        }  

        /// <summary>
        /// Whatever extension a_sFilePath has is replaced by .sym, so "proj.ldr" reads "proj.sym".
        /// If that file does not exist, symbolTable is returned unchanged.
        /// </summary>
        public ISymbolTable Read(string a_sFilePath, ISymbolTable symbolTable)
        {
            string sFileName = Path.ChangeExtension(a_sFilePath, ".sym");

            Int32 iCount;
            Int32 iStrSize = 0;
            FileStream fsLDRFile = null;
            BinaryReader brLDRData = null;

            try
            {
                System.Text.Encoding currentEncoding = LadderSerialiser.GetCurrentEncoding();

                if (File.Exists(sFileName))
                {
                    fsLDRFile = File.Open(sFileName, FileMode.Open, FileAccess.Read);
                    brLDRData = new BinaryReader(fsLDRFile);

                    // Header: five characters and an Int32 are read only to advance the stream,
                    // and their values are ignored.
                    brLDRData.ReadChars(5);
                    brLDRData.ReadInt32();
                    {
                        iCount = brLDRData.ReadInt32();
                        for (Int32 i = 0; i < iCount; i++)
                        {
                            // Each record starts with a UInt32 that is read and discarded.
                            brLDRData.ReadUInt32();
                            ISymbol sSymbol = new Symbol();

                            iStrSize = brLDRData.ReadInt32();

                            string tagName = String.Empty;

                            // A length such as 70000 exceeds WORD_MAX, so the tag name stays
                            // empty. A negative length makes ReadBytes throw, and the general
                            // catch rethrows that exception.
                            if (iStrSize <= WORD_MAX)
                            {
                                Byte[] byteArray = brLDRData.ReadBytes(iStrSize);
                                tagName = currentEncoding.GetString(byteArray);
                            }

                            sSymbol.SetTagName(tagName);
                            iStrSize = brLDRData.ReadInt32();
                            if (iStrSize <= WORD_MAX)
                            {
                                Byte[] byteArray = brLDRData.ReadBytes(iStrSize);
                                string comment = currentEncoding.GetString(byteArray);
                                sSymbol.SetComment(comment);
                            }
                            else
                            {
                                sSymbol.SetComment(string.Empty);
                            }

                            // Unlike the two strings above, the allocation number's length is not
                            // checked against WORD_MAX.
                            iStrSize = brLDRData.ReadInt32();
                            Byte[] allocNumberByteArray = brLDRData.ReadBytes(iStrSize);
                            string allocNumberStr = currentEncoding.GetString(allocNumberByteArray);
                            sSymbol.SetAllocationNumber(allocNumberStr);

                            symbolTable.Add(sSymbol, false);
                        }
                    }
                }
                return symbolTable;
            }
            catch(System.IO.EndOfStreamException)
            {
                // A file that ends early still returns the table, holding every record that was
                // fully read before the end.
                return symbolTable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Reader and stream are closed on every path, including the early return and the
                // rethrow.
                if (brLDRData != null)
                    brLDRData.Close();
                if (fsLDRFile != null)
                    fsLDRFile.Close();
            }
        }
        #endregion
    }
}
