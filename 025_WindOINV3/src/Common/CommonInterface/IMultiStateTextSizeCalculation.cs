namespace WindOINV3.Common.CommonInterface
{
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// Extends IGetTextSize with multi-state totals, where each state's boundary is measured and
    /// the largest is kept.
    /// </summary>
    public interface IMultiStateTextSizeCalculation : IGetTextSize
    {
        /// <summary>
        /// Calculate Multi-State font total size by get boundary of each text state.
        /// </summary>
        /// <param name="bitmapFontParam">Bitmap font display param.</param>
        /// <param name="maxWidth">Max width.</param>
        /// <param name="maxHeight">Max height.</param>
        /// <param name="size">Font size.</param>
        /// <param name="lineSpacing">Line spacing.</param>
        void CalculateMultiStateBitmapFontTotalSize(DrawBitmapFontStruct bitmapFontParam, ref int maxWidth, ref int maxHeight, int size = 0, int lineSpacing = 0);

        /// <summary>
        /// Calculate Multi-State font total size by get boundary of each text state.
        /// </summary>
        /// <param name="maxWidth">Max width.</param>
        /// <param name="maxHeight">Max height.</param>
        /// <param name="fontSize">Font size.</param>
        void CalculateMultiStateStrokeFontTotalSize(ref int maxWidth, ref int maxHeight, ref int fontSize);

        /// <summary>
        /// Calculate Multi-State font total size by get boundary of each text state.
        /// </summary>
        /// <param name="scaleZoom">Scale of zoom.</param>
        /// <param name="maxWidth">Max width.</param>
        /// <param name="maxHeight">Max height.</param>
        /// <param name="isPartLib">Is Part Library.</param>
        void CalculateMultiStateWindowsFontTotalSize(float scaleZoom, ref int maxWidth, ref int maxHeight, bool isPartLib = false);

        /// <summary>
        /// Get Multi-State text list.
        /// </summary>
        /// <returns>Text list.</returns>
        List<string> GetMultiStateMessageList();

        /// <summary>
        /// Get Multi-State text ID list.
        /// </summary>
        /// <returns>List of text ID.</returns>
        List<int> GetMultiStateTextIDList();

        /// <summary>
        /// Check need to calculate Multi-State text size.
        /// </summary>
        /// <returns>Is need to calculate Multi-State text size.</returns>
        bool IsNeedCalculateTextSize();
    }
}
