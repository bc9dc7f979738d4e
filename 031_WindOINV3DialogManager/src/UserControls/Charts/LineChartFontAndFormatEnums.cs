namespace WindOINV3.DialogManager.UserControls.Charts
{
    /// <summary>
    /// Items of the display item box of LineChartFontAndFormat, in the order InitDisplayItemCombo
    /// adds them.
    /// </summary>
    public enum eDisplayItemType
    {
        Time = 0,
        Date = 1,
        DateAndTime = 2
    }

    /// <summary>
    /// Items of the date order box, in the order InitDateType adds them.
    /// </summary>
    public enum eDateOrderType
    {
        YMD = 0,
        MDY = 1,
        DMY = 2,
        MD = 3,
        DM = 4
    }

    /// <summary>
    /// Items of the year box, in the order InitYearCombo adds them.
    /// </summary>
    public enum eYearType
    {
        DoubleFigure = 0
    }

    /// <summary>
    /// Items of the month box, in the order InitMonthCombo adds them.
    /// </summary>
    public enum eMonthType
    {
        IntegerMonth = 0,
        TextMonth = 1
    }

    /// <summary>
    /// Items of the time box, in the order InitTimeCombo adds them.
    /// </summary>
    public enum eTimeType
    {
        HHMM = 0
    }
}
