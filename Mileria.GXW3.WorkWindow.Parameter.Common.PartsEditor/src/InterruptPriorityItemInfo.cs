/*
 * Backs one group of rows in an interrupt-priority parameter grid. It builds an edit list of
 * pointer numbers and priorities from the ranges in the window info, loads stored values through
 * an EntityAccessor, and writes them back to it. Callers set the window info with SetWndStructInfo
 * and then call InitializeItemInfo, which connects both accessors and fills the lists through
 * InitializeItem. Grid rows are 1-based and map to list index row minus one, and ItemErrorList
 * runs parallel to EditValueList. ComboInfo reads whichever combo list m_ComboListNo selects, so
 * lookups first call SetComboListNo for the row's pointer. Edits produce EdittingData and
 * OperationData records for undo and redo, and a second accessor supplies program names per
 * pointer number.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// アイテムの情報クラス
    /// </summary>
    public class InterruptPriorityItemInfo
    {
        #region メンバ

        /// <summary>
        /// Connected to the child element passed to InitializeEntityAccessor. Every
        /// interrupt-priority read and write goes through it, and its ConnectElementID identifies
        /// the element in NotifyChange.
        /// </summary>
        protected EntityAccessor m_EntityAccessor;
        /// <summary>
        /// Connected to the ProgramSettings child of the same element and used only to read the
        /// program list that fills m_stProgramName.
        /// </summary>
        protected EntityAccessor m_EntityAccessor_PrgSetting;
        private const string CHILDELEMENT_PRGSETTING = "ProgramSettings";

        /// <summary>
        /// プログラム名
        /// </summary>
        private Dictionary<uint, string> m_stProgramName;

        /// <summary>
        /// 変更イベント用
        /// </summary>
        protected EventTransfer m_EventTransferInstance = null;

        /// <summary>
        /// WNDINFO構造体
        /// </summary>
        private ST_PARAM_WNDINFO_INTPRIORITY m_stWndStructInfo;

        /// <summary>
        /// EditorControl
        /// </summary>
        private Control m_EditorCtrl = null;

        /// <summary>
        /// 編集用リスト
        /// </summary>
        public List<ST_PARAM_INTERRUPT> EditValueList { get; set; }

        /// <summary>
        /// 編集リストエラー用
        /// </summary>
        public List<bool> ItemErrorList { get; set; }

        /// <summary>
        /// コンボリストNO
        /// </summary>
        public int m_ComboListNo = (int)0;

        /// <summary>
        /// ユニットコンフィグから変更可能か
        /// </summary>
        public bool EnabledFromUnit { get; set; }
        #endregion

        #region 生成

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="eventTransferInstance">イベント通知インスタンス</param>
        public InterruptPriorityItemInfo(EventTransfer eventTransferInstance, Control editorControl)
        {
            // Both lists start empty, so row lookups find no rows until InitializeItem fills them.
            this.m_EntityAccessor = new EntityAccessor();
            this.EditValueList = new List<ST_PARAM_INTERRUPT>();
            this.ItemErrorList = new List<bool>();
            this.m_ComboListNo = (int)0;
            this.m_EventTransferInstance = eventTransferInstance;
            this.m_EditorCtrl = editorControl;
            m_EntityAccessor_PrgSetting = new EntityAccessor();
            m_stProgramName = new Dictionary<uint, string>();
            // Column 2 stays editable unless a caller clears this flag; see IsReadOnlyCol.
            EnabledFromUnit = true;
        }

        #endregion

        #region 操作

        /// <summary>
        /// EntityAccsessor初期化
        /// </summary>
        /// <param name="llElementID">エレメントID</param>
        /// <param name="szChildElementName">子エレメントの名</param>
        /// <returns>true=正常終了</returns>
        public bool InitializeEntityAccessor(ulong llElementID, string szChildElementName)
        {
            // Both connections must succeed. If the first one fails, the program-setting accessor
            // is never connected.
            if (false == m_EntityAccessor.ConnectEntity(llElementID, szChildElementName))
            {
                return false;
            }
            if (false == m_EntityAccessor_PrgSetting.ConnectEntity(llElementID, CHILDELEMENT_PRGSETTING))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// WNDINFO構造体初期化
        /// </summary>
        /// <param name="stWndInfo">WNDINFO構造体</param>
        public void SetWndStructInfo(ST_PARAM_WNDINFO_INTPRIORITY stWndInfo)
        {
            // Every property below, and the ranges used by InitializeItem and SetComboListNo, read
            // from this value, so it must be set before InitializeItem runs.
            m_stWndStructInfo = new ST_PARAM_WNDINFO_INTPRIORITY(stWndInfo);
        }

        /// <summary>
        /// 項目名
        /// </summary>
        public string ItemName
        {
            get
            {
                return m_stWndStructInfo.stRowInfo.szName;
            }
        }

        /// <summary>
        /// NodeID
        /// </summary>
        public uint NodeID
        {
            get
            {
                return m_stWndStructInfo.dwNodeID;
            }
        }

        /// <summary>
        /// 解説
        /// </summary>
        public string Description
        {
            get
            {
                return m_stWndStructInfo.stRowInfo.szDescription;
            }
        }

        /// <summary>
        /// Default値
        /// </summary>
        public uint DefaultValue
        {
            get
            {
                return m_stWndStructInfo.stRowInfo.dwDefaultValue;
            }
        }

        /// <summary>
        /// コンボ情報
        /// </summary>
        public List<ST_PARAM_WNDINFO_COMBO> ComboInfo
        {
            get
            {
                // Indexes stComboInfoList by m_ComboListNo, so the result depends on the last
                // SetComboListNo call. Callers therefore select the row's list before reading
                // this.
                return m_stWndStructInfo.stRowInfo.stComboInfoList[m_ComboListNo].stComboInfo;
            }
        }

        /// <summary>
        /// プログラム名カラム可視状況
        /// </summary>
        public bool VisibleProgramName
        {
            get { return m_stWndStructInfo.bVisibleProgramName; }
        }

        /// <summary>
        /// 変更フラグ
        /// </summary>
        public bool Modified { get; set; }

        /// <summary>
        /// データ投入可能状態かどうか
        /// </summary>
        public bool ItemValid { get; set; }

        /// <summary>
        /// アイテム情報の初期化を行います
        /// </summary>
        /// <returns>処理が成功したかどうか</returns>
        public virtual bool InitializeItem()
        {
            // Adds one edit row per pointer number in each inclusive range, in range order. For
            // example, ranges 0..3 and 8..9 give rows 1 to 6 with pointers 0, 1, 2, 3, 8 and 9,
            // each at DefaultValue and not in error. The lists are appended to, not cleared.
            foreach (ST_PARAM_WNDINFO_INTPRIORITY_DEVCIERANGE stRange in m_stWndStructInfo.stRangeInfo)
            {
                for (ulong ullValue = stRange.ullFirst; ullValue <= stRange.ullLast; ++ullValue)
                {
                    ST_PARAM_INTERRUPT stInit = new ST_PARAM_INTERRUPT();
                    stInit.dwPointerNo = (uint)ullValue;
                    stInit.dwPriority = DefaultValue;

                    this.EditValueList.Add(stInit);
                    ItemErrorList.Add(false);
                }
            }

            List<ST_PARAM_INTERRUPT> ListST_PARAM_INTERRUPT = new List<ST_PARAM_INTERRUPT>();
            // Reads the stored entries for this item's node; rows absent from the result keep
            // DefaultValue. On failure, the rows already added stay at their defaults and the
            // program-name dictionary is not loaded.
            uint ret = m_EntityAccessor.GetEditingValue_InterruptPriority(this.NodeID, ref ListST_PARAM_INTERRUPT);
            if (0 != ret)
            {
                return false;
            }

            #region 取得値によるList更新

            foreach (ST_PARAM_INTERRUPT getValue in ListST_PARAM_INTERRUPT)
            {
                // Stored entries whose pointer number has no row from the ranges are ignored.
                int index = this.EditValueList.FindIndex(
                (ST_PARAM_INTERRUPT editValue) =>
                {
                    return getValue.dwPointerNo == editValue.dwPointerNo;
                });

                if (0 <= index)
                {
                    // SetComboListNo takes a 1-based row, hence index + 1, so ComboInfo reflects
                    // the range this pointer belongs to.
                    SetComboListNo(index + 1);
                    // The stored priority is checked against combo item names as text, so a
                    // priority of 3 matches an item named "3". A miss flags the row at its list
                    // index, but the value is still taken.
                    string CheckValue = getValue.dwPriority.ToString();
                    int nIndex = this.ComboInfo.FindIndex((ST_PARAM_WNDINFO_COMBO stComboInfo) =>
                    {
                        return CheckValue == stComboInfo.szItemName;
                    });

                    //コンボリストと値が整合してない
                    if (-1 == nIndex)
                    {
                        //エラー設定
                        SetError(true, index);
                    }
                    // The stored value is applied even when flagged, so CheckDataStatus then
                    // reports 2 for this item.
                    this.EditValueList[index].dwPriority = getValue.dwPriority;
                }
            }
            #endregion
            // Program names are loaded only after the priority read succeeded, and a failure here
            // does not change the result.
            InitializePrgSettingDictionary();
            return true;
        }

        /// <summary>
        /// テキスト文字列を取得する (コンボボックスセル・チェックセル などで)
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="szString">編集対象文字列</param>
        public virtual void GetValueString(int iRow, ref string szString)
        {
            // Row → List正規化
            int iListIndex = 0;
            // For an out-of-range row, szString keeps the value the caller passed in.
            if (false == ConvRowToIndex(iRow, out iListIndex))
            {
                return;
            }

            SetComboListNo(iRow);

            // Display text is found by matching the priority against dwItemID, not the item name.
            // If no item matches, szString is also left unchanged.
            int Index = this.ComboInfo.FindIndex((ST_PARAM_WNDINFO_COMBO stComboInfo) =>
            {
                return this.EditValueList[iListIndex].dwPriority == stComboInfo.dwItemID;
            });

            if (-1 != Index)
            {
                szString = this.ComboInfo[Index].szItemName;
            }
        }

        /// <summary>
        /// テキスト文字列を変更する
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="szString">編集対象文字列</param>
        /// <param name="InterruptSettingList">変更結果</param>
        /// <returns>操作用データ</returns>
        public virtual EdittingData SetValueString(int iRow, string szString, ref List<ST_PARAM_INTERRUPT> InterruptSettingList)
        {
            // Stays empty unless CheckValueString records a change.
            EdittingData eddData = new EdittingData();

            // Row → List正規化
            int iListIndex = 0;
            if (true == ConvRowToIndex(iRow, out iListIndex))
            {
                // 文字列操作(編集用配列チェック)
                if (true == CheckValueString(iRow, iListIndex, szString, ref eddData))
                {
                    // 編集開始したので、変更がある状態に変える
                    Modified = true;
                    // Only a changed row is handed back to the caller, carrying its new priority.
                    InterruptSettingList.Add(EditValueList[iListIndex]);
                }
            }

            return eddData;
        }

        /// <summary>
        /// 文字列操作(編集用配列チェック)を行います
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="szString">編集対象文字列</param>
        /// <param name="EditData">Undo/Redo用データ</param>
        /// <returns>編集データがあったかどうか</returns>
        private bool CheckValueString(int iRow, int iListIndex, string szString, ref EdittingData EditData)
        {
            // Empty text, or text that is no item name of this row's combo list, is rejected
            // without touching the row.
            if (true == string.IsNullOrEmpty(szString))
            {
                return false;
            }
            SetComboListNo(iRow);
            int nIndex = this.ComboInfo.FindIndex((ST_PARAM_WNDINFO_COMBO stComboInfo) =>
            {
                return szString == stComboInfo.szItemName;
            });

            if (-1 == nIndex)
            {
                return false;
            }

            // Choosing the value the row already has records nothing, so the result is whatever
            // IsEditting reports for the untouched data.
            if (this.EditValueList[iListIndex].dwPriority != this.ComboInfo[nIndex].dwItemID)
            {
                // The previous display text is looked up before the priority is overwritten below.
                // If the old priority has no combo item, BeforeString is left unset.
                int OldIndex = this.ComboInfo.FindIndex((ST_PARAM_WNDINFO_COMBO stComboInfo) =>
                {
                    return this.EditValueList[iListIndex].dwPriority == stComboInfo.dwItemID;
                });

                // UndoReDo用
                EditData.Col = 2; // Col
                // Column 2 is the same value column that GetClipString and IsReadOnlyCol use; Row
                // keeps the 1-based grid row.
                EditData.Row = iRow;
                if (-1 != OldIndex)
                {
                    EditData.BeforeString = this.ComboInfo[OldIndex].szItemName;
                }
                EditData.AfterString = this.ComboInfo[nIndex].szItemName;
                // リンクしている情報
                EditData.LinkOperationData = new OperationData();
                EditData.LinkOperationData.EditorControl = this.m_EditorCtrl;

                // The new priority goes into the edit list only; this method does not write to the
                // entity.
                this.EditValueList[iListIndex].dwPriority = this.ComboInfo[nIndex].dwItemID;
            }

            return EditData.IsEditting();
        }

        /// <summary>
        /// パラメータのEntityAccsessをGetしてから、補間したパラメータEntityにデータを登録を行います
        /// </summary>
        /// <returns></returns>
        public bool RegistEditValue()
        {
            List<ST_PARAM_INTERRUPT> ListST_PARAM_INTERRUPT = new List<ST_PARAM_INTERRUPT>();
            // Reads the current list from the PCSys_PInterruptPriority_Setting node, merges the
            // edit rows into it, and writes the result to this item's NodeID.
            uint ret = m_EntityAccessor.GetEditingValue_InterruptPriority(NID.PCSys_PInterruptPriority_Setting, ref ListST_PARAM_INTERRUPT);
            if (0 != ret)
            {
                return false;
            }

            #region 編集リストによるList更新
            foreach (ST_PARAM_INTERRUPT item in this.EditValueList)
            {
                int index = ListST_PARAM_INTERRUPT.FindIndex(
                (ST_PARAM_INTERRUPT editValue) =>
                {
                    return item.dwPointerNo == editValue.dwPointerNo;
                });

                // The merge keeps only non-default priorities. A row missing from the stored list
                // is added if it is non-default. A row already present is updated if non-default,
                // or removed once back at DefaultValue. With a default of 0, a row at 0 stored as
                // 5 is removed, and a row at 7 that was not stored is appended.
                if (0 > index)
                {
                    if (this.DefaultValue != item.dwPriority)
                    {
                        ListST_PARAM_INTERRUPT.Add(item);
                    }
                }
                else
                {
                    if (this.DefaultValue != item.dwPriority)
                    {
                        ListST_PARAM_INTERRUPT[index].dwPriority = item.dwPriority;
                    }
                    else
                    {
                        ListST_PARAM_INTERRUPT.RemoveAt(index);
                    }
                }
            }
            #endregion

            // List操作
            ret = m_EntityAccessor.SetEditingValue_InterruptPriority(this.NodeID, ref ListST_PARAM_INTERRUPT);
            if (0 != ret)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// パラメータのEntityAccsessをGetしてから、補間したパラメータEntityにデータを登録を行います
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="szEditValue">編集対象文字列</param>
        /// <returns>処理結果</returns>
        public virtual bool RegistEditValue(int iRow, string szEditValue)
        {
            // Writes just this row, at list index row minus one, as a one-entry list to NodeID;
            // EditValueList itself is not changed.
            int iListIndex = iRow - 1;

            SetComboListNo(iRow);
            int newIndex = this.ComboInfo.FindIndex((ST_PARAM_WNDINFO_COMBO stComboInfo) =>
            {
                return szEditValue == stComboInfo.szItemName;
            });

            // Text that is no item of this row's combo list writes nothing and returns false.
            if (-1 == newIndex)
            {
                return false;
            }

            List<ST_PARAM_INTERRUPT> ListST_PARAM_INTERRUPT = new List<ST_PARAM_INTERRUPT>();
            ListST_PARAM_INTERRUPT.Clear();

            ST_PARAM_INTERRUPT intX = new ST_PARAM_INTERRUPT();
            intX.dwPointerNo = EditValueList[iListIndex].dwPointerNo;
            intX.dwPriority = ComboInfo[newIndex].dwItemID;
            ListST_PARAM_INTERRUPT.Add(intX);

            // List操作
            uint ret = m_EntityAccessor.SetEditingValue_InterruptPriority(this.NodeID, ref ListST_PARAM_INTERRUPT);
            if (0 != ret)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// デフォルト値を再代入する
        /// </summary>
        /// <param name="iRow_">行 (-1の場合は全行)</param>
        /// <param name="iCount">iRowの数 (iRowが(-1)以外の場合で使用)</param>
        /// <returns>操作用データ</returns>
        public OperationData RestoreDefaultValue(int iRow = -1, int iCount = 1)
        {
            OperationData ocData = new OperationData();

            // With iRow -1, all rows from 1 to Count are restored. Otherwise iCount rows starting
            // at iRow are restored, so iRow 3 with iCount 2 restores rows 3 and 4 (list indexes 2
            // and 3).
            int iStartRow = (iRow == -1) ? 1 : iRow;
            int iEndRow = (iRow == -1) ? EditValueList.Count : iCount;

            {
                List<ST_PARAM_INTERRUPT> InterruptSettingList = new List<ST_PARAM_INTERRUPT>();
                for (int row = iStartRow; row < (iEndRow + iStartRow); row++)
                {
                    int iListIndex = row - 1;

                    // Rows already at the default add no undo record and are left out of the
                    // change notification.
                    if (this.EditValueList[iListIndex].dwPriority != this.DefaultValue)
                    {
                        // 編集開始したので、変更がある状態に変える
                        this.Modified = true;
                        // Restoring a row also clears its error flag.
                        ItemErrorList[iListIndex] = false;

                        // UndoReDo用
                        EdittingData eddData = new EdittingData();
                        eddData.Col = (int)2; // Col
                        eddData.Row = row;

                        // Both texts are looked up before the priority is overwritten below; a
                        // missing combo match leaves that string unset.
                        SetComboListNo(row);
                        int beforeIndex = this.ComboInfo.FindIndex((ST_PARAM_WNDINFO_COMBO stComboInfo) =>
                        {
                            return this.EditValueList[iListIndex].dwPriority == stComboInfo.dwItemID;
                        });

                        if (-1 != beforeIndex)
                        {
                            eddData.BeforeString = this.ComboInfo[beforeIndex].szItemName;
                        }

                        int afterIndex = this.ComboInfo.FindIndex((ST_PARAM_WNDINFO_COMBO stComboInfo) =>
                        {
                            return this.DefaultValue == stComboInfo.dwItemID;
                        });

                        if (-1 != afterIndex)
                        {
                            eddData.AfterString = this.ComboInfo[afterIndex].szItemName;
                        }

                        // リンクしている情報
                        eddData.LinkOperationData = new OperationData();
                        eddData.LinkOperationData.EditorControl = this.m_EditorCtrl;

                        // 再代入
                        ocData.AddData(eddData);

                        this.EditValueList[iListIndex].dwPriority = this.DefaultValue;

                        // The restored row is collected so that all changes go out in a single
                        // notification.
                        InterruptSettingList.Add(this.EditValueList[iListIndex]);
                    }
                }

                // Listeners are notified once with all restored rows, and not at all when nothing
                // changed.
                if (0 < InterruptSettingList.Count)
                {
                    this.NotifyChange(InterruptSettingList);
                }
            }

            return ocData;
        }

        /// <summary>
        /// 指定行がデフォルト値になっているか
        /// </summary>
        /// <param name="iRow_">行 (-1の場合は全行)</param>
        /// <returns>デフォルト値かどうか</returns>
        public virtual bool IsDefaultValue(int iRow = -1)
        {
            // With -1, every row must equal DefaultValue, so an empty list counts as default.
            // Otherwise iRow is 1-based and must lie between 1 and the row count.
            bool bRet = true;

            if (-1 == iRow)
            {
                // 全行
                foreach (ST_PARAM_INTERRUPT editValue in this.EditValueList)
                {
                    if (this.DefaultValue != editValue.dwPriority)
                    {
                        bRet = false;
                        break;
                    }
                }
            }
            else
            {
                // 部分チェック
                bRet = (this.DefaultValue == this.EditValueList[iRow - 1].dwPriority);
            }

            return bRet;
        }

        /// <summary>
        /// 渡されたテキストがアイテムと整合性が取れているかTryParseします
        /// </summary>
        /// <param name="szString">コード</param>
        /// <param name="bMessage">メッセージを出すかどうか</param>
        /// <param name="szReciveString">受け取った文字列</param>
        /// <returns>方針</returns>
        public virtual uint TryParse(string szString, bool bMessage, ref string szReviceString)
        {
            uint uIntRetCode = (uint)0;

            // No row is passed here, so matching uses whichever combo list the last SetComboListNo
            // call selected.
            int Index = this.ComboInfo.FindIndex((ST_PARAM_WNDINFO_COMBO stComboInfo) =>
            {
                return szString == stComboInfo.szItemName;
            });

            // Returns 2 when the text is no item name of that list. Otherwise it returns 0 and
            // copies the item name into szReviceString.
            if (-1 == Index)
            {
                uIntRetCode = (uint)2; // テーブルにない
            }
            else
            {
                szReviceString = this.ComboInfo[Index].szItemName;
                uIntRetCode = (uint)0; // 問題なし
            }

            return uIntRetCode;
        }


        /// <summary>
        /// 編集値を適用します
        /// </summary>
        /// <returns>処理が成功したかどうか</returns>
        public virtual bool ApplyEditValue()
        {
            // Only resets the modified flag and every row's error flag; nothing is written to the
            // entity here.
            this.Modified = false;
            SetError(false);
            return true;
        }

        /// <summary>
        /// 変更状態であるかどうかを判断します
        /// </summary>
        /// <returns>変更状態かどうか</returns>
        public virtual bool IsModified()
        {
            //変更状態かどうか
            return (this.Modified);
        }

        /// <summary>
        /// 説明文を取得します
        /// </summary>
        /// <param name="iRow">行番号</param>
        /// <returns>説明文</returns>
        public virtual string GetDescription(int iRow)
        {
            int iListIndex = 0;
            if (false == ConvRowToIndex(iRow, out iListIndex))
            {
                return string.Empty;
            }
            // Description is a format string whose {0} receives the row's pointer number.
            return string.Format(Description, EditValueList[iListIndex].dwPointerNo);
        }

        /// <summary>
        /// アイテムの状態を返します
        /// </summary>
        /// <returns>戻り値 0:問題なし 非0:エラー</returns>
        public virtual ushort CheckDataStatus()
        {
            // エラー項目が無いかの判断
            {
                // Errors take precedence: 2 if any row is flagged, else 1 if any row differs from
                // DefaultValue, else 0.
                if (true == IsError())
                {
                    return (ushort)2;
                }
            }

            // 値が既定値ではないかの判断
            {
                if (false == IsDefaultValue())
                {
                    // 既定値ではない
                    return (ushort)1;
                }
            }

            // エラーは無いので0を返す
            return (ushort)0;
        }

        /// <summary>
        /// クリップ文字列を取得する
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <returns>クリップ文字列</returns>
        public virtual string GetClipString(int iRow, int iCol)
        {
            // Row → List正規化
            int iListIndex = 0;
            if (false == ConvRowToIndex(iRow, out iListIndex))
            {
                return string.Empty;
            }

            string szString = string.Empty;
            // Column 0 gives the item name with the pointer number placed in its {0}. Column 2
            // gives the raw priority number rather than its combo text, and any other column gives
            // an empty string.
            switch (iCol)
            {
                case 0:
                    szString = string.Format(this.m_stWndStructInfo.stRowInfo.szName, EditValueList[iListIndex].dwPointerNo.ToString());
                    break;
                case 2:
                    szString = EditValueList[iListIndex].dwPriority.ToString();
                    
                    break;

                default:
                    szString = string.Empty;
                    break;
            }

            return szString;
        }

        /// <summary>
        /// 指定した行、列のセル編集を禁止するかを判断する
        /// </summary>
        /// <param name="iCol">列</param>
        /// <returns>入力禁止かどうか</returns>
        public virtual bool IsReadOnlyCol(int iCol = -1)
        {
            // Columns 0 and 1 are always read-only, and column 2 only when EnabledFromUnit is
            // false. Any other column, including the default -1, is editable.
            if ((0 == iCol) || (1 == iCol) || ((2 == iCol) && (EnabledFromUnit == false)))
            {
                return true;
            }
            return false;
        }

        #endregion

        #region 補助

        /// <summary>
        /// アイテム情報の初期化
        /// </summary>
        /// <param name="llElementID">エレメントID</param>
        /// <param name="szChildElementName">子エレメント名</param>
        /// <returns>true=正常終了</returns>
        public bool InitializeItemInfo(ulong llElementID, string szChildElementName)
        {
            // The accessors must be connected before InitializeItem reads through them.
            if (false == this.InitializeEntityAccessor(llElementID, szChildElementName))
            {
                return false;
            }

            return this.InitializeItem();
        }

        /// <summary>
        /// 行(Row)から編集配列の位置(リストインデックス)を変換します
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iListIndex">編集配列位置(リストインデックス)</param>
        /// <returns>変換ができたかどうか</returns>
        private bool ConvRowToIndex(int iRow, out int iListIndex)
        {
            // Row → List正規化
            iListIndex = iRow - 1;

            // Rows are 1-based: row 1 maps to index 0, and row 0 or any row past Count is
            // rejected.
            if ((0 > iListIndex) || (this.EditValueList.Count <= iListIndex))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// エラー設定する
        /// </summary>
        /// <param name="value">エラー値</param>
        /// <param name="iRow">行 (-1の場合は全行)</param>
        /// <param name="iCount">iRowの数 (iRowが(-1)以外の場合で使用)</param>
        public void SetError(bool value, int iRow = -1, int iCount = 1)
        {
            // Unlike IsError, iRow here is a zero-based list index, which is what InitializeItem
            // passes. With -1, indexes 0 to Count-1 are set; otherwise iCount entries from iRow
            // are set, and callers must keep that range within ItemErrorList.
            int iStartRow = (iRow == -1) ? 0 : iRow;
            int iEndRow = (iRow == -1) ? this.EditValueList.Count : iCount;

            for (int i = iStartRow; i < (iEndRow + iStartRow); ++i)
            {
                this.ItemErrorList[i] = value;
            }
        }

        /// <summary>
        /// エラーチェック
        /// </summary>
        /// <param name="iRow">行 (-1の場合は全行)</param>
        /// <param name="iCount">iRowの数 (iRowが(-1)以外の場合で使用)</param>
        /// <returns>エラー状態値(true=エラー)</returns>
        public bool IsError(int iRow = -1, int iCount = 1)
        {
            // Rows are 1-based here. With -1, rows 1 to Count are checked; otherwise iCount rows
            // from iRow are checked, and rows outside the list are skipped rather than failing.
            int iStartRow = (iRow == -1) ? 1 : iRow;
            int iEndRow = (iRow == -1) ? this.EditValueList.Count : iCount;

            for (int row = iStartRow; row < (iEndRow + iStartRow); ++row)
            {
                int iListIndex = 0;
                if (ConvRowToIndex(row, out iListIndex) && this.ItemErrorList[iListIndex])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// オブジェクトに変更を通知を行います
        /// </summary>
        /// <param name="InterruptSettingList">編集リスト</param>
        public void NotifyChange(List<ST_PARAM_INTERRUPT> InterruptSettingList)
        {
            // The event fires only when the transfer instance has this element and node
            // registered; the changed rows travel in the event's Object.
            if (true == this.m_EventTransferInstance.IsRegistNode(m_EntityAccessor.ConnectElementID, this.NodeID))
			{
                ParamEventArgs eParamEvt = new ParamEventArgs();
                eParamEvt.iParam1 = 5;
                eParamEvt.Object = InterruptSettingList;
                this.m_EventTransferInstance.FireNotify(this.m_EntityAccessor.ConnectElementID, this.NodeID, eParamEvt);
			}
        }

        /// <summary>
        /// コンボリストの文字列を返す
        /// </summary>
        /// <param name="iRow">行</param>
        /// <returns>コンボボックスで表示されている文字列を返す</returns>
        public string GetValueComboList(int iRow)
        {
            // Joins the row's combo item names with '|', so items 1, 2 and 3 give "1|2|3"; an
            // empty list gives an empty string.
            SetComboListNo(iRow);
            string strList = "";
            for (int i = 0; i < this.ComboInfo.Count; i++)
            {
                strList += this.ComboInfo[i].szItemName;
                if (i < this.ComboInfo.Count - 1)
                {
                    strList += "|";
                }
            }
            return strList;
        }
        /// <summary>
        /// m_ComboListNoを行から正しく取得
        /// </summary>
        /// <param name="iRow">行</param>
        /// <returns>常時TRUEを返す</returns>
        public bool SetComboListNo(int iRow)
        {
            // Row → List正規化
            int iListIndex = 0;
            if (false == ConvRowToIndex(iRow, out iListIndex))
            {
                // For an invalid row, the current selection is kept and true is still returned.
                return true;
            }

            // Every range is tested and the last one containing the row's pointer wins. For
            // example, with ranges 0..3 and 4..7, a pointer of 5 selects combo list 1.
            for (int i = 0; i < this.m_stWndStructInfo.stRangeInfo.Count; i++)
            {
                if (this.EditValueList[iListIndex].dwPointerNo >= this.m_stWndStructInfo.stRangeInfo[i].ullFirst &&
                    this.EditValueList[iListIndex].dwPointerNo <= this.m_stWndStructInfo.stRangeInfo[i].ullLast
                    )
                {
                        this.m_ComboListNo = i;
                }
            }

            return true;
        }
        #endregion

        #region プログラム名取得用

        /// <summary>
        /// プログラム名の辞書初期化を行います
        /// </summary>
        /// <returns>true=正常終了</returns>
        public bool InitializePrgSettingDictionary()
        {
            // The dictionary is cleared before reading, so a failed read leaves it empty.
            this.m_stProgramName.Clear();

            List<ST_PARAM_PROGRAMSETTING> ListST_PARAM_PROGRAMSETTING = new List<ST_PARAM_PROGRAMSETTING>();
            uint ret = m_EntityAccessor_PrgSetting.GetEditingValue_ProgramSetting(NID.ProgramSetting_List, ref ListST_PARAM_PROGRAMSETTING);
            if (0 != ret)
            {
                return false;
            }
            //編集用リスト
            SetProgramNameList(ListST_PARAM_PROGRAMSETTING);

            return true;
        }


        /// <summary>
        /// プログラム名の辞書を更新を行います
        /// </summary>
        /// <param name="args">パラメータイベント引元</param>
        public void UpdatePrgSettingDictionary(ParamEventArgs args)
        {
            // 中間変更中はCGCParamで取得する
            CGCParam_IntermediateParam_ProgramSetting cgcParam =
                args.IntParam as CGCParam_IntermediateParam_ProgramSetting;

            // Only intermediate program-setting parameters update the dictionary; any other event
            // argument leaves it as it is.
            if (null != cgcParam)
            {
                this.m_stProgramName.Clear();

                // 一覧リスト取得
                uint uListNum = 0;
                cgcParam.GetListSize(ref uListNum);

                List<ST_PARAM_PROGRAMSETTING> programSettingList =
                    new List<ST_PARAM_PROGRAMSETTING>();

                // ST_PARAM_PROGRAMSETTINGリスト取得(指定数分)
                for (uint i = 0; i < uListNum; i++)
                {
                    ST_PARAM_PROGRAMSETTING stParam = new ST_PARAM_PROGRAMSETTING();
                    cgcParam.GetAtData(i, ref stParam);

                    // This path skips entries without a program name, whereas
                    // InitializePrgSettingDictionary passes every entry on.
                    if (true == string.IsNullOrEmpty(stParam.szProgramName))
                    {
                        continue;
                    }

                    programSettingList.Add(stParam);
                }

                //編集用リスト
                SetProgramNameList(programSettingList);

            }
        }

		/// <summary>
		/// 辞書にプログラム名を登録を行います
		/// </summary>
		/// <param name="ProgramSettingList">プログラムのリスト</param>
		public void SetProgramNameList(List<ST_PARAM_PROGRAMSETTING> ProgramSettingList)
		{
			// The item name with {0} removed serves as the device prefix. For example, a name
			// "I{0}" gives "I", so a label device "I28" leaves "28" and is keyed as pointer 28.
			string szMatchDevice = m_stWndStructInfo.stRowInfo.szName.Replace("{0}", "");
			uint index = 0;

			foreach (ST_PARAM_PROGRAMSETTING stPrgSetting in ProgramSettingList)
			{
				// Only entries with wExecType 5 and wCondExec 2 whose label device parses to a
				// number are taken. The first program for a given pointer number is kept, and
				// later ones are ignored.
				if (5 == stPrgSetting.wExecType
					&& 2 == stPrgSetting.stEventData.wCondExec
					&& uint.TryParse(stPrgSetting.stEventData.szLabelDevice.Replace(szMatchDevice, string.Empty), out index)
					&& false == this.m_stProgramName.ContainsKey(index)
					)
				{
					this.m_stProgramName.Add(index, stPrgSetting.szProgramName);
				}
			}
		}

        /// <summary>
        /// プログラム名(Text)を取得します
        /// </summary>
        /// <param name="iRow">行</param>
        /// <returns>プログラム名</returns>
        public string GetProgramNameText(int iRow)
        {
            // Row → List正規化
            int iListIndex = 0;
            if (false == ConvRowToIndex(iRow, out iListIndex))
            {
                return string.Empty;
            }

            return GetProgramNameText(EditValueList[iListIndex].dwPointerNo);
        }

        /// <summary>
        /// プログラム名(Text)を取得します
        /// </summary>
        /// <param name="dwPointerNo">PointerNo</param>
        /// <returns>プログラム名</returns>
        public string GetProgramNameText(uint dwPointerNo)
        {
            string szName;
            // A pointer with no registered program gives an empty string.
            if (false == this.m_stProgramName.TryGetValue(dwPointerNo, out szName))
            {
                szName = string.Empty;
            }

            return szName;
        }
        #endregion
    }
}
