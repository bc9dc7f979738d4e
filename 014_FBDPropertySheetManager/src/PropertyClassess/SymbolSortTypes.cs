namespace FBDPropertySheetManager
{
    // Sort types the sheets pass when they register a tag with the tag manager.

    public enum EnumSymbolType
    {
        LOCAL
    }

    public enum EnumScopeValue
    {
        eVALUE00
    }

    public enum EnumDeviceAssign
    {
        NEW_TAG
    }
}
