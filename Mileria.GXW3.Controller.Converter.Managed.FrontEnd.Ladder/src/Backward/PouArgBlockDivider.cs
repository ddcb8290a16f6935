/*
 * Splits a MIL sequence around its call command into argument blocks, then answers lookups against
 * those blocks. Divide walks the elements once. A start annotation supplies InstanceName and
 * PouName, the call command switches from the input side to the output side and lets the subclass
 * set PouId, and a pointer command becomes Pointer. The remaining elements go to an input or
 * output sequence, which BlockDivider cuts into the Ins and Outs lists. The lookup methods scan
 * those lists, so Divide must run first; the two CanChange methods combine the lookups with a
 * label type read from the project's local label database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Backward
{
    public abstract class PouArgBlockDivider
    {
        /// <summary>
        /// Argument blocks before the call, filled by Divide; they stay null until then, so every
        /// input lookup throws if it is called earlier.
        /// </summary>
        public List<MilSequence> Ins;
        /// <summary>
        /// Argument blocks after the call, scanned by OutMil, OutVariable and OutVariableHolder.
        /// </summary>
        public List<MilSequence> Outs;
        public string InstanceName;
        public string PouName;
        /// <summary>
        /// Set by the subclass during Divide; IsVariableArgAcceptableType uses it to find this
        /// POU's local labels.
        /// </summary>
        public UInt64 PouId;
        /// <summary>
        /// Only assigned when a pointer command is met, so a value from an earlier Divide on the
        /// same instance stays when the new sequence has none.
        /// </summary>
        public Pointer Pointer;

        /// <summary>
        /// These hooks let subclasses decide which annotations open and close the block, which
        /// element counts as the call, and how the POU id is taken from it; Divide calls SetPouId
        /// at the call command.
        /// </summary>
        protected abstract bool IsStartPouBlock(MilAnnotation mil);
        protected abstract bool IsEndPouBlock(MilAnnotation mil);
        protected abstract bool IsCallCommand(MilElement e);
        protected abstract void SetPouName(MilElement e);
        protected abstract void SetPouId(MilElement e);

        public PouArgBlockDivider()
        {
        }

        public void Divide(MilSequence m)
        {
            // Holds the most recent PI statement annotation, and a later one replaces an earlier
            // one. It is attached to Pointer only after the loop, because the pointer command may
            // come before or after the annotation.
            Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.PIStatement pis = null;

            BlockDivider divider = new BlockDivider();

            // False until the call command is seen; it decides which side each later element lands
            // on.
            bool isOut = false;
            MilSequence oriIn = new MilSequence();
            MilSequence oriOut = new MilSequence();

            foreach (MilElement e in m.Elements)
            {
                // Annotations are tested first so that block markers, PI statements and argument
                // definition annotations never reach either side; any other annotation falls
                // through and is sorted like a command.
                if (e is MilAnnotation)
                {
                    // The start annotation only supplies the two names and is itself kept out of
                    // both sides.
                    if (IsStartPouBlock(e as MilAnnotation))
                    {
                        (e as MilAnnotation).Properties.TryGetValue(MilDef.FunctionBlockInstanceNameKey, out this.InstanceName);
                        (e as MilAnnotation).Properties.TryGetValue(MilDef.PouDataNameKey, out this.PouName);
                        continue;
                    }
                    if (IsEndPouBlock(e as MilAnnotation))
                        continue;
                    if ((e as MilAnnotation).Key.Equals(MilDef.PIStatementTag))
                    {
                        string piStatement = (e as MilAnnotation).Properties[MilDef.StatementTextKey];
                        CommentStorageType piStatementType = Mileria.GXW3.Utility.Managed.Translator.Script.ToCommentStorageType((e as MilAnnotation).Properties[MilDef.StatementTypeKey]);
                        pis = new Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.PIStatement(piStatement, piStatementType);
                        continue;
                    }
                    else if ((e as MilAnnotation).Key.Equals(Mileria.GXW3.Domain.Managed.Mil.ExtendedMilDef.FunctionBlockInputDefTag)
                        || (e as MilAnnotation).Key.Equals(Mileria.GXW3.Domain.Managed.Mil.ExtendedMilDef.FunctionInputDefTag)
                        || (e as MilAnnotation).Key.Equals(Mileria.GXW3.Domain.Managed.Mil.ExtendedMilDef.FunctionBlockOutputDefTag)
                        || (e as MilAnnotation).Key.Equals(Mileria.GXW3.Domain.Managed.Mil.ExtendedMilDef.FunctionOutputDefTag))
                        continue;
                }
                // The call command itself goes to neither side; only the elements around it become
                // arguments.
                if (IsCallCommand(e))
                {
                    isOut = true;
                    SetPouId(e);
                }
                else if (e is MilCommand && (e as MilCommand).Operator.Operator == MilOperator.Pointer)
                {
                    // The first argument must be a variable argument, and its variable becomes the
                    // pointer; the command is kept out of both sides.
                    this.Pointer = new Pointer((((e as MilCommand).Args[0]) as MilVariableArg).Variable);
                }
                else if (!isOut)
                {
                    oriIn.Elements.Add(e);
                }
                else
                {
                    oriOut.Elements.Add(e);
                }
            }
            // The same BlockDivider cuts each side into argument blocks. With five elements and
            // the call fourth, elements one to three feed Ins and element five feeds Outs.
            Ins = divider.Divide(oriIn);
            Outs = divider.Divide(oriOut);
            // The PI statement is kept only when a pointer was found.
            if (this.Pointer != null && pis != null)
                this.Pointer.PIStatement = pis;
        }

        /// <summary>
        /// Finds the input block whose last element introduces the given label. It matches by label
        /// equality, by the member of an instance member, by the name s of an undefined label
        /// (directly or as a member), or by a device whose back-end input string equals s ignoring
        /// case. Returns the first match in Ins order, or null; Last throws on an empty block.
        /// </summary>
        public MilSequence InMil(Mileria.GXW3.Domain.Managed.Lang.AbstractLabel l, string s)
        {
            Mileria.GXW3.Utility.Managed.Translator.Lang.DeviceToBackEndInputStringTranslator deviceTranslator = new Mileria.GXW3.Utility.Managed.Translator.Lang.DeviceToBackEndInputStringTranslator();
            foreach (MilSequence seq in this.Ins)
            {
                MilElement e = seq.Elements.Last();
                if (e is MilCommand && (e as MilCommand).Operator.Operator.Equals(MilOperator.IntroduceLabel))
                {
                    Mileria.GXW3.Domain.Managed.Lang.Variable variable = (((e as MilCommand).Args[0]) as MilVariableArg).Variable;
                    if ((variable is Mileria.GXW3.Domain.Managed.Lang.AbstractLabel && variable.Equals(l)) ||
                        (variable is Mileria.GXW3.Domain.Managed.Lang.InstanceMember && (variable as Mileria.GXW3.Domain.Managed.Lang.InstanceMember).Member.Equals(l)) ||
                        ((variable is UndefinedLabel && (variable as UndefinedLabel).Name.Equals(s))) ||
                        ((variable is Mileria.GXW3.Domain.Managed.Lang.InstanceMember &&
                        ((variable as Mileria.GXW3.Domain.Managed.Lang.InstanceMember).Member is UndefinedLabel &&
                        ((variable as Mileria.GXW3.Domain.Managed.Lang.InstanceMember).Member as UndefinedLabel).Name.Equals(s)) ||
                        ((variable is Device) &&
                        deviceTranslator.Translate(variable as Device).Equals(s, StringComparison.OrdinalIgnoreCase)))))
                    {
                        return seq;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Counterpart of InMil for output blocks: it checks the first element for an IntroducePo
        /// command and has no device comparison.
        /// </summary>
        public MilSequence OutMil(Mileria.GXW3.Domain.Managed.Lang.AbstractLabel l, string s)
        {
            foreach (MilSequence seq in this.Outs)
            {
                MilElement e = seq.Elements.First();
                if (e is MilCommand && (e as MilCommand).Operator.Operator.Equals(MilOperator.IntroducePo))
                {
                    Mileria.GXW3.Domain.Managed.Lang.Variable variable = (((e as MilCommand).Args[0]) as MilVariableArg).Variable;
                    if ((variable is Mileria.GXW3.Domain.Managed.Lang.AbstractLabel && variable.Equals(l)) ||
                        (variable is Mileria.GXW3.Domain.Managed.Lang.InstanceMember && (variable as Mileria.GXW3.Domain.Managed.Lang.InstanceMember).Member.Equals(l)) ||
                        ((variable is UndefinedLabel && (variable as UndefinedLabel).Name.Equals(s))) ||
                        ((variable is Mileria.GXW3.Domain.Managed.Lang.InstanceMember &&
                        ((variable as Mileria.GXW3.Domain.Managed.Lang.InstanceMember).Member is UndefinedLabel &&
                        ((variable as Mileria.GXW3.Domain.Managed.Lang.InstanceMember).Member as UndefinedLabel).Name.Equals(s)))))
                    {
                        return seq;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Looks for an input block that ends in an assignment whose second argument is the label,
        /// or an instance member of it, and returns the first argument's variable. A trailing note
        /// annotation is skipped by stepping back to the element before it.
        /// </summary>
        public Mileria.GXW3.Domain.Managed.Lang.Variable InVariable(Mileria.GXW3.Domain.Managed.Lang.AbstractLabel l)
        {
            foreach (MilSequence seq in this.Ins)
            {
                MilElement e = seq.Elements.Last();
                // A block holding only a note makes ElementAt receive -1 and throw.
                if ((e as MilAnnotation) != null && (e as MilAnnotation).Key.Equals(MilDef.NoteTag))
                    e = seq.Elements.ElementAt(seq.Elements.Count - 2);
                if (e is MilCommand && (e as MilCommand).Operator.Operator.Equals(MilOperator.Assign))
                {
                    Mileria.GXW3.Domain.Managed.Lang.Variable variable = (((e as MilCommand).Args[1]) as MilVariableArg).Variable;
                    if (variable is Mileria.GXW3.Domain.Managed.Lang.AbstractLabel && variable.Equals(l) ||
                        variable is Mileria.GXW3.Domain.Managed.Lang.InstanceMember && (variable as Mileria.GXW3.Domain.Managed.Lang.InstanceMember).Member.Equals(l))
                        return (((e as MilCommand).Args[0]) as MilVariableArg).Variable;
                }
            }
            return null;
        }

        /// <summary>
        /// Like InVariable, but with InMil's wider matching on s and devices. It also returns the
        /// note that follows the assignment, built from the note's text and type properties; the
        /// note is null when the block does not end in one.
        /// </summary>
        internal VariableHolder InVariableHolder(Mileria.GXW3.Domain.Managed.Lang.AbstractLabel l,string s)
        {
            Mileria.GXW3.Utility.Managed.Translator.Lang.DeviceToBackEndInputStringTranslator deviceTranslator = new Mileria.GXW3.Utility.Managed.Translator.Lang.DeviceToBackEndInputStringTranslator();
            foreach (MilSequence seq in this.Ins)
            {
                MilElement e = seq.Elements.Last();
                Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Note n = null;
                // k keeps the note annotation while e moves back to the assignment before it.
                if ((e as MilAnnotation) != null && (e as MilAnnotation).Key.Equals(MilDef.NoteTag))
                {
                    var k = e;
                    e = seq.Elements.ElementAt(seq.Elements.Count - 2);
                    n = new Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Note((k as MilAnnotation).Properties[MilDef.NoteTextKey],
                        Mileria.GXW3.Utility.Managed.Translator.Script.ToCommentStorageType((k as MilAnnotation).Properties[MilDef.NoteTypeKey]));
                }
                if (e is MilCommand && (e as MilCommand).Operator.Operator.Equals(MilOperator.Assign))
                {
                    Mileria.GXW3.Domain.Managed.Lang.Variable variable = (((e as MilCommand).Args[1]) as MilVariableArg).Variable;
                    if ((variable is Mileria.GXW3.Domain.Managed.Lang.AbstractLabel && variable.Equals(l)) ||
                        (variable is Mileria.GXW3.Domain.Managed.Lang.InstanceMember && (variable as Mileria.GXW3.Domain.Managed.Lang.InstanceMember).Member.Equals(l)) ||
                        ((variable is UndefinedLabel && (variable as UndefinedLabel).Name.Equals(s))) ||
                        ((variable is Mileria.GXW3.Domain.Managed.Lang.InstanceMember &&
                        ((variable as Mileria.GXW3.Domain.Managed.Lang.InstanceMember).Member is UndefinedLabel &&
                        ((variable as Mileria.GXW3.Domain.Managed.Lang.InstanceMember).Member as UndefinedLabel).Name.Equals(s)) ||
                        ((variable is Device) &&
                        deviceTranslator.Translate(variable as Device).Equals(s, StringComparison.OrdinalIgnoreCase)))))
                    {
                        return new VariableHolder((((e as MilCommand).Args[0]) as MilVariableArg).Variable, n);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Mirror of InVariable: here the first assignment argument is matched against the label
        /// and the second is returned.
        /// </summary>
        public Mileria.GXW3.Domain.Managed.Lang.Variable OutVariable(Mileria.GXW3.Domain.Managed.Lang.AbstractLabel l)
        {
            foreach (MilSequence seq in this.Outs)
            {
                MilElement e = seq.Elements.Last();
                if ((e as MilAnnotation) != null && (e as MilAnnotation).Key.Equals(MilDef.NoteTag))
                    e = seq.Elements.ElementAt(seq.Elements.Count - 2);
                if (e is MilCommand && (e as MilCommand).Operator.Operator.Equals(MilOperator.Assign))
                {
                    Mileria.GXW3.Domain.Managed.Lang.Variable variable = (((e as MilCommand).Args[0]) as MilVariableArg).Variable;
                    if (variable is Mileria.GXW3.Domain.Managed.Lang.AbstractLabel && variable.Equals(l) ||
                        variable is Mileria.GXW3.Domain.Managed.Lang.InstanceMember && (variable as Mileria.GXW3.Domain.Managed.Lang.InstanceMember).Member.Equals(l))
                        return (((e as MilCommand).Args[1]) as MilVariableArg).Variable;
                }
            }
            return null;
        }

        /// <summary>
        /// Mirror of InVariableHolder for output blocks, without the device comparison.
        /// </summary>
        internal VariableHolder OutVariableHolder(Mileria.GXW3.Domain.Managed.Lang.AbstractLabel l, string s)
        {
            foreach (MilSequence seq in this.Outs)
            {
                MilElement e = seq.Elements.Last();
                Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Note n = null;
                if ((e as MilAnnotation) != null && (e as MilAnnotation).Key.Equals(MilDef.NoteTag))
                {
                    var k = e;
                    n = new Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Note((k as MilAnnotation).Properties[MilDef.NoteTextKey],
                        Mileria.GXW3.Utility.Managed.Translator.Script.ToCommentStorageType((k as MilAnnotation).Properties[MilDef.NoteTypeKey]));
                    e = seq.Elements.ElementAt(seq.Elements.Count - 2);
                }
                if (e is MilCommand && (e as MilCommand).Operator.Operator.Equals(MilOperator.Assign))
                {
                    Mileria.GXW3.Domain.Managed.Lang.Variable variable = (((e as MilCommand).Args[0]) as MilVariableArg).Variable;
                    if ((variable is Mileria.GXW3.Domain.Managed.Lang.AbstractLabel && variable.Equals(l)) ||
                        (variable is Mileria.GXW3.Domain.Managed.Lang.InstanceMember && (variable as Mileria.GXW3.Domain.Managed.Lang.InstanceMember).Member.Equals(l)) ||
                        ((variable is UndefinedLabel && (variable as UndefinedLabel).Name.Equals(s))) ||
                        ((variable is Mileria.GXW3.Domain.Managed.Lang.InstanceMember &&
                        ((variable as Mileria.GXW3.Domain.Managed.Lang.InstanceMember).Member is UndefinedLabel &&
                        ((variable as Mileria.GXW3.Domain.Managed.Lang.InstanceMember).Member as UndefinedLabel).Name.Equals(s)))))
                        return new VariableHolder((((e as MilCommand).Args[1]) as MilVariableArg).Variable, n);
                }
            }
            return null;
        }

        //引数を回路ブロック型に変換できる条件チェック
        public bool CanChangeToInCircuitBlockArg(DefinedLabel label)
        {
            // An existing assignment for the label rules the change out, and a block introducing
            // it allows it; otherwise the answer is the negated type check. Any exception, such as
            // one from an empty block or from the label database lookup, yields false.
            try
            {
                //結合先の変数とブロック整形の引数が[データ] → [定義済みラベル]と対応しているか確認
                if (InVariable(label) != null)
                    return false;
                else if (InMil(label, string.Empty) != null)
                    return true;
                //データ型チェック
                else
                {
                    return !IsVariableArgAcceptableType(label);
                }
            }
            catch { return false; }
        }

        public bool CanChangeToOutCircuitBlockArg(DefinedLabel label)
        {
            // Same decision order as the input check, applied to Outs.
            try
            {
                //結合先の変数とブロック整形の引数が[データ] → [定義済みラベル]と対応しているか確認
                if (OutVariable(label) != null)
                    return false;
                else if (OutMil(label, string.Empty) != null)
                    return true;
                //データ型チェック
                else
                {
                    return !IsVariableArgAcceptableType(label);
                }
            }
            catch { return false; }
        }

        /// <summary>
        /// Reads the label's type token from the local label database under the element with PouId,
        /// then classifies it. BIT, M, D and Z are accepted as they are. BOOL, UDINT and UINT are
        /// accepted only with a bracketed part: plain UINT gives false, while UINT(...) gives true
        /// because '(' sits at index 4. Every other type, including the REAL fallback, is rejected.
        /// </summary>
        protected bool IsVariableArgAcceptableType(DefinedLabel label)
        {
            string tt = string.Empty;
            // The provider is disposed right after the type string is read, so only tt leaves the
            // block.
            using (Mileria.GXW3.Entity.Managed.EntityProvider ep = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                var localLabelDatabase = new Mileria.GXW3.Utility.Managed.Storage.Base.EntityLabelDatabase(new Mileria.GXW3.Domain.Managed.Lang.PouId(ep.FindElement(PouId).FindFirstChild(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel).Id), new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");
                tt = localLabelDatabase.GetLabelType(label).Type.ToString();
            }
            Mileria.GXW3.Domain.Managed.Lang.VariableType vt = TypeTokenToVariableType(tt);
            switch (vt)
            {
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.BIT:
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.M:
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.D:
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.Z:
                    return true;
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.BOOL:
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.UDINT:
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.UINT:
                    if (IsTypeTokenArrayOrString(tt))
                        return true;
                    else
                        return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Parses the text before the first '(' as a VariableType name with case-sensitive
        /// Enum.Parse. An unknown or empty name falls back to REAL rather than NONE.
        /// </summary>
        protected Mileria.GXW3.Domain.Managed.Lang.VariableType TypeTokenToVariableType(string token)
        {
            Mileria.GXW3.Domain.Managed.Lang.VariableType vt = Mileria.GXW3.Domain.Managed.Lang.VariableType.NONE;
            // Split always yields at least one part, so First does not throw even when there is no
            // '('.
            string tokenToTypeSpecifier = token.Split('(').First();
            try
            {
                vt = (Mileria.GXW3.Domain.Managed.Lang.VariableType)Enum.Parse(typeof(Mileria.GXW3.Domain.Managed.Lang.VariableType), tokenToTypeSpecifier);
            }
            catch
            {
                vt = Mileria.GXW3.Domain.Managed.Lang.VariableType.REAL;
            }
            return vt;
        }

        /// <summary>
        /// True only when '(' appears after the first character; a token that starts with '(' or
        /// has none returns false.
        /// </summary>
        protected bool IsTypeTokenArrayOrString(string token)
        {
            return 0 < token.IndexOf('(');
        }
    }
}
