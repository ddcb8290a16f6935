/*
 * Describes a cut followed by a paste: the parts to delete as block-and-positions pairs, one paste
 * start given as a block ID with a single grid position, the data to paste, and whether Shift was
 * held. All four values are set once and are read-only afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 切り取り連続貼り付けコマンドパラメータ
    /// </summary>
    internal class DeleteAndPasteCommandParam : CellCommandParamBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="deletePosList">削除部品</param>
        /// <param name="pastePosTuple">貼り付け開始位置</param>
        /// <param name="dataObject">貼り付けデータ</param>
        /// <param name="isShiftPress">シフトキー押下フラグ</param>
        public DeleteAndPasteCommandParam(List<Tuple<Id, List<GridPos>>> deletePosList, Tuple<Id, GridPos> pastePosTuple, IDataObject dataObject, bool isShiftPress)
        {
            DeletePosList = deletePosList;
            // The paste target is a single tuple, not a list like the delete parts, so each
            // command has exactly one paste start.
            PastePosTuple = pastePosTuple;
            DataObject = dataObject;
            // The Shift state is captured at construction, so later key changes do not alter it.
            IsShiftPress = isShiftPress;
        }
        /// <summary>
        /// 削除部品
        /// </summary>
        internal List<Tuple<Id, List<GridPos>>> DeletePosList { get; private set; }

        /// <summary>
        /// 貼り付け開始位置
        /// </summary>
        internal Tuple<Id, GridPos> PastePosTuple { get; private set; }

        /// <summary>
        /// 貼り付けデータオブジェクト
        /// </summary>
        internal IDataObject DataObject { get; private set; }

        /// <summary>
        /// シフトキー押下フラグ
        /// </summary>
        internal bool IsShiftPress { get; private set; }
    }
}
