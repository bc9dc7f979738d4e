/*
 * Serves as the base type for ladder-rung instructions: it holds an element's grid placement, its
 * operand list, index list, compiler flag bits, macro communication strings and the
 * cross-reference records built from its operands. Instruction metadata such as symbol names, help
 * IDs and cursor types is looked up in ConfigurationManager using coilType. ProcessRungElement
 * resolves each operand through the symbol table and passes it to ProcessOperand, which expands it
 * by data type and repeat count into one AddData call per device; AddData appends each record to
 * the shared crossReferenceInfo. IncrementDecrementOperands computes a shifted allocation number,
 * validates it, registers a symbol when needed and writes the operand back. DeepClone copies the
 * element shallowly and then rebuilds its reference-type members, while derived classes override
 * the many virtual defaults.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;

using WindLDR.ConfigurationManagement;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

using WindLDR.DataClasses.Online;

using WindLDR.Globals.Functions;
using WindLDR.TagManager;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// Marked Serializable, so the NonSerialized fields (crossReferenceInfo, identifier) come back
    /// null or zero after deserialization because no constructor runs; that is why
    /// ProcessRungElement recreates crossReferenceInfo when it is null.
    /// </summary>
    [Serializable, Guid("3D1EF8C2-75FE-4AE6-9647-863AB8E291E3")]
    public class RungElement : IRungElement
    {
        /// <summary>
        /// Stays -1 until a caller assigns an address through MnemonicAddress; no code here reads
        /// or changes it otherwise.
        /// </summary>
        private int mnemonicAddress = -1;  // For calculating mnemonic before sending to CPU 
        protected string specialInternalRelayM8003 = "M8003";

        /// <summary>
        /// Starts as UnashoDataType; GetDataTypeOfEachOperand reports that value as Word, and
        /// GetDataTypeSymbol turns the typed values into a suffix such as "(W)".
        /// </summary>
        protected EnumDataTypes dataType;

        // The variable will be used for LSRS in the execution order.
        // When Ladder compiler receives this value, this variable will hold Enum values like
        // LSD, LSU, etc.
        int LSRSIndicator = 0;

        /// <summary>
        /// Defaults to true and is only changed through SimulationSupported.
        /// </summary>
        private bool simulationSupported = true;

        /// <summary>
        /// Every constructor sets this to 1; the base GetRepeatCount(int) returns it for any
        /// operand index, and ProcessRungElement uses it only for operands whose RepeatFlag is set.
        /// </summary>
        private int repeatCount;

        private bool counterPush = false;   //For showing / and * in RPR for counter instruction, true shows /, false shows *

        /// <summary>
        /// Read and written only through RungCommentLineCount here, and copied by the copy
        /// constructor.
        /// </summary>
        protected int rungCommentLineCount = 0;
        protected int rungMnemonicLineCount;
        /// <summary>
        /// Grid cell where the element begins; endPosition is kept relative to it, and the start
        /// setters move the end point by the same offset so the size stays the same.
        /// </summary>
        protected Point startPosition;
        /// <summary>
        /// Grid cell where the element ends; GetRungElementSize derives width and height from the
        /// difference between it and startPosition.
        /// </summary>
        protected Point endPosition;
        /// <summary>
        /// Each constructor creates its own list; SetIndexList stores the reference it is given, so
        /// DeepClone passes a Clone() to avoid sharing the list with the source.
        /// </summary>
        private IIndexList indexList;
        /// <summary>
        /// Per-element buffer of maxCurrentValues slots exposed by CurrentValue; DeepClone gives
        /// each clone a new zeroed array, because MemberwiseClone alone would leave both elements
        /// pointing at one array.
        /// </summary>
        protected uint[] currentOperandValues = new uint[RungElement.maxCurrentValues];
        /// <summary>
        /// Sets the length of every currentOperandValues buffer, both at construction and in
        /// DeepClone.
        /// </summary>
        private const int maxCurrentValues = 300;

        /// <summary>
        /// Continuation numbers are plain storage reached through NextContinuationNo and
        /// PrevContinuationNo.
        /// </summary>
        protected int nextContinuationNumber;
        protected int previousContinuationNumber;

        /// <summary>
        /// RPRColumnNumber, isRPRFixed and canShowContinuousRung are assigned together by
        /// SetRPRInfo, which is also how DeepClone carries them over.
        /// </summary>
        protected int RPRColumnNumber = 6;
        protected bool isRPRFixed = false;

        protected bool canShowContinuousRung = false;

        /// <summary>
        /// Key used for every ConfigurationManager lookup (cursor type, symbol name, mnemonic
        /// symbol, help ID), so an element whose coilType is unknown to the configuration gets -1
        /// or no metadata.
        /// </summary>
        protected int coilType = 0;

        // Mnemonic Symbol
        protected string mnemonicSymbol; // Mnemonic Symbol to represent execution

        // Symbol Name
        protected string symbolName; // Ladder Instruction Name (eg.: MOVE, S_*)

        // List of operands for allocation
        protected List<OperandStruct> operandList = new List<OperandStruct>();

        // Runtime TAG data
        private bool isModified = true;

        // For Macro instruction only
        protected int macroReadWrite = 0;     // 0 : Read, 1 : Write
        protected int macroStartingType = 0;  // 0 : No Instruction, 1 : 1st Instruction, 2nd : Last Instruction.   If 1st == Last, it should be 0.

        // For Macro compile data
        protected List<string> communicationData = new List<string>();

        // For EN Signal. Stores the EN information.
        protected global::CommonInterfaces.IRungElementConfiguration rungElementConfiguration;

        /// <summary>
        /// Excluded from serialization, so it is null after deserialization until
        /// ProcessRungElement or DeepClone creates a new instance.
        /// </summary>
        [NonSerialized]
        protected ICrossReferenceInformation crossReferenceInfo = null;

        /// <summary>
        /// Filled by RetrieveMnemonicSymbolNameInfo from the instruction configuration and exposed
        /// read-only by HelpID.
        /// </summary>
        protected int helpID = 0;

        /// <summary>
        /// To Identify a rung element.
        /// Do not change the name of this as it is used in templates from FT1A
        /// </summary>
        [NonSerialized]
        private uint identifier;

        /// <summary>
        /// Plain flag reached only through IsPrinted.
        /// </summary>
        private bool isPrinted = false;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public RungElement()
            : base()
        {
            // The default end point is one cell to the right of the start, which gives a 1 x 1
            // element in GetRungElementSize.
            startPosition = new Point(0, 0);
            endPosition = new Point(1, 0);
            dataType = EnumDataTypes.UnashoDataType;
            counterPush = false;
            coilType = 0;
            mnemonicSymbol = string.Empty;
            symbolName = string.Empty;
            // Each instance gets its own index and operand containers, so elements built this way
            // never share these lists.
            indexList = new IndexList();
            operandList = new List<OperandStruct>();
            macroReadWrite = 0;
            macroStartingType = 0;
            // Every element starts with a repeat count of 1, which is what GetRepeatCount returns
            // until SetRepeatCount changes it.
            repeatCount = 1;

            // A fresh, empty cross-reference container; ProcessRungElement clears and refills it
            // on each call.
            crossReferenceInfo = new CrossReferenceInformation();
            // Each element built through this constructor, including the overloads that chain to
            // it, takes the next value from GlobalIDGenerator as its ID.
            identifier = GlobalIDGenerator.NextID;
        }

        public RungElement(Point newStartPosition)
            : this()
        {
            // The end is placed one cell to the right of the given start, so a start of (4,2)
            // gives an end of (5,2).
            startPosition = newStartPosition;
            endPosition = new Point(newStartPosition.X + 1, newStartPosition.Y);
        }

        public RungElement(Point newStartPosition, OperandStruct firstOperand)
            : this(newStartPosition)
        {
            // Runs after the chained constructor, so the operand goes into the fresh empty list as
            // element 0.
            operandList.Add(firstOperand);
        }
        
        public RungElement(Point newStartPosition, OperandStruct firstOperand,
            OperandStruct secondOperand)
            : this(newStartPosition)
        {
            // firstOperand is added first, followed by secondOperand.
            operandList.Add(firstOperand);
            operandList.Add(secondOperand);
        }

        /// <summary>
        /// Does not chain to the default constructor, so only field initializers run before this
        /// body; geometry, data type, line counts, coil type, indices and operands come from the
        /// source, while the mnemonic symbol and symbol name are reset to empty, counterPush to
        /// false and repeatCount to 1.
        /// </summary>
        public RungElement(IRungElement rungElement)
        {
            for (int i = 0; i < rungElement.GetNoOfInputPositions(); i++)
            {
                // Called once for each input position the source reports, always with the source's
                // position 0; the base SetStartPosition ignores the index, so for a single-input
                // element this is one move.
                this.SetStartPosition(i, new Point(rungElement.GetStartPosition(0).X, rungElement.GetStartPosition(0).Y));
            }
            // Assigned after SetStartPosition so the source's exact end point replaces the one
            // that SetStartPosition derived from the default positions.
            this.endPosition = new Point(rungElement.EndPosition.X, rungElement.EndPosition.Y);
            this.dataType = rungElement.DataType;
            this.counterPush = false;
            this.rungCommentLineCount = rungElement.RungCommentLineCount;
            this.RungMnemonicLineCount = rungElement.RungMnemonicLineCount;
            this.coilType = rungElement.GetCoilType();
            this.mnemonicSymbol = string.Empty;
            this.symbolName = string.Empty;
            this.indexList = new IndexList();

            // Indices are copied one by one into the new list, so later edits to either element's
            // index list do not affect the other.
            for (int indexCounter = 0; indexCounter < rungElement.GetIndexList().GetIndexCount(); indexCounter++)
            {
                indexList.AddIndex(rungElement.GetIndexList().GetIndex(indexCounter));
            }

            this.operandList = new List<OperandStruct>();
            // Operands are read through the source's GetOperand, which sets each returned
            // operand's Index to its position before it is added here.
            for (int i = 0; i < rungElement.GetNoOfOperands(); i++)
            {
                operandList.Add(rungElement.GetOperand(i));
            }

            this.repeatCount = 1;

            crossReferenceInfo = new CrossReferenceInformation();
        }

        /// <summary>
        /// LSRSIndicator is a bit set: LSD is 1, LSU is 2, RSD is 4 and RSU is 8; for example,
        /// SetLSUIndicator followed by SetRSDIndicator leaves 6, so GetLSUIndicator and
        /// GetRSDIndicator return true and the other two return false.
        /// </summary>
        int IRungElement.GetLSRSIndicator()
        {
            return LSRSIndicator;
        }

        void IRungElement.SetLSRSIndicator(int LSRSIndicator)
        {
            // Replaces the whole value, discarding any bits set earlier by the individual Set
            // methods.
            this.LSRSIndicator = LSRSIndicator;
        }

        void IRungElement.SetLSUIndicator()
        {
            // OR-ing sets this bit and keeps the others, so the flags can be combined in any
            // order.
            this.LSRSIndicator |= 2;
        }

        bool IRungElement.GetLSUIndicator()
        {
            // Only bit value 2 is tested, so the other flags do not affect the result.
            return ((this.LSRSIndicator & 2) >= 1);
        }

        void IRungElement.SetLSDIndicator()
        {
            this.LSRSIndicator |= 1;
        }

        bool IRungElement.GetLSDIndicator()
        {
            return ((this.LSRSIndicator & 1) >= 1);
        }

        void IRungElement.SetRSUIndicator()
        {
            this.LSRSIndicator |= 8;
        }

        bool IRungElement.GetRSUIndicator()
        {
            return ((this.LSRSIndicator & 8) >= 1);
        }

        void IRungElement.SetRSDIndicator()
        {
            this.LSRSIndicator |= 4;
        }

        bool IRungElement.GetRSDIndicator()
        {
            return ((this.LSRSIndicator & 4) >= 1);
        }

        int IRungElement.ClearLSRSIndicator()
        {
            // Clears all four flags at once; the return value is always 0.
            this.LSRSIndicator = 0;
            return 0;
        }


        // To be used for Repeats
        public virtual int GetRepeatCount(int operandIndex)
        {
            // The base version ignores operandIndex and returns the element-wide count; derived
            // classes can return a count per operand.
            return this.repeatCount;
        }

        public void SetRepeatCount(int repeatCount)
        {
            // No range check is made; ProcessOperand does nothing for an operand when it is given
            // a repeat count of 0.
            this.repeatCount = repeatCount;
        }

        public int GetRepeatCount()
        {
            return this.repeatCount;

        }

        public int MnemonicAddress
        {
            // Simple storage; the value stays -1 unless a caller assigns one.
            get { return mnemonicAddress; }
            set { mnemonicAddress = value; }
        }

        // To be used for saving/restoring edit rung dialog box settings
        public virtual void SetOutputFlag(bool outputFlag)
        {

        }

        public virtual string DisplaySearchResult(ISymbolTable symbolTable)
        {
            // The base element adds nothing to search results; derived classes supply the text.
            return string.Empty;
        }

        void IRungElement.SetIndexList(IIndexList indexList)
        {
            // Stores the given reference as is, so the caller and the element share the list
            // afterwards.
            this.indexList = indexList;
        }

        IIndexList IRungElement.GetIndexList()
        {
            return this.indexList;
        }

        void IRungElement.ClearIndexList()
        {
            // Empties the existing list instead of replacing it, so anyone who holds the list from
            // GetIndexList sees it cleared.
            if (indexList != null) indexList.ClearIndexList();
        }

        /// <summary>
        /// Virtual, so a derived class can override it; GetDataTypeSymbol goes through this
        /// property, while GetDataTypeOfEachOperand and AddNewOperandInSymbolTable read the field
        /// directly.
        /// </summary>
        public virtual EnumDataTypes DataType
        {
            get
            {
                return dataType;
            }

            set
            {
                dataType = value;
            }
        }

        public virtual Point GetStartPosition(int operandNumber)
        {
            // The base element has one input position, so the operand number is ignored and the
            // single start cell is returned.
            return startPosition;
        }

        public virtual void SetStartPosition(int operandNumber, Point newPosition)
        {
            // The size is captured before the start moves so the end can be moved by the same
            // offset: a start of (2,1) with an end of (4,1), moved to (5,3), gives an end of
            // (7,3).
            int horizontalSize = endPosition.X - startPosition.X;
            int verticalSize = endPosition.Y - startPosition.Y;
            startPosition = newPosition;
            endPosition = new Point(startPosition.X + horizontalSize, startPosition.Y + verticalSize);
        }

        public Point StartPosition
        {
            get
            {
                return startPosition;
            }
            set
            {
                // Same move-with-size logic as SetStartPosition, so the property and the method
                // give the same result.
                int horizontalSize = endPosition.X - startPosition.X;
                int verticalSize = endPosition.Y - startPosition.Y;
                startPosition = value;
                endPosition = new Point(startPosition.X + horizontalSize, startPosition.Y + verticalSize);
            }
        }

        #region IRungElement Members

        public Point GetEndPosition(int operandNumber)
        {
            // The operand number is ignored; the base element has a single end cell.
            return endPosition;
        }

        #endregion

        public Point EndPosition
        {
            get
            {
                return endPosition;
            }
            set
            {
                // Unlike the start setters, this changes only the end point, so the element's size
                // changes with it.
                endPosition = value;
            }
        }

        public uint[] CurrentValue
        {
            // Returns the array itself, so a caller writing into it changes this element's buffer.
            get { return currentOperandValues; }
            set { currentOperandValues = value; }
        }

        public void SetEndPosition(Point newValue)
        {
            endPosition = newValue;
        }

        public virtual int GetNoOfInputPositions()
        {
            // The base element has a single input; the copy constructor uses this count to decide
            // how many start positions to set.
            return 1;
        }

        public virtual int GetNoOfOperands()
        {
            // Counts every stored operand, including source constants that ProcessRungElement
            // later skips.
            return this.operandList.Count;
        }

        public List<OperandStruct> GetOperandList()
        {
            // Returns the live list, so changes made by the caller affect the element directly.
            return this.operandList;
        }

        public void SetOperandList(List<OperandStruct> operandStructList)
        {
            // Each operand's Index is renumbered to its position before the list object itself is
            // adopted, so the element and the caller then share one list.
            for (int i = 0; i < operandStructList.Count; i++)
            {
                operandStructList[i].Index = i;
            }
            this.operandList = operandStructList;
        }

        public virtual OperandStruct GetOperand(int operandNumber)
        {
            // A new default operand is the fallback both for an index past the end and for any
            // exception.
            OperandStruct result = new OperandStruct();
            try
            {
                // With a negative operandNumber this test still passes on a non-empty list, the
                // indexer throws, and the catch returns the fresh default operand without setting
                // its Index.
                if (operandNumber < this.operandList.Count && this.operandList.Count > 0)
                {
                    result = this.operandList[operandNumber];
                }
                // For a stored operand this overwrites the object's own Index field, so GetOperand
                // also renumbers the operand it returns.
                result.Index = operandNumber;
                return result;
            }
            catch
            {
                return result;
            }
        }

        public virtual OperandSetting GetOperandSetting(int operandNumber)
        {
            // The fallback setting uses the operand number as its allocation text,
            // AllocationNumberType as its field type and NONE as its data type.
            OperandSetting result = new OperandSetting(EnumOperandFieldType.AllocationNumberType, false, operandNumber.ToString(CultureInfo.InvariantCulture), EnumOperandSettingDataType.NONE);
            try
            {
                if (operandNumber < this.operandList.Count && this.operandList.Count > 0)
                {
                    // The cast throws if the stored operand is not an OperandSetting, and the
                    // catch then returns the fallback built above.
                    result = (OperandSetting)this.operandList[operandNumber];
                }
                // The list is indexed again without a range check, so an index past the end throws
                // here and the catch returns the fallback instead of a partly filled result.
                result.OperandDataType = ((OperandSetting)this.operandList[operandNumber]).OperandDataType;
                result.Index = operandNumber;
                return result;
            }
            catch
            {
                return result;
            }
        }

        public virtual EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            // Base default for every operand; AddData uses it only for operands above index 4 of
            // coil types 1359 and 1360.
            return EnumOperandFieldType.AllocationNumberType;
        }

        public virtual EnumDataTypes GetOperandFieldDataType(int operandIndex)
        {
            // Base default; AddData prints this for operands above index 4 of coil types 1359 and
            // 1360.
            return EnumDataTypes.UnashoDataType;
        }

        public void SetOperand(int operandNumber, OperandStruct value)
        {
            if (null == operandList)
            {
                return;
            }

            // An index at or past the end appends instead of placing the operand at that index, so
            // on a two-operand list SetOperand(5, x) stores x at position 2 with Index 2.
            if (operandList.Count <= 0 || operandNumber >= operandList.Count)
            {
                this.operandList.Add(value);
                // IndexOf finds the first matching entry, which is the one just appended unless an
                // equal operand is already earlier in the list.
                value.Index = this.operandList.IndexOf(value);
                return;
            }

            // Replaces the operand in place and gives it the requested index.
            value.Index = operandNumber;
            operandList[operandNumber] = value;
        }

        /// <summary>
        /// Same append-or-replace rules as SetOperand; OperandSetting values are stored in the
        /// operand list as OperandStruct.
        /// </summary>
        public void SetOperandSetting(int operandNumber, OperandSetting value)
        {
            if (null == operandList)
            {
                return;
            }

            if (operandList.Count <= 0 || operandNumber >= operandList.Count)
            {
                operandList.Add(value);
                ((OperandStruct)value).Index = operandList.IndexOf(value);

                return;
            }

            ((OperandStruct)value).Index = operandNumber;
            operandList[operandNumber] = (OperandStruct)value;
        }

        public void RemoveOperand(int index)
        {
            // An index at or past the end is ignored; after a removal, later operands move down
            // one place but their Index fields are not renumbered.
            if (operandList != null && index < operandList.Count)
            {
                this.operandList.RemoveAt(index);
            }
        }

        public bool GetRepeatFlag(int operandIndex)
        {
            // Returns false for an index past the end instead of throwing.
            return operandIndex < this.operandList.Count && this.operandList[operandIndex].RepeatFlag;
        }

        public int GetCursorType()
        {
            // Returns -1 when the configuration has no entry for this coil type;
            // GetInstructionName passes that value to the configuration unchanged.
            InstructionListInstruction instructionDetail = ConfigurationManager.Instance.GetInstruction(this.coilType);
            if (instructionDetail == null)
            {
                return -1;
            }

            return instructionDetail.CursorId;
        }

        public virtual string GetOperandPrompt(int operandIndex)
        {
            // The base prompt is empty, which makes AddData show "-" in the operand prompt column.
            return string.Empty;
          
        }

        public void SetRepeatFlag(int operandIndex, bool newValue)
        {
            // An index past the end is ignored without raising an error.
            if (operandIndex < this.operandList.Count)
            {
                this.operandList[operandIndex].RepeatFlag = newValue;
            }
        }

        public virtual Size GetRungElementSize()
        {
            //find maximum length
            int horizontalLength, verticalLength;
            // Width is the plain X difference and can be 0 or negative if the end lies at or left
            // of the start.
            horizontalLength = this.endPosition.X - this.startPosition.X;
            verticalLength = 1;
            // Height is at least 1 and grows only when the Y span is greater than 1: an end at
            // (3,0), (3,1) or (3,2) relative to a (0,0) start gives 3x1, 3x1 and 3x2.
            if (endPosition.Y - startPosition.Y > 1)
            {
                verticalLength = endPosition.Y - startPosition.Y;
            }

            return new Size(horizontalLength, verticalLength);
        }

        public void AddToIndexList(int addIndex)
        {
            // Does nothing when the index list is null.
            if (indexList != null)
            {
                indexList.AddIndex(addIndex);
            }
        }

        /// <summary>
        /// The base element appends no mnemonics and reports false; derived instructions override
        /// this.
        /// </summary>
        public virtual bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // Append the mnemonic information
            return false;
        }

        /// <summary>
        /// Base overload that also appends nothing; AppendMnemonicEx forwards to the two-argument
        /// overload instead of this one.
        /// </summary>
        public virtual bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction, ISymbolTable symbolTable, int restoration)
        {
            // Append the mnemonic information
            return false;
        }

        public virtual int GetCoilType()
        {
            // Virtual, so derived classes can report a coil type other than the stored field;
            // DeepClone and AddData use this method.
            return this.coilType;
        }

        public virtual string GetMnemonicSymbol()
        {
            // Returns the field as set by RetrieveMnemonicSymbolNameInfo, so it may be empty or
            // null; AddData copies it into each record's Symbol.
            return this.mnemonicSymbol;
        }

        public virtual string GetSymbolName()
        {
            // Looks up the instruction on every call and overwrites symbolName with the configured
            // value, replacing anything RetrieveMnemonicSymbolNameInfo stored before.
            InstructionListInstruction instructionDetail = ConfigurationManager.Instance.GetInstruction(this.coilType);

            this.symbolName = instructionDetail.SymbolName;

            return this.symbolName;
        }

        public virtual string GetInstructionName()
        {          
            // Names are looked up by cursor type, not coil type; only the first name is used, and
            // an empty string is returned when there are none.
            System.Collections.ArrayList arrNames = ((IConfigurationManager)ConfigurationManager.Instance).GetInstructionName(this.GetCursorType());
            var name = string.Empty;
            if (arrNames.Count > 0)
            {
                name=arrNames[0].ToString();
            }
            return name;
        }

        protected void RetrieveMnemonicSymbolNameInfo()
        {
            try
            {
                // An unknown coil type leaves the symbol fields as they were, and any exception is
                // swallowed so the caller never sees a lookup failure.
                InstructionListInstruction instructionDetail = ConfigurationManager.Instance.GetInstruction(this.coilType);

                if (instructionDetail != null)
                {
                    switch (this.coilType)
                    {
                        case 1016:
                        case 1017:
                        case 1018:
                        case 1035:
                        case 1036:
                        case 1037:
                            // For these six coil types both names are set to null and the help ID
                            // to 0, even though the configuration has an entry for them.
                            mnemonicSymbol = null;
                            symbolName = null;
                            this.helpID = 0;
                            break;
                        default:
                            // Every other configured coil type takes its symbol name, mnemonic
                            // symbol and help ID from the configuration.
                            this.symbolName = instructionDetail.SymbolName;
                            this.mnemonicSymbol = instructionDetail.MnemonicSymbol;
                            this.helpID = instructionDetail.HelpID;
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        public string GetDataTypeSymbol()
        {
            // Reads the virtual DataType property, so an overriding class changes the suffix; Bit,
            // UnashoDataType and any other type give an empty string.
            switch (DataType)
            {
                case EnumDataTypes.Word: return "(W)";
                case EnumDataTypes.Integer: return "(I)";
                case EnumDataTypes.Double: return "(D)";
                case EnumDataTypes.Long: return "(L)";
                case EnumDataTypes.LRealDataType: return "(F)";
                default: return string.Empty;
            }
        }

        public virtual bool HasRepeatFlag(int operandIndex)
        {
            // The base element reports no repeat flag for any operand; GetRepeatFlag instead reads
            // the stored operand flag.
            return false;
        }

        /// <summary>
        /// Function determines if Mnemonic indicator repositioning is necessary .  This function resposn element to place
        /// and must be overridden for elements.  Compiled rung will automatically call this function whenever an element
        /// is moved to a position
        /// </summary>      
        /// <returns>true if Mnemonic indicator has changed</returns>    
        public virtual bool ReformElement()
        {
            //find maximum length
            int xSize = endPosition.X;
            // The old end is kept so the method can report whether either coordinate moved.
            int ySize = endPosition.Y;
            // endPosition is a field, so its X can be set directly; a width of 0 or less is raised
            // to 1, so a start and end both at (2,0) become an end of (3,0) and the method returns
            // true.
            endPosition.X = startPosition.X + Math.Max(GetRungElementSize().Width, 1);
            // The end row becomes the last occupied row; an element that is already one row high
            // and at least one cell wide keeps its end and returns false.
            endPosition.Y = startPosition.Y + GetRungElementSize().Height - 1;
            return (xSize != endPosition.X || ySize != endPosition.Y);
        }

        public virtual bool OutputMustBeConnected()
        {
            // Base elements require a connected output; derived classes can relax this.
            return true;
        }

        // Determines whether the rung element should be the first input 
        // in a group of OR inputs after which an LOD instruction should 
        // be issued
        public virtual bool IsLODEquivalent()
        {
            // False by default; only derived input elements that start an OR group return true.
            return false;
        }

        // Determines whether the output is a righ justified or a stand alone coil
        public virtual bool IsStandAloneCoil()
        {
            return false;
        }

        // Checks whether the current rung element is an LOD Not instruction.
        public virtual bool IsLODNot()
        {
            return false;
        }

        public virtual bool IsANDable()
        {
            // Base elements can be ANDed in series; derived classes can refuse.
            return true;
        }

        public virtual bool MustNotFollowLOD()
        {
            return false;
        }

        // Determines whether the element is an output equivalent - eg.: 
        // Block Copy, Shift/Rotate, Table Instr, Math, MLS, Reset, Set, Statistics etc
        public virtual bool IsOutputEquivalent()
        {
            // False by default; together with IsStandAloneCoil it decides ShouldPlaceNextToRPR.
            return false;
        }

        public virtual bool IsTimerEquivalent()
        {
            return false;
        }

        public virtual bool ShouldPlaceNextToRPR()
        {
            // Placement next to the RPR column follows only from these two virtual checks, so a
            // derived class changes it by overriding either one.
            if (IsOutputEquivalent() || IsStandAloneCoil())
            {
                return true;
            }

            return false;
        }

        public void SetRPRInfo(bool isRPRFixed, int RPRColumnNumber, bool canShowContinuousRung)
        {
            // The three values are stored together and DeepClone copies them in the same call.
            this.isRPRFixed = isRPRFixed;
            this.RPRColumnNumber = RPRColumnNumber;
            this.canShowContinuousRung = canShowContinuousRung;
        }

        public virtual byte GetMonitorType(int operandIndex, string allocationNumber)
        {
            // An empty allocation number returns 0 before any type lookup is made.
            if (allocationNumber.Length == 0)
            {
                return 0;
            }

            // GetOperandType is run again for each test; index registers and bit devices both
            // return 0.
            if (GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.IndexRegister)
            {
                return 0;
            }

            if (GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.BitDevice)
            {
                return 0;
            }

            // All timer and counter kinds, including the high-speed ones, share result 6, and
            // MText gives 3.
            if (GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.Timer
                || GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.Counter
                || GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.HighSpeedTimer
                || GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.HighSpeedCounter)
            {
                return 6;
            }

            if (GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.MText)
            {
                return 3;
            }

            // Every other operand type uses the derived class's raw type, truncated to a byte by
            // the cast in the default unchecked context; the base raw value is 1.
            return (byte)this.GetRawMonitorType(operandIndex, allocationNumber);

        }

        public virtual int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // Base raw monitor type for operand types that GetMonitorType does not handle itself.
            return 1;
        }

        public string GetCommunicationData(int index)
        {
            // A null or empty list returns an empty string; on a non-empty list the index must be
            // in range or the List indexer throws.
            if (communicationData != null && communicationData.Count > 0)
            {
                return communicationData[index];
            }

            return string.Empty;
        }

        public int GetCommunicationDataItemsInContainer()
        {
            // Reports 0 when the list is null, so callers can loop from 0 to this count safely.
            if (communicationData != null)
            {
                return communicationData.Count;
            }

            return 0;
        }

        public void DestroyCommunicationDataContents()
        {
            // Empties the list in place; the list must not be null here.
            this.communicationData.Clear();
            return;
        }

        public void SetCommunicationData(int index, string newValue)
        {
            // An index in range replaces that entry, and any other index appends to the end, so
            // SetCommunicationData(3, "a") on an empty list stores "a" at position 0.
            if (index < communicationData.Count)
            {
                communicationData[index] = newValue;
                return;
            }

            communicationData.Add(newValue);
        }

        public void SetCommunicationDataSize(int length)
        {
            // Replaces the list with a new empty one; length is only the initial capacity, so the
            // count becomes 0 and existing entries are discarded, which DeepClone relies on to
            // stop the clone sharing the source's list.
            communicationData = new List<string>(length);
        }

        public virtual bool AppendMnemonicEx(IMnemonicList mnemonicList, string LODInstruction, ISymbolTable symbolTable, int restoration)
        {
            // The symbol table and restoration arguments are dropped, and the two-argument
            // AppendMnemonic is called.
            return this.AppendMnemonic(mnemonicList, LODInstruction);
        }

        public virtual EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // The operand index is ignored in the base version, and an unset data type is reported
            // as Word, so ProcessOperand and AddData treat untyped elements as word operands.
            if (this.dataType == EnumDataTypes.UnashoDataType)
            {
                return EnumDataTypes.Word;
            }
            return this.dataType;
        }

        /// <summary>
        /// Supporting function to map the correct operand index to the operand
        /// </summary>
        /// <param name="operandIndex">The operand index in the instruction</param>
        /// <returns></returns>
        protected virtual int GetOperandIndexForCrossRef(int operandIndex)
        {
            // AddData calls this only for negative operand numbers; the base version returns the
            // number unchanged.
            return operandIndex;
        }

        public virtual int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // Base count of devices one operand occupies before ProcessOperand scales it by data
            // type.
            return 1;
        }

        /// <summary>
        /// Adds one cross-reference record per device that an operand covers, for each repeat; it
        /// returns early for source constants, for allocation-number operands with an empty
        /// allocation, for a zero occupied count or repeat count, and for index registers.
        /// </summary>
        protected void ProcessOperand(int operandNumber, int occupiedOperands, int repeats,
            EnumDataTypes dataType, string operand, ISymbolTable symbolTable)
        {
            // A negative operandNumber skips the stored-operand checks, so the operand string is
            // processed on its own.
            OperandStruct operandStruct = operandNumber >= 0 ? this.operandList[operandNumber] : null;
            if (operandStruct != null)
            {
                if (operandStruct.EnumOperandFieldType == EnumOperandFieldType.SourceConstantType
                    || operandStruct.EnumOperandFieldType == EnumOperandFieldType.AllocationNumberType && operandStruct.AllocationNumber == string.Empty)
                {
                    return;
                }
            }

            // The allocation text is converted before the MonitorOperand is built, so type
            // detection and incrementing work on the converted form.
            operand = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(operand);
            MonitorOperand mOperand = new MonitorOperand(operand);
            // Text that starts with "U" after trimming is forced to OutputRelay regardless of the
            // type MonitorOperand detected.
            if (operand.Trim().StartsWith("U"))
            {
                mOperand.OperandType = EnumOperandTypes.OutputRelay;
            }

            ITagValidator validator = TagValidator.Instance;

            // The working count starts as the instruction's occupied count and is then rescaled
            // below from words or double words into individual devices.
            int tempOccupiedOperands = occupiedOperands;
            if (occupiedOperands == 0 || repeats == 0)
            {
                return;
            }
            if (mOperand.OperandType == EnumOperandTypes.IndexRegister)
            {

                return;
            }

            bool isBitDevice = GlobalFunctions.IsBitDevice(operand);

            // Word and Integer on a bit device cover 16 bits per operand, and the 32-bit types
            // cover 32 bits or 2 words; for example, 3 words on a bit device give 48 entries and
            // one Long on a word device gives 2, while other data types keep the count unchanged.
            switch (dataType)
            {
                case EnumDataTypes.Word:
                case EnumDataTypes.Integer:
                    if (isBitDevice)
                    {
                        tempOccupiedOperands = tempOccupiedOperands * 16;
                    }

                    break;
                case EnumDataTypes.Double:
                case EnumDataTypes.LRealDataType:
                case EnumDataTypes.Long:
                    if (isBitDevice)
                    {
                        tempOccupiedOperands = tempOccupiedOperands * 32;
                    }
                    else
                    {
                        tempOccupiedOperands *= 2;
                    }

                    break;
                case EnumDataTypes.Bit:
                    if (!isBitDevice)
                    {
                        // Integer division plus a round-up on any remainder gives a ceiling, so 20
                        // bits on a word device give 2 words and 32 bits give 2.
                        tempOccupiedOperands = occupiedOperands / 16;
                        if (occupiedOperands % 16 != 0)
                        {
                            tempOccupiedOperands++;
                        }
                    }

                    break;
            }
            // The first device is always recorded without validation; each later address is
            // validated first, and the first invalid one ends the whole method, including any
            // remaining repeats.
            bool isFirstAddData = true;

            for (int r = 0; r < repeats; r++)
            {
                for (int count = 0; count < tempOccupiedOperands; count++)
                {
                    // Recomputed on every pass because IncrementOperand changes the allocation
                    // number being checked.
                    EnumOperandTypes tagOperandType = mOperand.GetOperandTypeDetail(mOperand.OperandType, mOperand.AllocationNumber, GlobalFunctions.PLCType);

                    if (!isFirstAddData)
                    {
                        if (!validator.ValidateAllocationNumber(tagOperandType, mOperand.OperandType, mOperand.AllocationNumber))
                            return;
                    }

                    // No repeat is marked with -1, which AddData shows as "-"; the offset comes
                    // from count only when the instruction reports more than one occupied operand,
                    // so one word expanded to 16 bits on a bit device gives 16 entries that all
                    // have offset 0.
                    if (repeats == 1)
                    {
                        if (1 < occupiedOperands)
                            AddData(operandNumber, count, -1, mOperand.OperandString, symbolTable);
                        else
                            AddData(operandNumber, 0, -1, mOperand.OperandString, symbolTable);
                    }
                    else
                    {
                        if (1 < occupiedOperands)
                            AddData(operandNumber, count, r, mOperand.OperandString, symbolTable);
                        else
                            AddData(operandNumber, 0, r, mOperand.OperandString, symbolTable);
                    }
                    isFirstAddData = false;

                    // The address advances by one after each entry unless it is a constant or has
                    // no numeric value, and it is not reset between repeats; a Word operand
                    // occupying 2 with 3 repeats therefore gives six consecutive addresses, with
                    // offsets 0 and 1 in repeats 0, 1 and 2.
                    if (mOperand.OperandType != EnumOperandTypes.Constant && GlobalFunctions.GetAllocationNumberValue(mOperand.OperandString) > -1)
                    {
                        mOperand.IncrementOperand(1);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one cross-reference record from the operand prompt, repeat index, data type,
        /// mnemonic symbol, and the tag name and comment found in the symbol table, then appends it
        /// to crossReferenceInfo.
        /// </summary>
        private void AddData(int operandNumber, int offsetbase, int repeatCount,
            string operand, ISymbolTable symbolTable)
        {
            ICrossReferenceData crossRefData = new CrossReferenceData();
            StringBuilder prompt = new StringBuilder(this.GetOperandPrompt(operandNumber));
            // An empty prompt becomes "-" even when the offset is nonzero; a prompt P with offset
            // 2 becomes "P+2", and offset 0 leaves P unchanged.
            if (prompt.Length == 0)
            {
                prompt.Append("-");
            }
            else if (offsetbase != 0)
            {
                prompt.Append("+").Append(offsetbase.ToString(CultureInfo.InvariantCulture));
            }
            crossRefData.OperandPrompt = prompt.ToString();

            bool skipTagName = false;
            // For coil types 1359 and 1360, operands above index 4 take their type from the field
            // type and show a repeat of "1" when not repeated, while every other operand shows
            // "-".
            if (GetCoilType().Equals(1359) || GetCoilType().Equals(1360))
            {
                if (operandNumber > 4)
                {
                    skipTagName = GetOperandFieldType(operandNumber) == EnumOperandFieldType.SourceConstantType;
                    // The repeat index is shown 1-based, so repeat 0 is displayed as "1".
                    crossRefData.RepeatCount = repeatCount < 0 ?
                        "1" : Convert.ToString(repeatCount + 1, CultureInfo.InvariantCulture);
                }
                else
                {
                    skipTagName = GetDataTypeOfEachOperand(operandNumber) == EnumDataTypes.UnashoDataType;
                    crossRefData.RepeatCount = repeatCount < 0 ?
                        "-" : Convert.ToString(repeatCount + 1, CultureInfo.InvariantCulture);
                }
            }
            else
            {
                skipTagName = GetDataTypeOfEachOperand(operandNumber) == EnumDataTypes.UnashoDataType;
                crossRefData.RepeatCount = repeatCount < 0 ?
                    "-" : Convert.ToString(repeatCount + 1, CultureInfo.InvariantCulture);
            }

            // skipTagName only controls the DataType column, which becomes "-"; the tag name is
            // still looked up below.
            if (skipTagName)
            {
                crossRefData.DataType = "-";
            }
            else
            {
                if (GetCoilType().Equals(1359) || GetCoilType().Equals(1360))
                {
                    if (operandNumber > 4)
                    {
                        // Operands above index 4 of these two coil types report the field data
                        // type instead of the per-operand data type.
                        crossRefData.DataType = GetOperandFieldDataType(operandNumber).ToString();
                    }
                    else
                    {
                        crossRefData.DataType = GetDataTypeOfEachOperand(operandNumber).ToString();
                    }
                }
                else
                {
                    crossRefData.DataType = GetDataTypeOfEachOperand(operandNumber).ToString();
                }
            }
            crossRefData.Symbol = this.GetMnemonicSymbol();
            // Every record gets "-" in the Commented column.
            crossRefData.Commented = "-";

            // Constants get an empty SymbolName, while any other operand keeps its allocation text
            // there.
            if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.Constant)
            {
                crossRefData.SymbolName = string.Empty;
            }
            else
            {
                crossRefData.SymbolName = operand;
            }

            string comment;
            // TagName falls back to the allocation text and the comment is empty when the symbol
            // table has no matching symbol.
            crossRefData.TagName = FindTagNameAndComment(operand, symbolTable, out comment);
            crossRefData.Comment = comment;
            if (operandNumber < 0)
            {
                // Only negative operand numbers are remapped, through the virtual
                // GetOperandIndexForCrossRef.
                operandNumber = GetOperandIndexForCrossRef(operandNumber);
            }
            crossRefData.OperandIndex = operandNumber;
            // Appends to the shared container, so records build up until ProcessRungElement clears
            // it.
            this.crossReferenceInfo.Add(crossRefData);
        }

        public virtual ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            // The field can be null after deserialization because it is NonSerialized, so it is
            // recreated before use.
            if (this.crossReferenceInfo == null)
            {
                this.crossReferenceInfo = new CrossReferenceInformation();
            }
            // Each call starts from an empty container; the returned object is the element's own,
            // so a caller holding it sees its contents cleared by the next call.
            this.crossReferenceInfo.Clear();

            if (GetNoOfOperands() < 1)
            {
                // An element with no operands returns the empty container at once.
                return this.crossReferenceInfo;
            }

            string newAllocationNo = string.Empty;
            int index = -1;
            foreach (OperandStruct operand in operandList)
            {
                // The index advances before the source-constant skip, so it keeps matching each
                // operand's position in operandList.
                index++;
                if (operand.EnumOperandFieldType == EnumOperandFieldType.SourceConstantType)
                {
                    continue;
                }

                // newAllocationNo is declared outside the loop. When the allocation is empty and
                // no symbol matches, this operand gets an empty value.
                if (string.IsNullOrEmpty(operand.AllocationNumber))
                {
                    newAllocationNo = string.Empty;
                    ISymbol symbol = symbolTable.Find(operand.AllocationNumber,
                        EnumOperandFieldType.AllocationNumberType, false);
                    // A matching symbol supplies its allocation number, or its tag name when the
                    // allocation number is empty.
                    if (symbol != null)
                    {
                        newAllocationNo = symbol.GetAllocationNumber();
                        if (string.IsNullOrEmpty(newAllocationNo))
                        {
                            newAllocationNo = symbol.GetTagName();
                        }
                    }
                }
                else
                {
                    // A non-empty allocation number is used as is, without a symbol lookup.
                    newAllocationNo = operand.AllocationNumber;
                }

                // A non-repeated operand is processed as exactly one repeat; a repeated one uses
                // GetRepeatCount for its index.
                if (!operand.RepeatFlag)
                {
                    this.ProcessOperand(index, GetNumberOfOcupiedOperands(index, symbolTable), 1,
                        GetDataTypeOfEachOperand(index), newAllocationNo, symbolTable);
                    continue;
                }

                int repeatCount = GetRepeatCount(index);
                this.ProcessOperand(index, GetNumberOfOcupiedOperands(index, symbolTable), repeatCount,
                    GetDataTypeOfEachOperand(index), newAllocationNo, symbolTable);
            }
            return this.crossReferenceInfo;
        }

        private string FindTagNameAndComment(string allocationNumber, ISymbolTable symbolTable,
            out string strComment)
        {
            // symbolTable must not be null here; only the allocation-number lookup is tried.
            ISymbol symbol = symbolTable.GetSymbolFromAllocationNumber(allocationNumber);

            strComment = string.Empty;

            if (symbol != null)
            {
                strComment = symbol.GetComment();
                return symbol.GetTagName();
            }

            // When no symbol matches, the allocation text itself becomes the tag name and the
            // comment stays empty.
            return allocationNumber;
        }

        public virtual bool CanEditWithoutEditDialog(int operandIndex)
        {
            // The base element allows in-place editing of every operand.
            return true;
        }

        /// <summary>
        /// Does a Deep Clone of the Rung Element
        /// </summary>
        /// <returns>RungElement - New cloned element</returns>
        public RungElement DeepClone()
        {
            // Produces a clone with a new ID; use DeepClone(true) to keep the source's ID.
            return this.DeepClone(false);
        }

        public RungElement DeepClone(bool retainIdentifier)
        {
            // A new element of the same coil type is created only to obtain a fresh ID; the rest
            // of its state is discarded when the variable is reassigned below.
            IRungElement rungElement = Rung.NewRungElementFromCoilType(GetCoilType(), this.startPosition, new SymbolTable(1));
            if (this.crossReferenceInfo == null)
            {
                this.crossReferenceInfo = new CrossReferenceInformation();
            }

            uint sourceId = rungElement.ID;

            // MemberwiseClone keeps the runtime type and copies every field by reference, so the
            // cast to RungElement below succeeds, and every reference member that follows has to
            // be replaced for the clone to be independent.
            rungElement = (IRungElement)this.MemberwiseClone();

            // A new list is assigned first because the shallow copy still points at the source's
            // operand list, and appending to that list would change the source.
            rungElement.SetOperandList(new List<OperandStruct>());
            for (int i = 0; i < operandList.Count; i++)
            {
                // OperandSetting is checked first so its data type survives the copy; other
                // operands keep only their field type, repeat flag and allocation number.
                if (operandList[i] is OperandSetting)
                {
                    OperandSetting tmp = new OperandSetting(operandList[i].EnumOperandFieldType, operandList[i].RepeatFlag, operandList[i].AllocationNumber, ((OperandSetting)operandList[i]).OperandDataType);
                    // SetOperand on a list shorter than i appends, so the copies keep their order
                    // and get Index i.
                    rungElement.SetOperand(i, tmp);
                }
                else
                {
                    OperandStruct tmp = new OperandStruct(operandList[i].EnumOperandFieldType,
                        operandList[i].RepeatFlag, operandList[i].AllocationNumber);
                    rungElement.SetOperand(i, tmp);
                }
            }

            // The index list is cloned so that edits to the clone's indices leave the source
            // unchanged.
            rungElement.SetIndexList(this.indexList.Clone());
            rungElement.SetRPRInfo(this.isRPRFixed, this.RPRColumnNumber, this.canShowContinuousRung);
            // A new empty list replaces the shared one before the strings are appended in order.
            rungElement.SetCommunicationDataSize(this.communicationData.Count);
            for (int i = 0; i < this.communicationData.Count; i++)
            {
                rungElement.SetCommunicationData(i, this.communicationData[i]);
            }
            rungElement.CurrentValue = new uint[RungElement.maxCurrentValues];
            RungElement  deepClonedElement = rungElement as RungElement;
            // The clone starts with no cross-reference records; fields not rebuilt here, such as
            // rungElementConfiguration, keep the same references as the source.
            deepClonedElement.crossReferenceInfo = new CrossReferenceInformation();
            if (retainIdentifier)
            {
                // Keeping the ID gives the clone the same identity as the source, while otherwise
                // it takes the ID generated above.
                deepClonedElement.ID = this.ID;
            }
            else
            {
                deepClonedElement.ID = sourceId;
            }
          
            return deepClonedElement;
        }

        public virtual bool IsOperandEditable(int operandIndex)
        {
            // Base elements allow every operand to be edited; IncrementDecrementOperands skips
            // operands where a derived class returns false.
            return true;
        }

        public void IncrementDecrementOperands(int incrementValue, ISymbolTable symbolTable, bool validateInstruction)
        {
            // Without a symbol table nothing is changed.
            if (symbolTable == null)
            {
                return;
            }

            // The operand count is read once before the loop, so operands added during the loop
            // are not visited.
            for (int counter = this.GetNoOfOperands(), index = 0; index < counter; index++)
            {
                IncrementDecrementOperands(index, incrementValue, symbolTable, validateInstruction);
            }
        }

        public void IncrementDecrementOperands(int operandIndex, int incrementValue,
            ISymbolTable symbolTable, bool validateInstruction)
        {
            if (symbolTable == null)
            {
                return;
            }

            // The whole operation is skipped when the configuration rejects this coil type for the
            // current PLC.
            if (!((IConfigurationManager)ConfigurationManager.Instance).ValidateCoil(GlobalFunctions.CurrentPLC, this.coilType))
            {
                return;
            }

            if (!this.IsOperandEditable(operandIndex))
            {
                return;
            }

            ITagValidator validator = TagValidator.Instance;
            int instType = GlobalFunctions.GetCursorIDFromCoilType(this.coilType);

            OperandStruct oprndStruct = this.GetOperand(operandIndex);
            // Maps the operand position to its tag index for validation; -1 means no mapping, and
            // the operand is then left unchanged.
            int xmlOperandNumber = GlobalFunctions.GetTagIndexFromOperandIndex(instType, operandIndex, operandList.Count);
            if (xmlOperandNumber == -1)
            {
                return;
            }

            switch (instType)
            {
                case 1251:
                case 1252:
                    // For these instruction types the tag index moves by 1 or 3 depending on the
                    // first operand; 1292 and 1293 need a first operand whose text converts to an
                    // integer, or Convert.ToInt32 throws.
                    if (this.operandList[0].EnumOperandFieldType == EnumOperandFieldType.ShortConstantType || this.operandList[0].EnumOperandFieldType == EnumOperandFieldType.ConstantType)
                    {
                        xmlOperandNumber += 1;
                    }
                    break;
                case 1193:
                    if ((GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType)))
                    {
                        if (this.operandList[0].AllocationNumber.Equals("XOR"))
                        {
                            xmlOperandNumber += 3;
                        }
                    }
                    break;
                case 1292:
                case 1293:
                    {
                        if (Convert.ToInt32(this.operandList[0].AllocationNumber).Equals(1))
                        {
                            xmlOperandNumber += 3;
                        }
                    }
                    break;
            }
            string newAllocationNumber = string.Empty;
            TagValidator tagValidator = TagValidator.Instance;
            IRungElement rungElement = (IRungElement)this;
            // The occupied count depends on the element, gains one for cursor type 1189, and
            // doubles for Double and Long; for example, 2 occupied Long operands become 4, and
            // LReal on cursor type 1189 with 2 becomes 3.
            int numberOfOccupiedOperand = rungElement.GetNumberOfOcupiedOperands(oprndStruct.Index, symbolTable);

            if (rungElement.GetCursorType() == 1189)
            {
                numberOfOccupiedOperand = (numberOfOccupiedOperand + 1);
            }

            switch (rungElement.GetDataTypeOfEachOperand(oprndStruct.Index))
            {
                case EnumDataTypes.Double:
                case EnumDataTypes.Long:
                    {
                        numberOfOccupiedOperand = (numberOfOccupiedOperand * 2);
                        break;
                    }
                case EnumDataTypes.LRealDataType:
                    {
                        if (!rungElement.GetCursorType().Equals(1189))
                        {
                            numberOfOccupiedOperand = (numberOfOccupiedOperand * 2);
                        }
                        break;
                    }
            }

            // The empty string passed in is only a starting value; the method always returns a
            // newly computed allocation number.
            newAllocationNumber = GetNewAllocationNumber(incrementValue, oprndStruct, newAllocationNumber, tagValidator, numberOfOccupiedOperand);
            // The operand is rewritten only if the new allocation number passes validation inside
            // this call.
            this.AddNewOperandInSymbolTable(operandIndex, symbolTable, validator, instType, oprndStruct, xmlOperandNumber, newAllocationNumber);

            // Only operand 1 of cursor type 1403 goes on to a second update.
            if (rungElement.GetCursorType() != 1403 || operandIndex != 1) return;

            numberOfOccupiedOperand = 0;
            // The second value is computed from operand 1 as it stands after the first update,
            // shifted by 7 with an occupied count of 0, and is written to the operand three places
            // later.
            newAllocationNumber = GetNewAllocationNumber(7, oprndStruct, newAllocationNumber, tagValidator, numberOfOccupiedOperand);
            operandIndex += 3;
            oprndStruct = this.GetOperand(operandIndex);
            this.AddNewOperandInSymbolTable(operandIndex, symbolTable, validator, instType, oprndStruct, xmlOperandNumber, newAllocationNumber);
        }

        public static string GetNewAllocationNumber(int incrementValue, OperandStruct operand,
            string newAllocationNumber, TagValidator tagValidator, int numberOfOccupiedOperand)
        {
            // Allocation types other than integer operands, short constants and index registers
            // are shifted by the tag validator, which also takes the occupied count into account.
            EnumOperandTypes enumOperandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(operand.AllocationNumber);
            if (enumOperandType != EnumOperandTypes.IntegerOperand &&
                enumOperandType != EnumOperandTypes.ShortConstant &&
                enumOperandType != EnumOperandTypes.IndexRegister)
            {
                newAllocationNumber = tagValidator.GetPLCTagRangeList(operand.AllocationNumber, incrementValue, numberOfOccupiedOperand);
            }
            else if (incrementValue > 0)
            {
                // The three listed types are shifted directly, with a positive increment counting
                // up.
                newAllocationNumber = GlobalFunctions.IncrementOperand(operand.AllocationNumber, (uint)incrementValue);
            }
            else
            {
                // A negative increment is negated for the decrement, and an increment of 0 also
                // ends up here as a decrement by 0.
                newAllocationNumber = GlobalFunctions.DecrementOperand(operand.AllocationNumber, (uint)(incrementValue * -1));
            }
            return newAllocationNumber;
        }

        private void AddNewOperandInSymbolTable(int operandIndex, ISymbolTable symbolTable,
            ITagValidator validator, int cursorType, OperandStruct operand, int xmlOperandNumber,
            string newAllocationNumber)
        {
            // A result of 0 means the new allocation number is accepted; any other result leaves
            // the operand unchanged.
            if (validator.ValidateInstructionAllocationNumber(newAllocationNumber,
                cursorType.ToString(CultureInfo.InvariantCulture),
                xmlOperandNumber.ToString(CultureInfo.InvariantCulture),
                this.dataType) == 0)
            {
                ISymbol symbol = symbolTable.GetSymbolFromAllocationNumber(newAllocationNumber);

                // When no symbol has this allocation number yet, one is created and added to the
                // table, typed as an allocation number or a tag name according to
                // IsValidAllocationNumber.
                if (symbol == null)
                {
                    symbol = new Symbol(newAllocationNumber, string.Empty, newAllocationNumber, true);
                    if (GlobalFunctions.IsValidAllocationNumber(newAllocationNumber))
                    {
                        symbol.SetSymbolType(EnumOperandFieldType.AllocationNumberType);
                    }
                    else
                    {
                        symbol.SetSymbolType(EnumOperandFieldType.TagNameType);
                    }
                    symbolTable.Add(symbol);
                }

                // The operand takes the symbol's allocation number, which for an existing symbol
                // is whatever the table holds, and is then stored back at operandIndex.
                operand.AllocationNumber = symbol.GetAllocationNumber();
                this.SetOperand(operandIndex, operand);
            }
        }

        // This is used to calculate the offset for position in relation to referenced coil start position
        public virtual System.Drawing.Point GetOperandPosition(int operandIndex)
        {
            //FInd the element size
            System.Drawing.Point pt = new Point(this.StartPosition.X + operandIndex % this.GetRungElementSize().Width,
                this.StartPosition.Y + operandIndex / this.GetRungElementSize().Width);
            // Operands are laid out row by row across the element's width, x = start.X + i % width
            // and y = start.Y + i / width, so a width of 0 makes the division throw; rows past the
            // last one wrap to the start row, so with width 3, height 2 and a start of (1,1),
            // index 4 gives (2,2) and index 7 gives (2,1).
            if (pt.Y - this.StartPosition.Y > this.GetRungElementSize().Height - 1)
            {
                pt.Y = this.StartPosition.Y;
            }
            return pt;
        }

        public WindLDR.Globals.Structures.OperandStruct GetSelectedOperand(System.Drawing.Point givenPoint)
        {
            // Cells are numbered row by row from the start position, the same order
            // GetOperandPosition uses.
            int operandNumber = 0;
            int horizontalDisplayLength = this.startPosition.X + this.GetRungElementSize().Width;
            int verticalDisplayLength = this.startPosition.Y + this.GetRungElementSize().Height;
            for (int y = this.startPosition.Y; y < verticalDisplayLength; y++)
            {
                for (int x = this.startPosition.X; x < horizontalDisplayLength; x++, operandNumber++)
                {
                    // Reaching a cell past the last operand returns null, so with width 2, height
                    // 2 and 3 operands the bottom-right cell selects nothing.
                    if (operandNumber > operandList.Count-1)
                    {
                        // A point outside the element's rectangle also ends with null, after every
                        // numbered cell has been checked.
                        return null;
                    }
                    if (givenPoint.X == x && givenPoint.Y == y)
                    {
                        return operandList[operandNumber];
                    }
                }
            }
            return null;
        }
        public List<WindLDR.Globals.Structures.OperandStruct> GetSelectedOperandForSingleColumnMultiOperandInstruction(System.Drawing.Point givenPoint)
        {
            int operandNumber = 0;
            int horizontalDisplayLength = this.startPosition.X + this.GetRungElementSize().Width;
            int verticalDisplayLength = this.startPosition.Y + this.GetRungElementSize().Height;
            for (int y = this.startPosition.Y; y < verticalDisplayLength; y++)
            {
                for (int x = this.startPosition.X; x < horizontalDisplayLength; x++, operandNumber++)
                {
                    if (operandNumber > operandList.Count - 1)
                    {
                        return null;
                    }
                    // Hitting any cell that has an operand returns the whole live operand list
                    // instead of a single operand.
                    if (givenPoint.X == x && givenPoint.Y == y)
                    {
                        return operandList;
                    }
                }
            }
            return null;
        }

        public void SetOperandSetting(int operandNumber, OperandStruct value)
        {
            if (null == operandList)
            {
                return;
            }

            // Same append-or-replace rules as SetOperand, for callers that pass a plain
            // OperandStruct.
            if (operandList.Count <= 0 || operandNumber >= operandList.Count)
            {
                this.operandList.Add(value);
                value.Index = this.operandList.IndexOf(value);
                return;
            }

            value.Index = operandNumber;
            operandList[operandNumber] = value;
        }

        public global::CommonInterfaces.IRungElementConfiguration RungElementConfiguration
        {
            get
            {
                return this.rungElementConfiguration;
            }
            set
            {
                // Stored by reference; DeepClone does not rebuild it, so a clone shares the same
                // configuration object.
                this.rungElementConfiguration = value;
            }
        }

        /// <summary>
        /// Identifier for Rung Element
        /// </summary>
        public uint ID
        {
            get
            {
                return this.identifier;
            }

            // The setter is internal, so only this assembly, for example DeepClone, can reassign
            // an element's ID.
            internal set
            {
                this.identifier = value;
            }
        }

        /// <summary>
        /// Flag to indicate if the instruction is modified 
        /// </summary>
        public bool IsModified
        {
            get
            {
                // Starts as true for every new element and changes only through this setter.
                return this.isModified;
            }

            set
            {
                this.isModified = value;
            }
        }
        /// <summary>
        /// Flag to indicate if the instruction is printed 
        /// </summary>
        public bool IsPrinted
        {
            get
            {
                return this.isPrinted;
            }

            set
            {
                this.isPrinted = value;
            }
        }
        /// <summary>
        /// Flag to indicate if Simulation is supported for a rung element.
        /// </summary>

        public bool SimulationSupported
        {
            get
            {
                return this.simulationSupported;
            }

            set
            {
                this.simulationSupported = value;
            }
        }

        /// <summary>
        /// Retrieves the help ID assigned to the given rung element
        /// </summary>
        public virtual int HelpID
        {
            get
            {
                // Reflects the last RetrieveMnemonicSymbolNameInfo call, and is 0 before one is
                // made.
                return this.helpID;
            }
        }

        // For Repeats - in rare case RPR monitor are there

        public int RepeatCount
        {
            get
            {
                // Read-only view of the element-wide count; use SetRepeatCount to change it.
                return this.repeatCount;
            }
        }
         
        public int NextContinuationNo
        {
            get { return nextContinuationNumber; }
            set { nextContinuationNumber = value; }
        }

        public int PrevContinuationNo
        {
            get { return previousContinuationNumber; }
            set { previousContinuationNumber = value; }
        }

        public bool CounterPush
        {
            get { return counterPush; }
            set { counterPush = value; }
        }

        public int MacroReadWrite
        {
            get { return macroReadWrite; }
            set { macroReadWrite = value; }
        }

        public int MacroStartingType
        {
            get { return macroStartingType; }
            set { macroStartingType = value; }
        }

        public int RungCommentLineCount
        {
            get { return rungCommentLineCount; }
            set { rungCommentLineCount = value; }
        }


        public int RungMnemonicLineCount
        {
            get { return rungMnemonicLineCount; }
            set { rungMnemonicLineCount = value; }
        }

        /// <summary>
        /// Releases the element's operand and communication data; called for each element before
        /// its rung is disposed.
        /// </summary>
        public void Dispose()
        {
            // The lists are emptied rather than set to null, so calls such as GetNoOfOperands
            // still work afterwards and return 0.
            operandList.Clear();
            communicationData.Clear();
        }
    }
}
