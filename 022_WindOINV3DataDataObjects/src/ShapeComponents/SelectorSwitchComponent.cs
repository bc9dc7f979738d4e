/*
 * Builds a selector-switch part from a complex representation. Its bounds are the flange bounding
 * rectangle offset by the drop location. Its colours come from the flange off triplet, plus a knob
 * colour from the representation's knob triplet. SelectorSwitchComponentBase must run first in
 * both building constructors, since it creates the SelectorSwitchCDC the rest writes into. The
 * drag-drop constructor then takes the picture paths and style, and it sets the ON/OFF image IDs
 * straight from the selected representation ID, with no lookup. The copy constructor and Clone
 * rebuild the CDC from the source's CDC.
 */
using System;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;

namespace WindOINV3.Data.DataObjects.ShapeComponents
{
    /// <summary>
    /// SelectorSwitch Component
    /// </summary>
    [Serializable]
    public class SelectorSwitchComponent : PartObjectComponent
    {
        #region Members

        /// <summary>
        /// FlangeID
        /// </summary>
        private int flangeID;

        #endregion Members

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

        #region Constructor

        public SelectorSwitchComponent(int selectorSwitchId, int flangeRepId, Point startLocation, string compType, Representation selectorSwitchRep)
        {
            SelectorSwitchComponentBase(selectorSwitchId, flangeRepId, startLocation, compType, selectorSwitchRep);
        }

        public SelectorSwitchComponent(int selectorSwitchId, int flangeRepId, Point startLocation, string compType, Representation selectorSwitchRep, DragDropCDC dragDropCDC)
        {
            // Must precede the assignments below, because it replaces partDataCDC with a new
            // SelectorSwitchCDC.
            SelectorSwitchComponentBase(selectorSwitchId, flangeRepId, startLocation, compType, selectorSwitchRep);

            this.partDataCDC.ImageType = dragDropCDC.ImageType;
            this.partDataCDC.OffPicturePath = dragDropCDC.OffPicturePath;
            this.partDataCDC.OnPicturePath = dragDropCDC.OnPicturePath;
            this.partDataCDC.OffPictureLibPath = dragDropCDC.LibraryPath;
            this.partDataCDC.OnPictureLibPath = dragDropCDC.LibraryPath;
            this.partDataCDC.CurrentAppearanceStyle = dragDropCDC.CurrentAppearanceStyle;
            this.partDataCDC.Image = eImage.E_OFF_IMAGE;

            // The selected representation ID overrides the flangeRepId that the base step stored;
            // unlike the potentiometer, the composite IDs are left unset.
            this.partDataCDC.OFFImageID = (ushort)dragDropCDC.SelRepID;
            this.partDataCDC.ONImageID = (ushort)dragDropCDC.SelRepID;
            this.partDataCDC.IsInitialized = true;
        }

        public void SelectorSwitchComponentBase(int selectorSwitchId, int flangeRepId, Point startLocation, string compType, Representation selectorSwitchRep)
        {
            ComponentType = compType;

            partDataCDC = new SelectorSwitchCDC();

            // Here ON and OFF share the flange ID; the drag-drop path may override them later.
            this.partDataCDC.ONImageID = this.partDataCDC.OFFImageID = (ushort)flangeRepId;

            SetCommonProperties(selectorSwitchId);

            int left = 0, top = 0, right = 0, bottom = 0;

            this.partDataCDC.IsGroupComponent = true;
            this.partDataCDC.IsReshapeComponent = true;

            ((ComplexRepresentation)selectorSwitchRep).FlangeRepresentation.GetBoundingRect(out left, out top, out right, out bottom);
            // selectorSwitchRep must be a ComplexRepresentation for the cast above. The
            // component's corners are the flange rectangle shifted by startLocation, and Width and
            // Height are their differences.
            StartPoint = new Point(startLocation.X + left, startLocation.Y + top);
            EndPoint = new Point(startLocation.X + right, startLocation.Y + bottom);
            this.Width = this.EndPoint.X - this.StartPoint.X;
            this.Height = this.EndPoint.Y - this.StartPoint.Y;

            this.partDataCDC.ptStart = new Point(startLocation.X + left, startLocation.Y + top);
            this.partDataCDC.ptEnd = new Point(startLocation.X + right, startLocation.Y + bottom);
            // Initialize Colors
            this.partDataCDC.OffOrFlangeForeColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(selectorSwitchRep.FlangeColor.m_tplOffColor.m_ForeGround.ToString());
            this.partDataCDC.OffOrFlangeBackColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(selectorSwitchRep.FlangeColor.m_tplOffColor.m_BackGround.ToString());
            this.partDataCDC.OffOrFlangePattern = RepresentationManager.Default.GetPatternEnumFromPatternID(selectorSwitchRep.FlangeColor.m_tplOffColor.m_Pattern);
            // Only the knob triplet's background is read; it becomes the knob colour through the
            // same text-to-RGB lookup.
            this.partDataCDC.KnobColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(selectorSwitchRep.KnobColorTriplet.m_BackGround.ToString());
        }

        public SelectorSwitchComponent(SelectorSwitchComponent obj) : base(obj)
        {
            // The source must hold a SelectorSwitchCDC, or the cast throws.
            partDataCDC = new SelectorSwitchCDC((SelectorSwitchCDC)obj.partDataCDC);
            this.FlangeID = obj.FlangeID;
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// create deep copy object
        /// </summary>
        public override object Clone()
        {
            return new SelectorSwitchComponent(this);
        }

        #endregion Methods
    }
}
