/*
 * Works out the micro-instruction (MIL) command name for one ladder cell, for the ladder search
 * engine. GetMilCommandName checks the cell kind, the IsContactInstructionKindSensitive setting
 * and whether the block is compiled, returning an empty string when any check fails. For circuit
 * and POU composite grids, it reads the command from two per-block caches keyed by block id. When
 * either cache lacks the block, it asks the front end for the block's MIL output and locations,
 * stores both, then reads from the caches. GetComiledBlock answers the compiled check from the
 * m_ladderBlock cache, or by briefly opening the body's ladder storage.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using LadderBlockGrid = Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
    /// <summary>
    /// ラダー検索エンジン
    /// </summary>
    public partial class LdSearchEngine : Mileria.GXW3.Controller.SymbolPos.Managed.Search.StringSearchEngine
    {
        private static readonly string headerscript = "SC";

        /// <summary>
        /// すべて置換を行うヘルパーメソッドの呼び出しを考慮する必要がある最大の命令文数（Pou）
        /// </summary>
        private static readonly int MaxSectionStatementInPou = 100;

        /// <summary>
        /// すべて置換を行うヘルパーメソッドの呼び出しを考慮する必要がある最大の命令文数（Project）
        /// </summary>
        private static readonly int MaxSectionStatementInProject = 800;

        private static readonly int LoadBlockCount = 10;

        /// <summary>
        /// マイクロ命令を取得
        /// </summary>
        private string GetMilCommandName(
            ILdBody ldBody,
            Id blockId,
            LadderBlockGrid grid,
            GridPos modelPos,
            Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.LadderCellBase cell)
        {
            // Only single-element, command and argument cells can carry a MIL command, so every
            // other cell kind yields an empty string.
            if (!(cell is SingleCellElementCell) && !(cell is CommandCell) && !(cell is ArgumentCell))
            {
                return string.Empty;
            }

            if (!IsContactInstructionKindSensitive())
            {
                return string.Empty;
            }

            // A block that has not been translated has no MIL output to look up, so the front end
            // is never called for it.
            if (!this.GetComiledBlock(ldBody, blockId))
            {
                return string.Empty;
            }

            // Other grid kinds skip both the cache and the front end and fall through to the empty
            // result.
            if (grid is CircuitBlockGrid || grid is PouCompositeGrid)
            {
                ////CashにBlockがあったらそこから取得
                if (m_milLocationDictionary.ContainsKey(blockId) && m_milCommandDictionary.ContainsKey(blockId))
                {
                    // Both dictionaries must hold the block. If only one does, the code goes on to
                    // regenerate, and both entries are overwritten.
                    return this.GetMilCommandFromCash(blockId, modelPos);
                }

                ////無かったらフロントエンド
                if (m_frontEnd != null)
                {
                    try
                    {
						var milLocationList = new List<Tuple<LadderGridLocation, List<MilLocation>>>();
                        // The front end fills milLocationList through ref and returns the whole
                        // MIL block. m_platformAdapter is also passed by ref, so the call may
                        // replace the shared adapter.
                        var milAll = m_frontEnd.GetMilBlockAndLocationFromBlock(ldBody.Id, blockId, grid, ref m_platformAdapter, ref milLocationList, true);

                        // For POU composite grids with an extendable input argument, the first
                        // IgnoreInArgs annotation is dropped before caching. The break stops after
                        // one removal, so the loop never walks shifted indices.
                        if (grid is PouCompositeGrid && ((PouCompositeGrid)grid).HasExtendableInArg)
                        {
                            for (int i = 0; i < milAll.Elements.Count; i++)
                            {
                                if (milAll.Elements[i] is MilAnnotation && MilDef.IgnoreInArgs == ((MilAnnotation)(milAll.Elements[i])).Key)
                                {
                                    //IgnoreInArgsを外す
                                    milAll.Elements.RemoveAt(i);
                                    break;
                                }
                            }
                        }

                        // Both caches are written before the lookup, so GetMilCommandFromCash sees
                        // this block, and later calls for the same block take the cache branch.
                        m_milCommandDictionary[blockId] = milAll;
                        m_milLocationDictionary[blockId] = milLocationList;
                        return this.GetMilCommandFromCash(blockId, modelPos);

                    }
                    catch
                    {
                    }
                    ////Front Endも思い当たらないため諦める
                }
            }
            // Reached when the grid kind does not match, when there is no front end, or when
            // generation or lookup throws, since the catch swallows the exception.
            return string.Empty;
        }

        /// <summary>
        /// ブロックのコンパイル情報を取得
        /// </summary>
        /// <param name="ldBody">ボディエンティティ</param>
        /// <param name="blockId">ブロックし別ID</param>
        /// <returns>コンパイル結果(あるなしだけ)</returns>
        private bool GetComiledBlock(ILdBody ldBody, Id blockId)
        {
            // A cached LadderBlock answers directly without opening the body.
            if (m_ladderBlock.ContainsKey(blockId))
            {
                return m_ladderBlock[blockId].Translated;
            }

            bool ret = false;
            // Open and Close are paired through finally, so the body is closed even when reading
            // storage throws. A missing block gives false, and the result is not added to
            // m_ladderBlock.
            ldBody.Open();
            try
            {
                LadderBlock ladderBlock = ldBody.GetLadderStorage().GetLadderBlock(blockId);
                if (ladderBlock != null)
                {
                    ret = ladderBlock.Translated;
                }
            }
            finally
            {
                ldBody.Close();
            }

            return ret;
        }
    }
}
