// Stands in for the DotNetBar control library: the keys of the library's own captions that a
// program may translate, and the event arguments of a click.
using System;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public delegate void LocalizeStringEventHandler(object sender, LocalizeEventArgs e);

    // Keys of the library's own captions a program may translate through LocalizeString. The
    // stand-in's controls show none of these captions, so the event is not raised.
    public static class LocalizationKeys
    {
        public const string ColorPickerThemeColorsLabel = "cpThemeColorsLabel";
        public const string ColorPickerStandardColorsLabel = "cpStandardColorsLabel";

        public static event LocalizeStringEventHandler LocalizeString;
    }

    public class LocalizeEventArgs : EventArgs
    {
        public LocalizeEventArgs(string key, string localizedValue)
        {
            Key = key;
            LocalizedValue = localizedValue;
        }

        public string Key { get; }
        public string LocalizedValue { get; set; }
        public bool Handled { get; set; }
    }

    public enum eEventSource
    {
        Code,
        Mouse,
        Keyboard,
    }

    public class ClickEventArgs : EventArgs
    {
        public ClickEventArgs(eEventSource eventSource, MouseButtons button)
        {
            EventSource = eventSource;
            Button = button;
        }

        public eEventSource EventSource { get; }
        public MouseButtons Button { get; }
    }
}
