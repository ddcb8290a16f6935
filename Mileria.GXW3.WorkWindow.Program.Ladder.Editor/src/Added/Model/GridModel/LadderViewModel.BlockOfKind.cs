// Written from its caller (the cell commands' statement/note dialog check, which asks for a block of
// a kind): the first block of the kind, as the model's block walk finds it.
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    public partial class LadderViewModel
    {
        /// <summary>The first block of the kind (the next one from no block); null when the body has none.</summary>
        public Id GetLadderBlockID(GridModelCommon.BlockType blockType)
        {
            return this.m_ladderModel.GetNextBlockId(null, blockType);
        }
    }
}
