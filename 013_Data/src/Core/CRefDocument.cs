/*
 * Keeps two cross-reference DataTables, one for screen-object references and one for program
 * references, and fills them for whichever device is currently active. A device becomes active
 * through one of the SetActiveDevice overloads. Each overload parses the allocation string into a
 * numeric counter plus a bit counter, and AdjustOperand turns that state back into a formatted
 * address used to look the device up in Devices. AddCrossReference then writes that device's cross
 * references as rows into the matching table. The counters are shared mutable state, so
 * AdjustDeviceCounter steps them and AdjustOperand reads them afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using Common;
using Common.Defines;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using Common.Multilang;
using System.Windows.Forms;
using System.Data;
using System.Xml;

namespace Data.Core
{
  public class CRefDocument : Document
  {
    /// <summary>
    /// Property of the active device type, which supplies the symbol, digit count, radix and bit
    /// flag; AdjustOperand and AdjustDeviceCounter do nothing useful while it is null.
    /// </summary>
    private IDeviceProperty devProp;
    /// <summary>
    /// Numeric part of the active address, parsed as hex or decimal depending on the device radix.
    /// </summary>
    private uint devCounter = 0;
    /// <summary>
    /// Bit state of the active address: -2 means a word address with no bit suffix, -1 means a bit
    /// device with no suffix, and 0 to 15 is the bit index written as a two-digit ".NN" suffix.
    /// </summary>
    private int devBitCounter = -1;

    /// <summary>
    /// Screen-object reference rows, with five string columns built by CreateCRefTableSchema.
    /// </summary>
    private DataTable wnvcrefTable = new DataTable("WNV_CROSSREFERENCE");
    /// <summary>
    /// Program reference rows, with fifteen string columns built by CreateCRefTableSchema.
    /// </summary>
    private DataTable ldrcrefTable = new DataTable("LDR_CROSSREFERENCE");

    #region Constructor

    public CRefDocument(ProgramFile prgFile, DocumentManager docMgr, Dictionary<string, IDevice> devices = null)
      : base(prgFile, docMgr, devices)
    {
    }

    #endregion

    #region Properties

    public IDeviceProperty ActiveDevProp
    {
      get
      {
        return this.devProp;
      }

      set
      {
        this.devProp = value;
      }
    }

    private uint ActiveDeviceCounter
    {
      get
      {
        return this.devCounter;
      }

      set
      {
        this.devCounter = value;
      }
    }

    private int ActiveDeviceBitCounter
    {
      get
      {
        return this.devBitCounter;
      }

      set
      {
        this.devBitCounter = value;
      }
    }

    public DataTable WNVCRefTable
    {
      get
      {
        return wnvcrefTable;
      }
    }

    public DataTable LDRCRefTable
    {
      get
      {
        return ldrcrefTable;
      }
    }
    #endregion

    #region Methods

    public override void Initialize()
    {
      base.Initialize();
      // The tables are registered under their names before their columns exist, so rows can only
      // be added once CreateCRefTableSchema below has run.
      dataTables.Add(WNVCRefTable.TableName, WNVCRefTable);
      dataTables.Add(LDRCRefTable.TableName, LDRCRefTable);
      CreateCRefTableSchema();
    }

    public override void Activate()
    {
      base.Activate();
    }

    public override void ClearDataTables()
    {
      WNVCRefTable.Clear();
      LDRCRefTable.Clear();
    }

    /// <summary>
    /// Reports success without writing anything to the path.
    /// </summary>
    public override bool Save(string path)
    {
      return true;
    }

    public override IDevice UpdateDevice(IDevice ChangedDevice)
    {
      return base.UpdateDevice(ChangedDevice);
    }

    public override void UpdateTag(IDevice device)
    {
      base.UpdateTag(device);
    }

    private void AddCrossReference(IDevice activeDevice)
    {
      try
      {
        if (activeDevice == null)
        {
          return;
        }

        AddCrossReferenceToDataTable(activeDevice);
      }
      catch
      {
      }
    }

    /// <summary>
    /// Routes each cross reference by its Type. Type 2 goes to the program table and every other
    /// value goes to the screen table. Each tag value is cut at the first '~', so "Main~x" stores
    /// "Main". Because index restarts at 0, column 0 keeps the symbol only when a reference has no
    /// tags. More tags than columns throws, and the empty catch in AddCrossReference swallows it,
    /// so rows added before the throw stay.
    /// </summary>
    private void AddCrossReferenceToDataTable(IDevice activeDevice)
    {
      DataRow row = null;
      int index = 0;
      foreach (TCE.ICore.Data.CrossReference crossRef in activeDevice.CrossRefList)
      {
        index = 0;
        if (crossRef.Type == 2)
        {
          row = ldrcrefTable.NewRow();
          row[0] = activeDevice.DevProp != null ? activeDevice.DevProp.Symbol : string.Empty;
          string[] arrData = null;
          foreach (KeyValuePair<string, string> tagValuePair in crossRef.Tags)
          {
            arrData = tagValuePair.Value.Split(new char[] { '~' });
            row[index++] = arrData.GetValue(0).ToString();
          }
          ldrcrefTable.Rows.Add(row);
        }
        else
        {
          row = wnvcrefTable.NewRow();
          row[0] = activeDevice.DevProp != null ? activeDevice.DevProp.Symbol : string.Empty;
          string[] arrData = null;
          foreach (KeyValuePair<string, string> tagValuePair in crossRef.Tags)
          {
            arrData = tagValuePair.Value.Split(new char[] { '~' });
            row[index++] = arrData.GetValue(0).ToString();
          }
          wnvcrefTable.Rows.Add(row);
        }
      }
    }

    /// <summary>
    /// Copies each "CrossReference" element's ScreenType, ScreenNo, PartName and ObjectNo children
    /// into consecutive screen-table columns in the order they appear in the XML, not the schema's
    /// column order. Scanning stops at the first "Device" sibling, and any exception is silently
    /// dropped.
    /// </summary>
    public override void SetActiveABDevice(XmlNode node)
    {
      try
      {
        DataRow row = null;
        foreach (XmlNode mainChildNode in node.ChildNodes)
        {
          int index = 0;
          if (mainChildNode.Name == "CrossReference")
          {
            row = wnvcrefTable.NewRow();
            foreach (XmlNode childNode in mainChildNode.ChildNodes)
            {
              if (childNode.Name == "ScreenType" || childNode.Name == "ScreenNo" || childNode.Name == "PartName" || childNode.Name == "ObjectNo")
              {
                row[index++] = childNode.InnerText;
              }
            }
            wnvcrefTable.Rows.Add(row);
          }
          if (mainChildNode.Name == "Device")
            break;
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Adds one screen-table row per CrossReferenceData entry. Only the screen type, screen number
    /// and part name columns are filled, so the object number and setting name stay DBNull.
    /// Exceptions are logged rather than rethrown.
    /// </summary>
    public override void SetActiveVelledexDevice(List<DeviceInfo> deviceInfoList)
    {
      try
      {
        DataRow row = null;
        foreach (DeviceInfo deviceInfo in deviceInfoList)
        {
          foreach (CrossReferenceData objCRFD in deviceInfo.lstCrossReferenceData)
          {
            row = wnvcrefTable.NewRow();
            row[0] = objCRFD.ScreenType;
            row[1] = objCRFD.ScreenNumber;
            row[3] = objCRFD.PartName;
            wnvcrefTable.Rows.Add(row);
          }
        }

      }
      catch (Exception ex)
      {
        Logger.Default.Log(ex);
      }
    }

    public override void ReadAssociatedTagFile(TagFile tagFile)
    {
      // A copy of the tag file is made and that copy, not the caller's instance, is what the base
      // class and the TagReader receive.
      TagFile tag = new TagFile(tagFile);
      base.ReadAssociatedTagFile(tag);

      TagReader objTagReader = new TagReader(tag);
      objTagReader.ReadAssociatedTagData(Devices, true, this.DocMgr, this);
    }

    public override void AssociateTagFile(TagFile tagFile)
    {
      base.AssociateTagFile(tagFile);
    }

    /// <summary>
    /// Only updates ActiveDevProp and the two counters from an allocation string; it neither sets
    /// ActiveDevice nor fills the tables. If the active document has no property for the string,
    /// nothing changes. Example: "D100" on a word device gives counter 100 and bit state -2, while
    /// "D100.05" gives counter 100 and bit state 5.
    /// </summary>
    public override void SetActiveDevice(string AllocationNo)
    {
      string strDevice = string.Empty;
      IDeviceProperty objDevProp = this.DocMgr.GetDeviceProperty(DocMgr.ActiveDocument, AllocationNo);
      if (objDevProp != null)
      {
        ActiveDevProp = objDevProp;
        string bitCounter = string.Empty;
        //source is 123456
        if (!AllocationNo.Contains("."))
        {
          //take out symbol form the string so that we get only data
          strDevice = AllocationNo.Substring(AllocationNo.IndexOf(this.devProp.Symbol) + this.devProp.Symbol.Length);
          if (ActiveDevProp.IsBit)
            ActiveDeviceBitCounter = -1;
          else
            ActiveDeviceBitCounter = -2;
        }
        else //source is 123456.01
        {
          // The symbol's offset is measured in the whole string but applied to the part before the
          // dot, which works because the symbol precedes the dot.
          strDevice = AllocationNo.Split(new char[] { '.' }).GetValue(0).ToString().Substring(AllocationNo.IndexOf(devProp.Symbol) + devProp.Symbol.Length);
          bitCounter = (AllocationNo.Split(new char[] { '.' }).Length > 1 ? AllocationNo.Split(new char[] { '.' }).GetValue(1).ToString() : string.Empty);
          if (AllocationNo.Split(new char[] { '.' }).Length > 1)
            ActiveDeviceBitCounter = int.Parse(bitCounter);
          else
            ActiveDeviceBitCounter = 0;
        }
        ActiveDeviceCounter = GetDeviceCounter(strDevice);
      }
    }

    public override void SetActiveDevice(Device dev)
    {
      // ActiveDevProp is cleared first, so a device type missing from DeviceProperties leaves no
      // stale property from an earlier device.
      IDeviceProperty objDevProp = null;
      ActiveDevProp = objDevProp;
      string strDevice = string.Empty;
      string bitCounter = string.Empty;
      // Unallocated or out-of-range tags have no parseable address, so their own cross references
      // are shown directly without building an address.
      if (dev.DeviceType == ResourceManager.Instance.GetString("UNALLOCATED_TAG_NAME")
               || dev.DeviceType == ResourceManager.Instance.GetString("INVALID_OUT_OF_OPERAND_RANGE"))
      {
        ActiveDevice = dev;
        AddCrossReference(dev);
        return;
      }
      if (DeviceProperties.TryGetValue(dev.DeviceType, out objDevProp))
      {
        ActiveDevProp = objDevProp;
        //Check the allocartion no for UnAocated tag type
        if (!string.IsNullOrEmpty(dev.AllocationNo))
        {

          //source is 123456
          if (!dev.AllocationNo.Contains("."))
          {
            //take out symbol form the string so that we get only data
            strDevice = dev.AllocationNo.Substring(dev.AllocationNo.IndexOf(objDevProp.Symbol) + objDevProp.Symbol.Length);
            if (ActiveDevProp.IsBit)
              ActiveDeviceBitCounter = -1;
            else
              ActiveDeviceBitCounter = -2;
          }
          else //source is 123456.01
          {
            strDevice = dev.AllocationNo.Split(new char[] { '.' }).GetValue(0).ToString().Substring(dev.AllocationNo.IndexOf(objDevProp.Symbol) + objDevProp.Symbol.Length);
            bitCounter = (dev.AllocationNo.Split(new char[] { '.' }).Length > 1 ? dev.AllocationNo.Split(new char[] { '.' }).GetValue(1).ToString().Substring(0) : string.Empty);
            if (dev.AllocationNo.Split(new char[] { '.' }).Length > 1)
              ActiveDeviceBitCounter = int.Parse(bitCounter);
            else
              ActiveDeviceBitCounter = 0;
          }
          ActiveDeviceCounter = GetDeviceCounter(strDevice.Trim());
          this.ActiveDevice = dev;
          // AdjustOperand with Current rebuilds the canonical address from the parsed counters and
          // returns the stored device for it, or a new Device with no cross references when the
          // address is not in Devices.
          ActiveDevice = AdjustOperand(StepOperand.Current);
          AddCrossReference(ActiveDevice);
        }
      }
    }

    /// <summary>
    /// Parses the numeric part and also stores it into ActiveDeviceCounter. For radix 16, leading
    /// zeros are trimmed and the text is read as hex, so "00FF" gives 255 and "000" becomes "0"
    /// then 0. Any other radix is read as plain decimal, and non-numeric text throws
    /// FormatException.
    /// </summary>
    private uint GetDeviceCounter(string device)
    {
      if (ActiveDevProp.GetGradual().ToString() == "16")
      {
        device = device.TrimStart(new char[] { '0' });
        if (device == "")
        {
          device = "0";
        }
        ActiveDeviceCounter = UInt32.Parse(device, System.Globalization.NumberStyles.AllowHexSpecifier);
      }
      else
      {
        ActiveDeviceCounter = UInt32.Parse(device);
      }
      return ActiveDeviceCounter;
    }
    /// <summary>
    /// Writes the value as hex digits and reads those digits back as decimal, so 16 becomes "10"
    /// and then 10; a value whose hex form contains letters, such as 26 ("1A"), makes the parse
    /// throw.
    /// </summary>
    public uint ConvertHexCounter(uint b_Data)
    {
      return uint.Parse(string.Format("{0:X}", int.Parse(b_Data.ToString())));
    }

    public override void AddCrossRef(Device Addeddevice)
    {
      base.AddCrossRef(Addeddevice);
      // The base registers the new reference first; the tables are then extended with this
      // device's references without being cleared first.
      AddCrossReference(Addeddevice);
    }

    public override void UpdateCrossRef(Device Addeddevice, TCE.ICore.Data.CrossReference oldCrossRef)
    {
      base.UpdateCrossRef(Addeddevice, oldCrossRef);
      // The tables are not repopulated here, because UpdateDevice only defers to the base class.
      UpdateDevice(Addeddevice);
    }

    public override void RemoveCrossRef(Device Addeddevice, TCE.ICore.Data.CrossReference oldCrossRef)
    {
      base.RemoveCrossRef(Addeddevice, oldCrossRef);
      UpdateDevice(Addeddevice);
    }

    /// <summary>
    /// Column order matters, because the row writers fill by position. Screen columns are type,
    /// number, object number, part name and setting name. Headings come from localized resource
    /// strings, so column names vary with language.
    /// </summary>
    private void CreateCRefTableSchema()
    {
      WNVCRefTable.Columns.Add(ResourceManager.Instance.GetString("SCREEN_TYPE_0"), typeof(string));
      WNVCRefTable.Columns.Add(ResourceManager.Instance.GetString("SCREEN_NO_0"), typeof(string));
      WNVCRefTable.Columns.Add(ResourceManager.Instance.GetString("OBJECT_NO_0"), typeof(string));
      WNVCRefTable.Columns.Add(ResourceManager.Instance.GetString("PART_NAME_0"), typeof(string));
      WNVCRefTable.Columns.Add(ResourceManager.Instance.GetString("SETTING_NAME_0"), typeof(string));
      LDRCRefTable.Columns.Add(ResourceManager.Instance.GetString("PROGRAM_ID"), typeof(string));
      LDRCRefTable.Columns.Add(ResourceManager.Instance.GetString("PROGRAM_NAME"), typeof(string));
      LDRCRefTable.Columns.Add(ResourceManager.Instance.GetString("RUNG_0"), typeof(string));
      LDRCRefTable.Columns.Add(ResourceManager.Instance.GetString("LINE_0"), typeof(string));
      LDRCRefTable.Columns.Add(ResourceManager.Instance.GetString("SYMBOL_0"), typeof(string));
      LDRCRefTable.Columns.Add(ResourceManager.Instance.GetString("OPERAND_0"), typeof(string));
      LDRCRefTable.Columns.Add(ResourceManager.Instance.GetString("DATA_TYPE_0"), typeof(string));
      LDRCRefTable.Columns.Add(ResourceManager.Instance.GetString("REPEAT_0"), typeof(string));
      LDRCRefTable.Columns.Add(ResourceManager.Instance.GetString("COMMENTED_0"), typeof(string));
      LDRCRefTable.Columns.Add(LDRCROSSSECTION.POINT, typeof(string));
      LDRCRefTable.Columns.Add(ResourceManager.Instance.GetString("FBD_PROGRAM_NAME"), typeof(string));
      LDRCRefTable.Columns.Add(ResourceManager.Instance.GetString("BLOCKTYPE_0"), typeof(string));
      LDRCRefTable.Columns.Add(ResourceManager.Instance.GetString("FBD_DEVICE_ADDRESS_0"), typeof(string));
      LDRCRefTable.Columns.Add(ResourceManager.Instance.GetString("PARAMETER_0"), typeof(string));
      LDRCRefTable.Columns.Add(ResourceManager.Instance.GetString("FBD_DATA_TYPE_0"), typeof(string));
    }

    /// <summary>
    /// Steps the counters one address up or down. For bit devices the sequence runs through no
    /// suffix, then .00 to .15, then the next word. Example increment: D10 → D10.00 → … → D10.15,
    /// then Grad.Inc moves to D11 with the bit state reset to -1, but only if Inc actually changed
    /// the counter. Decrement from the no-suffix state moves to the previous word's .15. From .01
    /// to .15 it steps down one bit, and from .00 it drops the suffix. Non-bit devices always step
    /// the word counter.
    /// </summary>
    private void AdjustDeviceCounter(bool bIncrement)
    {
      if (this.ActiveDevProp == null)
      {
        return;
      }
      Data.Gradual.Grad objGrad = Gradual.GradualFactory.GetGradual(this.ActiveDevProp);
      if (bIncrement)
      {
        if (this.ActiveDevProp.IsBit && this.devBitCounter == -1)
        {
          this.devBitCounter = 0;
        }
        else if (this.ActiveDevProp.IsBit && this.devBitCounter != -1)
        {
          if (this.devBitCounter < 15 & this.devBitCounter >= 0)
          {
            this.devBitCounter += 1;
          }
          else
          {
            UInt32 b_PreData = this.devCounter;
            objGrad.Inc(ref this.devCounter, this.ActiveDevProp);
            if (b_PreData != this.devCounter)
            {
              this.devBitCounter = -1;
            }
          }
        }
        else
        {
          objGrad.Inc(ref this.devCounter, this.ActiveDevProp);
        }
      }
      else
      {
        if (this.ActiveDevProp.IsBit && this.devBitCounter == -1)
        {
          UInt32 b_PreData = this.devCounter;
          objGrad.Dec(ref this.devCounter, this.ActiveDevProp);
          if (b_PreData != this.devCounter)
          {
            this.devBitCounter = 15;
          }
        }
        else
        {
          if (this.ActiveDevProp.IsBit && this.devBitCounter != -1)
          {
            if (this.devBitCounter > 0 && this.devBitCounter <= 15)
            {
              this.devBitCounter -= 1;
            }
            else
            {
              this.devBitCounter = -1;
            }
          }
          else
          {
            objGrad.Dec(ref this.devCounter, this.ActiveDevProp);
          }
        }
      }
    }

    //This method is to determine whether the device is to be increment or decrement
    public override Device AdjustOperand(StepOperand Adjust)
    {
      // Returns null without a device property, so callers must set one through SetActiveDevice
      // first.
      if (this.ActiveDevProp == null)
      {
        return null;
      }
      string strDevice = string.Empty;
      try
      {
        if (Adjust != StepOperand.Current)
        {
          AdjustDeviceCounter(Adjust == StepOperand.Increment);
        }

        // Word devices in the -2 state and bit devices in the -1 state get no suffix; every other
        // bit state appends ".NN". For the two named cases the counter is zero-padded to Digit, so
        // symbol "X", counter 5 and Digit 3 give "X005". Other radices use FormatDeviceAddress,
        // which adds the separator and hex digits.
        switch (ActiveDevProp.Gradual)
        {
          case "TalviNiaDecimal":
          case "TalviNiaOctet":
            if ((!ActiveDevProp.IsBit && ActiveDeviceBitCounter == -2) || (ActiveDevProp.IsBit && ActiveDeviceBitCounter == -1))
            {
              strDevice = string.Format("{0}{1:D" + this.ActiveDevProp.Digit.ToString() + "}", ActiveDevProp.Symbol, ActiveDeviceCounter);
            }
            else
            {
              strDevice = string.Format("{0}{1:D" + this.ActiveDevProp.Digit.ToString() + "}", ActiveDevProp.Symbol, ActiveDeviceCounter) + string.Format(".{0:D2}", ActiveDeviceBitCounter);
            }
            break;
          case "i8":
            if ((!ActiveDevProp.IsBit && ActiveDeviceBitCounter == -2) || (ActiveDevProp.IsBit && ActiveDeviceBitCounter == -1))
            {
              strDevice = FormatDeviceAddress(ActiveDevProp, ActiveDeviceCounter, (int)this.ActiveDevProp.Digit);
            }
            else
            {
              strDevice = FormatDeviceAddress(ActiveDevProp, ActiveDeviceCounter, (int)this.ActiveDevProp.Digit) + string.Format(".{0:D2}", ActiveDeviceBitCounter);
            }
            break;
          default:
            if ((!ActiveDevProp.IsBit && ActiveDeviceBitCounter == -2) || (ActiveDevProp.IsBit && ActiveDeviceBitCounter == -1))
            {
              strDevice = FormatDeviceAddress(ActiveDevProp, ActiveDeviceCounter, (int)this.ActiveDevProp.Digit);
            }
            else
            {
              strDevice = FormatDeviceAddress(ActiveDevProp, ActiveDeviceCounter, (int)this.ActiveDevProp.Digit) + string.Format(".{0:D2}", ActiveDeviceBitCounter);
            }
            break;
        }
        IDevice objDevice = null;
        // Devices keys are compared with spaces stripped. A miss builds a fresh Device tied to the
        // active document's program and tag files, but that device is not added to Devices.
        if (!Devices.TryGetValue(strDevice.Replace(" ", ""), out objDevice))
        {
          objDevice = new Device(strDevice);
          objDevice.Key = strDevice;
          objDevice.ProgramFileName = this.DocMgr.ActiveDocument.PrgFile.Name;
          objDevice.TagFileName = this.DocMgr.ActiveDocument.PrgFile.TagFileName;
          objDevice.DevProp = this.ActiveDevProp;
        }
        return ((TCE.ICore.Data.Device)objDevice);
      }
      catch (Exception ex)
      {
        // Any failure while stepping or formatting ends up as a null return after the message is
        // printed.
        Debug.Print(ex.Message);
      }
      return null;
    }

    /// <summary>
    /// The radix comes from ActiveDevProp, not from the DevProp argument. The number is left-padded
    /// with zeros to the digit count. Example: index 12 with digit 4 gives "12", so two spaces
    /// become "00" and the result is Symbol + Seprator + "0012". Index 255 with radix 16 gives
    /// "FF". When the number is already as long as digit or longer, no padding is added.
    /// </summary>
    private string FormatDeviceAddress(IDeviceProperty DevProp, UInt32 index, int digit)
    {
      string strIndex = string.Empty;
      if (ActiveDevProp.GetGradual().ToString() == "16")
      {
        strIndex = string.Format("{0:X}", index);
      }
      else
      {
        strIndex = index.ToString();
      }
      digit = Math.Max(0, digit - strIndex.Length);
      return (DevProp.Symbol + DevProp.Seprator + string.Format("{0," + digit.ToString() + "}", "").Replace(" ", "0") + strIndex);
    }

    public override void UpdateTable(IDevice device)
    {
    }

    /// <summary>
    /// Both tables are emptied before the lookup, so a device key not found in Devices, after
    /// spaces are stripped, leaves the display empty.
    /// </summary>
    public override void DisplayCRWInformation(IDevice device)
    {
      IDevice refDevice = null;
      ldrcrefTable.Clear();
      wnvcrefTable.Clear();
      //get value from Devices with above key
      if (Devices.TryGetValue(device.Key.Replace(" ", ""), out refDevice))
      {
        try
        {
          AddCrossReference(refDevice);
        }
        catch
        {
        }
      }
    }
    #endregion
  }
}
