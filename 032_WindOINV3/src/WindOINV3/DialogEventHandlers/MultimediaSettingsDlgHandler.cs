using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV4.TagManager;
using WindOINV4.WNVHelp;

namespace WindOINV3.DialogEventHandlers
{
    public class MultimediaSettingsDlgHandler
    {
        private const string CaptionNV4 = "WindO/I-NV4";
        private const int BORDER = 9;

        private MultimediaSettingsCDC multimediaCDC;

        public MultimediaSettingsCDC MultimediaCDC
        {
            get { return multimediaCDC; }
            set { multimediaCDC = value; }
        }

        private MultimediaSettingsDialog multimediaSettingsDlg;
        private char[] illegalCharacters = new char[] { '/', ',', ';', ':', '*', '?', '"', '<', '>', '|' };
        private bool isValidPath = true;
        private string validPath = "[ -~]"; //ASCII
        private List<string> movieFileList;
        private int lastSelectedRow = -1;
        public List<string> MovieFileList
        {
            get { return movieFileList; }
            set { movieFileList = value; }
        }
        private List<List<string>> selectedFiles;
        public List<List<string>> SelectedFiles
        {
            get { return selectedFiles; }
            set { selectedFiles = value; }
        }

        private int roundScrolled;
        private bool isTextChecked;
        private int firstWheelTopIndex;

        public MultimediaSettingsDlgHandler()
        {
            multimediaCDC = (MultimediaSettingsCDC)WNVManager.Default.MultimediaCDC.Clone(); 
            Init();
        }

        private void Init()
        {
            DialogFactory.Default.DialogType = WNVOI3Dialogs.MultimediaSettingsDialog;
            multimediaSettingsDlg = (MultimediaSettingsDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(multimediaSettingsDlg);
            bool isNormalMode = multimediaCDC.DialogLaunchFrom == DialogLaunchFrom.FROM_DEVICE_HOLDER;
            multimediaSettingsDlg.tabRecord.Visible = isNormalMode;
            multimediaSettingsDlg.tabVideoInput.Visible = isNormalMode;
            multimediaSettingsDlg.btnOK.Visible = isNormalMode;
            multimediaSettingsDlg.btnSelect.Visible = !isNormalMode;
            if (multimediaCDC.DialogLaunchFrom == DialogLaunchFrom.FROM_DEVICE_HOLDER)
            {
                multimediaSettingsDlg.AcceptButton = multimediaSettingsDlg.btnOK;
            }
            else
            {
                multimediaSettingsDlg.AcceptButton = multimediaSettingsDlg.btnSelect;
            }
            InitMovieTab();
            InitRecordTab();
            InitInputTab();
            SubscribeEvents();
            multimediaSettingsDlg.listViewSettings.IsLoading = true;
            multimediaSettingsDlg.ShowDialog();
            multimediaSettingsDlg.listViewSettings.IsLoading = false;
        }

        private void SubscribeEvents()
        {
            multimediaSettingsDlg.listViewSettings.MouseUp += new MouseEventHandler(listViewSettings_MouseUp);
            multimediaSettingsDlg.listViewSettings.ColumnWidthChanging += new ColumnWidthChangingEventHandler(listViewSettings_ColumnWidthChanging);
            multimediaSettingsDlg.listViewSettings.Scroll += new global::WindOINV3.Controls.ExtendedListView.ScrollEventHandler(listViewSettings_Scroll);
            multimediaSettingsDlg.listViewSettings.MouseWheelMove += new MouseEventHandler(listViewSettings_MouseWheelMove);
            multimediaSettingsDlg.textBoxAndButton.btnOpen.Click += new EventHandler(btnOpenTextBoxAndButton_Click);
            multimediaSettingsDlg.textBoxAndButton.Leave += new EventHandler(txtInput_Leave);
            multimediaSettingsDlg.textBoxAndButton.txtInput.TextChanged += new EventHandler(txtInput_TextChanged);
            multimediaSettingsDlg.tabControlMultimediaSetting.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(tabControlMultimediaSetting_SelectedTabChanged);
            multimediaSettingsDlg.btnDelete.Click += new EventHandler(btnDelete_Click);
            multimediaSettingsDlg.btnUp.Click += new EventHandler(btnUp_Click);
            multimediaSettingsDlg.btnDown.Click += new EventHandler(btnDown_Click);
            multimediaSettingsDlg.btnImport.Click += new EventHandler(btnImport_Click);
            multimediaSettingsDlg.btnExport.Click += new EventHandler(btnExport_Click);
            multimediaSettingsDlg.chkBoxUseEventRecording.CheckedChanged += new EventHandler(UseEventRecording_CheckedChanged);
            multimediaSettingsDlg.btnTriggerDevice.Click += new EventHandler(btnTriggerDevice_Click);
            multimediaSettingsDlg.intInputEventBefore.Leave += new EventHandler(intInputEventBeforeAfter_Leave);
            multimediaSettingsDlg.intInputEventAfter.Leave += new EventHandler(intInputEventBeforeAfter_Leave);
            multimediaSettingsDlg.btnOK.Click += new EventHandler(btnOK_Click);
            multimediaSettingsDlg.btnSelect.Click += new EventHandler(btnSelect_Click);
        }

        private void InitMovieTab()
        {
            movieFileList = multimediaCDC.FilePathList;
            multimediaSettingsDlg.listViewSettings.Controls.Add(multimediaSettingsDlg.textBoxAndButton);
            InitGridData();
            SetMovieTabStatus();
        }

        private void InitRecordTab()
        {
            bool isDualCHAVI = CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie();
            multimediaSettingsDlg.panelChannel.Visible = isDualCHAVI;
            multimediaSettingsDlg.panelAudio.Visible = !isDualCHAVI;
            SetRecordTabStatus(multimediaCDC.UseEventRecording == eCheckState.E_CHECKED);
            SetRecordTabValues();
        }

        private void InitInputTab()
        {
            if (multimediaCDC.VInput == VideoInput.NTSC)
            {
                multimediaSettingsDlg.radioNTSC.Checked = true;
            }
            else if (multimediaCDC.VInput == VideoInput.PAL)
            {
                multimediaSettingsDlg.radioPAL.Checked = true;
            }
        }

        private void InitGridData()
        {
            ImageList imgList = new ImageList();
            imgList.ImageSize = new System.Drawing.Size(1, 21);
            multimediaSettingsDlg.listViewSettings.SmallImageList = imgList;
            if (multimediaSettingsDlg.listViewSettings.ColumnWidth == null)
            {
                multimediaSettingsDlg.listViewSettings.ColumnWidth = new int[] { 30, 340 };
            }
            multimediaSettingsDlg.listViewSettings.ColumnWidthChanged -= multimediaSettingsDlg.listViewSettings.listView_ColumnWidthChanged;
            multimediaSettingsDlg.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_MULTIMEDIA_ID_50"));
            multimediaSettingsDlg.listViewSettings.Columns[0].Width = multimediaSettingsDlg.listViewSettings.ColumnWidth[0];
            multimediaSettingsDlg.listViewSettings.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_MULTIMEDIA_FILE_PATH_50"));
            multimediaSettingsDlg.listViewSettings.Columns[1].Width = multimediaSettingsDlg.listViewSettings.ColumnWidth[1];
            multimediaSettingsDlg.listViewSettings.ColumnWidthChanged += multimediaSettingsDlg.listViewSettings.listView_ColumnWidthChanged;
            multimediaSettingsDlg.listViewSettings.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            BindMovieFileList(movieFileList);
            AddWaterMarkItem(movieFileList.Count + 1);
        }

        private void SetMovieTabStatus()
        {
            if (multimediaSettingsDlg.listViewSettings.SelectedItems.Count == 0)
            {
                multimediaSettingsDlg.btnDelete.Enabled = false;
                multimediaSettingsDlg.btnUp.Enabled = false;
                multimediaSettingsDlg.btnDown.Enabled = false;
                multimediaSettingsDlg.btnSelect.Enabled = false;
                lastSelectedRow = -1;
            }
            else
            {
                bool isSelectedBlankRow = false;
                bool isSelectedFirstRow = false;
                bool isSelectedLastRow = false;
                foreach (ListViewItem lvi in multimediaSettingsDlg.listViewSettings.SelectedItems)
                {
                    isSelectedBlankRow = (lvi.Index == multimediaSettingsDlg.listViewSettings.Items.Count - 1 && movieFileList.Count < 64) ? true : isSelectedBlankRow;
                    isSelectedFirstRow = (lvi.Index == 0) ? true : isSelectedFirstRow;
                    isSelectedLastRow = ((lvi.Index == multimediaSettingsDlg.listViewSettings.Items.Count - 2 && movieFileList.Count < 64) || (lvi.Index == multimediaSettingsDlg.listViewSettings.Items.Count - 1 && movieFileList.Count == 64)) ? true : isSelectedLastRow;
                }
                multimediaSettingsDlg.btnDelete.Enabled = !isSelectedBlankRow;
                multimediaSettingsDlg.btnUp.Enabled = !(isSelectedFirstRow || isSelectedBlankRow);
                multimediaSettingsDlg.btnDown.Enabled = !(isSelectedLastRow || isSelectedBlankRow);
                multimediaSettingsDlg.btnSelect.Enabled = !isSelectedBlankRow;
            }
        }

        private void SetRecordTabStatus(bool isEnabled)
        {
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie())
            {
                multimediaSettingsDlg.lblChannel.Enabled = isEnabled;
                multimediaSettingsDlg.radioChannel1.Enabled = isEnabled;
                multimediaSettingsDlg.radioChannel2.Enabled = isEnabled;
            }
            else
            {
                multimediaSettingsDlg.lblRecodingTarget.Enabled = isEnabled;
                multimediaSettingsDlg.radioVideoAudio.Enabled = isEnabled;
                multimediaSettingsDlg.radioVideoOnly.Enabled = isEnabled;
            }
            multimediaSettingsDlg.lblTriggerDevice.Enabled = isEnabled;
            multimediaSettingsDlg.txtBoxTriggerDevice.Enabled = isEnabled;
            multimediaSettingsDlg.btnTriggerDevice.Enabled = isEnabled;
            multimediaSettingsDlg.lblTimeBefore.Enabled = isEnabled;
            multimediaSettingsDlg.intInputEventBefore.Enabled = isEnabled;
            multimediaSettingsDlg.lblTimeAfter.Enabled = isEnabled;
            multimediaSettingsDlg.intInputEventAfter.Enabled = isEnabled;
            multimediaSettingsDlg.lblSecBefore.Enabled = isEnabled;
            multimediaSettingsDlg.lblSecAfter.Enabled = isEnabled;
        }

        private void SetRecordTabValues()
        {
            multimediaSettingsDlg.chkBoxUseEventRecording.Checked = multimediaCDC.UseEventRecording == eCheckState.E_CHECKED;
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie())
            {
                if (multimediaCDC.RecordInputChannel == RecordingChannel.CH1)
                {
                    multimediaSettingsDlg.radioChannel1.Checked = true;
                }
                else if (multimediaCDC.RecordInputChannel == RecordingChannel.CH2)
                {
                    multimediaSettingsDlg.radioChannel2.Checked = true;
                }
            }
            else
            {
                if (multimediaCDC.RecTarget == RecordingTarget.VIDEO_AUDIO)
                {
                    multimediaSettingsDlg.radioVideoAudio.Checked = true;
                }
                else if (multimediaCDC.RecTarget == RecordingTarget.VIDEO_ONLY)
                {
                    multimediaSettingsDlg.radioVideoOnly.Checked = true;
                }
            }
            multimediaSettingsDlg.txtBoxTriggerDevice.UpdateTextBoxValues(multimediaCDC.TriggerDeviceName);
            multimediaSettingsDlg.intInputEventBefore.Text = multimediaCDC.RecTimeBefore.ToString();
            multimediaSettingsDlg.intInputEventAfter.Text = multimediaCDC.RectTimeAfter.ToString();
        }

        public void listViewSettings_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
#if DEBUG
                ErrorLogHandler.Instance.WriteLog("MultimediaSettingsDlgHandler -> listViewSettings_MouseUp", ELogType.TRACE);
#endif
                int col = multimediaSettingsDlg.listViewSettings.GetColumnNumber();
                int row = multimediaSettingsDlg.listViewSettings.GetRowNumber();
                if (!isValidPath)
                {
                    multimediaSettingsDlg.listViewSettings.HideSelection = false;
                    return;
                }
                if (col != 1)
                {
                    lastSelectedRow = row;
                }
                else if (lastSelectedRow != row)
                {
                    lastSelectedRow = row;
                }
                else
                {
                    multimediaSettingsDlg.textBoxAndButton.txtInput.Clear();
                    Point lviLocation = multimediaSettingsDlg.listViewSettings.Items[row].Position;
                    multimediaSettingsDlg.textBoxAndButton.Location = new Point(lviLocation.X + multimediaSettingsDlg.listViewSettings.ColumnWidth[0] - 3, lviLocation.Y + 1);
                    int colNewWidth = multimediaSettingsDlg.listViewSettings.Width - (multimediaSettingsDlg.textBoxAndButton.Location.X - multimediaSettingsDlg.listViewSettings.Location.X) - BORDER;
                    multimediaSettingsDlg.textBoxAndButton.Width = (multimediaSettingsDlg.listViewSettings.ColumnWidth[0] + multimediaSettingsDlg.listViewSettings.ColumnWidth[1]) > multimediaSettingsDlg.listViewSettings.Width ? colNewWidth : multimediaSettingsDlg.listViewSettings.ColumnWidth[1];
                    if (row < movieFileList.Count())
                    {
                        multimediaSettingsDlg.textBoxAndButton.txtInput.Text = movieFileList[row];
                    }
                    multimediaSettingsDlg.textBoxAndButton.Visible = true;
                    multimediaSettingsDlg.textBoxAndButton.BringToFront();
                    multimediaSettingsDlg.textBoxAndButton.txtInput.Focus();
                }
                SetMovieTabStatus();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        public void listViewSettings_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            try
            {
#if DEBUG
                ErrorLogHandler.Instance.WriteLog("MultimediaSettingsDlgHandler -> listViewSettings_ColumnWidthChanging", ELogType.TRACE);
#endif
                if (multimediaSettingsDlg.textBoxAndButton.Visible)
                {
                    multimediaSettingsDlg.textBoxAndButton.Leave -= txtInput_Leave;
                    txtInput_Leave(sender, e);
                    if (!isValidPath)
                    {
                        e.Cancel = true;
                    }
                    multimediaSettingsDlg.textBoxAndButton.Leave += txtInput_Leave;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        public void listViewSettings_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
#if DEBUG
                ErrorLogHandler.Instance.WriteLog("MultimediaSettingsDlgHandler -> listViewSettings_Scroll", ELogType.TRACE);
#endif
                if (multimediaSettingsDlg.textBoxAndButton.Visible)
                {
                    if (!isValidPath)
                    {
                        if (roundScrolled == 0)
                        {
                            firstWheelTopIndex = multimediaSettingsDlg.listViewSettings.TopItem.Index;
                        }
                        else
                        {
                            multimediaSettingsDlg.listViewSettings.TopItem = multimediaSettingsDlg.listViewSettings.Items[firstWheelTopIndex];
                        }
                    }
                    if (roundScrolled < 2)
                    {
                        roundScrolled++;
                    }
                    else
                    {
                        roundScrolled = 0;
                        isTextChecked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        public void listViewSettings_MouseWheelMove(object sender, MouseEventArgs e)
        {
            try
            {
#if DEBUG
                ErrorLogHandler.Instance.WriteLog("MultimediaSettingsDlgHandler -> listViewSettings_MouseWheelMove", ELogType.TRACE);
#endif
                if (!isTextChecked)
                {
                    txtInput_Leave(sender, e);
                    if (!isValidPath)
                    {
                        firstWheelTopIndex = multimediaSettingsDlg.listViewSettings.TopItem.Index;
                    }
                }
                else
                {
                    isTextChecked = false;
                }
                if (multimediaSettingsDlg.textBoxAndButton.Visible && !isValidPath)
                {
                    multimediaSettingsDlg.listViewSettings.TopItem = multimediaSettingsDlg.listViewSettings.Items[firstWheelTopIndex];
                }
                if (isValidPath)
                {
                    multimediaSettingsDlg.listViewSettings.Focus();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        public void btnOpenTextBoxAndButton_Click(object sender, EventArgs e)
        {
            try
            {
#if DEBUG
                ErrorLogHandler.Instance.WriteLog("MultimediaSettingsDlgHandler -> btnOpenTextBoxAndButton_Click", ELogType.TRACE);
#endif
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.InitialDirectory = string.Empty;
                string typeAndExt = CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie() ? XMLResourceManager.Default.GetMLString("WNV_MOVIE_FILTER2_50") : XMLResourceManager.Default.GetMLString("WNV_MOVIE_FILTER_50");
                ofd.Filter = typeAndExt;
                ofd.FileName = string.Empty;
                ofd.Multiselect = false;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    string fileName = "A:\\HGDATA01\\MOVIE\\" + ofd.SafeFileName;
                    if (!WNVHelperFunction.IsAsciiCharacters(fileName))
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_MULTIMEDIA_ASCII_INPUT_50"), CaptionNV4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        AddItemToMovieFileList(fileName, lastSelectedRow);
                        multimediaSettingsDlg.textBoxAndButton.Leave -= txtInput_Leave;
                        multimediaSettingsDlg.textBoxAndButton.Visible = false;
                        multimediaSettingsDlg.textBoxAndButton.Leave += txtInput_Leave;
                        isValidPath = true;
                        lastSelectedRow = -1;
                    }
                }
                ofd.Dispose();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        public void txtInput_Leave(object sender, EventArgs e)
        {
            try
            {
#if DEBUG
                ErrorLogHandler.Instance.WriteLog("MultimediaSettingsDlgHandler -> txtInput_Leave", ELogType.TRACE);
#endif
                if (multimediaSettingsDlg.btnCancel.Focused)
                {
                    return;
                }
                if (multimediaSettingsDlg.textBoxAndButton.Visible)
                {
                    isTextChecked = true;
                    if (roundScrolled > 0)
                    {
                        multimediaSettingsDlg.textBoxAndButton.txtInput.Focus();
                        multimediaSettingsDlg.listViewSettings.HideSelection = false;
                        return;
                    }
                    if (!multimediaSettingsDlg.listViewSettings.IsListItemHit)
                    {
                        multimediaSettingsDlg.listViewSettings.IsListItemHit = true;
                        multimediaSettingsDlg.textBoxAndButton.txtInput.Focus();
                        multimediaSettingsDlg.listViewSettings.HideSelection = false;
                        isTextChecked = false;
                        Win32.mouse_event(6, 0, 0, 0, 0);
                    }
                    else
                    {
                        int row = multimediaSettingsDlg.listViewSettings.GetRowNumber();
                        CheckInputFilePath(lastSelectedRow);
                        if (!isValidPath)
                        {
                            multimediaSettingsDlg.listViewSettings.HideSelection = true;
                            multimediaSettingsDlg.listViewSettings.Items[row].Selected = false;
                        }
                        else
                        {
                            multimediaSettingsDlg.textBoxAndButton.Visible = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        public void txtInput_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox txt = sender as TextBox;
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < txt.Text.Length; i++)
                {
                    if (!WNVHelperFunction.IsInvalidCharacter(txt.Text[i], validPath))
                    {
                        sb.Append(txt.Text[i]);
                    }
                }
                int cursor = multimediaSettingsDlg.textBoxAndButton.txtInput.SelectionStart;
                int srcLen = multimediaSettingsDlg.textBoxAndButton.txtInput.Text.Length;
                int toLen = sb.ToString().Trim().Length;
                if (srcLen > toLen)
                {
                    multimediaSettingsDlg.textBoxAndButton.txtInput.Text = sb.ToString().Trim();
                    if (srcLen == cursor)
                    {
                        multimediaSettingsDlg.textBoxAndButton.txtInput.SelectionStart = toLen;
                    }
                    else
                    {
                        multimediaSettingsDlg.textBoxAndButton.txtInput.SelectionStart = cursor - (srcLen - toLen);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        public void tabControlMultimediaSetting_SelectedTabChanged(object sender, EventArgs e)
        {
            try
            {
#if DEBUG
                ErrorLogHandler.Instance.WriteLog("MultimediaSettingsDlgHandler -> tabControlMultimediaSetting_SelectedTabChanged", ELogType.TRACE);
#endif
                if (!isValidPath)
                {
                    multimediaSettingsDlg.tabControlMultimediaSetting.SelectedTabIndex = 0;
                    multimediaSettingsDlg.textBoxAndButton.txtInput.Focus();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        public void AddItemToMovieFileList(string filePath, int selectedRow)
        {
            if (selectedRow + 1 > movieFileList.Count)
            {
                movieFileList.Add(filePath);
                AddWaterMarkItem(movieFileList.Count + 1);
            }
            else
            {
                movieFileList[selectedRow] = filePath;
            }
            multimediaSettingsDlg.listViewSettings.Items[selectedRow].SubItems[1].Text = filePath;
            multimediaSettingsDlg.listViewSettings.Items[selectedRow].SubItems[1].ForeColor = System.Drawing.Color.Black;
        }

        public void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int[] selectIndexes = multimediaSettingsDlg.listViewSettings.GetSelectedIndexes(multimediaSettingsDlg.listViewSettings);
                int origItemCounts = movieFileList.Count;
                int firstVisbleItemIndex = multimediaSettingsDlg.listViewSettings.TopItem.Index;
                foreach (ListViewItem lvi in multimediaSettingsDlg.listViewSettings.SelectedItems)
                {
                    multimediaSettingsDlg.listViewSettings.Items.Remove(lvi);
                }
                movieFileList.Clear();
                for (int i = 0; i < origItemCounts - selectIndexes.Length; i++)
                {
                    movieFileList.Add(multimediaSettingsDlg.listViewSettings.Items[i].SubItems[1].Text);
                }
                BindMovieFileList(movieFileList);
                AddWaterMarkItem(movieFileList.Count + 1);
                multimediaSettingsDlg.listViewSettings.Invalidate();
                int selectRow = 0;
                if (selectIndexes[0] > 0)
                {
                    selectRow = selectIndexes[0] - 1;
                }
                else
                {
                    selectRow = 0;
                }
                if (movieFileList.Count > 0)
                {
                    multimediaSettingsDlg.listViewSettings.Items[selectRow].Selected = true;
                }
                int visibleItemCounts = multimediaSettingsDlg.listViewSettings.Height / multimediaSettingsDlg.listViewSettings.SmallImageList.ImageSize.Height - 1;
                if (selectRow >= firstVisbleItemIndex && selectRow < firstVisbleItemIndex + visibleItemCounts)
                {
                    multimediaSettingsDlg.listViewSettings.TopItem = multimediaSettingsDlg.listViewSettings.Items[firstVisbleItemIndex];
                }
                else
                {
                    multimediaSettingsDlg.listViewSettings.TopItem = multimediaSettingsDlg.listViewSettings.Items[selectRow];
                }
                SetMovieTabStatus();
                lastSelectedRow = -1;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        public void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                int[] selectIndexes = multimediaSettingsDlg.listViewSettings.GetSelectedIndexes(multimediaSettingsDlg.listViewSettings);
                int firstVisbleItemIndex = multimediaSettingsDlg.listViewSettings.TopItem.Index;
                for (int i = 0; i < selectIndexes.Length; i++)
                {
                    string temp = movieFileList[selectIndexes[i] - 1];
                    movieFileList[selectIndexes[i] - 1] = movieFileList[selectIndexes[i]];
                    movieFileList[selectIndexes[i]] = temp;
                }
                BindMovieFileList(movieFileList);
                AddWaterMarkItem(movieFileList.Count + 1);
                multimediaSettingsDlg.listViewSettings.Invalidate();
                int visibleItemCounts = multimediaSettingsDlg.listViewSettings.Height / multimediaSettingsDlg.listViewSettings.SmallImageList.ImageSize.Height - 1;
                int first = selectIndexes[0];
                int last = selectIndexes[selectIndexes.Length - 1];
                if (first > firstVisbleItemIndex && first < firstVisbleItemIndex + visibleItemCounts)
                {
                    multimediaSettingsDlg.listViewSettings.TopItem = multimediaSettingsDlg.listViewSettings.Items[firstVisbleItemIndex];
                }
                else if (first <= firstVisbleItemIndex && last > firstVisbleItemIndex)
                {
                    multimediaSettingsDlg.listViewSettings.TopItem = multimediaSettingsDlg.listViewSettings.Items[firstVisbleItemIndex];
                }
                else if (last <= firstVisbleItemIndex)
                {
                    multimediaSettingsDlg.listViewSettings.TopItem = multimediaSettingsDlg.listViewSettings.Items[last - 1];
                }
                else
                {
                    multimediaSettingsDlg.listViewSettings.TopItem = multimediaSettingsDlg.listViewSettings.Items[(last - visibleItemCounts)];
                }
                for (int i = 0; i < selectIndexes.Length; i++)
                {
                    multimediaSettingsDlg.listViewSettings.Items[selectIndexes[i] - 1].Selected = true;
                }
                SetMovieTabStatus();
                lastSelectedRow = -1;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        public void btnDown_Click(object sender, EventArgs e)
        {
            try
            {
                int[] selectIndexes = multimediaSettingsDlg.listViewSettings.GetSelectedIndexes(multimediaSettingsDlg.listViewSettings);
                int firstVisbleItemIndex = multimediaSettingsDlg.listViewSettings.TopItem.Index;
                for (int i = selectIndexes.Length - 1; i >= 0; i--)
                {
                    string temp = movieFileList[selectIndexes[i]];
                    movieFileList[selectIndexes[i]] = movieFileList[selectIndexes[i] + 1];
                    movieFileList[selectIndexes[i] + 1] = temp;
                }
                BindMovieFileList(movieFileList);
                AddWaterMarkItem(movieFileList.Count + 1);
                multimediaSettingsDlg.listViewSettings.Invalidate();
                int visibleItemCounts = multimediaSettingsDlg.listViewSettings.Height / multimediaSettingsDlg.listViewSettings.SmallImageList.ImageSize.Height - 1;
                int first = selectIndexes[0];
                int last = selectIndexes[selectIndexes.Length - 1];
                if (first >= firstVisbleItemIndex && last < firstVisbleItemIndex + 11)
                {
                    multimediaSettingsDlg.listViewSettings.TopItem = multimediaSettingsDlg.listViewSettings.Items[firstVisbleItemIndex];
                }
                else if (first < firstVisbleItemIndex && last >= firstVisbleItemIndex)
                {
                    multimediaSettingsDlg.listViewSettings.TopItem = multimediaSettingsDlg.listViewSettings.Items[firstVisbleItemIndex];
                }
                else if (last < firstVisbleItemIndex)
                {
                    multimediaSettingsDlg.listViewSettings.TopItem = multimediaSettingsDlg.listViewSettings.Items[last + 1];
                }
                else
                {
                    multimediaSettingsDlg.listViewSettings.TopItem = multimediaSettingsDlg.listViewSettings.Items[last + 1 - (visibleItemCounts - 1)];
                }
                for (int i = 0; i < selectIndexes.Length; i++)
                {
                    multimediaSettingsDlg.listViewSettings.Items[selectIndexes[i] + 1].Selected = true;
                }
                SetMovieTabStatus();
                lastSelectedRow = -1;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        public void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.InitialDirectory = string.Empty;
                ofd.Filter = XMLResourceManager.Default.GetMLString("WNV_MLIB_FILE_FILTER_50");
                ofd.FileName = "movie.lst";
                ofd.Multiselect = false;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    string[] fileNameList = File.ReadAllLines(ofd.FileName, Encoding.UTF8);
                    string errorMsg = string.Empty;
                    if (!ValidateFilePathList(fileNameList, ref errorMsg))
                    {
                        MessageBox.Show(errorMsg, CaptionNV4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    movieFileList = new List<string>(fileNameList);
                    if (movieFileList.Count > 64)
                    {
                        movieFileList.RemoveRange(64, movieFileList.Count - 64);
                    }
                    BindMovieFileList(movieFileList);
                    AddWaterMarkItem(movieFileList.Count + 1);
                    multimediaSettingsDlg.listViewSettings.Invalidate();
                    multimediaSettingsDlg.listViewSettings.Items[0].Selected = true;
                    SetMovieTabStatus();
                }
                ofd.Dispose();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        public void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.InitialDirectory = string.Empty;
                sfd.Filter = XMLResourceManager.Default.GetMLString("WNV_MLIB_FILE_FILTER_50");
                sfd.FileName = "movie.lst";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    File.WriteAllLines(sfd.FileName, movieFileList.ToArray(), Encoding.ASCII);
                }
                sfd.Dispose();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        public void UseEventRecording_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
#if DEBUG
                ErrorLogHandler.Instance.WriteLog("MultimediaSettingsDlgHandler -> UseEventRecording_CheckedChanged", ELogType.TRACE);
#endif
                if (multimediaSettingsDlg.chkBoxUseEventRecording.Checked)
                {
                    SetRecordTabStatus(true);
                }
                else
                {
                    SetRecordTabStatus(false);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        public void intInputEventBeforeAfter_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(multimediaSettingsDlg.intInputEventBefore.Text.Trim()))
            {
                multimediaSettingsDlg.intInputEventBefore.Value = 1;
            }
            if (string.IsNullOrEmpty(multimediaSettingsDlg.intInputEventAfter.Text.Trim()))
            {
                multimediaSettingsDlg.intInputEventAfter.Value = 1;
            }
        }

        public void btnTriggerDevice_Click(object sender, EventArgs e)
        {
            try
            {
#if DEBUG
                ErrorLogHandler.Instance.WriteLog("MultimediaSettingsDlgHandler -> btnTriggerDevice_Click", ELogType.TRACE);
#endif
                multimediaSettingsDlg.txtBoxTriggerDevice.ShowTCEDialogForAll("BIT_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        public void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
#if DEBUG
                ErrorLogHandler.Instance.WriteLog("MultimediaSettingsDlgHandler -> btnOK_Click", ELogType.TRACE);
#endif
                if (!isValidPath)
                {
                    return;
                }
                if (multimediaSettingsDlg.chkBoxUseEventRecording.Checked)
                {
                    if (!ValidateControls())
                    {
                        return;
                    }
                    multimediaCDC.UseEventRecording = eCheckState.E_CHECKED;
                    multimediaCDC.TriggerDeviceName = multimediaSettingsDlg.txtBoxTriggerDevice.Text.GetDeviceAddressForCDCValues();
                    multimediaCDC.RecTimeBefore = Convert.ToInt16(multimediaSettingsDlg.intInputEventBefore.Text);
                    multimediaCDC.RectTimeAfter = Convert.ToInt16(multimediaSettingsDlg.intInputEventAfter.Text);
                }
                else
                {
                    multimediaCDC.UseEventRecording = eCheckState.E_UNCHECKED;
                    multimediaCDC.TriggerDeviceName = string.Empty;
                    multimediaCDC.RecTimeBefore = 15;
                    multimediaCDC.RectTimeAfter = 15;
                }
                SaveRecTarget();
                multimediaCDC.VInput = multimediaSettingsDlg.radioNTSC.Checked ? VideoInput.NTSC : VideoInput.PAL;
                WNVManager.Default.MultimediaCDC = multimediaCDC;
                UpdateCDC();
                multimediaSettingsDlg.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void SaveRecTarget()
        {
            bool isDualCHAVI = CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie();
            if (multimediaSettingsDlg.chkBoxUseEventRecording.Checked)
            {
                if (isDualCHAVI)
                {
                    multimediaCDC.RecTarget = RecordingTarget.VIDEO_ONLY;
                    multimediaCDC.RecordInputChannel = multimediaSettingsDlg.radioChannel1.Checked ? RecordingChannel.CH1 : RecordingChannel.CH2;
                }
                else
                {
                    multimediaCDC.RecTarget = multimediaSettingsDlg.radioVideoAudio.Checked ? RecordingTarget.VIDEO_AUDIO : RecordingTarget.VIDEO_ONLY;
                    multimediaCDC.RecordInputChannel = RecordingChannel.CH1;
                }
            }
            else
            {
                if (isDualCHAVI)
                {
                    multimediaCDC.RecTarget = RecordingTarget.VIDEO_ONLY;
                    multimediaCDC.RecordInputChannel = RecordingChannel.CH1;
                }
                else
                {
                    multimediaCDC.RecTarget = RecordingTarget.VIDEO_AUDIO;
                    multimediaCDC.RecordInputChannel = RecordingChannel.CH1;
                }
            }
        }

        public void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
#if DEBUG
                ErrorLogHandler.Instance.WriteLog("MultimediaSettingsDlgHandler -> btnSelect_Click", ELogType.TRACE);
#endif
                if (!isValidPath)
                {
                    return;
                }
                selectedFiles = new List<List<string>>();
                foreach (ListViewItem lvi in multimediaSettingsDlg.listViewSettings.SelectedItems)
                {
                    List<string> fileInfo = new List<string>();
                    fileInfo.Add(lvi.SubItems[0].Text);
                    fileInfo.Add(lvi.SubItems[1].Text);
                    selectedFiles.Add(fileInfo);
                }
                UpdateCDC();
                multimediaSettingsDlg.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        public void UpdateCDC()
        {
            WNVManager.Default.MultimediaCDC.FilePathList = movieFileList;
            WNVManager.Default.MultimediaCDC.IsModified = true;
            WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.MultimediaCDC);
        }

        private void AddWaterMarkItem(int movieID)
        {
            if (movieID > 64)
            {
                return;
            }
            ListViewItem lvi = new ListViewItem(movieID.ToString());
            lvi.SubItems.Add(XMLResourceManager.Default.GetMLString("WNV_MULTIMEDIA_WATER_PATH_50"));
            lvi.SubItems[1].ForeColor = System.Drawing.Color.Gray;
            multimediaSettingsDlg.listViewSettings.Items.Add(lvi);
        }

        public void BindMovieFileList(List<string> movieFiles)
        {
            multimediaSettingsDlg.listViewSettings.Items.Clear();
            for (int i = 0; i < movieFiles.Count; i++)
            {
                ListViewItem lvi = new ListViewItem((i + 1).ToString());
                lvi.SubItems.Add(movieFiles[i]);
                multimediaSettingsDlg.listViewSettings.Items.Add(lvi);
            }
        }

        private bool ValidateControls()
        {
            string message = string.Empty;
            bool areValidControls = multimediaSettingsDlg.txtBoxTriggerDevice.ValidateSelectedDeviceNameForInvalidCase("BIT_R_RW", ref message, false);
            if (!areValidControls)
            {
                multimediaSettingsDlg.tabControlMultimediaSetting.SelectedTabIndex = 1;
                multimediaSettingsDlg.txtBoxTriggerDevice.Focus();
                MessageBox.Show(message, CaptionNV4, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return areValidControls;
        }

        public void CheckInputFilePath(int selectedRow)
        {
            string fileName = multimediaSettingsDlg.textBoxAndButton.txtInput.Text;
            string errorMsg = string.Empty;
            isValidPath = ValidateInputFilePath(ref fileName, ref errorMsg);
            if (!isValidPath)
            {
                MessageBox.Show(errorMsg, CaptionNV4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                multimediaSettingsDlg.textBoxAndButton.Visible = true;
                multimediaSettingsDlg.textBoxAndButton.txtInput.Focus();
            }
            else if (!string.IsNullOrEmpty(fileName))
            {
                AddItemToMovieFileList(fileName, selectedRow);
            }
        }

        private bool ValidateInputFilePath(ref string filePath, ref string errorMessage)
        {
            bool isValid = true;

            filePath = filePath.Trim();

            Regex pattern = new Regex(@"\s*\\\s*", RegexOptions.CultureInvariant);
            filePath = pattern.Replace(filePath, @"\");

            if (string.IsNullOrEmpty(filePath))
            {
                return true;
            }
            if (isValid)
            {
                string pathForValid = filePath.StartsWith("A:\\") ? filePath.Substring(3) : filePath;
                foreach (char item in illegalCharacters)
                {
                    if (pathForValid.Contains(item))
                    {
                        isValid = false;
                        errorMessage = XMLResourceManager.Default.GetMLString("WNV_MULTIMEDIA_SETTING_IMPORT_ERROR_MESSAGE_FOR_ENTER_CHARACTER_INVALID_50");
                        break;
                    }
                }
            }

            if (isValid)
            {
                if (!filePath.Contains("\\"))
                {
                    filePath = "A:\\HGDATA01\\MOVIE\\" + filePath;
                }
                else if (filePath.Contains("\\\\"))
                {
                    isValid = false;
                    errorMessage = XMLResourceManager.Default.GetMLString("WNV_MULTIMEDIA_SETTING_IMPORT_ERROR_MESSAGE_FOR_ENTER_CONTINUOUS_BACKSLASH_50");
                }
                else if (filePath.EndsWith("\\"))
                {
                    isValid = false;
                    errorMessage = XMLResourceManager.Default.GetMLString("WNV_MULTIMEDIA_SETTING_IMPORT_ERROR_MESSAGE_FOR_ENTER_FOLDER_PATH_50");
                }
                else if (!filePath.StartsWith("A:\\"))
                {
                    if (filePath.StartsWith("\\"))
                    {
                        filePath = "A:" + filePath;
                    }
                    else
                    {
                        filePath = "A:\\HGDATA01\\MOVIE\\" + filePath;
                    }
                }

                string extension = CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie() ? ".avi" : ".mp4";
                if (!filePath.EndsWith(extension, StringComparison.OrdinalIgnoreCase))
                {
                    filePath = filePath + extension;
                }
                if (Encoding.Default.GetByteCount(filePath) > 250)
                {
                    filePath = filePath.Substring(0, 250);
                }
            }

            return isValid;
        }

        public bool ValidateFilePathList(string[] pathList, ref string errorMessage)
        {
            bool isValid = true;
            int counts = pathList.Length >= 64 ? 64 : pathList.Length;
            int rowException = 0;

            for (int i = 0; i < counts; i++)
            {
                rowException = i + 1;
                if (!pathList[i].StartsWith("A:\\"))
                {
                    isValid = false;
                    errorMessage = XMLResourceManager.Default.GetMLString("WNV_MULTIMEDIA_SETTING_IMPORT_ERROR_MESSAGE_FOR_LOCATION_INVALID_50");
                    break;
                }
                if (!WNVHelperFunction.IsAsciiCharacters(pathList[i]))
                {
                    isValid = false;
                    errorMessage = XMLResourceManager.Default.GetMLString("WNV_MULTIMEDIA_SETTING_IMPORT_ERROR_MESSAGE_FOR_CODING_TYPE_INVALID_50");
                    break;
                }
                if (pathList[i].EndsWith("\\"))
                {
                    isValid = false;
                    errorMessage = XMLResourceManager.Default.GetMLString("WNV_MULTIMEDIA_SETTING_IMPORT_ERROR_MESSAGE_FOR_FOLDER_PATH_50");
                    break;
                }
                if (pathList[i].Contains("\\\\"))
                {
                    isValid = false;
                    errorMessage = XMLResourceManager.Default.GetMLString("WNV_MULTIMEDIA_SETTING_IMPORT_ERROR_MESSAGE_FOR_CONTINUOUS_BACKSLASH_50");
                    break;
                }
                foreach (char item in illegalCharacters)
                {
                    if (pathList[i].Substring(3).Contains(item))
                    {
                        isValid = false;
                        errorMessage = XMLResourceManager.Default.GetMLString("WNV_MULTIMEDIA_SETTING_IMPORT_ERROR_MESSAGE_FOR_CHARACTER_INVALID_50");
                        break;
                    }
                }
                if (!isValid)
                {
                    break;
                }
                if (Encoding.Default.GetByteCount(pathList[i]) > 250)
                {
                    isValid = false;
                    errorMessage = XMLResourceManager.Default.GetMLString("WNV_MULTIMEDIA_SETTING_IMPORT_ERROR_MESSAGE_FOR_PATH_LENGTH_50");
                    break;
                }
            }
            if (!isValid)
            {
                errorMessage = string.Format(errorMessage, rowException);
            }
            return isValid;
        }
    }
}
