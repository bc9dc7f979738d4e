/*
 * Builds and copies the data object for an alarm log display part, a composite shape whose
 * appearance lives in an AlarmLogDisplayCDC held in partDataCDC. Each constructor first creates
 * that CDC, through InitializeCompositCDC, InitializeCompositCDCforPartList or
 * AlarmLogDisplayComponentBase, and then fills in name, entity ID and appearance. That order
 * matters, because SetCommonProperties reads partDataCDC.PartName. The default outline
 * representation supplies FlangeID. A Representation, when one is passed in, supplies the bounds
 * and the flange and off colours. SetDialogControlCDCValuesToCompList pushes one label CDC's
 * colours and font onto every sub component.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;
using static WindOINV3.RepManager.RepresentationManager;

namespace WindOINV3.Data.DataObjects.ShapeComponents
{

    [Serializable]
    public class AlarmLogDisplayComponent : CompositShapeComponent
    {
        /// <summary>
        /// Id of the flange representation of the default outline representation, set by
        /// InitializeCompositCDC and carried over by the copy constructor.
        /// </summary>
        int flangeID;
        public int FlangeID
        {
            get { return flangeID; }
            set { flangeID = value; }
        }

        /// <summary>
        /// Creates the CDC and FlangeID, applies the default label representation to the CDC, then
        /// derives Name from the CDC's part name plus entityID.
        /// </summary>
        public AlarmLogDisplayComponent(int entityID, int childEntityID, string componentTypeParam, Point startLocation, Point endLocation)
        {
            InitializeCompositCDC(componentTypeParam, entityID, childEntityID, startLocation, endLocation);
            Default.SetDefaultRepresentation((PartLabelCDC)partDataCDC);
            ComponentType = componentTypeParam;
            SetCommonProperties(entityID);
        }
        /// <summary>
        /// After the shared setup, takes image type, picture paths and appearance from the
        /// drag-drop data; the ON and OFF image IDs set here replace the flangeRepId written by
        /// AlarmLogDisplayComponentBase.
        /// </summary>
        public AlarmLogDisplayComponent(int alarmLogId, int flangeRepId, Point startLocation, string compType, Representation alarmLogRep, DragDropCDC dragDropCDC)
        {
            AlarmLogDisplayComponentBase(alarmLogId, flangeRepId, startLocation, compType, alarmLogRep);

            ((PartImageCDC)partDataCDC).ImageType = dragDropCDC.ImageType;
            partDataCDC.OffPicturePath = dragDropCDC.OffPicturePath;
            partDataCDC.OnPicturePath = dragDropCDC.OnPicturePath;
            partDataCDC.CurrentAppearanceStyle = dragDropCDC.CurrentAppearanceStyle;
            partDataCDC.Image = eImage.E_OFF_IMAGE;
            ((PartImageCDC)partDataCDC).OFFImageID = (ushort)dragDropCDC.SelRepID;
            ((PartImageCDC)partDataCDC).ONImageID = (ushort)dragDropCDC.SelRepID;
            // Marks the CDC as fully set up only after every field above has been copied.
            partDataCDC.IsInitialized = true;
        }

        public AlarmLogDisplayComponent(int alarmLogId, int flangeRepId, Point startLocation, string compType, Representation alarmLogRep)
        {
            AlarmLogDisplayComponentBase(alarmLogId, flangeRepId, startLocation, compType, alarmLogRep);
        }

        /// <summary>
        /// Places the flange representation's bounding rectangle relative to startLocation, with
        /// inclusive size: startLocation (100,50) and rectangle x=0, y=0, r=199, b=99 give
        /// StartPoint (100,50), EndPoint (299,149), Width 200 and Height 100. alarmLogRep must be a
        /// ComplexRepresentation, or the cast throws InvalidCastException.
        /// </summary>
        public void AlarmLogDisplayComponentBase(int alarmLogId, int flangeRepId, Point startLocation, string compType, Representation alarmLogRep)
        {
            ComponentType = compType;
            // A fresh CDC replaces any earlier one, so every field below is written onto new data.
            partDataCDC = new AlarmLogDisplayCDC();
            ((PartImageCDC)partDataCDC).ONImageID = ((PartImageCDC)partDataCDC).OFFImageID = (ushort)flangeRepId;
            partDataCDC.IsGroupComponent = true;
            SetCommonProperties(alarmLogId);

            int x = 0, y = 0, r = 0, b = 0;
            ((ComplexRepresentation)alarmLogRep).FlangeRepresentation.GetBoundingRect(out x, out y, out r, out b);

            StartPoint = new Point(startLocation.X + x, startLocation.Y + y);
            EndPoint = new Point(startLocation.X + r, startLocation.Y + b);

            Width = EndPoint.X - StartPoint.X + 1;
            Height = EndPoint.Y - StartPoint.Y + 1;

            ((ScreenEntityCDC)partDataCDC).ptStart = new Point(startLocation.X + x, startLocation.Y + y);
            ((ScreenEntityCDC)partDataCDC).ptEnd = new Point(startLocation.X + r, startLocation.Y + b);

            // The flange colours come from FlangeColor's off tuple, and the on/switch colours come
            // from OffColor's off tuple; both colour values are turned into RGB through their text
            // form.
            partDataCDC.OffOrFlangeForeColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(alarmLogRep.FlangeColor.m_tplOffColor.m_ForeGround.ToString());
            partDataCDC.OffOrFlangeBackColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(alarmLogRep.FlangeColor.m_tplOffColor.m_BackGround.ToString());
            partDataCDC.OffOrFlangePattern = Default.GetPatternEnumFromPatternID(alarmLogRep.FlangeColor.m_tplOffColor.m_Pattern);
            partDataCDC.OnOrSwitchForeColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(alarmLogRep.OffColor.m_tplOffColor.m_ForeGround.ToString());
            partDataCDC.OnOrSwitchBackColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(alarmLogRep.OffColor.m_tplOffColor.m_BackGround.ToString());
            partDataCDC.OnOrSwitchPattern = Default.GetPatternEnumFromPatternID(alarmLogRep.OffColor.m_tplOffColor.m_Pattern);
        }

        /// <summary>
        /// Builds the part only while partDataCDC is still null, so a CDC that already exists is
        /// left untouched.
        /// </summary>
        public AlarmLogDisplayComponent(int entityID, int childEntityID, string componentTypeParam, Point startLocation, DragDropCDC dragDropCDC)
        {
            if (partDataCDC == null)
            {
                InitializeCompositCDCforPartList(componentTypeParam, entityID, childEntityID, (int)dragDropCDC.SelRepID, startLocation);
                ComponentType = componentTypeParam;
                // SetCommonProperties recomputes this same Name and also writes it back to
                // PartName.
                Name = partDataCDC.PartName + entityID;
                SetCommonProperties(entityID, dragDropCDC);
                partDataCDC.IsInitialized = true;
            }
        }

        /// <summary>
        /// base(obj) already deep-clones the sub components; the CDC is copied as well, so the
        /// clone does not share appearance data with obj, whose CDC must be an AlarmLogDisplayCDC.
        /// </summary>
        public AlarmLogDisplayComponent(AlarmLogDisplayComponent obj) : base(obj)
        {
            partDataCDC = new AlarmLogDisplayCDC((AlarmLogDisplayCDC)obj.partDataCDC);
            FlangeID = obj.FlangeID;
        }

        /// <summary>
        /// Same sequence as the first constructor, without locations or a child entity.
        /// </summary>
        public AlarmLogDisplayComponent(int EntityId, string componentTypeParam)
        {
            InitializeCompositCDC(componentTypeParam, EntityId);
            Default.SetDefaultRepresentation((PartLabelCDC)partDataCDC);
            ComponentType = componentTypeParam;
            SetCommonProperties(EntityId);
        }

        public void InitializeCompositCDC(string componentTypeParam, int entityID, int childEntityID, Point startLocation, Point endLocation)
        {
            // The ALARMLOG_OUTLINE default representation must be a ComplexRepresentation; its
            // flange representation's Id becomes FlangeID.
            partDataCDC = new AlarmLogDisplayCDC();
            Default.SetPartCurrentName(eEntityType.E_ALARMLOGDISPLAY);
            int SelRepID = (int)eAlarmLogSubTypeID.ALARMLOG_OUTLINE;
            Representation rep = Default.GetDefaultRepresentation(SelRepID);
            FlangeID = ((ComplexRepresentation)rep).FlangeRepresentation.Id;
        }
        private void InitializeCompositCDC(string componentTypeParam, int EntityId)
        {
            partDataCDC = new AlarmLogDisplayCDC();
            Default.SetPartCurrentName(eEntityType.E_ALARMLOGDISPLAY);
            int SelRepID = (int)eAlarmLogSubTypeID.ALARMLOG_OUTLINE;
            Representation rep = Default.GetDefaultRepresentation(SelRepID);
            FlangeID = ((ComplexRepresentation)rep).FlangeRepresentation.Id;
        }

        public void InitializeCompositCDCforPartList(string componentTypeParam, int entityID, int childEntityID, int SelRepID, Point startLocation)
        {
            // Sets the current part name to the alarm log display type before the representation
            // lookup.
            partDataCDC = new AlarmLogDisplayCDC();
            Default.SetPartCurrentName(eEntityType.E_ALARMLOGDISPLAY);
            Default.RepPartsMap.GetParticularRepresentation(Default.GetPartCurrentName(), SelRepID);
        }
        /// <summary>
        /// Like the base overload, it names the part as PartName plus entityID, then copies image
        /// settings from the drag-drop data.
        /// </summary>
        protected void SetCommonProperties(int entityID, DragDropCDC dragDropCDC)
        {
            EntityID = entityID;
            Name = partDataCDC.PartName + entityID;
            partDataCDC.PartName = Name;
            ((PartImageCDC)partDataCDC).ImageType = dragDropCDC.ImageType;
            partDataCDC.OffPicturePath = dragDropCDC.OffPicturePath;
            partDataCDC.OnPicturePath = dragDropCDC.OnPicturePath;
            partDataCDC.CurrentAppearanceStyle = dragDropCDC.CurrentAppearanceStyle;
            partDataCDC.Image = eImage.E_OFF_IMAGE;
            ((PartImageCDC)partDataCDC).OFFImageID = (ushort)dragDropCDC.SelRepID;
            ((PartImageCDC)partDataCDC).ONImageID = (ushort)dragDropCDC.SelRepID;
            // This later assignment leaves CurrentAppearanceStyle at 1, whatever dragDropCDC held.
            partDataCDC.CurrentAppearanceStyle = 1;
        }

        /// <summary>
        /// Sets the current part name before the lookup, just as the initializers do, and returns
        /// the outline default representation.
        /// </summary>
        public Representation GetDefaultRepresentation()
        {
            Default.SetPartCurrentName(eEntityType.E_ALARMLOGDISPLAY);
            int SelRepID = (int)eAlarmLogSubTypeID.ALARMLOG_OUTLINE;
            return Default.GetDefaultRepresentation(SelRepID);
        }
        /// <summary>
        /// Every item must be a PartObjectComponent whose CDC is both a PartLabelCDC and a
        /// KeyButtonCDC, or a cast throws. The off/flange fields also receive AlarmCDC's on/switch
        /// colours, so both states look alike.
        /// </summary>
        public void SetDialogControlCDCValuesToCompList(List<IComponent> subComponentsList, PartLabelCDC AlarmCDC)
        {
            foreach (PartObjectComponent p in subComponentsList)
            {
                p.partDataCDC.OnOrSwitchForeColor = AlarmCDC.OnOrSwitchForeColor;
                p.partDataCDC.OnOrSwitchBackColor = AlarmCDC.OnOrSwitchBackColor;
                p.partDataCDC.OnOrSwitchPattern = AlarmCDC.OnOrSwitchPattern;
                p.partDataCDC.OffOrFlangeForeColor = AlarmCDC.OnOrSwitchForeColor;
                p.partDataCDC.OffOrFlangeBackColor = AlarmCDC.OnOrSwitchBackColor;
                p.partDataCDC.OffOrFlangePattern = AlarmCDC.OnOrSwitchPattern;
                ((PartLabelCDC)p.partDataCDC).OFFLabelColor = AlarmCDC.OFFLabelColor;
                p.partDataCDC.FontIndex = AlarmCDC.FontIndex;
                ((KeyButtonCDC)(object)p.partDataCDC).KeyButtonLanguageType = GetKBLanguageTypeForKeyButton(AlarmCDC.FontIndex);
                ((PartLabelCDC)p.partDataCDC).TextStyle = AlarmCDC.TextStyle;
            }
        }
        /// <summary>
        /// Font indices 0, 1, 5, 6 and 7 map to a language type; any other index, negative ones
        /// included, returns 0.
        /// </summary>
        public byte GetKBLanguageTypeForKeyButton(int fntIndex)
        {
            byte kbLngType = 0;
            switch (fntIndex)
            {
                case 0://1A
                    kbLngType = (byte)KeyButtonLanguageType.European;
                    break;
                case 1:
                    kbLngType = (byte)KeyButtonLanguageType.Japanese;
                    break;
                case 5:
                    kbLngType = (byte)KeyButtonLanguageType.Centraleuropean;
                    break;
                case 6:
                    kbLngType = (byte)KeyButtonLanguageType.Baltic;
                    break;
                case 7:
                    kbLngType = (byte)KeyButtonLanguageType.Cyrillic;
                    break;
                default:
                    break;
            }
            return kbLngType;
        }

        /// <summary>
        /// Deep copy through the copy constructor, which also copies the CDC and the sub
        /// components.
        /// </summary>
        public override Object Clone()
        {
            return new AlarmLogDisplayComponent(this);
        }
    }
}
