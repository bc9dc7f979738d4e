namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// <para>Constants used by the Screen drawing tools</para>
    /// </summary>
    public class ScreenDrawingConstants
    {
        #region Constants
        /// <summary>
        /// Base screen section in PC palt file
        /// </summary>
        public const string SECTION_BASESCREEN_PARTSDATA = "BASESCREEN-PARTSDATA";

        /// <summary>
        /// Popupscreen section in PC palt file
        /// </summary>
        public const string SECTION_POPUPSCREEN_PARTSDATA = "POPUPSCREEN-PARTSDATA";

        /// <summary>
        /// Polyline key
        /// </summary>
        public const string APEX_POLYLINE = "APEXPOLYLINE";

        /// <summary>
        /// Same text as RepresentationManagerConstants.POTENTIOMETER_COMPONENT. Change both
        /// together.
        /// </summary>
        public const string POTENTIO_METER = "POTENTIOMETER";
        /// <summary>
        /// Width of point in drawing
        /// </summary>
        public const float WIDTH_OF_DOT = 1;

        /// <summary>
        /// Height of point in drawing
        /// </summary>
        public const float HEIGHT_OF_DOT = 1;        
        #endregion
    }
}
