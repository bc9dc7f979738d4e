/*
 * Reads the character input part's action range as four 32-bit values and builds its appearance
 * range from display data rather than from the stream. The appearance step chooses an image type
 * from the OFF and ON library kinds. It then asks the representation manager for the action-box
 * rectangle over the component boundary and stores its edges as plate points. Finally it applies
 * the version-up appearance defaults to the same struct.
 */
using System;
using System.Drawing;
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using WindOINV3.RepManager;
using WindOINV3.Serialization484.Tools;
using WindOINV4.VersionUpBase.PartObjects;


namespace WindOINV3.Serialization484.PartObjects
{
    //Convert from CharacterInputSO to NV3 CharacterInputSO
    public class CharacterInputSO484 : CharacterInputSOBase
    {
        #region Constructor
        public CharacterInputSO484() : base() { }
        #endregion

        #region Read
        //Read ActionDataRange1Struct
        protected override void ReadActionDataRange1Struct(ref BinaryReaderEx br)
        {
            // Four consecutive Int32 reads; the dummy fields are still read so that the reader
            // advances 16 bytes in total.
            this.actionDataRange1Struct.displayDataPtr = br.ReadInt32();
            this.actionDataRange1Struct.dummy1         = br.ReadInt32();
            this.actionDataRange1Struct.advancedDataPtr= br.ReadInt32();
            this.actionDataRange1Struct.dummy2         = br.ReadInt32();
        }

        //Read AppearanceDataRangeStruct
        protected override void ReadAppearanceDataRangeStruct(ref BinaryReaderEx br)
        {
            // Runs before the rectangle query, which uses componentBoundary's start and end
            // points.
            this.UpdateComponentBoundary();

            // Both kinds None gives IL, and both PictureLibrary gives PL. Any other combination,
            // for example OFF None with ON PictureLibrary, gives MC.
            eImageType m_ImageType = eImageType.E_NO_IMAGE;
            if (this.displayDataRangeStruct.kindOFFLibrary == (ushort)WindOINV3.Common.Enums.KindOfLibrary.None &&
                this.displayDataRangeStruct.kindONLibrary  == (ushort)WindOINV3.Common.Enums.KindOfLibrary.None)
            {
                m_ImageType = eImageType.IL;
            }
            else if (this.displayDataRangeStruct.kindOFFLibrary == (ushort)WindOINV3.Common.Enums.KindOfLibrary.PictureLibrary &&
                     this.displayDataRangeStruct.kindONLibrary == (ushort)WindOINV3.Common.Enums.KindOfLibrary.PictureLibrary)
            {
                m_ImageType = eImageType.PL;
            }
            else
            {
                m_ImageType = eImageType.MC;
            }

            Rectangle resultRect = new Rectangle();
            // The same partsLibraryID is passed for both library arguments. The resulting int
            // edges are narrowed to short when stored as plate points.
            RepresentationManager.Default.GetActBoxRectForDisplayForVersionUp(eEntityType.INPUT,ref resultRect, m_ImageType,(ushort)this.displayDataRangeStruct.partsLibraryID, (ushort)this.displayDataRangeStruct.partsLibraryID, this.componentBoundary.StartPoint,this.componentBoundary.EndPoint);
            this.appearanceDataRangeStruct.platePoint1X = (short)resultRect.Left;
            this.appearanceDataRangeStruct.platePoint1Y = (short)resultRect.Top;
            this.appearanceDataRangeStruct.platePoint2X = (short)resultRect.Right;
            this.appearanceDataRangeStruct.platePoint2Y = (short)resultRect.Bottom;
            // Defaults are chosen from the OFF library kind only. They are written by reference
            // into the same appearance struct after the plate points have been set.
            ScreenHelper.SetDefaultAppearanceDataRangeStructForVersionUp484(this.displayDataRangeStruct.kindOFFLibrary, ref appearanceDataRangeStruct);
        }
        #endregion
    }
}
