/*
 * Builds the LL grammar for the ST language and attaches callbacks that record identifier
 * references, constant positions and data-flow relations into an STParserState while the parse
 * runs. The constructor declares terminals first, then non-terminals, then productions from
 * statements down to variables. Several non-terminals go through SetWrappedProduction so that a
 * look-ahead predicate can choose between alternatives that begin with the same token. The
 * callbacks come in pairs: an Initialize handler pushes onto usedTypesStack or adds a VariableData
 * to TokenObservers, and a later Complete, Success or Error handler pops or removes it, so each
 * push needs a matching pop on every path. Call state moves through fbfuncInfoStack and
 * dataflowArgumentCache, which handlers on the callee name, on each argument and on the whole
 * invocation push and pop in that order.
 */
using System;
using System.Collections.Generic;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Lexing.Implementation;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Parsing.LLParser;
using ActiproSoftware.Text.Parsing.LLParser.Implementation;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.ComponentModel;
using Mileria.TextEditCtrl.STLanguage;
using Mileria.TextEditCtrl;
using Mileria.TextEditCtrl.SymbolPos;


namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    /// <summary>
    /// Every callback below casts IParserState to STParserState with `as` and then uses the result
    /// without a null check, so the parser that runs this grammar has to supply an STParserState.
    /// </summary>
    public class STGrammar : Grammar
    {
        /// <summary>
        /// Shared instance returned by GetInstance; it stays null until the first call.
        /// </summary>
        private static STGrammar grammar;

        //Gurammarのインスタンスを取得
        public static STGrammar GetInstance()
        {
            // Creates the grammar lazily on the first call, and every later call returns that same
            // object, so the productions and callbacks are built once. The constructor is also
            // public, so separate instances can still be created directly.
            if (grammar == null)
                grammar = new STGrammar();

            return grammar;
        }

        /// <summary>
        /// Every symbol is created before any production is assigned, so each production can refer
        /// to any terminal or non-terminal, whatever order the assignments below come in.
        /// </summary>
        public STGrammar() : base("ST")
        {
            // 終端記号
            var assignment = new STTerminal(STTokenId.Assignment, ":=");
            var assignmentOutput = new STTerminal(STTokenId.AssignmentOutput, "=>");
            var semicolon = new STTerminal(STTokenId.RwSemicoron, ";");
            var colon = new STTerminal(STTokenId.Colon, ":");
            // identifierTerminal serves both the identifier production and the wrapped
            // PELMETOR_device production, so both match the same token id and only
            // CanMatchPELMETORDevice tells them apart.
            var identifierTerminal = new STTerminal(STTokenId.Identifier, "Identifier");
            var openParenthesis = new STTerminal(STTokenId.OpenParenthesis, "(");
            var closeParenthesis = new STTerminal(STTokenId.CloseParenthesis, ")");
            var comma = new STTerminal(STTokenId.Comma, ",");
            var rangeAccess = new STTerminal(STTokenId.RangeAccess, "..");
            var rwReturn = new STTerminal(STTokenId.RwReturn, "RETURN");
            var rwNot = new STTerminal(STTokenId.RwNot, "NOT");
            // Template tokens are accepted wherever templateName appears, for example as a
            // statement, an argument value or a FOR control variable; each match is still flagged
            // by TemplateSuccess.
            var template = new STTerminal(STTokenId.Template, "Template");
            var rwIf = new STTerminal(STTokenId.RwIf, "IF");
            var rwThen = new STTerminal(STTokenId.RwThen, "THEN");
            var rwElsif = new STTerminal(STTokenId.RwElsif, "ELSIF");
            var rwElse = new STTerminal(STTokenId.RwElse, "ELSE");
            var rwEndIf = new STTerminal(STTokenId.RwEnd_If, "END_IF");
            var rwCase = new STTerminal(STTokenId.RwCase, "CASE");
            var rwOf = new STTerminal(STTokenId.RwOf, "OF");
            var rwEndCase = new STTerminal(STTokenId.RwEnd_Case, "END_CASE");
            var rwFor = new STTerminal(STTokenId.RwFor, "FOR");
            var rwDo = new STTerminal(STTokenId.RwDo, "DO");
            var rwEndFor = new STTerminal(STTokenId.RwEnd_For, "END_FOR");
            var rwTo = new STTerminal(STTokenId.RwTo, "TO");
            var rwBy = new STTerminal(STTokenId.RwBy, "BY");
            var rwWhile = new STTerminal(STTokenId.RwWhile, "WHILE");
            var rwEndWhile = new STTerminal(STTokenId.RwEnd_While, "END_WHILE");
            var rwRepeat = new STTerminal(STTokenId.RwRepeat, "REPEAT");
            var rwUntil = new STTerminal(STTokenId.RwUntil, "UNTIL");
            var rwEndRepeat = new STTerminal(STTokenId.RwEnd_Repeat, "END_REPEAT");
            var rwExit = new STTerminal(STTokenId.RwExit, "EXIT");
            var real = new STTerminal(STTokenId.Real, "0.0");
            var realExponent = new STTerminal(STTokenId.RealExponent, "E");
            var rwTrue = new STTerminal(STTokenId.RwTrue, "TRUE");
            var rwFalse = new STTerminal(STTokenId.RwFalse, "FALSE");
            var rwOr = new STTerminal(STTokenId.RwOr, "OR");
            var rwXor = new STTerminal(STTokenId.RwXor, "XOR");
            var rwAnd = new STTerminal(STTokenId.RwAnd, "&|AND");
            var equality = new STTerminal(STTokenId.Equality, "=");
            var inequality = new STTerminal(STTokenId.Inequality, "<>");
            var relational = new STTerminal(STTokenId.Relational, "<|>|<=|>=");
            var add = new STTerminal(STTokenId.Add, "+");
            var subtract = new STTerminal(STTokenId.Subtract, "-");
            var multiply = new STTerminal(STTokenId.Multiply, "*");
            var divide = new STTerminal(STTokenId.Divide, "/");
            var rwMod = new STTerminal(STTokenId.RwMod, "MOD");
            var power = new STTerminal(STTokenId.Power, "**");
            var integer = new STTerminal(STTokenId.Integer, "0-9");
            var integerK = new STTerminal(STTokenId.IntegerK, "K");
            var integerBinary = new STTerminal(STTokenId.IntegerBinary, "0|1");
            var integerOctal = new STTerminal(STTokenId.IntegerOctal, "0-8");
            var integerHex = new STTerminal(STTokenId.IntegerHex, "0-F");
            var integerH = new STTerminal(STTokenId.IntegerH, "H");
            var characterStart = new STTerminal(STTokenId.CharacterStart, "CharacterStart");
            var characterDefault = new STTerminal(STTokenId.CharacterDefault, "CharacterDefault");
            var characterEscapedCharacter = new STTerminal(STTokenId.CharacterEscapedCharacter, "CharacterEscapedCharacter");
            var characterEnd = new STTerminal(STTokenId.CharacterEnd, "CharacterEnd");
            var stringStart = new STTerminal(STTokenId.StringStart, "StringStart");
            var stringDefault = new STTerminal(STTokenId.StringDefault, "StringDefault");
            var stringEscapedCharacter = new STTerminal(STTokenId.StringEscapedCharacter, "StringEscapedCharacter");
            var stringEnd = new STTerminal(STTokenId.StringEnd, "StringEnd");
            var time = new STTerminal(STTokenId.Time, "TIME#");
            var openSquareBrace = new STTerminal(STTokenId.OpenSquareBrace, "[");
            var closeSquareBrace = new STTerminal(STTokenId.ClosSquareBrace, "]");
            var dot = new STTerminal(STTokenId.Dot, ".");

            // 非終端記号
            this.Root = new NonTerminal("st_program");
            // rootStatement wraps a single statement so that the top-level can-match test and
            // error recovery apply only to program-level statements, not to statements nested in
            // lists.
            var rootStatement = new NonTerminal("rootStatement");
            var statementList = new NonTerminal("statement_list");
            var statement = new NonTerminal("statement");
            var assignmentStatement = new NonTerminal("assignment_statement");
            var subprogramControlStatement = new NonTerminal("subprogram_control_statement");
            var selectionStatement = new NonTerminal("selection_statement");
            var iterationStatement = new NonTerminal("iteration_statement");
            var emptyStatement = new NonTerminal("empty_statement");
            var returnStatement = new NonTerminal("return_statement");
            var paramAssignmentInput = new NonTerminal("param_assignment_input");
            var paramAssignmentOutput = new NonTerminal("param_assignment_output");
            var paramAssignmentNonformal = new NonTerminal("param_assignment_nonformal");
            var templateName = new NonTerminal("template_name");
            var variable = new NonTerminal("variable");
            var expression = new NonTerminal("expression");
            var fbSubscriptExpression = new NonTerminal("fb_subscript_expression");
            var fbInvocation = new NonTerminal("fb_invocation");
            var functionInvocation = new NonTerminal("function_invocation");
            var fbName = new NonTerminal("fb_name");
            var functionName = new NonTerminal("function_name");
            var identifier = new NonTerminal("identifier");
            var paramAssignment = new NonTerminal("param_assignment");
            var numericTypedLiteral = new NonTerminal("numeric_typed_literal");
            var constantExpr = new NonTerminal("constant_expr");
            var simpleVariable = new NonTerminal("simple_variable");
            var variableName = new NonTerminal("variable_name");
            var ifStatement = new NonTerminal("if_statement");
            var caseStatement = new NonTerminal("case_statement");
            var caseElement = new NonTerminal("case_element");
            var caseList = new NonTerminal("case_list");
            var caseListElement = new NonTerminal("case_list_element");
            var signedInteger = new NonTerminal("signed_integer");
            var caseElementStatement = new NonTerminal("case_element_statement");
            var caseNumericTypedLiteral = new NonTerminal("case_numeric_typed_literal");
            var addOperator = new NonTerminal("add_operator");
            var integerTypedLiteral = new NonTerminal("integer_typed_literal");
            var realTypedLiteral = new NonTerminal("real_typed_literal");
            var forStatement = new NonTerminal("for_statement");
            var whileStatement = new NonTerminal("while_statement");
            var repeatStatement = new NonTerminal("repeat_statement");
            var exitStatement = new NonTerminal("exit_statement");
            var controlVariable = new NonTerminal("control_variable");
            var forList = new NonTerminal("for_list");
            var stringLiteral = new NonTerminal("string_literal");
            var timeLiteral = new NonTerminal("time_literal");
            var booleanTypedLiteral = new NonTerminal("boolean_typed_literal");
            var binaryInteger = new NonTerminal("binary_integer");
            var octalInteger = new NonTerminal("octal_integer");
            var iecHexInteger = new NonTerminal("iec_hex_integer");
            var unaryAddOperator = new NonTerminal("unary_add_operator ");
            var xorExpression = new NonTerminal("xor_expression");
            var andExpression = new NonTerminal("and_expression");
            var comparison = new NonTerminal("comparison");
            var equExpression = new NonTerminal("equ_expression");
            var comparisonOperator = new NonTerminal("comparison_operator");
            var addExpression = new NonTerminal("add_expression");
            var term = new NonTerminal("term");
            var multiplyOperator = new NonTerminal("multiply_operator");
            var powerExpression = new NonTerminal("power_expression");
            var unaryExpression = new NonTerminal("unary_expression");
            var unaryOperator = new NonTerminal("unary_operator");
            var primaryExpression = new NonTerminal("primary_expression");
            var constant = new NonTerminal("constant");
            var pelmetorDevice = new NonTerminal("PELMETOR_device");
            var symbolicVariable = new NonTerminal("symbolic_variable");
            var multiElementVariable = new NonTerminal("multi_element_variable");
            var structureVariable = new NonTerminal("structure_variable");
            var arrayVariable = new NonTerminal("array_variable");
            var subscriptList = new NonTerminal("subscript_list");
            var fbSubscriptList = new NonTerminal("fb_subscript_list");
            var subscript = new NonTerminal("subscript");
            var fbSubscript = new NonTerminal("fb_subscript");
            var fieldSelector = new NonTerminal("field_selector");
            var recordVariable = new NonTerminal("record_variable");

            // 文
            this.Root.Production = rootStatement.OnError(StatementError).ZeroOrMore() > Ast("Root");
            // The program is zero or more root statements. CanMatchRootStatement ends the
            // repetition only at the end of the input, and StatementError skips one token on
            // failure, so a bad statement is reported and parsing resumes at the next token
            // instead of stopping.
            rootStatement.Production = statement.ToTerm().ToProduction() > Ast("rootStatement");
            rootStatement.CanMatchCallback = CanMatchRootStatement;
            // A statement_list needs at least one statement, so IF, ELSE, FOR, WHILE and REPEAT
            // bodies cannot be empty, although a lone ';' satisfies the rule through
            // emptyStatement.
            statementList.Production = statement + statement.ZeroOrMore() > Ast("statement_list");
            // Both subprogramControlStatement and assignmentStatement start with an identifier.
            // The subprogram alternative is listed first and its look-ahead test accepts only
            // `name(` or `name[...](`, so `a := b;` is left for the assignment alternative.
            statement.Production = selectionStatement | iterationStatement | emptyStatement | returnStatement | subprogramControlStatement | assignmentStatement | templateName > Ast("statement");

            // The left side pushes Coil and the right side pushes Contact onto usedTypesStack.
            // VariableInitialize reads the top of that stack to mark each variable as written or
            // read. The right side's Initialize also switches SyntaxKind to AssignmentRhs and
            // clears the offsets gathered for a previous statement.
            assignmentStatement.Production = variable.OnInitialize(AssignmentLhsInitialize).OnComplete(AssignmentLhsComplete)
                + assignment
                + expression.OnInitialize(AssignmentRhsInitialize).OnComplete(AssignmentRhsComplete)
                + semicolon;
            // Data-flow links are written only when the whole statement succeeds. The completion
            // handler then resets SyntaxKind and clears the right-side offsets, so nothing carries
            // over into the next statement.
            assignmentStatement.Production.SuccessCallback = AssignmentStatementSuccess;
            assignmentStatement.Production.CompleteCallback = AssignmentStatementComplete;

            // The rule is placed in a wrapper so that the wrapper's first-token test and
            // CanMatchSubprogramControlStatement must both pass before a call statement is
            // attempted.
            var wrappedSubprogramControlStatement = new NonTerminal("wrapped_subprogram_control_statement");
            wrappedSubprogramControlStatement.Production = fbInvocation + semicolon;
            SetWrappedProduction(subprogramControlStatement, wrappedSubprogramControlStatement, CanMatchSubprogramControlStatement);

            // FB/関数呼出し
            fbInvocation.Production = fbName + openParenthesis + (paramAssignment + (comma + paramAssignment).ZeroOrMore()).Optional() + closeParenthesis;
            fbInvocation.Production.CompleteCallback = FbFunInvocationComplete;
            // The bracketed form of a callee name is reachable only through
            // CanMatchSubprogramControlStatement, which accepts `name[...](` only when
            // TextEditParserService.IsFBArrayAllowed is set.
            fbName.Production = identifier + fbSubscriptList.Optional();
            // '[' increments arrayElementsCounter and SubscriptComplete decrements it after the
            // subscript list, so the counter tracks the current bracket nesting depth. For
            // example, `a[b[1]]` raises it to 2 at the inner '['.
            fbSubscriptList.Production = openSquareBrace.OnSuccess(OpenSquareBraceSuccess)
                + (fbSubscript + (comma + fbSubscript).ZeroOrMore()).OnComplete(SubscriptComplete)
                + closeSquareBrace;
            // A callee subscript can be a template or any expression. fbSubscriptExpression's
            // can-match always passes, so the expression is tried whenever the template
            // alternative does not apply.
            fbSubscript.Production = templateName | fbSubscriptExpression;
            fbSubscriptExpression.Production = expression.ToTerm().ToProduction();
            fbSubscriptExpression.CanMatchCallback = CanAlwaysMatch;
            // These three handlers are shared with functionName. The name is gathered into a
            // VariableData observer, then resolved and pushed as an FbFunInfo on success. On error
            // it is pushed unresolved, so the pop in FbFunInvocationComplete still has an entry to
            // remove.
            fbName.Production.InitializeCallback = FBFUNNameInitialize;
            fbName.Production.SuccessCallback = FBFUNNameSuccess;
            fbName.Production.ErrorCallback = FBFUNNameError;

            // An argument is a formal input `x := e`, a formal output `[NOT] x => v`, or a
            // positional value. The first two are chosen by looking ahead for ':=' or '=>' after
            // the name, and anything else is treated as positional.
            paramAssignment.Production = paramAssignmentInput | paramAssignmentOutput | paramAssignmentNonformal;
            // Each argument pushes a DataflowArgumentInfo and advances AnalyzingIndex before it is
            // parsed. Success links data flow to the callee's IndexKey, and completion pops the
            // DataflowArgumentInfo, keeping the cache one entry per argument in progress.
            paramAssignment.Production.InitializeCallback = ParamAssignmentInitialize;
            paramAssignment.Production.SuccessCallback = ParamAssignmentSuccess;
            paramAssignment.Production.CompleteCallback = ParamAssignmentComplete;

            var wrappedParamAssignmentInput = new NonTerminal("wrapped_param_assignment_input");
            // The parameter name is observed as a written Coil in context. The value after ':='
            // gets its own observer and a used type taken from the parameter's declaration class,
            // which the name's success handler stores in AnalyzingParamLabelClass.
            wrappedParamAssignmentInput.Production = variableName.OnInitialize(ParamAssignmentInputVariableNameInitialize).OnSuccess(ParamAssignmentInputVariableNameSuccess).OnError(ParamAssignmentInputVariableNameError)
                + assignment
                + (expression | templateName).OnInitialize(ParamAssignmentInputExpressionInitialize).OnSuccess(ParamAssignmentInputExpressionSuccess).OnError(ParamAssignmentExpressionError);
            // CanMatchParamAssignmentInput requires an identifier directly followed by ':='. Any
            // other shape falls through to the output or positional alternative.
            SetWrappedProduction(paramAssignmentInput, wrappedParamAssignmentInput, CanMatchParamAssignmentInput);

            var wrappedParamAssignmentOutput = new NonTerminal("wrapped_param_assignment_output");
            // Because NOT may come before the output name, CanMatchParamAssignmentOutput looks for
            // '=>' at both the second and the third look-ahead token.
            wrappedParamAssignmentOutput.Production = rwNot.Optional()
                + variableName.OnInitialize(ParamAssignmentOutputVariableNameInitialize).OnSuccess(ParamAssignmentOutputVariableNameSuccess).OnError(ParamAssignmentOutputVariableNameError)
                + assignmentOutput
                + (variable | templateName).OnInitialize(ParamAssignmentOutputVariableInitialize).OnSuccess(ParamAssignmentOutputVariableSuccess).OnComplete(ParamAssignmentOutputVariableComplete);
            SetWrappedProduction(paramAssignmentOutput, wrappedParamAssignmentOutput, CanMatchParamAssignmentOutput);

            // A positional argument has no name to look up. Its declaration class comes from the
            // argument-list entry at the current AnalyzingIndex. Its error path is shared with
            // formal inputs, which pop the same observer and used type.
            paramAssignmentNonformal.Production = (expression | templateName).OnInitialize(ParamAssignmentNonFormalExpressionInitialize).OnSuccess(ParamAssignmentNonFormalExpressionSuccess).OnError(ParamAssignmentExpressionError).ToProduction();

            // Every template matched through templateName is reported as "Unregistered" by
            // TemplateSuccess.
            templateName.Production = template.ToTerm().ToProduction();
            templateName.Production.SuccessCallback = TemplateSuccess;

            // RETURN must be followed by ';' and takes no value.
            returnStatement.Production = rwReturn + semicolon;

            // 選択文
            selectionStatement.Production = ifStatement + semicolon | caseStatement + semicolon;
            // For IF, success on the keyword sets SyntaxKind to ControlStatementConditions, the
            // condition expression pushes Contact, and its completion resets SyntaxKind and pops.
            // ELSIF conditions push and pop Contact the same way but leave SyntaxKind unchanged.
            ifStatement.Production = rwIf.OnSuccess(ControlStatementConditionsStart)
                + expression.OnInitialize(PushUsedTypesStackForControlStatementConditions).OnComplete(ControlStatementConditionsEnd)
                + rwThen
                + statementList
                + (rwElsif + expression.OnInitialize(PushUsedTypesStackForControlStatementConditions).OnComplete(ReservedWordElsifExpressionComplete) + rwThen + statementList).ZeroOrMore()
                + (rwElse + statementList).Optional()
                + rwEndIf;
            // The CASE selector uses the same condition handlers as IF. At least one case element
            // is required, with an optional ELSE list before END_CASE.
            caseStatement.Production = rwCase.OnSuccess(ControlStatementConditionsStart)
                + expression.OnInitialize(PushUsedTypesStackForControlStatementConditions).OnComplete(ControlStatementConditionsEnd)
                + rwOf
                + caseElement
                + caseElement.ZeroOrMore()
                + (rwElse + statementList).Optional()
                + rwEndCase;

            // The wrapper lets CanMatchCaseElementStatement decide whether another statement
            // belongs to the current case element.
            var wrappedCaseElementStatement = new NonTerminal("wrappedCaseElementStatement");
            wrappedCaseElementStatement.Production = statement.ToTerm().ToProduction();
            SetWrappedProduction(caseElementStatement, wrappedCaseElementStatement, CanMatchCaseElementStatement);

            // A case element is its labels, ':', one required statement, and further statements
            // while CanMatchCaseElementStatement sees a statement start. In `1: x := 1; y := 2; 2:
            // z := 0;`, the scan continues at `y` and stops at the integer `2`, which begins the
            // next element.
            caseElement.Production = caseList + colon + statement + caseElementStatement.ZeroOrMore();
            // Labels are comma-separated, and each label may be a range written `lo..hi`.
            caseList.Production = caseListElement + (comma + caseListElement).ZeroOrMore();

            var wrappedCaseNumericTypedLiteral = new NonTerminal("wrapped_case_numeric_typed_literal");
            wrappedCaseNumericTypedLiteral.Production = numericTypedLiteral.ToTerm().ToProduction();
            // A numeric label is tried only when an integer token is first or second. The second
            // position covers a leading sign, as in `-3`, and other labels fall through to
            // simpleVariable.
            SetWrappedProduction(caseNumericTypedLiteral, wrappedCaseNumericTypedLiteral, CanMatchCaseNumericTypedLiteral);

            caseListElement.Production = constantExpr + (rangeAccess + constantExpr).Optional();
            constantExpr.Production = caseNumericTypedLiteral | simpleVariable;
            // A named label is observed as a read Contact and checked with devices allowed. A
            // failed match removes its observer.
            simpleVariable.Production = variableName.ToTerm().ToProduction();
            simpleVariable.Production.InitializeCallback = SimpleVariableInitialize;
            simpleVariable.Production.SuccessCallback = SimpleVariableSuccess;
            simpleVariable.Production.ErrorCallback = SimpleVariableError;

            // 繰返し文
            iterationStatement.Production = forStatement + semicolon | whileStatement + semicolon | repeatStatement + semicolon | exitStatement + semicolon;
            // For FOR, the condition region starts at ':=', not at FOR, so the control variable,
            // which is observed as a written Coil, lies outside it. The for list is parsed with
            // Contact pushed.
            forStatement.Production = rwFor
                + (controlVariable | templateName)
                + assignment.OnSuccess(ControlStatementConditionsStart)
                + forList.OnInitialize(PushUsedTypesStackForControlStatementConditions).OnComplete(ControlStatementConditionsEnd)
                + rwDo
                + statementList
                + rwEndFor;
            // The control variable's handlers add a Write/Coil observer, then check the collected
            // name on success or drop the observer on error.
            controlVariable.Production = identifier.ToTerm().ToProduction();
            controlVariable.Production.InitializeCallback = ControlVariableInitialize;
            controlVariable.Production.SuccessCallback = ControlVariableSuccess;
            controlVariable.Production.ErrorCallback = ControlVariableError;
            // The start value may be a template. TO has its own handlers, which classify the
            // keyword for highlighting and, on error, can accept a ReservedWordToToken in its
            // place.
            forList.Production = (expression | templateName)
                + rwTo.OnSuccess(ReservedWordToSuccess).OnError(ReservedWordToError)
                + expression
                + (rwBy + expression).Optional();
            // WHILE conditions use the same start, push and end handlers as IF.
            whileStatement.Production = rwWhile.OnSuccess(ControlStatementConditionsStart)
                + expression.OnInitialize(PushUsedTypesStackForControlStatementConditions).OnComplete(ControlStatementConditionsEnd)
                + rwDo
                + statementList
                + rwEndWhile;
            // For REPEAT, the condition region opens at UNTIL, after the body has been parsed.
            repeatStatement.Production = rwRepeat
                + statementList
                + rwUntil.OnSuccess(ControlStatementConditionsStart)
                + expression.OnInitialize(PushUsedTypesStackForControlStatementConditions).OnComplete(ControlStatementConditionsEnd)
                + rwEndRepeat;
            // EXIT is a bare keyword here; iterationStatement adds the ';'. emptyStatement is a
            // lone ';'.
            exitStatement.Production = rwExit.ToTerm().ToProduction();
            emptyStatement.Production = semicolon.ToTerm().ToProduction();

            // 式
            expression.Production = xorExpression + (rwOr + xorExpression).ZeroOrMore();
            // Precedence runs from loosest to tightest: OR, XOR, AND, '=' and '<>', relational
            // operators, '+' and '-', '*' '/' and MOD, '**', then unary prefixes. Each level is
            // one operand followed by operator-operand pairs, so `a OR b AND c` binds AND first.
            // Failures at the XOR level are reported as "Expression".
            xorExpression.Production = andExpression + (rwXor + andExpression).ZeroOrMore();
            xorExpression.Production.ErrorCallback = XorExpressionError;
            andExpression.Production = comparison + (rwAnd + comparison).ZeroOrMore();
            comparison.Production = equExpression + ((equality | inequality) + equExpression).ZeroOrMore();
            equExpression.Production = addExpression + (comparisonOperator + addExpression).ZeroOrMore();
            comparisonOperator.Production = relational.ToTerm().ToProduction();
            addExpression.Production = term + (addOperator + term).ZeroOrMore();
            addOperator.Production = add | subtract;
            term.Production = powerExpression + (multiplyOperator + powerExpression).ZeroOrMore();
            multiplyOperator.Production = multiply | divide | rwMod;
            powerExpression.Production = unaryExpression + (power + unaryExpression).ZeroOrMore();
            // Any number of prefixes may come before a primary. CanMatchUnaryOperator refuses a
            // '-' in front of a number, so `-5` is parsed as one signed literal by
            // numericTypedLiteral rather than as negation.
            unaryExpression.Production = unaryOperator.ZeroOrMore() + primaryExpression;

            var wrappedUnaryOperator = new NonTerminal("wrapped_unary_operator");
            wrappedUnaryOperator.Production = subtract | rwNot;
            SetWrappedProduction(unaryOperator, wrappedUnaryOperator, CanMatchUnaryOperator);

            // A parenthesised sub-expression pushes Contact for its duration. functionInvocation
            // is listed before variable and is chosen only when the second token is '('.
            primaryExpression.Production = openParenthesis + expression.OnInitialize(PrimaryExpressionExpressionInitialize).OnComplete(PrimaryExpressionExpressionComplete) + closeParenthesis
                | constant
                | functionInvocation
                | variable;

            // A function call has the same shape as fbInvocation, but its name has no subscripts.
            var wrappedFunctionInvocation = new NonTerminal("wrapped_function_invocation");
            wrappedFunctionInvocation.Production = functionName + openParenthesis + (paramAssignment + (comma + paramAssignment).ZeroOrMore()).Optional() + closeParenthesis;
            SetWrappedProduction(functionInvocation, wrappedFunctionInvocation, CanMatchFunctionInvocation);
            // This callback must be set after SetWrappedProduction, because that call replaces
            // functionInvocation.Production and a callback attached earlier would be lost.
            functionInvocation.Production.CompleteCallback = FbFunInvocationComplete;

            // functionName uses the same three name handlers as fbName, so both kinds of call push
            // an FbFunInfo in the same way.
            functionName.Production = identifier.ToTerm().ToProduction();
            functionName.Production.InitializeCallback = FBFUNNameInitialize;
            functionName.Production.SuccessCallback = FBFUNNameSuccess;
            functionName.Production.ErrorCallback = FBFUNNameError;

            // 定数
            constant.Production = numericTypedLiteral | stringLiteral | timeLiteral | booleanTypedLiteral;
            // The literal's text and range are built across the callbacks. For `-12`, Initialize
            // records "-" and its range, the sign's success appends the look-ahead "12" and widens
            // the range, and Success registers "-12". Without a sign, Initialize records the
            // number itself and nothing is appended.
            numericTypedLiteral.Production = unaryAddOperator.OnSuccess(NumericAddOperatorSuccess).Optional() + (integerTypedLiteral | realTypedLiteral);
            numericTypedLiteral.Production.InitializeCallback = NumericTypedLiteralInitialize;
            numericTypedLiteral.Production.SuccessCallback = NumericTypedLiteralSuccess;

            var wrappedUnaryAddOperator = new NonTerminal("wrapped_unary_add_operator ");
            wrappedUnaryAddOperator.Production = addOperator.ToTerm().ToProduction();
            // The optional sign is matched only when IsSignedNumericLiteral sees '+' or '-'
            // followed by a digit-led Integer or Real token.
            SetWrappedProduction(unaryAddOperator, wrappedUnaryAddOperator, CanMatchNumericAddOperator);

            integerTypedLiteral.Production = signedInteger | binaryInteger | octalInteger | iecHexInteger;
            realTypedLiteral.Production = real | realExponent;
            booleanTypedLiteral.Production = rwTrue | rwFalse;
            // Boolean and time literals are registered from the text and range of the token just
            // consumed, using the same indexer as numbers.
            booleanTypedLiteral.Production.SuccessCallback = AddNumericConstantIndexer;
            signedInteger.Production = integer | integerK;
            binaryInteger.Production = integerBinary.ToTerm().ToProduction();
            octalInteger.Production = integerOctal.ToTerm().ToProduction();
            iecHexInteger.Production = integerHex | integerH;
            // There are two quoted forms with different start and end tokens. Initialize remembers
            // the opening token, and Success passes it together with the closing token so the
            // whole literal span can be indexed.
            stringLiteral.Production = characterStart + (characterDefault | characterEscapedCharacter).ZeroOrMore() + characterEnd
                | stringStart + (stringDefault | stringEscapedCharacter).ZeroOrMore() + stringEnd;
            stringLiteral.Production.InitializeCallback = StringIiteralInitialize;
            stringLiteral.Production.SuccessCallback = StringIiteralSuccess;
            timeLiteral.Production = time.ToTerm().ToProduction();
            timeLiteral.Production.SuccessCallback = AddNumericConstantIndexer;

            // 変数
            variable.Production = pelmetorDevice | symbolicVariable.ToTerm().ToProduction();
            // The access and used types of each variable come from the top of usedTypesStack at
            // the moment it starts. The collected name is checked with devices allowed, and on
            // error the observer is discarded.
            variable.Production.InitializeCallback = VariableInitialize;
            variable.Production.SuccessCallback = VariableSuccess;
            variable.Production.ErrorCallback = VariableError;
            // multiElementVariable is tried first, and only when the second token is '.' or '[';
            // otherwise the variable is a plain name.
            symbolicVariable.Production = multiElementVariable | variableName.ToTerm().ToProduction();
            variableName.Production = identifier.ToTerm().ToProduction();

            var wrappedMultiElementVariable = new NonTerminal("wrapped_multi_element_variable");
            // The structure form is preferred when the second token is '.', and the array form
            // applies when it is '['.
            wrappedMultiElementVariable.Production = structureVariable | arrayVariable.ToTerm().ToProduction();
            SetWrappedProduction(multiElementVariable, wrappedMultiElementVariable, CanMatchMultiElementVariable);

            // Each subscript pushes Contact, because indices are read. After ']' an optional
            // `.field` or `.integer` suffix is allowed, as in `a[1].b` or `a[1].0`.
            arrayVariable.Production = variableName + subscriptList;
            subscriptList.Production = openSquareBrace.OnSuccess(OpenSquareBraceSuccess)
                + (subscript + (comma + subscript).ZeroOrMore()).OnComplete(SubscriptComplete)
                + closeSquareBrace
                + (dot + (fieldSelector | integer)).Optional();
            subscript.Production = expression.OnInitialize(SubscriptExpressionInitialize).OnComplete(SubscriptExpressionComplete).ToProduction();

            var wrappedStructureVariable = new NonTerminal("wrapped_structure_variable");
            // The field after '.' is itself a symbolicVariable, so chains such as `a.b.c` and
            // `a.b[2]` nest through this rule.
            wrappedStructureVariable.Production = recordVariable + dot + fieldSelector;
            SetWrappedProduction(structureVariable, wrappedStructureVariable, CanMatchStructureVariable);

            recordVariable.Production = variableName.ToTerm().ToProduction();
            fieldSelector.Production = symbolicVariable.ToTerm().ToProduction();

            var wrappedPelmetorDevice = new NonTerminal("wrapped_PELMETOR_device");
            wrappedPelmetorDevice.Production = identifierTerminal.ToTerm().ToProduction();
            // Device names are matched before symbolic variables, using the language's
            // device-string test on the identifier text.
            SetWrappedProduction(pelmetorDevice, wrappedPelmetorDevice, CanMatchPELMETORDevice);

            identifier.Production = identifierTerminal.ToTerm().ToProduction();
        }

        /// <summary>
        /// Replaces nonTerminal's production with a single reference to wrapped, and makes its
        /// can-match require both wrapped's own test and the extra predicate. Any callback placed
        /// on nonTerminal.Production has to be set after this call.
        /// </summary>
        private static void SetWrappedProduction(NonTerminal nonTerminal, NonTerminal wrapped, ParserCanMatchCallback canMatch)
        {
            nonTerminal.Production = wrapped.ToTerm().ToProduction();
            nonTerminal.CanMatchCallback = state => wrapped.CanMatch(state) && canMatch(state);
        }

        private bool CanMatchRootStatement(IParserState state)
        {
            // Any token that is not the end of the input is attempted as a statement, so
            // unparseable tokens reach StatementError instead of silently ending the program.
            return !state.TokenReader.IsAtEnd;
        }


        /// <summary>
        /// Reports a "Statement" error, consumes one token and returns Ignore, which guarantees the
        /// root repetition makes progress on input it cannot parse.
        /// </summary>
        private IParserErrorResult StatementError(IParserState state)
        {
            STParserState STstate = state as STParserState;
            STstate.ReportError(ParseErrorLevel.Error, "Statement");
            state.TokenReader.Advance();
            return ParserErrorResults.Ignore;
        }

        /// <summary>
        /// Decides whether an identifier starts a call statement. `f(` matches at once. With
        /// IsFBArrayAllowed set, `f[i](` matches by counting brackets: tokens f,[,i,],( give index
        /// 2 '[' (count 1), index 3 i, index 4 ']' (count 0), and index 5 '(' returns true.
        /// </summary>
        private bool CanMatchSubprogramControlStatement(IParserState state)
        {
            // ラベルル
            int index = 1;
            if (STTokenId.Identifier != state.TokenReader.GetLookAheadToken(index).Id)
            {
                return false;
            }

            // サブプログラムコールかFB配列か
            int nextTokenId = state.TokenReader.GetLookAheadToken(++index).Id;
            if (STTokenId.OpenParenthesis == nextTokenId)
            {
                return true;
            }
            if (false == TextEditParserService.IsFBArrayAllowed)
            {
                return false;
            }
            if (STTokenId.OpenSquareBrace != nextTokenId)
            {
                return false;
            }

            // FB配列の場合 ] の後の ( のチェック
            int openBraceCount = 1;
            // Scans forward one token at a time, and a token id of -1 ends the scan with false.
            for (nextTokenId = state.TokenReader.GetLookAheadToken(++index).Id; -1 != nextTokenId; nextTokenId = state.TokenReader.GetLookAheadToken(++index).Id)
            {
                switch (nextTokenId)
                {
                    case STTokenId.OpenSquareBrace:
                        openBraceCount++;
                        break;

                    case STTokenId.ClosSquareBrace:
                        // Only the ']' that brings the count back to zero closes the callee's
                        // subscript, so nested brackets such as `f[a[1]](` are skipped over.
                        if (0 >= --openBraceCount)
                        {
                            return STTokenId.OpenParenthesis == state.TokenReader.GetLookAheadToken(++index).Id;
                        }
                        break;

                    default:
                        // A statement keyword, ';', '..' or ':' cannot occur inside a subscript,
                        // so reaching one means this is not a subscripted call, and the scan stops
                        // early.
                        if (NotSubscriptTokenIds.Contains(nextTokenId))
                        {
                            return false;
                        }
                        break;
                }
            }
            return false;
        }

        private void AssignmentLhsInitialize(IParserState state)
        {
            STParserState STState = state as STParserState;
            // The left side is keyed by the line and column of its first token, and
            // AssignmentStatementSuccess links every right-side offset to this key.
            STState.assignmentLhsOffset = MakeIndexKey(STState.TokenReader.OffsetToPosition(STState.TokenReader.LookAheadToken.StartOffset));

            STState.usedTypesStack.Push(UsedTypes.Coil);

        }

        private void AssignmentLhsComplete(IParserState state)
        {
            STParserState STState = state as STParserState;
            // Removes the Coil pushed for the left side, so the right side's Contact becomes the
            // top of the stack.
            STState.usedTypesStack.Pop();

        }

        private void AssignmentRhsInitialize(IParserState state)
        {
            STParserState STState = state as STParserState;
            STState.SyntaxKind = STParserState.SyntaxKinds.AssignmentRhs;
            STState.ClearAssignmentRhsOffsets();
            STState.usedTypesStack.Push(UsedTypes.Contact);

        }

        private void AssignmentRhsComplete(IParserState state)
        {
            STParserState STState = state as STParserState;
            STState.usedTypesStack.Pop();

        }

        private void AssignmentStatementSuccess(IParserState state)
        {
            STParserState STState = state as STParserState;
            // Each offset collected while the right side was parsed becomes one "Assignment"
            // relation from the left side. With no right-side offsets, for example for a literal,
            // no relation is added.
            foreach (var rhsOffset in STState.assignmentRhsOffsets)
            {
                STState.AddDataflowRelationData(STState.assignmentLhsOffset, "Assignment", rhsOffset);
            }
        }

        private void AssignmentStatementComplete(IParserState state)
        {
            STParserState STState = state as STParserState;
            STState.SyntaxKind = STParserState.SyntaxKinds.UnKnown;
            STState.ClearAssignmentRhsOffsets();

        }

        private void FbFunInvocationComplete(IParserState state)
        {
            STParserState STState = state as STParserState;
            // Removes the FbFunInfo that the callee name's success or error handler pushed for
            // this call.
            STState.fbfuncInfoStack.Pop();

        }

        private void FBFUNNameInitialize(IParserState state)
        {
            STParserState STState = state as STParserState;

            // The callee name is observed without access or used type and without context, and
            // SuccessCallbackDefault fills it token by token.
            var v = new VariableData(STState.Document, AccessTypes.Unkwoun, UsedTypes.Inapplicable, false);
            STState.TokenObservers.Add(v);
        }

        private void FBFUNNameSuccess(IParserState state)
        {
            STParserState STState = state as STParserState;
            List<Tuple<string, string, string, string, int>> argumentList = null;
            ulong argumentLabelId = 0;

            // The resolved callee's argument list and label id come from the language. Each
            // argument tuple gives the name in Item1, the declaration class in Item4 and a
            // reference number in Item5. An unresolved callee is still pushed, with a null list
            // and id 0.
            var v = STState.PopTokenObservers();
            if(CheckSubprogramName(v, state))
            {
                argumentList = STState.Language.GetArgumentList(v.NonArrayName, v.VariableType, v.ReferenceId, out argumentLabelId);
                STState.fbfuncInfoStack.Push(new FbFunInfo(v, argumentList, argumentLabelId));
            }
            else
            {
                STState.fbfuncInfoStack.Push(new FbFunInfo(v, null, 0));
            }

        }

        private IParserErrorResult FBFUNNameError(IParserState state)
        {
            STParserState STState = state as STParserState;

            // Pushing here as well keeps fbfuncInfoStack balanced for the pop in
            // FbFunInvocationComplete.
            var v = STState.PopTokenObservers();
            STState.fbfuncInfoStack.Push(new FbFunInfo(v, null, 0));
            return ParserErrorResults.Default;

        }

        private void ParamAssignmentInitialize(IParserState state)
        {
            STParserState STState = state as STParserState;
            // AnalyzingIndex is advanced before the argument is parsed, and positional arguments
            // use it to pick their argument-list entry.
            STState.dataflowArgumentCache.Push(new DataflowArgumentInfo());
            STState.AnalyzingFuncInfo.AnalyzingIndex++;
        }

        private void ParamAssignmentSuccess(IParserState state)
        {
            STParserState STState = state as STParserState;
            // Links this argument's data flow to the callee, identified by the IndexKey of its
            // name.
            STState.AddFbDataflowRelationData(STState.AnalyzingFuncInfo.FuncVarData.IndexKey);

        }

        private void ParamAssignmentComplete(IParserState state)
        {
            STParserState STState = state as STParserState;
            STState.dataflowArgumentCache.Pop();
        }
        private void TemplateSuccess(IParserState state)
        {
            STParserState STState = state as STParserState;
            // Templates are never resolved as symbols, so each one is reported as "Unregistered".
            STState.ReportSyntaxError(STState.TokenReader.Token.TextRange, "Unregistered");
        }

        private bool CanMatchParamAssignmentInput(IParserState state)
        {
            // Requires `identifier :=`, which distinguishes a formal input from a positional
            // expression that starts with a name.
            return (STTokenId.Identifier == state.TokenReader.LookAheadToken.Id)
                && (STTokenId.Assignment == state.TokenReader.GetLookAheadToken(2).Id);
        }

        private void ParamAssignmentInputVariableNameInitialize(IParserState state)
        {
            STParserState STState = state as STParserState;
            // The parameter name is observed as a written Coil with context applied.
            var v = new VariableData(STState.Document, AccessTypes.Write, UsedTypes.Coil, true);
            STState.TokenObservers.Add(v);
        }

        private void ParamAssignmentInputVariableNameSuccess(IParserState state)
        {
            STParserState STState = state as STParserState;
            var v = STState.PopTokenObservers();
            STState.AnalyzingFuncInfo.AnalyzingArgumentVarData = v;
            // The class is cleared first, so an argument name that fails the check leaves an empty
            // class, which maps to Inapplicable in GetUsedType.
            STState.AnalyzingFuncInfo.AnalyzingParamLabelClass = "";


            // The class and the "ArgumentOf" relation are recorded only for names found in the
            // callee's argument list.
            if (CheckArgumentName(v, STState.AnalyzingFuncInfo.FuncVarData, STState.AnalyzingFuncInfo.ArgumentList, STState.AnalyzingFuncInfo.ArgumentLabelId, state))
            {
                STState.AnalyzingFuncInfo.AnalyzingParamLabelClass = FindParameterClass(STState.AnalyzingFuncInfo.ArgumentList, v.NonArrayName, STState.Language);
                STState.AddRelationData(v.IndexKey, "ArgumentOf", STState.AnalyzingFuncInfo.FuncIndexKey);
            }

        }

        private IParserErrorResult ParamAssignmentInputVariableNameError(IParserState state)
        {
            STParserState STState = state as STParserState;
            // Discards the observer left by the failed name so that TokenObservers stays balanced.
            STState.RemoveTokenObservers();
            return ParserErrorResults.Default;

        }

        private void ParamAssignmentInputExpressionInitialize(IParserState state)
        {
            STParserState STState = state as STParserState;
            var v = new VariableData(STState.Document, AccessTypes.Unkwoun, UsedTypes.Inapplicable, true);
            STState.TokenObservers.Add(v);

            // The data-flow record for this argument is set up with the parameter's class, and the
            // value is parsed under the used type that class implies; for example, VAR_INPUT gives
            // Contact.
            STState.AnalyzingDataflowArgumentInfo.Initialize(STState.AnalyzingFuncInfo.AnalyzingParamLabelClass);

            var usedType = GetUsedType(STState.AnalyzingFuncInfo.AnalyzingParamLabelClass);
            STState.usedTypesStack.Push(usedType);
        }

        private void ParamAssignmentInputExpressionSuccess(IParserState state)
        {
            STParserState STState = state as STParserState;
            var ev = STState.PopTokenObservers();
            // Relations link the callee to the value and the value to the parameter name. A
            // variable and a computed expression get different relation names, and templates add
            // none.
            if (!ev.IsTemplate)
            {
                STState.AddRelationData(STState.AnalyzingFuncInfo.FuncIndexKey, "CalledWith", ev.IndexKey);
                STState.AddRelationData(ev.IndexKey, ev.IsExpression ? "ExpressionParameterOf" : "VariableParameterOf", STState.AnalyzingFuncInfo.FuncIndexKey);
                STState.AddRelationData(ev.IndexKey, "AssignTo", STState.AnalyzingFuncInfo.AnalyzingArgumentVarData.IndexKey);
            }
            // Pops the used type pushed in ParamAssignmentInputExpressionInitialize.
            STState.usedTypesStack.Pop();

        }

        private IParserErrorResult ParamAssignmentExpressionError(IParserState state)
        {
            STParserState STState = state as STParserState;
            // Shared by formal and positional values. It removes the value observer, still records
            // "CalledWith" unless the value is a template, and pops the used type so the stack
            // stays balanced.
            var ev = STState.PopTokenObservers();
            if (!ev.IsTemplate)
            {
                STState.AddRelationData(STState.AnalyzingFuncInfo.FuncIndexKey, "CalledWith", ev.IndexKey);
            }
            STState.usedTypesStack.Pop();
            return ParserErrorResults.Default;

        }

        private bool CanMatchParamAssignmentOutput(IParserState state)
        {
            // The second token covers `x =>`, and the third covers `NOT x =>`.
            return STTokenId.AssignmentOutput == state.TokenReader.GetLookAheadToken(2).Id
                || STTokenId.AssignmentOutput == state.TokenReader.GetLookAheadToken(3).Id;
        }

        private void ParamAssignmentOutputVariableNameInitialize(IParserState state)
        {
            STParserState STState = state as STParserState;
            // Output parameter names are observed as read Contacts, the reverse of input parameter
            // names.
            var v = new VariableData(STState.Document, AccessTypes.Read, UsedTypes.Contact, true);
            STState.TokenObservers.Add(v);
        }

        private void ParamAssignmentOutputVariableNameSuccess(IParserState state)
        {
            STParserState STState = state as STParserState;
            var v = STState.PopTokenObservers();
            STState.AnalyzingFuncInfo.AnalyzingArgumentVarData = v;

            //チェック
            CheckArgumentName(v, STState.AnalyzingFuncInfo.FuncVarData, STState.AnalyzingFuncInfo.ArgumentList, STState.AnalyzingFuncInfo.ArgumentLabelId, state);
            STState.AddRelationData(v.IndexKey, "ArgumentOf", STState.AnalyzingFuncInfo.FuncIndexKey);
        }

        private IParserErrorResult ParamAssignmentOutputVariableNameError(IParserState state)
        {
            STParserState STState = state as STParserState;
            // Removes the name observer after a failed match.
            STState.RemoveTokenObservers();
            return ParserErrorResults.Default;

        }

        private void ParamAssignmentOutputVariableInitialize(IParserState state)
        {
            STParserState STState = state as STParserState;
            // The receiving variable is keyed by the position of its first token in the document's
            // current snapshot and recorded as "CalledWith" for the callee.
            var calledOffset = MakeIndexKey(((TextDocumentBase)STState.Document).CurrentSnapshot.OffsetToPosition(STState.TokenReader.LookAheadToken.StartOffset));
            STState.AddRelationData(STState.AnalyzingFuncInfo.FuncIndexKey, "CalledWith", calledOffset);

            var argClass = FindParameterClass(STState.AnalyzingFuncInfo.ArgumentList, STState.AnalyzingFuncInfo.AnalyzingArgumentVarData.NonArrayName, STState.Language);
            // FindParameterClass returns null for an unknown name, and it is stored as an empty
            // string here.
            STState.AnalyzingFuncInfo.AnalyzingParamLabelClass = (null == argClass) ? string.Empty : argClass;
            STState.AnalyzingDataflowArgumentInfo.Initialize(STState.AnalyzingFuncInfo.AnalyzingParamLabelClass);

            // The receiving variable's VariableData is seeded with only its first token's text. It
            // is written, so Coil is pushed while it is parsed.
            var paramVarData = new VariableData(STState.Document, AccessTypes.Write, UsedTypes.Coil, true);
            paramVarData.Add(STState.TokenReader.GetTokenText(STState.TokenReader.LookAheadToken), STState.TokenReader.LookAheadToken);
            STState.AnalyzingFuncInfo.AnalyzingParamVarData = paramVarData;
            STState.usedTypesStack.Push(UsedTypes.Coil);

        }

        private void ParamAssignmentOutputVariableSuccess(IParserState state)
        {
            STParserState STState = state as STParserState;
            // Only when the output parameter name is not a template does the receiving variable
            // get "VariableParameterOf" and "OutputOf" links.
            if (!STState.AnalyzingFuncInfo.AnalyzingArgumentVarData.IsTemplate)
            {
                var paramVarIndexKey = STState.AnalyzingFuncInfo.AnalyzingParamVarData.IndexKey;
                STState.AddRelationData(paramVarIndexKey, "VariableParameterOf", STState.AnalyzingFuncInfo.FuncIndexKey);
                STState.AddRelationData(paramVarIndexKey, "OutputOf", STState.AnalyzingFuncInfo.AnalyzingArgumentVarData.IndexKey);

            }

        }

        private void ParamAssignmentOutputVariableComplete(IParserState state)
        {
            STParserState STState = state as STParserState;
            // Pops the Coil pushed in ParamAssignmentOutputVariableInitialize.
            STState.usedTypesStack.Pop();

        }

        private void ParamAssignmentNonFormalExpressionInitialize(IParserState state)
        {
            STParserState STState = state as STParserState;
            string strClassName = "";

            // The entry at AnalyzingIndex supplies the class, provided the list exists and is long
            // enough. Extra positional arguments, or an unresolved callee, get an empty class, and
            // so the used type Inapplicable.
            if ((null != STState.AnalyzingFuncInfo.ArgumentList) && STState.AnalyzingFuncInfo.ArgumentList.Count > STState.AnalyzingFuncInfo.AnalyzingIndex)
            {
                strClassName = STState.AnalyzingFuncInfo.ArgumentList[STState.AnalyzingFuncInfo.AnalyzingIndex].Item4;             
            }

            var v = new VariableData(STState.Document, AccessTypes.Unkwoun, UsedTypes.Inapplicable, false);
            STState.TokenObservers.Add(v);

            STState.AnalyzingDataflowArgumentInfo.Initialize(strClassName);

            var usedType = GetUsedType(strClassName);
            STState.usedTypesStack.Push(usedType);
        }

        private void ParamAssignmentNonFormalExpressionSuccess(IParserState state)
        {
            STParserState STState = state as STParserState;
            // Removes the value observer. Unlike a formal input, no "AssignTo" relation is added,
            // because there is no parameter name to target.
            var ev = STState.PopTokenObservers();
            if (!ev.IsTemplate)
            {
                STState.AddRelationData(STState.AnalyzingFuncInfo.FuncIndexKey, "CalledWith", ev.IndexKey);
                STState.AddRelationData(ev.IndexKey, ev.IsExpression ? "ExpressionParameterOf" : "VariableParameterOf", STState.AnalyzingFuncInfo.FuncIndexKey);
            }
            STState.usedTypesStack.Pop();

        }

        private void ReservedWordElsifExpressionComplete(IParserState state)
        {
            STParserState STState = state as STParserState;
            // Pops the Contact pushed for the ELSIF condition, and SyntaxKind is left as it is.
            STState.usedTypesStack.Pop();
        }

        /// <summary>
        /// Returns true for tokens that can begin another statement in the current case element. An
        /// identifier followed by ':', ',' or '..' is instead the next label, so the element ends
        /// there.
        /// </summary>
        private bool CanMatchCaseElementStatement(IParserState state)
        {
            bool bRslt = false;
            ITokenReader TK = state.TokenReader;
            switch (TK.LookAheadToken.Id)
            {
                case STTokenId.RwSemicoron:
                case STTokenId.RwIf:
                case STTokenId.RwCase:
                case STTokenId.RwFor:
                case STTokenId.RwWhile:
                case STTokenId.RwRepeat:
                case STTokenId.RwExit:
                case STTokenId.RwReturn:
                case STTokenId.Template:
                    bRslt = true;
                    break;

                case STTokenId.Identifier:
                    //ケースラベルか? 
                    if (TK.GetLookAheadToken(2).Id == STTokenId.Colon ||
                        TK.GetLookAheadToken(2).Id == STTokenId.Comma ||
                        TK.GetLookAheadToken(2).Id == STTokenId.RangeAccess)
                    {
                        bRslt = false;
                    }
                    else
                    {
                        bRslt = true;
                    }
                    break;

                default:
                    bRslt = false;
                    break;

            }
            return bRslt;
        }

        private bool CanMatchCaseNumericTypedLiteral(IParserState state)
        {
            // Checks the first and second look-ahead tokens, so both `3` and a signed `-3` qualify
            // as numeric labels.
            return (STTokenId.Integer == state.TokenReader.LookAheadToken.Id) || (STTokenId.IntegerK == state.TokenReader.LookAheadToken.Id) ||
                   (STTokenId.Integer == state.TokenReader.GetLookAheadToken(2).Id) || (STTokenId.IntegerK == state.TokenReader.GetLookAheadToken(2).Id);
        }

        private void SimpleVariableInitialize(IParserState state)
        {
            STParserState STState = state as STParserState;
            // Named case labels are read, so they are observed as read Contacts without context.
            var v = new VariableData(STState.Document, AccessTypes.Read, UsedTypes.Contact, false);
            STState.TokenObservers.Add(v);
        }

        private void SimpleVariableSuccess(IParserState state)
        {
            STParserState STState = state as STParserState;

            //チェック
            var v = STState.PopTokenObservers();
            // The name is checked against labels, instructions and devices, and an unknown name is
            // reported as "Unregistered".
            CheckVariableName(v, true, state);

        }

        private IParserErrorResult SimpleVariableError(IParserState state)
        {
            STParserState STState = state as STParserState;
            STState.RemoveTokenObservers();
            return ParserErrorResults.Default;

        }

        private void ControlVariableInitialize(IParserState state)
        {
            STParserState STState = state as STParserState;
            // The FOR control variable is written, so its observer is Write/Coil without context.
            var v = new VariableData(STState.Document, AccessTypes.Write, UsedTypes.Coil, false);
            STState.TokenObservers.Add(v);
        }

        private void ControlVariableSuccess(IParserState state)
        {
            STParserState STState = state as STParserState;
            //チェック
            var v = STState.PopTokenObservers();
            CheckVariableName(v, true, state);

        }

        private IParserErrorResult ControlVariableError(IParserState state)
        {
            STParserState STState = state as STParserState;
            STState.RemoveTokenObservers();
            return ParserErrorResults.Default;

        }

        private void ReservedWordToSuccess(IParserState state)
        {
            STParserState STState = state as STParserState;
            // Classifies the TO token as a reserved word for highlighting when the language
            // provides a token tagger, then feeds observers through SuccessCallbackDefault.
            STTokenTaggerProvider pro = STState.Language.GetService(typeof(STTokenTaggerProvider)) as STTokenTaggerProvider;
            if (pro != null)
            {
                STTokenTagger tag = pro.GetTagger<IClassificationTag>(STState.Document) as STTokenTagger;
                if (tag != null)
                {
                    tag.Add(STState.Document, STState.TokenReader.Token.TextRange, new ClassificationType("ReservedWord"));
                }
            }
            SuccessCallbackDefault(state);
        }

        private IParserErrorResult ReservedWordToError(IParserState state)
        {
            STParserState STState = state as STParserState;
            // A look-ahead that is a ReservedWordToToken is accepted in place of TO. Anything else
            // gets the normal "ControlSyntax" error.
            ReservedWordToToken tk = STState.TokenReader.LookAheadToken as ReservedWordToToken;
            if (tk == null)
            {
                ErrorCallbackDefault(state, STTokenId.RwTo);
                return ParserErrorResults.Default;
            }
            STTokenTaggerProvider pro = STState.Language.GetService(typeof(STTokenTaggerProvider)) as STTokenTaggerProvider;
            if (pro != null)
            {
                STTokenTagger tag = pro.GetTagger<IClassificationTag>(STState.Document) as STTokenTagger;
                if (tag != null)
                {
                    tag.Add(STState.Document, tk.TextRange, new ClassificationType("ReservedWord"));
                }
            }
            // After tagging, it feeds observers, consumes the token and returns Ignore, so the for
            // list continues with the end expression as if TO had matched.
            SuccessCallbackDefault(state);
            state.TokenReader.Advance();
            return ParserErrorResults.Ignore;
        }

        private IParserErrorResult XorExpressionError(IParserState state)
        {
            STParserState STState = state as STParserState;
            // Reports the failure as an "Expression" error and keeps the default recovery.
            STState.ReportError(ParseErrorLevel.Error, "Expression");
            return ParserErrorResults.Default;
        }

        private bool CanMatchUnaryOperator(IParserState state)
        {
            // Only '-' and NOT are unary prefixes here, and a '-' directly before a digit-led
            // number is left to the signed-literal rule.
            if ((STTokenId.Subtract != state.TokenReader.LookAheadToken.Id
                    && STTokenId.RwNot != state.TokenReader.LookAheadToken.Id)
                || IsSignedNumericLiteral(state.TokenReader.LookAheadToken, state.TokenReader.GetLookAheadToken(2),
                                            state.TokenReader.GetTokenText(state.TokenReader.GetLookAheadToken(2))))
            {
                return false;
            }

            return true;
        }

        private bool CanMatchFunctionInvocation(IParserState state)
        {
            // A call is recognised by '(' as the second token, so a plain name falls through to
            // variable.
            return STTokenId.OpenParenthesis == state.TokenReader.GetLookAheadToken(2).Id;
        }

        private void NumericTypedLiteralInitialize(IParserState state)
        {
            var STState = state as STParserState;
            // Takes the first token's text and range, which is the sign when one is present.
            STState.numericTypedLiteralTokenText = state.TokenReader.GetTokenText(state.TokenReader.LookAheadToken);
            STState.numericTypedLiteralTokenRange = state.TokenReader.LookAheadToken.TextRange;
        }

        private bool CanMatchNumericAddOperator(IParserState state)
        {
            // A sign is part of the literal only when IsSignedNumericLiteral accepts the sign and
            // the following token.
            return IsSignedNumericLiteral(state.TokenReader.LookAheadToken, state.TokenReader.GetLookAheadToken(2), state.TokenReader.GetTokenText(state.TokenReader.GetLookAheadToken(2)));
        }

        private void NumericAddOperatorSuccess(IParserState state)
        {
            var STState = state as STParserState;
            // At this point the look-ahead is the number after the sign, and it is appended to the
            // recorded text and merged into the range.
            STState.numericTypedLiteralTokenText += state.TokenReader.GetTokenText(state.TokenReader.LookAheadToken);
            STState.numericTypedLiteralTokenRange = TextRange.Union(STState.numericTypedLiteralTokenRange, state.TokenReader.LookAheadToken.TextRange);
        }

        private void NumericTypedLiteralSuccess(IParserState state)
        {
            var STState = state as STParserState;
            STState.AddNumericConstantIndexer(STState.numericTypedLiteralTokenText, STState.numericTypedLiteralTokenRange);
        }

        private void StringIiteralInitialize(IParserState state)
        {
            var STState = state as STParserState;
            // The opening quote token is kept so that the success handler can pass the full start
            // and end span.
            STState.stringIiteralStartToken = state.TokenReader.LookAheadToken;
        }

        private void StringIiteralSuccess(IParserState state)
        {
            var STState = state as STParserState;
            STState.AddStringConstantIndexer(STState.stringIiteralStartToken, state.TokenReader.Token);
        }

        private void VariableInitialize(IParserState state)
        {
            STParserState STState = state as STParserState;

            int uType = UsedTypes.Inapplicable;
            int aType = AccessTypes.Unkwoun;
            // An empty stack gives Inapplicable and Unkwoun. Otherwise Contact maps to Read and
            // Coil to Write; for example, a variable inside an assignment's right side is recorded
            // as Read.
            if (0 != STState.usedTypesStack.Count)
            {
                uType = STState.usedTypesStack.Peek();
                aType = UsedTypes.Contact == uType ? AccessTypes.Read : (UsedTypes.Coil == uType ? AccessTypes.Write : AccessTypes.Unkwoun);
            }

            var v = new VariableData(STState.Document, aType, uType, false);
            STState.TokenObservers.Add(v);
        }

        private bool CanMatchPELMETORDevice(IParserState state)
        {
            STParserState STState = state as STParserState;
            // Asks the document's language whether the identifier's text is a device name, and
            // only then is the device alternative taken.
            STDynamicSyntaxLanguage obj = (((CodeDocument)STState.Document).Language as STDynamicSyntaxLanguage);
            string tokenText = state.TokenReader.GetTokenText(state.TokenReader.LookAheadToken);

            return (STTokenId.Identifier == state.TokenReader.LookAheadToken.Id)
                && (obj.IsDeveiceString(tokenText));
        }

        private void VariableSuccess(IParserState state)
        {
            STParserState STState = state as STParserState;

            //チェック
            var v = STState.PopTokenObservers();
            // Devices are allowed, and a name that resolves to none of the accepted symbol types
            // is reported as "Unregistered".
            CheckVariableName(v, true, state);

        }

        private IParserErrorResult VariableError(IParserState state)
        {
            STParserState STState = state as STParserState;
            // Discards the observer added by VariableInitialize when the variable rule fails.
            STState.RemoveTokenObservers();
            return ParserErrorResults.Default;

        }

        private bool CanMatchMultiElementVariable(IParserState state)
        {
            // `a.` or `a[` selects the multi-element form.
            return (STTokenId.Dot == state.TokenReader.GetLookAheadToken(2).Id) || (STTokenId.OpenSquareBrace == state.TokenReader.GetLookAheadToken(2).Id);
        }

        private bool CanMatchStructureVariable(IParserState state)
        {
            // Only `a.` selects the structure form, and `a[` goes to the array form.
            return (STTokenId.Dot == state.TokenReader.GetLookAheadToken(2).Id);
        }

        private void OpenSquareBraceSuccess(IParserState state)
        {
            STParserState STState = state as STParserState;
            STState.arrayElementsCounter++;
            // Counts the bracket, then passes the '[' token to every active observer so it becomes
            // part of the collected name.
            SuccessCallbackDefault(state);
        }

        private void SubscriptComplete(IParserState state)
        {
            STParserState STState = state as STParserState;
            STState.arrayElementsCounter--;
        }

        private void SubscriptExpressionInitialize(IParserState state)
        {
            STParserState STState = state as STParserState;
            // Indices are read, so Contact is pushed and SubscriptExpressionComplete pops it.
            STState.usedTypesStack.Push(UsedTypes.Contact);
        }


        private void SubscriptExpressionComplete(IParserState state)
        {
            STParserState STState = state as STParserState;
            STState.usedTypesStack.Pop();
        }

        private void PrimaryExpressionExpressionInitialize(IParserState state)
        {
            STParserState STState = state as STParserState;
            // A parenthesised sub-expression is read, so Contact is pushed and the Complete
            // handler pops it.
            STState.usedTypesStack.Push(UsedTypes.Contact);
        }

        private void PrimaryExpressionExpressionComplete(IParserState state)
        {
            STParserState STState = state as STParserState;
            STState.usedTypesStack.Pop();
        }

        private void ControlStatementConditionsStart(IParserState state)
        {
            STParserState STState = state as STParserState;
            // Runs on success of the keyword or of the ':=' that opens a condition region, and
            // also passes that token to the active observers.
            STState.SyntaxKind = STParserState.SyntaxKinds.ControlStatementConditions;

            SuccessCallbackDefault(state);
        }

        private void PushUsedTypesStackForControlStatementConditions(IParserState state)
        {
            STParserState STState = state as STParserState;
            STState.usedTypesStack.Push(UsedTypes.Contact);

        }

        private void ControlStatementConditionsEnd(IParserState state)
        {
            STParserState STState = state as STParserState;
            // Ends the condition region and pops the Contact pushed when the condition started.
            STState.SyntaxKind = STParserState.SyntaxKinds.UnKnown;
            STState.usedTypesStack.Pop();
        }

        private void AddNumericConstantIndexer(IParserState state)
        {
            STParserState STState = state as STParserState;
            // Registers the text and range of the token just consumed as a constant.
            STState.AddNumericConstantIndexer(STState.TokenReader.GetTokenText(STState.TokenReader.Token), STState.TokenReader.Token.TextRange);

        }

        private ulong MakeIndexKey(TextPosition pos)
        {
            return ((ulong)pos.Line << 32) + (ulong)pos.Character;
        }


        /// <summary>
        /// Returns the class (Item4) of the first entry whose name matches by the language's
        /// Compare with its flag set to true, or null when the list is null or nothing matches.
        /// </summary>
        private string FindParameterClass(List<Tuple<string, string, string, string, int>> argumentList, string name, STDynamicSyntaxLanguage language)
        {
            if (null != argumentList)
            {
                foreach (var parameter in argumentList)
                {
                    if (language.Compare(parameter.Item1, name, true) == 0)
                    {
                        return parameter.Item4;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Uses the same class-name mapping as GetUsedType but returns access types. Any other
        /// name, including an empty one, gives Unkwoun.
        /// </summary>
        private int GetAccessType(string className)
        {
            switch (className)
            {
                case "VAR_INPUT":
                    return AccessTypes.Read;

                case "VAR_OUTPUT":
                case "VAR_OUTPUT_RETAIN":
                case "VAR_IN_OUT":
                    return AccessTypes.Write;

                default:
                    return AccessTypes.Unkwoun;
            }
        }

        /// <summary>
        /// VAR_INPUT arguments are read, so they map to Contact; output and in-out classes are
        /// written, so they map to Coil. Empty or unknown classes give Inapplicable.
        /// </summary>
        private int GetUsedType(string className)
        {
            switch (className)
            {
                case "VAR_INPUT":
                    return UsedTypes.Contact;

                case "VAR_OUTPUT":
                case "VAR_OUTPUT_RETAIN":
                case "VAR_IN_OUT":
                    return UsedTypes.Coil;

                default:
                    return UsedTypes.Inapplicable;
            }
        }

        private bool IsSignedNumericLiteral(IToken signToken, IToken numericToken, string numericTokenText)
        {
            // Missing tokens mean there is no signed literal.
            if ((null == signToken) || (null == numericToken))
            {
                return false;
            }

            bool bIsSignedNumericLiteral;
            bool isUnaryOperator = STTokenId.Add == signToken.Id || STTokenId.Subtract == signToken.Id;
            bool isNumericToken = STTokenId.Integer == numericToken.Id || STTokenId.Real == numericToken.Id;

            if (isUnaryOperator)
            {
                if (isNumericToken)
                {
                    // The number must start with a digit; for example, '-' followed by the Integer
                    // "5", or '+' followed by the Real "1.5". NOT, or any sign followed by another
                    // kind of token, gives false.
                    bIsSignedNumericLiteral = (0 < numericTokenText.Length && (('0' <= numericTokenText[0]) && ('9' >= numericTokenText[0])));
                    return bIsSignedNumericLiteral;
                }
            }

            return false;
        }

        private bool CheckArgumentName(VariableData varData, VariableData calleeVarData, List<Tuple<string, string, string, string, int>> argumentList, ulong argumentLabelId, IParserState state)
        {
            STParserState STState = state as STParserState;
            // An observer that collected no text is not checked and reports nothing.
            if (string.IsNullOrEmpty(varData.VariableName))
            {
                return false;
            }

            // Matches the argument by NonArrayName, ignoring case, so `X[1]` is checked as `X`.
            Tuple<string, string, string, string, int> argument = (null == argumentList) ?
                null : argumentList.Find(arg => arg.Item1.Equals(varData.NonArrayName, StringComparison.OrdinalIgnoreCase));
            if (null == argument)
            {
                // An unknown argument name sets the type to 0 and is reported as "Unregistered".
                varData.VariableType = 0;
                STState.ReportSyntaxError(varData.TextRange, "Unregistered");
                return false;
            }

            // A single reference is built from the callee's label id and the argument's Item5.
            List<Tuple<ulong, int>> refIdList = new List<Tuple<ulong, int>> { Tuple.Create(argumentLabelId, argument.Item5) };
            // Arguments of a Function are recorded as LocalLabel. Otherwise the argument takes the
            // callee's own symbol type, and it is registered with the callee's safety flag.
            varData.VariableType = (SymbolTypes.Function == calleeVarData.VariableType) ? SymbolTypes.LocalLabel : calleeVarData.VariableType;
            STState.AddIdentifierInfo(varData, refIdList, calleeVarData.IsSafety);
            return true;
        }

        private bool CheckVariableName(VariableData varData, bool allowDevice, IParserState state)
        {
            STParserState STState = state as STParserState;
            // A cancelled semantic parse ends the whole parse here by throwing.
            if (TextEditParserService.SemanticParseCanceled)
            {
                throw new Exception();
            }

            if (string.IsNullOrEmpty(varData.VariableName))
            {
                return false;
            }

            bool status = true;
            // Local labels, global labels and instructions are always accepted, and devices only
            // when allowDevice is true.
            HashSet<int> checkTypes = new HashSet<int> { SymbolTypes.LocalLabel, SymbolTypes.GlobalLabel, SymbolTypes.Instruction };
            if (allowDevice)
            {
                checkTypes.Add(SymbolTypes.Device);
            }

            List<Tuple<ulong, int>> refIdList;
            bool safety;
            STDynamicSyntaxLanguage obj = (((CodeDocument)STState.Document).Language as STDynamicSyntaxLanguage);
            // With ApplyContext set, the lookup also receives the document and the name's start
            // offset; otherwise it runs without context.
            varData.VariableType = varData.ApplyContext ?
                obj.GetDeviceOrLabelType(varData.NonArrayName, checkTypes, out refIdList, out safety, varData.Document, varData.TextRange.FirstOffset) :
                obj.GetDeviceOrLabelType(varData.NonArrayName, checkTypes, out refIdList, out safety, null, 0);
            // Identifier info is recorded before the type test, so unknown names are registered as
            // well as reported.
            STState.AddIdentifierInfo(varData, refIdList, safety);
            if (!checkTypes.Contains(varData.VariableType))
            {
                STState.ReportSyntaxError(varData.TextRange, "Unregistered");
                status = false;
            }

            return status;
        }

        private bool CheckSubprogramName(VariableData varData, IParserState state)
        {
            STParserState STState = state as STParserState;
            // Like CheckVariableName, it throws when the semantic parse has been cancelled.
            if (TextEditParserService.SemanticParseCanceled)
            {
                throw new Exception();
            }

            if (string.IsNullOrEmpty(varData.VariableName))
            {
                return false;
            }

            bool status = true;
            // A callee must resolve to a local label, a global label or a function, and the lookup
            // never applies context. Any other result is reported as "UnkonwnSubprogram".
            HashSet<int> checkTypes = new HashSet<int> { SymbolTypes.LocalLabel, SymbolTypes.GlobalLabel, SymbolTypes.Function };

            List<Tuple<ulong, int>> refIdList;
            bool safety;
            STDynamicSyntaxLanguage obj = (((CodeDocument)STState.Document).Language as STDynamicSyntaxLanguage);
            varData.VariableType = obj.GetDeviceOrLabelType(varData.NonArrayName, checkTypes, out refIdList, out safety, null, 0);
            STState.AddIdentifierInfo(varData, refIdList, safety);
            if (!checkTypes.Contains(varData.VariableType))
            {
                STState.ReportSyntaxError(varData.TextRange, "UnkonwnSubprogram");
                status = false;
            }

            return status;
        }


        /// <summary>
        /// Appends the token just consumed to every observer currently in TokenObservers, so nested
        /// observers, such as an argument value and a variable inside it, all collect the same
        /// token.
        /// </summary>
        public static void SuccessCallbackDefault(IParserState state)
        {
            STParserState STState = state as STParserState;
            foreach (var v in STState.TokenObservers)
            {
                v.Add(state.TokenReader.GetTokenText(state.TokenReader.Token), state.TokenReader.Token);
            }

        }

        public static IParserErrorResult ErrorCallbackDefault(IParserState state, int? Id)
        {
            string strCategory = null;
            STParserState STstate = state as STParserState;
            // Missing closing and structure keywords (END_*, THEN, OF, TO, DO, UNTIL) are reported
            // as "ControlSyntax". Any other id, including null, is reported as "Syntax".
            if ((STTokenId.RwEnd_If == Id) || (STTokenId.RwEnd_While == Id) ||
                (STTokenId.RwEnd_Case == Id) || (STTokenId.RwEnd_For == Id) ||
                (STTokenId.RwEnd_Repeat == Id) ||
                (STTokenId.RwThen == Id) || (STTokenId.RwOf == Id) ||
                (STTokenId.RwTo == Id) || (STTokenId.RwDo == Id) ||
                (STTokenId.RwUntil == Id)
               )
            {
                strCategory = "ControlSyntax";

            }
            else
            {
                strCategory = "Syntax";
            }
            STstate.ReportError(ParseErrorLevel.Error, strCategory);
            return ParserErrorResults.Default;

        }

        /// <summary>
        /// Tokens that end the bracket scan in CanMatchSubprogramControlStatement, because none of
        /// them can appear inside a subscript.
        /// </summary>
        private static readonly List<int> NotSubscriptTokenIds = new List<int> {
            STTokenId.RwCase,
            STTokenId.RwEnd_Case,
            STTokenId.RwEnd_For,
            STTokenId.RwEnd_If,
            STTokenId.RwEnd_Repeat,
            STTokenId.RwEnd_While,
            STTokenId.RwFor,
            STTokenId.RwIf,
            STTokenId.RwRepeat,
            STTokenId.RwBy,
            STTokenId.RwDo,
            STTokenId.RwElsif,
            STTokenId.RwElse,
            STTokenId.RwExit,
            STTokenId.RwOf,
            STTokenId.RwReturn,
            STTokenId.RwThen,
            STTokenId.RwTo,
            STTokenId.RwUntil,
            STTokenId.RwSemicoron,
            STTokenId.RwWhile,
            STTokenId.RangeAccess,
            STTokenId.Colon,
        };



    }
}
