using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Enums;
using WindOINV3.Common.MultiOIType;
using VersionCompareResult = WindOINV3.Common.Enums.WNVManagerConstants.VersionCompareResult;

namespace WindOINV3.DeviceCommunication
{
	internal partial class HGxGEthernetSession : Session
	{
		#region Local functions/ procedures for Ethernet communication
		/// <summary>
		/// This method uploads all the data from online device to local machine.
		/// Internally it uses the DAPI_EH API
		/// </summary>
		private bool UploadAllData()
		{
			// "FF" and a cleared last-file flag must be set before the first DAPI_EH call. A
			// leftover true flag from an earlier transfer would skip the loop entirely.
			m_DeviceCDC.m_sScreenID = "FF";
			m_DeviceCDC.m_bLastFileToProcess = false;
			string sDevice = string.Empty;
			string sFilePath;
			bool bInitialCall = false;
			string oldFileExtension = string.Empty;

			if (!Directory.Exists(m_sFolderPath))
			{
				Directory.CreateDirectory(m_sFolderPath);
			}

			SetProgressOffset();


			// Loop until the device reports its last file. If isAbort breaks out of the loop,
			// control reaches the final return, so an aborted upload reports false.
			while (!m_DeviceCDC.m_bLastFileToProcess)
			{
				if (isAbort) break;
				// The buffer is cleared before each request, so data from the previous file cannot
				// be written under the next name.
				m_DeviceCDC.m_pByteBuffer = null;
				ShowFileProgess(0, string.Empty, true, 100);
				// The first call passes false and every later call passes true, because
				// bInitialCall is set only after the first successful DAPI_EH. That call fills
				// m_pByteBuffer, the device name and m_bLastFileToProcess for one file at a time.
				if (m_DeviceAPI.DAPI_EH(bInitialCall))
				{
					bInitialCall = true;
					// The device marks the end with a call that carries no file. That call is
					// checked before MapFileSystem, so nothing is written for it.
					if (m_DeviceCDC.m_bLastFileToProcess)
					{
						ShowFileProgess(0, string.Empty, false, 100);
						return true;
					}
					// If MapFileSystem fails, the file is skipped silently and the loop asks for
					// the next one. It is not treated as an error.
					if (MapFileSystem(ref sDevice, false))
					{
						// The file path - directory path + file name
						sFilePath = m_sFolderPath + System.IO.Path.DirectorySeparatorChar + sDevice;
						ShowListView(XMLResourceManager.Default.GetMLString("WNV_UPLOADING_THE_FILE_50") + Path.GetFileName(sFilePath), string.Empty, false);

						// An empty project version gives Invalid, so decoding is skipped. Only a
						// version equal to or above 3.2.0 triggers DecodeHGxGFile, and only for
						// encrypting panel types when the upload is not from FT1A Touch or
						// HG3G/4G/HG5F with NV2.
						var version = string.IsNullOrEmpty(m_DeviceCDC.m_sProjectVersion) ? VersionCompareResult.IsInvalid : CDC.Helper.CompareVersion(m_DeviceCDC.m_sProjectVersion, "3.2.0");

						if (!GlobalFunctions.IsUploadFromFT1ATouch && !GlobalFunctions.IsUploadFromHG3G4GHG5FWithNV2)
						{
							if (CurrentOITypeHelper.Instance.CurrentOIType.IsOnlineEncryption())
							{
								if (version == VersionCompareResult.IsBigger || version == VersionCompareResult.IsSame)
								{
									DecodeHGxGFile(Path.GetExtension(sFilePath));
								}
							}
						}

						version = string.IsNullOrEmpty(m_DeviceCDC.m_sProjectVersion) ? VersionCompareResult.IsInvalid : CDC.Helper.CompareVersion(m_DeviceCDC.m_sProjectVersion, "3.1.0");
						// The third argument repeats the decode condition with a 3.1.0 threshold,
						// while the decode above uses 3.2.0. A project version from 3.1.0 up to
						// below 3.2.0 therefore skips decoding but still passes true here. Keep
						// both thresholds in step with FileOperations' handling of that flag.
						if (FileOperations(sFilePath, FileMode.Create, (!GlobalFunctions.IsUploadFromFT1ATouch && !GlobalFunctions.IsUploadFromHG3G4GHG5FWithNV2 && CurrentOITypeHelper.Instance.CurrentOIType.IsOnlineEncryption() && (version == VersionCompareResult.IsBigger || version == VersionCompareResult.IsSame))))
						{
							// The overall progress bar advances once per change of file extension,
							// not once per file. For example, three consecutive .dat files count
							// as one step.
							if (oldFileExtension != Path.GetExtension(sFilePath))
							{
								ShowProgess(UpdateProgress());
								oldFileExtension = Path.GetExtension(sFilePath);
							}
							ShowListView(XMLResourceManager.Default.GetMLString("WNV_UPLOADING_THE_FILE_50") + Path.GetFileName(sFilePath), XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
						}
						else
						{
							m_DeviceCDC.m_pByteBuffer = null;
							ShowListView(XMLResourceManager.Default.GetMLString("WNV_UPLOADING_THE_FILE_50") + Path.GetFileName(sFilePath), XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);
							ShowFileProgess(0, string.Empty, false, 100);
							return false;
						}
					}
				}
				else
				{
					ShowFileProgess(0, string.Empty, false, 100);
					return false;
				}
			}

			// Reached only through an abort, because every other exit returns inside the loop.
			return false;
		}

		public bool CMD_EG()
		{
			bool bSuccess = false;

			try
			{
				//Starting action for list view updation
				ShowListView(XMLResourceManager.Default.GetMLString("WNV_DOWNLOADING_THE_DATA_TO_CONNECTED_OI_UNIT_50"),
								XMLResourceManager.Default.GetMLString("WNV_STARTED_50"), false);
				//End

				char[] scFName = new char[256];
				char[] scFExt = new char[256];
				string strTemp = string.Empty;
				string strMsg = string.Empty;
				int iFileCnt = m_pCommunicationCDC.m_arrFileNames.Count;

				// LDR files go first and driver files last. The last-file flag is derived from
				// this combined order, so the final driver file, or the final LDR file when there
				// are no drivers, closes the transfer.
				var fileNames = new List<string>();
				for (int enm = 0; enm < iFileCnt; enm++)				// LDR file
				{
					strTemp = m_pCommunicationCDC.m_arrFileNames[enm];
					fileNames.Add(strTemp);
				}
				foreach (var item in m_pCommunicationCDC.m_sDriverFilePath)		// Driver file
				{
					fileNames.Add(item);
				}
				iFileCnt = fileNames.Count;

				ShowFileProgess(0, string.Empty, true, 100);
				for (int enm = 0; enm < iFileCnt; enm++)
				{
					// The flag is reset for each file. FileOperations sets it, and the value 2
					// means the decompressed size still has to be written with
					// SetCompressedFileSize.
					IsCompressed = 0;

					strTemp = fileNames[enm];
					scFName = Path.GetFileNameWithoutExtension(strTemp).ToCharArray();
					scFExt = Path.GetExtension(strTemp).ToCharArray();

					strMsg = XMLResourceManager.Default.GetMLString("WNV_DOWNLOADING_THE_FILE_50");

					strMsg = strMsg + " ";
					strMsg = strMsg + new string(scFName);
					strMsg = strMsg + new string(scFExt);
					strMsg = strMsg + "...";
					//Starting action for list view updation
					ShowListView(strMsg, XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), false);
					//End
					ShowProgess(UpdateProgress());

					if (MapFileSystem(ref strTemp, true))
					{
						bSuccess = FileOperations(strTemp, FileMode.Open, false);

						// decompress file size is invalid
						if (bSuccess && 2 == IsCompressed)
						{
							bSuccess = SetCompressedFileSize(strTemp);
						}
					}
					else
					{
						bSuccess = false;
					}

					if (bSuccess)
					{
						// encrypt file content
						if (CurrentOITypeHelper.Instance.CurrentOIType.IsOnlineEncryption())
						{
							// Encryption runs after the file is read and before DAPI_EG sends it,
							// so the device receives the encrypted buffer.
							ObfuscateHGxGFile(new string(scFExt));
						}
						// The device is told which file is last from its index in the combined
						// list. For example, with 2 LDR files and 1 driver file, only enm == 2
						// sets the flag.
						m_DeviceCDC.m_bLastFileToProcess = (enm == iFileCnt - 1);
						bSuccess = bSuccess ? m_DeviceAPI.DAPI_EG() : false;
						m_DeviceCDC.m_bCompressedFile = false;
						if (m_DeviceCDC.m_pByteBuffer.Length > 0)
						{
							m_DeviceCDC.m_pByteBuffer = null;
							m_DeviceCDC.m_dwSizeOfByteBuffer = 0;
						}
					}

					if (!bSuccess)
					{
						//Starting action for list view updation
						ShowListView(strMsg, XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);
						//End
						m_DeviceCDC.m_pByteBuffer = null;
						// The first failure stops the download. Files after it are not sent, and
						// the method returns false.
						break;
					}
					//Starting action for list view updation
					ShowListView(strMsg, XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
					//End
				}

				//Initializing the file progress value
				ShowFileProgess(0, string.Empty, false, 100);

				// show fail message
				if (!bSuccess)
				{
					//Starting action for list view updation
					ShowListView(XMLResourceManager.Default.GetMLString("WNV_DOWNLOADING_THE_DATA_TO_CONNECTED_OI_UNIT_50"),
						XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), false);
					//End
				}
				else
				{
					//Starting action for list view updation
					ShowListView(XMLResourceManager.Default.GetMLString("WNV_DOWNLOADING_THE_DATA_TO_CONNECTED_OI_UNIT_50"),
						XMLResourceManager.Default.GetMLString("WNV_COMPLETE_50"), false);
					//End
				}
			}
			catch (Exception ex)
			{
				// An exception is only logged. bSuccess keeps its last value, so the method can
				// still return true if the exception came after a file succeeded.
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			}
			return bSuccess;
		}
		#endregion

		#region Local functions/ procedures for Ethernet communication
		/// <summary>
		/// This method initializes data on the online device
		/// * Clear operation log data
		/// * Alarm Log Data
		/// * Data log data
		/// * Initialize all data
		/// * Operation log data
		/// * HG keep register
		/// </summary>
		public bool CMD_BA(byte byDataType, uint uiDataNumber)
		{
			string strMsg = "";
			// DAPI_BA reads the kind and number from m_DeviceCDC, so they must be stored before
			// the call.
			m_DeviceCDC.m_byDataType = byDataType;
			m_DeviceCDC.m_uiDataNumber = uiDataNumber;

			switch (byDataType)
			{
				case (byte)V3E.eDataInitializeKind.ALARM_LOG:
					strMsg = XMLResourceManager.Default.GetMLString("WNV_INITIALIZING_ALARM_LOG_DATA_50");
					ShowListView(strMsg, string.Empty, false);
					break;
				case (byte)V3E.eDataInitializeKind.CLEAR_DATA_LOG:
					strMsg = XMLResourceManager.Default.GetMLString("WNV_CLEAR_DATA_LOG_DATA_1_50");
					ShowListView(strMsg, string.Empty, false);
					break;
				case (byte)V3E.eDataInitializeKind.OPERATION_LOG:
					strMsg = XMLResourceManager.Default.GetMLString("WNV_ERASING_OPERATION_LOG_DATA_50");
					ShowListView(strMsg, string.Empty, false);
					break;
				case (byte)V3E.eDataInitializeKind.HG_KEEP_REGISTOR:
					strMsg = XMLResourceManager.Default.GetMLString("WNV_ERASING_HG_KEEP_REGISTER_50");
					ShowListView(strMsg, string.Empty, false);
					break;
				case (byte)V3E.eDataInitializeKind.INITIALIZE_ALL_DATA:
				case (byte)V3E.eDataInitializeKind.CLEAR_ALL_DATA:
					strMsg = XMLResourceManager.Default.GetMLString("WNV_INITIALIZING_ALL_DATA_50");
					ShowListView(strMsg, string.Empty, false);
					break;
				// An unknown kind still sends the command, but the list view line has an empty
				// caption.
				default:
					strMsg = "";
					break;
			}

			//Starting action for list view updation
			ShowListView(strMsg, XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), true);
			//End
			ShowProgess(UpdateProgress());

			if (m_DeviceAPI.DAPI_BA())
			{
				//Starting action for list view updation
				ShowListView(strMsg, XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
				//End
				return true;
			}
			else
			{
				//Starting action for list view updation
				ShowListView(strMsg, XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);
				//End
				return false;
			}
		}
		#endregion
		#region Wrapper methods for Ethernet communication
		/// <summary>
		/// switches the device to the given mode and waits until it reports that mode
		/// </summary>
		/// <param name="a_byMode">the requested device mode</param>
		public bool ChangeMode(byte a_byMode)
		{
			var ret = false;
			IsChangingMode = true;
			// On Ethernet-type links, data transmission mode needs no switch. The method returns
			// true without sending AA.
			if (((int)eCommunicationSettingType.INTELLIGENT == m_pCommunicationCDC.m_byOption
				|| (int)eCommunicationSettingType.ETHERNET == m_pCommunicationCDC.m_byOption
				|| (int)eCommunicationSettingType.ETHERNET_3G4G == m_pCommunicationCDC.m_byOption)
			   && (byte)OIMode.DATA_TRANSMISSION == a_byMode)
			{
				ret = true;
			}
			// cmd aa data transmission mode
			else if (!isAbort && CMD_AA(a_byMode))
			{
				// Polling is bounded by twice TIMEOUT_VALUE in ticks, by isAbort, and by Reconnect
				// failing. Linux-series panels pass false as the first Reconnect argument.
				int iTickCountBegin = Environment.TickCount;
				int loopTimes = 0;
				// wait state must be idle or MY_SELF
				do
				{
					loopTimes++;
					if ((Environment.TickCount - iTickCountBegin) >= TIMEOUT_VALUE * 2)
						break;
					if (isAbort)
					{
						break;
					}

					// cmd ab return state
					if (CMD_AB(true, loopTimes) && a_byMode == m_DeviceCDC.m_byMode)
					{
						HideYesNoCommWindow();
						ret = true;
						break;
					}
				} while (Reconnect(!CDC.Helper.GetOIType((eOIType)m_DeviceCDC.m_unSeriesID).IsLinuxSeries(), true));

				// check the value of m_byMode
				if (ret)
				{
					// if m_pIAsyncCommunication has value, that means this message should be shown in communication window
					if (m_pIAsyncCommunication != null)
					{
						ShowListView(readingDeviceMode, progressOk, true);
					}
				}
				else
				{
					// if m_pIAsyncCommunication has value, that means this message should be shown in communication window
					if (m_pIAsyncCommunication != null && !isAbort)
					{
						ShowListView(readingDeviceMode, progressFailed, true);
					}
				}
			}
			// IsChangingMode is cleared on every path, including the early data transmission
			// shortcut.
			IsChangingMode = false;
			return ret;
		}

		/// <summary>
		/// to monitor internal register
		/// </summary>
		public bool CMD_AA_ForMonitor(byte mode)
		{
			bool blnRet = false;
			m_DeviceCDC.m_byMode = mode;

			// The API is re-initialised with the CDC that now holds the new mode before AA is
			// sent.
			m_DeviceAPI.ReInitialize(m_DeviceCDC);
			if (m_DeviceAPI.DAPI_AA() &&
				 Reconnect(true, false))
			{
				blnRet = true;
			}
			return blnRet;
		}

		/// <summary>
		/// to set the device restart mode and reset the communication type
		/// </summary>
		public bool CMD_AA(byte mode)
		{
			string strMsg = string.Empty;

			m_DeviceCDC.m_byMode = mode;
			// A mode without a case leaves the caption empty, but AA is still sent.
			switch (mode)
			{
				case (byte)OIMode.RUN_MODE:
					strMsg = XMLResourceManager.Default.GetMLString("WNV_CHANGING_TO_RUN_MODE_50");
					ShowListView(strMsg, string.Empty, false);
					break;
				case (byte)OIMode.SV_MODE:
					strMsg = XMLResourceManager.Default.GetMLString("WNV_CHANGING_TO_SYSTEM_MODE_50");
					ShowListView(strMsg, string.Empty, false);
					break;
				//HGxG TO HMI
				case (byte)OIMode.DATA_TRANSMISSION:
					strMsg = XMLResourceManager.Default.GetMLString("WNV_CHANGING_TO_DATA_TRANSMISSION_MODE_50");
					ShowListView(strMsg, string.Empty, false);
					break;
				case (byte)OIMode.SYSTEM_TRANSMISSION:
					strMsg = XMLResourceManager.Default.GetMLString("WNV_CHANGING_TO_SYSTEM_TRANSMISSION_MODE_50");
					ShowListView(strMsg, string.Empty, false);
					break;
			}
			//Starting action for list view updation
			ShowListView(strMsg, XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), true);
			//End
			ShowProgess(UpdateProgress());
			bool blnSuccess = false;

			if (m_DeviceAPI.DAPI_AA() &&
					Reconnect(!CDC.Helper.GetOIType((eOIType)m_DeviceCDC.m_unSeriesID).IsLinuxSeries(), (byte)OIMode.SYSTEM_TRANSMISSION == mode))
			{
				//Starting action for list view updation
				ShowListView(strMsg, XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
				//End
				blnSuccess = true;
			}
			else
			{
				//Starting action for list view updation
				ShowListView(strMsg, XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);
				//End
			}

			return blnSuccess;
		}

		/// <summary>
		/// command AB the communication is compatible or not depending on return value
		/// </summary>
		public bool CMD_AB(bool isChangeMode = false, int loopTimes = 1)
		{
			// Only the first poll of a mode change writes list view rows and advances progress.
			// Later polls stay silent, so the window does not fill with repeated lines.
			if (loopTimes == 1)
			{
				ShowListView(readingDeviceMode, inProgress, false);
				ShowProgess(UpdateProgress());
			}

			bool ret = m_DeviceAPI.DAPI_AB(1);

			// During a mode change, the result row is written by ChangeMode instead of here.
			if (isChangeMode == false)
			{
				if (loopTimes == 1)
				{
					if (ret)
					{
						ShowListView(readingDeviceMode, progressOk, true);
					}
					else
					{
						ShowListView(readingDeviceMode, progressFailed, true);
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// to set the speed of transferene of data between project OI and PC
		/// </summary>
		/// <param name="bUserDefinedBaudRate">1:User defined default:0</param>
		public override bool CMD_AC(bool bUserDefinedBaudRate)
		{
			//Starting action for list view updation
			ShowListView(XMLResourceManager.Default.GetMLString("WNV_SETTING_UP_THE_TRANSMISSION_SPEED_50"),
							XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), false);
			//End
			ShowProgess(UpdateProgress());
			// Only used in Ethernet communication type.
			bool ret = m_DeviceAPI.DAPI_AC(bUserDefinedBaudRate);
			if (ret)
			{
				ShowListView(XMLResourceManager.Default.GetMLString("WNV_SETTING_UP_THE_TRANSMISSION_SPEED_50"),
								XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
				return ret;
			}

			ShowListView(XMLResourceManager.Default.GetMLString("WNV_SETTING_UP_THE_TRANSMISSION_SPEED_50"),
							XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);
			return ret;
		}


		/// <summary>
		/// try communication 3 times with HG3G protocol
		/// because HG1B with ethernet was initialized as MICROSOFT
		/// HG and HG2 was initialized by HG3G(fixed), 
		/// so other protocol need to try three times
		/// </summary>
		public bool CheckProtocol()
		{
			// The protocol is set to HG before every attempt, so each of the three tries starts
			// from the same protocol. The method fails only if all three AB calls fail.
			for (int i = 0; i < 3; i++)//ChangeToCorrectProtocol
			{
				m_kCurrentProtocol = eProtocolType.HG;
				SetCurrentProtocol(m_kCurrentProtocol);
				if (m_DeviceAPI.DAPI_AB(1))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// sends command to device for reading device settings
		/// </summary>
		public bool CMD_AD()
		{
			//Starting action for list view updation
			ShowListView(XMLResourceManager.Default.GetMLString("WNV_READING_INFORMATION_50"),
							XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), false);
			//End
			ShowProgess(UpdateProgress());

			if (m_DeviceAPI.DAPI_AD())
			{
				//Starting action for list view updation
				ShowListView(XMLResourceManager.Default.GetMLString("WNV_READING_INFORMATION_50"),
								XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
				//End
				return true;
			}
			else
			{
				//Starting action for list view updation
				ShowListView(XMLResourceManager.Default.GetMLString("WNV_READING_INFORMATION_50"),
								XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);
				//End
			}
			return false;
		}

		/// <summary>
		/// send command to the device to register requesting device
		/// </summary>
		public bool CMD_CG(uint registrationNo, MonitorDeviceData monitorDeviceData)
		{
			bool blnRetVal = true;
			if (!m_DeviceAPI.DAPI_CG(registrationNo, monitorDeviceData.DeviceStructList))
			{
				blnRetVal = false;
			}
			return blnRetVal;
		}

		/// <summary>
		/// send command to the device to register requesting device
		/// </summary>
		public bool CMD_CH(uint registrationNo, MonitorDeviceData monitorDeviceData)
		{
			bool blnRetVal = true;
			if (!m_DeviceAPI.DAPI_CH(registrationNo, monitorDeviceData.DeviceStructList))
			{
				blnRetVal = false;
			}
			return blnRetVal;
		}

		/// <summary>
		/// send command to the device to write the device and data
		/// </summary>
		/// <param name="deviceValueList">devices and the values to write</param>
		public bool CMD_CI(Dictionary<MonitorDeviceStruct, MonitorValue> deviceValueList)
		{
			bool blnRetVal = true;
			if (!m_DeviceAPI.DAPI_CI(deviceValueList))
			{
				blnRetVal = false;
			}
			return blnRetVal;
		}

		public bool CMD_DM(MonitorScreenCDC monitorScreenCDC)
		{
			bool blnRetVal = true;
			if (!m_DeviceAPI.DAPI_DM(monitorScreenCDC))
			{
				blnRetVal = false;
			}
			return blnRetVal;
		}

		public bool CMD_DQ(MonitorScreenCDC monitorScreenCDC)
		{
			bool blnRetVal = true;
			if (!m_DeviceAPI.DAPI_DQ(monitorScreenCDC))
			{
				blnRetVal = false;
			}
			return blnRetVal;
		}

		/// <summary>
		/// Change Base
		/// </summary>
		public bool CMD_DL(int activeScreenNo)
		{
			bool blnRetVal = true;
			if (!m_DeviceAPI.DAPI_DL(activeScreenNo))
			{
				blnRetVal = false;
			}
			return blnRetVal;
		}

		public override bool GetHGStatus()
		{
			bool executionStatus = m_DeviceAPI.DAPI_AE();

			if (executionStatus)
			{
				// The session CDC is replaced with the API's copy after AE, so the monitor flags
				// below come from the latest status.
				m_DeviceCDC = m_DeviceAPI.GetDeviceCDC();
				MonitorManagerCDC.Instance.IsCommunicationErrorOccurred = m_DeviceCDC.IsCommunicationErrorOccurred;
				MonitorManagerCDC.Instance.IsWriteCommandBusy = m_DeviceCDC.IsWriteCommandBusy;
				MonitorManagerCDC.Instance.IsRegisterDeviceBusy = m_DeviceCDC.IsRegisterDeviceBusy;
			}

			return executionStatus;
		}

		public override bool GetOpenedPopupScreens(MonitorScreenCDC monitorScreenCDC)
		{
			return CMD_DQ(monitorScreenCDC);
		}

		public override bool GetCurrentBaseScreen(MonitorScreenCDC monitorScreenCDC)
		{
			return CMD_DM(monitorScreenCDC);
		}

		public override bool RegisterMonitorDevice(NVMonitorType monitorType, MonitorDeviceData monitorDeviceData)
		{
			return CMD_CG((uint)monitorType, monitorDeviceData);
		}

		public override bool ReadRegisteredDevice(NVMonitorType monitorType, MonitorDeviceData monitorDeviceData)
		{
			return CMD_CH((uint)monitorType, monitorDeviceData);
		}

		public override bool WriteDevice(Dictionary<MonitorDeviceStruct, MonitorValue> writtenDeviceList)
		{
			return CMD_CI(writtenDeviceList);
		}

		public override bool ChangeBaseScreen(int activeScreenNo)
		{
			return CMD_DL(activeScreenNo);
		}
		#endregion

		#region Wrapper procedures for NEW Protocol interfaces
		public bool Process1()
		{
			bool blnSuccess = true;
			string strMsg = XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_1_50");
			// The IP caption is shown only while Process1 runs and is cleared before returning.
			m_PasswordCDC.m_sAppendCaption = string.Format(strMsg, m_pCommunicationCDC.m_sCurrentIPAddress, Environment.NewLine);

			// Short-circuit order matters. CMD_AD only runs after a protocol is found, and the
			// type check uses the information CMD_AD read.
			if (CheckProtocol()	&& CMD_AD() && IsOITypeValid())
			{
				// device has no boot - check if device actural runs
				if (!m_pCommunicationCDC.m_bForceRuntime && !IsRuntimePresent())
				{
					// merge shortcut messages
					string errorMessage = GetIPAddressErrorMsg(true, runtimeSystemDifferentOrNotExistMsg, ipAddressMessage);
					DialogResult result = DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow,
					errorMessage, XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"), MessageBoxButtons.YesNo,
					MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

					if (result == DialogResult.Yes)
					{
						m_bDownloadRuntimeLoaderProgram = true;
					}
					else
					{
						blnSuccess = false;
						//provide flag to hide the download error message
						isShowDownloadErrorMessage = false;
					}
				}
				if (blnSuccess)
				{
					// The project size check is skipped when only an optional font is being
					// downloaded.
					if (!m_pCommunicationCDC.m_bDownloadOptionalFont)
					{
						//mechanism for checking if data file is out of range or not
						var blnDataSizeWithinRange = CheckProjectSize();
						if (!blnDataSizeWithinRange)
						{
							string error2Msg = String.Format(errMsgDownloadDataSizeOverLimit,
																m_pCommunicationCDC.m_uiDownLoadDataSize, m_DeviceCDC.m_sMemorySpace);
							error2Msg = GetIPAddressErrorMsg(true, error2Msg, ipAddressMessage);
							DeviceCommunicationManager.Default.ShowMessage(DeviceCommunicationManager.Default.parentWindow, error2Msg, onlineMessageTitle, MessageBoxButtons.OK,
								MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
							blnSuccess = false;
						}
					}
				}
				if (blnSuccess)
				{
					// do not check the runtime if forcing runtime overwrite is off
					// device check file system if forcing runtime overwrite is on
					if (!m_pCommunicationCDC.m_bForceRuntime && m_DeviceCDC.m_bRuntimeDetected)
					{
						// compare runtime version
						if (CompareRuntimeVersion(true) && ReadUserDataInformation(true))
						{
							// If the hash and data storage differ, user authority is never asked
							// and the process fails.
							if (IsHashAndDataStorageSame())
							{
								blnSuccess = ConfirmUserAuthority(m_DeviceAPI.m_pDeviceCDC);
							}
							else
							{
								blnSuccess = false;
							}

							if (blnSuccess && !isDownloadRuntime)
							{
								blnSuccess = CheckExpansionModuleUpdateCondition(true);
								isExpansionModuleChecked = true;
							}

							if (blnSuccess)
							{
								// to get memory card staus
								// device map file storage
								CMD_GE(true);
								status = m_DeviceCDC.m_TargetCFInfoCDC.Status;
							}
						}
						else
						{
							blnSuccess = false;
						}
					}
					else if (m_pCommunicationCDC.m_bForceRuntime)
					{

						// to exclude these two commands to show error message while checking action code in user authority window
						if (m_pCommunicationCDC.m_eActor != eActor.USERMANAGEMENT_STOP_5_3_OI_0X9B)
						{
							// to read user data information
							if (ReadUserDataInformation(true))
							{
								if (IsHashAndDataStorageSame())
								{
									blnSuccess = ConfirmUserAuthority(m_DeviceAPI.m_pDeviceCDC);
								}
								else
								{
									blnSuccess = false;
								}

								if (blnSuccess)
								{
									// to get memory card staus
									// device map file storage
									CMD_GE(true);
									status = m_DeviceCDC.m_TargetCFInfoCDC.Status;
								}
							}
							else
							{
								blnSuccess = false;
							}
						}
					}
				}
			}
			else
			{
				blnSuccess = false;
			}
			m_PasswordCDC.m_sAppendCaption = string.Empty;
			return blnSuccess;
		}

		public bool ReadUserDataInformation(bool isShowMessage)
		{
			bool isSuccess = false;

			if (isShowMessage)
			{
				//Starting action for list view updation
				ShowListView(XMLResourceManager.Default.GetMLString("WNV_READING_USER_DATA_INFORMATION_50"),
								XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), false);
				//End
				ShowProgess(UpdateProgress());
			}

			var oiType = (eOIType)m_DeviceCDC.m_unSeriesID;

			// Linux-series panels read user data with LA and others with AI. An upload from FT1A
			// Touch always uses AI.
			if (!GlobalFunctions.IsUploadFromFT1ATouch && (CDC.Helper.GetOIType(oiType).IsLinuxSeries()))
			{
				isSuccess = m_DeviceAPI.DAPI_LA();
			}
			else
			{
				isSuccess = m_DeviceAPI.DAPI_AI();
			}

			var status = isSuccess ? XMLResourceManager.Default.GetMLString("WNV_OK_1_50") : XMLResourceManager.Default.GetMLString("WNV_FAILED_50"); ;
			if (isShowMessage)
			{
				ShowListView(XMLResourceManager.Default.GetMLString("WNV_READING_USER_DATA_INFORMATION_50"), status, true);
			}

			return isSuccess;
		}

		public override bool CMD_AO(bool updateWindow, UserPasswordCDC userPasswordCDC)
		{
			if (updateWindow)
			{
				//Starting action for list view updation
				ShowListView(XMLResourceManager.Default.GetMLString("WNV_READING_USER_DATA_INFORMATION_50"),
								XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), false);
				//End
				ShowProgess(UpdateProgress());
			}
			if (m_DeviceAPI.DAPI_AO(userPasswordCDC))
			{
				if (updateWindow)
				{
					//Starting action for list view updation
					ShowListView(XMLResourceManager.Default.GetMLString("WNV_READING_USER_DATA_INFORMATION_50"),
									XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
					//End
				}
				return true;
			}
			else
			{
				if (updateWindow)
				{
					//Starting action for list view updation
					ShowListView(XMLResourceManager.Default.GetMLString("WNV_READING_USER_DATA_INFORMATION_50"),
									XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);
					//End
				}
			}
			return false;
		}

		public bool CMD_AM(bool UpdateWindow)
		{
			if (UpdateWindow)
			{
				//Starting action for list view updation
				ShowListView(XMLResourceManager.Default.GetMLString("WNV_READING_USER_DATA_INFORMATION_50"),
								XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), false);
				//End
				ShowProgess(UpdateProgress());
			}
			if (m_DeviceAPI.DAPI_AM())
			{
				if (UpdateWindow)
				{
					//Starting action for list view updation
					ShowListView(XMLResourceManager.Default.GetMLString("WNV_READING_USER_DATA_INFORMATION_50"),
									XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
					//End

				}
				return true;
			}
			else
			{
				// If AM fails while NV2 is downloading to MICRO, the protocol and PLC fields
				// already in the device CDC are copied, and the read counts as a success.
				if (DeviceCommunicationManager.Default.CheckNV2IsDownloadToMICRO())
				{
					//save MICRO information
					m_pCommunicationCDC.m_byProtocol1 = m_DeviceCDC.m_byProtocol1;
					m_pCommunicationCDC.m_byPLCManufacturer = m_DeviceCDC.m_byPLCManufacturer;
					m_pCommunicationCDC.m_byProtocol2 = m_DeviceCDC.m_byProtocol2;
					// display success
					if (UpdateWindow)
					{
						//Starting action for list view updation
						ShowListView(XMLResourceManager.Default.GetMLString("WNV_READING_USER_DATA_INFORMATION_50"),
										XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
						//End

					}
					return true;
				}
				else
				{
					if (UpdateWindow)
					{
						//Starting action for list view updation
						ShowListView(XMLResourceManager.Default.GetMLString("WNV_READING_USER_DATA_INFORMATION_50"),
										XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);
						//End

					}
				}
			}
			return false;
		}

		public bool CMD_GE(bool UpdateWindow)
		{
			if (UpdateWindow)
			{
				//Starting action for list view updation
				ShowListView(XMLResourceManager.Default.GetMLString("WNV_READING_MEMORY_CARD_STATUS_50"),
								XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), false);
				//End
				ShowProgess(UpdateProgress());
			}

			if (m_DeviceAPI.DAPI_GE())
			{
				if (UpdateWindow)
				{
					//Starting action for list view updation
					ShowListView(XMLResourceManager.Default.GetMLString("Reading CF Card Status ..."),
									XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
					//End

				}
				return true;
			}
			else
			{
				if (UpdateWindow)
				{
					//Starting action for list view updation
					ShowListView(XMLResourceManager.Default.GetMLString("Reading CF Card Status ..."),
									XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);
					//End
				}
			}
			return false;
		}
		#endregion
	}
}
