/*
 * Builds the grid view of a function call from a FunctionCell, filling its data name,
 * definition-match flag and input and output argument lists for the renderer. The one-argument
 * constructor takes each argument's type and text straight from the definition's variables with
 * empty comments. The adapter constructor resolves Label arguments through PlatformAdapter for
 * type, name and comment, shows other arguments as undefined, and also sets Title. An output whose
 * label id has RowId -1 is shown under the function's DataName rather than its label name.
 */
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// ViewCellクラスincludes Function
    /// </summary>
    public class FunctionViewCell : PouViewCell
    {

        /// <summary>
        /// CircuitのViewCell
        /// </summary>
        /// <param name="cell"></param>
        public FunctionViewCell(FunctionCell cell)
            : base((PouCell)cell)
        {
            //救済措置で生成されたグレーボックスの登録定義名を定義している。
            //カスタムの場合のみ、グレーボックスは救済措置で生成される。
            //なぜなら、ファンクションのインスタンスが存在しないため、
            //カスタムのグレーボックスを救済措置で生成したときに登録定義名が不明である。
            this.RendererKey = LadderViewCellCommon.ViewCellKey.FunctionCellKey;
            this.Dimension = cell.Dimension;

            this.DataName = cell.Function.FunctionDef.DataName;
            this.UnmatchOnProject = cell.Function.BDefined;
            // Without an adapter no label lookup is made, so every argument's comment is the empty
            // string and its name is the variable's ToString text.
            this.InputVars = cell.Function.FunctionDef.Ins.Select(e =>
                {
                    return new ArgDisplayInfo(e.VariableType.ToString(), e.ToString(), string.Empty);
                }).ToList();
            this.OutputVars = cell.Function.FunctionDef.Outs.Select(e =>
                {
                    return new ArgDisplayInfo(e.VariableType.ToString(), e.ToString(), string.Empty);
                }).ToList();
        }

        /// <summary>
        /// CircuitのViewCell
        /// </summary>
        /// <param name="cell"></param>
        public FunctionViewCell(FunctionCell cell, PlatformAdapter pad)
            : base((PouCell)cell, pad)
        {
            //救済措置で生成されたグレーボックスの登録定義名を定義している。
            //カスタムの場合のみ、グレーボックスは救済措置で生成される。
            //なぜなら、ファンクションのインスタンスが存在しないため、
            //カスタムのグレーボックスを救済措置で生成したときに登録定義名が不明である。
            this.RendererKey = LadderViewCellCommon.ViewCellKey.FunctionCellKey;
            this.Dimension = cell.Dimension;

            this.DataName = cell.Function.FunctionDef.DataName;
            this.UnmatchOnProject = cell.Function.BDefined;
            this.InputVars = cell.Function.FunctionDef.Ins.Select(e =>
            {
                // Inputs that are not Label are taken to be UndefinedLabel and shown with type
                // Undefined and no comment.
                LabelInfo l = null;
                if (e is Label)
                {
                    l = pad.GetLabelInfo(e);
                    return new ArgDisplayInfo(l.VariableType.ToString(), l.Name, l.Comment);
                }
                else
                {
                    return new ArgDisplayInfo(VariableType.UNDEFINED.ToString(), (e as UndefinedLabel).Name, string.Empty);
                }
            }).ToList();
            this.OutputVars = cell.Function.FunctionDef.Outs.Select(e =>
            {
                // Both start null so that non-Label outputs skip the return-value branch and reach
                // the undefined case.
                LabelInfo l = null;
                LabelId id = null;
                if (e is Label)
                {
                    l = pad.GetLabelInfo(e);
                    // id stays null when the defined label's Id is not a LabelId, and such an
                    // output then falls through to the ordinary label branch.
                    id = ((DefinedLabel)(e as Label)).Id as LabelId;
                }
                //アウトパラメータがスタンダードファンクションのリターンアドレスだった場合
                if (id != null && id.RowId == -1)
                {
                    // Here the output takes the function's DataName as its shown name but keeps
                    // the label's type and comment.
                    return new ArgDisplayInfo(l.VariableType.ToString(), cell.Function.FunctionDef.DataName, l.Comment);
                }
                else if (l == null)
                {
                    // l is null only when the output was not a Label, so the output is read as an
                    // UndefinedLabel; the cast must hold or this line throws.
                    return new ArgDisplayInfo(VariableType.UNDEFINED.ToString(), (e as UndefinedLabel).Name, string.Empty);
                }
                else
                {
                    return new ArgDisplayInfo(l.VariableType.ToString(), l.Name, l.Comment);
                }
            }).ToList();
            // Title is set only in the adapter-based constructor; the plain one leaves it unset.
            this.Title = cell.Function.FunctionDef.Title;
        }
    }
}
