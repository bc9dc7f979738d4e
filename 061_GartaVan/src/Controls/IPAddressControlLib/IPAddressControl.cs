using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GartaVan.Controls.IPAddressControlLib
{
    /// <summary>
    /// Input box for an IPv4 address: four fields of 0 to 255 separated by dots. Text reads and
    /// sets the address as "a.b.c.d"; a field left empty counts as 0.
    /// </summary>
    public class IPAddressControl : UserControl
    {
        private const int FieldCount = 4;
        private readonly TextBox[] fields = new TextBox[FieldCount];
        private readonly Label[] dots = new Label[FieldCount - 1];
        private bool readOnly;

        /// <summary>
        /// Raised after the text of one of the four fields changes.
        /// </summary>
        public event EventHandler<FieldChangedEventArgs> FieldChangedEvent;

        public IPAddressControl()
        {
            BackColor = SystemColors.Window;
            BorderStyle = BorderStyle.Fixed3D;
            for (int i = 0; i < FieldCount; i++)
            {
                TextBox field = new TextBox { BorderStyle = BorderStyle.None, MaxLength = 3, TextAlign = HorizontalAlignment.Center, Tag = i };
                field.KeyPress += Field_KeyPress;
                field.TextChanged += Field_TextChanged;
                field.Leave += (sender, e) => OnTextChanged(EventArgs.Empty);
                fields[i] = field;
                Controls.Add(field);
                if (i < FieldCount - 1)
                {
                    dots[i] = new Label { Text = ".", AutoSize = false, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.Transparent };
                    Controls.Add(dots[i]);
                }
            }
            LayoutFields();
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return string.Join(".", fields.Select(f => f.Text.Length == 0 ? "0" : f.Text)); }
            set
            {
                string[] parts = (value ?? string.Empty).Split('.');
                for (int i = 0; i < FieldCount; i++)
                {
                    byte part;
                    fields[i].Text = i < parts.Length && byte.TryParse(parts[i].Trim(), out part) ? part.ToString() : string.Empty;
                }
                OnTextChanged(EventArgs.Empty);
            }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                foreach (TextBox box in fields)
                {
                    box.ReadOnly = value;
                }
            }
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                foreach (Control control in Controls)
                {
                    if (control is TextBox)
                    {
                        control.BackColor = value;
                    }
                }
            }
        }

        public byte[] GetAddressBytes()
        {
            return fields.Select(f => { byte part; return byte.TryParse(f.Text, out part) ? part : (byte)0; }).ToArray();
        }

        public void SetAddressBytes(byte[] bytes)
        {
            for (int i = 0; i < FieldCount; i++)
            {
                fields[i].Text = bytes != null && i < bytes.Length ? bytes[i].ToString() : string.Empty;
            }
            OnTextChanged(EventArgs.Empty);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutFields();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            MoveTo(0, Direction.Forward, Selection.All);
        }

        private void LayoutFields()
        {
            if (fields[FieldCount - 1] == null)
            {
                return;
            }
            const int dotWidth = 6;
            int width = Math.Max((ClientSize.Width - dotWidth * (FieldCount - 1)) / FieldCount, 1);
            int x = 0;
            for (int i = 0; i < FieldCount; i++)
            {
                fields[i].SetBounds(x, Math.Max((ClientSize.Height - fields[i].PreferredHeight) / 2, 0), width, fields[i].PreferredHeight);
                x += width;
                if (i < FieldCount - 1)
                {
                    dots[i].SetBounds(x, 0, dotWidth, ClientSize.Height);
                    x += dotWidth;
                }
            }
        }

        private void MoveTo(int index, Direction direction, Selection selection)
        {
            TextBox field = fields[index];
            field.Focus();
            if (selection == Selection.All)
            {
                field.SelectAll();
            }
            else
            {
                field.SelectionStart = direction == Direction.Forward ? 0 : field.Text.Length;
            }
        }

        private void Field_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox field = (TextBox)sender;
            int index = (int)field.Tag;
            if (e.KeyChar == '.' || e.KeyChar == ' ')
            {
                e.Handled = true;
                if (index < FieldCount - 1 && field.Text.Length > 0)
                {
                    MoveTo(index + 1, Direction.Forward, Selection.All);
                }
            }
            else if (e.KeyChar == '\b' && field.Text.Length == 0 && index > 0)
            {
                e.Handled = true;
                MoveTo(index - 1, Direction.Reverse, Selection.None);
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void Field_TextChanged(object sender, EventArgs e)
        {
            TextBox field = (TextBox)sender;
            int value;
            if (int.TryParse(field.Text, out value) && value > 255)
            {
                field.Text = "255";
                field.SelectionStart = field.Text.Length;
            }
            int index = (int)field.Tag;
            if (field.Focused && field.Text.Length == 3 && index < FieldCount - 1)
            {
                MoveTo(index + 1, Direction.Forward, Selection.All);
            }
            if (FieldChangedEvent != null)
            {
                FieldChangedEvent(this, new FieldChangedEventArgs());
            }
        }
    }

    /// <summary>
    /// Arguments of IPAddressControl.FieldChangedEvent.
    /// </summary>
    public class FieldChangedEventArgs : EventArgs
    {
    }
}
