/*
 * Wraps an ICom Messenger for the WindCFG side, activated under "LDR" with a resolver that maps
 * this side's message IDs to names. Each public method builds one IComMessage, fills in its
 * payload, message ID and the WindCFGHandle target, and sends it right away. Payloads are a
 * serialized device (add or update), a single string wrapped in StringCDC (save path, handle
 * information, monitoring file path), a key/value IComString (operand combo refresh), or nothing
 * at all (CRW refresh). Nothing is queued or retried, so each call produces at most one send.
 */
using System;
using ICom.Core;
using TCE.ICore.Interfaces;
using TCE.ICore.Data;
using ICom;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.CommunicationManager;

namespace WindLDR.CommunicationManager.TCE
{
    public class WCFCommunicator
    {
        Messenger messenger;
        /// <summary>
        /// Target application ID for every message. It is empty until WindCFGHandle is set, so set
        /// it before any send.
        /// </summary>
        string windCFGHandle = String.Empty;
        #region Construction


        public WCFCommunicator()
        {
            messenger = new Messenger();
            messenger.Activate("LDR");
            // The resolver is attached only here. A messenger swapped in through IComMessenger
            // keeps its own resolver.
            messenger.ResolveMsg =new ICom.Defines.ResolveMsgDelegate(this.Msngr_ResolveMsg);
        }

        /// <summary>
        /// Returns the constant's name for a known ID. For example, WM_REFRESH_CRW (1024 + 5020 =
        /// 6044) gives "WM_REFRESH_CRW". IDs outside the listed cases give an empty string.
        /// </summary>
        private string Msngr_ResolveMsg(int MsgID)
        {
            string Message = string.Empty;	
            switch(MsgID)
            {
                case WindLDRMessages.WM_CREATE_PROJECT:		
                    Message = "WM_CREATE_PROJECT";
                    break;
                case WindLDRMessages.WM_UPDATE_DEVICE:		
                    Message = "WM_UPDATE_DEVICE";
                    break;
                case WindLDRMessages.WM_SAVE_PROJECT:		
                    Message = "WM_SAVE_PROJECT";
                    break;
                case WindLDRMessages.WM_CLOSE_PROJECT:		
                    Message = "WM_CLOSE_PROJECT";
                    break;
                case WindLDRMessages.WM_ADD_DEVICE:		
                    Message = "WM_ADD_DEVICE";
                    break;
                case WindLDRMessages.WM_REMOVE_DEVICE:		
                    Message = "WM_REMOVE_DEVICE";
                    break;
                case WindLDRMessages.WM_OPEN_PROJECT:		
                    Message = "WM_OPEN_PROJECT";
                    break;	

                case WindLDRMessages.WM_GET_TAG_FILES:		
                    Message = "WM_GET_TAG_FILES";
                    break;	

                case WindLDRMessages.WM_GET_MODEL_TYPE:		
                    Message = "WM_GET_MODEL_TYPE";
                    break;							

                case WindLDRMessages.WM_LDR_PROGRAM_FILE_MODIFIED:	
                    Message = "WM_LDR_PROGRAM_FILE_MODIFIED";
                    break;

                case WindLDRMessages.WM_SHOW_TCE:	
                    Message = "WM_SHOW_TCE";
                    break;

                case WindLDRMessages.WM_UPDATE_PROGRAM_FILE:	
                    Message = "WM_UPDATE_PROGRAM_FILE";
                    break;

                case WindLDRMessages.WM_REPLACE_DEVICE:	
                    Message = "WM_REPLACE_DEVICE";
                    break;
                case WindLDRMessages.WM_APPLICATION_LAUNCH:
                    Message = "WM_APPLICATION_LAUNCH";
                    break;
                case WindLDRMessages.WM_COMPONENT_TYPE_CHANGED:
                    Message = "WM_COMPONENT_TYPE_CHANGED";
                    break;
                case WindLDRMessages.WM_REFRESH_CRW:
                    Message = "WM_REFRESH_CRW";
                    break;
                case WindLDRMessages.WM_AUTOSAVE_PROJECT:
                    Message = "WM_AUTOSAVE_PROJECT";
                    break;
                case WindLDRMessages.WM_SET_AUTOSAVE_BACKUP_PATH:
                    Message = "WM_SET_AUTOSAVE_BACKUP_PATH ";
                    break;

                default:						
                    Message = string.Empty;
                    break;
            }	//Switching Msg
            return Message;
        }

        #endregion

        #region Add To IComMessenger
        /// <summary>
        /// Sends the device with no allocation check, unlike NV2Communicator.UpdateDevice. The cast
        /// throws InvalidCastException if the device does not implement IComSerialize.
        /// </summary>
        public void AddDevice(IDevice device)
        {

            IComMessage msg	= new IComMessage();  

            msg.Data = ((IComSerialize)device).Serialize();
            msg.Tag = string.Empty;
            msg.MsgID = WindLDRMessages.WM_ADD_DEVICE;
            msg.ToAppID = windCFGHandle; //"WindCFG";
            messenger.SendMsg(msg);

        }

        /// <summary>
        /// Has the same shape as AddDevice, and the two differ only in MsgID. The same cast rule
        /// applies.
        /// </summary>
        public void UpdateDevice(IDevice device)
        {

            IComMessage msg	= new IComMessage();  


            msg.Data = ((IComSerialize)device).Serialize();
            msg.Tag = string.Empty;
            msg.MsgID = WindLDRMessages.WM_UPDATE_DEVICE;
            msg.ToAppID = windCFGHandle; //"WindCFG";
            messenger.SendMsg(msg);
        }

        /// <summary>
        ///  Getter \ Setter property for windLDRMessenger
        /// </summary>
        public ICom.Messenger IComMessenger
        {
            get
            {
                return messenger;
            }
            set
            {
                messenger = value;
            }
        }

        public void RefreshCRWData()
        {
            // The message carries only its ID and target. Data and Tag are left as IComMessage's
            // defaults.
            IComMessage msg	= new IComMessage();  
            msg.MsgID = WindLDRMessages.WM_REFRESH_CRW;
            msg.ToAppID = windCFGHandle;
            messenger.SendMsg(msg);
        }

        /// <summary>
        /// Sending Save Notification to communication Manager
        /// </summary>
        /// <param name="projectFilePath"></param>
        public void SendSaveNotification(string projectFilePath)
        {
            // A null or empty path returns without sending anything and without reporting it.
            if (!string.IsNullOrEmpty(projectFilePath))
            {
                // Wrapping the path in StringCDC makes the serialized payload a single string
                // value.
                StringCDC stringCDC = new StringCDC() {Value = projectFilePath};
                IComMessage msg = new IComMessage()
                {
                    MsgID = WindLDRMessages.WM_LDR_PROGRAM_FILE_MODIFIED,
                    ToAppID = windCFGHandle,
                    Tag = string.Empty,
                    Data = stringCDC.Serialize()
                };
                messenger.SendMsg(msg);
            }
        }

        public void RefreshOperandCombo(string tagFileName)
        {
            // A null or empty tag file name sends nothing.
            if (!string.IsNullOrEmpty(tagFileName))
            {
                IComMessage msg	= new IComMessage();  
                // Key holds the tag file name. Value holds the string form of
                // GlobalFunctions.IsEnableExtraDataRegister, read at call time, so each refresh
                // carries the setting as it is now.
                IComString str = new IComString();
                str.Key = tagFileName;
                str.Value = GlobalFunctions.IsEnableExtraDataRegister.ToString();
                msg.Data = str.Serialize();
                msg.Tag = string.Empty;
                msg.MsgID = WindLDRMessages.WM_REFRESH_OPERAND_COMBO;
                msg.ToAppID = windCFGHandle;
                messenger.SendMsg(msg);
            }

        }

        /// <summary>
        /// Supply of handle information between WindCFG and LDR
        /// </summary>
        /// <param name="information"></param>
        public void SupplyHandleInformationToWCF(string information)
        {
            // There is no empty check here. The information string is wrapped and sent as given,
            // even when it is empty.
            IComMessage msg	= new IComMessage();  
            StringCDC stringCDC = new StringCDC() {Value = information };         
            msg.Data = stringCDC.Serialize();
            msg.Tag = String.Empty;
            msg.MsgID = WindLDRMessages.WM_APPLICATION_LAUNCH;
            msg.ToAppID = windCFGHandle;
            messenger.SendMsg(msg);
        }

        public void NotifyMonitoringSimulationToWCF(bool isON, string filePath)
        {
            IComMessage msg = new IComMessage();
            StringCDC stringCDC = new StringCDC() { Value = filePath };
            msg.Data = stringCDC.Serialize();
            msg.Tag = String.Empty;
            // The flag picks WM_USER + 5035 (6059) when on or WM_USER + 5036 (6060) when off. The
            // file path is sent in both cases.
            msg.MsgID = isON ? WindLDRMessages.WM_MONITORING_OR_SIMULATING_MODE_ON : 
                WindLDRMessages.WM_MONITORING_OR_SIMULATING_MODE_OFF;
            msg.ToAppID = windCFGHandle;
            messenger.SendMsg(msg);
        }

        /// <summary>
        /// Communication Manager Handle
        /// </summary>
        public string WindCFGHandle
        {
            // Reading this before it is set returns String.Empty.
            get { return windCFGHandle; }
            set { windCFGHandle = value; }
        }
        #endregion
    }
}
