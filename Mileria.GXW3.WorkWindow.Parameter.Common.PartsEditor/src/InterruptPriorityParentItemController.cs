/*
 * Exposes one boolean interrupt-priority setting, "enabled from unit", to a parameter editor as an
 * integer index, and keeps the value itself in an InterruptPriorityParentItemInfo. Initialize must
 * run first, because it stores the element ID and child name that the checks and element
 * operations use, and it loads the value. Edits change the info object's value.
 * RestoreDefaultValue records undo data. CheckAndRegistEditValue writes the value to the entity
 * inside a SAVE_POINT/SAVE_RESTORE bracket and runs the parameter checks in between.
 */
using Mileria.GXW3.WorkWindow.Parameter.Common;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 親項目「割り込み優先順位」のコントローラクラス
    /// </summary>
    public class InterruptPriorityParentItemController
    {
        /// <summary>
        /// 要素ID
        /// </summary>
        private ulong m_llElementID = 0;
        
        /// <summary>
        /// 子要素名
        /// </summary>
        private string m_szChildElementName = "";

        /// <summary>
        /// チェックのストラテジークラス
        /// </summary>
        private CheckerAccessor m_CheckerAccessor = null;

        /// <summary>
        /// EventTransferのインスタンス
        /// </summary>
        protected EventTransfer m_EventTransferInstance = null;

        /// <summary>
        /// 親項目「割り込み優先順位」の情報
        /// </summary>
        InterruptPriorityParentItemInfo m_ItemInfo = null;

        /// <summary>
        /// ユニットからの有効・無効
        /// </summary>
        public int EnabledFromUnitIndex
        {
            // Inverts the boolean into an index: 0 means enabled (true) and any nonzero value
            // means disabled. For example, setting 2 stores false and reading it back gives 1. The
            // setter goes through EnabledFromUnit, so it also marks the item modified.
            set
            {
                m_ItemInfo.EnabledFromUnit = (value != 0) ? false : true;
            }
            get
            {
                return m_ItemInfo.EnabledFromUnit ? 0 : 1;
            }
        }

        /// <summary>
        /// 親項目「割り込み優先順位」情報のインスタンスを生成
        /// </summary>
        /// <param name="EventTransferInstance"></param>
        public InterruptPriorityParentItemController(EventTransfer EventTransferInstance)
        {
            m_EventTransferInstance = EventTransferInstance;

            m_llElementID = 0;
            m_szChildElementName = "";

            // Creating the checker here lets Initialize connect it; CheckAndRegistEditValue later
            // clears and reuses it.
            m_CheckerAccessor = new CheckerAccessor();

            m_ItemInfo = new InterruptPriorityParentItemInfo(m_EventTransferInstance);
        }
        /// <summary>
        /// 親項目「割り込み優先順位」の初期化処理
        /// </summary>
        /// <param name="llElementID"></param>
        /// <param name="szChildElementName"></param>
        /// <returns></returns>
        public bool Initialize(ulong llElementID, string szChildElementName)
        {
            // The ID and name are stored before either connection is tried, so they stay set even
            // if Initialize returns false.
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;

            // The item info is only loaded after the checker connects; a checker failure leaves
            // the edit value at its constructor default of false.
            if (!m_CheckerAccessor.ConnectChecker())
            {
                return false;
            }

            if (!m_ItemInfo.InitializeItemInfo(m_llElementID, szChildElementName))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// デフォルト値に戻す
        /// </summary>
        public void RestoreDefaultValue(ref OperationData operation, Control parentControl)
        {
            // The old index is read before the restore, so that the before and after strings can
            // differ. The default is false, so a restore only happens from true: before "0", after
            // "1".
            int nOldEnabledFromUnit = EnabledFromUnitIndex;
            if (m_ItemInfo.RestoreDefaultValue())
            {
                EdittingData eData = new EdittingData();
                eData.BeforeString = nOldEnabledFromUnit.ToString();
                eData.AfterString = EnabledFromUnitIndex.ToString();
                eData.LinkOperationData = new OperationData();
                eData.LinkOperationData.EditorControl = parentControl;
                // An undo entry is added only when the info object reports that it actually
                // changed the value.
                operation.Add(eData);
            }
            return;
        }

        /// <summary>
        /// 項目の編集値を設定する
        /// </summary>
        public bool ApplyEditValue()
        {
            // Only clears the info object's modified flag; nothing is written to the entity.
            return m_ItemInfo.ApplyEditValue();
        }

        /// <summary>
        /// 項目の編集値がデフォルト値と等しいかのチェックをする
        /// </summary>
        public bool IsDefaultValue()
        {
            return m_ItemInfo.IsDefaultValue();
        }

        /// <summary>
        /// 項目が変更されているかのチェックをする
        /// </summary>
        public bool IsModified()
        {
            return m_ItemInfo.IsModified();
        }
        
        /// <summary>
        /// チェック実施対象項目の編集値が設定されているか
        /// </summary>
        public bool CheckEditValue(CheckerAccessor Checker)
        {
            // パーツエディタ計画/単体パラメータビューチェック
            if (!Checker.CheckSimpleParameter(m_ItemInfo.NodeID, m_llElementID, m_szChildElementName))
            {
                // The checks short-circuit: the multiple-parameter check is skipped once the
                // simple one fails. Both checks use the passed checker and the stored element ID
                // and name.
                return false;
            }

            // パーツエディタ計画/複数パラメータビューチェック
            // （ユニット割り込みの別名）
            if (!Checker.CheckMultipleParameter(m_ItemInfo.NodeID, m_llElementID, m_szChildElementName))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 項目の値チェックと値登録を行う。
        /// </summary>
        /// <returns></returns>
        public bool CheckAndRegistEditValue()
        {
            // Earlier results are cleared so that the checker holds only this run's findings.
            m_CheckerAccessor.ClearResults();

            // チェック開始
            if (!EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_POINT,
                m_llElementID, m_szChildElementName, false))
            {
                // If the save point fails, nothing has been registered yet, so no SAVE_RESTORE is
                // issued.
                return false;
            }

            // 編集値登録
            if (!m_ItemInfo.RegistEditValue())
            {
                // 編集中のノードを編集終了
                EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_RESTORE,
                    m_llElementID, m_szChildElementName, false);

                // Once SAVE_POINT has succeeded, every path issues SAVE_RESTORE before returning;
                // its own return value is not checked.
                return false;
            }

            // 項目の編集値が設定されているかチェック
            bool result = CheckEditValue(m_CheckerAccessor);

            // チェック終了
            EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_RESTORE,
                m_llElementID, m_szChildElementName, false);

            return result;
        }

        /// <summary>
        /// 項目の編集値を登録する
        /// </summary>
        public bool RegistEditValue()
        {
            // Writes the value without the save-point bracket or the checks that
            // CheckAndRegistEditValue adds.
            return m_ItemInfo.RegistEditValue();
        }

        /// <summary>
        /// 項目のデータ状態をチェックする
        /// </summary>
        public ushort CheckDataStatus()
        {
            // Returns 1 when the value differs from the default and 0 when it equals it.
            return m_ItemInfo.CheckDataStatus();
        }
    }
}
