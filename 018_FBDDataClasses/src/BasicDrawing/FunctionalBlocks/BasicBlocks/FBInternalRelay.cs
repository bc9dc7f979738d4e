/* @file FBInternalRelay.cs 
 * \brief This file contains code related to Functional Block InternalRelay.
 */
using System.Drawing;
using FBCommonInterfaces;
using WindLDR.Globals.ResourceManagement;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
{
    /// <summary>
    /// Class which represents "InternalRelay" Functional Block.
    /// </summary>
    [System.Serializable()]
    public class FBInternalRelay : FunctionBlock
    {
        #region Constructor
        /// <summary>
        /// A plain relay block with no extra operand setup beyond the base class.
        /// </summary>
        public FBInternalRelay(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {

        }
        #endregion

        #region Methods
        /// <summary>
        /// This function returns Name of Parameter for Input Connector.
        /// </summary>
        /// <param name="index">Index of the Connector.</param>
        /// <returns>Parameter value for Input Connector.</returns>
        public override string GetParameterNameForInputConnector(int index)
        {
            string functionBlockOperandName = string.Empty;
            // Every input index maps to the same name, because the block has a single input.
            functionBlockOperandName = "IN";
            return functionBlockOperandName;
        }


        /// <summary>
        /// This function returns Name of Parameter for Output Connector.
        /// </summary>
        /// <returns>Parameter value for Output Connector.</returns>
        public override string GetParameterNameForOutPutConnector()
        {
            string functionBlockOperandName = string.Empty;
            functionBlockOperandName = "OUT";
            return functionBlockOperandName;
        }

        /// <summary>
        /// This function returns the tool tip information for connectors.
        /// </summary>
        /// <param name="connectorNumber">The connector number</param>
        /// <returns> Returns the * input/output connector*</returns>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            // The tooltip is the same for every connector number.
            string toolTip = XMLResourceManager.Default.GetMLString("INPUT_0");
            return toolTip;
        }
        #endregion
    }
}
