/*
 * Runs the modal dialog that picks which data groups to initialize on the operator interface's
 * external memory card, and records the choices in the caller's CommunicationCDC. The constructor
 * does all the work: it builds the dialog through the shared DialogFactory, wires the handlers,
 * disables check boxes the current operator interface type does not support, then blocks in
 * ShowDialog. While the dialog is open, the shared CheckedChanged handler keeps OK enabled only
 * while a box is ticked. On OK, flags are copied into m_CFInitializeData. The caller then reads
 * CFInitializeDlg.DialogResult to decide whether to proceed.
 */
using System;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DeviceCommunication;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;

namespace WindOINV3.DialogEventHandlers
{
  public  class CFInitializeDlgHandler
    {
    /// <summary>
    /// CF Initialize dialog object
    /// </summary>
        public WindOINV3.DialogManager.CFInitializeDialog CFInitializeDlg;
        /// <summary>
        /// Cached copy of the operator interface type read in LoadDialogInformation; btnOk_Click
        /// uses it to decide which flags to write.
        /// </summary>
        private eOIType m_eOIType;

        //Initializing CommunicationCDC object
        private CommunicationCDC m_pCommunicationCDC = new CommunicationCDC();
        //Constructor: Initializes dialog
        public CFInitializeDlgHandler(CommunicationCDC commCDC)
        {
          // Assigned before Init so that LoadDialogInformation and btnOk_Click write into the
          // caller's object, not the default one.
          m_pCommunicationCDC = commCDC;
          // Init ends in ShowDialog, so the constructor does not return until the dialog is
          // closed; the caller can inspect the results right after construction.
          Init();
        }

        /// <summary>
        /// This method initializes = dialog
        /// </summary>
       private void Init()
        {
          //Creating CF Initialize dialog and updating its string
          DialogFactory.Default.DialogType = WNVOI3Dialogs.CFInitializeDialog;
          // DialogFactory.Default is a shared singleton, so DialogType must be set immediately
          // before CreateDialog. The cast assumes the factory returns a CFInitializeDialog for
          // that type.
          CFInitializeDlg = (CFInitializeDialog)DialogFactory.Default.CreateDialog();
          MultiLanguage.Default.UpdateStrings(CFInitializeDlg);
          // Handlers are wired and boxes enabled or disabled before ShowDialog, because ShowDialog
          // blocks until the user closes the dialog.
          SubscribeEvents();
          LoadDialogInformation();
          CFInitializeDlg.ShowDialog();
        }

       /// <summary>
       /// This method loads dialog information
       /// </summary>
       private void LoadDialogInformation()
       {
         DeviceCommunicationManager.Default.parentWindow = WNVScreenEntityManager.Default.MainForm;
         // The type is stored on the shared CDC object as well as cached locally, so the caller's
         // communication code sees the same type the dialog used.
         m_pCommunicationCDC.m_eOIType = ConfigurationDataBase.Default.GetCurrentOIType();
         m_eOIType = m_pCommunicationCDC.m_eOIType;
         // TOP_F10 and TOP_F20 support none of the log, recipe, screenshot or project groups, so
         // those boxes are greyed out.
         if ((m_pCommunicationCDC.m_eOIType == eOIType.TOP_F10 ) ||
             (m_pCommunicationCDC.m_eOIType == eOIType.TOP_F20))
         {
           CFInitializeDlg.cdScreenShotData.Enabled = false;
           CFInitializeDlg.cbAlarmLogData.Enabled = false;
           CFInitializeDlg.cbDataLogData.Enabled = false;
           CFInitializeDlg.cbOperationLogData.Enabled = false;
           CFInitializeDlg.cbRecipeFiles.Enabled = false;
           CFInitializeDlg.cbProject.Enabled = false;
           CFInitializeDlg.cbMovieFiles.Enabled = m_pCommunicationCDC.m_eOIType == eOIType.NxSeries_700;
         }
         // The PLC program, picture and sound groups are unavailable on TOP_F10, TOP_F20 and
         // NT20S. The later flag copy in btnOk_Click uses the same three-type test.
         if ((m_pCommunicationCDC.m_eOIType == eOIType.TOP_F10) ||
              (m_pCommunicationCDC.m_eOIType == eOIType.TOP_F20) ||
              (m_pCommunicationCDC.m_eOIType == eOIType.NT20S))
         {
           CFInitializeDlg.cbPLCProgram.Enabled = false;
           CFInitializeDlg.cbPictureFiles.Enabled = false;
           CFInitializeDlg.cbSoundFiles.Enabled = false;
         }
       }
       /// <summary>
       /// This method subscribes the CF Initialize dialog events
       /// </summary>
       private void SubscribeEvents()
       {
            CFInitializeDlg.btnCancel.Click += new System.EventHandler(btnCancel_Click);
            CFInitializeDlg.btnOk.Click += new System.EventHandler(btnOk_Click);
            // All ten boxes share one handler, which re-evaluates every box on each change rather
            // than tracking a running count.
            CFInitializeDlg.cbAlarmLogData.CheckedChanged += cbCommon_CheckedChanged;
            CFInitializeDlg.cbDataLogData.CheckedChanged += cbCommon_CheckedChanged;
            CFInitializeDlg.cbMovieFiles.CheckedChanged += cbCommon_CheckedChanged;
            CFInitializeDlg.cbOperationLogData.CheckedChanged += cbCommon_CheckedChanged;
            CFInitializeDlg.cbPictureFiles.CheckedChanged += cbCommon_CheckedChanged;
            CFInitializeDlg.cbProject.CheckedChanged += cbCommon_CheckedChanged;
            CFInitializeDlg.cbPLCProgram.CheckedChanged += cbCommon_CheckedChanged;
            CFInitializeDlg.cbRecipeFiles.CheckedChanged += cbCommon_CheckedChanged;
            CFInitializeDlg.cdScreenShotData.CheckedChanged += cbCommon_CheckedChanged;
            CFInitializeDlg.cbSoundFiles.CheckedChanged += cbCommon_CheckedChanged;
        }

       private void cbCommon_CheckedChanged(object sender, EventArgs e)
       {
         // OK stays enabled while at least one box is ticked. For example, unticking the last
         // ticked box makes the whole condition false and disables OK.
         if(CFInitializeDlg.cbAlarmLogData.Checked
           || CFInitializeDlg.cbDataLogData.Checked
           || CFInitializeDlg.cbMovieFiles.Checked
           || CFInitializeDlg.cbOperationLogData.Checked
           || CFInitializeDlg.cbPictureFiles.Checked
           || CFInitializeDlg.cbProject.Checked
           || CFInitializeDlg.cbPLCProgram.Checked
           || CFInitializeDlg.cbRecipeFiles.Checked
           || CFInitializeDlg.cdScreenShotData.Checked
           || CFInitializeDlg.cbSoundFiles.Checked)
         {
           CFInitializeDlg.btnOk.Enabled = true;
         }
         else
         {
           CFInitializeDlg.btnOk.Enabled = ((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked == true ? true : false;
         }
       }
       /// <summary>
       /// This method is for clicking Ok Button
       /// </summary>
       /// <param name="sender"> object</param>
       /// <param name="e"> arguments</param>
       private void btnOk_Click(object sender, EventArgs e)
       {
         try
         {
           // Flags are written only for groups this type supports. On TOP_F10 or TOP_F20 these six
           // fields keep whatever values m_CFInitializeData already held.
           if ((m_eOIType != eOIType.TOP_F10 && m_eOIType != eOIType.TOP_F20))
           {
             m_pCommunicationCDC.m_CFInitializeData.m_bAlarmLogData = CFInitializeDlg.cbAlarmLogData.Checked;
             m_pCommunicationCDC.m_CFInitializeData.m_bLoggingData = CFInitializeDlg.cbDataLogData.Checked;
             m_pCommunicationCDC.m_CFInitializeData.m_bRecipeData = CFInitializeDlg.cbRecipeFiles.Checked;
             m_pCommunicationCDC.m_CFInitializeData.m_bScreenHardCopyData = CFInitializeDlg.cdScreenShotData.Checked;
             m_pCommunicationCDC.m_CFInitializeData.m_bProjectData = CFInitializeDlg.cbProject.Checked;
             m_pCommunicationCDC.m_CFInitializeData.m_bOperationData = CFInitializeDlg.cbOperationLogData.Checked;
           }
           // Same three-type condition as in LoadDialogInformation, so picture, sound and PLC
           // flags are written only when their boxes could have been enabled.
           if ((m_eOIType != eOIType.TOP_F10 &&
             m_eOIType != eOIType.TOP_F20 &&
             m_eOIType != eOIType.NT20S))
           {
             m_pCommunicationCDC.m_CFInitializeData.m_bPictureData = CFInitializeDlg.cbPictureFiles.Checked;
             m_pCommunicationCDC.m_CFInitializeData.m_bSoundData = CFInitializeDlg.cbSoundFiles.Checked;
             m_pCommunicationCDC.m_CFInitializeData.m_bPLCLadderData = CFInitializeDlg.cbPLCProgram.Checked;
           }
           // The movie flag is written only for NxSeries_700; for any other type the field is left
           // unchanged.
           if (m_eOIType == eOIType.NxSeries_700)
           {
             m_pCommunicationCDC.m_CFInitializeData.m_bMovieFilesData = CFInitializeDlg.cbMovieFiles.Checked;
           }
           // Setting DialogResult to OK before closing is what tells the caller to go ahead with
           // the initialization.
           CFInitializeDlg.DialogResult = DialogResult.OK;
           CFInitializeDlg.Close();
         }
         catch (Exception ex)
         {
           // If anything above throws, the error is logged and the dialog stays open without an OK
           // result.
           ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
         }
       }

        /// <summary>
        /// This method is for clicking Cancel Button
        /// </summary>
        /// <param name="sender"> object</param>
        /// <param name="e">arguments</param>
        private void btnCancel_Click(Object sender, EventArgs e)
        {
            // Closes without setting DialogResult to OK or writing any flags, so the caller's CDC
            // selections are left untouched.
            CFInitializeDlg.Close();
        }
    }
}
