/*
 * Checks that each input argument of a function composite grid is filled in, and reports each
 * empty one at the input-name column of the row where that argument starts. Grids of other types
 * are not checked. Each error is built by RecordError, which pairs a grid location with an
 * absolute location made from the platform body id and the grid's id.
 */
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Checker
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Mileria.GXW3.Domain.Managed.Grid;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Domain.Managed.Lang.Checker;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Framework;
	using Mileria.GXW3.Utility.Managed.Checker;

    /// <summary>
    /// FBブロック入力引数チェック (FBブロック入力引数の定義チェック)
    /// </summary>
    internal class InArgExistsChecker : AbstractActiveChecker
    {
        /// <summary>
        /// PlatformAdapter
        /// </summary>
        private PlatformAdapter PlatformAdapter;
		/// <summary>
        /// ベース図/ネットワークの図を保持する変数
        /// </summary>
        private LadderBlockGrid LadderBlockGrid;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="LadderBlockGrid">図</param>
        /// <param name="pad">PlatformAdapter</param>
        public InArgExistsChecker(LadderBlockGrid LadderBlockGrid, PlatformAdapter pad)
        {
            // ベース図をメンバに保存する
            this.LadderBlockGrid = LadderBlockGrid;

            // プラットフォーム情報をメンバに保存する
            this.PlatformAdapter = pad;
        }

        /// <summary>
        /// FBブロック入力引数チェック
        /// </summary>
        /// <param name="results">エラー報告オブジェクト</param>
        public override void Check(IEditableResultSet results)
        {
            if (this.LadderBlockGrid is FunctionCompositeGrid)
            {
                /////ネットワーク図の場合、チェックする
                // 図の取得
                FunctionCompositeGrid ldNetworkBlockGrid = this.LadderBlockGrid as FunctionCompositeGrid;

                // 行ライン
                int location = 0;

				/////図から入力引数セルを取得する
				foreach (ArgGrid g in ldNetworkBlockGrid.InGrids)
                {
					// Kinds of argument other than circuit or variable are not checked, but their
					// rows are still counted below.
					if (g is CircuitBlockArgGrid)
                    {
						// A circuit argument counts as empty when at most one of its cells is
						// something other than a horizontal line or a blank: a grid with one such
						// cell is reported, while one with two passes.
						if (((CircuitBlockArgGrid)g).FlatGrid.Cells.Where(p => !(p.Value is HLineCell) && !(p.Value is BlankCell)).Count() <= 1)
                        {
                            this.RecordError(results, new GridPos(ldNetworkBlockGrid.Geometry.InNameCol, location));
                        }
                    }
					// 引数が変数の場合
					else if(g is VariableArgGrid)
					{
						VariableArgGrid grid = g as VariableArgGrid;
						// A variable argument is empty when it has no variable cell, or when its
						// cell holds no variable.
						if(grid.VariableCell == null || grid.VariableCell.Variable == null)
                        {
                            this.RecordError(results, new GridPos(ldNetworkBlockGrid.Geometry.InNameCol, location));
                        }
					}

					// The running row grows by each argument's row size, so the next argument's
					// error row lines up with where it starts: sizes 1, 2 and 1 put the arguments
					// at rows 0, 1 and 3.
					location += g.Dimension.RowSize;
                }
            }
        }
        
        /// <summary>
        /// エラー作成
        /// </summary>
        /// <param name="results">エラー出力格納領域</param>
        /// <param name="pos">エラー座標</param>
        private void RecordError(IEditableResultSet results, GridPos pos)
        {
            // エラー座標をLdLocationに変換する
            LadderGridLocation errorLocation = new LadderGridLocation(pos);

            // 入力引数未記入エラーを出力する
            results.RecordError(LadderFrontEndErrorCode.InArgNotExistsErr, errorLocation, true, false, new AbsoluteLadderLocation(new PouLocation(new PouId(this.PlatformAdapter.BodyId)), new BlockLocation(LadderBlockGrid.Id), errorLocation), new List<string>());
        }
    }
}
