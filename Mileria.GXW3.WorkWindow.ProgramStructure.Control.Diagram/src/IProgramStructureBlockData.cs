#region ---- using ----
using System.Collections.Generic;
using System.Drawing;
#endregion

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram
{
    /// <summary>
    /// ブロック図表示データのインターフェイス
    /// </summary>
    public interface IProgramStructureBlockData : IProgramStructureData
    {
        /// <summary>
        /// ラベル
        /// </summary>
        string Label { get; set; }

        /// <summary>
        /// ラベル色
        /// </summary>
        Color LabelColor { get; }

        /// <summary>
        /// ツールチップテキスト
        /// </summary>
        string ToolTipText { get; }

        #region ---- 座標・サイズ ----

        /// <summary>
        /// 座標
        /// </summary>
        PointF Location { get; set; }

        /// <summary>
        /// サイズ
        /// </summary>
        SizeF Size { get; set; }

        #endregion ---- 座標・サイズ ----

        // ユーザー予備エリア
        #region ---- ユーザー予備エリア ----

        Dictionary<string, object> UserDatas { get; }

        #endregion ---- ユーザー予備エリア ----
    }
}
