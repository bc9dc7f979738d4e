/*
 * Encodes and decodes the settings of a weekly timer function block as a byte stream, and lists
 * them as column/value pairs for comparison. Encoding appends to the base class's shared static
 * byte list: one flag byte (bit 0 data register, bit 1 pulse output), then six bytes per parameter
 * tab (OFF day mask, ON day mask, ON time, OFF time), and possibly two zero padding bytes.
 * Decoding consumes the same layout from the front of a data buffer in the same order. It takes
 * the tab count from the second secondary operand and adds the rebuilt parameters to the block's
 * configuration. Day masks pass through seven-character strings, Sunday first, holding a day
 * initial or '-' in each position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using CommonClasses.DataClasses;
using CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using WindLDR.CommonInterfaces.BinaryCodeGenerator;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
	/// <summary>
	/// FBWeeklyTimer functional block
	/// </summary>
	[Serializable]
	public class FBWeeklyTimer : YearlyWeeklyProgramerBase
	{
		#region Members

		/// <summary>
		/// Weekly Parameters List 
		/// </summary>
		private List<WeeklyParameter> weekParameterList;

		#endregion Members

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the FBWeeklyTimer
		/// </summary>
		/// <param name="startPos">Start position of the FB</param>
		/// <param name="fbInfo">Information about the FB</param>
		public FBWeeklyTimer(Point startPos, IFunctionBlockInfo fbInfo)
			: base(startPos, fbInfo)
		{
			fbType = FBType.WEEKTIMER;
			weekParameterList = new List<WeeklyParameter>();
			
			// The configuration, not the weekParameterList field, supplies the flags and tabs used
			// by encoding, operand counting and comparison.
			this.fbElementConfiguration = new WeeklyTimerConfiguration();

			foreach (var each in this.InputConnectors)
			{
				each.IsInversionPossible = true;
			}
		}

		#endregion Constructor

		#region Public Methods

		/// <summary>
		/// Gets the parameter data
		/// </summary>
		/// <returns>value of type List<WeeklyParameter></returns>
		public List<WeeklyParameter> GetParameterData()
		{
			return this.weekParameterList;
		}

		/// <summary>
		/// Sets parameter list
		/// </summary>
		/// <param name="parameterData">value of type List<WeeklyParameter></param>
		public void SetParameterList(List<WeeklyParameter> parameterData)
		{
			// Copying before Clear keeps the items when the caller passes this same list back in;
			// a null argument throws from the List constructor.
			var items = new List<WeeklyParameter>(parameterData);
			this.weekParameterList.Clear();

			foreach (var each in items)
			{
				this.weekParameterList.Add(each);
			}
		}

		#endregion Public Methods

		#region Properties

		/// <summary>
		/// Gets or sets the weekparameterlist
		/// </summary>
		public List<WeeklyParameter> WeekParameterList
		{
			get
			{
				return this.weekParameterList;
			}

			set
			{
				// Replaces the reference, so GetParameterData and NumberOfParameterTabs see the
				// assigned list itself, not a copy.
				this.weekParameterList = value;
			}
		}

		/// <summary>
		/// Gets the number of paramter tabs
		/// </summary>
		public int NumberOfParameterTabs
		{
			get
			{
				// Counts the field's list, which can differ from the configuration's list used for
				// encoding.
				return this.GetParameterData().Count;
			}
		}

		#endregion

		#region Overriden Virtual Methods

		/// <summary>
		/// Gets the FBSpecificBinaryData
		/// </summary>
		/// <param name="parameters">object parameters</param>
		/// <returns>value of type byte</returns>
		public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
		{
			// This fixed offset is added to the byte count to give the total code size; for
			// example, 20 data bytes give 28.
			int startIndexOfParameterTabs = 8;
			int weeklyConfiguration = 0;
			// The base step runs first, so the flag byte and tabs are appended after whatever it
			// places in the shared list.
			this.GetFBSpecificBinaryData(ref parameters);

			var configuration = this.fbElementConfiguration as WeeklyTimerConfiguration;
			if (configuration.IsDataRegisterCheck)
			{
				weeklyConfiguration = 1;
			}
			if (configuration.IsPulseOutChecked)
			{
				weeklyConfiguration = weeklyConfiguration | 2;
			}
			// For example, with both options set the flag byte is 1 | 2 = 3.
			YearlyWeeklyProgramerBase.binaryData.Add(Convert.ToByte(weeklyConfiguration));

            var weekParameterList = configuration.GetParameterData();

            // At least one tab is always encoded. The default parameter is added to the list the
            // configuration returns, which matches the minimum of one tab in
            // GetNumberOfOcupiedOperands.
            if (weekParameterList.Count == 0)
            {
                WeeklyParameter weeklyParameter = new WeeklyParameter();               
                weekParameterList.Add(weeklyParameter);
            }

			this.ProcessWeekParameterSetting(weekParameterList);

			// Snapshot of the whole shared list, including any bytes added before this call.
			this.binaryparameters = new byte[YearlyWeeklyProgramerBase.binaryData.Count];
			YearlyWeeklyProgramerBase.binaryData.CopyTo(this.binaryparameters);

			this.binaryCodeTotalCodeBytes = (ushort)(startIndexOfParameterTabs + YearlyWeeklyProgramerBase.binaryData.Count);

			return this.binaryparameters;
		}

		/// <summary>
		/// Process week parameter setting
		/// </summary>
		/// <param name="parameterList">List of WeeklyParameter type</param>
		private void ProcessWeekParameterSetting(List<WeeklyParameter> parameterList)
		{
			byte onSettingDOW = 0;
			byte offSettingDOW = 0;
			string time = string.Empty;

			// Bit weight per day position, with index 0 as Sunday, following the DayOfWeek order
			// used by GetDayOfWeek.
			byte[] dowIndex = new byte[7] { 1, 2, 4, 8, 16, 32, 64 };

			foreach (var weekParameter in parameterList)
			{
				onSettingDOW = 0;
				offSettingDOW = 0;

				StringBuilder dow = null;
				//DOW Setting for OFF.

				string OFFDOW = "OFF DoW: ";
				dow = this.GetDayOfWeek(weekParameter.OFFSettingDay, dow);
				dow.Insert(0, OFFDOW);
				char[] OFFOperand = null;
				// The prefix is inserted and then stripped again, leaving the seven day
				// characters; for example, "-M---F-" gives 2 + 32 = 34.
				string stringDOWOperand = dow.ToString().Substring(OFFDOW.Length);
				OFFOperand = stringDOWOperand.ToCharArray();
				for (int day = 0; day < OFFOperand.Length; day++)
				{

					if (stringDOWOperand[day] != '-')
					{
						offSettingDOW += dowIndex[day];
					}
				}

				// The OFF mask is written before the ON mask, and the reader expects this order.
				YearlyWeeklyProgramerBase.binaryData.Add(offSettingDOW);

				//DOW Setting for ON.
				string ONDOW = "ON DoW: ";
				dow = this.GetDayOfWeek(weekParameter.OnSettingDay, dow);
				dow.Insert(0, ONDOW);
				stringDOWOperand = dow.ToString().Substring(ONDOW.Length);
				char[] ONOperand = stringDOWOperand.ToCharArray();

				for (int day = 0; day < ONOperand.Length; day++)
				{
					if (ONOperand[day] != '-')
					{
						onSettingDOW += dowIndex[day];
					}
				}

				YearlyWeeklyProgramerBase.binaryData.Add(onSettingDOW);

				//Time setting for ON.
				if (weekParameter.OnSettingTime.Days > 0)
				{
					// A span of one day or more is written as whole hours followed by "00";
					// exactly one day gives "2400".
					time = weekParameter.OnSettingTime.TotalHours + "00";
				}
				else
				{
					// Yields HHMM digits; for example, 08:30 becomes "08:30:00", then "08 30",
					// then "0830", and finally the integer 830.
					time = Regex.Replace(weekParameter.OnSettingTime.ToString().Replace(':', ' ').Substring(0, 5), @"\s+", "");
				}

				// Only the two low bytes are kept, so the HHMM value must fit in 16 bits.
				byte[] byteTimeONOperand = BitConverter.GetBytes(Convert.ToInt32(time));

				YearlyWeeklyProgramerBase.binaryData.Add(byteTimeONOperand[0]);
				YearlyWeeklyProgramerBase.binaryData.Add(byteTimeONOperand[1]);

				//Time setting for OFF
				if (weekParameter.OFFSettingTime.Days > 0)
				{
					time = weekParameter.OFFSettingTime.TotalHours + "00";
				}
				else
				{
					time = Regex.Replace(weekParameter.OFFSettingTime.ToString().Replace(':', ' ').Substring(0, 5), @"\s+", "");
				}

				byte[] byteTimeOFFOperand = BitConverter.GetBytes(Convert.ToInt32(time));

				YearlyWeeklyProgramerBase.binaryData.Add(byteTimeOFFOperand[0]);
				YearlyWeeklyProgramerBase.binaryData.Add(byteTimeOFFOperand[1]);
			}

            // Two zero bytes are appended when the total is not a multiple of four; after the last
            // tab, the reader drops such a zero pair.
            if (YearlyWeeklyProgramerBase.binaryData.Count() % 4 != 0)
            {
                YearlyWeeklyProgramerBase.binaryData.Add(0);
                YearlyWeeklyProgramerBase.binaryData.Add(0);
            }
        }

		/// <summary>
		/// Method to Get day of week
		/// </summary>
		/// <param name="DOWList">List containing day of week</param>
		/// <param name="DOW">day of week string builder</param>
		/// <returns>Day of week</returns>
		private StringBuilder GetDayOfWeek(List<string> DOWList, StringBuilder DOW)
		{
			// The incoming builder is ignored, and a new seven-character string is always built.
			DOW = new StringBuilder();
			for (int i = 0; i < 7; i++)
			{
				DayOfWeek day = (DayOfWeek)i;

				// Days are matched by their full English enum names, such as "Monday", so other
				// spellings are not found.
				if (DOWList.Contains(day.ToString()))
				{
					DOW.Append(day.ToString().Substring(0, 1));
				}
				else
				{
					DOW.Append("-");
				}
			}

			return DOW;
		}

		/// <summary>
		/// Reads the function block specific binary data
		/// </summary>
		/// <param name="codeFileData">Code file as a data buffer</param>
		/// <param name="block">value of type IFunctionBlock</param>
		/// <param name="symboltable">Symbol table TYPE value</param>
		public override void ReadFunctionBlockSpecificBinaryData(DataBuffer codeFileData, ref IFunctionBlock block, ISymbolTable symboltable)
		{
			// The generator is passed to the base step, which reads the common part of the buffer
			// before the flag byte is parsed here.
			var binaryCodeGenerator = new BinaryCodeGenerator(new FT1ABinaryCodeGenerator());

			this.SetFBSpecificBinaryData(ref codeFileData, binaryCodeGenerator, symboltable);

			int startOfTableBinaryData = 2;

			// The value 2 is the radix here. The flag byte is turned into binary digits and then
			// into two decimal digits; for example, byte 2 gives "10" and byte 1 gives "01".
			int wOp = Convert.ToInt32(Convert.ToString(Convert.ToInt32(codeFileData[0]), startOfTableBinaryData));
			string sSecondryResult = string.Format("{0:00}", wOp);

			// The second digit is bit 0 (data register), and the first digit is bit 1 (pulse
			// output).
			if (sSecondryResult[1] == '1')
			{
				(block.IElementConfiguration as WeeklyTimerConfiguration).IsDataRegisterCheck = true;
			}
			else
			{
				(block.IElementConfiguration as WeeklyTimerConfiguration).IsDataRegisterCheck = false;
			}
			if (sSecondryResult[0] == '1')
			{
				(block.IElementConfiguration as WeeklyTimerConfiguration).IsPulseOutChecked = true;
			}
			else
			{
				(block.IElementConfiguration as WeeklyTimerConfiguration).IsPulseOutChecked = false;
			}

			// Each field is removed after it is read, so index 0 always points at the next unread
			// byte.
			codeFileData.RemoveAt(0);

			// The tab count comes from the operand allocation, not from the buffer, so it must
			// agree with the number of six-byte tabs that follow.
			int totalTabs = Convert.ToInt32(this.ListOfSecondryOperands[1].AllocationNumber);
			for (int tabNo = 0; tabNo < totalTabs; tabNo++)
			{
				WeeklyParameter weeklyParameter = new WeeklyParameter();
				weeklyParameter.PropertyIndex = tabNo + 1;
				weeklyParameter.ParameterName = string.Format("P{0}", (tabNo + 1));
				// The first byte of each tab is the OFF mask, matching the write order.
				string str = GetDayOfWeek(0, codeFileData);
				AddDayOfWeek(ref codeFileData, weeklyParameter.OFFSettingDay, str);
				codeFileData.RemoveAt(0);

				string strDOWValue = GetDayOfWeek(0, codeFileData);
				AddDayOfWeek(ref codeFileData, weeklyParameter.OnSettingDay, strDOWValue);
				codeFileData.RemoveAt(0);

				string time = string.Empty;
				byte[] totalValue = new byte[2];
				totalValue[0] = Convert.ToByte(codeFileData[0]);
				totalValue[1] = Convert.ToByte(codeFileData[1]);

				codeFileData.RemoveAt(0);
				codeFileData.RemoveAt(0);

				// The time is read low byte first; for example, bytes 0x3E, 0x03 give 830.
				int number = Convert.ToInt32(totalValue[1] << 8 | totalValue[0]);
				if (number != 0)
				{
					time = number.ToString();
					// These steps pad the digits so the last four characters are HHMM. For
					// example, 830 becomes "00830" and ends in "0830" (08:30), and 5 becomes
					// "00005" and ends in "0005" (00:05).
					if (totalValue[1].Equals((byte)0) || time.Length <= 3)
					{
						time = "00" + number.ToString();
					}
					if (time.Length <= 3)
					{
						time = "00" + time;
					}

					// A value of 2400 gives hours 24, which rebuilds the one-day span written by
					// the encoder.
					string hours = time.ToString().Substring(time.ToString().Length - 4).Substring(0, 2);
					string mins = time.ToString().Substring(time.ToString().Length - 4).Substring(2);
					weeklyParameter.OnSettingTime = new TimeSpan(Convert.ToInt32(hours), Convert.ToInt32(mins), 0);
				}
				else
				{
					// Zero decodes as midnight and skips the string handling.
					weeklyParameter.OnSettingTime = new TimeSpan(0, 0, 0);
				}

				time = string.Empty;

				byte[] value = new byte[2];
				value[0] = Convert.ToByte(codeFileData[0]);
				value[1] = Convert.ToByte(codeFileData[1]);

				codeFileData.RemoveAt(0);
				codeFileData.RemoveAt(0);

				// The OFF time is decoded the same way as the ON time.
				int val = Convert.ToInt32(value[1] << 8 | value[0]);
				if (val != 0)
				{
					time = val.ToString();
					if (value[1].Equals((byte)0) || time.Length <= 3)
					{
						time = "00" + val.ToString();
					}
					if (time.Length <= 3)
					{
						time = "00" + time;
					}

					string hours = time.ToString().Substring(time.ToString().Length - 4).Substring(0, 2);
					string mins = time.ToString().Substring(time.ToString().Length - 4).Substring(2);
					weeklyParameter.OFFSettingTime = new TimeSpan(Convert.ToInt32(hours), Convert.ToInt32(mins), 0);
				}
				else
				{
					weeklyParameter.OFFSettingTime = new TimeSpan(0, 0, 0);
				}

				(block.IElementConfiguration as WeeklyTimerConfiguration).WeekParameterList.Add(weeklyParameter);

			}

			// Drops a trailing zero pair only when at least one tab was read and bytes remain,
			// which consumes the padding added by the encoder.
			if (totalTabs >= 1)
			{
				if (codeFileData.Size != 0)
				{
					if ((codeFileData[0]) == 0 && (codeFileData[1]) == 0)
					{
						codeFileData.RemoveAt(0);
						codeFileData.RemoveAt(0);
					}
				}
			}
		}

		private static List<string> AddDayOfWeek(ref DataBuffer codeFileData, List<string> weekParatmeterData, string str)
		{
			try
			{
				// Any exception in this block is caught and ignored, leaving the list with
				// whatever was added before it.
				var temp = codeFileData[0];
				char[] stringOperand = str.ToCharArray();
				// The day is taken from the position in the string, not from the letter, because
				// Tuesday/Thursday and Sunday/Saturday share initials.
				for (int day = 0; day < stringOperand.Length; day++)
				{
					DayOfWeek dow = (DayOfWeek)day;
					if (stringOperand[day] != '-')
						weekParatmeterData.Add(dow.ToString());
				}
			}
			catch (Exception)
			{
			}
			return weekParatmeterData;
		}

		/// <summary>
		/// Gets the day of week
		/// </summary>
		/// <param name="codeIndex">Code index</param>
		/// <param name="machineCode">machine code</param>
		/// <returns>value of datatype String</returns>
		private static string GetDayOfWeek(int codeIndex, DataBuffer machineCode)
		{
			StringBuilder days = new StringBuilder();
			int ctr = 0;

			// The byte's value passes through hexadecimal and back before being written in binary.
			// For example, 34 gives "100010", which reverses to "010001", so bit 0 comes first.
			string s = Convert.ToString(Convert.ToInt32(string.Format("{0:X}", Convert.ToInt32(machineCode[codeIndex].ToString())),16),2);
			char[] rev = s.ToCharArray();
			Array.Reverse(rev);

			CharEnumerator b = s.GetEnumerator();
			days.Append("-------");

			// Only as many positions as there are binary digits are visited, so the high days left
			// unset stay '-'.
			while (b.MoveNext())
			{
				DayOfWeek day = (DayOfWeek)ctr;
				if (rev[ctr].Equals('1'))
				{
					// Replaces just the one character at position ctr; for example, mask 34 yields
					// "-M---F-".
					days.Replace("-", day.ToString().Substring(0, 1), ctr, 1);
				}
				ctr++;
			}
			return days.ToString();
		}

		/// <summary>
		/// Get Number Of Ocupied Operands
		/// </summary>
		/// <param name="operandIndex">operand Index</param>
		/// <returns>value of Type Int</returns>
		public override int GetNumberOfOcupiedOperands(int operandIndex)
		{
			List<WeeklyParameter> weekParameterList = (this.fbElementConfiguration as WeeklyTimerConfiguration).GetParameterData();

			// Three operands per tab, counting an empty list as one tab and ignoring operandIndex;
			// for example, 4 tabs give 12.
			int Snumber = Math.Max(1, weekParameterList.Count) * 3;
			return Snumber;
		}      

		/// <summary>
		/// Gets parameter data specific to FB
		/// </summary>
		/// <param name="functionBlock">function block</param>
		/// <param name="compareColumnsNames">list of string for comparcolumn names</param>
		/// <param name="compareData">list of string for comparedata</param>
		public override void GetParameterDataSpecificToFB(IFunctionBlock functionBlock, ref List<string> compareColumnsNames, ref List<string> compareData)
		{
			string settingEnabled = XMLResourceManager.Default.GetMLString("IDS_ENABLED");
            string settingDisabled = XMLResourceManager.Default.GetMLString("IDS_DISABLED");
			// New lists replace whatever the caller passed in, so the column and data lists stay
			// index-aligned from this point.
			compareColumnsNames = new List<string>();
			compareData = new List<string>();

			WeeklyTimerConfiguration config = functionBlock.IElementConfiguration as WeeklyTimerConfiguration;

			compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("DEVICE_TYPE_DATA_REGISTER"));
            // The data register column shows the first secondary operand's allocation only when
            // the option is set.
            compareData.Add(config.IsDataRegisterCheck ? functionBlock.ListOfSecondryOperands[0].AllocationNumber : "-");

			compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("INST_PULS"));
			compareData.Add(config.IsPulseOutChecked ? settingEnabled : settingDisabled);

			int NoOfTabs = Convert.ToInt32(functionBlock.ListOfSecondryOperands[1].AllocationNumber);
			compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("SET_NUMBER_OF_TABS_1"));
			compareData.Add(NoOfTabs.ToString());

			var parameters = config.GetParameterData();
            
            int paratmerNo_Out = 1;

			foreach (var param in parameters)
			{
				StringBuilder dow = null;
				string time = string.Empty;

				// Section-header rows carry empty values so that the data list keeps one entry per
				// column name.
				compareColumnsNames.Add(string.Format(XMLResourceManager.Default.GetMLString("PARAMETER_TABS_01"), paratmerNo_Out));
				compareData.Add("");
                paratmerNo_Out++;
                compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("SET_ON_SETTINGS_1"));
                compareData.Add("");

				//DOW for ON
                compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("SET_DAY_OF_WEEK_1"));
                dow = this.GetDayOfWeek(param.OnSettingDay, dow);
                compareData.Add(dow.ToString());

				//Time for ON
				compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("TIME"));
				if (param.OnSettingTime.Days > 0)
				{
					// Spans of one day or more are shown as whole hours, for example "24:00";
					// otherwise the first five characters of the TimeSpan text give "HH:mm".
					time = param.OnSettingTime.TotalHours + ":00";
				}
				else
				{
					time = Regex.Replace(param.OnSettingTime.ToString().Substring(0, 5), @"\s+", "");
				}

				compareData.Add(time);

				//DOW for OFF
                compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("SET_OFF_SETTINGS_1"));
                compareData.Add("");
				compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("SET_DAY_OF_WEEK_1"));
				dow = this.GetDayOfWeek(param.OFFSettingDay, dow);
                // With pulse output enabled, both the OFF day and the OFF time are shown as "-".
                compareData.Add(config.IsPulseOutChecked ? "-" : dow.ToString());

				//Time OFF
				compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("TIME"));
				if (param.OFFSettingTime.Days > 0)
				{
					time = param.OFFSettingTime.TotalHours + ":00";
				}
				else
				{
					time = Regex.Replace(param.OFFSettingTime.ToString().Substring(0, 5), @"\s+", "");
				}

                compareData.Add(config.IsPulseOutChecked ? "-" : time);
			}
		}
		#endregion Overriden Virtual Methods
	}
}
