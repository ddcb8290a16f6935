/*
 * Gives each node a grid position, using the graphId values ConstructionAnalyzer stamped. Each
 * start step is put at x = graphId, y = 1. A forward walk from its successor then places each
 * later node one row below its predecessor, or on the same row for dummy steps and transitions,
 * with x = graphId throughout. A node that has a position counts as visited. A convergence is
 * placed only once every incoming branch has a position, one row below the lowest of them.
 */
using System.Collections.Generic;
using Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Model;

namespace Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Semantic
{
    /// <summary>
    /// Set <see cref="SfcNode"/>'s location
    /// </summary>
    internal class LocationAnalyzer
    {
        private const uint initY = 1;
        private const uint deltaY = 1;

        /// <summary>
        /// analyze each node's location
        /// </summary>
        public void Analyze(StepList list)
        {
            AnalyzeLocation(list);
        }

        private void AnalyzeLocation(StepList stepList)
        {
            foreach (var node in stepList.list)
            {
                // Only start steps seed the walk; other nodes get a position only if reached
                // forward from one.
                if (node.startStep)
                {
                    node.position = new SfcPosition
                    {
                        // 各グラフの起点は互いに重ならないような適当でいい処理
                        x = node.graphId,
                        y = initY
                    };

                    // 後続ノードを処理する
                    visit(node.successor);
                }
            }
        }

        /// <summary>
        /// Builds a new SfcPosition, so the position passed in, which getPosition may take from a
        /// predecessor, is left as it is.
        /// </summary>
        private void SetLocation(SfcNode node, SfcPosition position,
            uint delta = deltaY)
        {
            node.position = new SfcPosition
            {
                x = node.graphId,
                y = (position.y + delta)
            };
        }

        /// <summary>
        /// Reads predecessor.position, so the predecessor must already be placed, which the forward
        /// walk provides. A step at y = 3 followed by a DummyTransition puts the transition at y =
        /// 3; an ordinary transition goes to y = 4.
        /// </summary>
        private void SetLocation(SfcNode node, SfcNode predecessor,
            bool dummy = false)
        {
            SetLocation(node, predecessor.position,
                dummy ? 0 : deltaY
                );
        }

        /// <summary>
        /// Returns false without placing the node while any predecessor is unplaced.
        /// </summary>
        private bool SetLocation<T>(SfcNode node,
            List<T> predecessor)
            where T : SfcNode
        {
            var position = getPosition(predecessor);
            if (position == null)
                return false;
            SetLocation(node, position);
            return true;
        }

        /// <summary>
        /// A set position marks a node as done, so an unplaced convergence is tried again each time
        /// another branch reaches it.
        /// </summary>
        private bool checkVisit(SfcNode node)
        {
            if (node == null) return true;
            if (node.position != null) return true;

            return false;
        }

        /// <summary>
        /// The first matching case returns, so each node is handled by one overload, and the
        /// specific kinds are tested before Step.
        /// </summary>
        private void visit(SfcNode node)
        {
            if (checkVisit(node))
                return;

            // selection-divergence
            if (node is SelectionDivergence)
            {
                visitNode(node as SelectionDivergence);
                return;
            }
            // synchronous-divergence
            if (node is SimultaneousDivergence)
            {
                visitNode(node as SimultaneousDivergence);
                return;
            }
            // selection-convergence
            if (node is SelectionConvergence)
            {
                visitNode(node as SelectionConvergence);
                return;
            }
            // synchronous-convergence
            if (node is SimultaneousConvergence)
            {
                visitNode(node as SimultaneousConvergence);
                return;
            }
            // transition
            if (node is Transition)
            {
                visitNode(node as Transition);
                return;
            }
            // jump_step
            if (node is JumpStep)
            {
                visitNode(node as JumpStep);
                return;
            }
            // step
            if (node is Step)
                visitNode(node as Step);
        }

        private void visitNode(Step node)
        {
            SetLocation(node, node.predecessor, node is DummyStep);
            visit(node.successor);
        }

        /// <summary>
        /// The walk stops at a jump; nothing past it is placed from here.
        /// </summary>
        private void visitNode(JumpStep node)
        {
            SetLocation(node, node.predecessor);
        }

        private void visitNode(Transition node)
        {
            SetLocation(node, node.predecessor, node is DummyTransition);
            visit(node.successor);
        }

        private void visitNode(SelectionDivergence node)
        {
            SetLocation(node, node.predecessor);
            visit(node.successorList);
        }

        private void visitNode(SimultaneousDivergence node)
        {
            SetLocation(node, node.predecessor);
            visit(node.successorList);
        }

        private void visitNode(SelectionConvergence node)
        {
            // If some branch is unplaced, return and wait; the last branch to arrive places the
            // node and continues past it.
            if (!SetLocation(node, node.predecessorList))
                return;
            visit(node.successor);
        }

        private void visitNode(SimultaneousConvergence node)
        {
            if (!SetLocation(node, node.predecessorList))
                // not ready
                return;
            visit(node.successor);
        }

        private void visit<T>(List<T> list)
            where T : SfcNode
        {
            if (list == null)
                return;
            foreach (var node in list)
                visit(node);
        }

        /// <summary>
        /// Returns null for a null or empty list or for any unplaced node. Otherwise it returns the
        /// position with the largest y, the later node winning ties: branches ending at y = 4 and y
        /// = 6 give 6, so the convergence lands at y = 7.
        /// </summary>
        private SfcPosition getPosition<T>(List<T> list)
            where T : SfcNode
        {
            SfcPosition p = null;
            if (list == null || list.Count == 0)
                return null;

            p = list[0].position;
            foreach (var node in list)
            {
                if (node.position == null)
                    // not ready
                    return null;
                //左下を相対位置とする場合
                if (p.y <= node.position.y)
                    p = node.position;
            }
            return p;
        }
    }
}
