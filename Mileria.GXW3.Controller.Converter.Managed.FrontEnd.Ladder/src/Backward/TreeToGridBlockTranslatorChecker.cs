/*
 * Groups the checks run around translating a ladder tree node into a block grid.
 * TreeToGridTranslatorChecker offers a pre-check and a post-check. Each hands a dedicated
 * composite checker to CheckWith, so its findings land in the caller's result set. The pre-checker
 * picks one specialised checker based on the node's runtime type.
 */
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Backward
{
    using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Checker;
    using Mileria.GXW3.Domain.Managed.Lang.Checker;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
    using Mileria.GXW3.Utility.Managed.Checker;

    internal class TreeToGridTranslatorChecker : CompositeChecker
    {
        internal TreeToGridOnTranslationChecker OnTranslationChecker = new TreeToGridOnTranslationChecker();

        /// <summary>
        /// Runs on the node before translation; the platform adapter is passed through to the
        /// node-specific checkers.
        /// </summary>
        internal void PreCheck(LadderTreeNode cn, PlatformAdapter pad, IEditableResultSet results)
        {
            base.CheckWith(new TreeToGridTranslatorPreChecker(cn, pad), results);
        }

        internal void PostCheck(LadderBlockGrid lbg, IEditableResultSet results)
        {
            base.CheckWith(new TreeToGridTranslatorPostChecker(lbg), results);
        }
    }

    internal class TreeToGridTranslatorPreChecker : ActiveCompositeChecker
    {
        private LadderTreeNode CircuitComponent;
        private PlatformAdapter PlatformAdapter;

        internal TreeToGridTranslatorPreChecker(LadderTreeNode cn, PlatformAdapter pad)
        {
            this.CircuitComponent = cn;
            this.PlatformAdapter = pad;
        }

        /// <summary>
        /// The first matching type wins, so the order of the tests matters if one node type derives
        /// from another, and a node that matches none adds no results. The last branch names the
        /// Grid namespace type in full, and its checker takes no platform adapter.
        /// </summary>
        public override void CheckAndProcess(IEditableResultSet results)
        {
            if (this.CircuitComponent is CircuitBlockNode)  //回路ブロック
                base.CheckWith(new CircuitBlockChecker(this.CircuitComponent as CircuitBlockNode, this.PlatformAdapter), results);
            else if (this.CircuitComponent is FunctionBlockCompositeNode)  //ファンクションブロック
                base.CheckWith(new FunctionBlockCompositeChecker(this.CircuitComponent as FunctionBlockCompositeNode, this.PlatformAdapter), results);
            else if (this.CircuitComponent is FunctionCompositeNode)  //ファンクション
                base.CheckWith(new FunctionCompositeChecker(this.CircuitComponent as FunctionCompositeNode, this.PlatformAdapter), results);
            else if (this.CircuitComponent is Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.FunctionBlockCompositeNode)  //インポートのファンクション
                base.CheckWith(new FunctionBlockCompositeCheckerForImport(this.CircuitComponent as Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.FunctionBlockCompositeNode), results); //インポートのファンクション
        }
    }
    internal class TreeToGridOnTranslationChecker : PrimitiveChecker
    {
        #region Constructor
        public TreeToGridOnTranslationChecker()
            : base()
        {
        }
        #endregion
    }
    internal class TreeToGridTranslatorPostChecker : ActiveCompositeChecker
    {
        internal TreeToGridTranslatorPostChecker(LadderBlockGrid lbg) : base() { }
        public override void CheckAndProcess(IEditableResultSet results) { }
    }
}
