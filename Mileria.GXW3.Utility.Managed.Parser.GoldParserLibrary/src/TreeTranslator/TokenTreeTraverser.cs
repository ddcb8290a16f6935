/*
 * Walks a token tree depth-first without recursion, calling Visit on terminals and PreVisit and
 * PostVisit around each nonterminal's children. Two parallel stacks hold each open ancestor and
 * the index of its next child to enter. Deep trees therefore do not consume call stack.
 */
using System.Collections.Generic;
using com.calitha.goldparser;

namespace Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.TreeTranslator
{
    /// <summary>
    /// ツリーの走査を行うクラス
    /// </summary>
    public class TokenTreeTraverser
    {
        /// <summary>
        /// ツリー走査を開始
        /// </summary>
        /// <param name="token">対象となるツリー全体</param>
        public void Traverse(Token token)
        {
            Stack<Token> stack = new Stack<Token>();
            Stack<int> stacki = new Stack<int>();

            // A null parent with index 0 is the sentinel: popping it ends the loop, so a terminal
            // root is visited once and the walk stops.
            stack.Push(null);
            stacki.Push(0);
            int i = 0;
            do
            {
                if (token is TerminalToken)
                {
                    Visit(token as TerminalToken);
                }
                else
                {
                    NonterminalToken nonterminalToken = token as NonterminalToken;
                    if (i == 0)
                    {
                        PreVisit(nonterminalToken);
                    }
                    // Trace for N(a, b): PreVisit N, push (N,1), Visit a, pop back to N, push
                    // (N,2), Visit b, pop back, PostVisit N, then pop the sentinel.
                    if (i < nonterminalToken.Tokens.Length)
                    {
                        stack.Push(token);
                        stacki.Push(i + 1);
                        token = nonterminalToken.Tokens[i];
                        i = 0;
                        continue;
                    }
                    PostVisit(nonterminalToken);
                }
                // After a terminal or a finished nonterminal, control returns to the parent with
                // the index of the child to enter next.
                token = stack.Pop();
                i = stacki.Pop();

            } while (token != null);
        }

        /// <summary>
        /// 終端トークンを走査
        /// </summary>
        /// <param name="token"></param>
        protected virtual void Visit(TerminalToken token) { }

        /// <summary>
        /// 非終端トークンの子要素を走査する前に走査する。
        /// </summary>
        /// <param name="token"></param>
        protected virtual void PreVisit(NonterminalToken token) { }

        /// <summary>
        /// 非終端トークンの子要素を走査した後に走査する。
        /// </summary>
        /// <param name="token"></param>
        protected virtual void PostVisit(NonterminalToken token) { }

    }
}
