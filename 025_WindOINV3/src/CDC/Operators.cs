/*
 * Operator symbol strings for conditions and expressions, covering comparison, arithmetic,
 * bitwise, shift and logical operators.
 */
namespace WindOINV3.CDC
{
    public static class Operators
    {
        public const string OP_EQUALS = "==";

        public const string OP_GREATER_THAN_OR_EQUALS = ">=";

        public const string OP_LESS_THAN_OR_EQUALS = "<=";

        public const string OP_GREATER_THAN = ">";

        public const string OP_LESS_THAN = "<";

        public const string OP_NOT_EQUALS = "!=";

        public const string OP_PLUS = "+";

        public const string OP_MINUS = "-";

        public const string OP_MULTIPLY = "*";

        public const string OP_DIVIDE = "/";

        public const string OP_PERCENT = "%";

        public const string OP_BIT_AND = "&";

        public const string OP_BIT_OR = "|";

        public const string OP_BIT_XOR = "^";

        /// <summary>
        /// Unlike the rest, this value is a word rather than a symbol.
        /// </summary>
        public const string OP_NOTHING = "Nothing";

        /// <summary>
        /// "&gt;&gt;" and "&lt;&lt;" begin with "&gt;" and "&lt;". If text is matched by prefix,
        /// the two-character symbols must be tried first.
        /// </summary>
        public const string OP_RIGHT_SHIFT = ">>";

        public const string OP_LEFT_SHIFT = "<<";

        public const string OP_ATTHERATE = "@";

        /// <summary>
        /// Bitwise complement; logical negation is OP_LOGICAL_NOT.
        /// </summary>
        public const string OP_NOT = "~";

        public const string OP_AND = "&&";

        public const string OP_OR = "||";

        public const string OP_LOGICAL_NOT = "!";
    }
}
