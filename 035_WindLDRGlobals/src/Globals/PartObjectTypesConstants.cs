namespace Globals
{
    /// <summary>
    /// Component type names of the panel parts (as ComponentTypeNames.CompNameArr spells them).
    /// </summary>
    public class PartObjectTypesConstants
    {
        public const string MultiStateLamp = "MULTISTATELAMP";
        public const string MessageDisplay = "MESSAGEDISPLAY";
        public const string MessageSwitchingDisplay = "MESSAGESWITCHINGDISPLAY";
        public const string AlarmLogDisplay = "ALARMLOGDISPLAY";
        public const string AlarmListDisplay = "ALARMLISTDISPLAY";
    }
}
