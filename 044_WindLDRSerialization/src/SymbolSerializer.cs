/*
 * Loads tag-name symbols from a binary .sym file beside a ladder file, builds a column listing of
 * them, and picks the active symbol serializer. Read pulls length-prefixed name, comment and
 * allocation-number fields for each record and adds one symbol per record to the given table.
 * ListTagNameData sorts the table's symbols by allocation number with ArraySorter and keeps those
 * that ListSymbol accepts under the tag-name print settings. It formats each kept symbol as a
 * fixed-width row through FormatLength and ProcessValues, which collect the rows in
 * listTagNameItems and can also write them to a file. SymbolSerializerFactory is a lazily created
 * single instance that hands out a serializer for the chosen symbol file type.
 */
namespace WindLDR.Serialization
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.IO;
    using System.Text;

    using WindLDR.CommonInterfaces.Serialization;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.Functions;
    using WindLDR.CommonInterfaces;
    using System.Windows.Forms;

    #endregion

    /// <summary>
    /// Defines the <see cref="SymbolSerialiser" />
    /// </summary>
    public class SymbolSerialiser
    {
        #region Constants

        /// <summary>
        /// Defines the WORD_MAX
        /// </summary>
        private const long WORD_MAX = 0xFFFF; // 65535

        #endregion

        #region Variables

        /// <summary>
        /// Defines the xmlResourceManager
        /// </summary>
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// Rows gathered by ProcessValues; ListTagNameData replaces it with a fresh list on each
        /// call and hands it back through its out parameter, so rows from separate calls never mix.
        /// </summary>
        List<string> listTagNameItems = new List<string>();

        #endregion

        #region Fields

        /// <summary>
        /// Defines the streamWriter
        /// </summary>
        StreamWriter streamWriter;

        #endregion

        /// <summary>
        /// The Write
        /// </summary>
        /// <param name="a_sFilePath">The a_sFilePath<see cref="string"/></param>
        /// <param name="a_SymbolTable">The a_SymbolTable<see cref="ISymbolTable"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public bool Write(string a_sFilePath, ISymbolTable a_SymbolTable)
        {
            return true;
        }

        /// <summary>
        /// The Read
        /// </summary>
        /// <param name="a_sFilePath">The a_sFilePath<see cref="string"/></param>
        /// <param name="symbolTable">The symbolTable<see cref="ISymbolTable"/></param>
        /// <returns>The <see cref="ISymbolTable"/></returns>
        public ISymbolTable Read(string a_sFilePath, ISymbolTable symbolTable)
        {
            // The symbol file sits beside the given path with its extension swapped, e.g.
            // "prog.ldr" becomes "prog.sym"; if no such file exists, the table is returned as it
            // was passed in.
            string sSymFilePath = Path.ChangeExtension(a_sFilePath, ".sym");
            int nLength;
            FileStream SymbolDataFile = null;
            BinaryReader binaryReader = null;
            try
            {
                if (File.Exists(sSymFilePath))
                {
                    SymbolDataFile = File.Open(sSymFilePath, FileMode.Open, FileAccess.Read);
                    binaryReader = new BinaryReader(SymbolDataFile);

                    // Skips a five-character header and a following Int32; neither value is used.
                    binaryReader.ReadChars(5);
                    binaryReader.ReadInt32();
                    // Each record is a skipped UInt32 followed by three Int32-length-prefixed
                    // fields: tag name, comment and allocation number, in that order.
                    int symbolCount = binaryReader.ReadInt32();

                    for (int i = 0; i < symbolCount; i++)
                    {
                        binaryReader.ReadUInt32(); //Allocation number read here by not stored
                        ISymbol symbol = new WindLDR.TagManager.Symbol();

                        nLength = binaryReader.ReadInt32();
                        String strName = String.Empty;
                        // A length above WORD_MAX is treated as absent: no bytes are read and the
                        // name stays empty. Name bytes are decoded as ASCII.
                        if (nLength <= SymbolSerialiser.WORD_MAX)
                        {
                            strName = Encoding.ASCII.GetString(binaryReader.ReadBytes(nLength));
                        }
                        symbol.SetTagName(strName);

                        nLength = binaryReader.ReadInt32();
                        // The comment follows the same length rule; an oversized length gives an
                        // empty comment.
                        if (nLength <= SymbolSerialiser.WORD_MAX)
                        {
                            string strComment = Encoding.ASCII.GetString(binaryReader.ReadBytes(nLength));
                            symbol.SetComment(strComment);
                        }
                        else
                        {
                            symbol.SetComment(String.Empty);
                        }

                        nLength = binaryReader.ReadInt32();
                        // An allocation number of length 0, or above WORD_MAX, falls back to the
                        // tag name; e.g. a record named "Start" with length 0 gets allocation
                        // number "Start". These characters are read through the reader's own
                        // character decoding, not as ASCII bytes.
                        if (nLength <= SymbolSerialiser.WORD_MAX && nLength != 0)
                            symbol.SetAllocationNumber(new String(binaryReader.ReadChars(nLength)));
                        else
                            symbol.SetAllocationNumber(strName);

                        // Each symbol is added as soon as its record is complete, so if the file
                        // ends early the EndOfStreamException handler returns the table holding
                        // the records read so far.
                        symbolTable.Add(symbol);
                    }
                }

                return symbolTable;
            }
            catch (EndOfStreamException)
            {
                //Eat this exception
                return symbolTable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The reader is closed before the stream under it; both are null-checked because
                // the file may not exist or opening it may fail.
                if (binaryReader != null)
                {
                    binaryReader.Close();
                }

                if (SymbolDataFile != null )
                {
                    SymbolDataFile.Close();
                }
            }
        }

        /// <summary>
        /// The ListTagNameData
        /// </summary>
        /// <param name="symbolTable">The symbolTable<see cref="ISymbolTable"/></param>
        /// <param name="printSettings">The printSettings<see cref="IPrintSettings"/></param>
        /// <param name="stringTagNameItems">The listed tag name lines</param>
        /// <param name="fileName">The fileName<see cref="string"/></param>
        /// <param name="listingType">The listingType<see cref="ListingType"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public bool ListTagNameData(ISymbolTable symbolTable,
                                    IPrintSettings printSettings, out List<string> stringTagNameItems, string fileName, ListingType listingType)
        {
            bool success = false;
            // An empty fileName means rows are only collected for the out list; any other name
            // creates or overwrites that file through a StreamWriter, which the finally block
            // closes and clears.
            if (!fileName.Equals(String.Empty))
            {
                streamWriter = new StreamWriter(fileName);
            }

            listTagNameItems = new List<string>();
            // printSettings and its Printitems must be non-null, since they are used outside the
            // try; the tag-name settings drive the filter in ListSymbol.
            ITagNamePrintSettings tagNamePrintSettings = printSettings.Printitems.TagNamePrintSettings;
            try
            {
                String strItem;
                // Column headers are looked up by key from the XML resource manager rather than
                // hard-coded.
                String strAllocationNumber = xmlResourceManager.GetMLString("ALLOCATION_NUMBER_0");
                String strTagName = xmlResourceManager.GetMLString("TAG_NAME_0");
                String strReferenceCount = xmlResourceManager.GetMLString("IDS_USED");
                String strComment = xmlResourceManager.GetMLString("IDS_COMMENTS");

                string SPACER_WIDE;
                // Windows print listings join columns with the one-character string below; all
                // other listing types use four spaces.
                if (listingType == ListingType.WINDOWSPRINT)
                {
                    SPACER_WIDE = "ｧ";
                }
                else
                {
                    SPACER_WIDE = "    ";
                }

                // The header row uses the same column widths as the data rows: 14, 20, 10 and 100
                // characters, each left-aligned and padded but never cut short.
                strItem = FormatLength(strAllocationNumber, 0, 14) + SPACER_WIDE + FormatLength(strTagName, 0, 20) + SPACER_WIDE + FormatLength(strReferenceCount, 0, 10) + SPACER_WIDE + FormatLength(strComment, 0, 100);
                ProcessValues(strItem, streamWriter);
                IList<ISymbol> _mV_pSymbols = symbolTable.GetSymbolList();
                // Copying into an ArrayList lets the non-generic ArraySorter order the rows
                // without reordering the table's own list.
                ArrayList Symbols = new ArrayList();
                for (int i = 0; i < _mV_pSymbols.Count; i++)
                {
                    Symbols.Add(_mV_pSymbols[i]);
                }

                // Sorting compares allocation numbers as strings, so "X10" comes before "X2".
                Symbols.Sort(new ArraySorter());

                for (int i = 0; i < Symbols.Count; i++)
                {
                    ISymbol symbol = (ISymbol)Symbols[i];
                    if (ListSymbol(symbol, tagNamePrintSettings))
                    {
                        strAllocationNumber = symbol.GetAllocationNumber();
                        strTagName = symbol.GetTagName();

                        // A tag name equal to its allocation number means no separate name was
                        // given, so the tag name column shows "-".
                        if (strAllocationNumber.Equals(strTagName))
                        {
                            strTagName = "-";
                        }
                        strReferenceCount = symbol.SymbolReferenceCount.ToString();
                        strComment = symbol.GetComment();
                        if (listingType == ListingType.USERLIST)
                        {
                            // For user lists, CRLF breaks inside a comment become spaces so that
                            // each symbol stays on one output line; other listing types keep the
                            // breaks.
                            strComment = strComment.Replace("\r\n", " ");
                        }

                        // An empty comment is passed as a single space; FormatLength pads it to
                        // 100 characters either way.
                        strItem = FormatLength(strAllocationNumber, 0, 14) + SPACER_WIDE + FormatLength(strTagName, 0, 20) + SPACER_WIDE + FormatLength(strReferenceCount, 0, 10) + SPACER_WIDE + FormatLength(strComment.Equals(String.Empty) ? " " : strComment, 0, 100);
                        ProcessValues(strItem, streamWriter);
                    }
                }

                success = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (streamWriter != null)
                {
                    streamWriter.Close();
                    streamWriter = null;
                }
            }

            // The out parameter is set only when no exception escapes, and it is the same list
            // object held in listTagNameItems.
            stringTagNameItems = listTagNameItems;
            return success;
        }

        /// <summary>
        /// The ListSymbol
        /// </summary>
        /// <param name="symbol">The symbol<see cref="ISymbol"/></param>
        /// <param name="tagNamePrintSettings">The tagNamePrintSettings<see cref="ITagNamePrintSettings"/></param>
        /// <returns>The <see cref="bool"/></returns>
        private bool ListSymbol(ISymbol symbol, ITagNamePrintSettings tagNamePrintSettings)
        {
            // A symbol whose tag name is just its allocation number and which has no comment is
            // rejected before any type check; otherwise the operand type picks the print-settings
            // flag that decides whether it gets a row.
            bool list = false;

            if (symbol.GetTagName().Equals(symbol.GetAllocationNumber()) && string.IsNullOrEmpty(symbol.GetComment()))
            {
                return list; //don't list default symbols that are unused
            }

            try
            {
                // The operand type is derived from the allocation number text, not from the tag
                // name; a type with no case below leaves list false.
                EnumOperandTypes enumOperandType = GlobalFunctions.GetOperandType(symbol.GetAllocationNumber());
                switch (enumOperandType)
                {
                    case EnumOperandTypes.Undefined:
                        list = tagNamePrintSettings.Undefined;
                        break;

                    case EnumOperandTypes.InputRelay:
                        list = tagNamePrintSettings.Input;
                        break;

                    case EnumOperandTypes.OutputRelay:
                        list = tagNamePrintSettings.Output;
                        break;

                    case EnumOperandTypes.INTERNAL:
                        list = tagNamePrintSettings.InternalRelay;
                        break;

                    case EnumOperandTypes.Timer:
                    case EnumOperandTypes.Counter:
                        // Timer and counter addresses are classified a second time to separate
                        // contacts from preset and current values, each with its own setting; a
                        // sub-type matching none of the six cases leaves list false.
                        EnumOperandTypes timerCounterOpType = GlobalFunctions.GetTimerCounterType(symbol.GetAllocationNumber());
                        switch (timerCounterOpType)
                        {
                            case EnumOperandTypes.Timer:
                                list = tagNamePrintSettings.TimerContact;
                                break;

                            case EnumOperandTypes.TimerPreset:
                                list = tagNamePrintSettings.TimerPreset;
                                break;

                            case EnumOperandTypes.TimerCurrent:
                                list = tagNamePrintSettings.TimerCurrent;
                                break;

                            case EnumOperandTypes.Counter:
                                list = tagNamePrintSettings.CounterContact;
                                break;

                            case EnumOperandTypes.CounterPreset:
                                list = tagNamePrintSettings.CounterPreset;
                                break;

                            case EnumOperandTypes.CounterCurrent:
                                list = tagNamePrintSettings.CounterCurrent;
                                break;
                        }
                        break;

                    // Data and file registers share one setting, and link and link data registers
                    // share another below.
                    case EnumOperandTypes.DATA:
                    case EnumOperandTypes.FILE_REGISTER:
                        list = tagNamePrintSettings.DataRegister;
                        break;

                    case EnumOperandTypes.LINK:
                    case EnumOperandTypes.LINK_DATA:
                        list = tagNamePrintSettings.LinkRegister;
                        break;

                    case EnumOperandTypes.ShiftRegister:
                        list = tagNamePrintSettings.ShiftRegister;
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return list;
        }
        private string FormatLength(string str, int alignment, int length)
        {
            // Alignment 0 pads on the right to at least length characters, 1 pads on the left, and
            // any other value returns str unchanged; longer strings are never cut. E.g.
            // FormatLength("D0", 0, 14) gives "D0" followed by 12 spaces.
            switch (alignment)
            {
                case 0:
                    {
                        // The negative width in the built format item, e.g. "{0,-14 }", is what
                        // selects left alignment.
                        return string.Format("{0," + Convert.ToString((-1) * length) + " }", str);
                    }
                case 1:
                    {
                        return string.Format("{0," + Convert.ToString(length) + " }", str);
                    }
                case 2:
                default:
                    {
                        return str;
                    }
            }
        }
        /// <summary>
        /// Used to Format the string
        /// </summary>
        /// <param name="str">The str<see cref="string"/></param>
        /// <param name="alignment">The alignment<see cref="int"/></param>
        /// <returns>The <see cref="string"/></returns>
        private string FormatString(string str, int alignment)
        {
            // Same alignment rule as FormatLength with a fixed width of 60; a string of 60 or more
            // characters comes back unchanged.
            switch (alignment)
            {
                case 0:
                    {
                        return string.Format("{0,-60}", str);
                    }
                case 1:
                    {
                        return string.Format("{0,60}", str);
                    }
                case 2:
                default:
                    {
                        return str;
                    }
            }
        }
        private void ProcessValues(string strItem, StreamWriter streamWriter)
        {
            // Every row, header included, is padded to at least 60 characters and then kept in the
            // list.
            strItem = FormatString(strItem, 0);
            listTagNameItems.Add(strItem);
            // The writer is null when ListTagNameData got an empty file name, so rows then go only
            // to the list.
            if (streamWriter != null)
            {
                streamWriter.WriteLine(strItem);
            }
        }
    }

    public class ArraySorter : IComparer
    {
        /// <summary>
        /// Orders symbols by culture-sensitive String.Compare of their allocation numbers; if
        /// either argument is null or not an ISymbol, the result is 1, which treats x as the
        /// greater.
        /// </summary>
        public int Compare(Object x, Object y)
        {
            ISymbol s1 = x as ISymbol;
            ISymbol s2 = y as ISymbol;
            int result = 1;

            if (s1 == null || s2 == null)
            {
                return result;
            }

            result = String.Compare(s1.GetAllocationNumber(), s2.GetAllocationNumber());
            return result;
        }
    }
    /// <summary>
    /// Creates the symbol serializer matching the selected symbol file type:
    /// *.sym files are serialized by the SymFileSerializer class,
    /// tag files by the TagFileSerializer class
    /// </summary>
    public class SymbolSerializerFactory
    {
        /// <summary>
        /// Defines the instance
        /// </summary>
        private static SymbolSerializerFactory instance = null;

        /// <summary>
        /// Defines the ldrSymbolFileType
        /// </summary>
        private SymbolFileType ldrSymbolFileType = SymbolFileType.SymFile;

        /// <summary>
        /// Defines the activeSymbolSerializer
        /// </summary>
        private ISymbolSerializer activeSymbolSerializer;

        /// <summary>
        /// Prevents a default instance of the <see cref="SymbolSerializerFactory"/> class from being created.
        /// </summary>
        private SymbolSerializerFactory()
        {
        }

        /// <summary>
        /// Gets the instance of the objec
        /// </summary>
        public static SymbolSerializerFactory Instance
        {
            // The instance is created on first access, and every later access returns that same
            // object.
            get
            {
                if (instance == null)
                {
                    instance = new SymbolSerializerFactory();
                }
                return instance;
            }
        }

        /// <summary>
        /// Gets or sets the LDRSymbolFileType
        /// </summary>
        public SymbolFileType LDRSymbolFileType { get => ldrSymbolFileType; set => ldrSymbolFileType = value; }

        /// <summary>
        /// Gets the ActiveSymbolSerializer
        /// </summary>
        public ISymbolSerializer ActiveSymbolSerializer
        {
            // Each read creates a new serializer for the current LDRSymbolFileType; a value
            // matching neither case returns whatever the field last held, which is null if none
            // was ever created.
            get
            {
                switch (this.LDRSymbolFileType)
                {
                    case SymbolFileType.SymFile:
                        activeSymbolSerializer = new SymFileSerializer();
                        break;
                    case SymbolFileType.TagFile:
                        activeSymbolSerializer = new WindLDR.TagManager.TagFileSerializer();
                        break;
                }

                return activeSymbolSerializer;
            }
        }
    }
}
