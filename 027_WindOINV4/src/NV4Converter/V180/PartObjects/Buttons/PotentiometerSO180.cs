using System;

using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;

using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.NV4Converter.V180.PartObjects.Buttons
{
    /// <summary>
    /// New Version NId Potentiometer V1.8.0
    /// </summary>
    public class PotentiometerSO180 : PotentiometerSOBaseV180
    {

        /// <summary>
        /// Constructor of Potentiometer
        /// </summary>
        public PotentiometerSO180()
            : base()
        {
           
        }
    }
}
