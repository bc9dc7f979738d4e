namespace FBDDataClasses.BasicDrawing.FunctionalBlocks
{
    using System;
    using WindLDR.Globals.Structures;

    /// <summary>
    /// Represnts ParameterInfo class.
    /// </summary>
    [Serializable]
    public class ParameterInfo
    {
        /// <summary>
        /// Gets or sets OpenrandIndex.
        /// </summary>
        public int OpenrandIndex { get; set; }

        /// <summary>
        /// Gets or sets ParameterDisplayName.
        /// </summary>
        public string ParameterDisplayName { get; set; }

        /// <summary>
        /// Gets or sets Operand.
        /// </summary>
        public OperandStruct Operand { get; set; }
    }
}
