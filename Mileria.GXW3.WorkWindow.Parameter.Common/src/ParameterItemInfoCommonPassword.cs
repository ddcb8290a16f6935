/*
 * Two password parameter items. The base item refreshes its shown value from the entity's editing
 * value, and it withholds the password from clipboard copies. The registration item runs after
 * registration. It reads three clone nodes mapped from its own node ID, writes one of those values
 * into its own node and clears all three clones. It sets PwdChanged only when that whole sequence
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// 共通パスワードを管理するクラス
    /// </summary>
    public class ParameterItemInfoCommonPassword : ParameterItemInfoString
    {
        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="EventTransferInstance"></param>
        public ParameterItemInfoCommonPassword( EventTransfer EventTransferInstance ) : base( EventTransferInstance )
        {
        }
        /// <summary>
        /// Reads the current editing string for NodeID directly from the entity instead of using
        /// the cached value. It passes that string through the base SetValueString so change
        /// tracking runs, then lets the base ApplyEditValue redisplay it.
        /// </summary>
        public override bool ApplyEditValue()
        {
            // 設定値を直接エンティティから取得して再表示判断させる

            string szPassword = string.Empty;

            // パラメータエンティティの値を設定値に適用
            m_EntityAccessor.GetEditingValue_String( NodeID, ref szPassword );

            base.SetValueString( szPassword );

            // 画面に再表示させる
            return base.ApplyEditValue();
        }
        /// <summary>
        /// Copying a password cell never yields the password: a valid item returns an empty string,
        /// and only an invalid item with a non-empty InvalidValue returns that placeholder.
        /// </summary>
        public override string GetClipString()
        {
            if ( ( false == ItemValid ) && ( string.Empty != InvalidValue ) )
            {
                return ( InvalidValue );
            }
            else
            {
                return string.Empty;
            }
        }
    }

    /// <summary>
    /// 登録パスワードを管理するクラス
    /// </summary>
    public class ParameterItemInfoCommonRegistPassword : ParameterItemInfoCommonPassword
    {
        /// <summary>
        /// 接続ユニットのパスワードノード数
        /// </summary>
        private readonly int NodeCount = 3;

        /// <summary>
        /// パスワードのノードIDと複製先ノードIDのマップ
        /// </summary>
        private Dictionary<uint, List<uint>> m_pwdNodeMap =
            new Dictionary<uint, List<uint>>()
            {
                {6925,
                 new List<uint>(){6926,
                                  6927,
                                  6928}
                }
            };

        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="EventTransferInstance"></param>
        public ParameterItemInfoCommonRegistPassword( EventTransfer EventTransferInstance ) : base( EventTransferInstance )
        {
        }

        /// <summary>
        /// 登録後にパスワードを設定し、変更を記録する
        /// </summary>
        /// <returns></returns>
        public override bool PostRegistAndCheck()
        {
            uint dwTargetNodeID = 0;
            uint dwClonePwNodeID1 = 0;
            uint dwClonePwNodeID2 = 0;
            uint dwClonePwNodeID3 = 0;

            // Only node IDs that are keys in m_pwdNodeMap are handled; any other NodeID returns
            // false before any entity access.
            if ( !m_pwdNodeMap.ContainsKey( NodeID ) )
            {
                return false;
            }

            // クローンノード数を事前にチェック
            if ( ( null != m_pwdNodeMap[NodeID] )
                && ( NodeCount != m_pwdNodeMap[NodeID].Count ) )
            {
                // A mapped list whose count differs from NodeCount (3) is rejected here, so the
                // fixed indexes 0 to 2 below stay in range.
                return false;
            }
            // Clone IDs are taken in list order, so for node 6925 they are 6926, 6927 and 6928.
            dwTargetNodeID = NodeID;
            dwClonePwNodeID1 = m_pwdNodeMap[NodeID][0];
            dwClonePwNodeID2 = m_pwdNodeMap[NodeID][1];
            dwClonePwNodeID3 = m_pwdNodeMap[NodeID][2];

            // パスワードの入力値の取得
            string szPassword = string.Empty;
            string szPassword2 = string.Empty;
            string szPassword3 = string.Empty;

            // パスワード変更フラグのリセット
            PwdChanged = false;

            // PwdChanged is already reset, so a failed read returns false with the flag cleared.
            // The || chain stops at the first non-zero status, leaving the later clones unread.
            if ( ( 0 != m_EntityAccessor.GetEditingValue_String( dwClonePwNodeID1, ref szPassword ) )
                || ( 0 != m_EntityAccessor.GetEditingValue_String( dwClonePwNodeID2, ref szPassword2 ) )
                || ( 0 != m_EntityAccessor.GetEditingValue_String( dwClonePwNodeID3, ref szPassword3 ) ) )
            {
                return false;
            }

            // All three clones empty means no new password was entered. This counts as success,
            // leaves PwdChanged false and writes to no node.
            if ( ( string.IsNullOrEmpty( szPassword ) ) && ( string.IsNullOrEmpty( szPassword2 ) ) && ( string.IsNullOrEmpty( szPassword3 ) ) )
            {
                return true;
            }

            // パスワードを設定し、複製先をクリアする
            string szSetPassword = string.Empty;

            string szSetPassword2 = string.Empty;
            string szSetPassword3 = string.Empty;

            // Writes the value read from the second clone into the target node, then overwrites
            // each clone with an empty string. The chain stops at the first failing write, so a
            // failure can leave the target updated while some clones still hold their input.
            if ( ( 0 != m_EntityAccessor.SetEditingValue_String( dwTargetNodeID, ref szPassword2 ) )
                || ( 0 != m_EntityAccessor.SetEditingValue_String( dwClonePwNodeID1, ref szSetPassword ) )
                || ( 0 != m_EntityAccessor.SetEditingValue_String( dwClonePwNodeID2, ref szSetPassword2 ) )
                || ( 0 != m_EntityAccessor.SetEditingValue_String( dwClonePwNodeID3, ref szSetPassword3 ) ) )
            {
                return false;
            }

            // Reached only when every read and write above returned 0.
            PwdChanged = true;

            return true;
        }
    }
}
