namespace GartaVan.Constants
{
    /// <summary>
    /// The values of the BACnet Reliability property that the objects may take: each row of
    /// arrayReliability is { name, value, then "1" where the object type takes the value, in the
    /// columns analog input, analog output, analog value, binary input, binary output, binary
    /// value, multi-state input, multi-state output, multi-state value, network port }.
    /// </summary>
    public class BACnet_ReliabilityInfo
    {
        public static string[,] arrayReliability =
        {
            { "no-fault-detected", "0", "1", "1", "1", "1", "1", "1", "1", "1", "1", "1" },
            { "no-sensor", "1", "1", "0", "0", "1", "0", "0", "1", "0", "0", "0" },
            { "over-range", "2", "1", "0", "0", "0", "0", "0", "0", "0", "0", "0" },
            { "under-range", "3", "1", "0", "0", "0", "0", "0", "0", "0", "0", "0" },
            { "open-loop", "4", "1", "1", "0", "1", "1", "0", "1", "1", "0", "0" },
            { "shorted-loop", "5", "1", "1", "0", "1", "1", "0", "1", "1", "0", "0" },
            { "no-output", "6", "0", "1", "0", "0", "1", "0", "0", "1", "0", "0" },
            { "unreliable-other", "7", "1", "1", "1", "1", "1", "1", "1", "1", "1", "1" },
            { "process-error", "8", "1", "1", "1", "1", "1", "1", "1", "1", "1", "0" },
            { "multi-state-fault", "9", "0", "0", "0", "0", "0", "0", "1", "1", "1", "0" },
            { "configuration-error", "10", "1", "1", "1", "1", "1", "1", "1", "1", "1", "1" },
            { "communication-failure", "12", "1", "1", "1", "1", "1", "1", "1", "1", "1", "1" },
            { "renew-dhcp-failure", "18", "0", "0", "0", "0", "0", "0", "0", "0", "0", "1" },
            { "renew-fd-registration-failure", "19", "0", "0", "0", "0", "0", "0", "0", "0", "0", "1" },
            { "restart-auto-negotiation-failure", "20", "0", "0", "0", "0", "0", "0", "0", "0", "0", "1" },
            { "restart-failure", "21", "0", "0", "0", "0", "0", "0", "0", "0", "0", "1" },
        };

        public static readonly int DefineCount = arrayReliability.GetLength(0);

        /// <summary>
        /// The name of the reliability value, or an empty string for a value that is none.
        /// </summary>
        public static string GetReliabilityName(int reliability)
        {
            for (int i = 0; i < DefineCount; i++)
            {
                if (arrayReliability[i, 1] == reliability.ToString())
                {
                    return arrayReliability[i, 0];
                }
            }
            return string.Empty;
        }
    }
}
