/*
 * Describes a data log display part: the channel it shows, its date and sampling column options,
 * sort order, colours, alignment, font dot size and per-column width settings. The parameterless
 * constructor fills in defaults. It picks 24 or 16 dots depending on whether the current OI type
 * enables outline fonts, then calls AddDataLogSettings. That method reads the channel's data from
 * ProjectCDC.Instance to seed the sampling width and one column entry per advanced channel range.
 * The copy constructor and Clone produce an independent copy, and the cross-reference and
 * validation methods extend the base part versions with the two date devices.
 */
namespace WindOINV3.CDC
{
    using Common;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Security.Cryptography;
    using WindOINV3.Common.MultiOIType;
    using GartaVan.NV4Device;

    [Serializable()]
    public class DataLogDisplayCDC : PartCommonDataCDC 
    {
        private string specialDateDevice;
        private string startDateDevice;

        private eCheckState useSpecialDate;
        private eSortOrder sortOrder;
        /// <summary>
        /// Channel numbers start at 1: AddDataLogSettings subtracts 1 to index the project's
        /// channel data array, so a value of 0 would give index -1.
        /// </summary>
        private byte channeNo;
        private eCheckState useLabel;
        private string samplingTxt;
        private eCheckState useSampling;
        private int samplingWidth;
        /// <summary>
        /// When created by AddDataLogSettings, this list holds one entry per advanced channel range
        /// of the selected channel, in the same order.
        /// </summary>
        private List<DataSetting> dataSettings;
        private byte dataCount;
        private eDateType dateType;
        private eTime timeData;
        private short dots;
        private eCheckState useLineColor;
        private Color clrLineColor;
        private Color clrLabel;
        private Color clrData;
        private eLineHeight adjustHeightManually;
        private eTextAlign labelAlignCombobox;
        private eTextAlign dataAlignComboox;

        public eCheckState UseSpecialDate
        {
            get { return this.useSpecialDate; }
            set { this.useSpecialDate = value; }
        }

        public eSortOrder SortOrder
        {
            get { return this.sortOrder; }
            set { this.sortOrder = value; }
        }

        public string SamplingTxt
        {
            get { return this.samplingTxt; }
            set { this.samplingTxt = value; }
        }

        public byte ChannelNo
        {
            get { return this.channeNo; }
            set { this.channeNo = value; }
        }

        /// <summary>
        /// The access types on both date devices match those ValidateDeviceAddress passes for them,
        /// so keep them in step.
        /// </summary>
        [WNVDevice("Support Device", "BIT_R_RW")]
        public string SpecialDateDevice
        {
            get { return this.specialDateDevice; }
            set { this.specialDateDevice = value; }
        }

        [WNVDevice("Support Device", "WORD_R_RW")]
        public string StartDateDevice
        {
            get { return this.startDateDevice; }
            set { this.startDateDevice = value; }
        }

        public eCheckState UseLabel
        {
            get { return this.useLabel; }
            set { this.useLabel = value; }
        }

        public eCheckState UseSampling
        {
            get { return this.useSampling; }
            set { this.useSampling = value; }
        }

        public byte DataCount
        {
            get { return this.dataCount; }
            set { this.dataCount = value; }
        }

        public eDateType SamplingDateType
        {
            get { return this.dateType; }
            set { this.dateType = value; }
        }

        public eTime SamplingTimeData
        {
            get { return this.timeData; }
            set { this.timeData = value; }
        }

        public int SamplingWidth
        {
            get { return this.samplingWidth; }
            set { this.samplingWidth = value; }
        }

        public List<DataSetting> DataSettings
        {
            get { return this.dataSettings; }
            set { this.dataSettings = value; }
        }

        public eCheckState UseLineColor
        {
            get
            {
                return this.useLineColor;
            }
            set
            {
                this.useLineColor = value;
            }
        }

        public short DotsNumber
        {
            get { return this.dots; }
            set { this.dots = value; }
        }

        public Color LineColor
        {
            get { return this.clrLineColor; }
            set { this.clrLineColor = value; }
        }
        public Color LabelColor
        {
            get { return this.clrLabel; }
            set { this.clrLabel = value; }
        }
        public Color DataColor
        {
            get { return this.clrData; }
            set { this.clrData = value; }
        }

        public eLineHeight AdjustHeightManually
        {
            get { return this.adjustHeightManually; }
            set { this.adjustHeightManually = value; }
        }

        public eTextAlign LabelAlignCombobox
        {
            get { return this.labelAlignCombobox; }
            set { this.labelAlignCombobox = value; }
        }

        public eTextAlign DataAlignComboox
        {
            get { return this.dataAlignComboox; }
            set { this.dataAlignComboox = value; }
        }

        public DataLogDisplayCDC()
        {
            this.EntityType = eEntityType.E_DATALOGDISPLAY;
            this.PartName = "DataLogDisplay";
            this.UseTextBrowser = eCheckState.E_UNCHECKED;
            this.channeNo = 1;
            this.specialDateDevice = string.Empty;
            this.startDateDevice = string.Empty;
            this.useSpecialDate = eCheckState.E_UNCHECKED;
            this.sortOrder = eSortOrder.E_OLD;
            this.useLabel = eCheckState.E_CHECKED;
            this.useSampling = eCheckState.E_CHECKED;
            this.dataCount = 0;
            this.dateType = eDateType.E_MMDD;
            this.timeData = eTime.E_TIME_HH_MM;
            this.samplingTxt = string.Empty;
            this.dataSettings = new List<DataSetting>() ;
            this.samplingWidth = 0;
            this.useLineColor = eCheckState.E_CHECKED;
            // Parsed as hexadecimal, each string fills all 32 bits and the top byte becomes the
            // alpha channel, so the leading FF makes these colours fully opaque. int.Parse gives a
            // negative int here, which FromArgb takes as is.
            this.clrLineColor = Color.FromArgb(int.Parse("FF666666", NumberStyles.HexNumber));
            this.clrLabel = Color.FromArgb(int.Parse("FF000000", NumberStyles.HexNumber));
            this.clrData = Color.FromArgb(int.Parse("FF000000", NumberStyles.HexNumber));
            this.labelAlignCombobox = eTextAlign.E_ALIGN_CENTER;
            this.dataAlignComboox = eTextAlign.E_ALIGN_RIGHT;
            // The null check lets the constructor run before any OI type is chosen, in which case
            // 16 dots is used.
            if (CurrentOITypeHelper.Instance.CurrentOIType != null && CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                this.dots = 24;
            }
            else
            {
                this.dots = 16;
            }

            // This call must come last, because it reads channeNo, timeData, dateType and
            // FontIndex, so those have to be set first.
            this.AddDataLogSettings();
        }

        /// <summary>
        /// Copies every display field over the base copy. The copy constructor does not call
        /// AddDataLogSettings, so the source's column settings are kept as they are rather than
        /// rebuilt from the project.
        /// </summary>
        public DataLogDisplayCDC(DataLogDisplayCDC objDataLogDisplayCDC) 
            : base(objDataLogDisplayCDC)
        {
            this.EntityType = eEntityType.E_DATALOGDISPLAY;
            this.specialDateDevice = objDataLogDisplayCDC.SpecialDateDevice;
            this.useSpecialDate = objDataLogDisplayCDC.UseSpecialDate;
            this.startDateDevice = objDataLogDisplayCDC.StartDateDevice;
            this.sortOrder = objDataLogDisplayCDC.SortOrder;
            this.channeNo = objDataLogDisplayCDC.ChannelNo;
            this.useLabel = objDataLogDisplayCDC.UseLabel;
            this.useSampling = objDataLogDisplayCDC.UseSampling;
            this.samplingTxt = objDataLogDisplayCDC.SamplingTxt;
            this.dataCount = objDataLogDisplayCDC.DataCount;
            this.dateType = objDataLogDisplayCDC.SamplingDateType;
            this.timeData = objDataLogDisplayCDC.SamplingTimeData;
            // Each column setting is copied into a new list.
            this.dataSettings = objDataLogDisplayCDC.DataSettings == null ? null : objDataLogDisplayCDC.DataSettings.ConvertAll(s => new DataSetting() { columnWidth = s.columnWidth, showCondition = s.showCondition });
            this.samplingWidth = objDataLogDisplayCDC.SamplingWidth;
            this.useLineColor = objDataLogDisplayCDC.UseLineColor;
            this.clrLineColor = objDataLogDisplayCDC.LineColor;
            this.clrLabel = objDataLogDisplayCDC.LabelColor;
            this.clrData = objDataLogDisplayCDC.DataColor;
            // FontIndex and the remaining style fields are assigned after the base constructor has
            // run, so these values override anything the base copy set.
            this.FontIndex = objDataLogDisplayCDC.FontIndex;
            this.DotsNumber = objDataLogDisplayCDC.DotsNumber;
            this.AdjustHeightManually = objDataLogDisplayCDC.AdjustHeightManually;
            this.LabelAlignCombobox = objDataLogDisplayCDC.LabelAlignCombobox;
            this.DataAlignComboox = objDataLogDisplayCDC.DataAlignComboox;
        }

        public override object Clone()
        {
            DataLogDisplayCDC cdc = new DataLogDisplayCDC(this);
            return cdc;
        }

        /// <summary>
        /// Seeds the columns only when none exist yet and the channel has at least one advanced
        /// range. Otherwise it does nothing, so calling it on a filled list adds nothing.
        /// </summary>
        private void AddDataLogSettings()
        {
            // ChannelNo must be at least 1 and within the bounds of the project's channel data
            // array.
            int index = this.ChannelNo - 1;
            List<Advanced_Channel_Range> AdvanceSettingArray = ProjectCDC.Instance.ChannelDataSettingCDC.ChannelDataArray[index].AdvancedChannelSettingArray;
            bool bUseTextManager = ProjectCDC.Instance.ChannelDataSettingCDC.ChannelDataArray[index].UseTextManager == eCheckState.E_CHECKED;
            if (this.DataSettings.Count == 0 && AdvanceSettingArray.Count != 0)
            {
                DataSetting dataSetting;
                int defaultSampledWidth = 0;
                string devicePreview = string.Empty;
                // The helper computes the default sampling column width from the channel, the
                // global message browser, the time and date formats and the font.
                defaultSampledWidth = Helper.GetSamplingDefaultWidth(ProjectCDC.Instance.ChannelDataSettingCDC.ChannelDataArray[index], Helper.GlobalMessageBrowserCDC, this.timeData, this.dateType, ref devicePreview, this.FontIndex, true);
                this.SamplingWidth = defaultSampledWidth;
                for (int i = 0; i < AdvanceSettingArray.Count; i++)
                {
                    dataSetting = new DataSetting();
                    dataSetting.columnWidth = Helper.CompareLabelExampleLength(ProjectCDC.Instance.ChannelDataSettingCDC.ChannelDataArray[index], Helper.GlobalMessageBrowserCDC, i, this.FontIndex, true);
                    // Each column width is capped at 40: a computed width of 55 becomes 40, while
                    // 12 stays 12.
                    dataSetting.columnWidth = Math.Min(40, dataSetting.columnWidth);
                    dataSetting.showCondition = true;
                    this.DataSettings.Add(dataSetting);
                }
            }            
        }

        public override List<string> GetCrossReferenceInformation()
        {
            List<string> crossRelatedDevice = new List<string>();
            // Starts from the base part's list and always appends both date devices, even when
            // they are empty or the special date is not in use.
            crossRelatedDevice = base.GetCrossReferenceInformation();
            crossRelatedDevice.Add(this.SpecialDateDevice);
            crossRelatedDevice.Add(this.StartDateDevice);
            return crossRelatedDevice;
        }

        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // The base addresses are validated first, then the two date devices, each checked
            // regardless of UseSpecialDate.
            base.ValidateDeviceAddress(validateInfo);
            Helper.CheckAndRemoveDeviceAddress.Invoke(ref this.specialDateDevice, "BIT_R_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress.Invoke(ref this.startDateDevice, "WORD_R_RW", validateInfo, false);
        }

        [Serializable()]
        public class DataSetting
        {
            public int columnWidth;
            public bool showCondition;

            public DataSetting()
            {
                this.columnWidth = 0;
                this.showCondition = true;
            }
        }
    }
}
