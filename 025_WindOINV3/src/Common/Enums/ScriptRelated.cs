namespace WindOINV3.Common.Enums
{
    public class ScriptRelated
    {
        /// <summary>
        /// -1 stands for no script.
        /// </summary>
        public const int INVALID_SCRIPT_ID = -1;

        /// <summary>
        /// Default value of the FixedPeriod property of the script
        /// </summary>
        public const string DEFAULT_VALUE_FIXED_PERIOD = "1000";
    }
}
