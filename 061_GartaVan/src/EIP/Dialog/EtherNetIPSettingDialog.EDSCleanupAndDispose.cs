/*
 * Removes EDS files in the project-registered EDS folder that no scan entry references, deleting
 * both each file's entry in the EDS data manager and the file on disk. It also releases the form's
 * designer components when the form is disposed.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WLRNV4CommonLibraries.EDS;
using EIPDataClasses = GartaVan.EIP.DataClasses;

#endregion Imports

namespace GartaVan.EIP.Dialog
{
    public partial class EtherNetIPSettingDialog : Form
    {
        /// <summary>
        /// 사용되지 않는 EDS 삭제
        /// </summary>
        private void NotUseEDSFileDeleteData(List<EIPDataClasses.EtherNetIPScan> etherNetIPScanList)
        {
            // Entries with a null or empty EDS file name are skipped, so an empty list makes every
            // EDS file in the folder count as unreferenced and be removed.
            List<string> listEDSMappingFiles = new List<string>();
            foreach (EIPDataClasses.EtherNetIPScan etherNetIPScan in etherNetIPScanList)
            {
                if (!string.IsNullOrEmpty(etherNetIPScan.EDSFileName))
                {
                    listEDSMappingFiles.Add(etherNetIPScan.EDSFileName);
                }
            }
            System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(EDSController.GetEDSFileFullPath(string.Empty, EnumEDSImportType.ProjectRegistered));
            // Only files with the EDS extension directly in this folder are checked; subfolders
            // are ignored.
            foreach (System.IO.FileInfo fileInfo in directoryInfo.GetFiles("*" + EDSConstants.EDSFileExtension, System.IO.SearchOption.TopDirectoryOnly)) //EDS 파일만
            {
                string temp = System.IO.Path.GetFileName(fileInfo.FullName);
                bool matchFlag = false;
                foreach (string item in listEDSMappingFiles)
                {
                    // String equality here is case-sensitive, so a name that differs only by case
                    // counts as unreferenced.
                    if (temp == item)
                    {
                        matchFlag = true;
                        break;
                    }
                }
                if (!matchFlag)
                {
                    Tuple<string, EnumEDSImportType> keyTuple = new Tuple<string, EnumEDSImportType>(temp, EnumEDSImportType.ProjectRegistered);
                    // The data entry is removed before the file, so if File.Delete throws, the
                    // entry is already gone while the file stays.
                    EDSDataManager.Instance.DeleteEDSData(keyTuple);
                    System.IO.File.Delete(fileInfo.FullName);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
