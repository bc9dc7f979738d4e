/*
 * Hosts a row of ModulePanel children laid out by FlowLayoutPanel, keeps one selected column
 * index, and turns the children's clicks, arrow keys and drag/drop into calls on the public
 * delegate fields. ModuleAdd wires five of each child's events back into this panel, and Dispose
 * detaches the same five handlers. A drag begins in ExpasionModuleDrag, which shows a translucent
 * borderless form holding a copy of the selected module's image and moves it with the cursor.
 * While the drag lasts, a timer scrolls the grandparent control when the pointer sits near its
 * left or right edge. ExpasionModuleDrop hides that form, stops the timer and reports the selected
 * index and the drop index, and every module is addressed by its position in Controls.
 */
namespace WINDLDR
{
	using Data;
	using System;
	using System.Drawing;
	using System.Windows.Forms;
		/// <summary>
		/// ConfigurationPanel の概説の注釈
		/// </summary>
	public class ConfigurationPanel : FlowLayoutPanel
	{
			///<summary>ModulePanelのSelectIndexが範囲外だったときに返す定数</summary>
		public static readonly int NON_SELECT_INDEX = -1;
			///<summary>ドラッグ中のモジュール移動位置を表現する影</summary>
		private System.Windows.Forms.Form myDragPanelImg = new System.Windows.Forms.Form();
			///<summary>myDragPanelImg上で影を埋める画像</summary>
		private System.Windows.Forms.PictureBox myDragPanelPicBox = new System.Windows.Forms.PictureBox();
			///<summary>モジュールがドラッグ中であるかを示すフラグ</summary>
		private bool myIsModuleDragNow = false;
			///<summary>インターバルタイマー(マウスカーソルがパネル端に来たらスクロールをさせる)</summary>
		private Timer myTimerTermAutoScroll = null;
			///<summary>選択中モジュールのカラムインデックス</summary>
		private int myColumnIndex = ConfigurationPanel.NON_SELECT_INDEX;
		/// <summary>
		/// When true, ExpasionModuleDrag resets the cursor, clears the drag flag and returns, so no
		/// shadow, timer or OnModuleDrag call happens. It is set through IsProhibitionDrag.
		/// </summary>
		private bool myIsProhibitionDrag = false;
			///<summary>モジュールがクリックされたときに呼ばれるデリゲートメソッド</summary>
		public delegate void DelegateOnModuleMouseClick(object sender, MouseEventArgs e);
		///<summary>モジュールがダブルクリックされたときに呼ばれるデリゲートメソッド</summary>
		public delegate void DelegateOnModuleMouseDoubleClick(object sender, MouseEventArgs e);
		///<summary>モジュールのドラッグ開始したときに呼ばれるデリゲートメソッド</summary>
		public delegate void DelegateOnModuleDrag(object sender, MouseEventArgs e, int dragIndex);
		///<summary>モジュールをドロップしたときに呼ばれるデリゲートメソッド</summary>
		public delegate void DelegateOnModuleDrop(object sender, MouseEventArgs e, bool isPressCtrlKey, int dragIndex, int dropIndex);
		///<summary>モジュール上でマウスカーソルが移動したときに呼ばれるデリゲートメソッド</summary>
		public delegate void DelegateOnModuleMove(object sender, MouseEventArgs e);
		///<summary>モジュールを左右カーソルキーで選択されるときに呼ばれるデリゲートメソッド</summary>
		public delegate void DelegateChangeForSelectedModuleWithKey(object sender);
		/// <summary>
		/// These are plain delegate fields, not events, and the handlers below invoke them
		/// directly, so the owner assigns each one before the matching interaction can reach it.
		/// </summary>
		public DelegateOnModuleMouseClick OnModuleMouseClick;
		public DelegateOnModuleMouseDoubleClick OnModuleMouseDoubleClick;
		public DelegateOnModuleDrag OnModuleDrag;
		public DelegateOnModuleDrop OnModuleDrop;
		public DelegateOnModuleMove OnModuleMove;
		public DelegateChangeForSelectedModuleWithKey OnChangeForSelectedModuleWithKey;
		#region プロパティ
		public int lineValue
		{
			get;
			set;
		}
		public bool lineVisible
		{
			get;
			set;
		}
		#endregion
		#region コンストラクタ
		/// <summary>
		/// パラメータのない「標準コンストラクタ」
		/// </summary>
		public ConfigurationPanel()
		{
			//スクロールバーの制御を行うプロパティのセット
			this.VScroll = false;
			// Scrolling is off on this panel; during a drag the scroll timer moves the
			// grandparent's AutoScrollPosition instead, so the grandparent acts as the scroll
			// container.
			this.HScroll = false;
			this.AutoScroll = false;

			//フォームを隠し、コントロールのクリアを行う
			myDragPanelImg.Hide();
			// The drag shadow form comes from the field initialiser and stays hidden until
			// DispInitDragModule shows it.
			myDragPanelImg.Controls.Clear();
		}
		/// <summary>
		/// 背景Doubleバッファを有効にするかを指定した「標準コンストラクタ」
		/// </summary>
		public ConfigurationPanel(bool isEnableDoubleBuffered)
			: this()
		{
			//指定されたダブルバッファの有効性プロパティをセットする
			this.DoubleBuffered = isEnableDoubleBuffered;
		}
		#endregion
		#region パブリックメソッドの実装
		/// <summary>
		/// リソースの解放を行う
		/// </summary>
		/// <param name="disposing">リソースを解放するときはtrue、しないときはfalse</param>
		protected override void Dispose(bool disposing)
		{
			//子の解放処理
			foreach (Control c in new System.Collections.ArrayList(this.Controls))
			{
				//子がModulePanelだったら処理を行う
				if(c is ModulePanel)
				{
					// The loop walks an ArrayList copy because each pass removes the child from
					// the live Controls collection. The five handlers added in ModuleAdd are
					// detached here, so the child no longer calls back into this panel.
					ModulePanel modulePanel=(ModulePanel)c;
					modulePanel.OnModuleClick -= this.OnModuleClick;
					modulePanel.OnModuleDoubleClick -= this.OnModuleDoubleClick;
					modulePanel.OnModuleDroped -= this.ExpasionModuleDrop;
					modulePanel.OnModuleMovingNow -= this.ExpasionModuleDrag;
					modulePanel.OnModulekeyDown -= this.OnModulekeyDown;

					// The child's background image is disposed and cleared whether or not
					// disposing is true.
					if (modulePanel.BackgroundImage != null)
					{
						modulePanel.BackgroundImage.Dispose();
						modulePanel.BackgroundImage = null;
					}
				}
				//子の解除
				this.Controls.Remove(c);
				// Children are removed in every case but disposed only on the managed path.
				if (disposing)
				{
					c.Dispose();
				}
			}
			//親のコントロールをクリアする
			this.Controls.Clear();

			if (disposing)
			{
				// The shadow form and its picture box belong to this panel and are released with
				// it.
				myDragPanelPicBox.Dispose();
				myDragPanelImg.Dispose();
			}

			base.Dispose(disposing);
		}
		/// <summary>
		/// モジュールパネルの追加を行う
		/// </summary>
		/// <param name="modulePanel">追加するモジュールパネルプロパティ</param>
		/// <param name="tagName">追加するモジュールのタグ名</param>
		/// <param name="moduleName">追加するモジュールのモジュール名</param>
		/// <param name="isEnableDrag">モジュールがドラッグ可能かを示すフラグ</param>
		/// <param name="isEnableDrop">モジュールがドロップ可能かを示すフラグ</param>
		/// <param name="slot">追加するモジュールのスロット値</param>
		public void ModuleAdd(ModulePanel modulePanel, string tagName, string moduleName, bool isEnableDrag, bool isEnableDrop, int slot)
		{
            // Any handler added here must also be removed in Dispose, which detaches these same
            // five.
            modulePanel.OnModuleClick += OnModuleClick;
            modulePanel.OnModuleDoubleClick += OnModuleDoubleClick;
            modulePanel.OnModuleDroped += ExpasionModuleDrop;
            modulePanel.OnModuleMovingNow += ExpasionModuleDrag;
            modulePanel.OnModulekeyDown += this.OnModulekeyDown;

            modulePanel.TagName = tagName;
			modulePanel.ModuleName = moduleName;
			modulePanel.IsEnableDrag = isEnableDrag;
			modulePanel.IsEnableDrop = isEnableDrop;
			modulePanel.DisplatedSlotNumber = slot;

			// A module's column index is its position in Controls, so modules added in order get
			// indices 0, 1, 2 and so on. Every index-based accessor in this class relies on that.
			this.Controls.Add(modulePanel);
		}
		/// <summary>
		/// モジュールがクリックされたときに呼ばれるメソッド
		/// </summary>
		/// <param name="sender">イベント発生元のオブジェクト</param>
		/// <param name="e">イベントデータ</param>
		public void OnModuleClick(object sender, MouseEventArgs e)
		{
			//イベント発生元のオブジェクトをモジュールパネルにキャスト
			ModulePanel nowSelectModule = sender as ModulePanel;

			//モジュールパネルのにキャストするのが可能ならば
			if (nowSelectModule != null)
			{
				//モジュールの選択をセットする
				myColumnIndex = ChangeModuleSelect(nowSelectModule);
			}
			//モジュールクリックのデリゲートメソッドを呼ぶ
			OnModuleMouseClick(this, e);
		}
		/// <summary>
		/// モジュールがダブルクリックされたときに呼ばれるメソッド
		/// </summary>
		/// <param name="sender">イベント発生元のオブジェクト</param>
		/// <param name="e">イベントデータ</param>
		public void OnModuleDoubleClick(object sender, MouseEventArgs e)
		{
			//イベント発生元のオブジェクトをモジュールパネルにキャスト
			ModulePanel nowSelectModule = sender as ModulePanel;

			//モジュールパネルのにキャストするのが可能ならば
			if (nowSelectModule != null)
			{
				//モジュールの選択をセットする
				myColumnIndex = ChangeModuleSelect(nowSelectModule);
			}
			//モジュールダブルクリックのデリゲートメソッドを呼ぶ
			OnModuleMouseDoubleClick(this, e);
		}
		/// <summary>
		/// 与えられたインデックスのモジュールの選択を有効にする
		/// </summary>
		/// <param name="index">選択モジュールのカラムインデックス値</param>
		public void SetSelectModule(int index)
		{
			//現在の選択カラムインデックスに引数の値をセットする
			myColumnIndex = index;

			// Passing NON_SELECT_INDEX clears the selection, so no module is drawn Selected and
			// each one shows ModuleError or NoSelected according to its IsMonitorError flag.
			SetMarkingModule(myColumnIndex);
		}
		/// <summary>
		/// モジュールの表示状態の変更を行う
		/// </summary>
		/// <param name="selectIndex">表示を状態変更したいインデックス値</param>
		public void SetMarkingModule(int selectIndex)
		{
			// Up to two modules can be drawn Selected at once, the stored selection and
			// selectIndex. For example, during a drag with selection 1 and the pointer over module
			// 3, both 1 and 3 are marked. Every other module shows ModuleError when IsMonitorError
			// is set and NoSelected otherwise.
			foreach (Control c in this.Controls)
			{
				//モジュールパネルのにキャストするのが可能ならば
				ModulePanel modulePanel = c as ModulePanel;
				if (modulePanel != null)
				{
					//制御中のモジュールパネルのコントロールコレクションインデックスを取得する
					int index = this.Controls.IndexOf(c);

					//制御しているモジュールが選択されているモジュール又は
					//引かれた引数と一致していれば
					if (((myColumnIndex != ConfigurationPanel.NON_SELECT_INDEX) && (index == myColumnIndex))||
						((selectIndex != ConfigurationPanel.NON_SELECT_INDEX) && (index == selectIndex)))
					{
						//モジュールを選択状態に変更
						modulePanel.SetModuleStatus(ModulePanel.ModuleStatus.Selected);
					}
					//モジュールエラー状態ならば
					else if (modulePanel.IsMonitorError)
					{
						//エラー状態に変更
						modulePanel.SetModuleStatus(ModulePanel.ModuleStatus.ModuleError);
					}
					else
					{
						//モジュール非選択状態に変更
						modulePanel.SetModuleStatus(ModulePanel.ModuleStatus.NoSelected);
					}
				}
			}
		}
		/// <summary>
		/// マウスポインタ位置にあるモジュールのインデックスを取得する
		/// </summary>
		/// <param name="mousePoint">マウスポインタのスクリーン座標</param>
		/// <returns>読み出しコントロールコレクションのインデックス値、ない場合はNON_SELECT_INDEX
		/// </returns>
		public int GetModuleIndexForMousePointer(Point mousePoint)
		{
			// Stays NON_SELECT_INDEX when the point lies over no module, such as the space after
			// the last one.
			int index = ConfigurationPanel.NON_SELECT_INDEX;

			// Each module converts the screen point to its own client coordinates. The first
			// module that contains the point ends the search, and its Controls index is returned.
			foreach (Control c in this.Controls)
			{
				//読み出しコントロールモジュールパネルのにキャストするのが可能ならば
				ModulePanel modulePanel = c as ModulePanel;
				if (modulePanel != null)
				{
					//マウスポインタが読み出しコントロール中に存在するかを調べる
					Point clientMousePoint = modulePanel.PointToClient(mousePoint);

					//読み出しコントロール中にマウスポインタが存在するならば
					if (modulePanel.ClientRectangle.Contains(clientMousePoint))
					{
						//見つかったモジュールのカラムインデックスを取得する
						index = this.Controls.IndexOf(c); ;
						//制御を外から抜ける
						break;
					}
				}
			}
			return index;
		}
		/// <summary>
		/// モジュール最終スロット位置にコントロールが存在するかを調べる
		/// </summary>
		/// <param name="mousePointer">マウスポインタのスクリーン座標</param>
		/// <returns>存在ならばtrue、無ければfalse</returns>
		public bool IsPresentInModuleAddArea(Point mousePointer)
		{
			//読み出すコントロールパネルの領域を取得する
			Rectangle tmpHostRect = this.ClientRectangle;

			//ModulePanelが1つでも存在していたら
			if (this.GetModuleNum() > 0)
			{
				//最終のコントロールの位置座標を調べる
				ModulePanel lastControl = this.GetModuleControl(this.GetModuleNum() - 1);
				// The test area starts at the right edge of the last module while keeping the
				// panel's width and height. For example, a last module at X 300 that is 100 wide
				// moves the rectangle's left edge to X 400. With no modules, the whole client area
				// counts.
				if (lastControl != null)
				{
					tmpHostRect.X = lastControl.Location.X + lastControl.Width;
				}
			}
			//マウスポインタのスクリーン座標を取得する
			Point pointClientMouse = this.PointToClient(mousePointer);

			return tmpHostRect.Contains(pointClientMouse);
		}
		/// <summary>
		/// マウスポインタ要素選択されたモジュールに存在するかを調べる
		/// </summary>
		/// <param name="mousePoint">マウスカーソルのスクリーン座標</param>
        /// <param name="selectIndex">選択されているモジュールのインデックス</param>
		/// <returns>存在ならばTrue、無ければfalse</returns>
		public bool IsMouseOverForSelectModule(Point mousePoint, int selectIndex)
		{
		   // With no selection the result is false even when the pointer is over a module.
		   if (selectIndex == ConfigurationPanel.NON_SELECT_INDEX)
			   return false;

			int mouseIndex = GetModuleIndexForMousePointer(mousePoint);

			if (selectIndex == mouseIndex)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// 登録されているモジュールの数を取得する
		/// </summary>
		/// <returns>登録されているモジュール数</returns>
		public int GetModuleNum()
		{
		   // Counts every child control, and the class treats that as the module count.
		   // GetModuleControl, by contrast, checks that the child at an index is a ModulePanel.
		   return this.Controls.Count;
		}
		/// <summary>
		/// 選択されているモジュールのカラムインデックス値を取得する
		/// </summary>
		/// <returns>選択モジュールのカラムインデックス値</returns>
		public int GetModuleSelectIndex()
		{
		   //読み出しエラーが出ないようにする
		   if(myColumnIndex >= GetModuleNum())
		   {
			   // An index past the end is pulled back to the count minus one, and then to 0 if
			   // that drops to -1 or below. For example, 5 modules with a stored index of 5 give
			   // 4, and 0 or 1 module gives 0. The stored selection itself is overwritten.
			   myColumnIndex=GetModuleNum()-1;
			   if(myColumnIndex <= ConfigurationPanel.NON_SELECT_INDEX)
			   {
					myColumnIndex=0;
			   }
		   }
		   return myColumnIndex;
		}
		/// <summary>
		/// 指定したインデックスのモジュールの高さを取得する
		/// </summary>
		/// <param name="index">高さを取得したいインデックスの値</param>
		/// <returns>指定したインデックスのモジュールの高さ pixel単位</returns>
		public int GetModuleHeight(int index)
		{
			// An index with no module gives a height of 0.
			int height = 0;

			//モジュールを制御する
			ModulePanel modulePanel = this.GetModuleControl(index);
			if (modulePanel != null)
			{
				height = modulePanel.Height;
			}
			return height;
		}
		/// <summary>
		/// 指定したインデックスのモジュールの高さを設定する
		/// </summary>
		/// <param name="index">高さを設定したいインデックスの値</param>
		/// <param name="height">設定する高さ pixel単位</param>
		/// <param name="imagePadding">画像背景画像の一端に合うようパディング位置をずらす設定値</param>
        /// <param name="selectLength">選択線分</param>
        public void SetModuleHeight(int index, int height, Padding imagePadding, int selectLength)
		{
			//モジュールを制御する
			ModulePanel modulePanel = this.GetModuleControl(index);
			// A height of zero or less skips the image rebuild and the padding change, but it is
			// still written to Height.
			if (modulePanel != null)
			{
				//モジュールの高さ設定がゼロ以上ならば
				if (height > 0)
				{
					//リサイズされた背景画像を作成する
					Image oldBackImg = modulePanel.BackgroundImage;
                    // The new bitmap is scaled from the current background to the module's width
                    // and the given height, each reduced by selectLength. For example, width 120,
                    // height 200 and selectLength 4 give 116 by 196. The old image is disposed
                    // only after the new one has been built from it and assigned. BackgroundImage
                    // must be set when height is positive.
                    Image newBackImg = new Bitmap(modulePanel.BackgroundImage, new Size(modulePanel.Width - selectLength, height - selectLength));
					modulePanel.BackgroundImage = newBackImg;
					oldBackImg.Dispose();

					//画像の位置をずらす値を設定する
					modulePanel.Padding = imagePadding;
				}
				//高さ設定
				modulePanel.Height = height;
			}
		}
		/// <summary>
		/// 引数と一致するインデックスのモジュールのエラー状態モードセット変数を取得する
		/// </summary>
		/// <param name="index">読み出すモジュールのインデックス</param>
		/// <returns>取得されたモジュールのエラー状態モードセットフラグ</returns>
		public bool GetModuleIsMonitorError(int index)
		{
			// Defaults to true, so an index without a module reads as being in error.
			bool status = true;

			//モジュールを制御する
			ModulePanel modulePanel = this.GetModuleControl(index);
			if (modulePanel != null)
			{
				status = modulePanel.IsMonitorError;
			}
			return status;
		}
		/// <summary>
		/// 引数と一致するインデックスのモジュールのエラー状態モードセットフラグを
		/// セットする
		/// </summary>
		/// <param name="index">設定するモジュールのインデックス</param>
		/// <param name="value">セットするエラー状態モードセットフラグの値</param>
		public void SetModuleIsMonitorError(int index, bool value)
		{
			//モジュールを制御する
			ModulePanel modulePanel = this.GetModuleControl(index);
			if (modulePanel != null)
			{
				// Only the flag changes. The drawn status follows at the next SetMarkingModule or
				// ChangeModuleSelect call.
				modulePanel.IsMonitorError = value;
			}
		}

        /// <summary>
        /// モジュールパネルのモジュールの上でキーが押されたときに呼ばれるメソッド
        /// </summary>
        /// <param name="sender">キーが押されたときのコントロールのオブジェクト</param>
        /// <param name="e">キーのイベントデータ</param>
		protected void OnModulekeyDown(object sender, PreviewKeyDownEventArgs e)
        {
			//何も選択されていなかったら処理を行わない
			if (myColumnIndex == ConfigurationPanel.NON_SELECT_INDEX)
			{
				// Arrow keys do nothing until a module has been selected by a click or by
				// SetSelectModule.
				return;
			}
			bool isSelectInfChange = false;
			int newSelectIndex = ConfigurationPanel.NON_SELECT_INDEX;

			// Left at column 0 and Right at the last column leave the selection unchanged and
			// raise no notification. For example, with 4 modules at column 3, Right computes 4,
			// which fails the test 4 <= 3.
			if (e.KeyCode == Keys.Left)
			{
				//左のカラム値を作成する
				newSelectIndex = myColumnIndex - 1;
				//左のカラム値が存在しているならば
				if (newSelectIndex >= 0)
				{
					SetSelectModule(newSelectIndex);
					isSelectInfChange = true;
				}
			}
			else if (e.KeyCode == Keys.Right)
			{
				//右のカラム値を作成する
				newSelectIndex = myColumnIndex + 1;
				//右のカラム値が存在しているならば
				if (newSelectIndex <= this.GetModuleNum() - 1)
				{
					SetSelectModule(newSelectIndex);
					isSelectInfChange = true;
				}
			}
			//選択情報を変更ならば
			if (isSelectInfChange)
			{
				//選択カラムにフォーカスセット
				SetFocusSelectModule(myColumnIndex);
				//外部にキーによるモジュール選択情報を変更したことを通知する
				OnChangeForSelectedModuleWithKey(this);
			}
        }

		/// <summary>
		/// マウスボタンの解放で行われる処理実装メソッド
		/// </summary>
		/// <param name="e">マウスのイベントデータ</param>
		/// <param name="isPressCtrlKey">Controlキーが押されているかを示すフラグ</param>
		public void ExpasionModuleDrop(object sender, MouseEventArgs e,bool isPressCtrlKey)
		{
			// Cleanup runs only when a drag actually started, but a plain release still reaches
			// the delegate call below. After cleanup, a drop over empty space right of the last
			// module is reported as the last index (with 5 modules, 4). A drop over other empty
			// space keeps NON_SELECT_INDEX.
			if (myIsModuleDragNow)
			{
				//ドラッグ影を削除する
				RemoveDragModule();

				//ドラッグ中のフラグをクリアする
				myIsModuleDragNow = false;

				//スクロールタイマが生成されていたら
				if (myTimerTermAutoScroll != null)
				{
					//タイマの停止
					myTimerTermAutoScroll.Stop();
					// The reference is dropped after Stop, so the next edge entry creates a new
					// timer.
					myTimerTermAutoScroll = null;
				}
				//マウスカーソルの変更
				Cursor.Current = Cursors.Default;
			}
			//選択されているモジュールのインデックスを取得する
			int selectIndex = GetModuleSelectIndex();
			//マウスポインタに存在するモジュールのインデックスを取得する
			int dropIndex = GetModuleIndexForMousePointer(Cursor.Position);
			//選択されていて、マウスポインタがモジュール追加エリアにあるならば
			if ((dropIndex == ConfigurationPanel.NON_SELECT_INDEX) &&
				(IsPresentInModuleAddArea(Cursor.Position))&&
				(this.GetModuleNum()>0))
			{
				//コントロールに追加する
				dropIndex = this.GetModuleNum() - 1;
			}
			//外部のデリゲートメソッドを呼ぶ
			OnModuleDrop(this,e, isPressCtrlKey,selectIndex, dropIndex);
		}
		/// <summary>
		/// マウスボタンの押下中に行われる処理実装メソッド
		/// </summary>
		/// <param name="e">マウスのイベントデータ</param>
		public void ExpasionModuleDrag(object sender, MouseEventArgs e)
		{
			//モジュールのドラッグが禁止ならば
			if (myIsProhibitionDrag)
			{
				// A prohibited drag also clears myIsModuleDragNow, so a later release skips the
				// shadow and timer cleanup.
				Cursor.Current = Cursors.Default;
				myIsModuleDragNow = false;
				return;
			}

			//マウスポインタにあるモジュールを調べる
			int dragIndex = GetModuleIndexForMousePointer(Cursor.Position);

			//マウスポインタに存在するModulePanelに対して表示変更を行う
            SetMarkingModule(dragIndex);

			//マウスボタン押下中にドラッグがされていないならば
			if (!myIsModuleDragNow)
			{
				//マウスカーソルの変更
				Cursor.Current = Cursors.Hand;

				//ドラッグ中のフラグを立てる
				myIsModuleDragNow = true;

				//スクロールタイマが生成されていたら
				if (myTimerTermAutoScroll != null)
				{
					//タイマの停止
					myTimerTermAutoScroll.Stop();
					// The first move event of a drag stops any leftover timer, shows the shadow
					// and reports the stored selection through OnModuleDrag. Later events take the
					// else branch.
					myTimerTermAutoScroll = null;
				}
				//ドラッグ影の初期化
				DispInitDragModule();

				//ドラッグ開始の通知
				OnModuleDrag(this, e, GetModuleSelectIndex());

			}
			else
			{
				//マウスポインタのスクリーン座標を取得する
				Point	mousePoint=Cursor.Position;
				//ドラッグ中の影を移動させる
				MoveDragModule(mousePoint);

				//スーパーコントロールの矩形領域を取得する
				Control BorderControl =this.GetSuperParent();
				//マウスカーソルがコントロール外部に存在しているならば
				if (!BorderControl.ClientRectangle.Contains(BorderControl.PointToClient(mousePoint)))
				{
					//カレントカーソルに禁止カーソルをセットする
					Cursor.Current = Cursors.No;
				}
				else
				{
					//マウスポインタにコントローラが存在するかを調べる
					ConfigurationPanel moduleHost = ConfigurationPanel.GetConfigurationPanelWithMouseCursor(this.Parent, mousePoint);

					//コントロールを取得できないならば
					if (moduleHost == null)
					{
						//自身のコントローラを参照する
						moduleHost = this;
					}
					//マウスポインタが示すモジュールのインデックスを取得する
					int index= moduleHost.GetModuleIndexForMousePointer(mousePoint);
					//マウスポインタがドロップ不可能なモジュールを示しているならば
					if ((index > -1) && (!moduleHost.GetModuleIsEnableDrop(index)))
					{
						//カレントカーソルに禁止カーソルをセットする
						Cursor.Current = Cursors.No;
					}
					else
					{
						//カレントカーソルに通常カーソルに変更
						Cursor.Current = Cursors.Hand;
                        // Raised only while the pointer is inside the grandparent and not over a
                        // module that refuses drops. The host under the pointer may be a sibling
                        // ConfigurationPanel under the same parent, so drop permission is read
                        // from that panel rather than this one.
                        OnModuleMove.Invoke(this, e);
					}
				}

				// GetIsTermArea returns -1 or 1 inside the grandparent's edge zones. Entering a
				// zone creates one repeating 700 ms timer, and leaving it stops the timer and
				// drops it.
				if (GetIsTermArea(mousePoint) != 0)
				{
					//スクロールタイマが生成されていないならば
					if (this.myTimerTermAutoScroll == null)
					{
						myTimerTermAutoScroll = new Timer();
						myTimerTermAutoScroll.Tick += (timerSender, timerArgs) =>
							{
								// Each tick reads the cursor again, so a tick after the pointer
								// has left the edge zone changes nothing.
								int isTerm = GetIsTermArea(Cursor.Position);
								if (isTerm == 0) return;

								if (this.GetSuperParent() is ScrollableControl)
								{
									ScrollableControl superCtrl = (ScrollableControl)this.GetSuperParent();

									Point p = superCtrl.AutoScrollPosition;
									// AutoScrollPosition reads back as negative offsets, so -p.X
									// turns it into the positive amount to set before adding 50
									// pixels toward the edge. For example, a reading of X -100 at
									// the right edge sets X 150.
									superCtrl.AutoScrollPosition = new Point(-p.X + 50 * isTerm, p.Y);
								}
							};
						//インターバル時間の設定(単位 msec)
						myTimerTermAutoScroll.Interval = 700;

						//タイマの開始
						myTimerTermAutoScroll.Start();
					}
				}
				else
				{
					if (myTimerTermAutoScroll != null)
					{
						//タイマの停止
						myTimerTermAutoScroll.Stop();
						myTimerTermAutoScroll = null;
					}
				}
			}
		}
		#endregion
		#region プロテクトメソッドの実装
		/// <summary>
		/// マウスポインタがパネルの端に存在するかを調べる
		/// </summary>
		/// <param name="mousePosition">マウスポインタのスクリーン座標</param>
		/// <returns>端に存在しないときは0、
		/// 端で左端に存在する場合は-１、右端に存在する場合は1</returns>
		private int GetIsTermArea(Point mousePosition)
		{
			//親コントロールを取得する
			Control host = GetSuperParent();

			//マウスポインタのクライアント座標を取得する
			Point clientMousePoint = host.PointToClient(mousePosition);

			//パネルにマウスポインタが存在しないならば
			if (!this.ClientRectangle.Contains(this.PointToClient(mousePosition)))
			{
				// The pointer must be inside this panel, not just the grandparent, before any edge
				// zone applies.
				return 0;
			}
			//左端にマウスポインタが存在しているならば
			if (clientMousePoint.X < (host.Width * 10 / 100))
			{
				// Each edge zone is the outer tenth of the grandparent's width, using integer
				// arithmetic. For a width of 800, a client X below 80 gives -1 and an X above 720
				// gives 1.
				return -1;
			}
			//右端にマウスポインタが存在しているならば
			if (clientMousePoint.X > (host.Width - (host.Width * 10 / 100)))
			{
				return 1;
			}
			//左右端にマウスポインタが存在していなければ
			return 0;
		}
		#endregion
		#region モジュール情報の取得/設定の実装
		/// <summary>
		/// 引数と一致するインデックスのモジュールのタグ名を取得する
		/// </summary>
		/// <param name="index">読み出すモジュールのインデックス</param>
		/// <returns>取得されたタグ名、モジュールが無ければ空文字列</returns>
		public string GetTagName(int index)
		{
			string tagName = "";

			ModulePanel modulePanel = this.GetModuleControl(index);
			if (modulePanel != null)
			{
				tagName = modulePanel.TagName;
			}
			return tagName;
		}
		/// <summary>
		/// 引数と一致するインデックスのモジュールのタグ名をセットする
		/// </summary>
		/// <param name="index">設定するモジュールのインデックス</param>
		/// <param name="tagName">セットするタグ名</param>
		public void SetTagName(int index, string tagName)
		{
			ModulePanel modulePanel = this.GetModuleControl(index);
			if (modulePanel != null)
			{
				modulePanel.TagName = tagName;
			}
		}
		/// <summary>
		/// 引数と一致するインデックスのモジュールのモジュール名を取得する
		/// </summary>
		/// <param name="index">読み出すモジュールのインデックス</param>
		/// <returns>取得されたモジュール名、モジュールが無ければ空文字列</returns>
		public string GetModuleName(int index)
		{
			string moduleName = "";

			ModulePanel modulePanel = this.GetModuleControl(index);
			if (modulePanel != null)
			{
				moduleName = modulePanel.ModuleName;
			}
			return moduleName;
		}
		/// <summary>
		/// 引数と一致するインデックスのモジュールのモジュール名をセットする
		/// </summary>
		/// <param name="index">設定するモジュールのインデックス</param>
		/// <param name="moduleName">セットするモジュール名</param>
		public void SetModuleName(int index, string moduleName)
		{
			ModulePanel modulePanel = this.GetModuleControl(index);
			if (modulePanel != null)
			{
				modulePanel.ModuleName = moduleName;
			}
		}
		/// <summary>
		/// 引数と一致するインデックスのモジュールがドロップ可能かを取得する
		/// </summary>
		/// <param name="index">読み出すモジュールのインデックス</param>
		/// <returns>ドロップ可能ならばtrue、不可能又はモジュールが無ければfalse</returns>
		public bool GetModuleIsEnableDrop(int index)
		{
			bool isEnableDrop = false;

			ModulePanel modulePanel = this.GetModuleControl(index);
			if (modulePanel != null)
			{
				isEnableDrop = modulePanel.IsEnableDrop;
			}
			return isEnableDrop;
		}
		/// <summary>
		/// 引数と一致するインデックスのモジュールのドロップ可能フラグをセットする
		/// </summary>
		/// <param name="index">設定するモジュールのインデックス</param>
		/// <param name="flag">セットするドロップ可能フラグ</param>
		public void SetModuleIsEnableDrop(int index, bool flag)
		{
			ModulePanel modulePanel = this.GetModuleControl(index);
			if (modulePanel != null)
			{
				modulePanel.IsEnableDrop = flag;
			}
		}
		/// <summary>
		/// 引数と一致するインデックスのモジュールの相対位置を取得する
		/// </summary>
		/// <param name="index">読み出すモジュールのインデックス</param>
		/// <returns>モジュールの位置、モジュールが無ければ既定値</returns>
		public Point GetLocationRelative(int index)
		{
			Point location = default(Point);

			ModulePanel modulePanel = this.GetModuleControl(index);
			if (modulePanel != null)
			{
				location = modulePanel.Location;
			}
			return location;
		}
		/// <summary>
		/// 引数と一致するインデックスのモジュールのサイズを取得する
		/// </summary>
		/// <param name="index">読み出すモジュールのインデックス</param>
		/// <returns>モジュールのサイズ、モジュールが無ければ既定値</returns>
		public Size GetModuleSize(int index)
		{
			Size size = default(Size);

			ModulePanel modulePanel = this.GetModuleControl(index);
			if (modulePanel != null)
			{
				size = modulePanel.Size;
			}
			return size;
		}
		/// <summary>
		/// 引数と一致するインデックスのモジュールにフォーカスをセットする
		/// </summary>
		/// <param name="index">フォーカスをセットするモジュールのインデックス</param>
		public void SetFocusSelectModule(int index)
		{
			// NON_SELECT_INDEX is filtered out here. Other out-of-range indices reach
			// GetModuleControl, which returns null, so nothing is focused.
			if (index != ConfigurationPanel.NON_SELECT_INDEX)
			{
				ModulePanel modulePanel = this.GetModuleControl(index);
				if (modulePanel != null)
				{
					modulePanel.Focus();
				}
			}
		}
		/// <summary>
		/// 引数と一致するインデックスのモジュールのスロット番号を取得する
		/// </summary>
		/// <param name="index">読み出すモジュールのインデックス</param>
		/// <returns>スロット番号、モジュールが無ければ0</returns>
		public int GetSlotNumber(int index)
		{
			ModulePanel modulePanel = this.GetModuleControl(index);
			if (modulePanel != null)
			{
				return modulePanel.DisplatedSlotNumber;
			}
			return 0;
		}
		#endregion
		#region プライベートメソッドの実装
		/// <summary>
		/// 引数の制御対象モジュールを選択状態にして残りのモジュールを非選択状態に
		/// 変更する
		/// </summary>
		/// <param name="nowSelectModule">制御中の選択モジュール</param>
		/// <returns>制御中のモジュールのカラムインデックス値
		/// 引数が不正ならNON_SELECT_INDEXを返す</returns>
		private int ChangeModuleSelect(ModulePanel nowSelectModule)
		{
			// Unlike SetMarkingModule, at most one module ends up Selected here. The result stays
			// NON_SELECT_INDEX when nowSelectModule is not a child of this panel, and the click
			// handlers store that value, which clears the selection.
			int selectIndex = ConfigurationPanel.NON_SELECT_INDEX;
			//登録されている全てのモジュールに対して表示の変更をかける
			foreach (Control c in this.Controls)
			{
				//モジュールパネルのにキャストするのが可能ならば
				ModulePanel modulePanel = c as ModulePanel;
				if (modulePanel != null)
				{
					//制御しているモジュールが引数と一致していたら
					if((nowSelectModule != null) && (modulePanel == nowSelectModule))
					{
						//モジュールを選択状態に変更
						modulePanel.SetModuleStatus(ModulePanel.ModuleStatus.Selected);
						//選択モジュールのカラムインデックスを取得する
						selectIndex = this.Controls.IndexOf(c);
					}
					//モジュールがエラー状態ならば
					else if (modulePanel.IsMonitorError)
					{
						//エラー状態に変更
						modulePanel.SetModuleStatus(ModulePanel.ModuleStatus.ModuleError);
					}
					else
					{
						//モジュールを非選択状態に変更
						modulePanel.SetModuleStatus(ModulePanel.ModuleStatus.NoSelected);
					}
				}
			}
			return selectIndex;
		}
		/// <summary>
		/// 引数のインデックスに該当するModulePanelコントロールを取得する
		/// </summary>
		/// <param name="index">取得したいModuleのインデックス値</param>
		/// <returns>引数に一致するModulePanelコントロールオブジェクト、ただし引数が不正ならばnull</returns>
		private ModulePanel GetModuleControl(int index)
		{
			// Matches on IndexOf, so an index outside 0 to Count-1, or one that names a
			// non-ModulePanel child, gives null. Each accessor above turns that null into its
			// default value.
			ModulePanel controlPanel = null;
			//コントロールコレクションから探す
			foreach (Control c in this.Controls)
			{
				//モジュールパネルのにキャストするのが可能ならば
				ModulePanel modulePanel = c as ModulePanel;
				if ((modulePanel != null) && (this.Controls.IndexOf(c) == index))
				{
					controlPanel = modulePanel;
					break;
				}
			}
			return controlPanel;
		}
		/// <summary>
		/// ドラッグ中の初期化を行う
		/// </summary>
		private void DispInitDragModule()
		{
			//制御中のコントロールを取得する
			ModulePanel modulePanel = this.GetModuleControl(myColumnIndex);

			//引数が不正ならば
			if (modulePanel == null)
			{
				// With no selected module no shadow is shown, although ExpasionModuleDrag still
				// sets the drag flag and notifies OnModuleDrag.
				return;
			}
			//フォームの枠線をなくす
			myDragPanelImg.FormBorderStyle = FormBorderStyle.None;
			//フォームの最小サイズをセットする
			myDragPanelImg.MinimumSize = new Size(1, 1);
			//フォームのサイズをセットする
			myDragPanelImg.Width = modulePanel.Width;
			// The shadow is sized to the module, and the 1 by 1 MinimumSize allows very small
			// modules to be matched.
			myDragPanelImg.Height = modulePanel.Height;
			//フォームのひょうじ変更をセットする
			myDragPanelImg.Opacity = 0.2;
			//ステータスバーへの表示可不を設定する
			myDragPanelImg.ShowInTaskbar = false;
			//現在の背景画像からサイズ変更した背景画像を作る
			Bitmap ba = (System.Drawing.Bitmap)modulePanel.BackgroundImage;
			// The shadow shows a same-size copy of the module's Bitmap background, so
			// RemoveDragModule can dispose the copy without touching the module's own image.
			Bitmap bb = new Bitmap(ba.Width, ba.Height);
			using (Graphics g = System.Drawing.Graphics.FromImage(bb))
			{
				g.DrawImage(
					ba,
					new Rectangle(0, 0, bb.Width, bb.Height),
					0, 0, ba.Width, ba.Height,
					System.Drawing.GraphicsUnit.Pixel);
			}
			//ピクチャボックスのサイズをセットする
			myDragPanelPicBox.Width = modulePanel.Width;
			myDragPanelPicBox.Height = modulePanel.Height;
			//ピクチャボックスの背景画像設定方法をセットする
			myDragPanelPicBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			//ピクチャボックスの背景画像視点をセットする
			myDragPanelPicBox.BackgroundImage = bb;
			//フォームにピクチャボックスを張る
			myDragPanelImg.Controls.Add(myDragPanelPicBox);
			//フォームを一番上のフォームに設定
			myDragPanelImg.TopMost = true;
			//フォームを表示をする
			myDragPanelImg.Show();
			//フォームの位置をセットする
			MoveDragModule(Cursor.Position);
		}
		/// <summary>
		/// ドラッグ中のモジュールの移動を行う
		/// </summary>
		/// <param name="mousePoint">マウスポインタのスクリーン座標</param>
		private void MoveDragModule(Point mousePoint)
		{
			//フォームの標示位置を計算する
			Point imgPointToClient = new Point(
				mousePoint.X - (myDragPanelImg.Width/2),
				mousePoint.Y - (myDragPanelImg.Height/2));
			//フォームをそのの標示位置にセットする
			myDragPanelImg.Location = imgPointToClient;

			//このコントロールの親の親コントロールを取得する
			Control sibl = GetSuperParent();
			if (sibl != null)
			{
				//親の親コントロールをフォーカスする
				sibl.Focus();
			}
		}
		/// <summary>
		/// ドラッグ影を削除する
		/// </summary>
		private void RemoveDragModule()
		{
			//ピクチャボックスから背景画像を削除する
			if (myDragPanelPicBox.BackgroundImage != null)
			{
				// This disposes the bitmap copy made in DispInitDragModule. Clearing the form's
				// controls lets the next drag add the picture box again.
				myDragPanelPicBox.BackgroundImage.Dispose();
			}
			myDragPanelPicBox.BackgroundImage = null;
			//フォームのコントロールコレクションを全てクリアする
			myDragPanelImg.Controls.Clear();
			//フォームを表示を削除する
			myDragPanelImg.Hide();
		}

		#endregion
		#region モニタモードメソッドの実装
		public void SetMonitorModeAllClear()
		{
			// Only the flags are cleared. The drawn statuses change at the next marking call.
			foreach (object i in this.Controls)
			{
				Control c = i as Control;
				//モジュールパネルのにキャストするのが可能ならば
				ModulePanel modulePanel = c as ModulePanel;
				if (modulePanel != null)
				{
					modulePanel.IsMonitorError = false;
				}
			}
		}
		/// <summary>
		/// 引数のインデックス値のモジュールをモニタエラー状態にセットする
		/// </summary>
		/// <param name="index">モニタエラー状態にセットするモジュールのインデックス</param>
		public void SetMonitorModeError(int index)
		{
			// Unlike SetModuleIsMonitorError, this also draws the module as ModuleError at once,
			// even when it is the selected one.
			ModulePanel modulePanel = GetModuleControl(index);
			if (modulePanel == null)
			{
				return;
			}
			//エラーモードにセットする
			modulePanel.IsMonitorError = true;

			//モジュールをエラー状態に変更
			modulePanel.SetModuleStatus(ModulePanel.ModuleStatus.ModuleError);
		}
		#endregion
		#region ゲッター/セッターの実装
		#region プロテクトゲッター/セッターの実装
		/// <summary>
		/// このコントロールの親の親コントロールを返すメソッド
		/// </summary>
		/// <returns>親の親のコントロールオブジェクト</returns>
		protected System.Windows.Forms.Control GetSuperParent()
		{
			// The grandparent is the scroll container, the bounds for edge zones, and the area
			// outside which the drag cursor turns to No.
			if (this.Parent == null)
			{
				return null;
			}
			else
			{
				return this.Parent.Parent;
			}
		}
		#endregion
		/// <summary>
		/// モジュールドラッグを禁止するかを表すフラグを取得、格納する
		/// </summary>
		public bool IsProhibitionDrag
		{
			get
			{
				return myIsProhibitionDrag;
			}
			set
			{
				myIsProhibitionDrag=value;
			}
		}
		#endregion
		#region プライベートクラスメソッドの実装
		/// <summary>
		/// 引数が持っているコントール要素からマウスポインタを保有しているコントロールを
		/// 探し出す
		/// </summary>
		/// <param name="parentsControle">検索対象となるコントロール</param>
		/// <param name="mousePoint">マウスポインタのスクリーン座標</param>
		/// <returns>見つかかったコントロール</returns>
		public static ConfigurationPanel GetConfigurationPanelWithMouseCursor(Control parentsControle, Point mousePoint)
		{

			// Searches only the direct children of the given control and returns the first
			// ConfigurationPanel whose client area contains the screen point, or null when none
			// does.
			if (parentsControle == null)
			{
				return null;
			}
			ConfigurationPanel configurationPanel = null;
			foreach (Control control in parentsControle.Controls)
			{
				//コントロールがコンティグレーション要素ならば
				if (control is ConfigurationPanel)
				{
					//コントロールにマウスポインタがあるならば
					if(control.ClientRectangle.Contains(control.PointToClient(mousePoint)))
					{
						//引数と一致するコントロールがが見つかった
						configurationPanel = (ConfigurationPanel)control;

						//制御を外部から抜ける
						break;
					}
				}
			}
			return configurationPanel;
		}
		#endregion
	}
}
