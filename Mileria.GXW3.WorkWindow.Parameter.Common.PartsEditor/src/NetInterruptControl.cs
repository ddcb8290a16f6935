/*
 * Shows the interrupt parameter items of a network component in a C1FlexGrid and lets the user
 * edit, copy, cut, paste and restore them. NetInterruptItemController holds the item data. Each
 * grid row stores its item's index in UserData, and each item stores its grid row in DispRow;
 * every handler maps between display and data through these two links. InitializeControl must run
 * first: it loads the controller, builds and fills the grid, and registers the mode, extend-mode
 * and menu callbacks on the EventTransfer. Edits go through the controller's SetValueString and
 * are gathered into OperationData for a RegistOperationData event, followed by UpdateForm and an
 * UpdateTreeStatus event. Grid redraw is suspended with a nesting counter, so nested rebuilds
 * repaint only once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.ServiceBus.Managed;

using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// NETコンポーネントの割込みのコントロール
    /// </summary>
    public class NetInterruptControl : UserControl, IPartsEditorControl
    {
        #region 変数

        /// <summary>
        /// エレメントID
        /// </summary>
        private ulong m_llElementID;

        /// <summary>
        /// 子エレメント名
        /// </summary>
        private string m_szChildName;

        /// <summary>
        /// リストID
        /// </summary>
        private ushort m_wGroupID;

        /// <summary>
        /// 項目ID
        /// </summary>
        private ushort m_wCategoryID;

        /// <summary>
        /// コントローラ
        /// </summary>
        private NetInterruptItemController m_ItemController;

        /// <summary>
        /// ユニット構成タイプ
        /// </summary>
        private int m_Pattern;

        /// <summary>
        /// 拡張モード
        /// </summary>
        private bool m_bLinkPointExtend;

        /// <summary>
        /// モード設定
        /// </summary>
        private ushort m_usModeSetting;
        #endregion 変数

        #region コンストラクタ/デストラクタ

        /// <summary>
        /// NETコンポーネントの割込みのコントロール
        /// </summary>
        /// <param name="EventTransferInstance">イベント通知クラス</param>
        public NetInterruptControl(EventTransfer EventTransferInstance)
        {
            // Assigned first because the item controller created below is given this same
            // instance, and all later events and menu registrations go through it.
            m_EventTransferInstance = EventTransferInstance;

            InitializeComponent();
            // Runs after InitializeComponent, so the shared edit options are applied on top of the
            // EditOptions value the designer code sets.
            C1FlexGridEx.UpdateEditOptions(FlexGrid);

            // The identifiers stay zero or empty until InitializeControl supplies the real
            // element; the same fields key every later EventTransfer call.
            m_llElementID = 0;
            m_wGroupID = 0;
            m_wCategoryID = 0;
            m_szChildName = "";
            m_ItemController = new NetInterruptItemController(m_EventTransferInstance);
            IHWInfoProvider HWInfoInstance;
            // The hardware information service is fetched once here. m_Pattern is read a single
            // time, and BuildFixedGrid later uses it (whether it equals 1) to choose the caption
            // pair for columns 1 and 2.
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<IHWInfoProvider>(out HWInfoInstance);
            m_Pattern = HWInfoInstance.GetSupportInfo(1, 11000);
            // Extend mode starts off and the mode setting starts at zero; InitializeControl and
            // the notification handlers replace them.
            m_bLinkPointExtend = false;
            m_usModeSetting = 0;
        }

        #endregion コンストラクタ/デストラクタ

        #region パブリックメソッド

        /// <summary>
        /// パーツエディタで使用する印刷に使用するプリントドキュメントを取得する。
        /// </summary>
        /// <param name="stDispPatternInfo">[in,out] </param>
        /// <param name="ParentControl">[in] </param>
        /// <returns>成否</returns>
        public virtual PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Clears the request flag and returns null, so the caller gets no print document from
            // this control.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// パーツエディで、サブエディタの印刷に使用するプリントドキュメントを取得する。
        /// </summary>
        /// <param name="stDispPatternInfo">[in,out] </param>
        /// <param name="ParentControl">[in] </param>
        /// <returns>成否</returns>
        public virtual PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Same as the link editor variant: the flag is cleared and no document is returned.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// ワードデバイス入力タイプを10進に設定するイベント用ハンドラ
        /// </summary>
        /// <param name="arg">[in,out] </param>
        public void OnUpdateWordDevInputFormatDec(ParamEventArgs arg)
        {
            // dwParam1 ends as 1 or 3. For the decimal item the 2 bit is set whenever
            // WordInputType is not 1: type 0 gives 1 | 2 = 3, and type 1 gives 1.
            int iFlag = 1;                      //無効化する
            iFlag |= (1 == m_ItemController.WordInputType) ? 0 : 2;

            arg.dwParam1 = (uint)iFlag;
        }

        /// <summary>
        /// ワードデバイス入力タイプを10進に設定する
        /// </summary>
        public void OnWordDevInputFormatDec()
        {
            // 0 is the value the update handler tests against 1; UpdateForm then redraws every
            // data row from the controller.
            m_ItemController.WordInputType = 0;
            UpdateForm();
        }

        /// <summary>
        /// ワードデバイス入力タイプを16進に設定するイベント用ハンドラ
        /// </summary>
        /// <param name="arg">[in,out] </param>
        public void OnUpdateWordDevInputFormatHex(ParamEventArgs arg)
        {
            // Mirror of the decimal handler: the 2 bit is set only when WordInputType is 1, so
            // type 1 gives 3 and type 0 gives 1. The low bit is always set.
            int iFlag = 1;                      //無効化する
            iFlag |= (1 == m_ItemController.WordInputType) ? 2 : 0;

            arg.dwParam1 = (uint)iFlag;
        }

        /// <summary>
        /// ワードデバイス入力タイプを16進に設定する
        /// </summary>
        public void OnWordDevInputFormatHex()
        {
            // 1 is the value the update handlers compare with; the grid is redrawn afterwards.
            m_ItemController.WordInputType = 1;
            UpdateForm();
        }

        /// <summary>
        /// パーツエディタコントロールを初期化する。
        /// </summary>
        /// <param name="llElementID">[in] エレメントID</param>
        /// <param name="szChildElementName">[in] 子エレメント名</param>
        /// <param name="wGroupID">[in] リスト(グループ)ID</param>
        /// <param name="wCategoryID">[in] 項目(カテゴリ)ID</param>
        /// <returns>成否</returns>
        public bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
        {
            // Opens a suspension level and raises m_bInitialUpdate, so AfterSelChange ignores
            // selection changes caused by building rows. The finally block undoes both even on an
            // early false return.
            FlexGrid_BeginUpdate();
            m_bInitialUpdate = true;
            try
            {
                // Cached for later calls. The element ID keys every EventTransfer call, the child
                // name is passed to EntityAccessor, and the category ID is sent back by
                // ActiveParameter.
                m_llElementID = llElementID;
                m_szChildName = szChildElementName;
                m_wGroupID = wGroupID;
                m_wCategoryID = wCategoryID;

                // Initialize must succeed before BuildItemInfoArray, and both must succeed before
                // BuildForm, which needs the controller's Count and item infos to create rows.
                if (false == m_ItemController.Initialize(llElementID, szChildElementName))
                {
                    return false;
                }

                if (!m_ItemController.BuildItemInfoArray())
                {
                    return false;
                }

                // BuildForm creates rows and styles, then UpdateForm fills values, combo lists and
                // error or mask colours; reversing them would paint cells that do not exist yet.
                BuildForm();
                UpdateForm();

                // Auto-sizes all eight grid columns, 0 to 7, after their text is in place.
                for (int iCol = 0; 8 > iCol; iCol++)
                {
                    FlexGrid.AutoSizeCol(iCol);
                }

				// Only for the hard-set setting type is the extend mode loaded from the entity and
				// kept current through the NID.MNET_LinkPointExtend notification.
				if (NetInterruptParaData.SETTINGTYPE_HARDSET == m_ItemController.SettingType)
				{
					//拡張モード
					if (false == EntityAccessor.LoadLinkPointExtend(m_llElementID, m_szChildName, ref m_bLinkPointExtend))
					{
						// A false return here leaves the fields and the grid already built; only
						// the suspension and the initial-update flag are undone by finally.
						return false;
					}
					m_ItemController.LinkPointExtend = m_bLinkPointExtend;
					m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_LinkPointExtend, new EventFuncParamArgs(UpdateLinkPointExtend));
				}

				// モード設定値
				m_ItemController.ModeSetting = m_usModeSetting;
				// Before this test the controller has already received the cached mode (0 on the
				// first call), so it holds a value even when the CNET_Mode node is not valid. When
				// the node is valid, the stored mode replaces it and later changes arrive through
				// UpdatedCNETMode.
				if (EntityAccessor.IsNodeValidity(m_llElementID, m_szChildName, NID.CNET_Mode))
				{

					uint uiMode = 0;
					if (!EntityAccessor.LoadModeSetting(m_llElementID, m_szChildName, ref uiMode))
					{
						return false;
					}
					// Narrowed to ushort, so only the low 16 bits of the loaded value are kept.
					m_usModeSetting = (ushort)uiMode;
					m_ItemController.ModeSetting = m_usModeSetting;
					m_EventTransferInstance.SetNotify(m_llElementID, NID.CNET_Mode, new EventFuncParamArgs(UpdatedCNETMode));
				}


                // The decimal and hex menu entries are registered for every setting type except
                // card speed error. SetControl binds this control, the update handlers report the
                // state bits, and the plain handlers switch the input type.
                if (NetInterruptParaData.SETTINGTYPE_CARD_SPEED_ERROR != m_ItemController.SettingType)
                {
                    m_EventTransferInstance.SetControl(m_llElementID, MenuType.NetInterruptWordDevInputType_Dec, this);
                    m_EventTransferInstance.SetControl(m_llElementID, MenuType.NetInterruptWordDevInputType_Hex, this);
                    m_EventTransferInstance.SetHandlerOnUpdate(m_llElementID, MenuType.NetInterruptWordDevInputType_Dec, new EventFuncParamArgs(this.OnUpdateWordDevInputFormatDec));
                    m_EventTransferInstance.SetHandlerOnUpdate(m_llElementID, MenuType.NetInterruptWordDevInputType_Hex, new EventFuncParamArgs(this.OnUpdateWordDevInputFormatHex));
                    m_EventTransferInstance.SetHandler(m_llElementID, MenuType.NetInterruptWordDevInputType_Dec, new EventFuncVoid(this.OnWordDevInputFormatDec));
                    m_EventTransferInstance.SetHandler(m_llElementID, MenuType.NetInterruptWordDevInputType_Hex, new EventFuncVoid(this.OnWordDevInputFormatHex));
                }
            }
            finally
            {
                // Reset in finally so no failure inside the try can leave selection guidance
                // disabled or the grid suspended.
                m_bInitialUpdate = false;
                FlexGrid_EndUpdate();
            }

            return true;
        }

        /// <summary>
        /// パラメータ値を工場出荷時の状態に戻す。
        /// </summary>
        /// <param name="OperationData">[in,out] 操作データ</param>
        /// <returns>成否</returns>
        public bool RestoreDefaultValue(ref OperationData OperationData)
        {
            // The controller resets the values and records the changes in OperationData, and the
            // grid is redrawn afterwards. This method always reports success.
            m_ItemController.RestoreDefaultValue(ref OperationData);
            UpdateForm();
            return true;
        }

        /// <summary>
        /// 編集値を適用する。
        /// </summary>
        /// <returns>成否</returns>
        public bool ApplyEditValue()
        {
            // Redraws only when the controller applied the values; on failure the grid keeps its
            // current display.
            if (!m_ItemController.ApplyEditValue())
            {
                return false;
            }
            UpdateForm();
            return true;
        }

        /// <summary>
        /// 編集値をチェックする。
        /// </summary>
        /// <param name="bCheckOnly">[in] チェックのみ行う場合true</param>
        /// <param name="Checker">[in] チェッカ</param>
        /// <returns>チェック結果</returns>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            bool bResult = true;
            // With bCheckOnly the external checker is used and only the grid is refreshed.
            // Otherwise the full check also fires UpdateTreeStatus so the tree shows the new
            // status.
            if (bCheckOnly)
            {
                bResult = m_ItemController.CheckOnlyAllEditValue(Checker);
                UpdateForm();
            }
            else
            {
                bResult = m_ItemController.CheckAllEditValue();
                UpdateForm();
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
            }
            return bResult;
        }

        /// <summary>
        /// 編集値を登録する。
        /// </summary>
        /// <param name="Checker">[in] チェッカ</param>
        /// <returns>成否</returns>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            // Registration is left entirely to the controller; the grid is not repainted here.
            return m_ItemController.RegistNodeEdittingValue(Checker);
        }

        /// <summary>
        /// パラメータ値がデフォルトかどうか調べる。
        /// </summary>
        /// <returns>デフォルトならtrue</returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            return m_ItemController.IsDefaultValue();
        }

        /// <summary>
        /// パラメータ値が変更されているかどうか調べる。
        /// </summary>
        /// <returns>変更があればtrue</returns>
        public bool IsModified()
        {
            return m_ItemController.IsModified();
        }

        /// <summary>
        /// 指定されたパラメータフィールドを表示する。
        /// </summary>
        /// <param name="args">[in] パラメータイベント引数</param>
        public void ActiveParameter(ParamEventArgs args)
        {
            // By default dwParam2 and dwParam3 are taken directly as item index and column.
            int iRow = (int)args.dwParam2;
            int iCol = (int)args.dwParam3;

            // For any other code they are translated: dwParam2 through GetDispItemIndex and the
            // column through NetInterruptDataErrorConvert.GetErrorCol.
            if ((int)EventCodes.ERROR_HELPER_PARAMETER != args.iParam1)
            {
                iRow = (int)m_ItemController.GetDispItemIndex(args.dwParam2);
                iCol = NetInterruptDataErrorConvert.GetErrorCol(args.iParam1, args.dwParam3);
            }
            // iRow is an item index into the controller; the item's DispRow gives the grid row
            // that is actually selected.
            NetInterruptItemInfo ItemInfo = m_ItemController[iRow];
            FlexGrid.Select(ItemInfo.DispRow, iCol, true);
            FlexGrid.Focus();
            // The guidance text for the target column is published so the status display matches
            // the jump target.
            m_EventTransferInstance.FireEvent<string>(m_llElementID, EventType.UpdateGuidance, ItemInfo.GetDescription(iCol));

            // bParam1 requests a repaint before any check runs.
            if (args.bParam1)
            {
                UpdateForm();
            }

            // A JumpCheck jump re-validates the values, repaints to show error colours and
            // refreshes the tree status.
            if (ParamEventArgs.JumpTypes.JumpCheck == args.JumpType)
            {
                m_ItemController.CheckEditValue();
                UpdateForm();
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
            }
            // SetCategory is always fired last, with the category ID stored by InitializeControl.
            m_EventTransferInstance.FireEvent<ushort>(m_llElementID, EventType.SetCategory, m_wCategoryID);
        }

        /// <summary>
        /// パラメータ値状態を返す。
        /// </summary>
        /// <returns>パラメータ状態</returns>
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            return m_ItemController.CheckDataStatus();
        }

        /// <summary>
        /// 指定されたノードIDを含むかどうか調べる。
        /// </summary>
        /// <param name="dwNodeID">[in] ノードID</param>
        /// <returns>含むならtrue</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            return m_ItemController.IsIncludeNodeID(dwNodeID);
        }

        /// <summary>
        /// サブウィンドウを表示する。
        /// </summary>
        /// <param name="ParentControl">[in] 親コントロール</param>
        public void ShowSubWindow(Control ParentControl)
        {
        }

        #endregion パブリックメソッド

        #region プライベートメソッド

        /// <summary>
        /// 操作前のデータを再構築する。ただし、最後にアクティブ位置もとに戻す。
        /// </summary>
        /// <param name="operation">[in] 操作データ</param>
        /// <returns>なし</returns>
        public void RestoreEditOperation(OperationData operation)
        {
            // Each recorded cell's display row maps through UserData to its item, and
            // GetPasteString picks the value according to operation.IsUndo. The grid is repainted
            // once, after all entries are written.
            List<EdittingData>.Enumerator enumer = operation.GetEnumerator();
            while (enumer.MoveNext())
            {
                EdittingData Element = enumer.Current;
                m_ItemController[(int)FlexGrid.Rows[Element.Row].UserData].SetValueString(Element.GetPasteString(operation.IsUndo)
                    , Element.Col, false, 0);
            }
            UpdateForm();

            // With at least one entry, the selection spans from the first entry's cell to the last
            // entry's cell; an empty operation leaves selection and focus unchanged.
            if (0 < operation.Count)
            {
                FlexGrid.Select(operation[0].Row, operation[0].Col, operation[operation.Count - 1].Row, operation[operation.Count - 1].Col);
                FlexGrid.Focus();
            }

            // The tree status event fires even for an empty operation.
            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
        }

        /// <summary>
        /// 選択範囲をCopyできるかどうか
        /// </summary>
        /// <returns>なし</returns>
        public bool CanCopy()
        {
            // Copy, cut and paste are offered only while the grid itself has focus.
            return FlexGrid.Focused;
        }

        /// <summary>
        /// 選択範囲をCopyする。
        /// </summary>
        /// <returns>なし</returns>
        public void Copy()
        {
            if (false == CanCopy())
            {
                return;
            }

            // Builds tab-separated text: columns inside a row are joined with a tab and each row
            // ends with a carriage return. A 2x2 selection becomes "a\tb\rc\td\r", with each value
            // taken from GetClipString.
            string szClipValue = "";
            CellRange Range = FlexGrid.Selection;
            for (int iRow = Range.r1; iRow <= Range.r2; ++iRow)
            {
                for (int iCol = Range.c1; iCol <= Range.c2; ++iCol)
                {
                    // The row's UserData gives the item index, and each column's clip text comes
                    // from that item.
                    NetInterruptItemInfo ItemInfo = m_ItemController[(int)FlexGrid.Rows[iRow].UserData];
                    szClipValue += ItemInfo.GetClipString(iCol);
                    if (Range.c2 != iCol)
                    {
                        szClipValue += "\t";
                    }
                }
                szClipValue += "\r";
            }

            // Clipboard failures are swallowed, so Copy never throws and Cut still goes on to
            // restore the defaults.
            try
            {
                Clipboard.SetDataObject(szClipValue);
            }
            catch
            {
                //Copyできなくても例外は返さない。
            }
        }

        /// <summary>
        /// 選択範囲をCutできるかどうか
        /// </summary>
        /// <returns>なし</returns>
        public bool CanCut()
        {
            return FlexGrid.Focused;
        }

        /// <summary>
        /// 選択範囲をCutする。
        /// </summary>
        /// <returns>なし</returns>
        public void Cut()
        {
            if (false == CanCut())
            {
                return;
            }

            // Cut is Copy followed by resetting the selected cells to their defaults;
            // RestoreDefaultCellRange registers that reset as one operation.
            Copy();
            RestoreDefaultCellRange();
        }

        /// <summary>
        /// 選択範囲をPasteできるかどうか
        /// </summary>
        /// <returns>なし</returns>
        public bool CanPaste()
        {
            return FlexGrid.Focused;
        }

        /// <summary>
        /// 選択範囲に貼り付ける。
        /// </summary>
        /// <returns>なし</returns>
        public void Paste()
        {
            if (false == CanPaste())
            {
                return;
            }

            // Returns quietly when there is no text or when the clipboard cannot be read.
            string szClipBoardValue = "";
            try
            {
                if (false == ClipBoard.ContainsText())
                {
                    return;
                }
                szClipBoardValue = ClipBoard.GetText();
            }
            catch
            {
                //Pasteできなくても例外は返さない。
                return;
            }

            // All accepted cell changes are collected into one operation, so the whole paste is
            // registered once.
            OperationData operation = new OperationData();
            operation.EditorControl = this;

            List<PasteData> PasteDataTable = new List<PasteData>();
            // Points use x for the column and y for the row. CalcPasteRange turns the clipboard
            // text and the selection corners into per-cell PasteData entries.
            Point StartCell = new Point(FlexGrid.Selection.c1, FlexGrid.Selection.r1);
            Point EndCell = new Point(FlexGrid.Selection.c2, FlexGrid.Selection.r2);
            CommonFunction.CalcPasteRange(szClipBoardValue, StartCell, EndCell, ref PasteDataTable);

            bool bError = false;
            List<EdittingData> EdittingDataList = new List<EdittingData>();
            foreach (PasteData PasteData in PasteDataTable)
            {
                // break, not continue, so every entry after the first out-of-range row is dropped
                // too.
                if (PasteData.Row >= FlexGrid.Rows.Count)
                {
                    break;
                }

                NetInterruptItemInfo ItemInfo = m_ItemController[(int)FlexGrid.Rows[PasteData.Row].UserData];
                // Read-only columns are skipped silently and do not count as errors.
                if (false == ItemInfo.IsReadOnlyCol(PasteData.Col))
                {
                    string szValue = PasteData.PasteString;
                    // CheckInputString may rewrite szValue through ref. A rejected value sets the
                    // error flag, but the loop still applies the remaining cells.
                    if (false == m_ItemController.CheckInputString((int)FlexGrid.Rows[PasteData.Row].UserData, PasteData.Col, false, ref szValue))
                    {
                        bError = true;
                    }
                    else
                    {
                        // MergeEdittingList folds the changes returned for this cell into the one
                        // shared list.
                        EdittingDataUtility.MergeEdittingList(ref EdittingDataList, ItemInfo.SetValueString(szValue, PasteData.Col, false, 0));
                    }
                }
            }
            // At most one message box appears however many cells failed, and it is shown after the
            // valid cells were already written.
            if (bError)
            {
                // Caption and message text come from the string table by numeric ID.
                string szCaption = StringResource.Instance.GetString((GXW3StringID)10000);
                MessageBox.Show(StringResource.Instance.GetString((GXW3StringID)20012),
                                szCaption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }

            // Only entries reporting IsEditting are kept; if none remain, nothing is repainted or
            // registered.
            foreach (EdittingData ElementData in EdittingDataList)
            {
                if (ElementData.IsEditting())
                {
                    operation.AddData(ElementData);
                }
            }
            if (0 < operation.Count)
            {
                UpdateForm();
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
            }
        }

        public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
        {
            return;
        }

        public void UpdateWindow(ParamEventArgs args)
        {
            return;
        }
        /// <summary>
        /// モード指定が変更された際のイベント通知ハンドラ
        /// </summary>
        /// <param name="args">[in] パラメータイベント引数</param>
        private void UpdatedCNETMode(ParamEventArgs args)
        {
            // A notification without an unsigned-integer parameter is ignored.
            CGCParam_IntermediateParam_UInteger Param = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (null == Param)
            {
                return;
            }

            uint Mode = 9;                 //ありえない値を入れておく
            Param.GetUInteger(ref Mode);
            // The new mode is cached and passed to the controller; ValidateEdit later uses the
            // cached value to fetch the mode setting version.
            m_usModeSetting = (ushort)Mode;
            m_ItemController.ModeSetting = m_usModeSetting;

            // For setting type 5 only, switching to the stepping, sync cyclic or sync mode resets
            // all values to defaults and repaints. The reset is collected in a local OperationData
            // that is not sent through RegistOperationData.
            if (5u == m_ItemController.SettingType)
            {
                if ((uint)NetDataSetting.ModeSetting.ModeSetting_Stepping == Mode
                 || (uint)NetDataSetting.ModeSetting.ModeSetting_SyncCyclic == Mode
                 || (uint)NetDataSetting.ModeSetting.ModeSetting_Sync == Mode)
                {
                    OperationData operation = new OperationData();
                    operation.EditorControl = this;
                    m_ItemController.RestoreDefaultValue(ref operation);
                    UpdateForm();
                }
            }
        }

        private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // Fixed cells and rows without item data are left to the grid's default handling.
            if (!IsValidityCell(e.Row, e.Col))
            {
                return;
            }

            // A read-only column cancels the edit before the editor opens.
            if (m_ItemController[(int)FlexGrid.Rows[e.Row].UserData].IsReadOnlyCol(e.Col))
            {
                e.Cancel = true;
                return;
            }

            if (FlexGrid.Editor != null)
            {//編集用テキストコントロールのコンテキストメニューを抑止する
                // An empty ContextMenu replaces the editor's own menu each time an edit starts.
                FlexGrid.Editor.ContextMenu = new ContextMenu();
            }

            // Restores Enter-moves-across. ValidateEdit switches this to None after rejected
            // input, so each new edit starts with normal Enter movement.
            FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;
        }

        private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            //Visibleが偽のときはバリデートしない。コンボのバグを回避して
            if ((false == Visible))
            {
                return;
            }

            if (!IsValidityCell(e.Row, e.Col))
            {
                return;
            }

            NetInterruptItemInfo ItemInfo = m_ItemController[(int)FlexGrid.Rows[e.Row].UserData];
            // The editor text is checked with the third argument true. CheckInputString may
            // rewrite szValue in place, and a rejected value leaves the item unchanged.
            string szValue = FlexGrid.Editor.Text;
            if (!m_ItemController.CheckInputString((int)FlexGrid.Rows[e.Row].UserData, e.Col, true, ref szValue))
            {
                // With Enter movement disabled, the cursor stays on the rejected cell.
                FlexGrid.KeyActionEnterEx = KeyActionEnum.None;
                return;
            }

            IParameterData parameterData;
            // The parameter data service is requested on every validated edit to get the version
            // for the current setting type and cached mode.
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<IParameterData>(out parameterData);
            // モード設定値のバージョンを取得
            ushort usModeSettingVersion = parameterData.GetModeSettingVersion((ushort)m_ItemController.SettingType, m_usModeSetting);
            // SetValueString receives the extend mode and the mode version and returns the
            // resulting changes as a list; only IsEditting entries enter the operation.
            List<EdittingData> EdittingDataList = ItemInfo.SetValueString(szValue, e.Col, m_bLinkPointExtend, usModeSettingVersion);
            OperationData operation = new OperationData();
            operation.EditorControl = this;
            foreach (EdittingData ElementData in EdittingDataList)
            {
                if (ElementData.IsEditting())
                {
                    operation.AddData(ElementData);
                }
            }

            // No event fires when nothing changed. The repaint and tree update happen later, in
            // AfterEdit.
            if (0 < operation.Count)
            {
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);
            }
        }

        // Flexグリッドの変更通知を抑止する更新開始。
        protected void FlexGrid_BeginUpdate()
        {
            // Counter-based nesting means only the outermost begin calls FlexGrid.BeginUpdate. For
            // example, InitializeControl takes the count to 1, BuildForm raises it to 2 and back
            // to 1, UpdateForm does the same, and the final end reaches 0 and repaints once.
            if (0 >= m_iSuspendCount)
            {
                FlexGrid.BeginUpdate();
                m_iSuspendCount = 1;
            }
            else
            {
                m_iSuspendCount += 1;
            }
        }

        // Flexグリッドの変更通知を抑止する更新終了。
        protected void FlexGrid_EndUpdate()
        {
            // Any count of 1 or less calls FlexGrid.EndUpdate and resets the count to 0.
            if (1 < m_iSuspendCount)
            {
                m_iSuspendCount -= 1;
            }
            else
            {
                m_iSuspendCount = 0;
                FlexGrid.EndUpdate();
            }
        }

        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            if (!IsValidityCell(e.Row, e.Col))
            {
                return;
            }

            // All data rows are repainted, not only the edited one, and the tree status is
            // refreshed.
            UpdateForm();
            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
        }

        private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            // Leaving the editor repaints as well, so the refresh can run twice for one edit.
            FlexGrid_AfterEdit(sender, e);
        }

        private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            // Only a valid old range is handled. Row 0 is the header and keeps its font.
            if (0 <= e.OldRange.TopRow
             && 0 <= e.OldRange.LeftCol
             && e.OldRange.TopRow + 1 <= FlexGrid.Rows.Count
             && e.OldRange.LeftCol + 1 <= FlexGrid.Cols.Count)
            {
                if (0 < e.OldRange.TopRow)
                {
                    // The previously highlighted row header gets its regular font back.
                    FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Regular);
                }
            }
            else
            {
                return;
            }
        }

        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Unlike the before handler, this also checks m_bInitialUpdate, so rows selected while
            // InitializeControl builds the grid get no highlight or guidance.
            if (0 <= e.NewRange.TopRow
             && 0 <= e.NewRange.LeftCol
             && e.NewRange.TopRow + 1 <= FlexGrid.Rows.Count
             && e.NewRange.LeftCol + 1 <= FlexGrid.Cols.Count
             && !m_bInitialUpdate)
            {
                if (0 < e.NewRange.TopRow)
                {
                    // Bold italic marks the row header of the selected row; BeforeSelChange undoes
                    // it on the next selection change.
                    FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Bold | FontStyle.Italic);
                }

                // Guidance is shown only for a one-row selection, and only on rows bound to an
                // item.
                if (e.NewRange.TopRow == e.NewRange.BottomRow)
                {//Rowの選択が1行のときはステータスバーに情報表示
                    if (null != FlexGrid.Rows[e.NewRange.TopRow].UserData)
                    {
                        m_EventTransferInstance.FireEvent<string>(m_llElementID, EventType.UpdateGuidance,
                            m_ItemController[(int)FlexGrid.Rows[e.NewRange.TopRow].UserData].GetDescription(e.NewRange.LeftCol));
                    }
                }
            }
            else
            {
                return;
            }
        }

        private void FlexGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            if (false == IsValidityCell(e.Row, e.Col))
            {
                return;
            }

            // Control characters 7 and 8 and Enter pass through unfiltered.
            if ((7 == e.KeyChar)// Ctrl + G
             || (8 == e.KeyChar)// Ctrl + H
             || ('\r' == e.KeyChar))// Enter
            {
                return;
            }

            NetInterruptItemInfo ItemInfo = m_ItemController[(int)FlexGrid.Rows[e.Row].UserData];
            // Filtering applies only to Number columns, and digits always pass. In a radix-10
            // column any other key is swallowed, such as '-' or 'a'. In other columns a-f and A-F
            // also pass, so a hex column accepts 'B' and rejects 'g'.
            if (NetInterruptInputType.Number == ItemInfo.GetInputType(e.Col))
            {
                if ('0' > e.KeyChar || '9' < e.KeyChar)
                {
                    //16進数項目以外では16進文字の入力は受け付けない
                    if (10 == ItemInfo.GetRadix(e.Col))
                    {
                        e.Handled = true;
                        return;
                    }
                    else if ('a' > e.KeyChar || 'f' < e.KeyChar)
                    {
                        if ('A' > e.KeyChar || 'F' < e.KeyChar)
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete キーで選択範囲をデフォルトにもどす。
            if (Keys.Delete == e.KeyCode)
            {
                RestoreDefaultCellRange();
            }
            // アプリケーションキーでポップアップメニューを表示
            else if (Keys.Apps == e.KeyCode)
            {
                // The menu is placed at the bottom-left corner of the current cell, converted to
                // screen coordinates.
                Rectangle CellRect = FlexGrid.GetCellRect(FlexGrid.Row, FlexGrid.Col, true);
                CellRect = FlexGrid.RectangleToScreen(CellRect);
                Point ContextMenuPoint = new Point(CellRect.Left, CellRect.Bottom);
                m_EventTransferInstance.FireEvent<Point>(m_llElementID, EventType.ShowContextMenu, ContextMenuPoint);
            }
        }

        private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button)
            {
                // The click's client coordinates are converted to screen coordinates before the
                // menu event fires.
                Point ContextMenuPoint = FlexGrid.PointToScreen(new Point(e.X, e.Y));
                m_EventTransferInstance.FireEvent<Point>(m_llElementID, EventType.ShowContextMenu, ContextMenuPoint);
            }
        }

        /// <summary>
        /// FlexGridを組み立てる。
        /// </summary>
        /// <returns>なし</returns>
        private void BuildForm()
        {
            FlexGrid_BeginUpdate();
            try
            {
                // 右クリックメニューを抑止する。
                this.ContextMenu = new ContextMenu();
                // Empty menus suppress the default right-click menus; menus are shown through the
                // ShowContextMenu event instead.
                FlexGrid.ContextMenu = new ContextMenu();
                FlexGrid.ShowButtons = ShowButtonsEnum.Never;

                // 固定行を組み立てる。
                BuildFixedGrid();

                //エラー発生ノートの場合は行の表示に関わる項目を非表示
                if (NetInterruptParaData.SETTINGTYPE_CARD_SPEED_ERROR == m_ItemController.SettingType)
                {
                    // Columns 4 and 5 are hidden but are still created and filled like the others.
                    FlexGrid.Cols[4].Visible = false;
                    FlexGrid.Cols[5].Visible = false;
                }

                for (int iRow = 0; iRow < m_ItemController.Count; iRow++)
                {
                    // Each item becomes one grid row below the header. UserData stores the item
                    // index and DispRow stores the row index, the two-way link that all handlers
                    // rely on.
                    Row AddRow = FlexGrid.AddItem("");
                    AddRow.UserData = iRow;
                    NetInterruptItemInfo ItemInfo = m_ItemController[iRow];
                    ItemInfo.DispRow = AddRow.Index;
                    for (int iCol = 0; 8 > iCol; ++iCol)
                    {
                        // A fresh style is created for every cell, so later per-cell colour
                        // changes do not affect other cells.
                        CellStyle Style = FlexGrid.Styles.Add("");
                        switch (ItemInfo.GetInputType(iCol))
                        {
                            case NetInterruptInputType.Combo:
                                Style.ComboList = ItemInfo.GetComboSelection(iCol);
                                Style.DataType = typeof(string);
                                Style.TextAlign = TextAlignEnum.LeftCenter;
                                break;
                            case NetInterruptInputType.String:
                                Style.DataType = typeof(string);
                                Style.TextAlign = TextAlignEnum.LeftCenter;
                                break;
                            case NetInterruptInputType.Number:
                                Style.DataType = typeof(string);
                                Style.TextAlign = TextAlignEnum.RightCenter;
                                break;
                            // Header and unknown input types get the control back colour and have
                            // their text written here. This is the only place column 0 gets its
                            // text, because UpdateFlexGridRow starts at column 1.
                            case NetInterruptInputType.Header:
                            default:
                                Style.DataType = typeof(string);
                                Style.TextAlign = TextAlignEnum.CenterCenter;
                                Style.BackColor = ColorDefine.BackColor_Control;
                                string szParam = "";
                                ItemInfo.GetValueString(ref szParam, iCol);
                                FlexGrid[ItemInfo.DispRow, iCol] = szParam;
                                break;
                        }
                        FlexGrid.SetCellStyle(AddRow.Index, iCol, Style);
                    }
                    // Every data row gets borders in both directions, in the fixed border colour.
                    AddRow.StyleNew.Border.Direction = BorderDirEnum.Both;
                    AddRow.StyleNew.Border.Color = ColorDefine.Boder_Color_Fixed;
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// FlexGrid固定部分を組み立てる。
        /// </summary>
        /// <returns>なし</returns>
        private void BuildFixedGrid()
        {
            // With custom merging, the grid merges only the ranges added to MergedRanges.
            FlexGrid.AllowMerging = AllowMergingEnum.Custom;

            // Columns 0 and 3 to 7 get the same captions for every setting type.
            FlexGridMergeHeader(0, TextAlignEnum.CenterCenter, StringResource.Instance.GetString((GXW3StringID)10014));
            FlexGridMergeHeader(3, TextAlignEnum.CenterCenter, StringResource.Instance.GetString((GXW3StringID)40201));
            FlexGridMergeHeader(4, TextAlignEnum.CenterCenter, StringResource.Instance.GetString((GXW3StringID)40202));
            FlexGridMergeHeader(5, TextAlignEnum.CenterCenter, StringResource.Instance.GetString((GXW3StringID)40203));
            FlexGridMergeHeader(6, TextAlignEnum.CenterCenter, StringResource.Instance.GetString((GXW3StringID)40204));
            FlexGridMergeHeader(7, TextAlignEnum.CenterCenter, StringResource.Instance.GetString((GXW3StringID)40205));


            // The captions for columns 1 and 2 depend on the setting type. Hard set, parameter and
            // type 4 also depend on m_Pattern, with one pair when it is 1 and another otherwise.
            // Any setting type not listed here leaves columns 1 and 2 without captions.
            if (NetInterruptParaData.SETTINGTYPE_HARDSET == m_ItemController.SettingType ||
                NetInterruptParaData.SETTINGTYPE_PARAMETER == m_ItemController.SettingType ||
                4u == m_ItemController.SettingType)
            {
                if (1 == m_Pattern)
                {
                    FlexGridMergeHeader(1, TextAlignEnum.CenterCenter, StringResource.Instance.GetString((GXW3StringID)40212));
                    FlexGridMergeHeader(2, TextAlignEnum.CenterCenter, StringResource.Instance.GetString((GXW3StringID)40213));
                }
                else
                {
                    FlexGridMergeHeader(1, TextAlignEnum.CenterCenter, StringResource.Instance.GetString((GXW3StringID)40206));
                    FlexGridMergeHeader(2, TextAlignEnum.CenterCenter, StringResource.Instance.GetString((GXW3StringID)40207));
                }
                // The header row is set to twice its displayed height in this branch and the
                // monitor/graph branch; the card speed error branch keeps the default height.
                FlexGrid.Rows[0].Height = FlexGrid.Rows[0].HeightDisplay * 2;
            }
            else if (NetInterruptParaData.SETTINGTYPE_CARD_SPEED_ERROR == m_ItemController.SettingType)
            {
                FlexGridMergeHeader(1, TextAlignEnum.CenterCenter, StringResource.Instance.GetString((GXW3StringID)40208));
                FlexGridMergeHeader(2, TextAlignEnum.CenterCenter, StringResource.Instance.GetString((GXW3StringID)40209));
            }
            else if (NetInterruptParaData.SETTINGTYPE_MONITOR == m_ItemController.SettingType ||
                     NetInterruptParaData.SETTINGTYPE_GRAPH == m_ItemController.SettingType)
            {
                FlexGridMergeHeader(1, TextAlignEnum.CenterCenter, StringResource.Instance.GetString((GXW3StringID)40206));
                FlexGridMergeHeader(2, TextAlignEnum.CenterCenter, StringResource.Instance.GetString((GXW3StringID)40211));
                FlexGrid.Rows[0].Height = FlexGrid.Rows[0].HeightDisplay * 2;
            }
        }

        private void FlexGridMergeHeader(int iCol, TextAlignEnum textAlign, string szCaption)
        {
            // A one-cell range on row 0 carries the caption and alignment; adding it to
            // MergedRanges makes it merge under the custom merge mode.
            CellRange Range = FlexGrid.GetCellRange(0, iCol, 0, iCol);
            Range.Data = szCaption;
            Range.StyleNew.TextAlign = textAlign;
            FlexGrid.MergedRanges.Add(Range);
        }

        /// <summary>
        /// 表示のFlexGridを更新する。
        /// </summary>
        /// <returns>なし</returns>
        private void UpdateForm()
        {
            // Repaints every data row within one suspension level, so a caller that already
            // suspended the grid still gets a single repaint.
            FlexGrid_BeginUpdate();
            try
            {
                // 表示行を取得
                foreach (Row row in FlexGrid.Rows)
                {
                    // ヘッダー部分はUserDataがないので、UserDataがある行だけで更新
                    if (null != row.UserData)
                    {
                        UpdateFlexGridRow((int)row.UserData);
                    }
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        private void UpdateFlexGridRow(int iRowID)
        {
            NetInterruptItemInfo ItemInfo = m_ItemController[iRowID];
            // The combo lists of columns 3 and 4 are recomputed on every repaint; cells without a
            // style are skipped.
            CellStyle Style = FlexGrid.GetCellStyle(ItemInfo.DispRow, 3);
            if (null != Style)
            {
                Style.ComboList = ItemInfo.GetComboSelection(3);
                FlexGrid.SetCellStyle(ItemInfo.DispRow, 3, Style);
            }

            Style = FlexGrid.GetCellStyle(ItemInfo.DispRow, 4);
            if (null != Style)
            {
                Style.ComboList = ItemInfo.GetComboSelection(4);
                FlexGrid.SetCellStyle(ItemInfo.DispRow, 4, Style);
            }

            // Columns 1 to 7 are refreshed; column 0 keeps the text written by BuildForm.
            for (int iCol = 1; 8 > iCol; ++iCol)
            {
                UpdateFlexGridCell(ItemInfo, iCol);
            }
        }

        private void UpdateFlexGridCell(NetInterruptItemInfo ItemInfo, int iCol)
        {
            // Error takes priority over read-only: a cell that is both gets the error colours, and
            // a cell that is neither passes 0.
            ushort CellType = 0;
            if (ItemInfo.IsError(iCol))
            {
                CellType = (ushort)Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Error;
            }
            else if (ItemInfo.IsReadOnlyCol(iCol))
            {
                CellType = (ushort)Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Mask;
            }
            SetCellStyle(ItemInfo.DispRow, iCol, CellType);

            string szParam = "";
            ItemInfo.GetValueString(ref szParam, iCol);
            FlexGrid[ItemInfo.DispRow, iCol] = szParam;

            // Hook called last, after the colours and text are set. It does nothing here and can
            // be overridden by derived controls.
            ChangeComboBoxCellStyle(ref FlexGrid, ItemInfo.DispRow, iCol);
        }

        /// <summary>
        /// 指定のセルのフォーマット、文字列表示を変更する。
        /// </summary>
        /// <param name="flexGrid">[in] FlexGrid</param>
        /// <param name="iRow">[in] 表示行のインデックス</param>
        /// <param name="iCol">[in] 表示列のインデックス</param>
        /// <returns>なし</returns>
        protected virtual void ChangeComboBoxCellStyle(ref Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx flexGrid, int iRow, int iCol)
        { 
        }

        /// <summary>
        /// 指定のセルのフォーマット、文字列表示を変更する。
        /// </summary>
        /// <param name="iRow">[in] 表示行のインデックス</param>
        /// <param name="iCol">[in] 表示列のインデックス</param>
        /// <param name="wCellType">[in] セルタイプ</param>
        /// <returns>なし</returns>
        private void SetCellStyle(int iRow, int iCol, ushort wCellType)
        {
            // Cells without a style keep their current look.
            CellStyle cellStyle = FlexGrid.GetCellStyle(iRow, iCol);
            if (null == cellStyle)
            {
                return;
            }

            switch (wCellType)
            {
                case (int)CellType.Normal:
                    {
                        cellStyle.ForeColor = ColorDefine.ForeColor_Black;
                        cellStyle.BackColor = ColorDefine.BackColor_Default;
                        break;
                    }
                case (int)CellType.Error:
                    {
                        cellStyle.ForeColor = ColorDefine.ForeColor_Error;
                        cellStyle.BackColor = ColorDefine.BackColor_Error;
                        break;
                    }
                case (int)CellType.Mask:
                    {
                        cellStyle.ForeColor = ColorDefine.ForeColor_Black;
                        cellStyle.BackColor = ColorDefine.BackColor_Mask;
                        break;
                    }
                // Any other cell type leaves the colours as they are, but the style is still
                // written back.
                default:
                    break;
            }

            FlexGrid.SetCellStyle(iRow, iCol, cellStyle);
        }

        /// <summary>
        /// 選択範囲をデフォルトへ戻す。ただし、セル移動はしない。
        /// </summary>
        private void RestoreDefaultCellRange()
        {
            OperationData operation = new OperationData();
            operation.EditorControl = this;

            // Each selected row resets only columns c1 to c2 through RestoreDefaultValue_Range;
            // the current cell is not moved.
            CellRange Range = FlexGrid.Selection;
            for (int iRow = Range.r1; iRow <= Range.r2; ++iRow)
            {
                NetInterruptItemInfo ItemInfo = m_ItemController[(int)FlexGrid.Rows[iRow].UserData];
                List<EdittingData> EdittingDataList = ItemInfo.RestoreDefaultValue_Range(Range.c1, Range.c2);

                List<EdittingData>.Enumerator Enum = EdittingDataList.GetEnumerator();
                while (Enum.MoveNext())
                {
                    EdittingData ElementData = Enum.Current;
                    if (ElementData.IsEditting())
                    {
                        operation.AddData(ElementData);
                    }
                }
            }
            // Only real changes trigger the repaint, operation registration and tree update;
            // resetting cells that are already at their defaults does nothing.
            if (0 < operation.Count)
            {
                UpdateForm();
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
            }
        }

        /// <summary>
        /// 有効なセルかどうか調べる。
        /// </summary>
        private bool IsValidityCell(int iRow, int iCol)
        {
            // Fixed header rows and columns, and rows without item data, are not treated as
            // editable cells.
            if (iCol < FlexGrid.Cols.Fixed || iRow < FlexGrid.Rows.Fixed)
            {//固定部分
                return false;
            }

            if (null == FlexGrid.Rows[iRow].UserData)
            {//行データがない箇所
                return false;
            }

            return true;
        }

        /// <summary>
        /// 拡張モードが変更された際のイベント通知ハンドラ
        /// </summary>
        /// <param name="args">[in] パラメータイベント引数</param>
        public void UpdateLinkPointExtend(ParamEventArgs args)
        {
            // 受け取ったインターフェースから拡張モードのbool値を取得
            CGCParam_IntermediateParam_Bool Param = args.IntParam as CGCParam_IntermediateParam_Bool;
            // Without a bool parameter the cached extend mode is kept, but it is still passed to
            // the controller below.
            if (Param != null)
            {
                Param.GetCondition(ref m_bLinkPointExtend);
            }

            // コントローラへ拡張モードを受け渡す
            m_ItemController.LinkPointExtend = m_bLinkPointExtend;
        }

        #endregion プライベートメソッド

        #region メンバ変数の宣言

        /// <summary>
        /// Set in the constructor and shared with the item controller; every event and menu
        /// registration uses it together with m_llElementID.
        /// </summary>
        protected EventTransfer m_EventTransferInstance;		// イベント通知クラスインスタンス

        // Flexグリッドの更新を抑止する。
        protected bool m_bInitialUpdate;                        // 初期化中
        /// <summary>
        /// Nesting depth of grid update suspension; 0 means the grid is drawing normally.
        /// </summary>
        protected int m_iSuspendCount;                          // 更新抑止カウンタ

        #endregion メンバ変数の宣言

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// コンポーネント デザイナで生成されたコードです。 
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starts with a single header row and eight columns; each data row added later carries its
        /// item index in UserData.
        /// </summary>
        protected Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx FlexGrid;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanel;
        private System.Windows.Forms.Panel Panel1;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here, before the base class
            // cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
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
            this.FlexGrid.AllowMergingFixed = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "8,1,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(94));
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.FlexGrid.Location = new System.Drawing.Point(4, 52);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 1;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)(2));
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(764, 0);
            this.FlexGrid.TabIndex = 10;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;

            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.FlexGrid_KeyPressEdit);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseUp);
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
            // NetInterruptControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TableLayoutPanel);
            this.Name = "NetInterruptControl";
            this.Size = new System.Drawing.Size(772, 217);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.TableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
