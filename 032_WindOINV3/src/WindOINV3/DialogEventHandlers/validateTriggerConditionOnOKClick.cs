namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Checks the condition typed in the trigger condition dialog when OK is pressed: true when it is
    /// valid, else false with the message in errMessage (TriggerConditionManager and the object list
    /// hand in their checks).
    /// </summary>
    public delegate bool validateTriggerConditionOnOKClick(ref string triggerCondition, ref string errMessage, bool isVisibleCondition);
}
