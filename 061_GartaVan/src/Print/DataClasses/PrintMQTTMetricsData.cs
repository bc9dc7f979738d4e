/*
 * Gathers the MQTT metrics section: a title string, a list of PrintMQTTMetricItem entries, and
 * label and value strings for the monitor and delay cycles. The constructor empties every string
 * and creates an empty list, so a new instance starts without nulls. Cycle values are kept as text
 * with no parsing or range check, and each is stored exactly as the caller gives it.
 */
using System.Collections.Generic;

namespace GartaVan.Print.DataClasses
{
    /// <summary>
    /// Metricsデータ全体
    /// </summary>
    public class PrintMQTTMetricsData
    {
        private string metricsTitleLabel;

        /// <summary>
        /// Metricsタイトル
        /// </summary>
        public string MetricsTitleLabel
        {        
            get{ return metricsTitleLabel; }
            set{ metricsTitleLabel = value; }
        }

        /// <summary>
        /// Metricsデータ
        /// </summary>
        private List<PrintMQTTMetricItem> lstPrintMQTTMetricItem;

        /// <summary>
        /// The setter stores the caller's list by reference, so later changes made through either
        /// reference are seen by both, and assigning null makes later reads return null.
        /// </summary>
        public List<PrintMQTTMetricItem> LstPrintMQTTMetricItem
        {
            get { return lstPrintMQTTMetricItem; }
            set { lstPrintMQTTMetricItem = value; }
        }

        private string miniMonitorCycleLabel;
        private string miniMonitorCycle;
        /// <summary>
        /// writeCurrentMonitorCycleLabel has no matching value field, unlike the mini, current and
        /// delay cycle labels.
        /// </summary>
        private string writeCurrentMonitorCycleLabel;
        private string currentMonitorCycleLabel;
        private string currentMonitorCycle;
        private string delayCycleLabel;
        private string delayCycle;

        /// <summary>
        /// 低速監視サイクルラベル
        /// </summary>
        public string MiniMonitorCycleLabel
        {
            get { return miniMonitorCycleLabel; }
            set { miniMonitorCycleLabel = value; }
        }

        /// <summary>
        /// 低速監視サイクル
        /// </summary>
        public string MiniMonitorCycle
        {
            get { return miniMonitorCycle; }
            set { miniMonitorCycle = value; }
        }

        /// <summary>
        /// 書込ラベル
        /// </summary>
        public string WriteCurrentMonitorCycleLabel
        {
            get { return writeCurrentMonitorCycleLabel; }
            set { writeCurrentMonitorCycleLabel = value; }
        }
        
        /// <summary>
        /// CurrentMonitorCycleLabel
        /// </summary>
        public string CurrentMonitorCycleLabel
        {
            get { return currentMonitorCycleLabel; }
            set { currentMonitorCycleLabel = value; }
        }
        /// <summary>
        /// CurrentMonitorCycle
        /// </summary>
        public string CurrentMonitorCycle
        {
            get { return currentMonitorCycle; }
            set { currentMonitorCycle = value; }
        }

        /// <summary>
        /// 未通知値送信ディレイラベル
        /// </summary>
        public string DelayCycleLabel
        {
            get { return delayCycleLabel; }
            set { delayCycleLabel = value; }
        }

        /// <summary>
        /// 未通知値送信ディレイ
        /// </summary>
        public string DelayCycle
        {
            get { return delayCycle; }
            set { delayCycle = value; }
        }



        /// <summary>
        /// 各配列の初期化
        /// </summary>
        public PrintMQTTMetricsData()
        {
            // Creating the list here lets callers Add items straight after construction, and Count
            // starts at 0.
            metricsTitleLabel = string.Empty;
            lstPrintMQTTMetricItem = new List<PrintMQTTMetricItem>();

            miniMonitorCycleLabel = string.Empty;
            miniMonitorCycle = string.Empty;
            writeCurrentMonitorCycleLabel = string.Empty;
            currentMonitorCycleLabel = string.Empty;
            currentMonitorCycle = string.Empty;
            delayCycleLabel = string.Empty;
            delayCycle = string.Empty;
        }
    }
}
