/*
 * Converts a selector switch group component to and from its binary part record. On save, the
 * constructor that takes a component calls SetData, which fills the header range, action range,
 * flange, switch, text and out-device structures from the inner SelectorSwitchCDC. GetSize then
 * counts the bytes, and Write emits base data, visible trigger data, the header range and the
 * action range in that order. On load, Read consumes the same layout into the same fields, and
 * GetData(ScreenCountManager) builds a new GroupComponent from them. The switch type decides how
 * many switch records and out devices exist, so the writer, reader and size code must all branch
 * the same way.
 */
namespace WindOINV3.Serialization.PartObjects
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Text;
	using WindOINV3.CDC;
	using WindOINV3.Common;
	using WindOINV3.Common.HelperClasses;
	using WindOINV3.Data.DataObjects;
	using WindOINV3.Data.DataObjects.ShapeComponents;
	using WindOINV3.RepManager;
	using WindOINV3.RepManager.RepresentationClasses;
	using static WindOINV3.RepManager.RepresentationClasses.LayerDataCDC;
	using WindLDR.Globals;
	internal class SelectorSwitchSO : PDContact2SO
	{
		/// <summary>
		/// Filled either by SetData or by ReadHeaderRange. Its headerSize counts the fixed fields
		/// plus the part name and comment, and partsID keeps its constructor value unless a read
		/// replaces it.
		/// </summary>
		private HEADER_RANGE_STRUCT headerRangeStruct;
		/// <summary>
		/// Holds the flat fields of the action range. The flange, switch, text and out-device
		/// blocks live in separate fields but are written between its layer byte and
		/// selectorPointX, so this struct alone does not give the record order.
		/// </summary>
		private ACTION_DATA_RANGE_STRUCT actionDataRangeStruct;
		/// <summary>
		/// Describes the outer flange area. Its width and height are inclusive pixel counts (end
		/// minus start plus one), and its off-layer colours are kept in the base-class list
		/// m_arrOffLayerData, not in a field of this class.
		/// </summary>
		private FLANGE_DATA_STRUCT flangeDataStruct;
		/// <summary>
		/// Only the struct or structs that the switch type selects are written, read and counted.
		/// An unused one keeps zero offsets, which GetComponentBoundary maps onto the part's
		/// left-top point, so the bounds do not change.
		/// </summary>
		private SWITCH_DATA_STRUCT leftSwitchDataStruct;
		private SWITCH_DATA_STRUCT rightSwitchDataStruct;
		/// <summary>
		/// The layer lists pair with the switch structs: each off list holds offLibraryLayerNo
		/// entries and each on list onLibraryLayerNo entries. The writers index them by those
		/// counts.
		/// </summary>
		private List<LAYERDATA_STRUCT> leftSwitchOffLayerDataList;
		private List<LAYERDATA_STRUCT> leftSwitchOnLayerDataList;
		private List<LAYERDATA_STRUCT> rightSwitchOffLayerDataList;
		private List<LAYERDATA_STRUCT> rightSwitchOnLayerDataList;
		/// <summary>
		/// Holds three text records in slot order 0, 1, 2. Slot i is written together with
		/// textDataArr[i], and for two-position switches slot 1 is a blank placeholder.
		/// </summary>
		private List<TEXT_DATA_STRUCT> textDataStructList;
		private PartObjectSO.LIBSCREENGROUPDATA_STRUCT libScreenGroupDataStruct;
		/// <summary>
		/// Holds the literal notch text for each slot. An entry is empty when the text browser
		/// supplies the text by ID instead.
		/// </summary>
		private string[] textDataArr;
		/// <summary>
		/// Holds two entries for switch types that compare below eSwitchType.Multiple and three
		/// otherwise; GetData(ReadTableSO) indexes it by that same count.
		/// </summary>
		private List<OUT_DEVICE_STRUCT> outDeviceStructList;
		/// <summary>
		/// Written after every switch record and counted in every switch size. ReadSwitchData
		/// overwrites it, so when two switch records are read, the value from the second one
		/// remains.
		/// </summary>
		private string terminate;
		/// <summary>
		/// The text encoding used both to size and to write the notch strings. SetTextData sets it
		/// on save, and ReadTextData sets it from the first text record on load; GetTextDataSize
		/// calls GetByteCount on it.
		/// </summary>
		private Encoding encoding;
		/// <summary>
		/// Constructor of SelectorSwitchSO class.
		/// </summary>
		/// <param name="screenCountManager">screenCountManager</param>
		public SelectorSwitchSO(ScreenCountManager screenCountManager)
		{
			// Used on the load path: fields get their defaults here and Read fills them later, so
			// no component is needed.
			this.InitAttributes();
			this.ScreenCountManager = screenCountManager;
		}

		/// <summary>
		/// Constructor of SelectorSwitchSO class.
		/// </summary>
		/// <param name="component">Component object.</param>
		/// <param name="screenCountManager">ScreenCountManager object.</param>
		/// <param name="isPartLib">Flag of part library.</param>
		public SelectorSwitchSO(IComponent component, ScreenCountManager screenCountManager, bool isPartLib = false)
			: base(component)
		{
			// IsPartLibrary is assigned before SetData because SetData reads it, both for the
			// encoding lookup in SetTextData and for the part-library backup step.
			this.IsPartLibrary = isPartLib;
			this.InitAttributes();
			// The manager must be assigned before SetData, which increments its
			// SelecterSwitchSerialNo.
			this.ScreenCountManager = screenCountManager;
			this.SetData(component);
		}

		/// <summary>
		/// Initialize attributes of SelectorSwitchSO class.
		/// </summary>
		private void InitAttributes()
		{
			// Each struct is built with its bool constructor so that its non-zero defaults and its
			// padding arrays are in place. The read, write and size code all loop over or index
			// those padding arrays.
			this.headerRangeStruct = new HEADER_RANGE_STRUCT(true);
			this.actionDataRangeStruct = new ACTION_DATA_RANGE_STRUCT(true);
			this.flangeDataStruct = new FLANGE_DATA_STRUCT(true);
			this.leftSwitchDataStruct = new SWITCH_DATA_STRUCT(true);
			this.rightSwitchDataStruct = new SWITCH_DATA_STRUCT(true);
			this.leftSwitchOffLayerDataList = new List<LAYERDATA_STRUCT>();
			this.leftSwitchOnLayerDataList = new List<LAYERDATA_STRUCT>();
			this.rightSwitchOffLayerDataList = new List<LAYERDATA_STRUCT>();
			this.rightSwitchOnLayerDataList = new List<LAYERDATA_STRUCT>();
			this.textDataStructList = new List<TEXT_DATA_STRUCT>();
			this.libScreenGroupDataStruct = new PartObjectSO.LIBSCREENGROUPDATA_STRUCT(true);
			// One slot per notch position. The slots stay null until SetTextData or ReadTextData
			// fills all three.
			this.textDataArr = new string[3];
			this.outDeviceStructList = new List<OUT_DEVICE_STRUCT>();
			this.terminate = string.Empty;
		}

		/// <summary>
		/// Set data for serialize into binary file.
		/// </summary>
		/// <param name="component">Component object.</param>
		public override void SetData(IComponent component)
		{
			IComponent keybuttonComponent = null;
			// Scans the group's sub-components and keeps the last one typed SELECTORSWITCH, since
			// the loop does not break. That child's CDC, not the group's, supplies almost every
			// field.
			foreach (IComponent subComp in ((GroupComponent)component).ComponentList)
			{
				if (subComp.ComponentType == "SELECTORSWITCH")
				{
					keybuttonComponent = subComp;
				}
			}

			// The same CDC is taken twice. One copy is typed as SelectorSwitchCDC for the
			// switch-specific fields, and the other is passed by reference to the base overload as
			// a PartDataCDC.
			var selectorSwitchCDC = ((PartObjectComponent)keybuttonComponent).partDataCDC as SelectorSwitchCDC;
			var partDataCDC = ((PartObjectComponent)keybuttonComponent).partDataCDC;
			this.SetData(ref partDataCDC);
			// Trigger data is loaded before the action range is built, because SetActionRangeData
			// ends by storing GetTriggerObjectSize in byteNoOfTriggerCondition. Building the
			// action range first would record a size taken before this data was set.
			this.objTriggerConditionManagerSO.SetInputTriggerData(partDataCDC.TriggerConditionCDC);
			this.objTriggerConditionManagerSO.SetVisibleTriggerData(partDataCDC.TriggerConditionCDC);
			// Computed from the header struct plus the part name and comment as they stand after
			// the base SetData call. The byte cast keeps only the low 8 bits of the sum.
			this.headerRangeStruct.headerSize = (byte)this.GetHeaderSize();
			// The shared counter is pre-incremented, so each serialised selector switch takes the
			// next number and the manager keeps the last number issued. The short cast wraps
			// values above 32767.
			this.headerRangeStruct.partsNo = (short)++this.ScreenCountManager.SelecterSwitchSerialNo;
			this.headerRangeStruct.currentMode = this.GetCurrentMode(selectorSwitchCDC.CurrentMode);
			// complexID comes from the outer group's OFFImageID, while the flange's partsLibraryID
			// uses the inner CDC's OFFImageID.
			this.headerRangeStruct.complexID = (short)((GroupComponent)component).partDataCDC.OFFImageID;
			this.SetActionRangeData(component, selectorSwitchCDC, partDataCDC);
			// Acts only in part-library mode on a save that is not the first part-library save.
			this.SetBackupDeviceDataForPartLibrary(partDataCDC);
		}

		/// <summary>
		/// Set action range data for serialize into binary file.
		/// </summary>
		/// <param name="component">Component object.</param>
		/// <param name="selectorSwitchCDC">SelectorSwitch CDC object.</param>
		/// <param name="partDataCDC">Part data CDC object.</param>
		private void SetActionRangeData(IComponent component, SelectorSwitchCDC selectorSwitchCDC, PartDataCDC partDataCDC)
		{
			// The lock covers the whole method because SetPartCurrentName changes which part the
			// shared RepresentationManager answers for, and the lookups below depend on that
			// setting. SetSwitchData takes the same lock again, which C# lock allows on the same
			// thread.
			lock (RepresentationManager.Default)
			{
				RepresentationManager.Default.SetPartCurrentName(eEntityType.E_SELECTORSWITCH);
				// The size of the library artwork for the selector switch, against which the
				// placed part's scale is measured.
				Size partLibrarySize = RepresentationManager.Default.GetSizesOfPartObject(RepresentationManager.Default.GetPartCurrentName());
				// toolSize is end minus start, one less than the inclusive pixel count;
				// SetFlangeData adds the one back.
				Size toolSize = new Size(partDataCDC.ptEnd.X - partDataCDC.ptStart.X, partDataCDC.ptEnd.Y - partDataCDC.ptStart.Y);
				// Scale factors from library size to placed size. For example, a library width of
				// 100 and a tool width of 150 give wRatio 1.5. They are applied to the selector
				// box further down.
				float wRatio = (float)toolSize.Width / partLibrarySize.Width;
				float hRatio = (float)toolSize.Height / partLibrarySize.Height;
				// The type byte drives the branches in the writer, reader and size code that
				// decide how many switch records and out devices follow.
				this.actionDataRangeStruct.type = (byte)selectorSwitchCDC.SwitchType;
				this.actionDataRangeStruct.switchLanguage = (byte)selectorSwitchCDC.UseTextBrowser;
				// Bit 0 carries the no-touch-sound flag and bit 1 the always-update flag. Both
				// bits are set from the CDC's check states here, so the constructor's default of
				// bit 1 set gives way to the CDC's value.
				BitOperations.SetBitAtPosition(ref this.actionDataRangeStruct.option, 0, selectorSwitchCDC.NoTouchSound == eCheckState.E_CHECKED);
				BitOperations.SetBitAtPosition(ref this.actionDataRangeStruct.option, 1, selectorSwitchCDC.AlwaysUpdateStatus == eCheckState.E_CHECKED);
				// Security groups are converted here with a second argument of 0, while
				// GetActionRangeData converts them back with 65535.
				this.actionDataRangeStruct.passwordDisplay = (ushort)Helper.GetSecurityGroup(selectorSwitchCDC.DisplaySecurity, 0);
				this.actionDataRangeStruct.passwordInput = (ushort)Helper.GetSecurityGroup(selectorSwitchCDC.InputSecurity, 0);
				// The group's layer order is stored as one byte. GetActionRangeData applies it
				// back to the group and to each sub-component.
				this.actionDataRangeStruct.layer = (byte)((Component)(GroupComponent)component).LayerOrder;

				// set flange data
				this.SetFlangeData(selectorSwitchCDC, toolSize);

				// set switch data
				this.SetSwitchData(component, selectorSwitchCDC);

				// set text data
				this.SetTextData(selectorSwitchCDC);

				// set out device data
				int serialNo = selectorSwitchCDC.SwitchType < eSwitchType.Multiple ? 2 : 3;
				// The loop count is 2 for switch types below eSwitchType.Multiple and 3 otherwise,
				// so NotchList must hold at least that many entries. Each notch's destination
				// device string is resolved into a device struct and appended in notch order.
				for (int i = 0; i < serialNo; ++i)
				{
					OUT_DEVICE_STRUCT outDeviceStruct = new OUT_DEVICE_STRUCT(true);
					SerializationManager.Default.GetDeviceInfo(selectorSwitchCDC.NotchList[i].StrDestDevice, ref outDeviceStruct.device);
					this.outDeviceStructList.Add(outDeviceStruct);
				}

				// rest
				RepresentationManager.Default.SetPartCurrentName(eEntityType.E_SELECTORSWITCH);
				// The representation for the switch's OFFImageID gives the selector box in library
				// coordinates. The current part name is set again just before this lookup, because
				// the calls above go through the same shared manager.
				Representation offRepresentation = RepresentationManager.Default.GetRepresentationByParam(5, (int)selectorSwitchCDC.OFFImageID);
				// Library coordinates are scaled to the placed size and truncated toward zero by
				// the short cast. Example: a box from (10,20) to (29,39) with wRatio 1.5 and
				// hRatio 2 gives point (15,40), width (29-10+1)*1.5 = 30 and height 20*2 = 40.
				this.actionDataRangeStruct.selectorPointX = (short)(offRepresentation.ActualBox.LeftTop.X * wRatio);
				this.actionDataRangeStruct.selectorPointY = (short)(offRepresentation.ActualBox.LeftTop.Y * hRatio);
				this.actionDataRangeStruct.selectorWidth = (short)((offRepresentation.ActualBox.RightBottom.X - offRepresentation.ActualBox.LeftTop.X + 1) * wRatio);
				this.actionDataRangeStruct.selectorHeight = (short)((offRepresentation.ActualBox.RightBottom.Y - offRepresentation.ActualBox.LeftTop.Y + 1) * hRatio);
				// The RGB knob colour is mapped to the single-byte colour value the record stores;
				// GetActionRangeData maps it back with QueryRGBFromByteColorVal.
				this.actionDataRangeStruct.knobColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(selectorSwitchCDC.KnobColor);
				this.actionDataRangeStruct.defaultPosition = (byte)selectorSwitchCDC.DefaultPosition;
				// Recorded after SetData loaded the trigger data. GetActionRangeSize also adds
				// GetTriggerObjectSize, so the stored count and the size total use the same
				// number.
				this.actionDataRangeStruct.byteNoOfTriggerCondition = (short)this.objTriggerConditionManagerSO.GetTriggerObjectSize();
			}
		}

		/// <summary>
		/// Set flange data for serialize into binary file.
		/// </summary>
		/// <param name="selectorSwitchCDC">SelectorSwitch CDC object.</param>
		/// <param name="currentSize">Size object.</param>
		private void SetFlangeData(SelectorSwitchCDC selectorSwitchCDC, Size currentSize)
		{
			// Adds one to turn the end-minus-start span into an inclusive pixel count. For a part
			// from (0,0) to (99,39), toolSize is 99 by 39 and the stored flange is 100 by 40.
			// GetFlangeData subtracts the one again.
			this.flangeDataStruct.width = (short)(currentSize.Width + 1);
			this.flangeDataStruct.height = (short)(currentSize.Height + 1);
			// After this ID is set, the off layers are filled and only then is structureSize
			// computed. That order matters because GetFlangeDataSize adds four bytes per off
			// layer; the byte cast keeps structureSize between 0 and 255.
			this.flangeDataStruct.partsLibraryID = (short)selectorSwitchCDC.OFFImageID;

			// data for part library
			this.SetLayerDataForFlangeData(selectorSwitchCDC, ref this.flangeDataStruct);

			// calculate structure size
			this.flangeDataStruct.structureSize = (byte)this.GetFlangeDataSize();
		}

		/// <summary>
		/// Set switch data for serialize into binary file.
		/// </summary>
		/// <param name="component">Component object.</param>
		/// <param name="selectorSwitchCDC">SelectorSwitch CDC object.</param>
		private void SetSwitchData(IComponent component, SelectorSwitchCDC selectorSwitchCDC)
		{
			// The representation lookup runs under the same lock as SetActionRangeData, with the
			// current part name set first.
			Representation representation = null;
			lock (RepresentationManager.Default)
			{
				RepresentationManager.Default.SetPartCurrentName(eEntityType.E_SELECTORSWITCH);
				// Looked up by the group's OFFImageID. The result is used as a
				// ComplexRepresentation whose SwitchArray supplies one RMSwitch per switch side.
				representation = RepresentationManager.Default.GetRepresentationByParam(4, (int)((GroupComponent)component).partDataCDC.OFFImageID);
			}

			ComplexRepresentation complexRepre = null;
			if (representation is ComplexRepresentation)
			{
				complexRepre = (ComplexRepresentation)representation;
			}

			// Right and Left each produce one switch record from SwitchArray[0]. Any other type
			// produces both, taking the left switch from index 0 and the right from index 1. The
			// switch index 0 or 1 picks which KEYBUTTON sub-component, in list order, supplies the
			// geometry.
			switch (selectorSwitchCDC.SwitchType)
			{
				case eSwitchType.Right:
					this.SetSwitchDataStruct(ref this.rightSwitchDataStruct, complexRepre.SwitchArray[0], component, 1, ref this.rightSwitchOffLayerDataList, ref this.rightSwitchOnLayerDataList);
					break;
				case eSwitchType.Left:
					this.SetSwitchDataStruct(ref this.leftSwitchDataStruct, complexRepre.SwitchArray[0], component, 0, ref this.leftSwitchOffLayerDataList, ref this.leftSwitchOnLayerDataList);
					break;
				default:
					this.SetSwitchDataStruct(ref this.leftSwitchDataStruct, complexRepre.SwitchArray[0], component, 0, ref this.leftSwitchOffLayerDataList, ref this.leftSwitchOnLayerDataList);
					this.SetSwitchDataStruct(ref this.rightSwitchDataStruct, complexRepre.SwitchArray[1], component, 1, ref this.rightSwitchOffLayerDataList, ref this.rightSwitchOnLayerDataList);
					break;
			}
		}

		/// <summary>
		/// Set text data for serialize into binary file.
		/// </summary>
		/// <param name="selectorSwitchCDC">SelectorSwitch CDC object.</param>
		private void SetTextData(SelectorSwitchCDC selectorSwitchCDC)
		{
			// All three text records are created even when the middle slot is unused, because
			// ReadTextData reads exactly three and WriteTextData writes every list entry.
			TEXT_DATA_STRUCT leftTextDataStruct = new TEXT_DATA_STRUCT(true);
			TEXT_DATA_STRUCT middleTextDataStruct = new TEXT_DATA_STRUCT(true);
			TEXT_DATA_STRUCT rightTextDataStruct = new TEXT_DATA_STRUCT(true);
			// The encoding follows the CDC's font index and part-library mode. It is kept in a
			// field because GetTextDataSize and WriteTextData need the same encoding later.
			this.encoding = Helper.GetEncoding(selectorSwitchCDC.FontIndex, eEntityType.E_SELECTORSWITCH, 0, this.isPartLibrary);
			// Slot 0 holds the first notch for every switch type.
			this.SetTextDataStruct(selectorSwitchCDC, 0, ref leftTextDataStruct);
			// Two-position types (below Multiple) keep their second notch in the right slot and
			// leave the middle slot blank. GetTextData undoes this by reading slot 2 back into
			// NotchList[1].
			if (selectorSwitchCDC.SwitchType < eSwitchType.Multiple)
			{
				// The middle placeholder has its padding byte, size, font type and magnifications
				// zeroed, replacing the constructor defaults of 248 and 1.
				middleTextDataStruct.dummy1 = 0;
				middleTextDataStruct.size = 0;
				middleTextDataStruct.fontType = 0;
				middleTextDataStruct.heightMagnify = 0;
				middleTextDataStruct.widthMagnify = 0;
				// The right slot is filled from notch 1. This also sets its align to 1 and writes
				// notch 1's literal text into textDataArr[1]; the next lines correct both.
				this.SetTextDataStruct(selectorSwitchCDC, 1, ref rightTextDataStruct);
				// Align is forced to 2 because the text sits in the right slot even though it came
				// from notch index 1.
				rightTextDataStruct.align = 2;
				// Clears the middle string that SetTextDataStruct wrote for index 1.
				this.textDataArr[1] = string.Empty;
				// With the text browser, slot 2's string stays empty and the record keeps only
				// notch 1's text ID. Otherwise notch 1's literal text goes into slot 2.
				if (selectorSwitchCDC.UseTextBrowser == eCheckState.E_CHECKED)
				{
					this.textDataArr[2] = string.Empty;
				}
				else
				{
					this.textDataArr[2] = selectorSwitchCDC.NotchList[1].Text;
				}
			}
			else
			{
				// Three-position switches map notch i straight to slot i.
				this.SetTextDataStruct(selectorSwitchCDC, 1, ref middleTextDataStruct);
				this.SetTextDataStruct(selectorSwitchCDC, 2, ref rightTextDataStruct);
			}

			// Added in slot order left, middle, right, which is the order WriteTextData pairs with
			// textDataArr.
			this.textDataStructList.Add(leftTextDataStruct);
			this.textDataStructList.Add(middleTextDataStruct);
			this.textDataStructList.Add(rightTextDataStruct);
		}

		/// <summary>
		/// Get text point from selector switch state.
		/// </summary>
		/// <param name="selectorSwitchCDC">SelectorSwitch CDC object.</param>
		/// <param name="notchListIndex">Notch list index.</param>
		/// <returns>Point object.</returns>
		private Point GetTextPoint(SelectorSwitchCDC selectorSwitchCDC, int notchListIndex)
		{
			// Points are relative to the part itself, so ptLeftTop is (0,0) and ptRightBottom is
			// the end-minus-start span.
			Point pt = new Point();
			Point ptLeftTop = new Point();
			Point ptRightBottom = new Point(selectorSwitchCDC.ptEnd.X - selectorSwitchCDC.ptStart.X, selectorSwitchCDC.ptEnd.Y - selectorSwitchCDC.ptStart.Y);
			switch (notchListIndex)
			{
				case 0:
					// Notch 0 sits 3 pixels in from the top-left corner.
					pt = new Point(ptLeftTop.X + 3, ptLeftTop.Y + 3);
					break;
				case 1:
					{
						// Left, Both and Right types put notch 1 near the right edge, and other
						// types centre it. Example: a span of 100 by 40 gives (97,3) here and
						// (50,3) when centred.
						if (selectorSwitchCDC.SwitchType == eSwitchType.Left ||
						selectorSwitchCDC.SwitchType == eSwitchType.Both ||
						selectorSwitchCDC.SwitchType == eSwitchType.Right)
						{
							pt = new Point(ptRightBottom.X - 3, ptLeftTop.Y + 3);
						}
						else
						{
							pt = new Point((ptLeftTop.X + ptRightBottom.X) / 2, ptLeftTop.Y + 3);
						}
					}

					break;
				case 2:
					// Notch 2 mirrors notch 0 at the right edge, 3 pixels in.
					pt = new Point(ptRightBottom.X - 3, ptLeftTop.Y + 3);
					break;
				// Any other index leaves pt at (0,0).
				default:
					break;
			}

			return pt;
		}

		/// <summary>
		/// Set text data struct.
		/// </summary>
		/// <param name="selectorSwitchCDC">SelectorSwitchCDC object.</param>
		/// <param name="notchListIndex">Notch list index.</param>
		/// <param name="textDataStruct">Text data struct.</param>
		private void SetTextDataStruct(SelectorSwitchCDC selectorSwitchCDC, int notchListIndex, ref TEXT_DATA_STRUCT textDataStruct)
		{
			// The text origin from GetTextPoint is relative to the part; the short casts fit it
			// into the record's 16-bit fields.
			Point pt = this.GetTextPoint(selectorSwitchCDC, notchListIndex);
			textDataStruct.textPointX = (short)pt.X;
			textDataStruct.textPointY = (short)pt.Y;
			// The notch's own RGB text colour is mapped to the one-byte colour value.
			textDataStruct.textColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(selectorSwitchCDC.NotchList[notchListIndex].TextColor);
			// Font index 8 takes its size straight from FontSizeIndex; other fonts derive it
			// through GetFontSize.
			if (selectorSwitchCDC.FontIndex == 8)
			{
				textDataStruct.size = (byte)selectorSwitchCDC.FontSizeIndex;
			}
			else
			{
				textDataStruct.size = this.GetFontSize(selectorSwitchCDC);
			}

			textDataStruct.fontType = selectorSwitchCDC.FontType;
			// OUTLINE is stored as 0, and every other style as 1.
			if (selectorSwitchCDC.TextStyle == eTextStyle.OUTLINE)
			{
				textDataStruct.style = 0;
			}
			else
			{
				textDataStruct.style = 1;
			}

			// For font index 8, height magnification is 0 and width magnification also carries
			// FontSizeIndex. On load, GetTextData restores FontSizeIndex from size, not from the
			// width magnification.
			if (selectorSwitchCDC.FontIndex == 8)
			{
				textDataStruct.heightMagnify = 0;
				textDataStruct.widthMagnify = (byte)selectorSwitchCDC.FontSizeIndex;
			}
			else
			{
				textDataStruct.heightMagnify = this.GetMagnification(selectorSwitchCDC.HeightMagnification);
				textDataStruct.widthMagnify = this.GetMagnification(selectorSwitchCDC.WidthMagnification);
			}

			// Align follows the slot index 0, 1 or 2. SetTextData may overwrite it afterwards for
			// two-position switches.
			switch (notchListIndex)
			{
				case 0:
					textDataStruct.align = 0;
					break;
				case 1:
					textDataStruct.align = 1;
					break;
				case 2:
					textDataStruct.align = 2;
					break;
				default:
					break;
			}

			// In text-browser mode the record refers to its text by ID and the slot string is
			// empty; otherwise the ID is 0 and the literal text is stored. Either way, textDataArr
			// at this index is overwritten.
			if (selectorSwitchCDC.UseTextBrowser == eCheckState.E_CHECKED)
			{
				textDataStruct.textID = (short)selectorSwitchCDC.NotchList[notchListIndex].TextID;
				this.textDataArr[notchListIndex] = string.Empty;
			}
			else
			{
				textDataStruct.textID = 0;
				this.textDataArr[notchListIndex] = selectorSwitchCDC.NotchList[notchListIndex].Text;
			}
		}

		/// <summary>
		/// Set Switch Data For Serialize into binary file.
		/// </summary>
		/// <param name="switchDataStruct">SWITCH_DATA_STRUCT struct.</param>
		/// <param name="rmSwitch">RMSwitch object.</param>
		/// <param name="component">Component object.</param>
		/// <param name="switchIndex">Index of switch.</param>
		/// <param name="offLayerDataList">Off layer data list.</param>
		/// <param name="onLayerDataList">On layer data list.</param>
		private void SetSwitchDataStruct(ref SWITCH_DATA_STRUCT switchDataStruct, RMSwitch rmSwitch, IComponent component, int switchIndex, ref List<LAYERDATA_STRUCT> offLayerDataList, ref List<LAYERDATA_STRUCT> onLayerDataList)
		{
			// If fewer than switchIndex+1 KEYBUTTON sub-components exist, start and end stay at
			// (0,0) and the label CDC is this fresh instance.
			Point ptStart = new Point();
			Point ptEnd = new Point();
			PartLabelCDC partLabelCDC = new PartLabelCDC();
			int index = 0;
			// Counts only KEYBUTTON sub-components, so switchIndex 0 is the first such child and 1
			// the second, whatever other children lie between them.
			foreach (IComponent subComp in ((GroupComponent)component).ComponentList)
			{
				if (subComp.ComponentType == "KEYBUTTON")
				{
					if (index == switchIndex)
					{
						var switchComponent = (PartObjectComponent)subComp;
						partLabelCDC = (PartLabelCDC)switchComponent.partDataCDC;
						ptStart = switchComponent.StartPoint;
						ptEnd = switchComponent.EndPoint;
						break;
					}

					index++;
				}
			}

			// Switch points are stored as offsets from m_ptLeftTop. Example: left-top (100,50) and
			// switch start (110,55) give (10,5). SetSwitchDataToCDC adds the left-top back.
			switchDataStruct.switchPoint1X = (short)(ptStart.X - this.m_ptLeftTop.X);
			switchDataStruct.switchPoint1Y = (short)(ptStart.Y - this.m_ptLeftTop.Y);
			switchDataStruct.switchPoint2X = (short)(ptEnd.X - this.m_ptLeftTop.X);
			switchDataStruct.switchPoint2Y = (short)(ptEnd.Y - this.m_ptLeftTop.Y);
			// Point 3 repeats point 1.
			switchDataStruct.switchPoint3X = (short)(ptStart.X - this.m_ptLeftTop.X);
			switchDataStruct.switchPoint3Y = (short)(ptStart.Y - this.m_ptLeftTop.Y);
			// SwitchCode is parsed as hexadecimal, so "1A" becomes 26. Convert.ToByte throws if
			// the text is not hex or the value exceeds 255.
			switchDataStruct.switchID = Convert.ToByte(rmSwitch.SwitchCode, 16);
			// Width and height are inclusive pixel counts: end minus start plus one.
			switchDataStruct.width = (short)(ptEnd.X - ptStart.X + 1);
			switchDataStruct.height = (short)(ptEnd.Y - ptStart.Y + 1);
			switchDataStruct.partsLibrary = (short)rmSwitch.ComponentID;

			// data for part library
			PartLabelCDC clonePartLabelCDC = (PartLabelCDC)partLabelCDC.Clone();
			// The label CDC is cloned first so that setting EntityType for the layer lookup leaves
			// the live sub-component's CDC unchanged.
			clonePartLabelCDC.EntityType = eEntityType.E_SELECTORSWITCH;
			this.SetLayerDataForSwitchData(clonePartLabelCDC, ref switchDataStruct, ref offLayerDataList, ref onLayerDataList);
			// Computed after the layer lists are filled, because GetSwitchDataSize counts four
			// bytes per off layer and per on layer.
			switchDataStruct.structureSize = (byte)this.GetSwitchDataSize(switchDataStruct);
		}

		/// <summary>
		/// Set layer data for flange data struct.
		/// </summary>
		/// <param name="partLabelCDC">PartLabelCDC object.</param>
		/// <param name="flangeDataStruct">FLANGE_DATA_STRUCT struct.</param>
		private void SetLayerDataForFlangeData(PartLabelCDC partLabelCDC, ref FLANGE_DATA_STRUCT flangeDataStruct)
		{
			// Only standard images contribute layers. For any other image type the off-layer count
			// keeps its default and no layer bytes follow.
			if (partLabelCDC.ImageType == eImageType.E_STANDARD_IMAGE)
			{
				var layerData = RepresentationManager.Default.OnGetLayerdata(partLabelCDC);
				flangeDataStruct.offLibraryLayerNo = layerData.m_byOffLibraryNo;
				// The layer data's off count both sets the record's count and bounds the copy into
				// m_arrOffLayerData, which WriteFlangeData indexes by that count.
				for (int i = 0; i < layerData.m_byOffLibraryNo; ++i)
				{
					var offLayerInfo = layerData.m_OffLayerDataArray[i];
					this.m_arrOffLayerData.Add(new LAYERDATA_STRUCT(offLayerInfo));
				}
			}
		}

		/// <summary>
		/// Set layer data for switch data struct.
		/// </summary>
		/// <param name="partLabelCDC">PartLabelCDC object.</param>
		/// <param name="switchDataStruct">SWITCH_DATA_STRUCT struct.</param>
		/// <param name="offLayerDataList">Off layer data list.</param>
		/// <param name="onLayerDataList">On layer data list.</param>
		private void SetLayerDataForSwitchData(PartLabelCDC partLabelCDC, ref SWITCH_DATA_STRUCT switchDataStruct, ref List<LAYERDATA_STRUCT> offLayerDataList, ref List<LAYERDATA_STRUCT> onLayerDataList)
		{
			// Only standard images contribute layers; for other image types both counts keep their
			// defaults and the lists are not extended.
			if (partLabelCDC.ImageType == eImageType.E_STANDARD_IMAGE)
			{
				var layerData = RepresentationManager.Default.OnGetLayerdata(partLabelCDC);
				switchDataStruct.offLibraryLayerNo = layerData.m_byOffLibraryNo;
				for (int i = 0; i < layerData.m_byOffLibraryNo; ++i)
				{
					var offLayerInfo = layerData.m_OffLayerDataArray[i];
					offLayerDataList.Add(new LAYERDATA_STRUCT(offLayerInfo));
				}

				// The on count copies the off count, and the on list gets one placeholder built
				// from a default LAYERDATA_STRUCT for each off layer, so both blocks have the same
				// length when written.
				switchDataStruct.onLibraryLayerNo = layerData.m_byOffLibraryNo;
				for (int i = 0; i < layerData.m_byOffLibraryNo; ++i)
				{
					onLayerDataList.Add(new LAYERDATA_STRUCT(new LAYERDATA_STRUCT()));
				}
			}
		}

		/// <summary>
		/// Set part link data.
		/// </summary>
		/// <param name="partsLinkData">Parts link data.</param>
		/// <param name="partsDataPtr">Pointer of parts data.</param>
		public override void SetPartsLinkData(ref PartsLinkData partsLinkData, uint partsDataPtr)
		{
			// The first link record points at the start of this part's data and uses the base
			// header's part number.
			partsLinkData.m_PartsLinkData1Struct.m_byLinkType = 0x10;
			partsLinkData.m_PartsLinkData1Struct.m_byPartID = 2;
			partsLinkData.m_PartsLinkData1Struct.m_nPartNo = this.m_HeaderRangeStruct.m_nPartNo;
			partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)this.m_ptLeftTop.X;
			partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)this.m_ptLeftTop.Y;
			partsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = partsDataPtr;
			// Advances the pointer past the base data and the visible trigger data, landing on
			// this class's header range. Example: pointer 1000, base size 60 and 8 trigger bytes
			// give 1068. The caller's value does not change because the parameter is passed by
			// value.
			partsDataPtr += base.GetSize() + (uint)this.objTriggerConditionManagerSO.GetVisibleTriggerObjectSize();

			partsLinkData.m_PartsLinkData2Struct.m_byLinkType = 0x30;
			// Part ID 25 equals 0x19, the default partsID of this class's header range. The part
			// number is the serial number taken in SetData.
			partsLinkData.m_PartsLinkData2Struct.m_byPartID = 25;
			partsLinkData.m_PartsLinkData2Struct.m_nPartNo = this.headerRangeStruct.partsNo;
			partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)this.m_ptLeftTop.X;
			partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)this.m_ptLeftTop.Y;
			partsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = partsDataPtr;
		}

		/// <summary>
		/// Get data for read table.
		/// </summary>
		/// <param name="readTableSO">ReadTableSO object.</param>
		public override void GetData(ReadTableSO readTableSO)
		{
			// The device count matches SetActionRangeData: 2 below Multiple, 3 otherwise.
			int serialNo = this.actionDataRangeStruct.type < (byte)eSwitchType.Multiple ? 2 : 3;
			// With defaultPosition 0, each out device is added to both the read table and the
			// write table; with any other default position, only to the write table.
			if (this.actionDataRangeStruct.defaultPosition == 0)
			{
				for (int i = 0; i < serialNo; ++i)
				{
					this.AddDeviceToReadTable(this.outDeviceStructList[i].device, readTableSO);
					this.AddDeviceToWriteTable(this.outDeviceStructList[i].device, readTableSO);
				}
			}
			else
			{
				for (int i = 0; i < serialNo; ++i)
				{
					this.AddDeviceToWriteTable(this.outDeviceStructList[i].device, readTableSO);
				}
			}

			// Trigger devices are added after the out devices in both branches.
			this.objTriggerConditionManagerSO.SetTriggerDeviceDataForReadTable(readTableSO);
			this.objTriggerConditionManagerSO.SetVisibleTriggerDeviceDataForReadTable(readTableSO);
		}

		/// <summary>
		/// Read from binary reader.
		/// </summary>
		/// <param name="br">Binary reader.</param>
		public override void Read(ref BinaryReaderEx br)
		{
			// The read order mirrors Write: base data, visible trigger data, header range, action
			// range. Changing one side without the other misaligns every later field.
			base.Read(ref br);
			this.objTriggerConditionManagerSO.ReadVisibleTriggerData(ref br);
			this.ReadHeaderRange(ref br);
			this.ReadActionRange(ref br);
		}

		/// <summary>
		/// Read header range from binary reader.
		/// </summary>
		/// <param name="br">Binary reader.</param>
		private void ReadHeaderRange(ref BinaryReaderEx br)
		{
			// Fields are read in struct order, matching WriteHeaderRange byte for byte, with the
			// part name and comment strings after the fixed fields.
			this.headerRangeStruct.headerSize = br.ReadByte();
			this.headerRangeStruct.partsID = br.ReadByte();
			this.headerRangeStruct.partsNo = br.ReadShort();
			this.headerRangeStruct.currentMode = br.ReadShort();
			this.headerRangeStruct.revisionNo = br.ReadShort();
			this.headerRangeStruct.complexID = br.ReadShort();
			this.headerRangeStruct.dummy1 = br.ReadShort();
			this.m_sPartsName = br.ReadString();
			this.m_sComment = br.ReadString();
		}

		/// <summary>
		/// Read action range from binary reader.
		/// </summary>
		/// <param name="br">Binary reader.</param>
		private void ReadActionRange(ref BinaryReaderEx br)
		{
			// The type is read first because the switch records and the out-device count below
			// depend on it.
			this.actionDataRangeStruct.type = br.ReadByte();
			this.actionDataRangeStruct.switchLanguage = br.ReadByte();
			this.actionDataRangeStruct.addressOfSelectorSwitch = br.ReadShort();
			this.actionDataRangeStruct.option = br.ReadByte();
			this.actionDataRangeStruct.dummy2 = br.ReadByte();
			this.actionDataRangeStruct.passwordDisplay = br.ReadUShort();
			this.actionDataRangeStruct.passwordInput = br.ReadUShort();
			this.actionDataRangeStruct.behaviorDisplay = br.ReadByte();
			this.actionDataRangeStruct.layer = br.ReadByte();

			// Read flange data
			this.ReadFlangeData(ref br);

			// Read switch data
			switch ((eSwitchType)this.actionDataRangeStruct.type)
			{
				// Right and Left each read one switch record and any other type reads two, left
				// first. This must match WriteActionDataRange and GetActionRangeSize.
				case eSwitchType.Right:
					this.ReadSwitchData(ref br, ref this.rightSwitchDataStruct, ref this.rightSwitchOffLayerDataList, ref this.rightSwitchOnLayerDataList);
					break;
				case eSwitchType.Left:
					this.ReadSwitchData(ref br, ref this.leftSwitchDataStruct, ref this.leftSwitchOffLayerDataList, ref this.leftSwitchOnLayerDataList);
					break;
				default:
					this.ReadSwitchData(ref br, ref this.leftSwitchDataStruct, ref this.leftSwitchOffLayerDataList, ref this.leftSwitchOnLayerDataList);
					this.ReadSwitchData(ref br, ref this.rightSwitchDataStruct, ref this.rightSwitchOffLayerDataList, ref this.rightSwitchOnLayerDataList);
					break;
			}

			// Read text data
			this.ReadTextData(ref br);

			// Read out device
			this.ReadOutDevice(ref br);

			// Read attribute menu - selector
			this.actionDataRangeStruct.selectorPointX = (short)br.ReadShort();
			// These selector fields follow the text and out-device blocks read above, in the order
			// WriteActionDataRange writes them.
			this.actionDataRangeStruct.selectorPointY = (short)br.ReadShort();
			this.actionDataRangeStruct.selectorWidth = (short)br.ReadShort();
			this.actionDataRangeStruct.selectorHeight = (short)br.ReadShort();
			this.actionDataRangeStruct.knobColor = br.ReadByte();
			this.actionDataRangeStruct.reserved1 = br.ReadByte();
			this.actionDataRangeStruct.defaultPosition = br.ReadByte();
			this.actionDataRangeStruct.reserved2 = br.ReadByte();

			// Read trigger condition data
			this.actionDataRangeStruct.byteNoOfTriggerCondition = (short)br.ReadShort();
			// The trigger byte count and a padding short come just before the trigger data itself.
			this.actionDataRangeStruct.dummy1 = (short)br.ReadShort();
			this.objTriggerConditionManagerSO.ReadTriggerData(ref br);
		}

		/// <summary>
		/// Read flange data from binary reader.
		/// </summary>
		/// <param name="br">Binary reader.</param>
		private void ReadFlangeData(ref BinaryReaderEx br)
		{
			// Padding bytes are skipped by count, using the three-byte dummy1Array from
			// InitAttributes, and their values are not kept.
			this.flangeDataStruct.structureSize = br.ReadByte();
			for (int i = 0; i < this.flangeDataStruct.dummy1Array.Length; ++i)
			{
				br.ReadByte();
			}

			this.flangeDataStruct.width = (short)br.ReadShort();
			this.flangeDataStruct.height = (short)br.ReadShort();
			this.flangeDataStruct.partsLibraryID = (short)br.ReadShort();
			this.flangeDataStruct.dummy2 = (short)br.ReadShort();
			this.flangeDataStruct.kindOfOffLibrary = br.ReadByte();
			this.flangeDataStruct.kindOfOnLibrary = br.ReadByte();
			this.flangeDataStruct.offLibraryLayerNo = br.ReadByte();
			this.flangeDataStruct.onLibraryLayerNo = br.ReadByte();

			// m_arrOffLayerData is replaced, so layers from an earlier save or read do not carry
			// over.
			this.m_arrOffLayerData = new List<LAYERDATA_STRUCT>();
			LAYERDATA_STRUCT offLayerInfo;

			// Each layer is four bytes in the order foreground, background, padding, pattern, the
			// same order WriteFlangeData uses.
			for (int i = 0; i < this.flangeDataStruct.offLibraryLayerNo; ++i)
			{
				offLayerInfo = new LAYERDATA_STRUCT();
				offLayerInfo.m_byFgColor = br.ReadByte();
				offLayerInfo.m_byBgColor = br.ReadByte();
				offLayerInfo.m_byDummy = br.ReadByte();
				offLayerInfo.m_byPattern = br.ReadByte();
				this.m_arrOffLayerData.Add(offLayerInfo);
			}
		}

		/// <summary>
		/// Read switch data from binary reader.
		/// </summary>
		/// <param name="br">Binary reader.</param>
		/// <param name="switchDataStruct">SWITCH_DATA_STRUCT struct.</param>
		/// <param name="offLayerDataList">Off layer data list.</param>
		/// <param name="onLayerDataList">On layer data list.</param>
		private void ReadSwitchData(ref BinaryReaderEx br, ref SWITCH_DATA_STRUCT switchDataStruct, ref List<LAYERDATA_STRUCT> offLayerDataList, ref List<LAYERDATA_STRUCT> onLayerDataList)
		{
			// The layout matches WriteSwitchData exactly; the three padding arrays are skipped by
			// their allocated lengths.
			switchDataStruct.structureSize = br.ReadByte();
			for (int i = 0; i < switchDataStruct.dummy1Array.Length; ++i)
			{
				br.ReadByte();
			}

			switchDataStruct.switchPoint1X = (short)br.ReadShort();
			switchDataStruct.switchPoint1Y = (short)br.ReadShort();
			switchDataStruct.switchPoint2X = (short)br.ReadShort();
			switchDataStruct.switchPoint2Y = (short)br.ReadShort();
			switchDataStruct.switchPoint3X = (short)br.ReadShort();
			switchDataStruct.switchPoint3Y = (short)br.ReadShort();
			switchDataStruct.switchID = br.ReadByte();
			for (int i = 0; i < switchDataStruct.dummy2Array.Length; ++i)
			{
				br.ReadByte();
			}

			switchDataStruct.width = br.ReadShort();
			switchDataStruct.height = br.ReadShort();
			switchDataStruct.partsLibrary = br.ReadShort();
			switchDataStruct.dummy3 = br.ReadShort();
			switchDataStruct.kindOfOffLibrary = br.ReadByte();
			switchDataStruct.kindOfOnLibrary = br.ReadByte();
			switchDataStruct.offLibraryLayerNo = br.ReadByte();
			switchDataStruct.onLibraryLayerNo = br.ReadByte();

			// A new list is assigned through the ref parameter, which is why the lists are passed
			// by ref: the caller's field ends up holding this list.
			offLayerDataList = new List<LAYERDATA_STRUCT>();
			LAYERDATA_STRUCT offLayerInfo;
			for (int i = 0; i < switchDataStruct.offLibraryLayerNo; ++i)
			{
				offLayerInfo = new LAYERDATA_STRUCT();
				offLayerInfo.m_byFgColor = br.ReadByte();
				offLayerInfo.m_byBgColor = br.ReadByte();
				offLayerInfo.m_byDummy = br.ReadByte();
				offLayerInfo.m_byPattern = br.ReadByte();
				offLayerDataList.Add(offLayerInfo);
			}

			// On layers are read by their own count; on save that count equals the off count.
			onLayerDataList = new List<LAYERDATA_STRUCT>();
			LAYERDATA_STRUCT onLayerInfo;
			for (int i = 0; i < switchDataStruct.onLibraryLayerNo; ++i)
			{
				onLayerInfo = new LAYERDATA_STRUCT();
				onLayerInfo.m_byFgColor = br.ReadByte();
				onLayerInfo.m_byBgColor = br.ReadByte();
				onLayerInfo.m_byDummy = br.ReadByte();
				onLayerInfo.m_byPattern = br.ReadByte();
				onLayerDataList.Add(onLayerInfo);
			}

			switchDataStruct.offTextColor = br.ReadByte();
			for (int i = 0; i < switchDataStruct.dummy4Array.Length; ++i)
			{
				br.ReadByte();
			}

			switchDataStruct.textPointX = br.ReadShort();
			switchDataStruct.textPointY = br.ReadShort();
			switchDataStruct.dummy5 = br.ReadByte();
			switchDataStruct.dummy6 = br.ReadByte();
			switchDataStruct.dummy7 = br.ReadByte();
			switchDataStruct.size = br.ReadByte();
			switchDataStruct.fontType = br.ReadByte();
			switchDataStruct.style = br.ReadByte();
			switchDataStruct.heightMagnify = br.ReadByte();
			switchDataStruct.widthMagnify = br.ReadByte();
			switchDataStruct.dummy8 = br.ReadByte();
			switchDataStruct.dummy9 = br.ReadByte();
			switchDataStruct.rotation = br.ReadByte();
			switchDataStruct.spaceBetweenLines = br.ReadByte();
			// Overwrites the shared terminate field; when two switch records are read, the second
			// one sets the final value.
			this.terminate = br.ReadString();
		}

		/// <summary>
		/// Read text data from binary reader.
		/// </summary>
		/// <param name="br">Binary reader.</param>
		private void ReadTextData(ref BinaryReaderEx br)
		{
			// The encoding is reset so that the first text record's font type decides the encoding
			// for all three strings. It must be known before ReadString, which follows the fixed
			// fields.
			this.encoding = null;
			TEXT_DATA_STRUCT textDataStruct;
			// Exactly three records are read, matching the three that SetTextData creates.
			for (int i = 0; i < 3; ++i)
			{
				textDataStruct = new TEXT_DATA_STRUCT(true);
				textDataStruct.textPointX = br.ReadShort();
				textDataStruct.textPointY = br.ReadShort();
				textDataStruct.textColor = br.ReadByte();
				textDataStruct.dummy1 = br.ReadByte();
				textDataStruct.dummy2 = br.ReadByte();
				textDataStruct.size = br.ReadByte();
				textDataStruct.fontType = br.ReadByte();
				if (this.encoding == null)
				{
					// Goes from font type to font index, the opposite direction from SetTextData,
					// which starts from the CDC's font index.
					this.encoding = Helper.GetEncoding(Helper.GetFontIndexByFontType(textDataStruct.fontType), eEntityType.E_SELECTORSWITCH, 0, this.isPartLibrary);
				}

				textDataStruct.style = br.ReadByte();
				textDataStruct.heightMagnify = br.ReadByte();
				textDataStruct.widthMagnify = br.ReadByte();
				textDataStruct.direction = br.ReadByte();
				textDataStruct.align = br.ReadByte();
				textDataStruct.rotation = br.ReadByte();
				textDataStruct.spaceBetweenLines = br.ReadByte();
				textDataStruct.textID = br.ReadShort();
				// These two bytes are the dummy3Array padding, skipped without being stored.
				br.ReadByte();
				br.ReadByte();
				this.textDataArr[i] = br.ReadString(this.encoding);
				this.textDataStructList.Add(textDataStruct);
			}
		}

		/// <summary>
		/// Read out device from binary reader.
		/// </summary>
		/// <param name="br">Binary reader.</param>
		private void ReadOutDevice(ref BinaryReaderEx br)
		{
			// The list is replaced, and the count is recomputed from the type read earlier in
			// ReadActionRange.
			this.outDeviceStructList = new List<OUT_DEVICE_STRUCT>();
			OUT_DEVICE_STRUCT outDeviceStruct;
			int serialNo = this.actionDataRangeStruct.type < (byte)eSwitchType.Multiple ? 2 : 3;

			for (int i = 0; i < serialNo; ++i)
			{
				outDeviceStruct = new OUT_DEVICE_STRUCT(true);
				// Each record is one use-switch byte, three padding bytes and then the device data
				// from ReadDeviceData, matching WriteOutDevice.
				outDeviceStruct.useSwitch = br.ReadByte();
				for (int j = 0; j < outDeviceStruct.dummyArr.Length; ++j)
				{
					br.ReadByte();
				}

				outDeviceStruct.device = this.ReadDeviceData(br);
				this.outDeviceStructList.Add(outDeviceStruct);
			}
		}

		/// <summary>
		/// Get data and set to cdc.
		/// </summary>
		/// <param name="screenCountManager">ScreenCountManager object.</param>
		/// <returns>IComponent object for draw.</returns>
		public override IComponent GetData(ScreenCountManager screenCountManager)
		{
			// The bounds come from the flange rectangle and both switch rectangles. The
			// right-bottom point is inclusive, so a rectangle at (10,20) sized 101 by 41 gives
			// (110,60).
			Rectangle rect = this.GetComponentBoundary();
			Point ptLeftTop = rect.Location;
			Point ptRightBottom = new Point(ptLeftTop.X + rect.Width - 1, ptLeftTop.Y + rect.Height - 1);

			this.ScreenCountManager = screenCountManager;
			// The entity ID is the pre-incremented SelectorSwitchCounter of the manager passed in,
			// used for both ID arguments; group numbering replaces it at the end.
			IComponent component = new GroupComponent(this.EntityId = ++screenCountManager.SelectorSwitchCounter, this.EntityId, -2, ptLeftTop, ptRightBottom, "SELECTORSWITCH", eEntityType.E_SELECTORSWITCH);
			PartDataCDC partDataCDC = ((GroupComponent)component).partDataCDC;
			SelectorSwitchCDC selectorSwitchCDC = new SelectorSwitchCDC();
			// If no sub-component typed SELECTORSWITCH exists, the fresh SelectorSwitchCDC created
			// above receives the data without being attached to the component.
			foreach (IComponent subComp in ((GroupComponent)component).ComponentList)
			{
				if (subComp.ComponentType == "SELECTORSWITCH")
				{
					selectorSwitchCDC = ((PartObjectComponent)subComp).partDataCDC as SelectorSwitchCDC;
					break;
				}
			}

			// Get backup device data from cdc for save to project saving part library.
			this.GetBackupDeviceDataForPartLibrary(partDataCDC);

			// Runs after the part-library backup data has been copied into partDataCDC.
			this.GetData(ref partDataCDC);

			// For create Part/Parts Library, also Send text/text list when message object is pasted in to a part.
			partDataCDC.EntityType = eEntityType.E_SELECTORSWITCH;
			// The inner CDC takes its comment, current mode and part name from the header range,
			// and the group's OFFImageID is restored from complexID, the reverse of SetData.
			selectorSwitchCDC.EntityType = eEntityType.E_SELECTORSWITCH;
			selectorSwitchCDC.Comment = this.m_sComment;
			selectorSwitchCDC.CurrentMode = this.GetCurrentMode(this.headerRangeStruct.currentMode);
			((GroupComponent)component).partDataCDC.OFFImageID = (ushort)this.headerRangeStruct.complexID;
			selectorSwitchCDC.PartName = this.m_sPartsName;

			// Action-range data fills the CDC and the sub-components before the trigger data, and
			// SetSelectionRectangle runs last so it sees the final sub-component points.
			this.GetActionRangeData(component, selectorSwitchCDC);
			this.objTriggerConditionManagerSO.GetInputTriggerData(selectorSwitchCDC.TriggerConditionCDC);
			this.objTriggerConditionManagerSO.GetVisibleTriggerData(selectorSwitchCDC.TriggerConditionCDC);
			((GroupComponent)component).SetSelectionRectangle();

			// The final ID and name come from the manager's group numbering, overriding the
			// counter value given to the constructor; this.EntityId keeps the counter value.
			component.EntityID = screenCountManager.FirstOrNextGroupNumber;
			component.Name = screenCountManager.GetFirstOrNextGroupName();
			return component;
		}

		/// <summary>
		/// Set action range data for drawing from cdc.
		/// </summary>
		/// <param name="selectorSwitchComponent">Component object.</param>
		/// <param name="selectorSwitchCDC">SelectorSwitch CDC object.</param>
		private void GetActionRangeData(IComponent selectorSwitchComponent, SelectorSwitchCDC selectorSwitchCDC)
		{
			// Sub-component order is fixed: index 0 is the flange, 1 the left switch and 2 the
			// right switch, as GetFlangeData and GetSwitchData rely on.
			var componentList = ((GroupComponent)selectorSwitchComponent).ComponentList;
			// Each byte is cast back to its enum or check state, the inverse of
			// SetActionRangeData.
			selectorSwitchCDC.SwitchType = (eSwitchType)this.actionDataRangeStruct.type;
			selectorSwitchCDC.UseTextBrowser = (eCheckState)this.actionDataRangeStruct.switchLanguage;
			// Bits 0 and 1 of option are read back into the two check states.
			selectorSwitchCDC.NoTouchSound = BitOperations.GetBitAtPosition((ushort)this.actionDataRangeStruct.option, 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
			selectorSwitchCDC.AlwaysUpdateStatus = BitOperations.GetBitAtPosition((ushort)this.actionDataRangeStruct.option, 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
			// Every sub-component gets the same display and input security, converted with 65535
			// as the second argument.
			foreach (IComponent subComp in componentList)
			{
				((PartObjectComponent)subComp).partDataCDC.DisplaySecurity = (int)(ushort)Helper.GetSecurityGroup(this.actionDataRangeStruct.passwordDisplay, 65535);
				((PartObjectComponent)subComp).partDataCDC.InputSecurity = (int)(ushort)Helper.GetSecurityGroup(this.actionDataRangeStruct.passwordInput, 65535);
			}

			((Component)(GroupComponent)selectorSwitchComponent).LayerOrder = (LayerOrderFrontBack)this.actionDataRangeStruct.layer;

			// set value for layerOrder for all components in state struct
			foreach (IComponent subComp in ((GroupComponent)selectorSwitchComponent).ComponentList)
			{
				// The single stored byte sets the layer order of each sub-component as well as of
				// the group.
				subComp.LayerOrder = (LayerOrderFrontBack)this.actionDataRangeStruct.layer;
			}

			// Get flange data from binary data
			this.GetFlangeData(selectorSwitchCDC, componentList);
			// Order matters: GetSwitchData sets the CDC's OnOrSwitch colours, which are copied to
			// the group's CDC below.
			this.GetSwitchData(selectorSwitchCDC, componentList);
			this.GetTextData(selectorSwitchCDC);

			// Converts the byte colour back to RGB, the inverse of the mapping in
			// SetActionRangeData.
			selectorSwitchCDC.KnobColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.actionDataRangeStruct.knobColor);
			selectorSwitchCDC.DefaultPosition = (uint)this.actionDataRangeStruct.defaultPosition;

			// The group's CDC receives the same flange, switch and knob colours as the inner CDC,
			// after all layer data has been applied.
			var partObjectComponent = ((GroupComponent)selectorSwitchComponent).partDataCDC;
			partObjectComponent.OffOrFlangeBackColor = selectorSwitchCDC.OffOrFlangeBackColor;
			partObjectComponent.OffOrFlangeForeColor = selectorSwitchCDC.OffOrFlangeForeColor;
			partObjectComponent.OffOrFlangePattern = selectorSwitchCDC.OffOrFlangePattern;
			partObjectComponent.OnOrSwitchBackColor = selectorSwitchCDC.OnOrSwitchBackColor;
			partObjectComponent.OnOrSwitchForeColor = selectorSwitchCDC.OnOrSwitchForeColor;
			partObjectComponent.OnOrSwitchPattern = selectorSwitchCDC.OnOrSwitchPattern;
			partObjectComponent.KnobColor = selectorSwitchCDC.KnobColor;
		}

		/// <summary>
		/// Get flange data for drawing and set to cdc.
		/// </summary>
		/// <param name="selectorSwitchCDC">SelectorSwitch CDC object.</param>
		/// <param name="componentList">List of components.</param>
		private void GetFlangeData(SelectorSwitchCDC selectorSwitchCDC, List<IComponent> componentList)
		{
			// The flange starts at the part's left-top, and its end is left-top plus width minus
			// one, undoing the plus one from SetFlangeData. Example: left-top (100,50) and width
			// 101 give end X 200.
			selectorSwitchCDC.ptStart = this.m_ptLeftTop;
			componentList[0].StartPoint = selectorSwitchCDC.ptStart;
			selectorSwitchCDC.ptEnd = new Point(selectorSwitchCDC.ptStart.X + this.flangeDataStruct.width - 1, selectorSwitchCDC.ptStart.Y + this.flangeDataStruct.height - 1);
			componentList[0].EndPoint = selectorSwitchCDC.ptEnd;

			selectorSwitchCDC.OFFImageID = (ushort)this.flangeDataStruct.partsLibraryID;
			// The selector CDC is passed as a PartLabelCDC so the shared layer step can work on
			// it.
			PartLabelCDC partLabelCDC = selectorSwitchCDC;
			this.GetLayerDataForFlangeData(ref partLabelCDC);
		}

		/// <summary>
		/// Get switch data for drawing and set to cdc.
		/// </summary>
		/// <param name="selectorSwitchCDC">SelectorSwitch CDC object.</param>
		/// <param name="componentList">List of components.</param>
		private void GetSwitchData(SelectorSwitchCDC selectorSwitchCDC, List<IComponent> componentList)
		{
			// Ends up holding the CDC of the last switch handled, whose colours become the
			// selector's OnOrSwitch colours.
			PartLabelCDC partLabelCDC = null;
			switch (selectorSwitchCDC.SwitchType)
			{
				// A single-sided switch fills only its own sub-component and sets
				// CompositeOFFImageID to 0 on the other side's sub-component.
				case eSwitchType.Left:
					partLabelCDC = ((PartObjectComponent)componentList[1]).partDataCDC as PartLabelCDC;
					this.SetSwitchDataToCDC(partLabelCDC, componentList[1], this.leftSwitchDataStruct, this.leftSwitchOffLayerDataList, this.leftSwitchOnLayerDataList);
					((PartObjectComponent)componentList[2]).partDataCDC.CompositeOFFImageID = 0;
					break;
				case eSwitchType.Right:
					partLabelCDC = ((PartObjectComponent)componentList[2]).partDataCDC as PartLabelCDC;
					this.SetSwitchDataToCDC(partLabelCDC, componentList[2], this.rightSwitchDataStruct, this.rightSwitchOffLayerDataList, this.rightSwitchOnLayerDataList);
					((PartObjectComponent)componentList[1]).partDataCDC.CompositeOFFImageID = 0;
					break;
				// Any other type fills both sides, left then right, so the right switch's colours
				// are the ones used for the selector.
				default:
					partLabelCDC = ((PartObjectComponent)componentList[1]).partDataCDC as PartLabelCDC;
					this.SetSwitchDataToCDC(partLabelCDC, componentList[1], this.leftSwitchDataStruct, this.leftSwitchOffLayerDataList, this.leftSwitchOnLayerDataList);
					partLabelCDC = ((PartObjectComponent)componentList[2]).partDataCDC as PartLabelCDC;
					this.SetSwitchDataToCDC(partLabelCDC, componentList[2], this.rightSwitchDataStruct, this.rightSwitchOffLayerDataList, this.rightSwitchOnLayerDataList);
					break;
			}

			// The switch's OffOrFlange colours are stored as the selector's OnOrSwitch colours.
			selectorSwitchCDC.OnOrSwitchBackColor = partLabelCDC.OffOrFlangeBackColor;
			selectorSwitchCDC.OnOrSwitchForeColor = partLabelCDC.OffOrFlangeForeColor;
			selectorSwitchCDC.OnOrSwitchPattern = partLabelCDC.OffOrFlangePattern;
		}

		/// <summary>
		/// Set Switch Data to cdc for drawing.
		/// </summary>
		/// <param name="partLabelCDC">PartLabelCDC object.</param>
		/// <param name="component">Component object.</param>
		/// <param name="switchDataStruct">SWITCH_DATA_STRUCT struct.</param>
		/// <param name="switchOffLayerDataList">Off layer data list.</param>
		/// <param name="switchOnLayerDataList">On layer data list.</param>
		private void SetSwitchDataToCDC(PartLabelCDC partLabelCDC, IComponent component, SWITCH_DATA_STRUCT switchDataStruct, List<LAYERDATA_STRUCT> switchOffLayerDataList, List<LAYERDATA_STRUCT> switchOnLayerDataList)
		{
			// Offsets become absolute points again by adding m_ptLeftTop. Example: left-top
			// (100,50) and offset (10,5) give (110,55). Only points 1 and 2 are used on load.
			partLabelCDC.ptStart = new Point(switchDataStruct.switchPoint1X + this.m_ptLeftTop.X, switchDataStruct.switchPoint1Y + this.m_ptLeftTop.Y);
			component.StartPoint = partLabelCDC.ptStart;
			partLabelCDC.ptEnd = new Point(switchDataStruct.switchPoint2X + this.m_ptLeftTop.X, switchDataStruct.switchPoint2Y + this.m_ptLeftTop.Y);
			component.EndPoint = partLabelCDC.ptEnd;

			// data for part library
			partLabelCDC.EntityType = eEntityType.E_SELECTORSWITCH;
			this.GetLayerDataForSwitchData(ref partLabelCDC, switchDataStruct, switchOffLayerDataList, switchOnLayerDataList);
			// EntityType is set to the selector switch only while the colours are resolved, then set to
			// Part.
			partLabelCDC.EntityType = eEntityType.ePart;
		}

		/// <summary>
		/// Get text data for drawing and set to cdc.
		/// </summary>
		/// <param name="selectorSwitchCDC">SelectorSwitch CDC object.</param>
		private void GetTextData(SelectorSwitchCDC selectorSwitchCDC)
		{
			TEXT_DATA_STRUCT textDataStruct;
			// Slot 1 is skipped for two-position types because SetTextData wrote it as a blank
			// placeholder.
			for (int i = 0; i < this.textDataStructList.Count; ++i)
			{
				if (i != 1 || this.actionDataRangeStruct.type >= (byte)eSwitchType.Multiple)
				{
					textDataStruct = this.textDataStructList[i];
					var notchStruct = new SelectorSwitchCDC.NotchStruct(true);
					// Each processed slot becomes a new NotchStruct holding the RGB colour, text
					// ID, literal text and a destination device string rebuilt from the matching
					// out device.
					notchStruct.TextColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(textDataStruct.textColor);
					notchStruct.TextID = (ulong)textDataStruct.textID;
					notchStruct.Text = this.textDataArr[i];

					// from the ldr file, the destDevice of the middle switch is null, so this is a workaround to get the actual destDevice
					if (i == 2 && this.actionDataRangeStruct.type < (byte)eSwitchType.Multiple)
					{
						notchStruct.StrDestDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.outDeviceStructList[1].device, "BIT_RW");
						selectorSwitchCDC.NotchList[1] = notchStruct;
					}
					else
					{
						notchStruct.StrDestDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.outDeviceStructList[i].device, "BIT_RW");
						selectorSwitchCDC.NotchList[i] = notchStruct;
					}
				}
			}

			// Font settings are taken from slot 0 alone; SetTextData wrote the same CDC font into
			// every filled slot.
			textDataStruct = this.textDataStructList[0];
			selectorSwitchCDC.FontIndex = Helper.GetMesssageObjAndSelectorSwitchFontIndexByFontType(textDataStruct.fontType);
			selectorSwitchCDC.FontType = textDataStruct.fontType;
			selectorSwitchCDC.FontName = Helper.GetFontNameByFontType(textDataStruct.fontType);
			// For font index 8, FontSizeIndex comes from the stored size. It is assigned here when
			// the text browser is off, and again below whatever that flag is.
			if (selectorSwitchCDC.UseTextBrowser == eCheckState.E_UNCHECKED)
			{
				if (selectorSwitchCDC.FontIndex == 8)
				{
					selectorSwitchCDC.FontSizeIndex = textDataStruct.size;
				}
			}

			selectorSwitchCDC.TextStyle = this.GetFontStyle(textDataStruct.style);
			// Other fonts restore both magnifications, while font index 8 restores size instead,
			// mirroring SetTextDataStruct.
			if (selectorSwitchCDC.FontIndex != 8)
			{
				selectorSwitchCDC.HeightMagnification = this.GetMagnification(textDataStruct.heightMagnify);
				selectorSwitchCDC.WidthMagnification = this.GetMagnification(textDataStruct.widthMagnify);
			}
			else
			{
				selectorSwitchCDC.FontSizeIndex = textDataStruct.size;
			}
		}

		/// <summary>
		/// Get layer data of flange data and set colors to cdc.
		/// </summary>
		/// <param name="partLabelCDC">PartLabelCDC object.</param>
		private void GetLayerDataForFlangeData(ref PartLabelCDC partLabelCDC)
		{
			// A kindOfOffLibrary of 3 skips colour restoration; the constructor default is 1.
			if (this.flangeDataStruct.kindOfOffLibrary != 3)
			{
				LayerDataCDC layerData = new LayerDataCDC();
				layerData.m_byOffLibraryNo = this.flangeDataStruct.offLibraryLayerNo;
				layerData.m_byOnLibraryNo = this.flangeDataStruct.onLibraryLayerNo;
				layerData.m_nPartLibraryID = this.flangeDataStruct.partsLibraryID;
				// Only off layers are rebuilt for the flange, copying background, foreground and
				// pattern and dropping the padding byte. The count indexes m_arrOffLayerData, so
				// the list must hold that many entries.
				layerData.m_OffLayerDataArray = new List<LAYERDATA_STRUCT>();
				for (int i = 0; i < layerData.m_byOffLibraryNo; ++i)
				{
					LAYERDATA_STRUCT offLayerInfo = new LAYERDATA_STRUCT();
					offLayerInfo.m_byBgColor = this.m_arrOffLayerData[i].m_byBgColor;
					offLayerInfo.m_byFgColor = this.m_arrOffLayerData[i].m_byFgColor;
					offLayerInfo.m_byPattern = this.m_arrOffLayerData[i].m_byPattern;
					layerData.m_OffLayerDataArray.Add(offLayerInfo);
				}

				RepresentationManager.Default.OnSetColorsFromLayerdata(layerData, ref partLabelCDC);
			}
		}

		/// <summary>
		/// Get layer data of switch data and set colors to cdc.
		/// </summary>
		/// <param name="partLabelCDC">PartLabelCDC object.</param>
		/// <param name="switchDataStruct">SWITCH_DATA_STRUCT struct.</param>
		/// <param name="switchOffLayerDataList">Off layer data list.</param>
		/// <param name="switchOnLayerDataList">On layer data list.</param>
		private void GetLayerDataForSwitchData(ref PartLabelCDC partLabelCDC, SWITCH_DATA_STRUCT switchDataStruct, List<LAYERDATA_STRUCT> switchOffLayerDataList, List<LAYERDATA_STRUCT> switchOnLayerDataList)
		{
			// A kindOfOffLibrary of 3 skips colour restoration for this switch, as for the flange.
			if (switchDataStruct.kindOfOffLibrary != 3)
			{
				LayerDataCDC layerData = new LayerDataCDC();
				layerData.m_byOffLibraryNo = switchDataStruct.offLibraryLayerNo;
				layerData.m_byOnLibraryNo = switchDataStruct.onLibraryLayerNo;
				layerData.m_nPartLibraryID = switchDataStruct.partsLibrary;
				layerData.m_OffLayerDataArray = new List<LAYERDATA_STRUCT>();
				for (int i = 0; i < layerData.m_byOffLibraryNo; ++i)
				{
					LAYERDATA_STRUCT offLayerInfo = new LAYERDATA_STRUCT();
					offLayerInfo.m_byBgColor = switchOffLayerDataList[i].m_byBgColor;
					offLayerInfo.m_byFgColor = switchOffLayerDataList[i].m_byFgColor;
					offLayerInfo.m_byPattern = switchOffLayerDataList[i].m_byPattern;
					layerData.m_OffLayerDataArray.Add(offLayerInfo);
				}

				// Unlike the flange, switches also rebuild their on layers, from their own count
				// and list.
				layerData.m_OnLayerDataArray = new List<LAYERDATA_STRUCT>();
				for (int i = 0; i < layerData.m_byOnLibraryNo; ++i)
				{
					LAYERDATA_STRUCT onLayerInfo = new LAYERDATA_STRUCT();
					onLayerInfo.m_byBgColor = switchOnLayerDataList[i].m_byBgColor;
					onLayerInfo.m_byFgColor = switchOnLayerDataList[i].m_byFgColor;
					onLayerInfo.m_byPattern = switchOnLayerDataList[i].m_byPattern;
					layerData.m_OnLayerDataArray.Add(onLayerInfo);
				}

				RepresentationManager.Default.OnSetColorsFromLayerdata(layerData, ref partLabelCDC);
			}
		}

		/// <summary>
		/// Get component boundary.
		/// </summary>
		/// <returns>Rectangle object.</returns>
		private Rectangle GetComponentBoundary()
		{
			// Collects the flange corners and each switch's two corner points, all in absolute
			// coordinates, and returns their bounding rectangle.
			List<Point> ptArr = new List<Point>();
			Point ptLeftTop = new Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
			Point ptRightBottom = new Point(ptLeftTop.X + this.flangeDataStruct.width - 1, ptLeftTop.Y + this.flangeDataStruct.height - 1);
			ptArr.Add(ptLeftTop);
			ptArr.Add(ptRightBottom);
			ptArr.Add(new Point(this.leftSwitchDataStruct.switchPoint1X + ptLeftTop.X, this.leftSwitchDataStruct.switchPoint1Y + ptLeftTop.Y));
			ptArr.Add(new Point(this.leftSwitchDataStruct.switchPoint2X + ptLeftTop.X, this.leftSwitchDataStruct.switchPoint2Y + ptLeftTop.Y));
			ptArr.Add(new Point(this.rightSwitchDataStruct.switchPoint1X + ptLeftTop.X, this.rightSwitchDataStruct.switchPoint1Y + ptLeftTop.Y));
			ptArr.Add(new Point(this.rightSwitchDataStruct.switchPoint2X + ptLeftTop.X, this.rightSwitchDataStruct.switchPoint2Y + ptLeftTop.Y));

			// Min and max start at the left-top point, which is also in the list.
			int maxX = ptLeftTop.X;
			int maxY = ptLeftTop.Y;
			int minX = ptLeftTop.X;
			int minY = ptLeftTop.Y;
			foreach (Point point in ptArr)
			{
				// A point below the minimum cannot also exceed the maximum, because min never
				// exceeds max, so using else-if loses no case.
				if (point.X < minX)
				{
					minX = point.X;
				}
				else if (point.X > maxX)
				{
					maxX = point.X;
				}

				if (point.Y < minY)
				{
					minY = point.Y;
				}
				else if (point.Y > maxY)
				{
					maxY = point.Y;
				}
			}

			// The size is inclusive. Example: flange left-top (100,50), width 101 and height 41
			// give right-bottom (200,90); a switch offset of (-5,10) adds (95,60), so the result
			// is (95,50) sized 106 by 41.
			Size rectSize = new Size(maxX - minX + 1, maxY - minY + 1);
			return new Rectangle(new Point(minX, minY), rectSize);
		}

		/// <summary>
		/// Get byte size.
		/// </summary>
		/// <returns>Byte size.</returns>
		public override uint GetSize()
		{
			// Must equal the bytes Write emits: base data, visible trigger data, header range and
			// action range. SetPartsLinkData uses the first two terms to locate this class's
			// header.
			return base.GetSize() + (uint)this.objTriggerConditionManagerSO.GetVisibleTriggerObjectSize() + (uint)this.GetHeaderSize() + (uint)this.GetActionRangeSize();
		}

		/// <summary>
		/// Get structure size of header range for serialize.
		/// </summary>
		/// <returns>Size of structure.</returns>
		private int GetHeaderSize()
		{
			// The header struct has no reference fields, so Marshal.SizeOf gives its 12 fixed
			// bytes (two bytes and five shorts); the aligned lengths of the part name and comment
			// are added to that.
			int size = Marshal.SizeOf(this.headerRangeStruct) + Helper.Get4nAlignedTextLength(this.m_sPartsName, null) + Helper.Get4nAlignedTextLength(this.m_sComment, null);
			return size;
		}

		/// <summary>
		/// Get structure size of action range for serialize.
		/// </summary>
		/// <returns>Size of structure.</returns>
		private int GetActionRangeSize()
		{
			int size = 0;
			// Fields are summed one by one rather than sizing the whole struct, so the total
			// follows exactly what WriteActionDataRange writes. The leading fixed fields come to
			// 12 bytes, followed by the flange and text sizes.
			size += Marshal.SizeOf(this.actionDataRangeStruct.type) + Marshal.SizeOf(this.actionDataRangeStruct.switchLanguage) + Marshal.SizeOf(this.actionDataRangeStruct.addressOfSelectorSwitch) + Marshal.SizeOf(this.actionDataRangeStruct.option) + Marshal.SizeOf(this.actionDataRangeStruct.dummy2) + Marshal.SizeOf(this.actionDataRangeStruct.passwordDisplay) + Marshal.SizeOf(this.actionDataRangeStruct.passwordInput) + Marshal.SizeOf(this.actionDataRangeStruct.behaviorDisplay) + Marshal.SizeOf(this.actionDataRangeStruct.layer) + this.GetFlangeDataSize() + this.GetTextDataSize();
			// The same switch-type branch as the writer decides whether one or two switch records
			// are counted.
			switch ((eSwitchType)this.actionDataRangeStruct.type)
			{
				case eSwitchType.Right:
					size += this.GetSwitchDataSize(this.rightSwitchDataStruct);
					break;
				case eSwitchType.Left:
					size += this.GetSwitchDataSize(this.leftSwitchDataStruct);
					break;
				default:
					size += this.GetSwitchDataSize(this.leftSwitchDataStruct);
					size += this.GetSwitchDataSize(this.rightSwitchDataStruct);
					break;
			}

			// Each out device counts 4 bytes plus the marshalled size of its device struct. The
			// count follows the list, as WriteOutDevice does.
			foreach (var outDevice in this.outDeviceStructList)
			{
				size += Marshal.SizeOf(outDevice.useSwitch) + Marshal.SizeOf(outDevice.dummyArr[0]) + Marshal.SizeOf(outDevice.dummyArr[1]) + Marshal.SizeOf(outDevice.dummyArr[2]) + Marshal.SizeOf(outDevice.device);
			}

			// The trailing selector fields add 16 bytes, followed by the trigger data size.
			size += Marshal.SizeOf(this.actionDataRangeStruct.selectorPointX) + Marshal.SizeOf(this.actionDataRangeStruct.selectorPointY) + Marshal.SizeOf(this.actionDataRangeStruct.selectorWidth) + Marshal.SizeOf(this.actionDataRangeStruct.selectorHeight) + Marshal.SizeOf(this.actionDataRangeStruct.knobColor) + Marshal.SizeOf(this.actionDataRangeStruct.reserved1) + Marshal.SizeOf(this.actionDataRangeStruct.defaultPosition) + Marshal.SizeOf(this.actionDataRangeStruct.reserved2) + Marshal.SizeOf(this.actionDataRangeStruct.byteNoOfTriggerCondition) + Marshal.SizeOf(this.actionDataRangeStruct.dummy1) + this.objTriggerConditionManagerSO.GetTriggerObjectSize();

			return size;
		}

		/// <summary>
		/// Get structure size of flange data for serialize.
		/// </summary>
		/// <returns>Size of structure.</returns>
		private int GetFlangeDataSize()
		{
			// The fixed part is 16 bytes and each off layer adds 4; three off layers, for example,
			// give 28. On layers are not counted, and WriteFlangeData writes none.
			int size = Marshal.SizeOf(this.flangeDataStruct.structureSize) + Marshal.SizeOf(this.flangeDataStruct.dummy1Array[0]) + Marshal.SizeOf(this.flangeDataStruct.dummy1Array[1]) + Marshal.SizeOf(this.flangeDataStruct.dummy1Array[2]) + Marshal.SizeOf(this.flangeDataStruct.width) + Marshal.SizeOf(this.flangeDataStruct.height) + Marshal.SizeOf(this.flangeDataStruct.partsLibraryID) + Marshal.SizeOf(this.flangeDataStruct.dummy2) + Marshal.SizeOf(this.flangeDataStruct.kindOfOffLibrary) + Marshal.SizeOf(this.flangeDataStruct.kindOfOnLibrary) + Marshal.SizeOf(this.flangeDataStruct.offLibraryLayerNo) + Marshal.SizeOf(this.flangeDataStruct.onLibraryLayerNo) + this.flangeDataStruct.offLibraryLayerNo * 4;

			return size;
		}

		/// <summary>
		/// Get structure size of switch data for serialize.
		/// </summary>
		/// <param name="switchDataStruct">SWITCH_DATA_STRUCT struct.</param>
		/// <returns>Size of structure.</returns>
		private int GetSwitchDataSize(SWITCH_DATA_STRUCT switchDataStruct)
		{
			// The fixed part is 52 bytes; each off and on layer adds 4, and the terminate string
			// adds its aligned length. Example: two off and two on layers give 68 plus the
			// terminate length.
			int size = Marshal.SizeOf(switchDataStruct.structureSize) + Marshal.SizeOf(switchDataStruct.dummy1Array[0]) + Marshal.SizeOf(switchDataStruct.dummy1Array[1]) + Marshal.SizeOf(switchDataStruct.dummy1Array[2]) + Marshal.SizeOf(switchDataStruct.switchPoint1X) + Marshal.SizeOf(switchDataStruct.switchPoint1Y) + Marshal.SizeOf(switchDataStruct.switchPoint2X) + Marshal.SizeOf(switchDataStruct.switchPoint2Y) + Marshal.SizeOf(switchDataStruct.switchPoint3X) + Marshal.SizeOf(switchDataStruct.switchPoint3Y) + Marshal.SizeOf(switchDataStruct.switchID) + Marshal.SizeOf(switchDataStruct.dummy2Array[0]) + Marshal.SizeOf(switchDataStruct.dummy2Array[1]) + Marshal.SizeOf(switchDataStruct.dummy2Array[2]) + Marshal.SizeOf(switchDataStruct.width) + Marshal.SizeOf(switchDataStruct.height) + Marshal.SizeOf(switchDataStruct.partsLibrary) + Marshal.SizeOf(switchDataStruct.dummy3) + Marshal.SizeOf(switchDataStruct.kindOfOffLibrary) + Marshal.SizeOf(switchDataStruct.kindOfOnLibrary) + Marshal.SizeOf(switchDataStruct.offLibraryLayerNo) + Marshal.SizeOf(switchDataStruct.onLibraryLayerNo) + Marshal.SizeOf(switchDataStruct.offTextColor) + Marshal.SizeOf(switchDataStruct.dummy4Array[0]) + Marshal.SizeOf(switchDataStruct.dummy4Array[1]) + Marshal.SizeOf(switchDataStruct.dummy4Array[2]) + Marshal.SizeOf(switchDataStruct.textPointX) + Marshal.SizeOf(switchDataStruct.textPointY) + Marshal.SizeOf(switchDataStruct.dummy5) + Marshal.SizeOf(switchDataStruct.dummy6) + Marshal.SizeOf(switchDataStruct.dummy7) + Marshal.SizeOf(switchDataStruct.size) + Marshal.SizeOf(switchDataStruct.fontType) + Marshal.SizeOf(switchDataStruct.style) + Marshal.SizeOf(switchDataStruct.heightMagnify) + Marshal.SizeOf(switchDataStruct.widthMagnify) + Marshal.SizeOf(switchDataStruct.dummy8) + Marshal.SizeOf(switchDataStruct.dummy9) + Marshal.SizeOf(switchDataStruct.rotation) + Marshal.SizeOf(switchDataStruct.spaceBetweenLines) + switchDataStruct.offLibraryLayerNo * 4 + switchDataStruct.onLibraryLayerNo * 4 + Helper.Get4nAlignedTextLength(this.terminate, null);

			return size;
		}

		/// <summary>
		/// Get structure size of text data for serialize.
		/// </summary>
		/// <returns>Size of structure.</returns>
		private int GetTextDataSize()
		{
			int size = 0;
			foreach (var textDataStruct in this.textDataStructList)
			{
				// Each text record is 20 fixed bytes, so the three records give 60.
				size += Marshal.SizeOf(textDataStruct.textPointX) + Marshal.SizeOf(textDataStruct.textPointY) + Marshal.SizeOf(textDataStruct.textColor) + Marshal.SizeOf(textDataStruct.dummy1) + Marshal.SizeOf(textDataStruct.dummy2) + Marshal.SizeOf(textDataStruct.size) + Marshal.SizeOf(textDataStruct.fontType) + Marshal.SizeOf(textDataStruct.style) + Marshal.SizeOf(textDataStruct.heightMagnify) + Marshal.SizeOf(textDataStruct.widthMagnify) + Marshal.SizeOf(textDataStruct.direction) + Marshal.SizeOf(textDataStruct.align) + Marshal.SizeOf(textDataStruct.rotation) + Marshal.SizeOf(textDataStruct.spaceBetweenLines) + Marshal.SizeOf(textDataStruct.textID) + Marshal.SizeOf(textDataStruct.dummy3Array[0]) + Marshal.SizeOf(textDataStruct.dummy3Array[1]);
			}

			// Each string is measured in bytes of this.encoding, the same encoding WriteTextData
			// uses, so the encoding must be set before sizing.
			foreach (string text in this.textDataArr)
			{
				size += Helper.Get4nAlignedTextLength(this.encoding.GetByteCount(text));
			}

			return size;
		}

		/// <summary>
		/// Write into binary writer.
		/// </summary>
		/// <param name="bw">BinaryWriterEx object.</param>
		public override void Write(ref BinaryWriterEx bw)
		{
			// The write order is base data, visible trigger data, header range, action range; Read
			// and GetSize follow the same order.
			base.Write(ref bw);
			this.objTriggerConditionManagerSO.WriteVisibleTriggerData(ref bw);
			this.WriteHeaderRange(ref bw);
			this.WriteActionDataRange(ref bw);
		}

		/// <summary>
		/// Write header range into binary writer.
		/// </summary>
		/// <param name="bw">BinaryWriterEx object.</param>
		private void WriteHeaderRange(ref BinaryWriterEx bw)
		{
			// Header fields are written in struct order, followed by the part name and comment
			// strings counted by GetHeaderSize.
			bw.WriteByte(this.headerRangeStruct.headerSize);
			bw.WriteByte(this.headerRangeStruct.partsID);
			bw.WriteShort(this.headerRangeStruct.partsNo);
			bw.WriteShort(this.headerRangeStruct.currentMode);
			bw.WriteShort(this.headerRangeStruct.revisionNo);
			bw.WriteShort(this.headerRangeStruct.complexID);
			bw.WriteShort(this.headerRangeStruct.dummy1);
			bw.WriteString(this.m_sPartsName);
			bw.WriteString(this.m_sComment);
		}

		/// <summary>
		/// Write action range into binary writer.
		/// </summary>
		/// <param name="bw">BinaryWriterEx object.</param>
		private void WriteActionDataRange(ref BinaryWriterEx bw)
		{
			// Twelve fixed bytes come first, then the flange, switch, text and out-device blocks,
			// then the selector fields and the trigger data.
			bw.WriteByte(this.actionDataRangeStruct.type);
			bw.WriteByte(this.actionDataRangeStruct.switchLanguage);
			bw.WriteShort(this.actionDataRangeStruct.addressOfSelectorSwitch);
			bw.WriteByte(this.actionDataRangeStruct.option);
			bw.WriteByte(this.actionDataRangeStruct.dummy2);
			bw.WriteUShort(this.actionDataRangeStruct.passwordDisplay);
			bw.WriteUShort(this.actionDataRangeStruct.passwordInput);
			bw.WriteByte(this.actionDataRangeStruct.behaviorDisplay);
			bw.WriteByte(this.actionDataRangeStruct.layer);

			this.WriteFlangeData(ref bw);
			// The branch must match ReadActionRange: one record for Right or Left, and both
			// records, left first, for any other type.
			switch ((eSwitchType)this.actionDataRangeStruct.type)
			{
				case eSwitchType.Right:
					this.WriteSwitchData(ref bw, this.rightSwitchDataStruct, this.rightSwitchOffLayerDataList, this.rightSwitchOnLayerDataList);
					break;
				case eSwitchType.Left:
					this.WriteSwitchData(ref bw, this.leftSwitchDataStruct, this.leftSwitchOffLayerDataList, this.leftSwitchOnLayerDataList);
					break;
				default:
					this.WriteSwitchData(ref bw, this.leftSwitchDataStruct, this.leftSwitchOffLayerDataList, this.leftSwitchOnLayerDataList);
					this.WriteSwitchData(ref bw, this.rightSwitchDataStruct, this.rightSwitchOffLayerDataList, this.rightSwitchOnLayerDataList);
					break;
			}

			this.WriteTextData(ref bw);
			this.WriteOutDevice(ref bw);

			bw.WriteShort(this.actionDataRangeStruct.selectorPointX);
			bw.WriteShort(this.actionDataRangeStruct.selectorPointY);
			bw.WriteShort(this.actionDataRangeStruct.selectorWidth);
			bw.WriteShort(this.actionDataRangeStruct.selectorHeight);
			bw.WriteByte(this.actionDataRangeStruct.knobColor);
			bw.WriteByte(this.actionDataRangeStruct.reserved1);
			bw.WriteByte(this.actionDataRangeStruct.defaultPosition);
			bw.WriteByte(this.actionDataRangeStruct.reserved2);
			bw.WriteShort(this.actionDataRangeStruct.byteNoOfTriggerCondition);
			bw.WriteShort(this.actionDataRangeStruct.dummy1);
			// byteNoOfTriggerCondition, written just above, was set from GetTriggerObjectSize in
			// SetActionRangeData.
			this.objTriggerConditionManagerSO.WriteTriggerData(ref bw);
		}

		/// <summary>
		/// Write flange data into binary writer.
		/// </summary>
		/// <param name="bw">BinaryWriterEx object.</param>
		private void WriteFlangeData(ref BinaryWriterEx bw)
		{
			// structureSize comes before the padding and the fields it counts.
			bw.WriteByte(this.flangeDataStruct.structureSize);
			foreach (byte dummy in this.flangeDataStruct.dummy1Array)
			{
				bw.WriteByte(dummy);
			}

			bw.WriteShort(this.flangeDataStruct.width);
			bw.WriteShort(this.flangeDataStruct.height);
			bw.WriteShort(this.flangeDataStruct.partsLibraryID);
			bw.WriteShort(this.flangeDataStruct.dummy2);
			bw.WriteByte(this.flangeDataStruct.kindOfOffLibrary);
			bw.WriteByte(this.flangeDataStruct.kindOfOnLibrary);
			bw.WriteByte(this.flangeDataStruct.offLibraryLayerNo);
			bw.WriteByte(this.flangeDataStruct.onLibraryLayerNo);

			// Loops by the record's own count over the base-class list m_arrOffLayerData, which
			// must hold at least that many entries.
			for (int i = 0; i < this.flangeDataStruct.offLibraryLayerNo; ++i)
			{
				bw.WriteByte(this.m_arrOffLayerData[i].m_byFgColor);
				bw.WriteByte(this.m_arrOffLayerData[i].m_byBgColor);
				bw.WriteByte(this.m_arrOffLayerData[i].m_byDummy);
				bw.WriteByte(this.m_arrOffLayerData[i].m_byPattern);
			}
		}

		/// <summary>
		/// Write switch data into binary writer.
		/// </summary>
		/// <param name="bw">BinaryWriterEx object.</param>
		/// <param name="switchDataStruct">SWITCH_DATA_STRUCT struct.</param>
		/// <param name="switchOffLayerDataList">Off layer data list.</param>
		/// <param name="switchOnLayerDataList">On layer data list.</param>
		private void WriteSwitchData(ref BinaryWriterEx bw, SWITCH_DATA_STRUCT switchDataStruct, List<LAYERDATA_STRUCT> switchOffLayerDataList, List<LAYERDATA_STRUCT> switchOnLayerDataList)
		{
			bw.WriteByte(switchDataStruct.structureSize);
			foreach (byte dummy in switchDataStruct.dummy1Array)
			{
				bw.WriteByte(dummy);
			}

			bw.WriteShort(switchDataStruct.switchPoint1X);
			bw.WriteShort(switchDataStruct.switchPoint1Y);
			bw.WriteShort(switchDataStruct.switchPoint2X);
			bw.WriteShort(switchDataStruct.switchPoint2Y);
			bw.WriteShort(switchDataStruct.switchPoint3X);
			bw.WriteShort(switchDataStruct.switchPoint3Y);
			bw.WriteByte(switchDataStruct.switchID);
			foreach (byte dummy in switchDataStruct.dummy2Array)
			{
				bw.WriteByte(dummy);
			}

			bw.WriteShort(switchDataStruct.width);
			bw.WriteShort(switchDataStruct.height);
			bw.WriteShort(switchDataStruct.partsLibrary);
			bw.WriteShort(switchDataStruct.dummy3);
			bw.WriteByte(switchDataStruct.kindOfOffLibrary);
			bw.WriteByte(switchDataStruct.kindOfOnLibrary);
			bw.WriteByte(switchDataStruct.offLibraryLayerNo);
			bw.WriteByte(switchDataStruct.onLibraryLayerNo);

			// Off layers come before on layers, four bytes each in foreground, background,
			// padding, pattern order, which is what ReadSwitchData expects.
			for (int i = 0; i < switchDataStruct.offLibraryLayerNo; ++i)
			{
				bw.WriteByte(switchOffLayerDataList[i].m_byFgColor);
				bw.WriteByte(switchOffLayerDataList[i].m_byBgColor);
				bw.WriteByte(switchOffLayerDataList[i].m_byDummy);
				bw.WriteByte(switchOffLayerDataList[i].m_byPattern);
			}

			for (int i = 0; i < switchDataStruct.onLibraryLayerNo; ++i)
			{
				bw.WriteByte(switchOnLayerDataList[i].m_byFgColor);
				bw.WriteByte(switchOnLayerDataList[i].m_byBgColor);
				bw.WriteByte(switchOnLayerDataList[i].m_byDummy);
				bw.WriteByte(switchOnLayerDataList[i].m_byPattern);
			}

			bw.WriteByte(switchDataStruct.offTextColor);
			foreach (byte dummy in switchDataStruct.dummy4Array)
			{
				bw.WriteByte(dummy);
			}

			bw.WriteShort(switchDataStruct.textPointX);
			bw.WriteShort(switchDataStruct.textPointY);
			bw.WriteByte(switchDataStruct.dummy5);
			bw.WriteByte(switchDataStruct.dummy6);
			bw.WriteByte(switchDataStruct.dummy7);
			bw.WriteByte(switchDataStruct.size);
			bw.WriteByte(switchDataStruct.fontType);
			bw.WriteByte(switchDataStruct.style);
			bw.WriteByte(switchDataStruct.heightMagnify);
			bw.WriteByte(switchDataStruct.widthMagnify);
			bw.WriteByte(switchDataStruct.dummy8);
			bw.WriteByte(switchDataStruct.dummy9);
			bw.WriteByte(switchDataStruct.rotation);
			bw.WriteByte(switchDataStruct.spaceBetweenLines);
			// Every switch record ends with the shared terminate string.
			bw.WriteString(this.terminate);
		}

		/// <summary>
		/// Write text data into binary writer.
		/// </summary>
		/// <param name="bw">BinaryWriterEx object.</param>
		private void WriteTextData(ref BinaryWriterEx bw)
		{
			TEXT_DATA_STRUCT textDataStruct;
			int maxLength;
			for (int i = 0; i < this.textDataStructList.Count; ++i)
			{
				textDataStruct = (TEXT_DATA_STRUCT)this.textDataStructList[i];
				// The value GetFontIndex returns for this font type is passed to WriteString as
				// its length argument.
				maxLength = ProjectDB.ConfigurationDataBase.Default.GetFontIndex(textDataStruct.fontType, eEntityType.E_SELECTORSWITCH);

				bw.WriteShort(textDataStruct.textPointX);
				bw.WriteShort(textDataStruct.textPointY);
				bw.WriteByte(textDataStruct.textColor);
				bw.WriteByte(textDataStruct.dummy1);
				bw.WriteByte(textDataStruct.dummy2);
				bw.WriteByte(textDataStruct.size);
				bw.WriteByte(textDataStruct.fontType);
				bw.WriteByte(textDataStruct.style);
				bw.WriteByte(textDataStruct.heightMagnify);
				bw.WriteByte(textDataStruct.widthMagnify);
				bw.WriteByte(textDataStruct.direction);
				bw.WriteByte(textDataStruct.align);
				bw.WriteByte(textDataStruct.rotation);
				bw.WriteByte(textDataStruct.spaceBetweenLines);
				bw.WriteShort(textDataStruct.textID);
				bw.WriteByte(textDataStruct.dummy3Array[0]);
				bw.WriteByte(textDataStruct.dummy3Array[1]);
				// Slot i's string is written with the encoding chosen in SetTextData or
				// ReadTextData.
				bw.WriteString(this.textDataArr[i], this.encoding, maxLength);
			}
		}

		/// <summary>
		/// Write out device into binary writer.
		/// </summary>
		/// <param name="bw">BinaryWriterEx object.</param>
		private void WriteOutDevice(ref BinaryWriterEx bw)
		{
			// The device count follows the list, which SetActionRangeData or ReadOutDevice sized
			// by switch type.
			for (int i = 0; i < this.outDeviceStructList.Count; ++i)
			{
				bw.WriteByte(this.outDeviceStructList[i].useSwitch);
				foreach (var dummy in this.outDeviceStructList[i].dummyArr)
				{
					bw.WriteByte(dummy);
				}

				this.WriteDeviceData(ref bw, this.outDeviceStructList[i].device);
			}
		}

		/// <summary>
		/// Clone SelectorSwitch object.
		/// </summary>
		/// <returns>SelectorSwitch object.</returns>
		public object Clone()
		{
			// MemberwiseClone is shallow: the clone shares the lists, the string array and the
			// structs' padding arrays with this object.
			return this.MemberwiseClone();
		}

		/// <summary>
		/// Set backup device data for serialize.
		/// </summary>
		/// <param name="cdc">PartDataCDC object.</param>
		public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
		{
			// Backup data is stored only in part-library mode, and only when the CDC is not on its
			// first part-library save.
			if (this.IsPartLibrary && !cdc.IsPartLibFirstSave)
			{
				this.objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(cdc.InputConditionData);
				this.objTriggerConditionManagerSO.SetVisibleConditionDataFirPartLibBackup(cdc.VisibleConditionData);
				this.SetKeepDeviceForPartLibrary(this, cdc.KeepDeviceData);
			}
		}

		/// <summary>
		/// Get backup device data for check.
		/// </summary>
		/// <param name="cdc">PartDataCDC object.</param>
		public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
		{
			// In part-library mode only, restores the keep-device data and both condition sets
			// from this object into the CDC.
			if (this.IsPartLibrary)
			{
				this.GetKeepDeviceForPartLibrary(this, ref cdc.KeepDeviceData);
				cdc.InputConditionData = (ITriggerData)this.objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
				cdc.VisibleConditionData = (ITriggerData)this.objTriggerConditionManagerSO.GetVisibleConditionDataFirPartLibBackup();
			}
		}

		/// <summary>
		/// Header range structure.
		/// </summary>
		private struct HEADER_RANGE_STRUCT
		{
			public byte headerSize;
			public byte partsID;
			public short partsNo;
			public short currentMode;
			public short revisionNo;
			public short complexID;
			public short dummy1;

			/// <summary>
			/// Constructor of HEADER_RANGE_STRUCT.
			/// </summary>
			/// <param name="dummy">dummy variable.</param>
			public HEADER_RANGE_STRUCT(bool dummy)
			{
				// The bool parameter only gives the struct an explicit constructor that sets these
				// defaults; its value is never read.
				this.headerSize = 0;
				// 0x19 is 25, the part ID also used in the second link record of SetPartsLinkData.
				this.partsID = 0x19;
				this.partsNo = 0;
				this.currentMode = 0;
				// This revision number is written with every record unless a read has replaced it.
				this.revisionNo = 10;
				this.complexID = 0;
				this.dummy1 = 0;
			}

			/// <summary>
			/// Constructor of HEADER_RANGE_STRUCT.
			/// </summary>
			/// <param name="headerRangeStruct">HEADER_RANGE_STRUCT struct.</param>
			public HEADER_RANGE_STRUCT(HEADER_RANGE_STRUCT headerRangeStruct) => this = (HEADER_RANGE_STRUCT)headerRangeStruct.MemberwiseClone();
		}

		/// <summary>
		/// Action range structure.
		/// </summary>
		public struct ACTION_DATA_RANGE_STRUCT
		{
			public byte type;
			public byte switchLanguage;
			public short addressOfSelectorSwitch;
			public byte option;
			public byte dummy2;
			public ushort passwordDisplay;
			public ushort passwordInput;
			public byte behaviorDisplay;
			public byte layer;
			public short selectorPointX;
			public short selectorPointY;
			public short selectorWidth;
			public short selectorHeight;
			public byte knobColor;
			public byte reserved1;
			public byte defaultPosition;
			public byte reserved2;
			public short byteNoOfTriggerCondition;
			public short dummy1;

			/// <summary>
			/// Constructor of ACTION_DATA_RANGE_STRUCT.
			/// </summary>
			/// <param name="dummy">dummy variable.</param>
			public ACTION_DATA_RANGE_STRUCT(bool dummy)
			{
				this.type = 0;
				this.switchLanguage = 0;
				this.addressOfSelectorSwitch = 0;
				// Defaults: option and behaviorDisplay start with bit 1 set, and both passwords
				// start at 0xffff.
				this.option = 0b_0010;
				this.dummy2 = 0;
				this.passwordDisplay = 0xffff;
				this.passwordInput = 0xffff;
				this.behaviorDisplay = 0b_0010;
				this.layer = 0;
				this.selectorPointX = 0;
				this.selectorPointY = 0;
				this.selectorWidth = 0;
				this.selectorHeight = 0;
				this.knobColor = 0;
				this.reserved1 = 0;
				this.defaultPosition = 0;
				this.reserved2 = 0;
				this.byteNoOfTriggerCondition = 0;
				this.dummy1 = 0;
			}

			/// <summary>
			/// Constructor of ACTION_DATA_RANGE_STRUCT.
			/// </summary>
			/// <param name="actionDataRangeStruct">ACTION_DATA_RANGE_STRUCT struct.</param>
			public ACTION_DATA_RANGE_STRUCT(ACTION_DATA_RANGE_STRUCT actionDataRangeStruct) => this = (ACTION_DATA_RANGE_STRUCT)actionDataRangeStruct.MemberwiseClone();
		}

		/// <summary>
		/// Flange data structure.
		/// </summary>
		private struct FLANGE_DATA_STRUCT
		{
			public byte structureSize;
			public byte[] dummy1Array;
			public short width;
			public short height;
			public short partsLibraryID;
			public short dummy2;
			public byte kindOfOffLibrary;
			public byte kindOfOnLibrary;
			public byte offLibraryLayerNo;
			public byte onLibraryLayerNo;

			/// <summary>
			/// Constructor of FLANGE_DATA_STRUCT.
			/// </summary>
			/// <param name="dummy">dummy variable.</param>
			public FLANGE_DATA_STRUCT(bool dummy)
			{
				this.structureSize = 0;
				// Three padding bytes. ReadFlangeData, WriteFlangeData and GetFlangeDataSize all
				// rely on this length.
				this.dummy1Array = new byte[3];
				this.width = 0;
				this.height = 0;
				this.partsLibraryID = 0;
				this.dummy2 = 0;
				// Both library kinds default to 1; GetLayerDataForFlangeData skips colours only
				// when the off kind is 3.
				this.kindOfOffLibrary = 1;
				this.kindOfOnLibrary = 1;
				this.offLibraryLayerNo = 0;
				this.onLibraryLayerNo = 0;
			}

			/// <summary>
			/// Constructor of FLANGE_DATA_STRUCT.
			/// </summary>
			/// <param name="flangeDataStruct">FLANGE_DATA_STRUCT struct.</param>
			public FLANGE_DATA_STRUCT(FLANGE_DATA_STRUCT flangeDataStruct) => this = (FLANGE_DATA_STRUCT)flangeDataStruct.MemberwiseClone();
		}

		/// <summary>
		/// Switch data structure.
		/// </summary>
		public struct SWITCH_DATA_STRUCT
		{
			public byte structureSize;
			public byte[] dummy1Array;
			public short switchPoint1X;
			public short switchPoint1Y;
			public short switchPoint2X;
			public short switchPoint2Y;
			public short switchPoint3X;
			public short switchPoint3Y;
			public byte switchID;
			public byte[] dummy2Array;
			public short width;
			public short height;
			public short partsLibrary;
			public short dummy3;
			public byte kindOfOffLibrary;
			public byte kindOfOnLibrary;
			public byte offLibraryLayerNo;
			public byte onLibraryLayerNo;
			public byte offTextColor;
			public byte[] dummy4Array;
			public short textPointX;
			public short textPointY;
			public byte dummy5;
			public byte dummy6;
			public byte dummy7;
			public byte size;
			public byte fontType;
			public byte style;
			public byte heightMagnify;
			public byte widthMagnify;
			public byte dummy8;
			public byte dummy9;
			public byte rotation;
			public byte spaceBetweenLines;

			/// <summary>
			/// Constructor of SWITCH_DATA_STRUCT.
			/// </summary>
			/// <param name="dummy">dummy variable.</param>
			public SWITCH_DATA_STRUCT(bool dummy)
			{
				this.structureSize = 0;
				// Each of the three padding arrays is three bytes long, the length the read, write
				// and size code assume.
				this.dummy1Array = new byte[3];
				this.switchPoint1X = 0;
				this.switchPoint1Y = 0;
				this.switchPoint2X = 0;
				this.switchPoint2Y = 0;
				this.switchPoint3X = 0;
				this.switchPoint3Y = 0;
				this.switchID = 0;
				this.dummy2Array = new byte[3];
				this.width = 0;
				this.height = 0;
				this.partsLibrary = 0;
				this.dummy3 = 0;
				// Both library kinds default to 1; GetLayerDataForSwitchData skips colours only
				// when the off kind is 3.
				this.kindOfOffLibrary = 1;
				this.kindOfOnLibrary = 1;
				this.offLibraryLayerNo = 0;
				this.onLibraryLayerNo = 0;
				this.offTextColor = 0;
				this.dummy4Array = new byte[3];
				this.textPointX = 0;
				this.textPointY = 0;
				this.dummy5 = 0;
				this.dummy6 = 0;
				this.dummy7 = 0;
				this.size = 0;
				this.fontType = 0;
				this.style = 0;
				this.heightMagnify = 0;
				this.widthMagnify = 0;
				this.dummy8 = 0;
				this.dummy9 = 0;
				this.rotation = 0;
				this.spaceBetweenLines = 0;
			}

			/// <summary>
			/// Constructor of SWITCH_DATA_STRUCT.
			/// </summary>
			/// <param name="switchDataStruct">SWITCH_DATA_STRUCT struct.</param>
			public SWITCH_DATA_STRUCT(SWITCH_DATA_STRUCT switchDataStruct) => this = switchDataStruct;
		}

		/// <summary>
		/// Text data structure.
		/// </summary>
		public struct TEXT_DATA_STRUCT
		{
			public short textPointX;
			public short textPointY;
			public byte textColor;
			public byte dummy1;
			public byte dummy2;
			public byte size;
			public byte fontType;
			public byte style;
			public byte heightMagnify;
			public byte widthMagnify;
			public byte direction;
			public byte align;
			public byte rotation;
			public byte spaceBetweenLines;
			public short textID;
			public byte[] dummy3Array;

			/// <summary>
			/// Constructor of TEXT_DATA_STRUCT.
			/// </summary>
			/// <param name="dummy">dummy variable.</param>
			public TEXT_DATA_STRUCT(bool dummy)
			{
				this.textPointX = 0;
				this.textPointY = 0;
				this.textColor = 0;
				// dummy1 defaults to 0b1111_1000 (248); SetTextData zeroes it for the blank middle
				// slot.
				this.dummy1 = 0b_1111_1000;
				this.dummy2 = 0;
				// Size, font type and both magnifications default to 1.
				this.size = 1;
				this.fontType = 1;
				this.style = 0;
				this.heightMagnify = 1;
				this.widthMagnify = 1;
				this.direction = 0;
				this.align = 0;
				this.rotation = 0;
				this.spaceBetweenLines = 0;
				this.textID = 0;
				// Two padding bytes, which are the last fixed bytes of a text record before its
				// string.
				this.dummy3Array = new byte[2];
			}

			/// <summary>
			/// Constructor of TEXT_DATA_STRUCT.
			/// </summary>
			/// <param name="textDataStruct">TEXT_DATA_STRUCT struct.</param>
			public TEXT_DATA_STRUCT(TEXT_DATA_STRUCT textDataStruct) => this = textDataStruct;
		}

		/// <summary>
		/// Out device structure.
		/// </summary>
		public struct OUT_DEVICE_STRUCT
		{
			public byte useSwitch;
			public byte[] dummyArr;
			public DEVICE_STRUCT device;

			/// <summary>
			/// Constructor of OUT_DEVICE_STRUCT.
			/// </summary>
			/// <param name="dummy">dummy variable.</param>
			public OUT_DEVICE_STRUCT(bool dummy)
			{
				// useSwitch defaults to 1 on save; on load it is replaced by the stored byte.
				this.useSwitch = 1;
				this.dummyArr = new byte[3];
				this.device = new DEVICE_STRUCT(true);
			}

			/// <summary>
			/// Constructor of OUT_DEVICE_STRUCT.
			/// </summary>
			/// <param name="outDeviceStruct">OUT_DEVICE_STRUCT struct.</param>
			public OUT_DEVICE_STRUCT(OUT_DEVICE_STRUCT outDeviceStruct)
			{
				// The boxed copy copies the fields and shares dummyArr; the device is then rebuilt
				// through DEVICE_STRUCT's copy constructor.
				this = (OUT_DEVICE_STRUCT)outDeviceStruct.MemberwiseClone();
				this.device = new DEVICE_STRUCT(outDeviceStruct.device);
			}
		}
	}
}
