using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.V180.PartObjects.DataDisplays
{
    /// <summary>
    /// Character input read by the 1.8.0 converter.
    /// </summary>
    public class CharacterInputSO180 : CharacterInputSOBaseV180
    {
        public CharacterInputSO180()
            : base()
        {
        }
    }
}
