namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// System versions from which instructions and modes are supported.
    /// </summary>
    public static class MitsiConstants
    {
        public const int FC4A_SYSTEM_VER_201 = 201;
        public const int FC4A_SYSTEM_VER_202 = 202;
        public const int FC4A_SYSTEM_VER_203 = 203;
        public const int FC4A_SYSTEM_VER_204 = 204;
    }
}
