/*
 * Translates one ladder tree node (a statement, a NOP, a function or function block call, or an
 * AND/OR circuit composite) into a MIL sequence, and runs the checker before and after the
 * translation. Translate validates the node and dispatches through TranslateCore to one Translate*
 * method per node kind. Circuits are walked recursively: GenerateCtOr emits the contact side and
 * GenerateClOr the output side, joining branches with the ANB/ORB and MPS/MRD/MPP stack commands.
 * A function or function block call is emitted as a start annotation, an optional pointer, input
 * loads and moves, the call, output moves and an end annotation, with a BOOL temporary when the
 * POU has both EN and ENO. Each Translate* entry point rebuilds m_milPairTreeList, the emitting
 * code appends a node, holder or placeholder per element, and callers read the list afterwards
 * through GetMilPairTreeList.
 */
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Checker;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Mil;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.ServiceBus;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward
{
    public partial class TreeToMilTranslator
    {
        /// <summary>
        /// Translate runs its PreCheck before translation and its PostCheck after it. Its
        /// OnTranslationChecker records the argument type, array size, array type and
        /// CheckSM400_401 findings that come up while MIL is emitted.
        /// </summary>
        public TreeToMilTranslatorChecker Checker = new TreeToMilTranslatorChecker();

        /// <summary>
        /// Created on the first call that has EN/ENO, in AllocateTempMilAnnotation, and kept for
        /// the translator's lifetime, so the temporaries of later calls come from the same manager.
        /// FreeTempMilAnnotation uses it without a null check, so it relies on the matching
        /// allocation having run first.
        /// </summary>
        private TemporaryManager TmpManager;

        /// <summary>
        /// Supplies cached label info, variable types, MIL operators, the TRUE variable, the label
        /// database, the body id, the root name and the translator context used by every
        /// translation step.
        /// </summary>
        protected PlatformAdapter PlatformAdapter { get; set; }

        /// <summary>
        /// Looks up project elements: derived struct types in MakeArgTypeText and the body that
        /// holds inline ST blocks in CreateIst.
        /// </summary>
        protected Entity.Managed.EntityProvider EntityProvider = new Entity.Managed.EntityProvider();

        private Domain.Managed.Lang.TypeInfoUtil m_tiUtil { get; set; }

        // To record the correspondence between Mil and Tree.
        private List<object> m_milPairTreeList;

        // To record whether the InCall/OutCall entity is not changed.
        private bool m_bEntityNoChange;
        public bool EntityNoChange
        {
            get { return m_bEntityNoChange; }
            set { m_bEntityNoChange = value; }
        }

        /// <summary>
        /// Type text that MakeArgTypeText produces when the element of a derived struct type can no
        /// longer be found, so that the deleted type stays visible in the output.
        /// </summary>
        private const string constDeletedDefineString = "?";

        /// <summary>
        /// Running count of the MIL elements appended by TranslateInOuts. It grows with every
        /// function block translated and is only set back to zero by ResetAddTranlateInOuts.
        /// </summary>
        private int m_bAddTranlateInOuts;

        // Constructor.
        public TreeToMilTranslator(PlatformAdapter pad)
        {
            // The adapter is kept for the whole lifetime of the translator, and every lookup of
            // label info, variable types and operators goes through it.
            PlatformAdapter = pad;
            m_tiUtil = new Domain.Managed.Lang.TypeInfoUtil();
        }

        // Translation of circuits with Tree.
        public MilSequence Translate(LadderTreeNode cs, ref bool bIstError, ref bool bIstWarning, IEditableResultSet results = null, string szRootName = "Project")
        {
            // When the caller passes no result set, a fresh one is used, and whatever is recorded
            // in it stays inside this call.
            if (results == null)
            {
                results = new Mileria.GXW3.Domain.Managed.Lang.Checker.ResultSet();
            }

            // Only these node kinds go through the checkers and TranslateCore. Element nodes and
            // every other kind take the else branch.
            if (cs is StatementNode || cs is FunctionBlockCompositeNode || cs is FunctionCompositeNode
                || cs is AndCircuitCompositeNode || cs is OrCircuitCompositeNode || cs is NopNode)
            {
                try
                {
                    // Errors already in the set on entry are excluded, so only the findings of
                    // this call decide whether to stop. For example, with 2 errors on entry and 3
                    // after PreCheck, only result index 2 is examined.
                    int EntryErrorCount = results.ErrorCount;

                    Checker.PreCheck(cs, PlatformAdapter, results);

                    for (int i = EntryErrorCount; i < results.ErrorCount; ++i)
                    {
                        // Any new error from PreCheck stops the translation with an empty
                        // sequence, so TranslateCore never sees a node the checker rejected.
                        if (results.GetResult(i).IsError)
                        {
                            return new MilSequence(new MilElement[] { });
                        }
                    }

                    MilSequence milSequence = TranslateCore(cs, results, ref bIstError, ref bIstWarning, szRootName);

                    // PostCheck runs only on a sequence whose translation recorded no new error. A
                    // sequence with errors is still returned, so the caller can inspect it
                    // alongside the results.
                    if (results.ErrorCount > EntryErrorCount) return milSequence;

                    Checker.PostCheck(milSequence, results);

                    return milSequence;
                }
                catch (CheckerFatalErrorException e)
                {
                    // Checker fatal errors are rethrown as translation fatal errors that carry the
                    // same results, so callers deal with a single exception type.
                    throw new TranslationFatalErrorException(e.Results);
                }
            }
            else
            {
                if (cs is LadderTreeElementNode)
                {
                    var tElem = cs as LadderTreeElementNode;
                    // An element node without a circuit element becomes one unconditional NOP
                    // command, and the node is its only pair entry.
                    if(tElem.CircuitElement == null)
                    {
                        m_milPairTreeList = new List<object>();
                        m_milPairTreeList.Add(tElem);
                        var MilSequence = new MilSequence(new MilElement[]
                        {
                          new MilCommand(new MilCoilOperatorArg(MilOperator.NOP, MilCondType.Always, new MilArgSpec[] {}), new MilCommandArg[] {})
                        });
                        return MilSequence;
                    }
                }

                // Any other node is not acceptable. The error is recorded at the node's source
                // location and null is returned instead of a sequence.
                results.RecordError(LadderFrontEndErrorCode.NotAcceptable, null, true, false, (cs as LadderFrontEndTreeNode).SourceLocation);

                return null;
            }
        }

        /// <summary>
        /// Returns the pair list built by the most recent translation. Each Translate* entry point
        /// replaces the list, so it must be read before the next translation starts.
        /// </summary>
        internal List<Object> GetMilPairTreeList()
        {
            return m_milPairTreeList;
        }

        public MilSequence TranslateCore(LadderTreeNode cs, IEditableResultSet results, ref bool bIstError, ref bool bIstWarning, string szRootName = "Project")
        {
            // Dispatch by node kind. Callers that enter here directly bypass the PreCheck and
            // PostCheck that only Translate runs.
            if (cs is StatementNode)
            {
                return TranslateStatement(cs as StatementNode, results);
            }
            if (cs is FunctionBlockCompositeNode)
            {
                return TranslateFunctionBlock(cs as FunctionBlockCompositeNode, results, ref bIstError, ref bIstWarning, szRootName);
            }
            if (cs is FunctionCompositeNode)
            {
                return TranslateFunction(cs as FunctionCompositeNode, results, ref bIstError, ref bIstWarning, szRootName);
            }
            if (cs is AndCircuitCompositeNode)
            {
                return TranslateAndComposite(cs as AndCircuitCompositeNode, results, ref bIstError, ref bIstWarning);
            }
            if (cs is OrCircuitCompositeNode)
            {
                return TranslateOrComposite(cs as OrCircuitCompositeNode, results, ref bIstError, ref bIstWarning);
            }
            if (cs is NopNode)
            {
                return TranslateNop(cs as NopNode, results);
            }
            // An unsupported node records NotAcceptable and yields null, as in Translate.
            var node = cs as LadderFrontEndTreeNode;
            results.RecordError(LadderFrontEndErrorCode.NotAcceptable, null, true, false, node.SourceLocation);
            return null;
        }

        public MilSequence TranslateNop(NopNode nop, IEditableResultSet results)
        {
            // To record the correspondence between Mil and Tree.
            m_milPairTreeList = new List<Object>();
            // A NOP becomes an annotation that carries its fixed number as text, not a command.
            // The node must hold a FixedNumberNop for the number lookup to succeed.
            MilAnnotation nopAnnotation = new MilAnnotation(MilDef.NopTag);
            FixedNumberNop fixnumnop = nop.Nop as FixedNumberNop;
            nopAnnotation.Properties.Add(MilDef.NopNumberKey, fixnumnop.Number.ToString());
            m_milPairTreeList.Add(nop);
            nopAnnotation.SourceLocation = nop.SourceLocation;
            return new MilSequence(new MilElement[] { nopAnnotation });
        }

        public MilSequence TranslateStatement(StatementNode st, IEditableResultSet results)
        {
            // To record the correspondence between Mil and Tree.
            m_milPairTreeList = new List<object>();
            // A statement becomes one annotation with its text and storage type, and the node is
            // its one pair entry.
            MilAnnotation sttAnnotation = new MilAnnotation(MilDef.StatementTag);
            sttAnnotation.Properties.Add(MilDef.StatementTextKey, (string)st.Statement.Text);
            sttAnnotation.Properties.Add(MilDef.StatementTypeKey, CircuitPropertyDef.FromCommentStorageType(st.Statement.StorageType));

            m_milPairTreeList.Add(st);
            sttAnnotation.SourceLocation = st.SourceLocation;
            return new MilSequence(new MilElement[] { sttAnnotation });
        }

        #region TranslateFunctionBlock

        public MilSequence TranslateFunctionBlock(FunctionBlockCompositeNode fbcs, IEditableResultSet results,
                                                  ref bool bIstError, ref bool bIstWarning, string szRootName = "Project")
        {
            // The sequence starts empty. Every step below appends to it, and most steps also
            // append matching entries to the fresh pair list.
            MilSequence mil = new MilSequence(new MilElement[]
            { });
            // To record the correspondence between Mil and Tree.
            m_milPairTreeList = new List<Object>();

            // EN/ENO handling applies only when the definition has both an EN input and an ENO
            // output. Only in that case is vTmp replaced by a BOOL temporary.
            bool bEnEno = CheckFunctionBlockENENO(fbcs);
            Variable vTmp = new Variable();
            // TranslateIns sets lEn when it reaches the EN input, and the value is then passed to
            // the output and in-out steps.
            Variable lEn = null;

            VariableToIdStringTranslator varToIdTranslator = new VariableToIdStringTranslator(PlatformAdapter.TranslatorContext);

            // With a root-specified context, the root name comes from the adapter and overrides
            // the argument. It is passed down to the lookups of argument circuits.
            if (PlatformAdapter.TranslatorContext is RootSpecifiedEntityTranslatorContext)
            {
                szRootName = PlatformAdapter.m_szRootName;
            }

            // The start annotation names the instance through its id string.
            MilAnnotation fbAnnotation = new MilAnnotation(MilDef.FunctionBlockStartTag,
                                                           new Dictionary<string, string>()
                                                           {
                                                               {
                                                                   MilDef.FunctionBlockInstanceNameKey,
                                                                   varToIdTranslator.Translate(
                                                                       fbcs.FunctionBlockNode.Instance)
                                                                   }
                                                               });
            // M2G projects put the pointer command before the start annotation, and other projects
            // put it after. The pair list follows each element in the order it is emitted.
            if (PlatformAdapter.IsM2GProject())
            {
                TranslatePointerIfExists(fbcs, mil, results);
                mil.Elements.Add(fbAnnotation);

                // To record the correspondence between Mil and Tree.
                m_milPairTreeList.Add(fbcs);

                fbAnnotation.SourceLocation = fbcs.SourceLocation;
            }
            else
            {
                mil.Elements.Add(fbAnnotation);

                // To record the correspondence between Mil and Tree.
                m_milPairTreeList.Add(fbcs);

                fbAnnotation.SourceLocation = fbcs.SourceLocation;

                TranslatePointerIfExists(fbcs, mil, results);
            }
            // After the start annotation the order is: temporary definition, inputs, the call,
            // outputs, in-outs, temporary release, end annotation. The temporary must be defined
            // before the inputs that store into it and freed after the outputs that read it.
            AllocateTempMilAnnotation(bEnEno, ref vTmp, mil);
            TranslateIns(fbcs, bEnEno, vTmp, ref lEn, mil, results, ref bIstError, ref bIstWarning, szRootName);
            MilCommand fbCommand = (CreateFb(fbcs.FunctionBlockNode));
            mil.Elements.Add(fbCommand);

            // To record the correspondence between Mil and Tree.
            m_milPairTreeList.Add(fbcs.FunctionBlockNode);

            fbCommand.SourceLocation = fbcs.SourceLocation;
            TranslateOuts(fbcs, bEnEno, vTmp, lEn, mil, results, ref bIstError, ref bIstWarning, szRootName);
            // An exception in the in-out step becomes a NotAcceptable error at the block. The
            // translation then goes on with the release and the end annotation.
            try
            {
                TranslateInOuts(fbcs, bEnEno, vTmp, lEn, mil, results, ref bIstError, ref bIstWarning, szRootName);

            }
            catch
            {
                results.RecordError(LadderFrontEndErrorCode.NotAcceptable, null, true, false, fbcs.SourceLocation);
            }

            FreeTempMilAnnotation(bEnEno, vTmp, mil);
            /* end FB */
            MilAnnotation fbEndAnnotation = new MilAnnotation(MilDef.FunctionBlockEndTag);
            mil.Elements.Add(fbEndAnnotation);

            // To record the correspondence between Mil and Tree.
            m_milPairTreeList.Add(fbcs);

            fbEndAnnotation.SourceLocation = fbcs.SourceLocation;

            // The first RST command anywhere in the sequence is moved to the very end, after the
            // end annotation. For example, [start, LD, RST X, call, end] becomes [start, LD, call,
            // end, RST X]. Only the first match moves.
            MilElement outElement = mil.Elements.Find(p => (p is MilCommand && (p as MilCommand).Operator.Operator.Equals(MilOperator.RST)));
            if (outElement != null)
            {
                int index = mil.Elements.FindIndex(p => (p is MilCommand && (p as MilCommand).Operator.Operator.Equals(MilOperator.RST)));
                mil.Elements.RemoveAt(index);
                mil.Elements.Add(outElement);
            }

            return mil;
        }

        /// <summary>
        /// Sets the in-out element counter back to zero before a new count is collected.
        /// </summary>
        internal void ResetAddTranlateInOuts()
        {
            m_bAddTranlateInOuts = 0;
        }

        /// <summary>
        /// Returns the number of MIL elements added by TranslateInOuts since the last reset.
        /// </summary>
        internal int GetAddTranlateInOuts()
        {
            return m_bAddTranlateInOuts;
        }

        private void TranslateInExceptBoolInOut(Variable label, Variable lEn, PouCompositeNode pcn,
                                                MilSequence mil, bool bEnEno, IEditableResultSet results, uint uiArgNo, Variable variableLabel)
        {
            int milPairTreeListIndex = m_milPairTreeList.Count;
            Label argLabel = null;

            // The argument label is the member of an instance member, or else the variable itself.
            // A variable of any other kind leaves argLabel null.
            argLabel = ((label is InstanceMember)
                            ? (label as InstanceMember).Member as Label
                            : label as Label);

            // Only an in-out that has a bound variable in the composite emits anything.
            VariableHolder inVH = pcn.InVariableHolder(argLabel);
            if (inVH != null)
            {
                // When the bound variable is the member itself, the copy back onto itself is
                // skipped and nothing is emitted.
                if (variableLabel.Equals(inVH.Variable))
                {
                    return;
                }

                // This move is driven by an unconditional TRUE load and not by EN, even when the
                // block has EN/ENO.
                mil.Elements.Add(LoadTrueCommand(PlatformAdapter));

                // To record the correspondence between Mil and Tree.
                m_milPairTreeList.Add(LoadTrueCommand(PlatformAdapter));

                // The move goes from the instance member to the bound variable, so the caller's
                // variable gets the member's value after the call. If no move operator fits the
                // two types, the error is recorded and the load stays without a move.
                MilCommand inMoveCommand = CreateInOutMov(label, inVH.Variable);
                if (inMoveCommand == null)
                {
                    this.Checker.OnTranslationChecker.RecordInOutTypeErr(pcn.SourceLocation, results, uiArgNo);
                    return;
                }
                mil.Elements.Add(inMoveCommand);

                // To record the correspondence between Mil and Tree.
                m_milPairTreeList.Add(inVH);

                // The location comes from the function block node, or from the composite when that
                // node has none.
                inMoveCommand.SourceLocation = GetLadderFrontEndTreeNode(pcn).SourceLocation;
            }
        }

        private void TranslateInExceptBool(Variable label, Variable lEn, PouCompositeNode pcn,
                                MilSequence mil, bool bEnEno, IEditableResultSet results, uint uiArgNo)
        {
            // Pair entries from this index on belong to this argument, and at the end they are
            // wrapped together with the argument variable.
            int milPairTreeListIndex = m_milPairTreeList.Count;

            Label argLabel = null;

            argLabel = ((label is InstanceMember)
                            ? (label as InstanceMember).Member as Label
                            : label as Label);

            VariableHolder inVH = pcn.InVariableHolder(argLabel);
            if (inVH != null)
            {
                // With EN/ENO the input move is conditioned on EN, so the input is copied only
                // while EN is on. Otherwise TRUE is loaded and the move always runs.
                if (bEnEno) // if inserted, EnEno
                {
                    mil.Elements.Add(LoadEnIdCommand(lEn));
                }
                else
                {
                    mil.Elements.Add(LoadTrueCommand(PlatformAdapter));
                }

                // To record the correspondence between Mil and Tree.
                m_milPairTreeList.Add(LoadTrueCommand(PlatformAdapter));

                // Array arguments are checked for element counts and element type before any move
                // is made. On failure the error is already recorded and the load stays without a
                // move.
                if(!CheckInOutArgInfo(inVH.Variable, argLabel, pcn, results, uiArgNo))
                {
                    return;
                }

                // The move goes from the bound variable into the argument label, and the label's
                // declared type chooses the operator.
                MilCommand inMoveCommand = CreateInMov(inVH.Variable, label);
                if (inMoveCommand == null)
                {
                    this.Checker.OnTranslationChecker.RecordInOutTypeErr(pcn.SourceLocation, results, uiArgNo);
                    return;
                }
                mil.Elements.Add(inMoveCommand);

                // To record the correspondence between Mil and Tree.
                m_milPairTreeList.Add(inVH);

                inMoveCommand.SourceLocation = GetLadderFrontEndTreeNode(pcn).SourceLocation;

                // A note on the argument's holder becomes a note annotation placed after the move.
                if (inVH.Note != null)
                {
                    MilAnnotation inAnn = CreateNoteAnnotation(inVH.Note);
                    mil.Elements.Add(inAnn);

                    // To record the correspondence between Mil and Tree.
                    m_milPairTreeList.Add(inVH);

                    inAnn.SourceLocation = GetLadderFrontEndTreeNode(pcn).SourceLocation;
                }
            }

            // Each pair entry this argument added becomes a Tuple of the argument variable and the
            // original entry. For example, with 4 entries on entry and a load, a move and a note
            // added, entries 4 to 6 are wrapped. The early returns above skip this wrapping.
            for (int i = milPairTreeListIndex; i < m_milPairTreeList.Count; i++)
            {
                Tuple<Object, Object> milPair = new Tuple<Object, Object>(label, m_milPairTreeList[i]);
                m_milPairTreeList[i] = milPair;
            }

        }

        private void TranslateOutExceptBool(Variable label, Variable lEn, PouCompositeNode pcn,
                            MilSequence mil, bool bEnEno, IEditableResultSet results, uint uiArgNo)
        {
            int milPairTreeListIndex = m_milPairTreeList.Count;

            Label argLabel = null;

            argLabel = ((label is InstanceMember)
                            ? (label as InstanceMember).Member as Label
                            : label as Label);

            VariableHolder outVH = pcn.OutVariableHolder(argLabel);
            if (outVH != null)
            {
                // With EN/ENO the output move is conditioned on EN, and otherwise on TRUE. Each
                // load has its own pair entry.
                if (bEnEno) // if inserted, EnEno
                {
                    mil.Elements.Add(LoadEnIdCommand(lEn));

                    // To record the correspondence between Mil and Tree.
                    this.m_milPairTreeList.Add(LoadEnIdCommand(lEn));
                }
                else
                {
                    mil.Elements.Add(LoadTrueCommand(PlatformAdapter));

                    // To record the correspondence between Mil and Tree.
                    this.m_milPairTreeList.Add(LoadTrueCommand(PlatformAdapter));
                }

                if(!CheckInOutArgInfo(outVH.Variable, argLabel, pcn, results, uiArgNo))
                {
                    return;
                }

                // The move goes from the argument label to the bound variable, the reverse of the
                // input move. The label's declared type chooses the operator.
                MilCommand outMoveCommand = CreateOutMov(label, outVH.Variable);
                if (outMoveCommand == null)
                {
                    this.Checker.OnTranslationChecker.RecordInOutTypeErr(pcn.SourceLocation, results, uiArgNo);
                    return;
                }
                mil.Elements.Add(outMoveCommand);

                // To record the correspondence between Mil and Tree.
                m_milPairTreeList.Add(outVH);

                outMoveCommand.SourceLocation = GetLadderFrontEndTreeNode(pcn).SourceLocation;

                // Unlike the input side, only the load and move entries are wrapped with the
                // argument. A note entry that follows stays a plain holder.
                for (int i = milPairTreeListIndex; i < m_milPairTreeList.Count; i++)
                {
                    Tuple<Object, Object> milPair = new Tuple<Object, Object>(label, m_milPairTreeList[i]);
                    m_milPairTreeList[i] = milPair;
                }

                if (outVH.Note != null)
                {
                    MilAnnotation outAnn = CreateNoteAnnotation(outVH.Note);
                    mil.Elements.Add(outAnn);

                    // To record the correspondence between Mil and Tree.
                    m_milPairTreeList.Add(outVH);

                    outAnn.SourceLocation = GetLadderFrontEndTreeNode(pcn).SourceLocation;
                }
            }
        }

        /// <summary>
        /// True for any device except analog input module buffer memory. Modified and block
        /// variables are followed to their base or entry, and labels and all other variables give
        /// false.
        /// </summary>
        private bool IsDeviceForCompoundVariable(Variable argVar)
        {
            if (argVar is Device)
            {
                if (DeviceSymbol.AnalogInputModuleBufferMemory != (argVar as Device).Symbol)
                {
                    return true;
                }
            }
            else if (argVar is ModifiedVariable)
            {
                return IsDeviceForCompoundVariable((argVar as ModifiedVariable).Base);
            }
            else if (argVar is BlockVariable)
            {
                return IsDeviceForCompoundVariable((argVar as BlockVariable).Entry);
            }

            return false;
        }

        /// <summary>
        /// Builds the display text of an argument's declared type: the simple type name, a string
        /// type with its length in parentheses, a system struct name, or a derived struct's element
        /// name, followed by any array bounds. A null info gives an empty string, and a type info
        /// of any other kind throws ArgumentOutOfRangeException.
        /// </summary>
        private string MakeArgTypeText(LabelInfo argInfo, string rootName)
        {
            if (argInfo == null)
            {
                return string.Empty;
            }

            string typeText = string.Empty;            // 文字列
            TypeInfo tInfo = argInfo.LabelType;        // ラベルの型情報

            // 型・型名
            if (tInfo is Domain.Managed.Lang.SimpleTypeInfo)
            {
                typeText = tInfo.Type.ToString();
            }
            else if (tInfo is Domain.Managed.Lang.StringTypeInfo)
            {
                var strInfo = (Domain.Managed.Lang.StringTypeInfo)tInfo;
                typeText = tInfo.Type.ToString() + "(" + strInfo.Length.ToString() + ")";
            }
            else if (tInfo is Domain.Managed.Lang.StructTypeInfo)
            {
                if (tInfo is Domain.Managed.Lang.SystemStructTypeInfo)
                {
                    typeText = (tInfo as Domain.Managed.Lang.SystemStructTypeInfo).SystemStructType.ToString();
                }
                else
                {
                    // 派生型の場合,ID.Stringの形で変数情報(LabelInfo::LabelType::StructId)に
                    // 格納されているので,型名を生成する際はIDをGUIDとして分解する.
                    var pouId = (tInfo as Domain.Managed.Lang.StructTypeInfo).StructId as PouId;
                    var element = EntityProvider.FindElement(pouId.ElementId);
                    // For a root other than Project, the element is looked up again by
                    // traceability id within that root, so the name comes from the element under
                    // that root. If either lookup fails, the deleted marker is used.
                    if (("Project" != rootName) && (null != element))
                    {
                        element = EntityProvider.FindElement(element.TraceabilityId, rootName);
                    }

                    if (null == element)
                    {
                        // 派生型が削除された場合はマークを付けて出力する
                        // マークを付けずに送ると無効な値として出力される
                        typeText = constDeletedDefineString;
                    }
                    else
                    {
                        typeText = element.Name;
                    }
                }
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }
            
            // 配列
            if (0 < tInfo.Dimensions.Count())
            {
                // Array bounds are written as min..max per dimension, comma separated, where max =
                // MinIndex + Size - 1. For example, dimensions (MinIndex 0, Size 10) and (MinIndex
                // 1, Size 5) append (0..9,1..5) to the type text.
                int curDim = 1;
                int dimSize = tInfo.Dimensions.Count();
                typeText += "(";
                foreach (var rangeInfo in tInfo.Dimensions)
                {
                    long maxIndex = rangeInfo.MinIndex + rangeInfo.Size - 1;
                    typeText += rangeInfo.MinIndex.ToString() + ".." + maxIndex.ToString();

                    // A comma follows every dimension except the last.
                    if (dimSize > curDim)
                    {
                        typeText += ",";
                    }

                    curDim++;
                }
                typeText += ")";
            }

            return typeText;
        }

        /// <summary>
        /// Follows array members to their array, instance members to their member, block variables
        /// to their entry and modified variables to their base, until a defined label is reached.
        /// Undefined labels and all other variables give null.
        /// </summary>
        public DefinedLabel GetLabel(Variable variable)
        {
            if (variable is DefinedLabel)
            {
                return variable as DefinedLabel;
            }
            else if (variable is UndefinedLabel)
            {
                return null;
            }
            else if (variable is ArrayMember)
            {
                return GetLabel(((ArrayMember)variable).Array);
            }
            else if (variable is InstanceMember)
            {
                return GetLabel(((InstanceMember)variable).Member);
            }
            else if (variable is BlockVariable)
            {
                return GetLabel((variable as BlockVariable).Entry);
            }
            else if (variable is ModifiedVariable)
            {
                return GetLabel((variable as ModifiedVariable).Base);
            }

            return null;
        }

        /// <summary>
        /// Compares the element count of each dimension of an argument variable with that of the
        /// argument label. Defined labels are compared, and so are instance members whose member is
        /// a defined label with cached info. Other instance members and array elements give false,
        /// and any other variable, such as a device, gives true without a comparison.
        /// </summary>
        private bool CheckInOutArraySize(Variable argVar, Label argLabel)
        {
            List<long> srcArraySize = new List<long>();
            if (argVar is DefinedLabel)
            {
                LabelInfo tempLabelInfo = PlatformAdapter.GetCachedLabelInfo(argVar as Label);
                srcArraySize = getArraySize(tempLabelInfo);
            }
            else if (argVar is InstanceMember)
            {
                if ((argVar as InstanceMember).Member is DefinedLabel)
                {
                    LabelInfo tempLabelInfo = PlatformAdapter.GetCachedLabelInfo((argVar as InstanceMember).Member as DefinedLabel);
                    if (tempLabelInfo != null)
                    {
                        srcArraySize = getArraySize(tempLabelInfo);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else if (argVar is ArrayMember)
            {
                return false;
            }
            else
            {
                return true;
            }

            LabelInfo li = PlatformAdapter.GetCachedLabelInfo(argLabel);
            List<long> dstArraySize = getArraySize(li);

            // Only the sizes are compared, not the lower bounds, so 0..9 and 1..10 both have size
            // 10 and match.
            if (CompareArraySize(srcArraySize, dstArraySize) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns one size per dimension in declaration order, or an empty list for a scalar.
        /// labelInfo must not be null.
        /// </summary>
        private List<long> getArraySize(LabelInfo labelInfo)
        {
            int arrayNum = labelInfo.LabelType.Dimensions.Count();
            List<long> arraySize = new List<long>(arrayNum);
            for (int i = 0; i < arrayNum; i++)
            {
                arraySize.Add(labelInfo.LabelType.Dimensions[i].Size);
            }
            return arraySize;
        }

        /// <summary>
        /// Equal when both lists are null, or when they have the same length and the same size at
        /// every position. For example, [10, 5] against [10] is unequal.
        /// </summary>
        private bool CompareArraySize(List<long> srcArraySize, List<long> dstArraySize)
        {
            if (srcArraySize == null && dstArraySize == null)
            {
                return true;
            }
            if (srcArraySize == null || dstArraySize == null)
            {
                return false;
            }
            if (srcArraySize.Count != dstArraySize.Count)
            {
                return false;
            }

            int arrayNum = srcArraySize.Count;
            for (int i = 0; i < arrayNum; i++)
            {
                if (srcArraySize[i] != dstArraySize[i])
                {
                    return false;
                }
            }

            return true;
        }

        // To check whether function has EN/ENO.
        private bool CheckFunctionBlockENENO(PouCompositeNode poucs)
        {
            // EN is recognised by row id -2 among the inputs and ENO by row id -3 among the
            // outputs, and each loop stops at its first match. Every label must be a DefinedLabel
            // whose id is a LabelId, or the cast or the member access throws.
            bool bEnEno = false;
            bool bEn = false;
            bool bEno = false;
            foreach (Label label in poucs.PouDef.Ins)
            {
                bEn = ((((DefinedLabel)label).Id as LabelId).RowId == -2);
                if (bEn)
                {
                    break;
                }
            }
            foreach (Label label in poucs.PouDef.Outs)
            {
                bEno = ((((DefinedLabel)label).Id as LabelId).RowId == -3);
                if (bEno)
                {
                    break;
                }
            }
            bEnEno = bEn && bEno;
            return bEnEno;
        }

        // To check whether label is EN.
        private bool CheckLabelIdEN(Label label)
        {
            // Same rule as the EN search: row id -2, on a DefinedLabel with a LabelId.
            if ((((DefinedLabel)label).Id as LabelId).RowId != -2)
            {
                return false;
            }

            return true;
        }

        // To check whether label is ENO.
        private bool CheckLabelIdENO(Label label)
        {
            // Same rule as the ENO search: row id -3.
            if ((((DefinedLabel)label).Id as LabelId).RowId != -3)
            {
                return false;
            }

            return true;
        }

        // To load ENO and clear ENO last time. 
        public MilCommand LoadEnoInitilaizeCommand(Variable enLabel)
        {
            // Builds the ENO variable from EN: the same element id with row id -3, inside the same
            // instance when EN is an instance member. The OUT command writes the current result to
            // ENO, and TranslateIns emits it right after EN has been loaded or driven.
            Variable eno = null;
            if (enLabel is InstanceMember)
            {
                LabelId tempLabelId = new LabelId((((DefinedLabel)((enLabel as InstanceMember).Member as Label)).Id as LabelId).ElementId, -3);
                eno = new InstanceMember((enLabel as InstanceMember).Block, new Label(tempLabelId));
            }
            else
            {
                eno = new Label(new LabelId((((DefinedLabel)(enLabel as Label)).Id as LabelId).ElementId, -3));
            }
            return MilDef.OutCommand(eno);
        }

        // To load EN last time value. 
        public MilCommand LoadEnLastTimeValueCommand(Variable enLabel)
        {
            // An unconditional LD contact on EN's current value, used when EN has no circuit of
            // its own.
            return MilDef.AContactCommand(MilLoaType.LD, MilCondType.Always, enLabel);
        }
        // To load EN. 
        public MilCommand LoadEnIdCommand(Variable label)
        {
            // The same LD contact, used to condition argument moves on EN.
            return MilDef.AContactCommand(MilLoaType.LD, MilCondType.Always, label);
        }

        // To get ladder FE tree node.
        private LadderFrontEndTreeNode GetLadderFrontEndTreeNode(PouCompositeNode poucs)
        {
            // Source locations come from the call node, or from the composite when the call node
            // has none. Other composite kinds give null.
            if (poucs is FunctionBlockCompositeNode)
            {
                LadderFrontEndTreeNode fba = (poucs as FunctionBlockCompositeNode).FunctionBlockNode;
                if (fba != null && fba.SourceLocation == null && poucs != null)
                {
                    fba = poucs;
                }

                return fba;
            }
            else if (poucs is FunctionCompositeNode)
            {
                LadderFrontEndTreeNode fba = (poucs as FunctionCompositeNode).FunctionNode;
                if (fba != null && fba.SourceLocation == null && poucs != null)
                {
                    fba = poucs;
                }

                return fba;
            }

            return null;
        }

        internal MilOperatorArg SelectMovOperator(Label l, Variable v)
        {
            // Returns null when the label has no cached info. Otherwise the table picks an
            // operator from the label's declared info and the other variable's type.
            var li = PlatformAdapter.GetCachedLabelInfo(l);
            if (li == null)
            {
                return null;
            }
            var labelDB = PlatformAdapter.LabelDatabase;

            var movOpDic = new MovOperatorDic();

            return movOpDic.SelectMovOperator(li, PlatformAdapter.GetVariableType(v));
        }

        private void AllocateTempMilAnnotation(bool bEnEno, ref Variable vl, MilSequence mil)
        {
            // Without EN/ENO nothing happens, and vl keeps the caller's value.
            if (bEnEno)
            {
                if (TmpManager == null)
                {
                    TmpManager = new TemporaryManager(PlatformAdapter.LabelDatabase);
                }
                // A BOOL temporary holds an argument circuit's result until EN is loaded. Its
                // definition annotations come from the manager.
                vl = TmpManager.CreateTemp(TypeInfo.BOOL);
                MilSequence tmpDefAnn = TmpManager.GetDefAnnotation();
                mil.Elements.AddRange(tmpDefAnn.Elements);

                // To record the correspondence between Mil and Tree.
                int defAnnNum = tmpDefAnn.Elements.Count;
                // One placeholder per annotation keeps the pair list as long as the MIL emitted so
                // far.
                for (int i = 0; i < defAnnNum; i++)
                {
                    m_milPairTreeList.Add(new object());
                }
            }
        }

        private void FreeTempMilAnnotation(bool bEnEno, Variable vTmp, MilSequence mil)
        {
            if (bEnEno)
            {
                // Releases this call's temporary and appends the manager's free annotations, with
                // one placeholder pair entry for each.
                TmpManager.Free(vTmp);
                MilSequence tmpFreeAnn = TmpManager.GetFreeAnnotation();
                mil.Elements.AddRange(tmpFreeAnn.Elements);

                // To record the correspondence between Mil and Tree.
                int freeAnnNum = tmpFreeAnn.Elements.Count;
                for (int i = 0; i < freeAnnNum; i++)
                {
                    m_milPairTreeList.Add(new object());
                }
            }
        }

        #endregion
        #region TranslateFunction

        // Translation of composite for fuction user define.
        public MilSequence TranslateFunction(FunctionCompositeNode funcs, IEditableResultSet results,
                                             ref bool bIstError, ref bool bIstWarning, string szRootName = "Project")
        {
            #region Preperation
            MilSequence mil = new MilSequence(new MilElement[] { });

            // To record the correspondence between Mil and Tree.
            m_milPairTreeList = new List<Object>();

            // A user function call has the same shape as a function block call, but its start
            // annotation carries no instance name and there is no in-out step.
            bool bEnEno = CheckFunctionBlockENENO(funcs);
            Variable vTmp = new Variable();
            Variable lEn = null;

            MilAnnotation funAnnotation = new MilAnnotation(MilDef.FunctionStartTag);
            // As for function blocks, M2G projects put the pointer before the start annotation and
            // other projects put it after.
            if (PlatformAdapter.IsM2GProject())
            {
                TranslatePointerIfExists(funcs, mil, results);
                mil.Elements.Add(funAnnotation);

                // To record the correspondence between Mil and Tree.
                m_milPairTreeList.Add(funcs);

                funAnnotation.SourceLocation = funcs.SourceLocation;
            }
            else
            {
                mil.Elements.Add(funAnnotation);

                // To record the correspondence between Mil and Tree.
                m_milPairTreeList.Add(funcs);

                funAnnotation.SourceLocation = funcs.SourceLocation;

                TranslatePointerIfExists(funcs, mil, results);
            }

            // For a function with extendable inputs, an annotation marks the input index from
            // which arguments are ignored. For example, a start number of 2 with 3 extendable
            // inputs in use gives 5.
            if (funcs.Function.FunctionDef.HasExtendableInArg == true)
            {
                int startIndex = funcs.Function.FunctionDef.ExtendableInArgStartNo + funcs.Function.ExtendableInArgCount;
                mil.Elements.Add(new MilAnnotation(MilDef.IgnoreInArgs, new string[] { MilDef.IgnoreInArgsStart, startIndex.ToString() }));
                this.m_milPairTreeList.Add(funcs);
            }

            AllocateTempMilAnnotation(bEnEno, ref vTmp, mil);
            TranslateIns(funcs, bEnEno, vTmp, ref lEn, mil, results, ref bIstError, ref bIstWarning, szRootName);
            MilCommand funcDefCommand = CreateFunc(funcs.FunctionDef);
            mil.Elements.Add(funcDefCommand);

            // To record the correspondence between Mil and Tree.
            m_milPairTreeList.Add(funcs.FunctionNode);

            // The call command and the end annotation take their location from the function node,
            // while the start annotation uses the composite's.
            funcDefCommand.SourceLocation = funcs.FunctionNode.SourceLocation;
            TranslateOuts(funcs, bEnEno, vTmp, lEn, mil, results, ref bIstError, ref bIstWarning, szRootName);
            FreeTempMilAnnotation(bEnEno, vTmp, mil);
            #endregion

            #region Finish
            /* end FB */
            MilAnnotation funEndAnnotation = new MilAnnotation(MilDef.FunctionEndTag);
            mil.Elements.Add(funEndAnnotation);

            // To record the correspondence between Mil and Tree.
            m_milPairTreeList.Add(funcs);

            funEndAnnotation.SourceLocation = funcs.FunctionNode.SourceLocation;

            // As for function blocks, the first RST command is moved to the end of the sequence.
            MilElement outElement = mil.Elements.Find(p => (p is MilCommand && (p as MilCommand).Operator.Operator.Equals(MilOperator.RST)));
            if (outElement != null)
            {
                int index = mil.Elements.FindIndex(p => (p is MilCommand && (p as MilCommand).Operator.Operator.Equals(MilOperator.RST)));
                mil.Elements.RemoveAt(index);
                mil.Elements.Add(outElement);
            }

            return mil;
            #endregion
        }

        #endregion

        #region Create Mil
        // Create load true.
        public MilCommand LoadTrueCommand(PlatformAdapter pad)
        {
            // An unconditional LD of the platform's TRUE variable, so the command that follows
            // always runs.
            return MilDef.AContactCommand(MilLoaType.LD, MilCondType.Always, pad.True);
        }
        // Create a move command of input argument.
        private MilCommand CreateInMov(Variable from, Variable to)
        {
            // The operator is chosen by the destination label, or the member label of an instance
            // member, together with the source's type. Null means no move exists for that pair,
            // and callers record it as a type error.
            MilOperatorArg moveOpArg = null;
            if (to is InstanceMember)
            {
                moveOpArg = SelectMovOperator((to as InstanceMember).Member as Label, from);
            }
            else
            {
                moveOpArg = SelectMovOperator(to as Label, from);
            }
            if (moveOpArg == null)
            {
                return null;
            }
            // Arguments are the source and then the destination.
            return new MilCommand(moveOpArg, new MilCommandArg[] {
                new MilVariableArg(from),
                new MilVariableArg (to)
            });
        }

        // Create a move command of output argument.
        private MilCommand CreateOutMov(Variable from, Variable to)
        {
            // For outputs the label is the source, so it selects the operator together with the
            // destination variable's type.
            MilOperatorArg moveOpArg = null;
            if (from is InstanceMember)
            {
                moveOpArg = SelectMovOperator((from as InstanceMember).Member as Label, to);
            }
            else
            {
                moveOpArg = SelectMovOperator(from as Label, to);
            }
            if (moveOpArg == null)
            {
                return null;
            }
            return new MilCommand(moveOpArg, new MilCommandArg[] {
                new MilVariableArg(from),
                new MilVariableArg (to)
            });
        }

        // Create a move command of input-output argument.
        private MilCommand CreateInOutMov(Variable from, Variable to)
        {
            // Chosen as in CreateOutMov: the member is the source and the bound variable is the
            // destination.
            MilOperatorArg moveOpArg = null;
            if (from is InstanceMember)
            {
                moveOpArg = SelectMovOperator((from as InstanceMember).Member as Label, to);
            }
            else
            {
                moveOpArg = SelectMovOperator(from as Label, to);
            }
            if (moveOpArg == null)
            {
                return null;
            }
            return new MilCommand(moveOpArg, new MilCommandArg[] {
                new MilVariableArg(from),
                new MilVariableArg (to)
            });
        }

        // Create a function block command.
        private MilCommand CreateFb(FunctionBlockNode functionBlock)
        {
            // Calls the block through its instance.
            return MilDef.FbCallCommand(functionBlock.Instance);
        }

        // Create a function command.
        private MilCommand CreateFunc(FunctionDef function)
        {
            // Calls the function by its POU id.
            return MilDef.FunCallCommand(new DefinedElementId(function.PouId));
        }

        #endregion
        #region Translate

        // Translation of composite for or circuit(with insertion).
        public MilSequence TranslateOrComposite(OrCircuitCompositeNode cs, IEditableResultSet results,
                                                ref bool bIstError, ref bool bIstWarning)
        {
            // All blocks of the OR composite go into one sequence and one pair list.
            var milSequence = new MilSequence(new MilElement[] { });

            // To record the correspondence between Mil and Tree.
            m_milPairTreeList = new List<Object>();

            Translate(cs, milSequence, results, ref bIstError, ref bIstWarning);

            return milSequence;
        }

        private void Translate(OrCircuitCompositeNode cs, MilSequence mil, IEditableResultSet results, ref bool bIstError, ref bool bIstWarning)
        {

            // Each AND child becomes a complete circuit block with its own pointer and output.
            // Nested OR composites are flattened by recursion, and other child kinds are skipped.
            foreach (var node in cs.Children)
            {
                if (node is AndCircuitCompositeNode)
                {
                    GenerateCb(node as CircuitBlockNode, mil, results, ref bIstError, ref bIstWarning);
                }
                else if (node is OrCircuitCompositeNode)
                {
                    Translate(node as OrCircuitCompositeNode, mil, results, ref bIstError, ref bIstWarning);
                }
            }
        }

        // Translation of composite for and circuit(! with insertion).
        private MilSequence TranslateAndComposite(AndCircuitCompositeNode cs, IEditableResultSet results,
                                                  ref bool bIstError, ref bool bIstWarning)
        {
            // A single circuit block starts a fresh sequence and a fresh pair list.
            MilSequence mil = new MilSequence(new MilElement[] { });

            // To record the correspondence between Mil and Tree.
            m_milPairTreeList = new List<Object>();

            GenerateCb(cs as CircuitBlockNode, mil, results, ref bIstError, ref bIstWarning);

            return mil;
        }

        private void GenerateCb(CircuitBlockNode cn, MilSequence mil, IEditableResultSet results, ref bool bIstError, ref bool bIstWarning)
        {
            // The pointer, if any, comes before the circuit's own commands.
            TranslatePointerIfExists(cn, mil, results);
            GenerateAnd(cn, mil, results, ref bIstError, ref bIstWarning);
        }

        private void TranslatePointerIfExists(CircuitBlockNode cn, MilSequence mil, IEditableResultSet results)
        {
            // Nothing is emitted unless the block has a pointer with a variable, and in that case
            // the process inspection annotation is skipped too.
            if (cn.CircuitBlock.Pointer == null || cn.CircuitBlock.Pointer.Variable == null)
            {
                return;
            }

            MilVariableArg mva = new MilVariableArg(cn.CircuitBlock.Pointer.Variable);

            // The pointer becomes a __pointer command with one argument.
            MilCommand mceFunc = new MilCommand(PlatformAdapter.GetMilOperator("__pointer", 1), new MilCommandArg[] { mva });
            mil.Elements.Add(mceFunc);

            // To record the correspondence between Mil and Tree.
            m_milPairTreeList.Add(cn);

            AbsoluteLadderLocation cnFESourceLocation = cn.SourceLocation;
            LadderLocation cnSc = cnFESourceLocation.LadderLocation;
            // Its location is column 0 of the block's row, the start of the rung. The block's
            // ladder location must be a grid location for the cast to succeed.
            mceFunc.SourceLocation = new AbsoluteLadderLocation(cnFESourceLocation.PouLocation,
                                            cnFESourceLocation.BlockLocation,
                                            new LadderGridLocation(new GridPos(0, ((LadderGridLocation)cnSc).GridPos.Row)));

            // For circuit blocks the process inspection annotation comes after the pointer.
            AddPIStatementAnnotationIfExists(cn, mil);
        }

        private void TranslatePointerIfExists(PouCompositeNode pcn, MilSequence mil, IEditableResultSet results)
        {
            if (pcn.Pointer == null || pcn.Pointer.Variable == null)
            {
                return;
            }

            // For function and function block calls the process inspection annotation comes before
            // the pointer command.
            AddPIStatementAnnotationIfExists(pcn, mil);

            MilOperatorArg mec = PlatformAdapter.GetMilOperator("__pointer", 1);
            MilVariableArg mva = new MilVariableArg(pcn.Pointer.Variable);

            MilCommand mceFunc = new MilCommand(mec, new MilCommandArg[] { mva });
            mil.Elements.Add(mceFunc);

            // To record the correspondence between Mil and Tree.
            m_milPairTreeList.Add(pcn);

            AbsoluteLadderLocation pcnFESourceLocation = pcn.SourceLocation;
            LadderLocation pcnSc = pcnFESourceLocation.LadderLocation;
            mceFunc.SourceLocation = new AbsoluteLadderLocation(pcnFESourceLocation.PouLocation,
                                            pcnFESourceLocation.BlockLocation,
                                            new LadderGridLocation(new GridPos(0, ((LadderGridLocation)pcnSc).GridPos.Row)));
        }

        private void GenerateAnd(AndCircuitCompositeNode and, MilSequence mil, IEditableResultSet results, ref bool bIstError,
                                 ref bool bIstWarning)
        {
            // An empty series emits nothing.
            if (and.Children.Count == 0)
            {
                return;
            }

            // Every child but the last is the contact side, where the first loads and the rest are
            // ANDed, and the last child is the output side. For example, [X, Y, coil Z] gives LD
            // X, AND Y, then Z's coil.
            foreach (LadderTreeNode child in and.Children.GetRange(0, and.Children.Count - 1))
            {
                GenerateCtOr(child, mil, (child == and.Children.ElementAt(0)), results);
            }

            GenerateClOr(and.Children.Last(), mil, results, ref bIstError, ref bIstWarning);

            // アノテーションがミル出力ブロック毎に出力されるために,フェーズラベル
            // アノテーションを設定する場合は改めてLDPH回路のみにアノテーションを設定する
            AddPhaseRstAnnotation(and, mil);
        }

        private void GenerateClAnd(AndCircuitCompositeNode cs, MilSequence mil, IEditableResultSet results,
                                   ref bool bIstError, ref bool bIstWarning)
        {
            // On the output side, the contacts of a series continue from the current result, so
            // even the first is ANDed rather than loaded, and the last child is the output. The
            // caller makes sure the series is not empty.
            foreach (var circuit in cs.Children.GetRange(0, cs.Children.Count - 1))
            {
                GenerateCtOr(circuit, mil, false, results);
            }
            GenerateClOr(cs.Children.Last(), mil, results, ref bIstError, ref bIstWarning);
        }

        // Add the note annotation if there is a note on the circuit element.
        private void AddNoteAnnotationIfExists(LadderTreeNode ce, MilSequence mil)
        {
            // Only element nodes carry notes, and their CircuitElement must be set.
            if (ce is LadderTreeElementNode)
            {
                var elementNode = ce as LadderTreeElementNode;
                if (elementNode.CircuitElement.Note != null)
                {
                    MilAnnotation ceAnn = this.CreateNoteAnnotation(ce as LadderTreeElementNode);
                    mil.Elements.Add(ceAnn);

                    // To record the correspondence between Mil and Tree.
                    m_milPairTreeList.Add(ce);

                    ceAnn.SourceLocation = (ce as LadderFrontEndTreeNode).SourceLocation;
                }
            }
        }

        // Add the process inspection annotation if there is a process inspection statement anyway.
        private void AddPIStatementAnnotationIfExists(LadderTreeNode cn, MilSequence mil)
        {
            // A node carries a process inspection statement when its properties hold
            // piStatementText. CreatePIStatementAnnotation then also reads piStatementStorageType.
            if (!cn.Properties.ContainsKey("piStatementText"))
            {
                return;
            }

            MilAnnotation cnAnn = this.CreatePIStatementAnnotation(cn);
            mil.Elements.Add(cnAnn);

            // To record the correspondence between Mil and Tree.
            m_milPairTreeList.Add(cn);

            LadderFrontEndTreeNode tNode = cn as LadderFrontEndTreeNode;
            cnAnn.SourceLocation = tNode.SourceLocation;
        }

        // Add phase label annotation.
        private void AddPhaseRstAnnotation(AndCircuitCompositeNode and, MilSequence mil)
        {
            // When the sequence holds a PHASE command but no RST command, an RST command without
            // arguments is appended. The search covers the whole sequence, so in an OR composite
            // earlier blocks count too.
            MilElement phaseRst = mil.Elements.Find(p => (p is MilCommand && (p as MilCommand).Operator.Operator.Equals(MilOperator.PHASE)));
            if (phaseRst is MilCommand)
            {
                MilElement reset = mil.Elements.Find(p => (p is MilCommand && (p as MilCommand).Operator.Operator.Equals(MilOperator.RST)));
                if (!(reset is MilCommand))
                {
                    MilCommand resetNoAnn = new MilCommand(new MilCoilOperatorArg(MilOperator.RST, MilCondType.Always, new MilArgSpec[] { }), new MilCommandArg[] { });
                    mil.Elements.Add(resetNoAnn);
                }
            }
        }

        // Create a contact command
        private MilCommand CreateContactCommand(LadderTreeElementNode en, MilLoaType loa)
        {
            // Returns null when the element's operator is not a contact or its text is unknown.
            // Every argument must be a variable argument.
            CircuitElement ce = en.CircuitElement;
            var ctOpArg = ce.Operator as CircuitElementContactOperatorArg;
            if (ctOpArg == null)
            {
                return null;
            }
            MilOperatorArg mceOpArg = GetContactOperatorArg(ctOpArg as CircuitElementContactOperatorArg, loa);
            if (mceOpArg == null)
            {
                return null;
            }

            // The arguments keep the element's order.
            var mceArgs = ce.Args.Select(arg => new MilVariableArg((arg as CircuitElementVariableArg).Variable)).ToArray();

            return new MilCommand(mceOpArg, mceArgs);
        }
        // Create a contact operator argument in mil.
        private MilOperatorArg GetContactOperatorArg(CircuitElementContactOperatorArg opArg, MilLoaType loaType)
        {
            MilArgSpec[] argSpecs = opArg.ArgSpecs;
            MilCondType condType = opArg.CondType;

            // Maps the contact text to a MIL operator. Plain contacts, comparisons and PHASE carry
            // the load type (LD, AND or OR), while INV, ME and EG are built as set contacts
            // without one. Any other text gives null.
            switch (opArg.Text)
            {
                case "a": return new MilLoaContactOperatorArg(MilOperator.A, loaType, condType, argSpecs);
                case "b": return new MilLoaContactOperatorArg(MilOperator.B, loaType, condType, argSpecs);
                case "=": return new MilLoaContactOperatorArg(MilOperator.EQ, loaType, condType, argSpecs);
                case "<>": return new MilLoaContactOperatorArg(MilOperator.NE, loaType, condType, argSpecs);
                case "<": return new MilLoaContactOperatorArg(MilOperator.LT, loaType, condType, argSpecs);
                case ">": return new MilLoaContactOperatorArg(MilOperator.GT, loaType, condType, argSpecs);
                case "<=": return new MilLoaContactOperatorArg(MilOperator.LE, loaType, condType, argSpecs);
                case ">=": return new MilLoaContactOperatorArg(MilOperator.GE, loaType, condType, argSpecs);
                case "INV": return new MilSetContactOperatorArg(MilOperator.INV, condType, argSpecs);
                case "ME": return new MilSetContactOperatorArg(MilOperator.ME, condType, argSpecs);
                case "EG": return new MilSetContactOperatorArg(MilOperator.EG, condType, argSpecs);
                case "PHASE": return new MilLoaContactOperatorArg(MilOperator.PHASE, loaType, condType, argSpecs);
                default: return null;
            }
        }

        // Create a coil
        private List<MilElement> CreateCoil(LadderTreeElementNode en, IEditableResultSet results, ref bool bIstError,
                                            ref bool bIstWarning)
        {
            CircuitElement ce = en.CircuitElement;
            var arguments = ce.Args;
            // The IST flags are cleared for every coil, so after a rung they describe only the
            // last output translated.
            bIstError    = false;
            bIstWarning  = false;

            // An inline ST block takes the place of the coil and emits IST annotations.
            if(ce is Ist)
            {
                return CreateIst(en, results, ref bIstError, ref bIstWarning);
            }

            MilOperatorArg command = GetCoilOperator(ce);

            // An unknown coil operator records NotAcceptable and gives no element, so this output
            // produces no MIL.
            if (command == null)
            {
                results.RecordError(LadderFrontEndErrorCode.NotAcceptable, null, true, false,
                                    (en as LadderFrontEndTreeNode).SourceLocation);
                return new List<MilElement>();
            }

            // OUT coils are checked by CheckSM400_401 against their first argument.
            if (MilOperator.OUT == command.Operator)
            {
                Checker.OnTranslationChecker.CheckSM400_401((arguments[0] as CircuitElementVariableArg).Variable,
                                                 ((LadderFrontEndTreeNode)en).SourceLocation, results);
            }

            var mil = new List<MilElement>();

            // A coil becomes one command with all the element's arguments. A list is returned
            // because IST yields two annotations instead.
            var milArgs = arguments.Select(arg => new MilVariableArg((arg as CircuitElementVariableArg).Variable)).ToArray();

            mil.Add(new MilCommand(command, milArgs));

            return mil;
        }

        protected virtual bool CallIstFE(ISTFrontEnd istFE, IIstBlock istblk, ref bool bIstError, ref bool bIstWarning)
        {
            // An overridable hook around the ST front end. Its out parameters overwrite the
            // caller's IST error and warning flags, and CreateIst ignores the return value.
            return istFE.TranslateIst(istblk.Id, out bIstError, out bIstWarning);
        }

        public static MilOperatorArg GetCoilOperator(CircuitElement ce)
        {
            // Non-coil operators give null. A counter coil, text c, uses the OUT operator with the
            // same argument count, and other coils are looked up by their own text.
            var opArg = ce.Operator;
            if (!(opArg is CircuitElementCoilOperatorArg))
            {
                return null;
            }

            if (opArg.Text == "c")
            {
                // Counter
                return PlatformAdapter.GetMilOperator("OUT", opArg.ArgNum);
            }
            else
            {
                return PlatformAdapter.GetMilOperator(opArg.Text, opArg.ArgNum);
            }
        }

        // Create a annotation of process inspection text.
        private MilAnnotation CreatePIStatementAnnotation(LadderTreeNode cn)
        {
            // Both property values are taken from the node as they are, and the annotation carries
            // no location until the caller sets one.
            MilAnnotation cnAnn = new MilAnnotation(MilDef.PIStatementTag)
            {
                Properties =
                    {
                        {MilDef.StatementTextKey, cn.Properties["piStatementText"]},
                        {MilDef.StatementTypeKey, cn.Properties["piStatementStorageType"]}
                    }
            };

            return cnAnn;
        }
        // Create a annotation of note text.
        private MilAnnotation CreateNoteAnnotation(LadderTreeElementNode ce)
        {
            return CreateNoteAnnotation(ce.CircuitElement.Note);
        }
        // Create a annotation of note text.
        private MilAnnotation CreateNoteAnnotation(Note note)
        {
            // The note's text and its storage type, converted to text, become the annotation's
            // properties.
            MilAnnotation noteAnn = new MilAnnotation(MilDef.NoteTag)
            {
                Properties =
                {
                    {MilDef.NoteTextKey, (string)note.Text},
                    {MilDef.NoteTypeKey, Utility.Managed.Translator.Script.FromCommentStorageType(note.StorageType) }
                }
            };
            return noteAnn;
        }

        // Output each input argument. 
        private void TranslateIns(PouCompositeNode poucs, bool bEnEno, Variable vTmp, ref Variable lEn,
                                  MilSequence mil, IEditableResultSet results,
                                  ref bool bIstError, ref bool bIstWarning, string szRootName = "Project")
        {
            // Argument numbers start at 1 in declaration order and are used in error reports.
            uint iArgNo = 0;
            foreach (Label label in poucs.PouDef.Ins)
            {
                Variable lt = null;
                // For a function block the argument is the instance member, and for a function it
                // is the label itself.
                if (poucs is FunctionBlockCompositeNode)
                {
                    lt = new InstanceMember((poucs as FunctionBlockCompositeNode).FunctionBlock.Instance, label);
                }
                else
                {
                    lt = label;
                }
                iArgNo++;
                LabelInfo li = PlatformAdapter.GetCachedLabelInfo(label);
                bool isEnLabel = this.CheckLabelIdEN(label);
                // lEn is set only once EN is reached, so only inputs declared after EN can use it
                // for their EN-conditioned loads.
                if (isEnLabel)
                {
                    lEn = lt;
                }

                // A circuit (bit) argument is translated as a rung, and a variable argument as a
                // move.
                if (poucs.PouComposite.InArgs[label] is PouCircuitBlockArg)
                {
                    AndCircuitCompositeNode and = poucs.GetInChild(label, szRootName, iArgNo);
                    // A circuit with more than one child has contacts before its coil. Without
                    // EN/ENO, and for EN itself, it is emitted directly. Otherwise its result goes
                    // through the temporary, so the input is set only under EN.
                    if (and != null && and.Children.Count > 1)
                    {
                        if (!bEnEno || isEnLabel)
                        {
                            GenerateAnd(and, mil, results, ref bIstError, ref bIstWarning);
                        }
                        else
                        {
                            GenerateInTemp(and, vTmp, lEn, mil, results);
                        }
                    }
                    else if (isEnLabel)
                    {
                        // An EN with no circuit of its own loads EN's current value.
                        mil.Elements.Add(LoadEnLastTimeValueCommand(lt));

                        // To record the correspondence between Mil and Tree.
                        m_milPairTreeList.Add(new Object());
                    }

                    // Once EN is settled, ENO is written from the current result, and the EN
                    // circuit node is the pair entry.
                    if (isEnLabel)
                    {
                        mil.Elements.Add(LoadEnoInitilaizeCommand(lt));

                        // To record the correspondence between Mil and Tree.
                        m_milPairTreeList.Add(and);
                    }
                }
                else if (poucs.PouComposite.InArgs[label] is PouVariableArg)
                {
                    TranslateInExceptBool(lt, lEn, poucs, mil, bEnEno, results, iArgNo);
                }
            }
        }

        // Output each out argument.
        private void TranslateOuts(PouCompositeNode poucs, bool bEnEno, Variable vTmp, Variable lEn,
                                   MilSequence mil, IEditableResultSet results,
                                   ref bool bIstError, ref bool bIstWarning, string szRootName = "Project")
        {
            uint iArgNo = 0;
            // Shared by all outputs of this call and passed to each output that goes through the
            // temporary.
            bool bInstAndCoilWarning = false;
            foreach (Label label in poucs.PouDef.Outs)
            {
                Variable lt = null;
                if (poucs is FunctionBlockCompositeNode)
                {
                    lt = new InstanceMember((poucs as FunctionBlockCompositeNode).FunctionBlock.Instance, label);
                }
                else
                {
                    lt = label;
                }
                iArgNo++;
                PlatformAdapter.GetCachedLabelInfo(label);
                bool isEnoLabel = this.CheckLabelIdENO(label);

                // Output circuits that have contacts are emitted directly without EN/ENO or for
                // ENO itself. Otherwise GenerateOutTemp gates them by EN and the temporary.
                if (poucs.PouComposite.OutArgs[label] is PouCircuitBlockArg)
                {
                    AndCircuitCompositeNode and = poucs.GetOutChild(label, szRootName, iArgNo);
                    if (and != null && and.Children.Count > 1)
                    {
                        if (!bEnEno || isEnoLabel)
                        {
                            GenerateAnd(and, mil, results, ref bIstError, ref bIstWarning);
                        }
                        else
                        {
                            GenerateOutTemp(and, vTmp, lEn, mil, results, ref bInstAndCoilWarning, poucs, szRootName);
                        }
                    }
                }
                else if (poucs.PouComposite.OutArgs[label] is PouVariableArg)
                {
                    TranslateOutExceptBool(lt, lEn, poucs, mil, bEnEno, results, iArgNo);
                }
            }
        }

        #region TempPreparation

        /// <summary>
        /// Chooses the MOVB operator variant for a move into or out of a label. Arrays always use
        /// the ANY variant. A concrete declared type uses SingleTable, whatever the other side is,
        /// and a generic declared type uses DoubleTable, keyed by the generic type and then by the
        /// other variable's type.
        /// </summary>
        internal class MovOperatorDic
        {
            internal MilOperatorArg SelectMovOperator(LabelInfo info, VariableType vt)
            {
                // Examples: an INT label gives MovAny16 for any source, an ANY_INT label with a
                // DINT source gives MovAny32, and ANY_INT with REAL finds nothing and gives null.
                if (info.LabelType.IsArray())
                {
                    return MovAny;
                }

                if (SingleTable.ContainsKey(info.VariableType))
                {
                    return SingleTable[info.VariableType];
                }

                if (DoubleTable.ContainsKey(info.VariableType) && (DoubleTable[info.VariableType].ContainsKey(vt)))
                {
                    return DoubleTable[info.VariableType][vt];
                }

                return null;
            }

            /// <summary>
            /// Maps an operator to its array variant by the type of its first argument spec, for
            /// example MovAny16 to MovAny16Ary. Types without an array variant return the operator
            /// unchanged.
            /// </summary>
            internal MilOperatorArg moaGetArrayType(MilOperatorArg InArg)
            {
                switch (InArg.ArgSpecs[0].Type)
                {
                    case VariableType.ANY_BIT:
                        return MovBitAry;
                    case VariableType.ANY16:
                        return MovAny16Ary;
                    case VariableType.ANY32:
                        return MovAny32Ary;
                    case VariableType.ANYREAL_32:
                        return MovAnyReal32Ary;
                    case VariableType.ANYREAL_64:
                        return MovAnyReal64Ary;
                    case VariableType.ANYSTRING_SINGLE:
                        return MovAnyStringSingleAry;
                    case VariableType.ANYSTRING_DOUBLE:
                        return MovAnyStringDoubleAry;
                    default:
                        return InArg;
                }
            }

            /// <summary>
            /// Argument specs shared by the operators below, one per type family.
            /// </summary>
            private static readonly MilArgSpec AnyBit = new MilArgSpec(VariableType.ANY_BIT, -1, MilArgType.S);
            private static readonly MilArgSpec Any16 = new MilArgSpec(VariableType.ANY16, -1, MilArgType.S);
            private static readonly MilArgSpec Any32 = new MilArgSpec(VariableType.ANY32, -1, MilArgType.S);
            private static readonly MilArgSpec AnyReal32 = new MilArgSpec(VariableType.ANYREAL_32, -1, MilArgType.S);
            private static readonly MilArgSpec AnyReal64 = new MilArgSpec(VariableType.ANYREAL_64, -1, MilArgType.S);
            private static readonly MilArgSpec AnyStringSingle = new MilArgSpec(VariableType.ANYSTRING_SINGLE, -1, MilArgType.S);
            private static readonly MilArgSpec AnyStringDouble = new MilArgSpec(VariableType.ANYSTRING_DOUBLE, -1, MilArgType.S);
            private static readonly MilArgSpec Any = new MilArgSpec(VariableType.ANY, -1, MilArgType.S);

            /// <summary>
            /// Array counterparts of the specs above, used only by the array variants.
            /// </summary>
            private static readonly MilArgSpec AnyBitAry = new MilArgSpec(VariableType.ANYBIT_ARRAY, -1, MilArgType.S);
            private static readonly MilArgSpec Any16Ary = new MilArgSpec(VariableType.ANY16_ARRAY, -1, MilArgType.S);
            private static readonly MilArgSpec Any32Ary = new MilArgSpec(VariableType.ANY32_ARRAY, -1, MilArgType.S);
            private static readonly MilArgSpec AnyReal32Ary = new MilArgSpec(VariableType.ANY_REAL_32_ARRAY, -1, MilArgType.S);
            private static readonly MilArgSpec AnyReal64Ary = new MilArgSpec(VariableType.ANY_REAL_64_ARRAY, -1, MilArgType.S);
            private static readonly MilArgSpec AnyStringSingleAry = new MilArgSpec(VariableType.ANYSTRING_SINGLE_ARRAY, -1, MilArgType.S);
            private static readonly MilArgSpec AnyStringDoubleAry = new MilArgSpec(VariableType.ANYSTRING_DOUBLE_ARRAY, -1, MilArgType.S);

            /// <summary>
            /// Every variant uses MovB with an always condition. Only the argument specs differ,
            /// and both sides belong to the same family.
            /// </summary>
            private static readonly MilOperatorArg MovBit = new MilCoilOperatorArg(MilOperator.MovB, MilCondType.Always, new MilArgSpec[] { AnyBit, AnyBit });
            private static readonly MilOperatorArg MovAny16 = new MilCoilOperatorArg(MilOperator.MovB, MilCondType.Always, new MilArgSpec[] { Any16, Any16 });
            private static readonly MilOperatorArg MovAny32 = new MilCoilOperatorArg(MilOperator.MovB, MilCondType.Always, new MilArgSpec[] { Any32, Any32 });
            private static readonly MilOperatorArg MovAnyReal32 = new MilCoilOperatorArg(MilOperator.MovB, MilCondType.Always, new MilArgSpec[] { AnyReal32, AnyReal32 });
            private static readonly MilOperatorArg MovAnyReal64 = new MilCoilOperatorArg(MilOperator.MovB, MilCondType.Always, new MilArgSpec[] { AnyReal64, AnyReal64 });
            private static readonly MilOperatorArg MovAnyStringSingle = new MilCoilOperatorArg(MilOperator.MovB, MilCondType.Always, new MilArgSpec[] { AnyStringSingle, AnyStringSingle });
            private static readonly MilOperatorArg MovAnyStringDouble = new MilCoilOperatorArg(MilOperator.MovB, MilCondType.Always, new MilArgSpec[] { AnyStringDouble, AnyStringDouble });
            private static readonly MilOperatorArg MovAny = new MilCoilOperatorArg(MilOperator.MovB, MilCondType.Always, new MilArgSpec[]
                                                                                                    {
                                                                                                        Any,
                                                                                                        Any
                                                                                                    });

            /// <summary>
            /// Array variants, reached only through moaGetArrayType.
            /// </summary>
            private static readonly MilOperatorArg MovBitAry = new MilCoilOperatorArg(MilOperator.MovB, MilCondType.Always, new MilArgSpec[] { AnyBitAry, AnyBitAry });
            private static readonly MilOperatorArg MovAny16Ary = new MilCoilOperatorArg(MilOperator.MovB, MilCondType.Always, new MilArgSpec[] { Any16Ary, Any16Ary });
            private static readonly MilOperatorArg MovAny32Ary = new MilCoilOperatorArg(MilOperator.MovB, MilCondType.Always, new MilArgSpec[] { Any32Ary, Any32Ary });
            private static readonly MilOperatorArg MovAnyReal32Ary = new MilCoilOperatorArg(MilOperator.MovB, MilCondType.Always, new MilArgSpec[] { AnyReal32Ary, AnyReal32Ary });
            private static readonly MilOperatorArg MovAnyReal64Ary = new MilCoilOperatorArg(MilOperator.MovB, MilCondType.Always, new MilArgSpec[] { AnyReal64Ary, AnyReal64Ary });
            private static readonly MilOperatorArg MovAnyStringSingleAry = new MilCoilOperatorArg(MilOperator.MovB, MilCondType.Always, new MilArgSpec[] { AnyStringSingleAry, AnyStringSingleAry });
            private static readonly MilOperatorArg MovAnyStringDoubleAry = new MilCoilOperatorArg(MilOperator.MovB, MilCondType.Always, new MilArgSpec[] { AnyStringDoubleAry, AnyStringDoubleAry });

            /// <summary>
            /// Concrete declared types, where the operator depends only on the label. STRUCT is
            /// moved as ANY.
            /// </summary>
            private static readonly Dictionary<VariableType, MilOperatorArg> SingleTable
                = new Dictionary<VariableType, MilOperatorArg>
                      {
                          {VariableType.ANY_BIT, MovBit},
                          {VariableType.BOOL, MovBit},
                          {VariableType.ANY16, MovAny16},
                          {VariableType.WORD, MovAny16},
                          {VariableType.INT, MovAny16},
                          {VariableType.ANY32, MovAny32},
                          {VariableType.DWORD, MovAny32},
                          {VariableType.DINT, MovAny32},
                          {VariableType.TIME, MovAny32},
                          {VariableType.REAL, MovAnyReal32},
                          {VariableType.LREAL, MovAnyReal64},
                          {VariableType.STRING, MovAnyStringSingle},
                          {VariableType.ANYSTRING_SINGLE, MovAnyStringSingle},
                          {VariableType.WSTRING, MovAnyStringDouble},
                          {VariableType.ANYSTRING_DOUBLE, MovAnyStringDouble},

                          {VariableType.STRUCT, MovAny}
                      };

            /// <summary>
            /// Generic declared types, where the operator depends on the actual variable's type. A
            /// pair that is absent here, such as ANY_REAL with BOOL, has no move.
            /// </summary>
            private static readonly Dictionary<VariableType, Dictionary<VariableType, MilOperatorArg>> DoubleTable
                = new Dictionary<VariableType, Dictionary<VariableType, MilOperatorArg>> 
                {
                    {
                        VariableType.ANY_SIMPLE, new Dictionary<VariableType, MilOperatorArg>
                                             {
                                                 {VariableType.BOOL,    MovBit},
                                                 {VariableType.BOUNDARY,    MovBit},

                                                 {VariableType.WORD,    MovAny16},
                                                 {VariableType.INT,     MovAny16},
                                                 {VariableType.UINT,    MovAny16},
                                                 {VariableType.KBIT16,MovAny16},
                                                 {VariableType.BCD,   MovAny16},

                                                 {VariableType.DWORD,   MovAny32},
                                                 {VariableType.DINT,    MovAny32},
                                                 {VariableType.KBIT32,  MovAny32},
                                                 {VariableType.TIME,    MovAny32},
                                                 
                                                 {VariableType.REAL,    MovAnyReal32},

                                                 {VariableType.LREAL,   MovAnyReal64},

                                                 {VariableType.STRING,  MovAnyStringSingle},

                                                 {VariableType.WSTRING, MovAnyStringDouble}
                                             }
                    },
                    {
                        VariableType.ANY_REAL, new Dictionary<VariableType, MilOperatorArg>
                                             {
                                                 {VariableType.WORD,    MovAny16},
                                                 {VariableType.INT,     MovAny16},
                                                 {VariableType.UINT,    MovAny16},
                                                 {VariableType.KBIT16,MovAny16},
                                                 {VariableType.BCD,   MovAny16},

                                                 {VariableType.DWORD,   MovAny32},
                                                 {VariableType.DINT,    MovAny32},
                                                 {VariableType.KBIT32,  MovAny32},

                                                 {VariableType.REAL,    MovAnyReal32},

                                                 {VariableType.LREAL,   MovAnyReal64}
                                             }
                    },
                    {
                        VariableType.ANY_INT, new Dictionary<VariableType, MilOperatorArg>
                                             {
                                                 {VariableType.WORD,    MovAny16},
                                                 {VariableType.INT,     MovAny16},
                                                 {VariableType.UINT,    MovAny16},
                                                 {VariableType.KBIT16,MovAny16},
                                                 {VariableType.BCD,   MovAny16},

                                                 {VariableType.DWORD,   MovAny32},
                                                 {VariableType.DINT,    MovAny32},
                                                 {VariableType.KBIT32,  MovAny32},
                                             }
                    },
                    {
                        VariableType.ANY64, new Dictionary<VariableType, MilOperatorArg>
                                             {
                                                 {VariableType.UINT,    MovAny16},
                                                 {VariableType.KBIT16,MovAny16},
                                                 {VariableType.BCD,   MovAny16},

                                                 {VariableType.KBIT32,  MovAny32},

                                                 {VariableType.REAL,    MovAnyReal32},

                                                 {VariableType.LREAL,   MovAnyReal64},
                                             }
                    },
                    {
                        VariableType.ANY, new Dictionary<VariableType, MilOperatorArg>
                                             {
                                                 {VariableType.BOOL,    MovBit},
                                                 {VariableType.BOUNDARY,    MovBit},

                                                 {VariableType.WORD,    MovAny16},
                                                 {VariableType.INT,     MovAny16},
                                                 {VariableType.UINT,    MovAny16},
                                                 {VariableType.KBIT16,MovAny16},
                                                 {VariableType.BCD,   MovAny16},

                                                 {VariableType.DWORD,   MovAny32},
                                                 {VariableType.DINT,    MovAny32},
                                                 {VariableType.KBIT32,  MovAny32},
                                                 {VariableType.TIME,    MovAny32},

                                                 {VariableType.REAL,    MovAnyReal32},

                                                 {VariableType.LREAL,   MovAnyReal64},

                                                 {VariableType.STRING,  MovAnyStringSingle},

                                                 {VariableType.WSTRING, MovAnyStringDouble},

                                                 {VariableType.TIMER,   MovAny},
                                                 {VariableType.LONGTIMER,  MovAny},
                                                 {VariableType.FILE,    MovAny},
                                                 {VariableType.RETENTIVETIMER, MovAny},
                                                 {VariableType.LONGRETENTIVETIMER,    MovAny},
                                                 {VariableType.COUNTER, MovAny},
                                                 {VariableType.LONGCOUNTER,    MovAny},
                                                 {VariableType.INDIRECT_STRING, MovAny},
                                                 {VariableType.INSTANCE, MovAny},
                                                 {VariableType.INDEX,   MovAny},
                                                 {VariableType.INDEX_STRING,    MovAny},
                                                 {VariableType.FB,   MovAny},
                                                 {VariableType.MODULE,  MovAny},
                                                 {VariableType.STRUCT,   MovAny},
                                             }
                    }
                };
        }

        #endregion
        #region Generate Contacts and Coils
        /// <summary>
        /// Emits the contact side of a series: a contact loads (first) or is ANDed; a parallel
        /// group builds each branch from a load, ORs a single contact in directly and joins other
        /// branches by ORB, and is ANDed to what came before by ANB; a series emits its children
        /// in turn.
        /// </summary>
        private void GenerateCtOr(LadderTreeNode node, MilSequence mil, bool bFirst, IEditableResultSet results)
        {
            // A lone contact loads when it starts the circuit and is ANDed otherwise.
            if (node is LadderTreeElementNode)
            {
                GenerateContact(node as LadderTreeElementNode, mil, bFirst ? MilLoaType.LD : MilLoaType.AND, results);
            }
            else if (node is OrCircuitCompositeNode)
            {
                List<LadderTreeNode> branches = (node as OrCircuitCompositeNode).Children;
                for (int i = 0; i < branches.Count; i++)
                {
                    // After the first branch, a single contact is ORed in directly, without
                    // stacking.
                    if (0 < i && branches[i] is LadderTreeElementNode)
                    {
                        GenerateContact(branches[i] as LadderTreeElementNode, mil, MilLoaType.OR, results);
                        continue;
                    }
                    // Any other branch is built from a fresh load, and from the second branch on
                    // ORB merges it with the branches before. For example, [X, series(Y, Z)] gives
                    // LD X, LD Y, AND Z, ORB.
                    GenerateCtOr(branches[i], mil, true, results);
                    if (0 < i)
                    {
                        AddStackCommand(MilOperator.ORB, mil);
                    }
                }
                // A parallel group that does not start the circuit was built as a separate block,
                // so ANB merges it. For example, contact W followed by parallel [X, Y] gives LD W,
                // LD X, OR Y, ANB.
                if (!bFirst)
                {
                    AddStackCommand(MilOperator.ANB, mil);
                }
            }
            else if (node is AndCircuitCompositeNode)
            {
                List<LadderTreeNode> series = (node as AndCircuitCompositeNode).Children;
                for (int i = 0; i < series.Count; i++)
                {
                    // Only the first child of a first series loads.
                    GenerateCtOr(series[i], mil, bFirst && (0 == i), results);
                }
            }
        }

        /// <summary>
        /// Emits the output side: a coil (or IST) element; a series of contacts ending in outputs;
        /// outputs in parallel, each plain coil driven directly and the branches with contacts of
        /// their own between MPS, MRD and MPP.
        /// </summary>
        private void GenerateClOr(LadderTreeNode node, MilSequence mil, IEditableResultSet results, ref bool bIstError, ref bool bIstWarning)
        {
            if (node is LadderTreeElementNode)
            {
                LadderTreeElementNode en = node as LadderTreeElementNode;
                foreach (MilElement element in CreateCoil(en, results, ref bIstError, ref bIstWarning))
                {
                    // Each element takes the coil's location when it supports one, and each gets a
                    // pair entry.
                    if (element is MilFrontEndElement)
                    {
                        (element as MilFrontEndElement).SourceLocation = en.SourceLocation;
                    }
                    mil.Elements.Add(element);

                    // To record the correspondence between Mil and Tree.
                    m_milPairTreeList.Add(en);
                }
                AddNoteAnnotationIfExists(en, mil);
            }
            else if (node is OrCircuitCompositeNode)
            {
                List<LadderTreeNode> branches = (node as OrCircuitCompositeNode).Children;
                // Plain coils are driven straight from the shared result. Only branches with
                // contacts of their own need the result kept on the stack.
                List<LadderTreeNode> stacked = branches.Where(b => !(b is LadderTreeElementNode)).ToList();
                foreach (LadderTreeNode branch in branches)
                {
                    int index = stacked.IndexOf(branch);
                    if (index < 0)
                    {
                        GenerateClOr(branch, mil, results, ref bIstError, ref bIstWarning);
                        continue;
                    }
                    // With two or more such branches, the first pushes (MPS), the middle ones read
                    // (MRD) and the last pops (MPP). For example, [coil A, series(C, coil B),
                    // series(D, coil E)] gives A's coil, MPS, AND C, B's coil, MPP, AND D, E's
                    // coil. With only one such branch no stack command is used.
                    if (1 < stacked.Count)
                    {
                        AddStackCommand(0 == index ? MilOperator.MPS : (stacked.Count - 1 == index ? MilOperator.MPP : MilOperator.MRD), mil);
                    }
                    GenerateClOr(branch, mil, results, ref bIstError, ref bIstWarning);
                }
            }
            else if (node is AndCircuitCompositeNode && 0 < (node as AndCircuitCompositeNode).Children.Count)
            {
                // An empty series on the output side emits nothing.
                GenerateClAnd(node as AndCircuitCompositeNode, mil, results, ref bIstError, ref bIstWarning);
            }
        }

        private void GenerateContact(LadderTreeElementNode en, MilSequence mil, MilLoaType loa, IEditableResultSet results)
        {
            MilCommand command = CreateContactCommand(en, loa);
            // A contact that cannot be mapped records NotAcceptable and emits nothing, not even
            // its note.
            if (command == null)
            {
                results.RecordError(LadderFrontEndErrorCode.NotAcceptable, null, true, false, en.SourceLocation);
                return;
            }
            command.SourceLocation = en.SourceLocation;
            mil.Elements.Add(command);

            // To record the correspondence between Mil and Tree.
            m_milPairTreeList.Add(en);

            AddNoteAnnotationIfExists(en, mil);
        }

        /// <summary>ANB, ORB, MPS, MRD or MPP: joins or branches the circuits built so far.</summary>
        private void AddStackCommand(MilOperator op, MilSequence mil)
        {
            // Stack commands have no arguments and no source location, and the pair list gets a
            // placeholder for them.
            mil.Elements.Add(new MilCommand(new MilOperatorArg(op), new MilCommandArg[] { }));

            // To record the correspondence between Mil and Tree.
            m_milPairTreeList.Add(new Object());
        }

        /// <summary>
        /// An inline ST block: the ST front end translates the block the element names (or checks
        /// it, in the syntax check), and the MIL marks where its code stands; a block or ST front
        /// end that cannot be found is not acceptable.
        /// </summary>
        private List<MilElement> CreateIst(LadderTreeElementNode en, IEditableResultSet results, ref bool bIstError, ref bool bIstWarning)
        {
            Ist ist = en.CircuitElement as Ist;
            // The block is looked up in the current body by the element's storage. The ST front
            // end is fetched from the service provider only when the block exists.
            IElement body = EntityProvider.FindElement(PlatformAdapter.BodyId);
            IIstBlock istBlock = (body == null) ? null : body.FindChild(ist.Storage) as IIstBlock;
            ISTFrontEnd istFE = null;
            if (istBlock != null)
            {
                new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out istFE);
            }
            if (istBlock == null || istFE == null)
            {
                results.RecordError(LadderFrontEndErrorCode.NotAcceptable, null, true, false, en.SourceLocation);
                return new List<MilElement>();
            }
            // The ST front end translates the block during this call, and its outcome reaches the
            // caller only through the two flags.
            CallIstFE(istFE, istBlock, ref bIstError, ref bIstWarning);

            // The two annotations bracket where the block's code stands, and both are keyed by the
            // block's id.
            string id = istBlock.Id.ToString();
            return new List<MilElement>
            {
                new MilAnnotation(MilDef.IstStartTag, new string[] { MilDef.IstIdkey, id }),
                new MilAnnotation(MilDef.IstEndTag, new string[] { MilDef.IstIdkey, id }),
            };
        }

        /// <summary>
        /// The function block's in-out arguments, after its outputs: each bound variable takes the
        /// member's value back; the number of MIL elements this adds is kept for the location
        /// translators.
        /// </summary>
        private void TranslateInOuts(FunctionBlockCompositeNode fbcs, bool bEnEno, Variable vTmp, Variable lEn,
                                     MilSequence mil, IEditableResultSet results,
                                     ref bool bIstError, ref bool bIstWarning, string szRootName = "Project")
        {
            FunctionBlockDef def = fbcs.FunctionBlock.FunctionBlockDef;
            if (def == null)
            {
                return;
            }
            int before = mil.Elements.Count;
            // In-out argument numbers continue after the inputs and outputs. With 3 inputs and 2
            // outputs, the first in-out is number 6.
            uint iArgNo = (uint)(def.Ins.Count + def.Outs.Count);
            foreach (Variable label in def.InOuts)
            {
                iArgNo++;
                Variable lt = new InstanceMember(fbcs.FunctionBlock.Instance, label);
                // The member is passed both as the argument and as the self reference, so a member
                // bound to itself is skipped.
                TranslateInExceptBoolInOut(lt, lEn, fbcs, mil, bEnEno, results, iArgNo, lt);
            }
            // Adds this call's element count to the counter. For example, two in-outs that each
            // emit a load and a move add 4.
            m_bAddTranlateInOuts += mil.Elements.Count - before;
        }

        /// <summary>
        /// An array argument must have the element counts of the array label it is bound to, and
        /// a label argument its element type; otherwise the error is recorded and false returned.
        /// </summary>
        private bool CheckInOutArgInfo(Variable argVar, Label argLabel, PouCompositeNode pcn, IEditableResultSet results, uint uiArgNo)
        {
            LabelInfo li = PlatformAdapter.GetCachedLabelInfo(argLabel);
            // Scalar labels and labels without type info need no check.
            if (li == null || li.LabelType == null || 0 == li.LabelType.Dimensions.Count())
            {
                return true;
            }
            AbsoluteLadderLocation loc = GetLadderFrontEndTreeNode(pcn).SourceLocation;
            if (!CheckInOutArraySize(argVar, argLabel))
            {
                this.Checker.OnTranslationChecker.RecordInOutArraySizeErr(loc, results);
                return false;
            }
            // The element type is compared only when the argument resolves to a defined label with
            // type info. Devices and other variables pass once their size check has passed.
            DefinedLabel src = GetLabel(argVar);
            LabelInfo si = (src == null) ? null : PlatformAdapter.GetCachedLabelInfo(src);
            if (si != null && si.LabelType != null && si.LabelType.Type != li.LabelType.Type)
            {
                this.Checker.OnTranslationChecker.RecordInOutArrayTypeErr(loc, results);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The output argument circuit under EN: after the common part (the circuit stored in the
        /// temporary, then EN loaded) the temporary is ANDed in and the outputs follow.
        /// </summary>
        private void GenerateOutTempExecute(LadderTreeNode last, Variable vTmp, Variable lEn, MilSequence mil, int insIndex,
                                            ref bool bWarningOccurred, IEditableResultSet results, ref bool bIstError, ref bool bIstWarning,
                                            LadderLocation LDLocation, ref bool bInstAndCoilWarning, PouCompositeNode poucs, string szRootName)
        {
            // The AND of the temporary is inserted right after the EN load, which gives the
            // contacts, OUT tmp, LD EN, AND tmp, and then the outputs appended below.
            MilCommand andTmp = MilDef.AContactCommand(MilLoaType.AND, MilCondType.Always, vTmp);
            AbsoluteLadderLocation pouLoc = GetLadderFrontEndTreeNode(poucs).SourceLocation;
            if (pouLoc != null)
            {
                // It is placed at the call's POU and block, with the argument circuit's ladder
                // location.
                andTmp.SourceLocation = new AbsoluteLadderLocation(pouLoc.PouLocation, pouLoc.BlockLocation, LDLocation);
            }
            mil.Elements.Insert(insIndex, andTmp);

            // To record the correspondence between Mil and Tree.
            m_milPairTreeList.Add(new Object());

            // The outputs are the last child of the argument circuit.
            GenerateClOr(last, mil, results, ref bIstError, ref bIstWarning);
        }
        #endregion

        #region Generate Temp

        private void GenerateInTemp(AndCircuitCompositeNode and, Variable vTmp, Variable lEn, MilSequence mil, IEditableResultSet results)
        {
            if (and.Children.Count == 0)
            {
                return;
            }

            int insIndex = 0;
            GenerateCommonTemp(and, vTmp, lEn, mil, ref insIndex, results);
            // The last child must be an element whose first argument is the variable that receives
            // the input, and MOVB copies the temporary into it under EN. For example, contacts X
            // and Y with coil V give LD X, AND Y, OUT tmp, LD EN, MOVB tmp V.
            Variable vl = ((and.Children.Last() as LadderTreeElementNode).CircuitElement.Args[0] as CircuitElementVariableArg).Variable;
            MilCommand ldCommand = new MilCommand(Mnemonic.MnemonicToOperator("MOVB", 2), new MilCommandArg[]
                                                                                {
                                                                                    new MilVariableArg (vTmp),
                                                                                    new MilVariableArg (vl)
                                                                                });
            mil.Elements.Add(ldCommand);

            // To record the correspondence between Mil and Tree.
            m_milPairTreeList.Add(new Object());
        }

        private void GenerateOutTemp(AndCircuitCompositeNode and, Variable vTmp, Variable lEn, MilSequence mil, IEditableResultSet results, ref bool bInstAndCoilWarning, PouCompositeNode poucs, string szRootName)
        {
            if (and.Children.Count == 0)
            {
                return;
            }

            int insIndex = 0;
            bool bWarningOccurred = false;
            GenerateCommonTemp(and, vTmp, lEn, mil, ref insIndex, results);

            LadderTreeNode last = and.Children.Last();
            LadderLocation LDLocation = null;
            // The AND of the temporary takes the circuit's ladder location, or grid position (0,
            // 0) when the circuit has none.
            if (and.SourceLocation != null)
            {
                LDLocation = and.SourceLocation.LadderLocation;
            }
            else
            {
                LDLocation = new LadderGridLocation(new GridPos(0, 0));
            }
            // The IST flags of these outputs stay local and are not passed back to the caller.
            bool bIstError = false;
            bool bIstWarning = false;
            GenerateOutTempExecute(last, vTmp, lEn, mil, insIndex,
                                   ref bWarningOccurred, results, ref bIstError, ref bIstWarning, LDLocation, ref bInstAndCoilWarning, poucs, szRootName);
        }

        private void GenerateCommonTemp(AndCircuitCompositeNode and, Variable vTmp, Variable lEn, MilSequence mil, ref int insIndex, IEditableResultSet results)
        {
            // The contacts are emitted as in GenerateAnd and stored in the temporary, and then EN
            // is loaded, so the rest runs only when the block is enabled.
            foreach (LadderTreeNode child in and.Children.GetRange(0, and.Children.Count - 1))
            {
                GenerateCtOr(child, mil, (child == and.Children.ElementAt(0)), results);
            }

            mil.Elements.Add(MilDef.OutCommand(vTmp));
            mil.Elements.Add(MilDef.AContactCommand(MilLoaType.LD, MilCondType.Always, lEn));

            // To record the correspondence between Mil and Tree.
            this.m_milPairTreeList.Add(new Object());
            this.m_milPairTreeList.Add(new Object());

            // insIndex marks the position after the EN load, where GenerateOutTempExecute inserts
            // its AND.
            insIndex = mil.Elements.Count;
        }
        #endregion
        #endregion
    }
}
