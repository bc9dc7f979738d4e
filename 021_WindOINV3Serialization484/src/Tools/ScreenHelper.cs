/*
 * Prepares screen objects for layer conversion and fills default appearance ranges for data
 * displays. ConvertLayerFunction first updates component boundaries on the top-level list. It then
 * flattens nested groups into their leaf objects and hands that flat list to one of two layer
 * converters, chosen by the setting HGHelper484 reports. The appearance helper resets a caller's
 * struct in place through its ref parameter.
 */
using System.Collections.Generic;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

using WindOINV3.Serialization484.MultiOIType;
using WindOINV3.Serialization484.Enums;
using WindOINV3.Serialization484.Tools.LayerConvert;
using WindOINV4.VersionUpBase.Shapes;
using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV3.Serialization484.Tools
{
    class ScreenHelper
    {
        public static void ConvertLayerFunction(List<IScreenEntitySerializerBase> soList)
        {
            // Boundaries are updated before flattening, and only on the entries of the list passed
            // in; nested children are reached only through whatever each entry's own
            // UpdateComponentBoundary does.
            UpdateComponentBoundary(soList);
            List<IScreenEntitySerializerBase> allBasicSOList = GetAllBasicSOForSOList(soList);
            LayerConverter layerConverter;
            // STEP1_STEP2 selects LayerConverterHG2G5T; every other setting falls through to
            // LayerConverterHG3G4G5F.
            if (HGHelper484.Instance.GetConvertLayerFunctionType() == ConvertLayerFunctionType.STEP1_STEP2)
            {
                layerConverter = new LayerConverterHG2G5T(allBasicSOList);
            }
            else
            {
                layerConverter = new LayerConverterHG3G4G5F(allBasicSOList);
            }
            layerConverter.ConvertLayer();          
        }

        private static void UpdateComponentBoundary(List<IScreenEntitySerializerBase> soList)
        {
            foreach (IScreenEntitySerializerBase screenEntitySerializerBase in soList)
            {
                screenEntitySerializerBase.UpdateComponentBoundary();
            }
        }

        /// <summary>
        /// Recurses into GroupSOBase parts and DrawObjectGroupSOBase draw objects, so the result
        /// holds only non-group objects, depth first in list order, and the group objects
        /// themselves are dropped. For example, [A, Group(B, Group(C)), D] flattens to [A, B, C,
        /// D].
        /// </summary>
        private static List<IScreenEntitySerializerBase> GetAllBasicSOForSOList(List<IScreenEntitySerializerBase> soList)
        {
            List<IScreenEntitySerializerBase> allBasicSOList = new List<IScreenEntitySerializerBase>();
            IScreenEntitySerializerBase screenEntitySerializerBase;
            for (int i = 0; i < soList.Count; i++)
            {
                screenEntitySerializerBase = soList[i];
                if (screenEntitySerializerBase is GroupSOBase)
                {
                    GroupSOBase groupSOBase = screenEntitySerializerBase as GroupSOBase;
                    if (groupSOBase != null)
                    {
                        allBasicSOList.AddRange(GetAllBasicSOForSOList(groupSOBase.PartsDataSOContainer));
                    }                    
                }
                else if (screenEntitySerializerBase is DrawObjectGroupSOBase)
                {
                    DrawObjectGroupSOBase drawObjectGroupSOBase = screenEntitySerializerBase as DrawObjectGroupSOBase;
                    if (drawObjectGroupSOBase != null)
                    {
                        allBasicSOList.AddRange(GetAllBasicSOForSOList(drawObjectGroupSOBase.DrawObjectDataSOContainer));
                    }
                }
                else
                {
                    allBasicSOList.Add(screenEntitySerializerBase);
                }                
            }

            return allBasicSOList;
        }       

        /// <summary>
        /// Every field is overwritten, so earlier contents of the struct do not matter; dummy3 must
        /// already be an array of at least two elements, or the writes at index 0 and 1 throw.
        /// </summary>
        public static void SetDefaultAppearanceDataRangeStructForVersionUp484(byte kindOFFLibrary, ref DataDisplaySOBase.APPEARANCEDATARANGE_STRUCT appearanceDataRangeStruct)
        {
            appearanceDataRangeStruct.enableChangeColor = 0;
            appearanceDataRangeStruct.textColor = 20;
            appearanceDataRangeStruct.dummy1 = 0;
            appearanceDataRangeStruct.changeColorTriggerDevice = new WindLDR.Globals.DEVICE_STRUCT(true);
            appearanceDataRangeStruct.enableBlink = 0;
            appearanceDataRangeStruct.blinkTextColor = 247;
            appearanceDataRangeStruct.dummy2 = 0;
            appearanceDataRangeStruct.blinkTriggerDevice = new WindLDR.Globals.DEVICE_STRUCT(true);
            appearanceDataRangeStruct.enableChangeColorDevice = 0;
            appearanceDataRangeStruct.speedOfScroll = 0;
            appearanceDataRangeStruct.dummy3[0] = 0;
            appearanceDataRangeStruct.dummy3[1] = 0;
            appearanceDataRangeStruct.colorDevice = new WindLDR.Globals.DEVICE_STRUCT(true);
            // Only a value of exactly 1 takes this branch; 0 and every other value get 248 for
            // both plate colors.
            if (kindOFFLibrary == 1)
            {
                //[FLEX_SERIAL][TXT][NUM]
                appearanceDataRangeStruct.plateColor = 22;
                appearanceDataRangeStruct.blinkPlateColor = 0;
            }
            else
            {
                //[GP][DATA SHARE][NV-URYXLH][NV-HIY]
                appearanceDataRangeStruct.plateColor = 248;
                appearanceDataRangeStruct.blinkPlateColor = 248;
            }
        }

    }
}
