namespace WindLDR.GlobalPropertySheetManager.UserControls
{
    using System;
    using System.Windows.Forms;

    using WindLDR.GlobalPropertySheetManager.GirdProperties;
    using WindLDR.GlobalPropertySheetManager.PropertyClassess;

    /// <summary>
    /// The property sheet of the main form: the properties of the selected instruction or
    /// function block in a property grid under its name, or a message in their place.
    /// </summary>
    public class PropertyGridWindow : UserControl
    {
        private readonly Label titleLabel = new Label();
        private readonly Label messageLabel = new Label();
        private readonly PropertyGrid propertyGrid = new PropertyGrid();

        public PropertyGridWindow()
        {
            titleLabel.Dock = DockStyle.Top;
            titleLabel.Height = 20;
            messageLabel.Dock = DockStyle.Fill;
            messageLabel.Visible = false;
            propertyGrid.Dock = DockStyle.Fill;
            propertyGrid.ToolbarVisible = false;
            propertyGrid.HelpVisible = true;
            Controls.Add(propertyGrid);
            Controls.Add(messageLabel);
            Controls.Add(titleLabel);

            propertyGrid.Enter += (sender, e) => OnGotFocusPropertyGrid?.Invoke(this, e);
            propertyGrid.Leave += (sender, e) => OnLossFocusPropertyGrid?.Invoke(this, e);
            propertyGrid.HelpRequested += (sender, e) => OnPropertyEditorHelpButtonPress?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler OnPropertyEditorHelpButtonPress;

        public event EventHandler OnGotFocusPropertyGrid;

        public event EventHandler OnLossFocusPropertyGrid;

        /// <summary>The message shown in place of the properties.</summary>
        public string PropertySheetMessage
        {
            get { return messageLabel.Text; }
            set { messageLabel.Text = value; }
        }

        /// <summary>Shows the message in place of the properties, or the properties again.</summary>
        public bool ShowPropertySheetMessage
        {
            get { return messageLabel.Visible; }
            set
            {
                messageLabel.Visible = value;
                propertyGrid.Visible = !value;
            }
        }

        /// <summary>Shows the properties of gridItem under title; null empties the sheet.</summary>
        public void SetPropertyGridDisplay(PropertyGridItem gridItem, string title)
        {
            titleLabel.Text = title;
            propertyGrid.SelectedObject = gridItem;
        }

        public void SetText(string title)
        {
            titleLabel.Text = title;
        }

        /// <summary>Shows the values again after propertySheet changed them.</summary>
        public void UpdateAllProperties(PropertySheetBase propertySheet)
        {
            propertyGrid.Refresh();
        }

        public void UpdatePropertyValues()
        {
            propertyGrid.Refresh();
        }

        /// <summary>Shows the names and values again in the language now chosen.</summary>
        public void UpdateMultiLingualValues()
        {
            propertyGrid.Refresh();
        }
    }
}
