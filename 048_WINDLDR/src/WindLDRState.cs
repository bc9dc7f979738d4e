namespace WINDLDR
{
    /// <summary>
    /// State of this program that MainForm.AssociationSimulationState reports to the panel
    /// simulator, which reads the number as its AssociationState (0 single simulation running,
    /// 1 association running, 2 starting, 3 not started).
    /// </summary>
    public enum WindLDRState
    {
        NORMALSIMULATING = 0,
        ASSOCIATIONSIMULATING = 1,
        ASSOCIATIONSIMULATION = 2,
        OTHER = 3,
    }
}
