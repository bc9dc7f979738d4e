namespace GartaVan.BACNet.DataClasses
{
    /// <summary>
    /// Object Type
    /// </summary>
    public enum BACNETIPOBJECTTYPE
    {
        /// <summary>
        /// The first six members count up implicitly from 0 to 5. The later members are set
        /// explicitly, so there are gaps between values.
        /// </summary>
        analog_input,
        analog_output,
        analog_value,
        binary_input,
        binary_output,
        binary_value,
        /// <summary>
        /// Explicit numbers leave gaps; do not insert members without a value, or they will take
        /// the next number after the previous member.
        /// </summary>
        device = 8,
        multi_state_input = 13,
        multi_state_output = 14,
        multi_state_value = 19,
        network_port = 56,
    }

    /// <summary>
    /// Conversion Type
    /// </summary>
    public enum CONVERSIONTYPE
    {
        NoConversion,
        Word,
        Integer,
        Double,
        Long,
    }

    /// <summary>
    /// Identifier of the attribute.
    /// </summary>
    public enum PROPERTY_IDENTIFIER
    {
        /// <summary>
        /// The members are not in numeric order; each one carries its own explicit value, so
        /// reordering them changes nothing.
        /// </summary>
        object_name = 77,
        present_value = 85,
        description = 28,
        device_type = 31,
        event_state = 36,
        reliability = 103,
        out_of_service = 81,
        units = 117,
        min_pres_value = 69,
        max_pres_value = 65,
        resolution = 106,
        cov_increment = 22,
        status_flags = 111,
        relinquish_default = 104,
        polarity = 84,
        system_status = 112,
        vendor_name = 121,
        vendor_identifier = 120,
        model_name = 70,
        firmware_revision = 44,
        application_software_version = 12,
        location = 58,
        protocol_version = 98,
        protocol_revision = 139,
        max_apdu_length_accepted = 62,
        segmentation_supported = 107,
        apdu_segment_timeout = 10,
        apdu_timeout = 11,
        number_of_apdu_retries = 73,
        profile_name = 168,
        number_of_states = 74,
        state_text = 110,
        /// <summary>
        /// These members are in the 400 range, so any code that assumes identifiers fit in one byte
        /// must not be used with them.
        /// </summary>
        network_interface = 424,
        network_number = 425,
        network_number_quality = 426,
        network_type = 427,
        bacnet_ip_udp_port = 412,
        fd_bbmd_address = 418,
        fd_subscription_lifetime = 419,
    }

    /// <summary>
    /// PROTOCOL_REVISION
    /// </summary>
    public enum PROTOCOLREVISION
    {
        /// <summary>
        /// These are implicit ordinals 0 and 1, not the revision numbers themselves.
        /// </summary>
        PR14,
        PR16,

    }

    /// <summary>
    /// SharingCategoryID
    /// </summary>
    public enum SHARINGCATEGORYID
    {
        /// <summary>
        /// Numbering starts at 1; 0 is not a defined member.
        /// </summary>
        Bidirections = 1,
        WriteTrigger,
        WritetoBACnet,
        ReadfromBACnet
    }

    /// <summary>
    /// How the device object's instance number is given (BACnetIPBaseData.DeviceIDType).
    /// </summary>
    public enum BACnetIPDeviceIDType
    {
        Value,
        DataRegister,
        IPAddress,
    }

    /// <summary>
    /// When a COV subscription is ended (the objects' Unsubscribed_COV): never, always, or
    /// while the device Unsubscribed_COV_Device is on.
    /// </summary>
    public enum COVUnsubscriptionEnableType
    {
        Disable,
        Unconditional,
        Conditional,
    }
}
