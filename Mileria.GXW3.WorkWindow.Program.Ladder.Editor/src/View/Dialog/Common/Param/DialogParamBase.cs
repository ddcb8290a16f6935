/*
 * Base for the dialog parameter objects. It holds the processor, view model, platform adapter, POU
 * and block IDs, cell position and undo/redo originator a dialog works with. Subclasses add their
 * own fields and call UpdateParam and UpdateCellPos on the base first, so one parameter object can
 * take over another's values in place.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param {
    /// <summary>
    /// ダイアログパラメータの基底
    /// </summary>
    internal class DialogParamBase {
        /// <summary>
        /// View⇔Model⇔Controller間のリレーションオーナー
        /// </summary>
        internal LadderProcessor                        Processor           { get; private set; }
        /// <summary>
        /// ラダー表示中データクラス
        /// </summary>
        internal LadderViewModel                        ViewModel           { get; private set; }
        /// <summary>
        /// プラットフォームアダプタ
        /// </summary>
        internal PlatformAdapter                        PlatformAdapter     { get; private set; }
        /// <summary>
        /// ダイアログ復元用データ
        /// </summary>
        internal DialogRestoreData                      DialogRestoreData   { get; set; }
        /// <summary>
        /// 編集中POUのID
        /// </summary>
        internal ulong                                  PouID               { get; private set; }
        /// <summary>
        /// 編集中ブロックのID
        /// </summary>
        internal Id                                     BlockID             { get; set; }
        /// <summary>
        /// ダイアログを呼び出した位置
        /// </summary>
        internal GridPos                                CellPos             { get; set; }
        /// <summary>
        /// ユーザー操作のMemento履歴作成用Originator
        /// </summary>
        internal ILadderUndoRedoMementoOriginator       ViewOriginator      { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        internal DialogParamBase(
            LadderProcessor                             processor,
            LadderViewModel                             viewModel,
            PlatformAdapter                             platformAdapter,
            ulong                                       pouID,
            Id                                          blockID,
            GridPos                                     cellPos,
            ILadderUndoRedoMementoOriginator            originator
            ) {
            // DialogRestoreData is not set here and stays null until something assigns it.
            this.Processor                              = processor;
            this.ViewModel                              = viewModel;
            this.PlatformAdapter                        = platformAdapter;
            this.PouID                                  = pouID;
            this.BlockID                                = blockID;
            this.CellPos                                = cellPos;
            this.ViewOriginator                         = originator;
        }
        /// <summary>
        /// パラメータを更新
        /// </summary>
        /// <param name="newParam"></param>
        internal virtual void UpdateParam(DialogParamBase newParam) {
            // Copies every value the constructor sets, but not DialogRestoreData, which keeps this
            // object's value; subclasses call this first and then copy their own fields.
            this.Processor                              = newParam.Processor;
            this.ViewModel                              = newParam.ViewModel;
            this.PlatformAdapter                        = newParam.PlatformAdapter;
            this.PouID                                  = newParam.PouID;
            this.BlockID                                = newParam.BlockID;
            this.CellPos                                = newParam.CellPos;
            this.ViewOriginator                         = newParam.ViewOriginator;
        }
        /// <summary>
        /// カーソル位置を更新
        /// </summary>
        /// <param name="newBlockID"></param>
        /// <param name="newCellPos"></param>
        internal virtual void UpdateCellPos(Id newBlockID, GridPos newCellPos) {
            // Moves only the block and cell; FollowCellDialogParam adds an overload that also
            // moves the cell rectangle.
            this.BlockID                                = newBlockID;
            this.CellPos                                = newCellPos;
        }
    }

}
