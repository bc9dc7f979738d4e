/*
 * Defines the two upload communication types, with explicit values Ascii 0 and Binary 1.
 */
namespace WindLDR.Globals.Enums
{
    public enum UpLoadCommunicationType
    {
        Ascii = 0,
        Binary = 1
    }
}
