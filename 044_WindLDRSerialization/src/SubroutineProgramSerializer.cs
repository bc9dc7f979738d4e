using System;
using System.Collections.Generic;
using System.IO;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.Globals;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization
{
    /// <summary>
    /// SubroutineProgramSerializer Lifeline class
    /// </summary>
    public class SubroutineProgramSerializer
    {
        /// <summary>
        /// DataBuffer instance
        /// </summary>
        private DataBuffer dataBuffer;

        /// <summary>
        /// Defines the windLDRFileVersion
        /// </summary>
        private int windLDRFileVersion;

        /// <summary>
        /// Initializes a new instance of the <see cref="SubroutineProgramSerializer"/> class.
        /// </summary>
        public SubroutineProgramSerializer()
        {
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="SubroutineProgramSerializer"/> class.
        /// </summary>
        /// <param name="ladderFileVersion">The ladderFileVersion<see cref="int"/></param>
        public SubroutineProgramSerializer(int ladderFileVersion)
        {
            // Passed to every RungSerializer this instance creates for both writing and reading.
            this.windLDRFileVersion = ladderFileVersion;
        }


        /// <summary>
        /// The WriteSubroutineProgram 
        /// </summary>
        /// <param name="fileStream">The fileStream<see cref="FileStream"/></param>
        /// <param name="subroutineProgram">The subroutineProgram<see cref="ISubroutine"/></param>
        /// <param name="symbolTable">The symbolTable<see cref="ISymbolTable"/></param>
        public void WriteSubroutineProgram(FileStream fileStream, ISubroutine subroutineProgram, ISymbolTable symbolTable)
        {
            List<IRung> rungList = null;
            try
            {
                dataBuffer = new DataBuffer();
                rungList = subroutineProgram.RungList;
                int rungCount = rungList.Count;

                // The count goes first because ReadSubroutineProgram reads it back as a 32-bit int
                // before any rung.
                dataBuffer.Add(rungCount);

                for (int i = 0; i < rungCount; i++)
                {
                    RungSerializer rungSerializer = new RungSerializer(windLDRFileVersion);
                    rungSerializer.Write(dataBuffer, rungList[i], symbolTable);
                }

                // The stream is written in one call, and only after every rung has been
                // serialized, so a rung that throws leaves the stream untouched.
                fileStream.Write(dataBuffer.GetDataBuffer(), 0, dataBuffer.Size);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs on success and on failure alike.
                this.dataBuffer.Close();
            }
        }

        /// <summary>
        /// The ReadSubroutineProgram 
        /// </summary>
        /// <param name="fileStream">The fileStream<see cref="FileStream"/></param>
        /// <param name="newSubroutine">The newSubroutine<see cref="ISubroutine"/></param>
        /// <param name="symbolTable">The symbolTable<see cref="ISymbolTable"/></param>
        /// <param name="subroutineImported">Flag to check if subroutine is imported</param>
        /// <param name="importingSubroutineFileVersion">The importingSubroutineFileVersion<see cref="int"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public bool ReadSubroutineProgram(FileStream fileStream, ref ISubroutine newSubroutine, ref ISymbolTable symbolTable, bool subroutineImported, int importingSubroutineFileVersion)
        {
            // The reader is never closed here, so the caller's stream stays open after the read.
            BinaryReader binaryReader = new BinaryReader(fileStream);
            try
            {
                int rungCount = binaryReader.ReadInt32();
                // Earlier rungs are dropped first, so a false return can leave the subroutine
                // holding only the rungs read so far.
                newSubroutine.RungList.Clear();
                int startAddressOfRung = 0;

                for (int i = 0; i < rungCount; i++)
                {
                    RungSerializer rungSerializer = new RungSerializer(windLDRFileVersion);
                    IRung newRung = rungSerializer.Read(binaryReader, symbolTable, importingSubroutineFileVersion);
                    if (newRung == null)
                        return false;

                    IMnemonicList mnemonicList = newRung.GetMnemonicList();
                    if (mnemonicList != null && mnemonicList.GetMnemonicCount() > 0)
                    {
                        // The running byte offset gives the start address as half the byte offset.
                        // With rungs of 6 and 10 bytes, the third rung starts at byte 16, address
                        // 8. Rungs with no mnemonics do not advance the offset and keep their own
                        // addresses.
                        newRung.StartAddress = startAddressOfRung / 2;
                        newRung.StartAdressByte = (int)startAddressOfRung;

                        startAddressOfRung += (int)mnemonicList.GetTotalBytesOfMachineCode();
                    }

                    newSubroutine.AddNewRung(newRung);
                }

                ((IProgram)newSubroutine).SetRPRInfo();

                // If subroutineImported is true we need to recalculate address values since rungs could belong to different program with different address values
                if (subroutineImported == true)
                    newSubroutine.ConvertInstructions(newSubroutine.Name, newSubroutine.ID, newSubroutine.GetPlc(), newSubroutine.GetPlc(), symbolTable, false);

                return true;
            }
            catch (Exception)
            {
                // Any read error is reported as false rather than thrown.
                Console.WriteLine("Problem with Subroutine Program");
                return false;
            }
        }
    }
}
