/*
 * Holds saved dialog layout state: an INI component byte, a section name and a list of column
 * widths. These are copied by a constructor that Clone calls, so each copy owns a separate width
 * list.
 */
using System;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    public class DialogStateCDC : ICloneable
    {
        private byte m_byINIComponent;
        public byte INIComponent
        {
            get { return m_byINIComponent; }
            set { m_byINIComponent = value; }
        }

        private string m_strSection;
        public string Section
        {
            get { return m_strSection; }
            set { m_strSection = value; }
        }

        private List<ulong> m_ColumnWidthArray;
        public List<ulong> ColumnWidthArray
        {
            get { return m_ColumnWidthArray; }
            set { m_ColumnWidthArray = value; }
        }

        public DialogStateCDC()
        {
            // INIComponent defaults to 2 and Section stays null until it is set; only the width
            // list is created here.
            m_byINIComponent = 2;
            m_ColumnWidthArray = new List<ulong>();
        }

        public DialogStateCDC(DialogStateCDC a_DialogStateCDC)
        {
            if (a_DialogStateCDC != null)
            {
                m_byINIComponent = a_DialogStateCDC.m_byINIComponent;
                m_strSection = a_DialogStateCDC.m_strSection;
                // The field is still null when this constructor runs, so a new list is made. The
                // widths are ulong values, so adding them copies each one and the two lists stay
                // independent.
                if (m_ColumnWidthArray != null)
                {
                    m_ColumnWidthArray.Clear();
                }
                else
                {
                    m_ColumnWidthArray = new List<ulong>();
                }
                if (a_DialogStateCDC.m_ColumnWidthArray != null)
                {
                    foreach (ulong dwColumnWidth in a_DialogStateCDC.m_ColumnWidthArray)
                    {
                        m_ColumnWidthArray.Add(dwColumnWidth);
                    }
                }
            }
        }

        #region ICloneable Members

        public object Clone()
        {
            return new DialogStateCDC(this);
        }

        #endregion
    }
}
