/// <summary>
/// Common step types
/// </summary>
public enum CodeType
{
    /// <summary>
    /// Only VAILD_CODE has an explicit value; every later member counts up by one from zero, in
    /// declaration order.
    /// </summary>
    VAILD_CODE = 0,
    RIGHT_BRACE,
    END_OF_IF,
    FAKE_CODE,
    WHILE_JUMP_TO,
    OFF_SET_FUNCTION,
    DEFAULT_BREAK,
    DEFAULT,
    IF,
    ELSE,
    BRANCH,
    BRANCH_DEL,
    FUNCTION_OR_ASSIGNMENT,
    BASIC_INSTRUCTIONS_ONLY,
    eExec,
    FunctionBlockStart,
    INSTRUCTION,
    ODU,
};
