/*
 * Names the atomic and predefined data types as strings. The member layout of each predefined type
 * is written as comma-separated NAME:TYPE pairs, split on MEMBER_KEY_VALUE_TOKEN.
 */
namespace Common.Defines
{
    public static class ABDataTypes
    {
        public const string ATOMIC_TYPE_BOOL = "BOOL";

        public const string ATOMIC_TYPE_SINT = "SINT";
        /// <summary>
        /// The MAX_BIT values 7, 15 and 31 are each one less than 8, 16 and 32.
        /// </summary>
        public const int ATOMIC_TYPE_SINT_MAX_BIT = 7;

        public const string ATOMIC_TYPE_INT = "INT";
        public const int ATOMIC_TYPE_INT_MAX_BIT = 15;

        public const string ATOMIC_TYPE_DINT = "DINT";
        public const int ATOMIC_TYPE_DINT_MAX_BIT = 31;

        public const string ATOMIC_TYPE_REAL = "REAL";

        public const string ATOMIC_TYPE_SINTSTRING = "SINT(STRING)";
        public const int ATOMIC_TYPE_SINTSTRING_MAX_BIT = 15;

        public const string PDT_TYPE_TIMER = "TIMER";
        public const string PDT_TYPE_TIMER_MEMBERS = "PRE:DINT,ACC:DINT,EN:BOOL,TT:BOOL,DN:BOOL";

        public const string PDT_TYPE_COUNTER = "COUNTER";
        public const string PDT_TYPE_COUNTER_MEMBERS = "PRE:DINT,ACC:DINT,CU:BOOL,CD:BOOL,DN:BOOL,OV:BOOL,UN:BOOL";

        public const string PDT_TYPE_CONTROL = "CONTROL";
        public const string PDT_TYPE_CONTROL_MEMBERS = "LEN:DINT,POS:DINT,EN:BOOL,EU:BOOL,DN:BOOL,EM:BOOL,ER:BOOL,UL:BOOL,IN:BOOL,FD:BOOL";

        public const string PDT_TYPE_STRING = "STRING";
        /// <summary>
        /// Built by concatenation, so it reads "LEN:DINT,DATA:SINT(STRING)[82]". The DATA type
        /// keeps its parentheses and bracket inside a single pair.
        /// </summary>
        public const string PDT_TYPE_STRING_MEMBERS = "LEN:DINT,DATA:" + ATOMIC_TYPE_SINTSTRING + "[82]";

        public const char MEMBER_KEY_VALUE_TOKEN = ':';
    }
}
