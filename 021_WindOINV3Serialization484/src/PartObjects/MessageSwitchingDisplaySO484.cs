/*
 * Adapts a message switching display part for version 484. The general action range read is
 * skipped. The appearance range is not read from the stream but built from defaults plus the plate
 * corners already held in the action data range. layerFlg is cleared once the base has read the
 * action range.
 */
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Serialization484.Tools;
using WindOINV4.VersionUpBase.PartObjects;
using static WindOINV4.VersionUpBase.PartObjects.MessageSwitchingDisplaySOBase;

namespace WindOINV3.Serialization484.PartObjects
{
    public class MessageSwitchingDisplaySO484 : MessageSwitchingDisplaySOBase
    {
        public MessageSwitchingDisplaySO484()
        {
        }

        protected override void ReadActionDataRangeGeneralStruct(ref BinaryReaderEx rw)
        {

        }

        protected override void ReadAppearanceDataRangeStruct(ref BinaryReaderEx br)
        {
            ScreenHelper.SetDefaultAppearanceDataRangeStructForVersionUp484(actionDataRange.kindOFFLibrary, ref appearanceDataRangeStruct);
            appearanceDataRangeStruct.platePoint1X = actionDataRange.platepoint1X;
            appearanceDataRangeStruct.platePoint1Y = actionDataRange.platepoint1Y;
            appearanceDataRangeStruct.platePoint2X = actionDataRange.platepoint2X;
            appearanceDataRangeStruct.platePoint2Y = actionDataRange.platepoint2Y;
        }

        /// <summary>
        /// Clearing after the base call overrides whatever layer flag the stream held.
        /// </summary>
        protected override void ReadActionDataRange(ref BinaryReaderEx bw)
        {
            base.ReadActionDataRange(ref bw);
            actionDataRange.layerFlg = 0;
        }
    }
}
