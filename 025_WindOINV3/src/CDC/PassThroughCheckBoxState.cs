/*
 * Pass-through check box states, from invisible (0) through shown off, shown on, and check hidden
 * (3).
 */
namespace WindOINV3.CDC
{
    public enum PassThroughCheckBoxState
    {
        //!< <summary>Invisible</summary>
        E_INVISIABLE = 0,

        //!< <summary>Visible=OFF</summary>
        E_DEFAULT_OFF = 1,

        //!< <summary>Visible=ON</summary>
        E_DEFAULT_ON = 2,

        //!< <summary>Check=Invisible (Action of the Data Copy)</summary>
        E_DEFAULT_CHECK_INVISIBLE = 3,
        /// <summary>
        /// These continue at 4, so UncheckAndDisable is 15, and none of them alias the first four.
        /// </summary>
        Checked,
        CheckedDisabled,
        Disable,
        Enable_Checked,
        Enabled,
        NOT_CHECK,
        NonChecked,
        NotDisplay,
        PT_ONLY_CHECKED,
        TRUE,
        UnChecked,
        UncheckAndDisable
    }
}
