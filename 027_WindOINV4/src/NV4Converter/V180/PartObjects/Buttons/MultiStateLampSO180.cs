/*
 * Exposes a parameterless constructor that only defers to the base multi-state lamp serializer and
 * adds no reading or writing of its own.
 */
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Global;

using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.NV4Converter.V180.PartObjects.Buttons
{
    /// <summary>
    /// Protocol save load V1.8.0
    /// </summary>
    public class MultiStateLampSO180 : MultiStateLampSOBaseV180
    {
        public MultiStateLampSO180()
            : base()
        {
        }
    }
}
