/*
 * Serializes a multi-state lamp record and overrides two steps. Face names are written with
 * GetEncodingForFontName(true) and a fixed third argument of 8 to WriteString. The size of the
 * picture index table is predicted by the same walk the writer takes: entry and layer sizes, then
 * font data, aligned text and aligned face name when SwitchLanguage is 0.
 */
using System;
using System.Text;
using WindLDR.Globals.Functions;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager.RepresentationClasses;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class MultiStateLampSOBaseV0112 : MultiStateLampSOBaseV0110
    {
        public MultiStateLampSOBaseV0112()
            : base()
        {
        }

        /// <summary>
        /// Writes the face name at windowsFontIndex, which is the running count of Windows-font
        /// pictures rather than the picture index, so it lines up with lstFaceName entries.
        /// </summary>
        protected override void WriteFaceName(BinaryWriterEx bw, int windowsFontIndex)
        {
            bw.WriteString(lstFaceName[windowsFontIndex], Helper.GetEncodingForFontName(true), 8, false);
        }

        /// <summary>
        /// Reads FontType and SwitchLanguage only from actionDataRange2StructNew, with no version
        /// check, so that struct must already hold the values that decide the layout. Returns 0
        /// when the first table is empty, even if other lists hold data.
        /// </summary>
        protected override int GetPictureIndexRangeSize()
        {
            byte byFontType = 0;
            byte bySwitchLang = 0;

            byFontType = actionDataRange2StructNew.FontType;
            bySwitchLang = actionDataRange2StructNew.SwitchLanguage;

            int iSize = 0;

            if (lstPictureIndexTableRange1Struct.Count > 0)
            {
                LayerDataCDC.LAYERDATA_STRUCT stLayerData = new LayerDataCDC.LAYERDATA_STRUCT();
                int windowsFontIndex = 0;
                char charSet = '0';
                Encoding encoding;

                int sjisSetting = ConfigurationDataBase.Default.GetFontIndex(byFontType, eEntityType.Parts_Library);

                // Every first-table entry is counted at the marshaled size of entry 0. With 4
                // entries of 4 bytes each, this adds 16.
                iSize += System.Runtime.InteropServices.Marshal.SizeOf(lstPictureIndexTableRange1Struct[0]) * lstPictureIndexTableRange1Struct.Count;

                for (int i = 0; i < lstPictureIndexTableRange2Struct.Count; i++)
                {
                    iSize += System.Runtime.InteropServices.Marshal.SizeOf(lstPictureIndexTableRange2Struct[i]);
                    // Layer records: an entry with LayerNo 3 adds three times the marshaled size
                    // of LAYERDATA_STRUCT.
                    iSize += System.Runtime.InteropServices.Marshal.SizeOf(stLayerData) * lstPictureIndexTableRange2Struct[i].LayerNo;
                    if (bySwitchLang == 0)
                    {
                        if (m_bIsWindowsFont)
                        {
                            iSize += System.Runtime.InteropServices.Marshal.SizeOf(lstFontBitmapDataOFF[windowsFontIndex]);
                            iSize += lstBitmapDataArray[windowsFontIndex].Length;
                            iSize += System.Runtime.InteropServices.Marshal.SizeOf(lstFontDataStruct[windowsFontIndex]);
                            charSet = lstFontDataStruct[windowsFontIndex].CharSet;
                        }
                        encoding = Helper.GetEncoding(sjisSetting, eEntityType.Parts_Library, Convert.ToInt32(charSet), GlobalFunctions.IsPartLibraryVerisonUP);
                        iSize += Helper.Get4nAlignedTextLength(lstTextData[i], encoding);

                        if (m_bIsWindowsFont)
                        {
                            // The face name is measured in UTF-8 and rounded to a 4-byte boundary.
                            // windowsFontIndex then advances so the next Windows-font picture uses
                            // the next font entry.
                            iSize += Helper.Get4nAlignedTextLength(lstFaceName[windowsFontIndex], Encoding.UTF8);
                            windowsFontIndex++;
                        }
                    }
                    else
                    {
                        iSize += 4; //Dummy data.  Fill it with 4 bytes even though it might not be necessary
                    }
                }
            }

            return iSize;
        }
    }
}
