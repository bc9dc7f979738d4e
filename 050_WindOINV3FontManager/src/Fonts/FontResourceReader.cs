/*
 * Loads embedded font files from the native OutlineFontResource.dll and returns their bytes as
 * FontDataEntity objects. Each public loader calls one native export, which fills a pointer and a
 * byte count. When that call returns true, CreateEntity copies the bytes into a managed array. A
 * failed call, a zero pointer or a zero size yields null, so callers must check the result.
 */
using System;
using System.Runtime.InteropServices;

namespace WindOINV3.FontManager.Fonts
{
    public class FontResourceReader
    {
        /// <summary>
        /// DSEG7ClassicMini-BoldItalic.ttfの読込
        /// </summary>
        /// <param name="ppData"></param>
        /// <param name="pSize"></param>
        /// <returns></returns>
        [DllImport("OutlineFontResource.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern bool LoadFontResource_DSEG7ClassicMini_BoldItalic_TS(out IntPtr ppData, out UInt32 pSize);

        /// <summary>
        /// NotoSansCJK-Regular.ttc‚Ì“Ç‚İ¼
        /// </summary>
        /// <param name="ppData"></param>
        /// <param name="pSize"></param>
        /// <returns></returns>
        [DllImport("OutlineFontResource.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern bool LoadFontResource_NotoSansCJK_Regular(out IntPtr ppData, out UInt32 pSize);

        /// <summary>
        /// mplus-1m-regular.ttfの読込
        /// </summary>
        /// <param name="ppData"></param>
        /// <param name="pSize"></param>
        /// <returns></returns>
        [DllImport("OutlineFontResource.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern bool LoadFontResource_mplus_1m_regular(out IntPtr ppData, out UInt32 pSize);

        /// <summary>
        /// DSEG7ClassicMini-BoldItalicのロード
        /// </summary>
        /// <returns></returns>
        public static FontDataEntity Load_DSEG7ClassicMini_BoldItalic_TS()
        {
            // Stays null when the native call reports failure.
            FontDataEntity ret = null;
            IntPtr pFontData = IntPtr.Zero;

            UInt32 sizeFontData = 0;
            // The out values are only used when the native call returns true.
            if (LoadFontResource_DSEG7ClassicMini_BoldItalic_TS(out pFontData, out sizeFontData))
            {
                ret = CreateEntity(pFontData, sizeFontData);
            }
            return ret;
        }

        /// <summary>
        /// NotoSansCKJ-Regularのロード
        /// </summary>
        /// <returns></returns>
        public static FontDataEntity Load_NotoSansCJK_Regular()
        {
            FontDataEntity ret = null;
            IntPtr pFontData = IntPtr.Zero;

            UInt32 sizeFontData = 0;
            // Same pattern as the DSEG7 loader, just bound to the Noto Sans CJK export.
            if (LoadFontResource_NotoSansCJK_Regular(out pFontData, out sizeFontData))
            {
                ret = CreateEntity(pFontData, sizeFontData);
            }
            return ret;
        }

        /// <summary>
        /// mplus_1m_regularのロード
        /// </summary>
        /// <returns></returns>
        public static FontDataEntity Load_mplus_1m_regular()
        {
            FontDataEntity ret = null;
            IntPtr pFontData = IntPtr.Zero;

            UInt32 sizeFontData = 0;
            // Same pattern again for the mplus export; a false result returns null without
            // touching the pointer.
            if (LoadFontResource_mplus_1m_regular(out pFontData, out sizeFontData))
            {
                ret = CreateEntity(pFontData, sizeFontData);
            }
            return ret;
        }

        /// <summary>
        /// ポインタからフォントデータを作成
        /// </summary>
        /// <param name="dataPtr"></param>
        /// <param name="dataSize"></param>
        /// <returns></returns>
        private static FontDataEntity CreateEntity(IntPtr dataPtr, UInt32 dataSize)
        {
            FontDataEntity ret = null;
            // Even after a successful native call, a null pointer or empty size gives null rather
            // than an empty entity.
            if (dataPtr != IntPtr.Zero && dataSize > 0)
            {
                byte[] fontData = new byte[dataSize];
                // Marshal.Copy gives the entity its own managed copy of the bytes, so it does not
                // keep the native pointer.
                Marshal.Copy(dataPtr, fontData, 0, (int)dataSize);
                ret = new FontDataEntity();
                // FileSize keeps the native count, which equals FontData.Length.
                ret.FileSize = dataSize;
                ret.FontData = fontData;
            }
            return ret;
        }


    }


}
