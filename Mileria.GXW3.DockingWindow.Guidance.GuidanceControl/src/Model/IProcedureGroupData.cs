using System.Collections.Generic;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model
{
    /// <summary>
    /// ガイドプロシージャーグループのデータ用インターフェイス定義クラス
    /// </summary>
    public interface IProcedureGroupData
    {
        /// <summary>
        /// 種別
        /// </summary>
        GuidanceCommonDef.GroupKind Kind {
            // Kind tells the view how to present this group and its Sentence.
            get;
        }
        /// <summary>
        /// 文章
        /// </summary>
        string      Sentence {
            get;
        }
        /// <summary>
        /// General及びDetailのデータリスト
        /// </summary>
        List<IProcedureData> ProcedureDatas {
            // Holds both General and Detail procedure entries in one list, in display order.
            get;
        }
    }

}
