/*
 * Holds one device's allocation number, empty until set, and whether a function block uses it,
 * false until set; FBDDeviceValidation keeps one of these per device in its register.
 */
namespace FBDValidation
{
    public class DeviceAddressValidationData : FBCommonInterfaces.IDeviceAddressValidationData
    {
        private string allocationNumber = string.Empty;
        public string AllocationNumber
        {
            set
            {
                this.allocationNumber = value;
            }
            get
            {
                return this.allocationNumber;
            }
        }

        private bool isUsed;
        public bool IsUsedByFunctionBlock
        {
            get { return this.isUsed ; }
            set { this.isUsed = value ; }
        }
    }
}
