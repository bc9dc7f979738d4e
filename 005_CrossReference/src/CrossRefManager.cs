/*
 * Coordinates two cross-reference views, a main one and an editor one, each made of a CRHeader and
 * a CRMain, over one shared DocumentManager reached through the singleton Instance. Callers assign
 * the header and main controls, then call Activate or ActivateEditor, which initialize the
 * document manager and wire header events to it. Choosing a program file in a header's combo box
 * opens that document, copies its device properties back to the header and signals WaitHandler.
 * Program files are added through AddProgramFiles or AddEditorProgramFiles, and the Show and
 * Refresh methods fill the header's operand fields, ask the document manager for cross-reference
 * data, then refresh the grid. ClearData and ClearEditorData empty the two views again.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.ComponentModel;
using CrossReference.Controls;
using Data;
using Data.Core;
using TCE.ICore;
using TCE.ICore.Data;
using TCE.ICore.EvtArgs;
using TCE.ICore.Interfaces;
using Common.Defines;
using TALVINIA.TCE.ExceptionManager.ErrorLogHandler;
using System.Windows.Forms;
using System.Threading;

namespace CrossReference
{
   public class CrossRefManager
   {
      /// <summary>
      /// Created by the static initializer before Instance is first read; Instance returns this one
      /// object, and the private constructor keeps other code from creating more.
      /// </summary>
      private static CrossRefManager CRManager = new CrossRefManager();

      /// <summary>
      /// Raised with the caught exception by the program-file handlers and the AddProgramFiles
      /// methods; when it has no subscribers those methods write the exception to ErrorLogHandler
      /// instead.
      /// </summary>
      private event ErrorHandlerDelegate CrossRefErrors;

      /// <summary>
      /// Shared by both views: Activate and ActivateEditor both set its DocumentType and both
      /// attach a grid to its FormatCrossRefDataGrid event.
      /// </summary>
      private DocumentManager docMgr = new DocumentManager();

      /// <summary>
      /// Names of every program file passed to AddProgramFiles, in call order; it is handed to the
      /// main header as its combo box list and emptied by ClearData.
      /// </summary>
      private List<String> PrgFileNameList = new List<string>();
      /// <summary>
      /// Names of program files passed to AddEditorProgramFiles; emptied by ClearEditorData.
      /// </summary>
      private List<String> PrgFileEditorNameList = new List<string>();
      
      /// <summary>
      /// Main-view controls; they must be assigned through CrossRefHeader and CRMain before
      /// Activate and before any method that uses them.
      /// </summary>
      private CRHeader hdr = null;      
      private CRMain main = null;
      
      /// <summary>
      /// Editor-view controls, used by ActivateEditor, AddEditorProgramFiles,
      /// RefreshDeviceForEditorPrgFile and the dialog branch of ShowCrefInfoForSpecificProtocol.
      /// </summary>
      private CRHeader hdrEditor = null;
      private CRMain mainEditor = null;
      
      /// <summary>
      /// Copied into DocMgr by the WorkingPath setter, the only place in this class that assigns
      /// it.
      /// </summary>
      private String workingpath = String.Empty;
      /// <summary>
      /// Method to wait till crefheader program file select is done.
      /// </summary>
      public EventWaitHandle WaitHandler = new EventWaitHandle(false, EventResetMode.AutoReset);

       
      /// <summary>
      /// Only stored and returned by IsApplicationInFBDMode; nothing else in this class reads it.
      /// </summary>
      private bool wlrProgramTypeIsFBD = false;


      /// <summary>
      /// Private constructor to maintain singleton 
      /// </summary>
      private CrossRefManager()
      {
         
      }

      public static CrossRefManager Instance
      {
         get
         {
            return CRManager;
         }
      }
      public DocumentManager DocMgr
      {
         get
         {
            return docMgr;
         }
      }
      /// <summary>
      /// Read through DocMgr each time, so it reflects whatever collection the document manager
      /// currently holds.
      /// </summary>
      public ProgramFiles PrgFiles
      {
         get
         {
            return DocMgr.PrgFiles;
         }
      }

      public ProgramFiles PrgFilesEditor
      {
         get
         {
            return DocMgr.PrgEditorFiles;
         }
      }

      private List<String> ProgramFileNameList 
      { 
         get 
         {
            return PrgFileNameList;
         } 
      }

      private List<String> ProgramFileEditorNameList
      {
         get
         {
            return PrgFileEditorNameList;
         }
      }


      public CRHeader CrossRefHeader
      {
         get 
         {
            return hdr;

         }
         set
         {
            hdr = value;
            
         }
      }

      public CRMain CRMain
      {
         get 
         {
            return main;
        
         }
         set
         {
            main = value;

         }
      }
      public CRHeader CrossRefEditorHeader
      {
         get
         {
            return hdrEditor;

         }
         set
         {
            hdrEditor = value;

         }
      }

      public CRMain CREditorMain
      {
         get
         {
            return mainEditor;

         }
         set
         {
            mainEditor = value;

         }
      }
      public String WorkingPath
      {
         get
         {
            return workingpath;

         }
         set
         {
            workingpath = value;
            // Keeps the document manager's path in step with this one; assigning the field
            // directly would leave DocMgr with the old path.
            DocMgr.WorkingPath = value;
         }
      }
      /// <summary>
      /// To identify whether Program type is FBD or LD.
      /// </summary>
      public bool IsApplicationInFBDMode
      {
         get
         {
            return wlrProgramTypeIsFBD;
         }
         set
         {
            wlrProgramTypeIsFBD = value;

         }
      }
      
      /// <summary>
      /// Sets up the main view: the document manager is told to create CRefDocument instances and
      /// is initialized, then header and grid events are wired.
      /// </summary>
      public void Activate()
      {
         try
         {
            DocMgr.DocumentType= typeof(CRefDocument);
            DocMgr.Initialize();
            
            // CrossRefHeader and CRMain must already be set before this runs. If either is null,
            // the NullReferenceException is logged by the catch and activation leaves the
            // handlers partly attached.
            ReleaseEventHandlers();
            // Detaching first means a repeated Activate does not subscribe the handlers twice,
            // which would open the document and signal WaitHandler twice per selection. Multicast
            // delegates run in subscription order, so this handler opens the document before
            // CRMain's handler runs.
            this.CrossRefHeader.ProgramFileChanged += new EventHandler<EventArgs>(CRHeaderInfo_ProgramFileChanged);
            this.CrossRefHeader.ProgramFileChanged += new EventHandler<EventArgs>(CRMain.TCEHeaderInfo_ProgramFileChanged);
            this.CrossRefHeader.OperandTypeChanged += new EventHandler<OperandEventArgs>(DocMgr.CrossRefHeader_OperandTypeChanged);
            // The document manager raises this to let CRMain format its grid for a program file.
            DocMgr.FormatCrossRefDataGrid += new EventHandler<PrgFileEventArgs>(CRMain.DocMgr_FormatCrossRefDataGrid);
         }
         catch(Exception e)
         {
            // Any exception here is only logged; the caller gets no signal that activation failed.
            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace));
         }
      }

      /// <summary>
      /// Removing a newly created delegate works because C# delegates compare equal when they share
      /// target and method, and removing one that was never attached does nothing, so this can run
      /// before the first Activate.
      /// </summary>
      public void ReleaseEventHandlers()
      {
         // With no header assigned nothing is detached, including the grid handler on DocMgr,
         // because that removal sits inside this check.
         if(this.CrossRefHeader != null)
         {
            this.CrossRefHeader.ProgramFileChanged -= new EventHandler<EventArgs>(CRHeaderInfo_ProgramFileChanged);
            this.CrossRefHeader.OperandTypeChanged -= new EventHandler<OperandEventArgs>(DocMgr.CrossRefHeader_OperandTypeChanged);

            if (this.CRMain != null)
            {
               this.CrossRefHeader.ProgramFileChanged -= new EventHandler<EventArgs>(CRMain.TCEHeaderInfo_ProgramFileChanged);
               DocMgr.FormatCrossRefDataGrid -= new EventHandler<PrgFileEventArgs>(CRMain.DocMgr_FormatCrossRefDataGrid);
            }
         }
      }

      /// <summary>
      /// Editor counterpart of Activate: it calls InitializeEditor and attaches the manager's
      /// editor program-file handler and the operand handler to the editor header, and the editor
      /// grid to FormatCrossRefDataGrid.
      /// </summary>
      public void ActivateEditor()
      {
         try
         {
            DocMgr.DocumentType = typeof(CRefDocument);
            DocMgr.InitializeEditor();

            ReleaseEditorEventHandlers();
            this.CrossRefEditorHeader.ProgramFileChanged += new EventHandler<EventArgs>(CRHeaderEditorInfo_ProgramFileChanged);
            this.CrossRefEditorHeader.OperandTypeChanged += new EventHandler<OperandEventArgs>(DocMgr.CrossRefHeader_OperandTypeChanged);
            // Because DocMgr is shared, once both Activate and ActivateEditor have run, one
            // FormatCrossRefDataGrid raise reaches both CRMain and CREditorMain.
            DocMgr.FormatCrossRefDataGrid += new EventHandler<PrgFileEventArgs>(CREditorMain.DocMgr_FormatCrossRefDataGrid);
         }
         catch (Exception e)
         {
            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace));
         }
      }
      #region Merge

      /// <summary>
      /// Mirror of ReleaseEventHandlers for the editor view; ClearEditorData calls it before
      /// nulling the editor controls, because afterwards this check would find no header and detach
      /// nothing.
      /// </summary>
      public void ReleaseEditorEventHandlers()
      {
         if (this.CrossRefEditorHeader != null)
         {
            this.CrossRefEditorHeader.ProgramFileChanged -= new EventHandler<EventArgs>(CRHeaderEditorInfo_ProgramFileChanged);
            this.CrossRefEditorHeader.OperandTypeChanged -= new EventHandler<OperandEventArgs>(DocMgr.CrossRefHeader_OperandTypeChanged);

            if (this.CREditorMain != null)
            {
               DocMgr.FormatCrossRefDataGrid -= new EventHandler<PrgFileEventArgs>(CREditorMain.DocMgr_FormatCrossRefDataGrid);
            }
         }
      }
      #endregion

      /// <summary>
      /// Runs when the main header's program-file selection changes; sender must be a DevComponents
      /// ComboBoxEx, otherwise the cast throws and the exception goes to CrossRefErrors or the log.
      /// </summary>
      private void CRHeaderInfo_ProgramFileChanged(object sender, EventArgs e)
      {
         try
         {
            DevComponents.DotNetBar.Controls.ComboBoxEx header = (DevComponents.DotNetBar.Controls.ComboBoxEx)sender;
            // The selected item is taken as the program file name, the same names AddProgramFiles
            // puts into the header list.
            DocMgr.OpenDocument((String)header.SelectedItem);
            this.CrossRefHeader.AssocDevProps = DocMgr.ActiveDocument.DeviceProperties;
            // WaitHandler auto-resets, so each Set releases one waiting thread; if opening throws,
            // Set is skipped and no waiter is released by this selection.
            WaitHandler.Set();

         }
         catch (Exception ex)
         {
            if (CrossRefErrors != null)
            {
               CrossRefErrors(ex);
            }
            else
            {
               ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
         }
      }

      /// <summary>
      /// Editor counterpart: it opens through OpenEditorDocument, still reads DocMgr.ActiveDocument
      /// for the properties, and signals the same WaitHandler as the main view.
      /// </summary>
      private void CRHeaderEditorInfo_ProgramFileChanged(object sender, EventArgs e)
      {
         try
         {
            DevComponents.DotNetBar.Controls.ComboBoxEx header = (DevComponents.DotNetBar.Controls.ComboBoxEx)sender;
                DocMgr.OpenEditorDocument((String)header.SelectedItem);
            this.CrossRefEditorHeader.AssocDevProps = DocMgr.ActiveDocument.DeviceProperties;
            WaitHandler.Set();

         }
         catch (Exception ex)
         {
            if (CrossRefErrors != null)
            {
               CrossRefErrors(ex);
            }
            else
            {
               ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
         }
      }


      /// <param name="programFile"></param>
      public void AddProgramFiles(ProgramFile programFile, Dictionary<string, IDevice> devices=null)
      {
         try
         {
            // Registers the file, with its device map or null when omitted, then records its name;
            // the name list accepts duplicates, so adding one file twice lists its name twice.
            this.PrgFiles.Add(programFile,devices);
            ProgramFileNameList.Add(programFile.Name);
            // The whole accumulated list is reassigned each time, so the combo box gets every name
            // added so far, not only the new one.
            this.CrossRefHeader.ProgramFiles = ProgramFileNameList;
            // Reads DocMgr.ActiveDocument, so a document must already be active; if it is null the
            // exception skips the enabling below and goes to CrossRefErrors or the log.
            this.CrossRefHeader.AssocDevProps = DocMgr.ActiveDocument.DeviceProperties;
            this.CRMain.EnableControls(true);
            this.CRMain.ConstructContextMenu();
            this.CrossRefHeader.EnableControls(true);
         }
         catch (Exception se)
         {
            // If nobody subscribes to CrossRefErrors, the failure goes to the error log.
            if (this.CrossRefErrors != null)
               CrossRefErrors(se);
            else
               ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(se.Message, se.StackTrace));
         }
      }

      /// <param name="programFile"></param>
      public void AddEditorProgramFiles(ProgramFile programFile)
      {
         try
         {
            // Editor files go to the editor collection through AddEditor; this path never reads
            // ActiveDocument.
            this.PrgFilesEditor.AddEditor(programFile);
            ProgramFileEditorNameList.Add(programFile.Name);
            this.CREditorMain.EnableControls(true);
            this.CREditorMain.ConstructContextMenu();
            this.CrossRefEditorHeader.EnableControls(true);
         }
         catch (Exception se)
         {
            if (this.CrossRefErrors != null)
               CrossRefErrors(se);
            else
               ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(se.Message, se.StackTrace));
         }
      }


      /// <summary>
      /// Shows the program-file selector and both panel titles; both main-view controls must be
      /// set, and no catch surrounds these lines.
      /// </summary>
      public void EnableCRWControls()
      {
         this.CrossRefHeader.ProgramFileCombo.Visible = true;
         this.CrossRefHeader.ProgramFileLabel.Visible = true;
         this.CRMain.LDRPanel.TitlePanel.Visible = true;
         this.CRMain.WNVPanel.TitlePanel.Visible = true;
      }

      /// <summary>
      /// Refresh the Device in the Crossrefernce Main View
      /// </summary>
      /// <param name="changedDevice"></param>
      /// <param name="programFileName"></param>
      public void RefreshDeviceForPrgFile(Device changedDevice, string programFileName,bool isEditor=false)
      {
         // isEditor defaults to false, so callers that omit it refresh the main view.
         if (isEditor)
         {
            RefreshDeviceForEditorPrgFile(changedDevice, programFileName);
         }
         else
         {
            // For a device, column 2 uses percent sizing and the allocation text is shown; the
            // AB-tag and protocol methods switch it to auto size and hide it.
            this.CrossRefHeader.tableLayoutPanel2.ColumnStyles[2].SizeType = System.Windows.Forms.SizeType.Percent;
            CRManager.CrossRefHeader.AllocationText.Visible = true;
            // The document manager returns a device copy or null; when null, tag and comment come
            // from changedDevice itself.
            IDevice clonedDevice = this.DocMgr.RefreshDeviceForPrgFile(changedDevice, programFileName);
            if (clonedDevice == null)
            {
               this.CrossRefHeader.OprndText = changedDevice.Tag;
               this.CrossRefHeader.CmntText = changedDevice.Comment;
            }
            else
            {
               this.CrossRefHeader.OprndText = clonedDevice.Tag;
               this.CrossRefHeader.CmntText = clonedDevice.Comment;

            }
            // The allocation number always comes from changedDevice, even when a copy was
            // returned.
            this.CrossRefHeader.AllocNoText = changedDevice.AllocationNo;
            // An operand with no tag falls back to the allocation number; for example, an empty
            // Tag with AllocationNo "D100" shows "D100" as the operand.
            if (string.IsNullOrEmpty(this.CrossRefHeader.OprndText))
            {
               this.CrossRefHeader.OprndText = this.CrossRefHeader.AllocNoText;
            }
            // The grid is refreshed before ActiveProgramFile is set and grid settings applied;
            // DoDataExchange(null) and the window refresh then update the header.
            this.CRMain.RefreshCrossReference();
            this.CrossRefHeader.ActiveProgramFile = programFileName;
            this.CRMain.SetGridSettings();
            this.CrossRefHeader.DoDataExchange(null);
                this.CrossRefHeader.RefereshCrossReferenceWindow();
         }
      }
      /// <summary>
      /// Refresh the Device in the Crossrefernce Main View
      /// </summary>
      /// <param name="ChangedDevice"></param>
      /// <param name="ProgramFileName"></param>
      private void RefreshDeviceForEditorPrgFile(Device ChangedDevice, string ProgramFileName)
      {
         // Same steps as the main branch on the editor controls, except that the fallback check
         // compares with string.Empty, so only an empty operand text, not a null one, takes the
         // allocation number.
         this.CrossRefEditorHeader.tableLayoutPanel2.ColumnStyles[2].SizeType = System.Windows.Forms.SizeType.Percent;
         CRManager.CrossRefEditorHeader.AllocationText.Visible = true;
         IDevice clonedDevice = this.DocMgr.RefreshDeviceForPrgFile(ChangedDevice, ProgramFileName);
         if (clonedDevice == null)
         {
            this.CrossRefEditorHeader.OprndText = ChangedDevice.Tag;
            this.CrossRefEditorHeader.CmntText = ChangedDevice.Comment;
         }
         else
         {
            this.CrossRefEditorHeader.OprndText = clonedDevice.Tag;
            this.CrossRefEditorHeader.CmntText = clonedDevice.Comment;
         }
         this.CrossRefEditorHeader.AllocNoText = ChangedDevice.AllocationNo;
         if (this.CrossRefEditorHeader.OprndText == string.Empty)
            this.CrossRefEditorHeader.OprndText = this.CrossRefEditorHeader.AllocNoText;
         this.CREditorMain.RefreshCrossReference();
         this.CrossRefEditorHeader.ActiveProgramFile = ProgramFileName;
         this.CREditorMain.SetGridSettings();
         // This refreshes CrossRefEditorHeader, the editor header.
         this.CrossRefEditorHeader.DoDataExchange(null);
      }

      /// <param name="node"></param>
      public void ShowCrefInfoForABTag(XmlNode node, string ProgramFileName)
      {
         // No allocation number applies to an AB tag, so the allocation text is hidden and column
         // 2 auto-sizes.
         this.CrossRefHeader.tableLayoutPanel2.ColumnStyles[2].SizeType = System.Windows.Forms.SizeType.AutoSize;
         CRManager.CrossRefHeader.AllocationText.Visible = false;
         // The operand is the node's first XML attribute value; a node without attributes throws,
         // and with no catch here the exception reaches the caller.
         this.CrossRefHeader.OprndText = node.Attributes[0].Value;
  
         // Data is loaded before ActiveNode is set and the grid refreshed.
         this.DocMgr.ShowCrossReference(node, ProgramFileName);
         this.CrossRefHeader.ActiveNode = node;
         this.CRMain.RefreshCrossReference();
         this.CRMain.SetGridSettings();
      }
      public void ShowCrefInfoForSpecificProtocol(string deviceStr, Dictionary<string, List<DeviceInfo>> deviceInfoDict, string programFileName, int deviceIndex, bool isDialog = false)
      {
         try
         {
            // isDialog selects the editor pair, otherwise the main pair is used; a null control
            // throws and the exception is logged.
            CRHeader activeCR = CrossRefHeader;
            CRMain activrCr = CRMain;
            if (isDialog)
            {
               activeCR = CrossRefEditorHeader;
               activrCr = CREditorMain;
            }
            activeCR.tableLayoutPanel2.ColumnStyles[2].SizeType = System.Windows.Forms.SizeType.AutoSize;
            activeCR.AllocationText.Visible = false;
            // For DRAVEVIO programs with DRAVEVIO info loaded, the operand is shown as its first three
            // dot-separated parts, with the first part mapped to its configured application name.
            // For example, "3.X.Y.Z" shows as "<name of 3>.X.Y" when key 3 is configured.
            if (DocMgr.ActiveDocument.PrgFile.IsDRAVEVIOProtocol() && DocMgr.ActiveDocument.DRAVEVIOInfo != null)
            {
               string[] cxArray = deviceStr.Split('.');
               // With two parts or fewer, the device string is shown as it is.
               if (cxArray.Length > 2)
               {
                  string configurationAppCx = cxArray[0];
                  int key = 0;
                  // When the first part is not an integer, TryParse leaves key at 0, so key 0 is
                  // looked up; "abc.X.Y" is renamed only if key 0 is configured.
                  int.TryParse(configurationAppCx, out key);
                  if (DocMgr.ActiveDocument.DRAVEVIOInfo.ConfigureApplication.ContainsKey(key))
                  {
                     cxArray[0] = DocMgr.ActiveDocument.DRAVEVIOInfo.ConfigureApplication[key];
                  }
                  // Parts after the third are dropped.
                  activeCR.OprndText = cxArray[0] + "." + cxArray[1] + "." + cxArray[2];
               }
               else
               {
                  activeCR.OprndText = deviceStr;
               }
            }
            else
            {
               activeCR.OprndText = deviceStr;
            }
            // The comment field is always cleared in this view.
            activeCR.CmntText = string.Empty;
            if (deviceInfoDict != null)
            {
               // deviceStr must be a key of deviceInfoDict; a missing key throws
               // KeyNotFoundException, which is logged, leaving the header updated but the grid
               // not refreshed.
               DocMgr.ShowCrossReference(deviceInfoDict[deviceStr], programFileName);
            }
            else
            {
               // With no dictionary an empty list is passed, so the grid shows no references.
               DocMgr.ShowCrossReference(new List<DeviceInfo>(), programFileName);
            }
            // Clearing ActiveNode keeps a node from an earlier ShowCrefInfoForABTag call from
            // staying set; the index and dictionary are stored on the header.
            activeCR.ActiveNode = null;
            activeCR.SpecificActiveIndex = deviceIndex;
            activeCR.SpecificDeviceInfoDict = deviceInfoDict;
            activrCr.RefreshCrossReference();
            activrCr.SetGridSettings();
         }
         catch (Exception ex)
         {
            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
         }
      }
      /// <param name="dravevioInfo"></param>
      public void UpdateDRAVEVIOConfigureName(DRAVEVIOInformation dravevioInfo)
      {
         // Replaces the info on whichever document is active now; later
         // ShowCrefInfoForSpecificProtocol calls use it to rename the first part.
         DocMgr.ActiveDocument.DRAVEVIOInfo = dravevioInfo;
      }


      /// <param name="programID"></param>
      /// <param name="RungNo"></param>
      /// <param name="elementPoint"></param>
      public void SelectCrossReferenceRow(int programID, int RungNo, Point elementPoint)
      {
         // Passes straight to the main view; the editor view is not involved.
         this.CRMain.SelectCrossReferenceRow(programID, RungNo, elementPoint);
      }

      /// <param name="NeoDev"></param>
      public void AddCrossRef(Device NeoDev)
      {
         // Each change goes to the document manager first, then the main grid is refreshed; these
         // methods do not refresh the editor grid.
         this.DocMgr.AddCrossRef(NeoDev);
         CRMain.RefreshCrossReference();
      }

      /// <param name="NeoDev"></param>
      /// <param name="oldCrossRef"></param>
      public void UpdateCrossRef(Device NeoDev, TCE.ICore.Data.CrossReference oldCrossRef)
      {
         this.DocMgr.UpdateCrossRef(NeoDev, oldCrossRef);
         CRMain.RefreshCrossReference();
      }

      /// <param name="NeoDev"></param>
      /// <param name="oldCrossRef"></param>
      public void RemoveCrossRef(Device NeoDev, TCE.ICore.Data.CrossReference oldCrossRef)
      {
         this.DocMgr.RemoveCrossRef(NeoDev, oldCrossRef);
         CRMain.RefreshCrossReference();
      }

      /// <param name="programFile"></param>
      /// <param name="tagFile"></param>
      public void LinkTagFile(ProgramFile programFile, TagFile tagFile)
      {
         // Only the association is made; no view is refreshed.
         this.DocMgr.AssociateTagFile(programFile, tagFile);
      }
      #region Editor
      #region Merge
      /// <summary>
      /// Handlers are detached first, while the editor header and main are still set; then
      /// controls, names, editor files and editor document data are cleared, and both editor
      /// references are nulled last, so new editor controls must be assigned before ActivateEditor.
      /// </summary>
      public void ClearEditorData()
      {
         this.ReleaseEditorEventHandlers();
         this.CREditorMain.ClearEditorData();
         this.CrossRefEditorHeader.ClearEditorData();
         this.ProgramFileEditorNameList.Clear();
         this.PrgFilesEditor.ClearEditor();
         // The editor collection gets both ClearEditor and Clear, and the document manager both
         // ClearEditor and ClearEditorData.
         this.PrgFilesEditor.Clear();
         this.DocMgr.ClearEditor();
         this.DocMgr.ClearEditorData();
         this.CREditorMain = null;
         this.CrossRefEditorHeader = null;
      }
      #endregion
      #endregion

      /// <summary>
      /// Clears the main grid, header, names, files and documents, but leaves event handlers
      /// attached and control references set; both main controls must be set or this throws.
      /// </summary>
      public void ClearData()
      {
         
         this.CRMain.ClearData(false);
         this.CrossRefHeader.ClearData(false);
         this.ProgramFileNameList.Clear();
         this.PrgFiles.Clear();
         this.DocMgr.ClearData();
      
      }
   
   }
}
