using System;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
	/// <summary>
	/// Class to Define EmailSettingsAttachFileCDC.
	/// </summary>
	[Serializable]
    public class EmailSettingsAttachFileCDC : BaseCDC
    {
        #region Properties

        /// <summary>
        /// property to Define AttchedFileOptions as Byte
        /// </summary>
        public byte AttchedFileOptions
        {
            get { return attchedFileOptions; }
            set { attchedFileOptions = value; }
        }

        /// <summary>
        /// Defines the OutputFormat as Enum EmailAttachFileOutputFormat
        /// </summary>
        public EmailAttachFileOutputFormat OutputFormat
        {
            get { return outputFormat; }
            set { outputFormat = value; }
        }

        /// <summary>
        /// Defines the RangeBlocksOption as Enum EmailBlockRangeType
        /// </summary>
        public EmailBlockRangeType RangeBlocksOption
        {
            get { return rangeBlocksOption; }
            set { rangeBlocksOption = value; }
        }

        /// <summary>
        /// Defines the RangeOfBlocksForAlarm as Array of Boolean
        /// </summary>
        public bool[] RangeOfBlocksForAlarm
        {
            // The setter stores any array as given, but the copy constructor only accepts a
            // non-null array of at most 128 elements.
            get { return rangeOfBlocksForAlarm; }
            set { rangeOfBlocksForAlarm = value; }
        }

        /// <summary>
        /// Defines the IfSetTimeForAlarm as Boolean
        /// </summary>
        public bool IfSetTimeForAlarm
        {
            get { return ifSetTimeForAlarm; }
            set { ifSetTimeForAlarm = value; }
        }

        /// <summary>
        /// Defines the HoursForAlarm as Integer
        /// </summary>
        public int HoursForAlarm
        {
            get { return hoursForAlarm; }
            set { hoursForAlarm = value; }
        }

        /// <summary>
        /// Defines the MinutesForAlarm as Integer
        /// </summary>
        public int MinutesForAlarm
        {
            get { return minutesForAlarm; }
            set { minutesForAlarm = value; }
        }

        /// <summary>
        /// Defines the IfSetItemsNumberForAlarm as Boolean
        /// </summary>
        public bool IfSetItemsNumberForAlarm
        {
            get { return ifSetItemsNumberForAlarm; }
            set { ifSetItemsNumberForAlarm = value; }
        }

        /// <summary>
        /// Defines the MaximumNumberForAlarm as Integer
        /// </summary>
        public int MaximumNumberForAlarm
        {
            get { return maximumNumberForAlarm; }
            set { maximumNumberForAlarm = value; }
        }

        /// <summary>
        /// Defines the RangeOfBlocksForData as Array of Boolean
        /// </summary>
        public bool[] RangeOfBlocksForData
        {
            // The setter stores any array as given, but the copy constructor only accepts a
            // non-null array of at most 20 elements.
            get { return rangeOfBlocksForData; }
            set { rangeOfBlocksForData = value; }
        }

        /// <summary>
        /// Defines the IfSetTimeForData as Boolean
        /// </summary>
        public bool IfSetTimeForData
        {
            get { return ifSetTimeForData; }
            set { ifSetTimeForData = value; }
        }

        /// <summary>
        /// Defines the HoursForData as Integer
        /// </summary>
        public int HoursForData
        {
            get { return hoursForData; }
            set { hoursForData = value; }
        }

        /// <summary>
        /// Defines the MinutesForData as Integer
        /// </summary>
        public int MinutesForData
        {
            get { return minutesForData; }
            set { minutesForData = value; }
        }

        /// <summary>
        /// Defines the IfSetItemsNumberForData as Boolean
        /// </summary>
        public bool IfSetItemsNumberForData
        {
            get { return ifSetItemsNumberForData; }
            set { ifSetItemsNumberForData = value; }
        }

        /// <summary>
        /// Defines the MaximumNumberForData as Integer
        /// </summary>
        public int MaximumNumberForData
        {
            get { return maximumNumberForData; }
            set { maximumNumberForData = value; }
        }

        /// <summary>
        /// Defines the IfSetTimeForOperation as Boolean
        /// </summary>
        public bool IfSetTimeForOperation
        {
            get { return ifSetTimeForOperation; }
            set { ifSetTimeForOperation = value; }
        }

        /// <summary>
        /// Defines the HoursForOperation as Integer
        /// </summary>
        public int HoursForOperation
        {
            get { return hoursForOperation; }
            set { hoursForOperation = value; }
        }

        /// <summary>
        /// Defines the MinutesForOperation as Integer
        /// </summary>
        public int MinutesForOperation
        {
            get { return minutesForOperation; }
            set { minutesForOperation = value; }
        }

        /// <summary>
        /// Defines the IfSetItemsNumberForOperation as Boolean
        /// </summary>
        public bool IfSetItemsNumberForOperation
        {
            get { return ifSetItemsNumberForOperation; }
            set { ifSetItemsNumberForOperation = value; }
        }

        /// <summary>
        /// Defines the MaximumNumberForOperation as Integer
        /// </summary>
        public int MaximumNumberForOperation
        {
            get { return maximumNumberForOperation; }
            set { maximumNumberForOperation = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor for EmailSettingsAttachFileCDC
        /// </summary>
        public EmailSettingsAttachFileCDC()
        {
            // A new setting starts with options 0, OutputChannel format and the All block range.
            this.attchedFileOptions = 0;
            this.outputFormat = EmailAttachFileOutputFormat.OutputChannel;
            this.rangeBlocksOption = EmailBlockRangeType.All;
            // One flag per alarm block, indexes 0 to 127, all false at start. The copy constructor
            // assumes this length.
            this.rangeOfBlocksForAlarm = new bool[128];
            this.ifSetTimeForAlarm = false;
            // Alarm, data and operation each start at 23 hours 59 minutes and 1024 items, with the
            // matching IfSet flags off so these limits are not applied.
            this.hoursForAlarm = 23;
            this.minutesForAlarm = 59;
            this.ifSetItemsNumberForAlarm = false;
            this.maximumNumberForAlarm = 1024;
            // One flag per data block, indexes 0 to 19, all false at start.
            this.rangeOfBlocksForData = new bool[20];
            this.ifSetTimeForData = false;
            this.hoursForData = 23;
            this.minutesForData = 59;
            this.ifSetItemsNumberForData = false;
            this.maximumNumberForData = 1024;
            this.ifSetTimeForOperation = false;
            this.hoursForOperation = 23;
            this.minutesForOperation = 59;
            this.ifSetItemsNumberForOperation = false;
            this.maximumNumberForOperation = 1024;
        }

        /// <summary>
        /// Copy constructor for EmailSettingsAttachFileCDC
        /// </summary>
        public EmailSettingsAttachFileCDC(EmailSettingsAttachFileCDC attachFileCDC)
        {
            this.attchedFileOptions = attachFileCDC.attchedFileOptions;
            this.outputFormat = attachFileCDC.outputFormat;
            this.rangeBlocksOption = attachFileCDC.rangeBlocksOption;
            // The copy gets its own array of fixed length 128, so flag edits on one object leave
            // the other unchanged. The source array must be non-null and no longer than 128.
            // CopyTo throws on a longer one, and a shorter one leaves the trailing flags false.
            // For example, a 100-element source fills indexes 0 to 99 and leaves 100 to 127 false.
            this.rangeOfBlocksForAlarm = new bool[128];
            attachFileCDC.rangeOfBlocksForAlarm.CopyTo(this.rangeOfBlocksForAlarm, 0);
            this.ifSetTimeForAlarm = attachFileCDC.ifSetTimeForAlarm;
            this.hoursForAlarm = attachFileCDC.hoursForAlarm;
            this.minutesForAlarm = attachFileCDC.minutesForAlarm;
            this.ifSetItemsNumberForAlarm = attachFileCDC.ifSetItemsNumberForAlarm;
            this.maximumNumberForAlarm = attachFileCDC.maximumNumberForAlarm;
            // Same rule with length 20. A 25-element source makes CopyTo throw, and a 12-element
            // source leaves indexes 12 to 19 false.
            this.rangeOfBlocksForData = new bool[20];
            attachFileCDC.rangeOfBlocksForData.CopyTo(this.rangeOfBlocksForData, 0);
            this.ifSetTimeForData = attachFileCDC.ifSetTimeForData;
            this.hoursForData = attachFileCDC.hoursForData;
            this.minutesForData = attachFileCDC.minutesForData;
            this.ifSetItemsNumberForData = attachFileCDC.ifSetItemsNumberForData;
            this.maximumNumberForData = attachFileCDC.maximumNumberForData;
            this.ifSetTimeForOperation = attachFileCDC.ifSetTimeForOperation;
            this.hoursForOperation = attachFileCDC.hoursForOperation;
            this.minutesForOperation = attachFileCDC.minutesForOperation;
            this.ifSetItemsNumberForOperation = attachFileCDC.ifSetItemsNumberForOperation;
            this.maximumNumberForOperation = attachFileCDC.maximumNumberForOperation;
        }

        #endregion

        #region Methods

        /// <summary>
        /// This will clone the CDC object.
        /// </summary>
        /// <returns>EmailSettingsAttachFileCDC</returns>
        public override object Clone()
        {
            // Goes through the copy constructor, so both block-flag arrays are new arrays in the
            // clone.
            return new EmailSettingsAttachFileCDC(this);
        }

        #endregion

        #region Data Members

        /// <summary>
        /// Stores the Attached File Options.
        /// </summary>
        private byte attchedFileOptions;

        /// <summary>
        /// Stores the Output Format.
        /// </summary>
        private EmailAttachFileOutputFormat outputFormat;

        /// <summary>
        /// Stores the Range of blocks options.
        /// </summary>
        private EmailBlockRangeType rangeBlocksOption;

        /// <summary>
        /// Stores the Range Of Blocks For Alarm.
        /// </summary>
        private bool[] rangeOfBlocksForAlarm;

        /// <summary>
        /// Stores whether to Set Time For Alarm.
        /// </summary>
        private bool ifSetTimeForAlarm;

        /// <summary>
        /// Stores the Hours For Alarm.
        /// </summary>
        private int hoursForAlarm;

        /// <summary>
        /// Stores the Minutes For Alarm
        /// </summary>
        private int minutesForAlarm;

        /// <summary>
        /// Stores whether to Set Items Number For Alarm.
        /// </summary>
        private bool ifSetItemsNumberForAlarm;

        /// <summary>
        /// Stores the Maximum number of items For Alarm
        /// </summary>
        private int maximumNumberForAlarm;

        /// <summary>
        /// Stores the Range Of Blocks For Data.
        /// </summary>
        private bool[] rangeOfBlocksForData;

        /// <summary>
        /// Stores whether to Set Time For Data.
        /// </summary>
        private bool ifSetTimeForData;

        /// <summary>
        /// Stores the Hours For Data.
        /// </summary>
        private int hoursForData;

        /// <summary>
        /// Stores the Minutes For Data
        /// </summary>
        private int minutesForData;

        /// <summary>
        /// Stores whether to Set Items Number For Data.
        /// </summary>
        private bool ifSetItemsNumberForData;

        /// <summary>
        /// Stores the Maximum number of items For Data.
        /// </summary>
        private int maximumNumberForData;

        /// <summary>
        /// Stores whether to Set Time For Operation.
        /// </summary>
        private bool ifSetTimeForOperation;

        /// <summary>
        /// Stores the Hours For Operation.
        /// </summary>
        private int hoursForOperation;

        /// <summary>
        /// Stores the Minutes For Operation.
        /// </summary>
        private int minutesForOperation;

        /// <summary>
        /// Stores whether to Set Items Number For Operation.
        /// </summary>
        private bool ifSetItemsNumberForOperation;

        /// <summary>
        /// Stores the Maximum number of items For Operation.
        /// </summary>
        private int maximumNumberForOperation;

        #endregion
    }
}
