/*
 * Converts an older project's communication-interface data file into the current format and
 * supplies the fixed layout of protocol and interface objects that the read fills. VersionUp opens
 * the old .p2f file and lets ReadData fill the lists built by FillProtocolBaseSOList and
 * FillInterfaceBaseSOList. It then runs two empty hooks that derived versions can override,
 * converts the data, recomputes data pointers and writes the new file. Any exception is logged,
 * and the result is then false.
 */
using System.IO;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.ProjectDB;
using WindOINV4.NV4Converter.V150.CommInterfaceData;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.CommInterfaceData;
using WindLDR.Globals.Enums;

namespace WindOINV4.NV4Converter.Base.Core
{
    /// <summary>
    /// CommInterfaceDataFileSO for project version V1.70
    /// </summary>    
    public class CommInterfaceDataFileSOBaseV170 : CommInterfaceDataFileSOBase
    {
        /// <summary>
        /// CommInterfaceDataFileSOBaseV170
        /// </summary>
        /// <param name="projectName"></param>
        public CommInterfaceDataFileSOBaseV170(string projectName)
            : base(projectName)
        { }

        /// <summary>
        /// FillProtocolSOList
        /// </summary>
        protected override void FillProtocolBaseSOList()
        {
            // The order of these calls fixes each entry's position in the list: four host-com
            // protocols, then OI link, printer and extended host communication, then whatever
            // FillUserProtocolSOList appends.
            ProtocolDataBaseSOBase protocolDataSO = null;

            // The first host-com object is also kept in hostCom1ProtocolDataSOBase, so the field
            // and its list entry are the same instance.
            hostCom1ProtocolDataSOBase = new HostCom1ProtocolDataSO150();
            this.protocolDataBaseSOList.Add((ProtocolDataBaseSOBase)hostCom1ProtocolDataSOBase);

            protocolDataSO = new HostCom2ProtocolDataSO150();
            this.protocolDataBaseSOList.Add(protocolDataSO);

            protocolDataSO = new HostCom3ProtocolDataSO150();
            this.protocolDataBaseSOList.Add(protocolDataSO);

            protocolDataSO = new HostCom4ProtocolDataSO150();
            this.protocolDataBaseSOList.Add(protocolDataSO);

            protocolDataSO = new OILinkProtocolDataSOBase();
            this.protocolDataBaseSOList.Add(protocolDataSO);

            protocolDataSO = new PrinterProtocolDataSOBase();
            this.protocolDataBaseSOList.Add(protocolDataSO);

            protocolDataSO = new ExtendHostCommProtocolDataSOBase();
            this.protocolDataBaseSOList.Add(protocolDataSO);

            FillUserProtocolSOList();
        }

        /// <summary>
        /// FillInterfaceSOList
        /// </summary>
        protected override void FillInterfaceBaseSOList()
        {
            // Builds fourteen interface entries in a fixed order: two serial, OI link, Ethernet,
            // parallel, two USB objects, then seven Ethernet-protocol entries from the loop.
            InterfaceBaseSOBase interfaceSO = null;

            interfaceSO = new Serial1InterfaceSOBase();
            this.interfaceBaseSOList.Add(interfaceSO);

            interfaceSO = new Serial2InterfaceSOBase();
            this.interfaceBaseSOList.Add(interfaceSO);

            interfaceSO = new OILinkInterfaceSOBase();
            this.interfaceBaseSOList.Add(interfaceSO);

            interfaceSO = new EthernetInterfaceSOBaseV170();
            this.interfaceBaseSOList.Add(interfaceSO);

            interfaceSO = new ParallelInterfaceSOBase();
            this.interfaceBaseSOList.Add(interfaceSO);

            interfaceSO = new USBInterfaceSOBase();
            this.interfaceBaseSOList.Add(interfaceSO);

            // This is a second, distinct USB object, so the two USB slots are separate instances
            // rather than one shared object.
            interfaceSO = new USBInterfaceSOBase();
            this.interfaceBaseSOList.Add(interfaceSO);

            for (int index = 0; index < 7; index++)
            {
                interfaceSO = new EthernetProtocolInterfaceSOBase();
                this.interfaceBaseSOList.Add(interfaceSO);
            }
        }

        #region VersionUp
        /// <summary>
        /// VersionUp
        /// </summary>
        /// <returns>bool</returns>
        public override bool VersionUp()
        {
            bool versionResult = false;

            // Example: with OldProjectTemporaryPath Temp and OldProjectName Demo, the source is
            // Temp, a separator, then Demo.p2f. The target uses TemporaryFolderPath, the current
            // projectName and the configured extension instead.
            string temporaryPath = SerializationManagerBase.Default.OldProjectTemporaryPath;
            string oldCircuitDataFile = temporaryPath +
                                               System.IO.Path.DirectorySeparatorChar.ToString() +
                                               SerializationManagerBase.Default.OldProjectName + ".p2f";

            string newCircuitDataFile = SerializationManagerBase.Default.TemporaryFolderPath +
                                               System.IO.Path.DirectorySeparatorChar.ToString() +
                                               projectName + "." +
                                               ConfigurationDataBase.Default.ProjectData.QueryCommunicationInterfaceDataFileExtn();

            FileStream streamObject = null;
            try
            {
                streamObject = File.Open(oldCircuitDataFile, FileMode.Open, FileAccess.Read);
                // ReadData must run before the two hooks so that they can adjust values already
                // loaded from the old file.
                ReadData(streamObject);
                SetProjectSettingCDCForInitTCE();
                SetValueForEthParameter();
                // The input stream is closed before conversion and before streamObject is reused
                // for the output file.
                streamObject.Close();
                ConvertExtentionInfo();
                // Pointers are recomputed after conversion and before WriteData, so WriteData sees
                // pointers that match the converted data.
                UpdateDataPointers();
                // Create truncates an existing file, so no trailing bytes of a longer file remain.
                streamObject = File.Open(newCircuitDataFile, FileMode.Create, FileAccess.Write);
                WriteData(streamObject);
                versionResult = true;
            }
            catch (System.Exception ex)
            {
                // Failures in opening, reading, converting or writing are logged with their
                // message and stack trace, and versionResult stays false.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
                          new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(
                          ex.Message,
                          ex.StackTrace,
                          ErrorType.Exception), null);
            }
            finally
            {
                // Closes whichever stream streamObject last held. If the input stream was already
                // closed, calling Close on it again has no further effect.
                if (streamObject != null)
                {
                    streamObject.Close();
                }
            }
            return versionResult;
        }
        #endregion

        #region SetCDCForInitTCE
        /// <summary>
        /// SetProjectSettingCDCForInitTCE
        /// </summary>
        protected virtual void SetProjectSettingCDCForInitTCE()
        {
        }
        #endregion

        #region Version 1.70
        /// <summary>
        /// SetValueForEthParameter
        /// </summary>
        protected virtual void SetValueForEthParameter()
        {
        }
        #endregion
    }
}
