/*
 * Names four connected component kinds as private string constants, readable only from inside this
 * class.
 */
namespace WindLDR.Globals.Constants
{
	public class ConnectedCompoentType
	{
		#region Constants
		private const string PLC = "PLC";
		private const string HG = "HG";
		private const string BARCODE = "BARCODE";
		private const string RFID = "RFID";
		#endregion
	}
}
