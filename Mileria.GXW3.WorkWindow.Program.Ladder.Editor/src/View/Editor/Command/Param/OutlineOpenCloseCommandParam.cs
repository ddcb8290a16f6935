/*
 * Carries an outline show/hide request: a list of int pairs, the IOutlineOpenClose handler, a show
 * flag, and whether the request came from a click.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// アウトライン表示切り替えパラメータクラス
    /// </summary>
    internal class OutlineOpenCloseCommandParam : CellCommandParamBase
    {
        #region コンストラクター

        internal OutlineOpenCloseCommandParam(bool fromClick)
        {
            this.OutlineList = new List<Tuple<int, int>>();
            this.OutlineOpenCloce = null;
            this.ShowFlag = false;
            // Only FromClick is fixed. The list starts empty, the handler null and ShowFlag false,
            // and all three can be set later.
            this.FromClick = fromClick;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Each entry is a Tuple of two ints. The list is created in the constructor, so callers
        /// can add to it without a null check.
        /// </summary>
        internal List<Tuple<int, int>> OutlineList { get; set; }
        internal IOutlineOpenClose OutlineOpenCloce { get; set; }
        internal bool ShowFlag { get; set; }
        internal bool FromClick { get; private set; }

        #endregion
    }
}
