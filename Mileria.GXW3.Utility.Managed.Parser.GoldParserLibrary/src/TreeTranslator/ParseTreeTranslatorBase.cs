/*
 * Turns a parse tree into objects of type T by running per-symbol and per-rule actions from the
 * tables that ActionInit fills. With ParseHandler false, TranslateParseTree walks a finished tree
 * bottom-up and stores each result in the token's UserObject. With it true, getParseHandler
 * returns this object to be attached to a parser, and the same actions run as tokens are read and
 * rules reduced; TranslateParseTree then only reads the root's UserObject. In both modes a
 * parent's action runs after its children's, so it can read their UserObject values. A missing
 * table entry yields null.
 */
using System;
using com.calitha.goldparser;
using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Parser;

namespace Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.TreeTranslator
{
    /// <summary>
    /// 構文解析結果(ツリー)に対する処理を実装した
    /// 
    /// このクラスは、IParseHandlerにより構文解析中に処理を実行する処理と、
    /// ITokenTranslatorによって、解析済みツリーに対して処理を実施する処理を提供します。
    /// 
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ParseTreeTranslatorBase<T> : ParseActionBase<T>, IParseHandler
        where T : class
    {
        /// <summary>
        /// IParseHandlerを使う場合：true（デフォルトは、false）
        /// </summary>
        public bool ParseHandler = false;

        /// <summary>
        /// IParseHandlerを使う場合に、自身を構文解析中の処理として返す
        /// </summary>
        /// <returns>IParseHandlerを使わない場合は、null</returns>
        public IParseHandler getParseHandler()
        {
            // With the flag off this returns null, so assigning the result to
            // BasicParser.ParseHandler attaches nothing.
            if (!ParseHandler)
            {
                return null;
            }
            return this;
        }
        
        /// <summary>
        /// 終端トークンを読み込んだ場合に行う処理
        /// </summary>
        /// <param name="parser"></param>
        /// <param name="args"></param>
        public void TokenReadHandler(LALRParser parser, TokenReadEventArgs args)
        {
            // Runs during parsing; storing the result on the token lets the later reduce of its
            // parent read it.
            args.Token.UserObject = CreateObject(args.Token);
        }

        /// <summary>
        /// 非終端トークンに対する認識した場合に行う処理
        /// </summary>
        /// <param name="parser"></param>
        /// <param name="args"></param>
        public void ReduceHandler(LALRParser parser, ReduceEventArgs args)
        {
            args.Token.UserObject = CreateObject(args.Token);
        }

        /// <summary>
        /// 終端トークンの処理オブジェクトを作成する（IParseHandlerの処理）
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        protected virtual T CreateObject(TerminalToken token)
        {
            // Both modes route through Action, so CreateObject and TranslateToken give the same
            // result unless a subclass overrides only one of them.
            return this.Action(token);
        }

        /// <summary>
        /// 非終端トークンの処理オブジェクトを作成する（IParseHandlerの処理）
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        protected virtual T CreateObject(NonterminalToken token)
        {
            return this.Action(token);
        }

        /// <summary>
        /// 構文解析結果(ツリー)を、他の処理形式に変換する処理（ITokenTranslatorの処理）
        /// </summary>
        /// <param name="ParseTree">構文解析結果(ツリー)</param>
        /// <returns>変換済みオブジェクト形式</returns>
        public virtual T TranslateParseTree(Token ParseTree)
        {
            // The flag must match how the tree was built: if it is true but this handler was never
            // attached, the root carries no result from these actions.
            if (ParseHandler)
            {
                return Translate(ParseTree);
            }
            return ParseTreeTraverser.TranslateParseTree(this,ParseTree);
        }

        /// <summary>
        /// 変換対象トークンを、他の処理形式に変換開始する（ITokenTranslatorの処理）
        /// </summary>
        /// <param name="token">変換対象トークン</param>
        /// <returns>変換済みオブジェクト形式</returns>
        /// <remarks>
        /// IParseHandlerを使う場合にだけ呼ばれる。
        /// </remarks>
        protected virtual T Translate(Token token)
        {
            // The as cast yields null when UserObject is absent or not a T.
            return token.UserObject as T;
        }

        /// <summary>
        /// 変換対象トークンのツリーを走査中に、終端トークンに対する処理（ITokenTranslatorの処理）
        /// </summary>
        /// <param name="token">変換対象の終端トークン</param>
        /// <returns>変換済みオブジェクト形式</returns>
        protected virtual T TranslateToken(TerminalToken token)
        {
            return Action(token);
        }

        /// <summary>
        /// 変換対象トークンのツリーを走査中に、非終端トークンに対する処理（ITokenTranslatorの処理）
        /// </summary>
        /// <param name="token">変換対象の非終端トークン</param>
        /// <returns>変換済みオブジェクト形式</returns>
        protected virtual T TranslateToken(NonterminalToken token)
        {
            return Action(token);
        }

        /// <summary>
        /// ツリー走査専用クラス
        /// </summary>
        protected class ParseTreeTraverser : TokenTreeTraverser
        {
            /// <summary>
            /// 処理実行クラスを保持する
            /// </summary>
            private ParseTreeTranslatorBase<T> Translator;
            
            /// <summary>
            /// ツリー走査専用クラスのインスタンスを生成する
            /// </summary>
            /// <param name="Translator"></param>
            private ParseTreeTraverser(ParseTreeTranslatorBase<T> Translator)
            {
                this.Translator = Translator;

            }

            /// <summary>
            /// Traverseの処理を定義する
            /// </summary>
            /// <param name="Translator"></param>
            /// <param name="ParseTree"></param>
            /// <returns></returns>
            public static T TranslateParseTree(ParseTreeTranslatorBase<T> Translator, Token ParseTree)
            {
                // A new traverser is made per call and holds only the translator, so calls share
                // no walk state.
                ParseTreeTraverser t = new ParseTreeTraverser(Translator);
                t.Traverse(ParseTree);
                // The post-order walk sets the root's UserObject last, so it holds the whole
                // tree's translation.
                return ParseTree.UserObject as T;
            }

            /// <summary>
            /// 走査中のトークンが終端なら、TranslateTokenを呼び出して、処理を実行する
            /// </summary>
            /// <param name="token"></param>
            protected override void Visit(TerminalToken token)
            {
                token.UserObject = Translator.TranslateToken(token);
            }

            /// <summary>
            /// 走査中のトークンが非終端なら、TranslateTokenを呼び出して、処理を実行する
            /// </summary>
            /// <param name="token"></param>
            protected override void PostVisit(NonterminalToken token)
            {
                // Post-visit rather than pre-visit, so every child has its UserObject set before
                // the parent's action reads it.
                token.UserObject = Translator.TranslateToken(token);
            }
        }

        /// <summary>
        /// 対象要素のシンボルを取得
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public string GetSymbol(Token token)
        {
            if (token is TerminalToken)
                return GetSymbol(token as TerminalToken);
            if (token is NonterminalToken)
                return GetSymbol(token as NonterminalToken);
            // Null for a null token or for a Token of neither kind.
            return null;
        }

        /// <summary>
        /// 対象要素の終端トークンのシンボルを取得
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public virtual string GetSymbol(TerminalToken token)
        {
            return token.Text;
        }

        /// <summary>
        /// 対象要素の非終端トークンのシンボルを取得
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public virtual string GetSymbol(NonterminalToken token)
        {
            // Nonterminals have no text, so the default is null; subclasses may supply a name.
            return null;
        }
    }
}
