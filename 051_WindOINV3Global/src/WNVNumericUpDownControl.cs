/*
 * Numeric entry box for device addresses that can show and parse its value as decimal, hexadecimal
 * or octal text. Assigning DeviceProp sets the bounds and the hex flag from the device property
 * and gets a Grad stepper from GradualFactory. After that, the up and down buttons snap the value
 * to a block of deviceProp.Count, step it with the stepper, and then move it into the nearest
 * range in the step's direction. Text comes in through ParseEditText, which clamps with Constrain,
 * and goes out through UpdateEditText, which formats in the active radix. Key presses are screened
 * so that a typed digit cannot push the decimal value past Maximum, and the key press that follows
 * a Ctrl+V key-down is discarded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using Data.Gradual;
using DevComponents.DotNetBar.Controls;
using TCE.ICore.Interfaces;

namespace WindOINV3.Global
{
    /// <summary>
    /// Wind Numeric Up/Down Control
    /// </summary>
    public class WNVNumericUpDownControl : NumericUpDown
    {
        /// <summary>
        /// When true and Hexadecimal is false, text is formatted and parsed in base 8; Hexadecimal
        /// is checked first in both directions.
        /// </summary>
        private bool octal;

        private Grad deviceGrad;
        private IDeviceProperty deviceProp;

        public WNVNumericUpDownControl()
        {
            // Until DeviceProp is assigned, the range is 0 to 4294967295, so every value a uint
            // can hold is accepted.
            Minimum = 0;
            Maximum = uint.MaxValue;
            this.ContextMenuStrip = new ContextMenuStrip();
        }

        public bool Octal
        {
            get { return octal; }
            set { octal = value; }
        }

        public TextBox EditControl
        {
            get
            {
                // Relies on the edit box being the second child of the NumericUpDown, after the
                // button strip; the cast throws if that order differs.
                return (TextBox)this.Controls[1];
            }
        }

        public Grad DeviceGrad
        {
            get { return deviceGrad; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDeviceProperty DeviceProp
        {
            get { return deviceProp; }

            set
            {
                deviceProp = value;
                if (deviceProp != null)
                {
                    // The stepper is cached here because UpButton, DownButton,
                    // IsVaildAddressNumber and SelfIncrease all call its Inc or Dec with this same
                    // property.
                    deviceGrad = GradualFactory.GetGradual(deviceProp);
                    Hexadecimal = (deviceProp.GetGradual() == 16);
                    // Bounds come from the first range's Min and the last range's Max, so the list
                    // needs at least one range and must be ordered ascending; gaps between ranges
                    // stay inside the bounds and are handled by GetUpAddress and GetDownAddress.
                    Minimum = deviceProp.DeviceRanges[0].Min;
                    Maximum = deviceProp.DeviceRanges[deviceProp.DeviceRanges.Count - 1].Max;
                    // Writes base.Value directly and skips this class's Value setter. The text is
                    // then set in N format, and ValidateEditText reparses and reformats it in the
                    // radix chosen above; if the N text fails to parse as hex or octal, the
                    // exception is swallowed and Value stays at Minimum.
                    base.Value = Minimum;
                    Text = Value.ToString("N", CultureInfo.CurrentCulture);
                    ValidateEditText();
                }
            }
        }

        protected override void UpdateEditText()
        {
            // Re-parses only when the user has typed, so a value set from code is formatted
            // without being overwritten by old text.
            if (this.UserEdit)
            {
                this.ParseEditText();
            }
            // An empty text or a lone minus sign is left as is, so a partial entry is not
            // replaced.
            if (!string.IsNullOrEmpty(Text) && (Text.Length != 1 || Text != "-"))
            {
                // ChangingText is raised before the assignment; the Text override clears it again
                // right after base.Text is set.
                this.ChangingText = true;
                if (Hexadecimal)
                {
                    // Hex and octal render only the integer part, so 255 shows as FF or 377. The
                    // decimal path builds N or F plus DecimalPlaces, so 1234 with two places and
                    // separators gives 1,234.00 under an en-US culture.
                    Text = ((Int64)(Value)).ToString("X", CultureInfo.InvariantCulture);
                    return;
                }
                if (Octal)
                {
                    Text = System.Convert.ToString((Int64)(Value), 8);
                    return;
                }
                Text = Value.ToString((this.ThousandsSeparator ? "N" : "F") + DecimalPlaces.ToString(CultureInfo.CurrentCulture), CultureInfo.CurrentCulture);
            }
        }

        protected override void ValidateEditText()
        {
            // Parses first so typed text reaches Value, then formats so the text matches the
            // clamped result.
            this.ParseEditText();
            this.UpdateEditText();
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                // Clearing ChangingText after every assignment ends the guard set in
                // UpdateEditText.
                ChangingText = false;
            }
        }

        public override void UpButton()
        {
            // 支援自動增減
            if (deviceProp != null)
            {
                // Snaps Value down to the start of its block of Count addresses, counted from
                // Minimum. With Minimum 0, Count 8 and Value 21, 21 / 8 = 2.625 truncates to 2,
                // giving 16.
                uint currentValue = (uint)((Value - Minimum) / deviceProp.Count) * deviceProp.Count + (uint)Minimum;
                uint gridValue = currentValue;
                deviceGrad.Inc(ref currentValue, deviceProp);
                // If Value was already on the snapped start and the stepped value lies in no
                // range, Value jumps to the range start GetUpAddress found. Otherwise a stepped
                // value beyond the bounds becomes Maximum.
                uint goal = GetUpAddress(currentValue);
                if (goal != currentValue && Value == gridValue)
                    Value = goal;
                else
                {
                    if (currentValue < Minimum || currentValue > Maximum)
                        Value = Maximum;
                    else
                        Value = currentValue;
                }
            }
            else
                base.UpButton();
        }

        public override void DownButton()
        {
            // 支援自動增減
            if (deviceProp != null)
            {
                // Uses the same block snapping as UpButton, but a stepped value outside the bounds
                // falls back to Minimum instead of Maximum.
                uint currentValue = (uint)((Value - Minimum) / deviceProp.Count) * deviceProp.Count + (uint)Minimum;
                uint gridValue = currentValue;
                deviceGrad.Dec(ref currentValue, deviceProp);
                uint goal = GetDownAddress(currentValue);
                if (goal != currentValue && Value == gridValue)
                    Value = goal;
                else if (currentValue < Minimum || currentValue > Maximum)
                    Value = Minimum;
                else
                    Value = currentValue;
            }
            else
                base.DownButton();
        }

        private uint GetDownAddress(uint currentValue)
        {
            uint result = 0;

            // Scans from the last range down. A value inside a range is returned unchanged;
            // otherwise the first range found below it gives its Max. With ranges 0-99 and
            // 200-299, 150 maps to 99.
            for (int i = deviceProp.DeviceRanges.Count - 1; i >= 0; i--)
            {
                if (currentValue >= deviceProp.DeviceRanges[i].Min && currentValue <= deviceProp.DeviceRanges[i].Max)
                {
                    result = currentValue;
                    break;
                }

                if (result == 0 && deviceProp.DeviceRanges[i].Max < currentValue)
                    result = deviceProp.DeviceRanges[i].Max;
                else if (result == 0 && deviceProp.DeviceRanges[i].Min < currentValue)
                    result = deviceProp.DeviceRanges[i].Min;
            }

            return result;
        }

        /// <summary>
        /// 判斷是否為可設置的起始位址
        /// </summary>
        /// <returns></returns>
        public bool IsVaildAddressNumber()
        {
            // 先判斷數字範圍是否有效
            bool result = false;
            if (deviceProp != null)
            {
                // First requirement: Value lies inside at least one range. Without DeviceProp the
                // method returns false.
                for (int iDeviceRangeItem = 0; iDeviceRangeItem < deviceProp.DeviceRanges.Count; iDeviceRangeItem++)
                {
                    if (Value >= deviceProp.DeviceRanges[iDeviceRangeItem].Min &&
                        Value <= deviceProp.DeviceRanges[iDeviceRangeItem].Max)
                    {
                        result = true;
                        break;
                    }
                }
            }

            if (result)
            {
                // 判斷數字，是否可為最小值 Minimum，或是在遞減遞增的常數數值範圍中
                uint currentValue = (uint)((Value - Minimum) / deviceProp.Count) * deviceProp.Count + (uint)Minimum;
                // Second requirement: after snapping Value to its block, one Dec followed by one
                // Inc must land back on Value itself, unless Value equals Minimum.
                deviceGrad.Dec(ref currentValue, deviceProp);
                deviceGrad.Inc(ref currentValue, deviceProp);
                if (Value == Minimum || Value == currentValue)
                    result = true;
                else
                    result = false;
            }
            return result;
        }

        private uint GetUpAddress(uint currentValue)
        {
            uint result = 0;

            // Scans from the first range up. A value inside a range is returned unchanged;
            // otherwise the first range above it gives its Min. With ranges 0-99 and 200-299, 150
            // maps to 200.
            for (int i = 0; i < deviceProp.DeviceRanges.Count; i++)
            {
                if (currentValue >= deviceProp.DeviceRanges[i].Min && currentValue <= deviceProp.DeviceRanges[i].Max)
                {
                    result = currentValue;
                    break;
                }

                if (result == 0 && deviceProp.DeviceRanges[i].Min > currentValue)
                    result = deviceProp.DeviceRanges[i].Min;
                else if (result == 0 && deviceProp.DeviceRanges[i].Max > currentValue)
                    result = deviceProp.DeviceRanges[i].Max;
            }

            return result;
        }

        /// <summary>
        ///  SelfIncrease
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public uint SelfIncrease(uint value)
        {
            uint result = value;
            // Without DeviceProp the input is returned as is; otherwise it takes one Inc step of
            // the stepper, with no range or bound check.
            if (deviceProp != null)
            {
                uint currentValue = value;
                deviceGrad.Inc(ref currentValue, deviceProp);
                result = currentValue;
            }

            return result;
        }
        protected void ParseEditText()
        {
            // A parse failure of any kind is swallowed and Value keeps its old value; an empty
            // text or lone minus sign is not parsed at all.
            try
            {
                if (!string.IsNullOrEmpty(Text) && (Text.Length != 1 || Text != "-"))
                {
                    if (Hexadecimal)
                        Value = Constrain((decimal)Convert.ToInt64(Text, 16));
                    else if (Octal)
                        Value = Constrain((decimal)Convert.ToInt64(Text, 8));
                    else
                        Value = Constrain(decimal.Parse(Text, CultureInfo.CurrentCulture));
                }
            }
            catch
            {
            }
            finally
            {
                // UserEdit is cleared in every outcome, so UpdateEditText does not parse the same
                // text again.
                UserEdit = false;
            }
        }

        /// <summary>
        /// Clamps into the current range instead of handing an out-of-range value to the Value
        /// setter; with Maximum 100, typing 250 gives 100.
        /// </summary>
        decimal Constrain(decimal value)
        {
            if (value < Minimum)
                value = Minimum;
            if (value > Maximum)
                value = Maximum;
            return value;
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (string.IsNullOrEmpty(this.Text))
            {
                // An emptied box falls back to Minimum before the text is reformatted.
                Value = Minimum;
            }
            UpdateEditText();
        }

        /// <summary>
        /// A Ctrl+V key-down sets this to false so the next key press is discarded; it is reset to
        /// true once that press has been swallowed.
        /// </summary>
        private bool isKeyPressValid = true;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            decimal newValue = 0;
            try
            {
                // In hex mode no value is computed and newValue stays 0, so only the minus and
                // Ctrl+V checks apply. A non-digit key makes decimal.Parse throw, which also
                // leaves 0.
                if (!Hexadecimal)
                {
                    newValue = GetNewValue(this.Text, this.EditControl.SelectionStart, this.EditControl.SelectionLength, e.KeyChar.ToString());
                }

            }
            catch (FormatException) { }


            // Rejects a minus sign when Minimum is not negative, any digit that would make the
            // value exceed Maximum, and the press that follows Ctrl+V.
            if ((e.KeyChar == '-' && this.Minimum >= 0) || newValue > Maximum || isKeyPressValid == false)
            {
                e.Handled = true;
                isKeyPressValid = true;

            }
            else
            {
                base.OnKeyPress(e);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.V && e.Control)
            {
                isKeyPressValid = false;
                e.Handled = true;
            }
            else
                base.OnKeyDown(e);
        }
        
        /// <summary>
        /// Predicts the number after the typed digit goes in. The integer part of the current text
        /// is split into decimal digits, the selected digits are removed, and the new digit is
        /// placed at the selection start. With text 123, the cursor at 1 and key 5, the result is
        /// 1523; with the cursor at 3 it is 1235.
        /// </summary>
        private decimal GetNewValue(String baseText, Int32 startselection, Int32 selectionlength, string inputText)
        {
            decimal result = 0M;


            decimal tempinputNum = decimal.Parse(inputText);
            decimal tempbaseNum = decimal.Parse(baseText);

            bool isMatchCurrentCursorLocate = false;
            int baseTextNumIndex = 0;

            List<Decimal> baseNums = new List<decimal>();

            long i = (long)tempbaseNum;

            // A value of 0 produces no digits, so the result is just the typed digit.
            while (i >= 1)
            {
                baseNums.Add(i % 10);
                i /= 10;
            }

            baseNums.Reverse();

            // 是否有選取要替換數的編號

            if (selectionlength != 0 && baseNums.Count > 0)
            {
                int removeStart = Math.Min(startselection, baseNums.Count);
                baseNums.RemoveRange(removeStart, Math.Min(selectionlength, baseNums.Count - removeStart));
            }

            foreach (decimal baseNum in baseNums)
            {
                // 如果現在cursor位置要替換
                if (baseTextNumIndex == startselection)
                {
                    result = 10M * result + tempinputNum;
                    isMatchCurrentCursorLocate = true;
                }

                result = 10M * result + baseNum;

                baseTextNumIndex++;
            }

            // With the cursor at or after the last digit, the typed digit is appended.
            if (!isMatchCurrentCursorLocate)
            {
                result = 10M * result + tempinputNum;
            }

            return result;
        }

        public new decimal Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                // An empty box gets the text 0 before the value is set; writes to base.Value, as
                // in the DeviceProp setter, skip this step.
                if (base.Text == string.Empty)
                    base.Text = "0";
                base.Value = value;
            }

        }
    }
}
