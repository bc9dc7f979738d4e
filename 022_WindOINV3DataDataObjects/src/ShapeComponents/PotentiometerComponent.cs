/*
 * Builds a potentiometer part from a complex representation. Its bounds are the flange bounding
 * rectangle shifted by the drop location, and its colours come from the flange off-colour triplet.
 * Both building constructors go through PotentiometerComponentBase first, because that method
 * creates the PotentiometerCDC that every later assignment writes into. The drag-drop constructor
 * then adds picture paths and appearance style. When the selected representation is complex, it
 * also replaces the image IDs and marks the CDC initialized. The copy constructor, and Clone
 * through it, rebuild the CDC from the source's own CDC.
 */
using System;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;

namespace WindOINV3.Data.DataObjects.ShapeComponents
{
    /// <summary>
    /// Potentiometer Component
    /// </summary>
    [Serializable]
    public class PotentiometerComponent : PartObjectComponent
    {
        #region Members

        /// <summary>
        /// FlangeID
        /// </summary>
        private int flangeID;

        #endregion Members

        /// <summary>
        /// Flange ID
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

        #region Constructor

        public PotentiometerComponent(int potentiometerId, int flangeRepId, Point startLocation, string compType, Representation potentiometerRep, DragDropCDC dragDropCDC)
        {
            // This call must come first: it replaces partDataCDC with a fresh PotentiometerCDC, so
            // any value assigned before it would be lost.
            PotentiometerComponentBase(potentiometerId, flangeRepId, startLocation, compType, potentiometerRep);

            this.partDataCDC.ImageType = dragDropCDC.ImageType;
            this.partDataCDC.OffPicturePath = dragDropCDC.OffPicturePath;
            this.partDataCDC.OnPicturePath = dragDropCDC.OnPicturePath;
            // Both the off and the on picture library paths take the same LibraryPath from the
            // drag-drop data.
            this.partDataCDC.OffPictureLibPath = dragDropCDC.LibraryPath;
            this.partDataCDC.OnPictureLibPath = dragDropCDC.LibraryPath;
            this.partDataCDC.CurrentAppearanceStyle = dragDropCDC.CurrentAppearanceStyle;
            this.partDataCDC.Image = eImage.E_OFF_IMAGE;

            // Looks up the selected representation by the current part name and SelRepID. If it is
            // complex, the ON/OFF image IDs become its flange ID and both composite IDs become its
            // own ID, overriding what the base step set from flangeRepId and potentiometerRep.
            // Otherwise the base values stay.
            Representation repRef = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), (int)dragDropCDC.SelRepID);
            if (repRef is ComplexRepresentation)
            {
                this.partDataCDC.OFFImageID = (ushort)((ComplexRepresentation)repRef).FlangeRepresentation.Id;
                this.partDataCDC.ONImageID = (ushort)((ComplexRepresentation)repRef).FlangeRepresentation.Id;
                this.partDataCDC.CompositeOFFImageID = this.partDataCDC.CompositeONImageID = (ushort)((ComplexRepresentation)repRef).Id;
            }
            // Only the drag-drop path sets this flag; the other constructor leaves IsInitialized
            // as the new CDC had it.
            this.partDataCDC.IsInitialized = true;
        }

        public PotentiometerComponent(int potentiometerId, int flangeRepId, Point startLocation, string compType, Representation potentiometerRep)
        {
            PotentiometerComponentBase(potentiometerId, flangeRepId, startLocation, compType, potentiometerRep);
        }

        public void PotentiometerComponentBase(int potentiometerId, int flangeRepId, Point startLocation, string compType, Representation potentiometerRep)
        {
            ComponentType = compType;

            partDataCDC = new PotentiometerCDC();

            // IDs are narrowed to ushort, so they are expected to fit in 0–65535.
            this.partDataCDC.ONImageID = this.partDataCDC.OFFImageID = (ushort)flangeRepId;
            this.partDataCDC.CompositeOFFImageID = this.partDataCDC.CompositeONImageID = (ushort)potentiometerRep.Id;

            SetCommonProperties(potentiometerId);

            int left = 0, top = 0, right = 0, bottom = 0;

            this.partDataCDC.IsGroupComponent = true;
            this.partDataCDC.IsReshapeComponent = true;

            ((ComplexRepresentation)potentiometerRep).FlangeRepresentation.GetBoundingRect(out left, out top, out right, out bottom);
            // potentiometerRep must be a ComplexRepresentation, or the cast above throws. The
            // flange rectangle is relative, so it is shifted by startLocation. For example, start
            // (100,50) with left 2, top 3, right 42, bottom 23 gives StartPoint (102,53), EndPoint
            // (142,73), Width 40 and Height 20.
            StartPoint = new Point(startLocation.X + left, startLocation.Y + top);
            EndPoint = new Point(startLocation.X + right, startLocation.Y + bottom);
            this.Width = this.EndPoint.X - this.StartPoint.X;
            this.Height = this.EndPoint.Y - this.StartPoint.Y;

            // The CDC keeps its own copy of the same two corners.
            this.partDataCDC.ptStart = new Point(startLocation.X + left, startLocation.Y + top);
            this.partDataCDC.ptEnd = new Point(startLocation.X + right, startLocation.Y + bottom);
            // Initialize Colors
            this.partDataCDC.OffOrFlangeForeColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(potentiometerRep.FlangeColor.m_tplOffColor.m_ForeGround.ToString());
            // The background goes through the same text-to-RGB lookup as the foreground, and the
            // pattern ID is mapped to its pattern enum. Only the off triplet of FlangeColor is
            // read.
            this.partDataCDC.OffOrFlangeBackColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(potentiometerRep.FlangeColor.m_tplOffColor.m_BackGround.ToString());
            this.partDataCDC.OffOrFlangePattern = RepresentationManager.Default.GetPatternEnumFromPatternID(potentiometerRep.FlangeColor.m_tplOffColor.m_Pattern);
        }

        public PotentiometerComponent(PotentiometerComponent obj) : base(obj)
        {
            // This replaces whatever CDC the base copy left, so the source must hold a
            // PotentiometerCDC or the cast throws.
            partDataCDC = new PotentiometerCDC((PotentiometerCDC)obj.partDataCDC);
            this.FlangeID = obj.FlangeID;
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// create deep copy object
        /// </summary>
        public override object Clone()
        {
            return new PotentiometerComponent(this);
        }

        #endregion Methods
    }
}
