/*
 * Fills a device DataTable for a gradual type that has no digit pattern. One row is added for each
 * device without an allocation number, and one extra row is always added with the ID after the
 * highest numeric key seen. The highest key is tracked during the loop over allocated and
 * unallocated devices. The final row therefore uses a value that depends on the whole dictionary.
 */
using System.Collections.Generic;
using System.Text;
using System.Data;

using Common;
using TCE.ICore.Interfaces;
using Common.Multilang;

namespace Data.Gradual
{
    public class DummyGradual : Grad
    {
        /// <summary>
        /// Does nothing. Because there is no explicit base call, Grad is built through its
        /// parameterless constructor.
        /// </summary>
        public DummyGradual()
        {
        }

        /// <summary>
        /// Also skips base(devprop). The device property is ignored, and Grad is built through its
        /// parameterless constructor here as well.
        /// </summary>
        public DummyGradual(IDeviceProperty devprop)
        {
        }

        /// <summary>
        /// Always returns true. For keys "3" (allocated) and "7" (unallocated), it adds a row with
        /// ID "7" and then a final row with ID 8. For an empty dictionary, it adds only the final
        /// row, with ID 1.
        /// </summary>
        public override bool PopulateData(System.Data.DataSet DsDevice, System.Data.DataTable DeviceTable,Dictionary<string, IDevice> Devices)
        {
             bool Result = true;
             DataRow DevRow;
             int iMax=0;

             foreach (KeyValuePair<string, IDevice> pair in Devices)
             {
                 int iKey;
                 // For allocated devices, the highest key is tracked with TryParse, so keys that
                 // are not numbers are skipped instead of throwing.
                 if (!string.IsNullOrEmpty(pair.Value.AllocationNo) && int.TryParse(pair.Key, out iKey) && iMax < iKey) iMax = iKey;
                 // Devices that already have an allocation number get no row.
                 if(string.IsNullOrEmpty(pair.Value.AllocationNo))
                 {
                      DevRow = DeviceTable.NewRow();
                      DevRow[DeviceProperties.Names] = ResourceManager.Instance.GetString("UNALLOCATED_TAG_NAME");
                      DevRow[DeviceProperties.Text] = string.Empty;
                      DevRow[DeviceProperties.ID] = pair.Key;

                      // For unallocated devices, the key is read with int.Parse. A non-empty key
                      // that is not an integer throws FormatException here and ends the whole
                      // method.
                      if (!string.IsNullOrEmpty(pair.Key)) 
                           if (iMax < int.Parse(pair.Key)) iMax = int.Parse(pair.Key);

                      DevRow[DeviceProperties.Size] = 0;
                      DevRow[DeviceProperties.Mode] = 0;
                      // Count holds the number of entries in the device's CrossRefList, not a
                      // fixed value.
                      DevRow[DeviceProperties.Count] = pair.Value.CrossRefList.Count;
                      DevRow[DeviceProperties.Image] = 0;
                      DevRow[DeviceProperties.Tag] = pair.Value.Tag;
                      DevRow[DeviceProperties.Comment] = pair.Value.Comment;
                      DevRow[DeviceProperties.Description] = string.Empty;
                      DeviceTable.Rows.Add(DevRow);
                 }
             }
             // This row is added even when the dictionary is empty. Its ID comes from the running
             // maximum, so it never repeats a numeric key seen in the loop.
             DevRow = DeviceTable.NewRow();
             DevRow[DeviceProperties.Names] = ResourceManager.Instance.GetString("UNALLOCATED_TAG_NAME");
             DevRow[DeviceProperties.Text] = string.Empty;            
             // Because iMax starts at 0, the ID is 1 when no key parsed as an integer.
             DevRow[DeviceProperties.ID] =  iMax + 1;
             DevRow[DeviceProperties.Size] = 0;
             DevRow[DeviceProperties.Count] = 0;
             DevRow[DeviceProperties.Description] = string.Empty;
             // Mode, Tag and Comment are not set on this final row, so they keep whatever default
             // the table gives new rows.
             DevRow[DeviceProperties.Image] = 0;            

             DeviceTable.Rows.Add(DevRow);

             return Result;
        }
        
    }
}
