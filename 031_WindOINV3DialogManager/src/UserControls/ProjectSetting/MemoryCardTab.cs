/*
 * Builds the tab's folder box, erase-option checkboxes and trigger address field by running the
 * designer's InitializeComponent when constructed.
 */
using System;
using System.Windows.Forms;
using WindOINV3.Common;

namespace WindOINV3.DialogManager.UserControls.ProjectSetting
{
    public partial class MemoryCardTab : UserControl
    {
        public MemoryCardTab()
        {
            InitializeComponent();
        }

        private void labelX1_Click(object sender, EventArgs e)
        {

        }
    }
}
