using System.Collections.Generic;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram
{
    /// <summary>
    /// ブロック図表示データのインターフェイス
    /// </summary>
    public interface IProgramStructureProgramBlockData : IProgramStructureBlockData
    {
        /// <summary>
        /// アイコン画像オブジェクト
        /// </summary>
        Bitmap Icon { get; }

        /// <summary>
        /// タイトル
        /// </summary>
        string Title { get; }

        /// <summary>
        /// タイトル色
        /// </summary>
        Color TitleColor { get; }

        #region ---- コメント ----

        /// <summary>
        /// コメント
        /// </summary>
        string Comment { get; }

        /// <summary>
        /// コメント色
        /// </summary>
        Color CommentColor { get; }

        /// <summary>
        /// コメントツールチップテキスト
        /// </summary>
        string CommentToolTipText { get; }

        #endregion ---- コメント ----

        /// <summary>
        /// 子データ
        /// </summary>
        List<IProgramStructureData> Children { get; }
    }
}
