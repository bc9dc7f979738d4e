/// <summary>
/// The value of the following child
/// </summary>
public enum NextChild
{
    /// <summary>
    /// Negative values are markers; only VAILD (0) and CHILD (1) stand for real links.
    /// </summary>
    WHILE_JUMP_TO = -5,
    INSTR_JMP = -4,
    FAKE = -3,
    LABLE = -2,
    INVAILD = -1,
    VAILD = 0,
    CHILD = 1,
    // Markers of the steps that wait for a key, a device or a halt (script debugger).
    WHENKEY = -6,
    WHENDEVICEANY = -7,
    WHENDEVICEON = -8,
    WHENDEVICEOFF = -9,
    HALT = -10
};
