/*
 * Describes a serializable picture reference: a PictureCDC extended with a list of
 * EntityReferenceCDC entries. Copying from another reference clones each entity reference into a
 * new list. Building from a plain PictureCDC copies only the picture part and starts with an empty
 * list. Clone uses the copy-from-reference path.
 */
using System;
using System.Collections.Generic;
using WindOINV3.Global;
using WindOINV3.ConfigurationManager;

namespace WindOINV3.CDC
{
    [Serializable]
    public class PictureReferneceCDC : PictureCDC, ICloneable
    {
        /// <summary>
        /// EntityReferenceCDC List
        /// </summary>
        public List<EntityReferenceCDC> EntityReferenceCDCList
        {
            get
            {
                return m_EntityReferenceCDCList;
            }
            set
            {
                m_EntityReferenceCDCList = value;
            }
        }
        private List<EntityReferenceCDC> m_EntityReferenceCDCList;

        #region constructor
        public PictureReferneceCDC()
        {
            m_EntityReferenceCDCList = new List<EntityReferenceCDC>();
        }

        public PictureReferneceCDC(PictureReferneceCDC _PictureReferenceCDC)
            : base(_PictureReferenceCDC)
        {
            m_EntityReferenceCDCList = new List<EntityReferenceCDC>();
            // A source whose list is null leaves the copy with an empty list, not null.
            if (_PictureReferenceCDC.EntityReferenceCDCList != null)
            {
                foreach (EntityReferenceCDC entityReferenceCDC in _PictureReferenceCDC.EntityReferenceCDCList)
                {
                    // The cast is needed because Clone returns object; cloning keeps copy and
                    // source from sharing entries.
                    m_EntityReferenceCDCList.Add((EntityReferenceCDC)entityReferenceCDC.Clone());
                }
            }
        }

        /// <summary>
        /// Only the PictureCDC part comes from the argument, so the entity reference list starts
        /// empty.
        /// </summary>
        public PictureReferneceCDC(PictureCDC pictureCDC)
            : base(pictureCDC)
        {
            m_EntityReferenceCDCList = new List<EntityReferenceCDC>();
        }
        #endregion constructor

        // -------------------------------------------------------------------------
        // ICloneable Members
        // -------------------------------------------------------------------------
        #region ICloneable Members
        public override object Clone()
        {
            return new PictureReferneceCDC(this);
        }
        #endregion
    }
}
