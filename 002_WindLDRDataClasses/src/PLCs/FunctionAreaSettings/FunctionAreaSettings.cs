namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Codes of the function area settings that are read by name.
    /// </summary>
    public class FunctionAreaSettings
    {
        /// <summary>
        /// How the HMI module of an FC6A gets its IP address (FAS_FC6A.NetworkDhcpIpForHMIModule):
        /// the fixed address in the settings, DHCP, or the data registers.
        /// </summary>
        public enum FC6A_NetworkDhcpIpForHMIModule
        {
            FIXED_IP = 0,
            DHCP = 1,
            DATA_REGISTER = 2,
        }
    }
}
