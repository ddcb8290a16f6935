/*
 * Parses a text command list into a MilSequence: commands are separated by ';', empty commands are
 * dropped, and each command is split on spaces outside double quotes. The first token picks the
 * operator by mnemonic and token count. Each remaining token becomes a variable argument for the
 * matching ArgSpec through UserStringToVariableTranslator, resolved against LabelDatabase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    public class UserStringToMilTranslator
    {
        /// <summary>
        /// Read on every TranslateArg call, so replacing it affects later translations.
        /// </summary>
        public AbstractLabelDatabase LabelDatabase { get; set; }

        public UserStringToMilTranslator(AbstractLabelDatabase ldb)
        {
            LabelDatabase = ldb;
        }

        public MilSequence Translate(string s)
        {
            MilSequence m = new MilSequence(new MilElement[] { });

            // Splitting on ';' happens before quotes are handled, so a ';' inside a quoted string
            // also ends a command; "MOV K1 D0;;END" gives the commands "MOV K1 D0" and "END".
            foreach (string com in s.Split(";".ToCharArray()))
            {
                if (!string.IsNullOrEmpty(com))
                {
                    List<string> splited = Split(com);
                    // The argument count is the number of tokens minus one, so "MOV K1 D0" asks
                    // for MOV with 2 arguments.
                    MilOperatorArg op = TranslateOperator(splited[0], splited.Count - 1);
                    MilCommand c = new MilCommand(op, new MilCommandArg[]{});

                    // Token i+1 feeds ArgSpecs[i]; the loop runs over the spec count, not the
                    // token count.
                    for (int i = 0; i < op.ArgSpecs.Count(); i++)
                    {
                        c.Args.Add(TranslateArg(splited[i + 1], op.ArgSpecs[i]));
                    }

                    m.Elements.Add(c);
                }
            }

            return m;
        }

        /// <summary>
        /// Does the same work as one pass of Translate's loop, without splitting on ';' or skipping
        /// empty input.
        /// </summary>
        public MilElement TranslateElement(string s)
        {
            List<string> splited = Split(s);
            MilOperatorArg op = TranslateOperator(splited[0], splited.Count - 1);
            MilCommand c = new MilCommand(op, new MilCommandArg[] { });

            for (int i = 0; i < op.ArgSpecs.Count(); i++)
            {
                c.Args.Add(TranslateArg(splited[i + 1], op.ArgSpecs[i]));
            }

            return c;
        }

        /// <summary>
        /// Quote characters stay in the token. Each unquoted space ends a token, so two spaces in a
        /// row produce an empty token: "A  B" gives A, an empty token, and B.
        /// </summary>
        private List<string> Split(string com)
        {
            List<string> splited = new List<string>();
            string token = "";
            bool stringFlag = false;
            foreach (char c in com)
            {
                switch (c)
                {
                    case '"':
                        stringFlag = !stringFlag;
                        token += c;
                        break;

                    case ' ':
                        if (stringFlag)
                        {
                            token += c;
                        }
                        else
                        {
                            splited.Add(token);
                            token = "";
                        }
                        break;

                    default:
                        token += c;
                        break;
                }
            }
            splited.Add(token);
            return splited;
        }

        private MilOperatorArg TranslateOperator(string p, int argNum)
        {
            UserStringToMilOperatorTranslator translator = new UserStringToMilOperatorTranslator();
            return translator.Translate(p, argNum);
        }

        private MilCommandArg TranslateArg(string p, MilArgSpec milArgSpec)
        {
            UserStringToVariableTranslator t = new UserStringToVariableTranslator(LabelDatabase);
            return new MilVariableArg(t.Translate(p, milArgSpec.Type));
        }
    }
}
