#region ---- using ----
#endregion

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// 表示倍率の変更モード
    /// </summary>
    /// <remarks>
    /// 表示枠が枠外スクロールをサポートした場合の対応で使用できる。
    /// -----
    /// 使い方）
    /// 表示倍率を変更してからスクロールさせる。ただ％の値を変えるだけ
    /// 表示倍率を変更する前に位置を覚えておいて入れ替える
    /// 表示倍率を変更し、currentModeを保持する。
    /// ScrollControlIntoViewでcurrentModeにx,yを入力し、そこを起点にスクロールをしてくれる（argsにはダミーを指定）
    /// </remarks>
    internal enum ZoomMode
    {
        /// <summary>
        /// 中心
        /// </summary>
        Center,
        /// <summary>
        /// 位置(左上起点で良いはず)
        /// </summary>
        Position,
    }
}
