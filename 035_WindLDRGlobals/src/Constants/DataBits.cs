/*
 * Serial data-bit counts as text: seven or eight bits per character.
 */
namespace WindLDR.Globals.Constants
{
    public class DataBits
    {
        public const string DataBits_7 = "7";
        public const string DataBits_8 = "8";
    }
}
