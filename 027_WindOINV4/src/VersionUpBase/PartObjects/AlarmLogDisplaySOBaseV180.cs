/*
 * Adds a newer Primary Data Range 3 layout to the alarm log display part and picks it or the
 * inherited layout from a version number captured at construction. Reading and writing both
 * compare that version with "1.8.0". In the IsLess case, reading hands off to the base reader and
 * then derives separate display and input password group IDs into the new struct. Writing in that
 * case emits the old struct's fields, with three fields taken from the new struct. Otherwise both
 * directions use the new struct in one shared field order, and the size method sums that struct's
 * fields.
 */
using System;
using System.Runtime.InteropServices;

using WindLDR.Globals;

using WindOINV3.Common.HelperClasses;
using WindOINV3.Common.Enums;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Summary description for AlarmLogDisplaySOBaseV180.
    /// </summary>
    public class AlarmLogDisplaySOBaseV180 : AlarmLogDisplaySOBase
	{

        #region Fields

        /// <summary>
        /// Both read paths write into this struct; the older path fills only its two password group
        /// IDs. The size method sums its fields whichever layout is in use.
        /// </summary>
        protected PRIMARY_DATA_RANGE3_STRUCT_NEW primaryDataRange3StructNew;

        /// <summary>
        /// Captured once, so later changes to the default manager's VersionNo do not change how
        /// this instance reads or writes.
        /// </summary>
        protected string oldVersionNo;

        #endregion

        #region Properties

        /// <summary>
        /// Returns a copy of the struct, so changes made to the returned value do not reach the
        /// field.
        /// </summary>
        public AlarmLogDisplaySOBase.PRIMARY_DATA_RANGE3_STRUCT_NEW PrimaryDataRange3StructNew
        {
            get { return this.primaryDataRange3StructNew; }
        }

        #endregion

        #region Constructors and Destructors

        /// <summary>
		/// Constructor
		/// </summary>
		public AlarmLogDisplaySOBaseV180(): base()
        {
            this.primaryDataRange3StructNew = new AlarmLogDisplaySOBase.PRIMARY_DATA_RANGE3_STRUCT_NEW(true);
            // Taken at construction time, so an object built while the manager reports a version
            // below 1.8.0 keeps the older layout for every later read and write.
            this.oldVersionNo = Core.SerializationManagerBase.Default.VersionNo;
        }

        #endregion

        #region Protected Methods

        /// <summary>
		/// Reads and constructs the Primary Data Range 3 section
		/// </summary>
		protected override void ReadPrimaryDataRange3Struct(ref BinaryReaderEx br)
		{
            // Only an IsLess result for "1.8.0" takes the older path; an equal or greater version
            // falls through to the new layout.
            if (WindOINV3.CDC.Helper.CompareVersion(this.oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                // The base reader fills primaryDataRange3Struct, and its single passwordGroup
                // value is then split into the two IDs. These are passed by ref so the helper
                // writes straight into the new struct's fields.
                base.ReadPrimaryDataRange3Struct(ref br);
                GetDisplayAndInputPasswordGroupID(this.primaryDataRange3Struct.passwordGroup, ref this.primaryDataRange3StructNew.PasswordGroupDisplay, ref this.primaryDataRange3StructNew.PasswordGroupInput);
                // Returning here stops the new-layout reads below from consuming more bytes from
                // br.
                return;
            }

			// New layout: these reads must keep exactly the order WritePrimaryDataRange3Struct
			// uses, and any added field also belongs in GetPrimaryDataRange3StructSize.
			this.primaryDataRange3StructNew.Dummy12 = br.ReadShort();

			this.primaryDataRange3StructNew.StartLineNo = br.ReadShort();
			this.primaryDataRange3StructNew.Indentation = br.ReadShort();
			this.primaryDataRange3StructNew.LineSpacing = br.ReadShort();
			this.primaryDataRange3StructNew.SortType = br.ReadByte();
			this.primaryDataRange3StructNew.ShowItems = br.ReadByte();
			this.primaryDataRange3StructNew.SwitchLanguage = br.ReadByte();
            this.primaryDataRange3StructNew.Dummy15 = br.ReadByte(); //New Version to 8.0.0

            // The display and input password group IDs are read as two separate unsigned shorts.
            this.primaryDataRange3StructNew.PasswordGroupDisplay = br.ReadUShort(); //New Version to 8.0.0
            this.primaryDataRange3StructNew.PasswordGroupInput = br.ReadUShort(); //New Version to 8.0.0
            
			this.primaryDataRange3StructNew.CoordinateX = br.ReadShort();

			this.primaryDataRange3StructNew.CoordinateY = br.ReadShort();
			this.primaryDataRange3StructNew.BlockRangeFlag = br.ReadByte();
			this.primaryDataRange3StructNew.Dummy13 = br.ReadByte();

			this.primaryDataRange3StructNew.ShowLine = br.ReadByte();
			this.primaryDataRange3StructNew.SelectLineOption = br.ReadByte();
			this.primaryDataRange3StructNew.Block64Settings = br.ReadInt64();
			this.primaryDataRange3StructNew.ItemOrder = br.ReadInt32();
			// The existing Dummy14 array's length sets how many bytes are read; the array is
			// filled in place and not reallocated.
			for(int loop = 0; loop < (this.primaryDataRange3StructNew.Dummy14.Length); loop++)
			{
				this.primaryDataRange3StructNew.Dummy14[loop] = br.ReadByte();
			}
		}

		/// <summary>
		/// Writes out the Primary Data Range 3 section
		/// </summary>
		protected override void WritePrimaryDataRange3Struct(ref BinaryWriterEx bw)
		{
            if (WindOINV3.CDC.Helper.CompareVersion(this.oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                // Older-layout write: most values come from the old struct, but Dummy15 and both
                // password group IDs come from the new struct. The IDs derived while reading are
                // what gets written, and the old struct's passwordGroup is not written here.
                bw.WriteShort(this.primaryDataRange3Struct.dummy12);
                bw.WriteShort(this.primaryDataRange3Struct.startLineNo);
                bw.WriteShort(this.primaryDataRange3Struct.indentation);
                bw.WriteShort(this.primaryDataRange3Struct.lineSpacing);
                bw.WriteByte(this.primaryDataRange3Struct.sortType);
                bw.WriteByte(this.primaryDataRange3Struct.showItems);
                bw.WriteByte(this.primaryDataRange3Struct.switchLanguage);
                bw.WriteByte(this.primaryDataRange3StructNew.Dummy15);  //New Version to 8.0.0
                bw.WriteUShort(this.primaryDataRange3StructNew.PasswordGroupDisplay); //New Version to 8.0.0
                bw.WriteUShort(this.primaryDataRange3StructNew.PasswordGroupInput); //New Version to 8.0.0
                bw.WriteShort(this.primaryDataRange3Struct.coordinateX);
                bw.WriteShort(this.primaryDataRange3Struct.coordinateY);
                bw.WriteByte(this.primaryDataRange3Struct.blockRangeFlag);
                bw.WriteByte(this.primaryDataRange3Struct.dummy13);
                bw.WriteByte(this.primaryDataRange3Struct.showLine);
                bw.WriteByte(this.primaryDataRange3Struct.selectLineOption);
                bw.WriteLong(this.primaryDataRange3Struct.block64Settings);
                bw.WriteInt(this.primaryDataRange3Struct.itemOrder);
                for (int loop = 0; loop < (this.primaryDataRange3Struct.dummy14.Length); loop++)
                {
                    bw.WriteByte(this.primaryDataRange3Struct.dummy14[loop]);
                }
                return;
            }

			// New-layout write, in the same field order as the new-layout read.
			bw.WriteShort(this.primaryDataRange3StructNew.Dummy12);
			bw.WriteShort(this.primaryDataRange3StructNew.StartLineNo);
			bw.WriteShort(this.primaryDataRange3StructNew.Indentation);
			bw.WriteShort(this.primaryDataRange3StructNew.LineSpacing);
			bw.WriteByte(this.primaryDataRange3StructNew.SortType);
			bw.WriteByte(this.primaryDataRange3StructNew.ShowItems);
			bw.WriteByte(this.primaryDataRange3StructNew.SwitchLanguage);
			bw.WriteByte(this.primaryDataRange3StructNew.Dummy15);  //New Version to 8.0.0
			bw.WriteUShort(this.primaryDataRange3StructNew.PasswordGroupDisplay); //New Version to 8.0.0
			bw.WriteUShort(this.primaryDataRange3StructNew.PasswordGroupInput); //New Version to 8.0.0
			bw.WriteShort(this.primaryDataRange3StructNew.CoordinateX);
			bw.WriteShort(this.primaryDataRange3StructNew.CoordinateY);
			bw.WriteByte(this.primaryDataRange3StructNew.BlockRangeFlag);
			bw.WriteByte(this.primaryDataRange3StructNew.Dummy13);
			bw.WriteByte(this.primaryDataRange3StructNew.ShowLine);
			bw.WriteByte(this.primaryDataRange3StructNew.SelectLineOption);
			bw.WriteLong(this.primaryDataRange3StructNew.Block64Settings);
			bw.WriteInt(this.primaryDataRange3StructNew.ItemOrder);
            // Writes one byte per Dummy14 element; the size method adds the same Length, one byte
            // each.
            for (int loop = 0; loop < (this.primaryDataRange3StructNew.Dummy14.Length); loop++)
            {
                bw.WriteByte(this.primaryDataRange3StructNew.Dummy14[loop]);
            }
        }

        /// <summary>
        /// Gets the size of primaryDataRange3Struct
        /// </summary>
		protected override int GetPrimaryDataRange3StructSize()
		{
			//sum up primaryDataRange3Struct
			return Marshal.SizeOf(this.primaryDataRange3StructNew.Dummy12)
				+ Marshal.SizeOf(this.primaryDataRange3StructNew.StartLineNo)
				+ Marshal.SizeOf(this.primaryDataRange3StructNew.Indentation)
				+ Marshal.SizeOf(this.primaryDataRange3StructNew.LineSpacing)
				+ Marshal.SizeOf(this.primaryDataRange3StructNew.SortType)
				+ Marshal.SizeOf(this.primaryDataRange3StructNew.ShowItems)
				+ Marshal.SizeOf(this.primaryDataRange3StructNew.SwitchLanguage)
				+ Marshal.SizeOf(this.primaryDataRange3StructNew.Dummy15)  //New Version to 8.0.0
				+ Marshal.SizeOf(this.primaryDataRange3StructNew.PasswordGroupDisplay) //New Version to 8.0.0
				+ Marshal.SizeOf(this.primaryDataRange3StructNew.PasswordGroupInput) //New Version to 8.0.0
				+ Marshal.SizeOf(this.primaryDataRange3StructNew.CoordinateX)
			    + Marshal.SizeOf(this.primaryDataRange3StructNew.CoordinateY)
			    + Marshal.SizeOf(this.primaryDataRange3StructNew.BlockRangeFlag)
			    + Marshal.SizeOf(this.primaryDataRange3StructNew.Dummy13)
			    + Marshal.SizeOf(this.primaryDataRange3StructNew.ShowLine)
			    + Marshal.SizeOf(this.primaryDataRange3StructNew.SelectLineOption)
			    + Marshal.SizeOf(this.primaryDataRange3StructNew.Block64Settings)
			    + Marshal.SizeOf(this.primaryDataRange3StructNew.ItemOrder)
			    + this.primaryDataRange3StructNew.Dummy14.Length; //primaryDataRange3Struct.dummy14
		}

        #endregion
    }
}
