/*
 * Holds the data for the copy and delete command. It carries a list that pairs each block ID with
 * the grid positions of its cells, the source rectangle, a clipboard data object, a flag for a
 * clipboard-driven sequence and a cell-selection interface. Everything except the selection
 * interface is fixed at construction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 貼り付けコマンドパラメータ
    /// </summary>
    internal class CopyAndDeleteCommandParam : CellCommandParamBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sourcePosList">形式：Binary、値：回路部品の各セル情報</param>
        /// <param name="rect">貼り付けもとの矩形領域</param>
        /// <param name="dataObject">コピー元データ(for Clipboard)</param>
        /// <param name="cell">セル選択デリゲート</param>
        /// <param name="isClipboard">クリップボードからの一連の処理か否か</param>
        public CopyAndDeleteCommandParam(List<Tuple<Id, List<GridPos>>> sourcePosList, Rectangle rect, IDataObject dataObject, ISelectCell cell, bool isClipboard = false)
        {
            // The list is stored by reference, not copied, so later changes by the caller show
            // through SourcePosList; for example, a part in block A covering two cells appears as
            // one tuple holding A and both positions.
            SourcePosList = sourcePosList;
            Rectangle = rect;
            DataObject = dataObject;
            // isClipboard defaults to false, so callers that omit it get a non-clipboard
            // operation.
            IsClipboard = isClipboard;
            // The selection interface keeps an internal setter, so unlike the other four values it
            // can be replaced after construction.
            SelectCell = cell;
        }

        /// <summary>
        /// 形式：Binary、値：回路部品の各セル情報
        /// </summary>
        internal List<Tuple<Id, List<GridPos>>> SourcePosList { get; private set; }

        /// <summary>
        /// 貼り付けもとの矩形領域
        /// </summary>
        internal Rectangle Rectangle { get; private set; }

        /// <summary>
        /// データオブジェクト
        /// </summary>
        internal IDataObject DataObject { get; private set; }

        /// <summary>
        /// クリップボードからの一連の処理か否か
        /// </summary>
        internal bool IsClipboard { get; private set; }

        /// <summary>
        /// セル選択
        /// </summary>
        internal ISelectCell SelectCell { get; set; }
    }
}
