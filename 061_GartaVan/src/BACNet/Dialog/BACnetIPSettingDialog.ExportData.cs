/*
 * Exports the dialog's BACnet object data to CSV files, either one object type to a file the user
 * picks or every type into a folder the user picks. Each button handler passes a BACnet_DataType
 * to ExportData, and None selects the all-types path. That path builds the target paths in a fixed
 * order, asks once before overwriting any existing files, then calls ExportDataEx for each type,
 * treating any nonzero return as a failure. The multistate types are included only when
 * bacnetIPBaseData.ProtocolRevision is nonzero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;
using GartaVan.BACNet.DataClasses;
using GartaVan.Constants;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPSettingDialog : Form
    {
        #region BACnetオブジェクトのコントロール

        #region エクスポート系

        /// <summary>
        /// None means export every type into a chosen folder; any other value exports just that
        /// type to one file chosen in a save dialog.
        /// </summary>
        private void ExportData(BACnet_DataType datType)
        {
            // Holds the latest ExportDataEx return code, which is only ever compared with zero, so
            // zero means success.
            int result = 0;
            if (datType == BACnet_DataType.None)
            {
                System.Windows.Forms.FolderBrowserDialog setDirPath = new FolderBrowserDialog();
                setDirPath.ShowNewFolderButton = true;
                // The resource key supplies the prompt text, with the English string used as a
                // fallback.
                setDirPath.Description = BACNetManager.Instance.GetXMLResource("EXPORT_TO", "Export To");

                // Cancelling returns before any path is built or any file is written.
                if (setDirPath.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                string savePath = setDirPath.SelectedPath;
                // Paths are appended in a fixed order, and the indexes 0 to 8 passed to
                // ExportDataEx below rely on that order, so reordering or inserting an entry pairs
                // a file with the wrong type. Each name is column 2 of arrayTreeObj rows 2 to 10
                // plus ".csv", for example row 2 for analog input.
                List<string> filePathList = new List<string>();

                //入力アナログ
                filePathList.Add(savePath + Path.DirectorySeparatorChar + Constants.BACnet_TreeInfo.arrayTreeObj[2, 2] + ".csv");
                //出力アナログ
                filePathList.Add(savePath + Path.DirectorySeparatorChar + Constants.BACnet_TreeInfo.arrayTreeObj[3, 2] + ".csv");
                //設定アナログ
                filePathList.Add(savePath + Path.DirectorySeparatorChar + Constants.BACnet_TreeInfo.arrayTreeObj[4, 2] + ".csv");
                //入力バイナリ
                filePathList.Add(savePath + Path.DirectorySeparatorChar + Constants.BACnet_TreeInfo.arrayTreeObj[5, 2] + ".csv");
                //出力バイナリ
                filePathList.Add(savePath + Path.DirectorySeparatorChar + Constants.BACnet_TreeInfo.arrayTreeObj[6, 2] + ".csv");
                //設定バイナリ
                filePathList.Add(savePath + Path.DirectorySeparatorChar + Constants.BACnet_TreeInfo.arrayTreeObj[7, 2] + ".csv");

                // With ProtocolRevision zero the list holds only indexes 0 to 5, so the matching
                // check further down must keep the same condition or filePathList[6] would be out
                // of range.
                if (bacnetIPBaseData.ProtocolRevision != 0)
                {
                    //入力マルチ
                    filePathList.Add(savePath + Path.DirectorySeparatorChar + Constants.BACnet_TreeInfo.arrayTreeObj[8, 2] + ".csv");
                    //出力マルチ
                    filePathList.Add(savePath + Path.DirectorySeparatorChar + Constants.BACnet_TreeInfo.arrayTreeObj[9, 2] + ".csv");
                    //設定マルチ
                    filePathList.Add(savePath + Path.DirectorySeparatorChar + Constants.BACnet_TreeInfo.arrayTreeObj[10, 2] + ".csv");
                }

                //同名ファイルの存在チェック
                List<string> existedFileNameList = new List<string>();
                // Only the file name, not the full path, is kept for the overwrite prompt.
                for (int i = 0; i < filePathList.Count; i++)
                {
                    if (System.IO.File.Exists(filePathList[i]))
                    {
                        existedFileNameList.Add(Path.GetFileName(filePathList[i]));
                    }
                }
                //存在してたら上書きの確認
                if (existedFileNameList.Count != 0)
                {
                    string fileNameToMessage = string.Empty;

                    // Names are joined with a newline between them and none after the last, so two
                    // existing files give "A.csv", a newline, then "B.csv".
                    for (int i = 0; i < existedFileNameList.Count; i++)
                    {
                        fileNameToMessage += existedFileNameList[i];

                        if (i != existedFileNameList.Count - 1)
                        {
                            fileNameToMessage += System.Environment.NewLine;
                        }
                    }

                    // The joined names fill the {0} placeholder of the resource text.
                    var message = string.Format(BACNetManager.Instance.GetXMLResource("BACNET_DELETE_ALL_OBJECTS_MESSAGE_7", "The following specified file already exist. Do you want to overwrite and continue?\r\n{0}"), fileNameToMessage);

                    //「いいえ」が選択されたとき
                    if (DialogResult.No == MessageBox.Show(message,
                        BACNetManager.Instance.GetMessageBoxTitle(), MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question))
                    {
                        // Answering No aborts the whole export before any file is touched, while
                        // Yes lets every listed file be overwritten.
                        return;
                    }
                }

                //各データをエクスポートする
                bool exportError = false;
                //アナログ入力
                result = ExportDataEx(filePathList[0], BACnet_DataType.AnalogInput);

                // A failure does not stop the run; every remaining type is still exported, and the
                // flag only records that at least one returned nonzero.
                if (result != 0)
                {
                    exportError = true;
                }
                //アナログ出力
                result = ExportDataEx(filePathList[1], BACnet_DataType.AnalogOutput);

                if (result != 0)
                {
                    exportError = true;
                }
                //アナログ設定
                result = ExportDataEx(filePathList[2], BACnet_DataType.AnalogValue);

                if (result != 0)
                {
                    exportError = true;
                }
                //バイナリ入力
                result = ExportDataEx(filePathList[3], BACnet_DataType.BinaryInput);

                if (result != 0)
                {
                    exportError = true;
                }
                //バイナリ出力
                result = ExportDataEx(filePathList[4], BACnet_DataType.BinaryOutput);

                if (result != 0)
                {
                    exportError = true;
                }
                //バイナリ設定
                result = ExportDataEx(filePathList[5], BACnet_DataType.BinaryValue);

                if (result != 0)
                {
                    exportError = true;
                }

                // This must match the check that added the multistate paths, since those three
                // list entries exist only under the same condition.
                if (bacnetIPBaseData.ProtocolRevision != 0)
                {
                    //マルチ入力
                    result = ExportDataEx(filePathList[6], BACnet_DataType.MultiStateInput);

                    if (result != 0)
                    {
                        exportError = true;
                    }
                    //マルチ出力
                    result = ExportDataEx(filePathList[7], BACnet_DataType.MultiStateOutput);

                    if (result != 0)
                    {
                        exportError = true;
                    }
                    //マルチ設定
                    result = ExportDataEx(filePathList[8], BACnet_DataType.MultiStateValue);

                    if (result != 0)
                    {
                        exportError = true;
                    }
                }

                // One message covers all files, so the user is not told which type failed, and
                // files that did export are left in place.
                if (exportError)
                {
                    MessageBox.Show(BACNetManager.Instance.GetXMLResource("BACNET_ERROR_MESSAGE_4", "Failed to export all data"),
                    BACNetManager.Instance.GetMessageBoxTitle(), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show(BACNetManager.Instance.GetXMLResource("BACNET_INFORMATION_MESSAGE_2", "Succeeded in exporting all data"),
                    BACNetManager.Instance.GetMessageBoxTitle(), MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }

            // The single-type path does no overwrite check of its own, and it shows the dialog
            // without an owner, unlike the folder dialog above.
            System.Windows.Forms.SaveFileDialog saveFileDialog = new SaveFileDialog();
            // The filter offers only CSV, and FilterIndex is one-based, so 1 selects that entry.
            saveFileDialog.Filter = "CSV(*.csv)|*.csv";
            saveFileDialog.FilterIndex = 1;
            // Restores the process's current directory after the dialog closes, so picking a
            // folder here does not change later relative paths.
            saveFileDialog.RestoreDirectory = true;
            //ダイアログの表示
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                //OKボタンがクリックされたとき、選択されたファイル名を取得
                string filePath = saveFileDialog.FileName;
                // Only failure is reported on this path, and success is silent, unlike the
                // all-types export, which confirms success.
                result = ExportDataEx(filePath, datType);
                if (result != 0)
                {
                    MessageBox.Show(BACNetManager.Instance.GetXMLResource("BACNET_ERROR_MESSAGE_4", "Failed to export all data"),
                    BACNetManager.Instance.GetMessageBoxTitle(), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                }
            }
        }

        //---------------------------

        private void btnItemANALOGINPUT_Click(object sender, EventArgs e)
        {
            // Each item handler below maps its button to one object type and goes through the
            // single-file save-dialog path.
            ExportData(BACnet_DataType.AnalogInput);
        }
        private void btnItemANALOGOUTPUT_Click(object sender, EventArgs e)
        {
            ExportData(BACnet_DataType.AnalogOutput);
        }
        private void btnItemANALOGVALUE_Click(object sender, EventArgs e)
        {
            ExportData(BACnet_DataType.AnalogValue);
        }
        private void btnItemBINARYINPUT_Click(object sender, EventArgs e)
        {
            ExportData(BACnet_DataType.BinaryInput);
        }
        private void btnItemBINARYOUTPUT_Click(object sender, EventArgs e)
        {
            ExportData(BACnet_DataType.BinaryOutput);
        }
        private void btnItemBINARYVALUE_Click(object sender, EventArgs e)
        {
            ExportData(BACnet_DataType.BinaryValue);
        }
        private void btnItemMULTISTATEINPUT_Click(object sender, EventArgs e)
        {
            ExportData(BACnet_DataType.MultiStateInput);
        }
        private void btnItemMULTISTATEOUTPUT_Click(object sender, EventArgs e)
        {
            ExportData(BACnet_DataType.MultiStateOutput);
        }
        private void btnItemMULTISTATEVALUE_Click(object sender, EventArgs e)
        {
            ExportData(BACnet_DataType.MultiStateValue);
        }
        private void btnItemALL_Click(object sender, EventArgs e)
        {
            // The ALL button passes None, which selects the folder export of every type.
            ExportData(BACnet_DataType.None);
        }
        #endregion

        #endregion
    }
}
