/*
 * Layer converter that runs step 2 only when step 1 changed something, and adds step-1 rules for
 * pilot lamps, multi-state lamps and picture displays. Each rule applies only when background
 * recovery is set. It checks whether the part uses picture IDs found in the serialization
 * manager's transparent or NMF lists. It also tests overlap with any earlier entity in the list,
 * and matching parts go to the front layer. Other part object types stay unchanged in step 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindOINV3.CDC;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.Shapes;
using WindOINV4.VersionUpBase.PartObjects;


namespace WindOINV3.Serialization484.Tools.LayerConvert
{
    internal class LayerConverterHG2G5T : LayerConverter
    {
        #region Public methods
        public LayerConverterHG2G5T(List<IScreenEntitySerializerBase> basicSOs)
            : base(basicSOs)
        {
            //do nothing
        }


        public override void ConvertLayer()
        {
            // Step 2 runs only if step 1 reported a change, whether from a blinking drawing or
            // from one of the part rules below.
            if (this.ConvertLayerForStep1())
            {
                this.ConvertLayerForStep2();
            }
        }
        #endregion

        #region

        /// <summary>
        /// Convert layer for STEP1 function of each partObjects
        /// </summary>
        /// <param name="index">
        /// Index in basicSOList for objectSO
        /// </param>
        protected override bool ConvertLayerFunctionStep1ForPartObjects(List<IScreenEntitySerializerBase> objectSOList, IScreenEntitySerializerBase objectSO, int soIndex)
        {
            bool ret = false;
            // Any part type other than the three listed returns false.
            switch (objectSO.GetEntityType())
            {
                case "PILOTLAMP":
                    ret = this.ConvertLayerFunctionStep1ForPilotLamp(objectSOList, objectSO, soIndex);
                    break;

                case "MULTISTATELAMP":
                    ret = this.ConvertLayerFunctionStep1ForMultiStateLamp(objectSOList, objectSO, soIndex);
                    break;

                case "PICTUREDISPLAY":
                    ret = this.ConvertLayerFunctionStep1ForPictureDisplay(objectSOList, objectSO, soIndex);
                    break;
            }

            return ret;
        }


        /// <summary>
        /// Convert layer for pilot lamp of partobject at STEP 1
        /// </summary>
        private bool ConvertLayerFunctionStep1ForPilotLamp(List<IScreenEntitySerializerBase> objectSOList, IScreenEntitySerializerBase objectSO, int soIndex)
        {
            bool ret = false;
            var pilotLampSO = objectSO as PilotLampSOBase;

            if (pilotLampSO != null && pilotLampSO.SerialCDC.IsRecoverBackground)
            {
                // An ID counts if it is in either the transparent list or the NMF list, for either
                // the OFF image or the ON image.
                bool isTransparentImageNo = SerializationManager484.Default.TransparentPictureNoList.Contains(pilotLampSO.SerialCDC.OFFImageID)
                                              || SerializationManager484.Default.TransparentPictureNoList.Contains(pilotLampSO.SerialCDC.ONImageID);
                bool isNMFFileImageNo = SerializationManager484.Default.NMFFilePictureNoList.Contains(pilotLampSO.SerialCDC.ONImageID)
                                          || SerializationManager484.Default.NMFFilePictureNoList.Contains(pilotLampSO.SerialCDC.OFFImageID);

                //CP900001-3194 - check image library
                bool hasTransparentImage = pilotLampSO.SerialCDC.ImageType == eImageType.IL 
                                           && (isTransparentImageNo || isNMFFileImageNo);

                // hasTransparentImage also requires image type IL. When the lamp overlaps an
                // earlier entity of any type or layer, it is raised if momentary, if not
                // displaying an image, or if it has a transparent image. Without overlap, only a
                // transparent image raises it. Example: an overlapping momentary lamp with no
                // listed picture is raised; the same lamp without overlap is not.
                if (this.CheckAnyComponentOverlaps(objectSOList, objectSO.ComponentBoundary, soIndex))
                {
                    if (pilotLampSO.SerialCDC.OperationMode == eOperationMode.MOMENTARY
                        || pilotLampSO.SerialCDC.IsNotDisplayImage
                        || hasTransparentImage)
                    {
                        pilotLampSO.UpdateLayerOrder(LayerOrderFrontBackBase.FRONT_LAYER);
                        ret = true;
                    }
                }
                else if (hasTransparentImage)
                {
                    pilotLampSO.UpdateLayerOrder(LayerOrderFrontBackBase.FRONT_LAYER);
                    ret = true;
                }
            }

            return ret;
        }


        /// <summary>
        /// Convert layer for multi-state lamp of partobject at STEP 1
        /// </summary>
        private bool ConvertLayerFunctionStep1ForMultiStateLamp(List<IScreenEntitySerializerBase> objectSOList, IScreenEntitySerializerBase objectSO, int soIndex)
        {
            bool ret = false;
            var multiStateLampSO = objectSO as MultiStateLampSOBase;

            // Every ID in ImageIDList is checked against both lists, still only when the image
            // type is IL.
            if (multiStateLampSO != null && multiStateLampSO.SerialCDC.IsRecoverBackground)
            {
                //CP900001-3194 - check image library
                bool hasTransparentImage = multiStateLampSO.SerialCDC.ImageType == eImageType.IL 
                                           && (multiStateLampSO.SerialCDC.ImageIDList.Any(item => SerializationManager484.Default.TransparentPictureNoList.Contains(item))
                                           || multiStateLampSO.SerialCDC.ImageIDList.Any(item => SerializationManager484.Default.NMFFilePictureNoList.Contains(item)));

                if (this.CheckAnyComponentOverlaps(objectSOList, objectSO.ComponentBoundary, soIndex))
                {
                    // The first entry is read directly, so ImageIDList must hold at least one ID
                    // here. An ID of 0 in that entry raises the overlapping lamp.
                    if (multiStateLampSO.SerialCDC.ImageIDList[0] == 0 || hasTransparentImage)
                    {
                        multiStateLampSO.UpdateLayerOrder(LayerOrderFrontBackBase.FRONT_LAYER);
                        ret = true;
                    }
                }
                else if (hasTransparentImage)
                {
                    multiStateLampSO.UpdateLayerOrder(LayerOrderFrontBackBase.FRONT_LAYER);
                    ret = true;
                }
            }

            return ret;
        }


        /// <summary>
        /// Convert layer for picture display of partobject at STEP 1
        /// </summary>
        private bool ConvertLayerFunctionStep1ForPictureDisplay(List<IScreenEntitySerializerBase> objectSOList, IScreenEntitySerializerBase objectSO, int soIndex)
        {
            bool ret = false;
            var pictureDisplaySO = objectSO as PictureDisplaySOBase;

            // Displays with dynamic size are never raised in step 1. The transparent check covers
            // every PictureID and has no image type condition.
            if (pictureDisplaySO != null && pictureDisplaySO.SerialCDC.IsRecoverBackground && !pictureDisplaySO.SerialCDC.IsDynamicSize)
            {
                //CP900001-3194 - check image library
                bool hasTransparentImage = pictureDisplaySO.SerialCDC.PictureIDList.Any(item => SerializationManager484.Default.TransparentPictureNoList.Contains(item))
                                           || pictureDisplaySO.SerialCDC.PictureIDList.Any(item => SerializationManager484.Default.NMFFilePictureNoList.Contains(item));

                if (this.CheckAnyComponentOverlaps(objectSOList, objectSO.ComponentBoundary, soIndex))
                {
                    // With overlap, dynamic position, flash or a transparent picture raises the
                    // display. Without overlap, flash alone is not enough.
                    if (pictureDisplaySO.SerialCDC.IsDynamicPosition || pictureDisplaySO.SerialCDC.IsFlash || hasTransparentImage)
                    {
                        pictureDisplaySO.UpdateLayerOrder(LayerOrderFrontBackBase.FRONT_LAYER);
                        ret = true;
                    }
                }
                else if (pictureDisplaySO.SerialCDC.IsDynamicPosition || hasTransparentImage)
                {
                    pictureDisplaySO.UpdateLayerOrder(LayerOrderFrontBackBase.FRONT_LAYER);
                    ret = true;
                }
            }

            return ret;
        }
        #endregion
    }
}
