/*
 * Defines two serializable picture library types: PictureLibraryInfoCDC holds a library name and
 * an integer status, and PictureLibraryDataCDC extends it with a list of PictureReferneceCDC
 * entries. Each copy constructor lets the base part copy first and then copies its own fields. The
 * derived one fills a new list by cloning every picture reference, so a copy shares neither list
 * nor entries with its source. Clone is virtual in the base and overridden in the derived type, so
 * cloning through a PictureLibraryInfoCDC reference still yields the full derived object with its
 * list.
 */
using System;
using System.Collections.Generic;
using WindOINV3.Global;
using WindOINV3.ConfigurationManager;

namespace WindOINV3.CDC
{
    #region PictureLibraryData
    [Serializable]
    public class PictureLibraryDataCDC : PictureLibraryInfoCDC,ICloneable
    {
        /// <summary>
        /// Picture Reference CDC List
        /// </summary>
        public List<PictureReferneceCDC> PictureReferneceCDCList
        {
            get
            {
                return m_PictureReferneceCDCList;
            }
            set
            {
                m_PictureReferneceCDCList = value;
            }
        }

        private List<PictureReferneceCDC> m_PictureReferneceCDCList;

        #region constructor
        public PictureLibraryDataCDC()
        {
            // The implicit base constructor has already set the name to string.Empty and the
            // status to 0 when this list is created.
            m_PictureReferneceCDCList = new List<PictureReferneceCDC>();
        }

        /// <summary>
        /// The source must not be null, because the base copy constructor reads its fields
        /// directly.
        /// </summary>
        public PictureLibraryDataCDC(PictureLibraryDataCDC _PicLibDataCDC)
            : base(_PicLibDataCDC)
        {
            m_PictureReferneceCDCList = new List<PictureReferneceCDC>();
            // A source whose list is null gives a copy with an empty list rather than null.
            if (_PicLibDataCDC.PictureReferneceCDCList != null)
            {
                foreach (PictureReferneceCDC picRefCDC in _PicLibDataCDC.PictureReferneceCDCList)
                {
                    // Clone returns object, hence the cast; each entry is cloned, so edits made
                    // through the copy do not reach the source's entries.
                    m_PictureReferneceCDCList.Add((PictureReferneceCDC)picRefCDC.Clone());
                }
            }
        }
        #endregion constructor
        // -------------------------------------------------------------------------
        // ICloneable Members
        // -------------------------------------------------------------------------
        #region ICloneable Members
        public override object Clone()
        {
            return new PictureLibraryDataCDC(this);
        }
        #endregion
    }
    #endregion

    #region PictureLibraryInfoCDC
    [Serializable]
    public class PictureLibraryInfoCDC : ICloneable
    {
        private string m_sLibraryName;
        private int m_dwStatus;

        /// <summary>
        /// Gets or sets the LibraryName
        /// </summary>
        public string LibraryName
        {
            get
            {
                return m_sLibraryName;
            }
            set
            {
                m_sLibraryName = value;
            }
        }

        public int Status
        {
            get
            {
                return m_dwStatus;
            }
            set
            {
                m_dwStatus = value;
            }
        }

        #region constructor
        public PictureLibraryInfoCDC()
        {
            m_sLibraryName = string.Empty;
            // Defaults: an empty name and status 0.
            m_dwStatus = 0;
        }

        public PictureLibraryInfoCDC(PictureLibraryInfoCDC _PicLibInfoCDC)
        {
            // Reads the private fields of the source directly, which C# allows within the same
            // class; a null source throws here.
            m_sLibraryName = _PicLibInfoCDC.m_sLibraryName;
            m_dwStatus = _PicLibInfoCDC.m_dwStatus;
        }
        #endregion constructor
        // -------------------------------------------------------------------------
        // ICloneable Members
        // -------------------------------------------------------------------------
        #region ICloneable Members

        public virtual object Clone()
        {
            // Virtual, so a derived instance is cloned by its own override and not cut down to
            // this type.
            return new PictureLibraryInfoCDC(this);
        }
        #endregion
    }
    #endregion
}
