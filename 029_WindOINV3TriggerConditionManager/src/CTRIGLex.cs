namespace WindOINV3.TriggerConditionManager
{
  /// <summary>
  /// Token codes of the trigger condition lexer (TrgCondtnLexAnalyzer) under the names the parser
  /// reads them by. A single '&amp;' or '|' comes from the lexer as TT_AND or TT_OR, so a second one
  /// right after it is merged into "&amp;&amp;" or "||" by the parser. A '!' before a device is TT_LOGICAL_NOT.
  /// </summary>
  public class CTRIGLex
  {
    public const int END = DefineConstants.TT_EOF;
    public const int OP_NOTOP = DefineConstants.TT_LOGICAL_NOT;
    public const int OP_EQUAL = DefineConstants.TT_EQAL_EQUAL;
    public const int OP_NOTEQUAL = DefineConstants.TT_NOT_EQUAL;
    public const int OP_GREATEREQUAL = DefineConstants.TT_GREATER_EQUAL;
    public const int OP_LESSEQUAL = DefineConstants.TT_LESS_EQUAL;
    public const int OP_GREATER = DefineConstants.TT_GREATER;
    public const int OP_LESS = DefineConstants.TT_LESS;
    public const int OP_ADDOP = DefineConstants.TT_PLUS;
    public const int OP_SUBOP = DefineConstants.TT_MINUS;
    public const int OP_MULTOP = DefineConstants.TT_MULTIPLY;
    public const int OP_DIVOP = DefineConstants.TT_DIVIDE;
    public const int OP_MODOP = DefineConstants.TT_PERCENT;
    public const int OP_BITAND = '&';
    public const int OP_BITOROP = '|';
    public const int OP_BITXOROP = DefineConstants.TT_XOR;
    public const int OP_LOGICALANDOP = DefineConstants.TT_AND;
    public const int OP_LOGICALOROP = DefineConstants.TT_OR;
    public const int OP_SHIFTLEFTOP = DefineConstants.TT_LEFT_SHIFT;
    public const int OP_SHIFTRIGHTOP = DefineConstants.TT_RIGHT_SHIFT;
    public const int OP_TILD = DefineConstants.TT_NOT;
    public const int OP_NOT = '!';
    public const int OP_OPENPARENTHESES = DefineConstants.TT_OPENPARENTHESES;
    public const int OP_CLOSEPARENTHESES = DefineConstants.TT_CLOSEPARENTHESES;
    public const int DEVICE = DefineConstants.TT_DEVICE;
    public const int NUMBER = DefineConstants.TT_INTEGER;
    public const int FNUMBER = DefineConstants.TT_REAL;
    // The lexer has no string tokens; these codes are never returned by it.
    public const int STRING = -6;
    public const int STRINGLITERAL = -7;
  }
}
