/*
 * Auto-properties holding an external ID, external name and communication driver string, with no
 * checks and only the language defaults of 0 and null.
 */
namespace WindOINV3.Common.CDC.SimulatorCDC
{
    public class SimulatorStationSelectorCDC
    {
        public int ExternalID
        {
            get; set;
        }
        public string ExternalName
        {
            get; set;
        }
        public string CommunicationDriver
        {
            get; set;
        }
    }
}
