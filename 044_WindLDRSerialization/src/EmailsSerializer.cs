/*
 * Reads and writes a binary section holding a list of emails through BinaryReader and BinaryWriter
 * on a caller-owned FileStream. For each email the section holds the To names, the CC names, the
 * subject, the body as tagged "Characters" or "DataRegister" elements, and then attachment data.
 * WriteEmails emits these in the same order ReadEmailAddressBook consumes them, so the two must
 * change together. On read, recipient names are resolved against the address book of the ladder
 * field set by the two-argument constructor, not the ladder parameter. Attachment data is read
 * only when fileVersion is at least 171, but it is always written.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;


namespace WindLDR.Serialization
{
    class EmailsSerializer
    {
        /// <summary>
        /// Source of the address book searched by GetEmailAddress; it is set only by the
        /// two-argument constructor, so reading an email with recipients needs that constructor.
        /// </summary>
        private ILadder ladder;
        /// <summary>
        /// Gates the attachment fields on read; with the default of 11, which is below 171, the
        /// parameterless constructor never reads attachments.
        /// </summary>
        private int fileVersion = 11;

        public EmailsSerializer()
        {
        }

        public EmailsSerializer(ILadder ladder, int fileVersion)
        {
            this.ladder = ladder;
            this.fileVersion = fileVersion;
        }

        /// <summary>
        /// Fills emailList by index, so its EmailList and IsConfigured must already have at least
        /// totalEmailCount slots. Any failure stops reading, is logged with the email index, and
        /// the partly filled list is still returned.
        /// </summary>
        public IEmails ReadEmailAddressBook(FileStream fileStream, ILadder ladder)
        {
            IEmails emailList = new Emails();
            int emailCounter = 0;
            try
            {
                // The reader is not disposed, so the caller's stream stays open and is left
                // positioned after the last byte read.
                BinaryReader rdr = new BinaryReader(fileStream);

                int totalEmailCount = rdr.ReadInt32();
                for (emailCounter = 0; emailCounter < totalEmailCount; emailCounter++)
                {
                    IEmail objEmail = new Email();
                    String strTemp;
                    int toCount;
                    {//To Email Address Setting
                        toCount = rdr.ReadInt32();
                        for (int toEmailCounter = 0; toEmailCounter < toCount; toEmailCounter++)
                        {
                            strTemp = rdr.ReadString();
                            // A name missing from the address book is dropped, but its string has
                            // already been consumed, so the stream stays aligned.
                            IEmailRecipient toRecipient = GetEmailAddress(strTemp);
                            if (toRecipient != null)
                            {
                                objEmail.AddToRecipient(toRecipient);
                            }
                        }
                    }
                    int ccCount;
                    {//CC Email Address Setting
                        ccCount = rdr.ReadInt32();
                        for (int ccEmailCounter = 0; ccEmailCounter < ccCount; ccEmailCounter++)
                        {
                            strTemp = rdr.ReadString();
                            IEmailRecipient ccRecipient = GetEmailAddress(strTemp);
                            if (ccRecipient != null)
                            {
                                objEmail.AddCcRecipient(ccRecipient);
                            }
                        }
                    }

                    //Email Subject Setting
                    objEmail.Subject = rdr.ReadString();

                    //Email Body Setting
                    StringBuilder strBodyText = new StringBuilder();
                    int totalBodyElements;
                    {
                        totalBodyElements = rdr.ReadInt32();
                        for (int index = 0; index < totalBodyElements; index++)
                        {
                            // Each element is a tag string followed by a payload whose shape
                            // depends on the tag; a tag matching neither case reads no payload.
                            String type = rdr.ReadString();
                            switch (type)
                            {
                                case "Characters":
                                    
                                    strBodyText.Append(rdr.ReadString());
                                    break;
                                case "DataRegister":
                                    EnumEmailTextDataType dataType = EnumEmailTextDataType.W;//W is defult
                                    // The stored character is upper-cased before the cast, so the
                                    // enum values are character codes; a stored 'w' yields the
                                    // same type as 'W'.
                                    dataType = (EnumEmailTextDataType)char.ToUpper(rdr.ReadChar());

                                    EnumEmailTextDRConversionType conversionType = EnumEmailTextDRConversionType.DECIMAL; //DECIMAL is defult incase parsing fails
                                    switch (rdr.ReadString())
                                    {
                                        case "DECIMAL":
                                            conversionType = EnumEmailTextDRConversionType.DECIMAL;
                                            break;
                                        case "HEXADECIMAL":
                                            conversionType = EnumEmailTextDRConversionType.HEXADECIMAL;
                                            break;
                                        default:
                                            conversionType = EnumEmailTextDRConversionType.DECIMAL;
                                            break;
                                    }
                                    int repeatCount = rdr.ReadInt32();
                                    int digits = rdr.ReadInt32();
                                    String dataRegister = rdr.ReadString();
                                    IEmbededDataBlock embededBlk = new EmbededDataBlock(dataRegister, dataType, repeatCount, digits, conversionType);
                                    objEmail.AddEmbededDataBlock(embededBlk);
                                    // The body shows a register as its text followed by the type
                                    // letter in brackets, for example "D100(W)". If the body
                                    // already holds 12 characters, StartPos is 12 and EndPos is 12
                                    // + 7 = 19, one past the last character. WriteEmails relies on
                                    // these offsets to find the block again.
                                    String strString = dataRegister + "(" + ((char)dataType) + ")";
                                    embededBlk.StartPos = strBodyText.Length;
                                    embededBlk.EndPos = embededBlk.StartPos + strString.Length;
                                    strBodyText.Append(strString);
                                    break;

                            }
                        }
                    }
                    objEmail.Body = strBodyText.ToString();
                    //Attachment
                    if (fileVersion >= 171)
                    {
                        objEmail.IsEmailHasAttachment=rdr.ReadBoolean();
                        if (objEmail.IsEmailHasAttachment)
                        {
                            objEmail.EmailAttachment.Rows = rdr.ReadInt32();
                            objEmail.EmailAttachment.Columns = rdr.ReadInt32();
                            // Both counts go through the same reader, which files each block by
                            // its own tag, so a block lands in the data or text list that its tag
                            // names, whichever count it was read under.
                            int noOfEmbdedBlocks = rdr.ReadInt32();
                            ReadEmbededDataBlocks(rdr, objEmail, noOfEmbdedBlocks);
                            int noOfTextBlocks = rdr.ReadInt32();
                            ReadEmbededDataBlocks(rdr, objEmail, noOfTextBlocks);
                        }
                    }
                    emailList.EmailList[emailCounter] = objEmail;

                    // An email counts as configured only when subject and body are both non-empty
                    // and at least one To or CC recipient was found in the address book.
                    // Unresolved names do not count.
                    if (!String.IsNullOrEmpty(objEmail.Subject) && !String.IsNullOrEmpty(objEmail.Body))
                    {
                        if (!objEmail.GetNumberOfToRecipients().Equals(0) || !objEmail.GetNumberOfCcRecipients().Equals(0))
                        {
                            emailList.IsConfigured[emailCounter] = true;
                            continue;
                        }
                    }
                    emailList.IsConfigured[emailCounter] = false;
                }//Email Settings for
            }
            catch
            {
                System.Console.WriteLine("Email no. " + emailCounter + " : Reading failed");
            }
            return emailList;
        }

        /// <summary>
        /// Each block is an attachment key, a tag and then the same payload layout as a body
        /// element. Exceptions are not caught here and end the read in ReadEmailAddressBook's
        /// catch.
        /// </summary>
        private static void ReadEmbededDataBlocks(BinaryReader binaryReader, IEmail email, int noOfBlocks)
        {
            for (int index = 0; index < noOfBlocks; index++)
            {
                string attachmentKey = binaryReader.ReadString();
                var type = binaryReader.ReadString();
                switch (type)
                {
                    case "Characters":
                        string text = binaryReader.ReadString();
                        email.EmailAttachment.ListOfTextBlocks.Add(attachmentKey, text);

                        break;
                    case "DataRegister":
                        EnumEmailTextDataType dataType = EnumEmailTextDataType.W;//W is defult
                        EnumEmailTextDRConversionType conversionType = EnumEmailTextDRConversionType.DECIMAL; //DECIMAL is defult incase parsing fails
                        // Upper-cased and cast in the same way as in body elements.
                        dataType = (EnumEmailTextDataType)char.ToUpper(binaryReader.ReadChar());

                        switch (binaryReader.ReadString())
                        {
                            case "DECIMAL":
                                conversionType = EnumEmailTextDRConversionType.DECIMAL;
                                break;
                            case "HEXADECIMAL":
                                conversionType = EnumEmailTextDRConversionType.HEXADECIMAL;
                                break;
                            default:
                                conversionType = EnumEmailTextDRConversionType.DECIMAL;
                                break;
                        }
                        int repeatCount = binaryReader.ReadInt32();
                        int digits = binaryReader.ReadInt32();
                        String dataRegister = binaryReader.ReadString();
                        IEmbededDataBlock embededDataBlock = new EmbededDataBlock(dataRegister, dataType, repeatCount, digits, conversionType);

                        email.EmailAttachment.ListOfDataBlocks.Add(attachmentKey, embededDataBlock);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes in the order ReadEmailAddressBook expects. Any exception is passed on to the
        /// caller, though the section may already be partly written.
        /// </summary>
        public void WriteEmails(IEmails emails, FileStream fileStream, ILadder ladder)
        {
            try
            {
                // Not disposed, so the caller's stream stays open for later sections.
                BinaryWriter writer = new BinaryWriter(fileStream);

                int totalEmail = emails.GetNumberOfEmails();
                writer.Write((int)totalEmail);
                for (int emailCounter = 0; emailCounter < totalEmail; emailCounter++)
                {
                    IEmail objEmail = emails.EmailList[emailCounter];
                    {//To Email
                        int noOfToRecipients = objEmail.GetNumberOfToRecipients();
                        writer.Write(noOfToRecipients);
                        for (int index = 0; index < noOfToRecipients; index++)
                        {
                            writer.Write(objEmail.GetToRecipient(index));
                        }
                    }
                    {//CC  Addresses
                        int noOfCcRecipients = objEmail.GetNumberOfCcRecipients();
                        writer.Write((int)noOfCcRecipients);
                        for (int index = 0; index < noOfCcRecipients; index++)
                        {
                            writer.Write(objEmail.GetCcRecipient(index));
                        }
                    }
                    //Email subject
                    writer.Write(objEmail.Subject);
                    //Email Body
                    string pattern = @"(d\d+\.?(?:[0]?[0-9]|[0-1][0-5])?\([W|I|D|L|F]\))";
                    // Split can produce empty pieces at the edges; a body of just "D100(W)" gives
                    // "", "D100(W)" and "", three elements, with the empty ones written as
                    // characters.
                    string[] arrTemp = System.Text.RegularExpressions.Regex.Split(objEmail.Body, pattern, RegexOptions.Multiline | RegexOptions.IgnoreCase | RegexOptions.Compiled);
                    // The count written is the number of split pieces. A register-like piece with
                    // no matching embedded block is written as plain characters, so every piece
                    // writes exactly one element.
                    writer.Write((int)arrTemp.Length);
                    // Offset of the current piece within Body. The pieces, matches included, join
                    // back into Body, so this offset lines up with the StartPos set on read. In
                    // "Temp D100(W) now" the register piece is looked up over 5 to 12.
                    int txtStringPosPointer = 0;
                    for (int j = 0; j < arrTemp.Length; j++)//Email Body String Splitter
                    {
                        if (GlobalFunctions.IsvalidDataBlock(arrTemp[j]))
                        {
                            IEmbededDataBlock dataBlk = objEmail.GetEmbededDataBlockBetweenPoints(txtStringPosPointer, (txtStringPosPointer + arrTemp[j].Length));
                            if (dataBlk != null)
                            {
                                // Fields are written in the order the reader reads them: tag, type
                                // character, conversion name, repeat count, digits, register. The
                                // conversion enum name gives "DECIMAL" or "HEXADECIMAL", the
                                // strings the reader switches on.
                                writer.Write(EnumEmailTextBlockType.DataRegister.ToString());
                                writer.Write((char)(dataBlk.Type));
                                writer.Write(dataBlk.ConvertType.ToString());
                                writer.Write(dataBlk.RepeatCount);
                                writer.Write(dataBlk.Digits);
                                writer.Write(dataBlk.DataRegister);
                            }
                            else
                            {
                                // A register-like piece with no block over its span is written as
                                // text, so it reads back as plain characters.
                                writer.Write(EnumEmailTextBlockType.Characters.ToString());
                                writer.Write(arrTemp[j]);
                            }
                        }
                        else
                        {
                            writer.Write(EnumEmailTextBlockType.Characters.ToString());
                            writer.Write(arrTemp[j]);

                        }
                        txtStringPosPointer += arrTemp[j].Length;
                    }
                    // Always written. A reader whose fileVersion is below 171 stops before this
                    // flag and leaves it unread.
                    writer.Write(objEmail.IsEmailHasAttachment);
                    if (objEmail.IsEmailHasAttachment)
                    {
                        writer.Write(objEmail.EmailAttachment.Rows);
                        writer.Write(objEmail.EmailAttachment.Columns);
                        // All data blocks come first, under their own count, then all text blocks.
                        // Each entry is key, tag and payload, the layout ReadEmbededDataBlocks
                        // expects.
                        writer.Write(objEmail.EmailAttachment.ListOfDataBlocks.Count);
                        foreach (var dataBlock in objEmail.EmailAttachment.ListOfDataBlocks)
                        {
                            writer.Write(dataBlock.Key);
                            IEmbededDataBlock embededDataBlock = dataBlock.Value;
                            writer.Write(EnumEmailTextBlockType.DataRegister.ToString());
                            writer.Write((char)(embededDataBlock.Type));
                            writer.Write(embededDataBlock.ConvertType.ToString());
                            writer.Write(embededDataBlock.RepeatCount);
                            writer.Write(embededDataBlock.Digits);
                            writer.Write(embededDataBlock.DataRegister);
                        }

                        writer.Write(objEmail.EmailAttachment.ListOfTextBlocks.Count);
                        foreach (var textBlock in objEmail.EmailAttachment.ListOfTextBlocks)
                        {
                            writer.Write(textBlock.Key);
                            writer.Write(EnumEmailTextBlockType.Characters.ToString());
                            writer.Write(textBlock.Value);
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the recipient whose Name matches. With no match it returns null.
        /// </summary>
        private IEmailRecipient GetEmailAddress(String name)
        {
            IEmailRecipient emailrecepient=null;
            for (int index = 0; index < ladder.EmailAddressBook.GetNumberOfEmailRecipients(); index++)
            {
                emailrecepient = ladder.EmailAddressBook.GetEmailRecipient(index);
                if (emailrecepient.Name == name)
                {
                    return emailrecepient;
                }
            }
            return null;
        }
    }
}
