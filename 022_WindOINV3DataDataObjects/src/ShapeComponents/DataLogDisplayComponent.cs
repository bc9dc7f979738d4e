/*
 * Builds the data object for a data log display shape with the same steps as the alarm list
 * display: a DataLogDisplayCDC is created first, and every later step writes through partDataCDC.
 * DataLogDisplayComponentBase places and sizes the shape from the flange representation's bounding
 * rectangle, counting both edges, and converts the representation's colours. The drag-and-drop
 * constructor then overrides the picture settings and image IDs and marks the CDC initialized. The
 * InitializeCompositCDC overloads set the shared RepresentationManager.Default's current part name
 * to the data log display type before fetching a representation.
 */
using System;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;

namespace WindOINV3.Data.DataObjects.ShapeComponents
{
    [Serializable]
    public class DataLogDisplayComponent : CompositShapeComponent
    {
        /// <summary>
        /// Holds the flange representation id that InitializeCompositCDC reads from the default
        /// representation; the copy constructor carries it over to clones.
        /// </summary>
        int flangeID;
        public int FlangeID
        {
            get { return flangeID; }
            set { flangeID = value; }
        }
        /// <summary>
        /// Runs the representation-based build, then replaces the ON and OFF image IDs with
        /// dragDropCDC.SelRepID, which wraps above 65535 in an unchecked context. Unlike the alarm
        /// list version, no picture library paths are copied. IsInitialized is set only after every
        /// field is written.
        /// </summary>
        public DataLogDisplayComponent(int alarmLogId, int flangeRepId, Point startLocation, string compType, Representation alarmLogRep, DragDropCDC dragDropCDC)
        {
            DataLogDisplayComponentBase(alarmLogId, flangeRepId, startLocation, compType, alarmLogRep);
            (partDataCDC as PartImageCDC).ImageType = dragDropCDC.ImageType;
            (partDataCDC as ScreenEntityCDC).OffPicturePath = dragDropCDC.OffPicturePath;
            (partDataCDC as ScreenEntityCDC).OnPicturePath = dragDropCDC.OnPicturePath;
            (partDataCDC as ScreenEntityCDC).CurrentAppearanceStyle = dragDropCDC.CurrentAppearanceStyle;
            (partDataCDC as ScreenEntityCDC).Image = eImage.E_OFF_IMAGE;
            (partDataCDC as PartImageCDC).OFFImageID = (ushort)dragDropCDC.SelRepID;
            (partDataCDC as PartImageCDC).ONImageID = (ushort)dragDropCDC.SelRepID;
            partDataCDC.IsInitialized = true;
        }
        /// <summary>
        /// Same build without drag-and-drop data, so both image IDs stay at flangeRepId and
        /// IsInitialized is left unchanged.
        /// </summary>
        public DataLogDisplayComponent(int dataLogId, int flangeRepId, Point startLocation, string compType, Representation dataLogRep)
        {
            DataLogDisplayComponentBase(dataLogId, flangeRepId, startLocation, compType, dataLogRep);
        }

        /// <summary>
        /// dataLogRep must be a ComplexRepresentation, or the null from the as-cast throws at the
        /// bounding-rectangle call. The OFF/flange colours come from FlangeColor's off entry and
        /// the ON/switch colours from OffColor's off entry. Each is looked up from its text colour
        /// value and pattern ID.
        /// </summary>
        public void DataLogDisplayComponentBase(int dataLogId, int flangeRepId, Point startLocation, string compType, Representation dataLogRep)
        {
            ComponentType = compType;
            partDataCDC = new DataLogDisplayCDC();
            (partDataCDC as PartImageCDC).ONImageID = (partDataCDC as PartImageCDC).OFFImageID = (ushort)flangeRepId;
            partDataCDC.IsGroupComponent = true;
            SetCommonProperties(dataLogId);
            int x = 0; int y = 0;
            int maxX = 0; int maxY = 0;
            (dataLogRep as ComplexRepresentation).FlangeRepresentation.GetBoundingRect(out x, out y, out maxX, out maxY);
            // The bounding rectangle is offset by startLocation. For example, startLocation (100,
            // 50) and a rectangle from (0, 0) to (199, 99) give StartPoint (100, 50) and EndPoint
            // (299, 149).
            StartPoint = new Point(startLocation.X + x, startLocation.Y + y);
            EndPoint = new Point(startLocation.X + maxX, startLocation.Y + maxY);
            // Adding 1 makes the size one larger than the coordinate difference. With the example
            // above, Width is 200 and Height 100, where AlarmListDisplayComponent gives 199 and
            // 99.
            Width = EndPoint.X - StartPoint.X + 1;
            Height = EndPoint.Y - StartPoint.Y + 1;
            (partDataCDC as ScreenEntityCDC).ptStart = new Point(startLocation.X + x, startLocation.Y + y);
            (partDataCDC as ScreenEntityCDC).ptEnd = new Point(startLocation.X + maxX, startLocation.Y + maxY);

            (partDataCDC as PartImageCDC).OffOrFlangeForeColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(dataLogRep.FlangeColor.m_tplOffColor.m_ForeGround.ToString());
            (partDataCDC as PartImageCDC).OffOrFlangeBackColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(dataLogRep.FlangeColor.m_tplOffColor.m_BackGround.ToString());
            (partDataCDC as PartImageCDC).OffOrFlangePattern = RepresentationManager.Default.GetPatternEnumFromPatternID(dataLogRep.FlangeColor.m_tplOffColor.m_Pattern);
            (partDataCDC as PartImageCDC).OnOrSwitchForeColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(dataLogRep.OffColor.m_tplOffColor.m_ForeGround.ToString());
            (partDataCDC as PartImageCDC).OnOrSwitchBackColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(dataLogRep.OffColor.m_tplOffColor.m_BackGround.ToString());
            (partDataCDC as PartImageCDC).OnOrSwitchPattern = RepresentationManager.Default.GetPatternEnumFromPatternID(dataLogRep.OffColor.m_tplOffColor.m_Pattern);
        }


        /// <summary>
        /// Copy constructor used by Clone. It replaces partDataCDC with a new DataLogDisplayCDC
        /// built from the source's CDC, so the two objects do not share one CDC instance. The
        /// source CDC must be a DataLogDisplayCDC, or the cast throws.
        /// </summary>
        public DataLogDisplayComponent(DataLogDisplayComponent obj)
            : base(obj)
        {
            partDataCDC = new DataLogDisplayCDC((DataLogDisplayCDC)obj.partDataCDC);
            this.FlangeID = obj.FlangeID;
        }

        /// <summary>
        /// Creates the CDC and sets the current part name, then fetches the representation for
        /// SelRepID; FlangeID is not set on this path.
        /// </summary>
        public void InitializeCompositCDC(string componentTypeParam, int entityID, int childEntityID, int SelRepID, Point startLocation)
        {
            partDataCDC = new DataLogDisplayCDC();
            RepresentationManager.Default.SetPartCurrentName(eEntityType.E_DATALOGDISPLAY);
            Representation defRep = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), SelRepID);
        }

        /// <summary>
        /// The CDC must exist before SetDefaultRepresentation fills it, so InitializeCompositCDC
        /// runs first.
        /// </summary>
        public DataLogDisplayComponent(int EntityId, string componentTypeParam)
        {
            InitializeCompositCDC(componentTypeParam, EntityId);
            RepresentationManager.Default.SetDefaultRepresentation(partDataCDC as PartLabelCDC);
            ComponentType = componentTypeParam;
            SetCommonProperties(EntityId);
        }

        /// <summary>
        /// Reads the default representation for region 4 after setting the part name and stores its
        /// flange id; a default that is not a ComplexRepresentation makes the as-cast null and
        /// throws.
        /// </summary>
        public void InitializeCompositCDC(string componentTypeParam, int entityID, int childEntityID, Point startLocation, Point endLocation)
        {
            partDataCDC = new DataLogDisplayCDC();
            RepresentationManager.Default.SetPartCurrentName(eEntityType.E_DATALOGDISPLAY);
            int defRegion = 4;
            Representation defaultRep = RepresentationManager.Default.GetDefaultRepresentation(defRegion);
            this.FlangeID = (defaultRep as ComplexRepresentation).FlangeRepresentation.Id;
        }

        /// <summary>
        /// Private overload with the same steps, called by the entity-id constructor.
        /// </summary>
        private void InitializeCompositCDC(string componentTypeParam, int EntityId)
        {

            partDataCDC = new DataLogDisplayCDC();
            RepresentationManager.Default.SetPartCurrentName(eEntityType.E_DATALOGDISPLAY);
            int defRegion = 4;
            Representation defaultRep = RepresentationManager.Default.GetDefaultRepresentation(defRegion);
            this.FlangeID = (defaultRep as ComplexRepresentation).FlangeRepresentation.Id;
        } 
        /// <summary>
        /// Name is PartName plus the entity id and is stored back into PartName, so repeated calls
        /// keep appending the id. CurrentAppearanceStyle is copied and then set to 1, so it always
        /// ends as 1.
        /// </summary>
        protected void SetCommonProperties(int entityID, DragDropCDC dragDropCDC)
        {
            EntityID = entityID;
            Name = partDataCDC.PartName + entityID.ToString();
            partDataCDC.PartName = Name;
            (partDataCDC as PartImageCDC).ImageType = dragDropCDC.ImageType;
            (partDataCDC as ScreenEntityCDC).OffPicturePath = dragDropCDC.OffPicturePath;
            (partDataCDC as ScreenEntityCDC).OnPicturePath = dragDropCDC.OnPicturePath;
            (partDataCDC as ScreenEntityCDC).CurrentAppearanceStyle = dragDropCDC.CurrentAppearanceStyle;
            (partDataCDC as ScreenEntityCDC).Image = eImage.E_OFF_IMAGE;
            (partDataCDC as PartImageCDC).OFFImageID = (ushort)dragDropCDC.SelRepID;
            (partDataCDC as PartImageCDC).ONImageID = (ushort)dragDropCDC.SelRepID;
            (partDataCDC as ScreenEntityCDC).CurrentAppearanceStyle = 1;
        } 


        /// <summary>
        /// Goes through the copy constructor, so the clone gets its own CDC object and the same
        /// FlangeID.
        /// </summary>
        public override object Clone()
        {
            return new DataLogDisplayComponent(this);
        }

    }
}
