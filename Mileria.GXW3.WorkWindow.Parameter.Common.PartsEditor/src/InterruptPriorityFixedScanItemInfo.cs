/*
 * Models one row of the fixed-scan interrupt-priority grid. It takes its display definition (name,
 * description, choice list, default and level) from SetWndStructInfo and keeps the edited priority
 * for its device number in EditValue. InitializeItem loads the priority from the shared
 * interrupt-priority list through m_EntityAccessor, which InitializeEntityAccessor must connect
 * first. SetValueString and RestoreDefaultValue change EditValue and set Modified. RegistEditValue
 * then merges this row's entry back into the whole list and writes it. A separate interval value,
 * filled by the read helpers or UpdateInterval, drives the interval text, ItemValid and which
 * cells are read-only.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    #region 「割込み優先」-「固定周期」項目用インターフェース
    /// <summary>
    /// 「割込み優先」-「固定周期」項目用インターフェース
    /// </summary>
    public class InterruptPriorityFixedScanItemInfo
    {
        /// <summary>「共通パラメータ」エンティティのアクセスクラス</summary>
        protected EntityAccessor m_EntityAccessor;
        /// <summary>イベント発火クラスのインスタンス化</summary>
        protected EventTransfer m_EventTransferInstance;
        /// <summary>子要素名</summary>
        private const string CHILDELEMENT_PCSYSTEMSETTING = "PcSystemSettings";
        /// <summary>項目ID</summary>
        private uint m_ItemID;
        /// <summary>項目IDの取得、設定【項目IDは一部の子クラスでしか設定しないことがある】</summary>
        public uint ItemID
        {
            get { return m_ItemID; }
            set { m_ItemID = value; }
        }
        /// <summary>項目ノードＩＤ</summary>
        public uint m_NodeID = NID.PCSys_PInterruptPriority_Setting;
        /// <summary>項目ノードＩＤの取得、設定</summary>
        public uint NodeID
        {
            get { return m_NodeID; }
        }
        /// <summary>画面表示の定義【コンストラクタで領域を確保する】</summary>
        private ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN m_stWndStructInfo;
        /// <summary>項目名の取得、設定</summary>
        public string ItemName
        {
            // Holds the text formatted by SetWndStructInfo, not the raw definition name, and
            // GetIntervalText compares it against "I48" and "I49" to choose the number format.
            get { return m_stWndStructInfo.szItemName; }//"I9等"
        }
        /// <summary>説明の取得、設定</summary>
        public string Description
        {
            get { return m_stWndStructInfo.szDescription; }//"固定スキャン割込みプログラム1"等
        }
        /// <summary>データ名の取得</summary>
        public string Name
        {
            get { return m_stWndStructInfo.szName; }
        }
        /// <summary> 該当行の入力タイプ /// 30500 IDHC_COMBO等 </summary>
        public uint ItemType
        {
            get { return m_stWndStructInfo.dwItemType; }
        }
        /// <summary>実行種別の取得</summary>
        public uint ExecType
        {
            get { return m_stWndStructInfo.dwProgramExecType; }
        }
        /// <summary>設定値文字列[定義]</summary>
        public List<ST_PARAM_WNDINFO_COMBO> stComboInfoList
        {
            // Each entry pairs a display text (szItemName) with a stored value (dwItemID); the
            // code looks entries up by either field, so both must be unique within the list for
            // the lookups to be unambiguous.
            get { return m_stWndStructInfo.stComboInfoList; }
        }
        ////***修正箇所***201010-CCBD-MCB-E7_初期値「なし」非表示***START
        /// <summary>デフォルト値の取得、設定、内部値</summary>
        public uint DefaultValue
        {
            get 
            {
                // Used as the starting priority in InitializeItem, as the target of
                // RestoreDefaultValue and as the comparison value in IsDefaultValue.
                return m_stWndStructInfo.dwDefaultValue;
            }
        }
        ////***修正箇所***201010-CCBD-MCB-E7_初期値「なし」非表示***END

        /// <summary>編集時の設定値</summary>
        public ST_PARAM_INTERRUPT EditValue { get; set; }
        /// <summary>編集コントロール</summary>
        public Control EditorControl { get; set; }
        /// <summary>項目階層の取得</summary> /////** NO16
        public uint ItemLevel
        {
            // A level of 0 disables the row: IsDefaultValue reports default, GetClipString and the
            // interval text are empty, and RegistEditValue writes nothing.
            get { return m_stWndStructInfo.dwItemLevel; }
        }
        /// <summary>デバイス番号</summary>
        public uint DevNumber
        {
            // Matched against dwPointerNo of the stored list entries to find this row's priority.
            get { return m_stWndStructInfo.dwNumber; }
        }
        /// <summary>Iの実行周期</summary>
        protected double m_IntervalValue = 0.0;
        /// <summary>Iの実行周期値の取得</summary>
        public double IntervalValue
        {
            // Read as thousandths of the displayed millisecond figure: GetIntervalText divides by
            // 1000, so 2500 shows as 2.5 plus the ms text.
            get { return m_IntervalValue; }
        }
        /// <summary>単位</summary>
        protected int m_IntervalUnit = WORD_PSEUDO_UNIT.TIMEUNIT_MS;
        /// <summary>画面表示文字列[MS]</summary>
        protected string m_StringDispData_MS = StringResource.Instance.GetString(GXW3StringID.SID_PID_STR__MS);
        /// <summary>画面表示文字列[S]</summary>
        protected string m_StringDispData_S = StringResource.Instance.GetString(GXW3StringID.SID_PID_STR__S);
        /// <summary>画面表示文字列[NS]</summary>
        protected string m_StringDispData_NS = StringResource.Instance.GetString(GXW3StringID.SID_PID_STR__NS);
        /// <summary>Iの実行周期文字列の取得</summary>
        public string Interval
        {
            // Recomputed on every read; IsReadOnlyCol treats an empty result as "whole row
            // read-only".
            get { return GetIntervalText(); }
        }
        /// <summary>単位の取得</summary> /// 固定周期割込み番号の場合のみ設定有り
        protected int m_ExecutionCycleUnit = WORD_PSEUDO_UNIT.TIMEUNIT_NS; /// 初期値は NS

        #region データ変更フラグ・エラー状態取得

        /// <summary>データ変更フラグ</summary>
        private bool m_bModified = false;
        /// <summary>データ変更フラグの取得、設定</summary>
        public bool Modified
        {
            get { return m_bModified; }
            set { m_bModified = value; }
        }
        /// <summary>エラー情報管理フラグ</summary>
        private bool m_bItemError;
        /// <summary>エラー情報管理フラグの取得、設定</summary>
        public bool ItemError
        {
            get { return m_bItemError; }
            set { m_bItemError = value; }
        }
        /// <summary>有効無効フラグの取得、設定</summary>
        private bool m_bValid;
        /// <summary>有効無効フラグの取得、設定</summary>
        public bool ItemValid
        {
            get { return m_bValid; }
            set { m_bValid = value; }
        }
        #endregion
        
        /// <summary>コンストラクタ</summary>
        public InterruptPriorityFixedScanItemInfo(EventTransfer EventTransferInstance)
        {
            m_EventTransferInstance = EventTransferInstance;
            m_ItemID = 0;
            m_NodeID = NID.PCSys_PInterruptPriority_Setting;
            
            // The accessor is created unconnected; every entity read or write fails until
            // InitializeEntityAccessor connects it.
            m_EntityAccessor = new EntityAccessor();
            EditValue = new ST_PARAM_INTERRUPT();

            m_bModified = false;
            m_bItemError = false;
            // Stays true until UpdateInterval receives a zero interval; RestoreDefaultValue does
            // nothing while it is false.
            m_bValid = true;// 初期値 = true
            m_IntervalValue = 0;
            m_IntervalUnit = WORD_PSEUDO_UNIT.TIMEUNIT_MS;
            m_ExecutionCycleUnit = WORD_PSEUDO_UNIT.TIMEUNIT_NS;
        }
        /// <summary>子要素名の取得、設定、内部値</summary>
        public virtual string ChildElementName
        {
            // Subclasses override this to report the child element their extra accessor uses.
            get { return CHILDELEMENT_PCSYSTEMSETTING; }
        }
        /// <summary>「共通パラメータ」エンティティアクセスのためのクラスを初期化する</summary>
        public bool InitializeEntityAccessor(ulong llElementID, string szChildElementName)
        {
            // The element ID and child name passed in decide which entity all later reads and
            // writes of this row touch.
            if (!m_EntityAccessor.ConnectEntity(llElementID, szChildElementName))
                { return false; }// 結合情報のエンティティが見つからない場合
            return true;
        }
        #region Editor 共通の Interface-Function 集
        /// <summary>画面表示定義情報代入</summary>
        public void SetWndStructInfo(ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN stWndInfo)
        {
            // Copied into a new instance so the later name formatting does not touch the caller's
            // definition.
            m_stWndStructInfo = new ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN(stWndInfo);
            if (!string.IsNullOrEmpty(Name))
            {
                // Name acts as a format pattern with the device number as argument, so a pattern
                // "I{0}" with DevNumber 9 gives "I9".
                m_stWndStructInfo.szItemName = string.Format(this.Name, this.DevNumber); //〔パラメータ編集仕様書 20100604版 P.123  × 注２〕
            }
        }
        /// <summary> コンボボックスのリスト作成 </summary>
        public string GetValueComboList()
        {
            string szConbo = "";
            // Joins the display texts with "|" and no trailing separator: entries "A", "B", "C"
            // give "A|B|C", and an empty list gives "".
            for (int i = 0; i < stComboInfoList.Count; i++)
            {
                szConbo += this.stComboInfoList[i].szItemName;
                if (i < this.stComboInfoList.Count - 1)
                {
                    szConbo += "|";
                }
            }
            return szConbo;
        }
        /// <summary>初期表示</summary>
        public bool InitializeItem()
        {
            EditValue.dwPointerNo = DevNumber;
            // If the entity read below fails, the method returns false and the row keeps this
            // default priority.
            EditValue.dwPriority = DefaultValue;
            ItemError = false;

            List<ST_PARAM_INTERRUPT> InterruptPriorityDList = new List<ST_PARAM_INTERRUPT>();
            // Reads the whole interrupt-priority list; only the entry whose pointer number equals
            // this device number matters here.
            uint iRet = m_EntityAccessor.GetEditingValue_InterruptPriority(NID.PCSys_PInterruptPriority_Setting, ref InterruptPriorityDList);
            if (iRet != 0)
            { return false; }

            foreach (ST_PARAM_INTERRUPT InterruptPriority in InterruptPriorityDList)
            {
                // デバイス番号取得
                if (EditValue.dwPointerNo == InterruptPriority.dwPointerNo)
                {
                    // The stored number is compared as decimal text against the display texts, not
                    // against dwItemID, so a stored 3 is accepted only if some entry's text is
                    // exactly "3".
                    string CheckValue = InterruptPriority.dwPriority.ToString();
                    int iFindIndex = stComboInfoList.FindIndex((stComboInfo) =>
                    {
                        return CheckValue == stComboInfo.szItemName;
                    });

                    // 「割込み優先≠指定なし」のコンボボックス無効の可能性が0割込みを変えた時に目視できるよう、リストにないID 変える ''20101124_3''
                    if (-1 == iFindIndex)
                    {
                        // The unmatched value is still loaded below, so the grid shows the row in
                        // error instead of silently replacing it.
                        SetError(true);
                    }
                    EditValue.dwPriority = InterruptPriority.dwPriority;
                    break;
                }
            }
            // Repeats the search so a device with no entry in the list is detected; the loop above
            // leaves the priority untouched in that case.
            int FindEditValueIndex = InterruptPriorityDList.FindIndex((editValue) =>
            {
                return EditValue.dwPointerNo == editValue.dwPointerNo;
            });
            //④リストに定義されていなければ「指定なし」を設定
            if (0 > FindEditValueIndex)
            {
                // A missing entry means no priority was ever stored, which overrides the default
                // seeded at the start.
                EditValue.dwPriority = WORD_INTERRUPT.PRIORITY_NONE;
            }
            return true;
        }
        /// <summary>画面表示用文字列取得（編集対象：共通設定）</summary>
        public void GetValueString(ref string szString)
        {
            // szString keeps whatever the caller put in it when the priority has no matching
            // dwItemID.
            int iIndex = stComboInfoList.FindIndex(stComboInfo => EditValue.dwPriority == stComboInfo.dwItemID);
            if (-1 != iIndex) // 見つからない場合(EditValue が存在しない数値)はデータ書き換えなし
            {
                szString = stComboInfoList[iIndex].szItemName;
            }
        }
        #endregion
        /// <summary>変数(szString)を内部値に反映する</summary>
        public EdittingData SetValueString(int iRow, string szString)
        {
            // エラー保持用
            EdittingData EditData = new EdittingData();
            // Modified is only ever set here, never cleared, so an earlier change stays flagged
            // even if this input is rejected.
            if (CheckValueString(iRow, szString, ref EditData))
            {
                this.Modified = true;
            }
            return EditData;
        }
        /// <summary>文字列をチェックする(編集対象：共通設定)</summary>
        private bool CheckValueString(
            int iRow,
            string szString,
            ref EdittingData EditData)
        {
            // Empty input and text not in the list are rejected without touching EditValue or
            // EditData.
            if (string.IsNullOrEmpty(szString))
                { return false; }

            int iIndex = stComboInfoList.FindIndex(stComboInfo => szString == stComboInfo.szItemName);
            if (-1 == iIndex) // 見つからない場合(szString が項目名に存在しない文字)は false
                { return false; }

            // Choosing the value already held leaves EditData as constructed, so no edit record is
            // produced.
            if (EditValue.dwPriority != stComboInfoList[iIndex].dwItemID)
            {
                int iFindIndex = stComboInfoList.FindIndex(stComboInfo => EditValue.dwPriority == stComboInfo.dwItemID);

                EditData.Col = 2;  // ※ グリッド内の列
                EditData.Row = iRow;
                // When the old priority has no list entry, the raw number is recorded as the
                // before text.
                EditData.BeforeString = (-1 != iFindIndex) ? stComboInfoList[iFindIndex].szItemName : EditValue.dwPriority.ToString();
                EditData.AfterString = stComboInfoList[iIndex].szItemName;
                EditData.LinkOperationData = new OperationData();
                EditData.LinkOperationData.EditorControl = EditorControl;

                // EditValue is updated after the record is filled so the before text reflects the
                // old priority.
                EditValue.dwPriority = stComboInfoList[iIndex].dwItemID;
            }
            return (EditData.IsEditting());
        }
        /// <summary>値を内部値に反映した後、編集値を登録する</summary>
        public virtual bool RegistEditValue()
        {
            // Level-0 rows report success without writing anything.
            if (ItemLevel == 0)
            {
                return true;
            }

            List<ST_PARAM_INTERRUPT> interruptSettingList = new List<ST_PARAM_INTERRUPT>();
            // The current list is re-read before merging so entries of other devices are written
            // back unchanged.
            uint iRet = m_EntityAccessor.GetEditingValue_InterruptPriority(NID.PCSys_PInterruptPriority_Setting, ref interruptSettingList);
            if (iRet != 0)
            { return false; }

            int index = interruptSettingList.FindIndex((editValue) =>
            {
                return EditValue.dwPointerNo == editValue.dwPointerNo;
            });
            // Merge rules: a missing entry is added unless the new value is "none"; an existing
            // entry is overwritten, or removed when the new value is "none". Thus "none" is stored
            // as absence, which InitializeItem reads back as PRIORITY_NONE.
            if (0 > index)// リスト中にレジストリの内容を見つけられなかったら設定内容リストに追加
            {
                // 変更後の内容が「指定なし」の場合は追加せず変更しない
                if (WORD_INTERRUPT.PRIORITY_NONE != EditValue.dwPriority)
                {
                    interruptSettingList.Add(EditValue);
                }
            }
            else// リスト中に見つかったら設定内容リスト中の設定内容を入れ替える
            {
                // 変更内容が「指定なし」でない場合は内容を変更
                if (WORD_INTERRUPT.PRIORITY_NONE != EditValue.dwPriority)
                {
                    interruptSettingList[index].dwPriority = EditValue.dwPriority;
                }
                // 変更内容が「指定なし」の場合は一致するリストの項目を削除
                else
                {
                    interruptSettingList.RemoveAt(index);
                }
            }

            // The whole merged list is written back, replacing the stored one.
            iRet = m_EntityAccessor.SetEditingValue_InterruptPriority(NID.PCSys_PInterruptPriority_Setting, ref interruptSettingList);
            if (0 != iRet)
            { return false; }
            return true;
        }
        /// <summary>デフォルトに戻す(編集対象：共通設定)</summary>
        /// <returns>戻った場合はtrueを返す</returns>
        public bool RestoreDefaultValue()
        {
            // Returns false, with no change, when the value is already default or the row is
            // disabled.
            if (!IsDefaultValue()// 初期値ならばチェックしない
                && ItemValid)// 項目が有効でなければ変更しない ''20101124_3''
            {
                this.Modified = true;
                EditValue.dwPriority = DefaultValue;
                return true;// 初期値に復帰させる
            }
            return false;
        }
        /// <summary>設定値が初期値に対して初期値かどうかを判別する</summary>
        public bool IsDefaultValue()
        {
            // Level-0 rows always count as default, so they are never restored or reported as set.
            if (m_stWndStructInfo.dwItemLevel == 0)
            {
                return true;
            }

            if (DefaultValue == EditValue.dwPriority)
            {
                return true;
            }
            return false;
        }
        /// <summary>文字列をビットに変換</summary>
        public uint TryParse(string szString, ref string szReviceString)
        {
            uint iStatus = 0;

            // On failure szReviceString is left as the caller passed it; on success it receives
            // the list's own spelling of the text.
            int iIndex = stComboInfoList.FindIndex(stComboInfo => szString == stComboInfo.szItemName);
            if (-1 == iIndex) // 見つからない場合(szString が項目名に存在しない文字)は PARAM_SETDATA_FORMATERROR
            {
                iStatus = (uint)ENUM_SETDATA_AFTERERROR.PARAM_SETDATA_FORMATERROR;
            }
            else// 見つかった場合は InterruptPriorityComboBoxEditorControl.TextData に正規化した文字を返して iStatus=None
            {
                szReviceString = stComboInfoList[iIndex].szItemName;
                iStatus = (uint)ENUM_SETDATA_AFTERERROR.PARAM_SETDATA_NONE;
            }

            return iStatus;
        }

        /// <summary>編集した値を元のエンティティに立て替え</summary>
        public bool ApplyEditValue()
        {
            // Writes nothing to the entity; persisting is RegistEditValue's job, and this only
            // clears the change and error flags afterwards.
            Modified = false;// 変更有無
            SetError(false);
            return true;
        }
        /// <summary> データが編集中か </summary>
        public bool IsModified()
        {
            return Modified;
        }

        #region ソース整理のため、移動（もしエラーになったら削除可）

        /// <summary>説明の取得、設定</summary>
        public string GetDescription()
        {
            return Description;
        }
        /// <summary>チェックの種類を確認する</summary>
        public ushort CheckDataStatus()
        {
            // Error takes precedence over a non-default value, which takes precedence over
            // default.
            if (IsError())
                {return (ushort)enumCheckDataStatus.iStatus_Error;}

            if (!IsDefaultValue())
                { return (ushort)enumCheckDataStatus.iStatus_SetData; }            

            return (ushort)enumCheckDataStatus.iStatus_Default;
        }

        /// <summary>クリップ文字列を返す</summary>  /////** NO16
        public string GetClipString()
        {
            if (this.ItemLevel==0)
            { return string.Empty; }// ★ * 1

            // Copies the stored number, not the display text that GetValueString returns.
            return EditValue.dwPriority.ToString();
        }
        /// <summary>該当セルが編集不可か確認する</summary>
        public bool IsReadOnlyCol(int iCol = -1)
        {
            // Columns 0 and 1 are always read-only, and every column is when the interval text is
            // empty; the default -1 is read-only only in that last case.
            if (0 == iCol || 1 == iCol || string.IsNullOrEmpty(Interval))
            {
                return true;
            }
            return false;
        }
        /// <summary>データの注目度（エラー状態）を変更します。</summary>
        public void SetError(bool value)
        {
            ItemError = value;
        }
        /// <summary>データの注目度（エラー状態）を取得します。</summary>
        public bool IsError()
        {
            return ItemError;
        }
        #endregion
        
        /// <summary>
        /// Returns empty for level-0 rows or a zero interval; otherwise shows value/1000 in
        /// milliseconds, with up to three decimals for I48 and I49 and one decimal for the rest.
        /// </summary>
        public virtual string GetIntervalText()
        {
            if (ItemLevel == 0)
            {
                return string.Empty;
            }

            if (0 == m_IntervalValue)
            {
                return string.Empty;
            }

            if (ItemName == "I48" || ItemName == "I49")
            {
                // For example 1250 gives "1.25" and 2500 gives "2.50", each followed by the ms
                // text.
                return (m_IntervalValue / 1000).ToString("0.00#", NumberFormat.DefaultInfo) + m_StringDispData_MS;
            }
            else
            {
                // For example 2500 gives "2.5" and 1000 gives "1.0".
                return (m_IntervalValue / 1000).ToString("0.0", NumberFormat.DefaultInfo) + m_StringDispData_MS;
            }
        }

        public void GetInterruptSetting(uint NodeID)
        {
            // Reads through this row's own accessor, subject to the validity flag checked in
            // GetEntitySettingValidity.
            GetEditingValue_IntervalTimeSpan(NodeID, m_EntityAccessor);
        }

        public void UpdateInterval(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_TimeSpan param = args.IntParam as CGCParam_IntermediateParam_TimeSpan;
            if (param != null)
            {
                // The time span is scaled by one million, so a span of 0.002 becomes 2000 and
                // displays as "2.0" ms.
                param.GetTimeSpan(ref m_IntervalValue);
                m_IntervalValue *= 1000 * 1000;
            }
            // Any argument that is not a time-span parameter leaves the previous interval in
            // place, and validity is still recomputed from it.
            ItemValid = m_IntervalValue == 0 ? false : true;
        }

        public virtual void NotifyChange(List<ST_PARAM_INTERRUPT> interruptSettingList)
        {
            // The event fires only when this node is registered for the connected element;
            // otherwise the call does nothing.
            if (m_EventTransferInstance.IsRegistNode(m_EntityAccessor.ConnectElementID, this.NodeID))
            {
                ParamEventArgs EventArgs = new ParamEventArgs();
                EventArgs.iParam1 = 5; // 固定周期割込みプログラム番号の値更新
                EventArgs.Object = interruptSettingList;
                
                m_EventTransferInstance.FireNotify(m_EntityAccessor.ConnectElementID, this.NodeID, EventArgs);
            }
        }

        protected void GetEditingValue_IntervalTimeSpan(uint NodeID, EntityAccessor entityAccessor)
        {
            // Reset first, so a false validity flag or failed read leaves a zero interval and an
            // empty interval text.
            m_IntervalValue = 0.0;
            m_IntervalUnit = WORD_PSEUDO_UNIT.TIMEUNIT_MS;
            // 有効性チェック
            if (GetEntitySettingValidity(NodeID))
            {
                // The value is stored as the accessor returns it, without the scaling
                // UpdateInterval applies.
                entityAccessor.GetEditingValue_TimeSpan(NodeID, ref m_IntervalValue);
            }
            else
            {
                this.m_IntervalValue = 0;
            }
        }

        protected void GetEditingValue_IntervalUInteger(uint NodeID, EntityAccessor entityAccessor)
        {
            this.m_IntervalValue = 0.0;
            this.m_IntervalUnit = WORD_PSEUDO_UNIT.TIMEUNIT_MS;

            uint iValue = 0;
            // On a failed read the interval stays 0; otherwise the raw setting is mapped to an
            // interval by SystemDefinedInterval.
            uint Status = entityAccessor.GetEditingValue_UInteger(NodeID, ref iValue);
            if (0 != Status) { return; }

            m_IntervalValue = SystemDefinedInterval.GetInterval(iValue);
        }

        private bool GetEntitySettingValidity(uint NodeID)
        {
            bool bCheckValididy = false;
            uint iStatus = 0;
            uint validityNodeID = NID.NoAssign;
            // Starts as a failure status so a node with no mapped validity node reports invalid.
            iStatus = 1;
            if (InternalTimerNodeIDList.GetValidityNodeID(NodeID, out validityNodeID))
            {
                // The flag is always read through m_EntityAccessor, whatever accessor the caller
                // later reads the value with.
                iStatus = m_EntityAccessor.GetEditingValue_Boolean(validityNodeID, ref bCheckValididy);
            }
            // エラー時
            if (iStatus != 0)
            {
                // 処理の状態のみを設定するのであって、本身の状態は他のInterfaceで変更するから
                // この場合、false を返却する
                return false;// 処理が正常に行われなかった
            }
            return bCheckValididy;
        }
    }
    #endregion
}
