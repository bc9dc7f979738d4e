using System.Collections.Generic;
using System.Windows.Forms;

namespace WINDLDR
{
    /// <summary>
    /// The bar over a user-defined macro's ladder page (LadderEditorPage shows it while a macro is
    /// edited): it lists the instance numbers of the macro, one an entry.
    /// </summary>
    public class UserDefinedMacroInstanceBar : UserControl
    {
        private Label lblInstanceNo = new Label();
        private ComboBox cmbInstanceNo = new ComboBox();
        private List<int> umacroInstanceInfoList;

        public UserDefinedMacroInstanceBar()
        {
            lblInstanceNo.Text = "Instance No.";
            lblInstanceNo.AutoSize = true;
            lblInstanceNo.Location = new System.Drawing.Point(4, 8);
            cmbInstanceNo.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbInstanceNo.Location = new System.Drawing.Point(90, 5);
            Controls.Add(lblInstanceNo);
            Controls.Add(cmbInstanceNo);
        }

        /// <summary>
        /// The instance numbers the combo box lists; null empties it.
        /// </summary>
        public List<int> UMACROInstanceInfoList
        {
            get { return umacroInstanceInfoList; }
            set
            {
                umacroInstanceInfoList = value;
                cmbInstanceNo.Items.Clear();
                if (value != null)
                {
                    foreach (int instanceNo in value)
                    {
                        cmbInstanceNo.Items.Add(instanceNo);
                    }
                }
            }
        }
    }
}
