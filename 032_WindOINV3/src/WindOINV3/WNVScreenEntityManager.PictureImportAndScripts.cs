/*
 * Remaps picture IDs and script numbers for components brought into a screen by copy/paste or
 * screen reuse. GetPictureNameList walks the components, recursing into gate, double-select and
 * matrix switch groups, and sends each picture ID to ImportReuseScreenImage; that method looks the
 * ID up in ReuseScreenAndCopyPastePictureDataPool, notes names already in the project, and queues
 * the other pictures in PicCDCToBeImported. DirectImportPicture imports one such picture, records
 * its old-to-new ID pair and attaches it to a library. RegisterNewPictureIDForComponents changes
 * only IDs found in that old-to-new map, so it must run after the imports. SetScriptManagerData
 * compiles copied scripts, processes each component, then settles script numbers that clash, using
 * handledScriptIdDic and the yes-to-all and cancel flags that are shared across calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindOINV3.CDC;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        #region WindOINV3 winNVSystem Manipulation related Function
        //register picture data ID after rename
        private void RegisterNewPictureIDForComponents(Dictionary<UInt16, UInt16> OldIDNewID, List<WindOINV3.Common.IComponent> componentList)
        {
            // During copy/paste the active screen's number and type are copied into the picture
            // manager before any RegisterPicture call below; otherwise those values are left
            // unchanged.
            if (WindLDR.Globals.Functions.GlobalFunctions.IsCopyPaste)
            {
                WindOINV3.PictureManager.PictureManager.Default.ActiveScreenNumber = WindOINV3.WNVManager.Default.ActiveScreen.GetComponent().Number;
                WindOINV3.PictureManager.PictureManager.Default.ActiveScreenType = WindOINV3.WNVManager.Default.ActiveScreen.GetComponent().Type;
            }

            // Components that are not part objects, picture components or groups are passed over;
            // IDs missing from OldIDNewID keep their old value and name.
            foreach (WindOINV3.Common.IComponent comp in componentList)
            {
                if (comp is WindOINV3.Data.DataObjects.PartObjectComponent)
                {
                    WindOINV3.Data.DataObjects.PartObjectComponent partObject = (WindOINV3.Data.DataObjects.PartObjectComponent)comp;
                    if (partObject.ComponentType == "PICTUREDISPLAY")
                    { //new code 20060730 for picture settings                    
                        WindOINV3.Common.CDC.DataDisplayCDC.PictureDisplayCDC settings = (WindOINV3.Common.CDC.DataDisplayCDC.PictureDisplayCDC)partObject.partDataCDC;

                        // Pads the name and library lists with one empty entry per ID so the index
                        // writes below stay in range; for example, 3 IDs and 0 names give 3 empty
                        // names and 3 empty library paths.
                        if (settings.SettingsPictureNameList.Count == 0)
                        {
                            for (int i = 0; i < settings.SettingsPictureIDList.Count; i++)
                            {
                                settings.SettingsPictureNameList.Add(string.Empty);
                                settings.SettingsPictureLibList.Add(string.Empty);
                            }
                        }
                        UInt16 newID = 0;
                        for (int i = 0; i < settings.SettingsPictureIDList.Count; i++)
                        {
                            // ID 0 means no picture and is skipped; with map {5→12} the list
                            // [0,5,7] becomes [0,12,7], and only index 1 gets a new name and
                            // library path.
                            if (settings.SettingsPictureIDList[i] != 0 && OldIDNewID.TryGetValue(settings.SettingsPictureIDList[i], out newID))
                            {
                                settings.SettingsPictureIDList[i] = newID;
                                //for picture name and book name
                                settings.SettingsPictureNameList[i] = WindOINV3.PictureManager.PictureManager.Default.GetPictureNameFromPictureID((int)newID);
                                settings.SettingsPictureLibList[i] = WindOINV3.PictureManager.PictureManager.Default.GetPictureLibPathFromPictureId((int)newID);
                                WindOINV3.PictureManager.PictureManager.Default.RegisterPicture(settings, newID); //there may be duplicate register
                            }
                        }
                    }
                    else if (partObject.ComponentType == "MULTISTATELAMP")
                    {
                        // Lamp state images are remapped only when the part's image type is
                        // picture.
                        if (((WindOINV3.CDC.PartImageCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)(partObject)).partDataCDC).ImageType == WindOINV3.CDC.eImageType.E_PICTURE_IMAGE)
                        {
                            WindOINV3.CDC.MultiStateLampCDC settings = (WindOINV3.CDC.MultiStateLampCDC)partObject.partDataCDC;
                            UInt16 nImgID = 0;
                            for (int i = 0; i < settings.StateDataArray.Count; i++)
                            {
                                if (settings.StateDataArray[i].ImageID > 0)
                                {
                                    // Modified on JAN-23-2015. i.e. ImageType was not being changed for Multistate lamp if image type was set to picture type, Not able to open the screen.
                                    WindOINV3.CDC.MultiStateLampCDC.STATEDATA_STRUCT Struct = settings.StateDataArray[i];
                                    // ImageID is narrowed to UInt16 because the map keys are
                                    // UInt16.
                                    if (OldIDNewID.TryGetValue((UInt16)(settings.StateDataArray[i].ImageID), out nImgID))
                                    {
                                        Struct.ImageID = nImgID;
                                        //for picture name
                                        WindOINV3.CDC.PictureCDC pct;
                                        // If the picture is not found, pct stays null and the
                                        // state keeps its old ImageName.
                                        WindOINV3.PictureManager.PictureManager.Default.TryGetPicture(nImgID, out pct);
                                        if (pct != null)
                                        {
                                            Struct.ImageName = pct.PictureName;
                                        }
                                        // StateLibPath is appended to, not cleared; it gains one
                                        // entry for each state whose ID is 0 or mapped, and none
                                        // for a nonzero ID missing from the map.
                                        settings.StateLibPath.Add(WindOINV3.PictureManager.PictureManager.Default.GetPictureLibPathFromPictureId((int)Struct.ImageID));
                                        settings.StateDataArray[i] = Struct;
                                        WindOINV3.PictureManager.PictureManager.Default.RegisterPicture(settings, settings.StateDataArray[i].ImageID);
                                    }
                                }
                                else
                                {
                                    settings.StateLibPath.Add("");
                                }
                            }
                            //for OFF picture
                            if (OldIDNewID.TryGetValue(((WindOINV3.CDC.PartImageCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)partObject).partDataCDC).OFFImageID, out nImgID))
                            {
                                ((WindOINV3.CDC.PartImageCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)partObject).partDataCDC).OFFImageID = nImgID;
                            }
                        }
                    }
                    else if (partObject.ComponentType == "QRCODEDISPLAY")
                    {
                        //New qrcode component
                        WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC cdc = (WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC)partObject.partDataCDC;
                        // The icon ID is remapped and registered only while the icon is in use.
                        if (cdc.IfUseIcon)
                        {
                            UInt16 tempIconImageId = 0;
                            if (OldIDNewID.TryGetValue(cdc.IconImageID, out tempIconImageId))
                            {
                                cdc.IconImageID = tempIconImageId;
                                WindOINV3.PictureManager.PictureManager.Default.RegisterPicture(cdc, tempIconImageId);
                            }
                        }
                    }
                    else if (((WindOINV3.CDC.PartImageCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)(partObject)).partDataCDC).ImageType == WindOINV3.CDC.eImageType.E_PICTURE_IMAGE)
                    {
                        // Remaps every other part type whose image type is picture; each remapped
                        // OFF or ON ID also gets its picture name and library path refreshed.
                        UInt16 newID = 0;
                        if (OldIDNewID.TryGetValue(((WindOINV3.CDC.PartImageCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)partObject).partDataCDC).OFFImageID, out newID))
                        {
                            ((WindOINV3.CDC.PartImageCDC)(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)(partObject)).partDataCDC)).OFFImageID = newID;
                            ((WindOINV3.CDC.ScreenEntityCDC)(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)(partObject)).partDataCDC)).OffPicturePath =
                                WindOINV3.PictureManager.PictureManager.Default.GetPictureNameFromPictureID((int)newID);
                            ((WindOINV3.CDC.ScreenEntityCDC)(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)(partObject)).partDataCDC)).OffPictureLibPath =
                                WindOINV3.PictureManager.PictureManager.Default.GetPictureLibPathFromPictureId((int)newID);
                        }
                        // An ON ID of 0 means no ON picture, so no lookup is done.
                        if (((WindOINV3.CDC.PartImageCDC)(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)(partObject)).partDataCDC)).ONImageID != 0)
                        {
                            if (OldIDNewID.TryGetValue(((WindOINV3.CDC.PartImageCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)partObject).partDataCDC).ONImageID, out newID))
                            {
                                //for ON picture name
                                ((WindOINV3.CDC.PartImageCDC)(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)(partObject)).partDataCDC)).ONImageID = newID;
                                ((WindOINV3.CDC.ScreenEntityCDC)(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)(partObject)).partDataCDC)).OnPicturePath =
                                    WindOINV3.PictureManager.PictureManager.Default.GetPictureNameFromPictureID((int)newID);
                                ((WindOINV3.CDC.ScreenEntityCDC)(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)(partObject)).partDataCDC)).OnPictureLibPath =
                                    WindOINV3.PictureManager.PictureManager.Default.GetPictureLibPathFromPictureId((int)newID);
                            }
                        }
                        // The OFF and ON IDs are both registered whether or not the map changed
                        // them.
                        WindOINV3.PictureManager.PictureManager.Default.RegisterPicture(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)partObject).partDataCDC,
                            ((WindOINV3.CDC.PartImageCDC)(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)(partObject)).partDataCDC)).OFFImageID); //there may be duplicate register
                        WindOINV3.PictureManager.PictureManager.Default.RegisterPicture(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)partObject).partDataCDC,
                            ((WindOINV3.CDC.PartImageCDC)(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)(partObject)).partDataCDC)).ONImageID); //there may be duplicate register
                    }
                }
                else if (comp is WindOINV3.Data.DataObjects.ShapeComponents.PictureComponent)
                {
                    WindOINV3.Data.DataObjects.ShapeComponents.PictureComponent picComponent = (WindOINV3.Data.DataObjects.ShapeComponents.PictureComponent)comp;
                    UInt16 newID = 0;
                    // PictureID is held as UInt32, narrowed to UInt16 for the lookup and widened
                    // again when written back; only the name is refreshed for this type, not a
                    // library path.
                    if (OldIDNewID.TryGetValue((UInt16)(picComponent.PDBitmapCDC.PictureID), out newID))
                    {
                        picComponent.PDBitmapCDC.PictureID = (UInt32)newID;
                        picComponent.PDBitmapCDC.PictureName = WindOINV3.PictureManager.PictureManager.Default.GetPictureNameFromPictureID((int)newID);
                        WindOINV3.PictureManager.PictureManager.Default.RegisterPicture(picComponent.PDBitmapCDC, newID); //there may be duplicate register
                    }
                }
                else if (comp is WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent)
                {
                    // Nested components are remapped with the same map by a recursive call; groups
                    // of other entity types are left unvisited.
                    WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent group = (WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent)comp;
                    // The gate, double-select and matrix switch groups are recursed into, matching
                    // the groups scanned by GetPictureNameList.
                    switch (((WindOINV3.CDC.ScreenEntityCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)group).partDataCDC).EntityType)
                    {
                        case WindOINV3.CDC.eEntityType.ANDGate:
                        case WindOINV3.CDC.eEntityType.NandGate:
                        case WindOINV3.CDC.eEntityType.ORGate:
                        case WindOINV3.CDC.eEntityType.NorGate:
                        case WindOINV3.CDC.eEntityType.XorGate:
                        case WindOINV3.CDC.eEntityType.XNorGate:
                        case WindOINV3.CDC.eEntityType.DoubleSelectDevice:
                        case WindOINV3.CDC.eEntityType.MatrixSwitch:
                            RegisterNewPictureIDForComponents(OldIDNewID, group.ComponentList);
                            break;
                    }
                }
            }
        }
        //handle picture book/library relations
        private void GetPictureNameList(List<WindOINV3.Common.IComponent> componentList, ref List<string> picNameList,
            Dictionary<Int32, WindOINV3.CDC.PictureCDC> tempOffPictureDataPool, ref Dictionary
            <UInt16, UInt16> OldIDNewID,
            ref List<WindOINV3.CDC.PictureCDC> PicCDCToBeImported,
            WindOINV3.CDC.PictureBrowserCDC pictureBrowserCDCFromCopyInst = null)
        {
            // These locals are shared across loop iterations and reassigned for each matching
            // part.
            WindOINV3.Common.CDC.DataDisplayCDC.PictureDisplayCDC settings = null;
            WindOINV3.CDC.MultiStateLampCDC settingsLamp = null;
            foreach (WindOINV3.Common.IComponent comp in componentList)
            {
                // Collects names per component; the list is stored for this component and then
                // merged into the caller's list at the end of the iteration.
                List<string> pictNameList = new List<string>();
                if (comp is WindOINV3.Data.DataObjects.PartObjectComponent)
                {
                    WindOINV3.Data.DataObjects.PartObjectComponent partObject = (WindOINV3.Data.DataObjects.PartObjectComponent)comp;

                    if (partObject.ComponentType == "PICTUREDISPLAY")
                    {
                        settings = (WindOINV3.Common.CDC.DataDisplayCDC.PictureDisplayCDC)partObject.partDataCDC;
                        // An empty ID list is skipped, and zero IDs inside it are skipped too.
                        if (settings.SettingsPictureIDList.Count > 0)//fix for picture
                        {
                            foreach (UInt16 picID in settings.SettingsPictureIDList)
                            {
                                if (picID != 0)
                                {
                                    ImportReuseScreenImage(picID,
                                        ref pictNameList, ref OldIDNewID, ref PicCDCToBeImported);
                                }
                            }
                        }
                    }
                    // These checks are separate ifs, so a PICTUREDISPLAY or QRCODEDISPLAY part
                    // still reaches the image-type test further down.
                    if (partObject.ComponentType == "QRCODEDISPLAY")
                    {
                        WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC qrCodeDisplayCdc =
                            (WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC)partObject.partDataCDC;
                        if (qrCodeDisplayCdc.IfUseIcon && qrCodeDisplayCdc.IconImageID != 0)
                        {
                            ImportReuseScreenImage(qrCodeDisplayCdc.IconImageID, ref pictNameList, ref OldIDNewID, ref PicCDCToBeImported);
                            // The icon's path and library are read from the pool under the old ID,
                            // because IconImageID is not remapped until
                            // RegisterNewPictureIDForComponents.
                            qrCodeDisplayCdc.IconImagePicPath = WindOINV3.PictureManager.PictureManager.Default.
                                ReuseScreenAndCopyPastePictureDataPool[qrCodeDisplayCdc.IconImageID].PictureName;
                            qrCodeDisplayCdc.IconImagePicLibPath = WindOINV3.PictureManager.PictureManager.Default.
                                ReuseScreenAndCopyPastePictureDataPool[qrCodeDisplayCdc.IconImageID].LibraryName;
                        }
                    }

                    // Only the per-state image IDs of a picture-type lamp are collected here;
                    // nonpositive state IDs are skipped.
                    if (partObject.ComponentType == "MULTISTATELAMP")
                    {
                        if (((WindOINV3.CDC.PartImageCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)(partObject)).partDataCDC).ImageType == WindOINV3.CDC.eImageType.E_PICTURE_IMAGE)
                        {
                            settingsLamp = (WindOINV3.CDC.MultiStateLampCDC)partObject.partDataCDC;
                            for (int i = 0; i < settingsLamp.StateDataArray.Count; i++)
                            {
                                if (settingsLamp.StateDataArray[i].ImageID > 0)
                                {
                                    ImportReuseScreenImage(settingsLamp.StateDataArray[i].ImageID,
                                            ref pictNameList, ref OldIDNewID, ref PicCDCToBeImported);
                                }
                            }
                        }
                    }
                    else if (((WindOINV3.CDC.PartImageCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)(partObject)).partDataCDC).ImageType == WindOINV3.CDC.eImageType.E_PICTURE_IMAGE)
                    {
                        // The OFF picture is collected only when the pool holds it, and its path
                        // and library name are then copied from the pool entry.
                        if (WindOINV3.PictureManager.PictureManager.Default.ReuseScreenAndCopyPastePictureDataPool.ContainsKey((int)((WindOINV3.CDC.PartImageCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)partObject).partDataCDC).OFFImageID))
                        {
                            ImportReuseScreenImage(((WindOINV3.CDC.PartImageCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)partObject).partDataCDC).OFFImageID,
                            ref pictNameList, ref OldIDNewID, ref PicCDCToBeImported); ;

                            // for OFF picture name
                            ((WindOINV3.CDC.ScreenEntityCDC)(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)(partObject)).partDataCDC)).OffPicturePath =
                                WindOINV3.PictureManager.PictureManager.Default.ReuseScreenAndCopyPastePictureDataPool
                                [((WindOINV3.CDC.PartImageCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)partObject).partDataCDC).OFFImageID].PictureName;
                            ((WindOINV3.CDC.ScreenEntityCDC)(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)(partObject)).partDataCDC)).OffPictureLibPath =
                                WindOINV3.PictureManager.PictureManager.Default.ReuseScreenAndCopyPastePictureDataPool
                                [((WindOINV3.CDC.PartImageCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)partObject).partDataCDC).OFFImageID].LibraryName;
                        }
                        // When ON and OFF share an ID, the ON path and library are copied from the
                        // OFF values set just above instead of importing again; for example,
                        // OFF=ON=7 gives OnPicturePath equal to OffPicturePath.
                        if (((WindOINV3.CDC.PartImageCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)partObject).partDataCDC).OFFImageID !=
                                  ((WindOINV3.CDC.PartImageCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)partObject).partDataCDC).ONImageID)
                        {
                            // An ON ID of 0 means no ON picture; a nonzero ID is used only if the
                            // pool holds it.
                            if (((WindOINV3.CDC.PartImageCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)partObject).partDataCDC).ONImageID
                                != 0)//NV4.8.0 Symptom: A project comefrom old NV4 ver.1  picture information  lost when opening it in NVv4.8.
                            {
                                if (WindOINV3.PictureManager.PictureManager.Default.ReuseScreenAndCopyPastePictureDataPool.ContainsKey(
                                    (int)((WindOINV3.CDC.PartImageCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)partObject).partDataCDC).ONImageID))//fix add for picture
                                {
                                    ImportReuseScreenImage(((WindOINV3.CDC.PartImageCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)partObject).partDataCDC).ONImageID,
                                                    ref pictNameList, ref OldIDNewID, ref PicCDCToBeImported);
                                    // for ON picture name
                                    ((WindOINV3.CDC.ScreenEntityCDC)(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)(partObject)).partDataCDC)).OnPicturePath =
                                        WindOINV3.PictureManager.PictureManager.Default.ReuseScreenAndCopyPastePictureDataPool
                                        [((WindOINV3.CDC.PartImageCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)partObject).partDataCDC).ONImageID].PictureName;
                                    ((WindOINV3.CDC.ScreenEntityCDC)(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)(partObject)).partDataCDC)).OnPictureLibPath =
                                        WindOINV3.PictureManager.PictureManager.Default.ReuseScreenAndCopyPastePictureDataPool
                                        [((WindOINV3.CDC.PartImageCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)partObject).partDataCDC).ONImageID].LibraryName;
                                }
                            }
                        }
                        else
                        {//0019353: same ON and OFF picture, the ON picture takes the OFF picture name after converting
                            ((WindOINV3.CDC.ScreenEntityCDC)(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)(partObject)).partDataCDC)).OnPicturePath =
                                ((WindOINV3.CDC.ScreenEntityCDC)(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)(partObject)).partDataCDC)).OffPicturePath;

                            ((WindOINV3.CDC.ScreenEntityCDC)(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)(partObject)).partDataCDC)).OnPictureLibPath =
                            ((WindOINV3.CDC.ScreenEntityCDC)(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)(partObject)).partDataCDC)).OffPictureLibPath;
                        }

                    }
                }
                else if (comp is WindOINV3.Data.DataObjects.ShapeComponents.PictureComponent)
                {
                    WindOINV3.Data.DataObjects.ShapeComponents.PictureComponent component =
                        (WindOINV3.Data.DataObjects.ShapeComponents.PictureComponent)comp;
                    // PictureID is narrowed to UInt16 to match the pool lookup.
                    ImportReuseScreenImage((UInt16)(component.PDBitmapCDC.PictureID),
                            ref pictNameList, ref OldIDNewID, ref PicCDCToBeImported);
                }
                // The recursion fills this group's own name list, so the group's comAndPicNameDic
                // entry holds its nested components' names, and each nested component also gets
                // its own entry.
                if (comp is WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent)
                {
                    WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent group =
                        (WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent)comp;
                    switch (((WindOINV3.CDC.ScreenEntityCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)group).partDataCDC).EntityType)
                    {
                        case WindOINV3.CDC.eEntityType.ANDGate:
                        case WindOINV3.CDC.eEntityType.NandGate:
                        case WindOINV3.CDC.eEntityType.ORGate:
                        case WindOINV3.CDC.eEntityType.NorGate:
                        case WindOINV3.CDC.eEntityType.XorGate:
                        case WindOINV3.CDC.eEntityType.XNorGate:
                        case WindOINV3.CDC.eEntityType.DoubleSelectDevice:
                        case WindOINV3.CDC.eEntityType.MatrixSwitch:
                            GetPictureNameList(group.ComponentList, ref pictNameList,
                            tempOffPictureDataPool, ref OldIDNewID, ref PicCDCToBeImported,
                            pictureBrowserCDCFromCopyInst);
                            break;
                    }
                }
                // Records the names this component uses, keyed by the component object.
                comAndPicNameDic.Add(comp, pictNameList);
                // Merges into the caller's list without duplicates, keeping first-seen order.
                foreach (string picName in pictNameList)
                {
                    if (!picNameList.Contains(picName))
                        picNameList.Add(picName);
                }
            }
        }
        /// <summary>
        /// Does nothing for IDs missing from the reuse/copy-paste pool.
        /// </summary>
        private void ImportReuseScreenImage(UInt16 pictureID, ref List<string> picNameList, ref Dictionary
            <UInt16, UInt16> OldIDNewID, ref List<WindOINV3.CDC.PictureCDC> PicCDCToBeImported)
        {
            if (WindOINV3.PictureManager.PictureManager.Default.ReuseScreenAndCopyPastePictureDataPool.ContainsKey(pictureID)) //fix for picture            
            {
                Boolean bFlag = false;
                WindOINV3.CDC.PictureCDC pictureCDC = new WindOINV3.CDC.PictureCDC();
                pictureCDC = WindOINV3.PictureManager.PictureManager.Default.ReuseScreenAndCopyPastePictureDataPool[pictureID];
                // True when a project picture has this name and the name was newly added to the
                // list; in that case the picture is not queued.
                bFlag = AddPicNameToList(pictureCDC.PictureName, ref picNameList);
                // Makes sure the picture's book has an entry in BookNameToPictureIDMap, even an
                // empty one, whether or not the picture is queued.
                if (!WindOINV3.PictureManager.PictureManager.Default.BookNameToPictureIDMap.Keys.Contains(pictureCDC.LibraryName))
                {
                    WindOINV3.PictureManager.PictureManager.Default.BookNameToPictureIDMap.Add(pictureCDC.LibraryName, new List<int>());
                }
                // Queues the picture only if its name is not already handled, no project picture
                // supplied it, the name is not yet in the list and it is not already queued; for
                // example, pool {7: "Logo"} with no "Logo" in the project queues entry 7 and
                // leaves the list unchanged.
                if (!handledPictureIdDic.ContainsKey(pictureCDC.PictureName) && !bFlag && !picNameList.Contains(pictureCDC.PictureName)
                  && !PicCDCToBeImported.Contains(pictureCDC))
                {
                    PicCDCToBeImported.Add(pictureCDC);
                }
            }
        }
        private Boolean AddPicNameToList(string picName, ref List<string> picNameList)
        {
            Boolean bFlag = false;
            // Names already in handledPictureIdDic are never added and give false.
            if (!handledPictureIdDic.ContainsKey(picName))
            {
                // Scans every picture in the project pool; the Contains check keeps a name from
                // being added twice.
                foreach (WindOINV3.CDC.PictureCDC pictureCDC in
                      WindOINV3.PictureManager.PictureManager.Default.PictureDataPool.Values)
                {
                    if (picName == pictureCDC.PictureName && !picNameList.Contains(picName))
                    {
                        picNameList.Add(picName);
                        bFlag = true;
                    }
                }
            }
            // False also when the name was already in the list, so the caller's own Contains check
            // then blocks queueing.
            return bFlag;
        }
        //handle picture book/library relations
        private void DirectImportPicture(WindOINV3.CDC.PictureCDC oldOffPictureCDC,
            ref Dictionary<UInt16, UInt16> OldIDNewID)
        {
            UInt16 oldPictureID = 0;
            oldPictureID = oldOffPictureCDC.PictureID;
            // The ID is cleared before the import, and the value read back from the same object
            // afterwards is treated as the newly assigned ID.
            oldOffPictureCDC.PictureID = 0;
            WindOINV3.PictureManager.PictureManager.Default.ImportFromDiskFile(oldOffPictureCDC, true, true, true,
                WindOINV3.CDC.FunctionType.Copy_Paste);
            // The first mapping recorded for an old ID wins; later imports with the same old ID do
            // not replace it.
            if (!OldIDNewID.Keys.Contains(oldPictureID))
            {
                OldIDNewID.Add(oldPictureID, oldOffPictureCDC.PictureID);
            }
            Boolean isLibraryAvailable = false;
            if (PictureManager.PictureManager.Default.PictureBrowserCDC.PictureLibCDCList.Count > 0)
            {
                // The loop does not stop at the first match, so every library with a matching name
                // gets a reference and the name lookup entry.
                foreach (PictureLibraryDataCDC picLibrary in PictureManager.PictureManager.Default.PictureBrowserCDC.PictureLibCDCList)
                {
                    if (picLibrary.LibraryName == oldOffPictureCDC.LibraryName)
                    {
                        picLibrary.PictureReferneceCDCList.Add(new PictureReferneceCDC(oldOffPictureCDC));
                        PictureManager.PictureManager.Default.PictureBrowserCDC.PicNameToPicture[oldOffPictureCDC.PictureName] = oldOffPictureCDC;
                        isLibraryAvailable = true;
                    }
                }
            }
            // When no library has the picture's book name, a new one is created holding just this
            // picture and is appended to the browser's library list.
            if (!isLibraryAvailable)
            {
                PictureLibraryDataCDC newLibrary = new PictureLibraryDataCDC();
                newLibrary.LibraryName = oldOffPictureCDC.LibraryName;
                newLibrary.PictureReferneceCDCList.Add(new PictureReferneceCDC(oldOffPictureCDC));
                PictureManager.PictureManager.Default.PictureBrowserCDC.PicNameToPicture[oldOffPictureCDC.PictureName] = oldOffPictureCDC;
                isLibraryAvailable = true;
                PictureManager.PictureManager.Default.PictureBrowserCDC.PictureLibCDCList.Add(newLibrary);
            }
        }
        private void SetScriptManagerData(WindOINV3.Data.DataObjects.Screen.ScreenPropertyComponent screen,
           List<WindOINV3.Common.IComponent> componentList,
           SortedList<Int32, WindLDR.ScriptManager.Interfaces.IScript> scriptListWNVFromCopy, string title, string errorMsg,
           Boolean isCopyPaste = false, Boolean isPartLib = false)
        {
            List<int> conflictScriptIds = new List<int>();
            // Copied scripts are compiled only for plain copy/paste; part-library copies keep
            // their script numbers and skip this step.
            if (isCopyPaste && !isPartLib)
            {
                // isPartLib used for harmonious NV: Lib copy script don't need change the script number
                // Copy/Paste
                WindLDR.ConfigurationManagement.ConfigurationManager configMgr = WindLDR.ConfigurationManagement.ConfigurationManager.Instance;
                // Loads the WNV script instructions into the script manager's configuration before
                // any copied script is compiled.
                WindLDR.ScriptManager.ConfigurationManager.ConfigManager.Instance.WNVScriptInstructions = configMgr.GetWNVScriptInstructions();
                // IR5174: Copies from one script and switch to another script to paste were pasted only after compilation because there were no inet instructions just after paste
                foreach (KeyValuePair<Int32, WindLDR.ScriptManager.Interfaces.IScript> script in scriptListWNVFromCopy)
                {
                    CompileScriptForManagerDataInCopyPaste(script.Value);
                }
            }
            foreach (WindOINV3.Common.IComponent comp in componentList)
            {
                // conflictScriptIds starts empty and is passed only here, so any clashing script
                // IDs handled below come from this per-component call.
                SetScriptManagerDataForEachComponent(screen, scriptListWNVFromCopy,
                    isCopyPaste, conflictScriptIds, comp, isPartLib);
            }

            Int32 oldID = 0;
            // One dialog handler with a localized title is reused for every conflicting ID.
            WindOINV3.PictureManager.Handlers.ConfirmationMessageBoxHandler confirmationMessageBoxHandler =
               new WindOINV3.PictureManager.Handlers.ConfirmationMessageBoxHandler
               (WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString(title), false, true);
            //new code 20060406
            foreach (int nID in conflictScriptIds)
            {
                WindOINV3.PictureManager.Handlers.ConfirmationDialogBoxResult result;
                // Once yes-to-all or cancel is set, by this call or an earlier one since both are
                // fields, the stored answer is reused without showing a dialog.
                if (isYesToAllClickedForScript || isCancelClickedForScript)
                {
                    result = isYesToAllClickedForScript ? WindOINV3.PictureManager.Handlers.ConfirmationDialogBoxResult.YesToAll :
                    WindOINV3.PictureManager.Handlers.ConfirmationDialogBoxResult.Cancel;
                    handledScriptIdDic.Add(nID, result);
                }
                else
                {
                    // The localized message is formatted with the clashing script number as its
                    // first argument.
                    confirmationMessageBoxHandler.ShowConformationDialog(string.Format(
                          WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString(errorMsg), nID));

                    result = confirmationMessageBoxHandler.Result;
                    // Each answer is recorded per script ID in handledScriptIdDic.
                    handledScriptIdDic.Add(nID, result);
                }
                if (result == WindOINV3.PictureManager.Handlers.ConfirmationDialogBoxResult.Yes ||
                    result == WindOINV3.PictureManager.Handlers.ConfirmationDialogBoxResult.YesToAll)
                {
                    // Yes and yes-to-all overwrite the existing script with the copied one;
                    // IsDeviceRemoved is OR-ed, so once true it stays true.
                    WNVManager.Default.ScriptListWNV[nID] = scriptListWNVFromCopy[nID];//use scriptListWNVFromCopy[nID] to overwrite screen manager script data, if found duplicate script nos
                    screen.IsDeviceRemoved = scriptListWNVFromCopy[nID].DeviceRemoved || screen.IsDeviceRemoved;
                    if (result == WindOINV3.PictureManager.Handlers.ConfirmationDialogBoxResult.YesToAll)
                    {

                        isYesToAllClickedForScript = true;
                    }
                }
                else if (result == WindOINV3.PictureManager.Handlers.ConfirmationDialogBoxResult.Rename)
                {
                    ////保存原先界面中使用的script号            
                    List<Int32> savedUsedNo = new List<Int32>();
                    // Snapshots the script numbers currently in use and hands them to
                    // ScriptHandler before the editor opens.
                    for (int i = 0; i < WNVManager.Default.ScriptListWNV.Count; i++)
                    {
                        savedUsedNo.Add(WNVManager.Default.ScriptListWNV.Keys[i]);
                    }
                    WindLDR.ScriptManager.ScriptHandler.Instance.UsedScriptNos = savedUsedNo;

                    ////保存原先导入数据中script号的数据信息         
                    WindLDR.ScriptManager.Interfaces.IScript newScript = scriptListWNVFromCopy[nID];
                    // The old ID is kept because the editor receives newScript by ref and may
                    // change its ScriptId.
                    oldID = newScript.ScriptId;


                    DialogResult dlgReslut = WindLDR.ScriptManager.ScriptHandler.Instance.ShowScriptEditorDialog(ref newScript, WindLDR.ScriptManager.Enums.ScriptLauncher.WNV, false, false);
                    if (dlgReslut == DialogResult.OK)
                    {

                        // If the chosen number already exists, that entry is overwritten;
                        // otherwise the device info is reset to one entry for the new ID and the
                        // script is added. Both paths copy the compiler's used-device list into a
                        // new list.
                        if (WNVManager.Default.ScriptListWNV.Keys.Contains(newScript.ScriptId))
                        {
                            //Adding / overwriting the script data of the pasted script into the newScript 
                            newScript.ArrUsedDevicesInfo[newScript.ScriptId] = new List<WindLDR.ScriptManager.ScriptCompiler.UsedDeviceInfo>(WindLDR.ScriptManager.ScriptCompiler.CCode.m_dwArrUsedDevicesInfo);
                            WNVManager.Default.ScriptListWNV[newScript.ScriptId] = newScript;
                        }
                        else
                        {
                            newScript.ArrUsedDevicesInfo.Clear();
                            newScript.ArrUsedDevicesInfo.Add(newScript.ScriptId, new List<WindLDR.ScriptManager.ScriptCompiler.UsedDeviceInfo>(WindLDR.ScriptManager.ScriptCompiler.CCode.m_dwArrUsedDevicesInfo));
                            WNVManager.Default.ScriptListWNV.Add(newScript.ScriptId, newScript);
                        }
                        // Keyed by old ID, so a later rename of the same old ID replaces the
                        // target.
                        oldNewScriptIdDic[oldID] = newScript.ScriptId;
                        screen.IsDeviceRemoved = scriptListWNVFromCopy[nID].DeviceRemoved || screen.IsDeviceRemoved;
                    }

                    //script no. and component id binding
                    {
                        // Rebinding applies every entry collected so far, not just this rename, to
                        // all components, and it runs even when the editor was not closed with OK.
                        foreach (Int32 Id in oldNewScriptIdDic.Keys)
                        {
                            foreach (WindOINV3.Common.IComponent partObject in componentList)
                            {
                                OverwriteScriptIDForComponent(oldNewScriptIdDic, Id, partObject);//overwrite script id for component
                            }
                        }
                    }
                }
                else if (result == WindOINV3.PictureManager.Handlers.ConfirmationDialogBoxResult.Cancel)
                {
                    // Cancel stops the loop, so later conflicting IDs are neither asked about nor
                    // recorded; answers other than yes, yes-to-all, rename and cancel are only
                    // recorded.
                    isCancelClickedForScript = true;
                    break;
                }
            }
            // The device holder settings are refreshed from the final script list on every path,
            // including after cancel.
            Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.ScriptListWNV);
        }
        #endregion
    }
}
