/*
 * Converts a MIL instruction sequence into a ladder tree node for one circuit block. Translate
 * wraps TranslateCore between a checker pre-check and post-check, and throws a
 * TranslationFatalErrorException whenever a stage adds errors to the result set. TranslateCore
 * sorts the sequence into a one-line statement, a function block call, a function call, a NOP or
 * an ordinary circuit. An ordinary circuit is first mapped element by element into MilCell
 * objects, then reduced by repeated recursive merge passes until CbMerge recognises one of a few
 * finished shapes. The variable and ID-string translators are created on first use from the
 * PlatformAdapter's translator context and reused after that.
 */
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Checker;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Backward
{
    /// <summary>
    /// An utility class to translate a MIL to a Tree Model
    /// </summary>
    internal partial class MilToTreeTranslator
    {
        /// <summary>
        /// Supplies label information, function block definitions, mnemonics, circuit element
        /// operators, the label database and the translator context. The constructor sets it, and
        /// everything else here depends on it.
        /// </summary>
        protected PlatformAdapter PlatformAdapter;
        /// <summary>
        /// Used only by CreateIst, to resolve an IST storage ID to the element whose name the IST
        /// takes.
        /// </summary>
        private EntityProvider EntityProvider;

		/// <summary>
		/// VariableToIdStringTranslator
		/// </summary>
		private VariableToIdStringTranslator _v2is;
		/// <summary>
		/// Created on first read and reused afterwards, so PlatformAdapter must already be set,
		/// which the constructor ensures. It turns a pointer variable into the ID string stored
		/// under the "__pointer" property.
		/// </summary>
		protected VariableToIdStringTranslator V2Is
		{
			get
			{
				if (null == _v2is) {
					_v2is = new VariableToIdStringTranslator(this.PlatformAdapter.TranslatorContext);
				}

				return _v2is;
			}
		}

		/// <summary>
		/// IdStringToVariableTranslator
		/// </summary>
		private IdStringToVariableTranslator _is2v;
		/// <summary>
		/// Created on first read like V2Is. It turns the function block instance name string from
		/// the MIL back into a Variable in TranslateFunctionBlockExceptInOut.
		/// </summary>
		protected IdStringToVariableTranslator Is2V
		{
			get
			{
				if (null == _is2v) {
					_is2v = new IdStringToVariableTranslator(this.PlatformAdapter.TranslatorContext);
				}

				return _is2v;
			}
		}
        
        // To translate MIL to Tree, formats MIL.
        // Because this class uses results of "shared MIL translate"
        private MilToTreeTranslatorChecker Checker = new MilToTreeTranslatorChecker();

        #region public
        internal MilToTreeTranslator(PlatformAdapter pad) 
        {
			EntityProvider = new EntityProvider();
            this.PlatformAdapter = pad;
        }

        /// <summary>
        /// Translate a MilSequence into a LadderTreeNode
        /// </summary>
        /// <exception cref="TranslationFatalErrorException">MILが定義されていないMILや不正な関数ブロックMILが入力された</exception>
        public LadderTreeNode Translate(Id id, MilSequence mil, IEditableResultSet results = null)
        {
            // With no result set from the caller, errors go into a local set that reaches the
            // caller only through the thrown exception's Results.
            if (null == results) {
                results = new ResultSet();
            }

            try {
                // Errors already in a shared result set come from earlier work, so only errors
                // added from here on count. For example, ErrorCount 3 on entry and 4 after the
                // pre-check throws, while 3 staying 3 lets translation go on.
                int eLastCount = results.ErrorCount;

                // pre-check
                Checker.PreCheck(mil, results);
                
                if (results.ErrorCount > eLastCount) {
                    throw new TranslationFatalErrorException(results);
                }

                // Errors recorded without throwing during translation, such as an unsupported
                // function block argument type or an unknown function, are caught by the count
                // check right after this call.
                LadderTreeNode ret = TranslateCore(id, mil, results);

                if (results.ErrorCount > eLastCount) {
                    throw new TranslationFatalErrorException(results);
                }

                // post-check
                Checker.PostCheck(ret, results);

                // The post-check inspects the finished tree, so errors it finds still keep the
                // tree from being returned.
                if (results.ErrorCount > eLastCount) {
                    throw new TranslationFatalErrorException(results);
                }

                return ret;
            } catch (CheckerFatalErrorException eCastToTranslation) {
                // A checker failure leaves this method as a translation failure carrying the same
                // results, so callers only handle one exception type.
                throw new TranslationFatalErrorException(eCastToTranslation.Results);
            }
        }

        /// <summary>
        /// Translate a MilSequence into a LadderTreeNode without any checker
        /// This overload is used when there's no timing to recheck
        /// </summary>
        public LadderTreeNode TranslateCore(Id id, MilSequence mil, IEditableResultSet results)
        {
            // Each test looks at the element count and the first element's annotation key. A
            // sequence that matches none of them falls through to the ordinary circuit translation
            // at the end.
            if (IsStatementBlock(mil)) {
                return TranslateStatementBlock(id, mil, results);
            }
            if (IsFunctionBlock(mil)) {
                return TranslateFunctionBlock(id, mil, results);
            }
            if (IsFunction(mil)) {
                return TranslateFunction(id, mil, results);
            }
            if (IsNopBlock(mil)) {
                return TranslateNopBlock(id, mil, results);
            }

            return TranslateCircuitBlock(id, mil, results);
        }

        /// <summary>
        /// Translate a MilSequence into a StatementNode
        /// </summary>
        private LadderTreeNode TranslateStatementBlock(Id id, MilSequence mil, IEditableResultSet results)
        {
            // 一行文のMILなのでFirstでとる
            MilAnnotation sMilAnnotation = mil.Elements.First() as MilAnnotation;

            // Statementのテキスト
            string statementText = sMilAnnotation.Properties[MilDef.StatementTextKey];

            // 一行文のコメントデータ種別
            CommentStorageType statementType = CircuitPropertyDef.ToCommentStorageType(sMilAnnotation.Properties[MilDef.StatementTypeKey]);

            // The statement keeps the caller's id together with the text and the comment storage
            // type read from the single annotation.
            return new StatementNode(new Statement(id, statementText, statementType));
        }

        /// <summary>
        /// Whether the MIL is fot a StatementBlock
        /// </summary>
        private bool IsStatementBlock(MilSequence mil)
        {
            // True only for exactly one element that is an annotation keyed with the statement
            // tag. A longer sequence starting with that annotation is not treated as a statement.
            return (mil.Elements.Count == 1 && mil.Elements.First() is MilAnnotation && (mil.Elements.First() as MilAnnotation).Key.Equals(MilDef.StatementTag));
        }

        /// <summary>
        /// Translate a MilSequence into a NopNode
        /// </summary>
        private LadderTreeNode TranslateNopBlock(Id id, MilSequence mil, IEditableResultSet results)
        {
            //NOP番号
            string nopNumberStr = (mil.Elements.First() as MilAnnotation).Properties[MilDef.NopNumberKey];
            int nopNumber = 0;
            // TryParse leaves the out value at 0 on failure. So "12" gives NOP 12, while an empty
            // or non-numeric property gives NOP 0 instead of an error.
            Int32.TryParse(nopNumberStr, out nopNumber);

            return new NopNode(new FixedNumberNop(id, nopNumber));
        }

        /// <summary>
        /// Whether the MIL is for NopBlock
        /// </summary>
        private bool IsNopBlock(MilSequence mil)
        {
            // Uses the same one-annotation test as IsStatementBlock, but with the NOP tag as the
            // key.
            return (mil.Elements.Count == 1 && mil.Elements.First() is MilAnnotation && (mil.Elements.First() as MilAnnotation).Key.Equals(MilDef.NopTag));
        }

        /// <summary>
        /// Translate a function MilSequence. Plain ladder MIL names no function (IsFunction is
        /// false here); the front ends that read function calls override both.
        /// </summary>
        protected virtual LadderTreeNode TranslateFunction(Id id, MilSequence mil, IEditableResultSet results)
        {
            // Through Translate, the recorded error makes the following count check throw. A
            // direct TranslateCore caller receives null instead.
            Checker.OnTranslationChecker.RecordNotAcceptable(results);
            return null;
        }

        /// <summary>
        /// Builds the function block node from its header, then fills each input and output
        /// declared in the block's POU definition from the argument blocks the divider cuts out of
        /// the same MIL. Circuit-typed arguments become sub-circuits translated by
        /// TranslateCircuitBlock. Array, integer, wire, coil and STRUCT arguments become variable
        /// holders. An argument with no block in the MIL is left unset. Any other variable type
        /// records NotAcceptable without stopping the loop.
        /// </summary>
        protected virtual LadderTreeNode TranslateFunctionBlock(Id id, MilSequence mil, IEditableResultSet results)
        {
            FunctionBlockCompositeNode fbNode = TranslateFunctionBlockExceptInOut(id, mil);

            // A sequence with no INVOKE_POINTER yields null. An instance name that resolves to
            // neither a Label nor, in an M2G project, an ArrayMember leaves FunctionBlockNode
            // null. Both cases are fatal here.
            if (null == fbNode || null == fbNode.FunctionBlockNode) {
                Checker.OnTranslationChecker.RecordNotAcceptable(results);
                throw new TranslationFatalErrorException(results);
            }

			// ArgBlock毎にMILを分割
            FunctionBlockArgBlockDivider divider = new FunctionBlockArgBlockDivider();
            // The divider must see the whole sequence before InMil, InVariableHolder, OutMil and
            // OutVariableHolder are asked for single arguments.
            divider.Divide(mil);

            // The loop runs over the definition's inputs, not over the MIL. An argument block for
            // a label that is not a declared input is therefore never read.
            for (int idx = 0; idx < fbNode.FunctionBlockNode.FunctionBlock.PouDef.Ins.Count; idx++)
            {
                Label inLabel = (Label)fbNode.FunctionBlockNode.FunctionBlock.PouDef.Ins[idx];
				LabelInfo labelInfo = PlatformAdapter.GetCachedLabelInfo(inLabel);
                
                // Arrays are checked before VariableType, so an array of any element type becomes
                // a variable holder and never reaches the switch.
                if (labelInfo.LabelType.IsArray())
                {
                    // 配列型
                    VariableHolder arrayInVh = divider.InVariableHolder(inLabel, string.Empty);

                    if (null != arrayInVh) {
                        fbNode.SetInVariableHolder(inLabel, arrayInVh);
                    }
                    continue;
                }

				switch (labelInfo.VariableType)
				{
					case VariableType.Circuit:
						// 回路型
						MilSequence inputCircuitMil = divider.InMil(inLabel, string.Empty);

						// A circuit input with no MIL block of its own is skipped and left empty.
						if (null == inputCircuitMil)
						{
							continue;
						}

						// The input circuit is translated with the same id and result set. A
						// circuit that cannot be reduced throws out of this whole method.
						fbNode.AddInChild(TranslateCircuitBlock(id, inputCircuitMil, results));
						break;
					case VariableType.Wire:
					case VariableType.Coil:
					case VariableType.Int1:
					case VariableType.Int2:
					case VariableType.UInt1:
					case VariableType.UInt2:
					case VariableType.UInt4:
					case VariableType.UInt8:
					case VariableType.STRUCT:
						// 変数型
						VariableHolder inputVariableHolder = divider.InVariableHolder(inLabel, string.Empty);

						if (null == inputVariableHolder)
						{
							continue;
						}
						fbNode.SetInVariableHolder(inLabel, inputVariableHolder);
						break;
					// Records the error and continues, so every unsupported argument is reported
					// in one pass. Translate then throws because the error count grew.
					default:
						// 回路シンボル図と変数にしか対応していない
						Checker.OnTranslationChecker.RecordNotAcceptable(results);
						break;
				}
            }

            // Mirrors the input loop above, using OutVariableHolder, OutMil, SetOutVariableHolder
            // and AddOutChild for the declared outputs.
            for (int idx = 0; idx < fbNode.FunctionBlockNode.FunctionBlock.PouDef.Outs.Count; idx++)
            {
                Label outLabel = (Label)fbNode.FunctionBlockNode.FunctionBlock.PouDef.Outs[idx];
                LabelInfo labelInfo = PlatformAdapter.GetLabelInfo(outLabel);
                
                if (labelInfo.LabelType.IsArray())
                {
                    // 配列型
                    VariableHolder arrayOutVh = divider.OutVariableHolder(outLabel, string.Empty);

                    if (null != arrayOutVh) {
                        fbNode.SetOutVariableHolder(outLabel, arrayOutVh);
                    }
                    continue;
                }

                switch (labelInfo.VariableType)
                {
                    case VariableType.Circuit:
                        // 回路型
                        MilSequence outputCircuitMil = divider.OutMil(outLabel, string.Empty);

                        if (null == outputCircuitMil) {
                            continue;
                        }
                        // Output circuits are translated with the same id and result set as input
                        // circuits.
                        fbNode.AddOutChild(TranslateCircuitBlock(id, outputCircuitMil, results));
                        break;
                    case VariableType.Wire:
                    case VariableType.Coil:
                    case VariableType.Int1:
                    case VariableType.Int2:
                    case VariableType.UInt1:
                    case VariableType.UInt2:
                    case VariableType.UInt4:
                    case VariableType.UInt8:
                    case VariableType.STRUCT:
                        // 変数型
                        VariableHolder outputVariableHolder = divider.OutVariableHolder(outLabel, string.Empty);

                        if (null == outputVariableHolder) {
                            continue;
                        }
                        fbNode.SetOutVariableHolder(outLabel, outputVariableHolder);
                        break;
                    default:
                        // 回路シンボル図と変数にしか対応していない
                        Checker.OnTranslationChecker.RecordNotAcceptable(results);
                        break;
                }
            }

            return fbNode;
        }

        /// <summary>
        /// Translate a functionblock MilSequence except in/out part.
        /// </summary>
        private FunctionBlockCompositeNode TranslateFunctionBlockExceptInOut(Id id, MilSequence mil)
        {
            // Scans the header in order. A PI statement annotation and a Pointer command may
            // appear in either order, and whichever comes second is linked to the first. The scan
            // stops at the first INVOKE_POINTER, which builds and returns the composite node, so
            // elements after it are not read here. With no INVOKE_POINTER the method returns null.
            FunctionBlockNode fbNode = null;
            FunctionBlockCompositeNode ret = null;

            PIStatement PIStatement = null;
            Pointer pointerCircuit = null;

            // The instance name comes from the first element, which IsFunctionBlock has confirmed
            // is the function block start annotation.
            string data = (mil.Elements[0] as MilAnnotation).Properties[MilDef.FunctionBlockInstanceNameKey];

            foreach (MilElement me in mil.Elements)
            {
                if (me is MilAnnotation)
                {
                    MilAnnotation ano = me as MilAnnotation;

                    if (ano.Key == MilDef.PIStatementTag)
                    {
                        // PIのコメント
                        string PIStatementText = ano.Properties[MilDef.StatementTextKey];
                        CommentStorageType PIStatementType = Mileria.GXW3.Utility.Managed.Translator.Script.ToCommentStorageType(ano.Properties[MilDef.StatementTypeKey]);

                        PIStatement = new PIStatement(PIStatementText, PIStatementType);

                        // Handles the order PI statement after pointer, attaching the statement to
                        // the pointer already seen.
                        if (null != pointerCircuit) {
                            pointerCircuit.PIStatement = PIStatement;
                        }
                    }
                }
                else if (me is MilCommand)
                {
                    MilCommand com = me as MilCommand;

                    if (com.Operator.Operator == MilOperator.Pointer)
                    {
                        // Pointer Circuit Tag
                        pointerCircuit = new Pointer((com.Args[0] as MilVariableArg).Variable);

                        // Handles the order PI statement before pointer.
                        if (null != PIStatement) {
                            pointerCircuit.PIStatement = PIStatement;
                        }
                    }
                    else if (com.Operator.Operator == MilOperator.INVOKE_POINTER)
                    {
                        // Pointer Variable Tag
                        Variable v = Is2V.Translate(data);

						// Only a plain Label, or an ArrayMember when IsM2GProject is true,
						// resolves to a definition. An ArrayMember's definition is looked up
						// through its array's label. Any other variable leaves fbNode null, which
						// TranslateFunctionBlock rejects.
						if (v is Label) {
							fbNode = new FunctionBlockNode(PlatformAdapter.GetFunctionBlockDef(v as Label), v as Label);
						} else if((v is ArrayMember) && Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.PlatformAdapter.IsM2GProject()){
							fbNode = new FunctionBlockNode(PlatformAdapter.GetFunctionBlockDef((v as ArrayMember).Array as Label), v as ArrayMember);
						}


                        // The composite starts with an empty argument list. TranslateFunctionBlock
                        // fills in its inputs and outputs afterwards.
                        ret = new FunctionBlockCompositeNode(id, new List<CircuitElementArg>(), fbNode, PlatformAdapter.LabelDatabase);

                        if (null != pointerCircuit)
                        {
                            ret.Pointer = pointerCircuit;

                            // The pointer is stored as an ID string under the same "__pointer" key
                            // that CbMerge uses for circuit blocks, and also kept on the Pointer
                            // object itself.
                            ret.Properties["__pointer"] = V2Is.Translate(ret.Pointer.Variable);

                            if (null != ret.Pointer.PIStatement)
                            {
                                ret.Properties["piStatementText"] = ret.Pointer.PIStatement.Text;
                                // The storage type is written back with
                                // Script.FromCommentStorageType, the counterpart of the
                                // ToCommentStorageType used to read it above.
                                ret.Properties["piStatementStorageType"] = Mileria.GXW3.Utility.Managed.Translator.Script.FromCommentStorageType(ret.Pointer.PIStatement.StorageType);
                            }
                        }
                        return ret;
                    }
                }
            }
            // Reached only when the sequence contains no INVOKE_POINTER command.
            return null;
        }

        /// <summary>
        /// Translate a MilSequence into a CircuitBlockNode
        /// </summary>
        protected CircuitBlockNode TranslateCircuitBlock(Id id, MilSequence mil, IEditableResultSet results)
        {

            // An empty sequence gives an empty block carrying the id and skips the merge loop,
            // whose CbMerge reads the first cell.
            if (0 == mil.Elements.Count)
            {
                // No element. return a CircuitBlockNode with no circuit equation.
                return new CircuitBlockNode() { CircuitBlock = { Id = id } };
            }

            LinkedList<MilCell> ecl = new LinkedList<MilCell>();
            foreach (MilElement me in mil.Elements)
            {
                MilCell ec = ToCell(me);
                if (ec == null)
                {
                    // No support element
                    results.RecordError(LadderFrontEndErrorCode.NotAcceptable, new MilLocation(mil.Elements.IndexOf(me)), true);
                }
                ecl.AddLast(ec);
            }

            // Each round first tries CbMerge on the current list, then runs one Merge pass. The
            // pass must shorten the list, or no progress is possible and the block is rejected as
            // fatal. Example: LD X0, AND X1, OUT Y0 gives [Ld, And, Out]. CbMerge rejects three
            // cells, Merge folds the And into the Ld to give [Ld, Out], and the second CbMerge
            // accepts that pair.
            int lastCount = ecl.Count;
            while (true)
            {
                CircuitBlockNode circuitBlockNode = CbMerge(ecl);
                if (null != circuitBlockNode)
                {
                    // The id is set here because CbMerge builds the node without one.
                    circuitBlockNode.CircuitBlock.Id = id;
                    return circuitBlockNode;
                }

                ecl = Merge(ecl);
                int count = ecl.Count;
                if (lastCount == count)
                {
                    Checker.OnTranslationChecker.RecordNotAcceptable(results);
                    throw new TranslationFatalErrorException(results);
                }
                lastCount = count;
            }
        }

        private bool IsFunctionBlock(MilSequence mil)
        {
            // This guard is needed because reading index 0 of an empty list would throw. Only the
            // first element's key is tested after it.
            if (mil.Elements.Count == 0)
            {
                return false;
            }

            MilElement me = mil.Elements[0];
            return (me is MilAnnotation && MilDef.FunctionBlockStartTag.Equals((me as MilAnnotation).Key));
        }

        protected virtual bool IsFunction(MilSequence mil) {
            return false;
        }

        /// <summary>
        /// Returns null as soon as one argument is neither an operator nor a variable argument, so
        /// one bad argument discards the whole list.
        /// </summary>
        private List<CircuitElementArg> ToTreeArg(List<MilCommandArg> arg)
        {
            List<CircuitElementArg> ret = new List<CircuitElementArg>();
            foreach (MilCommandArg cma in arg)
            {
                CircuitElementArg cea = ToTreeArg(cma);
                if (cea == null)
                {
                    return null;
                }
                ret.Add(cea);
            }
            return ret;
        }

        private CircuitElementOperatorArg ToTreeOperator(MilOperatorArg op)
        {
            // The operator is looked up by mnemonic and by argument-spec count, so one mnemonic
            // used with different arities can map to different operators.
            string mnemonic = PlatformAdapter.GetMnemonic(op);
            return PlatformAdapter.GetCircuitElementOperator(mnemonic, op.ArgSpecs.Count());
        }

        /// <summary>
        /// An operator argument is resolved the same way as in ToTreeOperator, and a variable
        /// argument wraps its Variable. Any other kind yields null.
        /// </summary>
        private CircuitElementArg ToTreeArg(MilCommandArg arg)
        {
            if (arg is MilOperatorArg)
            {
                MilOperatorArg oc = arg as MilOperatorArg;
                string mnemonic = PlatformAdapter.GetMnemonic(oc);
                return PlatformAdapter.GetCircuitElementOperator(mnemonic, oc.ArgSpecs.Count());
            }
            if (arg is MilVariableArg)
            {
                return new CircuitElementVariableArg((arg as MilVariableArg).Variable);
            }
            return null;
        }

        /// <summary>
        /// Maps one MIL element to the cell kind the merge passes work on. Coils, notes and FB
        /// PT_COM commands become Out cells, and LD, OR and AND contacts become Ld, Or and And
        /// cells carrying their element. ORB, ANB, MPS, MRD and MPP become marker cells with no
        /// element, and annotations are kept as annotation cells. Null means the element is
        /// unsupported or one of its arguments could not be translated. Mpso, Mrdo and Mppo cells
        /// are never created here.
        /// </summary>
        private MilCell ToCell(MilElement me)
        {
            if (me is MilCommand)
            {
                MilCommand com = me as MilCommand;
                MilOperatorArg op = com.Operator;
                LadderTreeLeafNode ce;

                if (op is MilCoilOperatorArg)
                {
                    ce = CreateCircuitElement(com);
                    if (ce != null)
                    {
                        return new OutMilCell(ce);
                    }
                    return null;
                }
                if (op is MilLoaContactOperatorArg)
                {
                    ce = CreateCircuitElement(com);
                    // A LoaType other than LD, OR or AND falls through the switch to the null
                    // below.
                    switch ((op as MilLoaContactOperatorArg).LoaType)
                    {
                        case MilLoaType.LD:
                            if (ce != null)
                            {
                                return new LdMilCell(ce);
                            }
                            return null;
                        case MilLoaType.OR:
                            if (ce != null)
                            {
                                return new OrMilCell(ce);
                            }
                            return null;
                        case MilLoaType.AND:
                            if (ce != null)
                            {
                                return new AndMilCell(ce);
                            }
                            return null;
                    }
                    return null;
                }
                if (op is MilSetContactOperatorArg)
                {
                    switch (op.Operator)
                    {
                        case MilOperator.ORB:
                            return new OrbMilCell();
                        case MilOperator.ANB:
                            return new AnbMilCell();
                        case MilOperator.MPS:
                            return new MpsMilCell(null);
                        case MilOperator.MRD:
                            return new MrdMilCell(null);
                        case MilOperator.MPP:
                            return new MppMilCell(null);

                        // SET, RST and DF become And cells, so they chain in series after the
                        // contacts before them like an ordinary AND contact.
                        case MilOperator.SET:
                        case MilOperator.RST:
                        case MilOperator.TOKEN_DF:
                            ce = CreateCircuitElement(com);
                            if (ce != null)
                            {
                                return new AndMilCell(ce);
                            }
                            return null;
                    }

                    return null;
                }
                if (op is MilMiscCommandArg)
                {
                    switch (op.Operator)
                    {
                        case MilOperator.Pointer:
                            // The pointer cell keeps the whole command, and CbMerge later reads
                            // the command's first argument as the pointer variable.
                            return new PointerMilCell(com);
                        case MilOperator.Note:
                            ce = CreateCircuitElement(com);
                            if (ce != null)
                            {
                                return new OutMilCell(ce);
                            }
                            return null;
                        case MilOperator.FBTOKEN_PT_COM:
                            ce = CreateCircuitElement(com);
                            if (ce != null)
                            {
                                return new OutMilCell(ce);
                            }
                            return null;
                    }

                    return null;
                }
            }
            if (me is MilAnnotation)
            {
                // Every annotation is kept as a cell here. AnnotationMerge later decides whether
                // it is dropped, expanded into an IST or passed through.
                return new AnnotationMilCell(me as MilAnnotation);
            }
            return null;
        }

        /// <summary>
        /// Tests whether the cells already form a finished block; it builds the block if so and
        /// returns null if not. It works on a copy, so a failed test leaves the caller's list
        /// intact for the next Merge pass. A leading pointer, optionally followed by a PI statement
        /// annotation, is consumed first. What remains must then be empty after a pointer, a single
        /// Out cell, or an Ld cell followed by an Out cell.
        /// </summary>
        private CircuitBlockNode CbMerge(LinkedList<MilCell> cl0)
        {
            LinkedList<MilCell> cl = new LinkedList<MilCell>(cl0);
            CircuitBlockNode ret = new CircuitBlockNode();
            PIStatement PIStatement = null;

            // Pointer
			if (cl.First() is PointerMilCell)
			{
                MilVariableArg pointer = (cl.First() as PointerMilCell).Pointer.Args[0] as MilVariableArg;

                ret.Properties["__pointer"] = V2Is.Translate(pointer.Variable);

                ret.CircuitBlock.Pointer = new Pointer(pointer.Variable);

				cl.RemoveFirst();

				// This is the LinkedList First property, which is null on an empty list, unlike
				// LINQ First(). A lone pointer returns here.
				if (null == cl.First) {
					return ret;
				}

				// PI Statement
				if (cl.First() is AnnotationMilCell) {
					MilAnnotation ano = (cl.ElementAt(0) as AnnotationMilCell).Annotation;
					if (MilDef.PIStatementTag.Equals(ano.Key)) {
						// Reads the annotation's "TEXT" and "TYPE" properties directly, then drops
						// the annotation from the copy.
						PIStatement = new PIStatement(ano.Properties["TEXT"], Mileria.GXW3.Utility.Managed.Translator.Script.ToCommentStorageType(ano.Properties["TYPE"]));
						cl.RemoveFirst();
					}
				}

				// Assigned even when no PI annotation followed, in which case the pointer's
				// PIStatement stays null.
				ret.CircuitBlock.Pointer.PIStatement = PIStatement;
			}

			// just pointer
			if ((0 == cl.Count) && (null != ret.CircuitBlock.Pointer)) {
				return ret;
			}

			// "-(xxx)"
            // "-(xxx)-( )"    for "I_PT_NOTE".
			if ((1 == cl.Count) && cl.First() is OutMilCell)
			{
				ret.InsertChildBefore((cl.First() as OutMilCell).CircuitComponent, null);
				ret.Normalize();
				return ret;
			}

            // "-| |-(xxx)"
            // "-| |-(xxx)-( )    for "I_PT_NOTE".
            if ((2 == cl.Count) && cl.First() is LdMilCell && cl.ElementAt(1) is OutMilCell)
			{
                ret.InsertChildBefore((cl.First() as LdMilCell).CircuitComponent, null);
                ret.InsertChildBefore((cl.ElementAt(1) as OutMilCell).CircuitComponent, null);
				ret.Normalize();
				return ret;
			}

            return null;
        }

        /// <summary>
        /// Makes one recursive pass from left to right. The head cell is removed and, by its type,
        /// may absorb the cell or cells after it; the rest is then merged recursively and the
        /// result put back in front. Each head merges at most one group, so a pass can leave
        /// further merges to the next round of TranslateCircuitBlock's loop. Heads of other types,
        /// such as Or, Orb, Anb, Mrdo, Mppo or Pointer, pass through unchanged.
        /// </summary>
        private LinkedList<MilCell> Merge(LinkedList<MilCell> cl)
        {
            if (0 == cl.Count)
            {
                return cl;
            }

            MilCell first = cl.First();
            cl.RemoveFirst();

            if (first is LdMilCell)
            {
                return LdMerge(first as LdMilCell, cl);
            }
            if (first is OutMilCell)
            {
                return OutMerge(first as OutMilCell, cl);
            }
            if (first is MpsMilCell)
            {
                return MpsMerge(first as MpsMilCell, cl);
            }
            if (first is MrdMilCell)
            {
                return MrdMerge(first as MrdMilCell, cl);
            }
            if (first is MppMilCell)
            {
                return MppMerge(first as MppMilCell, cl);
            }
			if (first is MpsoMilCell)
			{
				return MpsoMerge(first as MpsoMilCell, cl);
			}
            if (first is AndMilCell)
            {
                return AndMerge(first as AndMilCell, cl);
            }
            if (first is AnnotationMilCell)
            {
                return AnnotationMerge(first as AnnotationMilCell, cl);
            }

            return MergeAndAddFirst(cl, first);
        }

        /// <summary>
        /// Merge an Annotation Circuit Element
        /// </summary>
        private LinkedList<MilCell> AnnotationMerge(AnnotationMilCell annotationMilCell, LinkedList<MilCell> cl)
        {
            // For Circuit Info
            if (MilDef.SInfoStorageToInfo.Equals(annotationMilCell.Annotation.Key))
            {
                // A circuit info annotation is dropped: the rest is merged without putting it
                // back, so it never reaches the tree.
                return Merge(cl);
            }

            // For ISTs

            if (MilDef.IstStartTag.Equals(annotationMilCell.Annotation.Key))
            {
                // Pass just after the tag
                cl.RemoveFirst();
                // Merge has already removed the IST tag itself. The two cells after it are
                // skipped, the third carries the storage ID, and that one is removed together with
                // the two after it, so six cells are consumed before an optional note title.
                cl.RemoveFirst();

                // The Annotation contains the storage ID
                AnnotationMilCell fcCell = cl.First() as AnnotationMilCell;

                cl.RemoveFirst();
                cl.RemoveFirst();
                cl.RemoveFirst();

                string title = IstTitleMerge(cl);
                string idStr = fcCell.Annotation.Properties[MilDef.ImportSrcKey];

                // Convert.ToUInt64 throws FormatException on a non-numeric ID. The resulting IST
                // is wrapped as a single Out cell, so CbMerge can accept it as a one-output block.
                LadderTreeElementNode ltn = CreateIst(Convert.ToUInt64(idStr), title);
                return MergeAndAddFirst(cl, new OutMilCell(ltn));
            }

            // DEFAULT

            MilCell first = cl.First();
            cl.RemoveFirst();

            // Any other annotation stays in place. The cell after it is pushed back and merged as
            // the head of the rest.
            return AddFirstMergeAndAddFirst(cl, first, annotationMilCell);
        }

        private LadderTreeElementNode CreateIst(ulong storageId, string title)
        {
            // The IST is named after the element the storage ID resolves to, and carries the title
            // gathered by IstTitleMerge.
            return new LadderTreeElementNode(new Ist(EntityProvider.FindElement(storageId).Name) { Title = title });
        }

        /// <summary>
        /// Consumes a following note annotation as the IST title. If no cell is left or the next
        /// cell is not a note, nothing is removed and the title is empty.
        /// </summary>
        protected virtual string IstTitleMerge(LinkedList<MilCell> cl)
        {
            // For Note
            if (!cl.Any())
            {
                return String.Empty;
            }

            AnnotationMilCell annotationMilCell = cl.First() as AnnotationMilCell;

            if (null == annotationMilCell || !annotationMilCell.Annotation.Key.Equals(MilDef.NoteTag))
            {
                return String.Empty;
            }

            cl.RemoveFirst();

            return annotationMilCell.Annotation.Properties[MilDef.NoteTextKey];
        }

        /// <summary>
        /// Merge an AndCell
        /// </summary>
        private LinkedList<MilCell> AndMerge(AndMilCell andMilCell, LinkedList<MilCell> cl)
        {
            // Two adjacent And cells fold into one series chain. Otherwise the removed cell is put
            // back and merged as a head of its own.
            MilCell first = cl.First();
            cl.RemoveFirst();

            // "-| |- --| |-"
            if (first is AndMilCell)
            {
                return MergeAndAddFirst(cl, andMilCell.Add(first as AndMilCell));
            }

            return AddFirstMergeAndAddFirst(cl, first, andMilCell);
        }

        /// <summary>
        /// Merge a LdCell
        /// </summary>
        private LinkedList<MilCell> LdMerge(LdMilCell ldMilCell, LinkedList<MilCell> cl)
        {
            // An Ld head absorbs the next And, Or, Orb or Anb cell, so LD X0, OR X1 becomes one Ld
            // cell in a single step. Any other follower is left to its own merge.
            MilCell first = cl.First();
            cl.RemoveFirst();

            // "-| |- --| |-", "-| |- | |-", "-| |- |/ |-", "-| |- |+ |-"
            if (first is AndMilCell)
            {
                return MergeAndAddFirst(cl, ldMilCell.Add(first as AndMilCell));
            }
            if (first is OrMilCell)
            {
                return MergeAndAddFirst(cl, ldMilCell.Add(first as OrMilCell));
            }
            if (first is OrbMilCell)
            {
                return MergeAndAddFirst(cl, ldMilCell.Add(first as OrbMilCell));
            }
            if (first is AnbMilCell)
            {
                return MergeAndAddFirst(cl, ldMilCell.Add(first as AnbMilCell));
            }

            return AddFirstMergeAndAddFirst(cl, first, ldMilCell);
        }

        /// <summary>
        /// Merge an OutCell
        /// </summary>
        private LinkedList<MilCell> OutMerge(OutMilCell outMilCell, LinkedList<MilCell> cl)
        {
            if (0 == cl.Count)
            {
                // An output at the end of the list has nothing to combine with, so it is kept as
                // is.
                return MergeAndAddFirst(cl, outMilCell);
            }

            MilCell first = cl.First();
            cl.RemoveFirst();

            // " )( ) " for I_PT_NOTE
            if (first is OutMilCell && IsOutOutNote(cl))
            {
                // An Out followed by another Out and a note stays apart, so the recursive merge
                // can attach the note to the second output.
                return AddFirstMergeAndAddFirst(cl, first, outMilCell);
            }

            // " )-( )" for I_OUT * n
            if (first is OutMilCell)
            {
                // Consecutive outputs with no note after them combine into one cell carrying all
                // of them.
                return MergeAndAddFirst(cl, outMilCell.Add(first as OutMilCell));
            }

            // " -( )   "
            // " -(AND)"
            // " -( ) p"   SET/RST
            // " -( ) d"   DF
            // "w-( )   "  MRDO/MPPO
            // " -( )  -"  MRD/MPP
			if (first is AndMilCell && IsOutAndOut(cl))
			{
				MilCell n = cl.First();
				cl.RemoveFirst();
				return MergeAndAddFirst(cl, outMilCell.Add(first as AndMilCell, n as OutMilCell));
			}

            // "-( )]"
            if (first is AnnotationMilCell && (first as AnnotationMilCell).Annotation.Key.Equals(MilDef.NoteTag))
            {
                AnnotationMilCell note = first as AnnotationMilCell;
                // A note right after an output is attached to that output rather than kept as a
                // separate cell.
                return MergeAndAddFirst(cl, outMilCell.AddNote(note.Annotation));
            }

            return AddFirstMergeAndAddFirst(cl, first, outMilCell);
        }

        // For PT_NOTE
        private bool IsOutOutNote(LinkedList<MilCell> cl)
        {
            // True only when the next remaining cell is a note annotation; an empty list gives
            // false.
            if (0 == cl.Count)
            {
                return false;
            }
            MilCell first = cl.First();
            return (first is AnnotationMilCell && (first as AnnotationMilCell).Annotation.Key.Equals(MilDef.NoteTag));
        }

		/// <summary>
		/// Looks at what follows the And: it must be an Out, and the cell after that must be
		/// absent, an Mppo or an Mrdo.
		/// </summary>
		private bool IsOutAndOut(LinkedList<MilCell> cl)
		{
			if (!(cl.First() is OutMilCell)) {
				return false;
			}
			if (1 == cl.Count) {
				return true;
			}
			return (cl.ElementAt(1) is MppoMilCell) || (cl.ElementAt(1) is MrdoMilCell);
		}
		
        /// <summary>
        /// MpsMilCell
        /// </summary>
        private LinkedList<MilCell> MpsMerge(MpsMilCell mpsMilCell, LinkedList<MilCell> cl)
        {
            // An MPS head absorbs a following And, or an Out when the cell after that Out is an
            // Mrd, Mrdo, Mpp or Mppo branch marker.
            MilCell first = cl.First();
            cl.RemoveFirst();

            if (first is AndMilCell)
            {
                return MergeAndAddFirst(cl, mpsMilCell.Add(first as AndMilCell));
            }

			if (first is OutMilCell && IsMpsCond(cl))
			{
                return MergeAndAddFirst(cl, mpsMilCell.Add(first as OutMilCell));
            }

            return AddFirstMergeAndAddFirst(cl, first, mpsMilCell);
        }

		private bool IsMpsCond(LinkedList<MilCell> cl)
		{
			MilCell first = cl.First();
			return (first is MrdMilCell || first is MrdoMilCell || first is MppMilCell || first is MppoMilCell);
		}

		/// <summary>
        /// MrdMilCell
        /// </summary>
        private LinkedList<MilCell> MrdMerge(MrdMilCell mrdMilCell, LinkedList<MilCell> cl)
        {
            // Follows the same rules as MpsMerge, with the same follower test in IsMrdCond.
            MilCell first = cl.First();
            cl.RemoveFirst();

            if (first is AndMilCell)
            {
                return MergeAndAddFirst(cl, mrdMilCell.Add(first as AndMilCell));
            }

            if (first is OutMilCell && IsMrdCond(cl))
            {
                return MergeAndAddFirst(cl, mrdMilCell.Add(first as OutMilCell));
            }

            return AddFirstMergeAndAddFirst(cl, first, mrdMilCell);
        }

		private bool IsMrdCond(LinkedList<MilCell> cl)
		{
			MilCell first = cl.First();
			return (first is MrdMilCell || first is MrdoMilCell || first is MppMilCell || first is MppoMilCell);
		}

		/// <summary>
        /// MppMilCell
        /// </summary>
        private LinkedList<MilCell> MppMerge(MppMilCell mppMilCell, LinkedList<MilCell> cl)
        {
            // An MPP head absorbs a following And, or an Out that closes the branch as tested by
            // IsMppCond.
            MilCell first = cl.First();
            cl.RemoveFirst();

            if (first is AndMilCell)
            {
                return MergeAndAddFirst(cl, mppMilCell.Add(first as AndMilCell));
            }

            if (first is OutMilCell && IsMppCond(cl))
            {
                return MergeAndAddFirst(cl, mppMilCell.Add(first as OutMilCell));
            }

            return AddFirstMergeAndAddFirst(cl, first, mppMilCell);
        }

		private bool IsMppCond(LinkedList<MilCell> cl)
		{
			// As the last branch, MPP accepts an Out that ends the list. Plain Mrd and Mpp do not
			// qualify as followers here, unlike for MPS and MRD.
			if (0 == cl.Count) {
				return true;
			}
			MilCell first = cl.First();
			return (first is MrdoMilCell || first is MppoMilCell);
		}

		/// <summary>
        /// MpsoMilCell
        /// </summary>
        private LinkedList<MilCell> MpsoMerge(MpsoMilCell mpsoMilCell, LinkedList<MilCell> cl)
        {
            // An Mpso head absorbs only a directly following Mrdo or Mppo cell.
            MilCell first = cl.First();
            cl.RemoveFirst();

            if (first is MrdoMilCell) {
                return MergeAndAddFirst(cl, mpsoMilCell.Add(first as MrdoMilCell));
            }
            if (first is MppoMilCell) {
                return MergeAndAddFirst(cl, mpsoMilCell.Add(first as MppoMilCell));
            }

            return AddFirstMergeAndAddFirst(cl, first, mpsoMilCell);
        }

        private LinkedList<MilCell> MergeAndAddFirst(LinkedList<MilCell> cl, MilCell first)
        {
            // The rest is merged before the head is put back, so cell order is kept. The recursion
            // depth grows with the length of the list.
            LinkedList<MilCell> ret = Merge(cl);
            ret.AddFirst(first);
            return ret;
        }

        private LinkedList<MilCell> AddFirstMergeAndAddFirst(LinkedList<MilCell> cl, MilCell first, MilCell prev)
        {
            // Puts back the cell the caller removed but could not merge, so it is processed as the
            // head of the rest, then places prev in front of it.
            cl.AddFirst(first);
            return MergeAndAddFirst(cl, prev);
        }
        #endregion public

        #region Circuit Element
        /// <summary>
        /// create CircuitElement from the MIL command.
        /// </summary>
        private LadderTreeLeafNode CreateCircuitElement(MilCommand com)
        {
            // ToTreeArg returns null when any argument cannot be translated. The element is still
            // built, but it is discarded and the null tells ToCell that the command is
            // unsupported.
            List<CircuitElementArg> outArgs = ToTreeArg(com.Args);
            CircuitElement outCircuitElement = new CircuitElement(ToTreeOperator(com.Operator), outArgs, new Dictionary<string, string>());
            if (outArgs != null)
            {
                return new LadderTreeElementNode(outCircuitElement);
            }
            return null;
        }
        #endregion
    }
}
