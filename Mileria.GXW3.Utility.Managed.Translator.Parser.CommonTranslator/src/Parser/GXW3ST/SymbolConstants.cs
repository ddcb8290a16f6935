/*
 * Gives every symbol of the structured-text grammar a fixed integer id, so that symbols can be
 * identified and compared by number instead of by their text. Ids 0 to 159 are terminals:
 * punctuation, keywords and named lexical classes, shown in the trailing comments quoted, bare or
 * in brackets. Ids 160 to 323 are nonterminals, shown in angle brackets. SYMBOL__END_OF_TABLE
 * marks where that unbroken run ends. The members after it are either one more id past the mark or
 * second names for ids already in the run. Every value is written out explicitly, so reordering
 * the member lines never changes a number.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.GXW3ST
{
    /// <summary>
    /// The int backing lets a raw symbol index held as an int become a member by a plain cast:
    /// (SymbolConstants)80 is SYMBOL_Identifier. C# also accepts casts of ints that no member
    /// names, such as 400 or -1, and yields an unnamed value rather than failing, so code that must
    /// reject unknown ids has to range-check them itself.
    /// </summary>
    internal enum SymbolConstants : int
    {
        /// <summary>
        /// Because this member is 0, it is the enum's default value. An uninitialised
        /// SymbolConstants field, or default(SymbolConstants), therefore reads as end of input
        /// rather than as an error or a real token.
        /// </summary>
        SYMBOL_EOF                                     = 0,  // (EOF)
        SYMBOL_ERROR                                   = 1,  // (Error)
        /// <summary>
        /// Each operator spelling has its own id, including the multi-character ones. A test
        /// against SYMBOL_LT (18) matches only '&lt;'; '&lt;=' is 19 and '&lt;&gt;' is 20, and
        /// neither is equal to 18.
        /// </summary>
        SYMBOL_MINUS                                   = 2,  // '-'
        SYMBOL_AMP                                     = 3,  // '&'
        SYMBOL_LPARAN                                  = 4,  // '('
        SYMBOL_RPARAN                                  = 5,  // ')'
        SYMBOL_TIMES                                   = 6,  // '*'
        /// <summary>
        /// '**' (7) is a different id from '*' (6), so a check written for 6 does not match the
        /// power operator. The nonterminal &lt;PowerExp&gt; has its own id, 271.
        /// </summary>
        SYMBOL_TIMESTIMES                              = 7,  // '**'
        SYMBOL_COMMA                                   = 8,  // ','
        SYMBOL_DOT                                     = 9,  // '.'
        /// <summary>
        /// '..' (10) and '.' (9) are adjacent but distinct ids, so the two spellings are told apart
        /// by the id alone, with no need to inspect the token text.
        /// </summary>
        SYMBOL_DOTDOT                                  = 10, // '..'
        SYMBOL_DIV                                     = 11, // '/'
        SYMBOL_COLON                                   = 12, // ':'
        /// <summary>
        /// ':=' (13), ':' (12), '=' (21) and '=&gt;' (22) are four separate ids, so a token with
        /// one of the two-character spellings never compares equal to either of its one-character
        /// parts.
        /// </summary>
        SYMBOL_COLONEQ                                 = 13, // ':='
        SYMBOL_SEMI                                    = 14, // ';'
        SYMBOL_LBRACKET                                = 15, // '['
        SYMBOL_RBRACKET                                = 16, // ']'
        SYMBOL_PLUS                                    = 17, // '+'
        SYMBOL_LT                                      = 18, // '<'
        SYMBOL_LTEQ                                    = 19, // '<='
        SYMBOL_LTGT                                    = 20, // '<>'
        SYMBOL_EQ                                      = 21, // '='
        SYMBOL_EQGT                                    = 22, // '=>'
        SYMBOL_GT                                      = 23, // '>'
        SYMBOL_GTEQ                                    = 24, // '>='
        /// <summary>
        /// From here up to 159 the terminals are keywords and named lexical classes rather than
        /// punctuation. The ids are list positions, not groups by meaning: BOOL (39) and BOOLNUM
        /// (40) are adjacent, while INT (89) and INTNUM (90) sit fifty ids later. No range test on
        /// an id can therefore separate type names from statement keywords; each one must be
        /// compared by name.
        /// </summary>
        SYMBOL_AND                                     = 25, // and
        /// <summary>
        /// The ANY names fill the ten consecutive ids 26 to 35. The nonterminal
        /// &lt;GenericTypeName&gt; has its own id, 217, so matching one of these terminals and
        /// matching that nonterminal are separate comparisons.
        /// </summary>
        SYMBOL_ANY                                     = 26, // ANY
        SYMBOL_ANY_BIT                                 = 27, // ANY_BIT
        SYMBOL_ANY_DATE                                = 28, // ANY_DATE
        SYMBOL_ANY_DERIVED                             = 29, // ANY_DERIVED
        SYMBOL_ANY_ELEMENTARY                          = 30, // ANY_ELEMENTARY
        SYMBOL_ANY_INT                                 = 31, // ANY_INT
        SYMBOL_ANY_MAGNITUDE                           = 32, // ANY_MAGNITUDE
        SYMBOL_ANY_NUM                                 = 33, // ANY_NUM
        SYMBOL_ANY_REAL                                = 34, // ANY_REAL
        SYMBOL_ANY_STRING                              = 35, // ANY_STRING
        SYMBOL_BinaryInt                               = 36, // BinaryInt
        SYMBOL_BitSpec                                 = 37, // BitSpec
        /// <summary>
        /// Terminal BlockDevice (38) and nonterminal &lt;BlockDevice&gt; (173) share a word. C#
        /// needs distinct member names, and the trailing underscore on SYMBOL_BlockDevice_ is all
        /// that tells them apart; writing one for the other silently compares against the other id.
        /// </summary>
        SYMBOL_BlockDevice                             = 38, // BlockDevice
        SYMBOL_BOOL                                    = 39, // BOOL
        SYMBOL_BOOLNUM                                 = 40, // BOOLNUM
        SYMBOL_BY                                      = 41, // BY
        SYMBOL_BYTE                                    = 42, // BYTE
        SYMBOL_CASE                                    = 43, // CASE
        /// <summary>
        /// This is the same ':' text as SYMBOL_COLON (12), under a second terminal id. The _1
        /// suffix exists only because member names must be unique. (SymbolConstants)44 is
        /// SYMBOL_COLON_1, and it compares unequal to SYMBOL_COLON, so code that accepts a colon
        /// must say which of the two ids it expects, or test both.
        /// </summary>
        SYMBOL_COLON_1                                 = 44, // ':'
        /// <summary>
        /// Comment1, Comment2 and CommentLine (45 to 47), OpenComment1 and OpenComment2 (108, 109)
        /// and SYMBOL_Comment (325, past the end mark) are six different ids. A test for one of
        /// them matches none of the others.
        /// </summary>
        SYMBOL_Comment1                                = 45, // Comment1
        SYMBOL_Comment2                                = 46, // Comment2
        SYMBOL_CommentLine                             = 47, // CommentLine
        SYMBOL_CONTINUE                                = 48, // CONTINUE
        SYMBOL_DATE                                    = 49, // DATE
        SYMBOL_DATE_AND_TIME                           = 50, // DATE_AND_TIME
        SYMBOL_Days                                    = 51, // Days
        SYMBOL_DecLiteral                              = 52, // DecLiteral
        SYMBOL_DeviceName                              = 53, // DeviceName
        SYMBOL_DeviceNameH                             = 54, // DeviceNameH
        SYMBOL_DeviceType                              = 55, // DeviceType
        SYMBOL_DINT                                    = 56, // DINT
        SYMBOL_DINTNUM                                 = 57, // DINTNUM
        SYMBOL_DO                                      = 58, // DO
        SYMBOL_DT                                      = 59, // DT
        /// <summary>
        /// Terminal DummyDevice (60) and nonterminal &lt;DummyDevice&gt; (196) form another pair
        /// kept apart only by the underscore suffix. The same holds for HexDigit at 77 and 219, and
        /// for TimeLiteral at 139 and 304.
        /// </summary>
        SYMBOL_DummyDevice                             = 60, // DummyDevice
        SYMBOL_DWORD                                   = 61, // DWORD
        SYMBOL_DWORDNUM                                = 62, // DWORDNUM
        SYMBOL_ELSE                                    = 63, // ELSE
        SYMBOL_ELSIF                                   = 64, // ELSIF
        SYMBOL_END_CASE                                = 65, // END_CASE
        SYMBOL_END_FOR                                 = 66, // END_FOR
        SYMBOL_END_IF                                  = 67, // END_IF
        SYMBOL_END_REPEAT                              = 68, // END_REPEAT
        SYMBOL_END_WHILE                               = 69, // END_WHILE
        SYMBOL_EndOfDeviceSpec                         = 70, // EndOfDeviceSpec
        SYMBOL_EXIT                                    = 71, // EXIT
        SYMBOL_FALSE                                   = 72, // FALSE
        SYMBOL_FOR                                     = 73, // FOR
        SYMBOL_FUNCTION                                = 74, // FUNCTION
        SYMBOL_FUNCTION_BLOCK                          = 75, // FUNCTION_BLOCK
        SYMBOL_HexDevice                               = 76, // HexDevice
        SYMBOL_HexDigit                                = 77, // HexDigit
        SYMBOL_HexInt                                  = 78, // HexInt
        SYMBOL_Hours                                   = 79, // Hours
        SYMBOL_Identifier                              = 80, // Identifier
        SYMBOL_IdentifierDevice                        = 81, // IdentifierDevice
        SYMBOL_IdentifierIntDevice                     = 82, // IdentifierIntDevice
        SYMBOL_IdentifierRealDevice                    = 83, // IdentifierRealDevice
        SYMBOL_IecVariable                             = 84, // IecVariable
        SYMBOL_IF                                      = 85, // IF
        SYMBOL_IndexRegister                           = 86, // IndexRegister
        SYMBOL_IndexRegisterEx                         = 87, // IndexRegisterEx
        SYMBOL_INDIRECT                                = 88, // INDIRECT
        /// <summary>
        /// INT (89) and INTNUM (90) are adjacent terminals. The signed and unsigned integer names,
        /// together with their NUM forms, are spread across the range from 56 to 153 rather than
        /// sitting in one block.
        /// </summary>
        SYMBOL_INT                                     = 89, // INT
        SYMBOL_INTNUM                                  = 90, // INTNUM
        SYMBOL_IntDevice                               = 91, // IntDevice
        SYMBOL_IntelliDevice                           = 92, // IntelliDevice
        SYMBOL_IntLiteral                              = 93, // IntLiteral
        SYMBOL_KetaSpec                                = 94, // KetaSpec
        SYMBOL_LINT                                    = 95, // LINT
        SYMBOL_LINTNUM                                 = 96, // LINTNUM
        SYMBOL_LREAL                                   = 97, // LREAL
        SYMBOL_LREALNUM                                = 98, // LREALNUM
        SYMBOL_LWORD                                   = 99, // LWORD
        SYMBOL_LWORDNUM                                = 100, // LWORDNUM
        SYMBOL_Milliseconds                            = 101, // Milliseconds
        SYMBOL_Minutes                                 = 102, // Minutes
        SYMBOL_MOD                                     = 103, // MOD
        SYMBOL_NetworkDevice                           = 104, // NetworkDevice
        SYMBOL_NOT                                     = 105, // NOT
        SYMBOL_OctalInt                                = 106, // OctalInt
        SYMBOL_OF                                      = 107, // OF
        SYMBOL_OpenComment1                            = 108, // OpenComment1
        SYMBOL_OpenComment2                            = 109, // OpenComment2
        /// <summary>
        /// OpenStringLiteral (110) and StringLiteral (133) are separate terminal ids, so code that
        /// handles string tokens by comparing with 133 does not match 110.
        /// </summary>
        SYMBOL_OpenStringLiteral                       = 110, // OpenStringLiteral
        SYMBOL_OR                                      = 111, // OR
        /// <summary>
        /// These six Parse names are terminals, with ids 112 to 117 below the nonterminal range
        /// that starts at 160. ParseSfcTransition (116) is a different id from the nonterminal
        /// &lt;SfcTransition&gt; (285), and ParseProgram (115) is a different id from both PROGRAM
        /// (118) and &lt;Program&gt; (274).
        /// </summary>
        SYMBOL_ParseCaseElement                        = 112, // ParseCaseElement
        SYMBOL_ParseFunction                           = 113, // ParseFunction
        SYMBOL_ParseFunctionBlock                      = 114, // ParseFunctionBlock
        SYMBOL_ParseProgram                            = 115, // ParseProgram
        SYMBOL_ParseSfcTransition                      = 116, // ParseSfcTransition
        SYMBOL_ParseVariable                           = 117, // ParseVariable
        /// <summary>
        /// PROGRAM (118) and SYMBOL_Program_ (274) differ in case and in the underscore. C# names
        /// are case-sensitive, so both can exist, but one is a terminal and the other a
        /// nonterminal, and they never compare equal.
        /// </summary>
        SYMBOL_PROGRAM                                 = 118, // PROGRAM
        SYMBOL_REAL                                    = 119, // REAL
        SYMBOL_REALNUM                                 = 120, // REALNUM
        SYMBOL_RealDevice                              = 121, // RealDevice
        SYMBOL_RealNumber                              = 122, // RealNumber
        SYMBOL_RealNumberE                             = 123, // RealNumberE
        SYMBOL_REPEAT                                  = 124, // REPEAT
        SYMBOL_RETURN                                  = 125, // RETURN
        SYMBOL_SafetyDevicePrefix                      = 126, // SafetyDevicePrefix
        SYMBOL_Seconds                                 = 127, // Seconds
        SYMBOL_SHAPE                                   = 128, // SHAPE
        SYMBOL_SINT                                    = 129, // SINT
        /// <summary>
        /// Id 130 also carries the name SYMBOL_CaseListVirtual, declared after the end mark. Both
        /// names are the same constant, so a comparison written with either name gives the same
        /// result.
        /// </summary>
        SYMBOL_StartOfCaseElem                         = 130, // StartOfCaseElem
        /// <summary>
        /// Id 131 also carries the name SYMBOL_CaseStatmentVirtual. A C# switch cannot use both
        /// names as case labels, because they are the same constant and the compiler rejects
        /// duplicate labels.
        /// </summary>
        SYMBOL_StartOfStmtInCase                       = 131, // StartOfStmtInCase
        SYMBOL_STRING                                  = 132, // STRING
        SYMBOL_StringLiteral                           = 133, // StringLiteral
        SYMBOL_TNUM                                    = 134, // TNUM
        SYMBOL_THEN                                    = 135, // THEN
        SYMBOL_TIME                                    = 136, // TIME
        SYMBOL_TIMENUM                                 = 137, // TIMENUM
        SYMBOL_TIME_OF_DAY                             = 138, // TIME_OF_DAY
        SYMBOL_TimeLiteral                             = 139, // TimeLiteral
        SYMBOL_TO                                      = 140, // TO
        SYMBOL_TOD                                     = 141, // TOD
        SYMBOL_TRAN                                    = 142, // TRAN
        SYMBOL_TRUE                                    = 143, // TRUE
        SYMBOL_UDINT                                   = 144, // UDINT
        SYMBOL_UDINTNUM                                = 145, // UDINTNUM
        SYMBOL_UINT                                    = 146, // UINT
        SYMBOL_UINTNUM                                 = 147, // UINTNUM
        SYMBOL_ULINT                                   = 148, // ULINT
        SYMBOL_ULINTNUM                                = 149, // ULINTNUM
        SYMBOL_Underscore                              = 150, // Underscore
        SYMBOL_UNTIL                                   = 151, // UNTIL
        SYMBOL_UserWhitespace                          = 152, // UserWhitespace
        SYMBOL_USINT                                   = 153, // USINT
        /// <summary>
        /// WarningStart (154) is a terminal. The nonterminals &lt;DeterrenceOfWarning&gt; (190) and
        /// &lt;WarningToken&gt; (321) have their own ids, and none of the three compares equal to
        /// another.
        /// </summary>
        SYMBOL_WarningStart                            = 154, // WarningStart
        SYMBOL_WHILE                                   = 155, // WHILE
        SYMBOL_WORD                                    = 156, // WORD
        SYMBOL_WORDNUM                                 = 157, // WORDNUM
        SYMBOL_XOR                                     = 158, // XOR
        /// <summary>
        /// This is the last terminal. Every id from 0 through 159 is a terminal and every id from
        /// 160 through 323 is a nonterminal, so the test id &lt; SYMBOL_AddExp_ separates the two
        /// groups within this table. SYMBOL_Comment at 325 is the one terminal-style name outside
        /// that split.
        /// </summary>
        SYMBOL_YEN                                     = 159, // YEN
        /// <summary>
        /// The nonterminals start here at 160 and run without gaps to 323. Each name ends in an
        /// underscore, which keeps it distinct from a terminal spelled with the same word.
        /// </summary>
        SYMBOL_AddExp_                                 = 160, // <AddExp>
        SYMBOL_AndExp_                                 = 161, // <AndExp>
        SYMBOL_ArrayVariable_                          = 162, // <ArrayVariable>
        SYMBOL_ArrayVariableCommon_                    = 163, // <ArrayVariableCommon>
        SYMBOL_Assignment_                             = 164, // <Assignment>
        SYMBOL_AssignmentStatement_                    = 165, // <AssignmentStatement>
        SYMBOL_BitIndexModifier_                       = 166, // <BitIndexModifier>
        SYMBOL_BitModifier_                            = 167, // <BitModifier>
        SYMBOL_BitStringLiteral_                       = 168, // <BitStringLiteral>
        SYMBOL_BitStringLiteralType_                   = 169, // <BitStringLiteralType>
        SYMBOL_BitStringTypeName_                      = 170, // <BitStringTypeName>
        SYMBOL_BittedDevice_                           = 171, // <BittedDevice>
        SYMBOL_BittedExtendedDevice_                   = 172, // <BittedExtendedDevice>
        /// <summary>
        /// This is the nonterminal partner of terminal 38. Passing SYMBOL_BlockDevice where this id
        /// is expected compiles without complaint, because both are members of the same enum, but
        /// it compares against 38 instead of 173.
        /// </summary>
        SYMBOL_BlockDevice_                            = 173, // <BlockDevice>
        SYMBOL_BoolLiteral_                            = 174, // <BoolLiteral>
        SYMBOL_BoolLiteralSpec_                        = 175, // <BoolLiteralSpec>
        SYMBOL_CallStatement_                          = 176, // <CallStatement>
        SYMBOL_Case_                                   = 177, // <Case>
        SYMBOL_CaseElement_                            = 178, // <CaseElement>
        SYMBOL_CaseElementList_                        = 179, // <CaseElementList>
        SYMBOL_CaseElseStatement_                      = 180, // <CaseElseStatement>
        /// <summary>
        /// Id 181 is also named SYMBOL_CaseListStatmentHead. That alias is the only one that points
        /// into the nonterminal range; the other two aliases point at terminals 130 and 131.
        /// </summary>
        SYMBOL_CaseList_                               = 181, // <CaseList>
        SYMBOL_CaseStatement_                          = 182, // <CaseStatement>
        SYMBOL_CompareExp_                             = 183, // <CompareExp>
        SYMBOL_Constant_                               = 184, // <Constant>
        SYMBOL_ConstantExpr_                           = 185, // <ConstantExpr>
        SYMBOL_ContinueStatement_                      = 186, // <ContinueStatement>
        SYMBOL_DataTypeName_                           = 187, // <DataTypeName>
        SYMBOL_DateTypeName_                           = 188, // <DateTypeName>
        SYMBOL_DerivedTypeName_                        = 189, // <DerivedTypeName>
        SYMBOL_DeterrenceOfWarning_                    = 190, // <DeterrenceOfWarning>
        SYMBOL_Device_                                 = 191, // <Device>
        SYMBOL_DeviceNo_                               = 192, // <DeviceNo>
        SYMBOL_DeviceSpec_                             = 193, // <DeviceSpec>
        SYMBOL_DeviceSpecEnd_                          = 194, // <DeviceSpecEnd>
        SYMBOL_DirectVariable_                         = 195, // <DirectVariable>
        SYMBOL_DummyDevice_                            = 196, // <DummyDevice>
        SYMBOL_ElementaryTypeName_                     = 197, // <ElementaryTypeName>
        SYMBOL_ElseIfStatement_                        = 198, // <ElseIfStatement>
        SYMBOL_ElseStatement_                          = 199, // <ElseStatement>
        SYMBOL_EmptyStatement_                         = 200, // <EmptyStatement>
        SYMBOL_Entry_                                  = 201, // <Entry>
        SYMBOL_EqualityExp_                            = 202, // <EqualityExp>
        SYMBOL_ExitStatement_                          = 203, // <ExitStatement>
        SYMBOL_Expression_                             = 204, // <Expression>
        SYMBOL_ExpressionList_                         = 205, // <ExpressionList>
        SYMBOL_ExtendBitDevice_                        = 206, // <ExtendBitDevice>
        SYMBOL_ExtendDevice_                           = 207, // <ExtendDevice>
        SYMBOL_ExtendWordDevice_                       = 208, // <ExtendWordDevice>
        SYMBOL_ExtendedDevice_                         = 209, // <ExtendedDevice>
        SYMBOL_ExtendedModifier_                       = 210, // <ExtendedModifier>
        SYMBOL_ForAssignment_                          = 211, // <ForAssignment>
        SYMBOL_ForExpression_                          = 212, // <ForExpression>
        SYMBOL_ForStatement_                           = 213, // <ForStatement>
        SYMBOL_FunctionBlockCall_                      = 214, // <FunctionBlockCall>
        SYMBOL_FunctionCall_                           = 215, // <FunctionCall>
        SYMBOL_FunctionType_                           = 216, // <FunctionType>
        /// <summary>
        /// The nonterminal &lt;GenericTypeName&gt; (217) is distinct from the ANY terminals at 26
        /// to 35, so a check for this id does not match any of them.
        /// </summary>
        SYMBOL_GenericTypeName_                        = 217, // <GenericTypeName>
        SYMBOL_HexConstantDevice_                      = 218, // <HexConstantDevice>
        /// <summary>
        /// This is the nonterminal partner of terminal HexDigit (77). Only the trailing underscore
        /// keeps the two names apart.
        /// </summary>
        SYMBOL_HexDigit_                               = 219, // <HexDigit>
        SYMBOL_IdentifierSpec_                         = 220, // <IdentifierSpec>
        SYMBOL_IfStatement_                            = 221, // <IfStatement>
        SYMBOL_IndexDevice_                            = 222, // <IndexDevice>
        SYMBOL_IndexDeviceEx_                          = 223, // <IndexDeviceEx>
        SYMBOL_IndexModifier_                          = 224, // <IndexModifier>
        SYMBOL_IndexModifierEx_                        = 225, // <IndexModifierEx>
        SYMBOL_IndexableConstantDevice_                = 226, // <IndexableConstantDevice>
        SYMBOL_IndexedDevice_                          = 227, // <IndexedDevice>
        SYMBOL_IndexedExtendedDevice_                  = 228, // <IndexedExtendedDevice>
        SYMBOL_IndirectModifier_                       = 229, // <IndirectModifier>
        SYMBOL_IndirectedDevice_                       = 230, // <IndirectedDevice>
        SYMBOL_IndirectedExtendedDevice_               = 231, // <IndirectedExtendedDevice>
        SYMBOL_IntConstantDevice_                      = 232, // <IntConstantDevice>
        SYMBOL_IntDigit_                               = 233, // <IntDigit>
        SYMBOL_IntegerLiteral_                         = 234, // <IntegerLiteral>
        SYMBOL_IntegerLiteralType_                     = 235, // <IntegerLiteralType>
        SYMBOL_IntegerorBitStringLiteral_              = 236, // <IntegerorBitStringLiteral>
        SYMBOL_IntegerTypeName_                        = 237, // <IntegerTypeName>
        SYMBOL_Interval_                               = 238, // <Interval>
        SYMBOL_IntervalDays_                           = 239, // <IntervalDays>
        SYMBOL_IntervalHours_                          = 240, // <IntervalHours>
        SYMBOL_IntervalItem_                           = 241, // <IntervalItem>
        SYMBOL_IntervalMilliseconds_                   = 242, // <IntervalMilliseconds>
        SYMBOL_IntervalMinutes_                        = 243, // <IntervalMinutes>
        SYMBOL_IntervalNumber_                         = 244, // <IntervalNumber>
        SYMBOL_IntervalSeconds_                        = 245, // <IntervalSeconds>
        SYMBOL_KetaModifier_                           = 246, // <KetaModifier>
        SYMBOL_KetaedDevice_                           = 247, // <KetaedDevice>
        SYMBOL_KetaedExtendedDevice_                   = 248, // <KetaedExtendedDevice>
        SYMBOL_KetaedIdentifier_                       = 249, // <KetaedIdentifier>
        SYMBOL_KetaedVariable_                         = 250, // <KetaedVariable>
        SYMBOL_LinkDirectDevice_                       = 251, // <LinkDirectDevice>
        SYMBOL_MELSECDevice_                           = 252, // <MELSECDevice>
        SYMBOL_MELSECDeviceSpec_                       = 253, // <MELSECDeviceSpec>
        SYMBOL_MELSECIdentifier_                       = 254, // <MELSECIdentifier>
        SYMBOL_MemberReference_                        = 255, // <MemberReference>
        SYMBOL_ModifiedConstantDevice_                 = 256, // <ModifiedConstantDevice>
        SYMBOL_ModifiedDevice_                         = 257, // <ModifiedDevice>
        SYMBOL_ModifierDevice_                         = 258, // <ModifierDevice>
        SYMBOL_MultExp_                                = 259, // <MultExp>
        SYMBOL_NonGenericTypeName_                     = 260, // <NonGenericTypeName>
        SYMBOL_NormalDevice_                           = 261, // <NormalDevice>
        SYMBOL_NumericLiteral_                         = 262, // <NumericLiteral>
        SYMBOL_NumericTypeName_                        = 263, // <NumericTypeName>
        SYMBOL_OptFunctionType_                        = 264, // <OptFunctionType>
        SYMBOL_OptUS_                                  = 265, // <OptUS>
        SYMBOL_OrExp_                                  = 266, // <OrExp>
        SYMBOL_ParamAssignment_                        = 267, // <ParamAssignment>
        SYMBOL_ParamAssignmentList_                    = 268, // <ParamAssignmentList>
        SYMBOL_ParamList_                              = 269, // <ParamList>
        SYMBOL_ParamOutput_                            = 270, // <ParamOutput>
        /// <summary>
        /// &lt;PowerExp&gt; (271) is the nonterminal id. The '**' operator itself is terminal 7, so
        /// a check for 271 never matches that token.
        /// </summary>
        SYMBOL_PowerExp_                               = 271, // <PowerExp>
        SYMBOL_PrimaryDevice_                          = 272, // <PrimaryDevice>
        SYMBOL_PrimaryExp_                             = 273, // <PrimaryExp>
        SYMBOL_Program_                                = 274, // <Program>
        SYMBOL_ProgramBody_                            = 275, // <ProgramBody>
        SYMBOL_RealConstantDevice_                     = 276, // <RealConstantDevice>
        SYMBOL_RealLiteral_                            = 277, // <RealLiteral>
        SYMBOL_RealLiteralType_                        = 278, // <RealLiteralType>
        SYMBOL_RealTypeName_                           = 279, // <RealTypeName>
        SYMBOL_RepeatStatement_                        = 280, // <RepeatStatement>
        SYMBOL_ReturnStatement_                        = 281, // <ReturnStatement>
        SYMBOL_SafetyBittedDevice_                     = 282, // <SafetyBittedDevice>
        SYMBOL_SafetyDevice_                           = 283, // <SafetyDevice>
        SYMBOL_SafetyModifier_                         = 284, // <SafetyModifier>
        SYMBOL_SfcTransition_                          = 285, // <SfcTransition>
        SYMBOL_SignedConstant_                         = 286, // <SignedConstant>
        SYMBOL_SignedInteger_                          = 287, // <SignedInteger>
        SYMBOL_SignedIntegerTypeName_                  = 288, // <SignedIntegerTypeName>
        SYMBOL_SignedInterval_                         = 289, // <SignedInterval>
        SYMBOL_SignedReal_                             = 290, // <SignedReal>
        SYMBOL_SimpleTypeName_                         = 291, // <SimpleTypeName>
        SYMBOL_Statement_                              = 292, // <Statement>
        SYMBOL_StatementList_                          = 293, // <StatementList>
        SYMBOL_StatementListOpt_                       = 294, // <StatementListOpt>
        SYMBOL_StmtListinCase_                         = 295, // <StmtListinCase>
        SYMBOL_StructuredVariable_                     = 296, // <StructuredVariable>
        SYMBOL_StructuredVariableCommon_               = 297, // <StructuredVariableCommon>
        SYMBOL_SubscriptCommon_                        = 298, // <SubscriptCommon>
        SYMBOL_SubscriptListCommon_                    = 299, // <SubscriptListCommon>
        SYMBOL_SymbolicVariable_                       = 300, // <SymbolicVariable>
        SYMBOL_SymbolicVariableCommon_                 = 301, // <SymbolicVariableCommon>
        SYMBOL_SymbolicVariableExceptDevice_           = 302, // <SymbolicVariableExceptDevice>
        SYMBOL_SymbolicVariableExceptDeviceCommon_     = 303, // <SymbolicVariableExceptDeviceCommon>
        /// <summary>
        /// This is the nonterminal partner of terminal TimeLiteral (139). The two ids differ by
        /// 165, and only the underscore keeps the names apart.
        /// </summary>
        SYMBOL_TimeLiteral_                            = 304, // <TimeLiteral>
        SYMBOL_TimeLiteralType_                        = 305, // <TimeLiteralType>
        SYMBOL_TRANAssignment_                         = 306, // <TRANAssignment>
        SYMBOL_TRANCall_                               = 307, // <TRANCall>
        SYMBOL_TRANStatement_                          = 308, // <TRANStatement>
        SYMBOL_TRANVariable_                           = 309, // <TRANVariable>
        SYMBOL_TypeSpecifier_                          = 310, // <TypeSpecifier>
        SYMBOL_TypedDeviceSpec_                        = 311, // <TypedDeviceSpec>
        SYMBOL_UnaryExp_                               = 312, // <UnaryExp>
        SYMBOL_UnindexableConstantDevice_              = 313, // <UnindexableConstantDevice>
        SYMBOL_UnitAccessDevice_                       = 314, // <UnitAccessDevice>
        SYMBOL_UnsignedInteger_                        = 315, // <UnsignedInteger>
        SYMBOL_UnsignedIntegerTypeName_                = 316, // <UnsignedIntegerTypeName>
        SYMBOL_UnsignedReal_                           = 317, // <UnsignedReal>
        SYMBOL_Variable_                               = 318, // <Variable>
        SYMBOL_VariableCommon_                         = 319, // <VariableCommon>
        SYMBOL_VariableName_                           = 320, // <VariableName>
        SYMBOL_WarningToken_                           = 321, // <WarningToken>
        SYMBOL_WhileStatement_                         = 322, // <WhileStatement>
        /// <summary>
        /// This is the last symbol of the unbroken run. 323 + 1 gives the 324 assigned to the end
        /// mark on the next line.
        /// </summary>
        SYMBOL_XorExp_                                 = 323, // <XorExp>
        /// <summary>
        /// Symbols 0 through 323 number exactly 324, so this value is both the count of the run and
        /// the first id outside it; it is not a symbol itself. An array sized by it has one slot
        /// for each id from 0 to 323. SYMBOL_Comment (325) lies past this mark, so a bound of the
        /// form id &lt; SYMBOL__END_OF_TABLE leaves it out.
        /// </summary>
        SYMBOL__END_OF_TABLE = 324,

        // Named by MainParser but absent from the generated list: an id past the end mark, where
        // GXW3ST.grm declares it.
        SYMBOL_Comment = 325,
        // MainParser's and LookAheadParser's names for the CASE separators and the case list.
        SYMBOL_CaseListVirtual = SYMBOL_StartOfCaseElem,
        /// <summary>
        /// This is the same constant as StartOfStmtInCase (131), just as SYMBOL_CaseListVirtual is
        /// 130. With duplicate values, ToString and Enum.GetName may return either name for 131, so
        /// code must not rely on the name it gets back; comparing the values is exact.
        /// </summary>
        SYMBOL_CaseStatmentVirtual = SYMBOL_StartOfStmtInCase,
        /// <summary>
        /// This aliases the nonterminal CaseList_ (181). Converting 181 to text may produce either
        /// name, since the two share a value, but any equality test treats them as one.
        /// </summary>
        SYMBOL_CaseListStatmentHead = SYMBOL_CaseList_,
    };
}
