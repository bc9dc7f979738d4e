/*
 * Fills the baud-rate, data-bit, stop-bit, parity and serial-interface combo boxes of the project
 * settings dialog for one row of projectSettingCDC.CommunicationInterface.InterfaceBaseCDC. Each
 * Update method reads the row's CommunicationInterfaceType, clears its combo and adds the values
 * allowed for that interface type; the baud-rate and serial-interface lists also depend on the
 * selected protocol. It then asks the matching Get method for the row's current value and selects
 * it. The Get methods always read OI link values from the row's CDC object. For the three serial
 * ports they read the row's CDC only when projectSettingCDC.eActor is E_ACTOR_NONE and that port's
 * flag for the setting is false, and otherwise read objLocalInterfaceCOM1, COM2 or COM3.
 */
using System;
using System.Collections.Generic;
using WindOINV3.CDC;
using WindOINV3.Drawing;
using WindOINV3.DialogManager;
using WindOINV3.TriggerConditionManager;
using WindOINV3.Global;
using WindOINV3.DeviceCommunication;
using WindOINV3.Common.CommonInterface;
using WindOINV3.ConfigurationManager;
using System.Windows.Forms;
using TCE.ICore;
using WindOINV3.Common.MultiOIType;
namespace WindOINV3.DialogEventHandlers
{
    public partial class ProjectSettingDlgHandler:IDialogDestroy
    {
        #region Combo box items addition/updation
        /// <summary>
        /// Depending on the communication choice update the supported baud rates using Combobox
        /// </summary>
        /// <param name="iListSelectedRowIndex">Selected list row</param>
        /// <param name="eSelectedProtocol">Selected protocol</param>
        private void UpdateBaudRateCombo(int iListSelectedRowIndex, CDC.eSelectableProtocol eSelectedProtocol)
        {
            // Starts as INVALID so that a row index at or past the end of InterfaceBaseCDC falls
            // into the INVALID case below instead of indexing the list; only an index inside the
            // list replaces it with the row's real interface type.
            eCommunicationInterfaceType eCommInterfaceTypeEnum = eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID;
            if (iListSelectedRowIndex < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
            {
                eCommInterfaceTypeEnum = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[iListSelectedRowIndex].CommunicationInterfaceType;
            }

            // Cleared before the switch so that values left over from the previously selected row
            // or protocol never remain. Every path after this point, including the early return in
            // the default case, leaves only the rates added below.
            projectSettingDialog.cmbBaudRate.Items.Clear();
            switch (eCommInterfaceTypeEnum)
            {
                // An INVALID type adds nothing but still reaches the selection step. There
                // GetBaudRate returns COMMIF_NONE_BAUD, which cannot match anything in the empty
                // list, so the combo ends with no items and no selection.
                case eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID:
                    break;

                // For the OI link only two protocol groups get rates: the two RTU Modbus protocols
                // get four rates and the four listed protocols get eight. Any other protocol, ISM
                // or SBUS for example, leaves the list empty.
                case eCommunicationInterfaceType.E_COMM_INTERFACE_OI_LINK:
                    if (eSelectedProtocol == eSelectableProtocol.PROTOCOL_RTU_MODBUS_MASTER ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_RTU_MODBUS_SLAVE)
                    {
                        // Items are stored as the int value of each eBaudRate member rather than
                        // as the enum member itself. The selection code below must therefore also
                        // assign an int, because a boxed eBaudRate never equals a boxed int item.
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_19200);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_38400);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_57600);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_115200);
                    }
                    else if (eSelectedProtocol == eSelectableProtocol.PROTOCOL_SLAVE ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_ASCII_SLAVE ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_COMPATIBILITY_MODE ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_MODBUS_MASTER)
                    {
                        // The full eight-rate list, 1200 through 115200, in ascending order. The
                        // same list appears in every non-RTU branch of this switch.
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_1200);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_2400);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_4800);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_9600);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_19200);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_38400);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_57600);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_115200); 
                    }
                    break;

                // Serial port 1 has three protocol groups: the four Modbus/ASCII/compatibility
                // protocols get eight rates, the RTU pair gets four, and the
                // ISM/SBUS/Allen-Bradley/Horner group gets nine. A protocol outside all three
                // groups leaves the list empty.
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    if (eSelectedProtocol == eSelectableProtocol.PROTOCOL_SLAVE ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_MODBUS_MASTER ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_ASCII_SLAVE ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_COMPATIBILITY_MODE)
                    {
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_1200);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_2400);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_4800);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_9600);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_19200);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_38400);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_57600);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_115200); 
                    }
                    else if (eSelectedProtocol == eSelectableProtocol.PROTOCOL_RTU_MODBUS_MASTER ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_RTU_MODBUS_SLAVE)
                    {
                        // RTU protocols are limited to the top four rates, 19200 to 115200, on
                        // every interface type in this method. All of these lists include 115200,
                        // which the fallback at the end of the method relies on.
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_19200);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_38400);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_57600);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_115200); 
                    }
                    else if (eSelectedProtocol == eSelectableProtocol.PROTOCOL_ISM ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_SBUS ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_ALLEN_BRADLEY ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_WW_HORNER_OWEN)
                    {
                        // Nine rates for this protocol group; these branches are the only place in
                        // the method that adds E_187500.
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_1200);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_2400);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_4800);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_9600);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_19200);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_38400);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_57600);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_115200);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_187500);
                    }

                    break;

                // Serial port 2 uses exactly the same protocol groups and rate lists as serial
                // port 1. A change to one port's lists has to be repeated here and for serial port
                // 3 to keep the ports consistent.
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    if (eSelectedProtocol == eSelectableProtocol.PROTOCOL_SLAVE ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_MODBUS_MASTER ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_ASCII_SLAVE ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_COMPATIBILITY_MODE)
                    {
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_1200);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_2400);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_4800);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_9600);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_19200);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_38400);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_57600);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_115200); 
                    }
                    else if (eSelectedProtocol == eSelectableProtocol.PROTOCOL_RTU_MODBUS_MASTER ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_RTU_MODBUS_SLAVE)
                    {
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_19200);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_38400);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_57600);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_115200); 
                    }
                    else if (eSelectedProtocol == eSelectableProtocol.PROTOCOL_ISM ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_SBUS ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_ALLEN_BRADLEY ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_WW_HORNER_OWEN)
                    {
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_1200);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_2400);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_4800);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_9600);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_19200);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_38400);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_57600);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_115200);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_187500);
                    }
                   
                    break;

                // Serial port 3 repeats the serial port 1 lists unchanged.
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    if (eSelectedProtocol == eSelectableProtocol.PROTOCOL_SLAVE ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_MODBUS_MASTER ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_ASCII_SLAVE ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_COMPATIBILITY_MODE)
                    {
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_1200);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_2400);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_4800);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_9600);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_19200);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_38400);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_57600);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_115200); 
                    }
                    else if (eSelectedProtocol == eSelectableProtocol.PROTOCOL_RTU_MODBUS_MASTER ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_RTU_MODBUS_SLAVE)
                    {
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_19200);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_38400);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_57600);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_115200); 
                    }
                    else if (eSelectedProtocol == eSelectableProtocol.PROTOCOL_ISM ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_SBUS ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_ALLEN_BRADLEY ||
                        eSelectedProtocol == eSelectableProtocol.PROTOCOL_WW_HORNER_OWEN)
                    {
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_1200);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_2400);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_4800);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_9600);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_19200);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_38400);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_57600);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_115200);
                        projectSettingDialog.cmbBaudRate.Items.Add((int)eBaudRate.E_187500);
                    }

                    break;

                // Any interface type not named above returns at once and skips the selection step.
                // The combo keeps only what the Clear call left, which is nothing, so the old
                // selection is gone as well.
                default:
                    return;
            }
            //Select the appropriate BaudRate based on the selected communication interface
            eCommunicationInterfaceType eSelectedCommInterfaceTypeEnum = eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID;
            // The row's interface type is read again with the same bounds guard. This value is
            // what GetBaudRate uses to pick which CDC class or local object to read from.
            if (iListSelectedRowIndex < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
            {
                eSelectedCommInterfaceTypeEnum = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[iListSelectedRowIndex].CommunicationInterfaceType;
            }

            // GetBaudRate returns the rate stored for this row, or COMMIF_NONE_BAUD when the index
            // is out of range or the type has no baud rate.
            eBaudRate eBaud = GetBaudRate(eSelectedCommInterfaceTypeEnum, iListSelectedRowIndex);

            // Assigning a value that is not in the list leaves the combo with no selection, so
            // SelectedItem reads back null; the check below depends on that. For example, with the
            // OI link, an RTU protocol and a stored rate of 9600, only 19200 to 115200 are listed,
            // so the selection comes back null.
            projectSettingDialog.cmbBaudRate.SelectedItem = (int)eBaud;
            //Sometimes default item might not be within the allowed item list. 
            if (projectSettingDialog.cmbBaudRate.SelectedItem == null)
            {
                // The fallback applies only to the two RTU protocols. For any other protocol an
                // out-of-list rate leaves the combo unselected; for instance a stored 187500 on a
                // serial port with PROTOCOL_SLAVE selects nothing.
                if (eSelectedProtocol == eSelectableProtocol.PROTOCOL_RTU_MODBUS_MASTER ||
                    eSelectedProtocol == eSelectableProtocol.PROTOCOL_RTU_MODBUS_SLAVE)
                {
                    // 115200 is present in every RTU list built above, so this assignment finds a
                    // match whenever the list was filled. It only fails to select when the list is
                    // empty, as it is for the INVALID type.
                    projectSettingDialog.cmbBaudRate.SelectedItem = (int)eBaudRate.E_115200;
                }
            }
        }
        /// <summary>
        /// Depending on the communication choice update the supported bit rates using Combobox
        /// </summary>
        /// <param name="a_iListSelectedRowIndex">Selected list row</param>
       public void UpdateBitRateCombo(int a_iListSelectedRowIndex)
        {
            // Same bounds-guarded lookup as in the baud-rate method: an out-of-range index leaves
            // the type INVALID.
            eCommunicationInterfaceType eCommInterfaceTypeEnum = eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID;
            if (a_iListSelectedRowIndex < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
            {
                eCommInterfaceTypeEnum = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListSelectedRowIndex].CommunicationInterfaceType;
            }

            // Cleared first so that the data-bit choices of a previously selected row never
            // remain.
            projectSettingDialog.cmbDataBits.Items.Clear();

            switch (eCommInterfaceTypeEnum)
            {
                // INVALID adds no items. GetBitRate then returns COMMIF_NONE_BIT_RATE for this
                // type, so the method returns before selecting anything.
                case eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID:
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_OI_LINK:
                    // The OI link offers 8 data bits only, stored as the int value of the enum
                    // member, matching the int assigned to SelectedItem at the end.
                    projectSettingDialog.cmbDataBits.Items.Add((int)eBitRate.BRR_8_BITS);
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    // Each of the three serial ports offers both 7 and 8 data bits; the lists for
                    // serial ports 1, 2 and 3 are identical.
                    projectSettingDialog.cmbDataBits.Items.Add((int)eBitRate.BRR_7_BITS);
                    projectSettingDialog.cmbDataBits.Items.Add((int)eBitRate.BRR_8_BITS);
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    projectSettingDialog.cmbDataBits.Items.Add((int)eBitRate.BRR_7_BITS);
                    projectSettingDialog.cmbDataBits.Items.Add((int)eBitRate.BRR_8_BITS);
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    projectSettingDialog.cmbDataBits.Items.Add((int)eBitRate.BRR_7_BITS);
                    projectSettingDialog.cmbDataBits.Items.Add((int)eBitRate.BRR_8_BITS);
                    break;

                default:
                    return;
            }

            // Read again with the same guard; GetBitRate needs the type to decide which CDC class
            // or local interface object supplies the value.
            eCommunicationInterfaceType eSelectedCommInterfaceTypeEnum = eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID;
            if (a_iListSelectedRowIndex < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
            {
                eSelectedCommInterfaceTypeEnum = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListSelectedRowIndex].CommunicationInterfaceType;
            }
            // Unlike the baud-rate method there is no fallback: a stored value that is not 7 or 8
            // bits, or not 8 bits on the OI link, leaves the combo unselected.
            eBitRate eBit = GetBitRate(eSelectedCommInterfaceTypeEnum, a_iListSelectedRowIndex);
            // COMMIF_NONE_BIT_RATE means no value was found, so the selection is left untouched
            // rather than set to a value that is not in the list.
            if ((int)eBitRate.COMMIF_NONE_BIT_RATE == (int)eBit)
                return;
            projectSettingDialog.cmbDataBits.SelectedItem = (int)eBit;
        }

        /// <summary>
        /// Returns the data-bit setting for the row at a_iListIndex interpreted as
        /// a_eCommInterface. It returns COMMIF_NONE_BIT_RATE when the index is past the end of
        /// InterfaceBaseCDC or the type is not one of the four handled here.
        /// </summary>
        public eBitRate GetBitRate(eCommunicationInterfaceType a_eCommInterface, int a_iListIndex)
        {
            eBitRate eBit = eBitRate.COMMIF_NONE_BIT_RATE;
            // The guard comes before any indexing, so every cast and list access in the switch
            // below runs only with an index below Count.
            if (a_iListIndex >= projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
                return eBit;

            switch (a_eCommInterface)
            {
                case eCommunicationInterfaceType.E_COMM_INTERFACE_OI_LINK:
                    // The cast assumes a row whose type is OI_LINK is an OILinkInterfaceCDC; if
                    // the row holds any other class the cast throws InvalidCastException. OI link
                    // values are always taken from the row, whatever eActor is.
                    eBit = (((OILinkInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).BitRate);
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    //R2v1 - 39 - Add code to get the local interface bit rate if project CDC eActor ot NONE
                    if (projectSettingCDC.eActor == eActor.E_ACTOR_NONE && IsSerial1CommSelectedforBitRate == false)
                    {
                        eBit = (((Serial1InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).BitRate);
                    }
                    else
                    {
                        // The value held by objLocalInterfaceCOM1 takes priority over the project
                        // CDC whenever the condition above fails.
                        eBit = objLocalInterfaceCOM1.DataBit;
                    }
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    //R2v1 - 39 - Add code to get the local interface bit rate if project CDC eActor ot NONE
                    if (projectSettingCDC.eActor == eActor.E_ACTOR_NONE && IsSerial2CommSelectedforBitRate == false)
                    {
                        // Serial port 2 applies the same rule, using
                        // IsSerial2CommSelectedforBitRate and objLocalInterfaceCOM2, and casting
                        // the row to Serial2InterfaceCDC.
                        eBit = (((Serial2InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).BitRate);
                    }
                    else
                    {
                        eBit = objLocalInterfaceCOM2.DataBit;
                    }
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    //R2v1 - 39 - Add code to get the local interface bit rate if project CDC eActor ot NONE
                    if (projectSettingCDC.eActor == eActor.E_ACTOR_NONE && IsSerial3CommSelectedforBitRate == false)
                    {
                        // Serial port 3 applies the same rule, using
                        // IsSerial3CommSelectedforBitRate and objLocalInterfaceCOM3, and casting
                        // the row to Serial3InterfaceCDC.
                        eBit = (((Serial3InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).BitRate);
                    }
                    else
                    {
                        eBit = objLocalInterfaceCOM3.DataBit;
                    }
                    break;
                default:
                    return eBit;
            }
            return eBit;
        }

        /// <summary>
        /// Returns the baud rate for the row at a_iListIndex interpreted as a_eCommInterface, or
        /// COMMIF_NONE_BAUD for an out-of-range index or an unhandled type such as INVALID.
        /// UpdateBaudRateCombo assigns the result straight to the combo's selection.
        /// </summary>
        public eBaudRate GetBaudRate(eCommunicationInterfaceType a_eCommInterface, int a_iListIndex)
        {
            eBaudRate eBaud = eBaudRate.COMMIF_NONE_BAUD;
            if (a_iListIndex >= projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
                return eBaud;
            switch (a_eCommInterface)
            {
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    // The row's Serial1InterfaceCDC is read only when eActor is E_ACTOR_NONE and
                    // IsSerial1CommSelectedforBaudRate is false; in every other case
                    // objLocalInterfaceCOM1 supplies the rate. The flag is specific to baud rate
                    // and separate from the bit-rate, stop-bit and parity flags.
                    if (projectSettingCDC.eActor == eActor.E_ACTOR_NONE && IsSerial1CommSelectedforBaudRate == false)
                    {
                        eBaud = (((Serial1InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).BaudRate);
                    }
                    else
                    {
                        eBaud = objLocalInterfaceCOM1.BaudRate;
                    }
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_OI_LINK:
                    // OI link rates are always read from the row's OILinkInterfaceCDC, with no
                    // eActor or flag check; the cast throws if the row is not that class.
                    eBaud = (((OILinkInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).BaudRate);
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    // Same rule for serial port 2, with IsSerial2CommSelectedforBaudRate and
                    // objLocalInterfaceCOM2.
                    if (projectSettingCDC.eActor == eActor.E_ACTOR_NONE && IsSerial2CommSelectedforBaudRate == false)
                    {
                        eBaud = (((Serial2InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).BaudRate);
                    }
                    else
                    {
                        eBaud = objLocalInterfaceCOM2.BaudRate;
                    }
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    // Same rule for serial port 3, with IsSerial3CommSelectedforBaudRate and
                    // objLocalInterfaceCOM3.
                    if (projectSettingCDC.eActor == eActor.E_ACTOR_NONE && IsSerial3CommSelectedforBaudRate == false)
                    {
                        eBaud = (((Serial3InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).BaudRate);
                    }
                    else
                    {
                        eBaud = objLocalInterfaceCOM3.BaudRate;
                    }
                    break;
                default:
                    return eBaud;
            }
            return eBaud;
        }
        /// <summary>
        /// Depending on the communication choice update the supported stop bits using Combobox
        /// </summary>
        /// <param name="a_iListSelectedRowIndex">Selected list row</param>
       public void UpdateStopBitCombo(int a_iListSelectedRowIndex)
        {
            // Bounds-guarded lookup of the row's interface type; an index at or past Count leaves
            // it INVALID.
            eCommunicationInterfaceType eCommInterfaceTypeEnum = eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID;
            if (a_iListSelectedRowIndex < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
            {
                eCommInterfaceTypeEnum = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListSelectedRowIndex].CommunicationInterfaceType;
            }

            // Cleared so that only the stop-bit choices for the current row remain.
            projectSettingDialog.cmbStopBit.Items.Clear();

            switch (eCommInterfaceTypeEnum)
            {
                // INVALID adds nothing, and GetStopBit then returns STOP_NONE, so the method exits
                // before selecting.
                case eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID:
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_OI_LINK:
                   
                   // The OI link allows one stop bit only, so the combo has a single choice.
                   projectSettingDialog.cmbStopBit.Items.Add((int)eStopBit.STOP_1_SB);
                   break;
                   

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    // The serial ports allow one or two stop bits; the three serial cases build
                    // identical lists.
                    projectSettingDialog.cmbStopBit.Items.Add((int)eStopBit.STOP_1_SB);
                    projectSettingDialog.cmbStopBit.Items.Add((int)eStopBit.STOP_2_SB);
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    projectSettingDialog.cmbStopBit.Items.Add((int)eStopBit.STOP_1_SB);
                    projectSettingDialog.cmbStopBit.Items.Add((int)eStopBit.STOP_2_SB);
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    projectSettingDialog.cmbStopBit.Items.Add((int)eStopBit.STOP_1_SB);
                    projectSettingDialog.cmbStopBit.Items.Add((int)eStopBit.STOP_2_SB);
                    break;

                default:
                    return;
            }

            eCommunicationInterfaceType eSelectedCommInterfaceTypeEnum = eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID;
            if (a_iListSelectedRowIndex < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
            {
                eSelectedCommInterfaceTypeEnum = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListSelectedRowIndex].CommunicationInterfaceType;
            }
            // GetStopBit chooses between the row's CDC and the port's local interface object using
            // the same eActor-and-flag rule as the other getters.
            eStopBit eStop = GetStopBit(eSelectedCommInterfaceTypeEnum, a_iListSelectedRowIndex);
            // STOP_NONE means no stored value was found, so nothing is selected; a value outside
            // the list also ends up unselected, because this method has no fallback.
            if ((int)eStopBit.STOP_NONE == (int)eStop)
                return;
            projectSettingDialog.cmbStopBit.SelectedItem = (int)eStop;
        }

        /// <summary>
        /// Returns the stop-bit setting for the row at a_iListIndex, or STOP_NONE for an
        /// out-of-range index or an unhandled interface type.
        /// </summary>
        public eStopBit GetStopBit(eCommunicationInterfaceType a_eCommInterface, int a_iListIndex)
        {
            eStopBit eStop = eStopBit.STOP_NONE;
            if (a_iListIndex >= projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
                return eStop;
            switch (a_eCommInterface)
            {
                case eCommunicationInterfaceType.E_COMM_INTERFACE_OI_LINK:
                    // Always taken from the row's OILinkInterfaceCDC; the cast throws if the row
                    // is of another class.
                    eStop = (((OILinkInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).StopBit);
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    // The row's Serial1InterfaceCDC is read only when eActor is E_ACTOR_NONE and
                    // IsSerial1CommSelectedforStopBit is false; otherwise objLocalInterfaceCOM1
                    // supplies the value.
                    if (projectSettingCDC.eActor == eActor.E_ACTOR_NONE && IsSerial1CommSelectedforStopBit == false)
                    {
                        eStop = ((Serial1InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).StopBit;
                    }
                    else
                    {
                        eStop = objLocalInterfaceCOM1.StopBit;
                    }
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    // Same rule for serial port 2, with IsSerial2CommSelectedforStopBit and
                    // objLocalInterfaceCOM2.
                    if (projectSettingCDC.eActor == eActor.E_ACTOR_NONE && IsSerial2CommSelectedforStopBit == false)
                    {
                        eStop = ((Serial2InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).StopBit;
                    }
                    else
                    {
                        eStop = objLocalInterfaceCOM2.StopBit;
                    }
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    // Same rule for serial port 3, with IsSerial3CommSelectedforStopBit and
                    // objLocalInterfaceCOM3.
                    if (projectSettingCDC.eActor == eActor.E_ACTOR_NONE && IsSerial3CommSelectedforStopBit == false)
                    {
                        eStop = ((Serial3InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).StopBit;
                    }
                    else
                    {
                        eStop = objLocalInterfaceCOM3.StopBit;
                    }
                    break;
                default:
                    return eStop;
            }
            return eStop;
        }
        /// <summary>
        /// Depending on the communication choice update the supported Parity bits using Combobox
        /// </summary>
        /// <param name="a_iListSelectedRowIndex">Selected list row</param>
       public void UpdateParityBitCombo(int a_iListSelectedRowIndex)
        {
            // Bounds-guarded lookup; an out-of-range row leaves the type INVALID and so produces
            // an empty parity combo.
            eCommunicationInterfaceType eCommInterfaceTypeEnum = eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID;
            if (a_iListSelectedRowIndex < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
            {
                eCommInterfaceTypeEnum = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListSelectedRowIndex].CommunicationInterfaceType;
            }

            // Cleared so that the parity choices of the previous row never remain.
            projectSettingDialog.cmbParityBit.Items.Clear();

            switch (eCommInterfaceTypeEnum)
            {
                // INVALID adds nothing, and GetParityBit then returns COMMIF_NONE_PARITY, so the
                // method exits before the selection step.
                case eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID:
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_OI_LINK:
                    // Parity items are display strings produced by Helper.GetStringForParity, not
                    // enum values. The selection at the end converts the stored enum with the same
                    // helper so that the strings compare equal.
                    projectSettingDialog.cmbParityBit.Items.Add(Helper.GetStringForParity(eParityBit.NO_PARITY));
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                   
                        // Each serial port offers none, odd and even parity; the three serial
                        // cases build identical lists.
                        projectSettingDialog.cmbParityBit.Items.Add(Helper.GetStringForParity(eParityBit.NO_PARITY));
                        projectSettingDialog.cmbParityBit.Items.Add(Helper.GetStringForParity(eParityBit.E_ODD_PARITY));
                        projectSettingDialog.cmbParityBit.Items.Add(Helper.GetStringForParity(eParityBit.E_EVEN_PARITY));
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                   
                        projectSettingDialog.cmbParityBit.Items.Add(Helper.GetStringForParity(eParityBit.NO_PARITY));
                        projectSettingDialog.cmbParityBit.Items.Add(Helper.GetStringForParity(eParityBit.E_ODD_PARITY));
                        projectSettingDialog.cmbParityBit.Items.Add(Helper.GetStringForParity(eParityBit.E_EVEN_PARITY));
                    break;

                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    
                        projectSettingDialog.cmbParityBit.Items.Add(Helper.GetStringForParity(eParityBit.NO_PARITY));
                        projectSettingDialog.cmbParityBit.Items.Add(Helper.GetStringForParity(eParityBit.E_ODD_PARITY));
                        projectSettingDialog.cmbParityBit.Items.Add(Helper.GetStringForParity(eParityBit.E_EVEN_PARITY));
                    break;

                default:
                    return;
            }

            eCommunicationInterfaceType eSelectedCommInterfaceTypeEnum = eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID;
            if (a_iListSelectedRowIndex < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
            {
                eSelectedCommInterfaceTypeEnum = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListSelectedRowIndex].CommunicationInterfaceType;
            }
            // GetParityBit returns the row's stored parity, or COMMIF_NONE_PARITY when none could
            // be read.
            eParityBit eParity = GetParityBit(eSelectedCommInterfaceTypeEnum, a_iListSelectedRowIndex);
            // With no stored parity the method returns before converting to a string, so
            // COMMIF_NONE_PARITY never reaches Helper.GetStringForParity here.
            if ((int)eParityBit.COMMIF_NONE_PARITY == (int)eParity)
                return;
            // The enum is converted to the same display string used when the items were added.
            // Selecting a string that is not in the list, for example odd parity on the OI link,
            // leaves the combo unselected.
            string strSelectedItemString = Helper.GetStringForParity(eParity);
            projectSettingDialog.cmbParityBit.SelectedItem = strSelectedItemString;
        }

        /// <summary>
        /// Returns the parity setting for the row at a_iListIndex, or COMMIF_NONE_PARITY for an
        /// out-of-range index or an unhandled interface type.
        /// </summary>
        public eParityBit GetParityBit(eCommunicationInterfaceType a_eCommInterface, int a_iListIndex)
        {
            eParityBit eParity = eParityBit.COMMIF_NONE_PARITY;
            if (a_iListIndex >= projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
                return eParity;
            switch (a_eCommInterface)
            {
                case eCommunicationInterfaceType.E_COMM_INTERFACE_OI_LINK:
                    // Always read from the row's OILinkInterfaceCDC; the cast throws if the row
                    // holds another class.
                    eParity = (((OILinkInterfaceCDC)(projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex])).ParityBit);
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    // The row's Serial1InterfaceCDC is read only when eActor is E_ACTOR_NONE and
                    // IsSerial1CommSelectedforParity is false; otherwise objLocalInterfaceCOM1
                    // supplies the parity.
                    if (projectSettingCDC.eActor == eActor.E_ACTOR_NONE && IsSerial1CommSelectedforParity == false)
                    {
                        eParity = (((Serial1InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).ParityBit);
                    }
                    else
                    {
                        eParity = (objLocalInterfaceCOM1.ParityBit);
                    }
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    // Same rule for serial port 2, with IsSerial2CommSelectedforParity and
                    // objLocalInterfaceCOM2.
                    if (projectSettingCDC.eActor == eActor.E_ACTOR_NONE && IsSerial2CommSelectedforParity == false)
                    {
                        eParity = (((Serial2InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).ParityBit);
                    }
                    else
                    {
                        eParity = (objLocalInterfaceCOM2.ParityBit);
                    }
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    // Same rule for serial port 3, with IsSerial3CommSelectedforParity and
                    // objLocalInterfaceCOM3.
                    if (projectSettingCDC.eActor == eActor.E_ACTOR_NONE && IsSerial3CommSelectedforParity == false)
                    {
                        eParity = (((Serial3InterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[a_iListIndex]).ParityBit);
                    }
                    else
                    {
                        eParity = (objLocalInterfaceCOM3.ParityBit);
                    }
                    break;
                default:
                    return eParity;
            }
            return eParity;
        }

        /// <summary>
        /// Depending on the communication choice update the supported serial interfaces using Combobox
        /// </summary>
        /// <param name="iListSelectedRowIndex">Selected list row</param>
        /// <param name="eSelectedProtocol">Selected protocol</param>
        private void UpdateSerialInterfaceCombo(int iListSelectedRowIndex, eSelectableProtocol eSelectedProtocol)
        {
            // Bounds-guarded lookup; an out-of-range row leaves the type INVALID, and that case
            // returns right after the combo is cleared.
            eCommunicationInterfaceType eCommInterfaceTypeEnum = eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID;
            if (iListSelectedRowIndex < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
            {
                eCommInterfaceTypeEnum = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[iListSelectedRowIndex].CommunicationInterfaceType;
            }

            // Cleared before the switch, so both early returns below leave the serial-interface
            // combo empty.
            projectSettingDialog.cmbSerialInterface.Items.Clear();

            switch (eCommInterfaceTypeEnum)
            {
                // Unlike the other Update methods, INVALID returns here instead of breaking, so
                // the selection step never runs for it.
                case eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID:
                    return;
                // The OI link has no serial-interface choice: the combo is left empty and nothing
                // is selected.
                case eCommunicationInterfaceType.E_COMM_INTERFACE_OI_LINK:
                    return;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1:
                    // Eight protocols get a serial-interface list: the four
                    // ISM/SBUS/Allen-Bradley/Horner protocols and the four
                    // Modbus/ASCII/compatibility protocols. The RTU Modbus protocols are not among
                    // them, so for RTU the combo stays empty.
                    if (eSelectableProtocol.PROTOCOL_ISM == eSelectedProtocol ||
                        eSelectableProtocol.PROTOCOL_SBUS == eSelectedProtocol ||
                        eSelectableProtocol.PROTOCOL_ALLEN_BRADLEY == eSelectedProtocol ||
                        eSelectableProtocol.PROTOCOL_WW_HORNER_OWEN == eSelectedProtocol ||
                        eSelectableProtocol.PROTOCOL_SLAVE == eSelectedProtocol ||
                        eSelectableProtocol.PROTOCOL_MODBUS_MASTER == eSelectedProtocol ||
                        eSelectableProtocol.PROTOCOL_ASCII_SLAVE == eSelectedProtocol ||
                        eSelectableProtocol.PROTOCOL_COMPATIBILITY_MODE == eSelectedProtocol)
                        {
                            // The available interface names come from the current OI type held by
                            // CurrentOITypeHelper, so the list depends on the device model rather
                            // than being fixed in this method.
                            string[] supportedSerialInterfaceNames = CurrentOITypeHelper.Instance.CurrentOIType.GetSerial1InterfaceItems();
                            // A null array adds nothing and the combo stays empty; execution still
                            // continues to the selection step, which then falls through to the
                            // default-item path.
                            if (supportedSerialInterfaceNames != null)
                            {
                                projectSettingDialog.cmbSerialInterface.Items.AddRange(supportedSerialInterfaceNames);
                            }
                        }
                    break; 
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2:
                    // Serial port 2 uses the same protocol set, but takes its names from
                    // GetSerial2InterfaceItems.
                    if (eSelectableProtocol.PROTOCOL_ISM == eSelectedProtocol ||
                        eSelectableProtocol.PROTOCOL_SBUS == eSelectedProtocol ||
                        eSelectableProtocol.PROTOCOL_ALLEN_BRADLEY == eSelectedProtocol ||
                        eSelectableProtocol.PROTOCOL_WW_HORNER_OWEN == eSelectedProtocol ||
                        eSelectableProtocol.PROTOCOL_SLAVE == eSelectedProtocol ||
                        eSelectableProtocol.PROTOCOL_MODBUS_MASTER == eSelectedProtocol ||
                        eSelectableProtocol.PROTOCOL_ASCII_SLAVE == eSelectedProtocol ||
                        eSelectableProtocol.PROTOCOL_COMPATIBILITY_MODE == eSelectedProtocol)
                    {
                        string[] supportedSerialInterfaceNames = CurrentOITypeHelper.Instance.CurrentOIType.GetSerial2InterfaceItems();
                        if (supportedSerialInterfaceNames != null)
                        {
                            projectSettingDialog.cmbSerialInterface.Items.AddRange(supportedSerialInterfaceNames);
                        }
                    }
                    break;
                case eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3:
                    // Serial port 3 uses the same protocol set, but takes its names from
                    // GetSerial3InterfaceItems.
                    if (eSelectableProtocol.PROTOCOL_ISM == eSelectedProtocol ||
                        eSelectableProtocol.PROTOCOL_SBUS == eSelectedProtocol ||
                        eSelectableProtocol.PROTOCOL_ALLEN_BRADLEY == eSelectedProtocol ||
                        eSelectableProtocol.PROTOCOL_WW_HORNER_OWEN == eSelectedProtocol ||
                        eSelectableProtocol.PROTOCOL_SLAVE == eSelectedProtocol ||
                        eSelectableProtocol.PROTOCOL_MODBUS_MASTER == eSelectedProtocol ||
                        eSelectableProtocol.PROTOCOL_ASCII_SLAVE == eSelectedProtocol ||
                        eSelectableProtocol.PROTOCOL_COMPATIBILITY_MODE == eSelectedProtocol)
                    {
                        string[] supportedSerialInterfaceNames = CurrentOITypeHelper.Instance.CurrentOIType.GetSerial3InterfaceItems();
                        if (supportedSerialInterfaceNames != null)
                        {
                            projectSettingDialog.cmbSerialInterface.Items.AddRange(supportedSerialInterfaceNames);
                        }
                    }
                    break;
                default:
                    return;
            }
            //Select Serial interface enum supported for the selected COMM interface & Protocol
            eCommunicationInterfaceType eSelectedCommInterfaceTypeEnum = eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID;
            if (iListSelectedRowIndex < projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count)
            {
                eSelectedCommInterfaceTypeEnum = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[iListSelectedRowIndex].CommunicationInterfaceType;
            }
            // GetSerialInterface returns the stored interface for this row; SERIAL_NONE means
            // there is nothing to select, and the method stops.
            ePort eSelectedSerialInterfaceEnum = GetSerialInterface(eSelectedCommInterfaceTypeEnum, iListSelectedRowIndex);
            if ((int)ePort.SERIAL_NONE == (int)eSelectedSerialInterfaceEnum)
                return;
            // The stored enum is converted to the display string that is compared against the
            // names supplied by the OI type.
            string strSelectedSerialInterface = Helper.GetStringForSerialInterface(eSelectedSerialInterfaceEnum);

            // Repeats the protocol check from the switch, so the RTU protocols, which received no
            // items, skip both the direct selection and the default-item path.
            if (eSelectableProtocol.PROTOCOL_ISM == eSelectedProtocol ||
                eSelectableProtocol.PROTOCOL_SBUS == eSelectedProtocol ||
                eSelectableProtocol.PROTOCOL_ALLEN_BRADLEY == eSelectedProtocol ||
                eSelectableProtocol.PROTOCOL_WW_HORNER_OWEN  == eSelectedProtocol ||
                eSelectableProtocol.PROTOCOL_SLAVE == eSelectedProtocol ||
                eSelectableProtocol.PROTOCOL_MODBUS_MASTER == eSelectedProtocol ||
                eSelectableProtocol.PROTOCOL_ASCII_SLAVE == eSelectedProtocol ||
                eSelectableProtocol.PROTOCOL_COMPATIBILITY_MODE == eSelectedProtocol)
            {
                // The stored name is selected only if the OI type's list contains it. Otherwise
                // SetDefaultItemForSerialInterfaceCombo is called with the interface type to
                // choose an item instead, so an empty or null list always reaches that call.
                if (projectSettingDialog.cmbSerialInterface.Items.Contains(strSelectedSerialInterface))
                {
                    projectSettingDialog.cmbSerialInterface.SelectedItem = strSelectedSerialInterface;
                }
                else
                {
                    //Sometimes default item might not be within the allowed item list. 
                    SetDefaultItemForSerialInterfaceCombo(eSelectedCommInterfaceTypeEnum);
                }
            }
        }
        #endregion
    }
}
