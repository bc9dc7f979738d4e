/*
 * Decides, for one part object in a screen's ordered object list, whether it must be moved to the
 * front layer, and updates it when so. ConvertLayer starts step 1 in the base class, and the
 * step-1 override picks a check for the object from its entity type string. Most type checks first
 * run a picture predicate through CheckNeedToConvertLayer, which moves the object to the front at
 * once. Otherwise CheckAnyComponentOverlaps scans only the entries before the object's index for
 * an overlap. The picture predicates and several conditions read the transparent and NMF picture
 * number lists held by SerializationManager484.Default.
 */
using WindOINV3.Common;
using WindOINV3.CDC;
using WindOINV4.VersionUpBase.Shapes;
using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Structures;
using WindOINV4.VersionUpBase.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WindOINV3.Serialization484.Tools.LayerConvert
{
    /// <summary>
    /// Layer converter for the HG3G4G5F case; it adds per-type step-1 rules on top of
    /// LayerConverter and keeps no state of its own.
    /// </summary>
    internal class LayerConverterHG3G4G5F : LayerConverter
    {
        /// <summary>
        /// The list of screen entity serializers is handed unchanged to the base class, which owns
        /// it.
        /// </summary>
        public LayerConverterHG3G4G5F(List<IScreenEntitySerializerBase> basicSOs) : base(basicSOs)
        {

        }

        /// <summary>
        /// Only step 1 runs for this converter; no later step is started here.
        /// </summary>
        public override void ConvertLayer()
        {
            //ステップ１を実行する
            this.ConvertLayerForStep1();
        }

        /// <summary>
        /// Returns true only when the object's layer order was changed to the front layer. An
        /// entity type string that matches no case falls through the switch, so the result stays
        /// false and the layer is left as it is.
        /// </summary>
        protected override bool ConvertLayerFunctionStep1ForPartObjects(List<IScreenEntitySerializerBase> objectSOList, IScreenEntitySerializerBase objectSO, int soIndex)
        {
            bool isConvertLayer = false;

            // The match is on the exact string from GetEntityType, so a type spelled any other way
            // gets no check.
            switch (objectSO.GetEntityType())
            {
                // All six button kinds share one check, because each is handled through
                // PDButtonSOBase and its button serial data.
                case "BITBUTTON":
                case "KEYBUTTON":
                case "WORDBUTTON":
                case "GOTOSCREENBUTTON":
                case "PRINTBUTTON":
                case "MULTIBUTTON":
                    {
                        isConvertLayer = this.ConvertLayerFunctionStep1ForButtons(objectSOList, objectSO, soIndex);
                        break;
                    }
                // Selector switches and potentiometers also carry sub-component boundaries, so
                // they use the multi-boundary check.
                case "SELECTORSWITCH":
                case "POTENTIOMETER":
                    {
                        isConvertLayer = this.ConvertLayerFunctionStep1ForInternalGroup(objectSOList, objectSO, soIndex);
                        break;
                    }
                case "PILOTLAMP":
                    {
                        isConvertLayer = this.ConvertLayerFunctionStep1ForPilotLamp(objectSOList, objectSO, soIndex);
                        break;
                    }
                case "MULTISTATELAMP":
                    {
                        isConvertLayer = this.ConvertLayerFunctionStep1ForMultiStateLamp(objectSOList, objectSO, soIndex);
                        break;
                    }
                // Both input kinds and the message switching display are handled through
                // DataDisplaySOBase and share its condition.
                case "NUMERICALINPUT":
                case "CHARACTERINPUT":
                case "MESSAGESWITCHINGDISPLAY":
                    {
                        isConvertLayer = this.ConvertLayerFunctionStep1ForDataDisplay(objectSOList, objectSO, soIndex);
                        break;
                    }
                case "PICTUREDISPLAY":
                    {
                        isConvertLayer = this.ConvertLayerFunctionStep1ForPictureDisplay(objectSOList, objectSO, soIndex);
                        break;
                    }
                case "MESSAGEDISPLAY":
                    {
                        isConvertLayer = this.ConvertLayerFunctionStep1ForMessageDisplay(objectSOList, objectSO, soIndex);
                        break;
                    }
                case "NUMERICALDISPLAY":
                    {
                        isConvertLayer = this.ConvertLayerFunctionStep1ForNumericalDisplay(objectSOList, objectSO, soIndex);
                        break;
                    }
                case "CALENDAR":
                    {
                        isConvertLayer = this.ConvertLayerFunctionStep1ForCalendar(objectSOList, objectSO, soIndex);
                        break;
                    }
                // Charts, alarm views, video and meters use only the front-layer condition, with
                // no picture or visibility rules.
                case "LINECHART":
                case "ALARMLISTDISPLAY":
                case "BARCHART":
                case "PIECHART":
                case "ALARMLOGDISPLAY":
                case "VIDEODISPLAY":
                case "METER":
                    {
                        isConvertLayer = this.ConvertLayerFunctionStep1ForCharts(objectSOList, objectSO, soIndex);
                        break;
                    }
            }

            return isConvertLayer;
        }

        /// <summary>
        /// Objects that are not a PDButtonSOBase return false without any check.
        /// </summary>
        private bool ConvertLayerFunctionStep1ForButtons(List<IScreenEntitySerializerBase> objectSOList, IScreenEntitySerializerBase objectSO, int soIndex)
        {
            if (!(objectSO is PDButtonSOBase buttonSO)) { return false; }
            // The button serial data is read once here, and both lambdas below capture it.
            var serialCDC = buttonSO.GetButtonSerialCDC();
            // Called only for earlier entries that overlap this button. Only the first term looks
            // at the earlier entry; the trigger type test and the transparent picture test depend
            // on this button alone. So when they hold, any overlapping earlier entry is enough.
            // For example, with VisibleTriggerType 5, the first overlapping entry moves the button
            // forward.
            Func<IScreenEntitySerializerBase, bool> conditionFunc = (beforeObjectSO) =>
            {
                bool rv = false;
                if (beforeObjectSO.GetLayerOrder() == LayerOrderFrontBackBase.FRONT_LAYER || buttonSO.TriggerConditionSerialCDC.VisibleTriggerType != 3
                    || (serialCDC.ImageType == eImageType.E_PICTURE_IMAGE && (SerializationManager484.Default.TransparentPictureNoList.Contains(serialCDC.OFFImageID) || SerializationManager484.Default.TransparentPictureNoList.Contains(serialCDC.ONImageID))))
                {
                    rv = true;
                }
                return rv;
            };
            // True when the button uses a picture image and its OFF or ON image number is in the
            // transparent list or the NMF list. In that case the button is moved forward with no
            // overlap test at all.
            Func<bool> nmfAndTransparentConditionFunc = () =>
            {
                bool rv = false;
                var isTransparentPicture = SerializationManager484.Default.TransparentPictureNoList.Contains(serialCDC.OFFImageID) || SerializationManager484.Default.TransparentPictureNoList.Contains(serialCDC.ONImageID);
                var isNMFFilePicture = SerializationManager484.Default.NMFFilePictureNoList.Contains(serialCDC.OFFImageID) || SerializationManager484.Default.NMFFilePictureNoList.Contains(serialCDC.ONImageID);
                if (serialCDC.ImageType == eImageType.E_PICTURE_IMAGE && (isTransparentPicture || isNMFFilePicture))
                {
                    rv = true;
                }
                return rv;
            };

            //「NMFファイル参照の画像を使用している」場合は他の部品のチェックの前に、画面レイヤの順序を「前面レイヤ」に変更する
            if (this.CheckNeedToConvertLayer(objectSOList, soIndex, nmfAndTransparentConditionFunc))
                return true;

            // Reached only when the picture predicate was false; the scan uses the button's main
            // boundary only.
            return this.CheckAnyComponentOverlaps(objectSOList, objectSO.ComponentBoundary, soIndex, conditionFunc);
        }

        /// <summary>
        /// Objects that are not a PartObjectSOBase return false. This group has no picture
        /// pre-check, so only overlaps can move it forward.
        /// </summary>
        private bool ConvertLayerFunctionStep1ForInternalGroup(List<IScreenEntitySerializerBase> objectSOList, IScreenEntitySerializerBase objectSO, int soIndex)
        {
            if (!(objectSO is PartObjectSOBase partObjectSO)) { return false; }
            //内部グループ（セレクタスイッチ、ポテンショメータ）のイメージグループには、コンポーネント座標と、サブコンポーネント座標があるので、
            //すべての座標に対してチェックを行う必要がある
            List < ComponentBoundary > componentBoundaryList = new List<ComponentBoundary>() { objectSO.ComponentBoundary };
            // The main boundary goes first in the list, then the sub-component boundaries in their
            // stored order.
            componentBoundaryList.AddRange(objectSO.SubComponentBoundaryList);

            // Front layer on the earlier entry, or a visible trigger type other than 3 on this
            // object, is enough for an overlapping non-part entry to move it forward.
            Func<IScreenEntitySerializerBase, bool> conditionFunc = (beforeObjectSO) =>
            {
                bool rv = false;
                if (beforeObjectSO.GetLayerOrder() == LayerOrderFrontBackBase.FRONT_LAYER || partObjectSO.TriggerConditionSerialCDC.VisibleTriggerType != 3)
                {
                    rv = true;
                }
                return rv;
            };

            // Boundaries are tried in order and the first one that triggers ends the loop. For
            // example, if the main boundary overlaps nothing but the second sub-boundary overlaps
            // an earlier front-layer entry, that call sets the front layer and the method returns
            // true.
            foreach (var componentBoundaryItem in componentBoundaryList)
            {
                if (this.CheckAnyComponentOverlaps(objectSOList, componentBoundaryItem, soIndex, conditionFunc))
                {
                    return true;
                }
            }

            // No boundary overlapped an entry that met the rule.
            return false;
        }

        /// <summary>
        /// Objects that are not a PilotLampSOBase return false without any check.
        /// </summary>
        private bool ConvertLayerFunctionStep1ForPilotLamp(List<IScreenEntitySerializerBase> objectSOList, IScreenEntitySerializerBase objectSO, int soIndex)
        {
            if (!(objectSO is PilotLampSOBase pilotLampSO)) { return false; }

            // Besides front layer and trigger type, Test operation mode, a hidden image, or a
            // transparent OFF or ON picture also let any overlapping earlier entry move the lamp
            // forward.
            Func<IScreenEntitySerializerBase, bool> conditionFunc = (beforeObjectSO) =>
            {
                bool rv = false;
                if (beforeObjectSO.GetLayerOrder() == LayerOrderFrontBackBase.FRONT_LAYER || pilotLampSO.SerialCDC.OperationMode == eOperationMode.Test
                    || pilotLampSO.SerialCDC.IsNotDisplayImage || pilotLampSO.TriggerConditionSerialCDC.VisibleTriggerType != 3
                    || (pilotLampSO.SerialCDC.ImageType == eImageType.E_PICTURE_IMAGE && (SerializationManager484.Default.TransparentPictureNoList.Contains(pilotLampSO.SerialCDC.OFFImageID) || SerializationManager484.Default.TransparentPictureNoList.Contains(pilotLampSO.SerialCDC.ONImageID))))
                {
                    rv = true;
                }
                return rv;
            };
            // The same picture rule as for buttons, applied to the lamp's OFF and ON image numbers
            // in its own serial data.
            Func<bool> nmfAndTransparentConditionFunc = () =>
            {
                bool rv = false;
                var isTransparentPicture = SerializationManager484.Default.TransparentPictureNoList.Contains(pilotLampSO.SerialCDC.OFFImageID) || SerializationManager484.Default.TransparentPictureNoList.Contains(pilotLampSO.SerialCDC.ONImageID);
                var isNMFFilePicture = SerializationManager484.Default.NMFFilePictureNoList.Contains(pilotLampSO.SerialCDC.OFFImageID) || SerializationManager484.Default.NMFFilePictureNoList.Contains(pilotLampSO.SerialCDC.ONImageID);
                if (pilotLampSO.SerialCDC.ImageType == eImageType.E_PICTURE_IMAGE && (isTransparentPicture || isNMFFilePicture))
                {
                    rv = true;
                }
                return rv;
            };

            //「NMFファイル参照の画像を使用している」場合は他の部品のチェックの前に、画面レイヤの順序を「前面レイヤ」に変更する
            if (this.CheckNeedToConvertLayer(objectSOList, soIndex, nmfAndTransparentConditionFunc))
                return true;

            // The overlap scan uses only the lamp's main boundary.
            return this.CheckAnyComponentOverlaps(objectSOList, objectSO.ComponentBoundary, soIndex, conditionFunc);
        }

        /// <summary>
        /// Objects that are not a MultiStateLampSOBase return false without any check.
        /// </summary>
        private bool ConvertLayerFunctionStep1ForMultiStateLamp(List<IScreenEntitySerializerBase> objectSOList, IScreenEntitySerializerBase objectSO, int soIndex)
        {
            if (!(objectSO is MultiStateLampSOBase multiStateLampSO)) { return false; }

            // The ImageIDList[0] test runs only when the image type is ColorChange, so the list is
            // expected to hold at least one entry in that case. Any true flag in BlinkList also
            // counts, as does any transparent picture among all state images.
            Func<IScreenEntitySerializerBase, bool> conditionFunc = (beforeObjectSO) =>
            {
                bool rv = false;
                if (beforeObjectSO.GetLayerOrder() == LayerOrderFrontBackBase.FRONT_LAYER || (multiStateLampSO.SerialCDC.ImageType == eImageType.ColorChange && multiStateLampSO.SerialCDC.ImageIDList[0] == 0)
                    || multiStateLampSO.TriggerConditionSerialCDC.VisibleTriggerType != 3
                    || multiStateLampSO.SerialCDC.BlinkList.Any(item => item)
                    || (multiStateLampSO.SerialCDC.ImageType == eImageType.E_PICTURE_IMAGE && multiStateLampSO.SerialCDC.ImageIDList.Any(item => SerializationManager484.Default.TransparentPictureNoList.Contains(item))))
                {
                    rv = true;
                }
                return rv;
            };
            // Unlike the two-image parts, this checks every image number in ImageIDList against
            // both lists, and counts only when the image type is a picture image.
            Func<bool> nmfAndTransparentConditionFunc = () =>
            {
                bool rv = false;
                var isTransparentPicture = multiStateLampSO.SerialCDC.ImageIDList.Any(subitem => SerializationManager484.Default.TransparentPictureNoList.Contains(subitem));
                var isNMFFilePicture = multiStateLampSO.SerialCDC.ImageIDList.Any(item => SerializationManager484.Default.NMFFilePictureNoList.Contains(item));
                if (multiStateLampSO.SerialCDC.ImageType == eImageType.E_PICTURE_IMAGE && (isTransparentPicture || isNMFFilePicture))
                {
                    rv = true;
                }
                return rv;
            };

            //「NMFファイル参照の画像を使用している」場合は他の部品のチェックの前に、画面レイヤの順序を「前面レイヤ」に変更する
            if (this.CheckNeedToConvertLayer(objectSOList, soIndex, nmfAndTransparentConditionFunc))
                return true;

            return this.CheckAnyComponentOverlaps(objectSOList, objectSO.ComponentBoundary, soIndex, conditionFunc);
        }

        /// <summary>
        /// Data displays get no picture pre-check, so only an overlap can move them forward.
        /// </summary>
        private bool ConvertLayerFunctionStep1ForDataDisplay(List<IScreenEntitySerializerBase> objectSOList, IScreenEntitySerializerBase objectSO, int soIndex)
        {
            var dataDisplaySO = objectSO as DataDisplaySOBase;
            if (objectSO == null) { return false; }
            // The data display serial data is fetched once and captured by the condition.
            var serialCDC = dataDisplaySO.GetDataDisplaySerialCDC();
            Func<IScreenEntitySerializerBase, bool> conditionFunc = (beforeObjectSO) =>
            {
                bool rv = false;
                // A Notdisplayed image type counts like a visible trigger type other than 3, as
                // does any transparent picture in ImageIDList.
                if (beforeObjectSO.GetLayerOrder() == LayerOrderFrontBackBase.FRONT_LAYER || dataDisplaySO.TriggerConditionSerialCDC.VisibleTriggerType != 3
                    || serialCDC.ImageType == eImageType.Notdisplayed
                    || (serialCDC.ImageType == eImageType.E_PICTURE_IMAGE && serialCDC.ImageIDList.Any(item => SerializationManager484.Default.TransparentPictureNoList.Contains(item))))
                {
                    rv = true;
                }
                return rv;
            };

            return this.CheckAnyComponentOverlaps(objectSOList, objectSO.ComponentBoundary, soIndex, conditionFunc);
        }

        /// <summary>
        /// Picture displays with dynamic size are skipped entirely, as the comment below explains.
        /// </summary>
        private bool ConvertLayerFunctionStep1ForPictureDisplay(List<IScreenEntitySerializerBase> objectSOList, IScreenEntitySerializerBase objectSO, int soIndex)
        {
            var pictureDisplaySO = objectSO as PictureDisplaySOBase;
            if (objectSO == null) { return false; }
            //パラメータで「サイズを調整する」がONになっているピクチャ表示部品については、条件チェックを行わない。
            //※調整対象のスタンドアロンファイル（ビットマップ）を参照していた場合、調整後のサイズがデータベースと異なっている。
            //　基本的には対応しない方針だが、画像が親画面の子画面重なり部分で見えなくならないようにするための方策だが、
            //　ビットマップのバグチェックを追加する期間もないので、バグチェック部分だけ対応を見送る。
            if (pictureDisplaySO.SerialCDC.IsDynamicSize == false)
            {
                // Flashing, hidden or dynamically positioned displays, or any transparent picture
                // ID, let any overlapping earlier entry move this display forward.
                Func<IScreenEntitySerializerBase, bool> conditionFunc = (beforeObjectSO) =>
                {
                    bool rv = false;
                    if (beforeObjectSO.GetLayerOrder() == LayerOrderFrontBackBase.FRONT_LAYER || pictureDisplaySO.SerialCDC.IsFlash || pictureDisplaySO.SerialCDC.IsNotShowPictureDisplay
                                || pictureDisplaySO.SerialCDC.IsDynamicPosition
                                || pictureDisplaySO.SerialCDC.PictureIDList.Any(item => SerializationManager484.Default.TransparentPictureNoList.Contains(item)))
                        {
                            rv = true;
                        }
                        return rv;
                    };
                // No image type test is made here, so any transparent or NMF number in
                // PictureIDList moves the display forward at once.
                Func<bool> nmfAndTransparentConditionFunc = () =>
                {
                    bool rv = false;
                    var isTransparentPicture = pictureDisplaySO.SerialCDC.PictureIDList.Any(subitem => SerializationManager484.Default.TransparentPictureNoList.Contains(subitem));
                    var isNMFFilePicture = pictureDisplaySO.SerialCDC.PictureIDList.Any(item => SerializationManager484.Default.NMFFilePictureNoList.Contains(item));
                    if (isTransparentPicture || isNMFFilePicture)
                    {
                        rv = true;
                    }
                    return rv;
                };

                //「NMFファイル参照の画像を使用している」場合は他の部品のチェックの前に、画面レイヤの順序を「前面レイヤ」に変更する
                if (this.CheckNeedToConvertLayer(objectSOList, soIndex, nmfAndTransparentConditionFunc))
                    return true;

                return this.CheckAnyComponentOverlaps(objectSOList, objectSO.ComponentBoundary, soIndex, conditionFunc);
            }
            // Reached only for dynamic-size displays, whose layer is never changed here.
            return false;
        }

        /// <summary>
        /// Message displays get no picture pre-check; their condition adds the
        /// IsNotDisplayMessageDisplay flag to the shared data-display rules.
        /// </summary>
        private bool ConvertLayerFunctionStep1ForMessageDisplay(List<IScreenEntitySerializerBase> objectSOList, IScreenEntitySerializerBase objectSO, int soIndex)
        {
            var messageDisplaySO = objectSO as MessageDisplaySOBase;
            if (objectSO == null) { return false; }
            var serialCDC = messageDisplaySO.GetDataDisplaySerialCDC();
            Func<IScreenEntitySerializerBase, bool> conditionFunc = (beforeObjectSO) =>
            {
                bool rv = false;
                // The trigger type is not tested for message displays, unlike data displays.
                if (beforeObjectSO.GetLayerOrder() == LayerOrderFrontBackBase.FRONT_LAYER || serialCDC.ImageType == eImageType.Notdisplayed
                    || messageDisplaySO.IsNotDisplayMessageDisplay
                    || (serialCDC.ImageType == eImageType.E_PICTURE_IMAGE && serialCDC.ImageIDList.Any(item => SerializationManager484.Default.TransparentPictureNoList.Contains(item))))
                {
                    rv = true;
                }
                return rv;
            };

            return this.CheckAnyComponentOverlaps(objectSOList, objectSO.ComponentBoundary, soIndex, conditionFunc);
        }

        /// <summary>
        /// Numerical displays follow the message display rules, with IsNotDisplayNumericalDisplay
        /// as the hide flag.
        /// </summary>
        private bool ConvertLayerFunctionStep1ForNumericalDisplay(List<IScreenEntitySerializerBase> objectSOList, IScreenEntitySerializerBase objectSO, int soIndex)
        {
            var numericalDisplaySO = objectSO as NumericalDisplaySOBase;
            if (objectSO == null) { return false; }
            var serialCDC = numericalDisplaySO.GetDataDisplaySerialCDC();
            Func<IScreenEntitySerializerBase, bool> conditionFunc = (beforeObjectSO) =>
            {
                bool rv = false;
                if (beforeObjectSO.GetLayerOrder() == LayerOrderFrontBackBase.FRONT_LAYER || serialCDC.ImageType == eImageType.Notdisplayed
                    || numericalDisplaySO.IsNotDisplayNumericalDisplay
                    || (serialCDC.ImageType == eImageType.E_PICTURE_IMAGE && serialCDC.ImageIDList.Any(item => SerializationManager484.Default.TransparentPictureNoList.Contains(item))))
                {
                    rv = true;
                }
                return rv;
            };

            return this.CheckAnyComponentOverlaps(objectSOList, objectSO.ComponentBoundary, soIndex, conditionFunc);
        }

        /// <summary>
        /// Calendars follow the same rules, with IsNotShowCalendar as the hide flag.
        /// </summary>
        private bool ConvertLayerFunctionStep1ForCalendar(List<IScreenEntitySerializerBase> objectSOList, IScreenEntitySerializerBase objectSO, int soIndex)
        {
            var calendarSOBase = objectSO as CalendarSOBase;
            if (objectSO == null) { return false; }
            var serialCDC = calendarSOBase.GetDataDisplaySerialCDC();
            Func<IScreenEntitySerializerBase, bool> conditionFunc = (beforeObjectSO) =>
            {
                bool rv = false;
                if (beforeObjectSO.GetLayerOrder() == LayerOrderFrontBackBase.FRONT_LAYER || serialCDC.ImageType == eImageType.Notdisplayed
                    || calendarSOBase.IsNotShowCalendar
                    || (serialCDC.ImageType == eImageType.E_PICTURE_IMAGE && serialCDC.ImageIDList.Any(item => SerializationManager484.Default.TransparentPictureNoList.Contains(item))))
                {
                    rv = true;
                }
                return rv;
            };

            return this.CheckAnyComponentOverlaps(objectSOList, objectSO.ComponentBoundary, soIndex, conditionFunc);
        }

        /// <summary>
        /// Any PartObjectSOBase passes the type test, because only its boundary and the earlier
        /// entries are used.
        /// </summary>
        private bool ConvertLayerFunctionStep1ForCharts(List<IScreenEntitySerializerBase> objectSOList, IScreenEntitySerializerBase objectSO, int soIndex)
        {
            if (!(objectSO is PartObjectSOBase)) { return false; }

            // Combined with the part-object rule in the scan, only overlapping earlier parts or
            // front-layer entries move a chart forward.
            Func<IScreenEntitySerializerBase, bool> conditionFunc = (beforeObjectSO) =>
            {
                bool rv = false;
                if (beforeObjectSO.GetLayerOrder() == LayerOrderFrontBackBase.FRONT_LAYER)
                {
                    rv = true;
                }
                return rv;
            };

            return this.CheckAnyComponentOverlaps(objectSOList, objectSO.ComponentBoundary, soIndex, conditionFunc);
        }

        /// <summary>
        /// Scans the entries before soIndex in list order and stops at the first overlapping one
        /// that is a PartObjectSOBase or meets conditionFunc. With soIndex 0 the loop does not run
        /// and the result is false. For example, with soIndex 3, entry 1 overlaps but is a
        /// back-layer non-part and the condition is false, so the scan goes on. Entry 2 overlaps
        /// and is a part, so the object becomes front layer and true is returned.
        /// </summary>
        protected virtual bool CheckAnyComponentOverlaps(List<IScreenEntitySerializerBase> objectSOList, ComponentBoundary componentBoundary, int soIndex, Func<IScreenEntitySerializerBase, bool> conditionFunc)
        {
            bool rv = false;
            for (var i = 0; i < soIndex; i++)
            {
                var beforeObjectSO = objectSOList[i];
                // Entries that do not overlap the boundary are skipped whatever their layer.
                var isLayerConvert = this.CheckOverlaps(beforeObjectSO, componentBoundary);
                if (isLayerConvert)
                {
                    // An overlapping earlier part object always triggers; the condition decides
                    // only for entries that are not part objects.
                    if (beforeObjectSO is PartObjectSOBase || conditionFunc(beforeObjectSO))
                    {
                        // The update targets the list entry at soIndex, not a passed object, so
                        // callers must pass the index of the object being checked.
                        objectSOList[soIndex].UpdateLayerOrder(LayerOrderFrontBackBase.FRONT_LAYER);
                        rv = true;
                        break;
                    }
                }
            }

            return rv;
        }

        /// <summary>
        /// Moves the entry at soIndex to the front layer whenever the predicate holds, without
        /// looking at other entries, and reports whether it did.
        /// </summary>
        private bool CheckNeedToConvertLayer(List<IScreenEntitySerializerBase> objectSOList, int soIndex, Func<bool> nmfAndTransparentCondtionFunc)
        {
            bool rv = false;
            if (nmfAndTransparentCondtionFunc())
            {
                objectSOList[soIndex].UpdateLayerOrder(LayerOrderFrontBackBase.FRONT_LAYER);
                rv = true;
            }
            return rv;
        }
    }
}
