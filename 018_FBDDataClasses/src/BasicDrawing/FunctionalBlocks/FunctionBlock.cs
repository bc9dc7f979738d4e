/*
 * Models one block of a function block diagram and holds the shared behaviour that concrete block
 * types override. The constructors size the input and output connector arrays, and every move
 * places the connectors again relative to the block's start point. Validation checks the block's
 * device address, its wiring and its parameters, and posts any errors to the current message list.
 * Program comparison builds a tree of rows that pairs this drawn block with the matching block
 * read from the controller. Cross-reference building lists every operand that the block and its
 * wired neighbours use. Virtual hooks let subclasses supply parameter lists, binary code and
 * display names.
 */
using FBCommonInterfaces;
using FBDConfigurationManagement;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.Counters;
using FBDValidation;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.BinaryCodeGenerator;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.TagManager;
using static FBD.FBDGlobal;
using FBDDataClasses.Wire;

using FBDDataClasses.SpecialFunctionBlocks;
using FBD.CommonEnumerations;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;


using static FBD.CommonEnumerations.FBType;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks
{
    /// <summary>
    /// Fields marked NonSerialized are not restored with the diagram. Most of them (cross-reference
    /// results, resource manager, tag validator, parameter and unconnected-input lists) are
    /// assigned again by the methods that use them before those methods read them.
    /// </summary>
    [Serializable()]
    public class FunctionBlock : IFunctionBlock, IFBEntity
    {
        #region Private Variables

        /// <summary>
        /// Read and written only through FunctionBlockHeight. The rectangle methods below size the
        /// block body from the fixed screen height constant instead.
        /// </summary>
        private int functionBlockHeight;
        /// <summary>
        /// Starts true. ValidateFunctionBlockData sets it to true again at the start of each pass
        /// and clears it when any check fails. A comparison block can also clear it on the
        /// analog-input block wired to its first input.
        /// </summary>
        private bool isValidParameterInSimulation = true;
        /// <summary>
        /// Stating Position of the FB on the Ladder Screen
        /// </summary>
        protected Point startPosition;
        /// <summary>
        /// Total Ladder Elements the FB Contains
        /// </summary>
        private int totalInputs;
        /// <summary>
        /// Total Output the FB Contains
        /// </summary>
        private int totalOutputs;
        /// <summary>
        /// Collection Of Input Connector the FB Contains
        /// </summary>
        private InputConnector[] inputConnectors;
        /// <summary>
        /// Collection Of Output Connector the FB Contains
        /// </summary>
        private OutputConnector[] outputConnector;
        /// <summary>
        /// Backing value for BlockNumber. The getter returns it for plugs and sockets, and for
        /// other blocks only while their allocation number is empty.
        /// </summary>
        private int blockNumber;
        /// <summary>
        /// First byte written by GetBinaryDataForTypeOptionAndBlockNumber. Only the info-based
        /// constructor sets it, so it stays 0 for blocks made from a type alone.
        /// </summary>
        private byte functionBlockID;
        /// <summary>
        /// Filled from the info's FunctionBlockName, not from its BlockSymbol. The virtual
        /// BlockSymbol property returns it unchanged in the base class.
        /// </summary>
        private string blockSymbol = string.Empty;
        /// <summary>
        /// Filled from the info's BlockSymbol. Cross-reference entries use it as the block type
        /// when the block's own operand is terminal-type.
        /// </summary>
        private string operandSymbol = string.Empty;
        /// <summary>
        /// The block's main operand. Its AllocationNumber is the block's device address. For blocks
        /// other than plugs and sockets it decides BlockNumber, and cloned connectors use it as the
        /// key that identifies their wired partners.
        /// </summary>
        private OperandStruct oprandStruct = new OperandStruct();
        protected ushort binaryCodeTotalCodeBytes;
        protected string displayString = string.Empty;
        private bool isStateOn;
        /// <summary>
        /// Fixed at construction. Many switches below branch on it, and several of them cast this
        /// block, or the block read from the controller, to a concrete subclass chosen by it. The
        /// value must therefore match the runtime class.
        /// </summary>
        protected FBType fbType;
        private Rectangle blockRect;
        /// <summary>
        /// Cached rectangle returned by BlockRectangle. GetBlockRectangle and SetBlockRectangle
        /// refresh it as a side effect, so it is only current after one of them has run.
        /// AllignConnectorPosition reaches GetBlockRectangle through the connector position
        /// methods.
        /// </summary>
        private Rectangle updatedblockRect;
        private bool isElementSelected;
        private IFBEntity activeDrawinEntity;
        /// <summary>
        /// Live values shown in monitor or simulation mode. InitalizeCurrentValueList fills it with
        /// 100 zeros, so the indexes 0 and 1 that IsFunctionBlockBitOn reads always exist after
        /// construction.
        /// </summary>
        private List<uint> currentValue = new List<uint>();
        /// <summary>
        /// Created on first use by GetCrossReferenceData and cleared on every call. The private
        /// helpers that append to it, and ProcessConsecutiveOutputConnectorOperand, must run only
        /// after that method has created it.
        /// </summary>
        [NonSerialized]
        protected ICrossReferenceInformation crossReferenceInfo;
        /// <summary>
        /// NoDataType means the block has no selectable data type. In that case no data-type row is
        /// compared, and GetDataTypeOfEachOperand reports Word instead.
        /// </summary>
        protected EnumDataTypes dataType = EnumDataTypes.NoDataType;
        private int helpID;
        private int cursorID;
        /// <summary>
        /// Used as the compared name, as the cross-reference block type and in error texts. Only
        /// the info-based constructor sets it.
        /// </summary>
        private string functionBlockName = string.Empty;
        /// <summary>
        /// Copied from the block info by the info-based constructor. Blocks made from a type alone
        /// keep the default, true.
        /// </summary>
        private bool compareBlock = true;

        protected CommonInterfaces.IRungElementConfiguration fbElementConfiguration;
        /// <summary>
        /// Secondry Operand List
        /// </summary>
        protected List<OperandStruct> secondryOperandList = new List<OperandStruct>();

        /// <summary>
        /// Emptied each time connector validation runs. ValidateInputConnectorsUnconnectedState
        /// expects one entry, made with CreateInputInfoList, for each unwired input.
        /// </summary>
        [NonSerialized]
        protected List<UnconnectedStateInfo> inputInfoList;
        /// <summary>
        /// Width that both drawing-line-width hooks return unless a subclass overrides them.
        /// </summary>
        [NonSerialized]
        private readonly int digitalLineWidth = 1;

        /// <summary>
        /// Read from the ladder line-width preference when the block is created. A later change to
        /// the preference does not reach blocks that already exist.
        /// </summary>
        private float connectorLineWidth = (float)WindLDROptionsData.LadderPreferences.LadderLineWidth;

        /// <summary>
        /// isPLCNull and isCircuitNull are set again at the start of each GetProgramComparisonData
        /// call and read by every comparison helper. When one of them is false, the helpers leave
        /// the controller column or the drawn column of their rows empty.
        /// </summary>
        private bool isPLCNull = true;
        private bool isCircuitNull = true;

        #endregion

        #region Protected Data
        private List<string> communicationdata = new List<string>(); //temp changes for speedy communication
        private RungProcessingScript rungProcessingScript = new RungProcessingScript();
        /// <summary>
        /// Not restored after deserialization. GetProgramComparisonData and
        /// ValidateFunctionBlockData assign it before the code that reads it.
        /// </summary>
        [NonSerialized]
        protected XMLResourceManager xmlResourceManager;

        /// <summary>
        /// Emptied at each validation pass. IsFBParameterDataValid walks the entries added after
        /// that point.
        /// </summary>
        [NonSerialized]
        protected List<ParameterInfo> parameterInfoList;

        /// <summary>
        /// Error tally for the current validation pass. ValidateFunctionBlockData resets it to 0,
        /// and each failed check raises it. In monitor mode, SetErrorCount and
        /// ValidateFBDeviceAddress set it back.
        /// </summary>
        protected int errorCount;
        /// <summary>
        /// Last code returned by the tag validator, written by ValidateOperand through a ref
        /// parameter. A value of 0 means the operand passed.
        /// </summary>
        protected int result;
        /// <summary>
        /// Passed unchanged to the tag validator as its repeat argument. It stays -1 unless a
        /// subclass changes it.
        /// </summary>
        protected int repeatCount = -1;
        /// <summary>
        /// Set to the numeric FBType by ValidateFBDeviceAddress. The tag validator receives it as a
        /// string.
        /// </summary>
        protected int FBtypeID;
        /// <summary>
        /// Scratch text shared by the validation messages. errorMessagetype holds a format string
        /// with slots for the block name, the property and the message. ValidateOperand may strip
        /// its commas for the rest of the pass.
        /// </summary>
        protected string errorMessageText = string.Empty;
        protected string errorMessagetype = XMLResourceManager.Default.GetMLString("FB_ERROR");
        protected string errorMessage = string.Empty;
        protected string propertyName = string.Empty;

        /// <summary>
        /// Assigned at the start of ValidateFunctionBlockData. ValidateOperand calls through it, so
        /// ValidateOperand must run only after that assignment.
        /// </summary>
        [NonSerialized]
        protected TagValidator tagValidator;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds a block from its type alone, with one input and one output placed at the start
        /// point. The ID, names and code size keep their defaults. The connectors must exist before
        /// AllignConnectorPosition runs, and that call also refreshes the cached block rectangle.
        /// </summary>
        public FunctionBlock(FBType fbID, Point startPosition)
        {
            this.startPosition = startPosition;
            fbType = fbID;
            totalInputs = 1;
            totalOutputs = 1;
            SetInputs(totalInputs);
            SetOutputs(totalOutputs);
            AllignConnectorPosition();
            InitalizeCurrentValueList();
        }

        /// <summary>
        /// Copies the catalogue data from fbInfo, then creates and places the connectors.
        /// GetBlockRectangle is called last so that BlockRectangle is valid even for a block that
        /// has no connectors, where alignment would never refresh it.
        /// </summary>
        public FunctionBlock(Point startPosition, IFunctionBlockInfo fbInfo)
        {
            this.startPosition = startPosition;
            fbType = fbInfo.FunctionBlockType;
            totalInputs = fbInfo.TotalInputs;
            totalOutputs = fbInfo.TotalOutputs;
            // The two symbols are cross-assigned: blockSymbol takes the info's name, and
            // operandSymbol takes the info's block symbol.
            blockSymbol = fbInfo.FunctionBlockName;
            operandSymbol = fbInfo.BlockSymbol;
            binaryCodeTotalCodeBytes = fbInfo.BinaryCodeTotalBytes;
            functionBlockID = fbInfo.FunctionBlockID;
            helpID = fbInfo.HelpID;
            cursorID = fbInfo.CursorID;
            functionBlockName = fbInfo.FunctionBlockName;
            FunctionBlockDisplayText = fbInfo.FunctionBlockDisplayText;
            CanCompareFunctionBlock = fbInfo.CanCompareFunctionBlock;
            SetInputs(totalInputs);
            SetOutputs(totalOutputs);
            AllignConnectorPosition();
            InitalizeCurrentValueList();
            GetBlockRectangle();
        }

        #endregion

        #region Function Block Members

        /// <summary>
        /// Total Ladder Elements the FB Contains
        /// </summary>
        public void SetInputs(int noOfInputs)
        {
            // Replaces the whole array, so any existing connectors and their wiring state are
            // dropped. Each new connector gets its array index as its number and this block as its
            // owner. Inputs is not changed and the connectors are not placed, so call
            // AllignConnectorPosition afterwards. A count of zero gives an empty array.
            inputConnectors = new InputConnector[noOfInputs];

            for (int j = 0; j < (int)noOfInputs; j++)
            {
                inputConnectors[j] = new InputConnector(j, this);
            }
        }

        /// <summary>
        /// Total Output the FB Contains
        /// </summary>
        /// <param name="noOfOutputs"></param>
        public void SetOutputs(int noOfOutputs)
        {
            // Replaces the whole array in the same way as SetInputs. Output connectors are created
            // without an index argument, unlike inputs, and the Outputs count is not changed.
            outputConnector = new OutputConnector[noOfOutputs];

            for (int j = 0; j < (int)noOfOutputs; j++)
            {
                outputConnector[j] = new OutputConnector(this);
            }
        }

        /// <summary>
        /// Stating Position of the FB on the Ladder Screen
        /// </summary>
        public Point StartPosition
        {
            get
            {
                return startPosition;
            }
            // Setting the start point does not move the connectors or refresh BlockRectangle.
            // MoveTo and the two single-axis moves do realign them.
            set
            {
                startPosition = value;
            }
        }

        /// <summary>
        /// For Set and Get Function Block Height
        /// </summary>
        public int FunctionBlockHeight
        {
            get
            {
                return functionBlockHeight;
            }
            set
            {
                functionBlockHeight = value;
            }
        }

        /// <summary>
        /// Flag indicating whether the parameters are configures properly to simulate.
        /// </summary>
        public bool IsValidParameterInSimulation
        {
            get { return isValidParameterInSimulation; }
            set { isValidParameterInSimulation = value; }
        }

        /// <summary>
        /// Total Number of Inputs the FB Contains
        /// </summary>
        public int Inputs
        {
            // The count given at construction. It equals the length of the connector array unless
            // SetInputs was later called with a different count.
            get
            {
                return totalInputs;
            }
        }

        /// <summary>
        /// Total Number of Outputs the FB Contains
        /// </summary>
        public int Outputs
        {
            get
            {
                return totalOutputs;
            }
        }

        /// <summary>
        /// Method for Get Block Rectangle
        /// </summary>
        /// <returns></returns>
        public Rectangle GetBlockRectangle()
        {
            // Places the block body BlockOffset to the right of the start point and three grid
            // units below it, using the fixed block width and height, and caches the result as
            // BlockRectangle. For example, a start of (100, 40) with an offset of 10 and a grid
            // unit of 10 gives a body at (110, 70).
            updatedblockRect = new Rectangle(((startPosition.X) + FBD.FBDGlobal.ScreenConstants.BlockOffset), (startPosition.Y + (3 * (int)FBD.FBDGlobal.ScreenConstants.DefaultGridUnit)),
                                    FBD.FBDGlobal.ScreenConstants.FunctionalBlockWidth, FBD.FBDGlobal.ScreenConstants.FunctionBlockHeight);
            return updatedblockRect;
        }

        /// <summary>
        /// Method for Set Block Rectangle
        /// </summary>
        /// <param name="rect"></param>
        public void SetBlockRectangle(Rectangle rect)
        {
            // Applies the same offsets to the given location but keeps the given size. The next
            // GetBlockRectangle call, which every connector realignment makes, replaces it with
            // the fixed size computed from startPosition.
            updatedblockRect = new Rectangle((rect.X + FBD.FBDGlobal.ScreenConstants.BlockOffset), (rect.Y + (3 * (int)FBD.FBDGlobal.ScreenConstants.DefaultGridUnit)),
                                    (int)rect.Width, (int)rect.Height);
        }

        public Rectangle GetInputConnectorPosition(int index)
        {
            // Spreads the inputs evenly down the left edge. Input i sits at Height / (2 * Inputs)
            // * (2i + 1) below the top, and the division is done first, in integers. With a height
            // of 60 and 2 inputs the step is 15, so input 0 is at Top + 15 and input 1 at Top +
            // 45. With 3 inputs the step is 10, which gives 10, 30 and 50.
            Rectangle blockPosition = GetBlockRectangle();
            Rectangle toReturn;
            int OffsetY = 16;
            // Output terminals and plugs are drawn 16 pixels higher. A plug's connector is also
            // moved 4 pixels to the right.
            if (IsOutputTypeTerminal(FunctionBlockType) || FunctionBlockType == FBType.PLUG)
            {
                toReturn = new Rectangle(new Point(blockPosition.Left - (int)FBD.FBDGlobal.ScreenConstants.BlockOffset, blockPosition.Top + (blockPosition.Height / (2 * this.Inputs) * (2 * index + 1)) - OffsetY),
                new Size((int)FBD.FBDGlobal.ScreenConstants.BlockOffset, (int)FBD.FBDGlobal.ScreenConstants.BlockOffset));
                if (FunctionBlockType == FBType.PLUG)
                {
                    toReturn = new Rectangle((toReturn.X + 4), toReturn.Y, toReturn.Width, toReturn.Height);
                }
            }
            else
            {
                toReturn = new Rectangle(new Point(blockPosition.Left - (int)FBD.FBDGlobal.ScreenConstants.BlockOffset, blockPosition.Top + (blockPosition.Height / (2 * this.Inputs) * (2 * index + 1))),
                new Size((int)FBD.FBDGlobal.ScreenConstants.BlockOffset, (int)FBD.FBDGlobal.ScreenConstants.BlockOffset));
            }
            return toReturn;
        }

        public Rectangle GetOutputConnectorPosition()
        {
            // All outputs share one rectangle on the right edge, centred vertically. There is no
            // per-connector index, so a block with several outputs places them all at the same
            // spot.
            Rectangle blockPosition = GetBlockRectangle();
            int width = 0,OffsetY=16;
            int right = 0;
            // Input terminals, output terminals and sockets are raised 16 pixels. A socket's
            // rectangle also starts 5 pixels inside the right edge, while the others start on the
            // edge itself.
            if (IsInputTypeTerminal(FunctionBlockType) || IsOutputTypeTerminal(FunctionBlockType) || FunctionBlockType == FBType.SOCKET)
            {
                if (FunctionBlockType == FBType.SOCKET)
                {
                    width = 5;
                    return (new Rectangle(blockPosition.Right - width, blockPosition.Top + ((blockPosition.Bottom - blockPosition.Top) / 2) - OffsetY,
                                                        (int)FBD.FBDGlobal.ScreenConstants.BlockOffset + (int)FBD.FBDGlobal.ScreenConstants.PenWidth, (int)FBD.FBDGlobal.ScreenConstants.BlockOffset));
                }
                else
                {
                    OffsetY = 16;
                    return (new Rectangle(blockPosition.Right - width, blockPosition.Top + ((blockPosition.Bottom - blockPosition.Top) / 2) - OffsetY,
                                                    (int)FBD.FBDGlobal.ScreenConstants.BlockOffset + (int)FBD.FBDGlobal.ScreenConstants.PenWidth, (int)FBD.FBDGlobal.ScreenConstants.BlockOffset));
                }
            }
            
            else
            {               
                return (new Rectangle(blockPosition.Right - right, blockPosition.Top + ((blockPosition.Bottom - blockPosition.Top) / 2),
                                            (int)FBD.FBDGlobal.ScreenConstants.BlockOffset + (int)FBD.FBDGlobal.ScreenConstants.PenWidth, (int)FBD.FBDGlobal.ScreenConstants.BlockOffset));
            }
        }

        public IFBConnector[] InputConnectors
        {
            get
            {
                // Returns the internal array itself, typed through the interface. Callers that
                // replace elements therefore change this block's connectors.
                IFBConnector[] temp = inputConnectors;
                return temp;
            }
        }

        public IFBConnector[] OutputConnectors
        {
            get
            {
                IFBConnector[] temp = outputConnector;
                return temp;
            }
        }

        /// <summary>
        /// Block Number
        /// </summary>
        public int BlockNumber
        {
            get
            {
                // Plugs and sockets always use the stored number. Other blocks derive the number
                // from their allocation text whenever it is not empty, so the value passed to the
                // setter is only seen once the allocation is empty.
                if (this.FunctionBlockType.Equals(FBType.PLUG) || this.FunctionBlockType.Equals(FBType.SOCKET) )
                {
                    return blockNumber;
                }
                else if (this.OperandStructure.AllocationNumber != string.Empty)
                {
                    return GlobalFunctions.GetAllocationNumberValue(this.OperandStructure.AllocationNumber);
                }
                else
                {
                    return blockNumber;
                }

            }
            // Stores the value only. The getter decides when the stored value is used.
            set
            {
                blockNumber = value;
            }
        }

        public void MoveTo(Point displacement,Point tempPoint)
        {
            // The printable area is the page print size times the page count on each axis. The
            // block must stay at least two block widths and two block heights inside its right and
            // bottom edges.
            int printableWidth = Globals.FBD.FBDGlobalSettings.Settings.PagePrintAreaWidth * Globals.FBD.FBDGlobalSettings.Settings.HorizontalPages;
            int printableHeight = Globals.FBD.FBDGlobalSettings.Settings.PagePrintAreaHeight * Globals.FBD.FBDGlobalSettings.Settings.VerticlePages;

            int maxRightPoint = printableWidth - (FBD.FBDGlobal.ScreenConstants.FunctionalBlockWidth * 2);
            int maxDownPoint = printableHeight - (FBD.FBDGlobal.ScreenConstants.FunctionBlockHeight * 2);

            // Example: a printable width of 1000 and a block width of 100 give a right limit of
            // 800. A block at x 790 moved by 15 would land at 805. With snap-to-grid on this is
            // within the 10-pixel slack and the move happens; with snap off, 800 <= 805 and the
            // horizontal move is dropped.
            if (displacement.X > 0)
            {
                if ((maxRightPoint + 10) < startPosition.X + displacement.X)
                {
                    displacement.X = 0;
                }
                else if (maxRightPoint <= startPosition.X + displacement.X && !Globals.FBD.FBDGlobalSettings.Settings.SnapToGrid)
                {
                    displacement.X = 0;
                }

            }
            else if (displacement.X < 0)
            {
                // A leftward move that would land left of x 14 is dropped entirely, not clamped to
                // 14.
                if ((startPosition.X + displacement.X) < 14)
                {
                    displacement.X = 0;
                }
            }
            // Upward moves are not limited here. Terminals may go 40 pixels past the bottom limit,
            // other blocks 20.
            if (displacement.Y > 0)
            {
                if (IsInputTypeTerminal(FunctionBlockType) || IsOutputTypeTerminal(FunctionBlockType))
                {
                    if ((maxDownPoint + 40) < startPosition.Y + displacement.Y)
                    {
                        displacement.Y = 0;
                    }
                }
                else
                {
                    if ((maxDownPoint + 20) < startPosition.Y + displacement.Y)
                    {
                        displacement.Y = 0;
                    }
                }
            }
            // Each axis is applied or dropped on its own, so a diagonal drag past the right edge
            // still moves the block vertically.
            startPosition = new Point((startPosition.X + displacement.X), (startPosition.Y + displacement.Y));

            AllignConnectorPosition();
        }

        public void MoveToLeftAndRigth(Point displacement)
        {

            // Uses the argument's X as the new absolute X instead of adding it as an offset, and
            // applies none of MoveTo's page limits.
            startPosition.X = displacement.X;
            AllignConnectorPosition();
        }

        public void MoveToTopAndBottom(Point displacement)
        {

            // Uses the argument's Y as the new absolute Y, with no page limits, then realigns the
            // connectors.
            startPosition.Y = displacement.Y;
            AllignConnectorPosition();

        }

        public virtual int GetActualMonitorTypeForFB()
        {
            // Base blocks report 1. Types with another monitor representation override this.
            return 1;
        }

        public Rectangle GetInputRectangle(int index)
        {
            // An index at or past Inputs gives an empty rectangle instead of an exception.
            if (index < Inputs)
            {
                return this.InputConnectors[index].ConnectorRectangle;
            }
            else
            {
                return new Rectangle();
            }
        }

        public Rectangle GetOutputRectangle()
        {
            // Only the first output's rectangle is returned. A block with no outputs gives an
            // empty rectangle.
            if (this.Outputs > 0)
            {
                return this.OutputConnectors[0].ConnectorRectangle;
            }
            else
            {
                return new Rectangle();
            }
        }

        public ushort BinaryCodeTotalBytes
        {
            get
            {
                return binaryCodeTotalCodeBytes;
            }
        }

        public byte FunctionBlockID
        {
            get { return functionBlockID; }
        }

        public virtual string BlockSymbol
        {
            get
            {
                return blockSymbol;
            }
        }

        public OperandStruct OperandStructure
        {
            get
            {
                return oprandStruct;
            }
            set
            {
                oprandStruct = value;
            }
        }

        /// <summary>
        /// In monitor mode the bit counts as on when either of the first two values equals exactly
        /// 1. In simulation mode any nonzero first value counts. In every other editor mode it
        /// reads false. For example, the values [0, 1] read as on in monitor mode but off in
        /// simulation.
        /// </summary>
        public virtual bool IsFunctionBlockBitOn
        {
            get
            {
                bool bitStatus = false;
                if (GlobalFunctions.EditorMode == EnumEditorMode.Monitor)
                {
                    if (((currentValue.Count != 0) && (currentValue[1] == 1)) || ((currentValue.Count != 0) && (currentValue[0] == 1)))
                    {
                        bitStatus = true;
                    }
                }
                else if (GlobalFunctions.EditorMode == EnumEditorMode.Simulation)
                {
                    if (((currentValue.Count != 0) && currentValue[0] != 0))
                    {
                        bitStatus = true;
                    }
                }
                return bitStatus;
            }
        }

        public string FunctionBlockDisplayText
        {
            get
            {
                return displayString;
            }
            set
            {
                displayString = value;
            }
        }

        public FBType FunctionBlockType
        {
            get
            {
                return fbType;
            }
        }

        public virtual string OperandSymBol
        {
            get
            {
                return operandSymbol;
            }
        }

        public Rectangle BlockRectangle
        {
            get
            {
                return updatedblockRect;
            }
            set
            {
                SetBlockRectangle(value);
            }
        }

        public bool IsElementSelected
        {
            get
            {
                return isElementSelected;
            }
            set
            {
                isElementSelected = value;
            }
        }

        public IFBEntity ActiveDrawingEntity
        {
            get
            {
                // Falls back to the block itself while no other entity is set, so the getter never
                // returns null. Assigning null restores that fallback.
                if (null == activeDrawinEntity)
                {
                    return this;
                }
                else
                {
                    return activeDrawinEntity;
                }
            }
            set
            {
                activeDrawinEntity = value;
            }
        }

        public List<uint> CurrentValue
        {
            get
            {
                return currentValue;
            }
            // A replacement list skips the 100-entry initialisation. In monitor mode it needs at
            // least two entries for IsFunctionBlockBitOn's read of index 1.
            set
            {
                currentValue = value;
            }
        }

        public EnumDataTypes DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        /// <summary>
        /// Short suffix shown for the block's data type, for example "(W)" for Word. Any type not
        /// listed gives an empty string.
        /// </summary>
        public string GetDataTypeSymbol()
        {
            switch (dataType)
            {
                case EnumDataTypes.Word:
                    return "(W)";
                case EnumDataTypes.Double:
                    return "(D)";
                case EnumDataTypes.Integer:
                    return "(I)";
                case EnumDataTypes.Long:
                    return "(L)";
                case EnumDataTypes.Float:
                    return "(F)";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Used as the property name in the not-configured and invalid-address errors posted by
        /// ValidateFBDeviceAddress.
        /// </summary>
        public string BlockAddressDisplayPropertyName { get; set; }

        /// <summary>
        /// Method to get Device Adsress used by the FB
        /// </summary>
        /// <returns>Allocation number of Device Address used by the FB</returns>
        public string GetDeviceAddress()
        {
            return OperandStructure.AllocationNumber;
        }

        /// <summary>
        /// Builds one result row for this drawn block and the matching controller block, then adds
        /// child rows in a fixed order: data type, type-specific parameters, inputs with their
        /// inversion, output inversion, and secondary operands. Each child row holds a label, the
        /// drawn value and the controller value. uplodedBlock must have the same concrete type as
        /// this block, because the helpers cast both blocks.
        /// </summary>
        public virtual ICompareResultRow GetProgramComparisonData(IFunctionBlock uplodedBlock, bool isCircuit)
        {
            // Assigned here because the field is not serialized.
            if (xmlResourceManager == null)
            {
                xmlResourceManager = XMLResourceManager.Default;
            }
            // Both flags start true on each call. When there is no controller block, a default
            // block of the same type is made so every lookup below still works, and the controller
            // column is left empty. A comparison that is not for a circuit leaves the drawn column
            // empty instead.
            isCircuitNull = true;
            isPLCNull = true;
            if (uplodedBlock == null)
            {
                uplodedBlock = FBProvider.Instance.GetFBFunctionBlock(this.FunctionBlockType, new Point(this.StartPosition.X, this.StartPosition.Y));
                isPLCNull = false;
            }

            if (this == null || !isCircuit)
            {
                isCircuitNull = false;
            }

            // Output terminals, analog inputs and internal relays are labelled by their display
            // text, and every other type by its block name. Both kinds of row are keyed by the
            // block's device address.
            ICompareResultRow fbRow = null;
            switch (this.FunctionBlockType)
            {
                case FBType.OUTPUT:
                case FBType.ANALOGINPUT:
                case FBType.InternalRelay:
                    fbRow = new CompareResultRow(GetDeviceAddress(), displayString.ToString(), uplodedBlock.FunctionBlockDisplayText.ToString());
                    break;
                default:
                    fbRow = new CompareResultRow(GetDeviceAddress(), FunctionBlockName, uplodedBlock.FunctionBlockName);
                    break;
            }

            string circuitInputDeviceAddress = string.Empty;
            string plcInputDeviceAddress = string.Empty;

            // These lists follow the connector arrays by position: entry n is the device address
            // of the block wired to connector n, or an empty string when nothing is wired.
            List<string> deviceAddressesForCircuitInputConnectors = this.DeviceAddressComparisonValuesForInputConnectors(this);
            List<string> deviceAddressesForPlcInputConnectors = this.DeviceAddressComparisonValuesForInputConnectors(uplodedBlock);

            List<string> deviceAddressesForCircuitOutputConnectors = this.DeviceAddressComparisonValuesForOutputConnectors(this);
            List<string> deviceAddressesForPlcOuputConnectors = this.DeviceAddressComparisonValuesForOutputConnectors(uplodedBlock);

            List<bool> invertedComparisonForCircuitInputConnectors = this.InvertedComparisonValuesForInputConnectors();
            List<bool> invertedComparisonForPLCInputConnectors = uplodedBlock.InvertedComparisonValuesForInputConnectors();

            this.InvertedComparisonValuesForOutputConnectors();
            uplodedBlock.InvertedComparisonValuesForOutputConnectors();

            string newCompareResult = string.Empty;

            string enabledString = XMLResourceManager.Default.GetMLString("IDS_ENABLED");
            string disabledString = XMLResourceManager.Default.GetMLString("IDS_DISABLED");
            string invertedLabel = XMLResourceManager.Default.GetMLString("INVERTED_0");

            // Only blocks with a selectable data type get a data-type row.
            if (this.DataType != EnumDataTypes.NoDataType)
            {
                string circuitDataType = string.Empty;
                string plcDataType = string.Empty;

                circuitDataType = isCircuitNull ? GetMultilingualStringForDataType(dataType) : "";
                plcDataType = isPLCNull ? GetMultilingualStringForDataType(uplodedBlock.DataType) : "";

                ICompareResultRow dataTypeChildRow = new CompareResultRow(XMLResourceManager.Default.GetMLString("DATA_TYPE_0", "Data Type").ToString(), circuitDataType, plcDataType);
                fbRow.AddChildNode(dataTypeChildRow);
            }

            // Pulse-output types get only their output-number row here; their full parameter list
            // follows after their secondary operands. Message, hour meter, week timer, year timer,
            // data log and trace blocks are compared after the connectors. Every other type has
            // its parameters compared now.
            if (this.FunctionBlockType == FBType.PULS || this.FunctionBlockType == FBType.ARAMP ||
                this.FunctionBlockType == FBType.PWM || this.FunctionBlockType == FBType.RAMP ||
                this.FunctionBlockType == FBType.ZRN)
            {
                GetParameterDataForProgramComparison(uplodedBlock, fbRow, false);
            }
            else if (this.FunctionBlockType != FBType.MSG && this.FunctionBlockType != FBType.HOURMETER &&
                this.FunctionBlockType != FBType.YEARTIMER && this.FunctionBlockType != FBType.WEEKTIMER &&
                this.FunctionBlockType != FBType.DLOG && this.FunctionBlockType != FBType.DTrace)
            {
                GetParameterDataForProgramComparison(uplodedBlock, fbRow, true);
            }

            // Comparison blocks show their inputs through their secondary operands further down,
            // so their connectors are skipped here.
            if (FunctionBlockType != FBType.STTG && FunctionBlockType != FBType.RCMP && FunctionBlockType != FBType.CMP)
            {
                foreach (IFBConnector inputConnector in this.InputConnectors)
                {
                    // The input label comes from the controller block, so both columns share one
                    // label.
                    string inputConnectorDisplayString = uplodedBlock.GetConnectortDisplayString(inputConnector.ConnectorNumber);

                    circuitInputDeviceAddress = isCircuitNull ? deviceAddressesForCircuitInputConnectors[inputConnector.ConnectorNumber] : string.Empty;
                    plcInputDeviceAddress = isPLCNull ? deviceAddressesForPlcInputConnectors[inputConnector.ConnectorNumber] : string.Empty;


                    // For week and year timers, an unwired second input (connector 1) shows "-"
                    // instead of staying empty. The same dash is then kept in that input's
                    // inversion row.
                    if (uplodedBlock.FunctionBlockType == FBType.WEEKTIMER || uplodedBlock.FunctionBlockType == FBType.YEARTIMER)
                    {
                        if (inputConnector.ConnectorNumber == 1 && string.IsNullOrEmpty(plcInputDeviceAddress))
                        {
                            if (string.IsNullOrEmpty(plcInputDeviceAddress))
                            {
                                plcInputDeviceAddress = "-";
                            }
                        }
                    }
                    if (FunctionBlockType == FBType.WEEKTIMER || FunctionBlockType == FBType.YEARTIMER)
                    {
                        if (inputConnector.ConnectorNumber == 1 && string.IsNullOrEmpty(circuitInputDeviceAddress))
                        {
                            if (string.IsNullOrEmpty(circuitInputDeviceAddress))
                            {
                                circuitInputDeviceAddress = "-";
                            }
                        }
                    }

                    // The row is created before the two variables are reused for the inversion
                    // text, so the row keeps the device addresses.
                    ICompareResultRow inputConnectorRow = new CompareResultRow(inputConnectorDisplayString,
                                        circuitInputDeviceAddress, plcInputDeviceAddress);

                    if (circuitInputDeviceAddress != "-")
                    {
                        circuitInputDeviceAddress = isCircuitNull ? (invertedComparisonForCircuitInputConnectors[inputConnector.ConnectorNumber] ? enabledString : disabledString) : string.Empty;
                    }
                    if(plcInputDeviceAddress != "-")
                    {
                        plcInputDeviceAddress = isPLCNull ? (invertedComparisonForPLCInputConnectors[inputConnector.ConnectorNumber] ? enabledString : disabledString) : string.Empty;
                    }

                    // Output terminals, counters and internal relays get no inversion child row.
                    switch (FunctionBlockType)
                    {
                        case FBType.OUTPUT:
                        case FBType.CNT:
                        case FBType.InternalRelay:
                            break;

                        default:
                            inputConnectorRow.AddChildNode(new CompareResultRow(invertedLabel, circuitInputDeviceAddress, plcInputDeviceAddress));
                            break;
                    }
                    fbRow.AddChildNode(inputConnectorRow);
                }
            }

            // For the listed types, each output adds a row with the controller block's output
            // label. The inversion shown on both sides is always that of output 0.
            foreach (IFBConnector ouputConnector in this.OutputConnectors)
            {
                switch (FunctionBlockType)
                {
                    case FBType.OnDelayTimer:
                    case FBType.STTG:
                    case FBType.WatchdogTimer:
                    case FBType.HighSpeedCounterComparison:
                    case FBType.ALT:
                    case FBType.HSC:
                    case FBType.RCMP:
                    case FBType.CMP:
                    case FBType.PULS:
                    case FBType.PWM:
                    case FBType.RAMP:
                    case FBType.ZRN:
                    case FBType.ARAMP:
                        string outputConnectorDisplayString_MessageDisplayFB = uplodedBlock.GetOutputConnectortDisplayString(ouputConnector.ConnectorNumber);
                        circuitInputDeviceAddress = isCircuitNull ? (this.outputConnector[0].IsInverted ? enabledString : disabledString) : string.Empty;
                        plcInputDeviceAddress = isPLCNull ? (uplodedBlock.OutputConnectors[0].IsInverted ? enabledString : disabledString) : string.Empty;


                        ICompareResultRow invertedRow_OutputMessageDisplay = new CompareResultRow(outputConnectorDisplayString_MessageDisplayFB,
                                                                        circuitInputDeviceAddress, plcInputDeviceAddress);
                        fbRow.AddChildNode(invertedRow_OutputMessageDisplay);
                        break;
                }
            }

            // Last group of rows. Types whose parameters were postponed are compared here, and
            // secondary operands are listed for the others.
            switch (FunctionBlockType)
            {
                case FBType.HOURMETER:
                case FBType.DLOG:
                case FBType.DTrace:
                case FBType.WEEKTIMER:
                case FBType.YEARTIMER:
                case FBType.MSG:
                    GetParameterDataForProgramComparison(uplodedBlock, fbRow, true);
                    break;

                // Dual timer and pulse blocks compare each secondary operand by position, with
                // labels taken from the controller block. The output-duration and cycle parameters
                // show "-" when empty. These rows ignore the blanking flags.
                case FBType.DTIM:
                case FBType.RPULS:
                    ICompareResultRow OFBRow_MELSECCommunication = null;
                    for (int i = 0; i < secondryOperandList.Count; i++)
                    {
                        string parameterName = uplodedBlock.GetParameterDisplayString(i);
                        if (parameterName != XMLResourceManager.Default.GetMLString("DUAL_TIMER_OUTPUT_DURATION") && parameterName != XMLResourceManager.Default.GetMLString("RPULS_CYCLE"))
                        {
                            OFBRow_MELSECCommunication = new CompareResultRow(parameterName, secondryOperandList[i].AllocationNumber,
                                                            uplodedBlock.ListOfSecondryOperands[i].AllocationNumber);
                        }
                        else
                        {
                            OFBRow_MELSECCommunication = new CompareResultRow(parameterName, string.IsNullOrEmpty(secondryOperandList[i].AllocationNumber) ? "-" : secondryOperandList[i].AllocationNumber,
                                string.IsNullOrEmpty(uplodedBlock.ListOfSecondryOperands[i].AllocationNumber) ? "-" : uplodedBlock.ListOfSecondryOperands[i].AllocationNumber);
                        }
                        fbRow.AddChildNode(OFBRow_MELSECCommunication);
                    }
                    break;

                case FBType.STTG:
                case FBType.RCMP:
                case FBType.CMP:

                    // Comparison blocks start at operand 1, because the helper covers operand 0.
                    // An empty operand falls back to the address wired to the matching input: an
                    // empty operand 2, for example, shows the device address wired to input 2.
                    for (int i = 1; i < secondryOperandList.Count; i++)
                    {
                        OFBRow_MELSECCommunication = new CompareResultRow(uplodedBlock.GetConnectortDisplayString(i), secondryOperandList[i].AllocationNumber != string.Empty ?
                                                              secondryOperandList[i].AllocationNumber : deviceAddressesForCircuitInputConnectors[i], uplodedBlock.ListOfSecondryOperands[i].AllocationNumber
                                                              != string.Empty
                                                              ? uplodedBlock.ListOfSecondryOperands[i].AllocationNumber : deviceAddressesForPlcInputConnectors[i]);
                        fbRow.AddChildNode(OFBRow_MELSECCommunication);
                    }
                    break;

                case FBType.PULS:
                case FBType.PWM:
                case FBType.RAMP:
                case FBType.ZRN:
                case FBType.ARAMP:
                    // Pulse-output types list every secondary operand and then the full parameter
                    // list with isParameters set.
                    for (int i = 0; i < secondryOperandList.Count; i++)
                    {
                        OFBRow_MELSECCommunication = new CompareResultRow(uplodedBlock.GetParameterDisplayString(i), isCircuitNull ? secondryOperandList[i].AllocationNumber : "", isPLCNull ? uplodedBlock.ListOfSecondryOperands[i].AllocationNumber : "");
                        fbRow.AddChildNode(OFBRow_MELSECCommunication);
                    }
                    GetParameterDataForProgramComparison(uplodedBlock, fbRow, true);
                    break;

                default:
                    // Every remaining type lists all its secondary operands. The exceptions are
                    // high-speed counters, watchdog timers and alternate switches, which add no
                    // operand rows here.
                    for (int i = 0; i < secondryOperandList.Count; i++)
                    {
                        if (this.FunctionBlockType != FBType.HSC && this.FunctionBlockType != FBType.WatchdogTimer &&
                            this.FunctionBlockType != FBType.ALT)
                        {
                            OFBRow_MELSECCommunication = new CompareResultRow(uplodedBlock.GetParameterDisplayString(i), isCircuitNull ? secondryOperandList[i].AllocationNumber : "", isPLCNull ? uplodedBlock.ListOfSecondryOperands[i].AllocationNumber : "");
                            fbRow.AddChildNode(OFBRow_MELSECCommunication);
                        }
                    }
                    break;
            }


            return fbRow;
        }

        /// <summary>
        /// Localised name of a data type. Types not listed, NoDataType among them, give an empty
        /// string.
        /// </summary>
        private string GetMultilingualStringForDataType(EnumDataTypes dataType)
        {
            switch (dataType)
            {
                case EnumDataTypes.Word:
                    return XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");
                case EnumDataTypes.Double:
                    return XMLResourceManager.Default.GetMLString("DOUBLE");
                case EnumDataTypes.Integer:
                    return XMLResourceManager.Default.GetMLString("DATATYPE_INTEGER");
                case EnumDataTypes.Long:
                    return XMLResourceManager.Default.GetMLString("LONG");
                case EnumDataTypes.Float:
                    return XMLResourceManager.Default.GetMLString("FLOAT");
            }
            return "";
        }

        /// <summary>
        /// Adds the type-specific parameter rows under parentRow. Most cases ask
        /// GetParameterDataSpecificToFB for parallel lists of column names and values, first for
        /// the controller block and then for this block, and pass the lists to a grouping helper.
        /// Types without a case add nothing. isParameters matters only for pulse-output types.
        /// </summary>
        private void GetParameterDataForProgramComparison(IFunctionBlock uplodedBlock, ICompareResultRow parentRow, bool isParameters)
        {
            ICompareResultRow inputRow = null;

            string enabledString = XMLResourceManager.Default.GetMLString("IDS_ENABLED");
            string disabledString = XMLResourceManager.Default.GetMLString("IDS_DISABLED");
            string invertedLabel = XMLResourceManager.Default.GetMLString("INVERTED_0");

            List<string> uploadedCompareColumnsNames = null;
            List<string> uploadedCompareData = null;
            List<string> fbdCompareColumnsNames = null;
            List<string> fbdCompareData = null;
            string circuitInputDeviceAddress = string.Empty;
            string plcInputDeviceAddress = string.Empty;
            string enableString = string.Empty;
            string disableString = string.Empty;

            switch (this.FunctionBlockType)
            {
                case FBType.MSG:
                    // Priority is secondary operand 1. Acknowledgement comes from the message
                    // block's setting, and set-output from the inversion of output 0. The
                    // remaining columns are grouped by display coordinate.
                    inputRow = new CompareResultRow(XMLResourceManager.Default.GetMLString("PRIORITY_1").ToString(), isCircuitNull ? secondryOperandList[1].AllocationNumber : "",
                                                isPLCNull ? uplodedBlock.ListOfSecondryOperands[1].AllocationNumber : "");
                    parentRow.AddChildNode(inputRow);
                    inputRow = new CompareResultRow(XMLResourceManager.Default.GetMLString("ACKNOWLEDGMENT_1").ToString(), isCircuitNull ? ((FBMSG)this).Acknowledgement ? enabledString : disabledString : "", isPLCNull ? ((FBMSG)uplodedBlock).Acknowledgement ? enabledString : disabledString : "");
                    parentRow.AddChildNode(inputRow);
                    inputRow = new CompareResultRow(XMLResourceManager.Default.GetMLString("SET_OUTPUT_1").ToString(), isCircuitNull ? (outputConnector[0].IsInverted ? enabledString : disabledString) : "",
                                                isPLCNull ? (uplodedBlock.OutputConnectors[0].IsInverted ? enabledString : disabledString) : "");
                    parentRow.AddChildNode(inputRow);

                    GetParameterDataSpecificToFB(uplodedBlock, ref uploadedCompareColumnsNames, ref uploadedCompareData);
                    GetParameterDataSpecificToFB(this, ref fbdCompareColumnsNames, ref fbdCompareData);

                    inputRow = GetCompareResultRowDataMSG(parentRow, inputRow, uploadedCompareColumnsNames, uploadedCompareData, fbdCompareColumnsNames, fbdCompareData);
                    break;
                case FBType.DLOG:
                case FBType.DTrace:
                    GetParameterDataSpecificToFB(uplodedBlock, ref uploadedCompareColumnsNames, ref uploadedCompareData);
                    GetParameterDataSpecificToFB(this, ref fbdCompareColumnsNames, ref fbdCompareData);

                    inputRow = GetCompareResultRowDataDLOGAndTrace(parentRow, inputRow, uploadedCompareColumnsNames, uploadedCompareData, fbdCompareColumnsNames, fbdCompareData);
                    break;
                case FBType.ANALOGINPUT:
                case FBType.DTIM:
                case FBType.CalendarTimer:
                case FBType.RevisedTask:
                case FBType.StopWatch:
                case FBType.DataSearchCompare:
                case FBType.DataGeneration:
                case FBType.MailSend:
                case FBType.RPULS:
                    GetParameterDataSpecificToFB(uplodedBlock, ref uploadedCompareColumnsNames, ref uploadedCompareData);
                    GetParameterDataSpecificToFB(this, ref fbdCompareColumnsNames, ref fbdCompareData);
                    // These types are compared column by column using the drawn block's column
                    // names. Both value lists must be at least as long as the drawn name list.
                    for (int i = 0; i < fbdCompareColumnsNames.Count; i++)
                    {
                        inputRow = new CompareResultRow(fbdCompareColumnsNames[i].ToString(), isCircuitNull ? fbdCompareData[i].ToString() : "", isPLCNull ? uploadedCompareData[i].ToString() : "");
                        parentRow.AddChildNode(inputRow);
                    }
                    break;
                case FBType.WEEKTIMER:
                case FBType.YEARTIMER:
                    GetParameterDataSpecificToFB(uplodedBlock, ref uploadedCompareColumnsNames, ref uploadedCompareData);
                    GetParameterDataSpecificToFB(this, ref fbdCompareColumnsNames, ref fbdCompareData);

                    inputRow = GetCompareResultRowDataWeekYear(parentRow, inputRow, uploadedCompareColumnsNames, uploadedCompareData, fbdCompareColumnsNames, fbdCompareData);
                    break;
                case FBType.PULS:
                case FBType.PWM:
                case FBType.RAMP:
                case FBType.ZRN:
                case FBType.ARAMP:
                    // With isParameters false, only the pulse output number row is added. With it
                    // true, the full parameter list is grouped.
                    if (isParameters)
                    {
                        GetParameterDataSpecificToFB(uplodedBlock, ref uploadedCompareColumnsNames, ref uploadedCompareData);
                        GetParameterDataSpecificToFB(this, ref fbdCompareColumnsNames, ref fbdCompareData);

                        inputRow = GetCompareResultRowData(parentRow, inputRow, uploadedCompareColumnsNames, uploadedCompareData, fbdCompareColumnsNames, fbdCompareData);
                    }
                    else
                    {
                        inputRow = GetPulseOutputNumber(uplodedBlock, inputRow);
                        parentRow.AddChildNode(inputRow);
                    }
                    break;

                case FBType.STTG:
                case FBType.RCMP:
                case FBType.CMP:
                    // Builds the row for input 0 only; inputs from 1 on are added by
                    // GetProgramComparisonData. CMP also adds its first parameter column. STTG
                    // prefers secondary operand 0 to the wired address. Each of the three types
                    // sets inputRow before it is added.
                    string inputConnectorDisplayString1 = uplodedBlock.GetConnectortDisplayString(0);

                    List<string> deviceAddressesForCircuitInputConnectors1 = this.DeviceAddressComparisonValuesForInputConnectors(this);
                    List<string> deviceAddressesForPlcInputConnectors1 = this.DeviceAddressComparisonValuesForInputConnectors(uplodedBlock);

                    List<bool> invertedComparisonForCircuitInputConnectors1 = this.InvertedComparisonValuesForInputConnectors();
                    List<bool> invertedComparisonForPLCInputConnectors1 = uplodedBlock.InvertedComparisonValuesForInputConnectors();

                    if (this.FunctionBlockType == FBType.CMP)
                    {
                        GetParameterDataSpecificToFB(uplodedBlock, ref uploadedCompareColumnsNames, ref uploadedCompareData);
                        GetParameterDataSpecificToFB(this, ref fbdCompareColumnsNames, ref fbdCompareData);
                        inputRow = new CompareResultRow(fbdCompareColumnsNames[0], fbdCompareData[0], uploadedCompareData[0]);
                        parentRow.AddChildNode(inputRow);

                        inputRow = new CompareResultRow(inputConnectorDisplayString1, deviceAddressesForCircuitInputConnectors1[0], deviceAddressesForPlcInputConnectors1[0]);
                        invertedComparisonForCircuitInputConnectors1 = this.InvertedComparisonValuesForInputConnectors();
                        invertedComparisonForPLCInputConnectors1 = uplodedBlock.InvertedComparisonValuesForInputConnectors();
                        inputRow.AddChildNode(new CompareResultRow(invertedLabel, invertedComparisonForCircuitInputConnectors1[0] ? enabledString : disabledString, invertedComparisonForPLCInputConnectors1[0] ? enabledString : disabledString));
                    }

                    if (this.FunctionBlockType == FBType.STTG)
                    {
                        inputConnectorDisplayString1 = uplodedBlock.GetConnectortDisplayString(0);
                        inputRow = new CompareResultRow(inputConnectorDisplayString1, secondryOperandList[0].AllocationNumber != string.Empty ? secondryOperandList[0].AllocationNumber :
                            deviceAddressesForCircuitInputConnectors1[0], uplodedBlock.ListOfSecondryOperands[0].AllocationNumber != string.Empty ? uplodedBlock.ListOfSecondryOperands[0].AllocationNumber : deviceAddressesForPlcInputConnectors1[0]);
                        inputRow.AddChildNode(new CompareResultRow(invertedLabel, inputConnectors[0].IsInverted ? enabledString : disabledString, uplodedBlock.InputConnectors[0].IsInverted ? enabledString : disabledString));

                    }
                    if (this.FunctionBlockType == FBType.RCMP)
                    {
                        inputRow = new CompareResultRow(inputConnectorDisplayString1, deviceAddressesForCircuitInputConnectors1[0], deviceAddressesForPlcInputConnectors1[0]);
                        invertedComparisonForCircuitInputConnectors1 = this.InvertedComparisonValuesForInputConnectors();
                        invertedComparisonForPLCInputConnectors1 = uplodedBlock.InvertedComparisonValuesForInputConnectors();
                        inputRow.AddChildNode(new CompareResultRow(invertedLabel, invertedComparisonForCircuitInputConnectors1[0] ? enabledString : disabledString, invertedComparisonForPLCInputConnectors1[0] ? enabledString : disabledString));
                    }

                    parentRow.AddChildNode(inputRow);
                    break;

                case FBType.HOURMETER:
                    // The keep-output setting is shown as yes or no on each side, subject to the
                    // blanking flags.
                    enableString = XMLResourceManager.Default.GetMLString("YES_1");
                    disableString = XMLResourceManager.Default.GetMLString("NO_4");

                    inputRow = new CompareResultRow(XMLResourceManager.Default.GetMLString("KEEP_OUTPUT_0").ToString(), isCircuitNull ? ((HourMeterCounter)this).KeepSettings ? enableString : disableString : "",
                        isPLCNull ? ((HourMeterCounter)uplodedBlock).KeepSettings ? enableString : disableString : "");
                    parentRow.AddChildNode(inputRow);
                    // With the data register setting on, the preset is the single register in
                    // operand 0. Otherwise it is operands 1, 2 and 3 joined by colons, so the
                    // values "10", "20" and "30" show as "10:20:30".
                    if (((HourMeterCounter)this).DataRegisterSetting)
                    {
                        circuitInputDeviceAddress = this.secondryOperandList[0].AllocationNumber;
                    }
                    else
                    {
                        circuitInputDeviceAddress = this.secondryOperandList[1].AllocationNumber + ":" + this.secondryOperandList[2].AllocationNumber + ":" + this.secondryOperandList[3].AllocationNumber;
                    }
                    if (((HourMeterCounter)uplodedBlock).DataRegisterSetting)
                    {
                        plcInputDeviceAddress = uplodedBlock.ListOfSecondryOperands[0].AllocationNumber;
                    }
                    else
                    {
                        plcInputDeviceAddress = uplodedBlock.ListOfSecondryOperands[1].AllocationNumber + ":" + uplodedBlock.ListOfSecondryOperands[2].AllocationNumber + ":" + uplodedBlock.ListOfSecondryOperands[3].AllocationNumber;
                    }

                    inputRow = new CompareResultRow(XMLResourceManager.Default.GetMLString("PRESET_VALUE_1").ToString(), isCircuitNull ? circuitInputDeviceAddress : "",
                        isPLCNull ? plcInputDeviceAddress : "");
                    parentRow.AddChildNode(inputRow);
                    break;

                case FBType.ALT:
                    AlternateSwitch alternateSwitchInstanceOfCircuit = (AlternateSwitch)this;
                    AlternateSwitch alternateSwitchInstanceOfProject = (AlternateSwitch)uplodedBlock;

                    string resetInput = XMLResourceManager.Default.GetMLString("ALT_RESET_PRE_INPUT");
                    string setInput = XMLResourceManager.Default.GetMLString("ALT_SET_PRE_INPUT");

                    // An operation mode of 0 shows the reset label, and any other value the set
                    // label. This row ignores the blanking flags.
                    inputRow = new CompareResultRow(XMLResourceManager.Default.GetMLString("PULSST_OPEMODE"),
                                                    alternateSwitchInstanceOfCircuit.OperationMode == 0 ? resetInput : setInput,
                                                    alternateSwitchInstanceOfProject.OperationMode == 0 ? resetInput : setInput);
                    parentRow.AddChildNode(inputRow);
                    break;

                case FBType.HSC:
                    // High-speed counter columns are grouped under their group-number columns by
                    // GetCompareResultRowData.
                    GetParameterDataSpecificToFB(uplodedBlock, ref uploadedCompareColumnsNames, ref uploadedCompareData);
                    GetParameterDataSpecificToFB(this, ref fbdCompareColumnsNames, ref fbdCompareData);


                    inputRow = GetCompareResultRowData(parentRow, inputRow, uploadedCompareColumnsNames, uploadedCompareData, fbdCompareColumnsNames, fbdCompareData);


                    break;
            }
        }

        /// <summary>
        /// Shows the stored output number plus one on each side, so a stored 0 appears as 1. Each
        /// type casts both blocks to its own class. For a type outside the five handled here, the
        /// row passed in is returned unchanged.
        /// </summary>
        private ICompareResultRow GetPulseOutputNumber(IFunctionBlock uplodedBlock, ICompareResultRow inputRow)
        {
            if (this.FunctionBlockType == FBType.PULS)
            {
                SpecialFunctionBlocks.FBPulseOutput circuitInstance = (SpecialFunctionBlocks.FBPulseOutput)this;
                SpecialFunctionBlocks.FBPulseOutput plcInstance = (SpecialFunctionBlocks.FBPulseOutput)uplodedBlock;

                inputRow = new CompareResultRow(XMLResourceManager.Default.GetMLString("PULSE_OUTPUT_02"), isCircuitNull ? (circuitInstance.OutputNumber + 1).ToString() : "", isPLCNull ? (plcInstance.OutputNumber + 1).ToString() : "");
            }
            if (this.FunctionBlockType == FBType.PWM)
            {
                SpecialFunctionBlocks.FBPWM circuitInstance = (SpecialFunctionBlocks.FBPWM)this;
                SpecialFunctionBlocks.FBPWM plcInstance = (SpecialFunctionBlocks.FBPWM)uplodedBlock;
                inputRow = new CompareResultRow(XMLResourceManager.Default.GetMLString("PULSE_OUTPUT_02"), isCircuitNull ? (circuitInstance.OutputNumber + 1).ToString() : "", isPLCNull ? (plcInstance.OutputNumber + 1).ToString() : "");
            }
            if (this.FunctionBlockType == FBType.RAMP)
            {
                SpecialFunctionBlocks.FBRAMP circuitInstance = (SpecialFunctionBlocks.FBRAMP)this;
                SpecialFunctionBlocks.FBRAMP plcInstance = (SpecialFunctionBlocks.FBRAMP)uplodedBlock;
                inputRow = new CompareResultRow(XMLResourceManager.Default.GetMLString("PULSE_OUTPUT_02"), isCircuitNull ? (circuitInstance.OutputNumber + 1).ToString() : "", isPLCNull ? (plcInstance.OutputNumber + 1).ToString() : "");
            }
            if (this.FunctionBlockType == FBType.ZRN)
            {
                SpecialFunctionBlocks.FBZRN circuitInstance = (SpecialFunctionBlocks.FBZRN)this;
                SpecialFunctionBlocks.FBZRN plcInstance = (SpecialFunctionBlocks.FBZRN)uplodedBlock;
                inputRow = new CompareResultRow(XMLResourceManager.Default.GetMLString("PULSE_OUTPUT_02"), isCircuitNull ? (circuitInstance.OutputNumber + 1).ToString() : "", isPLCNull ? (plcInstance.OutputNumber + 1).ToString() : "");
            }
            if (this.FunctionBlockType == FBType.ARAMP)
            {
                SpecialFunctionBlocks.FBARAMP circuitInstance = (SpecialFunctionBlocks.FBARAMP)this;
                SpecialFunctionBlocks.FBARAMP plcInstance = (SpecialFunctionBlocks.FBARAMP)uplodedBlock;
                inputRow = new CompareResultRow(XMLResourceManager.Default.GetMLString("PULSE_OUTPUT_02"), isCircuitNull ? (circuitInstance.OutputNumber + 1).ToString() : "", isPLCNull ? (plcInstance.OutputNumber + 1).ToString() : "");
            }
            return inputRow;
        }

        /// <summary>
        /// The first three columns become flat rows. From column 3 on, a column whose name starts
        /// with the data label starts a group row under parentRow, and the columns after it become
        /// that group's children until the next data label.
        /// </summary>
        private ICompareResultRow GetCompareResultRowDataDLOGAndTrace(ICompareResultRow parentRow, ICompareResultRow inputRow, List<string> uploadedCompareColumnsNames, List<string> uploadedCompareData, List<string> fbdCompareColumnsNames, List<string> fbdCompareData)
        {
            int minimum = 0, max = 0;
            GetMinMaxValue(uploadedCompareColumnsNames, fbdCompareColumnsNames, out minimum, out max);
            ICompareResultRow temproryChildRow = new CompareResultRow();
            List<string> tempCompareColumnsNames = new List<string>();
            inputRow = CompareResult(parentRow, inputRow, uploadedCompareData, fbdCompareColumnsNames, fbdCompareData);
            // Both sides have the same number of values, so the drawn names label every row.
            if (fbdCompareData.Count == uploadedCompareData.Count)
            {
                for (int i = 3; i < fbdCompareColumnsNames.Count; i++)
                {
                    inputRow = new CompareResultRow(fbdCompareColumnsNames[i].ToString(), isCircuitNull ? fbdCompareData[i].ToString() : "", isPLCNull ? uploadedCompareData[i].ToString() : "");
                    if (!fbdCompareColumnsNames[i].ToString().StartsWith(GetCompareValeForIndentation(this.fbType)))
                    {
                        temproryChildRow.AddChildNode(inputRow);
                    }
                    else
                    {
                        temproryChildRow = inputRow;
                        if (i != 0)
                        {
                            parentRow.AddChildNode(temproryChildRow);
                        }
                    }
                }
            }
            else
            {
                // If either side has no values, nothing beyond the flat rows is added.
                if (fbdCompareData.Count == 0 || uploadedCompareData.Count == 0)
                {
                    return inputRow;
                }
                // Shared columns come first. The label is taken from whichever name list is
                // longer, and from the controller list when the lengths are equal.
                for (int i = 3; i < minimum; i++)
                {
                    inputRow = new CompareResultRow(fbdCompareColumnsNames.Count > uploadedCompareColumnsNames.Count ? fbdCompareColumnsNames[i].ToString() : uploadedCompareColumnsNames[i].ToString(), fbdCompareData.Count == 0 ? "" : fbdCompareData[i].ToString(), uploadedCompareData.Count == 0 ? "" : uploadedCompareData[i].ToString());
                    if (!(uploadedCompareColumnsNames.Count < fbdCompareData.Count ? fbdCompareColumnsNames : uploadedCompareColumnsNames)[i].ToString().StartsWith(GetCompareValeForIndentation(this.fbType)))
                    {
                        temproryChildRow.AddChildNode(inputRow);
                    }
                    else
                    {
                        temproryChildRow = inputRow;
                        if (i != 0)
                        {
                            parentRow.AddChildNode(temproryChildRow);
                        }
                    }
                }
                bool isMinFBDComapareData, isMinPLCComapareData;
                CheckMinMaxData(uploadedCompareData, fbdCompareData, minimum, out isMinFBDComapareData, out isMinPLCComapareData);
                // Next come the longer side's extra columns. The shorter value list is padded with
                // one empty string per column, so index i exists on both sides. For 5 drawn and 8
                // controller columns, the drawn list gains 3 blanks and rows 5 to 7 show empty
                // drawn values. The padding stays in the caller's list.
                for (int i = minimum; i < max; i++)
                {
                    if (isMinFBDComapareData)
                    {
                        fbdCompareData.Add("");
                    }
                    else if (isMinPLCComapareData)
                    {
                        uploadedCompareData.Add("");
                    }
                    inputRow = new CompareResultRow(fbdCompareColumnsNames.Count > uploadedCompareColumnsNames.Count ? fbdCompareColumnsNames[i].ToString() : uploadedCompareColumnsNames[i].ToString(), fbdCompareData.Count == 0 ? "" : fbdCompareData[i].ToString(), uploadedCompareData.Count == 0 ? "" : uploadedCompareData[i].ToString());
                    tempCompareColumnsNames = (uploadedCompareColumnsNames.Count < fbdCompareData.Count ? fbdCompareColumnsNames : uploadedCompareColumnsNames);
                    if (!tempCompareColumnsNames[i].ToString().StartsWith(GetCompareValeForIndentation(this.fbType)))
                    {
                        temproryChildRow.AddChildNode(inputRow);
                    }
                    else if (tempCompareColumnsNames[i].ToString().StartsWith(GetCompareValeForIndentation(this.fbType)))
                    {

                        // In this loop a group row is added to parentRow only when the next group
                        // starts, and the last group is added after the loop.
                        if (i != minimum)
                        {
                            parentRow.AddChildNode(temproryChildRow);
                        }
                        temproryChildRow = inputRow;
                    }

                }
                parentRow.AddChildNode(temproryChildRow);
            }
            return inputRow;
        }
        /// <summary>
        /// Adds the first three columns as flat rows and returns the last row added. The drawn name
        /// list and both value lists must hold at least three entries.
        /// </summary>
        private ICompareResultRow CompareResult(ICompareResultRow parentRow, ICompareResultRow inputRow, List<string> uploadedCompareData, List<string> fbdCompareColumnsNames, List<string> fbdCompareData)
        {
            for (int i = 0; i < 3; i++)
            {
                inputRow = new CompareResultRow(fbdCompareColumnsNames[i].ToString(), isCircuitNull ? fbdCompareData[i].ToString() : "", isPLCNull ? uploadedCompareData[i].ToString() : "");
                parentRow.AddChildNode(inputRow);
            }
            return inputRow;
        }

        /// <summary>
        /// Walks both coordinate maps by position, up to the larger count. A coordinate present on
        /// both sides is matched by key even when its position differs, and removeKeys stops a
        /// coordinate from being listed twice. Each coordinate row compares its first setting and
        /// lists the remaining settings only when those first values are equal. A coordinate found
        /// on one side only gets rows with the other column empty. Returns parentRow.
        /// </summary>
        private ICompareResultRow GetCompareResultRowDataMSG(ICompareResultRow parentRow, ICompareResultRow inputRow, List<string> uploadedCompareColumnsNames, List<string> uploadedCompareData, List<string> fbdCompareColumnsNames, List<string> fbdCompareData)
        {
            bool isEqual = false;
            int minimum = 0, max = 0;
            GetMinMaxValue(uploadedCompareColumnsNames, fbdCompareColumnsNames, out minimum, out max);
            ICompareResultRow temproryChildRow = new CompareResultRow();
            List<string> tempCompareColumnsNames = new List<string>();

            isEqual = GetMSGData(uploadedCompareColumnsNames, uploadedCompareData, fbdCompareColumnsNames, fbdCompareData, isEqual);

            Dictionary<string, Dictionary<string, string>> msgListDataUpload = GetMSGListDataCoordinateWise(uploadedCompareColumnsNames, uploadedCompareData);
            Dictionary<string, Dictionary<string, string>> msgListDataFBD = GetMSGListDataCoordinateWise(fbdCompareColumnsNames, fbdCompareData);

            List<string> removeKeys = new List<string>();

            int count = msgListDataUpload.Count >= msgListDataFBD.Count ? msgListDataUpload.Count : msgListDataFBD.Count;
            for (int i = 0; i < count; i++)
            {
                string fbdKey = string.Empty;
                string uploadKey = string.Empty;
                if (msgListDataFBD.Keys.Count > i)
                {
                    fbdKey = msgListDataFBD.Keys.ElementAt(i);
                }

                if (msgListDataUpload.Keys.Count > i)
                {
                    uploadKey = msgListDataUpload.Keys.ElementAt(i);
                }

                // Same coordinate at the same position: both sides are paired directly.
                if (fbdKey == uploadKey)
                {
                    if (!removeKeys.Contains(fbdKey))
                    {
                        inputRow = new CompareResultRow(XMLResourceManager.Default.GetMLString("SET_COORDINATE_1"), fbdKey, uploadKey);
                        parentRow.AddChildNode(inputRow);
                        Dictionary<string, string> fbdData = msgListDataFBD.Values.ElementAt(i);
                        Dictionary<string, string> uploadedData = msgListDataUpload.Values.ElementAt(i);

                        CompareResultRow oCompareFB = new CompareResultRow(fbdData.Keys.ElementAt(0), fbdData.Values.ElementAt(0), uploadedData.Values.ElementAt(0));
                        inputRow.AddChildNode(oCompareFB);

                        if (fbdData.Values.ElementAt(0) == uploadedData.Values.ElementAt(0))
                        {
                            for (int j = 1; j < fbdData.Values.Count; j++)
                            {
                                oCompareFB = new CompareResultRow(fbdData.Keys.ElementAt(j), fbdData.Values.ElementAt(j), uploadedData.Values.ElementAt(j));
                                inputRow.AddChildNode(oCompareFB);
                            }
                        }
                        removeKeys.Add(fbdKey);
                    }
                }
                else
                {
                    // The keys differ at this position. The drawn key is handled first, then the
                    // controller key; each is either matched by key on the other side or listed
                    // alone. Example: drawn order [A, B] and controller order [B, A]. At i 0, A
                    // and B are both found on the other side and paired. At i 1, both keys are
                    // already in removeKeys and nothing is added.
                    if (!string.Empty.Equals(fbdKey))
                    {
                        if (msgListDataUpload.Keys.Contains(fbdKey) && !removeKeys.Contains(fbdKey))
                        {
                            Dictionary<string, string> fbdData = msgListDataFBD.Values.ElementAt(i);
                            inputRow = new CompareResultRow(XMLResourceManager.Default.GetMLString("SET_COORDINATE_1"), fbdKey, fbdKey);
                            parentRow.AddChildNode(inputRow);
                            Dictionary<string, string> uploadedData = msgListDataUpload.Where(p => p.Key == fbdKey).Select(result => result.Value).First();

                            CompareResultRow oCompareFB = new CompareResultRow(fbdData.Keys.ElementAt(0), fbdData.Values.ElementAt(0), uploadedData.Values.ElementAt(0));
                            inputRow.AddChildNode(oCompareFB);

                            if (fbdData.Values.ElementAt(0) == uploadedData.Values.ElementAt(0))
                            {
                                for (int j = 1; j < fbdData.Values.Count; j++)
                                {
                                    oCompareFB = new CompareResultRow(fbdData.Keys.ElementAt(j), fbdData.Values.ElementAt(j), uploadedData.Values.ElementAt(j));
                                    inputRow.AddChildNode(oCompareFB);
                                }
                            }
                            removeKeys.Add(fbdKey);
                        }
                        else if (!removeKeys.Contains(fbdKey))
                        {
                            inputRow = new CompareResultRow(XMLResourceManager.Default.GetMLString("SET_COORDINATE_1"), fbdKey, "");
                            parentRow.AddChildNode(inputRow);
                            Dictionary<string, string> fbdData = msgListDataFBD.Values.ElementAt(i);

                            CompareResultRow oCompareFB = new CompareResultRow(fbdData.Keys.ElementAt(0), fbdData.Values.ElementAt(0), "");
                            inputRow.AddChildNode(oCompareFB);

                            for (int j = 1; j < fbdData.Values.Count; j++)
                            {
                                oCompareFB = new CompareResultRow(fbdData.Keys.ElementAt(j), fbdData.Values.ElementAt(j), "");
                                inputRow.AddChildNode(oCompareFB);
                            }
                            removeKeys.Add(fbdKey);
                        }
                    }

                    if (!string.Empty.Equals(uploadKey))
                    {
                        if (msgListDataFBD.Keys.Contains(uploadKey) && !removeKeys.Contains(uploadKey))
                        {
                            // Here the controller entry is found by position and the drawn entry
                            // by key. The drawn values go in the drawn-program column and the
                            // controller values in the controller column.
                            Dictionary<string, string> uploadedData = msgListDataUpload.Values.ElementAt(i);
                            inputRow = new CompareResultRow(XMLResourceManager.Default.GetMLString("SET_COORDINATE_1"), uploadKey, uploadKey);
                            parentRow.AddChildNode(inputRow);
                            Dictionary<string, string> fbdData = msgListDataFBD.Where(p => p.Key == uploadKey).Select(result => result.Value).First();

                            CompareResultRow oCompareFB = new CompareResultRow(fbdData.Keys.ElementAt(0), fbdData.Values.ElementAt(0), uploadedData.Values.ElementAt(0));
                            inputRow.AddChildNode(oCompareFB);

                            if (fbdData.Values.ElementAt(0) == uploadedData.Values.ElementAt(0))
                            {
                                for (int j = 1; j < fbdData.Values.Count; j++)
                                {
                                    oCompareFB = new CompareResultRow(fbdData.Keys.ElementAt(j), fbdData.Values.ElementAt(j), uploadedData.Values.ElementAt(j));
                                    inputRow.AddChildNode(oCompareFB);
                                }
                            }
                            removeKeys.Add(uploadKey);
                        }
                        else if (!removeKeys.Contains(uploadKey))
                        {
                            inputRow = new CompareResultRow(XMLResourceManager.Default.GetMLString("SET_COORDINATE_1"), "", uploadKey);
                            parentRow.AddChildNode(inputRow);
                            Dictionary<string, string> fbdData = msgListDataUpload.Values.ElementAt(i);

                            CompareResultRow oCompareFB = new CompareResultRow(fbdData.Keys.ElementAt(0), "", fbdData.Values.ElementAt(0));
                            inputRow.AddChildNode(oCompareFB);

                            for (int j = 1; j < fbdData.Values.Count; j++)
                            {
                                oCompareFB = new CompareResultRow(fbdData.Keys.ElementAt(j), "", fbdData.Values.ElementAt(j));
                                inputRow.AddChildNode(oCompareFB);
                            }
                            removeKeys.Add(uploadKey);
                        }
                    }
                }

            }

            return parentRow;
        }

        private void FillMSGData(ref Dictionary<string, Dictionary<string, string>> lstDataFBD, ref Dictionary<string, Dictionary<string, string>> lstDataPLC)
        {
            var fbdData = lstDataFBD;
            var plcData = lstDataPLC;

            foreach (var keyCheck in plcData.Where(c => !fbdData.Any(f => f.Key == c.Key)))
            {
                fbdData.Add(keyCheck.Key, keyCheck.Value);
            }

            foreach (var keyCheck in fbdData.Where(c => !plcData.Any(f => f.Key == c.Key)))
            {
                plcData.Add(keyCheck.Key, keyCheck.Value);
            }
        }

        /// <summary>
        /// Maps each coordinate value to the value in the column after it, on both sides. Returns
        /// true only when both maps have the same size and every drawn coordinate has the same
        /// following value on the controller side. For drawn {c1: 5, c2: 7} against controller {c1:
        /// 5, c2: 8}, one of two keys matches, so the result is false. A repeated coordinate value
        /// makes Dictionary.Add throw.
        /// </summary>
        private static bool GetMSGData(List<string> uploadedCompareColumnsNames, List<string> uploadedCompareData, List<string> fbdCompareColumnsNames, List<string> fbdCompareData, bool isEqual)
        {
            Dictionary<string, string> uploadlstMSGData = new Dictionary<string, string>();
            Dictionary<string, string> fbdlstMSGData = new Dictionary<string, string>();

            for (int i = 0; i < uploadedCompareColumnsNames.Count; i++)
            {
                if (uploadedCompareColumnsNames[i].Contains(XMLResourceManager.Default.GetMLString("SET_COORDINATE_1")))
                {
                    uploadlstMSGData.Add(uploadedCompareData[i], uploadedCompareData[i + 1]);
                }
            }

            for (int i = 0; i < fbdCompareColumnsNames.Count; i++)
            {
                if (fbdCompareColumnsNames[i].Contains(XMLResourceManager.Default.GetMLString("SET_COORDINATE_1")))
                {
                    fbdlstMSGData.Add(fbdCompareData[i], fbdCompareData[i + 1]);
                }
            }

            fbdlstMSGData.All(x => uploadlstMSGData.Any(y => x.Value == y.Value));
            int length = fbdlstMSGData.Keys.Where(k => uploadlstMSGData.ContainsKey(k) && uploadlstMSGData[k] == fbdlstMSGData[k]).Count();
            int count = uploadlstMSGData.Count != fbdlstMSGData.Count ? 0 : uploadlstMSGData.Count;
            if (count == length)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Splits the columns into groups keyed by each coordinate column's value, each group
        /// holding the columns up to the next coordinate column. Names [X, Coord, A, B, Coord, C]
        /// with values [x, c1, a, b, c2, c] give {c1: {A: a, B: b}, c2: {C: c}}; X, which comes
        /// before any coordinate, is dropped. A repeated coordinate, or a repeated column name
        /// within one group, makes Add throw.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> GetMSGListDataCoordinateWise(List<string> CompareColumnsNames, List<string> CompareData)
        {
            Dictionary<string, Dictionary<string, string>> lstData = new Dictionary<string, Dictionary<string, string>>();

            Dictionary<string, string> lstDataItem = new Dictionary<string, string>();
            int startcounter = 0;
            for (int i = 0; i < CompareColumnsNames.Count;)
            {
                lstDataItem = new Dictionary<string, string>();
                if (CompareColumnsNames[i].Contains(XMLResourceManager.Default.GetMLString("SET_COORDINATE_1")))
                {
                    for (startcounter = i + 1; startcounter < CompareColumnsNames.Count; startcounter++)
                    {
                        if (CompareColumnsNames[startcounter].Contains(XMLResourceManager.Default.GetMLString("SET_COORDINATE_1")))
                        {
                            break;
                        }
                        lstDataItem.Add(CompareColumnsNames[startcounter], CompareData[startcounter]);
                    }
                    lstData.Add(CompareData[i], lstDataItem);
                    // Jumps to the next coordinate column, or to the end, so the columns the inner
                    // loop already took are not visited again.
                    i = startcounter;
                }
                else
                {
                    i++;
                }
            }

            return lstData;
        }


        /// <summary>
        /// Used for pulse-output and high-speed counter parameters. A header column either equals
        /// the type's grouping label or starts with the step label; it starts a group row under
        /// parentRow, and ordinary columns become children of the current group. Returns parentRow.
        /// </summary>
        private ICompareResultRow GetCompareResultRowData(ICompareResultRow parentRow, ICompareResultRow inputRow, List<string> uploadedCompareColumnsNames, List<string> uploadedCompareData, List<string> fbdCompareColumnsNames, List<string> fbdCompareData)
        {
            int minimum = 0, max = 0;
            GetMinMaxValue(uploadedCompareColumnsNames, fbdCompareColumnsNames, out minimum, out max);
            ICompareResultRow temproryChildRow = new CompareResultRow();
            List<string> tempCompareColumnsNames = new List<string>();
            if (fbdCompareData.Count == uploadedCompareData.Count)
            {
                for (int i = 0; i < fbdCompareColumnsNames.Count; i++)
                {
                    inputRow = new CompareResultRow(fbdCompareColumnsNames[i].ToString(), isCircuitNull ? fbdCompareData[i].ToString() : "", isPLCNull ? uploadedCompareData[i].ToString() : "");
                    // Names that start with the step label followed by a space are headers. Each
                    // header closes the previous group by adding it to parentRow, except at column
                    // 0, where no group is open yet.
                    if (fbdCompareColumnsNames[i].ToString() != GetCompareValeForIndentation(this.fbType) && !fbdCompareColumnsNames[i].ToString().StartsWith(XMLResourceManager.Default.GetMLString("ARAMP_STEP") + " "))
                    {
                        temproryChildRow.AddChildNode(inputRow);
                    }
                    else if (fbdCompareColumnsNames[i].ToString().StartsWith(XMLResourceManager.Default.GetMLString("ARAMP_STEP")))
                    {
                        parentRow.AddChildNode(temproryChildRow);
                        temproryChildRow = inputRow;
                    }
                    else
                    {
                        if (i != 0)
                        {
                            parentRow.AddChildNode(temproryChildRow);
                        }
                        temproryChildRow = inputRow;
                    }
                }
                parentRow.AddChildNode(temproryChildRow);
            }
            else
            {
                // If either side has no values, nothing is added.
                if (fbdCompareData.Count == 0 || uploadedCompareData.Count == 0)
                {
                    return parentRow;
                }
                for (int i = 0; i < minimum; i++)
                {
                    inputRow = new CompareResultRow(fbdCompareColumnsNames.Count > uploadedCompareColumnsNames.Count ? fbdCompareColumnsNames[i].ToString() : uploadedCompareColumnsNames[i].ToString(), fbdCompareData.Count == 0 ? "" : fbdCompareData[i].ToString(), uploadedCompareData.Count == 0 ? "" : uploadedCompareData[i].ToString());
                    tempCompareColumnsNames = (uploadedCompareColumnsNames.Count < fbdCompareData.Count ? fbdCompareColumnsNames : uploadedCompareColumnsNames);
                    if (tempCompareColumnsNames[i].ToString() != GetCompareValeForIndentation(this.fbType) && !fbdCompareColumnsNames[i].ToString().StartsWith(XMLResourceManager.Default.GetMLString("ARAMP_STEP") + " "))
                    {
                        temproryChildRow.AddChildNode(inputRow);
                    }
                    else
                    {
                        if (fbdCompareColumnsNames[i].ToString().StartsWith(XMLResourceManager.Default.GetMLString("ARAMP_STEP")))
                        {
                            parentRow.AddChildNode(temproryChildRow);
                            temproryChildRow = inputRow;
                        }
                        temproryChildRow = inputRow;
                    }
                }
                // In the shared-column part of this path, an ARAMP block does not add its open
                // group here.
                if (this.fbType != FBType.ARAMP)
                {
                    parentRow.AddChildNode(temproryChildRow);
                }
                bool isMaxFBDCompareData, isMaxPLCCompareData;
                CheckMinMaxData(uploadedCompareData, fbdCompareData, minimum, out isMaxFBDCompareData, out isMaxPLCCompareData);
                // Pads the shorter value list with empty strings for the extra columns, as in the
                // data log helper, and starts a new group at each step header.
                for (int i = minimum; i < max; i++)
                {
                    if (isMaxFBDCompareData)
                    {
                        fbdCompareData.Add("");
                    }
                    else if (isMaxPLCCompareData)
                    {
                        uploadedCompareData.Add("");
                    }

                    inputRow = new CompareResultRow(fbdCompareColumnsNames.Count > uploadedCompareColumnsNames.Count ? fbdCompareColumnsNames[i].ToString() : uploadedCompareColumnsNames[i].ToString(), fbdCompareData.Count == 0 ? "" : fbdCompareData[i].ToString(), uploadedCompareData.Count == 0 ? "" : uploadedCompareData[i].ToString());
                    tempCompareColumnsNames = (uploadedCompareColumnsNames.Count < fbdCompareData.Count ? fbdCompareColumnsNames : uploadedCompareColumnsNames);
                    if (tempCompareColumnsNames[i].ToString() != GetCompareValeForIndentation(this.fbType) && !tempCompareColumnsNames[i].ToString().StartsWith(XMLResourceManager.Default.GetMLString("ARAMP_STEP") + " "))
                    {
                        temproryChildRow.AddChildNode(inputRow);
                    }
                    else
                    {
                        if (tempCompareColumnsNames[i].ToString().StartsWith(XMLResourceManager.Default.GetMLString("ARAMP_STEP")))
                        {
                            parentRow.AddChildNode(temproryChildRow);
                            temproryChildRow = inputRow;
                        }
                    }
                }
                parentRow.AddChildNode(temproryChildRow);
            }
            return parentRow;
        }

        /// <summary>
        /// minimum and max come from the name lists, not from the value lists.
        /// </summary>
        private static void GetMinMaxValue(List<string> uploadedCompareColumnsNames, List<string> fbdCompareColumnsNames, out int minimum, out int max)
        {
            minimum = Math.Min(fbdCompareColumnsNames.Count, uploadedCompareColumnsNames.Count);
            max = Math.Max(fbdCompareColumnsNames.Count, uploadedCompareColumnsNames.Count);
        }

        /// <summary>
        /// Label of the columns that start a group: group number for high-speed counters, data for
        /// data log and trace, data settings for the pulse-output types, and coordinate for
        /// messages. Any other type gets an empty string.
        /// </summary>
        private string GetCompareValeForIndentation(FBType fbType)
        {
            string str = string.Empty;
            switch (fbType)
            {
                case FBType.HSC:
                    str = XMLResourceManager.Default.GetMLString("GROUP_NUMBER");
                    break;
                case FBType.DLOG:
                case FBType.DTrace:
                    str = XMLResourceManager.Default.GetMLString("DATA_0");
                    break;
                case FBType.PULS:
                case FBType.PWM:
                case FBType.RAMP:
                case FBType.ZRN:
                case FBType.ARAMP:
                    str = XMLResourceManager.Default.GetMLString("DATA_SETTINGS_01");
                    break;
                case FBType.MSG:
                    str = XMLResourceManager.Default.GetMLString("SET_COORDINATE_1");
                    break;
            }
            return str;
        }
        /// <summary>
        /// After the three flat rows, the columns form a three-level tree: tab rows under
        /// parentRow, setting sub-groups under each tab, and the remaining columns under a
        /// sub-group. A sub-group is attached to its tab only when it holds exactly itr rows, 2 for
        /// year timers and 3 for week timers. Week timers also attach their yearly and monthly
        /// columns straight to the current tab.
        /// </summary>
        private ICompareResultRow GetCompareResultRowDataWeekYear(ICompareResultRow parentRow, ICompareResultRow inputRow, List<string> uploadedCompareColumnsNames, List<string> uploadedCompareData, List<string> fbdCompareColumnsNames, List<string> fbdCompareData)
        {
            int minimum = 0, max = 0;
            GetMinMaxValue(uploadedCompareColumnsNames, fbdCompareColumnsNames, out minimum, out max);
            ICompareResultRow weekYearTemproraryChildRow = new CompareResultRow();
            ICompareResultRow weekYearTemproraryParentChildRow = new CompareResultRow();
            List<string> tempCompareColumnsNames = new List<string>();
            inputRow = CompareResult(parentRow, inputRow, uploadedCompareData, fbdCompareColumnsNames, fbdCompareData);

            int itr = this.fbType == FBType.YEARTIMER ? 2 : 3;
            int tabNumber = 1;

            if (fbdCompareData.Count == uploadedCompareData.Count)
            {
                if (this.fbType == FBType.WEEKTIMER)
                {
                    for (int i = 3; i < fbdCompareColumnsNames.Count; i++)
                    {
                        inputRow = new CompareResultRow(fbdCompareColumnsNames[i].ToString(), isCircuitNull ? fbdCompareData[i].ToString() : "", isPLCNull ? uploadedCompareData[i].ToString() : "");
                        if ((fbdCompareColumnsNames[i].ToString() == XMLResourceManager.Default.GetMLString("YEARLY_0")) || (fbdCompareColumnsNames[i].ToString() == XMLResourceManager.Default.GetMLString("MONTHLY_0")))
                        {
                            weekYearTemproraryChildRow.AddChildNode(inputRow);
                        }
                        else
                        {
                            GetYearData(parentRow, inputRow, ref weekYearTemproraryChildRow, ref weekYearTemproraryParentChildRow, fbdCompareColumnsNames, ref tabNumber, i);
                        }
                    }
                }
                else
                {
                    for (int i = 3; i < fbdCompareColumnsNames.Count; i++)
                    {
                        inputRow = new CompareResultRow(fbdCompareColumnsNames[i].ToString(), isCircuitNull ? fbdCompareData[i].ToString() : "", isPLCNull ? uploadedCompareData[i].ToString() : "");
                        GetYearData(parentRow, inputRow, ref weekYearTemproraryChildRow, ref weekYearTemproraryParentChildRow, fbdCompareColumnsNames, ref tabNumber, i);
                    }
                }

                // Closes the last tab after the loop. It is added to parentRow only when its last
                // sub-group holds itr rows.
                if (weekYearTemproraryParentChildRow.ChildRows.Count == itr)
                {
                    weekYearTemproraryChildRow.AddChildNode(weekYearTemproraryParentChildRow);
                    weekYearTemproraryParentChildRow = new CompareResultRow();
                    parentRow.AddChildNode(weekYearTemproraryChildRow);
                }
            }
            else
            {
                // If either side has no values, only the three flat rows are kept.
                if (fbdCompareData.Count == 0 || uploadedCompareData.Count == 0)
                {
                    return inputRow;
                }
                // In this path the label list is whichever side is longer, and the shorter value
                // list is padded with empty strings for the extra columns.
                for (int i = 3; i < minimum; i++)
                {
                    inputRow = new CompareResultRow(fbdCompareColumnsNames.Count > uploadedCompareColumnsNames.Count ? fbdCompareColumnsNames[i].ToString() : uploadedCompareColumnsNames[i].ToString(), fbdCompareData.Count == 0 ? "" : fbdCompareData[i].ToString(), uploadedCompareData.Count == 0 ? "" : uploadedCompareData[i].ToString());
                    tempCompareColumnsNames = (uploadedCompareColumnsNames.Count < fbdCompareData.Count ? fbdCompareColumnsNames : uploadedCompareColumnsNames);
                    if (this.fbType == FBType.WEEKTIMER)
                    {
                        if ((tempCompareColumnsNames[i].ToString() == XMLResourceManager.Default.GetMLString("YEARLY_0")) || (tempCompareColumnsNames[i].ToString() == XMLResourceManager.Default.GetMLString("MONTHLY_0")))
                        {
                            weekYearTemproraryChildRow.AddChildNode(inputRow);
                        }
                        else
                        {
                            GetYearData(parentRow, inputRow, ref weekYearTemproraryChildRow, ref weekYearTemproraryParentChildRow, tempCompareColumnsNames, ref tabNumber, i);
                        }
                    }
                    if (this.fbType == FBType.YEARTIMER)
                    {
                        GetYearData(parentRow, inputRow, ref weekYearTemproraryChildRow, ref weekYearTemproraryParentChildRow, tempCompareColumnsNames, ref tabNumber, i);
                    }
                }
                bool isMinFBDComapareData, isMinPLCComapareData;
                CheckMinMaxData(uploadedCompareData, fbdCompareData, minimum, out isMinFBDComapareData, out isMinPLCComapareData);
                for (int i = minimum; i < max; i++)
                {
                    if (isMinFBDComapareData)
                    {
                        fbdCompareData.Add("");
                    }
                    else if (isMinPLCComapareData)
                    {
                        uploadedCompareData.Add("");
                    }
                    inputRow = new CompareResultRow(fbdCompareColumnsNames.Count > uploadedCompareColumnsNames.Count ? fbdCompareColumnsNames[i].ToString() : uploadedCompareColumnsNames[i].ToString(), fbdCompareData.Count == 0 ? "" : fbdCompareData[i].ToString(), uploadedCompareData.Count == 0 ? "" : uploadedCompareData[i].ToString());
                    tempCompareColumnsNames = (uploadedCompareColumnsNames.Count < fbdCompareData.Count ? fbdCompareColumnsNames : uploadedCompareColumnsNames);
                    if (this.fbType == FBType.WEEKTIMER)
                    {
                        if ((tempCompareColumnsNames[i].ToString() == XMLResourceManager.Default.GetMLString("YEARLY_0")) || (tempCompareColumnsNames[i].ToString() == XMLResourceManager.Default.GetMLString("MONTHLY_0")))
                        {
                            weekYearTemproraryChildRow.AddChildNode(inputRow);
                        }
                        else
                        {
                            GetYearData(parentRow, inputRow, ref weekYearTemproraryChildRow, ref weekYearTemproraryParentChildRow, tempCompareColumnsNames, ref tabNumber, i);
                        }
                    }
                    else if (this.fbType == FBType.YEARTIMER)
                    {
                        GetYearData(parentRow, inputRow, ref weekYearTemproraryChildRow, ref weekYearTemproraryParentChildRow, tempCompareColumnsNames, ref tabNumber, i);
                    }
                }
                if (weekYearTemproraryParentChildRow.ChildRows.Count == itr)
                {
                    weekYearTemproraryChildRow.AddChildNode(weekYearTemproraryParentChildRow);
                    weekYearTemproraryParentChildRow = new CompareResultRow();
                    parentRow.AddChildNode(weekYearTemproraryChildRow);
                }
            }
            return inputRow;
        }

        /// <summary>
        /// Sorts one week or year-month column. A column named by the numbered tab label for tabNumber
        /// starts a new tab group and closes the previous one. An on/off setting header starts a
        /// sub-group. Any other column joins the current sub-group.
        /// </summary>
        private void GetYearData(ICompareResultRow parentRow, ICompareResultRow inputRow, ref ICompareResultRow childRow, ref ICompareResultRow parentChildRow, List<string> tempCompareColumnsNames, ref int tabNumber, int j)
        {
            // tabNumber only matches the next expected tab label, so a tab label out of order
            // falls into the last branch as an ordinary column. For example, with tabNumber 2 a
            // column equal to the tab label formatted with 2 starts tab 2, and tabNumber becomes
            // 3.
            int itr = this.fbType == FBType.YEARTIMER ? 2 : 3;
            if (tempCompareColumnsNames[j].ToString() != XMLResourceManager.Default.GetMLString("SET_ON_SETTINGS_1")
                && tempCompareColumnsNames[j].ToString() != XMLResourceManager.Default.GetMLString("SET_OFF_SETTINGS_1")
                && tempCompareColumnsNames[j].ToString() == string.Format(XMLResourceManager.Default.GetMLString("PARAMETER_TABS_01"), tabNumber))
            {
                // The first tab has no earlier tab to close, so its row simply becomes the current
                // tab.
                if (tabNumber == 1)
                {
                    childRow = inputRow;
                }
                else
                {
                    // Before the old tab is left, its open sub-group is attached if it is
                    // complete. The finished tab is then added to parentRow.
                    if (parentChildRow.ChildRows.Count == itr)
                    {
                        childRow.AddChildNode(parentChildRow);
                        parentChildRow = new CompareResultRow();
                    }
                    parentRow.AddChildNode(childRow);
                    childRow = inputRow;
                }
                tabNumber++;
            }
            else if (tempCompareColumnsNames[j].ToString() == XMLResourceManager.Default.GetMLString("SET_ON_SETTINGS_1")
                || tempCompareColumnsNames[j].ToString() == XMLResourceManager.Default.GetMLString("SET_OFF_SETTINGS_1"))
            {
                if (parentChildRow.ChildRows.Count == itr)
                {
                    childRow.AddChildNode(parentChildRow);
                    parentChildRow = new CompareResultRow();
                }
                // The on/off header row itself becomes the new sub-group, so the columns that
                // follow become its children.
                parentChildRow = inputRow;
            }
            else
            {
                // Ordinary columns always join the current sub-group, even one that has not yet
                // been attached.
                parentChildRow.AddChildNode(inputRow);
            }
        }

        /// <summary>
        /// Flags which value list has exactly minimum entries, that is, which list needs padding.
        /// minimum comes from the name lists, so this assumes each side's name and value lists have
        /// the same length. The callers pad the drawn list when both flags are set.
        /// </summary>
        private static void CheckMinMaxData(List<string> uploadedCompareData, List<string> fbdCompareData, int minimum, out bool isMinFBDComapareData, out bool isMinPLCComapareData)
        {
            isMinFBDComapareData = fbdCompareData.Count == minimum;
            isMinPLCComapareData = uploadedCompareData.Count == minimum;

        }

        private static void AddData(ICompareResultRow parentRow, ICompareResultRow inputRow, List<string> fbdCompareColumnsNames, ref ICompareResultRow childRow, ref int tabNumber, int i)
        {
            childRow = inputRow;
            parentRow.AddChildNode(childRow);

            if (fbdCompareColumnsNames[i].ToString() != XMLResourceManager.Default.GetMLString("SET_ON_SETTINGS_1") &&
               fbdCompareColumnsNames[i].ToString() != XMLResourceManager.Default.GetMLString("SET_OFF_SETTINGS_1") &&
                fbdCompareColumnsNames[i].ToString() == string.Format(XMLResourceManager.Default.GetMLString("PARAMETER_TABS_01"), tabNumber))
            {
                tabNumber++;
            }
        }

        /// <summary>
        /// Leaves both lists untouched. Types that reach the list-based comparison cases override
        /// it to fill a name list and a value list of equal length. It is always called on the
        /// drawn block, with the block to read passed as the argument, so overrides must read from
        /// functionBlock rather than from this.
        /// </summary>
        public virtual void GetParameterDataSpecificToFB(IFunctionBlock functionBlock, ref List<string> compareColumnsNames, ref List<string> compareData)
        {
        }

        /// <summary>
        /// Labels the secondary-operand rows in the comparison and is called on the controller
        /// block. The base version returns an empty label.
        /// </summary>
        public virtual string GetParameterDisplayString(int index)
        {
            return "";
        }

        public virtual List<string> DeviceAddressComparisonValuesForInputConnectors(IFunctionBlock functionBlock)
        {
            // One entry per connector, in array order, so the list can be indexed by connector
            // number.
            List<string> deviceAddressList = new List<string>();

            foreach (IFBConnector inputConnector in functionBlock.InputConnectors)
            {
                // Uses the block at the other end of the wire, so the address is that of the
                // source block, not of this block.
                IFunctionBlock connectedFunctionBlock = inputConnector.ConnectedFunctionBlock();
                if (connectedFunctionBlock != null)
                {
                    deviceAddressList.Add(connectedFunctionBlock.GetDeviceAddress());
                }
                else
                {
                    deviceAddressList.Add(string.Empty);
                }
            }

            return deviceAddressList;
        }

        public virtual List<string> DeviceAddressComparisonValuesForOutputConnectors(IFunctionBlock functionBlock)
        {
            List<string> deviceAddressList = new List<string>();

            foreach (IFBConnector outputConnector in functionBlock.OutputConnectors)
            {
                IFunctionBlock connectedFunctionBlock = outputConnector.ConnectedFunctionBlock();
                if (connectedFunctionBlock != null)
                {
                    deviceAddressList.Add(connectedFunctionBlock.GetDeviceAddress());
                }
                else
                {
                    deviceAddressList.Add(string.Empty);
                }
            }

            return deviceAddressList;
        }

        /// <summary>
        /// One flag per input connector, in array order. GetProgramComparisonData indexes it by
        /// connector number.
        /// </summary>
        public virtual List<bool> InvertedComparisonValuesForInputConnectors()
        {
            List<bool> invertedConnectors = new List<bool>();
            foreach (IFBConnector inputConnector in InputConnectors)
            {
                invertedConnectors.Add(inputConnector.IsInverted);
            }

            return invertedConnectors;
        }

        public virtual List<bool> InvertedComparisonValuesForOutputConnectors()
        {
            // One flag per output connector, in array order.
            List<bool> invertedConnectors = new List<bool>();
            foreach (IFBConnector outputConnector in OutputConnectors)
            {
                invertedConnectors.Add(outputConnector.IsInverted);
            }

            return invertedConnectors;
        }

        public virtual string GetConnectortDisplayString(int connectorNumber)
        {
            // Resource key INPUT_n with n one-based: connector 0 looks up INPUT_1.
            string displayString = string.Empty;

            displayString = string.Format("INPUT_{0}", (int)connectorNumber + 1);

            displayString = XMLResourceManager.Default.GetMLString(displayString);

            return displayString;
        }

        public virtual string GetOutputConnectortDisplayString(int connectorNumber)
        {
            // The base version gives every output the same set-output label.
            return XMLResourceManager.Default.GetMLString("SET_OUTPUT_1");
        }

        /// <summary>
        /// Secondry Operand List
        /// </summary>
        public List<OperandStruct> ListOfSecondryOperands
        {
            get { return secondryOperandList; }
            set { secondryOperandList = value; }
        }
        //temp changes for speedy
        public List<string> CommunicationData
        {
            get { return communicationdata; }
            set { communicationdata = value; }
        }

        /// <summary>
        /// The script text the block runs; FBSCRIPT fills it from its script.
        /// </summary>
        public RungProcessingScript RungProcessingScript
        {
            get { return rungProcessingScript; }
        }

        /// <summary>
        /// Writes the allocation text of an existing operand and classifies it. An empty list makes
        /// this a no-op, but a non-empty list must contain operandIndex. For example, "" becomes
        /// EmptyField, a constant becomes ConstantType, and anything else becomes
        /// AllocationNumberType.
        /// </summary>
        public void SetOperandStructValue(int operandIndex, string value)
        {
            if (secondryOperandList.Count == 0)
            {
                return;
            }
            secondryOperandList[operandIndex].AllocationNumber = value;

            // Don't set operand field type if it was already set i.e. while reading XCL
            if (secondryOperandList[operandIndex].EnumOperandFieldType != EnumOperandFieldType.SIMULATION_TEXT_120X40)
            {
                if (string.IsNullOrEmpty(value))
                {
                    secondryOperandList[operandIndex].EnumOperandFieldType = EnumOperandFieldType.EmptyField;
                }
                else if (GlobalFunctions.GetOperandType(value) == EnumOperandTypes.Constant)
                {
                    secondryOperandList[operandIndex].EnumOperandFieldType = EnumOperandFieldType.ConstantType;
                }
                else
                {
                    secondryOperandList[operandIndex].EnumOperandFieldType = EnumOperandFieldType.AllocationNumberType;
                }
            }
        }

        /// <summary>
        /// Returns null instead of throwing for an empty list, for the index -1, or for an index
        /// past the end.
        /// </summary>
        public OperandStruct GetOperandStruct(int operandIndex)
        {
            if (secondryOperandList.Count == 0 || operandIndex == -1 || operandIndex > secondryOperandList.Count - 1)
            {
                return null;
            }
            
            return secondryOperandList[operandIndex];
        }

        /// <summary>
        /// When the input is inverted, sets bit 5 (value 32) of the second operand byte in place,
        /// so the caller's array changes too. Then returns a new array holding the first two bytes.
        /// For {0x12, 0x01} inverted the result is {0x12, 0x21}; a bit that is already set stays
        /// set.
        /// </summary>
        public virtual byte[] GetBinarydataForInputConnector(int number, bool invert, byte[] operandData)
        {
            byte[] retVal = new byte[2];
            if (invert)
            {
                operandData[1] = (byte)(operandData[1] | (byte)Math.Pow(2, 5));
            }
            retVal[0] = operandData[0];
            retVal[1] = operandData[1];

            return retVal;
        }

        /// <summary>
        /// Both width hooks return 1 in the base version; subclasses can widen particular
        /// connectors.
        /// </summary>
        public virtual float GetDrawingLineWidthOfInputConnector(int conenctor)
        {
            return digitalLineWidth;
        }

        public virtual float GetDrawingLineWidthOfOutConnenctor()
        {
            return digitalLineWidth;
        }

        /// <summary>
        /// Update Dvice address 
        /// </summary>
        /// <param name="deviceAddress"></param>
        /// <param name="isUsed"></param>
        public void UpdateDeviceAddressUsedInformation(string deviceAddress, bool isUsed)
        {

            // An empty address means the block's own address. The operand type is looked up once,
            // from the first address, and narrowed by GlobalFunctions.GetTimerCounterType for
            // timers and counters. That one type is then used to mark every consecutive address as
            // used or unused.
            if (deviceAddress.Equals(string.Empty))
            {
                deviceAddress = this.OperandStructure.AllocationNumber;
            }

            List<string> deviceAddressList = new List<string>();

            EnumOperandTypes oPerandType = FBDDeviceValidation.Instance.GetOperandType(deviceAddress);

            if (oPerandType == EnumOperandTypes.Timer || oPerandType == EnumOperandTypes.Counter)
            {
                oPerandType = GlobalFunctions.GetTimerCounterType(deviceAddress);
            }

            foreach (string deviceAdd in GetConsectiveDeviceAddressList(deviceAddress))
            {
                FBDDeviceValidation.Instance.UpdateDeviceAddressUsedInformation(oPerandType, deviceAdd, isUsed);
            }

        }

        /// <summary>
        /// Checks that every consecutive device address of the block is valid; shows an error and returns false otherwise.
        /// </summary>
        public bool IsConsecutiveDeviceAddressIsValidForBlock(string deviceAddress)
        {
            // An empty argument means the block's own address. Checking stops at the first invalid
            // address: a modal error box names it and the method returns false.
            if (deviceAddress.Equals(string.Empty))
            {
                deviceAddress = this.OperandStructure.AllocationNumber;
            }
            foreach (string deviceAdd in GetConsectiveDeviceAddressList(deviceAddress))
            {
                if (!FBDDeviceValidation.Instance.IsDeviceAddreesValid(deviceAdd))
                {
                    string title = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                    System.Windows.Forms.MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC"), deviceAdd), title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// This method should find for TIMER/COUNTER is assigned to this block, if assigned then return consecutive timer/counter device address list 
        /// else add the main device address to the list and return.
        /// </summary>
        /// <param name="deviceAddress"></param>
        /// <returns></returns>
        public List<string> GetConsectiveDeviceAddressList(string deviceAddress)
        {
            // Timers and counters expand to GetConsecutiveDeviceAddressCount addresses, counting
            // up from the parsed number. Every other type gives one address, rebuilt from the type
            // prefix and the number. For a counter numbered 5 and a count of 3, the list holds the
            // addresses built from "C" with 5, 6 and 7. The base count is 1, so base blocks always
            // get one address.
            int allocationNumber = GlobalFunctions.GetAllocationNumberValue(deviceAddress);
            int count = GetConsecutiveDeviceAddressCount();

            List<string> deviceAddressList = new List<string>();

            EnumOperandTypes eOperandType = FBDDeviceValidation.Instance.GetOperandType(deviceAddress);

            if (eOperandType == EnumOperandTypes.Counter)
            {
                for (int i = 0; i < count; i++)
                {
                    deviceAddressList.Add(GetConsecutiveDeviceAdress("C", allocationNumber));
                    allocationNumber++;
                }
            }
            else if (eOperandType == EnumOperandTypes.Timer)
            {
                for (int i = 0; i < count; i++)
                {
                    deviceAddressList.Add(GetConsecutiveDeviceAdress("T", allocationNumber));
                    allocationNumber++;
                }
            }
            else
            {
                deviceAddressList.Add(GetConsecutiveDeviceAdress(GlobalFunctions.GetOperandTypePrefix(eOperandType), allocationNumber));
            }
            return deviceAddressList;
        }

        public virtual byte[] GetBinaryDataForTypeOptionAndBlockNumber()
        {
            // Four bytes: block ID, option byte, then the allocation number. The block must have
            // at least one output connector.
            byte[] binaryData = new byte[4];

            binaryData[0] = this.FunctionBlockID;
            binaryData[1] = 0x00;
            if (this.OutputConnectors[0].IsInverted == true)
            {
                // Bit 7 (value 128) of the option byte marks an inverted output.
                // ReadBinaryDataForOptionAndBlockNumberFromCodFile reads it back.
                binaryData[1] |= 128;
            }
            // The allocation number is cut to 16 bits and stored in BitConverter's machine order.
            // On a little-endian machine, 300 (0x012C) gives 0x2C then 0x01.
            var data = BitConverter.GetBytes((UInt16)GlobalFunctions.GetAllocationNumberValue(this.OperandStructure.AllocationNumber));
            binaryData[2] = data[0];
            binaryData[3] = data[1];

            return binaryData;
        }

        public virtual byte[] GetBinaryDataForNotConnectedInput(int connectorNumber, bool isInputInverted)
        {
            UInt16 operand;

            // Returns one of two fixed 16-bit operand values, 16383 when the input is inverted and
            // 8191 otherwise, as two bytes in machine order. On a little-endian machine, 8191
            // gives 0xFF then 0x1F.
            if (isInputInverted)
            {
                operand = 16383;
            }
            else
            {
                operand = 8191;
            }

            return BitConverter.GetBytes(operand);
        }

        public virtual byte[] GetReserveDataForFunctionBlock()
        {
            // The base version has no reserve bytes. Types with extra code data override this.
            return new byte[] { };
        }

        /// <summary>
        /// Rebuilds the block's cross-reference list from scratch on each call. Entries come in
        /// this order: wired inputs, each block fed by the outputs, the block itself, then its
        /// secondary operands. Timer and counter blocks list their own address as consecutive
        /// triples instead of a single entry. The same object is returned on every call, so an
        /// earlier result held by a caller is cleared and refilled.
        /// </summary>
        public virtual ICrossReferenceInformation GetCrossReferenceData(ISymbolTable symbolTable, ICircuitDiagram circuitDiagram)
        {
            if (crossReferenceInfo == null)
            {
                crossReferenceInfo = new CrossReferenceInformation();
            }

            crossReferenceInfo.Clear();
            string blockName = FunctionBlockName;
            string fbDataType;

            EnumOperandTypes oprandType = GlobalFunctions.GetOperandType(oprandStruct.AllocationNumber);

            bool isConsecutiveAddressAllocated = false;

            // Timer and counter operands switch the self entry to the consecutive form, which
            // yields three entries per device.
            if (oprandType == EnumOperandTypes.Timer || oprandType == EnumOperandTypes.Counter)
            {
                isConsecutiveAddressAllocated = true;
            }

            foreach (InputConnector inputConenctor in this.inputConnectors)
            {
                ProcessInputConenctorOperand(inputConenctor, circuitDiagram);
            }

            foreach (OutputConnector outputConenctor in this.outputConnector)
            {
                ProcessOutputConnectorOperand(outputConenctor, circuitDiagram);
            }

            if (isConsecutiveAddressAllocated)
            {
                AddConsecutiveSelfReference(symbolTable, oprandType);
            }
            else
            {
                AddSelfReference(symbolTable, circuitDiagram);
            }

            ProcessSecondaryOperandList(symbolTable);

            return crossReferenceInfo;
        }

        /// <summary>
        /// In the base version every operand shares the block's data type, and a block without one
        /// is treated as Word.
        /// </summary>
        public virtual EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            if (this.dataType == EnumDataTypes.NoDataType)
            {
                return EnumDataTypes.Word;
            }

            return this.dataType;
        }

        /// <summary>
        /// Number of consecutive devices one operand spans; the base version returns 1.
        /// ProcessOperand lists that many addresses and adds "+n" to each one after the first.
        /// </summary>
        public virtual int GetNumberOfOcupiedOperands(int operandIndex)
        {
            return 1;
        }

        public virtual EnumDataTypes GetOperandFieldDataType(int operandIndex)
        {
            return EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// operandNumber counts every operand, empty ones included, so it always equals the
        /// operand's position in the list. repeats is fixed at 1, so each operand is listed once
        /// for each device it occupies.
        /// </summary>
        public virtual void ProcessSecondaryOperandList(ISymbolTable symbolTable)
        {
            string operand = string.Empty;
            int operandNumber = -1;
            int repeats = 1;

            foreach (OperandStruct eachOperand in this.ListOfSecondryOperands)
            {
                operandNumber++;

                if (eachOperand.EnumOperandFieldType != EnumOperandFieldType.EmptyField)
                {
                    operand = eachOperand.AllocationNumber;
                    ProcessOperand(operandNumber, GetNumberOfOcupiedOperands(operandNumber), repeats, GetDataTypeOfEachOperand(operandNumber), operand, symbolTable);
                }
            }
        }

        protected void ProcessOperand(int operandNumber, int occupiedOperands, int repeats, EnumDataTypes dataType, string operand, ISymbolTable symbolTable)
        {
            // Returns early for an empty field, for an allocation field with no text, for a zero
            // count and for constants.
            OperandStruct eachOperand = operandNumber >= 0 ? this.secondryOperandList[operandNumber] : null;
            if (eachOperand != null)
            {
                if (eachOperand.EnumOperandFieldType == EnumOperandFieldType.EmptyField || (eachOperand.EnumOperandFieldType == EnumOperandFieldType.AllocationNumberType && eachOperand.AllocationNumber == string.Empty))
                {
                    return;
                }
            }
            operand = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(operand);
            MonitorOperand temp = new MonitorOperand(operand);

            ITagValidator oTagValidator = TagValidator.Instance;

            // repeat starts as the occupied count and is scaled by the data type. Word or Integer
            // on a bit device spans 16 bits each, so 1 becomes 16. Double, Long or Float spans 32
            // bits or 2 words, so 1 becomes 32 or 2. For Address on a word device, repeat is the
            // count divided by 16 and rounded up, so 20 becomes 2.
            int repeat = occupiedOperands;

            if ((occupiedOperands == 0) || (repeats == 0))
            {
                return;
            }

            if (temp.OperandType == EnumOperandTypes.Constant)
            {
                return;
            }

            bool isBitType = GlobalFunctions.IsBitDevice(operand);
            switch (dataType)
            {
                case EnumDataTypes.Word:
                case EnumDataTypes.Integer:
                    if (isBitType)
                    {
                        repeat *= 16;
                    }
                    break;
                case EnumDataTypes.Double:
                case EnumDataTypes.Long:
                case EnumDataTypes.Float:
                    if (isBitType)
                    {
                        repeat *= 32;
                    }
                    else
                    {
                        repeat *= 2;
                    }
                    break;
                case EnumDataTypes.Address:
                    {
                        if (isBitType == false)
                        {
                            repeat = occupiedOperands / 16;
                            if (occupiedOperands % 16 != 0)
                            {
                                repeat++;
                            }
                        }
                    }
                    break;
            }

            // The first address is listed without validation. Each later one is checked by the tag
            // validator, and listing stops at the first address that fails.
            bool firstFlag = true;

            for (int iCntR = 0; iCntR < repeats; iCntR++)
            {
                for (int iCntO = 0; iCntO < repeat; iCntO++)
                {
                    EnumOperandTypes oPType = temp.GetOperandTypeDetail(temp.OperandType, temp.AllocationNumber, GlobalFunctions.PLCType);
                    if (firstFlag == false)
                    {
                        if (oTagValidator.ValidateAllocationNumber(oPType, temp.OperandType, temp.AllocationNumber) != true)
                        {
                            return;
                        }
                    }
                    // With a single occupied device the offset passed is 0, so no "+n" suffix
                    // appears. The repeat index is passed as -1 when repeats is 1.
                    if (repeats == 1)
                    {
                        if (occupiedOperands > 1)
                        {
                            AddDataForSecondaryOperand(operandNumber, iCntO, -1, temp.OperandString, symbolTable);
                        }
                        else
                        {
                            AddDataForSecondaryOperand(operandNumber, 0, -1, temp.OperandString, symbolTable);
                        }
                    }
                    else
                    {
                        if (occupiedOperands > 1)
                        {
                            AddDataForSecondaryOperand(operandNumber, iCntO, iCntR, temp.OperandString, symbolTable);
                        }
                        else
                        {
                            AddDataForSecondaryOperand(operandNumber, 0, iCntR, temp.OperandString, symbolTable);
                        }
                    }
                    firstFlag = false;
                    // Moves the operand on to the next device, except for timer contacts and for
                    // addresses whose parsed number is negative. Those are listed again unchanged.
                    if ((temp.OperandType != EnumOperandTypes.TIMER_CONTACT) &&
                            (GlobalFunctions.GetAllocationNumberValue(temp.OperandString) > -1))
                    {
                        temp.IncrementOperand(1);
                    }
                }
            }
        }

        private void AddDataForSecondaryOperand(int operandNumber, int offsetbase, int repeat, string operand, ISymbolTable symbolTable)
        {
            // Data type label: "-" when the operand's data type is NoDataType, bit for bit-type
            // devices, integer for analog inputs, and otherwise the operand's data type, with Word
            // as the default.
            ICrossReferenceData crwData = new CrossReferenceData();

            EnumOperandTypes eOP = GlobalFunctions.GetOperandTypeFromAllocationNumber(operand);
            if ((eOP == EnumOperandTypes.Timer) || (eOP == EnumOperandTypes.Counter))
            {
                eOP = GlobalFunctions.GetTimerCounterType(operand);
            }

            if (GetDataTypeOfEachOperand(operandNumber) == EnumDataTypes.NoDataType)
            {
                crwData.FBDDataType = "-";
            }
            else if (IsBitTypeOperand(eOP))
            {
                crwData.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_BIT");
            }
            else if (eOP == EnumOperandTypes.AnalogInput)
            {
                crwData.FBDDataType = XMLResourceManager.Default.GetMLString("DATATYPE_INTEGER");
            }
            else
            {
                switch (GetDataTypeOfEachOperand(operandNumber))
                {
                    case EnumDataTypes.Double:
                        crwData.FBDDataType = XMLResourceManager.Default.GetMLString("DOUBLE");
                        break;
                    case EnumDataTypes.Integer:
                        crwData.FBDDataType = XMLResourceManager.Default.GetMLString("DATATYPE_INTEGER");
                        break;
                    case EnumDataTypes.Long:
                        crwData.FBDDataType = XMLResourceManager.Default.GetMLString("LONG");
                        break;
                    case EnumDataTypes.Float:
                        crwData.FBDDataType = XMLResourceManager.Default.GetMLString("FLOAT");
                        break;
                    default:
                        crwData.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");
                        break;
                }
            }

            crwData.BlockType = FunctionBlockName;
            crwData.Parameter = GetParameterNameForSecondaryOperands(operandNumber);

            // A nonzero offset is appended to the parameter name: offset 3 on the base name "-"
            // gives "-+3".
            if (offsetbase != 0)
            {
                crwData.Parameter = crwData.Parameter + "+" + offsetbase.ToString();
            }

            // DeviceAddress is the block's own address, while the prompt, symbol, tag and comment
            // come from the operand.
            crwData.DeviceAddress = OperandStructure.AllocationNumber;
            crwData.OperandPrompt = operand;
            crwData.SymbolName = operand;
            crwData.Point = BlockRectangle.Location;
            crwData.TagName = symbolTable.GetTagName(operand);
            crwData.Comment = symbolTable.GetComment(crwData.TagName);
            crossReferenceInfo.Add(crwData);
        }

        private void ProcessInputConenctorOperand(IFBConnector conenctor, ICircuitDiagram circuitDiagram)
        {
            // Adds one entry per wired input, describing the source block. Unwired inputs add
            // nothing.
            ICrossReferenceData crwData = new CrossReferenceData();
            IFunctionBlock connectedBlock = conenctor.ConnectedFunctionBlock();

            if (connectedBlock != null)
            {
                EnumOperandTypes eOP = GlobalFunctions.GetOperandTypeFromAllocationNumber(connectedBlock.OperandStructure.AllocationNumber);

                // For analog inputs numbered 2 to 5 with the enhanced analog option, the source
                // block's DataType is first refreshed from the function area settings. This
                // changes the source block as a side effect.
                if ((eOP == EnumOperandTypes.AnalogInput) && (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected) && (connectedBlock.BlockNumber >= 2 && connectedBlock.BlockNumber <= 5))
                {
                    UpdateDataTypeOfAnalogInput(circuitDiagram, connectedBlock);

                    if (connectedBlock.DataType == EnumDataTypes.Word)
                    {
                        crwData.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");
                    }
                    else if (connectedBlock.DataType == EnumDataTypes.Integer)
                    {
                        crwData.FBDDataType = XMLResourceManager.Default.GetMLString("DATATYPE_INTEGER");
                    }
                }
                else
                {
                    crwData.FBDDataType = SetDataTypeOfInputConnector(eOP, crwData);
                }

                SetBlockType(connectedBlock, crwData, eOP);
                // The parameter is the source block's output name. SymbolName and OperandPrompt
                // are this block's address, and DeviceAddress is the source block's address.
                crwData.Parameter = connectedBlock.GetParameterNameForOutPutConnector();
                crwData.SymbolName = OperandStructure.AllocationNumber;
                crwData.DeviceAddress = connectedBlock.OperandStructure.AllocationNumber;
                crwData.OperandPrompt = OperandStructure.AllocationNumber;
                crwData.Point = connectedBlock.BlockRectangle.Location;
                crossReferenceInfo.Add(crwData);
            }
        }

        protected string GetOperandFromBinaryData(byte[] bytArray, ref int addSize)
        {
            // Decodes the operand at the start of the array with a new binary code generator on
            // each call. addSize is passed through, so the caller receives the size the decoder
            // reports.
            IBinaryCodeGenerator binaryCodeGenerator = new FT1ABinaryCodeGenerator();
            WindLDR.DataClasses.PLCs.BinaryCodeGenerator generator = new WindLDR.DataClasses.PLCs.BinaryCodeGenerator(binaryCodeGenerator);
            return generator.GetMnemonicOperand(bytArray, 0, ref addSize, 0);
        }

        private void ProcessOutputConnectorOperand(IFBConnector conenctor, ICircuitDiagram circuitDiagram)
        {
            // One entry per downstream block. The data type is bit when this block's own address
            // is a bit-type device; otherwise it is the downstream block's data type, with Word as
            // the default.
            foreach (KeyValuePair<IFunctionBlock, IFBConnector> outputFBConnectorPair in conenctor.GetListOfFunctionBlockConnectedToOutputConnector())
            {
                IFunctionBlock connectedBlock = outputFBConnectorPair.Key;
                ICrossReferenceData crwData = new CrossReferenceData();

                EnumOperandTypes oprandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(OperandStructure.AllocationNumber);
                if (IsBitTypeOperand(oprandType))
                {
                    crwData.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_BIT");
                }
                else
                {
                    switch (connectedBlock.DataType)
                    {
                        case EnumDataTypes.Double:
                            crwData.FBDDataType = XMLResourceManager.Default.GetMLString("DOUBLE");
                            break;

                        case EnumDataTypes.Integer:
                            crwData.FBDDataType = XMLResourceManager.Default.GetMLString("DATATYPE_INTEGER");
                            break;

                        case EnumDataTypes.Long:
                            crwData.FBDDataType = XMLResourceManager.Default.GetMLString("LONG");
                            break;

                        case EnumDataTypes.Float:
                            crwData.FBDDataType = XMLResourceManager.Default.GetMLString("FLOAT");
                            break;
                        default:
                            crwData.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");
                            break;
                    }
                }

                crwData.BlockType = connectedBlock.FunctionBlockName;

                // When the wire ends at a plug, the plug's ConnectorNumber picks the input name on
                // the connected block; otherwise the end connector's own number does. Both numbers
                // are zero-based, hence the +1.
                if (outputFBConnectorPair.Value.FunctionBlock.FunctionBlockType.Equals(FBD.CommonEnumerations.FBType.PLUG))
                {
                    crwData.Parameter = connectedBlock.GetParameterNameForInputConnector(((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)outputFBConnectorPair.Value.FunctionBlock).ConnectorNumber + 1);
                }
                else
                {
                    crwData.Parameter = connectedBlock.GetParameterNameForInputConnector(outputFBConnectorPair.Value.ConnectorNumber + 1);
                }

                crwData.DeviceAddress = connectedBlock.OperandStructure.AllocationNumber;
                crwData.OperandPrompt = OperandStructure.AllocationNumber;
                crwData.SymbolName = OperandStructure.AllocationNumber;
                crwData.Point = connectedBlock.BlockRectangle.Location;
                crossReferenceInfo.Add(crwData);
            }
        }

        public virtual string SetDataTypeOfInputConnector(EnumOperandTypes operandType, ICrossReferenceData data)
        {
            if (IsBitTypeOperand(operandType))
            {
                return XMLResourceManager.Default.GetMLString("IDS_BIT");
            }

            return XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");
        }

        private static void SetBlockType(IFunctionBlock block, ICrossReferenceData data, EnumOperandTypes operandType)
        {
            // Relay and constant operands are shown by a short letter code. Any other operand type
            // shows the block's name.
            switch (operandType)
            {
                case EnumOperandTypes.InputRelay:
                    data.BlockType = "I";
                    break;
                case EnumOperandTypes.OutputRelay:
                    data.BlockType = "Q";
                    break;
                case EnumOperandTypes.InternalRelay:
                    data.BlockType = "M";
                    break;
                case EnumOperandTypes.SpecialInternalRelay:
                    data.BlockType = "SM";
                    break;
                case EnumOperandTypes.Constant:
                    data.BlockType = "R";
                    break;
                default:
                    data.BlockType = block.FunctionBlockName;
                    break;
            }
        }

        private bool IsTerminalTypeOperand(EnumOperandTypes operand)
        {
            // Relays of every kind and constants count as terminal-type. For these, self entries
            // use the operand symbol instead of the block name.
            bool terminalTypeOperand = false;

            switch (operand)
            {
                case EnumOperandTypes.InputRelay:
                case EnumOperandTypes.OutputRelay:
                case EnumOperandTypes.InternalRelay:
                case EnumOperandTypes.SpecialInternalRelay:
                case EnumOperandTypes.Constant:
                    terminalTypeOperand = true;
                    break;
            }

            return terminalTypeOperand;
        }

        private void AddSelfReference(ISymbolTable symbolTable, ICircuitDiagram circuitDiagram)
        {
            // Single entry for the block's own address, with "-" as the parameter.
            ICrossReferenceData crwData = new CrossReferenceData();

            EnumOperandTypes eOP = GlobalFunctions.GetOperandTypeFromAllocationNumber(OperandStructure.AllocationNumber);

            if (IsBitTypeOperand(eOP))
            {
                crwData.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_BIT");
            }
            else if (eOP == EnumOperandTypes.AnalogInput)
            {
                crwData.FBDDataType = XMLResourceManager.Default.GetMLString("DATATYPE_INTEGER");
            }
            else
            {
                switch (DataType)
                {
                    case EnumDataTypes.Double:
                        crwData.FBDDataType = XMLResourceManager.Default.GetMLString("DOUBLE");
                        break;
                    case EnumDataTypes.Integer:
                        crwData.FBDDataType = XMLResourceManager.Default.GetMLString("DATATYPE_INTEGER");
                        break;
                    case EnumDataTypes.Long:
                        crwData.FBDDataType = XMLResourceManager.Default.GetMLString("LONG");
                        break;
                    case EnumDataTypes.Float:
                        crwData.FBDDataType = XMLResourceManager.Default.GetMLString("FLOAT");
                        break;
                    default:
                        crwData.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");
                        break;
                }
            }

            // The analog-input override runs after the general choice and may replace it. It also
            // updates DataType on this block.
            if ((eOP == EnumOperandTypes.AnalogInput) && (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected) && (BlockNumber >= 2 && BlockNumber <= 5))
            {
                UpdateDataTypeOfAnalogInput(circuitDiagram, this);

                if (DataType == EnumDataTypes.Word)
                {
                    crwData.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");
                }
                else if (DataType == EnumDataTypes.Integer)
                {
                    crwData.FBDDataType = XMLResourceManager.Default.GetMLString("DATATYPE_INTEGER");
                }
            }

            // Terminal-type operands show the operand symbol, or SM for special internal relays.
            // All other operands show the block name.
            if (IsTerminalTypeOperand(eOP))
            {
                crwData.BlockType = eOP == EnumOperandTypes.SpecialInternalRelay ? "SM" : this.operandSymbol;
            }
            else
            {
                crwData.BlockType = this.functionBlockName;
            }

            crwData.Parameter = "-";
            crwData.DeviceAddress = OperandStructure.AllocationNumber;
            crwData.OperandPrompt = OperandStructure.AllocationNumber;
            crwData.SymbolName = OperandStructure.AllocationNumber;
            crwData.Point = BlockRectangle.Location;
            crwData.TagName = symbolTable.GetTagName(OperandStructure.AllocationNumber);
            crwData.Comment = symbolTable.GetComment(crwData.TagName);
            crossReferenceInfo.Add(crwData);
        }

        private bool UpdateDataTypeOfAnalogInput(ICircuitDiagram circuitDiagram, IFunctionBlock block)
        {
            // Sets block.DataType from the analog cartridge range in the controller's function
            // area settings, and returns whether a setting was found. Block numbers 2 to 5 each
            // read their own fixed setting slots, and the range decides between Integer and Word.
            // When the setting is missing, Integer is written and false is returned. Any other
            // number also gets Integer but returns true. The diagram must be an IProgramEditor
            // whose settings are FAS_FT1A, or the cast throws.
            IFunctionAreaSettings fas = (FAS_FT1A)((CommonInterfaces.IProgramEditor)circuitDiagram).GetPlc().GetFunctionAreaSettings();
            EnumDataTypes dataType = EnumDataTypes.Integer;
            string cartridgeDataType = string.Empty;
            bool result = false;

            switch (block.BlockNumber)
            {
                case 2:
                    if (CheckIfAnalogInputSettingDoneOnFAS(2, circuitDiagram))
                    {
                        // To get Cartridge Signal type for selecting MinMax value from min max array.
                        string valueInMinMaxArray = (fas as FAS).GetAnalogCartridgeSignalTypeAsString(290);
                        string dataTypeInMinMaxArray = (fas as FAS).GetAnalogCartridgeDataTypeAsString(290);
                        // Convert.ToInt32 throws FormatException when a range value is not a whole
                        // number.
                        int analogCartridgeValueFrom = Convert.ToInt32((fas as FAS).GetAnalogCartridgefilterMinMaxValueAsString(292, string.Empty, string.Empty));
                        int analogCartridgeValueTo = Convert.ToInt32((fas as FAS).GetAnalogCartridgefilterMinMaxValueAsString(294, dataTypeInMinMaxArray, valueInMinMaxArray));
                        dataType = CheckForRangeAnddecideDataType(analogCartridgeValueFrom, analogCartridgeValueTo);
                        result = true;
                    }
                    //Donot set result to true if AI setting is not done on FAS, else if user put any wire to AI ret will be overwritten by AI default datatype.
                    break;
                case 3:
                    if (CheckIfAnalogInputSettingDoneOnFAS(3, circuitDiagram))
                    {
                        // To get Cartridge Signal type for selecting MinMax value from min max array.
                        string valueInMinMaxArray = (fas as FAS).GetAnalogCartridgeSignalTypeAsString(291);
                        string dataTypeInMinMaxArray = (fas as FAS).GetAnalogCartridgeDataTypeAsString(291);
                        int analogCartridgeValueFrom = Convert.ToInt32((fas as FAS).GetAnalogCartridgefilterMinMaxValueAsString(298, string.Empty, string.Empty));
                        int analogCartridgeValueTo = Convert.ToInt32((fas as FAS).GetAnalogCartridgefilterMinMaxValueAsString(300, dataTypeInMinMaxArray, valueInMinMaxArray));
                        dataType = CheckForRangeAnddecideDataType(analogCartridgeValueFrom, analogCartridgeValueTo);
                        result = true;
                    }
                    break;
                case 4:
                    if (CheckIfAnalogInputSettingDoneOnFAS(4, circuitDiagram))
                    {
                        // To get Cartridge Signal type for selecting MinMax value from min max array.
                        string valueInMinMaxArray = (fas as FAS).GetAnalogCartridgeSignalTypeAsString(306);
                        string dataTypeInMinMaxArray = (fas as FAS).GetAnalogCartridgeDataTypeAsString(306);
                        int analogCartridgeValueFrom = Convert.ToInt32((fas as FAS).GetAnalogCartridgefilterMinMaxValueAsString(308, string.Empty, string.Empty));
                        int analogCartridgeValueTo = Convert.ToInt32((fas as FAS).GetAnalogCartridgefilterMinMaxValueAsString(310, dataTypeInMinMaxArray, valueInMinMaxArray));
                        dataType = CheckForRangeAnddecideDataType(analogCartridgeValueFrom, analogCartridgeValueTo);
                        result = true;
                    }
                    break;
                case 5:
                    if (CheckIfAnalogInputSettingDoneOnFAS(5, circuitDiagram))
                    {
                        // To get Cartridge Signal type for selecting MinMax value from min max array.
                        string valueInMinMaxArray = (fas as FAS).GetAnalogCartridgeSignalTypeAsString(307);
                        string dataTypeInMinMaxArray = (fas as FAS).GetAnalogCartridgeDataTypeAsString(307);
                        int analogCartridgeValueFrom = Convert.ToInt32((fas as FAS).GetAnalogCartridgefilterMinMaxValueAsString(314, string.Empty, string.Empty));
                        int analogCartridgeValueTo = Convert.ToInt32((fas as FAS).GetAnalogCartridgefilterMinMaxValueAsString(316, dataTypeInMinMaxArray, valueInMinMaxArray));
                        dataType = CheckForRangeAnddecideDataType(analogCartridgeValueFrom, analogCartridgeValueTo);
                        result = true;
                    }
                    break;
                default:
                    dataType = EnumDataTypes.Integer;
                    result = true;
                    break;
            }
            block.DataType = dataType;
            return result;
        }

        /// <summary>
        /// An empty address gives 0, and so do constants and indirect addresses. Timers, counters
        /// and their high-speed forms give 6. 16-bit Modbus registers and analog inputs give 3. Any
        /// other operand keeps the block's base type, which is 1 unless overridden.
        /// </summary>
        public virtual int GetBlockMonitorType(int operandIndex, string allocationNumber)
        {
            int retVal = GetBlockMonitorType();

            if (allocationNumber.Length == 0)
            {
                retVal = 0;
            }
            else
            {
                switch (GlobalFunctions.GetOperandType(allocationNumber))
                {
                    case EnumOperandTypes.Constant:
                    case EnumOperandTypes.INDIRECT_ADDRESS:
                        retVal = 0;
                        break;

                    case EnumOperandTypes.Timer:
                    case EnumOperandTypes.Counter:
                    case EnumOperandTypes.HSC_TIMER:
                    case EnumOperandTypes.HSC_COUNTER:
                        retVal = 6;
                        break;

                    case EnumOperandTypes.MODBUS_16_Bit:
                    case EnumOperandTypes.AnalogInput:
                        retVal = 3;
                        break;
                }
            }
            return retVal;
        }

        public virtual int GetBlockMonitorType()
        {
            return 1;
        }

        public virtual string GetParameterNameForInputConnector(int index)
        {
            // Callers pass one-based numbers, so connector 0 is named "Input 1".
            return string.Format("Input {0}", index.ToString());
        }

        public virtual string GetParameterNameForOutPutConnector()
        {
            // The base version gives every output the same parameter name in cross-reference
            // entries.
            return "Output";
        }

        public virtual string GetParameterNameForSecondaryOperands(int index)
        {
            // The base version gives every secondary operand "-" as its cross-reference parameter
            // name.
            return "-";
        }

        public int HelpID
        {
            get
            {
                return helpID;
            }
        }

        public int CursorID
        {
            get
            {
                return cursorID;
            }
        }

        public string FunctionBlockName
        {
            get
            {
                return this.functionBlockName;
            }
        }

        public virtual byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            // The base version contributes no block-specific code bytes.
            return new byte[] { };
        }

        public void InitalizeCurrentValueList()
        {
            // Fills the list with 100 zeros. Both constructors call this so that the monitor and
            // simulation reads of index 0 and 1 never run past the end.
            currentValue.Clear();
            for (int index = 0; index < 100; index++)
            {
                currentValue.Add(0);
            }
        }

        public bool CanCompareFunctionBlock
        {
            get { return this.compareBlock; }
            set { this.compareBlock = value; }
        }

        public virtual void ReadBinaryDataForOptionAndBlockNumberFromCodFile(byte[] codeFileData)
        {
            // Byte 0 is the option byte. Bit 7 set marks output 0 as inverted and is then cleared
            // in the caller's buffer. Bytes 1 and 2 are a signed 16-bit number in machine order,
            // stored through the BlockNumber setter. For {0x80, 0x2C, 0x01} on a little-endian
            // machine, the output becomes inverted and the stored number is 300. The block needs
            // at least one output connector.
            byte typeOption = codeFileData[0];
            byte[] moduleNoArr = new byte[2];
            if ((typeOption & 128) > 0)
            {
                this.OutputConnectors[0].IsInverted = true;
                codeFileData[0] ^= 0x80;
            }
            moduleNoArr[0] = codeFileData[1];
            moduleNoArr[1] = codeFileData[2];
            this.BlockNumber = BitConverter.ToInt16(moduleNoArr, 0);
        }

        public virtual void ReadFunctionBlockSpecificBinaryData(DataBuffer codeFileData, ref IFunctionBlock block, ISymbolTable symboltable)
        {
        }

        public virtual void ReadFunctionBlockSpecificBinaryData(DataBuffer codeFileData, ref IFunctionBlock block, ISymbolTable symboltable, ICircuitDiagram circuitDiagram)
        {
        }

        public List<OperandStruct> GetOperandList()
        {
            return secondryOperandList;
        }

        public virtual EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            // The base version classifies every operand as an allocation number field.
            return EnumOperandFieldType.AllocationNumberType;
        }

        public bool GetRepeatFlag(int operandIndex)
        {
            // An index past the end reads as false.
            return operandIndex < secondryOperandList.Count && secondryOperandList[operandIndex].RepeatFlag;
        }

        public void SetRepeatFlag(int operandIndex, bool newValue)
        {
            // An index past the end is ignored.
            if (operandIndex < secondryOperandList.Count)
            {
                secondryOperandList[operandIndex].RepeatFlag = newValue;
            }
        }

        public void SetFBElementConfiguration(CommonInterfaces.IRungElementConfiguration aElementConfiguration)
        {
            IElementConfiguration = aElementConfiguration;
        }

        public CommonInterfaces.IRungElementConfiguration GetFBElementConfiguration()
        {
            return IElementConfiguration;
        }

        public CommonInterfaces.IRungElementConfiguration IElementConfiguration
        {
            get { return fbElementConfiguration; }
            set { fbElementConfiguration = value; }
        }

        /// <summary>
        /// Places the input and output connectors relative to the current block position.
        /// </summary>
        public void AllignConnectorPosition()
        {
            // Start and end points lie on the top edge of each connector rectangle. Inputs are
            // shifted half an offset to the left at both ends. Outputs start half an offset left
            // of their rectangle and end half an offset right of it. With an offset of 10 and an
            // input rectangle from x 100 to 110, the input runs from 95 to 105.
            foreach (InputConnector inputConnector in inputConnectors)
            {
                inputConnector.ConnectorRectangle = GetInputConnectorPosition(inputConnector.ConnectorNumber);
                inputConnector.StartPosition = new Point(inputConnector.ConnectorRectangle.Left - FBD.FBDGlobal.ScreenConstants.BlockOffset / 2, inputConnector.ConnectorRectangle.Top);
                inputConnector.EndPosition = new Point(inputConnector.ConnectorRectangle.Right - FBD.FBDGlobal.ScreenConstants.BlockOffset / 2, inputConnector.ConnectorRectangle.Top);
            }

            foreach (OutputConnector outConnector in outputConnector)
            {
                outConnector.ConnectorRectangle = GetOutputConnectorPosition();
                outConnector.StartPosition = new Point(outConnector.ConnectorRectangle.Left - FBD.FBDGlobal.ScreenConstants.BlockOffset / 2, outConnector.ConnectorRectangle.Top);
                outConnector.EndPosition = new Point(outConnector.ConnectorRectangle.Right + FBD.FBDGlobal.ScreenConstants.BlockOffset / 2, outConnector.ConnectorRectangle.Top);
            }
        }

        public bool ValidateFBConnectors()
        {
            bool inputValidity = true;
            inputInfoList = new List<UnconnectedStateInfo>();
            int connectorCount = 0;

            // Input terminals only need their outputs wired.
            if (IsInputTypeTerminal(this.FunctionBlockType))
            {
                inputValidity = IsOutputTerminalConnected(this);
            }
            else if (IsOutputTypeTerminal(this.FunctionBlockType))           
            {
                // Output terminals fail only when neither check passes, and they post their own
                // single message.
                if (!this.IsInputTerminalConnected(this) && !this.IsOutputTerminalConnected(this))
                {
                    ConnectionError(this, XMLResourceManager.Default.GetMLString("ERROR_OUTPUTTERMINAL_ATLEASTONECONNECTORS"));
                    inputValidity = false;
                }
            }
            else
            {
                // Other blocks need both checks to pass. Each failing check posts its own
                // messages, and connectorCount makes the result false even when the later check
                // succeeds.
                inputValidity = IsInputTerminalConnected(this);
                if (!inputValidity)
                {
                    ++connectorCount;
                }
                inputValidity = IsOutputTerminalConnected(this);
                if (!inputValidity)
                {
                    ++connectorCount;
                }
            }

            if (connectorCount > 0)
            {
                inputValidity = false;
            }

            return inputValidity;
        }

        public virtual bool IsInputTerminalConnected(IFunctionBlock block)
        {
            // Output terminals fail on any unwired input, with no message. Other blocks fail only
            // when none of their inputs is wired; off-delay timers, single pulse and counter
            // blocks get a different message from the rest. A block with zero inputs counts as
            // having every input unwired, so it fails. Every connector must be an InputConnector
            // for the cast.
            bool result = true;
            int unconnectedInputCount = 0;
            int inputCount = block.Inputs;
            Dictionary<int, string> unconnectedList = new Dictionary<int, string>();

            int counter = 1;
            foreach (IFBConnector inputConnector in block.InputConnectors)
            {
                if (!((InputConnector)inputConnector).IsConnectedToBlock)
                {
                    unconnectedList.Add(counter, block.GetParameterNameForInputConnector(counter));
                    counter++;
                    unconnectedInputCount++;
                    if (IsOutputTypeTerminal(block.FunctionBlockType))
                    {
                        result = false;
                    }
                }
            }

            if (!IsOutputTypeTerminal(block.FunctionBlockType) && unconnectedInputCount >= inputCount)
            {
                result = false;
                switch (block.FunctionBlockType)
                {
                    case FBType.OffDelayTimer:
                    case FBType.SPULS:
                    case FBType.CNT:
                        ConnectionError(block, XMLResourceManager.Default.GetMLString("ERROR_INPUT_CONNECTOR_MUST_BE_CONNECTED"));
                        break;
                    default:
                        ConnectionError(block, XMLResourceManager.Default.GetMLString("ERROR_INPUT_CONNECTORS"));
                        break;
                }
            }
            return result;
        }

        public virtual bool IsOutputTerminalConnected(IFunctionBlock block)
        {
            // Fails on any unwired output. Output terminals fail without a message, while other
            // blocks post one message for each unwired output.
            bool result = true;

            foreach (IFBConnector outputConnector in block.OutputConnectors)
            {
                if (!((OutputConnector)outputConnector).IsConnectedToBlock)
                {
                    if (!IsOutputTypeTerminal(block.FunctionBlockType))
                    {
                        ConnectionError(block, XMLResourceManager.Default.GetMLString("ERROR_OUTPUT_CONNECTORS"));
                    }
                    result = false;
                }
            }

            return result;
        }

        public bool ValidateFunctionBlockData(ICircuitDiagram circuitDiagram)
        {
            // The flag, count, parameter list and helpers are reset first because the checks below
            // read them.
            this.IsValidParameterInSimulation = true;
            bool result = true;
            errorCount = 0;

            parameterInfoList = new List<ParameterInfo>();
            xmlResourceManager = XMLResourceManager.Default;
            tagValidator = TagValidator.Instance;

            bool hasNoErrors = true;

            // The device-address, connector, parameter and analog data-type checks run in that
            // order, and each failure adds one to errorCount. The return value follows errorCount,
            // while the simulation flag follows the individual results. In monitor mode, where
            // SetErrorCount resets the count, the method can therefore return true with the flag
            // cleared.
            if (!ValidateFBDeviceAddress())
            {
                result = false;
                SetErrorCount();
            }

            if (!ValidateFBConnectors())
            {
                result = false;
                SetErrorCount();
            }

            if (!ValidateFBParameters(circuitDiagram))
            {
                result = false;
                SetErrorCount();
            }
            if (!ValidateAnalogInputFbForDataType(circuitDiagram))
            {
                result = false;
                SetErrorCount();
            }
            // Looks at every wire into a comparison block, seeing through a socket to its real
            // source. The first analog input whose data type differs from this block's, or whose
            // cartridge setting is missing, marks this block invalid for simulation. It also marks
            // the source of input 0's first wire.
            if (this is ComparisonFB)
            {
                bool isDatatypeDifferent = false;
                foreach (IFBConnector inputConnector in InputConnectors)
                {
                    foreach (IWire wire in inputConnector.ConnectedWireList)
                    {
                        if (isDatatypeDifferent == false)
                        {
                            if (((wire.SourceConnector.FunctionBlockType.Equals(FBType.SOCKET) ? ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)wire.SourceConnector.FunctionBlock).SourceFB.FunctionBlockType : wire.SourceConnector.FunctionBlockType) == FBType.ANALOGINPUT))
                            {
                                var FB = wire.SourceConnector.FunctionBlockType.Equals(FBType.SOCKET) ? ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)wire.SourceConnector.FunctionBlock).SourceFB : wire.SourceConnector.FunctionBlock;
                                isDatatypeDifferent = FB.DataType == this.DataType ? false : true;
                                if (isDatatypeDifferent == false)
                                {
                                    // UpdateDataTypeOfAnalogInput also rewrites the source block's
                                    // DataType here.
                                    isDatatypeDifferent = UpdateDataTypeOfAnalogInput(circuitDiagram, FB) == false;
                                }
                            }
                        }
                        if (isDatatypeDifferent == true)
                        {
                            break;
                        }
                    }
                    if (isDatatypeDifferent == true)
                    {
                        break;
                    }
                }
                if (isDatatypeDifferent == true)
                {
                    this.IsValidParameterInSimulation = false;
                    if (InputConnectors[0].ConnectedWireList.Count > 0)
                    {
                        ((InputConnectors[0].ConnectedWireList[0].SourceConnector.FunctionBlockType.Equals(FBType.SOCKET) ? ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)InputConnectors[0].ConnectedWireList[0].SourceConnector.FunctionBlock).SourceFB : (InputConnectors[0].ConnectedWireList[0].SourceConnector.FunctionBlock))).IsValidParameterInSimulation = false;
                    }
                }
            }
            // Clears the flag after any failed check, including the case where the base
            // ValidateFBParameters had set it back to true.
            if (!result)
            {
                this.IsValidParameterInSimulation = false;
            }
            if (errorCount > 0)
            {
                hasNoErrors = false;
            }

            return hasNoErrors;
        }

        private bool ValidateAnalogInputFbForDataType(ICircuitDiagram circuitDiagram)
        {
            // Only analog input blocks are checked. Their DataType is refreshed first, and then
            // every wire to a comparison block, seen through plugs, is compared. The diagram must
            // provide FAS_FT1A settings for the casts.
            bool result = true;
            if (this.FunctionBlockType == FBType.ANALOGINPUT)
            {
                IFunctionAreaSettings fas = (FAS_FT1A)((CommonInterfaces.IProgramEditor)circuitDiagram).GetPlc().GetFunctionAreaSettings();
                string cartridgeDataType = string.Empty;
                bool isAISettingsDoneOnFAS = UpdateDataTypeOfAnalogInput(circuitDiagram, this);

                foreach (IFBConnector outputConnector in this.OutputConnectors)
                {
                    foreach (IWire wire in outputConnector.ConnectedWireList)
                    {
                        bool isComparisonFBConnected = false;
                        EnumDataTypes connectedCompareFBDatatype = EnumDataTypes.Integer;
                        FBD.CommonEnumerations.FBType type;
                        type = (wire.EndConnector.FunctionBlockType == FBType.PLUG) ? ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)wire.EndConnector.FunctionBlock).DestinationFB.FunctionBlockType : wire.EndConnector.FunctionBlockType;
                        var FB = (wire.EndConnector.FunctionBlockType == FBType.PLUG) ? ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)wire.EndConnector.FunctionBlock).DestinationFB : wire.EndConnector.FunctionBlock;
                        if (type == FBType.STTG || type == FBType.RCMP || type == FBType.CMP)
                        {
                            isComparisonFBConnected = true;
                            connectedCompareFBDatatype = ((ComparisonFB)FB).DataType;
                        }

                        if (isComparisonFBConnected)
                        {
                            string alloccationNum = string.IsNullOrEmpty(FB.OperandStructure.AllocationNumber) ? string.Empty : "[" + FB.OperandStructure.AllocationNumber + "]";
                            string fbName = FB.FunctionBlockName + " (" + FB.FunctionBlockDisplayText + ")" + alloccationNum;
                            System.Drawing.Point fbLocation = FB.BlockRectangle.Location;
                            uint fbNumber = (uint)FB.BlockNumber;
                            string messageDescription = string.Format(xmlResourceManager.GetMLString("IDS_DATATYPE_DIFFERENT_FOR_AI_DATACOMPARE"), FB.BlockSymbol);
                            // A mismatch or a missing cartridge setting marks the comparison. The
                            // comparison is cleared only for block numbers 2 to 5.
                            if (this.DataType != connectedCompareFBDatatype || !isAISettingsDoneOnFAS)
                            {
                                AddErrorToErrorMessageHandler(alloccationNum, fbName, fbLocation, fbNumber, errorMessagetype, messageDescription, string.Empty);
                                result = false;
                                ((ComparisonFB)FB).IsDataTypeDifferent = true;
                            }
                            else if (BlockNumber >= 2 && BlockNumber <= 5)
                            {
                                ((ComparisonFB)FB).IsDataTypeDifferent = false;
                            }
                        }
                    }
                }
            }
            return result;
        }

        private EnumDataTypes CheckForRangeAnddecideDataType(int minAnalogCartridgeValue, int maxAnalogCartridgeValue)
        {
            // A range inside -32768 to 32767 gives Integer, for example 0 to 4000. A range that
            // reaches beyond it, such as 0 to 65535 or -100 to 40000, gives Word.
            EnumDataTypes dataType = EnumDataTypes.Integer;
            int _minValue = -32768;
            int _maxValue = 32767;
            int _minValueUnsigned = 0;
            int _maxValueUnsigned = 65535;

            if (minAnalogCartridgeValue >= _minValue && maxAnalogCartridgeValue <= _maxValue)
            {
                dataType = EnumDataTypes.Integer;
            }
            else if (minAnalogCartridgeValue >= _minValueUnsigned || maxAnalogCartridgeValue <= _maxValueUnsigned)
            {
                dataType = EnumDataTypes.Word;
            }
            return dataType;
        }

        private bool CheckIfAnalogInputSettingDoneOnFAS(int index, ICircuitDiagram circuitDiagram)
        {
            // Indexes 0 and 1 check the analog/digital selection value and accept 0 or 64. Indexes
            // 2 and 3 share one cartridge slot, and 4 and 5 share another; each counts as set when
            // the cartridge type read there is one of the two listed type strings. Any other index
            // returns false.
            IFunctionAreaSettings fas = (FAS_FT1A)((CommonInterfaces.IProgramEditor)circuitDiagram).GetPlc().GetFunctionAreaSettings();
            bool result = false;
            string cartridgeType = string.Empty;
            switch (index)
            {
                case 0:
                    if (((FAS_FT1A)fas).AnalogDigitalSetting[0].selection == 0 || ((FAS_FT1A)fas).AnalogDigitalSetting[0].selection == 64)
                    {
                        result = true;
                    }
                    break;

                case 1:
                    if (((FAS_FT1A)fas).AnalogDigitalSetting[1].selection == 64 || ((FAS_FT1A)fas).AnalogDigitalSetting[1].selection == 0)
                    {
                        result = true;
                    }
                    break;

                case 2:
                case 3:
                    {
                        cartridgeType = (fas as FAS_FT1A).GetAnalogCartridgeType(288);
                        if (cartridgeType == "FC6A-PJ2A" || cartridgeType == "FC6A-PJ2CP")
                        {
                            result = true;
                        }
                    }
                    break;

                case 4:
                case 5:
                    {
                        cartridgeType = (fas as FAS_FT1A).GetAnalogCartridgeType(304);
                        if (cartridgeType == "FC6A-PJ2A" || cartridgeType == "FC6A-PJ2CP")
                        {
                            result = true;
                        }
                    }
                    break;

                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Outside monitor mode each call adds one to the count. In monitor mode the count is
        /// zeroed, so there the return value of ValidateFunctionBlockData reports no errors.
        /// </summary>
        private void SetErrorCount()
        {
            // Count was set to zero because, it was asserting    
            if (GlobalFunctions.EditorMode != EnumEditorMode.Monitor)
            {
                this.errorCount++;
            }
            else
            {
                this.errorCount = 0;
            }
        }

        public virtual bool ValidateFBParameters(ICircuitDiagram circuitDiagram)
        {
            // The base version always returns true, so it never raises errorCount. For every type
            // except input, output, internal relay, analog input and the two special input types,
            // it stores the connector check in the simulation flag, which can set the flag back to
            // true.
            if ((FBType.INPUT != FunctionBlockType) && (FBType.InternalRelay != FunctionBlockType) && (FBType.OUTPUT != FunctionBlockType) && (FBType.ANALOGINPUT != FunctionBlockType) && (FBType.SPIR != FunctionBlockType) && (FBType.SFRT != FunctionBlockType))
            {
                IsValidParameterInSimulation=ValidateFBConnectorsIfNotConnected();
            }
            return true;
        }

        public bool ValidateFBConnectorsIfNotConnected()
        {
            // Same checks as the general branch of ValidateFBConnectors. Like that branch, it
            // posts messages for unwired connectors.
            bool inputValidity = true;

            inputInfoList = new List<UnconnectedStateInfo>();

            int connectorCount = 0;

            inputValidity = IsInputTerminalConnected(this);
            if (!inputValidity)
            {
                ++connectorCount;
            }

            inputValidity = IsOutputTerminalConnected(this);
            if (!inputValidity)
            {
                ++connectorCount;
            }

            if (connectorCount > 0)
            {
                inputValidity = false;
            }

            return inputValidity;
        }

        public IFBEntity DeepClone()
        {
            // Makes a copy with its own operands and connectors. MemberwiseClone copies every
            // field by reference, so the operand structure, the secondary operand list and the
            // connector arrays are replaced below. Other reference fields, such as the
            // current-value list, stay shared unless DeepCloneParameterAndAddtionalProperties
            // replaces them.
            IFunctionBlock funcBlock = FBCreator.Instance.GetFBInstance(FunctionBlockType, startPosition);
            funcBlock = (IFunctionBlock)this.MemberwiseClone();
            funcBlock.OperandStructure = this.OperandStructure.Clone();

            // Only the allocation text of each source operand is copied. SetOperandStructValue
            // then classifies the new operands again.
            int secondryOperandCount = funcBlock.ListOfSecondryOperands.Count;
            funcBlock.ListOfSecondryOperands = new List<OperandStruct>();
            for (int i = 0; i < secondryOperandCount; i++)
            {
                funcBlock.ListOfSecondryOperands.Add(new OperandStruct());
                funcBlock.SetOperandStructValue(i, GetOperandStruct(i).AllocationNumber);
            }

            // Called on the clone, SetInputs builds fresh connectors owned by the clone, replacing
            // the array it shared with the source.
            funcBlock.SetInputs(funcBlock.Inputs);
            foreach (InputConnector sourceInputConnector in this.InputConnectors)
            {
                InputConnector targetInputConnector = funcBlock.InputConnectors[sourceInputConnector.ConnectorNumber] as InputConnector;
                targetInputConnector.IsInverted = sourceInputConnector.IsInverted;
                targetInputConnector.IsInversionPossible = sourceInputConnector.IsInversionPossible;
                // Wires are not copied. Each new connector records in CloneInfo the device address
                // and connector number of every partner, so the copy can be wired again by
                // address.
                foreach (IWire wireToClone in sourceInputConnector.ConnectedWireList)
                {
                    targetInputConnector.CloneInfo.AddConnectorWireInfo(wireToClone.SourceConnector.FunctionBlock.OperandStructure.AllocationNumber, wireToClone.SourceConnector.ConnectorNumber);
                }
                // An unwired source connector that was itself cloned passes on its recorded
                // partners, stored as "address;number" text. Copying a copy therefore keeps the
                // wiring record.
                if (sourceInputConnector.ConnectedWireList.Count == 0)
                {
                    foreach (string deviceaddress in  sourceInputConnector.CloneInfo.ListConnectedDeviceAddressAndConnector)
                    {
                        string[] strSplitDANameConnector = deviceaddress.Split(new char[] { ';' });
                        targetInputConnector.CloneInfo.AddConnectorWireInfo(strSplitDANameConnector[0],Convert.ToInt32(strSplitDANameConnector[1]));
                    }
                   }
            }

            funcBlock.SetOutputs(funcBlock.Outputs);
            foreach (OutputConnector sourceOutputConnector in this.OutputConnectors)
            {
                OutputConnector targetOutputConnector = funcBlock.OutputConnectors[sourceOutputConnector.ConnectorNumber] as OutputConnector;
                targetOutputConnector.IsInverted = sourceOutputConnector.IsInverted;
                targetOutputConnector.IsInversionPossible = sourceOutputConnector.IsInversionPossible;
                foreach (IWire wireToClone in sourceOutputConnector.ConnectedWireList)
                {
                    targetOutputConnector.CloneInfo.AddConnectorWireInfo(wireToClone.EndConnector.FunctionBlock.OperandStructure.AllocationNumber, wireToClone.EndConnector.ConnectorNumber);
                }
                if (sourceOutputConnector.ConnectedWireList.Count == 0)
                {
                    foreach (string deviceaddress in sourceOutputConnector.CloneInfo.ListConnectedDeviceAddressAndConnector)
                    {
                        string[] strSplitDANameConnector = deviceaddress.Split(new char[] { ';' });
                        targetOutputConnector.CloneInfo.AddConnectorWireInfo(strSplitDANameConnector[0], Convert.ToInt32(strSplitDANameConnector[1]));
                    }
                }
            }
            // Subclasses copy their own settings here, before the connectors are placed for the
            // last time.
            funcBlock = DeepCloneParameterAndAddtionalProperties(funcBlock);
           
            funcBlock.AllignConnectorPosition();
            return funcBlock;
        }

        public virtual IFunctionBlock DeepCloneParameterAndAddtionalProperties(IFunctionBlock newFunctionBlock)
        {
            // The base version has nothing extra to copy and returns the clone unchanged.
            return newFunctionBlock;
        }

        public virtual IWire DeepCloneWireMovement(IWire newwire)
        {
            return newwire;
        }


        public void SetOperand(int operandNumber, OperandStruct value)
        {
            // An in-range number replaces the operand in place and sets its Index. Any other
            // number appends the operand instead, and Index becomes its actual position. With 3
            // operands, SetOperand(7, v) appends v with Index 3.
            if (secondryOperandList == null)
            {
                return;
            }
            if (secondryOperandList.Count > 0 && operandNumber < secondryOperandList.Count)
            {
                value.Index = operandNumber;
                this.secondryOperandList[operandNumber] = value;
            }
            else
            {
                secondryOperandList.Add(value);
                value.Index = secondryOperandList.IndexOf(value);
            }
        }

        public virtual OperandStruct GetOperand(int operandNumber)
        {
            // An out-of-range number gives a new empty operand. An in-range number gives the
            // stored operand itself. Either way Index is set to operandNumber, so the stored
            // operand's Index changes too.
            OperandStruct retValue = new OperandStruct();

            try
            {
                if (operandNumber < secondryOperandList.Count && secondryOperandList.Count > 0)
                {
                    retValue = secondryOperandList[operandNumber];

                }
                retValue.Index = operandNumber;
                return retValue;
            }
            catch
            {
                return retValue;
            }
        }
        /// <summary>
        /// Counts every secondary operand, empty ones included.
        /// </summary>
        public virtual int GetNoOfOperands()
        {
            return this.secondryOperandList.Count;
        }

        protected void AddErrorToErrorMessageHandler(string errorType, string propertyName, string errorMessage)
        {
            // errorType is a format string whose {0}, {1} and {2} receive the block's display
            // name, propertyName and errorMessage. The name reads as block name, display text in
            // parentheses, then the address in square brackets when one is set, for example "CNT
            // (Counter)[C5]".
            IError error = new WindLDR.MessageHandler.Error();
            string alloccationNum = string.IsNullOrEmpty(OperandStructure.AllocationNumber) ? string.Empty : "[" + OperandStructure.AllocationNumber + "]";
            string fbName = FunctionBlockName + " (" + FunctionBlockDisplayText + ")" + alloccationNum;
            errorType = string.Format(errorType, fbName, propertyName, errorMessage);
            error.ErrorPositionOnRung = BlockRectangle.Location;
            error.RungElementID = (uint)BlockNumber;
            error.ErrorMessage = errorType;
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
        }

        protected void AddErrorToErrorMessageHandler(string blockAddress, string fbDisplayName, System.Drawing.Point location, uint blockNumber, string errorType, string propertyName, string errorMessage)
        {
            // Same as the other overload, but the name, position and element number are supplied
            // by the caller, so it can report on another block.
            IError error = new WindLDR.MessageHandler.Error();
            errorType = string.Format(errorType, fbDisplayName, propertyName, errorMessage);
            error.ErrorPositionOnRung = location;
            error.RungElementID = blockNumber;
            error.ErrorMessage = errorType;
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
        }

        protected void InitSecondryOperandList(int numberOfOperands)
        {
            secondryOperandList = new List<OperandStruct>();

            for (int i = 0; i < numberOfOperands; i++)
            {
                secondryOperandList.Add(new OperandStruct());
            }
        }

        protected bool IsInputTypeTerminal(FBType type)
        {
            bool isInputTerminal = false;

            switch (type)
            {
                case FBType.INPUT:
                case FBType.ANALOGINPUT:
                case FBType.SPIR:
                case FBType.SFRT:
                    isInputTerminal = true;
                    break;
            }
            return isInputTerminal;
        }

        protected bool IsOutputTypeTerminal(FBType type)
        {
            bool isOutputTerminal = false;

            if ((type == FBType.OUTPUT) || (type == FBType.InternalRelay))
            {
                isOutputTerminal = true;
            }

            return isOutputTerminal;
        }

        protected void ConnectionError(IFunctionBlock block, string errorMessage, params object[] additionalInfo)
        {
            // Only the first extra argument is used, and it fills {0} in errorMessage. The text
            // names this block, while the position and element number come from block.
            IError error = new WindLDR.MessageHandler.Error();
            if (additionalInfo.Length != 0)
            {
                errorMessage = string.Format(errorMessage, additionalInfo[0].ToString());
            }
            string errorTypeMessage = XMLResourceManager.Default.GetMLString("WIRE_CONNECTION_ERROR");
            string alloccationNum = string.IsNullOrEmpty(OperandStructure.AllocationNumber) ? string.Empty : "[" + OperandStructure.AllocationNumber + "]";
            string fbName = FunctionBlockName + " (" + FunctionBlockDisplayText + ")" + alloccationNum;
            errorTypeMessage = string.Format(errorTypeMessage, fbName, errorMessage);
            error.ErrorPositionOnRung = block.BlockRectangle.Location;
            error.RungElementID = (uint)block.BlockNumber;
           
            error.ErrorMessage = errorTypeMessage;
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
        }

        protected void ValidateInputConnectorsUnconnectedState(IFunctionBlock block, ref bool result, List<UnconnectedStateInfo> inputInfoList)
        {
            // Every unwired input needs an entry in inputInfoList whose InputIndex equals its
            // one-based number, or First throws. Inputs allowed to stay unwired are counted but
            // not reported. Each other one posts its own message with its label and sets result to
            // false. Output terminals never fail here, and result is only ever cleared, never set.
            int inputIndex = 0;
            List<string> displayInputList = new List<string>();

            int unconnectedInputCount = 0;
            int totalInputCount = block.Inputs;

            foreach (InputConnector inputConnector in block.InputConnectors)
            {
                inputIndex = inputConnector.ConnectorNumber + 1;
                if (!inputConnector.IsConnectedToBlock)
                {
                    UnconnectedStateInfo currentInfoList = inputInfoList.Where(a => a.InputIndex.Equals(inputIndex)).First();
                    if (!currentInfoList.UnconnectedAllowed)
                    {
                        displayInputList.Add(currentInfoList.DisplayLabel);
                    }
                    unconnectedInputCount++;
                }
            }

            if (!IsOutputTypeTerminal(block.FunctionBlockType) && displayInputList.Count > 0)
            {
                result = false;
                foreach (string displayText in displayInputList)
                {
                    ConnectionError(block, XMLResourceManager.Default.GetMLString("ERROR_SPECIALINPUTFB_CONNECTORS"), displayText);
                }
            }
        }

        protected ParameterInfo CreateParameterInfo(int operandIndex, string parameterName, OperandStruct operandToValidate)
        {
            // Pairs one operand with its index and display name for IsFBParameterDataValid.
            ParameterInfo parameterInfo = new ParameterInfo();

            parameterInfo.OpenrandIndex = operandIndex;
            parameterInfo.ParameterDisplayName = parameterName;
            parameterInfo.Operand = operandToValidate;

            return parameterInfo;
        }

        protected bool IsFBParameterDataValid()
        {
            // An entry with empty allocation text posts a not-configured error. Any other entry
            // goes through ValidateOperand with the block's data type. The result is based on the
            // running errorCount, so errors from earlier checks in the same pass also make it
            // false.
            int operandIndex = 2;
            bool result = true;

            foreach (ParameterInfo parameterInfo in parameterInfoList)
            {
                operandIndex = parameterInfo.OpenrandIndex;
                propertyName = parameterInfo.ParameterDisplayName;
                if (string.IsNullOrEmpty(parameterInfo.Operand.AllocationNumber))
                {
                    errorMessage = string.Format(xmlResourceManager.GetMLString("PARAMETER_NOT_CONFIGURED_ERROR_0"), propertyName);
                    AddErrorToErrorMessageHandler(errorMessagetype, errorMessage, string.Empty);
                    errorCount++;
                }
                else
                {
                    ValidateOperand(dataType, FBtypeID, ref errorCount, operandIndex, repeatCount, ref this.result, ref errorMessagetype, ref errorMessage, propertyName, parameterInfo.Operand.AllocationNumber);
                }
            }

            if (errorCount > 0)
            {
                result = false;
            }
            return result;
        }

        protected void ValidateOperand(EnumDataTypes eDataType, int FBtypeID, ref int errorCount, int operandIndex, int repeatCount, ref int result, ref string errorMessagetype, ref string errorMessage, string propertyName, string allocationNumber)
        {
            // A nonzero code from the tag validator counts as one error. Codes 1, 17 and 3 each
            // pick a matching message; for any other code errorMessage keeps what it held before.
            // For code 1, commas are removed from the error-type format, and that change lasts for
            // the rest of the pass because the field is passed by ref.
            result = tagValidator.ValidateOperand(FBtypeID.ToString(), allocationNumber,operandIndex, eDataType, false, repeatCount);

            if (!result.Equals(0))
            {
                switch (result)
                {
                    case 1:
                        errorMessage = xmlResourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER");
                        errorMessagetype = errorMessagetype.Replace(",", string.Empty);
                        errorMessage = errorMessage.Replace("%s", string.Empty);
                        break;

                    case 17:
                        errorMessage = xmlResourceManager.GetMLString("CONVERSION_ERROR_024");
                        break;

                    case 3:
                        errorMessage = xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC");
                        errorMessage = errorMessage.Replace("%s", allocationNumber);
                        break;
                }
                errorCount++;
                AddErrorToErrorMessageHandler(errorMessagetype, propertyName, errorMessage);
            }
        }

        protected UnconnectedStateInfo CreateInputInfoList(string displayLabel, int inputIndex, bool unconnectedAllowed)
        {
            // Builds one entry for ValidateInputConnectorsUnconnectedState. inputIndex must be the
            // input's one-based number.
            UnconnectedStateInfo unconnectedState = new UnconnectedStateInfo();

            unconnectedState.DisplayLabel = displayLabel;
            unconnectedState.InputIndex = inputIndex;
            unconnectedState.UnconnectedAllowed = unconnectedAllowed;

            return unconnectedState;
        }

        /// <summary>
        /// For Validating FB Device address used.
        /// </summary>
        /// <returns></returns>
        private bool ValidateFBDeviceAddress()
        {
            // An empty address is reported as not configured and is still passed to the tag
            // validator, so it can add a second error. The operand index passed is 1. In monitor
            // mode errorCount is restored to its value on entry.
            bool result = true;
            int errorCountLocal = this.errorCount;

            this.FBtypeID = (int)FunctionBlockType;
            errorMessagetype = string.Empty;
            errorMessage = string.Empty;
            this.result = 0;
            this.propertyName = BlockAddressDisplayPropertyName;

            errorMessagetype = xmlResourceManager.GetMLString("FB_ERROR");
            if (string.IsNullOrEmpty(OperandStructure.AllocationNumber))
            {
                errorMessage = string.Format(xmlResourceManager.GetMLString("PARAMETER_NOT_CONFIGURED_ERROR_0"), propertyName);
                AddErrorToErrorMessageHandler(errorMessagetype, errorMessage, string.Empty);
                errorCount++;
            }

            ValidateOperand(dataType, FBtypeID, ref errorCount, 1, repeatCount, ref this.result, ref errorMessagetype, ref errorMessage, propertyName, OperandStructure.AllocationNumber);

            if (errorCount > 0)
            {
                result = false;
                if (((errorCount > 0)) && (WindLDR.Globals.Functions.GlobalFunctions.EditorMode == EnumEditorMode.Monitor))
                {
                    errorCount = errorCountLocal;
                }
            }
            return result;
        }

        private void ProcessConsecutiveInputConenctorOperand(IFBConnector conenctor, EnumOperandTypes operandType)
        {
            ICrossReferenceData crwData = new CrossReferenceData();
            IFunctionBlock connectedBlock = conenctor.ConnectedFunctionBlock();
            string blockName = FunctionBlockName;
            int consectiveCount = GetConsecutiveDeviceAddressCount();
            int cnt = this.BlockNumber;

            for (int i = 0; i < consectiveCount; i++)
            {
                if (operandType == EnumOperandTypes.Timer)
                {
                    crwData = new CrossReferenceData();
                    AddCRWDataForInputConnector(conenctor, crwData, connectedBlock, GetConsecutiveDeviceAdress("T", cnt));
                    crwData = new CrossReferenceData();
                    AddCRWDataForInputConnector(conenctor, crwData, connectedBlock, GetConsecutiveDeviceAdress("TC", cnt));
                    crwData = new CrossReferenceData();
                    AddCRWDataForInputConnector(conenctor, crwData, connectedBlock, GetConsecutiveDeviceAdress("TP", cnt));

                    cnt++;

                }
                else if (operandType == EnumOperandTypes.Counter)
                {
                    crwData = new CrossReferenceData();
                    AddCRWDataForInputConnector(conenctor, crwData, connectedBlock, GetConsecutiveDeviceAdress("C", cnt));
                    crwData = new CrossReferenceData();
                    AddCRWDataForInputConnector(conenctor, crwData, connectedBlock, GetConsecutiveDeviceAdress("CC", cnt));
                    crwData = new CrossReferenceData();
                    AddCRWDataForInputConnector(conenctor, crwData, connectedBlock, GetConsecutiveDeviceAdress("CP", cnt));

                    cnt++;

                }
            }
        }

        private void AddCRWDataForInputConnector(IFBConnector conenctor, ICrossReferenceData crwData, IFunctionBlock block, string newAllocationNumber)
        {
            EnumOperandTypes oprandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(block.OperandStructure.AllocationNumber);

            if (IsBitTypeOperand(oprandType))
            {
                crwData.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_BIT");
            }
            else
            {
                crwData.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");
            }
            SetBlockType(block, crwData, oprandType);
            crwData.Parameter = GetParameterNameForInputConnector(conenctor.ConnectorNumber + 1);
            crwData.SymbolName = newAllocationNumber;
            crwData.DeviceAddress = block.OperandStructure.AllocationNumber;
            crwData.OperandPrompt = newAllocationNumber;
            crwData.Point = block.BlockRectangle.Location;
            crossReferenceInfo.Add(crwData);
        }

        public void ProcessConsecutiveOutputConnectorOperand(IFBConnector conenctor, EnumOperandTypes operandType)
        {
            // For each block fed by this output, adds three entries per consecutive number,
            // starting at this block's BlockNumber: T, TC and TP for timers, or C, CC and CP for
            // counters. With BlockNumber 5 and a count of 2, that is six entries for the numbers 5
            // and 6. Other operand types add nothing.
            foreach (KeyValuePair<IFunctionBlock, IFBConnector> outputFBConnectorPair in conenctor.GetListOfFunctionBlockConnectedToOutputConnector())
            {
                IFunctionBlock connectedBlock = outputFBConnectorPair.Key;
                ICrossReferenceData crwData = new CrossReferenceData();
                string blockName = FunctionBlockName;

                int consectiveCount = GetConsecutiveDeviceAddressCount();
                int cnt = this.BlockNumber;

                for (int i = 0; i < consectiveCount; i++)
                {
                    if (operandType == EnumOperandTypes.Timer)
                    {
                        crwData = new CrossReferenceData();
                        AddCRWDataForOutPutConnector(crwData, connectedBlock, GetConsecutiveDeviceAdress("T", cnt));
                        crwData = new CrossReferenceData();
                        AddCRWDataForOutPutConnector(crwData, connectedBlock, GetConsecutiveDeviceAdress("TC", cnt));
                        crwData = new CrossReferenceData();
                        AddCRWDataForOutPutConnector(crwData, connectedBlock, GetConsecutiveDeviceAdress("TP", cnt));
                        cnt++;
                    }
                    else if (operandType == EnumOperandTypes.Counter)
                    {
                        crwData = new CrossReferenceData();
                        AddCRWDataForOutPutConnector(crwData, connectedBlock, GetConsecutiveDeviceAdress("C", cnt));
                        crwData = new CrossReferenceData();
                        AddCRWDataForOutPutConnector(crwData, connectedBlock, GetConsecutiveDeviceAdress("CC", cnt));
                        crwData = new CrossReferenceData();
                        AddCRWDataForOutPutConnector(crwData, connectedBlock, GetConsecutiveDeviceAdress("CP", cnt));
                        cnt++;
                    }
                }
            }
        }

        private void AddCRWDataForOutPutConnector(ICrossReferenceData crwData, IFunctionBlock block, string newAllocationNumber)
        {
            // Describes the downstream block, with the generated address as prompt and symbol and
            // this block's output name as the parameter.
            EnumOperandTypes oprandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(block.OperandStructure.AllocationNumber);
            if (IsBitTypeOperand(oprandType))
            {
                crwData.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_BIT");
            }
            else
            {
                crwData.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");
            }
            SetBlockType(block, crwData, oprandType);
            crwData.Parameter = GetParameterNameForOutPutConnector();
            crwData.DeviceAddress = block.OperandStructure.AllocationNumber;
            crwData.OperandPrompt = newAllocationNumber;
            crwData.SymbolName = newAllocationNumber;
            crwData.Point = block.BlockRectangle.Location;
            crossReferenceInfo.Add(crwData);
        }

        /// <summary>
        /// Adds the device addre for the function blocks (TIMR, TIMER, CNT, COUNTER) if the address of these function blocks are consecutive.
        /// </summary>
        /// <param name="symbolTable"></param>
        public void AddConsecutiveSelfReference(ISymbolTable symbolTable, EnumOperandTypes operandType)
        {
            // Adds three self entries per consecutive number, starting at BlockNumber rather than
            // at the parsed allocation text: T, TC and TP for timers, or C, CC and CP for
            // counters. With BlockNumber 3 and a count of 1, that is the addresses built from 3.
            // Other operand types add nothing.
            ICrossReferenceData crwData = new CrossReferenceData();
            string blockName = this.FunctionBlockName;

            int consectveCount = GetConsecutiveDeviceAddressCount();
            int cnt = this.BlockNumber;
            for (int i = 0; i < consectveCount; i++)
            {
                if (operandType == EnumOperandTypes.Timer)
                {
                    crwData = new CrossReferenceData();
                    AddCRWDataForSelfReference(symbolTable, crwData, GetConsecutiveDeviceAdress("T", cnt));
                    crwData = new CrossReferenceData();
                    AddCRWDataForSelfReference(symbolTable, crwData, GetConsecutiveDeviceAdress("TC", cnt));
                    crwData = new CrossReferenceData();
                    AddCRWDataForSelfReference(symbolTable, crwData, GetConsecutiveDeviceAdress("TP", cnt));
                    cnt++;
                }
                else if (operandType == EnumOperandTypes.Counter)
                {
                    crwData = new CrossReferenceData();
                    AddCRWDataForSelfReference(symbolTable, crwData, GetConsecutiveDeviceAdress("C", cnt));
                    crwData = new CrossReferenceData();
                    AddCRWDataForSelfReference(symbolTable, crwData, GetConsecutiveDeviceAdress("CC", cnt));
                    crwData = new CrossReferenceData();
                    AddCRWDataForSelfReference(symbolTable, crwData, GetConsecutiveDeviceAdress("CP", cnt));
                    cnt++;
                }
            }
        }

        private void AddCRWDataForSelfReference(ISymbolTable symbolTable, ICrossReferenceData data, string allocationNumber)
        {
            // Timers are labelled as bit data here, as are bit-type devices. Analog inputs are
            // labelled integer, and everything else word.
            EnumOperandTypes oprandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(allocationNumber);

            if (IsBitTypeOperand(oprandType) || (oprandType.Equals(EnumOperandTypes.Timer)))
            {
                data.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_BIT");
            }
            else if (oprandType == EnumOperandTypes.AnalogInput)
            {
                data.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_Integer");
            }
            else
            {
                data.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");
            }

            if (IsTerminalTypeOperand(oprandType))
            {
                data.BlockType = oprandType == EnumOperandTypes.SpecialInternalRelay ? "SM" : this.OperandSymBol;
            }
            else
            {
                data.BlockType = this.FunctionBlockName;
            }
            data.Parameter = "-";
            data.DeviceAddress = allocationNumber;
             data.OperandPrompt = allocationNumber;
            data.SymbolName = allocationNumber;
            data.Point = BlockRectangle.Location;
            data.TagName = symbolTable.GetTagName(allocationNumber);
            data.Comment = symbolTable.GetComment(data.TagName);
            crossReferenceInfo.Add(data);
        }

        private string GetConsecutiveDeviceAdress(string prefix, int blockNumber)
        {
            // Joins the prefix and number, so "TC" and 5 give "TC5", then returns what
            // GlobalFunctions.IncrementOperand gives for that text with a step of 0.
            return GlobalFunctions.IncrementOperand(string.Format("{0}{1}", prefix, blockNumber.ToString()), 0);
        }

        public virtual int GetConsecutiveDeviceAddressCount()
        {
            // The base version uses one address per block. Overrides return more, which expands
            // the consecutive address lists and cross-reference triples built from this count.
            return 1;
        }

        public bool IsBitTypeOperand(EnumOperandTypes operandType)
        {
            // Relays, contacts, controller status relays, timers, counters and constants count as
            // bit-type. Every other operand type does not.
            switch (operandType)
            {
                case EnumOperandTypes.InputRelay:
                case EnumOperandTypes.OutputRelay:
                case EnumOperandTypes.OUTPUT_CONTACT:
                case EnumOperandTypes.InternalRelay:
                case EnumOperandTypes.SpecialInternalRelay:
                case EnumOperandTypes.Timer:
                case EnumOperandTypes.Counter:
                case EnumOperandTypes.Constant:
                case EnumOperandTypes.COUNTER_CONTACT:
                case EnumOperandTypes.HSC_TIMER_CONTACT:
                case EnumOperandTypes.HSC_COUNTER_CONTACT:
                case EnumOperandTypes.CONTROLLER_STATUS_RELAY:
                    return true;
                default:
                    return false;
            }
        }




        #endregion
    }
}
