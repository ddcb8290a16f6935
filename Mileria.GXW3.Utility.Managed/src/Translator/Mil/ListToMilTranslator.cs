/*
 * Turns rows of text, where each row holds an operator or an "@" annotation key followed by its
 * arguments, into a MilSequence of commands and annotations. Command arguments are resolved to
 * variables through the label database given at construction, with an optional per-instance cache
 * of those lookups. When the first row is the function-start annotation, a second pass rebinds
 * selected arguments to the function's own local labels. The constructor choices and the cache are
 * fixed for the life of the object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    public class ListToMilTranslator
    {
        /// <summary>
        /// Bit flags for the constructor's dwTranslateOption; 0x01 is the only bit the constructor
        /// reads.
        /// </summary>
        public class TranslateOption
        {
            public const uint None = 0;
            public const uint IgnoredErrorMemberAccess = 0x01;
        }
        private AbstractLabelDatabase m_labelDatabase;
        private UserStringToMilOperatorTranslator m_userStringToMilOperatorTranslator;
        private UserStringToVariableTranslator m_userStringToVariableTranslator;
        /// <summary>
        /// Null unless the constructor was asked to create it; otherwise it is never cleared, so
        /// entries persist across every Translate call on this instance.
        /// </summary>
        private Dictionary<Tuple<string, VariableType>, Variable> m_variableCash;

        public ListToMilTranslator(AbstractLabelDatabase ldb, uint dwTranslateOption, bool bCreateVariableCash = false)
        {
            m_labelDatabase = ldb;
            m_userStringToMilOperatorTranslator = new UserStringToMilOperatorTranslator();
            // Zero keeps the variable translator's default options; any other value starts from
            // CommonTranslatorOption.DefaultOption, and only bit 0x01 changes it, so a value such
            // as 0x02 yields the defaults through the option overload.
            if (0 == dwTranslateOption)
            {
                m_userStringToVariableTranslator = new UserStringToVariableTranslator(m_labelDatabase);
            }
            else
            {
                CommonTranslatorOption olp = CommonTranslatorOption.DefaultOption;
                // Comparing against 1 matches the flag because IgnoredErrorMemberAccess is bit
                // 0x01.
                if (1 == (dwTranslateOption & TranslateOption.IgnoredErrorMemberAccess))
                {
                    olp.IgnoredErrorMemberAccess = true;
                }
                m_userStringToVariableTranslator = new UserStringToVariableTranslator(m_labelDatabase, olp);
            }
            if (bCreateVariableCash)
            {
                m_variableCash = new Dictionary<Tuple<string, VariableType>, Variable>();
            }
        }

        public ListToMilTranslator(AbstractLabelDatabase ldb, bool bCreateVariableCash = false) : this(ldb, TranslateOption.None, bCreateVariableCash) { }

        /// <summary>
        /// Each inner list becomes one element, in order. An empty outer list makes First() throw
        /// InvalidOperationException.
        /// </summary>
        public MilSequence Translate(List<List<string>> targetString)
        {
            List<MilElement> milElms = new List<MilElement>();
            foreach (List<string> column in targetString)
            {
                milElms.Add(TranslateElement(column));
            }

            // The function-block pass runs only when the very first element is the
            // FunctionStartTag annotation; a tag in any later position is ignored.
            if (milElms.First() is MilAnnotation &&
                (milElms.First() as MilAnnotation).Key.Equals(MilDef.FunctionStartTag))
            {
                UpdateMilElementsForFunBlock(milElms);
            }

            return (new MilSequence(milElms.ToArray()));
        }

        private MilElement TranslateElement(List<string> line)
        {
            // The operator or key in column 0 decides the kind. ToList hands each method a copy,
            // so their Clear and RemoveAt never alter the caller's rows.
            if (line[0].StartsWith("@"))
            {
                return TranslateAnnotation(line.ToList());
            }
            else
            {
                return TranslateCommand(line.ToList());
            }
        }

        private MilCommand TranslateCommand(List<string> line)
        {
            MilOperatorArg milOperator = null;
            try
            {
                // The argument count passed is the row length minus the operator, e.g. a row of
                // three strings asks for a two-argument operator.
                milOperator = m_userStringToMilOperatorTranslator.Translate(line[0], line.Count - 1);
            }
            catch (MilSerializerUnsupportedItemException)
            {
                // An operator the translator cannot handle is not propagated. The row is
                // overwritten in place with a fixed one-argument OUT command and translated again,
                // so its original arguments are discarded.
                line.Clear();
                line.Add("OUT");
                line.Add("SM4095");
                milOperator = m_userStringToMilOperatorTranslator.Translate(line[0], line.Count - 1);
            }

            // Dropping the operator makes line[column] line up with milOperator.ArgSpecs[column]
            // in the loop below.
            line.RemoveAt(0);
            List<MilCommandArg> milCommandArgs = new List<MilCommandArg>();
            // For this operator only line[0] is used. It becomes a DefinedElementId when a FunPou
            // element in "Project" has that name, ignoring case, and an UndefinedLabel when no
            // such element exists or the lookup returns null.
            if (MilOperator.UnspecifiedAssist == milOperator.Operator)
            {// Name Or None
                using (EntityProvider ep = new EntityProvider())
                {
                    IElement[] elems = ep.FindElements(ProjectInfo.Project.Types.FunPou, "Project", true);
                    if (elems != null)
                    {
                        // FunName
                        IElement function = elems.FirstOrDefault((e) =>
                        {
                            return e.Name.ToUpper(GXW3CultureInfo.CurrentCulture).Equals(line[0].ToUpper(GXW3CultureInfo.CurrentCulture), StringComparison.OrdinalIgnoreCase);
                        });
                        if (function != null)
                        {
                            DefinedElementId definedPouId = new DefinedElementId(new PouId(function.ElemId));
                            milCommandArgs.Add(new MilVariableArg(definedPouId));
                        }
                        else
                        {// None of FunName
                            UndefinedLabel label = new UndefinedLabel(line[0]);
                            milCommandArgs.Add(new MilVariableArg(label));
                        }
                    }
                    else
                    {// No FunBlock
                        UndefinedLabel label = new UndefinedLabel(line[0]);
                        milCommandArgs.Add(new MilVariableArg(label));
                    }
                }
            }
            else
            {
                VariableToUserStringTranslator v2u = new VariableToUserStringTranslator(m_labelDatabase);
                for (int column = 0; column < line.Count; ++column)
                {
                    Variable variable = null;
                    if (m_variableCash != null)
                    {
                        // The key pairs the text with the expected VariableType because the same
                        // text can resolve differently for different argument types. Null results
                        // are cached too.
                        Tuple<string, VariableType> tuple = new Tuple<string, VariableType>(line[column], milOperator.ArgSpecs[column].Type);
                        if (m_variableCash.ContainsKey(tuple))
                        {
                            variable = m_variableCash[tuple];
                        }
                        else
                        {
                            variable = m_userStringToVariableTranslator.Translate(line[column], milOperator.ArgSpecs[column].Type);
                            m_variableCash[tuple] = variable;
                        }
                    }
                    else
                    {
                        variable = m_userStringToVariableTranslator.Translate(line[column], milOperator.ArgSpecs[column].Type);
                    }


                    //check if it's a structure
                    if ((variable != null) && (variable is InstanceMember) &&
                        new TypeInfoUtil().GetTypeInfo((variable as InstanceMember).Block, m_labelDatabase) is SystemStructTypeInfo)
                    {
                        // The member is turned back into text with the translator's own label
                        // database before it is compared with the three names.
                        String structMemberName = v2u.Translate((variable as InstanceMember).Member);

                        //for S,C,N ignore resultsig, since it's not real structs
                        if (("S" == structMemberName) || ("C" == structMemberName) || ("N" == structMemberName))
                        {
                            variable = (variable as InstanceMember).Block;
                        }

                    }

                    milCommandArgs.Add(new MilVariableArg(variable));
                }
            }
            // Arguments keep the order of the source columns.
            return (new MilCommand(milOperator, milCommandArgs.ToArray()));
        }

        /// <summary>
        /// The "@" key stays in the annotation's key, and the remaining strings become its values
        /// unchanged.
        /// </summary>
        private MilAnnotation TranslateAnnotation(List<string> line)
        {
            String key = line[0];
            line.RemoveAt(0);
            return (new MilAnnotation(key, line.ToArray()));
        }

        /// <summary>
        /// Rebinds arguments so they resolve against the function's labels. The first
        /// UnspecifiedAssist command supplies the function. A DefinedElementId is looked up by id,
        /// and its name and a database over its LocalLabel child are used. An UndefinedLabel
        /// supplies its own name, with this translator's database.
        /// </summary>
        private void UpdateMilElementsForFunBlock(List<MilElement> milElements)
        {
            // Find function name in PROGRAM command
            MilCommand program = milElements.FirstOrDefault((e) =>
            {
                return e is MilCommand && (e as MilCommand).Operator.Operator == MilOperator.UnspecifiedAssist;
            }) as MilCommand;

            string funName = string.Empty;
            AbstractLabelDatabase ldb = null;
            if ((program.Args[0] as MilVariableArg).Variable is DefinedElementId)
            {
                ulong elementId = (((program.Args[0] as MilVariableArg).Variable as DefinedElementId).ElementId as PouId).ElementId;
                using (EntityProvider ep = new EntityProvider())
                {
                    IElement function = ep.FindElement(elementId);
                    funName = function.Name;
                    ldb = new EntityLabelDatabase(new PouId(function.FindFirstChild(ProjectInfo.Project.Types.LocalLabel).Id), new EntityAdapterFactory(), "Project");
                }
            }
            else
            {// UndefinedLabel
                funName = ((UndefinedLabel)(program.Args[0] as MilVariableArg).Variable).Name;
                ldb = m_labelDatabase;
            }

            // Insert function name to DELABEL, FCONT command
            bool isDelabelStart = true;
            // Set by OUT on device M400. The continue skips the reset at the end of the loop, so
            // the flag reaches only the next element. In [OUT M400, LDFALL x], x is rebound, while
            // M400 itself stays as it was. An annotation in between clears the flag.
            bool nextCtDevice = false;
            // Text comes out through the translator's database and goes back in through ldb, which
            // is how an argument moves from the outer label scope to the function's.
            VariableToUserStringTranslator v2u = new VariableToUserStringTranslator(m_labelDatabase);
            UserStringToVariableTranslator u2v = new UserStringToVariableTranslator(ldb);
            for (int i = 0; i < milElements.Count; ++i)
            {
                MilCommand command = milElements[i] as MilCommand;
                if (command != null)
                {
                    if (MilOperator.UnspecifiedAssist == command.Operator.Operator)
                    {
                        isDelabelStart = false;
                    }
                    else if (isDelabelStart)
                    {
                        if (MilOperator.Loa == command.Operator.Operator ||
                           Assist81MilOperator.LdFall == command.Operator.Operator)
                        {
                            // Convert LDA, LDFALL DevName
                            Variable devName = (command.Args.Last() as MilVariableArg).Variable;

                            string user = v2u.Translate(devName);
                            // The last argument is rebound using the type of the operator's last
                            // ArgSpec.
                            Variable newdevName = u2v.Translate(user, command.Operator.ArgSpecs.Last().Type);
                            command.Args[command.Args.Count - 1] = new MilVariableArg(newdevName);
                        }
                    }
                    else
                    {
                        if (MilOperator.OUT == command.Operator.Operator)
                        {
                            // Convert OUT FunName
                            Variable funName2 = (command.Args[0] as MilVariableArg).Variable;
                            if (funName2 is Device &&
                                ((Device)funName2).Symbol == DeviceSymbol.M && ((Device)funName2).Address == 400)
                            {
                                nextCtDevice = true;
                                continue;
                            }

                            string user = string.Empty;
                            // A null argument takes the function name, so a bare OUT or LDFALL
                            // refers to the function itself.
                            if (funName2 == null)
                            {
                                user = funName;
                            }
                            else
                            {
                                user = v2u.Translate(funName2);
                            }
                            Variable newdevName = u2v.Translate(user, command.Operator.ArgSpecs[0].Type);
                            command.Args[0] = new MilVariableArg(newdevName);
                        }
                        else if (nextCtDevice && Assist81MilOperator.LdFall == command.Operator.Operator)
                        {
                            Variable funName2 = (command.Args[0] as MilVariableArg).Variable;

                            string user = string.Empty;
                            if (funName2 == null)
                            {
                                user = funName;
                            }
                            else
                            {
                                user = v2u.Translate(funName2);
                            }
                            Variable newdevName = u2v.Translate(user, command.Operator.ArgSpecs[0].Type);
                            command.Args[0] = new MilVariableArg(newdevName);
                        }
                    }
                }
                // Reached after every element, annotations included, except when the M400 case
                // jumps past it with continue.
                nextCtDevice = false;
            }
        }
    }
}
