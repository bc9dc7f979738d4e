/*
 * Object list display items. ITEM_NO is -1, so ITEM_NAME starts at 0, and every later member
 * counts up by one with no gaps.
 */
namespace WindOINV3.CDC
{
    public enum ObjectListDisplayItem
    {

        /// <summary>
        /// The value -1 keeps ITEM_NO outside the zero-based run that all the other members form.
        /// </summary>
        ITEM_NO = -1,

        ITEM_NAME = 0,

        ITEM_TYPE,

        ITEM_DEVICE,

        ITEM_TRIGGER_TYPE,

        ITEM_TRIGGER_CONDITION,

        ITEM_TRIGGER_TYPE_VISIBLE,

        ITEM_TRIGGER_CONDITION_VISIBLE,

        ITEM_TEXTID,

        ITEM_TEXT,

        ITEM_SG_DISPLAY,

        ITEM_SG_INPUT,

        ITEM_LAYER,       

        /// <summary>
        /// The _INVISIBLE members take 12 to 18, directly after ITEM_LAYER at 11.
        /// </summary>
        ITEM_ENTITYID_INVISIBLE,

        ITEM_TYPE_INVISIBLE,

        ITEM_GROUP_INVISIBLE,

        ITEM_INDENT_INVISIBLE,

        ITEM_EXPAND_INVISIBLE,

        ITEM_NOCOUNT_INVISIBLE,

        ITEM_DATATYPE_INVISIBLE,
        /// <summary>
        /// Accessibility continues the count at 19 and Visible_TriggerComment ends it at 63.
        /// Inserting a member anywhere above shifts every later value by one.
        /// </summary>
        Accessibility,
        Color,
        Comment,
        DataDisplay,
        DataType,
        DeviceComment,
        DeviceName,
        EnableToolTip,
        Fill,
        GroupLevel,
        HIERARCHY,
        INDEX,
        ISMYHIDDEN,
        ISVISIBLE,
        Input_TriggerComment,
        IsGroup,
        IsNew,
        IsSetText,
        LocalizedText,
        LogicOperation,
        Max,
        MIN,
        MiscSetting,
        OJLCDevAddressBitPosition,
        OJLCDevAddressBitPositionIsSelected,
        OJLCDevAddressNo,
        ObjectId,
        OffTextDeviceName1,
        OffTextDeviceName2,
        OnTextDeviceName1,
        OnTextDeviceName2,
        OnTextDisplayString,
        OnTextID,
        PlaceOnTheTopLayer,
        Select,
        SourceData,
        SpecialCategory,
        SubType,
        TriggerInput,
        TriggerOrCondition,
        VAR,
        Visible,
        VisibleCondition,
        VisibleToolTip,
        Visible_TriggerComment
    }
}
