namespace WindOINV3.Common.CommonInterface
{
    using System.Collections.Generic;
    using System.Drawing;
    using WindOINV3.Common.CDC.DataDisplayCDC;
    using WindOINV3.CDC;

    /// <summary>
    /// Text-size queries for bitmap, stroke and Windows fonts, all giving a boundary in pixels.
    /// </summary>
    public interface IGetTextSize
    {
        /// <summary>
        /// Get text boundary of current bitmap font state.
        /// </summary>
        /// <param name="bitmapFontInfo">Param for bifmap font display.</param>
        /// <returns>Text boundary as Size structure.</returns>
        Size GetBitmapTextSize(DrawBitmapFontStruct bitmapFontInfo);

        /// <summary>
        /// Get text boundary of current stroke font state.
        /// </summary>
        /// <param name="text">Text of the current state.</param>
        /// <returns>Text boundary as Size structure.</returns>
        Size GetStrokeTextSize(string text);

        /// <summary>
        /// Get text boundary of current stroke font state.
        /// </summary>
        /// <param name="lineArray">Text array</param>
        /// <returns>Text boundary as Size structure.</returns>
        Size GetStrokeTextSize(string[] lineArray);

        /// <summary>
        /// Get text boundary of current stroke font state.
        /// </summary>
        /// <param name="lineArray">Text array.</param>
        /// <param name="textFont">Text font.</param>
        /// <param name="characterPitch">Point of character pitch.</param>
        /// <param name="spaceBetweenLines">Point of space between lines.</param>
        /// <param name="scaleZoom">Scale of zoom.</param>
        /// <returns>Text boundary as Size structure.</returns>
        Size GetWindowsFontTextSize(string[] lineArray, LOGFONT textFont, int characterPitch, int spaceBetweenLines, float scaleZoom);

        /// <summary>
        /// Gets Multi-State max text size by text manager.
        /// </summary>
        /// <param name="textID">Text ID.</param>
        /// <param name="scaleZoom">Scale of zoom.</param>
        /// <param name="xMagnification">Magnification of X coordinate.</param>
        /// <param name="yMagnification">Magnification of Y coordinate.</param>
        /// <param name="size">Font size.</param>
        /// <param name="lineSpacing"> Line spacing. </param>
        /// <param name="channelList">Channel information.</param>
        /// <param name="isPartLib">Is Part Library.</param>
        /// <returns>Return text boundary as Size structure.</returns>
        Size GetTextMaxSizeByTextManager(
            int textID,
            float scaleZoom,
            float xMagnification,
            float yMagnification,
            int size = 0,
            int lineSpacing = 0,
            List<MessageDisplayCDC.CHANNEL_INFO_STRUCT> channelList = null,
            bool isPartLib = false);

        /// <summary>
        /// Calculate Multi-State font total size by text manager.
        /// </summary>
        /// <param name="scaleZoom">Scale of zoom.</param>
        /// <param name="maxWidth">Max width.</param>
        /// <param name="maxHeight">Max height.</param>
        /// <param name="isPartLib">Is Part Library.</param>
        void CalculateMultiStateTotalSizeByTextManager(float scaleZoom, ref int maxWidth, ref int maxHeight, bool isPartLib = false);
    }
}
