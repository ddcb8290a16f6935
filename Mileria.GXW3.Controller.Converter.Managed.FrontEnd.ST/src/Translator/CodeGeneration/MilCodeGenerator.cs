/*
 * Builds MilCommand objects for structured-text constructs. Public Gen methods wrap destination
 * operands in MilDestOperand. Private Operator methods then pick a MilOperator and an operator-arg
 * kind (load/contact, coil or misc), and GenCommand pairs that operator arg with one command
 * argument per operand. Operand types go through one of two VariableType converters into the arg
 * specs. The CompileOption, together with a nesting counter the caller keeps through
 * InitBlockLevel, EnterBlock and ExitBlock, enables two rewrites: shortening three-operand
 * instructions to two operands, and dropping self-moves. The two predicates at the end classify
 * finished commands by operator and options.
 */
using System;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.CodeGeneration;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.CodeGeneration {

    internal class MilCodeGenerator {

        /// <summary>
        /// Read on every optimization and classification query rather than copied into fields, so
        /// the option values at call time decide each result.
        /// </summary>
        private CompileOption option;
        /// <summary>
        /// Nesting depth set by InitBlockLevel and moved up and down by EnterBlock/ExitBlock. Any
        /// value above zero enables redundant-assignment removal, so callers must keep Enter and
        /// Exit calls balanced.
        /// </summary>
        private int BlockLevel;

        public MilCodeGenerator(CompileOption option) {
            this.option = option;
        }

        /// <summary>
        /// Sets the depth directly, overriding whatever balance earlier Enter/Exit calls left, for
        /// example resetting to 0 before a new body.
        /// </summary>
        public void InitBlockLevel(int BlockLevel){
            this.BlockLevel = BlockLevel;
        }

        /// <summary>
        /// Each EnterBlock must be matched by exactly one ExitBlock. An unmatched Enter leaves
        /// later top-level moves still eligible for removal.
        /// </summary>
        public void EnterBlock() {
           BlockLevel++;
        }
        public void ExitBlock() {
           BlockLevel--;
        }
        /// <summary>
        /// True only for a depth of at least 1; zero and negative depths both count as outside any
        /// block.
        /// </summary>
        private bool isInsideBlock {
           get {
              return 0 < BlockLevel;
           }
        }

        /// <summary>
        /// Enables collapsing "dest = a op b" into a two-operand form when dest repeats a source.
        /// Unlike the redundant-assignment switch below, it does not depend on block depth.
        /// </summary>
        private bool isOptimize2OperandInstruction {
           get {
              return option.isOptimize2OperandInstruction;
           }
        }

        /// <summary>
        /// Self-moves are removed only inside a block. At top level every move is emitted even with
        /// the option on.
        /// </summary>
        private bool isOptimizeRedundantAssignment {
           get {
              return isInsideBlock && option.isOptimizeRedundantAssignment;
           }
        }
        /// <summary>
        /// Marks an operand as the written one. Every public Gen method with a destination passes
        /// it through here before the builders and optimizers see it, so the destination is always
        /// a fresh wrapper object.
        /// </summary>
        private MilOperand DestOperand(MilOperand dest) {
           return new MilDestOperand(dest);
        }
        /// <summary>
        /// Per-instruction type mapping: TypeConverter is used for arithmetic, logic, compare,
        /// load, OUT and function calls, and TypeConverterMove for MOVE and BKMOV_B.
        /// </summary>
        private delegate VariableType ToMilArgType(VariableType type);


        /// <summary>
        /// Maps each listed type to a sized type of the same width and signedness, e.g. DINT→INT32,
        /// USINT→UINT8, WORD→WORD16, REAL→SINGLE. Any type not listed, such as TIME, is returned
        /// unchanged.
        /// </summary>
        private VariableType TypeConverter(VariableType type) {
           switch (type) {
              case VariableType.BYTE: return VariableType.BIT8;
              case VariableType.WORD: return VariableType.WORD16;
              case VariableType.DWORD: return VariableType.WORD32;
              case VariableType.LWORD: return VariableType.WORD64;

              case VariableType.INT: return VariableType.INT16;
              case VariableType.DINT: return VariableType.INT32;
              case VariableType.LINT: return VariableType.INT64;

              case VariableType.SINT: return VariableType.INT8;
              case VariableType.USINT: return VariableType.UINT8;

              case VariableType.REAL: return VariableType.SINGLE;
              case VariableType.LREAL: return VariableType.DOUBLE;

              default: return type;
           }
        }

        /// <summary>
        /// Mapping for moves: INT, DINT and LINT become UINT16/UINT32/UINT64 of the same width, and
        /// bit strings also become UINT types. Time, date and clock types map to raw forms, e.g.
        /// DATE→CLOCK_RAW, DT7_USEC→DT_RAW, TIME→TIME_RAW. Any type not listed passes through.
        /// </summary>
        private VariableType TypeConverterMove(VariableType type) {
           switch (type) {
              case VariableType.BYTE: return VariableType.BIT8;
              case VariableType.WORD: return VariableType.UINT16;
              case VariableType.DWORD: return VariableType.UINT32;
              case VariableType.LWORD: return VariableType.UINT64;

              case VariableType.INT: return VariableType.UINT16;
              case VariableType.DINT: return VariableType.UINT32;
              case VariableType.LINT: return VariableType.UINT64;

              case VariableType.SINT: return VariableType.INT8;
              case VariableType.USINT: return VariableType.UINT8;

              case VariableType.REAL: return VariableType.SINGLE;
              case VariableType.LREAL: return VariableType.DOUBLE;

              case VariableType.TIME: return VariableType.TIME_RAW;
              case VariableType.DATE: return VariableType.CLOCK_RAW;
              case VariableType.DT: return VariableType.DT_RAW;
              case VariableType.TOD: return VariableType.CLOCK_RAW;
              case VariableType.TOD6: return VariableType.DT_RAW;
              case VariableType.TOD7: return VariableType.DT_RAW;
              case VariableType.TOD7_MSEC: return VariableType.DT_RAW;
              case VariableType.TOD7_NSEC: return VariableType.DT_RAW;
              case VariableType.TOD7_USEC: return VariableType.DT_RAW;
              case VariableType.DT6: return VariableType.DT_RAW;
              case VariableType.DT7: return VariableType.DT_RAW;
              case VariableType.DT7_MSEC: return VariableType.DT_RAW;
              case VariableType.DT7_USEC: return VariableType.DT_RAW;
              case VariableType.DT7_NSEC: return VariableType.DT_RAW;

              case VariableType.DREAL: return VariableType.DT_RAW;
              case VariableType.DLREAL: return VariableType.TIME_RAW;

              default: return type; 
           }
        }


        /// <summary>
        /// A minRequired value of -1 and an argtype of None are the defaults when an operand does
        /// not supply them.
        /// </summary>
        private MilArgSpec CreateMilArgSpec(ToMilArgType TypeConverter, VariableType type, int minRequired = -1, MilArgType argtype = MilArgType.None) {
            // The converter is invoked here, once per operand, so a null converter works only when
            // there are no operands to convert.
            return new MilArgSpec(TypeConverter(type), minRequired, argtype);
        }

        private MilArgSpec CreateMilArgSpec(ToMilArgType TypeConverter, MilOperand operand) {
            // Every operand-derived spec uses minRequired -1; only the arg type comes from the
            // operand, through GetMilArgType.
            return CreateMilArgSpec(TypeConverter, operand.VariableType, -1, operand.GetMilArgType());
        }

        /// <summary>
        /// Produces one spec per operand in operand order, so spec i describes command argument i
        /// built by GenCommand. A null array gives a null result and an empty array gives an empty
        /// one; the empty case is how zero-operand misc and coil commands get their specs without
        /// calling the null converter.
        /// </summary>
        private MilArgSpec[] ToMilArgSpec(ToMilArgType TypeConverter, params MilOperand[] types) {
           MilArgSpec[] argspec = null;
           if (types != null) {
              argspec = new MilArgSpec[types.Length];
              for (int i = 0; i < types.Length; i++) {
                 argspec[i] = CreateMilArgSpec(TypeConverter, types[i]);
              }
           }
           return argspec;
        }

        /// <summary>
        /// Command arguments line up position for position with the spec list. param must not be
        /// null because its Length is read directly, unlike ToMilArgSpec, which accepts null.
        /// </summary>
        private MilCommand GenCommand(MilOperatorArg Ope, params MilOperand[] param){
           MilCommandArg[] args = new MilCommandArg[param.Length];
           for (int i = 0; i < param.Length; i++) {
              args[i] = param[i].MakeMilVariableArg();
           }
           return new MilCommand(Ope, args);          
        }

        private MilCommand LoaContactOperator(MilOperator code, MilLoaType load, MilCondType cond, ToMilArgType TypeConverter,  MilOperand operand) {
           // Single-operand load/contact command: the one operand supplies both the only arg spec
           // and the only command argument.
           return GenCommand(new MilLoaContactOperatorArg(code, load, cond, ToMilArgSpec(TypeConverter, operand)), operand);
        }

        private MilCommand MiscOperator(MilOperator code) {
           // Zero-operand form for control-flow markers. The empty array keeps ToMilArgSpec and
           // GenCommand from ever calling the null converter.
           return MiscOperator(code, null, new MilOperand[]{});
        }
        private MilCommand MiscOperator(MilOperator code, ToMilArgType TypeConverter, params MilOperand[] operand) {
           return GenCommand(new MilMiscCommandArg(code, ToMilArgSpec(TypeConverter, operand)), operand);
        }

        private MilCommand CoilOperator(MilOperator code) {
           // Zero-operand coil form, used by END, with the condition fixed to Always.
           return CoilOperator(code, MilCondType.Always, null, new MilOperand[] { });
        }
        private MilCommand CoilOperator(MilOperator code, ToMilArgType TypeConverter, params MilOperand[] operand) {
           // Converter overload that defaults the condition to Always; every coil command in this
           // class is built through it or the zero-operand form.
           return CoilOperator(code, MilCondType.Always, TypeConverter, operand);
        }

        private MilCommand CoilOperator(MilOperator code, MilCondType type, ToMilArgType TypeConverter, params MilOperand[] operand) {
           return GenCommand(new MilCoilOperatorArg(code, type, ToMilArgSpec(TypeConverter, operand)), operand);
        }

        
        /// <summary>
        /// Compares GetVariable() results with Equals rather than the operand objects. Both
        /// optimizers rely on this because the destination they compare is always a new
        /// MilDestOperand, so comparing the objects themselves would not find a match.
        /// </summary>
        private bool OperandEquals(MilOperand op1, MilOperand op2) {
            return op1.GetVariable().Equals( op2.GetVariable());
        }

        /// <summary>
        /// Packs operands into one array so a fixed set of them can be handed to the params
        /// overloads as a single value.
        /// </summary>
        private MilOperand[] MilOperandArray(params MilOperand[] operands) {
            return operands;
        }

        private bool Candidate2OperandInstruction(MilOperand op1, MilOperand op2) {
            // Needs both the option and an operand match; with the option off, every instruction
            // keeps all three operands.
            return ( isOptimize2OperandInstruction && OperandEquals(op1, op2) );
        }

        /// <summary>
        /// Used for operators whose sources can be swapped. If dest equals op1, the result is (op2,
        /// dest); otherwise OptimizeOpreand2 tries op2. Example with the option on: Add(X, Y → X)
        /// gives (Y, X), and Add(X, Y → Y) gives (X, Y).
        /// </summary>
        private MilOperand[] OptimizeOpreand(MilOperand op1, MilOperand op2, MilOperand op3) {
            if (Candidate2OperandInstruction(op3, op1)) {
               return MilOperandArray(op2, op3);
            } else {
               return OptimizeOpreand2(op1, op2, op3);
            }
        }
        /// <summary>
        /// Matches the destination only against the first source, so Sub(X, Y → X) becomes (Y, X)
        /// but Sub(X, Y → Y) keeps all three operands. The two-operand result (other, dest) has the
        /// same shape in both cases and cannot record which source the destination replaced, so
        /// this variant serves Sub, Div and Mod, where source order matters.
        /// </summary>
        private MilOperand[] OptimizeOpreand1(MilOperand op1, MilOperand op2, MilOperand op3) {
            if (Candidate2OperandInstruction(op3, op1)) {
               return MilOperandArray(op2, op3);
            } else {
               return MilOperandArray(op1, op2, op3);
            }
        }
        
        
        /// <summary>
        /// Second step of OptimizeOpreand: matches the destination against op2 and returns (op1,
        /// dest). When neither source matches, all three operands are kept in their original order.
        /// </summary>
        private MilOperand[] OptimizeOpreand2(MilOperand op1, MilOperand op2, MilOperand op3) {
            if (Candidate2OperandInstruction(op3, op2)) {
               return MilOperandArray(op1, op3);
            } else {
               return MilOperandArray(op1, op2, op3);
            }
        }

        private bool CandidateOptimizeRedundantAssignment(MilOperand op1, MilOperand op2) {
           // Requires both the option and a block depth above zero; see
           // isOptimizeRedundantAssignment.
           return (isOptimizeRedundantAssignment && OperandEquals(op1, op2));
        }


        private MilCommand OperatorLoad(MilOperand op1)                         { return LoaContactOperator(MilOperator.LOAD                   ,MilLoaType.LOAD ,  MilCondType.Always , TypeConverter, op1); }
        /// <summary>
        /// OUT is a coil command whose single operand is the wrapped destination, typed through
        /// TypeConverter.
        /// </summary>
        private MilCommand OperatorOut(MilOperand op1)                          { return CoilOperator(      MilOperator.OUT                    , MilCondType.Always, TypeConverter, new MilOperand[]{op1}); }
        private MilCommand OperatorMove(MilOperand op1, MilOperand op2)         { 
           // Inside a block with the option on, a move whose source and destination resolve to the
           // same variable yields null instead of a command. Callers of GenMove must therefore be
           // ready to skip a null result.
           if (CandidateOptimizeRedundantAssignment(op1, op2)) {
              return null;
           } else {
              return CoilOperator(MilOperator.MOVE, TypeConverterMove, op1, op2);
           } 
        }
        /// <summary>
        /// Block move applies the move mapping to all three operands, including the count operand.
        /// </summary>
        private MilCommand OperatorBlkMovB(MilOperand op1, MilOperand op2, MilOperand op3)  { return CoilOperator(MilOperator.BKMOV_B        , TypeConverterMove, op1, op2, op3); }

        /// <summary>
        /// Control-flow markers carry no operands and an empty spec list; each one only names its
        /// MilOperator.
        /// </summary>
        private MilCommand OperatorIf()                                         { return MiscOperator(MilOperator.IF); }
        private MilCommand OperatorThen()                                       { return MiscOperator(MilOperator.THEN); }
        private MilCommand OperatorElse()                                       { return MiscOperator(MilOperator.ELSE); }
        private MilCommand OperatorElseIf()                                     { return MiscOperator(MilOperator.ELSE_IF); }
        private MilCommand OperatorEndIf()                                      { return MiscOperator(MilOperator.END_IF); }

        private MilCommand OperatorCase()                                       { return MiscOperator(MilOperator.CASE); }
        private MilCommand OperatorCaseOf()                                     { return MiscOperator(MilOperator.CASE_OF); }
        private MilCommand OperatorCaseIf()                                     { return MiscOperator(MilOperator.CASE_IF); }
        private MilCommand OperatorCaseThen()                                   { return MiscOperator(MilOperator.CASE_THEN); }
        private MilCommand OperatorCaseElse()                                   { return MiscOperator(MilOperator.CASE_ELSE); }
        private MilCommand OperatorEndCase()                                    { return MiscOperator(MilOperator.END_CASE); }
        private MilCommand OperatorFor()                                        { return MiscOperator(MilOperator.FOR); }
        private MilCommand OperatorForTo()                                      { return MiscOperator(MilOperator.FOR_TO); }
        private MilCommand OperatorForBy()                                      { return MiscOperator(MilOperator.FOR_BY); }
        private MilCommand OperatorForDo()                                      { return MiscOperator(MilOperator.FOR_DO); }
        private MilCommand OperatorEndFor()                                     { return MiscOperator(MilOperator.END_FOR); }
        private MilCommand OperatorWhile()                                      { return MiscOperator(MilOperator.WHILE); }
        private MilCommand OperatorWhileDo()                                    { return MiscOperator(MilOperator.WHILE_DO); }
        private MilCommand OperatorEndWhile()                                   { return MiscOperator(MilOperator.END_WHILE); }
        private MilCommand OperatorRepeat()                                     { return MiscOperator(MilOperator.REPEAT); }
        private MilCommand OperatorUntil()                                      { return MiscOperator(MilOperator.UNTIL); }
        private MilCommand OperatorEndRepeat()                                  { return MiscOperator(MilOperator.END_REPEAT); }
        private MilCommand OperatorExit()                                       { return MiscOperator(MilOperator.EXIT); }
        private MilCommand OperatorContinue()                                   { return MiscOperator(MilOperator.CONTINUE); }
        private MilCommand OperatorReturn()                                     { return MiscOperator(MilOperator.RETURN); }


        /// <summary>
        /// Comparisons are misc commands that always keep all three operands, even when the
        /// destination repeats a source.
        /// </summary>
        private MilCommand OperatorEq(MilOperand op1, MilOperand op2, MilOperand op3)  { return  MiscOperator(MilOperator.EQUAL, TypeConverter, op1, op2, op3); }
        private MilCommand OperatorNe(MilOperand op1, MilOperand op2, MilOperand op3)  { return  MiscOperator(MilOperator.NOT_EQUAL, TypeConverter, op1, op2, op3); }
        private MilCommand OperatorLt(MilOperand op1, MilOperand op2, MilOperand op3)  { return  MiscOperator(MilOperator.LESS, TypeConverter, op1, op2, op3); }
        private MilCommand OperatorLe(MilOperand op1, MilOperand op2, MilOperand op3)  { return  MiscOperator(MilOperator.LESS_EQUAL, TypeConverter, op1, op2, op3); }
        private MilCommand OperatorGt(MilOperand op1, MilOperand op2, MilOperand op3)  { return  MiscOperator(MilOperator.GREATER,TypeConverter, op1, op2, op3); }
        private MilCommand OperatorGe(MilOperand op1, MilOperand op2, MilOperand op3)  { return  MiscOperator(MilOperator.GREATER_EQUAL,TypeConverter, op1, op2, op3); }

        /// <summary>
        /// AND, OR and XOR are coil commands, while the arithmetic operators below are misc
        /// commands; all of them go through the two-operand collapse.
        /// </summary>
        private MilCommand OperatorAnd(MilOperand op1, MilOperand op2, MilOperand op3)   { return CoilOperator(MilOperator.ANDINST, TypeConverter, OptimizeOpreand(op1, op2, op3)); }
        private MilCommand OperatorOr( MilOperand op1, MilOperand op2, MilOperand op3)   { return CoilOperator(MilOperator.ORINST, TypeConverter, OptimizeOpreand(op1, op2, op3)); }
        private MilCommand OperatorXor(MilOperand op1, MilOperand op2, MilOperand op3)  { return CoilOperator(MilOperator.XORINST, TypeConverter, OptimizeOpreand(op1, op2, op3)); }
        /// <summary>
        /// NOT maps to CML with one source and the destination, and is never collapsed.
        /// </summary>
        private MilCommand OperatorNot(MilOperand op1, MilOperand op2)                 { return MiscOperator(MilOperator.CML, TypeConverter, op1, op2); }
          
        private MilCommand OperatorAdd(MilOperand op1, MilOperand op2, MilOperand op3)  { return  MiscOperator(MilOperator.ADDITION, TypeConverter, OptimizeOpreand(op1, op2, op3)); }
        /// <summary>
        /// Sub, Div and Mod use OptimizeOpreand1 because their source order matters. Power and Neg
        /// skip collapsing altogether.
        /// </summary>
        private MilCommand OperatorSub(MilOperand op1, MilOperand op2, MilOperand op3)  { return  MiscOperator(MilOperator.SUBTRACTION, TypeConverter, OptimizeOpreand1(op1, op2, op3)); }
        private MilCommand OperatorMul(MilOperand op1, MilOperand op2, MilOperand op3)  { return  MiscOperator(MilOperator.MULTIPLICATION, TypeConverter, OptimizeOpreand(op1, op2, op3)); }
        private MilCommand OperatorDiv(MilOperand op1, MilOperand op2, MilOperand op3)  { return  MiscOperator(MilOperator.DIVISION, TypeConverter, OptimizeOpreand1(op1, op2, op3)); }
        private MilCommand OperatorMod(MilOperand op1, MilOperand op2, MilOperand op3)  { return  MiscOperator(MilOperator.MOD, TypeConverter, OptimizeOpreand1(op1, op2, op3)); }
        private MilCommand OperatorPower(MilOperand op1, MilOperand op2, MilOperand op3)  { return  MiscOperator(MilOperator.EXPONETIATION, TypeConverter, op1, op2, op3); }
        private MilCommand OperatorNeg(MilOperand op1, MilOperand op2)                 { return MiscOperator(MilOperator.NEG, TypeConverter, op1, op2); }
        /// <summary>
        /// The operand is wrapped as MilOperandFUN (or MilOperandFB below) before spec and argument
        /// creation, so the wrapper's type and arg type are what get recorded.
        /// </summary>
        private MilCommand OperatorFunc(MilOperand op1)                          { return CoilOperator(MilOperator.FUN , TypeConverter, new MilOperand[]{new MilOperandFUN(op1)}); }
        private MilCommand OperatorFuncBlock(MilOperand op1)                     { return CoilOperator(MilOperator.FUNBLOCK , TypeConverter, new MilOperand[]{new MilOperandFB(op1)}); }

        /// <summary>
        /// END has no operands and always uses the Always condition.
        /// </summary>
        private MilCommand OperatorEnd()                                 { return CoilOperator(MilOperator.END); }


        /// <summary>
        /// Public entry points: each wraps its destination with DestOperand and forwards to the
        /// matching private builder, so the optimizers always see the destination as the last
        /// operand.
        /// </summary>
        public MilCommand       GenEnd()                                        { return OperatorEnd(); }
        public MilCommand       GenLoad(        MilOperand     src)             { return OperatorLoad(src); }
        /// <summary>
        /// OUT takes only a destination, so its single operand is wrapped as one.
        /// </summary>
        public MilCommand       GenOut(         MilOperand     dest)            { return OperatorOut(DestOperand(dest)); }
        /// <summary>
        /// May return null; see OperatorMove.
        /// </summary>
        public MilCommand       GenMove(        MilOperand     src,   MilOperand     dest) { return OperatorMove(src, DestOperand(dest)); }
        /// <summary>
        /// The count n is passed as a plain source and is not wrapped.
        /// </summary>
        public MilCommand       GenBlkMovB(     MilOperand     src,   MilOperand     dest, MilOperand n)  { return OperatorBlkMovB(src, DestOperand(dest), n);}

        public MilCommand       GenNot( MilOperand    src , MilOperand    dest)          { return OperatorNot(src, DestOperand(dest)); }
        public MilCommand       GenNeg( MilOperand    src , MilOperand    dest)          { return OperatorNeg(src, DestOperand(dest)); }

        public MilCommand       GenEq(  MilOperand    src , MilOperand    src2 , MilOperand    dest)          { return OperatorEq(src, src2, DestOperand(dest)); }
        public MilCommand       GenNe(  MilOperand    src , MilOperand    src2 , MilOperand    dest)          { return OperatorNe(src, src2, DestOperand(dest)); }
        public MilCommand       GenLt(  MilOperand    src , MilOperand    src2 , MilOperand    dest)          { return OperatorLt(src, src2, DestOperand(dest)); }
        public MilCommand       GenLe(  MilOperand    src , MilOperand    src2 , MilOperand    dest)          { return OperatorLe(src, src2, DestOperand(dest)); }
        public MilCommand       GenGt(  MilOperand    src , MilOperand    src2 , MilOperand    dest)          { return OperatorGt(src, src2, DestOperand(dest)); }
        public MilCommand       GenGe(  MilOperand    src , MilOperand    src2 , MilOperand    dest)          { return OperatorGe(src, src2, DestOperand(dest)); }

        public MilCommand       GenAnd( MilOperand    src , MilOperand    src2 , MilOperand    dest)          { return OperatorAnd(src, src2, DestOperand(dest)); }
        public MilCommand       GenOr(  MilOperand    src , MilOperand    src2 , MilOperand    dest)          { return OperatorOr(src, src2, DestOperand(dest)); }
        public MilCommand       GenXor( MilOperand    src , MilOperand    src2 , MilOperand    dest)          { return OperatorXor(src, src2, DestOperand(dest)); }

        public MilCommand       GenAdd( MilOperand    src , MilOperand    src2 , MilOperand    dest)          { return OperatorAdd(src, src2, DestOperand(dest)); }
        public MilCommand       GenSub( MilOperand    src , MilOperand    src2 , MilOperand    dest)          { return OperatorSub(src, src2, DestOperand(dest)); }
        public MilCommand       GenMul( MilOperand    src , MilOperand    src2 , MilOperand    dest)          { return OperatorMul(src, src2, DestOperand(dest)); }
        public MilCommand       GenDiv( MilOperand    src , MilOperand    src2 , MilOperand    dest)          { return OperatorDiv(src, src2, DestOperand(dest)); }
        public MilCommand       GenMod( MilOperand    src , MilOperand    src2 , MilOperand    dest)          { return OperatorMod(src, src2, DestOperand(dest)); }
        public MilCommand       GenPower( MilOperand    src , MilOperand    src2 , MilOperand    dest)          { return OperatorPower(src, src2, DestOperand(dest)); }

        /// <summary>
        /// Function and function-block calls take one operand and no destination.
        /// </summary>
        public MilCommand       GenFunc(        MilOperand     src)                     { return OperatorFunc(src); }
        public MilCommand       GenFuncBlock(   MilOperand     src)                     { return OperatorFuncBlock(src); }

        public MilCommand GenIf() { return OperatorIf(); }
        public MilCommand GenThen() { return OperatorThen(); }
        public MilCommand GenElse() { return OperatorElse(); }
        public MilCommand GenElseIf() { return OperatorElseIf(); }
        public MilCommand GenEndIf() { return OperatorEndIf(); }

        public MilCommand GenCase() { return OperatorCase(); }
        public MilCommand GenCaseOf() { return OperatorCaseOf(); }
        public MilCommand GenCaseIf() { return OperatorCaseIf(); }
        public MilCommand GenCaseThen() { return OperatorCaseThen(); }
        public MilCommand GenCaseElse() { return OperatorCaseElse(); }
        public MilCommand GenEndCase() { return OperatorEndCase(); }

        public MilCommand GenFor() { return OperatorFor(); }
        public MilCommand GenForTo() { return OperatorForTo(); }
        public MilCommand GenForBy() { return OperatorForBy(); }
        public MilCommand GenForDo() { return OperatorForDo(); }
        public MilCommand GenEndFor() { return OperatorEndFor(); }

        public MilCommand GenWhile() { return OperatorWhile(); }
        public MilCommand GenWhileDo() { return OperatorWhileDo(); }
        public MilCommand GenEndWhile() { return OperatorEndWhile(); }

        public MilCommand GenRepeat() { return OperatorRepeat(); }
        public MilCommand GenUntil() { return OperatorUntil(); }
        public MilCommand GenEndRepeat() { return OperatorEndRepeat(); }

        public MilCommand GenExit() { return OperatorExit(); }
        public MilCommand GenContinue() { return OperatorContinue(); }
        public MilCommand GenReturn() { return OperatorReturn(); }

        /// <summary>
        /// These three share the ANI operator and differ only in load type: AND, OR or LOAD, each
        /// with a single operand and the Always condition.
        /// </summary>
        public MilCommand GenAni(MilOperand src) { return LoaContactOperator(MilOperator.ANI, MilLoaType.AND, MilCondType.Always, TypeConverter, src); }
        public MilCommand GenOri(MilOperand src) { return LoaContactOperator(MilOperator.ANI, MilLoaType.OR, MilCondType.Always, TypeConverter, src); }
        public MilCommand GenLoadI(MilOperand src) { return LoaContactOperator(MilOperator.ANI, MilLoaType.LOAD, MilCondType.Always, TypeConverter, src); }

        private MilCommand LoaContactOperator(MilOperator code, MilLoaType load, MilCondType cond, ToMilArgType TypeConverter, MilOperand[] operand) {
           // Overload for compare contacts: every operand becomes a command argument with its own
           // spec, e.g. two operands for the ANI_* relations.
           return GenCommand(new MilLoaContactOperatorArg(code, load, MilCondType.Always, ToMilArgSpec(TypeConverter, operand)), operand);
        }

        private MilCommand OperatorAnd(MilOperand op1) { return LoaContactOperator(MilOperator.LOAD, MilLoaType.AND, MilCondType.Always, TypeConverter, op1); }
        private MilCommand OperatorOr(MilOperand op1) { return LoaContactOperator(MilOperator.LOAD, MilLoaType.OR, MilCondType.Always, TypeConverter, op1); }

        private MilCommand OperatorEq(MilOperand op1, MilOperand op2) { return LoaContactOperator(MilOperator.ANI_EQUAL, MilLoaType.LOAD, MilCondType.Always, TypeConverter, MilOperandArray(op1, op2)); }
        private MilCommand OperatorNe(MilOperand op1, MilOperand op2) { return LoaContactOperator(MilOperator.ANI_NOT_EQUAL, MilLoaType.LOAD, MilCondType.Always, TypeConverter, MilOperandArray(op1, op2)); }
        private MilCommand OperatorLt(MilOperand op1, MilOperand op2) { return LoaContactOperator(MilOperator.ANI_LESS, MilLoaType.LOAD, MilCondType.Always, TypeConverter, MilOperandArray(op1, op2)); }
        private MilCommand OperatorLe(MilOperand op1, MilOperand op2) { return LoaContactOperator(MilOperator.ANI_LESS_EQUAL, MilLoaType.LOAD, MilCondType.Always, TypeConverter, MilOperandArray(op1, op2)); }
        private MilCommand OperatorGt(MilOperand op1, MilOperand op2) { return LoaContactOperator(MilOperator.ANI_GREATER, MilLoaType.LOAD, MilCondType.Always, TypeConverter, MilOperandArray(op1, op2)); }
        private MilCommand OperatorGe(MilOperand op1, MilOperand op2) { return LoaContactOperator(MilOperator.ANI_GREATER_EQUAL, MilLoaType.LOAD, MilCondType.Always, TypeConverter, MilOperandArray(op1, op2)); }

        /// <summary>
        /// Single-operand contacts using the LOAD operator, combined with load type AND or OR.
        /// </summary>
        public MilCommand GenAnd2(MilOperand src) { return LoaContactOperator(MilOperator.LOAD, MilLoaType.AND, MilCondType.Always, TypeConverter, src); }
        public MilCommand GenOr2(MilOperand src) { return LoaContactOperator(MilOperator.LOAD, MilLoaType.OR, MilCondType.Always, TypeConverter, src); }
        /// <summary>
        /// Compare contacts with two sources and no destination, under load type LOAD; each
        /// relation picks its own ANI_* operator.
        /// </summary>
        public MilCommand GenEq2(MilOperand src, MilOperand src2) { return LoaContactOperator(MilOperator.ANI_EQUAL, MilLoaType.LOAD, MilCondType.Always, TypeConverter, MilOperandArray(src, src2)); }
        public MilCommand GenNe2(MilOperand src, MilOperand src2) { return LoaContactOperator(MilOperator.ANI_NOT_EQUAL,MilLoaType.LOAD, MilCondType.Always, TypeConverter, MilOperandArray(src, src2));}
        public MilCommand GenLt2(MilOperand src, MilOperand src2) { return LoaContactOperator(MilOperator.ANI_LESS, MilLoaType.LOAD, MilCondType.Always, TypeConverter, MilOperandArray(src, src2));}
        public MilCommand GenLe2(MilOperand src, MilOperand src2) { return LoaContactOperator(MilOperator.ANI_LESS_EQUAL,MilLoaType.LOAD, MilCondType.Always, TypeConverter, MilOperandArray(src, src2));}
        public MilCommand GenGt2(MilOperand src, MilOperand src2) { return LoaContactOperator(MilOperator.ANI_GREATER, MilLoaType.LOAD, MilCondType.Always, TypeConverter, MilOperandArray(src, src2));}
        public MilCommand GenGe2(MilOperand src, MilOperand src2) { return LoaContactOperator(MilOperator.ANI_GREATER_EQUAL, MilLoaType.LOAD, MilCondType.Always, TypeConverter, MilOperandArray(src, src2));}

        /// <summary>
        /// The same compare contacts combined with load type AND, e.g. GenAndLt(a, b) builds
        /// ANI_LESS with MilLoaType.AND.
        /// </summary>
        public MilCommand GenAndEq(MilOperand src, MilOperand src2) { return LoaContactOperator(MilOperator.ANI_EQUAL, MilLoaType.AND, MilCondType.Always, TypeConverter, MilOperandArray(src, src2));}
        public MilCommand GenAndNe(MilOperand src, MilOperand src2) { return LoaContactOperator(MilOperator.ANI_NOT_EQUAL,MilLoaType.AND, MilCondType.Always, TypeConverter, MilOperandArray(src, src2));}
        public MilCommand GenAndGe(MilOperand src, MilOperand src2) { return LoaContactOperator(MilOperator.ANI_GREATER_EQUAL,MilLoaType.AND, MilCondType.Always, TypeConverter, MilOperandArray(src, src2));}
        public MilCommand GenAndGt(MilOperand src, MilOperand src2) { return LoaContactOperator(MilOperator.ANI_GREATER,MilLoaType.AND, MilCondType.Always, TypeConverter, MilOperandArray(src, src2));}
        public MilCommand GenAndLe(MilOperand src, MilOperand src2) { return LoaContactOperator(MilOperator.ANI_LESS_EQUAL,MilLoaType.AND, MilCondType.Always, TypeConverter, MilOperandArray(src, src2));}
        public MilCommand GenAndLt(MilOperand src, MilOperand src2) { return LoaContactOperator(MilOperator.ANI_LESS,MilLoaType.AND, MilCondType.Always, TypeConverter, MilOperandArray(src, src2));}

        /// <summary>
        /// The same compare contacts combined with load type OR.
        /// </summary>
        public MilCommand GenOrEq(MilOperand src, MilOperand src2) { return LoaContactOperator(MilOperator.ANI_EQUAL, MilLoaType.OR, MilCondType.Always, TypeConverter, MilOperandArray(src, src2));}
        public MilCommand GenOrNe(MilOperand src, MilOperand src2) { return LoaContactOperator(MilOperator.ANI_NOT_EQUAL,MilLoaType.OR, MilCondType.Always, TypeConverter, MilOperandArray(src, src2));}
        public MilCommand GenOrGe(MilOperand src, MilOperand src2) { return LoaContactOperator(MilOperator.ANI_GREATER_EQUAL,MilLoaType.OR, MilCondType.Always, TypeConverter, MilOperandArray(src, src2));}
        public MilCommand GenOrGt(MilOperand src, MilOperand src2) { return LoaContactOperator(MilOperator.ANI_GREATER,MilLoaType.OR, MilCondType.Always, TypeConverter, MilOperandArray(src, src2));}
        public MilCommand GenOrLe(MilOperand src, MilOperand src2) { return LoaContactOperator(MilOperator.ANI_LESS_EQUAL,MilLoaType.OR, MilCondType.Always, TypeConverter, MilOperandArray(src, src2));}
        public MilCommand GenOrLt(MilOperand src, MilOperand src2) { return LoaContactOperator(MilOperator.ANI_LESS,MilLoaType.OR, MilCondType.Always, TypeConverter, MilOperandArray(src, src2));}


        /// <summary>
        /// Classifies a finished command as unsafe by its operator. A LOAD is unsafe unless it is
        /// the SM 400 load, and the listed control-flow operators always are. ELSE and CASE_ELSE
        /// depend on two options, and ANI contacts count only when built as load/contact args with
        /// the Always condition. Every operator not listed, such as MOVE or THEN, returns false.
        /// </summary>
        public bool IsUnsafeHwBInst(MilCommand Inst) {
           switch (Inst.Operator.Operator) {
              case MilOperator.LOAD:
              {
                 // Exact inverse of the LOAD case in IsSafeHwBInst, so any LOAD falls into exactly
                 // one of the two classes.
                 return !IsLoadSM400(Inst);
              }

              case MilOperator.PDI:
              case MilOperator.NDI:
              case MilOperator.ELSE_IF:
              case MilOperator.END_IF:
              case MilOperator.CASE_IF:
              case MilOperator.END_CASE:
              case MilOperator.END_FOR:
              case MilOperator.WHILE:
              case MilOperator.END_WHILE:
              case MilOperator.REPEAT:
              case MilOperator.END_REPEAT:
              {
                  return true;
              }

              case MilOperator.ELSE:
              case MilOperator.CASE_ELSE:
              {
                 // canSkipStElseLdSM400 false gives unsafe; true together with isOptimizeLevel2
                 // gives not unsafe; true without it gives unsafe. IsSafeHwBInst returns the
                 // opposite in each of these cases.
                 if( !option.canSkipStElseLdSM400 ){
                    return true;
                 } else {
                    return !option.isOptimizeLevel2;
                 }
              }
              case MilOperator.ANI:
              case MilOperator.ANI_EQUAL:
              case MilOperator.ANI_NOT_EQUAL:
              case MilOperator.ANI_LESS:
              case MilOperator.ANI_LESS_EQUAL:
              case MilOperator.ANI_GREATER:
              case MilOperator.ANI_GREATER_EQUAL: {
                    // An ANI-family command whose operator arg is not a MilLoaContactOperatorArg,
                    // or whose condition is not Always, is not counted as unsafe.
                    MilLoaContactOperatorArg args = Inst.Operator as MilLoaContactOperatorArg;

                    if( args == null){
                       return false;
                    }
                    if( args.CondType != MilCondType.Always){
                       return false;
                    }
                    return true;
                }
              
           }
           return false;
        }


        /// <summary>
        /// Matches only a contact with LOAD type and Always condition whose first argument's
        /// variable is a Device with symbol SM and address 400. Any other shape returns false.
        /// </summary>
        private bool IsLoadSM400(MilCommand Inst) {
           MilLoaContactOperatorArg op = Inst.Operator as MilLoaContactOperatorArg;
           if (op == null) {
              return false;
           }
           if (op.LoaType != MilLoaType.LOAD) {
              return false;
           }
           if (op.CondType != MilCondType.Always) {
              return false;
           }

           // The first argument is cast with "as" and read at once; only its variable is then
           // tested for being a Device.
           Device dev = (Inst.GetArg(0) as MilVariableArg).Variable as Device;

           if (dev == null) {
              return false;
           }

           if (dev.Symbol != DeviceSymbol.SM) {
              return false;
           }

           if (dev.Address != 400) {
              return false;
           }

           return true;
        }

        /// <summary>
        /// The safe set is the SM 400 LOAD, the THEN, CASE_THEN, FOR_DO and WHILE_DO markers, and
        /// ELSE/CASE_ELSE only when both options allow it. An operator can be neither safe nor
        /// unsafe: MOVE, IF and FOR return false from both predicates, and ANI contacts are never
        /// safe.
        /// </summary>
        public bool IsSafeHwBInst(MilCommand Inst) {
           switch ( Inst.Operator.Operator) {


              case MilOperator.LOAD: {
                    return IsLoadSM400(Inst);
                }

              case MilOperator.THEN:
              case MilOperator.CASE_THEN:
              case MilOperator.FOR_DO:
              case MilOperator.WHILE_DO:
              {
                 return true;
              }

              case MilOperator.ELSE:
              case MilOperator.CASE_ELSE:{
                 // Mirror of the ELSE rule in IsUnsafeHwBInst: true only when canSkipStElseLdSM400
                 // and isOptimizeLevel2 are both set.
                 if( !option.canSkipStElseLdSM400 ){
                    return false;
                 } else {
                    return option.isOptimizeLevel2;
                 }
              }
              default:
                 break;
           }
           return false;
        }

    }

}
