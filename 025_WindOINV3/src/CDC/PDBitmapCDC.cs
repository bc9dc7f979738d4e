/*
 * Holds the settings of a picture screen entity: a picture ID, a blink check state, a draw mode,
 * an entity ID, a modified flag and a picture name. The default constructor passes E_PICTURE to
 * ScreenEntityCDC and sets starting values. The copy constructor lets the base copy its own state,
 * then copies all six fields declared here, and Clone returns such a copy.
 */
using System;
using GartaVan.NV4Device;

namespace WindOINV3.CDC
{
    [Serializable]
    public class PDBitmapCDC : ScreenEntityCDC
    {
        private ulong m_ulPictureID;

        private eCheckState m_eCheckBlink;

        private eDrawMode m_eDrawMode;

        private int entityID;

        private bool isModified;

        private string pictureName = string.Empty;

        public ulong PictureID
        {
            get
            {
                return m_ulPictureID;
            }
            set
            {
                m_ulPictureID = value;
            }
        }

        public eCheckState CheckBlink
        {
            get
            {
                return this.m_eCheckBlink;
            }
            set
            {
                this.m_eCheckBlink = value;
            }
        }

        public eDrawMode DrawMode
        {
            get
            {
                return this.m_eDrawMode;
            }
            set
            {
                this.m_eDrawMode = value;
            }
        }

        public int EntityID
        {
            get
            {
                return this.entityID;
            }

            set
            {
                this.entityID = value;
            }
        }

        public bool Is_Modified
        {
            get
            {
                return this.isModified;
            }

            set
            {
                this.isModified = value;
            }
        }

        public string PictureName
        {
            get
            {
                return this.pictureName;
            }

            set
            {
                this.pictureName = value;
            }
        }

        /// <summary>
        /// EntityID and Is_Modified are not set here, so they start at 0 and false. PictureName
        /// starts as the empty string from its field initializer.
        /// </summary>
        public PDBitmapCDC()
            : base(eEntityType.E_PICTURE)
        {
            this.m_ulPictureID = 0;
            this.m_eCheckBlink = eCheckState.E_UNCHECKED;
            this.m_eDrawMode = eDrawMode.E_DRAW_MODE_SCREEN;
        }

        /// <summary>
        /// Each field copied here is a value type or an immutable string, so later edits to the
        /// source object never show through these fields of the copy.
        /// </summary>
        public PDBitmapCDC(PDBitmapCDC a_rBitmapCDC)
            : base(a_rBitmapCDC)
        {
            this.m_ulPictureID = a_rBitmapCDC.m_ulPictureID;
            this.m_eCheckBlink = a_rBitmapCDC.m_eCheckBlink;
            this.m_eDrawMode = a_rBitmapCDC.m_eDrawMode;
            this.EntityID = a_rBitmapCDC.entityID;
            this.Is_Modified = a_rBitmapCDC.Is_Modified;
            this.PictureName = a_rBitmapCDC.PictureName;
        }

        public override Object Clone()
        {
            return new PDBitmapCDC(this);
        }
    }
}
