/*
 * Compile-unit nodes for ST programs, function blocks and functions. All three share a Name and a
 * statement body. Each one sends itself to its own ICompileUnitProcessor overload.
 */
using System;

using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;

using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model
{
    class CompileUnit : OperandEx<ICompileUnitProcessor>
    {
        public Identifier Name;
    }

    class ProgramOrganizationUnit : CompileUnit
    {
        public StatementList Statements;

        /// <summary>
        /// Only Statements is a child, so the Name identifier is not visited by child traversal.
        /// </summary>
        public override Operand[] Childs() { return ToChilds(new Operand[] { Statements }); }
    }

    class Program : ProgramOrganizationUnit
    {
        public override Operand Perform(ICompileUnitProcessor tx, Operand[] arg) { return tx.Perform(this, arg); }
    }

    class FunctionBlock : ProgramOrganizationUnit
    {
        public override Operand Perform(ICompileUnitProcessor tx, Operand[] arg) { return tx.Perform(this, arg); }
    }

    class Function : ProgramOrganizationUnit
    {
        public override Operand Perform(ICompileUnitProcessor tx, Operand[] arg) { return tx.Perform(this, arg); }
    }
}
