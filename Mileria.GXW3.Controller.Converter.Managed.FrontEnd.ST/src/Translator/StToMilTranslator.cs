/*
 * Runs the ST-to-MIL pipeline: parse, convert the parse tree to an operand tree, semantic
 * analysis, optimization and MIL generation, timing each phase into a performance log. The parser,
 * analyzer and code translator share one result set for errors, and the analyzer and code
 * translator share one Dictionaries instance and the same options, all wired in the constructor. A
 * missing parse tree or an analysis error stops the pipeline and returns a sequence holding only
 * error annotations; a successful run appends any recorded results as annotations after the
 * generated MIL. Each Translate call resets the error set and the per-phase log before starting.
 */
using System;
using System.Linq;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.CodeGeneration;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.ParseTreeTranslator;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Semantic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.St;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Location = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.Location;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Lang.Checker;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator
{
    public class StToMilTranslator
    {
        private GXW3STParser parser;
        private SemanticAnalyzer analyzer;
        private MilCodeTranslator CodeTranslator;
        
        /// <summary>
        ///  IDEでパフォーマンスの確認で使用する
        ///  辞書を取得する
        /// </summary>
        /// <returns></returns>
        public Dictionaries GetDictionaries()
        {
            return Dictionaries;
        }

        public string PerformanceLog {
            get
            {
                  // The getter adds the accumulated TotalTime line after the per-phase lines; the
                  // setter replaces only the per-phase text.
                  return _PerformanceLog + " Process Time ( Total ) = " + TotalTime.ToString() + System.Console.Out.NewLine;
            }
            set
            {
                _PerformanceLog = value; 
            }
        }
        private void StartTimer()
        {
            // Reset before Start so each phase is timed on its own rather than adding to the
            // previous phase's elapsed time.
            Stopwatch.Reset();
            Stopwatch.Start();
        }

        private void StopTimer(string function)
        {
            Stopwatch.Stop();
            // Each phase adds one line with its milliseconds and also adds to TotalTime.
            _PerformanceLog += " Process Time (" + function + ") = " + Stopwatch.ElapsedMilliseconds.ToString() + System.Console.Out.NewLine;
            TotalTime += Stopwatch.ElapsedMilliseconds;
        }

        /// <summary>
        /// Defaults used when the constructor receives null for the option or adapter.
        /// </summary>
        private CompileOption option = new CompileOption("Project");
        public IAdapter Adapter = new DefaultAdapter();
        private Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.ResultSet _Error = new Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.ResultSet();
        private Dictionaries Dictionaries;
        private ParseTreeTranslator.ParseTreeTranslator translator = new ParseTreeTranslator.ParseTreeTranslator();
        private string _PerformanceLog = "";
        private long TotalTime = 0;
        System.Diagnostics.Stopwatch Stopwatch = new System.Diagnostics.Stopwatch();

        #region 初期化
        public StToMilTranslator(AbstractLabelDatabase LabelDatabase, AbstractFunctionDatabase FuncDatabase,
                                  IAdapter Adapter = null,
                                  CompileOption option = null)
        {
            if (Adapter != null)
            {
                this.Adapter = Adapter;
            }
            if (option != null)
            {
                this.option = option;
            }

            // The components are built only after the option and adapter are settled, because each
            // captures this.option or this.Adapter here; replacing Adapter later does not reach
            // CodeTranslator.
            Dictionaries = new Dictionaries(this.option, LabelDatabase, FuncDatabase);
            parser = new GXW3STParser(this.option);
            // The parser writes into the same result set that the analyzer and TranslateError use.
            parser.Error = _Error;
            analyzer = new SemanticAnalyzer(_Error, this.option, Dictionaries);
            CodeTranslator = new MilCodeTranslator(this.option, Dictionaries, this.Adapter);
        }
        #endregion

        #region エラー変換
        /// <summary>
        /// 変換エラーをMilに変換する
        /// </summary>
        /// <param name="mil"></param>
        /// <returns></returns>
        private MilSequence TranslateError(MilSequence mil = null)
        {
            return TranslateError(_Error, mil);
        }

        /// <summary>
        /// 各種エラー情報をMILへ変換する
        /// </summary>
        /// <param name="resultSet"></param>
        /// <param name="mil"></param>
        /// <returns></returns>
        public MilSequence TranslateError(Mileria.GXW3.Domain.Managed.Lang.Checker.ResultSet resultSet, MilSequence mil = null)
        {
            // With no target sequence a new one is created, so the error-only paths return a
            // sequence of annotations alone.
            if (mil == null)
            {
                mil = new MilSequence();
            }

            for (int i = 0; i < resultSet.ErrorCount; i++)
            {
                Result error = resultSet.GetResult(i);
                String LocationText = @getLocationText(error);
                // A missing token list becomes an empty array.
                String[] errorAnnotationToken = error.ErrorAnnotationToken !=  null ? 
                    error.ErrorAnnotationToken.ToArray() : new string[]{};

                // A parser error numbered 82 is reported as local-module error 87; the Result in
                // the set is changed in place, so the remap also shows through Error.
                if ((error.ErrorCode.Module == ErrorCode.ModuleDef.SI_PARSER) &&
                     (error.ErrorCode.ErrorNumber == 82))
                {
                    error.ErrorCode.Module      = ErrorCode.ModuleDef.SI_LOCAL;
                    error.ErrorCode.ErrorNumber = 87;
                }

                MilAnnotation milError = StMilAnnotationGenerator.GenErrorAnnotation(error.ErrorCode, LocationText, errorAnnotationToken);
                // The annotation's source location comes from the error's own location, separate
                // from the jump text built above.
                CodeTranslator.SetLocation(milError, GetLocation(error));
                mil.Elements.Add(milError);
            }
            return mil;
        }
        private Location GetLocation(Mileria.GXW3.Domain.Managed.Lang.Location location)
        {
            // An absolute ST location is unwrapped to its inner StLocation and converted by the
            // recursive call; any other type is cast with as and gives null if it is not a checker
            // Location.
            if (location is AbsoluteStLocation)
            {
                return GetLocation((location as AbsoluteStLocation).StLocation);
            }
            else
            {
                return location as Location;
            }
        }

        private Location GetLocation(Result error)
        {
            // Prefers SourceLocation, then Location, and falls back to an empty Location, so
            // callers never get null.
            Location r = GetLocation(error.SourceLocation);
            if (r != null)
            {
                return r;
            }
            r = GetLocation(error.Location);
            if (r != null)
            {
                return r;
            }
            return new Location();
        }

        private string getLocationText(Result error)
        {
            // A MessageResult carries its own select value; every other result uses 1.
            int select = (error is MessageResult) ? (error as MessageResult).select : 1;
            return Adapter.TranslateJumpSpec(GetLocation(error), select);
        }
        #endregion

        #region
        /// <summary>
        /// STコードをmilに変換し返却する。parserのみのテストが存在するため、
        /// parseOnlyを持つ
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public MilSequence Translate(string src, bool parseOnly = false)
        {
            // Clears the per-phase log left by the previous run.
            PerformanceLog = ""; // 前回履歴破棄
            _Error.Reset();
            var sourceManager = new Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.SourceManager(src);
            analyzer.SourceManager = sourceManager;
            translator.SourceManager = sourceManager;

            //Parseを実施（開始）
            StartTimer();

            translator.ParseHandler = !parseOnly;
            // SFC transition parsing takes precedence over the POU kind; anything not a program,
            // function or function block is parsed as a program.
            if (option.ParseSfcTransition)
            {
                parser.ParseSfcTransition(src, translator.getParseHandler());
            }
            else if (Dictionaries.IsConvertProgram())
            {
                parser.ParseProgram(src, translator.getParseHandler());
            }
            else if (Dictionaries.IsConvertFunction())
            {
                parser.ParseFunction(src, translator.getParseHandler());
            }
            else if (Dictionaries.IsConvertFunctionBlock())
            {
                parser.ParseFunctionBlock(src, translator.getParseHandler());
            }
            else
            {
                parser.ParseProgram(src, translator.getParseHandler());
            }
            StopTimer("Parse");

            if (parseOnly)
            {
                // Parse-only runs return null even when parse errors were recorded; those stay
                // available through Error.
                return null;
            }

            return Translate(parser.Root);
        }

        private MilSequence Translate(com.calitha.goldparser.Token Root)
        {
            // Without a root token there is no tree to translate, so only the recorded errors are
            // returned as MIL.
            if (Root == null)
            {
                return TranslateError();
            }

            StartTimer();
            Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model.Operand program = translator.TranslateParseTree(Root);
            StopTimer("Translate");

            StartTimer();
            program = analyzer.AnalyzeProgram(program);
            StopTimer("Analyze");

            // Analysis errors stop the pipeline before optimization and generation.
            if (_Error.HasError)
            {
                return TranslateError();
            }

            return Translate(program);
        }

        private MilSequence Translate(Operand program)
        {
            //この時点でProgramなら中身は"(Program" となっているはず
            if (program == null)
            {
                // A null program returns null with no error annotations.
                return null;
            }
            // STのコードを最適化する
            StartTimer();
            Optimizer.Optimizer optimizer = new Optimizer.Optimizer(option);
            program = optimizer.OptimizeProgram(program);
            StopTimer("Optimize");

            StartTimer();
            MilSequence mil = CodeTranslator.Generate(program);
            StopTimer("Generate");
            // Results still in the set, if any, are appended after the generated code in the same
            // sequence.
            TranslateError(mil);
            return mil;
        }

        #region ParseTree取得
        /// <summary>
        /// 動作確認用にParseしたパースツリーを返却する
        /// </summary>
        /// <returns>パースツリー</returns>
        public string ReductionTree()
        {
            return parser.ReductionTree();
        }
        #endregion
        /// <summary>
        /// Exposes the result set shared by the parser and analyzer; it is reset at the start of
        /// each Translate call.
        /// </summary>
        public Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.IResultSet Error
        {
            get { return _Error; }
        }
        #endregion
    }
}
