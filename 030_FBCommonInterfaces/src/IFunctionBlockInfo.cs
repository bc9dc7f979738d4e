namespace FBCommonInterfaces
{
    using FBD.CommonEnumerations;

    /// <summary>
    /// This interface contains the information about a Function block 
    /// </summary>
    public interface IFunctionBlockInfo
    {
        /// <summary>
        /// Gets the type of the function block.
        /// </summary>
        /// <value>The type of the function block.</value>
        FBType FunctionBlockType { get; }
        
        /// <summary>
        /// Gets or sets the name of the function block.
        /// </summary>
        /// <value>The name of the function block.</value>
        string FunctionBlockName { get; set; }

        /// <summary>
        /// Gets the function block display text.
        /// </summary>
        /// <value>The function block display text.</value>
        string FunctionBlockDisplayText { get; }

        /// <summary>
        /// Gets the total inputs.
        /// </summary>
        /// <returns></returns>
        int TotalInputs { get; }

        /// <summary>
        /// Gets the total outputs.
        /// </summary>
        /// <returns></returns>
        int TotalOutputs { get; }

        /// <summary>
        /// Gets the block symbol.
        /// </summary>
        /// <value>The block symbol.</value>
        string BlockSymbol { get; }

        /// <summary>
        /// Gets or sets the main category.
        /// </summary>
        /// <value>The main category.</value>
        string MainCategory { get; set; }

        /// <summary>
        /// This ID must match the value used for the same block type in the code file, because
        /// binary data is read and written by it.
        /// </summary>
        byte FunctionBlockID { get; }

        /// <summary>
        /// Binary code total bytes
        /// </summary>
        ushort BinaryCodeTotalBytes { get; }

        /// <summary>
        /// This matches IFunctionBlock.HelpID, so the palette and placed blocks show the same help.
        /// </summary>
        int HelpID { get; }

        /// <summary>
        /// This matches IFunctionBlock.CursorID.
        /// </summary>
        int CursorID { get; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance can compare function block.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can compare function block; otherwise, <c>false</c>.
        /// </value>
        bool CanCompareFunctionBlock { get; set; }
    }
}
