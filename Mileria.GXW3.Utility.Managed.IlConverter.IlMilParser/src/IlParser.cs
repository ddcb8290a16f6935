/*
 * Turns each grammar reduction of a GOLD parse into an FbdObjects node. CreateNewObject picks a
 * case by the production's table index and reads the children's Data by position, expecting
 * terminals to hold token text and nonterminals to hold the objects built for them earlier.
 * Literal and address tokens become Variables, and instruction keywords become operators tagged
 * with their source line. Comma lists are built up by prepending into List instances, and
 * statement productions attach operands to operators or chain statements through the inherited
 * Connect. Parenthesised nesting, array access and function block headers each go through a
 * private helper, and many cases record the consumed token's line in the inherited StatementLines.
 */
namespace Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser
{
    using System;
    using System.Collections.Generic;
    using GOLD;
    using FbdObjects;

    /// <summary>
    /// Parser for the grammar whose productions are numbered below. The conversion work happens in
    /// the CreateNewObject override and the private helpers it calls, and line bookkeeping goes
    /// into the inherited StatementLines.
    /// </summary>
    public class IlParser : IlMilParserBase
    {
        /// <summary>
        /// Production numbers of the compiled grammar table. CreateNewObject casts the reduction's
        /// table index straight to this enum, so each value must equal the index of the production
        /// it names; reordering or inserting members would send reductions to the wrong case.
        /// </summary>
        private enum ProductionIndex
        {
            VALUEEXT_DOT = 0,
            VALUEEXT = 1,
            VALUE_IDENTIFIER = 2,
            VALUE_NUMBERLITERAL = 3,
            VALUE_STRINGLITERAL = 4,
            VALUE = 5,
            VALUE_IECADDRESS = 6,
            ARRAY_IDENTIFIER_LBRACKET_RBRACKET = 7,
            VALUELIST_COMMA = 8,
            VALUELIST = 9,
            FUNCTIONNAME_IDENTIFIER = 10,
            FUNCTIONBLOCK_LPAREN_RPAREN = 11,
            FUNCTIONBLOCK = 12,
            IDENTIFIERASSIGNMENT_IDENTIFIER_COLONEQ = 13,
            IDENTIFIERASSIGNMENTLIST_COMMA = 14,
            IDENTIFIERASSIGNMENTLIST = 15,
            IDENTIFIERASSIGNMENTLIST2 = 16,
            STATEMENTS = 17,
            STATEMENTS2 = 18,
            NONEOPSTATEMENT_RET = 19,
            NONEOPSTATEMENT_RETC = 20,
            NONEOPSTATEMENT_RETCN = 21,
            NESTSTATEMENTS = 22,
            NESTSTATEMENTS2 = 23,
            NESTSTATEMENTS3 = 24,
            STATEMENT = 25,
            STATEMENT2 = 26,
            STATEMENT3 = 27,
            STATEMENT4 = 28,
            STATEMENT5 = 29,
            STATEMENT_IDENTIFIER = 30,
            STATEMENT6 = 31,
            STATEMENT7 = 32,
            STATEMENT8 = 33,
            STATEMENT_LPAREN_RPAREN = 34,
            STATEMENT_LPAREN_RPAREN2 = 35,
            STATEMENT9 = 36,
            STATEMENT_COMMENTIL = 37,
            LOADINSTRUCTIONS_LD = 38,
            LOADINSTRUCTIONS_LDN = 39,
            ASSIGNMENTS_ST = 40,
            ASSIGNMENTS_STN = 41,
            ASSIGNMENTS_S = 42,
            ASSIGNMENTS_R = 43,
            LOGICALOPERATORS_AND = 44,
            LOGICALOPERATORS_ANDN = 45,
            LOGICALOPERATORS_OR = 46,
            LOGICALOPERATORS_ORN = 47,
            LOGICALOPERATORS_XOR = 48,
            LOGICALOPERATORS_XORN = 49,
            ARITHMETICOPERATORS_ADD = 50,
            ARITHMETICOPERATORS_SUB = 51,
            ARITHMETICOPERATORS_MUL = 52,
            ARITHMETICOPERATORS_DIV = 53,
            COMPARISON_GT = 54,
            COMPARISON_GE = 55,
            COMPARISON_EQ = 56,
            COMPARISON_NE = 57,
            COMPARISON_LE = 58,
            COMPARISON_LT = 59,
            JUMPOPERATORS_JMP = 60,
            JUMPOPERATORS_JMPC = 61,
            JUMPOPERATORS_JMPCN = 62,
            FUNCTIONCALL_CAL = 63,
            FUNCTIONCALL_CALC = 64,
            FUNCTIONCALL_CALCN = 65
        }

        /// <summary>
        /// Symbol numbers of the same grammar table, listed in order from EOF through VALUELIST.
        /// Like ProductionIndex, the values only hold meaning if they match the loaded table.
        /// </summary>
        private enum SymbolIndex
        {
            EOF = 0,
            ERROR = 1,
            WHITESPACE = 2,
            LPARENTIMES = 3,
            TIMESRPAREN = 4,
            LPAREN = 5,
            RPAREN = 6,
            COMMA = 7,
            DOT = 8,
            COLONEQ = 9,
            LBRACKET = 10,
            RBRACKET = 11,
            ADD = 12,
            AND = 13,
            ANDN = 14,
            CAL = 15,
            CALC = 16,
            CALCN = 17,
            COMMENTIL = 18,
            DIV = 19,
            EQ = 20,
            GE = 21,
            GT = 22,
            IDENTIFIER = 23,
            IECADDRESS = 24,
            JMP = 25,
            JMPC = 26,
            JMPCN = 27,
            LD = 28,
            LDN = 29,
            LE = 30,
            LT = 31,
            MUL = 32,
            NE = 33,
            NUMBERLITERAL = 34,
            OR = 35,
            ORN = 36,
            R = 37,
            RET = 38,
            RETC = 39,
            RETCN = 40,
            S = 41,
            ST = 42,
            STN = 43,
            STRINGLITERAL = 44,
            SUB = 45,
            XOR = 46,
            XORN = 47,
            ARITHMETICOPERATORS = 48,
            ARRAY = 49,
            ASSIGNMENTS = 50,
            COMPARISON = 51,
            FUNCTIONCALL = 52,
            FUNCTIONBLOCK = 53,
            FUNCTIONNAME = 54,
            IDENTIFIERASSIGNMENT = 55,
            IDENTIFIERASSIGNMENTLIST = 56,
            JUMPOPERATORS = 57,
            LOADINSTRUCTIONS = 58,
            LOGICALOPERATORS = 59,
            NESTSTATEMENTS = 60,
            NONEOPSTATEMENT = 61,
            STATEMENT = 62,
            STATEMENTS = 63,
            VALUE = 64,
            VALUEEXT = 65,
            VALUELIST = 66
        }

        /// <summary>
        /// Returns the object that stands for one reduction, reading children by position with r[0]
        /// as the first symbol of the production's right-hand side. Terminal children are read as
        /// their token text cast to string, and nonterminal children as the object built for them
        /// earlier. Productions with no case here yield null.
        /// </summary>
        protected override object CreateNewObject(Reduction r)
        {
            object newObj = null;
            switch ((ProductionIndex)r.Parent.TableIndex())
            {
                // Joins a dotted access in place. With r[0] labelled "motor", a dot token "." and
                // r[2] labelled "speed", r[0]'s label becomes "motor.speed" and that same Variable
                // is returned, so r[2]'s Variable is not kept.
                case ProductionIndex.VALUEEXT_DOT:
                    ((FbdObjects.Variable)r[0].Data).Label += (string)r[1].Data + ((FbdObjects.Variable)r[2].Data).Label;
                    newObj = r[0].Data;
                    break;
                // Pass-through production: the child's object is reused unchanged.
                case ProductionIndex.VALUEEXT:
                    newObj = r[0].Data;
                    break;
                // Identifiers, numbers and string literals all become plain Variables whose label
                // is the raw token text.
                case ProductionIndex.VALUE_IDENTIFIER:
                case ProductionIndex.VALUE_NUMBERLITERAL:
                case ProductionIndex.VALUE_STRINGLITERAL:
                    newObj = new FbdObjects.Variable(FbdObjects.BaseObject.ObjType.Variable)
                    {
                        Label = (string)r[0].Data
                    };
                    // Records the token's line with the line number as both key and value; writing
                    // the same line again changes nothing, since the value never differs.
                    StatementLines[r[0].Position().Line] = r[0].Position().Line;
                    break;
                case ProductionIndex.VALUE:
                    newObj = r[0].Data;
                    break;
                // IEC addresses get the IecAddress type instead of Variable, which is the only
                // difference from the literal cases above.
                case ProductionIndex.VALUE_IECADDRESS:
                    newObj = new FbdObjects.Variable(FbdObjects.BaseObject.ObjType.IecAddress)
                    {
                        Label = (string)r[0].Data
                    };
                    StatementLines[r[0].Position().Line] = r[0].Position().Line;
                    break;
                // Array access builds its label from all four children in CreateArray, and its
                // line comes from the identifier in r[0].
                case ProductionIndex.ARRAY_IDENTIFIER_LBRACKET_RBRACKET:
                    newObj = CreateArray(r);
                    StatementLines[r[0].Position().Line] = r[0].Position().Line;
                    break;
                // Value lists are built from the right end; see ConnectValueList for the prepend
                // order.
                case ProductionIndex.VALUELIST_COMMA:
                    newObj = ConnectValueList(r);
                    break;
                case ProductionIndex.VALUELIST:
                    newObj = new List<FbdObjects.Variable> { (FbdObjects.Variable)r[0].Data };
                    break;
                // Keeps the Token itself rather than its text, so CreateFunctionBlock can still
                // read its line; that method unwraps it again.
                case ProductionIndex.FUNCTIONNAME_IDENTIFIER:
                    newObj = r[0];
                    break;
                // Both function block forms, with and without a parenthesised assignment list, go
                // through CreateFunctionBlock, which tells them apart by child count.
                case ProductionIndex.FUNCTIONBLOCK_LPAREN_RPAREN:
                case ProductionIndex.FUNCTIONBLOCK:
                    newObj = CreateFunctionBlock(r);
                    break;
                // r[1] is the := token and is not read; the assignment stores the target name, the
                // value Variable and the name's line.
                case ProductionIndex.IDENTIFIERASSIGNMENT_IDENTIFIER_COLONEQ:
                    newObj = new FbdObjects.FunctionBlock.ValueAssignment(
                        (string)r[0].Data,
                        (FbdObjects.Variable)r[2].Data,
                        r[0].Position().Line);
                    StatementLines[r[0].Position().Line] = r[0].Position().Line;
                    break;
                case ProductionIndex.IDENTIFIERASSIGNMENTLIST_COMMA:
                    newObj = ConnectIdentifierAssignmentList(r);
                    break;
                case ProductionIndex.IDENTIFIERASSIGNMENTLIST:
                    newObj = new List<FbdObjects.FunctionBlock.ValueAssignment>
                    {
                        (FbdObjects.FunctionBlock.ValueAssignment)r[0].Data
                    };
                    break;
                // Empty assignment list, so a four-child function block gets an empty list in r[2]
                // rather than null.
                case ProductionIndex.IDENTIFIERASSIGNMENTLIST2:
                    newObj = new List<FbdObjects.FunctionBlock.ValueAssignment>();
                    break;
                // Chains two statement objects through the base Connect; STATEMENTS2 below covers
                // the single-statement case.
                case ProductionIndex.STATEMENTS:
                    newObj = Connect(r[0].Data, r[1].Data);
                    break;
                case ProductionIndex.STATEMENTS2:
                    newObj = r[0].Data;
                    break;
                // Return instructions take no operand, so only the keyword's line is kept.
                case ProductionIndex.NONEOPSTATEMENT_RET:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.RET, r[0].Position().Line);
                    break;
                case ProductionIndex.NONEOPSTATEMENT_RETC:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.RETC, r[0].Position().Line);
                    break;
                case ProductionIndex.NONEOPSTATEMENT_RETCN:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.RETCN, r[0].Position().Line);
                    break;
                // Nested statement forms forward their child unchanged and record the child's
                // line.
                case ProductionIndex.NESTSTATEMENTS:
                case ProductionIndex.NESTSTATEMENTS2:
                case ProductionIndex.NESTSTATEMENTS3:
                    newObj = r[0].Data;
                    StatementLines[r[0].Position().Line] = r[0].Position().Line;
                    break;
                // Operator followed by a single operand, appended through AssignVariable.
                case ProductionIndex.STATEMENT:
                case ProductionIndex.STATEMENT2:
                    newObj = AssignVariable(r[0].Data, (FbdObjects.Variable)r[1].Data);
                    break;
                // Operator followed by a comma-separated operand list, which replaces the
                // operator's VariableList as a whole.
                case ProductionIndex.STATEMENT3:
                case ProductionIndex.STATEMENT4:
                case ProductionIndex.STATEMENT5:
                    newObj = AssignVariables(r[0].Data, (List<FbdObjects.Variable>)r[1].Data);
                    break;
                // Here the operand arrives as a raw identifier token rather than a VALUE. It is
                // wrapped in a new Variable by hand, and its line is recorded from r[1].
                case ProductionIndex.STATEMENT_IDENTIFIER:
                    newObj = AssignVariable(r[0].Data, new FbdObjects.Variable(FbdObjects.BaseObject.ObjType.Variable)
                    {
                        Label = (string)r[1].Data
                    });
                    StatementLines[r[1].Position().Line] = r[1].Position().Line;
                    break;
                // Connects two child objects with the base Connect, as STATEMENTS does.
                case ProductionIndex.STATEMENT6:
                    newObj = Connect(r[0].Data, r[1].Data);
                    break;
                // Both forms are handed whole to CreateFunction, which reads the children itself.
                case ProductionIndex.STATEMENT7:
                    newObj = CreateFunction(r);
                    break;
                case ProductionIndex.STATEMENT8:
                    newObj = CreateFunction(r);
                    break;
                // Five children, read as operator, opening symbol, value, nested statements and
                // closing symbol; the line recorded is that of the closing symbol in r[4].
                case ProductionIndex.STATEMENT_LPAREN_RPAREN:
                    newObj = AssignNestedStatements(r);
                    StatementLines[r[4].Position().Line] = r[4].Position().Line;
                    break;
                // Parenthesised form holding only a value: r[2] becomes the operand of the
                // operator in r[0], and its line is recorded.
                case ProductionIndex.STATEMENT_LPAREN_RPAREN2:
                    newObj = AssignVariable(r[0].Data, (FbdObjects.Variable)r[2].Data);
                    StatementLines[r[2].Position().Line] = r[2].Position().Line;
                    break;
                case ProductionIndex.STATEMENT9:
                    newObj = r[0].Data;
                    break;
                // Comment text becomes a comment object through the base CreateComment, tagged
                // with its line.
                case ProductionIndex.STATEMENT_COMMENTIL:
                    newObj = CreateComment(r[0].Data, r[0].Position().Line);
                    break;
                // Each plain instruction keyword maps onto the ObjType of the same name and is
                // built at the keyword's line.
                case ProductionIndex.LOADINSTRUCTIONS_LD:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.LD, r[0].Position().Line);
                    break;
                case ProductionIndex.LOADINSTRUCTIONS_LDN:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.LDN, r[0].Position().Line);
                    break;
                case ProductionIndex.ASSIGNMENTS_ST:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.ST, r[0].Position().Line);
                    break;
                case ProductionIndex.ASSIGNMENTS_STN:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.STN, r[0].Position().Line);
                    break;
                // S and R do not become operators. Through CreateFunction, they become functions
                // labelled SET_M and RST_M.
                case ProductionIndex.ASSIGNMENTS_S:
                    newObj = CreateFunction(r, FbdObjects.BaseObject.ObjType.Function, "SET_M");
                    break;
                case ProductionIndex.ASSIGNMENTS_R:
                    newObj = CreateFunction(r, FbdObjects.BaseObject.ObjType.Function, "RST_M");
                    break;
                case ProductionIndex.LOGICALOPERATORS_AND:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.AND, r[0].Position().Line);
                    break;
                case ProductionIndex.LOGICALOPERATORS_ANDN:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.ANDN, r[0].Position().Line);
                    break;
                case ProductionIndex.LOGICALOPERATORS_OR:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.OR, r[0].Position().Line);
                    break;
                case ProductionIndex.LOGICALOPERATORS_ORN:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.ORN, r[0].Position().Line);
                    break;
                case ProductionIndex.LOGICALOPERATORS_XOR:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.XOR, r[0].Position().Line);
                    break;
                case ProductionIndex.LOGICALOPERATORS_XORN:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.XORN, r[0].Position().Line);
                    break;
                case ProductionIndex.ARITHMETICOPERATORS_ADD:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.ADD, r[0].Position().Line);
                    break;
                case ProductionIndex.ARITHMETICOPERATORS_SUB:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.SUB, r[0].Position().Line);
                    break;
                case ProductionIndex.ARITHMETICOPERATORS_MUL:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.MUL, r[0].Position().Line);
                    break;
                case ProductionIndex.ARITHMETICOPERATORS_DIV:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.DIV, r[0].Position().Line);
                    break;
                case ProductionIndex.COMPARISON_GT:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.GT, r[0].Position().Line);
                    break;
                case ProductionIndex.COMPARISON_GE:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.GE, r[0].Position().Line);
                    break;
                case ProductionIndex.COMPARISON_EQ:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.EQ, r[0].Position().Line);
                    break;
                case ProductionIndex.COMPARISON_NE:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.NE, r[0].Position().Line);
                    break;
                case ProductionIndex.COMPARISON_LE:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.LE, r[0].Position().Line);
                    break;
                case ProductionIndex.COMPARISON_LT:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.LT, r[0].Position().Line);
                    break;
                case ProductionIndex.JUMPOPERATORS_JMP:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.JMP, r[0].Position().Line);
                    break;
                case ProductionIndex.JUMPOPERATORS_JMPC:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.JMPC, r[0].Position().Line);
                    break;
                case ProductionIndex.JUMPOPERATORS_JMPCN:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.JMPCN, r[0].Position().Line);
                    break;
                case ProductionIndex.FUNCTIONCALL_CAL:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.CAL, r[0].Position().Line);
                    break;
                case ProductionIndex.FUNCTIONCALL_CALC:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.CALC, r[0].Position().Line);
                    break;
                case ProductionIndex.FUNCTIONCALL_CALCN:
                    newObj = CreateNewOperator(FbdObjects.BaseObject.ObjType.CALCN, r[0].Position().Line);
                    break;
            }
            // Null for any table index that has no case above.
            return newObj;
        }

        /// <summary>
        /// Builds the structure for an operator with a parenthesised value and nested body. A
        /// NestStartOperator carries the value, and the operator in r[0] receives the nest start
        /// and the nested chain as operands. A reduction without five children returns null. If any
        /// of the three children has the wrong type, r[0]'s object is returned untouched, or null
        /// when it is not an FbdObject.
        /// </summary>
        private object AssignNestedStatements(Reduction r)
        {
            if (r.Count() == 5)
            {
                FbdObjects.FbdObject operatorObj = r[0].Data as FbdObjects.FbdObject;
                FbdObjects.FbdObject statementObj = r[3].Data as FbdObjects.FbdObject;
                FbdObjects.Variable variableObj = r[2].Data as FbdObjects.Variable;
                if (operatorObj != null && statementObj != null && variableObj != null)
                {
                    // The nest start takes r[1]'s line, which is the opening symbol, not the
                    // operator's line.
                    FbdObjects.Operator nestStartOpretaor = CreateNewOperator(FbdObjects.BaseObject.ObjType.NestStartOperator, r[1].Position().Line) as FbdObjects.Operator;
                    nestStartOpretaor.AddVariable(variableObj);
                    // A body that is only a comment is not added as an operand; where it goes
                    // depends on the kind of comment.
                    if (statementObj.Type == FbdObjects.BaseObject.ObjType.Comment)
                    {
                        // Single-line comment: it is chained after the nest start, and the nest
                        // start becomes the operator's operand.
                        if (statementObj.IsSingleLineComment)
                        {
                            nestStartOpretaor.Connect(statementObj);
                            operatorObj.AddVariable(nestStartOpretaor);
                        }
                        else if (statementObj.SuccessorList != null)
                        {
                            // Comment with successors: it is attached to the nest start as a
                            // comment.
                            nestStartOpretaor.AddComment(statementObj, false);
                            operatorObj.AddVariable(nestStartOpretaor);
                        }
                        else
                        {
                            // Comment with no successors: the nest start is dropped, and the value
                            // itself becomes the operand, carrying the comment.
                            variableObj.AddComment(statementObj, false);
                            operatorObj.AddVariable(variableObj);
                        }
                    }
                    else
                    {
                        // Ordinary body: the nest start goes in before the nested statements, so
                        // the operator's operands follow source order.
                        operatorObj.AddVariable(nestStartOpretaor);
                        operatorObj.AddVariable(statementObj);
                    }

                }
                return operatorObj;
            }
            return null;
        }

        /// <summary>
        /// Prepends r[0] to the list already built for the rest. For a, b, c the innermost
        /// reduction yields [c], then [b, c], then [a, b, c]. The list in r[2] is changed and
        /// returned, not copied, and any child count other than three yields null.
        /// </summary>
        private object ConnectValueList(Reduction r)
        {
            if (r.Count() == 3)
            {
                ((List<FbdObjects.Variable>)r[2].Data).Insert(0, (FbdObjects.Variable)r[0].Data);
                return r[2].Data;
            }
            return null;
        }

        /// <summary>
        /// Same prepend scheme as ConnectValueList, applied to identifier assignments.
        /// </summary>
        private object ConnectIdentifierAssignmentList(Reduction r)
        {
            if (r.Count() == 3)
            {
                ((List<FbdObjects.FunctionBlock.ValueAssignment>)r[2].Data).Insert(0, (FbdObjects.FunctionBlock.ValueAssignment)r[0].Data);
                return r[2].Data;
            }
            return null;
        }

        /// <summary>
        /// r[0] is either the Token kept by FUNCTIONNAME_IDENTIFIER or a bare string, and the line
        /// and label are taken from it. Four children means name, parenthesis, list and
        /// parenthesis, so r[2] is the assignment list; any other count leaves ValueAssignmentList
        /// null.
        /// </summary>
        private static FbdObjects.FunctionBlock CreateFunctionBlock(Reduction r)
        {
            // For a wrapped Token the line must come from the inner token; r[0]'s own position is
            // used only when Data is not a Token.
            int functionBlockLine = r[0].Data is Token ? (r[0].Data as Token).Position().Line : r[0].Position().Line;
            if (r.Count() > 0)
            {
                return new FbdObjects.FunctionBlock(FbdObjects.BaseObject.ObjType.FunctionBlock, functionBlockLine)
                {
                    ValueAssignmentList = r.Count() == 4 ? r[2].Data as List<FbdObjects.FunctionBlock.ValueAssignment> : null,
                    Label = (string)(r[0].Data is Token ? (r[0].Data as Token).Data : r[0].Data)
                };
            }
            return null;
        }

        /// <summary>
        /// Appends one operand to an FbdObject. A null variable, or an input that is not an
        /// FbdObject, skips the append, and the cast result is returned either way, possibly null.
        /// </summary>
        private FbdObjects.FbdObject AssignVariable(object obj, FbdObjects.Variable variable)
        {
            FbdObjects.FbdObject returnObj = obj as FbdObjects.FbdObject;
            if (returnObj != null && variable != null)
            {
                returnObj.AddVariable(variable);
            }

            return returnObj;
        }

        /// <summary>
        /// Replaces the whole operand list with the given one. The list instance itself is stored,
        /// so later changes to that list show up in the object.
        /// </summary>
        private FbdObjects.FbdObject AssignVariables(object obj, List<FbdObjects.Variable> variableList)
        {
            FbdObjects.FbdObject returnObj = obj as FbdObjects.FbdObject;
            if (returnObj != null && variableList != null)
            {
                returnObj.VariableList = variableList;
            }

            return returnObj;
        }

        /// <summary>
        /// Rebuilds the array access text from its parts. Identifier "tbl", bracket tokens "[" and
        /// "]", and elements labelled "1" and "i" give "tbl[1,i]". Each element Variable is also
        /// attached to the result as a comment.
        /// </summary>
        private FbdObjects.Variable CreateArray(Reduction r)
        {
            FbdObjects.Variable variableObj = new FbdObjects.Variable(FbdObjects.BaseObject.ObjType.Variable)
            {
                Label = (string)r[0].Data + (string)r[1].Data,
            };

            // A comma goes before every element except the first, so no separator is left at
            // either end.
            bool isFirst = true;
            foreach (FbdObjects.Variable element in (List<FbdObjects.Variable>)r[2].Data)
            {
                variableObj.Label += isFirst ? element.Label : "," + element.Label;
                isFirst = false;
                variableObj.AddComment(element, false);
            }

            // The closing bracket text is appended last, after all elements.
            variableObj.Label += (string)r[3].Data;
            return variableObj;
        }

    }
}
