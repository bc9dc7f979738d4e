using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV3.Serialization484.PartObjects
{
    public class WordWriteCommandSO484 : WordWriteCommandSOBase
    {
        public WordWriteCommandSO484()
        {
        }

        /// <summary>
        /// This uses the same conditions as the word button. Both the struct mode and
        /// m_iCurrentMode are set to 1, so the two stay in step.
        /// </summary>
        protected override void UpdateData()
        {
            if (m_HeaderRangeStruct.m_byPartID == (byte)ePartNumber.PART_WORD_BUTTON4
                && !BitOperations.GetBitAtPosition(m_MoveCommandActionDataRangeStruct.m_byActionMode, 2)//if not only addition mode
                && m_HeaderRangeForMoveStruct.m_nCurrentMode == 0//mode 0 means normal
                && m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer == (byte)eSELECT_DATTRANSFF.CONST_DEVICE0
                && m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer == (byte)eSELECT_DATTRANSFF.CONST_DEVICE0
                )
            {
                // W160F-1877:
                // Write command object line mode not normal causes the difference between the HMI and LDR simulation 
                m_HeaderRangeForMoveStruct.m_nCurrentMode = 1;
                m_iCurrentMode = 1;
            }
        }
    }
}
