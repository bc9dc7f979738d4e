namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
{
    /// <summary>
    /// Fixed numbers of the DLOG block's code: operand start index, header size and the
    /// "no data type" code.
    /// </summary>
    public enum BinaryDataIndicator
    {
        BinaryZero = 0,
        BinaryOne = 1,
        Six = 6,
        BinaryTwoHundredFiftyFive = 255
    }
}
