// Missing from the first commit: turns the stored ladder blocks of the printed body into grids
// (as LineStatementDataControl's step lookup does) and feeds each grid to every data control.
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;

namespace Mileria.GXW3.Controller.Print.Managed
{
    public partial class StatementNoteControl
    {
        /// <summary>
        /// One translator is built from the label database of m_elementId's header and from the
        /// project's FB and function databases, and it is reused for every block.
        /// </summary>
        private void ConvertLadderBlockToStatementData(List<LadderBlock> blockList, List<KeyValuePair<int, StatementNoteDataControl>> statementDataCtlList)
        {
            var adapterFac = new EntityAdapterFactory();
            var label = new EntityLabelDatabase(adapterFac.GetHeaderId(m_elementId), adapterFac, StatementNoteDataControl.Project);
            var fb = new EntityFunctionBlockDatabase(adapterFac, StatementNoteDataControl.Project);
            var func = new EntityFunctionDatabase(adapterFac, StatementNoteDataControl.Project);
            var translator = new ScriptToGridTranslator(label, fb, func, new EntityTranslatorContext());

            // Each block is translated once, and the same grid is added to every data control in
            // block order, so all controls receive identical grids.
            foreach (LadderBlock block in blockList)
            {
                var grid = translator.Translate(block.Id, block.Data, StatementNoteDataControl.Project);
                foreach (KeyValuePair<int, StatementNoteDataControl> item in statementDataCtlList)
                {
                    item.Value.AddBlock(grid);
                }
            }

            // BuildItem runs only after every block has been added, so each control builds from
            // the complete set. With an empty block list it still runs on each control, which then
            // has no blocks.
            foreach (KeyValuePair<int, StatementNoteDataControl> item in statementDataCtlList)
            {
                item.Value.BuildItem();
            }
        }
    }
}
