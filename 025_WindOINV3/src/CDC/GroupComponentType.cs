/*
 * Group content kinds; DefaultType is -1, so PartObjectType starts at 0.
 */
namespace WindOINV3.CDC
{
    public enum GroupComponentType
    {
        DefaultType = -1,
        PartObjectType = 0,
        ShapeObjectType,
        MixType,
        Mixed,
        NPPartObject,
        NoneComponent,
        OIPartObject
    }
}
