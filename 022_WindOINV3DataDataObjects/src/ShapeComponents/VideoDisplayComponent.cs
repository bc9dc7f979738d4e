/*
 * Builds a video-display part, which has three ways to be created. From a representation, it takes
 * bounds from the flange rectangle offset by the drop point, flange colours from the FlangeColor
 * off triplet, and on/switch colours from the OffColor off triplet. The drag-drop path adds
 * picture data and takes the image IDs from the selected representation. The entity-ID path builds
 * the CDC from the default video-display representation, hands it to RepresentationManager for
 * defaults and sets FlangeID, but it computes no bounds. The copy constructor and Clone rebuild
 * the CDC from the source's CDC.
 */
using System;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;

namespace WindOINV3.Data.DataObjects.ShapeComponents
{
    /// <summary>
    /// video display component
    /// </summary>
    [Serializable]
    public class VideoDisplayComponent : CompositShapeComponent
    {
        #region Members

        /// <summary>
        /// FlangeID
        /// </summary>
        private int flangeID;

        #endregion Members

        #region Properties

        /// <summary>
        /// FlangeID property
        /// </summary>
        public int FlangeID
        {
            get
            {
                return flangeID;
            }
            set
            {
                flangeID = value;
            }
        }

        #endregion Properties

        #region Constructors

        public VideoDisplayComponent(int videoDisplayId, int flangeRepId, Point startLocation, string compType, Representation videoDisplayRep)
        {
            VideoDisplayComponentBase(videoDisplayId, flangeRepId, startLocation, compType, videoDisplayRep);
        }

        /// <summary>
        /// Unlike the potentiometer and selector switch, this base step marks the CDC as a group
        /// component only; it sets neither the reshape flag nor the composite image IDs.
        /// </summary>
        private void VideoDisplayComponentBase(int videoDisplayId, int flangeRepId, Point startLocation, string compType, Representation videoDisplayRep)
        {
            ComponentType = compType;

            partDataCDC = new VideoDisplayCDC();

            this.partDataCDC.ONImageID = this.partDataCDC.OFFImageID = (ushort)flangeRepId;
            this.partDataCDC.IsGroupComponent = true;

            SetCommonProperties(videoDisplayId);

            int left = 0, top = 0, right = 0, bottom = 0;

            ((ComplexRepresentation)videoDisplayRep).FlangeRepresentation.GetBoundingRect(out left, out top, out right, out bottom);
            // videoDisplayRep must be a ComplexRepresentation for the cast above. The corners are
            // the flange rectangle shifted by startLocation; for example, start (10,20) with rect
            // (0,0,320,240) gives Width 320 and Height 240.
            StartPoint = new Point(startLocation.X + left, startLocation.Y + top);
            EndPoint = new Point(startLocation.X + right, startLocation.Y + bottom);
            this.Width = this.EndPoint.X - this.StartPoint.X;
            this.Height = this.EndPoint.Y - this.StartPoint.Y;

            this.partDataCDC.ptStart = new Point(startLocation.X + left, startLocation.Y + top);
            this.partDataCDC.ptEnd = new Point(startLocation.X + right, startLocation.Y + bottom);
            // Initialize Colors
            this.partDataCDC.OffOrFlangeForeColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(videoDisplayRep.FlangeColor.m_tplOffColor.m_ForeGround.ToString());
            this.partDataCDC.OffOrFlangeBackColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(videoDisplayRep.FlangeColor.m_tplOffColor.m_BackGround.ToString());
            this.partDataCDC.OffOrFlangePattern = RepresentationManager.Default.GetPatternEnumFromPatternID(videoDisplayRep.FlangeColor.m_tplOffColor.m_Pattern);

            // The on/switch colours are read from the representation's OffColor triplet, while the
            // flange colours above come from FlangeColor.
            this.partDataCDC.OnOrSwitchForeColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(videoDisplayRep.OffColor.m_tplOffColor.m_ForeGround.ToString());
            this.partDataCDC.OnOrSwitchBackColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(videoDisplayRep.OffColor.m_tplOffColor.m_BackGround.ToString());
            this.partDataCDC.OnOrSwitchPattern = RepresentationManager.Default.GetPatternEnumFromPatternID(videoDisplayRep.OffColor.m_tplOffColor.m_Pattern);
        }

        public VideoDisplayComponent(VideoDisplayComponent obj) : base(obj)
        {
            // The source must hold a VideoDisplayCDC, or the cast throws.
            partDataCDC = new VideoDisplayCDC((VideoDisplayCDC)obj.partDataCDC);
            this.FlangeID = obj.FlangeID;
        }

        public VideoDisplayComponent(int entityId, string componentTypeParam)
        {
            // This must run first: it creates the CDC and sets the current part name before
            // SetDefaultRepresentation receives that CDC.
            InitializeCompositCDC(componentTypeParam, entityId);
            RepresentationManager.Default.SetDefaultRepresentation(partDataCDC);
            ComponentType = componentTypeParam;
            SetCommonProperties(entityId);
        }

        public VideoDisplayComponent(int videoDisplayId, int flangeRepId, Point startLocation, string compType, Representation alarmLogRep, DragDropCDC dragDropCDC)
        {
            // The representation is passed in under the parameter name alarmLogRep, and the base
            // step runs before the overlay below.
            VideoDisplayComponentBase(videoDisplayId, flangeRepId, startLocation, compType, alarmLogRep);

            this.partDataCDC.ImageType = dragDropCDC.ImageType;
            this.partDataCDC.OffPicturePath = dragDropCDC.OffPicturePath;
            this.partDataCDC.OnPicturePath = dragDropCDC.OnPicturePath;
            // Unlike the other drag-drop paths, no picture library paths are copied here.
            this.partDataCDC.CurrentAppearanceStyle = dragDropCDC.CurrentAppearanceStyle;
            this.partDataCDC.Image = eImage.E_OFF_IMAGE;
            // The selected representation ID replaces the flangeRepId that the base step stored
            // for both images.
            this.partDataCDC.OFFImageID = (ushort)dragDropCDC.SelRepID;
            this.partDataCDC.ONImageID = (ushort)dragDropCDC.SelRepID;

            this.partDataCDC.IsInitialized = true;
        }

        /// <summary>
        /// Initializes the computed and extended properties based on the complex rep property
        /// </summary>
        /// <param name="componentTypeParam">compoent type param</param>
        /// <param name="entityId">entity id</param>
        private void InitializeCompositCDC(string componentTypeParam, int entityId)
        {
            partDataCDC = new VideoDisplayCDC();
            // Sets the video-display entity as the current part before the default representation
            // for the VID_DIS shape ID is fetched.
            RepresentationManager.Default.SetPartCurrentName(eEntityType.E_VIDEODISPLAY);
            int videoDisplayComplexRep = (int)eShapeIDs.VID_DIS;
            Representation repRef = RepresentationManager.Default.GetDefaultRepresentation(videoDisplayComplexRep);
            // The default representation must be complex for this cast. Only FlangeID is taken
            // from it here.
            FlangeID = ((ComplexRepresentation)repRef).FlangeRepresentation.Id;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// create deep copy object
        /// </summary>
        public override object Clone()
        {
            return new VideoDisplayComponent(this);
        }

        #endregion Methods
    }
}
