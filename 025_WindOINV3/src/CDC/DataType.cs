/*
 * Gives seven data-type names as plain string literals; C# string equality is case-sensitive, so
 * "BCD4" and "bcd4" do not match.
 */
using System;

namespace WindOINV3.CDC
{
    public static class DataType
        {
            public const string WORD = "Word";
            public const string INTEGER = "Integer";
            public const string DOUBLE = "Double";
            public const string LONG = "Long";
            public const string FLOAT = "Float";
            public const string BCD4 = "BCD4";
            public const string BCD8 = "BCD8";
        }
}
