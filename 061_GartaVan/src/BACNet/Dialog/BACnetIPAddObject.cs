/*
 * Runs a modal dialog where the user picks a BACnet object type and an instance number for a new
 * object. The caller builds it with a starting type, then must call Property with the base
 * settings and the nine per-type object lists before the form loads, because Load reads the
 * protocol revision from them. Load fills the type combo and selects the starting type. That
 * raises SelectedIndexChanged, which rebuilds the used-id list for that type and proposes the
 * lowest free number. Spinning the number skips used ids. On OK the dialog checks object limits
 * and duplicates, then publishes the choice through ObjType and ObjID.
 */
using System;
using System.Windows.Forms;
using GartaVan.BACNet.DataClasses;
using GartaVan.Constants;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPAddObject:Form
    {
        /// <summary>
        /// When true, Load disables the type combo and btnOk_Click skips the 256 and 48 object
        /// limits; only the duplicate-id check still runs.
        /// </summary>
        private bool ReadOnlyCmb;
        /// <summary>
        /// These nine fields hold the caller's lists, assigned by reference in Property. They are
        /// only read here: parsed for used ids and passed to the count helpers. They stay null
        /// until Property is called.
        /// </summary>
        private List<BACnetIPAnalogInputData> bacnetIPAnalogInputDataList;
        private List<BACnetIPAnalogOutputData> bacnetIPAnalogOutputDataList;
        private List<BACnetIPAnalogValueData> bacnetIPAnalogValueDataList;
        private List<BACnetIPBinaryInputData> bacnetIPBinaryInputDataList;
        private List<BACnetIPBinaryOutputData> bacnetIPBinaryOutputDataList;
        private List<BACnetIPBinaryValueData> bacnetIPBinaryValueDataList;
        private List<BACnetIPMultiStateInputData> bacnetIPMultiStateInputDataList;
        private List<BACnetIPMultiStateOutputData> bacnetIPMultiStateOutputDataList;
        private List<BACnetIPMultiStateValueData> bacnetIPMultiStateValueDataList;

        /// <summary>
        /// Set only through Property. Load dereferences it for ProtocolRevision, so Property has to
        /// run before the form is shown or Load throws.
        /// </summary>
        private BACnetIPBaseData bacnetIPBaseData;

        /// <summary>
        /// Changed by cmbObjType_SelectedIndexChanged while the dialog is open. It selects which
        /// per-type list CalcMinimumObjID, the spin handler and the OK check use.
        /// </summary>
        private BACnet_DataType objType;
        /// <summary>
        /// After an accepted OK, holds the type mapped from the selected combo item's tag.
        /// Otherwise it keeps the last value set by the constructor or the combo.
        /// </summary>
        public BACnet_DataType ObjType
        {
            get
            {
                return objType;
            }
            set
            {
                objType = value;
            }
        }
        /// <summary>
        /// Set from the constructor's index argument. It is overwritten with the spinner value only
        /// when OK passes every check. The spinner itself is filled by CalcMinimumObjID, not from
        /// this field.
        /// </summary>
        private int objID;
        public int ObjID
        {
            get
            {
                return objID;
            }
            set
            {
                objID = value;
            }
        }

        /// <summary>
        /// Sorted, de-duplicated instance numbers already used by each object type.
        /// CalcMinimumObjID clears all nine, then refills only the list for the current type. The
        /// duplicate check and the spin skipping therefore always use the list of the type selected
        /// last.
        /// </summary>
        List<int> AnalogInput_id_ary = new List<int>();
        List<int> AnalogOutput_id_ary = new List<int>();
        List<int> AnalogValue_id_ary = new List<int>();

        List<int> BinaryInput_id_ary = new List<int>();
        List<int> BinaryOutput_id_ary = new List<int>();
        List<int> BinaryValue_id_ary = new List<int>();

        List<int> MultiStateInput_id_ary = new List<int>();
        List<int> MultiStateOutput_id_ary = new List<int>();
        List<int> MultiStateValue_id_ary = new List<int>();


        /// <summary>
        /// index becomes ObjID. readOnly locks the type combo and turns off the object limits.
        /// </summary>
        public BACnetIPAddObject(BACnet_DataType type, int index, bool readOnly = false)
        {
            // Returns before InitializeComponent in design mode, so no controls exist in that
            // case.
            if (DesignMode) return;

            this.ObjType = type;
            this.ObjID = index;
            // Controls must exist before UpdateMultiLanguage runs, because it is handed the
            // populated form.
            this.InitializeComponent();
            ReadOnlyCmb = readOnly;

            BACNetManager.Instance.UpdateMultiLanguage(this);
        }

        private void BACnetIPAddObject_Load(System.Object sender, System.EventArgs e)
        {
            if (DesignMode) return;

            // Starts at row 2 of the tree table. Each added item shows column 2 as its text and
            // keeps column 0 as its tag. btnOk_Click later maps that tag back to a
            // BACnet_DataType.
            for (int i = 2; i < BACnet_TreeInfo.arrayTreeObj.GetLength(0); i++)
            {
                // With protocol revision 0, the three multi-state rows get no combo item, so only
                // the remaining types can be picked.
                if (bacnetIPBaseData.ProtocolRevision == 0)
                {
                    string value = BACnet_TreeInfo.arrayTreeObj[i, 0];
                    if (value == "MULTISTATEINPUT" || value == "MULTISTATEOUTPUT" || value == "MULTISTATEVALUE")
                    {
                        continue;
                    }
                }
                
                var item = new DevComponents.Editors.ComboItem();
                item.Text = BACnet_TreeInfo.arrayTreeObj[i, 2];
                item.Tag = BACnet_TreeInfo.arrayTreeObj[i, 0];

                cmbObjType.Items.Add(item);
            }

            // Setting SelectedIndex here raises cmbObjType_SelectedIndexChanged. That sets objType
            // from the index and runs CalcMinimumObjID, so the spinner gets its first suggested
            // number during Load. The index-to-type order must match the order of rows added
            // above.
            if (this.objType == BACnet_DataType.AnalogInput)
            {
                cmbObjType.SelectedIndex = 0;
            }
            else if (this.objType == BACnet_DataType.AnalogOutput)
            {
                cmbObjType.SelectedIndex = 1;
            }
            else if (this.objType == BACnet_DataType.AnalogValue)
            {
                cmbObjType.SelectedIndex = 2;
            }
            else if (this.objType == BACnet_DataType.BinaryInput)
            {
                cmbObjType.SelectedIndex = 3;
            }
            else if (this.objType == BACnet_DataType.BinaryOutput)
            {
                cmbObjType.SelectedIndex = 4;
            }
            else if (this.objType == BACnet_DataType.BinaryValue)
            {
                cmbObjType.SelectedIndex = 5;
            }
            else if (this.objType == BACnet_DataType.MultiStateInput)
            {
                cmbObjType.SelectedIndex = 6;
            }
            else if (this.objType == BACnet_DataType.MultiStateOutput)
            {
                cmbObjType.SelectedIndex = 7;
            }
            else if (this.objType == BACnet_DataType.MultiStateValue)
            {
                cmbObjType.SelectedIndex = 8;
            }
            else
            {
                cmbObjType.SelectedIndex = 0;
            }

            // Disabled only after the selection, so the change handler and the id calculation have
            // already run for the fixed type.
            if (ReadOnlyCmb)
            {
                cmbObjType.Enabled = false;
            }
        }

        /// <summary>
        /// Stores references to the caller's data, not copies. Call it between construction and
        /// showing the dialog. Passing null for a list makes that type count as having no used ids.
        /// </summary>
        public void Property(
            BACnetIPBaseData bacnetIPBaseData,
            List<BACnetIPAnalogInputData> dat_analoginput,
            List<BACnetIPAnalogOutputData> dat_analogoutput,
            List<BACnetIPAnalogValueData> dat_analogvalue,
            List<BACnetIPBinaryInputData> dat_binaryinput,
            List<BACnetIPBinaryOutputData> dat_binaryoutput,
            List<BACnetIPBinaryValueData> dat_binaryvalue,
            List<BACnetIPMultiStateInputData> dat_multistateinput,
            List<BACnetIPMultiStateOutputData> dat_multistateoutput,
            List<BACnetIPMultiStateValueData> dat_multistatevalue
        )
        {
            this.bacnetIPBaseData = bacnetIPBaseData;
            this.bacnetIPAnalogInputDataList = dat_analoginput;
            this.bacnetIPAnalogOutputDataList = dat_analogoutput;
            this.bacnetIPAnalogValueDataList = dat_analogvalue;

            this.bacnetIPBinaryInputDataList = dat_binaryinput;
            this.bacnetIPBinaryOutputDataList = dat_binaryoutput;
            this.bacnetIPBinaryValueDataList = dat_binaryvalue;

            this.bacnetIPMultiStateInputDataList = dat_multistateinput;
            this.bacnetIPMultiStateOutputDataList = dat_multistateoutput;
            this.bacnetIPMultiStateValueDataList = dat_multistatevalue;
        }

        /// <summary>
        /// Proposes the lowest unused instance number for objType and caches that type's used ids
        /// for later checks. For example, identifiers ending in _0, _1, _3 and _1 give the list
        /// [0,1,3], and the first gap found is 2. If the list of the current type is null, or the
        /// type is none of the nine, minID stays -1 and the spinner is set to 0.
        /// </summary>
        private void CalcMinimumObjID()
        {
            System.Console.WriteLine("CalcMinimumObjID");
            int start = 0;
            int end = 4194302;
            int minID = -1;

            // All nine caches are emptied first, so a cache from a previously selected type cannot
            // leak into the checks for the new one.
            AnalogInput_id_ary.Clear();
            AnalogOutput_id_ary.Clear();
            AnalogValue_id_ary.Clear();

            BinaryInput_id_ary.Clear();
            BinaryOutput_id_ary.Clear();
            BinaryValue_id_ary.Clear();

            MultiStateInput_id_ary.Clear();
            MultiStateOutput_id_ary.Clear();
            MultiStateValue_id_ary.Clear();

            List<int> reg_id_list = new List<int>();
            if (objType == BACnet_DataType.AnalogInput)
            {
                // ソートしてから取得しないと整形エラーと勘違いするかも...
                if (bacnetIPAnalogInputDataList != null)
                {
                    for (int i = 0; i < bacnetIPAnalogInputDataList.Count(); i++)
                    {
                        // Each Object_Identifier must contain an underscore followed by a decimal
                        // integer. The text after the first underscore is parsed, and an
                        // identifier without one makes the index or int.Parse throw.
                        var data = bacnetIPAnalogInputDataList[i].Object_Identifier.Split('_');
                        reg_id_list.Add(int.Parse(data[1]));
                    }

                    // ソートする
                    reg_id_list.Sort();

                    // 重複削除
                    var disctintList = reg_id_list.Distinct();
                    AnalogInput_id_ary = disctintList.ToList<int>();

                    minID = -1;
                    // Linear scan from 0 for the first number not in the list. The end bound is
                    // the spinner's MaxValue, 4194302.
                    for (int index = start; index < end; index++)
                    {
                        if (!AnalogInput_id_ary.Contains(index))
                        {
                            minID = index;
                            break;
                        }
                    }

                    // Reached only when every number from 0 to 4194301 is taken. The suggestion
                    // then becomes the largest used id plus one.
                    if (minID == -1)
                    {
                        minID = AnalogInput_id_ary[AnalogInput_id_ary.Count() - 1];
                        minID++;
                    }
                }
            }
            else if (objType == BACnet_DataType.AnalogOutput)
            {
                if (bacnetIPAnalogOutputDataList != null)
                {
                    for (int i = 0; i < bacnetIPAnalogOutputDataList.Count(); i++)
                    {
                        var data = bacnetIPAnalogOutputDataList[i].Object_Identifier.Split('_');
                        reg_id_list.Add(int.Parse(data[1]));
                    }
                    // ソートする
                    reg_id_list.Sort();

                    // 重複削除
                    var disctintList = reg_id_list.Distinct();
                    AnalogOutput_id_ary = disctintList.ToList<int>();

                    minID = -1;
                    for (int index = start; index < end; index++)
                    {
                        if (!AnalogOutput_id_ary.Contains(index))
                        {
                            minID = index;
                            break;
                        }
                    }

                    if (minID == -1)
                    {
                        minID = AnalogOutput_id_ary[AnalogOutput_id_ary.Count() - 1];
                        minID++;
                    }
                }
            }
            else if (objType == BACnet_DataType.AnalogValue)
            {
                if (bacnetIPAnalogValueDataList != null)
                {
                    for (int i = 0; i < bacnetIPAnalogValueDataList.Count(); i++)
                    {
                        var data = bacnetIPAnalogValueDataList[i].Object_Identifier.Split('_');
                        reg_id_list.Add(int.Parse(data[1]));
                    }
                    // ソートする
                    reg_id_list.Sort();

                    // 重複削除
                    var disctintList = reg_id_list.Distinct();
                    AnalogValue_id_ary = disctintList.ToList<int>();

                    minID = -1;
                    for (int index = start; index < end; index++)
                    {
                        if (!AnalogValue_id_ary.Contains(index))
                        {
                            minID = index;
                            break;
                        }
                    }

                    if (minID == -1)
                    {
                        minID = AnalogValue_id_ary[AnalogValue_id_ary.Count() - 1];
                        minID++;
                    }
                }
            }

            // binary object
            else if (objType == BACnet_DataType.BinaryInput)
            {
                if (bacnetIPBinaryInputDataList != null)
                {
                    for (int i = 0; i < bacnetIPBinaryInputDataList.Count(); i++)
                    {
                        var data = bacnetIPBinaryInputDataList[i].Object_Identifier.Split('_');
                        reg_id_list.Add(int.Parse(data[1]));
                    }

                    // ソートする
                    reg_id_list.Sort();

                    // 重複削除
                    var disctintList = reg_id_list.Distinct();
                    BinaryInput_id_ary = disctintList.ToList<int>();


                    minID = -1;
                    for (int index = start; index < end; index++)
                    {
                        if (!BinaryInput_id_ary.Contains(index))
                        {
                            minID = index;
                            break;
                        }
                    }

                    if (minID == -1)
                    {
                        minID = BinaryInput_id_ary[BinaryInput_id_ary.Count() - 1];
                        minID++;
                    }
                }
            }
            else if (objType == BACnet_DataType.BinaryOutput)
            {
                if (bacnetIPBinaryOutputDataList != null)
                {
                    for (int i = 0; i < bacnetIPBinaryOutputDataList.Count(); i++)
                    {
                        var data = bacnetIPBinaryOutputDataList[i].Object_Identifier.Split('_');
                        reg_id_list.Add(int.Parse(data[1]));
                    }

                    // ソートする
                    reg_id_list.Sort();

                    // 重複削除
                    var disctintList = reg_id_list.Distinct();
                    BinaryOutput_id_ary = disctintList.ToList<int>();

                    minID = -1;
                    for (int index = start; index < end; index++)
                    {
                        if (!BinaryOutput_id_ary.Contains(index))
                        {
                            minID = index;
                            break;
                        }
                    }

                    if (minID == -1)
                    {
                        minID = BinaryOutput_id_ary[BinaryOutput_id_ary.Count() - 1];
                        minID++;
                    }
                }
            }
            else if (objType == BACnet_DataType.BinaryValue)
            {
                if (bacnetIPBinaryValueDataList != null)
                {
                    for (int i = 0; i < bacnetIPBinaryValueDataList.Count(); i++)
                    {
                        var data = bacnetIPBinaryValueDataList[i].Object_Identifier.Split('_');
                        reg_id_list.Add(int.Parse(data[1]));
                    }

                    // ソートする
                    reg_id_list.Sort();

                    // 重複削除
                    var disctintList = reg_id_list.Distinct();
                    BinaryValue_id_ary = disctintList.ToList<int>();

                    minID = -1;
                    for (int index = start; index < end; index++)
                    {
                        if (!BinaryValue_id_ary.Contains(index))
                        {
                            minID = index;
                            break;
                        }
                    }

                    if (minID == -1)
                    {
                        minID = BinaryValue_id_ary[BinaryValue_id_ary.Count() - 1];
                        minID++;
                    }
                }
            }

            // MULTI STATE object
            else if (objType == BACnet_DataType.MultiStateInput)
            {
                if (bacnetIPMultiStateInputDataList != null)
                {
                    for (int i = 0; i < bacnetIPMultiStateInputDataList.Count(); i++)
                    {
                        var data = bacnetIPMultiStateInputDataList[i].Object_Identifier.Split('_');
                        reg_id_list.Add(int.Parse(data[1]));
                    }

                    // ソートする
                    reg_id_list.Sort();

                    // 重複削除
                    var disctintList = reg_id_list.Distinct();
                    MultiStateInput_id_ary = disctintList.ToList<int>();

                    minID = -1;
                    for (int index = start; index < end; index++)
                    {
                        if (!MultiStateInput_id_ary.Contains(index))
                        {
                            minID = index;
                            break;
                        }
                    }

                    if (minID == -1)
                    {
                        minID = MultiStateInput_id_ary[MultiStateInput_id_ary.Count() - 1];
                        minID++;
                    }
                }
            }
            else if (objType == BACnet_DataType.MultiStateOutput)
            {
                if (bacnetIPMultiStateOutputDataList != null)
                {
                    for (int i = 0; i < bacnetIPMultiStateOutputDataList.Count(); i++)
                    {
                        var data = bacnetIPMultiStateOutputDataList[i].Object_Identifier.Split('_');
                        reg_id_list.Add(int.Parse(data[1]));
                    }

                    // ソートする
                    reg_id_list.Sort();

                    // 重複削除
                    var disctintList = reg_id_list.Distinct();
                    MultiStateOutput_id_ary = disctintList.ToList<int>();

                    minID = -1;
                    for (int index = start; index < end; index++)
                    {
                        if (!MultiStateOutput_id_ary.Contains(index))
                        {
                            minID = index;
                            break;
                        }
                    }

                    if (minID == -1)
                    {
                        minID = MultiStateOutput_id_ary[MultiStateOutput_id_ary.Count() - 1];
                        minID++;
                    }
                }
            }
            else if (objType == BACnet_DataType.MultiStateValue)
            {
                if (bacnetIPMultiStateValueDataList != null)
                {
                    for (int i = 0; i < bacnetIPMultiStateValueDataList.Count(); i++)
                    {
                        var data = bacnetIPMultiStateValueDataList[i].Object_Identifier.Split('_');
                        reg_id_list.Add(int.Parse(data[1]));
                    }

                    // ソートする
                    reg_id_list.Sort();

                    // 重複削除
                    var disctintList = reg_id_list.Distinct();
                    MultiStateValue_id_ary = disctintList.ToList<int>();

                    minID = -1;
                    for (int index = start; index < end; index++)
                    {
                        if (!MultiStateValue_id_ary.Contains(index))
                        {
                            minID = index;
                            break;
                        }
                    }

                    if (minID == -1)
                    {
                        minID = MultiStateValue_id_ary[MultiStateValue_id_ary.Count() - 1];
                        minID++;
                    }
                }
            }

            // Math.Max turns the -1 of the "nothing computed" case into 0. Assigning Value raises
            // nudObjID_ValueChanged. minID is never in the list, so that handler leaves it as is.
            nudObjID.Value = Math.Max(minID, 0);
        }

        /// <summary>
        /// The OK button's DialogResult would close the form. Each failure path resets DialogResult
        /// to None, which keeps the dialog open after the message box.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            if (!ReadOnlyCmb)
            {
                // Counts objects across all nine lists. When 256 or more already exist, no new
                // object may be added.
                if (BACnetIPDataTable.CountRegisteredObj(
                    bacnetIPAnalogInputDataList,
                    bacnetIPAnalogOutputDataList,
                    bacnetIPAnalogValueDataList,
                    bacnetIPBinaryInputDataList,
                    bacnetIPBinaryOutputDataList,
                    bacnetIPBinaryValueDataList,
                    bacnetIPMultiStateInputDataList,
                    bacnetIPMultiStateOutputDataList,
                    bacnetIPMultiStateValueDataList) >= 256
                )
                {
                    System.Windows.Forms.MessageBox.Show(
                        BACNetManager.Instance.GetXMLResource("BACNET_ERROR_MESSAGE_2", "The maximum number that can be added is 256"),
                        BACNetManager.Instance.GetMessageBoxTitle(),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error
                    );
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }


                // Multi State object

                if (objType == BACnet_DataType.MultiStateInput ||
                    objType == BACnet_DataType.MultiStateOutput ||
                    objType == BACnet_DataType.MultiStateValue)
                {
                    // Multi-state objects have a separate cap of 48 over their three lists. It
                    // applies only when the current type is one of them.
                    if (BACnetIPDataTable.CountRegisterdMultistateObject(
                        bacnetIPMultiStateInputDataList,
                        bacnetIPMultiStateOutputDataList,
                        bacnetIPMultiStateValueDataList) >= 48)
                    {
                        System.Windows.Forms.MessageBox.Show(
                            BACNetManager.Instance.GetXMLResource("BACNET_ERROR_MESSAGE_8", "The maximum number of Multi-state Objects that can be added is 48."),
                            BACNetManager.Instance.GetMessageBoxTitle(),
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error
                        );
                        this.DialogResult = System.Windows.Forms.DialogResult.None;
                        return;
                    }
                }
            }

            // Stays -1 when objType is none of the nine types. Since the spinner never holds -1,
            // the check below then always fails.
            int _IdRet = -1;


            // analog object
            if (objType == BACnet_DataType.AnalogInput)
            {
                _IdRet = CheckObjID(nudObjID.Value, AnalogInput_id_ary);
            }
            else if (objType == BACnet_DataType.AnalogOutput)
            {
                _IdRet = CheckObjID(nudObjID.Value, AnalogOutput_id_ary);
            }
            else if (objType == BACnet_DataType.AnalogValue)
            {
                _IdRet = CheckObjID(nudObjID.Value, AnalogValue_id_ary);
            }

            // binary object
            else if (objType == BACnet_DataType.BinaryInput)
            {
                _IdRet = CheckObjID(nudObjID.Value, BinaryInput_id_ary);
            }
            else if (objType == BACnet_DataType.BinaryOutput)
            {
                _IdRet = CheckObjID(nudObjID.Value, BinaryOutput_id_ary);
            }
            else if (objType == BACnet_DataType.BinaryValue)
            {
                _IdRet = CheckObjID(nudObjID.Value, BinaryValue_id_ary);
            }

            // MULTI STATE object
            else if (objType == BACnet_DataType.MultiStateInput)
            {
                _IdRet = CheckObjID(nudObjID.Value, MultiStateInput_id_ary);
            }
            else if (objType == BACnet_DataType.MultiStateOutput)
            {
                _IdRet = CheckObjID(nudObjID.Value, MultiStateOutput_id_ary);
            }
            else if (objType == BACnet_DataType.MultiStateValue)
            {
                _IdRet = CheckObjID(nudObjID.Value, MultiStateValue_id_ary);
            }

            // CheckObjID returns the number itself when it is free and -1 when it is used. The
            // spinner range is 0 to 4194302, so any mismatch means the number is a duplicate.
            if (_IdRet != nudObjID.Value)
            {
                System.Windows.Forms.MessageBox.Show(
                    BACNetManager.Instance.GetXMLResource("BACNET_ERROR_MESSAGE_3", ""),
                    BACNetManager.Instance.GetMessageBoxTitle(),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error
                );
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            // The result type comes from the selected item's tag, not from objType. A tag outside
            // the known set gives BACnet_DataType.None.
            var tag = ((DevComponents.Editors.ComboItem)cmbObjType.SelectedItem).Tag.ToString();

            if (tag == "DEVICE")
            {
                ObjType = BACnet_DataType.Device;
            }

            // analog object
            else if (tag == "ANALOGINPUT")
            {
                ObjType = BACnet_DataType.AnalogInput;
            }
            else if (tag == "ANALOGOUTPUT")
            {
                ObjType = BACnet_DataType.AnalogOutput;
            }
            else if (tag == "ANALOGVALUE")
            {
                ObjType = BACnet_DataType.AnalogValue;
            }

            // binary object
            else if (tag == "BINARYINPUT")
            {
                ObjType = BACnet_DataType.BinaryInput;
            }
            else if (tag == "BINARYOUTPUT")
            {
                ObjType = BACnet_DataType.BinaryOutput;
            }
            else if (tag == "BINARYVALUE")
            {
                ObjType = BACnet_DataType.BinaryValue;
            }

            // MULTI STATE object
            else if (tag == "MULTISTATEINPUT")
            {
                ObjType = BACnet_DataType.MultiStateInput;
            }
            else if (tag == "MULTISTATEOUTPUT")
            {
                ObjType = BACnet_DataType.MultiStateOutput;
            }
            else if (tag == "MULTISTATEVALUE")
            {
                ObjType = BACnet_DataType.MultiStateValue;
            }
            else
            {
                ObjType = BACnet_DataType.None;
            }

            // Written only after every check has passed, so ObjID keeps the constructor's index
            // whenever the dialog is cancelled.
            objID = nudObjID.Value;
        }

        /// <summary>
        /// The spinner value seen last by nudObjID_ValueChanged. A value of -1 means none has been
        /// recorded yet. Comparing with it tells whether a spin went up or down.
        /// </summary>
        private int inputval_OLD = -1;
        /// <summary>
        /// Skips over used ids only for spin or arrow changes. Typed digits, Delete, Backspace and
        /// an emptied field set the flag or null the value, and those changes are only recorded.
        /// For example, with used ids [4,5] and an old value of 3, spinning up to 4 is moved to 6.
        /// </summary>
        private void nudObjID_ValueChanged(object sender, System.EventArgs e)
        {
            // Consumes the one-shot flag from KeyPress or KeyDown, so only the change caused by
            // that key escapes the skipping.
            if (input_char || nudObjID.ValueObject == null)
            {
                if (nudObjID.ValueObject != null)
                {
                    inputval_OLD = nudObjID.Value;
                }
                input_char = false;
                return;
            }

            if (inputval_OLD == nudObjID.Value)
            {
                return;
            }

            // The first change after the dialog opens only seeds the previous value, with no
            // skipping.
            if (inputval_OLD == -1)
            {
                inputval_OLD = nudObjID.Value;
                return;
            }


            int newVal = 0;
            // analog object
            if (objType == BACnet_DataType.AnalogInput)
            {
                newVal = GetObjIDNextValue(nudObjID.Value, inputval_OLD, AnalogInput_id_ary);
            }
            else if (objType == BACnet_DataType.AnalogOutput)
            {
                newVal = GetObjIDNextValue(nudObjID.Value, inputval_OLD, AnalogOutput_id_ary);
            }
            else if (objType == BACnet_DataType.AnalogValue)
            {
                newVal = GetObjIDNextValue(nudObjID.Value, inputval_OLD, AnalogValue_id_ary);
            }

            // binary object
            else if (objType == BACnet_DataType.BinaryInput)
            {
                newVal = GetObjIDNextValue(nudObjID.Value, inputval_OLD, BinaryInput_id_ary);
            }
            else if (objType == BACnet_DataType.BinaryOutput)
            {
                newVal = GetObjIDNextValue(nudObjID.Value, inputval_OLD, BinaryOutput_id_ary);
            }
            else if (objType == BACnet_DataType.BinaryValue)
            {
                newVal = GetObjIDNextValue(nudObjID.Value, inputval_OLD, BinaryValue_id_ary);
            }

            // MULTI STATE object
            else if (objType == BACnet_DataType.MultiStateInput)
            {
                newVal = GetObjIDNextValue(nudObjID.Value, inputval_OLD, MultiStateInput_id_ary);
            }
            else if (objType == BACnet_DataType.MultiStateOutput)
            {
                newVal = GetObjIDNextValue(nudObjID.Value, inputval_OLD, MultiStateOutput_id_ary);
            }
            else if (objType == BACnet_DataType.MultiStateValue)
            {
                newVal = GetObjIDNextValue(nudObjID.Value, inputval_OLD, MultiStateValue_id_ary);
            }

            // The previous value is updated before Value is reassigned, so any handler call raised
            // by that assignment compares against the spun value.
            inputval_OLD = nudObjID.Value;
            nudObjID.Value = newVal;
        }

        /// <summary>
        /// Returns nowVal when it is free. Otherwise it walks in the direction of the change until
        /// it finds a free id. Going down with used ids [1,2] from old value 3 to 2 tries 1, then
        /// 0, and returns the old value 3. Any walk that reaches 0 or below gives up the same way,
        /// so stepping down never lands on 0.
        /// </summary>
        private int GetObjIDNextValue(int nowVal, int oldVal, List<int> list)
        {
            int nextId = 0;
            bool desc = false;

            // An unchanged value counts as ascending, and so does any value above oldVal.
            if (oldVal - nowVal > 0)
            {
                desc = true;
            }

            int checkId = -1;

            if (list != null)
            {
                for (int i = 0; i < list.Count(); i++)
                {
                    if (nowVal == list[i])
                    {
                        checkId = i;
                        break;
                    }
                }
            }


            if (checkId == -1)
            {
                nextId = nowVal;
                return nextId;
            }


            if (desc)
            {
                nextId = nowVal;
                nextId--;

                if (nextId <= 0)
                {
                    return oldVal;
                }

                while (true)
                {
                    if (list.Contains(nextId))
                    {
                        nextId--;
                        if (nextId <= 0)
                        {
                            return oldVal;
                        }
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            else
            {
                // The upward walk stops at the first number not in the list. With [5,6,7] and
                // nowVal 5, it returns 8.
                nextId = nowVal;

                nextId++;
                while (true)
                {
                    if (list.Contains(nextId))
                    {
                        nextId++;
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            return nextId;
        }

        /// <summary>
        /// Maps the combo position straight to a type, using the same order as Load, then
        /// recomputes the used-id cache and the suggested number. An unknown index falls back to
        /// AnalogInput.
        /// </summary>
        private void cmbObjType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cmbObjType.SelectedIndex == 0)
            {
                objType = BACnet_DataType.AnalogInput;
            }
            else if (cmbObjType.SelectedIndex == 1)
            {
                objType = BACnet_DataType.AnalogOutput;
            }
            else if (cmbObjType.SelectedIndex == 2)
            {
                objType = BACnet_DataType.AnalogValue;
            }
            else if (cmbObjType.SelectedIndex == 3)
            {
                objType = BACnet_DataType.BinaryInput;
            }
            else if (cmbObjType.SelectedIndex == 4)
            {
                objType = BACnet_DataType.BinaryOutput;
            }
            else if (cmbObjType.SelectedIndex == 5)
            {
                objType = BACnet_DataType.BinaryValue;
            }
            else if (cmbObjType.SelectedIndex == 6)
            {
                objType = BACnet_DataType.MultiStateInput;
            }
            else if (cmbObjType.SelectedIndex == 7)
            {
                objType = BACnet_DataType.MultiStateOutput;
            }
            else if (cmbObjType.SelectedIndex == 8)
            {
                objType = BACnet_DataType.MultiStateValue;
            }
            else
            {
                objType = BACnet_DataType.AnalogInput;
            }

            CalcMinimumObjID();
        }

        /// <summary>
        /// Set when a digit is typed, or Delete or Backspace is pressed. It tells
        /// nudObjID_ValueChanged that the next change came from editing, not spinning, and that
        /// handler clears it.
        /// </summary>
        private bool input_char = false;
        private void nudObjID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every character below '0' or above '9' is swallowed, including control characters.
            // The flag is set only when the key is accepted.
            if (e.KeyChar < '0' || '9' < e.KeyChar)
            {
                e.Handled = true;
            }
            else
            {
                input_char = true;
            }
        }


        /// <summary>
        /// 重複チェックをする
        /// CheckIDがすでに使われているオブジェクトIDと重複していなければそれを返し、重複していれば-1を返す
        /// </summary>
        /// <param name="CheckID">チェックしたい値</param>
        /// <returns></returns>
        private int CheckObjID(int CheckID, List<int> list)
        {
            // A null list is treated as empty, so any number passes.
            int ret = -1;
            int isRegid = -1;

            if (list != null)
            {
                for (int i = 0; i < list.Count(); i++)
                {
                    if (CheckID == list[i])
                    {
                        isRegid = i;
                        break;
                    }
                }
            }

            if (isRegid == -1)
            {
                ret = CheckID;
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Delete and Backspace raise no KeyPress character for this check, so KeyDown sets the
        /// editing flag for them instead.
        /// </summary>
        private void nudObjID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete || e.KeyData == Keys.Back)
            {
                input_char = true;
            }
        }

        /// <summary>
        /// Clearing the field leaves no value. Leaving the control restores 0 so the OK check
        /// always reads a number.
        /// </summary>
        private void nudObjID_Leave(object sender, EventArgs e)
        {
            if (nudObjID.ValueObject == null)
            {
                nudObjID.Value = 0;
            }
        }


        /// <summary>
        /// F1キー押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BACnetIPAddObject_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Shared by the title-bar help button and the F1 key. It ignores its arguments, so
            // ProcessCmdKey can pass nulls.
            BACNetManager.Instance.ShowHelp(this, 12, 917);
        }


        /// <summary>
        /// ここ見たけど一番いいんじゃないのかな
        /// https://social.msdn.microsoft.com/Forums/ja-JP/1b002c18-512a-4924-a980-984c56fc1587/f1?forum=csharpgeneralja
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 is caught at form level before the focused control sees it. Returning true marks
            // the key as handled, so base processing does not run for it.
            if (keyData == Keys.F1)
            {
                // F1押下時に呼び出されるメソッドに飛ばしてる
                BACnetIPAddObject_HelpButtonClicked(null, null);
                return true; // これがないと動かない
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
