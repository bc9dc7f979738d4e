/*
 * Decodes one PID instruction's machine code into a series of display mnemonics, one per field,
 * each placed at the absolute byte address it came from. PIDTouch walks a single cursor
 * (machineBuffer) forward from the instruction start, so the fields must be read in this exact
 * order. The input-method entries it builds early are consulted again by GetMinMaxPV and by the
 * later unsigned-or-signed checks. GetSignalTypeAndDataType is called once with the analog input
 * number read from the block, and its signal type and data type then steer the formatting of alarm
 * and set-point values. At the end both address counters advance by a fixed 126 bytes.
 */
using System;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DataClasses.PLCs
{
    internal partial class ObmelioToMnemonicFormatFunctions
    {
        /// <summary>
        /// Appends the header entry and then every parameter field in byte order, using
        /// machineBuffer as an absolute index into machineCode. Counting from programAddress, the
        /// fields run: header 0–5, input method 6, analog input 7, output method 8, bytes 9–17, a
        /// skipped gap 18–23, 16-bit words 24–61, four alarm blocks 62–93, a skipped gap 94–101,
        /// and S1/S2/S3 operands from 102. The method reads offsets up to at least 103 directly, so
        /// a shorter array throws IndexOutOfRangeException.
        /// </summary>
        public static void PIDTouch(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            string temp;
            int instructionNum;

            // The first byte of the block is turned into its decimal text and passed through the
            // symbol table, which supplies the operand shown on the header entry.
            byte spData = machineCode[programAddress];
            string spValue = plc.SymbolTable.CheckAndAdd(spData.ToString());
            IMnemonic mnemonic = new Mnemonic(new System.Drawing.Point(programAddress, 0), instruction.OperatorName, spValue);

            // The header entry owns the first six raw bytes of the block, from programAddress to
            // programAddress + 5.
            for (instructionNum = 0; instructionNum < 6; instructionNum++)
            {
                mnemonic.SetMachineCode(instructionNum, machineCode[programAddress + instructionNum]);
            }

            mnemonic.MachineCodeBytes = 6;
            mnemonicList.AddMnemonic(mnemonic);

            int machineBuffer = 0;
            // From here on the cursor is absolute: it starts at programAddress + 6, the
            // input-method byte.
            machineBuffer = machineBuffer + programAddress + 6;

            temp = string.Empty;
            temp = "Input ";
            // Both entries share one byte position, and only mnemonic1 owns the byte. mnemonic2
            // has zero bytes and only shows the data type.
            IMnemonic mnemonic1 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, temp);
            IMnemonic mnemonic2 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, temp);
            mnemonic1.MachineCodeBytes = 1;
            mnemonic2.MachineCodeBytes = 0;
            // Input byte mapping: 128 gives Data Register/Integer, 192 gives Data Register/Word, 0
            // gives Analog/Integer, 64 gives Analog/Word. Any other value leaves both operands as
            // "Input ", which GetMinMaxPV and the later Word checks then match against nothing.
            if (machineCode[machineBuffer] == 128 || machineCode[machineBuffer] == 192)
            {
                // The text built here is exactly "Input Data Register" or "Input Analog".
                // GetMinMaxPV and the Alarm/SP conditions compare against those strings, so the
                // wording must not change independently.
                mnemonic1.Operand = temp + "Data Register";
                if (machineCode[machineBuffer] == 128)
                {
                    mnemonic2.Operand = "Integer";
                }
                else if (machineCode[machineBuffer] == 192)
                {
                    mnemonic2.Operand = "Word";
                }
            }
            else if (machineCode[machineBuffer] == 64 || machineCode[machineBuffer] == 0)
            {
                mnemonic1.Operand = temp + "Analog";
                if (machineCode[machineBuffer] == 0)
                {
                    mnemonic2.Operand = "Integer";
                }
                else if (machineCode[machineBuffer] == 64)
                {
                    mnemonic2.Operand = "Word";
                }
            }

            mnemonic1.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            mnemonicList.AddMnemonic(mnemonic1);
            mnemonicList.AddMnemonic(mnemonic2);

            machineBuffer++;

            temp = "Output Method PV ";
            // Offset 7 holds the analog input number as a raw byte. It is shown as-is and also
            // kept as an int, 0–255, for the signal-type lookup further down.
            IMnemonic mnemonic3 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, machineCode[machineBuffer].ToString());

            mnemonic3.MachineCodeBytes = 1;
            mnemonic3.Operand = machineCode[machineBuffer].ToString();
            // Reparsing the decimal text of a single byte always succeeds, so selectedAnalogInput
            // lies between 0 and 255.
            int selectedAnalogInput = Convert.ToInt32(mnemonic3.Operand);
            mnemonic3.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            mnemonicList.AddMnemonic(mnemonic3);

            machineBuffer++;
            temp = "Analog";
            // Three entries share offset 8. mnemonic4 owns the byte, while mnemonic5 (limit mode)
            // and mnemonic6 (direction) take zero bytes and are display-only.
            IMnemonic mnemonic4 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, temp);
            mnemonic4.MachineCodeBytes = 1;

            IMnemonic mnemonic5 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, temp);
            mnemonic5.MachineCodeBytes = 0;

            IMnemonic mnemonic6 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, temp);
            mnemonic6.MachineCodeBytes = 0;
            // Output byte mapping: 0x80 chooses data register over analog, 0x10 chooses Limit over
            // Disable, and 0x08 chooses Direct over Reverse. For example, 152 = 128 + 16 + 8 gives
            // "Output Data Register", "Limit", "Direct". A value outside the eight listed ones
            // leaves all three entries reading "Analog".
            if (machineCode[machineBuffer] == 128 || machineCode[machineBuffer] == 144)
            {
                mnemonic4.Operand = "OutputDataRegister";
                if (machineCode[machineBuffer] == 128)
                {
                    mnemonic5.Operand = "Disable";
                }
                else if (machineCode[machineBuffer] == 144)
                {
                    mnemonic5.Operand = "Limit";
                }

                mnemonic6.Operand = "Reverse";
            }
            else if (machineCode[machineBuffer] == 0 || machineCode[machineBuffer] == 16)
            {
                mnemonic4.Operand = "Output Analog";
                if (machineCode[machineBuffer] == 0)
                {
                    mnemonic5.Operand = "Disable";
                }
                else if (machineCode[machineBuffer] == 16)
                {
                    mnemonic5.Operand = "Limit";
                }

                mnemonic6.Operand = "Reverse";
            }
            else if (machineCode[machineBuffer] == 136 || machineCode[machineBuffer] == 152)
            {
                mnemonic4.Operand = "Output Data Register";
                if (machineCode[machineBuffer] == 136)
                {
                    mnemonic5.Operand = "Disable";
                }
                else if (machineCode[machineBuffer] == 152)
                {
                    mnemonic5.Operand = "Limit";
                }

                mnemonic6.Operand = "Direct";
            }
            else if (machineCode[machineBuffer] == 8 || machineCode[machineBuffer] == 24)
            {
                mnemonic4.Operand = "Output AnalogOutput";
                if (machineCode[machineBuffer] == 8)
                {
                    mnemonic5.Operand = "Disable";
                }
                else if (machineCode[machineBuffer] == 24)
                {
                    mnemonic5.Operand = "Limit";
                }

                mnemonic6.Operand = "Direct";
            }

            mnemonic4.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            mnemonicList.AddMnemonic(mnemonic4);
            mnemonicList.AddMnemonic(mnemonic5);
            mnemonicList.AddMnemonic(mnemonic6);

            machineBuffer++;
            // Offset 9 is shown as its plain decimal byte value.
            IMnemonic mnemonic7 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, machineCode[machineBuffer].ToString());

            mnemonic7.MachineCodeBytes = 1;
            mnemonic7.Operand = machineCode[machineBuffer].ToString();
            mnemonic7.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            mnemonicList.AddMnemonic(mnemonic7);
            machineBuffer++;
            string value = string.Empty;
            // The two field bytes go into a four-byte buffer whose upper two bytes are zero, so
            // ToInt32 yields the unsigned value and ToInt16 the signed one. On a little-endian
            // host byte 0 is the low byte: bytes 0x18, 0xFC read as 64536 through ToInt32 and
            // -1000 through ToInt16.
            byte[] byteArr = new byte[4];
            byteArr[2] = 0;
            byteArr[3] = 0;
            byteArr[0] = machineCode[machineBuffer];
            byteArr[1] = machineCode[machineBuffer + 1];
            // The word at offsets 10–11 is formatted by GetMinMaxPV, which chooses signed or
            // unsigned from the input-method entries built above. The entry records two raw bytes
            // and does not set MachineCodeBytes here.
            value = GetMinMaxPV(mnemonic1, mnemonic2, value, byteArr);
            IMnemonic mnemonic8 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, value);
            mnemonic8.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonic8.SetMachineCode(1, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonicList.AddMnemonic(mnemonic8);

            value = string.Empty;
            byteArr = new byte[4];
            byteArr[2] = 0;
            byteArr[3] = 0;
            byteArr[0] = machineCode[machineBuffer];
            byteArr[1] = machineCode[machineBuffer + 1];
            // Offsets 12–13 use the same input-method rule as the previous word.
            value = GetMinMaxPV(mnemonic1, mnemonic2, value, byteArr);
            IMnemonic mnemonic9 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, value);
            mnemonic9.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonic9.SetMachineCode(1, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonicList.AddMnemonic(mnemonic9);

            value = string.Empty;
            // Offsets 14–15 and 16–17 are always read straight from machineCode as signed 16-bit
            // values, whatever the input method is.
            value = BitConverter.ToInt16(machineCode, machineBuffer).ToString();
            IMnemonic mnemonic10 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, value);
            mnemonic10.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonic10.SetMachineCode(1, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonicList.AddMnemonic(mnemonic10);

            value = string.Empty;
            value = BitConverter.ToInt16(machineCode, machineBuffer).ToString();
            IMnemonic mnemonic11 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, value);
            mnemonic11.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonic11.SetMachineCode(1, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonicList.AddMnemonic(mnemonic11);
            // The cursor jumps from offset 18 to 24, so bytes 18–23 are not decoded into any
            // entry.
            machineBuffer = machineBuffer + 6;
            // These three entries carry no machine code. They only add fixed labels at offset 24
            // ahead of the alarm words.
            IMnemonic mnemonic12 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, "PV 0");
            mnemonic12.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(mnemonic12);
            mnemonic12 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, "MV 0");
            mnemonic12.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(mnemonic12);
            mnemonic12 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, "Operating Status");
            mnemonic12.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(mnemonic12);
            value = string.Empty;
            // The analog input number from offset 7 chooses a cartridge byte index in the function
            // area settings, starting from base 288. Inputs outside 2–5 leave signalType and
            // dataType empty, which makes every temperature test below false.
            IFunctionAreaSettings fas = plc.GetFunctionAreaSettings();
            string signalType = string.Empty;
            string dataType = string.Empty;
            GetSignalTypeAndDataType(selectedAnalogInput, ref signalType, ref dataType, fas, 256 + 32);
            byteArr = new byte[4];
            byteArr[2] = 0;
            byteArr[3] = 0;
            byteArr[0] = machineCode[machineBuffer];
            byteArr[1] = machineCode[machineBuffer + 1];
            // Because && binds tighter than ||, this reads as ((Type B or Type C) and Fahrenheit)
            // or (data-register input with Word type). When it is true, the word is shown unsigned
            // (0–65535); otherwise it is shown signed (-32768–32767).
            if (((signalType == XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B")) ||
                (signalType == XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C"))) &&
                (dataType == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit")) || ((mnemonic1.Operand == "Input Data Register") && (mnemonic2.Operand == "Word")))
            {
                instructionNum = BitConverter.ToInt32(byteArr, 0);
                value = instructionNum.ToString();
            }
            else
            {
                value = BitConverter.ToInt16(byteArr, 0).ToString();
            }

            temp = "Alarm 1 " + value;
            // Alarm 1 takes offsets 24–25, and Alarm 2 takes 26–27 under the same
            // unsigned-or-signed rule.
            IMnemonic mnemonic13 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, temp);
            mnemonic13.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonic13.SetMachineCode(1, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonicList.AddMnemonic(mnemonic13);

            value = string.Empty;
            byteArr = new byte[4];
            byteArr[2] = 0;
            byteArr[3] = 0;
            byteArr[0] = machineCode[machineBuffer];
            byteArr[1] = machineCode[machineBuffer + 1];
            if (((signalType == XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B")) ||
                (signalType == XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C"))) &&
                (dataType == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit")) || ((mnemonic1.Operand == "Input Data Register") && (mnemonic2.Operand == "Word")))
            {
                instructionNum = BitConverter.ToInt32(byteArr, 0);
                value = instructionNum.ToString();
            }
            else
            {
                value = BitConverter.ToInt16(byteArr, 0).ToString();
            }

            temp = "Alarm 2 " + value;
            IMnemonic mnemonic14 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, temp);
            mnemonic14.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonic14.SetMachineCode(1, Convert.ToByte(machineCode[machineBuffer]));
            mnemonicList.AddMnemonic(mnemonic14);
            machineBuffer++;

            value = string.Empty;
            // The sampling period at offsets 28–29 is always read as unsigned 16-bit.
            value = BitConverter.ToUInt16(machineCode, machineBuffer).ToString();
            temp = "Sampling Period " + value;
            IMnemonic mnemonic15 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, temp);
            mnemonic15.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonic15.SetMachineCode(1, Convert.ToByte(machineCode[machineBuffer]));
            mnemonicList.AddMnemonic(mnemonic15);
            machineBuffer++;

            value = string.Empty;
            value = BitConverter.ToUInt16(machineCode, machineBuffer).ToString();
            // The control mode word at offsets 30–31 maps 0–3 to PID, P, PI and PD. Any other
            // value stays as its decimal text, for example "Control Mode 7".
            switch (value)
            {
                case "0":
                    value = "PID";
                    break;

                case "1":
                    value = "P";
                    break;

                case "2":
                    value = "PI";
                    break;

                case "3":
                    value = "PD";
                    break;
            }

            temp = "Control Mode " + value;
            IMnemonic mnemonic16 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, temp);
            mnemonic16.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonic16.SetMachineCode(1, Convert.ToByte(machineCode[machineBuffer]));
            mnemonicList.AddMnemonic(mnemonic16);
            machineBuffer++;

            value = string.Empty;
            byteArr = new byte[4];
            byteArr[2] = 0;
            byteArr[3] = 0;
            byteArr[0] = machineCode[machineBuffer];
            byteArr[1] = machineCode[machineBuffer + 1];
            // The set point at offsets 32–33 follows the same temperature/Word rule as Alarm 1 and
            // Alarm 2.
            if (((signalType == XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B")) || (signalType == XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C"))) && (dataType == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit")) || ((mnemonic1.Operand == "Input Data Register") && (mnemonic2.Operand == "Word")))
            {
                instructionNum = BitConverter.ToInt32(byteArr, 0);
                value = instructionNum.ToString();
            }
            else
            {
                value = BitConverter.ToInt16(byteArr, 0).ToString();
            }

            temp = "SP " + value;
            IMnemonic mnemonic17 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, temp);
            mnemonic17.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonic17.SetMachineCode(1, Convert.ToByte(machineCode[machineBuffer]));
            mnemonicList.AddMnemonic(mnemonic17);
            machineBuffer++;

            value = string.Empty;
            // The proportional band at offsets 34–35 is signed 16-bit.
            value = BitConverter.ToInt16(machineCode, machineBuffer).ToString();
            temp = "Proportional Band " + value;
            IMnemonic mnemonic18 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, temp);
            mnemonic18.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonic18.SetMachineCode(1, Convert.ToByte(machineCode[machineBuffer]));
            mnemonicList.AddMnemonic(mnemonic18);
            machineBuffer++;

            // The integral time (36–37) and derivative time (38–39) are zero-extended into four
            // bytes, so they always display unsigned. For example, bytes 0xFF, 0xFF display as
            // 65535.
            byteArr = new byte[4];
            byteArr[2] = 0;
            byteArr[3] = 0;
            byteArr[0] = machineCode[machineBuffer];
            byteArr[1] = machineCode[machineBuffer + 1];
            instructionNum = BitConverter.ToInt32(byteArr, 0);
            value = instructionNum.ToString();

            temp = "Integral Time " + value;
            IMnemonic mnemonic19 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, temp);
            mnemonic19.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonic19.SetMachineCode(1, Convert.ToByte(machineCode[machineBuffer]));
            mnemonicList.AddMnemonic(mnemonic19);
            machineBuffer++;

            byteArr = new byte[4];
            byteArr[2] = 0;
            byteArr[3] = 0;
            byteArr[0] = machineCode[machineBuffer];
            byteArr[1] = machineCode[machineBuffer + 1];
            instructionNum = BitConverter.ToInt32(byteArr, 0);
            value = instructionNum.ToString();

            temp = "Derivative Time " + value;
            IMnemonic mnemonic20 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, temp);
            mnemonic20.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonic20.SetMachineCode(1, Convert.ToByte(machineCode[machineBuffer]));
            mnemonicList.AddMnemonic(mnemonic20);
            machineBuffer++;

            // The derivative gain (40–41) and ARW (42–43) are signed 16-bit.
            value = BitConverter.ToInt16(machineCode, machineBuffer).ToString();
            temp = "Derivative Gain " + value;
            IMnemonic mnemonic21 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, temp);
            mnemonic21.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonic21.SetMachineCode(1, Convert.ToByte(machineCode[machineBuffer]));
            mnemonicList.AddMnemonic(mnemonic21);
            machineBuffer++;

            value = BitConverter.ToInt16(machineCode, machineBuffer).ToString();
            temp = "ARW " + value;
            IMnemonic mnemonic22 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, temp);
            mnemonic22.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonic22.SetMachineCode(1, Convert.ToByte(machineCode[machineBuffer]));
            mnemonicList.AddMnemonic(mnemonic22);
            machineBuffer++;
            value = string.Empty;
            byte[] byteArr1;
            // The AT bias at offsets 44–45 is zero-extended like the integral time, so it is never
            // shown as negative.
            byteArr1 = new byte[] { 0, 0, 0, 0 };
            byteArr1[0] = machineCode[machineBuffer];
            byteArr1[1] = machineCode[machineBuffer + 1];

            instructionNum = BitConverter.ToInt32(byteArr1, 0);
            value = instructionNum.ToString();

            temp = "AT Bias " + value;
            IMnemonic atBias = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, temp);
            atBias.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            atBias.SetMachineCode(1, Convert.ToByte(machineCode[machineBuffer]));
            mnemonicList.AddMnemonic(atBias);
            machineBuffer++;

            // The MV upper limit at offsets 46–47 is kept as an int because its size decides the
            // label of the limit-mode entry below.
            int upperLimit = BitConverter.ToInt16(machineCode, machineBuffer);
            temp = "MV Upper Limit " + upperLimit.ToString();
            IMnemonic mnemonic23 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, temp);
            mnemonic23.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonic23.SetMachineCode(1, Convert.ToByte(machineCode[machineBuffer]));
            mnemonicList.AddMnemonic(mnemonic23);
            machineBuffer++;

            // With an upper limit above 100 and a limit mode other than Disable, the limit-mode
            // entry is relabelled "Percentage". For example, output byte 16 with an upper limit of
            // 1000 turns "Limit" into "Percentage". An unmatched output byte ("Analog") is
            // relabelled as well.
            if (upperLimit > 100)
            {
                if (mnemonic5.Operand != "Disable")
                {
                    mnemonic5.Operand = "Percentage";
                }
            }

            // The MV lower limit (48–49), rate of change (50–51) and manual MV (52–53) are all
            // signed 16-bit.
            value = BitConverter.ToInt16(machineCode, machineBuffer).ToString();
            temp = "MV Lower Limit " + value;
            IMnemonic mnemonic24 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, temp);
            mnemonic24.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonic24.SetMachineCode(1, Convert.ToByte(machineCode[machineBuffer]));
            mnemonicList.AddMnemonic(mnemonic24);
            machineBuffer++;

            value = BitConverter.ToInt16(machineCode, machineBuffer).ToString();
            temp = "MV Rate Of Change " + value;
            IMnemonic mnemonic25 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, temp);
            mnemonic25.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonic25.SetMachineCode(1, Convert.ToByte(machineCode[machineBuffer]));
            mnemonicList.AddMnemonic(mnemonic25);
            machineBuffer++;

            value = BitConverter.ToInt16(machineCode, machineBuffer).ToString();
            temp = "Manual MV " + value;
            IMnemonic mnemonic26 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, temp);
            mnemonic26.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonic26.SetMachineCode(1, Convert.ToByte(machineCode[machineBuffer]));
            mnemonicList.AddMnemonic(mnemonic26);
            machineBuffer++;

            // "MV %" and "MV Analog" are label-only entries with no machine code. Each still moves
            // the cursor two bytes, so offsets 54–57 are stepped over undecoded.
            IMnemonic mnemonic27 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, "MV %");
            mnemonicList.AddMnemonic(mnemonic27);
            machineBuffer = machineBuffer + 2;

            mnemonic27 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, "MV Analog");
            mnemonicList.AddMnemonic(mnemonic27);
            machineBuffer = machineBuffer + 2;

            // The proportional band offset (58–59) and control period (60–61) are signed 16-bit.
            // After them the cursor sits at offset 62.
            value = BitConverter.ToInt16(machineCode, machineBuffer).ToString();
            temp = "Proportional Band Offset " + value;
            IMnemonic mnemonic28 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, temp);
            mnemonic28.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonic28.SetMachineCode(1, Convert.ToByte(machineCode[machineBuffer]));
            mnemonicList.AddMnemonic(mnemonic28);
            machineBuffer++;

            value = BitConverter.ToInt16(machineCode, machineBuffer).ToString();
            temp = "Control Period " + value;
            IMnemonic mnemonic29 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, temp);
            mnemonic29.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
            machineBuffer++;
            mnemonic29.SetMachineCode(1, Convert.ToByte(machineCode[machineBuffer]));
            mnemonicList.AddMnemonic(mnemonic29);
            machineBuffer++;

            // Alarms 3 to 6 each take four consecutive 16-bit words, 4 × 4 × 2 = 32 bytes, which
            // covers offsets 62–93. alrmVal holds the alarm type from word 0 so that word 1 can be
            // formatted by it, and it is reset for each alarm.
            for (int alrmNum = 3; alrmNum <= 6; alrmNum++)
            {
                int alrmVal = 0;
                for (int alrmEleNum = 0; alrmEleNum < 4; alrmEleNum++)
                {
                    // The loop reuses the buffer last built for the derivative time, whose upper
                    // two bytes are still zero. Only bytes 0 and 1 are overwritten, so ToInt32
                    // keeps giving zero-extended values here.
                    byteArr[0] = machineCode[machineBuffer];
                    byteArr[1] = machineCode[machineBuffer + 1];
                    // Word 0 is the alarm type. Values 0–9 become a label such as "Alarm 3 No",
                    // and any other value stays as its number.
                    if (alrmEleNum == 0)
                    {
                        value = BitConverter.ToInt16(byteArr, 0).ToString();
                        temp = value;
                        alrmVal = Convert.ToInt32(value);
                        instructionNum = Convert.ToInt32(value);
                        switch (instructionNum)
                        {
                            case 0:
                                temp = "Alarm " + alrmNum.ToString() + " No";
                                break;

                            case 1:
                                temp = "Alarm " + alrmNum.ToString() + "Upper Limit";
                                break;

                            case 2:
                                temp = "Alarm " + alrmNum.ToString() + "Lower Limit";
                                break;

                            case 3:
                                temp = "Alarm " + alrmNum.ToString() + "Upper/Lower Limits";
                                break;

                            case 4:
                                temp = "Alarm " + alrmNum.ToString() + "Upper/Lower Limits Range";
                                break;

                            case 5:
                                temp = "Alarm " + alrmNum.ToString() + "Process High";
                                break;

                            case 6:
                                temp = "Alarm " + alrmNum.ToString() + "Process Low";
                                break;

                            case 7:
                                temp = "Alarm " + alrmNum.ToString() + "Upper Limit Standby";
                                break;

                            case 8:
                                temp = "Alarm " + alrmNum.ToString() + "Lower Limit Standby";
                                break;

                            case 9:
                                temp = "Alarm " + alrmNum.ToString() + "Upper/Lower Limits Standby";
                                break;
                        }
                    }
                    else if (alrmEleNum == 1)
                    {
                        // Word 1 depends on the alarm type. Types 3, 4 and 9 show unsigned, types
                        // 5 and 6 show unsigned only for Fahrenheit Type B/C inputs, and every
                        // other type shows signed. For example, type 3 with bytes 0x18, 0xFC shows
                        // 64536, while type 1 shows -1000.
                        if ((alrmVal == 3) ||
                        (alrmVal == 4) ||
                        (alrmVal == 9))
                        {
                            instructionNum = BitConverter.ToInt32(byteArr, 0);
                            value = instructionNum.ToString();
                        }
                        else if ((alrmVal == 5) || (alrmVal == 6))
                        {
                            // Unlike the Alarm 1/2 and SP checks, this test has no
                            // data-register/Word clause. Only the temperature settings decide the
                            // format here.
                            if (((signalType == XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B")) ||
                            (signalType == XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C"))) &&
                            (dataType == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit")))
                            {
                                instructionNum = BitConverter.ToInt32(byteArr, 0);
                                value = instructionNum.ToString();
                            }
                            else
                            {
                                value = BitConverter.ToInt16(byteArr, 0).ToString();
                            }
                        }
                        else
                        {
                            value = BitConverter.ToInt16(byteArr, 0).ToString();
                        }

                        temp = value;
                    }
                    else if (alrmEleNum == 2)
                    {
                        // Word 2 is always unsigned, through the zero-extended buffer, and word 3
                        // is always signed.
                        instructionNum = BitConverter.ToInt32(byteArr, 0);
                        value = instructionNum.ToString();
                        temp = value;
                    }
                    else
                    {
                        value = BitConverter.ToInt16(byteArr, 0).ToString();
                        temp = value;
                    }

                    // Each alarm word becomes its own entry, recording both of its bytes at its
                    // own address.
                    IMnemonic mnemonic30 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, temp);
                    mnemonic30.SetMachineCode(0, Convert.ToByte(machineCode[machineBuffer]));
                    machineBuffer++;
                    mnemonic30.SetMachineCode(1, Convert.ToByte(machineCode[machineBuffer]));
                    mnemonicList.AddMnemonic(mnemonic30);
                    machineBuffer++;
                }
            }

            // The cursor moves from offset 94 to 102, so bytes 94–101 are not decoded.
            machineBuffer = machineBuffer + 8;
            int noOfBytes = 0;
            // GetMnemonicOperand decodes the operand starting at offset 102 and reports its length
            // through noOfBytes. A non-empty result is passed through the symbol table before it
            // is shown.
            string soperand = plc.GetMnemonicOperand(machineCode, machineBuffer, ref noOfBytes, 0);
            if (soperand != string.Empty)
            {
                soperand = plc.SymbolTable.CheckAndAdd(soperand);
            }

            IMnemonic mnemonic34 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, "S1 " + soperand);
            // S1 records the two raw bytes at offsets 102–103 and takes its byte count from the
            // length the decoder returned.
            for (int machCodeindex = 0; machCodeindex < 2; machCodeindex++)
            {
                mnemonic34.SetMachineCode(machCodeindex, machineCode[machineBuffer + machCodeindex]);
            }

            mnemonic34.MachineCodeBytes = (short)noOfBytes;
            mnemonicList.AddMnemonic(mnemonic34);

            machineBuffer = machineBuffer + 2;

            noOfBytes = 0;
            // S2 is decoded from offset 104 in the same way. Its raw bytes are copied up to the
            // count the new entry itself reports in MachineCodeBytes.
            soperand = plc.GetMnemonicOperand(machineCode, machineBuffer, ref noOfBytes, 0);
            if (soperand != string.Empty)
            {
                soperand = plc.SymbolTable.CheckAndAdd(soperand);
            }

            IMnemonic mnemonic35 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, "S2 " + soperand);
            for (int machCodeindex = 0; machCodeindex < mnemonic35.MachineCodeBytes; machCodeindex++)
            {
                mnemonic35.SetMachineCode(machCodeindex, machineCode[machineBuffer + machCodeindex]);
            }
            mnemonicList.AddMnemonic(mnemonic35);

            machineBuffer = machineBuffer + 2;

            noOfBytes = 0;
            // S3 is decoded from offset 106 in the same way as S2.
            soperand = plc.GetMnemonicOperand(machineCode, machineBuffer, ref noOfBytes, 0);
            if (soperand != string.Empty)
            {
                soperand = plc.SymbolTable.CheckAndAdd(soperand);
            }

            IMnemonic mnemonic36 = new Mnemonic(new System.Drawing.Point(machineBuffer, 0), string.Empty, "S3 " + soperand);
            for (int machCodeindex = 0; machCodeindex < mnemonic36.MachineCodeBytes; machCodeindex++)
            {
                mnemonic36.SetMachineCode(machCodeindex, machineCode[machineBuffer + machCodeindex]);
            }
            mnemonicList.AddMnemonic(mnemonic36);

            machineBuffer = machineBuffer + 4;
            // The instruction size is a fixed 126 bytes, added to both counters and independent of
            // how far machineBuffer got. Any change to the block layout must keep this constant in
            // step.
            codeIndex = codeIndex + 126;
            programAddress = programAddress + 126;
        }

        /// <summary>
        /// Formats the two-byte value in byteArr, whose upper bytes are zero, for the PV fields:
        /// "Word" gives the unsigned ToInt32 reading, and anything else gives the signed ToInt16
        /// reading. The data-register and analog branches behave the same. When the input method
        /// matches neither string, retVal comes back unchanged, which is string.Empty for both
        /// callers above.
        /// </summary>
        private static string GetMinMaxPV(IMnemonic inputMethodPV, IMnemonic dataType, string retVal, byte[] byteArr)
        {
            if (inputMethodPV.Operand == "Input Data Register")
            {
                if (dataType.Operand == "Word")
                {
                    retVal = BitConverter.ToInt32(byteArr, 0).ToString();
                }
                else
                {
                    retVal = BitConverter.ToInt16(byteArr, 0).ToString();
                }
            }
            else if (inputMethodPV.Operand == "Input Analog")
            {
                if (dataType.Operand == "Word")
                {
                    retVal = BitConverter.ToInt32(byteArr, 0).ToString();
                }
                else
                {
                    retVal = BitConverter.ToInt16(byteArr, 0).ToString();
                }
            }

            return retVal;
        }

        /// <summary>
        /// Maps analog input numbers 2, 3, 4 and 5 to cartridge indexes base+2, base+3, base+18 and
        /// base+19; with base 288 these are 290, 291, 306 and 307. For those inputs the settings
        /// object must be FAS_FT1A, or the cast throws InvalidCastException. Any other input leaves
        /// both ref strings as the caller passed them.
        /// </summary>
        private static void GetSignalTypeAndDataType(int selectedAnalogInput, ref string signalType, ref string dataType, IFunctionAreaSettings functionAreaSetting, int analogCartridgeByteIndex)
        {
            switch (selectedAnalogInput)
            {
                case 2:
                    signalType = ((FAS_FT1A)functionAreaSetting).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 2);
                    dataType = ((FAS_FT1A)functionAreaSetting).GetAnalogCartridgeDataTypeAsString(analogCartridgeByteIndex + 2);
                    break;

                case 3:
                    signalType = ((FAS_FT1A)functionAreaSetting).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 3);
                    dataType = ((FAS_FT1A)functionAreaSetting).GetAnalogCartridgeDataTypeAsString(analogCartridgeByteIndex + 3);
                    break;

                case 4:
                    signalType = ((FAS_FT1A)functionAreaSetting).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 18);
                    dataType = ((FAS_FT1A)functionAreaSetting).GetAnalogCartridgeDataTypeAsString(analogCartridgeByteIndex + 18);
                    break;

                case 5:
                    signalType = ((FAS_FT1A)functionAreaSetting).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 19);
                    dataType = ((FAS_FT1A)functionAreaSetting).GetAnalogCartridgeDataTypeAsString(analogCartridgeByteIndex + 19);
                    break;
            }
        }
    }
}
