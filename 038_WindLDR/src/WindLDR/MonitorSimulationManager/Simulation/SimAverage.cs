/*
 * Simulates a sampling-average instruction. Each call with the logic input on reads one sample
 * from IN and folds it into a running sum, maximum and minimum kept in instance fields. After the
 * count held in S (0 meaning 65536) has been reached, or at once when the S_N1 condition bit is
 * on, it writes the average, maximum and minimum next to D and sets the A1 bit. Execute checks the
 * context and routes Word, Integer, Double and Long to NumericDataAverage and Float to
 * RealDataAverage. The execute field carries a batch across calls, and the complete field stops
 * repeated outputs while the condition stays on.
 */
using System;
using System.Text;
using Misc = WindLDR.DataClasses.Online;
using Globals = WindLDR.Globals;
using System.Windows.Forms;
using GlobalFunctions = WindLDR.Globals.Functions.GlobalFunctions;


namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimAverage : InstructionImpl
    {
        /// <summary>
        /// Running sum for the integer data types, kept as a long. Even 65536 samples of the
        /// largest 32-bit unsigned value come to about 2.8e14, which fits without overflow.
        /// </summary>
        private long totalValue;
        /// <summary>
        /// Extremes are stored as int. For Word and Double they are compared and written back as
        /// unsigned, so only the bit pattern matters.
        /// </summary>
        private int maximum;
        private int minimum;

        /// <summary>
        /// Float-path accumulators: the sum is a double and the extremes are floats. They are reset
        /// only by RealDataAverage, separately from the integer fields.
        /// </summary>
        private double totalValueD;
        private float maximumF;
        private float minimumF;

        // 積算回数
        private uint samplingCount;
        // 実行フラグ初期化済
        private bool execute;
        // 完了済（１度発火のみ）
        private bool complete;

        public SimAverage()
        {
        }

        public SimAverage(Parameter parameter)
            : base(parameter)
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            // An interrupt program may not run this instruction, so the call reports error 18 and
            // ANDs false into the calculation register before leaving.
            if (simulatorPLC.IsOperatingInterruptProg())
            {
                simulatorPLC.UserProgramExecutionEror(18);
                simulatorPLC.GetCalcRegister().AND(false);
                return;
            }

            // Turning the input off clears execute, so the next on call starts a fresh batch.
            // Samples summed so far are dropped without being output.
            if (simulatorPLC.GetCalcRegister().Top() == false)
            {
                this.execute = false;
                return;
            }

            Misc.MonitorOperand dataBase1 = this.m_Parameter.GetOperand(0); // サンプリングした 入力データレジスタ (IN)
            Misc.MonitorOperand dataCondition = this.m_Parameter.GetOperand(1); // サンプリング回数保存 条件 (S_N1)
            Misc.MonitorOperand dataSampling = this.m_Parameter.GetOperand(2); // サンプリング回数保存レジスタ	(S)
            Misc.MonitorOperand dataAverage = this.m_Parameter.GetOperand(3); // 計算したAVE値出力レジスタ	(D)
            Misc.MonitorOperand dataFlag = this.m_Parameter.GetOperand(4); // ビットフラグ	(A1)
            // Output layout: 16-bit types write the maximum to D+1 and the minimum to D+2. 32-bit
            // and Float types write the maximum to D+2 (the same object as dataMinimum) and the
            // minimum to D+4.
            Misc.MonitorOperand dataMaximum = new Misc.MonitorOperand(dataAverage.OperandString);
            dataMaximum.IncrementOperand(1);
            Misc.MonitorOperand dataMinimum = new Misc.MonitorOperand(dataAverage.OperandString);
            dataMinimum.IncrementOperand(2);

            Misc.MonitorOperand dataMaximumD = dataMinimum;
            Misc.MonitorOperand dataMinimumD = new Misc.MonitorOperand(dataAverage.OperandString);
            dataMinimumD.IncrementOperand(4);


            bool isConditionOn = GetOneBitValue(dataCondition, simulatorPLC); // 条件値
            // After the condition has forced an output, calls do nothing while the condition stays
            // on. The first call with it off finds execute cleared, starts a new batch and resets
            // complete in the initialization block.
            if (isConditionOn && this.complete)
            {
                return;
            }

            uint sampling = this.Get16BitValue(dataSampling, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);

            // A stored count of 0 stands for 65536 samples, the one count a 16-bit word cannot
            // hold.
            if (sampling == 0)
            {
                sampling = 0x10000; // 0 or 65536
            }

            switch (this.m_Parameter.DataType)
            {
                case Globals.Enums.EnumDataTypes.Word:
                case Globals.Enums.EnumDataTypes.Integer:
                case Globals.Enums.EnumDataTypes.Double:
                case Globals.Enums.EnumDataTypes.Long:
                    this.NumericDataAverage(simulatorPLC, dataBase1, dataAverage, dataMaximum, dataMinimum, dataMaximumD, dataMinimumD, dataFlag, isConditionOn, sampling);
                    break;
                case Globals.Enums.EnumDataTypes.Float:
                    this.RealDataAverage(simulatorPLC, dataBase1, dataAverage, dataMaximumD, dataMinimumD, dataFlag, isConditionOn, sampling);
                    break;
            }
        }

        /// <summary>
        /// Reads one sample and adds it to the sum, maximum and minimum. When the condition flag
        /// (passed in as complete) is on, or the sample count reaches sampling, it writes the
        /// rounded average, maximum and minimum and sets the flag bit.
        /// </summary>
        private void NumericDataAverage(SimPLC simulatorPLC, Misc.MonitorOperand dataBase1, Misc.MonitorOperand dataAverage, Misc.MonitorOperand dataMaximum, Misc.MonitorOperand dataMinimum, Misc.MonitorOperand dataMaximumD, Misc.MonitorOperand dataMinimumD, Misc.MonitorOperand dataFlag, bool complete, uint sampling)
        {
            uint dataValue = 0;
            switch (this.m_Parameter.DataType)
            {
                case Globals.Enums.EnumDataTypes.Word:
                    dataValue = this.Get16BitValue(dataBase1, this.m_Parameter.DataType, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);
                    break;
                case Globals.Enums.EnumDataTypes.Integer:
                    // Integer samples are sign-extended. For example, 0xFFFF becomes 0xFFFFFFFF,
                    // which the int casts below read as -1.
                    dataValue = (uint)(short)this.Get16BitValue(dataBase1, this.m_Parameter.DataType, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);
                    break;
                case Globals.Enums.EnumDataTypes.Double:
                case Globals.Enums.EnumDataTypes.Long:
                    dataValue = this.Get32BitValue(dataBase1, this.m_Parameter.DataType, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);
                    break;
            }

            // 最初の命令の入力時なら初期化
            if (this.execute == false)
            {
                // The first sample of a batch seeds the maximum and minimum, so neither starts
                // from zero. That sample is still counted and summed below like any other.
                this.totalValue = 0;
                this.maximum = (int)dataValue;
                this.minimum = (int)dataValue;
                // サンプリング数 初期化
                this.samplingCount = 0;
                // 実行
                this.execute = true;
                // 実行完了
                this.complete = false;
            }

            // サンプリング回数++;
            this.samplingCount++;

            switch (this.m_Parameter.DataType)
            {
                // Word and Double are unsigned here: a Double of 0xFFFFFFFF adds 4294967295 to the
                // sum and counts as the largest possible value.
                case Globals.Enums.EnumDataTypes.Word:
                case Globals.Enums.EnumDataTypes.Double:
                    this.totalValue += dataValue;
                    if ((uint)this.maximum < dataValue)
                    {
                        this.maximum = (int)dataValue;
                    }
                    if ((uint)this.minimum > dataValue)
                    {
                        this.minimum = (int)dataValue;
                    }
                    break;
                case Globals.Enums.EnumDataTypes.Integer:
                case Globals.Enums.EnumDataTypes.Long:
                    // Integer and Long are signed, so the same 0xFFFFFFFF bits add -1 and count as
                    // less than zero.
                    this.totalValue += (int)dataValue;
                    if (this.maximum < (int)dataValue)
                    {
                        this.maximum = (int)dataValue;
                    }
                    if (this.minimum > (int)dataValue)
                    {
                        this.minimum = (int)dataValue;
                    }
                    break;
            }

            // 処理回数分行った場合
            if (complete || sampling <= this.samplingCount)
            {
                double avgValue;
                avgValue = (double)this.totalValue / this.samplingCount;
                // Rounds half away from zero, because the cast to long truncates. For example, 5
                // over 2 gives 2.5 + 0.5, which becomes 3, and -5 over 2 gives -2.5 - 0.5, which
                // becomes -3.
                if (avgValue < 0)
                {
                    avgValue = avgValue - 0.5;
                }
                else
                {
                    avgValue = avgValue + 0.5;
                }

                long average;
                average = (long)avgValue;
                switch (this.m_Parameter.DataType)
                {
                    case Globals.Enums.EnumDataTypes.Word:
                    case Globals.Enums.EnumDataTypes.Integer:
                        this.Set16BitValue(dataAverage, (ushort)average, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
                        this.Set16BitValue(dataMaximum, (ushort)this.maximum, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
                        this.Set16BitValue(dataMinimum, (ushort)this.minimum, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
                        break;
                    case Globals.Enums.EnumDataTypes.Double:
                    case Globals.Enums.EnumDataTypes.Long:
                        this.Set32BitValue(dataAverage, (uint)average, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
                        this.Set32BitValue(dataMaximumD, (uint)this.maximum, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
                        this.Set32BitValue(dataMinimumD, (uint)this.minimum, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
                        break;
                }


                // The flag is only ever set on here. Clearing execute afterwards makes the next
                // call begin a new batch with that call's sample.
                this.SetOneBitValue(dataFlag, true/*valueOn*/, simulatorPLC);

                // 実行未済に戻す
                this.execute = false;
            }


            // Records a condition-forced output, so the early return in Execute applies while the
            // condition stays on.
            if (complete)
            {
                // 実行完了済
                this.complete = true;
            }
        }

        /// <summary>
        /// Uses the same batching as NumericDataAverage, but initializes before reading the sample.
        /// A NaN or otherwise invalid sample therefore leaves the batch open with its count
        /// unchanged.
        /// </summary>
        private void RealDataAverage(SimPLC simulatorPLC, Misc.MonitorOperand dataBase1, Misc.MonitorOperand dataAverage, Misc.MonitorOperand dataMaximum, Misc.MonitorOperand dataMinimum, Misc.MonitorOperand dataFlag, bool complete, uint sampling)
        {
            // 最初の命令の入力時なら初期化
            if (this.execute == false)
            {
                this.totalValueD = 0.0;
                // Seeding with the opposite float extremes lets the first valid sample replace
                // both the maximum and the minimum.
                this.maximumF = float.MinValue; //  -3.4E+38;         
                this.minimumF = float.MaxValue; // 3.4E+38;         
                // サンプリング数 初期化
                this.samplingCount = 0;
                // 実行
                this.execute = true;
                // 実行完了
                this.complete = false;
            }

            float dataValue = 0;
            // Reinterprets the 32 raw register bits as an IEEE single-precision value instead of
            // converting the integer value.
            dataValue = BitConverter.ToSingle(BitConverter.GetBytes(this.Get32BitValue(dataBase1, this.m_Parameter.DataType, simulatorPLC, Globals.Enums.EnumOperandTypes.IR)), 0);
            if (!GlobalFunctions.IsValidFloatValue(dataValue))
            {
                simulatorPLC.UserProgramExecutionEror(28); // シミュレーター側でNaNだったら「NaNも　しくは非正規化数」エラーを発生させる
                return;
            }



            // サンプリング回数++;
            this.totalValueD += dataValue;
            this.samplingCount++;
            if (this.maximumF < dataValue)
            {
                this.maximumF = dataValue;
            }
            if (this.minimumF > dataValue)
            {
                this.minimumF = dataValue;
            }

            // 処理回数分行った場合
            if (complete || sampling <= this.samplingCount)
            {
                float average;
                // The average is taken in double and then narrowed to float. Unlike the integer
                // path, there is no rounding step.
                average = (float)(this.totalValueD / this.samplingCount);

                uint out_average;
                uint out_dataMaximum;
                uint out_dataMinimum;

                try
                {
                    // Turns each float back into its raw bit pattern for the 32-bit register
                    // write. If any conversion throws, all three outputs are written as 0.
                    out_average = System.BitConverter.ToUInt32(System.BitConverter.GetBytes(average), 0);
                    out_dataMaximum = System.BitConverter.ToUInt32(System.BitConverter.GetBytes(this.maximumF), 0);
                    out_dataMinimum = System.BitConverter.ToUInt32(System.BitConverter.GetBytes(this.minimumF), 0);
                }
                catch
                {
                    out_dataMinimum = out_dataMaximum = out_average = 0;
                }

                this.Set32BitValue(dataAverage, out_average, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
                this.Set32BitValue(dataMaximum, out_dataMaximum, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
                this.Set32BitValue(dataMinimum, out_dataMinimum, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);

                this.SetOneBitValue(dataFlag, true/*valueOn*/, simulatorPLC);

                // 実行未済に戻す
                this.execute = false;
            }

            if (complete)
            {
                // 実行完了済
                this.complete = true;
            }
        }
    }
}
