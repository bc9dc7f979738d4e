using System;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Calendar part data.
    /// </summary>
    [Serializable]
    public class CalendarCDC : PartCommonDataCDC
    {
    }
}
