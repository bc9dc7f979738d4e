/*
 * Adjusts how a numerical display part is read for version 484. After the base reads action range
 * 1, bit 3 of suppressZerosOrDisplayMethod is inverted and errorChar is fixed. The general action
 * range is not read. The appearance range is computed rather than read, taking its plate corners
 * from the display rectangle the representation manager returns for the part's library and
 * boundary.
 */
using WindOINV3.Serialization484.Tools;

using WindOINV3.Common;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV3.RepManager;
using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV3.Serialization484.PartObjects
{
    public class NumericalDisplaySO484 : NumericalDisplaySOBase
    {
        public NumericalDisplaySO484()
        {
        }

        protected override void ReadActionDataRange1(ref BinaryReaderEx rw)
        {
            base.ReadActionDataRange1(ref rw);

            //execute version up of missing zero suppress 2015/03/16 ver3.68
            bool bIsMissingZeroSuppress = BitOperations.GetBitAtPosition(actionDataRange1Struct.suppressZerosOrDisplayMethod, 3);
            // Inverting turns a stored 1 into 0 and a stored 0 into 1, so a value of 0x08 ends as
            // 0x00.
            BitOperations.SetBitAtPosition(ref actionDataRange1Struct.suppressZerosOrDisplayMethod, 3, !bIsMissingZeroSuppress);

            // Set whatever value the stream held.
            actionDataRange1Struct.errorChar = 0x3F;
        }

        protected override void ReadActionDataRangeOfGeneral(ref BinaryReaderEx rw)
        {
        }

        protected override void ReadAppearanceDataRangeStruct(ref BinaryReaderEx br)
        {
            // The boundary must be current before its start and end points feed the rectangle
            // lookup below.
            UpdateComponentBoundary();
            eImageType enImageType = (eImageType)(-1);
            // Both library kinds 3 give reverse, both 0 give transparent, and any mix, such as OFF
            // 3 with ON 0, gives normal.
            if (actionDataRange2Struct.kindOFFLibrary == 3 && actionDataRange2Struct.kindONLibrary == 3)
            {
                enImageType = eImageType.IMAGETYPE_REVERSE;
            }
            else if (actionDataRange2Struct.kindOFFLibrary == 0 && actionDataRange2Struct.kindONLibrary == 0)
            {
                enImageType = eImageType.IMAGETYPE_TRANSPARENT;
            }
            else
            {
                enImageType = eImageType.IMAGETYPE_NORMAL;
            }

            Rectangle rtActBox = new Rectangle();
            // W160F-1054,After version up, the value of OID053_3 and OID0401F objects do not change (they remain 0).
            RepresentationManager.Default.GetActBoxRectForDisplayForVersionUp(eEntityType.ENTITY_INTG_IN_P, ref rtActBox, enImageType, (ushort)actionDataRange2Struct.partsLibraryID, (ushort)actionDataRange2Struct.partsLibraryID, componentBoundary.StartPoint, componentBoundary.EndPoint);

            appearanceDataRangeStruct.platePoint1X = (short)rtActBox.Left;
            appearanceDataRangeStruct.platePoint1Y = (short)rtActBox.Top;
            appearanceDataRangeStruct.platePoint2X = (short)rtActBox.Right;
            appearanceDataRangeStruct.platePoint2Y = (short)rtActBox.Bottom;

            // Called after the plate corners are set, so any field it also writes ends with the
            // value it writes rather than the corner values above.
            ScreenHelper.SetDefaultAppearanceDataRangeStructForVersionUp484(actionDataRange2Struct.kindOFFLibrary, ref appearanceDataRangeStruct);
        }
    }
}
