/*
 * Provides a modal WinForms dialog that edits an MQTT payload as a tree of objects, arrays and
 * values in a tree grid, and converts that tree to and from the flat item list held in
 * PayloadData. On Load the stored items are sorted by identifier and rebuilt into rows. On OK the
 * rows are validated and written back with first-child, next-sibling and parent links. The add,
 * edit, delete, move and import handlers each end with UpdateData and then EnableButton.
 * UpdateData renumbers rows in pre-order, recomputes depth and an estimated JSON byte size, and
 * refreshes timestamp previews; EnableButton gates the buttons on those figures. Hidden grid
 * columns keep the raw format, fixed flag, data type, data, address count and string size beside
 * the visible display text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using GartaVan.Constants;
using GartaVan.Controls.DataGridViewControlLib;
using GartaVan.Functions;
using GartaVan.MQTT.DataClasses;

namespace GartaVan.MQTT.Dialog
{
  /// <summary>
  /// Modal editor dialog; PayloadData must be filled before it is shown, and it holds the edited
  /// result once OK closes the dialog.
  /// </summary>
  public class Payload : Form
  {
    /// <summary>
    /// Cell indexes into each row; they follow the order in which the designer adds the eleven
    /// columns, so reordering columns there means changing these numbers.
    /// </summary>
    public class Column
    {
      /// <summary>
      /// ID text written by SetID in pre-order and parsed back as a ushort when saving.
      /// </summary>
      public const int ID = 0;
      public const int Name = 1;
      /// <summary>
      /// Each visible display column pairs with a hidden raw column: FormatDisplay with Format,
      /// DataTypeDisplay with DataType, DataDisplay with Data.
      /// </summary>
      public const int FormatDisplay = 2;
      /// <summary>
      /// Hidden FormatType of the row; FormatDisplay shows its localized text with a child count
      /// for containers.
      /// </summary>
      public const int Format = 3;
      /// <summary>
      /// Hidden bool: true for a fixed literal value, false for a value read from device addresses.
      /// </summary>
      public const int Fixed = 4;
      public const int DataTypeDisplay = 5;
      /// <summary>
      /// Hidden localized type name used for all type comparisons; DataTypeDisplay may show a sized
      /// variant for device strings.
      /// </summary>
      public const int DataType = 6;
      public const int DataDisplay = 7;
      /// <summary>
      /// Hidden raw data: a device address, a literal, or timestamp settings in "zone,format" form;
      /// DataDisplay shows the range or preview instead.
      /// </summary>
      public const int Data = 8;
      /// <summary>
      /// Hidden number of consecutive device addresses the value spans; 0 for fixed values and
      /// containers.
      /// </summary>
      public const int DeviceAddressCount = 9;
      /// <summary>
      /// Hidden string byte size; read back for device strings and by the size estimate.
      /// </summary>
      public const int Size = 10;
    }

    /// <summary>
    /// Kind of a row, stored in the hidden Format column; several methods unbox the cell with a
    /// direct cast, so it must hold this enum.
    /// </summary>
    public enum FormatType
    {
      None = 0,
      Object = 1,
      Array = 2,
      Value = 3
    }

    /// <summary>
    /// Dialog mode; Publish raises the ID and size limits, and the mode is passed to the Value and
    /// JSON import dialogs.
    /// </summary>
    public enum OperatingMode
    {
      Publish = 0,
      Subscribe = 1,
      Metric = 2
    }

    /// <summary>
    /// Deepest level allowed; top-level rows are at level 1, so a row at level 10 cannot receive
    /// children.
    /// </summary>
    private const int MaxDepth = 10;

    public const int MaxBytesName = 255;

    public const int MaxBytesStringData = 1023;

    private readonly OperatingMode mode;

    /// <summary>
    /// Default estimated-payload limit in bytes; the constructor raises it to 32768 in Publish
    /// mode.
    /// </summary>
    private readonly int MaxPayloadSize = 8192;

    /// <summary>
    /// Default limit on the number of rows, one ID per row; raised to 800 in Publish mode.
    /// </summary>
    private readonly int MaxIDs = 200;

    /// <summary>
    /// Row count from the last UpdateData; EnableButton compares it with MaxIDs, and the batch
    /// dialog is given MaxIDs minus this value.
    /// </summary>
    private int idCount;

    /// <summary>
    /// Estimated JSON size in bytes from the last CalcPayloadSize.
    /// </summary>
    private int payloadSize;

    /// <summary>
    /// Deepest row level seen by the last SetID pass.
    /// </summary>
    private int depth;

    /// <summary>
    /// Input and output: read into the grid on Load, then cleared and refilled from the grid when
    /// OK is accepted.
    /// </summary>
    public MQTTPayloadData PayloadData = new MQTTPayloadData();

    /// <summary>
    /// Shared by every instance and by the static FormatTimestamp; UpdateData resets it to the
    /// local clock so that all timestamp previews in one refresh show the same instant.
    /// </summary>
    private static DateTime dtTimestamp = new DateTime(DateTime.Now.Ticks);

    /// <summary>
    /// Common time zone in quarter hours, divided by 4 to get hours; when it is null, a timestamp
    /// set to use it shows the invalid label.
    /// </summary>
    public int? CommonTimeZone;

    /// <summary>
    /// In the designer the constructor returns right after InitializeComponent, so mode and the
    /// localized header texts stay unset there.
    /// </summary>
    public Payload(OperatingMode mode)
    {
      InitializeComponent();

      if (DesignMode)
      {
        return;
      }

      MQTTManager.Instance.ActionUpdateFormString(this);

      this.mode = mode;

      // Only Publish gets the larger limits; Subscribe and Metric keep 200 IDs and 8192 bytes.
      if (OperatingMode.Publish == this.mode)
      {
        MaxIDs = 800;
        MaxPayloadSize = 32768;
      }

      // アレイ作成
      btnItemNewArray.Text = MQTTManager.Instance.FuncGetMLString("MQTT_NEW_ARRAY_0");

      // バッチ処理
      btnItemBatch.Text = MQTTManager.Instance.FuncGetMLString("MQTT_BATCH_0");

      // ID
      dgvPayload.Columns[Column.ID].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_ID_0");

      // 名前
      dgvPayload.Columns[Column.Name].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_NAME_1");

      // フォーマット
      dgvPayload.Columns[Column.FormatDisplay].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_FORMAT_0");

      // データ型
      dgvPayload.Columns[Column.DataTypeDisplay].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_1");

      // データ
      dgvPayload.Columns[Column.DataDisplay].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_DATA_1");
    }

    #region Event処理

    /// <summary>
    /// ペイロード ダブルクリック処理
    /// </summary>
    /// <param name="sender">
    /// イベント発生元のオブジェクト
    /// </param>
    /// <param name="e">
    /// イベントハンドラ
    /// </param>
    private void dgvPayload_CellDoubleClick( object sender, DataGridViewCellEventArgs e )
    {
      // RowIndex is -1 for the column header row, which is not a node.
      if ( e.RowIndex == -1 )
      {
        return;
      }

      // Double-clicking a row does the same as the Edit button on that row.
      Edit( (TreeGridNode)( (DataGridView)sender ).Rows[ e.RowIndex ] );
    }

    /// <summary>
    /// ペイロード 行変更完了処理
    /// </summary>
    /// <param name="sender">
    /// イベント発生元のオブジェクト
    /// </param>
    /// <param name="e">
    /// イベントハンドラ
    /// </param>
    private void dgvPayload_SelectionChanged( object sender, EventArgs e )
    {
      // The buttons depend on the selected row, so they are recomputed on every selection change.
      EnableButton();
    }

    /// <summary>
    /// オブジェクト作成ボタン クリック処理
    /// </summary>
    /// <param name="sender">
    /// イベント発生元のオブジェクト
    /// </param>
    /// <param name="e">
    /// イベントハンドラ
    /// </param>
    private void btnNewObject_Click( object sender, EventArgs e )
    {
      // プレース追加ボタン
      if ( dgvPayload.Nodes.Count == 0 )
      {
        // Empty grid: the new object becomes the single top-level row, with the localized root
        // name and a child count of 0.
        dgvPayload.Nodes.Add(
          1,
          MQTTManager.Instance.FuncGetMLString( "MQTT_NAME_ROOT_0" ),
          string.Format( MQTTManager.Instance.FuncGetMLString( "MQTT_FORMAT_OBJECT_0" ), 0 ),
          FormatType.Object,
          true,
          string.Empty,
          string.Empty,
          string.Empty,
          string.Empty,
          0,
          0 );
      }
      // プレース追加ボタン以外
      else
      {
        // MultiSelect is off, so SelectedRows[0] is the one selected row; EnableButton turns this
        // button on for a non-empty grid only when a row is selected.
        TreeGridNode node = (TreeGridNode)dgvPayload.SelectedRows[ 0 ];
        // Convert.ToInt32 accepts the cell whether it holds the enum or a plain integer.
        switch ( (FormatType)Convert.ToInt32( node.Cells[ Column.Format ].Value ) )
        {
          // Under an object the child gets a unique key: "Object", then "Object2", "Object3" and
          // so on.
          case FormatType.Object:
            node.Nodes.Add(
              0,
              IncrementName( node, "Object" ),
              string.Format( MQTTManager.Instance.FuncGetMLString( "MQTT_FORMAT_OBJECT_0" ), 0 ),
              FormatType.Object,
              true,
              string.Empty,
              string.Empty,
              string.Empty,
              string.Empty,
              0,
              0 );
            break;
          // Under an array the name is the next index: with two elements already present, the new
          // one is "[2]".
          case FormatType.Array:
            node.Nodes.Add(
              0,
              "[" + node.Nodes.Count.ToString() + "]",
              string.Format( MQTTManager.Instance.FuncGetMLString( "MQTT_FORMAT_OBJECT_0" ), 0 ),
              FormatType.Object,
              true,
              string.Empty,
              string.Empty,
              string.Empty,
              string.Empty,
              0,
              0 );
            break;
        }
        // A selected Value matches no case and gets no child; for containers this refreshes the
        // parent's count text after the add.
        UpdateFormatCount( node );
        // Expand the parent so the new child is visible.
        node.Expand();
      }

      // UpdateData must run before EnableButton, because it renumbers IDs and recomputes the size
      // and depth that EnableButton reads.
      UpdateData();
      EnableButton();
    }

    /// <summary>
    /// アレイ作成ボタン クリック処理
    /// </summary>
    /// <param name="sender">
    /// イベント発生元のオブジェクト
    /// </param>
    /// <param name="e">
    /// イベントハンドラ
    /// </param>
    private void btnNewArray_Click( object sender, EventArgs e )
    {
      // アレイ追加ボタンから処理を権限
      btnItemNewArray_Click( null, new EventArgs() );
    }

    /// <summary>
    /// アレイ作成 アレイ作成ボタン クリック処理
    /// </summary>
    /// <param name="sender">
    /// イベント発生元のオブジェクト
    /// </param>
    /// <param name="e">
    /// イベントハンドラ
    /// </param>
    private void btnItemNewArray_Click( object sender, EventArgs e )
    {
      // プレース追加ボタン
      if ( dgvPayload.Nodes.Count == 0 )
      {
        // Same as the object case, except that the new top-level row is an Array with a count of
        // 0.
        dgvPayload.Nodes.Add(
          1,
          MQTTManager.Instance.FuncGetMLString( "MQTT_NAME_ROOT_0" ),
          string.Format( MQTTManager.Instance.FuncGetMLString( "MQTT_FORMAT_ARRAY_0" ), 0 ),
          FormatType.Array,
          true,
          string.Empty,
          string.Empty,
          string.Empty,
          string.Empty,
          0,
          0 );
      }
      // プレース追加ボタン以外
      else
      {
        TreeGridNode node = (TreeGridNode)dgvPayload.SelectedRows[ 0 ];
        switch ( (FormatType)Convert.ToInt32( node.Cells[ Column.Format ].Value ) )
        {
          // Under an object the child gets a unique name: "Array", then "Array2", "Array3" and so
          // on.
          case FormatType.Object:
            node.Nodes.Add(
              0,
              IncrementName( node, "Array" ),
              string.Format( MQTTManager.Instance.FuncGetMLString( "MQTT_FORMAT_ARRAY_0" ), 0 ),
              FormatType.Array,
              true,
              string.Empty,
              string.Empty,
              string.Empty,
              string.Empty,
              0,
              0 );
            break;
          // Under an array the child is named by its index, like every other element.
          case FormatType.Array:
            node.Nodes.Add(
              0,
              "[" + node.Nodes.Count.ToString() + "]",
              string.Format( MQTTManager.Instance.FuncGetMLString( "MQTT_FORMAT_ARRAY_0" ), 0 ),
              FormatType.Array,
              true,
              string.Empty,
              string.Empty,
              string.Empty,
              string.Empty,
              0,
              0 );
            break;
        }
        UpdateFormatCount( node );
        node.Expand();
      }

      UpdateData();
      EnableButton();
    }

    /// <summary>
    /// アレイ作成 バッチ処理ボタン クリック処理
    /// </summary>
    /// <param name="sender">
    /// イベント発生元のオブジェクト
    /// </param>
    /// <param name="e">
    /// イベントハンドラ
    /// </param>
    private void btnItemBatch_Click( object sender, EventArgs e )
    {
      // The batch dialog is told how many IDs remain: with 200 allowed and 150 used, it gets 50.
      using ( Batch sf = new Batch( MaxIDs - idCount ) )
      {
        // ルートに追加
        if ( GetPayloadItemCount( dgvPayload.Nodes ) == 0 )
        {
          // Empty tree: the batch array becomes the top-level row, and its root name cannot be
          // changed.
          sf.ItemName = MQTTManager.Instance.FuncGetMLString( "MQTT_NAME_ROOT_0" );
          sf.NameReadOnly = true;

          if ( DialogResult.OK == sf.ShowDialog() )
          {
            // The array row is created only after OK; one Value child is then added for each
            // entered data string.
            TreeGridNode node = dgvPayload.Nodes.Add( 0, sf.ItemName,
              string.Format( MQTTManager.Instance.FuncGetMLString( "MQTT_FORMAT_ARRAY_0" ), 0 ),
              FormatType.Array, true, string.Empty, string.Empty, string.Empty,
              string.Empty, 0, 0 );

            for ( int i = 0; i < sf.Data.Count; i++ )
            {
              string data = sf.Data[ i ];
              string dataType = sf.DataType;

              // Range text is worked out per element from the shared type, address count and
              // string size; the raw data and type still go to the hidden columns.
              FormatDeviceAddressRange( ref dataType, ref data, sf.DeviceAddressCount, sf.ItemSize );

              // Elements are named "[0]", "[1]" and so on from the running count, and each is
              // added as a device value with the fixed flag false.
              node.Nodes.Add(
                0,
                "[" + node.Nodes.Count + "]",
                MQTTManager.Instance.FuncGetMLString( "MQTT_FORMAT_VALUE_0" ),
                FormatType.Value,
                false,
                dataType,
                sf.DataType,
                data,
                sf.Data[ i ],
                sf.DeviceAddressCount,
                sf.ItemSize );
            }

            // The array's count text is updated once all of its elements are in.
            UpdateFormatCount( node );
          }
        }
        // 通常選択状態
        else
        {
          // Otherwise the batch array goes under the selected row.
          TreeGridNode selectedNode = (TreeGridNode)dgvPayload.SelectedRows[ 0 ];
          // Sibling names that the dialog must refuse.
          sf.NGNames = GetNGNames( selectedNode );

          // Inside an array the name is the next index and is locked; inside an object the dialog
          // starts from a unique "Array" name.
          if ( (FormatType)Convert.ToInt32( selectedNode.Cells[ Column.Format ].Value ) == FormatType.Array )
          {
            sf.ItemName = "[" + selectedNode.Nodes.Count + "]";
            sf.NameReadOnly = true;
          }
          else
          {
            sf.ItemName = IncrementName( selectedNode, "Array" );
          }

          if ( DialogResult.OK == sf.ShowDialog() )
          {
            TreeGridNode node = selectedNode.Nodes.Add( 0, sf.ItemName,
              string.Format( MQTTManager.Instance.FuncGetMLString( "MQTT_FORMAT_ARRAY_0" ), 0 ),
              FormatType.Array, true, string.Empty, string.Empty, string.Empty,
              string.Empty, 0, 0 );

            for ( int i = 0; i < sf.Data.Count; i++ )
            {
              string data = sf.Data[ i ];
              string dataType = sf.DataType;

              FormatDeviceAddressRange( ref dataType, ref data, sf.DeviceAddressCount, sf.ItemSize );

              node.Nodes.Add(
                0,
                "[" + node.Nodes.Count + "]",
                MQTTManager.Instance.FuncGetMLString( "MQTT_FORMAT_VALUE_0" ),
                FormatType.Value,
                false,
                dataType,
                sf.DataType,
                data,
                sf.Data[ i ],
                sf.DeviceAddressCount,
                sf.ItemSize );
            }

            // Both the new array and its parent get fresh count texts.
            UpdateFormatCount( node );
            UpdateFormatCount( selectedNode );

            selectedNode.Expand();
          }
        }
      }

      UpdateData();
      EnableButton();
    }

    /// <summary>
    /// バリュー作成ボタン クリック処理
    /// </summary>
    /// <param name="sender">
    /// イベント発生元のオブジェクト
    /// </param>
    /// <param name="e">
    /// イベントハンドラ
    /// </param>
    private void btnNewValue_Click( object sender, EventArgs e )
    {
      // The value dialog receives the mode; its results feed both the display columns and the
      // hidden columns.
      using ( Value sf = new Value( mode ) )
      {
        sf.Title = MQTTManager.Instance.FuncGetMLString( "MQTT_NEW_VALUE_0" );

        // プレース追加ボタン
        if ( dgvPayload.Nodes.Count == 0 )
        {
          // Empty tree: the value becomes the top-level row under the fixed root name.
          sf.ItemName = MQTTManager.Instance.FuncGetMLString( "MQTT_NAME_ROOT_0" );
          sf.NameReadOnly = true;

          if ( DialogResult.OK == sf.ShowDialog() )
          {
            string data = sf.Data;
            string dataType = sf.DataType;

            // Converts data and type to display text: a timestamp becomes a preview, and device
            // data becomes a range.
            GetDisplayString( sf.Fixed, ref dataType, ref data, sf.DeviceAddressCount, sf.ItemSize );

            dgvPayload.Nodes.Add(
              0,
              sf.ItemName,
              MQTTManager.Instance.FuncGetMLString( "MQTT_FORMAT_VALUE_0" ),
              FormatType.Value,
              sf.Fixed,
              dataType,
              sf.DataType,
              data,
              sf.Data,
              sf.DeviceAddressCount,
              sf.ItemSize );
          }
        }
        // プレース追加ボタン以外
        else
        {
          TreeGridNode node = (TreeGridNode)dgvPayload.SelectedRows[ 0 ];
          sf.NGNames = GetNGNames( node );

          if ( (FormatType)Convert.ToInt32( node.Cells[ Column.Format ].Value ) == FormatType.Array )
          {
            sf.ItemName = "[" + node.Nodes.Count + "]";
            sf.NameReadOnly = true;
          }
          else
          {
            // Inside an object the dialog starts from a unique "Value" name.
            sf.ItemName = IncrementName( node, "Value" );
          }

          if ( DialogResult.OK == sf.ShowDialog() )
          {
            string data = sf.Data;
            string dataType = sf.DataType;

            GetDisplayString( sf.Fixed, ref dataType, ref data, sf.DeviceAddressCount, sf.ItemSize );

            // IncrementName is applied again to the accepted name, so a name already used by a
            // sibling gets a numeric suffix, e.g. "temp" becomes "temp2".
            node.Nodes.Add(
              0,
              IncrementName( node, sf.ItemName ),
              MQTTManager.Instance.FuncGetMLString( "MQTT_FORMAT_VALUE_0" ),
              FormatType.Value,
              sf.Fixed,
              dataType,
              sf.DataType,
              data,
              sf.Data,
              sf.DeviceAddressCount,
              sf.ItemSize );

            UpdateFormatCount( node );

            node.Expand();
          }
        }
      }

      UpdateData();
      EnableButton();
    }

    /// <summary>
    /// 削除ボタン クリック処理
    /// </summary>
    /// <param name="sender">
    /// イベント発生元のオブジェクト
    /// </param>
    /// <param name="e">
    /// イベントハンドラ
    /// </param>
    private void btnDelete_Click( object sender, EventArgs e )
    {
      // The selected row is removed together with its children.
      TreeGridNode node = (TreeGridNode)dgvPayload.SelectedRows[ 0 ];
      TreeGridNode parent = node.Parent;
      // A top-level row's parent is the grid's hidden root, so even the root row is removed
      // through Parent.
      parent.Nodes.Remove( node );

      // Only a parent below the hidden root has a count text and possibly index names to refresh.
      if ( !IsRoot( node ) )
      {
        UpdateFormatCount( parent );

        // Array elements are renamed by position so the indexes stay contiguous: deleting "[1]"
        // from [0],[1],[2] leaves [0],[1].
        if ( (FormatType)Convert.ToInt32( parent.Cells[ Column.Format ].Value ) == FormatType.Array )
        {
          for ( int i = 0; i < parent.Nodes.Count; i++ )
          {
            parent.Nodes[ i ].Cells[ Column.Name ].Value = "[" + i + "]";
          }
        }
      }

      UpdateData();
      EnableButton();
    }

    /// <summary>
    /// 編集ボタン クリック処理
    /// </summary>
    /// <param name="sender">
    /// イベント発生元のオブジェクト
    /// </param>
    /// <param name="e">
    /// イベントハンドラ
    /// </param>
    private void btnEdit_Click( object sender, EventArgs e )
    {
      // Takes the same path as a double-click on the selected row.
      Edit( (TreeGridNode)dgvPayload.SelectedRows[ 0 ] );
    }

    /// <summary>
    /// JSONテキスト読込ボタン クリック処理
    /// </summary>
    /// <param name="sender">
    /// イベント発生元のオブジェクト
    /// </param>
    /// <param name="e">
    /// イベントハンドラ
    /// </param>
    private void btnImportJSON_Click( object sender, EventArgs e )
    {
      // A detached node is handed to the import dialog, which fills it with the parsed tree.
      TreeGridNode node = new TreeGridNode( dgvPayload );

      using ( ImportJSONText sf = new ImportJSONText( this, node ) )
      {
        sf.Mode = mode;

        if ( DialogResult.OK == sf.ShowDialog() )
        {
          // On OK the whole grid is replaced by the node's first child, which becomes the new
          // top-level row.
          dgvPayload.Nodes.Clear();
          dgvPayload.Nodes.Add( node.Nodes[ 0 ] );
          // Only the top-level row's count text is refreshed here.
          UpdateFormatCount( node.Nodes[ 0 ] );
        }
      }

      // This runs even when the import is cancelled; it only recomputes figures from the current
      // grid.
      UpdateData();
      EnableButton();
    }

    /// <summary>
    /// JSON Textファイル出力ボタン クリック処理
    /// </summary>
    /// <param name="sender">
    /// イベント発生元のオブジェクト
    /// </param>
    /// <param name="e">
    /// イベントハンドラ
    /// </param>
    private void btnExportJSON_Click( object sender, EventArgs e )
    {
      TreeGridNode node = new TreeGridNode( dgvPayload );

      using ( ExportJSONText sf = new ExportJSONText( node, MQTTBasicSettings.BrokerTypes.GenericMQTTBroker ) )
      {
        sf.ShowDialog();
      }
    }

    /// <summary>
    /// 上へボタン クリック処理
    /// </summary>
    /// <param name="sender">
    /// イベント発生元のオブジェクト
    /// </param>
    /// <param name="e">
    /// イベントハンドラ
    /// </param>
    private void btnUp_Click( object sender, EventArgs e )
    {
      TreeGridNode node = (TreeGridNode)dgvPayload.SelectedRows[ 0 ];
      TreeGridNode parent = node.Parent;
      // The index is read before the removal, and the node is reinserted one place earlier.
      int index = node.Index;

      parent.Nodes.Remove( node );
      // Reached only when the index is above 0, because EnableButton disables Up for a first
      // child.
      parent.Nodes.Insert( index - 1, node );

      // Collapsing and then expanding the parent redraws its child rows in their new order.
      parent.Collapse();
      parent.Expand();

      // Reselect the moved row.
      node.Selected = true;

      UpdateData();
      EnableButton();
    }

    /// <summary>
    /// 下へボタン クリック処理
    /// </summary>
    /// <param name="sender">
    /// イベント発生元のオブジェクト
    /// </param>
    /// <param name="e">
    /// イベントハンドラ
    /// </param>
    private void btnDown_Click( object sender, EventArgs e )
    {
      TreeGridNode node = (TreeGridNode)dgvPayload.SelectedRows[ 0 ];
      TreeGridNode parent = node.Parent;
      int index = node.Index;

      parent.Nodes.Remove( node );
      // Valid because EnableButton disables Down for a last child.
      parent.Nodes.Insert( index + 1, node );

      parent.Collapse();
      parent.Expand();

      // The row is selected while the grid has focus, then focus returns to the Down button.
      dgvPayload.Focus();
      node.Selected = true;
      btnDown.Focus();

      UpdateData();
      EnableButton();
    }

    /// <summary>
    /// 画面ロード処理
    /// </summary>
    /// <param name="sender">
    /// イベント発生元のオブジェクト
    /// </param>
    /// <param name="e">
    /// イベントハンドラ
    /// </param>
    private void Payload_Load( object sender, EventArgs e )
    {
      UctrlSettingBase.SetToolTip( dgvPayload );

      // The tree is rebuilt from PayloadData before any IDs, size or buttons are computed.
      SetDataToUI();

      UpdateData();

      EnableButton();
    }

    /// <summary>
    /// OKボタン クリック処理
    /// </summary>
    /// <param name="sender">
    /// イベント発生元のオブジェクト
    /// </param>
    /// <param name="e">
    /// イベントハンドラ
    /// </param>
    private void btnOK_Click( object sender, EventArgs e )
    {
      // On an invalid device address, the failing row is already selected with its ancestors
      // expanded, and the dialog stays open.
      if ( !ValidateUISettings() )
      {
        return;
      }

      // PayloadData is overwritten only after validation passes.
      GetDataFormUI();

      DialogResult = DialogResult.OK;
      Close();
    }

    private void dgvPayload_KeyDown( object sender, KeyEventArgs e )
    {
      // F2 is marked handled so the grid takes no action on it; all editing goes through the
      // dialogs.
      if ( e.KeyData == Keys.F2 )
      {
        e.Handled = true;
      }
    }

    private void cmbFormat_SelectedIndexChanged( object sender, EventArgs e )
    {
      // Recomputes only the size estimate; IDs and depth are not touched.
      CalcPayloadSize();
    }

    private void cmbTimeZone_SelectedIndexChanged( object sender, EventArgs e )
    {
      CalcPayloadSize();
    }

    #endregion

    #region ディスプレイ文字列取得処理

    /// <summary>
    /// 表示用文字列取得処理
    /// </summary>
    /// <param name="isFixed">
    /// 固定値かどうか
    /// </param>
    /// <param name="dataType">
    /// データ型の参照渡し文字列
    /// </param>
    /// <param name="data">
    /// データの参照渡し文字列
    /// </param>
    /// <param name="count">
    /// デバイス アドレスの連続総数
    /// </param>
    /// <param name="size">
    /// String型のサイズ
    /// </param>
    public void GetDisplayString( bool isFixed, ref string dataType, ref string data, uint count, int size )
    {
      // タイムスタンプ
      if ( dataType == MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_TIMESTAMP_0" ) )
      {
        // Timestamps ignore the fixed flag, count and size; their data becomes a preview of the
        // shared instant in the chosen format.
        data = FormatTimestamp( data, CommonTimeZone );
        return;
      }

      // 固定値以外
      if ( !isFixed )
      {
        // Device values get a range text; fixed literals keep their text unchanged.
        FormatDeviceAddressRange( ref dataType, ref data, count, size );
      }
    }

    /// <summary>
    /// Takes the grid form "zone label,format label" and returns a sample of dtTimestamp written in
    /// that format.
    /// </summary>
    internal static string FormatTimestamp( string data, int? CommonTimeZone )
    {
      // Both parts are required, because param[1] is read without a length check.
      string[] param = data.Split( ',' );

      int timeZone;
      // The common-zone label takes its offset from CommonTimeZone, e.g. 36 quarter hours gives 9
      // hours; any other label is parsed as hours.
      if ( param[ 0 ] == MQTTManager.Instance.FuncGetMLString( "TIME_ZONE_IN_CALENDAR_AND_CLOCK_0" ) )
      {
        if ( !CommonTimeZone.HasValue )
        {
          return MQTTManager.Instance.FuncGetMLString( "INVALID_0" );
        }

        // Integer division drops any quarter-hour remainder: 22 gives 5.
        timeZone = CommonTimeZone.Value / 4;
      }
      else
      {
        // The zone template, formatted with an empty argument, is stripped from the label, leaving
        // the signed hours, e.g. "+9" parses to 9.
        timeZone = int.Parse( param[ 0 ].Replace( string.Format( MQTTManager.Instance.FuncGetMLString( "MQTT_UTC_0" ), string.Empty ), string.Empty ) );
      }

      // UNIXTIME（秒）
      if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_UNIXTIME_0" ) )
      {
        // The clock reading is shifted back by the zone hours before conversion; with zone +9,
        // 18:00 becomes 09:00.
        return CommonGlobalFunctions.ToUnixTime( dtTimestamp.AddHours( timeZone * -1 ) ).ToString();
      }

      // UNIXTIME（ミリ秒）
      if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_UNIXTIME_MSEC_0" ) )
      {
        // Same shift as the seconds form, converted in milliseconds.
        return ( CommonGlobalFunctions.ToUnixTimeMsec( dtTimestamp.AddHours( timeZone * -1 ) ) / 1000 * 1000 ).ToString();
      }

      // ISO8601 基本形式（秒）
      if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_0" ) )
      {
        // "+00;-00;" writes 9 as "+09" and -5 as "-05", and the appended "00" gives minutes, so
        // the offset reads "+0900".
        return dtTimestamp.ToString( "yyyyMMdd'T'HHmmss" )
         + timeZone.ToString( "+00;-00;" ) + "00";
      }

      // ISO8601 拡張形式（秒）
      if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_0" ) )
      {
        // The extended form puts a colon before the offset minutes, as in "+09:00".
        return dtTimestamp.ToString( "yyyy-MM-dd'T'HH:mm:ss" )
         + timeZone.ToString( "+00;-00;" ) + ":00";
      }

      // ISO8601 基本形式（ミリ秒）
      if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_MSEC_0" ) )
      {
        // Milliseconds are printed as the literal "000", not taken from the clock.
        return dtTimestamp.ToString( "yyyyMMdd'T'HHmmss000" )
         + timeZone.ToString( "+00;-00;" ) + "00";
      }

      // ISO8601 拡張形式（ミリ秒）
      if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_MSEC_0" ) )
      {
        return dtTimestamp.ToString( "yyyy-MM-dd'T'HH:mm:ss.000" )
         + timeZone.ToString( "+00;-00;" ) + ":00";
      }

      // ISO8601 基本形式（秒・UTC）
      if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_UTC_SEC_0" ) )
      {
        // The UTC forms shift to UTC and end with Z instead of an offset.
        return dtTimestamp.AddHours( timeZone * -1 ).ToString( "yyyyMMdd'T'HHmmss'Z'" );
      }

      // ISO8601 拡張形式（秒・UTC）
      if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_UTC_SEC_0" ) )
      {
        return dtTimestamp.AddHours( timeZone * -1 ).ToString( "yyyy-MM-dd'T'HH:mm:ss'Z'" );
      }

      // ISO8601 基本形式（ミリ秒・UTC）
      if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_UTC_MSEC_0" ) )
      {
        return dtTimestamp.AddHours( timeZone * -1 ).ToString( "yyyyMMdd'T'HHmmss000'Z'" );
      }

      // ISO8601 拡張形式（ミリ秒・UTC）
      return dtTimestamp.AddHours( timeZone * -1 ).ToString( "yyyy-MM-dd'T'HH:mm:ss.000'Z'" );
    }

    /// <summary>
    /// Only when the manager accepts data as a device address does data become a range text, and a
    /// String type then gains its byte size; any other data keeps its text and type.
    /// </summary>
    internal static void FormatDeviceAddressRange( ref string dataType, ref string data, uint count, int size )
    {
      //
      // rendatecC独自ツールから情報取得
      //
      WLRDeviceType deviceType = WLRDeviceType.NotInternal;

      // BOOLの場合はDI/DOを扱う可能性があるのでWLRDeviceType.Internalとする。
      // それ以外はWLRDeviceType.NotInternalとする。
      if ( dataType == MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_BOOLEAN_0" ) )
      {
        deviceType = WLRDeviceType.Internal;
      }

      // アドレス文字列がVariableならば、表示文字列は@TagName表記となる。
      // String型の場合はサイズ情報追加する
      if ( MQTTManager.Instance.FuncIsValidAllocationNumber( data, deviceType ) )
      {
        if ( dataType == MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_STRING_0" ) )
        {
          dataType = string.Format( MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_STRING_1" ), size );
        }

        data = FormatDeviceAddressRange( data, count );
      }
    }

    #endregion

    #region 画面表示処理

    /// <summary>
    /// Only containers have a count; a Value row is left unchanged.
    /// </summary>
    private void UpdateFormatCount( TreeGridNode node )
    {
      switch ( (FormatType)Convert.ToInt32( node.Cells[ Column.Format ].Value ) )
      {
        case FormatType.Object:
          node.Cells[ Column.FormatDisplay ].Value = string.Format( MQTTManager.Instance.FuncGetMLString( "MQTT_FORMAT_OBJECT_0" ), node.Nodes.Count );
          break;
        case FormatType.Array:
          node.Cells[ Column.FormatDisplay ].Value = string.Format( MQTTManager.Instance.FuncGetMLString( "MQTT_FORMAT_ARRAY_0" ), node.Nodes.Count );
          break;
      }
    }

    /// <summary>
    /// Top-level rows sit at level 1 under the grid's hidden root, so level 1 marks the payload
    /// root.
    /// </summary>
    private bool IsRoot( TreeGridNode node )
    {
      return ( 1 == node.Level );
    }

    /// <summary>
    /// Reads idCount, payloadSize and depth, so the callers run UpdateData first.
    /// </summary>
    private void EnableButton()
    {
      // ペイロード サイズ、ID数、深さのチェック
      if ( idCount > MaxIDs || payloadSize > MaxPayloadSize || depth > MaxDepth ||
        GetPayloadItemCount( dgvPayload.Nodes ) == 0 )
      {
        // OK is off when any limit is exceeded or the tree is empty; reaching a limit exactly is
        // still accepted.
        btnOK.Enabled = false;
      }
      else
      {
        btnOK.Enabled = true;
      }

      // 要素が選択されていない状態
      if ( dgvPayload.SelectedRows.Count == 0 )
      {
        // With no row selected, only an empty grid can take a new root, and the edit, delete and
        // move buttons are all off.
        btnNewObject.Enabled = dgvPayload.Nodes.Count == 0;
        btnNewArray.Enabled = dgvPayload.Nodes.Count == 0;
        btnItemBatch.Enabled = dgvPayload.Nodes.Count == 0;
        btnNewValue.Enabled = dgvPayload.Nodes.Count == 0;
        btnEdit.Enabled = false;
        btnDelete.Enabled = false;
        btnDown.Enabled = false;
        btnUp.Enabled = false;

        return;
      }

      TreeGridNode node = (TreeGridNode)dgvPayload.SelectedRows[ 0 ];

      switch ( (FormatType)Convert.ToInt32( node.Cells[ Column.Format ].Value ) )
      {
        // Containers can take children and can be deleted.
        case FormatType.Array:
        case FormatType.Object:
          btnNewObject.Enabled = true;
          btnNewArray.Enabled = true;
          btnItemBatch.Enabled = true;
          btnNewValue.Enabled = true;
          btnDelete.Enabled = true;

          // The root and array elements have no editable key, so Edit is off for them.
          if ( IsRoot( node ) || (FormatType)Convert.ToInt32( node.Parent.Cells[ Column.Format ].Value ) == FormatType.Array )
          {
            btnEdit.Enabled = false;
          }
          else
          {
            btnEdit.Enabled = true;
          }

          break;
        // Values cannot have children; the Batch item is not set in this branch and keeps its
        // previous state.
        case FormatType.Value:
          btnNewObject.Enabled = false;
          btnNewArray.Enabled = false;
          btnNewValue.Enabled = false;
          btnDelete.Enabled = true;
          btnEdit.Enabled = true;
          break;
      }

      // ペイロード サイズ、ID数、深さのチェック
      if ( node.Level >= MaxDepth || idCount >= MaxIDs || payloadSize >= MaxPayloadSize )
      {
        // Adding is blocked once the selected row is at level 10 or the IDs or size have reached
        // their limits; >= stops growth at the limit while OK, which uses >, still accepts it.
        btnNewObject.Enabled = false;
        btnNewArray.Enabled = false;
        btnNewValue.Enabled = false;
      }

      // The single top-level row has nowhere to move.
      if ( IsRoot( node ) )
      {
        btnUp.Enabled = false;
        btnDown.Enabled = false;
        return;
      }

      // An only child has nowhere to move.
      if ( node.Parent.Nodes.Count == 1 )
      {
        btnUp.Enabled = false;
        btnDown.Enabled = false;
        return;
      }

      // Up is enabled only when the row is not the first child, and Down only when it is not the
      // last.
      if ( node.Index == 0 )
      {
        btnUp.Enabled = false;
      }
      else
      {
        btnUp.Enabled = true;
      }

      if ( node.Index == node.Parent.Nodes.Count - 1 )
      {
        btnDown.Enabled = false;
      }
      else
      {
        btnDown.Enabled = true;
      }
    }

    private void Edit( TreeGridNode node )
    {
      // A direct unboxing cast: the Format cell must hold a FormatType.
      switch ( (FormatType)node.Cells[ Column.Format ].Value )
      {
        case FormatType.Array:
        case FormatType.Object:
          // Root and array-element containers have no editable name, so nothing opens; a
          // double-click reaches this point even while the Edit button is off.
          if ( IsRoot( node ) || (FormatType)Convert.ToInt32( node.Parent.Cells[ Column.Format ].Value ) == FormatType.Array )
          {
            return;
          }

          // A container only gets a rename dialog, which refuses every sibling name except the
          // container's own.
          using ( EditName sf = new EditName( false ) )
          {
            sf.ItemName = node.Cells[ Column.Name ].Value.ToString();
            sf.NGNames = GetNGNames( node.Parent, node );

            if ( DialogResult.OK == sf.ShowDialog() )
            {
              node.Cells[ Column.Name ].Value = sf.ItemName;
            }
          }
          break;
        case FormatType.Value:
          using ( Value sf = new Value( mode ) )
          {
            sf.Title = MQTTManager.Instance.FuncGetMLString( "MQTT_EDIT_0" );
            // For a value the dialog still opens, but the name is locked.
            if ( IsRoot( node ) || (FormatType)node.Parent.Cells[ Column.Format ].Value == FormatType.Array )
            {
              sf.NameReadOnly = true;
            }

            sf.ItemName = node.Cells[ Column.Name ].Value.ToString();

            sf.DataType = node.Cells[ Column.DataType ].Value.ToString();
            sf.Fixed = (bool)node.Cells[ Column.Fixed ].Value;
            // Device data is passed through the manager's conversion before the dialog shows it;
            // fixed data is shown as stored.
            if ( !sf.Fixed )
            {
              sf.Data = MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo( node.Cells[ Column.Data ].Value.ToString() );
            }
            else
            {
              sf.Data = node.Cells[ Column.Data ].Value.ToString();
            }
            // ToString followed by int.Parse handles a Size cell that holds either a number or
            // numeric text.
            sf.ItemSize = int.Parse( node.Cells[ Column.Size ].Value.ToString() );

            sf.NGNames = GetNGNames( node.Parent, node );

            if ( DialogResult.OK == sf.ShowDialog() )
            {
              string data = sf.Data;
              string dataType = sf.DataType;

              // The display strings are rebuilt from the accepted values, and then the raw and
              // display cells are written together.
              GetDisplayString( sf.Fixed, ref dataType, ref data, sf.DeviceAddressCount, sf.ItemSize );

              node.Cells[ Column.Name ].Value = sf.ItemName;
              node.Cells[ Column.Fixed ].Value = sf.Fixed;
              node.Cells[ Column.DataTypeDisplay ].Value = dataType;
              node.Cells[ Column.DataType ].Value = sf.DataType;
              node.Cells[ Column.DataDisplay ].Value = data;
              node.Cells[ Column.Data ].Value = sf.Data;
              node.Cells[ Column.DeviceAddressCount ].Value = sf.DeviceAddressCount;
              node.Cells[ Column.Size ].Value = sf.ItemSize;
            }
          }
          break;
      }

      // Runs even when no dialog was accepted.
      UpdateData();
      EnableButton();
    }

    #endregion

    #region ユーティリティ

    /// <summary>
    /// Builds "start-end", where end is the start address advanced by count-1; for count 3 the end
    /// is two addresses past the start.
    /// </summary>
    public static string FormatDeviceAddressRange( string device, uint count )
    {
      string rangeText = device;

      // Count 1 needs no range, and an empty increment result also leaves just the start address.
      if ( count != 1 )
      {
        string tmpDevice = MQTTManager.Instance.FuncIncrementOperand( device, count - 1 );

        if ( !string.IsNullOrEmpty( tmpDevice ) )
        {
          rangeText += "-" + tmpDevice;
        }
      }

      return rangeText;
    }

    #endregion

    #region 検証

    /// <summary>
    /// Collects the names of parent's children, leaving out the row being edited so that it may
    /// keep its own name.
    /// </summary>
    private List<string> GetNGNames( TreeGridNode parent, TreeGridNode edit = null )
    {
      List<string> ngNames = new List<string>();
      foreach ( TreeGridNode node in parent.Nodes )
      {
        if ( node == edit )
        {
          continue;
        }

        ngNames.Add( node.Cells[ Column.Name ].Value.ToString() );
      }

      return ngNames;
    }

    /// <summary>
    /// True when name is unused among parent's children other than edit, because IncrementName then
    /// returns the name unchanged.
    /// </summary>
    private bool CheckName( TreeGridNode parent, string name, TreeGridNode edit = null )
    {
      return name == IncrementName( parent, name, edit );
    }

    /// <summary>
    /// Returns name if it is free, else name2, name3 and so on: with "Value" and "Value2" taken,
    /// the result is "Value3".
    /// </summary>
    public static string IncrementName( TreeGridNode parent, string name, TreeGridNode edit = null )
    {
      // 検索対象の名前
      string target = name;
      // Searches the collection's _list with FindIndex, skipping the row being edited.
      int index = parent.Nodes._list.FindIndex( n => n != edit && n.Cells[ Column.Name ].Value.ToString() == target );
      // The first suffix tried is 2, so names run Value, Value2, Value3.
      int iCnt = 2;

      while ( index != -1 )
      {
        target = name + iCnt;
        iCnt++;

        index = parent.Nodes._list.FindIndex( n => n != edit && n.Cells[ Column.Name ].Value.ToString() == target );
      }

      return target;
    }

    /// <summary>
    /// Must follow every change to the tree, because saving builds the item links from the IDs
    /// written here.
    /// </summary>
    private void UpdateData()
    {
      // Both counters are reset before the pass; SetID increments idCount and raises depth.
      idCount = depth = 0;
      SetID( dgvPayload.Nodes, ref idCount );

      lblNumber.Text = string.Format( MQTTManager.Instance.FuncGetMLString( "MQTT_NUMBER_OF_ID_1" ), idCount, MaxIDs );
      lblDepth.Text = string.Format( MQTTManager.Instance.FuncGetMLString( "MQTT_DEPTH_1" ), depth );

      CalcPayloadSize();

      // One fresh instant is used for every preview in this refresh.
      dtTimestamp = new DateTime( DateTime.Now.Ticks );

      // タイムスタンプの表示DATAの更新
      UpdateTimestamp( dgvPayload.Nodes );
    }

    private void CalcPayloadSize()
    {
      payloadSize = CalcTree( dgvPayload.Nodes );
      lblBytes.Text = string.Format( MQTTManager.Instance.FuncGetMLString( "MQTT_PAYLOAD_SIZE_1" ), payloadSize, MaxPayloadSize );
    }

    /// <summary>
    /// Sums the sibling sizes plus one byte for each comma between siblings, then adds each
    /// subtree; siblings of 7 and 12 bytes give 7+1+12 = 20.
    /// </summary>
    private int CalcTree( TreeGridNodeCollection nodes )
    {
      int size = 0;

      for ( int i = 0; i < nodes.Count; i++ )
      {
        if ( i != 0 )
        {
          //次の要素
          size += ",".Length;
        }

        //キー、データ
        size += CalcNode( nodes[ i ] );

        //次の孫要素
        if ( nodes[ i ].Nodes.Count > 0 )
        {
          size += CalcTree( nodes[ i ].Nodes );
        }
      }

      return size;
    }

    /// <summary>
    /// Estimates one row's JSON bytes as key plus value, using the widest possible text for device
    /// values.
    /// </summary>
    private int CalcNode( TreeGridNode node )
    {
      // キー
      int keySize = 0;
      // The root and array elements are written without a key; any other row costs its escaped
      // name plus two quotes and a colon, so "temp" gives 4+2+1 = 7.
      if ( !IsRoot( node ) &&
        FormatType.Array != (FormatType)node.Parent.Cells[ Column.Format ].Value )
      {
        // "key":
        keySize = CalcString( node.Cells[ Column.Name ].Value.ToString() ) + ( "\"".Length * 2 ) + ":".Length;
      }

      // Data
      int dataSize = 0;
      switch ( (FormatType)node.Cells[ Column.Format ].Value )
      {
        case FormatType.Array:
        case FormatType.Object:
        default:
          // Containers count only their two brackets; their children are added by CalcTree.
          dataSize = "{}".Length;
          break;
        case FormatType.Value:
          string dataType = node.Cells[ Column.DataType ].Value.ToString();

          if ( dataType == MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_TIMESTAMP_0" ) )
          {
            // Timestamp data is "zone,format", and param[1] picks a fixed width, e.g. 10 for Unix
            // seconds or 22 for the quoted basic ISO form with an offset.
            string[] param = node.Cells[ Column.Data ].Value.ToString().Split( ',' );

            if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_UNIXTIME_0" ) )
            {
              dataSize = "1560000000".Length; // 秒の例
            }
            else if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_UNIXTIME_MSEC_0" ) )
            {
              dataSize = "1560000000000".Length; // ミリ秒の例
            }
            else if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_0" ) )
            {
              dataSize = "\"YYYYMMDDThhmmss+0900\"".Length; // ISO8601 基本形式(秒)の例
            }
            else if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_0" ) )
            {
              dataSize = "\"YYYY-MM-DDThh:mm:ss+09:00\"".Length; // ISO8601 拡張形式(秒)の例
            }
            else if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_MSEC_0" ) )
            {
              dataSize = "\"YYYYMMDDThhmmss000+0900\"".Length; // ISO8601 基本形式(ミリ秒)の例
            }
            else if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_MSEC_0" ) )
            {
              dataSize = "\"YYYY-MM-DDThh:mm:ss.000+09:00\"".Length; // ISO8601 拡張形式(ミリ秒)の例
            }
            else if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_UTC_SEC_0" ) )
            {
              dataSize = "\"YYYYMMDDThhmmssZ\"".Length; // ISO8601 基本形式(秒・UTC)の例
            }
            else if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_UTC_SEC_0" ) )
            {
              dataSize = "\"YYYY-MM-DDThh:mm:ssZ\"".Length; // ISO8601 拡張形式(秒・UTC)の例
            }
            else if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_UTC_MSEC_0" ) )
            {
              dataSize = "\"YYYYMMDDThhmmss000Z\"".Length; // ISO8601 基本形式(ミリ秒・UTC)の例
            }
            else
            {
              // Any format not matched above is sized as the extended UTC millisecond form.
              dataSize = "\"YYYY-MM-DDThh:mm:ss.000Z\"".Length; // ISO8601 拡張形式(ミリ秒・UTC)の例
            }
          }
          else if ( (bool)node.Cells[ Column.Fixed ].Value )
          {
            // 固定値の場合
            if ( dataType == MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_STRING_0" ) )
            {
              // String型の場合、文字コード分のバイト数を計算して、前後の"を足す
              dataSize = CalcString( node.Cells[ Column.Data ].Value.ToString() ) + ( "\"".Length * 2 );
            }
            else
            {
              // Non-string fixed literals are written unquoted, so their text length is their
              // size.
              dataSize = node.Cells[ Column.Data ].Value.ToString().Length;
            }
          }
          else
          {
            // Device values reserve the widest text their type can produce: 5 for Word, 6 for
            // Integer, 10 for Double, 11 for Long, 13 for Float and 5 for Boolean.
            if ( dataType == MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_WORD" ) )
            {
              dataSize = "65535".Length;
            }
            else if ( dataType == MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_INTEGER" ) )
            {
              dataSize = "-32768".Length;
            }
            else if ( dataType == MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_DOUBLE" ) )
            {
              dataSize = "4294967295".Length;
            }
            else if ( dataType == MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_LONG" ) )
            {
              dataSize = "-2147483648".Length;
            }
            else if ( dataType == MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_FLOAT" ) )
            {
              dataSize = "-3.402823E+38".Length;
            }
            else if ( dataType == MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_BOOLEAN_0" ) )
            {
              dataSize = "false".Length;
            }
            else if ( dataType == MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_STRING_0" ) )
            {
              // Device strings reserve their configured byte size plus two quotes, e.g. size 10
              // gives 12.
              dataSize = int.Parse( node.Cells[ Column.Size ].Value.ToString() ) + ( "\"".Length * 2 );
            }
          }
          break;
      }

      return keySize + dataSize;
    }

    /// <summary>
    /// Counts the UTF-8 bytes after JSON escaping: the text a"b is 3 bytes plus 1 for escaping the
    /// quote, 4 in all.
    /// </summary>
    public static int CalcString( string str )
    {
      // UTF-8にエンコード
      int size = Encoding.UTF8.GetBytes( str ).Length;

      for ( int i = 0; i < str.Length; i++ )
      {
        // 2文字に置き換える文字
        if ( str[ i ] == '"' || str[ i ] == '\\' || str[ i ] == '\b' || str[ i ] == '\f' ||
          str[ i ] == '\n' || str[ i ] == '\r' || str[ i ] == '\t' )
        {
          size++;
        }

        // 6文字に置き換える文字
        else if ( 0x01 <= str[ i ] && str[ i ] <= 0x1F )
        {
          size += 5;
        }
      }

      return size;
    }

    /// <summary>
    /// Numbers rows 1, 2, 3 and so on in pre-order, each row before its children: a root holding A
    /// (which holds A1) and then B gives root 1, A 2, A1 3, B 4.
    /// </summary>
    private void SetID( TreeGridNodeCollection nodes, ref int idCount )
    {
      foreach ( TreeGridNode node in nodes )
      {
        node.Cells[ Column.ID ].Value = ( idCount + 1 ).ToString();
        idCount++;

        if ( node.Nodes.Count != 0 )
        {
          SetID( node.Nodes, ref idCount );
        }

        // depth ends as the deepest level visited; a root alone gives 1.
        if ( node.Level > depth )
        {
          depth = node.Level;
        }
      }
    }

    /// <summary>
    /// Refreshes the shown data of every timestamp row from the new dtTimestamp; other rows are
    /// left untouched.
    /// </summary>
    private void UpdateTimestamp( TreeGridNodeCollection nodes )
    {
      foreach ( TreeGridNode node in nodes )
      {
        if ( MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_TIMESTAMP_0" ) == node.Cells[ Column.DataType ].Value.ToString() )
        {
          string dataType = node.Cells[ Column.DataType ].Value.ToString();
          string data = node.Cells[ Column.Data ].Value.ToString();

          // Count and size are passed as 0 because GetDisplayString returns for timestamps before
          // it uses them.
          GetDisplayString( (bool)node.Cells[ Column.Fixed ].Value, ref dataType, ref data, 0, 0 );

          node.Cells[ Column.DataDisplay ].Value = data;
        }

        if ( node.Nodes.Count != 0 )
        {
          UpdateTimestamp( node.Nodes );
        }
      }
    }

    #endregion

    #region UI処理

    /// <summary>
    /// Sorts the stored items by Identifier, putting them in the pre-order that SetPayloadItem
    /// expects.
    /// </summary>
    private void SetDataToUI()
    {
      //PayloadItemsをidの昇順で並び替える
      List<KeyValuePair<ushort, MQTTPayloadItem>> sortedList = new List<KeyValuePair<ushort, MQTTPayloadItem>>();

      foreach ( MQTTPayloadItem items in PayloadData.PayloadItems )
      {
        sortedList.Add( new KeyValuePair<ushort, MQTTPayloadItem>( items.Identifier, items ) );
      }

      sortedList.Sort(
        delegate ( KeyValuePair<ushort, MQTTPayloadItem> a, KeyValuePair<ushort, MQTTPayloadItem> b )
        {
          // The ushort keys widen to int, so the difference cannot overflow.
          return a.Key - b.Key;
        }
      );

      SetPayloadItem( dgvPayload.Nodes, sortedList );
    }

    /// <summary>
    /// Rebuilds one level from list, starting at index, and returns the index of the last item it
    /// consumed; the caller's loop increment then moves past that item.
    /// </summary>
    private int SetPayloadItem( TreeGridNodeCollection nodes, List<KeyValuePair<ushort, MQTTPayloadItem>> list, int index = 0 )
    {
      for ( ; index < list.Count; index++ )
      {
        TreeGridNode node = new TreeGridNode( dgvPayload );
        MQTTPayloadItem item = list[ index ].Value;

        node.Cells[ Column.ID ].Value = item.Identifier.ToString();
        node.Cells[ Column.Name ].Value = item.Name;

        // Unknown formats fall through to Value.
        switch ( item.Format )
        {
          case MQTTPayloadItem.PayloadFormat.Object:
            node.Cells[ Column.Format ].Value = Payload.FormatType.Object;
            node.Cells[ Column.FormatDisplay ].Value = string.Format( MQTTManager.Instance.FuncGetMLString( "MQTT_FORMAT_OBJECT_0" ), 0 );
            break;

          case MQTTPayloadItem.PayloadFormat.Array:
            node.Cells[ Column.Format ].Value = Payload.FormatType.Array;
            node.Cells[ Column.FormatDisplay ].Value = string.Format( MQTTManager.Instance.FuncGetMLString( "MQTT_FORMAT_ARRAY_0" ), 0 );
            break;

          case MQTTPayloadItem.PayloadFormat.Value:
          default:
            node.Cells[ Column.Format ].Value = Payload.FormatType.Value;
            node.Cells[ Column.FormatDisplay ].Value = MQTTManager.Instance.FuncGetMLString( "MQTT_FORMAT_VALUE_0" );
            break;
        }

        // Any data format other than Fixed, i.e. device, counts as non-fixed.
        bool isFixed = true;
        if ( item.DataFormat != MQTTPayloadItem.PayloadDataFormat.Fixed )
        {
          isFixed = false;
        }

        node.Cells[ Column.Fixed ].Value = isFixed;

        // Number of consecutive addresses the value spans: 1 for Word, Integer and Boolean, 2 for
        // Double, Long and Float, and half the string bytes rounded up for String, so 5 bytes
        // gives 3.
        uint count = 0;

        switch ( item.DataType )
        {
          case MQTTPayloadItem.PayloadDataType.Word:
            node.Cells[ Column.DataType ].Value = MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_WORD" );
            count = 1;
            break;

          case MQTTPayloadItem.PayloadDataType.Integer:
            node.Cells[ Column.DataType ].Value = MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_INTEGER" );
            count = 1;
            break;

          case MQTTPayloadItem.PayloadDataType.Double:
            node.Cells[ Column.DataType ].Value = MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_DOUBLE" );
            count = 2;
            break;

          case MQTTPayloadItem.PayloadDataType.Long:
            node.Cells[ Column.DataType ].Value = MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_LONG" );
            count = 2;
            break;

          case MQTTPayloadItem.PayloadDataType.Float:
            node.Cells[ Column.DataType ].Value = MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_FLOAT" );
            count = 2;
            break;

          case MQTTPayloadItem.PayloadDataType.String:
            node.Cells[ Column.DataType ].Value = MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_STRING_0" );
            count = (uint)Math.Ceiling( item.ByteSizeOfString / 2.0 );
            break;

          case MQTTPayloadItem.PayloadDataType.Boolean:
            node.Cells[ Column.DataType ].Value = MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_BOOLEAN_0" );
            count = 1;
            break;

          // Timestamps and untyped rows keep a count of 0.
          case MQTTPayloadItem.PayloadDataType.Timestamp:
            node.Cells[ Column.DataType ].Value = MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_TIMESTAMP_0" );
            break;

          case MQTTPayloadItem.PayloadDataType.None:
          default:
            node.Cells[ Column.DataType ].Value = string.Empty;
            break;
        }

        if ( item.DataType == MQTTPayloadItem.PayloadDataType.Timestamp )
        {
          // Timestamp settings are converted from the stored form into the grid form.
          node.Cells[ Column.Data ].Value = TimestampForDisplay( item.FixedValueOrDevice );
        }
        else
        {
          node.Cells[ Column.Data ].Value = MQTTManager.Instance.FuncGetFixedValueOrDeviceForDisplay( item );
        }

        // Size
        if ( item.DataFormat == MQTTPayloadItem.PayloadDataFormat.Device )
        {
          // Only device values keep the count; fixed values store 0.
          node.Cells[ Column.DeviceAddressCount ].Value = count;
        }
        else
        {
          node.Cells[ Column.DeviceAddressCount ].Value = 0;
        }

        node.Cells[ Column.Size ].Value = item.ByteSizeOfString;

        string dataText = node.Cells[ Column.Data ].Value.ToString();
        string dataType = node.Cells[ Column.DataType ].Value.ToString();

        // The count is passed for fixed values too, but GetDisplayString ignores it for them.
        GetDisplayString( isFixed, ref dataType, ref dataText, count, item.ByteSizeOfString );

        node.Cells[ Column.DataDisplay ].Value = dataText;
        node.Cells[ Column.DataTypeDisplay ].Value = dataType;

        nodes.Add( node );

        // 子要素あり
        if ( item.FirstChild != 0 )
        {
          // Children follow their parent directly in the sorted list, so they are read from index
          // + 1. For items 1 (FirstChild 2), 2 (NextSibling 3) and 3 (NextSibling 0), the nested
          // call adds 2 and 3 and returns 2; the root's NextSibling of 0 then returns 2 as well.
          index = SetPayloadItem( node.Nodes, list, index + 1 );
          UpdateFormatCount( node );
        }

        // 次の要素なし
        if ( item.NextSibling == 0 )
        {
          // A NextSibling of 0 ends this level, and the caller continues from this index.
          return index;
        }
      }

      // Running out of items also ends the level.
      return index;
    }

    #endregion

    /// <summary>
    /// Turns a stored timestamp setting "zoneQuarterHours,format,unit,commonZoneFlag" into the
    /// grid form "zone text,format text". The SparkPlug B metrics dialog uses it too.
    /// </summary>
    internal static string TimestampForDisplay( string stored )
    {
      string[] param = stored.Split( ',' );

      string strTimeZone;
      int timeZone = 0;
      // A fourth field of "1" selects the common-zone label, and the zone number is not read.
      if ( param.Length >= 4 && param[ 3 ] == "1" )
      {
        strTimeZone = MQTTManager.Instance.FuncGetMLString( "TIME_ZONE_IN_CALENDAR_AND_CLOCK_0" );
      }
      else
      {
        // Converts quarter hours to whole hours with integer division: 36 gives 9, and -18 gives
        // -4.
        timeZone = int.Parse( param[ 0 ] ) / 4;
        if ( timeZone < 0 )
        {
          // Negative hours already carry a minus sign; positive hours and zero get an explicit
          // "+".
          strTimeZone = string.Format( MQTTManager.Instance.FuncGetMLString( "MQTT_UTC_0" ), timeZone );
        }
        else
        {
          strTimeZone = string.Format( MQTTManager.Instance.FuncGetMLString( "MQTT_UTC_0" ), "+" + timeZone.ToString() );
        }
      }

      // The unit defaults to seconds when the third field is missing.
      MQTTPayloadData.Timestamp.Unit unit = MQTTPayloadData.Timestamp.Unit.SEC;
      if ( param.Length >= 3 )
      {
        // Enum.Parse accepts the field as either a name or a numeric value.
        unit = (MQTTPayloadData.Timestamp.Unit)Enum.Parse( typeof( MQTTPayloadData.Timestamp.Unit ), param[ 2 ] );
      }

      string strFormat;
      switch ( (MQTTPayloadData.Timestamp.Format)Enum.Parse( typeof( MQTTPayloadData.Timestamp.Format ), param[ 1 ] ) )
      {
        // Unknown formats fall back to the Unix time labels.
        case MQTTPayloadData.Timestamp.Format.UNIXTime:
        default:
          if ( unit == MQTTPayloadData.Timestamp.Unit.SEC )
          {
            strFormat = MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_UNIXTIME_0" );
          }
          else
          {
            strFormat = MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_UNIXTIME_MSEC_0" );
          }
          break;
        case MQTTPayloadData.Timestamp.Format.YYYYMMDDThhmmssZ:
          if ( unit == MQTTPayloadData.Timestamp.Unit.SEC )
          {
            strFormat = MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_0" );
          }
          else
          {
            strFormat = MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_MSEC_0" );
          }
          break;
        case MQTTPayloadData.Timestamp.Format.YYYY_MM_DDThh_mm_ssZ:
          if ( unit == MQTTPayloadData.Timestamp.Unit.SEC )
          {
            strFormat = MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_0" );
          }
          else
          {
            strFormat = MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_MSEC_0" );
          }
          break;
        case MQTTPayloadData.Timestamp.Format.UTC_YYYYMMDDThhmmssZ:
          if ( unit == MQTTPayloadData.Timestamp.Unit.SEC )
          {
            strFormat = MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_UTC_SEC_0" );
          }
          else
          {
            strFormat = MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_UTC_MSEC_0" );
          }
          break;
        case MQTTPayloadData.Timestamp.Format.UTC_YYYY_MM_DDThh_mm_ssZ:
          if ( unit == MQTTPayloadData.Timestamp.Unit.SEC )
          {
            strFormat = MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_UTC_SEC_0" );
          }
          else
          {
            strFormat = MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_UTC_MSEC_0" );
          }
          break;
      }

      // The result is "zone label,format label", the form that FormatTimestamp and
      // TimestampForStorage read.
      return strTimeZone + "," + strFormat;
    }

    /// <summary>
    /// Turns the grid form "zone text,format text" of a timestamp back into the stored
    /// "zoneQuarterHours,format,unit,commonZoneFlag".
    /// </summary>
    internal static string TimestampForStorage( string display )
    {
      string[] param = display.Split( ',' );

      string timeZone, commonTimeZone;
      // The common-zone label is stored as zone 0 with the selected flag.
      if ( param[ 0 ] == MQTTManager.Instance.FuncGetMLString( "TIME_ZONE_IN_CALENDAR_AND_CLOCK_0" ) )
      {
        timeZone = "0";
        commonTimeZone = ( (int)MQTTPayloadData.Timestamp.UseCommonTimeZoneSettings.Selected ).ToString( "d" );
      }
      else
      {
        // Otherwise the hours are recovered by stripping the zone template and scaled back to
        // quarter hours: "+9" gives 36.
        timeZone = ( int.Parse( param[ 0 ].Replace( string.Format( MQTTManager.Instance.FuncGetMLString( "MQTT_UTC_0" ), string.Empty ), string.Empty ) )
          * 4 ).ToString();
        commonTimeZone = ( (int)MQTTPayloadData.Timestamp.UseCommonTimeZoneSettings.NotSelected ).ToString( "d" );
      }

      string format, unit;
      // Each format label decides both the stored format and the unit.
      if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_UNIXTIME_0" ) )
      {
        format = ( (int)MQTTPayloadData.Timestamp.Format.UNIXTime ).ToString( "d" );
        unit = ( (int)MQTTPayloadData.Timestamp.Unit.SEC ).ToString( "d" );
      }
      else if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_UNIXTIME_MSEC_0" ) )
      {
        format = ( (int)MQTTPayloadData.Timestamp.Format.UNIXTime ).ToString( "d" );
        unit = ( (int)MQTTPayloadData.Timestamp.Unit.MSEC ).ToString( "d" );
      }
      else if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_0" ) )
      {
        format = ( (int)MQTTPayloadData.Timestamp.Format.YYYYMMDDThhmmssZ ).ToString( "d" );
        unit = ( (int)MQTTPayloadData.Timestamp.Unit.SEC ).ToString( "d" );
      }
      else if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_0" ) )
      {
        format = ( (int)MQTTPayloadData.Timestamp.Format.YYYY_MM_DDThh_mm_ssZ ).ToString( "d" );
        unit = ( (int)MQTTPayloadData.Timestamp.Unit.SEC ).ToString( "d" );
      }
      else if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_MSEC_0" ) )
      {
        format = ( (int)MQTTPayloadData.Timestamp.Format.YYYYMMDDThhmmssZ ).ToString( "d" );
        unit = ( (int)MQTTPayloadData.Timestamp.Unit.MSEC ).ToString( "d" );
      }
      else if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_MSEC_0" ) )
      {
        format = ( (int)MQTTPayloadData.Timestamp.Format.YYYY_MM_DDThh_mm_ssZ ).ToString( "d" );
        unit = ( (int)MQTTPayloadData.Timestamp.Unit.MSEC ).ToString( "d" );
      }
      else if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_UTC_SEC_0" ) )
      {
        format = ( (int)MQTTPayloadData.Timestamp.Format.UTC_YYYYMMDDThhmmssZ ).ToString( "d" );
        unit = ( (int)MQTTPayloadData.Timestamp.Unit.SEC ).ToString( "d" );
      }
      else if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_UTC_SEC_0" ) )
      {
        format = ( (int)MQTTPayloadData.Timestamp.Format.UTC_YYYY_MM_DDThh_mm_ssZ ).ToString( "d" );
        unit = ( (int)MQTTPayloadData.Timestamp.Unit.SEC ).ToString( "d" );
      }
      else if ( param[ 1 ] == MQTTManager.Instance.FuncGetMLString( "MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_UTC_MSEC_0" ) )
      {
        format = ( (int)MQTTPayloadData.Timestamp.Format.UTC_YYYYMMDDThhmmssZ ).ToString( "d" );
        unit = ( (int)MQTTPayloadData.Timestamp.Unit.MSEC ).ToString( "d" );
      }
      else
      {
        // Any other label is stored as extended UTC in milliseconds.
        format = ( (int)MQTTPayloadData.Timestamp.Format.UTC_YYYY_MM_DDThh_mm_ssZ ).ToString( "d" );
        unit = ( (int)MQTTPayloadData.Timestamp.Unit.MSEC ).ToString( "d" );
      }

      // Fields in order: zone, format, unit, common-zone flag.
      return timeZone + "," + format + "," + unit + "," + commonTimeZone;
    }

    #region 保存

    private bool ValidateUISettings()
    {
      return ValidatePayloadItem( dgvPayload.Nodes );
    }

    /// <summary>
    /// Walks the tree depth-first and stops at the first row that fails.
    /// </summary>
    private bool ValidatePayloadItem( TreeGridNodeCollection nodes )
    {
      for ( int i = 0; i < nodes.Count; i++ )
      {
        if ( ( FormatType.Value == (FormatType)nodes[ i ].Cells[ Column.Format ].Value ) &&
          !(bool)nodes[ i ].Cells[ Column.Fixed ].Value )
        {
          WLRDeviceType deviceType = WLRDeviceType.NotInternal;

          // BOOLの場合はDI/DOを扱う可能性があるのでWLRDeviceType.Internalとする。
          // それ以外はWLRDeviceType.NotInternalとする。
          if ( MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_BOOLEAN_0" ) == nodes[ i ].Cells[ Column.DataType ].Value.ToString() )
          {
            deviceType = WLRDeviceType.Internal;
          }

          // The address is checked together with the address count parsed from its hidden column.
          if ( !MQTTManager.Instance.FuncIsValidAllocationNoSettingBase( nodes[ i ].Cells[ Column.Data ].Value.ToString(),
            deviceType, uint.Parse( nodes[ i ].Cells[ Column.DeviceAddressCount ].Value.ToString() ), true ) )
          {
            // Every ancestor is expanded so that the failing row is visible before it is selected.
            ExpandTree( nodes[ i ] );
            nodes[ i ].Selected = true;

            return false;
          }
        }

        // 子要素があるかを再帰で検索
        if ( 0 != nodes[ i ].Nodes.Count )
        {
          if ( !ValidatePayloadItem( nodes[ i ].Nodes ) )
          {
            return false;
          }
        }
      }

      return true;
    }

    /// <summary>
    /// Recurses to the top first, so outer rows open before inner ones.
    /// </summary>
    private void ExpandTree( TreeGridNode node )
    {
      if ( node.Parent != null )
      {
        ExpandTree( node.Parent );
      }

      node.Expand();
    }

    /// <summary>
    /// The links are read from the ID cells, so the IDs must be current from UpdateData when this
    /// runs.
    /// </summary>
    public void GetDataFormUI()
    {
      PayloadData.Clear();
      PayloadData.ClearItems();

      GetPayloadItem( dgvPayload.Nodes, PayloadData.PayloadItems );
    }

    /// <summary>
    /// Emits items in pre-order, each linked to its first child, next sibling and parent by the IDs
    /// that SetID wrote.
    /// </summary>
    private void GetPayloadItem( TreeGridNodeCollection nodes, List<MQTTPayloadItem> list )
    {
      for ( int i = 0; i < nodes.Count; i++ )
      {
        MQTTPayloadItem item = new MQTTPayloadItem();

        item.Identifier = ushort.Parse( nodes[ i ].Cells[ Column.ID ].Value.ToString() );

        // 子要素がない場合
        if ( nodes[ i ].Nodes.Count == 0 )
        {
          item.FirstChild = 0;
        }
        // 子要素がある場合
        else
        {
          // After SetID the first child's ID is always the parent's ID plus one.
          item.FirstChild = ushort.Parse( nodes[ i ].Nodes[ 0 ].Cells[ Column.ID ].Value.ToString() );
        }

        //　次の要素がない場合
        if ( i + 1 == nodes.Count )
        {
          // 0 marks the absence of a next sibling, which is the value SetPayloadItem checks to end
          // a level.
          item.NextSibling = 0;
        }
        //　次の要素がある場合
        else
        {
          item.NextSibling = ushort.Parse( nodes[ i + 1 ].Cells[ Column.ID ].Value.ToString() );
        }

        //　親要素がある場合
        if ( !nodes[ i ].Parent.IsRoot )
        {
          // Top-level rows have the hidden grid root as parent, so their Parent field is left at
          // its default.
          item.Parent = ushort.Parse( nodes[ i ].Parent.Cells[ Column.ID ].Value.ToString() );
        }

        switch ( (FormatType)nodes[ i ].Cells[ Column.Format ].Value )
        {
          // Containers carry no data type and are marked fixed.
          case FormatType.Array:
            item.Format = MQTTPayloadItem.PayloadFormat.Array;
            item.DataType = MQTTPayloadItem.PayloadDataType.None;
            item.DataFormat = MQTTPayloadItem.PayloadDataFormat.Fixed;
            item.ByteSizeOfString = 0;
            break;

          case FormatType.Value:
            item.Format = MQTTPayloadItem.PayloadFormat.Value;
            string dataType = nodes[ i ].Cells[ Column.DataType ].Value.ToString();

            if ( dataType == MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_WORD" ) )
            {
              item.DataType = MQTTPayloadItem.PayloadDataType.Word;
            }
            else if ( dataType == MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_INTEGER" ) )
            {
              item.DataType = MQTTPayloadItem.PayloadDataType.Integer;
            }
            else if ( dataType == MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_DOUBLE" ) )
            {
              item.DataType = MQTTPayloadItem.PayloadDataType.Double;
            }
            else if ( dataType == MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_LONG" ) )
            {
              item.DataType = MQTTPayloadItem.PayloadDataType.Long;
            }
            else if ( dataType == MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_FLOAT" ) )
            {
              item.DataType = MQTTPayloadItem.PayloadDataType.Float;
            }
            else if ( dataType == MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_STRING_0" ) )
            {
              item.DataType = MQTTPayloadItem.PayloadDataType.String;
            }
            else if ( dataType == MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_BOOLEAN_0" ) )
            {
              item.DataType = MQTTPayloadItem.PayloadDataType.Boolean;
            }
            else if ( dataType == MQTTManager.Instance.FuncGetMLString( "MQTT_DATATYPE_TIMESTAMP_0" ) )
            {
              // A label that matches none of these leaves DataType at its default.
              item.DataType = MQTTPayloadItem.PayloadDataType.Timestamp;
            }

            // 固定値の場合
            if ( (bool)nodes[ i ].Cells[ Column.Fixed ].Value )
            {
              // Fixed values need no string size.
              item.DataFormat = MQTTPayloadItem.PayloadDataFormat.Fixed;
              item.ByteSizeOfString = 0;
            }
            // 固定値でない場合
            else
            {
              item.DataFormat = MQTTPayloadItem.PayloadDataFormat.Device;
              if ( item.DataType == MQTTPayloadItem.PayloadDataType.String )
              {
                // Only device strings keep their byte size.
                item.ByteSizeOfString = ushort.Parse( nodes[ i ].Cells[ Column.Size ].Value.ToString() );
              }
              else
              {
                item.ByteSizeOfString = 0;
              }
            }
            break;

          case FormatType.Object:
          default:
            item.Format = MQTTPayloadItem.PayloadFormat.Object;
            item.DataType = MQTTPayloadItem.PayloadDataType.None;
            item.DataFormat = MQTTPayloadItem.PayloadDataFormat.Fixed;
            item.ByteSizeOfString = 0;
            break;
        }

        if ( item.DataType == MQTTPayloadItem.PayloadDataType.Timestamp )
        {
          // Timestamps go back to the stored comma-separated form; all other data goes through the
          // manager's conversion.
          item.FixedValueOrDevice = TimestampForStorage( nodes[ i ].Cells[ Column.Data ].Value.ToString() );
        }
        else
        {
          item.FixedValueOrDevice = MQTTManager.Instance.FuncGetFixedValueOrDeviceForDataTable(
            item, nodes[ i ].Cells[ Column.Data ].Value.ToString() );
        }

        item.Name = nodes[ i ].Cells[ Column.Name ].Value.ToString();

        // The item is added before its children, which keeps the list in pre-order.
        list.Add( item );

        if ( nodes[ i ].Nodes.Count != 0 )
        {
          GetPayloadItem( nodes[ i ].Nodes, list );
        }
      }
    }

    /// <summary>
    /// Counts the rows at every level; 0 means the grid is empty.
    /// </summary>
    private uint GetPayloadItemCount( TreeGridNodeCollection nodes )
    {
      uint count = 0;

      for ( int i = 0; i < nodes.Count; i++ )
      {
        if ( nodes[ i ].Nodes.Count > 0 )
        {
          count += GetPayloadItemCount( nodes[ i ].Nodes );
        }

        count++;
      }

      return count;
    }

    #endregion

    #region フォームコントロール処理

    private void Payload_HelpButtonClicked( object sender, CancelEventArgs e )
    {
      MQTTManager.Instance.ActionHelpButtonClicked( this, WLRMQTTHelpID.MQTTPayload );
    }

    protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
    {
      // F1キー
      if ( keyData == Keys.F1 )
      {
        // F1 opens help, and returning true stops any further handling of the key.
        Payload_HelpButtonClicked( null, null );
        return true; // メッセージを処理した
      }
      // ↑以外のキーは、親のメソッドを実行（他のキーイベントがくる）
      else
      {
        return base.ProcessCmdKey( ref msg, keyData );
      }
    }

    #endregion

    #region Windows フォーム デザイナーで生成されたコード

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose( bool disposing )
    {
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Designer layout: eleven grid columns are added in the order the Column indexes assume, six
    /// of them hidden, with single full-row selection and editing only from code; Cancel closes
    /// with DialogResult.Cancel and leaves PayloadData untouched.
    /// </summary>
    private void InitializeComponent()
    {
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      this.btnNewObject = new DevComponents.DotNetBar.ButtonX();
      this.btnNewArray = new DevComponents.DotNetBar.ButtonX();
      this.btnItemNewArray = new DevComponents.DotNetBar.ButtonItem();
      this.btnItemBatch = new DevComponents.DotNetBar.ButtonItem();
      this.btnNewValue = new DevComponents.DotNetBar.ButtonX();
      this.btnDelete = new DevComponents.DotNetBar.ButtonX();
      this.btnEdit = new DevComponents.DotNetBar.ButtonX();
      this.btnImportJSON = new DevComponents.DotNetBar.ButtonX();
      this.btnOK = new DevComponents.DotNetBar.ButtonX();
      this.btnCancel = new DevComponents.DotNetBar.ButtonX();
      this.btnUp = new DevComponents.DotNetBar.ButtonX();
      this.btnDown = new DevComponents.DotNetBar.ButtonX();
      this.lblPayloadSize = new DevComponents.DotNetBar.LabelX();
      this.lblBytes = new DevComponents.DotNetBar.LabelX();
      this.lblNumberOfIDs = new DevComponents.DotNetBar.LabelX();
      this.lblMaximumDepth = new DevComponents.DotNetBar.LabelX();
      this.lblNumber = new DevComponents.DotNetBar.LabelX();
      this.lblDepth = new DevComponents.DotNetBar.LabelX();
      this.dgvPayload = new GartaVan.Controls.DataGridViewControlLib.TreeGridView();
      this.ID = new GartaVan.Controls.DataGridViewControlLib.DataGridViewTextBoxColumnEx();
      this.NameTree = new GartaVan.Controls.DataGridViewControlLib.TreeGridColumn();
      this.FormatDisplay = new GartaVan.Controls.DataGridViewControlLib.DataGridViewTextBoxColumnEx();
      this.Format = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
      this.Fixed = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
      this.DataTypeDisplay = new GartaVan.Controls.DataGridViewControlLib.DataGridViewTextBoxColumnEx();
      this.DataType = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
      this.DataDisplay = new GartaVan.Controls.DataGridViewControlLib.DataGridViewTextBoxColumnEx();
      this.Data = new GartaVan.Controls.DataGridViewControlLib.DataGridViewTextBoxColumnEx();
      this.DeviceAddressCount = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
      this.ByteSize = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
      this.btnExportJSON = new DevComponents.DotNetBar.ButtonX();
      ( (System.ComponentModel.ISupportInitialize)( this.dgvPayload ) ).BeginInit();
      this.SuspendLayout();
      //
      // btnNewObject
      //
      this.btnNewObject.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnNewObject.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnNewObject.Location = new System.Drawing.Point( 12, 433 );
      this.btnNewObject.Name = "btnNewObject";
      this.btnNewObject.Size = new System.Drawing.Size( 96, 25 );
      this.btnNewObject.TabIndex = 7;
      this.btnNewObject.Tag = "TXT=MQTT_NEW_OBJECT_0;";
      this.btnNewObject.Text = "New Object";
      this.btnNewObject.Click += new System.EventHandler( this.btnNewObject_Click );
      //
      // btnNewArray
      //
      this.btnNewArray.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnNewArray.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnNewArray.Location = new System.Drawing.Point( 121, 433 );
      this.btnNewArray.Name = "btnNewArray";
      this.btnNewArray.Size = new System.Drawing.Size( 96, 25 );
      this.btnNewArray.SubItems.AddRange( new DevComponents.DotNetBar.BaseItem[] {
        this.btnItemNewArray,
        this.btnItemBatch } );
      this.btnNewArray.TabIndex = 8;
      this.btnNewArray.Tag = "TXT=MQTT_NEW_ARRAY_0;";
      this.btnNewArray.Text = "New Array";
      this.btnNewArray.Click += new System.EventHandler( this.btnNewArray_Click );
      //
      // btnItemNewArray
      //
      this.btnItemNewArray.GlobalItem = false;
      this.btnItemNewArray.Name = "btnItemNewArray";
      this.btnItemNewArray.Tag = "TXT=MQTT_NEW_ARRAY_0;";
      this.btnItemNewArray.Text = "New Array";
      this.btnItemNewArray.Click += new System.EventHandler( this.btnItemNewArray_Click );
      //
      // btnItemBatch
      //
      this.btnItemBatch.GlobalItem = false;
      this.btnItemBatch.Name = "btnItemBatch";
      this.btnItemBatch.Tag = "TXT=MQTT_BATCH_0;";
      this.btnItemBatch.Text = "Batch";
      this.btnItemBatch.Click += new System.EventHandler( this.btnItemBatch_Click );
      //
      // btnNewValue
      //
      this.btnNewValue.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnNewValue.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnNewValue.Location = new System.Drawing.Point( 230, 433 );
      this.btnNewValue.Name = "btnNewValue";
      this.btnNewValue.Size = new System.Drawing.Size( 96, 25 );
      this.btnNewValue.TabIndex = 9;
      this.btnNewValue.Tag = "TXT=MQTT_NEW_VALUE_0;";
      this.btnNewValue.Text = "New Value";
      this.btnNewValue.Click += new System.EventHandler( this.btnNewValue_Click );
      //
      // btnDelete
      //
      this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnDelete.Location = new System.Drawing.Point( 448, 433 );
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new System.Drawing.Size( 96, 25 );
      this.btnDelete.TabIndex = 11;
      this.btnDelete.Tag = "TXT=MQTT_DELETE_0;";
      this.btnDelete.Text = "Delete";
      this.btnDelete.Click += new System.EventHandler( this.btnDelete_Click );
      //
      // btnEdit
      //
      this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnEdit.Location = new System.Drawing.Point( 339, 433 );
      this.btnEdit.Name = "btnEdit";
      this.btnEdit.Size = new System.Drawing.Size( 96, 25 );
      this.btnEdit.TabIndex = 10;
      this.btnEdit.Tag = "TXT=MQTT_EDIT_0;";
      this.btnEdit.Text = "Edit";
      this.btnEdit.Click += new System.EventHandler( this.btnEdit_Click );
      //
      // btnImportJSON
      //
      this.btnImportJSON.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnImportJSON.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
      this.btnImportJSON.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnImportJSON.Location = new System.Drawing.Point( 12, 513 );
      this.btnImportJSON.Name = "btnImportJSON";
      this.btnImportJSON.Size = new System.Drawing.Size( 149, 25 );
      this.btnImportJSON.TabIndex = 14;
      this.btnImportJSON.Tag = "TXT=MQTT_IMPORT_JSON_TEXT_0;";
      this.btnImportJSON.Text = "Import JSON Text";
      this.btnImportJSON.Click += new System.EventHandler( this.btnImportJSON_Click );
      //
      // btnOK
      //
      this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnOK.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnOK.Location = new System.Drawing.Point( 339, 513 );
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size( 96, 25 );
      this.btnOK.TabIndex = 15;
      this.btnOK.Tag = "TXT=OK_0;";
      this.btnOK.Text = "OK";
      this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
      //
      // btnCancel
      //
      this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point( 448, 513 );
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size( 96, 25 );
      this.btnCancel.TabIndex = 16;
      this.btnCancel.Tag = "TXT=CANCEL_0;";
      this.btnCancel.Text = "Cancel";
      //
      // btnUp
      //
      this.btnUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnUp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnUp.Location = new System.Drawing.Point( 12, 470 );
      this.btnUp.Name = "btnUp";
      this.btnUp.Size = new System.Drawing.Size( 96, 23 );
      this.btnUp.TabIndex = 12;
      this.btnUp.Tag = "TXT=MQTT_UP_0;";
      this.btnUp.Text = "Up";
      this.btnUp.Click += new System.EventHandler( this.btnUp_Click );
      //
      // btnDown
      //
      this.btnDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnDown.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnDown.Location = new System.Drawing.Point( 121, 470 );
      this.btnDown.Name = "btnDown";
      this.btnDown.Size = new System.Drawing.Size( 96, 23 );
      this.btnDown.TabIndex = 13;
      this.btnDown.Tag = "TXT=MQTT_DOWN_0;";
      this.btnDown.Text = "Down";
      this.btnDown.Click += new System.EventHandler( this.btnDown_Click );
      //
      // lblPayloadSize
      //
      this.lblPayloadSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblPayloadSize.Location = new System.Drawing.Point( 169, 360 );
      this.lblPayloadSize.Name = "lblPayloadSize";
      this.lblPayloadSize.Size = new System.Drawing.Size( 174, 17 );
      this.lblPayloadSize.TabIndex = 1;
      this.lblPayloadSize.Tag = "TXT=MQTT_PAYLOAD_SIZE_0;";
      this.lblPayloadSize.Text = "Payload Size:";
      this.lblPayloadSize.TextAlignment = System.Drawing.StringAlignment.Far;
      //
      // lblBytes
      //
      this.lblBytes.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.lblBytes.AutoSize = true;
      this.lblBytes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblBytes.Location = new System.Drawing.Point( 348, 360 );
      this.lblBytes.Name = "lblBytes";
      this.lblBytes.Size = new System.Drawing.Size( 149, 17 );
      this.lblBytes.TabIndex = 2;
      this.lblBytes.Tag = "TXT=MQTT_PAYLOAD_SIZE_1;";
      this.lblBytes.Text = "{0} bytes (8192 bytes max.)";
      //
      // lblNumberOfIDs
      //
      this.lblNumberOfIDs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblNumberOfIDs.Location = new System.Drawing.Point( 179, 383 );
      this.lblNumberOfIDs.Name = "lblNumberOfIDs";
      this.lblNumberOfIDs.Size = new System.Drawing.Size( 164, 17 );
      this.lblNumberOfIDs.TabIndex = 3;
      this.lblNumberOfIDs.Tag = "TXT=MQTT_NUMBER_OF_ID_0;";
      this.lblNumberOfIDs.Text = "Number of IDs:";
      this.lblNumberOfIDs.TextAlignment = System.Drawing.StringAlignment.Far;
      //
      // lblMaximumDepth
      //
      this.lblMaximumDepth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblMaximumDepth.Location = new System.Drawing.Point( 179, 406 );
      this.lblMaximumDepth.Name = "lblMaximumDepth";
      this.lblMaximumDepth.Size = new System.Drawing.Size( 164, 17 );
      this.lblMaximumDepth.TabIndex = 5;
      this.lblMaximumDepth.Tag = "TXT=MQTT_DEPTH_0;";
      this.lblMaximumDepth.Text = "Depth:";
      this.lblMaximumDepth.TextAlignment = System.Drawing.StringAlignment.Far;
      //
      // lblNumber
      //
      this.lblNumber.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.lblNumber.AutoSize = true;
      this.lblNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblNumber.Location = new System.Drawing.Point( 348, 383 );
      this.lblNumber.Name = "lblNumber";
      this.lblNumber.Size = new System.Drawing.Size( 82, 17 );
      this.lblNumber.TabIndex = 4;
      this.lblNumber.Tag = "TXT=MQTT_NUMBER_OF_ID_1;";
      this.lblNumber.Text = "{0} (200 max.)";
      //
      // lblDepth
      //
      this.lblDepth.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.lblDepth.AutoSize = true;
      this.lblDepth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblDepth.Location = new System.Drawing.Point( 348, 406 );
      this.lblDepth.Name = "lblDepth";
      this.lblDepth.Size = new System.Drawing.Size( 76, 17 );
      this.lblDepth.TabIndex = 6;
      this.lblDepth.Tag = "TXT=MQTT_DEPTH_1;";
      this.lblDepth.Text = "{0} (10 max.)";
      //
      // dgvPayload
      //
      this.dgvPayload.AllowUserToAddRows = false;
      this.dgvPayload.AllowUserToDeleteRows = false;
      this.dgvPayload.AllowUserToResizeRows = false;
      this.dgvPayload.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.dgvPayload.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
        this.ID,
        this.NameTree,
        this.FormatDisplay,
        this.Format,
        this.Fixed,
        this.DataTypeDisplay,
        this.DataType,
        this.DataDisplay,
        this.Data,
        this.DeviceAddressCount,
        this.ByteSize } );
      this.dgvPayload.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
      this.dgvPayload.Location = new System.Drawing.Point( 12, 12 );
      this.dgvPayload.MultiSelect = false;
      this.dgvPayload.Name = "dgvPayload";
      this.dgvPayload.RowHeadersVisible = false;
      this.dgvPayload.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvPayload.Size = new System.Drawing.Size( 533, 340 );
      this.dgvPayload.TabIndex = 0;
      this.dgvPayload.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.dgvPayload_CellDoubleClick );
      this.dgvPayload.SelectionChanged += new System.EventHandler( this.dgvPayload_SelectionChanged );
      this.dgvPayload.KeyDown += new System.Windows.Forms.KeyEventHandler( this.dgvPayload_KeyDown );
      //
      // ID
      //
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      this.ID.DefaultCellStyle = dataGridViewCellStyle1;
      this.ID.HeaderText = "ID";
      this.ID.Name = "ID";
      this.ID.ReadOnly = true;
      this.ID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.ID.Width = 30;
      //
      // NameTree
      //
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.Font = new System.Drawing.Font( "Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.NameTree.DefaultCellStyle = dataGridViewCellStyle2;
      this.NameTree.DefaultNodeImage = null;
      this.NameTree.HeaderText = "Name";
      this.NameTree.Name = "NameTree";
      this.NameTree.ReadOnly = true;
      this.NameTree.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.NameTree.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.NameTree.Width = 150;
      //
      // FormatDisplay
      //
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      this.FormatDisplay.DefaultCellStyle = dataGridViewCellStyle3;
      this.FormatDisplay.HeaderText = "Format";
      this.FormatDisplay.Name = "FormatDisplay";
      this.FormatDisplay.ReadOnly = true;
      this.FormatDisplay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      //
      // Format
      //
      this.Format.HeaderText = "Format";
      this.Format.Name = "Format";
      this.Format.Visible = false;
      //
      // Fixed
      //
      this.Fixed.HeaderText = "Fixed";
      this.Fixed.Name = "Fixed";
      this.Fixed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.Fixed.Visible = false;
      //
      // DataTypeDisplay
      //
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      this.DataTypeDisplay.DefaultCellStyle = dataGridViewCellStyle4;
      this.DataTypeDisplay.HeaderText = "Data Type";
      this.DataTypeDisplay.Name = "DataTypeDisplay";
      this.DataTypeDisplay.ReadOnly = true;
      this.DataTypeDisplay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      //
      // DataType
      //
      this.DataType.HeaderText = "DataType";
      this.DataType.Name = "DataType";
      this.DataType.Visible = false;
      //
      // DataDisplay
      //
      dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle5.Font = new System.Drawing.Font( "Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.DataDisplay.DefaultCellStyle = dataGridViewCellStyle5;
      this.DataDisplay.HeaderText = "Data";
      this.DataDisplay.Name = "DataDisplay";
      this.DataDisplay.ReadOnly = true;
      this.DataDisplay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.DataDisplay.Width = 150;
      //
      // Data
      //
      this.Data.HeaderText = "Data";
      this.Data.Name = "Data";
      this.Data.ReadOnly = true;
      this.Data.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.Data.Visible = false;
      //
      // DeviceAddressCount
      //
      this.DeviceAddressCount.HeaderText = "DeviceAddressCount";
      this.DeviceAddressCount.Name = "DeviceAddressCount";
      this.DeviceAddressCount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.DeviceAddressCount.Visible = false;
      //
      // ByteSize
      //
      this.ByteSize.HeaderText = "Size";
      this.ByteSize.Name = "ByteSize";
      this.ByteSize.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.ByteSize.Visible = false;
      //
      // btnExportJSON
      //
      this.btnExportJSON.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnExportJSON.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
      this.btnExportJSON.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnExportJSON.Location = new System.Drawing.Point( 169, 513 );
      this.btnExportJSON.Name = "btnExportJSON";
      this.btnExportJSON.Size = new System.Drawing.Size( 149, 25 );
      this.btnExportJSON.TabIndex = 17;
      this.btnExportJSON.Tag = "TXT=MQTT_EXPORT_JSON_TEXT_0;";
      this.btnExportJSON.Text = "Export JSON Text";
      this.btnExportJSON.Click += new System.EventHandler( this.btnExportJSON_Click );
      //
      // Payload
      //
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size( 556, 550 );
      this.Controls.Add( this.btnExportJSON );
      this.Controls.Add( this.lblDepth );
      this.Controls.Add( this.lblNumber );
      this.Controls.Add( this.lblMaximumDepth );
      this.Controls.Add( this.lblNumberOfIDs );
      this.Controls.Add( this.lblBytes );
      this.Controls.Add( this.lblPayloadSize );
      this.Controls.Add( this.btnDown );
      this.Controls.Add( this.btnUp );
      this.Controls.Add( this.btnCancel );
      this.Controls.Add( this.btnOK );
      this.Controls.Add( this.btnImportJSON );
      this.Controls.Add( this.btnEdit );
      this.Controls.Add( this.btnDelete );
      this.Controls.Add( this.btnNewValue );
      this.Controls.Add( this.btnNewArray );
      this.Controls.Add( this.btnNewObject );
      this.Controls.Add( this.dgvPayload );
      this.Font = new System.Drawing.Font( "Tahoma", 8.25F );
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.HelpButton = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Payload";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Tag = "TXT=MQTT_PAYLOAD_0;";
      this.Text = "Payload";
      this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler( this.Payload_HelpButtonClicked );
      this.Load += new System.EventHandler( this.Payload_Load );
      ( (System.ComponentModel.ISupportInitialize)( this.dgvPayload ) ).EndInit();
      this.ResumeLayout( false );
      this.PerformLayout();
    }

    /// <summary>
    /// Tree grid holding the payload; each row is a TreeGridNode.
    /// </summary>
    private GartaVan.Controls.DataGridViewControlLib.TreeGridView dgvPayload;
    private DevComponents.DotNetBar.ButtonX btnNewObject;
    private DevComponents.DotNetBar.ButtonX btnNewArray;
    private DevComponents.DotNetBar.ButtonX btnNewValue;
    private DevComponents.DotNetBar.ButtonX btnDelete;
    private DevComponents.DotNetBar.ButtonX btnEdit;
    private DevComponents.DotNetBar.ButtonX btnImportJSON;
    private DevComponents.DotNetBar.ButtonX btnOK;
    private DevComponents.DotNetBar.ButtonX btnCancel;
    private DevComponents.DotNetBar.ButtonX btnUp;
    private DevComponents.DotNetBar.ButtonX btnDown;
    /// <summary>
    /// Entries in the New Array button's drop-down: a plain new array and a batch of elements.
    /// </summary>
    private DevComponents.DotNetBar.ButtonItem btnItemNewArray;
    private DevComponents.DotNetBar.ButtonItem btnItemBatch;
    private DevComponents.DotNetBar.LabelX lblPayloadSize;
    private DevComponents.DotNetBar.LabelX lblBytes;
    private DevComponents.DotNetBar.LabelX lblNumberOfIDs;
    private DevComponents.DotNetBar.LabelX lblMaximumDepth;
    private DevComponents.DotNetBar.LabelX lblNumber;
    private DevComponents.DotNetBar.LabelX lblDepth;
    /// <summary>
    /// Column fields in grid order; the Column constants index them by position.
    /// </summary>
    private GartaVan.Controls.DataGridViewControlLib.DataGridViewTextBoxColumnEx ID;
    private GartaVan.Controls.DataGridViewControlLib.TreeGridColumn NameTree;
    private GartaVan.Controls.DataGridViewControlLib.DataGridViewTextBoxColumnEx FormatDisplay;
    private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn Format;
    private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn Fixed;
    private GartaVan.Controls.DataGridViewControlLib.DataGridViewTextBoxColumnEx DataTypeDisplay;
    private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn DataType;
    private GartaVan.Controls.DataGridViewControlLib.DataGridViewTextBoxColumnEx DataDisplay;
    private GartaVan.Controls.DataGridViewControlLib.DataGridViewTextBoxColumnEx Data;
    private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn DeviceAddressCount;
    private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ByteSize;
    private DevComponents.DotNetBar.ButtonX btnExportJSON;

    #endregion
  }
}
