namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Columns of the preventive maintenance settings list view, in the order
    /// PreventiveMaintenanceSettingsDlgHandler adds them for the combined layout (operating time
    /// and operation count): 0 the number, 1 the monitoring device, 2-9 operating time,
    /// 10-17 operation count.
    /// </summary>
    public enum ePMSListViewColumn
    {
        PMS_COLUMN_SEQUENCE_NUM = 0,
        PMS_COLUMN_MONITORING_DEVICE,
        PMS_COLUMN_OPERATATION_TIME,
        PMS_COLUMN_OT_DATA_TYPE,
        PMS_COLUMN_OT_THRESHOLD_LEVEL1,
        PMS_COLUMN_OT_THRESHOLD_LEVEL2,
        PMS_COLUMN_OT_THRESHOLD_LEVEL3,
        PMS_COLUMN_OT_REPORT_DEVICE1,
        PMS_COLUMN_OT_REPORT_DEVICE2,
        PMS_COLUMN_OT_REPORT_DEVICE3,
        PMS_COLUMN_OPERATION_COUNT_DEVICE,
        PMS_COLUMN_OC_DATA_TYPE,
        PMS_COLUMN_OC_THRESHOLD_LEVEL1,
        PMS_COLUMN_OC_THRESHOLD_LEVEL2,
        PMS_COLUMN_OC_THRESHOLD_LEVEL3,
        PMS_COLUMN_OC_REPORT_DEVICE1,
        PMS_COLUMN_OC_REPORT_DEVICE2,
        PMS_COLUMN_OC_REPORT_DEVICE3
    }
}
