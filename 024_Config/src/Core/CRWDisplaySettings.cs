/*
 * Holds display settings for three groups of columns, plus one header height. The first group has
 * eight columns and the fbd-prefixed group has five; each column has a width and a show flag. The
 * screen group has three such pairs. Every width starts at 100 and every flag starts at true. Each
 * property reads or writes its field directly, with no range check and no change event. Any value,
 * including zero or a negative width, is kept as given. Code that uses these settings sees a
 * change only when it next reads the property.
 */
namespace Config.Core
{
    /// <summary>
    /// Width and visibility are stored separately, so hiding a column keeps its width. Showing the
    /// column again brings back the same width.
    /// </summary>
    public class CRWDisplaySettings
    {
        /// <summary>
        /// Widths for the first column group. The fbd-prefixed fields below have their own
        /// properties, so setting a width in one group leaves the width of the same name in the
        /// other group untouched.
        /// </summary>
        private int programNameWidth = 100;
        private int rungWidth = 100;
        private int lineWidth = 100;
        private int symbolWidth = 100;
        private int tagNameWidth = 100;
        private int dataTypeWidth = 100;
        private int repeatWidth = 100;
        private int commentWidth = 100;
        /// <summary>
        /// Second-group widths. fbdDeviceAddrWidth is exposed as FbdDeviceAddressWidth, not under a
        /// name matching the field.
        /// </summary>
        private int fbdProgramNameWidth = 100;
        private int fbdBlockTypeWidth = 100;
        private int fbdDataTypeWidth = 100;
        private int fbdParameterWidth = 100;
        private int fbdDeviceAddrWidth = 100;

        /// <summary>
        /// Each flag pairs by name with a width above and starts true, so every column is shown
        /// until a caller hides it.
        /// </summary>
        private bool showProgramNameColumn = true;
        private bool showRungCoulmn = true;
        private bool showLineCoulmn = true;
        private bool showSymbolCoulmn = true;
        private bool showTagNameCoulmn = true;
        private bool showDataTypeCoulmn = true;
        private bool showRepeatCoulmn = true;
        private bool showCommentCoulmn = true;
        /// <summary>
        /// fbdshowBlockTypeCoulmn and fbdshowParameterCoulmn start with a lower-case s here, but
        /// they are exposed as FbdShowBlockTypeCoulmn and FbdShowParameterCoulmn.
        /// </summary>
        private bool fbdShowProgramNameColumn = true;
        private bool fbdShowDataTypeCoulmn = true;
        private bool fbdshowBlockTypeCoulmn = true;
        private bool fbdshowParameterCoulmn = true;
        private bool fbdShowDeviceAddrColumn = true;

        /// <summary>
        /// Third group: three columns, each with a width and a show flag, using the same defaults
        /// as the other groups.
        /// </summary>
        private int screenTypeWidth = 100;
        private int screenNoWidth = 100;
        private int partNameWidth = 100;
        private bool showScreenTypeColumn = true;
        private bool showScreenNoColumn = true;
        private bool showPartNameCoulmn = true;

        /// <summary>
        /// A single header height rather than one per column. It starts at 100, like the widths.
        /// </summary>
        private int crwHeaderHeight = 100;

        /// <summary>
        /// Plain pass-through. The setter stores the value without a range check, so a caller that
        /// needs a minimum width must enforce it before assigning.
        /// </summary>
        public int ProgramNameWidth
        {
            get
            {
                return programNameWidth;
            }
            set
            {
                programNameWidth = value;
            }
        }
        public int RungWidth
        {
            get
            {
                return rungWidth;
            }
            set
            {
                rungWidth = value;
            }
        }
        public int LineWidth
        {
            get
            {
                return lineWidth;
            }
            set
            {
                lineWidth = value;
            }
        }
        public int SymbolWidth
        {
            get
            {
                return symbolWidth;
            }
            set
            {
                symbolWidth = value;
            }
        }
        public int TagNameWidth
        {
            get
            {
                return tagNameWidth;
            }
            set
            {
                tagNameWidth = value;
            }
        }
        public int DataTypeWidth
        {
            get
            {
                return dataTypeWidth;
            }
            set
            {
                dataTypeWidth = value;
            }
        }
        public int RepeatWidth
        {
            get
            {
                return repeatWidth;
            }
            set
            {
                repeatWidth = value;
            }
        }
        public int CommentWidth
        {
            get
            {
                return commentWidth;
            }
            set
            {
                commentWidth = value;
            }
        }
        /// <summary>
        /// The flag is read and written as is. Setting it to false does not change ProgramNameWidth
        /// or any other width.
        /// </summary>
        public bool ShowProgramNameColumn
        {
            get
            {
                return showProgramNameColumn;
            }
            set
            {
                showProgramNameColumn = value;
            }
        }
        public bool ShowRungCoulmn
        {
            get
            {
                return showRungCoulmn;
            }
            set
            {
                showRungCoulmn = value;
            }
        }
        public bool ShowLineCoulmn
        {
            get
            {
                return showLineCoulmn;
            }
            set
            {
                showLineCoulmn = value;
            }
        }
        public bool ShowSymbolCoulmn
        {
            get
            {
                return showSymbolCoulmn;
            }
            set
            {
                showSymbolCoulmn = value;
            }
        }
        public bool ShowTagNameCoulmn
        {
            get
            {
                return showTagNameCoulmn;
            }
            set
            {
                showTagNameCoulmn = value;
            }
        }
        public bool ShowDataTypeCoulmn
        {
            get
            {
                return showDataTypeCoulmn;
            }
            set
            {
                showDataTypeCoulmn = value;
            }
        }
        public bool ShowRepeatCoulmn
        {
            get
            {
                return showRepeatCoulmn;
            }
            set
            {
                showRepeatCoulmn = value;
            }
        }
        public bool ShowCommentCoulmn
        {
            get
            {
                return showCommentCoulmn;
            }
            set
            {
                showCommentCoulmn = value;
            }
        }
        /// <summary>
        /// First of the second-group properties. They mirror the first group by name but back onto
        /// the fbd fields, so a caller must choose the group explicitly.
        /// </summary>
        public int FbdProgramNameWidth
        {
            get
            {
                return fbdProgramNameWidth;
            }
            set
            {
                fbdProgramNameWidth = value;
            }
        }
        public int FbdBlockTypeWidth
        {
            get
            {
                return fbdBlockTypeWidth;
            }
            set
            {
                fbdBlockTypeWidth = value;
            }
        }
        /// <summary>
        /// Backs onto fbdDeviceAddrWidth; the property name and the field name differ.
        /// </summary>
        public int FbdDeviceAddressWidth
        {
            get
            {
                return fbdDeviceAddrWidth;
            }
            set
            {
                fbdDeviceAddrWidth = value;
            }
        }
        public int FbdDataTypeWidth
        {
            get
            {
                return fbdDataTypeWidth;
            }
            set
            {
                fbdDataTypeWidth = value;
            }
        }
        public int FbdParameterWidth
        {
            get
            {
                return fbdParameterWidth;
            }
            set
            {
                fbdParameterWidth = value;
            }
        }
        public bool FbdShowProgramNameColumn
        {
            get
            {
                return fbdShowProgramNameColumn;
            }
            set
            {
                fbdShowProgramNameColumn = value;
            }
        }
        /// <summary>
        /// Like the first-group flags, this only stores the value; no width is touched.
        /// </summary>
        public bool FbdShowDataTypeCoulmn
        {
            get
            {
                return fbdShowDataTypeCoulmn;
            }
            set
            {
                fbdShowDataTypeCoulmn = value;
            }
        }
        /// <summary>
        /// Backs onto fbdshowBlockTypeCoulmn, whose name differs from this property only in the
        /// case of one letter.
        /// </summary>
        public bool FbdShowBlockTypeCoulmn
        {
            get
            {
                return fbdshowBlockTypeCoulmn;
            }
            set
            {
                fbdshowBlockTypeCoulmn = value;
            }
        }
        /// <summary>
        /// Backs onto fbdshowParameterCoulmn, which is likewise spelled with a lower-case s.
        /// </summary>
        public bool FbdShowParameterCoulmn
        {
            get
            {
                return fbdshowParameterCoulmn;
            }
            set
            {
                fbdshowParameterCoulmn = value;
            }
        }
        public bool FbdShowDeviceAddrColumn
        {
            get
            {
                return fbdShowDeviceAddrColumn;
            }
            set
            {
                fbdShowDeviceAddrColumn = value;
            }
        }

        /// <summary>
        /// The screen-group properties follow the same get/set pattern, with no validation and no
        /// link to the other groups.
        /// </summary>
        public int ScreenTypeWidth
        {
            get
            {
                return screenTypeWidth;
            }
            set
            {
                screenTypeWidth = value;
            }
        }
        public int ScreenNoWidth
        {
            get
            {
                return screenNoWidth;
            }
            set
            {
                screenNoWidth = value;
            }
        }
        public int PartNameWidth
        {
            get
            {
                return partNameWidth;
            }
            set
            {
                partNameWidth = value;
            }
        }
        public bool ShowScreenTypeColumn
        {
            get
            {
                return showScreenTypeColumn;
            }
            set
            {
                showScreenTypeColumn = value;
            }
        }
        public bool ShowScreenNoColumn
        {
            get
            {
                return showScreenNoColumn;
            }
            set
            {
                showScreenNoColumn = value;
            }
        }
        public bool ShowPartNameCoulmn
        {
            get
            {
                return showPartNameCoulmn;
            }
            set
            {
                showPartNameCoulmn = value;
            }
        }

        /// <summary>
        /// Written on single lines, but it behaves like the other properties: the value is stored
        /// and returned unchanged.
        /// </summary>
        public int CRWHeaderHeight
        {
            get { return crwHeaderHeight; }
            set { crwHeaderHeight = value; }
        }
    }
}
