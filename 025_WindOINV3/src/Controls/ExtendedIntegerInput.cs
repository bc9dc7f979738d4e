using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using TALVINIA.TCE.ExceptionManager.ErrorLogHandler;

namespace WindOINV3.Controls
{
	/// <summary>
	/// Extended integer input control, can be used like other elements in the tool box.
	/// </summary>
	public class ExtendedIntegerInput : DevComponents.Editors.IntegerInput
	{
		// The windows message for mouse move.
		private const int WM_MOUSEMOVE = 0x0200;

		// If mouse enter.
		bool isMouseEnter;

		// If got focus on.
		bool isGotFocus;

		// Current value to compare with input value.
		int currentValue;

		/// <summary>
		/// Extended integer input constructor
		/// </summary>
		public ExtendedIntegerInput()
		{
			// Hover and focus flags set by these handlers decide in OnValueChanged whether a
			// change is undone.
			this.MouseEnter += ExtendedIntegerInput_MouseEnter;
			this.MouseLeave += ExtendedIntegerInput_MouseLeave;
			this.GotFocus += ExtendedIntegerInput_GotFocus;
			this.LostFocus += ExtendedIntegerInput_LostFocus;
		}

		/// <summary>
		/// Mouse leave event handler
		/// </summary>
		/// <param name="sender">event sender</param>
		/// <param name="e">event argument </param>
		private void ExtendedIntegerInput_MouseLeave(object sender, EventArgs e)
		{
            try
            {
                // Once the pointer is outside, unfocused changes are no longer reverted.
                isMouseEnter = false;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
		}

		/// <summary>
		/// Mouse enter event handler
		/// </summary>
		/// <param name="sender">event sender</param>
		/// <param name="e">event argument </param>
		private void ExtendedIntegerInput_MouseEnter(object sender, EventArgs e)
		{
            try
            {
                // While hovered and unfocused, any value change is treated as a wheel change.
                isMouseEnter = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
		}

		/// <summary>
		/// Lost focus event handler
		/// </summary>
		/// <param name="sender">event sender</param>
		/// <param name="e">event argument </param>
		private void ExtendedIntegerInput_LostFocus(object sender, EventArgs e)
		{
            try
            {
                // Snapshot taken only on losing focus, so typed edits become the restore point.
                // Before the first focus loss the restore point is 0.
                currentValue = Value;
                // Cleared after the snapshot so the saved value is the one committed while
                // focused.
                isGotFocus = false;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
		}

		/// <summary>
		/// Got focus event handler
		/// </summary>
		/// <param name="sender">event sender</param>
		/// <param name="e">event argument </param>
		private void ExtendedIntegerInput_GotFocus(object sender, EventArgs e)
		{
            try
            {
                // With focus held, changes pass through, including wheel changes.
                isGotFocus = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
		}

		/// <summary>
		/// Value changed event handler
		/// </summary>
		/// <param name="e">event argument</param>
		protected override void OnValueChanged(EventArgs e)
		{
            // Assigning base.Value here raises this override again. The flags are unchanged, so it
            // assigns the same value once more.
            try
            {
                // if base.Value is changed by rolling mouse wheel do not allow
                if (!isGotFocus && isMouseEnter)
                {
                    // Restore the base.Value to currentValue
                    base.Value = currentValue;
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so a failed restore leaves the new value in place.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
            base.OnValueChanged(e);
		}
	}
}
