/*
 * Adjusts how a numerical input part is read for version 484. After the base reads the primary
 * range, bit 3 of displayOption is inverted and errorChar is fixed to 0x3F. The general action
 * range is read as four 32-bit integers. The appearance range is built, not read, from the display
 * rectangle the representation manager gives for the library kinds, library ID and component
 * boundary in displayDataRangeStruct.
 */
using WindOINV3.Serialization484.Tools;

using WindOINV3.Common;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.RepManager;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.PartObjects;
using static WindOINV4.VersionUpBase.PartObjects.NumericalInputSOBase;

namespace WindOINV3.Serialization484.PartObjects
{
    public class NumericalInputSO484 : NumericalInputSOBase
    {
        public NumericalInputSO484()
        {
        }

        protected override void ReadPrimaryDataRangeStruct(BinaryReaderEx rw)
        {
            base.ReadPrimaryDataRangeStruct(rw);

            //execute version up of missing zero suppress 2015/03/16 ver3.68
            bool bIsMissingZeroSuppress = BitOperations.GetBitAtPosition(primaryDataRangeStruct.displayOption, 3);
            // A stored 0x08 in displayOption ends as 0x00, and a cleared bit 3 ends set.
            BitOperations.SetBitAtPosition(ref primaryDataRangeStruct.displayOption, 3, !bIsMissingZeroSuppress);

            //W160F-787: 0 and old project don't have this field
            primaryDataRangeStruct.errorChar = 0x3F;
        }

        protected override void ReadActionDataRangeGeneralStruct(BinaryReaderEx rw)
        {
            // Four consecutive 32-bit reads fix the layout, with dummy1 read only to reach
            // advancedDataPtr.
            actionDataRangeGeneralStruct.displayDataPtr = rw.ReadInt32();
            actionDataRangeGeneralStruct.dummy1 = rw.ReadInt32();
            actionDataRangeGeneralStruct.advancedDataPtr = rw.ReadInt32();
            actionDataRangeGeneralStruct.calculatingDataPtr = rw.ReadInt32();
        }

        protected override void ReadAppearanceDataRangeStruct(ref BinaryReaderEx br)
        {
            UpdateComponentBoundary();
            eImageType enImageType = (eImageType)(-1);
            // Image type: both kinds 3 give reverse, both 0 give transparent, and any other pair
            // gives normal.
            if (displayDataRangeStruct.kindOFFLibrary == 3 && displayDataRangeStruct.kindONLibrary == 3)
            {
                enImageType = eImageType.IMAGETYPE_REVERSE;
            }
            else if (displayDataRangeStruct.kindOFFLibrary == 0 && displayDataRangeStruct.kindONLibrary == 0)
            {
                enImageType = eImageType.IMAGETYPE_TRANSPARENT;
            }
            else
            {
                enImageType = eImageType.IMAGETYPE_NORMAL;
            }

            Rectangle rtActBox = new Rectangle();
            // The part library ID goes in for both ID arguments, and the entity type is the same
            // one the numerical display uses.
            RepresentationManager.Default.GetActBoxRectForDisplayForVersionUp(eEntityType.ENTITY_INTG_IN_P, ref rtActBox, enImageType, (ushort)displayDataRangeStruct.partsLibraryID, (ushort)displayDataRangeStruct.partsLibraryID, componentBoundary.StartPoint, componentBoundary.EndPoint);

            appearanceDataRangeStruct.platePoint1X = (short)rtActBox.Left;
            appearanceDataRangeStruct.platePoint1Y = (short)rtActBox.Top;
            appearanceDataRangeStruct.platePoint2X = (short)rtActBox.Right;
            appearanceDataRangeStruct.platePoint2Y = (short)rtActBox.Bottom;

            // Applied after the corners, so it is the last to write any field it shares with them.
            ScreenHelper.SetDefaultAppearanceDataRangeStructForVersionUp484(displayDataRangeStruct.kindOFFLibrary, ref appearanceDataRangeStruct);
        }
    }
}
