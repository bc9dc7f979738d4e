using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections;
using System.Windows.Forms.Design;
using System.Globalization;
using System.Threading;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using System.ComponentModel;

namespace WindLDR.Globals.Functions
{
    /// <summary>
    /// This has the list of global constants and the functions that are global in nature
    /// </summary>
    public partial class GlobalFunctions
    {
        #region PLCType

        // DCS001 change
        public static bool showMessageForInvalidInstructionForPLC()
        {
            string message = XMLResourceManager.Default.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
            string caption = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);

            // The method always returns false, so a caller can show the message and reject the
            // input with a single expression.
            return false;
        }

        public static FT1AProgramType ProgramType
        {
            get
            {
                return progType;
            }

            set
            {
                // Every assignment moves the previous value into oldPrgType first. This happens
                // even when the new value equals the current one, so both ends up holding the same
                // type.
                oldPrgType = progType;
                progType = value;
            }
        }

        public static FT1AProgramType OldProgramType
        {
            get
            {
                return oldPrgType;
            }

            set
            {
                oldPrgType = value;
            }
        }

        /// <summary>
        /// To check if the program selected is of type FBD for FT1A family PLC
        /// </summary>
        /// <returns>FBD type</returns>
        public static bool IsFBDProgram()
        {
            bool isFBD = false;

            if (progType == FT1AProgramType.FunctionBlockDiagram && IsFT1A(PLCType))
            {
                isFBD = true;
            }

            return isFBD;
        }

        /// <summary>
        /// To decide on the type if the PRG. Based on the byte 7th from the file
        /// </summary>
        /// <param name="fileName"> File path to open</param>
        /// <returns> The program type as defined in Enums.FT1AProgramType</returns>        
        public static FT1AProgramType GetProgramType(string fileName)
        {
            int fileLen = 10;
            FileStream fileReader;
            int progType;
            FT1AProgramType ft1aPrgType = FT1AProgramType.LadderDiagram;

            try
            {
                // A missing file throws FileNotFoundException. The catch below handles only
                // FileLoadException, so this exception reaches the caller.
                if (!File.Exists(fileName))
                    throw new FileNotFoundException("File Does not exists");

                // For a PLC that is not FT1A the file is not opened, so the result is always
                // LadderDiagram.
                if (IsFT1A(PLCType))
                {
                    fileReader = File.Open(fileName, FileMode.Open, FileAccess.Read);
                    if (fileReader.Length > fileLen)
                    {
                        // The program type is the single byte at offset 6, counting from zero,
                        // which is the 7th byte. Files of 10 bytes or fewer are never read and
                        // keep the LadderDiagram default.
                        fileReader.Seek(6, SeekOrigin.Begin);
                        progType = fileReader.ReadByte();
                        // The stream is closed only on this path. When the file is 10 bytes or
                        // shorter, the stream opened above is left open.
                        fileReader.Close();

                        switch (progType)
                        {
                            case (int)FT1AProgramType.LadderDiagram:
                                ft1aPrgType = FT1AProgramType.LadderDiagram;
                                break;
                            case (int)FT1AProgramType.FunctionBlockDiagram:
                                ft1aPrgType = FT1AProgramType.FunctionBlockDiagram;
                                break;
                            // Any byte that matches neither enum value is reported as
                            // UnSupportedType rather than as the default.
                            default:
                                ft1aPrgType = FT1AProgramType.UnSupportedType;
                                break;
                        }
                    }
                }
            }
            catch (FileLoadException)
            {
            }

            //  When we are opening a FT1A program in micro smart mode we default it to ladder diagram.
            //  This was introduced for BUGID : 331333
            return ft1aPrgType;
        }

        #endregion

        /// <summary>
        /// This method converts the data type string to its equivalent enum
        /// </summary>
        /// <param name="dataType">
        /// Data Type as string (DECW, DECI, DECD, DECL, DECF, HEXW, HEXD, BINB) 
        /// </param>
        /// <returns> enum EnumOperandSettingDataType </returns>
        public static EnumOperandSettingDataType GetOperandDataType(string dataType)
        {
            XMLResourceManager LSPStringValues = XMLResourceManager.Default;

            // The comparison is against localized display strings, so the input must be text shown
            // in the current UI language. Any input that does not match gives EmptyField.
            if (LSPStringValues.GetMLString("IDS_DECW") == dataType)
            {
                return EnumOperandSettingDataType.DECW;
            }
            if (LSPStringValues.GetMLString("IDS_DECI") == dataType)
            {
                return EnumOperandSettingDataType.DECI;
            }
            if (LSPStringValues.GetMLString("IDS_DECD") == dataType)
            {
                return EnumOperandSettingDataType.DECD;
            }
            if (LSPStringValues.GetMLString("IDS_DECF") == dataType)
            {
                return EnumOperandSettingDataType.DECF;
            }
            if (LSPStringValues.GetMLString("IDS_DECL") == dataType)
            {
                return EnumOperandSettingDataType.DECL;
            }
            if (LSPStringValues.GetMLString("IDS_HEXW") == dataType)
            {
                return EnumOperandSettingDataType.HEXW;
            }
            if (LSPStringValues.GetMLString("IDS_HEXD") == dataType)
            {
                return EnumOperandSettingDataType.HEXD;
            }
            if (LSPStringValues.GetMLString("IDS_BINB") == dataType)
            {
                return EnumOperandSettingDataType.BINB;
            }

            return EnumOperandSettingDataType.EmptyField;
        }

        /// <summary>
        /// Gets the type of the operand from its allocation number
        /// </summary>
        /// <param name="operand"> DataRegister0 or M1234 or I123 etc </param>
        /// <returns>Get the EnumOperandTypes</returns>
        public static EnumOperandTypes GetOperandTypeFromAllocationNumber(string operand)
        {
            //Validations
            if (operand.Length < 1) return EnumOperandTypes.Undefined;
            // A leading '?' marks the operand as Unused. This test comes before the digit and
            // constant checks.
            if (operand[0] == '?') return (EnumOperandTypes.Unused);

            char fchar = operand[0];
            // check whether convertible to a value.
            if (IsDigitString(operand) || (IsFloatingPointValue(operand)))
            {
                return (EnumOperandTypes.Constant);
            }

            // A '$' prefix marks a hex constant. If the rest is not valid hex, the result is
            // Undefined rather than any register type.
            if (fchar == '$')
            {
                // start with a '$' means this value is Hex .
                if (IsHexString(operand.Substring(1)))
                {
                    return (EnumOperandTypes.Constant);
                }
                else
                {
                    return (EnumOperandTypes.Undefined);
                }

            }

            switch (fchar)
            {
                case 'I': return (EnumOperandTypes.InputRelay);
                case 'X': return (EnumOperandTypes.InputRelay);
                case 'A': return (EnumOperandTypes.AnalogInput);
                case 'Q': return (EnumOperandTypes.OutputRelay);
                case 'Y': return (EnumOperandTypes.OutputRelay);
                case 'M':
                    if (Convert.ToDouble(operand.Substring(1)) < 8000)
                        return (EnumOperandTypes.InternalRelay);
                    else
                        return (EnumOperandTypes.SpecialInternalRelay);
                case 'T': return (EnumOperandTypes.Timer);
                case 'C': return (EnumOperandTypes.Counter);
                case 'R': return (EnumOperandTypes.ShiftRegister);
                case 'D':
                    {
                        // A 'D' operand longer than 3 characters that contains the decimal
                        // separator, such as a bit address, is a DataRegisterBit. This test runs
                        // before any numeric parsing of the text.
                        if (operand.Length > 3 && operand.IndexOf(NumberDecimalSeparator) != -1)
                        {
                            return (EnumOperandTypes.DataRegisterBit);
                        }
                        // On FT1A, D0 to D999 is DataRegister. D1000 to D1999 is
                        // NonRetentiveDataRegister only on an FT1A controller and DataRegister
                        // otherwise. An FT1A number of 2000 or more falls through to the general
                        // ranges below.
                        if (IsFT1A(PLCType))
                        {
                            if (Convert.ToDouble(operand.Substring(1)) < 1000)
                            {
                                return (EnumOperandTypes.DataRegister);
                            }
                            if ((Convert.ToDouble(operand.Substring(1)) < 2000) && (Convert.ToDouble(operand.Substring(1)) >= 1000))
                            {
                                if (IsFT1AController(PLCType))
                                {
                                    return (EnumOperandTypes.NonRetentiveDataRegister);
                                }
                                else
                                {
                                    return (EnumOperandTypes.DataRegister);
                                }
                            }
                        }
                        // These are the general ranges for D: below 2000 is DataRegister, 2000 to
                        // 7999 is ExtendedDataRegister, 8000 to 9999 is SpecialDataRegister, 10000
                        // to 49999 is ExtraDataRegister, and 50000 or more is SpecialType. The
                        // order of the tests matters because each one relies on the earlier upper
                        // bounds.
                        if (Convert.ToDouble(operand.Substring(1)) < 2000)
                        {
                            return (EnumOperandTypes.DataRegister);
                        }
                        if ((Convert.ToDouble(operand.Substring(1)) < 8000) && (Convert.ToDouble(operand.Substring(1)) >= 2000))
                        {
                            return EnumOperandTypes.ExtendedDataRegister;
                        }
                        if ((Convert.ToDouble(operand.Substring(1)) < 10000) && (Convert.ToDouble(operand.Substring(1)) >= 8000))
                        {
                            return (EnumOperandTypes.SpecialDataRegister);
                        }
                        if ((Convert.ToDouble(operand.Substring(1)) < 50000))
                        {
                            return EnumOperandTypes.ExtraDataRegister;
                        }

                        return (EnumOperandTypes.SpecialType);
                    }
                // 'L' uses the same rule as 'D': a length over 3 together with the decimal
                // separator means a bit address.
                case 'L': if (operand.Length > 3 && operand.IndexOf(NumberDecimalSeparator) != -1)
                    {
                        return (EnumOperandTypes.LinkRegisterBit);
                    }
                    else { return (EnumOperandTypes.LinkRegister); }
                case 'E': return (EnumOperandTypes.Error);
                case 'W': return (EnumOperandTypes.CalendarClock);
                // Upper and lower case of G, U, J and F map to the same force types. Every other
                // letter falls to the default and becomes SpecialType.
                case 'G': return (EnumOperandTypes.ForceInputSetting); //g
                case 'g': return (EnumOperandTypes.ForceInputSetting);
                case 'U': return (EnumOperandTypes.ForceOutputStatus); //u
                case 'u': return (EnumOperandTypes.ForceOutputStatus);
                case 'J': return (EnumOperandTypes.ForceOutputSetting); //j
                case 'j': return (EnumOperandTypes.ForceOutputSetting);
                case 'F': return (EnumOperandTypes.ForceInputStatus); //f
                case 'f': return (EnumOperandTypes.ForceInputStatus);
                case 'B': return (EnumOperandTypes.BlockRelay);
                case '@': return (EnumOperandTypes.TemporaryDevice);
                default: return (EnumOperandTypes.SpecialType);
            }
        }

        /// <summary>
        /// This method converts the data type string to its equivalent number in tag name
        /// </summary>
        /// <param name="dataType">
        /// Data Type as string (DECW, DECI, DECD, DECL, DECF, HEXW, HEXD, BINB) 
        /// </param>
        /// <returns> int </returns>
        public static int TagOperandNumberByDataType(string dataType)
        {
            XMLResourceManager LSPStringValues = XMLResourceManager.Default;

            // The returned numbers 5 to 12 follow the order DECW, DECI, DECD, DECF, DECL, HEXW,
            // HEXD, BINB. Unmatched text returns 0.
            if (LSPStringValues.GetMLString("IDS_DECW") == dataType)
            {
                return 5;
            }
            if (LSPStringValues.GetMLString("IDS_DECI") == dataType)
            {
                return 6;
            }
            if (LSPStringValues.GetMLString("IDS_DECD") == dataType)
            {
                return 7;
            }
            if (LSPStringValues.GetMLString("IDS_DECF") == dataType)
            {
                return 8;
            }
            if (LSPStringValues.GetMLString("IDS_DECL") == dataType)
            {
                return 9;
            }
            if (LSPStringValues.GetMLString("IDS_HEXW") == dataType)
            {
                return 10;
            }
            if (LSPStringValues.GetMLString("IDS_HEXD") == dataType)
            {
                return 11;
            }
            if (LSPStringValues.GetMLString("IDS_BINB") == dataType)
            {
                return 12;
            }
            return 0;
        }

        /// <summary>
        /// Based on dataType StringValue return Enum
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns>EnumOperandSettingDataType</returns>
        public static EnumOperandSettingDataType GetOperandDataTypeForMnemonics(string dataType)
        {
            // Unlike GetOperandDataType, this compares with the enum names, so it matches fixed
            // mnemonic text whatever the UI language.
            if (EnumOperandSettingDataType.DECW.ToString() == dataType)
            {
                return EnumOperandSettingDataType.DECW;
            }
            if (EnumOperandSettingDataType.DECL.ToString() == dataType)
            {
                return EnumOperandSettingDataType.DECL;
            }
            if (EnumOperandSettingDataType.DECI.ToString() == dataType)
            {
                return EnumOperandSettingDataType.DECI;
            }
            if (EnumOperandSettingDataType.DECD.ToString() == dataType)
            {
                return EnumOperandSettingDataType.DECD;
            }
            if (EnumOperandSettingDataType.DECF.ToString() == dataType)
            {
                return EnumOperandSettingDataType.DECF;
            }
            if (EnumOperandSettingDataType.HEXD.ToString() == dataType)
            {
                return EnumOperandSettingDataType.HEXD;
            }
            if (EnumOperandSettingDataType.HEXW.ToString() == dataType)
            {
                return EnumOperandSettingDataType.HEXW;
            }
            if (EnumOperandSettingDataType.BINB.ToString() == dataType)
            {
                return EnumOperandSettingDataType.BINB;
            }

            return EnumOperandSettingDataType.EmptyField;
        }

        /// <summary>
        /// This method returns tagName index for the data type
        /// For example DECW Mnemonics has logging index is 5, eventhough its showing 0 in dataType Column
        /// </summary>
        /// <param name="dataType">
        /// Data Type as string (DECW, DECI, DECD, DECL, DECF, HEXW, HEXD, BINB) 
        /// </param>
        /// <returns> int </returns>
        public static int GetTagOperandForLogging(string dataType)
        {
            // This numbering differs from TagOperandNumberByDataType. Here DECL is 6, DECI is 7,
            // DECD is 8 and DECF is 9, and HEXD and HEXW are swapped. Callers must not mix the two
            // tables.
            if (EnumOperandSettingDataType.DECW.ToString() == dataType)
            {
                return 5;
            }
            if (EnumOperandSettingDataType.DECL.ToString() == dataType)
            {
                return 6;
            }
            if (EnumOperandSettingDataType.DECI.ToString() == dataType)
            {
                return 7;
            }
            if (EnumOperandSettingDataType.DECD.ToString() == dataType)
            {
                return 8;
            }
            if (EnumOperandSettingDataType.DECF.ToString() == dataType)
            {
                return 9;
            }
            if (EnumOperandSettingDataType.HEXD.ToString() == dataType)
            {
                return 10;
            }
            if (EnumOperandSettingDataType.HEXW.ToString() == dataType)
            {
                return 11;
            }
            if (EnumOperandSettingDataType.BINB.ToString() == dataType)
            {
                return 12;
            }

            return 0;
        }

        /// <summary>
        /// Gets the operand number based on control's name 
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns>number</returns>
        public static int GetOperandNumberPropertyName(string propertyName)
        {
            string number = string.Empty;
            int operandNumber = 0;

            // The number is taken from the fixed prefix length, which assumes the name starts with
            // the marker. For example, "TagName_12" gives 12. A name with neither marker, or any
            // text that does not parse, gives -1.
            if (propertyName.Contains("TagName_"))
            {
                number = propertyName.Substring("TagName_".Length);
            }
            else if (propertyName.Contains("Point_"))
            {
                number = propertyName.Substring("Point_".Length);
            }

            if (int.TryParse(number, out operandNumber))
            {
                return operandNumber;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Checks the EnumOperandTypes to see if its any of the Data Register Types
        /// </summary>
        /// <param name="type">EnumOperandTypes</param>
        /// <returns>true if data register</returns>
        public static bool IsDataRegister(EnumOperandTypes type)
        {
            bool isDataRegister = false;

            switch (type)
            {
                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.SpecialDataRegister:
                case EnumOperandTypes.ExtendedDataRegister:
                case EnumOperandTypes.AsiDataRegister:
                case EnumOperandTypes.ExtraDataRegister:
                case EnumOperandTypes.NonRetentiveDataRegister:
                    isDataRegister = true;
                    break;
            }

            return isDataRegister;
        }

        /// <summary>
        /// Sets the number of index for the instruction based on the PLC type
        /// </summary>
        /// <param name="coilType"></param>
        public static void SetNumberOfInstructionIndex(int coilType)
        {
            List<int> instructionList = new List<int>();
            if (mapInsructionIndex.ContainsKey(coilType))
            {
                // The list that is stored in the map is changed in place. Each call appends the
                // list's current count, so successive calls for one coilType store 0, 1, 2 and so
                // on.
                mapInsructionIndex.TryGetValue(coilType, out instructionList);
                instructionList.Add(instructionList.Count);
            }
            else
            {
                // For a new coilType the first value stored is 0, and that list then becomes the
                // map's entry for this key.
                instructionList.Add(instructionList.Count);
                mapInsructionIndex.Add(coilType, instructionList);
            }
        }

        /// <summary>
        /// Gets the number of index for the instruction based on the PLC type
        /// </summary>
        /// <param name="coilType"></param>
        public static string GetNumberOfInstructionIndex(int coilType)
        {
            List<int> instructionList;
            int returnValue;

            // Each value is handed out only once, in the order it was added, because it is removed
            // from the front of the list. A missing key or an emptied list returns "0", which
            // cannot be told apart from a real first index of 0.
            mapInsructionIndex.TryGetValue(coilType, out instructionList);
            if (instructionList != null && instructionList.Count > 0)
            {
                returnValue = instructionList[0];
                instructionList.RemoveAt(0);
                return returnValue.ToString();
            }

            return "0";
        }

        /// <summary>
        /// Clears the map of instructions based on Node type and index
        /// </summary>
        public static void ClearMapInstructionIndex()
        {
            mapInsructionIndex.Clear();
        }

        /// <summary>
        /// In order to save and read the data in the FT1A format. jump index will be incremented by 4 bytes
        /// So we increase the size if required
        /// </summary>
        /// <param name="data">The data array to which the size has to be adjusted so as to make it a 4byte align</param>
        /// <param name="length">Length of the data array. Added here as we are returning the length with the adjusted value</param>
        public static void AdjustJumpSize(ArrayList data, ref int length)
        {
            // The length is padded up to the next multiple of 4 with zero bytes, and both the list
            // and the ref length grow by the same count. For example, a length of 9 gives a
            // remainder of 1, so 3 zeros are added and the length becomes 12. When the length is
            // already 4, 8 and so on, nothing changes.
            int remainder = length % 4;

            if (remainder != 0)
            {
                length = length + (4 - remainder);
                for (int i = 0; i < (4 - remainder); ++i)
                {
                    data.Add((byte)0);
                }
            }
        }


        /// <summary>
        /// In order to save and read the data in the FT1A format. jump index will be incremented by 4 bytes
        /// So we increase the size if required
        /// </summary>
        /// <param name="data">The data array to which the size has to be adjusted so as to make it a 4byte align</param>
        /// <param name="length">Length of the data array. Added here as we are returning the length with the adjusted value</param>
        public static void AdjustJumpSize(System.Collections.Generic.List<byte> data, ref int length)
        {
            // This does the same padding as the ArrayList overload. For example, a length of 14
            // gets 2 zero bytes and becomes 16.
            int remainder = length % 4;

            if (remainder != 0)
            {
                length = length + (4 - remainder);
                for (int i = 0; i < (4 - remainder); ++i)
                {
                    data.Add((byte)0);
                }
            }
        }

        /// <summary>
        /// Function gets called when we are checking if the Date and Time is  valid for the CalenderClock instruction.
        /// </summary>
        /// <param name="year">Year to verify</param>
        /// <returns>After verifiation returns True or False</returns>
        public static bool isLeapYear(int year)
        {
            // This is the Gregorian rule. 2024 is a leap year, 1900 is not, and 2000 is.
            if ((year % 4 == 0 && year % 100 != 0) || year % 400 == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Gets called when we have an installation error. 
        /// </summary>
        public static void ReInstallApplicationError()
        {
            XMLResourceManager XMLMgr = XMLResourceManager.Default;

            string message = XMLMgr.GetMLString("OPERATION_FAILED_DEFAULT_PARA_0");
            string caption = XMLMgr.GetMLString("IDS_Error", "Error");
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);

        }

        public static bool IsValidDate(int year, int month, int day)
        {
            bool isValid = true;
            // The date is checked by parsing "year/month/day" with the current culture. Whether a
            // given order is accepted therefore depends on that culture's date pattern. Any parse
            // failure, such as a month of 13 or February 30, returns false.
            string newDate = (year.ToString() + '/' + month.ToString() + '/' + day.ToString());

            try
            {
                DateTime.Parse(newDate);
            }
            catch
            {
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// IsSamePLCSeries
        /// </summary>
        /// <param name="lhs">
        /// left hand side
        /// </param>
        /// <param name="rhs">
        /// right hand side
        /// </param>
        ///<returns>
        /// bool
        /// </returns>
        public static bool IsSamePLCSeries(EnumPLCTypes lhs, EnumPLCTypes rhs)
        {
            bool isSameSeries = false;

            // && binds tighter than ||, so the test means both are MicroSmart, or both are
            // OpenNet, or both are FT1A.
            if (IsMicroSmart(lhs) && IsMicroSmart(rhs) || IsOpenNet(lhs) && IsOpenNet(rhs) || IsFT1A(lhs) && IsFT1A(rhs))
            {
                isSameSeries = true;
            }

            return isSameSeries;
        }

        /// <summary>
        /// Get valid character encoding according to program meesage language character set option
        /// </summary>
        /// <param name="charSet"></param>
        /// <returns>Character encoding string identifier</returns>
        public static string CharacterSetString(CharacterSet charSet)
        {
            string retVal = string.Empty;
            switch (charSet)
            {
                // The default label shares this case, so any CharacterSet that is not listed falls
                // back to iso-8859-1.
                case CharacterSet.European:
                default:
                    retVal = "iso-8859-1";
                    break;

                case CharacterSet.Japanese:
                    retVal = "Shift_JIS";
                    break;

                case CharacterSet.Chinese:
                    retVal = "gb2312";
                    break;

                case CharacterSet.Cyrillic:
                    retVal = "windows-1251";
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// To check whether the selected character is the special character or not
        /// </summary>
        /// <param name="low">Lower byte of the character</param>
        /// <param name="high">High byte of the character</param>
        /// <returns>Special or not</returns>
        public static bool IsSpecialCharacter(byte low, byte high)
        {
            // The two bytes are joined by MakeWord and the result is compared with the inclusive
            // range 41121 to 41128.
            int charValue = MakeWord(low, high);
            bool isSpecial = false;
            if (charValue == 41121 || charValue == 41122 || charValue == 41123 || charValue == 41124 ||
                charValue == 41125 || charValue == 41126 || charValue == 41127 || charValue == 41128)//41121-41128 is the special character
            {
                isSpecial = true;
            }

            return isSpecial;
        }

        /// <summary>
        /// Get the the current system application date setting
        /// </summary>
        /// <returns>
        /// Date Format
        /// </returns>
        public static string GetSystemDateFormat()
        {
            return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }

        /// <summary>
        /// Get the current system time setting
        /// </summary>
        public static string GetSystemTimeFormat()
        {
            WindLDROptionsData windLDROptionData = WindLDROptionsData.Instance;
            string timeFormatSelected = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            // Only these two 12-hour patterns report "12 hour". Every other long time pattern is
            // reported as "24 hour".
            if (timeFormatSelected == "h:mm:ss tt" || timeFormatSelected == "hh:mm:ss tt")
            {
                timeFormatSelected = "12 hour";
            }
            else
            {
                timeFormatSelected = "24 hour";
            }

            return timeFormatSelected;
        }

        /// <summary>
        /// Set the current system time setting for the convertion tool
        /// </summary>
        public static string SetSystemTimeFormat()
        {
            WindLDROptionsData windLDROptionData = WindLDROptionsData.Instance;
            CultureInfo info = CultureInfo.CurrentCulture;
            string timeFormatSelected = info.DateTimeFormat.LongTimePattern;

            // The pattern is read before the cached culture data is cleared, so this call's result
            // uses the values from before the refresh.
            info.ClearCachedData();

            // Both 12-hour forms map to "tt hh:mm:ss" with the designator first, and both 24-hour
            // forms map to "HH:mm:ss". Any other pattern is returned unchanged.
            if (timeFormatSelected == "h:mm:ss tt" || timeFormatSelected == "hh:mm:ss tt")
            {
                return "tt hh:mm:ss";
            }
            else if (timeFormatSelected == "H:mm:ss" || timeFormatSelected == "HH:mm:ss")
            {
                return "HH:mm:ss";

            }
            else
            {
                return timeFormatSelected;
            }
        }

        /// <summary>
        /// Get folder name to create the specified path
        /// </summary>
        /// <returns>
        /// Application folder name
        /// </returns>
        public static string GetWindLDRFolderName()
        {
            string strWindLDRFileName;
            if (isWNV4)
            {
                strWindLDRFileName = "WindOINV.NET";
            }
            else
            {
                strWindLDRFileName = "WindLDR.NET.V703";
            }

            // This check runs last, so the WindOINV2 invoker overrides the isWNV4 choice.
            if (applicationInvoker == TALVINIAApplications.WindOINV2)
            {
                strWindLDRFileName = "WindLDR.TOUCH";
            }

            return strWindLDRFileName;
        }

        /// <summary>
        /// Is simulation mode is ON
        /// </summary>
        public static bool IsSimulationON
        {
            get { return isSimulationOn; }
            set { isSimulationOn = value; }
        }

        /// <summary>
        /// Get Current OS Version Info
        /// </summary>
        /// <returns>string</returns>
        public static string GetOSVersionName()
        {
            string strOSName = "Unknown";

            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // Only the major and minor numbers listed here are named. Anything else, including
                // a non-NT platform, returns "Unknown".
                switch (Environment.OSVersion.Version.Major)
                {
                    case 3:
                        return "Windows NT 3.51";
                    case 4:
                        return "Windows NT 4.0";
                    case 5:
                        switch (Environment.OSVersion.Version.Minor)
                        {
                            case 0:
                                return "Windows 2000";
                            case 1:
                                return "Windows XP";
                            case 2:
                                return "Windows 2003";
                        }
                        break;
                    case 6:
                        switch (Environment.OSVersion.Version.Minor)
                        {
                            case 0:
                                return "Windows Vista";
                            case 1:
                                return "Windows 2008";
                            case 2:
                                return "Windows 7";
                        }
                        break;
                }
            }

            return strOSName;
        }

        /// <summary>
        /// Attribute to check if value is changed and set from the value dialog window
        /// </summary>
        public static bool IsValueChangedFromDialog
        {
            get { return isValueChangedFromDialog; }
            set { isValueChangedFromDialog = value; }
        }

        /// <summary>
        /// This method returns Data type extension pasrinf it from the tag name
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static EnumDataTypes GetEnumDataTypeFromStrings(string dataType)
        {
            EnumDataTypes datatype = EnumDataTypes.NoDataType;
            // The last three characters are taken as the data type symbol. Strings shorter than 3
            // characters give NoDataType.
            if (!dataType.Equals(string.Empty) && dataType.Length - 3 >= 0)
            {
                datatype = GetDataTypeSymbol(dataType.Substring(dataType.Length - 3, 3));
            }

            return datatype;
        }

        /// <summary>
        /// Based on the Data Type Validate the range of the constant
        /// </summary>
        /// <param name="allocationNumber"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static bool IsValidConstantRange(string allocationNumber, EnumDataTypes dataType)
        {
            bool isValid = false;

            try
            {
                // The real range check is the Convert call, which throws on overflow or bad text
                // and is caught below. Each if that follows compares a value of the type against
                // that type's own limits.
                switch (dataType)
                {
                    case EnumDataTypes.Integer:
                        Int16 int16 = Convert.ToInt16(allocationNumber);

                        if (int16 >= Int16.MinValue && int16 <= Int16.MaxValue)
                        {
                            isValid = true;
                        }
                        break;

                    case EnumDataTypes.Word:
                        UInt16 int16U = Convert.ToUInt16(allocationNumber);

                        if (int16U >= UInt16.MinValue && int16U <= UInt16.MaxValue)
                        {
                            isValid = true;
                        }
                        break;

                    case EnumDataTypes.Double:
                        UInt32 int32U = Convert.ToUInt32(allocationNumber);

                        if (int32U >= UInt32.MinValue && int32U <= UInt32.MaxValue)
                        {
                            isValid = true;
                        }
                        break;
                    case EnumDataTypes.Long:
                        Int32 int32 = Convert.ToInt32(allocationNumber);

                        if (int32 >= Int32.MinValue && int32 <= Int32.MaxValue)
                        {
                            isValid = true;
                        }
                        break;

                    case EnumDataTypes.Float:
                        float flt = Convert.ToSingle(allocationNumber);

                        if (flt >= Single.MinValue && flt <= Single.MaxValue)
                        {
                            isValid = true;
                        }
                        break;

                    // An unsupported data type shows the message here and then again in the
                    // !isValid block below, so the user sees two message boxes.
                    default:
                        string message = XMLResourceManager.Default.GetMLString("IDS_CONSTANT_OUTOF_RANGE", "Constant out of range");
                        string caption = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        isValid = false;
                        break;
                }
                // Each failure path shows exactly one message box, except the default case
                // described above.
                if (!isValid)
                {
                    string message = XMLResourceManager.Default.GetMLString("IDS_CONSTANT_OUTOF_RANGE", "Constant out of range");
                    string caption = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }

                return isValid;
            }
            catch (System.Exception)
            {
                string message = XMLResourceManager.Default.GetMLString("IDS_CONSTANT_OUTOF_RANGE", "Constant out of range");
                string caption = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;

            }
        }

        /// <summary>
        /// Validates whether the funciton block is placed inside the diagram view
        /// </summary>
        /// <param name="diagramRectangle"></param>
        /// <param name="blockRectangle"></param>
        /// <returns>TRUE if placed inside</returns>
        public static bool IsFunctionBlockContained(Rectangle diagramRectangle, Rectangle blockRectangle)
        {
            int width = blockRectangle.Width;
            int height = blockRectangle.Height;

            Point topLeft = new Point(blockRectangle.X, blockRectangle.Y);
            // The right and bottom corners are taken at X + Width and Y + Height.
            // Rectangle.Contains excludes its own right and bottom edges, so a block that touches
            // the diagram only at those edges does not count from these corners.
            Point topRight = new Point(topLeft.X + width, topLeft.Y);
            Point bottomLeft = new Point(topLeft.X, topLeft.Y + height);
            Point bottomRight = new Point(topLeft.X + width, topLeft.Y + height);

            bool isContained = false;

            // Checking the corners alone would miss a block larger than the diagram that covers it
            // fully. The IntersectsWith fallback below catches that case and also any other
            // overlap.
            if (diagramRectangle.Contains(topLeft) || diagramRectangle.Contains(topRight) || diagramRectangle.Contains(bottomLeft) || diagramRectangle.Contains(bottomRight))
            {
                isContained = true;
            }
            else if (diagramRectangle.IntersectsWith(blockRectangle))
            {
                isContained = true;
            }

            return isContained;
        }

        /// <summary>
        /// Validates whether Wire is placed inside diagram view
        /// </summary>
        /// <param name="diagramRectangle"></param>
        /// <param name="path"></param>
        /// <returns>TRUE if placed inside</returns>
        public static bool IsWireContained(Rectangle diagramRectangle, GraphicsPath path)
        {
            bool isContained = false;

        	for (int index = 0; index < path.PointCount; index++)
        	{
                // Each coordinate is truncated to an int before the Rectangle.Contains test, so
                // 10.9 is tested as 10.
                Point pt = new Point((int)path.PathPoints[index].X, (int)path.PathPoints[index].Y);
        		if (diagramRectangle.Contains(pt))
                {
                    isContained = true;
                    break;
                }
        	}

            if (!isContained)
            {
                // This loop runs only when no single path point falls inside the diagram, so a
                // wire that passes fully across the view with both ends outside can still count as
                // contained.
                for (int index = 0; index < path.PointCount - 1; index++)
                {
                    Point ptFirst = new Point((int)path.PathPoints[index].X, (int)path.PathPoints[index].Y);
                    Point ptSecond = new Point((int)path.PathPoints[index + 1].X, (int)path.PathPoints[index + 1].Y);

                    // Only the first of the two points bounds each test, so a segment drawn from
                    // right to left or from bottom to top never passes here even if it crosses the
                    // diagram.
                    if (ptFirst.X <= diagramRectangle.X && diagramRectangle.X + diagramRectangle.Width <= ptSecond.X &&
                        diagramRectangle.Y <= ptFirst.Y && ptSecond.Y <= diagramRectangle.Y + diagramRectangle.Height)
                    {
                        isContained = true;
                        break;
                    } 
                    else if (diagramRectangle.X <= ptFirst.X && ptSecond.X <= diagramRectangle.X + diagramRectangle.Width &&
                        ptFirst.Y <= diagramRectangle.Y && diagramRectangle.Y + diagramRectangle.Height <= ptSecond.Y)
                    {
                        isContained = true;
                        break;
                    }
                }
            }            
            
            return isContained;
        }

        /// <summary>
        /// Property gets called when the Instruction List Editor accesses this property. Mainly to 
        /// know the PLC type when it is invoked
        /// </summary>
        public static EnumPLCTypes CurrentConnectedPLC
        {
            get { return connectedPLC; }
            set { connectedPLC = value; }
        }

        /// <summary>
        /// By using this id we can get the relevant data type
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static string GetOperandDataTypeDisplay(EnumOperandSettingDataType dataType)
        {

            XMLResourceManager LSPStringValues = XMLResourceManager.Default;

            switch (dataType)
            {
                case EnumOperandSettingDataType.DECW:
                    return LSPStringValues.GetMLString("IDS_DECW");
                case EnumOperandSettingDataType.DECI:
                    return LSPStringValues.GetMLString("IDS_DECI");
                case EnumOperandSettingDataType.DECD:
                    return LSPStringValues.GetMLString("IDS_DECD");
                case EnumOperandSettingDataType.DECF:
                    return LSPStringValues.GetMLString("IDS_DECF");
                case EnumOperandSettingDataType.DECL:
                    return LSPStringValues.GetMLString("IDS_DECL");
                case EnumOperandSettingDataType.HEXW:
                    return LSPStringValues.GetMLString("IDS_HEXW");
                case EnumOperandSettingDataType.HEXD:
                    return LSPStringValues.GetMLString("IDS_HEXD");
                case EnumOperandSettingDataType.BINB:
                    return LSPStringValues.GetMLString("IDS_BINB");
                default:
                    break;
            }
            return string.Empty;
        }

        /// <summary>
        /// Checks if the given string is of valid data register
        /// </summary>
        /// <param name="dataRegister">Data as DData000xxxx</param>
        /// <returns></returns>
        public static bool IsValidDataRegister(string dataRegister)
        {
            bool isValid = false;
            try
            {
                // The operand is classified up to six times. Any parse exception from
                // GetOperandTypeFromAllocationNumber is treated as not valid.
                if (GetOperandTypeFromAllocationNumber(dataRegister) == EnumOperandTypes.DataRegister || GetOperandTypeFromAllocationNumber(dataRegister) == EnumOperandTypes.DataRegisterBit ||
                    GetOperandTypeFromAllocationNumber(dataRegister) == EnumOperandTypes.ExtendedDataRegister || GetOperandTypeFromAllocationNumber(dataRegister) == EnumOperandTypes.ExtraDataRegister ||
                    GetOperandTypeFromAllocationNumber(dataRegister) == EnumOperandTypes.NonRetentiveDataRegister || GetOperandTypeFromAllocationNumber(dataRegister) == EnumOperandTypes.SpecialDataRegister)
                {
                    isValid = true;
                }
            }
            catch
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Is any MessageBox Window Opened
        /// </summary>
        public static bool IsMessageBoxWindowOpen
        {
            get { return isMessageBoxWindowOpen; }
            set { isMessageBoxWindowOpen = value; }
        }

        /// <summary>
        /// Customer Request for some cultures fallback to Unicode UTF-8 might not always match the customer's
        /// Wants. They request for the ability to use Windows-1258 or other Microsoft encodings like Windows-1252,
        /// instead of Unicode UTF-8 when reusing screens.
        /// When this flag is ON use Windows-1258 for Vietnamese instead of Unicode UTF-8 when pasting 
        /// Graphic Display Editor objects
        /// </summary>
        public static bool IsUseWindows1258InsteadOfVietnameseUTF8WhenReuseScreen
        {
            get { return isUseWindows1258InsteadOfVietnameseUTF8WhenReuseScreen; }
            set { isUseWindows1258InsteadOfVietnameseUTF8WhenReuseScreen = value; }
        }

        /// <summary>
        /// Change the decimal notation according to language selection
        /// Period for default & Comma for German & Spanish language 
        /// </summary>
        /// <param name="str">decimal numeric value of each items  </param>
        /// <returns> Decimal Point Changed string</returns>
        public static string ConvertDecimalPoint(string str)
        {
            WindLDROptionsData windLDROptionData = WindLDROptions.WindLDROptionsData.Instance;
            MatchEvaluator matchEvaluatorConvertComma = new MatchEvaluator(evaluatorForConvertPeriodComma);

            // For German and Spanish languages, comma is the decimal separator
            if (windLDROptionData.SelectedLanguage == Languages.German.ToString() || windLDROptionData.SelectedLanguage == Languages.Spanish.ToString())
            {
                // For German and Spanish, each "digits.digits" number becomes "digits,digits". For
                // every other language the reverse is done, so "3,5" becomes "3.5". Only numbers
                // with digits on both sides of the separator change.
                str = Regex.Replace(str, "\\d+\\.\\d+", matchEvaluatorConvertComma);
            }
            else
            {
                str = Regex.Replace(str, "\\d+\\,\\d+", matchEvaluatorConvertComma);
            }
            return str;
        }

        /// <summary>
        /// Convert period to Comma
        /// </summary>
        /// <param name="matchStr"></param>
        /// <returns></returns>
        public static string evaluatorForConvertPeriodComma(Match matchStr)
        {
            string convertedStr = string.Empty;
            // A separator at position 0 is not converted, because the test is > 0. A regex match
            // always has a digit first, so that case does not arise from ConvertDecimalPoint.
            if (matchStr.Value.IndexOf(".") > 0)
            {
                convertedStr = matchStr.Value.Replace(".", ",");
            }
            else if (matchStr.Value.IndexOf(",") > 0)
            {
                convertedStr = matchStr.Value.Replace(",", ".");
            }
            else
            {
                convertedStr = matchStr.Value.ToString();
            }

            return convertedStr;
        }

        /// <summary>
        /// Convert Culture information to compatible with WindLDR 
        /// For some language that set Comma (",") as  NumberDecimalSeparator default, the comma should be replaced with Period (".")
        /// since WindLDR .NET using Period (".") as standard.
        /// </summary>
        /// <param name="thread">The currnet executing thread</param>
        /// <returns></returns>
        public static CultureInfo ConvertCurrentCulture(System.Threading.Thread thread)
        {
            // A new CultureInfo is built from the name, so the thread's own culture object is left
            // as it is. Only the number decimal separator is forced to NumberDecimalSeparator.
            CultureInfo tempCultureInfo = new CultureInfo(thread.CurrentCulture.Name);

            if (tempCultureInfo.NumberFormat.NumberDecimalSeparator != NumberDecimalSeparator)
            {
                tempCultureInfo.NumberFormat.NumberDecimalSeparator = NumberDecimalSeparator;
            }
            return tempCultureInfo;
        }

        /// <summary>
        /// BUG_ID:330403
        /// Converting the XML escaped comment text back as
        ///- &amp;amp; to '&amp;'
        ///- &amp;lt; to '&lt;'
        ///- &amp;gt; to '&gt;'
        ///- &amp;quot; to '"'
        ///- &amp;apos; to '''
        /// </summary>
        /// <param name="savedComment">XML comment text containing the escaped special characters</param>
        /// <returns>comment text after the XML special characters are restored</returns>
        public static string ConvertCommentTextForTagFile(string savedComment)
        {
            // &amp; is decoded first. So "&amp;lt;" becomes "&lt;" and then "<", which means text
            // that was escaped twice is decoded twice.
            if (savedComment.Contains("&amp;"))
            {
                savedComment = savedComment.Replace("&amp;", "&");
            }
            if (savedComment.Contains("&lt;"))
            {
                savedComment = savedComment.Replace("&lt;", "<");
            }
            if (savedComment.Contains("&gt;"))
            {
                savedComment = savedComment.Replace("&gt;", ">");
            }
            if (savedComment.Contains("&quot;"))
            {
                System.Text.RegularExpressions.Regex quotesPattern = new System.Text.RegularExpressions.Regex(@"&quot;");
                savedComment = quotesPattern.Replace(savedComment, "\"");
            }
            if (savedComment.Contains("&apos;"))
            {
                savedComment = savedComment.Replace("&apos;", "'");
            }
            return savedComment;
        }
    }
}
