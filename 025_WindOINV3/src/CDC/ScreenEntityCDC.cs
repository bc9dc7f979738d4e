/*
 * Stores the placement and presentation data of one screen entity on top of EntityContainerCDC:
 * entity type, start and end points, four ratio values, a state word, an actor, property-page and
 * caller numbers, image choices, on and off picture paths, touch-sound and drawing flags, several
 * IDs and an appearance style. The default constructor and the entity-type constructor set
 * identical defaults except for the type, so any new field must be initialised in both. The copy
 * constructor copies every field after the base copy, and Clone returns such a copy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Maintains entity information for every individual screen entity.
    /// Entities should be derived from this class.
    /// </summary>
    [Serializable]
    public class ScreenEntityCDC : EntityContainerCDC, ICloneable
    {
        #region Constructors

        public ScreenEntityCDC()
            : base()
        {
            m_fXStartPtRatio            = 0;
            m_fYStartPtRatio            = 0;
            m_fXEndPtRatio              = 0;
            m_fYEndPtRatio              = 0;
            m_eEntityType               = eEntityType.E_INVALID_ENTITY;
            m_ptStart                   = new Point(0, 0);
            m_ptEnd                     = new Point(0, 0);
            // The state, the ratios and all IDs start at zero.
            m_ulState                   = (ulong)0;
            m_eActor                    = eActor.E_ACTOR_NONE;
            m_eImage                    = eImage.E_DEFAULT_IMAGE;
            m_ulSelectedRepID           = ( ulong ) 0;
            m_eDragDropImageType        = eImageType.E_INVALID_IMAGE_TYPE;
            m_sOffPicturePath           = string.Empty;
            m_sOnPicturePath            = string.Empty;
            m_sOffPictureLibPath        = string.Empty;
            m_sOnPictureLibPath         = string.Empty;
            // Touch sound starts unchecked and drawing on the image is off; the entity-type
            // constructor repeats these values.
            this.m_bNoTouchSound        = eCheckState.E_UNCHECKED;
            this.m_bDrawOnNMFImage      = false;
            this.m_ulKeyPadComplexID    = 0;
            this.m_ulTextIDImportScreen     = 0;
            this.m_ulScriptIDImportScreen   = 0;
            // The property-page and caller values are kept as uint. Convert.ToUInt32 stores the
            // enum's underlying number and would throw OverflowException if that number were
            // negative.
            this.m_uiSelectPage         = Convert.ToUInt32(eShowPropertyPage.E_NONE_PAGE);
            this.m_uiCalledFrom         = Convert.ToUInt32(eCalledFrom.E_PROPERTIES_NONE);
            // The appearance style starts at -1, and copies keep the source's value.
            this.m_lCurrentAppearanceStyle = Convert.ToInt64( -1 );
        }

        /// <summary>
        /// The argument must not be null, because its fields are read without a check, and at the
        /// latest those reads throw NullReferenceException.
        /// </summary>
        public ScreenEntityCDC(ScreenEntityCDC a_ScreenEntityCDC)
            : base(a_ScreenEntityCDC)
        {
            m_eEntityType           = a_ScreenEntityCDC.m_eEntityType;
            // Point is a struct, so the start and end points are copied by value and the clone can
            // move them independently.
            m_ptStart               = a_ScreenEntityCDC.m_ptStart;
            m_ptEnd                 = a_ScreenEntityCDC.m_ptEnd;
            m_ulState               = a_ScreenEntityCDC.m_ulState;
            m_fXStartPtRatio        = a_ScreenEntityCDC.m_fXStartPtRatio;        
            m_fYStartPtRatio        = a_ScreenEntityCDC.m_fYStartPtRatio;        
            m_fXEndPtRatio          = a_ScreenEntityCDC.m_fXEndPtRatio;          
            m_fYEndPtRatio          = a_ScreenEntityCDC.m_fYEndPtRatio;  
            m_eActor                = a_ScreenEntityCDC.m_eActor;        
            m_uiSelectPage          = a_ScreenEntityCDC.m_uiSelectPage;      
            m_uiCalledFrom          = a_ScreenEntityCDC.m_uiCalledFrom;      
            m_eImage                = a_ScreenEntityCDC.m_eImage;            
            m_ulSelectedRepID       = a_ScreenEntityCDC.m_ulSelectedRepID;   
            m_eDragDropImageType    = a_ScreenEntityCDC.m_eDragDropImageType;
            // The path strings are shared by reference. Strings cannot change, so assigning a new
            // path on the copy leaves the source's path as it was.
            m_sOffPicturePath       = a_ScreenEntityCDC.m_sOffPicturePath;   
            m_sOnPicturePath        = a_ScreenEntityCDC.m_sOnPicturePath;    
            m_sOnPictureLibPath     = a_ScreenEntityCDC.m_sOnPictureLibPath;    
            m_sOffPictureLibPath    = a_ScreenEntityCDC.m_sOffPictureLibPath;    
            this.m_bNoTouchSound    = a_ScreenEntityCDC.m_bNoTouchSound;
            this.m_bDrawOnNMFImage  = a_ScreenEntityCDC.m_bDrawOnNMFImage;
            this.m_ulKeyPadComplexID= a_ScreenEntityCDC.m_ulKeyPadComplexID;
            this.m_ulTextIDImportScreen = a_ScreenEntityCDC.m_ulTextIDImportScreen;
            this.m_ulScriptIDImportScreen = a_ScreenEntityCDC.m_ulScriptIDImportScreen;
            // Every field declared in this class is copied here. A new field needs a line here as
            // well, or clones fall back to the default value of its type.
            this.m_lCurrentAppearanceStyle = a_ScreenEntityCDC.m_lCurrentAppearanceStyle;

        }

        /// <summary>
        /// This constructor has no base initializer, so the parameterless EntityContainerCDC
        /// constructor runs before these defaults.
        /// </summary>
        public ScreenEntityCDC(eEntityType a_entitytype)
        {
            m_fXStartPtRatio            = 0;
            m_fYStartPtRatio            = 0;
            m_fXEndPtRatio              = 0;
            m_fYEndPtRatio              = 0;
            m_eEntityType               = a_entitytype;
            m_ptStart                   = new Point(0, 0);
            m_ptEnd                     = new Point(0, 0);
            m_ulState                   = (ulong)0;
            m_eActor                    = eActor.E_ACTOR_NONE;
            m_eImage                    = eImage.E_DEFAULT_IMAGE;
            m_ulSelectedRepID           = (ulong)0;
            m_eDragDropImageType        = eImageType.E_INVALID_IMAGE_TYPE;
            m_sOffPicturePath           = string.Empty;
            m_sOnPicturePath            = string.Empty;
            m_sOffPictureLibPath        = string.Empty;
            m_sOnPictureLibPath         = string.Empty;
            this.m_bNoTouchSound        = eCheckState.E_UNCHECKED;
            this.m_bDrawOnNMFImage      = false;
            this.m_ulKeyPadComplexID    = 0;
            this.m_ulTextIDImportScreen = 0;
            this.m_ulScriptIDImportScreen = 0;
            this.m_uiSelectPage         = Convert.ToUInt32(eShowPropertyPage.E_NONE_PAGE);
            this.m_uiCalledFrom         = Convert.ToUInt32(eCalledFrom.E_PROPERTIES_NONE);
            this.m_lCurrentAppearanceStyle = Convert.ToInt64( -1 );
        }
        #endregion

        #region Data Member

        private eEntityType             m_eEntityType;
        private Point                   m_ptStart;
        private Point                   m_ptEnd;
        private ulong                   m_ulState;
        private float                   m_fXStartPtRatio;
        private float                   m_fYStartPtRatio;
        private float                   m_fXEndPtRatio;
        private float                   m_fYEndPtRatio;
        private eActor                  m_eActor;
        private uint                    m_uiSelectPage;
        private uint                    m_uiCalledFrom;
        private eImage                  m_eImage;
        private ulong                   m_ulSelectedRepID;
        private eImageType              m_eDragDropImageType;
        private string                  m_sOffPicturePath;
        private string                  m_sOnPicturePath;
        private string                  m_sOffPictureLibPath;
        private string                  m_sOnPictureLibPath;
        private eCheckState             m_bNoTouchSound;
        private bool                    m_bDrawOnNMFImage;
        private ulong                   m_ulKeyPadComplexID;
        private ulong                   m_ulTextIDImportScreen;
        private ulong                   m_ulScriptIDImportScreen;
        private long                    m_lCurrentAppearanceStyle;
        #endregion

        #region Public Properties
        public eEntityType EntityType
        {
            get { return m_eEntityType; }
            set { m_eEntityType = value; }
        }
        /// <summary>
        /// Point is returned by value, so callers must assign a whole new Point. Setting ptStart.X
        /// through the property does not compile.
        /// </summary>
        public Point ptStart
        {
            get { return m_ptStart; }
            set { m_ptStart = value; }
        }

        public Point ptEnd
        {
            get { return m_ptEnd; }
            set { m_ptEnd = value; }
        }

        public ulong State
        {
            get { return m_ulState; }
            set { m_ulState = value; }
        }

        public float XStartPtRatio
        {
            get { return m_fXStartPtRatio; }
            set { m_fXStartPtRatio = value; }
        }

        public float YStartPtRatio
        {
            get { return m_fYStartPtRatio; }
            set { m_fYStartPtRatio = value; }
        }

        public float XEndPtRatio
        {
            get { return m_fXEndPtRatio; }
            set { m_fXEndPtRatio = value; }
        }

        public float YEndPtRatio
        {
            get { return m_fYEndPtRatio; }
            set { m_fYEndPtRatio = value; }
        }

        public eActor Actor_Scr
        {
            get { return m_eActor; }
            set { m_eActor = value; }
        }

        /// <summary>
        /// This is a uint rather than an eShowPropertyPage, so callers compare or cast numbers; the
        /// constructors fill it from E_NONE_PAGE.
        /// </summary>
        public uint SelectPage
        {
            get { return m_uiSelectPage; }
            set { m_uiSelectPage = value; }
        }

        public uint CalledFrom
        {
            get { return m_uiCalledFrom; }
            set { m_uiCalledFrom = value; }
        }

        public eImage Image
        {
            get { return m_eImage; }
            set { m_eImage = value; }
        }

        public ulong SelectedRepID
        {
            get { return m_ulSelectedRepID; }
            set { m_ulSelectedRepID = value; }
        }

        public eImageType DragDropImageType
        {
            get { return this.m_eDragDropImageType; }
            set { this.m_eDragDropImageType = value; }

        }

        public string OffPicturePath
        {
            get { return m_sOffPicturePath; }
            set{ m_sOffPicturePath = value;}   
        }   
    
        public string OnPicturePath
        {
            get { return m_sOnPicturePath; }
            set { m_sOnPicturePath = value; }
        }

        public string OffPictureLibPath
        {
            get { return m_sOffPictureLibPath; }
            set { m_sOffPictureLibPath = value; }
        }

        public string OnPictureLibPath
        {
            get { return m_sOnPictureLibPath; }
            set { m_sOnPictureLibPath = value; }
        }

        public eCheckState NoTouchSound
        {
            get { return this.m_bNoTouchSound; }
            set { this.m_bNoTouchSound = value; }
        }

        public bool DrawOnNMFImage
        {
            get { return this.m_bDrawOnNMFImage; }
            set { this.m_bDrawOnNMFImage = value; }
        }

        public ulong KeyPadComplexID
        {
            get { return this.m_ulKeyPadComplexID; }
            set { this.m_ulKeyPadComplexID = value; }
        }

        public ulong TextIDImportScreen
        {
            get { return m_ulTextIDImportScreen; }
            set { m_ulTextIDImportScreen = value; }
        }

        public ulong ScriptIDImportScreen
        {
            get { return m_ulScriptIDImportScreen; }
            set { m_ulScriptIDImportScreen = value; }
        }

        public long CurrentAppearanceStyle
        {
            get { return m_lCurrentAppearanceStyle; }
            set { m_lCurrentAppearanceStyle = value; }
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// A subclass that does not override Clone gets a plain ScreenEntityCDC back, without its
        /// own type or fields.
        /// </summary>
        public override object Clone()
        {
            return new ScreenEntityCDC(this);
        }

        #endregion
    }
}
