/*
 * Draws the settings tables for FC6A expansion modules onto a Graphics surface: the two channels
 * of a PID module, the network and LCD settings of an HMI module, and the input/output device list
 * of a safety relay module. Each drawing method first fills a string grid or list with labels and
 * values, then derives a font height and column widths from the print area, and finally draws
 * every cell with drawRectString, one row per font height. The values come from state shared
 * across the class: fc6aExpansionModulesInfo with FC6A_RowNo and FC6A_SlotNo, the PLC's function
 * area settings, listOfConfiguredModules and ModuleTypeNo. These must describe the module being
 * printed before any of these methods is called. SetSignalTypeFromFASData separately turns a
 * numeric signal type code into a localized label.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using WindLDR;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WINDLDR
{
    /// <summary>
    /// 印刷管理クラス(FC6Aタイプ用)
    /// </summary>
    internal partial class PrintManagement
    {
        #region シグナルタイプの設定
        /// <summary>
        /// 現在の入力シグナルタイプをFASクラスに合わせて読み込むメソッド
        /// </summary>
        /// <param name="value">入力シグナルタイプに対応する数値</param>
        /// <returns>入力シグナルタイプ</returns>
        private string SetSignalTypeFromFASData(int value)
        {
            string signalType;

            // シグナルタイプ
            switch (value)
            {
                // Codes 1 to 23 each map to one resource key, with an English fallback text. For
                // example, a value of 4 returns the "4 to 20mA DC" label.
                case 1:
                    signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC");
                    break;

                case 2:
                    signalType = xmlResourceManager.GetMLString("FC6A_SIGNALTYPE_0", "-10 to +10V DC");
                    break;

                case 3:
                    signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC");
                    break;

                case 4:
                    signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC");
                    break;

                case 5:
                    signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K");
                    break;

                case 6:
                    signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J");
                    break;

                case 7:
                    signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R");
                    break;

                case 8:
                    signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S");
                    break;

                case 9:
                    signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B");
                    break;

                case 10:
                    signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E");
                    break;

                case 11:
                    signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T");
                    break;

                case 12:
                    signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N");
                    break;

                case 13:
                    signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C");
                    break;

                case 14:
                    signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100");
                    break;

                case 15:
                    signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000");
                    break;

                case 16:
                    signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100");
                    break;

                case 17:
                    signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000");
                    break;

                case 18:
                    signalType = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_NTC_THERMISTOR_0", "NTC Thermistor");
                    break;

                case 19:
                    signalType = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_0", "PTC Thermistor");
                    break;

                case 20:
                    signalType = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_NTC_THERMISTOR_1", "PTC Thermistor (Threshold)");
                    break;

                case 21:
                    signalType = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_OHM_0", "Ohm meter");
                    break;

                case 22:
                    signalType = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_0", "Expansion 0 to 20mA DC");
                    break;

                case 23:
                    signalType = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_1", "Expansion 4 to 20mA DC");
                    break;

                // Any code outside 1 to 23, including 0 and negative values, lands here, so the
                // method always returns a label and never throws for an unknown code.
                default:
                    // FC6AデフォルトのシグナルタイプはUnusedにします
                    signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused");
                    break;
            }
            return signalType;
        }
        #endregion

        /// <summary>
        /// PIDモジュール情報を表示します
        /// </summary>
        /// <param name="g">グラフィックメソッド</param>
        /// <param name="PrintTop">印刷項目の上</param>
        /// <param name="PrintLeft">印刷項目の左</param>
        /// <param name="printHeight">印刷項目の高さ</param>
        /// <param name="one_printwidth">印刷項目の幅</param>
        /// <param name="string_space_X">印刷文字間スペース(横方向)</param>
        /// <param name="string_space_Y">印刷文字間スペース(縦方向)</param>
        private void Show_Area4_PID(Graphics g, int PrintTop, int PrintLeft, int printHeight, int one_printwidth, int string_space_X, int string_space_Y)
        {
            // The grid has 26 rows and 4 columns. Rows 0 to 12 are the thirteen items of CH0, and
            // rows 13 to 25 repeat the same items in the same order for CH1, so row r and row r+13
            // always describe the same item. The columns are channel, group
            // (Input/Control/Output), item name and value. Any edit to one channel's rows must be
            // mirrored at the +13 offset.
            string[,] deviceString = new string[26, 4];
            double minVal = 0;
            double maxVal = 0;

            // Column 0 is filled for every row, but only rows 0 and 13 are actually drawn further
            // down.
            for (int i = 0; i < 13; i++)
            {
                // チャンネルをセットする
                deviceString[i, 0] = "CH0";
                deviceString[i + 13, 0] = "CH1";
            }

            // Rows 0 to 2 of each channel (input range and the two SP limits) belong to the Input
            // group.
            for (int i = 0; i < 3; i++)
            {
                // 入力をセットする
                deviceString[i, 1] = xmlResourceManager.GetMLString("INPUT_0", "Input");
                deviceString[i + 13, 1] = xmlResourceManager.GetMLString("INPUT_0", "Input");
            }

            // Rows 3 to 10 of each channel, from control mode through AT bias, belong to the
            // Control group.
            for (int i = 3; i < 11; i++)
            {
                // 制御
                deviceString[i, 1] = xmlResourceManager.GetMLString("TEMP_MODULE_CONTROL", "Control");
                deviceString[i + 13, 1] = xmlResourceManager.GetMLString("TEMP_MODULE_CONTROL", "Control");
            }
            // Rows 11 and 12 of each channel (the MV upper and lower limits) belong to the Output
            // group.
            for (int i = 11; i < 13; i++)
            {
                // 出力
                deviceString[i, 1] = xmlResourceManager.GetMLString("OUTPUT_0", "Output");
                deviceString[i + 13, 1] = xmlResourceManager.GetMLString("OUTPUT_0", "Output");
            }

            // minVal and maxVal are passed by ref to GetPIDSpMinMaxValues in the loop below, and
            // whatever that call leaves in them is what gets printed.
            minVal = 0;
            maxVal = 0;

            // スロット番号に対応したリストのインデックスを取得
            int flistIndex = fc6aExpansionModulesInfo.ConvertSlotNoToModuleIndex(FC6A_RowNo, FC6A_SlotNo);
            // Column 2 holds item names. Each CH0 row and its CH1 partner 13 rows later use the
            // same resource key, so both channels print identical labels.
            deviceString[0, 2] = xmlResourceManager.GetMLString("PID_INPUT_RANGE_1", "Input Range");
            deviceString[13, 2] = xmlResourceManager.GetMLString("PID_INPUT_RANGE_1", "Input Range");
            deviceString[1, 2] = xmlResourceManager.GetMLString("TEMP_MODULE_SP_CONV_MAX_1", "Set Point (SP) Upper Limit");
            deviceString[14, 2] = xmlResourceManager.GetMLString("TEMP_MODULE_SP_CONV_MAX_1", "Set Point (SP) Upper Limit");
            deviceString[2, 2] = xmlResourceManager.GetMLString("TEMP_MODULE_SP_CONV_MIN_1", "Set Point (SP) Lower Limit");
            deviceString[15, 2] = xmlResourceManager.GetMLString("TEMP_MODULE_SP_CONV_MIN_1", "Set Point (SP) Lower Limit");
            deviceString[3, 2] = xmlResourceManager.GetMLString("TEMP_MODULE_CTRL_MODE_1", "Control Mode");
            deviceString[16, 2] = xmlResourceManager.GetMLString("TEMP_MODULE_CTRL_MODE_1", "Control Mode");
            deviceString[4, 2] = xmlResourceManager.GetMLString("TEMP_MODULE_CTRL_ACTION_1", "Control Action");
            deviceString[17, 2] = xmlResourceManager.GetMLString("TEMP_MODULE_CTRL_ACTION_1", "Control Action");
            deviceString[5, 2] = xmlResourceManager.GetMLString("TEMP_MODULE_SP", "Set Point (SP)");
            deviceString[18, 2] = xmlResourceManager.GetMLString("TEMP_MODULE_SP", "Set Point (SP)");
            deviceString[6, 2] = xmlResourceManager.GetMLString("TEMP_MODULE_CTRL_P_BAND", "Proportional Band");
            deviceString[19, 2] = xmlResourceManager.GetMLString("TEMP_MODULE_CTRL_P_BAND", "Proportional Band");
            deviceString[7, 2] = xmlResourceManager.GetMLString("TEMP_MODULE_I_TIME_1", "Integral Time");
            deviceString[20, 2] = xmlResourceManager.GetMLString("TEMP_MODULE_I_TIME_1", "Integral Time");
            deviceString[8, 2] = xmlResourceManager.GetMLString("TEMP_MODULE_D_TIME_1", "Derivative Time");
            deviceString[21, 2] = xmlResourceManager.GetMLString("TEMP_MODULE_D_TIME_1", "Derivative Time");
            // ARW is written as a literal rather than looked up, so it stays the same in every
            // language.
            deviceString[9, 2] = "ARW";
            deviceString[22, 2] = "ARW";
            deviceString[10, 2] = xmlResourceManager.GetMLString("TEMP_MODULE_AT_BIAS_SETTING_1", "AT Bias");
            deviceString[23, 2] = xmlResourceManager.GetMLString("TEMP_MODULE_AT_BIAS_SETTING_1", "AT Bias");
            deviceString[11, 2] = xmlResourceManager.GetMLString("TEMP_MODULE_OUT_HIGH_LIMIT", "Output MV Upper Limit");
            deviceString[24, 2] = xmlResourceManager.GetMLString("TEMP_MODULE_OUT_HIGH_LIMIT", "Output MV Upper Limit");
            deviceString[12, 2] = xmlResourceManager.GetMLString("TEMP_MODULE_OUT_LOW_LIMIT", "Output MV Lower Limit");
            deviceString[25, 2] = xmlResourceManager.GetMLString("TEMP_MODULE_OUT_LOW_LIMIT", "Output MV Lower Limit");

            // PID設定値をとってくる。

            ITemperatureModuleBlocks tempModuleData = fc6aExpansionModulesInfo.GetPIDExpansionModuleData(flistIndex, FC6A_RowNo);

            // A single pass covers all 26 rows. Each case label pair handles one item for both
            // channels, and the inner if picks the CH0 or CH1 block by testing for the CH0 row
            // number.
            for (int i = 0; i < 26; i++)
            {
                switch (i)
                {
                    case 0:
                    case 13: // Input Range

                        if (i == 0)
                        {
                            deviceString[i, 3] = this.GetPIDInputRange(tempModuleData.Block4);
                        }
                        else
                        {
                            deviceString[i, 3] = this.GetPIDInputRange(tempModuleData.Block5);
                        }
                        break;

                    // GetPIDSpMinMaxValues fills both limits in one call, but only maxVal is
                    // printed here. The same call is made again for rows 2 and 15 to print minVal,
                    // so each limit is computed from its own channel's block.
                    case 1:
                    case 14: // SP最大値

                        if (i == 1)
                        {
                            this.GetPIDSpMinMaxValues(tempModuleData.Block4, ref minVal, ref maxVal);
                        }
                        else
                        {
                            this.GetPIDSpMinMaxValues(tempModuleData.Block5, ref minVal, ref maxVal);
                        }

                        deviceString[i, 3] = maxVal.ToString();
                        break;

                    case 2:
                    case 15: // SP最小値

                        if (i == 2)
                        {
                            this.GetPIDSpMinMaxValues(tempModuleData.Block4, ref minVal, ref maxVal);
                        }
                        else
                        {
                            this.GetPIDSpMinMaxValues(tempModuleData.Block5, ref minVal, ref maxVal);
                        }

                        deviceString[i, 3] = minVal.ToString();
                        break;

                    case 3:
                    case 16: // ControlMode

                        if (i == 3)
                        {
                            deviceString[i, 3] = this.GetPIDControlMode(tempModuleData.Block4);
                        }
                        else
                        {
                            deviceString[i, 3] = this.GetPIDControlMode(tempModuleData.Block5);
                        }
                        break;

                    case 4:
                    case 17: // ControlAction

                        // The control action is the first element of the channel's input block. 0
                        // prints the Heat label, and any other value prints Cool. These two
                        // lookups pass no fallback text.
                        int controlAction;
                        if (i == 4)
                        {
                            controlAction = tempModuleData.Block4[0];
                        }
                        else
                        {
                            controlAction = tempModuleData.Block5[0];
                        }
                        deviceString[i, 3] = (controlAction == 0) ? xmlResourceManager.GetMLString("TEMP_MODULE_CTRL_ACTION_HEAT") : xmlResourceManager.GetMLString("TEMP_MODULE_CTRL_ACTION_COOL"); // 0:Heat 1:Cool

                        break;

                    // The set point is raw block data run through
                    // ProcessFloatValueForBlockToDialogConversion before it is turned into text,
                    // so the printed value matches what the settings dialog shows.
                    case 5:
                    case 18: // SP
                        if (i == 5)
                        {
                            deviceString[i, 3] = (this.ProcessFloatValueForBlockToDialogConversion(tempModuleData.Block1[0])).ToString();
                        }
                        else
                        {
                            deviceString[i, 3] = (this.ProcessFloatValueForBlockToDialogConversion(tempModuleData.Block1[3])).ToString();
                        }
                        break;

                    // The proportional band needs both the channel's input block (Block4/Block5)
                    // and its tuning block (Block2/Block3), so GetProportionalBandValue receives
                    // both.
                    case 6:
                    case 19: // Proportional Band
                        if (i == 6)
                        {
                            deviceString[i, 3] = this.GetProportionalBandValue(tempModuleData.Block4, tempModuleData.Block2);
                        }
                        else
                        {
                            deviceString[i, 3] = this.GetProportionalBandValue(tempModuleData.Block5, tempModuleData.Block3);
                        }
                        break;

                    // The integral time is printed as the raw stored integer with a localized
                    // seconds suffix, with no scaling. The derivative time below follows the same
                    // pattern.
                    case 7:
                    case 20: // Integral Time
                        if (i == 7)
                        {
                            deviceString[i, 3] = tempModuleData.Block2[1].ToString() + xmlResourceManager.GetMLString("SEC_0", "sec");
                        }
                        else
                        {
                            deviceString[i, 3] = tempModuleData.Block3[1].ToString() + xmlResourceManager.GetMLString("SEC_0", "sec");
                        }
                        break;

                    case 8:
                    case 21: // Derivative Time
                        if (i == 8)
                        {
                            deviceString[i, 3] = tempModuleData.Block2[2].ToString() + xmlResourceManager.GetMLString("SEC_0", "sec");
                        }
                        else
                        {
                            deviceString[i, 3] = tempModuleData.Block3[2].ToString() + xmlResourceManager.GetMLString("SEC_0", "sec");
                        }
                        break;

                    // ARW, at index 3 of the tuning block, is printed as the raw number followed
                    // by a percent sign.
                    case 9:
                    case 22: // ARW
                        if (i == 9)
                        {
                            deviceString[i, 3] = tempModuleData.Block2[3].ToString() + "%";
                        }
                        else
                        {
                            deviceString[i, 3] = tempModuleData.Block3[3].ToString() + "%";
                        }
                        break;

                    // AT bias sits at index 36 of the channel's input block. It uses the same
                    // float conversion as the set point and always gets a Celsius suffix.
                    case 10:
                    case 23: // AT Bias
                        if (i == 10)
                        {
                            deviceString[i, 3] = (this.ProcessFloatValueForBlockToDialogConversion(tempModuleData.Block4[36])).ToString() + "℃";
                        }
                        else
                        {
                            deviceString[i, 3] = (this.ProcessFloatValueForBlockToDialogConversion(tempModuleData.Block5[36])).ToString() + "℃";
                        }
                        break;

                    // The MV upper and lower limits are indexes 20 and 21 of the tuning block,
                    // both printed as raw numbers with a percent sign.
                    case 11:
                    case 24: // Output MV Upper Limit
                        if (i == 11)
                        {
                            deviceString[i, 3] = tempModuleData.Block2[20].ToString() + "%";
                        }
                        else
                        {
                            deviceString[i, 3] = tempModuleData.Block3[20].ToString() + "%";
                        }
                        break;

                    case 12:
                    case 25: // Output MV Lower Limit
                        if (i == 12)
                        {
                            deviceString[i, 3] = tempModuleData.Block2[21].ToString() + "%";
                        }
                        else
                        {
                            deviceString[i, 3] = tempModuleData.Block3[21].ToString() + "%";
                        }
                        break;
                }
            }


            // The font height is the print height divided by FONT_COEFFICIENT, truncated to an
            // integer. If that falls below FONT_SIZE, it is replaced by the literal 10, not by
            // FONT_SIZE itself. Every row is one font height tall.
            int fonth = (int)((float)printHeight / FONT_COEFFICIENT);
            if (fonth < FONT_SIZE) fonth = 10;
            // The four column widths are fixed fractions of one_printwidth, together about 95% of
            // it. For example, a width of 880 gives 880/8.8 = 100, 880/5.3 = 166, 880/3.1 = 283
            // and 283, each truncated.
            int D_width = (int)((double)one_printwidth / 8.8);
            int M_width = (int)((double)one_printwidth / 5.3);
            int V_width = (int)((double)one_printwidth / 3.1);
            int L_width = (int)((double)one_printwidth / 3.1);
            // alignKind is declared outside the loop and set only on rows where a group label is
            // drawn, so its value carries over from earlier rows.
            int alignKind = 0;

            for (int i = 0; i < deviceString.GetLength(0); i++)
            {
                // The table starts to the right of the first print column, at PrintLeft +
                // one_printwidth + string_space_X. Row i is drawn i font heights below the top, so
                // CH1's first row lands 13 font heights down.
                int lp_top2 = PrintLeft + one_printwidth + string_space_X;
                int lp_top3 = PrintTop + string_space_Y;

                // The channel label is drawn only on the first row of each channel, so one label
                // heads a block of thirteen rows.
                if (i == 0 || i == 13)
                {
                    drawRectString(g, deviceString[i, 0], lp_top2, lp_top3 + (i * fonth), D_width, fonth, 13, true, true);
                }
                // A group label is drawn only on the first row of its group: 0/13 for Input, 3/16
                // for Control and 11/24 for Output. Each group uses its own alignment code (3, 8
                // or 2). The rows between are left without a group cell.
                if (i == 0 || i == 3 || i == 11 || i == 13 || i == 16 || i == 24)
                {
                    if (i == 0 || i == 13)
                    {
                        alignKind = 3;
                    }
                    if (i == 3 || i == 16)
                    {
                        alignKind = 8;
                    }
                    if (i == 11 || i == 24)
                    {
                        alignKind = 2;
                    }
                    drawRectString(g, deviceString[i, 1], lp_top2 + D_width, lp_top3 + (i * fonth), M_width, fonth, alignKind, true, true);
                }
                // The item name and value columns are drawn on every row. Their x positions are
                // running sums of the preceding column widths.
                drawRectString(g, deviceString[i, 2], lp_top2 + D_width + M_width, lp_top3 + (i * fonth), V_width, fonth, 0, false, true);
                drawRectString(g, deviceString[i, 3], lp_top2 + D_width + M_width + V_width, lp_top3 + (i * fonth), L_width, fonth, 0, false, true);
            }
        }


        /// <summary>
        /// HMIモジュール情報を表示します
        /// </summary>
        /// <param name="g">グラフィックメソッド</param>
        /// <param name="PrintTop">印刷項目の上</param>
        /// <param name="PrintLeft">印刷項目の左</param>
        /// <param name="printHeight">印刷項目の高さ</param>
        /// <param name="one_printwidth">印刷項目の幅</param>
        /// <param name="string_space_X">印刷文字間スペース(横方向)</param>
        /// <param name="string_space_Y">印刷文字間スペース(縦方向)</param>
        private void Show_Area4_HMI(Graphics g, int PrintTop, int PrintLeft, int printHeight, int one_printwidth, int string_space_X, int string_space_Y)
        {
            // 印刷内容文字列配列
            // タイトル,設定項目名,設定内容               
            string[,] deviceString = new string[6, 3];
            // Rows 0 to 4 share the network settings title and row 5 carries the LCD settings
            // title. Column 1 holds item names and column 2 holds values. None of these lookups
            // passes fallback text.
            deviceString[0, 0] = deviceString[1, 0] = deviceString[2, 0] = deviceString[3, 0] = deviceString[4, 0] = xmlResourceManager.GetMLString("NETWORK_SETTINGS_0");
            deviceString[5, 0] = xmlResourceManager.GetMLString("LCD_SETTINGS_0");
            deviceString[0, 1] = xmlResourceManager.GetMLString("NETWORK_IP_SETTINGS_0");
            deviceString[1, 1] = xmlResourceManager.GetMLString("SUBNET_MASK_1");
            deviceString[2, 1] = xmlResourceManager.GetMLString("DEFAULT_GATEWAY_1");
            deviceString[3, 1] = xmlResourceManager.GetMLString("PRIMARY_DNS_SERVER_1");
            deviceString[4, 1] = xmlResourceManager.GetMLString("SECONDARY_DNS_SERVER_1");
            deviceString[5, 1] = xmlResourceManager.GetMLString("MODULE_CONFIGURATION_MENU_LANGUAGE_0");

            // FASの設定に応じて設定する
            if (((FAS_FC6A)this.ladder.GetPlc().GetFunctionAreaSettings()).NetworkDhcpIpForHMIModule == (int)FunctionAreaSettings.FC6A_NetworkDhcpIpForHMIModule.DHCP)
            {
                // DHCPのとき
                for (int i = 0; i < 5; i++)
                {
                    // The same DHCP label is repeated for all five network rows.
                    deviceString[i, 2] = xmlResourceManager.GetMLString("IP_SETTING_DHCP");
                }
            }
            else if (((FAS_FC6A)this.ladder.GetPlc().GetFunctionAreaSettings()).NetworkDhcpIpForHMIModule == (int)FunctionAreaSettings.FC6A_NetworkDhcpIpForHMIModule.DATA_REGISTER)
            {
                // データレジスタで設定
                for (int i = 0; i < 5; i++)
                {
                    // The same data register label is repeated for all five network rows.
                    deviceString[i, 2] = xmlResourceManager.GetMLString("IP_SETTING_DATA_REGISTER");
                }
            }
            else
            {
                // ローカルで設定
                deviceString[0, 2] = ((FAS_FC6A)this.ladder.GetPlc().GetFunctionAreaSettings()).NetworkIpAddressForHMIModule[0].ToString() + "." + ((FAS_FC6A)this.ladder.GetPlc().GetFunctionAreaSettings()).NetworkIpAddressForHMIModule[1].ToString() + "."
                    + ((FAS_FC6A)this.ladder.GetPlc().GetFunctionAreaSettings()).NetworkIpAddressForHMIModule[2].ToString() + "." + ((FAS_FC6A)this.ladder.GetPlc().GetFunctionAreaSettings()).NetworkIpAddressForHMIModule[3].ToString();
                deviceString[1, 2] = ((FAS_FC6A)this.ladder.GetPlc().GetFunctionAreaSettings()).NetworkSubnetMaskForHMIModule[0].ToString() + "." + ((FAS_FC6A)this.ladder.GetPlc().GetFunctionAreaSettings()).NetworkSubnetMaskForHMIModule[1].ToString() + "."
                    + ((FAS_FC6A)this.ladder.GetPlc().GetFunctionAreaSettings()).NetworkSubnetMaskForHMIModule[2].ToString() + "." + ((FAS_FC6A)this.ladder.GetPlc().GetFunctionAreaSettings()).NetworkSubnetMaskForHMIModule[3].ToString();
                deviceString[2, 2] = ((FAS_FC6A)this.ladder.GetPlc().GetFunctionAreaSettings()).NetworkDefaultGatewayForHMIModule[0].ToString() + "." + ((FAS_FC6A)this.ladder.GetPlc().GetFunctionAreaSettings()).NetworkDefaultGatewayForHMIModule[1].ToString() + "."
                    + ((FAS_FC6A)this.ladder.GetPlc().GetFunctionAreaSettings()).NetworkDefaultGatewayForHMIModule[2].ToString() + "." + ((FAS_FC6A)this.ladder.GetPlc().GetFunctionAreaSettings()).NetworkDefaultGatewayForHMIModule[3].ToString();
                deviceString[3, 2] = ((FAS_FC6A)this.ladder.GetPlc().GetFunctionAreaSettings()).NetworkPrimaryDnsForHMIModule[0].ToString() + "." + ((FAS_FC6A)this.ladder.GetPlc().GetFunctionAreaSettings()).NetworkPrimaryDnsForHMIModule[1].ToString() + "."
                    + ((FAS_FC6A)this.ladder.GetPlc().GetFunctionAreaSettings()).NetworkPrimaryDnsForHMIModule[2].ToString() + "." + ((FAS_FC6A)this.ladder.GetPlc().GetFunctionAreaSettings()).NetworkPrimaryDnsForHMIModule[3].ToString();
                deviceString[4, 2] = ((FAS_FC6A)this.ladder.GetPlc().GetFunctionAreaSettings()).NetworkSecondaryDnsForHMIModule[0].ToString() + "." + ((FAS_FC6A)this.ladder.GetPlc().GetFunctionAreaSettings()).NetworkSecondaryDnsForHMIModule[1].ToString() + "."
                    + ((FAS_FC6A)this.ladder.GetPlc().GetFunctionAreaSettings()).NetworkSecondaryDnsForHMIModule[2].ToString() + "." + ((FAS_FC6A)this.ladder.GetPlc().GetFunctionAreaSettings()).NetworkSecondaryDnsForHMIModule[3].ToString();
            }

            // The LCD menu language is printed whatever the IP mode is, so row 5 always has a
            // value.
            deviceString[5, 2] = ((FAS_FC6A)this.ladder.GetPlc().GetFunctionAreaSettings()).LCDSetting.GetMenuLanguageOptions();

            // Same font height rule as in the PID table: the truncated quotient, or 10 when it is
            // below FONT_SIZE.
            int fonth = (int)((float)printHeight / FONT_COEFFICIENT);
            if (fonth < FONT_SIZE) fonth = 10;

            #region 文字数を全部表示できるだけの幅の取りかた            

            // The three column widths cover about 95% of one_printwidth. For example, 660 gives
            // 660/3.3 = 200, 660/2.2 = 300 and 660/5.3 = 124.
            int D_width = (int)((double)one_printwidth / 3.3);
            int M_width = (int)((double)one_printwidth / 2.2);
            int V_width = (int)((double)one_printwidth / 5.3);
            int alignKind = 0;

            // 印刷内容全体ループ
            for (int i = 0; i < deviceString.GetLength(0); i++)
            {
                int lp_top2 = PrintLeft + one_printwidth + string_space_X;
                int lp_top3 = PrintTop + string_space_Y;
                // The section title is drawn only where a section starts: row 0 centered for the
                // network rows and row 5 left aligned for the LCD row. Rows 1 to 4 get no title
                // cell.
                if (i == 0 || i == 5)
                {
                    if (i == 0)
                    {
                        alignKind = (int)MakeRectString.ALIGN_KIND.CENTER;
                    }

                    if (i == 5)
                    {
                        alignKind = (int)MakeRectString.ALIGN_KIND.LEFT;
                    }
                    drawRectString(g, deviceString[i, 0], lp_top2, lp_top3 + (i * fonth), D_width, fonth, alignKind, true, true);
                }
                // Item names and values are drawn on every row, left aligned, in the columns
                // following the title column.
                drawRectString(g, deviceString[i, 1], lp_top2 + D_width, lp_top3 + (i * fonth), M_width, (int)fonth, (int)MakeRectString.ALIGN_KIND.LEFT, false, true);
                drawRectString(g, deviceString[i, 2], lp_top2 + D_width + M_width, lp_top3 + (i * fonth), V_width, (int)fonth, (int)MakeRectString.ALIGN_KIND.LEFT, false, true); // 内容
            }
            #endregion
        }

        /// <summary>
        /// セーフティリレーモジュール情報を表示します
        /// </summary>
        /// <param name="g">グラフィックメソッド</param>
        /// <param name="PrintTop">印刷項目の上</param>
        /// <param name="PrintLeft">印刷項目の左</param>
        /// <param name="printHeight">印刷項目の高さ</param>
        /// <param name="one_printwidth">印刷項目の幅</param>
        /// <param name="string_space_X">印刷文字間スペース(横方向)</param>
        /// <param name="string_space_Y">印刷文字間スペース(縦方向)</param>
        /// <param name="lineIndex">拡張モジュール列</param>
        private void Shwo_Area4_SafetyRelayModule(Graphics g, int PrintTop, int PrintLeft, int printHeight, int one_printwidth, int string_space_X, int string_space_Y, int lineIndex = 0)
        {
            // These totals add up the input and output points of every module placed before this
            // one. They are passed on as offsets so that this module's device addresses continue
            // the numbering.
            int inputCount = 0;
            int outputCount = 0;
            int moduleStartIndex = (lineIndex == 0) ? fc6aExpansionModulesInfo.GetCPUModuleIndex() + 1 : 0;
            int moduleEndIndex = (FC6A_SlotNo > 0) ? fc6aExpansionModulesInfo.ConvertSlotNoToModuleIndex(lineIndex, FC6A_SlotNo) : 0;

            // 現在表示してるモジュールまでの入出力点数を算出
            for (int index = moduleStartIndex; index < moduleEndIndex; ++index)
            {
                // Each preceding module's raw point count passes through AdjustDeviceCount for its
                // type before it is added to the running totals.
                string moduleType = listOfConfiguredModules[lineIndex][index].FC6AExpansionModuleType;
                inputCount += ExpansionModuleEditor.AdjustDeviceCount(moduleType, ExpansionModuleEditor.GetNumberOfInputs(moduleType));
                outputCount += ExpansionModuleEditor.AdjustDeviceCount(moduleType, ExpansionModuleEditor.GetNumberOfOutputs(moduleType));
            }

            // 表示する入出力点数を設定
            int inputPoints = ExpansionModuleEditor.GetNumberOfInputs(this.ModuleTypeNo);
            int outputPoints = ExpansionModuleEditor.GetNumberOfOutputs(this.ModuleTypeNo);

            // Element 0 of the list is the header row of localized column titles. The device rows
            // added after it start at index 1, so each list index equals its printed row number.
            List<DevicePrintItem> inputOutputList = new List<DevicePrintItem>();
            DevicePrintItem titlePrintItem = new DevicePrintItem();
            titlePrintItem.deviceaddress = xmlResourceManager.GetMLString("ALLOCATION_NO_0", "Device Address");
            titlePrintItem.tagName = xmlResourceManager.GetMLString("TAG_NAME_0", "Tag Name");
            titlePrintItem.comment = xmlResourceManager.GetMLString("COMMENT_0", "Comment");
            titlePrintItem.used = xmlResourceManager.GetMLString("USED_0", "Used");
            inputOutputList.Add(titlePrintItem);
            // FC6Aの入力の設定
            SetPrintDeviceData(inputOutputList, inputPoints, "I", inputCount, this.ModuleTypeNo);
            // FC6Aの出力の設定
            SetPrintDeviceData(inputOutputList, outputPoints, "Q", outputCount, this.ModuleTypeNo);


            #region 文字数を全部表示できるだけの幅の取りかた            

            // Same font height rule as the other tables: the truncated quotient of the print
            // height, or 10 when it is below FONT_SIZE.
            int fonth = (int)((float)printHeight / FONT_COEFFICIENT);
            if (fonth < FONT_SIZE) fonth = 10;
            // The four column widths cover about 96% of one_printwidth. For example, 960 gives
            // 960/4.8 = 200, 960/4.4 = 218, 960/2.6 = 369 and 960/7.0 = 137.
            int denoteCodeWidth = (int)(one_printwidth / 4.8);
            int tagNameWidth = (int)(one_printwidth / 4.4);
            int commentWidth = (int)(one_printwidth / 2.6);
            int infoWidth = (int)(one_printwidth / 7.0);
            int lp_top2 = PrintLeft + one_printwidth + string_space_X;
            int lp_top3 = PrintTop + string_space_Y;

            // 入力・出力
            drawRectString(g, inputOutputList[0].deviceaddress, lp_top2, lp_top3, denoteCodeWidth, fonth, 0, true, true);
            drawRectString(g, inputOutputList[0].tagName, lp_top2 + denoteCodeWidth, lp_top3, tagNameWidth, (int)fonth, 0, true, true);
            drawRectString(g, inputOutputList[0].comment, lp_top2 + denoteCodeWidth + tagNameWidth, lp_top3, commentWidth, (int)fonth, 0, true, true);
            drawRectString(g, inputOutputList[0].used, lp_top2 + denoteCodeWidth + tagNameWidth + commentWidth, lp_top3, infoWidth, (int)fonth, 0, true, true);

            // Device rows start at index 1, each drawn index font heights below the header. The
            // list index doubles as the vertical position, which is why the header must stay at
            // element 0.
            for (int index = 1; index < inputOutputList.Count; ++index)
            {
                drawRectString(g, inputOutputList[index].deviceaddress, lp_top2, lp_top3 + (index * fonth), denoteCodeWidth, fonth, 0, false, true);
                drawRectString(g, inputOutputList[index].tagName, lp_top2 + denoteCodeWidth, lp_top3 + (index * fonth), tagNameWidth, (int)fonth, 0, false, true);
                drawRectString(g, inputOutputList[index].comment, lp_top2 + denoteCodeWidth + tagNameWidth, lp_top3 + (index * fonth), commentWidth, (int)fonth, 0, false, true);
                drawRectString(g, inputOutputList[index].used, lp_top2 + denoteCodeWidth + tagNameWidth + commentWidth, lp_top3 + (index * fonth), infoWidth, (int)fonth, 0, false, true);
            }

            #endregion
        }
    }
}
