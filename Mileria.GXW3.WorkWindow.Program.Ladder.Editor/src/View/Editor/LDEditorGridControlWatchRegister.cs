/*
 * Prepares a watch registration parameter for batch registration. It reloads every ladder row into
 * the view model and gives the parameter that view model and the platform adapter. It then fills
 * the parameter's element list with the whole grid range converted to grid-model positions; if the
 * conversion throws, the list is left empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Mileria.TextEditCtrl;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// LdEditor 一括登録ウォッチ登録画面 
    /// </summary>
    public class LDEditorGridControlWatchRegister : LDEditorGridControl
    {
        /// <summary>
        ///     コンストラクタ. 
        /// </summary>
        public LDEditorGridControlWatchRegister()
        {
        }

        /// <summary>
        /// 一括登録ウォッチ登録用ＲＥＧＩＳＴ情報設定
        /// </summary>
        /// <param name="param"></param>
        internal void CreateRegistWatchCommandParamForBacthRegist(RegistWatchCommandParam param)
        {
            // Nothing is set for a null parameter or, below, for one that is not a batch
            // registration.
            if (null == param)
            {
                return;
            }

            if (true == param.IsBatchRegist)
            {
                //一括登録ウォッチ登録用ＲＥＧＩＳＴ情報設定準備
                LadderViewModel ladderViewModel = EditorGridModel.GetLadderViewModel(LDEditorGridControlID);
                int iTotalRowNum = ladderViewModel.GetTotalRowCount();
                // Unloads and then reloads from row 0 through the earlier total, so every block is
                // loaded before the whole range is taken.
                ladderViewModel.UnloadLadderViewModel();
                ladderViewModel.LoadLadderBlock(0, iTotalRowNum, GridModelCommon.Direction.DOWN ,false, false);
                iTotalRowNum = ladderViewModel.GetTotalRowCount();
                // The parameter keeps the reloaded view model itself, not a copy.
                param.LadderViewModel = ladderViewModel;
                param.PlatformAdapter = EditorGridModel.PlatformAdapter;

                //一括登録ウォッチ登録用ＲＥＧＩＳＴ情報設定
                param.RegistElementInfo.Clear();
                // Any exception from the range conversion, including an OutOfMemoryException
                // rethrown below, is caught here and replaced by an empty list.
                try
                {
                    //全てのグリッドモデルの選択範囲を取得する
                    List<Tuple<Id, List<GridPos>>> selectedPosTupleList = null;
                    GetAllGridModelRange(out selectedPosTupleList);

                    //登録情報設定
                    param.RegistElementInfo = selectedPosTupleList;
                }
                catch
                {
                    //エラーを無視して処理を続行する
                    param.RegistElementInfo = new List<Tuple<Id, List<GridPos>>>();
                }
            }
        }

        /// <summary>
        /// 選択グリッドセル範囲を取得し変換する
        /// </summary>
        /// <param name="selectedPosTupleList"></param>
        private void GetAllGridModelRange(out List<Tuple<Id, List<GridPos>>> selectedPosTupleList)
        {
            //全てのグリッドモデルの選択範囲を取得する
            selectedPosTupleList = null;
            // The range is the grid's whole work area, not the user's current selection.
            try
            {
                //作業領域全体をセルの選択範囲に設定する
                GridRangeInfo rangeList = this.GridCellsRange;

                //選択範囲を抽出して変換する
                selectedPosTupleList = new List<Tuple<Id, List<GridPos>>>();
                Rectangle? wrongSelectionRange = null;
                ConvertToGridModelRange(rangeList, out selectedPosTupleList, out wrongSelectionRange);
            }
            catch (OutOfMemoryException memoryEx)
            {
                // Out-of-memory errors are rethrown unchanged; every other exception becomes an
                // LDSystemException with PROGRAMMING_ERROR.
                throw memoryEx;
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
    }
}
