/*
 * Writes the project script range: a script count and a spare short, then 16 fixed entries. Each
 * entry has an ID and a flag and, when a trigger is set, the trigger's operand followed by its
 * type, option and data type. ProjectSOBaseV0302.ReadProjectScriptRange reads back the same
 * operand encoding.
 */
using WindOINV3.Common.HelperClasses;
using WindOINV3.Global;

using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.Core
{
    /// <summary>
    /// Object Serialization Class for V0.2.8.8 project file
    /// </summary>
    public class ProjectSOBaseV0301 : ProjectSOBaseV0113
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ProjectSOBaseV0301()
        {
            // Takes oldVersionNo from the shared SerializationManagerBase.Default at construction,
            // so it reflects the manager's state when this object is created.
            oldVersionNo = SerializationManagerBase.Default.VersionNo;
        }

        #endregion

        #region Methods

        #region Overrides

        #region Serialization

        /// <summary>
        /// Write Project Script Range
        /// </summary>
        /// <param name="binaryWriter"></param>
        protected override void WriteProjectScriptRange(BinaryWriterEx binaryWriter)
        {
            binaryWriter.WriteShort(projectScriptRangeStruct.ScriptNo);
            binaryWriter.WriteShort(projectScriptRangeStruct.Dummy);

            // All 16 slots are written whatever ScriptNo holds.
            for (int i = 0; i < 16; i++)
            {
                binaryWriter.WriteShort(arrProjectScriptRangeStruct2[i].ScriptID);
                binaryWriter.WriteShort(arrProjectScriptRangeStruct2[i].ScriptFlag);
                // A TriggerType of -1 marks an entry with no trigger, so only its ID and flag, 4
                // bytes, are written.
                if (arrProjectScriptRangeStruct2[i].TriggerData.TriggerType != -1)
                {
                    // A zero device address marks a literal operand, so the two Int32 values of
                    // ValueArray (8 bytes) take the place of the device record; the reader tells
                    // the cases apart by that same zero address.
                    if (arrProjectScriptRangeStruct2[i].TriggerData.TriggerDeviceOrValue.DeviceStruct.Address == 0x00000000)
                    {
                        binaryWriter.WriteInt(arrProjectScriptRangeStruct2[i].TriggerData.TriggerDeviceOrValue.ValueArray[0]);
                        binaryWriter.WriteInt(arrProjectScriptRangeStruct2[i].TriggerData.TriggerDeviceOrValue.ValueArray[1]);
                    }
                    else
                    {
                        SerializationManagerBase.Default.WriteDeviceData(binaryWriter, arrProjectScriptRangeStruct2[i].TriggerData.TriggerDeviceOrValue.DeviceStruct);
                    }

                    binaryWriter.Write(arrProjectScriptRangeStruct2[i].TriggerData.TriggerType);
                    binaryWriter.Write(arrProjectScriptRangeStruct2[i].TriggerData.ByOption);
                    binaryWriter.WriteShort(arrProjectScriptRangeStruct2[i].TriggerData.DataType);
                }
            }

        }

        #endregion

        #endregion

        #endregion

    }
}
