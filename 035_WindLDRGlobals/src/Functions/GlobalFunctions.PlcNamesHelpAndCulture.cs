/*
 * Static helpers that translate between PLC model enums, one-byte model codes and catalog names,
 * open help files and PDF manuals, edit key=value tag strings, convert decimal separators and I/Q
 * or X/Y relay prefixes, localise file dialog filters, and store dialog state in the INI file. The
 * model tables are meant to be used together: GetActualPLCDisplayName expands a short model name
 * into the full name that GetEnumPLCTypeFromPLCName matches, and GetPLCExtensionTypeCode and
 * GetEnumPLCTypeFromPLCTypeCode are inverses over the same code set. Help lookup for the current
 * PLC reads the shared static PLCType. GetTextPart and SetTextPart read and write the same
 * "KEY=value;" format, and the two dialog-state methods write and read the same four-number comma
 * list.
 */
using System;
using System.Text;
using System.IO;
using System.Globalization;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

using WindLDR.Globals.Objects;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.Enums;


namespace WindLDR.Globals.Functions
{
    /// <summary>
    /// Class to implement common global functions used across projects or solutions.
    /// </summary>
    public partial class GlobalFunctions
    {
        #region Public Methods

        /// <summary>
        /// Gets the type of the PLC extension.
        /// </summary>
        /// <param name="plcType">Type of the PLC.</param>
        /// <returns>The 'byte' value corresponding to the enumeration.</returns>
        public static byte GetPLCExtensionTypeCode(EnumPLCTypes plcType)
        {
            // Maps each model to its one-byte code; these are the same codes that GetPLCTypeName
            // and GetEnumPLCTypeFromPLCTypeCode accept. For example, FC5A_D12 gives 0x0A,
            // GetPLCTypeName(0x0A) gives "FC5A-D12X1E", and GetEnumPLCTypeFromPLCTypeCode(0x0A)
            // gives FC5A_D12 again. The codes are not in enum order, so the order of the cases
            // carries no meaning.
            switch (plcType)
            {
                case EnumPLCTypes.FC4A_C10R2:
                    return 0x00;
                case EnumPLCTypes.FC4A_C16R2:
                    return 0x01;
                case EnumPLCTypes.FC4A_C24R2:
                    return 0x03;
                case EnumPLCTypes.FC4A_D20:
                    return 0x02;
                case EnumPLCTypes.FC4A_D20R:
                    return 0x06;
                case EnumPLCTypes.FC4A_D40:
                    return 0x04;
                case EnumPLCTypes.FC5A_C10R2:
                    return 0x08;
                case EnumPLCTypes.FC5A_C16R2:
                    return 0x09;
                case EnumPLCTypes.FC5A_C24R2:
                    return 0x0B;
                case EnumPLCTypes.FC5A_D16R:
                    return 0x0E;
                case EnumPLCTypes.FC5A_D32:
                    return 0x0C;
                case EnumPLCTypes.FC5A_D12:
                    return 0x0A;
                case EnumPLCTypes.FT1A_X12:
                    return 0x20;
                case EnumPLCTypes.FT1A_X24:
                    return 0x21;
                case EnumPLCTypes.FT1A_X40:
                    return 0x22;
                case EnumPLCTypes.FT1A_X48:
                    return 0x23;
                case EnumPLCTypes.FT1A_TOUCH:
                    return 0x24;
				case EnumPLCTypes.FC6A_C16:
					return 0xA0;
				case EnumPLCTypes.FC6A_C24:
					return 0xA1;
				case EnumPLCTypes.FC6A_C40:
					return 0xA2;
            }
            // OpenNet, Undefined and any other model not listed fall through to 0xFF, which no
            // reverse lookup lists, so GetPLCTypeName(0xFF) returns an empty string and
            // GetEnumPLCTypeFromPLCTypeCode(0xFF) returns OpenNet.
            return 0xFF;
        }

        /// <summary>
        /// Gets the name of the plc type.
        /// </summary>
        /// <param name="plcTypeCode">The plc type code.</param>
        /// <returns>PLC Type string</returns>
        public static string GetPLCTypeName(int plcTypeCode)
        {
            // Returns the full catalog name with its suffix, not the short enum-style name. It
            // also knows the FC3A codes 0x30 to 0x37, which have no enum counterpart, so
            // GetEnumPLCTypeFromPLCTypeCode turns those same codes into OpenNet.
            switch (plcTypeCode)
            {
                case 0x00:
                    return "FC4A-C10R2X";
                case 0x01:
                    return "FC4A-C16R2X";
                case 0x02:
                    return "FC4A-D20X3";
                case 0x03:
                    return "FC4A-C24R2X";
                case 0x04:
                    return "FC4A-D40X3";
                case 0x06:
                    return "FC4A-D20RX1";
                case 0x08:
                    return "FC5A-C10R2X";
                case 0x09:
                    return "FC5A-C16R2X";
                case 0x0A:
                    return "FC5A-D12X1E";
                case 0x0B:
                    return "FC5A-C24R2X";
                case 0x0C:
                    return "FC5A-D32X3";
                case 0x0E:
                    return "FC5A-D16RX1";
                case 0x30:
                    return "FC3A-CP2K";
                case 0x31:
                    return "FC3A-CP2S";
                case 0x32:
                    return "FC3A-CP1K";
                case 0x33:
                    return "FC3A-CP1S";
                case 0x34:
                    return "FC3A-CP2KM";
                case 0x35:
                    return "FC3A-CP2SM";
                case 0x36:
                    return "FC3A-CP1KM";
                case 0x37:
                    return "FC3A-CP1SM";
                case 0x20:
                    return "FT1A-12";
                case 0x21:
                    return "FT1A-24";
                case 0x22:
                    return "FT1A-40";
                case 0x23:
                    return "FT1A-48";
                case 0x24:
                    return "FT1A Touch";
				case 0xA0:
					return "FC6A-C16";
				case 0xA1:
					return "FC6A-C24";
				case 0xA2:
					return "FC6A-C40";
            }
            // An unknown code yields an empty string rather than an exception, so callers must
            // check for it before display or lookup.
            return String.Empty;
        }

		/// <summary>
		/// Gets the name of the actual PLC display.
		/// </summary>
		/// <param name="plcName">Name of the plc.</param>
		/// <returns>Display String in the interfaces.</returns>
		public static string GetActualPLCDisplayName(string plcName)
        {
            // Expands only the FC4A and FC5A short names to their suffixed catalog form. FC5A-D12,
            // FT1A and FC6A names, unknown names and names that already carry the suffix are
            // returned unchanged, so calling this twice is harmless.
            switch (plcName)
            {
                case "FC4A-C10R2":
                    return "FC4A-C10R2X";
                case "FC4A-C16R2":
                    return "FC4A-C16R2X";
                case "FC4A-C24R2":
                    return "FC4A-C24R2X";
                case "FC4A-D20":
                    return "FC4A-D20X3";
                case "FC4A-D20R":
                    return "FC4A-D20RX1";
                case "FC4A-D40":
                    return "FC4A-D40X3";
                case "FC5A-C10R2":
                    return "FC5A-C10R2X";
                case "FC5A-C16R2":
                    return "FC5A-C16R2X";
                case "FC5A-C24R2":
                    return "FC5A-C24R2X";
                case "FC5A-D16R":
                    return "FC5A-D16RX1";
                case "FC5A-D32":
                    return "FC5A-D32X3";
                default:
                    return plcName;
            }
        }

        /// <summary>
        /// Gets the enum PLC type from PLC name.
        /// </summary>
        /// <param name="plcName">Name of the plc.</param>
        /// <returns>PLC Type enum.</returns>
        public static EnumPLCTypes GetEnumPLCTypeFromPLCName(string plcName)
        {
            // Matches exact, case-sensitive full names, so a short name such as "FC4A-D20" is not
            // recognised here. Passing it through GetActualPLCDisplayName first gives
            // "FC4A-D20X3", which maps to FC4A_D20.
            switch (plcName)
            {
                case "FC4A-C10R2X":
                    return EnumPLCTypes.FC4A_C10R2;
                case "FC4A-C16R2X":
                    return EnumPLCTypes.FC4A_C16R2;
                case "FC4A-C24R2X":
                    return EnumPLCTypes.FC4A_C24R2;
                case "FC4A-D20RX1":
                    return EnumPLCTypes.FC4A_D20R;
                case "FC4A-D20X3":
                    return EnumPLCTypes.FC4A_D20;
                case "FC4A-D40X3":
                    return EnumPLCTypes.FC4A_D40;
                case "FC5A-C10R2X":
                    return EnumPLCTypes.FC5A_C10R2;
                case "FC5A-C16R2X":
                    return EnumPLCTypes.FC5A_C16R2;
                case "FC5A-C24R2X":
                    return EnumPLCTypes.FC5A_C24R2;
                case "FC5A-D16RX1":
                    return EnumPLCTypes.FC5A_D16R;
                case "FC5A-D32X3":
                    return EnumPLCTypes.FC5A_D32;
                case "FC5A-D12X1E":
                    return EnumPLCTypes.FC5A_D12;
                case "FT1A-12":
                    return EnumPLCTypes.FT1A_X12;
                case "FT1A-24":
                    return EnumPLCTypes.FT1A_X24;
                case "FT1A-40":
                    return EnumPLCTypes.FT1A_X40;
                case "FT1A-48":
                    return EnumPLCTypes.FT1A_X48;
                case "FT1A Touch":
                    return EnumPLCTypes.FT1A_TOUCH;
                case "OpenNet":
                    return EnumPLCTypes.OpenNet;
				case "FC6A-C16":
					return EnumPLCTypes.FC6A_C16;
				case "FC6A-C24":
					return EnumPLCTypes.FC6A_C24;
				case "FC6A-C40":
					return EnumPLCTypes.FC6A_C40;
                default:
                    // An unrecognised name yields OpenNet, the same result as the explicit
                    // "OpenNet" case, so a caller cannot tell the two apart from the return value.
                    return EnumPLCTypes.OpenNet;
            }
        }

		/// <summary>
		/// Gets the type of the enum PLC from PLC type code.
		/// </summary>
		/// <param name="plcTypeCode">The plc type code.</param>
		/// <returns>PLC Type enum</returns>
		public static EnumPLCTypes GetEnumPLCTypeFromPLCTypeCode(int plcTypeCode)
        {
            // Inverse of GetPLCExtensionTypeCode: each code that method produces, other than 0xFF,
            // maps back to the model it came from.
            switch (plcTypeCode)
            {
                case 0x00:
                    return EnumPLCTypes.FC4A_C10R2;
                case 0x01:
                    return EnumPLCTypes.FC4A_C16R2;
                case 0x03:
                    return EnumPLCTypes.FC4A_C24R2;
                case 0x02:
                    return EnumPLCTypes.FC4A_D20;
                case 0x06:
                    return EnumPLCTypes.FC4A_D20R;
                case 0x04:
                    return EnumPLCTypes.FC4A_D40;
                case 0x08:
                    return EnumPLCTypes.FC5A_C10R2;
                case 0x09:
                    return EnumPLCTypes.FC5A_C16R2;
                case 0x0B:
                    return EnumPLCTypes.FC5A_C24R2;
                case 0x0E:
                    return EnumPLCTypes.FC5A_D16R;
                case 0x0C:
                    return EnumPLCTypes.FC5A_D32;
                case 0x0A:
                    return EnumPLCTypes.FC5A_D12;
                case 0x20:
                    return EnumPLCTypes.FT1A_X12;
                case 0x21:
                    return EnumPLCTypes.FT1A_X24;
                case 0x22:
                    return EnumPLCTypes.FT1A_X40;
                case 0x23:
                    return EnumPLCTypes.FT1A_X48;
                case 0x24:
                    return EnumPLCTypes.FT1A_TOUCH;
				case 0xA0:
					return EnumPLCTypes.FC6A_C16;
				case 0xA1:
					return EnumPLCTypes.FC6A_C24;
				case 0xA2:
					return EnumPLCTypes.FC6A_C40;
			}
            // Unlisted codes, including 0xFF and the FC3A codes that GetPLCTypeName names, all
            // become OpenNet.
            return EnumPLCTypes.OpenNet;
        }

        /// <summary>
        /// Determines whether the modem connected.
        /// </summary>
        /// <returns>True if there is a connection</returns>
        public static bool IsPhoneConnected()
        {
            // If the modem call exists and its handle is not zero, the connection is alive.
            if (GlobalObjects.ModemCall != null && 
                    ((GlobalObjects.ModemCall.Handle != IntPtr.Zero)))
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Gets the type of the enum PLC from PLC type character.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>PLC Type enum.</returns>
        public static EnumPLCTypes GetEnumPLCFromPLCTypeCharacter(int type)
        {
            // This starting value is never returned, because every branch of the switch below,
            // including the default, assigns a model.
            EnumPLCTypes enumPLCType = EnumPLCTypes.Undefined;
            // Uses its own code set, which does not match the one-byte codes of GetPLCTypeName.
            // For example, 0x30 gives FC4A_C10R2 here, while GetPLCTypeName(0x30) returns an FC3A
            // name, so values from the two sets must not be mixed.
            switch (type)
            {
                case 0x30: //FC4A-C10R2
                    enumPLCType = EnumPLCTypes.FC4A_C10R2;
                    break;
                case 0x31: //FC4A-C16R2
                    enumPLCType = EnumPLCTypes.FC4A_C16R2;
                    break;
                case 0x32: //FC4A-D20
                    enumPLCType = EnumPLCTypes.FC4A_D20;
                    break;
                case 0x33: //FC4A-C24R2
                    enumPLCType = EnumPLCTypes.FC4A_C24R2;
                    break;
                case 0x34: //FC4A-D40
                    enumPLCType = EnumPLCTypes.FC4A_D40;
                    break;
                case 0x36: //FC4A-D20R
                    enumPLCType = EnumPLCTypes.FC4A_D20R;
                    break;
                case 0x38: //FC5A-C10R2
                    enumPLCType = EnumPLCTypes.FC5A_C10R2;
                    break;
                case 0x39: //FC5A-C16R2
                    enumPLCType = EnumPLCTypes.FC5A_C16R2;
                    break;
                case 0x41: //FC5A-D12
                    enumPLCType = EnumPLCTypes.FC5A_D12;
                    break;
                case 0x42: //FC5A-C24R2
                    enumPLCType = EnumPLCTypes.FC5A_C24R2;
                    break;
                case 0x43: //FC5A-D32
                    enumPLCType = EnumPLCTypes.FC5A_D32;
                    break;
                case 0x45: //FC5A-D16R
                    enumPLCType = EnumPLCTypes.FC5A_D16R;
                    break;
                case 0x50://FT1A-12
                    enumPLCType = EnumPLCTypes.FT1A_X12;
                    break;
                case 0x51://FT1A-24
                    enumPLCType = EnumPLCTypes.FT1A_X24;
                    break;
                case 0x52://FT1A-40
                    enumPLCType = EnumPLCTypes.FT1A_X40;
                    break;
                case 0x53://FT1A-48
                    enumPLCType = EnumPLCTypes.FT1A_X48;
                    break;
                case 0x44://FT1A Touch
                    enumPLCType = EnumPLCTypes.FT1A_TOUCH;
                    break;
                case 0x67:
					enumPLCType = EnumPLCTypes.FC6A_C16;
					break;
				case 0x68:
					enumPLCType = EnumPLCTypes.FC6A_C24;
					break;
				case 0x69:
					enumPLCType = EnumPLCTypes.FC6A_C40;
					break;
				default:
					// Any unlisted value falls back to FC4A_C10R2, not to Undefined or OpenNet as
					// the other lookups do.
					enumPLCType = EnumPLCTypes.FC4A_C10R2;
					break;
            }
			return enumPLCType;
        }

        /// <summary>
        /// Gets the PLC help name.
        /// </summary>
        /// <param name="plcType">Type of the plc.</param>
        /// <returns>PLC Help file name.</returns>
        private static string GetPLCHelpFileName(EnumPLCTypes plcType)
        {
            // Groups models by family and resolves each family's file name through the resource
            // manager, so the file name can differ between language resources.
            XMLResourceManager resMgr = XMLResourceManager.Default;

            switch (plcType)
            {
                case EnumPLCTypes.OpenNet:
                    return resMgr.GetMLString("IDS_HELP_FILE_OPENNET");

                case EnumPLCTypes.FC4A_C10R2:
                case EnumPLCTypes.FC4A_C16R2:
                case EnumPLCTypes.FC4A_C24R2:
                case EnumPLCTypes.FC4A_D20:
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                    return resMgr.GetMLString("IDS_HELP_FILE_FC4A");

                case EnumPLCTypes.FC5A_C10R2:
                case EnumPLCTypes.FC5A_C16R2:
                case EnumPLCTypes.FC5A_C24R2:
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                case EnumPLCTypes.FC5A_D12:
                    return resMgr.GetMLString("IDS_HELP_FILE_FC5A");

                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                case EnumPLCTypes.FT1A_TOUCH:
                    // All FT1A models, including FT1A_TOUCH, go to the ladder help file here, not
                    // to the FT1A Touch file that GetHelpFileName offers separately.
                    return resMgr.GetMLString("IDS_HELP_FILE_FT1A_LAD");
            }
            // FC6A models, Undefined and any other model get an empty name, which makes ShowHelp
            // fall back to the main help file.
            return String.Empty;
        }

        /// <summary>
        /// Gets the help file.
        /// </summary>
        /// <param name="helpFileType">Type of the help file.</param>
        /// <returns>The name of the help file</returns>
        public static string GetHelpFileName(HelpFileType helpFileType)
        {
            XMLResourceManager resMgr = XMLResourceManager.Default;

            switch (helpFileType)
            {
                case HelpFileType.WindLDR:
                    return resMgr.GetMLString("IDS_HELP_FILE_WINDLDR");

                case HelpFileType.CurrentPLC:
                    // Depends on the shared static PLCType, so the result follows whichever model
                    // is currently selected when the call is made.
                    return GetPLCHelpFileName(PLCType);

                case HelpFileType.OpenNetController:
                    return resMgr.GetMLString("IDS_HELP_FILE_OPENNET");

                case HelpFileType.FC4A:
                    return resMgr.GetMLString("IDS_HELP_FILE_FC4A");

                case HelpFileType.FC5A:
                    return resMgr.GetMLString("IDS_HELP_FILE_FC5A");

                case HelpFileType.FC5AWeb:
                    return resMgr.GetMLString("IDS_HELP_FILE_FC5A_WEB");

                case HelpFileType.FT1A:
                    return resMgr.GetMLString("IDS_HELP_FILE_FT1A");

                case HelpFileType.FT1ALad:
                    return resMgr.GetMLString("IDS_HELP_FILE_FT1A_LAD");

                case HelpFileType.FT1AFbd:
                    return resMgr.GetMLString("IDS_HELP_FILE_FT1A_FBD");

                case HelpFileType.FT1ATouch:
                    return resMgr.GetMLString("IDS_HELP_FILE_FT1A_TOUCH");

            }
            // Any other help type gives an empty string, which ShowHelp treats as the signal to
            // use the main help file.
            return String.Empty;
        }

        /// <summary>
        /// Shows the help.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="helpFileType">Type of the help file.</param>
        /// <param name="topicID">The topic ID.</param>
        public static void ShowHelp(Control parent, HelpFileType helpFileType, int topicID)
        {
            string helpFileName = GetHelpFileName(helpFileType);

            // When no file name is found, the main WindLDR help file is opened at topic 9999
            // instead, and the caller's topic ID is discarded.
            if (helpFileName == String.Empty)
            {
                helpFileName = GetHelpFileName(HelpFileType.WindLDR);
                topicID = 9999;
            }                                    

            // Plain string concatenation: GetDirectoryName returns the folder without a trailing
            // separator, so the separators between folder, help subfolder and file name must all
            // come from the IDS_HELP_FOLDER resource string.
            string helpFilePath = (Path.GetDirectoryName(Application.ExecutablePath) +
                XMLResourceManager.Default.GetMLString("IDS_HELP_FOLDER") + helpFileName);

            HelpNavigator navigator = HelpNavigator.TopicId;            

            // The numeric topic ID is passed as decimal text, which is how Help.ShowHelp takes the
            // parameter for HelpNavigator.TopicId.
            Help.ShowHelp(parent, helpFilePath, navigator, topicID.ToString());
        }  

        /// <summary>
        /// Shows the PDF.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <param name="errorTitle">The error title.</param>
        /// <param name="errorBody">The error body.</param>
        public static void ShowPDF(string filename, string errorTitle, string errorBody)
        {
            // The base folder comes from the location of this assembly, not from
            // Application.ExecutablePath as in ShowHelp, so the two folders can differ when this
            // library is loaded by another host.
            string moduleName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string directorySeparator = Path.DirectorySeparatorChar.ToString();
            string ManualPath = moduleName + directorySeparator;

            // When the invoking application is WindOINV2, the Manuals folder is looked up two
            // levels above the assembly folder; otherwise one level above. For example, for
            // "x.pdf" the path becomes "<assembly folder>\..\..\Manuals\x.pdf" or "<assembly
            // folder>\..\Manuals\x.pdf".
            if (WindLDR.Globals.Functions.GlobalFunctions.ApplicationInvoker == WindLDR.Globals.Enums.TALVINIAApplications.WindOINV2)
            {
                filename = ManualPath + @"..\..\Manuals\" + filename;
            }
            else
            {
                filename = ManualPath + @"..\Manuals\" + filename;
            }

            // The file is checked before Process.Start is called, so a missing manual shows the
            // caller's error title and body in a message box instead of throwing.
            if (File.Exists(filename))
            {
                Process.Start(filename);
            }
            else
            {
                MessageBox.Show(errorBody, errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Gets a part of the text
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="textPart">The text part.</param>        
        /// <remarks>For ToolTip's and Text Property</remarks>
        /// <returns>String</returns>
        public static string GetTextPart(string source, TextPart textPart)
        {
            // Reads one value from a tag string of entries written as "KEY=value;". The search key
            // is chosen from textPart, and the value returned is the text between the key's '='
            // and the next ';'.
            string searchStr = string.Empty, getStr = string.Empty, newString = string.Empty;
            int posOffset = 0;
            try
            {
                switch (textPart)
                {
                    case TextPart.DISPLAY_TEXT:
                        searchStr = "TXT="; break;
                    case TextPart.CURSORNAME_TEXT:
                        searchStr = "CURSORNAME="; break;
                    case TextPart.DATA_TEXT:
                        searchStr = "DATA="; break;
                    case TextPart.TOOLTIP_TEXT:
                        searchStr = "TTP="; break;
                    default:
                        break;
                }
                // Appends a ';' whenever the last character is not one, including when the string
                // has no ';' at all, so the last entry always has an end marker for the search
                // below.
                if (source.LastIndexOf(";") < source.Length - 1) //In case the last oparandTiny entry does not have a ';'
                {
                    source += ";";
                }
                //Find the first occurence of the search string
                int index = source.IndexOf(searchStr);
                //index == -1: "source" does not contain the search string.
                if (index < 0)
                {
                    // The key is not present, so an empty string is returned.
                    return getStr;
                }
                //Find the first occurance of ";" after it
                //Such that the result string will be between the '=' and the next semi-colon
                int EndIndex = source.IndexOf(";", index);
                //EndIndex == -1: "source" does not contain ';' after the search string.
                if (EndIndex < 0)
                {
                    // Cannot be reached after the ';' appended above, but returns an empty string
                    // if no ';' follows the key.
                    return getStr;
                }
                // Worked example: the source "TXT=Run;TTP=Start motor" becomes "TXT=Run;TTP=Start
                // motor;". For TTP the key is found at 8 and the ';' at 23, and '=' lies 3
                // characters into the entry.
                posOffset = source.Substring(index, EndIndex - index).IndexOf("=");
                // Continuing the example, the value starts at 8 + 3 + 1 = 12 and has length 23 -
                // 12 = 11, giving "Start motor". Matching is by substring, so the key is found at
                // its first occurrence anywhere in the string, not only at the start of an entry.
                getStr = source.Substring(index + (posOffset + 1), EndIndex - (index + posOffset + 1));
            }
            catch (Exception)
            {
            }

            // A null source throws inside the try block; the catch swallows that exception and any
            // other, so the method returns an empty string instead of failing.
            return getStr;
        }

        /// <summary>
        /// Sets the text part.
        /// </summary>
        /// <param name="tagString">The tag string.</param>
        /// <param name="value">The value.</param>
        /// <param name="textPart">The text part.</param>
        /// <remarks>For ToolTip's and Text Property</remarks>
        /// <returns>String</returns>
        public static string SetTextPart(string tagString, string value, TextPart textPart)
        {
            // Writes one "KEY=value;" entry into a tag string in the format GetTextPart reads. It
            // replaces a matching entry in place or appends a new one, and the result always ends
            // with ';'.
            char separator = ';';
            string[] subString = null;
            string DisPlayText = string.Empty;

            string newString = string.Empty;
            string OldText = string.Empty;

            switch (textPart)
            {
                case TextPart.DISPLAY_TEXT:
                    DisPlayText = "TXT=";
                    OldText = "TXT=";
                    break;
                case TextPart.CURSORNAME_TEXT:
                    DisPlayText = "CURSORNAME=";
                    OldText = "CURSORNAME=";
                    break;
                case TextPart.DATA_TEXT:
                    DisPlayText = "DATA=";
                    OldText = "DATA=";
                    break;
                case TextPart.TOOLTIP_TEXT:
                    DisPlayText = "TTP=";
                    OldText = "TTP=";
                    break;
                default:
                    break;
            }

            // For a null or empty tag string the result is just the single entry, e.g. "TTP=New;".
            if (!String.IsNullOrEmpty(tagString))
            {
                if (!tagString.EndsWith(";"))
                {
                    tagString += ";";
                }

                // If the key is absent, the entry is appended at the end: "TXT=Run;" with tooltip
                // "New" becomes "TXT=Run;TTP=New;".
                if (tagString.IndexOf(OldText) < 0)
                {
                    tagString = tagString + DisPlayText + value + ";";
                    return tagString;
                }

                // Because the string now ends with ';', Split returns a trailing empty element,
                // which the loop below skips by stopping at Length - 1.
                subString = tagString.Split(separator);

                if (subString.Length == 0)
                {
                    DisPlayText = DisPlayText + value + ';';
                    newString = DisPlayText;
                }
                else
                {
                    for (int index = 0; index < subString.Length - 1; index++)
                    {
                        // Worked example: "TXT=Run;TTP=Old" is split into "TXT=Run", "TTP=Old" and
                        // "". The first element is copied, and the second starts with "TTP=" so it
                        // is replaced, giving "TXT=Run;TTP=New;".
                        if (subString[index].StartsWith(OldText))
                        {
                            DisPlayText = DisPlayText + value + ';';
                            newString += DisPlayText;
                        }
                        else
                        {
                            // Entries with other keys are copied with their ';' restored, so the
                            // order of entries is kept.
                            newString = newString + subString[index] + ';';
                        }
                    }
                }
            }
            else
            {
                DisPlayText = DisPlayText + value + ';';
                newString = DisPlayText;
            }

            return newString;
        }

        /// <summary>
        /// Converts to culture invariant string. For Ex: To convert an allocation number input by the user in a German Language PC
        /// containing comma(,) as the decimal point into equivalent dot (.) representation. For the rest of the computation all allocation nos.
        /// will have '.' as the decimal character representation irrespective of the language in which WindLDR is installed.
        /// </summary>
        /// <param name="text">The culture specific string.</param>
        /// <returns>equivalent culture invariant string.</returns>
        public static string ConvertToCultureInvariantString(string text)
        {
            // Only values that GetOperandType classifies as constants are changed; other operands,
            // such as allocation numbers, pass through unchanged.
            if (GetOperandType(text) == EnumOperandTypes.Constant)
            {
                // Every occurrence of the current culture's decimal separator is replaced. On a
                // German system, "10,5" becomes "10.5"; where the current separator is already
                // ".", the text is unchanged.
                if (text.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                {
                    return text.Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator,
                                NumberFormatInfo.InvariantInfo.NumberDecimalSeparator);
                }
            }
            return text;
        }

        /// <summary>
        /// Converts to culture specific string. For Ex: To convert an english representation of the allocation number into one that is
        /// accepted by the PC. For ex: 10.00 to 10,00 (for German language PC).
        /// </summary>
        /// <param name="text">The invariant string.</param>
        /// <returns>Equivalent culture specific string</returns>
        public static string ConvertToCultureSpecificString(string text)
        {
            // Reverse of ConvertToCultureInvariantString: on a German system "10.00" becomes
            // "10,00". It is also limited to constants.
            if (GetOperandType(text) == EnumOperandTypes.Constant)
            {
                if (text.Contains(NumberFormatInfo.InvariantInfo.NumberDecimalSeparator))
                {
                    return text.Replace(NumberFormatInfo.InvariantInfo.NumberDecimalSeparator,
                        CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                }
            }
            return text;
        }

        /// <summary>
        /// Converts to language specific allocation number. For Ex: Converts "X200" to "I200" or visa versa
        /// depending on the Language of the WindLDR selected
        /// </summary>
        /// <param name="allocationNo">The allocation no.</param>
        /// <returns>Equivalent allocation number in the selected language</returns>
        public static string ConvertToLanguageSpecificAllocationNumber(string allocationNo)
        {
            //Check whether it is a valid allocation no. like B001 etc.


            if (!IsValidAllocationNumber(allocationNo))
            {
                // Strings that are not valid allocation numbers are returned unchanged, so free
                // text is never rewritten.
                return allocationNo;
            }

            WindLDROptionsData data = WindLDROptionsData.Instance;
            EnumOperandTypes allocationNoType = GetOperandType(allocationNo);
            // Enum.Parse throws ArgumentException if the stored language name is not a Languages
            // member; this method does not catch it.
            Languages selectedLanguage = (Languages)Enum.Parse(typeof(Languages), data.SelectedLanguage);

            // English always gives the I/Q form. Japanese gives I/Q for FT1A models and X/Y for
            // all other models. Any other language leaves the number as it was. For example,
            // "X200" in English becomes "I200", and "I200" in Japanese for a non-FT1A model
            // becomes "X200".
            switch (selectedLanguage)
            {
                case Languages.English:
                    {
                        switch (allocationNoType)
                        {
                            case EnumOperandTypes.InputRelay:
                                // String.Replace swaps every occurrence of the letter in the
                                // string, not only the leading prefix.
                                return allocationNo.Replace("X", "I");
                            case EnumOperandTypes.OutputRelay:
                                return allocationNo.Replace("Y", "Q");
                            default:
                                break;
                        }
                    }
                    break;
                case Languages.Japanese:
                    // FT1A models use the I/Q prefixes even under Japanese, the same as English.
                    if (IsFT1A(PLCType))
                    {
                        switch (allocationNoType)
                        {
                            case EnumOperandTypes.InputRelay:
                                return allocationNo.Replace("X", "I");
                            case EnumOperandTypes.OutputRelay:
                                return allocationNo.Replace("Y", "Q");
                            default:
                                break;
                        }
                    }
                    else
                    {
                        switch (allocationNoType)
                        {
                            case EnumOperandTypes.InputRelay:
                                return allocationNo.Replace("I", "X");
                            case EnumOperandTypes.OutputRelay:
                                return allocationNo.Replace("Q", "Y");
                            default:
                                break;
                        }
                    }
                    break;
                default:
                    break;
            }
            return allocationNo;
        }

        /// <summary>
        /// Converts to language in-variant allocation number.
        /// </summary>
        /// <param name="allocationNo">The allocation no.</param>
        /// <returns>returns the equivalent allocation number irrespective of the language</returns>
        public static string ConvertToLanguageInvariantAllocationNumber(string allocationNo)
        {
            //Check whether it is a valid allocation no. like B001 etc.
            if (!IsValidAllocationNumber(allocationNo))
            {
                return allocationNo;
            }

            // Always produces the I/Q form regardless of the selected language. This makes it the
            // inverse of the Japanese non-FT1A conversion: "X200" becomes "I200", which
            // ConvertToLanguageSpecificAllocationNumber turns back into "X200".
            EnumOperandTypes allocationNoType = GlobalFunctions.GetOperandType(allocationNo);
            switch (allocationNoType)
            {
                case EnumOperandTypes.InputRelay:
                    return allocationNo.Replace("X", "I");
                case EnumOperandTypes.OutputRelay:
                    return allocationNo.Replace("Y", "Q");
                default:
                    break;
            }
            return allocationNo;
        }

        /// <summary>
        /// Gets the current encoding.
        /// </summary>
        /// <returns>Current encoding</returns>
        public static System.Text.Encoding GetCurrentEncoding()
        {
            // Encoding.Default depends on the runtime: on .NET Framework it is the system's ANSI
            // code page, and on .NET Core it is UTF-8.
            return System.Text.Encoding.Default;
        }

        /// <summary>
        /// Gets the name of the resource file.
        /// </summary>
        /// <param name="moduleName">Name of the module.</param>
        /// <returns>Module resoures file name</returns>
        public static string GetResourceFileName(string moduleName)
        {
            string filename = String.Empty;
            // Module names must match exactly, case included (note the upper-case "WINDLDR"); any
            // unknown name falls back to the DialogManager resources.
            switch (moduleName)
            {
                case "DialogManager":
                    filename = "DialogManager.DialogManagerResources.resources";
                    break;

                case "Serialization":
                    filename = "Serialization.SerializationResources.resources";
                    break;

                case "ConfigurationManagement":
                    filename = "ConfigurationManagement.ConfigurationManagementResources.resources";
                    break;

                case "MonitorSimulationManager":
                    filename = "MonitorSimulationManager.MonitorSimulationResources.resources";
                    break;

                case "CommonClasses":
                    filename = "CommonClasses.CommonClassesResources.resources";
                    break;

                case "WINDLDR":
                    filename = "WINDLDR.WindLDRResources.resources";
                    break;

                case "PLCCommunication":
                    filename = "PLCCommunication.PLCCommunicationResources.resources";
                    break;

                case "Globals":
                    filename = "Globals.GlobalsResources.resources";
                    break;

                default:
                    filename = "DialogManager.DialogManagerResources.resources";
                    break;
            }
            return filename;
        }

        /// <summary>
        /// Gets the language specific file type.
        /// </summary>
        /// <param name="fileTypefilter">The file typefilter.</param>
        /// <returns></returns>
        public static string GetCultureSpecificFileType(string fileTypefilter)
        {
            
            XMLResourceManager resMgr = XMLResourceManager.Default;
            string fileType = String.Empty;

            // Keyed by the exact English filter string as the caller passes it. Each branch
            // fetches the localised text by resource key, together with an English string. A
            // filter not listed here gives an empty string.
            switch (fileTypefilter)
            {
                case "WindO/I-NV3 Project (*.nft) | *.nft":
                    fileType = resMgr.GetMLString("FILE_TYPE_WNV3PROJECT", "WindO/I-NV4 Project (*.pn4) | *.pn4");
                    break;

                case "WindLDR Project File (*.pjw)|*.pjw":
                    fileType = resMgr.GetMLString("FILE_TYPE_WINDLDRPROJECT", "WindLDR Project File (*.pjw)|*.pjw");
                    break;

                case "Ladder Diagram (*.ldr)|*.LDR":
                    fileType = resMgr.GetMLString("FILE_TYPE_LADDER", "Ladder Diagram (*.ldr)|*.LDR");
                    break;

                case "Code File (*.cod)|*.COD":
                    fileType = resMgr.GetMLString("FILE_TYPE_COD", "Code File (*.cod)|*.COD");
                    break;

                case "Downloader Project (*.zld)|*.zld":
                    fileType = resMgr.GetMLString("FILE_TYPE_DOWNLOADER", "Downloader Project (*.zld)|*.zld");
                    break;

                case "All WindLDR Files (*.pjw; *.ldr; *.cod) | *.pjw;*.ldr;*.cod":
                    fileType = resMgr.GetMLString("FILE_TYPE_ALL_WINDLDRFILES", "All WindLDR Files (*.pjw; *.ldr; *.cod) | *.pjw;*.ldr;*.cod");
                    break;

                case "All WindLDR Files (*.pjw; *.ldr; *.cod) | *.pjw;*.ldr;*.cod|WindLDR Project File (*.pjw)|*.pjw|Ladder Diagram (*.ldr)|*.LDR|Code File (*.cod)|*.COD":
                    // Multi-entry filters are rebuilt by joining the localised entries with "|",
                    // which keeps the alternating description|pattern pairs that a WinForms
                    // FileDialog.Filter expects.
                    fileType = resMgr.GetMLString("FILE_TYPE_ALL_WINDLDRFILES", "All WindLDR Files (*.pjw; *.ldr; *.cod) | *.pjw;*.ldr;*.cod") + "|" + 
                        resMgr.GetMLString("FILE_TYPE_WINDLDRPROJECT", "WindLDR Project File (*.pjw)|*.pjw") + "|" + 
                        resMgr.GetMLString("FILE_TYPE_LADDER", "Ladder Diagram (*.ldr)|*.LDR") + "|" + 
                        resMgr.GetMLString("FILE_TYPE_COD", "Code File (*.cod)|*.COD");
                    break;

                case "Web Pages (*.html; *.htm) | *.html;*.htm|Web Archives (*.mht) | *.mht|Text Files (*.txt) | *.txt|XML Files (*.xml) | *.xml|Style Sheet Files (*.css) | *.css|Include Files (*.inc) | *.inc|JScript Files (*.js) | *.js|Image Files (*.jpg; *.gif; *.bmp; *.png; *.tiff) | *.jpg;*.gif;*.bmp;*.png;*.tiff|All Files(*.*) | *.*":
                    fileType = resMgr.GetMLString("FILE_TYPE_WEBPAGES", "Web Pages (*.html; *.htm) | *.html;*.htm") + "|" + 
                        resMgr.GetMLString("FILE_TYPE_WEBARCHIVES", "Web Archives (*.mht) | *.mht") + "|" + 
                        resMgr.GetMLString("FILE_TYPE_TEXTFILES", "Text Files (*.txt) | *.txt") + "|" + 
                        resMgr.GetMLString("FILE_TYPE_XMLFILES", "XML Files (*.xml) | *.xml") + "|" + 
                        resMgr.GetMLString("FILE_TYPE_STYLESHEETS", "Style Sheet Files (*.css) | *.css") + "|" + 
                        resMgr.GetMLString("FILE_TYPE_INCLUDEFILES", "Include Files (*.inc) | *.inc") + "|" + 
                        resMgr.GetMLString("FILE_TYPE_JSCRIPT", "JScript Files (*.js) | *.js") + "|" + 
                        resMgr.GetMLString("FILE_TYPE_IMAGEFILES", "Image Files (*.jpg; *.gif; *.bmp; *.png; *.tiff) | *.jpg;*.gif;*.bmp;*.png;*.tiff") + "|" + 
                        resMgr.GetMLString("ALL_FILES", "All Files (*.*) | *.*");
                    break;

                case "Script file (*.sip) | *.sip":
                    fileType = resMgr.GetMLString("FILE_TYPE_SCRIPT", "Script file (*.sip) | *.sip");
                    break;

                case "WindO/I-NV4 Project (*.pn4)|WindO/I-NV2 Project (*.n2g; *.n3g) | *.n2g;*.n3g|WindO/I-NV3 Project (*.nft) | *.nft":
                    fileType = resMgr.GetMLString("FILE_TYPE_WNV3PROJECT", "WindO/I-NV3 Project (*.nft) | *.nft") + "|" +
                        resMgr.GetMLString("FILE_TYPE_WNV2PROJECT", "WindO/I-NV2 Project (*.n2g; *.n3g) | *.n2g;*.n3g") + "|" +
                        resMgr.GetMLString("FILE_TYPE_WNV3PROJECT_OLD", "WindO/I-NV3 Project (*.nft) | *.nft");

                    break;
            }
            return fileType;
        }

        /// <summary>
        /// Gets the extension from file type filter.
        /// </summary>
        /// <param name="fileTypefilter">The file typefilter.</param>
        /// <returns>File extension</returns>
        public static string GetExtensionFromFileTypeFilter(String fileTypefilter)
        {
            string fileName = String.Empty;
            // Get the culture specific file type
            string fileType = GetCultureSpecificFileType(fileTypefilter);

            // Takes everything after the last occurrence of STRING_POINT, so for a multi-entry
            // filter only the last entry's pattern is returned.
            int startIndex = fileType.LastIndexOf(STRING_POINT);
            return fileType.Substring(startIndex + STRING_POINT.Length, fileType.Length - startIndex - STRING_POINT.Length);
        }

        /// <summary>
        /// Write dot net bar window dialog state to .wndLDR.ini file
        /// </summary>
        /// <param name="section">The section.</param>
        /// <param name="key">The key.</param>
        /// <param name="dlgState">State of the DLG.</param>
        public static void WriteDialogStateToIniFile(string section, string key, int[] dlgState)
        {
            // Fewer than four values writes nothing and gives no error. Values beyond the first
            // four are not stored.
            int stateLength = dlgState.Length;
            if (stateLength < 4)
            {
                return;
            }

            // The state is stored as four comma-separated integers; for example, {10, 20, 300,
            // 200} becomes "10,20,300,200", the format ReadDialogStateFromIniFile parses.
            string stateArray = dlgState[0].ToString() + ",";
            stateArray += dlgState[1].ToString() + ",";
            stateArray += dlgState[2].ToString() + ",";
            stateArray += dlgState[3].ToString();

            try
            {
				WindLDRIni.WriteValue(section, key, stateArray);
			}
            catch (Exception ex)
            {
                // Write failures are passed on to the caller rather than swallowed.
                throw ex;
            }
        }

        /// <summary>
        /// Read dot net bar window dialog state from .wndLDR.ini file
        /// </summary>
        /// <param name="section">The section.</param>
        /// <param name="key">The key.</param>
        /// <returns>Dialog state</returns>
        public static int[] ReadDialogStateFromIniFile(string section, string key)
        {
            try
            {
                string data = windLDRIni.ReadValue(section, key);
				string[] state = data.Split(',');
                int[] dlgState = new int[4];
                for (int index = 0; index < dlgState.Length; index++)
                {
                    // Parses the first four comma-separated parts. Fewer than four parts, or a
                    // part that is not numeric, raises an exception that is caught below. Extra
                    // parts are ignored.
                    dlgState[index] = Convert.ToInt32(state[index]);
                }
                return dlgState;
            }
            catch (Exception)
            {
            }
            // Any failure, including a missing or malformed entry, gives null instead of a partial
            // array, so callers must check for null before using the state.
            return null;
        }      

        #endregion
    }
}
