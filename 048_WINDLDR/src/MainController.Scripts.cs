  /*
   * Connects the script manager to the ladder editor and also handles project file setup and
   * saving. Script device text is first resolved from a tag name, or else parsed by one anchored
   * pattern into prefix, address and optional bit (0 to 15). It is then checked against the
   * current PLC and, when the PLC range check passes, registered as a used symbol. Because
   * IsValidScriptDeviceString reaches GetDeviceAddressForScript through
   * GetDeviceAddressFromTagName, validating a device can already add symbols. Before the script
   * manager dialog opens, each script's use count is rebuilt from the main program's rungs, and
   * the SymbolRef methods insert an instruction at the selected rung element. The
   * ReplaceDeviceAddress methods rewrite function area inputs and custom monitor slots from
   * Constant.FT1JReplaceDeviceList, while new-project setup clears and rebuilds the temporary
   * folder and OpenSaveFileDialog repeats a Save As dialog until the user cancels or a choice is
   * processed.
   */
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Collections.Concurrent;
  using System.IO;
  using System.Windows.Forms;
  using System.Drawing;
  using System.Drawing.Printing;
  using System.Data;
  using System.Resources;
  using System.Linq;
  using System.Threading.Tasks;
  using System.Text.RegularExpressions;
  using Microsoft.Win32;

  using WindLDR.Globals;
  using WindLDR.Globals.INIFileHandler;
  using WindLDR.ConfigurationManagement;
  using WindLDR.CommonInterfaces;
  using WindLDR.CommonInterfaces.TagManager;
  using WindLDR.MonitorSimulationManager;
  using WindLDR.PLCCommunication;
  using WindLDR.Serialization;
  using WindLDR.DataClasses;
  using WindLDR.CommonInterfaces.RungManagement;
  using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
  using WindLDR.LadderCompiler;
  using WindLDR.Globals.Functions;
  using WindLDR.DialogManager;
  using WindLDR.TagManager;
  using WindLDR.Globals.Enums;
  using WindLDR.Globals.Structures;
  using WindLDR.Globals.Constants;
  using WindLDR.Globals.ResourceManagement;
  using WindLDR.GlobalPropertySheetManager.PropertyClassess;
  using WindLDR.UserControls;
  using WindLDR.CommonExceptions;
  using WindLDR.ScreenEntityManager;

  using LadderLibrary = WindLDR;

  using TCE;
  using TCE.ICore;
  using FBCommonInterfaces;

  using WindOINV4.WCFNetNamedPipeService;
  using WindLDR.DataClasses.PLCs;
  using TCE.ICore.Interfaces;
  using WindLDR.ScriptManager.Enums;
  using WindLDR.ScriptManager.Interfaces;

  using WindLDR.CommonClasses;
  using WindLDR.GlobalPropertySheetManager;

  using CommonClasses;

  namespace WINDLDR
  {
      public partial class MainController
      {
      #region Script Manager Call Backs
      // A script device: operand prefix, address and an optional bit number (".0" to ".15").
      private static readonly Regex scriptAllocationNumberPatternGet = new Regex(@"\A(?<OperandPrefix>I|Q|M|R|T|TC|TP|C|CC|CP|L|D|X|Y|B|AI)(\s)*(?<DeviceAddress>[0-9]{1,})(?<BitNumber>[.](0*)([0-9]|1[0-5]))?$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
      /// <summary>
      /// Shares the same compiled Regex object as scriptAllocationNumberPatternGet, so any change
      /// to that pattern changes both parsing and validation.
      /// </summary>
      private static readonly Regex scriptAllocationNumberPatternIsValid = scriptAllocationNumberPatternGet;

      /// <summary>
      /// Creates a Scripts folder in the program file's directory when it is missing. A null
      /// editor, an empty file name, or a bare file name with no directory creates nothing, because
      /// Path.GetDirectoryName returns an empty string for a bare name. Directory.CreateDirectory
      /// also builds any missing parent folders.
      /// </summary>
      public void CreateScriptFolder(CommonInterfaces.IProgramEditor programEditor)
      {
          if (programEditor == null)
              return;

          if (!String.IsNullOrEmpty(programEditor.FileName))
          {
              string scriptFolderPath = Path.GetDirectoryName(programEditor.FileName);

              if (programEditor.FileName != String.Empty
                  && !String.IsNullOrEmpty(scriptFolderPath))
              {
                  string path = GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(programEditor.FileName)) + "Scripts";
                  if (!Directory.Exists(path))
                  {
                      Directory.CreateDirectory(path);
                  }
              }
          }
      }

      /// <summary>
      /// Rebuilds every script's NoOfTimesUsed from scratch before the dialog opens. Each count is
      /// reset to zero, then every rung of the main program is scanned for elements with coil type
      /// 1358 whose operand 1 is a K constant. Each such operand whose number equals the script ID
      /// adds one. The work grows with scripts × rungs × elements.
      /// </summary>
      public virtual int ShowScriptManagerDialog(int selectedIndex)
      {
          ILadder mainProgram = mainForm.ScreenManager.GetMainProgram();
          SortedList<int, IScript> currentScriptList = mainProgram.ScriptTable.GetScriptList;
          foreach (var script in currentScriptList.Values)
          {
              script.NoOfTimesUsed = 0;
              foreach (var rung in mainProgram.AllRungs)
              {
                  var scrptCoilRungElementList = rung.RungElementList.Where(s => s.GetCoilType() == 1358);
                  var foundScrptElementList = scrptCoilRungElementList.Where(e => GlobalFunctions.GetOperandType(e.GetOperand(1).AllocationNumber) == EnumOperandTypes.ConstantK);
                  foreach (var foundScrptElement in foundScrptElementList)
                  {
                      // Only K-constant operands reach this parse. For example, an operand whose
                      // allocation number is "3" adds one to the script with ScriptId 3 every time
                      // it appears, so two such coils in one rung give that script a count of 2.
                      int foundScriptId = Convert.ToInt32(foundScrptElement.GetOperand(1).AllocationNumber);
                      if (script.ScriptId.Equals(foundScriptId))
                      {
                          script.NoOfTimesUsed = script.NoOfTimesUsed + 1;
                      }
                  }
              }
          }

          // The sorted list is passed by ref as the service signature requires, and the local is
          // not read afterwards. The service's return value is passed straight back to the caller.
          return mainForm.ScriptService.ShowScriptManagerDialog(ref currentScriptList, ScriptLauncher.WLR, selectedIndex); ;
      }

      /// <summary>
      /// Translates a script data type into the ladder data type used for range checks:
      /// invalid→Bit, word→Word, long→LINT, integer→Integer, double→DWORD, float→Float. Any other
      /// value falls through the switch and stays NoDataType.
      /// </summary>
      private EnumDataTypes MapScriptDataTypeWithWLRDataType(WindLDR.ScriptManager.Enums.eDataType scriptDataType)
      {
          EnumDataTypes dataType = EnumDataTypes.NoDataType;
          switch (scriptDataType)
          {
              case WindLDR.ScriptManager.Enums.eDataType.E_DT_INVALID_DATATYPE:
                  dataType = EnumDataTypes.Bit;
                  break;
              case WindLDR.ScriptManager.Enums.eDataType.E_DT_WORD:
                  dataType = EnumDataTypes.Word;
                  break;
              case WindLDR.ScriptManager.Enums.eDataType.E_DT_LONG:
                  dataType = EnumDataTypes.LINT;
                  break;
              case WindLDR.ScriptManager.Enums.eDataType.E_DT_INTEGER:
                  dataType = EnumDataTypes.Integer;
                  break;
              case WindLDR.ScriptManager.Enums.eDataType.E_DT_DOUBLE:
                  dataType = EnumDataTypes.DWORD;
                  break;
              case WindLDR.ScriptManager.Enums.eDataType.E_DT_FLOAT:
                  dataType = EnumDataTypes.Float;
                  break;
          }

          return dataType;
      }

      /// <summary>
      /// Normalizes text such as "d 100.05" into prefix+address+bit ("d100.05"), keeping the typed
      /// case and dropping whitespace between prefix and address. It then runs the PLC range check,
      /// which registers the device as a used symbol when it passes. Returns an empty string when
      /// the pattern does not match. Otherwise it returns the normalized string, possibly rewritten
      /// by the validator, whether or not the range check passed.
      /// </summary>
      public string GetDeviceAddressForScript(string deviceString)
      {
          string prefix = string.Empty;
          string device = string.Empty;
          string bitNumber = string.Empty;
          ITagProvider tagManager = mainForm.TagManager;

          // The pattern is anchored with \A and $, so there is at most one match and the loop only
          // copies its groups. The bit part takes a dot, any leading zeros and 0 to 15: ".05" and
          // ".15" match, but ".16" makes the whole string fail. T is tried before TC, and
          // backtracking reaches TC when T is not followed by digits, so "TC5" gives prefix TC and
          // address 5.
          MatchCollection deviceNumberMatchCollection = scriptAllocationNumberPatternGet.Matches(deviceString);

          foreach (Match match in deviceNumberMatchCollection)
         {
             prefix = match.Groups["OperandPrefix"].Value;
             device = match.Groups["DeviceAddress"].Value;
             bitNumber = match.Groups["BitNumber"].Value;

         }
         // On no match the symbol table is left alone, and the empty result tells
         // GetDeviceAddressFromTagName to keep the original text.
         if (deviceNumberMatchCollection.Count == 0)
         {
             return string.Empty;
         }
          deviceString = prefix + device + bitNumber;
          ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(-1);
          ITagValidator tagValidator = TagValidator.Instance;
          // The boolean result is not used here. The effects that matter are the possible rewrite
          // of deviceString through ref and the symbol registration.
          UpdateSymboleTableForScript(ref deviceString, symbolTable, tagValidator);
          return deviceString;
      }

      /// <summary>
      /// Adds the device to the symbol table when absent and marks it used, but only when
      /// ValidateAllocationNumberByPLCRange returns 1. Any other status leaves the table unchanged
      /// and returns false. The validator takes the string by ref and may rewrite it before the
      /// lookup, so the symbol is looked up and created under the rewritten form.
      /// </summary>
      private static bool UpdateSymboleTableForScript(ref string deviceString, ISymbolTable symbolTable, ITagValidator tagValidator) 
      {
          int validationStatus = tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref deviceString);
          bool checkAndAddDevice = false;
          if (validationStatus == 1)
          {
              ISymbol symbol = symbolTable.GetSymbol(deviceString);
              if (symbol == null)
              {
                  symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, deviceString, deviceString, string.Empty, false);
              }
              symbol.SetIsUsed(true);
              checkAndAddDevice = true;
          }
          return checkAndAddDevice;
      }

      /// <summary>
      /// Advances the caller's device by one address through IncrementOperand and writes the result
      /// back through ref.
      /// </summary>
      public void GetNextDevice(ref string currentDevice)
      {
          currentDevice = GlobalFunctions.IncrementOperand(currentDevice, 1);
      }

      /// <summary>
      /// Opens the tag name editor modally over the given form. It returns SelectedAllocationNumber
      /// however the dialog was closed, and the editor is disposed when the using block exits. The
      /// index -1 is passed to the editor constructor as is.
      /// </summary>
      public string InsertDevice(Form form)
      {
          int index = -1;
          using (TagNameEditor tagNameEditor = new TagNameEditor(mainForm.TagManager, index))
          {
              tagNameEditor.ShowDialog(form);
              return tagNameEditor.SelectedAllocationNumber;
          }
      }

      /// <summary>
      /// Validation runs in three stages. First the text is resolved from a tag name, or normalized
      /// as a device, by GetDeviceAddressFromTagName. Then strings with a leading or trailing space
      /// are rejected. Finally the regex parts are rejoined and checked by IsValidAllocationNumber.
      /// Because the first stage can call GetDeviceAddressForScript, a device may be added to the
      /// symbol table before the checks here run.
      /// </summary>
      public bool IsValidScriptDeviceString(string deviceString)
      {
          deviceString = GetDeviceAddressFromTagName(deviceString);

          bool isValid = false;
          // Text that neither resolved as a tag nor matched the pattern comes back unchanged; for
          // example " M8" keeps its leading space and is rejected here.
          if (!deviceString.StartsWith(" ") && !deviceString.EndsWith(" "))
          {
              if (scriptAllocationNumberPatternIsValid.IsMatch(deviceString))
              {
                  string prefix = string.Empty;
                  string operandString = string.Empty;
                  string bitNumber = string.Empty;
                  foreach (Match match in scriptAllocationNumberPatternIsValid.Matches(deviceString))
                  {
                      prefix = match.Groups["OperandPrefix"].Value;
                      operandString = match.Groups["DeviceAddress"].Value;
                      bitNumber = match.Groups["BitNumber"].Value;
                  }
                  deviceString = prefix + operandString + bitNumber;

                  isValid = GlobalFunctions.IsValidAllocationNumber(deviceString);
              }
          }
          return isValid;
      }

      /// <summary>
      /// Resolves user text to a device address in this order: a registered tag name wins,
      /// otherwise the text is parsed as a device. If neither succeeds, the input is returned
      /// unchanged, so callers still have to validate the result.
      /// </summary>
      public string GetDeviceAddressFromTagName(string deviceString)
      {
          string convertedDevice = mainForm.TagManager.GetSymbolTable(-1).GetAllocationNumber(deviceString);
          if (string.IsNullOrEmpty(convertedDevice))
          {
              string portConvertedDevice = GetDeviceAddressForScript(deviceString);
              if (!string.IsNullOrEmpty(portConvertedDevice))
              {
                  deviceString = portConvertedDevice;
              }
          }
          else
          {
              deviceString = convertedDevice;
          }
          return deviceString;
      }

      /// <summary>
      /// Reverse lookup: returns the tag name registered for the address, or the address itself
      /// when it has no tag. A non-empty input therefore never yields an empty result.
      /// </summary>
      public string GetTagNameFromDeviceAddress(string deviceString)
      {
          string convertedDevice = mainForm.TagManager.GetSymbolTable(-1).GetTagName(deviceString);
          if (!string.IsNullOrEmpty(convertedDevice))
          {
              deviceString = convertedDevice;
          }
          return deviceString;
      }

      /// <summary>
      /// Starts an instruction search across all programs for SCRPT instructions whose operand is
      /// the given script index, passed as decimal text.
      /// </summary>
      public void ShowScriptInfo(int selectedIndex)
      {
          var search = WindLDR.Globals.Enums.Search.Instructions | WindLDR.Globals.Enums.Search.All_Programs;
          GetSearchInstructionNameParameter("All programs", search, "SCRPT", selectedIndex.ToString(), false);
      }

      /// <summary>
      /// Converts each script through the script service in ascending ScriptId order, because the
      /// list is a SortedList. Each call gets the program's directory, the script ID and the script
      /// name. The first failure posts an error to the message list and breaks the loop, so later
      /// scripts are skipped and false is returned. With no scripts the result stays true.
      /// </summary>
      protected bool ConvertScriptsToMnemonics(CommonInterfaces.IProgramEditor program)
      {
          bool isConverted = true;

          if (mainForm.ScriptService != null)
              mainForm.ScriptService.ClearScriptDevices();

          foreach (KeyValuePair<int, IScript> keyValuePair in program.ScriptTable.GetScriptList)
          {
              IScript script = keyValuePair.Value;
              string directoryName = GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(program.FileName));
              string[] scriptInfo = new string[] { directoryName, script.ScriptId.ToString(), script.ScriptName };
              isConverted = mainForm.ScriptService.ConvertScriptToMnemonics(script, true, ScriptLauncher.WLR, scriptInfo);

              if (!isConverted)
              {
                  string message = XMLResourceManager.Default.GetMLString("INFO_WINDOW_ERR_MSG_SCRIPT_MANAGER_0");
                  IError error = new WindLDR.MessageHandler.Error();
                  error.SeverityType = Severity.ERROR;
                  error.ErrorMessage = message;
                  error.ModuleType = Facility.WLRDataClasses;
                  WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                  break;
              }
          }
          return isConverted;
      }

      /// <summary>
      /// Runs only for FAS_FT1J settings. For each replacement pair whose source is an input relay,
      /// the stop and reset inputs are compared with the source's numeric allocation value and
      /// replaced by the target's value; a stored 255 is never replaced. Pairs are applied in list
      /// order, so a value changed by one pair can be matched again by a later one.
      /// DataMembersToFAS is called once, and only if something changed. The method always returns
      /// true.
      /// </summary>
      public virtual bool ReplaceDeviceAddressFAS()
      {
          bool result = true;
          FAS fas = (FAS)mainForm.ScreenManager.GetMainProgram().GetPlc().GetFunctionAreaSettings();
          bool IsChanged = false;
          if (fas is FAS_FT1J)
          {
              foreach (var data in Constant.FT1JReplaceDeviceList)
              {
                  if((EnumOperandTypes.InputRelay == GlobalFunctions.GetOperandType(data.Item1)))
                  {
                      int before = GlobalFunctions.GetAllocationNumberValue(data.Item1);
                      int after = GlobalFunctions.GetAllocationNumberValue(data.Item2);
                      // Convert.ToByte throws OverflowException for values outside 0 to 255. That
                      // exception leaves this method, and ReplaceDeviceAddressList catches it.
                      byte beforeByte = Convert.ToByte(before);
                      byte afterByte = Convert.ToByte(after);

                      // For example, if a pair maps value 5 to value 12 and StopInput is 5,
                      // StopInput becomes 12 and IsChanged is set.
                      if ((fas.StopInput != ((byte)255)) && (fas.StopInput == beforeByte))
                      {
                          fas.StopInput = afterByte;
                          IsChanged = true;
                      }
                      if ((fas.ResetInput != ((byte)255)) && (fas.ResetInput == beforeByte))
                      {
                          fas.ResetInput = afterByte;
                          IsChanged = true;
                      }
                  }

              }
          }
          if(IsChanged)
          {
              fas.DataMembersToFAS();
          }

          return result;
      }

      /// <summary>
      /// For each non-null entry, each replacement pair and each slot 0 to 29, a slot whose
      /// allocation text equals Item1 exactly (case-sensitive string equality) is set to Item2. As
      /// in ReplaceDeviceAddressFAS, pairs apply in list order, so chained pairs can rewrite one
      /// slot more than once. Always returns true.
      /// </summary>
      public virtual bool ReplaceDeviceAddressCustomMonitor()
      {
          bool result = true;
          ICustomMonitorDataList list = GetProgramEditor().CustomMonitorList;
          for (int ii = 0; ii < list.Count; ii++)
          {
              ICustomMonitorData data = list[ii];
              if(data != null)
              {
                  foreach (var changeData in Constant.FT1JReplaceDeviceList)
                  {
                      for (int i = 0; i < 30; i++)
                      {
                          string sourceAllocNo = data.GetAllocationNo(i);
                          if (!String.IsNullOrEmpty(sourceAllocNo))
                          {
                              if(changeData.Item1 == sourceAllocNo)
                              {
                                  data.SetAllocationNo(i, changeData.Item2);
                              }
                          }
                      }
                  }
              }
          }

          return result;
      }

      /// <summary>
      /// Calls both replacements on the shared Instance rather than on this object, so the methods
      /// of the instance's runtime type run. Any exception is caught and ignored, and if
      /// ReplaceDeviceAddressFAS throws, ReplaceDeviceAddressCustomMonitor is skipped. The result
      /// is always true, and the finally block logs it whether or not an exception occurred.
      /// </summary>
      public virtual bool ReplaceDeviceAddressList()
      {
          bool result = true;
          try
          {
              Instance.ReplaceDeviceAddressFAS();
              Instance.ReplaceDeviceAddressCustomMonitor();
              return result;
          }
          catch
          {
              return result;
          }
          finally
          {
              CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4("NV4->WLR", "ReplaceDeviceAddressList", "", result.ToString());
          }
      }

      /// <summary>
      /// The sender must be a PropertySheetBase, or the cast in the first call throws
      /// InvalidCastException.
      /// </summary>
      protected void objPropertyHandler_AfterPropertyUpdationCompleted(object sender, EventArgs e)
      {
          //Update the property grid with updated properties
          mainForm.PropertyWindow.UpdateAllProperties((PropertySheetBase)sender);

          //Invalidate the painting area to update mouse hover screens for monitoring
          mainForm.GetActiveDocument().Invalidate();
      }


      /// <summary>
      /// Places an instruction at the selected rung element of the active ladder page. Does nothing
      /// unless the program type is ladder diagram, and returns early when there is no active
      /// document. The cursor ID is mapped to a coil type before insertion. With no selection or an
      /// empty operand list nothing is added, but the property grid title and repaint still run.
      /// </summary>
      public void SymbolRef(List<OperandStruct> symbolReference, int instructionId, EnumDataTypes dataType)
      {
          if (GlobalFunctions.ProgramType == FT1AProgramType.LadderDiagram)
          {
              LadderEditorPage testTabPage = (LadderEditorPage)MainController.mainForm.GetActiveDocument();
              if (testTabPage == null) return;
              int instructionIdTemp = instructionId;
              IProgram _DiagramEditor = mainForm.ScreenManager.GetProgram(testTabPage.DiagramID);

              IRungElement rungElement = mainForm.ScreenManager.GetSelectedRungElement(testTabPage.DiagramID);
              if (rungElement != null)
              {
                  Point logicalPoint;
                  IRungElement selectedElement = rungElement;
                  logicalPoint = selectedElement.GetStartPosition(0);
                  // The selected element's start becomes the program's current start position, so
                  // the new instruction is placed at that cell.
                  _DiagramEditor.SetCurrentStartPostion(logicalPoint);
                  if (symbolReference != null && symbolReference.Count > 0)
                  {
                      instructionIdTemp = GlobalFunctions.GetCoilTypeFromCursorID(instructionIdTemp);
                      Point currentPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(
                          _DiagramEditor, _DiagramEditor.CurrentRungIndex, logicalPoint);
                      // The deep clone keeps the selected element's data type from before
                      // AddRungElement runs. Comparing against it afterwards detects a typed
                      // instruction replaced by an untyped one, which triggers a full property
                      // sheet refresh.
                      var selectedRungElement = ((RungElement)selectedElement).DeepClone();
                      //Add instruction to the selected cell
                      mainForm.ScreenManager.AddRungElement(testTabPage.DiagramID, currentPoint, instructionIdTemp, symbolReference, dataType, true);
                      if (dataType == EnumDataTypes.NoDataType && selectedRungElement.DataType != EnumDataTypes.NoDataType)
                      {
                          RefreshPropertySheet();
                      }
                  }
              }

              UpdatePropertyGrid(testTabPage);
              mainForm.GetActiveDocument().Invalidate();
          }
      }

      /// <summary>
      /// Macro-instruction variant of SymbolRef. It does not check the program type and casts the
      /// active document directly, so a ladder editor page must be active. The point is read back
      /// with GetCurrentStartPostion after being set, and the communication data goes to
      /// AddRungElement. After insertion the save button is enabled and, when the configuration
      /// knows the instruction ID, the instruction joins the toolbox's recently used list.
      /// </summary>
      public void SymbolRefMacroInstruction(List<OperandStruct> symbolReference, int instructionId, string[] communcationData)
      {
          LadderEditorPage testTabPage = (LadderEditorPage)MainController.mainForm.GetActiveDocument();

          IRungElement rungElement = mainForm.ScreenManager.GetSelectedRungElement(testTabPage.DiagramID);
          if (rungElement != null)
          {
              Point logicalPoint;
              IProgram _DiagramEditor = mainForm.ScreenManager.GetProgram(testTabPage.DiagramID);
              IRungElement selectedElement = rungElement;
              logicalPoint = selectedElement.GetStartPosition(0);
              _DiagramEditor.SetCurrentStartPostion(logicalPoint);
              Point logicalEndPoint = _DiagramEditor.GetCurrentStartPostion();
              Point currentPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(
                  _DiagramEditor, _DiagramEditor.CurrentRungIndex, logicalEndPoint);
              if (symbolReference != null && symbolReference.Count > 0)
              {
                  int instructionIdTemp = GlobalFunctions.GetCoilTypeFromCursorID(instructionId);
                  //Add instruction to the selected cell
                  mainForm.ScreenManager.AddRungElement(testTabPage.DiagramID, currentPoint, instructionIdTemp, symbolReference, communcationData, false);
                  mainForm.EnableSaveButton(true);
                  InstructionListInstruction instruction = WindLDR.ConfigurationManagement.ConfigurationManager.Instance.GetInstruction(GlobalFunctions.CurrentPLC, instructionIdTemp);
                  if (instruction != null)
                  {
                      mainForm.InstructionToolboxWindow.UpdateRecentlyUsedInstructions(instruction);
                  }
              }
          }
          UpdatePropertyGrid(testTabPage);
          mainForm.GetActiveDocument().Invalidate();
      }

      /// <summary>
      /// Follows the same steps as SymbolRefMacroInstruction, but passes an
      /// IRungElementConfiguration object to AddRungElement instead of communication strings.
      /// </summary>
      public void SymbolRefConfigurationInstruction(List<OperandStruct> symbolReference, int instructionId, CommonInterfaces.IRungElementConfiguration configurationData)
      {
          LadderEditorPage testTabPage = (LadderEditorPage)MainController.mainForm.GetActiveDocument();

          IRungElement rungElement = mainForm.ScreenManager.GetSelectedRungElement(testTabPage.DiagramID);
          if (rungElement != null)
          {
              Point logicalPoint;
              IProgram _DiagramEditor = mainForm.ScreenManager.GetProgram(testTabPage.DiagramID);
              IRungElement selectedElement = rungElement;
              logicalPoint = selectedElement.GetStartPosition(0);
              _DiagramEditor.SetCurrentStartPostion(logicalPoint);
              Point logicalEndPoint = _DiagramEditor.GetCurrentStartPostion();
              Point currentPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(
                  _DiagramEditor, _DiagramEditor.CurrentRungIndex, logicalEndPoint);
              if (symbolReference != null && symbolReference.Count > 0)
              {
                  int instructionIdTemp = GlobalFunctions.GetCoilTypeFromCursorID(instructionId);
                  //Add instruction to the selected cell
                  mainForm.ScreenManager.AddRungElement(testTabPage.DiagramID, currentPoint, instructionIdTemp, symbolReference, configurationData, false);
                  mainForm.EnableSaveButton(true);
                  InstructionListInstruction instruction = WindLDR.ConfigurationManagement.ConfigurationManager.Instance.GetInstruction(GlobalFunctions.CurrentPLC, instructionIdTemp);
                  if (instruction != null)
                  {
                      mainForm.InstructionToolboxWindow.UpdateRecentlyUsedInstructions(instruction);
                  }
              }
          }
          UpdatePropertyGrid(testTabPage);
          mainForm.GetActiveDocument().Invalidate();
      }

      /// <summary>
      /// Sets the property window's title text to the selected element's instruction name. With no
      /// selection the title is left as it was.
      /// </summary>
      private void UpdatePropertyGrid(LadderEditorPage activeTabPage)
      {
          IRungElement rungElement = mainForm.ScreenManager.GetSelectedRungElement(activeTabPage.DiagramID);
          if (rungElement != null)
          {
              mainForm.PropertyWindow.SetText(rungElement.GetInstructionName());
          }
      }

      #endregion Script Manager Call Backs

      #region Cross Reference

      /// <summary>
      /// Static, so these found-location lists are shared by every MainController instance and keep
      /// their contents until replaced.
      /// </summary>
      public static List<Point> ListOfFoundStrings
      {
          get { return listOfFoundStrings; }
          set { listOfFoundStrings = value; }
      }

      public static List<Point> ListOfFoundInstrucions
      {
          get { return listOfFoundInstrucions; }
          set { listOfFoundInstrucions = value; }
      }
      #endregion Cross Reference

      #region Mri Properties

      public bool WindLDROptionsCustomizeTab
      {
          get
          { return windLDROptionsCustomizeTab; }
          set
          { windLDROptionsCustomizeTab = value; }
      }

      public bool ReadDefaultPLCFromIni
      {
          get { return readDefaultPLCFromIni; }
          set { readDefaultPLCFromIni = value; }
      }

      #endregion Mri Properties
      /// <summary>
      /// These virtual members are empty or return fixed values here, so they have an effect only
      /// through overrides.
      /// </summary>
      public virtual void CreateCustomHTMLRootFolder(ILadder ladder)
      {

      }

      public virtual void OnNewProgram(bool createNewInstance, CommonInterfaces.IProgramEditor diagramEditor, string oldProgramTemporaryFolderPath, params bool[] isFileNew)
      {

      }

      public virtual void ShowSubroutinePage(int subroutineNumber, bool skipPassword)
      {

      }

      /// <summary>
      /// Returns null here, so callers must handle a missing page.
      /// </summary>
      public virtual IProgram ShowTabPage(int ladderDiagramID)
      {
          return null;
      }

      public virtual void CreateNewSubroutine(int subroutineNumber, string subroutineName, bool isProtected, string password)
      {

      }

      public virtual bool CreateProjectFileForWCF(ref IComSerialize data, ref IComSerialize tag)
      {
          return true;
      }

      public virtual void ShowPropertySheetForSelectedInstruction()
      {

      }

      public virtual void RefreshPropertySheet(ISymbolTable symbolTable)
      {

      }

      public virtual void ConvertProgramToCodeFile()
      {

      }
      /// <summary>
      /// Returns false and leaves codeFileName unchanged.
      /// </summary>
      public virtual bool ConvertFBDToCodeFile(ref String codeFileName, bool convertWithComments, bool updateFBDWithCommentSize, bool showError)
      {
          return false;
      }

      /// <summary>
      /// Returns Cancel without showing anything, so callers treat the save as cancelled.
      /// </summary>
      public virtual DialogResult SaveFile()
      {
          return DialogResult.Cancel;
      }


      /// <summary>
      /// Both overloads report success without writing any file.
      /// </summary>
      public virtual bool SaveProject(string fullPath)
      {
          return true;
      }
      public virtual bool SaveProject()
      {
          return true;
      }

      public virtual void RefreshPropertySheet()
      {

      }

      /// <summary>
      /// Exports cross-reference device data and pushes it to the TCE manager before opening the
      /// cross-reference dialog with an empty search string, so the dialog opens after the refresh.
      /// </summary>
      protected void RefreshCrossReferenceData()
      {
          List<TCE.ICore.Data.DeviceInfo> deviceList = ExportCRWData();
          var tcePublisherClient = TCE.TCEManager.Instance;
          tcePublisherClient.RefreshCRWData(deviceList);
          ShowCrossReferenceDialog(string.Empty, false);
      }

      /// <summary>
      /// With no PLC name given, the default is read from the Preferences section's "Default PLC"
      /// key of the main INI file, using the literal fallback when the key is absent. That value is
      /// handed to ConvertPLCNameToV818FromBeforeV817. Otherwise the trimmed name is mapped
      /// straight to PLCType.
      /// </summary>
      protected void LoadDefaultPLCTypeFromIni(string selectedPLCName)
      {
          INICollection iniCollection = INICollection.Instance;
          INIFile iniFile = iniCollection.GetINIFile(LadderSerialiser.INIFilePath);
          string defaultPlc = string.Empty;

          if (string.IsNullOrEmpty(selectedPLCName))
          {
              defaultPlc = iniFile.ReadValue("Preferences", "Default PLC", "OpenNet");
              GlobalFunctions.ConvertPLCNameToV818FromBeforeV817(defaultPlc);
          }
          else
          {
              GlobalFunctions.PLCType = GlobalFunctions.GetEnumPLCTypeFromPLCName(selectedPLCName.Trim());
          }
      }

      /// <summary>
      /// Builds CommentDownloadSettings.ini in the temporary folder only once; if the file already
      /// exists nothing is copied. Each key in ProgramDownloadDialogKeyList is copied from the
      /// Program Download Dialog section of the main INI file. Keys whose value is empty are
      /// skipped, so they stay absent in the new file.
      /// </summary>
      protected void CreateCommentDownloadSettingsIniFile()
      {
          string iniFilePath = Path.Combine(GlobalFunctions.ProjectTemporaryFolderPath, "CommentDownloadSettings.ini");
          if (File.Exists(iniFilePath))
              return;

          INICollection iniCollection = INICollection.Instance;
          INIFile ldrPrefs = iniCollection.GetINIFile(LadderSerialiser.INIFilePath); ;
          INIFile commentDLSetting = iniCollection.GetINIFile(iniFilePath);

          foreach (string key in CommentDownloadSettingsINI.ProgramDownloadDialogKeyList)
          {
              string value = ldrPrefs.ReadValue("Program Download Dialog", key);
              if (!string.IsNullOrEmpty(value))
              {
                  commentDLSetting.WriteValue("Program Download Dialog", key, value);
              }
          }
      }

      /// <summary>
      /// The project password kept on this machine belongs to the program made for the old
      /// controller, so it is deleted when the controller is changed.
      /// </summary>
      private void DeletePasswordFileOnPLCChange()
      {
          ArchiveManager.DeletePasswordFile();
      }

      /// <summary>
      /// Prepares a tab page and its program for a new or opened project. A new working directory
      /// is created only when the program type is unchanged or the invoker is NetEditor; otherwise
      /// the page's existing temporary folder is reused. The folder and its direct subfolders are
      /// emptied except for .cus and .xml files. Subfolders are then created for ladder programs or
      /// removed for FBD, and the program file name is rebuilt inside the temporary folder.
      /// </summary>
      protected virtual void SetFileSettingForNewProject(LDRDocument newTabPage, string projectFileName, CommonInterfaces.IProgramEditor ladder)
      {
          if (GlobalFunctions.OldProgramType == GlobalFunctions.ProgramType || mainForm.Invoker == TALVINIAApplications.NetEditor)
          {
              newTabPage.TemporaryFolderPath = CreateWorkingDirectory();
          }


          string tempFolderPath = LadderSerialiser.TempFolderPath;
          string temporaryFolderPath = newTabPage.TemporaryFolderPath;

          // When the page has no temporary folder, the project file path is used instead, and its
          // directory becomes the folder that is cleared.
          if (string.IsNullOrEmpty(temporaryFolderPath))
          {
              temporaryFolderPath = projectFileName;
          }
          if (!string.IsNullOrEmpty(temporaryFolderPath))
          {
              // The stored project password is read before clearing and saved again afterwards
              // under the project file's base name, so the clearing does not lose it. For example,
              // "D:\Proj\Line1.pjw" gives "Line1".
              string password = null;
              if (ArchiveManager.ExistsPasswordFile())
              {
                  password = ArchiveManager.LoadProjectPassword();
              }
              // GetDirectoryName drops the last component. A temporary path "C:\Temp\W1\" ends
              // with a separator and gives "C:\Temp\W1", while a file path gives its folder.
              string TemporaryFolderPath = Path.GetDirectoryName(temporaryFolderPath);
              DirectoryInfo directoryInfo = ClearFolder(TemporaryFolderPath);
              // Clearing goes one level deep: files in the folder and in each direct subfolder are
              // deleted, and files further down are kept.
              foreach (DirectoryInfo info in directoryInfo.GetDirectories())
              {
                  ClearFolder(info.FullName);
              }
              if (password != null)
              {
                  ArchiveManager.SaveProjectPassword(Path.GetFileNameWithoutExtension(projectFileName), password);
              }

              // Ladder programs need Subroutines and UserDefinedMacros; CreateDirectory does
              // nothing when they already exist.
              if (!TemporaryFolderPath.Equals(string.Empty)
                  && Directory.Exists(TemporaryFolderPath)
                  && (!GlobalFunctions.IsFBDProgram()))
              {
                  Directory.CreateDirectory(TemporaryFolderPath + @"\Subroutines");
                  Directory.CreateDirectory(TemporaryFolderPath + @"\UserDefinedMacros");
              }

              if (GlobalFunctions.IsFBDProgram()
                  && !TemporaryFolderPath.Equals(string.Empty)
                  && Directory.Exists(TemporaryFolderPath)
                  )
              {
                  // FBD programs remove these folders instead. Non-recursive Directory.Delete
                  // succeeds only on an empty folder, and ClearFolder has already removed the
                  // files directly inside it.
                  string path = TemporaryFolderPath + @"\Subroutines";
                  if (Directory.Exists(path))
                  {
                      Directory.Delete(path);
                  }
                  string userDefinedMacroPath = TemporaryFolderPath + @"\UserDefinedMacros";
                  if (Directory.Exists(userDefinedMacroPath))
                  {
                      Directory.Delete(userDefinedMacroPath);
                  }
              }
          }

          CreateCommentDownloadSettingsIniFile();

          // An empty project file name marks the page as a new project.
          if (string.IsNullOrEmpty(projectFileName))
          {
              newTabPage.IsNewProject = true;
          }
          else
          {
              newTabPage.IsNewProject = false;
          }

          //Set the Program filename
          ladder.SavedFilePath = newTabPage.FilePath;
          // This is plain concatenation, so TemporaryFolderPath must end with a separator. For
          // example, "C:\Temp\W1\" with FilePath "D:\Proj\Line1.pjw" gives "C:\Temp\W1\Line1.pjw".
          // With an empty temporary folder the result has no directory, and the next step prefixes
          // the project file's directory.
          ladder.FileName = newTabPage.TemporaryFolderPath + Path.GetFileName(newTabPage.FilePath);
          if (string.IsNullOrEmpty(Path.GetDirectoryName(ladder.FileName)))
          {
              ladder.FileName = Path.GetDirectoryName(projectFileName) + Path.DirectorySeparatorChar + ladder.FileName;
          }

          GlobalFunctions.SetCustomHTMLFolderPath(ladder.FileName);

          // In NV4 mode the manager's current project file name is also built by concatenating the
          // temporary folder and FilePath, and the project name is that file's base name.
          if (WindOINV3.WNVManager.Default.IsWNV4)
          {
              WindOINV3.WNVManager.Default.CurrentProjectFileName = newTabPage.TemporaryFolderPath + newTabPage.FilePath;
              WindOINV3.WNVManager.Default.ProjectName = Path.GetFileNameWithoutExtension(WindOINV3.WNVManager.Default.CurrentProjectFileName);
          }

          // For NetEditor the file name is rebuilt from the temporary folder without the directory
          // fallback. The .tag file beside the selected project then overwrites the one beside the
          // program file, for example D:\Proj\Line1.tag onto C:\Temp\W1\Line1.tag. Nothing is
          // copied when the source .tag is absent.
          if (mainForm.Invoker == TALVINIAApplications.NetEditor)
          {
              ladder.FileName = newTabPage.TemporaryFolderPath + Path.GetFileName(newTabPage.FilePath);
              GlobalFunctions.SetCustomHTMLFolderPath(ladder.FileName);

              string selectedFileName = Path.ChangeExtension(projectFileName, ".tag");
              string existingFileName = Path.ChangeExtension(ladder.FileName, ".tag");
              if (File.Exists(selectedFileName))
                  File.Copy(selectedFileName, existingFileName, true);
          }

          InitializeTagCommentEditor(ladder, AutoCommentImport.NewProject);

          //Task 60984: When new program is created cross ref window gets undocked
          if (!WindOINV3.WNVManager.Default.IsWNV4 && mainForm.GetToolbarVisibility(Toolbars.CrossReference) && !mainForm.CrossReferenceWindow.IsCRWContainerDocked)
          {
              DockCrossRefWindow();
          }
      }


      /// <summary>
      /// The as cast yields null when the main circuit diagram is not an ICircuitDiagram.
      /// </summary>
      protected ICircuitDiagram GetCircuitDiagram()
      {
          return mainForm.FBDScreenManager.GetMainCircuitDaigram() as ICircuitDiagram;
      }

      /// <summary>
      /// Uses the ladder main program's PLC. When there is no ladder main program, it falls back to
      /// the FBD main circuit diagram's PLC.
      /// </summary>
      protected virtual IPlc GetPlc()
      {
          ILadder ladder = mainForm.ScreenManager.GetMainProgram();
          if (ladder == null) return mainForm.FBDScreenManager.GetMainCircuitDaigram().GetPlc();
          return ladder.GetPlc();
      }

      /// <summary>
      /// Picks the FBD main circuit diagram when the active editor is FBD, otherwise the ladder
      /// main program. Either as cast yields null if the object is not an IProgramEditor.
      /// </summary>
      public virtual CommonInterfaces.IProgramEditor GetMainProgram()
      {
          if (mainForm.ActiveProgramEditor == FT1AProgramType.FunctionBlockDiagram)
          {
              return mainForm.FBDScreenManager.GetMainCircuitDaigram() as CommonInterfaces.IProgramEditor;
          }
          else return mainForm.ScreenManager.GetMainProgram() as CommonInterfaces.IProgramEditor;
      }
  }
  }

namespace WINDLDR
{
    // Members that only 032_WindOINV3/src/WINDLDR/MainController.ScriptsAndSave.cs held, or held in fuller form (that file is a second copy, listed in build/Repeats.props).
    using CommonClasses;
    using CommonInterfaces;
    using DevComponents.AdvTree;
    using FBCommonInterfaces;
    using Globals;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.ServiceModel;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Linq;
    using System.Drawing;
    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.DataClasses;
    using WindLDR.DialogManager;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.INIFileHandler;
    using WindLDR.Globals.WindLDROptions;
    using WindLDR.ScriptManager.Enums;
    using WindLDR.ScriptManager.Interfaces;
    using WindLDR.Serialization;
    using WindLDR.TagManager;
    using WindOINV3;
    using WindOINV3.CDC;
    using WindOINV3.Common;
    using WindOINV3.Data;
    using WindOINV3.Windows;

    partial class MainController
    {
        /// <summary>
        /// This overload counts uses through LDSCR coils whose operand 1 has the Script operand
        /// type, instead of the coil-type-1358 and K-constant test of the single-argument overload.
        /// It opens the dialog owned by MainForm.Instance, with the select button enabled as
        /// requested. Counts are reset and rebuilt on every call.
        /// </summary>
        public virtual int ShowScriptManagerDialog(int selectedIndex, bool isSelectButtonEnable)
        {
            // Getting main program
            ILadder mainProgram = mainForm.ScreenManager.GetMainProgram();

            // Getting scripts
            SortedList<int, IScript> slstScripts = ((IProgramEditor)mainProgram).ScriptTable.GetScriptList;

            // Calculation the number of times used in IF instructions
            foreach (IScript script in slstScripts.Values)
            {
                script.NoOfTimesUsed = 0;

                foreach (IRung rung in mainProgram.AllRungs)
                {
                    var IFInstructionRelays = rung.RungElementList.Where(s => s.GetCoilType() == (int)EnumOpenNetCoilList.LDSCR)
                        .Where(e => GlobalFunctions.GetOperandType(e.GetOperand(1).AllocationNumber) == EnumOperandTypes.Script);

                    foreach (IRungElement rungElement in IFInstructionRelays)
                    {
                        // For example, an LDSCR operand whose allocation number is "2" counts
                        // toward the script whose ScriptId is 2.
                        int scriptId = Convert.ToInt32(rungElement.GetOperand(1).AllocationNumber);
                        if (script.ScriptId.Equals(scriptId))
                        {
                            script.NoOfTimesUsed += 1;
                        }
                    }
                }
            }

            // Showing the script manager dialog
            return mainForm.ScriptService.ShowScriptManagerDialog(ref slstScripts, ScriptLauncher.WLR, selectedIndex, MainForm.Instance, isSelectButtonEnable, true);
        }

        /// <summary>
        /// When a device passes every check, it is made sure to exist in the symbol table, marked
        /// used, and true is returned. Checks run in order: IsValidScriptDeviceString, the
        /// unregistered-tag check, a range check for data registers with the mapped ladder data
        /// type and a count of 1, then the PLC range validation, which must return 1. A failure
        /// returns false without adding a symbol here, though IsValidScriptDeviceString may already
        /// have registered the device.
        /// </summary>
        public bool CheckAndAddDeviceForScript(string deviceString, WindLDR.ScriptManager.Enums.eDataType scriptDataType)
        {
            bool returnValue = false;

            // Check whether we have got a valid device first
            if (IsValidScriptDeviceString(deviceString))
            {
                // Validate for the device if it is valid for the current main program

                /*
                 * Regular expression to match script allocation number
                 */
                Regex deviceRegEx = new Regex(@"\A(?<OperandPrefix>I|Q|M|R|T|TC|TP|C|CC|CP|L|D|X|Y|B|AI)(\s)*(?<DeviceAddress>[0-9]{1,})(?<BitNumber>[.](0*)([0-9]|1[0-5]))?$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

                // The string went by value into IsValidScriptDeviceString, so any tag-to-address
                // conversion made there is not seen here, and the pattern below runs on the
                // caller's original text.
                string operandPrefix = string.Empty;
                string deviceAddress = string.Empty;
                string bitNumber = string.Empty;
                foreach (Match match in deviceRegEx.Matches(deviceString))
                {
                    operandPrefix = match.Groups["OperandPrefix"].Value;
                    deviceAddress = match.Groups["DeviceAddress"].Value;
                    bitNumber = match.Groups["BitNumber"].Value;
                }

                // Rejoining the parts drops whitespace between prefix and address; for example "D
                // 100" becomes "D100".
                deviceString = operandPrefix + deviceAddress + bitNumber;
                ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(-1);

                EnumDataTypes wlrDataType = MapScriptDataTypeWithWLRDataType(scriptDataType);
                TextBox tbx = new TextBox();
                tbx.Text = deviceString;

                if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, deviceString))
                    return false;

                ITagValidator symbolValidator = TagValidator.Instance;
                EnumOperandTypes enumOperandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(deviceString);

                bool isRangeValid = true;
                // Only data-register operands get this extra range check; for other operand types
                // isRangeValid stays true.
                if (GlobalFunctions.IsDataRegister(enumOperandType))
                {
                    isRangeValid = symbolValidator.OperandRangeCheckForOperandDataEdit(deviceString, wlrDataType, 1, enumOperandType);
                }

                // The validator may rewrite deviceString through ref, and the lookup and any new
                // symbol use that rewritten form.
                if (isRangeValid && (symbolValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref deviceString)) == 1)
                {
                    ISymbol symbol1 = symbolTable.GetSymbol(deviceString);

                    // If no user-defined tags have been found with the given allocation number .....
                    if (symbol1 == null)
                    {
                        symbol1 = HelperFunctions.CheckAndAddNewSymbol(symbolTable, deviceString, deviceString, string.Empty);
                    }

                    symbol1.SetIsUsed(true);
                    returnValue = true;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Static, so these search flags are shared by every MainController instance.
        /// </summary>
        public static bool IsStringFoundAtleastOnce
        {
            get { return MainController.isStringFoundAtleastOnce; }
            set { MainController.isStringFoundAtleastOnce = value; }
        }

        public static bool IsInstructionFoundAtleastOnce
        {
            get { return MainController.isInstructionFoundAtleastOnce; }
            set { MainController.isInstructionFoundAtleastOnce = value; }
        }

        /// <summary>
        /// Pushes freshly exported cross-reference data to the TCE manager without opening the
        /// dialog, unlike RefreshCrossReferenceData.
        /// </summary>
        protected void RefresCrossReferenceData()
        {
            mainForm.GetActiveDocument();

            List<TCE.ICore.Data.DeviceInfo> lstDeviceInfo = ExportCRWData();
            TCE.TCEManager.Instance.RefreshCRWData(lstDeviceInfo);
        }

        /// <summary>
        /// Deletes every file directly inside the folder except .cus and .xml files, leaves
        /// subfolders alone, and returns the DirectoryInfo so callers can walk the subfolders. The
        /// extension test is case-sensitive, so a file ending in ".XML" is deleted. GetFiles throws
        /// DirectoryNotFoundException when the folder does not exist.
        /// </summary>
        protected DirectoryInfo ClearFolder(string folder)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(folder);
            // Forcing a full collection and waiting for finalizers lets unreachable objects that
            // still hold file handles release them before the deletes.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            foreach (FileInfo fileInfo in directoryInfo.GetFiles())
            {
                if (fileInfo.Extension != ".cus" && fileInfo.Extension != ".xml")
                {
                    fileInfo.Delete();
                }
            }
            return directoryInfo;
        }

        /// <summary>
        /// Decides where to save and fills in activeDocumentPath and dialogResult. A Save As dialog
        /// appears when the file is new, no path is known, the manager reports the file read-only,
        /// or a recovery project is set. Otherwise no dialog is shown, and in NV4 mode only the
        /// page's paths are refreshed from the manager. proceedWithSave is both input and output: a
        /// false passed in is never turned back to true.
        /// </summary>
        protected void OpenSaveFileDialog(ref bool proceedWithSave, IProgramEditor programEditor,
            LDRDocument activeTabPage, ref string activeDocumentPath, ref DialogResult dialogResult)
        {
            #region "Code Logic"
            /*
             * The main purpose of this flag is to allow the save dialog to open
             * when the file is new
             * 
             * If the file is old, then the programEditor.IsFileNew flag is set to false
             * 
             * This makes the program skip the save as... and make a simple save process..
             * */
            #endregion

            bool fileOkFlag = false;
            // Directory of the current document, used to tell EditProjectName whether the user
            // picked the same folder; it stays empty when there is no path.
            string scalarDirectory = string.Empty;
            bool proceedToShowDialog = true;

            // In NV4 mode the manager's flag replaces the editor's IsFileNew before the decision
            // below.
            if (WNVManager.Default.IsWNV4)
            {
                programEditor.IsFileNew = WNVManager.Default.IsFileNewForNV;
            }

            if (!string.IsNullOrEmpty(activeDocumentPath))
            {
                scalarDirectory = Path.GetDirectoryName(activeDocumentPath);
            }

            if (programEditor.IsFileNew || string.IsNullOrEmpty(activeDocumentPath) || WNVManager.Default.IsFileReadOnly
                || !string.IsNullOrEmpty(WNVManager.Default.CurrentRecoveryProject))
            {
                // Cancel is the default; only a processed save choice sets OK. Closing the dialog
                // or hitting a write-protected file therefore leaves Cancel.
                dialogResult = DialogResult.Cancel;
                // No file exists

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                if (WNVManager.Default.IsWNV4)
                {
                    saveFileDialog.Filter = GlobalFunctions.GetCultureSpecificFileType("WindO/I-NV3 Project (*.nft) | *.nft");
                    activeTabPage.FilePath = Path.GetFileName(WNVManager.Default.CurrentProjectFileName);
                    activeTabPage.TemporaryFolderPath = WNVManager.Default.TemporaryFolderPath;
                }
                else
                {
                    saveFileDialog.Filter = GlobalFunctions.GetCultureSpecificFileType("WindLDR Project File (*.pjw)|*.pjw");
                }

                saveFileDialog.FilterIndex = 1;

                if (!string.IsNullOrEmpty(WindOINV4OptionsCDC.Instance.DefaultFileLocation))
                {
                    saveFileDialog.InitialDirectory = WindOINV4OptionsCDC.Instance.DefaultFileLocation;
                }

                // The loop shows the dialog again after an error, or when the chosen NV4 project
                // is already open. It ends when the user cancels or a choice has been processed.
                while (proceedToShowDialog)
                {
                    saveFileDialog.FileName = Path.GetFileName(activeTabPage.FilePath);

                    try
                    {
                        // For a converted project the manager's FileOk handler is attached and the
                        // overwrite prompt is turned off. The handler is detached and IsConverted
                        // cleared only when the user confirms, so a cancelled dialog leaves both
                        // as they were.
                        if (WNVManager.Default.IsConverted)
                        {
                            saveFileDialog.FileOk += WNVManager.Default.FileDialog_FileOk;
                            saveFileDialog.OverwritePrompt = false;

                            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                            {
                                saveFileDialog.FileOk -= WNVManager.Default.FileDialog_FileOk;
                                fileOkFlag = true;
                                WNVManager.Default.IsConverted = false;
                            }
                        }
                        else
                        {
                            saveFileDialog.OverwritePrompt = true;

                            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                            {
                                fileOkFlag = true;
                            }
                            else
                            {
                                fileOkFlag = false;
                            }
                        }

                        if (fileOkFlag)
                        {
                            string projectPath;
                            // Outside NV4 mode the already-open check is skipped by short-circuit
                            // evaluation. In NV4 mode a project that is already open skips the
                            // block, so the loop shows the dialog again.
                            if (!WNVManager.Default.IsWNV4 ||
                                !WNVManager.Default.CheckIfProjectIsAlreadyOpen(saveFileDialog.FileName, out projectPath))
                            {
                                try
                                {
                                    string projectName = Path.GetFileNameWithoutExtension(saveFileDialog.FileName);
                                    string projectPathForOldProject = (activeTabPage.TemporaryFolderPath + projectName);

                                    string selectedProjFolderPath = Path.GetDirectoryName(saveFileDialog.FileName);
                                    string fullPath = Path.GetFullPath(projectPathForOldProject);

                                    // The chosen name is made absolute before the existence and
                                    // read-only checks and before it is stored anywhere.
                                    saveFileDialog.FileName = Path.GetFullPath(saveFileDialog.FileName);

                                    // An existing read-only target shows a warning and clears
                                    // proceedWithSave. The loop still ends, leaving dialogResult
                                    // as Cancel.
                                    if (File.Exists(saveFileDialog.FileName))
                                    {
                                        if ((new System.IO.FileInfo(saveFileDialog.FileName).IsReadOnly) == true)
                                        {
                                            string warning = xmlResourceManager.GetMLString("WARNING_0");
                                            MessageBox.Show(string.Format(xmlResourceManager.GetMLString("FILE_WRITE_PROTECTED_STRING", "%s is Write Protected.")).Replace("%s", saveFileDialog.FileName), warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            proceedWithSave = false;
                                        }
                                    }

                                    if (WNVManager.Default.IsWNV4)
                                    {
                                        WNVManager.Default.CurrentProjectSavePath = saveFileDialog.FileName;
                                        string projName = Path.GetFileNameWithoutExtension(saveFileDialog.FileName);

                                        // In NV4 mode the project is also renamed to the chosen
                                        // base name, and a false from EditProjectName cancels the
                                        // save. The last argument tells EditProjectName whether
                                        // the chosen folder equals the current document's folder.
                                        proceedWithSave = proceedWithSave && ProjectWindowTreeManager.EditProjectName(projName, xmlResourceManager.GetMLString("WNV_SAVE_AS_50"), selectedProjFolderPath.Equals(scalarDirectory));
                                    }

                                    if (proceedWithSave)
                                    {
                                        activeDocumentPath = saveFileDialog.FileName;

                                        if (!CheckFileExtension(activeDocumentPath))
                                            activeDocumentPath += ".pjw"; //Rectified in 3.3 . Appending pjw even if there is nothing
                                        dialogResult = DialogResult.OK;

                                        activeDocumentPath = saveFileDialog.FileName;
                                        // On success the page, editor and manager all get the
                                        // absolute path, the file stops being new, and the title
                                        // bar shows the file name.
                                        activeTabPage.FilePath = Path.GetFullPath(activeDocumentPath);
                                        WNVManager.Default.IsProjectSaved = true;
                                        activeTabPage.IsNewProject = false;
                                        programEditor.IsFileNew = false;
                                        programEditor.SavedFilePath = activeTabPage.FilePath;

                                        if (WNVManager.Default.IsWNV4)
                                        {
                                            WNVManager.Default.CurrentProjectSavePath = activeTabPage.FilePath;
                                            activeTabPage.TemporaryFolderPath = WNVManager.Default.TemporaryFolderPath;

                                            WNVManager.Default.ProjectName = Path.GetFileNameWithoutExtension(activeTabPage.FilePath);
                                        }

                                        // SaveProjectPath is set to the containing folder in both
                                        // modes.
                                        WNVManager.Default.SaveProjectPath = Path.GetDirectoryName(activeTabPage.FilePath);
                                        SetApplicationTitleText(Path.GetFileName(activeTabPage.FilePath));
                                    }
                                    // Any exception inside this block resets the result and is passed
                                    // to the outer handler, which reports it and reopens the dialog.
                                    proceedToShowDialog = false;
                                }
                                catch (Exception)
                                {
                                    dialogResult = DialogResult.Cancel;
                                    throw;
                                }
                            }
                        }
                        else
                        {
                            proceedToShowDialog = false;
                        }
                    }
                    catch (Exception)
                    {
                        // Errors from the block above, including those rethrown by the inner
                        // handler, show a generic message and reopen the dialog.
                        proceedToShowDialog = true;
                        MessageBox.Show(xmlResourceManager.GetMLString("UNKNOWN_ERROR_1"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                // No dialog is shown here. In NV4 mode the page takes the manager's current
                // project file and temporary folder, while activeDocumentPath and dialogResult
                // keep the caller's values.
                if (WNVManager.Default.IsWNV4)
                {
                    activeTabPage.FilePath = WNVManager.Default.CurrentProjectFileName;
                    activeTabPage.TemporaryFolderPath = WNVManager.Default.TemporaryFolderPath;
                }
            }
        }
    }
}
