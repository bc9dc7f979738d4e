namespace WindLDR.Globals.Functions
{
	public partial class GlobalFunctions
	{
		#region Delegates
		public delegate void RefreshScreen();

		public delegate void UpdateCommunicationSettings();

		public delegate void UpdateProjectWindowOperandData();

		public delegate void InformationWindow(bool showErrors);
		#endregion

		#region Fields
		private static UpdateProjectWindowOperandData refreshOperandDataFromProjectWindow;
		private static UpdateCommunicationSettings refreshCommunicationSettings;
		private static RefreshScreen refreshLadderScreen;
		#endregion

		#region Properties
		/// <summary>
		/// Description of the program assembly, written into each error log entry; the main form
		/// sets it at start.
		/// </summary>
		public static string GetAssemblyDescription { get; set; } = string.Empty;
		#endregion
	}
}
