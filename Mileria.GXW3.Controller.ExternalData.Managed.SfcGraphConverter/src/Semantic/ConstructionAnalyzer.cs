/*
 * Splits a parsed step list into connected parts and reports structural traits as bit flags.
 * Analyze first calls splitGraph. For each step not yet seen, splitGraph walks every reachable
 * node through visit and the visitNode overloads, stamps each with the current graphId and
 * collects the part as an array. Analyze then ORs in SeparatedSfcGraph when there is more than one
 * part, MultipleInitialSteps when a single part holds more than one start step, and ContainJump
 * when any part holds a JumpStep.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Model;

namespace Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Semantic
{
    /// <summary>
    /// Check the structure construction of SFCGraph
    /// and generate the repository of all nodes in SFCGraph
    /// </summary>
    internal class ConstructionAnalyzer
    {
        /// <summary>
        /// Number of the part being collected. It is reset to 1 at the start of each split and
        /// raised by one after each part, so parts are numbered 1, 2, 3 in list order.
        /// </summary>
        ulong graphId = 1;

        // 処理対象を参照する場合
        public bool effectJumpStep;
        /// <summary>
        /// Nodes reached in the current walk. It exists only while splitGraph collects one part and
        /// is null between parts, so checkVisit must only run inside such a walk.
        /// </summary>
        List<SfcNode> visitList;

        /// <summary>
        /// Check the structure construction of SFCGraph
        /// </summary>
        public UInt32 Analyze(StepList list)
        {
            // Starts at zero (no flags), and one bit is ORed in per trait; a list in two parts
            // that also holds a jump yields 2 | 4 = 6.
            UInt32 result = (uint)SfcGraphConverter.SupportableSfcGraph;

            List<SfcNode[]> subgraphs = splitGraph(list);

            // 複数
            if (subgraphs.Count > 1)
                result |= (uint)SfcGraphConverter.SeparatedSfcGraph;

            // Start steps are counted per part, not over the whole list: two parts with one start
            // step each set only SeparatedSfcGraph.
            if (checkMutilEntryGraph(subgraphs))
                result |= (uint)SfcGraphConverter.MultipleInitialSteps;

            if (checkContainJump(subgraphs))
                result |= (uint)SfcGraphConverter.ContainJump;
            return result;
        }

        /// <summary>
        /// check graph whether contained jump steps.
        /// </summary>
        private bool checkContainJump(List<SfcNode[]> list)
        {
            foreach (var graph in list)
            {
                if (checkContainJump(graph))
                    return true;
            }
            return false;
        }

        private bool checkContainJump(SfcNode[] graph)
        {
            int count = countJumpStep(graph);
            return count > 0;
        }

        int countJumpStep(SfcNode[] list)
        {
            return list.Count
                (s => s is JumpStep)
                ;
        }

        /// <summary>
        /// check graph whether contained multiple inital steps.
        /// </summary>
        private bool checkMutilEntryGraph(List<SfcNode[]> list)
        {
            foreach (var graph in list)
            {
                if (checkMutilEntryGraph(graph))
                    return true;
            }
            return false;
        }

        private bool checkMutilEntryGraph(SfcNode[] graph)
        {
            int count = countStartStep(graph);
            return count > 1;
        }

        int countStartStep(SfcObject[] list)
        {
            return list.Count
                (s => s is Step && (s as Step).startStep)
                ;
        }

        /// <summary>
        /// Returns true to stop the walk, for a null link or a node already in visitList; otherwise
        /// it records the node and stamps its graphId. The lookup is a linear scan, so a walk grows
        /// quadratically with part size.
        /// </summary>
        private bool checkVisit(SfcNode node)
        {
            if (node == null)
                return true;

            // check if node exist in visitList
            bool isExist = visitList.Exists(
                s => s == node
                );
            if (isExist)
                return true;

            // add node into visitList
            visitList.Add(node);

            // 所属先のグラフを記録
            node.graphId = graphId;
            return false;
        }

        /// <summary>
        /// Walks from each entry of list.list in order and skips an entry already collected by an
        /// earlier walk. For example, steps A and B joined by transition T, plus an unlinked step
        /// C, give [A, T, B] with graphId 1 and [C] with graphId 2.
        /// </summary>
        private List<SfcNode[]> splitGraph(StepList list)
        {
            var nodeList = new List<SfcNode>();
            var splitList = new List<SfcNode[]>();

            // ID初期化
            graphId = 1;

            // リストの先頭要素から結合テーブルを作成
            foreach (var step in list.list)
            {
                // 解析済みの場合はスルー
                if (nodeList.Exists(s => s == step)) continue;

                // 結合リストの新規作成
                visitList = new List<SfcNode>();
                // 辿れるノードを全て探索（visitListに記録する）
                visit(step);

                // splitListに追加
                splitList.Add(visitList.ToArray());
                // nodeListに結合
                nodeList.AddRange(visitList);
                // visitListは解放する
                visitList = null;

                // 次のグラフ考慮
                graphId++;
            }
            return splitList;
        }

        /// <summary>
        /// Each type test is separate, so a node matching several types runs every matching
        /// overload; recursion depth grows with the longest path walked.
        /// </summary>
        private void visit(SfcNode node)
        {
            if (checkVisit(node)) return;

            // step
            if (node is Step)
                visitNode(node as Step);
            // jump_step
            if (node is JumpStep)
                visitNode(node as JumpStep);
            // transition
            if (node is Transition)
                visitNode(node as Transition);
            // selection-divergence
            if (node is SelectionDivergence)
                visitNode(node as SelectionDivergence);
            // synchronous-divergence
            if (node is SimultaneousDivergence)
                visitNode(node as SimultaneousDivergence);
            // selection-convergence
            if (node is SelectionConvergence)
                visitNode(node as SelectionConvergence);
            // synchronous-convergence
            if (node is SimultaneousConvergence)
                visitNode(node as SimultaneousConvergence);
        }

        /// <summary>
        /// Follows links in both directions so a part is found from any of its steps. When
        /// effectJumpStep is set, jumpPredecessor goes straight to an overload, not through visit.
        /// </summary>
        private void visitNode(Step node)
        {
            visit(node.predecessor);
            visit(node.successor);

            // 処理対象を参照する場合
            if (effectJumpStep)
            {
                // ジャンプ先が担当する場合
                visitNode(node.jumpPredecessor);
            }
        }

        /// <summary>
        /// Follows the target only when effectJumpStep is set; with its default false, a jump does
        /// not by itself join its part to its target's part.
        /// </summary>
        private void visitNode(JumpStep node)
        {
            // backward reference
            if (effectJumpStep)
                visit(node.target);
        }

        private void visitNode(Transition node)
        {
            visit(node.predecessor);
            visit(node.successor);
        }

        /// <summary>
        /// Divergences follow only their successor lists and convergences only their predecessor
        /// lists; the generic overload ignores a null list.
        /// </summary>
        private void visitNode(SelectionDivergence node)
        {
            visitNode(node.successorList);
        }

        private void visitNode(SimultaneousDivergence node)
        {
            visitNode(node.successorList);
        }

        private void visitNode(SelectionConvergence node)
        {
            visitNode(node.predecessorList);
        }

        private void visitNode(SimultaneousConvergence node)
        {
            visitNode(node.predecessorList);
        }

        private void visitNode<T>(List<T> list)
            where T : SfcNode
        {
            if (list == null)
                return;
            foreach (var src in list)
                visit(src);
        }
    }
}
