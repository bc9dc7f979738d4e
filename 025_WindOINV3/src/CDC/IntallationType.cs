/*
 * String constants: INSTALLATION plus four orientation values, Horizontal, Horizontal180,
 * Vertical90 and Vertical270.
 */
namespace WindOINV3.CDC
{
    /// <summary>
    /// IntallationType.
    /// </summary>
    public static class IntallationType
    {
        public const string INSTALLATION = "Installation";

        public const string HORIZONTAL = "Horizontal";

        public const string VERTICAL90 = "Vertical90";

        public const string VERTICAL270 = "Vertical270";

        public const string HORIZONTAL180 = "Horizontal180";
    }
}
