/*
 * Extends Document with a device table: a DataTable whose columns carry localized names and which
 * is stored in dataTables under "DeviceTable". Initialize registers the table and builds its
 * schema, and Activate fills it with unallocated-tag data through a gradual and validates it.
 * GenerateDevice picks a Grad for the chosen device type, caching it in grd by display text,
 * resets the table to an empty clone and lets the Grad fill it. Because a reset replaces the table
 * object, every rebuild stores the new instance in dataTables again so readers see the current
 * rows. UpdateTable(IDevice) edits rows in place, and the cross-reference methods keep each
 * device's CrossRefList and Used count in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Common.Defines;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using Config;
using Common.Multilang;

namespace Data.Core
{
	public class TCEDocument : Document
	{
		/// <summary>
		/// DeviceTable is only another name for dtGeneric, so replacing the table through either
		/// name changes what the other returns.
		/// </summary>
		private DataTable DeviceTable
		{
			get { return dtGeneric; }
			set { dtGeneric = value; }
		}
		DataTable dtGeneric = new DataTable("DeviceTable");
		/// <summary>
		/// Grads are cached by the device property's DisplayText, so each device type builds its
		/// Grad once until ClearDataTables empties the cache.
		/// </summary>
		Dictionary<string, Data.Gradual.Grad> grd = new Dictionary<string, Data.Gradual.Grad>();
		Data.Gradual.Grad currentGrad;
		public TCEDocument(ProgramFile programFile, DocumentManager docMgr, Dictionary<string, IDevice> devices = null)
			: base(programFile, docMgr, devices)
		{

		}
		public TCEDocument(ProgramFile programFile, DocumentManager docMgr, bool refreshDeviceProperties, Dictionary<string, IDevice> devices = null)
			: base(programFile, docMgr, refreshDeviceProperties, devices)
		{
		}

		/// <summary>
		/// Setting the position also sets currentSection, and PopulateDevice hands PositionID to
		/// the Grad as its CurrentSection.
		/// </summary>
		public override int PositionID
		{
			get { return positionID; }
			set
			{
				positionID = value;
				currentSection = value;
			}

		}
		private Data.Gradual.Grad CurrentGrad
		{
			get { return currentGrad; }
			set { currentGrad = value; }
		}
		public override void Initialize()
		{
			// Call Base method to add program sections
			base.Initialize();

			// Intialize Device table with user defined and default columns
			dataTables.Add("DeviceTable", DeviceTable);
			// The schema is built after registration; the dictionary holds the same object, so it
			// sees the new columns.
			CreateDeviceTableSchema();
		}

		/// <summary>
		/// Read Program Section and Create instruction Rows
		/// in data table
		/// </summary>
		public override void Activate()
		{
			// Base activation runs first, and then CreateDevices fills the device table and
			// validates it.
			base.Activate();

			CreateDevices();
		}

		public override void ClearDataTables()
		{

			// Resets the last-generated section, device and program-file markers to -1 and empty
			// strings.
			LastGeneratedSectionsID = -1;
			LastGeneratedDevice = string.Empty;
			LastSelectedPrgFileName = string.Empty;

			ClearDeviceTable();
			// ClearDeviceTable swaps in a new instance, so the dictionary entry must be reassigned
			// or it keeps pointing at the old table and its rows.
			dataTables[("DeviceTable")] = DeviceTable;

			// Emptying the cache makes the next PopulateDevice build a new Grad through
			// GradualFactory.
			grd.Clear();
			blockEvents = false;

		}

		private void ClearDeviceTable()
		{
			// Clone copies columns and default values but no rows; the result is a new object, so
			// any holder of the old reference keeps the old rows.
			DeviceTable = DeviceTable.Clone();
		}

		/// <summary>
		/// UpdateTag
		/// </summary>
		/// <param name="device"></param>
		public override void UpdateTag(IDevice device)
		{
			base.UpdateTag(device);
		}
		/// <summary>
		/// Column order matters because UpdateTable writes by position: 0 bit, 1 operand type, 2
		/// allocation no, 3 tag name, 4 comment, 5 used, 6 sort key, 7 replace key. Inserting a
		/// column ahead of these shifts those writes.
		/// </summary>
		private void CreateDeviceTableSchema()
		{
			DataColumn dc = new DataColumn(Common.Multilang.ResourceManager.Instance.GetString("BIT_COL"), typeof(int));
			dc.DefaultValue = 0;
			DeviceTable.Columns.Add(dc);
			DeviceTable.Columns.Add(Common.Multilang.ResourceManager.Instance.GetString("OPERAND_TYPE_0"), typeof(string));
			DeviceTable.Columns.Add(Common.Multilang.ResourceManager.Instance.GetString("ALLOCATION_NO_0"), typeof(string));
			DeviceTable.Columns.Add(Common.Multilang.ResourceManager.Instance.GetString("TAG_NAME_0"), typeof(string));
			DeviceTable.Columns.Add(Common.Multilang.ResourceManager.Instance.GetString("COMMENT_0"), typeof(string));
			DeviceTable.Columns.Add(Common.Multilang.ResourceManager.Instance.GetString("USED_0"), typeof(int));
			DeviceTable.Columns.Add(Common.Multilang.ResourceManager.Instance.GetString("ALLOCATION_NO_FOR_SORT"), typeof(ulong));
			DeviceTable.Columns.Add(Common.Multilang.ResourceManager.Instance.GetString("ALLOCATION_NO_FOR_REPLACE"), typeof(string));
			dc = new DataColumn(Common.Multilang.ResourceManager.Instance.GetString("USED_COLOR"), typeof(int));
			dc.DefaultValue = 0;
			DeviceTable.Columns.Add(dc);
			DeviceTable.Columns.Add(Common.Multilang.ResourceManager.Instance.GetString("DUPLICATE_ALLOCATION_NO_0"), typeof(string));
			DeviceTable.Columns.Add("DEVICEADDRESS_NO", typeof(ulong));
			DeviceTable.Columns.Add("AllenBradleyAddress", typeof(string));

		}
		/// <summary>
		/// Copies the device's tag and comment into its row. When the unallocated list was the last
		/// one generated, it also keeps one blank placeholder row in that list and drops the
		/// device's blank row if it has no allocation number.
		/// </summary>
		public override void UpdateTable(IDevice device)
		{
			try
			{
				if (device == null)
				{
					return;
				}
				DataRow[] drFDev = null;
				string filter = string.Empty;
				// Spaces are removed and single quotes doubled so the key fits DataTable filter
				// syntax; e.g. key "D 1'0" becomes '[..] LIKE 'D1''0''. No wildcard is added, so
				// LIKE compares for equality unless the key itself holds a wildcard character.
				filter = string.Format("[{0}] LIKE '{1}' ",
					Common.Multilang.ResourceManager.Instance.GetString("ALLOCATION_NO_FOR_REPLACE"),
					device.Key.Replace(" ", "").Replace("'", "''"));

				drFDev = DeviceTable.Select(filter);
				if (drFDev.Length != 0)
				{
					// Only the first matching row is updated; columns 3 and 4 are tag name and
					// comment.
					drFDev[0][3] = device.Tag;
					drFDev[0][4] = device.Comment;
				}

				if (LastGeneratedDevice == Common.Multilang.ResourceManager.Instance.GetString("UNALLOCATED_TAG_NAME"))
				{
					filter = string.Format("[{0}] LIKE '{1}' ",
						Common.Multilang.ResourceManager.Instance.GetString("OPERAND_TYPE_0"),
						Common.Multilang.ResourceManager.Instance.GetString("UNALLOCATED_TAG_NAME"));
					DataRow[] drDev = DeviceTable.Select(filter);
					bool UnallocatedExists = true;
					int val = 1;
					// After the loop, val holds the replace key of the last unallocated row. The
					// flag turns false if any such row already has an empty tag name.
					foreach (DataRow dr in drDev)
					{
						val = int.Parse(dr[7].ToString());
						if (string.IsNullOrEmpty(dr[Common.Multilang.ResourceManager.Instance.GetString("TAG_NAME_0")].ToString()))
						{
							UnallocatedExists = false;
						}
					}

					// A blank unallocated row is added only when none exists, with its replace key
					// one past the last one read; e.g. last key 4 gives 5. With no rows, val stays
					// 1 and the new row gets 2.
					if (UnallocatedExists == true)
					{
						DataRow dr = DeviceTable.NewRow();
						dr[1] = Common.Multilang.ResourceManager.Instance.GetString("UNALLOCATED_TAG_NAME");
						dr[2] = string.Empty;
						dr[6] = 0;
						dr[5] = 0;
						dr[0] = 0;
						dr[7] = ++val;
						DeviceTable.Rows.Add(dr);
					}

					if (string.IsNullOrEmpty(device.AllocationNo)) //set the blank for unallocated
					{
						filter = string.Format("[{0}] LIKE '{1}' and [{2}] LIKE '{3}'  ",
								Common.Multilang.ResourceManager.Instance.GetString("ALLOCATION_NO_FOR_REPLACE"),
								device.Key.Replace(" ", "").Replace("'", "''"),
								Common.Multilang.ResourceManager.Instance.GetString("TAG_NAME_0"),
								string.Empty);
						DeviceTable.Select(filter)[0].Delete();
					}
				}

				// Commits the edits, which also removes a row marked by Delete from Rows.
				DeviceTable.AcceptChanges();
			}
			catch (Exception ex)//null device caused the Application to restart itself;
			{
				Common.Logger.Default.Log(ex);
			}
		}
		public override void UpdateTable()
		{
			try
			{
				// Validation runs while holding a lock on the current table object.
				lock (this.DeviceTable)
				{


					ValidateDevice();

				}
			}
			catch (Exception ex)
			{
				Common.Logger.Default.Log(ex);
			}
		}
		private void Clear()
		{

		}
		/// <summary>
		/// Fetches or builds the Grad for the property, points it at the current section and
		/// property, and has it fill a freshly cleared table. The filled table replaces the
		/// dataTables entry and that Grad becomes CurrentGrad. The lock on this is shared with
		/// CreateDevices.
		/// </summary>
		private bool PopulateDevice(object deviceProperty)
		{
			bool res = false;
			IDeviceProperty DevProp = (IDeviceProperty)deviceProperty;

			lock (this)
			{
				Data.Gradual.Grad Grad = null;
				if (grd.TryGetValue(DevProp.DisplayText, out Grad) == false)
				{
					Grad = Data.Gradual.GradualFactory.GetGradual(DevProp);
					grd.Add(DevProp.DisplayText, Grad);
				}
				Grad.CurrentSection = this.PositionID;
				Grad.DevProp = DevProp;
				ClearDeviceTable();
				res = Grad.PopulateData(DsDevices, DeviceTable, Devices);
				dataTables[("DeviceTable")] = DeviceTable;
				CurrentGrad = Grad;
			}

			return res;
		}
		public override Boolean GenerateDevice(string DeviceType)
		{
			string strInvalid = Common.Multilang.ResourceManager.Instance.GetString("INVALID_OUT_OF_OPERAND_RANGE");
			string strUnAllocated = Common.Multilang.ResourceManager.Instance.GetString("UNALLOCATED_TAG_NAME");
			bool res = false;
			// Three cases. Unallocated outside IsTCEForWNV4 fills the table through a
			// DummyGradual. Invalid, or unallocated under IsTCEForWNV4, copies the DsDevices table
			// named by the invalid string. Anything else is matched against DeviceProperties
			// display texts.
			if (DeviceType.Equals(strUnAllocated) && DocMgr.IsTCEForWNV4 == false)
			{
				Data.Gradual.DummyGradual _Grad = new Data.Gradual.DummyGradual(null);
				ClearDeviceTable();
				res = _Grad.PopulateData(this.DsDevices, this.dtGeneric, this.Devices);
				this.dataTables[("DeviceTable")] = DeviceTable;
			}
			else if (DeviceType.Equals(strInvalid) || (DeviceType.Equals(strUnAllocated) && DocMgr.IsTCEForWNV4))
			{
				ClearDeviceTable();

				if (DsDevices.Tables.Contains(strInvalid))
					dtGeneric.Merge(DsDevices.Tables[strInvalid]);
				dataTables[("DeviceTable")] = dtGeneric;
			}
			else
			{
				// Every property whose DisplayText matches is populated; if several match, res
				// reflects the last one.
				foreach (var item in DeviceProperties)
				{
					if (item.Value == null) continue;

					if (item.Value.DisplayText == DeviceType)
						res = PopulateDevice(item.Value);
				}
			}

			return res;
		}

		/// <summary>
		/// ReadAssociatedTagFile
		/// </summary>
		/// <param name="tagFile"></param>
		public override void ReadAssociatedTagFile(TagFile tagFile)
		{
			TagFile tgFile = new TagFile(tagFile);
			base.ReadAssociatedTagFile(tgFile);
			// A TagReader built on the tag file merges each listed device's tag, comment, type and
			// cross references into this document's Devices.
			TagReader tr = new TagReader(tgFile);
			tr.ReadAssociatedTagData(this.Devices, false, this.DocMgr, this);
		}

		/// <summary>
		/// AssociateTagFile
		/// </summary>
		/// <param name="tagFile"></param>
		public override void AssociateTagFile(TagFile tagFile)
		{
			base.AssociateTagFile(tagFile);
		}

		/// <summary>
		/// RemoveCrossRef
		/// </summary>
		/// <param name="Addeddevice"></param>
		/// <param name="oldCrossRef"></param>
		public override void RemoveCrossRef(Device Addeddevice, TCE.ICore.Data.CrossReference oldCrossRef)
		{
			bool bFound = false;
			IDevice device = null;
			// Devices are keyed by allocation number with spaces removed. Only the first entry
			// equal to oldCrossRef is removed and Used drops by one; the break right after Remove
			// ends the loop before the changed list is enumerated again.
			if (Devices.TryGetValue(Addeddevice.AllocationNo.Replace(" ", ""), out device) == true && device.CrossRefList != null)
			{
				foreach (TCE.ICore.Data.CrossReference crossref in device.CrossRefList)
				{
					if (crossref.Equals(oldCrossRef))
					{
						bFound = true;
					}
					if (bFound == true)
					{
						device.CrossRefList.Remove(crossref);
						device.Used--;
						break;
					}

				}
			}
		}

		/// <summary>
		/// UpdateCrossRef
		/// </summary>
		/// <param name="Updateddevice"></param>
		/// <param name="oldCrossRef"></param>
		public override void UpdateCrossRef(Device Updateddevice, TCE.ICore.Data.CrossReference oldCrossRef)
		{
			// For each cross-reference of the updated device, the stored list is searched for
			// oldCrossRef. If an entry matches it is replaced; otherwise the new
			// cross-reference is appended and Used is incremented. The loop stops after the first
			// replacement.
			bool bFound = false;
			foreach (TCE.ICore.Data.CrossReference crossref in Updateddevice.CrossRefList)
			{
				IDevice device = null;
				if (Devices.TryGetValue(Updateddevice.AllocationNo.Replace(" ", ""), out device) == true && device.CrossRefList != null)
				{
					foreach (TCE.ICore.Data.CrossReference deviceCrossRef in device.CrossRefList)
					{
						if (deviceCrossRef.Equals(oldCrossRef))
						{
							bFound = true;
						}
						else
						{
							bFound = false;
						}

						if (bFound == true)
						{
							device.CrossRefList.Remove(deviceCrossRef);
							device.CrossRefList.Add(crossref);
							break;
						}
					}
					// New entries are appended only when the stored list already has at least one
					// entry.
					if (bFound == false && device.CrossRefList.Count > 0)
					{
						device.CrossRefList.Add(crossref);
						device.Used++;
					}
				}
				if (bFound)
					break;
			}
		}

		private void CreateDevices()
		{
			lock (this)
			{
				// A bare property whose Gradual is "UnAllocatedTag" is given to the factory. The
				// resulting Grad is not cached in grd, and it fills the current table in place
				// without clearing it first.
				DeviceProperty DevProp = new DeviceProperty();
				IDeviceProperty devProp = DevProp;
				devProp.Gradual = "UnAllocatedTag";
				Data.Gradual.Grad grad = Data.Gradual.GradualFactory.GetGradual(DevProp);
				grad.PopulateData(DsDevices, DeviceTable, Devices);
				ValidateDevice();
			}

		}

		public void UpdateDeviceUsedColor(Device device, TCE.ICore.Data.CrossReference CrossRefObj)
		{
			switch (device.ColorCode)
			{
				case 0:
					break;

				case 1:
					break;

				case 2:
					break;

				case 3:
					break;
			}
		}

		/// <summary>
		/// Clears DsDevices tables and the validated list and resets the markers. Unlike
		/// ClearDataTables, it leaves the device table and the Grad cache alone.
		/// </summary>
		public override void ClearSavedData()
		{
			this.DsDevices.Tables.Clear();
			this.LastGeneratedDevice = string.Empty;
			this.LastGeneratedSectionsID = -1;
			this.LastSelectedPrgFileName = string.Empty;
			this.ValidatedDevices.Clear();
		}
	}
}
