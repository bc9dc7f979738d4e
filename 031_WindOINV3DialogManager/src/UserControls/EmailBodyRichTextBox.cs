using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindOINV3.CDC;

namespace WindOINV3.DialogManager.UserControls
{
    /// <summary>
    /// Mail body box of the e-mail settings dialog. The body is a list of blocks: strings, and
    /// devices (EmailSettingsDeviceCDC) that stand in the text as one unit from StartPos for
    /// DeviceLength characters. Copy, cut and paste keys and a double click on a device are handed
    /// to the dialog's handler, which keeps the block list.
    /// </summary>
    public class EmailBodyRichTextBox : RichTextBox
    {
        /// <summary>
        /// Raised for Ctrl+C, after CopiedBodyBlockList holds the selected blocks.
        /// </summary>
        public event EventHandler OnTextCopy;

        /// <summary>
        /// Raised for Ctrl+X, after CopiedBodyBlockList holds the selected blocks.
        /// </summary>
        public event EventHandler OnTextCut;

        /// <summary>
        /// Raised for Ctrl+V.
        /// </summary>
        public event EventHandler OnTextPaste;

        /// <summary>
        /// Raised when a device is double-clicked; CurrentSelectedDataBlock holds it.
        /// </summary>
        public event EventHandler OpenInsertDeviceAddressDlg;

        /// <summary>
        /// Blocks of the body, as the handler keeps them.
        /// </summary>
        public List<object> ListOfCurrentEmailBody { get; set; }

        /// <summary>
        /// Blocks of the selection at the last copy or cut: the selected part of each string and a
        /// copy of each device.
        /// </summary>
        public List<object> CopiedBodyBlockList { get; set; }

        /// <summary>
        /// Device found by the last IsSelectedTextIsDataRegister or double click.
        /// </summary>
        public EmailSettingsDeviceCDC CurrentSelectedDataBlock { get; set; }

        /// <summary>
        /// Anchor of a selection made with shift or by dragging.
        /// </summary>
        public int SelectStrPos { get; set; }

        /// <summary>
        /// Selection start before the last change.
        /// </summary>
        public int SelectOldStartPos { get; set; }

        /// <summary>
        /// Selection length before the last change.
        /// </summary>
        public int SelectOldStrLength { get; set; }

        /// <summary>
        /// Whether the position lies inside a device (after its first character and before its
        /// end; with includeEdges, also on its start or end). The device found becomes
        /// CurrentSelectedDataBlock.
        /// </summary>
        public bool IsSelectedTextIsDataRegister(int position, bool includeEdges)
        {
            foreach (EmailSettingsDeviceCDC device in Devices())
            {
                int end = device.StartPos + device.DeviceLength;
                if (includeEdges ? position >= device.StartPos && position <= end : position > device.StartPos && position < end)
                {
                    CurrentSelectedDataBlock = device;
                    return true;
                }
            }
            return false;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Control | Keys.C:
                    CopiedBodyBlockList = SelectedBlocks();
                    OnTextCopy?.Invoke(this, EventArgs.Empty);
                    return true;
                case Keys.Control | Keys.X:
                    CopiedBodyBlockList = SelectedBlocks();
                    OnTextCut?.Invoke(this, EventArgs.Empty);
                    return true;
                case Keys.Control | Keys.V:
                    OnTextPaste?.Invoke(this, EventArgs.Empty);
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int position = GetCharIndexFromPosition(e.Location);
            foreach (EmailSettingsDeviceCDC device in Devices())
            {
                if (position >= device.StartPos && position < device.StartPos + device.DeviceLength)
                {
                    CurrentSelectedDataBlock = device;
                    OpenInsertDeviceAddressDlg?.Invoke(this, EventArgs.Empty);
                    return;
                }
            }
        }

        private IEnumerable<EmailSettingsDeviceCDC> Devices()
        {
            if (ListOfCurrentEmailBody != null)
            {
                foreach (object block in ListOfCurrentEmailBody)
                {
                    if (block is EmailSettingsDeviceCDC)
                    {
                        yield return (EmailSettingsDeviceCDC)block;
                    }
                }
            }
        }

        // Walks the blocks as the handler lays them out: a string takes its length with each line
        // break as one character, a device its DeviceLength.
        private List<object> SelectedBlocks()
        {
            List<object> blocks = new List<object>();
            int start = SelectionStart;
            int end = SelectionStart + SelectionLength;
            int position = 0;
            if (ListOfCurrentEmailBody == null)
            {
                return blocks;
            }
            foreach (object block in ListOfCurrentEmailBody)
            {
                if (block is EmailSettingsDeviceCDC)
                {
                    EmailSettingsDeviceCDC device = (EmailSettingsDeviceCDC)block;
                    if (device.StartPos >= start && device.StartPos + device.DeviceLength <= end)
                    {
                        blocks.Add(device.Clone());
                    }
                    position += device.DeviceLength;
                }
                else
                {
                    string text = block.ToString().Replace(Environment.NewLine, "\n").Replace("\r", "\n");
                    int from = Math.Max(start, position);
                    int to = Math.Min(end, position + text.Length);
                    if (from < to)
                    {
                        blocks.Add(text.Substring(from - position, to - from));
                    }
                    position += text.Length;
                }
            }
            return blocks;
        }
    }
}
