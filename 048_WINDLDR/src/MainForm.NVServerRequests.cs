/*
 * Answers the requests that WindOI-NV4 sends to WindLDR, and supplies the helpers WindLDR uses
 * toward NV4: downloading a project folder, saving as .pjw, switching PLC type or endian, showing,
 * closing or exiting the window, reporting changes, and listing expansion modules, system software
 * and tags. Most NV4->WLR entry points share one shape. They start from a success code and pick a
 * PLC-family controller by casting the MainController.Instance singleton according to
 * GlobalFunctions.PLCType. Any exception is logged and turned into UnknownError or an empty list.
 * A finally block then records the method name, argument and result through
 * AddSentAppInterfaceLogNV4. Shared state includes GlobalFunctions.PLCType, the controller
 * singleton, NV4Communicator.Instance.OpenFileName and the device address translation flag, which
 * the FT1A conversion sets and clears in a fixed order.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Serialization;
using WindLDR.ScreenEntityManager;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Structures;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindOINV4.WCFNetNamedPipeService;
using ErrorLogHandler = CommonClasses.DataClasses.ErrorLogHandler;
using ErrorType = WindLDR.Globals.Enums.ErrorType;
using TagInfo = WindOINV4.WCFNetNamedPipeService.TagInfo;
using ExpansionModuleType = WindOINV4.WCFNetNamedPipeService.ExpansionModuleType;
using EnumModuleType = WindLDR.DialogManager.EnumModuleType;

namespace WINDLDR
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm, IWindLDRServerToNV, WindLDR.CommonInterfaces.IWindLDRServerToWindLDR, IWindLDRServerToSimulator
    {
        /// <summary>
        /// FT1J PLC TYPE에 사용되는 Project download function
        /// </summary>
        private int DownloadWindlDRProjectForFT1J(string pathName)
        {
            int retVal = NV4IFReturnValue.Success;

            // The FT1J download reads only one file, project.cod, inside the folder NV4 passed;
            // for example "work\prj" becomes "work\prj\project.cod".
            string cod_file = Path.Combine(pathName, "project.cod");

            // The cast requires the controller singleton to be the FT1J controller; otherwise
            // InvalidCastException reaches the caller's catch and becomes UnknownError. A false
            // result is reported as LadderCompileError, which the caller uses to show compile
            // errors.
            if (!((LDRFT1JMainController)MainController.Instance).DownloadWindlDRProjectForFTxJ(cod_file))
            {
                return retVal = NV4IFReturnValue.LadderCompileError;
            }

            return retVal;
        }

        #region Inner Interface - NV4->WLR

        /// <summary>
        /// WindOI-NV4에서 다운로드를 선택하면 호출됨.
        /// pathName 폴더에 있는 프로젝트를 WindLDR로 다운로드함.
        /// </summary>
        public int DownloadWindLDRProject(string pathName)
        {
            // The finally block logs retVal, so every exit path assigns it, including the "return
            // retVal = ..." forms; a plain "return X" would log the stale value instead.
            int retVal = NV4IFReturnValue.Success;

            try
            {
                // Only a folder is accepted: a path naming a file is logged and rejected with
                // UnknownError. A path that does not exist makes File.GetAttributes throw, which
                // the catch below also maps to UnknownError.
                if ((FileAttributes.Directory & File.GetAttributes(pathName)) != FileAttributes.Directory)
                {
                    ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog("The file name is set in the file path.", string.Empty, ErrorType.Exception));
                    return retVal = NV4IFReturnValue.UnknownError;
                }

                // FT2ATouch is tested before FT1J, and every other PLC type falls through to the
                // HGxG/V download routine.
                if (GlobalFunctions.IsFT2ATouch(GlobalFunctions.PLCType))
                {
                    retVal = DownloadWindlDRProjectForFT2ATouch(pathName);
                }
                else if (GlobalFunctions.IsFT1J(GlobalFunctions.PLCType)) // FT1J
                {
                    retVal = DownloadWindlDRProjectForFT1J(pathName);
                }
                else
                {
                    retVal = DownloadWindlDRProjectForHGxG_V(pathName);
                }

                // The screen updates below run only for PLC types that support both the LAD/FBD
                // main window and the NV4 interface; for other types the download result is
                // returned unchanged.
                if (PLCTypeDependentFunctionality.Instance.SupportsLADorFBDMainWindow() && PLCTypeDependentFunctionality.Instance.SupportsNV4Interface())
                {
                    // The error status is read once here but used only when the download reported
                    // a compile error.
                    MainForm.PROGRAM_SIZE_STATUS status = MainController.Instance.GetProgramErrorStatus();

                    IProgramEditor program = MainController.Instance.GetMainProgram();
                    if (retVal == NV4IFReturnValue.LadderCompileError)
                    {
                        mainForm.SetBarProgramSize(program.ProgramSize, status);

                        // MessageList에 포함된 Message(RungIndex, Position)에 실제 화면상의 위치 정보를 담아 놓는다.
                        var messageList = WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList();
                        for (int i = 0; i < messageList.Count(); i++)
                        {
                            IError iError = messageList.GetMessage(i);
                            // The message's rung index is treated as 1-based (hence the minus
                            // one), while the position on the rung is passed as is.
                            iError.ErrorMousePoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(
                                (IProgram)program, iError.RungIndex - 1, iError.ErrorPositionOnRung);
                        }
                    }
                    else
                    {
                        // Any result other than a compile error shows the program size bar with
                        // Normal status, whatever GetProgramErrorStatus returned.
                        mainForm.SetBarProgramSize(program.ProgramSize, MainForm.PROGRAM_SIZE_STATUS.Normal);
                    }

                    // In simulator mode the editor leaves that mode through the file-menu command
                    // before the error list is shown, and then repaints the active document only
                    // if one exists.
                    if (mainForm.EditorMode == WindLDR.Globals.Enums.EnumEditorMode.Simulator)
                    {
                        MainController.Instance.ExcuteFileMenuCommand(5000);//simulator mode off
                        if (mainForm.GetActiveDocument() is not null)
                        {
                            mainForm.GetActiveDocument().Invalidate();
                        }
                    }

                    mainForm.InfoWindow.ShowErrorMessages(true);

                    // A successful download that still left messages in the list is reported as
                    // Warning, so NV4 can tell a clean build from one with remarks; for example,
                    // Success with three messages returns Warning.
                    if (retVal == NV4IFReturnValue.Success && WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Count() > 0)
                    {
                        retVal = NV4IFReturnValue.Warning;
                    }
                }

                return retVal;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                return retVal = NV4IFReturnValue.UnknownError;
            }
            finally
            {
                // This runs on every path, so the log shows the final code, including Warning or
                // UnknownError.
                ErrorLogHandler.ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4("NV4->WLR", "DownloadWindLDRProject", pathName, retVal.ToString());
            }
        }

        /// <summary>
        /// WindOI-NV4에서 “저장” 클릭시 호출됨.<br/>
        /// FT2ATouch, FT1J와 그 외(HGxG)를 분리하여 저장함.
        /// </summary>
        /// <returns>
        /// NV4IFReturnValue.Success : 1<br/>
        /// NV4IFReturnValue.SaveError : -8<br/>
        /// NV4IFReturnValue.UnknownError : -99<br/>
        /// </returns>
        /// <remarks>
        /// 파일 확장명을 비교하여 pjw가 아니면 에러처리<br/>
        /// </remarks>
        public int SaveWindLDRProjectAs(string fileName)
        {
            int retVal = NV4IFReturnValue.Success;

            try
            {
                // The extension test ignores case, so "A.PJW" passes, while "a.pjw.bak" or a name
                // with no extension returns ArgumentError before anything is saved. A null name
                // makes Path.GetExtension return null, and the resulting exception becomes
                // UnknownError.
                if (Path.GetExtension(fileName).ToLowerInvariant() != ".pjw")
                {
                    return retVal = NV4IFReturnValue.ArgumentError;
                }

                bool bRet = false;

                if (GlobalFunctions.IsFT2ATouch(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1J(GlobalFunctions.PLCType))
                {
                    // FT1J shares the FT2ATouch save path; if the current controller cannot be
                    // cast to LDRFT2ATouchMainController, the cast throws and the result is
                    // UnknownError.
                    bRet = ((LDRFT2ATouchMainController)MainController.Instance).SaveProject(fileName);
                }
                else
                {
                    bRet = ((LDRHGxGMainController)MainController.Instance).SaveProjectForNV4(fileName);
                }

                // A false from either save routine becomes SaveError; only exceptions give
                // UnknownError.
                if (!bRet)
                {
                    retVal = NV4IFReturnValue.SaveError;
                }

                return retVal;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                return retVal = NV4IFReturnValue.UnknownError;
            }
            finally
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4("NV4->WLR", "SaveWindLDRProjectAs", fileName, retVal.ToString());
            }
        }

        /// <summary>
        /// WindOI-NV4에서 PLC 타입이 변경되었을 때 호출됨.
        /// </summary>
        /// <param name="endian">
        /// NV4IFConst.LSB,
        /// NV4IFConst.MSB</param>
        /// <returns>
        /// NV4IFReturnValue.Success : 1<br/>
        /// NV4IFReturnValue.ArgumentError : -1<br/>
        /// NV4IFReturnValue.UnknownError : -99<br/>
        /// </returns>
        public int ChangeWindLDROIType(int plcType, int endian)
        {
            int retVal = NV4IFReturnValue.Success;

            try
            {
                // FT2ATouch and FT1J are handled in this block and return from it, so the HGxG/V
                // change below runs only for other type codes. The endian argument is used only by
                // the FT1A conversion branch.
                if (plcType == (int)WindLDR.Globals.Enums.EnumPLCTypes.FT2ATouchCPU || plcType == (int)WindLDR.Globals.Enums.EnumPLCTypes.FT1J)
                {
                    // A switch to FT1J while no project temporary folder path is set goes through
                    // the FT1A-to-FTxJ conversion, which reopens the file and converts it.
                    // Otherwise the current program is retyped in place.
                    if (WindLDR.Globals.Functions.GlobalFunctions.ProjectTemporaryFolderPath == null && plcType == (int)WindLDR.Globals.Enums.EnumPLCTypes.FT1J)
                    {
                        retVal = ChangeTypeFromFT1AToFTxJ(plcType, endian);
                    }
                    else
                    {
                        var program = ((LDRFT2ATouchMainController)MainController.Instance).GetMainProgram() as ILadder;

                        if (!CommunicationManager.TCE.NV4Communicator.Instance.ChangePLCTypeForFTxJ(plcType, program))
                        {
                            retVal = NV4IFReturnValue.UnknownError;
                        }
                    }

                    return retVal;
                }

                // plcType is not range-checked here: any value other than the two FTxJ codes is
                // handed to the HGxG/V type change, and a false result becomes UnknownError.
                var hgxgProgram = ((LDRHGxGMainController)MainController.Instance).GetMainProgram() as ILadder;
                if (!CommunicationManager.TCE.NV4Communicator.Instance.ChangePLCTypeForHGxGV(plcType, hgxgProgram))
                {
                    retVal = NV4IFReturnValue.UnknownError;
                }

                return retVal;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                return retVal = NV4IFReturnValue.UnknownError;
            }
            finally
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4("NV4->WLR", "ChangeWindLDROIType", plcType.ToString(), retVal.ToString());
            }
        }

        /// <summary>
        /// Converts an FT1A project to FT1J in three steps: open an FT1J program, read the FT1A
        /// file into it, then let NV4Communicator convert it and, on success, replace the device
        /// address list. It returns ArgumentError if the type is not FT1J or the open fails, and
        /// UnknownError if the conversion fails or throws.
        /// </summary>
        private int ChangeTypeFromFT1AToFTxJ(int plcType, int endian)
        {
            bool bRet = false;

            int retVal = NV4IFReturnValue.Success;

            try
            {
                ILadder program = null;
                // The current open file name is copied before the field is cleared, because step 1
                // below reads the FT1A project from this copy rather than from the field.
                string _tmpOpenFile = CommunicationManager.TCE.NV4Communicator.Instance.OpenFileName;
                CommunicationManager.TCE.NV4Communicator.Instance.OpenFileName = string.Empty;
                if (plcType == (int)WindLDR.Globals.Enums.EnumPLCTypes.FT1J)
                {
                    // The global PLC type and address translation mode are set before OpenNV4File
                    // runs. The finally block turns translation mode off again on every exit,
                    // including the early ArgumentError returns and exceptions.
                    WindLDR.Globals.Functions.GlobalFunctions.PLCType = WindLDR.Globals.Enums.EnumPLCTypes.FT1J;
                    WindLDR.Globals.Functions.GlobalFunctions.ProgramDeviceAddressTranslationMode = true; // enter the device address translate mode
                    bRet = ((LDRFT1JMainController)MainController.Instance).OpenNV4File();
                    program = ((LDRFT1JMainController)MainController.Instance).GetMainProgram() as ILadder;
                }
                else
                {
                    return retVal = NV4IFReturnValue.ArgumentError;
                }

                if (!bRet)
                {
                    return retVal = NV4IFReturnValue.ArgumentError;
                }

                //1 open FT1A
                MainController.Instance.ReadFT1AProject(_tmpOpenFile, program);

                //2 Change FTxJ
                bRet = CommunicationManager.TCE.NV4Communicator.Instance.ChangePLCTypeForFT1AToFTxJ(plcType, program, this, endian);
                // When the conversion reports failure, ReplaceDeviceAddressList is skipped and
                // UnknownError is returned.
                if (!bRet)
                {
                    retVal = NV4IFReturnValue.UnknownError;
                }
                else
                {
                    //3 Complete
                    MainController.Instance.ReplaceDeviceAddressList();
                }
                return retVal;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                retVal = NV4IFReturnValue.UnknownError;
                return retVal;
            }
            finally
            {
                WindLDR.Globals.Functions.GlobalFunctions.ProgramDeviceAddressTranslationMode = false; // exit the device address translate mode
                ErrorLogHandler.ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4("NV4->WLR", "ChangeTypeFromFT1AToFTxJ", plcType.ToString(), retVal.ToString());
            }
        }

        /// <summary>
        /// <remarks>new method</remarks>
        /// </summary>
        /// <returns>
        /// NV4IFReturnValue.Success : 1<br/>
        /// NV4IFReturnValue.UnknownError : -99<br/>
        /// </returns>
        public int ShowWindLDRWindow()
        {
            int retVal = NV4IFReturnValue.Success;
            try
            {
                // DisableKeyborad.Stop is called only when the invoking application is WindOPEN or
                // WindOI; other invokers skip it.
                if (WindLDR.Globals.Functions.GlobalFunctions.ApplicationInvoker == TALVINIAApplications.WindOPEN || WindLDR.Globals.Functions.GlobalFunctions.ApplicationInvoker == TALVINIAApplications.WindOI)
                {
                    DisableKeyborad.Stop();
                }

                // The active document is captured before ShowMainForm, and its tab is reselected
                // afterwards; with no active document, no tab is switched.
                var activeDocument = this.GetActiveDocument();

                ShowMainForm(FormWindowState.Maximized, false, false);

                if (null != activeDocument)
                {
                    ShowTabPage(activeDocument);
                }

                return retVal;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                retVal = NV4IFReturnValue.UnknownError;
                return retVal;
            }
            finally
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4("NV4->WLR", "ShowWindLDRWindow", string.Empty, retVal.ToString());
            }
        }

        /// <summary>
        /// <remarks>new method</remarks>
        /// </summary>
        /// <returns>
        /// NV4IFReturnValue.WindLDRDataNoChanged : 1<br/>
        /// NV4IFReturnValue.WindLDRDataChanged : -5<br/>
        /// NV4IFReturnValue.UnknownError : -99<br/>
        /// </returns>
        public int IsWindLDRDataChanged()
        {
            // Starts as WindLDRDataNoChanged and becomes WindLDRDataChanged only when the
            // controller reports a modified project. An exception yields UnknownError, which
            // ExitWindLDRProcess treats the same as "changed".
            int retVal = NV4IFReturnValue.WindLDRDataNoChanged;
            try
            {
                if (MainController.Instance.IsProjectModified())
                {
                    retVal = NV4IFReturnValue.WindLDRDataChanged;
                }

                return retVal;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                return retVal = NV4IFReturnValue.UnknownError;
            }
            finally
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4("NV4->WLR", "IsWindLDRDataChanged", string.Empty, retVal.ToString());
            }
        }

        /// <summary>
        /// <remarks>new method</remarks>
        /// </summary>
        /// <returns>
        /// NV4IFReturnValue.Success : 1<br/>
        /// NV4IFReturnValue.UnknownError : -99<br/>
        /// </returns>
        public int CloseWindLDRWindow()
        {
            int retVal = NV4IFReturnValue.Success;
            try
            {
                // The form is closed only when it is visible and not fully transparent. A hidden
                // or zero-opacity form is left open, and Success is still returned.
                if (true == mainForm.Visible && 0 != mainForm.Opacity)
                {
                    // The closing reason is stored on the form before Close is called, marking
                    // this as a user-initiated close; ExitWindLDRProcess stores FormOwnerClosing
                    // instead.
                    mainForm.FormClosingReason = CloseReason.UserClosing;
                    mainForm.Close();
                }

                return retVal;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                return retVal = NV4IFReturnValue.UnknownError;
            }
            finally
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4("NV4->WLR", "CloseWindLDRWindow", string.Empty, retVal.ToString());
            }
        }

        /// <summary>
        /// <remarks>new method</remarks>
        /// </summary>
        /// <returns>
        /// A list that contains expansion module information.
        /// Returns an empty list if the function fails.
        /// 
        /// for example, this function returns two units
        /// slot number 1: 6AP1260 = FC6A-D8R2
        /// slot number 2: 6AP1240 = FC6A-P4R1
        /// below is the json string data.
        /// [
        /// {"ModuleName":"6AP1260","SlotNumber":1},
        /// {"ModuleName":"6AP1240","SlotNumber":2}
        /// ]
        /// </returns>
        public List<ExpansionModuleInfo> GetExpansionModuleInfoInExpansionModuleEditorDialog()
        {
            // This list is both the result and what the finally log reports. On an exception it is
            // cleared, so the caller gets an empty list rather than a partial one.
            List<ExpansionModuleInfo> retModuleInfo = new List<ExpansionModuleInfo>(); //return

            // Evaluated in the finally block, so it describes the list's final contents; with the
            // two modules from the summary it produces "module count = 2,#1, 6AP1260,#2, 6AP1240".
            Func<string> GetExpansionModuleInfoResultString = () => 
            {
                string ret = string.Format("module count = {0}", retModuleInfo.Count);
                foreach (ExpansionModuleInfo item in retModuleInfo)
                {
                    ret += string.Format(",#{0}, {1}", item.SlotNumber, item.ModuleName);
                }
                return ret;
            }; 

            try
            {
                ILadder program = (ILadder)MainController.Instance.GetMainProgram();
                // If the function area settings are not FAS_HGxG, the "as" cast gives null and
                // reading MaxExpansionModule throws, which ends in an empty list.
                FAS_HGxG functionalAreaSetting = program.GetPlc().GetFunctionAreaSettings() as FAS_HGxG;
                IFC6AExpansionModulesInfo expansionModulesInfo = program.FC6AExpansionModulesInfo;

                int maxSlotCount = functionalAreaSetting.MaxExpansionModule;

                for (int i = 0; i < maxSlotCount; i++)
                {
                    // Only the first module list is read. Its first two entries are not slots, so
                    // Count - 2 expansion modules exist. For example, Count 5 with
                    // MaxExpansionModule 7 reports slots 1 to 3 and stops at i = 3, while a
                    // maximum of 2 would cap the result at two slots.
                    if (expansionModulesInfo.FC6AExpansionModuleList[0].Count - 2 <= i)
                    {
                        //expansion module count equals to the number of slots in the slot editor. no slot - no count
                        break;
                    }
                    ExpansionModuleInfo info;
                    // Slot numbers are 1-based while the loop index is 0-based; i = 0 reads list
                    // entry 2 and reports slot 1.
                    info.SlotNumber = i + 1;
                    //2 means base and power
                    IFC6AExpansionModule exModule = expansionModulesInfo.FC6AExpansionModuleList[0][2 + i];
                    // A null module type makes string.Copy throw, and the whole result becomes an
                    // empty list.
                    info.ModuleName = string.Copy(exModule.FC6AExpansionModuleType);
                    retModuleInfo.Add(info);
                }

                return retModuleInfo;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                retModuleInfo.Clear();
                return retModuleInfo;
            }
            finally
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4("NV4->WLR", "GetExpansionModuleInfoInExpansionModuleEditorDialog", "nothing", GetExpansionModuleInfoResultString());
            }
        }

        /// <summary>
        /// <remarks>new method</remarks>
        /// </summary>
        /// <param name="expansionModuleType">
        /// ExpansionModuleType.Analog
        /// ExpansionModuleType.Digital
        /// </param>
        /// <returns>
        /// A list that contains system program information.
        /// Returns an empty list if the function fails.
        /// </returns>
        public List<ExpansionModuleSystemSoftware> GetExpansionModuleSystemsoftware(int expansionModuleType)
        {
            WindLDR.Globals.SystemUpdateInfo.SystemUpdateInfo systemProgramInfo = WindLDR.Globals.SystemUpdateInfo.SystemUpdateInfo.Instance;
            List<ExpansionModuleSystemSoftware> retSystemSoftware = new List<ExpansionModuleSystemSoftware>(); //return

            //the extension is .bin
            Func<EnumModuleType, string, string> GetSystemBinFileRelativePathToPLC_Folder = (EnumModuleType moduleType, string version) =>
            {
                string systemFilename = systemProgramInfo.GetSystemFilename(GlobalFunctions.PLCType, version, moduleType);
                return string.Concat(WindLDR.ConfigurationManagement.ConfigurationManager.ApplicationPath,
                    Path.DirectorySeparatorChar, "PLC", Path.DirectorySeparatorChar, systemFilename, ".bin");
            };

            // Evaluated in the finally block; each entry is appended as ",item<index>, <version>,
            // <path>" after the count.
            Func<string> GetSystemProgramListResult = () =>
            {
                int index = 0;
                string ret = string.Format("version list count = {0}", retSystemSoftware.Count);
                foreach (ExpansionModuleSystemSoftware item in retSystemSoftware)
                {
                    ret += string.Format(",item{0}, {1}, {2}", index, item.Version, item.RelativePathToBinFile);
                    index++;
                }
                return ret;
            };

            try
            {
                EnumModuleType moduleType;
                // Only the NV4 Analog and Digital codes map to a dialog module type. Any other
                // code throws here, and the local catch logs it and returns an empty list.
                if (expansionModuleType == ExpansionModuleType.Analog)
		        {
			        moduleType = EnumModuleType.Analog;
		        }
		        else if (expansionModuleType == ExpansionModuleType.Digital)
		        {
			        moduleType = EnumModuleType.Digital;
		        }
		        else
		        {
			        throw new Exception(String.Format("An unknown expansionModuleType(={0}) is set.", expansionModuleType));
		        }

                // Each version string listed for this PLC type and module type yields one entry,
                // whose version number and bin path are both derived from that string. An empty
                // array gives an empty list without any error.
                string[] versionArray = systemProgramInfo.GetExModuleSystemProgramList(GlobalFunctions.PLCType, moduleType);
                foreach (var version in versionArray)
                {
                    ExpansionModuleSystemSoftware info;
                    info.Version = systemProgramInfo.GetSystemVersionNumber(version);
                    info.RelativePathToBinFile = GetSystemBinFileRelativePathToPLC_Folder(moduleType, version);
                    retSystemSoftware.Add(info);
                }
                return retSystemSoftware;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                retSystemSoftware.Clear();
                return retSystemSoftware;
            }
            finally
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4("NV4->WLR", "GetExpansionModuleSystemsoftware", expansionModuleType.ToString(), GetSystemProgramListResult());
            }
        }

        /// <summary>
        /// 임시 폴더를 삭제하고 WindLDR를 종료함.
        /// </summary>
        /// <param name="isForce">true이면 변경 여부와 관계없이 종료</param>
        /// <returns>
        /// NV4IFReturnValue.Success : 1<br/>
        /// NV4IFReturnValue.ExitNoSave<br/>
        /// NV4IFReturnValue.UnknownError : -99<br/>
        /// </returns>
        public int ExitWindLDRProcess(bool isForce = false)
        {
            int retVal = NV4IFReturnValue.Success;
            try
            {
                // Unless forced, any answer other than WindLDRDataNoChanged, including
                // UnknownError from a failing check, returns ExitNoSave at once. That path skips
                // folder cleanup, the close and the exit log entry below.
                if (!isForce && IsWindLDRDataChanged() != NV4IFReturnValue.WindLDRDataNoChanged)
                {
                    return NV4IFReturnValue.ExitNoSave;
                }

                // Temporary folders are deleted per PLC family; a type outside HGxG/V, FT2ATouch
                // and FT1J deletes none.
                if (GlobalFunctions.IsHGxG_V(GlobalFunctions.PLCType))
                {
                    ((LDRHGxGMainController)MainController.Instance).DeleteTemporaryFolders();
                }
                else if (GlobalFunctions.IsFT2ATouch(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1J(GlobalFunctions.PLCType))
                {
                    ((LDRMainController)MainController.Instance).DeleteTemporaryFolders();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                retVal = NV4IFReturnValue.UnknownError;
            }

            // The close is attempted in its own try, so it still runs when cleanup failed; a
            // failure in either step leaves UnknownError as the result.
            try
            {
                mainForm.FormClosingReason = CloseReason.FormOwnerClosing;
                mainForm.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                retVal = NV4IFReturnValue.UnknownError;
            }

            ErrorLogHandler.ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4("NV4->WLR", "ExitWindLDRProcess", "", retVal.ToString());
            return retVal;
        }

        /// <summary>
        /// 태그 정보를 NV4로 넘겨줌.
        /// </summary>
        public Tuple<List<TagInfo>, List<string>> GetTagInfo()
        {
            // In NV4 mode, cancelling the grid cell edit is queued to the UI thread with
            // BeginInvoke, which does not wait. The converted tag info is then returned directly,
            // with no try block and no interface log entry.
            if (WindOINV3.WNVManager.Default.IsWNV4)
            {
                mainForm.BeginInvoke(new Action(() => TCE.TCEManager.Instance.CancelTCEGridViewEditCell()));
                return WindOINV3.WNVManager.Default.ConvertToTransferTagInfoByWLRTagInfo();
            }

            Tuple<List<TagInfo>, List<string>> result = null;
            List<TagInfo> tagInfo = new List<TagInfo>();
            List<string> messages = new List<string>();
            ISymbolTable symbolTable = null;
            try
            {
                // Symbol table ID -1 is the same ID that CreateSymbolTableAction registers.
                symbolTable = mainForm.TagManager.GetSymbolTable(-1);
                // If the communicator reports failure, any partly filled lists are replaced with
                // empty ones, so NV4 receives either a full result or nothing.
                if (!CommunicationManager.TCE.NV4Communicator.Instance.GetTagInfoToNV4(symbolTable, ref tagInfo, ref messages))
                {
                    tagInfo = new List<TagInfo>();
                    messages = new List<string>();
                }

                result = Tuple.Create(tagInfo, messages);
                // The NV4 tag caches on the symbol table are cleared only after the result tuple
                // is built; an exception before this point skips the clearing.
                symbolTable.ClearOriginalTagInfoNV4();
                symbolTable.ClearTagInfoNV4();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                result = Tuple.Create(new List<TagInfo>(), new List<string>());
            }
            finally
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4("NV4->WLR", "GetTagInfo", "", string.Concat(GetTagInfoString(tagInfo), " ", string.Join(",", messages)));
            }

            return result;
        }

        /// <param name="endian">
        /// NV4IFConst.LSB,
        /// NV4IFConst.MSB
        /// </param>
        /// <returns>
        /// NV4IFReturnValue.Success : 1<br/>
        /// NV4IFReturnValue.UnknownError : -99<br/>
        /// </returns>
        /// <remarks>new method</remarks>
        public int UpdateWindLDREndian(int endian)
        {
            int retVal = NV4IFReturnValue.Success;
            try
            {
                // The FT2ATouch controller cast is used whatever the PLC type; a controller that
                // cannot be cast throws, and the result is UnknownError.
                ILadder program = ((LDRFT2ATouchMainController)MainController.Instance).GetMainProgram() as ILadder;
                CommunicationManager.TCE.NV4Communicator.Instance.UpdateWindLDREndian(program, endian);

                return retVal;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                return retVal = NV4IFReturnValue.UnknownError;
            }
            finally
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4("NV4->WLR", "UpdateWindLDREndian", string.Empty, retVal.ToString());
            }
        }

        /// <summary>
        /// Formats tags for the interface log as "Address/Name/Comment" joined by commas; for
        /// example, two tags give "A/n1/c1,B/n2/c2". It returns an empty string without scanning
        /// the list when interface logging is off.
        /// </summary>
        private string GetTagInfoString(List<TagInfo> tagInfo)
        {
            string ret = string.Empty;
            if (false == GlobalFunctions.IsSaveAppInterfaceLog)
            {
                return ret;
            }

            int count = tagInfo.Count;
            for (int i = 0; i < count; i++)
            {
                // Each entry contains "/", so ret is non-empty after the first one, and the comma
                // is placed only between entries.
                if (!string.IsNullOrEmpty(ret))
                {
                    ret += ",";
                }

                TagInfo info = tagInfo[i];
                ret += info.Address + "/" + info.Name + "/" + info.Comment;
            }

            return ret;
        }

        #endregion
        #region Inner Interface - WLR->NV4

        /// <summary>
        /// 심볼테이블을 만들어 TagManager와 PLC에 등록함.
        /// </summary>
        protected void CreateSymbolTableAction()
        {
            // The table is created, given the ID explicitly, and any existing table with the same
            // ID is deleted before the new one is added, so the tag manager holds a single table
            // under -1. The same table is then assigned to the main program's PLC.
            int symbolTableID = -1;
            var table = MainController.Instance.CreateSymbolTable(symbolTableID);
            table.SymbolTableID = symbolTableID;

            tagManager.DeleteSymbolTable(symbolTableID);
            tagManager.AddSymbolTable(table);

            ((IProgramEditor)(ILadder)MainController.Instance.GetMainProgram()).GetPlc().SymbolTable = table;
        }

        /// <summary>
        /// filePath의 프로젝트 파일을 연다.
        /// </summary>
        bool IWindLDRServerToWindLDR.OpenProject(string filePath)
        {
            try
            {
                // The file state is Opening only while the project file is read. The finally block
                // sets it to Compiling even when the open returns false or throws, and the
                // exception still propagates because there is no catch.
                MainController.Instance.CurrentFileState = ProjectState.Opening;

                return MainController.Instance.OpenProjectFile(filePath, false);
            }
            finally
            {
                MainController.Instance.CurrentFileState = ProjectState.Compiling;
            }
        }

        /// <summary>
        /// hWnd 윈도우를 foreground로 가져옴.
        /// </summary>
        public void PassFocus(IntPtr hWnd)
        {
            // The return value of SetForegroundWindow is discarded, so the caller cannot tell
            // whether the focus change succeeded.
            SetForegroundWindow(hWnd);
        }

        /// <summary>
        /// Is Program FBD?
        /// </summary>
        /// <returns>
        /// true : FBD (Function Block Diagram)
        /// false : not FBD.
        /// </returns>
        public bool IsFBD()
        {
            return GlobalFunctions.IsFBDProgram();
        }

        public EnumPLCTypes GetPLCType()
        {
            return GlobalFunctions.PLCType;
        }

        /// <summary>
        /// If partprotected rung setted, return true. no, return false.
        /// </summary>
        /// <returns>
        /// true : when project has partprotected rung.
        /// false : when project has no partprotected rung.
        /// </returns>
        public bool IsPartProtect()
        {
            ILadder program = MainController.Instance.GetMainProgram() as ILadder;
            if (null == program)
            {
                return false;
            }

            // PartProtectedRung uses -1 as "none"; any other value, including 0, counts as a
            // part-protected rung. A missing main program also returns false.
            if (program.PartProtectedRung == -1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public void CompleteInitializeWindLDR()
        {
            // 컴파일 동안 ProgressForm 남아있는 증상방지
            CommunicationManager.TCE.WindLDRCommunicator.Instance.CloseProgress();
        }

        public void ExitWindLDR()
        {
            // Every program's modified flag is cleared before Close is called, so the close
            // proceeds with no program marked as modified.
            mainForm.ScreenManager.SetModifiedFlagForAllPrograms(false);

            mainForm.Close();
        }

        /// <summary>
        /// Write main program to a .main file
        /// </summary>
        /// <returns>FileName</returns>
        public string WriteMainProgram()
        {
            // The output sits beside the main program file with its extension replaced; for
            // example, "prj\main.ldr" becomes "prj\main.main". FileMode.Create overwrites an
            // existing file.
            string fileName = Path.ChangeExtension(MainController.Instance.GetMainProgram().FileName, ".main");
            var mainFile = (ILadder)MainController.Instance.GetMainProgram();
            using (FileStream fileStream = new(fileName, FileMode.Create, FileAccess.Write))
            {
                var serial = new LadderProgramSerializer(90300);
                // The symbol table is looked up by the main program's ID. The using block disposes
                // the stream even when serialization throws, and the exception still reaches the
                // caller.
                serial.WriteLadderProgram(fileStream, mainFile, mainForm.TagManager.GetSymbolTable(mainFile.ID));
            }

            return fileName;
        }

        /// <summary>
        /// Program에 대한 정보를 읽어온다. <br/>
        /// 메인 프로그램, 서브루틴, 유저 매크로
        /// </summary>
        /// <returns>
        /// List<ProgramInfo>
        /// </returns>
        public List<ProgramInfo> GetProgramInfo()
        {
            // The main program always comes first, with number -1 and an empty name, followed by
            // the subroutines and then the user-defined macros in collection order; for example,
            // two subroutines and one macro give four entries.
            var progInfo = new List<ProgramInfo>();

            var program = (ILadder)MainController.Instance.GetMainProgram();
            progInfo.Add(new ProgramInfo(ProgramInfo.Types.MainProgram, -1, string.Empty));

            foreach (ISubroutine subroutine in program.Subroutines)
            {
                progInfo.Add(new ProgramInfo(ProgramInfo.Types.Subroutine, subroutine.Number, subroutine.Name));
            }

            foreach (IUserDefineMacro udm in program.UserDefineMacros)
            {
                progInfo.Add(new ProgramInfo(ProgramInfo.Types.UserDefineMacro, udm.Number, udm.Name));
            }

            return progInfo;
        }
        #endregion
    }
}
