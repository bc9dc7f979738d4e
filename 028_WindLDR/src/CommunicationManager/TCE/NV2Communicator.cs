/*
 * Wraps an ICom Messenger used to talk to the NV2 side. The constructor activates the messenger
 * under "LDR" and attaches a resolver that turns message IDs into their constant names.
 * UpdateDevice serializes a device into a WM_UPDATE_DEVICE message addressed to NV2Handle. The
 * remaining properties hold the target handle, a temporary folder path and the project, code and
 * comment file names for callers, and pass the file-exchange path on to the messenger.
 */
using System;

using ICom.Core;

using ICom;
using TCE.ICore.Interfaces;
using WindLDR.CommunicationManager.TCE;

namespace CommunicationManager.TCE 
{
	public class NV2Communicator
	{
		Messenger	messenger;
		/// <summary>
		/// Target application ID for every outgoing message. It stays empty until NV2Handle is
		/// assigned, so assign it before calling UpdateDevice.
		/// </summary>
		string 		nv2Handle = String.Empty;

		
		/// <summary>
		/// This class only stores these values and hands them back through the properties below.
		/// The three file names start with their defaults, and the folder path starts empty.
		/// </summary>
		string		tempFolderPath = String.Empty;
		string		projectFileName = "Control.pjw";
		string		codeFileName	= "Control.cod";
		string		commentFileName	= "Control.cmt";
		#region Construction

		public NV2Communicator()
		{
			messenger = new Messenger();
			messenger.Activate("LDR");
			// Only this constructor attaches the resolver. A Messenger assigned later through
			// IComMessenger keeps whatever resolver it already had.
			messenger.ResolveMsg =new ICom.Defines.ResolveMsgDelegate(this.Msngr_ResolveMsg);
		}

		/// <summary>
		/// Maps a message ID to its constant's name. For example, WM_USER + 5010 (1024 + 5010 =
		/// 6034) gives "WM_UPDATE_DEVICE". Any ID not listed, such as WM_ADD_DEVICE, gives an empty
		/// string.
		/// </summary>
		private string Msngr_ResolveMsg(int MsgID)
		{
			string Message = string.Empty;	
			switch(MsgID)
			{
				case  WindLDRMessages.WM_PARENT_HWND:		
					Message = "WM_PARENT_HWND";
					break;
				case  WindLDRMessages.WM_TEMP_FOLDER_PATH:		
					Message = "WM_TEMP_FOLDER_PATH";
					break;
				case WindLDRMessages.WM_CREATE_PROJECT:		
					Message = "WM_CREATE_PROJECT";
					break;
				case WindLDRMessages.WM_OPEN_PROJECT:		
					Message = "WM_OPEN_PROJECT";
					break;
				
				case WindLDRMessages.WM_UPLOAD_PROJECT:		
					Message = "WM_UPLOAD_PROJECT";
					break;
				case WindLDRMessages.WM_NV_SAVE_PROJECT:		
					Message = "WM_SAVE_PROJECT";
					break;
				case WindLDRMessages.WM_COMPILE_PROJECT:		
					Message = "WM_COMPILE_PROJECT";
					break;
				
				case WindLDRMessages.WM_COMPILE_PROJECT_STATUS:		
					Message = "WM_COMPILE_PROJECT_STATUS";
					break;
				case WindLDRMessages.WM_CLOSE_PROJECT:		
					Message = "WM_CLOSE_PROJECT";
					break;
				case WindLDRMessages.WM_CLOSE_PROJECT_STATUS:		
					Message = "WM_CLOSE_PROJECT_STATUS";
					break;
                case WindLDRMessages.WM_EXIT_PROJECT:
                    Message = "WM_EXIT_PROJECT";
					break;
				case WindLDRMessages.WM_EXIT_PROJECT_STATUS:		
					Message = "WM_EXIT_PROJECT_STATUS";
					break;

				case WindLDRMessages.WM_UPDATE_DEVICE:		
					Message = "WM_UPDATE_DEVICE";
					break;

				case WindLDRMessages.WM_SHOW_LDR:		
					Message = "WM_SHOW_LDR";
					break; 

				case WindLDRMessages.WM_UPDATE_DEVICE_WLR:		
					Message = "WM_UPDATE_DEVICE_WLR";
					break;

				case WindLDRMessages.WM_MONITOR_FUNCTION:		
					Message = "WM_MONITOR_FUNCTION";
					break;

				case WindLDRMessages.WM_MONITOR_FUNCTION_STATUS:		
					Message = "WM_MONITOR_FUNCTION_STATUS";
					break;
				case WindLDRMessages.WM_CHANGED_TYPE:		
					Message = "WM_CHANGED_TYPE";
					break;
				default:			
					Message = string.Empty;
					break;
			}
			return Message;
		}
		#endregion

		#region Add To IComMessenger



		public void UpdateDevice(IDevice device)
		{
			// No message is sent for a device whose AllocationNo or DeviceAddress is the empty
			// string. Because this uses ==, a null value does not count as empty and the device is
			// still sent.
			if(IsTagIsUnallocated(device))
				return;

			IComMessage msg	= new IComMessage();  


			// The cast throws InvalidCastException if the device does not implement IComSerialize.
			msg.Data = ((IComSerialize)device).Serialize();
			msg.Tag = string.Empty;
			msg.MsgID = WindLDRMessages.WM_UPDATE_DEVICE;
			msg.ToAppID = nv2Handle; //"NV2CSerialportService";
			messenger.SendMsg(msg);
		}

		private bool IsTagIsUnallocated(IDevice device)
		{
			if(device.AllocationNo == String.Empty || device.DeviceAddress == String.Empty)
				return true;
			return false;
		}  

		/// <summary>
		///  Getter \ Setter property for windLDRMessenger
		/// </summary>
		public Messenger IComMessenger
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
		/// <summary>
		/// NV2 SS Service Handle 
		/// </summary>
		public string NV2Handle
		{
			get {return this.nv2Handle;}
			set {this.nv2Handle = value;}
		}		

		public string  FileExchangePath
		{
            // Write-only and applied straight to the current messenger. If IComMessenger is
            // replaced after this is set, the new messenger does not get the path.
            set { messenger.FileXChangePath = value; }
		}

		public string TemporaryFolderPath
		{
			get { return this.tempFolderPath;}
			set { this.tempFolderPath = value;}
		}

		public string ProjectFileName
		{
			get{return this.projectFileName;}
			set{this.projectFileName = value;}
		}

		public string CodeFileName
		{
			get{return this.codeFileName;}
			set{this.codeFileName = value;}
		}

		public string CommentFileName
		{
			get{return this.commentFileName;}
			set{this.commentFileName = value;}
		}	
		#endregion
	}
}
