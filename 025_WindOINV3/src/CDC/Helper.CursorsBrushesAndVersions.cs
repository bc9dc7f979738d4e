/*
 * Static helpers shared by the CDC data layer and its editors: byte-limited text, full-width
 * conversion, cursors, pattern brushes and preview bitmaps, binary file and deep copies, version
 * comparison, log size arithmetic, default network parameters, and mapping trigger/data type enums
 * to combo box indexes. Most methods stand alone, but some chain together. GetPattenImageBySize
 * asks GetBrushAccordingToColor for a brush, which delegates gradient cases to CreatePathBrush and
 * CreateLinearBrush. CompareVersionForAABBCC refines CompareVersion with CompareCCOfVersion, and
 * both parse through FormatVersion. Shared static state is limited to the cached copy and move
 * cursors and the refereshTriggerCondition delegate. Several methods log caught exceptions through
 * ErrorLogHandler and return their default result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Windows.Forms;

using WindOINV3.Common.Enums;
using TALVINIA.TCE.ExceptionManager.ErrorLogHandler;

using GartaVan;
using DevComponents.DotNetBar.Controls;

namespace WindOINV3.CDC
{
    /// <summary>
    /// 辅助类
    /// </summary>
    public static partial class Helper
    {
        #region 方法

        /// <summary>
        /// 检查文字是否超过最大字节数限制
        /// </summary>
        /// <param name="textArray">文字列表数组</param>
        /// <param name="textEncoding">字节码</param>
        /// <param name="maxByteLength">最大字节数</param>
        /// <param name="warningMessageTitle">消息标题</param>
        /// <returns>True：超过限制，False：没有超过限制</returns>
        public static bool LimitTextBoxMaxByteLength(ref string[] textArray, System.Text.Encoding textEncoding, uint maxByteLength, string warningMessageTitle)
        {
            // Passes every entry through WNVTextBoxControl.LimitMaxByteLength and writes back only
            // the entries whose call returned true. A single warning is shown after the loop
            // however many entries were cut, and the same flag becomes the return value, so the
            // array is edited in place through ref.
            bool isTextModified = false;
            for (int i = 0; i < textArray.Length; i++)
            {
                string temp = textArray[i];
                // A copy goes into the ref call so that textArray[i] is replaced only when the
                // limiter reports a change.
                if (WindOINV3.Global.WNVTextBoxControl.LimitMaxByteLength(ref temp, textEncoding, maxByteLength) == true)
                {
                    isTextModified = true;
                    textArray[i] = temp;
                }
            }
            
            if (isTextModified == true)
            {
                // The localized format string receives the byte limit as its only argument. The
                // box is modal, so the caller resumes only after the user closes it.
                MessageBox.Show(string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TEXT_ENCODING_OVER_MAX_BYTES_LIMIT_50"), maxByteLength.ToString()), warningMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return isTextModified;
        }

        /// <summary>
        /// 获得与GUI一致的字体索引
        /// </summary>
        /// <param name="fontIndex"></param>
        /// <returns></returns>
        public static int GetCorrectFontIndex(int fontIndex, PartLabelCDC partLabelCDC)
        {
            // Only message display, selector switch and message switching display parts use a font
            // index list shifted by one from index 8 upward. For these, 8 becomes 9 and 12 becomes
            // 13, while 7 stays 7. Every other entity type gets the index back unchanged.
            if (partLabelCDC.EntityType == eEntityType.E_MESSAGEDISPLAY || 
                partLabelCDC.EntityType == eEntityType.E_SELECTORSWITCH || 
                partLabelCDC.EntityType == eEntityType.E_MESSAGESWITCHINGDISPLAY)
            {
                if (fontIndex >= 8)
                {
                    ++fontIndex;
                }
            }
            return fontIndex;
        }

        /// <summary>
        /// 通过fontsize设置font index
        /// </summary>
        /// <param name="fontSizeIndex"></param>
        /// <param name="fontIndex"></param>
        public static void SetFontIndexByFontSize(int fontSizeIndex, ref int fontIndex)
        {
            // Only size indexes 0 and 1 map directly, to font index 0 and 1. Any other size index
            // leaves fontIndex as the caller passed it.
            if (fontSizeIndex == 0)
            {
                fontIndex = 0;
                return;
            }
            else if (fontSizeIndex == 1)
            {
                fontIndex = 1;
                return;
            }
        }

        /// <summary>
        /// GetCopyCursor
        /// </summary>
        /// <returns>
        /// 复制光标
        /// </returns>
        public static Cursor GetCopyCursor()
        {
            // Loaded lazily from ConfigurationData\Images beside the executable and cached in
            // copyCusor, so later calls return the same Cursor instance. A missing .cur file makes
            // the Cursor constructor throw on the first call.
            if (copyCusor == null)
            {
                copyCusor = new Cursor(Path.GetDirectoryName(Application.ExecutablePath) + "\\ConfigurationData\\Images\\copy.cur");
            }
            return copyCusor;
        }

        /// <summary>
        /// GetMoveCursor
        /// </summary>
        /// <returns>
        /// 移动光标
        /// </returns>
        public static Cursor GetMoveCursor()
        {
            // Same lazy caching as GetCopyCursor, held in moveCusor and read from carry.cur.
            if (moveCusor == null)
            {
                moveCusor = new Cursor(Path.GetDirectoryName(Application.ExecutablePath) + "\\ConfigurationData\\Images\\carry.cur");
            }
            return moveCusor;
        }

        /// <summary>
        /// GetBorder
        /// </summary>
        /// <param name="point">控件坐标信息</param>
        /// <param name="left">左边界</param>
        /// <param name="right">右边界</param>
        /// <param name="top">上边界</param>
        /// <param name="bottom">下边界</param>
        public static void CalculateBorder(Point point, ref int left, ref int right, ref int top, ref int bottom)
        {
            // Grows the rectangle held in left/right/top/bottom until it contains point, so
            // calling it for each point gives their bounding box. The caller seeds the four
            // values, for example with the first point. Example: left=10, right=20 and point.X=5
            // give left=5 with right unchanged.
            if (left > point.X)
            {
                left = point.X;
            }
            if (right < point.X)
            {
                right = point.X;
            }
            if (top > point.Y)
            {
                top = point.Y;
            }
            if (bottom < point.Y)
            {
                bottom = point.Y;
            }
        }

        /// <summary>
        /// ConvertDisplayText
        /// </summary>
        /// <param name="input">文字列</param>
        /// <returns>
        /// 返回英文半角文字转换为英文全角文字
        /// </returns>
        /// <remarks>
        /// '!' (33) 到 '~' (126) 转换为 '！'(65281) 到 '～' (65374) 英文全角文字
        /// '' (32) 转换为 '　' (12288) 全角空格
        /// </remarks>
        public static string ConvertToFullChar(string input)
        {
            // Works on a char array and builds one new string at the end. A space becomes the
            // ideographic space U+3000. Characters 33..126 are shifted by 65248 into the
            // full-width block, so 'A' (65) becomes 65313 'Ａ'. Everything else, including control
            // characters and non-ASCII text, is copied unchanged.
            char[] convertTextArray = input.ToCharArray();
            for (int i = 0; i < convertTextArray.Length; i++)
            {
                if (convertTextArray[i] == ' ')
                {
                    convertTextArray[i] = '　';
                }
                else
                {
                    if (convertTextArray[i] > ' ' && convertTextArray[i] < 127)
                    {
                        convertTextArray[i] = (char)(convertTextArray[i] + 65248);
                    }
                }
            }

            return new string(convertTextArray);
        }

        /// <summary>
        /// 获得对应的反转百分率颜色
        /// </summary>
        /// <param name="oldColor"></param>
        /// <returns></returns>
        public static Color GetTurnArroundColor(Color oldColor)
        {
            // Inverts each RGB channel. FromArgb with three arguments makes the result fully
            // opaque whatever the input alpha. Example: (10, 200, 255) becomes (245, 55, 0).
            return Color.FromArgb(255 - System.Convert.ToInt32(oldColor.R),
                                  255 - System.Convert.ToInt32(oldColor.G),
                                  255 - System.Convert.ToInt32(oldColor.B));
        }

        /// <summary>
        /// GetReshapeCursor
        /// </summary>
        /// <returns>
        /// 缩放光标
        /// </returns>
        public static Cursor GetReshapeCursor()
        {
            // Unlike the copy and move cursors this one is not cached, so each call loads the file
            // again and the caller owns the returned Cursor.
            return new Cursor(Path.GetDirectoryName(Application.ExecutablePath) + "\\ConfigurationData\\Images\\reshape.cur");
        }

        /// <summary>
        /// 剪切板数据文件名(CDC)
        /// </summary>
        /// <returns></returns>
        public static string GetCopyPasteFullPathWithCDC()
        {
            // GetTempPath ends with a directory separator, so plain concatenation gives a valid
            // path. The with-CDC and without-CDC clipboard data use separate fixed file names in
            // the user's temp folder.
            return Path.GetTempPath() + "CopyPasteTempFileWithCDC.dat";
        }

        /// <summary>
        /// Companion of GetCopyPasteFullPathWithCDC for clipboard data saved without CDC objects.
        /// </summary>
        public static string GetCopyPasteFullPathWithoutCDC()
        {
            return Path.GetTempPath() + "CopyPasteTempFile.dat";
        }

        /// <summary>
        /// BinarySerializer
        /// </summary>
        /// <typeparam name="T">模板</typeparam>
        /// <param name="obj">类对象</param>
        /// <param name="path">路径</param>
        public static void BinarySerializer<T>(T obj, String path)
        {
            // Writes obj with BinaryFormatter, so T and everything it references must be marked
            // serializable. The using block closes the file even when Serialize throws.
            using (FileStream fs = new FileStream(path, FileMode.OpenOrCreate))
            {
                BinaryFormatter binFormat = new BinaryFormatter();
                binFormat.Serialize(fs, obj);
            }
        }

        /// <summary>
        /// BinaryDeserializer
        /// </summary>
        /// <typeparam name="T">模板</typeparam>
        /// <param name="path">路径</param>
        /// <returns>
        /// 序列化的类对象
        /// </returns>
        public static T BinaryDeserializer<T>(string path)
        {
            // A missing file yields default(T), which is null for reference types, so callers must
            // check the result. A file holding a different type makes the cast throw
            // InvalidCastException.
            T obj = default(T);

            if (File.Exists(path) == true)
            {
                using (FileStream fs = new FileStream(path, FileMode.Open))
                {
                    BinaryFormatter binFormat = new BinaryFormatter();
                    obj = (T)binFormat.Deserialize(fs);
                }
            }

            return obj;
        }

        /// <summary>
        /// 根据prpject setting ini的语言项获取其默认字体
        /// </summary>
        /// <param name="languageKey"></param>
        /// <returns></returns>
        public static string GetDefaultFontByINIKey(string languageKey)
        {
            // Maps a language entry from the project setting INI to a monospaced or system font
            // name. Unknown keys, and null, fall through to Courier New, as the Western-style
            // groups do.
            string strFontName = string.Empty;
            switch (languageKey)
            {
                case "Western":
                case "Central European":
                case "Baltic":
                case "Stroke":
                case "Cyrillic":
                case "7-Segment":
                    strFontName = "Courier New";
                    break;
                case "Japanese":
                    strFontName = "MS Gothic";
                    break;
                case "Simplified Chinese":
                    strFontName = "NSimSun";
                    break;
                case "Traditional Chinese":
                    strFontName = "MingLiU";
                    break;
                case "Hangul":
                    strFontName = "GulimChe";
                    break;
                case "Windows":
                    strFontName = "Arial";
                    break;
                default:
                    strFontName = "Courier New";
                    break;
            }
            return strFontName;
        }

        /// <summary>
        /// 获取Stroke字体显示的最长的一行
        /// </summary>
        /// <param name="lines"></param>
        /// <param name="longestIndex"></param>
        /// <param name="longestLineText"></param>
        public static void GetLongestLineInfoByStroke(string[] lines, ref int longestIndex, ref string longestLineText)
        {
            // Measures length in chars and keeps the first line on ties, because only a strictly
            // greater length replaces max. Example: {"ab", "abcd", "wxyz"} gives index 1 and
            // "abcd". An empty array makes lines[0] throw.
            longestIndex = 0;
            int max = 0;
            for (int i = 0; i < lines.Length; i++)
            {
                if (max < lines[i].Length)
                {
                    max = lines[i].Length;
                    longestIndex = i;
                }
            }
            longestLineText = lines[longestIndex];
        }

        /// <summary>
        /// 更新CDC中TouchPanel的坐标信息
        /// </summary>
        /// <param name="gotoScreenCDC">GoToScreenCDC类</param>
        /// <param name="componentWidth">TouchPanel控件宽</param>
        /// <param name="selectionRectWidth">TouchPanel实际宽</param>
        /// <returns>处理是否成功</returns>
        public static bool UpdateCoordForDotFrame(GotoScreenButtonCDC gotoScreenCDC, int componentWidth, int selectionRectWidth)
        {
            // Acts only when the button uses the reference device X. It then places the touch
            // panel at the width left over after the selection rectangle, clamped at 0: 120 - 100
            // gives 20, and 80 - 100 gives 0. CoordY is reset to 0. Otherwise the coordinates are
            // left untouched and false is returned.
            bool isSuccessed = true;
            if (gotoScreenCDC.CheckUseRefDeviceX == eCheckState.E_CHECKED)
            {
                int displayWidth = componentWidth - selectionRectWidth;
                gotoScreenCDC.CoordX = (short)((displayWidth > 0) ? displayWidth : 0);
                gotoScreenCDC.CoordY = 0;
            }
            else
            {
                isSuccessed = false;
            }
            return isSuccessed;
        }

        /// <summary>
        /// 替换LF到CRLF(目前标点符号器件用到的模板里没有\r)
        /// </summary>
        /// <param name="message">替换前的消息</param>
        /// <returns>替换后的消息</returns>
        public static string ReplaceLFToCRLF(string message)
        {
            // Existing CRLF pairs are first collapsed to LF so the second replace cannot turn them
            // into CR CR LF. Example: "a\r\nb\nc" becomes "a\nb\nc" and then "a\r\nb\r\nc". A lone
            // "\r" is never changed, and text without "\n" is returned as is.
            if (message.Contains("\n"))
            {
                if (message.Contains("\r\n"))
                {
                    message = message.Replace("\r\n", "\n");
                }
                message = message.Replace("\n", "\r\n");
            }
            return message;
        }

        #region 获取Pattern的图片

        /// <summary>
        /// 获取指定大小的单元格图片
        /// <param name="imageSize">图片大小</param>
        /// <param name="rangeSize">单元格内Pattern大小</param>
        /// <param name="pattern">图片Pattern</param>
        /// <returns>图片</returns>
        /// </summary>
        public static Bitmap GetPattenImageBySize(Size imageSize, Size rangeSize, ePattern pattern)
        {
            // The bitmap is imageSize, but only the rangeSize rectangle at the top-left corner is
            // filled with the pattern. The returned Bitmap belongs to the caller, while the
            // Graphics, path and brush are disposed here.
            Bitmap image = new Bitmap(imageSize.Width, imageSize.Height);
            Rectangle selRect = new Rectangle(0,
                                              0,
                                              rangeSize.Width,
                                              rangeSize.Height);
            
            using (Graphics g = Graphics.FromImage(image))
            using (GraphicsPath GrpPath = new GraphicsPath())
            {
                // The path must hold the same rectangle before the brush is built, because the
                // path-gradient patterns take their shape from GrpPath.
                GrpPath.AddRectangle(selRect);
                using (Brush brush = GetBrushAccordingToColor(Color.Black, Color.White, pattern, selRect, GrpPath))
                {
                    g.FillRectangle(brush, selRect);
                }
                // A solid background fill is white here, so E_BACK100 also gets a one-pixel black
                // frame inset by 4 pixels on each side.
                if (pattern == ePattern.E_BACK100)
                {
                    using (Pen linePen = new Pen(Color.Black, 1))
                    {
                        g.DrawRectangle(linePen, 4, 4, imageSize.Width - 8, imageSize.Height - 8);
                    }
                }
            }
            return image;
        }

        /// <summary>
        /// GetBrushAccordingToColor
        /// </summary>
        /// <param name="clrForegroundColor">前景颜色</param>
        /// <param name="clrBackgroundColor">背景颜色</param>
        /// <param name="pattern">pattern</param>
        /// <param name="selRect">矩形大小</param>
        /// <param name="GrpPath">*</param>
        /// <returns>
        /// 画刷
        /// </returns>
        public static Brush GetBrushAccordingToColor(Color clrForegroundColor, Color clrBackgroundColor, ePattern pattern, Rectangle selRect, GraphicsPath GrpPath)
        {
            // Builds a new brush that the caller must dispose. Patterns with no case return null.
            // Hatch patterns draw foreground lines over the background. Linear gradients run from
            // background to foreground at an angle measured clockwise from the x axis, so 270 runs
            // bottom to top in screen terms.
            Brush brush = null;
            switch (pattern)
            {
                case ePattern.E_BACK100:
                    brush = new SolidBrush(clrBackgroundColor);
                    break;
                case ePattern.E_FORE100:
                    brush = new SolidBrush(clrForegroundColor);
                    break;
                // No pattern and an invalid pattern both paint a fully transparent brush rather
                // than returning null.
                case ePattern.E_NONE:
                case ePattern.E_INVALID_PATTERN:
                    brush = new SolidBrush(Color.Transparent);
                    break;
                case ePattern.E_FORE25:
                    brush = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent25,
                                           clrForegroundColor, clrBackgroundColor);
                    break;
                case ePattern.E_FORE50:
                    brush = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50,
                                           clrForegroundColor, clrBackgroundColor);
                    break;
                case ePattern.E_HORIZONTAL_LINES:
                    brush = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.LightHorizontal,
                                           clrForegroundColor, clrBackgroundColor);
                    break;
                case ePattern.E_VERTICAL_LINES:
                    brush = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.LightVertical,
                                           clrForegroundColor, clrBackgroundColor);
                    break;
                case ePattern.E_SLANT_UP:
                    brush = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.LightUpwardDiagonal,
                                           clrForegroundColor, clrBackgroundColor);
                    break;
                case ePattern.E_SLANT_DOWN:
                    brush = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.LightDownwardDiagonal,
                                           clrForegroundColor, clrBackgroundColor);
                    break;
                case ePattern.E_CROSS_HATCH:
                    brush = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.SmallGrid,
                                           clrForegroundColor, clrBackgroundColor);
                    break;
                case ePattern.E_TINT:
                    brush = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent70,
                                           clrForegroundColor, clrBackgroundColor);
                    break;
                case ePattern.E_TOP_LEFT_TO_BOTTOM_RIGHT:
                    brush = new LinearGradientBrush(selRect, clrBackgroundColor, clrForegroundColor, 225.0F);
                    break;
                case ePattern.E_TOP_TO_BOTTOM:
                    brush = new LinearGradientBrush(selRect, clrBackgroundColor, clrForegroundColor, 270.0F);
                    break;
                case ePattern.E_TOP_RIGHT_TO_BOTTOM_LEFT:
                    brush = new LinearGradientBrush(selRect, clrBackgroundColor, clrForegroundColor, 315.0F);
                    break;
                case ePattern.E_RIGHT_TO_LEFT:
                    brush = new LinearGradientBrush(selRect, clrBackgroundColor, clrForegroundColor, 360.0F);
                    break;
                case ePattern.E_BOTTOM_RIGHT_TO_TOP_LEFT:
                    brush = new LinearGradientBrush(selRect, clrBackgroundColor, clrForegroundColor, 45.0F);
                    break;
                case ePattern.E_BOTTOM_TO_TOP:
                    brush = new LinearGradientBrush(selRect, clrBackgroundColor, clrForegroundColor, 90.0F);
                    break;
                case ePattern.E_BOTTOM_LEFT_TO_TOP_RIGHT:
                    brush = new LinearGradientBrush(selRect, clrBackgroundColor, clrForegroundColor, 135.0F);
                    break;
                case ePattern.E_LEFT_TO_RIGHT:
                    brush = new LinearGradientBrush(selRect, clrBackgroundColor, clrForegroundColor, 180.0F);
                    break;
                case ePattern.E_CENTER_TO_SIDE:
                    // The two path-gradient cases differ only in the focus passed to
                    // SetSigmaBellShape, which moves where the centre colour peaks between the
                    // path boundary and its centre.
                    brush = CreatePathBrush(clrForegroundColor, clrBackgroundColor, selRect, GrpPath, 0.0f, 1.0f);
                    break;
                case ePattern.E_SIDE_TO_CENTER:
                    brush = CreatePathBrush(clrForegroundColor, clrBackgroundColor, selRect, GrpPath, 1.0f, 1.0f);
                    break;
                case ePattern.E_LEFT_AND_RIGHT_TO_MIDDLE:
                    // With focus 0.5, the second colour peaks in the middle and the first colour
                    // is at both ends. Foreground first therefore gives edges-to-middle, and the
                    // swapped order below gives middle-to-edges. Angle 0 is horizontal and 90 is
                    // vertical.
                    brush = CreateLinearBrush(selRect, clrForegroundColor, clrBackgroundColor, 0.0f, false, 0.5f, 1.0f);
                    break;
                case ePattern.E_MIDDLE_TO_LEFT_AND_RIGHT:
                    brush = CreateLinearBrush(selRect, clrBackgroundColor, clrForegroundColor, 0.0f, false, 0.5f, 1.0f);
                    break;
                case ePattern.E_TOP_AND_BOTTOM_TO_MIDDLE:
                    brush = CreateLinearBrush(selRect, clrForegroundColor, clrBackgroundColor, 90.0f, false, 0.5f, 1.0f);
                    break;
                case ePattern.E_MIDDLE_TO_TOP_AND_BOTTOM:
                    brush = CreateLinearBrush(selRect, clrBackgroundColor, clrForegroundColor, 90.0f, false, 0.5f, 1.0f);
                    break;
            }
            return brush;
        }

        /// <summary>
        /// CreatePathBrush
        /// </summary>
        /// <param name="clrForegroundColor">前景颜色</param>
        /// <param name="clrBackgroundColor">背景颜色</param>
        /// <param name="selRect">矩形大小</param>
        /// <param name="GrpPath">*</param>
        /// <param name="focus">*</param>
        /// <param name="scale">*</param>
        /// <returns>
        /// 路径画刷
        /// </returns>
        private static PathGradientBrush CreatePathBrush(Color clrForegroundColor, Color clrBackgroundColor, Rectangle selRect, GraphicsPath GrpPath, float focus, float scale)
        {
            // The gradient follows GrpPath: background colour at the centre and foreground at the
            // boundary. The centre point uses integer halves, so a 7 by 5 rectangle at (0,0)
            // centres at (3,2).
            PathGradientBrush brush = new PathGradientBrush(GrpPath);
            brush.CenterColor = clrBackgroundColor;
            brush.SurroundColors = new Color[] { clrForegroundColor };
            brush.CenterPoint = new PointF(selRect.Left + selRect.Width / 2, selRect.Top + selRect.Height / 2);
            brush.SetSigmaBellShape(focus, scale);
            return brush;
        }
        /// <summary>
        /// CreateLinearBrush
        /// </summary>
        /// <param name="rect">矩形大小</param>
        /// <param name="color1">起始颜色</param>
        /// <param name="color2">结束颜色</param>
        /// <param name="angle">*</param>
        /// <param name="isAngleScaleable">*</param>
        /// <param name="focus">*</param>
        /// <param name="scale">*</param>
        /// <returns>
        /// 线性画刷
        /// </returns>
        private static LinearGradientBrush CreateLinearBrush(Rectangle rect, Color color1, Color color2, float angle, bool isAngleScaleable, float focus, float scale)
        {
            // isAngleScaleable false keeps the angle fixed instead of skewing it with the
            // rectangle's aspect ratio. The sigma bell shape then replaces the default straight
            // blend.
            LinearGradientBrush brush = new LinearGradientBrush(rect, color1, color2, angle, isAngleScaleable);
            brush.SetSigmaBellShape(focus, scale);
            return brush;
        }

        #endregion

        /// <summary>
        /// 检查不同NV4工程文件替换时的版本比较结果，AA.BB.CC
        /// </summary>
        /// <param name="versionInCDC">CDC中的版本号</param>
        /// <param name="versionInNV4">被替换文件的版本号</param>
        /// <returns>VersionCompareResult版本比较结果</returns>
        public static WNVManagerConstants.VersionCompareResult CompareVersionForAABBCC(string versionInCDC, string versionInNV4)
        {
            // A full three-part comparison is done first. Only when AA and BB match and CC differs
            // is CC compared again to decide less or bigger. Example: "1.02.03" against "1.02.05"
            // first gives IsOnlyCCDifferent and then IsLess. Equal CC values never reach
            // CompareCCOfVersion from here.
            WNVManagerConstants.VersionCompareResult reslut = WNVManagerConstants.VersionCompareResult.IsSame;
            WNVManagerConstants.VersionCompareResult tempResult = CompareVersion(versionInCDC, versionInNV4);
            if (WNVManagerConstants.VersionCompareResult.IsOnlyCCDifferent.Equals(tempResult))
            {
                reslut = CompareCCOfVersion(versionInCDC, versionInNV4);
            }
            else
            {
                reslut = tempResult;
            }
            return reslut;
        }

        /// <summary>
        /// 检查不同NV4工程文件替换时的版本，格式AA.BB.CC比较结果(仅比较AA.BB)
        /// </summary>
        /// <param name="versionInCDC">CDC中的版本号</param>
        /// <param name="versionInNV4">被替换文件的版本号</param>
        /// <returns>VersionCompareResult版本比较结果</returns>
        public static WNVManagerConstants.VersionCompareResult CompareVersion(string versionInCDC, string versionInNV4)
        {
            // Compares the parts in order AA, BB, then CC, returning IsLess or IsBigger from the
            // first part that differs. A CC-only difference returns IsOnlyCCDifferent instead of a
            // direction. Example: "2.1.0" against "1.9.9" gives IsBigger.
            WNVManagerConstants.VersionCompareResult reslut = WNVManagerConstants.VersionCompareResult.IsSame;
            try
            {
                int[] ints1 = FormatVersion(versionInCDC.Split(new char[] { '.' }));
                int[] ints2 = FormatVersion(versionInNV4.Split(new char[] { '.' }));
                // Both versions must have at least three dot-separated parts. With fewer, the
                // index throws, the exception is logged, and the initial IsSame is returned.
                int firstResult = ints1[0] - ints2[0];
                int secondResult = ints1[1] - ints2[1];
                int thirdResult = ints1[2] - ints2[2];
                if (firstResult == 0)
                {
                    if (secondResult == 0)
                    {
                        if (thirdResult == 0)
                        {
                            reslut = WNVManagerConstants.VersionCompareResult.IsSame;
                        }
                        else
                        {
                            reslut = WNVManagerConstants.VersionCompareResult.IsOnlyCCDifferent;
                        }
                    }
                    else
                    {
                        if (secondResult < 0)
                        {
                            reslut = WNVManagerConstants.VersionCompareResult.IsLess;
                        }
                        else
                        {
                            reslut = WNVManagerConstants.VersionCompareResult.IsBigger;
                        }
                    }
                }
                else
                {
                    if (firstResult < 0)
                    {
                        reslut = WNVManagerConstants.VersionCompareResult.IsLess;
                    }
                    else
                    {
                        reslut = WNVManagerConstants.VersionCompareResult.IsBigger;
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace), exception);
            }
            return reslut;
        }

        /// <summary>
        /// 检查不同NV4工程文件替换时的版本，格式AA.BB.CC比较结果(仅比较CC)
        /// </summary>
        /// <param name="versionInCDC">CDC中的版本号</param>
        /// <param name="versionInNV4">被替换文件的版本号</param>
        /// <returns>VersionCompareResult版本比较结果</returns>
        public static WNVManagerConstants.VersionCompareResult CompareCCOfVersion(string versionInCDC, string versionInNV4)
        {
            // Looks only at the third part. IsLess means the CDC value is smaller; any other case,
            // including equal values, gives IsBigger. Too few parts throw, and the exception is
            // logged, leaving the result at IsSame.
            WNVManagerConstants.VersionCompareResult reslut = WNVManagerConstants.VersionCompareResult.IsSame;
            try
            {
                int[] ints1 = FormatVersion(versionInCDC.Split(new char[] { '.' }));
                int[] ints2 = FormatVersion(versionInNV4.Split(new char[] { '.' }));
                if (ints1[2] < ints2[2])
                {
                    reslut = WNVManagerConstants.VersionCompareResult.IsLess;
                }
                else
                {
                    reslut = WNVManagerConstants.VersionCompareResult.IsBigger;
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace), null);
            }
            return reslut;
        }
        
        /// <summary>
        /// 格式化版本号为整数
        /// </summary>
        /// <param name="version">版本信息(数组)</param>
        /// <returns>转换后的版本信息(数组)</returns>
        public static int[] FormatVersion(string[] version)
        {
            // Each part is parsed separately with Convert.ToInt16. A part that is not a number, or
            // lies outside -32768..32767, becomes 0 instead of aborting the whole version.
            // Example: {"1", "x", "40000"} gives {1, 0, 0}.
            int length = version.Length;
            int[] intVersion = new int[length];
            for (int i = 0; i < length; i++)
            {
                try
                {
                    intVersion[i] = System.Convert.ToInt16(version[i]);
                }
                catch (Exception)
                {
                    intVersion[i] = 0;
                }
            }
            return intVersion;
        }

        /// <summary>
        /// 触发条件设定的build
        /// </summary>
        /// <param name="triggerConditionCDC"></param>
        /// <returns></returns>
        public static TriggerConditionSettingCDC RefereshTriggerConditionSettingCDC(TriggerConditionCDC triggerConditionCDC)
        {
            // refereshTriggerCondition is a delegate set elsewhere on this class. Until it is
            // assigned, callers get a new empty TriggerConditionSettingCDC instead of a built one.
            TriggerConditionSettingCDC triggerConditionSettingCDC = new TriggerConditionSettingCDC();
            if (refereshTriggerCondition != null)
            {
                triggerConditionSettingCDC = refereshTriggerCondition(triggerConditionCDC);
            }
            return triggerConditionSettingCDC;
        }

        /// <summary>
        /// 获得部品类型
        /// </summary>
        /// <param name="entityType"></param>
        /// <returns></returns>
        public static string GetPartType(eEntityType entityType)
        {
            // Groups all six button kinds under "BUTTONS" and names each other listed part type.
            // Any unlisted entity type returns an empty string.
            string strPartType = string.Empty ;
            switch (entityType)
            {
                case eEntityType.E_MULTIFUNCTION_BUTTON:
                case eEntityType.E_BITBUTTON:
                case eEntityType.E_WORDBUTTON:
                case eEntityType.E_GOTOSCREENBUTTON:
                case eEntityType.E_KEYBUTTON:
                case eEntityType.E_PRINTBUTTON:
                    strPartType = "BUTTONS";
                    break;
                case eEntityType.E_PILOTLAMP:
                    strPartType = "PILOTLAMP";
                    break;
                case eEntityType.E_MULTISTATE_LAMP:
                    strPartType = "MULTISTATELAMP";
                    break;
                case eEntityType.E_NUMERICINPUT:
                    strPartType = "NUMERICALINPUT";
                    break;
                case eEntityType.E_CHARACTERINPUT:
                    strPartType = "CHARACTERINPUT";
                    break;
                case eEntityType.E_MESSAGEDISPLAY:
                    strPartType = "MESSAGEDISPLAY";
                    break;
                case eEntityType.E_MESSAGESWITCHINGDISPLAY:
                    strPartType = "MESSAGESWITCHINGDISPLAY";
                    break;
                case eEntityType.E_NUMERICALDISPLAY:
                    strPartType = "NUMERICALDISPLAY";
                    break;
                case eEntityType.E_CALENDAR:
                    strPartType = "CALENDAR";
                    break;
                case eEntityType.E_METER:
                    strPartType = "METER";
                    break;
                case eEntityType.E_POTENTIOMETER:
                    strPartType = "POTENTIOMETER";
                    break;
                case eEntityType.E_SELECTORSWITCH:
                    strPartType = "SELECTORSWITCH";
                    break;
                default:
                    break;
            }
            return strPartType;
        }

        /// <summary>
        /// Each alarm log entry takes 20 bytes, so 100 entries need 2000 bytes.
        /// </summary>
        public static int ComputeAlarmLogBytes(int count)
        {
            return count * 20;
        }

        /// <summary>
        /// Total data log size is the entry count times the per-entry size from
        /// CalculateUnitDataLogSize.
        /// </summary>
        public static int ComputeDataLogBytes(int count, ChannelDataSettingCDC channelDataSettingCDC)
        {
            return count * CalculateUnitDataLogSize(channelDataSettingCDC);
        }

        /// <summary>
        /// Counts only channels whose LogFunction casts to 0. Each counted channel costs 6 bytes
        /// plus 2 bytes per word it logs. Example: two such channels of 1 and 2 words give 6*2 +
        /// 2*3 = 18 bytes. ChannelDataArray must hold at least MaxChannels entries, or the loop
        /// throws.
        /// </summary>
        public static int CalculateUnitDataLogSize(ChannelDataSettingCDC channelDataSettingCDC)
        {
            int ChannelDataCount = 0;
            int WordChannelCount = 0;

            int maxChannels = channelDataSettingCDC.MaxChannels;
            for (int i = 0; i < maxChannels; i++)
            {
                ChannelDataCDC channelData = channelDataSettingCDC.ChannelDataArray[i];
                if ((int)channelData.LogFunction == 0)
                {
                    ChannelDataCount++;
                    WordChannelCount += channelData.Words;
                }
            }

            return 6 * ChannelDataCount + 2 * WordChannelCount;
        }

        /// <summary>
        /// Each operation log entry takes 28 bytes.
        /// </summary>
        public static int ComputeOperationLogBytes(int count)
        {
            return count * 28;
        }

        /// <summary>
        /// Two bytes per item, that is, one 16-bit word each.
        /// </summary>
        public static int ComputeLKRBytes(int count)
        {
            return count * 2;
        }

        /// <summary>
        /// Packs one bit per item into 16-bit words and rounds up. 0 gives 0 bytes, 16 gives 2, and
        /// 17 gives (32/16)*2 = 4.
        /// </summary>
        public static int ComputeLKBytes(int count)
        {
            return ((count + 15) / 16) * 2;
        }

        /// <summary>
        /// Deep copy of the object
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="objectToCopy">the object being copied</param>
        /// <returns></returns>
        public static T DeepCopy<T>(T objectToCopy)
        {
            // Copies the object by serializing it with BinaryFormatter into memory and reading it
            // back. Every object in the graph must therefore be serializable. Rewinding Position
            // to 0 is required, or Deserialize would start at the end of the stream.
            MemoryStream memStream = new MemoryStream();
            BinaryFormatter binFormatter = new BinaryFormatter();
            
            binFormatter.Serialize(memStream, objectToCopy);
            memStream.Position = 0;

            T copiedObject = (T)binFormatter.Deserialize(memStream);

            memStream.Close();
            memStream.Dispose();

            return copiedObject;
        }

        /// <summary>
        /// 端口的ParameterInfo
        /// </summary>
        /// <param name="projectSettingCDC"></param>
        /// <param name="parameterInfo"></param>
        /// <param name="parameterIndex"></param>
        public static void SetDefaultEthernetParameterInfo(ProjectSettingCDC projectSettingCDC, ParameterInfo parameterInfo, int parameterIndex)
        {
            try
            {
                // Copies the default for one network parameter, chosen by its descriptor's control
                // type, into the matching slot of parameterInfo. Any exception, such as a bad
                // index, an empty item list or non-hex text, is logged and swallowed, so slots
                // written before the failure keep their new values.
                eControlType controlType = projectSettingCDC.NetworkParameterInfoomation[parameterIndex].ControlType;

                switch (controlType)
                {
                    case eControlType.E_COMBOBOX:
                        {
                            // The default for a combo box is its first item. The stored value is
                            // the position IndexOf reports for that text, and the text itself goes
                            // into ComboItem.
                            string comboItem = projectSettingCDC.NetworkParameterInfoomation[parameterIndex].ComboItems[0].ToString();
                            int currentIndex = projectSettingCDC.NetworkParameterInfoomation[parameterIndex].ComboItems.IndexOf(comboItem);
                            parameterInfo.EthernetParameterList[parameterIndex] = currentIndex.ToString();
                            parameterInfo.ComboItem = comboItem;
                            break;
                        }
                    case  eControlType.E_CHECKBOX:
                        {
                            parameterInfo.CheckBox = projectSettingCDC.NetworkParameterInfoomation[parameterIndex].CheckValue.ToString();
                            // The raw check value is kept in CheckBox, but the parameter list is
                            // normalized so that anything other than "0" is stored as "1".
                            parameterInfo.EthernetParameterList[parameterIndex] = projectSettingCDC.NetworkParameterInfoomation[parameterIndex].CheckValue.ToString() == "0" ? "0" : "1";       
                            break;
                        }
                    case eControlType.E_SPINCONTROL:
                        {
                            ePortNoGradual ePort = (ePortNoGradual)projectSettingCDC.NetworkParameterInfoomation[parameterIndex].Radix;
                            if (ePort == ePortNoGradual.E_GRADUAL_OCTAL)
                            {
                                parameterInfo.EthernetParameterList[parameterIndex] = projectSettingCDC.NetworkParameterInfoomation[parameterIndex].Default.ToString();                             
                            }
                            else if (ePort == ePortNoGradual.E_GRADUAL_HEXADECIMAL)                         
                            {                              
                                // Hexadecimal defaults are parsed as base 16 and stored in
                                // decimal, so "1F" becomes "31". Octal and other radixes keep the
                                // default text unchanged.
                                int udefaultValue = System.Convert.ToInt32(projectSettingCDC.NetworkParameterInfoomation[parameterIndex].Default.ToString(), 16);
                                parameterInfo.EthernetParameterList[parameterIndex] = udefaultValue.ToString();                             
                            }
                            else                         
                            {                              
                                parameterInfo.EthernetParameterList[parameterIndex] = projectSettingCDC.NetworkParameterInfoomation[parameterIndex].Default.ToString();                             
                            }

                            break;
                        }
                    case eControlType.E_TEXTBOX:
                        {
                            // Text box defaults go into both the parameter list and TextBoxList at
                            // the same index.
                            string strDefault = projectSettingCDC.NetworkParameterInfoomation[parameterIndex].TextBoxString.ToString();
                            parameterInfo.EthernetParameterList[parameterIndex] = strDefault;
                            parameterInfo.TextBoxList[parameterIndex] = strDefault;
                            break;
                        }
                    case eControlType.E_LABEL:
                        {
                            break;
                        }
                    default:
                        break;
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace), null);
            }
        }

        /// <summary>
        /// 根据IDs获取list
        /// </summary>
        /// <param name="emailBookCDC"></param>
        /// <param name="idList"></param>
        /// <returns></returns>
        public static List<EMailAddressCDC> GetEmailListByIDs(EMailAddressBookCDC emailBookCDC, List<int> idList)
        {
            // Results follow the order of idList, not the order of the address book. An ID with no
            // match is skipped, and a repeated ID adds the same address again. Each ID takes the
            // first address whose EmailAddressNo matches.
            List<EMailAddressCDC> emailList = new List<EMailAddressCDC>();
            EMailAddressCDC emailCDC = new EMailAddressCDC();
            foreach (int id in idList)
            {
                emailCDC = emailBookCDC.EmailAddressList.Where(address => address.EmailAddressNo == id).FirstOrDefault();
                if (emailCDC != null)
                {
                    emailList.Add(emailCDC);
                }
            }
            return emailList;
        }

        /// <summary>
        /// 查找指定的账号
        /// </summary>
        /// <param name="snsAccountCDCList"></param>
        /// <param name="accountNo"></param>
        /// <returns></returns>
        public static SNSAccountCDC GetSpecifiedSNSAccountCDC(List<SNSAccountCDC> snsAccountCDCList, ushort accountNo)
        {
            // Returns the first account with a matching number, or null when none matches.
            SNSAccountCDC snsAccountCDC = null;
            foreach (SNSAccountCDC account in snsAccountCDCList)
            {
                if (accountNo == account.AccountNo)
                {
                    snsAccountCDC = account;
                    break;
                }
            }
            return snsAccountCDC;
        }

        /// <summary>
        /// 判断条件类型，与CONDITION_KIND比较大小
        /// </summary>
        /// <param name="oldIndex"></param>
        /// <param name="newIndex"></param>
        /// <returns></returns>
        public static bool CheckSelectedIndexOfTriggerType(int oldIndex, int newIndex)
        {
            // Index 2 maps to E_SATISFY_THE_CONDITION in GetTriggerType. The result is true only
            // when a change moves into or out of that index: 0 to 1 gives false, 1 to 2 gives
            // true, and 2 to 2 gives false.
            bool isOutRange = false;
            if ((oldIndex == 2 && newIndex != 2)
                 || (oldIndex != 2 && newIndex == 2))
            {
                isOutRange = true;
            }
            return isOutRange;
        }

        /// <summary>
        /// Get the trigger type.
        /// </summary>
        /// <param name="selectedIndex"></param>
        /// <returns></returns>
        public static eTriggerType GetTriggerType(int selectedIndex)
        {
            // Inverse of the index mapping in SetTriggerType for indexes 0..2. Any other index
            // gives E_INVALID_TRIGGER_TYPE.
            eTriggerType type = eTriggerType.E_INVALID_TRIGGER_TYPE;

            switch (selectedIndex)
            {
                case 0:
                    type = eTriggerType.E_RISING_EDGE;
                    break;
                case 1:
                    type = eTriggerType.E_FALLING_EDGE;
                    break;
                case 2:
                    type = eTriggerType.E_SATISFY_THE_CONDITION;
                    break;
                default:
                    type = eTriggerType.E_INVALID_TRIGGER_TYPE;
                    break;
            }
            return type;
        }

        /// <summary>
        /// Get the data type.
        /// </summary>
        /// <param name="selectedIndex"></param>
        /// <returns></returns>
        public static eDataType GetDataType(int selectedIndex)
        {
            // Indexes 0..6 match the order SetDataType uses. Unlike GetTriggerType, an unknown
            // index falls back to E_DT_BIN16_PLUS, so the E_INVALID_DATATYPE start value is never
            // returned.
            eDataType type = eDataType.E_INVALID_DATATYPE;

            switch (selectedIndex)
            {
                case 0:
                    type = eDataType.E_DT_BIN16_PLUS;
                    break;
                case 1:
                    type = eDataType.E_DT_BIN16_PLUSMINUS;
                    break;
                case 2:
                    type = eDataType.E_DT_BIN32_PLUS;
                    break;
                case 3:
                    type = eDataType.E_DT_BIN32_PLUSMINUS;
                    break;
                case 4:
                    type = eDataType.E_DT_BCD4;
                    break;
                case 5:
                    type = eDataType.E_DT_BCD8;
                    break;
                case 6:
                    type = eDataType.E_DT_FLOAT32;
                    break;
                default:
                    type = eDataType.E_DT_BIN16_PLUS;
                    break;
            }
            return type;
        }

        /// <summary>
        /// 设置触发条件类型
        /// </summary>
        /// <param name="cmbTriggerType"></param>
        /// <param name="triggerType"></param>
        public static void SetTriggerType(ComboBoxEx cmbTriggerType, eTriggerType triggerType, ref int holdTriggerType)
        {
            // Unknown trigger types select index 0, the same as a rising edge.
            switch (triggerType)
            {
                case eTriggerType.E_RISING_EDGE:
                    cmbTriggerType.SelectedIndex = 0;
                    break;
                case eTriggerType.E_FALLING_EDGE:
                    cmbTriggerType.SelectedIndex = 1;
                    break;
                case eTriggerType.E_SATISFY_THE_CONDITION:
                    cmbTriggerType.SelectedIndex = 2;
                    break;
                default:
                    cmbTriggerType.SelectedIndex = 0;
                    break;
            }
            // Read back from the combo after selection, so holdTriggerType always matches what the
            // control shows, including the fallback to 0.
            holdTriggerType = cmbTriggerType.SelectedIndex;
        }

        /// <summary>
        /// 设置数据类型
        /// </summary>
        /// <param name="cmbDataType"></param>
        /// <param name="dataType"></param>
        public static void SetDataType(ComboBoxEx cmbDataType, eDataType dataType)
        {
            // Any data type outside the seven listed selects index 0.
            switch (dataType)
            {
                case eDataType.E_DT_BIN16_PLUS:
                    cmbDataType.SelectedIndex = 0;
                    break;
                case eDataType.E_DT_BIN16_PLUSMINUS:
                    cmbDataType.SelectedIndex = 1;
                    break;
                case eDataType.E_DT_BIN32_PLUS:
                    cmbDataType.SelectedIndex = 2;
                    break;
                case eDataType.E_DT_BIN32_PLUSMINUS:
                    cmbDataType.SelectedIndex = 3;
                    break;
                case eDataType.E_DT_BCD4:
                    cmbDataType.SelectedIndex = 4;
                    break;
                case eDataType.E_DT_BCD8:
                    cmbDataType.SelectedIndex = 5;
                    break;
                case eDataType.E_DT_FLOAT32:
                    cmbDataType.SelectedIndex = 6;
                    break;
                default:
                    cmbDataType.SelectedIndex = 0;
                    break;
            }
        }
        
        /// <summary>
        /// 检查输入的消息字符串是否为允许范围内的字符串
        /// </summary>
        /// <param name="strMessage">经过最大显示数量检查后的消息字符串</param>
        /// <param name="iMaxMesgDispChannels">消息显示器时的最大显示数量</param>
        /// <returns>true ： 允许范围内的消息字符串</returns>
        /// <returns>false： 不允许范围内的消息字符串</returns>
        public static bool ValidateInputedMessage(string strMessage, ref int iMaxMesgDispChannels)
        {
            // A backslash is valid only as "\\" for a literal backslash or "\@" for an embedded
            // channel. Each "\@" lowers iMaxMesgDispChannels by one through ref. The loop keeps
            // going after a failure, so every "\@" is still counted. Example: "A\@B" with a
            // maximum of 5 returns true and leaves 4, while "A\x" returns false. An empty message
            // returns true.
            bool bSuccess = true;
            int iMsgLen = strMessage.Length;
            int index = 0;

            // \字符只能碰到\\和\@才算有效的\字符
            if (iMsgLen != 0 && strMessage[iMsgLen - 1] == '\\' && iMsgLen == 1)
            {
                bSuccess = false;
            }
            for (index = 0; index < iMsgLen; index++)
            {
                if (strMessage[index] == '\\')
                {
                    if (index != iMsgLen - 1)
                    {
                        //\\处理
                        if (strMessage[index + 1] != '\\' && strMessage[index + 1] != '@')
                        {
                            bSuccess = false;
                        }
                        else if (strMessage[index + 1] == '@')
                        {
                            iMaxMesgDispChannels = iMaxMesgDispChannels - 1;
                        }

                        // Skips the escaped character so it is never read as the start of a new
                        // escape. For example, "\\@" is a literal backslash followed by a plain
                        // '@', which does not lower the count.
                        index++;
                    }
                    else
                    {
                        //单个反斜线是不行的
                        bSuccess = false;
                    }

                }
            }

            return bSuccess;
        }
        #endregion
    }
}
