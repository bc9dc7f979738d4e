/*
 * Holds the printed text of one MQTT device tag setting item. It has an item number label; label
 * and value pairs for topic, online control, online status and auto-on; and a metrics record.
 */
using System;

namespace GartaVan.Print.DataClasses
{
    public class PrintMQTTDeviceTagSettingItemData
    {
        private String itemNumberLabel;
        private String topicLabel;
        private String topic;
        private String onlineControlLabel;
        private String onlineControl;
        private String onlineStatusLabel;
        private String onlineStatus;
        private String autoOnLabel;
        private String autoOn;
        /// <summary>
        /// The constructor never assigns this, so MetricsData is null until a caller sets it, while
        /// every string field starts empty.
        /// </summary>
        private PrintMQTTMetricsData metricsData;

        public String ItemNumberLabel { get => itemNumberLabel; set => itemNumberLabel = value; }
        public String TopicLabel { get => topicLabel; set => topicLabel = value; }
        public String Topic { get => topic; set => topic = value; }
        public String OnlineControlLabel { get => onlineControlLabel; set => onlineControlLabel = value; }
        public String OnlineControl { get => onlineControl; set => onlineControl = value; }
        public String OnlineStatusLabel { get => onlineStatusLabel; set => onlineStatusLabel = value; }
        public String OnlineStatus { get => onlineStatus; set => onlineStatus = value; }
        public String AutoOnLabel { get => autoOnLabel; set => autoOnLabel = value; }
        public String AutoOn { get => autoOn; set => autoOn = value; }
        public PrintMQTTMetricsData MetricsData { get => metricsData; set => metricsData = value; }


        /// <summary>
        /// The class has no Clone, so copying an item means copying each property, and MetricsData
        /// is then shared by reference.
        /// </summary>
        public PrintMQTTDeviceTagSettingItemData()
        {
            itemNumberLabel = String.Empty;
            topicLabel = String.Empty;
            topic = String.Empty;
            onlineControlLabel = String.Empty;
            onlineControl = String.Empty;
            onlineStatusLabel = String.Empty;
            onlineStatus = String.Empty;
            autoOnLabel = String.Empty;
            autoOn = String.Empty;
        }

    }

}
