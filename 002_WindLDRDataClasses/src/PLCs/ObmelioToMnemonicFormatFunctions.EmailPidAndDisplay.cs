/*
 * Converts one instruction's machine code into editor data. EmailContentsImp rebuilds the ladder's
 * email address book and email list from a packed byte block. Each of the other methods adds a
 * header mnemonic for one instruction family, followed by one mnemonic per operand. Header bytes
 * are read relative to programAddress plus offsetToInstCode, raw bytes are copied starting at
 * codeIndex, and both ref cursors are then advanced so the caller can continue with the next
 * instruction. Every operand read through plc.GetMnemonicOperand, which also reports how many
 * bytes that operand occupies, is passed through the symbol table's CheckAndAdd before it is
 * stored.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;

using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.HelperClasses;
using WindLDR.Globals.Enums;

using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;

using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using CommonClasses.DataClasses.PLCs.FunctionAreaSettings;
#endregion

namespace WindLDR.DataClasses.PLCs
{
    internal partial class ObmelioToMnemonicFormatFunctions
    {
        /// <summary>
        /// Handles the "EMALD" function
        /// </summary>
        /// <param name="instruction"></param>
        /// <param name="programAddress"></param>
        /// <param name="codeIndex"></param>
        /// <param name="offsetToInstCode"></param>
        /// <param name="machineCode"></param>
        /// <param name="ladder"></param>
        public static void EmailContentsImp(InstructionInfo instruction, ref int programAddress, ref int codeIndex,
            int offsetToInstCode, byte[] machineCode, ILadder ladder)
        {
            // Both collections are filled in place. Recipients are appended to the address book,
            // and emails are written into fixed slots of the email list by position, so that list
            // must already hold at least as many slots as the email count read below.
            var emailAddressBook = ladder.EmailAddressBook;
            var emails = ladder.Emails;
            // This word is read relative to programAddress and is used only at the end, where both
            // cursors advance by 4 plus twice its value.
            int totalBytesForEmailAddress = GlobalFunctions.MakeWord(machineCode[programAddress + 2], machineCode[programAddress + 3]);
            int totalBytesPerRec = GlobalFunctions.MakeWord(machineCode[programAddress + offsetToInstCode + 2],
                machineCode[programAddress + offsetToInstCode + 3]);
            // The word at offset 4..5 past the instruction code is the number of recipient records
            // parsed by the first loop.
            int totalBytesForEmail = GlobalFunctions.MakeWord(machineCode[programAddress + offsetToInstCode + 2 + 2],
                machineCode[programAddress + offsetToInstCode + 3 + 2]);

            // The cursor into the data block is relative to codeIndex. It starts past the
            // instruction bytes, four header bytes and two bytes per recipient record. For
            // example, MachineCodeSize 4 with 3 recipients starts reading at codeIndex + 14.
            int bytesImported = instruction.MachineCodeSize + 4 + totalBytesForEmail * 2;
            //Email address
            List<byte> contentList = new List<byte>();
            // Each recipient record starts with one category byte. Category 0 gives a direct
            // address, 1 gives a group, and any other value gives a data-register address.
            for (int index = 0; index < totalBytesForEmail; index++)
            {
                byte recipientCategory = machineCode[codeIndex + bytesImported];
                bytesImported = bytesImported + 1;
                IEmailRecipient eachRecipient = null;

                // Only the category byte decides the concrete type here. The name is filled in
                // further down, once the category-specific payload has been read.
                if (recipientCategory == 0)
                {
                    eachRecipient = new EmailAddressDirect(string.Empty, string.Empty);
                }
                else if (recipientCategory == 1)
                {
                    // A group record holds a member count byte followed by that many one-byte
                    // member indices.
                    eachRecipient = new EmailGroup(string.Empty, string.Empty);
                    byte totalRecipients = machineCode[codeIndex + bytesImported];
                    bytesImported = bytesImported + 1;

                    // Members are stored as decimal strings of their 1-based address book index
                    // for now. The second pass below replaces each one with the name of the
                    // recipient it points to, because a group may refer to recipients that appear
                    // later in the block.
                    for (int innerRecIndex = 0; innerRecIndex < totalRecipients; innerRecIndex++)
                    {
                        //Index in address book: from 1 to max # of address 
                        byte innerRecipient = machineCode[codeIndex + bytesImported];
                        bytesImported = bytesImported + 1;

                        eachRecipient.Add(innerRecipient.ToString());
                    }
                }
                else
                {
                    eachRecipient = new EmailAddressDataRegister(string.Empty, string.Empty);
                }

                // The branch goes by the Category property of the object just created, which is
                // why direct and group records both take the text path.
                if (eachRecipient.Category == EmailRecipientCategory.DirectEmail ||
                    eachRecipient.Category == EmailRecipientCategory.CircularGroup)
                {
                    // contentList is shared by every null-terminated read in this method, so it
                    // must be cleared before each one.
                    contentList.Clear();

                    int padBytes = 0;
                    // Reads bytes up to and including the first zero byte, and padBytes counts
                    // that terminator. For example, the bytes 'a', 'b', 0 give the name "ab" with
                    // padBytes 3, leaving the cursor just after the zero. If no zero byte is
                    // found, the read runs past the end of the array and throws.
                    while (true)
                    {
                        byte oneByte = machineCode[codeIndex + bytesImported + padBytes++];
                        if (oneByte == 0)
                        {
                            break;
                        }
                        else
                        {
                            contentList.Add(oneByte);
                        }
                    }

                    bytesImported = bytesImported + padBytes;

                    // Recipient names are always decoded as UTF-8, independent of the configured
                    // email character set used for bodies and attachments.
                    eachRecipient.Name = Encoding.UTF8.GetString(contentList.ToArray());
                }
                else
                {
                    // The register number is read with BitConverter, so its byte order follows the
                    // platform, not MakeWord. It is zero-padded to four digits, so the value 12
                    // becomes "D0012".
                    eachRecipient.Name = "D" + string.Format("{0:0000}", BitConverter.ToUInt16(machineCode, (codeIndex + bytesImported)));
                    // The cursor advances by four bytes in total here: the two bytes just read as
                    // the register number and the two bytes after them.
                    bytesImported = bytesImported + 2;
                    bytesImported = bytesImported + 2;
                }

                emailAddressBook.AddEmailRecipient(eachRecipient);
            }


            // Second pass over the whole address book, including any recipients that were in it
            // before this call. It swaps each group member's index string for the member's name.
            for (int index = 0; index < emailAddressBook.GetNumberOfEmailRecipients(); index++)
            {
                IEmailRecipient recipient = emailAddressBook.GetEmailRecipient(index);
                if (recipient.Category == EmailRecipientCategory.CircularGroup)
                {
                    for (int innerRecIndex = 0; innerRecIndex < recipient.GetNumberOfRecipients(); innerRecIndex++)
                    {
                        string memberOfGroupName = recipient.GetRecipient(innerRecIndex);
                        // int.Parse succeeds because every member string was produced from a byte
                        // above. Index 1 maps to the book's entry 0, so an index of 0 would ask
                        // for entry -1.
                        int memberOfgroupId = int.Parse(memberOfGroupName);
                        recipient.ReplaceRecipient(innerRecIndex, emailAddressBook.GetEmailRecipient(memberOfgroupId - 1).Name);
                    }
                }
            }

            //Email
            ushort totalEmails = GlobalFunctions.MakeWord(machineCode[codeIndex + bytesImported], machineCode[codeIndex + bytesImported + 1]);
            // The email count word is followed by one usage word per email.
            bytesImported = bytesImported + 2;

            // A usage word of 0 means that email slot has no data in the block. Such slots are
            // skipped and keep whatever the list already held.
            List<ushort> emailUsageList = new List<ushort>();
            for (int index = 0; index < totalEmails; index++)
            {
                emailUsageList.Add(GlobalFunctions.MakeWord(machineCode[codeIndex + bytesImported + index * 2], machineCode[codeIndex + bytesImported + index * 2 + 1]));
            }
            bytesImported = bytesImported + totalEmails * 2;

            // The ladder must also implement IProgramEditor, or the cast throws. The configured
            // character set name decodes body text, attachment text and encoded subjects, and
            // Encoding.GetEncoding throws for a name it does not recognise.
            string characterSetString = ((global::CommonInterfaces.IProgramEditor)ladder).GetPlc().GetFunctionAreaSettings().EmailCharacterSetString;
            Encoding useEncoder = Encoding.GetEncoding(characterSetString);
            for (int index = 0; index < totalEmails; index++)
            {
                // Only slots with a nonzero usage word have a record in the block, so the cursor
                // advances only for those slots.
                if (emailUsageList[index] != 0)
                {
                    IEmail email = new Email();

                    // To and Cc lists are each a count byte followed by 1-based address book
                    // indices, resolved the same way as group members.
                    byte numberOfToRec = machineCode[codeIndex + bytesImported];
                    bytesImported = bytesImported + 1;
                    for (int innerIndex = 0; innerIndex < numberOfToRec; innerIndex++)
                    {
                        byte singleRec = machineCode[codeIndex + bytesImported];
                        bytesImported = bytesImported + 1;
                        // The recipient object taken from the book is added directly, so a later
                        // change to that recipient is seen through this email too.
                        email.AddToRecipient(emailAddressBook.GetEmailRecipient(singleRec - 1));
                    }

                    byte numberOfCcRec = machineCode[codeIndex + bytesImported];
                    bytesImported = bytesImported + 1;
                    for (int innerIndex = 0; innerIndex < numberOfCcRec; innerIndex++)
                    {
                        byte singleRec = machineCode[codeIndex + bytesImported];
                        bytesImported = bytesImported + 1;
                        email.AddCcRecipient(emailAddressBook.GetEmailRecipient(singleRec - 1));
                    }

                    // Subject segments begin with a type byte, and bit 0x10 marks a
                    // null-terminated text segment. Each text segment replaces the subject, so the
                    // last one wins. A segment without that bit consumes only its type byte here.
                    byte numberOfSubjectChar = machineCode[codeIndex + bytesImported];
                    bytesImported++;
                    string subject = string.Empty;
                    for (int innerIndex = 0; innerIndex < numberOfSubjectChar; innerIndex++)
                    {
                        byte currentByte = machineCode[codeIndex + bytesImported];
                        bytesImported++;
                        if ((currentByte & 0x10) == 0x10) //1 is text, 0 is DR
                        {
                            contentList.Clear();
                            int padBytes = 0;
                            while (true)
                            {
                                byte oneByte = machineCode[codeIndex + bytesImported + padBytes++];
                                if (oneByte == 0)
                                {
                                    break;
                                }
                                else
                                {
                                    contentList.Add(oneByte);
                                }
                            }

                            bytesImported = bytesImported + padBytes;

                            subject = Encoding.UTF8.GetString(contentList.ToArray());

                            // When the settings require an encoded subject, the stored text is a
                            // wrapped Base64 string. The method drops 2 + charset name length + 3
                            // leading characters and 2 trailing ones, then decodes the remainder
                            // with the configured encoder. For the charset name "utf-8" that
                            // removes 10 leading characters. A shorter subject makes Substring
                            // throw, and invalid Base64 makes FromBase64String throw.
                            if (((global::CommonInterfaces.IProgramEditor)ladder).GetPlc().GetFunctionAreaSettings().IsEncodingEmailSubjectRequired())
                            {
                                int startPos = 2 + characterSetString.Length + 3;
                                int endPos = 2;

                                subject = subject.Substring(startPos, subject.Length - startPos - endPos);
                                byte[] fromBase64String = Convert.FromBase64String(subject);
                                subject = useEncoder.GetString(fromBase64String);
                            }
                        }
                    }
                    email.Subject = subject;

                    //Body
                    byte numberOfBodyChar = machineCode[codeIndex + bytesImported];
                    bytesImported = bytesImported + 1;
                    StringBuilder bodyContent = new StringBuilder();
                    for (int innerIndex = 0; innerIndex < numberOfBodyChar; innerIndex++)
                    {
                        contentList.Clear();
                        byte currentByte = machineCode[codeIndex + bytesImported];
                        bytesImported = bytesImported + 1;
                        if ((currentByte & 0x10) == 0x10) //1 is text, 0 is DR
                        {
                            int padBytes = 0;
                            while (true)
                            {
                                byte oneByte = machineCode[codeIndex + bytesImported + padBytes++];
                                if (oneByte == 0)
                                {
                                    break;
                                }
                                else
                                {
                                    contentList.Add(oneByte);
                                }
                            }

                            bytesImported = bytesImported + padBytes;

                            // Unlike the subject's raw read, body text is decoded with the
                            // configured character set.
                            bodyContent.Append(useEncoder.GetString(contentList.ToArray()));
                        }
                        else
                        {
                            // With bit 0x10 clear, the low five bits select the data type: 1
                            // through 5 map to Word, Integer, DoubleWord, Long and Float. Any
                            // other value keeps the Word default.
                            int dataType = currentByte & 0x1F;
                            EnumEmailTextDataType dataTypeTR = EnumEmailTextDataType.Word; ;
                            EnumEmailTextDRConversionType DRConversion = EnumEmailTextDRConversionType.HEX;
                            switch (dataType)
                            {
                                case 1: dataTypeTR = EnumEmailTextDataType.Word; break;
                                case 2: dataTypeTR = EnumEmailTextDataType.Integer; break;
                                case 3: dataTypeTR = EnumEmailTextDataType.DoubleWord; break;
                                case 4: dataTypeTR = EnumEmailTextDataType.Long; break;
                                case 5: dataTypeTR = EnumEmailTextDataType.Float; break;
                            }

                            // The format byte that follows is split differently per type, and
                            // digitPosition keeps 7 unless the type is Float.
                            currentByte = machineCode[codeIndex + bytesImported];
                            bytesImported = bytesImported + 1;
                            int decimalPosition = 0;
                            int digitPosition = 7;

                            // For Word and DoubleWord, the high nibble picks the conversion (0x80
                            // is BCD, anything else HEX) and the low nibble is the decimal
                            // position. For example, 0x83 gives BCD with decimal position 3.
                            if (dataTypeTR == EnumEmailTextDataType.Word || dataTypeTR == EnumEmailTextDataType.DoubleWord) //Word and Double Word
                            {
                                int storeDRConversion = currentByte & 240;
                                decimalPosition = currentByte & 15;
                                switch (storeDRConversion)
                                {
                                    case 0x80: DRConversion = EnumEmailTextDRConversionType.BCD; break;
                                    case 0xC0: DRConversion = EnumEmailTextDRConversionType.HEX; break;
                                    default:
                                        DRConversion = EnumEmailTextDRConversionType.HEX;
                                        break;
                                }
                            }
                            else if (dataTypeTR == EnumEmailTextDataType.Integer || dataTypeTR == EnumEmailTextDataType.Long) //Integer and Long
                            {
                                // Integer and Long use the whole format byte as the decimal
                                // position.
                                decimalPosition = currentByte;
                            }
                            else //Float
                            {
                                // Float packs the digit position in the top three bits and the
                                // decimal position in the low five. For example, 0xA4 gives digit
                                // position 5 and decimal position 4.
                                digitPosition = currentByte >> 5;
                                decimalPosition = currentByte & 31;
                                //Just put here for Float
                            }
                            int Id = GlobalFunctions.MakeWord(machineCode[codeIndex + bytesImported],
                                machineCode[codeIndex + bytesImported + 1]);
                            bytesImported = bytesImported + 2;

                            // Formatting with "0000" and parsing back strips the padding, so Id 12
                            // becomes "D12" before the allocation-number formatter sees it.
                            string operandName =
                                GlobalFunctions.ConvertStringIntoAllocationNumberFormat("D" + Convert.ToInt32(Id.ToString("0000")).ToString());

                            IEmbededDataBlock dataBlock = new EmbededDataBlock(operandName, dataTypeTR, decimalPosition, digitPosition, DRConversion);
                            email.AddEmbededDataBlock(dataBlock);

                            // The placeholder is the operand name followed by the data type enum
                            // value cast to a char, in parentheses. StartPos and EndPos mark its
                            // span in the body. For example, a body already 7 characters long and
                            // a 9-character placeholder give StartPos 7 and EndPos 16.
                            string textBlock = operandName + "(" + ((char)dataTypeTR).ToString() + ")";
                            dataBlock.StartPos = bodyContent.Length;
                            dataBlock.EndPos = dataBlock.StartPos + textBlock.Length;
                            bodyContent.Append(textBlock);
                        }
                    }
                    email.Body = bodyContent.ToString();

                    //Has Attachment
                    byte hasAttachment = machineCode[codeIndex + bytesImported];
                    bytesImported = bytesImported + 1;
                    // Any nonzero byte counts as having an attachment.
                    email.IsEmailHasAttachment = Convert.ToBoolean(hasAttachment);

                    if (email.IsEmailHasAttachment)
                    {
                        email.EmailAttachment = new global::CommonClasses.DataClasses.PLCs.FunctionAreaSettings.EmailAttachments() as IEmailAttachments;

                        // The attachment starts with a length byte and exactly that many name
                        // bytes, with no terminator. A length of 0 reads no name bytes.
                        int totalBytes = Convert.ToInt32(machineCode[codeIndex + bytesImported]);
                        bytesImported = bytesImported + 1;

                        int padBytes = 0;
                        List<byte> listOfBytes = new List<byte>();
                        while (totalBytes != padBytes)
                        {
                            byte oneByte = machineCode[codeIndex + bytesImported + padBytes++];
                            listOfBytes.Add(oneByte);
                        }
                        bytesImported = bytesImported + padBytes;
                        string fileName = useEncoder.GetString(listOfBytes.ToArray());

                        // One byte after the name is skipped before the column and row counts are
                        // read.
                        bytesImported++;
                        email.EmailAttachment.Columns = Convert.ToInt32(machineCode[codeIndex + bytesImported]);
                        bytesImported++;
                        email.EmailAttachment.Rows = Convert.ToInt32(machineCode[codeIndex + bytesImported]);
                        bytesImported++;

                        // The cell count word is consumed to keep the cursor aligned. The loops
                        // below use Rows × Columns instead.
                        int totalTableCells = GlobalFunctions.MakeWord(machineCode[codeIndex + bytesImported],
                            machineCode[codeIndex + bytesImported + 1]);
                        bytesImported = bytesImported + 2;

                        // Cells are read row by row. Each cell is keyed "row,col", so row 1,
                        // column 2 is stored under "1,2".
                        for (int radIndex = 0; radIndex < email.EmailAttachment.Rows; radIndex++)
                        {
                            for (int colIndex = 0; colIndex < email.EmailAttachment.Columns; colIndex++)
                            {
                                int dataTypeOfAttachment = Convert.ToInt32(machineCode[codeIndex + bytesImported]);
                                bytesImported++;
                                // Bit 0x80 of the cell type byte is ignored. Type 16 is a
                                // null-terminated text cell, and 33 to 37 are register cells. Any
                                // other value consumes only the type byte and adds nothing for
                                // that cell.
                                dataTypeOfAttachment = dataTypeOfAttachment & 0x7F;
                                switch (dataTypeOfAttachment)
                                {

                                    case 16:
                                        {//String non default
                                            padBytes = 0;

                                            List<byte> listOfAttachmentBytes = new List<byte>();
                                            while (true)
                                            {
                                                byte oneByte = machineCode[codeIndex + bytesImported + padBytes++];
                                                if (oneByte == 0)
                                                {
                                                    break;
                                                }
                                                else
                                                {
                                                    listOfAttachmentBytes.Add(oneByte);
                                                }
                                            }
                                            bytesImported = bytesImported + padBytes;
                                            string text = useEncoder.GetString(listOfAttachmentBytes.ToArray());
                                            string str = string.Format("{0},{1}", radIndex, colIndex);

                                            email.EmailAttachment.ListOfTextBlocks.Add(str, text);
                                            break;
                                        }
                                    case 33: //Word
                                    case 34: //Integer
                                    case 35: //Double Word
                                    case 36: //Long
                                    case 37: //Float
                                        string dataBlockKey = string.Format("{0},{1}", radIndex, colIndex);

                                        EnumEmailTextDataType dataTypeTR = EnumEmailTextDataType.Word;
                                        EnumEmailTextDRConversionType DRConversion = EnumEmailTextDRConversionType.HEX;

                                        int decimalPosition = 0;
                                        // The low five bits of 33 to 37 give 1 to 5, the same data
                                        // type numbering as in the body.
                                        int dataType = dataTypeOfAttachment & 0x1F;
                                        switch (dataType)
                                        {
                                            case 1: dataTypeTR = EnumEmailTextDataType.Word; break;
                                            case 2: dataTypeTR = EnumEmailTextDataType.Integer; break;
                                            case 3: dataTypeTR = EnumEmailTextDataType.DoubleWord; break;
                                            case 4: dataTypeTR = EnumEmailTextDataType.Long; break;
                                            case 5: dataTypeTR = EnumEmailTextDataType.Float; break;
                                        }

                                        int tempCurrentByte = Convert.ToInt32(machineCode[codeIndex + bytesImported]);
                                        bytesImported++;
                                        if (dataTypeTR == EnumEmailTextDataType.Word //Word
                                            || dataTypeTR == EnumEmailTextDataType.DoubleWord) //Long Word
                                        {
                                            // Only the high nibble is used here, for the BCD or
                                            // HEX choice. Unlike the body path, the low nibble is
                                            // discarded.
                                            tempCurrentByte = tempCurrentByte & 0xF0;
                                            switch (tempCurrentByte)
                                            {
                                                case 0x80: DRConversion = EnumEmailTextDRConversionType.BCD; break;

                                                case 0xC0: DRConversion = EnumEmailTextDRConversionType.HEX; break;
                                                default:
                                                    DRConversion = EnumEmailTextDRConversionType.HEX;
                                                    break;
                                            }
                                        }
                                        else if (dataTypeTR == EnumEmailTextDataType.Integer || dataTypeTR == EnumEmailTextDataType.Long) //Integer)
                                        {
                                            //Just put here for Integer and Long, nothing to do :)
                                        }
                                        else //Float)
                                        {
                                            // For Float, the top three bits of the format byte are
                                            // kept. They are passed as the fourth constructor
                                            // argument, after a fixed 1, which is the position the
                                            // body path fills with digitPosition.
                                            decimalPosition = tempCurrentByte >> 5;
                                            //Just put here for Float
                                        }

                                        int id = GlobalFunctions.MakeWord(machineCode[codeIndex + bytesImported],
                                            machineCode[codeIndex + bytesImported + 1]);
                                        bytesImported = bytesImported + 2;

                                        IEmbededDataBlock eachEmailDB = new EmbededDataBlock(GlobalFunctions.ConvertStringIntoAllocationNumberFormat("D" + Convert.ToInt32(id.ToString("0000")).ToString()), dataTypeTR, 1, decimalPosition, DRConversion);

                                        email.EmailAttachment.ListOfDataBlocks.Add(dataBlockKey, eachEmailDB);
                                        break;
                                }
                            }
                        }
                    }

                    // The slot index matches the email's position in the usage list, so empty
                    // slots keep their gaps.
                    emails.EmailList[index] = email;

                    // A slot is marked configured only when subject and body are both non-empty
                    // and there is at least one To or Cc recipient. Otherwise it falls through and
                    // is marked not configured.
                    if (!string.IsNullOrEmpty(email.Subject) && !string.IsNullOrEmpty(email.Body))
                    {
                        if (!email.GetNumberOfToRecipients().Equals(0) || !email.GetNumberOfCcRecipients().Equals(0))
                        {
                            emails.IsConfigured[index] = true;
                            continue;
                        }
                    }

                    emails.IsConfigured[index] = false;
                }
            }

            // Both cursors advance by the same amount, taken from the header word read at the
            // start, not from how far the parse actually read.
            programAddress = programAddress + (4 + totalBytesForEmailAddress * 2);
            codeIndex = codeIndex + (4 + totalBytesForEmailAddress * 2);
        }

        /// <summary>
        /// Read MC code for PID family function codes and convert to mnemonic format.
        /// </summary>
        /// <param name="mnemonicList"> </param>
        /// <param name="instruction"> function code instruction index in list</param>
        /// <param name="programAddress"> current program address</param>
        /// <param name="codeIndex"> current code index</param>
        /// <param name="offsetToInstCode"> offset to function code</param>
        /// <param name="machineCode"> byte array of block of code</param>
        /// <param name="plc"></param>
        public static void PidImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            // bytesImported totals the bytes of the header and every operand, and is applied to
            // programAddress at the end. codeIndex instead advances as each piece is copied.
            int bytesImported = 0;

            // The byte after the instruction code supplies the flags used below. Bit 0x80 picks
            // the FC5A range text, bit 0x40 picks the operand read mode on non-FC4A models, and
            // the low six bits give the FC5A register data.
            byte ucTemp8 = machineCode[programAddress + offsetToInstCode + 1];

            string operandText = string.Empty;
            string registerData = String.Empty;

            IMnemonic mnemonic;
            // On FC5A the header operand is a range string, registered as a CO symbol if none
            // exists yet. It skips CheckAndAdd and goes through an explicit Find and Add with that
            // symbol type.
            if (plc.IsFc5a())
            {
                if ((ucTemp8 & 0x80) != 0)
                {
                    operandText = "0-50000";
                }
                else
                {
                    operandText = "0-4095";
                }

                // For example, a flag byte of 0xC5 gives operand text "0-50000" and register data
                // "5".
                registerData = Convert.ToString(ucTemp8 & 0x3F);

                ISymbol targetOldSymbol = plc.SymbolTable.Find(operandText, EnumOperandFieldType.CO, false);
                if(targetOldSymbol == null)
                {
                    targetOldSymbol = new WindLDR.TagManager.Symbol(operandText, string.Empty, operandText, true);
                    targetOldSymbol.SetSymbolType(EnumOperandFieldType.CO);
                    plc.SymbolTable.Add(targetOldSymbol);
                }
            }
            else
            {
                // On other models the header operand is the empty string, passed through
                // CheckAndAdd unchanged in form.
                operandText = plc.SymbolTable.CheckAndAdd(operandText);
            }

            mnemonic = new Mnemonic(new System.Drawing.Point(programAddress, 0), instruction.OperatorName, operandText);
            // The header mnemonic stores a copy of the instruction's own machine code bytes, taken
            // from codeIndex.
            for (int bytesIndex = 0; bytesIndex < instruction.MachineCodeSize; bytesIndex++)
            {
                mnemonic.SetMachineCode(bytesIndex, machineCode[codeIndex + bytesIndex]);
            }
            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonic.SetRegisterData(registerData);

            mnemonicList.AddMnemonic(mnemonic);
            bytesImported = bytesImported + instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize;

            // Each operand goes at the next X position after the header, and GetMnemonicOperand
            // reports its byte length through operandInt. For example, a 4-byte header with two
            // 3-byte operands advances both cursors by 10.
            for (int i = 0; i < instruction.NumberOfOperands; i++)
            {
                int operandInt = 0;
                string mnemonicOperand;
                // FC4A always uses the last argument 16. Other models use 0 when flag bit 0x40 is
                // set and 16 otherwise.
                if (plc.IsFc4a())
                {
                    mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandInt, 16);
                }
                else if ((ucTemp8 & 0x40) == 0x40)
                {
                    mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandInt, 0);
                }
                else
                {
                    mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandInt, 16);
                }
                mnemonicOperand = plc.SymbolTable.CheckAndAdd(mnemonicOperand);

                mnemonic = new Mnemonic(new System.Drawing.Point(programAddress + i + 1, 0), string.Empty, mnemonicOperand);
                for (int bytesIndex = 0; bytesIndex < operandInt; bytesIndex++)
                {
                    mnemonic.SetMachineCode(bytesIndex, machineCode[codeIndex + bytesIndex]);
                }
                mnemonic.MachineCodeBytes = (short)operandInt;

                mnemonicList.AddMnemonic(mnemonic);
                bytesImported = bytesImported + operandInt;
                codeIndex = codeIndex + operandInt;
            }
            programAddress = programAddress + bytesImported;
        } 



        /// <summary>
        /// Read MC code for AVRG and convert to mnemonic format.
        /// </summary>
        /// <param name="mnemonicList"> </param>
        /// <param name="instruction"></param>
        /// <param name="programAddress"></param>
        /// <param name="codeIndex"></param>
        /// <param name="offsetToInstCode"></param>
        /// <param name="machineCode"></param>
        /// <param name="plc"></param>
        public static void AvrgImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            // Same cursor handling as PidImp: codeIndex moves piece by piece, and programAddress
            // moves once by the total at the end.
            int bytesImported = 0;

            string operandText = string.Empty;

            // On FC5A and FT1A, the register data is the decimal value of the byte at the
            // instruction code offset itself, not the byte after it. Other models store an empty
            // string.
            if (plc.IsFc5a() || plc.IsFT1A())
            {
                operandText = Convert.ToString(machineCode[programAddress + offsetToInstCode]);
            }

            // The header mnemonic is built without operand text. All operands below use the last
            // argument 0.
            IMnemonic mnemonic = new Mnemonic(new System.Drawing.Point(programAddress, 0), instruction.OperatorName);
            for (int bytesIndex = 0; bytesIndex < instruction.MachineCodeSize; bytesIndex++)
            {
                mnemonic.SetMachineCode(bytesIndex, machineCode[codeIndex + bytesIndex]);
            }
            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonic.SetRegisterData(operandText);

            mnemonicList.AddMnemonic(mnemonic);
            bytesImported = bytesImported + instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize;

            for (int i = 0; i < instruction.NumberOfOperands; i++)
            {
                int operandInt = 0;
                string mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandInt, 0);
                mnemonicOperand = plc.SymbolTable.CheckAndAdd(mnemonicOperand);

                mnemonic = new Mnemonic(new System.Drawing.Point(programAddress + i + 1, 0), string.Empty, mnemonicOperand);
                for (int bytesIndex = 0; bytesIndex < operandInt; bytesIndex++)
                {
                    mnemonic.SetMachineCode(bytesIndex, machineCode[codeIndex + bytesIndex]);
                }
                mnemonic.MachineCodeBytes = (short)operandInt;

                mnemonicList.AddMnemonic(mnemonic);
                bytesImported = bytesImported + operandInt;
                codeIndex = codeIndex + operandInt;
            }
            programAddress = programAddress + bytesImported;
        }

        /// <summary>
        /// Read MC code for CVXTY and convert to mnemonic format.  Note that the CVXTY family of function codes are grouped together.
        /// </summary>
        /// <param name="mnemonicList"> </param>
        /// <param name="instruction"> function code instruction index in list</param>
        /// <param name="programAddress">current program address</param>
        /// <param name="codeIndex">current code index</param>
        /// <param name="offsetToInstCode">offset to function code</param>
        /// <param name="machineCode"> byte array of block of code</param>
        /// <param name="plc"></param>
        public static void CvxtyImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int bytesImported = 0;

            // The byte after the instruction code is used only to choose how operand 1 is read. It
            // is not stored on the mnemonic.
            byte registerData = machineCode[programAddress + offsetToInstCode + 1];

            IMnemonic mnemonic = new Mnemonic(new System.Drawing.Point(programAddress, 0), instruction.OperatorName);
            for (int bytesIndex = 0; bytesIndex < instruction.MachineCodeSize; bytesIndex++)
            {
                mnemonic.SetMachineCode(bytesIndex, machineCode[codeIndex + bytesIndex]);
            }
            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;

            mnemonicList.AddMnemonic(mnemonic);
            bytesImported = bytesImported + instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize;

            for (int i = 0; i < instruction.NumberOfOperands; i++)
            {
                int operandInt = 0;
                string mnemonicOperand;
                // Operands of CVXLF are all read with argument 0.
                if (instruction.OperatorID == 1135) //CVXLF
                {
                    mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandInt, 0);
                }
                else if (i == 1)
                {
                    if ((registerData & 0x0F0) == 0x00)
                    {
                        mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandInt, 0x10);
                    }
                    else if ((registerData & 0x0F0) == 0x10)
                    {
                        mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandInt, 0x00);
                    }
                    else
                    {
                        mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandInt, registerData & 0xF0);
                    }
                }
                else
                {
                    mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandInt, 0x10);
                }
                mnemonicOperand = plc.SymbolTable.CheckAndAdd(mnemonicOperand);

                mnemonic = new Mnemonic(new System.Drawing.Point(programAddress + i + 1, 0), string.Empty, mnemonicOperand);
                for (int bytesIndex = 0; bytesIndex < operandInt; bytesIndex++)
                {
                    mnemonic.SetMachineCode(bytesIndex, machineCode[codeIndex + bytesIndex]);
                }
                mnemonic.MachineCodeBytes = (short)operandInt;

                mnemonicList.AddMnemonic(mnemonic);
                bytesImported = bytesImported + operandInt;
                codeIndex = codeIndex + operandInt;
            }
            programAddress = programAddress + bytesImported;
        }

        /// <summary>
        /// Read MC code for DISP family function codes and convert to mnemonic format.  Note that the DISP family of function codes are grouped together.
        /// </summary>
        /// <param name="mnemonicList"> </param>
        /// <param name="instruction"> function code instruction index in list instruction</param>
        /// <param name="programAddress">current program address programAddress</param>
        /// <param name="codeIndex">current code index codeIndex</param>
        /// <param name="offsetToInstCode">offset to function code offsetToInstCode</param>
        /// <param name="machineCode"> byte array of block of code machineCode</param>
        /// <param name="plc"></param>
        public static void DispImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            // Both this method and DgrdImp put the high nibble of the byte after the instruction
            // code into register data on FC5A and FT1A, so 0x3A gives "3".
            int bytesImported = 0;
            string registerDataText = string.Empty;
            if (plc.IsFc5a() || plc.IsFT1A())
            {
                registerDataText = Convert.ToString((machineCode[programAddress + offsetToInstCode + 1] >> 4) & 0x0F);
            }

            // In the byte three past the instruction code, bit 0x08 selects BIN or BCD and the low
            // three bits are appended. For example, 0x0B gives "BIN3" and 0x03 gives "BCD3".
            byte functionCode = machineCode[programAddress + offsetToInstCode + 3];
            string operandText;
            if ((functionCode & 0x08) > 0) // Check BCD or BIN mode
            {
                operandText = "BIN" + (functionCode & 0x07);
            }
            else
            {
                operandText = "BCD" + (functionCode & 0x07);
            }

            operandText = plc.SymbolTable.CheckAndAdd(operandText);

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, operandText);
            for (int bytesIndex = 0; bytesIndex < instruction.MachineCodeSize; bytesIndex++)
            {
                mnemonic.SetMachineCode(bytesIndex, machineCode[codeIndex + bytesIndex]);
            }
            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonic.SetRegisterData(registerDataText);

            mnemonicList.AddMnemonic(mnemonic);
            bytesImported = bytesImported + instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize;

            // One fewer operand is read from the code than NumberOfOperands, because the last
            // operand is built from the function code bits below. A count of 0 or 1 reads none.
            for (int i = 0; i < instruction.NumberOfOperands - 1; i++)
            {
                int operandInt = 0;
                string mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandInt, 0);
                mnemonicOperand = plc.SymbolTable.CheckAndAdd(mnemonicOperand);

                mnemonic = new Mnemonic(new Point(programAddress + i + 1, 0), string.Empty, mnemonicOperand);
                for (int bytesIndex = 0; bytesIndex < operandInt; bytesIndex++)
                {
                    mnemonic.SetMachineCode((byte)bytesIndex, machineCode[codeIndex + bytesIndex]);
                }
                mnemonic.MachineCodeBytes = (short)operandInt;

                mnemonicList.AddMnemonic(mnemonic);
                bytesImported = bytesImported + operandInt;
                codeIndex = codeIndex + operandInt;
            }

            // Bits 0x20 and 0x10 of the function code each become H or L, separated by three
            // spaces. For example, 0x2B gives "H   L".
            operandText = string.Format("{0}   {1}", ((functionCode & 0x20) > 0) ? 'H' : 'L', ((functionCode & 0x10) > 0) ? 'H' : 'L');
            operandText = plc.SymbolTable.CheckAndAdd(operandText);

            // This trailing operand always sits at X = programAddress + 2 and has no machine code
            // bytes, so it adds nothing to the byte totals.
            mnemonic = new Mnemonic(new Point(programAddress + 2, 0), string.Empty, operandText);
            mnemonic.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(mnemonic);

            programAddress = programAddress + bytesImported;
        }

        /// <summary>
        /// Read MC code for DGRD family function codes and convert to mnemonic format.  Note that the DGRD family of 
        /// function codes are grouped together.
        /// </summary>
        /// <param name="mnemonicList"> </param>
        /// <param name="instruction"> function code instruction index in list instruction</param>
        /// <param name="programAddress">current program address programAddress</param>
        /// <param name="codeIndex">current code index codeIndex</param>
        /// <param name="offsetToInstCode">offset to function code offsetToInstCode</param>
        /// <param name="machineCode"> byte array of block of code machineCode</param>
        /// <param name="plc"></param>
        public static void DgrdImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int bytesImported = 0;
            string operandText = string.Empty;
            if (plc.IsFc5a() || plc.IsFT1A())
            {
                operandText = Convert.ToString((machineCode[programAddress + offsetToInstCode + 1] >> 4) & 0x0F);
            }

            // The header operand is decoded from the byte three past the instruction code exactly
            // as in DispImp, but no trailing H/L operand is added here.
            byte functionCode = machineCode[programAddress + offsetToInstCode + 3];
            string mnemonicOperand;
            if ((functionCode & 0x08) > 0) // Check BCD or BIN mode
            {
                mnemonicOperand = "BIN" + (functionCode & 0x07);
            }
            else
            {
                mnemonicOperand = "BCD" + (functionCode & 0x07);
            }
            mnemonicOperand = plc.SymbolTable.CheckAndAdd(mnemonicOperand);

            IMnemonic mnemonic = new Mnemonic(new System.Drawing.Point(programAddress, 0), instruction.OperatorName, mnemonicOperand);
            for (int bytesIndex = 0; bytesIndex < instruction.MachineCodeSize; bytesIndex++)
            {
                mnemonic.SetMachineCode(bytesIndex, machineCode[codeIndex + bytesIndex]);
            }
            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonic.SetRegisterData(operandText);

            mnemonicList.AddMnemonic(mnemonic);
            bytesImported = bytesImported + instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize;

            // As in DispImp, only NumberOfOperands - 1 operands are read from the code.
            for (int i = 0; i < instruction.NumberOfOperands - 1; i++)
            {
                int operandInt = 0;
                mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandInt, 0);
                mnemonicOperand = plc.SymbolTable.CheckAndAdd(mnemonicOperand);

                mnemonic = new Mnemonic(new System.Drawing.Point(programAddress + i + 1, 0), string.Empty, mnemonicOperand);
                for (int bytesIndex = 0; bytesIndex < operandInt; bytesIndex++)
                {
                    mnemonic.SetMachineCode((byte)bytesIndex, machineCode[codeIndex + bytesIndex]);
                }
                mnemonic.MachineCodeBytes = (short)operandInt;
                mnemonicList.AddMnemonic(mnemonic);
                bytesImported = bytesImported + operandInt;
                codeIndex = codeIndex + operandInt;
            }
            programAddress = programAddress + bytesImported;
        }

        /// <summary>
        /// Read MC code for LABEL family function codes and convert to mnemonic format.  Note that the LABEL family
        ///  of function codes are grouped together.
        /// </summary>
        /// <param name="mnemonicList"> </param>
        /// <param name="instruction"> function code instruction index in list instruction</param>
        /// <param name="programAddress">current program address programAddress</param>
        /// <param name="codeIndex">current code index codeIndex</param>
        /// <param name="offsetToInstCode">offset to function code offsetToInstCode</param>
        /// <param name="machineCode"> byte array of block of code machineCode</param>
        /// <param name="plc"></param>
        public static void LabelImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int bytesImported = 0;
            // The byte three past the instruction code is the label number, written in decimal as
            // the header operand.
            byte functionCode = machineCode[programAddress + offsetToInstCode + 3];

            string operandText = string.Format("{0}", (int)functionCode);
            operandText = plc.SymbolTable.CheckAndAdd(operandText);

            // For JGAPt, a Pointer-type symbol with the operand's name is created if the table has
            // none, so it is found as a pointer later.
            if (instruction.OperatorID == 1267) // JGAPt type
            {
                ISymbol previousSymbol = plc.SymbolTable.Find(operandText, EnumOperandFieldType.Pointer, false);

                if (previousSymbol == null)
                {
                    previousSymbol = new WindLDR.TagManager.Symbol(operandText, string.Empty, operandText, true);
                    previousSymbol.SetSymbolType(EnumOperandFieldType.Pointer);
                    plc.SymbolTable.Add(previousSymbol);
                }
            }

            IMnemonic mnemonic = new Mnemonic(new System.Drawing.Point(programAddress, 0), instruction.OperatorName, operandText);
            for (int bytesIndex = 0; bytesIndex < instruction.MachineCodeSize; bytesIndex++)
            {
                mnemonic.SetMachineCode(bytesIndex, machineCode[codeIndex + bytesIndex]);
            }
            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;

            mnemonicList.AddMnemonic(mnemonic);
            bytesImported = bytesImported + instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize;

            // The remaining NumberOfOperands - 1 operands are read with argument 0.
            for (int i = 0; i < instruction.NumberOfOperands - 1; i++)
            {
                int operandInt = 0;
                string mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandInt, 0);
                mnemonicOperand = plc.SymbolTable.CheckAndAdd(mnemonicOperand);

                mnemonic = new Mnemonic(new System.Drawing.Point(programAddress + i + 1, 0), string.Empty, mnemonicOperand);
                for (int bytesIndex = 0; bytesIndex < operandInt; bytesIndex++)
                {
                    mnemonic.SetMachineCode(bytesIndex, machineCode[codeIndex + bytesIndex]);
                }
                mnemonic.MachineCodeBytes = (short)operandInt;

                mnemonicList.AddMnemonic(mnemonic);
                bytesImported = bytesImported + operandInt;
                codeIndex = codeIndex + operandInt;
            }
            programAddress = programAddress + bytesImported;
        }

        /// <summary>
        /// Read MC code for WKTBL family function codes and convert to mnemonic format.
        /// </summary>
        /// <param name="mnemonicList"> </param>
        /// <param name="instruction"> function code instruction index in list</param>
        /// <param name="programAddress"> current program address</param>
        /// <param name="codeIndex">current code index</param>
        /// <param name="offsetToInstCode">offset to function code</param>
        /// <param name="machineCode"> byte array of block of code</param>
        /// <param name="plc"></param>
        public static void WktblImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int bytesImported = 0;

            // The byte three past the instruction code gives how many record operands follow. A
            // count of 0 emits only the header, and the held-back INSTptbl operand if there is
            // one.
            byte numberOfRecords = machineCode[programAddress + offsetToInstCode + 3];

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);
            for (int bytesIndex = 0; bytesIndex < instruction.MachineCodeSize; bytesIndex++)
            {
                mnemonic.SetMachineCode(bytesIndex, machineCode[codeIndex + bytesIndex]);
            }
            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;

            mnemonicList.AddMnemonic(mnemonic);
            bytesImported = bytesImported + instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize;

            // The held-back operand starts as an empty mnemonic. It is filled and added only for
            // INSTptbl.
            IMnemonic tempMnemonic = new Mnemonic();
            // For INSTptbl, the first operand's bytes come right after the header. It is read with
            // the flag byte's high nibble as argument, but added to the list only after all
            // records.
            if (instruction.OperatorID == 1097) //INSTptbl
            {
                int operandInt = 0;
                byte registerData = machineCode[programAddress + offsetToInstCode + 1];
                string mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandInt, registerData & 0xF0);
                mnemonicOperand = plc.SymbolTable.CheckAndAdd(mnemonicOperand);

                tempMnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, mnemonicOperand);
                for (int bytesIndex = 0; bytesIndex < operandInt; bytesIndex++)
                {
                    tempMnemonic.SetMachineCode(bytesIndex, machineCode[codeIndex + bytesIndex]);
                }
                tempMnemonic.MachineCodeBytes = (short)operandInt;
                bytesImported = bytesImported + operandInt;
                codeIndex = codeIndex + operandInt;
            }

            // Every record mnemonic uses X = programAddress. INSTptbl records use the same
            // high-nibble argument as its first operand, and all other operators use 0.
            for (int i = 0; i < numberOfRecords; i++)
            {
                int operandInt = 0;
                string mnemonicOperand;
                if (instruction.OperatorID == 1097) //INSTptbl
                {
                    byte registerData = machineCode[programAddress + offsetToInstCode + 1];
                    mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandInt, registerData & 0xF0);
                }
                else
                {
                    mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandInt, 0);
                }
                mnemonicOperand = plc.SymbolTable.CheckAndAdd(mnemonicOperand);

                mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, mnemonicOperand);
                for (int bytesIndex = 0; bytesIndex < operandInt; bytesIndex++)
                {
                    mnemonic.SetMachineCode((byte)bytesIndex, machineCode[codeIndex + bytesIndex]);
                }
                mnemonic.MachineCodeBytes = (short)operandInt;

                mnemonicList.AddMnemonic(mnemonic);
                bytesImported = bytesImported + operandInt;
                codeIndex = codeIndex + operandInt;
            }

            // Adding the held-back operand last puts it after the records in the list, even though
            // its bytes came before them in the code.
            if (instruction.OperatorID == 1097) //INSTptbl
            {
                mnemonicList.AddMnemonic(tempMnemonic);
            }
            programAddress = programAddress + bytesImported;
        }
    }
}
