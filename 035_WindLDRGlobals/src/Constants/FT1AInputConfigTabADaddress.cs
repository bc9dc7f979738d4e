namespace WindLDR.Globals.Constants
{
    using WindLDR.Globals.ResourceManagement;

    /// <summary>
    /// FT1A ADaddress for X12
    /// </summary>
    public class FT1AInputConfigADaddressX12
    {
        /// <summary>
        /// Instance to get multi-lingual resources.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// List of address labels
        /// </summary>
        private string[] addressLabelX12 = new string[] { "6", "7" };

        /// <summary>
        /// List of address labels(formatted)
        /// </summary>
        private string[] addressFormattedLabelX12 = new string[] { "0006", "0007" };

        /// <summary>
        /// Initializes a new instance of the <see cref="FT1AInputConfigADaddressX12" /> class
        /// </summary>
        public FT1AInputConfigADaddressX12()
        {
            // The plain and formatted labels use the same localized prefix, so the two lists
            // differ only in zero padding. For example, 6 and 0006 both follow the prefix.
            var inputChara = this.xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER_FT1A");
            // The loop bound comes from the plain list alone, so both arrays must keep the same
            // length. A shorter formatted list would throw, and a longer one would leave its extra
            // entries without a prefix.
            for (int i = 0;i < this.addressLabelX12.Length;i++)
            {
                this.addressLabelX12[i] = inputChara + this.addressLabelX12[i];
                // Position i in the formatted list stands for the same input as position i in the
                // plain list, and callers can rely on that pairing.
                this.addressFormattedLabelX12[i] = inputChara + this.addressFormattedLabelX12[i];
            }
        }

        /// <summary>
        /// Get AD address label 
        /// </summary>
        /// <returns>ad address label list</returns>
        public string[] GetAddressList()
        {
            // The internal array is returned directly, not copied, so a change made by a caller
            // shows up in later calls on this instance.
            return this.addressLabelX12;
        }

        /// <summary>
        /// Get ad device string
        /// </summary>
        /// <returns>AD device list</returns>
        public string[] GetFormattedAddressList()
        {
            // This is the same internal array on every call, so callers must not modify it.
            return this.addressFormattedLabelX12;
        }
    }

    /// <summary>
    /// FT1A ADaddress for X24
    /// </summary>
    public class FT1AInputConfigADaddressX24
    {
        /// <summary>
        /// Instance to get multi-lingual resources.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// List of address labels
        /// </summary>
        private string[] addressLabelX24 = new string[] { "14", "15", "16", "17" };

        /// <summary>
        /// List of address labels(formatted)
        /// </summary>
        private string[] addressFormattedLabelX24 = new string[] { "0014", "0015", "0016", "0017" };

        /// <summary>
        /// Initializes a new instance of the <see cref="FT1AInputConfigADaddressX24" /> class
        /// </summary>
        public FT1AInputConfigADaddressX24()
        {
            // The same labelling scheme as the X12 class is used here, for inputs 14 to 17.
            var inputChara = this.xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER_FT1A");
            // The loop is bounded by the plain list, so both arrays must stay the same length.
            for (int i = 0;i < this.addressLabelX24.Length;i++)
            {
                this.addressLabelX24[i] = inputChara + this.addressLabelX24[i];
                // Index i stays paired across both lists. For example, 15 and 0015 sit at position
                // 1.
                this.addressFormattedLabelX24[i] = inputChara + this.addressFormattedLabelX24[i];
            }
        }

        /// <summary>
        /// Get AD address label 
        /// </summary>
        /// <returns>ad address label list</returns>
        public string[] GetAddressList()
        {
            // The internal array is returned without a copy, so caller edits persist.
            return this.addressLabelX24;
        }

        /// <summary>
        /// Get ad device string
        /// </summary>
        /// <returns>AD device list</returns>
        public string[] GetFormattedAddressList()
        {
            // This is the same internal array on every call, so callers must not modify it.
            return this.addressFormattedLabelX24;
        }
    }

    /// <summary>
    /// FT1A ADaddress for X40
    /// </summary>
    public class FT1AInputConfigADaddressX40
    {
        /// <summary>
        /// Instance to get multi-lingual resources.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// List of address labels
        /// </summary>
        private string[] addressLabelX40 = new string[] { "22", "23", "24", "25", "26", "27" };

        /// <summary>
        /// List of address labels(formatted)
        /// </summary>
        private string[] addressFormattedLabelX40 = new string[] { "0022", "0023", "0024", "0025", "0026", "0027" };

        /// <summary>
        /// Initializes a new instance of the <see cref="FT1AInputConfigADaddressX40" /> class
        /// </summary>
        public FT1AInputConfigADaddressX40()
        {
            // The same labelling scheme is used here, for inputs 22 to 27.
            var inputChara = this.xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER_FT1A");
            // The loop is bounded by the plain list, so both six-entry arrays must stay in step.
            for (int i = 0;i < this.addressLabelX40.Length;i++)
            {
                this.addressLabelX40[i] = inputChara + this.addressLabelX40[i];
                // Index i stays paired across both lists. For example, 22 and 0022 sit at position
                // 0.
                this.addressFormattedLabelX40[i] = inputChara + this.addressFormattedLabelX40[i];
            }
        }

        /// <summary>
        /// Get AD address label 
        /// </summary>
        /// <returns>ad address label list</returns>
        public string[] GetAddressList()
        {
            // The internal array is returned without a copy, so caller edits persist.
            return this.addressLabelX40;
        }

        /// <summary>
        /// Get ad device string
        /// </summary>
        /// <returns>AD device list</returns>
        public string[] GetFormattedAddressList()
        {
            // This is the same internal array on every call, so callers must not modify it.
            return this.addressFormattedLabelX40;
        }
    }

    /// <summary>
    /// FT1A ADaddress for X48
    /// </summary>
    public class FT1AInputConfigADaddressX48
    {
        /// <summary>
        /// Instance to get multi-lingual resources.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// List of address labels
        /// </summary>
        private string[] addressLabelX48 = new string[] { "26", "27", "30", "31", "32", "33", "34", "35" };

        /// <summary>
        /// List of address labels(formatted)
        /// </summary>
        private string[] addressFormattedLabelX48 = new string[] { "0026", "0027", "0030", "0031", "0032", "0033", "0034", "0035" };

        /// <summary>
        /// Initializes a new instance of the <see cref="FT1AInputConfigADaddressX48" /> class
        /// </summary>
        public FT1AInputConfigADaddressX48()
        {
            // The labels skip 28 and 29 and go from 27 straight to 30, matching the input
            // numbering. Positions 2 to 7 therefore hold inputs 30 to 35.
            var inputChara = this.xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER_FT1A");
            // The loop is bounded by the plain list, so both eight-entry arrays must stay in step.
            for (int i = 0;i < this.addressLabelX48.Length;i++)
            {
                this.addressLabelX48[i] = inputChara + this.addressLabelX48[i];
                // Index i stays paired across both lists. For example, 30 and 0030 sit at position
                // 2.
                this.addressFormattedLabelX48[i] = inputChara + this.addressFormattedLabelX48[i];
            }
        }

        /// <summary>
        /// Get AD address label 
        /// </summary>
        /// <returns>ad address label list</returns>
        public string[] GetAddressList()
        {
            // The internal array is returned without a copy, so caller edits persist.
            return this.addressLabelX48;
        }

        /// <summary>
        /// Get ad device string
        /// </summary>
        /// <returns>AD device list</returns>
        public string[] GetFormattedAddressList()
        {
            // This is the same internal array on every call, so callers must not modify it.
            return this.addressFormattedLabelX48;
        }
    }


    /// <summary>
    /// FT1A Touch input ADaddress
    /// </summary>
    public class FT1ATouchInputConfigADaddress
    {
        /// <summary>
        /// Instance to get multi-lingual resources.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// List of address labels
        /// </summary>
        private string[] addressLabelTouch = new string[] { "6", "7" };

        /// <summary>
        /// List of address labels(formatted)
        /// </summary>
        private string[] addressFormattedLabelTouch = new string[] { "0006", "0007" };

        /// <summary>
        /// Initializes a new instance of the <see cref="FT1ATouchInputConfigADaddress" /> class
        /// </summary>
        public FT1ATouchInputConfigADaddress()
        {
            // The inputs are 6 and 7, the same as the X12 list, with the same localized prefix.
            var inputChara = this.xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER_FT1A");
            // The loop is bounded by the plain list, so both arrays must keep the same length.
            for (int i = 0;i < this.addressLabelTouch.Length;i++)
            {
                // The prefix is applied once per instance because each instance has its own
                // arrays.
                this.addressLabelTouch[i] = inputChara + this.addressLabelTouch[i];
                this.addressFormattedLabelTouch[i] = inputChara + this.addressFormattedLabelTouch[i];
            }
        }

        /// <summary>
        /// Get AD address label 
        /// </summary>
        /// <returns>ad address label list</returns>
        public string[] GetAddressList()
        {
            // The internal array is returned without a copy, so caller edits persist.
            return this.addressLabelTouch;
        }

        /// <summary>
        /// Get ad device string
        /// </summary>
        /// <returns>AD device list</returns>
        public string[] GetFormattedAddressList()
        {
            // This is the same internal array on every call, so callers must not modify it.
            return this.addressFormattedLabelTouch;
        }
    }

    /// <summary>
    /// FT1A Touch Output ADaddress
    /// </summary>
    public class FT1ATouchOutputConfigADaddress
    {
        /// <summary>
        /// Instance to get multi-lingual resources.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// List of address labels
        /// </summary>
        private string[] addressLabelTouch = new string[] { "0", "1" };

        /// <summary>
        /// List of address labels(formatted)
        /// </summary>
        private string[] addressFormattedLabelTouch = new string[] { "0000", "0001" };

        /// <summary>
        /// Initializes a new instance of the <see cref="FT1ATouchOutputConfigADaddress" /> class
        /// </summary>
        public FT1ATouchOutputConfigADaddress()
        {
            // Output labels use the fixed prefix AQ rather than the localized input prefix, so
            // they read AQ0 and AQ1 in every language.
            var inputChara = "AQ";
            // The loop is bounded by the plain list, so both arrays must keep the same length.
            for (int i = 0;i < this.addressLabelTouch.Length;i++)
            {
                this.addressLabelTouch[i] = inputChara + this.addressLabelTouch[i];
                // The formatted labels become AQ0000 and AQ0001, paired by index with AQ0 and AQ1.
                this.addressFormattedLabelTouch[i] = inputChara + this.addressFormattedLabelTouch[i];
            }
        }

        /// <summary>
        /// Get AD address label 
        /// </summary>
        /// <returns>ad address label list</returns>
        public string[] GetAddressList()
        {
            // The internal array is returned without a copy, so caller edits persist.
            return this.addressLabelTouch;
        }

        /// <summary>
        /// Get ad device string
        /// </summary>
        /// <returns>AD device list</returns>
        public string[] GetFormattedAddressList()
        {
            // This is the same internal array on every call, so callers must not modify it.
            return this.addressFormattedLabelTouch;
        }
    }
}
