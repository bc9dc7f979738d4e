/*
 * Reads the Primary Data Range 1 section for this compatibility level into the inherited
 * primary1V0112 struct, one field at a time in a fixed order. The position of each read in the
 * sequence fixes that field's place in the stream. The colour/flash loop takes four bytes for each
 * entry already in colorFlashLst, so that array's existing length sets how many bytes the section
 * uses. The method returns nothing and leaves br just past Point2Y for whatever reads next.
 */
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Summary description for AlarmLogDisplaySOBaseV0113.
    /// </summary>
    public class AlarmLogDisplaySOBaseV0113 : AlarmLogDisplaySOBaseV0112
    {

        #region Constructors and Destructors

        /// <summary>
        /// Constructor
        /// </summary>
        public AlarmLogDisplaySOBaseV0113()
            : base()
        {
        }

        #endregion

        #region Protected Methods

        /// <summary>
		/// Reads and constructs the Primary Data Range 1 section for compatibility version 1.11.3
		/// </summary>
		protected override void ReadPrimaryDataRange1Struct(ref BinaryReaderEx br)
		{
			// Each read advances br, so the order of these assignments is the section's layout;
			// swapping two lines shifts every later field.
			this.primary1V0112.Dummy1 = br.ReadByte();
			this.primary1V0112.Dummy2 = br.ReadByte();
			this.primary1V0112.Dummy3 = br.ReadByte();
			this.primary1V0112.LayerFlg = br.ReadByte();
			this.primary1V0112.ComplexID = br.ReadShort();
			this.primary1V0112.LineHeightOfList = br.ReadShort();

			this.primary1V0112.Option = br.ReadByte(); //New Version to 6.8.0

			this.primary1V0112.TitleTextColor1 = br.ReadByte();
			this.primary1V0112.ShowLevel = br.ReadByte();
			this.primary1V0112.Dummy4 = br.ReadByte();

			//Version 1.8.0 read
			for (int loop = 0; loop < this.primary1V0112.colorFlashLst.Length; loop++)
			{
				// Each entry takes four consecutive bytes in text, back, flash, dummy order; with
				// N entries the loop consumes 4N bytes.
				this.primary1V0112.colorFlashLst[loop].textColor = br.ReadByte();
				this.primary1V0112.colorFlashLst[loop].backColor = br.ReadByte();
				this.primary1V0112.colorFlashLst[loop].flash = br.ReadByte();
				this.primary1V0112.colorFlashLst[loop].dummy = br.ReadByte();
			}

			this.primary1V0112.FocusType = br.ReadByte();
			this.primary1V0112.Dummy5 = br.ReadByte();

			this.primary1V0112.PlateColor1 = br.ReadByte(); //New Version to 6.8.0
			this.primary1V0112.LineColor2 = br.ReadByte(); //Version 1.8.0

			// The two corner points end the section.
			this.primary1V0112.Point1X = br.ReadShort();
			this.primary1V0112.Point1Y = br.ReadShort();
			this.primary1V0112.Point2X = br.ReadShort();
			this.primary1V0112.Point2Y = br.ReadShort();

		}

        #endregion
    }
}
