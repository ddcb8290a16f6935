/*
 * Describes one guide procedure as a kind, a sentence, a link to a function and the detail entries
 * under it. ILink adds a jump kind to the single jump action that IJump alone offers.
 */
using System.Collections.Generic;
using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model
{
    /// <summary>
    /// jump(必須)
    /// </summary>
    public interface IJump
    {
        bool DoJump();
    }

    /// <summary>
    /// jump(必須)
    /// </summary>
    public interface ILink
    {
        bool DoJump();

        /// <summary>
        /// Lets a caller learn the jump kind without calling DoJump.
        /// </summary>
        GuidanceCommonDef.JumpKind JumpType { get;}
    }

    /// <summary>
    /// ガイドプロシージャーのデータ用インターフェイス定義クラス
    /// </summary>
    public interface IProcedureData
    {
        GuidanceCommonDef.ProcedureKind Kind {
             get;
        }
        // 文章
        string Sentence {
            get;
        }
        // リンク
        ILink FunctionLink {
            get;
        }
        // ガイドプロシージャー詳細データのリスト
        List<IProcedureDetailData> ProcedureDetailDatas{
            get;
        }
    }
}
