namespace FBCommonInterfaces
{
    /// <summary>
    /// This inreface is used to validate the device addresses.
    /// </summary>
    public interface IDeviceAddressValidationData
    {
        /// <summary>
        /// Gets or sets the allocation number.
        /// </summary>
        /// <value>The allocation number.</value>
        string AllocationNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is used by function block.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is used by function block; otherwise, <c>false</c>.
        /// </value>
        bool IsUsedByFunctionBlock { get; set; }
    }
}
