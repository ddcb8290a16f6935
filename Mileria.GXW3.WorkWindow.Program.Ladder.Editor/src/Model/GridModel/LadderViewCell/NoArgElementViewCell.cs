using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// セルの Operator が引数をもたないパターンのセル
    /// </summary>
    public class NoArgElementViewCell : ElementViewCell
    {
        /// <summary>
        /// Instruction text of the element's operator, copied once at construction; later changes
        /// to the model element are not reflected here.
        /// </summary>
        public string Operator
        {
            get;
            set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cell">画面情報に変換するセル</param>
        public NoArgElementViewCell(CommandCell cell)
            : base(((ElementCell)cell).Element, 0)
        {
            // Links the view cell back to its model cell, as the PlatformAdapter overload also does.
            ModelCell = cell;
            base.RendererKey = RendererKeyConverter.ToRendererKey(((ElementCell)cell).Element.Operator);
            this.Operator = ((ElementCell)cell).Element.Operator.Text;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cell">画面情報に変換するセル</param>
        public NoArgElementViewCell(CommandCell cell,PlatformAdapter pad)
                : base(((ElementCell)cell).Element, 0)
        {
            ModelCell = cell;
            // The renderer is chosen from the operator itself, so two cells with the same operator
            // draw the same way whatever their arguments.
            base.RendererKey = RendererKeyConverter.ToRendererKey(((ElementCell)cell).Element.Operator);
            this.Operator = ((ElementCell)cell).Element.Operator.Text;
        }
    }
}
