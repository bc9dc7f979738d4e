/*
 * Serves as a base user control for MQTT setting panels, giving derived controls shared helpers
 * rather than a fixed flow of its own. InitializeSettings stores the parent table and resets
 * FocusError, and it must run before derived code relies on either. The static import helpers open
 * a file dialog, convert or read the chosen certificate or private key, and show a localized error
 * box on failure, so callers only test the returned bool. The remaining members keep text boxes to
 * allowed characters, report design mode for nested controls, and swap a grid's built-in tool tip
 * for an owner-drawn one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GartaVan.Functions;
using GartaVan.MQTT.DataClasses;
using GartaVan.MQTT.Interface;
using GartaVan.SSLTLS;

namespace GartaVan.MQTT.Dialog
{
	public class UctrlSettingBase : UserControl, ISettingInitialize
	{
		#region メンバ変数

		/// <summary>
		/// 親の MQTTTable クラスのインスタンスです。
		/// </summary>
		protected IMQTTTable mqttTable;
		/// <summary>
		///  デフォルトでSymbolTableを使用してほしくないコントロールでの誤動作を防ぐため、ロード時にSymbolTableのIDを指定しています。
		/// </summary>
		protected readonly int symbolTableID = -1;

		private const string ToolTipFont = "Segoe UI Symbol";
		private const int ToolTipFontSize = 9;

        #endregion

        public Action FocusError { get; set; }

        #region プロパティ

        /// <summary>
        /// base.DesignMode is true only for a control that is sited directly, so a control nested
        /// inside another designed control reads false; this walks up the parents and stops at the
        /// first site in design mode.
        /// </summary>
        public new bool DesignMode
		{
			get
			{
				bool result = base.DesignMode;
				for (Control current = base.Parent; current != null && !result; current = current.Parent)
				{
					if (current.Site != null)
					{
						result |= current.Site.DesignMode;
					}
				}

				return result;
			}
		}

		#endregion

        #region 初期化
        public virtual void InitializeSettings(IMQTTTable mqttTable)
        {
            this.mqttTable = mqttTable;
            // Resets FocusError to an empty delegate so callers can invoke it without a null check
            // until a derived control assigns a real action.
            this.FocusError = delegate ()
            {

            };
        }

        #endregion
        #region 設定ファイル入出力

        /// <summary>
        /// CreateCells sizes the row's cells to match the grid's current columns; derived controls
        /// can override this to build rows differently.
        /// </summary>
        protected virtual DataGridViewRow CreateNewRow(DataGridView targetDataGridView)
		{
			var ret = new DataGridViewRow();
			ret.CreateCells(targetDataGridView);
			return ret;
		}



		/// <summary>
		/// 証明書(PEMファイル)をPEMファイルから読み込みます。
		/// </summary>
		/// <param name="certificates">証明書(PEM)を格納するbyte型の配列</param>
		/// <returns>証明書(PEM)を読み込めたらtrue、そうでなければfalse</returns>
		protected static bool ImportCertificateFile(ref List<byte[]> certificates, int count = int.MaxValue)
		{
			// 証明書選択ダイアログ表示
			string filename;
			if (System.Windows.Forms.DialogResult.OK != OpenSelectFile(out filename, MQTTManager.Instance.FuncGetMLString("FILE_TYPE_CERTIFICATE") + "|" + MQTTManager.Instance.FuncGetMLString("FILE_TYPE_CERTIFICATE_DER") + "|" + MQTTManager.Instance.FuncGetMLString("ALL_FILES")))
			{
				return false;
			}

			// MQTT用の証明書ファイルから証明書を読み込みます。
			return ImportCertificateFile(ref certificates, filename, count);
		}

		/// <summary>
		/// 証明書(PEMファイル)をPEMファイルから読み込みます。
		/// </summary>
		/// <param name="certificates">証明書(PEM)を格納するbyte型の配列</param>
		/// <returns>証明書(PEM)を読み込めたらtrue、そうでなければfalse</returns>
		protected static bool ImportCertificateFile(ref List<byte[]> certificates, string filename, int count = int.MaxValue)
		{
			// MQTT用の証明書ファイルから証明書を読み込みます。
			var result = MQTTBasicSettings.ReadCertificateFile(filename, ref certificates, count);
			// Only these two result codes are handled as failures, so any other ResultCode
			// returned by ReadCertificateFile counts as success and returns true.
			if (result == MQTTBasicSettings.ResultCode.InvalidSizeOfCertificate)
			{
				MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_INVALID_SIZE_OF_CERTIFICATE_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			else if (result == MQTTBasicSettings.ResultCode.InvalidPEM)
			{
				MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_INVALID_PEM_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			return true;
		}

		/// <summary>
		/// 秘密鍵(PEMファイル)をPEMファイルから読み込みます。
		/// </summary>
		/// <param name="privateKey">秘密鍵(PEM)を格納するbyte型の配列</param>
		/// <returns>秘密鍵(PEM)を読み込めたらtrue、そうでなければfalse</returns>
		protected static bool ImportPrivateKeyFile(out byte[] privateKey)
		{
			privateKey = null;

			// 秘密鍵ファイル選択ダイアログ表示
			string filename;
			// On cancel the method returns false with privateKey still null.
			if (System.Windows.Forms.DialogResult.OK != OpenSelectFile(out filename, MQTTManager.Instance.FuncGetMLString("FILE_TYPE_PRIVATEKEY") + "|" + MQTTManager.Instance.FuncGetMLString("FILE_TYPE_PRIVATEKEY_DER") + "|" + MQTTManager.Instance.FuncGetMLString("ALL_FILES")))
			{
				return false;
			}

			// MQTT用の秘密鍵ファイルから鍵を読み込みます。
			var result = false;

			byte[] derBytes;

			// Converts the selected key file to DER bytes and reports an error when the key is
			// longer than 3072 bits, the same limit quoted in the error message below.
			EnumDERConvertErrorType convretrningResult = TLSCryptographyHelper.ConvertToDERForPrivateKeyFile(filename, out derBytes, 3072);

			switch (convretrningResult)
			{
				case EnumDERConvertErrorType.NoError:
					// derBytes is read only on NoError, and its contents are copied into a new
					// array that the caller receives.
					privateKey = new byte[derBytes.Length];
					Array.Copy(derBytes, privateKey, derBytes.Length);
					result = true;
					break;
				case EnumDERConvertErrorType.PrivateKeySizeOver:
					MessageBox.Show(string.Format(MQTTManager.Instance.FuncGetMLStringWithDefault("MQTT_ERROR_INVALID_KEY_LENGTH_0", "Key length of the private key exceeds {0} bits."), 3072), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
					break;
				default:
					MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_INVALID_PEM_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
					break;
			}

			return result;
		}

		/// <summary>
		/// ファイル選択ダイアログを表示し、ファイルを開くためのダイアログボックスの結果を返します。
		/// </summary>
		/// <param name="filename">選択されたファイル名</param>
		/// <param name="filter">表示されるファイル名入力フィールドのファイルの種類を選択するボックスに表示される、現在の選択肢を定義する文字列。</param>
		/// <returns>ダイアログが選択された、または選択されなかった場合の値</returns>
		protected static DialogResult OpenSelectFile(out string filename, string filter)
		{
			// ファイルを開くウィンドウのインスタンス宣言
			filename = string.Empty;
			using (OpenFileDialog ofd = new OpenFileDialog())
			{
				// プロパティを指定する
				// 存在しないファイルの名前が指定された場合に警告を表示するか
				ofd.CheckFileExists = true;
				// 存在しないパスが指定されたとき警告を表示するか
				ofd.CheckPathExists = true;

				// [ファイルの種類]ボックスに表示される選択肢を指定する
				ofd.Filter = filter;

				// ダイアログを表示する
				var ret = ofd.ShowDialog();
				// On any result other than OK the dialog result is passed back and filename stays
				// empty.
				if (ret != DialogResult.OK)
				{
					return ret;
				}

				filename = ofd.FileName;
			}

			return DialogResult.OK;
		}

		private static string SubstringText(string text, string startKeyword, string endKeyword)
		{
			var iBegin = text.IndexOf(startKeyword);

			if (iBegin == -1)
				return string.Empty;

			var iEnd = text.IndexOf(endKeyword);
			if (iEnd == -1)
				return string.Empty;

			if (iBegin > iEnd)
				return string.Empty;

			var tmp = text.Substring(iBegin, iEnd - iBegin + endKeyword.Length);

			return tmp;
		}

		/// <summary>
		/// ASCIIコードのみの文字列か不正な文字による半角文字のみの文字列の場合
		/// </summary>
		protected void ASCIIOnly_TextChanged(object sender, EventArgs e)
		{
			var ctrl = (TextBox)sender;

			// Detaches the handler first because Undo changes Text, which would raise TextChanged
			// again and run this check recursively.
			ctrl.TextChanged -= ASCIIOnly_TextChanged;

			if (!CommonGlobalFunctions.IsHalfAlphaNumericSymbolsString(ctrl.Text, true))
			{
				// Undo restores the text from before the last edit, so a rejected keystroke or
				// paste is rolled back as a whole.
				ctrl.Undo();
			}

			// Clearing the undo buffer makes the accepted text the point that the next Undo
			// returns to.
			ctrl.ClearUndo();

			ctrl.TextChanged += ASCIIOnly_TextChanged;
		}

		/// <summary>
		/// ASCIIコードのみの文字列か不正な文字による半角文字のみの文字列の場合
		/// </summary>
		protected void ASCIIOnlyExceptBlank_TextChanged(object sender, EventArgs e)
		{
			var ctrl = (TextBox)sender;

			ctrl.TextChanged -= ASCIIOnlyExceptBlank_TextChanged;

			// Works like ASCIIOnly_TextChanged, differing only in passing false instead of true to
			// the character check.
			if (!CommonGlobalFunctions.IsHalfAlphaNumericSymbolsString(ctrl.Text, false))
			{
				ctrl.Undo();
			}

			ctrl.ClearUndo();

			ctrl.TextChanged += ASCIIOnlyExceptBlank_TextChanged;
		}
		#endregion

		#region その他
		public static void SetToolTip(DataGridView dgv)
		{
			var ToolTip = new ToolTip { OwnerDraw = true, ShowAlways = true, BackColor = Color.White };
			ToolTip.Draw += ToolTip_Draw;
			ToolTip.Popup += ToolTip_Popup;
			// Uses reflection to reach the grid's private tool tip holder and replace its ToolTip
			// with this owner-drawn one; if either private field name is absent, GetField returns
			// null and the call throws.
			var fieldInfo = typeof(DataGridView).GetField("toolTipControl", BindingFlags.Instance | BindingFlags.NonPublic);
			(fieldInfo.FieldType.GetField("toolTip", BindingFlags.Instance | BindingFlags.NonPublic)).SetValue(fieldInfo.GetValue(dgv), ToolTip);
		}

		private static void ToolTip_Popup(object sender, PopupEventArgs e)
		{
			using (var font = new Font(ToolTipFont, ToolTipFontSize))
			{
				// ダイアログにはパディングを入れます
				var textSize = TextRenderer.MeasureText(((ToolTip)sender).GetToolTip(e.AssociatedControl), font);
				// Adds 6 pixels to each side length, for example a 100x15 measured text gives a
				// 106x21 tip, leaving room for the 3-pixel offset used in ToolTip_Draw.
				e.ToolTipSize = new Size(textSize.Width + 6, textSize.Height + 6);
			}
		}

		private static void ToolTip_Draw(object sender, DrawToolTipEventArgs e)
		{
			e.DrawBackground();
			e.DrawBorder();
			// The font is created and disposed on every draw, matching the font measured in
			// ToolTip_Popup so the text fits the computed size.
			using (var font = new Font(ToolTipFont, ToolTipFontSize))
			{
				// Draws the text 3 pixels in from the left and centered vertically; NoPrefix keeps
				// ampersands from being treated as mnemonic markers.
				TextRenderer.DrawText(e.Graphics, e.ToolTipText, font, new Rectangle(new Point(3, 0), e.Bounds.Size), SystemColors.InfoText, TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter);
			}
		}

		
		#endregion
	}
}
