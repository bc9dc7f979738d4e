using System;
using System.Collections.Generic;
using GartaVan;
using System.Xml.Serialization;
using DevComponents.Editors.DateTimeAdv;
using System.CodeDom.Compiler;

namespace WindOINV3.CDC
{
    /// <summary>
    /// acts as the list of  instances of PrinterSettings 
    /// </summary>
    public class PrinterSettingsCDC : ICloneable
    {
        #region <<Public Properties>>
        /// <summary>
        /// Represents the list of printer codeValue, codeName and details
        /// </summary>
        private List<PrinterSettings> m_ArrPrinterSettings;

        /// <summary>
        /// The setter stores the caller's list itself, so later changes to that list show through
        /// this object.
        /// </summary>
        public List<PrinterSettings> ArrPrinterSettings
        {
            get { return m_ArrPrinterSettings; }
            set { m_ArrPrinterSettings = value; }
        }


        #endregion

        #region <<Constructor/Destructor>>
        public PrinterSettingsCDC()
        {
            m_ArrPrinterSettings = new List<PrinterSettings>();
        }

        /// <summary>
        /// copy constructor
        /// </summary>
        /// <param name="a_PrinterSettingsCDC">instance of the PrinterSettingsCDC</param>
        public PrinterSettingsCDC(PrinterSettingsCDC a_PrinterSettingsCDC)
        {
            // A null source leaves the list null, so code reading ArrPrinterSettings after such a
            // copy must allow for null.
            if (a_PrinterSettingsCDC != null)
            {
                // In a constructor the field is always still null at this point, so the new list
                // is always created.
                if (m_ArrPrinterSettings == null)
                {
                    m_ArrPrinterSettings = new List<PrinterSettings>();
                }
                else
                {
                    m_ArrPrinterSettings.Clear();
                }
                // Each entry is copied into a new PrinterSettings, so editing the copy's entries
                // never changes the source's.
                if (a_PrinterSettingsCDC.m_ArrPrinterSettings != null)
                {
                    foreach (PrinterSettings printerSettings in a_PrinterSettingsCDC.m_ArrPrinterSettings)
                    {
                        m_ArrPrinterSettings.Add(new PrinterSettings(printerSettings));
                    }
                }
            }
        }
        #endregion << Cnstructor/Destructor >>

        #region<<Interface Membes>>
        /// <summary>
        /// used to clone the object
        /// </summary>
        /// <returns>returns a new instance of the object</returns>
        public virtual object Clone()
        {
            return new PrinterSettingsCDC(this);
        }
        #endregion
    }
}
