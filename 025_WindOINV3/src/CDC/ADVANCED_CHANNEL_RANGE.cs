/*
 * Holds one row of range settings: a top device address, word and data counts, digit and
 * decimal-point formatting, display and data types, and a text-manager ID and text. It is a
 * BaseCDC whose properties fall into two groups. OutputSample, Label, Text, TopDeviceAddressName,
 * Words, DataNo, DataTypeForDisplay and TextID raise PropertyChanged when their value changes. The
 * rest are plain fields with no notification. Clone goes through the copy constructor, so a copy
 * starts with no PropertyChanged subscribers of its own.
 */
using System;
using System.ComponentModel;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Implements INotifyPropertyChanged so that a bound view can refresh a cell when one of the
    /// notifying properties changes; changes to the other properties reach a view only if it
    /// rereads them.
    /// </summary>
    public class Advanced_Channel_Range : BaseCDC, INotifyPropertyChanged
    {
        private int numberofData;
        private string label;
        private string topDeviceAddressName;
        private int words;
        private byte digits;
        private byte floatingDigits;
        private eCheckState floatingPoints;
        private eFloatingSymbol floatingSymbol;
        private string outputSample;
        private int dataNo;
        private eDisplayType displayType;
        private eDataType datatype;
        private string dataTypeForDisplay;
        private eCheckState useTextManager;
        private ulong textID;
        private eActor actor; // To support WUXGA32V2
        private string text;

        /// <summary>
        /// Each notifying setter compares with != before assigning, which for strings is value
        /// equality. Setting "A" over "A" raises nothing, while setting "B" raises one event named
        /// "OutputSample".
        /// </summary>
        public string OutputSample
        {
            get { return outputSample; }
            set
            {
                if (value != outputSample)
                {
                    outputSample = value;
                    NotifyPropertyChanged("OutputSample");
                }
            }
        }
        /// <summary>
        /// Unlike Label or Words, this setter raises no PropertyChanged, so a bound view is not
        /// told when NumberOfData changes.
        /// </summary>
        public int NumberOfData
        {
            get { return numberofData; }
            set { numberofData = value; }
        }
        public string Label
        {
            get { return label; }
            set
            {
                if (value != label)
                {
                    label = value;
                    NotifyPropertyChanged("Label");
                }
            }
        }
        public string Text
        {
            get { return text; }
            set
            {
                if (value != text)
                {
                    text = value;
                    NotifyPropertyChanged("Text");
                }
            }
        }
        /// <summary>
        /// The attribute tags this string as a device address property, like the device properties
        /// on the other CDC classes.
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string TopDeviceAddressName
        {
            get { return topDeviceAddressName; }
            set
            {
                if (value != topDeviceAddressName)
                {
                    topDeviceAddressName = value;
                    NotifyPropertyChanged("TopDeviceAddressName");
                }
            }
        }
        /// <summary>
        /// Words starts at 1 in the parameterless constructor and notifies on change.
        /// </summary>
        public int Words
        {
            get { return words; }
            set
            {
                if (value != words)
                {
                    words = value;
                    NotifyPropertyChanged("Words");
                }
            }
        }
        public eCheckState FloatingPoints
        {
            get { return floatingPoints; }
            set { floatingPoints = value; }
        }
        /// <summary>
        /// Digits, FloatingDigits, FloatingPoints and FloatingSymbol only store values and do no
        /// range checking here. The defaults are 5 digits, 1 decimal digit, unchecked, and the
        /// period symbol.
        /// </summary>
        public byte Digits
        {
            get { return digits; }
            set { digits = value; }
        }
        public eFloatingSymbol FloatingSymbol
        {
            get { return floatingSymbol; }
            set { floatingSymbol = value; }
        }
        public byte FloatingDigits
        {
            get { return floatingDigits; }
            set { floatingDigits = value; }
        }

        public int DataNo
        {
            get { return dataNo; }
            set
            {
                if (value != dataNo)
                {
                    dataNo = value;
                    NotifyPropertyChanged("DataNo");
                }
            }
        }
        public eDisplayType DisplayType
        {
            get { return displayType; }
            set { displayType = value; }
        }

        public eDataType Datatype
        {
            get { return datatype; }
            set { datatype = value; }
        }
        public string DataTypeForDisplay
        {
            get { return dataTypeForDisplay; }
            set
            {
                if (value != dataTypeForDisplay)
                {
                    dataTypeForDisplay = value;
                    NotifyPropertyChanged("DataTypeForDisplay");
                }
            }
        }
        public eCheckState UseTextManager
        {
            get { return useTextManager; }
            set { useTextManager = value; }
        }

        /// <summary>
        /// TextID is a ulong that starts at 0, and changes to it notify subscribers.
        /// </summary>
        public ulong TextID
        {
            get { return textID; }
            set
            {
                if (value != textID)
                {
                    textID = value;
                    NotifyPropertyChanged("TextID");
                }
            }
        }

        // To support WUXGA32V2
        public eActor Actor
        {
            get { return actor; }
            set { actor = value; }
        }
        /// <summary>
        /// The null check is needed because the event has no handlers until one is attached;
        /// invoking it while null would throw. The string passed must match the property name
        /// exactly, or a binding listening for that property will not refresh.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public Advanced_Channel_Range()
        {
            // These defaults apply only to objects built with this constructor. The copy
            // constructor does not chain here.
            outputSample = string.Empty;
            numberofData = 1;
            label = string.Empty;
            topDeviceAddressName = string.Empty;
            words = 1;
            floatingPoints = eCheckState.E_UNCHECKED;
            digits = 5;
            floatingDigits = 1;
            floatingSymbol = eFloatingSymbol.E_PERIOD_SYMBOL;
            dataNo = 0;
            displayType = eDisplayType.E_DECIMAL_DISPLAY;
            datatype = eDataType.E_DT_BIN16_PLUS;
            dataTypeForDisplay = string.Empty;
            useTextManager = eCheckState.E_UNCHECKED;
            textID = 0;
            // To support WUXGA32V2
            Actor = eActor.E_ACTOR_INDIVIDUAL_LOGGING_OPTIONS_PAGE_DATA_TYPE_CELL;
            // To support Text Manager
            text = string.Empty;
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="_AdvChannelRange"></param>
        public Advanced_Channel_Range(Advanced_Channel_Range _AdvChannelRange)
            : base(_AdvChannelRange)
        {
            // Because the copy constructor does not run the parameterless constructor, fields
            // begin at null or 0. Values are then copied mostly through the setters, so any source
            // value that differs from null or 0 counts as a change inside the setter.
            OutputSample = _AdvChannelRange.outputSample;
            NumberOfData = _AdvChannelRange.numberofData;

            Label = _AdvChannelRange.label;

            TopDeviceAddressName = _AdvChannelRange.topDeviceAddressName;
            Words = _AdvChannelRange.words;
            FloatingPoints = _AdvChannelRange.floatingPoints;
            Digits = _AdvChannelRange.Digits;
            FloatingSymbol = _AdvChannelRange.floatingSymbol;
            FloatingDigits = _AdvChannelRange.floatingDigits;

            DataNo = _AdvChannelRange.dataNo;
            DisplayType = _AdvChannelRange.DisplayType;
            Datatype = _AdvChannelRange.Datatype;
            // dataTypeForDisplay is written straight to the field rather than through
            // DataTypeForDisplay, so this one copy step skips the setter's comparison and
            // notification.
            dataTypeForDisplay = _AdvChannelRange.dataTypeForDisplay;
            UseTextManager = _AdvChannelRange.UseTextManager;
            TextID = _AdvChannelRange.TextID;
            // To support WUXGA32V2
            Actor = _AdvChannelRange.Actor;

            // To support Text Manager
            Text = _AdvChannelRange.Text;
        }
        /// <summary>
        /// Clone builds a new instance from this one through the copy constructor, so the copy
        /// carries every stored value but none of the event subscribers.
        /// </summary>
        public override object Clone()
        {
            return new Advanced_Channel_Range(this);
        }
    }
}
