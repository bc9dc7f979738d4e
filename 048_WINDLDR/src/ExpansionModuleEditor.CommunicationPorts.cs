/*
 * Fills a table of communication-port summaries for the expansion module editor from the function
 * area settings held in objFAS. Each port's packed parameter value is split into bytes by
 * ReadCommunicationParametersForPort, which stores them in the shared per-port arrays
 * arrCommSelectInput, arrCommTimeOver, arrCommFormat and arrCommMode. The port's slave number goes
 * into arrCommDevice. DisplayPortSetting2 then reads those arrays back and writes the port number,
 * mode, option and slave-number text into four labels per row. FunctionAreaSettingsDataToCommPorts
 * chooses the ports by PLC type and cartridge slot, while FunctionAreaSettingsDataToModule finds a
 * module's first port through GetCommunicationPortFromModuleSlotNo and shows that port and the
 * next.
 */
using System;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces;
using System.Diagnostics.Contracts;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using CommonClasses;

namespace WINDLDR
{
    public partial class ExpansionModuleEditor : LDRDocument
    {
        /// <summary>
        /// Chooses which ports to show from GlobalFunctions.PLCType, loads their parameters and
        /// slave numbers into the shared arrays, and adds one row of four auto-sized labels per
        /// port to the given table, in rows 1 onward and columns 0 to 3. Port numbers passed to
        /// ReadCommunicationParametersForPort are one-based, while indexes passed to
        /// DisplayPortSetting2 are zero-based, so port 2 is read with 2 and shown with 1.
        /// cartridgeSlotNo is consulted only for PLC types 27 and 28.
        /// </summary>
        private void FunctionAreaSettingsDataToCommPorts(TableLayoutPanel analogCommunicationCartridgeTableLayout,int cartridgeSlotNo)//FP0 R CPU
        {
            // Byte views of the packed parameter values, in the machine's byte order as returned
            // by BitConverter.GetBytes; only the first four bytes of each are read.
            byte[] bytCommParams1;
            byte[] bytCommParams2;
            // Each case reads a port before showing it, because DisplayPortSetting2 takes its
            // mode, format and slave number from the arrays that the read step fills.
            switch (WindLDR.Globals.Functions.GlobalFunctions.PLCType)
            {
                // Types 20 and 21: ports 1 and 2 are read and shown in rows 1 and 2 under indexes
                // 0 and 1.
                case (EnumPLCTypes)20:
                case (EnumPLCTypes)21:
                    {
                        //maint, RS232C COM2
                        bytCommParams1 = BitConverter.GetBytes(objFAS.CommunicationParametersPort1);
                        //maint, RS485 COM2
                        bytCommParams2 = BitConverter.GetBytes(objFAS.CommunicationParametersPort2);
                        this.ReadCommunicationParametersForPort(bytCommParams1, 1);
                        this.ReadCommunicationParametersForPort(bytCommParams2, 2);
                        // arrCommDevice is indexed from zero, so port 1's slave number lands at
                        // index 0, the same index DisplayPortSetting2 is given for that port.
                        arrCommDevice[0] = objFAS.CommunicationSlaveNoPort1;
                        arrCommDevice[1] = objFAS.CommunicationSlaveNoPort2;
                        // RowCount is set to the number of ports, and one AutoSize RowStyle is
                        // appended per row; existing RowStyles are kept, so calling this again on
                        // the same table adds further styles.
                        analogCommunicationCartridgeTableLayout.RowCount = 2;
                        for (int rowindex = 0; rowindex < analogCommunicationCartridgeTableLayout.RowCount; ++rowindex)
                        {
                            analogCommunicationCartridgeTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
                        }

                        // Labels are placed in rows 1 and 2 rather than 0 and 1, so row 0 is not
                        // filled by this method.
                        Label lblPortNo11 = new Label();
                        lblPortNo11.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblPortNo11, 0, 1);

                        Label lblCommMode11 = new Label();
                        lblCommMode11.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblCommMode11, 1, 1);

                        Label lblCommOption11 = new Label();
                        lblCommOption11.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblCommOption11, 2, 1);

                        Label lblSlaveNumber11 = new Label();
                        lblSlaveNumber11.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblSlaveNumber11, 3, 1);

                        // Index 0 shows port 1: the label reads "1" because DisplayPortSetting2
                        // adds one to the index.
                        DisplayPortSetting2(0, analogCommunicationCartridgeTableLayout, lblPortNo11, lblCommMode11, lblCommOption11, lblSlaveNumber11);


                        Label lblPortNo12 = new Label();
                        lblPortNo12.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblPortNo12, 0, 2);

                        Label lblCommMode12 = new Label();
                        lblCommMode12.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblCommMode12, 1, 2);

                        Label lblCommOption12 = new Label();
                        lblCommOption12.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblCommOption12, 2, 2);

                        Label lblSlaveNumber12 = new Label();
                        lblSlaveNumber12.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblSlaveNumber12, 3, 2);

                        DisplayPortSetting2(1, analogCommunicationCartridgeTableLayout, lblPortNo12, lblCommMode12, lblCommOption12, lblSlaveNumber12);
                        break;
                    }
                // Type 22: ports 1 to 3 are each read and then shown in rows 1 to 3 with indexes 0
                // to 2.
                case (EnumPLCTypes)22:
                    {
                        //maint, RS232C COM2
                        bytCommParams1 = BitConverter.GetBytes(objFAS.CommunicationParametersPort1); 
                        //maint, RS485 COM2
                        bytCommParams2 = BitConverter.GetBytes(objFAS.CommunicationParametersPort2);
                        // programming, ethernet
                        byte[] bytCommParams3 = BitConverter.GetBytes(objFAS.CommunicationParametersPort3);
                        // programming, ethernet
                        ReadCommunicationParametersForPort(bytCommParams1, 1);
                        this.ReadCommunicationParametersForPort(bytCommParams2, 2);
                        // Port 3's values land at index 2 of each array.
                        ReadCommunicationParametersForPort(bytCommParams3, 3);
                        arrCommDevice[0] = objFAS.CommunicationSlaveNoPort1;
                        arrCommDevice[1] = objFAS.CommunicationSlaveNoPort2;
                        arrCommDevice[2] = objFAS.CommunicationSlaveNoPort3;
                        // Three rows here, one per port.
                        analogCommunicationCartridgeTableLayout.RowCount = 3;
                        for (int rowindex = 0; rowindex < analogCommunicationCartridgeTableLayout.RowCount; ++rowindex)
                        {
                            analogCommunicationCartridgeTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
                        }

                        Label lblPortNo21 = new Label();
                        lblPortNo21.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblPortNo21, 0, 1);

                        Label lblCommMode21 = new Label();
                        lblCommMode21.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblCommMode21, 1, 1);

                        Label lblCommOption21 = new Label();
                        lblCommOption21.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblCommOption21, 2, 1);

                        Label lblSlaveNumber21 = new Label();
                        lblSlaveNumber21.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblSlaveNumber21, 3, 1);

                        DisplayPortSetting2(0, analogCommunicationCartridgeTableLayout, lblPortNo21, lblCommMode21, lblCommOption21, lblSlaveNumber21);

                        Label lblPortNo22 = new Label();
                        lblPortNo22.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblPortNo22, 0, 2);

                        Label lblCommMode22 = new Label();
                        lblCommMode22.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblCommMode22, 1, 2);

                        Label lblCommOption22 = new Label();
                        lblCommOption22.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblCommOption22, 2, 2);

                        Label lblSlaveNumber22 = new Label();
                        lblSlaveNumber22.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblSlaveNumber22, 3, 2);

                        DisplayPortSetting2(1, analogCommunicationCartridgeTableLayout, lblPortNo22, lblCommMode22, lblCommOption22, lblSlaveNumber22);

                        Label lblPortNo23 = new Label();
                        lblPortNo23.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblPortNo23, 0, 3);

                        Label lblCommMode23 = new Label();
                        lblCommMode23.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblCommMode23, 1, 3);

                        Label lblCommOption23 = new Label();
                        lblCommOption23.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblCommOption23, 2, 3);

                        Label lblSlaveNumber23 = new Label();
                        lblSlaveNumber23.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblSlaveNumber23, 3, 3);

                        // Index 2 shows port 3, whose parameters came from
                        // CommunicationParametersPort3.
                        DisplayPortSetting2(2, analogCommunicationCartridgeTableLayout, lblPortNo23, lblCommMode23, lblCommOption23, lblSlaveNumber23);
                        break;
                    }
                // Types 23 and 24: only port 2 is read and shown, in a single row.
                case (EnumPLCTypes)23:
                case (EnumPLCTypes)24:
                    {
                        //maint, RS485 COM2
                        bytCommParams2 = BitConverter.GetBytes(objFAS.CommunicationParametersPort2);
                        // Port 2's parameters go to index 1; indexes 0 and 2 keep whatever values
                        // they already held.
                        this.ReadCommunicationParametersForPort(bytCommParams2, 2);
                        arrCommDevice[1] = objFAS.CommunicationSlaveNoPort2;
                        analogCommunicationCartridgeTableLayout.RowCount = 1;
                        for (int rowindex = 0; rowindex < analogCommunicationCartridgeTableLayout.RowCount; ++rowindex)
                        {
                            analogCommunicationCartridgeTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
                        }

                        Label lblPortNo = new Label();
                        lblPortNo.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblPortNo, 0, 1);

                        Label lblCommMode = new Label();
                        lblCommMode.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblCommMode, 1, 1);

                        Label lblCommOption = new Label();
                        lblCommOption.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblCommOption, 2, 1);

                        Label lblSlaveNumber = new Label();
                        lblSlaveNumber.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblSlaveNumber, 3, 1);

                        // Index 1 makes the label read "2", matching the port read above.
                        DisplayPortSetting2(1, analogCommunicationCartridgeTableLayout, lblPortNo, lblCommMode, lblCommOption, lblSlaveNumber);
                        break;
                    }
                // Types 25 and 26: ports 2 and 3 are read and shown in rows 1 and 2 under indexes
                // 1 and 2; index 0 is not touched.
                case (EnumPLCTypes)25:
                case (EnumPLCTypes)26:
                    {
                        //maint, RS485 COM2
                        bytCommParams2 = BitConverter.GetBytes(objFAS.CommunicationParametersPort2);
                        // maint, RS485 COM3
                        byte[] bytCommParams3 = BitConverter.GetBytes(objFAS.CommunicationParametersPort3);
                        this.ReadCommunicationParametersForPort(bytCommParams2, 2);
                        this.ReadCommunicationParametersForPort(bytCommParams3, 3);
                        // Slave numbers go to indexes 1 and 2, the same indexes
                        // DisplayPortSetting2 receives below.
                        arrCommDevice[1] = objFAS.CommunicationSlaveNoPort2;
                        arrCommDevice[2] = objFAS.CommunicationSlaveNoPort3;
                        analogCommunicationCartridgeTableLayout.RowCount = 2;
                        for (int rowindex = 0; rowindex < analogCommunicationCartridgeTableLayout.RowCount; ++rowindex)
                        {
                            analogCommunicationCartridgeTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
                        }
                        Label lblPortNo11 = new Label();
                        lblPortNo11.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblPortNo11, 0, 1);

                        Label lblCommMode11 = new Label();
                        lblCommMode11.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblCommMode11, 1, 1);

                        Label lblCommOption11 = new Label();
                        lblCommOption11.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblCommOption11, 2, 1);

                        Label lblSlaveNumber11 = new Label();
                        lblSlaveNumber11.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblSlaveNumber11, 3, 1);

                        // Row 1 shows port 2 (index 1), not port 1.
                        DisplayPortSetting2(1, analogCommunicationCartridgeTableLayout, lblPortNo11, lblCommMode11, lblCommOption11, lblSlaveNumber11);

                        Label lblPortNo21 = new Label();
                        lblPortNo21.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblPortNo21, 0, 2);

                        Label lblCommMode21 = new Label();
                        lblCommMode21.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblCommMode21, 1, 2);

                        Label lblCommOption21 = new Label();
                        lblCommOption21.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblCommOption21, 2, 2);

                        Label lblSlaveNumber21 = new Label();
                        lblSlaveNumber21.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblSlaveNumber21, 3, 2);

                        // Row 2 shows port 3 (index 2).
                        DisplayPortSetting2(2, analogCommunicationCartridgeTableLayout, lblPortNo21, lblCommMode21, lblCommOption21, lblSlaveNumber21);
                        break;
                    }
                // Types 27 and 28 read all three ports first, then cartridgeSlotNo decides which
                // are shown: slot 3 shows port 3 alone, and any other slot shows ports 1 and 2.
                case (EnumPLCTypes)27:
                case (EnumPLCTypes)28:
                    {
                        //maint, RS232C COM2
                        bytCommParams1 = BitConverter.GetBytes(objFAS.CommunicationParametersPort1);
                        //maint, RS485 COM3
                        bytCommParams2 = BitConverter.GetBytes(objFAS.CommunicationParametersPort2);
                        // maint, RS485 COM4
                        byte[] bytCommParams3 = BitConverter.GetBytes(objFAS.CommunicationParametersPort3);
                        ReadCommunicationParametersForPort(bytCommParams1, 1);
                        this.ReadCommunicationParametersForPort(bytCommParams2, 2);
                        ReadCommunicationParametersForPort(bytCommParams3, 3);
                        arrCommDevice[0] = objFAS.CommunicationSlaveNoPort1;
                        arrCommDevice[1] = objFAS.CommunicationSlaveNoPort2;
                        arrCommDevice[2] = objFAS.CommunicationSlaveNoPort3;
                        // The parameters of all three ports are already in the arrays whichever
                        // branch runs, so ports not shown still keep their loaded values.
                        switch (cartridgeSlotNo)
                        {
                            case 3:
                                analogCommunicationCartridgeTableLayout.RowCount = 1;
                                for (int rowindex = 0; rowindex < analogCommunicationCartridgeTableLayout.RowCount; ++rowindex)
                                {
                                    analogCommunicationCartridgeTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
                                }

                                Label lblPortNo1 = new Label();
                                lblPortNo1.AutoSize = true;
                                analogCommunicationCartridgeTableLayout.Controls.Add(lblPortNo1, 0, 1);

                                Label lblCommMode1 = new Label();
                                lblCommMode1.AutoSize = true;
                                analogCommunicationCartridgeTableLayout.Controls.Add(lblCommMode1, 1, 1);

                                Label lblCommOption1 = new Label();
                                lblCommOption1.AutoSize = true;
                                analogCommunicationCartridgeTableLayout.Controls.Add(lblCommOption1, 2, 1);

                                Label lblSlaveNumber1 = new Label();
                                lblSlaveNumber1.AutoSize = true;
                                analogCommunicationCartridgeTableLayout.Controls.Add(lblSlaveNumber1, 3, 1);

                                // Index 2 shows port 3 in the single row.
                                DisplayPortSetting2(2, analogCommunicationCartridgeTableLayout, lblPortNo1, lblCommMode1, lblCommOption1, lblSlaveNumber1);
                                break;
                            default:
                                analogCommunicationCartridgeTableLayout.RowCount = 2;
                                for (int rowindex = 0; rowindex < analogCommunicationCartridgeTableLayout.RowCount; ++rowindex)
                                {
                                    analogCommunicationCartridgeTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
                                }
                                Label lblPortNo11 = new Label();
                                lblPortNo11.AutoSize = true;
                                analogCommunicationCartridgeTableLayout.Controls.Add(lblPortNo11, 0, 1);

                                Label lblCommMode11 = new Label();
                                lblCommMode11.AutoSize = true;
                                analogCommunicationCartridgeTableLayout.Controls.Add(lblCommMode11, 1, 1);

                                Label lblCommOption11 = new Label();
                                lblCommOption11.AutoSize = true;
                                analogCommunicationCartridgeTableLayout.Controls.Add(lblCommOption11, 2, 1);

                                Label lblSlaveNumber11 = new Label();
                                lblSlaveNumber11.AutoSize = true;
                                analogCommunicationCartridgeTableLayout.Controls.Add(lblSlaveNumber11, 3, 1);

                                // Default slot branch: indexes 0 and 1 show ports 1 and 2, while
                                // port 3 is read but not displayed.
                                DisplayPortSetting2(0, analogCommunicationCartridgeTableLayout, lblPortNo11, lblCommMode11, lblCommOption11, lblSlaveNumber11);


                                Label lblPortNo21 = new Label();
                                lblPortNo21.AutoSize = true;
                                analogCommunicationCartridgeTableLayout.Controls.Add(lblPortNo21, 0, 2);

                                Label lblCommMode21 = new Label();
                                lblCommMode21.AutoSize = true;
                                analogCommunicationCartridgeTableLayout.Controls.Add(lblCommMode21, 1, 2);

                                Label lblCommOption21 = new Label();
                                lblCommOption21.AutoSize = true;
                                analogCommunicationCartridgeTableLayout.Controls.Add(lblCommOption21, 2, 2);

                                Label lblSlaveNumber21 = new Label();
                                lblSlaveNumber21.AutoSize = true;
                                analogCommunicationCartridgeTableLayout.Controls.Add(lblSlaveNumber21, 3, 2);

                                DisplayPortSetting2(1, analogCommunicationCartridgeTableLayout, lblPortNo21, lblCommMode21, lblCommOption21, lblSlaveNumber21);
                                break;
                        }
                        break;
                    }
                // Types 29 and 30: ports 1 and 2, read and shown as for types 20 and 21.
                case (EnumPLCTypes)29:
                case (EnumPLCTypes)30:
                    {
                        //maint, RS232C COM2
                        bytCommParams1 = BitConverter.GetBytes(objFAS.CommunicationParametersPort1);
                        //maint, RS485 COM3
                        bytCommParams2 = BitConverter.GetBytes(objFAS.CommunicationParametersPort2);
                        this.ReadCommunicationParametersForPort(bytCommParams1, 1);
                        this.ReadCommunicationParametersForPort(bytCommParams2, 2);
                        arrCommDevice[0] = objFAS.CommunicationSlaveNoPort1;
                        arrCommDevice[1] = objFAS.CommunicationSlaveNoPort2;
                        analogCommunicationCartridgeTableLayout.RowCount = 2;
                        for (int rowindex = 0; rowindex < analogCommunicationCartridgeTableLayout.RowCount; ++rowindex)
                        {
                            analogCommunicationCartridgeTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
                        }
                        Label lblPortNo11 = new Label();
                        lblPortNo11.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblPortNo11, 0, 1);

                        Label lblCommMode11 = new Label();
                        lblCommMode11.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblCommMode11, 1, 1);

                        Label lblCommOption11 = new Label();
                        lblCommOption11.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblCommOption11, 2, 1);

                        Label lblSlaveNumber11 = new Label();
                        lblSlaveNumber11.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblSlaveNumber11, 3, 1);

                        DisplayPortSetting2(0, analogCommunicationCartridgeTableLayout, lblPortNo11, lblCommMode11, lblCommOption11, lblSlaveNumber11);


                        Label lblPortNo21 = new Label();
                        lblPortNo21.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblPortNo21, 0, 2);

                        Label lblCommMode21 = new Label();
                        lblCommMode21.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblCommMode21, 1, 2);

                        Label lblCommOption21 = new Label();
                        lblCommOption21.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblCommOption21, 2, 2);

                        Label lblSlaveNumber21 = new Label();
                        lblSlaveNumber21.AutoSize = true;
                        analogCommunicationCartridgeTableLayout.Controls.Add(lblSlaveNumber21, 3, 2);

                        DisplayPortSetting2(1, analogCommunicationCartridgeTableLayout, lblPortNo21, lblCommMode21, lblCommOption21, lblSlaveNumber21);
                        break;
                    }
                // Other PLC types: nothing is read and no rows or labels are added.
                default:
                    break;
            }
        }
        /// <summary>
        /// Shows the two consecutive ports belonging to the communication module at slotNo on node
        /// nodeNo. The first port number comes from GetCommunicationPortFromModuleSlotNo. That port
        /// and the next are read with their slave numbers into the shared arrays, two rows of
        /// labels are added to the table, and DisplayPortSetting2 is given the zero-based indexes
        /// port - 1 and port. Example: a first port of 4 fills array indexes 3 and 4 and shows
        /// labels "4" and "5".
        /// </summary>
        private void FunctionAreaSettingsDataToModule(TableLayoutPanel analogCommunicationCartridgeTableLayout,int nodeNo, int slotNo)//FP0 C CPU
        {
            //get the actual communication ports:
            int port = this.GetCommunicationPortFromModuleSlotNo(nodeNo, slotNo);

            // -1 means no communication module sits at that slot; returning here keeps the arrays
            // and the table untouched and avoids indexing with port - 1 = -2.
            if (port == -1)
            {
                return;
            }
            //maint protocol exists for all communication ports
            byte[] bytCommParams1 = BitConverter.GetBytes(objFAS.GetCommunicationParametersPortN(port));
            // The second port is port + 1; its parameters come from the same objFAS lookup used
            // for the first.
            byte[] bytCommParams2 = BitConverter.GetBytes(objFAS.GetCommunicationParametersPortN(port+1));
            // The port number is passed one-based here, unlike the zero-based index passed to
            // DisplayPortSetting2 below.
            this.ReadCommunicationParametersForPort(bytCommParams1, port);
            this.ReadCommunicationParametersForPort(bytCommParams2, port + 1);
            // port - 1 converts the one-based port number to the arrays' zero-based index,
            // matching what ReadCommunicationParametersForPort uses.
            arrCommDevice[port - 1] = objFAS.GetCommSlaveNumber(port);
            arrCommDevice[port - 1 + 1] = objFAS.GetCommSlaveNumber(port + 1);

            // Two rows, one per port of the module; the labels go in rows 1 and 2.
            analogCommunicationCartridgeTableLayout.RowCount = 2;

            for (int rowindex = 0; rowindex < analogCommunicationCartridgeTableLayout.RowCount; ++rowindex)
            {
                analogCommunicationCartridgeTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            }

            Label lblPortNo11 = new Label();
            lblPortNo11.AutoSize = true;
            analogCommunicationCartridgeTableLayout.Controls.Add(lblPortNo11, 0, 1);

            Label lblCommMode11 = new Label();
            lblCommMode11.AutoSize = true;
            analogCommunicationCartridgeTableLayout.Controls.Add(lblCommMode11, 1, 1);

            Label lblCommOption11 = new Label();
            lblCommOption11.AutoSize = true;
            analogCommunicationCartridgeTableLayout.Controls.Add(lblCommOption11, 2, 1);

            Label lblSlaveNumber11 = new Label();
            lblSlaveNumber11.AutoSize = true;
            analogCommunicationCartridgeTableLayout.Controls.Add(lblSlaveNumber11, 3, 1);

            // port - 1 is the zero-based index of the first port, so the label shows port itself.
            DisplayPortSetting2(port - 1,analogCommunicationCartridgeTableLayout, lblPortNo11, lblCommMode11, lblCommOption11, lblSlaveNumber11);


            Label lblPortNo21 = new Label();
            lblPortNo21.AutoSize = true;
            analogCommunicationCartridgeTableLayout.Controls.Add(lblPortNo21, 0, 2);

            Label lblCommMode21 = new Label();
            lblCommMode21.AutoSize = true;
            analogCommunicationCartridgeTableLayout.Controls.Add(lblCommMode21, 1, 2);

            Label lblCommOption21 = new Label();
            lblCommOption21.AutoSize = true;
            analogCommunicationCartridgeTableLayout.Controls.Add(lblCommOption21, 2, 2);

            Label lblSlaveNumber21 = new Label();
            lblSlaveNumber21.AutoSize = true;
            analogCommunicationCartridgeTableLayout.Controls.Add(lblSlaveNumber21, 3, 2);

            // port - 1 + 1 is the index of the second port, so its label shows port + 1.
            DisplayPortSetting2(port - 1 +1, analogCommunicationCartridgeTableLayout, lblPortNo21, lblCommMode21, lblCommOption21, lblSlaveNumber21);

        }

        /// <summary>
        /// Maps a slot number to the first communication port number of the module there, or
        /// returns -1 when no communication module is found at that slot. Module positions are
        /// counted only after an FC6ACPUModule in the node's configured list, and communication
        /// modules take ports in pairs starting at 4. Example: with a CPU, then a module of a
        /// counted non-communication type, then a communication module, slot 2 is the communication
        /// module and the result is 4; a second communication module after it would get 6.
        /// </summary>
        private int GetCommunicationPortFromModuleSlotNo(int nodeNo, int slotNo)
        {
            // First port number handed to a communication module; it grows by two for each
            // communication module passed.
            int standardPort = 4;
            // One-based position of the current module among the counted modules.
            int cartridgeSlot = 1;
            // Set on reaching a CPU module; modules listed before it are skipped entirely, and it
            // stays set for the rest of the list.
            bool isAfterCPU = false;
            for (int i = 0; i < listOfConfiguredModules[nodeNo].Count; i++)
            {
                if (listOfConfiguredModules[nodeNo][i] is FC6ACPUModule)
                {
                    isAfterCPU = true;
                }
                else
                {
                    if (isAfterCPU)
                    {
                        // A communication module takes two ports, so passing one without a match
                        // moves the next candidate port on by two.
                        if (FC6AExpansionModulesInfo.IsCommunicationModule(listOfConfiguredModules[nodeNo][i].FC6AExpansionModuleType))
                        {
                            // cartridgeSlot is compared before it is advanced for this module, so
                            // the module's own position is the one matched.
                            if (cartridgeSlot == slotNo)
                            {
                                return standardPort;
                            }
                            else
                            {
                                standardPort += 2;
                            }
                        }
                        //detect special modules
                        string strStrippedExpansionModuleType = listOfConfiguredModules[nodeNo][i].FC6AExpansionModuleType;
                        // Reached for every module after the CPU that was not returned above,
                        // including communication modules, so they advance the slot count too.
                        // Modules with an empty type or of the interface, master or slave kinds do
                        // not take a slot, and the next module reuses the same slot number.
                        if ((strStrippedExpansionModuleType != String.Empty)
                            && (!FC6AExpansionModulesInfo.IsExpansionInterfaceModule(strStrippedExpansionModuleType))
                            && (!FC6AExpansionModulesInfo.IsExpansionMasterModule(strStrippedExpansionModuleType))
                            && (!FC6AExpansionModulesInfo.IsExpansionSlaveModule(strStrippedExpansionModuleType)))
                        {
                            cartridgeSlot += 1;
                        }
                    }
                }
            }
            // Reached when the list ends without a communication module at slotNo, including when
            // no CPU module is present.
            return -1;
        }

        /// <summary>
        /// Returns the first communication port of the module at list position index of node
        /// nodeNo, or -1 when index is out of range or that entry is not a communication module.
        /// Unlike GetCommunicationPortFromModuleSlotNo, it counts every communication module in the
        /// list, with no CPU check and no slot counting, and other modules do not move the port
        /// number. Example: for a list whose entries 1 and 3 are communication modules, index 1
        /// gives 4 and index 3 gives 6.
        /// </summary>
        private int GetCommunicationPortFromConfiguredModulesIndex(int nodeNo,int index)
        {
            const int standardPort = 4;

            int actualCommunicationPort = standardPort;
            for (int i = 0; i < listOfConfiguredModules[nodeNo].Count; i++)
            {
                // Only communication modules are compared with index, so an index pointing at any
                // other module never matches.
                if (FC6AExpansionModulesInfo.IsCommunicationModule(listOfConfiguredModules[nodeNo][i].FC6AExpansionModuleType))
                {
                    // index is a position in the full list, counting the CPU and every other
                    // module, not the slot number used by GetCommunicationPortFromModuleSlotNo.
                    if (index == i)
                    {
                        return actualCommunicationPort;
                    }
                    
                    // Moving past a communication module reserves its two ports.
                    actualCommunicationPort += 2;     
                }
            }
            return -1;
        }
        /// <summary>
        /// Unpacks one port's parameters: bytes 0, 1, 2 and 3 of commParams go to the select-input,
        /// time-over, format and mode arrays. portNo is one-based and becomes index portNo - 1, so
        /// portNo must be at least 1 and commParams must hold at least four bytes. A later call for
        /// the same port overwrites the earlier values.
        /// </summary>
        private void ReadCommunicationParametersForPort(byte[] commParams, int portNo)
        {
            this.arrCommSelectInput[portNo - 1] = commParams[0];
            this.arrCommTimeOver[portNo - 1] = commParams[1];
            this.arrCommFormat[portNo - 1] = commParams[2];
            this.arrCommMode[portNo - 1] = commParams[3];
        }

        /// <summary>
        /// Display port Setting for R Series CPU or FC6 system
        /// </summary>
        public  void DisplayPortSetting2(int portNo, TableLayoutPanel analogCommunicationCartridgeTableLayout,
                                               Label portNolabel, Label CommunicationMode, Label CommunicationOtion,
                                               Label SlaveNumber)
        {
            // port No
            string strPort = System.Convert.ToString(portNo + 1);
            // portNo is a zero-based index into the shared arrays; the displayed port number is
            // that index plus one, so index 0 reads "1".
            portNolabel.Text = strPort;
            //Communication Mode
            string strCommunicationMode = string.Empty;

            // The mode byte selects a localized name; a value matching no case leaves the mode
            // text empty.
            switch (arrCommMode[portNo])
            {
                case 0:
                    strCommunicationMode = resourceManager.GetMLString("IDS_MAINTENANCE_PROTOCOL");
                    break;
                case 16:
                    strCommunicationMode = resourceManager.GetMLString("IDS_USER_PROTOCOL");
                    break;
                case 1:
                    strCommunicationMode = resourceManager.GetMLString("IDS_MODEM_PROTOCOL");
                    break;
                case 32:
                    strCommunicationMode = resourceManager.GetMLString("IDS_DATA_LINK_MASTER");
                    break;
                case 48:
                    strCommunicationMode = resourceManager.GetMLString("IDS_DATA_LINK_SLAVE");
                    break;
                case 64:
                    strCommunicationMode = resourceManager.GetMLString("IDS_MODBUS_RTU_SLAVE");
                    break;
                case 80:
                    strCommunicationMode = resourceManager.GetMLString("IDS_MODBUS_ASCII_SLAVE");
                    break;
                case 96:
                    strCommunicationMode = resourceManager.GetMLString("IDS_MODBUS_RTU_MASTER");
                    break;
                case 112:
                    strCommunicationMode = resourceManager.GetMLString("IDS_MODBUS_ASCII_MASTER");
                    break;
                case 128:
                    strCommunicationMode = resourceManager.GetMLString("IDS_MODBUS_TCP_MASTER");
                    break;
                case 144:
                    strCommunicationMode = resourceManager.GetMLString("IDS_MODBUS_TCP_SLAVE");
                    break;
            }
            CommunicationMode.Text = strCommunicationMode;
            
            //Communication Option
            // baud Rate:
            int iBaudrate = 0;
            // The low three bits of the format byte pick the baud rate. They can only give 0 to 7,
            // all of which are listed, so the default case is not reached by this switch.
            switch (arrCommFormat[portNo] & 7 )
            {
                case 0:
                    iBaudrate = 1200;
                    break;
                case 1:
                    iBaudrate = 2400;
                    break;
                case 2:
                    iBaudrate = 4800;
                    break;
                case 3:
                    iBaudrate = 9600;
                    break;
                case 4:
                    iBaudrate = 19200;
                    break;
                case 5:
                    iBaudrate = 38400;
                    break;
                case 6:
                    iBaudrate = 57600;
                    break;
                case 7:
                    iBaudrate = 115200;
                    break;
                default:
                    iBaudrate = 9600;
                    break;
            }
           
            // The option text starts with the baud rate and, for most modes, continues with data
            // bits, parity and stop bits separated by dashes.
            string strCommunicationOption = Convert.ToString(iBaudrate); 
            // For modes 32 and 48 this switch only reassigns the local mode string, which was
            // copied to its label earlier, so the option label keeps just the baud rate.
            switch (arrCommMode[portNo])
            {
                //stamdard for R Series Based
                case 32:
                    strCommunicationMode = resourceManager.GetMLString("IDS_DATA_LINK_MASTER");//"Data Link Master";
                    break;
                case 48:
                    strCommunicationMode = resourceManager.GetMLString("IDS_DATA_LINK_SLAVE"); //"DataLinkSlave";
                    break;
                default:
                    //stamdard for R Series Based
                    strCommunicationOption += "-";
                    // Bit 0x20 set gives 8 data bits; clear gives 7.
                    strCommunicationOption += Convert.ToString((arrCommFormat[portNo] & 0x20) != 0 ? "8" : "7") + "-";
                    
                    // A format byte of exactly zero is handled apart from the parity bits and
                    // shows Even. Example: format 0 gives "1200-7-", then the Even text, then
                    // "-1".
                    if (arrCommFormat[portNo] != 0)
                    {
                        // Bits 3 and 4 select parity; the value 0x18 matches no case, so nothing
                        // is appended and the next dash follows directly.
                        switch (arrCommFormat[portNo] & 0x18)
                        {
                            case 0:
                                strCommunicationOption += resourceManager.GetMLString("IDS_FAS_NONE");
                                break;
                            case 8:
                                strCommunicationOption += resourceManager.GetMLString("IDS_ODD");
                                break;
                            case 16:
                                strCommunicationOption += resourceManager.GetMLString("IDS_EVEN");
                                break;
                        }
                    }
                    else
                    {
                        strCommunicationOption += resourceManager.GetMLString("IDS_EVEN");//for FP0_E base
                    }
                    strCommunicationOption += "-";
                    // Bit 0x40 set gives 2 stop bits; clear gives 1. Example: format 0x63 has low
                    // bits 3, bits 0x20 and 0x40 set and parity bits clear, giving "9600-8-", then
                    // the none text, then "-2".
                    strCommunicationOption += Convert.ToString((arrCommFormat[portNo] & 0x40) != 0 ? "2" : "1");
                    break;
            }
            CommunicationOtion.Text = strCommunicationOption;
            
            //slave Number
            string strSlaveNumber = string.Empty;
            // Bit 0x80 of the format byte switches the slave-number column from the stored slave
            // number to a data register name tied to the port index.
            if ((arrCommFormat[portNo] & 0x80) == 0x80)//special Register
            {
                // Indexes 0, 1 and 2 each have a fixed register name; higher indexes use one of
                // two numbered ranges.
                switch (portNo)
                {
                    case 0:
                        strSlaveNumber = "D8100";
                        break;
                    case 1:
                        strSlaveNumber = "D8102";
                        break;
                    case 2:
                        strSlaveNumber = "D8103";
                        break;
                    default:
                        // Indexes 3 to 8 count from "D8040" and indexes 9 to 32 count from
                        // "D8735", each with the offset passed to
                        // GlobalFunctions.IncrementOperand; indexes above 32 leave the text empty.
                        // Example: index 5 passes offset 2 from "D8040".
                        if ((3 <= portNo) && (portNo <= 8))
                        {
                            strSlaveNumber = GlobalFunctions.IncrementOperand("D8040", (uint)(portNo - 3));
                        }
                        else if ((9 <= portNo) && (portNo <= 32))
                        {
                            strSlaveNumber = GlobalFunctions.IncrementOperand("D8735", (uint)(portNo - 9));
                        }
                        break;
                }
            }
            else
            {
                // Without bit 0x80 the mode decides: modes 16, 32, 96, 112 and 128 show the
                // not-necessary text. Every other mode, 144 included, shows the slave number
                // stored in arrCommDevice for this index.
                switch (arrCommMode[portNo])
                {
                    case 16:
                    case 32:
                    case 96:
                    case 112:
                    case 128:
                        strSlaveNumber = resourceManager.GetMLString("IDS_NOT_NECESSARY");// "Not necessary";
                        break;
                    case 144:
                    default:
                        strSlaveNumber = Convert.ToString(arrCommDevice[portNo]);
                        break;
                }
            }
            // The slave-number label is written on every call, and is empty when no case set a
            // value.
            SlaveNumber.Text = strSlaveNumber;
        }
    }
}
