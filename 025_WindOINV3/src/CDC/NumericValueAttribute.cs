using System;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Number that an enum member stands for.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class NumericValueAttribute : Attribute
    {
        public NumericValueAttribute(int value)
        {
            Value = value;
        }

        public int Value { get; private set; }
    }
}
