/*
 * Part and drawing group kinds. Many aliases reuse 0 to 2, and CHECK_OFF through GROUP run from 3
 * to 7.
 */
namespace WindOINV3.CDC
{
    public enum GroupTypePartDrawing
    {
        ONLY_PART = 0x00,
        ONLY_DRAWING = 0x01,
        PART_AND_DRAWING = 0x02,
        AllLine = ONLY_PART,
        AllShape = ONLY_DRAWING,
        CHECK_OFF = PART_AND_DRAWING + 1,
        CHECK_ON,
        DRAWINGOBJGROUP,
        DrawingGroup,
        GROUP,
        HeteroGroup = PART_AND_DRAWING,
        Heterogeneous = PART_AND_DRAWING,
        INTERMEDIATE_STATE = GROUP + 1,
        NONE = ONLY_PART,
        /// <summary>
        /// PartGroup is INTERMEDIATE_STATE (8) plus 2, which is 10, so 9 is unused;
        /// PartGroupWithDrawings follows as 11.
        /// </summary>
        PartGroup = INTERMEDIATE_STATE + 2,
        PartGroupWithDrawings,
        PartObject = PART_AND_DRAWING,
        Shape = ONLY_DRAWING
    }
}
