namespace WindOINV3.Serialization.Enums
{
    /// <summary>
    /// Sizes and fixed values of the project (T2F) file ranges.
    /// </summary>
    public enum NumericConstants
    {
        None = 0,
        Zero = 0,
        CountOfUsers = 15,
        UserNameOrPassword = 16,
        SecurityGroupNameSize = 16,
        ExpansionUnitDummyArraySize = 32,
        CommentsLength = 44,
        UserLength = 44
    }

    /// <summary>
    /// Index into the lists of supported OI types and models.
    /// </summary>
    public enum ParamTypeIndex
    {
        None = 0
    }

    /// <summary>
    /// Address type names given to the device address lookups.
    /// </summary>
    public enum AddressTypes
    {
        ALL
    }

    /// <summary>
    /// Keys of the project properties kept in the project INI file (created, accessed).
    /// </summary>
    public enum DefaultProjectProperties
    {
        CT,
        AT
    }

    /// <summary>
    /// User slots of the password range: index 0 holds user ID 1, the last slot user ID 15.
    /// </summary>
    public enum PasswordUsers
    {
        AdminUser = 0,
        RandomUser3 = 15
    }

    /// <summary>
    /// Security group slots of the password range; slot 0 is the group of no security.
    /// </summary>
    public enum PasswordSecurityGroupIndex
    {
        NoneSecurityGroupIndex = 0,
        SecurityGroup1 = 1,
        SecurityGroup3 = 3,
        SecurityGroup4 = 4,
        SecurityGroup15 = 15
    }

    /// <summary>
    /// Name of the group in slot 0.
    /// </summary>
    public enum DefaultSecurityGroup
    {
        None
    }

    /// <summary>
    /// Access privilege of the group in slot 0.
    /// </summary>
    public enum PasswordSecurityGroupDefinedAccessPrivilege
    {
        None = 0
    }
}
