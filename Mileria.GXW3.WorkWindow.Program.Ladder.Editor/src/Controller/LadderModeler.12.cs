/*
 * Decides whether a ladder element (a contact on an AND or OR branch, a coil, or a multi-argument
 * command) may be created at a view position, in insert or overwrite mode, and answers with a
 * CreateElementPosition value. CanCreateOverwriteCommandElement and CanCreateInsertCommandElement
 * run CanCreateElementCommon first, then pick a contact or coil check from two flags. The other
 * methods load ladder rows into a tracked window (m_startLoadNumber to m_endLoadNumber), widen
 * circuit blocks and POU argument grids by shifting or inserting HLine cells, insert blank circuit
 * blocks and delete block groups, mostly through the shared m_ladderViewModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Exception.Managed;
using GridPos = Mileria.GXW3.Domain.Managed.Grid.GridPos;
using GridDim = Mileria.GXW3.Domain.Managed.Grid.GridDim;
using DeviceCode = Mileria.GXW3.Domain.Managed.Lang.DeviceCode;
using static Mileria.GXW3.Domain.Managed.Lang.DataType;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.Controller.SymbolPos.Managed.DeviceServer;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    internal partial class LadderModeler
    {
        #region プロテクトメソッド
        #region セル生成可能判定
        #region 単一セル生成可能判定
        /// <summary>
        /// AND回路のa接点・b接点が生成可能かを判定します。
        /// </summary>
        /// <param name="blockID">判定する座標があるブロックID</param>
        /// <param name="viewPos">生成したいViewPos</param>
        /// <returns>要素生成可能判定結果 CreateElementPosition</returns>
        protected LadderModeler.CreateElementPosition CanCreateInsertSingleElementContactOR(Id blockID, GridPos viewPos)
        {
            // The checks run in a fixed priority. The first row of the first block and IST wiring
            // are refused before the last-block test, so those positions stay disabled even when
            // the target is in the last block.
            if (IsMinBlockIDAndMinRow(blockID, viewPos))
            {
                // 先頭ブロックの先頭行には配置不可
                return LadderModeler.CreateElementPosition.DisableCreateElement;
            }
            // 配置先がIST結線上である場合
            if (IsConnectToIST(blockID, viewPos))
            {
                //IST結線上には単一要素は配置不可
                return LadderModeler.CreateElementPosition.DisableCreateElement;
            }
            // In the last block the answer is EnableCreateElementUpperRow at once. The POU column
            // limit, the coil and argument cell tests and the blank test are not applied there.
            if (IsMaxBlockID(blockID))
            {
                return LadderModeler.CreateElementPosition.EnableCreateElementUpperRow;
            }
            // The view position is turned into model coordinates because the POU limit is compared
            // in model columns. For example, if GetPouCompositeCenterPosition returns 10, model
            // column 11 in a POU row is refused and column 10 passes.
            GridPos modelPos = ConvertToModelPosition(blockID, viewPos);
            // 生成位置が、POU要素かつ、回路右端位置以降
            if (IsPouViewRow(m_ladderViewModel.LadderModel, blockID) && PouCompositeCellOperator.GetPouCompositeCenterPosition(TotalColCount) < modelPos.Col)
            {
                // Contacts stay on the left of the POU centre. A column equal to the centre still
                // passes this test.
                return LadderModeler.CreateElementPosition.DisableCreateElement;
            }
            // Coil cells and argument cells can never take an OR contact, whether they are blank
            // or not.
            if (IsCoilsViewCell(blockID, viewPos) || IsArgumentViewCell(blockID, viewPos))   // 配置先が特殊要素である場合
            {
                return LadderModeler.CreateElementPosition.DisableCreateElement;
            }
            // An occupied cell moves creation to the row above. Only a blank target goes on to the
            // vertical line check below.
            if (!IsBlankViewCell(blockID, viewPos))   // 各種要素が配置された場合
            {
                return LadderModeler.CreateElementPosition.EnableCreateElementUpperRow;
            }
            // WrapVLineConnectCheck is called for its effect only, with direction Up. Whatever it
            // does, a blank target that reaches this point always gets EnableCreateElement.
            this.WrapVLineConnectCheck(blockID, viewPos, ConnectDirection.Up);
            return LadderModeler.CreateElementPosition.EnableCreateElement;
        }

        /// <summary>
        /// コイルが生成可能かを判定します。
        /// </summary>
        /// <param name="blockID">判定する座標があるブロックID</param>
        /// <param name="viewPos">生成したいViewPos</param>
        /// <returns>要素生成可能判定結果 CreateElementPosition</returns>
        protected LadderModeler.CreateElementPosition CanCreateInsertSingleElementCoil(Id blockID, GridPos viewPos)
        {
            // 配置先が特殊要素セルである
            if (IsArgumentViewCell(blockID, viewPos))
            {
                // The argument cell test comes first here, so an argument cell is refused even in
                // the last block.
                return LadderModeler.CreateElementPosition.DisableCreateElement;
            }

            // The coil rule mirrors the contact rule. In a POU row, a model column left of the
            // centre is refused. With centre 10, column 9 fails while columns 10 and up pass.
            GridPos modelPos = ConvertToModelPosition(blockID, viewPos);
            // 生成位置が、POU要素かつ、回路左端位置以前
            if (IsPouViewRow(m_ladderViewModel.LadderModel, blockID) && PouCompositeCellOperator.GetPouCompositeCenterPosition(TotalColCount) > modelPos.Col)
            {
                // Only a coil on the POU output side gets past this point in a POU row.
                return LadderModeler.CreateElementPosition.DisableCreateElement;
            }
            // 回路図であり、生成行が最終行
            if (IsMaxBlockID(blockID))
            {
                // The last block gives EnableCreateElementNewBlock, but only after the argument
                // and POU tests have already passed.
                return LadderModeler.CreateElementPosition.EnableCreateElementNewBlock;
            }
			// 特殊要素の右端位置・空行であるならば
            if (IsPouViewRow(m_ladderViewModel.LadderModel, blockID))
            {
                 // In a POU row the right-edge coil scan decides the answer. If there is no coil
                 // from the target column to the last column, a plain EnableCreateElement results.
                 // POU rows never reach the IsCircuitRight test below.
                 if (!this.IsCircuitRightCol(blockID, viewPos)) //ユーザ要件15-029
                 {
                    return LadderModeler.CreateElementPosition.EnableCreateElement;
                 }
                 // A coil already exists to the right on this row, so the new coil goes on the
                 // current row.
                 return LadderModeler.CreateElementPosition.EnableCreateElementCurrentRow;
            }

            // For ordinary circuit rows, IsCircuitRight for the target position selects creation
            // on the current row.
            if (IsCircuitRight(blockID, viewPos))
            {
                return LadderModeler.CreateElementPosition.EnableCreateElementCurrentRow;
            }
            // Nothing to the right marks the row, so normal creation applies.
            return LadderModeler.CreateElementPosition.EnableCreateElement;
        }

        #endregion

        #region ファンクション生成可能判定
        /// <summary>
        /// 上書きモードでのコマンドが指定座標位置に生成が可能かどうかを判定します。
        /// </summary>
        /// <param name="blockID">判定する座標があるブロックID</param>
        /// <param name="viewPos">生成したいViewPos</param>
        /// <param name="argCount">コマンドのファンクションの数</param>
        /// <returns>要素生成可能判定結果 CreateElementPosition</returns>
        internal LadderModeler.CreateElementPosition CanCreateOverwriteCommandElement(Id blockID, GridPos viewPos, int argCount, bool isVLineConnected, bool isEquivalentCoil)
        {
            // The common check gates every overwrite request before the element kind is
            // considered.
            if (!this.CanCreateElementCommon(blockID, viewPos))
            {
                return LadderModeler.CreateElementPosition.DisableCreateElement;
            }

            // isEquivalentCoil wins over isVLineConnected. When both are true, the coil check runs
            // and the vertical line flag plays no part.
            if (!isEquivalentCoil)
            {
                if (!isVLineConnected)
                {
                    // A contact with no vertical line connection is treated as an AND contact.
                    return this.CanCreateOverwriteCommandElementContactAND(blockID, viewPos, argCount);
                }
                else
                {
                    // A contact joined by a vertical line is treated as an OR branch contact.
                    return this.CanCreateOverwriteCommandElementContactOR(blockID, viewPos, argCount);
                } 
            }
            else
            {
                // Coil-like commands use the coil-side rules with the POU limit reversed.
                return this.CanCreateOverwriteCommandElementCoil(blockID, viewPos,argCount);
            }

        }

        /// <summary>
        /// 上書きモードで、AND回路セルにコマンドが生成可能かどうかを取得します。
        /// </summary>
        /// <param name="blockID">判定する座標があるブロックID</param>
        /// <param name="viewPos">生成したいViewPos</param>
        /// <param name="argCount">コマンドのファンクションの数</param>
        /// <returns>要素生成可能判定結果 CreateElementPosition</returns>
        protected LadderModeler.CreateElementPosition CanCreateOverwriteCommandElementContactAND(Id blockID, GridPos viewPos, int argCount)
        {
            // ブロックの先頭に生成時の表示限界をチェック
            if (this.IsMaxBlockID(blockID))
            {
                // Overwriting in the last block gives EnableCreateElementNewBlock before the POU,
                // coil and argument tests.
                return LadderModeler.CreateElementPosition.EnableCreateElementNewBlock;
            }
            else
            {
                // The position is converted only outside the last block, where the POU column
                // limit is needed.
                GridPos modelPos = this.ConvertToModelPosition(blockID, viewPos);
                // Same contact-side limit as for single elements: a model column past the POU
                // centre is refused in a POU row.
                if ((this.IsPouViewRow(this.m_ladderViewModel.LadderModel, blockID)) && (PouCompositeCellOperator.GetPouCompositeCenterPosition(this.TotalColCount) < modelPos.Col))
                {
                    // This result is reached only in a POU row and only for a column right of the
                    // centre.
                    return LadderModeler.CreateElementPosition.DisableCreateElement;
                }
                else
                {
                    // There is no blank test in overwrite mode. Any cell that is not a coil or
                    // argument cell, occupied or not, gives EnableCreateElement.
                    if (this.IsCoilsViewCell(blockID, viewPos) || this.IsArgumentViewCell(blockID, viewPos))
                    {
                        return LadderModeler.CreateElementPosition.DisableCreateElement;
                    }
                    else
                    {
                        // The command takes the target cell in place, with no row shift.
                        return LadderModeler.CreateElementPosition.EnableCreateElement;
                    }
                }
                
            }
        }

        /// <summary>
        /// 上書きモードで、OR回路セルにコマンドが生成可能かどうかを取得します。
        /// </summary>
        /// <param name="blockID">判定する座標があるブロックID</param>
        /// <param name="viewPos">生成したいViewPos</param>
        /// <param name="argCount">コマンドのファンクションの数</param>
        /// <returns>要素生成可能判定結果 CreateElementPosition</returns>
        protected LadderModeler.CreateElementPosition CanCreateOverwriteCommandElementContactOR(Id blockID, GridPos viewPos, int argCount)
        {
            // The OR branch in overwrite mode refuses the first row of the first block before
            // anything else, like the insert-mode OR checks.
            if (this.IsMinBlockIDAndMinRow(blockID, viewPos))
            {
                // 先頭ブロックの先頭行には配置不可
                return LadderModeler.CreateElementPosition.DisableCreateElement;
            }
            // 配置先がIST結線上である場合
            if (IsConnectToIST(blockID, viewPos))
            {
                //IST結線上には単一要素は配置不可
                return LadderModeler.CreateElementPosition.DisableCreateElement;
            }
            // ブロックの先頭に生成時の表示限界をチェック
            if (this.IsMaxBlockID(blockID))
            {
                // In the last block an OR command goes to the row above, as in insert mode.
                return LadderModeler.CreateElementPosition.EnableCreateElementUpperRow;
            }
            else
            {
                // The conversion is done only after the last-block test, because only the POU
                // limit needs model columns.
                GridPos modelPos = this.ConvertToModelPosition(blockID, viewPos);
                // A model column right of the POU centre is refused in a POU row; the centre
                // column itself passes.
                if ((this.IsPouViewRow(this.m_ladderViewModel.LadderModel, blockID)) && (PouCompositeCellOperator.GetPouCompositeCenterPosition(this.TotalColCount) < modelPos.Col))
                {
                    // The command lies past the POU centre on the contact side, so it is refused.
                    return LadderModeler.CreateElementPosition.DisableCreateElement;
                }
                else
                {
                    // Unlike insert mode, overwrite OR does not look at coil, argument or blank
                    // cells. The only refusal after the last-block test is the POU limit.
                    return LadderModeler.CreateElementPosition.EnableCreateElement;
                }
            }
        }

        /// <summary>
        /// 上書きモードで、コイルセルにコマンドが生成可能かどうかを取得します。
        /// </summary>
        /// <param name="blockID">判定する座標があるブロックID</param>
        /// <param name="viewPos">生成したいViewPos</param>
        /// <param name="argCount">コマンドのファンクションの数</param>
        /// <returns>要素生成可能判定結果 CreateElementPosition</returns>
        protected LadderModeler.CreateElementPosition CanCreateOverwriteCommandElementCoil(Id blockID, GridPos viewPos, int argCount)
        {
            // The overwrite coil path tests the POU limit before the argument cell test. Both
            // refusals still come before the last-block result, so a refused position is never
            // turned into a new block.
            GridPos modelPos = this.ConvertToModelPosition(blockID, viewPos);
            if ((this.IsPouViewRow(this.m_ladderViewModel.LadderModel, blockID)) && (PouCompositeCellOperator.GetPouCompositeCenterPosition(this.TotalColCount) > modelPos.Col))
            {
                // A coil-side command left of the POU centre is refused. With centre 10, model
                // column 9 fails.
                return LadderModeler.CreateElementPosition.DisableCreateElement;
            }

            // Argument cells are refused on the coil side too.
            if (this.IsArgumentViewCell(blockID, viewPos))
            {
                return LadderModeler.CreateElementPosition.DisableCreateElement;
            }
            // 回路図であり、生成行が最終行
            if (this.IsMaxBlockID(blockID))
            {
                // In the last block a coil-side overwrite creates a new block.
                return LadderModeler.CreateElementPosition.EnableCreateElementNewBlock;
            }
            // Overwrite mode never answers EnableCreateElementCurrentRow for coils. It does not
            // scan the row to the right.
            return LadderModeler.CreateElementPosition.EnableCreateElement;
        }

        /// <summary>
        /// 条件付き展開で生成可能かどうかを判定します。
        /// </summary>
        /// <param name="blockId">判定する座標があるブロックID</param>
        /// <param name="viewPos">生成したいViewPos</param>
        /// <param name="argCount">コマンドのファンクションの数</param>
        /// <returns>要素生成可能判定結果 CreateElementPosition</returns>
        protected LadderModeler.CreateElementPosition CanCreateInsertCommandElement(Id blockID, GridPos viewPos, int argCount, bool isVLineConnected, bool isEquivalentCoil)
        {
            // Insert mode uses the same common gate and the same flag dispatch as
            // CanCreateOverwriteCommandElement.
            if (!this.CanCreateElementCommon(blockID, viewPos))
            {
                return LadderModeler.CreateElementPosition.DisableCreateElement;
            }

            // As in overwrite mode, isEquivalentCoil is checked first, so a coil-like command
            // ignores the vertical line flag.
            if (!isEquivalentCoil)
            {
                if (!isVLineConnected)
                {
                    // An AND contact command also checks, in POU rows, that its columns fit.
                    return this.CanCreateInsertCommandElementContactAND(blockID, viewPos, argCount);
                }
                else
                {
                    // An OR contact command uses the same position rules as a single OR contact.
                    return this.CanCreateInsertCommandElementContactOR(blockID, viewPos, argCount);
                }
            }
            else
            {
                // A coil-like command uses the same rules as a single coil.
                return this.CanCreateInsertCommandElementCoil(blockID, viewPos,argCount);
            }

        }
     

       /// <summary>
        /// AND回路のa接点・b接点が生成可能かを判定します。
        /// </summary>
        /// <param name="blockId">判定する座標があるブロックID</param>
        /// <param name="viewPos">生成したいViewPos</param>
        /// <param name="argCount">コマンドのファンクションの数</param>
        /// <returns>要素生成可能判定結果 CreateElementPosition</returns>
        protected LadderModeler.CreateElementPosition CanCreateInsertCommandElementContactAND(Id blockID, GridPos viewPos, int argCount)
        {
            // 列数チェック
            // pouの場合にはpou要素の左側を押さえておく
            if (IsPouViewRow(m_ladderViewModel.LadderModel, blockID))
            {
                // The model column is needed only for the POU centre comparison. The width check
                // below uses the view column.
                GridPos modelPos = ConvertToModelPosition(blockID, viewPos);
                // The left-side limit works as for single contacts. With centre 10, model column
                // 11 is refused.
                if (PouCompositeCellOperator.GetPouCompositeCenterPosition(TotalColCount) < modelPos.Col)
                {
                    return LadderModeler.CreateElementPosition.DisableCreateElement;
                }

                // ブロック最終列より列数が多い場合、生成不可
                if (!CanPouBlockInsertCol(blockID, viewPos.Col, argCount + 1, viewPos.Row))
                {
                    return LadderModeler.CreateElementPosition.DisableCreateElement;
                }

            }
            // Argument cells are refused in every row. In a POU row this comes after the column
            // checks.
            if (this.IsArgumentViewCell(blockID, viewPos))
            {
                return LadderModeler.CreateElementPosition.DisableCreateElement;
            }
            // ブロックの先頭に生成
            if (this.IsMaxBlockID(blockID))
            {
                // The last block gives a new block only after the POU and argument checks have
                // passed.
                return LadderModeler.CreateElementPosition.EnableCreateElementNewBlock;
            }
            // In insert mode an AND command has no coil or blank test, so an occupied non-argument
            // cell still gives EnableCreateElement.
            return LadderModeler.CreateElementPosition.EnableCreateElement;
        }

        /// <summary>
        /// OR回路のa接点・b接点が生成可能かを判定します。
        /// </summary>
        /// <param name="blockId">判定する座標があるブロックID</param>
        /// <param name="viewPos">生成したいViewPos</param>
        /// <param name="argCount">コマンドのファンクションの数</param>
        /// <returns>要素生成可能判定結果 CreateElementPosition</returns>
        protected LadderModeler.CreateElementPosition CanCreateInsertCommandElementContactOR(Id blockID, GridPos viewPos, int argCount)
        {
            // This follows the same check sequence as CanCreateInsertSingleElementContactOR and
            // gives the same answer for the same position, so changes to one usually belong in
            // both.
            if (this.IsMinBlockIDAndMinRow(blockID, viewPos))
            {
                // 先頭ブロックの先頭行には配置不可
                return LadderModeler.CreateElementPosition.DisableCreateElement;
            }
            // 配置先がIST結線上である場合
            if (IsConnectToIST(blockID, viewPos))
            {
                //IST結線上には単一要素は配置不可
                return LadderModeler.CreateElementPosition.DisableCreateElement;
            }
            // The last block sends OR commands to the row above without the later cell tests.
            if (this.IsMaxBlockID(blockID))
            {
                return LadderModeler.CreateElementPosition.EnableCreateElementUpperRow;
            }
            // The POU limit below is compared in model columns.
            GridPos modelPos = this.ConvertToModelPosition(blockID, viewPos);
            // An OR command past the POU centre is refused in a POU row.
            if ((this.IsPouViewRow(this.m_ladderViewModel.LadderModel, blockID)) && (PouCompositeCellOperator.GetPouCompositeCenterPosition(this.TotalColCount) < modelPos.Col))
            {
                return LadderModeler.CreateElementPosition.DisableCreateElement;
            }
            // Coil and argument cells are never targets for an OR command.
            if (this.IsCoilsViewCell(blockID, viewPos) || this.IsArgumentViewCell(blockID, viewPos))   // 配置先が特殊要素である場合
            {
                return LadderModeler.CreateElementPosition.DisableCreateElement;
            }
            // An occupied cell moves creation one row up, as for single OR contacts.
            if (!this.IsBlankViewCell(blockID, viewPos))   // 各種要素が配置された場合
            {
                return LadderModeler.CreateElementPosition.EnableCreateElementUpperRow;
            }
            // As for single OR contacts, the blank-target path calls WrapVLineConnectCheck upward
            // and then always answers EnableCreateElement.
            this.WrapVLineConnectCheck(blockID, viewPos, ConnectDirection.Up);
            return LadderModeler.CreateElementPosition.EnableCreateElement;
        }

        /// <summary>
        /// コイルが生成可能かどうかを判定します。
        /// </summary>
        /// <param name="blockId">判定する座標があるブロックID</param>
        /// <param name="viewPos">生成したいViewPos</param>
        /// <param name="argCount">コマンドのファンクションの数</param>
        /// <returns>要素生成可能判定結果 CreateElementPosition</returns>
        protected LadderModeler.CreateElementPosition CanCreateInsertCommandElementCoil(Id blockID, GridPos viewPos, int argCount)
        {
            // This mirrors CanCreateInsertSingleElementCoil check for check: argument cell, POU
            // limit, last block, then the right-side test.
            if (this.IsArgumentViewCell(blockID, viewPos))
            {
                return LadderModeler.CreateElementPosition.DisableCreateElement;
            }
            // The POU limit for coils refuses model columns left of the centre.
            GridPos modelPos = this.ConvertToModelPosition(blockID, viewPos);
            if ((this.IsPouViewRow(this.m_ladderViewModel.LadderModel, blockID)) && (PouCompositeCellOperator.GetPouCompositeCenterPosition(this.TotalColCount) > modelPos.Col))
            {
                return LadderModeler.CreateElementPosition.DisableCreateElement;
            }
            // 回路図であり、生成行が最終行
            if (this.IsMaxBlockID(blockID))
            {
                // The last block creates a new block for the coil command.
                return LadderModeler.CreateElementPosition.EnableCreateElementNewBlock;
            }
            if (this.IsPouViewRow(this.m_ladderViewModel.LadderModel, blockID))
            {
                // In a POU row, the current row is chosen only when a coil already exists from the
                // target column to the right edge.
                if (!this.IsCircuitRightCol(blockID, viewPos)) //ユーザ要件15-029
                {
                    return LadderModeler.CreateElementPosition.EnableCreateElement;
                }	
                return LadderModeler.CreateElementPosition.EnableCreateElementCurrentRow;
            }
            // In other rows, IsCircuitRight for the target decides whether the current row is
            // used.
            if (this.IsCircuitRight(blockID, viewPos))
            {
                return LadderModeler.CreateElementPosition.EnableCreateElementCurrentRow;
            }
            return LadderModeler.CreateElementPosition.EnableCreateElement;
        }
        #endregion

        
        #endregion

        /// <summary>
        /// 指定位置から行の右端までにコイルが存在するかを判定します。
        /// </summary>
        /// <param name="blockID">判定する座標があるブロックID</param>
        /// <param name="viewPos">判定対象のブロック座標位置</param>
        /// <returns>判定結果</returns>
        internal bool IsCircuitRightCol(Id blockID, GridPos viewPos)
        {
            // Walks the view columns from viewPos.Col through TotalColCount - 1 on the same row
            // and stops at the first coil cell. If viewPos.Col is already at or past
            // TotalColCount, the loop does not run and the result is false.
            for (int tempCol = viewPos.Col; tempCol < TotalColCount; tempCol++)
            {
                // The row never changes, so only cells on the target's own view row count.
                GridPos tempPos = new GridPos(tempCol, viewPos.Row);
                if (this.IsCoilsViewCell(blockID, tempPos))
                {
                    return true;
                }
            }
            return false;
        }
       
        /// <summary>
        /// 指定位置から指定列数の範囲に、要素または縦線接続が存在するかを判定します。
        /// </summary>
        /// <param name="blockID">判定する座標があるブロックID</param>
        /// <param name="viewPos">判定値</param>
        /// <param name="colCount">判定する列数</param>
        /// <returns>判定結果</returns>
        internal bool IsCircuitRight(Id blockID, GridPos viewPos, int colCount)
        {
            // This works in model coordinates, unlike IsCircuitRightCol, which scans view cells.
            GridPos modelPos = ConvertToModelPosition(blockID, viewPos);
            bool isRight = false;
            // 指定位置に存在するセルが存在するならば、右側の向量であると判定する。
            for (int startCol = modelPos.Col; startCol < modelPos.Col + colCount; startCol++)
            {
                // Checks model columns modelPos.Col through modelPos.Col + colCount - 1. A null
                // cell, a BlankCell or an HLineCell does not count as an element. With column 4
                // and colCount 3, columns 4, 5 and 6 are checked.
                LadderCellBase cell = m_ladderViewModel.LadderModel.GetCell(blockID, new GridPos(startCol, modelPos.Row));

                if (cell != null && !(cell is BlankCell) && !(cell is HLineCell))
                {
                    // The first real element found settles the result, and the scan stops.
                    isRight = true;
                    break;
                }
            }

            // 指定位置に存在するセルが存在しなかった場合、左側以外で独立して存在するか判定する。
            if (!isRight)
            {
                // The vertical line scan starts one column to the right of the target. A
                // connection on the target column itself is ignored. With colCount 1 this loop
                // does not run, and with colCount 0 or less both loops are skipped and the result
                // is false.
                for (int endCol = modelPos.Col + 1; endCol < modelPos.Col + colCount; endCol++)
                {
                    // IsVLineConnected is asked for each later column on the same model row.
                    if (m_ladderViewModel.LadderModel.IsVLineConnected(blockID, new GridPos(endCol, modelPos.Row)))
                    {
                        isRight = true;
                        break;
                    }
                }
            }
            return isRight;
        }

        /// <summary>
        /// 指定行番号が読み込み範囲外の場合、ラダーブロックを読み込みます。
        /// </summary>
        /// <param name="rowNumber">読み込み開始行番号</param>
        /// <param name="loadCount">読み込み行数（-1の場合は最大読み込み行数）</param>
        /// <param name="IsUnload">読み込み前に読み込み済みブロックを解放するか</param>
        internal void LoadLadderBlock(int rowNumber, int loadCount = -1, bool IsUnload = true)
        {
            // Loading happens only when rowNumber lies outside the inclusive window
            // m_startLoadNumber to m_endLoadNumber. Inside the window the call does nothing,
            // whatever loadCount is. For a window of 100 to 199, row 150 loads nothing and row 250
            // loads from 250.
            if (m_startLoadNumber > rowNumber || m_endLoadNumber < rowNumber)
            {
                if (IsUnload)
                {
                    // With IsUnload false, earlier blocks stay loaded, but the window below is
                    // still replaced, so only the new range is tracked.
                    this.UnloadLadderBlock();
                }
                if (-1 == loadCount)
                {
                    // -1 stands for the configured maximum, LoadMaxRowCount.
                    loadCount = LoadMaxRowCount;
                }
                // The load always runs downward from rowNumber.
                m_ladderViewModel.LoadLadderBlock(rowNumber, loadCount, GridModelCommon.Direction.DOWN, false, false);
                m_startLoadNumber = rowNumber;
                // The window is set from the requested values, not from anything returned by the
                // load. Its end is inclusive: loading 50 rows from 250 records 250 to 299.
                m_endLoadNumber = rowNumber + loadCount - 1;
            }
        }

        /// <summary>
        /// 指定行番号が読み込み範囲外の場合、キャッシュを使用せずにラダーブロックを読み込みます。
        /// </summary>
        /// <param name="rowNumber">読み込み開始行番号</param>
        /// <param name="loadCount">読み込み行数（-1の場合は最大読み込み行数）</param>
        internal void LoadCashlessLadderBlock(int rowNumber, int loadCount = -1)
        {
            // Uses the same inclusive window test as LoadLadderBlock.
            if (m_startLoadNumber > rowNumber || m_endLoadNumber < rowNumber)
            {
                // The cache-free load always unloads first. It has no option to keep earlier
                // blocks.
                this.UnloadLadderBlock();
                if (-1 == loadCount)
                {
                    loadCount = LoadMaxRowCount;
                }
                m_ladderViewModel.LoadCashlessLadderBlock(rowNumber, loadCount, GridModelCommon.Direction.DOWN, false, false);
                m_startLoadNumber = rowNumber;
                // The window update is the same as in LoadLadderBlock, so both load paths share
                // one tracked range.
                m_endLoadNumber = rowNumber + loadCount - 1;
            }
        }

        /// <summary>
        /// 列数調整
        /// </summary>
        /// <param name="ladderViewModel"></param>
        /// <param name="blockId"></param>
        /// <param name="viewPos"></param>
        /// <param name="bWithoutVLine"></param>
        internal void AdjustmentModel(LadderViewModel ladderViewModel, Mileria.GXW3.Domain.Managed.Lang.Id blockId, GridPos viewPos = null, bool bWithoutVLine = false, bool isPaste = false)
        {
            // This short form always asks for index script creation (createSymbol true).
            this.AdjustmentModel(ladderViewModel, blockId, true, viewPos, bWithoutVLine, isPaste);
        }

        internal void AdjustmentModel(LadderViewModel ladderViewModel, Mileria.GXW3.Domain.Managed.Lang.Id blockId, bool createSymbol, GridPos viewPos = null, bool bWithoutVline = false, bool isPaste = false)
        {
            // The block type chooses the adjustment. A block that is neither a circuit nor a POU
            // block is left unchanged.
            LadderBlockGrid block = ladderViewModel.LadderModel.GetLadderBlock(blockId);

            CircuitBlockGrid cir = block as CircuitBlockGrid;
            if (cir != null)
            {
                // Circuit blocks are adjusted as a whole. viewPos and isPaste play no part on this
                // path.
                this.AdjustmentModelToCircuitBlock(ladderViewModel, blockId, createSymbol, bWithoutVline);
                return;
            }

            PouCompositeGrid pou = block as PouCompositeGrid;
            if (pou != null)
            {
                // With a view position, only the argument grid under that position is adjusted.
                if (viewPos != null)
                {
                    this.AdjustmentModelToPouBlock(ladderViewModel, pou, viewPos);
                }
                else
                {
                    LadderBlockGrid pouDBBlock = null;
                    // Only a paste looks up the stored copy of the block. That copy is used for
                    // the argument row layout.
                    if (isPaste == true)
                    {
                        pouDBBlock = ladderViewModel.LadderModel.GetLadderBlockFromStorage(blockId);
                    }
                    // A non-paste call, or a stored block that is not a PouCompositeGrid
                    // (including null), falls back to the editing block with isPaste false.
                    if (pouDBBlock is PouCompositeGrid)
                    {
                        PouCompositeGrid pouDB = (PouCompositeGrid)pouDBBlock;
                        // Every output argument grid is adjusted, using the stored block's grids
                        // and positions.
                        this.AdjustmentModelToPouBlock(ladderViewModel, pou, isPaste, pouDB);
                    }
                    else {
                        this.AdjustmentModelToPouBlock(ladderViewModel, pou, false, null);
                    }
                    
                }
            }
        }
        #region AdjustmentModelToCircuitBlock
        /// <summary>
        /// 回路ブロックの列数調整を行う
        /// </summary>
        /// <param name="ladderViewModel">LadderViewModelインスタンス</param>
        /// <param name="blockID">ブロックID</param>
        /// <returns>true:ブロックが更新された、false:ブロックは更新されなかった</returns>
        internal bool AdjustmentModelToCircuitBlock(LadderViewModel ladderViewModel, Id blockID)
        {
            // This short form also runs SetIndexScript after a change.
            return this.AdjustmentModelToCircuitBlock(ladderViewModel, blockID, true);
        }

        /// <summary>
        /// 回路ブロックの列数調整を行う
        /// </summary>
        /// <param name="ladderViewModel">LadderViewModelインスタンス</param>
        /// <param name="blockID">ブロックID</param>
        /// <returns>true:ブロックが更新された、false:ブロックは更新されなかった</returns>
        internal bool AdjustmentModelToCircuitBlock(LadderViewModel ladderViewModel, Id blockID, bool createSymbol, bool bWithoutVLine = false)
        {
            // Returns false with no changes when the block is not a circuit block or the view
            // model reports IsAdjustmentModelToCircuitBlock for it.
            if (!(ladderViewModel.LadderModel.GetLadderBlock(blockID) is CircuitBlockGrid) || ladderViewModel.IsAdjustmentModelToCircuitBlock(blockID))
            {
                return false;
            }

            // Wrap symbols are adjusted and the block is refreshed before the column scan, which
            // reads view cells through ladderViewModel.GetCell.
            if (ladderViewModel.AdjustmentModelWrapSymbol(blockID))
            {
                ladderViewModel.LadderModel.UpdateLadderBlock(blockID, false);
            }

            // The model rows of the block. The view rows listed below cycle through them by
            // modulo.
            int mainRowSize = ladderViewModel.LadderModel.GetLadderBlockRowCount(blockID);//本体行数
            // For each model row, this holds how many columns earlier view rows of that same model
            // row have used. A later view row then continues at the right model column. With
            // mainRowSize 2, view rows 0 to 3 map to model rows 0, 1, 0, 1.
            int[] vLineCountE = new int[mainRowSize];                               //母線依存依次右詰め調整列数
            bool retval = false;

            // viewRowList maps a running index to the actual view row number used when reading
            // cells.
            List<int> viewRowList = this.GetViewRowList(ladderViewModel, blockID);
            for (int viewRow = 0; viewRow < viewRowList.Count; viewRow++)
            {
                int countS = 0;
                int modelRow = 0;
                if (0 < viewRow)
                {
                    modelRow = viewRow % mainRowSize;
                }
                // countE is this model row's column offset carried over from earlier wrapped view
                // rows.
                int countE = vLineCountE[modelRow];
                int actualViewRow = viewRowList[viewRow];
                // The scan starts after the pointer columns (PointerGridGeometry.ColSize). countS
                // counts scanned columns from 1, so the model column is countS + countE. With
                // countE 8, the first scanned column maps to model column 9.
                for (int viewCol = GridModelCommon.PointerGridGeometry.ColSize; viewCol < TotalColCount; viewCol++)
                {
                    countS++;
                    ViewCell cell = ladderViewModel.GetCell(blockID, new GridPos(viewCol, actualViewRow));
                    if (cell is HLineViewCell)
                    {
                        // A view HLine with no HLineCell at the matching model column means the
                        // model lacks that horizontal segment.
                        GridPos modelPos = new GridPos(countS + countE, modelRow);
                        LadderCellBase direct = ladderViewModel.LadderModel.GetCell(blockID, modelPos);
                        if (!(direct is HLineCell))
                        {
                            // Shifts the model cells right by one from that column so the HLine
                            // position lines up. bWithoutVLine is passed through to the shift.
                            this.CellsRightShiftForAdjustmentModel(ladderViewModel.LadderModel, blockID, modelPos, 1, false, bWithoutVLine);
                            retval = true;
                        }
                    }
                    else
                        if (IsUnknownCellbyLadderModel(cell))
                        {
                            // Unknown cells take no model column, so the counter is stepped back
                            // before the next column.
                            countS--;
                            continue;
                        }
                    else
                            if (cell is IstViewCell)
                        {
                            // IST cells keep their column. The model cell is written back onto
                            // itself with the flag set to true, and the block counts as changed.
                            GridPos modelPos = new GridPos(countS + countE, modelRow);
                            LadderCellBase istClone = ladderViewModel.LadderModel.GetCell(blockID, modelPos);
                            ladderViewModel.LadderModel.SetCell(blockID, modelPos, istClone, true);
                            retval = true;
                            continue;
                        }
                    else
                                if (cell is DstViewCell)
                        {
                            // DST cells only mark the block as changed. They still use up a model
                            // column through countS.
                            retval = true;
                            continue;
                        }
                }
                // Adds this view row's column count, including IST and DST columns, to the offset
                // for the next view row of the same model row.
                vLineCountE[modelRow] = vLineCountE[modelRow] + countS;
            }

            // Optimization runs whether or not anything changed. The block update and index script
            // run only after a change.
            ladderViewModel.LadderModel.CellsOptimization(blockID);
            if (retval)
            {
                ladderViewModel.LadderModel.UpdateLadderBlock(blockID, false);
                if (createSymbol)
                {
                    // createSymbol false skips index script creation but still updates the block.
                    ladderViewModel.LadderModel.SetIndexScript(blockID);
                }
            }
            return retval;
        }
        #endregion

        #region AdjustmentModelToPouBlock

        /// <summary>
        /// POUブロックの引数回路の列数調整を行う
        /// </summary>
        /// <param name="ladderViewModel">LadderViewModelインスタンス</param>
        /// <param name="pouBlock">POUブロック</param>
        /// <param name="viewPos">座標位置</param>
        /// <returns>true:ブロックが更新された、false:ブロックは更新されなかった</returns>
        internal bool AdjustmentModelToPouBlock(LadderViewModel ladderViewModel, PouCompositeGrid pouBlock, GridPos viewPos, bool updateBlock = true, bool isPaste = false, PouCompositeGrid pouDBBlock = null)
        {
            int rowCount = 0;
            // Besides the grid, rowCount comes back through out. It is used with argStartNextRow
            // to find the view row of the grid's first argument row.
            ArgGrid argGrid = PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(pouBlock.Id, viewPos, out rowCount, ladderViewModel);
            // Only argument grids recognised as output or input circuit block grids are adjusted.
            // Anything else returns false without changes.
            if (!this.IsOutCircuitBlockArgGrid(pouBlock, argGrid) && !this.IsInCircuitBlockArgGrid(pouBlock, argGrid))
            {
                return false;
            }

            CircuitBlockArgGrid flatArgGrid;
            flatArgGrid = (CircuitBlockArgGrid)argGrid;

            // The argument column limits of the POU layout come from a geometry built for the
            // current total column count.
            FlatGridGeometry flatGeometry = new FlatGridGeometry(this.TotalColCount);

            bool retval = false;
            int startColLevel = 0;
            int startCol = 0;
            int moveModelCol = 0; //FlatGridの列変更の開始位置
            int argColCount = 0; //回路の深さ
            bool pouDirection;

            // For an output grid, the scan runs from the output argument start up to the clicked
            // view column. Model columns are offset by one (moveModelCol 1).
            if (this.IsOutCircuitBlockArgGrid(pouBlock, argGrid))
            {
                startColLevel = flatGeometry.PouOutArgStartCol;
                // With PouOutArgStartCol 12 and viewPos.Col 15, startCol is 3. The row loop below
                // then visits view columns 12 to 15, which are model columns 1 to 4.
                startCol = viewPos.Col - flatGeometry.PouOutArgStartCol;
                moveModelCol = 1;
                // The final grid width is the area width plus two. With start 12 and end 20 this
                // gives 10 columns.
                argColCount = flatGeometry.PouOutArgEndCol - flatGeometry.PouOutArgStartCol + 2;
                pouDirection = false;
            }
            else
            {
                startColLevel = flatGeometry.PouInArgStartCol;
                // For an input grid, the whole input argument width is scanned whatever the
                // clicked column is, and model columns start at 0.
                startCol = (flatGeometry.PouInArgEndCol) - startColLevel;
                moveModelCol = 0;
                argColCount = flatGeometry.PouInArgEndCol - flatGeometry.PouInArgStartCol + 2;
                pouDirection = true;
            }

            int argStartNextRow = 0; //対象引数列の次行の行位置
            if (isPaste && pouDBBlock != null)
            {
                // When pasting, the row position is taken from the stored block's layout, but
                // cells are still read from pouBlock in the view.
                argStartNextRow = m_ladderViewModel.LadderModel.GetPouArgViewRow(pouDBBlock, argGrid, pouDirection, m_ladderViewModel.IsNoteVisible);
            }
            else
            {
                argStartNextRow = m_ladderViewModel.LadderModel.GetPouArgViewRow(pouBlock, argGrid, pouDirection, m_ladderViewModel.IsNoteVisible);
            }
            
            if (m_ladderViewModel.HasPIStatementRow(pouBlock.Id)) //非表示行はgetrowcountの値に影響しない
            {
                argStartNextRow = argStartNextRow + 1; //非表示行も計算してしまうので、行位置に1追加
            }

            // UpdateLadderBlockメソッド時の設定されるconnected情報をdictionaryに保存
            Dictionary<GridPos, bool> connected = new Dictionary<GridPos, bool>(flatArgGrid.FlatGrid.Connected);

            //引数行
            for (int raw = 0; raw <= startCol; raw++)
            {
                // raw indexes grid columns and col indexes argument rows. The note offset starts
                // again at zero for every column.
                int noteCountDecrease = 0; //01-12 非表示も含めて計算してしまうので、差分調整する。
                //引数列
                for (int col = 0; col < argGrid.Dimension.RowSize; col++)
                {

                    //引数行列判定なので、非表示Noteは除外して計算する
                    if (col != 0 && m_ladderViewModel.IsNoteVisible && this.IsNoteViewCell(pouBlock.Id, new GridPos(raw + startColLevel, argStartNextRow - rowCount + col + noteCountDecrease)))
                    {
                        // Row 0 never checks for a note. Each visible note found on a later row
                        // pushes the remaining rows of this column one view row down.
                        noteCountDecrease++;
                    }
                    // View position: column raw + startColLevel, and row argStartNextRow -
                    // rowCount + col plus the note offset.
                    ViewCell viewHLine = ladderViewModel.GetCell(pouBlock.Id, new GridPos(raw + startColLevel, argStartNextRow - rowCount + col + noteCountDecrease));
                    if (viewHLine is HLineViewCell)
                    {
                        bool insertFlg = false;
                        // The matching model cell in the flat grid is at column raw + moveModelCol
                        // and row col.
                        GridPos hPosition = new GridPos(raw + moveModelCol, col);
                        Cell preCell = flatArgGrid.FlatGrid.GetCell(hPosition);
                        // A single element whose key is "c", or a command whose element is a coil,
                        // needs a new column so that the HLine does not replace it.
                        if (preCell is SingleCellElementCell && preCell.Key.Equals("c"))
                        {
                            insertFlg = true;
                        }
                        else
                        {
                            CommandCell preCommandCell = preCell as CommandCell;
                            if (preCommandCell != null && preCommandCell.Element.IsCoil == true)
                            {
                                insertFlg = true;
                            }
                        }

                        //「c」、コイルの上下のHLineの場合、列を挿入する
                        if (insertFlg == true)
                        {
                            // InsertCol is called with the row index, the model column and 1, and
                            // an HLineCell is then placed at that position.
                            ladderViewModel.LadderModel.InsertCol(flatArgGrid.FlatGrid, col, raw + moveModelCol, 1);
                            flatArgGrid.FlatGrid.SetCell(hPosition, new HLineCell());
                            retval = true;
                        }
                        else if (preCell is BlankCell || preCell == null)
                        {
                            // A blank or missing cell simply becomes an HLine. Any other existing
                            // cell is left unchanged.
                            flatArgGrid.FlatGrid.SetCell(hPosition, new HLineCell());
                            retval = true;
                        }
                    }
                }
            }
            if (retval)
            {
                // ブロックの中間列の数を設定
                flatArgGrid.Dimension = new GridDim(argColCount, flatArgGrid.Dimension.RowSize);
                // UpdateLadderBlockメソッド時の設定されるconnected情報へdictionaryを上書き
                flatArgGrid.FlatGrid.Connected = connected;
                // The index script is created whenever the grid changed. No flag can skip it here.
                ladderViewModel.LadderModel.SetIndexScript(pouBlock.Id);
            }

            //01-12 不要なHLineを削除するため、全図をみて、不要なHLineを削除する
            ladderViewModel.LadderModel.CellsOptimization(pouBlock.Id);

            // updateBlock false lets a caller change several grids and skip UpdateLadderBlock on
            // each call.
            if (retval)
            {
                if (updateBlock)
                {
                    ladderViewModel.LadderModel.UpdateLadderBlock(pouBlock.Id, false);
                }
            }
            return retval;
        }
        
        /// <summary>
        /// 出力側の回路ブロック引数グリッドかを判定します。
        /// </summary>
        /// <param name="pouBlock">判定対象のブロック</param>
        /// <param name="argGrid">判定対象の引数グリッド</param>
        /// <returns>判定結果</returns>
        private bool IsOutCircuitBlockArgGrid(PouCompositeGrid pouBlock, ArgGrid argGrid)
        {
            // A null grid, a grid of another type, or a grid not listed in OutGrids is not an
            // output circuit grid.
            if ((argGrid == null) || !(argGrid is CircuitBlockArgGrid) || !pouBlock.OutGrids.Contains(argGrid))
            {
                return false;
            }
            return true;
        }

        #endregion

        #region CreateBlankBlock
        /// <summary>
        /// POUブロックの全出力引数回路の列数調整を行う
        /// </summary>
        /// <param name="ladderViewModel">LadderViewModelインスタンス</param>
        /// <param name="pouBlock">POUブロック</param>
        /// <param name="isPaste">貼り付け時か</param>
        /// <param name="pouDBBlock">貼り付け時に参照するストレージ上のPOUブロック</param>
        internal void AdjustmentModelToPouBlock(LadderViewModel ladderViewModel, PouCompositeGrid pouBlock, bool isPaste = false, PouCompositeGrid pouDBBlock = null)
        {
            PouCompositeGrid pouGrid = null;
            // A paste reads the output grid list and positions from the stored block. The
            // adjustment is still applied to pouBlock.
            if(isPaste == true && pouDBBlock != null)
            {
                pouGrid =(PouCompositeGrid) pouDBBlock;
            }
            else
            {
                pouGrid = (PouCompositeGrid)pouBlock;
            }
            for (int index = 0; index < pouGrid.OutGrids.Count; index++)
            {
                // Each stored output position is used as the view position. updateBlock false
                // skips UpdateLadderBlock on every call, and isPaste is not forwarded. With no
                // output grids nothing is done.
                this.AdjustmentModelToPouBlock(ladderViewModel, pouBlock, pouGrid.OutGridPositions[pouGrid.OutGrids[index]], false);
            }
        }

        /// <summary>
        /// 回路ブロックを挿入し、指定行数分の空白行を設定します。
        /// </summary>
        /// <param name="blockID">挿入基準のブロックID</param>
        /// <param name="rowCount">生成する行数</param>
        /// <returns>挿入したブロックID</returns>
        protected Id InsertCircuitBlock(Id blockID, int rowCount, int posIncr=-1, int iContinueCount = -1, bool bFirstInContinuePaste = false)
        {
            // posIncr, iContinueCount and bFirstInContinuePaste are passed straight to the view
            // model, which decides where the block goes relative to blockID.
            Id newBlockId = m_ladderViewModel.InsertNewCircuitLadderBlock(blockID, posIncr, iContinueCount, bFirstInContinuePaste);
            // Row 0 is left as created. Rows 1 to rowCount - 1 each get a BlankCell at the first
            // column after the pointer columns. rowCount 3 fills rows 1 and 2, and rowCount 1 or
            // less adds nothing.
            for (int row = 1; row < rowCount; row++)
            {
                m_ladderViewModel.LadderModel.SetCell(newBlockId, new GridPos(GridModelCommon.PointerGridGeometry.ColSize, row), new BlankCell(), false);
            }
            // The block is refreshed once, after all blank rows are set.
            m_ladderViewModel.LadderModel.UpdateLadderBlock(newBlockId, false);
            return newBlockId;
        }
        #endregion

        /// <summary>
        /// Deletes the group that contains blockID through the view model. It hands back a new list
        /// holding the ids that call returned.
        /// </summary>
        protected List<Mileria.GXW3.Domain.Managed.Lang.Id> DeleteLadderBlockForGroup(Mileria.GXW3.Domain.Managed.Lang.Id blockID)
        {
            List<Mileria.GXW3.Domain.Managed.Lang.Id> blocks = new List<Mileria.GXW3.Domain.Managed.Lang.Id>();

            var modelPos = m_ladderViewModel.LadderModel.GetStoragePos(blockID);

            blocks.AddRange(m_ladderViewModel.DeleteLadderBlockForGroup(blockID));

            return blocks;
        }
        #endregion
    }
}
