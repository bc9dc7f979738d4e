
/*
 * Labels the operand wired to each of the STTG block's first three input connectors, using the
 * text drawing inherited from ComparisonFBView.
 */
namespace FBDScreenManager.AnalogFunctionBlocks
{
    public class STTGView : SpecialFunctionBlock.ComparisonFBView
    {
        public STTGView(FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.FBSTTG and) : base(and)
        {
        }

        public override void DrawFunctionBlockSpecificIformation(FBDGraphicsSettings gs)
        {
            this.DrawConnectorInformation(1, gs);
            this.DrawConnectorInformation(2, gs);
            this.DrawConnectorInformation(3, gs);
        }
    }
}
