/*
 * Represents one recipe block: access target, trigger setting, read and write trigger devices, a
 * CSV file name, a block index and a list of recipe channels sized by MAX_CHANNELS, which is 16
 * unless changed. The parameterless constructor fills the list with that many new channels, and
 * the copy constructor rebuilds it by copying the source's first MAX_CHANNELS channels one by one.
 * For cross reference, GetBlockCrossReferenceInformation lists the two trigger devices, and
 * ValidateDeviceAddress checks both of them and then lets every channel validate its own devices.
 */
using System;
using System.Collections.Generic;
using WindOINV3.Global;
using WindOINV3.ConfigurationManager;
using Common;

namespace WindOINV3.CDC
{
    public class RecipeBlockCDC : BaseCDC
    {
        private eAccessTo m_eAccessTo;
        private eReadWriteProperty m_eTriggerSetting;
        private string m_sReadTriggerDevice;
        private string m_sWriteTriggerDevice;
        /// <summary>
        /// Left null by the parameterless constructor, while both trigger device strings start as
        /// string.Empty.
        /// </summary>
        private string m_strCSVFileName;
        private int m_iBlockIndex;
        private List<RecipeChannelCDC> m_pRecipeChannelArray;   //16
        private int MAX_CHANNELS;

        public eAccessTo AccessTo
        {
            get
            {
                return m_eAccessTo;
            }
            set
            {
                m_eAccessTo = value;
            }
        }

        public eReadWriteProperty TriggerSetting
        {
            get { return m_eTriggerSetting; }
            set { m_eTriggerSetting = value; }
        }

        /// <summary>
        /// Device used to Read Trigger
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string ReadTriggerDevice
        {
            get { return m_sReadTriggerDevice; }
            set { m_sReadTriggerDevice = value; }
        }

        /// <summary>
        /// Device used to Write Trigger
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string WriteTriggerDevice
        {
            get { return m_sWriteTriggerDevice; }
            set { m_sWriteTriggerDevice = value; }
        }

        public string strCSVFileName
        {
            get
            {
                return m_strCSVFileName;
            }
            set
            {
                m_strCSVFileName = value;
            }
        }

        public int BlockIndex
        {
            get { return m_iBlockIndex; }
            set { m_iBlockIndex = value; }
        }

        public List<RecipeChannelCDC> RecipeChannelArray
        {
            get
            {
                return m_pRecipeChannelArray;
            }
            set
            {
                m_pRecipeChannelArray = value;
            }
        }

        /// <summary>
        /// Setting it does not resize RecipeChannelArray; the copy constructor reads this many
        /// entries from the source list, so a value above that list's Count makes copying throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public int iMAX_CHANNELS
        {
            get
            {
                return MAX_CHANNELS;
            }
            set
            {
                MAX_CHANNELS = value;
            }
        }
        #region Constructor

        public RecipeBlockCDC()
        {
            m_eAccessTo = eAccessTo.E_MEM;
            m_eTriggerSetting = eReadWriteProperty.E_RWP_WRITE;
            // Must be set before the list is built, because it gives both the initial capacity and
            // the number of channels created, 16 here.
            MAX_CHANNELS = 16;
            m_sReadTriggerDevice = string.Empty;
            m_sWriteTriggerDevice = string.Empty;
            m_pRecipeChannelArray = new List<RecipeChannelCDC>(MAX_CHANNELS);
            for (int channel = 0; channel < MAX_CHANNELS; channel++)
            {
                RecipeChannelCDC recipeChannelCDC = new RecipeChannelCDC();
                m_pRecipeChannelArray.Add(recipeChannelCDC);    //16      
            }
            // Count already equals MAX_CHANNELS here, so the capacity stays as it was; List throws
            // if Capacity is set below Count.
            m_pRecipeChannelArray.Capacity = MAX_CHANNELS;
            m_iBlockIndex = 0;
        }

        public RecipeBlockCDC(RecipeBlockCDC recipeBlockCDC)
            : base(recipeBlockCDC)
        {
            m_eAccessTo = recipeBlockCDC.m_eAccessTo;
            m_eTriggerSetting = recipeBlockCDC.m_eTriggerSetting;
            m_sReadTriggerDevice = recipeBlockCDC.m_sReadTriggerDevice;
            m_sWriteTriggerDevice = recipeBlockCDC.m_sWriteTriggerDevice;
            m_strCSVFileName = recipeBlockCDC.m_strCSVFileName;
            m_iBlockIndex = recipeBlockCDC.m_iBlockIndex;
            // Copied before the list is made, since it bounds the copy loop below.
            MAX_CHANNELS = recipeBlockCDC.MAX_CHANNELS;
            m_pRecipeChannelArray = new List<RecipeChannelCDC>(MAX_CHANNELS);
            m_pRecipeChannelArray.Capacity = MAX_CHANNELS;

            // A source whose list is null yields an empty list here, not MAX_CHANNELS channels.
            if (recipeBlockCDC.m_pRecipeChannelArray != null)
            {

                for (int channelCount = 0; channelCount < MAX_CHANNELS; channelCount++)
                {
                    // Each channel goes through the RecipeChannelCDC copy constructor, so copy and
                    // source hold separate channel objects.
                    RecipeChannelCDC recipeChannelCDC = new RecipeChannelCDC(recipeBlockCDC.m_pRecipeChannelArray[channelCount]);
                    m_pRecipeChannelArray.Add(recipeChannelCDC);
                }
            }
        }
        #endregion
        // -------------------------------------------------------------------------
        // ICloneable Members
        // -------------------------------------------------------------------------
        #region ICloneable Members
        public override object Clone()
        {
            return new RecipeBlockCDC(this);
        }
        #endregion
        #region Cross Reference

        /// <summary>
        /// To get the device usage info
        /// </summary>
        /// <returns></returns>
        public List<string> GetBlockCrossReferenceInformation()
        {
            // Always two entries, read trigger first, holding the strings as stored, which may be
            // empty.
            return new List<string>() { ReadTriggerDevice, WriteTriggerDevice };
        }


        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // Passed by ref so the helper can rewrite or clear the field; both triggers use
            // "WORD_R_RW" and false.
            Helper.CheckAndRemoveDeviceAddress(ref m_sReadTriggerDevice, "WORD_R_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref m_sWriteTriggerDevice, "WORD_R_RW", validateInfo, false);
            // Bounded by the list's Count rather than MAX_CHANNELS, so every channel present is
            // validated even if the two differ.
            for (int channel = 0; channel < RecipeChannelArray.Count; channel++)
            {
                RecipeChannelArray[channel].ValidateDeviceAddress(validateInfo);
            }
        }
        #endregion
    }
}
