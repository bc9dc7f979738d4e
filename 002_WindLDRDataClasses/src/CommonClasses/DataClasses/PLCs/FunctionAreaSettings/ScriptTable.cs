/*
 * Holds a program's scripts keyed by script ID and compiles them into one byte image. AddScript,
 * ReplaceScript and DeleteSript edit a SortedList, so scripts are always visited in ascending ID
 * order. GenerateBinaryCodes builds the image in stages: a fixed header, a zero-filled label table
 * with one two-byte slot per ID up to an odd upper bound, and then each script's encoded
 * mnemonics. It then patches jump targets and label addresses in place, lets
 * GlobalFunctions.AdjustJumpSize adjust the buffer, and writes the final step count into the
 * header. Callers read the result through ScriptBinaryData after calling GenerateBinaryCodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.ScriptManager.ScriptClass;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using ScriptManager.ScriptInterfaces;

namespace CommonClasses.DataClasses.PLCs.FunctionAreaSettings
{
    public class ScriptTable : WindLDR.CommonInterfaces.RungManagement.IScriptTable
    {        
        /// <summary>
        /// Keyed by ScriptId. Sorted order is what lets GenerateBinaryCodes take the highest ID
        /// from Last().
        /// </summary>
        private SortedList<int, IScript> scriptList = new SortedList<int, IScript>();
        /// <summary>
        /// Reused across calls: cleared at the start of GenerateBinaryCodes and exposed live
        /// through ScriptBinaryData.
        /// </summary>
        private List<byte> binaryData = new List<byte>();

        /// <summary>
        /// These two header lengths are subtracted from the buffer size when the step count is
        /// computed at the end of GenerateBinaryCodes.
        /// </summary>
        private int LengthOfSPCode = 2;
        private int LengthOfJumpSize = 2;
         
        public ScriptTable()
        {
        }
            
        /// <summary>
        /// The new script is not added to the table; callers must pass it to AddScript.
        /// </summary>
        public IScript CreateNewScript()
        {
            return new Script();
        }

        public int GetNumberOfScripts()
        {
            return scriptList.Count;
        }


        /// <summary>
        /// Uses the SortedList indexer, so an ID not in the table throws KeyNotFoundException.
        /// </summary>
        public IScript GetScript(int id)
        {
            return scriptList[id];
        }

        /// <summary>
        /// A script whose ID is already present is ignored silently, so the first one added wins;
        /// use ReplaceScript to overwrite it.
        /// </summary>
        public void AddScript(IScript scriptToAdd)
        {
            if (!scriptList.ContainsKey(scriptToAdd.ScriptId))
            {
                scriptList.Add(scriptToAdd.ScriptId, scriptToAdd);
                           
            }
        }

        /// <summary>
        /// Each script is deep-cloned through its own DeepClone, but binaryData is not copied. The
        /// clone's ScriptBinaryData stays empty until GenerateBinaryCodes is run on it.
        /// </summary>
        public WindLDR.CommonInterfaces.RungManagement.IScriptTable DeepClone()
        {
            WindLDR.CommonInterfaces.RungManagement.IScriptTable iscToReturn = new ScriptTable();
            foreach (KeyValuePair<int, IScript> item in scriptList)
            {
                iscToReturn.AddScript(item.Value.DeepClone());
            }
            return iscToReturn;
        }

        /// <summary>
        /// totalObmelioCodeLength is kept in step with every byte appended so it can be handed to
        /// AdjustJumpSize. Encoded instructions come in four-byte units: a command with no operand,
        /// or a BF or JMP placeholder, takes 4 bytes, and an operand encoded to 6 bytes makes 8.
        /// Label targets and the step count are therefore stored as byte offsets divided by 4.
        /// </summary>
        public void GenerateBinaryCodes()
        {            
            int totalObmelioCodeLength = 0;
            binaryData.Clear();
            ///For 2 bytes of SPCode
            binaryData.Add(0x97); binaryData.Add(0x00);
            totalObmelioCodeLength += LengthOfSPCode;

            ///For 2 bytes of Jump Size
            binaryData.Add(0x00); binaryData.Add(0x00);
            totalObmelioCodeLength += LengthOfJumpSize;
            
            binaryData.Add(0x00); binaryData.Add(0x00);
            totalObmelioCodeLength += 2;
            
            binaryData.Add(0x00); binaryData.Add(0x00);
            totalObmelioCodeLength += 2;

            // Last() throws InvalidOperationException on an empty list, so at least one script
            // must be present before this method is called.
            int lastKey = scriptList.Last().Key;
            // The upper bound is forced odd: a highest ID of 4 becomes 5, and 3 stays 3.
            lastKey = lastKey % 2 == 0 ? lastKey + 1 : lastKey;
            // Only the two low-order bytes are stored, written low byte first on a little-endian
            // machine. IDs above 65535 would lose their high bits.
            byte[] scriptCount = BitConverter.GetBytes(lastKey);
            binaryData.Add(scriptCount[0]); //Script count L
            binaryData.Add(scriptCount[1]); 
            totalObmelioCodeLength += 2;
            
            //Bytes to be added as PreScan for all labels
            int startIndex = totalObmelioCodeLength;
            // Reserves one zero pair per ID from 1 to lastKey, including IDs with no script. These
            // slots are filled from labelsBinaryAddressList after all scripts are encoded.
            for (int i = 1; i <= lastKey; i++)
            {
                binaryData.Add(0x00); 
                binaryData.Add(0x00); 
                totalObmelioCodeLength += 2;
            }                       

            List<int> labelsBinaryAddressList = new List<int>(lastKey);
            int currScriptObmelioCodeLength = 0;
            // IDs are walked densely from 1 to lastKey so that entry i-1 of
            // labelsBinaryAddressList always belongs to ID i.
            for (int i = 1; i <= lastKey; i++)
            {                
                if (scriptList.ContainsKey(i))
                {
                    // Example: with lastKey 3 and no script encoded yet, this is 2 + 6 + 0 = 8,
                    // stored later as 8/4 = 2. If the first script took 20 bytes, the next present
                    // ID gets 2 + 6 + 20 = 28, stored as 7.
                    labelsBinaryAddressList.Add(2 + (lastKey * 2) + currScriptObmelioCodeLength);
                    
                    IScript scriptToAdd = scriptList[i];
                    List<IScriptMnemonic> scriptMnemonics = scriptToAdd.ScriptCode.ScriptMnemonicList;

                    // Stays 2 when the script's data type is empty, because GetEnumDataType then
                    // leaves it unchanged.
                    int dataTypeBinaryCode = 2;
                    List<byte> scriptObmelioCode = new List<byte>();
                    EnumDataTypes enonEnumDataType = GetEnumDataType(scriptToAdd.ScriptDataType, ref dataTypeBinaryCode);

                    WindLDR.DataClasses.PLCs.BinaryCodeGeneratorHelper binaryCodeGeneratorHelper = new WindLDR.DataClasses.PLCs.BinaryCodeGeneratorHelper();
                    // The mnemonic count takes the first two bytes of the script block, followed
                    // by two zero bytes. These four bytes also count toward the label offsets
                    // below.
                    byte[] scriptMnemonicCount = BitConverter.GetBytes(scriptMnemonics.Count);
                    scriptObmelioCode.Add(scriptMnemonicCount[0]); 
                    scriptObmelioCode.Add(scriptMnemonicCount[1]);                    
                    scriptObmelioCode.AddRange(new byte[] {0x00, 0x00});

                    totalObmelioCodeLength += 4; //Total Added

                    Dictionary<int, string> tempHash = new Dictionary<int, string>();
                    Dictionary<int, string> labelHash = new Dictionary<int, string>();
                    foreach (IScriptMnemonic iScriptMnemonic in scriptMnemonics)
                    {
                        string mnemonicCmd = iScriptMnemonic.MnemonicCommand;
                        int mnemonicCmdBinaryCode = 0;
                        // An empty command, or one GetBinaryCodeForCommand does not recognise, is
                        // written as byte 0.
                        if (!string.IsNullOrEmpty(mnemonicCmd))
                        {
                            mnemonicCmdBinaryCode = GetBinaryCodeForCommand(mnemonicCmd);                            
                        }
                        scriptObmelioCode.Add(Convert.ToByte(mnemonicCmdBinaryCode));
                        totalObmelioCodeLength++;
                        // 0x21 is END, the only command written without the data-type byte.
                        if (mnemonicCmdBinaryCode != 0x21)
                        {
                            scriptObmelioCode.Add(Convert.ToByte(dataTypeBinaryCode));
                            totalObmelioCodeLength++;
                        }

                        string operand = iScriptMnemonic.Operand;
                        if (!string.IsNullOrEmpty(operand))
                        {
                            // 32 is LABEL. Count-2 is the offset of the label's own command byte
                            // within this script block, because the command and data-type bytes
                            // were just added.
                            if (mnemonicCmdBinaryCode == 32)
                            {
                                int index = scriptObmelioCode.Count - 2;
                                labelHash.Add(index, operand);
                            }
                            int opBinaryCode = 0x04;
                            EnumDataTypes enumDataType = enonEnumDataType;

                            // Checks run in order, so an operand containing both TP and TC gets
                            // 0x05. Temporary word or bit registers get 0x06 and are encoded with
                            // no data type.
                            if (operand.Contains("TP") || operand.Contains("CP"))
                            {
                                opBinaryCode = 0x05;
                            }
                            else if (operand.Contains("TC") || operand.Contains("CC"))
                            {
                                opBinaryCode = 0x04;
                            }
                            else if ((GlobalFunctions.GetOperandType(operand)== EnumOperandTypes.TemporaryWordRegister) || GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.TemporaryBitRegister)
                            {
                                opBinaryCode = 0x06;
                                enumDataType =EnumDataTypes.NoDataType;                                
                            }

                            // 30 and 31 are BF and JMP. Their operand is a label name, so a
                            // two-byte placeholder is reserved and its offset recorded for
                            // patching after the whole script is encoded.
                            if (mnemonicCmdBinaryCode == 30 || mnemonicCmdBinaryCode == 31)
                            {
                                tempHash.Add(scriptObmelioCode.Count, operand);
                                scriptObmelioCode.AddRange(new byte[] {0x00, 0x00});
                                totalObmelioCodeLength += 2; //Total Added
                            }
                            else
                            {
                                // The buffer holds up to six bytes. Only the length the helper
                                // reports is copied.
                                byte[] operandObmelioCode = new byte[6];
                                int operandObmelioCodeLength = 0;
                                // Data-register bits, operands starting with '@' and all others go
                                // to three different helper methods. The bit case always passes
                                // DataRegister as the operand type.
                                if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.DataRegisterBit)
                                {
                                    operandObmelioCodeLength = binaryCodeGeneratorHelper.GetDataRegisterBitObmelioCode(ref operandObmelioCode, EnumOperandTypes.DataRegister, operand);
                                }
                                else if (operand.Length > 1 && operand[0] == '@')
                                {
                                    operandObmelioCodeLength = binaryCodeGeneratorHelper.GetObmelioCodeForTemporaryDevice(ref operandObmelioCode, operand);
                                }
                                else
                                {
                                    operandObmelioCodeLength = binaryCodeGeneratorHelper.GetOperandObmelioCode(ref operandObmelioCode, enumDataType, opBinaryCode, GlobalFunctions.GetOperandType(operand), operand);
                                }
                                for (int ctObmelioCode = 0; ctObmelioCode < operandObmelioCodeLength; ctObmelioCode++)
                                {
                                    scriptObmelioCode.Add(operandObmelioCode[ctObmelioCode]);
                                }

                                // Pads short encodings so the mnemonic stays on a four-byte
                                // boundary: a 4-byte operand becomes 6, and an empty result
                                // becomes 2 zero bytes.
                                if (operandObmelioCodeLength == 4 || operandObmelioCodeLength == 0)
                                {
                                    scriptObmelioCode.AddRange(new byte[] {0x00, 0x00});
                                    operandObmelioCodeLength += 2;
                                }
                                
                                totalObmelioCodeLength += operandObmelioCodeLength; //Total Added
                            }
                        }
                        else if (mnemonicCmdBinaryCode == 0x21)
                        {
                            ///Prog Location
                            scriptObmelioCode.AddRange(new byte[] {0x00, 0x00, 0x00} );
                            // END has no data-type byte, so three zero bytes are added to keep it
                            // at 4 bytes. The else branch below adds two, for command + type + 2 =
                            // 4.
                            totalObmelioCodeLength += 3;
                        }
                        else
                        {
                            ///Prog Location
							scriptObmelioCode.AddRange(new byte[] {0x00, 0x00});
                            totalObmelioCodeLength += 2; //Total Added
                        }
                    }

                    // Each BF or JMP placeholder gets the offset of the first LABEL found with the
                    // same name, divided by 4. A label at offset 12 writes 3. If no label matches,
                    // the placeholder stays zero.
                    foreach (KeyValuePair<int, string> tempHashItem in tempHash)
                    {
                        foreach (KeyValuePair<int, string> labelHashItem in labelHash)
                        {
                            if (labelHashItem.Value == tempHashItem.Value)
                            {
                                byte[] label = BitConverter.GetBytes(labelHashItem.Key / 4);

                                for (int i1 = 0; i1 < 2; i1++)
                                {
                                    scriptObmelioCode[tempHashItem.Key + i1] = label[i1];
                                }
                                break;
                            }
                        }
                    }
                    // Label offsets and jump targets are relative to the start of this script
                    // block, so the block is patched before being appended.
                    binaryData.AddRange(scriptObmelioCode);                    
                    currScriptObmelioCodeLength += scriptObmelioCode.Count;
                }
                else
                {
                    // Missing IDs still get an entry, 0, so later positions line up with their
                    // label-table slots.
                    labelsBinaryAddressList.Add(0x00);
                }
            }            
            
            // Each entry i is written, divided by 4, into the two bytes at startIndex + 2i,
            // overwriting the zero pairs reserved earlier.
            int labelCount = startIndex;
            ///Add the Label Address Here
            for (int i = 0; i < labelsBinaryAddressList.Count; i++)
            {
                byte[] labelAddress = BitConverter.GetBytes(labelsBinaryAddressList[i] / 4);
                binaryData[labelCount] =  labelAddress[0];
                labelCount++;
                binaryData[labelCount] = labelAddress[1];
                labelCount++;
            }
            
            // Must run before the step count is written, because it may change binaryData and
            // totalObmelioCodeLength.
            GlobalFunctions.AdjustJumpSize(binaryData, ref totalObmelioCodeLength);
            // Counts four-byte units after the first four header bytes. Example: a 44-byte buffer
            // gives (44 - 2 - 2) / 4 = 10.
            int updatedScriptMaxSteps = (binaryData.Count - LengthOfSPCode - LengthOfJumpSize) / 4 ; 
            // The step count is written low byte first into bytes 2 and 3, replacing the zero
            // placeholder; values above 65535 lose their high bits.
            binaryData[2] = (byte)((updatedScriptMaxSteps) & 0x00FF);
            binaryData[3] = (byte)(((updatedScriptMaxSteps) & 0xFF00) >> 8);
        }
        
        /// <summary>
        /// Maps the suffix of the script's data-type text to an enum and a type byte. (W) and any
        /// unrecognised suffix give Word and 2, (I) gives Integer and 3, (D) gives Long and 0x0A,
        /// (L) gives LINT and 0x0B, and (F) gives Float and 0x0D.
        /// </summary>
        private EnumDataTypes GetEnumDataType(string dataType, ref int dataTypeBinaryCode)
        {
            if (!dataType.Equals(string.Empty))
            {
                if (dataType.EndsWith("(W)"))
                {
                    dataTypeBinaryCode = 2;
                    return EnumDataTypes.Word;
                }
                else if (dataType.EndsWith("(I)"))
                {
                    dataTypeBinaryCode = 3;
                    return EnumDataTypes.Integer;
                }
                else if (dataType.EndsWith("(D)"))
                {
                    dataTypeBinaryCode = 0x0A;
                    return EnumDataTypes.Long;
                }
                else if (dataType.EndsWith("(L)"))
                {
                    dataTypeBinaryCode = 0x0B;
                    return EnumDataTypes.LINT;
                }
                else if (dataType.EndsWith("(F)"))
                {
                    dataTypeBinaryCode = 0x0D;
                    return EnumDataTypes.Float;
                }
                else
                {
                    dataTypeBinaryCode = 2;
                    return EnumDataTypes.Word;
                }
            }
            else
            {
                // An empty type gives NoDataType and leaves dataTypeBinaryCode as the caller set
                // it.
                return EnumDataTypes.NoDataType;
            }
        }

        /// <summary>
        /// Returns the live list, and the setter swaps it whole, so changes made through this
        /// property bypass AddScript's duplicate check.
        /// </summary>
        public SortedList<int, IScript> GetScriptList
        {
            get { return scriptList; }
            set { scriptList = value; }
        }

        /// <summary>
        /// A script whose ID is not already present is not added; replacement happens only for
        /// existing IDs.
        /// </summary>
        public void ReplaceScript(WindLDR.ScriptManager.Interfaces.IScript scriptToReplace)
        {
            if (scriptList.ContainsKey(scriptToReplace.ScriptId))
            {
                DeleteSript(scriptToReplace.ScriptId);
                AddScript(scriptToReplace);
            }            
        }

        /// <summary>
        /// Holds the output of the most recent GenerateBinaryCodes call, and is empty before the
        /// first call.
        /// </summary>
        public List<byte> ScriptBinaryData
        {
            get { return binaryData; }            
        }

       

        /// <summary>
        /// Removing an ID that is not present does nothing.
        /// </summary>
        public void DeleteSript(int scriptId)
        {
            if (scriptList.ContainsKey(scriptId))
            {
                scriptList.Remove(scriptId);
            }            
        }

        /// <summary>
        /// Matches the command text exactly and case-sensitively. Any unlisted text returns 0, the
        /// same byte written for an empty command. GenerateBinaryCodes gives END (0x21), LABEL
        /// (0x20), BF (0x1E) and JMP (0x1F) special operand handling.
        /// </summary>
        public static int GetBinaryCodeForCommand(string command)
        {
            int cmdBinaryCode = 0x00;
            switch (command)
            {
                case "LOD":
                    cmdBinaryCode = 0x1;
                    break;
                case "STR":
                    cmdBinaryCode = (0x2);
                    break;
                case "LODI":
                    cmdBinaryCode = (0x3);
                    break;
                case "STRI":
                    cmdBinaryCode = (0x4);
                    break;
                case "OFFSET":
                    cmdBinaryCode = (0x5);
                    break;
                case "CNT":
                    cmdBinaryCode = (0x6);
                    break;
                case "LODS":
                    cmdBinaryCode = (0x7);
                    break;
                case "LODSI":
                    cmdBinaryCode = (0x9);
                    break;                
                case "NOT":
                    cmdBinaryCode = (0x0B);
                    break;
                case "SHALP":
                    cmdBinaryCode = (0x0E);
                    break;
                case "SHARP":
                    cmdBinaryCode = (0x0F);
                    break;
                case "ANDP":
                    cmdBinaryCode = (0x10);
                    break;
                case "ORP":
                    cmdBinaryCode = (0x11);
                    break;
                case "XORP":
                    cmdBinaryCode = (0x12);
                    break;
                case "ADDP":
                    cmdBinaryCode = (0x13);
                    break;
                case "SUBP":
                    cmdBinaryCode = (0x14);
                    break;
                case "MULP":
                    cmdBinaryCode = (0x15);
                    break;
                case "DIVP":
                    cmdBinaryCode = (0x16);
                    break;
                case "DIVMP":
                    cmdBinaryCode = (0x17);
                    break;
                case "CMP P/EQ":
                    cmdBinaryCode = (0x18);
                    break;
                case "CMP P/HS":
                    cmdBinaryCode = (0x19);
                    break;
                case "CMP P/GE":
                    cmdBinaryCode = (0x1A);
                    break;
                case "CMP P/HI":
                    cmdBinaryCode = (0x1B);
                    break;
                case "CMP P/GT":
                    cmdBinaryCode = (0x1C);
                    break;
                case "CMP P/EZ":
                    cmdBinaryCode = (0x1D);
                    break;
                case "BF":
                    cmdBinaryCode = (0x1E);
                    break;
                case "JMP":
                    cmdBinaryCode = (0x1F);
                    break;
                case "LABEL":
                    cmdBinaryCode = (0x20);
                    break;
                case "END":
                    cmdBinaryCode = (0x21);
                    break;
                case "REV":
                    cmdBinaryCode = (0x22);
                    break;
                case "SET":
                    cmdBinaryCode = (0x23);
                    break;
                case "RST":
                    cmdBinaryCode = (0x24);
                    break;
                case "EXP":
                    cmdBinaryCode = (0x25);
                    break;
                case "LOGE":
                    cmdBinaryCode = (0x26);
                    break;
                case "LOG10":
                    cmdBinaryCode = (0x27);
                    break;
                case "POW":
                    cmdBinaryCode = (0x28);
                    break;
                case "ROOT":
                    cmdBinaryCode = (0x29);
                    break;
                case "ACOS":
                    cmdBinaryCode = (0x2A);
                    break;
                case "ASIN":
                    cmdBinaryCode = (0x2B);
                    break;
                case "ATAN":
                    cmdBinaryCode = (0x2C);
                    break;
                case "COS":
                    cmdBinaryCode = (0x2D);
                    break;
                case "SIN":
                    cmdBinaryCode = (0x2E);
                    break;
                case "TAN":
                    cmdBinaryCode = (0x2F);
                    break;
                case "BIN2BCD":
                    cmdBinaryCode = (0x31);
                    break;
                case "BCD2BIN":
                    cmdBinaryCode = (0x30);
                    break;
                case "MIN":
                    cmdBinaryCode = (0x33);
                    break;
                case "MAX":
                    cmdBinaryCode = (0x32);
                    break;
                case "FLOAT2BIN":
                    cmdBinaryCode = (0x34);
                    break;
                case "BIN2FLOAT":
                    cmdBinaryCode = (0x35);
                    break;
                case "RAD":
                    cmdBinaryCode = (0x36);
                    break;
                case "DEG":
                    cmdBinaryCode = (0x37);
                    break;

                case "MEMCMP":
                    cmdBinaryCode = (0x38);
                    break;
                case "DEC2ASCII":
                    cmdBinaryCode = (0x39);
                    break;
                case "ASCII2DEC":
                    cmdBinaryCode = (0x3A);
                    break;
                case "BITS2BITS":
                    cmdBinaryCode = (0x3B);
                    break;
            }

            return cmdBinaryCode;
        }

        
    }
}
