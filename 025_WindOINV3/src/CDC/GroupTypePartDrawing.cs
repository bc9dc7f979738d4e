namespace WindOINV3.CDC
{
    public enum GroupTypePartDrawing
    {
        /// <summary>
        /// Values 0 to 2 mean part alone, then drawing alone, then both.
        /// </summary>
        ONLY_PART = 0x00,
        ONLY_DRAWING = 0x01,
        PART_AND_DRAWING = 0x02,
        AllLine,
        AllShape,
        CHECK_OFF,
        CHECK_ON,
        DRAWINGOBJGROUP,
        DrawingGroup,
        GROUP,
        HeteroGroup,
        Heterogeneous,
        INTERMEDIATE_STATE,
        NONE,
        PartGroup,
        PartGroupWithDrawings,
        PartObject,
        Shape
    }
}
