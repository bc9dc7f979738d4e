using System;

namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// <para>Constants for various parameters used in OI Type Data file</para>
    /// </summary>
    public class OITypeDataConstants
    {
        #region Constants

        /// <summary>
        /// <para>Constant for key UploadReceipeDataToCF</para>
        /// </summary>
        public const string KEY_UPLOAD_RECEIPE_DATA_TO_CF = "UploadReceipeDataToCF";

        /// <summary>
        /// <para>"Upload graphic data to CF from CE" flag: Key name</para>
        /// </summary>
        public const string KEY_UPLOAD_PICTURE_DATA_TO_CF = "UploadPictureDataToCF";

        //Sound data transfer
        public const string KEY_UPLOAD_SOUND_DATA_TO_CF = "UploadSoundDataToCF";

        //Web server
        public const string UPLOAD_WEB_PAGE_DATA_TO_CF = "UPLOAD_WEB_PAGE_DATA_TO_EXMEMORY";

        /// <summary>
        /// <para>The constant value of section Models in basic setting data file</para>
        /// </summary>
        public const string SECTION_MODELS = "MODELS";

        /// <summary>
        /// <para>The constant value of key items under section Models in basic setting data file</para>
        /// </summary>
        public const string KEY_ITEMS = "ITEMS";

        /// <summary>
        /// <para>The constant value of key pdcode under section Models in basic setting data file</para>
        /// </summary>
        public const string KEY_PDCODE = "PDCODE";

        /// <summary>
        /// <para>The constant value of key model under section Models in basic setting data file</para>
        /// </summary>
        public const string KEY_MODEL = "MODEL";

        /// <summary>
        /// <para>The constant value of key ini descriptor under section OI type settings data file</para>
        /// </summary>
        public const string SECTION_INI_DESCRIPTOR = "INI_DESCRIPTOR";

        /// <summary>
        /// <para>The constant value of key oi type name suffix under section OI type settings data file</para>
        /// </summary>
        public const string KEY_OI_TYPE_NAME_SUFFIX = "_INI_PATH";

        /// <summary>
        /// <para>The constant value of section General in OI type dependent data file</para>
        /// </summary>
        public const string SECTION_GENERAL = "GENERAL";

        /// <summary>
        /// <para>The constant value of key ReferenceFile in section General in OI type dependent data file</para>
        /// </summary>
        public const string KEY_REFERENCEFILE = "ReferenceFile";

        /// <summary>
        /// <para>The constant value of key ID which is present at the end of section headers.</para>
        /// </summary>
        /// <remarks>For e.g. [SIZE#S12084]</remarks>
        public const string KEY_ID = "ID";

        /// <summary>
        /// <para>The constant value of section Interface in OI type dependent data file.</para>
        /// </summary>
        public const string SECTION_INTERFACE = "INTERFACE";
        #endregion
    }
}
