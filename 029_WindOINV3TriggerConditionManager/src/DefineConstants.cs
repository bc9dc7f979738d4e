/*
 * Numeric codes shared by the trigger condition tokenizers: token-type codes, bit flags that
 * classify characters, and table and keyword sizes.
 */
namespace WindOINV3.TriggerConditionManager
{
  public class DefineConstants
  {
    /// <summary>
    /// These operator codes are negative, so they never equal the non-negative character codes
    /// returned for unmapped characters.
    /// </summary>
    public const int TT_GREATER = -50;
    public const int TT_LESS = -51;
    public const int TT_PLUS = -52;
    public const int TT_MINUS = -53;
    public const int TT_MULTIPLY = -54;
    public const int TT_DIVIDE = -55;
    public const int TT_PERCENT = -56;
    public const int TT_AND = -57;
    public const int TT_OR = -58;
    public const int TT_XOR = -59;
    public const int TT_NOT = -60;
    public const int TT_LOGICAL_NOT = -77;
    public const int TT_OPENPARENTHESES = -61;
    public const int TT_CLOSEPARENTHESES = -62;
    public const int TT_GREATER_EQUAL = -70;
    public const int TT_LESS_EQUAL = -71;
    public const int TT_NOT_EQUAL = -72;
    public const int TT_EQAL_EQUAL = -73;
    public const int TT_LEFT_SHIFT = -74;
    public const int TT_RIGHT_SHIFT = -75;
    public const int TT_ATTHERATE_OPERATOR = -76;
    public const int MAX_KW = 100;
    public const int TT_EOF = -1;
    /// <summary>
    /// Highest code in the 256-entry character table; higher codes are treated as alphabetic.
    /// </summary>
    public const int NCHAR = 0xff;
    /// <summary>
    /// Each class is a separate bit, so one table entry can hold several classes combined with OR.
    /// </summary>
    public const int CT_WHITESPACE = 1;
    public const int CT_DIGIT = 2;
    public const int CT_ALPHA = 4;
    public const int CT_OPENBRACKET = 8;
    public const int CT_CLOSEBRACKET = 16;
    public const int CT_POSITIVE_VALUE = 32;
    public const int CT_NEGATIVE_VALUE = 64;
    public const char TT_EOL = '\n';
    public const int TT_INTEGER = -2;
    public const int TT_REAL = -3;
    public const int TT_REAL_E_FORMAT = -4;
    public const int TT_DEVICE = -5;
    /// <summary>
    /// Type before any token is read; while set, a leading '+' or '-' is read as part of a number.
    /// </summary>
    public const int INVALID_TOK_TYPE = -1024; 
  }
}
