/*
 * Value holders used to describe a partial download. PartWriteInformation bundles a loading mode,
 * three offsets, two sizes and three flags for timers, counters and labels. Its single constructor
 * fixes all of them, and every one can be changed later through its setter. OperandInfo records an
 * operand count together with a start and an end range.
 */
using System.Windows.Forms;
using WindLDR.Globals.Enums;

namespace WindLDR.Globals.Structures
{
    public class PartWriteInformation
    {
        #region Members
        private PartialDownloadLoadingMode mode;
        int startOffset;
        int loadingSize;
        int originalOffset;
        int newOffset;
        int movingSize;
        bool isTimerSet;
        bool isCounterSet;
        bool isLabelSet;
        #endregion

        #region
        /// <summary>
        /// This is the only constructor. Each argument is stored unchanged, with no check on sign
        /// and no check of how the offsets and sizes relate, so keeping them consistent is up to
        /// the caller.
        /// </summary>
        public PartWriteInformation(PartialDownloadLoadingMode mode, int startOffset, int loadingSize, int originalOffset,
                                    int newOffset, int movingSize, bool isTimerSet, bool isCounterSet, bool isLabelSet)
        {
            this.mode = mode;
            this.startOffset = startOffset;
            this.loadingSize = loadingSize;
            this.originalOffset = originalOffset;
            this.newOffset = newOffset;
            this.movingSize = movingSize;
            this.isTimerSet = isTimerSet;
            this.isCounterSet = isCounterSet;
            this.isLabelSet = isLabelSet;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Exposes the mode field under the name LoadingMode.
        /// </summary>
        public PartialDownloadLoadingMode LoadingMode
        {
            get { return mode; }
            set { mode = value; }
        }
        public int StartOffset
        {
            get { return startOffset; }
            set { startOffset = value; }
        }
        public int LoadingSize
        {
            get { return loadingSize; }
            set { loadingSize = value; }
        }
        public int OriginalOffset
        {
            get { return originalOffset; }
            set { originalOffset = value; }
        }
        public int NewOffset
        {
            get { return newOffset; }
            set { newOffset = value; }
        }
        public int MovingSize
        {
            get { return movingSize; }
            set { movingSize = value; }
        }
        /// <summary>
        /// The three flags are independent of each other, and any combination may be set.
        /// </summary>
        public bool IsTimerSet
        {
            get { return isTimerSet; }
            set { isTimerSet = value; }
        }
        public bool IsCounterSet
        {
            get { return isCounterSet; }
            set { isCounterSet = value; }
        }
        public bool IsLabelSet
        {
            get { return isLabelSet; }
            set { isLabelSet = value; }
        }
        #endregion
    }

    /// <summary>
    /// As a struct, OperandInfo is copied on assignment, and a default instance has 0 operands with
    /// a range of 0 to 0. Nothing ties NoOfOperands to the two range bounds.
    /// </summary>
    public struct OperandInfo
    {
    #region Members
    private int noOfOperands;
    private int startRange;
    private int endRange;
    #endregion

    #region Properties
    public int NoOfOperands
    {
        get { return noOfOperands;}
        set { noOfOperands = value;}
    }
    public int StartRange
    {
        get { return startRange;}
        set { startRange = value;}
    }
    public int EndRange
    {
        get { return endRange;}
        set { endRange = value;}
    }
    #endregion
}
}
