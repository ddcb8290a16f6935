using System;
using com.calitha.goldparser;

namespace Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.TreeTranslator
{
    /// <summary>
    /// 削減ルールに対する、アクション定義の基底実装
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <remarks>
    /// ユーザ毎に、生成対象の型が違うと思うので、汎用型で表現している。
    /// 汎用型で返却するするコードを実装した、具象クラスを作成して利用する。
    /// つまり、ユーザはこのクラスの利用者。
    /// アクション定義は、ActionInitをオーバーライドして、
    /// TerminalTokenActionTbl と NonterminalTokenActionTbl に設定する。
    /// </remarks>
    public class ParseActionBase<T>
    {
        /// <summary>
        /// 各アクション（終端用）
        /// </summary>
        protected TerminalTokenAction[] TerminalTokenActionTbl;

        /// <summary>
        /// 各アクション（非終端用）
        /// </summary>
        protected NonterminalTokenAction[] NonterminalTokenActionTbl;

        /// <summary>
        /// 終端アクションの定義
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        protected delegate T TerminalTokenAction(TerminalToken token);

        /// <summary>
        /// 非終端アクションの定義
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        protected delegate T NonterminalTokenAction(NonterminalToken token);

        /// <summary>
        /// アクションの定義初期化メソッド
        /// </summary>
        protected virtual void ActionInit()
        {

        }

        /// <summary>
        /// アクションのコンストラクタ
        /// </summary>
        public ParseActionBase()
        {
            // ActionInit is a virtual call made from the base constructor. An override runs before
            // the derived class's own constructor body and field initializers, so it must not
            // depend on them.
            ActionInit();
        }

        /// <summary>
        /// 終端アクションの呼び出し
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        protected T Action(TerminalToken token)
        {
            // The table must be sized to cover every terminal symbol Id. If it is still null or
            // too short, this throws rather than returning the default.
            TerminalTokenAction action = TerminalTokenActionTbl[token.Symbol.Id];
            if (action == null)
            {
                // A missing action yields default(T), which is null for reference types, so
                // unhandled symbols simply carry no object.
                return default(T);
            }

            return action(token);
        }

        /// <summary>
        /// 非終端アクションの呼び出し
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        protected T Action(NonterminalToken token)
        {
            // This table is indexed by rule Id, not symbol Id, so it needs one slot per grammar
            // rule.
            NonterminalTokenAction action = NonterminalTokenActionTbl[token.Rule.Id];
            if (action == null)
            {
                return default(T);
            }

            return action(token);
        }
    }
}
