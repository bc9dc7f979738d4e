using System;

using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Structures;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.NV4Converter.V180.PartObjects.Buttons
{
    /// <summary>
    /// This class handles the serialization and deserialization of the key button data.
    /// </summary>
    public class KeyButtonSO180 : KeyButtonSOBaseV180
    {
        #region Constructors

        /// <summary>
        /// Initialize a new instance of the <see cref="KeyButtonSO180"/> class.
        /// </summary>
        public KeyButtonSO180()
        {
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Reads the range3 and 4 data of Button Action data.
        /// </summary>
        /// <param name="br">the Binary Reader Object</param>
        protected override void ReadActionDataRange34(BinaryReaderEx br)
        {
            // Same rule as the key command. The clear-keep flag is rebuilt from the range 1
            // on-data once the base read has finished.
            base.ReadActionDataRange34(br);
            // Only an on-data value of exactly 65472 gives 1. Any other value gives 0, so the flag
            // never stays as stored.
            if (m_ActionDataRange1Struct.OnData == 65472)//Clear the device if the value is Clear
            {
                m_ActionDataRange3Struct.ClearKeepDevice = 1;
            }
            else
            {
                m_ActionDataRange3Struct.ClearKeepDevice = 0;
            }
        }

        #endregion
    }
}
