/*
 * Models the top level of a guide flow as a function title plus a list of procedure groups, each
 * of which holds procedures with detail entries.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model
{
    /// <summary>
    /// ガイドフローのデータ用インターフェイス定義クラス
    /// </summary>
    public interface IGuideFlowData
    {
        /// <summary>
        /// 機能名称
        /// </summary>
        string FunctionTitle{
            get;
        }
        /// <summary>
        /// ガイドプロシージャーグループのリスト
        /// </summary>
        List<IProcedureGroupData> ProcedureGroupDatas{
            get;
        }
    }
}
