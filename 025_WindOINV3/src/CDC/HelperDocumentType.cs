namespace WindOINV3.CDC
{
    /// <summary>
    /// Implicit values 0 to 7 follow declaration order, so inserting a member shifts every later
    /// value.
    /// </summary>
    public enum HelperDocumentType
    {
        //!< <summary>How to Install USB Driver</summary>
        HowToInstallUSBDriver,

        //!< <summary>Readme</summary>   
        Readme,

        //!< <summary>RevisionHistory</summary>
        RevisionHistory,

        //!< <summary>Version Information</summary>
        VersionInformations,

        //!< <summary>Software Registration</summary>
        SoftwareRegistration,

        //!< <summary>Download Center</summary>
        DownloadCenter,

        //!< <summary>Contact Us</summary>
        ContactUs,

        //!< <summary>Network User's Manual (for wL(x)R-N4 only)</summary>
        NetworkUsersManual,
        ContactQA,
        HowToInstallUSBDriverPDF,
        NetworkUserManual,
        OpenSourceLibReleaseNote,
        OpenSourceLibReleaseRevisionHistory,
        OpenSourceLibReleaseVersion,
        RegisterSoftWare,
        USBDriver,
        VersionInfo
    }
}
