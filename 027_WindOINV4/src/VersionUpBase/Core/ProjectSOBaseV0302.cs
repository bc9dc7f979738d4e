/*
 * Reads the project script range back and looks up one compatibility bit of an old project.
 * ReadProjectScriptRange follows the layout written by ProjectSOBaseV0301: count and spare short,
 * then per entry an ID, a flag, an operand that is either a device or a pair of Int32 values, and
 * the trigger type, option and data type. GetWindows1258 opens the old project's .t2f file under
 * the serialization manager's temporary path, runs ReadData over it and reports bit 11 of
 * extendedRangeStruct1.OldVersionCompatible.
 */
using System;
using System.IO;

using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;

using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Global;

using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.Core
{
    /// <summary>
    /// Object Serialization Class for V0.2.9.2 project file
    /// </summary>
    public class ProjectSOBaseV0302 : ProjectSOBaseV0301
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ProjectSOBaseV0302()
            : base ()
        {
            // Captures the shared manager's VersionNo into oldVersionNo, as each shown level of
            // this class chain does in its constructor.
            oldVersionNo = SerializationManagerBase.Default.VersionNo;
        }

        #endregion

        #region Methods

        #region Overrides

        #region Serialization

        /// <summary>
        /// Read Project Script Range
        /// </summary>
        /// <param name="binaryReader"></param>
        protected override void ReadProjectScriptRange(BinaryReaderEx binaryReader)
        {
            projectScriptRangeStruct.ScriptNo = binaryReader.ReadShort();
            projectScriptRangeStruct.Dummy = binaryReader.ReadShort();

            // Only ScriptNo entries are read; for a ScriptNo of 3, slots 0 to 2 are filled and the
            // other slots keep their prior contents.
            for (int i = 0; i < projectScriptRangeStruct.ScriptNo; i++)
            {
                arrProjectScriptRangeStruct2[i].ScriptID = binaryReader.ReadShort();
                arrProjectScriptRangeStruct2[i].ScriptFlag = binaryReader.ReadShort();

                // The operand's start is saved so the same bytes can be re-read as a value pair if
                // they turn out not to describe a device.
                long iPosition = binaryReader.BaseStream.Position;
                arrProjectScriptRangeStruct2[i].TriggerData.TriggerDeviceOrValue.DeviceStruct = SerializationManagerBase.Default.ReadDeviceData(binaryReader, arrProjectScriptRangeStruct2[i].TriggerData.TriggerType == 0
                                                                                                                                                            || arrProjectScriptRangeStruct2[i].TriggerData.TriggerType == 1);

                // A zero address, the marker the writer uses for a literal operand, sends the
                // reader back to the saved position. From there it reads ValueArray[0] and
                // ValueArray[1] as two Int32 values, leaving the stream just past those 8 bytes,
                // where the trigger type is read next.
                if (arrProjectScriptRangeStruct2[i].TriggerData.TriggerDeviceOrValue.DeviceStruct.Address == 0x00000000)
                {
                    binaryReader.BaseStream.Position = iPosition;
                    arrProjectScriptRangeStruct2[i].TriggerData.TriggerDeviceOrValue.ValueArray[0] = binaryReader.ReadInt32();
                    arrProjectScriptRangeStruct2[i].TriggerData.TriggerDeviceOrValue.ValueArray[1] = binaryReader.ReadInt32();
                }
                arrProjectScriptRangeStruct2[i].TriggerData.TriggerType = binaryReader.ReadByte();
                arrProjectScriptRangeStruct2[i].TriggerData.ByOption = binaryReader.ReadByte();
                arrProjectScriptRangeStruct2[i].TriggerData.DataType = binaryReader.ReadInt16();
            }
        }

        #endregion

        /// <summary>
        /// Get value of Windows1258Math from Project file
        /// </summary>
        /// <param name="projectName">HMI project name</param>
        /// <returns>true if the project uses the old default encoding compatibility mode.</returns>
        public virtual bool GetWindows1258(string projectName)
        {
            // Stays false when any step below throws, because the exception is logged and not
            // rethrown.
            bool bResult = false;

            try
            {
                // create the file stream object fsProjFile by opening HMI project.
                FileStream fsProjFile = null;
                
                // The path is OldProjectTemporaryPath, the platform directory separator,
                // OldProjectName and the .t2f extension, for example "<temp>/<name>.t2f".
                fsProjFile = File.Open(SerializationManagerBase.Default.OldProjectTemporaryPath
                                                            + Path.DirectorySeparatorChar
                                                            + SerializationManagerBase.Default.OldProjectName
                                                            + ".t2f", FileMode.Open, FileAccess.Read);

                // Read the data from the file.
                ReadData(fsProjFile);
               
                // close the file operation.
                fsProjFile.Close();

                // Bit 11 of OldVersionCompatible, as it stands after ReadData, becomes the result;
                // the other bits play no part.
                bResult = BitOperations.GetBitAtPosition(extendedRangeStruct1.OldVersionCompatible, 11);

            }
            catch (Exception ex)
            {
                // Logging the exception without rethrowing means a missing or unreadable file
                // reaches the caller as a false result.
                ErrorLogHandler.Instance.AddErrorLog(
                        new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

            return bResult;
        }

        #endregion

        #endregion

    }
}
