/*
 * Reads XML tag files (a TagInfo root with Device elements) and cross-reference lists into a
 * shared dictionary of IDevice keyed by address with spaces removed. Constructors only store the
 * tag file name, cross-reference file name and device type, so the read methods need a reader
 * built with the field they use: fileName for Read and ReadAssociatedTagData, XRefFileName for
 * ReadXRef when no list is passed. Read rebuilds each device's fields and cross references from
 * the file, and ReadAssociatedTagData adds to what is already there. ReadCRW and ReadXRef first
 * reset every device's cross references, Used and ColorCode, then rebuild them from DeviceInfo
 * lists. Each read method catches its exceptions, so a failure ends that read without throwing to
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;

using System.Xml.XPath;
using Common.Defines;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using System.Diagnostics;
using Config;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Linq;
namespace Data.Core
{
	public class TagReader
	{
		private ProgramFile programFile;

		private string fileName;
		private string xReffileName;

		private ProgramFile PgmFile
		{
			get { return programFile; }
			set { programFile = value; }
		}

		public string FileName
		{
			get { return fileName; }
			set { fileName = value; }
		}

		public string XRefFileName
		{
			get { return xReffileName; }
			set { xReffileName = value; }
		}

		private DeviceType devicetype;

		public DeviceType DevType
		{
			get { return devicetype; }
			set { devicetype = value; }
		}

		public TagReader()
		{
			Init();
		}

		public TagReader(string tagFileName, string xRefFileName, DeviceType devtype)
		{
			// Construct Tag Object
			// to parse file
			fileName = tagFileName;
			XRefFileName = xRefFileName;
			DevType = devtype;
			Init();
		}

		public TagReader(TagFile tagFile)
		{
			fileName = tagFile.Name;
			DevType = (DeviceType)tagFile.Type;
			Init();
		}

		public TagReader(string xRefFileName, DeviceType devtype)
		{
			// Construct Tag Object
			// to parse specified file

			XRefFileName = xRefFileName;
			DevType = devtype;
			Init();
		}

		public TagReader(ProgramFile file)
		{
			// Construct Tag Object
			// to parse specified file

			PgmFile = file;
			fileName = file.Name;
			DevType = (DeviceType)file.Type;
			Init();
		}

		public void Init()
		{
			// Initialize the Tag Object
		}

		/// <summary>
		/// Normalizes an address to "base.NN": dashes become dots, and the text after the first dot
		/// is parsed as an integer and padded to two digits; e.g. "D100-3" gives "D100.03" and
		/// "M5.12" stays "M5.12". An address without a dot is returned unchanged. A non-numeric
		/// suffix makes Convert.ToInt32 throw, which the caller's catch turns into the end of the
		/// whole read.
		/// </summary>
		private string ProcessDeviceAddress(string address)
		{
			address = address.Replace("-", ".");
			if (address.Contains(".")) //for multiple addresses contained in a single device
			{
				int index = Convert.ToInt32(address.Substring((address.IndexOf(".") + 1)));
				address = address.Substring(0, address.IndexOf("."));
				address += "." + String.Format("{0:D2}", index);
			}
			return address;
		}

		/// <summary>
		/// Merges the file into Devices without clearing anything. Unknown addresses get a new
		/// Device, and tag and type are always overwritten. Cross references are appended each
		/// time, so reading the same file again adds to CrossRefList and Used.
		/// </summary>
		public void ReadAssociatedTagData(Dictionary<string, IDevice> Devices, bool updateCrossRef, DocumentManager ActiveDocManager, Document ActDoc)
		{
			try
			{
				XPathDocument doc = new XPathDocument(fileName);
				XPathNavigator navigator = doc.CreateNavigator();
				XPathNodeIterator deviceIterator = navigator.Select("/TagInfo/Device");
				XPathNavigator deviceNode = null;
				string address = string.Empty;
				while (deviceIterator.MoveNext())
				{
					deviceNode = deviceIterator.Current;

					address = ProcessDeviceAddress(deviceNode.GetAttribute(CONST.NAME, ""));
					address = address.Replace(" ", "");
					// The property lookup decides whether the address is rewritten into the
					// document's canonical form; with no match, the stripped address is used as it
					// is.
					IDeviceProperty devProperty = ActiveDocManager.GetDeviceProperty(ActDoc, address, DeviceAddressFormatType.INPUT_FORMAT);
					if (devProperty != null)
					{//fixed device type or address contains alpha will not format the address..
						address = ActiveDocManager.GetCorrectDeviceAddress(address, devProperty, true);
					}

					if (string.IsNullOrEmpty(address))
					{
						Debug.Print(string.Format("Empty or null Allocation no found in {0}. Skipping...", FileName));
						continue;
					}

					IDevice device = null;

					if (Devices.TryGetValue(address.Replace(" ", ""), out device) == false)
					{
						device = new Device(address);
						device.Key = address.Replace(" ", "");
						Devices.Add(device.Key, device);

					}

					device.Tag = deviceNode.GetAttribute(CONST.TAG, "");
					try
					{
						// An empty or missing comment attribute leaves any existing Comment
						// unchanged, and errors while reading it are swallowed.
						if (!string.IsNullOrEmpty(deviceNode.GetAttribute(CONST.COMMENT, "")))
						{
							device.Comment = deviceNode.GetAttribute(CONST.COMMENT, "");
							if (string.IsNullOrEmpty(device.Comment))
							{
								device.Comment = deviceNode.GetAttribute("Comment", "");
							}
						}
					}
					catch { }
					device.DeviceType = deviceNode.GetAttribute(CONST.TYPE, "");

					XPathNodeIterator crossreferenceiterator = deviceNode.SelectChildren(CONST.CROSSREFERENCE, string.Empty);
					while (crossreferenceiterator.MoveNext())
					{
						TCE.ICore.Data.CrossReference crossRef = new TCE.ICore.Data.CrossReference();
						// Each descendant element becomes a name/value entry: the Value attribute,
						// else the element text, joined to the ID attribute by "~". E.g. <Rung
						// Value="5" ID="2"/> sets Rung to "5~2", and without an ID it sets "5~".
						XPathNodeIterator AttrCoordinateItr = crossreferenceiterator.Current.SelectDescendants(string.Empty, string.Empty, false);
						crossRef.Type = (uint)DevType;
						while (AttrCoordinateItr.MoveNext())
						{
							string value = string.Empty;
							value = AttrCoordinateItr.Current.GetAttribute("Value", "");
							if (string.IsNullOrEmpty(value))
								value = AttrCoordinateItr.Current.Value;

							try
							{
								value = value + "~" + AttrCoordinateItr.Current.GetAttribute("ID", "");
							}
							catch
							{
								value = value + "~" + string.Empty;
							}
							crossRef.Set(AttrCoordinateItr.Current.Name, value);
						}

						crossRef.TagFileName = Path.GetFileNameWithoutExtension(fileName);
						device.CrossRefList.Add(crossRef);
						// ColorCode is OR-ed with each cross reference's type, so it collects the
						// bits of every source type seen.
						device.ColorCode = device.ColorCode | crossRef.Type;
						device.Used++;
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}
		/// <summary>
		/// Decodes five XML entities. &amp;amp; is replaced first, so "&amp;amp;lt;" turns into
		/// "&amp;lt;" and then "&lt;".
		/// </summary>
		private string ConvertInstructionForTagFile(string inpString)
		{
			if (inpString.Contains("&amp;"))
			{
				inpString = inpString.Replace("&amp;", "&");
			}
			if (inpString.Contains("&lt;"))
			{
				inpString = inpString.Replace("&lt;", "<");
			}
			if (inpString.Contains("&gt;"))
			{
				inpString = inpString.Replace("&gt;", ">");
			}
			if (inpString.Contains("&quot;"))
			{
				inpString = inpString.Replace("&quot;", "\"");
			}
			if (inpString.Contains("&apos;"))
			{
				inpString = inpString.Replace("&apos;", "'");
			}
			return inpString;
		}
		/// <summary>
		/// Rebuilds device entries from the tag file. Each address is matched to a device under
		/// several forms, tag and comment are filled only when missing, IDs and cross references
		/// are replaced, and the dictionary is re-keyed. Returns at once if the file does not
		/// exist.
		/// </summary>
		public void Read(Dictionary<string, IDevice> devices, bool readNew, DocumentManager docMgr, Document actDoc)
		{
			try
			{
				if (File.Exists(fileName) == false)
					return;

				XPathDocument doc = new XPathDocument(fileName);
				XPathNavigator navigator = doc.CreateNavigator();
				XPathNodeIterator deviceiterator = navigator.Select("/TagInfo/Device");
				XPathNavigator deviceNode = null;
				XPathNavigator tmpNode = null;
				string address = string.Empty;
				string compareAddress = string.Empty;
				string oldAddress = string.Empty;
				IDevice device;
				int count = 1;
				while (deviceiterator.MoveNext())
				{
					deviceNode = deviceiterator.Current;
					IDeviceProperty devProperty = null;
					address = ProcessDeviceAddress(deviceNode.GetAttribute(CONST.NAME, ""));
					oldAddress = address.Replace(" ", "");
					// With a colon, the first part and its colon are removed (every occurrence of
					// that text); e.g. "1:D100" becomes "D100".
					string[] devSplit = address.Split(':');
					if (devSplit.Length >= 2)
					{
						if (address.StartsWith(devSplit[0]))
							address = address.Replace(devSplit[0] + ":", "");
					}
					else if (address.StartsWith("0:"))
						address = address.Replace("0:", "");
					devProperty = docMgr.GetDeviceProperty(actDoc, address, DeviceAddressFormatType.INPUT_FORMAT);
					if (devProperty != null)
					{
						address = docMgr.GetCorrectDeviceAddress(address, devProperty, true);
					}
					// compareAddress keeps the first canonical form as the fallback if the letter
					// swap below finds no property.
					compareAddress = address;

					// Only when no property matched is the address tried under the other letter
					// set: I/Q become X/Y if present, otherwise X/Y become I/Q; e.g. "X10" becomes
					// "I10". The second lookup keeps the swapped form only if a property matches
					// it, and otherwise reverts to compareAddress.
					if (address.Contains("X") || address.Contains("Y") || address.Contains("I") || address.Contains("Q")) //X should not be replaced with I if the records are taken from only tag 
					{
						if (devProperty == null)
						{
							if (address.Contains("I") || address.Contains("Q"))
							{
								address = address.Replace("I", "X");
								address = address.Replace("Q", "Y");
							}
							else
							{
								address = address.Replace("X", "I");
								address = address.Replace("Y", "Q");
							}
						}
					}
					devProperty = docMgr.GetDeviceProperty(actDoc, address, DeviceAddressFormatType.INPUT_FORMAT);
					if (devProperty != null)
					{
						address = docMgr.GetCorrectDeviceAddress(address, devProperty, true);
					}
					else
						address = compareAddress;
					if (devices.TryGetValue(address.Replace(" ", ""), out device) == false)
					{
						// A new device is added to the dictionary only at the end, and only if its
						// final key is free.
						device = new Device(address);
					}
					// Type 2 marks a PLC source and type 1 any other source, matching
					// ReadXRef.
					device.Type = DevType == DeviceType.PLC ? 2 : 1;
					// Tag and comment are taken from the file only when empty, so values already
					// on the device win. DeviceType is always overwritten.
					if (string.IsNullOrEmpty(device.Tag))
					{
						device.Tag = deviceNode.GetAttribute(CONST.TAG, "");
					}
					try
					{
						if (string.IsNullOrEmpty(device.Comment))
						{
							device.Comment = deviceNode.GetAttribute(CONST.COMMENT, "");
						}
						if (string.IsNullOrEmpty(device.Comment))
						{
							device.Comment = deviceNode.GetAttribute("Comment", "");
						}

						device.Comment = ConvertInstructionForTagFile(device.Comment);
					}
					catch { }
					device.DeviceType = deviceNode.GetAttribute(CONST.TYPE, "");

					XPathNodeIterator KeyIterator = deviceNode.SelectChildren("Key", string.Empty);
					KeyIterator.MoveNext();
					tmpNode = KeyIterator.Current;

					// Devices with an empty address get numeric keys 1, 2, 3 in file order,
					// counted per call.
					if (string.IsNullOrEmpty(address))
					{
						device.Key = count.ToString();
						count++;

					}
					else
					{
						device.Key = address.Replace(" ", "");
					}

					// These child elements are read unconditionally. If one is absent, the
					// matching field is set to an empty string.
					XPathNodeIterator DeviceIDitr = deviceNode.SelectChildren(CONST.DEVICEID, string.Empty);
					DeviceIDitr.MoveNext();
					tmpNode = DeviceIDitr.Current;
					// CurrentPosition stays 0 when MoveNext finds no child; otherwise the first
					// matching child's inner XML is used.
					device.DeviceID = DeviceIDitr.CurrentPosition > 0 ? tmpNode.InnerXml : string.Empty;

					XPathNodeIterator DeviceAddressitr = deviceNode.SelectChildren(CONST.DEVICEADDRESS, string.Empty);
					DeviceAddressitr.MoveNext();
					tmpNode = DeviceAddressitr.Current;
					device.DeviceAddress = DeviceAddressitr.CurrentPosition > 0 ? tmpNode.InnerXml : string.Empty;

					XPathNodeIterator PortNoitr = deviceNode.SelectChildren(CONST.PORTNO, string.Empty);
					PortNoitr.MoveNext();
					tmpNode = PortNoitr.Current;
					device.PortNo = PortNoitr.CurrentPosition > 0 ? tmpNode.InnerXml : string.Empty;

					XPathNodeIterator Bititr = deviceNode.SelectChildren(CONST.BIT, string.Empty);
					Bititr.MoveNext();
					tmpNode = Bititr.Current;
					device.Bit = Bititr.CurrentPosition > 0 ? tmpNode.InnerXml : string.Empty;

					XPathNodeIterator crossreferenceiterator = deviceNode.SelectChildren(CONST.CROSSREFERENCE, string.Empty);

					// Cross references are replaced rather than appended, and Used is then set to
					// their count, unlike in ReadAssociatedTagData.
					device.CrossRefList.Clear();
					device.ColorCode = 0;

					while (crossreferenceiterator.MoveNext())
					{
						TCE.ICore.Data.CrossReference crossRef = new TCE.ICore.Data.CrossReference();
						crossRef.Type = (uint)DevType;
						XPathNodeIterator AttrCoordinateItr = crossreferenceiterator.Current.SelectDescendants(string.Empty, string.Empty, false);
						while (AttrCoordinateItr.MoveNext())
						{
							string value = string.Empty;
							value = AttrCoordinateItr.Current.GetAttribute("Value", "");
							if (string.IsNullOrEmpty(value))
								value = AttrCoordinateItr.Current.Value;

							try
							{
								value = value + "~" + AttrCoordinateItr.Current.GetAttribute("ID", "");
							}
							catch
							{
								value = value + "~" + string.Empty;
							}
							crossRef.TagFileName = Path.GetFileNameWithoutExtension(fileName);

							crossRef.Set(AttrCoordinateItr.Current.Name, value);
						}
						device.CrossRefList.Add(crossRef);
						device.ColorCode = device.ColorCode | crossRef.Type;

					}
					device.Used = device.CrossRefList.Count;

					// When the device has an allocation number, the key is recomputed from it,
					// overriding the address key set above.
					if (string.IsNullOrEmpty(device.AllocationNo))
						device.Key = device.Key.Replace(" ", "");
					else
						device.Key = device.AllocationNo.Replace(" ", "");
					device.Used = device.CrossRefList.Count;
					device.TagFileName = Path.GetFileName(fileName);
					device.ProgramFileName = actDoc.PrgFileName;
					// If the device was stored under the raw file address but ends up under
					// another key, the old entry is removed so it is not listed twice. The new key
					// is added only if free, so a different device already stored there is kept.
					if (devices.ContainsKey(oldAddress) && device.Key != oldAddress)
						devices.Remove(oldAddress);
					if (!devices.ContainsKey(device.Key))
						devices.Add(device.Key, device);
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// Replaces every device's cross references with ones built from the CRW dictionary. All
		/// devices are reset first, so a null dictionary leaves every device with no cross
		/// references. Each CrossReferenceData gives one entry with screen type, screen number, an
		/// empty object number, part name and its DeviceInfo's usedCount, and Used becomes the
		/// entry count.
		/// </summary>
		public void ReadCRW(Dictionary<string, IDevice> devices, DocumentManager docMgr, Document actDoc, Dictionary<string, List<DeviceInfo>> crossReferenceDeviceInfoDict)
		{
			try
			{
				foreach (var item in devices)
				{
					item.Value.CrossRefList.Clear();
					item.Value.Used = 0;
					item.Value.ColorCode = 0;
				}
				if (crossReferenceDeviceInfoDict != null)
				{
					DeviceInfo device = null;
					IDevice crwDevice;

					string symbolName;
					string key;
					CrossReferenceData crossRefData = null;
					string tagFileName = Path.GetFileName(fileName);
					string tagFileNameoWxtension = Path.GetFileNameWithoutExtension(fileName);
					for (int crwIndex = 0; crwIndex < crossReferenceDeviceInfoDict.Count; crwIndex++)
					{
						symbolName = crossReferenceDeviceInfoDict.Keys.ElementAt(crwIndex);
						key = symbolName.Replace(" ", "");
						if (devices.TryGetValue(key, out crwDevice))
						{
							// Existing devices take the reader's DevType as their Type.
							crwDevice.Type = (int)DevType;
						}
						else
						{
							crwDevice = new Device(key);
							devices.Add(crwDevice.AllocationNo.Replace(" ", ""), crwDevice);
						}

						crwDevice.Key = key.Replace(" ", "");
						for (int devInfoIndex = 0; devInfoIndex < crossReferenceDeviceInfoDict[symbolName].Count; devInfoIndex++)
						{
							device = crossReferenceDeviceInfoDict[symbolName][devInfoIndex];
							for (int count = 0; count < device.lstCrossReferenceData.Count; count++)
							{
								crossRefData = device.lstCrossReferenceData[count];
								TCE.ICore.Data.CrossReference crossRef = new TCE.ICore.Data.CrossReference();
								crossRef.Type = (uint)DevType;
								crossRef.Set(NVCROSSSECTION.SCREENTYPE, crossRefData.ScreenType);
								crossRef.Set(NVCROSSSECTION.SCREENNO, crossRefData.ScreenNumber);
								crossRef.Set(NVCROSSSECTION.OBJECTNO, string.Empty);
								crossRef.Set(NVCROSSSECTION.PARTNAME, crossRefData.PartName);

								crossRef.Set(CONST.USED, device.usedCount.ToString());
								crossRef.TagFileName = tagFileNameoWxtension;

								crwDevice.CrossRefList.Add(crossRef);
								crwDevice.ColorCode = crwDevice.ColorCode | crossRef.Type;
							}
						}

						crwDevice.Used = crwDevice.CrossRefList.Count;
						crwDevice.TagFileName = tagFileName;
						crwDevice.ProgramFileName = actDoc.PrgFileName;
					}

				}
			}
			catch (Exception ex)
			{
				Common.Logger.Default.Log(ex);
			}
		}

		/// <summary>
		/// Uses the given list, or else deserializes XRefFileName; with neither, it returns before
		/// any device is reset. All devices are then reset, symbol names are mapped to a letter
		/// set, devices are added or updated, and their cross references are built from the list.
		/// </summary>
		public void ReadXRef(Dictionary<string, IDevice> Devices, bool ReadNew, List<DeviceInfo> CrossReferenceDeviceInfoList, string hostPLCName)
		{
			try
			{
				List<DeviceInfo> devCRWList = CrossReferenceDeviceInfoList;
				if (devCRWList == null)
				{
					if (File.Exists(XRefFileName) == false)
						return;
					devCRWList = DerializeCRWLst(XRefFileName);
				}

				string symbolName = string.Empty;
				IDevice device;
				DeviceInfo devCRW = null;
				CrossReferenceData crossrefData = null;
				foreach (var item in Devices)
				{
					item.Value.CrossRefList.Clear();
					item.Value.Used = 0;
					item.Value.ColorCode = 0;
				}
				for (int crwIndex = 0; crwIndex < devCRWList.Count; crwIndex++)
				{
					devCRW = devCRWList[crwIndex];
					bool existing = false;
					symbolName = devCRW.symbolName;
					// Letter mapping when the resource location file is named "TCE_JP": a host not
					// starting with "FT1A" that passes the config manager's PLC check maps I/Q to
					// X/Y, a host starting with "FT1A" maps X/Y to I/Q, and any other host is
					// unchanged. With any other resource location, X/Y always become I/Q; e.g.
					// "X0" becomes "I0". Replace changes every occurrence of the letter, not only
					// the prefix.
					if (Path.GetFileNameWithoutExtension(Common.Multilang.ResourceManager.Instance.ResourceLocation) == "TCE_JP")
					{
						if (!hostPLCName.StartsWith("FT1A") && ConfigManager.Instance.IsIDECPLC(hostPLCName))
						{
							symbolName = symbolName.Replace("I", "X");
							symbolName = symbolName.Replace("Q", "Y");
						}
						else if (hostPLCName.StartsWith("FT1A"))
						{
							symbolName = symbolName.Replace("X", "I");
							symbolName = symbolName.Replace("Y", "Q");
						}
					}
					else
					{
						symbolName = symbolName.Replace("X", "I");
						symbolName = symbolName.Replace("Y", "Q");
					}

					if (Devices.TryGetValue(symbolName.Replace(" ", ""), out device))
					{
						device.Type = DevType == DeviceType.PLC ? 2 : 1;
						existing = true;
					}
					else
					{
						existing = false;
						device = new Device(symbolName);
						Devices.Add(device.AllocationNo.Replace(" ", ""), device);
					}

					if (string.IsNullOrEmpty(device.AllocationNo))
						device.Key = device.Key.Replace(" ", "");
					else
						device.Key = device.AllocationNo.Replace(" ", "");

					if (device != null)
					{
						// Every Used count was reset to 0 above, so an existing device sums
						// usedCount over all list entries with its symbol; e.g. entries of 3 and 2
						// give 5.
						if (existing == true)
						{
							device.Used = device.Used + devCRW.usedCount;
						}
						else
						{
							device.Used = devCRW.usedCount;
						}
					}

					// A new device starts with an empty list; an existing one accumulates cross
					// references from every matching entry.
					if (existing == false)
						device.CrossRefList.Clear();

					for (int count = 0; count < devCRW.lstCrossReferenceData.Count; count++)
					{
						crossrefData = devCRW.lstCrossReferenceData[count];
						TCE.ICore.Data.CrossReference crossRef = new TCE.ICore.Data.CrossReference();
						crossRef.Type = (uint)DevType;
						// Each value ends in "~" to match the "value~ID" form the tag-file readers
						// store, here with an empty ID.
						crossRef.Set("ProgramID", crossrefData.programID.ToString() + "~");
						crossRef.Set("ProgramName", crossrefData.programName + "~");
						crossRef.Set("Rung", crossrefData.rungNo + "~");
						crossRef.Set("Line", crossrefData.lineNo + "~");
						// instName is decoded in place on the DeviceInfo object, so the caller's
						// list also holds the decoded name.
						crossrefData.instName = ConvertInstruction(crossrefData.instName);
						crossRef.Set("Symbol", crossrefData.instName + "~");
						crossRef.Set("Operand", crossrefData.operandValue + "~");
						crossRef.Set("DataType", crossrefData.dataType + "~");
						crossRef.Set("Rep", crossrefData.repeatIndex + "~");
						crossRef.Set("Commented", crossrefData.commentedValue + "~");
						crossRef.Set("Point", crossrefData.location + "~");
						crossRef.Set(fbdProgranName, crossrefData.FBDProgramName + "~");
						crossRef.Set(blockType, crossrefData.BlockType + "~");
						crossRef.Set(fbdDeviceAddress, crossrefData.DeviceAddress + "~");
						crossRef.Set(parameterName, crossrefData.ParameterName + "~");
						crossRef.Set(fbdDataType, crossrefData.FBDDataType + "~");
						crossRef.TagFileName = Path.GetFileNameWithoutExtension(fileName);
						device.CrossRefList.Add(crossRef);

						device.ColorCode = device.ColorCode | crossRef.Type;
					}

				}

			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}


		}
		/// <summary>
		/// Decodes only &amp;lt;, &amp;gt; and &amp;amp;, in that order; since &amp;amp; comes
		/// last, "&amp;amp;lt;" becomes "&amp;lt;" and stays that way, unlike
		/// ConvertInstructionForTagFile.
		/// </summary>
		private string ConvertInstruction(string inpString)
		{
			if (inpString.Contains("&lt;"))
			{
				inpString = inpString.Replace("&lt;", "<");
			}
			if (inpString.Contains("&gt;"))
			{
				inpString = inpString.Replace("&gt;", ">");
			}
			if (inpString.Contains("&amp;"))
			{
				inpString = inpString.Replace("&amp;", "&");
			}
			return inpString;
		}

		#region CrossReferenceChange

		/// <summary>
		/// Key names under which the FBD fields of a cross reference are stored; these exact
		/// strings are what ReadXRef writes.
		/// </summary>
		private const string blockType = "blockType";
		private const string parameterName = "parameterName";
		private const string fbdProgranName = "fbdPrgramName";
		private const string fbdDataType = "fbdDataType";
		private const string fbdDeviceAddress = "fbdDeviceAddress";

		/// <summary>
		/// BinaryFormatter is limited by CrossReferenceBinder to an allowlist of types. The stream
		/// is closed whether or not deserialization succeeds.
		/// </summary>
		private List<DeviceInfo> DerializeCRWLst(string filePath)
		{
			BinaryFormatter formatter = new BinaryFormatter();
			formatter.Binder = new CrossReferenceBinder();
			FileStream istream = new FileStream(filePath, FileMode.Open);
			try
			{
				List<DeviceInfo> lst = (List<DeviceInfo>)formatter.Deserialize(istream);
				return lst;
			}
			finally
			{
				istream.Close();
			}
		}

		private sealed class CrossReferenceBinder : SerializationBinder
		{
			/// <summary>
			/// Resolves the assembly-qualified name and throws SerializationException for a type
			/// that cannot be resolved or is not allowed. The exception passes out of
			/// DerializeCRWLst and is caught in ReadXRef.
			/// </summary>
			public override Type BindToType(string assemblyName, string typeName)
			{
				Type type = Type.GetType(typeName + ", " + assemblyName);
				if (type == null || !IsAllowed(type))
					throw new SerializationException("Type not allowed: " + typeName);
				return type;
			}

			/// <summary>
			/// Arrays and generic arguments are checked recursively, and delegates are refused. Any
			/// type from the DeviceInfo or CONST assemblies passes. From the core library, only
			/// primitives, enums, string, decimal, DateTime and the two collection namespaces pass.
			/// E.g. List&lt;DeviceInfo&gt; passes because its argument is allowed and List lives in
			/// System.Collections.Generic.
			/// </summary>
			private static bool IsAllowed(Type type)
			{
				if (type.IsArray)
					return IsAllowed(type.GetElementType());
				if (typeof(Delegate).IsAssignableFrom(type))
					return false;
				if (type.IsGenericType && !type.GetGenericArguments().All(IsAllowed))
					return false;
				if (type.Assembly == typeof(DeviceInfo).Assembly || type.Assembly == typeof(CONST).Assembly)
					return true;
				return type.Assembly == typeof(object).Assembly
					&& (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)
						|| type.Namespace == "System.Collections.Generic" || type.Namespace == "System.Collections");
			}
		}

		#endregion
	}

}
