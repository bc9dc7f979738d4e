namespace WindOINV3.CDC
{
    public enum LayerOrderFrontBack
    {
        /// <summary>
        /// -1 is outside both layers. FRONT_LAYER takes 1 implicitly.
        /// </summary>
        INVALID = -1,
        BACK_LAYER = 0,
        FRONT_LAYER,
        AtBack,
        AtFront,
        BACK_GROUND,
        BackSide,
        Base,
        Behind,
        Bottom,
        FONT_ON_BACK,
        FRONT_GROUND,
        FrontOfAllLayers,
        IN_FRONT_OF_OTHER_OBJECTS,
        LayerNone,
        LayerOrderBack,
        LayerOrderFront,
        LayerToBack,
        LayerToFront,
        Lower,
        MOVE_TO_BACK,
        MOVE_TO_FRONT,
        NONE,
        NONE_OF_THE_LAYERS_ARE_SELECTED,
        Na1,
        Nmf,
        NonMovableFront,
        NotAllowed,
        Nothing,
        OrderPartsBack,
        OrderPartsFront,
        Rear,
        Reference,
        Table,
        Top,
        Upper
    }
}
