/*
 * Lays out ladder-circuit model cells as view cells across view rows that are ViewColsWidth.Length
 * columns wide, appending (view position, model position, view cell) tuples to a shared transList;
 * filler cells carry the model position (-1,-1). CreateTransListOnMiddleColForCircuitBlock picks a
 * handler per model cell, and the handlers advance transCol and modelCol through ref parameters.
 * When a cell will not fit in the rest of a view row, the handlers pad it with line or blank cells
 * and leave modelCol unchanged. They record which pair of model cells each padded position
 * bridges, in m_complementDictionary or through AddOverFlowCell and AddComplementPreDictionary,
 * keyed by the block Id.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using LadderCell = Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using SerializationLadderCell = Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    public partial class GridPosConverter
    {
        #region private methods

        private void CreateTransListOnTopColForDst( List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> transList, CircuitBlockGrid circuitBlock, int transCol, int transRow )
        {
            // Looks for a source view cell already placed in the final view column of the row
            // above; finding one means the circuit wraps into this row.
            Tuple<GridPos, GridPos, LadderViewCell.ViewCell> parrellelItem =
                    transList.FirstOrDefault( p => p.Item1.Row == transRow - 1 && p.Item1.Col == ViewColsWidth.Length - 1 && p.Item3 is LadderViewCell.SrcViewCell );

            LadderViewCell.ViewCell backItem = null;
            if ( null == parrellelItem )
            {
                // With no wrap source, a blank cell joined on both left corners is placed instead,
                // so the connection still reaches this position.
                backItem = CreateViewCellInstance( new LadderCell.BlankCell() );
                backItem.IsConnectedToLeftTop = true;
                backItem.IsConnectedToLeftBottom = true;
                transList.Add( Tuple.Create( new GridPos( transCol, transRow ), new GridPos( -1, -1 ), backItem ) );
            }
            else
            {
                backItem = CreateViewCellInstance( new SerializationLadderCell.DstCell() );
                backItem.IsConnectedToLeftTop = true;
                backItem.IsConnectedToLeftBottom = true;
                transList.Add( Tuple.Create( new GridPos( transCol, transRow ), new GridPos( -1, -1 ), backItem ) );
                // The block's entry must already exist here, since the indexer is used without a
                // ContainsKey check.
                m_AutomaticWrapViewDictionary[ circuitBlock.Id ].Add( new GridPos( transCol, transRow ) );

            }
        }

        private void CreateTurnUpCommandCellOnTop( List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> transList, CircuitBlockGrid circuitBlock, ref int transCol, int transRow, ref int modelCol, int modelRow)
        {
            // Nothing is added and the ref values stay unchanged unless the model cell is a
            // CommandCell.
            LadderCell.LadderCellBase ladderCell = GetLadderCell( circuitBlock, new GridPos( modelCol, modelRow ) );

                if ( ladderCell is LadderCell.CommandCell )
                {
                    if ( false == m_complementDictionary.ContainsKey( circuitBlock.Id ) )
                    {
                        m_complementDictionary.Add( circuitBlock.Id, new Dictionary<GridPos, Tuple<GridPos, GridPos>>() );
                    }

                    // Each filler maps to the pair (model column before, model column of the
                    // command), so the padding can be traced back to the gap it spans.
                    Tuple<GridPos, GridPos> complementData = new Tuple<GridPos, GridPos>( new GridPos( modelCol - 1, modelRow ), new GridPos( modelCol, modelRow ) );
                    int i = 0;
                    // Lines fill up to column Length-3, and the command lands at Length-2. For
                    // example, with Length 12 and transCol 5, lines go at 5..9 and the command at
                    // 10; if transCol is already 10 or more, the loop is skipped and the command
                    // sits at transCol.
                    for ( ; transCol + i < ViewColsWidth.Length - 2; i++ )
                    {
                        transList.Add( Tuple.Create( new GridPos( transCol + i, transRow ), new GridPos( -1, -1 ), CreateViewCellInstance( new LadderCell.HLineCell() ) ) );
                        m_complementDictionary[ circuitBlock.Id ][ new GridPos( transCol + i, transRow ) ] = complementData;
                    }

                    transList.Add( Tuple.Create( new GridPos( transCol + i, transRow ), new GridPos( modelCol, modelRow ), CreateViewCellInstance( ladderCell ) ) );

                    // transCol now points at the column the command was placed in only when
                    // transCol started at or before Length-2.
                    transCol = ViewColsWidth.Length - 2;
                    modelCol++;
                }
        }

        private void CreateTransListOnMiddleColForCircuitBlock( List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> transList, CircuitBlockGrid circuitBlock, ref int transCol, int transRow, ref int modelCol, int modelRow, int maxCellCol, Entity.Managed.Base.ProjectInfo.Project.DEV_LBL_DISP_TYPE dspType )
        {
            // A missing model cell is treated as a blank, so every model column gets a width and a
            // view entry.
            LadderCell.LadderCellBase ladderCell = circuitBlock.GetCell( new GridPos( modelCol, modelRow ) );

            if ( ladderCell == null )
            {
                ladderCell = new LadderCell.BlankCell();
            }

            int unitCellColSize = GetUnitCount( ladderCell, transCol, dspType );

            //Ist行なら
            if ( IsIstGrid( ladderCell ) && ( transCol + unitCellColSize <= ViewColsWidth.Length ) )
            {
                // Ist cells are placed as a group. modelCol moves by the number of columns
                // arranged, and transCol is left on the last view column used. The early return
                // means the broken flags below are not applied to them.
                int columnCount =
                        ArrangeIstCell( circuitBlock, new GridPos( transCol, transRow ), new GridPos( modelCol, modelRow ), transList );
                // 移動先の座標を更新
                transCol = transCol + columnCount - 1;
                modelCol = modelCol + columnCount;
                return;
            }
            //TPU命令の場合
            else if ( IsTurnUpCommand( ladderCell, dspType ) )
            {
                CreateTurnUpCommandCellOnMiddle( transList, circuitBlock, ref transCol, transRow, ref modelCol, modelRow, dspType );
            }
            //コイル行なら
            else if ( CanRegistrationLastCell( ladderCell ) && transRow == maxCellCol / ViewColsWidth.Length - 1 )
            {
                CreateCoilCellOnMiddle( transList, circuitBlock, ref transCol, transRow, ref modelCol, modelRow, unitCellColSize );
            }
            else
            {
                CreateOtherCellOnMiddle( transList, circuitBlock, ref transCol, transRow, ref modelCol, modelRow, unitCellColSize );

            }
            // The flags go onto whatever entry the chosen handler appended last, which may be a
            // filler cell rather than the model cell.
            transList.Last().Item3.IsBroken = circuitBlock.IsBroken;
            if ( circuitBlock.IsBroken )
            {
                transList.Last().Item3.IsUnEditable = circuitBlock.IsBroken;
            }
        }

        private void CreateTurnUpCommandCellOnMiddle(List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> transList, CircuitBlockGrid circuitBlock, ref int transCol, int transRow, ref int modelCol, int modelRow, Entity.Managed.Base.ProjectInfo.Project.DEV_LBL_DISP_TYPE dspType)
        {
            LadderCell.LadderCellBase ladderCell = GetLadderCell( circuitBlock, new GridPos( modelCol, modelRow ) );

            if ( ladderCell is LadderCell.CommandCell)
                {
                    if ( false == m_complementDictionary.ContainsKey( circuitBlock.Id ) )
                    {
                        m_complementDictionary.Add( circuitBlock.Id, new Dictionary<GridPos, Tuple<GridPos, GridPos>>() );
                    }

                    Tuple<GridPos, GridPos> complementData = new Tuple<GridPos, GridPos>( new GridPos( modelCol - 1, modelRow ), new GridPos( modelCol, modelRow ) );
                    int i = 0;
                    for ( ; transCol + i < ViewColsWidth.Length - 2; i++ )
                    {
                        transList.Add( Tuple.Create( new GridPos( transCol + i, transRow ), new GridPos( -1, -1 ), CreateViewCellInstance( new LadderCell.HLineCell() ) ) );
                        m_complementDictionary[ circuitBlock.Id ][ new GridPos( transCol + i, transRow ) ] = complementData;
                    }

                    transList.Add( Tuple.Create( new GridPos( transCol + i, transRow ), new GridPos( modelCol, modelRow ), CreateViewCellInstance( ladderCell ) ) );

                    transCol = ViewColsWidth.Length - 2;
                    modelCol++;
                }
                else if ( ladderCell is LadderCell.ArgumentCell )
                {
                    int unitCellColSize = GetUnitCount( ladderCell, transCol, dspType );
                    LadderCell.ArgumentCell argumentCell = ( LadderCell.ArgumentCell )ladderCell;
                    if ( argumentCell.Element.Args.Count - 1 == argumentCell.Offset)
                    {
                        // The final argument takes every remaining column, including the last one.
                        unitCellColSize = ViewColsWidth.Length - transCol;
                    }
                    else
                    {
                        unitCellColSize = AdjustUnitCellColSizeForTurnUpCommandCellOnMiddle(circuitBlock, transCol, new GridPos( modelCol, modelRow ),dspType);
                    }
                    int columnCount = ArrangeUnitCell( ladderCell, new GridPos( transCol, transRow ), new GridPos( modelCol, modelRow ), transList, unitCellColSize, false );

                    // transCol is left on the last view column the argument occupied, and the
                    // model moves on by one column.
                    transCol = transCol + columnCount - 1;
                    modelCol++;
                }
            }

        private int AdjustUnitCellColSizeForTurnUpCommandCellOnMiddle(CircuitBlockGrid circuitBlock,int transCol, GridPos modelPos, Entity.Managed.Base.ProjectInfo.Project.DEV_LBL_DISP_TYPE dspType)
        {
            // This starts at the width of the current argument and is only ever clamped. The
            // result is therefore either that width or ViewColsWidth.Length - transCol - 1,
            // depending on how wide the next argument is.
            int unitCellColSize = GetUnitCount( GetLadderCell( circuitBlock, modelPos ), transCol, dspType );
            // Looks ahead one model column so the current argument can be widened when the next
            // one would not fit beside it.
            LadderCell.LadderCellBase ladderCell = GetLadderCell(circuitBlock, new GridPos(modelPos.Col + 1, modelPos.Row));
            if ( ladderCell is LadderCell.ArgumentCell )
            {
                LadderCell.ArgumentCell argumentCell = (LadderCell.ArgumentCell)ladderCell;
                    int unitCellCount = GetUnitCount( argumentCell, transCol, dspType );
                    // When the next argument is the final one, the pair may reach the last view
                    // column; otherwise the pair must stop one column short. For example, with
                    // Length 12 and transCol 4, widths 3 and 6 give 9 > 8, so the current width
                    // becomes 7. Widths 3 and 4 give 7, which fits, so 3 is kept.
                    if ( argumentCell.Element.Args.Count - 1 == argumentCell.Offset )
                    {
                        if ( unitCellColSize + unitCellCount > ViewColsWidth.Length - transCol )
                        {
                            unitCellColSize = ViewColsWidth.Length - transCol - 1;
                        }
                        else if ( unitCellColSize > ViewColsWidth.Length - transCol )
                        {
                            unitCellColSize = ViewColsWidth.Length - transCol - 1;
                        }
                    }
                    else
                    {
                        if ( unitCellColSize + unitCellCount > ViewColsWidth.Length - transCol - 1 )
                        {
                            unitCellColSize = ViewColsWidth.Length - transCol - 1;
                        }
                        else if ( unitCellColSize > ViewColsWidth.Length - transCol - 1 )
                        {
                            unitCellColSize = ViewColsWidth.Length - transCol - 1;
                        }
                    }
                }
                else
                {
                    // With no following argument, only the current width is checked against the
                    // columns before the last one.
                    if ( unitCellColSize > ViewColsWidth.Length - transCol - 1 )
                    {
                        unitCellColSize = ViewColsWidth.Length - transCol - 1;
                    }
                }
            return unitCellColSize;
        }

        private void CreateCoilCellOnMiddle( List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> transList, CircuitBlockGrid circuitBlock, ref int transCol, int transRow, ref int modelCol, int modelRow, int unitCellColSize )
        {
            LadderCell.LadderCellBase ladderCell = GetLadderCell( circuitBlock, new GridPos( modelCol, modelRow ) );
            // A coil may use the final view column, so its limit is Length - transCol rather than
            // one less.
            if ( unitCellColSize > ViewColsWidth.Length - transCol )
            {
                if ( false == m_complementDictionary.ContainsKey( circuitBlock.Id ) )
                {
                    m_complementDictionary.Add( circuitBlock.Id, new Dictionary<GridPos, Tuple<GridPos, GridPos>>() );

                }

                Tuple<GridPos, GridPos> complementData = new Tuple<GridPos, GridPos>( new GridPos( modelCol - 1, modelRow ), new GridPos( modelCol, modelRow ) );

                // Lines fill up to column Length-2. For example, with Length 12, transCol 9 and
                // width 4, lines go at 9 and 10 and transCol becomes 10. modelCol is not advanced,
                // so the same coil is still pending afterwards.
                for ( int i = 0; transCol + i < ViewColsWidth.Length - 1; i++ )
                {
                    transList.Add( Tuple.Create( new GridPos( transCol + i, transRow ), new GridPos( -1, -1 ), CreateViewCellInstance( new LadderCell.HLineCell() ) ) );
                    m_complementDictionary[ circuitBlock.Id ][ new GridPos( transCol + i, transRow ) ] = complementData;
                }
                transCol = ViewColsWidth.Length - 2;
            }
            else
            {
                int columnCount = ArrangeUnitCell( ladderCell, new GridPos( transCol, transRow ), new GridPos( modelCol, modelRow ), transList, unitCellColSize, false );
                transCol = transCol + columnCount - 1;
                modelCol++;
            }
        }

        private void CreateOtherCellOnMiddle( List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> transList, CircuitBlockGrid circuitBlock, ref int transCol, int transRow, ref int modelCol, int modelRow, int unitCellColSize )
        {
            LadderCell.LadderCellBase ladderCell = GetLadderCell( circuitBlock, new GridPos( modelCol, modelRow ) );
            // Cells other than coils must leave the final view column free, so they overflow one
            // column earlier than coils do.
            if ( unitCellColSize > ViewColsWidth.Length - transCol - 1 )
            {
                Tuple<GridPos, GridPos> complementData = new Tuple<GridPos, GridPos>( new GridPos( modelCol - 1, modelRow ), new GridPos( modelCol, modelRow ) );
                List<int> parallelRowList = circuitBlock.GetParallelRows( modelRow );
                int transColLeft = transCol - 1;
                for ( int i = 0; transCol + i < ViewColsWidth.Length - 1; i++ )
                {

                    // The check always looks at the fixed column left of where filling began, so
                    // every filler in this run is the same kind. The fill continues a blank run,
                    // or draws a line otherwise.
                    Tuple<GridPos, GridPos, LadderViewCell.ViewCell> leftItem = transList.FirstOrDefault( p => p.Item1.Row == transRow && p.Item1.Col == transColLeft && p.Item3 is LadderViewCell.BlankViewCell );
                    if ( null == leftItem )
                    {
                        transList.Add( Tuple.Create( new GridPos( transCol + i, transRow ), new GridPos( -1, -1 ), CreateViewCellInstance( new LadderCell.HLineCell() ) ) );
                    }
                    else
                    {
                        transList.Add( Tuple.Create( new GridPos( transCol + i, transRow ), new GridPos( -1, -1 ), CreateViewCellInstance( new LadderCell.BlankCell() ) ) );

                    }

                    // When the model row has parallel rows, each filled position is registered as
                    // overflow. A single row instead records one bridge entry keyed by block Id
                    // and model row.
                    if ( 1 < parallelRowList.Count )
                    {
                        AddOverFlowCell( modelRow, transRow, transCol + i );
                    }
                    else
                    {
                        Tuple<Id, int> keypair = new Tuple<Id, int>( circuitBlock.Id, modelRow );

                        AddComplementPreDictionary( keypair, complementData );

                    }
                }
                // modelCol is left unchanged, so this model cell is still the next one to place.
                transCol = ViewColsWidth.Length - 2;
            }
            else
            {
                int columnCount = ArrangeUnitCell( ladderCell, new GridPos( transCol, transRow ), new GridPos( modelCol, modelRow ), transList, unitCellColSize, false );
                transCol = transCol + columnCount - 1;
                modelCol++;
            }
        }
        #endregion
    }
}
