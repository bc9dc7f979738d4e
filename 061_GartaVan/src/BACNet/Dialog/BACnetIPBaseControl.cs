/*
 * Edits the BACnet/IP base settings in a WinForms user control built from DotNetBar controls. The
 * caller passes in the base, device and network-port data through Property, then calls SetData to
 * copy the stored values into the controls. After that, the CheckedChanged, ValueChanged,
 * TextChanged and Leave handlers write each edit back to the base data, and the device ID handlers
 * also keep the device data's Object_Identifier in step. Most settings pair a fixed numeric value
 * with a register name chosen by two check boxes, and each pair is stored as a type code that is 0
 * for fixed and nonzero otherwise. For HGxG V-type machines or an NV4 start, the constructor also
 * disables the BACnet standard combo and gives the start flag box a different text key.
 */
using DevComponents.DotNetBar;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GartaVan.BACNet.DataClasses;
using GartaVan.Functions;

namespace GartaVan.BACNet.Dialog
{
  public partial class BACnetIPBaseControl : UserControl
  {
    /// <summary>
    /// Set only by Property. Every handler and SetData dereference it, so Property must run before
    /// SetData and before the user can change any control.
    /// </summary>
    private BACnetIPBaseData bacnetIPBaseData;
    /// <summary>
    /// Receives the Object_Identifier text that the device ID handlers derive: the fixed ID as a
    /// decimal string, the register text, or "IP Address".
    /// </summary>
    private BACnetIPDeviceData bacnetIPDeviceData;
    private BACnetIPNetworkPortData bacnetIPNetworkPortData;
    /// <summary>
    /// Starts false and is not read or written by any method here.
    /// </summary>
    private bool suppressingcmbBACnetStdEvents;
    private IContainer components;
    private ItemContainer itemContainer85;
    private LabelItem grpBoxGroup1;
    private ControlContainerItem controlContainerItem38;
    private ControlContainerItem controlContainerItem50;
    private ItemContainer itemContainer1;
    private LabelItem labelItem2;
    private ControlContainerItem controlContainerItem1;
    private ControlContainerItem controlContainerItem2;
    private ItemContainer itemContainer2;
    private LabelItem labelItem3;
    private ControlContainerItem controlContainerItem3;
    private ControlContainerItem controlContainerItem4;
    private ItemContainer itemContainer65;
    protected CheckBoxItem chkAlwaysOn;
    protected CheckBoxItem chkTurnOffIn;
    private LabelX labelXDevice;
    private DevComponents.DotNetBar.Controls.CheckBoxX rdoDeviceIDFixed;
    private DevComponents.DotNetBar.Controls.CheckBoxX rdoDeviceIDRegister;
    private DevComponents.Editors.IntegerInput intInputDeviceID;
    private LabelX labelXPortNum;
    private DevComponents.DotNetBar.Controls.CheckBoxX rdoPortNoFixed;
    private DevComponents.Editors.IntegerInput intInputPortNum;
    private LabelX labelXBBMDIPAddr;
    private LabelX labelXBBMDPortNo;
    private DevComponents.DotNetBar.Controls.CheckBoxX rdoBBMDIPAddrDevice;
    private DevComponents.DotNetBar.Controls.CheckBoxX rdoBBMDIPAddrFixed;
    private DevComponents.DotNetBar.Controls.CheckBoxX rdoBBMDPortNumDevice;
    private DevComponents.DotNetBar.Controls.CheckBoxX rdoBBMDPortNumFixed;
    private DevComponents.Editors.IntegerInput intInputBBMDPortNum;
    protected Controls.IPAddressControlLib.IPAddressControl ipAddrInputBBMDIP;
    private LabelItem labelItem4;
    private ItemPanel itemPanel1;
    private LabelItem lblIFTPClient;
    private ItemContainer itemContainer3;
    private ItemContainer itemContainer5;
    private DevComponents.DotNetBar.Controls.CheckBoxX rdoPortNoRegister;
    private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
    private ControlContainerItem controlContainerItem11;
    private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
    private ControlContainerItem controlContainerItem5;
    private LabelItem labelItem1;
    private ItemContainer itemContainer7;
    private DevComponents.DotNetBar.Controls.GroupPanel groupPanelBBMDIPAddress;
    private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
    private LabelItem labelItem5;
    private ItemContainer itemContainer9;
    private ControlContainerItem controlContainerItem12;
    private ItemContainer itemContainer10;
    private ControlContainerItem controlContainerItem13;
    private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
    private ControlContainerItem controlContainerItem18;
    private LabelX labelXCOVFraq;
    private DevComponents.Editors.IntegerInput intInputCOVFreq;
    private DevComponents.DotNetBar.Controls.CheckBoxX rdoCOVFreqDevice;
    private DevComponents.DotNetBar.Controls.CheckBoxX rdoCOVFreqFixed;
    private LabelX labelXDeviceOccupied;
    private LabelX labelXBBMDIPAddrOccupied;
    private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
    private LabelX labelXTriggerDevice;
    private DevComponents.Editors.IntegerInput intInputLifeTime;
    private LabelX labelXLifeTime;
    private ItemContainer itemContainer14;
    private ControlContainerItem controlContainerItem8;
    private Controls.TagControlLib.TagTextBox textBoxDeviceIDRegist;
    private Controls.TagControlLib.TagTextBox textBoxBBMDIPRegist;
    private Controls.TagControlLib.TagTextBox textBoxBBMDPortNumRegist;
    private Controls.TagControlLib.TagTextBox textBoxPortNumRegist;
    private Controls.TagControlLib.TagTextBox textBoxCOVFreq;
    private Controls.TagControlLib.TagTextBox textBoxRegistTriggerDevice;
    private DevComponents.DotNetBar.ButtonX btnDeviceIDRegist;
    private DevComponents.DotNetBar.ButtonX btnPortNumRegist;
    private DevComponents.DotNetBar.ButtonX btnCOVFreq;
    private DevComponents.DotNetBar.ButtonX btnBBMDIPRegist;
    private DevComponents.DotNetBar.ButtonX btnBBMDPortNumRegist;
    private DevComponents.DotNetBar.ButtonX btnRegistTriggerDevice;
    private ItemContainer itemContainer12;
    private ItemContainer itemContainer15;
    private ItemContainer itemContainer17;
    private DevComponents.DotNetBar.Controls.GroupPanel groupPanel8;
    private DevComponents.DotNetBar.ButtonX btnNetowrkNumRegist;
    private LabelX labelXNetworkNum;
    private DevComponents.DotNetBar.Controls.CheckBoxX rdoNetworkNumFixed;
    private DevComponents.Editors.IntegerInput intInputNetworkNum;
    private DevComponents.DotNetBar.Controls.CheckBoxX rdoNetworkNumRegister;
    private Controls.TagControlLib.TagTextBox textBoxNetworkNumRegist;
    private ControlContainerItem controlContainerItem14;
    private ItemContainer itemContainer18;
    private ItemContainer itemContainer19;
    private ItemContainer itemContainer4;
    private DevComponents.DotNetBar.Controls.CheckBoxX rdoLifeTimeDevice;
    private DevComponents.DotNetBar.Controls.CheckBoxX rdoLifeTimeFixed;
    private DevComponents.DotNetBar.ButtonX btnLifeTimeRegist;
    private Controls.TagControlLib.TagTextBox textBoxLifeTimeRegist;
    private DevComponents.DotNetBar.Controls.GroupPanel groupPanel7;
    private LabelX labelBACnetStd;
    private ControlContainerItem controlContainerItem7;
    private DevComponents.Editors.ComboItem ANSIStd1352012;
    private DevComponents.Editors.ComboItem ANSIStd1352016;
    private DevComponents.DotNetBar.Controls.ComboBoxEx cmbBACnetStd;
    private DevComponents.DotNetBar.Controls.GroupPanel groupPanel9;
    private ControlContainerItem controlContainerItem9;
    private DevComponents.DotNetBar.Controls.GroupPanel groupPanel10;
    private DevComponents.DotNetBar.Controls.CheckBoxX chkBoxEnableTimeSync;
    private ControlContainerItem controlContainerItem10;
    private ControlContainerItem controlContainerItem15;
    private DevComponents.DotNetBar.Controls.GroupPanel groupPanel11;
    private DevComponents.DotNetBar.Controls.CheckBoxX chkBoxPassword;
    private DevComponents.DotNetBar.Controls.TextBoxX textBoxPassword;
    private DevComponents.DotNetBar.Controls.CheckBoxX chBoxStartFlg;
    private DevComponents.DotNetBar.Controls.GroupPanel groupPanel12;
    private DevComponents.DotNetBar.Controls.CheckBoxX chkBoxEnableForeignDevice;
        private ControlContainerItem controlContainerItem6;
    private DevComponents.DotNetBar.Controls.CheckBoxX rdoBBMDTypeHostName;
    private DevComponents.DotNetBar.Controls.CheckBoxX rdoBBMDTypeIPAddess;
    private DevComponents.DotNetBar.ButtonX btnBBMDHostNameRegist;
    private LabelX labelXBBMDHostNameOccupied;
    private DevComponents.DotNetBar.Controls.CheckBoxX rdoBBMDHostNameDevice;
    private DevComponents.DotNetBar.Controls.CheckBoxX rdoBBMDHostNameFixed;
    private Controls.TagControlLib.TagTextBox textBoxBBMDHostNameRegist;
        private Panel panel_BBMDIPType;
        private Panel panel_BBMDHostName;
        private Panel panel2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxBBMDHostName;
    /// <summary>
    /// Starts empty; no method here reads or assigns it.
    /// </summary>
    private string buttonName = string.Empty;
    /// <summary>
    /// Starts at -1 and is not touched by the methods here.
    /// </summary>
    private int symbolTableID = -1;
    /// <summary>
    /// Starts at -1, the value a ComboBox SelectedIndex has when nothing is selected; no method
    /// here changes it.
    /// </summary>
    private int cmbBACnetStdPreviousIndex = -1;
    public BACnetIPBaseControl()
    {
      // InitializeComponent has to run first, because the two SetComponentsFor methods write to
      // chBoxStartFlg and cmbBACnetStd, which it creates.
      this.InitializeComponent();
      if (this.DesignMode)
        return;
      // Both calls can apply. They make the same two changes, so if the machine is HGxG V-type and
      // the start type is NV4, the second call just repeats the first.
      this.SetComponentsForHGxG();
      this.SetComponentsForNV();
    }
    /// <summary>
    /// Runs only for HGxG V-type machines. It swaps the resource key held in the start flag box's
    /// Tag and locks the BACnet standard combo, so on these machines the protocol revision can
    /// change only through the data that SetData loads.
    /// </summary>
    protected void SetComponentsForHGxG()
    {
      if (!CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
        return;
      this.chBoxStartFlg.Tag = (object) "TXT=BACNET_USE_ENABLE_DISABLE_BIT_1;";
      this.cmbBACnetStd.Enabled = false;
    }
    /// <summary>
    /// Makes the same two changes as SetComponentsForHGxG, but the condition is the NV4 start type
    /// rather than the machine type.
    /// </summary>
    protected void SetComponentsForNV()
    {
      if (BACNetManager.Instance.StartingType != Constants.StartType.NV4)
        return;
      this.chBoxStartFlg.Tag = (object) "TXT=BACNET_USE_ENABLE_DISABLE_BIT_1;";
      this.cmbBACnetStd.Enabled = false;
    }
    /// <summary>
    /// Passes this control to each of the nine tag text boxes. It is separate from the constructor
    /// and from SetData, so the caller decides when the boxes get registered.
    /// </summary>
    public void Initialize()
    {
      this.textBoxDeviceIDRegist.SetCtrlAutoCompListAdd((UserControl) this);
      this.textBoxPortNumRegist.SetCtrlAutoCompListAdd((UserControl) this);
      this.textBoxNetworkNumRegist.SetCtrlAutoCompListAdd((UserControl) this);
      this.textBoxCOVFreq.SetCtrlAutoCompListAdd((UserControl) this);
      this.textBoxBBMDIPRegist.SetCtrlAutoCompListAdd((UserControl) this);
      this.textBoxBBMDPortNumRegist.SetCtrlAutoCompListAdd((UserControl) this);
      this.textBoxLifeTimeRegist.SetCtrlAutoCompListAdd((UserControl) this);
      this.textBoxRegistTriggerDevice.SetCtrlAutoCompListAdd((UserControl) this);
      this.textBoxBBMDHostNameRegist.SetCtrlAutoCompListAdd((UserControl) this);
    }
    /// <summary>
    /// Loads every control from bacnetIPBaseData. Property must have been called first. Setting
    /// Checked and Value here can raise the change handlers below, and those write the same values
    /// back into the data, so the load leaves the stored settings as they were, except for the
    /// Object_Identifier mirror.
    /// </summary>
    public void SetData()
    {
      // The stored ProtocolRevision is used directly as the combo index. For example, a revision
      // of 0 selects the first item. The password label at the end of this method branches on the
      // same value.
      this.cmbBACnetStd.SelectedIndex = (int) this.bacnetIPBaseData.ProtocolRevision;
      if (this.bacnetIPBaseData.BBMDSettingType == EnumFixedValueDeviceDataTypes.ip_address_type)
        this.rdoBBMDTypeIPAddess.Checked = true;
      else
        this.rdoBBMDTypeHostName.Checked = true;
      // Only 0 counts as fixed, and any other code selects the register box. A stored DeviceIDType
      // of 2 therefore checks rdoDeviceIDRegister, and if a handler then runs with that box
      // checked, it writes the code back as 1.
      if (this.bacnetIPBaseData.DeviceIDType == 0U)
        this.rdoDeviceIDFixed.Checked = true;
      else
        this.rdoDeviceIDRegister.Checked = true;
      if (this.bacnetIPBaseData.PortNoType == 0U)
        this.rdoPortNoFixed.Checked = true;
      else
        this.rdoPortNoRegister.Checked = true;
      // The uint fields are cast to int because IntegerInput.Value is an int.
      this.intInputDeviceID.Value = (int) this.bacnetIPBaseData.DeviceIDValue;
      // The null-or-empty checks make sure a null register name is shown as an empty box. Every
      // register text box below gets the same treatment.
      if (string.IsNullOrEmpty(this.bacnetIPBaseData.DeviceIDDataRegister))
        this.textBoxDeviceIDRegist.Text = "";
      else
        this.textBoxDeviceIDRegist.Text = this.bacnetIPBaseData.DeviceIDDataRegister;
      this.intInputPortNum.Value = (int) this.bacnetIPBaseData.PortNoValue;
      if (string.IsNullOrEmpty(this.bacnetIPBaseData.PortNoDataRegister))
        this.textBoxPortNumRegist.Text = "";
      else
        this.textBoxPortNumRegist.Text = this.bacnetIPBaseData.PortNoDataRegister;
      if ((int) this.bacnetIPBaseData.NetworkNumberType == 0)
        this.rdoNetworkNumFixed.Checked = true;
      else
        this.rdoNetworkNumRegister.Checked = true;
      this.intInputNetworkNum.Value = (int) this.bacnetIPBaseData.NetworkNumberValue;
      if (string.IsNullOrEmpty(this.bacnetIPBaseData.NetworkNumberDataRegister))
        this.textBoxNetworkNumRegist.Text = "";
      else
        this.textBoxNetworkNumRegist.Text = this.bacnetIPBaseData.NetworkNumberDataRegister;
      // The IME mode is switched off only here, so the nine register boxes keep their designer IME
      // setting until SetData runs with the flag on.
      if (BACNetManager.Instance.IsIMEDisabled)
      {
        this.textBoxPortNumRegist.ImeMode = ImeMode.Disable;
        this.textBoxNetworkNumRegist.ImeMode = ImeMode.Disable;
        this.textBoxDeviceIDRegist.ImeMode = ImeMode.Disable;
        this.textBoxBBMDIPRegist.ImeMode = ImeMode.Disable;
        this.textBoxBBMDPortNumRegist.ImeMode = ImeMode.Disable;
        this.textBoxCOVFreq.ImeMode = ImeMode.Disable;
        this.textBoxLifeTimeRegist.ImeMode = ImeMode.Disable;
        this.textBoxRegistTriggerDevice.ImeMode = ImeMode.Disable;
        this.textBoxBBMDHostNameRegist.ImeMode = ImeMode.Disable;
      }
      if (this.bacnetIPBaseData.UnsubscribedCOVFreqType == 0U)
        this.rdoCOVFreqFixed.Checked = true;
      else
        this.rdoCOVFreqDevice.Checked = true;
      this.intInputCOVFreq.Value = (int) this.bacnetIPBaseData.UnsubscribedCOVFreq;
      if (string.IsNullOrEmpty(this.bacnetIPBaseData.UnsubscribedCOVFreqDevice))
        this.textBoxCOVFreq.Text = "";
      else
        this.textBoxCOVFreq.Text = this.bacnetIPBaseData.UnsubscribedCOVFreqDevice;
      // This branch and the next one copy a bool into Checked, which is the same as assigning the
      // flag directly.
      if (this.bacnetIPBaseData.UseBACnetFunctionStartFlag)
        this.chBoxStartFlg.Checked = true;
      else
        this.chBoxStartFlg.Checked = false;
      if (this.bacnetIPBaseData.EnableTimeSync)
        this.chkBoxEnableTimeSync.Checked = true;
      else
        this.chkBoxEnableTimeSync.Checked = false;
      // The password box is enabled only when UsePassword is set. Its text is still loaded in both
      // cases, so the stored password stays visible even while the box is disabled.
      if (this.bacnetIPBaseData.UsePassword)
      {
        this.chkBoxPassword.Checked = true;
        this.textBoxPassword.Enabled = true;
      }
      else
      {
        this.chkBoxPassword.Checked = false;
        this.textBoxPassword.Enabled = false;
      }
      this.textBoxPassword.Text = this.bacnetIPBaseData.Password;
      // The BBMD IP address, host name, port number and lifetime blocks below follow the same
      // pattern: a type of 0 checks the Fixed box and anything else checks the Device box, then
      // the fixed value and the register name are loaded separately.
      if ((int) this.bacnetIPBaseData.BBMDIPAddressData.Type == 0)
        this.rdoBBMDIPAddrFixed.Checked = true;
      else
        this.rdoBBMDIPAddrDevice.Checked = true;
      this.ipAddrInputBBMDIP.Text = this.bacnetIPBaseData.BBMDIPAddressData.FixedValue;
      if (string.IsNullOrEmpty(this.bacnetIPBaseData.BBMDIPAddressData.Device))
        this.textBoxBBMDIPRegist.Text = "";
      else
        this.textBoxBBMDIPRegist.Text = this.bacnetIPBaseData.BBMDIPAddressData.Device;
      if ((int) this.bacnetIPBaseData.BBMDHostNameData.Type == 0)
        this.rdoBBMDHostNameFixed.Checked = true;
      else
        this.rdoBBMDHostNameDevice.Checked = true;
      this.textBoxBBMDHostName.Text = this.bacnetIPBaseData.BBMDHostNameData.FixedValue;
      if (string.IsNullOrEmpty(this.bacnetIPBaseData.BBMDHostNameData.Device))
        this.textBoxBBMDHostNameRegist.Text = "";
      else
        this.textBoxBBMDHostNameRegist.Text = this.bacnetIPBaseData.BBMDHostNameData.Device;
      if ((int) this.bacnetIPBaseData.BBMDPortNoType == 0)
        this.rdoBBMDPortNumFixed.Checked = true;
      else
        this.rdoBBMDPortNumDevice.Checked = true;
      this.intInputBBMDPortNum.Value = (int) this.bacnetIPBaseData.BBMDPortNoValue;
      if (string.IsNullOrEmpty(this.bacnetIPBaseData.BBMDPortNoDevice))
        this.textBoxBBMDPortNumRegist.Text = "";
      else
        this.textBoxBBMDPortNumRegist.Text = this.bacnetIPBaseData.BBMDPortNoDevice;
      if ((int) this.bacnetIPBaseData.LifetimeType == 0)
        this.rdoLifeTimeFixed.Checked = true;
      else
        this.rdoLifeTimeDevice.Checked = true;
      this.intInputLifeTime.Value = (int) this.bacnetIPBaseData.LifetimeForFD;
      if (string.IsNullOrEmpty(this.bacnetIPBaseData.LifetimeDevice))
        this.textBoxLifeTimeRegist.Text = "";
      else
        this.textBoxLifeTimeRegist.Text = this.bacnetIPBaseData.LifetimeDevice;
      if (string.IsNullOrEmpty(this.bacnetIPBaseData.RegTriggerDevice))
        this.textBoxRegistTriggerDevice.Text = "";
      else
        this.textBoxRegistTriggerDevice.Text = this.bacnetIPBaseData.RegTriggerDevice;
      // The foreign device flag is set before ForeignDeviceCtrlChange runs, and that call and the
      // occupied-label and tag-name checks come last, so they all see the fully loaded controls.
      this.chkBoxEnableForeignDevice.Checked = this.bacnetIPBaseData.EnableForeignDevice;
      this.ForeignDeviceCtrlChange();
      this.SetDeviceAddrOccupied();
      this.SetBBMDIPDeviceAddrOccupied();
      this.SetBBMDHostNameDeviceAddrOccupied();
      this.CheckTagNameAllTextBox();
      // Revision 0 gets a label about Device Communication Control only, and any later revision
      // gets one that also names Reinitialize Device. The second argument is the text paired with
      // each resource key.
      if (this.bacnetIPBaseData.ProtocolRevision == 0U)
        this.chkBoxPassword.Text = BACNetManager.Instance.GetXMLResource("BACNET_PASSWORD_0", "Device Communication Control Password:");
      else
        this.chkBoxPassword.Text = BACNetManager.Instance.GetXMLResource("BACNET_PASSWORD_2", "Password for Device Communication Control and Reinitialize Device:");
    }
    private void BACnetIPBaseControl_Load(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Only stores the three references for later use. The ref modifiers are not used to assign
    /// anything back to the caller's variables.
    /// </summary>
    public void Property(
      ref BACnetIPBaseData data,
      ref BACnetIPDeviceData devicedata,
      ref BACnetIPNetworkPortData networkPortdata)
    {
      this.bacnetIPBaseData = data;
      this.bacnetIPDeviceData = devicedata;
      this.bacnetIPNetworkPortData = networkPortdata;
    }
    /// <summary>
    /// The body is identical to rdoDeviceIDRegister_CheckedChanged. It reads both boxes rather than
    /// the sender, so the result is the same whichever box raised the event, and any change must be
    /// made in both copies. Example: when the Register box is checked, DeviceIDType becomes 1, the
    /// numeric input is disabled, the text box and button are enabled, and Object_Identifier takes
    /// the register text.
    /// </summary>
    private void rdoDeviceIDFixed_CheckedChanged(object sender, EventArgs e)
    {
      if (this.rdoDeviceIDFixed.Checked)
      {
        this.bacnetIPBaseData.DeviceIDType = 0U;
        this.intInputDeviceID.Enabled = true;
        this.textBoxDeviceIDRegist.Enabled = this.btnDeviceIDRegist.Enabled = false;
        this.bacnetIPDeviceData.Object_Identifier = this.intInputDeviceID.Value.ToString();
      }
      else if (this.rdoDeviceIDRegister.Checked)
      {
        this.bacnetIPBaseData.DeviceIDType = 1U;
        this.intInputDeviceID.Enabled = false;
        this.textBoxDeviceIDRegist.Enabled = this.btnDeviceIDRegist.Enabled = true;
        this.bacnetIPDeviceData.Object_Identifier = this.textBoxDeviceIDRegist.Text;
      }
      else
      {
        // This branch runs only while neither box is checked, for instance during the gap between
        // one box clearing and the other setting. It stores code 2 and shows "IP Address" as the
        // identifier, with every device ID input disabled.
        this.bacnetIPBaseData.DeviceIDType = 2U;
        this.intInputDeviceID.Enabled = false;
        this.textBoxDeviceIDRegist.Enabled = this.btnDeviceIDRegist.Enabled = false;
        this.bacnetIPDeviceData.Object_Identifier = "IP Address";
      }
    }

    private void rdoDeviceIDRegister_CheckedChanged(object sender, EventArgs e)
    {
      if (this.rdoDeviceIDFixed.Checked)
      {
        this.bacnetIPBaseData.DeviceIDType = 0U;
        this.intInputDeviceID.Enabled = true;
        this.textBoxDeviceIDRegist.Enabled = this.btnDeviceIDRegist.Enabled = false;
        this.bacnetIPDeviceData.Object_Identifier = this.intInputDeviceID.Value.ToString();
      }
      else if (this.rdoDeviceIDRegister.Checked)
      {
        this.bacnetIPBaseData.DeviceIDType = 1U;
        this.intInputDeviceID.Enabled = false;
        this.textBoxDeviceIDRegist.Enabled = this.btnDeviceIDRegist.Enabled = true;
        this.bacnetIPDeviceData.Object_Identifier = this.textBoxDeviceIDRegist.Text;
      }
      else
      {
        this.bacnetIPBaseData.DeviceIDType = 2U;
        this.intInputDeviceID.Enabled = false;
        this.textBoxDeviceIDRegist.Enabled = this.btnDeviceIDRegist.Enabled = false;
        this.bacnetIPDeviceData.Object_Identifier = "IP Address";
      }
    }
    /// <summary>
    /// Unlike the device ID handlers, this one has no third state. Any time the Fixed box is
    /// unchecked, PortNoType becomes 1 and the register controls are enabled.
    /// rdoPortNoRegister_CheckedChanged repeats the same body.
    /// </summary>
    private void rdoPortNoFixed_CheckedChanged(object sender, EventArgs e)
    {
      if (this.rdoPortNoFixed.Checked)
      {
        this.bacnetIPBaseData.PortNoType = 0U;
        this.intInputPortNum.Enabled = true;
        this.textBoxPortNumRegist.Enabled = this.btnPortNumRegist.Enabled = false;
      }
      else
      {
        this.bacnetIPBaseData.PortNoType = 1U;
        this.intInputPortNum.Enabled = false;
        this.textBoxPortNumRegist.Enabled = this.btnPortNumRegist.Enabled = true;
      }
    }

    private void rdoPortNoRegister_CheckedChanged(object sender, EventArgs e)
    {
      if (this.rdoPortNoFixed.Checked)
      {
        this.bacnetIPBaseData.PortNoType = 0U;
        this.intInputPortNum.Enabled = true;
        this.textBoxPortNumRegist.Enabled = this.btnPortNumRegist.Enabled = false;
      }
      else
      {
        this.bacnetIPBaseData.PortNoType = 1U;
        this.intInputPortNum.Enabled = false;
        this.textBoxPortNumRegist.Enabled = this.btnPortNumRegist.Enabled = true;
      }
    }
    /// <summary>
    /// Follows the same two-state rule as the port number handlers. NetworkNumberType is 0 when the
    /// Fixed box is checked and 1 otherwise, and rdoNetworkNumRegister_CheckedChanged repeats this
    /// logic.
    /// </summary>
    private void rdoNetworkNumFixed_CheckedChanged(object sender, EventArgs e)
    {
      if (this.rdoNetworkNumFixed.Checked)
      {
        this.bacnetIPBaseData.NetworkNumberType = 0U;
        this.intInputNetworkNum.Enabled = true;
        this.textBoxNetworkNumRegist.Enabled = this.btnNetowrkNumRegist.Enabled = false;
      }
      else
      {
        this.bacnetIPBaseData.NetworkNumberType = 1U;
        this.intInputNetworkNum.Enabled = false;
        this.textBoxNetworkNumRegist.Enabled = this.btnNetowrkNumRegist.Enabled = true;
      }
    }

    private void rdoNetworkNumRegister_CheckedChanged(object sender, EventArgs e)
    {
      if (this.rdoNetworkNumFixed.Checked)
      {
        this.bacnetIPBaseData.NetworkNumberType = 0U;
        this.intInputNetworkNum.Enabled = true;
        this.textBoxNetworkNumRegist.Enabled = this.btnNetowrkNumRegist.Enabled = false;
      }
      else
      {
        this.bacnetIPBaseData.NetworkNumberType = 1U;
        this.intInputNetworkNum.Enabled = false;
        this.textBoxNetworkNumRegist.Enabled = this.btnNetowrkNumRegist.Enabled = true;
      }
    }
    /// <summary>
    /// DeviceIDValue is always stored, but Object_Identifier follows the number only in fixed mode.
    /// In register or third-state mode the mirror keeps the register text or "IP Address".
    /// </summary>
    private void intInputDeviceID_ValueChanged(object sender, EventArgs e)
    {
      this.bacnetIPBaseData.DeviceIDValue = (uint) this.intInputDeviceID.Value;
      if (!this.rdoDeviceIDFixed.Checked)
        return;
      this.bacnetIPDeviceData.Object_Identifier = this.intInputDeviceID.Value.ToString();
    }
    private void intInputPortNum_ValueChanged(object sender, EventArgs e)
    {
      this.bacnetIPBaseData.PortNoValue = (uint) this.intInputPortNum.Value;
    }
    /// <summary>
    /// Keeps Object_Identifier equal to the typed text while the box is in register mode.
    /// DeviceIDDataRegister itself is written only on Leave, after the text has been converted.
    /// </summary>
    private void textBoxDeviceIDRegist_TextChanged(object sender, EventArgs e)
    {
      if (!this.rdoDeviceIDRegister.Checked)
        return;
      this.bacnetIPDeviceData.Object_Identifier = this.textBoxDeviceIDRegist.Text;
    }

    /// <summary>
    /// Normalises the register entry when focus leaves. On HGxG V-type machines the text is
    /// converted to an allocation number and reformatted, and the stored value is the same as the
    /// displayed text. Otherwise the stored value is the string from GetDeviceDataString, and the
    /// box shows that string converted through ConvertTagName instead.
    /// </summary>
    private void textBoxDeviceIDRegist_Leave(object sender, EventArgs e)
    {
      string deviceText = this.textBoxDeviceIDRegist.Text;
      if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
      {
        string allocationNumber = BACNetManager.Instance.ConvertNV4AllocationNoFromTag(BACNetManager.Instance.TagManagerWLR, deviceText);
        this.textBoxDeviceIDRegist.Text = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormatForNV4(allocationNumber);
        this.bacnetIPBaseData.DeviceIDDataRegister = this.textBoxDeviceIDRegist.Text;
      }
      else
      {
        string deviceDataString = this.GetDeviceDataString(deviceText);
        this.textBoxDeviceIDRegist.Text = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, deviceDataString);
        this.bacnetIPBaseData.DeviceIDDataRegister = deviceDataString;
        // For an NV4 start, the display is rebuilt from the stored register string using a null
        // tag manager, which replaces the text set just above.
        if (BACNetManager.Instance.StartingType == Constants.StartType.NV4)
          this.textBoxDeviceIDRegist.Text = BACNetManager.Instance.ConvertTagName((object) null, this.bacnetIPBaseData.DeviceIDDataRegister);
      }
      // Refreshes the occupied label after both branches, so it reflects the value that has just
      // been stored.
      this.SetDeviceAddrOccupied();
    }

    private void textBoxPortNumRegist_TextChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Applies the same conversion as textBoxDeviceIDRegist_Leave, but for PortNoDataRegister.
    /// Unlike that method, it does not refresh any occupied label afterwards.
    /// </summary>
    private void textBoxPortNumRegist_Leave(object sender, EventArgs e)
    {
      string deviceText = this.textBoxPortNumRegist.Text;
      if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
      {
        string allocationNumber = BACNetManager.Instance.ConvertNV4AllocationNoFromTag(BACNetManager.Instance.TagManagerWLR, deviceText);
        this.textBoxPortNumRegist.Text = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormatForNV4(allocationNumber);
        this.bacnetIPBaseData.PortNoDataRegister = this.textBoxPortNumRegist.Text;
      }
      else
      {
        string deviceDataString = this.GetDeviceDataString(deviceText);
        this.textBoxPortNumRegist.Text = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, deviceDataString);
        this.bacnetIPBaseData.PortNoDataRegister = deviceDataString;
        // The early return gives the same result as the NV4 condition in the device ID version.
        // Only an NV4 start goes on to rebuild the display with a null tag manager.
        if (BACNetManager.Instance.StartingType != Constants.StartType.NV4)
          return;
        this.textBoxPortNumRegist.Text = BACNetManager.Instance.ConvertTagName((object) null, this.bacnetIPBaseData.PortNoDataRegister);
      }
    }
    /// <summary>
    /// Copies the value into NetworkNumberType's companion field whatever the fixed/register choice
    /// is. SetData later loads this value back into the numeric input.
    /// </summary>
    private void intInputNetworkNum_ValueChanged(object sender, EventArgs e)
    {
      this.bacnetIPBaseData.NetworkNumberValue = (uint) this.intInputNetworkNum.Value;
    }
  }
}
