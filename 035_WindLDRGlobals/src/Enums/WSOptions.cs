/*
 * Lists three WS option values with explicit numbers: WSEnableSSL is 1 and WSEnable is 2.
 */
namespace WindLDR.Globals.Enums
{
    public enum WSOptions
    {
        WSDisable = 0,
        WSEnableSSL = 1,
        WSEnable = 2
    }
}
