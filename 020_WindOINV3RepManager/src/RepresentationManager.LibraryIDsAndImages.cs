/*
 * Keeps part image IDs valid and looks up representations, image lists and drawing rectangles for
 * the view browser, property pages and screens. Most public methods first set the shared
 * m_CurrentPartName from an entity type, with or without a model, and then use it as the key into
 * partsMap or partsMapForPicture, so a lookup reads whichever name the most recent setter call
 * left behind. The Check…LibraryID methods each test a stored OFF image ID against the map entry
 * named after an INI file and write a fixed fallback ID when it is absent.
 * SetupRepresentationForCommonViewPropertyPage caches a copied representation in
 * m_CurrentRepOnCommonViewPropertyPage, and the property-page draw methods then render that cached
 * copy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.CDC;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CDC.DataDisplayCDC;
using System.IO;

namespace WindOINV3.RepManager
{
    public partial class RepresentationManager
    {
        #region Miscellaneous
        /// <summary>
        /// Checks two objects, the message display and the message switching display, one after the
        /// other; each gets the same fixed fallback OFF ID only when its own ID is missing from the
        /// map.
        /// </summary>
        private void CheckMessageDisplayLibraryID(DefaultPropertiesContainerCDC containerCDC, string iniFileName)
        {
            // The ushort OFFImageID widens to int so it can be passed to IsLibraryIDinMap.
            int id = ((MessageDisplayCDC)(containerCDC.MessageDisplayCDC)).OFFImageID;
            if (!IsLibraryIDinMap(iniFileName, id))
            {
                ((MessageDisplayCDC)(containerCDC.MessageDisplayCDC)).OFFImageID = (ushort)1708;
            }

            id = ((MessageSwitchingDisplayCDC)(containerCDC.MessageSwitchingDisplayCDC)).OFFImageID;
            if (!IsLibraryIDinMap(iniFileName, id))
            {
                ((MessageSwitchingDisplayCDC)(containerCDC.MessageSwitchingDisplayCDC)).OFFImageID = (ushort)1708;
            }
        }

        /// <summary>
        /// Only the OFF image ID is checked and replaced; the ON image ID is left as it is.
        /// </summary>
        private void CheckCharacterInputLibraryID(DefaultPropertiesContainerCDC containerCDC, string iniFileName)
        {
            int id = ((CharacterInputCDC)(containerCDC.CharacterInputCDC)).OFFImageID;
            if (!IsLibraryIDinMap(iniFileName, id))
            {
                ((CharacterInputCDC)(containerCDC.CharacterInputCDC)).OFFImageID = (ushort)906;
            }
        }

        /// <summary>
        /// When the OFF ID is unknown, both the OFF and ON IDs are set to the same fallback, so the
        /// two states share one image.
        /// </summary>
        private void CheckKeypadLibraryID(DefaultPropertiesContainerCDC containerCDC, string iniFileName)
        {
            int id = ((KeypadCDC)(containerCDC.KeypadCDC)).OFFImageID;
            if (!IsLibraryIDinMap(iniFileName, id))
            {
                ((KeypadCDC)(containerCDC.KeypadCDC)).OFFImageID = (ushort)6001;
                ((KeypadCDC)(containerCDC.KeypadCDC)).ONImageID = (ushort)6001;
            }
        }

        /// <summary>
        /// Numeric display and numerical input fall back to the same ID value.
        /// </summary>
        private void CheckNumericalDisplayLibraryID(DefaultPropertiesContainerCDC containerCDC, string iniFileName)
        {
            int id = ((NumericDisplayCDC)(containerCDC.NumericalDisplayCDC)).OFFImageID;
            if (!IsLibraryIDinMap(iniFileName, id))
            {
                ((NumericDisplayCDC)(containerCDC.NumericalDisplayCDC)).OFFImageID = (ushort)1105;
            }
        }

        private void CheckNumericalInputLibraryID(DefaultPropertiesContainerCDC containerCDC, string iniFileName)
        {
            int id = ((NumericalInputCDC)(containerCDC.NumericalInputCDC)).OFFImageID;
            if (!IsLibraryIDinMap(iniFileName, id))
            {
                ((NumericalInputCDC)(containerCDC.NumericalInputCDC)).OFFImageID = (ushort)1105;
            }
        }

        /// <summary>
        /// Leaves the meter's OFF ID untouched when the map for iniFileName already holds it.
        /// </summary>
        private void CheckMeterLibraryID(DefaultPropertiesContainerCDC containerCDC, string iniFileName)
        {
            int id = ((MeterCDC)(containerCDC.MeterCDC)).OFFImageID;
            if (!IsLibraryIDinMap(iniFileName, id))
            {
                ((MeterCDC)(containerCDC.MeterCDC)).OFFImageID = (ushort)1544;
            }
        }

        /// <summary>
        /// The alarm log display and alarm list display each have their own fallback ID.
        /// </summary>
        private void CheckAlarmLogDisplayLibraryID(DefaultPropertiesContainerCDC containerCDC, string iniFileName)
        {
            int id = ((AlarmLogDisplayCDC)(containerCDC.AlarmLogDisplayCDC)).OFFImageID;
            if (!IsLibraryIDinMap(iniFileName, id))
            {
                ((AlarmLogDisplayCDC)(containerCDC.AlarmLogDisplayCDC)).OFFImageID = (ushort)6203;
            }
        }

        private void CheckAlarmListDisplayLibraryID(DefaultPropertiesContainerCDC containerCDC, string iniFileName)
        {
            int id = ((AlarmListDisplayCDC)(containerCDC.AlarmListDisplayCDC)).OFFImageID;
            if (!IsLibraryIDinMap(iniFileName, id))
            {
                ((AlarmListDisplayCDC)(containerCDC.AlarmListDisplayCDC)).OFFImageID = (ushort)6103;
            }
        }

        /// <summary>
        /// Like the keypad, a pie chart with an unknown OFF ID gets matching OFF and ON IDs.
        /// </summary>
        private void CheckPieChartLibraryID(DefaultPropertiesContainerCDC containerCDC, string iniFileName)
        {
            int id = ((PieChartCDC)(containerCDC.PieChartCDC)).OFFImageID;
            if (!IsLibraryIDinMap(iniFileName, id))
            {
                ((PieChartCDC)(containerCDC.PieChartCDC)).OFFImageID = (ushort)1440;
                ((PieChartCDC)(containerCDC.PieChartCDC)).ONImageID = (ushort)1440;
            }
        }

        private void CheckBarChartLibraryID(DefaultPropertiesContainerCDC containerCDC, string iniFileName)
        {
            int id = ((BarChartCDC)(containerCDC.BarChartCDC)).OFFImageID;
            if (!IsLibraryIDinMap(iniFileName, id))
            {
                ((BarChartCDC)(containerCDC.BarChartCDC)).OFFImageID = (ushort)1205;
            }
        }

        /// <summary>
        /// Unlike the single-object checks, this walks every potentiometer in the list and repairs
        /// each one on its own, so valid entries keep their IDs.
        /// </summary>
        private void CheckPotentiometerLibraryID(DefaultPropertiesContainerCDC containerCDC, string iniFileName)
        {
            foreach (PartLabelCDC newPartLabelCDC in containerCDC.PotentiometerCDCList)
            {
                // Only the OFF ID decides the repair; a valid OFF ID with an unknown ON ID is left
                // alone.
                int id = newPartLabelCDC.OFFImageID;
                if (!IsLibraryIDinMap(iniFileName, id))
                {
                    newPartLabelCDC.OFFImageID = (ushort)5205;
                    newPartLabelCDC.ONImageID = (ushort)5205;
                }
            }
        }

        private void CheckLineChartLibraryID(DefaultPropertiesContainerCDC containerCDC, string iniFileName)
        {
            int id = ((LineChartCDC)(containerCDC.LineChartCDC)).OFFImageID;
            if (!IsLibraryIDinMap(iniFileName, id))
            {
                ((LineChartCDC)(containerCDC.LineChartCDC)).OFFImageID = (ushort)6604;
            }
        }

        /// <summary>
        /// Same per-item loop as the potentiometer check, using the selector switch list and its
        /// fallback ID.
        /// </summary>
        private void CheckSelectorSwitchLibraryID(DefaultPropertiesContainerCDC containerCDC, string iniFileName)
        {
            foreach (PartLabelCDC newPartLabelCDC in containerCDC.SelectorSwitchCDCList)
            {
                int id = newPartLabelCDC.OFFImageID;
                if (!IsLibraryIDinMap(iniFileName, id))
                {
                    newPartLabelCDC.OFFImageID = (ushort)5001;
                    newPartLabelCDC.ONImageID = (ushort)5001;
                }
            }
        }

        /// <summary>
        /// Video display, data log display and calendar below follow the single-object pattern:
        /// read the OFF ID, test it, overwrite only the OFF ID.
        /// </summary>
        private void CheckVideoDisplayLibraryID(DefaultPropertiesContainerCDC containerCDC, string iniFileName)
        {
            int id = ((VideoDisplayCDC)(containerCDC.VideoDisplayCDC)).OFFImageID;
            if (!IsLibraryIDinMap(iniFileName, id))
            {
                ((VideoDisplayCDC)(containerCDC.VideoDisplayCDC)).OFFImageID = (ushort)6505;
            }
        }

        private void CheckDataLogDisplayLibraryID(DefaultPropertiesContainerCDC containerCDC, string iniFileName)
        {
            int id = ((DataLogDisplayCDC)(containerCDC.DataLogDisplayCDC)).OFFImageID;
            if (!IsLibraryIDinMap(iniFileName, id))
            {
                ((DataLogDisplayCDC)(containerCDC.DataLogDisplayCDC)).OFFImageID = (ushort)6301;
            }
        }

        private void CheckCalendarLibraryID(DefaultPropertiesContainerCDC containerCDC, string iniFileName)
        {
            int id = ((CalendarCDC)(containerCDC.CalendarCDC)).OFFImageID;
            if (!IsLibraryIDinMap(iniFileName, id))
            {
                ((CalendarCDC)(containerCDC.CalendarCDC)).OFFImageID = (ushort)1605;
            }
        }

        /// <summary>
        /// Returns true when any representation stored under the part named by the INI file's base
        /// name has the given ID. If no part matches, it returns false, and every caller then falls
        /// back to its default.
        /// </summary>
        private bool IsLibraryIDinMap(string iniFileName, int libraryID)
        {
            bool isValid = false;
            // Only the base name is compared, so a folder or extension in the argument makes no
            // difference; "Keypad.ini" and "keypad" both give "keypad".
            string iniName = Path.GetFileNameWithoutExtension(iniFileName);

            // The keys are lowered before comparing, so the match ignores case. When nothing
            // matches, FirstOrDefault yields a default pair whose Value is null, and the check
            // below handles that.
            KeyValuePair<string, RMBasicShape> objKeyValueIniName = this.partsMap.RepPartsMap.FirstOrDefault(r => r.Key.ToLowerInvariant() == iniName.ToLowerInvariant());
            if (objKeyValueIniName.Value != null)
            {
                foreach (KeyValuePair<int, IDList> objKeyValuePair in objKeyValueIniName.Value.BasicShapeMap)
                {
                    // Entries stored under shape key 5 are never searched, so an ID that exists
                    // only there counts as not present.
                    if (objKeyValuePair.Key == 5) { continue; }
                    // Every representation in the shape's IdsListMap is compared by Id; the first
                    // hit ends the search.
                    if (objKeyValuePair.Value.IdsListMap.Values.Any(v => v.PartRepresentation.Id == libraryID))
                    {
                        isValid = true;
                        break;
                    }
                }
            }
            return isValid;
        }


        #endregion

        #region General public APIS

        /// <summary>
        /// Looks up a representation by shape key and representation ID under the current part
        /// name, so one of the SetPartCurrentName methods must run first. Returns null if the part,
        /// the shape or the ID is not found.
        /// </summary>
        public Representation GetRepresentationByParam(int shapeID, int pictrueID)
        {
            Representation res = null;
            RMBasicShape shape = null;
            this.partsMap.RepPartsMap.TryGetValue(this.m_CurrentPartName, out shape);
            if (shape != null)
            {
                IDList objIDList = null;
                shape.BasicShapeMap.TryGetValue(shapeID, out objIDList);
                if (objIDList != null)
                {
                    Ids ids = null;
                    // Names are tried in PartNameArray order, and the first name whose
                    // representation carries pictrueID wins.
                    foreach (string objName in objIDList.PartNameArray)
                    {
                        objIDList.IdsListMap.TryGetValue(objName, out ids);
                        // A name listed in PartNameArray but absent from IdsListMap leaves ids
                        // null and is skipped.
                        if (ids!=null && ids.PartRepresentation.Id == pictrueID)
                        {
                            res = ids.PartRepresentation;
                            break;
                        }
                    }
                }
            }

            return res;
        }



        /// <summary>
        /// Fills the view browser's style lists and per-style image data, first for normal
        /// representations and then for picture representations. m_CurrentPartName ends up holding
        /// the picture part name, not the one used for the normal styles.
        /// </summary>
        public void GetImagesNamesAndAppearanceStyleForPartName(ViewBrowserCDC viewBrowserCDC, eModel oiModels = eModel.NONE)
        {
            if (oiModels == eModel.NONE)
            {
                this.SetPartCurrentName(viewBrowserCDC.EntityType);
            }
            else
            {
                this.SetPartCurrentNameForOptions(viewBrowserCDC.EntityType, oiModels);
            }

            viewBrowserCDC.PartName = m_CurrentPartName;
            viewBrowserCDC.PartName.ToLowerInvariant();

            // GetSupportedShapes uppercases the name for lookup; when the part has no entry the
            // method stops here and the picture lists are not touched.
            List<int> supportedShapes = GetSupportedShapes(viewBrowserCDC.PartName);
            if (supportedShapes == null)
                return;
            viewBrowserCDC.AppearnceStyleList = new List<int>(supportedShapes);
            // Replaces the whole dictionary, so image data from an earlier part does not carry
            // over to this one.
            viewBrowserCDC.AppearenceStyleToImageData = new Dictionary<int, PartObjectOnOffImageData>();
            foreach (int appearenceStyle in supportedShapes)
            {
                // The entry must exist before GetImagesNameOnGivenList runs, because the shape
                // fills the data for this style.
                this.AddNewStyleToViewBrowser(viewBrowserCDC, appearenceStyle);
                this.GetImagesNameOnGivenList(viewBrowserCDC, appearenceStyle,oiModels);
            }

            // Switches the current name to the picture-representation part for this entity type,
            // which the picture lookups below depend on.
            this.SetPartCurrentNameForPictureRepresentation(viewBrowserCDC.EntityType);
            if (!string.IsNullOrEmpty(m_CurrentPartName))
            {
                viewBrowserCDC.PartName = m_CurrentPartName;
                viewBrowserCDC.PartName.ToLowerInvariant();

                List<int> supportedForPicture = GetSupportedShapesForPictureRepresentation(viewBrowserCDC.PartName);
                viewBrowserCDC.PictureAppearnceStyleList = new List<int>(supportedForPicture);
                viewBrowserCDC.PictureAppearnceStyleToPictureData = new Dictionary<int, PartObjectOnOffImageData>();
                foreach (int appearenceStyle in supportedForPicture)
                {
                    this.AddNewPictureStyleToViewBrowser(viewBrowserCDC, appearenceStyle);
                    this.GetImagesNameOnGivenPictureList(viewBrowserCDC, appearenceStyle);
                }
            }
            else
            {
                // An empty name still gives the caller an empty, non-null picture style list.
                viewBrowserCDC.PictureAppearnceStyleList = new List<int>();
            }
        }

        /// <summary>
        /// Returns the shape keys the part supports, or null when partsMap has no entry for the
        /// uppercased name.
        /// </summary>
        private List<int> GetSupportedShapes(string partName)
        {
            RMBasicShape shape = null;
            this.partsMap.RepPartsMap.TryGetValue(partName.ToUpperInvariant(), out shape);
            if (shape != null)
            {
                return shape.SupportedShapes;
            }
            return null;
        }

        /// <summary>
        /// Same lookup as GetSupportedShapes, but against partsMapForPicture.
        /// </summary>
        private List<int> GetSupportedShapesForPictureRepresentation(string partName)
        {
            RMBasicShape shape = null;
            this.partsMapForPicture.RepPartsMap.TryGetValue(partName.ToUpperInvariant(), out shape);
            if (shape != null)
            {
                return shape.SupportedShapes;
            }
            return null;
        }

        /// <summary>
        /// Dictionary.Add throws if the style is already present, so each style may be added only
        /// once per dictionary, as GetImagesNamesAndAppearanceStyleForPartName does after creating
        /// a fresh dictionary.
        /// </summary>
        public void AddNewStyleToViewBrowser(ViewBrowserCDC viewBrowserCDC, int appearenceStyle)
        {
            viewBrowserCDC.AppearenceStyleToImageData.Add(appearenceStyle, new PartObjectOnOffImageData(true));
        }

        public void AddNewPictureStyleToViewBrowser(ViewBrowserCDC viewBrowserCDC, int pictureAppearenceStyle)
        {
            viewBrowserCDC.PictureAppearnceStyleToPictureData.Add(pictureAppearenceStyle, new PartObjectOnOffImageData(true));
        }

        /// <summary>
        /// Re-resolves the current part name on each call, then lets the shape write the image
        /// names for one style into the view browser. Nothing happens if the name is not in
        /// partsMap.
        /// </summary>
        public void GetImagesNameOnGivenList(ViewBrowserCDC viewBrowserCDC, int appearenceStyle, eModel oiModels = eModel.NONE)
        {
            if (oiModels == eModel.NONE)
            {
                this.SetPartCurrentName(viewBrowserCDC.EntityType);
            }
            else
            {
                this.SetPartCurrentNameForOptions(viewBrowserCDC.EntityType, oiModels);
            }
            RMBasicShape shape = null;
            // The key here is m_CurrentPartName as set, not uppercased, unlike GetSupportedShapes.
            if (partsMap.RepPartsMap.TryGetValue(m_CurrentPartName, out shape) == true)
            {
                shape.GetImageNamesForShape(viewBrowserCDC, appearenceStyle);
            }
        }

        /// <summary>
        /// Reads m_CurrentPartName without setting it, so it relies on the caller having already
        /// switched to the picture part name.
        /// </summary>
        public void GetImagesNameOnGivenPictureList(ViewBrowserCDC viewBrowserCDC, int appearenceStyle)
        {
            RMBasicShape shape = null;
            if (this.partsMapForPicture.RepPartsMap.TryGetValue(m_CurrentPartName, out shape) == true)
            {
                shape.GetImageNamesForShape(viewBrowserCDC, appearenceStyle);
            }
        }

        /// <summary>
        /// Sets the current name from the image CDC's entity type, then lets the matching shape
        /// write its default standard image ID into the CDC.
        /// </summary>
        public void SetDefaultStandardImageId(PartImageCDC partImageCDC)
        {
            this.SetPartCurrentName(partImageCDC.EntityType);
            RMBasicShape shape = null;
            if (partsMap.RepPartsMap.TryGetValue(m_CurrentPartName, out shape) == true)
            {
                shape.SetDefaultStandardImageId(partImageCDC);
            }
        }

        /// <summary>
        /// Loads image lists lazily, and only for the style the view browser currently shows.
        /// </summary>
        public void GetImagesListOnAppearanceStyle(ViewBrowserCDC viewBrowserCDC, eModel oiModels = eModel.NONE)
        {
            if (oiModels == eModel.NONE)
            {
                this.SetPartCurrentName(viewBrowserCDC.EntityType);
            }
            else
            {
                this.SetPartCurrentNameForOptions(viewBrowserCDC.EntityType, oiModels);
            }
            viewBrowserCDC.PartName = this.m_CurrentPartName;
            List<int> supportedShapes = GetSupportedShapes(viewBrowserCDC.PartName);
            if (supportedShapes == null)
                return;

            foreach (int appearenceStyle in supportedShapes)

            {
                PartObjectOnOffImageData imageData;
                // Only the current style is considered, and only when it already has an image data
                // entry from an earlier name-loading pass.
                if (viewBrowserCDC.CurrentAppearanceStyleVB == appearenceStyle && viewBrowserCDC.AppearenceStyleToImageData.TryGetValue(appearenceStyle, out imageData))
                {
                    // The lists are reloaded when either the ON or the OFF list is empty; two
                    // non-empty lists are reused as they are.
                    if (imageData.m_ImageListOfOnState.Images.Count == 0
                        || imageData.m_ImageListOfOffState.Images.Count == 0)
                    {
                        this.GetImagesOnGivenList(viewBrowserCDC, appearenceStyle, oiModels);
                    }
                }

            }
        }

        /// <summary>
        /// Sets the current part name again before asking the shape to build the actual image lists
        /// for the style.
        /// </summary>
        private void GetImagesOnGivenList(ViewBrowserCDC viewBrowserCDC, int appearenceStyle, eModel oiModels)
        {
            if (oiModels == eModel.NONE)
            {
                this.SetPartCurrentName(viewBrowserCDC.EntityType);
            }
            else
            {
                this.SetPartCurrentNameForOptions(viewBrowserCDC.EntityType, oiModels);
            }
            RMBasicShape shape = null;
            if (partsMap.RepPartsMap.TryGetValue(m_CurrentPartName, out shape) == true)
            {
                shape.GetImageListForShape(viewBrowserCDC, appearenceStyle);
            }
        }

        /// <summary>
        /// Returns 0 when the entity type's part is not in partsMap, so 0 stands for "no OFF image
        /// found".
        /// </summary>
        public int GetOffImageID(eEntityType entityType)
        {
            int offImageID = 0;
            this.SetPartCurrentName(entityType);
            RMBasicShape shape = null;
            if (partsMap.RepPartsMap.TryGetValue(m_CurrentPartName, out shape) == true)
            {
                offImageID = shape.GetOffImageID();
            }
            return offImageID;
        }

        /// <summary>
        /// Exposes the name set by the most recent SetPartCurrentName call;
        /// DrawRepresentationForScreens uses it through Default.
        /// </summary>
        public string GetPartCurrentName() { return this.m_CurrentPartName; }

        /// <summary>
        /// Getter for Default Size stored for particular deviceName
        /// </summary>
        internal Size GetSizesOfPartObjectAsPerStyle(string partName, int appearenceStyle)
        {
            // Size lookup is handed off to the parts map for the given part and style.
            return partsMap.GetMinMaxSizeForAllPartsAsPerStyle(partName, appearenceStyle);
        }

        /// <summary>
        /// Fill method for the potentiometer volume type. Fetching the volume type by applying RepID to the potentiometer.
        /// </summary>
        public int GetVolumeTypeForPotentiometerUsingRepID(string partName, int objectID)
        {
           // Lookup is handed off to the parts map, which maps a representation ID to a
           // potentiometer volume type.
           return partsMap.GetVolumeTypeForPotentiometerUsingRepID(partName, objectID);
        }
        /// <summary>
        /// Swaps in the new image state and returns the previous one, so a caller can render one
        /// state and then restore the old value with a second call.
        /// </summary>
        public eImage SetRACForOFFOrONImageRendering(eImage eImage)
        {
            eImage objImage = this.m_PartRAC.EImage;
            this.m_PartRAC.EImage = eImage;
            return objImage;
        }

        /// <summary>
        /// Getter for Default Size stored for partname
        /// </summary>
        /// <returns></returns>
        public Size GetSizesOfPartObject(string partname)
        {
            Size tsize;
            // Keys in m_PartNameToSize are matched uppercased; an unknown part gives an empty 0 by
            // 0 size, not an exception.
            if (m_PartNameToSize.TryGetValue(partname.ToUpperInvariant(), out tsize))
            {
                return tsize;
            }
            return new Size(0, 0);
        }

        public void UpdatePartImageIDInCDC(ViewBrowserCDC viewBrowserCDC, eModel oiModels = eModel.NONE)
        {
            if (oiModels == eModel.NONE)
            {
                this.SetPartCurrentName(viewBrowserCDC.EntityType);
            }
            else
            {
                this.SetPartCurrentNameForOptions(viewBrowserCDC.EntityType, oiModels);
            }
            // Looks up the ID of the representation chosen by name in the view browser; -1 means
            // no such name for the current part.
            int id = this.partsMap.GetRepresentationId(this.m_CurrentPartName, viewBrowserCDC.SelectedRepresentationName);
            if (id != -1)
            {
                // ON and OFF receive the same ID. Convert.ToUInt16 throws OverflowException for
                // IDs outside 0 to 65535.
                viewBrowserCDC.OFFImageID = viewBrowserCDC.ONImageID = Convert.ToUInt16(id);
            }
        }
        #endregion

        #region Common view property page
        /// <summary>
        /// Picks the representation to show on the common view property page and caches a copy of
        /// it in m_CurrentRepOnCommonViewPropertyPage, or null when none applies.
        /// </summary>
        public void SetupRepresentationForCommonViewPropertyPage(PartLabelCDC newPartLabelCDC, eModel oiModels = eModel.NONE)
        {
            Representation representation = null;
            // Marks the CDC as rendering on a dialog before any lookup.
            newPartLabelCDC.IsRenderingOnDialog = true;
            if (oiModels == eModel.NONE)
            {
                this.SetPartCurrentName(newPartLabelCDC.EntityType);
            }
            else
            {
                this.SetPartCurrentNameForOptions(newPartLabelCDC.EntityType, oiModels);
            }
            // A non-zero OFF ID selects that exact representation; an ID of 0 falls back to the
            // default for key 4, except for group object properties, which get no representation.
            if (newPartLabelCDC.OFFImageID != 0)
            {
                representation = partsMap.GetParticularRepresentation(m_CurrentPartName, newPartLabelCDC.OFFImageID);
            }
            else if (!newPartLabelCDC.IsGroupObjectProperty)
            {
                representation = partsMap.GetDefaultRepresentation(m_CurrentPartName, 4);
            }

            if (representation != null)
            {
                if (representation.IfObjectIsComplex)
                {
                    // A copy is cached, so changes to its switch array and size below do not alter
                    // the representation held in partsMap.
                    m_CurrentRepOnCommonViewPropertyPage = new ComplexRepresentation((ComplexRepresentation)representation);
                    int iTopMost = 0, iLeftMost = 0, iBottomMost = 0, iRightMost = 0;
                    if (newPartLabelCDC.NumberOfSwitches == 0)
                        ((ComplexRepresentation)m_CurrentRepOnCommonViewPropertyPage).SwitchArray = null;
                        ((ComplexRepresentation)representation).GetBoundingRect(out iLeftMost, out iTopMost, out iRightMost, out iBottomMost);
                    // The size comes from the bounding rectangle of the source representation; for
                    // example left 10, top 5, right 110, bottom 45 gives a 100 by 40 size.
                    m_CurrentRepOnCommonViewPropertyPage.DefaultSize = new Size(iRightMost - iLeftMost, iBottomMost - iTopMost);
                }
                else
                {
                    m_CurrentRepOnCommonViewPropertyPage = new Representation(representation);
                }
            }
            else
            {
                m_CurrentRepOnCommonViewPropertyPage = null;
            }
        }

        /// <summary>
        /// Reuses the cached representation when one exists and builds it only when it is null, so
        /// a cached copy from an earlier CDC is drawn until a new setup replaces it.
        /// </summary>
        public void DrawRepresentationForCommonViewPropertyPage(PartLabelCDC newPartLabelCDC, Graphics g)
        {
            this.SetPartCurrentName(newPartLabelCDC.EntityType);
            if (m_CurrentRepOnCommonViewPropertyPage == null)
            {
                // Setup here always uses the default model path, without oiModels.
                this.SetupRepresentationForCommonViewPropertyPage(newPartLabelCDC);
            }
            DrawRepresentation(newPartLabelCDC, m_CurrentRepOnCommonViewPropertyPage, g);
        }

        /// <summary>
        /// Draws a part in the OFF state with one switch for the options view, always running setup
        /// again and replacing the cached representation.
        /// </summary>
        public void DrawRepresentationForOptionsAllParts(PartLabelCDC newPartLabelCDC, Graphics g, eModel oiModels)
        {
            eImageType eImageType = newPartLabelCDC.ImageType;
            newPartLabelCDC.ImageType = eImageType.OFF;
            newPartLabelCDC.NumberOfSwitches = 1;
            this.SetupRepresentationForCommonViewPropertyPage(newPartLabelCDC, oiModels);
            DrawRepresentation(newPartLabelCDC, m_CurrentRepOnCommonViewPropertyPage, g);
            // Only ImageType is put back; NumberOfSwitches keeps the value 1 set above.
            newPartLabelCDC.ImageType = eImageType;
        }
        #endregion
        #region Drawing Representation function call.

        /// <summary>
        /// Finds the representation for a part on a screen through Default and draws it in the
        /// given selection rectangle. A null result is still passed on to DrawRepresentationScreen.
        /// </summary>
        public void DrawRepresentationForScreens(PartLabelCDC newPartLabelCDC, Rectangle selectionRect, Graphics g, bool previewMode = false)
        {
            Representation representation = null;
            // A part inside a composite is looked up under the composite's entity type, not its
            // own.
            if (newPartLabelCDC.PartOfCompositeType != eEntityType.NONE)
            {
                Default.SetPartCurrentName(newPartLabelCDC.PartOfCompositeType);
                // Screen navigator buttons use their own OFF ID, while other composite members use
                // CompositeOFFImageID.
                if(newPartLabelCDC.PartOfCompositeType == eEntityType.ScreenNavigatorButton)
                {
                    representation = Default.partsMap.GetParticularRepresentation(Default.GetPartCurrentName(), newPartLabelCDC.OFFImageID);
                }else
                { 
                    representation = Default.partsMap.GetParticularRepresentation(Default.GetPartCurrentName(), newPartLabelCDC.CompositeOFFImageID);
                }
            }
            else
            {
                Default.SetPartCurrentName(newPartLabelCDC.EntityType);
                representation = Default.partsMap.GetParticularRepresentation(Default.GetPartCurrentName(), newPartLabelCDC.OFFImageID);
            }
            DrawRepresentationScreen(newPartLabelCDC, representation, selectionRect, g, previewMode);
        }
        #endregion

        #region Getter method for ActBoxRect

        /// <summary>
        /// Fills actRect with the active box for display and chart objects and returns false only
        /// when an OFF image ID has no representation. For any other object it returns true and
        /// leaves actRect unchanged.
        /// </summary>
        public bool OnGetActBoxRect(PartImageCDC newPartImageCDC, PartLabelCDC partLableCDC, ref Rectangle actRect, bool isForAutoResize = false, Rectangle autoResizeRect = new Rectangle())
        {
            // The lock covers setting the shared current part name and the lookups that read it.
            lock (this)
            {
                Rectangle rectSelectionRect;
                bool validRepresentation = true;
                Representation representation = null;
                this.SetPartCurrentName(newPartImageCDC.EntityType);

                if (isForAutoResize)
                {
                    rectSelectionRect = autoResizeRect;
                }
                else
                {
                    // The rectangle is built from the start and end points; start (10,20) and end
                    // (110,70) give x 10, y 20, width 100, height 50.
                    rectSelectionRect = new Rectangle(newPartImageCDC.ptStart.X, newPartImageCDC.ptStart.Y,
                     newPartImageCDC.ptEnd.X - newPartImageCDC.ptStart.X, newPartImageCDC.ptEnd.Y - newPartImageCDC.ptStart.Y);
                }

                // A display object with a blank image gets its box from the selection rectangle
                // alone, with no representation.
                if (IsDisplayObject(newPartImageCDC) && (newPartImageCDC.ImageType == eImageType.BLANK))
                {
                    //Draw actual button area - in case of btn as display obj (not as touch widget)
                    FillActBoxRect(newPartImageCDC, representation, ref rectSelectionRect, ref actRect);

                }
                // Should always show actual box rect for Display and chart objects for blank image.
                if (IsChartObject(newPartImageCDC) && (newPartImageCDC.ImageType == eImageType.BLANK))
                {
                    //Draw actual button area - in case of btn as display obj (not as touch widget)
                    FillActBoxRect(newPartImageCDC, representation, ref rectSelectionRect, ref actRect);

                }
                else if (IsDisplayObject(newPartImageCDC) || IsChartObject(newPartImageCDC))
                {
                    // ON images use no representation for the box; only OFF images look one up.
                    if (newPartImageCDC.ImageType == eImageType.ON)
                    {
                        //Draw actual button area - in case of btn as display obj (not as touch widget)
                        FillActBoxRect(newPartImageCDC, representation, ref rectSelectionRect, ref actRect);

                    }
                    else if (newPartImageCDC.ImageType == eImageType.OFF)
                    {
                        //Draw actual button area - in case of btn as display obj (not as touch widget)
                        representation = partsMap.GetParticularRepresentation(Default.GetPartCurrentName(), newPartImageCDC.OFFImageID);

                        // If repId is invalid then font has not been loaded correctly

                        if (representation == null)
                        {
                            // An unknown OFF ID leaves actRect unchanged and reports failure to
                            // the caller.
                            validRepresentation = false;
                        }
                        else
                        {
                            FillActBoxRect(newPartImageCDC, representation, ref rectSelectionRect, ref actRect);
                        }
                    }
                }
                // A blank display object that is not a chart passes through both checks above and
                // ends here with true.
                return validRepresentation;
            }
        }

        /// <summary>
        /// Computes the active box for a composite part's flange and returns false, leaving actRect
        /// unchanged, when the OFF ID has no representation.
        /// </summary>
        public bool OnGetFlangeActBoxRectForComposite(PartImageCDC newPartImageCDC, ref Rectangle actRect)
        {
            Rectangle rectSelectionRect = new Rectangle(0, 0, 0, 0);
            Representation representation = null;
            // Only setting the name and the lookup are locked, since both use the shared current
            // part name; the rectangle work after that uses local values.
            lock (this)
            {
                this.SetPartCurrentName(newPartImageCDC.EntityType);
                representation = partsMap.GetParticularRepresentation(Default.GetPartCurrentName(), newPartImageCDC.OFFImageID);
            }
            if (representation != null)
            {
                int width = newPartImageCDC.ptEnd.X - newPartImageCDC.ptStart.X;
                int height = newPartImageCDC.ptEnd.Y - newPartImageCDC.ptStart.Y;
                rectSelectionRect = new Rectangle(newPartImageCDC.ptStart.X, newPartImageCDC.ptStart.Y, width, height);

                // The alternate flange uses the whole representation; otherwise a complex
                // representation contributes only its flange part, and a simple one is used whole.
                if (newPartImageCDC.UseAlternateFlange)
                {
                    FillActBoxRect(newPartImageCDC, representation, ref rectSelectionRect, ref actRect);
                }
                else if (representation is ComplexRepresentation)
                {
                    FillActBoxRect(newPartImageCDC, ((ComplexRepresentation)representation).FlangeRepresentation, ref rectSelectionRect, ref actRect);
                }
                else
                {
                    FillActBoxRect(newPartImageCDC, representation, ref rectSelectionRect, ref actRect);
                }
                return true;
            }
            return false;
        }
        #endregion
    }
}
