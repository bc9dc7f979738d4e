namespace WindLDR.CommonExceptions
{
    /// <summary>
    /// Error numbers carried by the configuration exceptions.
    /// </summary>
    public enum ErrorConditions : short
    {
        XMLLoadFailError = 1,
        ErrorXMLMismatchError = 2
    }
}
