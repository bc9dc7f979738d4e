namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Function area setting data of the PLC built into an HG-V operator panel: the FC6A book
    /// settings (HGxG_VParameters derives from the FC6A book parameters), with up to four
    /// expansion modules and the BACnet/IP switch.
    /// </summary>
    public class FAS_HGxG : FAS_FC6A_Book
    {
        /// <summary>
        /// Expansion modules the panel takes, numbered 1 to 4 in FAS.
        /// </summary>
        public int MaxExpansionModule
        {
            get { return 4; }
        }

        /// <summary>
        /// Whether BACnet/IP is used; set when the BACnet/IP settings dialog is confirmed.
        /// </summary>
        public bool EnableBACnet { get; set; }
    }
}
