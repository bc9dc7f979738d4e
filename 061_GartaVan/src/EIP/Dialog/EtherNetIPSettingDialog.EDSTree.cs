/*
 * Backs the EDS file tree of the EtherNet/IP settings dialog: it imports, exports, opens and
 * deletes EDS files, and it turns a selected file into a scan-list target. The tree has one root;
 * its children are vendor nodes, and its grandchildren are file nodes tagged with a (file name,
 * import type) tuple. Each file change is kept in step with three stores: the parsed data in
 * EDSDataManager, the per-file records in edsAppInfoManager and the deletion records in
 * edsDelInfoManager, with the last two saved to XML after every change. After a change,
 * UpdateAdvTreeEDS rebuilds the tree, and the context-menu handlers enable each command from the
 * current selection and the list limits.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using GartaVan.EIP.DataClasses;
using WLRNV4CommonLibraries.EDS;
using System.IO;
using GartaVan.EIP;

namespace GartaVan.EIP.Dialog
{
	/// <summary>
	///   EtherNetIP設定ダイアログ
	/// </summary>
	public partial class EtherNetIPSettingDialog : Form
	{
		/// <summary>
		/// ドラッグ処理対応不良
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントデータ</param>
		private void advTreeEDS_NodeDragFeedback(object sender, TreeDragFeedbackEventArgs e)
		{
			// Setting no drop effect on every drag over the tree keeps nodes from being moved by
			// drag and drop.
			e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// ドラッグ処理対応不良2
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントデータ</param>
		private void advTreeEDS_BeforeNodeDrop(object sender, TreeDragDropEventArgs e)
		{
			// Cancelling here stops any drop that still gets through, so the vendor and file
			// layout stays as UpdateAdvTreeEDS builds it.
			e.Cancel = true;
		}

		/// <summary>
		/// ファイルインポートボタン押下
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントデータ</param>
		private void buttonItemImport_Click(object sender, EventArgs e)
		{
			try
			{
				// ファイルインポート
				Node parent = this.advTreeEDS.Nodes[0];

				// Nodes[0] is the root above the vendor nodes; its Tag is cast to
				// EnumEDSImportType below and sets the import type for every chosen file.
				if (parent == null)
				{
					return;
				}

				// Multiselect lets several files go through one pass; inside the loop each file is
				// handled, and can fail, on its own.
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Filter = EtherNetIPManager.Instance.OpenFileFilter;
				openFileDialog.Multiselect = true;

				if (openFileDialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}

				// fileName stays empty until the first file imports. The check list is cleared
				// only once, here, so errors from all chosen files build up in it.
				string fileName = string.Empty;
				this.listViewCheckResult.Items.Clear();

                // 登録済みのEDS数が最大数を超えないかチェック
                int edsCount = 0;
                // Only the grandchildren of the root are counted, so the vendor nodes themselves
                // never count toward the limit.
                for (int i = 0; i < this.advTreeEDS.Nodes[0].Nodes.Count; i++)
                {
                    edsCount += this.advTreeEDS.Nodes[0].Nodes[i].Nodes.Count;
                }

                // Example: vendors holding 10, 5 and 2 files give 17. With a maximum of 20,
                // choosing 4 files makes 21, and the whole import is cancelled before any file is
                // touched; choosing 3 makes 20, and the import goes ahead.
                if ( (edsCount+openFileDialog.FileNames.Count()) > ImportEDSFileMax)
                {
                    MessageBox.Show(string.Format(EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_EDS_MESSAGE_20", "Exceeds the maximum number ({0}) that can be imported. Cancel the import."), ImportEDSFileMax), EtherNetIPManager.Instance.FuncGlobalGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                foreach (string filePath in openFileDialog.FileNames)
				{
					try
					{
						// 同じファイル名が存在していたら、上書き確認
						string newFileName = string.Empty;
						// GetNewFileName gives the name the file will have once imported. A clash
						// is looked for only when this call succeeds; otherwise the file goes
						// straight to the import below, which reports its own error.
						WLRNV4CommonLibraries.EDS.EnumEDSExitCode enumEDSExitCode = EDSController.GetNewFileName(filePath, (EnumEDSImportType)parent.Tag, ref newFileName);
						if (enumEDSExitCode == EnumEDSExitCode.NOERROR)
						{
							// A name clash is looked for only in the EDS library, where the file is imported.
							DirectoryInfo info = new DirectoryInfo(EDSController.GetEDSFileFullPath("", EnumEDSImportType.WindLDRRegistered));
							FileInfo[] fis = info.GetFiles("*" + EDSConstants.EDSFileExtension, SearchOption.TopDirectoryOnly);
                            bool isNextFileAction = false;

                            foreach (FileInfo file in fis)
							{
								// The name is compared to each library file by an exact,
								// case-sensitive match.
								if (Path.GetFileName(file.FullName) == newFileName)
								{
									string message = Path.GetFileName(filePath) + Environment.NewLine + EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_EDS_MESSAGE_10", "A file with the same file name exists. OK to overwrite?");
									// Answering No skips this file only. Answering Yes removes the
									// old copy first, so the import below can write the new one
									// under the same name.
									if (DialogResult.No == MessageBox.Show(message, EtherNetIPManager.Instance.FuncGlobalGetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                    {
                                        isNextFileAction = true;
									}
									else
									{
										// 同じファイル名が存在したら上書き  削除と追加を行う
										Tuple<string, WLRNV4CommonLibraries.EDS.EnumEDSImportType> key = new Tuple<string, WLRNV4CommonLibraries.EDS.EnumEDSImportType>(newFileName, EnumEDSImportType.WindLDRRegistered);
										// The parsed data is dropped from memory before the file
										// itself, even when the file then turns out to be missing.
										EDSDataManager.Instance.DeleteEDSData(key);
										string delPath = EDSController.GetEDSFileFullPath(newFileName, EnumEDSImportType.WindLDRRegistered);

										// Both branches end the scan at the first clash. When the
										// file is already gone, its edsAppInfoManager record is
										// left as it is until the import adds the new one.
										if (!File.Exists(delPath))
										{
											break;
										}
										else
										{
											// EDSファイルの削除
											File.Delete(delPath);
											// EDSファイル情報から削除
											this.edsAppInfoManager.RemoveAppInfo(newFileName);
											// EDSファイル名の削除は追加で行われるので、EDSDelInfoから削除は行わない
											break;
										}
									}
								}
							}

							// 次のファイルを選択させる
							if (isNextFileAction)
							{
								// continue moves on to the next chosen file without importing this
								// one.
								continue;
							}
						}

						// The name is cleared again because ImportEDSOneFile fills it through ref,
						// and the data and records below are keyed by that name.
						newFileName = string.Empty;
						enumEDSExitCode = EDSController.ImportEDSOneFile(filePath, (EnumEDSImportType)parent.Tag, ref newFileName, false);
						// Errors collected by the import are listed for every file, whether it
						// succeeded or not, and each row starts with the file name.
						this.ShowErrorMessageToList(EDSDataManager.Instance.ImportErrList, Path.GetFileName(filePath));

						// 登録成功
						if (enumEDSExitCode == EnumEDSExitCode.NOERROR)
						{
							// ファイル名
							if (string.IsNullOrEmpty(fileName))
							{
								// Only the name of the first successful import is kept; it is
								// passed to UpdateAdvTreeEDS after the loop.
								fileName = newFileName;
							}

							// The data is read back under the library type, where this import
							// stores files; its vendor, product, revision and icon fill the new
							// record.
							EDSDATA data = EDSDataManager.Instance.GetEDSData(newFileName, EnumEDSImportType.WindLDRRegistered);
							this.edsAppInfoManager.AddAppInfo(newFileName, new EDSAppInfo(data.VendName, data.VendCode, data.ProdName, data.Revision, data.IconContents));

                            // EDSファイル情報を保存
							if (!this.edsAppInfoManager.SaveXML())
							{
								EtherNetIPManager.Instance.ActAddErrorLog("Failed to write the Info file(EDSFileManagerInfo.xml).", string.Empty);
							}

                            // ファイル削除情報も削除 
							this.edsDelInfoManager.RemoveAppInfo(newFileName);

							if (!this.edsDelInfoManager.SaveXML())
							{
								EtherNetIPManager.Instance.ActAddErrorLog("Failed to write the Info file(EDSDelInfo.xml).", string.Empty);
							}

						}
						else
						{
							// Each failure code gets its own message box. ERROR_VENDCODE shows
							// none, which leaves only the rows already listed from ImportErrList.
							if (enumEDSExitCode == EnumEDSExitCode.ERROR_NO_CONNECTION)
							{
								string message = Path.GetFileName(filePath) + Environment.NewLine + EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_IMPORT_ERROR_0", "There is no EtherNet/IP setting in the selected project file.");
								MessageBox.Show(message, EtherNetIPManager.Instance.FuncGlobalGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							else if (enumEDSExitCode == EnumEDSExitCode.ERROR_VENDCODE)
							{
							}
							else if (enumEDSExitCode == EnumEDSExitCode.ILLEGALFORMAT)
							{
								string message = Path.GetFileName(filePath) + Environment.NewLine + EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_EDS_MESSAGE_12", "Illegal EDS file. Cannot be imported.");
								MessageBox.Show(message, EtherNetIPManager.Instance.FuncGlobalGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							else
							{
								// Any other code is thrown to the catch just below.
								throw new Exception("Unknown error");
							}
						}
					}
					catch (Exception exp)
					{
						// A failure in one file is logged and reported, and then the loop goes on
						// with the next file.
						EtherNetIPManager.Instance.ActAddErrorLog(exp.Message, exp.StackTrace);
						MessageBox.Show(EtherNetIPManager.Instance.FuncGetMLString("UNKNOWN_ERROR_0", "Unknown error occurs while opening the file. Contact TALVINIA for further assistance."), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}

				// The tree is rebuilt once, after all the files, with an empty name if none was
				// imported.
				this.UpdateAdvTreeEDS(fileName);

				// Completed is shown even when some files failed, because each file's errors were
				// caught inside the loop.
				MessageBox.Show(EtherNetIPManager.Instance.FuncGetMLString("IDS_COMPLETED", "Completed."), EtherNetIPManager.Instance.FuncGlobalGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception exp)
			{
				EtherNetIPManager.Instance.ActAddErrorLog(exp.Message, exp.StackTrace);
				MessageBox.Show(EtherNetIPManager.Instance.FuncGetMLString("UNKNOWN_ERROR_0", "Unknown error occurs while opening the file. Contact TALVINIA for further assistance."), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Appends one row per collected error to the check list and clears the list first only
		/// when bClearList is true. The name of each error's Data_Type is the key for a localized
		/// format string, with an empty default, and Data_Name is formatted into that string. A
		/// non-empty fileName is put in front of the text, followed by a space.
		/// </summary>
		private void ShowErrorMessageToList(List<ErrorInfoEDS> errList, string fileName, bool bClearList = false)
		{
			if (bClearList)
			{
				this.listViewCheckResult.Items.Clear();
			}

			// エラー部分の表示
			foreach (var item in errList)
			{
				string statusMessage = string.Format(EtherNetIPManager.Instance.FuncGetMLString(item.Data_Type.ToString(), string.Empty), item.Data_Name);

				if (!string.IsNullOrEmpty(fileName))
				{
					statusMessage = fileName + " " + statusMessage;
				}

				this.listViewCheckResult.Items.Add(statusMessage);
				// The row just added is the last one in the list, and it gets the same text as its
				// tooltip, so the full message shows on hover.
				this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].ToolTipText = statusMessage;
			}
		}

		/// <summary>
		/// エクスポートボタン押下
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントデータ</param>
		private void buttonItemEDSExport_Click(object sender, EventArgs e)
		{
			try
			{
				// 選択されているItemはあるか
				Node node = advTreeEDS.SelectedNode;

				if (node == null)
				{
					return;
				}

				// ファイル名を取得する
				Tuple<string, EnumEDSImportType> key = node.Tag as Tuple<string, EnumEDSImportType>;
				// Vendor and root nodes carry other tags, so export, open and add-target act only
				// on a file node and otherwise end without a message.
				if (key == null)
				{
					return;
				}

				string filePath = EDSController.GetEDSFileFullPath(key.Item1.ToString(), key.Item2);

				if (!File.Exists(filePath))
				{
					return;
				}

				using (SaveFileDialog sfd = new SaveFileDialog())
				{
					sfd.FileName = Path.GetFileName(filePath);
					// The save dialog starts in the user's documents folder, with the file's
					// current name filled in.
					sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
					sfd.Filter = EtherNetIPManager.Instance.OpenFileFilter;
					if (sfd.ShowDialog() == DialogResult.OK)
					{
						// Overwrite is true, so an existing target the user chose is replaced; by
						// default SaveFileDialog asks the user before that.
						File.Copy(filePath, sfd.FileName, true);
					}
				}
			}
			catch (Exception exp)
			{
				EtherNetIPManager.Instance.ActAddErrorLog(exp.Message, exp.StackTrace);
				MessageBox.Show(EtherNetIPManager.Instance.FuncGetMLString("UNKNOWN_ERROR_0", "Unknown error occurs while opening the file. Contact TALVINIA for further assistance."), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 開くボタン押下
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントデータ</param>
		private void buttonItemEDSOpen_Click(object sender, EventArgs e)
		{
			// 選択されているItemはあるか
			Node node = advTreeEDS.SelectedNode;

			if (node == null)
			{
				return;
			}

			// ファイル名を取得する
			Tuple<string, EnumEDSImportType> key = node.Tag as Tuple<string, EnumEDSImportType>;
			if (key == null)
			{
				return;
			}

			string filePath = EDSController.GetEDSFileFullPath(key.Item1.ToString(), key.Item2);

			// A file that is missing on disk also ends the command without a message.
			if (!File.Exists(filePath))
			{
				return;
			}

			// EDSファイルViewの表示
			using (EtherNetIPEDSView showDialog = new EtherNetIPEDSView(filePath))
			{
				// The viewer is modal and is disposed when it closes.
				showDialog.ShowDialog();
			}
		}

		/// <summary>
		/// 削除ボタン押下
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントデータ</param>
		private void buttonItemEDSDelete_Click(object sender, EventArgs e)
		{
			// File delete and vendor delete run the same routine. Which nodes are deleted depends
			// only on the selection, because TreeItemEDSDelete expands vendor nodes into their
			// files.
			this.TreeItemEDSDelete();
		}

		/// <summary>
		/// 資機器削除ボタン押下
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントデータ</param>
		private void buttonItemEDSVendorDelete_Click(object sender, EventArgs e)
		{
			// The vendor context menu differs from the file menu only in when its delete button is
			// enabled.
			TreeItemEDSDelete();
		}

		/// <summary>
		/// EDSファイルコンテクストオープン
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントデータ</param>
		private void contextMenuEDSImport_PopupOpen(object sender, PopupOpenEventArgs e)
		{
			// インポート
			this.buttonItemImport.Enabled = this.GetEDSImportState();
		}

		/// <summary>
		/// EDSファイル右コンテクストメニューオープン
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントデータ</param>
		private void contextMenuEDSFile_PopupOpen(object sender, PopupOpenEventArgs e)
		{
			// A target can be added only while the scan list and the connections across all its
			// entries are both below their maximums. Example: 3 entries holding 2, 4 and 1
			// connections give a total of 7, so the button is off if CONNECTION_LIST_MAX is 7 or
			// less.
			int scanCount = this.etherNetIPScanList.Count();

			// ターゲットに追加
			if (scanCount >= SCAN_LIST_MAX)
			{
				this.buttonItemEDSAddTarget.Enabled = false;
			}
			else
			{
				// スキャンリストが最大でない場合は接続先リストが最大か
				int total = 0;
				for (int i = 0; i < scanCount; i++)
				{
					total += this.etherNetIPScanList[i].ConList.Count;
				}

				if (total >= CONNECTION_LIST_MAX)
				{
					this.buttonItemEDSAddTarget.Enabled = false;
				}
				else
				{
					this.buttonItemEDSAddTarget.Enabled = true;
				}
			}

			// エクスポート
			this.buttonItemEDSExport.Enabled = true;

			// 開く
			this.buttonItemEDSOpen.Enabled = true;

			// Export, open and add-target act on SelectedNode alone, so they are turned off when
			// more than one node is selected.
			if (this.advTreeEDS.SelectedNodes.Count > 1)
			{
				this.buttonItemEDSExport.Enabled = false;
				this.buttonItemEDSOpen.Enabled = false;
				this.buttonItemEDSAddTarget.Enabled = false;
			}

			// 削除
			this.buttonItemEDSDelete.Enabled = true;

			// Delete is turned off as soon as one selected node fails the checks. A node with no
			// parent is the root. A file under the vendor node whose Tag equals the class's
			// vendor-code constant may be deleted only when its text starts with the fixed prefix
			// checked below.
			foreach (Node selectNode in this.advTreeEDS.SelectedNodes)
			{
				if (selectNode != null)
				{
					// デフォルトベンダー、EDS Zone上で削除ができないようにする。SX8R EDSのみ削除できる
					Node node = selectNode.Parent;
					if (node == null)
					{
						this.buttonItemEDSDelete.Enabled = false;
						break;
					}

					if (node.Tag.ToString() == TALVINIA_VENDOR_CODE && (!selectNode.Text.StartsWith("SX8R", StringComparison.Ordinal)))
					{
						this.buttonItemEDSDelete.Enabled = false;
						break;
					}
				}
			}
		}

		/// <summary>
		/// ベンダーインポートコンテクストオープン
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントデータ</param>
		private void contextMenuEDSVendor_PopupOpen(object sender, PopupOpenEventArgs e)
		{
			// 削除
			this.buttonItemEDSVendorDelete.Enabled = true;

			// 選択されているノード
			foreach (Node selectNode in this.advTreeEDS.SelectedNodes)
			{
				// デフォルトベンダー、EDS Zone上で削除ができないようにする
				if (selectNode != null)
				{
					// Vendor delete is off when any selected node is that vendor itself, has no
					// parent, or sits directly under that vendor.
					if (selectNode.Tag.ToString() == this.TALVINIA_VENDOR_CODE)
					{
						this.buttonItemEDSVendorDelete.Enabled = false;
						break;

					}
					else
					{
						Node node = selectNode.Parent;
						if (node == null)
						{
							this.buttonItemEDSVendorDelete.Enabled = false;
							break;
						}
						else
						{
							if (node.Tag.ToString() == this.TALVINIA_VENDOR_CODE)
							{
								this.buttonItemEDSVendorDelete.Enabled = false;
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// インポート可能か
		/// </summary>
		/// <returns>インポート可能か</returns>
		private bool GetEDSImportState()
		{
			// Uses the same count as the import handler, but with >=. With a maximum of 20, 20
			// files turn the import off. With 19 it stays on, and the handler then rejects any
			// choice of more than one file.
			if (this.advTreeEDS.Nodes[0] == null)
			{
				return false;
			}

            // 最大数以上は登録できないようにする
            int edsCount = 0;
            for (int i = 0; i < this.advTreeEDS.Nodes[0].Nodes.Count; i++)
            {
                edsCount += this.advTreeEDS.Nodes[0].Nodes[i].Nodes.Count;
            }
            if (edsCount >= this.ImportEDSFileMax)
            {
                return false;
            }
            return true;
		}

		/// <summary>
		/// EDSファイルインポートボタン押下
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントデータ</param>
		private void toolStripItemEDSImport_Click(object sender, EventArgs e)
		{
			try
			{
				// 選択ノードを取得する
				Node node = this.advTreeEthernetObj.SelectedNode;

				if (node == null)
				{
					return;
				}

				// Works on the object tree, not the EDS tree: it replaces the library copy of the
				// selected target's EDS file with the copy held in the project. Scan nodes carry
				// no EtherNetIP_TreeInfo tag, and targets without an EDS file name cannot be
				// replaced; in both cases this item disables itself.
				EtherNetIP_TreeInfo treeInfo = node.Tag as EtherNetIP_TreeInfo;

				if (treeInfo == null)
				{
					// スキャンの部分は、押下不可
					this.toolStripItemEDSImport.Enabled = false;
					return;
				}
				else
				{
					// dataNo is used directly as the index into etherNetIPScanList.
					if (string.IsNullOrEmpty(this.etherNetIPScanList[treeInfo.dataNo].EDSFileName))
					{
						// EDSファイルが登録されていないものは入れ替えできない
						this.toolStripItemEDSImport.Enabled = false;
						return;
					}
				}

				// projectのファイルパス
				string projFileName = this.etherNetIPScanList[treeInfo.dataNo].EDSFileName;
				// projPath is built with the library type and appPath with the project type; the
				// file at the first path is replaced from the second.
				string projPath = EDSController.GetEDSFileFullPath(projFileName, WLRNV4CommonLibraries.EDS.EnumEDSImportType.WindLDRRegistered);
				string appPath = EDSController.GetEDSFileFullPath(projFileName, WLRNV4CommonLibraries.EDS.EnumEDSImportType.ProjectRegistered);

				// プロジェクトにファイルが存在していたら、上書き確認
				if (File.Exists(projPath))
				{
					// The question is asked only when a library copy exists; if there is none, the
					// project copy is imported without asking.
					string message = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_EDS_MESSAGE_10", "A file with the same file name exists. OK to overwrite?");
					if (DialogResult.No == MessageBox.Show(message, EtherNetIPManager.Instance.FuncGlobalGetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					{
						return;
					}
				}

				// EDSファイルの削除
				Tuple<string, WLRNV4CommonLibraries.EDS.EnumEDSImportType> key = new Tuple<string, WLRNV4CommonLibraries.EDS.EnumEDSImportType>(Path.GetFileName(projPath), EnumEDSImportType.WindLDRRegistered);
				// The in-memory library data is dropped whether or not the file exists, before the
				// file is deleted and the project copy is imported.
				EDSDataManager.Instance.DeleteEDSData(key);

				// プロジェクトのファイル削除
				if (File.Exists(projPath))
				{
					// エディタ設定ファイルの削除
					File.Delete(projPath);
					// EDSファイル情報から削除
					this.edsAppInfoManager.RemoveAppInfo(projFileName);
				}

				// プロジェクトにファイルをインポート
				string newFileName = string.Empty;
				// Imports the project copy into the EDS library. The last argument is true here but
				// false in the file import.
				EnumEDSExitCode enumEDSExitCode = EDSController.ImportEDSOneFile(appPath, EnumEDSImportType.WindLDRRegistered, ref newFileName, true);
				// Errors are listed without a file-name prefix and are added after any rows
				// already in the list, which is not cleared here.
				this.ShowErrorMessageToList(EDSDataManager.Instance.ImportErrList, string.Empty);

				// 登録失敗
				if (enumEDSExitCode != EnumEDSExitCode.NOERROR)
				{
					// Failure codes are handled as in the file import, but the messages carry no
					// file name; an unknown code goes to the catch at the end.
					if (enumEDSExitCode == EnumEDSExitCode.ERROR_NO_CONNECTION)
					{
						// このプロジェクトファイルには、EtherNet/IPの設定が存在しません。
						string message = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_IMPORT_ERROR_0", "There is no EtherNet/IP setting in the selected project file.");
						MessageBox.Show(message, EtherNetIPManager.Instance.FuncGlobalGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else if (enumEDSExitCode == EnumEDSExitCode.ERROR_VENDCODE)
					{
					}
					else if (enumEDSExitCode == EnumEDSExitCode.ILLEGALFORMAT)
					{
						// インポートできないEDSファイルの場合
						string message = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_EDS_MESSAGE_12", "Illegal EDS file. Cannot be imported.");
						MessageBox.Show(message, EtherNetIPManager.Instance.FuncGlobalGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else
					{
						throw new Exception("Unknown error");
					}
				}
				else
				{
					// プロジェクトに保存されているData情報を取得
					EDSDATA data = EDSDataManager.Instance.GetEDSData(newFileName, EnumEDSImportType.WindLDRRegistered);

					// EDSファイル情報を保存する
					this.edsAppInfoManager.AddAppInfo(newFileName, new EDSAppInfo(data.VendName, data.VendCode, data.ProdName, data.Revision, data.IconContents));

                    // EDSファイル情報を保存
					if (!this.edsAppInfoManager.SaveXML())
					{
						// A failed save is only logged. The import stays done, and the tree is
						// still rebuilt with the new name.
						EtherNetIPManager.Instance.ActAddErrorLog("Failed to write the Info file(EDSFileManagerInfo.xml).", string.Empty);
					}

                    // ファイル削除情報も削除 
					this.edsDelInfoManager.RemoveAppInfo(newFileName);

					if (!this.edsDelInfoManager.SaveXML())
					{
						EtherNetIPManager.Instance.ActAddErrorLog("Failed to write the Info file(EDSDelInfo.xml).", string.Empty);
					}

					// ツリーに表示
					this.UpdateAdvTreeEDS(newFileName);
				}
			}
			catch (Exception exp)
			{
				EtherNetIPManager.Instance.ActAddErrorLog(exp.Message, exp.StackTrace);
				MessageBox.Show(EtherNetIPManager.Instance.FuncGetMLString("UNKNOWN_ERROR_0", "Unknown error occurs while opening the file. Contact TALVINIA for further assistance."), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// ターゲット追加ボタン押下
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントデータ</param>
		private void buttonItemEDSAddTarget_Click(object sender, EventArgs e)
		{
			// 選択されているItemはあるか
			Node node = advTreeEDS.SelectedNode;

			if (node == null)
			{
				return;
			}

			// ファイル名を取得する
			Tuple<string, EnumEDSImportType> key = node.Tag as Tuple<string, EnumEDSImportType>;
			if (key == null)
			{
				return;
			}

			this.AddTagetFromEDS(key, node);
		}

		/// <summary>
		/// EDSファイルからターゲット追加
		/// </summary>
		/// <param name="key">ファイル名</param>
		/// <param name="item">選択Node</param>
		private void AddTagetFromEDS(Tuple<string, WLRNV4CommonLibraries.EDS.EnumEDSImportType> key, Node item)
		{
			// Before use, a library-type file must match its project copy, as checked by
			// CompareToEDSProjectAndApp; a mismatch stops the addition with an error. After that,
			// the file at projPath is copied to the project location and read into EDSDataManager
			// under the project type. The resulting data fills the target setting first and the
			// connection data second.
			if (key == null)
			{
				return;
			}

			// ファイル名を取得する
			string fileName = key.Item1;
			WLRNV4CommonLibraries.EDS.EnumEDSImportType fileType = key.Item2;
			// As elsewhere, projPath uses the library type and appPath the project type, and both
			// use the key's file name.
			string projPath = EDSController.GetEDSFileFullPath(fileName, WLRNV4CommonLibraries.EDS.EnumEDSImportType.WindLDRRegistered);
			string appPath = EDSController.GetEDSFileFullPath(fileName, WLRNV4CommonLibraries.EDS.EnumEDSImportType.ProjectRegistered);

			// プロジェクトとAppのEDSファイルの内容を比較する
			if (fileType == WLRNV4CommonLibraries.EDS.EnumEDSImportType.WindLDRRegistered && !EDSController.CompareToEDSProjectAndApp(fileName))
			{
				MessageBox.Show(EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_EDS_MESSAGE_11", "The contents of the file are different. Cannot be replaced."), EtherNetIPManager.Instance.FuncGlobalGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Appディレクトリにファイルをコピー
			EDSController.EDSFileCopy(projPath, EnumEDSImportType.ProjectRegistered, false, Path.GetFileName(projPath));

			// App dllに読み込む
			string retName = string.Empty;
			// Reading the project copy stores its data under the project type, which is the key
			// built just below.
			EDSDataManager.Instance.ReadEDSFile(appPath, ref retName, EnumEDSImportType.ProjectRegistered, true);

			// 転送先リストに読み込んだEDSファイルの情報を入れる
			Tuple<string, EnumEDSImportType> keyMade = new Tuple<string, EnumEDSImportType>(Path.GetFileName(projPath), EnumEDSImportType.ProjectRegistered);
			// The data is looked up under the project key just loaded, not under the library one.
			EDSDATA data = EDSDataManager.Instance.GetEDSData(keyMade);

			// 転送先（開始）の情報
			this.SetEDSDataToTargetSetting(data);

			// 情報データの追加
			this.SetEDSDataToConnection(data);
		}

		/// <summary>
		/// 万一リストからフォーカスが外れた場合はボタンを押せないようにする
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントデータ</param>
		private void advTreeEDS_Leave(object sender, EventArgs e)
		{
			// GetNewBtnState and GetDeleteBtnState decide from the object tree's current
			// selection, which can be null; this undoes the disabling done on enter.
			this.btnNew.Enabled = this.GetNewBtnState(this.advTreeEthernetObj.SelectedNode);
			this.btnDelete.Enabled = this.GetDeleteBtnState(this.advTreeEthernetObj.SelectedNode);
		}

		/// <summary>
		/// リストにフォーカスが行った場合はボタンを押せないようにする
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントデータ</param>
		private void advTreeEDS_Enter(object sender, EventArgs e)
		{
			// New and Delete stay off while the EDS tree has focus.
			this.btnNew.Enabled = false;
			this.btnDelete.Enabled = false;
		}

		/// <summary>
		/// ツリーノードの右クリック時の処理
		/// </summary>
		/// <param name="sender">対象オブジェクトなど</param>
		/// <param name="e">発生したイベント</param>
		private void advTreeEDS_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				Node node = this.advTreeEDS.MouseOverNode;

				// The import menu opens only for a right-click on empty space: either no node is
				// under the mouse, or MouseOverNode is set but not under it. A right-click over a
				// node gets no menu from this handler.
				if (node == null || (node != null && !node.IsMouseOver))
				{
					// The click arrives in tree coordinates, and Popup takes screen coordinates.
					Point pos = this.advTreeEDS.PointToScreen(new Point(e.X, e.Y));
					this.contextMenuEDSImport.Popup(pos.X, pos.Y);
				}
			}
		}

		/// <summary>
		/// EDSファイル/資機器削除の共通項目
		/// </summary>
		private void TreeItemEDSDelete()
		{
			string message;
			try
			{
				// One confirmation covers every selected node.
				message = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_EDS_MESSAGE_13", "The selected EDS File will be deleted. OK to continue?");
				if (DialogResult.No == MessageBox.Show(message, EtherNetIPManager.Instance.FuncGlobalGetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					return;
				}

				// The selection is copied to an array so the loop walks a fixed snapshot while the
				// children of each vendor or root node are added to the live selection.
				Node[] nodeArray = new Node[this.advTreeEDS.SelectedNodes.Count];
				this.advTreeEDS.SelectedNodes.CopyTo(nodeArray, 0);
				foreach (Node it in nodeArray)
				{
					// Nodes without a file tuple are vendor or root nodes, and only their direct
					// children are added.
					if (it != null && !(it.Tag is Tuple<string, EnumEDSImportType>))
					{
						foreach (Node item in it.Nodes)
						{
							this.advTreeEDS.SelectedNodes.Add(item);
						}
					}
				}

				// This loop walks the enlarged selection, and the tuple check passes over any node
				// that is not a file.
				foreach (Node selectNode in this.advTreeEDS.SelectedNodes)
				{
					if (selectNode != null)
					{
						// ファイル名を取得する
						Tuple<string, EnumEDSImportType> key = selectNode.Tag as Tuple<string, EnumEDSImportType>;
						if (key != null)
						{
							// ファイルが使われているかチェック。使われていたら削除不可で通知
							if (key.Item2 == EnumEDSImportType.ProjectRegistered)
							{
								// A project-type file that any scan-list entry names as its
								// EDSFileName is kept, with one message for each such file, and
								// the rest of the selection goes on.
								string fileName = key.Item1.ToString();
								bool isUsed = false;
								for (int i = 0; i < this.etherNetIPScanList.Count; i++)
								{
									string targetFile = this.etherNetIPScanList[i].EDSFileName;
									if (fileName == targetFile)
									{
										message = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_EDS_MESSAGE_14", "Since it is used as a target, it cannot be deleted.");
										MessageBox.Show(message, EtherNetIPManager.Instance.FuncGlobalGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
										isUsed = true;
										break;
									}
								}

								if (isUsed)
								{
									continue;
								}
							}

							// ファイル名を作る
							string path = EDSController.GetEDSFileFullPath(key.Item1.ToString(), key.Item2);

							// The records change only when the file exists on disk, but the
							// in-memory data is dropped in either case at the end.
							if (File.Exists(path))
							{
								// EDSファイルの削除
								File.Delete(path);

								// 削除するEDSファイル情報の取得（ベンダー削除の時消えるので、事前に取得する）
								EDSAppInfo appInfo = this.edsAppInfoManager.GetEDSAppInfo(key.Item1.ToString());

								// EDSファイル名の削除は追加で行うので、自社のみベンダーのみ保存
								if (appInfo.VendCode == TALVINIA_VENDOR_CODE)
								{
									// Deleted files of that vendor are recorded under their
									// lower-cased name; files of other vendors are not recorded.
									this.edsDelInfoManager.AddAppInfo(key.Item1.ToLower(), appInfo);

									if (!this.edsDelInfoManager.SaveXML())
									{
										EtherNetIPManager.Instance.ActAddErrorLog("Failed to write the Info file(EDSDelInfo.xml).", string.Empty);
									}
								}

								// The record is removed only after it was read above, since the
								// deletion record copies it.
								this.edsAppInfoManager.RemoveAppInfo(key.Item1.ToString());

								if (!this.edsAppInfoManager.SaveXML())
								{
									EtherNetIPManager.Instance.ActAddErrorLog("Failed to write the Info file(EDSFileManagerInfo.xml).", string.Empty);
								}
							}

							//  EDSのデータの削除
							EDSDataManager.Instance.DeleteEDSData(key);
						}
					}
				}

				// ツリー表示をやり直す
				this.UpdateAdvTreeEDS(string.Empty);

				// After the rebuild, the first child of the root is selected if there is one.
				if (this.advTreeEDS.Nodes[0].Nodes.Count > 0)
				{
					// EDSファイルの先頭を表示させる
					this.advTreeEDS.SelectedNode = this.advTreeEDS.Nodes[0].Nodes[0];
				}
			}
			catch (Exception e)
			{
				// Any exception ends the whole deletion. Files already removed stay removed, and
				// the tree is not rebuilt if the failure comes before that step.
				EtherNetIPManager.Instance.ActAddErrorLog(e.Message, e.StackTrace);
				MessageBox.Show(EtherNetIPManager.Instance.FuncGetMLString("UNKNOWN_ERROR_0", "Unknown error occurs while opening the file. Contact TALVINIA for further assistance."), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
