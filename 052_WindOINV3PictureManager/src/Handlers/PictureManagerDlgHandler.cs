/*
 * Runs the picture manager dialog and the picture-name dialog: it lists the pictures of the
 * selected library in an owner-drawn virtual list view and lets the user import, rename, delete,
 * export, check and select them. Picture data lives in PictureManager.Default.PictureDataPool,
 * keyed by picture ID, while m_PictureBrowserCDC holds name lookups and per-library reference
 * lists that are published to PictureManager.Default.PictureBrowserCDC after imports, on selection
 * and on closing. Every import path fills an ImportPictureCDC batch through ProcessImportData,
 * passes it to PictureManager.Default.ImportImages, merges what remains with UpdateImportedData
 * and redraws with UpdatePictrueList. A single bitmap taken from the clipboard is first named in
 * the picture-name dialog, then saved as BMP, or as PNG when
 * GlobalFunctions.IsImportFromWebPageEditor is set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using WindOINV3.Common;
using WindOINV3.Common.Enums;
using WindOINV3.Common.Factory;
using WindOINV3.ProjectDB;
using WindOINV3.GlobalLibrary;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.CDC;
using WindOINV3.Common.MultiOIType;
using System.IO;
using System.Runtime.InteropServices;
using WindLDR.Globals.Functions;
using Point = System.Drawing.Point;
using System.Text.RegularExpressions;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using WindOINV3.DialogManager;

using WindLDR.Globals.ResourceManagement;
using WindLDR.Serialization;


namespace WindOINV3.PictureManager.Handlers
{
    using Globals = WindLDR.Globals;
    /// <summary>
    /// Both constructors build the handler's own PictureBrowserCDC from the one given. Only the
    /// four-argument constructor calls Init, which shows the manager dialog modally. With the
    /// one-argument constructor PictureManagerDlg stays null, so the naming-dialog methods run
    /// without an owner window and ProcessImportData files pictures under the library name Pic_Lib.
    /// </summary>
    public class PictureManagerDlgHandler
    {
        /// <summary>
        /// Set by Init and also stored in PictureManager.Default.PictureManagerDlg. Several methods
        /// test it for null, because it is never set when the one-argument constructor is used.
        /// </summary>
        public PictureManagerDialog PictureManagerDlg;

        /// <summary>
        /// Working browser data: PicNameToPicture maps picture names to their PictureCDC,
        /// PictureLibCDCList holds one reference list per library in combo-box order, and
        /// LastSelectedBookName and SelectedPictureID drive which library and item start out
        /// selected.
        /// </summary>
        private PictureBrowserCDC m_PictureBrowserCDC;
        /// <summary>
        /// Constructor flag; btnSelect is enabled only when this is true and exactly one item is
        /// selected.
        /// </summary>
        private bool enableSelect;

        /// <summary>
        /// Created anew by each btnImport_Click; its customOpenFileDilaog supplies the dithering,
        /// color-conversion and from/to color settings read for every accepted file.
        /// </summary>
        private CustomOpenFileDlgHandler ofd;
        /// <summary>
        /// These four import options are copied into each PictureCDC by ProcessImportData, so a
        /// caller must set them from its own dialog before calling it. btnImport_Click and both
        /// save methods set them; lstPictureList_DragDrop uses whatever values were stored last.
        /// </summary>
        private bool m_importDithering;
        private bool m_importColorConversion;
        private Color m_clrFrom;
        private Color m_clrTo;
        /// <summary>
        /// Picture to select when the dialog is first shown; PictureManagerDlg_Shown finds it by
        /// name and then sets it to null so it applies only once.
        /// </summary>
        private PictureCDC defaultPictureCDC;
        /// <summary>
        /// When false, both delete buttons stay disabled whatever the selection.
        /// </summary>
        private bool deleteEnabled = true;

        private List<string> m_ImageName = new List<string>();
        private List<int> m_ImageID = new List<int>();
        /// <summary>
        /// Assigned as LargeImageList so the large-icon view lays items out around a 100 by 100
        /// image slot. This class adds no images to it; the thumbnails are painted by
        /// pictureManager_PictureList_DrawItem from the picture files.
        /// </summary>
        private ImageList m_ImagegList = new ImageList();

        /// <summary>
        /// Name typed in the picture-name dialog, stored after a save. btnOK_Click clears it as
        /// soon as it accepts a name, so it stays empty when that name is then not saved.
        /// </summary>
        private string currentPictureName = string.Empty;

        /// <summary>
        /// Starting color for the ColorDialog opened by btnFrom_Click. The first
        /// InitPictureNameSettingDailog overload loads it from the stored from-color, and each
        /// accepted ColorDialog choice replaces it.
        /// </summary>
        private Color pictureNameFromColor;


        /// <summary>
        /// Set by the overload that takes a flag; when true, btnOK_Click does not rebuild the
        /// manager's picture list after importing.
        /// </summary>
        private bool isPaste = false;
        /// <summary>
        /// Result of the last lstPictureList_DragEnter check. lstPictureList_DragDrop ignores the
        /// drop entirely while it is false, that is, when any dragged file had an extension that
        /// Helper.GetFileType maps to NONE.
        /// </summary>
        private bool validData = true;
        /// <summary>
        /// Rebuilt by btnWriteToMemoryCard_Click from every checked picture in the pool, across all
        /// libraries, and exposed through PicturePathList.
        /// </summary>
        List<string> picturePathList = new List<string>();
        /// <summary>
        /// Last folder chosen in btnExport_Click, read from and written to the current-user
        /// registry value OpenFolderDirlog under DefaultPathKey.
        /// </summary>
        private string defaultPathofExport = string.Empty;
        /// <summary>
        /// Backing store for the virtual-mode list view: entry i is what
        /// lstPictureList_RetrieveVirtualItem hands out for item i. VirtualListSize must always
        /// equal its Count, and every index-based lookup in this class relies on that.
        /// </summary>
        private List<ListViewItem> virtualListViewItems;
        #region Properties
        public string CurrentPictureName { get => currentPictureName; set => currentPictureName = value; }
        public List<string> PicturePathList { get => picturePathList; set => picturePathList = value; }
        /// <summary>
        /// Folder the web-page-editor import saves PNG files into. btnOK_Click appends the file
        /// name to it without adding a separator and takes its last segment after trimming
        /// backslashes, so the value must end with a backslash.
        /// </summary>
        string folderPathForWebPageImportFromSymbolFactory;
        public string FolderPathForWebPageImportFromSymbolFactory { get => folderPathForWebPageImportFromSymbolFactory; set => folderPathForWebPageImportFromSymbolFactory = value; }
        #endregion

        /// <summary>
        /// Opens the picture-name dialog for one image and returns only after the modal dialog
        /// closes; read GetDialogResult afterwards. The image is cloned into tempImage, and the
        /// caller's image is then disposed, directly for NMF input or by ResizeImage when the
        /// preview is built, so the caller must not use it after this call. For NMF input the
        /// preview shows nmfDisplayImage instead.
        /// </summary>
        public void InitPictureNameSettingDailog(Image image, bool isNMF = false, Image nmfDisplayImage = null)
        {
            isNMFimage = isNMF;
            // The clone is what gets saved later; it has to be taken before the original is
            // disposed a few lines below.
            tempImage = (Bitmap)image.Clone();
           
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PictureNameSettingsDialog;
            // The factory is told the dialog type first and then asked to create it; Init uses the
            // same two-step pattern for the manager dialog.
            m_PictureNameSettingDialog = (PictureNameSettingsDialog)DialogFactory.Default.CreateDialog();

            m_PictureNameSettingDialog.pBoxIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            // Linux-series targets get the IME disabled on the name box, so composed multibyte
            // input is not offered there; other targets leave IME behavior to the control.
            m_PictureNameSettingDialog.txtPictureName.ImeMode = CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() ? ImeMode.Disable : ImeMode.NoControl;
            if (isNMF)
            {
                image.Dispose();
                image = nmfDisplayImage;
            }
            // ResizeImage fits the picture into 100 by 100 keeping its aspect ratio and disposes
            // its argument, which for non-NMF input is the caller's image.
            m_PictureNameSettingDialog.pBoxIcon.Image = ResizeImage(image, new Size(100, 100));

            // The default name is written before SubscribePictureNameSettingDlgEvents runs, so
            // txtPictureName_TextChanged does not see it; the other overload subscribes first.
            setDefaultPictureName();
            Color clrTo = default(Color);
            Color clrFrom = default(Color);

            // Both colors come back by ref from the stored picture-manager configuration.
            ConfigurationDataBase.Default.GetPictureManagerToAndFromButtonColor(ref clrTo, ref clrFrom);

            pictureNameFromColor = clrFrom;
            // btnFrom keeps the from-color as its BackColor, and that BackColor is what the save
            // methods and the finally block of btnOK_Click read back.
            SetFromButtonImage(m_PictureNameSettingDialog.btnFrom, clrFrom);
            m_PictureNameSettingDialog.clrpkrTo.SelectedColor = clrTo;
            MultiLanguage.Default.UpdateStrings(m_PictureNameSettingDialog);
            SubscribePictureNameSettingDlgEvents();
            // The color controls are aligned with the checkbox's starting state here, since
            // chkColorConversion_CheckedChanged only runs when the state changes.
            EnableDisableControls(m_PictureNameSettingDialog.chkColorConversion.Checked);
            m_PictureNameSettingDialog.InitalDialogByNmfCopy(isNMF);
            // The web-page-editor import hides dithering and forces it off, so
            // SaveSymbolPictureAsPng reads false for the dithering option.
            if (GlobalFunctions.IsImportFromWebPageEditor)
            {   
                m_PictureNameSettingDialog.chkDithering.Visible = false;
                m_PictureNameSettingDialog.chkDithering.Checked = false;
            }
            // Modal: btnOK_Click does the saving while this call blocks. The owner is null when no
            // manager dialog exists.
            m_PictureNameSettingDialog.ShowDialog(PictureManagerDlg);
        }

        private PictureNameSettingsDialog m_PictureNameSettingDialog;

        /// <summary>
        /// Returns the result field, which starts as Cancel and is changed only by btnOK_Click and
        /// the save methods: OK after a new save or a PNG save, or the user's answer to the replace
        /// question. Nothing resets it between calls on the same handler.
        /// </summary>
        public DialogResult GetDialogResult()
        {
            return result;
        }
        /// <summary>
        /// Variant used when flag marks a paste: the image itself becomes tempImage without a
        /// clone, the preview shows it unscaled and centered, and after the modal dialog returns
        /// both references are disposed, so the handler takes ownership of image. The name is
        /// filled in after the events are subscribed, which lets txtPictureName_TextChanged enable
        /// OK and apply Linux formatting to it.
        /// </summary>
        public void InitPictureNameSettingDailog(Image image, bool flag, string picName, bool isNMF = false, Image nmfDisplayImage = null)
        {
            isNMFimage = isNMF;
            isPaste = flag;
            tempImage = image;
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PictureNameSettingsDialog;
            m_PictureNameSettingDialog = (PictureNameSettingsDialog)DialogFactory.Default.CreateDialog();
            m_PictureNameSettingDialog.pBoxIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            // Unlike the other overload the preview is not passed through ResizeImage, which would
            // dispose the very image that is about to be saved.
            m_PictureNameSettingDialog.pBoxIcon.Image = isNMF ? nmfDisplayImage : image;

            Color clrTo = default(Color);
            Color clrFrom = default(Color);
            ConfigurationDataBase.Default.GetPictureManagerToAndFromButtonColor(ref clrTo, ref clrFrom);
            SetFromButtonImage(m_PictureNameSettingDialog.btnFrom, clrFrom);
            m_PictureNameSettingDialog.clrpkrTo.SelectedColor = clrTo;
            MultiLanguage.Default.UpdateStrings(m_PictureNameSettingDialog);
            SubscribePictureNameSettingDlgEvents();
            EnableDisableControls(m_PictureNameSettingDialog.chkColorConversion.Checked);
            setDefaultPictureName();
            m_PictureNameSettingDialog.InitalDialogByNmfCopy(isNMF);
            m_PictureNameSettingDialog.ShowDialog(PictureManagerDlg);
            // Reached after the dialog has closed, whether or not a picture was saved.
            if (image != null)
            {
                image.Dispose();
            }
            if (tempImage != null)
            {
                tempImage.Dispose();
            }
        }

        /// <summary>
        /// Fills txtPictureName with the first free name Picture1, Picture2 and so on up to
        /// Picture65536; if every one is taken, the box keeps its text. For the web-page-editor
        /// import a name counts as taken when some file in the target folder ends with it plus
        /// .PNG, compared in upper case; otherwise it is taken when PicNameToPicture has it as a
        /// key.
        /// </summary>
        private void setDefaultPictureName()
        {
            if (GlobalFunctions.IsImportFromWebPageEditor)
            {
                for (int i = 1; i <= 65536; ++i)
                {
                    // The folder is listed again for each candidate number. Matching is by suffix:
                    // with XPicture1.png in the folder Picture1 counts as taken, while
                    // Picture11.png does not block Picture1.
                    string[] finds = Directory.GetFiles(folderPathForWebPageImportFromSymbolFactory);
                    if (finds.ToList().Find(str => str.ToUpperInvariant().EndsWith("Picture".ToUpperInvariant() + i + ".PNG")) == null)
                    {
                        m_PictureNameSettingDialog.txtPictureName.Text = "Picture" + i;
                        return;
                    }
                }
            }
            else
            {
                for (int i = 1; i <= 65536; ++i)
                {
                    // Example: with Picture1 and Picture2 as keys, the loop stops at i = 3 and
                    // proposes Picture3. The lookup follows the dictionary's own key comparer.
                    if (!m_PictureBrowserCDC.PicNameToPicture.ContainsKey("Picture" + i.ToString()))
                    {
                        m_PictureNameSettingDialog.txtPictureName.Text = "Picture" + i.ToString();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Has the shape of Image.GetThumbnailImageAbort and always returns false, meaning a
        /// thumbnail build is never aborted.
        /// </summary>
        public bool ThumbnailCallback()
        {
            return false;
        }

        /// <summary>
        /// Enables the from/to color controls of the picture-name dialog; the parameterless
        /// overload handles the manager dialog instead.
        /// </summary>
        private void EnableDisableControls(bool status)
        {
            m_PictureNameSettingDialog.lblFrom.Enabled = status;
            m_PictureNameSettingDialog.lblTo.Enabled = status;
            m_PictureNameSettingDialog.btnFrom.Enabled = status;
            m_PictureNameSettingDialog.clrpkrTo.Enabled = status;
        }

        /// <summary>
        /// Each InitPictureNameSettingDailog call creates a new dialog before subscribing, so
        /// handlers are attached once per dialog instance.
        /// </summary>
        private void SubscribePictureNameSettingDlgEvents()
        {
            m_PictureNameSettingDialog.chkColorConversion.CheckedChanged += new EventHandler(chkColorConversion_CheckedChanged);
            m_PictureNameSettingDialog.btnFrom.Click += new EventHandler(btnFrom_Click);
            m_PictureNameSettingDialog.btnOK.Click += new EventHandler(btnOK_Click);
            m_PictureNameSettingDialog.txtPictureName.TextChanged += txtPictureName_TextChanged;
        }
        void txtPictureName_TextChanged(object sender, System.EventArgs e)
        {
            // On Linux-series targets the handler detaches itself, lets FormatLinuxFileName rework
            // the text with the given character-class pattern, and reattaches; the detach keeps
            // any Text change made by the helper from re-entering this handler recursively.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
            {
                (sender as TextBox).TextChanged -= txtPictureName_TextChanged;
                CDC.Helper.FormatLinuxFileName(sender as TextBox, "[\"-$]|[&-*]|[/]|[:-<]|[>-?]|[\\x5C]|[`]|[|]|[~]");
                (sender as TextBox).TextChanged += txtPictureName_TextChanged;
            }

            // OK is enabled only for a non-empty name: clearing the box disables it, and typing
            // one character enables it again.
            if (((TextBoxX)sender).Text.Length > 0)
            {
                m_PictureNameSettingDialog.btnOK.Enabled = true;
            }
            else
            {
                m_PictureNameSettingDialog.btnOK.Enabled = false;
            }
        }

        private DialogResult result = DialogResult.Cancel;
        /// <summary>
        /// Chooses the .NMF target path in btnOK_Click. It is reset to false when an import ends
        /// without adding the picture, so the final ValidImage lookup only runs for a picture that
        /// was put in the batch.
        /// </summary>
        private bool isNMFimage = false;
        /// <summary>
        /// The bitmap being named. The first overload owns a clone, the paste overload the caller's
        /// image; both save methods dispose it after writing the file.
        /// </summary>
        private Image tempImage;
        /// <summary>
        /// Turns the typed name into a target path, validates it and saves tempImage. The path is
        /// TemporaryFolderPath\LIB\name.NMF for NMF input, the web folder plus name.png for the
        /// web-page-editor import, and TemporaryFolderPath\LIB\name.BMP otherwise; for example C:\T
        /// and Logo give C:\T\LIB\Logo.BMP. Validation failures show a message and leave the dialog
        /// open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {

            try
            {
                List<string> missingPictureList;
                ImportPictureCDC importPictureCDC = new ImportPictureCDC();

                string itemPath = string.Empty;
                if (isNMFimage)
                {
                    itemPath = PictureManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "LIB" + Path.DirectorySeparatorChar + m_PictureNameSettingDialog.txtPictureName.Text + ".NMF";
                }
                else
                {
                    if (GlobalFunctions.IsImportFromWebPageEditor)
                    {
                        itemPath = folderPathForWebPageImportFromSymbolFactory + m_PictureNameSettingDialog.txtPictureName.Text + ".png";
                    }
                    else
                    {
                        itemPath = PictureManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "LIB" + Path.DirectorySeparatorChar + m_PictureNameSettingDialog.txtPictureName.Text + ".BMP";
                    }
                }
                // The pool size is taken before any change and compared against the 65535 picture
                // limit further down.
                int lstCount = PictureManager.Default.PictureDataPool.Count();
                // A name rejected by PictureManager.Default.ValidateFileName gets the
                // cannot-start-with message and the dialog stays open for another try.
                if (!PictureManager.Default.ValidateFileName(m_PictureNameSettingDialog.txtPictureName.Text))
                {
                    MessageBox.Show(PictureManagerDlg, XMLResourceManager.Default.GetMLString("WNV_PM_NAME_CANNOT_START_WITH_50"),
                        XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                int validNameInt = 0;
                // Regular imports validate against the temporary LIB folder, web imports against
                // the folder of the PNG path; both pass the file name with its extension.
                if (!GlobalFunctions.IsImportFromWebPageEditor)
                {
                    validNameInt = PictureManager.Default.ValidatePictureName(PictureManager.Default.TemporaryFolderPath +
                           Path.DirectorySeparatorChar + "LIB", Path.GetFileName(itemPath));
                }
                else
                {
                    validNameInt = PictureManager.Default.ValidatePictureName(Path.GetDirectoryName(itemPath), Path.GetFileName(itemPath));
                }


                // 1 accepts the name; 2, 3 and 4 are answered below with the too-long,
                // cannot-contain and two-periods messages, and any other value does nothing.
                if (validNameInt == 1)
                {
                    // Cleared first, so it stays empty if the picture is not saved after all.
                    currentPictureName = string.Empty;
                    if(GlobalFunctions.IsImportFromWebPageEditor)
                    {
                        missingPictureList = new List<string>();
                        // The last folder segment picks the list handed to the name check:
                        // C:\Site\lamp\ trims to C:\Site\lamp and yields lamp. A folder other than
                        // image, lamp or switch leaves the list empty.
                        string currentPath = folderPathForWebPageImportFromSymbolFactory.TrimEnd('\\');
                        var folderName = currentPath.Substring(currentPath.LastIndexOf('\\') + 1, currentPath.Length - currentPath.LastIndexOf('\\') - 1);
                        switch (folderName)
                        {
                            case "image":
                                missingPictureList = WindOINV4.WebPageEditor.NV4WebPageEditor.InitFilesOfImage;
                                break;
                            case "lamp":
                                missingPictureList = WindOINV4.WebPageEditor.NV4WebPageEditor.InitFilesOfLamp;
                                break;
                            case "switch":
                                missingPictureList = WindOINV4.WebPageEditor.NV4WebPageEditor.InitFilesOfSwitch;
                                break;
                        }
                        // Nothing is saved and the dialog stays open when
                        // IsVaildFileNameForWebPageEditor rejects the path against that list.
                        if (WindOINV3.CDC.Helper.IsVaildFileNameForWebPageEditor(new[] { itemPath }, missingPictureList))
                        {
                            if (File.Exists(itemPath))
                            {
                                // An existing PNG is overwritten only after the user answers OK;
                                // Cancel leaves the dialog open.
                                if (DialogResult.OK == MessageBox.Show(m_PictureNameSettingDialog, string.Format(XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_QUESTION_ALREADY_A_FILE_EXITS_50"), Path.GetFileName(itemPath)), "WindO/I-NV4", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                                {                                    
                                    SaveSymbolPictureAsPng(itemPath, importPictureCDC);
                                }
                            }
                            else
                            {                                
                                SaveSymbolPictureAsPng(itemPath, importPictureCDC);
                            }
                        }
                    }
                    else
                    {

                        // At 65535 or more pictures the import is refused. Execution still
                        // continues below with an empty batch, so nothing is imported and the
                        // dialog is closed.
                        if (lstCount >= 65535)
                        {
                            string errMsg = XMLResourceManager.Default.GetMLString("WNV_PM_MAX_PIC_ERRMSG_50");
                            string title = XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50");
                            MessageBox.Show(m_PictureNameSettingDialog, errMsg, title, MessageBoxButtons.OK,
                                MessageBoxIcon.Stop);
                            isNMFimage = false;
                        }
                        else if (m_PictureBrowserCDC.PicNameToPicture.Keys.Contains(Path.GetFileNameWithoutExtension(itemPath)))
                        {
                            string errMsg = XMLResourceManager.Default.GetMLString("WNV_PM_REPLACE_PIC_ERRMSG_50");
                            errMsg = string.Format(errMsg, Path.GetFileNameWithoutExtension(itemPath));
							
							string title = XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50");
                            result = MessageBox.Show(m_PictureNameSettingDialog, errMsg, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (result == DialogResult.OK)
                            {
                                // Delete the existing picture file before saving
                                if (File.Exists(itemPath))
                                {
                                    File.Delete(itemPath);
                                }

                                // isAddNew false makes ProcessImportData start from the existing
                                // PictureCDC of that name instead of a fresh one.
                                SaveSymbolPictureAsBitmap(itemPath, ref importPictureCDC, false);
                            }
                            else
                            {
                                isNMFimage = false;
                            }
                        }
                        else
                        {
                            // A new name is always added and reported as OK.
                            SaveSymbolPictureAsBitmap(itemPath, ref importPictureCDC, true);
                            result = DialogResult.OK;
                        }
                        // The batch-level colors come from the dialog controls as they are at OK
                        // time.
                        importPictureCDC.ClrConvertFrom = m_PictureNameSettingDialog.btnFrom.BackColor;
                        importPictureCDC.ClrConvertTo = m_PictureNameSettingDialog.clrpkrTo.SelectedColor;
                        // ImportImages receives the batch by ref, so the count is checked again
                        // afterwards and only what is still in the batch is merged by
                        // UpdateImportedData.
                        if (importPictureCDC.PicNameToPicture.Count > 0)
                        {
                            PictureManager.Default.ImportImages(ref importPictureCDC, false, null);
                            if (importPictureCDC.PicNameToPicture.Count > 0)
                            {
                                UpdateImportedData(importPictureCDC);
                            }

                            // Paste flows skip the list rebuild, and so does the case where no
                            // manager dialog exists.
                            if (!isPaste)
                            {
                                if (PictureManagerDlg != null)
                                {
                                    // The list is rebuilt for the library currently selected in
                                    // cmbBooks.
                                    List<PictureCDC> lstOfPictureCDCList = GetBookData(PictureManagerDlg.cmbBooks.SelectedItem.ToString());
                                    UpdatePictrueList(lstOfPictureCDCList);
                                }
                            }
                        }
                        // The browser data is published even when nothing was imported.
                        PictureManager.Default.PictureBrowserCDC = m_PictureBrowserCDC;
                       
                        if (m_PictureNameSettingDialog != null)
                        {
                            // The naming dialog closes here for every regular outcome: added,
                            // replaced, replace cancelled and picture limit reached.
                            m_PictureNameSettingDialog.Close();
                        }

                        if (PictureManagerDlg != null)
                        {
                            EnableDisableControls();
                        }
                       
                        // The lookup by name would throw for an entry not in the batch; the
                        // earlier resets of isNMFimage on the cancel and limit paths keep it from
                        // running in those cases.
                        if (isNMFimage)
                        {
                            isNMFimage = false;
                            if (importPictureCDC.PicNameToPicture[Path.GetFileNameWithoutExtension(itemPath)].ValidImage)
                            {
                                PictureManager.Default.AddNMFImageToPictureMgr = true;
                            }
                        }
                    }    
                }
                else if (validNameInt == 2)
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PM_NAME_TOO_LONG_ERRMSG_50"),
                        XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else if (validNameInt == 3)
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PM_NAME_CANNOT_CONTAIN_ERRMSG_50"),
                        XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else if (validNameInt == 4)
                {
                    //Linux
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_LINUX_INVALID_TWO_PERIODS_50"),
                        XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                // Returning from inside try still runs the finally block, so the colors are stored
                // after validation failures too.
                return;
            }
            catch (Exception ex)
            {
                // Exceptions are shown to the user and logged; the dialog stays open.
                MessageBox.Show(ex.Message);

                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
            finally
            {
                // Persists the to-color from the picker and the from-color from btnFrom's
                // BackColor after success, failure or exception alike.
                ConfigurationDataBase.Default.SetPictureManagerToAndFromButtonColor(m_PictureNameSettingDialog.clrpkrTo.SelectedColor, m_PictureNameSettingDialog.btnFrom.BackColor);
            }
        }

        /// <summary>
        /// Web-page-editor save: creates the folder if needed, records the dialog's options, queues
        /// the picture as new, optionally turns the from-color transparent, writes tempImage as
        /// PNG, imports the batch, sets result to OK and closes the dialog. The batch entry is
        /// added as new even when an existing file was just overwritten.
        /// </summary>
        private void SaveSymbolPictureAsPng(string fileName, ImportPictureCDC importPictureCDC)
        {
            if (!Directory.Exists(folderPathForWebPageImportFromSymbolFactory))
            {
                Directory.CreateDirectory(folderPathForWebPageImportFromSymbolFactory);
            }

            m_importColorConversion = m_PictureNameSettingDialog.chkColorConversion.Checked;
            m_importDithering = m_PictureNameSettingDialog.chkDithering.Checked; 
            m_clrFrom = m_PictureNameSettingDialog.btnFrom.BackColor;
            m_clrTo = m_PictureNameSettingDialog.clrpkrTo.SelectedColor;
            // The options must be stored in the fields first, because ProcessImportData copies
            // them from there into the new PictureCDC.
            ProcessImportData(ref importPictureCDC, fileName, true);

            // IsTransparentColor is true only when color conversion is on and the to-color equals
            // PictureManagerConstants.BitmapTranspantColor. In that case the from-color pixels
            // become transparent in the bitmap itself, and IsColorExchangeChecked is cleared so
            // the entry no longer asks for a color exchange.
            if (importPictureCDC.PicNameToPicture[Path.GetFileNameWithoutExtension(fileName)].IsTransparentColor)
            {
                ((Bitmap)tempImage).MakeTransparent(m_clrFrom);
                importPictureCDC.PicNameToPicture[Path.GetFileNameWithoutExtension(fileName)].IsColorExchangeChecked = false;
            }
            
            // PNG keeps the alpha channel that MakeTransparent created.
            tempImage.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
            // tempImage is disposed right after writing; nothing later in this flow draws from it.
            tempImage.Dispose();
            currentPictureName = m_PictureNameSettingDialog.txtPictureName.Text;
            importPictureCDC.ClrConvertFrom = m_PictureNameSettingDialog.btnFrom.BackColor;
            importPictureCDC.ClrConvertTo = m_PictureNameSettingDialog.clrpkrTo.SelectedColor;
            PictureManager.Default.ImportImages(ref importPictureCDC, false, null);
            result = DialogResult.OK;
            if (m_PictureNameSettingDialog != null)
            {
                m_PictureNameSettingDialog.Close();
            }
        }

        /// <summary>
        /// Regular save: writes tempImage as BMP to fileName, disposes it, then records the
        /// dialog's options and queues the file in the batch, as new when isAddNew is true or as an
        /// update of the existing picture of that name otherwise.
        /// </summary>
        private void SaveSymbolPictureAsBitmap(string fileName, ref ImportPictureCDC importPictureCDC, bool isAddNew)
        {
            // The file is written before the entry is queued, because ProcessImportData stores
            // only fileName as the entry's PictureFilePath.
            tempImage.Save(fileName, System.Drawing.Imaging.ImageFormat.Bmp);

            if (tempImage != null)
            {
                tempImage.Dispose();
            }


            m_importColorConversion = m_PictureNameSettingDialog.chkColorConversion.Checked;
            m_importDithering = m_PictureNameSettingDialog.chkDithering.Checked; 
            m_clrFrom = m_PictureNameSettingDialog.btnFrom.BackColor;
            m_clrTo = m_PictureNameSettingDialog.clrpkrTo.SelectedColor;
            ProcessImportData(ref importPictureCDC, fileName, isAddNew);
            currentPictureName = m_PictureNameSettingDialog.txtPictureName.Text;
        }
        /// <summary>
        /// Shows the too-long message and returns false for a name of 260 characters or more; a
        /// 259-character name passes.
        /// </summary>
        private bool ValidateFileLength(string fileName)
        {
            if (fileName.Length >= 260)
            {
                string errMsg = XMLResourceManager.Default.GetMLString("WNV_PM_NAME_TOO_LONG_ERRMSG_50");
                string title = XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50");
                MessageBox.Show(m_PictureNameSettingDialog, errMsg, title, MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns false, after one message, at the first of these characters: backslash, slash, #,
        /// colon, *, ?, double quote, &lt;, &gt; or |. For example a#b fails at #, and an empty
        /// name passes.
        /// </summary>
        private bool ValidateFileName(string fileName)
        {
            foreach (char chr in fileName.ToCharArray())
            {
                if ('\\' == chr || '/' == chr || '#' == chr || ':' == chr
                        || '*' == chr || '?' == chr || '"' == chr || '<' == chr || '>' == chr
                        || '|' == chr)
                {
                    string errMsg = XMLResourceManager.Default.GetMLString("WNV_PM_NAME_CANNOT_CONTAIN_ERRMSG_50");
                    string title = XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50");
                    MessageBox.Show(m_PictureNameSettingDialog, errMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Opens a ColorDialog starting at pictureNameFromColor. On OK the button is repainted with
        /// the choice and the choice is remembered; Cancel changes nothing.
        /// </summary>
        private void btnFrom_Click(object sender, EventArgs e)
        {
            var colorDlg = new ColorDialog();
            colorDlg.Color = pictureNameFromColor;
            if (colorDlg.ShowDialog() == DialogResult.OK)
            {
                SetFromButtonImage((ButtonX)sender, colorDlg.Color);
                pictureNameFromColor = colorDlg.Color;
            }
        }

        /// <summary>
        /// Sets btn.BackColor to color, which is where the from-color is read back later, and gives
        /// the button an image of its own size filled with that color. The gradient runs from color
        /// to the same color, so the fill is solid. The button needs a nonzero width and height,
        /// since a Bitmap cannot be created with a zero dimension.
        /// </summary>
        private void SetFromButtonImage(ButtonX btn, Color color)
        {
            btn.BackColor = color;
            Bitmap bmp = new Bitmap(btn.Width, btn.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Rectangle bounds = new Rectangle(0, 0, bmp.Width, bmp.Height);

                using (System.Drawing.Drawing2D.LinearGradientBrush lgb =
                        new System.Drawing.Drawing2D.LinearGradientBrush(Rectangle.Round(bounds), color, color,
                        System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    g.FillRectangle(lgb, bounds);
                }
            }

            btn.Image = bmp;
        }

        /// <summary>
        /// Keeps the from/to controls enabled exactly while color conversion is checked.
        /// </summary>
        private void chkColorConversion_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableControls(((CheckBoxX)sender).Checked);
        }

        /// <summary>
        /// Init shows the manager dialog modally, so this constructor returns only after the user
        /// has closed it; the outcome is then in PictureManager.Default.PictureBrowserCDC and
        /// PicturePathList.
        /// </summary>
        public PictureManagerDlgHandler(PictureBrowserCDC pictureBrowserCDC, bool flag, bool enableDelete, PictureCDC defaultPictureCDC = null)
        {
            m_PictureBrowserCDC = new PictureBrowserCDC(pictureBrowserCDC);

            enableSelect = flag;
            deleteEnabled = enableDelete;
            this.defaultPictureCDC = defaultPictureCDC;

            Init();
        }

        /// <summary>
        /// Builds only the browser data; no dialog is created and PictureManagerDlg stays null.
        /// </summary>
        public PictureManagerDlgHandler(PictureBrowserCDC pictureBrowserCDC)
        {
            m_PictureBrowserCDC = new PictureBrowserCDC(pictureBrowserCDC);
        }

        /// <summary>
        /// Builds and shows the manager dialog. AddToComboList runs before SubscribeEvents, so
        /// selecting the initial library does not fire cmbBooks_SelectedIndexChanged;
        /// AddToComboList fills the list itself. virtualListViewItems must exist before that call,
        /// because SetLVItemAndInsert clears it.
        /// </summary>
        private void Init()
        {
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PictureManagerDialog;
            PictureManagerDlg = (PictureManagerDialog)DialogFactory.Default.CreateDialog();
            PictureManager.Default.PictureManagerDlg = PictureManagerDlg;

            // A 100 by 100, 24-bit list gives the large-icon layout the same slot size that the
            // owner-draw code and the checkbox hit test work with.
            m_ImagegList.ImageSize = new Size(100, 100);
            m_ImagegList.ColorDepth = ColorDepth.Depth24Bit;

            // In virtual mode items are not stored in the control; each one is fetched through
            // RetrieveVirtualItem from virtualListViewItems.
            PictureManagerDlg.lstPictureList.VirtualMode = true;
            PictureManagerDlg.lstPictureList.View = System.Windows.Forms.View.LargeIcon;
            PictureManagerDlg.lstPictureList.ShowItemToolTips = true;
            // OwnerDraw hands all painting to pictureManager_PictureList_DrawItem, which draws the
            // checkbox, thumbnail and label.
            PictureManagerDlg.lstPictureList.OwnerDraw = true;
            virtualListViewItems = new List<ListViewItem>();
            
            Size dlgsz = new Size(0, 0);
            Point dlgpos = new Point(0, 0);

            // When a saved position and size exist under PICTUREMANAGERDIALOGSTATE they are
            // applied with a manual start position; otherwise the form's default placement is
            // used. PictureManagerDlg_FormClosing stores them again.
            if (ConfigurationDataBase.Default.GetDialogPositionAndSize(out dlgpos, out dlgsz, "PICTUREMANAGERDIALOGSTATE",
                "NV4PREFERENCES.INI"))
            {
                PictureManagerDlg.StartPosition = FormStartPosition.Manual;
                PictureManagerDlg.Size = dlgsz;
                PictureManagerDlg.Location = dlgpos;
            }

            MultiLanguage.Default.UpdateStrings(PictureManagerDlg);
            AddToComboList();
            SetToolTipText();
            SubscribeEvents();
            EnableDisableControls();
            // Modal; control returns to the constructor after the dialog closes.
            PictureManagerDlg.ShowDialog();
        }
        /// <summary>
        /// Starts the external program named by GetSymbolFactoryPath and polls the clipboard on the
        /// calling thread until that program exits or puts an image on the clipboard. A captured
        /// image closes the program, clears the clipboard and opens the picture-name dialog for it.
        /// There is no delay between polls.
        /// </summary>
        public void ShowSymbolFactoryDialog()
        {
            // Marks this import as not coming from the file-dialog import, which sets the flag to
            // true.
            ConfigurationDataBase.Default.IsInvokeFromImport = false;
            bool isMonitor = true;
            int pid = 0;
            ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo();
            string[] fileName = ConfigurationDataBase.Default.GetSymbolFactoryPath();
            // GetSymbolFactoryPath returns path parts whose last element is the executable name.
            // Each earlier element is joined to the startup path and assigned in turn, so the
            // element just before the executable name decides the working directory.
            for (int i = 0; i < fileName.Count() - 1; i++)
            {
                start.WorkingDirectory = System.Windows.Forms.Application.StartupPath + Path.DirectorySeparatorChar + fileName[i];
            }
            start.FileName = fileName[fileName.Count() - 1];
            string argLIC = Path.AltDirectorySeparatorChar + "LIC=LICENSE_CODE_PLACEHOLDER";
            string argConfig = Path.AltDirectorySeparatorChar + "ConfigPath=\"" + LadderSerialiser.GetConfigPathForSymbolFactory() + "\"";
            string argDatFile = Path.AltDirectorySeparatorChar + "DatFilePath=\"" + LadderSerialiser.GetConfigPathForSymbolFactory() + "\"";
            // Three slash-prefixed switches separated by single spaces; ConfigPath and DatFilePath
            // receive the same value from GetConfigPathForSymbolFactory, quoted so a path with
            // spaces stays one argument.
            start.Arguments = argLIC +" " + argConfig + " " + argDatFile;
            start.WindowStyle = ProcessWindowStyle.Normal;
            Process proc = System.Diagnostics.Process.Start(start);
            while (isMonitor)
            {
                // Exit is checked first, so closing the program without copying an image ends the
                // wait.
                if (proc.HasExited) break;
                // GetClipboardOwner gives the window that owns the clipboard and
                // GetWindowThreadProcessId turns it into a process ID. This part runs outside the
                // try, so a failure in GetProcessById leaves the loop and reaches the caller's
                // exception handler.
                GetWindowThreadProcessId(GetClipboardOwner(), out pid);
                Process process = Process.GetProcessById(pid);
                try
                {
                    // An image counts only when the clipboard owner's main module path contains
                    // the started executable's file name, so images copied by other programs are
                    // ignored. Reading MainModule of another process can throw; that is logged and
                    // polling goes on.
                    if (System.Windows.Forms.Clipboard.ContainsImage() &&
                        process.MainModule.FileName.Contains(start.FileName))
                    {
                        // The clipboard image is copied into a new Bitmap before the clipboard is
                        // cleared, so the picture survives the Clear call below.
                        Image tempImage = (Bitmap)(new Bitmap(System.Windows.Forms.Clipboard.GetImage())).Clone();
                        // The program is closed and waited for before the naming dialog opens, and
                        // isMonitor is cleared so the loop ends once that dialog returns.
                        proc.CloseMainWindow();
                        proc.WaitForExit();
                        isMonitor = false;
                        System.Windows.Forms.Clipboard.Clear();
                        InitPictureNameSettingDailog(tempImage);
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                    ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
                }
            }
        }

        #region Private Methods

        /// <summary>
        /// Recomputes the manager dialog's enabled and visible states from the current selection,
        /// the pool and the check marks. Rename and Select need exactly one selected item, Select
        /// also needs enableSelect, and Export needs at least one. Delete Selected additionally
        /// needs deleteEnabled and an unused picture in the selected library; for example, two
        /// selected pictures in a library where every picture is referenced leave it disabled.
        /// </summary>
        private void EnableDisableControls()
        {
            // GetSelectedItems maps SelectedIndices onto virtualListViewItems, so it is valid only
            // while the backing list matches the control.
            List<ListViewItem> selectedItems = GetSelectedItems();
            PictureManagerDlg.lstPictureList.Enabled = PictureManagerDlg.lstPictureList.Items.Count > 0;
            PictureManagerDlg.btnSelect.Enabled = enableSelect && (selectedItems.Count == 1);
            if (selectedItems.Count == 1)
            {
                PictureManagerDlg.btnRename.Enabled = true;
            }
            else
            {
                PictureManagerDlg.btnRename.Enabled = false;
            }

            if (selectedItems.Count == 0)
            {
                PictureManagerDlg.btnDeleteSelectedPicture.Enabled = false;
                PictureManagerDlg.btnExport.Enabled = false;
            }
            else
            {
                PictureManagerDlg.btnDeleteSelectedPicture.Enabled = true;
                PictureManagerDlg.btnExport.Enabled = true;
            }
            // Delete Unused is judged against the whole pool for the empty case and against the
            // selected library through IsPictureAllInUsed otherwise.
            int pictureCount = PictureManager.Default.PictureDataPool.Count();

            if (deleteEnabled)
            {
                if (pictureCount == 0)
                {
                    PictureManagerDlg.btnDeleteUnusedPicture.Enabled = false;
                }
                else
                {
                    bool picAllUsed = IsPictureAllInUsed();
                    PictureManagerDlg.btnDeleteUnusedPicture.Enabled = !picAllUsed;
                    // Same as: enabled only when some picture is unused and at least one item is
                    // selected.
                    PictureManagerDlg.btnDeleteSelectedPicture.Enabled = (picAllUsed ? false : selectedItems.Count == 0 ? false : true);
                }
            }
            else
            {
                PictureManagerDlg.btnDeleteUnusedPicture.Enabled = false;
                PictureManagerDlg.btnDeleteSelectedPicture.Enabled = false;
            }


            // The HMIWOPSeries target gets no memory-card controls: checkboxes, both check
            // buttons, the write button and its label are hidden; every other target shows them.
            if (ConfigurationDataBase.Default.GetCurrentOIType() == eOIType.HMIWOPSeries)
            {
                PictureManagerDlg.lstPictureList.CheckBoxes = false;
                PictureManagerDlg.btnCheckAll.Visible = false;
                PictureManagerDlg.btnUnCheckAll.Visible = false;
                PictureManagerDlg.btnWriteToMemoryCard.Visible = false;
                PictureManagerDlg.labelX1.Visible = false;
            }
            else
            {
                PictureManagerDlg.lstPictureList.CheckBoxes = true;
                PictureManagerDlg.btnCheckAll.Visible = true;
                PictureManagerDlg.btnUnCheckAll.Visible = true;
                PictureManagerDlg.btnWriteToMemoryCard.Visible = true;
                PictureManagerDlg.labelX1.Visible = true;
                PictureManagerDlg.labelX1.Text = XMLResourceManager.Default.GetMLString("WNV_LABEL_FOR_COPY_MEMORY_PIC_MANAGER_50");
            }

            // Check All depends on the pool holding pictures for the selected library, not on the
            // list view's item count.
            if (GetBookData(PictureManagerDlg.cmbBooks.SelectedItem.ToString()).Count <= 0)
            {
                PictureManagerDlg.btnCheckAll.Enabled = false;
            }
            else
            {
                PictureManagerDlg.btnCheckAll.Enabled = true;
            }

            // Uncheck All and Write To Memory Card need at least one checked item among the
            // current library's list items.
            if (virtualListViewItems.Any(item => item.Checked == true))
            {
                PictureManagerDlg.btnUnCheckAll.Enabled = true;
                PictureManagerDlg.btnWriteToMemoryCard.Enabled = true;
            }
            else
            {
                PictureManagerDlg.btnUnCheckAll.Enabled = false;
                PictureManagerDlg.btnWriteToMemoryCard.Enabled = false;
            }
        }

        /// <summary>
        /// Returns false as soon as the selected library has a null reference slot or a reference
        /// with no entity references, and true otherwise, including for an empty library. The
        /// library list comes from PictureManager.Default.PictureBrowserCDC, while the name to
        /// match comes from this handler's LastSelectedBookName.
        /// </summary>
        private bool IsPictureAllInUsed()
        {
            bool picAllUsed = true;
            foreach (var picLibCDC in PictureManager.Default.PictureBrowserCDC.PictureLibCDCList)
            {
                if (m_PictureBrowserCDC.LastSelectedBookName.Equals(picLibCDC.LibraryName))
                {
                    foreach (var picReferneceCDC in picLibCDC.PictureReferneceCDCList)
                    {
                        if (picReferneceCDC == null || picReferneceCDC.EntityReferenceCDCList.Count <= 0)
                        {
                            picAllUsed = false;
                            // The break leaves only the inner loop; the answer is already false at
                            // that point.
                            break;
                        }
                    }
                }
            }

            return picAllUsed;
        }

        /// <summary>
        /// Adds every library name in PictureLibCDCList order, so combo index i matches
        /// PictureLibCDCList[i], which the check and delete code rely on. It then selects the last
        /// used library, or the first when that name is missing, and fills the list. At least one
        /// library must exist, since an empty combo cannot take SelectedIndex 0.
        /// </summary>
        public void AddToComboList()
        {
            int index = 0;
            if (m_PictureBrowserCDC.PictureLibCDCList.Count() > 0)
            {
                foreach (PictureLibraryDataCDC picLibCDC in m_PictureBrowserCDC.PictureLibCDCList)
                {
                    PictureManagerDlg.cmbBooks.Items.Add(picLibCDC.LibraryName);
                }
            }
            // IndexOf gives -1 when the last used library name is no longer present, for example
            // after it was renamed, and index 0 is used instead.
            index = PictureManagerDlg.cmbBooks.Items.IndexOf(m_PictureBrowserCDC.LastSelectedBookName);
            if (index < 0)
            {
                index = 0;
            }
            PictureManagerDlg.cmbBooks.SelectedIndex = index;
            m_PictureBrowserCDC.LastSelectedBookName = PictureManagerDlg.cmbBooks.SelectedItem.ToString();
            OnSelchangeComboLibname();
        }

        /// <summary>
        /// Rebuilds the list for the library now in the combo and remembers it as
        /// LastSelectedBookName, which IsPictureAllInUsed matches against.
        /// </summary>
        private void OnSelchangeComboLibname()
        {
            List<PictureCDC> bookData = GetBookData(PictureManagerDlg.cmbBooks.SelectedItem.ToString());
            UpdatePictrueList(bookData);
            m_PictureBrowserCDC.LastSelectedBookName = PictureManagerDlg.cmbBooks.SelectedItem.ToString();
        }

        /// <summary>
        /// Clears the control, reattaches the image list, rebuilds the virtual items and refreshes
        /// the button states; the selection is set while the items are built.
        /// </summary>
        private void UpdatePictrueList(List<PictureCDC> pictureList)
        {
            PictureManagerDlg.lstPictureList.Clear();
            PictureManagerDlg.lstPictureList.LargeImageList = m_ImagegList;
            SetLVItemAndInsert(pictureList);
            // Gives the list the input focus after the rebuild.
            PictureManagerDlg.lstPictureList.Select();

            PictureManagerDlg.lstPictureList.Enabled = PictureManagerDlg.lstPictureList.Items.Count > 0;
            EnableDisableControls();
        }

        /// <summary>
        /// Builds one ListViewItem per picture of the selected library, each with a tooltip showing
        /// width, height and size in KB, and publishes them as the virtual item list. The item
        /// whose picture ID equals SelectedPictureID is selected and focused; if none matches, the
        /// first item is. ImageIndex is the position in pictureList.
        /// </summary>
        private void SetLVItemAndInsert(List<PictureCDC> pictureList)
        {
            PictureManagerDlg.lstPictureList.Clear();
            virtualListViewItems.Clear();

            List<ListViewItem> lstListViewItems = new List<ListViewItem>();
            ListViewItem listViewItem;
            bool isSelectedFound = false;
            for (int i = 0; i < pictureList.Count; ++i)
            {
                if (pictureList[i].LibraryName.Equals(PictureManagerDlg.cmbBooks.SelectedItem.ToString()))
                {
                    listViewItem = new ListViewItem(string.Empty);
                    // DataSize in bytes divided by 1024 and shown with two decimals in the
                    // invariant culture: 1536 bytes gives 1.50.
                    double fileSize = (double)pictureList[i].DataSize / Convert.ToDouble(1024);
                    listViewItem.ToolTipText = String.Format(XMLResourceManager.Default.GetMLString("WNV_PM_DIMENSSION_AND_SIZE_POPUP_50"), pictureList[i].Width, pictureList[i].Height, fileSize.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
                    listViewItem.Text = pictureList[i].PictureName;
                    listViewItem.ImageIndex = i;
                    listViewItem.Checked = pictureList[i].ImageChecked;
                    // Only the first match is taken. The lookup requires every listed picture's
                    // name to be a key in PicNameToPicture.
                    if (!isSelectedFound && m_PictureBrowserCDC.SelectedPictureID == m_PictureBrowserCDC.PicNameToPicture[pictureList[i].PictureName].PictureID)
                    {
                        listViewItem.Selected = true;
                        listViewItem.Focused = true;
                        isSelectedFound = true;
                    }
                    lstListViewItems.Add(listViewItem);                    
                }                
            }
            if (lstListViewItems.Count > 0)
            {
                this.virtualListViewItems.AddRange(lstListViewItems.ToArray());
            }
            if (virtualListViewItems.Count > 0 && !isSelectedFound)
            {
                virtualListViewItems[0].Selected = true;
                virtualListViewItems[0].Focused = true;
            }

            // VirtualListSize is set only after the backing list is complete, because the control
            // requests items through RetrieveVirtualItem for indexes up to that size.
            PictureManagerDlg.lstPictureList.VirtualListSize = this.virtualListViewItems.Count;
            PictureManagerDlg.lstPictureList.Invalidate();
        }

        /// <summary>
        /// Exact, case-sensitive match on LibraryName, returned in the pool's enumeration order.
        /// </summary>
        private List<PictureCDC> GetBookData(string LibraryName)
        {
            return PictureManager.Default.PictureDataPool.Values.Where(pictureCDC => string.Equals(pictureCDC.LibraryName, LibraryName)).ToList();
        }

        private void SetToolTipText()
        {
            PictureManagerDlg.btnRename.Tooltip = XMLResourceManager.Default.GetMLString("WNV_PM_RENAME_TOOLTIP_TEXT_50");
            PictureManagerDlg.btnDeleteSelectedPicture.Tooltip = XMLResourceManager.Default.GetMLString("WNV_PM_DELETE_SELECTED_PIC_TOOLTIP_TEXT_50");
            PictureManagerDlg.btnDeleteUnusedPicture.Tooltip = XMLResourceManager.Default.GetMLString("WNV_PM_DELETE_UNUSED_PIC_TOOLTIP_TEXT_50");
            PictureManagerDlg.btnCheckAll.Tooltip = XMLResourceManager.Default.GetMLString("WNV_PM_CHECK_ALL_TOOLTIP_TEXT_50");
            PictureManagerDlg.btnUnCheckAll.Tooltip = XMLResourceManager.Default.GetMLString("WNV_PM_UNCHECK_ALL_TOOLTIP_TEXT_50");
            PictureManagerDlg.btnWriteToMemoryCard.Tooltip = XMLResourceManager.Default.GetMLString("WNV_PM_WRITE_TO_MEMORY_CARD_TOOLTIP_TEXT_50");
        }

        /// <summary>
        /// Called once from Init. Drag and drop is handled both on the list and on the form itself
        /// with the same handlers, and check marks are toggled by the MouseClick hit test instead
        /// of an ItemChecked handler.
        /// </summary>
        private void SubscribeEvents()
        {
            PictureManagerDlg.lstPictureList.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lstPictureList_RetrieveVirtualItem);
            PictureManagerDlg.lstPictureList.SelectedIndexChanged += new EventHandler(lstPictureList_SelectedIndexChanged);
            PictureManagerDlg.lstPictureList.KeyDown += new KeyEventHandler(lstPictureList_KeyDown);
            PictureManagerDlg.lstPictureList.DrawItem += pictureManager_PictureList_DrawItem;
            PictureManagerDlg.lstPictureList.KeyUp += new KeyEventHandler(lstPictureList_KeyUp);
            PictureManagerDlg.lstPictureList.AfterLabelEdit += new LabelEditEventHandler(lstPictureList_AfterLabelEdit);
            PictureManagerDlg.lstPictureList.DragEnter += new DragEventHandler(lstPictureList_DragEnter);
            PictureManagerDlg.lstPictureList.DragDrop += new DragEventHandler(lstPictureList_DragDrop);
            PictureManagerDlg.lstPictureList.MouseClick += new MouseEventHandler(lstPictureList_MouseClick);
            PictureManagerDlg.lstPictureList.MouseDoubleClick += new MouseEventHandler(lstPictureList_MouseDoubleClick);
            PictureManagerDlg.lstPictureList.MouseUp += new MouseEventHandler(lstPictureList_MouseUp);
            PictureManagerDlg.btnSelect.Click += new EventHandler(btnSelect_Click);
            PictureManagerDlg.btnConfigure.Click += new EventHandler(btnConfigure_Click);
            PictureManagerDlg.btnImport.Click += new EventHandler(btnImport_Click);
            PictureManagerDlg.btnSymbol.Click += new EventHandler(btnSymbol_Click);
            PictureManagerDlg.btnClose.Click += new EventHandler(btnClose_Click);
            PictureManagerDlg.cmbBooks.SelectedIndexChanged += new EventHandler(cmbBooks_SelectedIndexChanged);
            PictureManagerDlg.btnExport.Click += new EventHandler(btnExport_Click);
            PictureManagerDlg.btnDeleteSelectedPicture.Click += new EventHandler(btnDeleteSelectedPicture_Click);
            PictureManagerDlg.btnDeleteUnusedPicture.Click += new EventHandler(btnDeleteUnusedPicture_Click);
            PictureManagerDlg.btnRename.Click += new EventHandler(btnRename_Click);
            PictureManagerDlg.DragDrop += new DragEventHandler(lstPictureList_DragDrop);
            PictureManagerDlg.DragEnter += new DragEventHandler(lstPictureList_DragEnter);
            PictureManagerDlg.FormClosing += new FormClosingEventHandler(PictureManagerDlg_FormClosing);
            PictureManagerDlg.btnCheckAll.Click += btnCheckAll_Click;
            PictureManagerDlg.btnUnCheckAll.Click += btnUnCheckAll_Click;
            PictureManagerDlg.btnWriteToMemoryCard.Click += btnWriteToMemoryCard_Click;
            PictureManagerDlg.Shown += new EventHandler(PictureManagerDlg_Shown);
        }

        /// <summary>
        /// Applies the requested default picture once the dialog is visible: the automatic
        /// selection made while building the list is cleared, and the item named like
        /// defaultPictureCDC is selected, focused and scrolled into view. Without a default, the
        /// first item loses focus and nothing stays selected.
        /// </summary>
        private void PictureManagerDlg_Shown(object sender, EventArgs e)
        {
            try
            {
                PictureManagerDlg.lstPictureList.SelectedIndices.Clear();
                if (defaultPictureCDC != null)
                {
                    for (int i = 0; i < virtualListViewItems.Count; i++)
                    {
                        if (String.Equals(virtualListViewItems[i].Text,
                                    defaultPictureCDC.PictureName) == true)
                        {
                            // Items[i] on a virtual list fetches virtualListViewItems[i] through
                            // RetrieveVirtualItem.
                            PictureManagerDlg.lstPictureList.Items[i].Focused = true;
                            PictureManagerDlg.lstPictureList.SelectedIndices.Add(i);
                            PictureManagerDlg.lstPictureList.EnsureVisible(i);
                            break;
                        }
                    }
                }
                else if (PictureManagerDlg.lstPictureList.Items.Count > 0)
                {
                    PictureManagerDlg.lstPictureList.Items[0].Focused = false;
                }
                // Cleared so later Shown events do not reapply it.
                defaultPictureCDC = null;
            }
            catch (Exception ex)
            {
                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }

        /// <summary>
        /// Flips the check mark of the item under the pointer; the invalidated area repaints the
        /// owner-drawn checkbox.
        /// </summary>
        private void lstPictureList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                ListViewItem item = PictureManagerDlg.lstPictureList.GetItemAt(e.X, e.Y);
                if (item != null)
                {
                    PictureManagerDlg.lstPictureList.Invalidate(item.Bounds);
                    item.Checked = !item.Checked;
                }
            }
            catch (Exception ex)
            {
                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }

        }
        /// <summary>
        /// Because the list is owner-drawn, clicks on the checkbox are found by hit-testing a
        /// rectangle built from the item bounds, the glyph size, the label height and the 100 by
        /// 100 image slot. Example: item X 0 and width 140 with a 13-pixel glyph give an image X of
        /// 20 + 6 + 2 = 28 and a checkbox X of 14 + 6 + 2 = 22. A hit toggles the check, validates
        /// it and repaints the item.
        /// </summary>
        private void lstPictureList_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                ListViewItem item = PictureManagerDlg.lstPictureList.GetItemAt(e.X, e.Y);
                if (item != null)
                {
                    // The graphics object is needed only to measure the glyph and is disposed
                    // right away.
                    Graphics graphics = PictureManagerDlg.lstPictureList.CreateGraphics();
                    Size checkBoxSize = CheckBoxRenderer.GetGlyphSize(graphics,
                        item.Checked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
                    graphics.Dispose();
                    Rectangle strRectangle = item.GetBounds(ItemBoundsPortion.Label);
                    Size imageStyle = new Size(100, 100);
                    Rectangle controlRectangle = new Rectangle(item.Bounds.X + (item.Bounds.Width - imageStyle.Width) / 2 + checkBoxSize.Width / 2 + 2, item.Bounds.Y + (item.Bounds.Height - strRectangle.Height - imageStyle.Height) / 2 + 1, imageStyle.Width, imageStyle.Height);
                    Rectangle checkBoxRectangle = new Rectangle(item.Bounds.X + (controlRectangle.X - item.Bounds.X) / 2 + checkBoxSize.Width / 2 + 2, item.Bounds.Y + item.Bounds.Height / 2 - strRectangle.Height, checkBoxSize.Width, checkBoxSize.Height);

                    if (checkBoxRectangle.Contains(e.X, e.Y))
                    {
                        item.Checked = !item.Checked;
                        ItemCheckedEventArgs eventArg = new ItemCheckedEventArgs(item);
                        // The toggle happens first; ValidatePictureListItemChecked may then undo
                        // it for NMF pictures or unsuitable names.
                        ValidatePictureListItemChecked(sender, eventArg);
                        PictureManagerDlg.lstPictureList.Invalidate(item.Bounds);
                    }

                }
            }
            catch (Exception ex)
            {
                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }
        /// <summary>
        /// Refreshes the buttons when the mouse is released with Shift held, because
        /// lstPictureList_SelectedIndexChanged skips the refresh during a Shift range selection.
        /// </summary>
        private void lstPictureList_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    EnableDisableControls();
                }
            }

            catch (Exception ex)
            {
                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }
        /// <summary>
        /// Supplies item e.ItemIndex from the backing list; an out-of-range index is logged and
        /// leaves e.Item unset.
        /// </summary>
        private void lstPictureList_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                e.Item = virtualListViewItems[e.ItemIndex];
            }
            catch (Exception ex)
            {
                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }

        /// <summary>
        /// Collects the backing items for SelectedIndices in the order that collection enumerates
        /// them; selection is read from the control, not from the items' Selected flags.
        /// </summary>
        private List<ListViewItem> GetSelectedItems()
        {
            List<ListViewItem> selectedItems = new List<ListViewItem>();
            foreach (int indices in PictureManagerDlg.lstPictureList.SelectedIndices)
            {
                selectedItems.Add(virtualListViewItems[indices]);
            }
            return selectedItems;
        }

        /// <summary>
        /// Called after the caller has already set e.Item.Checked. A check is refused, and undone,
        /// for NMF pictures and for names with a non-ASCII character or more than 115 UTF-8 bytes.
        /// Otherwise ImageChecked is written to three places: the PicNameToPicture entry, the
        /// library reference at the item's list position and the pool entry by ID. Returns true and
        /// marks the project modified only when the new state stood.
        /// </summary>
        private bool ValidatePictureListItemChecked(object sender, ItemCheckedEventArgs e)
        {
            bool result = false;
            bool old = e.Item.Checked;
            int indexOfCheckedItem = virtualListViewItems.IndexOf(e.Item);
            if (e.Item.Checked)
            {
                // NMF pictures are refused with the NMF memory-card message.
                if (m_PictureBrowserCDC.PicNameToPicture[e.Item.Text].PictureFileType == ePictureFileType.E_NMF)
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_NMF_WRITE_TO_MEMORY_CARD_ERROR_MSG"), XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50"),
                         MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    e.Item.Checked = false;
                }
                else if (Regex.IsMatch(e.Item.Text, @"[^\u0000-\u007F]") || System.Text.Encoding.UTF8.GetByteCount(e.Item.Text) > 115)
                {
                    // Non-ASCII names are already refused, so the byte limit works out to 115
                    // characters: a 115-character ASCII name can be checked, a 116-character one
                    // cannot.
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PM_NAME_CANNOT_CONTAIN_MULTIBYTE_CHARS_ERRMSG"), XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50"),
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    e.Item.Checked = false;
                }
                else
                {
                    m_PictureBrowserCDC.PicNameToPicture[e.Item.Text].ImageChecked = true;
                    // The item's position in virtualListViewItems is used as the index into the
                    // selected library's reference list, so both lists must hold the same pictures
                    // in the same order; the combo index likewise selects the library.
                    m_PictureBrowserCDC.PictureLibCDCList[PictureManagerDlg.cmbBooks.SelectedIndex].PictureReferneceCDCList[indexOfCheckedItem].ImageChecked = true;
                    PictureManager.Default.PictureDataPool[(Int32)m_PictureBrowserCDC.PicNameToPicture[e.Item.Text].PictureID].ImageChecked = true;
                }
            }
            else
            {
                m_PictureBrowserCDC.PicNameToPicture[e.Item.Text].ImageChecked = false;
                m_PictureBrowserCDC.PictureLibCDCList[PictureManagerDlg.cmbBooks.SelectedIndex].PictureReferneceCDCList[indexOfCheckedItem].ImageChecked = false;
                PictureManager.Default.PictureDataPool[(Int32)m_PictureBrowserCDC.PicNameToPicture[e.Item.Text].PictureID].ImageChecked = false;
            }
            // old equals the current state only when no rule undid the check.
            if (old == e.Item.Checked)
            {
                // Refreshing here keeps Uncheck All and Write To Memory Card in step with the new
                // check state.
                EnableDisableControls();

                result = true;
                PictureManager.Default.IsModifiedForPictureDisplay = true;
                if (!PictureManager.Default.IsModified)
                {
                    PictureManager.Default.IsModified = true;
                }
            }

            return result;
        }
        #region Button Events

        /// <summary>
        /// Checks every non-NMF item of the current list, running each through
        /// ValidatePictureListItemChecked. NMF items are skipped without a message, while an
        /// unsuitable name still shows its message once per item.
        /// </summary>
        private void btnCheckAll_Click(object sender, System.EventArgs e)
        {
            try
            {               
                foreach (ListViewItem listViewItem in virtualListViewItems)
                {
                    if (this.m_PictureBrowserCDC.PicNameToPicture[listViewItem.Text].PictureFileType != ePictureFileType.E_NMF)
                    {
                        listViewItem.Checked = true;
                        ItemCheckedEventArgs eventArg = new ItemCheckedEventArgs(listViewItem);
                        ValidatePictureListItemChecked(sender, eventArg);
                    }
                
                }

                EnableDisableControls();
                PictureManagerDlg.lstPictureList.Invalidate();
            }
            catch (Exception ex)
            {
                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }

        /// <summary>
        /// Unchecks every item. The unchecked branch of ValidatePictureListItemChecked always keeps
        /// the state, so each item also marks the project modified.
        /// </summary>
        private void btnUnCheckAll_Click(object sender, System.EventArgs e)
        {
            try
            {               
                foreach (ListViewItem listViewItem in virtualListViewItems)
                {
                      listViewItem.Checked = false;
                      ItemCheckedEventArgs eventArg = new ItemCheckedEventArgs(listViewItem);
                      ValidatePictureListItemChecked(sender, eventArg);
                }

                EnableDisableControls();
                PictureManagerDlg.lstPictureList.Invalidate();
            }
            catch (Exception ex)
            {
                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }

        /// <summary>
        /// Gathers the file paths of every checked picture in the pool, from all libraries, lets
        /// the user choose a drive, and copies each file there under its own file name with
        /// overwriting. Two checked files with the same file name end as one, the later one in pool
        /// order winning. Cancel copies nothing.
        /// </summary>
        private void btnWriteToMemoryCard_Click(object sender, System.EventArgs e)
        {
            try
            {
                picturePathList.Clear();
                foreach (PictureCDC pictureCDC in PictureManager.Default.PictureDataPool.Values)
                {
                    if (pictureCDC.ImageChecked)
                    {
                        picturePathList.Add(pictureCDC.PictureFilePath);
                    }
                }
                ExportPicturesToMemoryCardDriveDialog selectPictureMemCard = new ExportPicturesToMemoryCardDriveDialog();
                if (selectPictureMemCard.ShowDialog() == DialogResult.OK)
                {
                    foreach (var srcfile in picturePathList)
                    {
                        string FileName = Path.GetFileName(srcfile);
                        // The destination is the chosen path plus the source's file name, so
                        // folder structure is not kept.
                        Helper.CopyFile(srcfile, selectPictureMemCard.SelectedPath + Path.DirectorySeparatorChar + FileName, true);
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }

        /// <summary>
        /// Records the selection and closes the dialog with OK. SelectedPictureID and
        /// SelectedPictureName are set only for exactly one selected item and reset to 0 and empty
        /// otherwise; the ID and name lists always receive every selected picture.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                List<ListViewItem> selectedItems = GetSelectedItems();
                m_PictureBrowserCDC.SelectedPicIDList.Clear();
                m_PictureBrowserCDC.SelectedPicNamesList.Clear();

                if (selectedItems.Count == 1)
                {
                    PictureCDC pictureCDC = m_PictureBrowserCDC.PicNameToPicture[selectedItems[0].Text];
                    m_PictureBrowserCDC.SelectedPictureID = pictureCDC.PictureID;
                    m_PictureBrowserCDC.SelectedPictureName = pictureCDC.PictureName;
                }
                else
                {
                    m_PictureBrowserCDC.SelectedPictureID = 0;
                    m_PictureBrowserCDC.SelectedPictureName = string.Empty;
                }

                foreach (ListViewItem selectedItem in selectedItems)
                {
                    PictureCDC pictureCDC = m_PictureBrowserCDC.PicNameToPicture[selectedItem.Text];
                    m_PictureBrowserCDC.SelectedPicIDList.Add(pictureCDC.PictureID);
                    m_PictureBrowserCDC.SelectedPicNamesList.Add(pictureCDC.PictureName);
                }

                m_PictureBrowserCDC.LastSelectedBookName = PictureManagerDlg.cmbBooks.SelectedItem.ToString();

                // Published before Close; PictureManagerDlg_FormClosing publishes the same object
                // again.
                PictureManager.Default.PictureBrowserCDC = m_PictureBrowserCDC;
                PictureManagerDlg.DialogResult = DialogResult.OK;
                PictureManagerDlg.Close();
            }
            catch (Exception ex)
            {
                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }

        /// <summary>
        /// Accepts a file drop as Copy only when every file has an extension Helper.GetFileType
        /// recognizes; one unsupported file rejects the whole drop. Data that is not a file drop
        /// leaves the effect untouched and validData true.
        /// </summary>
        private void lstPictureList_DragEnter(object sender, DragEventArgs e)
        {
            validData = true;
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    foreach (string item in (string[])e.Data.GetData(DataFormats.FileDrop, false))
                    {
                        if (Helper.GetFileType(Path.GetExtension(item)) == ePictureFileType.NONE)
                        {
                            validData = false;
                            break;
                        }
                    }
                    if (validData)
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Imports dropped files as one batch. The checks here are the picture limit, the Linux
        /// file-name rule and the replace question; the per-picture options are the fields as last
        /// stored, and the batch colors are the saved from/to colors. NMF files with text or
        /// fill-by-path content are confirmed first, and the loop stops at the limit, at an invalid
        /// Linux name or on Cancel.
        /// </summary>
        private void lstPictureList_DragDrop(object sender, DragEventArgs e)
        {
            if (validData)
            {

                ImportPictureCDC importPictureCDC = new ImportPictureCDC();
                int lstCount = PictureManager.Default.PictureDataPool.Count();
                // Two separate confirmation objects, one for replacements and one for NMF
                // warnings, so a YesToAll given to one does not answer the other.
                ConfirmationMessageBoxHandler messageBox = new ConfirmationMessageBoxHandler();
                List<string> nmfImageName = new List<string>();
                ConfirmationMessageBoxHandler invaildMessageBox = new ConfirmationMessageBoxHandler();
                // Turned off by YesToAll on the NMF warning; later matching NMF files are then
                // listed without asking.
                bool isLastImportContaining = true;
                try
                {
                    if (e.Data.GetDataPresent(DataFormats.FileDrop))
                    {
                        foreach (string filePath in (string[])e.Data.GetData(DataFormats.FileDrop, false))
                        {
                            if (Path.GetExtension(filePath).ToUpper() == ".NMF")
                            {
                                bool containText = false;
                                bool isChangeFillByPath = false;
                                PictureManager.Default.JudgeNMFContaininTextOrFillByPathMethod(filePath, out containText, out isChangeFillByPath);
                                // Only NMF files that contain text or change fill by path go into
                                // nmfImageName. YesToAll adds this one and later ones without
                                // asking, Yes adds just this one, No skips the file entirely and
                                // Cancel ends the loop.
                                if (containText | isChangeFillByPath)
                                {
                                    if (isLastImportContaining)
                                    {
                                        string invaildMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_NV3_Invalid_NMF_CONFIRM_MSG_TEXT_BY_NAME"), System.IO.Path.GetFileNameWithoutExtension(filePath));
                                        invaildMessageBox.ShowConformationWarningDialog(PictureManagerDlg, invaildMessage);
                                        if (invaildMessageBox.Result == ConfirmationDialogBoxResult.YesToAll)
                                        {
                                            nmfImageName.Add(System.IO.Path.GetFileName(filePath));
                                            isLastImportContaining = false;
                                        }
                                        else if (invaildMessageBox.Result == ConfirmationDialogBoxResult.Yes)
                                        {
                                            nmfImageName.Add(System.IO.Path.GetFileName(filePath));
                                        }
                                        else if (invaildMessageBox.Result == ConfirmationDialogBoxResult.No)
                                        {
                                            continue;
                                        }
                                        else if (invaildMessageBox.Result == ConfirmationDialogBoxResult.Cancel)
                                        {
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        nmfImageName.Add(System.IO.Path.GetFileName(filePath));
                                    }
                                }
                            }

                            // lstCount starts at the pool size and grows by one per processed
                            // file, so the limit also counts files earlier in the same drop.
                            // Example: with 65534 pictures the first dropped file is queued and
                            // the second stops the loop.
                            if (lstCount >= 65535)
                            {
                                string errMsg = XMLResourceManager.Default.GetMLString("WNV_PM_MAX_PIC_ERRMSG_50");
                                string title = XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50");
                                MessageBox.Show(PictureManagerDlg, errMsg, title, MessageBoxButtons.OK,
                                    MessageBoxIcon.Stop);
                                break;
                            }
                            else if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() && Helper.IsInvalidLinuxFileName(System.IO.Path.GetFileName(filePath), false))
                            {
                                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_LINUX_INVALID_FILENAME_50"), XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                break;
                            }
                            else if (m_PictureBrowserCDC.PicNameToPicture.Keys.Contains(System.IO.Path.GetFileNameWithoutExtension(filePath)))
                            {
                                // The same confirmation object serves all files: once it holds
                                // YesToAll, later duplicates are replaced without asking. No skips
                                // the file and Cancel ends the loop.
                                if (messageBox.Result != ConfirmationDialogBoxResult.YesToAll)
                                {
                                    string msg = XMLResourceManager.Default.GetMLString("WNV_PM_REPLACE_PIC_ERRMSG_50");
                                    msg = string.Format(msg, Path.GetFileNameWithoutExtension(filePath));
                                    messageBox.ShowConformationDialog(PictureManagerDlg, msg);
                                }

                                if (messageBox.Result == ConfirmationDialogBoxResult.YesToAll ||
                                    messageBox.Result == ConfirmationDialogBoxResult.Yes)
                                {
                                    // An existing name is queued as an update of its current
                                    // PictureCDC.
                                    ProcessImportData(ref importPictureCDC, filePath, false);
                                }
                                else if (messageBox.Result == ConfirmationDialogBoxResult.Cancel)
                                {
                                    break;
                                }

                            }
                            else
                            {
                                ProcessImportData(ref importPictureCDC, filePath, true);
                            }

                            // Counted for every file that reaches this point, including duplicates
                            // the user chose not to replace.
                            ++lstCount;
                        }

                        // The batch takes the from/to colors saved in the configuration.
                        System.Drawing.Color clrTo = default(System.Drawing.Color);
                        System.Drawing.Color clrFrom = default(System.Drawing.Color);

                        ConfigurationDataBase.Default.GetPictureManagerToAndFromButtonColor(ref clrTo, ref clrFrom);
                        importPictureCDC.ClrConvertFrom = clrFrom;
                        importPictureCDC.ClrConvertTo = clrTo;

                        if (importPictureCDC.PicNameToPicture.Count > 0)
                        {
                            // true and nmfImageName are passed here, while the naming-dialog path
                            // passes false and null.
                            PictureManager.Default.ImportImages(ref importPictureCDC, true, nmfImageName);
                            if (importPictureCDC.PicNameToPicture.Count > 0)
                            {
                                UpdateImportedData(importPictureCDC);
                            }
                            // The book data is read before ConvertImportNMFMethod runs and is then
                            // used to rebuild the list.
                            List<PictureCDC> bookData = GetBookData(PictureManagerDlg.cmbBooks.SelectedItem.ToString());
                            PictureManager.Default.ConvertImportNMFMethod(importPictureCDC, nmfImageName);
                            UpdatePictrueList(bookData);                           
                        }
                        PictureManager.Default.PictureBrowserCDC = m_PictureBrowserCDC;

                        EnableDisableControls();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
        }

        /// <summary>
        /// Starts label editing on the first selected item; lstPictureList_AfterLabelEdit validates
        /// the result.
        /// </summary>
        private void btnRename_Click(object sender, EventArgs e)
        {
            try
            {
                if (PictureManagerDlg.lstPictureList.SelectedIndices.Count > 0)
                {
                    ListViewItem selectedItem = GetSelectedItems()[0];
                    selectedItem.BeginEdit();
                }
            }
            catch (Exception ex)
            {
                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }

        /// <summary>
        /// Validates a new label and renames the picture. A null label, which the ListView reports
        /// when editing ends without a change, and an empty one cancel the edit. Checked pictures
        /// must also keep to the ASCII and 115-byte rule; then come ValidateFileName, the Linux
        /// rule, ValidatePictureName and a case-insensitive duplicate check. On success
        /// EditPictureInfo renames the file and rebuilds the list.
        /// </summary>
        private void lstPictureList_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            try
            {
                if (e.Label != null && e.Label != string.Empty)
                {
                    // The item's text is still the old name here, since the edit has not been
                    // committed.
                    string originalPicName = PictureManagerDlg.lstPictureList.Items[e.Item].Text;
                    // Looked up by exact name in the selected library; a missing reference makes
                    // the next line throw into the catch, which logs it.
                    PictureReferneceCDC pictureReferneceCDC = GetPictureReferenceCDCUsingPictureName(originalPicName, PictureManagerDlg.cmbBooks.SelectedIndex);
                    if (pictureReferneceCDC.ImageChecked)
                    {
                        if (System.Text.RegularExpressions.Regex.IsMatch(e.Label, @"[^\u0000-\u007F]") || System.Text.Encoding.UTF8.GetByteCount(e.Label) > 115)
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PM_NAME_CANNOT_CONTAIN_MULTIBYTE_CHARS_ERRMSG"), XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50"),
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            e.CancelEdit = true;
                            return;
                        }
                    }
                    if (!PictureManager.Default.ValidateFileName(e.Label))
                    {
                        MessageBox.Show(PictureManagerDlg, XMLResourceManager.Default.GetMLString("WNV_PM_NAME_CANNOT_START_WITH_50"),
                        XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        e.CancelEdit = true;
                        return;
                    }
                    //Linux
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() && Helper.IsInvalidLinuxFileName(e.Label, false))
                    {
                        MessageBox.Show(PictureManagerDlg, XMLResourceManager.Default.GetMLString("WNV_LINUX_INVALID_FILENAME_50"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        e.CancelEdit = true;
                        return;
                    }
                    // The name is checked in the picture's own folder with its old extension:
                    // C:\T\LIB\Logo.BMP renamed to Icon checks Icon.BMP in C:\T\LIB.
                    int validNameInt = PictureManager.Default.ValidatePictureName(Path.GetDirectoryName(pictureReferneceCDC.PictureFilePath), e.Label + Path.GetExtension(pictureReferneceCDC.PictureFilePath));

                    if (validNameInt == 1)
                    {
                        // Case-insensitive and including the picture itself, so renaming Logo to
                        // logo is refused as a duplicate.
                        if (IsPictureNameExist(m_PictureBrowserCDC.PicNameToPicture.Keys.ToList(), e.Label))
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PM_NAME_DUPLICATE_ERRMSG_50"),
                                XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            e.CancelEdit = true;
                        }
                        else
                        {
                            EditPictureInfo(PictureManagerDlg.lstPictureList.Items[e.Item].Text, e.Label);
                            // The renamed entry keeps its entity references, and they are copied
                            // into any other library entry with the same picture ID, so screens
                            // that use the picture keep their link after the rename.
                            CopyEntityReferenceCDCInfoForRenamedPicture(pictureReferneceCDC);
                            PictureManagerDlg.lstPictureList.EndUpdate();
                            PictureManagerDlg.lstPictureList.Invalidate(true);
                            // EditPictureInfo has already refreshed the buttons through
                            // UpdatePictrueList, so the final EnableDisableControls is skipped.
                            return;
                        }
                    }
                    else if (validNameInt == 2)
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PM_NAME_TOO_LONG_ERRMSG_50"),
                            XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Stop);

                        Helper.KeyDown(Keys.Escape);
                        e.CancelEdit = true;
                    }
                    else if (validNameInt == 3)
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PM_NAME_CANNOT_CONTAIN_ERRMSG_50"),
                            XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Stop);

                        Helper.KeyDown(Keys.Escape);
                        e.CancelEdit = true;
                    }
                }
                else
                {
                    e.CancelEdit = true;
                }

                EnableDisableControls();

            }
            catch (Exception ex)
            {
                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }

        /// <summary>
        /// Returns the first reference in the given library whose name equals picName exactly, or
        /// null. picLibIndex must be a valid index into PictureLibCDCList.
        /// </summary>
        public PictureReferneceCDC GetPictureReferenceCDCUsingPictureName(string picName, int picLibIndex)
        {
            PictureReferneceCDC pictureReferneceCDC = null;
            foreach (PictureReferneceCDC tempReferneceCDC in m_PictureBrowserCDC.PictureLibCDCList[picLibIndex].PictureReferneceCDCList)
            {
                if (picName == tempReferneceCDC.PictureName)
                {
                    return tempReferneceCDC;
                }
            }

            return pictureReferneceCDC;
        }

        /// <summary>
        /// Appends the given reference's entity references to every other reference with the same
        /// ID in its library. The given reference itself already holds them.
        /// </summary>
        private void CopyEntityReferenceCDCInfoForRenamedPicture(PictureReferneceCDC a_picRefCDC)
        {
            // Only the first library whose name matches is processed. References are appended
            // without checking for ones already present, so repeating the call duplicates them.
            foreach (var picLibCDC in m_PictureBrowserCDC.PictureLibCDCList)
            {
                if (a_picRefCDC.LibraryName.Equals(picLibCDC.LibraryName))
                {
                    foreach (var picReferneceCDC in picLibCDC.PictureReferneceCDCList)
                    {
                        if (a_picRefCDC.PictureID == picReferneceCDC.PictureID && picReferneceCDC != a_picRefCDC)
                        {
                            foreach (var entReferenceCDC in a_picRefCDC.EntityReferenceCDCList)
                            {
                                picReferneceCDC.EntityReferenceCDCList.Add(entReferenceCDC);
                            }
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// string.Compare with ignoreCase true compares in the current culture; the first match
        /// returns true.
        /// </summary>
        private bool IsPictureNameExist(List<string> pictureNames, string newPictureName)
        {
            foreach (string picName in pictureNames)
            {
                if (string.Compare(picName, newPictureName, true) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Renames a picture in memory and on disk; the old name must be a key in PicNameToPicture.
        /// The entry leaves the name map and the pool, gets the new name and a path in the same
        /// folder with the same extension, is written into its library reference and the name map
        /// by SetPictureInLibrary, and returns to the pool under the same ID. The file is then
        /// copied and the old one deleted, the list rebuilt and the project marked modified.
        /// </summary>
        public void EditPictureInfo(string oldPictureName, string newPictureName)
        {
            PictureCDC editedPictureCDC = null;
            if (m_PictureBrowserCDC.PicNameToPicture.ContainsKey(oldPictureName))
            {
                editedPictureCDC = m_PictureBrowserCDC.PicNameToPicture[oldPictureName];
                if (editedPictureCDC == null)
                {
                    editedPictureCDC = new PictureCDC();
                }
                m_PictureBrowserCDC.PicNameToPicture.Remove(oldPictureName);
                PictureManager.Default.PictureDataPool.Remove((Int32)editedPictureCDC.PictureID);
            }
            editedPictureCDC.PictureName = newPictureName;
            string picSourcePath = editedPictureCDC.PictureFilePath;

            // Example: C:\T\LIB\Logo.BMP renamed to Icon becomes C:\T\LIB\Icon.BMP.
            editedPictureCDC.PictureFilePath = Path.GetDirectoryName(editedPictureCDC.PictureFilePath)
                    + Path.DirectorySeparatorChar + newPictureName + Path.GetExtension(editedPictureCDC.PictureFilePath);
            SetPictureInLibrary(editedPictureCDC, oldPictureName);
            // The ID was removed from the pool above, so it is added back under the same key.
            PictureManager.Default.PictureDataPool.Add((Int32)editedPictureCDC.PictureID, editedPictureCDC);
            // Copy comes before delete: if CopyFile throws, DeletePicture is not reached and the
            // original file remains.
            Helper.CopyFile(picSourcePath, editedPictureCDC.PictureFilePath, true);

            DeletePicture(picSourcePath);
            UpdatePictrueList(GetBookData(PictureManagerDlg.cmbBooks.SelectedItem.ToString()));

            PictureManager.Default.IsModifiedForPictureDisplay = true;
            if (!PictureManager.Default.IsModified)
            {
                PictureManager.Default.IsModified = true;
            }
        }

        /// <summary>
        /// F2 starts renaming the first selected item. Shift with an arrow, Page Up (Prior), Page
        /// Down (Next), Home or End refreshes the buttons once the key is released, because
        /// selection changes during Shift skip the refresh. Every key is marked handled.
        /// </summary>
        private void lstPictureList_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F2)
                {
                    if (PictureManagerDlg.lstPictureList.SelectedIndices.Count > 0)
                    {
                        ListViewItem selectedItem = GetSelectedItems()[0];
                        selectedItem.BeginEdit();
                    }
                }
                else if (((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift && e.KeyCode == Keys.Up) ||
                    ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift && e.KeyCode == Keys.Down) ||
                    ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift && e.KeyCode == Keys.Left) ||
                    ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift && e.KeyCode == Keys.Right) ||
                    ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift && e.KeyCode == Keys.Next) ||
                    ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift && e.KeyCode == Keys.Prior) ||
                    ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift && e.KeyCode == Keys.Home) ||
                    ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift && e.KeyCode == Keys.End))
                {
                    EnableDisableControls();
                }

                e.Handled = true;
            }
            catch (Exception ex)
            {
                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }

        //Delete Unused Picture
        private void btnDeleteUnusedPicture_Click(object sender, EventArgs e)
        {
            // After confirmation, deletes every picture without entity references in every
            // library, not only the selected one: each is removed from the pool, from
            // BookNameToPictureIDMap and from the name map, its file is deleted once IsFileInUse
            // reports it free, and its slot is set to null. Each library list is then compacted
            // and the view rebuilt.
            try
            {
                if (DialogResult.OK ==
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PM_DELETE_UNUSED_PIC_ERRMSG_50"),
                    XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    int picLibCdcCount = m_PictureBrowserCDC.PictureLibCDCList.Count;
                    for (int i = 0; i < picLibCdcCount; ++i)
                    {
                        PictureLibraryDataCDC picLibCDCList = m_PictureBrowserCDC.PictureLibCDCList[i];
                        int picRefCDCListCount = picLibCDCList.PictureReferneceCDCList.Count;

                        for (int j = 0; j < picRefCDCListCount; ++j)
                        {
                            PictureReferneceCDC picReferneceCDC = picLibCDCList.PictureReferneceCDCList[j];
                            if (picReferneceCDC != null && picReferneceCDC.EntityReferenceCDCList.Count == 0)
                            {
                                PictureManager.Default.PictureDataPool.Remove((Int32)picReferneceCDC.PictureID);
                                PictureManager.Default.BookNameToPictureIDMap[picReferneceCDC.LibraryName].Remove((Int32)picReferneceCDC.PictureID);
                                m_PictureBrowserCDC.PicNameToPicture.Remove(picReferneceCDC.PictureName);
                                WNVHelperFunction.LastSelectedOffImageID = picReferneceCDC.PictureID;
                                WNVHelperFunction.LastSelectedOnImageID = picReferneceCDC.PictureID;
                                if (File.Exists(picReferneceCDC.PictureFilePath))
                                {
                                    while (PictureManager.Default.IsFileInUse(picReferneceCDC.PictureFilePath, true)) ;
                                    File.Delete(picReferneceCDC.PictureFilePath);
                                }
                                // Nulling instead of removing keeps the indexes j stable while the
                                // loop is still walking the list.
                                picLibCDCList.PictureReferneceCDCList[j] = null;
                            }
                        }

                        // Compaction keeps order: a list A, null, C becomes A, C.
                        PictureLibraryDataCDC tempPicLibCDCList = new PictureLibraryDataCDC();
                        tempPicLibCDCList.PictureReferneceCDCList.Clear();
                        for (int j = 0; j < picRefCDCListCount; ++j)
                        {
                            if (picLibCDCList.PictureReferneceCDCList[j] != null)
                            {
                                tempPicLibCDCList.PictureReferneceCDCList.Add(picLibCDCList.PictureReferneceCDCList[j]);
                            }
                        }
                        int tmpCount = tempPicLibCDCList.PictureReferneceCDCList.Count;
                        picLibCDCList.PictureReferneceCDCList.Clear();
                        for (int j = 0; j < tmpCount; ++j)
                        {
                            picLibCDCList.PictureReferneceCDCList.Insert(j, tempPicLibCDCList.PictureReferneceCDCList[j]);
                        }
                    }

                    UpdatePictrueList(GetBookData(PictureManagerDlg.cmbBooks.SelectedItem.ToString()));
                    PictureManager.Default.IsModifiedForPictureDisplay = true;
                    if (!PictureManager.Default.IsModified)
                    {
                        PictureManager.Default.IsModified = true;
                    }
                }

                EnableDisableControls();
            }
            catch (Exception ex)
            {
                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }

        //Delete Seleceted Picture

        private void btnDeleteSelectedPicture_Click(object sender, EventArgs e)
        {
            // Deletes selected pictures after confirmation, refusing any picture that
            // TryGetPictureReferenceCDC reports as referenced. One selection asks once; several
            // ask per picture until YesToAll, with No skipping a picture and Cancel stopping.
            // Deleted slots in the selected library are nulled and compacted, and the view is
            // rebuilt with surviving names reselected and the focus kept near its old position.
            try
            {
                List<ListViewItem> selectedItems = GetSelectedItems();
                bool msgFlag = true;
                bool isUsedPic = true;
                PictureLibraryDataCDC picLibCDCList = m_PictureBrowserCDC.PictureLibCDCList[PictureManagerDlg.cmbBooks.SelectedIndex];
                string msg = string.Empty;
                List<string> lastSelectedPicNAmes = selectedItems.Select(item => item.Text).ToList();
                // The focus index is saved before deletion, with 0 when nothing has focus.
                int lastFouceItemIndex = PictureManagerDlg.lstPictureList.FocusedItem!=null?PictureManagerDlg.lstPictureList.FocusedItem.Index:0;

                if (selectedItems.Count == 1)
                {
                    // Replace is applied to {0} rather than string.Format, so any other braces in
                    // the resource text are left as they are.
                    msg = XMLResourceManager.Default.GetMLString("WNV_PM_DELETE_SELECTED_PIC_ERRMSG_50").Replace("{0}", selectedItems[0].Text);
                    if (DialogResult.OK == MessageBox.Show(msg,
                         XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                    {
                        PictureReferneceCDC pictureReferneceCDC;
                        PictureCDC editedPictureCDC = m_PictureBrowserCDC.PicNameToPicture[selectedItems[0].Text];
                        if (PictureManager.Default.TryGetPictureReferenceCDC(editedPictureCDC.PictureID, out pictureReferneceCDC)
                            && pictureReferneceCDC.EntityReferenceCDCList.Count > 0)
                        {
                            MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_PM_PIC_BEING_USED_ERRMSG_50"), pictureReferneceCDC.PictureName),
                                XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            // A referenced picture returns before anything is removed.
                            return;
                        }

                        PictureManager.Default.PictureDataPool.Remove((Int32)editedPictureCDC.PictureID);
                        PictureManager.Default.BookNameToPictureIDMap[editedPictureCDC.LibraryName].Remove((Int32)editedPictureCDC.PictureID);
                        m_PictureBrowserCDC.PicNameToPicture.Remove(editedPictureCDC.PictureName);
                        WNVHelperFunction.LastSelectedOffImageID = editedPictureCDC.PictureID;
                        WNVHelperFunction.LastSelectedOnImageID = editedPictureCDC.PictureID;
                        if (File.Exists(pictureReferneceCDC.PictureFilePath))
                        {
                            int tryCount = 0;
                            // IsFileInUse is asked at most 500 times; File.Delete runs after that
                            // either way, and if it throws the catch logs it.
                            while (PictureManager.Default.IsFileInUse(pictureReferneceCDC.PictureFilePath, true))
                            {
                                ++tryCount;
                                if (tryCount >= 500)
                                {
                                    break;
                                }
                            }
                            File.Delete(pictureReferneceCDC.PictureFilePath);
                        }
                        int index = FindPictureIndex(picLibCDCList.PictureReferneceCDCList, editedPictureCDC.PictureName);
                        if (index != -1)
                        {
                            picLibCDCList.PictureReferneceCDCList[index] = null;
                        }
                        isUsedPic = false;
                    }
                }
                else if (selectedItems.Count > 1)
                {
                    ConfirmationMessageBoxHandler handler = new ConfirmationMessageBoxHandler();
                    foreach (ListViewItem item in selectedItems)
                    {
                        if (msgFlag)
                        {
                            msg = XMLResourceManager.Default.GetMLString("WNV_PM_DELETE_SELECTED_PIC_ERRMSG_50").Replace("{0}", item.Text);
                            handler.ShowConformationDialog(PictureManagerDlg, msg);
                            if (handler.Result == ConfirmationDialogBoxResult.YesToAll ||
                                handler.Result == ConfirmationDialogBoxResult.Yes)
                            {
                                PictureReferneceCDC pictureReferneceCDC;
                                PictureCDC editedPictureCDC = m_PictureBrowserCDC.PicNameToPicture[item.Text];
                                if (PictureManager.Default.TryGetPictureReferenceCDC(editedPictureCDC.PictureID, out pictureReferneceCDC)
                                    && pictureReferneceCDC.EntityReferenceCDCList.Count > 0)
                                {
                                    MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_PM_PIC_BEING_USED_ERRMSG_50"), pictureReferneceCDC.PictureName),
                                        XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    // A referenced picture ends the loop: pictures deleted before
                                    // it stay deleted and later ones are left untouched.
                                    break;
                                }

                                PictureManager.Default.PictureDataPool.Remove((Int32)editedPictureCDC.PictureID);
                                PictureManager.Default.BookNameToPictureIDMap[editedPictureCDC.LibraryName].Remove((Int32)editedPictureCDC.PictureID);
                                m_PictureBrowserCDC.PicNameToPicture.Remove(editedPictureCDC.PictureName);
                                WNVHelperFunction.LastSelectedOffImageID = editedPictureCDC.PictureID;
                                WNVHelperFunction.LastSelectedOnImageID = editedPictureCDC.PictureID;
                                DeletePicture(pictureReferneceCDC.PictureFilePath);
                                int index = FindPictureIndex(picLibCDCList.PictureReferneceCDCList, editedPictureCDC.PictureName);
                                if (index != -1)
                                {
                                    picLibCDCList.PictureReferneceCDCList[index] = null;
                                }

                                // YesToAll turns off prompting; later items go through the else
                                // branch, which deletes without asking.
                                if (handler.Result == ConfirmationDialogBoxResult.YesToAll)
                                {
                                    msgFlag = false;
                                }
                                isUsedPic = false;
                            }
                            else
                            {
                                if (handler.Result == ConfirmationDialogBoxResult.No)
                                {
                                    continue;
                                }
                                else if (handler.Result == ConfirmationDialogBoxResult.Cancel)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            PictureReferneceCDC pictureReferneceCDC;
                            PictureCDC editedPictureCDC = m_PictureBrowserCDC.PicNameToPicture[item.Text];
                            if (PictureManager.Default.TryGetPictureReferenceCDC(editedPictureCDC.PictureID, out pictureReferneceCDC)
                                && pictureReferneceCDC.EntityReferenceCDCList.Count > 0)
                            {
                                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_PM_PIC_BEING_USED_ERRMSG_50"), pictureReferneceCDC.PictureName),
                                    XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                break;
                            }
                            PictureManager.Default.PictureDataPool.Remove((Int32)editedPictureCDC.PictureID);
                            PictureManager.Default.BookNameToPictureIDMap[editedPictureCDC.LibraryName].Remove((Int32)editedPictureCDC.PictureID);
                            m_PictureBrowserCDC.PicNameToPicture.Remove(editedPictureCDC.PictureName);
                            WNVHelperFunction.LastSelectedOffImageID = editedPictureCDC.PictureID;
                            WNVHelperFunction.LastSelectedOnImageID = editedPictureCDC.PictureID;
                            DeletePicture(pictureReferneceCDC.PictureFilePath);
                            int index = FindPictureIndex(picLibCDCList.PictureReferneceCDCList, editedPictureCDC.PictureName);
                            if (index != -1)
                            {
                                picLibCDCList.PictureReferneceCDCList[index] = null;
                            }
                            isUsedPic = false;
                        }
                    }
                }
                PictureLibraryDataCDC tempPicLibCDCList = new PictureLibraryDataCDC();
                tempPicLibCDCList.PictureReferneceCDCList.Clear();
                for (int i = 0; i < picLibCDCList.PictureReferneceCDCList.Count; ++i)
                {
                    if (picLibCDCList.PictureReferneceCDCList[i] != null)
                    {
                        tempPicLibCDCList.PictureReferneceCDCList.Add(picLibCDCList.PictureReferneceCDCList[i]);
                    }
                }
                picLibCDCList.PictureReferneceCDCList.Clear();
                for (int i = 0; i < tempPicLibCDCList.PictureReferneceCDCList.Count; ++i)
                {
                    picLibCDCList.PictureReferneceCDCList.Add(tempPicLibCDCList.PictureReferneceCDCList[i]);
                }

                // isUsedPic false means at least one picture was deleted. The saved names include
                // the deleted ones; only names still in the list get selected again.
                if (!isUsedPic)
                {
                    UpdatePictrueList(GetBookData(PictureManagerDlg.cmbBooks.SelectedItem.ToString()));                 
                    SetItemsSelected(lastSelectedPicNAmes);
                }                
                if (PictureManagerDlg.lstPictureList.Items.Count > 0)
                {
                    // Focus returns to the old index if it is below the last index, otherwise to
                    // the last item: with 5 items left, an old focus of 7 becomes item 4.
                    if (lastFouceItemIndex < PictureManagerDlg.lstPictureList.Items.Count-1)
                    {
                        PictureManagerDlg.lstPictureList.Items[lastFouceItemIndex].EnsureVisible();
                        PictureManagerDlg.lstPictureList.Items[lastFouceItemIndex].Focused = true;
                    }                    
                    else
                    {
                        PictureManagerDlg.lstPictureList.Items[PictureManagerDlg.lstPictureList.Items.Count - 1].EnsureVisible();
                        PictureManagerDlg.lstPictureList.Items[PictureManagerDlg.lstPictureList.Items.Count - 1].Focused = true;
                    }
                    PictureManagerDlg.lstPictureList.RedrawItems(0, PictureManagerDlg.lstPictureList.Items.Count - 1, false);
                }
                PictureManager.Default.IsModifiedForPictureDisplay = true;
                if (!PictureManager.Default.IsModified)
                {
                    PictureManager.Default.IsModified = true;
                }
                selectedItems.Clear();
                EnableDisableControls();
            }
            catch (Exception ex)
            {
                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }

        /// <summary>
        /// Deletes the file once IsFileInUse reports it free, waiting as long as that takes; a
        /// missing file is left alone.
        /// </summary>
        private void DeletePicture(string pictureFilePath)
        {
            if (File.Exists(pictureFilePath))
            {
                while (PictureManager.Default.IsFileInUse(pictureFilePath, true)) ;
                File.Delete(pictureFilePath);
            }
        }

        /// <summary>
        /// Find the specific picture index in PictureReferenceCDCList with picture Name.
        /// </summary>
        private int FindPictureIndex(List<PictureReferneceCDC> picRefList, string pictureName)
        {
            // Null slots are skipped and names are compared exactly.
            for (int i = 0; i < picRefList.Count; ++i)
            {
                if (picRefList[i] != null && picRefList[i].PictureName == pictureName)
                {
                    return i;
                }
            }
            return -1;
        }

        //Export Selected Picture
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Copies the selected pictures' files to a folder the user picks. The starting folder
            // comes from the current-user registry value OpenFolderDirlog under DefaultPathKey,
            // created empty when absent, and the chosen folder is written back. An existing
            // destination file is overwritten only after Yes; No skips that picture.
            try
            {
                FolderBrowserDialog OpenFile = new FolderBrowserDialog();
                OpenFile.ShowNewFolderButton = true;
                //Select default path functionality
                string OpenFileSubKey = "DefaultPathKey";
                const string OFlDirKey = "OpenFolderDirlog";
                Microsoft.Win32.RegistryKey lclMachine = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(OpenFileSubKey);
                if ((lclMachine == null) || (lclMachine.GetValue(OFlDirKey) == null))
                {
                    //create subkey
                    lclMachine = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(OpenFileSubKey);
                    // First use creates the value empty, so the dialog opens at its own default
                    // folder.
                    lclMachine.SetValue(OFlDirKey, "");
                    lclMachine.Close();
                    Microsoft.Win32.Registry.CurrentUser.Close();
                }
                else
                {
                    defaultPathofExport = lclMachine.GetValue(OFlDirKey).ToString();
                    lclMachine.Close();
                    Microsoft.Win32.Registry.CurrentUser.Close();
                }
                // An empty stored value leaves the dialog at its default folder.
                if (!string.IsNullOrEmpty(defaultPathofExport))
                {
                    OpenFile.SelectedPath = defaultPathofExport;
                }

                if (OpenFile.ShowDialog() == DialogResult.OK)
                {
                    defaultPathofExport = OpenFile.SelectedPath;
                    // Opened writable; the key exists, because the branch above creates it when
                    // missing.
                    lclMachine = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(OpenFileSubKey, true);
                    lclMachine.SetValue(OFlDirKey, defaultPathofExport);
                    lclMachine.Close();
                    Microsoft.Win32.Registry.CurrentUser.Close();

                    foreach (ListViewItem item in GetSelectedItems())
                    {
                        string sourcePictureFilePath = m_PictureBrowserCDC.PicNameToPicture[item.Text].PictureFilePath;
                        string picName = Path.GetFileName(m_PictureBrowserCDC.PicNameToPicture[item.Text].PictureFilePath);
                        string destPath = OpenFile.SelectedPath + Path.DirectorySeparatorChar + picName;
                        if (File.Exists(destPath))
                        {
                            if (DialogResult.No == MessageBox.Show(destPath + XMLResourceManager.Default.GetMLString("WNV_FILE_EXIST_MESSAGE_50"), XMLResourceManager.Default.GetMLString("WNV_FILE_EXIST_CAPTION_50"),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                            {
                                continue;
                            }
                        }
                        Helper.CopyFile(sourcePictureFilePath, destPath, true);
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }

        private void lstPictureList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+A selects every item through SetItemsSelected, which refreshes the buttons
                // once.
                if (e.KeyData == (Keys.A | Keys.Control))
                {
                    List<string> lstOfItems = virtualListViewItems.Select(item => item.Text).ToList();
                    SetItemsSelected(lstOfItems);
                }
            }
            catch (Exception ex)
            {
                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }

        /// <summary>
        /// Selects every item whose name is in pictureNameList, all items with a listed name
        /// included. SelectedIndexChanged is detached meanwhile so the buttons refresh once at the
        /// end rather than per index; removal works with a new delegate because delegates compare
        /// equal by target and method.
        /// </summary>
        private void SetItemsSelected(List<string> pictureNameList)
        {
            PictureManagerDlg.lstPictureList.SelectedIndexChanged -= new EventHandler(lstPictureList_SelectedIndexChanged);
            PictureManagerDlg.lstPictureList.SelectedIndices.Clear();
            for (int i = 0; i < virtualListViewItems.Count; ++i)
            {
                if (pictureNameList.Contains(virtualListViewItems[i].Text))
                {
                    virtualListViewItems[i].Selected = true;
                    if (!PictureManagerDlg.lstPictureList.SelectedIndices.Contains(i))
                    {
                        PictureManagerDlg.lstPictureList.SelectedIndices.Add(i);
                    }
                }
            }
            EnableDisableControls();
            PictureManagerDlg.lstPictureList.SelectedIndexChanged += new EventHandler(lstPictureList_SelectedIndexChanged);
            PictureManagerDlg.lstPictureList.Invalidate();
        }

        /// <summary>
        /// Paints one item: the selection or back color, a thumbnail loaded from the picture file
        /// and fitted into a 100 by 100 slot by GetResizeImageRectangle, the centered label and the
        /// checkbox. The block of checkbox, 3-pixel gap and slot is centered in the item: width 140
        /// and a 13-pixel glyph give (140 - 100 - 13 - 3) / 2 = 12, so the checkbox starts 12
        /// pixels in and the slot at 28, plus the fitted image's offset.
        /// </summary>
        private void pictureManager_PictureList_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            try
            {
                if (e.Item.Selected)
                {
                    Office2007Renderer officeRenderer = ((ListViewEx)sender).GetRenderer() as Office2007Renderer;
                    // The Office2007Renderer selection color is used only when that renderer is
                    // active and defines one; otherwise a selected item gets no background fill
                    // here.
                    if (officeRenderer != null && !officeRenderer.ColorTable.ListViewEx.SelectionBackground.IsEmpty)
                    {
                        Pen m_selectionPen = new Pen(officeRenderer.ColorTable.ListViewEx.SelectionBackground.Start);
                        e.Graphics.FillRectangle(m_selectionPen.Brush, e.Bounds);
                    }
                }
                else
                {
                    Pen m_selectionPen = new Pen(e.Item.BackColor);
                    e.Graphics.FillRectangle(m_selectionPen.Brush, e.Bounds);
                }
                Size checkBoxSize = CheckBoxRenderer.GetGlyphSize(e.Graphics,
                    e.Item.Checked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
                int space = 3;
                Rectangle strRectangle = e.Item.GetBounds(ItemBoundsPortion.Label);
                Size imageStyle = new Size(100, 100);

                // The image is loaded from disk on every paint and disposed right after drawing.
                Image image = Helper.GetBitmap(m_PictureBrowserCDC.PicNameToPicture[e.Item.Text].PictureFilePath, 100, 100);

                Rectangle resizeImageRectangle = GetResizeImageRectangle(image, imageStyle);

                Rectangle controlRectangle = new Rectangle(e.Bounds.X + (e.Bounds.Width - imageStyle.Width - checkBoxSize.Width - space) / 2 + checkBoxSize.Width + space + resizeImageRectangle.X, e.Bounds.Y + (e.Bounds.Height - strRectangle.Height - imageStyle.Height) / 2 + 1 + resizeImageRectangle.Y, resizeImageRectangle.Width, resizeImageRectangle.Height);
                e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
                e.Graphics.DrawImage(image, controlRectangle, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
                image.Dispose();
                eTextFormat flags = (eTextFormat.WordBreak | eTextFormat.Top | eTextFormat.HorizontalCenter | eTextFormat.EndEllipsis | eTextFormat.NoClipping);

                // The label box is widened to the whole item and shifted left by half the added
                // width: an 80-pixel label in a 140-pixel item moves 30 pixels left.
                strRectangle.X = strRectangle.X - (e.Bounds.Width - strRectangle.Width) / 2;
                strRectangle.Width = e.Bounds.Width;
                TextDrawing.DrawString(e.Graphics, e.Item.Text, e.Item.Font, e.Item.ForeColor, strRectangle, flags);

                if (e.Item.Checked)
                {
                    // The checkbox X subtracts the fitted image's offset again, so the checkbox
                    // does not move with the image's aspect ratio.
                    CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(controlRectangle.X - checkBoxSize.Width - space - resizeImageRectangle.X, e.Bounds.Y + e.Bounds.Height / 2 - strRectangle.Height), CheckBoxState.CheckedNormal);
                }
                else
                {
                    CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(controlRectangle.X - checkBoxSize.Width - space - resizeImageRectangle.X, e.Bounds.Y + e.Bounds.Height / 2 - strRectangle.Height), CheckBoxState.UncheckedNormal);
                }

                if (e.Item.Focused)
                {
                    e.DrawFocusRectangle();
                }
            }
            catch (Exception ex)
            {
                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }

        /// <summary>
        /// Static helper that paints only an item's label, on the selection gradient or its back
        /// color; no list in this class is attached to it.
        /// </summary>
        public static void pictureList_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            eTextFormat flags = (eTextFormat.WordBreak | eTextFormat.Top | eTextFormat.HorizontalCenter | eTextFormat.EndEllipsis | eTextFormat.NoClipping);

            Rectangle outerRect = e.Item.GetBounds(ItemBoundsPortion.Label);
            outerRect.X = e.Bounds.X + 1;
            outerRect.Width = e.Bounds.Width - 2;
            // The height is set to the measured text, so the background covers just the text
            // block.
            Size textSize = DevComponents.DotNetBar.TextDrawing.MeasureString(e.Graphics, e.Item.Text, e.Item.Font, outerRect.Width, flags);
            outerRect.Height = textSize.Height;
            if ((e.State & ListViewItemStates.Selected) != 0)
            {
                Office2007Renderer officeRenderer = ((ListViewEx)sender).GetRenderer() as Office2007Renderer;
                if (officeRenderer != null && !officeRenderer.ColorTable.ListViewEx.SelectionBackground.IsEmpty)
                {
                    LinearGradientColorTable gct = officeRenderer.ColorTable.ListViewEx.SelectionBackground;
                    Rectangle innerRect = outerRect;
                    DisplayHelp.FillRectangle(e.Graphics, innerRect, gct.Start, gct.End, gct.GradientAngle);
                }
            }
            else
            {
                using (Brush b = new SolidBrush(e.Item.BackColor))
                    e.Graphics.FillRectangle(b, outerRect);
            }

            DevComponents.DotNetBar.TextDrawing.DrawString(e.Graphics, e.Item.Text, e.Item.Font, e.Item.ForeColor, outerRect, flags);
        }

        /// <summary>
        /// Skips the refresh while Shift is held, so a range selection is not recomputed per index;
        /// MouseUp and KeyUp refresh once the Shift selection ends.
        /// </summary>
        private void lstPictureList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) != Keys.Shift)
                {
                    EnableDisableControls();
                }
            }
            catch (Exception ex)
            {
                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }
        #endregion
        /// <summary>
        /// Rebuilds the list for the new library, then refreshes the buttons.
        /// </summary>
        private void cmbBooks_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                OnSelchangeComboLibname();
                EnableDisableControls();
            }
            catch (Exception ex)
            {
                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }

        /// <summary>
        /// Imports files chosen in the custom open dialog as one batch. Each file passes
        /// ValidateFileName (failure skips it), the Linux rule (failure ends the loop) and
        /// ValidatePictureName. Accepted files read their options from the dialog, respect the
        /// picture limit and are queued as new or, after confirmation, as replacements whose old
        /// file is deleted first. NMF files with text or fill-by-path content are confirmed
        /// beforehand as in drag and drop.
        /// </summary>
        private void btnImport_Click(object sender, System.EventArgs e)
        {
            try
            {
                ImportPictureCDC importPictureCDC = new ImportPictureCDC();

                // Set before the dialog opens and cleared once a file passes the name checks.
                ConfigurationDataBase.Default.IsInvokeFromImport = true;

                ofd = new CustomOpenFileDlgHandler();
                ofd.setDlgName(XMLResourceManager.Default.GetMLString("WNV_IMPORT_OPEN_TITLE_50"));
                OpenFileDialog FileDialog = new OpenFileDialog();
                FileDialog.InitialDirectory = m_PictureBrowserCDC.ImportExportPath;
                FileDialog.AutoUpgradeEnabled = false;
                FileDialog.AddExtension = true;
                string title = XMLResourceManager.Default.GetMLString("WNV_PM_PICTURE_FILES_50");
                List<string> nmfImageName = new List<string>();
                // Only BMP, JPG, JPEG, WMF, ICO and NMF files are offered.
                FileDialog.Filter = title + " (*.BMP, *.JPG, *.JPEG, *.WMF, *.ICO, *.NMF)|*.BMP;*.JPG;*.JPEG;*.WMF;*.ICO;*.NMF";
                FileDialog.CheckFileExists = true;
                FileDialog.DefaultExt = "bmp";
                FileDialog.DereferenceLinks = true;
                FileDialog.Multiselect = true;
                FileDialog.RestoreDirectory = true;

                int lstCount = PictureManager.Default.PictureDataPool.Count();

                PictureManager.Default.ImportTransparentConversion = true;
                if (FileDialog.ShowDialog(ofd.customOpenFileDilaog as FileDialogControlBase, PictureManagerDlg) == DialogResult.OK)
                {
                    // Separate objects again keep a YesToAll on replacements apart from one on NMF
                    // warnings.
                    ConfirmationMessageBoxHandler messageBox = new ConfirmationMessageBoxHandler();
                    ConfirmationMessageBoxHandler invaildMessageBox = new ConfirmationMessageBoxHandler();
                    bool isLastImportContaining = true;
                    foreach (string filename in FileDialog.FileNames)
                    {
                        if (Path.GetExtension(filename).ToUpper() == ".NMF")
                        {
                            bool containText = false;
                            bool isChangeFillByPath = false;
                            PictureManager.Default.JudgeNMFContaininTextOrFillByPathMethod(filename, out containText, out isChangeFillByPath);
                            if (containText | isChangeFillByPath)
                            {
                                if (isLastImportContaining)
                                {
                                    string invaildMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_NV3_Invalid_NMF_CONFIRM_MSG_TEXT_BY_NAME"), System.IO.Path.GetFileNameWithoutExtension(filename));
                                    invaildMessageBox.ShowConformationWarningDialog(PictureManagerDlg, invaildMessage);
                                    if (invaildMessageBox.Result == ConfirmationDialogBoxResult.YesToAll)
                                    {
                                        nmfImageName.Add(System.IO.Path.GetFileName(filename));
                                        isLastImportContaining = false;
                                    }
                                    else if (invaildMessageBox.Result == ConfirmationDialogBoxResult.Yes)
                                    {
                                        nmfImageName.Add(System.IO.Path.GetFileName(filename));
                                    }
                                    else if (invaildMessageBox.Result == ConfirmationDialogBoxResult.No)
                                    {
                                        continue;
                                    }
                                    else if (invaildMessageBox.Result == ConfirmationDialogBoxResult.Cancel)
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                    nmfImageName.Add(System.IO.Path.GetFileName(filename));
                                }
                            }
                        }

                        // Text after the last backslash, the file name with its extension.
                        string itemName = filename.Substring(filename.LastIndexOf("\\") + 1);
                        if (!PictureManager.Default.ValidateFileName(itemName))
                        {
                            MessageBox.Show(PictureManagerDlg, XMLResourceManager.Default.GetMLString("WNV_PM_NAME_CANNOT_START_WITH_50"),
                           XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            continue;
                        }
                        else if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() && Helper.IsInvalidLinuxFileName(itemName, false))
                        {
                            MessageBox.Show(PictureManagerDlg, XMLResourceManager.Default.GetMLString("WNV_LINUX_INVALID_FILENAME_50"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            break;
                        }

                        int validNameInt = PictureManager.Default.ValidatePictureName(PictureManager.Default.TemporaryFolderPath +
                            Path.DirectorySeparatorChar + "LIB", System.IO.Path.GetFileName(filename));

                        if (validNameInt == 1)
                        {
                            PictureCDC editedPictureCDC = null;
                            // The file's folder becomes the starting folder for the next import.
                            m_PictureBrowserCDC.ImportExportPath = Path.GetDirectoryName(filename);
                            // Both the field and PictureManager.Default.ImportDithering take the
                            // dialog's dithering checkbox.
                            m_importDithering = PictureManager.Default.ImportDithering = ofd.customOpenFileDilaog.chkApplyDithering.Checked;
                            m_importColorConversion = ofd.customOpenFileDilaog.chkColorConversion.Checked;
                            m_clrFrom = ofd.customOpenFileDilaog.btnFrom.BackColor;
                            m_clrTo = ofd.customOpenFileDilaog.clrpkrTo.SelectedColor;
                            // The chosen colors are persisted for every accepted file, so the
                            // values from the last one stay stored.
                            ConfigurationDataBase.Default.SetPictureManagerToAndFromButtonColor(m_clrTo, m_clrFrom);
                            ConfigurationDataBase.Default.IsInvokeFromImport = false;
                            if (lstCount >= 65535)
                            {
                                string errMsg = XMLResourceManager.Default.GetMLString("WNV_PM_MAX_PIC_ERRMSG_50");
                                string messageTitle = XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50");
                                MessageBox.Show(PictureManagerDlg, errMsg, messageTitle, MessageBoxButtons.OK,
                                    MessageBoxIcon.Stop);
                                break;
                            }
                            else if (m_PictureBrowserCDC.PicNameToPicture.Keys.Contains(System.IO.Path.GetFileNameWithoutExtension(filename)))
                            {
                                if (messageBox.Result != ConfirmationDialogBoxResult.YesToAll)
                                {
                                    string msg = XMLResourceManager.Default.GetMLString("WNV_PM_REPLACE_PIC_ERRMSG_50");
                                    msg = string.Format(msg, Path.GetFileNameWithoutExtension(filename));

                                    messageBox.ShowConformationDialog(PictureManagerDlg, msg);
                                }

                                if (messageBox.Result == ConfirmationDialogBoxResult.YesToAll ||
                                    messageBox.Result == ConfirmationDialogBoxResult.Yes)
                                {
                                    editedPictureCDC = m_PictureBrowserCDC.PicNameToPicture[System.IO.Path.GetFileNameWithoutExtension(filename)];
                                    // The existing picture's file is deleted before the
                                    // replacement entry is queued.
                                    DeletePicture(editedPictureCDC.PictureFilePath);
                                    ProcessImportData(ref importPictureCDC, filename, false);
                                }
                                else if (messageBox.Result == ConfirmationDialogBoxResult.Cancel)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                ProcessImportData(ref importPictureCDC, filename, true);
                            }

                            ++lstCount;
                        }
                        else if (validNameInt == 2)
                        {
                            MessageBox.Show(PictureManagerDlg, XMLResourceManager.Default.GetMLString("WNV_PM_NAME_TOO_LONG_ERRMSG_50"),
                            XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        else if (validNameInt == 3)
                        {
                            MessageBox.Show(PictureManagerDlg, XMLResourceManager.Default.GetMLString("WNV_PM_NAME_CANNOT_CONTAIN_ERRMSG_50"),
                            XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                    FileDialog.InitialDirectory = string.Empty;

                    // The batch takes the colors read from the custom dialog for the last accepted
                    // file.
                    importPictureCDC.ClrConvertFrom = m_clrFrom;
                    importPictureCDC.ClrConvertTo = m_clrTo;
                    if (importPictureCDC.PicNameToPicture.Count > 0)
                    {
                        PictureManager.Default.ImportImages(ref importPictureCDC, true, nmfImageName);
                        if (importPictureCDC.PicNameToPicture.Count > 0)
                        {
                            UpdateImportedData(importPictureCDC);
                        }
                        PictureManager.Default.ConvertImportNMFMethod(importPictureCDC, nmfImageName);

                        List<PictureCDC> lstOfPictureCDCList = GetBookData(PictureManagerDlg.cmbBooks.SelectedItem.ToString());
                        UpdatePictrueList(lstOfPictureCDCList);
                    }
                }
                else
                {
                    // A cancelled dialog just returns focus to the manager.
                    PictureManagerDlg.Focus();

                }
                FileDialog.Dispose();
                // The browser data is published and the buttons refreshed whether or not anything
                // was imported.
                PictureManager.Default.PictureBrowserCDC = m_PictureBrowserCDC;
                EnableDisableControls();

                PictureManagerDlg.Invalidate();
                PictureManagerDlg.lstPictureList.Invalidate();

            }
            catch (Exception ex)
            {
                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }

        /// <summary>
        /// Draws image fitted and centered into a new bitmap of the given size, keeping its aspect
        /// ratio; the uncovered border stays transparent, since a new Bitmap starts with all pixels
        /// transparent. The input image is disposed, so callers must not use it afterwards.
        /// Example: 200 by 100 into 100 by 100 lands at 0, 25 with size 100 by 50.
        /// </summary>
        public static Image ResizeImage(Image image, Size size)
        {
            Rectangle resizeImageRectangle = GetResizeImageRectangle(image, size);
            Bitmap bitmap = new Bitmap(size.Width, size.Height);            
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;

                graphics.DrawImage(image, resizeImageRectangle);

                graphics.Dispose();
            }
            image.Dispose();

            return bitmap;
        }

        /// <summary>
        /// Computes where image goes inside size. When the larger of the two widths or of the two
        /// heights exceeds 100, the image is scaled by the smaller of the width and height ratios
        /// and centered; otherwise it is centered unscaled. For a size over 100 the scaling branch
        /// is always taken, so small images are enlarged. Examples in 100 by 100: 40 by 20 stays 40
        /// by 20 at 30, 40; 1000 by 1 scales by 0.1 to 100 by 0, raised to 1.
        /// </summary>
        public static Rectangle GetResizeImageRectangle(Image image, Size size)
        {
            bool isResize = false;
            Rectangle rectangly;

            int temHeigth = size.Height > image.Height ? size.Height : image.Height;
            int temWidth = size.Width > image.Width ? size.Width : image.Width;

            if (temWidth > 100 || temHeigth > 100)
            {
                isResize = true;
            }
            if (isResize)
            {
                int originalWidth = image.Width;
                int originalHeight = (int)image.Height;

                float widthRatio = (float)size.Width / (float)originalWidth;
                float heightRatio = (float)size.Height / (float)originalHeight;

                float ratio = heightRatio < widthRatio ? heightRatio : widthRatio;

                temWidth = (int)(originalWidth * ratio);
                temHeigth = (int)(originalHeight * ratio);
                // Very thin images can round to zero pixels; the minimum of 1 keeps the rectangle
                // drawable.
                if (temWidth == 0)
                {
                    temWidth = 1;
                }
                if (temHeigth == 0)
                {
                    temHeigth = 1;
                }

                rectangly = new Rectangle(size.Width / 2 - temWidth / 2, size.Height / 2 - temHeigth / 2, temWidth, temHeigth);
            }
            else
            {
                temWidth = size.Width;
                temHeigth = (int)(size.Height);
                rectangly = new Rectangle(temWidth / 2 - image.Width / 2, temHeigth / 2 - image.Height / 2, image.Width, image.Height);
            }

            return rectangly;
        }

        /// <summary>
        /// Merges an imported batch into the library reference lists. First the first existing
        /// reference with entity references is remembered for each batch name. Then every valid
        /// imported picture loses any reference with its ID in each library and gets a new
        /// reference in the target library carrying the remembered entity references, so screens
        /// using a replaced picture keep their links. The target is the selected library with a
        /// dialog, otherwise the picture's library, which ProcessImportData names Pic_Lib.
        /// </summary>
        private void UpdateImportedData(ImportPictureCDC importPictureCDC)
        {
            Dictionary<string, PictureReferneceCDC> picEntityRefInfo = new Dictionary<string, PictureReferneceCDC>();
            foreach (PictureLibraryDataCDC picLibCDC in m_PictureBrowserCDC.PictureLibCDCList)
            {
                foreach (PictureReferneceCDC tempCDC in picLibCDC.PictureReferneceCDCList)
                {
                    if (!picEntityRefInfo.ContainsKey(tempCDC.PictureName) && tempCDC.EntityReferenceCDCList.Count > 0
                        && importPictureCDC.PicNameToPicture.ContainsKey(tempCDC.PictureName))
                    {
                        picEntityRefInfo.Add(tempCDC.PictureName, tempCDC);
                    }
                }
            }

            List<PictureReferneceCDC> picReferneceLstForSelectedLibrary = new List<PictureReferneceCDC>();
            PictureReferneceCDC pictureReferneceCDC;
            PictureLibraryDataCDC pictureLibData = null;
            foreach (PictureLibraryDataCDC picLibCDC in m_PictureBrowserCDC.PictureLibCDCList)
            {
                foreach (PictureCDC importedPicCDC in importPictureCDC.PicNameToPicture.Values)
                {
                    if (!importedPicCDC.ValidImage)
                        continue;

                    // Only the first reference with that ID in each library is removed.
                    pictureReferneceCDC = picLibCDC.PictureReferneceCDCList.Where(referneceCDC => referneceCDC.PictureID == importedPicCDC.PictureID).FirstOrDefault();
                    if (pictureReferneceCDC != null)
                    {
                        picLibCDC.PictureReferneceCDCList.Remove(pictureReferneceCDC);
                    }
                    if ((this.PictureManagerDlg == null && string.Equals(importedPicCDC.LibraryName, picLibCDC.LibraryName)) ||
                        (this.PictureManagerDlg != null && picLibCDC.LibraryName == PictureManagerDlg.cmbBooks.SelectedItem.ToString()))
                    {
                        pictureReferneceCDC = new PictureReferneceCDC(importedPicCDC);
                        picReferneceLstForSelectedLibrary.Add(pictureReferneceCDC);

                        if (picEntityRefInfo.ContainsKey(importedPicCDC.PictureName))
                        {
                            PictureReferneceCDC sourcePicReferneceCDC = picEntityRefInfo[importedPicCDC.PictureName];
                            pictureReferneceCDC.EntityReferenceCDCList.AddRange(sourcePicReferneceCDC.EntityReferenceCDCList);
                        }

                        m_PictureBrowserCDC.PicNameToPicture[importedPicCDC.PictureName] = importedPicCDC;
                        pictureLibData = picLibCDC;
                    }
                }
            }

            // All new references are appended at the end of the last library that matched.
            if (pictureLibData != null)
            {
                pictureLibData.PictureReferneceCDCList.AddRange(picReferneceLstForSelectedLibrary);
            }
        }

        /// <summary>
        /// Finds the reference named oldPicName in the picture's library, gives it the new name and
        /// path, then maps the new name to pictureCDC. Only the first library with that name is
        /// looked at; if the reference is missing, nothing is changed.
        /// </summary>
        private void SetPictureInLibrary(PictureCDC pictureCDC, string oldPicName)
        {
            foreach (PictureLibraryDataCDC picLibCDC in m_PictureBrowserCDC.PictureLibCDCList)
            {
                if (picLibCDC.LibraryName == pictureCDC.LibraryName)
                {
                    PictureReferneceCDC referneceCDC = picLibCDC.PictureReferneceCDCList.Find(
                        pictureReferenceCDC => string.Equals(pictureReferenceCDC.PictureName, oldPicName));

                    if (referneceCDC == null)
                    {
                        break;
                    }

                    int index = picLibCDC.PictureReferneceCDCList.IndexOf(referneceCDC);
                    picLibCDC.PictureReferneceCDCList[index].PictureName = pictureCDC.PictureName;
                    picLibCDC.PictureReferneceCDCList[index].PictureFilePath = pictureCDC.PictureFilePath;
                    m_PictureBrowserCDC.PicNameToPicture[pictureCDC.PictureName] = pictureCDC;
                    break;
                }
            }
        }

        /// <summary>
        /// Queues one file in the batch. addNew true starts from a fresh PictureCDC; false copies
        /// the existing entry of the same name, which must exist in PicNameToPicture. Name, file
        /// type, path and the import options from the fields are applied, and the library is the
        /// selected one or Pic_Lib. Entries are keyed by name, so a later file with the same name
        /// replaces an earlier one: Logo.bmp and then Logo.jpg leave only Logo.jpg.
        /// </summary>
        public void ProcessImportData(ref ImportPictureCDC importPictureCDC, string filePath, bool addNew)
        {
            PictureCDC pictureCDC = null;
            if (addNew)
            {
                pictureCDC = new PictureCDC();
            }
            else
            {
                pictureCDC = new PictureCDC(m_PictureBrowserCDC.PicNameToPicture[Path.GetFileNameWithoutExtension(filePath)]);
            }

            pictureCDC.PictureName = System.IO.Path.GetFileNameWithoutExtension(filePath);
            pictureCDC.PictureFileType = CDC.Helper.GetFileType(Path.GetExtension(filePath));
            pictureCDC.PictureFilePath = filePath;
            pictureCDC.ImportDithering = m_importDithering;
            pictureCDC.IsColorExchangeChecked = m_importColorConversion;
            // Transparency applies only with color conversion on and the to-color equal to
            // PictureManagerConstants.BitmapTranspantColor; the conversion colors are stored only
            // while conversion is on.
            pictureCDC.IsTransparentColor = m_importColorConversion && m_clrTo == Common.Enums.PictureManagerConstants.BitmapTranspantColor;
            if (m_importColorConversion)
            {
                pictureCDC.ClrConvertFrom = m_clrFrom;
                pictureCDC.ClrConvertTo = m_clrTo;
            }

            if (this.PictureManagerDlg != null)
            {
                pictureCDC.LibraryName = this.PictureManagerDlg.cmbBooks.SelectedItem.ToString();
            }
            else
            {
                pictureCDC.LibraryName = "Pic_Lib";
            }

            if (importPictureCDC.PicNameToPicture.ContainsKey(pictureCDC.PictureName))
            {
                importPictureCDC.PicNameToPicture[pictureCDC.PictureName] = pictureCDC;
            }
            else
            {
                importPictureCDC.PicNameToPicture.Add(pictureCDC.PictureName, pictureCDC);
            }
        }

        /// <summary>
        /// Closing runs PictureManagerDlg_FormClosing, which stores the layout and publishes the
        /// data.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                PictureManagerDlg.Close();
            }
            catch (Exception ex)
            {
                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }

        private void btnSymbol_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.ShowSymbolFactoryDialog();
            }
            catch (Exception ex)
            {
                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }

        /// <summary>
        /// Opens the library configuration with the browser data by ref; on OK the updated data
        /// replaces it and the combo is rebuilt, which also refills the list.
        /// </summary>
        private void btnConfigure_Click(object sender, System.EventArgs e)
        {
            try
            {
                BookDlgHandler bookDlgHandler = new BookDlgHandler(ref m_PictureBrowserCDC);
                if (bookDlgHandler.Result == DialogResult.OK)
                {
                    m_PictureBrowserCDC = bookDlgHandler.UpdatedPictureBrowserCDC;
                    PictureManagerDlg.cmbBooks.Items.Clear();
                    AddToComboList();
                }
            }
            catch (Exception ex)
            {
                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }

        /// <summary>
        /// Runs on every close, whether from Select, Close or the window frame: saves position and
        /// size for the next Init and publishes the browser data.
        /// </summary>
        private void PictureManagerDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                ConfigurationDataBase.Default.SetDialogPositionAndSize(PictureManagerDlg.Location, PictureManagerDlg.Size,
                    "PICTUREMANAGERDIALOGSTATE", "NV4PREFERENCES.INI");
                PictureManager.Default.PictureBrowserCDC = m_PictureBrowserCDC;
            }
            catch (Exception ex)
            {
                ErrorLog newErrorLog = new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }

        #endregion

        #region Paste Method Changes

        /// <summary>
        /// Win32 call that returns the handle of the window owning the clipboard, or zero when
        /// there is none.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr GetClipboardOwner();

        /// <summary>
        /// Win32 call that writes the ID of the process owning the window to ID and returns the ID
        /// of the thread that created it.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern int GetWindowThreadProcessId(IntPtr hwnd, out int ID);

        #endregion
    }
}
