namespace WINDLDR
{
    using System.Windows.Forms;

    using WindLDR.CommonInterfaces;
    using WindLDR.MessageHandler;

    /// <summary>
    /// The information window of the main form: lists the messages of the current message list
    /// (MessageHandler), the errors and warnings of a conversion, a check or a download.
    /// </summary>
    public class InfoWindow : UserControl
    {
        private readonly ListView messageList = new ListView();

        private MainForm mainForm;

        public InfoWindow()
        {
            messageList.Dock = DockStyle.Fill;
            messageList.View = View.Details;
            messageList.FullRowSelect = true;
            messageList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            messageList.Columns.Add("Type", 80);
            messageList.Columns.Add("Message", 600);
            messageList.Columns.Add("Program", 120);
            messageList.Columns.Add("Rung", 60);
            Controls.Add(messageList);
        }

        /// <summary>The ladder diagram the listed messages belong to.</summary>
        public int LadderDiagramID { get; set; }

        internal void Prepare(MainForm mainForm)
        {
            this.mainForm = mainForm;
            ApplyColorScheme();
        }

        public void ShowErrorMessages()
        {
            ShowErrorMessages(true);
        }

        /// <summary>Lists the messages; with showErrors the window is brought up when there are any.</summary>
        public void ShowErrorMessages(bool showErrors)
        {
            if (FillMessages() != 0 && showErrors && mainForm != null)
            {
                mainForm.ShowHideDockContainer(Toolbars.InfoWindow, true);
            }
        }

        /// <summary>Lists the messages of the panel editor's project check and brings the window up when there are any.</summary>
        public void ShowProjectErrorMessages()
        {
            if (FillMessages() != 0 && mainForm != null)
            {
                mainForm.ShowHideToolbar(Toolbars.WNVInfoWindow, true);
            }
        }

        public void ApplyColorScheme()
        {
            messageList.BackColor = BackColor;
            messageList.ForeColor = ForeColor;
        }

        private int FillMessages()
        {
            messageList.BeginUpdate();
            messageList.Items.Clear();
            foreach (IError error in MessageHandler.ErrorList)
            {
                ListViewItem item = new ListViewItem(error.SeverityTypeDisplay);
                item.SubItems.Add(error.ErrorMessage);
                item.SubItems.Add(error.ProgramName ?? string.Empty);
                item.SubItems.Add(error.RungIndex < 0 ? string.Empty : (error.RungIndex + 1).ToString());
                item.Tag = error;
                messageList.Items.Add(item);
            }
            messageList.EndUpdate();
            return messageList.Items.Count;
        }
    }
}
