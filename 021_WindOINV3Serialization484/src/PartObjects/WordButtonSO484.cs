using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV3.Serialization484.PartObjects
{
    public class WordButtonSO484 : WordButtonSOBase
    {
        public WordButtonSO484()
        {
        }

        /// <summary>
        /// The mode changes only for a normal-mode PART_WORD_BUTTON4 that is not display-only and
        /// whose source and destination are both CONST_DEVICE0. All other parts keep their mode.
        /// </summary>
        protected override void UpdateData()
        {
            if (m_HeaderRangeStruct.PartID == (byte)ePartNumber.PART_WORD_BUTTON4
                && !BitOperations.GetBitAtPosition(m_MoveCommandActionDataRangeStruct.ActionMode, 2)//if not only display mode
                && m_HeaderRangeForMoveStruct.CurrentMode == 0//mode 0 means normal             
                && m_MoveCommandActionDataRangeStruct.SourceDataTransfer == (byte)eSELECT_DATTRANSFF.CONST_DEVICE0
                && m_MoveCommandActionDataRangeStruct.DestinationDataTransfer == (byte)eSELECT_DATTRANSFF.CONST_DEVICE0
                )
            {
                // W160F-907:
                // Add penetrate operation layer data. to keep original display, we change the current mode,
                // current mode: normal(0) -> current mode: xor(1).
                // Then we can add penetrate operation layer data to make it same as original shows.
                m_HeaderRangeForMoveStruct.CurrentMode = 1;
            }
        }
    }
}
