/*
 * Copies the active screen's selected components into two serialized files and puts a marker on
 * the Windows clipboard, so that a later paste can rebuild the selection. CopyToClipboard walks
 * each selected component and gathers the script IDs, text IDs, picture IDs and trigger conditions
 * it uses, through recursive helpers that descend into group components. Those IDs then filter
 * copies of the message, script and picture collections down to what the selection needs. The full
 * payload goes to one path from Helper, and a payload with no components, holding only version,
 * process, product series and temporary folder, goes to a second path. The version and OI type
 * checks show a message box and return false on a mismatch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CommonMemberClasses;
using WindOINV3.Common.Enums;
using WindOINV3.ConfigurationManager;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.FontManager;
using WindOINV3.ProjectDB;
using WindOINV3.TriggerConditionManager;
using WindOINV4.CommonDialog;
using WindOINV4.MonitorManager;
using WindOINV4.TagManager;
using WindOINV4.WindLDRManager;
using WindOINV3.Drawing;

namespace WindOINV3 {
	public partial class WNVScreenEntityManager {
		#region Methods
		/// <summary>
		/// Does nothing unless there is an active screen with at least one selected component. It
		/// also stores the active screen in the shared copyDrawScreen field, so later code in this
		/// class knows which screen the copy came from.
		/// </summary>
		public void CopyToClipboard(){
			if (WNVManager.Default.ActiveScreen != null && WNVManager.Default.ActiveScreen.SelectedComponents.Count > 0){
				List<IComponent> selectedComponents = new List<IComponent>();
				Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData> regTrigCondtnMap = new Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData>();

				// The clipboard itself only ever receives the "FORMAT" marker set near the end;
				// the copied data travels through the two files written below.
				Clipboard.Clear();

				// Copy screen reference
				copyDrawScreen = WNVManager.Default.ActiveScreen;

                IComponent tempComp = null;
				List<int> listUsingScriptId = new List<int>();
				List<int> listUsingTextID = new List<int>();
				List<uint> listUsingPictureID = new List<uint>();

                for (int index = 0; index < WNVManager.Default.ActiveScreen.SelectedComponents.Count; index++){
                     tempComp = WNVManager.Default.ActiveScreen.SelectedComponents[index].GetComponent();
					// Each component is stamped with the current process ID, and the same ID is
					// also stored on the payload itself.
					tempComp.ProcessID = Process.GetCurrentProcess().Id;
					selectedComponents.Add(tempComp);

					//Create/Update Reg/Trigg/Cond usageDictionary
					CreateRegTrigCondMap(regTrigCondtnMap, tempComp);
					// The helpers append to the list they are given and return that same instance,
					// so reassigning keeps one list that grows across all selected components.
					listUsingScriptId = GetUsingScriptId(tempComp, listUsingScriptId);
					listUsingTextID = GetUsingTextID(tempComp, listUsingTextID);
					listUsingPictureID = GetUsingPictureId(tempComp, listUsingPictureID);
                }

				DataForClipboard dataForClipboard = new DataForClipboard();
				dataForClipboard.LstSelectedComponent = selectedComponents;
				dataForClipboard.AllSecurityGroupsArry = UserManagerCDC.Instance.AllSecurityGroupsArry;

				//Create another copy of MessageBrowserCDC
				MessageBrowserCDC tempMessengerCDC = new MessageBrowserCDC(WNVManager.Default.MessageBrowserCDC, false);
				//only used messages will be copied to tempMessengerCDC
				foreach (int textID in listUsingTextID.Distinct().ToList()){
					// One text ID can match several tuple keys, so every matching entry from the
					// live message browser is written into the copy, replacing any entry already
					// there.
					foreach (Tuple<int, int> dictKey in Helper.GetKeysByTextID(WNVManager.Default.MessageBrowserCDC.MessageRefDic.Keys.ToList(), textID)){
						if (tempMessengerCDC.MessageRefDic.ContainsKey(dictKey)) //overwrite old messages
							tempMessengerCDC.MessageRefDic[dictKey] = WNVManager.Default.MessageBrowserCDC.MessageRefDic[dictKey];
						else //add new messages needed
							tempMessengerCDC.MessageRefDic.Add(dictKey, WNVManager.Default.MessageBrowserCDC.MessageRefDic[dictKey]);
					}
				}
				dataForClipboard.MessageBrowserCDC = tempMessengerCDC;

				//Put all used scripts to sorted list
				SortedList<int, WindLDR.ScriptManager.Interfaces.IScript> tempScriptSortedList = new SortedList<int, WindLDR.ScriptManager.Interfaces.IScript>();
				// GetUsingScriptId already skips duplicates and zero; the SortedList keeps the
				// copied scripts ordered by ID.
				foreach (int scriptId in listUsingScriptId){
					if (!tempScriptSortedList.ContainsKey(scriptId))
						tempScriptSortedList.Add(scriptId, WNVManager.Default.ScriptListWNV[scriptId]);
				}
				dataForClipboard.ScriptList = tempScriptSortedList;

				//Create another copy of PictureBrowserCDC
				PictureBrowserCDC tempPictureCDC = new PictureBrowserCDC(PictureManager.PictureManager.Default.PictureBrowserCDC);
				// The copied picture browser is emptied, so that only pictures the selection uses
				// are added back.
				tempPictureCDC.PictureLibCDCList.Clear();
				tempPictureCDC.PicNameToPicture.Clear();

                PictureCDC pictureCDC = new PictureCDC();
                // A picture ID that TryGetPicture cannot resolve is skipped and adds nothing.
                foreach (uint pictureId in listUsingPictureID.Distinct().ToList())
				{
                    pictureCDC = new PictureCDC();
					if (PictureManager.PictureManager.Default.TryGetPicture((ushort)pictureId, out pictureCDC))
					{
						tempPictureCDC.PicNameToPicture.Add(pictureCDC.PictureName, pictureCDC);

						// Each picture gets its own copy of its library, narrowed to the
						// references for that picture ID. A library shared by two copied pictures
						// therefore appears twice, each entry holding one picture's references.
						PictureLibraryDataCDC pictureLibraryData = new PictureLibraryDataCDC(PictureManager.PictureManager.Default.PictureBrowserCDC.PictureLibCDCList.Find(picLib => picLib.LibraryName == pictureCDC.LibraryName));
						List<PictureReferneceCDC> referenceCDCList = pictureLibraryData.PictureReferneceCDCList.FindAll((reference) => reference.PictureID == (ushort)pictureId);
						pictureLibraryData.PictureReferneceCDCList = referenceCDCList;
						tempPictureCDC.PictureLibCDCList.Add(pictureLibraryData);
					}
				}
				dataForClipboard.PictureBrowserCDC = tempPictureCDC;

                dataForClipboard.VersionNumber = GetVersionNo();
				dataForClipboard.ProductSeries = ConfigurationDataBase.Default.GetCurrentOITypeString();
				dataForClipboard.RegTrigCondtnMap = regTrigCondtnMap;
				dataForClipboard.ProcessID = Process.GetCurrentProcess().Id;
                dataForClipboard.TemporaryFolder = WNVManager.Default.TemporaryFolderPath;

                // Driver information is added to the payload before serialization, so it is
                // written into the full file.
                SetCommunicationDriverInformationForCopy(ref dataForClipboard);
				Helper.BinarySerializer<DataForClipboard>(dataForClipboard, Helper.GetCopyPasteFullPathWithCDC());

				// This second payload has version, process, product series and folder but no
				// components, scripts, messages or pictures; its empty component list keeps paste
				// enabled.
				DataForClipboard copyDataForClipboardSecondFile = new DataForClipboard
				{
					VersionNumber = dataForClipboard.VersionNumber,
					ProcessID = dataForClipboard.ProcessID,
					ProductSeries = dataForClipboard.ProductSeries,
					LstSelectedComponent = new List<IComponent>(), // to enable the paste, an empty list is declared
                    TemporaryFolder = dataForClipboard.TemporaryFolder,

                };
				Helper.BinarySerializer<DataForClipboard>(copyDataForClipboardSecondFile, Helper.GetCopyPasteFullPathWithoutCDC());
				Clipboard.SetData("FORMAT", "FORMAT");		
				// After both files and the marker exist, the paste button is refreshed from
				// EnablePasteMenuitem.
				MainForm.NVClipBoard.ButtonWNVPaste.Enabled = this.EnablePasteMenuitem();
			}// if the present screen is not blank, selected component count is greater than 0
		}

		/// <summary>
		/// Appends to oldPictureIdLst (the same instance is returned) every non-zero picture ID the
		/// component uses that is not already listed. It recurses into group components other than
		/// selector switches and static graphics.
		/// </summary>
		private List<uint> GetUsingPictureId(IComponent com, List<uint> oldPictureIdLst){
			List<uint> tempPicIdLst = oldPictureIdLst;
			if (com is PartObjectComponent){
				PartObjectComponent targetComponent = (PartObjectComponent)com;
				if (targetComponent.ComponentType == "PICTUREDISPLAY"){
					Common.CDC.DataDisplayCDC.PictureDisplayCDC objPicDisplayCDC = targetComponent.partDataCDC as Common.CDC.DataDisplayCDC.PictureDisplayCDC;

					if (objPicDisplayCDC.SettingsPictureIDList.Count > 0){
						foreach (var imgID in objPicDisplayCDC.SettingsPictureIDList){
							if (imgID > 0 && !tempPicIdLst.Contains(imgID))
								tempPicIdLst.Add(imgID);
						}
					}
				}
				// This is a fresh if rather than an else-if, so a PICTUREDISPLAY component also
				// reaches the final else branch and adds its ON/OFF image IDs when its image type
				// is BMP.
				if (targetComponent.ComponentType == "QRCODEDISPLAY"){
					Common.CDC.DataDisplayCDC.QRCodeDisplayCDC objQrCodeDisplayCDC = targetComponent.partDataCDC as Common.CDC.DataDisplayCDC.QRCodeDisplayCDC;
					if (objQrCodeDisplayCDC.IfUseIcon && objQrCodeDisplayCDC.IconImageID > 0 && !tempPicIdLst.Contains((uint)objQrCodeDisplayCDC.IconImageID)){
						tempPicIdLst.Add((uint)objQrCodeDisplayCDC.IconImageID);
					}
				}
				else if (targetComponent.ComponentType == "MULTISTATELAMP"){
					// A multi-state lamp contributes state images only when its image type is BMP;
					// each state with ImageID above zero is added once.
					if (targetComponent.partDataCDC.ImageType == eImageType.BMP){
						MultiStateLampCDC multiStateLampCDC = targetComponent.partDataCDC as MultiStateLampCDC;
						for (int i = 0; i < multiStateLampCDC.StateDataArray.Count; i++){
							if (multiStateLampCDC.StateDataArray[i].ImageID > 0){
								if (!tempPicIdLst.Contains((uint)multiStateLampCDC.StateDataArray[i].ImageID))
									tempPicIdLst.Add((uint)multiStateLampCDC.StateDataArray[i].ImageID);
							}
						}
					}
				}
				else {
					// All other part objects contribute their OFF and ON images, only in BMP mode,
					// with zero IDs skipped.
					if (targetComponent.partDataCDC.ImageType == eImageType.BMP){
						if (targetComponent.partDataCDC.OFFImageID > 0 && !tempPicIdLst.Contains((uint)targetComponent.partDataCDC.OFFImageID))
							tempPicIdLst.Add((uint)targetComponent.partDataCDC.OFFImageID);
						if (targetComponent.partDataCDC.ONImageID > 0 && !tempPicIdLst.Contains((uint)targetComponent.partDataCDC.ONImageID))
							tempPicIdLst.Add((uint)targetComponent.partDataCDC.ONImageID);
					}
				}
			}
			else if (com is PictureComponent){
				uint curImgID = (uint)((PictureComponent)com).PDBitmapCDC.PictureID;
				if (curImgID > 0 && !tempPicIdLst.Contains(curImgID))
					tempPicIdLst.Add(curImgID);
			}
			else if (com is GroupComponent){
				GroupComponent targetComponent = (GroupComponent)com;
				var targetComponentType = ((ScreenEntityCDC)targetComponent.partDataCDC).EntityType;
				// Selector switch and static graphics groups are not descended into, so their
				// inner components add no picture IDs here.
				if (targetComponentType != eEntityType.NVSELECTORSWITCH && targetComponentType != eEntityType.NVSTATICGRAPHICS){
					foreach (IComponent innerCompInCurrentCompGrp in targetComponent.ComponentList){

						tempPicIdLst = GetUsingPictureId(innerCompInCurrentCompGrp, tempPicIdLst);
					}
				}
			}
			return tempPicIdLst;
		}//GetUsingPictureId
		
		/// <summary>
		/// Appends to oldList the text IDs a component uses and returns that same list. Duplicates
		/// and zero IDs are not filtered in most branches, which is why the caller applies
		/// Distinct.
		/// </summary>
		public List<int> GetUsingTextID(IComponent com, List<int> oldList){
			List<int> tempList = oldList;
			if (com is PartObjectComponent){
				PartObjectComponent targetComponent = (PartObjectComponent)com;
				// verify if TEXTID is used or not
				if (targetComponent.partDataCDC.WithUnit == eCheckState.E_CHECKED){
					switch (((ScreenEntityCDC)(targetComponent.partDataCDC as PartLabelCDC)).EntityType){
						case eEntityType.NVNUMERICALINPUT:
							tempList.Add((int)(targetComponent.partDataCDC as NumericalInputCDC).UnitTextID);
							break;
						case eEntityType.NVNUMERICDISPLAY:
							tempList.Add((int)(targetComponent.partDataCDC as Common.CDC.DataDisplayCDC.NumericDisplayCDC).UnitTextID);
							break;
					}
				}
				else if (((ScreenEntityCDC)(targetComponent.partDataCDC as PartLabelCDC)).EntityType == eEntityType.NVBARCHART){
					BarChartCDC objBarChartCDC = targetComponent.partDataCDC as BarChartCDC;
					// An axis label text is collected only when the label is shown and the text
					// browser is used for that axis.
					if (objBarChartCDC.AxisData.XScalePageStr.ShowLableCheck == eCheckState.E_CHECKED && objBarChartCDC.UseTextBrowser == eCheckState.E_CHECKED){
						tempList.Add(objBarChartCDC.AxisData.XScalePageStr.TextID);
					}
					if (objBarChartCDC.AxisData.YScalePageStr.ShowLableCheck == eCheckState.E_CHECKED && objBarChartCDC.YUseTextBrowser == eCheckState.E_CHECKED){
						tempList.Add(objBarChartCDC.AxisData.YScalePageStr.TextID);
					}
				}
				else if (((ScreenEntityCDC)(targetComponent.partDataCDC as PartLabelCDC)).EntityType == eEntityType.NVLINECHART){
					Common.CDC.LineChartCDC objLineChartCDC = targetComponent.partDataCDC as Common.CDC.LineChartCDC;
					if (objLineChartCDC.AxisData.XAxisData.XScalePageStr.ShowLableCheck == eCheckState.E_CHECKED && objLineChartCDC.AxisData.XAxisData.XScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED){
						tempList.Add(objLineChartCDC.AxisData.XAxisData.XScalePageStr.TextID);
					}
					// Each Y scale of a line chart is checked on its own, so a chart with three Y
					// scales can add up to three text IDs besides the X axis.
					foreach (Common.CDC.Y_SCALE_DATA_STRUCT yScaleData in objLineChartCDC.AxisData.YAxisData.LstYScaleData){
						if (yScaleData.YScalePageStr.ShowLableCheck == eCheckState.E_CHECKED && yScaleData.YScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED){
							tempList.Add(yScaleData.YScalePageStr.TextID);
						} 
					}
				}
				else if (targetComponent is AlarmListDisplayComponent){					
					AlarmListDisplayCDC objAlarmListDisplayCDC = targetComponent.partDataCDC as AlarmListDisplayCDC;
					// In sequential mode the texts are consecutive IDs starting at StartTextID,
					// one per channel across all blocks. For example, StartTextID 10 with blocks
					// of 2 and 3 channels adds 10, 11, 12, 13, 14.
					if (objAlarmListDisplayCDC.MessageSetting == eMessageSetting.Sequential){
						int curTextId = objAlarmListDisplayCDC.StartTextID;
						foreach (AlarmListDisplayCDC.ALARMBLOCKSETTINGS alarmSetting in objAlarmListDisplayCDC.AlarmBlockSetting){
							foreach (AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT dummyAlarmBlockSetting in alarmSetting.objAlarmChannelList){
								tempList.Add(curTextId++);
							}
						}
					}					
				}
				else if (targetComponent.partDataCDC.UseTextBrowser == eCheckState.E_CHECKED){
					if (targetComponent is AlarmLogDisplayComponent){
						AlarmLogDisplayCDC tempDataCDC = targetComponent.partDataCDC as AlarmLogDisplayCDC;
						for (int index = 0; index < tempDataCDC.ItemDataStruct.Count; index++){
							tempList.Add(tempDataCDC.ItemDataStruct[index].TextID);
						}
					}
					else if (targetComponent.ComponentType == "MESSAGESWITCHINGDISPLAY"){
                        Common.CDC.DataDisplayCDC.MessageSwitchingDisplayCDC messageSwitchingCDC = (PartLabelCDC)((PartObjectComponent)com).partDataCDC as Common.CDC.DataDisplayCDC.MessageSwitchingDisplayCDC;
						for (int index = 0; index < messageSwitchingCDC.messagelist.Count; index++){
							// Message entries with textID 0 are skipped.
							if (messageSwitchingCDC.messagelist[index].textID != 0){
                                tempList.Add((int)messageSwitchingCDC.messagelist[index].textID);
                            }
						}
					}
					else if (targetComponent.partDataCDC is MultiStateLampCDC){
						MultiStateLampCDC multiStateLampCDC = targetComponent.partDataCDC as MultiStateLampCDC;
						for (int index = 0; index < multiStateLampCDC.StateDataArray.Count; index++){
							if (multiStateLampCDC.StateDataArray[index].TextID != 0){
								tempList.Add((int)multiStateLampCDC.StateDataArray[index].TextID);
							}
						}

					}
					else if (targetComponent.partDataCDC is Common.CDC.DataDisplayCDC.MessageDisplayCDC){
						Common.CDC.DataDisplayCDC.MessageDisplayCDC messageDisplayCDC = targetComponent.partDataCDC as Common.CDC.DataDisplayCDC.MessageDisplayCDC;
						tempList.Add(messageDisplayCDC.TextID);
					}
					else {
						// The fallback adds both the OFF and ON text IDs, with no check for zero.
						tempList.Add((int)(targetComponent.partDataCDC as PartLabelCDC).OFFTextID);
						tempList.Add((int)(targetComponent.partDataCDC as PartLabelCDC).ONTextID);	
					}
					
				}
			}
			//if targetComponent is TextComponent
			else if (com is TextComponent){
				TextComponent targetComponent = (TextComponent)com;
				if (targetComponent.TextCDC.UseTextBrowser == eCheckState.E_CHECKED){
					tempList.Add((int)targetComponent.TextCDC.TextID);
				}
			}
			//if targetComponent is GroupComponent -> going to separate selector/Switch, go thru each
			else if (com is GroupComponent){
				GroupComponent targetComponent = (GroupComponent)com;
				var targetComponentType = ((ScreenEntityCDC)targetComponent.partDataCDC).EntityType;
				switch (targetComponentType){
					case eEntityType.NVSELECTORSWITCH:
						//expecting group of component					
						SelectorSwitchCDC targetCompCDC = (targetComponent.ComponentList[0] as PartObjectComponent).partDataCDC as SelectorSwitchCDC;
						// A selector switch group keeps its settings on its first inner component.
						if (targetCompCDC.UseTextBrowser == eCheckState.E_CHECKED){
							// Switch types at or above eSW3PST have three notches and the rest
							// have two; for a two-position switch only NotchList[0] and
							// NotchList[1] are read.
							int numOfState = targetCompCDC.SwitchType >= SelectorSwitchCDC.eSW3PST ? 3 : 2;
							for (int i = 0; i < numOfState; i++)
								tempList.Add((int)targetCompCDC.NotchList[i].TextID);
						}
						break;
					case eEntityType.NA:
					case eEntityType.NVALARMLAMP: //setting AlarmStack -> Display name toggle
					case eEntityType.NVALARMSUMMARYDISPLAYSYMBOL: //setting AlarmSummary -> Display symbol & name toggle
					case eEntityType.NVLINECHART:
					case eEntityType.NVSTATUSDISPLAY:
					case eEntityType.NVCOMPONENTGROUP:
						// For these group types every inner component is searched recursively;
						// group types not listed in this switch contribute no text IDs.
						foreach (IComponent innerCompInCurrentCompGrp in targetComponent.ComponentList){
							//get TextID an expand the list
							tempList = GetUsingTextID(innerCompInCurrentCompGrp, tempList);
						}
						break;
				}
			}
			return tempList;
		}

		/// <summary>
		/// Appends to oldList the non-zero script IDs a component uses, skipping any already
		/// present, and returns that same list. It recurses into every group type, unlike the
		/// picture search.
		/// </summary>
		public List<int> GetUsingScriptId(IComponent com, List<int> oldList){
			List<int> tempList = oldList;

			if (com is PartObjectComponent){
				PartObjectComponent targetComponent = (PartObjectComponent)com;

				//getEntityType
				var targetComponentType = ((ScreenEntityCDC)targetComponent.partDataCDC).EntityType;

				if (targetComponentType == eEntityType.NVMULTIFUNCTIONBUTTON || targetComponentType == eEntityType.NVMULTIFUNCTIONCOMMAND){
					//Command or Button -> Command execution
					MultiFunctionButtonCDC objMultiFunctionButtonCDC = targetComponent.partDataCDC as MultiFunctionButtonCDC;
					// Multi-function buttons and commands can run several commands, so each
					// command's ScriptID is collected rather than the single ScriptID on the part
					// data.
					if (objMultiFunctionButtonCDC.LstCommandType.Count > 0){
						foreach (var cmdType in objMultiFunctionButtonCDC.LstCommandType){
							if (cmdType.ScriptID != 0 && !tempList.Contains((int)cmdType.ScriptID))
								tempList.Add((int)cmdType.ScriptID);
						}
					}
				}
				else{// other types
					if (targetComponent.partDataCDC.ScriptID != 0 && !tempList.Contains((int)targetComponent.partDataCDC.ScriptID))
						tempList.Add((int)targetComponent.partDataCDC.ScriptID);
				}

			}
			//if targetComponent is GroupComponent -> going to separate selector/Switch, go thru each
			else if (com is GroupComponent){
				GroupComponent targetComponent = (GroupComponent)com;
				foreach (IComponent innerCompInCurrentCompGrp in targetComponent.ComponentList){
					//get ScriptID and expand the list
					tempList = GetUsingScriptId(innerCompInCurrentCompGrp, tempList);
				}
			}

			return tempList;
		}

		/// <summary>
		/// Walks group components recursively; only part objects register trigger conditions, and
		/// other component kinds add nothing.
		/// </summary>
		private void CreateRegTrigCondMap(Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData> regTrigCondtnMap, IComponent comp){
			if (comp is PartObjectComponent){
				AddTriggCondToMap(regTrigCondtnMap, comp);
			}
			else if (comp is GroupComponent){
				foreach (Component individualComp in (comp as GroupComponent).ComponentList){
					CreateRegTrigCondMap(regTrigCondtnMap, individualComp);
				}
			}
		}

		/// <summary>
		/// Looks up the trigger condition setting for the component's ID. The ID is registered if
		/// it is non-zero and the setting has an input trigger, or if visibility applies to the
		/// entity type and a visible trigger is set.
		/// </summary>
		private void AddTriggCondToMap(Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData> regTrigCondtnMap, IComponent comp){
			PartObjectComponent currComp = comp as PartObjectComponent;

			TriggerConditionSettingCDC trigCondSetting = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(currComp.partDataCDC.TriggerConditionCDC.DeviceORTriggerCondtnID);
			ulong daDeviceTriggCondtnId = currComp.partDataCDC.TriggerConditionCDC.DeviceORTriggerCondtnID;

			// check whether component has device trigger
			if (trigCondSetting.InputTriggerType != eTriggerType.NONE && daDeviceTriggCondtnId != 0){
				RegisterTriggerCondtnToMap(daDeviceTriggCondtnId, ref regTrigCondtnMap);
			}

			// If both the input and visibility tests pass, the same ID is registered twice;
			// RegisterTriggerCondtnToMap ignores the second call.
			if (NV3HelperFunctions.IsVisibilityConditionApply(((ScreenEntityCDC)currComp.partDataCDC).EntityType) && trigCondSetting.VisibleTriggerType != eTriggerType.NONE && daDeviceTriggCondtnId != 0){
				RegisterTriggerCondtnToMap(daDeviceTriggCondtnId, ref regTrigCondtnMap);
			}
		}

		/// <summary>
		/// Adds an entry for triggerID, built from only the setting object of the global map's
		/// entry; an ID already present keeps its first entry.
		/// </summary>
		private void RegisterTriggerCondtnToMap(ulong triggerID, ref Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData> regTrigCondtnMap){
			RegCondtnOccuranceData.sRegCondtnOccuranceData objTrigCondtnOcc;
			TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap.TryGetValue(triggerID, out objTrigCondtnOcc);

			if (!regTrigCondtnMap.ContainsKey(triggerID)){
				regTrigCondtnMap.Add(triggerID, new RegCondtnOccuranceData.sRegCondtnOccuranceData(objTrigCondtnOcc.m_TriggerCondtnSettingCDC));
			}
		}

		/// <summary>
		/// Tests serializability by running a real BinaryFormatter serialization into memory. On
		/// success it returns true and leaves message unchanged; on any exception, message receives
		/// the exception text and the result is false.
		/// </summary>
		public bool IsSerializable(object obj, ref string message){
			MemoryStream stream = new MemoryStream();
			BinaryFormatter binaryFormatter = new BinaryFormatter();
			try{
				binaryFormatter.Serialize(stream, obj);
				return true;
			}
			catch (Exception ex){
				message = ex.Message.ToString();
				return false;
			}
		}

		/// <summary>
		/// The version string stored in the payload, used later by
		/// CheckDifferentVersionOfCopyPaste.
		/// </summary>
		public string GetVersionNo(){
			return ConfigurationDataBase.Default.ProjectData.QuerySoftwareVersion();
		}

		public bool CheckDifferentVersionOfCopyPaste(string copiedVesion, string pasteVersion){
			bool ok = false;
			// Only an IsSame result from Helper.CompareVersion allows the paste; any other result,
			// whether the copy is older or newer, shows the localized error box and returns false.
			if (Helper.CompareVersion(copiedVesion, pasteVersion) == WNVManagerConstants.VersionCompareResult.IsSame) {
				ok = true;
			}
			else{
				MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DIFF_VERSION_PASTE_50"),
								XMLResourceManager.Default.GetMLString("WNV_PASTE_CONFIRMATION_50"),
								MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return ok;
		}

		/// <summary>
		/// Returns true when the given OI type matches the current configuration; otherwise it
		/// shows the caller-supplied message and returns false.
		/// </summary>
		public bool CompareOIType(eOIType reuseOIType, string message){
			bool ok = false;
			if (reuseOIType == ConfigurationDataBase.Default.GetCurrentOIType()){
				ok = true;
			}
			else{
				MessageBox.Show(message, XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
									MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return ok;
		}

		/// <summary>
		/// For the listed button, command and lamp type strings, it reads the entity type from the
		/// part data; any other component type yields NA. The three case groups all do the same
		/// lookup.
		/// </summary>
		private eEntityType GetEntityType(IComponent component){
			eEntityType paraEntityType = eEntityType.NA;
			switch (component.ComponentType){
				case "BITBUTTON":
				case "KEYBUTTON":
				case "PILOTLAMP":
				case "WORDBUTTON":
					paraEntityType = ((ScreenEntityCDC)(component as PartObjectComponent).partDataCDC).EntityType;
					break;
				case "BITCOMMAND":
				case "GOTOSCREENBUTTON":
				case "PRINTBUTTON":
				case "WORDCOMMAND":
					paraEntityType = ((ScreenEntityCDC)(component as PartObjectComponent).partDataCDC).EntityType;
					break;
				case "MULTIBUTTON":
				case "PRINTCOMMAND":
				case "MULTICOMMAND":
					paraEntityType = ((ScreenEntityCDC)(component as PartObjectComponent).partDataCDC).EntityType;
					break;
				default:
					break;
			}

			return paraEntityType;
		}
		#endregion //<End>Methods
	}
}
