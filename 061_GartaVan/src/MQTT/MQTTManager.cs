/*
 * Lazily created singleton that holds delegates and a few shared values, which the host
 * application fills in so that MQTT code can reach tag, ladder, serialization, validation and
 * dialog behaviour through this one object. Callers read Instance, the host assigns the fields,
 * and MQTT code then invokes them. No field gets a default, so each delegate must be assigned
 * before it is used. Invoking an unassigned one with Invoke throws NullReferenceException.
 */
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GartaVan.Constants;
using GartaVan.Controls.TagControlLib;
using GartaVan.MQTT.DataClasses;
using GartaVan.MQTT.Interface;
using static GartaVan.MQTT.DataClasses.MQTTBasicSettings;

namespace GartaVan.MQTT
{
    public class MQTTManager
    {
        #region Constructor & Properties

        private static MQTTManager instance;
        public static MQTTManager Instance
        {
            get
            {
                // The first read creates the instance and stores it through the ?? assignment, so
                // later reads return that same object.
                return instance ?? (instance = new MQTTManager());
            }
        }

        /// <summary>
        /// temporary usage to verify if the Data register is valid since
        /// we do not store data register in Ladder or Table Classes.
        /// </summary>
        private int dataRegisterSize;
        public int DataRegisterSize
        {
            get { return dataRegisterSize; }
            set { dataRegisterSize = value; }
        }

        /// <summary>
        /// Typed as object, so readers must cast back to whatever concrete type the host stored
        /// here.
        /// </summary>
        public object TagManagerWLR;

        /// <summary>
        /// Also held as object and, like TagManagerWLR, must be cast by the code that reads it.
        /// </summary>
        public object LadderWLR;

        public string TempFolderPath;

        #region Serialization

        /// <summary>
        /// Turns a bit device string into bytes. FuncReadToBitDeviceFromBinaryCode is the matching
        /// delegate for reading bytes back to a string.
        /// </summary>
        public Func<string, byte[]> FuncGenerateToBinaryCodeFromBitDevice;

        /// <summary>
        ///  A delegate for generate to Binary Code From WORD Device.
        /// </summary>
        public Func<string, byte[]> FuncGenerateToBinaryCodeFromWordDevice;

        /// <summary>
        ///  A delegate for generate read bit from binary code.
        /// </summary>
        public Func<byte[], string> FuncReadToBitDeviceFromBinaryCode;

        /// <summary>
        ///  A delegate for generate read word from binary code.
        /// </summary>
        public Func<byte[], string> FuncReadToWordDeviceFromBinaryCode;

        /// <summary>
        /// Paired with FuncReadAndConvertDataRegister, which reads data register content back from
        /// a BinaryReader.
        /// </summary>
        public Func<string, byte[]> FuncGetDataRegisterBytes;

        public Func<BinaryReader, string> FuncReadAndConvertDataRegister;

        public Func<string, MQTTBasicSettings.ResultCode> FuncIsValidAllocationNo;

        #endregion

        #region Utility & Functions

        public Func<string, string> FuncGetMLString;
        public Func<string, string, string> FuncGetMLStringWithDefault;
        public Func<IMQTTTable, object> FuncGetUsedDeviceAddressForCrossRef;
        public Func<string> FuncGetMessageBoxTitle;

        #endregion

        #region Used for generic actions

        public Func<string, string> FuncConvertToAllocationNoFromTAG;

        public Func<string, string> FuncConvertToTAGNameFromAllocationNo;

        public Func<string, WLRDeviceType, uint, bool, bool> FuncIsValidAllocationNoSettingBase;

        /// <summary>
        /// Func cannot declare an out parameter, so this delegate supplies three inputs, one out
        /// value and a return value of type X.
        /// </summary>
        public delegate X OutFunc<T, U, V, W, X>(T input1, U input2, V input3, out W output1);

        /// <summary>
        /// Returns a bool and passes its string result through the out parameter, so callers should
        /// read that string only as the delegate's contract defines.
        /// </summary>
        public OutFunc<string, WLRDeviceType, uint, string, bool> FuncGetDeviceAddressRange;

        public Func<string, WLRDeviceType, uint, string> FuncGetDeviceAddressRangeString;

        #endregion

        public Func<string, string, bool, string> FuncGetDataForDisplayInPayloadDgv;
        public Func<MQTTPayloadItem, string> FuncGetFixedValueOrDeviceForDisplay;

        public Func<MQTTPayloadItem, string, string> FuncGetFixedValueOrDeviceForDataTable;

        public Func<List<string>, List<string>> FuncFormatJsonForNV4Device;

        #endregion

        #region Actions 

        #region Tag Editor

        public Action<DataGridViewCellEventArgs, DataGridViewX, Control, bool> ActionShowTagEditorForDgv;
        public Action<Control, TextBoxX, object> ActionShowTagEditor;

        #endregion

        public Action<Form> ActionUpdateFormString;

        public Action<ContainerControl, GartaVan.Controls.TagControlLib.TagTextBox, bool, bool> ActionInitializeDeviceTextBox;

        public Func<string, string> FuncProcessTagName;

        public Func<string, string> FuncConvertAllocationNumber;

        public Func<string, uint, string> FuncIncrementOperand;

        public Func<string, WLRDeviceType, bool> FuncIsValidAllocationNumber;

        public Func<string, string> FuncGetWLRAllocationNumberFromTable;

        public Action<TextBox> ActionInitializeDgvTextBox;

        public Func<Object, int?> FuncGetCommonTimeZone;

        /// <summary>
        /// The caller supplies a parser that builds an IMQTTTable from a Stream, and a callback
        /// that receives the resulting table.
        /// </summary>
        public Action<Func<Stream, IMQTTTable>, Action<IMQTTTable>> ActionImportMQTTSettings;

        public Action<Exception> ActionExceptionOutput;

        #region MMC

        public Action<object, List<string>> ActionShowSDMemoryCard;

        #endregion

        #region Validation

        /// <summary>
        /// Both arguments are plain objects, so the assigned delegate decides which types it
        /// accepts.
        /// </summary>
        public Func<object, object, bool> FuncValidateMQTTInNV4Project;
        public Func<MQTTPayloadData, bool> FuncValidatePayloadDeviceForNV4;
        public Func<string, bool> FuncShowErrorForDataRegister;

        #endregion

        public Func<string, string> FuncGetDeviceWithoutExternalID;

        #region Utility

        public Action<object, object> ActionHelpButtonClicked;
        #endregion

        public Action<DataGridViewCellEventArgs, DataGridViewX, Control, int> ActionShowTagEditorForDgvColumn;

        /// <summary>
        /// The version is fetched on each call instead of being stored here, so it reflects
        /// whatever the host currently returns.
        /// </summary>
        public Func<ushort> FuncGetCurrentMQTTVersion;

        public Func<MQTTMetricsData, bool, bool> FuncCheckForMetricsDataDetails;

        /// <summary>
        /// Runs two delegates in order: the tag is first converted to an allocation number, and
        /// that result is then stripped of its external ID. Swapping the order would pass a tag
        /// name into the second delegate. Both delegates must be assigned before this is called.
        /// </summary>
        public string FormatDeviceWithoutExternalID(string device)
        {
            // This empty value is overwritten right away and is never returned.
            string output = string.Empty;
            output = FuncConvertToAllocationNoFromTAG.Invoke(device);
            output = FuncGetDeviceWithoutExternalID.Invoke(output);

            return output;
        }
        #endregion
    }
}
