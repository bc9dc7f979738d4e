namespace FBCommonInterfaces
{
    using System.Collections.Generic;
    using System.Drawing;
    using CommonInterfaces;
    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.Globals;
    using FBD.CommonEnumerations;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Structures;
    using System;


    /// <summary>
    /// This is base interface for all the FBD elements eg. &amp;, &gt;, &lt;=, etc..
    /// </summary>
    public interface IFunctionBlock : IFBEntity
    {
        /// <summary>
        /// This reports whether the block's parameters are accepted when the program runs in
        /// simulation.
        /// </summary>
        bool IsValidParameterInSimulation{ get; set;}

        /// <summary>
        /// The operand index is zero-based here and must stay below GetNoOfOperands().
        /// </summary>
        EnumOperandFieldType GetOperandFieldType(int operandIndex);

        /// <summary>
        /// This returns the block's operands as a list; entries follow operand index order.
        /// </summary>
        List<OperandStruct> GetOperandList();

        /// <summary>
        /// Gets or sets the height of the function block.
        /// </summary>
        /// <value>The height of the function block.</value>
        int FunctionBlockHeight { get; set; }

        /// <summary>
        /// Gets the start position.
        /// </summary>
        /// <value>The start position.</value>
        Point StartPosition { get; set; }

        /// <summary>
        /// Gets the inputs.
        /// </summary>
        /// <value>The inputs.</value>
        int Inputs { get; }

        /// <summary>
        /// Gets the outputs.
        /// </summary>
        /// <value>The outputs.</value>
        int Outputs { get; }

        /// <summary>
        /// Gets the input connectors.
        /// </summary>
        /// <value>The input connectors.</value>
        IFBConnector[] InputConnectors { get; }

        /// <summary>
        /// Gets the output connectors.
        /// </summary>
        /// <value>The output connectors.</value>
        IFBConnector[] OutputConnectors { get; }

        /// <summary>
        /// Gets or sets the block number.
        /// </summary>
        /// <value>The block number.</value>
        int BlockNumber { get; set; }

        /// <summary>
        /// Gets the block symbol.
        /// </summary>
        /// <value>The block symbol.</value>
        string BlockSymbol { get; }

        /// <summary>
        /// Gets the operand sym bol.
        /// </summary>
        /// <value>The operand sym bol.</value>
        string OperandSymBol { get; }


        /// <summary>
        /// Gets a unique ID for the fb as per PLC Code file.
        /// </summary>
        byte FunctionBlockID { get; }

        /// <summary>
        /// Gets the binary code total bytes.
        /// </summary>
        /// <value>The binary code total bytes.</value>
        ushort BinaryCodeTotalBytes { get; }

        /// <summary>
        /// Gets or sets the operand structure.
        /// </summary>
        /// <value>The operand structure.</value>
        OperandStruct OperandStructure { get;  set; }

        /// <summary>
        /// Gets a value indicating whether [is function block bit on].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [is function block bit on]; otherwise, <c>false</c>.
        /// </value>
        bool IsFunctionBlockBitOn { get; }

        /// <summary>
        /// Gets or sets the function block display text.
        /// </summary>
        /// <value>The function block display text.</value>
        string FunctionBlockDisplayText { get; set; }

        /// <summary>
        /// Gets or sets the block rectangle.
        /// </summary>
        /// <value>The block rectangle.</value>
        Rectangle BlockRectangle { get; set; }

        /// <summary>
        /// Sets the outputs.
        /// </summary>
        /// <param name="noOfOutputs">The no of outputs.</param>
        void SetOutputs(int noOfOutputs);

        /// <summary>
        /// Sets the inputs.
        /// </summary>
        /// <param name="noOfInputs">The no of inputs.</param>
        void SetInputs(int noOfInputs);

        /// <summary>
        /// Allignes the connector position.
        /// </summary>
        /// <returns></returns>
        void AllignConnectorPosition();

        /// <summary>
        /// Gets or sets the current value.
        /// </summary>
        /// <value>The current value.</value>
        List<uint> CurrentValue
        {
            // The number of entries depends on the data type; InitalizeCurrentValueList sizes the
            // list to match DataType.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the type of the data.
        /// </summary>
        /// <value>The type of the data.</value>
        EnumDataTypes DataType
        {
            // Changing the type does not resize CurrentValue by itself; call
            // InitalizeCurrentValueList afterwards.
            get;
            set;
        }

        /// <summary>
        /// Gets the type of the data symbol.
        /// </summary>
        /// <returns></returns>
        string GetDataTypeSymbol();

        /// <summary>
        /// Generates the binary data for the FB.
        /// </summary>
        /// <returns></returns>
        byte[] GetBinaryDataForTypeOptionAndBlockNumber();

        /// <summary>
        /// Gets the binary data for the NotConnectedInput specifying whether to add or exclude the inverted flag
        /// </summary>
        /// <param name="connectorNumber">The connector number.</param>
        /// <param name="isInputInverted">if set to <c>true</c> [is input inverted].</param>
        /// <returns></returns>
        byte[] GetBinaryDataForNotConnectedInput(int connectorNumber, bool isInputInverted);

        /// <summary>
        /// Gets the reserve data for function block.
        /// </summary>
        /// <returns></returns>
        byte[] GetReserveDataForFunctionBlock();

        /// <summary>
        /// Gets the cross reference data.
        /// </summary>
        /// <param name="symbolTable">The symbol table.</param>
        /// <param name="circuitDiagram">The circuit diagram.</param>
        /// <returns></returns>
        ICrossReferenceInformation GetCrossReferenceData(ISymbolTable symbolTable, ICircuitDiagram circuitDiagram);

        /// <summary>
        /// Reads the binary data for option and block number from cod file.
        /// </summary>
        /// <param name="codeFileData">The code file data.</param>
        void ReadBinaryDataForOptionAndBlockNumberFromCodFile(byte[] codeFileData);        

        /// <summary>
        /// Gets the device address.
        /// </summary>
        /// <returns></returns>
        string GetDeviceAddress();

        /// <summary>
        /// The uploaded block is the other side of the comparison. The flag selects circuit-level
        /// comparison data over block-level data.
        /// </summary>
        ICompareResultRow GetProgramComparisonData(IFunctionBlock uplodedBlock, bool isCircut);

        /// <summary>
        /// There is one entry per input connector, in connector order, so the lists from both
        /// blocks can be compared position by position.
        /// </summary>
        List<string> DeviceAddressComparisonValuesForInputConnectors(IFunctionBlock uplodedBlock);

        /// <summary>
        /// There is one entry per input connector, in the same order as the device address list.
        /// </summary>
        List<bool> InvertedComparisonValuesForInputConnectors();

        /// <summary>
        /// Repeats  flag 
        /// </summary>
        /// <returns>current operand Repeat flag value</returns>
        bool GetRepeatFlag(int operandIndex);

        /// <summary>
        /// Returns number of operands in Operand Field of a the fb
        /// </summary>
        /// <returns>number of operand in Operand Field</returns>
        int GetNoOfOperands();

        /// <summary>
        /// Returns operand as OperandStruct type.
        /// </summary>
        /// <param name="operandNumber">operand whose value is returned</param>
        /// <returns>Operand Struct Type of Input Operand</returns>
        OperandStruct GetOperand(int operandNumber);

        /// <summary>
        /// set input/output operand in function block
        /// </summary>
        /// <param name="operandNumber">Operand Number to be selected</param>
        /// <param name="value">OperandStruct value to be set</param>
        void SetOperand(int operandNumber, OperandStruct value);

        /// <summary>
        /// Callers pass this value when they request live monitoring of the block; the overload
        /// below picks the type for a single operand instead.
        /// </summary>
        int GetBlockMonitorType();

        /// <summary>
        /// This is the help topic shown for this block type.
        /// </summary>
        int HelpID { get;}

        /// <summary>
        /// This is the cursor shown while this block type is being placed.
        /// </summary>
        int CursorID { get;}

        /// <summary>
        /// The parameters are untyped, so each block type defines what it expects. A wrong count or
        /// type shows up only at run time.
        /// </summary>
        byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters);

        /// <summary>
        /// This is the fixed name of the block type, as opposed to FunctionBlockDisplayText, which
        /// can be edited.
        /// </summary>
        string FunctionBlockName { get; }

        /// <summary>
        /// Initalizes the current value depending on the function block data type.
        /// </summary>
        /// <returns></returns>
        void InitalizeCurrentValueList();

        /// <summary>
        /// Gets or sets a value indicating whether this instance can compare function block.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can compare function block; otherwise, <c>false</c>.
        /// </value>
        bool CanCompareFunctionBlock { get; set; }

        /// <summary>
        /// Gets or sets the I element configuration.
        /// </summary>
        /// <value>The I element configuration.</value>
        IRungElementConfiguration IElementConfiguration { get; set; }

        /// <summary>
        /// Gets the FB element configuration.
        /// </summary>
        /// <returns>IRungElementConfiguration</returns>
        IRungElementConfiguration GetFBElementConfiguration();

        /// <summary>
        /// Sets the FB element configuration.
        /// </summary>
        /// <param name="aIElementConfiguration">Instance of IRungElementConfiguration</param>
        void SetFBElementConfiguration(IRungElementConfiguration aIElementConfiguration);

        /// <summary>
        /// These are operands beyond the main operand field; ProcessSecondaryOperandList fills them
        /// from the symbol table.
        /// </summary>
        List<OperandStruct> ListOfSecondryOperands { get; set; }

        /// <summary>
        /// The value is text such as a device address; the block converts it into the operand
        /// structure at the given index.
        /// </summary>
        void SetOperandStructValue(int operandIndex, string value);

        OperandStruct GetOperandStruct(int operandIndxe);

        /// <summary>
        /// This encodes one input connector, giving its number, its inversion flag and the operand
        /// bytes attached to it.
        /// </summary>
        byte[] GetBinarydataForInputConnector(int number, bool inverted, byte[] operandData);

        /// <summary>
        /// The width can differ from connector to connector, for example so that wider data lines
        /// are drawn thicker.
        /// </summary>
        float GetDrawingLineWidthOfInputConnector(int conenctor);
        
        float GetDrawingLineWidthOfOutConnenctor();

        /// <summary>
        /// The content depends on the block type; blocks without communication settings can leave
        /// the list empty.
        /// </summary>
        List<String> CommunicationData { get; set;}

        /// <summary>
        /// The script text the block runs; its lines are empty for blocks without a script.
        /// </summary>
        RungProcessingScript RungProcessingScript { get; }

        String GetParameterNameForInputConnector(int p);

        String GetParameterNameForOutPutConnector(); 

        /// <summary>
        /// The block is passed by reference so that the reader can replace it with a different
        /// instance built from the code file.
        /// </summary>
        void ReadFunctionBlockSpecificBinaryData(DataBuffer codeFile, ref IFunctionBlock block, ISymbolTable symbolTable);

        /// <summary>
        /// This overload also gets the diagram so the reader can resolve references to other blocks
        /// or devices in it.
        /// </summary>
        void ReadFunctionBlockSpecificBinaryData(DataBuffer codeFile, ref IFunctionBlock block, ISymbolTable symbolTable, ICircuitDiagram circuitDiagram);

        /// <summary>
        /// This returns false when the block data is not valid within the given diagram.
        /// </summary>
        bool ValidateFunctionBlockData(ICircuitDiagram circuitDiagram);
        
        void UpdateDeviceAddressUsedInformation(string deviceAddress, bool isUsed);

        bool ValidateFBParameters(ICircuitDiagram circuitDiagram);

        /// <summary>
        /// Blocks that use several consecutive devices check here whether the whole range starting
        /// at this address is usable.
        /// </summary>
        bool IsConsecutiveDeviceAddressIsValidForBlock(string deviceAddress);

        bool ValidateFBConnectors();        

        /// <summary>
        /// This is the number of consecutive devices the block occupies from its start address;
        /// GetConsectiveDeviceAddressList lists them.
        /// </summary>
        int GetConsecutiveDeviceAddressCount();

        int GetActualMonitorTypeForFB();

        /// <summary>
        /// This overload chooses the monitor type for a single operand and its allocation number
        /// rather than for the whole block.
        /// </summary>
        int GetBlockMonitorType(int operandIndex, string allocationNumber);

        string BlockAddressDisplayPropertyName { get; set; }

        List<string> GetConsectiveDeviceAddressList(string deviceAddress);

        void ProcessSecondaryOperandList(ISymbolTable symbolTable);

        EnumDataTypes GetDataTypeOfEachOperand(int operandIndex);

        int GetNumberOfOcupiedOperands(int operandIndex);

        EnumDataTypes GetOperandFieldDataType(int operandIndex);

        Rectangle GetBlockRectangle();

        string GetConnectortDisplayString(int connectorNumber);

        string GetOutputConnectortDisplayString(int connectorNumber);

        /// <summary>
        /// There is one entry per output connector, in connector order, for comparison against the
        /// given block.
        /// </summary>
        List<string> DeviceAddressComparisonValuesForOutputConnectors(IFunctionBlock functionBlock);

        List<bool> InvertedComparisonValuesForOutputConnectors();

        string GetParameterDisplayString(int index);

        /// <summary>
        /// Both lists are passed by reference so that each block type can append its own column
        /// names and values in matching order.
        /// </summary>
        void GetParameterDataSpecificToFB(IFunctionBlock functionBlock, ref List<string> compareColumnsNames, ref List<string> compareData);
        
        /// <summary>
        /// Only the horizontal part of the displacement is meant to be applied here; MoveTo takes
        /// both axes.
        /// </summary>
        void MoveToLeftAndRigth(Point displacement);

        void MoveToTopAndBottom(Point displacement);
    }
}
