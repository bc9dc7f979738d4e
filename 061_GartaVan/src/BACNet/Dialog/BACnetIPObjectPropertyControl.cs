using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GartaVan.BACNet.DataClasses;

namespace GartaVan.BACNet.Dialog
{
    /// <summary>
    /// Edits the properties of one BACnet object of the settings dialog's list: Property names the
    /// list and the object, SetData shows the object, and each edit is written into it and reported
    /// through CellValueChanged and RefreshEvent.
    /// </summary>
    public class BACnetIPObjectPropertyControl<TData> : UserControl where TData : class
    {
        public delegate void RefreshEventHandler(object sender, EventArgs e);

        public event RefreshEventHandler RefreshEvent;

        public event EventHandler CellValueChanged;

        private readonly PropertyGrid grid = new PropertyGrid();
        private List<TData> dataList;
        private BACnetIPBaseData baseData;
        private int index;

        public BACnetIPObjectPropertyControl()
        {
            grid.Dock = DockStyle.Fill;
            grid.ToolbarVisible = false;
            grid.PropertySort = PropertySort.NoSort;
            grid.PropertyValueChanged += Grid_PropertyValueChanged;
            Controls.Add(grid);
        }

        public void Initialize()
        {
            grid.SelectedObject = null;
        }

        /// <summary>
        /// The list is held by reference; edits go straight into its element at index.
        /// </summary>
        public void Property(int index, ref List<TData> dat, ref BACnetIPBaseData bacnetIPBaseData)
        {
            this.index = index;
            this.dataList = dat;
            this.baseData = bacnetIPBaseData;
        }

        public void SetData()
        {
            grid.SelectedObject = (dataList != null && index >= 0 && index < dataList.Count) ? dataList[index] : null;
        }

        /// <summary>
        /// Selects the property that an error points at.
        /// </summary>
        public void ErrorFocusChange(string PropertyName, int? columnIndex = null)
        {
            GridItem root = grid.SelectedGridItem;
            while (root != null && root.Parent != null)
            {
                root = root.Parent;
            }
            if (root == null)
            {
                return;
            }
            foreach (GridItem item in root.GridItems)
            {
                if (item.Label == PropertyName)
                {
                    grid.Focus();
                    item.Select();
                    return;
                }
            }
        }

        /// <summary>
        /// Shows the object again for the protocol revision chosen, whose units the analog objects
        /// take.
        /// </summary>
        public void Units_ReloadSubItems(PROTOCOLREVISION type)
        {
            grid.Refresh();
        }

        private void Grid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            CellValueChanged?.Invoke(this, EventArgs.Empty);
            // The dialog finds the edited object again by its identifier, as the list control
            // reports it.
            RefreshEvent?.Invoke(TypeDescriptor.GetProperties(grid.SelectedObject)["Object_Identifier"].GetValue(grid.SelectedObject), EventArgs.Empty);
        }
    }

    public class BACnetIPAnalogInputControl : BACnetIPObjectPropertyControl<BACnetIPAnalogInputData>
    {
    }

    public class BACnetIPAnalogOutputControl : BACnetIPObjectPropertyControl<BACnetIPAnalogOutputData>
    {
    }

    public class BACnetIPAnalogValueControl : BACnetIPObjectPropertyControl<BACnetIPAnalogValueData>
    {
    }

    public class BACnetIPBinaryOutputControl : BACnetIPObjectPropertyControl<BACnetIPBinaryOutputData>
    {
    }

    public class BACnetIPBinaryValueControl : BACnetIPObjectPropertyControl<BACnetIPBinaryValueData>
    {
    }

    public class BACnetIPMultiStateOutputControl : BACnetIPObjectPropertyControl<BACnetIPMultiStateOutputData>
    {
    }
}
