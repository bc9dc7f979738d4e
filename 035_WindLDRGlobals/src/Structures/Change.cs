/*
 * Holds an old and a new value of any type and reports through IsValid whether the two differ.
 */
using System;

namespace WindLDR.Globals.Structures
{
    public class Change<T>
    {
        T oldValue;
        T newValue;

        public Change(T oldValue, T newValue)
        {
            this.oldValue = oldValue;
            this.newValue = newValue;
        }
        /// <summary>
        /// Leaves both values at default(T), so IsValid stays false until one of them is changed.
        /// </summary>
        public Change()
        {
        }

        public T OldValue
        {
            get { return this.oldValue; }
            set { this.oldValue = value; }
        }

        public T NewValue
        {
            get { return this.newValue; }
            set { this.newValue = value; }
        }

        /// <summary>
        /// object.Equals also handles nulls: two nulls count as equal, and one null against a
        /// non-null counts as different.
        /// </summary>
        public bool IsValid
        {
            get
            {
                // It is true only when the two values differ.
                return object.Equals(this.oldValue, this.newValue) == false;
            }
        }



    }
}
