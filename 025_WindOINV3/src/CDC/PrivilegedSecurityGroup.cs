namespace WindOINV3.CDC
{
    /// <summary>
    /// Specify protect privilege level.
    /// </summary>
    public enum PrivilegedSecurityGroup
    {
        /// <summary>
        /// None
        /// </summary>
        NONE,

        /// <summary>
        /// Admin Only
        /// </summary>
        ADMIN_ONLY,

        /// <summary>
        /// Admin & Operator
        /// </summary>
        ADMIN_OPERATOR,

        /// <summary>
        /// Admin & Operator & Reader
        /// </summary>
        ADMIN_OPERATOR_READER
    }
}
