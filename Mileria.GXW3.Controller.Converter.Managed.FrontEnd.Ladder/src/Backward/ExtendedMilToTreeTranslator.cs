/*
 * Turns MIL call sequences for functions and function blocks into ladder tree composite nodes,
 * extending the base MIL-to-tree translator. For each call, a divider first splits the sequence
 * into per-argument pieces. CreatePouComposite then builds the composite from the formal arguments
 * declared in annotations, and uses the project's registered definition only when it equals that
 * candidate. SetPointer and ChangePouCompositeArgs add pointer data and circuit-block arguments
 * next. When the definition is undefined, the divider's input and output sequences are rewritten
 * so that labels appear as UndefinedLabel by name. Only after that is each formal argument matched
 * to either a translated circuit-block child or a variable holder.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Translator;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Backward
{
    /// <summary>
    /// Overrides the function and function block steps of the base translator; all other MIL
    /// handling stays in MilToTreeTranslator.
    /// </summary>
    class ExtendedMilToTreeTranslator : MilToTreeTranslator
    {
        internal ExtendedMilToTreeTranslator(PlatformAdapter pad)
            : base(pad)
        {
        }

        #region SFC

        /// <summary>
        /// Runs three steps in fixed order: create the composite, attach the pointer, then convert
        /// arguments. The returned node is null when the divider is neither a function block nor a
        /// function divider; the two later steps do nothing in that case because each checks its
        /// `as` cast.
        /// </summary>
        protected LadderTreeNode TranslatePouExceptInOut(Id id, PouArgBlockDivider div, MilSequence mil)
        {
            LadderTreeNode tree = CreatePouComposite(id, div, mil);
            SetPointer(tree, div.Pointer);
            ChangePouCompositeArgs(tree, div);
            return tree;
        }

        /// <summary>
        /// Only keys that are DefinedLabel and that the divider approves are switched to
        /// circuit-block arguments; every other key keeps its current argument. A node that is not
        /// a PouCompositeNode, or has no PouComposite, is left untouched.
        /// </summary>
        protected void ChangePouCompositeArgs(LadderTreeNode t, PouArgBlockDivider div)
        {
            PouCompositeNode tree = t as PouCompositeNode;
            if ((tree == null) || (tree.PouComposite == null))
            {
                return;
            }
            for (int i = 0; i < tree.PouComposite.InArgs.Count; i++)
            {
                // The loop indexes with ElementAt instead of a foreach, so it can call
                // ChangeInArgToCircuitBlock on the composite between reads.
                KeyValuePair<Variable, PouArg> indexKvp = tree.PouComposite.InArgs.ElementAt(i);
                //FunctionBlockとFunctionの場合もこのロジックはシンボル定義からについてのみで行われるべきであるので、IsLabel用の！ がついたcondition文はない。
                if (indexKvp.Key is DefinedLabel && div.CanChangeToInCircuitBlockArg(indexKvp.Key as DefinedLabel))
                {
                    tree.PouComposite.ChangeInArgToCircuitBlock(indexKvp.Key);
                }
            }
            for (int i = 0; i < tree.PouComposite.OutArgs.Count; i++)
            {
                // Same rule as the input loop, applied to the output arguments through the
                // divider's output check.
                KeyValuePair<Variable, PouArg> indexKvp = tree.PouComposite.OutArgs.ElementAt(i);
                //FunctionBlockとFunctionの場合もこのロジックはシンボル定義からについてのみで行われるべきであるので、IsLabel用の！ がついたcondition文はない。
                if (indexKvp.Key is DefinedLabel && div.CanChangeToOutCircuitBlockArg(indexKvp.Key as DefinedLabel))
                {
                    tree.PouComposite.ChangeOutArgToCircuitBlock(indexKvp.Key);
                }
            }

        }

        /// <summary>
        /// Picks the builder from the divider's runtime type and checks the function block divider
        /// first; any other divider yields null, which callers receive through their `as` casts.
        /// </summary>
        protected LadderTreeNode CreatePouComposite(Id id, PouArgBlockDivider div, MilSequence mil)
        {
            if (div is FunctionBlockArgBlockDivider)
            {
                return CreateFunctionBlockComposite(id, div as FunctionBlockArgBlockDivider, mil);
            }
            else if (div is FunctionArgBlockDivider)
            {
                return CreateFunctionComposite(id, div as FunctionArgBlockDivider, mil);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Does nothing unless the node is a PouCompositeNode and a pointer was given. The
        /// "__pointer" property holds the translated pointer variable. The two PI statement
        /// properties are set only when the pointer carries a PI statement, so a node can have
        /// "__pointer" without them.
        /// </summary>
        protected void SetPointer(LadderTreeNode t, Pointer pointer)
        {
            PouCompositeNode tree = t as PouCompositeNode;
            if ((tree != null) && (pointer != null))
            {
                tree.Pointer = pointer;
                tree.Properties["__pointer"] = V2Is.Translate(pointer.Variable);
                // add for PI statement displayed in comment box than label name. 
                if (tree.Pointer.PIStatement != null)
                {
                    tree.Properties["piStatementText"] = tree.Pointer.PIStatement.Text;
                    tree.Properties["piStatementStorageType"] = Script.FromCommentStorageType(tree.Pointer.PIStatement.StorageType);
                }
            }
        }

        /// <summary>
        /// The divider must run Divide before the composite is built, because
        /// CreateFunctionBlockComposite reads its instance name and POU name. The formal arguments
        /// are then walked in definition order, so children are added in that same order. Each
        /// argument is served by its circuit sequence when one exists, or otherwise by its variable
        /// holder. An argument with neither is left unset.
        /// </summary>
        protected override LadderTreeNode TranslateFunctionBlock(Id id, MilSequence mil, IEditableResultSet results)
        {
            FunctionBlockArgBlockDivider div = new FunctionBlockArgBlockDivider();
            div.Divide(mil);

            FunctionBlockCompositeNode t = TranslatePouExceptInOut(id, div, mil) as FunctionBlockCompositeNode;
            // An undefined block's formal arguments are UndefinedLabel names taken from
            // annotations. The divider's sequences are therefore rewritten to name labels the same
            // way before the lookups below.
            if (!t.FunctionBlock.BDefined)
            {
                div.Ins = TranslateDivInputToUndefined(div);
                div.Outs = TranslateDivOutputToUndefined(div);
            }

            for (int i = 0; i < t.FunctionBlockNode.FunctionBlock.PouDef.Ins.Count; ++i)
            {
                Variable arg = t.FunctionBlockNode.FunctionBlock.PouDef.Ins[i];
                // The name is read from the label database for a Label, or from Name for an
                // UndefinedLabel. Any other variable kind keeps a null name, and the divider
                // lookups then receive null.
                string argName = null;
                if (arg is Label)
                {
                    argName = this.PlatformAdapter.LabelDatabase.GetLabelName(arg as Label);
                }
                else if (arg is UndefinedLabel)
                {
                    argName = (arg as UndefinedLabel).Name;
                }

                MilSequence inMil = div.InMil(arg as AbstractLabel, argName);

                if (inMil != null)
                {
                    t.AddInChild(TranslateCircuitBlock(id, inMil, results));
                }
                else
                {
                    VariableHolder inVariableHolder = div.InVariableHolder(arg as AbstractLabel, argName);
                    if (inVariableHolder != null)
                    {
                        t.SetInVariableHolder(arg, inVariableHolder);
                    }
                }
            }
            // Output arguments follow the same lookup order as inputs: circuit sequence first,
            // then variable holder.
            for (int i = 0; i < t.FunctionBlockNode.FunctionBlock.PouDef.Outs.Count; ++i)
            {
                Variable arg = t.FunctionBlockNode.FunctionBlock.PouDef.Outs[i];
                string argName = null;
                if (arg is Label)
                {
                    argName = this.PlatformAdapter.LabelDatabase.GetLabelName(arg as Label);
                }
                else if (arg is UndefinedLabel)
                {
                    argName = (arg as UndefinedLabel).Name;
                }
                MilSequence outMil = div.OutMil(arg as AbstractLabel, argName);
                if (outMil != null)
                {
                    t.AddOutChild(TranslateCircuitBlock(id, outMil, results));
                }
                else
                {
                    VariableHolder outVariableHolder = div.OutVariableHolder(arg as AbstractLabel, argName);
                    if (outVariableHolder != null)
                    {
                        t.SetOutVariableHolder(arg, outVariableHolder);
                    }
                }
            }
            return t;
        }

        /// <summary>
        /// Formal inputs and outputs come only from MilAnnotation elements tagged as function block
        /// input or output definitions. Each becomes an UndefinedLabel named by the annotation's
        /// argument-name property, in sequence order. All other elements are ignored.
        /// </summary>
        protected LadderTreeNode CreateFunctionBlockComposite(Id id, PouArgBlockDivider div, MilSequence mil)
        {
            Variable instanceName = Is2V.Translate(div.InstanceName);
            string pouName = div.PouName;
            List<Variable> ins = new List<Variable>();
            List<Variable> outs = new List<Variable>();

            //仮引数を定義する
            foreach (MilElement element in mil.Elements)
            {
                if (element is MilAnnotation)
                {
                    if ((element as MilAnnotation).Key.Equals(ExtendedMilDef.FunctionBlockInputDefTag))
                    {
                        string labelName = string.Empty;
                        (element as MilAnnotation).Properties.TryGetValue(ExtendedMilDef.PouArgNameKey, out labelName);
                        ins.Add(new UndefinedLabel(labelName));
                    }
                    else if ((element as MilAnnotation).Key.Equals(ExtendedMilDef.FunctionBlockOutputDefTag))
                    {
                        string labelName = string.Empty;
                        (element as MilAnnotation).Properties.TryGetValue(ExtendedMilDef.PouArgNameKey, out labelName);
                        outs.Add(new UndefinedLabel(labelName));
                    }
                }
            }
            // The registered definition is looked up by POU name in the "Project" scope. It is
            // kept only if it equals the candidate built from the annotations; otherwise the
            // candidate is used and the block is marked undefined. For example, annotations
            // declaring inputs A and B against a registered definition with only input A give a
            // mismatch, so bDefined becomes false.
            FunctionBlockDef def = this.PlatformAdapter.FunctionBlockDatabase.GetDefStringArg(pouName, "Project");
            FunctionBlockDef indefinitDef = new FunctionBlockDef(id, pouName, ins, outs, new List<Variable>());
            bool bDefined = true;

            //if(指定した名称のFB定義が登録されていない)
            if (def == null || !indefinitDef.Equals(def, this.PlatformAdapter.LabelDatabase))
            {
                def = indefinitDef;
                bDefined = false;
            }

            // The block carries both the chosen definition and the instance name; bDefined tells
            // TranslateFunctionBlock whether to rewrite the divider's sequences.
            FunctionBlockNode n = new FunctionBlockNode(new FunctionBlock(def, instanceName, bDefined));

            // The composite starts with an empty circuit element argument list; arguments are
            // added later through AddInChild, AddOutChild and the variable-holder setters.
            return new FunctionBlockCompositeNode(id, new List<CircuitElementArg>(), n, this.PlatformAdapter.LabelDatabase);
        }

		/// <summary>
		/// Mirrors TranslateFunctionBlock for functions: divide, build the composite, rewrite the
		/// sequences if the definition is undefined, then match each input and output by name.
		/// </summary>
		protected override LadderTreeNode TranslateFunction(Id id, MilSequence mil, IEditableResultSet results)
		{
			FunctionArgBlockDivider div = new FunctionArgBlockDivider();
			div.Divide(mil);
			FunctionCompositeNode t = TranslatePouExceptInOut(id, div, mil) as FunctionCompositeNode;
			// Rewriting happens only for undefined functions, because only then are the formal
			// arguments UndefinedLabel names.
			if (!t.Function.BDefined)
			{
				div.Ins = TranslateDivInputToUndefined(div);
				div.Outs = TranslateDivOutputToUndefined(div);
			}

			for (int i = 0; i < t.FunctionNode.Function.PouDef.Ins.Count; ++i)
			{
				Variable arg = t.FunctionNode.Function.PouDef.Ins[i];
				string argName = null;
				if (arg is Label)
				{
					argName = this.PlatformAdapter.LabelDatabase.GetLabelName(arg as Label);
				}
				else if (arg is UndefinedLabel)
				{
					argName = (arg as UndefinedLabel).Name;
				}
				MilSequence inMil = div.InMil(arg as AbstractLabel, argName);
				if (inMil != null)
				{
					t.AddInChild(TranslateCircuitBlock(id, inMil, results));
				}
				else
				{
					VariableHolder inVariableHolder = div.InVariableHolder(arg as AbstractLabel, argName);
					if (inVariableHolder != null)
					{
						t.SetInVariableHolder(arg, inVariableHolder);
					}
				}
			}
			for (int i = 0; i < t.FunctionNode.Function.PouDef.Outs.Count; ++i)
			{
				Variable arg = t.FunctionNode.Function.PouDef.Outs[i];
				string argName = null;
				if (arg is Label)
				{
					argName = this.PlatformAdapter.LabelDatabase.GetLabelName(arg as Label);
				}
				else if (arg is UndefinedLabel)
				{
					argName = (arg as UndefinedLabel).Name;
				}
				MilSequence outMil = div.OutMil(arg as AbstractLabel, argName);
				if (outMil != null)
				{
					t.AddOutChild(TranslateCircuitBlock(id, outMil, results));
				}
				else
				{
					VariableHolder outVariableHolder = div.OutVariableHolder(arg as AbstractLabel, argName);
					if (outVariableHolder != null)
					{
						t.SetOutVariableHolder(arg, outVariableHolder);
					}
				}
			}
			return t;
		}

		/// <summary>
		/// Works like CreateFunctionBlockComposite, with two differences: there is no instance
		/// name, and the candidate definition passes -1 as its last constructor argument. Beyond
		/// that, this method also computes how many extendable inputs the call actually supplies.
		/// </summary>
		protected LadderTreeNode CreateFunctionComposite(Id id, PouArgBlockDivider div, MilSequence mil)
		{
			string pouName = div.PouName;
			List<Variable> ins = new List<Variable>();
			List<Variable> outs = new List<Variable>();

			//仮引数を定義する
			foreach (MilElement element in mil.Elements)
			{
				if (element is MilAnnotation)
				{
					if ((element as MilAnnotation).Key.Equals(ExtendedMilDef.FunctionInputDefTag))
					{
						string labelName = string.Empty;
						(element as MilAnnotation).Properties.TryGetValue(ExtendedMilDef.PouArgNameKey, out labelName);
						ins.Add(new UndefinedLabel(labelName));
					}
					else if ((element as MilAnnotation).Key.Equals(ExtendedMilDef.FunctionOutputDefTag))
					{
						string labelName = string.Empty;
						(element as MilAnnotation).Properties.TryGetValue(ExtendedMilDef.PouArgNameKey, out labelName);
						outs.Add(new UndefinedLabel(labelName));
					}
				}
			}

			// The registered function is used only when it equals the annotation-built candidate;
			// otherwise the candidate stands in and the function is marked undefined.
			FunctionDef def = this.PlatformAdapter.FunctionDatabase.GetDefStringArg(pouName, "Project");
			FunctionDef indefinitDef = new FunctionDef(id, pouName, ins, outs, -1);
			bool bDefined = true;

			//if(指定した名称の定義が登録されていない)
			if (def == null || !indefinitDef.Equals(def, this.PlatformAdapter.LabelDatabase))
			{
				def = indefinitDef;
				bDefined = false;
			}

			// A Function is built even for undefined definitions; the extendable-input count below
			// is then set on this object.
			Function f = new Function(def, bDefined);

			//m_pouDef.HasExtendableIn=false以外
			if (def.ExtendableInArgStartNo != -1)
			{
				//ファンクションブロックに入力されている変数の中で、可変長仮引数に入力されている可変長仮引数を取得。
				IEnumerable<Variable> extendableIns = def.Ins
					.Where(arg => arg is Label && (div.InMil(arg as AbstractLabel, this.PlatformAdapter.LabelDatabase.GetLabelName(arg as Label)) != null ||
												   div.InVariableHolder(arg as AbstractLabel, this.PlatformAdapter.LabelDatabase.GetLabelName(arg as Label)) != null) ||
									arg is UndefinedLabel && (div.InMil(arg as AbstractLabel, (arg as UndefinedLabel).Name) != null ||
															  div.InVariableHolder(arg as AbstractLabel, (arg as UndefinedLabel).Name) != null));
				//入力されている可変長仮引数の情報から開始位置と要素数を解析する
				int maxRowNo = -1;
				//同じシンボルを複数利用する事があるのでテーブル化しておく
				Dictionary<ulong, ILabelBase> labels = new Dictionary<ulong,ILabelBase>();
				// Each input the divider actually supplies, through either a circuit sequence or a
				// variable holder, is mapped to its label row. Rows for the return type, EN and
				// ENO are skipped. The highest remaining row minus one becomes maxRowNo, and the
				// count is that index plus one minus the start number. For example, with start
				// number 2 and supplied rows 3, 4 and 5, maxRowNo is 4 and the count is 5 - 2 = 3.
				foreach (Variable v in extendableIns)
				{
					LabelId labelId = null;
					if (v is Label){ labelId = ((v as Label).Id as LabelId); }
					ILabelBase labelBase=null;
					// The cache is keyed by element id, so several arguments from the same label
					// element share one lookup.
					if (labels.ContainsKey(labelId.ElementId))
	                {
						labelBase = labels[labelId.ElementId];
	                }
					else
					{
						// A new provider is opened and disposed for each uncached element; its
						// result is stored right away, so later arguments of that element skip the
						// provider.
						using(EntityProvider p=new EntityProvider())
						{
							labelBase = p.FindElement(labelId.ElementId) as ILabelBase;
							labels[labelId.ElementId] = labelBase;
						}
	                }
					//行No.を行Noに変換する。
					int rowNo = (int)labelBase.GetRow(labelId.RowId).RowNo;
					//戻り値型、EN、ENOではない
					if (LabelHiddenRow.Rowno_FunctionReturnType != rowNo &&
						LabelHiddenRow.Rowno_En != rowNo &&
						LabelHiddenRow.Rowno_Eno != rowNo)
					{
						// Keeps the largest row so far; lower rows from later arguments do not
						// shrink it.
						if (maxRowNo < (rowNo - 1))
						{
							maxRowNo = rowNo - 1;       //戻り値、EN、ENOを引いておく
						}
					}
				}
				// The count depends only on the highest supplied row, so gaps among the supplied
				// rows do not lower it.
				int extendableInArgCount = (maxRowNo + 1) - def.ExtendableInArgStartNo;
				//可変長引数の個数をセットする。
				f.ExtendableInArgCount = extendableInArgCount;
			}

			FunctionNode n = new FunctionNode(f);

			return new FunctionCompositeNode(id, n, this.PlatformAdapter.LabelDatabase);
		}

		/// <summary>
		/// An empty sequence is never a function. Otherwise, only the first element decides: it
		/// must be an annotation whose key is the function start tag.
		/// </summary>
		protected override bool IsFunction(MilSequence mil)
		{
			if (mil.Elements.Count == 0)
			{
				return false;
			}
			MilElement annNode = mil.Elements[0];
			return annNode is MilAnnotation && MilDef.FunctionStartTag.Equals((annNode as MilAnnotation).Key);
		}
        
        /// <summary>
        /// Rewrites each input sequence in place and returns the same sequence objects in a new
        /// list. Only the tail command is examined. A GET command has its first argument rewritten,
        /// and a PUT command its second. A label, or an instance member whose member is a label,
        /// becomes an UndefinedLabel carrying the label's name; any other variable is left as it
        /// is.
        /// </summary>
        protected List<MilSequence> TranslateDivInputToUndefined(PouArgBlockDivider div)
        {
            List<MilSequence> ins = new List<MilSequence>();
            foreach (MilSequence node in div.Ins)
            {
                // The tail element is the candidate command unless it is a note tag, in which case
                // the element before it is used.
                MilElement milElem = node.Elements.Last();
                //最後がオペレータ終了タグの場合、その手前が変数取得命令でなければならない。
                if ((milElem is MilAnnotation) && (milElem as MilAnnotation).Key.Equals(MilDef.NoteTag))
                {
                    // When the sequence ends with a note tag, the command to rewrite sits just
                    // before it, and the rewrite below writes to that command.
                    milElem = node.Elements.ElementAt(node.Elements.Count() - 2);
                }

                // Tail elements that are not commands, or commands other than GET and PUT, pass
                // through unchanged.
                if (milElem is MilCommand)
                {
                    //取得命令（GET命令）
                    if ((milElem as MilCommand).Operator.Operator.Equals(MilOperator.GetOperator))
                    {
                        // For GET the variable sits in the first argument, and only the variable
                        // object inside that argument is replaced.
                        Variable indexVariable = ((((milElem as MilCommand).Args[0]) as MilVariableArg).Variable);
                        if ((indexVariable is InstanceMember) && ((indexVariable as InstanceMember).Member is Label))
                        {
                            //ラベル名を文字列化
                            string label = this.PlatformAdapter.LabelDatabase.GetLabelName((indexVariable as InstanceMember).Member as DefinedLabel);
                            ((milElem as MilCommand).Args[0] as MilVariableArg).Variable = new UndefinedLabel(label);
                        }
                        else if (indexVariable is Label)
                        {
                            //ラベル名を文字列化
                            string label = this.PlatformAdapter.LabelDatabase.GetLabelName(indexVariable as DefinedLabel);
                            ((milElem as MilCommand).Args[0] as MilVariableArg).Variable = new UndefinedLabel(label);
                        }
                    }
                    //格納命令（PUT命令）
                    else if ((milElem as MilCommand).Operator.Operator.Equals(MilOperator.PutOperator))
                    {
                        // For PUT on an input side, the rewritten variable is the second argument.
                        Variable indexVariable = ((((milElem as MilCommand).Args[1]) as MilVariableArg).Variable);
                        if ((indexVariable is InstanceMember) && ((indexVariable as InstanceMember).Member is Label))
                        {
                            //ラベル名を文字列化
                            string label = this.PlatformAdapter.LabelDatabase.GetLabelName((indexVariable as InstanceMember).Member as DefinedLabel);
                            ((milElem as MilCommand).Args[1] as MilVariableArg).Variable = new UndefinedLabel(label);
                        }
                        else if (indexVariable is Label)
                        {
                            //ラベル名を文字列化
                            string label = this.PlatformAdapter.LabelDatabase.GetLabelName(indexVariable as DefinedLabel);
                            ((milElem as MilCommand).Args[1] as MilVariableArg).Variable = new UndefinedLabel(label);
                        }
                    }
                }
                // Every sequence is added whether or not it was rewritten, so the list keeps the
                // same length and order as div.Ins.
                ins.Add(node);
            }
            return ins;
        }

        /// <summary>
        /// Does the output-side counterpart of the input rewrite. Here a tail PUT has its first
        /// argument rewritten, and a first element that is a GtOp command also has its first
        /// argument rewritten. Sequences are changed in place and returned in their original order.
        /// </summary>
        protected List<MilSequence> TranslateDivOutputToUndefined(PouArgBlockDivider div)
        {
            List<MilSequence> outs = new List<MilSequence>();
            foreach (MilSequence node in div.Outs)
            {
                MilElement milElem = node.Elements.Last();
                //最後がオペレータ終了タグの場合、その手前が変数取得命令でなければならない。
                if ((milElem is MilAnnotation) && (milElem as MilAnnotation).Key.Equals(MilDef.NoteTag))
                {
                    milElem = node.Elements.ElementAt(node.Elements.Count() - 2);
                }
                
                // The first element is read before any rewrite, but the rewrites replace only the
                // variables inside arguments, so it is still the same element the later lines
                // write through.
                MilElement firstMilElem = node.Elements.First();
                if (milElem is MilCommand)
                {
                    //格納命令（PUT命令）
                    if ((milElem as MilCommand).Operator.Operator.Equals(MilOperator.PutOperator))
                    {
                        Variable indexVariable = ((((milElem as MilCommand).Args[0]) as MilVariableArg).Variable);
                        if ((indexVariable is InstanceMember) && ((indexVariable as InstanceMember).Member is Label))
                        {
                            //ラベル名を文字列化
                            string label = this.PlatformAdapter.LabelDatabase.GetLabelName((indexVariable as InstanceMember).Member as DefinedLabel);
                            ((milElem as MilCommand).Args[0] as MilVariableArg).Variable = new UndefinedLabel(label);
                        }
                        else if (indexVariable is Label)
                        {
                            //ラベル名を文字列化
                            string label = this.PlatformAdapter.LabelDatabase.GetLabelName(indexVariable as DefinedLabel);
                            ((milElem as MilCommand).Args[0] as MilVariableArg).Variable = new UndefinedLabel(label);
                        }
                    }
                }
                // This check is independent of the tail check, so one sequence can have both its
                // first and its last command rewritten.
                if (firstMilElem is MilCommand)
                {
                    //代入命令（ST命令）
                    if ((firstMilElem as MilCommand).Operator.Operator.Equals(MilOperator.GtOp))
                    {
                        Variable indexVariable = ((((firstMilElem as MilCommand).Args[0]) as MilVariableArg).Variable);
                        if ((indexVariable is InstanceMember) && ((indexVariable as InstanceMember).Member is Label))
                        {
                            //ラベル名を文字列化
                            string label = this.PlatformAdapter.LabelDatabase.GetLabelName((indexVariable as InstanceMember).Member as DefinedLabel);
                            (((node.Elements.First()) as MilCommand).Args[0] as MilVariableArg).Variable = new UndefinedLabel(label);
                        }
                        else if (indexVariable is Label)
                        {
                            //ラベル名を文字列化
                            string label = this.PlatformAdapter.LabelDatabase.GetLabelName(indexVariable as DefinedLabel);
                            (((node.Elements.First()) as MilCommand).Args[0] as MilVariableArg).Variable = new UndefinedLabel(label);
                        }
                    }
                }
                // Sequences are kept even when nothing matched, so the list matches div.Outs in
                // length and order.
                outs.Add(node);
            }
            return outs;
        }

        #endregion
    }
}
