namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// The checked and unchecked strings here hold the same values as the IMAGELIST pairs in
    /// RepresentationManagerConstants. An empty device name is shown as "[]".
    /// </summary>
    public class TriggerConditionSettingsConstant
    {
        #region Constants
        /// <summary>
        /// <para>Constants for checked trigger condition in IMAGELIST table</para>
        /// </summary>
        public const string TRIGGER_CONDITION_CHECKED = "0100000001";

        /// <summary>
        /// <para>Constants for unchecked trigger condition in IMAGELIST table</para>
        /// </summary>
        public const string TRIGGER_CONDITION_UNCHECKED = "0000000000";

        /// <summary>
        /// <para>Constant for checked overlay trigger condition in IMAGELIST table</para>
        /// </summary>
        public const string SHOW_TRIGGER_CONDITION = "SHOW_TRG_CONDTN";

        /// <summary>
        /// <para>Constant for the string used in replacement for empty device name used in the Trigger Condition screen</para>
        /// </summary>
        public const string EMPTY_DEVICE = "[]";

        #endregion
    }
}
