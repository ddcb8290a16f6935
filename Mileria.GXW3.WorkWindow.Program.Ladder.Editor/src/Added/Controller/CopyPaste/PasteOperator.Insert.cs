// Written from its callers: the two insert steps PasteOperator.Paste runs for block-unit and cell-unit clipboard data.
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste
{
    internal partial class PasteOperator
    {
        /// <summary>
        /// Inserts the copied ladder blocks at the cursor block. For a drag move
        /// (deletePosTupleList given) the source is removed after the paste, while its ids are
        /// still valid: with bShitPress its rows are deleted so the rows below close up, otherwise
        /// only its elements are cleared. blockId and viewPos end on the first pasted block.
        /// </summary>
        private void InsertCircuitBlock(ref Id blockId, ref GridPos viewPos, List<Tuple<Id, List<GridPos>>> deletePosTupleList, bool bShitPress, HashSet<Id> translateRequest, CopyPasteBlocks copyPasteBlocks)
        {
            if (copyPasteBlocks == null)
            {
                return;
            }
            m_pasteWrapList.Clear();

            List<Id> pastedIdList = PasteToBlocks(blockId, copyPasteBlocks, translateRequest, true);
            // PasteToBlocks walks the list in reverse in place; the clipboard data keeps its order.
            copyPasteBlocks.CopyPasteBlockList.Reverse();

            foreach (Id pastedId in pastedIdList)
            {
                m_ladderViewModel.LadderModel.SetIndexScript(pastedId);
                m_pastedIdList.Add(pastedId);
            }
            BindCircuitBlockForPasteWrap(m_pasteWrapList);

            if (deletePosTupleList != null && deletePosTupleList.Count > 0)
            {
                if (bShitPress)
                {
                    List<Tuple<Id, List<int>>> deleteRows = deletePosTupleList
                        .Select(pos => new Tuple<Id, List<int>>(pos.Item1, pos.Item2.Select(p => p.Row).Distinct().ToList()))
                        .ToList();
                    m_ladderModeler.DeleteRows(deleteRows);
                }
                else
                {
                    m_ladderModeler.DeleteElements(deletePosTupleList, true, true);
                }
            }

            // Insertion order runs from the last copied block to the first, so the last id is the
            // top block of the pasted range.
            if (pastedIdList.Count > 0)
            {
                blockId = pastedIdList.Last();
                viewPos = new GridPos(viewPos.Col, 0);
            }
        }

        /// <summary>
        /// Pastes copied cell rows at viewPos; PasteToCells inserts the rows (or a new circuit
        /// block) they need first.
        /// </summary>
        private void InsertCircuitWithRows(ref Id blockId, ref GridPos viewPos, CopyPasteCells copyPasteCells)
        {
            if (copyPasteCells == null)
            {
                return;
            }
            PasteToCells(blockId, viewPos, copyPasteCells);
        }
    }
}
