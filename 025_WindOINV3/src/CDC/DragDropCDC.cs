/*
 * Carries what one drag-and-drop operation needs to describe the dragged item: entity and image
 * types, clipboard format, selection and screen IDs, picture and library paths, the actor, a
 * grouping flag, an appearance style, and the image size and name. The parameterless constructor
 * sets the enums to their invalid or none members. Clone calls the copy constructor, which copies
 * every field. The class does not declare ICloneable, so Clone is reachable only through this type
 * and not through the interface.
 */
using System;
using System.Drawing;

namespace WindOINV3.CDC
{
    public class DragDropCDC
    {
        #region private variable
        private eEntityType m_eEntityType;
        private eImageType m_eImageType;
        private eClipBoardFormat m_eClipBoardFormat;
        private ulong m_dwSelRepID;
        private string m_sOffPicturePath;
        private string m_sOnPicturePath;
        private string m_sLibraryPath;
        private ulong m_dwScreenID;
        private eActor m_eActor;
        private bool m_bFormGroupOfEntities;
        private Int32 m_wCurrentAppearanceStyle;
        private System.Drawing.Size m_imageSize;
        private string imageName;
        #endregion

        #region public variable
        public eEntityType EntityType
        {
            get { return m_eEntityType; }
            set { m_eEntityType = value; }
        }

        public eImageType ImageType
        {
            get { return m_eImageType; }
            set { m_eImageType = value; }
        }

        public eClipBoardFormat EClipBoardFormat
        {
            get { return m_eClipBoardFormat; }
            set { m_eClipBoardFormat = value; }
        }

        public ulong SelRepID
        {
            get { return m_dwSelRepID; }
            set { m_dwSelRepID = value; }
        }

        public string OffPicturePath
        {
            get { return m_sOffPicturePath; }
            set { m_sOffPicturePath = value; }
        }

        public string OnPicturePath
        {
            get { return m_sOnPicturePath; }
            set { m_sOnPicturePath = value; }
        }

        public string LibraryPath
        {
            get { return m_sLibraryPath; }
            set { m_sLibraryPath = value; }
        }

        public ulong ScreenID
        {
            get { return m_dwScreenID; }
            set { m_dwScreenID = value; }
        }

        public eActor Actor
        {
            get { return m_eActor; }
            set { m_eActor = value; }
        }

        public bool FormGroupOfEntities
        {
            get { return m_bFormGroupOfEntities; }
            set { m_bFormGroupOfEntities = value; }
        }

        public Int32 CurrentAppearanceStyle
        {
            get { return m_wCurrentAppearanceStyle; }
            set { m_wCurrentAppearanceStyle = value; }
        }

        public System.Drawing.Size ImageSize
        {
            get { return m_imageSize; }
            set { m_imageSize = value; }
        }
        public string ImageName
        {
            get
            {
                return imageName;
            }

            set
            {
                imageName = value;
            }
        }
        #endregion

        /// <summary>
        /// The paths and ImageName are not set here, so they start null. ImageSize starts as
        /// Size.Empty (0 by 0) and FormGroupOfEntities starts false.
        /// </summary>
        public DragDropCDC()
        {
            m_eEntityType = eEntityType.E_INVALID_ENTITY;
            m_eImageType = eImageType.E_INVALID_IMAGE_TYPE;
            m_eClipBoardFormat = eClipBoardFormat.E_INVALID_CLIPBOARD_FORMAT;
            m_dwSelRepID = 0;
            m_dwScreenID = 0;
            m_eActor = eActor.E_ACTOR_NONE;
            // This is set to -1 rather than left at the Int32 default of 0.
            m_wCurrentAppearanceStyle = -1;
        }

        /// <summary>
        /// The source must not be null: there is no null check, and the first read of a_DragDropCDC
        /// throws NullReferenceException.
        /// </summary>
        public DragDropCDC(DragDropCDC a_DragDropCDC)
        {
            m_eEntityType = a_DragDropCDC.m_eEntityType;
            m_eImageType = a_DragDropCDC.m_eImageType;
            m_eClipBoardFormat = a_DragDropCDC.m_eClipBoardFormat;
            m_dwSelRepID = a_DragDropCDC.m_dwSelRepID;
            m_sOffPicturePath = a_DragDropCDC.m_sOffPicturePath;
            m_sOnPicturePath = a_DragDropCDC.m_sOnPicturePath;
            m_sLibraryPath = a_DragDropCDC.m_sLibraryPath;

            m_dwScreenID = a_DragDropCDC.m_dwScreenID;
            m_eActor = a_DragDropCDC.m_eActor;
            m_bFormGroupOfEntities = a_DragDropCDC.m_bFormGroupOfEntities;
            m_wCurrentAppearanceStyle = a_DragDropCDC.m_wCurrentAppearanceStyle;
            // Size is a struct, so this assignment copies the width and height. The strings are
            // shared references, but strings are immutable, so a later change to either object
            // replaces its string rather than altering the shared one.
            this.ImageSize = a_DragDropCDC.ImageSize;
            this.ImageName = a_DragDropCDC.ImageName;
        }

        #region ICloneable Members

        /// <summary>
        /// Returns object, so callers cast the result back to DragDropCDC.
        /// </summary>
        public object Clone()
        {
            return new DragDropCDC(this);
        }
        #endregion
    }
}
