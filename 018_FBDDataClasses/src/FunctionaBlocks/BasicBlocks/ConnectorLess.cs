/*
 * Defines the two simplest blocks. Input only names its output OUT. Output names its input IN and
 * its output OUT, and shows the localised input label for its connectors. All other behaviour
 * comes from FunctionBlock.
 */
using System;
using System.Drawing;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBCommonInterfaces;
using WindLDR.Globals.ResourceManagement;

namespace FBDDataClasses.FunctionaBlocks.BasicBlocks
{
    [Serializable]
    public class Input : FunctionBlock
    {
        public Input(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }

        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }
    }

    [Serializable]
    public class Output : FunctionBlock
    {
        public Output(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }

        public override string GetParameterNameForInputConnector(int index) { return "IN"; }
        public override string GetParameterNameForOutPutConnector() { return "OUT"; }
        /// <summary>
        /// The connector number is not used, so every connector shows the same input label.
        /// </summary>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            return XMLResourceManager.Default.GetMLString("INPUT_0");
        }
    }
}
