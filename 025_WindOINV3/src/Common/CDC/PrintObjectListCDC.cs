using System;

namespace WindOINV3.Common.CDC
{
    /// <summary>
    /// One row of a screen's object list as it is printed.
    /// </summary>
    [Serializable]
    public class PrintObjectListCDC
    {
        public int No { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string DeviceAddress { get; set; }
        public string Text { get; set; }
        public string TextID { get; set; }
        public string TriggerType { get; set; }
        public string TriggerCondition { get; set; }
        public string TriggerTypeVisible { get; set; }
        public string TriggerConditionVisible { get; set; }
    }
}
