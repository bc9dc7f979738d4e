using WindOINV3.Common;

using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.NV4Converter.V180.PartObjects.DataDisplays
{
    /// <summary>
    /// This class handles the serialization and deserialization of NId Numerical Input data.
    /// </summary>
    public class NumericalInputSO180 : NumericalInputSOBaseV180
    {
        /// <summary>
        /// Instantiates a new object of <see cref="NumericalInputSO180"/> class.
        /// </summary>
        public NumericalInputSO180() 
            : base()
        {
        }
    }
}
