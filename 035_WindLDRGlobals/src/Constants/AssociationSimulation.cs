namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// Names of the two pipes of an association simulation. WindLDR hands them to the panel
    /// simulator when it accepts an association (MainForm.StartAssociationSimulation), and the
    /// simulator sends and receives the controller's data through them.
    /// </summary>
    public static class AssociationSimulation
    {
        public const string NAMEDPIPE_PLC_SENDSERVER_NAME = "WindLDRAssociationPLCSendServer";
        public const string NAMEDPIPE_PLC_RECEIVE_SENDSERVER_NAME = "WindLDRAssociationPLCReceiveServer";
    }
}
