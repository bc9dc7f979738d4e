/*
 * Carries recipe setting values: a same-data flag, an access target, a trigger setting, read and
 * write trigger device addresses, a target device address, a device count, enable, data and
 * display types, an array of eleven flags, and lists of block and channel numbers. The default
 * constructor starts every enum at its invalid value, the strings empty and all flags false. The
 * copy constructor duplicates the array and both lists so that the copy owns them. Clone returns
 * such a copy, and RecipeDataSettingCDC calls it when it is copied.
 */
using System;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    public class RecipeSettingInfoCDC : ICloneable
    {
        public RecipeSettingInfoCDC()
        {
            // The same-data flag defaults to true, while every enum starts at its invalid marker.
            b_isSameData = true;
            meAccessTo = eAccessTo.E_INVALID_ACCESS;
            meTriggerSetting = eReadWriteProperty.E_INVALID_RWP;
            ms_ReadTriggerDevice = "";
            ms_WriteTriggerDevice = "";
            ms_TargetTopDevice = "";
            m_nNoofDevices = 0;
            me_EnableStatus = eEnableStatus.E_INVALID_ENABLESTATUS;
            me_DataType = eDataType.E_INVALID_DATATYPE;
            me_DisplayType = eDisplayType.E_INVALID_DISPLAY_TYPE;
            // Eleven flags, all false. The copy constructor takes the array length from the source
            // array rather than fixing it at 11.
            m_CheckIsMultiFlagArray = new bool[11];
        }

        public RecipeSettingInfoCDC(RecipeSettingInfoCDC a_RecipeSettingInfo)
        {
            // A null source skips all copying: the strings and the flag array stay null, the enums
            // take their zero value, and both lists keep the empty lists from the field
            // initializers.
            if (a_RecipeSettingInfo != null)
            {
                b_isSameData = a_RecipeSettingInfo.isSameData;
                meAccessTo = a_RecipeSettingInfo.AccessTo;
                meTriggerSetting = a_RecipeSettingInfo.TriggerSetting;
                ms_ReadTriggerDevice = a_RecipeSettingInfo.ReadTriggerDevice;
                ms_WriteTriggerDevice = a_RecipeSettingInfo.WriteTriggerDevice;
                ms_TargetTopDevice = a_RecipeSettingInfo.TargetTopDevice;
                m_nNoofDevices = a_RecipeSettingInfo.NoofDevices;
                me_EnableStatus = a_RecipeSettingInfo.EnableStatus;
                me_DataType = a_RecipeSettingInfo.DataType;
                me_DisplayType = a_RecipeSettingInfo.DisplayType;                
                // A source with a null flag array leaves this copy's array null as well.
                if (a_RecipeSettingInfo.m_CheckIsMultiFlagArray != null)
                {
                    this.m_CheckIsMultiFlagArray = new bool[a_RecipeSettingInfo.m_CheckIsMultiFlagArray.Length];
                    for (int i = 0; i < a_RecipeSettingInfo.m_CheckIsMultiFlagArray.Length; i++)
                    {
                        m_CheckIsMultiFlagArray[i] = a_RecipeSettingInfo.m_CheckIsMultiFlagArray[i];
                    }
                }
                

                // A fresh list replaces the initializer's list, so adding numbers to the copy
                // never touches the source's list.
                ListBlockNo = new List<int>();

                // A null source list still leaves an empty list here.
                if (a_RecipeSettingInfo.ListBlockNo != null)
                {
                    foreach (int blockNo in a_RecipeSettingInfo.ListBlockNo)
                        ListBlockNo.Add(blockNo);
                }
                ListChannelNo = new List<int>();

                if (a_RecipeSettingInfo.ListChannelNo != null)
                {
                    foreach (int channelNo in a_RecipeSettingInfo.ListChannelNo)
                        this.ListChannelNo.Add(channelNo);
                }
            }
        }

        #region Public Properties
        private bool[] m_CheckIsMultiFlagArray;

        /// <summary>
        /// Returns the live array, so element writes made through it change this object.
        /// </summary>
        public bool[] CheckIsMultiFlagArray
        {
            get { return m_CheckIsMultiFlagArray; }
            set { m_CheckIsMultiFlagArray = value; }
        }

        /// <summary>
        /// Field initializers run before every constructor, so even a default object starts with
        /// empty, non-null lists.
        /// </summary>
        private List<int> m_BlockNo = new List<int>();
        private List<int> m_ChannelNo = new List<int>();

        public List<int> ListBlockNo
        {
            get { return m_BlockNo; }
            set { m_BlockNo = value; }
        }

        public List<int> ListChannelNo
        {
            get { return m_ChannelNo; }
            set { m_ChannelNo = value; }
        }
        private bool b_isSameData;

        public bool isSameData
        {
            get { return b_isSameData; }
            set { b_isSameData = value; }
        }

        private eAccessTo meAccessTo;

        public eAccessTo AccessTo
        {
            get { return meAccessTo; }
            set { meAccessTo = value; }
        }

        private eReadWriteProperty meTriggerSetting;

        public eReadWriteProperty TriggerSetting
        {
            get { return meTriggerSetting; }
            set { meTriggerSetting = value; }
        }

        private String ms_ReadTriggerDevice;

        public String ReadTriggerDevice
        {
            get { return ms_ReadTriggerDevice; }
            set { ms_ReadTriggerDevice = value; }
        }

        private String ms_WriteTriggerDevice;

        public String WriteTriggerDevice
        {
            get { return ms_WriteTriggerDevice; }
            set { ms_WriteTriggerDevice = value; }
        }

        private String ms_TargetTopDevice;

        public String TargetTopDevice
        {
            get { return ms_TargetTopDevice; }
            set { ms_TargetTopDevice = value; }
        }

        private short m_nNoofDevices;

        public short NoofDevices
        {
            get { return m_nNoofDevices; }
            set { m_nNoofDevices = value; }
        }

        private eEnableStatus me_EnableStatus;

        public eEnableStatus EnableStatus
        {
            get { return me_EnableStatus; }
            set { me_EnableStatus = value; }
        }

        private eDataType me_DataType;

        public eDataType DataType
        {
            get { return me_DataType; }
            set { me_DataType = value; }
        }

        private eDisplayType me_DisplayType;

        public eDisplayType DisplayType
        {
            get { return me_DisplayType; }
            set { me_DisplayType = value; }
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// This method is virtual, so a derived type can override it to return a copy of its own
        /// type.
        /// </summary>
        public virtual object Clone()
        {
            return new RecipeSettingInfoCDC(this);
        }

        #endregion
    }
}
