/*
 * Enumerations for EtherNet/IP settings: compatibility-check levels, error-control targets, scan
 * name types and real-time formats.
 */
namespace GartaVan.EIP.DataClasses
{
    /// <summary>
    /// Compatibility check.
    /// </summary>
    public enum EtherNetIP_CompatibilityCheck
    {
        CHECK_DISABLE,
        CHECK_COMPATI,
        CHECK_EXACT
    }

    public enum EtherNetIP_ErrCtrl
    {
        TagName,
        InstanceID,
        Device,
        NodeAddress,
        NodeName,
        IPAddress,
        ConNameIN,
        DeviceIN,
        DeviceOUT,
        ConNameOUT,
        ControlRegister,
        /// <summary>
        /// None is set apart at 255, above the consecutive values 0 to 10, so a member added after
        /// ControlRegister gets 11 without colliding with it.
        /// </summary>
        None = 255,
    }

    /// <summary>
    /// Type of NameForScan
    /// </summary>
    public enum EtherNetIP_NameType
    {
        /// <summary>
        /// Values run from 0 to 4, and ListenOnlyID has no Tag counterpart.
        /// </summary>
        ExclusiveOwnerID = 0,
        ExclusiveOwnerTAG,
        InputOnlyID,
        InputOnlyTag,
        ListenOnlyID,
    }

    public enum EtherNetIP_RealTimeFormat
    {
        /// <summary>
        /// Values run from 0 to 3, and RealTimeFormatOther is the last member.
        /// </summary>
        RealTimeFormatModeless = 0,
        RealTimeFormatHeartbeat,
        RealTimeFormat32bitHeader,
        RealTimeFormatOther,
    }
}
