/*
 * Extends the memory grid for live monitoring. Cell contents come from monitor values that
 * UpdateWindow reads through the controller's data adapter. Double-click, Enter or the first
 * context-menu item flips one bit of the clicked memory cell and writes the label's value back to
 * the device. GetMonitorInfoList turns the visible rows, from the top row to an estimated bottom
 * row, into MonitorInfo entries, one per word for word-based label types. Scrolling, resizing and
 * top-row changes stop monitoring and restart it from a 100 ms timer once a 300 ms deadline
 * passes, and each new request pushes that deadline back. ResetColumnFormat rebuilds the column
 * layout from the display type, and m_iColumnWidthList keeps column widths divided by the font
 * ratio so they can be rescaled when the font changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
	/// <summary>
	/// Binary Watch グリッドコントロールクラス
	/// </summary>
	public class OnlineGridControl : MemoryGridControl
	{
		#region フィールド

		/// <summary>
		/// テキストカラム数
		/// </summary>
		protected int isShowTextCol = 0;

		/// <summary>
		/// ToolTip
		/// </summary>
		protected System.Windows.Forms.ToolTip m_toolTip;

		/// <summary>
		/// ホバー行
		/// </summary>
		protected int m_hooverRow = -1;

		/// <summary>
		/// ホバーカラム
		/// </summary>
		protected int m_hooverCol = -1;

		/// <summary>
		/// 列幅
		/// </summary>
		protected List<int> m_iColumnWidthList = new List<int>(new int[5] { -1, -1, -1, -1, -1 });

		/// <summary>
		/// スクロールバー操作フラグ
		/// </summary>
		protected bool m_bScrollBarOperateFlg;

		/// <summary>
		/// リフレッシュ設定日時
		/// </summary>
		private DateTime m_RefreshDateTime;

		#endregion フィールド
		#region コンポーネント

		/// <summary>
		/// コンポーネント
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// ImageList
		/// </summary>
		private System.Windows.Forms.ImageList imageList1;

		/// <summary>
		/// ContextMenu
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenu;

		#region プロパティ
		/// <summary>
		/// コントローラ
		/// </summary>
		private OnlineController OnlineController
		{
			get
			{
				// Casts the base Controller. A null Controller yields null, which RestartMonitor
				// and OnSizeChanged check for; a controller of any other type throws
				// InvalidCastException on access.
				return (OnlineController)Controller;
			}
		}

		/// <summary>
		///  マッピング情報
		/// </summary>
		private OnlineCellDeviceMapper OnlineMapper
		{
			get
			{
				// Casts the base Mapper in the same way, so a mapper of another type throws
				// InvalidCastException when this property is read.
				return (OnlineCellDeviceMapper)Mapper;
			}
		}
		#endregion プロパティ
		/// <summary>
		/// リフレッシュタイマー
		/// </summary>
		private System.Windows.Forms.Timer m_RefreshTimer = new System.Windows.Forms.Timer();
		#endregion コンポーネント
		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public OnlineGridControl() : base()
		{
			// このメソッドは、デザイナで必要です。
			InitializeComponent();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="container">IContainer</param>
		public OnlineGridControl(System.ComponentModel.IContainer container) : base(container)
		{
			///
			/// この機能のサポートに必要です。
			///
			container.Add(this);
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}
		#endregion コンストラクタ
		#region メソッド

		#region public

		/// <summary>
		/// 初期化処理
		/// </summary>
		public override void Initialize()
		{
			// Registers the cell model that QueryTextCellInfo assigns as the CellType of
			// text-column cells; without this entry those cells would name a cell type the grid
			// does not know.
			this.CellModels["RowEditText"] = new RowEditTextModel(Model);

			base.Initialize();

			//RestartMonitor用のタイマーイベントを登録
			m_RefreshTimer.Tick += new EventHandler(OnRestartMonitor);

			// A minimum of 1 lets the user drag columns down to one pixel. OnColWidthsChanging
			// then raises any width that is too small, and OnColsHiding refuses to hide the
			// column.
			MinResizeColSize = 1;

			// The tooltip exists only after Initialize has run, and OnMouseMove calls SetToolTip
			// on it directly. A 100 ms initial delay and a zero reshow delay make the tooltips for
			// labels and comments appear quickly when the hovered cell changes.
			m_toolTip = new System.Windows.Forms.ToolTip();
			m_toolTip.InitialDelay = 100;
			m_toolTip.ReshowDelay = 0;
		}

		/// <summary>
		/// Grid表上にてEnterキー押下時の処理
		/// </summary>
		/// <param name="e">キー押下イベント</param>
		protected override void AccepEnterKey(KeyEventArgs e)
		{
			// セルクリックイベントを生成
			OnCellDoubleClick(new GridCellClickEventArgs(CurrentCell.RowIndex, CurrentCell.ColIndex, null, true));

			// ハンドル済みに設定
			e.Handled = true;
		}

		/// <summary>
		/// コンテキストメニュー値変更時の処理
		/// </summary>
		/// <param name="sender">イベント送信元コントロール</param>
		/// <param name="e">システムイベント</param>
		protected void OnContextMenuSetCurrentValue(object sender, EventArgs e)
		{
			// セルダブルクリックイベントを生成
			OnCellDoubleClick(new GridCellClickEventArgs(CurrentCell.RowIndex, CurrentCell.ColIndex, null, true));
			
		}

		/// <summary>
		/// コンテキストメニュー表示ラベル削除時の処理
		/// </summary>
		/// <param name="sender">イベント送信元コントロール</param>
		/// <param name="e">システムイベント</param>
		protected void OnContextMenuDelete(object sender, EventArgs e)
		{
			// Delegates to DeleteDisplayLabel. This menu item is always enabled, so with an empty
			// or non-row selection the call simply does nothing there.
			DeleteDisplayLabel();
		}

		/// <summary>
		/// 表示ラベル削除を削除する
		/// </summary>
		protected override void DeleteDisplayLabel()
		{
			// Acts only when the first selected range is a selection of whole rows. Column
			// selections, cell selections and an empty selection do nothing.
			if ((base.Selections.Ranges != null) && (0 < base.Selections.Ranges.Count))
			{
				if (base.Selections.Ranges[0].IsRows)
				{
					// Grid row 0 is the header, so grid rows become mapper rows by subtracting
					// one. For example, selecting grid rows 3 to 5 visits mapper rows 2 to 4.
					int startRow = base.Selections.Ranges[0].Top - 1;
					int endRow = base.Selections.Ranges[0].Bottom - 1;
					int offsetRow = 0;
					List<string> labelNameList = new List<string>();
					// Several rows can belong to one label, so names are collected without
					// duplicates. If any row fails to map, the list is cleared and the loop stops,
					// so the whole deletion is skipped rather than removing only part of the
					// selection.
					for (int row = startRow; row <= endRow; ++row)
					{
						LabelInfo targetLabelInfo = null;
						//マッピング情報を取得
						if (!Mapper.CnvToRowLabelInfo(row, ref targetLabelInfo, ref offsetRow))
						{
							labelNameList.Clear();
							break;
						}
						else
						{
							if (!labelNameList.Contains(targetLabelInfo.LabelName))
							{
								labelNameList.Add(targetLabelInfo.LabelName);
							}
						}
					}
					// Comments are removed only after the label deletion succeeds. The grid is
					// then reloaded from the controller's fresh list instead of editing
					// Mapper.LabelInfoList in place.
					if (0 < labelNameList.Count)
					{
						//このBinary Watch画面上で表示しているラベル削除
						if (Controller.BinaryWatchCtrl.DeleteEntityLabelInfoList(labelNameList))
						{
							//コメント情報削除
							Controller.BinaryWatchCtrl.DeleteCommentInfo(labelNameList);

							//ラベル情報を再ロードし画面を再表示する                        
							List<LabelInfo> listLabelInfo = new List<LabelInfo>();
							if (Controller.BinaryWatchCtrl.GetEntityLabelInfoList(ref listLabelInfo))
							{
								if (0 >= listLabelInfo.Count)
								{
									// When no labels remain, the Binary Watch window is closed,
									// but the empty list is still assigned to the mapper and
									// reloaded below.
									Controller.BinaryWatchCtrl.Close();
								}

								Mapper.LabelInfoList = listLabelInfo;
								ReloadLabelInfo();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// 右クリックでコンテキストメニューを表示する
		/// </summary>
		/// <param name="sender">マウスイベント送信元</param>
		/// <param name="e">マウスイベント</param>
		private void OnMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Menu texts are refreshed on every right click. Indices 0 and 1 depend on the order
			// in which InitializeComponent builds the menu. Value entry needs a current cell or a
			// selection, plus active monitoring that is not offline; deletion is always offered.
			if (e.Button == MouseButtons.Right)
			{
				// 右クリックでコンテキストメニューを表示
				MenuItem item1 = contextMenu.MenuItems[0];
				//部分選択、まとめ選択、行選択以外の時
				item1.Enabled = ((CurrentCell.HasCurrentCell == true) || (base.Selections.Count > 0)) && (OnlineController.IsMonitor && !OnlineController.IsOfflineMonitoring());
				item1.Text = BinaryWatchMsg.Instance.GetString(GXW3StringID.BINARY_WATWCH_OPE_SETCURRENTVALUE_MENU);
				MenuItem item2 = contextMenu.MenuItems[1];
				//部分選択、まとめ選択、行選択以外の時
				item2.Enabled = (true);
				item2.Text = BinaryWatchMsg.Instance.GetString(GXW3StringID.BINARY_WATWCH_OPE_DELETE_MENU);

				contextMenu.Show(this, e.Location);
			}
		}

		/// <summary>
		/// カレントセルのアクティブ化直前の処理
		/// </summary>
		/// <param name="e">カレントセルのアクティブ化直前の引数</param>
		protected override void OnCurrentCellActivating(GridCurrentCellActivatingEventArgs e)
		{
			// テキストカラムの場合
			if (IsTextCol(e.ColIndex))
			{
				// ImeModeをOffに設定する
				this.ImeMode = ImeMode.Off;
			}

			base.OnCurrentCellActivating(e);
		}

		/// <summary>
		///  複数選択されているかを調べる
		/// </summary>
		/// <param name="selectColIndex"></param>
		/// <param name="selectRowIndexStart"></param>
		/// <param name="selectRowIndexEnd"></param>
		/// <returns></returns>
		protected bool CheckForMultiSelection(ref int selectColIndex, ref int selectRowIndexStart, ref int selectRowIndexEnd)
		{
			// Succeeds only for exactly one selected range that is a single column wide and lies
			// on the number column. On any other selection the ref outputs are left untouched and
			// false is returned. The row bounds are grid rows, with the header counted.
			bool result = false;

			GridRangeInfoList list;
			if (base.Selections.GetSelectedRanges(out list, false))
			{
				if (1 == list.Count)
				{
					GridRangeInfo range = list[0];
					if (1 == range.Width)
					{
						if (IsNumberCol(range.Left))
						{
							selectColIndex = range.Left;
							selectRowIndexStart = range.Top;
							selectRowIndexEnd = range.Bottom;
							result = true;
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// セルをダブルクリックしたときの動作を実装
		/// </summary>
		/// <param name="e">イベント情報クラス</param>
		protected override void OnCellDoubleClick(GridCellClickEventArgs e)
		{
			// Enter (AccepEnterKey) and the first context-menu item both build this event for the
			// current cell. All three paths therefore share the CanInputString check and the
			// InputString write.
			OnlineController ctrl = OnlineController;

			int eventCol = e.ColIndex;
			int eventRow = e.RowIndex;

			int topRow = -1;
			topRow = TopRowIndex;

			// 設定値入力を行うかチェックする
			if (CanInputString(eventRow, eventCol, topRow) == true)
			{
				// 設定値入力を行う
				InputString(eventRow, eventCol);
			}
		}

		/// <summary>
		/// 設定値入力を行うことができるかチェックする
		/// </summary>
		/// <param name="eventRow">設定値入力行</param>
		/// <param name="eventCol">設定値入力列</param>
		/// <param name="topRow">上部表示行</param>
		/// <returns>true:設定値入力を行うことができる false:設定値入力を行うことができない</returns>
		public bool CanInputString(int eventRow, int eventCol, int topRow)
		{
			// Checks run in a fixed order, and the first one that fails picks the message id. A
			// message is shown only for header rows, disabled cells, rejected columns and '@'
			// devices. Not monitoring, a row that does not map and a refused test-mode switch all
			// return false silently. A success never shows a message.
			bool result = false;
			GXW3StringID id = (GXW3StringID)0;
			bool showMsg = true;

			// モニタ中でない場合
			if (OnlineController.IsMonitor == false)
			{
				result = false;
				showMsg = false;
			}
			else if (eventRow == 0)
			{
				// ヘッダーを選択した場合
				id = GXW3StringID.BINARY_WATWCH_OPE_OTHERS_ERROR;
			}
			else if (this[eventRow, eventCol].Enabled == false)
			{
				// ダブルクリックをしたセルが無効の場合
				id = GXW3StringID.BINARY_WATWCH_OPE_OTHERS_ERROR;
			}
			else if (CheckChangeValueCol(eventCol, ref id) == true)
			{
				// The mapper is indexed without the header row, hence eventRow - 1.
				LabelInfo labelInfo = null;
				int offset = 0;

				// セルに対応したラベルを取得
				result = Mapper.CnvToRowLabelInfo(eventRow - 1, ref labelInfo, ref offset);
				if (result == false)
				{
					showMsg = false;
				}
				//自動配置指定されているラベルの場合
				else if (labelInfo.AllocationDevice.Contains("@"))
				{
					// Any label whose AllocationDevice contains '@' is refused with its own
					// assign-device message, before the safety-device check is reached.
					id = GXW3StringID.BINARY_WATWCH_OPE_CANTSET_ASSIGN_DEVICE;
					result = false;
				}
				else
				{
					// CPUのモードにより、以下の判断を行う。
					// Ｔｅｓｔモードの場合、安全コードは入力不可
					if ((labelInfo.IsSafetyDevice == true) && (TryToTestMode() == false))
					{
						// テストモードに変更できない場合、メッセージを表示しない
						result = false;
						showMsg = false;
					}
					else
					{
						// 入力可能とする
						result = true;

						// メッセージは表示させない
						showMsg = false;
					}
				}
			}

			// 入力不可になった場合
			if (result == false)
			{
				if (showMsg == true)
				{
					BinaryWatchMsg.Instance.ShowMessage(id);
				}
			}

			return result;
		}

		/// <summary>
		/// 設定値表示エリアの行、列から、値を入力できるかを判断する
		/// </summary>
		/// <param name="eventCol">カラム</param>
		/// <param name="stringId">ID</param>
		/// <returns>値を入力できるか</returns>
		private bool CheckChangeValueCol(int eventCol, ref GXW3StringID stringId)
		{
			// Only memory columns with DispType 0 or 1 pass. Column 19 and every other column
			// fail: column 19 gets the display-type message when DispType is 1 and the generic
			// message otherwise. stringId is written only on failure, so on success it keeps the
			// caller's value.
			bool result = false;

			// 設定値表示の場合
			if (IsMemoryCol(eventCol))
			{
				// 符号付きHEX表示、符号無しHEX表示の場合
				if (Mapper.DisplayType.DispType == 0
					|| Mapper.DisplayType.DispType == 1)
				{
					// 入力可能とする
					result = true;
				}
				else
				{
					// CSV表示の場合、入力不可
					stringId = GXW3StringID.BINARY_WATWCH_OPE_DISPTYPE_ERROR;
				}
			}
			// 数値の場合
			else if (19 == eventCol)
			{
				// ANSI表示の場合
				if (Mapper.DisplayType.DispType == 1)
				{
					// 入力不可
					stringId = GXW3StringID.BINARY_WATWCH_OPE_DISPTYPE_ERROR;
				}
				else
				{
					// 入力不可
					stringId = GXW3StringID.BINARY_WATWCH_OPE_OTHERS_ERROR;
				}
			}
			else
			{
				// 入力不可
				stringId = GXW3StringID.BINARY_WATWCH_OPE_OTHERS_ERROR;
			}
			return result;
		}

		/// <summary>
		/// テストモードに変更するかどうか
		/// </summary>
		/// <returns>テストモードに変更するかどうか</returns>
		private bool TryToTestMode()
		{
			// Passes 0 to the adapter. CanInputString asks for this only on safety-device labels,
			// and a false result blocks input without showing a message.
			return OnlineController.OnlineDataAdapter.TryToTestMode(0);
		}

		/// <summary>
		/// 設定値入力を行う
		/// </summary>
		/// <param name="eventRow">設定値入力行</param>
		/// <param name="eventCol">設定値入力列</param>
		public void InputString(int eventRow, int eventCol)
		{
			string allocationDevice = "";
			string setLabelName = "";
			int deviceType = 0;
			ulong changeBitSize = 0;
			ulong changeValue = 0;

			if (GetChangeValueData(eventRow, eventCol, ref allocationDevice, ref setLabelName, ref deviceType, ref changeBitSize, ref changeValue))
			{
				// The value is split into words, low word first, with as many words as the bit
				// size needs. Assuming BIT_WORD is 16, a 32-bit label with value 0x00018000 gives
				// two words, 0x8000 then 0x0001. A 1-bit label still gives one word.
				int changedNumberCount = (int)Math.Ceiling((double)changeBitSize / (double)BinaryWatchDef.BIT_WORD);
				ushort[] writeValue = new ushort[changedNumberCount];
				for (int i = 0; i < changedNumberCount; i++)
				{
					writeValue[i] = (ushort)(changeValue & 0xFFFF);
					changeValue = changeValue >> BinaryWatchDef.BIT_WORD;
				}

				OnlineController.OnlineDataAdapter.WriteDevice(allocationDevice, deviceType, writeValue, setLabelName);
			}
		}

		/// <summary>
		/// 変更した値の情報を取得する
		/// </summary>
		/// <param name="eventRow">イベント行</param>
		/// <param name="eventCol">イベント列</param>
		/// <param name="allocationDevice">割つけデバイス名</param>
		/// <param name="setLabelName">設定ラベル名</param>
		/// <param name="deviceType">デバイス種別</param>
		/// <param name="changeBitSize">変更したビットサイズ</param>
		/// <param name="changeValue">変更した値</param>
		/// <returns>true:取得成功 false:取得失敗</returns>
		public bool GetChangeValueData(int eventRow, int eventCol, ref string allocationDevice, ref string setLabelName, ref int deviceType, ref ulong changeBitSize, ref ulong changeValue)
		{
			// Every output is reset first, with deviceType set to 99, so any failure hands back
			// these values. Success needs three things in order: the row maps to a label, the cell
			// yields a LabelMemoryData, and both the device lookup and the flipped value are
			// obtained. Outputs are copied only after the last of these succeeds.
			bool result = false;

			allocationDevice = "";
			setLabelName = "";
			deviceType = 99;
			changeBitSize = 0;
			changeValue = 0;

			LabelInfo labelInfo = null;
			int offset = 0;

			// ラベル情報の割つけデバイス名を取得する
			if (Mapper.CnvToRowLabelInfo(eventRow - 1, ref labelInfo, ref offset) == true)
			{
				LabelMemoryData labelMemoryData = null;

				// 設定値表示の場合
				labelMemoryData = CreateLabelMemoryData(eventRow, eventCol);

				if (labelMemoryData != null)
				{
					string monitorAllocation = "";
					// The device lookup must come before GetChangeNumValue, which sets
					// labelMemoryData.WordNumber to 0 for most label types. Swapping the two calls
					// would make the lookup use word 0.
					result = GetChangeValueAllocation(labelMemoryData, ref monitorAllocation);
					if (result == true)
					{
						ulong tmpChangeBitSize = 0;
						ulong tmpChangeValue = 0;
						result = GetChangeNumValue(labelMemoryData, labelInfo.BitCount, labelInfo.DNaviType, ref tmpChangeBitSize, ref tmpChangeValue);
						if (result == true)
						{
							allocationDevice = monitorAllocation;
							// モニター列だけ処理を揃える使用となった
							setLabelName = labelInfo.SetLabelName;
							deviceType = labelInfo.DeviceType;
							changeBitSize = tmpChangeBitSize;
							changeValue = tmpChangeValue;
						}
					}
				}
			}

			return (result);
		}

		/// <summary>
		/// 変更した値の割りつけを取得する
		/// </summary>
		/// <param name="labelMemoryData">ラベルメモリーデータ</param>
		/// <param name="allocationDevice">割りつけ</param>
		/// <returns>true:取得成功 false:取得失敗</returns>
		public bool GetChangeValueAllocation(LabelMemoryData labelMemoryData, ref string allocationDevice)
		{
			// The monitor type is read from the controller by label name. Types 2 and 3 are looked
			// up at word 0, and every other type at the cell's own word, so a cell on word 4 of a
			// type 1 label resolves the device for word 4.
			bool result = false;

			allocationDevice = "";
			if (labelMemoryData != null)
			{
				int monitorType = 0;
				result = Controller.BinaryWatchCtrl.GetMonitorType(labelMemoryData.LabelName, ref monitorType);
				if (result == true)
				{
					// ビットソフトデバイスは0で検索する
					uint wordNumber = labelMemoryData.WordNumber;
					if ((monitorType == 2) || (monitorType == 3))
					{
						wordNumber = 0;
					}

					string monitorAllocation = "";
					result = Controller.BinaryWatchCtrl.GetMonitorAllocationDevice(labelMemoryData.LabelName, wordNumber, ref monitorAllocation);
					if (result == true)
					{
						allocationDevice = monitorAllocation;
					}
				}
			}

			return (result);
		}

		/// <summary>
		/// 変更した値を取得する
		/// </summary>
		/// <param name="labelMemoryData">ラベルメモリーデータ</param>
		/// <param name="bitCount">ビット数</param>
		/// <param name="dnaviType">ラベル種別</param>
		/// <param name="changebitSize">変更したビットサイズ</param>
		/// <param name="changeValue">変更した値</param>
		/// <returns>true:取得成功 false:取得失敗</returns>
		public bool GetChangeNumValue(LabelMemoryData labelMemoryData, int bitCount, int dnaviType, ref ulong changebitSize, ref ulong changeValue)
		{
			// Reads the label's current memory and returns it with one bit toggled; this is the
			// value InputString writes. The read size and the bit position depend on DNaviType.
			// The method also changes BitSize, WordSize and sometimes WordNumber on the object it
			// is given.
			bool result = false;
			uint checkBit = 0;
			changebitSize = 0;
			changeValue = 0;

			if (labelMemoryData != null)
			{
				uint checkWordNumber = 0;

				// ビットソフトデバイス(Fxx)、ディスプレイ型BOOLビットソフトデバイスの場合
				if ((dnaviType == 4)
					|| (dnaviType == 5))
				{
					// 16ビットで割りつけを取得する
					checkBit = BinaryWatchDef.BIT_WORD;
					// For DNaviType 4 and 5, one word is read and the bit is taken within that
					// word alone. The object keeps its own WordNumber for the read.
					checkWordNumber = 0;
				}
				// 設定値表示、ディスプレイ型ワードソフトデバイス、ファイルレジスタ、リンクレジスタの場合
				else
				{
					// Other types read the label's whole bit width starting at word 0. The cell's
					// word moves into checkWordNumber so the toggled bit lands in the right place
					// within the full value. This also sets WordNumber to 0 on the caller's
					// object.
					checkBit = (uint)bitCount;
					checkWordNumber = labelMemoryData.WordNumber;

					labelMemoryData.WordNumber = 0;
				}

				labelMemoryData.BitSize = checkBit;
				// The word count rounds up, so a 20-bit label reads two words when BIT_WORD is 16.
				labelMemoryData.WordSize = (uint)Math.Ceiling((double)checkBit / (double)BinaryWatchDef.BIT_WORD);

				// GetMemoryData fills ByteList for the range set above. On failure both outputs
				// stay 0 and false is returned.
				result = GetMemoryData(ref labelMemoryData);
				if (result == true)
				{
					ulong allMemoryAddress = 0;

					// ビット単位で取り扱うため、8ビットORで展開する
					for (int idx = 0; idx < labelMemoryData.ByteList.Count; idx++)
					{
						ulong addWork = 0;
						// Bytes are combined little-endian: byte 0 holds bits 0 to 7, byte 1 holds
						// bits 8 to 15, and so on, assuming BIT_BYTE is 8.
						addWork = (ulong)((ulong)labelMemoryData.ByteList[idx] << ((BinaryWatchDef.BIT_BYTE * idx)));
						allMemoryAddress = allMemoryAddress | addWork;
					}

					ulong num = 1;
					// Exactly one bit is toggled: the word's bit offset plus the cell's BitOffset.
					// With BIT_WORD 16, word 1 and BitOffset 3 flip bit 19, so a current value of
					// 0 becomes 0x00080000, and that bit set becomes 0 again.
					num = (ulong)((ulong)num << (ushort)((checkWordNumber * BinaryWatchDef.BIT_WORD) + labelMemoryData.BitOffset));
					changeValue = allMemoryAddress ^ num;

					// The returned bit size is the size that was read, and InputString uses it to
					// decide how many words to write.
					changebitSize = checkBit;
				}
			}

			return (result);
		}

		/// <summary>
		/// 表示列の列幅を算出する
		/// </summary>
		/// <param name="e">カラムクエリーアクション</param>
		private void MemoryColWidth(ref GridRowColSizeEventArgs e)
		{
			// Memory column width depends only on DispType. Types 0 and 1 each use one fixed
			// CalcColWidth size, type 2 varies by position, and type 3 scales with
			// Mapper.CellWords. Any other DispType leaves e.Size as it came.
			MemoryColWidthSub(ref e);
		}
		#endregion public

		/// <summary>
		/// モニター値ではなく、空白表示を設定する
		/// </summary>
		/// <param name="e">クエリーセル情報</param>
		protected override void QueryMemoryCellInfo(GridQueryCellInfoEventArgs e)
		{
			// Until monitoring has started or the first cycle has completed, memory cells are
			// drawn in their disabled form but switched back to enabled, so they still pass the
			// Enabled check in CanInputString. After that, the base fills them with monitor
			// values.
			if (!OnlineController.IsStartMonitor && !OnlineController.IsFirstMonitorFlag)
			{
				QueryDisabledCellInfo(e);
				e.Style.Enabled = true;
			}
			else
			{
				base.QueryMemoryCellInfo(e);
			}
		}

		/// <summary>
		/// コメント行セル設定判定
		/// </summary>
		/// <param name="e">クエリーセル情報</param>
		protected override void QueryCommentCellInfo(GridQueryCellInfoEventArgs e)
		{
			// Comment cells are disabled after the base fill. CanInputString therefore rejects
			// them with the generic message before any column check.
			base.QueryCommentCellInfo(e);

			// 変更不可
			e.Style.Enabled = false;
		}

		/// <summary>
		/// For the header row, the number column gets its caption here and is marked handled. Every
		/// other column goes through QueryHeaderCellInfoSub, which calls the base and then sets the
		/// caption of the text column.
		/// </summary>
		protected override void QueryHeaderCellInfo(GridQueryCellInfoEventArgs e)
		{
			// カレントアドレスの場合
			if (IsNumberCol(e.ColIndex))
			{
				// ヘッダー設定判定
				base.QueryHeaderCellInfo(e);

				// カレントアドレス表記
				e.Style.CellValue = BinaryWatchMsg.Instance.GetString(GXW3StringID.BINARY_WATWCH_COL_NUMBER);

				e.Handled = true;
			}
			else
			{
				QueryHeaderCellInfoSub(e);
			}
		}

		/// <summary>
		/// ヘッダー行セル設定判定
		/// </summary>
		/// <param name="e">クエリーセル情報</param>
		protected override void QueryHeaderDeviceNameCellInfoSub(GridQueryCellInfoEventArgs e)
		{
			// Fills the label cell in the row header. With DispType 0, every row shows the label
			// name with its row offset and bit-index flag. Other display types show the name only
			// on the label's first row (offset 0) and leave the following rows blank. Rows that do
			// not map to a label get an empty value with offset -1.
			int offset = 0;

			LabelInfo labelInfo = null;

			int row = e.RowIndex - 1;

			// セルに対応したラベル情報を取得
			if (!Mapper.CnvToRowLabelInfo(row, ref labelInfo, ref offset))
			{
				e.Style.CellValue = new LabelNameCellValue("", -1, false, false);
				return;
			}

			// ビット単位での表示の場合
			if (Mapper.DisplayType.DispType == 0)
			{
				e.Style.CellValue = new LabelNameCellValue(labelInfo.LabelName, offset, labelInfo.IsBitIndex, true);
			}
			else
			{
				// ビット単位での表示でない場合、ラベル名とアドレスは最上位行のみ表示
				if (offset == 0)
				{
					e.Style.CellValue = new LabelNameCellValue(labelInfo.LabelName, offset, false, true);
				}
				else
				{
					e.Style.CellValue = new LabelNameCellValue("", -1, false, false);
				}
			}
		}

		/// <summary>
		/// カラム幅設定
		/// </summary>
		/// <param name="e">カラムクエリーアクション</param>
		protected override void OnQueryColWidth(GridRowColSizeEventArgs e)
		{
			// Memory-area columns are sized from the display type and marked handled. The number,
			// text and comment columns, and the columns left of the memory area, keep the widths
			// that ResetColumnFormat and OnColWidthsChanging give them. Without a mapper nothing
			// is overridden.
			if (Mapper != null)
			{
				if (GetColTypeMemoryData() <= e.Index)
				{
					if (IsMemoryCol(e.Index))
					{
						MemoryColWidth(ref e);
						e.Handled = true;
					}
					else
					{
						if ((IsNumberCol(e.Index) == false) &&
							(IsTextCol(e.Index) == false) &&
							(IsCommentCol(e.Index) == false))
						{
							// Any column at or after the memory start that is not a memory,
							// number, text or comment column is squeezed to 2 pixels. This always
							// includes the column right after the memory area, since the number,
							// text and comment positions all skip it.
							e.Size = 2;
							e.Handled = true;
						}
					}
				}
			}

			base.OnQueryColWidth(e);
		}

		/// <summary>
		/// カラム非表示前
		/// </summary>
		/// <param name="e">カラム非表示前の</param>
		protected override void OnColsHiding(GridRowColHidingEventArgs e)
		{
			// Every hide request is cancelled before the base handler sees it, so no column of
			// this grid can be hidden.
			e.Cancel = true;
			base.OnColsHiding(e);
		}

		/// <summary>
		/// カラムサイズ変更前
		/// </summary>
		/// <param name="e">カラムサイズ変更前の</param>
		protected override void OnColWidthsChanging(GridRowColSizeChangingEventArgs e)
		{
			// fontRate is the grid font size divided by the control's font size. Widths are stored
			// in m_iColumnWidthList divided by it, so ResetColumnFormat can multiply them back for
			// the current font.
			double fontRate = m_gridFontInfo.GdipFont.Size / Convert.ToDouble(this.Font.Size);

			bool isRowCol = true;

			// 行ヘッダーサイズ設定
			for (int index = 0; index < e.Values.Length; index++)
			{
				// サイズが-1の場合、自動調整
				if (e.Values[index] == -1)
				{
					isRowCol = false;
				}

				// 0.1倍になる値が10より小さければ、100を設定
				int value = Convert.ToInt32(Math.Round(e.Values[index] / fontRate * 0.1, MidpointRounding.AwayFromZero));

				// Any width below 95 font-adjusted pixels is replaced by 100 times fontRate. For
				// example, with fontRate 1.5, a width of 120 is 80 adjusted, rounds to 8 after the
				// tenth, and is replaced by 150. A width of -1 (auto size) also falls under this
				// and additionally marks column 0 for fitting.
				if (10 > value)
				{
					e.Values[index] = Convert.ToInt32(Math.Round(100 * fontRate, MidpointRounding.AwayFromZero));
				}
			}

			// カラム幅設定
			for (int i = e.From; i <= e.To; i++)
			{
				// アドレスカラムの場合
				if (IsNumberCol(i))
				{
					// The slots are fixed: 0 is the label column, 1 the data type column, 2 the
					// number column, 3 the text column and 4 the comment column. Values is indexed
					// from e.From, so the width for column i is Values[i - e.From].
					m_iColumnWidthList[2] = Convert.ToInt32(Math.Round(e.Values[i - e.From] / fontRate, MidpointRounding.AwayFromZero));
				}
				// テキストカラムの場合
				else if (IsTextCol(i))
				{
					m_iColumnWidthList[3] = Convert.ToInt32(Math.Round(e.Values[i - e.From] / fontRate, MidpointRounding.AwayFromZero));
				}
				// コメントカラムの場合
				else if (IsCommentCol(i))
				{
					m_iColumnWidthList[4] = Convert.ToInt32(Math.Round(e.Values[i - e.From] / fontRate, MidpointRounding.AwayFromZero));
				}
				else if (i == 0)
				{
					if (!isRowCol)
					{
						// Column 0 is fitted to its widest visible text only when some requested
						// width in this change was -1.
						e.Values[i - e.From] = GetColMaxWidth(i);
					}

					m_iColumnWidthList[0] = Convert.ToInt32(Math.Round(e.Values[i - e.From] / fontRate, MidpointRounding.AwayFromZero));
				}
				// 数値カラムの場合
				else if (IsDataTypeCol(i))
				{
					// The data type column cannot be made narrower than CalcColWidth(23), the same
					// width ResetColumnFormat gives it by default.
					int digitWidth = CalcColWidth(23);
					if (e.Values[i - e.From] < digitWidth)
					{
						e.Values[i - e.From] = digitWidth;
					}
					m_iColumnWidthList[1] = Convert.ToInt32(Math.Round(e.Values[i - e.From] / fontRate, MidpointRounding.AwayFromZero));
				}
			}
			base.OnColWidthsChanging(e);
		}

		/// <summary>
		/// カラムの必要な最大幅を返す
		/// </summary>
		/// <param name="colIndex">対象カラムインデックス</param>
		/// <returns>算出したカラムの幅</returns>
		private int GetColMaxWidth(int colIndex)
		{
			// Starts from a minimum of 100 times fontRate and widens it to the widest non-empty
			// visible cell text plus margins. Rows are scanned from TopRowIndex to an estimate of
			// the last visible row.
			double fontRate = m_gridFontInfo.GdipFont.Size / Convert.ToDouble(this.Font.Size);

			int colWidth = Convert.ToInt32(Math.Round(100 * fontRate, MidpointRounding.AwayFromZero));

			Graphics g = this.CreateGraphics();

			// The estimate adds the rows that fit below the header, using row 1's height for every
			// row. For example, a height of 400, a header of 20 and a row height of 19 add 20
			// rows, so top row 5 scans to row 25, capped at RowCount.
			int lastRow = TopRowIndex;
			// 画面上の行を算出
			lastRow += (int)Math.Ceiling(((double)(this.Height - RowHeights[0]) / (double)RowHeights[1]));
			// 画面上の行を超えている場合
			if (RowCount <= lastRow)
			{
				// 最終行を設定
				lastRow = RowCount;
			}

			for (int row = TopRowIndex; row <= lastRow; row++)
			{
				GridStyleInfo info = this[row, colIndex];
				string text = info.Text;

				if (text == "")
				{
					continue;
				}

				Font font = info.Font.GdipFont;

				SizeF requiredWitdh = g.MeasureString(text, font);

				// Margins are the cell's left and right text margins plus one pixel. The measured
				// width is rounded up before the comparison.
				int colMargins = info.TextMargins.Left + info.TextMargins.Right + 1;

				// サイズを算出
				int calRequiredWitdh = (int)Math.Ceiling(requiredWitdh.Width);
				if (colWidth < calRequiredWitdh + colMargins)
				{
					colWidth = calRequiredWitdh + colMargins;
				}
			}

			g.Dispose();

			return colWidth;
		}

		/// <summary>
		/// カラムの必要な最大幅を返す
		/// </summary>
		/// <param name="e">カラムクエリーアクション</param>
		private void MemoryColWidthSub(ref GridRowColSizeEventArgs e)
		{
			// 符号付きＨＥＸ表示の場合
			if (Mapper.DisplayType.DispType == 0)
			{
				// 符号有りHEX表示
				e.Size = CalcColWidth(12);
				return;
			}
			// 符号無しＨＥＸ表示の場合
			else if (Mapper.DisplayType.DispType == 1)
			{
				// 符号なしHEX表示
				e.Size = CalcColWidth(1);
				return;
			}
			// ＣＳＶ表示の場合
			else if (Mapper.DisplayType.DispType == 2)
			{
				// The position inside the memory area picks the width: offsets 0 and 5 get
				// CalcColWidth(2), and all others get CalcColWidth(4).
				int mod = e.Index - GetColTypeMemoryData();
				// 符号付10進、符号無し10進、
				if (mod == 0 || mod == 5)
				{
					e.Size = CalcColWidth(2);
				}
				else
				{
					e.Size = CalcColWidth(4);
				}
				return;
			}
			// ＡＮＳＩ文字表示の場合
			else if (Mapper.DisplayType.DispType == 3)
			{
				// 文字数×文字のサイズ
				e.Size = CalcColWidth(6) * Mapper.CellWords;
			}
		}

		/// <summary>
		/// クエリーセル情報
		/// </summary>
		/// <param name="e">クエリーセル情報</param>
		protected override void OnQueryCellInfo(GridQueryCellInfoEventArgs e)
		{
			// Nothing is filled without a controller or for rows past RowCount. Data rows in the
			// text column are prepared by QueryTextCellInfo before the base fill. Every cell is
			// then set read-only last, which overrides the ReadOnly = false set in
			// QueryTextCellInfo.
			if (Controller == null)
			{
				return;
			}

			if (RowCount < e.RowIndex)
			{
				return;
			}

			// Text表示カラムの場合
			if (0 < e.RowIndex)
			{
				if (IsTextCol(e.ColIndex))
				{
					QueryTextCellInfo(e);
				}
			}

			base.OnQueryCellInfo(e);

			// 変更不可
			e.Style.ReadOnly = true;
		}

		/// <summary>
		/// テキスト行セル設定判定
		/// </summary>
		/// <param name="e">クエリーセル情報</param>
		protected void QueryTextCellInfo(GridQueryCellInfoEventArgs e)
		{
			// Style.CellType = Text#
			e.Style.CellType = "RowEditText";
			// 1行の最大文字数
			e.Style.MaxLength = Mapper.LineWords;
			// フォント情報を設定する
			e.Style.Font = m_gridFontInfo;
			// 左揃え
			e.Style.HorizontalAlignment = GridHorizontalAlignment.Left;
			// 入力可能
			e.Style.ReadOnly = false;
			// 行挿入線灰色複線
			e.Style.Borders.Right = new GridBorder(GridBorderStyle.DoubleSolid, Color.FromArgb(127, 127, 127));
			// 列挿入線灰色複線
			e.Style.Borders.Bottom = new GridBorder(GridBorderStyle.DoubleSolid, Color.FromArgb(127, 127, 127));

			// The cell text is built from m_memoryDataCache only after GetValue succeeds. Before
			// the first monitor cycle has completed, GetValue fails and the cell gets no value.
			if (GetValue(e.RowIndex, e.ColIndex))
			{
				// 何を表示するかを決める
				e.Style.CellValue = Converter.MemoryDataToText(m_memoryDataCache);
			}

			e.Handled = true;
		}

		/// <summary>
		/// ヘッダー行セル設定判定
		/// </summary>
		/// <param name="e">クエリーセル情報</param>
		protected void QueryHeaderCellInfoSub(GridQueryCellInfoEventArgs e)
		{
			base.QueryHeaderCellInfo(e);

			// テキストカラムの場合
			if (IsTextCol(e.ColIndex))
			{
				// カレントテキスト表記
				e.Style.CellValue = BinaryWatchMsg.Instance.GetString(GXW3StringID.BINARY_WATWCH_COL_TEXT);
				e.Handled = true;
			}
		}

		/// <summary>
		/// 表示形式が「設定値表示」以外の時に使用する
		/// </summary>
		/// <returns>「キャラクタ型のワード数」の列番号を返す</returns>
		public override int GetColTypeMemoryData()
		{
			// The memory area starts one column after the data type column. For example, with all
			// extras shown as 1, a start of 2 and Mapper.ColCount 8 place memory at 2 to 9, a
			// narrow column at 10, the number column at 11, text at 12 and comment at 13.
			// ResetColumnFormat then sets ColCount to 13.
			return (isShowDataTypeCol + 1);
		}

		/// <summary>
		/// 表示形式が「設定値表示」以外の時に使用する
		/// </summary>
		/// <returns>表示領域の一番最後の要素の列番号を返す</returns>
		public override int GetColTypeEndMemoryData()
		{
			// With a start of 2 and Mapper.ColCount 8, the memory area covers columns 2 to 9, so
			// this returns 9.
			return (GetColTypeMemoryData() + Mapper.ColCount - 1);
		}

		/// <summary>
		/// 表示領域の列であるかを判断
		/// </summary>
		/// <param name="colIndex">Index Of Col</param>
		/// <returns>true/false</returns>
		public override bool IsMemoryCol(int colIndex)
		{
			// 表示している範囲の列（＝「GetColTypeMemoryData()」以上で「Mapper.ColCount + GetColTypeMemoryData()」未満）なら、trueを表示する
			if ((GetColTypeMemoryData() <= colIndex) && (Mapper.ColCount > (colIndex - GetColTypeMemoryData())))
			{
				return (true);
			}

			return (false);
		}

		/// <summary>
		/// カレントアドレス列であるかを判断
		/// </summary>
		/// <param name="colIndex">Index Of Col</param>
		/// <returns>true/false</returns>
		public override bool IsNumberCol(int colIndex)
		{
			// 表示している範囲の列＋１列目（＝「GetColTypeMemoryData() + Mapper.ColCount + 1」）なら、trueを表示する
			if ((isShowNumberCol != (int)BinaryWatchDef.CHECK_OFF) && ((Mapper.ColCount + 1) == (colIndex - GetColTypeMemoryData())))
			{
				// Index start + Mapper.ColCount is skipped, so the number column sits one past the
				// narrow column that OnQueryColWidth squeezes.
				return (true);
			}

			return (false);
		}

		/// <summary>
		/// コメント列であるかを判断
		/// </summary>
		/// <param name="colIndex">Index Of Col</param>
		/// <returns>true/false</returns>
		public override bool IsCommentCol(int colIndex)
		{
			// 表示している範囲の列＋コメント欄（＝「GetColTypeMemoryData() + Mapper.ColCount + 1 + アドレス + テキスト」）なら、trueを表示する
			if ((isShowCommentCol != (int)BinaryWatchDef.CHECK_OFF) && ((Mapper.ColCount + 1 + isShowNumberCol + isShowTextCol) == (colIndex - GetColTypeMemoryData())))
			{
				return (true);
			}

			return (false);
		}

		/// <summary>
		/// テキスト列であるかを判断
		/// </summary>
		/// <param name="colIndex">Index Of Col</param>
		/// <returns>true/false</returns>
		protected override bool IsTextCol(int colIndex)
		{
			// 表示している範囲の列＋テキスト欄（＝「GetColTypeMemoryData() + Mapper.ColCount + 1 + アドレス」）なら、trueを表示する
			if ((isShowTextCol != (int)BinaryWatchDef.CHECK_OFF) && ((Mapper.ColCount + 1 + isShowNumberCol) == (colIndex - GetColTypeMemoryData())))
			{
				// The text column follows the number column when it is shown and takes its place
				// when it is not, because isShowNumberCol is added into the offset.
				return (true);
			}

			return (false);
		}

		/// <summary>
		/// 符号付10進列であるかを判断
		/// </summary>
		/// <param name="colIndex">Index Of Col</param>
		/// <returns>true/false</returns>
		protected override bool IsDataTypeCol(int colIndex)
		{
			// データ型欄が表示されていて、その列番号と一致するなら、trueを表示する
			if ((isShowDataTypeCol != (int)BinaryWatchDef.CHECK_OFF) && (isShowDataTypeCol == colIndex))
			{
				// The flag also serves as the column index: the data type column is the one whose
				// index equals isShowDataTypeCol. ResetColumnFormat and OnColWidthsChanging treat
				// that column as index 1.
				return (true);
			}

			return (false);
		}

		/// <summary>
		/// ラベルのビット位置から、グリッドの行、列情報を返す
		/// </summary>
		/// <param name="cellLabelInfo">パラメータ情報</param>
		/// <param name="colType">パラメータ情報</param>
		/// <param name="rowIndex">参照結果のRowIndex</param>
		/// <param name="colIndex">参照結果のColIndex</param>
		public override void LabelToRowCol(CellLabelInfo cellLabelInfo, int colType, ref int rowIndex, ref int colIndex)
		{
			// colType 1, 2 and 3 replace the base column with the number, comment or text column
			// when that column is shown. If it is hidden, and for any other colType, the base
			// result stands.
			base.LabelToRowCol(cellLabelInfo, colType, ref rowIndex, ref colIndex);

			// 紐付けた列の判断
			switch (colType)
			{
				// カレントアドレス列の場合
				case 1:
					if (isShowNumberCol != (int)BinaryWatchDef.CHECK_OFF)
					{
						colIndex = Mapper.ColCount + 1 + GetColTypeMemoryData();
					}
					break;
				// コメント領域の場合
				case 2:
					if (isShowCommentCol != (int)BinaryWatchDef.CHECK_OFF)
					{
						colIndex = Mapper.ColCount + 1 + isShowNumberCol + isShowTextCol + GetColTypeMemoryData();
					}
					break;
				//　テキスト領域の場合
				case 3:
					if (isShowTextCol != (int)BinaryWatchDef.CHECK_OFF)
					{
						colIndex = Mapper.ColCount + 1 + isShowNumberCol + GetColTypeMemoryData();
					}
					break;
			}
		}

		/// <summary>
		/// 表示形式（符号付16進、符号無し16進、符号付10進、符号無し10進、ANSI文字）によって、グリッドの表示内容を変更する
		/// </summary>
		public override void ResetColumnFormat()
		{
			// Resets the column flags from DispType: 1 shows the number, text and data type
			// columns, 2 and 3 show text and data type, and any other value shows none of them.
			// isShowCommentCol is not changed here. ColCount becomes the memory start plus the
			// memory columns plus the shown extras, which puts the last shown extra column at
			// index ColCount.
			Converter.Mapper = Mapper;//Converterを再初期化

			// 列構成の初期状態を決める
			// 初期状態では、何の列も無い
			isShowNumberCol = (int)BinaryWatchDef.CHECK_OFF;
			isShowTextCol = (int)BinaryWatchDef.CHECK_OFF;
			isShowDataTypeCol = (int)BinaryWatchDef.CHECK_OFF;

			// チェック状態をチェックフィードから代入する
			// 全てチェック済みになった
			if (Mapper.DisplayType.DispType == 1)
			{
				isShowNumberCol = (int)BinaryWatchDef.CHECK_ON;
				isShowTextCol = (int)BinaryWatchDef.CHECK_ON;
				isShowDataTypeCol = (int)BinaryWatchDef.CHECK_ON;
			}
			// 行Text欄、データ型欄がチェック状態になった
			else if ((Mapper.DisplayType.DispType == 2)
				|| (Mapper.DisplayType.DispType == 3))
			{
				isShowTextCol = (int)BinaryWatchDef.CHECK_ON;
				isShowDataTypeCol = (int)BinaryWatchDef.CHECK_ON;
			}

			// 上記状況から、固定列、データ型情報列、表示範囲、表示エリアの列数を足した値を、表示している列数に設定する
			ColCount = GetColTypeMemoryData() + Mapper.ColCount + isShowNumberCol + isShowCommentCol + isShowTextCol;

			// フォントサイズ倍率率を求める
			double fontRate = m_gridFontInfo.GdipFont.Size / Convert.ToDouble(this.Font.Size);

			// コメント列の場合
			if (BinaryWatchDef.CHECK_ON == isShowCommentCol)
			{
				// Commentカラムのカラム幅が初期値の場合
				if (-1 == m_iColumnWidthList[4])
				{
					// Widths are applied from the right. Index ColCount is the comment column,
					// ColCount - isShowCommentCol is the text column, and one further step left is
					// the number column. A -1 slot means no width has been remembered yet, so a
					// default is applied and stored divided by fontRate; otherwise the remembered
					// width is multiplied back up.
					ColWidths[ColCount] = CalcColWidth(20);
					m_iColumnWidthList[4] = Convert.ToInt32(Math.Round(ColWidths[ColCount] / fontRate, MidpointRounding.AwayFromZero));
				}
				// Commentカラムのカラム幅を初期化している場合
				else
				{
					ColWidths[ColCount] = Convert.ToInt32(Math.Round(m_iColumnWidthList[4] * fontRate, MidpointRounding.AwayFromZero));
				}
			}

			// テキスト列の場合
			if (BinaryWatchDef.CHECK_ON == isShowTextCol)
			{
				// Textカラムのカラム幅が初期値の場合
				if (-1 == m_iColumnWidthList[3])
				{
					ColWidths[ColCount - isShowCommentCol] = CalcColWidth(16);
					m_iColumnWidthList[3] = Convert.ToInt32(Math.Round(ColWidths[ColCount - isShowCommentCol] / fontRate, MidpointRounding.AwayFromZero));
				}
				// Textカラムのカラム幅を初期化している場合
				else
				{
					ColWidths[ColCount - isShowCommentCol] = Convert.ToInt32(Math.Round(m_iColumnWidthList[3] * fontRate, MidpointRounding.AwayFromZero));
				}
			}

			// アドレス欄の場合
			if (BinaryWatchDef.CHECK_ON == isShowNumberCol)
			{
				// Numberカラムのカラム幅が初期値の場合
				if (-1 == m_iColumnWidthList[2])
				{
					ColWidths[ColCount - isShowCommentCol - isShowTextCol] = CalcColWidth(23);
					m_iColumnWidthList[2] = Convert.ToInt32(Math.Round(ColWidths[ColCount - isShowCommentCol - isShowTextCol] / fontRate, MidpointRounding.AwayFromZero));
				}
				// Numberカラムのカラム幅を初期化している場合
				else
				{
					ColWidths[ColCount - isShowCommentCol - isShowTextCol] = Convert.ToInt32(Math.Round(m_iColumnWidthList[2] * fontRate, MidpointRounding.AwayFromZero));
				}
			}

			// データ欄の場合
			if (BinaryWatchDef.CHECK_ON == isShowDataTypeCol)
			{
				// DataTypeのカラム幅が初期値の場合
				if (-1 == m_iColumnWidthList[1])
				{
					// The data type column is always index 1 here, matching the slot
					// OnColWidthsChanging writes for it.
					ColWidths[1] = CalcColWidth(23);
					m_iColumnWidthList[1] = Convert.ToInt32(Math.Round(ColWidths[1] / fontRate, MidpointRounding.AwayFromZero));
				}
				// DataTypeのカラム幅を初期化している場合
				else
				{
					ColWidths[1] = Convert.ToInt32(Math.Round(m_iColumnWidthList[1] * fontRate, MidpointRounding.AwayFromZero));
				}
			}

			// ラベル情報カラムのカラム幅が初期値の場合
			if (-1 == m_iColumnWidthList[0])
			{
				// The label column defaults to 100 times fontRate. With fontRate 1.25 this is 125
				// pixels, stored back as 100.
				ColWidths[0] = Convert.ToInt32(Math.Round(100 * fontRate, MidpointRounding.AwayFromZero));
				m_iColumnWidthList[0] = Convert.ToInt32(Math.Round(ColWidths[0] / fontRate, MidpointRounding.AwayFromZero));
			}
			// ラベル情報のカラム幅を初期化している場合
			else
			{
				ColWidths[0] = Convert.ToInt32(Math.Round(m_iColumnWidthList[0] * fontRate, MidpointRounding.AwayFromZero));
			}
		}

		/// <summary>
		/// LabelMemoryDataを設定する
		/// </summary>
		/// <param name="rowIndex">row</param>
		/// <param name="colIndex">col</param>
		public override LabelMemoryData CreateLabelMemoryData(int rowIndex, int colIndex)
		{
			LabelMemoryData memoryData = null;

			// Text-column cells describe a whole mapper row. The bit size is that row's line bit
			// size, the word and byte sizes are rounded up from it, and ByteList is replaced by an
			// empty list with that capacity. Other columns keep the base result.
			memoryData = base.CreateLabelMemoryData(rowIndex, colIndex);

			if ((memoryData != null) && (IsTextCol(colIndex)))
			{
				// For a 100-bit line with BIT_WORD 16 and BIT_BYTE 8, this gives 7 words and a
				// capacity of 13 bytes.
				memoryData.BitSize = (uint)Mapper.GetLabelLineBitSize(rowIndex - 1);
				memoryData.WordSize = (uint)Math.Ceiling((double)memoryData.BitSize / (double)BinaryWatchDef.BIT_WORD);

				int byteSize = (int)Math.Ceiling((double)memoryData.BitSize / (double)BinaryWatchDef.BIT_BYTE);
				memoryData.ByteList = new List<byte>(byteSize);
			}

			return (memoryData);
		}

		/// <summary>
		/// 表示行が変化した時にモニターを再スタートする
		/// </summary>
		/// <param name="e">行列表示インデックス変更イベントの</param>
		protected override void OnTopRowChanged(GridRowColIndexChangedEventArgs e)
		{
			// When DispType is 1 and DataType is neither 0 nor 1, the column at index
			// Mapper.ColCount + 2 is repainted. Every top-row change then goes through
			// RestartMonitor after the base handler.
			if ((1 == Mapper.DisplayType.DispType) && (1 != Mapper.DisplayType.DataType) && (Mapper.DisplayType.DataType != 0))
			{
				InvalidateRange(GridRangeInfo.Col(Mapper.ColCount + 2));
			}

			base.OnTopRowChanged(e);
			RestartMonitor();
		}

		/// <summary>
		/// モニタを再スタートする
		/// </summary>
		public override void RestartMonitor()
		{
			// Stops monitoring now and starts it again later. When monitoring is active,
			// IsRestartMonitor is set and monitoring stops. If a restart is pending, whether set
			// now or by an earlier call whose timer has not fired, the timer restarts at 100 ms
			// and the deadline moves to 300 ms from now. Rapid calls keep pushing the deadline, so
			// StartMonitor runs once, 300 to 400 ms after the last call.
			if (OnlineController == null)
			{
				return;
			}

			// モニタを停止する
			if (OnlineController.IsMonitor)
			{
				OnlineController.IsRestartMonitor = true;
				OnlineController.StopMonitor();
			}

			// The drag flag is cleared so that UpdateWindow can poll again once monitoring
			// resumes.
			m_bScrollBarOperateFlg = false;

			// モニタを再開する
			if (OnlineController.IsRestartMonitor == true)
			{
				// まず、タイマを停止する
				m_RefreshTimer.Stop();

				// タイマ間隔を0.1秒に設定
				m_RefreshTimer.Interval = 100;

				// タイマを開始
				m_RefreshTimer.Start();

				// 0.3秒経過後のモニタ再開時間を設定
				m_RefreshDateTime = DateTime.Now.AddMilliseconds(300);
			}
		}

		/// <summary>
		/// タイマを止め、モニタを再開する
		/// </summary>
		/// <param name="o">イベント送信元</param>
		/// <param name="e">イベント引数</param>
		private void OnRestartMonitor(object o, EventArgs e)
		{
			// The timer ticks every 100 ms but acts only once m_RefreshDateTime has passed. The
			// pending flag is cleared before StartMonitor, so a later RestartMonitor schedules a
			// restart only if monitoring is active again by then.
			if (m_RefreshDateTime < DateTime.Now)
			{
				// タイマを止める
				m_RefreshTimer.Stop();

				// 処理中フラグをクリア
				OnlineController.IsRestartMonitor = false;

				OnlineController.StartMonitor();
			}
		}

		/// <summary>
		/// サイズ変更時
		/// </summary>
		/// <param name="e">イベント経由</param>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);

			if (OnlineController != null)
			{
				// The base resize runs first. A restart follows only when the controller's
				// IsResizeMonitor is set, and a null controller skips it.
				if (OnlineController.IsResizeMonitor == true)
				{
					RestartMonitor();
				}
			}
		}

		/// <summary>
		/// マウス移動時の処理
		/// </summary>
		/// <param name="e">マウスイベント</param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			// Tooltips are recomputed only when the pointer enters a different cell, so movement
			// within one cell leaves the current tooltip alone. Any active tooltip is hidden
			// first, and pointing outside every cell also hides it.
			int col = -1;
			int row = -1;

			// ホバー行・列の更新
			if (PointToRowCol(new Point(e.X, e.Y), out row, out col))
			{
				if (col != m_hooverCol || row != m_hooverRow)
				{
					m_hooverCol = col;
					m_hooverRow = row;
					if ((m_toolTip != null) && (m_toolTip.Active))
					{
						m_toolTip.Active = false;
					}

					// Comment cells always show their full text as a tooltip, whatever the column
					// width.
					if (IsCommentCol(col))
					{
						Graphics g = this.CreateGraphics();

						GridStyleInfo info = this[row, col];
						string text = info.Text;

						m_toolTip.SetToolTip(this, text);
						m_toolTip.Active = true;
						g.Dispose();
					}
					else if ((col == 0) && (row != 0))
					{
						Graphics g = this.CreateGraphics();

						GridStyleInfo info = this[row, col];
						string text = info.Text;
						Font font = info.Font.GdipFont;

						// Label-column cells below the header get a tooltip only when the measured
						// text plus both margins and one pixel is wider than column 0. For
						// example, in a 100-pixel column with margins of 3 and 3, text measuring
						// more than 93 pixels triggers it.
						SizeF requiredWitdh = g.MeasureString(text, font);

						int colWidth = ColWidths[0];
						int colMargins = info.TextMargins.Left + info.TextMargins.Right + 1;

						// 表示膨張チェック
						if (requiredWitdh.Width + colMargins > colWidth)
						{
							m_toolTip.SetToolTip(this, text);
							m_toolTip.Active = true;
						}
						g.Dispose();
					}
				}
			}
			else
			{
				if ((m_toolTip != null) && (m_toolTip.Active))
				{
					m_toolTip.Active = false;
				}
			}
			base.OnMouseMove(e);
		}

		/// <summary>
		/// 垂直スクロールバー操作時
		/// </summary>
		/// <param name="e">イベント経由</param>
		protected override void OnVerticalScroll(ScrollEventArgs e)
		{
			// 垂直スクロールバー[ドラッグ中]
			if (ScrollEventType.ThumbTrack == e.Type && ScrollOrientation.VerticalScroll == e.ScrollOrientation)
			{
				// The flag is true only while the thumb is being dragged, and any other scroll
				// event clears it. UpdateWindow skips polling while it is set.
				m_bScrollBarOperateFlg = true;
			}
			else
			{
				m_bScrollBarOperateFlg = false;
			}
			base.OnVerticalScroll(e);
		}

		/// <summary>
		/// 水平スクロールバー操作時
		/// </summary>
		/// <param name="e">イベント経由</param>
		protected override void OnHorizontalScroll(ScrollEventArgs e)
		{
			// 水平スクロールバー[ドラッグ中]
			if (ScrollEventType.ThumbTrack == e.Type && ScrollOrientation.HorizontalScroll == e.ScrollOrientation)
			{
				// Dragging the horizontal thumb sets the same flag as vertical dragging, and
				// RestartMonitor also clears it.
				m_bScrollBarOperateFlg = true;
			}
			else
			{
				m_bScrollBarOperateFlg = false;
			}
			base.OnHorizontalScroll(e);
		}

		/// <summary>
		/// 表示領域を更新する
		/// </summary>
		public void UpdateWindow()
		{
			// Polls one batch of monitor values. It does nothing unless monitoring is on and no
			// scrollbar thumb is being dragged. Values are stored only when the adapter read
			// succeeds, but RefreshMemoryData runs either way, so a failed read redraws from the
			// values already held. Any exception ends the poll silently.
			try
			{
				if (!OnlineController.IsMonitor)
				{
                    return;
				}
				if (m_bScrollBarOperateFlg)
				{
					return;
				}
				//現在読み出し中のモニタ数を取得する
				uint wordLength = 0;
				uint dwordLength = 0;
				uint qwordLength = 0;
				uint errorCode = 0;

				ushort[] bitValue = null;
				ushort[] wordValue = null;
				uint[] dwordValue = null;
				ulong[] qwordValue = null;

				// The counts come from the controller's current monitor list. StoreMonitorValue
				// later walks the same list with the same type grouping, so the nth value of each
				// array goes to the nth entry of that group.
				GetMonitorValueNum(ref wordLength, ref dwordLength, ref qwordLength);

				// The three arrays are allocated to the counted sizes and passed by ref together
				// with the counts, while the bit array stays null.
				wordValue = new ushort[wordLength];
				dwordValue = new uint[dwordLength];
				qwordValue = new ulong[qwordLength];

				// ランダムモニタワード要求
				if (OnlineController.OnlineDataAdapter.MMRandomDeviceGetValue(ref errorCode, ref wordLength, ref dwordLength, ref qwordLength, ref bitValue, ref wordValue, ref dwordValue, ref qwordValue))
				{

					//取得したモニタ値をモニタ情報リストに格納する
					StoreMonitorValue(wordLength, dwordLength, qwordLength, wordValue, dwordValue, qwordValue);
				}

				// メモリデータをモニタ情報から設定
				RefreshMemoryData(false);
			}
			catch (System.Exception)
			{
				// ignore
			}
		}

		/// <summary>
		/// モニタ数を取得
		/// </summary>
		/// <param name="wordLength">ＷＯＲＤ型のモニタ数</param>
		/// <param name="dwordLength">Ｄ－ＷＯＲＤ型のモニタ数</param>
		/// <param name="qwordLength">Ｑ－ＷＯＲＤ型のモニタ数</param>
		private void GetMonitorValueNum(ref uint wordLength, ref uint dwordLength, ref uint qwordLength)
		{
			// DNaviType 1, 4 and 5 count as word values, 2 as double-word and 3 as quad-word.
			// Entries of any other type are not counted and receive no value. For example, a list
			// of types 1, 2, 4, 3, 5 gives counts of 3, 1 and 1.
			wordLength = 0;
			dwordLength = 0;
			qwordLength = 0;

			// モニタ情報を取得
			List<MonitorInfo> listMonitorInfo = new List<MonitorInfo>();
			this.OnlineController.BinaryWatchCtrl.GetMonitorInfoList(ref listMonitorInfo);

			if (listMonitorInfo != null)
			{
				for (int setCnt = 0; setCnt < listMonitorInfo.Count; setCnt++)
				{
					// １ビットソフトデバイスの場合
					if ((listMonitorInfo[setCnt].DNaviType == 1)
						|| (listMonitorInfo[setCnt].DNaviType == 4)
						|| (listMonitorInfo[setCnt].DNaviType == 5))
					{
						wordLength++;
					}
					// ２バイトソフトデバイスの場合
					else if (listMonitorInfo[setCnt].DNaviType == 2)
					{
						dwordLength++;
					}
					// ４バイトソフトデバイスの場合
					else if (listMonitorInfo[setCnt].DNaviType == 3)
					{
						qwordLength++;

					}
				}
			}
		}


		/// <summary>
		/// モニタ値を保存
		/// </summary>
		/// <param name="wordLength">ＷＯＲＤ型のモニタ数</param>
		/// <param name="dwordLength">Ｄ－ＷＯＲＤ型のモニタ数</param>
		/// <param name="qwordLength">Ｑ－ＷＯＲＤ型のモニタ数</param>
		/// <param name="wordValue">ＷＯＲＤ型のモニタ値</param>
		/// <param name="dwordValue">Ｄ－ＷＯＲＤ型のモニタ値</param>
		/// <param name="qwordValue">Ｑ－ＷＯＲＤ型のモニタ値</param>
		private void StoreMonitorValue(uint wordLength, uint dwordLength,uint qwordLength, ushort[] wordValue, uint[] dwordValue,ulong[] qwordValue)
		{
			try
			{
				// Each array must be non-null when its count is above zero. If the adapter
				// returned fewer values than there are entries, the index error is caught and the
				// list is not written back.
				if (((0 >= wordLength) || (null != wordValue)) &&
					((0 >= dwordLength) || (null != dwordValue)) &&
					((0 >= qwordLength) || (null != qwordValue)))
				{
					List<MonitorInfo> listMonitorInfo = new List<MonitorInfo>();
					this.OnlineController.BinaryWatchCtrl.GetMonitorInfoList(ref listMonitorInfo);
					if (listMonitorInfo != null)
					{
						//カウンタ
						uint wordCounter = 0;
						uint dwordCounter = 0;
						uint qwordCounter = 0;

						// The grouping here must match GetMonitorValueNum exactly; otherwise
						// values would land on entries of the wrong type.
						for (int setCounter = 0; setCounter < listMonitorInfo.Count; setCounter++)
						{
							// １ビットソフトデバイスの場合
							if ((listMonitorInfo[setCounter].DNaviType == 1)
								|| (listMonitorInfo[setCounter].DNaviType == 4)
								|| (listMonitorInfo[setCounter].DNaviType == 5))
							{
								// モニタ情報の値を設定する
								listMonitorInfo[setCounter].MonitorValue = wordValue[wordCounter];
								++wordCounter;
							}
							// ２バイトソフトデバイスの場合
							else if (listMonitorInfo[setCounter].DNaviType == 2)
							{
								// モニタ情報の値を設定する
								listMonitorInfo[setCounter].MonitorValue = dwordValue[dwordCounter];
								++dwordCounter;
							}
							// ４バイトソフトデバイスの場合
							else if (listMonitorInfo[setCounter].DNaviType == 3)
							{
								// モニタ情報の値を設定する
								listMonitorInfo[setCounter].MonitorValue = qwordValue[qwordCounter];
								++qwordCounter;

							}
						}

						// モニタ情報を設定する
						this.OnlineController.BinaryWatchCtrl.SetMonitorInfoList(listMonitorInfo);
					}
				}
			}
			catch (System.Exception)
			{
				// ignore
			}
		}

		/// <summary>
		/// モニタラベル情報リストを取得する
		/// </summary>
		/// <param name="listMonitorInfo">モニタラベル情報</param>
		/// <returns>true:成功 false:失敗</returns>
		public bool GetMonitorInfoList(ref List<MonitorInfo> listMonitorInfo)
		{
			// Needs both the top and the bottom LabelMemoryData. If either cannot be created for
			// the current view, it returns false and leaves the caller's list unchanged.
			bool result = false;

			LabelMemoryData topLabelMemory = null;
			LabelMemoryData bottomLabelMemory = null;

			// 先頭行表示のラベルメモリーデータを作成する
			topLabelMemory = CreateTopLabelMemoryData();
			if (topLabelMemory != null)
			{
				bool isEnd = false;
				// 最終行表示のラベルメモリーデータを作成する
				bottomLabelMemory = CreateBottomLabelMemoryData(ref isEnd);
				if (bottomLabelMemory != null)
				{
					// モニタラベル情報を作成する
					result = CreateRandomMonitorInfo(topLabelMemory, bottomLabelMemory, ref listMonitorInfo);
				}
			}

			return (result);
		}

		/// <summary>
		/// モニタラベル情報リストを作成する
		/// </summary>
		/// <param name="topLabelMemory">先頭行のラベル情報</param>
		/// <param name="bottomLabelMemory">最終行のラベル情報</param>
		/// <param name="listMonitorInfo">モニタラベル情報リスト</param>
		/// <returns>true:成功 false:失敗</returns>
		public bool CreateRandomMonitorInfo(LabelMemoryData topLabelMemory, LabelMemoryData bottomLabelMemory, ref List<MonitorInfo> listMonitorInfo)
		{
			// Walks Mapper.LabelInfoList in order. It skips labels until the first whose name
			// matches the top row's label, then includes every label up to and including the first
			// later one that matches the bottom row's label. A label whose CreateMonitorInfo fails
			// adds nothing. If the top label is never found, the list stays empty and true is
			// still returned.
			bool result = false;

			if ((topLabelMemory != null) && (bottomLabelMemory != null))
			{
				// モニタラベル情報を作成する
				listMonitorInfo = new List<MonitorInfo>();
				bool flg = false;
				for (int index = 0; index < Mapper.LabelInfoList.Count; index++)
				{
					//インデックスが合ってなければ飛ばす
					if (!flg)
					{
						if (Mapper.LabelInfoList[index].LabelName != topLabelMemory.LabelName)
						{
							continue;
						}
						flg = true;
					}

					//モニター情報の作成
					List<MonitorInfo> monitorInfoSingle = null;
					if (CreateMonitorInfo(Mapper.LabelInfoList[index], topLabelMemory, bottomLabelMemory, ref monitorInfoSingle))
					{
						//モニター情報格納
						listMonitorInfo.AddRange(monitorInfoSingle);
					}

					//最終行だったら抜ける
					if (flg && Mapper.LabelInfoList[index].LabelName == bottomLabelMemory.LabelName)
					{
						break;
					}
				}

				result = true;
			}

			return (result);
		}

		/// <summary>
		/// モニタラベル情報を作成する
		/// </summary>
		/// <param name="labelInfo">ラベル情報</param>
		/// <param name="topLabelMemory">先頭行のラベル情報</param>
		/// <param name="bottomLabelMemory">最終行のラベル情報</param>
		/// <param name="listMonitorInfo">モニタラベル情報リスト</param>
		/// <returns>true:成功 false:失敗</returns>
		private bool CreateMonitorInfo(LabelInfo labelInfo, LabelMemoryData topLabelMemory, LabelMemoryData bottomLabelMemory, ref List<MonitorInfo> listMonitorInfo)
		{
			// DNaviType 1, 2 and 3 give a single entry at word 0 with the label's own device.
			// DNaviType 4 and 5 give one entry per word in view, starting at the top row's word
			// when this is the top label and at word 0 otherwise. Any other type returns false
			// with an empty list.
			bool result = false;

			if ((labelInfo != null) && (topLabelMemory != null) && (bottomLabelMemory != null))
			{
				listMonitorInfo = new List<MonitorInfo>();

				// ビットソフトデバイスの場合
				if ((labelInfo.DNaviType == 1)
					|| (labelInfo.DNaviType == 2)
					|| (labelInfo.DNaviType == 3))
				{
					// モニタラベル情報を作成する
					MonitorInfo monitorInfo = new MonitorInfo();
					monitorInfo.LabelName = labelInfo.LabelName;
					monitorInfo.AllocationDevice = labelInfo.AllocationDevice;
					monitorInfo.DNaviType = labelInfo.DNaviType;
					// ビットの場合は０で取得する
					monitorInfo.WordNumber = 0;
					// モニタラベル情報を追加する
					listMonitorInfo.Add(monitorInfo);

					result = true;
				}
				// ワードソフトデバイス、ディスプレイ型ワードソフトデバイス、ファイルレジスタ、リンクレジスタの場合
				else if ((labelInfo.DNaviType == 4)
					|| (labelInfo.DNaviType == 5))
				{
					// 開始ワード番号を取得する
					uint startNumber = 0;
					if (topLabelMemory.LabelName == labelInfo.LabelName)
					{
						startNumber = topLabelMemory.WordNumber;
					}

					// 最終行に対応したラベルのメモリ取得量を取得する
					uint wordSize = 0;
					result = GetAllocatWordCount(topLabelMemory, bottomLabelMemory, labelInfo.LabelName, (uint)labelInfo.WordCount, ref wordSize);
					if (result == true)
					{
						//取得最大数を超えたら水増しされたワードサイズによって探さない様にする
						if (wordSize > (uint)labelInfo.WordCount)
						{
							// The count is capped at the label's WordCount, so a computed range
							// larger than the label, including a uint subtraction in
							// GetAllocatWordCount that went below zero, never asks for devices
							// beyond the label.
							wordSize = (uint)labelInfo.WordCount;
						}
	
						// 割つけデバイス名を取得する
						result = GetAllocatWordDevices(labelInfo.LabelName, labelInfo.DNaviType, labelInfo.AllocationDevice, startNumber, wordSize, ref listMonitorInfo);
					}
				}
			}

			return (result);
		}

		/// <summary>
		/// 最終行に対応したラベルのメモリ取得量を取得する
		/// </summary>
		/// <param name="topLabelMemory">先頭行のラベル情報</param>
		/// <param name="bottomLabelMemory">最終行のラベル情報</param>
		/// <param name="targetLabelName">対象ラベル名</param>
		/// <param name="targetLabelWordSize">対象ラベルのワード数</param>
		/// <param name="allocationCount">割つけ点数</param>
		/// <returns>true:成功 false:失敗</returns>
		private bool GetAllocatWordCount(LabelMemoryData topLabelMemory, LabelMemoryData bottomLabelMemory, string targetLabelName, uint targetLabelWordSize, ref uint allocationCount)
		{
			// Counts the words of one label that are in view, inclusive. Top and bottom label at
			// once: top word 3 and bottom word 5 give 3. Top label only: word 3 of a 10-word label
			// gives 7. Bottom label only: bottom word 5 gives 6. A label in between gives its full
			// size.
			bool result = false;
			allocationCount = 0;

			if ((topLabelMemory != null) && (bottomLabelMemory != null))
			{
				uint startNo = 0;
				uint endNo = 0;

				// 対象のラベルが先頭行にある場合
				if (targetLabelName == topLabelMemory.LabelName)
				{
					// 先頭行番号を取得する
					startNo = topLabelMemory.WordNumber;
				}

				// 対象のラベルが最終行にある場合
				if (targetLabelName == bottomLabelMemory.LabelName)
				{
					// 最終行に対応したラベルのメモリ長さをもとめる
					endNo = bottomLabelMemory.WordNumber;
				}
				// 対象のラベルが最終行にない場合
				else
				{
					// ラベルの終わりまで見る
					endNo = targetLabelWordSize - 1;
				}

				// 先頭行から最終行に対応するラベルまでのワード数を取得する
				allocationCount = endNo - startNo + 1;

				result = true;
			}

			return (result);
		}

		/// <summary>
		/// 割つけデバイス名を取得する
		/// </summary>
		/// <param name="labelName">ラベル名</param>
		/// <param name="dnaviType">ラベル種別</param>
		/// <param name="startAllocationName">先頭の割つけデバイス名</param>
		/// <param name="startNumber">開始ワード番号</param>
		/// <param name="wordCount">ワード数</param>
		/// <param name="listMonitorInfo">モニタラベル情報リスト</param>
		/// <returns>true:成功 false:失敗</returns>
		private bool GetAllocatWordDevices(string labelName, int dnaviType, string startAllocationName, uint startNumber, uint wordCount, ref List<MonitorInfo> listMonitorInfo)
		{
			// 自動配置情報取得フラグ
			bool result = true;

			// モニタラベル情報を作成する
			listMonitorInfo = new List<MonitorInfo>();

			// 自動配置を取得する
			string deviceName = startAllocationName;
			// The first device is the label's start device advanced by startNumber, and each
			// further word advances the previous name by one. An empty name means an advance
			// failed, so false is returned with the entries built so far. For a top label starting
			// at word 3, the first entry has WordNumber 3.
			if (0 < startNumber)
			{
				deviceName = IncreaseAllocationDevice(startAllocationName, startNumber);
			}

			if (deviceName != "")
			{
				for (uint row = 0; row < wordCount; row++)
				{
					if (row != 0)
					{
						deviceName = IncreaseAllocationDevice(deviceName, 1);
						if (deviceName == "")
						{
							result = false;
							break;
						}
					}

					MonitorInfo monitorInfo = new MonitorInfo();
					monitorInfo.LabelName = labelName;
					monitorInfo.AllocationDevice = deviceName;
					monitorInfo.DNaviType = dnaviType;
					monitorInfo.WordNumber = startNumber + row;

					// モニタラベル情報を追加する
					listMonitorInfo.Add(monitorInfo);
				}
			}
			else
			{
				result = false;
			}

			return result;
		}

		/// <summary>
		/// デバイスNoを加算する
		/// </summary>
		/// <param name="assignedName">デバイス名</param>
		/// <param name="increaseNo">増加する番号</param>
		/// <returns>増加したデバイスNo</returns>
		private string IncreaseAllocationDevice(string assignedName, uint increaseNo)
		{
			// Names recognised by IsAutoAssignedData are advanced locally; all others go to the
			// adapter's IncreaseDeviceNo. A failure becomes an empty string, which is the failure
			// value every caller checks for.
			string resultString = "";
			// 自動割り付けデータでない場合
			if (!IsAutoAssignedData(assignedName))
			{
				// 通常のデバイス名とIndex前に文字がついているデバイス名を分離
				if (!this.OnlineController.OnlineDataAdapter.IncreaseDeviceNo(assignedName, increaseNo, ref resultString))
				{
					resultString = "";
				}
			}
			// 自動割付データの場合
			else
			{
				// 自動割り付けデバイスのデバイス名部分とNo部分を切り離す
				this.IncAutoAssignedDeviceNo(assignedName, increaseNo, ref resultString);
			}
			return resultString;
		}

		/// <summary>
		/// 自動配置データかどうかをチェック
		/// </summary>
		/// <param name="assignedName">割付文字列</param>
		/// <returns>自動配置データかどうか</returns>
		private bool IsAutoAssignedData(string assignedName)
		{
			// A name counts as auto-assigned if it contains ':' or the substrings 'GLP' or 'LLP'
			// anywhere. These ordinal checks are case-sensitive.
			bool retcode = false;

			if (assignedName.Contains(":"))
			{
				retcode = true;
			}
			else if (assignedName.Contains("GLP"))
			{
				retcode = true;
			}
			else if (assignedName.Contains("LLP"))
			{
				retcode = true;
			}
			return retcode;
		}

		/// <summary>
		/// 自動配置デバイスのデバイス名部分とNo部分を切り離し
		/// Noのみ増やす
		/// </summary>
		/// <param name="assignedName">割付文字列</param>
		/// <param name="increseNo">増加Index</param>
		/// <param name="resultString">割付文字増加後文字列</param>
		private void IncAutoAssignedDeviceNo(string assignedName, uint increseNo, ref string resultString)
		{
			resultString = "";

			try
			{
				// The part after the last ':' is parsed as hexadecimal, increased, and written
				// back as at least five upper-case hex digits after the unchanged prefix. For
				// example, a suffix 0000F advanced by 2 becomes 00011. Without any ':', the whole
				// name is parsed, and any parse failure leaves the result empty.
				int length = assignedName.Length;
				int index = assignedName.LastIndexOf(":") + 1;
				string noString = assignedName.Substring(index, length - index);
				string headString = assignedName.Substring(0, index);

				uint number = 0;

				number = uint.Parse(noString, System.Globalization.NumberStyles.HexNumber);
				number += increseNo;

				noString = number.ToString("X5");
				resultString = headString + noString;
			}
			catch (System.Exception)
			{
				//ignore
			}
		}

		/// <summary>
		/// ユーザI/Fから、表示しているデータを取得する※モニタスタートの判断なし
		/// </summary>
		/// <param name="rowIndex">グリッドの行</param>
		/// <param name="colIndex">グリッドの列</param>
		/// <returns>取得の成功/失敗</returns>
		public override bool GetValue(int rowIndex, int colIndex)
		{
			// Until the first monitor cycle has completed, no value is reported, so text cells are
			// left without a value instead of showing the contents of m_memoryDataCache.
			bool result = false;

			// 初回モニタが動作完了していない場合
			if (!OnlineController.IsFirstMonitorFlag)
			{
				result = false;
			}
			else
			{
				result = base.GetValue(rowIndex, colIndex);
			}

			return result;
		}

		/// <summary>
		/// LabelMemoryData生成
		/// </summary>
		/// <returns>LabelMemoryData情報</returns>
		public LabelMemoryData CreateTopLabelMemoryData()
		{
			// Builds the LabelMemoryData for the top visible row with column -1.
			// GetMonitorInfoList and GetMonitorSize both start from this result.
			int checkRow = TopRowIndex;
			int checkCol = -1;

			return (CreateLabelMemoryData(checkRow, checkCol));
		}

		/// <summary>
		/// LabelMemoryData生成
		/// </summary>
		/// <param name="bEnd">true:画面内最終行 false:以外</param>
		/// <returns>LabelMemoryData情報</returns>
		public LabelMemoryData CreateBottomLabelMemoryData(ref bool bEnd)
		{
			bEnd = false;

			// Estimates the last visible row as the top row plus the rows that fit below the
			// header, rounded up, using row 1's height. For example, a height of 300 with a header
			// and rows of 20 adds 14, so top row 10 gives row 24. The column is the line's last
			// label column shifted to the memory start. Reaching RowCount caps the row and sets
			// bEnd.
			int checkRow = TopRowIndex;
			int checkCol = Mapper.GetEndLabelColInLine() + GetColTypeMemoryData();

			// 画面上の行を算出
			checkRow += (int)Math.Ceiling(((double)(this.Height - RowHeights[0]) / (double)RowHeights[1]));

			// 画面上の行を超えている場合
			if (RowCount <= checkRow)
			{
				// 最終行を設定
				checkRow = RowCount;
				bEnd = true;
			}

			return CreateLabelMemoryData(checkRow, checkCol);
		}


		/// <summary>
		/// モニタするサイズを取得する
		/// </summary>
		/// <returns>モニタするサイズ</returns>
		public int GetMonitorSize()
		{
			// Returns 0 when either end cannot be built. When the view does not reach the grid's
			// last row, one is added to the size the mapper reports.
			int monitorSize = 0;

			LabelMemoryData topLabelMemory = null;
			LabelMemoryData bottomLabelMemory = null;

			// 先頭行のラベルを作成
			topLabelMemory = CreateTopLabelMemoryData();
			if (topLabelMemory != null)
			{
				// 終わりまで表示しているか設定を取得
				bool isEnd = false;
				// 最終行のラベルを作成
				bottomLabelMemory = CreateBottomLabelMemoryData(ref isEnd);
				if (bottomLabelMemory!= null)
				{
					// 先頭行のラベル〜最終行のラベルのモニタサイズを取得する
					monitorSize = Mapper.GetMonitorSize(topLabelMemory, bottomLabelMemory);

					// 画面内最終文字でない場合、1つ多く指定する
					if (isEnd == false)
					{
						monitorSize++;
					}
				}
			}

			return (monitorSize);
		}

		#region protected

		/// <summary>
		/// Release the managed resources in use.
		/// </summary>
		/// <param name="disposing">All managed and unmanaged resources are released if true value.</param>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; it owns imageList1, which
			// InitializeComponent creates with this.components.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}		

			// Call base dispose method.
			base.Dispose(disposing);
		}
		#endregion protected

		#region private

		/// <summary>
		/// コンポーネントの初期化
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemoryGridControl));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.White;
			this.imageList1.Images.SetKeyName(0, "Collapsed.bmp");
			this.imageList1.Images.SetKeyName(1, "Expanded.bmp");
			// 
			// contextMenu
			// 
			MenuItem item1 = new MenuItem("", new EventHandler(OnContextMenuSetCurrentValue));
			MenuItem item2 = new MenuItem("", new EventHandler(OnContextMenuDelete));
			MenuItem[] menuItems = new MenuItem[] { item1, item2 };
			this.contextMenu = new System.Windows.Forms.ContextMenu(menuItems);
			// 
			// BackColor2
			// 
			this.BackColor2 = System.Drawing.Color.AliceBlue;
			
			this.UseRightToLeftCompatibleTextBox = true;
			
			//マウスイベント
			this.MouseClick += new MouseEventHandler(OnMouseClick);

			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion private
		#endregion メソッド
	}
}
