/*
 * Builds the data object for an alarm list display shape: a composite component whose
 * AlarmListDisplayCDC holds its geometry, ON/OFF image IDs, colours and picture settings. Each
 * constructor first creates a fresh CDC through InitializeCompositCDC,
 * InitializeCompositCDCforPartList or AlarmListDisplayComponentBase, and only then fills it,
 * because every later step writes through partDataCDC. The representation-based path places and
 * sizes the shape from the flange representation's bounding rectangle and converts the
 * representation's colour values. The drag-and-drop paths then copy picture paths and image IDs
 * from a DragDropCDC and mark the CDC initialized. Every representation fetched here goes through
 * the shared RepresentationManager.Default, after its current part name is set to the alarm list
 * display type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.TriggerConditionManager;

namespace WindOINV3.Data.DataObjects.ShapeComponents
{
    /// <summary>
    /// Marked for runtime serialization, so the flangeID field travels with the component.
    /// </summary>
    [Serializable]
    public class AlarmListDisplayComponent : CompositShapeComponent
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
        /// InitializeCompositCDC must run first, because it creates the CDC that
        /// SetDefaultRepresentation then fills; ComponentType and the common properties are set
        /// afterwards.
        /// </summary>
        public AlarmListDisplayComponent(int entityID, int childEntityID, string componentTypeParam, Point startLocation, Point endLocation)
        {
            InitializeCompositCDC(componentTypeParam, entityID, childEntityID, startLocation, endLocation);
            RepresentationManager.Default.SetDefaultRepresentation(partDataCDC as PartLabelCDC);
            ComponentType = componentTypeParam;
            SetCommonProperties(entityID);
        }


        /// <summary>
        /// Runs the representation-based build and then applies the drag-and-drop settings. The ON
        /// and OFF image IDs that the base step set from flangeRepId are overwritten with
        /// dragDropCDC.SelRepID, which wraps above 65535 in an unchecked context. Both picture
        /// library paths get the same LibraryPath, and IsInitialized is set only after every field
        /// is written.
        /// </summary>
        public AlarmListDisplayComponent(int alarmLogId, int flangeRepId, Point startLocation, string compType, Representation alarmLogRep, DragDropCDC dragDropCDC)
        {
            AlarmListDisplayComponentBase(alarmLogId, flangeRepId, startLocation, compType, alarmLogRep);
            (partDataCDC as PartImageCDC).ImageType = dragDropCDC.ImageType;
            (partDataCDC as ScreenEntityCDC).OffPicturePath = dragDropCDC.OffPicturePath;
            (partDataCDC as ScreenEntityCDC).OnPicturePath = dragDropCDC.OnPicturePath;
            (partDataCDC as ScreenEntityCDC).OffPictureLibPath = dragDropCDC.LibraryPath;
            (partDataCDC as ScreenEntityCDC).OnPictureLibPath = dragDropCDC.LibraryPath;
            (partDataCDC as ScreenEntityCDC).CurrentAppearanceStyle = dragDropCDC.CurrentAppearanceStyle;
            (partDataCDC as ScreenEntityCDC).Image = eImage.E_OFF_IMAGE;
            (partDataCDC as PartImageCDC).OFFImageID = (ushort)dragDropCDC.SelRepID;
            (partDataCDC as PartImageCDC).ONImageID = (ushort)dragDropCDC.SelRepID;
            partDataCDC.IsInitialized = true;
        }
        /// <summary>
        /// Same build without drag-and-drop data, so the image IDs stay at flangeRepId and
        /// IsInitialized is left unchanged.
        /// </summary>
        public AlarmListDisplayComponent(int alarmLogId, int flangeRepId, Point startLocation, string compType, Representation alarmLogRep)
        {
            AlarmListDisplayComponentBase(alarmLogId, flangeRepId, startLocation, compType, alarmLogRep);
        }

        /// <summary>
        /// Creates a new CDC and fills it from alarmLogRep. alarmLogRep must be a
        /// ComplexRepresentation, otherwise the as-cast yields null and the bounding-rectangle call
        /// throws. The OFF/flange colours and pattern come from FlangeColor's off entry, and the
        /// ON/switch ones from OffColor's off entry. Each colour is looked up from its text value
        /// and each pattern from its pattern ID.
        /// </summary>
        public void AlarmListDisplayComponentBase(int alarmLogId, int flangeRepId, Point startLocation, string compType, Representation alarmLogRep)
        {
            ComponentType = compType;
            partDataCDC = new AlarmListDisplayCDC();
            (partDataCDC as PartImageCDC).ONImageID = (partDataCDC as PartImageCDC).OFFImageID = (ushort)flangeRepId;

            partDataCDC.IsGroupComponent = true;
            SetCommonProperties(alarmLogId);
            int x = 0; int y = 0;
            int maxX = 0; int maxY = 0;
            (alarmLogRep as ComplexRepresentation).FlangeRepresentation.GetBoundingRect(out x, out y, out maxX, out maxY);
            // The bounding rectangle is offset by startLocation. For example, startLocation (100,
            // 50) and a rectangle from (0, 0) to (199, 99) give StartPoint (100, 50) and EndPoint
            // (299, 149). The CDC's ptStart and ptEnd get the same points.
            StartPoint = new Point(startLocation.X + x, startLocation.Y + y);
            EndPoint = new Point(startLocation.X + maxX, startLocation.Y + maxY);
            // Width and height are the plain coordinate differences, 199 and 99 in that example;
            // DataLogDisplayComponent adds 1 to each.
            Width = EndPoint.X - StartPoint.X;
            Height = EndPoint.Y - StartPoint.Y;
            (partDataCDC as ScreenEntityCDC).ptStart = new Point(startLocation.X + x, startLocation.Y + y);
            (partDataCDC as ScreenEntityCDC).ptEnd = new Point(startLocation.X + maxX, startLocation.Y + maxY);

            (partDataCDC as PartImageCDC).OffOrFlangeForeColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(alarmLogRep.FlangeColor.m_tplOffColor.m_ForeGround.ToString());
            (partDataCDC as PartImageCDC).OffOrFlangeBackColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(alarmLogRep.FlangeColor.m_tplOffColor.m_BackGround.ToString());
            (partDataCDC as PartImageCDC).OffOrFlangePattern = RepresentationManager.Default.GetPatternEnumFromPatternID(alarmLogRep.FlangeColor.m_tplOffColor.m_Pattern);
            (partDataCDC as PartImageCDC).OnOrSwitchForeColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(alarmLogRep.OffColor.m_tplOffColor.m_ForeGround.ToString());
            (partDataCDC as PartImageCDC).OnOrSwitchBackColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(alarmLogRep.OffColor.m_tplOffColor.m_BackGround.ToString());
            (partDataCDC as PartImageCDC).OnOrSwitchPattern = RepresentationManager.Default.GetPatternEnumFromPatternID(alarmLogRep.OffColor.m_tplOffColor.m_Pattern);
        }


        /// <summary>
        /// Drag-and-drop constructor for a part-list selection. Its body runs only if partDataCDC
        /// is still null after base construction; otherwise nothing is set here. Name is computed
        /// here and again in SetCommonProperties from the same PartName, which that method then
        /// overwrites with the name.
        /// </summary>
        public AlarmListDisplayComponent(int entityID, int childEntityID, string componentTypeParam, Point startLocation, DragDropCDC dragDropCDC)
        {
            if (partDataCDC == null)
            {
                this.InitializeCompositCDCforPartList(componentTypeParam, entityID, childEntityID, (int)dragDropCDC.SelRepID, startLocation);
                ComponentType = componentTypeParam;
                Name = partDataCDC.PartName + entityID.ToString();
                SetCommonProperties(entityID, dragDropCDC);
                partDataCDC.IsInitialized = true;
            }
        }

        /// <summary>
        /// Copy constructor used by Clone. After base(obj), partDataCDC is replaced by a new
        /// AlarmListDisplayCDC built from the source's CDC, so the copy does not hold the same CDC
        /// instance. obj.partDataCDC must be an AlarmListDisplayCDC, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public AlarmListDisplayComponent(AlarmListDisplayComponent obj)
            : base(obj)
        {
            partDataCDC = new AlarmListDisplayCDC((AlarmListDisplayCDC)obj.partDataCDC);
            this.FlangeID = obj.FlangeID;
        }

        /// <summary>
        /// Uses the same create, then apply-default, then set-properties order as the constructor
        /// that takes start and end points.
        /// </summary>
        public AlarmListDisplayComponent(int EntityId, string componentTypeParam)
        {
            InitializeCompositCDC(componentTypeParam, EntityId);
            RepresentationManager.Default.SetDefaultRepresentation(partDataCDC as PartLabelCDC);
            ComponentType = componentTypeParam;
            SetCommonProperties(EntityId);
        }

        /// <summary>
        /// Creates an empty CDC and sets the shared manager's current part name. It then reads the
        /// default representation for region 4 and keeps that representation's flange id in
        /// FlangeID. The default must be a ComplexRepresentation, or the null from the as-cast
        /// throws.
        /// </summary>
        public void InitializeCompositCDC(string componentTypeParam, int entityID, int childEntityID, Point startLocation, Point endLocation)
        {
            partDataCDC = new AlarmListDisplayCDC();
            RepresentationManager.Default.SetPartCurrentName(eEntityType.E_ALARMLISTDISPLAY);
            int defRegion = 4;
            Representation defaultRep = RepresentationManager.Default.GetDefaultRepresentation(defRegion);
            this.FlangeID = (defaultRep as ComplexRepresentation).FlangeRepresentation.Id;
        }

        /// <summary>
        /// Private overload with the same steps, called by the entity-id constructor.
        /// </summary>
        private void InitializeCompositCDC(string componentTypeParam, int EntityId)
        {

            partDataCDC = new AlarmListDisplayCDC();
            RepresentationManager.Default.SetPartCurrentName(eEntityType.E_ALARMLISTDISPLAY);
            int defRegion = 4;
            Representation defaultRep = RepresentationManager.Default.GetDefaultRepresentation(defRegion);
            this.FlangeID = (defaultRep as ComplexRepresentation).FlangeRepresentation.Id;
        }

        /// <summary>
        /// Creates the CDC and sets the current part name, then fetches the representation for
        /// SelRepID under that name; FlangeID is not set on this path.
        /// </summary>
        public void InitializeCompositCDCforPartList(string componentTypeParam, int entityID, int childEntityID, int SelRepID, Point startLocation)
        {
            partDataCDC = new AlarmListDisplayCDC();
            RepresentationManager.Default.SetPartCurrentName(eEntityType.E_ALARMLISTDISPLAY);
            Representation defRep = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), SelRepID);
        } 
        /// <summary>
        /// Name is PartName followed by the entity id: PartName "Alarm" and id 12 give "Alarm12".
        /// Because the result is written back into PartName, each further call appends the id
        /// again. CurrentAppearanceStyle is copied from dragDropCDC and then set to 1, so it always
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
        /// Performs the same part-name-then-region-4 lookup as InitializeCompositCDC, but leaves
        /// the CDC and FlangeID untouched.
        /// </summary>
        public Representation GetDefaultRepresentation()
        {
            RepresentationManager.Default.SetPartCurrentName(eEntityType.E_ALARMLISTDISPLAY);
            int defRegion = 4;
           return RepresentationManager.Default.GetDefaultRepresentation(defRegion);
        }

        /// <summary>
        /// Pushes the alarm CDC's settings onto each sub-component; an empty list changes nothing.
        /// Both the ON/switch and the OFF/flange colours and patterns take AlarmCDC's ON/switch
        /// values. Label colour, font index and text style are copied as they are. Each item must
        /// be a PartObjectComponent, or the foreach cast throws. Each sub-component CDC must also
        /// be a KeyButtonCDC, since the as-cast result is written without a null check.
        /// </summary>
        public void SetDialogControlCDCValuesToCompList(List<WindOINV3.Common.IComponent> subComponentsList,PartLabelCDC AlarmCDC)
        {
            foreach (PartObjectComponent dataComponent in subComponentsList)
            {
             
                (dataComponent.partDataCDC as PartImageCDC).OnOrSwitchForeColor = (AlarmCDC as PartImageCDC).OnOrSwitchForeColor;
                (dataComponent.partDataCDC as PartImageCDC).OnOrSwitchBackColor = (AlarmCDC as PartImageCDC).OnOrSwitchBackColor;
                (dataComponent.partDataCDC as PartImageCDC).OnOrSwitchPattern = (AlarmCDC as PartImageCDC).OnOrSwitchPattern;
                (dataComponent.partDataCDC as PartImageCDC).OffOrFlangeForeColor = (AlarmCDC as PartImageCDC).OnOrSwitchForeColor;
                (dataComponent.partDataCDC as PartImageCDC).OffOrFlangeBackColor = (AlarmCDC as PartImageCDC).OnOrSwitchBackColor;
                (dataComponent.partDataCDC as PartImageCDC).OffOrFlangePattern = (AlarmCDC as PartImageCDC).OnOrSwitchPattern;
                (dataComponent.partDataCDC as PartLabelCDC).OFFLabelColor = AlarmCDC.OFFLabelColor;
                (dataComponent.partDataCDC as PartLabelCDC).FontIndex = AlarmCDC.FontIndex;
                (dataComponent.partDataCDC as KeyButtonCDC).KeyButtonLanguageType = GetKBLanguageTypeForKeyButton(AlarmCDC.FontIndex);
                (dataComponent.partDataCDC as PartLabelCDC).TextStyle = AlarmCDC.TextStyle;
            }
        }
        /// <summary>
        /// Maps a font index to a key button language type: 0 gives 2, 1 gives 1, 5 gives 6, 6
        /// gives 7 and 7 gives 8. Any other index, such as 3, returns 0.
        /// </summary>
        public byte GetKBLanguageTypeForKeyButton(int fntIndex)
        {
            byte kbLangType = 0;
            switch (fntIndex)
            {
                case 0:
                    kbLangType = 2;
                    break;
                case 1:
                    kbLangType = 1;
                    break;
                case 5:
                    kbLangType = 6;
                    break;
                case 6:
                    kbLangType = 7;
                    break;
                case 7:
                    kbLangType = 8;
                    break;
                default:
                    break;

            }
            return kbLangType;
        }
        /// <summary>
        /// Goes through the copy constructor, so the clone gets its own CDC object and the same
        /// FlangeID.
        /// </summary>
        public override object Clone()
        {
            return new AlarmListDisplayComponent(this);
        }
    }    
}
