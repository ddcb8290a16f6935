/*
 * Rebuilds ladder grid blocks from stored MIL blocks and writes them into ladder storage.
 * TranslateAll opens both storages, clears existing ladder blocks and MC/MCR records, then reads
 * MIL blocks in pages of 50. Each block goes through TranslateBlock (MIL to tree, then tree to
 * grid) and a grid-to-script translator before it is inserted and updated in ladder storage. MC
 * and MCR commands in each circuit are recorded in MCMCRStorage, whose ranges are computed once
 * after the loop. The checkpoint and commit flags choose between undoable and notify-free storage
 * calls, and between committing and undoing. The internal MilCell classes wrap tree nodes and
 * combine them into And/Or composite nodes according to the instruction kind (LD, AND, OR, ORB,
 * ANB, OUT, MPS, MRD, MPP).
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Utility.Managed.Storage.Ladder;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Backward
{
    public class LadderBackwardFrontEnd
    {
        /// <summary>
        /// Statement text that starts with this prefix is classified as SEC_STATEMENT. Any other
        /// text, including null or empty text, is a plain STATEMENT.
        /// </summary>
        static readonly string Sec_Statement_Header = "[Title]";

        internal PlatformAdapter PlatformAdapter;

        internal MilToTreeTranslator m2t;

        private TreeToGridTranslator t2g;

        internal MCMCRStorage MCMCRStorage;

        /// <summary>
        /// Width passed to the tree-to-grid translator, but only for POU composite nodes. For
        /// example, a contact count of 11 gives 13. If no options folder exists, GetColWidth
        /// returns -1 and this becomes 1.
        /// </summary>
        private int RequestedWidth;

        /// <summary>
        /// Used to read project options and to look up IST block entities by body id.
        /// </summary>
        private Mileria.GXW3.Entity.Managed.EntityProvider EntityProvider;

        public LadderBackwardFrontEnd(PlatformAdapter pad)
        {
            PlatformAdapter = pad;
            // Must be created before GetColWidth runs below, because that method reads the project
            // options through it.
            EntityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider();

            m2t = new MilToTreeTranslator(PlatformAdapter);
            t2g = new TreeToGridTranslator(PlatformAdapter);

            // +2 = BodyLine and EndLine
            RequestedWidth = GetColWidth() + 2;
            // Shares the translator context and ladder storage of the adapter, so the MC/MCR
            // records it keeps refer to the same ladder blocks that TranslateAll inserts.
            MCMCRStorage = new MCMCRStorage(pad.TranslatorContext, pad.LadderStorage);
        }

        /// <summary>
        /// Maps the runtime type of a grid to its BlockType by checking the known grid types in
        /// turn. A statement grid is further split by its text, and any unrecognised grid gives
        /// NONE.
        /// </summary>
        internal static BlockType GetBlockType(LadderBlockGrid lb)
        {
            if (lb is CircuitBlockGrid)
            {
                return BlockType.CIRCUIT;
            }
            else if (lb is StatementGrid)
            {
                return GetStatementType((StatementGrid)lb);
            }
            else if (lb is NopBlockGrid)
            {
                return BlockType.NOP;
            }
            else if (lb is FunctionBlockCompositeGrid)
            {
                return BlockType.FB;
            }
            else if (lb is FunctionCompositeGrid)
            {
                return BlockType.FUN;
            }
            else if (lb is EndBlockGrid)
            {
                return BlockType.END;
            }

            return BlockType.NONE;
        }

        private static BlockType GetStatementType(StatementGrid sg)
        {
            if (string.IsNullOrEmpty(sg.Statement.Text) == false && sg.Statement.Text.StartsWith(Sec_Statement_Header))
            {
                return BlockType.SEC_STATEMENT;
            }
            else // Comment Statement
            {
                return BlockType.STATEMENT;
            }
        }

        /// <summary>
        /// When milStorage is null, the adapter's own MIL storage is used and this method opens and
        /// closes it. A storage passed in by the caller is neither opened nor closed here. With
        /// bCreateCheckpoint, the deletes use the WithoutAfterChange variants and
        /// InsertBlock/UpdateBlock get false as their last argument. In that mode, Undo(1) reverts
        /// the checkpoint on failure or when bDoCommit is false.
        /// </summary>
        internal void TranslateAll(IMilStorage milStorage, bool bCreateCheckpoint, bool bDoCommit)
        {
            IMilStorage mil = PlatformAdapter.MilStorage;

            if (milStorage != null)
            {
                mil = milStorage;
            }
            ILadderStorage ladder = PlatformAdapter.LadderStorage;

            // Set when any single block fails. The loop then goes on with the next block, and the
            // exception is raised only in the finally block, after both storages are closed.
            bool ErrorFlag = false;
            try
            {
                // One ResultSet is shared by all blocks. TranslateBlock throws as soon as it sees
                // HasError, so after the first failing block every later block also fails until
                // this is reset below.
                ResultSet total = new ResultSet();
                GridToScriptTranslator trans = new GridToScriptTranslator(PlatformAdapter.TranslatorContext);

                if (milStorage == null)
                {
                    PlatformAdapter.OpenMil(mil);
                }
                PlatformAdapter.OpenLadder(ladder);

                if (bCreateCheckpoint)
                {
                    ladder.CreateCheckpoint();
                }

                if (!bCreateCheckpoint)
                {
                    ladder.DeleteAll();
                }
                else
                {
                    ladder.DeleteAllWithoutAfterChange();
                }

                // Clears earlier MC/MCR records before the loop adds new ones. UpdateMCMCRRange
                // after the loop works on everything added since this call.
                MCMCRStorage.Intialize();

                if (!bCreateCheckpoint)
                {
                    ladder.ClearDeletedBlocks();
                }
                else
                {
                    ladder.ClearDeletedBlocksWithoutAfterChange();
                }

                // count starts at the total and is decremented in the finally block for every
                // block, whether it succeeds or fails. This makes count equal 1 exactly on the
                // last block read.
                int total_blocks = mil.GetBlockCount(string.Empty);
                int count = total_blocks;

                // Requests blocks in pages of 50. For 120 blocks the offsets are 0, 50 and 100.
                for (int c = 0; c < total_blocks; c += 50)
                {
                    foreach (MilBlock mb in mil.GetBlocks(c, 50))
                    {
                        try
                        {
                            // On the last block, if any earlier error is still recorded,
                            // everything inserted so far is deleted and the results are reset, so
                            // the last block is translated alone. For example, with 3 blocks where
                            // block 2 fails, count reaches 1 at block 3, the ladder is cleared and
                            // block 3 is stored. ErrorFlag still causes an exception at the end.
                            if (1 == count && total.HasError)
                            {
                                if (!bCreateCheckpoint)
                                {
                                    ladder.DeleteAll();
                                }
                                else
                                {
                                    ladder.DeleteAllWithoutAfterChange();
                                }
                                total = new ResultSet();
                            }

                            LadderBlockGrid lb = TranslateBlock(mb, total);

                            string grid_script = trans.Translate(lb);
                            BlockType bt = GetBlockType(lb);

                            // The last block is stored as END when its grid is a circuit.
                            if (1 == count && bt == BlockType.CIRCUIT)
                            {
                                bt = BlockType.END;
                            }

                            // The MIL block position is reused as the ladder insert position and
                            // as the position stored in each MC/MCR record.
                            double pos = mb.Pos;

                            ladder.InsertBlock(mb.GetId(), bt, /* isEnabled */ true, /* isVisible */ true, pos
                                , !bCreateCheckpoint
                            );

                            // Counts note and PI-statement annotations in the block. Each one adds
                            // a row to the stored row count, so a 3-row grid with 2 notes is
                            // stored as 5 rows.
                            int annotationCount = 0;

                            foreach (MilElement me in mb.Mil.Elements)
                            {
                                if (me is MilAnnotation &&
                                       ((((MilAnnotation)me).Key.Equals(MilDef.NoteTag))
                                       || ((((MilAnnotation)me).Key.Equals(MilDef.PIStatementTag)))
                                       )
                                    )
                                {
                                    annotationCount++;
                                }
                            }

                            ladder.UpdateBlock(mb.BlockId, grid_script, lb.Dimension.RowSize + annotationCount, (int)bt, /* isEnabled */ true, /* isVisible */ true, !bCreateCheckpoint);

                            List<GridPos> posList = new List<GridPos>();

                            // Because this is an else-if, a block that contains MC commands does
                            // not have its MCR commands recorded. Both branches cast the grid to
                            // CircuitBlockGrid to read the command cell at each found position.
                            if (lb.HasMasterControl(posList))
                            {
                                foreach (GridPos pos4Mc in posList)
                                {
                                    CommandCell cell = ((lb as CircuitBlockGrid).FlatGrid.GetCell(pos4Mc) as CommandCell);
                                    // An MC record takes the first two command arguments, while an
                                    // MCR record takes only the first.
                                    MCMCRStorage.AddMc(mb.GetId(), pos4Mc, pos, cell.Element.Args[0], cell.Element.Args[1]);
                                }
                            }
                            else if (lb.HasMasterControlReset(posList))
                            {
                                foreach (GridPos pos4Mc in posList)
                                {
                                    CommandCell cell = ((lb as CircuitBlockGrid).FlatGrid.GetCell(pos4Mc) as CommandCell);
                                    MCMCRStorage.AddMcr(mb.GetId(), pos4Mc, pos, cell.Element.Args[0]);
                                }
                            }


                        }
                        catch
                        {
                            ErrorFlag = true;
                        }
                        finally
                        {
                            count--;
                        }
                    }
                }
                // Runs once, after every block's MC/MCR entries have been added, so the ranges can
                // span blocks.
                MCMCRStorage.UpdateMCMCRRange();

                // Without a commit, the checkpoint is undone, so a checkpointed run leaves the
                // ladder as it was before.
                if (bDoCommit == true)
                {
                    ladder.Commit();
                    if (bCreateCheckpoint)
                    {
                        ladder.AfterChange(ModificationType.Update);
                    }
                }
                else
                {
                    if (bCreateCheckpoint)
                    {
                        ladder.Undo(1);
                    }
                }
            }
            catch
            {
                // Any failure outside the per-block handler reverts the checkpoint and raises a
                // new exception. The finally block still closes the storages.
                if (bCreateCheckpoint)
                {
                    ladder.Undo(1);
                }

                throw new System.Exception();
            }
            finally
            {
                if (milStorage == null)
                {
                    mil.Close();
                }
                ladder.Close();
                if (ErrorFlag == true)
                {
                    throw new System.Exception();
                }
            }
        }

        /// <summary>
        /// Translates in two phases, MIL to tree and then tree to grid, checking results after
        /// each. Because results may already hold errors from earlier calls, an existing error
        /// makes this method throw right after the first phase.
        /// </summary>
        public LadderBlockGrid TranslateBlock(MilBlock b, ResultSet results)
        {
            LadderTreeNode tree = m2t.Translate(b.BlockId, b.Mil, results);

            if (results.HasError)
            {
                throw new TranslationFatalErrorException(results);
            }
            // Only POU composite nodes get the configured width. Every other node gets 0, so the
            // setting left on the shared translator from a previous block does not carry over.
            if (t2g.IsPouCompositeNode(tree))
            {
                t2g.RequestedWidth = RequestedWidth;
            }
            else
            {
                t2g.RequestedWidth = 0;
            }

            LadderBlockGrid result = t2g.Translate(tree, results);

            // Runs before the final error check, so IST parent positions are written even for a
            // grid whose translation then reports an error.
            AddParentPositionToIst(result, b.Pos);

            if (results.HasError)
            {
                throw new TranslationFatalErrorException(results);
            }

            return result;
        }


        /// <summary>
        /// get the contact count of the ladder option
        /// </summary>
        /// <returns>col_width</returns>
        private int GetColWidth()
        {
            // Searches under the Project root and uses the Ladder child of the first options
            // folder found. It returns -1 when there is no folder.
            Mileria.GXW3.Entity.Managed.Framework.IElement[] optionsFolder = EntityProvider.FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.OptionFolder);
            if (optionsFolder == null || 1 > optionsFolder.Length)
            {
                return -1;
            }

            return (optionsFolder[0].FindChild("Ladder") as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.ILadderOption).ContactCount;
        }

        /// <summary>
        /// Only circuit grids are handled. For each IST cell, the IST block entity is found under
        /// the current body by the storage name of the cell. The ParentPosition of that entity is
        /// set from the block position, the grid id and the cell position offset by Diff(1, 0).
        /// </summary>
        private void AddParentPositionToIst(LadderBlockGrid g, double pos)
        {
            Mileria.GXW3.Entity.Managed.Framework.IElement entity = EntityProvider.FindElement(PlatformAdapter.BodyId);

            if (g is CircuitBlockGrid)
            {
                foreach (KeyValuePair<GridPos, Mileria.GXW3.Domain.Managed.Grid.Cell> entry in (g as CircuitBlockGrid).FindIst())
                {
                    GridPos ppos = entry.Key.Diff(1, 0);
                    IstCell ic = (entry.Value as IstCell);
                    IIstBlock iib = entity.FindChild(ic.Ist.Storage) as IIstBlock;
                    // Uses fixed-width zero-padded fields. For example, position 12.5 at row 3,
                    // column 0 gives "Pos=0000000012.50000000,BlockID=<id>,Row=00003,Col=00000".
                    string parent = "Pos=" + pos.ToString("0000000000.00000000", NumberFormat.DefaultInfo)
                                    + "," + "BlockID=" + g.Id
                                    + "," + "Row=" + ppos.Row.ToString("00000")
                                    + "," + "Col=" + ppos.Col.ToString("00000");

                    iib.ParentPosition = parent;
                }
            }
        }
    }

    /// <summary>
    /// A base type with no state. Subclasses carry an annotation, a pointer command, or a ladder
    /// tree node.
    /// </summary>
    internal class MilCell
    {
        public MilCell()
        {
        }
    }

    internal class AnnotationMilCell : MilCell
    {
        internal MilAnnotation Annotation { get; set; }

        internal AnnotationMilCell(MilAnnotation anno)
        {
            Annotation = anno;
        }
    }

    internal class PointerMilCell : MilCell
    {
        internal MilCommand Pointer { get; set; }

        internal PointerMilCell(MilCommand ptr)
        {
            Pointer = ptr;
        }
    }

    internal class ElementMilCell : MilCell
    {
        internal LadderTreeNode CircuitComponent { get; set; }

        internal ElementMilCell(LadderTreeNode cn)
        {
            CircuitComponent = cn;
        }

        /// <summary>
        /// Passes null as the reference node to InsertChildBefore for each child, then returns the
        /// same composite so it can be wrapped directly in a new cell.
        /// </summary>
        protected LadderTreeCompositeNode AddChildren(LadderTreeCompositeNode cs, LadderTreeNode ch0)
        {
            cs.InsertChildBefore(ch0, null);
            return cs;
        }

        protected LadderTreeCompositeNode AddChildren(LadderTreeCompositeNode cs, LadderTreeNode ch0, LadderTreeNode ch1)
        {
            cs.InsertChildBefore(ch0, null);
            cs.InsertChildBefore(ch1, null);
            return cs;
        }

        /// <summary>
        /// Returns the text of the node, or "null" when no node is held. Subclasses prefix this
        /// with their instruction kind.
        /// </summary>
        public override string ToString()
        {
            if (CircuitComponent != null)
            {
                return CircuitComponent.ToString();
            }
            else
            {
                return "null";
            }
        }
    }

    internal class LdMilCell : ElementMilCell
    {
        internal LdMilCell(LadderTreeNode cn)
            : base(cn)
        {
        }

        internal MilCell Add(OrMilCell orMilCell)
        {
            // OR merges this node and the OR node under a new Or composite. The result stays an LD
            // cell, so later instructions keep combining onto it.
            return new LdMilCell(AddChildren(new OrCircuitCompositeNode(), this.CircuitComponent, orMilCell.CircuitComponent));
        }
        internal MilCell Add(AndMilCell andMilCell)
        {
            return new LdMilCell(AddChildren(new AndCircuitCompositeNode(), this.CircuitComponent, andMilCell.CircuitComponent));
        }
        internal MilCell Add(OrbMilCell orbMilCell)
        {
            // The ORB cell contributes no node. This node is wrapped alone in a new Or composite
            // and returned as an OrMilCell.
            return new OrMilCell(AddChildren(new OrCircuitCompositeNode(), this.CircuitComponent));
        }
        internal MilCell Add(AnbMilCell anbMilCell)
        {
            // Like ORB, but wraps this node in an And composite and returns an AndMilCell.
            return new AndMilCell(AddChildren(new AndCircuitCompositeNode(), this.CircuitComponent));
        }

        public override string ToString()
        {
            return "LD" + base.ToString();
        }
    }

    internal class AndMilCell : ElementMilCell
    {
        internal AndMilCell(LadderTreeNode cn)
            : base(cn)
        {
        }
        internal MilCell Add(AndMilCell andMilCell)
        {
            // Joins two serial conditions under a new And composite and keeps the AND kind.
            return new AndMilCell(AddChildren(new AndCircuitCompositeNode(), this.CircuitComponent, andMilCell.CircuitComponent));
        }

        public override string ToString()
        {
            return "AND" + base.ToString();
        }
    }

    internal class OrMilCell : ElementMilCell
    {
        internal OrMilCell(LadderTreeNode cn)
            : base(cn)
        {
        }
        public override string ToString()
        {
            return "OR" + base.ToString();
        }
    }

    internal class OrbMilCell : MilCell
    {
        internal OrbMilCell()
        {
        }

        public override string ToString()
        {
            return "ORB";
        }
    }

    internal class AnbMilCell : MilCell
    {
        internal AnbMilCell()
        {
        }

        public override string ToString()
        {
            return "ANB";
        }
    }

    internal class OutMilCell : ElementMilCell
    {
        internal OutMilCell(LadderTreeNode cn)
            : base(cn)
        {
        }
        internal MilCell Add(OutMilCell outMilCell)
        {
            // Two outputs driven by the same condition become parallel children of an Or
            // composite.
            return new OutMilCell(AddChildren(new OrCircuitCompositeNode(), this.CircuitComponent, outMilCell.CircuitComponent));
        }
        internal MilCell Add(AndMilCell andMilCell, OutMilCell outMilCell)
        {
            // Builds Or(this, And(condition, output)), which adds a conditioned output branch
            // beside this output.
            return new OutMilCell(AddChildren(new OrCircuitCompositeNode(), this.CircuitComponent,
                                                                AddChildren(new AndCircuitCompositeNode(), andMilCell.CircuitComponent, outMilCell.CircuitComponent))
                                 );
        }
        /// <summary>
        /// Only NoteTag annotations are applied, and they are applied to the element of the held
        /// node. Any other annotation leaves the cell unchanged. Either way, the same cell is
        /// returned.
        /// </summary>
        internal MilCell AddNote(MilAnnotation annotation)
        {
            if (MilDef.NoteTag.Equals(annotation.Key))
            {
                string text = annotation.Properties[MilDef.NoteTextKey];
                string type = annotation.Properties[MilDef.NoteTypeKey];

                // Note on Coil
                (this.CircuitComponent as LadderTreeElementNode).CircuitElement.Note
                    = new Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Note(text,
                                                                                  CircuitPropertyDef.ToCommentStorageType(type)
                                                                                 );
            }
            return this;
        }


        public override string ToString()
        {
            return "OUT" + base.ToString();
        }
    }

    internal class MpsMilCell : ElementMilCell
    {
        internal MpsMilCell(LadderTreeNode cn)
            : base(cn)
        {
        }
        internal MilCell Add(AndMilCell andMilCell)
        {
            // A null node means nothing has been accumulated after MPS yet, so the AND node is
            // taken as it is instead of being wrapped.
            return new MpsMilCell(this.CircuitComponent == null ? andMilCell.CircuitComponent : AddChildren(new AndCircuitCompositeNode(), this.CircuitComponent, andMilCell.CircuitComponent));
        }
        internal MilCell Add(OutMilCell outMilCell)
        {
            // An output closes the MPS branch and turns it into an MpsoMilCell, which later
            // MRD/MPP branches are combined into.
            return new MpsoMilCell(this.CircuitComponent == null ? outMilCell.CircuitComponent : AddChildren(new AndCircuitCompositeNode(), this.CircuitComponent, outMilCell.CircuitComponent));
        }
        public override string ToString()
        {
            return "MPS" + base.ToString();
        }
    }

    internal class MrdMilCell : ElementMilCell
    {
        internal MrdMilCell(LadderTreeNode cn)
            : base(cn)
        {
        }
        internal MilCell Add(AndMilCell andMilCell)
        {
            return new MrdMilCell(this.CircuitComponent == null ? andMilCell.CircuitComponent : AddChildren(new AndCircuitCompositeNode(), this.CircuitComponent, andMilCell.CircuitComponent));
        }
        internal MilCell Add(OutMilCell outMilCell)
        {
            // Like MPS, but an output yields an MrdoMilCell, a middle branch that MpsoMilCell
            // accepts.
            return new MrdoMilCell(this.CircuitComponent == null ? outMilCell.CircuitComponent : AddChildren(new AndCircuitCompositeNode(), this.CircuitComponent, outMilCell.CircuitComponent));
        }
        public override string ToString()
        {
            return "MRD" + base.ToString();
        }
    }

    internal class MppMilCell : ElementMilCell
    {
        internal MppMilCell(LadderTreeNode cn)
            : base(cn)
        {
        }
        internal MilCell Add(AndMilCell andMilCell)
        {
            return new MppMilCell(this.CircuitComponent == null ? andMilCell.CircuitComponent : AddChildren(new AndCircuitCompositeNode(), this.CircuitComponent, andMilCell.CircuitComponent));
        }
        internal MilCell Add(OutMilCell outMilCell)
        {
            // Like MPS, but an output yields an MppoMilCell, the final branch that MpsoMilCell
            // accepts.
            return new MppoMilCell(this.CircuitComponent == null ? outMilCell.CircuitComponent : AddChildren(new AndCircuitCompositeNode(), this.CircuitComponent, outMilCell.CircuitComponent));
        }
        public override string ToString()
        {
            return "MPP" + base.ToString();
        }
    }

    internal class MpsoMilCell : ElementMilCell
    {
        internal MpsoMilCell(LadderTreeNode cn)
            : base(cn)
        {
        }
        /// <summary>
        /// A middle branch is ORed in and the result stays an MPSO cell, so more branches can
        /// follow. For example, Mpso(a&amp;x) plus Mrdo(b&amp;y) becomes Mpso(Or(a&amp;x,
        /// b&amp;y)).
        /// </summary>
        internal MilCell Add(MrdoMilCell mrdoMilCell)
        {
            return new MpsoMilCell(AddChildren(new OrCircuitCompositeNode(), this.CircuitComponent, mrdoMilCell.CircuitComponent));
        }
        internal MilCell Add(MppoMilCell mppoMilCell)
        {
            // The final branch closes the stack sequence. Continuing the example, Mppo(c&z) gives
            // an OutMilCell holding Or(Or(a&x, b&y), c&z).
            return new OutMilCell(AddChildren(new OrCircuitCompositeNode(), this.CircuitComponent, mppoMilCell.CircuitComponent));
        }
        public override string ToString()
        {
            return "MPSO" + base.ToString();
        }
    }

    /// <summary>
    /// Carries a finished MRD branch. It is consumed only by MpsoMilCell.Add.
    /// </summary>
    internal class MrdoMilCell : ElementMilCell
    {
        internal MrdoMilCell(LadderTreeNode cn)
            : base(cn)
        {
        }
        public override string ToString()
        {
            return "MRDO" + base.ToString();
        }
    }

    /// <summary>
    /// Carries a finished MPP branch. Once MpsoMilCell.Add combines it, the result is a plain OUT
    /// cell.
    /// </summary>
    internal class MppoMilCell : ElementMilCell
    {
        internal MppoMilCell(LadderTreeNode cn)
            : base(cn)
        {
        }
        public override string ToString()
        {
            return "MPPO" + base.ToString();
        }
    }
}
