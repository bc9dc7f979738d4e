/*
 * Serial parity choices as display text: none, odd or even.
 */
namespace WindLDR.Globals.Constants
{
    public class Parity
    {
        #region Constants
        public const string None = "None";
        public const string Odd = "Odd";
        public const string Even = "Even";
        #endregion
    }
}
