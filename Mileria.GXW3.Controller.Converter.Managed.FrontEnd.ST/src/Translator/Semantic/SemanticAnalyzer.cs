/*
 * Runs semantic analysis over a parsed program unit. AnalyzeProgram passes the root operand to its
 * own Perform with this analyzer as the processor. The Perform overloads for Program,
 * FunctionBlock and Function then analyze each unit's statement list through the same analyzer.
 * Errors go to one SemanticError, which either wraps a given ResultSet or is supplied directly,
 * and the base StatementAnalyzer gets that same instance.
 */
using System;
using Mileria.GXW3.Controller.Converter.Managed.CompilerBase;
using Mileria.GXW3.Controller.Converter.Managed.MILChecker;
using Mileria.GXW3.Controller.Converter.Managed.ConvertTable;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model;
using TAnalyzer = Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Checker.OperandAnalyzer;
using OpType = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model.OperandType;
using Md = Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Common.Model.Inside.Logging;
using Mileria.GXW3.Common.Managed;
using Mileria.GXW3.Logging.Managed;
using Mileria.GXW3.Common.Managed.Resource;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Controller.Project.Managed.DataOperationController;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker;
using ResultSet = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.ResultSet;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Semantic
{
    internal class SemanticAnalyzer : StatementAnalyzer, ICompileUnitProcessor, IOperandProcessor
    {
        /// <summary>
        /// This is the same object that is handed to the base constructor, kept here under its
        /// concrete checker type.
        /// </summary>
        private Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Checker.SemanticError SemanticError;
        #region コンストラクタ
        /// <summary>
        /// Wraps the result set in a new SemanticError so that this class and its base both report
        /// into that set.
        /// </summary>
        public SemanticAnalyzer(ResultSet ErrorSet, CompileOption option, Dictionaries Dictionaries)
            : this(new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Checker.SemanticError(ErrorSet), option, Dictionaries)
        {
        }

        public SemanticAnalyzer(Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Checker.SemanticError SemanticError, CompileOption option, Dictionaries Dictionaries)
            : base(SemanticError, option, Dictionaries)
        {
            this.SemanticError = SemanticError;
        }
        #endregion

        public Operand AnalyzeProgram(Operand program)
        {
            return program.Analyze(this);
        }

        public Operand Perform(Program program, Operand[] arg)
        {
            // The analyzed list replaces the old one. Because the cast uses as, a result that is
            // not a StatementList leaves Statements null. The arg values are not used.
            program.Statements = program.Statements.AnalyzeStatement(this) as StatementList;
            // Returns the node it received, changed in place.
            return program;
        }

        public Operand Perform(FunctionBlock program, Operand[] arg)
        {
            program.Statements = program.Statements.AnalyzeStatement(this) as StatementList;
            return program;
        }

        public Operand Perform(Function program, Operand[] arg)
        {
            // Replaces the statement list in the same way as for Program and FunctionBlock.
            program.Statements = program.Statements.AnalyzeStatement(this) as StatementList;
            return program;
        }

    }
}
