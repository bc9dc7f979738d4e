using System.Collections.Generic;
using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// One compared item holding the editor value, the controller value and whether they match. A
    /// parent row is equal only while it and every child added through AddChildNode are equal.
    /// </summary>
    public class CompareResultRow : ICompareResultRow
    {
        private string name;
        private string ladderValue;
        private string plcValue;
        private bool isEqual;
        private bool hasChildRows;
        private List<ICompareResultRow> childRows;

        public CompareResultRow()
        {
            name = string.Empty;
            ladderValue = string.Empty;
            plcValue = string.Empty;
            // An empty row starts equal so that AddChildNode can AND each child's result into it.
            isEqual = true;
            childRows = new List<ICompareResultRow>();
        }

        /// <summary>
        /// Initialize a row for ladder and fas file comparison
        /// </summary>
        /// <param name="itemName">Name of value</param>
        /// <param name="ladderValue">Value based on user program</param>
        /// <param name="plcValue">Value based on plc program</param>
        public CompareResultRow(string itemName, string ladderValue, string plcValue)
        {
            name = itemName;
            this.ladderValue = ladderValue;
            this.plcValue = plcValue;
            // Uses string equality, so two null values count as equal.
            isEqual = (this.ladderValue == this.plcValue);
            hasChildRows = false;
            childRows = new List<ICompareResultRow>();
        }

        /// <summary>
        /// Initialize a row for ladder and fas file comparison,
        /// when the value to be compared is protected
        /// </summary>
        /// <param name="itemName">Name of value</param>
        /// <param name="ladderValue">Value based on user program</param>
        /// <param name="plcValue">Value based on plc program</param>
        /// <param name="protectedValue">Used when value compared, but value is protected</param>
        public CompareResultRow(string itemName, string ladderValue, string plcValue, string protectedValue)
        {
            name = itemName;
            // Both displayed values are replaced by protectedValue, while equality is still
            // decided from the real values passed in. A null ladderValue throws here.
            this.ladderValue = this.plcValue = protectedValue;
            this.isEqual = ladderValue.Equals(plcValue);
            this.hasChildRows = false;
            this.childRows = new List<ICompareResultRow>();
        }

        public string Name
        {
            set { name = value; }
            get { return name; }
        }

        public string LadderValue
        {
            set { ladderValue = value; }
            get { return ladderValue; }
        }

        public string PLCValue
        {
            set { plcValue = value; }
            get { return plcValue; }
        }

        public bool IsEqual
        {
            set { isEqual = value; }
            get { return isEqual; }
        }

        public bool HasChildRows
        {
            set { hasChildRows = value; }
            get { return hasChildRows; }
        }

        List<ICompareResultRow> ICompareResultRow.ChildRows
        {
            set { childRows = value; }
            get { return childRows; }
        }

        /// <summary>
        /// Add a row as a child based on the fas file structure
        /// e.g., if FAS -> Register -> T000, AddChildNode code 
        ///     called for both FAS and Register
        /// </summary>
        /// <param name="childNode">Item to be added as a child</param>
        public void AddChildNode(ICompareResultRow childNode)
        {
            childRows.Add(childNode);
            hasChildRows = true;
            // Equality only ever narrows. Once one child differs the parent stays unequal, even if
            // IsEqual is set again later.
            isEqual &= childNode.IsEqual;
        }

        /// <summary>
        /// Check if the children rows of a row have
        /// different row values
        /// </summary>
        public bool IsChildHasDifferentValues()
        {
            // Looks at direct children only, and reads each child's current IsEqual rather than
            // the parent's accumulated flag.
            foreach (ICompareResultRow childRow in childRows)
            {
                if (!childRow.IsEqual)
                    return true;
            }

            return false;
        }

    }
}
