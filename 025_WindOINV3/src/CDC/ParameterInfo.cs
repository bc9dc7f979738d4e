using System;
using System.Collections.Generic;
using System.Linq;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Holds one entry's parameter strings. HostIFNetworkCDCBase creates 32 of these for
    /// ArrEthernetParamInfo.
    /// </summary>
    public class ParameterInfo : ICloneable
    {
        #region Member(s)
        private string m_comboItem;
        private string m_checkBox;
        private string abTagFilePath;
        private string abTagFileName;
        private List<string> ethernetParameterList;
        private List<string> textBoxList;
        #endregion

        #region Property(ies)
        /// <summary>
        ///  Property for combo item.
        /// </summary>
        public string ComboItem
        {
            get { return m_comboItem; }
            set { m_comboItem = value; }
        }
        /// <summary>
        /// Property for checkbox.
        /// </summary>
        public string CheckBox
        {
            get { return m_checkBox; }
            set { m_checkBox = value; }
        }
        /// <summary>
        /// Property for AB Tag file path.
        /// Note : This property/member is used in MasterEthernetIP1K configuration
        /// </summary>
        public string ABTagFilePath
        {
            get { return abTagFilePath; }
            set { abTagFilePath = value; }
        }
        /// <summary>
        /// Property for AB Tag file name.
        /// Note : This property/member is used in MasterEthernetIP1K configuration
        /// </summary>
        public string ABTagFileName
        {
            get { return abTagFileName; }
            set { abTagFileName = value; }
        }
        /// <summary>
        /// Ethernet Paremeter List
        /// </summary>
        public List<string> EthernetParameterList
        {
            get { return ethernetParameterList; }
            set { ethernetParameterList = value; }
        }
        public List<string> TextBoxList
        {
            get { return textBoxList; }
            set { textBoxList = value; }
        }
        Dictionary<int, string> applicationInfo = new Dictionary<int, string>();

        public Dictionary<int, string> ApplicationInfo
        {
            get { return applicationInfo; }
            set { applicationInfo = value; }
        }

        #endregion

        #region Constructor(s)
        public ParameterInfo()
        {
            abTagFilePath = String.Empty;
            abTagFileName = String.Empty;
            textBoxList = new List<string>();
            m_comboItem = String.Empty;
            applicationInfo = new Dictionary<int, string>();
            ethernetParameterList = new List<string>();
            // Both lists start with four entries, indexes 0 to 3. Ethernet parameters start as "0"
            // and text boxes start empty. m_checkBox stays null.
            int count = 4;
            for (int loopCount = 0; loopCount < count; loopCount++)
            {
                ethernetParameterList.Add("0");
                textBoxList.Add(String.Empty);
            }
        }
        /// <summary>
        /// Copy Constructor for ParameterInfo.
        /// </summary>
        /// <param name="paramInfo">
        /// Instance of ParameterInfo.
        /// </param>
        public ParameterInfo(ParameterInfo paramInfo)
        {
            // A null source leaves every field null, not at the defaults set by the parameterless
            // constructor.
            if (paramInfo != null)
            {
                m_comboItem = paramInfo.m_comboItem;
                m_checkBox = paramInfo.m_checkBox;
                abTagFilePath = paramInfo.abTagFilePath;
                abTagFileName = paramInfo.abTagFileName;
                TextBoxList = paramInfo.TextBoxList;
                // A null source list stays null. Otherwise this instance gets its own list holding
                // the same strings.
                if (paramInfo.TextBoxList != null)
                {
                    TextBoxList = new List<string>(paramInfo.TextBoxList);
                }
                applicationInfo = paramInfo.ApplicationInfo == null ? null : new Dictionary<int, string>(paramInfo.ApplicationInfo);
                // The source's ethernet list must not be null, because ToList throws
                // ArgumentNullException. The result is a separate list.
                ethernetParameterList = paramInfo.ethernetParameterList.ToList();
            }
        }
        #endregion

        #region Function(s)

        /// <summary>
        /// This method is for clone ParameterInfo Instance.
        /// </summary>
        /// <exception>
        /// NA
        /// </exception>
        /// <returns>
        /// On sucess - returns ParameterInfo Instance.
        /// </returns>
        public virtual Object Clone()
        {
            // Copies through the copy constructor, so the two lists are duplicated as described
            // there.
            ParameterInfo objLightConfigurationParam = new ParameterInfo(this);
            return objLightConfigurationParam;
        }
        #endregion
    }
}
