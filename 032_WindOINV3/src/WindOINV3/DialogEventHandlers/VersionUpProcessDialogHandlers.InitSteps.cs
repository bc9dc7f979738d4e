/*
 * Prepares and runs the per-version project converters used during version up. Each
 * InitVersionUpForNV method points one version's SerializationManager singleton at the old project
 * name and at a single temporary folder. It then has that manager read the project's OI type from
 * the T2F data, and copies the installation type from ConfigurationDataBase into WNVManager's
 * project settings. The 2.03 variant also sets the OI type, the WindOINV3 serializer's old project
 * name and the symbol table. Each ConverterFilesForNV method instead builds a fresh timestamped
 * working folder, runs that version's file conversions while posting each result to the progress
 * list, and finally passes the working folder and the manager's old temporary path to
 * CopyAndDestroyChangedFiles.
 */
using System;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using WindLDR.Globals.Functions;
using WindLDR.Serialization;
using WindOINV3.Common;
using WindOINV3.Data;
using WindOINV3.DialogManager;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using WindOINV4.MonitorManager;
using WindOINV4.TagManager;
using WindOINV4.VersionUpBase;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.WindLDRManager;
using WindOINV4.WNVHelp;
using static WindOINV3.ProjectDB.ConfigurationDataBase;

namespace WindOINV3.DialogEventHandlers
{
    ///<summary>
    /// Handles the event/user actions which are common for all new dialogs
    ///</summary>
    partial class VersionUpProcessDialogHandlers
    {
        #region common user action methods

        #region Version Up Methods

        #region Initialization of common data for version up

        /// <summary>
        /// This method initiates the Serialization Manager for 1.4.0 on request
        /// </summary>
        private void InitVersionUpForNV140()
        {
            // VersionUpProjectName is the value handed to ReadProjectOITypeFromT2F below, while
            // the manager's OldProjectName comes from the separate WNVManager.OldProjectName
            // property; the two are read independently and are not checked against each other.
            string strProjectName = WNVManager.Default.VersionUpProjectName;

            WindOINV4.NV4Converter.V140.Core.SerializationManager140.Default.OldProjectName = WNVManager.Default.OldProjectName;
            // TemporaryFolderPath and OldProjectTemporaryPath both receive
            // oldProjectTemporaryFolderPath, so for 1.4.0 the manager's working folder and the old
            // project's temporary folder are one and the same directory, unlike the
            // ConverterFilesForNV methods, which create a separate timestamped folder.
            WindOINV4.NV4Converter.V140.Core.SerializationManager140.Default.TemporaryFolderPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V140.Core.SerializationManager140.Default.OldProjectTemporaryPath = oldProjectTemporaryFolderPath;
            // The name and both paths are assigned first, so the manager already holds them when
            // this read runs; moving the read above them would run it against whatever values the
            // singleton held before.
            WindOINV4.NV4Converter.V140.Core.SerializationManager140.Default.ReadProjectOITypeFromT2F(strProjectName);

            // Runs after the T2F read, so it copies whatever installation type the
            // ConfigurationDataBase singleton holds at that moment into WNVManager's
            // projectSettingCDC.
            WNVManager.Default.projectSettingCDC.InstallationType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.InstallationType;
        }

        /// <summary>
        /// This method initiates the Serialization Manager for 1.5.0 on request
        /// </summary>
        private void InitVersionUpForNV150()
        {
            // Same four steps as InitVersionUpForNV140, aimed at SerializationManager150: old
            // project name, then both paths set to the same folder, then the T2F read, then the
            // installation type copy.
            string strProjectName = WNVManager.Default.VersionUpProjectName;

            WindOINV4.NV4Converter.V150.Core.SerializationManager150.Default.OldProjectName = WNVManager.Default.OldProjectName;
            WindOINV4.NV4Converter.V150.Core.SerializationManager150.Default.TemporaryFolderPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V150.Core.SerializationManager150.Default.OldProjectTemporaryPath = oldProjectTemporaryFolderPath;
            // The read runs only after the name and paths above are in place on the 1.5.0 manager.
            WindOINV4.NV4Converter.V150.Core.SerializationManager150.Default.ReadProjectOITypeFromT2F(strProjectName);

            WNVManager.Default.projectSettingCDC.InstallationType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.InstallationType;
        }

        /// <summary>
        /// This method initiates the Serialization Manager for 1.7.0 on request
        /// </summary>
        private void InitVersionUpForNV170()
        {
            // Same sequence as the 1.4.0 and 1.5.0 methods, on SerializationManager170; the
            // working folder and the old temporary folder are again the same directory.
            string strProjectName = WNVManager.Default.VersionUpProjectName;

            WindOINV4.NV4Converter.V170.Core.SerializationManager170.Default.OldProjectName = WNVManager.Default.OldProjectName;
            WindOINV4.NV4Converter.V170.Core.SerializationManager170.Default.TemporaryFolderPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V170.Core.SerializationManager170.Default.OldProjectTemporaryPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V170.Core.SerializationManager170.Default.ReadProjectOITypeFromT2F(strProjectName);

            WNVManager.Default.projectSettingCDC.InstallationType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.InstallationType;
        }

        /// <summary>
        /// This method initiates the Serialization Manager for 1.8.0 on request
        /// </summary>
        private void InitVersionUpForNV180()
        {
            // Same sequence on SerializationManager180: assign the old project name and the shared
            // temporary folder, read the OI type from T2F, then copy the installation type.
            string strProjectName = WNVManager.Default.VersionUpProjectName;

            WindOINV4.NV4Converter.V180.Core.SerializationManager180.Default.OldProjectName = WNVManager.Default.OldProjectName;
            WindOINV4.NV4Converter.V180.Core.SerializationManager180.Default.TemporaryFolderPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V180.Core.SerializationManager180.Default.OldProjectTemporaryPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V180.Core.SerializationManager180.Default.ReadProjectOITypeFromT2F(strProjectName);

            WNVManager.Default.projectSettingCDC.InstallationType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.InstallationType;
        }

        /// <summary>
        /// This method initiates the Serialization Manager for 1.9.0 on request
        /// </summary>
        private void InitVersionUpForNV190()
        {
            // Same sequence on SerializationManager190; only the target singleton differs from the
            // methods above.
            string strProjectName = WNVManager.Default.VersionUpProjectName;

            WindOINV4.NV4Converter.V190.Core.SerializationManager190.Default.OldProjectName = WNVManager.Default.OldProjectName;
            WindOINV4.NV4Converter.V190.Core.SerializationManager190.Default.TemporaryFolderPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V190.Core.SerializationManager190.Default.OldProjectTemporaryPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V190.Core.SerializationManager190.Default.ReadProjectOITypeFromT2F(strProjectName);

            WNVManager.Default.projectSettingCDC.InstallationType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.InstallationType;
        }

        /// <summary>
        /// This method initiates the Serialization Manager for 1.10 on request
        /// </summary>
        private void InitVersionUpForNV0110()
        {
            // From 1.10 onward the manager types carry a V prefix (SerializationManagerV0110), but
            // the steps are unchanged: name, both paths, T2F read, installation type copy.
            string strProjectName = WNVManager.Default.VersionUpProjectName;

            WindOINV4.NV4Converter.V0110.Core.SerializationManagerV0110.Default.OldProjectName = WNVManager.Default.OldProjectName;
            WindOINV4.NV4Converter.V0110.Core.SerializationManagerV0110.Default.TemporaryFolderPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0110.Core.SerializationManagerV0110.Default.OldProjectTemporaryPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0110.Core.SerializationManagerV0110.Default.ReadProjectOITypeFromT2F(strProjectName);

            WNVManager.Default.projectSettingCDC.InstallationType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.InstallationType;
        }

        /// <summary>
        /// This method initiates the Serialization Manager for 1.11 on request
        /// </summary>
        private void InitVersionUpForNV0111()
        {
            // Same sequence on SerializationManagerV0111, with both path properties pointing at
            // oldProjectTemporaryFolderPath.
            string strProjectName = WNVManager.Default.VersionUpProjectName;

            WindOINV4.NV4Converter.V0111.Core.SerializationManagerV0111.Default.OldProjectName = WNVManager.Default.OldProjectName;
            WindOINV4.NV4Converter.V0111.Core.SerializationManagerV0111.Default.TemporaryFolderPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0111.Core.SerializationManagerV0111.Default.OldProjectTemporaryPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0111.Core.SerializationManagerV0111.Default.ReadProjectOITypeFromT2F(strProjectName);

            WNVManager.Default.projectSettingCDC.InstallationType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.InstallationType;
        }

        /// <summary>
        /// This method initiates the Serialization Manager for 1.12 on request
        /// </summary>
        private void InitVersionUpForNV0112()
        {
            // Same sequence on SerializationManagerV0112; the project name read here is only used
            // by the T2F read.
            string strProjectName = WNVManager.Default.VersionUpProjectName;

            WindOINV4.NV4Converter.V0112.Core.SerializationManagerV0112.Default.OldProjectName = WNVManager.Default.OldProjectName;
            WindOINV4.NV4Converter.V0112.Core.SerializationManagerV0112.Default.TemporaryFolderPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0112.Core.SerializationManagerV0112.Default.OldProjectTemporaryPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0112.Core.SerializationManagerV0112.Default.ReadProjectOITypeFromT2F(strProjectName);

            WNVManager.Default.projectSettingCDC.InstallationType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.InstallationType;
        }

        /// <summary>
        /// This method initiates the Serialization Manager for 1.13 on request
        /// </summary>
        private void InitVersionUpForNV0113()
        {
            // Same sequence on SerializationManagerV0113.
            string strProjectName = WNVManager.Default.VersionUpProjectName;

            WindOINV4.NV4Converter.V0113.Core.SerializationManagerV0113.Default.OldProjectName = WNVManager.Default.OldProjectName;
            WindOINV4.NV4Converter.V0113.Core.SerializationManagerV0113.Default.TemporaryFolderPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0113.Core.SerializationManagerV0113.Default.OldProjectTemporaryPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0113.Core.SerializationManagerV0113.Default.ReadProjectOITypeFromT2F(strProjectName);

            WNVManager.Default.projectSettingCDC.InstallationType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.InstallationType;
        }

        /// <summary>
        /// This method initiates the Serialization Manager for 1.14 on request
        /// </summary>
        private void InitVersionUpForNV0114()
        {
            // Same sequence on SerializationManagerV0114.
            string strProjectName = WNVManager.Default.VersionUpProjectName;

            WindOINV4.NV4Converter.V0114.Core.SerializationManagerV0114.Default.OldProjectName = WNVManager.Default.OldProjectName;
            WindOINV4.NV4Converter.V0114.Core.SerializationManagerV0114.Default.TemporaryFolderPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0114.Core.SerializationManagerV0114.Default.OldProjectTemporaryPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0114.Core.SerializationManagerV0114.Default.ReadProjectOITypeFromT2F(strProjectName);

            WNVManager.Default.projectSettingCDC.InstallationType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.InstallationType;
        }

        /// <summary>
        /// This method initiates the Serialization Manager for 1.15 on request
        /// </summary>
        private void InitVersionUpForNV0115()
        {
            // Same sequence on SerializationManagerV0115.
            string strProjectName = WNVManager.Default.VersionUpProjectName;

            WindOINV4.NV4Converter.V0115.Core.SerializationManagerV0115.Default.OldProjectName = WNVManager.Default.OldProjectName;
            WindOINV4.NV4Converter.V0115.Core.SerializationManagerV0115.Default.TemporaryFolderPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0115.Core.SerializationManagerV0115.Default.OldProjectTemporaryPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0115.Core.SerializationManagerV0115.Default.ReadProjectOITypeFromT2F(strProjectName);

            WNVManager.Default.projectSettingCDC.InstallationType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.InstallationType;
        }

        /// <summary>
        /// This method initiates the Serialization Manager for 2.01 on request
        /// </summary>
        private void InitVersionUpForNV0201()
        {
            // Same sequence on SerializationManagerV0201, the first of the 2.x managers.
            string strProjectName = WNVManager.Default.VersionUpProjectName;

            WindOINV4.NV4Converter.V0201.Core.SerializationManagerV0201.Default.OldProjectName = WNVManager.Default.OldProjectName;
            WindOINV4.NV4Converter.V0201.Core.SerializationManagerV0201.Default.TemporaryFolderPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0201.Core.SerializationManagerV0201.Default.OldProjectTemporaryPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0201.Core.SerializationManagerV0201.Default.ReadProjectOITypeFromT2F(strProjectName);

            WNVManager.Default.projectSettingCDC.InstallationType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.InstallationType;
        }

        /// <summary>
        /// This method initiates the Serialization Manager for 2.02 on request
        /// </summary>
        private void InitVersionUpForNV0202()
        {
            // Same sequence on SerializationManagerV0202; the extra setup found in the 2.03 method
            // is not done here.
            string strProjectName = WNVManager.Default.VersionUpProjectName;

            WindOINV4.NV4Converter.V0202.Core.SerializationManagerV0202.Default.OldProjectName = WNVManager.Default.OldProjectName;
            WindOINV4.NV4Converter.V0202.Core.SerializationManagerV0202.Default.TemporaryFolderPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0202.Core.SerializationManagerV0202.Default.OldProjectTemporaryPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0202.Core.SerializationManagerV0202.Default.ReadProjectOITypeFromT2F(strProjectName);

            WNVManager.Default.projectSettingCDC.InstallationType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.InstallationType;
        }

        /// <summary>
        /// This method initiates the Serialization Manager for 2.03 on request
        /// </summary>
        private void InitVersionUpForNV0203()
        {
            // Starts with the same four steps as the other Init methods on
            // SerializationManagerV0203, then adds further shared setup after the installation
            // type copy.
            string strProjectName = WNVManager.Default.VersionUpProjectName;

            WindOINV4.NV4Converter.V0203.Core.SerializationManagerV0203.Default.OldProjectName = WNVManager.Default.OldProjectName;
            WindOINV4.NV4Converter.V0203.Core.SerializationManagerV0203.Default.TemporaryFolderPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0203.Core.SerializationManagerV0203.Default.OldProjectTemporaryPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0203.Core.SerializationManagerV0203.Default.ReadProjectOITypeFromT2F(strProjectName);

            WNVManager.Default.projectSettingCDC.InstallationType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.InstallationType;
            // Unlike every other Init method here, this one also copies the current OI type into
            // projectSettingCDC.eOIType, taken from ConfigurationDataBase.GetCurrentOIType()
            // rather than from the manager's T2F read.
            WNVManager.Default.projectSettingCDC.eOIType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetCurrentOIType();
            // The WindOINV3 SerializationManager gets the same old project name as the V0203
            // manager, so both serializers hold the same project name after this method.
            WindOINV3.Serialization.SerializationManager.Default.OldProjectName = WNVManager.Default.OldProjectName;

            // InitializeTCE(true) runs before the next line so that
            // NV3HelperFunctions.WNVSymbolTable receives NV3SymbolTable as it stands after that
            // call; swapping the two lines would capture the table before InitializeTCE could
            // change it.
            WNVManager.Default.InitializeTCE(true);
            WindOINV4.TagManager.NV3HelperFunctions.WNVSymbolTable = WNVManager.Default.NV3SymbolTable;
        }

        /// <summary>
        /// This method initiates the Serialization Manager for 3.00 on request
        /// </summary>
        private void InitVersionUpForNV0300()
        {
            // Back to the plain four-step sequence on SerializationManagerV0300: old project name,
            // shared temporary folder for both paths, T2F read, installation type copy.
            string strProjectName = WNVManager.Default.VersionUpProjectName;

            WindOINV4.NV4Converter.V0300.Core.SerializationManagerV0300.Default.OldProjectName = WNVManager.Default.OldProjectName;
            WindOINV4.NV4Converter.V0300.Core.SerializationManagerV0300.Default.TemporaryFolderPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0300.Core.SerializationManagerV0300.Default.OldProjectTemporaryPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0300.Core.SerializationManagerV0300.Default.ReadProjectOITypeFromT2F(strProjectName);

            WNVManager.Default.projectSettingCDC.InstallationType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.InstallationType;
        }

        /// <summary>
        /// This method initiates the Serialization Manager for 3.01 on request
        /// </summary>
        private void InitVersionUpForNV0301()
        {
            // Same plain sequence on SerializationManagerV0301.
            string strProjectName = WNVManager.Default.VersionUpProjectName;

            WindOINV4.NV4Converter.V0301.Core.SerializationManagerV0301.Default.OldProjectName = WNVManager.Default.OldProjectName;
            WindOINV4.NV4Converter.V0301.Core.SerializationManagerV0301.Default.TemporaryFolderPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0301.Core.SerializationManagerV0301.Default.OldProjectTemporaryPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0301.Core.SerializationManagerV0301.Default.ReadProjectOITypeFromT2F(strProjectName);

            WNVManager.Default.projectSettingCDC.InstallationType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.InstallationType;
        }

        /// <summary>
        /// This method initiates the Serialization Manager for 3.02 on request
        /// </summary>
        private void InitVersionUpForNV0302()
        {
            // Same plain sequence on SerializationManagerV0302.
            string strProjectName = WNVManager.Default.VersionUpProjectName;

            WindOINV4.NV4Converter.V0302.Core.SerializationManagerV0302.Default.OldProjectName = WNVManager.Default.OldProjectName;
            WindOINV4.NV4Converter.V0302.Core.SerializationManagerV0302.Default.TemporaryFolderPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0302.Core.SerializationManagerV0302.Default.OldProjectTemporaryPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0302.Core.SerializationManagerV0302.Default.ReadProjectOITypeFromT2F(strProjectName);

            WNVManager.Default.projectSettingCDC.InstallationType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.InstallationType;
        }

        /// <summary>
        /// This method initiates the Serialization Manager for 3.03 on request
        /// </summary>
        private void InitVersionUpForNV0303()
        {
            // Same plain sequence on SerializationManagerV0303.
            string strProjectName = WNVManager.Default.VersionUpProjectName;

            WindOINV4.NV4Converter.V0303.Core.SerializationManagerV0303.Default.OldProjectName = WNVManager.Default.OldProjectName;
            WindOINV4.NV4Converter.V0303.Core.SerializationManagerV0303.Default.TemporaryFolderPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0303.Core.SerializationManagerV0303.Default.OldProjectTemporaryPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0303.Core.SerializationManagerV0303.Default.ReadProjectOITypeFromT2F(strProjectName);

            WNVManager.Default.projectSettingCDC.InstallationType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.InstallationType;
        }

        /// <summary>
        /// This method initiates the Serialization Manager for 3.04 on request
        /// </summary>
        private void InitVersionUpForNV0304()
        {
            // Same plain sequence on SerializationManagerV0304.
            string strProjectName = WNVManager.Default.VersionUpProjectName;

            WindOINV4.NV4Converter.V0304.Core.SerializationManagerV0304.Default.OldProjectName = WNVManager.Default.OldProjectName;
            WindOINV4.NV4Converter.V0304.Core.SerializationManagerV0304.Default.TemporaryFolderPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0304.Core.SerializationManagerV0304.Default.OldProjectTemporaryPath = oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V0304.Core.SerializationManagerV0304.Default.ReadProjectOITypeFromT2F(strProjectName);

            WNVManager.Default.projectSettingCDC.InstallationType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.InstallationType;
        }
        #endregion

        #region Conversion of P2F, T2F and Q2F

        /// <summary>
        /// This method Caalls the Verion Up methods on request
        /// </summary>
        private void ConverterFilesForNV110()
        {
            // Runs the 1.1.0 conversions: communication interface data (P2F), screen files,
            // project settings (T2F), then copies the unchanged files and hands everything to
            // CopyAndDestroyChangedFiles.
            string strProjectName = WNVManager.Default.VersionUpProjectName;

            // Creates a new folder under LadderSerialiser.TempFolderPath named "WNV4~" plus the
            // current local time in yyyyMMddHHmmssffff form, 18 digits down to ten-thousandths of
            // a second, so runs started a moment apart get different folders; FullName keeps the
            // absolute path.
            WindOINV4.NV4Converter.V110.Core.SerializationManager110.Default.TemporaryFolderPath = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "WNV4~" + DateTime.Now.ToString("yyyyMMddHHmmssffff")).FullName;

            // Only the path string gains the WNV3 subfolder here, so that subfolder does not exist
            // on disk yet; WNVManager.Default.TemporaryFolderPath is then set to this same
            // subfolder path.
            WindOINV4.NV4Converter.V110.Core.SerializationManager110.Default.TemporaryFolderPath += Path.DirectorySeparatorChar + "WNV3";
            WNVManager.Default.TemporaryFolderPath = WindOINV4.NV4Converter.V110.Core.SerializationManager110.Default.TemporaryFolderPath;

            // Creates the WNV3 subfolder that the line above only named; the timestamped parent
            // already exists from the first CreateDirectory call.
            if (!Directory.Exists(WindOINV4.NV4Converter.V110.Core.SerializationManager110.Default.TemporaryFolderPath))
            {
                Directory.CreateDirectory(WindOINV4.NV4Converter.V110.Core.SerializationManager110.Default.TemporaryFolderPath);
            }

            // The P2F entry is posted first with an empty status and then again with
            // versionUpCompleted or versionUpFailed, chosen by the boolean that
            // CommunicationInterfaceDataVersionUp returns.
            UpdateProgressList(p2fFileName, string.Empty);
            string strChangedValue = WindOINV4.NV4Converter.V110.Core.SerializationManager110.Default.CommunicationInterfaceDataVersionUp(strProjectName) ? this.versionUpCompleted : this.versionUpFailed;
            UpdateProgressList(p2fFileName, strChangedValue);

            // Screen files are converted from oldProjectTemporaryFolderPath, the old project's
            // temporary folder, not from the new working folder created above.
            ConvertScreenFiles(oldProjectTemporaryFolderPath);

            UpdateProgressList(t2fFileName, string.Empty);
            // For 1.1.0 the project setting conversion receives 0 as its second argument, whereas
            // the 1.2.0 and 1.3.0 methods pass a size measured from the working folder.
            strChangedValue = WindOINV4.NV4Converter.V110.Core.SerializationManager110.Default.ProjectSettingFileVersionUp(strProjectName, 0) ? this.versionUpCompleted : this.versionUpFailed;
            UpdateProgressList(t2fFileName, strChangedValue);

            // The unchanged files are copied only after the P2F, screen and T2F steps.
            WindOINV4.NV4Converter.V110.Core.SerializationManager110.Default.CopyNoChangeDataFiles(strProjectName);
            // OldProjectTemporaryPath is not assigned in this method, so it must already be set on
            // SerializationManager110 before this runs; the working folder path is the one built
            // at the top of the method.
            CopyAndDestroyChangedFiles(WindOINV4.NV4Converter.V110.Core.SerializationManager110.Default.TemporaryFolderPath, WindOINV4.NV4Converter.V110.Core.SerializationManager110.Default.OldProjectTemporaryPath);
        }

        /// <summary>
        /// This method Caalls the Verion Up methods on request
        /// </summary>
        private void ConverterFilesForNV120()
        {
            // Runs the 1.2.0 conversions; the working-folder setup is the same as in
            // ConverterFilesForNV110, but on SerializationManager120 and with different steps
            // after it.
            string strProjectName = WNVManager.Default.VersionUpProjectName;

            // Same "WNV4~" plus timestamp folder under LadderSerialiser.TempFolderPath, with the
            // WNV3 subfolder appended and created below.
            WindOINV4.NV4Converter.V120.Core.SerializationManager120.Default.TemporaryFolderPath = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "WNV4~" + DateTime.Now.ToString("yyyyMMddHHmmssffff")).FullName;

            WindOINV4.NV4Converter.V120.Core.SerializationManager120.Default.TemporaryFolderPath += Path.DirectorySeparatorChar + "WNV3";
            WNVManager.Default.TemporaryFolderPath = WindOINV4.NV4Converter.V120.Core.SerializationManager120.Default.TemporaryFolderPath;

            if (!Directory.Exists(WindOINV4.NV4Converter.V120.Core.SerializationManager120.Default.TemporaryFolderPath))
            {
                Directory.CreateDirectory(WindOINV4.NV4Converter.V120.Core.SerializationManager120.Default.TemporaryFolderPath);
            }

            // Screen files are converted first here, before any progress entry is posted; there is
            // no P2F step and no empty-status entry in this version.
            ConvertScreenFiles(oldProjectTemporaryFolderPath);

            // The FTP server file conversion result is posted under the Q2F entry as
            // versionUpCompleted or versionUpFailed.
            string strChangedValue = WindOINV4.NV4Converter.V120.Core.SerializationManager120.Default.FTPServerFileVersionUp(strProjectName) ? this.versionUpCompleted : this.versionUpFailed;
            UpdateProgressList(q2fFileName, strChangedValue);

            WindOINV4.NV4Converter.V120.Core.SerializationManager120.Default.CopyNoChangeDataFiles(strProjectName);
            // Measured after CopyNoChangeDataFiles, so the size covers the working folder with the
            // unchanged files already copied in; computing it before that copy would measure the
            // folder without them.
            uint originalVariablesSize = WNVManager.Default.CalculateUserDataSize(WNVManager.Default.TemporaryFolderPath, 0);
            // The measured size, instead of the 0 used for 1.1.0, is passed to the project setting
            // conversion, and its result is posted under the T2F entry.
            strChangedValue = WindOINV4.NV4Converter.V120.Core.SerializationManager120.Default.ProjectSettingFileVersionUp(strProjectName, originalVariablesSize) ? this.versionUpCompleted : this.versionUpFailed;
            UpdateProgressList(t2fFileName, strChangedValue);

            // As in 1.1.0, the manager's OldProjectTemporaryPath is read here without being set in
            // this method, so it has to be assigned beforehand.
            CopyAndDestroyChangedFiles(WindOINV4.NV4Converter.V120.Core.SerializationManager120.Default.TemporaryFolderPath, WindOINV4.NV4Converter.V120.Core.SerializationManager120.Default.OldProjectTemporaryPath);
        }

        /// <summary>
        /// This method Caalls the Verion Up methods on request
        /// </summary>
        private void ConverterFilesForNV130()
        {
            // Runs the 1.3.0 conversions with the same working-folder setup as the 1.1.0 and 1.2.0
            // methods, on SerializationManager130; this version does not call ConvertScreenFiles.
            string strProjectName = WNVManager.Default.VersionUpProjectName;

            // Same timestamped "WNV4~" folder under LadderSerialiser.TempFolderPath, followed by
            // the WNV3 subfolder created below.
            WindOINV4.NV4Converter.V130.Core.SerializationManager130.Default.TemporaryFolderPath = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "WNV4~" + DateTime.Now.ToString("yyyyMMddHHmmssffff")).FullName;

            WindOINV4.NV4Converter.V130.Core.SerializationManager130.Default.TemporaryFolderPath += Path.DirectorySeparatorChar + "WNV3";
            WNVManager.Default.TemporaryFolderPath = WindOINV4.NV4Converter.V130.Core.SerializationManager130.Default.TemporaryFolderPath;

            if (!Directory.Exists(WindOINV4.NV4Converter.V130.Core.SerializationManager130.Default.TemporaryFolderPath))
            {
                Directory.CreateDirectory(WindOINV4.NV4Converter.V130.Core.SerializationManager130.Default.TemporaryFolderPath);
            }

            // The network settings data conversion result is posted under the Q2F entry, the same
            // entry the 1.2.0 method uses for its FTP server file.
            string strChangedValue = WindOINV4.NV4Converter.V130.Core.SerializationManager130.Default.NetworkSettingsDataFileVersionUp(strProjectName) ? this.versionUpCompleted : this.versionUpFailed;
            UpdateProgressList(q2fFileName, strChangedValue);

            WindOINV4.NV4Converter.V130.Core.SerializationManager130.Default.CopyNoChangeDataFiles(strProjectName);
            // As in 1.2.0, the size is taken from WNVManager's working folder after the unchanged
            // files are copied, so CopyNoChangeDataFiles must stay above this line.
            uint originalVariablesSize = WNVManager.Default.CalculateUserDataSize(WNVManager.Default.TemporaryFolderPath, 0);
            // The measured size goes into the 1.3.0 project setting conversion, and its boolean
            // result becomes the T2F progress status.
            strChangedValue = WindOINV4.NV4Converter.V130.Core.SerializationManager130.Default.ProjectSettingFileVersionUp(strProjectName, originalVariablesSize) ? this.versionUpCompleted : this.versionUpFailed;
            UpdateProgressList(t2fFileName, strChangedValue);

            // CopyAndDestroyChangedFiles gets the working folder built above and the manager's
            // OldProjectTemporaryPath, which this method does not set.
            CopyAndDestroyChangedFiles(WindOINV4.NV4Converter.V130.Core.SerializationManager130.Default.TemporaryFolderPath, WindOINV4.NV4Converter.V130.Core.SerializationManager130.Default.OldProjectTemporaryPath);
        }
        #endregion
        #endregion
        #endregion
    }
}
