/*
 * Assigns a fixed integer to each production rule of a grammar that covers typed literals, time
 * intervals, type names, statements, expressions, variables and device operands. Each member name
 * spells out one rule: the text after "RULE_" and before "_of_" is the symbol being produced, and
 * the underscore-joined words after "_of_" are the body symbols in order. Values run without gaps
 * from 0 to 359, and a closing marker follows at 360. The enum holds no logic. Its only contract
 * is the mapping from name to number, which any code that switches on a reduced rule's index
 * relies on.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.GXW3ST {
	#region RULE CONSTANTS ENUM
		/// <summary>
		/// The values are written out explicitly, so reordering lines would not change any number.
		/// Inserting or removing a rule, however, means renumbering every later member and the
		/// closing marker by hand. Being internal, the enum is visible only inside its own
		/// assembly.
		/// </summary>
		internal enum RuleConstants : int {
			/// <summary>
			/// Rule 0 pairs a WarningStart symbol with one WarningToken. Rules 1 to 6 let a
			/// WarningToken be a data type name, user whitespace, comment forms, device
			/// identifiers, an open string literal or a time-literal shape. Entry rule 139 reaches
			/// this construct directly.
			/// </summary>
			RULE_DeterrenceOfWarning_of_WarningStart_WarningToken = 0,
			RULE_WarningToken_of_DataTypeName = 1,
			RULE_WarningToken_of_UserWhitespace = 2,
			RULE_WarningToken_of_Comment1_Comment2_CommentLine_OpenComment1_OpenComment2 = 3,
			RULE_WarningToken_of_IdentifierDevice_IdentifierIntDevice_IdentifierRealDevice = 4,
			RULE_WarningToken_of_OpenStringLiteral = 5,
			RULE_WarningToken_of_TimeLiteral_SHAPE = 6,
			/// <summary>
			/// Rules 7 to 12 give the six literal kinds a Constant can be. For example, a plain
			/// boolean goes through BoolLiteral and then rule 10. An untyped unsigned integer goes
			/// through IntegerorBitStringLiteral (26) and then rule 8.
			/// </summary>
			RULE_Constant_of_NumericLiteral = 7,
			RULE_Constant_of_IntegerorBitStringLiteral = 8,
			RULE_Constant_of_BitStringLiteral = 9,
			RULE_Constant_of_BoolLiteral = 10,
			RULE_Constant_of_StringLiteral = 11,
			RULE_Constant_of_TimeLiteral = 12,
			/// <summary>
			/// A leading minus is part of a SignedConstant only before an unsigned integer (13) or
			/// an unsigned real (14). Every other constant comes through rule 15. For "-5", the
			/// digits reduce by 16 or 17 and then by 13.
			/// </summary>
			RULE_SignedConstant_of_MINUS_UnsignedInteger = 13,
			RULE_SignedConstant_of_MINUS_UnsignedReal = 14,
			RULE_SignedConstant_of_Constant = 15,
			RULE_UnsignedInteger_of_DecLiteral = 16,
			RULE_UnsignedInteger_of_IntLiteral = 17,
			/// <summary>
			/// SignedInteger and SignedReal each have a plus form, a minus form and an unsigned
			/// form. Rules 39 and 47 use them after a type prefix, and rule 192 uses SignedInteger
			/// as a case label.
			/// </summary>
			RULE_SignedInteger_of_PLUS_UnsignedInteger = 18,
			RULE_SignedInteger_of_MINUS_UnsignedInteger = 19,
			RULE_SignedInteger_of_UnsignedInteger = 20,
			RULE_UnsignedReal_of_RealNumber = 21,
			RULE_UnsignedReal_of_RealNumberE = 22,
			RULE_SignedReal_of_PLUS_UnsignedReal = 23,
			RULE_SignedReal_of_MINUS_UnsignedReal = 24,
			RULE_SignedReal_of_UnsignedReal = 25,
			RULE_IntegerorBitStringLiteral_of_UnsignedInteger = 26,
			RULE_IntegerorBitStringLiteral_of_BinaryInt = 27,
			RULE_IntegerorBitStringLiteral_of_OctalInt = 28,
			RULE_IntegerorBitStringLiteral_of_HexInt = 29,
			RULE_NumericLiteral_of_IntegerLiteral = 30,
			RULE_NumericLiteral_of_RealLiteral = 31,
			/// <summary>
			/// Rules 32 to 37 name the integer type prefixes. Among the untyped integer forms, only
			/// rule 38 (explicit plus) gives an IntegerLiteral. A typed literal with a sign uses
			/// 39, and typed binary, octal or hex values use 40 to 42, which carry no sign.
			/// </summary>
			RULE_IntegerLiteralType_of_INTNUM = 32,
			RULE_IntegerLiteralType_of_DINTNUM = 33,
			RULE_IntegerLiteralType_of_LINTNUM = 34,
			RULE_IntegerLiteralType_of_UINTNUM = 35,
			RULE_IntegerLiteralType_of_UDINTNUM = 36,
			RULE_IntegerLiteralType_of_ULINTNUM = 37,
			RULE_IntegerLiteral_of_PLUS_UnsignedInteger = 38,
			RULE_IntegerLiteral_of_IntegerLiteralType_SignedInteger = 39,
			RULE_IntegerLiteral_of_IntegerLiteralType_BinaryInt = 40,
			RULE_IntegerLiteral_of_IntegerLiteralType_OctalInt = 41,
			RULE_IntegerLiteral_of_IntegerLiteralType_HexInt = 42,
			RULE_RealLiteralType_of_REALNUM = 43,
			RULE_RealLiteralType_of_LREALNUM = 44,
			/// <summary>
			/// Untyped reals can be bare (45) or carry a plus (46), while typed reals accept a
			/// SignedReal (47). A minus on an untyped real is not part of RealLiteral. It appears
			/// in rule 14 for signed constants, or in unary minus (228) inside expressions.
			/// </summary>
			RULE_RealLiteral_of_UnsignedReal = 45,
			RULE_RealLiteral_of_PLUS_UnsignedReal = 46,
			RULE_RealLiteral_of_RealLiteralType_SignedReal = 47,
			RULE_BitStringLiteralType_of_WORDNUM = 48,
			RULE_BitStringLiteralType_of_DWORDNUM = 49,
			RULE_BitStringLiteralType_of_LWORDNUM = 50,
			RULE_BitStringLiteral_of_BitStringLiteralType_UnsignedInteger = 51,
			RULE_BitStringLiteral_of_BitStringLiteralType_BinaryInt = 52,
			RULE_BitStringLiteral_of_BitStringLiteralType_OctalInt = 53,
			RULE_BitStringLiteral_of_BitStringLiteralType_HexInt = 54,
			/// <summary>
			/// A boolean can be the bare TRUE or FALSE spec (57). With the BOOLNUM prefix it can be
			/// that spec (58) or an integer literal (59).
			/// </summary>
			RULE_BoolLiteralSpec_of_TRUE = 55,
			RULE_BoolLiteralSpec_of_FALSE = 56,
			RULE_BoolLiteral_of_BoolLiteralSpec = 57,
			RULE_BoolLiteral_of_BOOLNUM_BoolLiteralSpec = 58,
			RULE_BoolLiteral_of_BOOLNUM_IntLiteral = 59,
			RULE_TimeLiteralType_of_TIMENUM = 60,
			RULE_TimeLiteralType_of_TNUM = 61,
			/// <summary>
			/// A time literal is always a type prefix followed by an interval that may carry a plus
			/// or minus sign (62 to 65).
			/// </summary>
			RULE_TimeLiteral_of_TimeLiteralType_SignedInterval = 62,
			RULE_SignedInterval_of_PLUS_Interval = 63,
			RULE_SignedInterval_of_MINUS_Interval = 64,
			RULE_SignedInterval_of_Interval = 65,
			/// <summary>
			/// Interval is left-recursive, so items are collected left to right, with an optional
			/// underscore between them. For example, with "1d_2h" the days item reduces by 73, 68
			/// and 67. Then the underscore reduces by 80, the hours item by 74 and 69, and the
			/// whole by 66. The same text without the underscore takes rule 81 instead of 80.
			/// </summary>
			RULE_Interval_of_Interval_OptUS_IntervalItem = 66,
			RULE_Interval_of_IntervalItem = 67,
			RULE_IntervalItem_of_IntervalDays = 68,
			RULE_IntervalItem_of_IntervalHours = 69,
			RULE_IntervalItem_of_IntervalMinutes = 70,
			RULE_IntervalItem_of_IntervalSeconds = 71,
			RULE_IntervalItem_of_IntervalMilliseconds = 72,
			RULE_IntervalDays_of_IntervalNumber_Days = 73,
			RULE_IntervalHours_of_IntervalNumber_Hours = 74,
			RULE_IntervalMinutes_of_IntervalNumber_Minutes = 75,
			RULE_IntervalSeconds_of_IntervalNumber_Seconds = 76,
			RULE_IntervalMilliseconds_of_IntervalNumber_Milliseconds = 77,
			RULE_IntervalNumber_of_UnsignedInteger = 78,
			/// <summary>
			/// An interval count may be an unsigned integer (78) or a real number (79), so
			/// fractional units such as 1.5 of an hour fit the same rules.
			/// </summary>
			RULE_IntervalNumber_of_RealNumber = 79,
			RULE_OptUS_of_Underscore = 80,
			RULE_OptUS_of_NIL = 81,
			/// <summary>
			/// Rules 82 to 126 build a type name as generic or non-generic. Non-generic splits into
			/// elementary or derived, and elementary then splits into numeric, date, bit string,
			/// STRING or TIME. A derived name is simply an Identifier (125, 126).
			/// </summary>
			RULE_DataTypeName_of_NonGenericTypeName = 82,
			RULE_DataTypeName_of_GenericTypeName = 83,
			RULE_NonGenericTypeName_of_ElementaryTypeName = 84,
			RULE_NonGenericTypeName_of_DerivedTypeName = 85,
			RULE_ElementaryTypeName_of_NumericTypeName = 86,
			RULE_ElementaryTypeName_of_DateTypeName = 87,
			RULE_ElementaryTypeName_of_BitStringTypeName = 88,
			RULE_ElementaryTypeName_of_STRING = 89,
			RULE_ElementaryTypeName_of_TIME = 90,
			RULE_NumericTypeName_of_IntegerTypeName = 91,
			RULE_NumericTypeName_of_RealTypeName = 92,
			RULE_IntegerTypeName_of_SignedIntegerTypeName = 93,
			RULE_IntegerTypeName_of_UnsignedIntegerTypeName = 94,
			RULE_SignedIntegerTypeName_of_SINT = 95,
			RULE_SignedIntegerTypeName_of_INT = 96,
			RULE_SignedIntegerTypeName_of_DINT = 97,
			RULE_SignedIntegerTypeName_of_LINT = 98,
			RULE_UnsignedIntegerTypeName_of_USINT = 99,
			RULE_UnsignedIntegerTypeName_of_UINT = 100,
			RULE_UnsignedIntegerTypeName_of_UDINT = 101,
			RULE_UnsignedIntegerTypeName_of_ULINT = 102,
			RULE_RealTypeName_of_REAL = 103,
			RULE_RealTypeName_of_LREAL = 104,
			RULE_DateTypeName_of_DATE = 105,
			RULE_DateTypeName_of_TIME_OF_DAY = 106,
			RULE_DateTypeName_of_TOD = 107,
			RULE_DateTypeName_of_DATE_AND_TIME = 108,
			RULE_DateTypeName_of_DT = 109,
			RULE_BitStringTypeName_of_BOOL = 110,
			RULE_BitStringTypeName_of_BYTE = 111,
			RULE_BitStringTypeName_of_WORD = 112,
			RULE_BitStringTypeName_of_DWORD = 113,
			RULE_BitStringTypeName_of_LWORD = 114,
			/// <summary>
			/// The ten generic names from ANY to ANY_DATE sit directly under DataTypeName (83).
			/// FunctionType (127, 128) lists only elementary and derived names, so a generic name
			/// cannot appear as a function's return type.
			/// </summary>
			RULE_GenericTypeName_of_ANY = 115,
			RULE_GenericTypeName_of_ANY_DERIVED = 116,
			RULE_GenericTypeName_of_ANY_ELEMENTARY = 117,
			RULE_GenericTypeName_of_ANY_MAGNITUDE = 118,
			RULE_GenericTypeName_of_ANY_NUM = 119,
			RULE_GenericTypeName_of_ANY_REAL = 120,
			RULE_GenericTypeName_of_ANY_INT = 121,
			RULE_GenericTypeName_of_ANY_BIT = 122,
			RULE_GenericTypeName_of_ANY_STRING = 123,
			RULE_GenericTypeName_of_ANY_DATE = 124,
			RULE_DerivedTypeName_of_SimpleTypeName = 125,
			RULE_SimpleTypeName_of_Identifier = 126,
			RULE_FunctionType_of_ElementaryTypeName = 127,
			RULE_FunctionType_of_DerivedTypeName = 128,
			RULE_OptFunctionType_of_COLON_FunctionType = 129,
			/// <summary>
			/// Because OptFunctionType has a NIL alternative (130), a FUNCTION header in rule 143
			/// may omit ": type" entirely.
			/// </summary>
			RULE_OptFunctionType_of_NIL = 130,
			/// <summary>
			/// Each Entry alternative from 131 to 137 and at 140 starts with its own leading
			/// symbol, which picks the construct to parse: a program body, a variable, a signed
			/// constant, an SFC transition or a case element. Rule 138 takes a full Program with a
			/// header, and 139 takes a DeterrenceOfWarning.
			/// </summary>
			RULE_Entry_of_ParseProgram_ProgramBody = 131,
			RULE_Entry_of_ParseFunction_ProgramBody = 132,
			RULE_Entry_of_ParseFunctionBlock_ProgramBody = 133,
			RULE_Entry_of_ParseVariable_VariableCommon = 134,
			RULE_Entry_of_ParseVariable_DummyDevice = 135,
			RULE_Entry_of_ParseVariable_SignedConstant = 136,
			RULE_Entry_of_ParseSfcTransition_SfcTransition = 137,
			RULE_Entry_of_Program = 138,
			RULE_Entry_of_DeterrenceOfWarning = 139,
			RULE_Entry_of_ParseCaseElement_CaseElement = 140,
			RULE_Program_of_PROGRAM_Identifier_ProgramBody = 141,
			RULE_Program_of_FUNCTION_BLOCK_Identifier_ProgramBody = 142,
			RULE_Program_of_FUNCTION_Identifier_OptFunctionType_ProgramBody = 143,
			RULE_ProgramBody_of_StatementListOpt = 144,
			/// <summary>
			/// StatementList is left-recursive, and every statement ends with SEMI. For "a:=1;
			/// b:=2;", the first statement reduces by 148 and the second by 147. An empty list is
			/// allowed through 146. A lone ";" is a Statement too, through EmptyStatement (160).
			/// </summary>
			RULE_StatementListOpt_of_StatementList = 145,
			RULE_StatementListOpt_of_NIL = 146,
			RULE_StatementList_of_StatementList_Statement_SEMI = 147,
			RULE_StatementList_of_Statement_SEMI = 148,
			RULE_Statement_of_AssignmentStatement = 149,
			RULE_Statement_of_CallStatement = 150,
			RULE_Statement_of_IfStatement = 151,
			RULE_Statement_of_CaseStatement = 152,
			RULE_Statement_of_ForStatement = 153,
			RULE_Statement_of_WhileStatement = 154,
			RULE_Statement_of_RepeatStatement = 155,
			RULE_Statement_of_ExitStatement = 156,
			RULE_Statement_of_ReturnStatement = 157,
			RULE_Statement_of_ContinueStatement = 158,
			RULE_Statement_of_EmptyStatement = 159,
			RULE_EmptyStatement_of_NIL = 160,
			RULE_ExitStatement_of_EXIT = 161,
			RULE_ReturnStatement_of_RETURN = 162,
			RULE_ContinueStatement_of_CONTINUE = 163,
			/// <summary>
			/// A transition body is either one TRANStatement followed by SEMI (164) or nothing
			/// (165). The statement can assign to TRAN or to an identifier (170 to 172), call TRAN
			/// with parameters (169), or be empty (168).
			/// </summary>
			RULE_SfcTransition_of_TRANStatement_SEMI = 164,
			RULE_SfcTransition_of_NIL = 165,
			RULE_TRANStatement_of_TRANAssignment = 166,
			RULE_TRANStatement_of_TRANCall = 167,
			RULE_TRANStatement_of_EmptyStatement = 168,
			RULE_TRANCall_of_TRAN_ParamList = 169,
			RULE_TRANAssignment_of_TRANVariable_COLONEQ_Expression = 170,
			RULE_TRANVariable_of_TRAN = 171,
			RULE_TRANVariable_of_IdentifierSpec = 172,
			RULE_CallStatement_of_FunctionBlockCall = 173,
			RULE_AssignmentStatement_of_Assignment = 174,
			RULE_Assignment_of_Variable_COLONEQ_Expression = 175,
			/// <summary>
			/// The ELSIF chain is right-recursive and ends in ElseStatement. For
			/// IF/ELSIF/ELSE/END_IF, the ELSE part reduces by 179, the ELSIF by 177 and the IF by
			/// 176. Without ELSE, the chain ends through 180 and then 178.
			/// </summary>
			RULE_IfStatement_of_IF_Expression_THEN_StatementList_ElseIfStatement_END_IF = 176,
			RULE_ElseIfStatement_of_ELSIF_Expression_THEN_StatementList_ElseIfStatement = 177,
			RULE_ElseIfStatement_of_ElseStatement = 178,
			RULE_ElseStatement_of_ELSE_StatementList = 179,
			RULE_ElseStatement_of_NIL = 180,
			RULE_CaseStatement_of_CASE_Expression_OF_CaseElementList_CaseElseStatement_END_CASE = 181,
			/// <summary>
			/// A StartOfCaseElem symbol comes before every case element after the first (182).
			/// Likewise, a StartOfStmtInCase symbol comes before every statement after the first
			/// inside an element (185).
			/// </summary>
			RULE_CaseElementList_of_CaseElementList_StartOfCaseElem_CaseElement = 182,
			RULE_CaseElementList_of_CaseElement = 183,
			RULE_CaseElement_of_CaseList_COLON_StmtListinCase = 184,
			RULE_StmtListinCase_of_StmtListinCase_StartOfStmtInCase_Statement_SEMI = 185,
			RULE_StmtListinCase_of_Statement_SEMI = 186,
			RULE_CaseList_of_CaseList_COMMA_Case = 187,
			RULE_CaseList_of_Case = 188,
			/// <summary>
			/// A case label is a single ConstantExpr (190) or a range joined by DOTDOT (189).
			/// ConstantExpr allows only a variable name or a signed integer, so a label like "1+2"
			/// does not match.
			/// </summary>
			RULE_Case_of_ConstantExpr_DOTDOT_ConstantExpr = 189,
			RULE_Case_of_ConstantExpr = 190,
			RULE_ConstantExpr_of_VariableName = 191,
			RULE_ConstantExpr_of_SignedInteger = 192,
			RULE_CaseElseStatement_of_ELSE_StatementList = 193,
			RULE_CaseElseStatement_of_NIL = 194,
			RULE_ForStatement_of_FOR_ForExpression_DO_StatementList_END_FOR = 195,
			/// <summary>
			/// The BY step is a separate rule (197), so a FOR header without a step reduces by 196.
			/// </summary>
			RULE_ForExpression_of_ForAssignment_TO_Expression = 196,
			RULE_ForExpression_of_ForAssignment_TO_Expression_BY_Expression = 197,
			RULE_ForAssignment_of_Variable_COLONEQ_Expression = 198,
			RULE_WhileStatement_of_WHILE_Expression_DO_StatementList_END_WHILE = 199,
			RULE_RepeatStatement_of_REPEAT_StatementList_UNTIL_Expression_END_REPEAT = 200,
			/// <summary>
			/// Precedence climbs from OR, through XOR, AND or "&amp;", equality, comparison,
			/// addition and multiplication, up to power and then unary. Each binary level is
			/// left-recursive, so "a-b-c" reduces as "(a-b)-c" by applying 220 twice.
			/// </summary>
			RULE_Expression_of_OrExp = 201,
			RULE_ExpressionList_of_ExpressionList_COMMA_Expression = 202,
			RULE_ExpressionList_of_Expression = 203,
			RULE_OrExp_of_OrExp_OR_XorExp = 204,
			RULE_OrExp_of_XorExp = 205,
			RULE_XorExp_of_XorExp_XOR_AndExp = 206,
			RULE_XorExp_of_AndExp = 207,
			RULE_AndExp_of_AndExp_AND_EqualityExp = 208,
			RULE_AndExp_of_AndExp_AMP_EqualityExp = 209,
			RULE_AndExp_of_EqualityExp = 210,
			RULE_EqualityExp_of_EqualityExp_EQ_CompareExp = 211,
			RULE_EqualityExp_of_EqualityExp_LTGT_CompareExp = 212,
			RULE_EqualityExp_of_CompareExp = 213,
			RULE_CompareExp_of_CompareExp_LT_AddExp = 214,
			RULE_CompareExp_of_CompareExp_LTEQ_AddExp = 215,
			RULE_CompareExp_of_CompareExp_GT_AddExp = 216,
			RULE_CompareExp_of_CompareExp_GTEQ_AddExp = 217,
			RULE_CompareExp_of_AddExp = 218,
			RULE_AddExp_of_AddExp_PLUS_MultExp = 219,
			RULE_AddExp_of_AddExp_MINUS_MultExp = 220,
			RULE_AddExp_of_MultExp = 221,
			RULE_MultExp_of_MultExp_TIMES_PowerExp = 222,
			RULE_MultExp_of_MultExp_DIV_PowerExp = 223,
			RULE_MultExp_of_MultExp_MOD_PowerExp = 224,
			RULE_MultExp_of_PowerExp = 225,
			/// <summary>
			/// Power is left-recursive as well, so "a**b**c" groups as "(a**b)**c". Its right
			/// operand is a UnaryExp, which permits forms like "a**-b".
			/// </summary>
			RULE_PowerExp_of_PowerExp_TIMESTIMES_UnaryExp = 226,
			RULE_PowerExp_of_UnaryExp = 227,
			/// <summary>
			/// Unary minus and NOT recurse on the right, so "NOT -x" nests as NOT applied to (minus
			/// x) through 228 and then 229.
			/// </summary>
			RULE_UnaryExp_of_MINUS_UnaryExp = 228,
			RULE_UnaryExp_of_NOT_UnaryExp = 229,
			RULE_UnaryExp_of_PrimaryExp = 230,
			/// <summary>
			/// Variable and VariableCommon are parallel families. An array subscript under Variable
			/// takes a full ExpressionList (257). Under VariableCommon, a subscript must be another
			/// VariableCommon or a SignedConstant (261, 262).
			/// </summary>
			RULE_PrimaryExp_of_Variable = 231,
			RULE_PrimaryExp_of_Constant = 232,
			RULE_PrimaryExp_of_LPARAN_Expression_RPARAN = 233,
			RULE_PrimaryExp_of_FunctionCall = 234,
			RULE_Variable_of_DirectVariable = 235,
			RULE_Variable_of_SymbolicVariableExceptDevice = 236,
			RULE_Variable_of_MELSECDevice = 237,
			RULE_VariableCommon_of_DirectVariable = 238,
			RULE_VariableCommon_of_SymbolicVariableExceptDeviceCommon = 239,
			RULE_VariableCommon_of_MELSECDevice = 240,
			RULE_DummyDevice_of_DummyDevice = 241,
			RULE_SymbolicVariable_of_SymbolicVariableExceptDevice = 242,
			RULE_SymbolicVariable_of_MELSECDevice = 243,
			RULE_SymbolicVariableExceptDevice_of_VariableName = 244,
			RULE_SymbolicVariableExceptDevice_of_ArrayVariable = 245,
			RULE_SymbolicVariableExceptDevice_of_StructuredVariable = 246,
			RULE_SymbolicVariableExceptDevice_of_KetaedVariable = 247,
			RULE_SymbolicVariableCommon_of_SymbolicVariableExceptDeviceCommon = 248,
			RULE_SymbolicVariableCommon_of_MELSECDevice = 249,
			RULE_SymbolicVariableExceptDeviceCommon_of_VariableName = 250,
			RULE_SymbolicVariableExceptDeviceCommon_of_ArrayVariableCommon = 251,
			RULE_SymbolicVariableExceptDeviceCommon_of_StructuredVariableCommon = 252,
			RULE_SymbolicVariableExceptDeviceCommon_of_KetaedVariable = 253,
			RULE_VariableName_of_Identifier = 254,
			/// <summary>
			/// A KetaModifier followed by a VariableName forms a KetaedIdentifier (256). That
			/// identifier serves as a variable (255) and also as an IdentifierSpec for calls and
			/// members (282).
			/// </summary>
			RULE_KetaedVariable_of_KetaedIdentifier = 255,
			RULE_KetaedIdentifier_of_KetaModifier_VariableName = 256,
			RULE_ArrayVariable_of_SymbolicVariable_LBRACKET_ExpressionList_RBRACKET = 257,
			RULE_ArrayVariableCommon_of_SymbolicVariableCommon_LBRACKET_SubscriptListCommon_RBRACKET = 258,
			RULE_SubscriptListCommon_of_SubscriptListCommon_COMMA_SubscriptCommon = 259,
			RULE_SubscriptListCommon_of_SubscriptCommon = 260,
			RULE_SubscriptCommon_of_VariableCommon = 261,
			RULE_SubscriptCommon_of_SignedConstant = 262,
			RULE_StructuredVariable_of_SymbolicVariable_DOT_MemberReference = 263,
			RULE_StructuredVariableCommon_of_SymbolicVariableCommon_DOT_MemberReference = 264,
			RULE_MemberReference_of_IdentifierSpec = 265,
			/// <summary>
			/// A parameter list is positional expressions (271), named assignments (272) or empty
			/// (273), and the two non-empty styles are never mixed in one list. Inputs use ":="
			/// (276). Outputs use "=&gt;" to a variable (277) and may be negated with NOT (279).
			/// </summary>
			RULE_MemberReference_of_HexDigit = 266,
			RULE_MemberReference_of_IntLiteral = 267,
			RULE_DirectVariable_of_IecVariable = 268,
			RULE_FunctionBlockCall_of_SymbolicVariable_ParamList = 269,
			RULE_FunctionCall_of_IdentifierSpec_ParamList = 270,
			RULE_ParamList_of_LPARAN_ExpressionList_RPARAN = 271,
			RULE_ParamList_of_LPARAN_ParamAssignmentList_RPARAN = 272,
			RULE_ParamList_of_LPARAN_RPARAN = 273,
			RULE_ParamAssignmentList_of_ParamAssignmentList_COMMA_ParamAssignment = 274,
			RULE_ParamAssignmentList_of_ParamAssignment = 275,
			RULE_ParamAssignment_of_IdentifierSpec_COLONEQ_Expression = 276,
			RULE_ParamAssignment_of_ParamOutput_EQGT_Variable = 277,
			RULE_ParamOutput_of_IdentifierSpec = 278,
			RULE_ParamOutput_of_NOT_IdentifierSpec = 279,
			RULE_IdentifierSpec_of_Identifier = 280,
			RULE_IdentifierSpec_of_MELSECIdentifier = 281,
			RULE_IdentifierSpec_of_KetaedIdentifier = 282,
			RULE_MELSECIdentifier_of_MELSECDevice = 283,
			/// <summary>
			/// Every device operand ends with DeviceSpecEnd (284) and may carry a ": DeviceType"
			/// suffix (288, 356). Reading outward, a bitted device is a primary device, then an
			/// optional index, then an optional indirect prefix, then an optional bit modifier.
			/// That bit modifier may itself be followed by an index (302).
			/// </summary>
			RULE_MELSECDevice_of_MELSECDeviceSpec_DeviceSpecEnd = 284,
			RULE_DeviceSpecEnd_of_EndOfDeviceSpec = 285,
			RULE_MELSECDeviceSpec_of_TypedDeviceSpec = 286,
			RULE_TypedDeviceSpec_of_DeviceSpec = 287,
			RULE_TypedDeviceSpec_of_DeviceSpec_TypeSpecifier = 288,
			RULE_DeviceSpec_of_ModifiedDevice = 289,
			RULE_DeviceSpec_of_ModifierDevice = 290,
			RULE_DeviceSpec_of_ModifiedConstantDevice = 291,
			RULE_DeviceSpec_of_SafetyDevice = 292,
			RULE_ModifiedDevice_of_BittedDevice = 293,
			RULE_ModifiedDevice_of_KetaedDevice = 294,
			RULE_ModifiedDevice_of_KetaedExtendedDevice = 295,
			RULE_ModifiedDevice_of_BittedExtendedDevice = 296,
			RULE_ModifierDevice_of_IndexDevice = 297,
			RULE_ModifierDevice_of_ExtendWordDevice = 298,
			RULE_ModifierDevice_of_ExtendWordDevice_IndexModifier = 299,
			RULE_BittedDevice_of_IndirectedDevice_BitIndexModifier = 300,
			RULE_BittedDevice_of_IndirectedDevice = 301,
			RULE_BitIndexModifier_of_BitModifier_IndexModifier = 302,
			RULE_BitIndexModifier_of_BitModifier = 303,
			RULE_IndirectedDevice_of_IndirectModifier_IndexedDevice = 304,
			RULE_IndirectedDevice_of_IndexedDevice = 305,
			RULE_KetaedDevice_of_KetaModifier_IndexedDevice = 306,
			RULE_IndexedDevice_of_PrimaryDevice_IndexModifier = 307,
			RULE_IndexedDevice_of_PrimaryDevice = 308,
			RULE_PrimaryDevice_of_Device = 309,
			RULE_Device_of_NormalDevice = 310,
			RULE_Device_of_ExtendBitDevice = 311,
			/// <summary>
			/// Extended devices join an ExtendedModifier and a normal or keta'd device with YEN
			/// (312, 313). The modifier may carry its own IndexModifierEx (315), which is separate
			/// from the ordinary index modifier.
			/// </summary>
			RULE_ExtendedDevice_of_ExtendedModifier_YEN_NormalDevice = 312,
			RULE_KetaedExtendedDevice_of_ExtendedModifier_YEN_KetaedDevice = 313,
			RULE_ExtendedModifier_of_ExtendDevice = 314,
			RULE_ExtendedModifier_of_ExtendDevice_IndexModifierEx = 315,
			RULE_ExtendDevice_of_ExtendWordDevice = 316,
			RULE_ExtendDevice_of_ExtendBitDevice = 317,
			RULE_ExtendWordDevice_of_LinkDirectDevice = 318,
			RULE_ExtendWordDevice_of_UnitAccessDevice = 319,
			RULE_ExtendBitDevice_of_BlockDevice = 320,
			RULE_BittedExtendedDevice_of_IndirectedExtendedDevice_BitIndexModifier = 321,
			/// <summary>
			/// A SafetyModifier may prefix a modifier device, a keta'd device or a bitted device
			/// (327 to 329). The safety bitted form has no indirect prefix, unlike rule 300.
			/// </summary>
			RULE_BittedExtendedDevice_of_IndirectedExtendedDevice = 322,
			RULE_IndirectedExtendedDevice_of_IndirectModifier_IndexedExtendedDevice = 323,
			RULE_IndirectedExtendedDevice_of_IndexedExtendedDevice = 324,
			RULE_IndexedExtendedDevice_of_ExtendedDevice_IndexModifier = 325,
			RULE_IndexedExtendedDevice_of_ExtendedDevice = 326,
			/// <summary>
			/// Integer and hex constant devices may take an index modifier (333). Real constant
			/// devices are unindexable (334, 337).
			/// </summary>
			RULE_SafetyDevice_of_SafetyModifier_ModifierDevice = 327,
			RULE_SafetyDevice_of_SafetyModifier_KetaedDevice = 328,
			RULE_SafetyDevice_of_SafetyModifier_SafetyBittedDevice = 329,
			RULE_SafetyBittedDevice_of_IndexedDevice_BitIndexModifier = 330,
			RULE_SafetyBittedDevice_of_IndexedDevice = 331,
			RULE_ModifiedConstantDevice_of_IndexableConstantDevice = 332,
			RULE_ModifiedConstantDevice_of_IndexableConstantDevice_IndexModifier = 333,
			RULE_ModifiedConstantDevice_of_UnindexableConstantDevice = 334,
			RULE_IndexableConstantDevice_of_IntConstantDevice = 335,
			RULE_IndexableConstantDevice_of_HexConstantDevice = 336,
			RULE_UnindexableConstantDevice_of_RealConstantDevice = 337,
			/// <summary>
			/// Several device numbers are read as HexDigit rather than DeviceNo (339, 343, 353),
			/// while DeviceNo and IntDigit both reduce from IntLiteral (357, 359).
			/// </summary>
			RULE_NormalDevice_of_DeviceName_DeviceNo = 338,
			RULE_NormalDevice_of_DeviceNameH_HexDigit = 339,
			RULE_IndexDevice_of_IndexRegister_DeviceNo = 340,
			RULE_IndexDeviceEx_of_IndexRegisterEx_DeviceNo = 341,
			RULE_LinkDirectDevice_of_NetworkDevice_DeviceNo = 342,
			RULE_UnitAccessDevice_of_IntelliDevice_HexDigit = 343,
			RULE_BlockDevice_of_BlockDevice_DeviceNo = 344,
			RULE_IntConstantDevice_of_KetaSpec_IntDigit = 345,
			RULE_IntConstantDevice_of_IntDevice_IntDigit = 346,
			RULE_HexConstantDevice_of_HexDevice_HexDigit = 347,
			RULE_RealConstantDevice_of_RealDevice_RealNumber = 348,
			RULE_RealConstantDevice_of_RealDevice_RealNumberE = 349,
			RULE_IndirectModifier_of_INDIRECT = 350,
			RULE_IndexModifier_of_IndexDevice = 351,
			RULE_IndexModifierEx_of_IndexDeviceEx = 352,
			RULE_BitModifier_of_BitSpec_HexDigit = 353,
			RULE_KetaModifier_of_KetaSpec_IntDigit = 354,
			RULE_SafetyModifier_of_SafetyDevicePrefix = 355,
			RULE_TypeSpecifier_of_COLON_DeviceType = 356,
			RULE_DeviceNo_of_IntLiteral = 357,
			RULE_HexDigit_of_HexDigit = 358,
			RULE_IntDigit_of_IntLiteral = 359,
			/// <summary>
			/// Rules 0 to 359 make 360 entries, so this marker's value equals the rule count and
			/// can serve as an upper bound for the indices.
			/// </summary>
			RULE__END_OF_TABLE = 360
		};
	#endregion

}
