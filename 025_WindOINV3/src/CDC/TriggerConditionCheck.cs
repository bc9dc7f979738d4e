/*
 * Holds four string constants under grouping comments and has no logic.
 */
namespace WindOINV3.CDC
{
    /// <summary>
    /// Const strings are copied into each calling assembly at compile time, so a changed value
    /// reaches only callers that are recompiled.
    /// </summary>
    public static class TriggerConditionCheck
    {
        //VC
        public const string EDIT_TRIGGER_CONDITION_OBJECTLIST = "UpdateDeviceForTriggerCondition";
        public const string EDIT_TRIGGER_CONDITION_PROPERTY = "ValidationTriggerCondition";
        //Script
        public const string GLOBELSCRIPT_TRIGGER_CONDITION_PROPERTY = "validateTriggerCondition";
        //EntityVisibility Settings
        public const string EDIT_TRIGGER_CONDITION_VISIBILE_PROPERTY = "ValidationTriggerVisibleCondition";
    }
}
