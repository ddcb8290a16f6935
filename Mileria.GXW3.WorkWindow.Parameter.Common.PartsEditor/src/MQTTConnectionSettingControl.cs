/*
 * Shows one element's MQTT connection settings as an editable tree grid and keeps it in step with
 * an item controller that holds the values. InitializeControl stores the element keys, has the
 * controller load and build its item list, builds rows and styles from that list, and fills the
 * cell text. It then subscribes to DNS, connection-setting and IP-display-base notifications. Each
 * row carries an item ID in UserData, and each value column index doubles as the category ID, so
 * every cell lookup passes both to GetItemInfo_ItemID. Edits, pastes, deletes and undo replays
 * change items through the controller, refresh through UpdateForm, and report through the shared
 * EventTransfer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Serves both as a parts-editor dialog control and as a parts-editor control, so the host
    /// drives it only through the interface methods below plus the grid's own events.
    /// </summary>
    public class MQTTConnectionSettingControl
		: System.Windows.Forms.UserControl, IPartsEditorDialogControlFXV,IPartsEditorControl
    {
        //-----------------
        // 変数・定数
        //-----------------

		ulong	m_llElementID = 0;							//<! Element要素ID
		/// <summary>
		/// Set by InitializeControl and passed to the controller's Initialize, which builds the
		/// item set from it together with the element ID.
		/// </summary>
		string	m_szChildElementName = string.Empty;		//<! 子要素名

		/// <summary>
		/// The group, category and item IDs are only stored here; the category is later sent back
		/// in the SetCategory event raised by ActiveParameter.
		/// </summary>
		ushort	m_wGroupID = 0;								//<! グループID
		ushort	m_wCategoryID = 0;							//<! カテゴリID
		uint	m_dwItemID = 0;								//<! アイテムID

		/// <summary>
		/// Holds every item's value, validity and display position. Created once in the constructor
		/// and reused across InitializeControl calls.
		/// </summary>
		MQTTConnectionSettingItemController m_ItemController = null;		//<! 親アイテム管理クラス
		
		/// <summary>
		/// Current display base for IP address cells. It is read each time an IP editor is built or
		/// an item's base is set, so changing it affects both how cells are shown and how edited
		/// text is parsed.
		/// </summary>
		BaseNumber m_IPAddrBaseNum = BaseNumber.Dec;		//!< IPアドレス値の数の入力タイプ

		/// <summary>
		/// Shared event hub. Every notification, undo registration and menu handler goes through
		/// this instance, tagged with m_llElementID.
		/// </summary>
		protected EventTransfer m_EventTransferInstance = null;
		/// <summary>
		/// True only while InitializeControl runs, so that the selection it makes does not restyle
		/// a row or send guidance.
		/// </summary>
		protected bool m_bInitialUpdate = false;	//<! 初期生成時
		protected int m_iSuspendCount = 0;      // FlexGrid BeginUpdate ～ EndUpdate カウンタ
        #region コンストラクタ
        /// <summary>
        /// InitializeComponent must run first because UpdateEditOptions works on the FlexGrid it
        /// creates. The field assignments repeat the initializers, and the controller is built with
        /// the same event hub the control uses.
        /// </summary>
        public MQTTConnectionSettingControl(EventTransfer EventTransferInstance)
        {
			m_EventTransferInstance = EventTransferInstance;

			InitializeComponent();
			
			C1FlexGridEx.UpdateEditOptions(FlexGrid);
		
			m_llElementID = 0;											//!< Element要素ID
			m_szChildElementName = string.Empty;						//!< 子要素名

			m_wGroupID = 0;												//!< グループID
			m_wCategoryID = 0;											//!< カテゴリID
			m_dwItemID = 0;												//!< アイテムID

			m_ItemController = new MQTTConnectionSettingItemController(m_EventTransferInstance);		//!< 親アイテム管理クラス
			
			m_IPAddrBaseNum = BaseNumber.Dec;							//!< IPアドレス値の数の入力タイプ
        }
        #endregion

		#region IPartsEditorControl メンバ
		/// <summary>
		/// Produces no print document. Clearing bGetSubPrintDocument tells the caller not to expect
		/// a sub document either.
		/// </summary>
		public virtual System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument(
																ref ST_DISP_PATTERNINFO	stDispPatternInfo,
																System.Windows.Forms.Control	ParentControl)
		{
			stDispPatternInfo.bGetSubPrintDocument = false;
			return ( null );

		}

		public virtual System.Drawing.Printing.PrintDocument GetSubEditorPrintDocument(
																ref ST_DISP_PATTERNINFO	stDispPatternInfo,
																System.Windows.Forms.Control	ParentControl)
		{
			stDispPatternInfo.bGetSubPrintDocument = false;
			return ( null );
		}

		/// <summary>
		/// Overload without an item ID; it builds nothing and reports success, so only the
		/// five-argument overload fills the grid.
		/// </summary>
		public bool InitializeControl(ulong llElementID,
											string szChildElementName,
											ushort wGroupID,
											ushort wCategoryID)
		{
			return ( true );
		}

		/// <summary>
		/// Order matters: the controller must be initialized and its item array built before
		/// BuildForm reads RecordCount and positions, and UpdateForm only fills cells of rows that
		/// BuildForm created.
		/// </summary>
		public bool InitializeControl(ulong llElementID,
											string szChildElementName,
											ushort wGroupID,
											ushort wCategoryID,
											uint dwItemID)
		{
			bool result;

			//-------------------
			// 初期化
			//-------------------
			FlexGrid_BeginUpdate();
			// Raised before the try so that the Select(1, 1, true) below skips the AfterSelChange
			// styling and guidance; the finally lowers it again even on an early false return.
			m_bInitialUpdate= true;
			try
			{
				m_llElementID = llElementID;
				m_szChildElementName = szChildElementName;

				m_wGroupID = wGroupID;
				m_wCategoryID = wCategoryID;
				m_dwItemID = dwItemID;

				// アイテム管理クラスを初期化
				if(m_ItemController.Initialize(llElementID, szChildElementName) == false)
				{
					// A failed controller step leaves the grid as it was; the finally block still
					// balances the repaint counter.
					return( false );
				}
				// アイテム情報を構築
				if(m_ItemController.BuildItemInfoArray() == false)
				{
					return( false );
				}


				//-------------------
				// フォーム作成
				//-------------------
				
				BuildForm();
				UpdateForm();

				//-------------------
				// 各列の幅を決める
				//-------------------
				for(int col = 0; col < FlexGrid.Cols.Count; ++col )
				{
					FlexGrid.AutoSizeCol(col, 30);
				}
				// Puts the cursor on the first data cell, row 1 column 1, because row 0 is the
				// header row.
				FlexGrid.Select(1, 1, true);


				//-------------------
				// イベント設定
				//-------------------
				
				//DNS利用可否
				m_EventTransferInstance.SetNotify(llElementID,
												  NID.ENET_DNS_Use,
												  new EventFuncParamArgs(UpdatedDNSUsedSetting));				
			
				// When connection settings change, the handler tells the controller whether a
				// matching connection exists and which number it has; it does not refresh the grid
				// itself.
				m_EventTransferInstance.SetNotify(llElementID,
												  NID.ENET_ConnectionSetting,
												  new EventFuncParamArgs(UpdatedConnectionSetting));
				
				//PreferenceのIPアドレス表示形式(10進数)
				m_EventTransferInstance.SetControl(llElementID, MenuType.IpAddress_InputHexType10, this);
				// Each display base uses three registrations: the control that owns the menu item,
				// a handler that reports the item's check state, and a handler run when the item
				// is chosen.
				m_EventTransferInstance.SetHandlerOnUpdate(llElementID,
														   MenuType.IpAddress_InputHexType10,
														   new EventFuncParamArgs(OnUpdateInputIPAddrHexType10));
				m_EventTransferInstance.SetHandler(llElementID,
												   MenuType.IpAddress_InputHexType10,
												   new EventFuncVoid(OnInputIPAddrHexType10) );

				//PreferenceのIPアドレス表示形式(16進数)
				m_EventTransferInstance.SetControl(llElementID, MenuType.IpAddress_InputHexType16, this);
				m_EventTransferInstance.SetHandlerOnUpdate(llElementID,
														   MenuType.IpAddress_InputHexType16,
														   new EventFuncParamArgs(OnUpdateInputIPAddrHexType16));
				m_EventTransferInstance.SetHandler(llElementID,
												   MenuType.IpAddress_InputHexType16,
												   new EventFuncVoid(OnInputIPAddrHexType16) );
				
 
				// Reached only when both controller steps succeed; the early returns above already
				// carry false.
				result = true;
			}
			finally
			{
				m_bInitialUpdate= false;
				FlexGrid_EndUpdate();
			}

			return( result );
		}
	
		/// <summary>
		/// The controller resets values and records what changed in OperationData; the grid is then
		/// redrawn so cells show defaults in default colours.
		/// </summary>
		public bool RestoreDefaultValue(ref OperationData OperationData)
		{
			m_ItemController.RestoreDefaultValue(ref OperationData);
			UpdateForm();

			return (true);
		}

		/// <summary>
		/// The grid is redrawn only when the controller accepts the values; on failure the cells
		/// keep their current text and colours.
		/// </summary>
		public bool ApplyEditValue()
		{
			
			if(m_ItemController.ApplyEditValue() == false )
			{
				return ( false );
			}
			UpdateForm();
			return ( true );
		}

		/// <summary>
		/// Both branches refresh the cells so error colours match the new check results. Only the
		/// check-only path uses the supplied Checker.
		/// </summary>
		public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
		{
			bool result;			
			
			if(bCheckOnly == true)
			{
				result = m_ItemController.CheckOnlyAllEditValue(Checker);
				UpdateForm();
			}
			else
			{
				result = m_ItemController.CheckAllEditValue();
				UpdateForm();

				// Only the full check raises UpdateTreeStatus. A check-only pass just refreshes the
				// cells.
				m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
			}

			return (result);
		}

		public bool RegistEditValue(CheckerAccessor Checker)
		{
			// Returns the controller's result directly; this control neither refreshes nor raises
			// any event here.
			return (m_ItemController.RegistNodeEdittingValue(Checker, -1));
		}

		/// <summary>
		/// bSubWnd is ignored; the answer always covers every item the controller holds.
		/// </summary>
		public bool IsDefaultValue(bool bSubWnd = false)
		{
			return (m_ItemController.IsDefaultValue());
		}

		public bool IsModified()
		{
			return (m_ItemController.IsModified());
		}

		/// <summary>
		/// dwParam2 is read as the category and dwParam3 as the item to jump to. An unknown pair
		/// returns at once without focus, refresh or events.
		/// </summary>
		public void ActiveParameter(ParamEventArgs args)
		{
			ushort	wCategoryID = (ushort)args.dwParam2;
			uint	InitialSearchCellItemID = args.dwParam3;


			MQTTConnectionSettingItemInfo SelectItemInfo;
			SelectItemInfo= m_ItemController.GetItemInfo_ItemID(InitialSearchCellItemID, wCategoryID);
			if (SelectItemInfo == null)
			{
				return;
			}

			FlexGrid.Select(SelectItemInfo.DispRow, SelectItemInfo.DispCol, true);
			// Tells the link palette which item is now current so its display follows the jump.
			UpdateLinkConnection(SelectItemInfo.ItemID);

			FlexGrid.Focus();
			
			// bParam1 asks for a full refresh after the jump, for example when values changed
			// while this control was not shown.
			if(args.bParam1 == true)
			{
				UpdateForm();
			}


			if ( args.JumpType == ParamEventArgs.JumpTypes.JumpCheck)
			{
				m_ItemController.CheckEditValue();
				UpdateForm();

				m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
			}

			//	状態表示＆カテゴリ毎のToolBar更新
			m_EventTransferInstance.FireEvent<ushort>(m_llElementID, EventType.SetCategory, m_wCategoryID);
		}

		/// <summary>
		/// Passes through to the controller; the bSubWnd flag has no effect here.
		/// </summary>
		public ushort CheckDataStatus(bool bSubWnd = false)
		{
			return (m_ItemController.CheckDataStatus());
		}

		public bool IsIncludeNodeID(uint dwNodeID)
		{
			return (m_ItemController.IsIncludeNodeID(dwNodeID));
		}

		public void ShowSubWindow(System.Windows.Forms.Control ParentControl)
		{
		}

		/// <summary>
		/// Replays an undo or redo step. Each record's row gives the item ID through UserData and
		/// its column gives the category, matching how cells were keyed when the record was made.
		/// </summary>
		public void RestoreEditOperation(OperationData operation)
		{
			foreach(EdittingData Edit in operation)
			{
				MQTTConnectionSettingItemInfo item = m_ItemController.GetItemInfo_ItemID(
								(uint)FlexGrid.Rows[Edit.Row].UserData,
								(ushort)Edit.Col);
				if (item == null)
				{
					continue;
				}
				// The stored text is applied with the base set to decimal, and the current display
				// base is restored right after, so the replayed text is parsed the same way
				// whatever base is chosen now.
				item.SetIPAddrBaseNum(BaseNumber.Dec);
				item.SetValueString(Edit.GetPasteString(operation.IsUndo));
				item.SetIPAddrBaseNum(m_IPAddrBaseNum);
				// Lets the controller recompute items whose state depends on the one just changed
				// before the grid is refreshed.
				m_ItemController.ChangeValiableItem(item.SetNo, item.ItemID);
			}
			UpdateForm();

			// Selects the block from the first to the last replayed cell; with no records the
			// selection is left alone, though ItemChanged is still raised.
			if( operation.Count > 0 )
			{
				FlexGrid.Select(operation[0].Row, operation[0].Col,
								operation[operation.Count - 1].Row, operation[operation.Count - 1].Col);
				FlexGrid.Focus();
			}

			m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.ItemChanged, EventParam.None);
		}

		public bool CanCopy()
		{
			return FlexGrid.Focused;
		}

		/// <summary>
		/// Builds tab-separated text with one line per visible row, each line ended by a carriage
		/// return. A selection of rows 2 to 3 and columns 1 to 2 holding a, b, c and d gives
		/// "a\tb\rc\td\r". Hidden rows are left out entirely.
		/// </summary>
		public void Copy( )
		{
			if (CanCopy() == false)
			{
				return;
			}

			string szBuffer = string.Empty;
			CellRange cell = FlexGrid.Selection;
			MQTTConnectionSettingItemInfo ItemInfo;
			for (int row = cell.r1; row <= cell.r2; row++)
			{
				if (FlexGrid.Rows[row].Visible == true)
				{
					for (int col = cell.c1; col <= cell.c2; col++)
					{
						// The column index is cast to the category ID; header and name columns
						// with no item add nothing, not even a tab.
						ItemInfo = m_ItemController.GetItemInfo_ItemID(
							(uint)FlexGrid.Rows[row].UserData,
							(ushort)col);
						if (ItemInfo != null)
						{
							szBuffer += ItemInfo.GetClipString();
							if (cell.c2 != col)
							{
								szBuffer += "\t";
							}
						}
					}
					szBuffer += "\r";
				}
			}
			// A clipboard failure is swallowed so that Copy, and a Cut that calls it, never
			// throws; Cut still clears the cells afterwards.
			try
			{
				System.Windows.Forms.Clipboard.SetDataObject(szBuffer);
			}
			catch
			{
			}
		}

		public bool CanCut()
		{
			return FlexGrid.Focused;
		}

		/// <summary>
		/// Copies first, so the clipboard holds the old values before ClearCellRange resets them to
		/// defaults.
		/// </summary>
		public void Cut()
		{
			if (CanCut() == false)
			{
				return;
			}
			Copy();
			ClearCellRange();
		}

		public bool CanPaste()
		{
			return FlexGrid.Focused;
		}

		/// <summary>
		/// Spreads clipboard text over cells starting at the selection. Cells that are read-only,
		/// invalid or unknown are skipped quietly; text the controller rejects is also skipped but
		/// flags one warning shown after the loop.
		/// </summary>
		public void Paste()
		{
			if (CanPaste() == false)
			{
				return;
			}
			//-------------------
			// クリップボードからバッファを取得する
			//-------------------
			string szPaste = string.Empty;
			try
			{
				if (Mileria.GXW3.Standard.Managed.ClipBoard.ContainsText() == false)
					return;
				szPaste = Mileria.GXW3.Standard.Managed.ClipBoard.GetText();
			}
			catch (System.Exception )
			{
				
				return;
			}
			//-------------------
			// データを取得する
			//-------------------
			OperationData operation = new OperationData();
			operation.EditorControl = this;
			System.Collections.Generic.List<PasteData> listData = new System.Collections.Generic.List<PasteData>();
			System.Drawing.Point pOrigin =
				new Point(FlexGrid.Selection.c1, FlexGrid.Selection.r1);
			System.Drawing.Point pExtent =
				new Point(FlexGrid.Selection.c2, FlexGrid.Selection.r2);
			// Turns the clipboard text and the selected rectangle into a list of target cells with
			// their strings; the loop below then checks each target against the grid bounds.
			CommonFunction.CalcPasteRange(szPaste, pOrigin, pExtent, ref listData);
			//-------------------------
			// 行をコピー
			//-------------------------
			bool status = false;	// データ入力時に不正データが入ってきたことを保持する領域
			foreach(PasteData data in listData)
			{
				// A row past the grid ends the paste, while a column past the grid skips just that
				// cell; this relies on the list running through rows in increasing order.
				if (data.Row >= FlexGrid.Rows.Count)
					break;
				if (data.Col >= FlexGrid.Cols.Count)
					continue;
				MQTTConnectionSettingItemInfo SwitchRelayItemInfo = 
					m_ItemController.GetItemInfo_ItemID(
					(uint)FlexGrid.Rows[data.Row].UserData, (ushort)data.Col);
				if (SwitchRelayItemInfo == null || SwitchRelayItemInfo.IsReadOnlyCol())
					continue;
				
				// An invalid item is skipped, and the rest of the paste carries on.
				if (SwitchRelayItemInfo.ItemValid == false)
					continue;

				string str = data.PasteString;
				// The false argument selects the paste form of the check, as opposed to the true
				// used when validating a typed edit.
				if(m_ItemController.CheckInputString((uint)FlexGrid.Rows[data.Row].UserData, (ushort)data.Col, false, ref str) == false)
				{
					status = true;
					continue;
				}
				
				EdittingData edit = SwitchRelayItemInfo.SetValueString(str);
				// Only cells whose value really changes are recorded, so a paste of identical
				// values adds no undo step and raises no event.
				if (edit.IsEditting())
				{
					operation.AddData(edit);
					m_ItemController.ChangeValiableItem(SwitchRelayItemInfo.SetNo, SwitchRelayItemInfo.ItemID);
				}
			}
			// One message box covers every rejected cell, so a paste with several bad strings
			// warns the user once.
			if( true == status )
			{
				string exptitle = StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10000);
				System.Windows.Forms.MessageBox.Show(StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)20012), exptitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
			if (operation.Count > 0)
			{
				UpdateForm();
				// The whole paste is registered as one operation, so a single undo reverts all
				// cells it changed.
				m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);
				m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.ItemChanged, EventParam.None);
			}
		}

		#endregion
		
		public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
		{
		}

		public void UpdateWindow(ParamEventArgs args)
		{
		}
		
		/// <summary>
		/// Runs before the cell editor opens. Read-only cells cancel the edit; other cells get a
		/// fresh setup every time.
		/// </summary>
		private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
		{
			if (IsValidityCell(e.Row, e.Col) == false)
			{
				return;
			}
			MQTTConnectionSettingItemInfo SwitchRelayItemInfo = 
				m_ItemController.GetItemInfo_ItemID(
				(uint)FlexGrid.Rows[e.Row].UserData, (ushort)e.Col);
			
			if (SwitchRelayItemInfo == null)
			{
				return;
			}

			if (SwitchRelayItemInfo.IsReadOnlyCol())
			{
				e.Cancel = true;
				return;
			}
			
			//IPアドレスコントロールを生成
			if (12u == SwitchRelayItemInfo.ItemType)
			{
				CellStyle style = FlexGrid.GetCellStyle(e.Row, e.Col);
				style.Editor = new IPAddressControl(IPAddress.TypeNomal, m_IPAddrBaseNum);
				FlexGrid.SetCellStyle(e.Row, e.Col, style);

			}
			
			//編集コントロールメニュー削除
			if(FlexGrid.Editor != null)
			{
				FlexGrid.Editor.ContextMenu = new System.Windows.Forms.ContextMenu();
			}
			// Puts Enter back to move-across; ValidateEdit sets it to None after rejected input,
			// and this restores it when the next edit starts.
			FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;
		}

		/// <summary>
		/// Checks the typed text and records the change for undo. It does not refresh the grid or
		/// recompute dependent items; AfterEdit does that once editing ends.
		/// </summary>
		private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
		{
			// A hidden control skips validation entirely, so no change is recorded while it is not
			// shown.
			if (this.Visible == false)
			{
				return;
			}
			if (IsValidityCell(e.Row, e.Col) == false)
			{
				return;
			}

			MQTTConnectionSettingItemInfo SwitchRelayItemInfo = 
				m_ItemController.GetItemInfo_ItemID(
				(uint)FlexGrid.Rows[e.Row].UserData, (ushort)e.Col);
			if (SwitchRelayItemInfo == null)
			{
				return;
			}
			if (SwitchRelayItemInfo.ItemValid == false)
			{
				return;
			}
			//-------------------
			// 入力規制文字列のチェック
			//-------------------
			string str = FlexGrid.Editor.Text;
			if(m_ItemController.CheckInputString((uint)FlexGrid.Rows[e.Row].UserData, (ushort)e.Col, true, ref str) == false)
			{
				// The edit is not cancelled here; clearing the Enter action keeps Enter from
				// moving the cursor on from a rejected entry.
				FlexGrid.KeyActionEnterEx = KeyActionEnum.None;
				return;
			}

			EdittingData edit = SwitchRelayItemInfo.SetValueString(str);
			OperationData	operation = new OperationData();
			operation.EditorControl = this;
			if (edit.IsEditting())
			{
				operation.AddData(edit);					
			}
			
			if (operation.Count > 0)
			{
				m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);
			}
		}

		/// <summary>
		/// Draws every cell itself. Item types 36 and 37 show one asterisk per character, so the
		/// length stays visible but the text does not. Setting Handled stops the grid's default
		/// drawing afterwards.
		/// </summary>
		private void ParameterGrid_OwnerDraw(object sender, OwnerDrawCellEventArgs e)
		{
			MQTTConnectionSettingItemInfo SwitchRelayItemInfo;
			//---------------------
			// データセル処理
			//---------------------
			if (FlexGrid.Rows[e.Row].UserData != null)
			{
				if (e.Col >= FlexGrid.Cols.Fixed)
				{
					SwitchRelayItemInfo = 	m_ItemController.GetItemInfo_ItemID(
												(uint)FlexGrid.Rows[e.Row].UserData, (ushort)e.Col);
					
					//パスワード
					if (SwitchRelayItemInfo != null && (36u == SwitchRelayItemInfo.ItemType || 37u == SwitchRelayItemInfo.ItemType))
					{
						e.Text = new string('*', e.Text.Length);
					}
				}
			}
			e.DrawCell();

			//上の罫線　（固定列左側 削る対策
			if (e.Row == 0)
			{
				Pen OuterPen = new Pen(ColorDefine.Boder_Color_Fixed, 1);
				float fPosY = e.Bounds.Right - OuterPen.Width;
				e.Graphics.DrawLine(OuterPen, fPosY, e.Bounds.Top, fPosY, e.Bounds.Bottom - 1);	//縦
				fPosY = e.Bounds.Bottom - OuterPen.Width;
				e.Graphics.DrawLine(OuterPen, e.Bounds.Left, fPosY, e.Bounds.Right, fPosY);		//横
			}
			else
			{
				//罫線を引く
				Pen OuterPen = new Pen(ColorDefine.Boder_Color_Default, 1);
				float fPosY = e.Bounds.Right - OuterPen.Width;
				e.Graphics.DrawLine(OuterPen, fPosY, e.Bounds.Top, fPosY, e.Bounds.Bottom);	//縦
				//Col1以降は下に罫線を引く
				if (e.Col >= 1)
				{
					fPosY = e.Bounds.Bottom - OuterPen.Width;
					e.Graphics.DrawLine(OuterPen, e.Bounds.Left, fPosY, e.Bounds.Right, fPosY);	//横
				}
			}

			//Nodeの罫線分下に余白が出来るため少しセルを大きくしている
			if (0 < e.Row && e.Row + 1 < FlexGrid.Rows.Count && FlexGrid.Rows[e.Row + 1].Node.Level == 0)
			{
				Pen OuterPen = new Pen(ColorDefine.Boder_Color_Default, 1);
				float fPosY = e.Bounds.Bottom - OuterPen.Width;
				e.Graphics.DrawLine(OuterPen, e.Bounds.Left, fPosY, e.Bounds.Right, fPosY);
			}
			e.Handled = true;
		}

		#region FlexGridの描画抑止
		/// FlexGridの描画を抑止する
		/// (スクロール時のちらつき抑制)
		/// m_iSuspendCount
		///   0:抑止なし
		///   1～:抑止中
 		protected void FlexGrid_BeginUpdate()
        {
            if (0 >= m_iSuspendCount)
            {
                FlexGrid.BeginUpdate();
                m_iSuspendCount = 1;
            }
            else
            {
                m_iSuspendCount++;
            }
        }

		/// FlexGridの描画抑止の解除
		protected void FlexGrid_EndUpdate()
        {
            if (1 < m_iSuspendCount)
            {
                m_iSuspendCount--;
            }
            else
            {
                m_iSuspendCount = 0;
                FlexGrid.EndUpdate();
            }
        }
        #endregion

		
		/// <summary>
		/// Runs after an edit ends. Lets the controller recompute dependent items, refreshes every
		/// cell so linked values and colours update, then raises ItemChanged and points the link
		/// palette at the edited item.
		/// </summary>
		private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
		{
			if (IsValidityCell(e.Row, e.Col) == false)
			{
				return;
			}
			MQTTConnectionSettingItemInfo SwitchRelayItemInfo = 
				m_ItemController.GetItemInfo_ItemID(
				(uint)FlexGrid.Rows[e.Row].UserData, (ushort)e.Col);
			if (SwitchRelayItemInfo == null)
			{
				return;
			}
			m_ItemController.ChangeValiableItem(SwitchRelayItemInfo.SetNo, SwitchRelayItemInfo.ItemID);
			UpdateForm();

			m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.ItemChanged, EventParam.None);

			//リンクスパーク更新
			UpdateLinkConnection(SwitchRelayItemInfo.ItemID);
		}

		/// <summary>
		/// Leaving the editor runs the same post-edit path, so dependent items and colours are
		/// refreshed however editing ends.
		/// </summary>
		private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
		{
			FlexGrid_AfterEdit(sender, e);
		}

				
		/// <summary>
		/// Restores the plain font on the fixed cell of the previously selected row: bold for
		/// top-level nodes, regular for others. The bounds test guards against an old range that
		/// lies outside the current grid.
		/// </summary>
		private void FlexGrid_BeforeSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			//前回変更セルがテキストならボールドに戻す
			if(0 <= e.OldRange.TopRow && 0 <= e.OldRange.LeftCol &&
				e.OldRange.TopRow + 1 <= FlexGrid.Rows.Count && e.OldRange.LeftCol +1 <= FlexGrid.Cols.Count)
			{
				if (0 < e.OldRange.TopRow )
				{
					if (FlexGrid.Rows[e.OldRange.TopRow].Node.Level == 0)
					{
						FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Bold);
					}
					else
					{
						FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Regular);
					}
				}
			}
		}

		/// <summary>
		/// Marks the newly selected row's fixed cell bold italic. Guidance and link updates follow
		/// only when a single row that holds an item is selected and the cursor is not in the name
		/// column.
		/// </summary>
		private void FlexGrid_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			//変更後セルがテキストなら斜体にする
			if(0 <= e.NewRange.TopRow && 0 <= e.NewRange.LeftCol &&
				e.NewRange.TopRow + 1 <= FlexGrid.Rows.Count && e.NewRange.LeftCol +1 <= FlexGrid.Cols.Count
				&& m_bInitialUpdate == false)
			{
				if (0 < e.NewRange.TopRow )
				{
					FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Bold | FontStyle.Italic);
				}

				//同一行範囲選択チェック
				if(e.NewRange.TopRow != e.NewRange.BottomRow)
				{
					return;
				}
				//ユーザーデータがあるか(ノード行か)
				if (FlexGrid.Rows[e.NewRange.TopRow].UserData == null)
				{
					return;
				}
				if (e.NewRange.LeftCol != 0)
				{
					// ステータスバー更新
					 EventTransfer.Instance.FireEvent<string>(m_llElementID, EventType.UpdateGuidance,
						m_ItemController.GetItemInfo_ItemID(
																(uint)FlexGrid.Rows[e.NewRange.TopRow].UserData,
																(ushort)e.NewRange.LeftCol).GetDescription());
					UpdateLinkConnection((uint)FlexGrid.Rows[e.NewRange.TopRow].UserData);
				}
			}
		}
		
		/// <summary>
		/// Filters keys typed into an editor. Control G, backspace and Enter always pass, so for
		/// item type 3 any other character that is not 0 to 9 is dropped by setting Handled.
		/// </summary>
		private void FlexGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
		{
			if (IsValidityCell(e.Row, e.Col) == false)
			{
				return;
			}
			if('\x07' == e.KeyChar || //ctl-G
				'\x08' == e.KeyChar || //back
					'\r' == e.KeyChar)
			{
				return;
			}

			MQTTConnectionSettingItemInfo SwitchRelayItemInfo =
				m_ItemController.GetItemInfo_ItemID(
				(uint)FlexGrid.Rows[e.Row].UserData, (ushort)e.Col);
			if (SwitchRelayItemInfo == null)
			{
				return;
			}

			//10進数入力
			if (3u == SwitchRelayItemInfo.ItemType
				&& false == IsNumberKey(e))
			{
				e.Handled = true;
			}
		}


		/// <summary>
		/// Accepts only the ASCII digits 0 to 9, codes 0x30 to 0x39; signs, spaces and hex letters
		/// return false.
		/// </summary>
		private bool IsNumberKey(KeyPressEditEventArgs e)
		{
			bool IsNumberKey = false;

			// 数字チェック
			if (0x30 <= e.KeyChar && 0x39 >= e.KeyChar)
			{
				IsNumberKey = true;
			}
			return IsNumberKey;
		}

		
		/// <summary>
		/// Delete resets the selected cells to defaults as one undo step. The Apps key asks the
		/// host to show the context menu at the bottom-left corner of the current cell, in screen
		/// coordinates.
		/// </summary>
		private void FlexGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//Deleteキーが押された
			if (Keys.Delete == e.KeyCode)
			{
				ClearCellRange();
			}
			//	アプリケーションメニューキーが押された
			if (Keys.Apps == e.KeyCode)
			{
				Rectangle rcRect = FlexGrid.GetCellRect(FlexGrid.Row, FlexGrid.Col, true);
				rcRect = FlexGrid.RectangleToScreen(rcRect);

				System.Drawing.Point point = new System.Drawing.Point(rcRect.Left, rcRect.Bottom);
				m_EventTransferInstance.FireEvent<System.Drawing.Point>(m_llElementID, EventType.ShowContextMenu, point);
			}
		}

		/// <summary>
		/// A right click asks the host to show the context menu at the click point, converted to
		/// screen coordinates.
		/// </summary>
		private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
		{
			if (System.Windows.Forms.MouseButtons.Right == e.Button)
			{
				System.Drawing.Point point = FlexGrid.PointToScreen(new System.Drawing.Point(e.X, e.Y));
				m_EventTransferInstance.FireEvent<System.Drawing.Point>(m_llElementID, EventType.ShowContextMenu, point);
			}
		}
		
		/// <summary>
		/// When focus arrives on a value cell, it updates the guidance text and link palette for
		/// that cell, as a selection change would.
		/// </summary>
		private void FlexGrid_OnGotFocus(object sender, System.EventArgs e)
		{
			if (FlexGrid.CursorCell.LeftCol != 0)
			{
				// ステータスバー更新
				EventTransfer.Instance.FireEvent<string>(m_llElementID, EventType.UpdateGuidance,
					m_ItemController.GetItemInfo_ItemID(
															(uint)FlexGrid.Rows[FlexGrid.CursorCell.TopRow].UserData,
															(ushort)FlexGrid.CursorCell.LeftCol).GetDescription());
				UpdateLinkConnection((uint)FlexGrid.Rows[FlexGrid.CursorCell.TopRow].UserData);
			}
		}

		/// <summary>
		///   最初にスペースを入力すると
		///   その直後に改行が入力される不具合の対応
		///   この関数内で、MaxLengthを0にする事で回避できる。
		/// </summary>
		private void ParameterGrid_SetupEditor(object sender, RowColEventArgs e)
		{
			// Only TextBox editors on item rows are touched; combo and IP address editors are left
			// as they are.
			if (FlexGrid.Rows[e.Row].UserData == null)
				return;
			if (e.Col < FlexGrid.Cols.Fixed)
				return;
			TextBox tb = FlexGrid.Editor as TextBox;
			if (tb == null)
				return;

			MQTTConnectionSettingItemInfo SwitchRelayItemInfo =
				m_ItemController.GetItemInfo_ItemID(
				(uint)FlexGrid.Rows[e.Row].UserData, (ushort)e.Col);
			//パスワード
			if (36u == SwitchRelayItemInfo.ItemType || 37u == SwitchRelayItemInfo.ItemType)

			{
				// Item types 36 and 37 are typed behind asterisks; every other type sets the null
				// character, which turns masking off.
				tb.PasswordChar = '*';
			}
			else
			{
				tb.PasswordChar = (char)0x00;
			}
			tb.MaxLength = 0;              
		}
		#region Preference
		/// <summary>
		/// Reports the decimal menu item's state. Bit 0x0002 is set only when decimal is current,
		/// so with hex selected this returns 1 and the hex handler returns 3.
		/// </summary>
		public void OnUpdateInputIPAddrHexType10(ParamEventArgs arg)
		{
			int nBit = 0x0001;	//常に表示・非表示されない

			nBit |= (m_IPAddrBaseNum == BaseNumber.Dec) ? 0x0002 : 0;

			arg.dwParam1 = (uint)nBit;
		}

		public void OnInputIPAddrHexType10()
		{
			// Switching base calls UpdateForm, which through PrepareUpdateCellIPAddr rebuilds IP
			// editors and rereads the values in the new base.
			m_IPAddrBaseNum = BaseNumber.Dec;

			UpdateForm();
		}

		public void OnUpdateInputIPAddrHexType16(ParamEventArgs arg)
		{
			int nBit = 0x0001;	//常に表示・非表示されない

			nBit |= (m_IPAddrBaseNum == BaseNumber.Hex) ? 0x0002 : 0;

			arg.dwParam1 = (uint)nBit;
		}

		public void OnInputIPAddrHexType16()
		{
			m_IPAddrBaseNum = BaseNumber.Hex;

			UpdateForm();
		}
		#endregion

		/// <summary>
		/// Rebuilds the grid from scratch: one name column plus one value column per category.
		/// Items with both position values at -1 are skipped; only items in column 1 add a row, and
		/// every item then gets its cell styled.
		/// </summary>
		private void BuildForm()
		{
			FlexGrid_BeginUpdate();
			try
			{
				FlexGrid.Clear();
				// エディットコントロールのメニュー消去
				ContextMenu	= new System.Windows.Forms.ContextMenu();
				//-------------------
				// FlexGrid
				//-------------------
				FlexGrid.ContextMenu = new System.Windows.Forms.ContextMenu();
				FlexGrid.Cols.Count = (int)(m_ItemController.RecordCount + 1 );		
				BuildFixedGrid();
				foreach( MQTTConnectionSettingItemInfo item in m_ItemController)
				{
					if( item.DispCol != -1 || item.DispRow != -1)
					{
						//-------------------
						// 名称
						//-------------------
						if( item.DispCol == 1 )
						{
							// The row is inserted at the item's display row and becomes a tree
							// node at the item's level; top-level nodes are bold.
							Row rowItemNameCell = FlexGrid.AddItem(item.ItemName, item.DispRow);
							rowItemNameCell.IsNode = true;	//ノードにする
							rowItemNameCell.Node.Level = (int)item.ItemLevel;	// ツリー座標を設定
							if (rowItemNameCell.Node.Level == 0)
							{
								rowItemNameCell.StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Bold);
							}
							rowItemNameCell.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
							// Flexグリッドのふちを描画する。
							rowItemNameCell.StyleFixedNew.Border.Direction = BorderDirEnum.Horizontal;
							rowItemNameCell.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;
							
							// This item ID is the key every later handler reads back from the row
							// to find the row's items.
							rowItemNameCell.UserData = item.ItemID;
						}
						
						//-------------------
						// 各要素
						//-------------------
						BuildCell(item, item.DispRow);
					}
				}
			}
			finally
			{
				FlexGrid_EndUpdate();
			}
		}

		/// 固定部分作成
		private void BuildFixedGrid()
		{
			//-------------------
			// ヘッダ(上下)
			//-------------------
			//上下ヘッダは名称を表示するだけ
			//各要素は結線パラメータの値
			FlexGrid.Cols[0].Caption = StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10011);	//名称
			FlexGrid.Cols[0].TextAlignFixed = TextAlignEnum.CenterCenter;
			// Value columns run from 1 to RecordCount inclusive, matching the column count of
			// RecordCount plus one set in BuildForm.
			for( int i=1; i <= m_ItemController.RecordCount; i++ )
			{
				FlexGrid.Cols[i].Caption = StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10012);	//値
				FlexGrid.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
			}
		}

		/// <summary>
		/// Gives a cell its editor and style by item type. Header rows become read-only bold text,
		/// types 7 and 8 get a drop-down list, type 12 gets an IP address editor, and every other
		/// type is plain left-aligned text.
		/// </summary>
		private void BuildCell(MQTTConnectionSettingItemInfo ItemInfo, int iRow)
		{
			switch(ItemInfo.ItemType)
			{
			//-------------------
			// ヘッダ
			//-------------------
			case 1u:
				{
					FlexGrid.Rows[iRow].AllowEditing = false;
					FlexGrid.Rows[iRow].DataType = typeof(string);
					FlexGrid.Rows[iRow].TextAlign = TextAlignEnum.LeftCenter;
					FlexGrid.Rows[iRow].TextAlignFixed = TextAlignEnum.LeftTop;
					FlexGrid.Rows[iRow].StyleNew.BackColor = ColorDefine.BackColor_Control;	// このスタイルは削除不可 (Add時に作成しているスタイル)

					FlexGrid.Rows[iRow].StyleNew.Font = new Font(DefaultFont, FontStyle.Bold);
					//Node上で名前は描画しているため空白を描画
					FlexGrid[iRow, ItemInfo.DispCol] = "";
					break;
				}
				//-------------------
				// リスト
				//-------------------
				case 7u:
				case 8u:
				{
					string szItemList	= "";
					for (int i = 0; i < ItemInfo.ComboInfo.Count; i++)
					{
						// Every entry is followed by a separator, so the entries A and B give
						// "A|B|".
						szItemList += ItemInfo.ComboInfo[i].szItemName + "|";
					}
					CellStyle style = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());
					style.ComboList = szItemList;
					style.DataType = typeof(string);
					style.TextAlign = TextAlignEnum.LeftCenter;
					FlexGrid.SetCellStyle(iRow, ItemInfo.DispCol, style);
					break;
				}
				//-------------------
				// IPアドレス
				//-------------------
				case 12u:
				{
					CellStyle style = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());
					style.Editor = new IPAddressControl(IPAddress.TypeNomal, m_IPAddrBaseNum);
					FlexGrid.SetCellStyle(iRow, ItemInfo.DispCol, style);
					break;					
				}
				//-------------------
				// その他(リンクポートNo.等含む)
				//-------------------
				default:
				{
					CellStyle style = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());
					style.DataType = typeof(string);
					style.TextAlign = TextAlignEnum.LeftCenter;
					FlexGrid.SetCellStyle(iRow, ItemInfo.DispCol, style);
					break;
				}
			}
		}
		
		/// <summary>
		/// Refreshes every item row. Rows without UserData, such as the header row, are skipped.
		/// </summary>
		private void UpdateForm()
		{
			FlexGrid_BeginUpdate();
			try
			{

				foreach (Row item in FlexGrid.Rows)
				{
					if (item.UserData != null)
					{
						UpdateCell((uint)item.UserData);
					}
				}
			}
			finally
			{
				FlexGrid_EndUpdate();
			}
		}

		private void UpdateCell(uint dwItemID)
		{
			// Walks the categories 1 to RecordCount for one item. A missing item, one with no
			// position, or a header item ends the walk for that row, so later categories of that
			// row are not refreshed.
			for (ushort wCategoryID = 1; wCategoryID <= m_ItemController.RecordCount; wCategoryID++)
			{
				MQTTConnectionSettingItemInfo ItemInfo = m_ItemController.GetItemInfo_ItemID(dwItemID, wCategoryID);
				if (ItemInfo == null)
				{
					return;
				}
				if (ItemInfo.DispCol == -1 && ItemInfo.DispRow == -1)
				{
					return;
				}
				//ヘッダのセルは編集しない
				if (1u == ItemInfo.ItemType)
				{
					return;
				}
				// Colour choice by precedence: invalid gives 2, else error gives 3, else default
				// value gives 1, else 0 for an edited value.
				ushort wCellType = 0;
				if (ItemInfo.ItemValid == false)
				{
					wCellType = 2;
				}
				else if (ItemInfo.ItemError == true)
				{
					wCellType = 3;
				}
				else if (ItemInfo.IsDefaultValue() == true)
				{
					wCellType = 1;
				}
				SetCellStyle(ItemInfo.DispRow, ItemInfo.DispCol, wCellType);
				//IPアドレスの場合
				PrepareUpdateCellIPAddr(ItemInfo);
				if (wCellType == 2)
				{
					// Invalid items show an empty cell rather than a stale value.
					FlexGrid[ItemInfo.DispRow, ItemInfo.DispCol] = "";
				}
				else
				{
					string str = "";
					ItemInfo.GetValueString(ref str);
					FlexGrid[ItemInfo.DispRow, ItemInfo.DispCol] = str;
				}

				//コンボボックスの表示
				ChangeComboBoxCellStyle(ref FlexGrid, ItemInfo.DispRow, ItemInfo.DispCol);
			}
		}

		/// <summary>
		/// Hook for subclasses to restyle combo cells after their text is set; here it does
		/// nothing. The grid is passed by reference.
		/// </summary>
		protected virtual void ChangeComboBoxCellStyle(ref C1FlexGridEx flexGrid, int iRow, int iCol)
		{

		}

		/// <summary>
		/// Only for IP address items: sets the item's base and replaces the cell's editor with a
		/// new one in the current base. The old editor is disposed unless that has already
		/// happened.
		/// </summary>
		public void PrepareUpdateCellIPAddr(MQTTConnectionSettingItemInfo ItemInfo)
		{
			if (12u != ItemInfo.ItemType)
			{
				return;
			}
			ItemInfo.SetIPAddrBaseNum(m_IPAddrBaseNum);
			CellStyle style = FlexGrid.GetCellStyle(ItemInfo.DispRow, ItemInfo.DispCol);
			if(style.Editor.IsDisposed == false)
			{
				style.Editor.Dispose();
			}
			style.Editor = new IPAddressControl(IPAddress.TypeNomal, m_IPAddrBaseNum);
			FlexGrid.SetCellStyle(ItemInfo.DispRow, ItemInfo.DispCol, style);
		}

		/// <summary>
		/// Maps a cell type to colours: 0 is black on the default background, 1 uses the default
		/// colours, 2 and 4 are black on the mask background, and 3 uses the error colours. Any
		/// other value leaves the colours as they were.
		/// </summary>
		private void SetCellStyle(int iRow, int iCol, ushort wCellType)
		{
			CellStyle style = FlexGrid.GetCellStyle(iRow, iCol);
			if (style == null)
			{
				return;
			}
			switch(wCellType)
			{
				//contents write enable
				case 0:	
				{
					style.ForeColor = ColorDefine.ForeColor_Black;
					style.BackColor = ColorDefine.BackColor_Default;
					break;
				}
				//contents default
				case 1:	
				{
					style.ForeColor = ColorDefine.ForeColor_Default;
					style.BackColor = ColorDefine.BackColor_Default;
					break;
				}
				//アイテムバリッドの設定を見る
				case 2:	
				{
					style.ForeColor = ColorDefine.ForeColor_Black;
					style.BackColor = ColorDefine.BackColor_Mask;
					break;
				}
				//contents error
				case 3:	
				{
					style.ForeColor = ColorDefine.ForeColor_Error;
					style.BackColor = ColorDefine.BackColor_Error;
					break;
				}
				//contents none
				case 4:	
				{
					style.ForeColor = ColorDefine.ForeColor_Black;
					style.BackColor = ColorDefine.BackColor_Mask;
					break;
				}
			}
			FlexGrid.SetCellStyle(iRow, iCol, style);
		}

		//----------------
		// 削除操作
		//----------------
		//見えているセル・見えていないセル関係なく全部
		private void ClearCellRange()
		{
			OperationData ope = new OperationData();
			ope.EditorControl = this;
			CellRange range = FlexGrid.Selection;
			for (int row = range.r1; row <= range.r2; row++)
			{
				MQTTConnectionSettingItemInfo SwitchRelayItemInfo = 
					m_ItemController.GetItemInfo_ItemID(
					(uint)FlexGrid.Rows[row].UserData, (ushort)range.LeftCol);
				if (SwitchRelayItemInfo != null)
				{
					// Invalid items are left as they are; only valid items whose value really
					// changes join the undo step.
					if (SwitchRelayItemInfo.ItemValid == false)
					{
						continue;
					}
					EdittingData edit = SwitchRelayItemInfo.RestoreDefaultValue();
					if (edit.IsEditting())
					{
						m_ItemController.ChangeValiableItem(SwitchRelayItemInfo.SetNo, SwitchRelayItemInfo.ItemID);

						ope.AddData(edit);					
					}
				}
			}
			// Nothing is refreshed or raised when no cell changed, for example when every selected
			// cell already holds its default.
			if (ope.Count > 0)
			{
				UpdateForm();
				m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, ope);
				m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.ItemChanged, EventParam.None);
			}
		}

		//編集対象セルのチェック
		private bool IsValidityCell(int iRow, int iCol)
		{
			if (iCol < FlexGrid.Cols.Fixed || iRow < FlexGrid.Rows.Fixed)
			{
				return (false);
			}
			if (FlexGrid.Rows[iRow].UserData == null)
			{
				return (false);
			}
			return (true);
		}


		
        #region DNS利用可否の更新通知受け取り
		/// DNS利用可否の更新通知受け取り
		private void UpdatedDNSUsedSetting( ParamEventArgs args )
		{
			Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_Bool IntermediateParam =
				(Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_Bool)args.IntParam;
			
			bool bDNSUsed = false;

			IntermediateParam.GetCondition( ref bDNSUsed );
		
			m_ItemController.SetDNSUse( bDNSUsed );
			m_ItemController.ChangeValiableItem();

			UpdateForm();
		}
		#endregion


		/// リンクパレット内スパーク、HelpPanelWindow内説明文作成 
		private void UpdateLinkConnection(uint dwItemID)
		{
			string		szKindName = "";
			string		szModuleName = "";
			//	モジュール種別名取得
			EntityAccessor.GetModuleKindStr(m_llElementID, ref szKindName, ref szModuleName);
			//	リンクパレットの更新要求を発行
			ParamEventArgs	LinkConnectionInfo = new ParamEventArgs();
			LinkConnectionInfo.dwParam1 = dwItemID;
			LinkConnectionInfo.String = szKindName;
			m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llElementID, EventType.UpdateLinkConnection, LinkConnectionInfo);
		}

        #region 通信設定の更新通知受け取り
		//-----------------------------------------------------------
		//通信設定の更新通知受け取り
		//-----------------------------------------------------------
		private void UpdatedConnectionSetting(ParamEventArgs args)
		{
			bool isExistMQTTConnectionSetting = false;				//!< MQTT接続設定ありか
			List<UInt16> connectionNo = new List<ushort>();			//!< 通信Noリスト

			CGCParam_IntermediateParam_ConnectionSetting IntermediateParam = (
				CGCParam_IntermediateParam_ConnectionSetting)args.IntParam;

			//Step16MQTT接続設定を持った通信設定があるか
			uint dataSize = 0;													//!< データ数
			IntermediateParam.GetListSize(ref dataSize);						//!< データ数取得
			for (uint dataCount = 0; dataCount < dataSize; dataCount++)
			{
				ST_PARAM_CONNECTION_SETTING isConnectionSetting = new ST_PARAM_CONNECTION_SETTING();
				IntermediateParam.GetAtData(dataCount, ref isConnectionSetting);
				if (16 == isConnectionSetting.wCommunicateStep)
				{
					isExistMQTTConnectionSetting = true;
					connectionNo.Add((ushort)isConnectionSetting.dwConnectionNo);		
					break;
				}
			}
				
			m_ItemController.SetMQTTConnectionSet(isExistMQTTConnectionSetting);
			m_ItemController.SetValueConnectionNo(connectionNo);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// フォーム
		/// </summary>
		protected Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx FlexGrid;
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナ生成コード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MQTTConnectionSettingControl));
            this.FlexGrid = new Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx();
            this.TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.Panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.TableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "2,1,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(94));
            this.FlexGrid.ExtendLastCol = true;
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.FlexGrid.Location = new System.Drawing.Point(0, 0);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 1;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(764, 0);
            this.FlexGrid.TabIndex = 0;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.ParameterGrid_SetupEditor);
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.FlexGrid_KeyPressEdit);
            this.FlexGrid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.ParameterGrid_OwnerDraw);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseUp);
            this.FlexGrid.GotFocus += new System.EventHandler(this.FlexGrid_OnGotFocus);
            // 
            // TableLayoutPanel
            // 
            this.TableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.TableLayoutPanel.ColumnCount = 1;
            this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel.Controls.Add(this.FlexGrid, 0, 1);
            this.TableLayoutPanel.Controls.Add(this.Panel1, 0, 0);
            this.TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanel.Name = "TableLayoutPanel";
            this.TableLayoutPanel.RowCount = 2;
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanel.Size = new System.Drawing.Size(772, 217);
            this.TableLayoutPanel.TabIndex = 1;
            // 
            // Panel1
            // 
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Location = new System.Drawing.Point(4, 4);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(764, 41);
            this.Panel1.TabIndex = 2;
            // 
            // MQTTConnectionSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TableLayoutPanel);
            this.Name = "MQTTConnectionSettingControl";
            this.Size = new System.Drawing.Size(772, 217);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.TableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        /// <summary>
        /// Outer layout: a single column with Panel1 in a fixed 47-pixel top row and the grid
        /// filling the row below.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanel;
        private System.Windows.Forms.Panel Panel1;
        #endregion



		#endregion
	}
}
