/*
 * Keeps the EtherNet/IP connection settings panel in step with the selected scan-list entry and
 * its EDS connection data. Leave handlers on the numeric fields catch a field the user has left
 * blank, write that control's minimum into the connection record at
 * etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex], and ask refreshTree to redraw.
 * CreateConnectionCmbItem fills the connection combo box either from the EDS file's connection
 * managers or from a fixed list of five connection types, storing each row's position in INDEX.
 * ChangeCtrlDataFromEDS reads that INDEX back to pick a connection manager and applies its ranges
 * to the controls and the record, falling back to SetCtrlDefaultData when no EDS data or selection
 * is available, so the combo must be built first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GartaVan.EIP.DataClasses;
using DevComponents.DotNetBar.Controls;
using WLRNV4CommonLibraries.EDS;
using System.Linq;

namespace GartaVan.EIP.Dialog
{
    public partial class UctrlENIPConSetting : UserControl
    {
        //=================================================================================
        #region    入力エリア
        /// <summary>
        /// 出力エリアの値の範囲表示
        /// </summary>
        private void OutPutControlRegistRange(string deviceAddress)
        {
            // A null or empty address shows the placeholder range "( - )" and skips both the
            // address check and the increment lookup.
            if (string.IsNullOrEmpty(deviceAddress))
            {
                this.labelXDeviceStatusRange.Text = "( - )";
                return;
            }

            //タグ名がEIPアドレスかどうか確認
            if (EtherNetIPDataTable.CheckENIPDeviceAddress(deviceAddress, false))
            {
                //ファンクションから取得レジスタ増分テキスト取得
                string incrementText = EtherNetIPManager.Instance.FuncIncrementOperandText(deviceAddress, 5u);
                // Only an address accepted by CheckENIPDeviceAddress (second argument false) gets
                // the range text returned by FuncIncrementOperandText; any other text shows the
                // placeholder.
                this.labelXDeviceStatusRange.Text = incrementText;
            }
            else
            {
                this.labelXDeviceStatusRange.Text = "( - )";
            }
        }

        /// <summary>COS inhibit timeのフォーカスが外れたとき
        /// 入力値が「空白」の場合、最小値を設定し、リフレッシュを行う</summary>
        private void numUpDownCOSinhibittime_Leave(object sender, EventArgs e)
        {
            // A NumericUpDown whose text box was cleared still holds its previous Value, so the
            // blank is detected through Text. The control's Minimum is then written straight into
            // the connection record rather than into the control, and the tree is refreshed only
            // in that case; a non-blank entry leaves the record untouched here.
            if (string.IsNullOrEmpty(this.numUpDownCOSinhibittime.Text))
            {
                this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].COSInhibitTime =
                    Convert.ToInt32(this.numUpDownCOSinhibittime.Minimum);

                //リフレッシュ処理実行
                if (refreshTree != null)
                {
                    // refreshTree receives the object type and both indexes so the node for this
                    // exact connection can be redrawn; nothing happens when no delegate is
                    // attached.
                    refreshTree(Objtype, Dat_Index, Dat_SubIndex);
                }
            }
        }





        /// <summary>Configuration Instanceのフォーカスが外れたとき
        /// 入力値が「空白」の場合、最小値を設定し、リフレッシュを行う</summary>
        private void numUpDownConfigInstance_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.numUpDownConfigInstance.Text))
            {
                // Same blank-to-minimum rule as for the COS inhibit time, applied to
                // ConfigInstanceID; the minimum is whatever ChangeCtrlDataFromEDS or
                // SetCtrlDefaultData last set on the control.
                this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConfigInstanceID =
                    Convert.ToInt32(this.numUpDownConfigInstance.Minimum);

                //リフレッシュ処理実行
                if (refreshTree != null)
                {
                    refreshTree(Objtype, Dat_Index, Dat_SubIndex);
                }
            }
        }

        /// <summary>
        /// A blank input requested packet interval becomes the control's current minimum, for
        /// example the EDS TORPIMIN when the file supplies one, otherwise RPIMIN.
        /// </summary>
        private void numRPIIN_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.numRPIIN.Text))
            {
                this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].RpiIN =
                    Convert.ToInt32(this.numRPIIN.Minimum);

                //リフレッシュ処理実行
                if (refreshTree != null)
                {
                    refreshTree(Objtype, Dat_Index, Dat_SubIndex);
                }
            }
        }
        /// <summary>
        /// A blank input connection point falls back to the minimum currently on the control.
        /// </summary>
        private void numUpDownConPointValIN_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.numUpDownConPointValIN.Text))
            {
                this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConPointValIN =
                    Convert.ToInt32(this.numUpDownConPointValIN.Minimum);

                //リフレッシュ処理実行
                if (refreshTree != null)
                {
                    refreshTree(Objtype, Dat_Index, Dat_SubIndex);
                }
            }
        }
        /// <summary>
        /// A blank output requested packet interval becomes the control's minimum, which tracks
        /// OTRPIMIN or RPIMIN.
        /// </summary>
        private void numRPIOUT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.numRPIOUT.Text))
            {
                this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].RpiOUT =
                    Convert.ToInt32(this.numRPIOUT.Minimum);

                //リフレッシュ処理実行
                if (refreshTree != null)
                {
                    refreshTree(Objtype, Dat_Index, Dat_SubIndex);
                }
            }
        }
        /// <summary>
        /// A blank output connection point falls back to the control's minimum.
        /// </summary>
        private void numUpDownConPointValOUT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.numUpDownConPointValOUT.Text))
            {
                this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConPointValOUT =
                    Convert.ToInt32(this.numUpDownConPointValOUT.Minimum);

                //リフレッシュ処理実行
                if (refreshTree != null)
                {
                    refreshTree(Objtype, Dat_Index, Dat_SubIndex);
                }
            }
        }

        /// <summary>
        /// A blank input data size becomes numDataSizeIN.Minimum, which is 0 for exclusive-owner
        /// connections under the defaults and is otherwise derived from the EDS size limits.
        /// </summary>
        private void numDataSizeIN_Leave(object sender, EventArgs e)
        {
           if(string.IsNullOrEmpty(this.numDataSizeIN.Text))
            {
                this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DataSizeIN =
                  Convert.ToInt32(this.numDataSizeIN.Minimum);


                //リフレッシュ処理実行
                refreshTree?.Invoke(Objtype, Dat_Index, Dat_SubIndex);
            }
        }

        /// <summary>
        /// A blank output data size becomes numDataSizeOUT.Minimum, with the same null-conditional
        /// refresh as the input size.
        /// </summary>
        private void numDataSizeOUT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.numDataSizeOUT.Text))
            {
                this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DataSizeOUT =
                  Convert.ToInt32(this.numDataSizeOUT.Minimum);


                //リフレッシュ処理実行
                refreshTree?.Invoke(Objtype, Dat_Index, Dat_SubIndex);
            }
        }




        /// <summary>
        /// 接続コンボボックスを作成
        /// </summary>
        private void CreateConnectionCmbItem()
        {
            // The data source is detached first because WinForms does not allow the Items
            // collection to be changed while a DataSource is bound.
            this.combConnection.DataSource = null;

            this.combConnection.Items.Add(new object());
            this.combConnection.Items.Clear();
            // Holds the longest display string seen across all rows, used at the end to widen the
            // drop-down.
            string maxLengthText = string.Empty;


            //登録されているレジスタIDコンボボックスアイテム
            if (etherNetIPScanList != null && !string.IsNullOrEmpty(etherNetIPScanList[Dat_Index].EDSFileName))
            {
                //EDSアイテム作成
                EDSDATA EDSData = EDSDataManager.Instance.GetEDSData(etherNetIPScanList[Dat_Index].EDSFileName, EnumEDSImportType.ProjectRegistered);

                //nullではないとき
                if (EDSData != null)
                {
                    // Every branch builds one table with the same three columns: ID is the
                    // connection type, NAME the shown text, INDEX the row position.
                    DataTable dtCombo = new DataTable();
                    dtCombo.Columns.Add("ID", typeof(EtherNetIP_NameType));
                    dtCombo.Columns.Add("NAME", typeof(string));
                    dtCombo.Columns.Add("INDEX", typeof(int));

                    // INDEX follows the order of ConnectionManagerList, which is what lets
                    // ChangeCtrlDataFromEDS index that list directly with the selected row's
                    // INDEX.
                    int Index = 0;
                    foreach (EDSDATA_CONNECTIONMANAGER conManager in EDSData.ConnectionManagerList)
                    {
                        // The suffix comes from the application type: exclusive owner and input
                        // only get their own labels, and every other type is labelled listen-only.
                        EtherNetIP_NameType Id = EtherNetIP_NameType.ExclusiveOwnerID;
                        string Name = conManager.ConnectionName;

                        if (conManager.ApplicationType == EnumAppType.APPTYPE_EXCLUSIVEOWNER)
                        {
                            Name += "(exclusive-owner)";
                        }
                        else if (conManager.ApplicationType == EnumAppType.APPTYPE_INPUTONLY)
                        {
                            Name += "(input-only)";
                        }
                        else
                        {
                            Name += "(listen-only)";
                        }

                        // With TOInstanceSymbol set, exclusive owner maps to ExclusiveOwnerTAG and
                        // every other application type, listen-only included, maps to
                        // InputOnlyTag; without it each of the three types maps to its own ID
                        // value. For example a listen-only manager with the symbol flag gets
                        // InputOnlyTag while its NAME still ends in "(listen-only)".
                        if (conManager.TOInstanceSymbol)
                        {
                            if (conManager.ApplicationType == EnumAppType.APPTYPE_EXCLUSIVEOWNER)
                            {
                                Id = EtherNetIP_NameType.ExclusiveOwnerTAG;
                            }
                            else
                            {
                                Id = EtherNetIP_NameType.InputOnlyTag;
                            }
                        }
                        else
                        {
                            if (conManager.ApplicationType == EnumAppType.APPTYPE_EXCLUSIVEOWNER)
                            {
                                Id = EtherNetIP_NameType.ExclusiveOwnerID;
                            }
                            else if (conManager.ApplicationType == EnumAppType.APPTYPE_INPUTONLY)
                            {
                                Id = EtherNetIP_NameType.InputOnlyID;
                            }
                            else
                            {
                                Id = EtherNetIP_NameType.ListenOnlyID;
                            }
                        }

                        // Length is compared in characters, not in drawn width, so the string kept
                        // is the one with the most characters.
                        if(maxLengthText.Length < Name.Length)
                            maxLengthText = Name;

                        DataRow row = dtCombo.NewRow();
                        row["ID"] = Id;
                        row["NAME"] = Name;
                        row["INDEX"] = Index;
                        Index++;
                        dtCombo.Rows.Add(row);
                    }

                    // AcceptChanges marks every added row as unchanged before the table is bound.
                    dtCombo.AcceptChanges();

                    //コンボボックス作成
                    this.combConnection.DataSource = dtCombo;
                    // DisplayMember and ValueMember name the table's NAME and INDEX columns; INDEX
                    // is what ChangeCtrlDataFromEDS reads back from the selected DataRowView.
                    this.combConnection.DisplayMember = "NAME";
                    this.combConnection.ValueMember = "INDEX";
                }
                else
                {
                    // When the project holds no EDS data for the named file, the fixed five-entry
                    // list is offered instead, the same list used when there is no scan list or no
                    // file name.
                    DataTable dtCombo = new DataTable();
                    dtCombo.Columns.Add("ID", typeof(EtherNetIP_NameType));
                    dtCombo.Columns.Add("NAME", typeof(string));
                    dtCombo.Columns.Add("INDEX", typeof(int));

                    // The type array and the label array are parallel, entry i of one belonging to
                    // entry i of the other, so both must keep the same length and order. Here
                    // INDEX is the position in this fixed list, not in any connection manager
                    // list.
                    EtherNetIP_NameType[] ENIPRegistNameCols = {
                                                        EtherNetIP_NameType.ExclusiveOwnerID,
                                                        EtherNetIP_NameType.ExclusiveOwnerTAG,
                                                        EtherNetIP_NameType.InputOnlyID,
                                                        EtherNetIP_NameType.InputOnlyTag,
                                                        EtherNetIP_NameType.ListenOnlyID
                                                    };

                    string[] ENIPRegistNameStrings = { "Exclusive Owner (ID)",
                                                "Exclusive Owner (CIP Tag)",
                                                "Input Only (ID)",
                                                "Input Only (CIP Tag)",
                                                "Listen Only (ID)"
                                              };

                    for (int i = 0; i < ENIPRegistNameCols.GetLength(0); i++)
                    {
                        DataRow row = dtCombo.NewRow();
                        row["ID"] = ENIPRegistNameCols[i];
                        row["NAME"] = ENIPRegistNameStrings[i];
                        row["INDEX"] = i;

                        if (maxLengthText.Length < ENIPRegistNameStrings[i].Length)
                            maxLengthText = ENIPRegistNameStrings[i];

                        dtCombo.Rows.Add(row);
                    }

                    dtCombo.AcceptChanges();

                    //コンボボックス作成
                    this.combConnection.DataSource = dtCombo;
                    this.combConnection.DisplayMember = "NAME";
                    this.combConnection.ValueMember = "INDEX";
                }
            }
            else
            {
                // No scan list, or a blank EDS file name on the selected entry, gives the fixed
                // five-entry list.
                DataTable dtCombo = new DataTable();
                dtCombo.Columns.Add("ID", typeof(EtherNetIP_NameType));
                dtCombo.Columns.Add("NAME", typeof(string));
                dtCombo.Columns.Add("INDEX", typeof(int));

                EtherNetIP_NameType[] ENIPRegistNameCols = {
                                                        EtherNetIP_NameType.ExclusiveOwnerID,
                                                        EtherNetIP_NameType.ExclusiveOwnerTAG,
                                                        EtherNetIP_NameType.InputOnlyID,
                                                        EtherNetIP_NameType.InputOnlyTag,
                                                        EtherNetIP_NameType.ListenOnlyID
                                                    };

                string[] ENIPRegistNameStrings = { "Exclusive Owner (ID)",
                                                "Exclusive Owner (CIP Tag)",
                                                "Input Only (ID)",
                                                "Input Only (CIP Tag)",
                                                "Listen Only (ID)"
                                              };

                for (int i = 0; i < ENIPRegistNameCols.GetLength(0); i++)
                {
                    DataRow row = dtCombo.NewRow();
                    row["ID"] = ENIPRegistNameCols[i];
                    row["NAME"] = ENIPRegistNameStrings[i];
                    
                    if (maxLengthText.Length < ENIPRegistNameStrings[i].Length)
                        maxLengthText = ENIPRegistNameStrings[i];

                    row["INDEX"] = i;
                    dtCombo.Rows.Add(row);
                }

                dtCombo.AcceptChanges();

                //コンボボックス作成
                this.combConnection.DataSource = dtCombo;
                this.combConnection.DisplayMember = "NAME";
                this.combConnection.ValueMember = "INDEX";
            }

            // The drop-down width is first reset to the box width so it can shrink when a shorter
            // list replaces a longer one.
            this.combConnection.DropDownWidth = this.combConnection.Size.Width;
            if(!string.IsNullOrEmpty(maxLengthText))
            {
                float maxWidth = 0;
                // Measures the longest string with the control's own font; the Graphics object is
                // disposed by the using block.
                using(Graphics g = this.CreateGraphics())
                {
                    maxWidth = Math.Max(maxWidth, g.MeasureString(maxLengthText, this.Font).Width);
                }
                // The measured width is rounded up and given a fixed margin of 10, and the
                // drop-down is only ever widened, never made narrower than the box. For example a
                // measured 153.2 becomes 154 + 10 = 164, applied only if the box is narrower than
                // 164.
                int width = (int)Math.Ceiling(maxWidth) + 10;
                if (this.combConnection.DropDownWidth < width)
                    this.combConnection.DropDownWidth = width;
            }
        }
        #endregion




        #region　EDSファイルの情報を反映
        /// <summary>
        /// デフォルト値を表示させるメソッド
        /// </summary>
        private void SetCtrlDefaultData()
        {
            // Setting Minimum or Maximum on a NumericUpDown moves a Value lying outside the new
            // range to the nearest bound, so these assignments can change the shown values.
            numUpDownConfigInstance.Maximum = EDSConstants.InstanceIDMAX;
            numUpDownConfigInstance.Minimum = EDSConstants.ConfInstanceIDMIN;
            numUpDownConPointValOUT.Maximum = EDSConstants.InstanceIDMAX;
            numUpDownConPointValOUT.Minimum = EDSConstants.InstanceIDMIN;
            numRPIOUT.Maximum = EDSConstants.RPIMAX;
            numRPIOUT.Minimum = EDSConstants.RPIMIN;
            numUpDownConPointValIN.Maximum = EDSConstants.InstanceIDMAX;
            numUpDownConPointValIN.Minimum = EDSConstants.InstanceIDMIN;
            numRPIIN.Maximum = EDSConstants.RPIMAX;
            numRPIIN.Minimum = EDSConstants.RPIMIN;

            // The size column's MaxValue is set only when the column really is an integer input
            // column; the as-cast yields null otherwise.
            var opcolumn = dgvDevListOUT.Columns[ColSize] as DataGridViewIntegerInputColumn;
            if (opcolumn != null) {
                opcolumn.MaxValue = 720;
            }

            var ipcolumn = dgvDevListIN.Columns[ColSize] as DataGridViewIntegerInputColumn;
            if (ipcolumn != null)
            {
                ipcolumn.MaxValue = 720;
            }
            // The record's input minimum size depends on the connection type: exclusive owner, by
            // ID or by tag, uses DATASIZEMIN_TOEXCLUSIVEOWNER and all other types use DATASIZEMIN.
            if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name == EtherNetIP_NameType.ExclusiveOwnerTAG ||
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name == EtherNetIP_NameType.ExclusiveOwnerID)
            {
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceSizeMinIN = (int)EDSConstants.DATASIZEMIN_TOEXCLUSIVEOWNER;
            }
            else
            {
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceSizeMinIN = (int)EDSConstants.DATASIZEMIN;
            }

            var conData = etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex];
            if (conData.Name == EtherNetIP_NameType.ExclusiveOwnerTAG ||
                conData.Name == EtherNetIP_NameType.ExclusiveOwnerID)
            {
                // Exclusive-owner input size may be 0 in the UI, while other connection types need
                // at least 1.
                numDataSizeIN.Minimum = 0;
            }
            else
            {
                numDataSizeIN.Minimum = 1;
            }

            numDataSizeIN.Maximum = 1440;
            // Value is assigned after Minimum and Maximum; a NumericUpDown throws
            // ArgumentOutOfRangeException when Value lies outside its range, so DataSizeIN and
            // DataSizeOUT must fall within these limits here.
            numDataSizeIN.Value = conData.DataSizeIN;

            numDataSizeOUT.Minimum = 1;
            numDataSizeOUT.Maximum = 1440;
            numDataSizeOUT.Value = conData.DataSizeOUT;

            // The remaining-size updates run last, after both size controls hold the connection's
            // values.
            SetRemainSizeIN();
            SetRemainSizeOUT();
        }

        /// <summary>
        /// EDSファイルの情報をセットするメソッド
        /// </summary>
        private void ChangeCtrlDataFromEDS()
        {
            //リストがない場合はデフォルトを設定して終了
            if (etherNetIPScanList == null || string.IsNullOrEmpty(etherNetIPScanList[Dat_Index].EDSFileName))
            {
                // Falls back to defaults when there is no scan list or the entry names no EDS
                // file.
                SetCtrlDefaultData();
                return;
            }
            EDSDATA EDSData = EDSDataManager.Instance.GetEDSData(etherNetIPScanList[Dat_Index].EDSFileName, EnumEDSImportType.ProjectRegistered);


            // A missing EDS entry or an empty combo selection also leads to defaults.
            if (EDSData == null || this.combConnection.SelectedItem == null)//nullの場合はデフォルトを設定して終了
            {
                SetCtrlDefaultData();
                return;
            }

            // Items of a combo bound to a DataTable are DataRowView objects, so INDEX is read
            // through that cast. The index only matches ConnectionManagerList if the combo was
            // built from this same EDS file, so CreateConnectionCmbItem must have run first with
            // the current file name.
            int connectMgrIndex = (int)((DataRowView)this.combConnection.SelectedItem)["INDEX"];
            
            EDSDATA_CONNECTIONMANAGER conData = EDSData.ConnectionManagerList[connectMgrIndex];

            // A null entry in the connection manager list also leads to defaults.
            if (conData == null)
            {
                SetCtrlDefaultData();
                return;
            }

            //■　Configuration■
            //Configuration Instance ID
            if (conData.ConfInstanceIDMAX.HasValue)
            {
                // Each limit below follows one pattern: use the EDS value when it has one,
                // otherwise the EDSConstants fallback, with Maximum assigned before Minimum for
                // each control.
                this.numUpDownConfigInstance.Maximum = conData.ConfInstanceIDMAX.Value;
            }
            else
            {
                this.numUpDownConfigInstance.Maximum = EDSConstants.InstanceIDMAX;
            }
            if (conData.ConfInstanceIDMIN.HasValue)
            {
                this.numUpDownConfigInstance.Minimum = conData.ConfInstanceIDMIN.Value;
            }
            else
            {
                this.numUpDownConfigInstance.Minimum = EDSConstants.ConfInstanceIDMIN;
            }

            //■出力エリア■
            //コネクションポイント番号
            if (conData.OTInstanceIDMAX.HasValue)
            {
                this.numUpDownConPointValOUT.Maximum = conData.OTInstanceIDMAX.Value;
            }
            else
            {
                this.numUpDownConPointValOUT.Maximum = EDSConstants.InstanceIDMAX;
            }
            if (conData.OTInstanceIDMIN.HasValue)
            {
                this.numUpDownConPointValOUT.Minimum = conData.OTInstanceIDMIN.Value;
            }
            else
            {
                this.numUpDownConPointValOUT.Minimum = EDSConstants.InstanceIDMIN;
            }

            //リアルタイムフォーマット
            if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name == EtherNetIP_NameType.ExclusiveOwnerTAG ||
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name == EtherNetIP_NameType.ExclusiveOwnerID)
            {
                // Only exclusive-owner output takes its real-time format from the file. Index 1 is
                // used only for the 32-bit header; MODELESS and all other values fall back to index 0.
                if (conData.OTRealTimeFormat == EnumRealTimeFormat.RealTimeFormatModeless)
                {
                    this.combRealTimeFormOUT.SelectedIndex = 0;
                }
                else if (conData.OTRealTimeFormat == EnumRealTimeFormat.RealTimeFormat32bitHeader)
                {
                    this.combRealTimeFormOUT.SelectedIndex = 1;
                }
                else
                {
                    this.combRealTimeFormOUT.SelectedIndex = 0;
                }
            }
            else
            {
                // Connections other than exclusive owner always get index 0.
                this.combRealTimeFormOUT.SelectedIndex = 0;
            }
            
            //RPI上限
            if (conData.OTRPIMAX.HasValue)
            {
                this.numRPIOUT.Maximum = conData.OTRPIMAX.Value;
            }
            else
            {
                this.numRPIOUT.Maximum = EDSConstants.RPIMAX;
            }
            if (conData.OTRPIMIN.HasValue)
            {
                this.numRPIOUT.Minimum = conData.OTRPIMIN.Value;
            }
            else
            {
                this.numRPIOUT.Minimum = EDSConstants.RPIMIN;
            }
            
            //出力サイズ
            if (conData.OTREMAINMAX.HasValue)
            {
                // Output size limits are stored in the connection record rather than on a control;
                // they feed the grid column maximum and the numDataSizeOUT range further down.
                this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceSizeMaxOUT = (int)conData.OTREMAINMAX.Value;
            }
            else
            {
                this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceSizeMaxOUT = (int)EDSConstants.DATASIZEMAX;
            }
            if (conData.OTREMAINMIN.HasValue)
            {
                this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceSizeMinOUT = (int)conData.OTREMAINMIN.Value;
            }
            else
            {
                this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceSizeMinOUT = (int)EDSConstants.DATASIZEMIN;
            }
            if (conData.OTREMAINDEF.HasValue)
            {
                this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceSizeDefOUT = (int)conData.OTREMAINDEF.Value;
            }
            else
            {
                // With no default in the file, the default output size falls back to DATASIZEMAX,
                // not to the minimum.
                this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceSizeDefOUT = (int)EDSConstants.DATASIZEMAX;
            }

            // The output grid's size column is capped at the DeviceSizeMaxOUT just stored, so this
            // step must follow the assignments above.
            var opcolumn = dgvDevListOUT.Columns[ColSize] as DataGridViewIntegerInputColumn;
            if (opcolumn != null) {
                opcolumn.MaxValue = etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceSizeMaxOUT;
            }

            //■入力エリア■
            //コネクションポイント番号
            if (conData.TOInstanceIDMAX.HasValue)
            {
                // Input connection point limits come from the TO fields, mirroring the OT fields
                // used for output.
                this.numUpDownConPointValIN.Maximum = conData.TOInstanceIDMAX.Value;
            }
            else
            {
                this.numUpDownConPointValIN.Maximum = EDSConstants.InstanceIDMAX;
            }
            if (conData.TOInstanceIDMIN.HasValue)
            {
                this.numUpDownConPointValIN.Minimum = conData.TOInstanceIDMIN.Value;
            }
            else
            {
                this.numUpDownConPointValIN.Minimum = EDSConstants.InstanceIDMIN;
            }

            //リアルタイムフォーマット
            this.combRealTimeFormIN.SelectedIndex = 0;
            
            //RPI上限
            if (conData.TORPIMAX.HasValue)
            {
                this.numRPIIN.Maximum = conData.TORPIMAX.Value;
            }
            else
            {
                this.numRPIIN.Maximum = EDSConstants.RPIMAX;
            }
            if (conData.TORPIMIN.HasValue)
            {
                this.numRPIIN.Minimum = conData.TORPIMIN.Value;
            }
            else
            {
                this.numRPIIN.Minimum = EDSConstants.RPIMIN;
            }
            //入力サイズ
            if (conData.TOREMAINMAX.HasValue)
            {
                // Input size limits mirror the output ones and are likewise stored in the record.
                this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceSizeMaxIN = (int)conData.TOREMAINMAX.Value;
            }
            else
            {
                this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceSizeMaxIN = (int)EDSConstants.DATASIZEMAX;
            }
            if (conData.TOREMAINMIN.HasValue)
            {
                // The EDS minimum wins when present; otherwise the fallback depends on the
                // connection type, the same choice SetCtrlDefaultData makes.
                this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceSizeMinIN = (int)conData.TOREMAINMIN.Value;
            }
            else if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name == EtherNetIP_NameType.ExclusiveOwnerTAG ||
                    etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name == EtherNetIP_NameType.ExclusiveOwnerID)
            {
                this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceSizeMinIN = (int)EDSConstants.DATASIZEMIN_TOEXCLUSIVEOWNER;
            }
            else
            {
                this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceSizeMinIN = (int)EDSConstants.DATASIZEMIN;
            }
            if (conData.TOREMAINDEF.HasValue)
            {
                this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceSizeDefIN = (int)conData.TOREMAINDEF.Value;
            }
            else
            {
                // A missing default input size falls back to DATASIZEMAX, as on the output side.
                this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceSizeDefIN = (int)EDSConstants.DATASIZEMAX;
            }

            // The input grid's size column is capped at DeviceSizeMaxIN, so this must follow the
            // assignments above.
            var ipcolumn = dgvDevListIN.Columns[ColSize] as DataGridViewIntegerInputColumn;
            if (ipcolumn != null) {
                ipcolumn.MaxValue = etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceSizeMaxIN;
            }

            // The record is read again here so the limits below use the sizes just stored.
            var con2 = etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex];

            //UI側で設定できる範囲
            //input側
            numDataSizeIN.Minimum = con2.DeviceSizeMinIN * 2 - ((conData != null && conData.TOREMAINMIN_OddDataSize) ? 1 : 0);
            // UI limits are twice the stored size, less one when the matching odd-size flag is
            // set; for example DeviceSizeMinIN 3 with TOREMAINMIN_OddDataSize gives a minimum of
            // 5, and DeviceSizeMaxIN 10 without the flag gives 20. Minimum is assigned before
            // Maximum, and an existing Value outside the new range is moved to a bound.
            numDataSizeIN.Maximum = con2.DeviceSizeMaxIN * 2 - ((conData != null && conData.TOREMAINMAX_OddDataSize) ? 1 : 0);

            //output側
            numDataSizeOUT.Minimum = con2.DeviceSizeMinOUT * 2 - ((conData != null && conData.OTREMAINMIN_OddDataSize) ? 1 : 0);
            // Same doubling rule for output with the OT flags; for example DeviceSizeMaxOUT 4 with
            // OTREMAINMAX_OddDataSize gives a maximum of 7.
            numDataSizeOUT.Maximum = con2.DeviceSizeMaxOUT * 2 - ((conData != null && conData.OTREMAINMAX_OddDataSize) ? 1 : 0);
        }
        #endregion
    }
}
