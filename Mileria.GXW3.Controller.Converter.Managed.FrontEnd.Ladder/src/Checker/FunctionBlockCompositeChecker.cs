/*
 * Checks one function block composite node of a ladder tree in two passes. Check first scans each
 * child for the MC, MCR and NOPLF elements, and then walks the tree depth first to check PHASE,
 * PHASECHG and PHASEEND. The walk passes down three things: a tree path, an EN flag and one
 * dictionary shared by the whole recursion. Checks on a single instruction run as each element is
 * met: the platform option, use inside an FB or FUN POU, the left bus connection, the EN
 * connection and duplicates. The pairing rules run only after the walk has finished, using the
 * nodes the dictionary collected.
 */
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Checker
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Mileria.GXW3.Domain.Managed.Grid;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Domain.Managed.Lang.Checker;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
    using Mileria.GXW3.Domain.Managed.Mil;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
	using Mileria.GXW3.Utility.Managed.Checker;
    
    /// <summary>
    /// FBブロックLAD情報チェック (FBブロック/ブロック判定コマンド(MC,NOPLF)チェック)
    /// </summary>
    internal class FunctionBlockCompositeChecker : AbstractActiveChecker
    {
        /// <summary>
        /// 禁止リスト
        /// </summary>
        private static HashSet<string> Prohibited =
            new HashSet<string>() { "MC", "MCR", "NOPLF" };

        /// <summary>
        /// 対象のFBブロック
        /// </summary>
        private FunctionBlockCompositeNode FunctionBlockComposite;

        /// <summary>
        /// PlatformAdapter
        /// </summary>
        private PlatformAdapter PlatformAdapter;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="functionBlockComposite">対象のファンクションブロック</param>
        /// <param name="pad">PlatformAdapter</param>
        internal FunctionBlockCompositeChecker(FunctionBlockCompositeNode functionBlockComposite, PlatformAdapter pad)
        {
            // Both values are only stored here; Check uses the composite at once, but the adapter
            // is used only after a PHASE, PHASECHG or PHASEEND element is found.
            this.FunctionBlockComposite = functionBlockComposite;

            this.PlatformAdapter = pad;
        }

        /// <summary>
        /// FBブロック判定コマンド チェック
        /// </summary>
        /// <param name="results">エラー報告オブジェクト</param>
        public override void Check(IEditableResultSet results)
        {
            // 子要素をチェックする
            foreach (LadderTreeNode child in FunctionBlockComposite.Children)
            {
                // Each prohibited name is tested on its own, so a child holding both MC and MCR
                // gives two errors, and each child that holds one adds its own; all of them point
                // at the composite's position, not the child's.
                foreach (string element in Prohibited)
                {
                    if (child.HasElement(element))
                    {
                        // Column 0, row 0 is used when the composite's ladder location is not a
                        // grid location.
                        GridPos pos = new GridPos(0, 0);
                        LadderGridLocation ladloc = FunctionBlockComposite.SourceLocation.LadderLocation as LadderGridLocation;

                        if (ladloc != null)
                        {
                            pos = new GridPos(ladloc.GridPos.Col, ladloc.GridPos.Row);
                        }

                        // エレメントエラーを出力する
                        results.RecordError(LadderFrontEndErrorCode.FBNotUsedOperator, new LadderGridLocation(pos), true, false, new AbsoluteLadderLocation(new PouLocation(FunctionBlockComposite.PouDef.PouId), new BlockLocation(FunctionBlockComposite.Id), new LadderGridLocation(pos)));
                    }
                }
            }

            // 子要素の座標位置をチェックする
            this.CheckElementLocation(results);
        }

        /// <summary>
        ///  子要素の座標位置をチェックする
        /// </summary>
        /// <param name="results">エラー報告オブジェクト</param>
        private void CheckElementLocation(IEditableResultSet results)
        {
            // 深さ優先順でPHASEの位置を確認する
            this.CheckPHASE(FunctionBlockComposite, new LadderTreeLocation(), results);
        }

        /// <summary>
        /// 深さ優先順でPHASEの位置を確認する
        /// </summary>
        /// <param name="cn">LADツリーの子要素</param>
        /// <param name="loc">親からみたパス</param>
        /// <param name="results">エラー報告オブジェクト</param>
        private void CheckPHASE(LadderTreeNode cn, LadderTreeLocation loc, IEditableResultSet results)
        {
            // Maps each PHASE-family operator to the first node found with it; the recursion fills
            // it, and it is read only once the whole tree has been walked, so pairing is judged
            // over the entire composite rather than per branch.
            Dictionary<MilOperator, LadderTreeNode> commandLocs = new Dictionary<MilOperator, LadderTreeNode>();
            this.CheckPHASERecursive(cn, loc, commandLocs, results, false);

            // When no PHASE-family element was found, no pairing error is possible.
            if (0 < commandLocs.Count)
            {
                // A PHASE counts as paired if either PHASECHG or PHASEEND exists: PHASE plus
                // PHASEEND passes, while PHASE alone fails; pairing errors carry the root path
                // passed in but the source location of the stored node.
                if (commandLocs.ContainsKey(MilOperator.PHASE) && !commandLocs.ContainsKey(MilOperator.PHASECHG) && !commandLocs.ContainsKey(MilOperator.PHASEEND))
                {
                    results.RecordError(LadderFrontEndErrorCode.NotPairPHASE, loc, false, false, (commandLocs[MilOperator.PHASE] as LadderFrontEndTreeNode).SourceLocation);
                }

                // Each of PHASECHG and PHASEEND without any PHASE is its own error, so both of
                // them with no PHASE give two errors.
                if (commandLocs.ContainsKey(MilOperator.PHASECHG) && !commandLocs.ContainsKey(MilOperator.PHASE))
                {
                    results.RecordError(LadderFrontEndErrorCode.NotPairPHASE, loc, false, false, (commandLocs[MilOperator.PHASECHG] as LadderFrontEndTreeNode).SourceLocation);

                }

                if (commandLocs.ContainsKey(MilOperator.PHASEEND) && !commandLocs.ContainsKey(MilOperator.PHASE))
                {
                    results.RecordError(LadderFrontEndErrorCode.NotPairPHASE, loc, false, false, (commandLocs[MilOperator.PHASEEND] as LadderFrontEndTreeNode).SourceLocation);
                }
            }
        }

        /// <summary>
        /// 深さ優先順の子引数チェック処理
        /// </summary>
        /// <param name="cn">子要素</param>
        /// <param name="loc">親からみたパス</param>
        /// <param name="results">エラー報告オブジェクト</param>
        /// <param name="commandLocs">PHASEコマンドの位置情報</param>
        /// <param name="bIsEn">ENならTrue、Falseならそれ以外</param>
        private void CheckPHASERecursive(LadderTreeNode cn, LadderTreeLocation loc, Dictionary<MilOperator, LadderTreeNode> commandLocs, IEditableResultSet results, bool bIsEn)
        {
            // Only AND, OR and element nodes are handled; a node of any other type ends the walk
            // on that branch without visiting its children.
            if (cn is AndCircuitCompositeNode)
            {
                // 子要素の数
                int count = ((AndCircuitCompositeNode)cn).Children.Count;

                // 親がENならTrue
                if (bIsEn)
                {
                    // Once an enclosing AND series has been found to end in an EN coil, the flag
                    // is passed down unchanged and is not evaluated again.
                    for (int index = 0; index < count; index++)
                    {
                        // 小要素
                        LadderTreeNode node = ((AndCircuitCompositeNode)cn).Children[index];
                        // Each child's path is this node's path with the child's index appended;
                        // IsNextToBus later inspects this path.
                        this.CheckPHASERecursive(node, loc.AppendAndCreate(index), commandLocs, results, bIsEn);
                    }
                }
                else
                {
                    // 末尾がENならTrue
                    bool bFlag = this.IsEn(((AndCircuitCompositeNode)cn).Children[count - 1] as LadderTreeElementNode);
                    // The flag comes from this AND node's last child, so a series such as PHASE
                    // followed by an EN coil gives the PHASE a true flag, and so do nested
                    // branches; a last child that is not an element node casts to null, which
                    // makes IsEn false.
                    for (int index = 0; index < count; index++)
                    {
                        // 小要素
                        LadderTreeNode node = ((AndCircuitCompositeNode)cn).Children[index];
                        this.CheckPHASERecursive(node, loc.AppendAndCreate(index), commandLocs, results, bFlag);
                    }
                }
            }
            else if (cn is OrCircuitCompositeNode)
            {
                // 子要素の数
                int count = ((OrCircuitCompositeNode)cn).Children.Count;

                for (int index = 0; index < count; index++)
                {
                    // 小要素
                    LadderTreeNode node = ((OrCircuitCompositeNode)cn).Children[index];
                    // OR branches inherit the flag as it is, and the OR-specific PHASE check runs
                    // only after all branches are visited, so errors from inside the branches are
                    // recorded first.
                    this.CheckPHASERecursive(node, loc.AppendAndCreate(index), commandLocs, results, bIsEn);
                }

                // PHASEがORに記入された場合エラー
                this.CheckUsePHASEOrCircuit(cn as OrCircuitCompositeNode, loc, results);
            }
            else if (cn is LadderTreeElementNode)
            {
                // The operator is matched by its name string, while the dictionary is keyed by
                // MilOperator; any other operator is passed over.
                switch ((cn as LadderTreeElementNode).CircuitElement.OperatorType)
                {
                    case "PHASE":
                        // PHASE命令使用確認
                        this.CheckUsePhaseInstruction(cn, loc, results);

                        // PHASEでのファンクションブロック/ファンクションの使用確認
                        this.CheckUsePhaseFbFunPou(cn, loc, results);

                        // 左バス接続確認
                        this.CheckConnectPhaseLeftbar(cn, loc, results);

                        // The flag reflects the nearest enclosing AND series that set it, so a
                        // PHASE whose series does not end in an EN coil gets this error.
                        if (!bIsEn)
                        {
                            results.RecordError(LadderFrontEndErrorCode.NotPHASEConnectEN, loc, true, false, (cn as LadderFrontEndTreeNode).SourceLocation);
                        }

                        // Only the first PHASE is stored for the pairing check; each later PHASE
                        // is recorded as a DuplicationPHASE error.
                        if (!commandLocs.ContainsKey(MilOperator.PHASE))
                        {
                            commandLocs.Add(MilOperator.PHASE, cn);
                        }
                        else
                        {
                            results.RecordError(LadderFrontEndErrorCode.DuplicationPHASE, loc, true, false, (cn as LadderFrontEndTreeNode).SourceLocation);
                        }

                        break;

                    case "PHASECHG":
                        // PHASE命令使用確認
                        this.CheckUsePhaseInstruction(cn, loc, results);

                        // PHASEでのファンクションブロック/ファンクションの使用確認
                        this.CheckUsePhaseFbFunPou(cn, loc, results);

                        // Unlike PHASE, a repeated PHASECHG (and, below, a repeated PHASEEND) is
                        // not reported; only the first one is stored.
                        if (!commandLocs.ContainsKey(MilOperator.PHASECHG))
                        {
                            commandLocs.Add(MilOperator.PHASECHG, cn);
                        }

                        break;

                    case "PHASEEND":
                        // PHASE命令使用確認
                        this.CheckUsePhaseInstruction(cn, loc, results);

                        // PHASEでのファンクションブロック/ファンクションの使用確認
                        this.CheckUsePhaseFbFunPou(cn, loc, results);

                        if (!commandLocs.ContainsKey(MilOperator.PHASEEND))
                        {
                            commandLocs.Add(MilOperator.PHASEEND, cn);
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Resolves a POU id to its entity element and returns whether that element's parent is an
        /// FB or FUN POU; an id that is not a PouId, or one with no element, gives false, and the
        /// provider opened for each call is disposed by the using block, also on the early return.
        /// </summary>
        private bool IsFbFunPou(Id pouId)
        {
            if (!(pouId is PouId))
            {
                return false;
            }

            IElement element = null;
            using (EntityProvider provider = new EntityProvider())
            {
                element = provider.FindElement((pouId as PouId).ElementId);
                if (element == null)
                {
                    return false;
                }

                return element.Parent is IFbPou || element.Parent is IFunPou;
            }
        }

        #region PHASE命令チェック

        /// <summary>
        /// PHASE命令チェック
        /// </summary>
        /// <param name="cn">子要素</param>
        /// <param name="loc">親からみたパス</param>
        /// <param name="results">エラー報告オブジェクト</param>
        private void CheckUsePhaseInstruction(LadderTreeNode cn, LadderTreeLocation loc, IEditableResultSet results)
        {
            // M2GではPHASE命令はエラー
            if(PlatformAdapter.IsM2GProject())
            {
                // On an M2G project every PHASE-family element gets this error and returns before
                // the option check, so the two errors never appear together.
                results.RecordError(302059561u, loc, true, false, (cn as LadderFrontEndTreeNode).SourceLocation);
                return;
            }

            // On other projects the platform must report the PHASE instruction as usable.
            if(!this.PlatformAdapter.IsUsePhaseInstruction())
            {
                results.RecordError(LadderFrontEndErrorCode.NoPHASEOption, loc, true, false, (cn as LadderFrontEndTreeNode).SourceLocation);
            }
        }

        #endregion

        #region PHASE命令ORチェック

        /// <summary>
        /// PHASE命令ORチェック
        /// </summary>
        /// <param name="cs">親回路要素</param>
        /// <param name="loc">親からみたパス</param>
        /// <param name="results">エラー報告オブジェクト</param>
        private void CheckUsePHASEOrCircuit(OrCircuitCompositeNode cs, LadderTreeLocation loc, IEditableResultSet results)
        {
            LadderTreeNode phaseNode = null;

            // 子要素の数
            int count = cs.Children.Count;

            // A function block directly under the OR node turns off the whole OR check.
            for (int index = 0; index < count; index++)
            {
                if (cs.Children[index] is FunctionBlockNode)
                {
                    return;
                }
            }

            // Only direct children and the direct children of AND branches are searched, so a
            // PHASE nested deeper goes unseen; the first PHASE found gives the only OrPHASE error
            // for this OR node.
            for (int index = 0; index < count; index++)
            {
                // 小要素
                LadderTreeNode node = cs.Children[index];
                if (node is AndCircuitCompositeNode)
                {
                    phaseNode = (node as AndCircuitCompositeNode).Children.Find(p => (p is LadderTreeElementNode) && (p as LadderTreeElementNode).CircuitElement.OperatorType.Equals("PHASE"));
                    // A PHASE inside an AND branch is reported only if it is a front-end tree
                    // node, whose source location the error needs; if not, the search moves on to
                    // the next branch.
                    if (phaseNode != null && phaseNode is LadderFrontEndTreeNode)
                    {
                        // エレメントエラーを出力する
                        results.RecordError(LadderFrontEndErrorCode.OrPHASE, loc, true, false, (phaseNode as LadderFrontEndTreeNode).SourceLocation);
                        return;
                    }
                }
                else if (node is LadderTreeElementNode && (node as LadderTreeElementNode).CircuitElement.OperatorType.Equals("PHASE"))
                {
                    // エレメントエラーを出力する
                    results.RecordError(LadderFrontEndErrorCode.OrPHASE, loc, true, false, (node as LadderFrontEndTreeNode).SourceLocation);
                    return;
                }
            }
        }
        #endregion

        #region PHASE左バス接続チェック

        /// <summary>
        /// PHASEの左バス接続チェック
        /// </summary>
        /// <param name="cn">子要素</param>
        /// <param name="loc">親からみたパス</param>
        /// <param name="results">エラー報告オブジェクト</param>
        private void CheckConnectPhaseLeftbar(LadderTreeNode cn, LadderTreeLocation loc, IEditableResultSet results)
        {
            // This runs for every PHASE, so a PHASE may get this error as well as the OR or EN
            // errors.
            if (!this.IsNextToBus(loc))
            {
                // エレメントエラーを出力する
                results.RecordError(LadderFrontEndErrorCode.ConnectPHASEConLesAndLeftbar, loc, true, false, (cn as LadderFrontEndTreeNode).SourceLocation);
            }
        }

        #endregion

        #region PHASEでのFBブロック/ファンクション確認チェック

        /// <summary>
        /// PHASEでのFBブロック/ファンクションの使用確認
        /// </summary>
        /// <param name="cn">子要素</param>
        /// <param name="loc">親からみたパス</param>
        /// <param name="results">エラー報告オブジェクト</param>
        private void CheckUsePhaseFbFunPou(LadderTreeNode cn, LadderTreeLocation loc, IEditableResultSet results)
        {
            // Both null checks short-circuit, so an element with no source location or no POU
            // location is never reported here.
            if ((cn as LadderTreeElementNode).SourceLocation != null &&
                (cn as LadderTreeElementNode).SourceLocation.PouLocation != null && IsFbFunPou((cn as LadderTreeElementNode).SourceLocation.PouLocation.PouId))
            {
                // エレメントエラーを出力する
                results.RecordError(LadderFrontEndErrorCode.UseInFbFunProgram, loc, true, false, (cn as LadderFrontEndTreeNode).SourceLocation);
            }

        }

        #endregion

        /// <summary>
        /// 固定回路要素「エネーブル出力命令引数設定」のチェック処理
        /// </summary>
        /// <param name="cn">子要素(コイルなど)</param>
        /// <returns>
        /// 引数「cn」がエネーブル出力命令引数設定の場合はTrue、それ以外はFalse
        /// </returns>
        private bool IsEn(LadderTreeElementNode cn)
        {
            // 引数がnullではないなら
            if (cn != null && cn.CircuitElement != null && cn.CircuitElement.IsCoil && cn.CircuitElement.Args != null && 0 < cn.CircuitElement.Args.Count)
            {
                // Only the first argument of a coil is inspected.
                CircuitElementVariableArg variableArg = cn.CircuitElement.Args[0] as CircuitElementVariableArg;
                // A defined label counts as EN when its LabelId row id is -2; an undefined label
                // counts when its name is exactly "EN".
                if (variableArg != null && variableArg.Variable is InstanceMember && (variableArg.Variable as InstanceMember).Member is DefinedLabel)
                {
                    if (-2 == (((variableArg.Variable as InstanceMember).Member as DefinedLabel).Id as LabelId).RowId)
                    {
                        return true;
                    }
                }
                else if (variableArg != null && variableArg.Variable is InstanceMember && (variableArg.Variable as InstanceMember).Member is UndefinedLabel && ((variableArg.Variable as InstanceMember).Member as UndefinedLabel).Name.Equals("EN"))
                {
                    return true;
                }
            }

            return false;
        }
        #region チェック処理 その他

        /// <summary>
        /// 座標から左バスに接続されているか否かを判定する
        /// </summary>
        /// <param name="loc">回路エレメントの位置</param>
        /// <returns>座標が左バスに接続されていれば真</returns>
        private bool IsNextToBus(LadderTreeLocation loc)
        {
            // The path holds one child index per level, starting from the root passed to
            // CheckPHASE.
            LinkedList<int> sequence = loc.Sequence;
            
            // Only the odd positions (1, 3, 5 …) must be zero, and even positions may hold any
            // index: the sequence 2,0,1,0 passes, 0,1 fails because position 1 holds 1, and an
            // empty or one-entry path always passes.
            for (int i = 1; i < sequence.Count; i += 2)
            {
                if (sequence.ElementAt(i) != 0) return false;
            }

            return true;
        }

        #endregion
    }
}
