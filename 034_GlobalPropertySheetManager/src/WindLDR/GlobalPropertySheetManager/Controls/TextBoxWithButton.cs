using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace WindLDR.GlobalPropertySheetManager.Controls
{
    /// <summary>
    /// Editor of a property sheet row that is typed in or chosen with the row's button: the button
    /// opens the selection dialog of the derived editor, and the allocation number it leaves
    /// becomes the value.
    /// </summary>
    public class TextBoxWithButton : UITypeEditor
    {
        /// <summary>
        /// Allocation number the dialog chose.
        /// </summary>
        protected string allocationNumber = string.Empty;

        /// <summary>
        /// Display name of the row being edited.
        /// </summary>
        protected string propertyName = string.Empty;

        /// <summary>
        /// Name of the row being edited as the sheet knows it.
        /// </summary>
        protected string internalPropertyName = string.Empty;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            allocationNumber = value == null ? string.Empty : value.ToString();
            propertyName = context.PropertyDescriptor.DisplayName;
            internalPropertyName = context.PropertyDescriptor.Name;
            ShowInfoSelectionDialog(context, value);
            return allocationNumber;
        }

        /// <summary>
        /// Shows the dialog that chooses the row's value; the base shows none.
        /// </summary>
        public virtual void ShowInfoSelectionDialog(ITypeDescriptorContext context, object value)
        {
        }
    }
}
