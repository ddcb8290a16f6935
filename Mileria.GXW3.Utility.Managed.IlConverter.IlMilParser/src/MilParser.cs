/*
 * Builds the function-block tree for MIL source. CreateNewObject maps each reduced production to a
 * node. Instruction keywords become Operator nodes; literals, addresses and identifiers become
 * Variables. Identifiers the library reader reports as MIL functions, arithmetic operators, and
 * line-leading BCD or END become MilFunction nodes. ConnectMilStatements joins statement lists
 * pair by pair, dropping Ignore nodes and folding operands that follow an operator into its
 * variable list.
 */
using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects;

namespace Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser
{
    public class MilParser : IlMilParserBase
    {
        protected override object CreateNewObject(GOLD.Reduction r)
        {
            object ret = null;
            // The table index is cast straight to ProductionIndex, so the enum order decides which
            // case each reduction reaches.
            ProductionIndex index = (ProductionIndex)(r.Parent.TableIndex());
            switch (index)
            {
                case ProductionIndex.Statements:
                    ret = this.ConnectMilStatements(r);
                    break;
                case ProductionIndex.Statements2:
                    ret = r[0].Data;
                    break;
                case ProductionIndex.Statement_Numberliteral:
                case ProductionIndex.Statement_Stringliteral:
                    // The line is registered so that a comment on it counts as trailing.
                    ret = new Variable(BaseObject.ObjType.Variable) { Label = (string)r[0].Data };
                    StatementLines[r[0].Position().Line] = r[0].Position().Line;
                    break;
                case ProductionIndex.Statement_Iecaddress:
                    ret  = new Variable(BaseObject.ObjType.IecAddress) { Label = (string)r[0].Data };
                    StatementLines[r[0].Position().Line] = r[0].Position().Line;
                    break;
                case ProductionIndex.Statement_Commentil:
                    ret = this.CreateComment(r[0].Data, r[0].Position().Line);
                    break;
                case ProductionIndex.Statement_Identifier:
                    // Without a library reader every identifier becomes a MilIdentifier variable;
                    // ConnectToFunOp retypes it to Variable when it follows an operator.
                    if (this.LibReader != null && this.LibReader.IsMilFun((string)r[0].Data))
                    {
                        ret = this.CreateFunction(r, BaseObject.ObjType.MilFunction);
                    }
                    else
                    {
                        ret = this.CreateVariable(BaseObject.ObjType.MilIdentifier, (string)r[0].Data, r[0].Position().Line);
                    }
                    break;
                case ProductionIndex.Statement_Arithmeticoperator:
                    ret = this.CreateFunction(r, BaseObject.ObjType.MilFunction);
                    break;
                // These productions only wrap another symbol, so the child node already built is
                // passed up unchanged.
                case ProductionIndex.Statement:
                case ProductionIndex.Statement2:
                case ProductionIndex.Statement3:
                case ProductionIndex.Statement4:
                case ProductionIndex.Statement5:
                case ProductionIndex.Statement6:
                    ret = r[0].Data;
                    break;
                // Statement7, NOP and comma yield Ignore operators, which ConnectMilStatements
                // drops when joining; their line is still registered.
                case ProductionIndex.Statement7:
                    ret = this.CreateNewOperator(BaseObject.ObjType.Ignore, r[0].Position().Line);
                    break;
                case ProductionIndex.Loadinstructions_Ld:
                    ret = this.CreateNewOperator(BaseObject.ObjType.LD, r[0].Position().Line);
                    break;
                case ProductionIndex.Loadinstructions_Ldi:
                    ret = this.CreateNewOperator(BaseObject.ObjType.LDN, r[0].Position().Line);
                    break;
                case ProductionIndex.Assignments_Out:
                    ret = this.CreateNewOperator(BaseObject.ObjType.OUT, r[0].Position().Line);
                    break;
                case ProductionIndex.Logicaloperators_And:
                    ret = this.CreateNewOperator(BaseObject.ObjType.AND, r[0].Position().Line);
                    break;
                case ProductionIndex.Logicaloperators_Ani:
                    ret = this.CreateNewOperator(BaseObject.ObjType.ANDN, r[0].Position().Line);
                    break;
                case ProductionIndex.Logicaloperators_Or:
                    ret = this.CreateNewOperator(BaseObject.ObjType.OR, r[0].Position().Line);
                    break;
                case ProductionIndex.Logicaloperators_Ori:
                    ret = this.CreateNewOperator(BaseObject.ObjType.ORN, r[0].Position().Line);
                    break;
                case ProductionIndex.Connectioninstructions_Anb:
                    ret = this.CreateNewOperator(BaseObject.ObjType.ANB, r[0].Position().Line);
                    break;
                case ProductionIndex.Connectioninstructions_Orb:
                    ret = this.CreateNewOperator(BaseObject.ObjType.ORB, r[0].Position().Line);
                    break;
                case ProductionIndex.Jumpinstructions_Cj:
                    ret = this.CreateNewOperator(BaseObject.ObjType.JMPC, r[0].Position().Line);
                    break;
                case ProductionIndex.Jumpinstructions_Jmp:
                    ret = this.CreateNewOperator(BaseObject.ObjType.JMP, r[0].Position().Line);
                    break;
                case ProductionIndex.Specialhandlinginstructions_Bcd:
                case ProductionIndex.Specialhandlinginstructions_End:
                    ret = this.SpecialHandlingInstruction(r);
                    break;
                case ProductionIndex.Ignore_Nop:
                case ProductionIndex.Ignore_Comma:
                    ret = this.CreateNewOperator(BaseObject.ObjType.Ignore, r[0].Position().Line);
                    break;
            }

            return ret;
        }


        /// <summary>
        /// Joins the two child nodes of a Statements reduction and returns the node that stands for
        /// the pair.
        /// </summary>
        private object ConnectMilStatements(GOLD.Reduction r)
        {
            object ret = null;
            BaseObject obj1 = r[0].Data as BaseObject;
            BaseObject obj2 = r[1].Data as BaseObject;
            // When either child is not a node the result is null.
            if (obj1 != null && obj2 != null)
            {
                // Ignore nodes vanish and the other node is returned; for example, NOP followed by
                // an LD operator yields the LD node. When both are Ignore, the second one is kept.
                if (obj1.Type == BaseObject.ObjType.Ignore || obj2.Type == BaseObject.ObjType.Ignore)
                {
                    ret = obj1.Type == BaseObject.ObjType.Ignore ? obj2 : obj1;
                }
                else if (obj1 is Function || obj1 is Operator)
                {
                    ret = this.ConnectToFunOp(obj1 as Operator, obj2);
                }
                else
                {
                    ret = this.Connect(obj1, obj2);
                }
            }

            return ret;
        }

        /// <summary>
        /// Registers the statement line but builds the Variable without it, so the node's own line
        /// is the constructor default.
        /// </summary>
        private Variable CreateVariable(BaseObject.ObjType type, string label, int line)
        {
            this.StatementLines[line] = line;
            return new Variable(type) { Label = label };
        }

        private object SpecialHandlingInstruction(GOLD.Reduction r)
        {
            // BCD or END at column 0 (zero-based) starts an instruction and becomes a MilFunction;
            // anywhere else on the line the keyword is treated as an identifier operand.
            if (r[0].Position().Column != 0)
            {
                return this.CreateVariable(BaseObject.ObjType.MilIdentifier, (string)r[0].Data, r[0].Position().Line);
            }

            return this.CreateFunction(r, BaseObject.ObjType.MilFunction);
        }

        private Operator ConnectToFunOp(Operator function, BaseObject objectConnect)
        {
            List<BaseObject> successorList = null;

            // Only Variable and MilIdentifier nodes are taken as operands. IEC addresses and all
            // other types are chained, or merged as comments, through Connect.
            switch (objectConnect.Type)
            {
                case BaseObject.ObjType.Variable:
                case BaseObject.ObjType.MilIdentifier:
                    successorList = objectConnect.SuccessorList;
                    // Detaching the successors before AddVariable keeps the chain from hanging
                    // under the operand inside the variable list. Because these nodes are plain
                    // Variable instances, AddVariable also moves their comments onto the operator.
                    objectConnect.SuccessorList = null;
                    objectConnect.Type = BaseObject.ObjType.Variable;
                    function.AddVariable(objectConnect as Variable);
                    break;
                default:
                    this.Connect(function, objectConnect);
                    break;
            }

            // Detached successors are fed back through this method, so a run of operands all
            // become variables until the first other node. Example: LD followed by X0 whose
            // successor is an OUT operator leaves X0 as LD's variable and connects OUT to LD.
            if (successorList != null)
            {
                foreach (BaseObject obj in successorList)
                {
                    this.ConnectToFunOp(function, obj);
                }
            }

            return function;
        }

        /// <summary>
        /// Members must stay in the compiled grammar's production order, since table indices are
        /// cast directly to this type.
        /// </summary>
        private enum ProductionIndex
        {
            Statements,
            Statements2,
            Statement_Numberliteral,
            Statement_Stringliteral,
            Statement_Iecaddress,
            Statement_Commentil,
            Statement_Identifier,
            Statement_Arithmeticoperator,
            Statement,
            Statement2,
            Statement3,
            Statement4,
            Statement5,
            Statement6,
            Statement7,
            Loadinstructions_Ld,
            Loadinstructions_Ldi,
            Assignments_Out,
            Logicaloperators_And,
            Logicaloperators_Ani,
            Logicaloperators_Or,
            Logicaloperators_Ori,
            Connectioninstructions_Anb,
            Connectioninstructions_Orb,
            Jumpinstructions_Cj,
            Jumpinstructions_Jmp,
            Specialhandlinginstructions_Bcd,
            Specialhandlinginstructions_End,
            Ignore_Nop,
            Ignore_Comma,
        }

        /// <summary>
        /// Symbols of the compiled MIL grammar, in table order.
        /// </summary>
        private enum SymbolIndex
        {
            Eof,
            Error,
            Whitespace,
            Lparentimes,
            Timesrparen,
            Comma,
            Anb,
            And,
            Ani,
            Arithmeticoperator,
            Bcd,
            Cj,
            Commentil,
            End,
            Identifier,
            Iecaddress,
            Jmp,
            Ld,
            Ldi,
            Nop,
            Numberliteral,
            Or,
            Orb,
            Ori,
            Out,
            Stringliteral,
            Assignments,
            Connectioninstructions,
            Ignore,
            Jumpinstructions,
            Loadinstructions,
            Logicaloperators,
            Specialhandlinginstructions,
            Statement,
            Statements,
        }
    }
}
