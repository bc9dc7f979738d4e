/*
 * Collects a metric name, a data type, a start device address, an element size and a repeat count,
 * and on OK turns them into one allocation number per generated metric in Data. The selected data
 * type drives the other steps: ChangeDataType shows or hides the size input and sets its bounds,
 * GetDeviceAddressCount turns type and size into the device count one metric uses, and
 * GetValidDeviceType picks the device kind passed to validation. UpdateDeviceAddressRange
 * refreshes the range label whenever address, type or size change. btnOK_Click reads NGNames,
 * ParentsName and TotalDeviceCount, checks names and the 512 total, then builds Data before
 * closing with OK.
 */
#region Using Directives

using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.Editors;
using GartaVan.Controls.TagControlLib;
using GartaVan.Functions;
using GartaVan.Constants;
using System.Text;

#endregion

namespace GartaVan.MQTT.Dialog
{
    public partial class BatchForMetric : Form
    {
        #region -- Properties --

        /// <summary>
        /// After a successful OK this returns the slash-stripped name with the "Metric" fallback,
        /// because btnOK_Click writes that value back into txtName.
        /// </summary>
        public string ItemName
        {
            get { return this.txtName.Text; }
            set { this.txtName.Text = value; }
        }

        /// <summary>
        /// Every type check in this class compares this text against localized strings from
        /// FuncGetMLString, so the value is display text in the current language, not a key.
        /// </summary>
        public string DataType
        {
            get { return this.cmbDataType.Text; }
            set { this.cmbDataType.Text = value; }
        }

        /// <summary>
        /// Recomputed on every read from the current data type and size; nothing is cached.
        /// </summary>
        public uint DeviceAddressCount
        {
            get { return GetDeviceAddressCount(); }
        }

        public int ItemSize
        {
            get
            {
                // Only the string and array types use the size input; every scalar type reports 1.
                // For a string this returns the byte size as entered (say 5), while
                // GetDeviceAddressCount halves it for the device count (3).
                if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_STRING_0")    // 텍스트4
                    || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0")   // 워드배열
                    || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0")   // 정수배열
                    || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0")   // Double형 배열
                    || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0")   // Long형 배열
                    || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0")   // Float형 배열
                    || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0")   // BOOL배열
                    )
                {
                    return this.inputSize.Value;
                }
                else
                {
                    return 1;
                }
            }
        }

        /// <summary>
        /// 같은 레벨 그룹에 존재하는 메트릭 네임 리스트
        /// </summary>
        public List<string> NGNames { get; set; }

        /// <summary>
        /// Prepended to every generated name in both the duplicate lookup and the 255-byte check,
        /// but never stored in txtName.
        /// </summary>
        public string ParentsName { get; set; }

        /// <summary>
        /// Devices already in use; btnOK_Click adds count times inputNumber to it and rejects
        /// totals above 512.
        /// </summary>
        public int TotalDeviceCount { get; set; }

        #endregion

        #region -- Members --

        /// <summary>
        /// Cleared at the start of each OK attempt and filled in the address loop, one allocation
        /// number per metric in order.
        /// </summary>
        public List<string> Data = new List<string>();
        #endregion

        #region -- Class Constructor --
        /// <summary>
        /// capacity becomes the upper bound of the repeat count. The steps only run at run time,
        /// after InitializeComponent has created the controls.
        /// </summary>
        public BatchForMetric(int capacity)
        {
            InitializeComponent();

            if (this.DesignMode)
            {
                return;
            }

            // Runs before the items are added, so only the designer controls get their text from
            // the form-string update; the combo items are localized one by one below.
            MQTTManager.Instance.ActionUpdateFormString(this);

            // Replaces the designer maximum of 200; the minimum stays 1, so the loops in
            // btnOK_Click run at least once.
            this.inputNumber.MaxValue = capacity;
            MQTTManager.Instance.ActionInitializeDeviceTextBox(this, this.txtDeviceAddress, true, true);

            #region [데이터 타입 초기화]

            // These display strings are what ItemSize, GetValidDeviceType, GetDeviceAddressCount
            // and ChangeDataType compare against, so a key added here must also be handled there;
            // an unmatched type falls into the half-size branch of GetDeviceAddressCount.
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_WORD"));   // 워드
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_INTEGER"));   // 정수

            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_DOUBLE"));   // Double
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_LONG"));   // Long
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_FLOAT"));   // Float

            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_BOOLEAN_0"));   // BOOL
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_STRING_0"));   // 문자4
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0"));   // W배열
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0"));   // I배열

            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0"));  // Double형 배열
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0"));  // Long형 배열
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0"));  // Float형  배열
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0")); // BOOL배열

            // Word is the default, so the size controls start hidden and each metric uses one
            // device.
            this.cmbDataType.Text = MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_WORD");      // 워드

            #endregion
        }
        #endregion

        #region -- Event Implements --

        private void txtName_TextChanged(object sender, System.EventArgs e)
        {
            // The limit counts UTF-8 bytes, not characters: 86 Korean characters at 3 bytes each
            // make 258 bytes and disable OK. The full generated names are checked again with
            // prefix and suffix in btnOK_Click.
            if (this.txtName.Text.Length == 0 || Encoding.UTF8.GetBytes(this.txtName.Text).Length > 255)
            {
                this.btnOK.Enabled = false;
            }
            else
            {
                this.btnOK.Enabled = true;
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            this.Data.Clear();
            string name = this.txtName.Text;
            name = CommonGlobalFunctions.RemoveSlash(name);

            // A name that is empty after slash removal falls back to "Metric".
            name = string.IsNullOrEmpty(name) ? "Metric" : name;

            // 메트릭 이름의 중복이 있는 지 확인
            for (int i = 0; i < this.inputNumber.Value; i++)
            {
                // Generated names carry no suffix for the first metric and then 2, 3, and so on:
                // with prefix "P", name "Temp" and number 3 they are "PTemp", "PTemp2", "PTemp3".
                // A null NGNames skips the duplicate check but not the length check.
                if (this.NGNames != null)
                {
                    if (this.NGNames.Contains(this.ParentsName + name + (i == 0 ? string.Empty : (i + 1).ToString())))
                    {
                        MessageBox.Show(
                            string.Format(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DUPLICATE_METRIC_NAME_0")  // 메트릭\'{0}\' 같은 이름의 메트릭이 이부 존재합니다.\n다른 이름으로 입력하시기 바랍니다.                              // MQTT_SPARKPLUGB_DUPLICATE_METRIC_NAME_0
                                          , (this.ParentsName + name + (i == 0 ? string.Empty : (i + 1).ToString())))
                                            , MQTTManager.Instance.FuncGetMLString("IDS_WINDLDR"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        this.txtName.Focus();
                        return;
                    }
                }

                // Checked per name because later suffixes add digits, so "PTemp9" can fit where
                // "PTemp10" exceeds 255 bytes.
                if (Encoding.UTF8.GetBytes(this.ParentsName + name + (i == 0 ? string.Empty : (i + 1).ToString())).Length > 255)
                {
                    MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_METRIC_NAME_OVER_0")  // 메트릭의 이름은 255Byte를 넘어서는 안될 뿐더러 임의의 위치수 만큼 입력하게 된다면 철자의 수는 늘어나게 됩니다.\n이름을 다시 확인해주시기 바랍니다.                              // MQTT_SPARKPLUGB_METRIC_NAME_OVER_0
                                  , MQTTManager.Instance.FuncGetMLString("IDS_WINDLDR")
                                  , MessageBoxButtons.OK
                                  , MessageBoxIcon.Error);
                    this.txtName.Focus();
                    return;
                }
            }       

            // 디바이스 데이터 갯수
            uint count = GetDeviceAddressCount();

            // uint times int is computed as long in C#, so the sum cannot wrap. Example:
            // TotalDeviceCount 500 with Double (count 2) and number 7 gives 514 and is rejected;
            // number 6 gives exactly 512 and passes.
            if (this.TotalDeviceCount + ((count * this.inputNumber.Value)) > 512)
            {
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_METRICS_TOTAL_DEVICE_ERROR_0") // 지정된 메트릭의 총 디바이스 데이터 합이 512Word 를 초과하였습니다.
                                , MQTTManager.Instance.FuncGetMLString("IDS_WINDLDR")
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Error);
                this.txtDeviceAddress.Focus();
                return;
            }

            // The normalized text is written back into the box before conversion; that change also
            // fires TextChanged and refreshes the range label.
            this.txtDeviceAddress.Text = MQTTManager.Instance.FuncProcessTagName(this.txtDeviceAddress.Text);
            string allocationNo = MQTTManager.Instance.FuncConvertAllocationNumber(this.txtDeviceAddress.Text);

            // 디바이스 주소 범위 체크
            for (int i = 0; i < this.inputNumber.Value; i++)
            {
                // Each metric's start is validated with the full per-metric count, with true as
                // the last argument where ChangeDataType passes false. A failure leaves the dialog
                // open with Data holding only the starts accepted so far.
                if (!MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(allocationNo, this.GetValidDeviceType(), count, true))
                {
                    this.txtDeviceAddress.Focus();
                    return;
                }

                this.Data.Add(allocationNo);
                // The next start is the current one advanced by count, so the metrics occupy
                // back-to-back blocks: with Double and number 3, three starts two devices apart.
                allocationNo = MQTTManager.Instance.FuncIncrementOperand(allocationNo, count);
            }

            // Writing the cleaned name back lets ItemName return it once the dialog closes.
            this.txtName.Text = name;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void cmbDataType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A new type changes the size bounds, the device kind and the count, so all of them
            // are re-evaluated.
            this.ChangeDataType();
        }


        // 주소
        private void txtDeviceAddress_Leave(object sender, System.EventArgs e)
        {
            // A blank address is left alone rather than passed to FuncProcessTagName.
            if (string.IsNullOrEmpty(this.txtDeviceAddress.Text))
                return;

            this.txtDeviceAddress.Text = MQTTManager.Instance.FuncProcessTagName(this.txtDeviceAddress.Text);
        }

        // 주소 선택 버튼
        private void btnDeviceAddress_Click(object sender, System.EventArgs e)
        {
            // The editor receives the data type combo as well as the address box.
            MQTTManager.Instance.ActionShowTagEditor(this, this.txtDeviceAddress, this.cmbDataType);
        }

        // 주소 변경시 지정 주소 쓰기 영역 업데이트
        private void txtDeviceAddress_TextChanged(object sender, System.EventArgs e)
        {
            // The range end depends on the address text, so every edit recomputes the label.
            this.UpdateDeviceAddressRange();
        }

        // 폼 로드
        private void Batch_Load(object sender, System.EventArgs e)
        {
            // Runs ChangeDataType once more when the form loads, so the size controls and range
            // label match the selected type when the dialog first appears.
            this.ChangeDataType();
        }

        // 사이즈 변경
        private void inputSize_ValueChanged(object sender, System.EventArgs e)
        {
            // For string and array types the size changes the device count and therefore the range
            // end.
            this.UpdateDeviceAddressRange();
        }
        #endregion

        #region -- Methods --

        private void UpdateDeviceAddressRange()
        {
            string rangeEnd;
            // If FuncGetDeviceAddressRange reports failure, for example for an address it cannot
            // resolve, the label is cleared and hidden instead of showing a stale range.
            if (!MQTTManager.Instance.FuncGetDeviceAddressRange(this.txtDeviceAddress.Text, this.GetValidDeviceType(), this.GetDeviceAddressCount(), out rangeEnd))
            {
                this.lblDeviceAddressRange.Text = string.Empty;
                this.lblDeviceAddressRange.Visible = false;
                return;
            }

            string rangeStart = MQTTManager.Instance.FormatDeviceWithoutExternalID(this.txtDeviceAddress.Text);

            // When the computed end equals the start, as can happen with a one-device count, only
            // one address is shown instead of a range.
            if (rangeStart == rangeEnd)
            {
                this.lblDeviceAddressRange.Text = string.Format("({0})", rangeStart);
            }
            else
            {
                this.lblDeviceAddressRange.Text = string.Format("({0} - {1})", rangeStart, rangeEnd);
            }
            this.lblDeviceAddressRange.Visible = true;
        }

        private WLRDeviceType GetValidDeviceType()
        {
            // Only BOOL and the BOOL array map to Internal; every other type, string included,
            // uses NotInternal.
            if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_BOOLEAN_0")  // BOOL
                || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0")) // BOOL배열
            {
                return WLRDeviceType.Internal;
            }
            return WLRDeviceType.NotInternal;
        }

        private uint GetDeviceAddressCount()
        {
            // Word, Integer and BOOL use 1 device; Double, Long and Float use 2; Word, Integer and
            // BOOL arrays use size; Double, Long and Float arrays use twice size; anything else,
            // the string type here, uses size halved and rounded up. Example: string size 7 gives
            // 4, Float array size 256 gives 512.
            if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_WORD")    // 워드
                || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_INTEGER")   // 정수
                || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_BOOLEAN_0")   // BOOL
                )
            {
                return 1;
            }
            else if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_DOUBLE")   // Double
                    || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_LONG")   // Long
                    || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_FLOAT")   // FLoat                   
                   )
            {
                return 2;
            }
            else if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0")   // W배열
                    || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0")   // I배열
                    || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0")   // BOOL배열
                   )
            {
                return (uint)this.inputSize.Value;
            }
            else if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0")   // Double형 배열
                    || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0")   // Long형 배열
                    || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0")   // Float형  배열
                    )
            {
                return (uint)(2 * this.inputSize.Value);
            }
            else
            {
                return (uint)Math.Ceiling(this.inputSize.Value / 2.0);
            }
        }

        private void ChangeDataType()
        {
            // The string type always resets the size to 1 and shows the bytes unit, with up to
            // 1023 bytes.
            if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_STRING_0"))    // 텍스트4
            {
                this.inputSize.MaxValue = 1023;
                this.inputSize.Visible = true;
                this.lblBytes.Visible = true;
                this.lblSize.Visible = true;
                this.inputSize.Value = 1;
            }
            else if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0")   //워드배열
                || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0") // 정수배열
                || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0") // Double형 배열
                || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0") // Long형 배열
                || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0") // Float형  배열
                || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0")) // BOOL배열
            {
                // lblBytes is only visible after the string type, so a size carried over from a
                // byte count is reset to 1.
                if (this.lblBytes.Visible)
                {
                    this.inputSize.Value = 1;
                }
                this.inputSize.Visible = true;
                this.lblSize.Visible = true;
                this.lblBytes.Visible = false;
                
                if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0") //워드배열
                    || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0") // 정수배열
                    || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0")) // BOOL배열
                    
                {
                    this.inputSize.MaxValue = 512;
                }
                else
                {
                    // Two-device array types are capped at 256 elements, so 256 times 2 still fits
                    // the 512 device total; the value is reset to 1 before the maximum is lowered
                    // so it never stays above the new cap.
                    if (this.inputSize.Value > 256)
                    {
                        this.inputSize.Value = 1;
                    }
                    this.inputSize.MaxValue = 256;
                }

            }
            else
            {
                this.inputSize.Visible = false;
                this.lblBytes.Visible = false;
                this.lblSize.Visible = false;
            }

            // An address that is not valid for the new device kind and count is cleared, using the
            // non-strict flag false.
            if (!MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(this.txtDeviceAddress.Text, this.GetValidDeviceType(), this.GetDeviceAddressCount(), false))
            {
                this.txtDeviceAddress.Text = string.Empty;
            }

            // Called even after clearing, so the label always reflects the final address, type and
            // size.
            this.UpdateDeviceAddressRange();
        }
        #endregion

        #region -- Dialog Help --
        private void Batch_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // The help topic is fixed, and the sender and event arguments are not read here.
            MQTTManager.Instance.ActionHelpButtonClicked(this, WLRMQTTHelpID.MQTTBatch);
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // F1 opens the same help as the title-bar help button; returning true keeps the key
            // from being processed further.
            if (keyData == Keys.F1)
            {
                Batch_HelpButtonClicked(null, null);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
    }
}
