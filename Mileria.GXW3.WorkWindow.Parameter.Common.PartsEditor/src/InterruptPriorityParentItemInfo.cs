/*
 * Holds a single boolean edit value for the node NID.PCSys_PInterruptPriority_FromUnit and moves
 * it between memory and an EntityAccessor. InitializeItemInfo first connects the accessor to an
 * element and then reads the current value. RegistEditValue writes it back. Assigning the value
 * through EnabledFromUnit sets a Modified flag, and ApplyEditValue clears it. The default is
 * false, and both IsDefaultValue and CheckDataStatus compare against it.
 */
using System;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class InterruptPriorityParentItemInfo
    {
        // EntityAccessorのインスタンス
        protected EntityAccessor m_EntityAccessor;

        protected EventTransfer m_EventTransferInstance = null;

        // 【PCSys 】プログラムのデフォルト項目
        // ・ユニットからの有効・無効
        private Boolean m_bDefaultValue = false;

        // 内部編集項目
        // ・ユニットからの有効・無効
        private Boolean m_editValue = false;

        public InterruptPriorityParentItemInfo(EventTransfer eventTransferInstance)
        {
            m_EntityAccessor = new EntityAccessor();
            m_EventTransferInstance = eventTransferInstance;
            // Every read and write through the accessor uses this node ID, so it must be set
            // before InitializeItem or RegistEditValue runs.
            NodeID = NID.PCSys_PInterruptPriority_FromUnit;
        }

        /// <summary>
        /// エンティティアクセサを初期化
        /// </summary>
        /// <param name="llElementID"></param>
        /// <param name="szChildElementName"></param>
        /// <returns></returns>
        public bool InitializeEntityAccessor(ulong llElementID, string szChildElementName)
        {
            if(!m_EntityAccessor.ConnectEntity(llElementID, szChildElementName))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// NID
        /// </summary>
        public uint NodeID { get; set; }

        /// <summary>
        /// 変更されているか
        /// </summary>
        public Boolean Modified { get; set; }

        /// <summary>
        /// ユニットからの有効・無効
        /// </summary>
        public Boolean EnabledFromUnit
        {
            // Any assignment sets Modified, even one that stores the same value again.
            set
            {
                m_editValue = value;
                Modified = true;
            }
            get
            {
                return m_editValue;
            }
        }
        /// <summary>
        /// 項目の初期値を取得・設定する。
        /// </summary>
        /// <returns></returns>
        public bool InitializeItem()
        {
            Boolean bValue = false;

            // ユニットからの有効・無効
            uint nRet = m_EntityAccessor.GetEditingValue_Boolean(NodeID, ref bValue);
            // A nonzero accessor result means failure, and the edit value is left unchanged.
            if (nRet != 0)
            {
                return false;
            }
            // The field is written directly so that loading the entity value does not mark the
            // item modified.
            m_editValue = bValue;

            return true;
        }

        /// <summary>
        /// 編集値を登録する
        /// </summary>
        /// <returns></returns>
        public bool RegistEditValue()
        {
            // The field is passed by reference. A zero result means success.
            uint nRet = m_EntityAccessor.SetEditingValue_Boolean(NodeID, ref m_editValue);

            return nRet == 0;
        }

        /// <summary>
        /// デフォルト値に戻す
        /// </summary>
        public bool RestoreDefaultValue()
        {
            if (IsDefaultValue())
            {
                // Returning false when already at the default tells the controller not to record
                // an undo entry.
                return false;
            }

            // The property is used so that a restore counts as a modification.
            EnabledFromUnit = m_bDefaultValue;

            return true;
        }
        /// <summary>
        /// 内部編集項目がデフォルト値と等しいかどうか
        /// </summary>
        public Boolean IsDefaultValue()
        {
            Boolean result = true;

            // ユニットからの有効・無効
            if (m_editValue != m_bDefaultValue)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 変更状態をクリアします。
        /// </summary>
        public bool ApplyEditValue()
        {
            Modified = false;

            return true;
        }

        /// <summary>
        /// 項目が変更されているかのチェックをする
        /// </summary>
        /// <returns></returns>
        public bool IsModified()
        {
            return Modified;
        }

        /// <summary>
        /// データ状態を取得
        /// </summary>
        /// <returns></returns>
        public UInt16 CheckDataStatus()
        {
            // For example, an edit value of true against the default of false gives 1.
            if (!IsDefaultValue())
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 項目情報の初期化
        /// </summary>
        public bool InitializeItemInfo(ulong llElementID, string szChildElementName)
        {
            // The accessor must be connected before InitializeItem can read the value.
            if (!InitializeEntityAccessor(llElementID, szChildElementName))
            {
                return false;
            }

            return InitializeItem();
        }
        
    }
}
