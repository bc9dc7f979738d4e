/*
 * Keeps picture and representation registrations in step with part image settings, and copies
 * default colours from option sets onto the default part templates. SetImageProperties compares a
 * part before and after an edit: when the image type changes, everything the old part held is
 * released through UnregisterImageProperties and the new part's images are taken through
 * RegisterImageProperties. When the type is the same, only the image IDs that differ are swapped,
 * and multi-state lamps go through a per-state path instead. For NOTEXIST parts, OFF/ON images go
 * through RepresentationManager and the picture-list and QR icon IDs go through PictureManager;
 * for EXIST parts, every image goes through PictureManager. The isImageModified field is set as a
 * side effect of each call. InitializeDefaultProperties builds the defaults container once and
 * then copies colours into it from either the colour or the mono option set.
 */
using AlarmListDisplayCDC = WindOINV3.CDC.AlarmListDisplayCDC;
using AlarmLogDisplayCDC = WindOINV3.CDC.AlarmLogDisplayCDC;
using DataDisplayCDC = WindOINV3.Common.CDC.DataDisplayCDC;
using DataLogDisplayCDC = WindOINV3.CDC.DataLogDisplayCDC;
using QRCodeDisplayCDC = WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC;
using System;
using System.Linq;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// Set image properties change
        /// </summary>
        /// <param name="initialPartLabelCDC"></param>
        /// <param name="newPartLabelCDC"></param>
        public void SetImageProperties(PartLabelCDC initialPartLabelCDC, PartLabelCDC newPartLabelCDC)
        {
            // If either part is null, nothing is registered or released and isImageModified keeps
            // its previous value.
            if (initialPartLabelCDC == null || newPartLabelCDC == null)
                return;
            // A change of image type means none of the old registrations can be reused, so the old
            // part releases everything it holds before the new part registers its own.
            if (initialPartLabelCDC.ImageType != newPartLabelCDC.ImageType)
            {
                // Releasing comes before registering so that an ID both parts share ends up
                // registered once, for the new part.
                UnregisterImageProperties(initialPartLabelCDC);
                // This case applies only when leaving KEYPAD for another type while the new part
                // has no OFF image (ID 0); the part then gets the default representation before it
                // is registered.
                if (eImageType.KEYPAD == initialPartLabelCDC.ImageType &&
                    eImageType.KEYPAD != newPartLabelCDC.ImageType &&
                    newPartLabelCDC.OFFImageID == 0)
                {
                    RepManager.RepresentationManager.Default.SetDefaultRepresentation(newPartLabelCDC);
                    // The old end point is copied after SetDefaultRepresentation, so the old end
                    // point is the value that remains on the new part.
                    newPartLabelCDC.ptEnd = initialPartLabelCDC.ptEnd;
                }
                RegisterImageProperties(newPartLabelCDC);
                // Every type change counts as an image change, even when the new type registers
                // nothing.
                isImageModified = true;
            }
            else
            {
                // In the same-type path the flag starts false and is raised only by the specific
                // ID changes below; the multi-state lamp path never raises it.
                isImageModified = false;
                // Multi-state lamps keep one image per state rather than a single OFF/ON pair, so
                // they are handled apart from this switch. KEYPAD has no case here, so a KEYPAD
                // part with an unchanged type changes no registrations.
                if (newPartLabelCDC.EntityType != eEntityType.E_MULTISTATE_LAMP)
                {
                    switch (initialPartLabelCDC.ImageType)
                    {
                        case eImageType.NOTEXIST:
                            // A changed OFF image is swapped in RepresentationManager. An ID of 0
                            // is neither released nor registered, and only releasing a non-zero
                            // old ID sets isImageModified. Example: old 0, new 5 registers 5 and
                            // leaves the flag false.
                            if (initialPartLabelCDC.OFFImageID != newPartLabelCDC.OFFImageID)
                            {
                                if (initialPartLabelCDC.OFFImageID > 0)
                                {
                                    isImageModified = true;
                                    RepresentationManager.Default.UnregisterRepresentation(initialPartLabelCDC.OFFImageID, initialPartLabelCDC.EntityType);
                                }
                                if (newPartLabelCDC.OFFImageID > 0)
                                    RepresentationManager.Default.RegisterRepresentation(newPartLabelCDC.OFFImageID, newPartLabelCDC.EntityType);
                            }
                            else if (newPartLabelCDC.EntityType == eEntityType.E_PICTURE)
                            {
                                // The direct cast requires a part whose EntityType is E_PICTURE to
                                // be a PictureDisplayCDC. The old part is tested with "is" first,
                                // so an old part of another class leaves OldDataCDC null and
                                // nothing is released for it.
                                DataDisplayCDC.PictureDisplayCDC partDataCDC = (DataDisplayCDC.PictureDisplayCDC)newPartLabelCDC;
                                DataDisplayCDC.PictureDisplayCDC OldDataCDC = null;
                                if (initialPartLabelCDC is DataDisplayCDC.PictureDisplayCDC)
                                {
                                    OldDataCDC = (DataDisplayCDC.PictureDisplayCDC)initialPartLabelCDC;
                                }

                                if (OldDataCDC != null && OldDataCDC.SettingsPictureIDList != null)
                                {
                                    // Every non-zero picture ID in the old settings list is
                                    // released, whether or not it changed. The list is copied with
                                    // ToList so ForEach runs over a snapshot.
                                    OldDataCDC.SettingsPictureIDList.Where(picID => picID != 0).ToList().
                                        ForEach(picID => PictureManager.PictureManager.Default.UnRegisterPicture(OldDataCDC, picID));
                                }

                                if (partDataCDC != null)
                                {
                                    if (partDataCDC.SettingsPictureIDList != null)
                                    {
                                        // All non-zero picture IDs of the new list are then
                                        // registered again. An ID that is in both lists is
                                        // therefore released and registered once, and the net
                                        // count stays the same.
                                        partDataCDC.SettingsPictureIDList.Where(picID => picID != 0).ToList().
                                            ForEach(picID => PictureManager.PictureManager.Default.RegisterPicture(partDataCDC, picID));
                                    }
                                }
                            }
                            else if (newPartLabelCDC.EntityType == eEntityType.QRCode)
                            {
                                // The QR code path follows the picture path but with a single icon
                                // ID. An icon ID of 0 or less is neither released nor registered.
                                QRCodeDisplayCDC partDataCDC = (QRCodeDisplayCDC)newPartLabelCDC;
                                QRCodeDisplayCDC OldDataCDC = null;
                                if (initialPartLabelCDC is QRCodeDisplayCDC)
                                {
                                    OldDataCDC = (QRCodeDisplayCDC)initialPartLabelCDC;
                                }

                                if (OldDataCDC != null && OldDataCDC.IconImageID > 0)
                                {
                                    PictureManager.PictureManager.Default.UnRegisterPicture(initialPartLabelCDC, ((QRCodeDisplayCDC)initialPartLabelCDC).IconImageID);
                                }

                                if (partDataCDC != null && partDataCDC.IconImageID > 0)
                                {
                                    PictureManager.PictureManager.Default.RegisterPicture(newPartLabelCDC, ((QRCodeDisplayCDC)newPartLabelCDC).IconImageID);
                                }
                            }
                            break;
                        case eImageType.EXIST:
                            // For EXIST parts the OFF and ON images are compared separately, so
                            // changing only one of them swaps only that picture. There is no zero
                            // check here: a changed ID is passed to PictureManager even when it is
                            // 0.
                            if (initialPartLabelCDC.OFFImageID != newPartLabelCDC.OFFImageID)
                            {
                                isImageModified = true;
                                PictureManager.PictureManager.Default.UnRegisterPicture(initialPartLabelCDC, initialPartLabelCDC.OFFImageID);
                                PictureManager.PictureManager.Default.RegisterPicture(newPartLabelCDC, newPartLabelCDC.OFFImageID);
                            }
                            // The ON image follows the same release-then-register order, using the
                            // old part for the release and the new part for the registration.
                            if (initialPartLabelCDC.ONImageID != newPartLabelCDC.ONImageID)
                            {
                                isImageModified = true;
                                PictureManager.PictureManager.Default.UnRegisterPicture(initialPartLabelCDC, initialPartLabelCDC.ONImageID);
                                PictureManager.PictureManager.Default.RegisterPicture(newPartLabelCDC, newPartLabelCDC.ONImageID);
                            }
                            break;
                    }
                }
                else
                {
                    // Lamps of the same image type are reconciled state by state instead of
                    // through the OFF/ON IDs.
                    SetImagePropertiesForMultiStateLamp(initialPartLabelCDC, newPartLabelCDC);
                }
            }
        }

        /// <summary>
        /// Set image properties change for Multi State Lamp.
        /// </summary>
        /// <param name="initialPartLabelCDC"></param>
        /// <param name="newPartLabelCDC"></param>
        private void SetImagePropertiesForMultiStateLamp(PartLabelCDC initialPartLabelCDC, PartLabelCDC newPartLabelCDC)
        {
            // When the old part is not a multi-state lamp, such as a pasted default or a copied
            // part, a fresh lamp is used as the baseline. Its ImageType, set by its constructor,
            // then decides which manager the per-state calls below use.
            MultiStateLampCDC InitialMultiLampCDC = new MultiStateLampCDC();
            // Initial Multi State Lamp Setting data is used for paste default or copied multi state lamp.
            if (!(initialPartLabelCDC is MultiStateLampCDC))
            {
                // Each state of the baseline is replaced with a STATEDATA_STRUCT(true). This gives
                // every new state something to be compared against, and any state whose ImageID is
                // not greater than 0 has nothing to release.
                for (int count = 0; count < InitialMultiLampCDC.StateDataArray.Count; count++)
                    InitialMultiLampCDC.StateDataArray[count] = new MultiStateLampCDC.STATEDATA_STRUCT(true);
            }
            else
            {
                // When the old part is a lamp it is used directly, so its own state IDs are what
                // get released.
                InitialMultiLampCDC = (MultiStateLampCDC)initialPartLabelCDC;
            }
            // The baseline always goes in as the initial part, and the new part must be a
            // MultiStateLampCDC because it is cast without a check.
            SetPropertiesForMultiStateLamp(InitialMultiLampCDC, newPartLabelCDC);
        }

        /// <summary>
        /// Set image properties change for Multi State Lamp.
        /// </summary>
        /// <param name="initialPartLabelCDC"></param>
        /// <param name="newPartLabelCDC"></param>
        private void SetPropertiesForMultiStateLamp(PartLabelCDC initialPartLabelCDC, PartLabelCDC newPartLabelCDC)
        {
            // The new lamp's state count drives the loop. States that only the initial lamp has
            // are released after it.
            for (int index = 0; index < ((MultiStateLampCDC)newPartLabelCDC).StateDataArray.Count; index++)
            {
                // States that exist in both lamps are swapped only when their IDs differ. Example:
                // initial has 5 states and new has 3, so indices 0–2 are compared here and indices
                // 3–4 are released by the second loop. With 3 initial and 5 new, indices 3–4 are
                // registered in the else branch.
                if (index < ((MultiStateLampCDC)initialPartLabelCDC).StateDataArray.Count)
                { 
                    // Changed image ID for each MultiStateLampData updated.
                    if (((MultiStateLampCDC)initialPartLabelCDC).StateDataArray[index].ImageID != ((MultiStateLampCDC)newPartLabelCDC).StateDataArray[index].ImageID)
                    {
                        // An old ID of 0 has nothing to release. The register call that follows
                        // makes its own check for a zero new ID.
                        if (((MultiStateLampCDC)initialPartLabelCDC).StateDataArray[index].ImageID > 0)
                        {
                            UnRegisterImageForMultiStateLamp(initialPartLabelCDC, newPartLabelCDC, index);
                        }
                        RegisterImageForMultiStateLamp(initialPartLabelCDC, newPartLabelCDC, index);
                    }
                }
                else
                {
                    // A state that the initial lamp does not have is registered outright, because
                    // there is no old ID to compare.
                    RegisterImageForMultiStateLamp(initialPartLabelCDC, newPartLabelCDC, index);
                }
            }
            // This loop starts at the new lamp's count, so it runs only when the initial lamp has
            // more states than the new one.
            for (int index = ((MultiStateLampCDC)newPartLabelCDC).StateDataArray.Count; index < ((MultiStateLampCDC)initialPartLabelCDC).StateDataArray.Count; index++)
            {
                if (((MultiStateLampCDC)initialPartLabelCDC).StateDataArray[index].ImageID > 0)
                {
                    UnRegisterImageForMultiStateLamp(initialPartLabelCDC, newPartLabelCDC, index);
                }
            }
        }

        /// <summary>
        /// Unregister images for MultiStateLampData which it's no changed.
        /// </summary>
        /// <param name="initialPartLabelCDC"></param>
        /// <param name="newPartLabelCDC"></param>
        /// <param name="index"></param>
        private void UnRegisterImageForMultiStateLamp(PartLabelCDC initialPartLabelCDC, PartLabelCDC newPartLabelCDC, int index)
        {
            // The manager is chosen from the initial part's ImageType. A KEYPAD type, or any other
            // type, releases nothing.
            if (initialPartLabelCDC.ImageType == eImageType.NOTEXIST)
            {
                // Multi State Lamp OFF and ON is as DefaultRepresentation.
                RepresentationManager.Default.UnregisterRepresentation(((MultiStateLampCDC)initialPartLabelCDC).StateDataArray[index].ImageID,
                                                    initialPartLabelCDC.EntityType);
            }
            else if (initialPartLabelCDC.ImageType == eImageType.EXIST)
            {
                // Pictures are released against the initial part, the same owner they were
                // registered for.
                PictureManager.PictureManager.Default.UnRegisterPicture(initialPartLabelCDC, ((MultiStateLampCDC)initialPartLabelCDC).StateDataArray[index].ImageID);
            }
        }

        /// <summary>
        /// Register images for MultiStateLampData which it's changed.
        /// </summary>
        /// <param name="initialPartLabelCDC"></param>
        /// <param name="newPartLabelCDC"></param>
        /// <param name="index"></param>
        private void RegisterImageForMultiStateLamp(PartLabelCDC initialPartLabelCDC, PartLabelCDC newPartLabelCDC, int index)
        {
            // A state ID of 0 or less means the state has no image, so nothing is registered. The
            // manager is still chosen from the initial part's ImageType; on the same-type path it
            // matches the new part's type.
            if (((MultiStateLampCDC)newPartLabelCDC).StateDataArray[index].ImageID > 0)
            {
                // NOTEXIST state IDs are treated as representation IDs, so they go through
                // RepresentationManager, the same way as the single OFF image of other parts.
                if (initialPartLabelCDC.ImageType == eImageType.NOTEXIST)
                {
                    // Multi State Lamp OFF and ON is as DefaultRepresentation.
                    RepresentationManager.Default.RegisterRepresentation(((MultiStateLampCDC)newPartLabelCDC).StateDataArray[index].ImageID,
                                                        newPartLabelCDC.EntityType);
                }
                else if (initialPartLabelCDC.ImageType == eImageType.EXIST)
                {
                    // The picture is registered against the new part, which now owns it.
                    PictureManager.PictureManager.Default.RegisterPicture(newPartLabelCDC, ((MultiStateLampCDC)newPartLabelCDC).StateDataArray[index].ImageID);
                }
            }
        }

        /// <summary>
        /// This merthod is used to unregister Image Properties
        /// </summary>
        /// <param name="partLabelCDC"></param>
        public void UnregisterImageProperties(PartLabelCDC partLabelCDC)
        {
            // A null part is ignored. Each image type releases the IDs that belong to it, and
            // KEYPAD releases nothing.
            if (partLabelCDC != null)
            {
                switch (partLabelCDC.ImageType)
                {
                    case eImageType.NOTEXIST:
                        {
                            // A NOTEXIST picture part releases the pictures in its settings list,
                            // skipping IDs of 0. It then falls through to the OFF representation
                            // release below, because E_PICTURE is not a lamp.
                            if (partLabelCDC.EntityType == eEntityType.E_PICTURE)
                            {
                                DataDisplayCDC.PictureDisplayCDC picCDC = (DataDisplayCDC.PictureDisplayCDC)partLabelCDC;
                                for (int i = 0; i < picCDC.SettingsPictureIDList.Count; i++)
                                {
                                    if (picCDC.SettingsPictureIDList[i] != 0)
                                    {
                                        PictureManager.PictureManager.Default.UnRegisterPicture(picCDC, picCDC.SettingsPictureIDList[i]);
                                    }
                                }
                            }
                            // The QR icon is released with no zero check, and the part's OFF
                            // representation is then released as well.
                            if (partLabelCDC.EntityType == eEntityType.QRCode)
                            {
                                QRCodeDisplayCDC picCDC = (QRCodeDisplayCDC)partLabelCDC;
                                PictureManager.PictureManager.Default.UnRegisterPicture(picCDC, picCDC.IconImageID);
                            }

                            // Every non-lamp part, including picture and QR code parts, gives up
                            // its single OFF representation. A lamp instead gives up one
                            // representation for each state whose ID is greater than 0.
                            if (partLabelCDC.EntityType != eEntityType.E_MULTISTATE_LAMP)
							{
                                RepresentationManager.Default.UnregisterRepresentation(partLabelCDC.OFFImageID, partLabelCDC.EntityType);
                            }
                            else
                            {
                                for (int count = 0; count < ((MultiStateLampCDC)partLabelCDC).StateDataArray.Count; count++)
                                {
                                    MultiStateLampCDC.STATEDATA_STRUCT state = ((MultiStateLampCDC)partLabelCDC).StateDataArray[count];
                                    if (state.ImageID > 0)
                                    {
                                        RepresentationManager.Default.UnregisterRepresentation(((MultiStateLampCDC)partLabelCDC).StateDataArray[count].ImageID, partLabelCDC.EntityType);
                                    }
                                }
                            }
                            break;
                        }
                    case eImageType.EXIST:
                        {
                            if (partLabelCDC.EntityType == eEntityType.E_MULTISTATE_LAMP)
                            {
                                // For EXIST lamps each state image greater than 0 is released from
                                // PictureManager against the same part.
                                for (int index = 0; index < ((MultiStateLampCDC)partLabelCDC).StateDataArray.Count; index++)
                                {
                                    MultiStateLampCDC.STATEDATA_STRUCT state = ((MultiStateLampCDC)partLabelCDC).StateDataArray[index];
                                    if (state.ImageID > 0)
                                    {
                                        PictureManager.PictureManager.Default.UnRegisterPicture(partLabelCDC, ((MultiStateLampCDC)partLabelCDC).StateDataArray[index].ImageID);
                                    }
                                }
                            }
                            else if (partLabelCDC.EntityType == eEntityType.E_PICTURE)
                            {
                                // An EXIST picture part releases only its settings-list pictures,
                                // not its OFF/ON IDs.
                                DataDisplayCDC.PictureDisplayCDC picCDC = (DataDisplayCDC.PictureDisplayCDC)partLabelCDC;
                                for (int i = 0; i < picCDC.SettingsPictureIDList.Count; i++)
                                {
                                    if (picCDC.SettingsPictureIDList[i] != 0)
                                    {
                                        PictureManager.PictureManager.Default.UnRegisterPicture(picCDC, picCDC.SettingsPictureIDList[i]);
                                    }
                                }
                            }
                            else
                            {
                                // All other EXIST parts release both OFF and ON with no zero
                                // check.
                                PictureManager.PictureManager.Default.UnRegisterPicture(partLabelCDC, partLabelCDC.OFFImageID);
                                PictureManager.PictureManager.Default.UnRegisterPicture(partLabelCDC, partLabelCDC.ONImageID);
                            }
                            break;
                        }
                    // Keypad parts hold no registrations here, so leaving KEYPAD releases nothing.
                    case eImageType.KEYPAD:
                        break;
                }
            }
        }

        /// <summary>
        /// This merthod is used to Register Image Properties
        /// </summary>
        /// <param name="partLabelCDC"></param>
        private void RegisterImageProperties(PartLabelCDC partLabelCDC)
        {
            // This is the counterpart of UnregisterImageProperties and is called only after a type
            // change. It registers OFF/ON IDs and lamp state IDs; picture settings lists and QR
            // icons are not registered here.
            if (partLabelCDC != null)
            {
                switch (partLabelCDC.ImageType)
                {
                    case eImageType.NOTEXIST:
                        {
                            // A NOTEXIST non-lamp part registers only its OFF ID as a
                            // representation, while a lamp registers each state ID that is greater
                            // than 0.
                            if(partLabelCDC.EntityType != eEntityType.E_MULTISTATE_LAMP)
							{
                                RepresentationManager.Default.RegisterRepresentation(partLabelCDC.OFFImageID, partLabelCDC.EntityType);
                            }
                            else
                            {
                                for (int count = 0; count < ((MultiStateLampCDC)partLabelCDC).StateDataArray.Count; count++)
                                {
                                    if (((MultiStateLampCDC)partLabelCDC).StateDataArray[count].ImageID > 0)
                                    {
                                        RepresentationManager.Default.RegisterRepresentation(((MultiStateLampCDC)partLabelCDC).StateDataArray[count].ImageID, partLabelCDC.EntityType);
                                    }
                                }
                            }
                            break;
                        }
                    case eImageType.EXIST:
                        {
                            if (partLabelCDC.EntityType != eEntityType.E_MULTISTATE_LAMP)
							{
                                // Both ON and OFF are registered with no zero check, in the
                                // reverse order of the release in UnregisterImageProperties.
                                PictureManager.PictureManager.Default.RegisterPicture(partLabelCDC, partLabelCDC.ONImageID);
                                PictureManager.PictureManager.Default.RegisterPicture(partLabelCDC, partLabelCDC.OFFImageID);
                            }
                            else
                            {
                                for (int count = 0; count < ((MultiStateLampCDC)partLabelCDC).StateDataArray.Count; count++)
                                {
                                    if (((MultiStateLampCDC)partLabelCDC).StateDataArray[count].ImageID > 0)
                                    {
                                        PictureManager.PictureManager.Default.RegisterPicture(partLabelCDC, ((MultiStateLampCDC)partLabelCDC).StateDataArray[count].ImageID);
                                    }
                                }
                            }
                            break;
                        }
                    // Keypad parts register nothing.
                    case eImageType.KEYPAD:
                        break;
                }
            }
        }

        /// <summary>
        /// Intializes the Default properties
        /// </summary>
        public void InitializeDefaultProperties()
        {
            //Sets the default entities with picture image type to the default colors
            string modelString = ConfigurationDataBase.Default.OItypeData.QueryCurrentModelString();

            // The container is built only on the first call, with the model string current at that
            // time. Later calls reuse it and only reapply the representations and colours.
            if (m_defaultPropertiesContainerCDC == null)
            {
                m_defaultPropertiesContainerCDC = new DefaultPropertiesContainerCDC(modelString);
            }
            // The potentiometer and selector switch lists get their default representations on
            // every call, before the colours are copied.
            RepresentationManager.Default.SetDefaultRepresentationForGroupComponent(m_defaultPropertiesContainerCDC.PotentiometerCDCList, eEntityType.E_POTENTIOMETER);
            RepresentationManager.Default.SetDefaultRepresentationForGroupComponent(m_defaultPropertiesContainerCDC.SelectorSwitchCDCList, eEntityType.E_SELECTORSWITCH);
            // Every model string other than this one takes the colour option set and includes the
            // video display. This one model string takes the mono option set, and video display
            // colours are skipped.
            if (modelString != "HG2G-5TN22TF-*")
            {
                SetColorForPartsWithPictureOrNone(m_defaultPropertiesContainerCDC, WindOINV4OptionsCDC.Instance.ColorObjectProperties, true);
            }
            else
            {
                SetColorForPartsWithPictureOrNone(m_defaultPropertiesContainerCDC, WindOINV4OptionsCDC.Instance.MonoObjectProperties, false);
            }
            // The default shape property is replaced with a new ClosedShapeComponent on every
            // call.
            this.defaultShapeProperty = new ClosedShapeComponent();
            
        }

        /// <summary>
        /// Copies colour settings from the option container into the default container, one part
        /// template at a time. The option container must hold matching templates, because each pair
        /// is read without a null check.
        /// </summary>
        public void SetColorForPartsWithPictureOrNone(DefaultPropertiesContainerCDC defaultCDC, DefaultPropertiesContainerCDC OptionsCDC, bool isColor)
        {
            SetColorForButtonAndLamp(defaultCDC.BitButtonObjectCDC, OptionsCDC.BitButtonObjectCDC);
            SetColorForButtonAndLamp(defaultCDC.WordButtonObjectCDC, OptionsCDC.WordButtonObjectCDC);
            SetColorForButtonAndLamp(defaultCDC.GotoButtonObjectCDC, OptionsCDC.GotoButtonObjectCDC);
            SetColorForButtonAndLamp(defaultCDC.PrintButtonObjectCDC, OptionsCDC.PrintButtonObjectCDC);
            SetColorForButtonAndLamp(defaultCDC.KeyButtonObjectCDC, OptionsCDC.KeyButtonObjectCDC);
            SetColorForButtonAndLamp(defaultCDC.MultiButtonObjectCDC, OptionsCDC.MultiButtonObjectCDC);
            SetColorForKeypad(defaultCDC.KeypadCDC, OptionsCDC.KeypadCDC);
            // Only the first element of the selector switch and potentiometer lists is coloured,
            // so both lists in both containers must be non-empty.
            SetColorForSelectorSwitch(defaultCDC.SelectorSwitchCDCList[0], OptionsCDC.SelectorSwitchCDCList[0]);
            SetColorForPotentiometer(defaultCDC.PotentiometerCDCList[0], OptionsCDC.PotentiometerCDCList[0]);
            SetColorForButtonAndLamp(defaultCDC.PilotLampCDC, OptionsCDC.PilotLampCDC);
            SetColorForMultiLamp(defaultCDC.MultiStateLampCDC, OptionsCDC.MultiStateLampCDC);
            SetColorForDataDisplay(defaultCDC.NumericalInputCDC, OptionsCDC.NumericalInputCDC);
            SetColorForDataDisplay(defaultCDC.CharacterInputCDC, OptionsCDC.CharacterInputCDC);
                      
            // When isColor is false, the video display template keeps its existing colours.
            if (isColor)
            {
                SetColorForVideoDisplay(defaultCDC.VideoDisplayCDC, OptionsCDC.VideoDisplayCDC);
            }

            SetColorForDataDisplay(defaultCDC.MessageDisplayCDC, OptionsCDC.MessageDisplayCDC);
            SetColorForDataDisplay(defaultCDC.MessageSwitchingDisplayCDC, OptionsCDC.MessageSwitchingDisplayCDC);
            SetColorForAlarmListDisplay(defaultCDC.AlarmListDisplayCDC, OptionsCDC.AlarmListDisplayCDC);
            SetColorForAlarmLogDisplay(defaultCDC.AlarmLogDisplayCDC, OptionsCDC.AlarmLogDisplayCDC);
            SetColorForDataLogDisplay(defaultCDC.DataLogDisplayCDC, OptionsCDC.DataLogDisplayCDC);
            SetColorForDataDisplay(defaultCDC.NumericalDisplayCDC, OptionsCDC.NumericalDisplayCDC);
            SetColorForDataDisplay(defaultCDC.CalendarCDC, OptionsCDC.CalendarCDC);
            SetColorForQRCodeDisplay(defaultCDC.QRCodeDisplayCDC, OptionsCDC.QRCodeDisplayCDC);
            SetColorForBarChart(defaultCDC.BarChartCDC, OptionsCDC.BarChartCDC);
            SetColorForLineChart(defaultCDC.LineChartCDC, OptionsCDC.LineChartCDC);
            SetColorForPieChart(defaultCDC.PieChartCDC, OptionsCDC.PieChartCDC);
            SetColorForMeter(defaultCDC.MeterCDC, OptionsCDC.MeterCDC);
        }

        /// <summary>
        /// Buttons and pilot lamps copy both colour groups. The one flag copied beforehand depends
        /// on the default template's entity type.
        /// </summary>
        private void SetColorForButtonAndLamp(PartLabelCDC defaultButtonCDC, PartLabelCDC OptionsButtonCDC)
        {
            // LEDBUTTONKEY templates copy NotDisplayImage and leave IsBlink unchanged. Every other
            // type copies IsBlink and leaves NotDisplayImage unchanged.
            if (defaultButtonCDC.EntityType == eEntityType.LEDBUTTONKEY)
            {
                defaultButtonCDC.NotDisplayImage = OptionsButtonCDC.NotDisplayImage;
            }
            else
            {
                defaultButtonCDC.IsBlink = OptionsButtonCDC.IsBlink;
            }
            SetOnOrSwitchColor(defaultButtonCDC, OptionsButtonCDC); 
            SetOffOrFlangeColor(defaultButtonCDC, OptionsButtonCDC);
        }

        private void SetColorForSelectorSwitch(PartLabelCDC defaultCDC, PartLabelCDC OptionsCDC)
        {
            // The selector switch adds its knob colour to the two shared colour groups.
            defaultCDC.KnobColor = OptionsCDC.KnobColor; 
            SetOnOrSwitchColor(defaultCDC, OptionsCDC);
            SetOffOrFlangeColor(defaultCDC, OptionsCDC);
        }

        private void SetColorForPotentiometer(PartLabelCDC defaultCDC, PartLabelCDC OptionsCDC)
        {
            // The potentiometer adds its slider and plate colours to the two shared colour groups.
            defaultCDC.SliderColor = OptionsCDC.SliderColor;
            defaultCDC.PlateColor = OptionsCDC.PlateColor;
            SetOnOrSwitchColor(defaultCDC, OptionsCDC);
            SetOffOrFlangeColor(defaultCDC, OptionsCDC);
        }

        private void SetColorForKeypad(PartLabelCDC defaultCDC, PartLabelCDC OptionsCDC)
        {
            // The keypad takes only the OFF/flange colour group.
            SetOffOrFlangeColor(defaultCDC, OptionsCDC);
        }

        private void SetColorForVideoDisplay(PartLabelCDC defaultCDC, PartLabelCDC OptionsCDC)
        {
            // The video display takes the data-display colours first and then the ON/switch group.
            SetColorForDataDisplay(defaultCDC, OptionsCDC);
            SetOnOrSwitchColor(defaultCDC, OptionsCDC);           
        }

        private void SetColorForAlarmListDisplay(AlarmListDisplayCDC defaultCDC, AlarmListDisplayCDC OptionsCDC)
        {           
            // The alarm list copies its two line colours before the shared data-display and
            // ON/switch colours.
            defaultCDC.LineColor = OptionsCDC.LineColor;
            defaultCDC.ClrlineColor = OptionsCDC.ClrlineColor;
            SetColorForDataDisplay(defaultCDC, OptionsCDC);            
            SetOnOrSwitchColor(defaultCDC, OptionsCDC);
        }

        private void SetColorForAlarmLogDisplay(AlarmLogDisplayCDC defaultCDC, AlarmLogDisplayCDC OptionsCDC)
        {
            // The alarm log copies its check-line and line colours before the shared colours.
            defaultCDC.ChkLineColor = OptionsCDC.ChkLineColor;
            defaultCDC.LineColor = OptionsCDC.LineColor;
            SetColorForDataDisplay(defaultCDC, OptionsCDC);           
            SetOnOrSwitchColor(defaultCDC, OptionsCDC);
        }

        private void SetColorForDataLogDisplay(DataLogDisplayCDC defaultCDC, DataLogDisplayCDC OptionsCDC)
        {
            // The data log copies UseLineColor and LineColor before the shared colours.
            defaultCDC.UseLineColor = OptionsCDC.UseLineColor;
            defaultCDC.LineColor = OptionsCDC.LineColor;
            SetColorForDataDisplay(defaultCDC, OptionsCDC);
            SetOnOrSwitchColor(defaultCDC, OptionsCDC);
        }

        private void SetOnOrSwitchColor(PartLabelCDC defaultCDC, PartLabelCDC OptionsCDC)
        {
            // The foreground, background and pattern are copied as one group, so the ON/switch
            // appearance always matches the options as a whole.
            defaultCDC.OnOrSwitchForeColor = OptionsCDC.OnOrSwitchForeColor;
            defaultCDC.OnOrSwitchBackColor = OptionsCDC.OnOrSwitchBackColor;
            defaultCDC.OnOrSwitchPattern = OptionsCDC.OnOrSwitchPattern;
        }

        private void SetOffOrFlangeColor(PartLabelCDC defaultCDC, PartLabelCDC OptionsCDC)
        {
            // The same three-value copy is made for the OFF/flange group.
            defaultCDC.OffOrFlangeForeColor = OptionsCDC.OffOrFlangeForeColor;
            defaultCDC.OffOrFlangeBackColor = OptionsCDC.OffOrFlangeBackColor;
            defaultCDC.OffOrFlangePattern = OptionsCDC.OffOrFlangePattern;
        }


        /// <summary>
        /// Only state index 1 is coloured, so both lamps need at least two states. Its colours also
        /// become the lamp's OFF/flange colours and are stored in previousState.
        /// </summary>
        private void SetColorForMultiLamp(MultiStateLampCDC defaultMultiLampCDC, MultiStateLampCDC OptionsMultiLampCDC)
        {
            // The state is read into a local variable, edited, and stored back at the end. Storing
            // it back is what makes the edits reach the array when STATEDATA_STRUCT is a value
            // type.
            MultiStateLampCDC.STATEDATA_STRUCT defaultState = defaultMultiLampCDC.StateDataArray[1];
            defaultState.BgColor = OptionsMultiLampCDC.StateDataArray[1].BgColor;
            defaultState.FgColor = OptionsMultiLampCDC.StateDataArray[1].FgColor;
            defaultState.Pattern = OptionsMultiLampCDC.StateDataArray[1].Pattern;

            // The lamp's OFF/flange fields are set from the state just copied, so they always
            // match state 1.
            defaultMultiLampCDC.OffOrFlangeBackColor = defaultState.BgColor;
            defaultMultiLampCDC.OffOrFlangeForeColor = defaultState.FgColor;
            defaultMultiLampCDC.OffOrFlangePattern = defaultState.Pattern;

            // previousState receives the same three values, taken straight from the options.
            previousState.BgColor = OptionsMultiLampCDC.StateDataArray[1].BgColor;
            previousState.FgColor = OptionsMultiLampCDC.StateDataArray[1].FgColor;
            previousState.Pattern = OptionsMultiLampCDC.StateDataArray[1].Pattern;

            // Writing the local back replaces state 1 in the default lamp's array with the edited
            // copy.
            defaultMultiLampCDC.StateDataArray[1] = defaultState;
        }
    }
}
