using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;

namespace WindLDR.GlobalPropertySheetManager.Controls
{
    /// <summary>
    /// Editor of a property sheet row chosen from a list that the sheet keeps in its grid item;
    /// the list drops down under the row and the chosen entry becomes the value.
    /// </summary>
    public abstract class ListDropDownEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// The entries to offer, taken from the grid item that shows the row.
        /// </summary>
        protected abstract IEnumerable<string> GetItems(PropertyGridItem item);

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            PropertyGridItem item = GetGridItem(context);
            IWindowsFormsEditorService editorService = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (item == null || editorService == null)
            {
                return value;
            }
            ListBox listBox = new ListBox();
            listBox.BorderStyle = BorderStyle.None;
            foreach (string entry in GetItems(item))
            {
                listBox.Items.Add(entry);
            }
            if (value != null)
            {
                listBox.SelectedItem = value.ToString();
            }
            listBox.Click += delegate { editorService.CloseDropDown(); };
            editorService.DropDownControl(listBox);
            return listBox.SelectedItem ?? value;
        }

        /// <summary>
        /// The grid item of the row, also for a row nested under an expanded property.
        /// </summary>
        protected static PropertyGridItem GetGridItem(ITypeDescriptorContext context)
        {
            if (context == null)
            {
                return null;
            }
            if (context.Instance is ExpandedProperty)
            {
                return ((ExpandedProperty)context.Instance).PropertyInfo;
            }
            return context.Instance as PropertyGridItem;
        }
    }

    /// <summary>
    /// Drop-down of the data types the sheet lists in ListOfDataTypes.
    /// </summary>
    public class DataTypeDropDownList : ListDropDownEditor
    {
        protected override IEnumerable<string> GetItems(PropertyGridItem item)
        {
            return item.ListOfDataTypes;
        }
    }

    /// <summary>
    /// Drop-down of the choices the sheet lists in ListOfRepeatResult.
    /// </summary>
    public class RepeatResultDropDown : ListDropDownEditor
    {
        protected override IEnumerable<string> GetItems(PropertyGridItem item)
        {
            return item.ListOfRepeatResult;
        }
    }

    /// <summary>
    /// Drop-down of the instructions the sheet lists in Instrutions.
    /// </summary>
    public class InstructionDropDownList : ListDropDownEditor
    {
        protected override IEnumerable<string> GetItems(PropertyGridItem item)
        {
            return item.Instrutions.Keys;
        }
    }
}
