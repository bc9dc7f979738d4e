using System.Collections.Generic;
using Data.Core;
using TCE.Core;

namespace TCE.Handlers
{
    /// <summary>
    /// The flow computer device chosen in the tag editor dialog of a program file.
    /// </summary>
    public class TCEEditorForDRAVEVIODlgHandler
    {
        private readonly Document document;

        public TCEEditorForDRAVEVIODlgHandler(Document document)
        {
            this.document = document;
            Selection = new DRAVEVIOFormatValues(false);
        }

        /// <summary>
        /// The application (by number), array, register, bit and data type chosen.
        /// </summary>
        public DRAVEVIOFormatValues Selection { get; set; }

        /// <summary>
        /// The device text of the selection, with the application written by its configured name.
        /// </summary>
        public string GetDRAVEVIOString(Dictionary<int, string> configureApplication)
        {
            DRAVEVIOFormatValues values = new DRAVEVIOFormatValues(Selection.IsBit);
            values.App = Selection.App;
            values.Array = Selection.Array;
            values.Register = Selection.Register;
            values.Bit = Selection.Bit;
            values.DataType = Selection.DataType;
            int appNumber;
            string appName;
            if (configureApplication != null && int.TryParse(values.App, out appNumber) && configureApplication.TryGetValue(appNumber, out appName))
            {
                values.App = appName;
            }
            return DRAVEVIOTotalFlowHelper.FormatDeviceByDRAVEVIOFormat(values);
        }
    }
}
