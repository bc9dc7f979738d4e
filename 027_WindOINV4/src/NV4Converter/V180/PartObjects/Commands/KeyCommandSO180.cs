using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Global;

using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.V180.PartObjects.Commands
{
    /// <summary>
    /// The class handles serialization and deserialization of Key command objects.
    /// </summary>
    public class KeyCommandSO180 : KeyCommandSOBaseV180
    {
        #region Constructor

        /// <summary>
        /// Initialize a new instance of the <see cref="KeyCommandSO180"/> class.
        /// </summary>
        public KeyCommandSO180()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// After the base read, the clear-keep flag is always rewritten from the range 1 on-data
        /// value, so any value read from the file for it is discarded.
        /// </summary>
        protected override void ReadActionDataRange34(BinaryReaderEx br)
        {
            base.ReadActionDataRange34(br);
            // Only the exact on-data value 65472 sets the flag to 1. Every other value, including
            // 0, sets it to 0.
            if (m_ActionDataRange1Struct.m_iOnData == 65472)//Clear the device if the value is Clear
            {
                m_ActionDataRange3Struct.clearKeepDevice = 1;
            }
            else
            {
                m_ActionDataRange3Struct.clearKeepDevice = 0;
            }
        }

        #endregion
    }
}
