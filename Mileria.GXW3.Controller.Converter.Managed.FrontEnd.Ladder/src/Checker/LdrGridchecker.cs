/*
 * Checks the variables written in a ladder block's grid cells and the instance members wired to a
 * function-block box, recording errors against grid positions. UndefinedLabelAndIstInGridChecker
 * gathers the flat grids of a circuit block or of a function or function-block box's circuit
 * arguments, and visits each element once in row-then-column order. For each variable argument it
 * first re-parses undefined labels, writing the result back only when that step recorded no error,
 * then runs the defined-label, modified-variable and multi-dimensional-array checks.
 * FunctionBlockInstanceArgsConsistencyChecker compares the instance owning each member used by
 * coils on input arguments and by non-coil elements on output arguments against the box's own
 * instance, and records at most one error. Both build each error's absolute location from the
 * adapter's body id, the block id and the cell position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Utility.Managed.Checker;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Checker
{
    /// <summary>
    /// 表形式中のラベルまたはUndefinedLabelに変換できるが定義されていないラベルおよび、ISTブロックのチェックするチェッカー
    /// </summary>
    internal class UndefinedLabelAndIstInGridChecker : AbstractActiveChecker
    {
        /// <summary>
        /// Block whose cells are scanned; its Id goes into every absolute location this checker
        /// records.
        /// </summary>
        LadderBlockGrid LadderBlockGrid;
        /// <summary>
        /// Supplies variable/user-string conversion, label lookups, the body id, and the flag
        /// raised when an undefined label turns into a defined one.
        /// </summary>
        public PlatformAdapter PlatformAdapter { get; set; }

        public UndefinedLabelAndIstInGridChecker(LadderBlockGrid LadderBlockGrid, PlatformAdapter pad)
        {
            this.LadderBlockGrid = LadderBlockGrid;
            this.PlatformAdapter = pad;
        }

        /// <summary>
        /// Reports ErrorTypeMismatchFB when a compound variable's base is a label declared as an
        /// array of two or more dimensions; non-compound variables and non-label bases pass
        /// untouched.
        /// </summary>
        private void CheckForFBArrayIndices(Variable variable, GridPos pos, IEditableResultSet results)
        {
            if (variable is CompoundVariable)
            {
                Variable baseVariable = PlatformAdapter.GetBaseVariable(variable);
                if (!(baseVariable is Label))
                {
                    return;
                }

                LabelInfo lblInfo = PlatformAdapter.GetLabelInfo(baseVariable as Label);
                if (lblInfo == null)
                {
                    //ラベル情報がNULLの場合は当該チェックを行う必要はありません
                    //(理由：当該チェックでは「配列に対して添字がない」場合に使われるチェックなので、
                    //ラベル情報すら取得できない(即ち、ラベルが存在しない)場合は当該チェックは不要なので)
                    return;
                }

                // A one-dimensional array, or an array type with no dimension data, passes; a
                // label of two dimensions reached through a compound access is reported with its
                // display string as the only token.
                if (
                    lblInfo.VariableType == VariableType.ANY_ARRAY
                    &&
                    //配列で
                    lblInfo.LabelType.Dimensions != null
                    &&
                    //2次元以上で
                    lblInfo.LabelType.Dimensions.Length >= 2
                    )
                {
                    List<string> token = new List<string>();
                    token.Add(PlatformAdapter.VariableToUserString(variable));//表示変換
                    CreateErrorResult(
                        new GridPos(pos.Col, pos.Row),
                        results,
                        LadderFrontEndErrorCode.ErrorTypeMismatchFB,
                        token
                        );
                    return;
                }
            }
        }

        /// <summary>
        /// Runs the label checks on every variable argument of the block's elements (the circuit's
        /// cells, or the circuits of a function/function-block box's arguments), each element once;
        /// an undefined label that now parses to a defined one replaces the argument.
        /// </summary>
        public override void Check(IEditableResultSet results)
        {
            // Only a CircuitBlockGrid or a PouCompositeGrid contributes grids; any other block
            // type leaves the list empty, so nothing is checked.
            List<FlatGrid> grids = new List<FlatGrid>();
            if (LadderBlockGrid is CircuitBlockGrid)
            {
                grids.Add((LadderBlockGrid as CircuitBlockGrid).FlatGrid);
            }
            else if (LadderBlockGrid is PouCompositeGrid)
            {
                PouCompositeGrid pou = LadderBlockGrid as PouCompositeGrid;
                // Input argument grids come before output ones; arguments that are not circuit
                // blocks have no flat grid and are skipped.
                foreach (ArgGrid argGrid in pou.InGrids.Concat(pou.OutGrids))
                {
                    if (argGrid is CircuitBlockArgGrid)
                    {
                        grids.Add((argGrid as CircuitBlockArgGrid).FlatGrid);
                    }
                }
            }

            // An element can occupy several cells and could turn up again in a later grid; this
            // set, shared across all grids, makes the first cell reached stand for the element.
            HashSet<object> done = new HashSet<object>();
            foreach (FlatGrid grid in grids)
            {
                // Sorting by row then column makes that first cell the top-left one, so a
                // multi-cell element is always reported at the same position.
                foreach (KeyValuePair<GridPos, Cell> entry in grid.Cells.OrderBy(e => e.Key.Row).ThenBy(e => e.Key.Col))
                {
                    ElementCell cell = entry.Value as ElementCell;
                    if (cell == null || cell.Element == null || !done.Add(cell.Element))
                    {
                        continue;
                    }
                    foreach (CircuitElementVariableArg arg in cell.Element.Args.OfType<CircuitElementVariableArg>())
                    {
                        Variable variable = arg.Variable;
                        // Comparing the error count before and after the undefined-label step
                        // shows whether it recorded anything; if it did, the argument keeps its
                        // old variable and the remaining checks are skipped for it.
                        int errors = results.ErrorCount;
                        CheckAndTranslateUndefinedLabel(ref variable, entry.Key, results);
                        if (results.ErrorCount != errors)
                        {
                            continue;
                        }
                        // Stores the possibly re-parsed variable so the following checks and the
                        // element itself use it.
                        arg.Variable = variable;
                        CheckFailElement(variable, entry.Key, results);
                        CheckVariable(variable, entry.Key, results);
                        CheckForFBArrayIndices(variable, entry.Key, results);
                    }
                }
            }
        }

        /// <summary>
        /// Records an error with no tokens; the location is given both relative to the grid and as
        /// an absolute location of body id, this block's id and the cell.
        /// </summary>
        private void CreateErrorResult(GridPos pos, IEditableResultSet results, uint ErrorCode)
        {
            List<string> token = new List<string>();
            results.RecordError
                (
                    ErrorCode,
                    new LadderGridLocation(pos),
                    true,
                    false,
                    new AbsoluteLadderLocation(new PouLocation(new PouId(PlatformAdapter.BodyId)), new BlockLocation(LadderBlockGrid.Id), new LadderGridLocation(pos)),
                    token
                );
        }

        /// <summary>
        /// Same as the overload above, but passes the caller's tokens with the error.
        /// </summary>
        private void CreateErrorResult(GridPos pos, IEditableResultSet results, uint ErrorCode, List<string> token)
        {
            results.RecordError
                (
                    ErrorCode,
                    new LadderGridLocation(pos),
                    true,
                    false,
                    new AbsoluteLadderLocation(new PouLocation(new PouId(PlatformAdapter.BodyId)), new BlockLocation(LadderBlockGrid.Id), new LadderGridLocation(pos)),
                    token
                );
        }

        /// <summary>
        /// 不定義ラベルをチェック。arg置き換え時は必ず元の変数のディープコピー（PlatformAdapter.CloneVariableを使用）をこのメソッドに渡すこと
        /// </summary>　
        private void CheckAndTranslateUndefinedLabel(ref Variable arg, GridPos pos, IEditableResultSet results)
        {
            // A null argument has nothing to check or replace.
            if (arg == null)
            {
                return;
            }

            // cloneTemp holds the re-parsed copy; isTemp stays true while that copy still has an
            // undefined part and decides whether the adapter is told of a change.
            Variable cloneTemp = null;
            bool isTemp = true;
            if (PlatformAdapter.HasUndefinedVariable(arg))
            {
                // Turning the variable into its user string and parsing it back lets a label that
                // is now defined come back as a defined variable instead of an undefined one.
                cloneTemp = PlatformAdapter.UserStringToVariable(PlatformAdapter.VariableToUserString(arg), VariableType.NONE);
                if (cloneTemp is InstanceMember)
                {
                    // For an instance member, the owning block's type is looked up in the
                    // adapter's label database to see whether it is a system structure.
                    TypeInfo ti = new TypeInfoUtil().GetTypeInfo(((InstanceMember)cloneTemp).Block, PlatformAdapter.LabelDatabase);
                    string member = PlatformAdapter.VariableToUserString(((InstanceMember)cloneTemp).Member);
                    // Members S, C and N of a system structure instance are never treated as
                    // undefined; the copy is dropped and no error is recorded for the argument.
                    if (ti is SystemStructTypeInfo && (("S" == member) || ("C" == member) || ("N" == member)))
                    {
                        cloneTemp = null; //undefinedとして処理しないように
                        return;
                    }
                }
            }

            // Only a copy that is still undefined is an error here; its token is the copy's user
            // string.
            if (PlatformAdapter.HasUndefinedVariable(cloneTemp))
            {
                List<string> token = new List<string>();
                token.Add(PlatformAdapter.VariableToUserString(cloneTemp));
                results.RecordError(
                    LadderFrontEndErrorCode.UndefinedLabel,
                    new LadderGridLocation(pos),
                    true,
                    false,
                    new AbsoluteLadderLocation(new PouLocation(new PouId(PlatformAdapter.BodyId)), new BlockLocation(LadderBlockGrid.Id), new LadderGridLocation(pos)),
                    token
                    );
            }
            else
            {
                // The copy is fully defined, so a replacement below counts as a change.
                isTemp = false;
            }

            // No copy exists when the argument had nothing undefined or parsing gave null; the
            // original argument is then checked directly.
            if (cloneTemp == null)
            {
                //解析対象のargが未定義の場合
                if (PlatformAdapter.HasUndefinedVariable(arg))
                {
                    List<string> token = new List<string>();
                    token.Add(PlatformAdapter.VariableToUserString(arg));
                    results.RecordError(
                        LadderFrontEndErrorCode.UndefinedLabel,
                        new LadderGridLocation(pos),
                        true,
                        false,
                        new AbsoluteLadderLocation(new PouLocation(new PouId(PlatformAdapter.BodyId)), new BlockLocation(LadderBlockGrid.Id), new LadderGridLocation(pos)),
                        token
                        );
                    return;
                }
            }
            else
            {
                // The argument is replaced even when the copy is still undefined; Check then sees
                // the recorded error and does not store it.
                arg = cloneTemp;
                if (isTemp == false)
                {
                    PlatformAdapter.IsChangedUndefinedLabelToDefined = true;//変数は変更されたことを通知
                }
            }
        }

        /// <summary>
        /// Reports NotExistLabel with one empty token for a defined label whose user string cannot
        /// be produced; an exception from the conversion is swallowed and treated like an empty
        /// name.
        /// </summary>
        private void CheckFailElement(Variable arg, GridPos pos, IEditableResultSet results)
        {
            if (arg == null)
            {
                return;
            }

            //　#Defineチェック
            if (arg is DefinedLabel)
            {
                // 空白の場合は、存在しないメッセージを出力する
                string tokenName = null;
                try
                {
                    tokenName = PlatformAdapter.VariableToUserString(arg);
                }
                catch
                {
                    //ここでは何もしていません。
                }

                if (String.IsNullOrEmpty(tokenName))
                {
                    List<string> token = new List<string>();
                    token.Add("");
                    results.RecordError(
                        LadderFrontEndErrorCode.NotExistLabel,
                        new LadderGridLocation(pos),
                        true,
                        false,
                        new AbsoluteLadderLocation(new PouLocation(new PouId(PlatformAdapter.BodyId)), new BlockLocation(LadderBlockGrid.Id), new LadderGridLocation(pos)),
                        token
                    );
                }
            }
        }

        /// <summary>
        /// Modifyされたvariable,定数のとき、変換後のvariableを取る。定数が含む記号で書けるvariableの時、エラーとする
        /// </summary>
        private void CheckVariable(Variable arg, GridPos pos, IEditableResultSet results)
        {
            if (arg == null)
            {
                return;
            }
            ModifiedVariable modifierVar = arg as ModifiedVariable;
            if (modifierVar == null)
            {
                return;
            }
            Variable modifier = modifierVar.Modifier;
            Variable baseVar = modifierVar.Base;
            // Only a modified variable whose modifier is a KsConst or whose base is a defined
            // label is re-checked; other modified variables pass.
            if (!(modifier is KsConst) && !(baseVar is DefinedLabel))
            {
                return;
            }

            // The user string is parsed again by the common parser, which reports a problem
            // through errorCode; exceptions are swallowed and only a nonzero code left behind is
            // recorded.
            uint errorCode = 0;
            try
            {
                PlatformAdapter.UserStringToVariableForCommon(PlatformAdapter.VariableToUserString(arg), ref errorCode, VariableType.NONE);
            }
            catch
            {
                //ここでは何もしていません。
            }
            // The parser's own code becomes the recorded error code, with no tokens.
            if (errorCode != 0)
            {
                List<string> token = new List<string>();
                results.RecordError(
                    errorCode,
                    new LadderGridLocation(pos),
                    true,
                    false,
                    new AbsoluteLadderLocation(new PouLocation(new PouId(PlatformAdapter.BodyId)), new BlockLocation(LadderBlockGrid.Id), new LadderGridLocation(pos)),
                    token
                    );
            }
        }


    }

    /// <summary>
    /// FBの入出力引数に使われているインスタンスメンバーが、FBのインスタンスと一致しているかをチェックするチェッカー
    /// </summary>
    internal class FunctionBlockInstanceArgsConsistencyChecker : AbstractActiveChecker
    {
        LadderBlockGrid LadderBlockGrid;
        PlatformAdapter PlatformAdapter;

        public FunctionBlockInstanceArgsConsistencyChecker(LadderBlockGrid LadderBlockGrid, PlatformAdapter pad)
        {
            this.LadderBlockGrid = LadderBlockGrid;
            this.PlatformAdapter = pad;
        }

        /// <summary>
        /// Only a function-block box with a non-null instance is checked.
        /// </summary>
        public override void Check(IEditableResultSet results)
        {
            FunctionBlockCompositeGrid fbGrid = LadderBlockGrid as FunctionBlockCompositeGrid;
            if (fbGrid == null)
            {
                return;
            }

            Variable instance = fbGrid.FunctionBlock.Instance;
            if (instance == null)
            {
                return;
            }

            //未定義のインスタンスはここではチェックしない
            if (instance is UndefinedLabel
                || (PlatformAdapter.IsM2GProject() && PlatformAdapter.HasUndefinedVariable(instance)))
            {
                return;
            }

            // Set by the first member found that belongs to another instance; it ends both scans,
            // so at most one error is recorded per box.
            bool mismatched = false;

            //入力側：コイルに別インスタンスのメンバーが使われているか
            foreach (ArgGrid inGrid in fbGrid.InGrids)
            {
                // The inner break leaves only the cell loop; this test stops the argument loop as
                // well.
                if (mismatched)
                {
                    break;
                }
                CircuitBlockArgGrid argGrid = inGrid as CircuitBlockArgGrid;
                if (argGrid == null)
                {
                    continue;
                }
                foreach (KeyValuePair<GridPos, Cell> entry in argGrid.FlatGrid.Cells)
                {
                    SingleCellElementCell cell = entry.Value as SingleCellElementCell;
                    // On the input side only coils are inspected, and a member matches when its
                    // owning block Equals the box's instance.
                    if (cell == null || cell.Element == null || !cell.Element.IsCoil)
                    {
                        continue;
                    }
                    InstanceMember member = cell.Variable as InstanceMember;
                    if (member != null && !instance.Equals(member.Block))
                    {
                        mismatched = true;
                        break;
                    }
                }
            }

            //出力側：接点に別インスタンスのメンバーが使われているか
            foreach (ArgGrid outGrid in fbGrid.OutGrids)
            {
                // A mismatch already found on the input side skips this scan entirely.
                if (mismatched)
                {
                    break;
                }
                CircuitBlockArgGrid argGrid = outGrid as CircuitBlockArgGrid;
                if (argGrid == null)
                {
                    continue;
                }
                foreach (KeyValuePair<GridPos, Cell> entry in argGrid.FlatGrid.Cells)
                {
                    SingleCellElementCell cell = entry.Value as SingleCellElementCell;
                    // The inverse of the input test: coils are skipped here.
                    if (cell == null || cell.Element == null || cell.Element.IsCoil)
                    {
                        continue;
                    }
                    InstanceMember member = cell.Variable as InstanceMember;
                    if (member != null && !instance.Equals(member.Block))
                    {
                        mismatched = true;
                        break;
                    }
                }
            }

            // The error is placed at row 0 of the box's input-name column, not at the offending
            // cell.
            if (mismatched)
            {
                CreateErrorResult(
                    new GridPos(fbGrid.Geometry.InNameCol, 0),
                    results,
                    LadderFrontEndErrorCode.NotAcceptableInputVariableInFBError
                    );
            }
        }

        /// <summary>
        /// Records the error with no tokens, located relative to the grid and absolutely by body
        /// id, block id and cell.
        /// </summary>
        private void CreateErrorResult(GridPos pos, IEditableResultSet results, uint ErrorCode)
        {
            List<string> token = new List<string>();
            results.RecordError
                (
                    ErrorCode,
                    new LadderGridLocation(pos),
                    true,
                    false,
                    new AbsoluteLadderLocation(new PouLocation(new PouId(PlatformAdapter.BodyId)), new BlockLocation(LadderBlockGrid.Id), new LadderGridLocation(pos)),
                    token
                );
        }
    }
}
