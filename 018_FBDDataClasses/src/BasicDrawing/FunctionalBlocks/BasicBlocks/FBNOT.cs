/*
 * Defines a function block whose first output connector is marked inverted once the base
 * constructor has built it; its overrides return fixed values: symbol "1", two zero reserve bytes,
 * "IN" for every input index, "OUT" for the output, and one localized string for every connector
 * number.
 */
using System;
using System.Drawing;
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDDataClasses.BasicDrawing.Wire;

// ReSharper disable CheckNamespace
namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
// ReSharper restore CheckNamespace
{
    [Serializable]
    public class FBNOT : FunctionBlock
    {
        #region Constructors
        public FBNOT(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            // Requires the base constructor to have created at least one output connector,
            // otherwise this index throws.
            OutputConnectors[0].IsInverted = true;
        }
        #endregion

        #region Override Methods
        public override string BlockSymbol
        {
            get
            {
                return "1";
            }
        }

        public override byte[] GetReserveDataForFunctionBlock()
        {
            return new byte[2];
        }

        public override string GetParameterNameForInputConnector(int index)
        {
            return "IN";
        }

        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("INPUT_0");
        }
        #endregion
    }
}
