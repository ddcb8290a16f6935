using System;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// 枠線描画状態
    /// </summary>
    [Flags]
    internal enum SelectState
    {
        /// <summary>
        /// 非選択
        /// </summary>
        NotSelect = 0,

        /// <summary>
        /// 選択
        /// </summary>
        Select = 1,

        /// <summary>
        /// ハイライト
        /// </summary>
        Highlight = 2,
    };
}
