// Ignore Spelling: PLCs

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    // **************************************************************************
    //  Imports
    // **************************************************************************
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Text.RegularExpressions;

    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.Globals.Functions;

    // **************************************************************************
    //  Class Emails
    // **************************************************************************
    /// <summary>
    /// Class of email parameters.
    /// </summary>
    public class Emails : IEmails, ICloneable
    {
        #region Constants
        /// <summary>
        /// The maximum number of emails.
        /// </summary>
        public const int MaximumEmailCount = 255;
        /// <summary>
        /// The maximum number of email name.
        /// </summary>
        public const int MaximumEmailName = 255;
        /// <summary>
        /// The maximum email size in byte for to and cc addresses.
        /// </summary>
        public const int MaximumEmailSizeForToandCc = 512;
        /// <summary>
        /// The maximum email size in byte for subject.
        /// </summary>
        public const int MaximumEmailSizeForSubject = 255;
        /// <summary>
        /// The maximum email size in byte for ASCII character set and Japanese text.
        /// </summary>
        public const int MaximumEmailSizeForASCIIandJPN = 2048;
        /// <summary>
        /// The maximum email size in byte for UTF-8 / EUC-KR / IBM437.
        /// </summary>
        public const int MaximumEmailSizeForUTFandGBandEURO = 1532;

        /// <summary>
        /// Used number of data registers (includes comment attribute for embeded data blocks)
        /// </summary>
        public const int SizeOfUsedDataRegister = 61;

        /// <summary>
        /// Maximum attachment size
        /// </summary>
        public const int MaximumSizeOfEmailAttachment = 1536;

        /// <summary>
        /// Size in byte of an embedded word data register.
        /// </summary>
        private const int WordEmbeddedDR = 5;
        /// <summary>
        /// Size in byte of an embedded integer data register.
        /// </summary>
        private const int IntegerEmbeddedDR = 6;
        /// <summary>
        /// Size in byte of an embedded double word data register.
        /// </summary>
        private const int DoubleEmbeddedDR = 10;
        /// <summary>
        /// Size in byte of an embedded long data register.
        /// </summary>
        private const int LongEmbeddedDR = 11;
        /// <summary>
        /// Size in byte of an embedded float data register.
        /// </summary>
        private const int FloatEmbeddedDR = 15;
        #endregion

        #region Private members
        /// <summary>
        /// List of emails.
        /// </summary>
        private List<IEmail> emails = new List<IEmail>();
        /// <summary>
        /// List of binary codes.
        /// </summary>
        private List<byte> binaryCodes = new List<byte>();
        /// <summary>
        /// List of flags that is configured or not.
        /// </summary>
        private List<bool> isConfigured = new List<bool>();

        #endregion

        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public Emails()
        {
            // Fills the list with MaximumEmailCount (255) blank Email objects, with a matching
            // false flag for each. This way index i of emails and index i of isConfigured refer to
            // the same message slot from the start. Clone relies on all 255 slots being present.
            for (int i = 0; i < MaximumEmailCount; i++)
            {
                this.emails.Add(new Email());
                this.isConfigured.Add(false);
            }
        }

        /// <summary>
        /// Gets number of emails.
        /// </summary>
        /// <returns>An integer value that is the number of emails</returns>
        public int GetNumberOfEmails()
        {
            // Counts the current list. This is MaximumEmailCount unless EmailList has been
            // replaced with a list of another length.
            return this.emails.Count;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Generates binary codes.
        /// </summary>
        /// <remarks>Generating the binary codes is performed in PLC comment setting dialog.</remarks>
        /// <param name="ladder">ladder to be emumerate addresses</param>
        /// <param name="isEmailSizeExceeded">flag if the email size exceeds standard or not</param>
        public void GenerateBinaryCodes(ILadder ladder, List<Globals.Enums.EmailSizeError> isEmailSizeExceeded)
        {
            // The output is rebuilt from scratch on each call. The recipient section is written
            // first, then the email section. An 8-byte header is inserted at the front only at the
            // end, once the total size is known.
            this.binaryCodes.Clear();

            // Get data in the email address book
            IEmailAddressBook ml_emailAddressBook_i = ladder.EmailAddressBook;

            // Determine the email attachment size
            string s_characterSetString = ladder.GetPlc().GetFunctionAreaSettings().EmailCharacterSetString;
            // The subject and body text are encoded with this encoding, and so is attachment text
            // except under iso-2022-jp. An unrecognized character set name makes GetEncoding throw
            // after binaryCodes has already been cleared, leaving it empty.
            Encoding ml_encode = Encoding.GetEncoding(s_characterSetString);
            int mi_emailCorrespondingSizeByte = 0;

            // The per-message body size limit depends on the character set. It is 2048 bytes for
            // iso-2022-jp or IBM437 and 1532 for any other name; the comparison is an exact,
            // case-sensitive string match.
            if (s_characterSetString.Equals("iso-2022-jp") || s_characterSetString.Equals("IBM437"))
            {
                mi_emailCorrespondingSizeByte = MaximumEmailSizeForASCIIandJPN;
            }
            else
            {
                mi_emailCorrespondingSizeByte = MaximumEmailSizeForUTFandGBandEURO;
            }

            // Add the number of email recipients
            {
                // The recipient section starts with a 16-bit count, low byte first; for example,
                // 300 recipients give 0x2C then 0x01. The cast keeps only the low 16 bits of the
                // count.
                ushort mus_numberOfEmailRecipients_i = (ushort)ml_emailAddressBook_i.GetNumberOfEmailRecipients();
                this.binaryCodes.Add((byte)(mus_numberOfEmailRecipients_i & 0x00FF));
                this.binaryCodes.Add((byte)((mus_numberOfEmailRecipients_i & 0xFF00) >> 8));
            }

            // First creates binary codes of email recipient data.
            // Second combines binary codes.

            List<int> mli_recipientBinaryCodeLengthList = new List<int>();
            // Recipient records go into a separate buffer, with each record's byte length kept in
            // a parallel list. This is needed because the offset table that precedes the records
            // can only be written once every length is known.
            List<byte> mli_recipientBinaryCodeList = new List<byte>();

            // An address record is 0x00, the name and a null. A group record is 0x01, a one-byte
            // member count, one byte per member holding its address-book index plus one, then the
            // name and a null. Any other category is 0x02, a 2-byte row number and two nulls.
            for (int i = 0; i < ml_emailAddressBook_i.GetNumberOfEmailRecipients(); i++)
            {
                IEmailRecipient ml_tempEmailRecipient = ml_emailAddressBook_i.GetEmailRecipient(i);
                int mi_eachLength_i = 0;

                // Add address classification
                if (ml_tempEmailRecipient.Category == Globals.Enums.EmailRecipientCategory.Address)
                {
                    // single address
                    mli_recipientBinaryCodeList.Add(0x00);
                    mi_eachLength_i++;
                }
                else if (ml_tempEmailRecipient.Category == Globals.Enums.EmailRecipientCategory.Group)
                {
                    // collection of Emails (group) : Entry count in byte, followed by list of rows in group
                    mli_recipientBinaryCodeList.Add(0x01);
                    mi_eachLength_i++;

                    int mi_numberOfRecipientsInGroup = ml_tempEmailRecipient.GetNumberOfRecipients();
                    // The member count and each member reference are stored in one byte, so values
                    // above 255 keep only their low 8 bits.
                    mli_recipientBinaryCodeList.Add((byte)(mi_numberOfRecipientsInGroup));
                    mi_eachLength_i++;

                    for (int j = 0; j < mi_numberOfRecipientsInGroup; j++)
                    {
                        // References are 1-based positions in the address book, so the first
                        // recipient in the book is written as 1.
                        mli_recipientBinaryCodeList.Add((byte)(ml_emailAddressBook_i.GetEmailRecipientIndex(ml_tempEmailRecipient.GetRecipient(j)) + 1));
                    }

                    mi_eachLength_i += mi_numberOfRecipientsInGroup;
                }
                else
                {
                    // virtual email (multicasting)
                    mli_recipientBinaryCodeList.Add(0x02);
                    mi_eachLength_i++;
                }

                // Add data - name for address or group, row reference for multicast

                if (ml_tempEmailRecipient.Category == Globals.Enums.EmailRecipientCategory.Address || ml_tempEmailRecipient.Category == Globals.Enums.EmailRecipientCategory.Group)
                {
                    // Add name : null character is added at the end of address
                    int mi_nameLength = Encoding.UTF8.GetByteCount(ml_tempEmailRecipient.Name);

                    // The name is capped at MaximumEmailName bytes, both in the written bytes
                    // and in the counted length.
                    if (Emails.MaximumEmailName < mi_nameLength)
                    {
                        mi_nameLength = Emails.MaximumEmailName;
                    }

                    // Names are always encoded as UTF-8, whatever email character set was chosen
                    // above. Resize drops the bytes past the cap; below the cap the array is
                    // already exactly mi_nameLength long and is left unchanged.
                    byte[] mbyt_nameByteArray = Encoding.UTF8.GetBytes(ml_tempEmailRecipient.Name);
                    Array.Resize(ref mbyt_nameByteArray, mi_nameLength);

                    mli_recipientBinaryCodeList.AddRange(mbyt_nameByteArray);
                    mli_recipientBinaryCodeList.Add(0x00); // null

                    mi_eachLength_i += mi_nameLength + 1; // name length + null termination
                }
                else
                {
                    // Add the row reference in Word
                    byte[] mbyt_rowIndex = BitConverter.GetBytes(ushort.Parse(ml_tempEmailRecipient.Name.Substring(1, ml_tempEmailRecipient.Name.Length - 1)));

                    // For this category the Name holds one leading character followed by a row
                    // number. The first character is dropped and the rest is parsed as a ushort,
                    // so "x12" writes 12 as two bytes in machine byte order (0x0C, 0x00 on a
                    // little-endian host). A non-numeric remainder makes ushort.Parse throw.
                    mli_recipientBinaryCodeList.AddRange(mbyt_rowIndex);
                    mli_recipientBinaryCodeList.Add(0x00); // null
                    mli_recipientBinaryCodeList.Add(0x00); // null

                    mi_eachLength_i += 4; // row reference (2 byte) + 2 null bytes
                }

                // One length is recorded per recipient, in address-book order, so entry i lines up
                // with recipient i in the offset table below.
                mli_recipientBinaryCodeLengthList.Add(mi_eachLength_i);
            }

            // Calculate start position of each recipient
            int mi_positionStart = 2 + (ml_emailAddressBook_i.GetNumberOfEmailRecipients() * 2);

            // Offsets are measured from the start of the recipient section, past its 2-byte count
            // and the table of 2-byte offsets. Example: 3 recipients whose records are 5, 8 and 4
            // bytes get offsets 2 + 3 * 2 = 8, then 13, then 21.
            for (int i = 0; i < ml_emailAddressBook_i.GetNumberOfEmailRecipients(); i++)
            {
                this.binaryCodes.Add((byte)(mi_positionStart & 0x00FF));
                this.binaryCodes.Add((byte)((mi_positionStart & 0xFF00) >> 8));

                mi_positionStart += mli_recipientBinaryCodeLengthList[i];
            }

            // Combine binary codes.
            this.binaryCodes.AddRange(mli_recipientBinaryCodeList);

            // This is the byte position where the email section begins, counted before the 8-byte
            // header is inserted at the front. It is written into header bytes 6 and 7 at the end
            // without adding the header's length.
            int EMPosHead = this.binaryCodes.Count;

            // Add the number of emails
            {
                // The email count is the full list length, configured slots or not, written low
                // byte first like the recipient count.
                ushort mi_numberOfEmailsExclusiveNullMail = (ushort)this.emails.Count;
                this.binaryCodes.Add((byte)(mi_numberOfEmailsExclusiveNullMail & 0x00FF));
                this.binaryCodes.Add((byte)((mi_numberOfEmailsExclusiveNullMail & 0xFF00) >> 8));
            }

            // The same two-buffer approach as for recipients is used: message bytes go in one list
            // and each slot's length in another, so the email offset table can be written
            // afterwards.
            List<int> mlis_emailBinaryCodeLengthList = new List<int>();
            List<byte> mlis_emailBinaryCodeList = new List<byte>();

            // The caller's list is emptied and then receives exactly one entry per email slot, in
            // slot order. Slots that produce no bytes get EmailSizeError.No.
            isEmailSizeExceeded.Clear();

            for (int i = 0; i < this.emails.Count; i++)
            {
                IEmail ml_tempEmail = this.emails[i];
                Globals.Enums.EmailSizeError menum_isEmailSizeExceeded_i = Globals.Enums.EmailSizeError.No;
                int mi_eachLength_i = 0;

                // Check configured
                if (ml_tempEmail.GetNumberOfToRecipients() == 0 && ml_tempEmail.GetNumberOfCcRecipients() == 0)
                {
                    mlis_emailBinaryCodeLengthList.Add(0);
                    isEmailSizeExceeded.Add(menum_isEmailSizeExceeded_i);
                }
                else
                {
                    // Add the number of to address
                    {
                        int mi_numberOfToRecipients_i = ml_tempEmail.GetNumberOfToRecipients();
                        // The To count and each To reference take one byte each. References are
                        // the address-book index plus one, as for group members.
                        mlis_emailBinaryCodeList.Add((byte)mi_numberOfToRecipients_i);
                        mi_eachLength_i++;

                        // Add binary codes for each recipient
                        for (int j = 0; j < mi_numberOfToRecipients_i; j++)
                        {
                            mlis_emailBinaryCodeList.Add((byte)(ml_emailAddressBook_i.GetEmailRecipientIndex(ml_tempEmail.GetToRecipient(j)) + 1));
                        }

                        mi_eachLength_i += mi_numberOfToRecipients_i;
                    }

                    // Add the number of Cc addresses
                    {
                        int mi_numberOfCcRecipients_i = ml_tempEmail.GetNumberOfCcRecipients();
                        // The Cc list uses the same layout as the To list: a one-byte count, then
                        // one 1-based address-book reference per recipient.
                        mlis_emailBinaryCodeList.Add((byte)mi_numberOfCcRecipients_i);
                        mi_eachLength_i++;

                        // Add binary codes for each cc recipient
                        for (int j = 0; j < mi_numberOfCcRecipients_i; j++)
                        {
                            mlis_emailBinaryCodeList.Add((byte)(ml_emailAddressBook_i.GetEmailRecipientIndex(ml_tempEmail.GetCcRecipient(j)) + 1));
                        }

                        mi_eachLength_i += mi_numberOfCcRecipients_i;
                    }

                    // encoding code
                    mlis_emailBinaryCodeList.Add(0x01);
                    mlis_emailBinaryCodeList.Add(0x10);

                    // This counts the two fixed bytes written just above into the message length.
                    mi_eachLength_i += 2;

                    // Add the number of subject
                    int mi_subjectLength = ml_encode.GetByteCount(ml_tempEmail.Subject);
                    // Without subject encoding, the subject is written as raw bytes of the
                    // character set, and its length is the GetByteCount result above.
                    byte[] mbyt_subjectByteArray = ml_encode.GetBytes(ml_tempEmail.Subject);
                    int mi_subjectLengthCorrepondingSize = 0;

                    if (ladder.GetPlc().GetFunctionAreaSettings().IsEncodingEmailSubjectRequired())
                    {
                        // When the PLC settings require it, the subject is wrapped as
                        // =?charset?B?base64?= ASCII text, which replaces the raw bytes and their
                        // length. Example: "Hi" in utf-8 becomes =?utf-8?B?SGk=?=, which is 16
                        // bytes.
                        string ms_subjectMatrixNotation = Convert.ToBase64String(mbyt_subjectByteArray);
                        ms_subjectMatrixNotation = string.Format("=?{0}?B?{1}?=", s_characterSetString, ms_subjectMatrixNotation);
                        mbyt_subjectByteArray = Encoding.ASCII.GetBytes(ms_subjectMatrixNotation);
                        mi_subjectLength = Encoding.ASCII.GetByteCount(ms_subjectMatrixNotation);
                        mi_subjectLengthCorrepondingSize += mi_subjectLength;
                    }

                    // This counter is set only in the encoding branch above, so the 255-byte
                    // subject limit is checked only against the encoded form. Subjects written
                    // unencoded never raise EmailSizeError.Subject.
                    if (mi_subjectLengthCorrepondingSize > Emails.MaximumEmailSizeForSubject)
                    {
                        menum_isEmailSizeExceeded_i = Globals.Enums.EmailSizeError.Subject;
                    }

                    mlis_emailBinaryCodeList.AddRange(mbyt_subjectByteArray);
                    mlis_emailBinaryCodeList.Add(0x00); // null termination

                    mi_eachLength_i += mi_subjectLength + 1;

                    // Add the number of body
                    string s_splitPattern = "(d\\d+\\.?([0]?[0-9]|[0-1][0-5])?\\([W|I|D|L|F]\\))";
                    // Split keeps each captured data-block token as its own element between the
                    // surrounding text pieces, which may be empty strings. Example: the body
                    // "T=d5(I)" splits into "T=", "d5(I)" and "". The match ignores case.
                    string[] mli_bodyList_i = Regex.Split(ml_tempEmail.Body, s_splitPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
                    // The piece count, empty pieces included, is stored in one byte.
                    mlis_emailBinaryCodeList.Add((byte)mli_bodyList_i.Length);
                    mi_eachLength_i++;

                    // mi_correspondingSizeByte totals the expanded body size that is checked
                    // against the character-set limit. mi_position tracks the character offset of
                    // the current piece within Body, and that offset is used to look up the
                    // matching embedded data block.
                    int mi_correspondingSizeByte = 0;
                    int mi_position = 0;

                    // Add the binary code of the body
                    for (int j = 0; j < mli_bodyList_i.Length; j++)
                    {
                        // A piece accepted by IsvalidDataBlock becomes a 4-byte record: a type
                        // byte, one extra byte and the 2-byte register number. Its size counts
                        // toward the body limit as the per-type size times RepeatCount; for
                        // example, an Integer block with RepeatCount 3 adds 6 * 3 = 18.
                        if (GlobalFunctions.IsvalidDataBlock(mli_bodyList_i[j]))
                        {
                            // The block is found from the piece's start and end character
                            // positions in Body. For that reason mi_position must advance past
                            // every piece, text or data, for later lookups to line up.
                            IEmbededDataBlock ml_embededDataBlock = ml_tempEmail.GetEmbededDataBlockBetweenPoints(mi_position, mi_position + mli_bodyList_i[j].Length);

                            switch (ml_embededDataBlock.Type)
                            {
                                case Globals.Enums.EnumEmailTextDataType.Operand:
                                    mlis_emailBinaryCodeList.Add((byte)0x21);
                                    // An Operand block writes only its type byte here; its repeat
                                    // count goes into the conversion byte added after the switch.
                                    mi_correspondingSizeByte += Emails.WordEmbeddedDR * ml_embededDataBlock.RepeatCount;
                                    break;
                                case Globals.Enums.EnumEmailTextDataType.Integer:
                                    mlis_emailBinaryCodeList.Add((byte)0x22);
                                    // Integer and Long write RepeatCount as a plain byte right
                                    // after the type byte.
                                    mlis_emailBinaryCodeList.Add((byte)(ml_embededDataBlock.RepeatCount));
                                    mi_correspondingSizeByte += Emails.IntegerEmbeddedDR * ml_embededDataBlock.RepeatCount;
                                    break;
                                case Globals.Enums.EnumEmailTextDataType.Double:
                                    mlis_emailBinaryCodeList.Add((byte)0x23);
                                    mi_correspondingSizeByte += Emails.DoubleEmbeddedDR * ml_embededDataBlock.RepeatCount;
                                    break;
                                case Globals.Enums.EnumEmailTextDataType.Long:
                                    mlis_emailBinaryCodeList.Add((byte)0x24);
                                    mlis_emailBinaryCodeList.Add((byte)(ml_embededDataBlock.RepeatCount));
                                    mi_correspondingSizeByte += Emails.LongEmbeddedDR * ml_embededDataBlock.RepeatCount;
                                    break;
                                case Globals.Enums.EnumEmailTextDataType.Float:
                                    mlis_emailBinaryCodeList.Add((byte)0x25);
                                    // Digits goes in the top three bits and RepeatCount in the low
                                    // five. Example: Digits 2 with RepeatCount 3 gives (2 << 5) +
                                    // 3 = 0x43.
                                    mlis_emailBinaryCodeList.Add((byte)((ml_embededDataBlock.Digits << 5) + ml_embededDataBlock.RepeatCount));
                                    mi_correspondingSizeByte += Emails.FloatEmbeddedDR * ml_embededDataBlock.RepeatCount;
                                    break;
                            }

                            // Operand and Double got no repeat byte in the switch above, so their
                            // repeat count is packed into the conversion byte. That byte is 0x80
                            // ORed with RepeatCount for ASCII, and 0xC0 ORed with it for every
                            // other conversion type.
                            if (ml_embededDataBlock.Type == Globals.Enums.EnumEmailTextDataType.Operand || ml_embededDataBlock.Type == Globals.Enums.EnumEmailTextDataType.Double)
                            {
                                switch (ml_embededDataBlock.ConvertType)
                                {
                                    case Globals.Enums.EnumEmailTextDRConversionType.ASCII:
                                        mlis_emailBinaryCodeList.Add((byte)(0x80 | ml_embededDataBlock.RepeatCount));
                                        break;
                                    default:
                                        mlis_emailBinaryCodeList.Add((byte)(0xC0 | ml_embededDataBlock.RepeatCount));
                                        break;
                                }
                            }

                            int mi_dr_i = 0;
                            // The register number is the text after the first character of
                            // DataRegister; if that text does not parse, TryParse leaves 0 and
                            // register 0 is written. Only the low 16 bits are kept, low byte
                            // first.
                            int.TryParse(ml_embededDataBlock.DataRegister.Substring(1), out mi_dr_i);
                            mlis_emailBinaryCodeList.Add((byte)(mi_dr_i & 0x00FF));
                            mlis_emailBinaryCodeList.Add((byte)((mi_dr_i & 0xFF00) >> 8));

                            // Each of the five typed records above is exactly 4 bytes: a type
                            // byte, one extra byte and two register bytes. This fixed count
                            // depends on that.
                            mi_eachLength_i += 4;
                        }
                        else
                        {
                            // A text piece is a 0x10 marker, its bytes in the email character set,
                            // then a null. Its encoded byte count also counts toward the body
                            // limit.
                            mlis_emailBinaryCodeList.Add(0x10);
                            mi_eachLength_i++;

                            int mi_bodyPartLength = ml_encode.GetByteCount(mli_bodyList_i[j]);
                            mi_correspondingSizeByte += ml_encode.GetByteCount(mli_bodyList_i[j]);
                            byte[] mbyt_subjectByteArray_i = ml_encode.GetBytes(mli_bodyList_i[j]);

                            mlis_emailBinaryCodeList.AddRange(mbyt_subjectByteArray_i);

                            mi_eachLength_i += mi_bodyPartLength;

                            mlis_emailBinaryCodeList.Add((byte)0x00); // null termination
                            mi_eachLength_i++;
                        }

                        // The running total is checked after every piece. Once set, the Body flag
                        // stays set because it is ORed in, and it can coexist with an earlier
                        // Subject flag.
                        if (mi_correspondingSizeByte > mi_emailCorrespondingSizeByte)
                        {
                            menum_isEmailSizeExceeded_i |= Globals.Enums.EmailSizeError.Body;
                        }

                        // The position advances by the piece's character length, not its byte
                        // length, to match the positions used by GetEmbededDataBlockBetweenPoints.
                        mi_position += mli_bodyList_i[j].Length;
                    }

                    // attachment
                    mi_correspondingSizeByte = 0;
                    // The attachment block always begins with a flag byte (0 or 1), so a message
                    // without an attachment still gets one byte here. The size counter was reset
                    // just above, so attachment content is checked separately against
                    // MaximumSizeOfEmailAttachment.
                    bool mb_attachFlag = ml_tempEmail.IsEmailHasAttachment;
                    IEmailAttachments ml_attachment = ml_tempEmail.EmailAttachment;
                    List<byte> ml_binaryAttachment = new List<byte>();

                    ml_binaryAttachment.Add(Convert.ToByte(mb_attachFlag));

                    if (mb_attachFlag)
                    {
                        // make sure that ino binary files get translated as shift_jis
                        Encoding ml_attachmentEncode = ml_encode;
                        if (s_characterSetString == "iso-2022-jp")
                        {
                            // For iso-2022-jp, the attachment text is encoded with code page 932
                            // instead. Only this attachment uses it; later messages' subjects and
                            // bodies keep the character set's encoder.
                            ml_attachmentEncode = Encoding.GetEncoding(932);
                        }

                        // convert item name string to shift_jis binary
                        string item_name = "data";
                        // The item name is written as a length byte, its bytes and a null.
                        // Convert.ToByte throws OverflowException for values above 255, and the
                        // same applies to the column and row bytes below.
                        ml_binaryAttachment.Add(Convert.ToByte(ml_attachmentEncode.GetByteCount(item_name)));
                        ml_binaryAttachment.AddRange(ml_attachmentEncode.GetBytes(item_name));
                        ml_binaryAttachment.Add(0x00);

                        // add binary attachment row/col
                        ml_binaryAttachment.Add(Convert.ToByte(ml_attachment.Columns));
                        ml_binaryAttachment.Add(Convert.ToByte(ml_attachment.Rows));

                        // add number of cells
                        int iCellCount = ml_attachment.Rows * ml_attachment.Columns;

                        // The cell count is Rows times Columns. Only the first two bytes from
                        // BitConverter are written, in machine byte order, which is low byte first
                        // on little-endian hosts.
                        ml_binaryAttachment.Add(BitConverter.GetBytes(iCellCount)[0]);
                        ml_binaryAttachment.Add(BitConverter.GetBytes(iCellCount)[1]);

                        // convert all attachment info into binary data
                        for (int irow = 0; irow < ml_attachment.Rows; irow++)
                        {
                            // Cells are visited row by row, each identified by a "row,col" key
                            // such as "2,0". A key found in ListOfDataBlocks takes priority over
                            // the same key in ListOfTextBlocks, and a key in neither becomes a
                            // blank cell.
                            for (int icol = 0; icol < ml_attachment.Columns; icol++)
                            {
                                // The 0x80 bit is set on the cell byte of the last column in each
                                // row, for data, text and blank cells alike. That gives 0x90
                                // instead of 0x10 for text and 0xB0 instead of 0x30 for blanks.
                                bool isCellLast = (icol == (ml_attachment.Columns - 1));
                                string cellKey = string.Format("{0},{1}", irow, icol);

                                if (ml_attachment.ListOfDataBlocks.ContainsKey(cellKey))
                                {
                                    // embeded data blocks
                                    IEmbededDataBlock embededDataBlock = ml_attachment.ListOfDataBlocks[cellKey];
                                    int typeExtendFlag = isCellLast ? 0x80 : 0x00;
                                    // Data cells carry 0x20 plus a type code in the low bits: 1
                                    // for Operand, 2 Integer, 3 Double, 4 Long and 5 Float. A
                                    // Float in the last column, for example, gives 0x80 | 0x20 | 5
                                    // = 0xA5.
                                    typeExtendFlag |= 0x20;

                                    switch (embededDataBlock.Type)
                                    {
                                        case Globals.Enums.EnumEmailTextDataType.Operand:
                                            typeExtendFlag |= 1;
                                            // Attachment cells add the per-type size once, without
                                            // the RepeatCount multiplication the body uses.
                                            mi_correspondingSizeByte += Emails.WordEmbeddedDR;
                                            break;
                                        case Globals.Enums.EnumEmailTextDataType.Integer:
                                            typeExtendFlag |= 2;
                                            mi_correspondingSizeByte += Emails.IntegerEmbeddedDR;
                                            break;
                                        case Globals.Enums.EnumEmailTextDataType.Long:
                                            typeExtendFlag |= 4;
                                            mi_correspondingSizeByte += Emails.LongEmbeddedDR;
                                            break;
                                        case Globals.Enums.EnumEmailTextDataType.Double:
                                            typeExtendFlag |= 3;
                                            mi_correspondingSizeByte += Emails.DoubleEmbeddedDR;
                                            break;
                                        case Globals.Enums.EnumEmailTextDataType.Float:
                                            typeExtendFlag |= 5;
                                            mi_correspondingSizeByte += Emails.FloatEmbeddedDR;
                                            break;
                                    }

                                    ml_binaryAttachment.Add(Convert.ToByte(typeExtendFlag));

                                    // convert type, if any
                                    if (embededDataBlock.Type == Globals.Enums.EnumEmailTextDataType.Operand ||
                                        embededDataBlock.Type == Globals.Enums.EnumEmailTextDataType.Double)
                                    {
                                        // The second byte holds the conversion type for Operand
                                        // and Double, zero for Integer and Long, and Digits in the
                                        // top three bits for Float. Unlike the body, no repeat
                                        // count is packed in.
                                        if (embededDataBlock.ConvertType == Globals.Enums.EnumEmailTextDRConversionType.ASCII)
                                        {
                                            ml_binaryAttachment.Add(0x80);
                                        }
                                        else
                                        {
                                            ml_binaryAttachment.Add(0xc0);
                                        }
                                    }
                                    else if (embededDataBlock.Type == Globals.Enums.EnumEmailTextDataType.Integer ||
                                             embededDataBlock.Type == Globals.Enums.EnumEmailTextDataType.Long)
                                    {
                                        ml_binaryAttachment.Add(0x00);
                                    }
                                    else if (embededDataBlock.Type == Globals.Enums.EnumEmailTextDataType.Float)
                                    {
                                        ml_binaryAttachment.Add((byte)(embededDataBlock.Digits << 5));
                                    }

                                    // add dr DataRegister
                                    int dataRegister = GlobalFunctions.GetAllocationNumberValue(embededDataBlock.DataRegister);
                                    // Here the register number comes from GetAllocationNumberValue
                                    // rather than from parsing past the first character as the
                                    // body does. Only its low 16 bits are written, low byte first.
                                    ml_binaryAttachment.Add((byte)(dataRegister & 0x00FF));
                                    ml_binaryAttachment.Add((byte)((dataRegister & 0xFF00) >> 8));
                                }
                                else if (ml_attachment.ListOfTextBlocks.ContainsKey(cellKey))
                                {
                                    // simple text
                                    if (isCellLast)
                                    {
                                        ml_binaryAttachment.Add(0x90);
                                    }
                                    else
                                    {
                                        ml_binaryAttachment.Add(0x10);
                                    }

                                    string cellText = ml_attachment.ListOfTextBlocks[cellKey];
                                    // Text cells use the attachment encoding (code page 932 under
                                    // iso-2022-jp) for both the size count and the written bytes,
                                    // followed by a null.
                                    mi_correspondingSizeByte += ml_attachmentEncode.GetByteCount(cellText);

                                    byte[] cellTextBinary = ml_attachmentEncode.GetBytes(cellText);
                                    ml_binaryAttachment.AddRange(cellTextBinary);

                                    ml_binaryAttachment.Add(0x00);
                                }
                                else
                                {
                                    // binary blank
                                    byte bytblank = 0x00;

                                    // A blank cell is a single flag byte with no data or
                                    // terminator, and it adds nothing to the attachment size.
                                    if (isCellLast)
                                    {
                                        bytblank = 0xB0;
                                    }
                                    else
                                    {
                                        bytblank = 0x30;
                                    }

                                    ml_binaryAttachment.Add(bytblank);
                                }
                            }
                        }

                        // Only text bytes and per-type data sizes count toward this limit; the
                        // name, dimensions, flags and terminators do not.
                        if (mi_correspondingSizeByte > Emails.MaximumSizeOfEmailAttachment)
                        {
                            menum_isEmailSizeExceeded_i |= Globals.Enums.EmailSizeError.Attachment;
                        }
                    }

                    // The attachment bytes are appended and counted even when only the flag byte
                    // exists, so every configured message ends with at least one attachment byte.
                    mlis_emailBinaryCodeList.AddRange(ml_binaryAttachment);
                    mi_eachLength_i += ml_binaryAttachment.Count;
                    mlis_emailBinaryCodeLengthList.Add(mi_eachLength_i);
                    isEmailSizeExceeded.Add(menum_isEmailSizeExceeded_i);
                }
            }

            // Calculate start position of each email
            int mi_emailPositionStart = 2 + this.emails.Count * 2;

            // Email offsets are measured from the start of the email section, past its 2-byte
            // count and its two-byte offset per slot, so with 255 slots the first configured
            // message starts at 2 + 255 * 2 = 512. An unconfigured slot gets 0x0000 and adds 0 to
            // the running offset, so the next configured slot gets the same start value.
            for (int i = 0; i < this.emails.Count; i++)
            {
                // Binary codes for the message number is (0x0000) for the unconfigured message number
                // Case of the unconfigured message number
                if (mlis_emailBinaryCodeLengthList[i] == 0)
                {
                    this.binaryCodes.Add(0x00);
                    this.binaryCodes.Add(0x00);
                }
                else
                {
                    this.binaryCodes.Add((byte)(mi_emailPositionStart & 0x00FF));
                    this.binaryCodes.Add((byte)((mi_emailPositionStart & 0xFF00) >> 8));
                }

                mi_emailPositionStart += mlis_emailBinaryCodeLengthList[i];
            }

            // Combine binary codes
            this.binaryCodes.AddRange(mlis_emailBinaryCodeList);

            // The data is padded to a whole number of 16-bit words so that the size below can be
            // expressed in words.
            if (this.binaryCodes.Count % 2 == 1)
            {
                this.binaryCodes.Add(0x00);
            }

            // The size is the padded data length in words plus 2. For example, 1001 bytes pad to
            // 1002 and give 501 + 2 = 503.
            ushort mus_sizeDataInByte_i = (ushort)((this.binaryCodes.Count / 2) + 2);

            // Insert the head codes
            this.binaryCodes.Insert(0, 0x90);
            // Each Insert goes at the next index, so the eight header bytes end up in order ahead
            // of all data. They are two fixed bytes, the 16-bit size, two zero bytes and the email
            // section position, with each 16-bit value low byte first.
            this.binaryCodes.Insert(1, 0x00);
            this.binaryCodes.Insert(2, (byte)(mus_sizeDataInByte_i & 0x00FF));
            this.binaryCodes.Insert(3, (byte)((mus_sizeDataInByte_i & 0xFF00) >> 8));
            this.binaryCodes.Insert(4, 0x00);
            this.binaryCodes.Insert(5, 0x00);
            this.binaryCodes.Insert(6, (byte)(EMPosHead & 0x00FF));
            this.binaryCodes.Insert(7, (byte)((EMPosHead & 0xFF00) >> 8));
        }

        /// <summary>
        /// Clears email data.
        /// </summary>
        /// <param name="index">index of email to be cleared</param>
        /// <returns>A bool value. True if clean, false otherwise.</returns>
        public bool ClearEmailData(int index)
        {
            // The index must be a valid slot, or the List indexer throws
            // ArgumentOutOfRangeException. The IEmail object is reset in place rather than
            // replaced, so any other reference to it sees the cleared state.
            IEmail ml_email = this.EmailList[index];

            ml_email.Body = string.Empty;
            ml_email.Subject = string.Empty;

            ml_email.ListCcEmailAddress.Clear();
            ml_email.ListToEmailAddress.Clear();
            ml_email.EmbededDataBlockNumberList.Clear();
            ml_email.EmbededDataBlocks.Clear();

            // The attachment is replaced with a fresh EmailAttachments instance instead of being
            // cleared.
            ml_email.EmailAttachment = new global::CommonClasses.DataClasses.PLCs.FunctionAreaSettings.EmailAttachments();

            // Only this slot's flag is reset. The method returns true whenever it does not throw.
            this.isConfigured[index] = false;

            return true;
        }
        #endregion

        #region PublicProperties
        /// <summary>
        /// Gets or sets list of emails data.
        /// </summary>
        public List<IEmail> EmailList
        {
            get { return this.emails; }
            // The setter replaces the list as a whole and does not resize isConfigured. Clone
            // reads exactly MaximumEmailCount entries, so a replacement list needs at least that
            // many for Clone to succeed.
            set { this.emails = value; }
        }

        /// <summary>
        /// Gets binary codes.
        /// </summary>
        public List<byte> BinaryCodes
        {
            get
            {
                // This returns the internal list itself, which GenerateBinaryCodes clears and
                // refills. It stays empty until that method has run.
                return this.binaryCodes;
            }
        }

        /// <summary>
        /// Gets list of flag configured or not.
        /// </summary>
        public List<bool> IsConfigured
        {
            get
            {
                // This is also the internal list; its indices match the EmailList slots.
                return this.isConfigured;
            }
        }

        #endregion

        #region Public Functions
        #region [ICloneable Members]
        /// <summary>
        ///  Creates new object that is a copy of current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public object Clone()
        {
            // A new Emails already holds 255 blank emails and false flags; each slot below is
            // overwritten with a copy.
            IEmails ml_emails_new = new Emails();

            // copy list of emails
            for (int i = 0; i < MaximumEmailCount; i++)
            {
                IEmail ml_email = this.EmailList[i];
                IEmail ml_email_new = new Email();

                // copy list of connections
                foreach (IEmailRecipient connect in ml_email.ListToEmailAddress)
                {
                    // The original's recipient objects are handed to AddToRecipient and
                    // AddCcRecipient; no new recipient objects are created here.
                    ml_email_new.AddToRecipient(connect);
                }

                // copy list of cc connections
                foreach (IEmailRecipient connect in ml_email.ListCcEmailAddress)
                {
                    ml_email_new.AddCcRecipient(connect);
                }

                // copy subject
                ml_email_new.Subject = ml_email.Subject;

                // copy body
                ml_email_new.Body = ml_email.Body;

                // copy configure
                bool mb_isConfig_i = false;
                mb_isConfig_i = this.IsConfigured[i];
                ml_emails_new.IsConfigured[i] = mb_isConfig_i;

                // copy data blocks
                int mi_count = this.EmailList[i].GetEmbededDataBlockCount();

                for (int j = 0; j < mi_count; j++)
                {
                    // Data blocks are rebuilt from their constructor values plus StartPos and
                    // EndPos. Null entries are skipped, so the copy can hold fewer blocks than the
                    // count read above.
                    IEmbededDataBlock ml_plan = this.EmailList[i].GetEmbededDataBlock(j);

                    if (ml_plan != null)
                    {
                        IEmbededDataBlock ml_planNew = new EmbededDataBlock(ml_plan.DataRegister, ml_plan.Type, ml_plan.RepeatCount, ml_plan.Digits, ml_plan.ConvertType);
                        ml_planNew.StartPos = ml_plan.StartPos;
                        ml_planNew.EndPos = ml_plan.EndPos;
                        ml_email_new.AddEmbededDataBlock(ml_planNew);
                    }
                }

                // copy attachments
                ml_email_new.EmailAttachment = ml_email.EmailAttachment.DeepClone();
                // The attachment flag is copied separately from the attachment content, which
                // comes from the DeepClone call just above.
                ml_email_new.IsEmailHasAttachment = ml_email.IsEmailHasAttachment;
                // The copy goes into slot i of the new instance, replacing the blank email its
                // constructor created there.
                ml_emails_new.EmailList[i] = ml_email_new;
            }

            // Binary codes are not copied, so the clone's BinaryCodes stays empty until
            // GenerateBinaryCodes runs on it.
            return ml_emails_new;
        }
        #endregion
        #endregion
    }

}
