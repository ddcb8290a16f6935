/*
 * Model and syntax-tree types for an SFC list. SfcNode subclasses form the graph: steps and
 * transitions link to each other through predecessor and successor fields. Divergence and
 * convergence nodes keep lists of branches. Spec and Action classes mirror parsed constructs and
 * point at the graph nodes. Interfaces such as Syntax, TransitionSpec and TransitionAction are
 * only named here.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Model
{
    internal class Block : SfcObject
    {
        public string name;
    }

    /// <summary>
    /// Transition継承クラス(ダミー遷移)
    /// </summary>
    public class DummyTransition : Transition
    {
    }

    /// <summary>
    /// Step継承クラス(ダミーステップ)
    /// </summary>
    public class DummyStep : Step
    {
    }
    
    /// <summary>
    /// Transition継承クラス(選択分岐の集約)
    /// </summary>
    public class SelectionConvergence : Transition
    {
        /// <summary>
        /// For each step, the generator links that step's predecessor transition into one of this
        /// convergence's inputs.
        /// </summary>
        public List<Step> predecessorList;
    }

    /// <summary>
    /// Step継承クラス(一斉分岐の集約)
    /// </summary>
    public class SimultaneousConvergence : Step
    {
        /// <summary>
        /// For each transition, the generator links that transition's predecessor step into one
        /// input.
        /// </summary>
        public List<Transition> predecessorList;
    }

    /// <summary>
    /// Transition継承クラス(選択分岐)
    /// </summary>
    public class SelectionDivergence : Transition
    {
        /// <summary>
        /// Each step's formalParameter becomes one output, in list order.
        /// </summary>
        public List<Step> successorList;
    }


    /// <summary>
    /// Step継承クラス(一斉分岐)
    /// </summary>
    public class SimultaneousDivergence : Step
    {
        public List<Transition> successorList;
    }

    /// <summary>
    /// SfcNode継承クラス(アクション列)
    /// </summary>
    public class ActionBlock : SfcNode
    {
        /// <summary>
        /// Each entry becomes an action element with its own localId and reference name.
        /// </summary>
        public List<SfcAction> action;
        /// <summary>
        /// Linked through this step's localId with parameter "2".
        /// </summary>
        public Step predecessor;
    }

    /// <summary>
    /// SfcObject継承クラス(アクション)
    /// </summary>
    public class SfcAction : SfcObject
    {
        public ulong localId;
        public string reference;
    }

    /// <summary>
    /// SfcObject継承クラス(リストベース)
    /// </summary>
    public class ListBase<T> : SfcObject where T : SfcObject
    {
        /// <summary>
        /// Starts empty rather than null, so items can be added right away.
        /// </summary>
        public List<T> list = new List<T>();
    }

    /// <summary>
    /// 位置クラス
    /// </summary>
    public class SfcPosition
    {
        public ulong x;
        public ulong y;
    }

    /// <summary>
    /// SfcObject継承クラス(ノード)
    /// </summary>
    public class SfcNode : SfcObject
    {
        /// <summary>
        /// Other elements refer to this node through refLocalId, so it should be unique within one
        /// generated body.
        /// </summary>
        public ulong localId;
        public string name;
        /// <summary>
        /// May be null; the node's element then has no position.
        /// </summary>
        public SfcPosition position;
        public ulong graphId;
    }

    /// <summary>
    /// SfcNode継承クラス(ステップ)
    /// </summary>
    public class Step : SfcNode
    {
        public string deviceName;
        /// <summary>
        /// Copied into outgoing connection points and into connections that leave this node; null
        /// becomes "" in connections.
        /// </summary>
        public string formalParameter;

        public string property = "";
        public string propertyTarget = "";


        public Transition predecessor;
        public Transition successor;
        /// <summary>
        /// Jumps that lead here; their links go into this step's input ahead of the predecessor
        /// transition's link.
        /// </summary>
        public List<JumpStep> jumpPredecessor;
        public ActionBlock action;

        public bool startStep;
        public bool endStep;
        public bool dummyStep;

    }

    /// <summary>
    /// Step継承クラス(ジャンプ)
    /// </summary>
    public class JumpStep : Step
    {
        /// <summary>
        /// Only its name is written; it must be set before generation.
        /// </summary>
        public Step target;
    }

    /// <summary>
    /// ListBase<Step>継承クラス(ステップリスト)
    /// </summary>
    public class StepList : ListBase<Step>
    {
    }

    /// <summary>
    /// ListBase<StepSpec>, Syntax, SfcObject継承クラス(ステップ定義列)
    /// </summary>
    public class StepSpecList : ListBase<StepSpec>, Syntax
    {
    }

    /// <summary>
    /// Syntax, SfcObject継承クラス(ステップ定義)
    /// </summary>
    public class StepSpec : Syntax
    {
        public Step step;
        public TransitionSpec transition;
    }

    /// <summary>
    /// ListBase<TransitionSpec>, TransitionSpec, SfcObject継承クラス(トランジション定義列)
    /// </summary>
    public class TransitionSpecList : ListBase<TransitionSpec>, TransitionSpec
    {
    }

    /// <summary>
    /// TransitionSpec, SfcObject継承クラス(トランジション定義の基底クラス)
    /// </summary>
    public class BaseTransitionSpec : TransitionSpec
    {
        public Transition transition;
        public TransitionAction action;
    }

    /// <summary>
    /// BaseTransitionSpec継承クラス(単純なトランジションの定義)
    /// </summary>
    public class SimpleTransitionSpec : BaseTransitionSpec
    {
    }

    /// <summary>
    /// BaseTransitionSpec継承クラス(集約部のトランジションの定義)
    /// </summary>
    public class ConvergenceTransitionSpec : BaseTransitionSpec
    {
        /// <summary>
        /// Two references, one for the step side of each convergence kind.
        /// </summary>
        public StepReference simultaneousConvergenceStep;
        public StepReference selectionConvergenceStep;
    }

    /// <summary>
    /// StepList, Syntax, SfcObject継承クラス(ステップ参照列)
    /// </summary>
    public class StepReference : StepList, Syntax
    {
    }

    /// <summary>
    /// TransitionAction, Syntax, SfcObject継承クラス(単純なトランジションの遷移定義)
    /// </summary>
    public class SimpleTransitionAction : TransitionAction, Syntax
    {
        public Step step;
    }

    /// <summary>
    /// StepList, TransitionAction, Syntax, SfcObject継承クラス(一斉分岐を含む遷移定義の遷移先列)
    /// </summary>
    public class SimultaneousTransitionAction : StepList, TransitionAction, Syntax
    {
    }

    /// <summary>
    /// TransitionAction, Syntax, SfcObject継承クラス(ジャンプを含む遷移定義)
    /// </summary>
    public class JumpTransitionAction : TransitionAction, Syntax
    {
        public Step step;
    }

    /// <summary>
    /// SfcNode継承クラス(トランジション)
    /// </summary>
    public class Transition : SfcNode
    {
        public string deviceName;
        public string formalParameter;

        public Step predecessor;
        public Step successor;
    }

    /// <summary>
    /// ListBase<Transition>継承クラス(トランジションリスト)
    /// </summary>
    public class TransitionList : ListBase<Transition>
    {
    }
}
