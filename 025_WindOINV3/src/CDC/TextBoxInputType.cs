/*
 * Text box input limits 0 to 3; AlphaNumeric follows as 4.
 */
namespace WindOINV3.CDC
{
    public enum TextBoxInputType
    {
        NORMAL = 0,
        NUMERALPHABET = 1,
        NUMERICALONLY = 2,
        ASCII = 3,
        AlphaNumeric
    }
}
