namespace WindOINV3.CDC
{
    public enum ObjectListDisplayItem
    {

        /// <summary>
        /// ITEM_NO is -1, so ITEM_NAME starts the zero-based indexes at 0.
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
        /// Entries from here on are invisible ones. This entry is 12.
        /// </summary>
        ITEM_ENTITYID_INVISIBLE,

        ITEM_TYPE_INVISIBLE,

        ITEM_GROUP_INVISIBLE,

        ITEM_INDENT_INVISIBLE,

        ITEM_EXPAND_INVISIBLE,

        ITEM_NOCOUNT_INVISIBLE,

        ITEM_DATATYPE_INVISIBLE,
        Accessibility,
        Address,
        Color,
        CommandType,
        Comment,
        CompDataType,
        ComponentType,
        DataDisplay,
        DataType,
        DeviceComment,
        DeviceName,
        Display,
        DisplaySecurity,
        DisplayTextId,
        EnableToolTip,
        EntityID,
        FRONTLAYER,
        Fill,
        GroupLevel,
        GroupName,
        HIERARCHY,
        INDEX,
        ISMYHIDDEN,
        ISVISIBLE,
        Indent,
        Input,
        InputSecurity,
        Input_Trigger,
        Input_TriggerComment,
        IsGroup,
        IsNew,
        IsSetText,
        LocalizedText,
        LogicOperation,
        Max,
        MIN,
        MiscSetting,
        OJLCComponentType,
        OJLCDataType,
        OJLCDevAddressBitPosition,
        OJLCDevAddressBitPositionIsSelected,
        OJLCDevAddressNo,
        OJLCDevice,
        OJLCDisplay,
        OJLCEntityID,
        OJLCGroup,
        OJLCInput,
        OJLCLayer,
        OJLCName,
        OJLCNo,
        OJLCText,
        OJLCTextID,
        OJLCTriggerCondition,
        OJLCTriggerConditionVisible,
        OJLCTriggerType,
        OJLCTriggerTypeVisible,
        OJLCType,
        ObjectId,
        ObjectType,
        OffTextDeviceName1,
        OffTextDeviceName2,
        OnTextDeviceName1,
        OnTextDeviceName2,
        OnTextDisplayString,
        OnTextID,
        PartName,
        PlaceOnTheTopLayer,
        RowNo,
        SecurityDisplay,
        SecurityInput,
        Select,
        SourceData,
        SpecialCategory,
        StateIndex,
        SubType,
        TriggerInput,
        TriggerOrCondition,
        VAR,
        Visible,
        VisibleCondition,
        VisibleToolTip,
        Visible_Trigger,
        VisibleTriggerType,
        Visible_TriggerComment
    }
}
