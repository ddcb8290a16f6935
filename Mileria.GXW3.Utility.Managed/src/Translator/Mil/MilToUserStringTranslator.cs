/*
 * Renders a MIL sequence as user-readable text, one segment per element, each ended by a
 * semicolon. A command is written as the operator text from MilOperatorToUserStringTranslator
 * followed by its variable arguments. Each argument is preceded by a space and formatted through
 * VariableToUserStringTranslator with LabelDatabase.
 */
using System.Text;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    /// <summary>
    /// MIL を、ユーザー文字列に変換するクラス
    /// </summary>
    public class MilToUserStringTranslator
    {
        /// <summary>
        /// ラベルデータベース
        /// </summary>
        public AbstractLabelDatabase LabelDatabase { get; set; }

        /// <summary>
        /// 変換する
        /// </summary>
        /// <param name="mil">MIL</param>
        /// <returns>変換後の文字列</returns>
        public string Translate(MilSequence mil)
        {
            StringBuilder builder = new StringBuilder();
            foreach (MilElement element in mil.Elements)
            {
                if (element as MilCommand != null)
                {
                    builder.Append(Translate(element as MilCommand));
                }
                // The semicolon is added for every element, so an annotation, which writes no
                // text, still leaves an empty segment. For example, a command followed by an
                // annotation gives "cmd;;".
                builder.Append(";");
            }
            return builder.ToString();
        }

        private string Translate(MilCommand milCommand)
        {
            StringBuilder builder = new StringBuilder();
            MilOperatorToUserStringTranslator op2us = new MilOperatorToUserStringTranslator();
            builder.Append(op2us.Translate(milCommand.Operator));
            foreach (MilCommandArg arg in milCommand.Args)
            {
                if (arg as MilVariableArg != null)
                {
                    builder.Append(" ");
                    builder.Append(Translate(arg as MilVariableArg));
                }
                else
                {
                    // Only variable arguments can be rendered; any other argument kind aborts the
                    // whole translation.
                    throw new MilSerializerUnsupportedItemException();
                }
            }
            return builder.ToString();
        }

        private string Translate(MilVariableArg a)
        {
            Variable v = a.Variable;
            // LabelDatabase is read at each call, so it must be set before Translate is called.
            VariableToUserStringTranslator v2us = new VariableToUserStringTranslator(LabelDatabase);
            return v2us.Translate(v, null);
        }
    }
}
