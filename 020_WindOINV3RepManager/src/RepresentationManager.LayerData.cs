/*
 * Turns stored part representations into the layer data and picture lists that part labels and
 * view browsers use, and copies layer data back onto labels. Picture definitions come from a fixed
 * set of ini files that ReadPictureRepresentationForHG2G_5T feeds line by line into Parser under
 * parts registered in partsMapForPicture. OnGetLayerdata looks up a representation in partsMap by
 * the current part name and off image ID, then builds one colour and pattern entry per off and on
 * shape. The public On* entry points lock on this instance because each one sets m_CurrentPartName
 * through SetPartCurrentName before using it for the lookup.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common.Enums;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3;

namespace WindOINV3.RepManager
{
    public partial class RepresentationManager
    {
        /// <summary>
        /// Handles only files whose bare name exactly matches one of the fourteen listed ini names
        /// (case-sensitive, directory ignored); every other path in the array is skipped. Each
        /// matching file is registered as a part named after the file without its extension before
        /// any of its lines are parsed.
        /// </summary>
        private void ReadPictureRepresentationForHG2G_5T(string[] filePaths)
        {
            for (int i = 0; i < filePaths.Length; i++)
            {
                string file = Path.GetFileName(filePaths[i]);

                // Compares Path.GetFileName output, so "C:\cfg\cbtn_pic3g.ini" matches but
                // "CBTN_PIC3G.INI" does not.
                if (file =="cbtn_pic3g.ini" || file =="mbtn_pic3g.ini" || file =="cmlmp_pic3g.ini" ||
                    file =="mmlmp_pic3g.ini" || file =="clmp_pic3g.ini" || file =="mlmp_pic3g.ini" || file =="cmet_pic3g.ini" ||
                    file =="mmet_pic3g.ini" || file =="cmsg_pic3g.ini" || file =="mmsg_pic3g.ini" || file =="cnin_pic3g.ini" ||
                    file =="mnin_pic3g.ini" || file =="cnum_pic3g.ini" || file =="mnum_pic3g.ini")
                {
                    partsMapForPicture.AddPart(Path.GetFileNameWithoutExtension(filePaths[i]));

                    // The reader is disposed at the end of the block, which closes the file
                    // handle. The second argument turns off byte-order-mark detection.
                    using (var sr = new StreamReader(new FileStream(filePaths[i], FileMode.Open, FileAccess.Read), false))
                    {
                        string line = string.Empty;

                        while (!sr.EndOfStream)
                        {
                            line = sr.ReadLine();
                            // Empty lines are skipped. ReadLine cannot return null here because
                            // EndOfStream is tested first, so every line reaching Parser has at
                            // least one character.
                            if (line != string.Empty)
                                Parser(line);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the view browser's picture data for its CurrentAppearanceStyle, but only if the
        /// current part supports that style. For the first supported style that equals it and
        /// yields data, it builds an off-state and an on-state ImageList from the stored image
        /// paths and writes the entry back into PictureAppearnceStyleToPictureData. When no part is
        /// current, only PartName is set, to the null or empty name.
        /// </summary>
        public void GetPictureListOnAppearanceStyle(ref ViewBrowserCDC viewBrowserCDC)
        {
            viewBrowserCDC.PartName = this.m_CurrentPartName;
            if (!string.IsNullOrEmpty(this.m_CurrentPartName))
            {
                // The lookups below upper-case the name themselves, so PartName keeps the current
                // part's case (the result of ToLowerInvariant is not used).
                viewBrowserCDC.PartName.ToLowerInvariant();
                var supportedShape = GetSupportedShapesForPictureRepresentation(viewBrowserCDC.PartName);

                // Styles that differ from CurrentAppearanceStyle are passed over without any
                // lookup, so at most the matching style is loaded; break stops after the first
                // match that produced data.
                foreach (int appearanceStyle in supportedShape)
                {
                    if (viewBrowserCDC.CurrentAppearanceStyle == appearanceStyle)
                    {
                        partsMapForPicture.GetPictureRepresentationDetails(viewBrowserCDC, appearanceStyle);
                        if (viewBrowserCDC.PictureAppearnceStyleToPictureData.Count > 0)
                        {
                            PartObjectOnOffImageData partObjectOnOffImageData;
                            viewBrowserCDC.PictureAppearnceStyleToPictureData.TryGetValue(appearanceStyle, out partObjectOnOffImageData);
                            ImageList imglist = new ImageList();
                            // Both lists use the size stored with the image data and 24-bit
                            // colour, so every bitmap is scaled to that size when added.
                            imglist.ImageSize = partObjectOnOffImageData.m_ImageSize;
                            imglist.ColorDepth = ColorDepth.Depth24Bit;
                            foreach (var path in partObjectOnOffImageData.m_StrListOffImagePaths)
                            {
                                // Each path has every "..\" removed and is appended to the
                                // configuration data path, for example "..\..\img\a.bmp" becomes
                                // the configuration path followed by "img\a.bmp". Pixels of the
                                // purple constant colour become transparent.
                                Bitmap bitmap = new Bitmap(Helper.GetConfigurationDataPath()+ path.Replace(@"..\",""));
                                bitmap.MakeTransparent(PictureManagerConstants.BitmapPurpleColor);
                                imglist.Images.Add(bitmap);
                            }

                            partObjectOnOffImageData.m_ImageListOfOffState = imglist;
                            ImageList imglistOn = new ImageList();
                            imglistOn.ImageSize = partObjectOnOffImageData.m_ImageSize;
                            imglistOn.ColorDepth = ColorDepth.Depth24Bit;
                            foreach (var path in partObjectOnOffImageData.m_StrListOnImagePaths)
                            {
                                // Unlike the off list, empty on-state paths are skipped, so the on
                                // list can hold fewer images than there are on paths.
                                if (!string.IsNullOrEmpty(path))
                                {
                                    Bitmap bitmap = new Bitmap(Helper.GetConfigurationDataPath()+ path.Replace(@"..\",""));
                                    bitmap.MakeTransparent(PictureManagerConstants.BitmapPurpleColor);
                                    imglistOn.Images.Add(bitmap);
                                }
                            }

                            partObjectOnOffImageData.m_ImageListOfOnState = imglistOn;
                            // Remove followed by Add replaces the entry for this style with the
                            // object now carrying both image lists.
                            viewBrowserCDC.PictureAppearnceStyleToPictureData.Remove(appearanceStyle);
                            viewBrowserCDC.PictureAppearnceStyleToPictureData.Add(appearanceStyle, partObjectOnOffImageData);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the shape counts into the layer data as library numbers. When the ini marked both
        /// shape counts as zero, the off number is left untouched and only the on number is
        /// written. The byte cast keeps only the low 8 bits in an unchecked context, for example
        /// 260 becomes 4.
        /// </summary>
        void FillOnOffCountInLayerDataCDC(Representation representation, LayerDataCDC pLayerDataCDC)
        {
            if (!representation.OnAndOffShapesZeroInINI)
                pLayerDataCDC.m_byOffLibraryNo = (byte)representation.OffShapes;

            pLayerDataCDC.m_byOnLibraryNo = (byte)representation.OnShapes;
        }

        /// <summary>
        /// Returns a layer data object for the label's entity type and off image ID. If no
        /// representation is found it returns a fresh, unfilled LayerDataCDC, with no library ID
        /// and no layer lists set, rather than null.
        /// </summary>
        public LayerDataCDC OnGetLayerdata(PartLabelCDC partLabelCDC)
        {
            // Serialises with OnSetColorsFromLayerdata and OnSetColorsFromFlangeLayerdata, which
            // also overwrite m_CurrentPartName before looking it up.
            lock (this)
            {
                LayerDataCDC pLayerDataCDC = new LayerDataCDC();

                // Must run before the lookup, since GetParticularRepresentation is keyed by the
                // name this call sets.
                this.SetPartCurrentName(partLabelCDC.EntityType);
                Representation representation = partsMap.GetParticularRepresentation(this.m_CurrentPartName, partLabelCDC.OFFImageID);

                if (representation == null)
                    return pLayerDataCDC;

                pLayerDataCDC.m_nPartLibraryID = (short)representation.Id;
                FillLayerData(representation, partLabelCDC, ref pLayerDataCDC);
                return pLayerDataCDC;
            }
        }

        /// <summary>
        /// Builds the off and on layer lists, one entry per shape, indexing OffShapeArray and
        /// OnShapeArray up to OffShapes and OnShapes, so each array must be at least that long. Off
        /// shapes draw variable colours from the label's OffOrFlange fields and on shapes from its
        /// OnOrSwitch fields. The plate colour applies to both.
        /// </summary>
        void FillLayerData(Representation representation, PartLabelCDC l_pPartLabelCDC, ref LayerDataCDC pLayerDataCDC)
        {
            this.FillOnOffCountInLayerDataCDC(representation, pLayerDataCDC);
            RMShape[] rmShapeOn = representation.OnShapeArray,
                rmShapeOff = representation.OffShapeArray;
            byte offForeColor = 0; 
            byte offbackColor = 0;
            byte plateColor = 0;
            byte offPattern = 0;

            //Fetching values from database for off state  
            offForeColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(l_pPartLabelCDC.OffOrFlangeForeColor);
            offbackColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(l_pPartLabelCDC.OffOrFlangeBackColor);
            offPattern = (byte)l_pPartLabelCDC.OffOrFlangePattern;

            //Fetching values from database for plate
            plateColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(l_pPartLabelCDC.PlateColor);

            // When the ini marked both shape counts as zero, no off list is built and
            // m_OffLayerDataArray keeps whatever value it had, while the on list below is always
            // rebuilt.
            if (!representation.OnAndOffShapesZeroInINI)
            {
                pLayerDataCDC.m_OffLayerDataArray = new System.Collections.Generic.List<LayerDataCDC.LAYERDATA_STRUCT>();    //set off Layerdata
                for (int i = 0; i < representation.OffShapes; i++)
                {
                    LayerDataCDC.LAYERDATA_STRUCT lAYERDATA_STRUCT = new LayerDataCDC.LAYERDATA_STRUCT();

                    // Shapes with P values are tested first and take precedence: foreground and
                    // background both become the plate colour and only the pattern comes from the
                    // shape.
                    if (rmShapeOff[i].DoShapeContainPVals())
                    {
                        lAYERDATA_STRUCT.m_byFgColor = plateColor;
                        lAYERDATA_STRUCT.m_byBgColor = plateColor;
                        lAYERDATA_STRUCT.m_byPattern = (byte)rmShapeOff[i].PartColor.m_Pattern;
                    }
                    else if (rmShapeOff[i].CheckIfTheTripletContainsVariableOrNot())
                    {               
                        if (rmShapeOff[i].PartColor.m_bIfForeGround == true)
                            lAYERDATA_STRUCT.m_byFgColor = offForeColor;
                        else
                            lAYERDATA_STRUCT.m_byFgColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(rmShapeOff[i].PartColor.m_ForeGround.ToString()));

                        if (rmShapeOff[i].PartColor.m_bIfBackGround == true)
                            lAYERDATA_STRUCT.m_byBgColor = offbackColor;
                        else
                            lAYERDATA_STRUCT.m_byBgColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(rmShapeOff[i].PartColor.m_BackGround.ToString()));

                        if (rmShapeOff[i].PartColor.m_bIfPattern == true)
                            lAYERDATA_STRUCT.m_byPattern = offPattern;
                        else
                            lAYERDATA_STRUCT.m_byPattern = (byte)rmShapeOff[i].PartColor.m_Pattern;

                    }
                    else
                    {

                        lAYERDATA_STRUCT.m_byFgColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(rmShapeOff[i].PartColor.m_ForeGround.ToString()));
                        lAYERDATA_STRUCT.m_byBgColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(rmShapeOff[i].PartColor.m_BackGround.ToString()));
                        lAYERDATA_STRUCT.m_byPattern = (byte)rmShapeOff[i].PartColor.m_Pattern;

                    }           

                    pLayerDataCDC.m_OffLayerDataArray.Add(lAYERDATA_STRUCT);
                    
                }
            }

            byte onForeColor = 0;
            byte onbackColor = 0;
            byte onPattern = 0;
            onForeColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(l_pPartLabelCDC.OnOrSwitchForeColor);
            onbackColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(l_pPartLabelCDC.OnOrSwitchBackColor);
            onPattern = (byte)l_pPartLabelCDC.OnOrSwitchPattern;
            // A new list replaces any previous on list, so calling this twice on the same object
            // does not append duplicates.
            pLayerDataCDC.m_OnLayerDataArray = new System.Collections.Generic.List<LayerDataCDC.LAYERDATA_STRUCT>();  //set on Layerdata

            for (int i = 0; i < representation.OnShapes; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT lAYERDATA_STRUCT1 = new LayerDataCDC.LAYERDATA_STRUCT();

                // Same three-way choice as for off shapes, but variable components take the
                // label's on colours and pattern.
                if (rmShapeOn[i].DoShapeContainPVals())
                {
                    lAYERDATA_STRUCT1.m_byFgColor = plateColor;
                    lAYERDATA_STRUCT1.m_byBgColor = plateColor;
                    lAYERDATA_STRUCT1.m_byPattern = (byte)rmShapeOn[i].PartColor.m_Pattern;
                }
                else if (rmShapeOn[i].CheckIfTheTripletContainsVariableOrNot())
                {
                    if (rmShapeOn[i].PartColor.m_bIfForeGround == true)
                        lAYERDATA_STRUCT1.m_byFgColor = onForeColor;
                    else
                        lAYERDATA_STRUCT1.m_byFgColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(rmShapeOn[i].PartColor.m_ForeGround.ToString()));

                    if (rmShapeOn[i].PartColor.m_bIfBackGround == true)
                        lAYERDATA_STRUCT1.m_byBgColor = onbackColor;
                    else
                        lAYERDATA_STRUCT1.m_byBgColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(rmShapeOn[i].PartColor.m_BackGround.ToString()));

                    if (rmShapeOn[i].PartColor.m_bIfPattern == true)
                        lAYERDATA_STRUCT1.m_byPattern = onPattern;
                    else
                        lAYERDATA_STRUCT1.m_byPattern = (byte)rmShapeOn[i].PartColor.m_Pattern;

                }
                else
                {
                    lAYERDATA_STRUCT1.m_byFgColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(rmShapeOn[i].PartColor.m_ForeGround.ToString()));
                    lAYERDATA_STRUCT1.m_byBgColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(rmShapeOn[i].PartColor.m_BackGround.ToString()));
                    lAYERDATA_STRUCT1.m_byPattern = (byte)rmShapeOn[i].PartColor.m_Pattern;
                }

                pLayerDataCDC.m_OnLayerDataArray.Add(lAYERDATA_STRUCT1);
            }
        }

        /// <summary>
        /// Fills layer data for a switch in a different way from FillLayerData. Off shapes use the
        /// label's OnOrSwitch colours and pattern for their variable components, together with the
        /// plate colour. Every on shape gets an entry with foreground, background and pattern all
        /// 0. Unlike the On* methods it takes no lock and does not use m_CurrentPartName.
        /// </summary>
        public void FillLayerDataForSwitch(Representation representation, PartLabelCDC l_pPartLabelCDC, ref LayerDataCDC pLayerDataCDC)
        {
            this.FillOnOffCountInLayerDataCDC(representation, pLayerDataCDC);
            RMShape[] rmShapeOn = representation.OnShapeArray,
                rmShapeOff = representation.OffShapeArray;
            byte offForeColor = 0,
                offbackColor = 0,
                offPattern = 0,
                plateColor = 0;
            offForeColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(l_pPartLabelCDC.OnOrSwitchForeColor);
            offbackColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(l_pPartLabelCDC.OnOrSwitchBackColor);
            offPattern = (byte)l_pPartLabelCDC.OnOrSwitchPattern;
            plateColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(l_pPartLabelCDC.PlateColor);
            // As in FillLayerData, the off list is neither built nor replaced when both shape
            // counts were zero in the ini.
            if (!representation.OnAndOffShapesZeroInINI)
            {
                pLayerDataCDC.m_OffLayerDataArray = new System.Collections.Generic.List<LayerDataCDC.LAYERDATA_STRUCT>();
                for (int i = 0; i < representation.OffShapes; i++)
                {
                    LayerDataCDC.LAYERDATA_STRUCT lAYERDATA_STRUCT = new LayerDataCDC.LAYERDATA_STRUCT();
                    if (rmShapeOff[i].DoShapeContainPVals())
                    {
                        lAYERDATA_STRUCT.m_byFgColor = plateColor;
                        lAYERDATA_STRUCT.m_byBgColor = plateColor;
                        lAYERDATA_STRUCT.m_byPattern = (byte)rmShapeOff[i].PartColor.m_Pattern;
                    }
                    else
                    if (rmShapeOff[i].CheckIfTheTripletContainsVariableOrNot())
                    {
                        if (rmShapeOff[i].PartColor.m_bIfForeGround == true)
                            lAYERDATA_STRUCT.m_byFgColor = offForeColor;
                        else
                            lAYERDATA_STRUCT.m_byFgColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(rmShapeOff[i].PartColor.m_ForeGround.ToString()));
                        if (rmShapeOff[i].PartColor.m_bIfBackGround == true)
                            lAYERDATA_STRUCT.m_byBgColor = offbackColor;
                        else
                            lAYERDATA_STRUCT.m_byBgColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(rmShapeOff[i].PartColor.m_BackGround.ToString()));
                        if (rmShapeOff[i].PartColor.m_bIfPattern == true)
                            lAYERDATA_STRUCT.m_byPattern = offPattern;
                        else
                            lAYERDATA_STRUCT.m_byPattern = (byte)rmShapeOff[i].PartColor.m_Pattern;

                    }
                    else
                    {
                        lAYERDATA_STRUCT.m_byFgColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(rmShapeOff[i].PartColor.m_ForeGround.ToString()));
                        lAYERDATA_STRUCT.m_byBgColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(rmShapeOff[i].PartColor.m_BackGround.ToString()));
                        lAYERDATA_STRUCT.m_byPattern = (byte)rmShapeOff[i].PartColor.m_Pattern;
                    }
                    pLayerDataCDC.m_OffLayerDataArray.Add(lAYERDATA_STRUCT);
                }
            }
            byte onForeColor = 0;
            byte onbackColor = 0;
            byte onPattern = 0;
            onForeColor = 0;
            onbackColor = 0;
            onPattern = 0;
            
            pLayerDataCDC.m_OnLayerDataArray = new System.Collections.Generic.List<LayerDataCDC.LAYERDATA_STRUCT>();
            // Produces exactly OnShapes entries, for example three zeroed entries for a
            // representation with three on shapes, so the on count stays consistent with
            // m_byOnLibraryNo.
            for (int i = 0; i < representation.OnShapes; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT lAYERDATA_STRUCT = new LayerDataCDC.LAYERDATA_STRUCT();
                lAYERDATA_STRUCT.m_byFgColor = onForeColor;
                lAYERDATA_STRUCT.m_byBgColor = onbackColor;
                lAYERDATA_STRUCT.m_byPattern = onPattern;
                pLayerDataCDC.m_OnLayerDataArray.Add(lAYERDATA_STRUCT);
            }
        }

        /// <summary>
        /// Applies layer data back to a label. Both image IDs are first set to the layer data's
        /// library ID, so the representation lookup uses that ID. A negative short wraps when cast
        /// to ushort, for example -1 becomes 65535.
        /// </summary>
        public void OnSetColorsFromLayerdata(LayerDataCDC pLayerDataCDC, ref PartLabelCDC l_pPartLabelCDC)
        {
            lock (this)
            {
                l_pPartLabelCDC.OFFImageID = (ushort)pLayerDataCDC.m_nPartLibraryID;
                l_pPartLabelCDC.ONImageID = (ushort)pLayerDataCDC.m_nPartLibraryID;

                this.SetPartCurrentName(l_pPartLabelCDC.EntityType);
                // If partsMap is missing, the label keeps the new image IDs but no colours or
                // patterns are changed.
                if (partsMap == null)
                    return;

                Representation representation = partsMap.GetParticularRepresentation(this.m_CurrentPartName, l_pPartLabelCDC.OFFImageID);

                if (representation == null)
                    return;

                // Called only when a representation exists for the entity type and the new image
                // ID, passing the layer data whose colours and patterns are to be applied to the
                // label.
                FillColorAndPatternAttributes(representation, ref l_pPartLabelCDC, pLayerDataCDC);
            }

        }

        /// <summary>
        /// Like OnSetColorsFromLayerdata but looks up by the label's existing OFFImageID, which is
        /// not changed here, and may redirect to a flange representation before applying the layer
        /// data.
        /// </summary>
        public void OnSetColorsFromFlangeLayerdata(LayerDataCDC layerDataCDC, ref PartLabelCDC partLabelCDC)
        {
            lock (this)
            {
                this.SetPartCurrentName(partLabelCDC.EntityType);
                Representation spareRepresentation = partsMap.GetParticularRepresentation(this.m_CurrentPartName, partLabelCDC.OFFImageID);
                Representation representation = null;
                // The && clauses bind tighter than the ||, so meters always use the looked-up
                // representation itself. Spare parts, PO bits, POs and intermediate PBS use it
                // only when the alternate flange is on and it is not complex. A null lookup is not
                // a ComplexRepresentation, so in those cases representation becomes null and
                // nothing is applied.
                if (partLabelCDC.EntityType == eEntityType.ET_SPAREPART && partLabelCDC.UseAlternateFlange && !(spareRepresentation is ComplexRepresentation) ||
                    (partLabelCDC.EntityType == eEntityType.ET_POBIT && partLabelCDC.UseAlternateFlange && !(spareRepresentation is ComplexRepresentation)) ||
                    (partLabelCDC.EntityType == eEntityType.ET_PO && partLabelCDC.UseAlternateFlange && !(spareRepresentation is ComplexRepresentation)) ||
                    (partLabelCDC.EntityType == eEntityType.ET_INTERMEDIATE_PBS && partLabelCDC.UseAlternateFlange && !(spareRepresentation is ComplexRepresentation)) ||
                    partLabelCDC.EntityType == eEntityType.E_METER)
                {
                    representation = spareRepresentation;
                }
                else
                {
                    // When the representation is not a ComplexRepresentation, or the lookup
                    // returns null, representation stays null and the null check below skips it.
                    ComplexRepresentation complexRepresentation = spareRepresentation as ComplexRepresentation;
                    if (complexRepresentation != null)
                        representation = complexRepresentation.FlangeRepresentation;
                }

                // Nothing is changed on the label when neither branch produced a representation.
                if (representation != null)
                {
                    FillColorAndPatternAttributes(representation, ref partLabelCDC, layerDataCDC);
                }
            }
        }



    }

}
