/*
 * Serial stop-bit counts as text: one or two stop bits.
 */
namespace WindLDR.Globals.Constants
{
    public class StopBits
    {
        public const string StopBits_1 = "1";
        public const string StopBits_2 = "2";
    }
}
