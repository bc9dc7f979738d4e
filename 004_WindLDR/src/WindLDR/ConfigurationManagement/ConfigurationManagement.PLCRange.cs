using WindLDR.Globals.Enums;

namespace WindLDR.ConfigurationManagement
{
    /// <summary>
    /// Address limits for one operand area. All limits are doubles, so any int range value converts
    /// into them exactly. Fields default to 0 and false, and OperandType defaults to the enum's
    /// zero value.
    /// </summary>
    public class PLCRange
    {
        /// <summary>
        /// No check that StartRange is at most EndRange. For example, a Start of 0 and an End of
        /// 127 is stored as given, and an inverted pair is kept as well.
        /// </summary>
        private double startRange;

        private double endRange;

        /// <summary>
        /// Each Minimum/Maximum pair is independent. Nothing here enforces Minimum &lt;= Maximum or
        /// keeps the bit, word, long and byte limits consistent with each other.
        /// </summary>
        private double bitMinimum;

        private double bitMaximum;

        private double wordMinimum;

        private double wordMaximum;

        private double longMinimum;

        private double longMaximum;

        private double byteMinimum;

        private double byteMaximum;

        /// <summary>
        /// False by default. An instance that is never assigned reads as not a bit device.
        /// </summary>
        private bool isBitDevice;

        /// <summary>
        /// False by default. The shown code never derives it from the range values.
        /// </summary>
        private bool isTalviniaOctet;

        private EnumOperandTypes enumOperandTypes;

        /// <summary>
        ///     Gets or sets the type of the operand.
        /// </summary>
        /// <value>The type of the operand.</value>
        public
        EnumOperandTypes OperandType
        {
            get
                {
                return enumOperandTypes;
            }
            set
                {
                enumOperandTypes = value;
            }
        }

        /// <summary>
        ///     Gets or sets the start range.
        /// </summary>
        /// <value>The start range.</value>

        public
        double StartRange
        {
            get
                {
                return startRange;
            }
            set
                {
                // Stored without validation or rounding.
                startRange = value;
            }
        }

        /// <summary>
        ///     Gets or sets the end range.
        /// </summary>
        /// <value>The end range.</value>
        public
        double EndRange
        {
            get
                {
                return endRange;
            }
            set
                {
                endRange = value;
            }
        }

        /// <summary>
        ///     Gets or sets the bit minimum.
        /// </summary>
        /// <value>The bit minimum.</value>
        public
        double BitMinimum
        {
            get
                {
                return bitMinimum;
            }
            set
                {
                bitMinimum = value;
            }
        }

        /// <summary>
        ///     Gets or sets the bit maximum.
        /// </summary>
        /// <value>The bit maximum.</value>
        public
        double BitMaximum
        {
            get
                {
                return bitMaximum;
            }
            set
                {
                bitMaximum = value;
            }
        }

        /// <summary>
        ///     Gets or sets the word minimum.
        /// </summary>
        /// <value>The word minimum.</value>
        public
        double WordMinimum
        {
            get
                {
                return wordMinimum;
            }
            set
                {
                wordMinimum = value;
            }
        }

        /// <summary>
        ///     Gets or sets the word maximum.
        /// </summary>
        /// <value>The word maximum.</value>
        public
        double WordMaximum
        {
            get
                {
                return wordMaximum;
            }
            set
                {
                wordMaximum = value;
            }
        }

        /// <summary>
        ///     Gets or sets the long minimum.
        /// </summary>
        /// <value>The long minimum.</value>
        public
        double LongMinimum
        {
            get
                {
                return longMinimum;
            }
            set
                {
                longMinimum = value;
            }
        }

        /// <summary>
        ///     Gets or sets the long maximum.
        /// </summary>
        /// <value>The long maximum.</value>
        public
        double LongMaximum
        {
            get
                {
                return longMaximum;
            }
            set
                {
                longMaximum = value;
            }
        }

        /// <summary>
        ///     Gets or sets the byte minimum.
        /// </summary>
        /// <value>The byte minimum.</value>
        public
        double ByteMinimum
        {
            get
                {
                return byteMinimum;
            }
            set
                {
                byteMinimum = value;
            }
        }

        /// <summary>
        ///     Gets or sets the byte maximum.
        /// </summary>
        /// <value>The byte maximum.</value>
        public
        double ByteMaximum
        {
            get
                {
                return byteMaximum;
            }
            set
                {
                byteMaximum = value;
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether [is bit device].
        /// </summary>
        /// <value><c>true</c> if [is bit device]; otherwise, <c>false</c>.</value>
        public
        bool IsBitDevice
        {
            get
                {
                return isBitDevice;
            }
            set
                {
                isBitDevice = value;
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether this instance is talvinia octet.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is talvinia octet; otherwise, <c>false</c>.
        /// </value>
        public
        bool IsTalviniaOctet
        {
            get
                {
                return isTalviniaOctet;
            }
            set
                {
                isTalviniaOctet = value;
            }
        }
    }
}
