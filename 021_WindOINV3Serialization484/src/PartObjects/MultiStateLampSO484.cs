/*
 * Adjusts how a multi-state lamp is read for version 484. After the base reads the picture index
 * table, a language-switching lamp gets the font type at configuration index 0, and Windows-font
 * text has its line feeds turned into CR/LF pairs in place. Layer data is skipped as 8 raw bytes
 * when bit 1 of the library kind is clear and the layer number is 0.
 */
using WindOINV3.Serialization484.Tools;

using WindOINV3.Common;
using WindOINV3.ProjectDB;
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV3.Serialization484.PartObjects
{
    public class MultiStateLampSO484 : MultiStateLampSOBase
    {
        public MultiStateLampSO484()
        {
        }

        protected override void ReadPcitureIndexTableRange(ref BinaryReaderEx br)
        {
            base.ReadPcitureIndexTableRange(ref br);

            if (actionDataRange2Struct.SwitchLanguage != 0)
            {
                actionDataRange2Struct.FontType = ConfigurationDataBase.Default.GetFontType(0);
            }

            if (m_bIsWindowsFont)
            {

                for (int i = 0; i < lstTextData.Count; ++i)
                {
                    lstTextData[i] = Helper.ReplaceLFToCRLF(lstTextData[i]);
                }
            }
        }

        protected override bool IsNeedToSetWindowsFontInfo()
        {
            return true;
        }

        protected override void ReadLayerData(ref BinaryReaderEx br, PICTUREINDEXTABLERANGE2_STRUCT pictureIndexTableRange2Struct)
        {
            if (!BitOperations.GetBitAtPosition(pictureIndexTableRange2Struct.KindOfLibrary, 1) && pictureIndexTableRange2Struct.LayerNo == 0)
            {
                // Consuming the 8 bytes keeps the stream aligned for the next entry even though
                // nothing is stored.
                br.ReadBytes(8);
                return;
            }
            base.ReadLayerData(ref br, pictureIndexTableRange2Struct);
        }
    }
}
