/*
 * Holds two path strings, one for the CAD converter DLL and one for the AutoCAD font path, and
 * copies them through a copy constructor that Clone calls.
 */
using System;

namespace WindOINV3.CDC
{
    public class DXFInfoCDC : ICloneable
    {
        private string m_strCADConverterDLLPath;
        public string CADConverterDLLPath
        {
            get { return m_strCADConverterDLLPath; }
            set { m_strCADConverterDLLPath = value; }
        }

        private string m_strAutoCADFontPath;
        public string AutoCADFontPath
        {
            get { return m_strAutoCADFontPath; }
            set { m_strAutoCADFontPath = value; }
        }

        /// <summary>
        /// Both paths start as empty strings rather than null, so callers can test their length
        /// without a null check.
        /// </summary>
        public DXFInfoCDC()
        {
            m_strAutoCADFontPath = "";
            m_strCADConverterDLLPath = "";
        }

        public DXFInfoCDC(DXFInfoCDC a_DXFInfoCDC)
        {
            // A null source leaves both fields null, unlike the empty strings that the
            // parameterless constructor sets.
            if (a_DXFInfoCDC != null)
            {
                m_strAutoCADFontPath = a_DXFInfoCDC.m_strAutoCADFontPath;
                m_strCADConverterDLLPath = a_DXFInfoCDC.m_strCADConverterDLLPath;
            }
        }

        #region ICloneable Members
        public Object Clone()
        {
            return new DXFInfoCDC(this);
        }

        #endregion
    }
}
