/*
 * Loads, edits, validates and reports errors for the event history filter settings of one element,
 * sitting between a dialog and the ItemInfo object that holds the cell values. Initialize stores
 * the element ID and child element name and connects the checker; BuildItemInfoArray must follow,
 * as it connects the entity with those stored values, reads window settings from parameter data
 * and fills ItemInfo. Edited cells are then registered and checked, and ChangeErrorItems maps
 * checker results back onto ItemInfo's error marks. The checker accessor field keeps the latest
 * results between calls, and EventCodeFilterValidity decides whether range and module entries
 * survive ApplyEditValue.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// イベント履歴フィルタ コントローラ
    /// EventHistoryFilterController
    /// </summary>
    public class EventHistoryFilterController
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance"></param>
        public EventHistoryFilterController(EventTransfer EventTransferInstance)
        {
            // EventTransferインスタンスを保持
            m_EventTransferInstance = EventTransferInstance;

            // エレメントID
            m_llElementID = 0;

            // 子要素名
            m_szChildElementName = string.Empty;

            // CheckerAccessorインスタンスの生成 
            m_CheckerAccessor = new CheckerAccessor();

            // EntityInstanceを生成 
            m_EntityAccessor = new EntityAccessor();

            // 項目情報クラスを生成
            ItemInfo = new EventHistoryFilterItemInfo();

        } // EventHistoryFilterController

        /// <summary>
        /// 項目情報オブジェクトへのアクセサ
        /// </summary>
        public EventHistoryFilterItemInfo ItemInfo
        { get; set; }

        /// <summary>
        /// エラー数
        /// </summary>
        public UInt16 ErrorCounter
        {
            get;
            set;

        } // ErrorCounter

        /// <summary>
        /// ノードIDを取得します。
        /// </summary>
        public UInt32 ParentNodeID
        {
            // Read through ItemInfo on each access, so it follows whichever object the public
            // ItemInfo setter last assigned and reflects what BuildItemInfoArray loaded into it.
            get { return ItemInfo.ParentNodeID; }

        } // ParentNodeID

        /// <summary>
        /// イベントコード除外 設定の有効/無効 の初期表示状態
        /// 
        /// falseで初期化しておく
        /// falseの場合、[無し]は設定不可で無効状態
        /// </summary>
        public bool EventCodeFilterValidity
        {
            // Starts false and is overwritten by BuildItemInfoArray from the value read at
            // ParentNodeID; when false, ApplyEditValue clears the range and module entries and
            // RegistNodeEdittingValue skips the empty-input check.
            get;
            set;

        } // EventCodeFilterValidity

        /// <summary>
        /// オブジェクトの初期化
        /// </summary>
        /// <param name="llElementID">エレメントID</param>
        /// <param name="szChildElementName">子要素名</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool Initialize(UInt64 llElementID, string szChildElementName)
        {
            // エレメントID、CE子要素名を保持
            m_llElementID = llElementID;
            // These two values identify the element for every later entity, parameter data and
            // checker call, so Initialize has to run before BuildItemInfoArray; until then they
            // are 0 and an empty string from the constructor.
            m_szChildElementName = szChildElementName;

            // Checker接続処理 (GXANL0612_チェッカーアクセサの生成)
            if (!m_CheckerAccessor.ConnectChecker())
            {
                // A failed checker connection is reported only through the return value; the
                // element ID and name stay stored.
                return false;
            }
            // 正常終了
            return true;

        } // Initialize()

        /// <summary>
        /// 項目情報設定処理
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool BuildItemInfoArray()
        {
            // Entity接続処理 (GXANLxxxx エンティティアクセサの生成)
            if (!m_EntityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
            {
                // The entity is connected here rather than in Initialize, using the ID and name
                // Initialize stored.
                return false;
            }

            // GetSetting always assigns this struct, default-constructed if reading fails, but a
            // failure return stops it from reaching ItemInfo.
            ST_PARAM_WNDINFO_EVENTFILTERSETTING_ITEM stWndInfo;
            if (!this.GetSetting(out stWndInfo))
            {
                return false;
            }
            ItemInfo.SetWndStructInfo(stWndInfo);

            // 描画テーブルを取得し、Readに最新データを取得。
            //　項目情報の初期化
            if (ItemInfo.InitializeItemInfo(m_llElementID, m_szChildElementName))
            {
                // The filter's on/off state is read from the parent node; the value goes to
                // EventCodeFilterValidity while the method returns whether that read succeeded.
                bool flag = false;
                bool err = ItemInfo.GetTargetNodeValue(ItemInfo.ParentNodeID, out flag);
                EventCodeFilterValidity = flag;

                return err;
            }


            // Reached when InitializeItemInfo fails; EventCodeFilterValidity then keeps its
            // previous value.
            return false;
        } // BuildItemInfoArray()

        /// <summary>
        /// DBから情報を参照するINFO_XX構造体の情報を取得する。
        /// </summary>
        /// <param name="stWndInfo">WndStruct情報 イベントコードフィルタ設定情報構造体</param>
        /// <returns>true:成功 false:失敗 </returns>
        private bool GetSetting(out ST_PARAM_WNDINFO_EVENTFILTERSETTING_ITEM stWndInfo)
        {
            // ret starts true and the second step runs only while it is still true, so the window
            // information is never requested from an accessor whose connection failed.
            bool ret = true;
            stWndInfo = new ST_PARAM_WNDINFO_EVENTFILTERSETTING_ITEM();

            // ParameterData部にアクセッサないのでここでやる。
            ParameterDataAccessor access = new ParameterDataAccessor();

            // パラメータデータ接続処理 (GXANLxxxx ParameterDataアクセサの生成)
            if (!access.ConnectParameterData(m_llElementID))
            {
                ret = false;
            }

            // (GXANLxxxx DBパラメータデータアクセサを取得する。)
            if (ret && !access.GetWndInfo_EventFilterSetting(out stWndInfo))
            {
                ret = false;
            }

            return ret;

        } // GetSetting()

        /// <summary>
        /// デフォルト値に戻す
        /// </summary>
        /// <param name="operation">操作データ</param>
        public void RestoreDefaultValue(ref OperationData operation)
        {
            // イベントコードフィルタ ID_3〜10 除外対象発報モジュール モジュールスロット番号 入力状況
            // イベントコードフィルタ ID_11〜10 除外対象発報モジュール モジュール論理アドレス (範囲指定)　入力状況
            // イベントコードフィルタ ID_11〜10 除外対象発報モジュール モジュール論理アドレス (モジュール指定)　入力状況

            // イベントコードフィルタ ID_3〜10 除外対象発報モジュール モジュールスロット番号
            // イベントコードフィルタ ID_11〜17 除外対象モジュール モジュール論理アドレス (範囲指定 グループ)
            // イベントコードフィルタ ID_11〜17 除外対象モジュール モジュール論理アドレス (範囲指定 ブランチ)
            // イベントコードフィルタ ID_11〜17 除外対象モジュール モジュール論理アドレス (範囲指定 終了)

            // イベントコードフィルタ ID_11〜17 除外対象モジュール 入力状況 (モジュール指定 モジュール)
            // イベントコードフィルタ ID_11〜17 除外対象モジュール モジュール論理アドレス (モジュール指定 モジュール)

            this.ItemInfo.ItemErrorInfoClear();

            Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.EventHistoryFilterItemInfo itemInfo = this.ItemInfo;

            // イベントコードフィルタ ID_2 除外対象イベントコード
            if (null != itemInfo)
            {
                // Rows run from EventCodeFilterSettingMaxNum down to 0 inclusive and columns from
                // 8 down to 1, so a maximum of 10 gives 11 rows of 8 cells each.
                for (int row = (int)itemInfo.EventCodeFilterSettingMaxNum; 0 <= row; row--)
                {
                    for (int col = 8; 1 <= col; col--)
                    {
                        Mileria.GXW3.WorkWindow.Parameter.Common.EdittingData cell;
                        // Columns 3 and 1 hold the input status cells for range and module entries
                        // and get their own restore routines; every other column uses the generic
                        // restore.
                        if (3 == col)
                        {
                            // イベントコードフィルタ ID_11〜10 除外対象発報モジュール モジュール論理アドレス (範囲指定)　入力状況用
                            cell = ItemInfo.RestoreDefaultValueSpecifyRange(row, col);
                        }
                        else if (1 == col)
                        {
                            // イベントコードフィルタ ID_11〜10 除外対象発報モジュール モジュール論理アドレス (モジュール指定)　入力状況用
                            cell = ItemInfo.RestoreDefaultValueSpecifyModule(row, col);
                        }
                        else
                        {
                            cell = ItemInfo.RestoreDefaultValue(row, col);
                        }

                        // Only cells that come back in editing state are added, so the operation
                        // records just the cells ItemInfo reports as being edited.
                        if (cell.IsEditting())
                        {
                            operation.AddData(cell);
                        }
                    }
                }
            } // End of if 
        }// RestoreDefaultValue()


        /// <summary>
        /// 項目情報オブジェクトの設定値をEditに反映する
        /// </summary>
        /// <returns></returns>
        public bool ApplyEditValue()
        {
            // 無効になっている場合は、Editに値を反映しない。
            if (EventCodeFilterValidity == false)
            {
                // When the filter is disabled, range and module entries are cleared first so the
                // apply below writes them in their cleared state.
                this.ItemInfo.ClearSpecifyRange();
                this.ItemInfo.ClearSpecifyModule();
            }

            return this.ItemInfo.ApplyEditValue();
        } // ApplyEditValue()

        /// <summary>
        /// デフォルト値か確認
        /// </summary>
        /// <returns>true:デフォルト値 / false:デフォルト値でない</returns>
        public bool IsDefaultValue()
        {
            return this.ItemInfo.IsDefaultValueAll();
        } // IsDefaultValue()

        /// <summary>
        /// デフォルト値か確認
        /// </summary>
        /// <param name="row">行番号</param>
        /// <returns>true:デフォルト値 / false:デフォルト値でない</returns>
        public bool IsDefaultValue(int row)
        {
            // イベントコード
            for (int col = 1; col < 8; col++)
            {
                // デフォルト値でない場合
                if (!this.ItemInfo.IsDefaultValue(row, col))
                {
                    // Columns 1 to 7 are tested and the first non-default cell ends the loop;
                    // column 8 is not part of this test.
                    return false;
                }
            } // for
            return true;
        } // IsDefaultValue()

        /// <summary>
        /// ノードエンティティの編集中データの変更チェック
        /// </summary>
        /// <returns>true:変更あり false:変更なし</returns>
        public bool IsModified()
        {
            return this.ItemInfo.IsModified();
        } // IsModified()

        /// <summary>
        /// 入力値チェック呼出(Accessor)
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool CheckEditValue()
        {
            // Results from any earlier check are cleared so the colouring below reflects only this
            // run.
            m_CheckerAccessor.ClearResults();

            // 入力値チェック呼出 (Accessor)
            bool ret = this.CheckEditValue(ref m_CheckerAccessor);

            //　エラー背景色変更
            this.ChangeErrorItems(m_CheckerAccessor, false);

            // ChangeErrorItems above is passed false, so this overload colours cells but never
            // fires ErrorOccurred; the result is that of the two checks.
            return ret;

        } // CheckEditValue()


        /// <summary>
        /// 入力値チェック呼出(Accessor)
        /// </summary>
        /// <param name="checker">Accessorクラスのチェッカーアクセサのインスタンス</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool CheckEditValue(ref CheckerAccessor checker)
        {
            // チェックルール
            if (!checker.CheckSimpleParameter(this.ItemInfo.NodeID, m_llElementID, m_szChildElementName))
            {
                // The multiple-item check runs only when the single-item check call succeeds; a
                // false from either call ends the method.
                return false;
            }

            // 複数項目チェック
            if (!checker.CheckMultipleParameter(this.ItemInfo.NodeID, m_llElementID, m_szChildElementName))
            {
                return false;
            }

            return true;
        } // CheckEditValue()

        /// <summary>
        /// 入力値チェック
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool CheckAndRegistEditValue()
        {
            // ret stays false unless the checker has no errors after registration, in which case
            // it takes the result of the final CheckEditValue.
            bool ret = false;

            // チェック結果をクリアする
            m_CheckerAccessor.ClearResults();

            // Function API を呼び出して、要素を操作する。

            // 要素を読み取りモードにする
            if (!EntityAccessor.OperateElement(
                  (uint)EntityAccessor.ElementAccessType.SAVE_POINT, m_llElementID, m_szChildElementName, false))
            {
                // SAVE_POINT is set before any registration and pairs with the SAVE_RESTORE calls
                // below; if it cannot be set, nothing has been registered yet and the method
                // returns without restoring.
                return false;
            }

            // 入力値チェック呼出(Accessor)
            if (!RegistNodeEdittingValue(ref m_CheckerAccessor, true)) // trueを渡してCheckも呼び出す。
            {
                // 要素の操作終了
                EntityAccessor.OperateElement(
                            (uint)EntityAccessor.ElementAccessType.SAVE_RESTORE, m_llElementID, m_szChildElementName, false);

                // A failed registration restores the element before returning false, skipping the
                // colouring and messages.
                return false;
            }

            // The validity node is set and the full check is run only when registration, which
            // already ran the checker with bCheck true, left no errors.
            if (!m_CheckerAccessor.IsError())
            {
                // ここで、イベント履歴のフィルタの値が編集中値にセットされる。
                bool flgTemp = true;
                // The filter validity node is set to true as an editing value; a nonzero result
                // code returns false at once.
                uint setResult = m_EntityAccessor.SetEditingValue_Boolean(NID.PCRas_EventHistory_FilterSetting_Validity, ref flgTemp);
                if (0 != setResult)
                    return false;

                // 入力値チェック呼出(Accessor)
                ret = CheckEditValue(ref m_CheckerAccessor);
            }

            // Functions操作終了
            EntityAccessor.OperateElement(
                (uint)EntityAccessor.ElementAccessType.SAVE_RESTORE, m_llElementID, m_szChildElementName, false);

            //　エラー背景色変更
            this.ChangeErrorItems(m_CheckerAccessor, true);

            // Errors take precedence over warnings, so at most one of the two messages is shown;
            // ChangeErrorItems above was called with true, so an error also fires ErrorOccurred.
            if (m_CheckerAccessor.IsError())
            {
                this.m_CheckerAccessor.ShowErrorMessage();
            }
            else if (this.m_CheckerAccessor.IsWarning())
            {
                this.m_CheckerAccessor.ShowWarningMessage(0);
            }

            return ret;
        } // CheckAndRegistEditValue()


        /// <summary>
        /// 編集値をInputにセットし、値の整合性を確認する
        /// </summary>
        /// <param name="Checker">Accessorクラスのチェッカーアクセサのインスタンス</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool RegistEditValue(ref CheckerAccessor Checker)
        {
            // 入力値チェック
            bool ret = this.RegistNodeEdittingValue(ref Checker, false);

            //　エラー背景色変更
            this.ChangeErrorItems(Checker, true);

            // Unlike CheckAndRegistEditValue, registration here runs with bCheck false and without
            // SAVE_POINT or SAVE_RESTORE, and the caller's checker supplies the results used for
            // colouring and for any ErrorOccurred event.
            return ret;
        } // RegistEditValue()

        /// <summary>
        /// 編集値のInputを更新する
        /// </summary>
        /// <param name="Checker">Accessorクラスのチェッカーアクセサのインスタンス</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool RegistNodeEdittingValue(ref CheckerAccessor Checker, bool bCheck)
        {
            // 入力されていない時、チェックを追加
            if ((EventCodeFilterValidity != false) && (!this.ItemInfo.CheckInputNone(ref Checker)))
            {
                // With the filter enabled, a false from CheckInputNone returns true without
                // registering anything; ItemInfo.RegistEditValue runs only when the filter is
                // disabled or CheckInputNone passes.
                return true;
            }

            return this.ItemInfo.RegistEditValue(bCheck);

        } // RegistNodeEdittingValue

        /// <summary>
        /// データの状態チェック
        /// </summary>
        /// <returns>EN_EDITING_DATA_STATUS型チェック結果</returns>
        public UInt16 CheckDataStatus()
        {
            return ItemInfo.CheckDataStatus();
        }// CheckDataStatus()

        /// <summary>
        /// ノードIDがインスタンスとして保持するリストに含まれているかチェック
        /// </summary>
        /// <param name="dwNodeID">ノードID</param>
        /// <returns>true:含む false:含まない</returns>
        public bool IsIncludeNodeID(UInt32 dwNodeID)
        {
            return ItemInfo.IsIncludeNodeID(dwNodeID);
        }  // IsIncludeNodeID()

        /// <summary>
        /// ペースト時の入力欄データのチェック (イベントコード)
        /// </summary>
        /// <param name="szPasteData">入力欄データ (ペーストデータ)</param>
        /// <returns>true:正常 / false:エラー</returns>
        public bool CheckInputString_EventCode(string szPasteData, ref int errType, ref int dwEventCode)
        {
            // 初期値
            bool bRet = true;
            // dwEventCode stays -1 for null, empty or "-1" input; errType is written only on
            // failure.
            dwEventCode = -1;

            // null または 空文字ならチェックOK
            if (!string.IsNullOrEmpty(szPasteData))
            {
                // The string "-1" is accepted as is, since hexadecimal parsing allows no sign and
                // would reject it.
                if ((-1).ToString() == szPasteData)
                {
                    return true;
                }

                // 数値変換する
                // イベントコードは16進数表記のため、NumberStyles.HexNumberを渡す。
                // 割当範囲の最大値を渡すと、範囲を超えた時にエラー。
                if (!int.TryParse(szPasteData, NumberStyles.HexNumber, null, out dwEventCode))
                {
                    // Non-hex characters and more than eight hex digits both fail here; eight
                    // digits with the top bit set, such as FFFFFFFE, parse as negative ints and
                    // are left to the range check.
                    errType = (int)CheckInputType.EVENTCODE_ILLEGALCHARACTER; // 範囲外

                    return false;
                }

                // Both bounds come from ItemInfo and are inclusive; a value just outside either
                // one is rejected with the same error type used for bad characters.
                if ((ItemInfo.EventCodeMin > dwEventCode) || (ItemInfo.EventCodeMax < dwEventCode))
                {
                    errType = (int)CheckInputType.EVENTCODE_ILLEGALCHARACTER; // 範囲外
                    bRet = false;
                }
            }

            return bRet;

        } // CheckInputString_EventCode()

        /// <summary>
        /// ペースト時の入力欄データのチェック (モジュール論理アドレス)
        /// </summary>
        /// <param name="szPasteData">入力欄データ (ペーストデータ)</param>
        /// <returns>true:正常 / false:エラー</returns>
        public bool CheckInputString_StratXY(string szPasteData, ref int errType)
        {
            // 初期値
            bool bRet = true;
            // TryParse assigns dwData on every path that reads it, so this starting value does not
            // affect the result.
            UInt32 dwData = 0x0FFF;

            // null または 空文字ならチェックOK
            if (!string.IsNullOrEmpty(szPasteData))
            {
                // 数値変換する
                // 論理アドレスは16進数表記のため、NumberStyles.HexNumberを渡す。
                // 割当範囲の最大値(0xFF0)を渡すと、範囲を超えた時にエラー。
                if (!UInt32.TryParse(szPasteData, NumberStyles.HexNumber, null, out dwData))
                {
                    errType = (int)CheckInputType.MODADR_ILLEGALCHARACTER; // 範囲外

                    return false;
                }

                // 範囲外の時はエラー
                // 16進数なので、16の倍数でないとエラー
                if (0 != dwData % 16)
                {
                    // Only multiples of 16 pass: "FF8" gives 4088, remainder 8, and is reported as
                    // an entry type error rather than a range error.
                    errType = (int)CheckInputType.MODADR_ENTRYTYPE;

                    return false;
                }
                // Accepted values are 0 to FF0 in steps of 16 plus exactly 3E00: "FF0" (4080)
                // passes, "1000" (4096) lies between FF0 and 3E00 and fails, "3E00" passes, and
                // "3E10" is above 3E00 and fails.
                if ((0x3E00 < dwData) || (0 > dwData) || ((0x3E00 > dwData) && (0xFF0 < dwData)))
                {
                    errType = (int)CheckInputType.MODADR_ILLEGALCHARACTER; // 範囲外
                    bRet = false;
                }
            }

            return bRet;

        } // CheckInputString_StratXY

        #region エラー背景色関連

        /// <summary>
        /// エラー・警告がおきた時に該当項目の背景色を変更する
        /// </summary>
        /// <param name="checker">チェッカーアクセサのインスタンス</param>
        /// <param name="isActiveParameter">エラー発生時にイベントを通知するか</param>
        public void ChangeErrorItems(CheckerAccessor checker, bool isActiveParameter = true)
        {
            // Results are copied out of the checker into a new list, which feeds both the
            // colouring and the event arguments.
            List<ST_PARAM_CHECKRESULT> checkResultList = new List<ST_PARAM_CHECKRESULT>();

            // エラー情報を失っているためここで格納する。
            checker.GetErrorInfoList(ref checkResultList);

            // 受け取ったエラー情報から色付けをする。
            ChangeErrorStatus(checkResultList);

            // パラメータ選択
            if (!isActiveParameter)
            {
                // With isActiveParameter false only the colouring is done; no event is fired even
                // when errors exist.
                return;
            }

            if (checker.IsError())
            {
                // イベントを通知し、グループリスト・フォルダツリーを更新させる
                ParamEventArgs e = new ParamEventArgs();
                // ブランチ番号で通知
                e.dwParam1 = checkResultList[0].dwChkNodeID;
                e.dwParam2 = checkResultList[0].dwSubInfo;
                e.dwParam3 = checkResultList[0].dwSubInfo2;

                e.bParam1 = true;
                // ErrorOccurred is fired for this element through the EventTransfer instance given
                // to the constructor.
                m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.ErrorOccurred, e);
            }

        } // ChangeErrorItems


        /// <summary>
        /// エラー・警告状態を変更するイベントクラスを呼び出し色変更
        /// </summary>
        public void ChangeErrorStatus(List<ST_PARAM_CHECKRESULT> checkResultList)
        {
            //　グループ単位でサブID1をまとめ、サブID2の次の位置にインデックスを登録
            Dictionary<UInt32, List<UInt32>> dic = new Dictionary<uint, List<uint>>();

            // Only results for this node are grouped: each dwSubInfo becomes a key listing its
            // dwSubInfo2 values in result order, so results (sub 2, sub2 5) and (sub 2, sub2 7)
            // give {2: [5, 7]}; results for other nodes are ignored.
            foreach (ST_PARAM_CHECKRESULT stCheckResult in checkResultList)
            {
                if (stCheckResult.dwChkNodeID == this.ItemInfo.NodeID)
                {
                    if (!dic.ContainsKey(stCheckResult.dwSubInfo))
                    {
                        // キー保持していない場合に初期化する。
                        dic.Add(stCheckResult.dwSubInfo, new List<UInt32>());
                    }
                    // サブID2の位置を登録
                    dic[stCheckResult.dwSubInfo].Add(stCheckResult.dwSubInfo2);
                }
            }

            // 違反情報の中に自ノードのノードIDがあるか
            int result = checkResultList.FindIndex(stCheckResult =>
                                  stCheckResult.dwChkNodeID == this.ItemInfo.NodeID);
            // エラー有（1つでもエラーが入っていればエラーを有効化する）
            if (-1 != result)
            {
                // The search uses the same condition as the grouping loop, so true is passed
                // exactly when the dictionary is non-empty; an empty result list passes false with
                // an empty dictionary.
                this.ItemInfo.SetError(true, dic);
            }
            else
            {
                // エラー無
                this.ItemInfo.SetError(false, dic);
            }

        } // ChangeErrorStatus()

        #endregion エラー背景色関連


        /// <summary>
        /// Dialogを表示
        /// </summary>
        /// <returns>Formの戻り値</returns>
        public DialogResult ShowWindow(ST_PARAM_EVENTHISTORYFILTER_SETTING EventFilterSetting)
        {
            // Cancel remains only if ShowDialog is never reached; the dialog receives this
            // controller's ItemInfo along with the settings and is disposed by the using block
            // once it closes.
            DialogResult ret = DialogResult.Cancel;

            using (ExcludeEventCodeSettingDialog excludeEventCodeDialog = new ExcludeEventCodeSettingDialog(EventFilterSetting, ItemInfo))
            {
                ret = excludeEventCodeDialog.ShowDialog();
            } // using 

            return ret;
        }

        #region メンバ
        /// <summary>
        /// エレメントID
        /// </summary>
        private UInt64 m_llElementID;

        /// <summary>
        /// 子要素名
        /// </summary>
        private string m_szChildElementName;

        /// <summary>
        /// チェック結果(Accessor)
        /// </summary>
        private Mileria.GXW3.WorkWindow.Parameter.Common.CheckerAccessor m_CheckerAccessor;
        #endregion メンバ

        #region メンバ
        /// <summary>
        /// EventTransfer変数
        /// </summary>
        protected Mileria.GXW3.WorkWindow.Parameter.Common.EventTransfer m_EventTransferInstance;

        /// <summary>
        /// エンティティアクセサ変数
        /// </summary>
        private Mileria.GXW3.WorkWindow.Parameter.Common.EntityAccessor m_EntityAccessor;

        #endregion メンバ

    }
}
