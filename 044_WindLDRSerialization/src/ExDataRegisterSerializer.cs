/*
 * Serializes a PLC program's expansion data register settings in three forms. The first is a
 * binary block appended to the compiled code buffer, with its start address patched into a header
 * slot. The second is a record of Int32 fields plus register values in the ladder file, with a
 * matching reader. The third is a text listing of item and value strings. The listing helpers
 * share the list fields and the streamWriter field, so they only work inside a ListEXDData call,
 * which creates the lists and closes the writer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.Serialization
{
	/// <summary>
	/// Summary description for ExDataRegisterSerializer.
	/// </summary>
	public class ExDataRegisterSerializer
	{
		#region class fields
		/// <summary>
		/// Added to the summed timer, counter, label address and checksum sizes in
		/// ClearAddressOfExDataRegister to find the two-byte address slot for Fc4a and Fc5a brick
		/// PLCs.
		/// </summary>
		private const int OffsetOfExpansionDataRegisterAddress = 85;	// Offset(file PCU2, line 96 and file PCU3, line 117,technical)85.
		/// <summary>
		/// Index of the two-byte address slot that the write path fills for Fc4a and Fc5a brick
		/// PLCs.
		/// </summary>
		private const int FAS_ADDR_EX_DATA_REG = 959;					// 960 offset for ExD in code in case of FC4M is 959(array index).
		/// <summary>
		/// Index of the three-byte address slot used for the other PLC types, both when writing and
		/// when clearing.
		/// </summary>
		private const int CODE_ADR_EXDR_START_OFFSET = 28;				// 29 offset for ExD in code in case of FC5M is 28(array index).
		/// <summary>
		/// Parallel lists filled by ProcessValues, so entry n of each list forms one listing row;
		/// ListEXDData recreates them on every call.
		/// </summary>
		private List<String> listEXDItems,listEXDValues;
		/// <summary>
		/// Open only during ListEXDData when a file name is given; null otherwise, which makes
		/// ProcessValues skip file output.
		/// </summary>
		private StreamWriter streamWriter;
		private static string strTab = "    ";
		private static string str2Tabs = string.Concat(strTab, strTab);
		private static string str3Tabs = string.Concat(str2Tabs, strTab);
		private static string str4Tabs = string.Concat(str2Tabs, str2Tabs);
		/// <summary>
		/// Twelve tab strings, i.e. 48 spaces, appended to listing values before they are
		/// right-aligned in 60 columns.
		/// </summary>
		private static string str12Tabs = string.Concat(str4Tabs, str4Tabs, str4Tabs);
		#endregion class fields

        /// <summary>
        ///	WriteExDataRegisterSetttingsToCodeFile function writes settings of Expansion Data Registers in the code file.
        /// </summary>
        /// <param name="codeBuffer"></param>
        /// <param name="ladder"></param>
		/// <param name="codeFileSizeInBytes"></param>
		/// <returns></returns>
		public int WriteExDataRegisterSetttingsToCodeFile(DataBuffer codeBuffer,ILadder ladder, int codeFileSizeInBytes)
		{
			// The method returns the code size past the appended block, so the caller can go on
			// appending after it.
			IExpansionDataRegisterSettings exDataRegisterSettings = ladder.ExDataRegisterSettings;
			
			// With no settings, or with neither range enabled, nothing is appended, the address
			// slot is zeroed and the size is returned unchanged.
			if (exDataRegisterSettings == null)
			{
				ClearAddressOfExDataRegister(codeBuffer, ladder);
				return codeFileSizeInBytes;
			}

			if(!exDataRegisterSettings.UsePresetRange1 && !exDataRegisterSettings.UsePresetRange2)
			{
				ClearAddressOfExDataRegister(codeBuffer,ladder);
				return codeFileSizeInBytes;
			}
			
			// The block's start offset, which is the current code size, is stored as low-order
			// bytes from BitConverter: two bytes at index 959 for these PLCs, three bytes at index
			// 28 otherwise.
			if (ladder.GetPlc().IsFc4a() || ladder.GetPlc().IsFc5aBrick())
			{				
				codeBuffer[FAS_ADDR_EX_DATA_REG] = BitConverter.GetBytes(codeFileSizeInBytes)[0];
				codeBuffer[FAS_ADDR_EX_DATA_REG+1] = BitConverter.GetBytes(codeFileSizeInBytes)[1];
			}
			else
			{						
				codeBuffer[CODE_ADR_EXDR_START_OFFSET] = BitConverter.GetBytes(codeFileSizeInBytes)[0];
				codeBuffer[CODE_ADR_EXDR_START_OFFSET+1] = BitConverter.GetBytes(codeFileSizeInBytes)[1];
				codeBuffer[CODE_ADR_EXDR_START_OFFSET+2] = BitConverter.GetBytes(codeFileSizeInBytes)[2];
			}

			//Expansion data register setting

			byte arg1, arg2;
			// Builds the range flag: range 1 sets bit 1 and range 2 sets bit 0, so both give 3,
			// range 1 only gives 2 and range 2 only gives 1.
			arg1 = Convert.ToByte(BitConverter.GetBytes(exDataRegisterSettings.UsePresetRange1)[0] << 1);
			arg2 = BitConverter.GetBytes(exDataRegisterSettings.UsePresetRange2)[0];
			
			byte settingsFlag;
			settingsFlag = (byte)((arg1 | arg2) & 3);
			codeBuffer.Add(settingsFlag);
            // Eight 0xFF bytes fill the header slot of a range that is not in use, so range 2's
            // header keeps the same position either way.
            byte[] temp = { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
			if(exDataRegisterSettings.UsePresetRange1)
			{
				codeBuffer.Add(exDataRegisterSettings.DrNoRange1);
				// Stored as a byte count, two bytes per register; for example, 100 registers are
				// written as 200.
				Int32 iTemp = exDataRegisterSettings.QuantityRange1 * 2;
				codeBuffer.Add((Int16)iTemp); // Bitsize/Unit is Two bytes
				codeBuffer.Add(exDataRegisterSettings.InitializingRelayRange1);
				codeBuffer.Add(exDataRegisterSettings.BackupRelayRange1);
			}
			else
			{
				codeBuffer.Add(temp);
			}

			if(exDataRegisterSettings.UsePresetRange2)
			{
				codeBuffer.Add(exDataRegisterSettings.DrNoRange2);
				Int32 iTemp = exDataRegisterSettings.QuantityRange2 * 2;
				codeBuffer.Add((Int16)iTemp); // Bitsize/Unit is Two bytes
				codeBuffer.Add(exDataRegisterSettings.InitializingRelayRange2);
				codeBuffer.Add(exDataRegisterSettings.BackupRelayRange2);
			}
			else
			{
				codeBuffer.Add(temp);
			}

			//Expansion data register
			if(exDataRegisterSettings.UsePresetRange1)
			{
				// If the stored values are fewer than the configured quantity, the array is
				// reinitialized to that size so the loop below cannot index past its end.
				if (exDataRegisterSettings.ArrExDataRegistersRange1.Length < exDataRegisterSettings.QuantityRange1)
				{
					exDataRegisterSettings.InitializeExDataRegisterRange1(exDataRegisterSettings.QuantityRange1);
				}

				for(int i=0;i< exDataRegisterSettings.QuantityRange1;i++)
				{
					codeBuffer.Add(exDataRegisterSettings.ArrExDataRegistersRange1[i]);
				}

				// Each range adds two bytes per register to the returned size.
				codeFileSizeInBytes += exDataRegisterSettings.QuantityRange1 * 2 ;
			}

			if(exDataRegisterSettings.UsePresetRange2)
			{
				if (exDataRegisterSettings.ArrExDataRegistersRange2.Length < exDataRegisterSettings.QuantityRange2)
				{
					exDataRegisterSettings.InitializeExDataRegisterRange2(exDataRegisterSettings.QuantityRange2);
				}

				for(int i=0;i < exDataRegisterSettings.QuantityRange2;i++)
				{
					codeBuffer.Add(exDataRegisterSettings.ArrExDataRegistersRange2[i]);
				}

				codeFileSizeInBytes += exDataRegisterSettings.QuantityRange2 * 2 ;
			}

			//Add offset of Expanded data register to codeFileSizeInBytes , and added 17 bytes to support BinaryConversion
			codeFileSizeInBytes += 17;

			return codeFileSizeInBytes;
		}

        /// <summary>
        /// ClearAddressOfExDataRegister Function clears address of Expansion data register
        /// </summary>
        /// <param name="codeBuffer"></param>
        /// <param name="ladder"></param>
		public void ClearAddressOfExDataRegister(DataBuffer codeBuffer,ILadder ladder)
		{
			// Zeroes whichever address slot the PLC type uses, so an empty block is marked as
			// absent. Fc4a and Fc5a brick PLCs locate their slot from their own size values; other
			// PLC types that are not Fc5a book are left untouched.
			if (ladder.GetPlc().IsFc4a() || ladder.GetPlc().IsFc5aBrick())
			{
				int intTemp = ladder.GetPlc().GetTimerInformationSize()
					+ ladder.GetPlc().GetCounterInformationSize()
					+ ladder.GetPlc().GetLabelAdressInformationSize() 
					+ ladder.GetPlc().GetCheckSumSize();

				codeBuffer[intTemp + OffsetOfExpansionDataRegisterAddress] = 0;
				codeBuffer[(intTemp + OffsetOfExpansionDataRegisterAddress)+1] = 0;
			}
			else if(ladder.GetPlc().IsFc5aBook())
			{
				codeBuffer[CODE_ADR_EXDR_START_OFFSET] = 0x00;
				codeBuffer[CODE_ADR_EXDR_START_OFFSET+1] = 0x00;
				codeBuffer[CODE_ADR_EXDR_START_OFFSET+2] = 0x00;
			}
		}

		/// <summary>
		/// Reads what WriteExDataRegisterSettingsToLadderFile writes, starting after its leading
		/// length word. Each range has seven Int32 fields followed by QuantityRange unsigned 16-bit
		/// values.
		/// </summary>
		public bool ReadExDataRegisterSettingsFromLadderFile(BinaryReader binaryReader, IExpansionDataRegisterSettings exDataRegisterSettings)
		{
			// Any failure returns false, such as end of stream or a value outside the Int16 range
			// in Convert.ToInt16; fields read before the failure stay assigned on the settings
			// object.
			try
			{
				exDataRegisterSettings.UsePresetRange1 = Convert.ToBoolean(binaryReader.ReadInt32());
				exDataRegisterSettings.DrNoRange1 =  Convert.ToInt16(binaryReader.ReadInt32());
				exDataRegisterSettings.QuantityRange1 = Convert.ToInt16(binaryReader.ReadInt32());
				exDataRegisterSettings.UseInitializingRelayRange1 = Convert.ToBoolean(binaryReader.ReadInt32());
				exDataRegisterSettings.InitializingRelayRange1 =Convert.ToInt16(binaryReader.ReadInt32()); 
				exDataRegisterSettings.UseBackupRelayRange1 = Convert.ToBoolean(binaryReader.ReadInt32()); 
				exDataRegisterSettings.BackupRelayRange1 = Convert.ToInt16(binaryReader.ReadInt32());
				// The array is sized from the quantity just read, before the values are read into
				// it.
				exDataRegisterSettings.InitializeExDataRegisterRange1(exDataRegisterSettings.QuantityRange1);

				for (int i=0;i < exDataRegisterSettings.QuantityRange1;i++)
				{
					exDataRegisterSettings.ArrExDataRegistersRange1[i] = binaryReader.ReadUInt16();
				}

				exDataRegisterSettings.UsePresetRange2 = Convert.ToBoolean(binaryReader.ReadInt32());
				exDataRegisterSettings.DrNoRange2 =  Convert.ToInt16(binaryReader.ReadInt32());
				exDataRegisterSettings.QuantityRange2 = Convert.ToInt16(binaryReader.ReadInt32());
				exDataRegisterSettings.UseInitializingRelayRange2 = Convert.ToBoolean(binaryReader.ReadInt32());
				exDataRegisterSettings.InitializingRelayRange2 =Convert.ToInt16(binaryReader.ReadInt32()); 
				exDataRegisterSettings.UseBackupRelayRange2 = Convert.ToBoolean(binaryReader.ReadInt32()); 
				exDataRegisterSettings.BackupRelayRange2 = Convert.ToInt16(binaryReader.ReadInt32());
				exDataRegisterSettings.InitializeExDataRegisterRange2(exDataRegisterSettings.QuantityRange2);

				for (int i=0;i < exDataRegisterSettings.QuantityRange2;i++)
				{
					exDataRegisterSettings.ArrExDataRegistersRange2[i] = binaryReader.ReadUInt16();
				}
			}
			catch (Exception)
			{
				return false;
			}		
			return true;
		}

		/// <summary>
		/// Appends the ladder-file record: a length word, then each range's seven Int32 fields and
		/// its register values. Both ranges are written whether or not they are enabled.
		/// </summary>
		public bool WriteExDataRegisterSettingsToLadderFile(DataBuffer buffer, IExpansionDataRegisterSettings exDataRegisterSettings)
		{
			try
			{
                // The length word counts two bytes per register plus 17; for example, quantities
                // 10 and 0 give 37. The reader's first read is the range 1 flag, not this word.
                UInt16 temp = (ushort)(((exDataRegisterSettings.QuantityRange1 + exDataRegisterSettings.QuantityRange2) * 2) + 17);
                buffer.Add(temp);
				Int32 itemp = Convert.ToInt32(exDataRegisterSettings.UsePresetRange1); // value changed since Negative values are coming for negative values are coming for 1000 or 10,00,000 according to C++ code
				buffer.Add(itemp);
				buffer.Add(Convert.ToInt32(exDataRegisterSettings.DrNoRange1));
				buffer.Add(Convert.ToInt32(exDataRegisterSettings.QuantityRange1));
				itemp = Convert.ToInt32(exDataRegisterSettings.UseInitializingRelayRange1); // value changed since Negative values are coming for negative values are coming for 1000 or 10,00,000 according to C++ code
				buffer.Add(itemp);
				buffer.Add(Convert.ToInt32(exDataRegisterSettings.InitializingRelayRange1));
				itemp = Convert.ToInt32(exDataRegisterSettings.UseBackupRelayRange1); // value changed since Negative values are coming for negative values are coming for 1000 or 10,00,000 according to C++ code
				buffer.Add(itemp);
				buffer.Add(Convert.ToInt32(exDataRegisterSettings.BackupRelayRange1));
				
				// Loops up to the configured quantity; an array shorter than that throws inside
				// the try, and the method returns false.
				for (int i=0;i< exDataRegisterSettings.QuantityRange1;i++)
				{
					buffer.Add(exDataRegisterSettings.ArrExDataRegistersRange1[i]);
				}

				itemp = Convert.ToInt32(exDataRegisterSettings.UsePresetRange2); // value changed since Negative values are coming for negative values are coming for 1000 or 10,00,000 according to C++ code
				buffer.Add(itemp);
				buffer.Add(Convert.ToInt32(exDataRegisterSettings.DrNoRange2));
				buffer.Add(Convert.ToInt32(exDataRegisterSettings.QuantityRange2));
				itemp = Convert.ToInt32(exDataRegisterSettings.UseInitializingRelayRange2); // value changed since Negative values are coming for negative values are coming for 1000 or 10,00,000 according to C++ code
				buffer.Add(itemp);
				buffer.Add(Convert.ToInt32(exDataRegisterSettings.InitializingRelayRange2));
				itemp = Convert.ToInt32(exDataRegisterSettings.UseBackupRelayRange2); // value changed since Negative values are coming for negative values are coming for 1000 or 10,00,000 according to C++ code
				buffer.Add(itemp);
				buffer.Add(Convert.ToInt32(exDataRegisterSettings.BackupRelayRange2));

				for (int i=0;i< exDataRegisterSettings.QuantityRange2;i++)
				{
					buffer.Add(exDataRegisterSettings.ArrExDataRegistersRange2[i]);
				}
			}
			catch (Exception)
			{
				return false;
			}		
			return true;
		}

		/// <summary>
		/// ListEXDData function lists current CCU in file and EXD File.
		/// </summary>
		/// <param name="exd"></param>
		/// <param name="strEXDItems"></param>
		/// <param name="strEXDValues"></param>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public bool ListEXDData
			(IExpansionDataRegisterSettings exd,out List<string> strEXDItems,out List<string> strEXDValues,string fileName)
		{
			// Stays false on null settings or on any exception while building the rows.
			bool bProcessSuccessful = false;

			listEXDItems=new List<string>();
			listEXDValues=new List<string>();
			
			// Null settings give empty lists and false, with no file created.
			if (exd == null)
			{
				strEXDItems = listEXDItems;
				strEXDValues = listEXDValues;
				return bProcessSuccessful;
			}		
			if (!fileName.Equals(String.Empty))
			{
				// Opens the file in overwrite mode with Unicode encoding; an empty name means the
				// rows are only collected in the lists.
				streamWriter = new StreamWriter(fileName, false, Encoding.Unicode);
			}		
			String sItem,sValue;

			XMLResourceManager xm = XMLResourceManager.Default;

			try
			{
				if (exd.UsePresetRange1)
				{
					sItem = xm.GetMLString("PRESET_RANGE_1");
					sValue = String.Empty;
					ProcessValues(sItem,sValue,streamWriter);

					sItem = xm.GetMLString("DR_NO_0");
					// The value gets 48 trailing spaces before ProcessValues right-aligns it in 60
					// columns. For example, "1000" becomes 52 characters and gains 8 leading
					// spaces.
					sValue = Convert.ToString(exd.DrNoRange1) + str12Tabs;
					ProcessValues(sItem,sValue,streamWriter);

					sItem =  xm.GetMLString("QUANTITY_0");
					sValue = Convert.ToString(exd.QuantityRange1) + str12Tabs;
					ProcessValues(sItem,sValue,streamWriter);

					sItem = xm.GetMLString("INITIALIZING_RELAY");
					if (exd.UseInitializingRelayRange1)
					{
						// An enabled relay is shown as the resource prefix plus a four-digit
						// number, e.g. 5 becomes "0005"; a disabled relay shows a resource message
						// instead.
						sValue = xm.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + exd.InitializingRelayRange1.ToString("0000") + str12Tabs;
					}
					else
					{
						sValue = xm.GetMLString("IDS_UserSyntaxError_054") + str12Tabs;
					}
					ProcessValues(sItem,sValue,streamWriter);

					sItem = xm.GetMLString("BACKUP_RELAY");
					if (exd.UseBackupRelayRange1)
					{
						sValue = xm.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + exd.BackupRelayRange1.ToString("0000") + str12Tabs;
					}
					else
					{
						sValue = xm.GetMLString("IDS_UserSyntaxError_054") + str12Tabs;
					}  
					ProcessValues(sItem,sValue,streamWriter);

					// Prints an empty row and then the register grid, but only when the array
					// holds values.
					if(exd.ArrExDataRegistersRange1.Length >0)
					{
							sItem = String.Empty;
							sValue = String.Empty;
							ProcessValues(sItem,sValue,streamWriter);
							ProcessEXDArray(exd.ArrExDataRegistersRange1,exd.DrNoRange1);
					}
				}

				if (exd.UsePresetRange2)
				{
					// A row of spacer strings separates the range 2 section from range 1.
					sItem = str4Tabs;
					sValue = str4Tabs;
					ProcessValues(sItem,sValue,streamWriter);

					sItem = xm.GetMLString("PRESET_RANGE_2");
					sValue = String.Empty;
					ProcessValues(sItem,sValue,streamWriter);

					sItem = xm.GetMLString("DR_NO_0");
					sValue = Convert.ToString(exd.DrNoRange2)+ str12Tabs;
					ProcessValues(sItem,sValue,streamWriter);
					
					sItem = xm.GetMLString("QUANTITY_0");
					sValue = Convert.ToString(exd.QuantityRange2)+ str12Tabs;
					ProcessValues(sItem,sValue,streamWriter);

					sItem = xm.GetMLString("INITIALIZING_RELAY");
					if (exd.UseInitializingRelayRange2)
					{
						sValue = xm.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + exd.InitializingRelayRange2.ToString("0000") + str12Tabs;
					}
					else
					{
						sValue = xm.GetMLString("IDS_UserSyntaxError_054")+ str12Tabs;
					}
					ProcessValues(sItem,sValue,streamWriter);

					sItem = xm.GetMLString("BACKUP_RELAY");
					if (exd.UseBackupRelayRange2)
					{
						sValue = xm.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + exd.BackupRelayRange2.ToString("0000") + str12Tabs;
					}
					else
					{
						sValue = xm.GetMLString("IDS_UserSyntaxError_054") + str12Tabs;
					}  
					ProcessValues(sItem,sValue,streamWriter);

					if(exd.ArrExDataRegistersRange2.Length >0)
					{
							sItem = String.Empty;
							sValue = String.Empty;
							ProcessValues(sItem,sValue,streamWriter);
							ProcessEXDArray(exd.ArrExDataRegistersRange2,exd.DrNoRange2);
					}
				}
				bProcessSuccessful = true;
			}
			catch (Exception)
			{
				bProcessSuccessful = false;
			}
			finally
			{
				// Closes and clears the field even after an exception, so a later call without a
				// file name does not write to a stale writer.
				if(streamWriter != null)
				{
					streamWriter.Close();
					streamWriter=null;
				}
			}			
			strEXDItems = listEXDItems;
			strEXDValues = listEXDValues;
			return bProcessSuccessful;
		}	

		/// <summary>
		/// ProcessEXDArray function take arrExDataRegistersRange as input and processes EXD data
		/// </summary>
		/// <param name="arrExDataRegistersRange"></param>
		/// <param name="startDRNo"></param>
		private void ProcessEXDArray(UInt16[] arrExDataRegistersRange, short startDRNo)
		{
			// Prints a header row of a blank cell followed by the column labels +0 to +9, each
			// right-aligned in 7 characters.
			string sItem = FormatLength("", 1, 7);
			string sValue;

			for(int j = 0;j<10;j++)
			{
				sItem += FormatLength("+" + j.ToString(), 1, 7);
			}
			sValue = String.Empty;
			ProcessValues(sItem,sValue,streamWriter);

			// Each row holds up to 10 values labelled with the number of its first register. For
			// example, starting at 1000 with 25 values gives rows 1000, 1010 and 1020, the last
			// with 5 values.
			short DRNo = startDRNo;
			// The loop counter advances inside the inner loop; the inner break ends a short final
			// row.
			for(int i = 0;i<arrExDataRegistersRange.Length;)
			{
				sItem = FormatLength(XMLResourceManager.Default.GetMLString("IDS_DATA_REGISTER_CHAR_D")+ System.Convert.ToString(DRNo),1,7);
				for(int j = 0;j<10;j++)
				{
					if(i>=arrExDataRegistersRange.Length)
						break;
					sItem += FormatLength(arrExDataRegistersRange[i].ToString(),1,7);
					i++;
				}
				sValue = String.Empty;
				ProcessValues(sItem,sValue,streamWriter);
				DRNo = (short)(DRNo + 10);
			}
		}

		/// <summary>
		/// Alignment 0 pads on the right and alignment 1 pads on the left to the given width; other
		/// values return the string as is. Longer strings are not cut.
		/// </summary>
		private String FormatLength(String str, int alignment, int length)
		{
			String sTemp;
			switch(alignment)
			{
				case 0:	
					sTemp = String.Format("{0,"+ System.Convert.ToString(-1*length) + " }", str);
					return sTemp;
				case 1:	
					sTemp = String.Format("{0,"+ System.Convert.ToString(length) + " }", str);
					return sTemp;
				default:
					return str;
			}
		}

		/// <summary>
		/// FormatString function formats strings.
		/// </summary>
		/// <param name="str"></param>
		/// <param name="alignment"></param>
		/// <returns></returns>
		private String FormatString(String str,int alignment)
		{
			String sTemp;
			switch(alignment)
			{
				case 0:	
					// Same rule as FormatLength with a fixed width of 60 characters.
					sTemp = String.Format("{0,-60}", str);
					return sTemp;
				case 1:	
					sTemp = String.Format("{0,60}", str);
					return sTemp;
				default:
					return str;
			}
		}

		/// <summary>
		/// ProcessValues function returns Values of Expansion data register.
		/// </summary>
		/// <param name="strItem"></param>
		/// <param name="strValue"></param>
		/// <param name="streamWriter"></param>
		private void ProcessValues(String strItem,String strValue,StreamWriter streamWriter)
		{
			// Items are left-aligned and values right-aligned, so the written line is item then
			// value in two 60-character columns.
			strItem = FormatString(strItem,0);
			strValue = FormatString(strValue,1);
			listEXDItems.Add(strItem);
			listEXDValues.Add(strValue);
			if(streamWriter != null)
			{
				streamWriter.WriteLine(strItem + strValue);
			}
		}
	}
}
