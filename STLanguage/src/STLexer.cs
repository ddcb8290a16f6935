namespace Mileria.TextEditCtrl.STLanguage.Parser
{
  using System;
  using System.CodeDom.Compiler;
  using ActiproSoftware.Text;
  using ActiproSoftware.Text.Lexing;
  using ActiproSoftware.Text.Lexing.Implementation;

  /// <summary>
  /// Represents an ST lexical analyzer.
  /// </summary>
  [GeneratedCode("LanguageDesigner", "19.1.683.0")]
  public class STLexer : DynamicLexer
  {
    private const MergableLexerFlags UppercaseErrorFlag = (MergableLexerFlags)1;

    /// <summary>
    /// Initializes a new instance of the STLexer class.
    /// </summary>
    public STLexer(ISTClassificationTypeProvider classificationTypeProvider)
    {
      if (classificationTypeProvider == null)
        throw new ArgumentNullException("classificationTypeProvider");
      
      // Create macros
      this.LexicalMacros.Add(new DynamicLexicalMacro("NonWord", @"[^a-zA-Z0-9_À-⿿、-�]"));
      this.LexicalMacros.Add(new DynamicLexicalMacro("Digit", @"[0-9]"));
      this.LexicalMacros.Add(new DynamicLexicalMacro("Interger", @"{DigitMacro} (_? {DigitMacro})* "));
      this.LexicalMacros.Add(new DynamicLexicalMacro("Real", @"{DigitMacro} (_? {DigitMacro})* (\. {DigitMacro} (_? {DigitMacro})*)? "));
      this.LexicalMacros.Add(new DynamicLexicalMacro("Under24Interger", @"(0_?)* (([01]_?)? {DigitMacro} | 2_? [0-3]) "));
      this.LexicalMacros.Add(new DynamicLexicalMacro("Under24Real", @"(0_?)* (([01]_?)? {DigitMacro} | 2_? [0-3]) (\. {DigitMacro} (_? {DigitMacro})*)? "));
      this.LexicalMacros.Add(new DynamicLexicalMacro("Under60Interger", @"(0_?)* ({DigitMacro} | [0-5]_? {DigitMacro})"));
      this.LexicalMacros.Add(new DynamicLexicalMacro("Under60Real", @"(0_?)* ({DigitMacro} | [0-5]_? {DigitMacro}) (\. {DigitMacro} (_? {DigitMacro})*)? "));
      this.LexicalMacros.Add(new DynamicLexicalMacro("Under1kInterger", @"(0_?)* (({DigitMacro}_?){0,2} {DigitMacro}) "));
      this.LexicalMacros.Add(new DynamicLexicalMacro("Under1kReal", @"(0_?)* (({DigitMacro}_?){0,2} {DigitMacro}) (\. {DigitMacro} (_? {DigitMacro})*)? "));
      this.LexicalMacros.Add(new DynamicLexicalMacro("Keta", @"[Kk] [1-8]+"));
      this.LexicalMacros.Add(new DynamicLexicalMacro("Bit", @"\. {HexDigitMacro}"));
      this.LexicalMacros.Add(new DynamicLexicalMacro("Device", @"#? (([BCDFILMNPRSTVWXYbcdfilmnprstvwxy] | (BL|bl) | [Ff][DXYdxy] | ([LlZz]? [Zz]) | (RD|rd) | [Ss][BDMWbdmw] | ([Ll]? (C|ST|T|c|st|t) [SCNscn]?) | (ZR|zr)) {HexDigitMacro}+) "));
      this.LexicalMacros.Add(new DynamicLexicalMacro("Index", @"([LlZz]? [Zz]) {DigitMacro}+"));
      this.LexicalMacros.Add(new DynamicLexicalMacro("IdentifierStart", @"@?#?[_a-zA-ZÀ-⿿、-�]"));
      this.LexicalMacros.Add(new DynamicLexicalMacro("Identifier", @"{IdentifierStart} | [0-9#\\]"));
      this.LexicalMacros.Add(new DynamicLexicalMacro("Suffix", @":[A-Za-z]+"));
      this.LexicalMacros.Add(new DynamicLexicalMacro("NonWordAfterConstant", @"[abdemotxABDEMOTX] | {NonWord}"));
      this.LexicalMacros.Add(new DynamicLexicalMacro("NonWordAfterHexConstant", @"[abdemnotxyABDEMNOTXY] | {NonWord}"));

      // Create states
      var dynamicLexicalState = this.LexicalStates;
      this.DefaultLexicalState.Id = 1;
      dynamicLexicalState.Add(new DynamicLexicalState((int)STLexerState.Character, "Character"));
      dynamicLexicalState.Add(new DynamicLexicalState((int)STLexerState.String, "String"));
      dynamicLexicalState.Add(new DynamicLexicalState((int)STLexerState.Comment, "Comment"));
      dynamicLexicalState.Add(new DynamicLexicalState((int)STLexerState.MultiLineComment, "MultiLineComment"));
      dynamicLexicalState.Add(new DynamicLexicalState((int)STLexerState.IECMultiLineComment, "IECMultiLineComment"));

      DynamicLexicalState dynamicLexicalChildState;
      DynamicLexicalScope dynamicLexicalScope;
      DynamicLexicalPatternGroup dynamicLexicalPatternGroup;
      dynamicLexicalChildState = dynamicLexicalState["Default"];
      dynamicLexicalChildState.ChildLexicalStates.Add(dynamicLexicalState["Character"]);
      dynamicLexicalChildState.ChildLexicalStates.Add(dynamicLexicalState["String"]);
      dynamicLexicalChildState.ChildLexicalStates.Add(dynamicLexicalState["Comment"]);
      dynamicLexicalChildState.ChildLexicalStates.Add(dynamicLexicalState["MultiLineComment"]);
      dynamicLexicalChildState.ChildLexicalStates.Add(dynamicLexicalState["IECMultiLineComment"]);
      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "Whitespace");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.Whitespace;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"{Whitespace}+"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "LineTerminator");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.LineTerminator;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"{LineTerminator}"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "SemiColon");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.SemiColon;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@";"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "IfReservedWord", classificationTypeProvider.ReservedWord);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.IfReservedWord;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"IF"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "WhileReservedWord", classificationTypeProvider.ReservedWord);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.WhileReservedWord;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"WHILE"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "CaseReservedWord", classificationTypeProvider.ReservedWord);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.CaseReservedWord;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"CASE"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "ForReservedWord", classificationTypeProvider.ReservedWord);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.ForReservedWord;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"FOR"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "RepeatReservedWord", classificationTypeProvider.ReservedWord);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.RepeatReservedWord;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"REPEAT"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "EndIfReservedWord", classificationTypeProvider.ReservedWord);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.EndIfReservedWord;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"END_IF"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "EndWhileReservedWord", classificationTypeProvider.ReservedWord);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.EndWhileReservedWord;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"END_WHILE"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "EndCaseReservedWord", classificationTypeProvider.ReservedWord);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.EndCaseReservedWord;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"END_CASE"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "EndForReservedWord", classificationTypeProvider.ReservedWord);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.EndForReservedWord;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"END_FOR"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "EndRepeatReservedWord", classificationTypeProvider.ReservedWord);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.EndRepeatReservedWord;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"END_REPEAT"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "ReservedWordThen", classificationTypeProvider.ReservedWord);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.ReservedWordThen;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"THEN"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "ReservedWordElsif", classificationTypeProvider.ReservedWord);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.ReservedWordElsif;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"ELSIF"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "ReservedWordElse", classificationTypeProvider.ReservedWord);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.ReservedWordElse;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"ELSE"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "ReservedWordOf", classificationTypeProvider.ReservedWord);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.ReservedWordOf;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"OF"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "ReservedWordTo", classificationTypeProvider.ReservedWord);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.ReservedWordTo;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"TO"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "ReservedWordBy", classificationTypeProvider.ReservedWord);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.ReservedWordBy;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"BY"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "ReservedWordDo", classificationTypeProvider.ReservedWord);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.ReservedWordDo;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"DO"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "ReservedWordUntil", classificationTypeProvider.ReservedWord);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.ReservedWordUntil;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"UNTIL"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "ReservedWordExit", classificationTypeProvider.ReservedWord);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.ReservedWordExit;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"EXIT"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "ReservedWordReturn", classificationTypeProvider.ReservedWord);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.ReservedWordReturn;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"RETURN"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "ReservedWordTrue", classificationTypeProvider.ReservedWord);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.ReservedWordTrue;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"TRUE"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "ReservedWordFalse", classificationTypeProvider.ReservedWord);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.ReservedWordFalse;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"FALSE"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "OperatorNot", classificationTypeProvider.Operator);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.OperatorNot;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"NOT"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "OperatorXor", classificationTypeProvider.Operator);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.OperatorXor;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"XOR"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "OperatorOr", classificationTypeProvider.Operator);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.OperatorOr;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"OR"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "OperatorAnd", classificationTypeProvider.Operator);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.OperatorAnd;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"AND"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "OperatorMod", classificationTypeProvider.Operator);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.OperatorMod;
      dynamicLexicalPatternGroup.CaseSensitivity = CaseSensitivity.AutoCorrect;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"MOD"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "GlobalLabel", classificationTypeProvider.GlobalLabel);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.GlobalLabel;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"{Identifier}"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "LocalLabel", classificationTypeProvider.GlobalLabel);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.LocalLabel;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"{Identifier}"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "Device", classificationTypeProvider.Device);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.Device;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"{Identifier}"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "ConstantTime", classificationTypeProvider.Number);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.ConstantTime;
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWordAfterConstant}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"t(ime)?#[\+\-]? ( {Interger}s (_?{Under1kReal}ms)? | {Interger}m (_?{Under60Interger}s (_?{Under1kReal}ms)? | _?{Under60Real}s)? | {Interger}h (_?{Under60Interger}m (_?{Under60Interger}s (_?{Under1kReal}ms)? | _?{Under60Real}s)? | _?{Under60Real}m )? | {Interger}d (_?{Under24Interger}h (_?{Under60Interger}m (_?{Under60Interger}s (_?{Under1kReal}ms)? | _?{Under60Real}s  )? |_?{Under60Real}m )? | _?{Under24Real}h )? | {Real}ms | {Real}s | {Real}m | {Real}h | {Real}d )"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "ConstantKdevice", classificationTypeProvider.Number);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.ConstantKdevice;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "[^_0-9a-zA-Z#À-⿿、-�]|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"K[\+\-]? {Digit}+ {Index}?"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "ConstantHdevice", classificationTypeProvider.Number);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.ConstantHdevice;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "[^_0-9a-zA-Z#À-⿿、-�]|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"H {HexDigit}+ {Index}?"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "ConstantEdevice", classificationTypeProvider.Number);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.ConstantEdevice;
      dynamicLexicalPatternGroup.LookBehindPattern = "^|[^\\.]";
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"E[\+\-]? {Digit}+ \. {Digit}+ ([\+\-] {Digit}+)? | E[\+\-] {Digit}+ | E {Digit}+"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "Addition", classificationTypeProvider.Operator);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.Addition;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"+"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "Subtraction", classificationTypeProvider.Operator);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.Subtraction;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"-"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "ConstantRealNumber", classificationTypeProvider.Number);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.ConstantRealNumber;
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWordAfterConstant}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"(l?real#)? [\+\-]? {Digit} ( _? {Digit} )* \. {Digit}+ ( ( _? {Digit} )* ( e [\+\-]? {Digit} )* ( _? {Digit} )* )?"));
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"(l?real#)? [\+\-]? {Digit} ( _? {Digit} )* e [\+\-]? {Digit} ( _? {Digit} )*"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "ConstantInteger2Number", classificationTypeProvider.Number);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.ConstantInteger2Number;
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"( (u?d?int#|d?word#)? 2# [01] ( _? [01])* ) | (bool# ([01])) | (bool# (true|false))"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "ConstantInteger8Number", classificationTypeProvider.Number);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.ConstantInteger8Number;
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWordAfterConstant}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"(u?d?int#|d?word#)? 8# [0-7] ( _? [0-7])*"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "ConstantInteger16Number", classificationTypeProvider.Number);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.ConstantInteger16Number;
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWordAfterHexConstant}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"(u?d?int#|d?word#)? 16# {HexDigit} ( _? {HexDigit})*"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "ConstantInteger10Number", classificationTypeProvider.Number);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.ConstantInteger10Number;
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWordAfterConstant}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"(u?d?int#|d?word#)? {Digit} ( _? {Digit} )*"));
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"(d?int#)? [\+\-] {Digit} ( _? {Digit} )*"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "Template");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.Template;
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"\? [^\? \f\t\v\x85]+ \?"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "Identifier");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.Identifier;
      dynamicLexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"{IdentifierStart} {Identifier}* (\. {Identifier}+)* {Suffix}?"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "OpenParenthesis");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.OpenParenthesis;
      dynamicLexicalPatternGroup.LookAheadPattern = "$|[^\\*\\.]";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"("));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "CloseParenthesis");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.CloseParenthesis;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@")"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "OpenSquareBrace");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.OpenSquareBrace;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"["));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "CloseSquareBrace");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.CloseSquareBrace;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"]"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "Assignment", classificationTypeProvider.Operator);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.Assignment;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@":="));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "Output", classificationTypeProvider.Operator);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.Output;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"=>"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "Equality", classificationTypeProvider.Operator);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.Equality;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"="));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "Inequality", classificationTypeProvider.Operator);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.Inequality;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"<>"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "Power", classificationTypeProvider.Operator);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.Power;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"**"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "Multiplication", classificationTypeProvider.Operator);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.Multiplication;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"*"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "Division", classificationTypeProvider.Operator);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.Division;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"/"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "Range", classificationTypeProvider.Operator);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.Range;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@".."));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "ComparisonOperator", classificationTypeProvider.Operator);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.ComparisonOperator;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"<="));
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@">="));
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"<"));
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@">"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "OpenParenthesis", classificationTypeProvider.Operator);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.OpenParenthesis;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"("));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "CloseParenthesis", classificationTypeProvider.Operator);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.CloseParenthesis;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@")"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "OperatorAnd", classificationTypeProvider.Operator);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.OperatorAnd;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"&"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "PunctuationColon");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.PunctuationColon;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@":"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "PunctuationComma");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.PunctuationComma;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@","));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "PunctuationDot");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.PunctuationDot;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"."));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);
      
      dynamicLexicalChildState = dynamicLexicalState["Character"];
      dynamicLexicalChildState.DefaultClassificationType = classificationTypeProvider.StringDefault;
      dynamicLexicalChildState.DefaultTokenId = (int)STLexerToken.CharacterDefault;
      dynamicLexicalChildState.DefaultTokenKey = "CharacterDefault";
      dynamicLexicalScope = new DynamicLexicalScope();
      dynamicLexicalChildState.LexicalScopes.Add(dynamicLexicalScope);
      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "CharacterStart", classificationTypeProvider.StringDelimiter);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.CharacterStart;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"'"));
      dynamicLexicalScope.StartLexicalPatternGroup = dynamicLexicalPatternGroup;
      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "CharacterEnd", classificationTypeProvider.StringDelimiter);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.CharacterEnd;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"['\n]"));
      dynamicLexicalScope.EndLexicalPatternGroup = dynamicLexicalPatternGroup;

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "CharacterEscapedCharacter");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.CharacterEscapedCharacter;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"$$"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "CharacterEscapedCharacter");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.CharacterEscapedCharacter;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"$'"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);
      
      dynamicLexicalChildState = dynamicLexicalState["String"];
      dynamicLexicalChildState.DefaultClassificationType = classificationTypeProvider.StringDefault;
      dynamicLexicalChildState.DefaultTokenId = (int)STLexerToken.StringDefault;
      dynamicLexicalChildState.DefaultTokenKey = "StringDefault";
      dynamicLexicalScope = new DynamicLexicalScope();
      dynamicLexicalChildState.LexicalScopes.Add(dynamicLexicalScope);
      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "StringStart", classificationTypeProvider.StringDelimiter);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.StringStart;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@""""));
      dynamicLexicalScope.StartLexicalPatternGroup = dynamicLexicalPatternGroup;
      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "StringEnd", classificationTypeProvider.StringDelimiter);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.StringEnd;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"[""\n]"));
      dynamicLexicalScope.EndLexicalPatternGroup = dynamicLexicalPatternGroup;

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "StringEscapedCharacter");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.StringEscapedCharacter;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"$$"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "StringEscapedCharacter");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.StringEscapedCharacter;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"$"""));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);
      
      dynamicLexicalChildState = dynamicLexicalState["Comment"];
      dynamicLexicalChildState.DefaultClassificationType = classificationTypeProvider.CommentDefault;
      dynamicLexicalChildState.DefaultTokenId = (int)STLexerToken.CommentDefault;
      dynamicLexicalChildState.DefaultTokenKey = "CommentDefault";
      dynamicLexicalScope = new DynamicLexicalScope();
      dynamicLexicalChildState.LexicalScopes.Add(dynamicLexicalScope);
      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "CommentStart", classificationTypeProvider.CommentDelimiter);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.CommentStart;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"//"));
      dynamicLexicalScope.StartLexicalPatternGroup = dynamicLexicalPatternGroup;
      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "CommentEnd", classificationTypeProvider.CommentDelimiter);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.CommentEnd;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"{LineTerminator}"));
      dynamicLexicalScope.EndLexicalPatternGroup = dynamicLexicalPatternGroup;

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "CommentDelimiter", classificationTypeProvider.CommentDelimiter);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.CommentDelimiter;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"//"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "CommentWhitespace");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.CommentWhitespace;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"{Whitespace}+"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "CommentLineTerminator");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.CommentLineTerminator;
      dynamicLexicalPatternGroup.LookAheadPattern = "{Whitespace}* // [^/]";
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"{LineTerminator}"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "CommentWord");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.CommentWord;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"\w+"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "CommentDefault");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.CommentDefault;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"{NonLineTerminator}"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);
      
      dynamicLexicalChildState = dynamicLexicalState["MultiLineComment"];
      dynamicLexicalChildState.DefaultClassificationType = classificationTypeProvider.CommentDefault;
      dynamicLexicalChildState.DefaultTokenId = (int)STLexerToken.MultiLineCommentDefault;
      dynamicLexicalChildState.DefaultTokenKey = "MultiLineCommentDefault";
      dynamicLexicalScope = new DynamicLexicalScope();
      dynamicLexicalChildState.LexicalScopes.Add(dynamicLexicalScope);
      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "MultiLineCommentStart", classificationTypeProvider.CommentDelimiter);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.MultiLineCommentStart;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"/*"));
      dynamicLexicalScope.StartLexicalPatternGroup = dynamicLexicalPatternGroup;
      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "MultiLineCommentEnd", classificationTypeProvider.CommentDelimiter);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.MultiLineCommentEnd;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"*/"));
      dynamicLexicalScope.EndLexicalPatternGroup = dynamicLexicalPatternGroup;

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "MultiLineCommentWhitespace");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.MultiLineCommentWhitespace;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"{Whitespace}+"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "MultiLineCommentLineTerminator");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.MultiLineCommentLineTerminator;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"{LineTerminator}"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "MultiLineCommentWord");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.MultiLineCommentWord;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"\w+"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "MultiLineCommentDefault");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.MultiLineCommentDefault;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"[^*]"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);
      
      dynamicLexicalChildState = dynamicLexicalState["IECMultiLineComment"];
      dynamicLexicalChildState.DefaultClassificationType = classificationTypeProvider.CommentDefault;
      dynamicLexicalChildState.DefaultTokenId = (int)STLexerToken.IECMultiLineCommentDefault;
      dynamicLexicalChildState.DefaultTokenKey = "IECMultiLineCommentDefault";
      dynamicLexicalScope = new DynamicLexicalScope();
      dynamicLexicalChildState.LexicalScopes.Add(dynamicLexicalScope);
      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "IECMultiLineCommentStart", classificationTypeProvider.CommentDelimiter);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.IECMultiLineCommentStart;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"(*"));
      dynamicLexicalScope.StartLexicalPatternGroup = dynamicLexicalPatternGroup;
      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "IECMultiLineCommentEnd", classificationTypeProvider.CommentDelimiter);
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.IECMultiLineCommentEnd;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"*)"));
      dynamicLexicalScope.EndLexicalPatternGroup = dynamicLexicalPatternGroup;

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "MultiLineCommentWhitespace");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.MultiLineCommentWhitespace;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"{Whitespace}+"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "MultiLineCommentLineTerminator");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.MultiLineCommentLineTerminator;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"{LineTerminator}"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "MultiLineCommentWord");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.MultiLineCommentWord;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"\w+"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);

      dynamicLexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "MultiLineCommentDefault");
      dynamicLexicalPatternGroup.TokenId = (int)STLexerToken.MultiLineCommentDefault;
      dynamicLexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"[^*]"));
      dynamicLexicalChildState.LexicalPatternGroups.Add(dynamicLexicalPatternGroup);
    }

    #region resgen
    internal STDynamicSyntaxLanguage Language
    {
      get;
      set;
    }

    public STLexer(STDynamicSyntaxLanguage language, ISTClassificationTypeProvider classificationTypeProvider)
      : this(classificationTypeProvider)
    {
      this.Language = language;
    }

    public override IMergableToken CreateToken(int startOffset, int length, TextPosition startPosition, TextPosition endPosition, MergableLexerFlags lexerFlags, ILexicalState lexicalState, IMergableTokenLexerData lexerData)
    {
      bool isCreateIdentifierToken = false;
      string identifierWord = "";
      switch (lexerData.TokenId)
      {
        case (int)STLexerToken.ReservedWordTo:
        case (int)STLexerToken.ConstantKdevice:
        case (int)STLexerToken.ConstantHdevice:
        case (int)STLexerToken.ConstantEdevice:
        case (int)STLexerToken.Identifier:
          ITextBufferReader buffer = Language.Document.CurrentSnapshot.GetMergedBufferReader();
          if (buffer.Length >= startOffset + length)
          {
            identifierWord = buffer.GetSubstring(startOffset, length);
            if (Language.ToUpper(identifierWord) != identifierWord)
              lexerFlags |= UppercaseErrorFlag;
            if ((int)STLexerToken.Identifier == lexerData.TokenId)
              isCreateIdentifierToken = true;
            else
            {
              if ((int)STLexerToken.ReservedWordTo == lexerData.TokenId)
                return new ReservedWordToToken(startOffset, length, startPosition, endPosition, lexerFlags, lexicalState, lexerData, identifierWord);
              else
                return new AutoCorrectToken(startOffset, length, startPosition, endPosition, lexerFlags, lexicalState, lexerData, identifierWord);
            }
          }
          break;
      }

      if (isCreateIdentifierToken)
        return new IdentifierToken(startOffset, length, startPosition, endPosition, lexerFlags, lexicalState, lexerData, identifierWord);

      return base.CreateToken(startOffset, length, startPosition, endPosition, lexerFlags, lexicalState, lexerData);
    }
    #endregion
  }
}
