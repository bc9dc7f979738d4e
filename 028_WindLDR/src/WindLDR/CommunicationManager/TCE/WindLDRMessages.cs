/*
 * Defines the integer message IDs exchanged through ICom by the communicators. Most are offsets
 * from the Windows WM_USER base 0x400 (1024), the NV2 group is offsets from WM_NV_SAVE_PROJECT,
 * and WM_SHOW_LDR starts a separate base at 7024. Values that share a resolver switch must stay
 * distinct, because duplicate case labels do not compile.
 */
namespace WindLDR.CommunicationManager.TCE
{
	public class WindLDRMessages
	{
		#region LDRDIALSVC Constants

		/// <summary>
		/// 0x00000400 is 1024, so WM_OPEN_PROJECT = 1024 + 5001 = 6025.
		/// </summary>
		public	const	int WM_USER						= 0x00000400;  
		public	const	int	WM_OPEN_PROJECT				= WM_USER + 5001;  
		public	const	int WM_CREATE_PROJECT			= WM_USER + 5002;  
		public	const	int WM_SAVE_PROJECT				= WM_USER + 5003;  
		public	const	int WM_SAVEAS_PROJECT			= WM_USER + 5004;  
		public	const	int WM_CLOSE_PROJECT			= WM_USER + 5005;  
		public	const	int WM_ADD_FILE					= WM_USER + 5006;  
		public	const	int WM_REMOVE_FILE				= WM_USER + 5007;  
		public	const	int WM_SET_PATH					= WM_USER + 5008;  
		public	const	int WM_SET_WORKING_PATH			= WM_USER + 5009;  
		public	const	int WM_UPDATE_DEVICE			= WM_USER + 5010;  
		public	const	int WM_PARENT_HWND				= WM_USER + 5011;  
		public	const   int WM_ADD_DEVICE				= WM_USER + 5012;  
		public	const   int WM_REMOVE_DEVICE			= WM_USER + 5013;  
		public	const   int WM_SHUTDOWN					= WM_USER + 5014;  
		public	const   int WM_CAPTION					= WM_USER + 5015;  
		public	const   int WM_TCE_STATE				= WM_USER + 5016;  
		public	const   int WM_ASSOCIATE_TAG_FILE		= WM_USER + 5017;  
		public	const   int WM_DISASSOCIATE_TAG_FILE	= WM_USER + 5018;  
		public	const	int WM_SET_LANGUAGE				= WM_USER + 5019;  
		public	const	int WM_REFRESH_CRW				= WM_USER + 5020;
		public	const	int WM_GRID_CELL_CLICK			= WM_USER + 5021;

		public	const	int WM_REFRESH_OPERAND_COMBO	= WM_USER + 5022;
		public	const	int WM_GET_TAG_FILES			= WM_USER + 5023;
 
		/// <summary>
		/// Offsets 5024 and 5025 are taken by the autosave constants below. No constant here uses
		/// 5026 or 5034.
		/// </summary>
		public	const	int WM_GET_MODEL_TYPE			= WM_USER + 5027;  
		public  const   int WM_LDR_PROGRAM_FILE_MODIFIED= WM_USER + 5028;  
		public	const	int WM_SHOW_TCE					= WM_USER + 5029;  
		public	const	int WM_UPDATE_PROGRAM_FILE		= WM_USER + 5030;  
		public	const	int WM_REPLACE_DEVICE			= WM_USER + 5031;  
		public	const	int WM_APPLICATION_LAUNCH		= WM_USER + 5032;  
		public	const	int WM_COMPONENT_TYPE_CHANGED = WM_USER + 5033;

		public	const	int WM_MONITORING_OR_SIMULATING_MODE_ON = WM_USER + 5035;
		public	const	int WM_MONITORING_OR_SIMULATING_MODE_OFF = WM_USER + 5036;

		//AutoSaveRestore
		public		const	int	WM_AUTOSAVE_PROJECT			= WM_USER + 5024;  
		/// <summary>
		/// Derived from WM_AUTOSAVE_PROJECT: 6048 + 1 = 6049, which equals WM_USER + 5025.
		/// </summary>
		public		const	int WM_SET_AUTOSAVE_BACKUP_PATH	= WM_AUTOSAVE_PROJECT + 1; 

		#region NV2 MSG

		/// <summary>
		/// These refer to WM_NV_SAVE_PROJECT, which is declared further down. C# constants may
		/// depend on later ones. With a base of 6077, the values are: TEMP_FOLDER_PATH 6076, EXIT
		/// 6078, EXIT_STATUS 6079, CLOSE_STATUS 6080, COMPILE 6081, COMPILE_STATUS 6082 and UPLOAD
		/// 6083.
		/// </summary>
		public	const	int WM_TEMP_FOLDER_PATH			= WM_NV_SAVE_PROJECT - 1;
		public	const	int WM_CLOSE_PROJECT_STATUS			= WM_NV_SAVE_PROJECT + 3;
		public	const	int WM_EXIT_PROJECT_STATUS			= WM_NV_SAVE_PROJECT + 2;
		public	const	int WM_COMPILE_PROJECT				= WM_NV_SAVE_PROJECT + 4;
		public	const	int WM_COMPILE_PROJECT_STATUS		= WM_NV_SAVE_PROJECT + 5;

		public	const	int WM_EXIT_PROJECT				= WM_NV_SAVE_PROJECT + 1;
		public	const	int WM_UPLOAD_PROJECT				= WM_NV_SAVE_PROJECT + 6;

		public	const	int WM_NV_SAVE_PROJECT				= WM_USER + 5053;

		#region WindLDR MSG

		/// <summary>
		/// Not based on WM_USER: 7000 + 24 = 7024, so WM_UPDATE_DEVICE_WLR is 7025.
		/// </summary>
		public const int WM_SHOW_LDR = 7000 + 24; 
		public const int WM_UPDATE_DEVICE_WLR = WM_SHOW_LDR + 1;
		#endregion

		/// <summary>
		/// These resolve to 6092 and 6093, and WM_CHANGED_TYPE to 6096.
		/// </summary>
		public const int WM_MONITOR_FUNCTION         = WM_USER + 5068;
		public const int WM_MONITOR_FUNCTION_STATUS   =  WM_USER + 5069;

		public const int WM_CHANGED_TYPE				= WM_USER + 5072;

		#endregion





		#endregion
	}
}
