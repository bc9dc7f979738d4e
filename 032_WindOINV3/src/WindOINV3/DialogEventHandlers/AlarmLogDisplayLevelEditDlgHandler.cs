/*
 * Runs a modal editor for the display settings of one or more alarm log levels: whether the level
 * is shown, and a text colour, background colour and flash setting for each of the occurrence,
 * recognition and confirmation states. The constructor copies the settings object and the per-item
 * flag list, fills the dialog from the copies, wires the change handlers and then blocks in
 * ShowDialog, so every edit lands on the copies while the dialog is open. Each handler writes one
 * setting into the copied object, sets its flag and keeps three preview labels in step with the
 * pickers. OK points the public Original fields at the copies, so the caller reads those fields
 * once construction returns to get the result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;

using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;
using WindOINV3.Common.Factory;
using WindOINV3.CDC;

using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using Globals;

namespace WindOINV3.DialogEventHandlers
{
    class AlarmLogDisplayLevelEditDlgHandler
    {
        private AlarmLogDisplayLevelEditDialog alarmLogEditDialog;
        /// <summary>
        /// Working copy that every handler edits; it reaches the caller only through
        /// AlarmLevelCDC_Original, and only when OK is pressed.
        /// </summary>
        private AlarmLogDisplayLevelCDC AlarmLevelCDC_Clone;
        /// <summary>
        /// Holds the caller's object until OK, then the edited copy; no handler writes to the
        /// object passed in.
        /// </summary>
        public AlarmLogDisplayLevelCDC AlarmLevelCDC_Original;

        /// <summary>
        /// Maps each of the three text items to a message ID used by GetTextColor; SetDialogInfo
        /// and the text handlers index it directly, so a missing key throws.
        /// </summary>
        private Dictionary<AlarmLogDisplayItemForTMC, int> TMCIDLst;
        private List<int> LevelLst;
        /// <summary>
        /// Ten flags in a fixed order: 0 for display, then text colour, background and flash for
        /// occurrence (1-3), recognition (4-6) and confirmation (7-9). On entry, true means the
        /// selected levels share that value; after OK, the list is true only for items the user
        /// changed, because SetDialogInfo clears every flag once the dialog is filled.
        /// </summary>
        public List<bool> IsSameLst_Original;
        private List<bool> IsSameLst_Clone;

        /// <summary>
        /// Shown behind a preview label when that label's background is set to none.
        /// </summary>
        private Color PlateColor;
        private bool isUseTextManager;

        /// <summary>
        /// Does not return until the dialog closes, because Init ends in ShowDialog. isSameLst must
        /// hold at least ten entries and IDLst must contain the three text keys, or the constructor
        /// throws before the dialog appears.
        /// </summary>
        public AlarmLogDisplayLevelEditDlgHandler(AlarmLogDisplayLevelCDC alarmLevelCDC, List<int> levLst, List<bool> isSameLst, Color plateColor, bool useTMC, Dictionary<AlarmLogDisplayItemForTMC, int> IDLst)
        {
            AlarmLevelCDC_Original = alarmLevelCDC;
            // The copy lets the caller's settings stay as they were when the dialog is closed
            // without OK.
            AlarmLevelCDC_Clone = new AlarmLogDisplayLevelCDC(alarmLevelCDC);

            IsSameLst_Original = isSameLst;
            // Copied for the same reason; the caller's list keeps its values unless OK replaces
            // the reference.
            IsSameLst_Clone = new List<bool>(isSameLst);

            LevelLst = levLst;
            PlateColor = plateColor;
            isUseTextManager = useTMC;
            TMCIDLst = IDLst;
            Init();
        }

        private void Init()
        {
            // The factory builds whichever dialog type was last assigned, so the type is set right
            // before CreateDialog.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.AlarmLogDisplayLevelEditDialog;
            alarmLogEditDialog = (AlarmLogDisplayLevelEditDialog)DialogFactory.Default.CreateDialog();

            MultiLanguage.Default.UpdateStrings(alarmLogEditDialog);

            SetLevelLabel(LevelLst);
            SetDialogInfo();
            // Handlers are attached only after the controls are filled, so the assignments in
            // SetDialogInfo do not fire them and mark items as changed.
            SubscribeEvents();

            // Blocks until BtnOK_Click or any other close; the constructor returns only then.
            alarmLogEditDialog.ShowDialog();
        }

        private void SubscribeEvents()
        {
            alarmLogEditDialog.chkDisplay.CheckValueChanged += new EventHandler(this.ChkDisplay_CheckValueChanged);

            alarmLogEditDialog.clrOccText.SelectedColorChanged += new EventHandler(this.ClrOccText_SelectedColorChanged);
            alarmLogEditDialog.clrOccBackGround.SelectedColorChanged += new EventHandler(this.ClrOccBack_SelectedColorChanged);

            alarmLogEditDialog.clrRecText.SelectedColorChanged += new EventHandler(this.ClrRecText_SelectedColorChanged);
            alarmLogEditDialog.clrRecBackGround.SelectedColorChanged += new EventHandler(this.ClrRecBack_SelectedColorChanged);

            alarmLogEditDialog.clrConText.SelectedColorChanged += new EventHandler(this.ClrConText_SelectedColorChanged);
            alarmLogEditDialog.clrConBackGround.SelectedColorChanged += new EventHandler(this.ClrConBack_SelectedColorChanged);

            // Each Y box and each N box shares one handler across the three states, which tells
            // them apart by the sender's Name.
            alarmLogEditDialog.rbOccFlashY.CheckedChanged += new EventHandler(this.RbFlashY_CheckedChanged);
            alarmLogEditDialog.rbOccFlashN.CheckedChanged += new EventHandler(this.RbFlashN_CheckedChanged);

            alarmLogEditDialog.rbRecFlashY.CheckedChanged += new EventHandler(this.RbFlashY_CheckedChanged);
            alarmLogEditDialog.rbRecFlashN.CheckedChanged += new EventHandler(this.RbFlashN_CheckedChanged);

            alarmLogEditDialog.rbConFlashY.CheckedChanged += new EventHandler(this.RbFlashY_CheckedChanged);
            alarmLogEditDialog.rbConFlashN.CheckedChanged += new EventHandler(this.RbFlashN_CheckedChanged);

            // Only OK is handled; closing the dialog any other way leaves the Original fields
            // untouched.
            alarmLogEditDialog.btnOK.Click += new EventHandler(BtnOK_Click);
        }

        /// <summary>
        /// Fills each control from the clone where its flag says the selected levels agree, and
        /// shows a blank state where they differ: an indeterminate checkbox, an empty Color, or
        /// both flash boxes cleared.
        /// </summary>
        private void SetDialogInfo()
        {
            if (IsSameLst_Clone[0])
                alarmLogEditDialog.chkDisplay.CheckState = AlarmLevelCDC_Clone.ShowLevel == eCheckState.E_CHECKED ? CheckState.Checked : CheckState.Unchecked;
            else
                alarmLogEditDialog.chkDisplay.CheckState = CheckState.Indeterminate;

            //Occurrence
            alarmLogEditDialog.clrOccText.SelectedColor = IsSameLst_Clone[1] ? AlarmLevelCDC_Clone.OccTextColor : new Color();
            alarmLogEditDialog.clrOccText.ShowTMCBtn = isUseTextManager;
            // A background colour whose Name is "0" is treated as no background: the picker is put
            // into its none state and the preview shows the plate colour instead.
            if (IsSameLst_Clone[2])
                SetBackGroundColor(AlarmLevelCDC_Clone.OccBackGroundColor.Name == "0", AlarmLevelCDC_Clone.OccBackGroundColor, alarmLogEditDialog.clrOccBackGround);
            else
                alarmLogEditDialog.clrOccBackGround.SelectedColor = new Color();

            // With mixed flash settings neither box is checked.
            if (IsSameLst_Clone[3])
            {
                alarmLogEditDialog.rbOccFlashY.Checked = AlarmLevelCDC_Clone.OccBlink == AlarmFlash.AlarmFlash_Y;
                alarmLogEditDialog.rbOccFlashN.Checked = AlarmLevelCDC_Clone.OccBlink == AlarmFlash.AlarmFlash_N;
            }
            else
            {
                alarmLogEditDialog.rbOccFlashY.Checked = false;
                alarmLogEditDialog.rbOccFlashN.Checked = false;
            }

            // The preview foreground may come from the message browser rather than from the
            // picker; see GetTextColor.
            alarmLogEditDialog.lblAlarmOcc.ForeColor = GetTextColor(alarmLogEditDialog.clrOccText, TMCIDLst[AlarmLogDisplayItemForTMC.OccTxtID]);
            // The choice between plate colour and picker colour follows the clone's stored
            // background, not the flag.
            alarmLogEditDialog.lblAlarmOcc.BackColor = AlarmLevelCDC_Clone.OccBackGroundColor.Name == "0" ? PlateColor : alarmLogEditDialog.clrOccBackGround.SelectedColor;

            //Recognition
            alarmLogEditDialog.clrRecText.SelectedColor = IsSameLst_Clone[4] ? AlarmLevelCDC_Clone.RecTextColor : new Color();
            alarmLogEditDialog.clrRecText.ShowTMCBtn = isUseTextManager;
            if (IsSameLst_Clone[5])
                SetBackGroundColor(AlarmLevelCDC_Clone.RecBackGroundColor.Name == "0", AlarmLevelCDC_Clone.RecBackGroundColor, alarmLogEditDialog.clrRecBackGround);
            else
                alarmLogEditDialog.clrRecBackGround.SelectedColor = new Color();

            if (IsSameLst_Clone[6])
            {
                alarmLogEditDialog.rbRecFlashY.Checked = AlarmLevelCDC_Clone.RecBlink == AlarmFlash.AlarmFlash_Y;
                alarmLogEditDialog.rbRecFlashN.Checked = AlarmLevelCDC_Clone.RecBlink == AlarmFlash.AlarmFlash_N;
            }
            else
            {
                alarmLogEditDialog.rbRecFlashY.Checked = false;
                alarmLogEditDialog.rbRecFlashN.Checked = false;
            }

            alarmLogEditDialog.lblAlarmRec.ForeColor = GetTextColor(alarmLogEditDialog.clrRecText, TMCIDLst[AlarmLogDisplayItemForTMC.RecTxtID]);
            alarmLogEditDialog.lblAlarmRec.BackColor = AlarmLevelCDC_Clone.RecBackGroundColor.Name == "0" ? PlateColor : alarmLogEditDialog.clrRecBackGround.SelectedColor;

            //Confirmation
            alarmLogEditDialog.clrConText.SelectedColor = IsSameLst_Clone[7] ? AlarmLevelCDC_Clone.ConTextColor : new Color();
            alarmLogEditDialog.clrConText.ShowTMCBtn = isUseTextManager;
            if (IsSameLst_Clone[8])
                SetBackGroundColor(AlarmLevelCDC_Clone.ConBackGroundColor.Name == "0", AlarmLevelCDC_Clone.ConBackGroundColor, alarmLogEditDialog.clrConBackGround);
            else
                alarmLogEditDialog.clrConBackGround.SelectedColor = new Color();

            if (IsSameLst_Clone[9])
            {
                alarmLogEditDialog.rbConFlashY.Checked = AlarmLevelCDC_Clone.ConBlink == AlarmFlash.AlarmFlash_Y;
                alarmLogEditDialog.rbConFlashN.Checked = AlarmLevelCDC_Clone.ConBlink == AlarmFlash.AlarmFlash_N;
            }
            else
            {
                alarmLogEditDialog.rbConFlashY.Checked = false;
                alarmLogEditDialog.rbConFlashN.Checked = false;
            }

            alarmLogEditDialog.lblAlarmCon.ForeColor = GetTextColor(alarmLogEditDialog.clrConText, TMCIDLst[AlarmLogDisplayItemForTMC.ConTxtID]);
            alarmLogEditDialog.lblAlarmCon.BackColor = AlarmLevelCDC_Clone.ConBackGroundColor.Name == "0" ? PlateColor : alarmLogEditDialog.clrConBackGround.SelectedColor;

            // Clearing every flag after filling turns the list into a record of edits: from here
            // on a flag becomes true only when its handler runs.
            for (int i = 0; i < IsSameLst_Clone.Count; i++)
                IsSameLst_Clone[i] = false;
        }

        /// <summary>
        /// Compresses an ascending level list into runs. For example, 1,2,3,5,7,8 gives "1-3, 5,
        /// 7-8": a gap closes any open run with its last value and starts a new entry, a step of
        /// one opens a run, and a run still open at the last element is closed there. Equal or
        /// falling neighbours match neither branch and are skipped. An empty list gives an empty
        /// string.
        /// </summary>
        private void SetLevelLabel(List<int> levLst)
        {
            string CachedMLString = levLst.Count > 0 ? levLst[0].ToString() : string.Empty;

            if (levLst.Count > 1)
            {
                bool plus = false;
                for (int i = 1; i < levLst.Count; i++)
                {
                    if (levLst[i] > levLst[i - 1] + 1)
                    {
                        // Closes the run that ended at the element before the gap.
                        if (plus)
                        {
                            CachedMLString += "-" + levLst[i - 1].ToString();
                            plus = false;
                        }

                        CachedMLString += ", " + levLst[i].ToString();
                    }
                    else if (levLst[i] == levLst[i - 1] + 1)
                    {
                        plus = true;

                        // No later gap remains to close the run, so the last element closes it
                        // here.
                        if (i == levLst.Count - 1)
                            CachedMLString += "-" + levLst[i].ToString();
                    }
                }
            }

            // A space separates the prefix from the numbers only when English is the selected
            // language.
            alarmLogEditDialog.lblLevel.Text = XMLResourceManager.Default.GetMLString("WNV_ALARMLOG_LEVEL_50") + (WindLDROptionsData.Instance.SelectedLanguage == "English" ? " " : string.Empty) + CachedMLString;
        }

        /// <summary>
        /// Uses the picker's none action instead of assigning the colour when no background is
        /// wanted.
        /// </summary>
        private void SetBackGroundColor(bool isNone, Color backColor, CustomColorPicker colPicker)
        {
            if (isNone)
            {
                colPicker.NoneBtnFunction();
                return;
            }

            colPicker.SelectedColor = backColor;
        }

        /// <summary>
        /// Sets the flash boxes from a value: None clears both, Y checks only the Y box and N
        /// checks only the N box, leaving the other box as it was.
        /// </summary>
        private void SetFlash(AlarmFlash alarmFlash, CheckBoxX yBtn, CheckBoxX nBtn)
        {
            switch (alarmFlash)
            {
                case AlarmFlash.AlarmFlash_None:
                    yBtn.Checked = false;
                    nBtn.Checked = false;
                    break;
                case AlarmFlash.AlarmFlash_Y:
                    yBtn.Checked = true;
                    break;
                case AlarmFlash.AlarmFlash_N:
                    nBtn.Checked = true;
                    break;
                default:
                    break;
            }
        }



        /// <summary>
        /// Every handler follows one pattern: update the clone, set the item's flag, and log any
        /// exception instead of letting it escape the event, so the dialog stays open.
        /// </summary>
        private void ChkDisplay_CheckValueChanged(object sender, EventArgs e)
        {
            try
            {
                AlarmLevelCDC_Clone.ShowLevel = alarmLogEditDialog.chkDisplay.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                IsSameLst_Clone[0] = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        private void ClrOccText_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                // The preview is refreshed before the clone is written; both read the picker's
                // current colour.
                alarmLogEditDialog.lblAlarmOcc.ForeColor = GetTextColor(alarmLogEditDialog.clrOccText, TMCIDLst[AlarmLogDisplayItemForTMC.OccTxtID]);
                AlarmLevelCDC_Clone.OccTextColor = alarmLogEditDialog.clrOccText.SelectedColor;
                IsSameLst_Clone[1] = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }

        }

        private void ClrRecText_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                alarmLogEditDialog.lblAlarmRec.ForeColor = GetTextColor(alarmLogEditDialog.clrRecText, TMCIDLst[AlarmLogDisplayItemForTMC.RecTxtID]);
                AlarmLevelCDC_Clone.RecTextColor = alarmLogEditDialog.clrRecText.SelectedColor;
                IsSameLst_Clone[4] = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }

        }

        private void ClrConText_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                alarmLogEditDialog.lblAlarmCon.ForeColor = GetTextColor(alarmLogEditDialog.clrConText, TMCIDLst[AlarmLogDisplayItemForTMC.ConTxtID]);
                AlarmLevelCDC_Clone.ConTextColor = alarmLogEditDialog.clrConText.SelectedColor;
                IsSameLst_Clone[7] = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        private void ClrOccBack_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                // Same none rule as SetDialogInfo: a colour named "0" shows the plate colour on
                // the preview, while the clone stores the picker's colour unchanged.
                alarmLogEditDialog.lblAlarmOcc.BackColor = alarmLogEditDialog.clrOccBackGround.SelectedColor.Name == "0" ? PlateColor : alarmLogEditDialog.clrOccBackGround.SelectedColor;
                AlarmLevelCDC_Clone.OccBackGroundColor = alarmLogEditDialog.clrOccBackGround.SelectedColor;
                IsSameLst_Clone[2] = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        private void ClrRecBack_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                alarmLogEditDialog.lblAlarmRec.BackColor = alarmLogEditDialog.clrRecBackGround.SelectedColor.Name == "0" ? PlateColor : alarmLogEditDialog.clrRecBackGround.SelectedColor;
                AlarmLevelCDC_Clone.RecBackGroundColor = alarmLogEditDialog.clrRecBackGround.SelectedColor;
                IsSameLst_Clone[5] = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        private void ClrConBack_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                alarmLogEditDialog.lblAlarmCon.BackColor = alarmLogEditDialog.clrConBackGround.SelectedColor.Name == "0" ? PlateColor : alarmLogEditDialog.clrConBackGround.SelectedColor;
                AlarmLevelCDC_Clone.ConBackGroundColor = alarmLogEditDialog.clrConBackGround.SelectedColor;
                IsSameLst_Clone[8] = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// The Y and N handlers both write the same blink field, each deriving it from its own box:
        /// Y checked or N unchecked gives Y, otherwise N. If a click changes both boxes, both
        /// events arrive at the same value. Matching by Name relies on the boxes having distinct
        /// names; a sender that matches none is ignored.
        /// </summary>
        private void RbFlashY_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (((CheckBoxX)sender).Name == alarmLogEditDialog.rbOccFlashY.Name)
                {
                    AlarmLevelCDC_Clone.OccBlink = ((CheckBoxX)sender).Checked ? AlarmFlash.AlarmFlash_Y : AlarmFlash.AlarmFlash_N;
                    IsSameLst_Clone[3] = true;
                }
                else if (((CheckBoxX)sender).Name == alarmLogEditDialog.rbRecFlashY.Name)
                {
                    AlarmLevelCDC_Clone.RecBlink = ((CheckBoxX)sender).Checked ? AlarmFlash.AlarmFlash_Y : AlarmFlash.AlarmFlash_N;
                    IsSameLst_Clone[6] = true;
                }
                else if (((CheckBoxX)sender).Name == alarmLogEditDialog.rbConFlashY.Name)
                {
                    AlarmLevelCDC_Clone.ConBlink = ((CheckBoxX)sender).Checked ? AlarmFlash.AlarmFlash_Y : AlarmFlash.AlarmFlash_N;
                    IsSameLst_Clone[9] = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        private void RbFlashN_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (((CheckBoxX)sender).Name == alarmLogEditDialog.rbOccFlashN.Name)
                {
                    // Mirror of RbFlashY_CheckedChanged: a checked N box means no flash.
                    AlarmLevelCDC_Clone.OccBlink = ((CheckBoxX)sender).Checked ? AlarmFlash.AlarmFlash_N : AlarmFlash.AlarmFlash_Y;
                    IsSameLst_Clone[3] = true;
                }
                else if (((CheckBoxX)sender).Name == alarmLogEditDialog.rbRecFlashN.Name)
                {
                    AlarmLevelCDC_Clone.RecBlink = ((CheckBoxX)sender).Checked ? AlarmFlash.AlarmFlash_N : AlarmFlash.AlarmFlash_Y;
                    IsSameLst_Clone[6] = true;
                }
                else if (((CheckBoxX)sender).Name == alarmLogEditDialog.rbConFlashN.Name)
                {
                    AlarmLevelCDC_Clone.ConBlink = ((CheckBoxX)sender).Checked ? AlarmFlash.AlarmFlash_N : AlarmFlash.AlarmFlash_Y;
                    IsSameLst_Clone[9] = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Hands the edited objects to the caller by replacing the public fields; closing ends
        /// ShowDialog, so the constructor returns right after.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Reference assignment only: after OK both public fields point at the working
                // copies, which no later code in this class changes.
                IsSameLst_Original = IsSameLst_Clone;
                AlarmLevelCDC_Original = AlarmLevelCDC_Clone;
                alarmLogEditDialog.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Returns the picker colour unless the picker is in text manager mode and holds the
        /// configured text manager colour. In that case the colour comes from the message browser's
        /// current display text group. txtID is one-based: ID 3 reads entry 2, and an ID of 0 or
        /// less keeps the picker colour.
        /// </summary>
        protected Color GetTextColor(CustomColorPicker clrText, int txtID)
        {
            Color color = clrText.SelectedColor;
            if (clrText.IsTMCColor())
            {
                if (clrText.SelectedColor.Equals(ConfigurationDataBase.Default.OItypeData.GetColorTMC().RGBClr) && txtID > 0)
                {
                    color = WNVManager.Default.MessageBrowserCDC.GetMessageColor(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, txtID - 1);
                }
            }
            return color;
        }
    }
}
