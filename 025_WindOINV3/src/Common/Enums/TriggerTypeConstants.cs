namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// <para>Constants for various trigger type</para>
    /// </summary>
    public class TriggerTypeConstants
    {
        #region Constants

        /// <summary>
        /// <para>The constant value of trigger type invalid</para>
        /// </summary>
        public const byte TRIGGER_TYPE_INVALID = 0xff;

        /// <summary>
        /// <para>The constant value of trigger type rising edge</para>
        /// </summary>
        public const byte TRIGGER_TYPE_RISING_EDGE = 0;

        /// <summary>
        /// <para>The constant value of trigger type falling edge</para>
        /// </summary>
        public const byte TRIGGER_TYPE_FALLING_EDGE = 1;

        /// <summary>
        /// <para>The constant value of trigger type satisfy condition</para>
        /// </summary>
        public const byte TRIGGER_TYPE_SATISFY_CONDITION = 2;

        /// <summary>
        /// <para>The constant value of trigger type always on</para>
        /// </summary>
        public const byte TRIGGER_TYPE_ALWAYS_ON = 3;

        /// <summary>
        /// <para>The constant value of trigger type while on</para>
        /// </summary>
        public const byte TRIGGER_TYPE_WHILE_ON = 4;

        /// <summary>
        /// <para>The constant value of trigger type while off</para>
        /// </summary>
        public const byte TRIGGER_TYPE_WHILE_OFF = 5;

        /// <summary>
        /// <para>The constant value of trigger type while satisfy condition</para>
        /// </summary>
        public const byte TRIGGER_TYPE_WHILE_SATISFY_CONDITION = 6;

        /// <summary>
        /// <para>The constant value of trigger timer condition</para>
        /// </summary>
        public const byte TRIGGER_TIMER_CONDITION = 7;

        /// <summary>
        /// <para>The constant value of trigger type inheritance contact</para>
        /// </summary>
        public const byte TRIGGER_TYPE_INHERITANCE_CONTACT = 0x40;

        /// <summary>
        /// <para>The constant value of trigger type Always visible</para>
        /// </summary>
        public const byte TRIGGER_TYPE_ALWAYS_VISIBLE = 3;

        /// <summary>
        /// <para>The constant value of trigger type Timer Condition in MSEC</para>
        /// </summary>
        public const byte TRIGGER_TIMER_CONDITION_MSEC = 9;
        #endregion
    }
}
