using System;
using System.Collections.Generic;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// FC6A book (CPU module) series function area setting data: the FC6A settings with the
    /// expansion interface modules of the external master and slave lines.
    /// </summary>
    public class FAS_FC6A_Book : FAS_FC6A
    {
    }
}
