/*
 * Describes a pie chart part: a chart type, a data type and a list of slices, each holding a
 * reference device string, two colors and a fill pattern. The copy constructor, and Clone through
 * it, build a new list of newly constructed slices, so a copy shares no slice objects with its
 * source. GetCrossReferenceInformation and ValidateDeviceAddress both run the base-class version
 * first. They then act only on slices whose reference device is non-empty, collecting those
 * strings or passing each one to Helper.CheckAndRemoveDeviceAddress.
 */
using System;
using System.Collections.Generic;
using GartaVan.NV4Device;

namespace WindOINV3.CDC
{
    [Serializable]
    public class PieChartCDC : PartLabelCDC
    {
        private ePieChartType pieChartType;

        private eDataType dataType;

        private List<PIECHARTDATA_STRUCT> pieChartDataList;

        public ePieChartType PieChartType
        {
            get
            {
                return this.pieChartType;
            }
            set
            {
                this.pieChartType = value;
            }
        }

        public eDataType DataType
        {
            get
            {
                return this.dataType;
            }
            set
            {
                this.dataType = value;
            }
        }

        [WNVDeviceAttribute("List Struct")]
        public List<PIECHARTDATA_STRUCT> PieChartDataList
        {
            get
            {
                return this.pieChartDataList;
            }

            set
            {
                this.pieChartDataList = value;
            }
        }

        /// <summary>
        /// Starts with an empty slice list rather than null, so the Count loops in the methods
        /// below can run on a new chart.
        /// </summary>
        public PieChartCDC()
        {
            this.PartName = "PieChart";
            this.ImageType = eImageType.E_NO_IMAGE;
            this.EntityType = eEntityType.E_PIECHART;
            this.pieChartType = ePieChartType.E_REGULAR_PIE;
            this.dataType = eDataType.E_DT_BIN16_PLUS;
            this.pieChartDataList = new List<PIECHARTDATA_STRUCT>();
        }

        /// <summary>
        /// The new list is created even when the source list is null, so a copy always has a list.
        /// Each slice goes through the PIECHARTDATA_STRUCT copy constructor instead of being
        /// shared.
        /// </summary>
        public PieChartCDC(PieChartCDC pieChartCDC)
            : base(pieChartCDC)
        {
            this.pieChartType = pieChartCDC.pieChartType;
            this.dataType = pieChartCDC.dataType;
            this.pieChartDataList = new List<PIECHARTDATA_STRUCT>();
            if (pieChartCDC.pieChartDataList != null)
            {
                for (int i = 0; i < pieChartCDC.pieChartDataList.Count; i++)
                {
                    this.pieChartDataList.Add(new PIECHARTDATA_STRUCT(pieChartCDC.pieChartDataList[i]));
                }
            }
        }

        public override Object Clone()
        {
            return new PieChartCDC(this);
        }

        /// <summary>
        /// Adds all the devices present in the PieChartDataList to the List given by base class.
        /// </summary>
        /// <returns>A List containing all the Devices.</returns>
        public override List<string> GetCrossReferenceInformation()
        {
            List<string> crNumberList = new List<string>();
            // The list from the line above is replaced by the base result, and slice devices are
            // appended after the base entries. Example: the base returns ["D100"] and the slices
            // hold "D200", "" and "D300", so the result is ["D100", "D200", "D300"].
            crNumberList = base.GetCrossReferenceInformation();

            // Expects PieChartDataList to be non-null. The constructors always create a list, but
            // the setter accepts null, and then reading Count here throws NullReferenceException.
            for (int iCount = 0; iCount < this.PieChartDataList.Count; iCount++)
            {
                // Slices with a null or empty device add nothing, so the result can be shorter
                // than the slice count.
                if (!String.IsNullOrEmpty(this.pieChartDataList[iCount].ReferenceDevice))
                {
                    crNumberList.Add(this.pieChartDataList[iCount].ReferenceDevice);
                }
            }

            return crNumberList;
        }

        /// <summary>
        /// This method is to change the device
        /// </summary>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
         {
             base.ValidateDeviceAddress(validateInfo);

            for (int i = 0; i < this.pieChartDataList.Count; i++)
            {
                if (!String.IsNullOrEmpty(this.pieChartDataList[i].ReferenceDevice))
                {
                    // PIECHARTDATA_STRUCT is declared as a class, so PieChartData refers to the
                    // same object that is in the list. The call on the next line changes that list
                    // entry directly.
                    PIECHARTDATA_STRUCT PieChartData = this.pieChartDataList[i];
                    PieChartData.ValidateDeviceAddress(validateInfo);
                    this.pieChartDataList[i] = PieChartData;
                }
            }
        }
    }

    /// <summary>
    /// One pie slice: the device string it reads, foreground and background colors, and a fill
    /// pattern. Despite its name it is a reference type, so list entries are shared unless copied
    /// through the copy constructor or Clone.
    /// </summary>
    [Serializable]
    public class PIECHARTDATA_STRUCT : ICloneable
    { 
        private string referenceDevice;

        private System.Drawing.Color clrFgColor;

        private System.Drawing.Color clrBgColor;

        private ePattern pattern;

        [WNVDeviceAttribute("Support Device")]
        public string ReferenceDevice
        {
            get
            {
                return this.referenceDevice;
            }

            set
            {
                this.referenceDevice = value;
            }
        }

        public System.Drawing.Color ClrFgColor
        {
            get
            {
                return this.clrFgColor;
            }

            set
            {
                this.clrFgColor = value;
            }
        }

        public System.Drawing.Color ClrBgColor
        {
            get
            {
                return this.clrBgColor;
            }

            set
            {
                this.clrBgColor = value;
            }
        }

        public ePattern Pattern
        {
            get
            {
                return this.pattern;
            }

            set
            {
                this.pattern = value;
            }
        }

        public PIECHARTDATA_STRUCT()
        {
            this.referenceDevice = string.Empty;
            this.clrFgColor = System.Drawing.Color.White;
            this.clrBgColor = System.Drawing.Color.White;
            this.pattern = ePattern.E_FORE100;
        }
        
        public PIECHARTDATA_STRUCT(PIECHARTDATA_STRUCT pieChartData)
        {
            this.referenceDevice = pieChartData.referenceDevice;
            this.clrFgColor = pieChartData.ClrFgColor;
            this.clrBgColor = pieChartData.ClrBgColor;
            this.pattern = pieChartData.Pattern;
        }

        public object Clone()
        {
            return new PIECHARTDATA_STRUCT(this);
        }

        /// <summary>
        /// This method is to change the device
        /// </summary>
        public void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // referenceDevice is passed by ref, so the helper can replace or clear the stored
            // string in place. The "WORD_R_RW" tag and the false flag are passed through
            // unchanged.
            Helper.CheckAndRemoveDeviceAddress.Invoke(ref this.referenceDevice, "WORD_R_RW", validateInfo, false);
        }
    }
}
