/*
 * Carries what a copy command needs: the block-and-positions list of the copied parts, the source
 * rectangle, the clipboard data object and whether the operation belongs to a clipboard sequence.
 * All four are set once in the constructor and have private setters. Unlike the copy-and-delete
 * parameter, it has no selection interface.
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
    internal class CopyCommandParam : CellCommandParamBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sourcePosList">形式：Binary、値：回路部品の各セル情報</param>
        /// <param name="rect">貼り付けもとの矩形領域</param>
        /// <param name="dataObject">コピー元データ(for Clipboard)</param>
        /// <param name="isClipboard">クリップボードからの一連の処理か否か</param>
        public CopyCommandParam(List<Tuple<Id, List<GridPos>>> sourcePosList, Rectangle rect, IDataObject dataObject, bool isClipboard = false)
        {
            // Each tuple pairs one block ID with all the grid positions of copied cells in that
            // block; the list itself is kept by reference, not copied.
            SourcePosList = sourcePosList;
            Rectangle = rect;
            DataObject = dataObject;
            // This is false when the caller omits the argument.
            IsClipboard = isClipboard;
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
    }
}
