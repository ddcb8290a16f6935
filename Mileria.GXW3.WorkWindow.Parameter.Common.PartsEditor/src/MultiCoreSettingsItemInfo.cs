/*
 * Holds four-byte unsigned values taken from intermediate parameters, keyed by node ID, and writes
 * them all to the entity in one pass. InitializeItemInfo connects the accessor to the
 * "CpuOtherSettings" child element. UpdateUInteger only records the latest value for a node.
 * RegistEditValue hands each recorded value to the accessor and stops at the first nonzero result.
 */
using System;
using System.Collections.Generic;

using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// マルチCPU設定項目情報クラス
    /// </summary>
    public class MultiCoreSettingsItemInfo
    {
        /// <summary>エンティティアクセサ</summary>
        protected EntityAccessor m_EntityAccessor;

        /// <summary>
        /// Pending values per node ID. Entries are overwritten but never removed, so each
        /// registration rewrites everything stored so far.
        /// </summary>
        private Dictionary<UInt32, UInt32> m_UIntegerMap = new Dictionary<UInt32, UInt32>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MultiCoreSettingsItemInfo()
        {
            m_EntityAccessor = new EntityAccessor();
            m_UIntegerMap = new Dictionary<UInt32, UInt32>();
        }

        /// <summary>
        /// エンティティアクセサへの接続
        /// </summary>
        /// <param name="llElementID">要素ID</param>
        /// <param name="szChildElementName">子要素名</param>
        private bool InitializeEntityAccessor(UInt64 llElementID, string szChildElementName)
        {
            return m_EntityAccessor.ConnectEntity(llElementID, szChildElementName);
        }

        /// <summary>
        /// 項目情報初期化
        /// </summary>
        public bool InitializeItemInfo(UInt64 llElementID)
        {
            // CPU設定：その他
            if (!InitializeEntityAccessor(llElementID, "CpuOtherSettings")) return false;

            return true;
        }

        /// <summary>
        /// 中間パラメータ(値４バイト)から更新
        /// </summary>
        public void UpdateUInteger(UInt32 nodeID, IGCParam_IntermediateParam intParam)
        {
            // Any other intermediate-parameter type, or null, gives null here, and the update is
            // silently skipped.
            CGCParam_IntermediateParam_UInteger tempUInteger = intParam as CGCParam_IntermediateParam_UInteger;
            if (tempUInteger != null)
            {
                UInt32 value = 0;
                // GetUInteger overwrites the initial 0 through ref.
                tempUInteger.GetUInteger(ref value);

                // 値４バイトは設定してすぐエンティティに反映すると、ダイアログを抜けたときにパラメータエディタの編集アイコンが付かないため
                // ダイアログから出ている値を保持する
                m_UIntegerMap[nodeID] = value;
            }
        }

        /// <summary>
        /// 編集値登録
        /// </summary>
        public bool RegistEditValue()
        {
            // CPU設定：その他

            // 値４バイト
            foreach (UInt32 nodeID in m_UIntegerMap.Keys)
            {
                UInt32 value = m_UIntegerMap[nodeID];
                UInt32 ret = m_EntityAccessor.SetEditingValue_UInteger(nodeID, ref value);
                // Stops on the first nonzero result, so values later in enumeration order are not
                // passed on.
                if (ret != 0) return false;
            }

            // Also true when nothing was stored.
            return true;
        }

    }
}
