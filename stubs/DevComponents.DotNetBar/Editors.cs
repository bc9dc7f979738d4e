// Stands in for the DotNetBar control library (numeric, date and combo editors).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    public enum eHorizontalAlignment { Left }

    public class InputButtonSettings
    {
        public eShortcut Shortcut { get; set; }
        public bool Visible { get; set; }
    }

    public class IntegerInput : NumericUpDown
    {
        public IntegerInput()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
        }

        public new int Value { get => (int)base.Value; set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        public int MinValue { get => (int)Minimum; set => Minimum = value; }
        public int MaxValue { get => (int)Maximum; set => Maximum = value; }
        public bool IsEmpty { get; set; }
        public object ValueObject => IsEmpty ? null : (object)Value;
        /// <summary>
        /// Only stored: the spin buttons of the underlying NumericUpDown stay shown whatever this
        /// is set to, unlike DotNetBar, where false hides them.
        /// </summary>
        public bool ShowUpDown { get; set; }
        public bool InputMouseWheelEnabled { get; set; } = true;
        public bool WatermarkEnabled { get; set; }
        public eHorizontalAlignment InputHorizontalAlignment { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();

        public void SetLostFocusAction() => ValidateEditText();

        // Mono leaves ChangingText set when the text set is the text shown, so the next typed
        // text was taken as the box's own and never parsed into Value.
        public override string Text { get => base.Text; set { base.Text = value; ChangingText = false; } }

        protected override void OnValueChanged(EventArgs e)
        {
            IsEmpty = false;
            UpdateEditText();
            base.OnValueChanged(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (InputMouseWheelEnabled) base.OnMouseWheel(e);
        }
    }

    public class DoubleInput : NumericUpDown
    {
        public DoubleInput()
        {
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
            DecimalPlaces = 2;
        }

        public new double Value { get => (double)base.Value; set => base.Value = Math.Max(Minimum, Math.Min(Maximum, (decimal)value)); }
        public double MinValue { get => (double)Minimum; set => Minimum = (decimal)value; }
        public double MaxValue { get => (double)Maximum; set => Maximum = (decimal)value; }
        /// <summary>
        /// The getter gives null whatever was set, unlike DotNetBar, which gives back the format.
        /// The setter keeps only the count of characters after the first dot as decimal places, so
        /// "0.000" gives 3 and a format with no dot gives 0.
        /// </summary>
        public string DisplayFormat { get => null; set => DecimalPlaces = value.Contains(".") ? value.Length - value.IndexOf('.') - 1 : 0; }
        public new double Increment { get => (double)base.Increment; set => base.Increment = (decimal)value; }
        public bool ShowUpDown { get; set; }
        public bool AutoOffFreeTextEntry { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
    }

    public class ComboItem
    {
        public string Text { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public Color ForeColor { get; set; }
        public StringAlignment TextAlignment { get; set; }

        public override string ToString() => Text;
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    public class DateTimeInput : DateTimePicker, System.ComponentModel.ISupportInitialize
    {
        public bool AllowEmptyState { get; set; }
        public bool IsPopupCalendarOpen { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public MonthCalendarAdv MonthCalendar { get; } = new MonthCalendarAdv();

        void System.ComponentModel.ISupportInitialize.BeginInit() { }

        void System.ComponentModel.ISupportInitialize.EndInit() { }
    }

    public class MonthCalendarAdv
    {
        public DateTime[] AnnuallyMarkedDates { get; set; }
        public DateTime[] MonthlyMarkedDates { get; set; }
        public DateTime[] MarkedDates { get; set; }
        public DayOfWeek[] WeeklyMarkedDays { get; set; }
        public DateTime DisplayMonth { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle CommandsBackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NavigationBackgroundStyle { get; } = new ElementStyle();
    }
}
