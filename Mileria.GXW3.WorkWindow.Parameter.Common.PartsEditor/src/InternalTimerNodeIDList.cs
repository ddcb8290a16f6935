/*
 * Holds two fixed lookup tables for internal-timer parameters: point names such as "I28" map to
 * node IDs, and each of those node IDs maps to its validity node ID. Both tables cover the same
 * six points, so a node ID returned by GetNodeID can be passed straight to GetValidityNodeID.
 */
using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 内部タイマパラメータのNodeIDリスト
    /// </summary>
    internal static class InternalTimerNodeIDList
    {
        #region Member

        /// <summary>
        /// NodeID対応表
        /// </summary>
        static private Dictionary<string, uint> m_NodeIDMap = new Dictionary<string, uint>
        {
            { "I28", NID.NID_PCSys_IntS_I28 },
            { "I29", NID.NID_PCSys_IntS_I29 },
            { "I30", NID.NID_PCSys_IntS_I30 },
            { "I31", NID.NID_PCSys_IntS_I31 },
            { "I48", NID.NID_PCSys_IntS_I48 },
            { "I49", NID.NID_PCSys_IntS_I49 },
        };

        /// <summary>
        /// Keyed by the same node IDs that m_NodeIDMap yields; a node ID from any other source
        /// finds no entry here.
        /// </summary>
        static private Dictionary<uint, uint> m_NodeValidityIDMap = new Dictionary<uint, uint>
        {
            { NID.NID_PCSys_IntS_I28, NID.NID_PCSys_IntS_I28_Validity },
            { NID.NID_PCSys_IntS_I29, NID.NID_PCSys_IntS_I29_Validity },
            { NID.NID_PCSys_IntS_I30, NID.NID_PCSys_IntS_I30_Validity },
            { NID.NID_PCSys_IntS_I31, NID.NID_PCSys_IntS_I31_Validity },
            { NID.NID_PCSys_IntS_I48, NID.NID_PCSys_IntS_I48_Validity },
            { NID.NID_PCSys_IntS_I49, NID.NID_PCSys_IntS_I49_Validity },
        };

        #endregion
        #region 取得
        /// <summary>
        /// NodeIDを取得
        /// </summary>
        /// <param name="szPointer">PointNumber</param>
        /// <param name="dwNodeID">NodeID</param>
        /// <returns>成功したか</returns>
        static public bool GetNodeID(string szPointer, ref uint dwNodeID)
        {
            // Keys use the default string comparer, so the match is case-sensitive and "i28"
            // fails. On a miss, TryGetValue overwrites dwNodeID with 0 even though it is passed by
            // ref, and false is returned.
            if (m_NodeIDMap.TryGetValue(szPointer, out dwNodeID) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 有効無効NodeIDを取得
        /// </summary>
        /// <param name="dwNodeID">処理対象のNodeID</param>
        /// <param name="dwValidityNodeID">有効無効NodeID</param>
        /// <returns>成功したか</returns>
        static public bool GetValidityNodeID(uint dwNodeID, out uint dwValidityNodeID)
        {
            // On a miss, dwValidityNodeID is set to 0 and false is returned.
            if (m_NodeValidityIDMap.TryGetValue(dwNodeID, out dwValidityNodeID) == false)
            {
                return false;
            }
            return true;
        }


        #endregion
    }
}
