/*
 * Layer positions starting from INVALID (-1). NONE is FrontOfAllLayers plus 2, which is 4, so 3 is
 * skipped.
 */
namespace WindOINV3.CDC
{
    public enum LayerOrderFrontBack
    {
        INVALID = -1,
        BACK_LAYER = 0,
        FRONT_LAYER,
        FrontOfAllLayers,
        LayerNone = BACK_LAYER,
        NONE = FrontOfAllLayers + 2,
        NONE_OF_THE_LAYERS_ARE_SELECTED,
        NotAllowed,
    }
}
