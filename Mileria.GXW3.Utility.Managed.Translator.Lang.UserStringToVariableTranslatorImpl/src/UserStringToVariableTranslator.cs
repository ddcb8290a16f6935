/*
 * Turns a user-written variable string into a domain Variable in four stages: the parser builds a
 * parse tree, ParseTreeTranslator turns it into operands, SemanticAnalyzer checks and types them
 * against the label dictionaries, and MilCodeTranslator generates the Variable. The parser and
 * analyzer share one ResultSet, and the parse-tree translator and analyzer share one SourceManager
 * per call, so the public Translate clears errors and rebinds the source before each run. Most
 * semantic errors end in null, but an undefined label, or a missing member when the option allows
 * it, still produces a Variable.
 */
using System;

using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser;
using Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.ParseTreeTranslator;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Semantic;
using Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.CodeGeneration;
using Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.Semantic;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.CodeGeneration;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.Checker;
using ResultSet = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.ResultSet;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl
{
    /// <summary>
    /// [LANG.SetVariable]文字列解析クラス
    /// </summary>
    public class UserStringToVariableTranslator
    {
        private GXW3STParser parser;
        private SemanticAnalyzer analyzer;
        private CompileOption option = new CompileOption();
        /// <summary>
        /// One result set serves the whole instance: the parser and analyzer write into it, and
        /// Translate clears it at the start of each call, so Error reflects only the latest call.
        /// </summary>
        private ResultSet _Error = new ResultSet();
        Dictionaries Dictionaries;

        private ParseTreeTranslator.ParseTreeTranslator translator = new ParseTreeTranslator.ParseTreeTranslator();
        /// <summary>
        /// [LANG.SetVariable]文字列解析クラスのコンストラクタ
        /// </summary>
        /// <param name="LabelDatabase">変数名の情報を得るために必要なラベルデータベース</param>
        /// <param name="option">オプション</param>
        public UserStringToVariableTranslator(AbstractLabelDatabase LabelDatabase, CompileOption option = null)
        {
            // A null option keeps the default created at the field, and that same option object
            // then goes to the dictionaries, the parser and the analyzer.
            if (null != option) this.option = option;
            // ディレクトリ解析
            Dictionaries = new Dictionaries(this.option, LabelDatabase, null);
            // パーサー準備
            parser = new GXW3STParser(this.option);
            parser.Error = _Error;
            // 意味解析準備
            analyzer = new SemanticAnalyzer(_Error, this.option, Dictionaries);
        }

        /// <summary>
        /// 辞書の状態を初期化する
        /// </summary>
        public void Reset()
        {
            Dictionaries.Reset();
        }

        /// <summary>
        /// 文字列を読み取る
        /// </summary>
        /// <param name="src">ユーザー書式のVariableの構文</param>
        /// <param name="vt">変数の型</param>
        /// <param name="reset">状態を初期化</param>
        /// <param name="parseOnly">構文解析のみを行う。</param>
        /// <returns>変換したVariable。不正または構文解析のみならnull</returns>
        public Variable Translate(String src, VariableType vt = VariableType.INVALID, Boolean reset = true, Boolean parseOnly = false)
        {
            // リセット
            _Error.Reset();
            // With the default reset=true the dictionaries start fresh for every string; passing
            // false keeps whatever state earlier calls left in them.
            if (reset) Reset();

            // ソース管理準備
            SourceManager sourceManager = new SourceManager(src);
            // Both must see the same new SourceManager for this string before parsing starts.
            analyzer.SourceManager = sourceManager;
            translator.SourceManager = sourceManager;

            // 解析木生成
            translator.ParseHandler = !parseOnly; // 構文解析のみでなければハンドラを生成する
            // Parse errors reach _Error through parser.Error; with parseOnly the method returns
            // null, and the caller reads the outcome from Error.
            parser.ParseVariable(src, translator.getParseHandler());

            // 構文解析のみなら終わり
            if (parseOnly) return null;

            return Translate(parser.Root, vt);
        }

        private Variable Translate(com.calitha.goldparser.Token Root, VariableType vt)
        {
            // 解析木がなければ終わり
            if (null == Root) return null;

            // コード下処理
            Operand collection = translator.TranslateParseTree(Root);
            // 静的解析
            // 論理的なオペランド
            collection = analyzer.AnalyzeVariable(collection, vt);

            //解析エラーの時は中断
            if (_Error.HasError)
            {
                // Results are scanned in order and the first tolerated code wins. An undefined
                // label always lets generation go ahead; a missing member does so only when
                // IgnoredErrorMemberAccess is set. For example, a result list holding only
                // WarningNotFoundMember with that option off ends in null.
                foreach (Result r in _Error.ResultList)
                {
                    if ((uint)Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.ErrorCode.code.WarningUndefinedLabel == r.ErrorCode.ErrorNumber)
                    {
                        // 適当な変数がないと仮定し、生成する
                        return Translate(collection);
                    }
                    if ((uint)Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.ErrorCode.code.WarningNotFoundMember == r.ErrorCode.ErrorNumber && option.IgnoredErrorMemberAccess)
                    {
                        // 適当な変数がないと仮定し、生成する
                        return Translate(collection);
                    }
                }
                return null;
            }

            return Translate(collection);
        }

        private Variable Translate(Operand Root)
        {
            // Instance
            if (null != Root)
            {
                // A new code translator is created per call, so no generation state carries over
                // between strings.
                CodeGeneration.MilCodeTranslator trans = new CodeGeneration.MilCodeTranslator();
                return trans.GenerateVariable(Root);
            }
            // A null operand yields an empty Variable rather than null, unlike the null parse-tree
            // case above.
            return new Variable();
        }

        // ---------------------------------------- Debug ------------------------------------------------

        /// <summary>
        /// 縮約のヒストリを生成
        /// </summary>
        /// <returns>縮約のヒストリ</returns>
        public String ReductionTree()
        {
            return parser.ReductionTree();
        }

        /// <summary>
        /// エラーセット
        /// </summary>
        public IResultSet Error { get { return _Error; } }
    }
}
