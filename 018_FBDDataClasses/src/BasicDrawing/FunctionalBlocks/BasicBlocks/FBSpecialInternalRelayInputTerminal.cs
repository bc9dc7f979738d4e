/* @file FBSpecialInternalRelayInputTerminal.cs 
 * \brief This file contains code related to Functional Block Special InternalRelay InputTerminal.
 */
using System.Drawing;
using FBCommonInterfaces;
namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
{
    /// <summary>
    /// Class which represents "FBSpecialInternalRelayInputTerminal" Functional Block.
    /// </summary>
    [System.Serializable()]
    public class FBSpecialInternalRelayInputTerminal : FunctionBlock
    {
        #region Constructor
        /// <summary>
        /// An input terminal block that only exposes an output connector; all other behaviour comes
        /// from the base class.
        /// </summary>
        public FBSpecialInternalRelayInputTerminal(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {

        }
        #endregion

        #region Methods
        /// <summary>
        /// This function returns Name of Parameter for Output Connector.
        /// </summary>
        /// <returns>Parameter value for Output Connector.</returns>
        public override string GetParameterNameForOutPutConnector()
        {
            // The name is fixed, so it does not depend on any connector index.
            string functionBlockOperandName = string.Empty;
            functionBlockOperandName = "OUT";
            return functionBlockOperandName;
        }
        #endregion
    }
}
