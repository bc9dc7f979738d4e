namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// Caption of a PLCCommunicationError (the families throw 1 for a failed exchange).
    /// </summary>
    public enum GeneralErrorDefinitions : ushort
    {
        CommunicationError = 1
    }

    /// <summary>
    /// Title of a PLCCommunicationError (2: the request could not be processed).
    /// </summary>
    public enum CommunicationFailureDefinitions : ushort
    {
        UnableToProcess = 2
    }

    /// <summary>
    /// Response code of a PLCCommunicationError (2: the reply was missing or wrong).
    /// </summary>
    public enum CommReSponseCodeDefinitions : ushort
    {
        AbnormalReceiptOfPLCResponse = 2
    }
}
