using System;

using WindOINV3.Common;

using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.NV4Converter.V180.PartObjects.Buttons
{
    /// <summary>
    /// New Version NId Stepping Switch   V1.8.0
    /// </summary>
    public class SelectorSwitchSO180: SelectorSwitchSOBaseV180
    {
       
        /// <summary>
        /// Contructor
        /// </summary>
        public SelectorSwitchSO180()
            : base()
        {
            
        }
    }
}
