/*
 * Loads and saves print settings. ReadPrintSettings picks a reader by file extension: an ".xml"
 * file is loaded through ConfigurationManager into a PrintSettingsSchema, whose tables are copied
 * row by row into a new PrintSettings. Any other file is parsed as a binary sequence of
 * length-prefixed strings. WritePrintSettings goes the other way: it builds a fresh schema with
 * one row per table, links child rows to their parents through the *_Id columns, and hands it to
 * ConfigurationManager to store. The XML path writes booleans as "True"/"False" strings and reads
 * back only an exact "True" as true; the binary path treats only "1" as true.
 */
#region REFERENCES
using System;
using System.IO;
using System.Text;
using System.Resources;
using System.Data;

using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.PrintManagement;
#endregion

namespace WindLDR.Serialization
{
    /// <summary>
    /// Holds one piece of state, the text encoding used by the binary reader, so instances are not
    /// meant to be shared across concurrent reads.
    /// </summary>
    public class PrintSettingsSerializer
    {
        #region DATAMEMBERS

        /// <summary>
        /// Starts as UTF-8 but is replaced by LadderSerialiser.GetCurrentEncoding() at the start of
        /// every binary read, and the replacement stays for later calls on the same instance.
        /// </summary>
        private Encoding fileEncoding = Encoding.UTF8;
        #endregion

        #region PUBLIC METHODS
        /// <summary>
        /// Returns a fully built settings object or throws; every exception raised by either reader
        /// reaches the caller.
        /// </summary>
        public  IPrintSettings ReadPrintSettings(string fileName)
        {
            try
            {
                // The comparison is ordinal and case-sensitive, so a name ending in ".XML" or
                // ".Xml" is parsed as a binary file rather than as XML.
                if (Path.GetExtension(fileName).Equals(".xml"))
                {
                    return ReadXMLFile(fileName);
                }
                else
                {
                    return ReadOldFormatPCVFile(fileName);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion

        #region PRIVATE_METHODS
        /// <summary>
        /// Reads exactly stringLength bytes and decodes them with the current fileEncoding, so the
        /// length prefix counts bytes, not characters; a length of 0 yields an empty string, and a
        /// negative length makes ReadBytes throw ArgumentOutOfRangeException.
        /// </summary>
        private string ReadString(BinaryReader reader, int stringLength)
        {
            return fileEncoding.GetString(reader.ReadBytes(stringLength));
        }
        /// <summary>
        /// Parses the binary layout, in which every value, including dates, flags and alignment
        /// codes, is stored as a 32-bit little-endian byte count followed by that many encoded
        /// bytes. Fields must be read in exactly the order below, since nothing in the file marks
        /// where a field starts.
        /// </summary>
        private  IPrintSettings ReadOldFormatPCVFile(string fileName)
        {
            IPrintSettings printSettings = new PrintSettings();

            // These locals point into the sub-objects of the new PrintSettings, so every
            // assignment below fills the object that is returned.
            ILadderInfo ladderInfo = printSettings.LadderInfoSettings.LadderInfo;
            IPersonInfo programmerInfo = printSettings.LadderInfoSettings.ProgrammerInfo;
            IPersonInfo userInfo = printSettings.LadderInfoSettings.UserInfo;

            ILadderInfoCPS ladderInfoCPS = printSettings.CoverPageSettings.LadderInfoCPS;
            IPersonInfoCPS programmerInfoCPS = printSettings.CoverPageSettings.ProgrammerInfoCPS;
            IPersonInfoCPS userInfoCPS = printSettings.CoverPageSettings.UserInfoCPS;

            IHeaderAndFooterSettings headerAndFooterSettings = printSettings.HeaderAndFooterSettings;

            // FileMode.Open requires an existing file and throws FileNotFoundException otherwise;
            // the file is only read, never written.
            FileStream fstream = File.Open(fileName, FileMode.Open, FileAccess.Read);
            BinaryReader reader = new BinaryReader(fstream);
            // The encoding must be set before the first ReadString call, because every string
            // below is decoded with it.
            fileEncoding = LadderSerialiser.GetCurrentEncoding();
            try
            {
                #region READ_LADDERINFO
                // Each read consumes the length and then the bytes; for example the bytes 05 00 00
                // 00 followed by five bytes produce a five-byte string, and a file that ends early
                // makes ReadInt32 throw EndOfStreamException.
                ladderInfo.Title = ReadString(reader, reader.ReadInt32());
                ladderInfo.Version = ReadString(reader, reader.ReadInt32());
                // The date arrives as text and goes through GetDate, so an unparsable or empty
                // value becomes the current time instead of failing the read.
                ladderInfo.CreatedOn = GetDate(ReadString(reader, reader.ReadInt32()));
                programmerInfo.Name = ReadString(reader, reader.ReadInt32());
                printSettings.LadderInfoSettings.Comment = ReadString(reader, reader.ReadInt32());
                #endregion

                #region READ_COVERPAGESETTINGS
                // This block writes into the same ladderInfo, programmerInfo and Comment targets
                // as the block above, so the Title, Version, CreatedOn, Comment and programmer
                // Name read here replace the earlier values in the result.
                ladderInfo.Title = ReadString(reader, reader.ReadInt32());
                ladderInfo.Version = ReadString(reader, reader.ReadInt32());
                ladderInfo.DeliveredOn = GetDate(ReadString(reader, reader.ReadInt32()));
                printSettings.LadderInfoSettings.Comment = ReadString(reader, reader.ReadInt32());
                ladderInfo.CreatedOn = GetDate(ReadString(reader, reader.ReadInt32()));
                ladderInfo.ControlNo = ReadString(reader, reader.ReadInt32());

                // Person records are stored in the order Company, Department, Name, Address,
                // Phone, Fax, which differs from the column order used in the XML tables.
                programmerInfo.Company = ReadString(reader, reader.ReadInt32());
                programmerInfo.Department = ReadString(reader, reader.ReadInt32());
                programmerInfo.Name = ReadString(reader, reader.ReadInt32());
                programmerInfo.Address = ReadString(reader, reader.ReadInt32());
                programmerInfo.Phone = ReadString(reader, reader.ReadInt32());
                programmerInfo.Fax = ReadString(reader, reader.ReadInt32());
 
                // The user record has the same six-field layout as the programmer record just
                // read.
                userInfo.Company = ReadString(reader, reader.ReadInt32());
                userInfo.Department = ReadString(reader, reader.ReadInt32());
                userInfo.Name = ReadString(reader, reader.ReadInt32());
                userInfo.Address = ReadString(reader, reader.ReadInt32());
                userInfo.Phone = ReadString(reader, reader.ReadInt32());
                userInfo.Fax = ReadString(reader, reader.ReadInt32());

                // The cover-page visibility flags are strings too; GetBoolean makes only "1" true,
                // so "0", "true" or an empty string all give false.
                ladderInfoCPS.Title = GetBoolean(ReadString(reader, reader.ReadInt32()));
                ladderInfoCPS.DeliveredOn = GetBoolean(ReadString(reader, reader.ReadInt32()));
                ladderInfoCPS.CreatedOn = GetBoolean(ReadString(reader, reader.ReadInt32()));
                ladderInfoCPS.Version = GetBoolean(ReadString(reader, reader.ReadInt32()));
                ladderInfoCPS.ControlNo = GetBoolean(ReadString(reader, reader.ReadInt32()));

                // Programmer flags follow in the same Company, Department, Name, Address, Phone,
                // Fax order as the person text fields above.
                programmerInfoCPS.Company = GetBoolean(ReadString(reader, reader.ReadInt32()));
                programmerInfoCPS.Department = GetBoolean(ReadString(reader, reader.ReadInt32()));
                programmerInfoCPS.Name = GetBoolean(ReadString(reader, reader.ReadInt32()));
                programmerInfoCPS.Address = GetBoolean(ReadString(reader, reader.ReadInt32()));
                programmerInfoCPS.Phone = GetBoolean(ReadString(reader, reader.ReadInt32()));
                programmerInfoCPS.Fax = GetBoolean(ReadString(reader, reader.ReadInt32()));

                // User flags follow with the same six-field order, ending the cover-page flag
                // section before the skipped fields.
                userInfoCPS.Company = GetBoolean(ReadString(reader, reader.ReadInt32()));
                userInfoCPS.Department = GetBoolean(ReadString(reader, reader.ReadInt32()));
                userInfoCPS.Name = GetBoolean(ReadString(reader, reader.ReadInt32()));
                userInfoCPS.Address = GetBoolean(ReadString(reader, reader.ReadInt32()));
                userInfoCPS.Phone = GetBoolean(ReadString(reader, reader.ReadInt32()));
                userInfoCPS.Fax = GetBoolean(ReadString(reader, reader.ReadInt32()));

                // Nine further length-prefixed fields follow the cover-page flags and are skipped;
                // each is a 32-bit length followed by that many bytes, so the loop keeps the
                // reader aligned for the header and footer block.
                for (int i = 0; i < 9; i++)
                {
                    // ReadBytes counts bytes, matching the byte count that ReadString consumes
                    // elsewhere.
                    reader.ReadBytes(reader.ReadInt32());
                }
                #endregion

                #region READ_HEADERANDFOOTERSETTINGS
                // The header and footer block is read only when the next character peeked from the
                // stream is not zero; otherwise the header and footer settings keep the values the
                // new PrintSettings started with.
                if (reader.PeekChar() != 0)
                {
                    // The alignment is stored as a decimal string mapped to a nullable flag: "0"
                    // gives true, "1" gives false and any other number gives null; an empty or
                    // non-numeric string makes Convert.ToInt32 throw FormatException.
                    int headerAlignment = Convert.ToInt32(ReadString(reader, reader.ReadInt32()));
                    if (headerAlignment == 0)
                    {
                        headerAndFooterSettings.HeaderAlignment = true;
                    }
                    else if (headerAlignment == 1)
                    {
                        headerAndFooterSettings.HeaderAlignment = false;
                    }
                    else
                    {
                        headerAndFooterSettings.HeaderAlignment = null;
                    }
                    // The header text follows directly after its alignment code.
                    headerAndFooterSettings.Header = ReadString(reader, reader.ReadInt32());

                    // The footer uses the same code mapping as the header, for example "1" makes
                    // FooterAlignment false.
                    int footerAlignment = Convert.ToInt32(ReadString(reader, reader.ReadInt32()));
                    if (footerAlignment == 0)
                    {
                        headerAndFooterSettings.FooterAlignment = true;
                    }
                    else if (footerAlignment == 1)
                    {
                        headerAndFooterSettings.FooterAlignment = false;
                    }
                    else
                    {
                        headerAndFooterSettings.FooterAlignment = null;
                    }
                    headerAndFooterSettings.Footer = ReadString(reader, reader.ReadInt32());
                }
                #endregion
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                // Both are closed on success and on failure; closing the BinaryReader also closes
                // the underlying stream.
                fstream.Close();
                reader.Close();
            }
            return printSettings;
        }
        /// <summary>
        /// Maps the binary format's flag text to a bool by exact ordinal match on "1"; any other
        /// text, including "True" or " 1", yields false.
        /// </summary>
        private bool GetBoolean(string strBool)
        {
            
            if (strBool.Equals("1"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Parses with Convert.ToDateTime, which uses the current culture, and falls back to
        /// DateTime.Now for a format or cast error, so the same file can give different dates on
        /// machines with different culture settings.
        /// </summary>
        private DateTime GetDate(string strDateTime)
        {            
            try
            {
                return Convert.ToDateTime(strDateTime);
            }
            catch (InvalidCastException) 
            {
                return DateTime.Now;
            }
            catch (FormatException)
            {
                return DateTime.Now;
            }
        }
        /// <summary>
        /// ConfigurationManager loads the file into a PrintSettingsSchema, and RetrivePrintSettings
        /// then copies its tables into a PrintSettings.
        /// </summary>
        private  IPrintSettings ReadXMLFile(string fileName)
        {
            ConfigurationManager configMgr = ConfigurationManager.Instance;
            PrintSettingsSchema printSettingsSchema = null;
            IPrintSettings printSettings = null;

            try
            {
                printSettingsSchema = configMgr.GetPrintSettings(fileName);
                printSettings = RetrivePrintSettings(printSettingsSchema);

            }
            catch (Exception exp)
            {
                throw exp;
            }

            return printSettings;
        }
        /// <summary>
        /// A null schema yields a PrintSettings with its initial values; otherwise each section
        /// reads row 0 of its own tables, so the five calls do not depend on each other's order.
        /// </summary>
        private  IPrintSettings RetrivePrintSettings(PrintSettingsSchema printSettingsSchema)
        {
            IPrintSettings printSettings = new PrintSettings();
            try
            {
                if (printSettingsSchema != null)
                {
                    RetrivePrintItems(printSettingsSchema, printSettings);
                    RetriveLadderInfoSettings(printSettingsSchema, printSettings);
                    RetriveCoverPageSettings(printSettingsSchema, printSettings);
                    RetriveHeaderAndFooterSettings(printSettingsSchema, printSettings);
                    RetriveCrossReferenceSettings(printSettingsSchema, printSettings);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
            return printSettings;
        }
        /// <summary>
        /// Requires row 0 to exist in PrintItems, LadderSettings and TagNamePrintSettings; an empty
        /// table makes the indexer throw.
        /// </summary>
        private  void RetrivePrintItems(PrintSettingsSchema printSettingsSchema, IPrintSettings printSettings)
        {
            IPrintItems printitems = printSettings.Printitems;

            //Printitems
            DataRow dataRow = printSettingsSchema.PrintItems[0];
            // A flag is true only when the cell text equals Boolean.TrueString exactly, which is
            // what bool.ToString wrote; a lowercase "true" or a DBNull cell, whose text is empty,
            // gives false.
            printitems.CoverPage = dataRow["CoverPage"].ToString().Equals(Boolean.TrueString) ? true : false;
            printitems.Ladder = dataRow["Ladder"].ToString().Equals(Boolean.TrueString) ? true : false;
            printitems.FunctionAreaSettings = dataRow["FunctionAreaSettings"].ToString().Equals(Boolean.TrueString) ? true : false;
            printitems.CrossReference = dataRow["CrossReference"].ToString().Equals(Boolean.TrueString) ? true : false;
            printitems.TagName = dataRow["TagName"].ToString().Equals(Boolean.TrueString) ? true : false;
            printitems.ExDataRegisterSettings = dataRow["ExDataRegisterSettings"].ToString().Equals(Boolean.TrueString) ? true : false;
            // GeneralSettings is stored in and read from the DeleteBlankPages column, matching
            // SetPrintItems.
            printitems.GeneralSettings = dataRow["DeleteBlankPages"].ToString().Equals(Boolean.TrueString) ? true : false;
            // Footer settings are plain text and are copied as written.
            printitems.FooterSetting1 = dataRow["FooterColumn1_1"].ToString();
            printitems.FooterSetting2 = dataRow["FooterColumn1_2"].ToString();
            printitems.FooterSetting3 = dataRow["FooterColumn1_3"].ToString();

            //LadderSettings
            dataRow = printSettingsSchema.LadderSettings[0];
            // Only PrintRungContinously is read back from this table; the margins, rung numbers,
            // zoom and scaling columns that SetPrintItems writes keep the values the new
            // PrintSettings started with.
            printitems.LadderSettings.PrintRungContinously = dataRow["PrintRungContinously"].ToString().Equals(Boolean.TrueString);


            //TagNamePrintSettings
            dataRow = printSettingsSchema.TagNamePrintSettings[0];
            // Each tag-name category flag uses the same exact "True" comparison as the print item
            // flags.
            printitems.TagNamePrintSettings.Input = dataRow["Input"].ToString().Equals(Boolean.TrueString) ? true : false;
            printitems.TagNamePrintSettings.Output = dataRow["Output"].ToString().Equals(Boolean.TrueString) ? true : false;
            printitems.TagNamePrintSettings.LinkRegister = dataRow["LinkRegister"].ToString().Equals(Boolean.TrueString) ? true : false;
            printitems.TagNamePrintSettings.InternalRelay = dataRow["InternalRelay"].ToString().Equals(Boolean.TrueString) ? true : false;
            printitems.TagNamePrintSettings.ShiftRegister = dataRow["ShiftRegister"].ToString().Equals(Boolean.TrueString) ? true : false;
            printitems.TagNamePrintSettings.TimerContact = dataRow["TimerContact"].ToString().Equals(Boolean.TrueString) ? true : false;
            printitems.TagNamePrintSettings.TimerPreset = dataRow["TimerPreset"].ToString().Equals(Boolean.TrueString) ? true : false;
            printitems.TagNamePrintSettings.TimerCurrent = dataRow["TimerCurrent"].ToString().Equals(Boolean.TrueString) ? true : false;
            printitems.TagNamePrintSettings.CounterContact = dataRow["CounterContact"].ToString().Equals(Boolean.TrueString) ? true : false;
            printitems.TagNamePrintSettings.CounterPreset = dataRow["CounterPreset"].ToString().Equals(Boolean.TrueString) ? true : false;
            printitems.TagNamePrintSettings.CounterCurrent = dataRow["CounterCurrent"].ToString().Equals(Boolean.TrueString) ? true : false;
            printitems.TagNamePrintSettings.DataRegister = dataRow["DataRegister"].ToString().Equals(Boolean.TrueString) ? true : false;
            printitems.TagNamePrintSettings.Undefined = dataRow["Undefined"].ToString().Equals(Boolean.TrueString) ? true : false;
        }
        /// <summary>
        /// Requires row 0 in LadderInfo, ProgrammerInfo, UserInfo and LadderInfoSettings.
        /// </summary>
        private  void RetriveLadderInfoSettings(PrintSettingsSchema printSettingsSchema, IPrintSettings printSettings)
        {
            //Ladder Info
            ILadderInfo ladderInfo = printSettings.LadderInfoSettings.LadderInfo;
            DataRow dataRow = printSettingsSchema.LadderInfo[0];
            ladderInfo.Title = Convert.ToString(dataRow["Title"].ToString());
            DateTime date;
            // TryParse uses the current culture, matching the DateTime.ToString used when writing;
            // on failure it sets date to DateTime.MinValue, unlike the binary reader's fallback to
            // the current time.
            DateTime.TryParse(dataRow["CreatedOn"].ToString(), out date);
            ladderInfo.CreatedOn = date;
            // Reusing date is harmless because TryParse always overwrites it, so a failed
            // DeliveredOn parse gives MinValue rather than the CreatedOn value.
            DateTime.TryParse(dataRow["DeliveredOn"].ToString(), out date);
            ladderInfo.DeliveredOn = date;
            ladderInfo.ControlNo = Convert.ToString(dataRow["ControlNo"].ToString());
            ladderInfo.Version = Convert.ToString(dataRow["Version"].ToString());

            //PersonInfo - programmer
            IPersonInfo personInfo = printSettings.LadderInfoSettings.ProgrammerInfo;
            // Person text columns are copied as strings; a DBNull cell becomes an empty string.
            DataRow personInfoRow = printSettingsSchema.ProgrammerInfo[0];
            personInfo.Company = Convert.ToString(personInfoRow["Company"].ToString());
            personInfo.Address = Convert.ToString(personInfoRow["Address"].ToString());
            personInfo.Department = Convert.ToString(personInfoRow["Department"].ToString());
            personInfo.Name = Convert.ToString(personInfoRow["Name"].ToString());
            personInfo.Phone = Convert.ToString(personInfoRow["Phone"].ToString());
            personInfo.Fax = Convert.ToString(personInfoRow["Fax"].ToString());

            //PersonInfo - user info
            IPersonInfo userInfo = printSettings.LadderInfoSettings.UserInfo;
            // The user row has the same six text columns as the programmer row.
            DataRow userInfoRow = printSettingsSchema.UserInfo[0];
            userInfo.Company = Convert.ToString(userInfoRow["Company"].ToString());
            userInfo.Address = Convert.ToString(userInfoRow["Address"].ToString());
            userInfo.Department = Convert.ToString(userInfoRow["Department"].ToString());
            userInfo.Name = Convert.ToString(userInfoRow["Name"].ToString());
            userInfo.Phone = Convert.ToString(userInfoRow["Phone"].ToString());
            userInfo.Fax = Convert.ToString(userInfoRow["Fax"].ToString());

            //Comment

            DataRow ladderInfoSettingsRow = printSettingsSchema.LadderInfoSettings[0];
            // Convert.ToString turns a DBNull comment into an empty string, matching the empty
            // string SetLadderInfoSettings writes for a null comment.
            printSettings.LadderInfoSettings.Comment = Convert.ToString(ladderInfoSettingsRow["Comment"]);
        }
        /// <summary>
        /// Cover-page visibility flags are restored from the three _CPS tables, each requiring row
        /// 0 and each flag true only for the exact text "True".
        /// </summary>
        private  void RetriveCoverPageSettings(PrintSettingsSchema printSettingsSchema, IPrintSettings printSettings)
        {
            ILadderInfoCPS ladderInfoCPS = printSettings.CoverPageSettings.LadderInfoCPS;
            DataRow dataRow = printSettingsSchema.LadderInfo_CPS[0];
            ladderInfoCPS.Title = dataRow["Title"].ToString().Equals(Boolean.TrueString) ? true : false;
            ladderInfoCPS.CreatedOn = dataRow["CreatedOn"].ToString().Equals(Boolean.TrueString) ? true : false;
            ladderInfoCPS.DeliveredOn = dataRow["DeliveredOn"].ToString().Equals(Boolean.TrueString) ? true : false;
            ladderInfoCPS.ControlNo = dataRow["ControlNo"].ToString().Equals(Boolean.TrueString) ? true : false;
            ladderInfoCPS.Version = dataRow["Version"].ToString().Equals(Boolean.TrueString) ? true : false;

            IPersonInfoCPS personInfoCPS = printSettings.CoverPageSettings.ProgrammerInfoCPS;
            DataRow personInfoRow = printSettingsSchema.ProgrammerInfo_CPS[0];
            personInfoCPS.Company = personInfoRow["Company"].ToString().Equals(Boolean.TrueString) ? true : false;
            personInfoCPS.Address = personInfoRow["Address"].ToString().Equals(Boolean.TrueString) ? true : false;
            personInfoCPS.Department = personInfoRow["Department"].ToString().Equals(Boolean.TrueString) ? true : false;
            personInfoCPS.Name = personInfoRow["Name"].ToString().Equals(Boolean.TrueString) ? true : false;
            personInfoCPS.Phone = personInfoRow["Phone"].ToString().Equals(Boolean.TrueString) ? true : false;
            personInfoCPS.Fax = personInfoRow["Fax"].ToString().Equals(Boolean.TrueString) ? true : false;

            IPersonInfoCPS userInfoCPS = printSettings.CoverPageSettings.UserInfoCPS;
            DataRow userInfoRow = printSettingsSchema.UserInfo_CPS[0];
            userInfoCPS.Company = userInfoRow["Company"].ToString().Equals(Boolean.TrueString) ? true : false;
            userInfoCPS.Address = userInfoRow["Address"].ToString().Equals(Boolean.TrueString) ? true : false;
            userInfoCPS.Department = userInfoRow["Department"].ToString().Equals(Boolean.TrueString) ? true : false;
            userInfoCPS.Name = userInfoRow["Name"].ToString().Equals(Boolean.TrueString) ? true : false;
            userInfoCPS.Phone = userInfoRow["Phone"].ToString().Equals(Boolean.TrueString) ? true : false;
            userInfoCPS.Fax = userInfoRow["Fax"].ToString().Equals(Boolean.TrueString) ? true : false;
        }
        /// <summary>
        /// Requires row 0 in HeaderAndFooterSettings.
        /// </summary>
        private  void RetriveHeaderAndFooterSettings(PrintSettingsSchema printSettingsSchema, IPrintSettings printSettings)
        {
            IHeaderAndFooterSettings headerAndFooterSettings = printSettings.HeaderAndFooterSettings;
            DataRow headerAndFooterRow = printSettingsSchema.HeaderAndFooterSettings[0];

            headerAndFooterSettings.Header = Convert.ToString(headerAndFooterRow["Header"]);
            // A nullable alignment was written with Nullable<bool>.ToString, which gives an empty
            // string when there is no value, so empty text or the literal "null" restores null;
            // for example a null HeaderAlignment is saved as "" and read back as null.
            if (headerAndFooterRow["HeaderAlignment"].ToString().Equals("null") ||
                string.IsNullOrEmpty(headerAndFooterRow["HeaderAlignment"].ToString()))
            {
                headerAndFooterSettings.HeaderAlignment = null;
            }
            else
            {
                // Any other text becomes a definite flag, true only for "True", so an unexpected
                // value such as "Left" becomes false rather than null.
                headerAndFooterSettings.HeaderAlignment = headerAndFooterRow["HeaderAlignment"].ToString().Equals(Boolean.TrueString) ? true : false;
            }

            headerAndFooterSettings.Footer = Convert.ToString(headerAndFooterRow["Footer"]);
            if (headerAndFooterRow["FooterAlignment"].ToString().Equals("null") ||
                string.IsNullOrEmpty(headerAndFooterRow["FooterAlignment"].ToString()))
            {
                headerAndFooterSettings.FooterAlignment = null;
            }
            else
            {
                headerAndFooterSettings.FooterAlignment = headerAndFooterRow["FooterAlignment"].ToString().Equals(Boolean.TrueString) ? true : false;
            }
        }
        /// <summary>
        /// Unlike the other sections, a missing row is allowed here: with no rows the
        /// cross-reference settings keep the values the new PrintSettings started with.
        /// </summary>
        private  void RetriveCrossReferenceSettings(PrintSettingsSchema printSettingsSchema, IPrintSettings printSettings)
        {
            ICrossReferenceSettings crossReferenceSettings = printSettings.CrossReferenceSettings;
            if (printSettingsSchema.CrossReferenceSettings.Count > 0)
            {
                DataRow dataRow = printSettingsSchema.CrossReferenceSettings[0];
                // An empty or "null" All cell selects ALLDEVICES; otherwise "True" selects
                // ALLDEVICES and anything else LINEANDSYMBOLONLY.
                if (dataRow["ALL"].ToString().Equals("null") || string.IsNullOrEmpty(dataRow["All"].ToString()))
                {
                    crossReferenceSettings.CrossReferenceOptionSelected = CrossReferenceOptions.ALLDEVICES;
                }
                else
                {
                    crossReferenceSettings.CrossReferenceOptionSelected = (dataRow["ALL"].ToString().Equals(Boolean.TrueString)) ? CrossReferenceOptions.ALLDEVICES : CrossReferenceOptions.LINEANDSYMBOLONLY;
                }

                // This assignment runs after the All check and replaces its result, so the
                // LineAndSymbolOnly column alone decides the final option; for example All "False"
                // with LineAndSymbolOnly empty ends as ALLDEVICES.
                if (dataRow["LineAndSymbolOnly"].ToString().Equals("null") || string.IsNullOrEmpty(dataRow["LineAndSymbolOnly"].ToString()))
                {
                    crossReferenceSettings.CrossReferenceOptionSelected = CrossReferenceOptions.ALLDEVICES; 
                }
                else
                {
                    crossReferenceSettings.CrossReferenceOptionSelected = (dataRow["LineAndSymbolOnly"].ToString().Equals(Boolean.TrueString)) ? CrossReferenceOptions.LINEANDSYMBOLONLY : CrossReferenceOptions.ALLDEVICES;
                }

                // A missing value defaults to true, while any present text other than "True" gives
                // false.
                if (dataRow["PrintLabelForEachItem"].ToString().Equals("null") || string.IsNullOrEmpty(dataRow["PrintLabelForEachItem"].ToString()))
                {
                    crossReferenceSettings.PrintLabelForEachItem = true;
                }
                else
                {
                    crossReferenceSettings.PrintLabelForEachItem = dataRow["PrintLabelForEachItem"].ToString().Equals(Boolean.TrueString);
                }
            }
        }
        /// <summary>
        /// Returns true once the schema has been built and passed to ConfigurationManager; any
        /// failure is rethrown, so false is never actually returned.
        /// </summary>
        public bool WritePrintSettings(string fileName, IPrintSettings printSettings)
        {
            bool status = false;
            ConfigurationManager configMgr = ConfigurationManager.Instance;
            PrintSettingsSchema printSettingsSchema = null;
            try
            {
                // The schema is built completely in memory before anything is handed over for
                // storage.
                printSettingsSchema = SetPrintSettingsSchema(printSettings);
                configMgr.SetPrintSettings(fileName, printSettingsSchema);
                status = true;
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return status;
        }
        /// <summary>
        /// A null printSettings produces an empty schema with no rows, which is then stored as is.
        /// </summary>
        private PrintSettingsSchema SetPrintSettingsSchema(IPrintSettings printSettings)
        {
            PrintSettingsSchema printSettingsSchema = new PrintSettingsSchema();
            try
            {
                // The sections are filled in a fixed order, and each adds exactly one row per
                // table to the new schema, so every later [0] index refers to the row just added.
                if (printSettings != null)
                {
                    SetPrintItems(printSettings, printSettingsSchema);
                    SetLadderInfoSettings(printSettings, printSettingsSchema);
                    SetCoverPageSettings(printSettings, printSettingsSchema);
                    SetHeaderAndFooterSettings(printSettings, printSettingsSchema);
                    SetCrossReferenceSettings(printSettings, printSettingsSchema);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
            return printSettingsSchema;
        }
        /// <summary>
        /// Adds one row each to PrintItems, LadderSettings and TagNamePrintSettings, then links the
        /// two child rows to the PrintItems row. It must run on a schema whose PrintItems table was
        /// empty, because the links use row 0.
        /// </summary>
        public  void SetPrintItems(IPrintSettings printSettings, PrintSettingsSchema printSettingsSchema)
        {
            IPrintItems printitems = printSettings.Printitems;

            // The row is filled before AddPrintItemsRow attaches it to the table; booleans are
            // stored as "True"/"False" text.
            PrintSettingsSchema.PrintItemsRow printItemsRow = printSettingsSchema.PrintItems.NewPrintItemsRow();
            printItemsRow["CoverPage"] = printitems.CoverPage.ToString();
            printItemsRow["Ladder"] = printitems.Ladder.ToString();
            printItemsRow["FunctionAreaSettings"] = printitems.FunctionAreaSettings.ToString();
            printItemsRow["CrossReference"] = printitems.CrossReference.ToString();
            printItemsRow["TagName"] = printitems.TagName.ToString();
            printItemsRow["ExDataRegisterSettings"] = printitems.ExDataRegisterSettings.ToString();
            printItemsRow["DeleteBlankPages"] = printitems.GeneralSettings.ToString();
            // FooterSetting values must be non-null here because ToString is called on them.
            printItemsRow["FooterColumn1_1"] = printitems.FooterSetting1.ToString();
            printItemsRow["FooterColumn1_2"] = printitems.FooterSetting2.ToString();
            printItemsRow["FooterColumn1_3"] = printitems.FooterSetting3.ToString();
            printSettingsSchema.PrintItems.AddPrintItemsRow(printItemsRow);

            ILadderSettings ladderSettings = printSettings.Printitems.LadderSettings;
            PrintSettingsSchema.LadderSettingsRow ladderSettingsRow = printSettingsSchema.LadderSettings.NewLadderSettingsRow();
            // Margins, rung flags and the zoom factor are written as text, though
            // RetrivePrintItems reads back only PrintRungContinously.
            ladderSettingsRow["LadderListMarginLeft"] = ladderSettings.LadderListMarginLeft.ToString();
            ladderSettingsRow["LadderListMarginRight"] = ladderSettings.LadderListMarginRight.ToString();
            ladderSettingsRow["LadderListMarginTop"] = ladderSettings.LadderListMarginTop.ToString();
            ladderSettingsRow["LadderListMarginBottom"] = ladderSettings.LadderListMarginBottom.ToString();
            ladderSettingsRow["PrintRungContinously"] = ladderSettings.PrintRungContinously.ToString();
            ladderSettingsRow["PrintRungNumbers"] = ladderSettings.PrintRungNumbers.ToString();
            ladderSettingsRow["LadderListZoomPercentage"] = ladderSettings.PrintZoomFactor.ToString();
            // One enum value is stored as two boolean columns: ADJUSTZOOMFACTOR writes
            // "True"/"False", FitToRungWidth writes "False"/"True", and any other option writes
            // "False" to both.
            ladderSettingsRow["LadderListPrintScalingAdjustTo"] = printitems.LadderSettings.ScalingOptionSelected == ScalingOptions.ADJUSTZOOMFACTOR ? true.ToString() : false.ToString();
            ladderSettingsRow["LadderListPrintScalingFitToRungWidth"] = printitems.LadderSettings.ScalingOptionSelected == ScalingOptions.FitToRungWidth ? true.ToString() : false.ToString();
            printSettingsSchema.LadderSettings.AddLadderSettingsRow(ladderSettingsRow);

            //Tag Name print settings
            ITagNamePrintSettings tagNamePrintSettings = printSettings.Printitems.TagNamePrintSettings;
            // The thirteen tag-name category flags are written one column each, in the same names
            // the reader expects.
            PrintSettingsSchema.TagNamePrintSettingsRow tagNamePrintSettingsRow =
                printSettingsSchema.TagNamePrintSettings.NewTagNamePrintSettingsRow();
            tagNamePrintSettingsRow["Input"] = tagNamePrintSettings.Input.ToString();
            tagNamePrintSettingsRow["Output"] = tagNamePrintSettings.Output.ToString();
            tagNamePrintSettingsRow["LinkRegister"] = tagNamePrintSettings.LinkRegister.ToString();
            tagNamePrintSettingsRow["InternalRelay"] = tagNamePrintSettings.InternalRelay.ToString();
            tagNamePrintSettingsRow["ShiftRegister"] = tagNamePrintSettings.ShiftRegister.ToString();
            tagNamePrintSettingsRow["TimerContact"] = tagNamePrintSettings.TimerContact.ToString();
            tagNamePrintSettingsRow["TimerPreset"] = tagNamePrintSettings.TimerPreset.ToString();
            tagNamePrintSettingsRow["TimerCurrent"] = tagNamePrintSettings.TimerCurrent.ToString();
            tagNamePrintSettingsRow["CounterContact"] = tagNamePrintSettings.CounterContact.ToString();
            tagNamePrintSettingsRow["CounterPreset"] = tagNamePrintSettings.CounterPreset.ToString();
            tagNamePrintSettingsRow["CounterCurrent"] = tagNamePrintSettings.CounterCurrent.ToString();
            tagNamePrintSettingsRow["DataRegister"] = tagNamePrintSettings.DataRegister.ToString();
            tagNamePrintSettingsRow["Undefined"] = tagNamePrintSettings.Undefined.ToString();
            printSettingsSchema.TagNamePrintSettings.AddTagNamePrintSettingsRow(tagNamePrintSettingsRow);

            // Foreign key
            printSettingsSchema.LadderSettings[0].PrintItems_Id = printSettingsSchema.PrintItems[0].PrintItems_Id;
            // Copying the parent's PrintItems_Id into each child row is what ties the child rows
            // to the PrintItems row; this has to happen after all three rows are added.
            printSettingsSchema.TagNamePrintSettings[0].PrintItems_Id = printSettingsSchema.PrintItems[0].PrintItems_Id;
        }
        /// <summary>
        /// Adds the ladder info, programmer and user rows plus one LadderInfoSettings row, then
        /// links the first three to it through LadderInfoSettings_Id.
        /// </summary>
        private  void SetLadderInfoSettings(IPrintSettings printSettings, PrintSettingsSchema printSettingsSchema)
        {

            ILadderInfo ladderInfo = printSettings.LadderInfoSettings.LadderInfo;
            PrintSettingsSchema.LadderInfoRow ladderInfoRow = printSettingsSchema.LadderInfo.NewLadderInfoRow();
            // Title, ControlNo, Version and every person field must be non-null, since ToString is
            // called on each; only Comment is checked below.
            ladderInfoRow["Title"] = ladderInfo.Title.ToString();
            // Dates are written with the current culture's default format, which
            // RetriveLadderInfoSettings parses back with DateTime.TryParse.
            ladderInfoRow["CreatedOn"] = ladderInfo.CreatedOn.ToString();
            ladderInfoRow["DeliveredOn"] = ladderInfo.DeliveredOn.ToString();
            ladderInfoRow["ControlNo"] = ladderInfo.ControlNo.ToString();
            ladderInfoRow["Version"] = ladderInfo.Version.ToString();
            printSettingsSchema.LadderInfo.AddLadderInfoRow(ladderInfoRow);

            IPersonInfo personInfo = printSettings.LadderInfoSettings.ProgrammerInfo;
            PrintSettingsSchema.ProgrammerInfoRow personInfoRow = printSettingsSchema.ProgrammerInfo.NewProgrammerInfoRow();
            personInfoRow["Company"] = personInfo.Company.ToString();
            personInfoRow["Address"] = personInfo.Address.ToString();
            personInfoRow["Department"] = personInfo.Department.ToString();
            personInfoRow["Name"] = personInfo.Name.ToString();
            personInfoRow["Phone"] = personInfo.Phone.ToString();
            personInfoRow["Fax"] = personInfo.Fax.ToString();
            printSettingsSchema.ProgrammerInfo.AddProgrammerInfoRow(personInfoRow);


            IPersonInfo userInfo = printSettings.LadderInfoSettings.UserInfo;
            PrintSettingsSchema.UserInfoRow userInfoRow = printSettingsSchema.UserInfo.NewUserInfoRow();
            userInfoRow["Company"] = userInfo.Company.ToString();
            userInfoRow["Address"] = userInfo.Address.ToString();
            userInfoRow["Department"] = userInfo.Department.ToString();
            userInfoRow["Name"] = userInfo.Name.ToString();
            userInfoRow["Phone"] = userInfo.Phone.ToString();
            userInfoRow["Fax"] = userInfo.Fax.ToString();
            printSettingsSchema.UserInfo.AddUserInfoRow(userInfoRow);

            PrintSettingsSchema.LadderInfoSettingsRow ladderInfoSettingsRow = printSettingsSchema.LadderInfoSettings.NewLadderInfoSettingsRow();
            // A null comment is stored as an empty string, which reads back as an empty string
            // rather than null.
            if (printSettings.LadderInfoSettings.Comment != null)
            {
                ladderInfoSettingsRow["Comment"] = printSettings.LadderInfoSettings.Comment.ToString();
            }
            else
            {
                ladderInfoSettingsRow["Comment"] = "";
            }
            printSettingsSchema.LadderInfoSettings.AddLadderInfoSettingsRow(ladderInfoSettingsRow);

            // The LadderInfoSettings row must already be added so its id can be copied into the
            // three child rows.
            printSettingsSchema.LadderInfo[0].LadderInfoSettings_Id = printSettingsSchema.LadderInfoSettings[0].LadderInfoSettings_Id;
            printSettingsSchema.ProgrammerInfo[0].LadderInfoSettings_Id = printSettingsSchema.LadderInfoSettings[0].LadderInfoSettings_Id;
            printSettingsSchema.UserInfo[0].LadderInfoSettings_Id = printSettingsSchema.LadderInfoSettings[0].LadderInfoSettings_Id;
        }
        /// <summary>
        /// Writes the three sets of cover-page visibility flags as "True"/"False" text and adds a
        /// CoverPageSettings row that carries no values of its own, serving only as the parent the
        /// three rows are linked to.
        /// </summary>
        private  void SetCoverPageSettings(IPrintSettings printSettings, PrintSettingsSchema printSettingsSchema)
        {

            ILadderInfoCPS ladderInfoCPS = printSettings.CoverPageSettings.LadderInfoCPS;
            PrintSettingsSchema.LadderInfo_CPSRow ladderInfoRow = printSettingsSchema.LadderInfo_CPS.NewLadderInfo_CPSRow();
            ladderInfoRow["Title"] = ladderInfoCPS.Title.ToString();
            ladderInfoRow["CreatedOn"] = ladderInfoCPS.CreatedOn.ToString();
            ladderInfoRow["DeliveredOn"] = ladderInfoCPS.DeliveredOn.ToString();
            ladderInfoRow["ControlNo"] = ladderInfoCPS.ControlNo.ToString();
            ladderInfoRow["Version"] = ladderInfoCPS.Version.ToString();
            printSettingsSchema.LadderInfo_CPS.AddLadderInfo_CPSRow(ladderInfoRow);



            IPersonInfoCPS personInfoCPS = printSettings.CoverPageSettings.ProgrammerInfoCPS;
            PrintSettingsSchema.ProgrammerInfo_CPSRow personInfoRow = printSettingsSchema.ProgrammerInfo_CPS.NewProgrammerInfo_CPSRow();
            personInfoRow["Company"] = personInfoCPS.Company.ToString();
            personInfoRow["Address"] = personInfoCPS.Address.ToString();
            personInfoRow["Department"] = personInfoCPS.Department.ToString();
            personInfoRow["Name"] = personInfoCPS.Name.ToString();
            personInfoRow["Phone"] =personInfoCPS.Phone.ToString();
            personInfoRow["Fax"] = personInfoCPS.Fax.ToString();
            printSettingsSchema.ProgrammerInfo_CPS.AddProgrammerInfo_CPSRow(personInfoRow);

            IPersonInfoCPS userInfoCPS = printSettings.CoverPageSettings.UserInfoCPS;
            PrintSettingsSchema.UserInfo_CPSRow userInfoRow = printSettingsSchema.UserInfo_CPS.NewUserInfo_CPSRow();
            userInfoRow["Company"] = userInfoCPS.Company.ToString();
            userInfoRow["Address"] = userInfoCPS.Address.ToString();
            userInfoRow["Department"] = userInfoCPS.Department.ToString();
            userInfoRow["Name"] = userInfoCPS.Name.ToString();
            userInfoRow["Phone"] = userInfoCPS.Phone.ToString();
            userInfoRow["Fax"] = userInfoCPS.Fax.ToString();
            printSettingsSchema.UserInfo_CPS.AddUserInfo_CPSRow(userInfoRow);

            // The parent row is added with no fields set; its CoverPageSettings_Id is read back
            // from row 0 right after adding it.
            PrintSettingsSchema.CoverPageSettingsRow coverPageSettingsRow = printSettingsSchema.CoverPageSettings.NewCoverPageSettingsRow();
            printSettingsSchema.CoverPageSettings.AddCoverPageSettingsRow(coverPageSettingsRow);

            // Each _CPS child row gets the parent's id, again relying on the schema holding only
            // the rows added in this call.
            printSettingsSchema.LadderInfo_CPS[0].CoverPageSettings_Id = printSettingsSchema.CoverPageSettings[0].CoverPageSettings_Id;
            printSettingsSchema.ProgrammerInfo_CPS[0].CoverPageSettings_Id = printSettingsSchema.CoverPageSettings[0].CoverPageSettings_Id;
            printSettingsSchema.UserInfo_CPS[0].CoverPageSettings_Id = printSettingsSchema.CoverPageSettings[0].CoverPageSettings_Id;

        }
        /// <summary>
        /// Header and Footer text must be non-null because ToString is called on them.
        /// </summary>
        private  void SetHeaderAndFooterSettings(IPrintSettings printSettings, PrintSettingsSchema printSettingsSchema)
        {
            IHeaderAndFooterSettings headerAndFooterSettings = printSettings.HeaderAndFooterSettings;
            PrintSettingsSchema.HeaderAndFooterSettingsRow headerAndFooterRow = printSettingsSchema.HeaderAndFooterSettings.NewHeaderAndFooterSettingsRow();
            headerAndFooterRow["Header"] = headerAndFooterSettings.Header.ToString();
            // A null alignment is written as an empty string by Nullable<bool>.ToString, which
            // RetriveHeaderAndFooterSettings turns back into null.
            headerAndFooterRow["HeaderAlignment"] = headerAndFooterSettings.HeaderAlignment.ToString();
            headerAndFooterRow["Footer"] = headerAndFooterSettings.Footer.ToString();
            headerAndFooterRow["FooterAlignment"] = headerAndFooterSettings.FooterAlignment.ToString();
            printSettingsSchema.HeaderAndFooterSettings.AddHeaderAndFooterSettingsRow(headerAndFooterRow);
        }
        /// <summary>
        /// Always adds exactly one cross-reference row, so a schema written here never takes the
        /// reader's no-row branch.
        /// </summary>
        private  void SetCrossReferenceSettings(IPrintSettings printSettings, PrintSettingsSchema printSettingsSchema)
        {
            ICrossReferenceSettings crossReferenceSettings = printSettings.CrossReferenceSettings;
            PrintSettingsSchema.CrossReferenceSettingsRow crossReferenceRow = printSettingsSchema.CrossReferenceSettings.NewCrossReferenceSettingsRow();
            // The selected option becomes two columns; ALLDEVICES writes All "True" and
            // LineAndSymbolOnly "False", LINEANDSYMBOLONLY the reverse, and any other option
            // writes "False" to both, which the reader restores as ALLDEVICES.
            crossReferenceRow["All"] = crossReferenceSettings.CrossReferenceOptionSelected == CrossReferenceOptions.ALLDEVICES ? true.ToString() : false.ToString();
            crossReferenceRow["LineAndSymbolOnly"] = crossReferenceSettings.CrossReferenceOptionSelected == CrossReferenceOptions.LINEANDSYMBOLONLY ? true.ToString() : false.ToString(); ;
            crossReferenceRow["PrintLabelForEachItem"] = crossReferenceSettings.PrintLabelForEachItem.ToString();

            printSettingsSchema.CrossReferenceSettings.AddCrossReferenceSettingsRow(crossReferenceRow);
        }
    }
    #endregion
}
