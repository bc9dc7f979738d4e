namespace FBDDataClasses.Counters
{
    /// <summary>
    /// Input connectors of the up/down counter, numbered from 1 as the unconnected-input check
    /// counts them.
    /// </summary>
    public enum CounterFBConnector
    {
        Preset = 1,
        Clock = 2,
        UpDowm = 3
    }
}
