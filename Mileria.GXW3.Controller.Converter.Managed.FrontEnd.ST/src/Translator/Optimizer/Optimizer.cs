/*
 * Top-level optimizer for a compile unit. The constructor stores the options that
 * StatementOptimizer reads, and the Program, Function and FunctionBlock handlers optimize each
 * statement of the body in place and keep the same list object.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Optimizer
{
    class Optimizer : StatementOptimizer, ICompileUnitProcessor
    {
        public Optimizer(CompileOption option)
        {
            this.option = option;
        }

        public Operand OptimizeProgram(Operand program)
        {
            return (program as Operand).Optimize(this);
        }

        /// <summary>
        /// Unlike StatementOptimizer.Perform for a StatementList, this loop does not run the
        /// assignment peephole pass over the list itself.
        /// </summary>
        StatementList OptimizeStatementList(StatementList list)
        {
            foreach (var i in list.List)
                i.OptimizeStatement(this);
            return list;
        }

        public Operand Perform(Program program, Operand[] arg)
        {
            program.Statements = OptimizeStatementList(program.Statements);
            return program;
        }

        public Operand Perform(Function program, Operand[] arg)
        {
            program.Statements = OptimizeStatementList(program.Statements);
            return program;
        }

        public Operand Perform(FunctionBlock program, Operand[] arg)
        {
            program.Statements = OptimizeStatementList(program.Statements);
            return program;
        }

    }
}
