/*
 * Translates a parsed Structured Text program into a flat MilSequence. Generate seeds the
 * sequence, and every node's Perform or GenOperand callback appends elements through MilOutput.
 * Statement visitors frame control flow with marker commands from MilCodeGenerator and, before
 * conditions and bodies, emit a TRUE load unless HwBRegStatus is already set. Expression visitors
 * share GenExpr1/GenExpr2, which either write each result into a destination or temporary or,
 * under level-2 optimisation, emit a direct load/and/or chain gated by bOptimize/bNoOptimize,
 * which InitOptimizeFlg resets per statement. Function calls run as: argument evaluation, start
 * annotation, input assignments, call, output assignments, end annotation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.CodeGeneration;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;
using static Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.TempManager;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Semantic;
using Function = Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model.Function;
using FunctionBlock = Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model.FunctionBlock;
using Label = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Label;
using DataType = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType;
using Location = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.Location;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.CodeGeneration
{
	/// <summary>
	/// Each model node calls back into the matching Perform overload, and the returned Operand is
	/// usually the MilOperand that holds the node's value. All fields below are mutable translation
	/// state shared across those callbacks.
	/// </summary>
	internal class MilCodeTranslator : MilOperandTranslator, ICompileUnitProcessor, IOperandProcessor, IStatementProcessor, IExprProcessor
	{
		/// <summary>
		/// The delegate shapes match MilCodeGenerator and annotation builders, so a visitor can
		/// pass a method group such as generator.GenAdd. GenCommand2 is (operand, destination) for
		/// unary nodes, and GenCommand3 is (left, right, destination) for binary ones.
		/// </summary>
		private delegate MilAnnotation GenAnnotation();

		private delegate MilAnnotation GenAnnotation1(MilOperand op1);

		private delegate MilCommand GenCommand1(MilOperand op1);

		private delegate MilCommand GenCommand2(MilOperand op1, MilOperand op2);

		private delegate MilCommand GenCommand3(MilOperand op1, MilOperand op2, MilOperand op3);

		/// <summary>
		/// Bundles the three builders that differ between a plain function call and a
		/// function-block call; GetFunctionCallGenerator fills it.
		/// </summary>
		private class FunctionCallGenerator
		{
			public GenAnnotation1 GenStart;

			public GenAnnotation GenEnd;

			public GenCommand1 GenFunc;
		}

		protected CompileOption option;

		protected Dictionaries Dictionaries;

		protected IAdapter Adapter;

		/// <summary>
		/// This field hides the base class's generator: instructions are emitted with this
		/// instance, while GenOperandTemp creates operands through base.generator.
		/// </summary>
		private MilCodeGenerator generator;

		/// <summary>
		/// Captured once in the constructor; this is the default scope for temporaries when no
		/// explicit scope is passed, not the scope current at the time of the call.
		/// </summary>
		protected ITempScope TempManager;

		/// <summary>
		/// Holds mAndExpr or mOrExpr while the NOT operand of an optimised AND/OR is generated, so
		/// OptmExpr1 emits GenAni or GenOri instead of GenLoadI; OptmExpr1 clears it after one use.
		/// </summary>
		protected int bNotExpr;

		/// <summary>
		/// Set to mAndExpr or mOrExpr only for the span in which OptmLogicExpr2 generates a
		/// comparison child, and reset to 0 right after.
		/// </summary>
		protected int bCompExpr;

		/// <summary>
		/// bLeftOpe/bRightOpe are true only while OptmLogicExpr2 generates a NOT or comparison
		/// child on that side; IsCheckOptimize(Expr1) requires one of them, so a NOT is optimised
		/// only as a direct operand of an optimised AND/OR.
		/// </summary>
		protected bool bLeftOpe;

		protected bool bRightOpe;

		/// <summary>
		/// bOptimize records a positive optimisation decision and bNoOptimize a veto. Once either
		/// is set, both IsCheckOptimize overloads return the cached answer until InitOptimizeFlg or
		/// an explicit setter clears it.
		/// </summary>
		protected bool bOptimize;

		protected bool bNoOptimize;

		/// <summary>
		/// Nesting depth of Perform(FunctionCall); any non-zero depth makes both IsCheckOptimize
		/// overloads veto optimisation.
		/// </summary>
		protected int funcCallStack;

		/// <summary>
		/// Set true when MilOutput emits a command that generator.IsSafeHwBInst accepts. It is set
		/// false by IsUnsafeHwBInst commands, at the start of Generate, and after certain calls.
		/// While it is true, GenLoadSM400 emits nothing unless forced.
		/// </summary>
		protected bool HwBRegStatus;

		/// <summary>
		/// The masks are distinct bits (1, 16, 256, 4096), so they can be tested independently with
		/// &amp;.
		/// </summary>
		protected int mAndExpr = 1;

		protected int mOrExpr = 16;

		protected int mXorExpr = 256;

		protected int mCompExpr = 4096;

		/// <summary>
		/// The output being built. Generate replaces it, and GenTempDefinition swaps it for a new
		/// sequence with definitions prepended.
		/// </summary>
		private MilSequence milSequence;

		/// <summary>
		/// Callee names whose returned BOOL array defaults to 16 elements (below) or 32 elements
		/// (next list) in GetReturnArrayDataType.
		/// </summary>
		private static List<string> BitArray16Function = new List<string> { "INT_TO_BITARR", "INT_TO_BITARR_E" };

		private static List<string> BitArray32Function = new List<string> { "DINT_TO_BITARR", "DINT_TO_BITARR_E", "CPY_BITARR", "CPY_BITARR_E" };

		/// <summary>
		/// One-shot flag: set per call when the callee is an IndexedReference, and consumed and
		/// cleared by the next GenIndex(OperandList), so only the first index list goes through the
		/// permanent-temp path.
		/// </summary>
		private bool genFBInstance;

		/// <summary>
		/// Scope for the permanent temps that hold computed function-block instance indexes; it is
		/// captured after the call's own scope has been entered.
		/// </summary>
		private ITempScope genFBTempScope;

		public MilCodeTranslator(CompileOption option, Dictionaries Dictionaries, IAdapter Adapter)
		{
			this.option = option;
			this.Dictionaries = Dictionaries;
			this.Adapter = Adapter;
			generator = new MilCodeGenerator(option);
			// Snapshot of the current temp scope at construction; see the TempManager field.
			TempManager = this.Dictionaries.TempManager.GetCurrentScope();
		}

		public void SetLocation(MilFrontEndElement inst, Location location)
		{
			// The adapter converts the checker's Location into the form stored on emitted
			// elements.
			inst.SourceLocation = Adapter.TranslateSourceLocation(location);
		}

		/// <summary>
		/// With temp reuse off, no nesting happens, and every temporary lands in whatever scope is
		/// current, so nothing is reclaimed per expression.
		/// </summary>
		private void EnterTempScoop()
		{
			if (option.isOptimizeReuseTemp)
			{
				Dictionaries.TempManager.OpenScoop();
			}
		}

		private void LeaveTempScoop()
		{
			if (option.isOptimizeReuseTemp)
			{
				Dictionaries.TempManager.CloseScope();
			}
		}

		/// <summary>
		/// Callers take this before EnterTempScoop so that a result temp is created in the outer
		/// scope and outlives the inner scope closed by LeaveTempScoop.
		/// </summary>
		private ITempScope GetTempScoop()
		{
			return Dictionaries.TempManager.GetCurrentScope();
		}

		protected bool GetOptimizeFlg()
		{
			return bOptimize;
		}

		protected void SetOptimizeFlg(bool Flg)
		{
			bOptimize = Flg;
		}

		protected bool GetNoOptimizeFlg()
		{
			return bNoOptimize;
		}

		protected void SetNoOptimizeFlg(bool Flg)
		{
			bNoOptimize = Flg;
		}

		/// <summary>
		/// True while at least one FunctionCall is being generated.
		/// </summary>
		protected bool GetFuncCallFlg()
		{
			return funcCallStack > 0;
		}

		protected void PushFuncCallStack()
		{
			funcCallStack++;
		}

		protected void PopFuncCallStack()
		{
			funcCallStack--;
		}

		protected void ClearFuncCallStack()
		{
			funcCallStack = 0;
		}

		/// <summary>
		/// Clears every optimisation flag and the call depth, so a decision or veto from one
		/// statement cannot carry into the next.
		/// </summary>
		private void InitOptimizeFlg()
		{
			bNotExpr = 0;
			bCompExpr = 0;
			bLeftOpe = false;
			bRightOpe = false;
			SetOptimizeFlg(Flg: false);
			SetNoOptimizeFlg(Flg: false);
			ClearFuncCallStack();
		}

		private MilOperand GenOperandTemp(DataType type, ITempScope Manager = null)
		{
			// Uses the explicit scope when given, otherwise the constructor-time TempManager.
			Label label = (Manager ?? TempManager).CreateTemp(type);
			return base.generator.GenOperand(type, label);
		}

		private MilOperand GenOperandPermanentTemp(DataType type, ITempScope Manager = null)
		{
			// Permanent temps are never released by FreeOperandTemp.
			Label label = (Manager ?? TempManager).CreatePermanentTemp(type);
			return base.generator.GenOperand(type, label);
		}

		/// <summary>
		/// Releases only non-permanent TempLabel operands, and only when temp reuse is on; any
		/// other operand is ignored.
		/// </summary>
		private void FreeOperandTemp(MilOperand ope)
		{
			if (option.isOptimizeReuseTemp && ope is MilOperandLabel { Label: TempLabel label } && !label.IsPermanentTemp())
			{
				label.Free();
			}
		}

		/// <summary>
		/// Rebuilds the output as definitions, body, frees. Example: with temps T1 and T2 and body
		/// B, the result is define T1, define T2, B, free T1, free T2. The frees are appended to
		/// the old sequence before it is copied behind the definitions. The annotations carry an
		/// empty Location. Skipped entirely in multi-body mode.
		/// </summary>
		private void GenTempDefinition()
		{
			if (!option.UsedMultiBody)
			{
				Location location = new Location();
				MilSequence milSequence = new MilSequence(new MilElement[0]);
				// Runs after the body has been generated, so every temp created during generation
				// is listed.
				foreach (TempLabel item in Dictionaries.TempManager.GetDefinition())
				{
					MilAnnotation milAnnotation = MilAnnotationGenerator.GenTempDefine(item);
					SetLocation(milAnnotation, location);
					milSequence.Elements.Add(milAnnotation);
					MilAnnotation milAnnotation2 = MilAnnotationGenerator.GenTempFree(item);
					SetLocation(milAnnotation2, location);
					this.milSequence.Elements.Add(milAnnotation2);
				}
				milSequence.Elements.AddRange(this.milSequence.Elements);
				this.milSequence = milSequence;
			}
		}

		protected bool IsSafeHwB()
		{
			return HwBRegStatus;
		}

		protected void SetSafeHwB()
		{
			HwBRegStatus = true;
		}

		protected void SetUnsafeHwB()
		{
			HwBRegStatus = false;
		}

		/// <summary>
		/// Null elements are dropped silently. Because the unsafe test runs second, a command that
		/// both checks accept leaves HwBRegStatus false.
		/// </summary>
		private void MilOutput(Location location, MilFrontEndElement inst)
		{
			if (inst != null)
			{
				SetLocation(inst, location);
				milSequence.Elements.Add(inst);
				if (inst is MilCommand cmd)
				{
					if (generator.IsSafeHwBInst(cmd))
					{
						SetSafeHwB();
					}
					if (generator.IsUnsafeHwBInst(cmd))
					{
						SetUnsafeHwB();
					}
				}
			}
		}

		/// <summary>
		/// The block level starts at -1 before the program's first StatementList calls EnterBlock,
		/// and HwBRegStatus starts false, so the first statement always emits a TRUE load.
		/// </summary>
		public MilSequence Generate(Operand program)
		{
			milSequence = new MilSequence(new MilElement[0]);
			generator.InitBlockLevel(-1);
			SetUnsafeHwB();
			program.Gen(this);
			return milSequence;
		}

		/// <summary>
		/// Emits a load of the BOOL literal TRUE, building its operand through this visitor. It is
		/// skipped when HwBRegStatus is true, unless force is set.
		/// </summary>
		private void GenLoadSM400(Location location, bool force = false)
		{
			if (!force && IsSafeHwB())
			{
				return;
			}
			LogicalLiteral expr = new LogicalLiteral
			{
				Value = true,
				Type = DataType.BOOL
			};
			MilOutput(location, generator.GenLoad(expr.GenOperand(this)));
		}

		/// <summary>
		/// Uses dest[0] when it is a MilOperand (for example, the assignment target passed by
		/// Perform(AssignmentExpr)); otherwise it creates a temp in Manager, or in the default
		/// scope when Manager is null.
		/// </summary>
		private MilOperand GetDest(Operand[] dest, DataType type, ITempScope Manager = null)
		{
			MilOperand milOperand = null;
			if (dest != null && dest.Length != 0)
			{
				milOperand = dest[0] as MilOperand;
			}
			if (milOperand == null)
			{
				milOperand = GenOperandTemp(type, Manager);
			}
			return milOperand;
		}

		private bool ExistDest(Operand[] dest)
		{
			if (dest != null && dest.Length != 0 && dest[0] is MilOperand)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Perform(AssignmentExpr) passes (target, assignment) as dest, so dest[1] gives the
		/// assignment's location and the emitted command is attributed to the whole statement
		/// rather than to the right-hand expression.
		/// </summary>
		private Location GetLocation(Operand expr, Operand[] dest)
		{
			if (dest != null && dest.Length > 1)
			{
				return dest[1].Location;
			}
			return expr.Location;
		}

		/// <summary>
		/// Generates a unary node. Without level-2 optimisation, or when IsCheckOptimize vetoes,
		/// the operand is generated, a destination is picked, and gen(op, dest) is emitted. With an
		/// optimisation decision, OptmExpr1 is tried first; if it returns null, the plain form is
		/// used. The destination temp is taken from the scope captured before EnterTempScoop, so it
		/// survives LeaveTempScoop.
		/// </summary>
		private Operand GenExpr1(Expr1 expr, Operand[] dest, GenCommand2 gen)
		{
			MilOperand milDest = null;
			ITempScope tempScoop = GetTempScoop();
			EnterTempScoop();
			if (!option.isOptimizeLevel2)
			{
				MilOperand op = expr.left.GenOperand(this);
				milDest = GetDest(dest, expr.Type, tempScoop);
				MilOutput(GetLocation(expr, dest), gen(op, milDest));
			}
			else if (IsCheckOptimize(expr))
			{
				milDest = OptmExpr1(expr, dest, gen);
				if (milDest == null)
				{
					MilOperand op2 = expr.left.GenOperand(this);
					milDest = GetDest(dest, expr.Type, tempScoop);
					MilOutput(GetLocation(expr, dest), gen(op2, milDest));
				}
			}
			else
			{
				MilOperand op3 = expr.left.GenOperand(this);
				milDest = GetDest(dest, expr.Type, tempScoop);
				MilOutput(GetLocation(expr, dest), gen(op3, milDest));
			}
			LeaveTempScoop();
			return milDest;
		}

		/// <summary>
		/// Emits the NOT operand as a negated contact: GenAni when bNotExpr marks an AND join,
		/// GenOri for an OR join, and GenLoadI otherwise. When dest is empty it returns the plain
		/// operand, which serves only as a non-null marker; the caller relies on bOptimize to skip
		/// loading it.
		/// </summary>
		private MilOperand OptmExpr1(Expr1 expr, Operand[] dest, GenCommand2 gen)
		{
			MilOperand milDest = null;
			if (GetNoOptimizeFlg())
			{
				return null;
			}
			MilOperand milOperand = expr.left.GenOperand(this);
			// Tested in AND-then-OR order; OptmLogicExpr2 sets at most one of the two masks at a
			// time.
			if ((bNotExpr & mAndExpr) != 0)
			{
				MilOutput(expr.Location, generator.GenAni(milOperand));
			}
			else if ((bNotExpr & mOrExpr) != 0)
			{
				MilOutput(expr.Location, generator.GenOri(milOperand));
			}
			else
			{
				MilOutput(expr.Location, generator.GenLoadI(milOperand));
			}
			bNotExpr = 0;
			if (dest.Length != 0)
			{
				milDest = dest[0] as MilOperand;
				if (milDest != null)
				{
					MilOutput(expr.Location, generator.GenOut(milDest));
				}
			}
			else
			{
				milDest = milOperand;
			}
			return milDest;
		}

		/// <summary>
		/// Binary counterpart of GenExpr1: left is generated before right, and then the destination
		/// is picked, so operand temps from both children sit in the inner scope and only the
		/// result temp sits in the outer one.
		/// </summary>
		private Operand GenExpr2(Expr2 expr, Operand[] dest, GenCommand3 gen)
		{
			MilOperand milDest = null;
			ITempScope tempScoop = GetTempScoop();
			EnterTempScoop();
			if (!option.isOptimizeLevel2)
			{
				MilOperand milOperand = expr.left.GenOperand(this);
				MilOperand milOperand2 = expr.right.GenOperand(this);
				milDest = GetDest(dest, expr.Type, tempScoop);
				MilOutput(GetLocation(expr, dest), gen(milOperand, milOperand2, milDest));
			}
			else if (IsCheckOptimize(expr))
			{
				milDest = OptmExpr2(expr, dest, gen);
				if (milDest == null)
				{
					MilOperand milOperand3 = expr.left.GenOperand(this);
					MilOperand milOperand4 = expr.right.GenOperand(this);
					milDest = GetDest(dest, expr.Type, tempScoop);
					MilOutput(GetLocation(expr, dest), gen(milOperand3, milOperand4, milDest));
				}
			}
			else
			{
				MilOperand milOperand5 = expr.left.GenOperand(this);
				MilOperand milOperand6 = expr.right.GenOperand(this);
				milDest = GetDest(dest, expr.Type, tempScoop);
				MilOutput(GetLocation(expr, dest), gen(milOperand5, milOperand6, milDest));
			}
			LeaveTempScoop();
			return milDest;
		}

		private bool IsNotExpr(Expr1 expr)
		{
			if (expr == null)
			{
				return false;
			}
			if (expr is NotExpr)
			{
				return true;
			}
			return false;
		}

		private bool IsLogicExpr(Expr2 expr)
		{
			if (expr == null)
			{
				return false;
			}
			if (expr is AndExpr || expr is OrExpr)
			{
				return true;
			}
			return false;
		}

		private bool IsCompExpr(Expr2 expr)
		{
			if (expr == null)
			{
				return false;
			}
			if (expr is NeExpr || expr is LtExpr || expr is LeExpr || expr is GeExpr || expr is GtExpr || expr is EqExpr)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Only integer, logical and hex literals count here; IsOptimizableVariable's index test
		/// uses the wider Literal base type.
		/// </summary>
		private bool IsLiteral(Operand ope)
		{
			if (ope == null)
			{
				return false;
			}
			if (ope is IntLiteral || ope is LogicalLiteral || ope is HexLiteral)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// A bit temp is a TempLabel operand of VariableType W_RELATIVE; OptmLogicExpr2 uses this
		/// to skip a redundant load of such a temp.
		/// </summary>
		private bool IsBitTemp(MilOperand ope)
		{
			if (ope == null)
			{
				return false;
			}
			if (ope.VariableType != VariableType.W_RELATIVE)
			{
				return false;
			}
			if (!(ope is MilOperandLabel milOperandLabel))
			{
				return false;
			}
			if (!(milOperandLabel.Label is TempLabel))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Recursive test of whether an operand is a plain device or label reference. Bit and word
		/// references defer to their variable, an indexed reference needs an acceptable array and
		/// every index acceptable or a Literal, and a membered reference defers to its struct. For
		/// example, arr[i].x with label i passes, while arr[f(x)] fails because a call is neither.
		/// </summary>
		private bool IsOptimizableVariable(Operand ope)
		{
			if (ope == null)
			{
				return false;
			}
			if (ope is BitReference || ope is WordReference || ope is IndirectReference || ope is IndexReference || ope is UnitReference)
			{
				if (ope is BitReference)
				{
					return IsOptimizableVariable((ope as BitReference).Variable);
				}
				if (ope is WordReference)
				{
					return IsOptimizableVariable((ope as WordReference).Variable);
				}
				return true;
			}
			if (ope is LabelReference || ope is DeviceReference || ope is MemberReference || ope is IndexedReference || ope is MemberedReference)
			{
				if (ope is IndexedReference)
				{
					foreach (Operand item in (ope as IndexedReference).IndexList.List)
					{
						if (!IsOptimizableVariable(item) && !(item is Literal))
						{
							return false;
						}
					}
					return IsOptimizableVariable((ope as IndexedReference).Array);
				}
				if (ope is MemberedReference)
				{
					return IsOptimizableVariable((ope as MemberedReference).Struct);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Decides whether a NOT may be emitted as a negated contact. It requires a BOOL operand
		/// that is not a call, function block or nested expression, no enclosing function call, and
		/// bLeftOpe or bRightOpe set by an optimising AND/OR parent. Each rejection also sets the
		/// bNoOptimize veto, and success sets bOptimize.
		/// </summary>
		private bool IsCheckOptimize(Expr1 expr)
		{
			if (expr == null)
			{
				SetNoOptimizeFlg(Flg: true);
				SetOptimizeFlg(Flg: false);
				return false;
			}
			// A decision already taken is reused: true only if there is no veto.
			if (GetOptimizeFlg() || GetNoOptimizeFlg())
			{
				if (!GetNoOptimizeFlg())
				{
					return true;
				}
				return false;
			}
			if (!(expr is NotExpr))
			{
				SetNoOptimizeFlg(Flg: true);
				SetOptimizeFlg(Flg: false);
				return false;
			}
			if (GetFuncCallFlg())
			{
				SetNoOptimizeFlg(Flg: true);
				SetOptimizeFlg(Flg: false);
				return false;
			}
			if (!(expr.left.Type is DataTypeBOOL))
			{
				SetNoOptimizeFlg(Flg: true);
				SetOptimizeFlg(Flg: false);
				return false;
			}
			if (expr.left is FunctionCall || expr.left is FunctionBlock)
			{
				SetNoOptimizeFlg(Flg: true);
				SetOptimizeFlg(Flg: false);
				return false;
			}
			if (expr.left is Expr2 || expr.left is Expr1)
			{
				SetNoOptimizeFlg(Flg: true);
				SetOptimizeFlg(Flg: false);
				return false;
			}
			if (!bRightOpe && !bLeftOpe)
			{
				SetNoOptimizeFlg(Flg: true);
				SetOptimizeFlg(Flg: false);
				return false;
			}
			SetOptimizeFlg(Flg: true);
			return true;
		}

		/// <summary>
		/// Decides whether a whole AND/OR/comparison tree can become one contact chain. It rejects
		/// XOR and arithmetic at the top, any enclosing call, a logic node whose own Type is not
		/// BOOL, and a right child that repeats the parent operator, such as a AND (b AND c). Each
		/// side must be a checked nested logic node, an optimisable comparison, a NOT of a BOOL
		/// variable or literal, or a plain variable or literal.
		/// </summary>
		private bool IsCheckOptimize(Expr2 expr)
		{
			bool flag = false;
			bool Flg = false;
			if (GetOptimizeFlg() || GetNoOptimizeFlg())
			{
				if (!GetNoOptimizeFlg())
				{
					return true;
				}
				return false;
			}
			if (expr == null)
			{
				SetNoOptimizeFlg(Flg: true);
				SetOptimizeFlg(Flg: false);
				return false;
			}
			if (!IsLogicExpr(expr) && !IsCompExpr(expr))
			{
				SetNoOptimizeFlg(Flg: true);
				SetOptimizeFlg(Flg: false);
				return false;
			}
			if (GetFuncCallFlg())
			{
				SetNoOptimizeFlg(Flg: true);
				SetOptimizeFlg(Flg: false);
				return false;
			}
			// Note that the BOOL test reads expr.left.Type, so the left operand's type decides
			// this for the whole logic node.
			if (IsLogicExpr(expr) && (!(expr.left.Type is DataTypeBOOL) || (expr is AndExpr && expr.right is AndExpr) || (expr is OrExpr && expr.right is OrExpr)))
			{
				SetNoOptimizeFlg(Flg: true);
				SetOptimizeFlg(Flg: false);
				return false;
			}
			if (IsCompExpr(expr) && !IsOptimizableCompExpr(expr))
			{
				Flg = true;
			}
			if (Flg)
			{
				SetNoOptimizeFlg(Flg: true);
				SetOptimizeFlg(Flg: false);
				return false;
			}
			// Example: for (a AND NOT b) OR (c < 5), the left AndExpr passes its own recursive
			// check, and the right LtExpr passes IsOptimizableCompExpr (variable against literal)
			// and its recursive check, so the whole tree is approved.
			Expr2 expr2 = expr.left as Expr2;
			Expr1 expr3 = expr.left as Expr1;
			if (expr2 != null)
			{
				if (IsLogicExpr(expr2))
				{
					// The recursive call sets bOptimize on success; clearing it afterwards stops
					// the sibling check from returning that cached true without being examined.
					if (!IsCheckOptimize(expr2))
					{
						Flg = true;
					}
					SetOptimizeFlg(Flg: false);
				}
				else if (IsCompExpr(expr2))
				{
					if (!IsOptimizableCompExpr(expr2))
					{
						Flg = true;
					}
					else
					{
						if (!IsCheckOptimize(expr2))
						{
							Flg = true;
						}
						SetOptimizeFlg(Flg: false);
					}
				}
				else
				{
					Flg = true;
				}
			}
			else if (expr3 != null)
			{
				if (IsNotExpr(expr3))
				{
					// flag remembers that the left side is a NOT, so a NOT on the right is
					// rejected below; NOT a AND NOT b stays unoptimised.
					if (expr3.left.Type is DataTypeBOOL && (IsOptimizableVariable(expr3.left) || IsLiteral(expr3.left)))
					{
						flag = true;
					}
					else
					{
						Flg = true;
					}
				}
				else
				{
					Flg = true;
				}
			}
			else if (expr.left is FunctionCall || expr.left is FunctionBlock)
			{
				Flg = true;
			}
			else if (!IsOptimizableVariable(expr.left) && !IsLiteral(expr.left))
			{
				Flg = true;
			}
			if (Flg)
			{
				SetNoOptimizeFlg(Flg: true);
				SetOptimizeFlg(Flg: false);
				return false;
			}
			Expr2 expr4 = expr.right as Expr2;
			Expr1 expr5 = expr.right as Expr1;
			if (expr4 != null)
			{
				if (IsLogicExpr(expr4))
				{
					if (!IsCheckOptimize(expr4))
					{
						Flg = true;
					}
					SetOptimizeFlg(Flg: false);
				}
				else if (IsCompExpr(expr4))
				{
					if (!IsOptimizableCompExpr(expr4))
					{
						Flg = true;
					}
					else
					{
						if (!IsCheckOptimize(expr4))
						{
							Flg = true;
						}
						SetOptimizeFlg(Flg: false);
					}
				}
				else
				{
					Flg = true;
				}
			}
			else if (expr5 != null)
			{
				if (IsNotExpr(expr5))
				{
					if (flag)
					{
						Flg = true;
					}
					else if (!(expr5.left.Type is DataTypeBOOL) || (!IsOptimizableVariable(expr5.left) && !IsLiteral(expr5.left)))
					{
						Flg = true;
					}
				}
				else
				{
					Flg = true;
				}
			}
			else if (expr.right is FunctionCall || expr.right is FunctionBlock)
			{
				Flg = true;
			}
			else if (!IsOptimizableVariable(expr.right) && !IsLiteral(expr.right))
			{
				Flg = true;
			}
			if (Flg)
			{
				SetNoOptimizeFlg(Flg: true);
				SetOptimizeFlg(Flg: false);
				return false;
			}
			SetOptimizeFlg(Flg: true);
			return true;
		}

		/// <summary>
		/// Both sides must be variables or literals, and two variables are rejected when either
		/// side is BOOL. For example, x = 5 and b1 = TRUE pass, but b1 = b2 with BOOL variables
		/// does not.
		/// </summary>
		private bool IsOptimizableCompExpr(Expr2 expr)
		{
			if ((!IsOptimizableVariable(expr.left) && !IsLiteral(expr.left)) || (!IsOptimizableVariable(expr.right) && !IsLiteral(expr.right)))
			{
				return false;
			}
			if ((expr.left.Type is DataTypeBOOL || expr.right.Type is DataTypeBOOL) && IsOptimizableVariable(expr.left) && IsOptimizableVariable(expr.right))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Emits an approved AND/OR as a contact chain, left side first and then right side.
		/// Comparison children run with bCompExpr naming the joining operator. A NOT child runs
		/// with bLeftOpe/bRightOpe set, and on the right also with bNotExpr, so it becomes LDI, ANI
		/// or ORI. Plain W_RELATIVE operands get GenLoad on the left and GenAnd2/GenOr2 on the
		/// right. The right operand is returned as a non-null success marker.
		/// </summary>
		private MilOperand OptmLogicExpr2(Expr2 expr, Operand[] dest, GenCommand3 gen)
		{
			MilOperand milOperand = null;
			MilOperand milOperand2 = null;
			if (GetNoOptimizeFlg())
			{
				return null;
			}
			Expr2 expr2 = expr.left as Expr2;
			Expr2 expr3 = expr.right as Expr2;
			if (expr2 != null && IsCompExpr(expr2))
			{
				if (expr is AndExpr)
				{
					bCompExpr = mAndExpr;
				}
				else if (expr is OrExpr)
				{
					bCompExpr = mOrExpr;
				}
				bLeftOpe = true;
				milOperand = expr.left.GenOperand(this);
			}
			else if (IsNotExpr(expr.left as Expr1))
			{
				bLeftOpe = true;
				milOperand = expr.left.GenOperand(this);
			}
			else
			{
				// A nested logic child recurses through GenExpr2, finds bOptimize already set, and
				// emits its own chain, so no separate load is added for it. Example: for (a OR b)
				// AND c, the OR chain is emitted, then GenAnd2 joins c.
				milOperand = expr.left.GenOperand(this);
				// A bit temp is skipped as well, and so is any operand whose VariableType is not
				// W_RELATIVE.
				if (!IsBitTemp(milOperand) && !IsLogicExpr(expr.left as Expr2) && !IsCompExpr(expr.left as Expr2) && milOperand.VariableType == VariableType.W_RELATIVE)
				{
					MilOutput(expr.Location, generator.GenLoad(milOperand));
				}
			}
			bCompExpr = 0;
			bLeftOpe = false;
			if (expr3 != null && IsCompExpr(expr3))
			{
				if (expr is AndExpr)
				{
					bCompExpr = mAndExpr;
				}
				else if (expr is OrExpr)
				{
					bCompExpr = mOrExpr;
				}
				bRightOpe = true;
				milOperand2 = expr.right.GenOperand(this);
			}
			else if (IsNotExpr(expr.right as Expr1))
			{
				if (expr is AndExpr)
				{
					bNotExpr = mAndExpr;
				}
				else if (expr is OrExpr)
				{
					bNotExpr = mOrExpr;
				}
				bRightOpe = true;
				milOperand2 = expr.right.GenOperand(this);
				Expr2 expr4 = expr.right as Expr2;
				if (expr is AndExpr && expr4 != null && expr4 is OrExpr)
				{
					MilOutput(expr.Location, MilDef.AnbCommand);
				}
				else if (expr is OrExpr && expr4 != null && expr4 is AndExpr)
				{
					MilOutput(expr.Location, MilDef.OrbCommand);
				}
			}
			else
			{
				milOperand2 = expr.right.GenOperand(this);
				if (!IsLogicExpr(expr.right as Expr2) && milOperand2.VariableType == VariableType.W_RELATIVE)
				{
					if (expr is AndExpr)
					{
						MilOutput(expr.Location, generator.GenAnd2(milOperand2));
					}
					else if (expr is OrExpr)
					{
						MilOutput(expr.Location, generator.GenOr2(milOperand2));
					}
				}
				Expr2 expr5 = expr.right as Expr2;
				// A right child built from the other operator forms its own block, and AnbCommand
				// or OrbCommand combines that block with the chain emitted for the left side.
				if (expr is AndExpr && expr5 != null && expr5 is OrExpr)
				{
					MilOutput(expr.Location, MilDef.AnbCommand);
				}
				else if (expr is OrExpr && expr5 != null && expr5 is AndExpr)
				{
					MilOutput(expr.Location, MilDef.OrbCommand);
				}
			}
			bCompExpr = 0;
			bRightOpe = false;
			return milOperand2;
		}

		/// <summary>
		/// Delegates the comparison's contact form to GenLoadToCompExpr; a null result makes the
		/// caller fall back to the plain three-operand form.
		/// </summary>
		private MilOperand OptmCompExpr2(Expr2 expr, Operand[] dest, GenCommand3 gen)
		{
			if (GetNoOptimizeFlg())
			{
				return null;
			}
			MilOperand milOperand = GenLoadToCompExpr(expr);
			if (milOperand == null)
			{
				return null;
			}
			return milOperand;
		}

		/// <summary>
		/// After a successful chain, stores the result with GenOut into dest[0] when that is a
		/// MilOperand. With empty dest, the chain's marker operand is returned as is.
		/// </summary>
		private MilOperand OptmExpr2(Expr2 expr, Operand[] dest, GenCommand3 gen)
		{
			MilOperand milDest = null;
			if (!IsLogicExpr(expr) && !IsCompExpr(expr))
			{
				return null;
			}
			if (IsLogicExpr(expr))
			{
				milDest = OptmLogicExpr2(expr, dest, gen);
			}
			else if (IsCompExpr(expr))
			{
				milDest = OptmCompExpr2(expr, dest, gen);
			}
			if (milDest == null)
			{
				return null;
			}
			if (dest.Length != 0)
			{
				milDest = dest[0] as MilOperand;
				if (milDest != null)
				{
					MilOutput(expr.Location, generator.GenOut(milDest));
				}
			}
			return milDest;
		}

		/// <summary>
		/// An optimised condition already forms its chain, so the extra GenLoad is skipped.
		/// bOptimize is cleared afterwards so the next load is not suppressed.
		/// </summary>
		private void GenLoadCondition(Operand condition)
		{
			EnterTempScoop();
			MilOperand milOperand = condition.GenOperand(this);
			if (!GetOptimizeFlg())
			{
				MilOutput(condition.Location, generator.GenLoad(milOperand));
			}
			SetOptimizeFlg(Flg: false);
			LeaveTempScoop();
		}

		/// <summary>
		/// Temp definitions are generated after the body, so that every temp created by the
		/// statements is known.
		/// </summary>
		public Operand GenProgramUnitBody(ProgramOrganizationUnit program)
		{
			program.Statements.Gen(this);
			GenTempDefinition();
			return program;
		}

		/// <summary>
		/// END follows GenTempDefinition, so it lands after the temp free annotations; it is
		/// omitted when suppressed or in multi-body mode.
		/// </summary>
		public Operand Perform(Program program, Operand[] arg)
		{
			GenProgramUnitBody(program);
			if (!option.SuppressProgramEND && !option.UsedMultiBody)
			{
				MilOutput(program.Location, generator.GenEnd());
			}
			return program;
		}

		public Operand Perform(FunctionBlock program, Operand[] arg)
		{
			return GenProgramUnitBody(program);
		}

		public Operand Perform(Function program, Operand[] arg)
		{
			return GenProgramUnitBody(program);
		}

		/// <summary>
		/// Every statement starts from cleared optimisation flags and call depth;
		/// EnterBlock/ExitBlock bracket the whole list.
		/// </summary>
		public Operand Perform(StatementList statementList, Operand[] arg)
		{
			generator.EnterBlock();
			foreach (Statement item in statementList.List)
			{
				InitOptimizeFlg();
				item.Gen(this);
			}
			generator.ExitBlock();
			return statementList;
		}

		public Operand Perform(AssignmentStatement statement, Operand[] arg)
		{
			// An assignment without an expression emits nothing, not even the TRUE load.
			if (statement.Expr == null)
			{
				return statement;
			}
			GenLoadSM400(statement.Location);
			statement.Expr.Gen(this);
			return statement;
		}

		public Operand Perform(CallStatement statement, Operand[] arg)
		{
			GenLoadSM400(statement.Location);
			statement.Expr.Gen(this);
			return statement;
		}

		/// <summary>
		/// Shared by IF and ELSIF: TRUE load, condition, then marker, then a second TRUE load
		/// before the body, which is skipped if the condition left HwBRegStatus true. The Else
		/// chain that follows holds any further ELSIF or ELSE nodes; only the outer IfStatement
		/// emits the end marker.
		/// </summary>
		private void GenIfBody(IfBody statement)
		{
			GenLoadSM400(statement.Location);
			GenLoadCondition(statement.Condition);
			MilOutput(statement.Location, generator.GenThen());
			GenLoadSM400(statement.Location);
			statement.Then.Gen(this);
			statement.Else.Gen(this);
		}

		public Operand Perform(IfStatement statement, Operand[] arg)
		{
			MilOutput(statement.Location, generator.GenIf());
			GenIfBody(statement);
			MilOutput(statement.Location, generator.GenEndIf());
			return statement;
		}

		public Operand Perform(ElseIfStatement statement, Operand[] arg)
		{
			// An ELSIF is not a separate entry in the statement list, so flags left by the
			// previous branch's body are cleared here.
			InitOptimizeFlg();
			MilOutput(statement.Location, generator.GenElseIf());
			GenIfBody(statement);
			return statement;
		}

		public Operand Perform(ElseStatement statement, Operand[] arg)
		{
			MilOutput(statement.Location, generator.GenElse());
			GenLoadSM400(statement.Location);
			statement.Else.Gen(this);
			return statement;
		}

		public Operand Perform(CaseStatement statement, Operand[] arg)
		{
			// The selector expression is generated between the Case and CaseOf markers, followed
			// by each element and then the else part.
			GenLoadSM400(statement.Location);
			MilOutput(statement.Location, generator.GenCase());
			statement.Expr.Gen(this);
			MilOutput(statement.Location, generator.GenCaseOf());
			statement.Elements.Gen(this);
			statement.Else.Gen(this);
			MilOutput(statement.Location, generator.GenEndCase());
			return statement;
		}

		public Operand Perform(CaseElement element, Operand[] arg)
		{
			MilOutput(element.Location, generator.GenCaseIf());
			GenLoadSM400(element.Block.Location);
			// The case label is loaded as a condition, exactly like an IF condition.
			GenLoadCondition(element.Label);
			MilOutput(element.Label.Location, generator.GenCaseThen());
			GenLoadSM400(element.Block.Location);
			element.Block.Gen(this);
			return element;
		}

		public Operand Perform(CaseElse statement, Operand[] arg)
		{
			MilOutput(statement.Location, generator.GenCaseElse());
			GenLoadSM400(statement.Location);
			statement.Block.Gen(this);
			return statement;
		}

		/// <summary>
		/// Emission order is: For marker, Init, ForBy marker, Inc, ForTo marker, To, By, condition,
		/// ForDo marker, body, EndFor marker. No InitOptimizeFlg runs between these parts, so a
		/// veto set while generating them would still apply to the condition.
		/// </summary>
		public Operand Perform(ForStatement statement, Operand[] arg)
		{
			GenLoadSM400(statement.Location);
			MilOutput(statement.Location, generator.GenFor());
			statement.Init.Gen(this);
			MilOutput(statement.Location, generator.GenForBy());
			statement.Inc.Gen(this);
			MilOutput(statement.Location, generator.GenForTo());
			statement.To.Gen(this);
			statement.By.Gen(this);
			// When the step is a literal (directly or as the right side of an assignment), the
			// veto is lifted so the loop condition may still be optimised.
			if (option.canOptimizeStForCondition)
			{
				if (statement.By is AssignmentExpr && IsLiteral((statement.By as AssignmentExpr).right))
				{
					SetNoOptimizeFlg(Flg: false);
				}
				else if (IsLiteral(statement.By))
				{
					SetNoOptimizeFlg(Flg: false);
				}
			}
			GenLoadCondition(statement.Cond);
			MilOutput(statement.Block.Location, generator.GenForDo());
			GenLoadSM400(statement.Block.Location);
			statement.Block.Gen(this);
			MilOutput(statement.Location, generator.GenEndFor());
			return statement;
		}

		public Operand Perform(WhileStatement statement, Operand[] arg)
		{
			MilOutput(statement.Location, generator.GenWhile());
			GenLoadSM400(statement.Location);
			GenLoadCondition(statement.Condition);
			MilOutput(statement.Block.Location, generator.GenWhileDo());
			GenLoadSM400(statement.Block.Location);
			statement.Block.Gen(this);
			MilOutput(statement.Location, generator.GenEndWhile());
			return statement;
		}

		public Operand Perform(RepeatStatement statement, Operand[] arg)
		{
			MilOutput(statement.Location, generator.GenRepeat());
			GenLoadSM400(statement.Block.Location);
			statement.Block.Gen(this);
			MilOutput(statement.Condition.Location, generator.GenUntil());
			GenLoadSM400(statement.Block.Location);
			// Clears any positive decision left by the body's last statement, so the UNTIL
			// condition is not mistaken for an already-emitted chain and its load is not dropped.
			SetOptimizeFlg(Flg: false);
			GenLoadCondition(statement.Condition);
			MilOutput(statement.Location, generator.GenEndRepeat());
			return statement;
		}

		public Operand Perform(ExitStatement statement, Operand[] arg)
		{
			// Exit, continue and return are each preceded by a TRUE load, which is skipped when
			// HwBRegStatus is true.
			GenLoadSM400(statement.Location);
			MilOutput(statement.Location, generator.GenExit());
			return statement;
		}

		public Operand Perform(ContinueStatement statement, Operand[] arg)
		{
			GenLoadSM400(statement.Location);
			MilOutput(statement.Location, generator.GenContinue());
			return statement;
		}

		public Operand Perform(ReturnStatment statement, Operand[] arg)
		{
			GenLoadSM400(statement.Location);
			MilOutput(statement.Location, generator.GenReturn());
			return statement;
		}

		/// <summary>
		/// Builds Struct.member as a MemberedReference wrapping a MemberReference, with both typed
		/// as the member's type.
		/// </summary>
		private Operand MakeMemberReference(Operand Struct, Label member)
		{
			MemberReference expr = new MemberReference
			{
				Member = member,
				Type = member.Type
			};
			return new MemberedReference
			{
				Struct = Struct,
				Member = expr,
				Type = member.Type
			};
		}

		/// <summary>
		/// Generates left.member := right.member through Perform(AssignmentExpr).
		/// </summary>
		private void GenStructAssignment(Label member, MilOperand left, MilOperand right)
		{
			new AssignmentExpr
			{
				Type = member.Type,
				left = MakeMemberReference(left, member),
				right = MakeMemberReference(right, member)
			}.Gen(this);
		}

		/// <summary>
		/// Has two modes. In load mode, the right side is generated and loaded, then the left side
		/// is generated and stored with GenOut; Nop sides are skipped, and so is the load or store
		/// after an optimised chain. Otherwise the left side is generated first and passed as the
		/// destination. Example: x := a + b gives GenAdd(a, b, x), the right side returns x, and no
		/// move is needed. A different returned operand is moved into the target.
		/// </summary>
		public Operand Perform(AssignmentExpr expr, Operand[] arg)
		{
			EnterTempScoop();
			if (expr.load)
			{
				if (!(expr.right is Nop))
				{
					MilOperand milOperand = expr.right.GenOperand(this);
					if (milOperand != null && !GetOptimizeFlg())
					{
						MilOutput(expr.Location, generator.GenLoad(milOperand));
					}
				}
				// Prevents a chain decision on the right side from suppressing the GenOut of the
				// left side.
				SetOptimizeFlg(Flg: false);
				if (!(expr.left is Nop))
				{
					MilOperand milOperand2 = expr.left.GenOperand(this);
					if (milOperand2 != null && !GetOptimizeFlg())
					{
						MilOutput(expr.Location, generator.GenOut(milOperand2));
					}
				}
				LeaveTempScoop();
				return expr;
			}
			MilOperand milOperand3 = expr.left.GenOperand(this);
			if (expr.right is FunctionCall functionCall)
			{
				// Lets GenReturnValueTemp write the call's result straight into the target instead
				// of a temp.
				functionCall.Assignment = milOperand3;
			}
			MilOperand milOperand4 = expr.right.Gen(this, milOperand3, expr) as MilOperand;
			SetOptimizeFlg(Flg: false);
			if (milOperand3 != milOperand4)
			{
				// For unchecked parameter copies, one side's VariableType is overwritten to match
				// the other: the source adopts the destination's for OUT parameters, and the
				// destination adopts the source's otherwise. It is not restored afterwards.
				if (IsSkipDataTypeCheck(expr))
				{
					if (expr is FunctionParamOUT)
					{
						milOperand4.VariableType = milOperand3.VariableType;
					}
					else
					{
						milOperand3.VariableType = milOperand4.VariableType;
					}
					MilOutput(expr.Location, generator.GenMove(milOperand4, milOperand3));
				}
				else if (expr.Type is DataTypeSTRUCT)
				{
					MilOutput(expr.Location, generator.GenMove(milOperand4, milOperand3));
				}
				else if (expr.Type is DataTypeArray)
				{
					MilOutput(expr.Location, generator.GenMove(milOperand4, milOperand3));
				}
				else if (IsBitArrayTemp(milOperand4))
				{
					if (IsFunctionInputParam(milOperand3))
					{
						VariableType variableType = milOperand3.VariableType;
						milOperand3.VariableType = milOperand4.VariableType;
						MilOutput(expr.Location, generator.GenMove(milOperand4, milOperand3));
						milOperand3.VariableType = variableType;
					}
					else
					{
						GenBitBlockMove(expr, milOperand4, milOperand3);
					}
				}
				else if (IsBitArrayTemp(milOperand3))
				{
					VariableType variableType2 = milOperand4.VariableType;
					milOperand4.VariableType = milOperand3.VariableType;
					MilOutput(expr.Location, generator.GenMove(milOperand4, milOperand3));
					milOperand4.VariableType = variableType2;
				}
				else
				{
					MilOutput(expr.Location, generator.GenMove(milOperand4, milOperand3));
				}
			}
			LeaveTempScoop();
			return milOperand3;
		}

		private bool IsSkipDataTypeCheck(AssignmentExpr expr)
		{
			if (!(expr is FunctionParam functionParam))
			{
				return false;
			}
			return functionParam.SkipDataTypeCheck;
		}

		/// <summary>
		/// True only for a TempLabel flagged isBitArray, which GenReturnValueTemp sets for
		/// bit-array function results.
		/// </summary>
		private bool IsBitArrayTemp(MilOperand ope)
		{
			if (!(ope is MilOperandLabel milOperandLabel))
			{
				return false;
			}
			if (!(milOperandLabel.Label is TempLabel tempLabel))
			{
				return false;
			}
			if (tempLabel.isBitArray)
			{
				return true;
			}
			return false;
		}

		private bool IsFunctionInputParam(MilOperand ope)
		{
			if (!(ope is MilOperandLabel milOperandLabel))
			{
				return false;
			}
			if (!(milOperandLabel.Label is Paramater paramater))
			{
				return false;
			}
			if (paramater.Class == LabelClass.IN)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// The element count comes from the source temp's array type and is passed as a UINT
		/// literal. The source temporarily takes the destination's VariableType for GenBlkMovB and
		/// is restored afterwards.
		/// </summary>
		private void GenBitBlockMove(AssignmentExpr expr, MilOperand src, MilOperand dest)
		{
			DataTypeArray dataTypeArray = (src as MilOperandLabel).Label.Type as DataTypeArray;
			MilOperand ope = new IntLiteral
			{
				Value = dataTypeArray.ArraySize(),
				Type = DataType.UINT
			}.GenOperand(this);
			VariableType variableType = src.VariableType;
			src.VariableType = dest.VariableType;
			MilOutput(expr.Location, generator.GenBlkMovB(src, dest, ope));
			src.VariableType = variableType;
		}

		/// <summary>
		/// Comparison, logic and arithmetic nodes all route through GenExpr2 with the matching
		/// builder, while NOT and unary minus use GenExpr1. XOR also uses GenExpr2 but is never
		/// approved for the contact chain.
		/// </summary>
		public Operand Perform(EqExpr expr, Operand[] arg)
		{
			return GenExpr2(expr, arg, generator.GenEq);
		}

		public Operand Perform(NeExpr expr, Operand[] arg)
		{
			return GenExpr2(expr, arg, generator.GenNe);
		}

		public Operand Perform(LeExpr expr, Operand[] arg)
		{
			return GenExpr2(expr, arg, generator.GenLe);
		}

		public Operand Perform(LtExpr expr, Operand[] arg)
		{
			return GenExpr2(expr, arg, generator.GenLt);
		}

		public Operand Perform(GeExpr expr, Operand[] arg)
		{
			return GenExpr2(expr, arg, generator.GenGe);
		}

		public Operand Perform(GtExpr expr, Operand[] arg)
		{
			return GenExpr2(expr, arg, generator.GenGt);
		}

		public Operand Perform(AndExpr expr, Operand[] arg)
		{
			return GenExpr2(expr, arg, generator.GenAnd);
		}

		public Operand Perform(OrExpr expr, Operand[] arg)
		{
			return GenExpr2(expr, arg, generator.GenOr);
		}

		public Operand Perform(XorExpr expr, Operand[] arg)
		{
			return GenExpr2(expr, arg, generator.GenXor);
		}

		public Operand Perform(NotExpr expr, Operand[] arg)
		{
			return GenExpr1(expr, arg, generator.GenNot);
		}

		public Operand Perform(AddExpr expr, Operand[] arg)
		{
			return GenExpr2(expr, arg, generator.GenAdd);
		}

		public Operand Perform(SubExpr expr, Operand[] arg)
		{
			return GenExpr2(expr, arg, generator.GenSub);
		}

		public Operand Perform(MulExpr expr, Operand[] arg)
		{
			return GenExpr2(expr, arg, generator.GenMul);
		}

		public Operand Perform(DivExpr expr, Operand[] arg)
		{
			return GenExpr2(expr, arg, generator.GenDiv);
		}

		public Operand Perform(ModExpr expr, Operand[] arg)
		{
			return GenExpr2(expr, arg, generator.GenMod);
		}

		public Operand Perform(PowerExpr expr, Operand[] arg)
		{
			return GenExpr2(expr, arg, generator.GenPower);
		}

		public Operand Perform(USubExpr expr, Operand[] arg)
		{
			return GenExpr1(expr, arg, generator.GenNeg);
		}

		/// <summary>
		/// True only for a STRUCT parameter whose argument resolves to a GlobalVARSTRUCT label; an
		/// unresolved target yields false.
		/// </summary>
		private bool CheckInOutParam(FunctionParamIO param)
		{
			if (!(param.Type is DataTypeSTRUCT))
			{
				return false;
			}
			Label targetLabel = GetLabel.GetTargetLabel(param.right);
			if (targetLabel == null)
			{
				return false;
			}
			if (targetLabel.Class != LabelClass.GlobalVARSTRUCT)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Copies the argument into a permanent temp through an assignment, swaps the pair so it
		/// reads argument := temp, and queues it on list so it runs after the call. The parameter
		/// is then redirected to read the temp.
		/// </summary>
		private void GenInOutParamaExpr(OperandList list, FunctionParamIO param)
		{
			FunctionParam functionParam = new FunctionParam
			{
				Type = param.Type,
				Location = param.right.Location
			};
			functionParam.left = GenOperandPermanentTemp(param.right.Type);
			functionParam.right = param.right.Gen(this);
			functionParam.Gen(this);
			SwitchOperand(functionParam);
			list.List.Add(functionParam);
			param.right = functionParam.right;
		}

		/// <summary>
		/// Rewrites references to the callee's own members inside its arguments. For a function
		/// block, the struct is replaced by the generated callee operand; for a function, the
		/// reference becomes a direct LabelReference to the member label. NOT nodes are rebuilt
		/// around a rewritten operand, and a nested call's IN parameters are rewritten in place.
		/// Null means nothing was replaced, and callers keep the original.
		/// </summary>
		private Operand ChangeFunctionOperand(Operand expr, Operand func, MilOperand milFunc)
		{
			if (expr is MemberedReference)
			{
				MemberedReference memberedReference = expr as MemberedReference;
				if (memberedReference.Struct == func)
				{
					if (isFunctionBlock(func))
					{
						return new MemberedReference
						{
							Location = memberedReference.Location,
							Struct = milFunc,
							Member = memberedReference.Member,
							Type = expr.Type
						};
					}
					return new LabelReference
					{
						Location = memberedReference.Location,
						Label = (memberedReference.Member as MemberReference).Member,
						Type = expr.Type
					};
				}
			}
			else if (expr is NotExpr)
			{
				NotExpr notExpr = expr as NotExpr;
				Operand operand = ChangeFunctionOperand(notExpr.left, func, milFunc);
				if (operand != null)
				{
					return new NotExpr
					{
						Location = notExpr.Location,
						left = operand,
						Type = expr.Type
					};
				}
			}
			else if (expr is FunctionCall)
			{
				foreach (Operand item in (expr as FunctionCall).Paramater.List)
				{
					ChangeFunctionOperand(item, func, milFunc);
				}
			}
			else if (expr is FunctionParamIN)
			{
				FunctionParamIN functionParamIN = expr as FunctionParamIN;
				functionParamIN.right = ChangeFunctionOperand(functionParamIN.right, func, milFunc) ?? functionParamIN.right;
			}
			return null;
		}

		private void ChangeFunctionOperand(FunctionParam param, Operand func, MilOperand milFunc)
		{
			param.left = ChangeFunctionOperand(param.left, func, milFunc) ?? param.left;
			param.right = ChangeFunctionOperand(param.right, func, milFunc) ?? param.right;
		}

		/// <summary>
		/// Works on a copy so the parameter nodes in expr.Paramater are not altered by the rewrite.
		/// </summary>
		private T CopyParamaterAndChangeFunctionOperand<T>(T param, Operand func, MilOperand milFunc) where T : FunctionParam, new()
		{
			T val = CopyParamater(param);
			ChangeFunctionOperand(val, func, milFunc);
			return val;
		}

		/// <summary>
		/// Only the listed properties are carried over; left and right refer to the same operand
		/// objects as the original.
		/// </summary>
		private T CopyParamater<T>(T param) where T : FunctionParam, new()
		{
			return new T
			{
				Location = param.Location,
				ParamaterType = param.ParamaterType,
				Type = param.Type,
				left = param.left,
				right = param.right,
				load = param.load,
				SkipDataTypeCheck = param.SkipDataTypeCheck,
				IsDataTypeCheckOption = param.IsDataTypeCheckOption
			};
		}

		/// <summary>
		/// Builds a parallel list of processed parameter copies; parameters of unrecognised kinds
		/// become null entries, which the later passes ignore.
		/// </summary>
		private OperandList GenParamExpr(OperandList param, OperandList list, Operand func, MilOperand milFunc)
		{
			OperandList nList = new OperandList();
			param.List.ForEach(delegate(Operand element)
			{
				nList.List.Add(GenParamExpr(element, list, func, milFunc));
			});
			return nList;
		}

		/// <summary>
		/// Argument sides are generated now, before the start annotation: right for IN and IO, and
		/// left for OUT. Return parameters are only copied.
		/// </summary>
		private Operand GenParamExpr(Operand param, OperandList list, Operand func, MilOperand milFunc)
		{
			if (param is FunctionParamIN)
			{
				FunctionParamIN functionParamIN = CopyParamaterAndChangeFunctionOperand(param as FunctionParamIN, func, milFunc);
				functionParamIN.right = functionParamIN.right.Gen(this);
				return functionParamIN;
			}
			if (param is FunctionParamIO)
			{
				FunctionParamIO functionParamIO = CopyParamaterAndChangeFunctionOperand(param as FunctionParamIO, func, milFunc);
				functionParamIO.right = functionParamIO.right.Gen(this);
				return functionParamIO;
			}
			if (param is FunctionParamOUT)
			{
				FunctionParamOUT functionParamOUT = CopyParamaterAndChangeFunctionOperand(param as FunctionParamOUT, func, milFunc);
				functionParamOUT.left = functionParamOUT.left.Gen(this);
				return functionParamOUT;
			}
			if (param is FunctionParamReturn)
			{
				return CopyParamaterAndChangeFunctionOperand(param as FunctionParamReturn, func, milFunc);
			}
			return null;
		}

		/// <summary>
		/// Runs between the start annotation and the call: IN pairs are generated as assignments,
		/// IO pairs regenerate their argument and then assign, and OUT pairs only regenerate their
		/// left side. Nested lists recurse.
		/// </summary>
		private void GenParamAssignmentIN(Operand param)
		{
			if (param is OperandList)
			{
				(param as OperandList).List.ForEach(delegate(Operand element)
				{
					GenParamAssignmentIN(element);
				});
			}
			else if (param is FunctionParamIN)
			{
				param.Gen(this);
			}
			else if (param is FunctionParamIO)
			{
				(param as FunctionParamIO).right = (param as FunctionParamIO).right.Gen(this);
				(param as FunctionParamIO).Gen(this);
			}
			else if (param is FunctionParamOUT)
			{
				(param as FunctionParamOUT).left = (param as FunctionParamOUT).left.Gen(this);
			}
		}

		private void SwitchOperand(FunctionParam param)
		{
			Operand left = param.left;
			param.left = param.right;
			param.right = left;
		}

		/// <summary>
		/// Runs after the call. OUT pairs are generated as assignments, except when the source is
		/// another call: that call's inputs are first materialised into temps, and the pair is
		/// deferred to list. IO pairs are copied and swapped so the value flows back to the
		/// argument. The Return pair receives the return operand as its left side and is then
		/// generated.
		/// </summary>
		private void GenParamAssignmentOUT(Operand param, OperandList list, Operand result)
		{
			if (param is OperandList)
			{
				(param as OperandList).List.ForEach(delegate(Operand element)
				{
					GenParamAssignmentOUT(element, list, result);
				});
			}
			else if (param is FunctionParamOUT)
			{
				FunctionParamOUT functionParamOUT = param as FunctionParamOUT;
				if (functionParamOUT.right is FunctionCall)
				{
					GenParamAssignmentOUT(functionParamOUT.right);
					list.List.Add(functionParamOUT);
				}
				else
				{
					functionParamOUT.Gen(this);
				}
			}
			else if (param is FunctionParamIO)
			{
				FunctionParamIO functionParamIO = CopyParamater(param as FunctionParamIO);
				Operand left = functionParamIO.left;
				functionParamIO.left = functionParamIO.right;
				functionParamIO.right = left;
				functionParamIO.Gen(this);
			}
			else if (param is FunctionParamReturn)
			{
				(param as FunctionParamReturn).left = result;
				param.Gen(this);
			}
		}

		/// <summary>
		/// For each IN argument of a nested call that is not itself a call, assigns the argument
		/// into a fresh temp and rewrites the parameter to read that temp; nested calls recurse.
		/// </summary>
		private void GenParamAssignmentOUT(Operand expr)
		{
			if (expr is FunctionCall)
			{
				{
					foreach (Operand item in (expr as FunctionCall).Paramater.List)
					{
						GenParamAssignmentOUT(item);
					}
					return;
				}
			}
			if (!(expr is FunctionParamIN))
			{
				return;
			}
			FunctionParamIN functionParamIN = expr as FunctionParamIN;
			if (functionParamIN.right is FunctionCall)
			{
				GenParamAssignmentOUT(functionParamIN.right);
				return;
			}
			MilOperand milOperand = GenOperandTemp(functionParamIN.right.Type);
			new AssignmentExpr
			{
				Location = functionParamIN.Location,
				left = milOperand,
				right = functionParamIN.right
			}.Gen(this);
			functionParamIN.right = milOperand;
		}

		/// <summary>
		/// Any operand other than a FunctionReference counts as a function block, including the
		/// generated callee operand checked later in Perform(FunctionCall).
		/// </summary>
		private bool isFunctionBlock(Operand expr)
		{
			if (expr is FunctionCall)
			{
				return isFunctionBlock((expr as FunctionCall).Function);
			}
			return !(expr is FunctionReference);
		}

		private FunctionCallGenerator GetFunctionCallGenerator(FunctionCall expr)
		{
			if (isFunctionBlock(expr))
			{
				return new FunctionCallGenerator
				{
					GenStart = StMilAnnotationGenerator.GenFbStart,
					GenEnd = StMilAnnotationGenerator.GenFbEnd,
					GenFunc = generator.GenFuncBlock
				};
			}
			return new FunctionCallGenerator
			{
				GenStart = StMilAnnotationGenerator.GenFunStart,
				GenEnd = StMilAnnotationGenerator.GenFunEnd,
				GenFunc = generator.GenFunc
			};
		}

		/// <summary>
		/// Literals and label references are used directly as indexes. Anything else is evaluated
		/// into a permanent temp in genFBTempScope, so FreeOperandTemp does not reclaim it.
		/// </summary>
		private MilOperand GenIndex(Operand element)
		{
			if (element is Literal)
			{
				return element.GenOperand(this);
			}
			if (element is LabelReference)
			{
				return element.GenOperand(this);
			}
			MilOperand milOperand = GenOperandPermanentTemp(element.Type, genFBTempScope);
			new AssignmentExpr
			{
				Location = element.Location,
				left = milOperand,
				right = element
			}.GenOperand(this);
			return milOperand;
		}

		/// <summary>
		/// Takes the permanent-temp path only for the first index list after a call whose callee is
		/// indexed, and clears the flag on entry.
		/// </summary>
		protected override MilOperandList GenIndex(OperandList index)
		{
			if (!genFBInstance)
			{
				return base.GenIndex(index);
			}
			genFBInstance = false;
			MilOperandList milOperandList = new MilOperandList();
			foreach (Operand item in index.List)
			{
				milOperandList.Add(GenIndex(item));
			}
			return milOperandList;
		}

		/// <summary>
		/// Order: callee operand, argument evaluation, start annotation, input assignments, call,
		/// return temp, optional forced TRUE load, output assignments, end annotation, then
		/// deferred copies. The return temp is created in the scope captured before EnterTempScoop,
		/// so it outlives this call's scope.
		/// </summary>
		public Operand Perform(FunctionCall expr, Operand[] arg)
		{
			PushFuncCallStack();
			ITempScope tempScoop = GetTempScoop();
			EnterTempScoop();
			OperandList list = new OperandList();
			FunctionCallGenerator functionCallGenerator = GetFunctionCallGenerator(expr);
			genFBInstance = expr.Function is IndexedReference;
			genFBTempScope = GetTempScoop();
			MilOperand milFunc = expr.Function.GenOperand(this);
			OperandList operandList = GenParamExpr(expr.Paramater, list, expr.Function, milFunc);
			MilOutput(expr.Location, functionCallGenerator.GenStart(milFunc));
			GenParamAssignmentIN(operandList);
			MilOutput(expr.Function.Location, functionCallGenerator.GenFunc(milFunc));
			Operand operand = GenReturnValueTemp(expr, milFunc, tempScoop, ref operandList);
			GenBeforeParamOUT(expr.Function, operandList);
			GenParamAssignmentOUT(operandList, list, operand);
			MilOutput(expr.Location, functionCallGenerator.GenEnd());
			// With a destination present, mlib functions and functions without EN/ENO get a forced
			// TRUE load, while an EN/ENO function reloads its first argument when that argument is
			// an IN parameter.
			if (option.applyCodeConvertService && ExistDest(arg) && expr.Function is FunctionReference)
			{
				var function = (expr.Function as FunctionReference).Function;
				if (function.isMlibFun)
				{
					GenLoadSM400(expr.Location, force: true);
				}
				else if (!function.isEnEno)
				{
					GenLoadSM400(expr.Location, force: true);
				}
				else if (operandList.List[0] is FunctionParamIN functionParamIN)
				{
					MilOperand milOperand = functionParamIN.right.GenOperand(this);
					if (milOperand != null)
					{
						MilOutput(expr.Location, generator.GenLoad(milOperand));
					}
				}
			}
			// Deferred pairs (IN/OUT copy-backs and OUT pairs sourced from calls) run after the
			// end annotation.
			list.List.ForEach(delegate(Operand param)
			{
				param.Gen(this);
			});
			if (operand != null && expr is NonTypeFunctionCall)
			{
				FreeOperandTemp(operand as MilOperand);
			}
			LeaveTempScoop();
			// Normal or module calls, EN functions, and any non-function callee reset
			// HwBRegStatus, so the next statement emits its TRUE load again.
			if (milFunc is MilOperandFunction milOperandFunction)
			{
				if (milOperandFunction.Function.OperatorType == OperatorType.NormalCALL || milOperandFunction.Function.OperatorType == OperatorType.ModuleCALL || milOperandFunction.Function.IsEn)
				{
					SetUnsafeHwB();
				}
			}
			else if (isFunctionBlock(milFunc))
			{
				SetUnsafeHwB();
			}
			PopFuncCallStack();
			return operand;
		}

		/// <summary>
		/// Before output copies of a callee without EN/ENO that has any OUT, IO or Return
		/// parameter, a TRUE load is forced regardless of HwBRegStatus.
		/// </summary>
		private void GenBeforeParamOUT(Operand func, OperandList parameter)
		{
			if (func.Type is DataTypeFunctionBlock && (func.Type as DataTypeFunctionBlock).Function.IsEnEno)
			{
				return;
			}
			if (func is FunctionReference && (func as FunctionReference).Function.IsEnEno)
			{
				return;
			}
			if (parameter.List.Any((Operand p) => p is FunctionParamOUT || p is FunctionParamIO || p is FunctionParamReturn))
			{
				GenLoadSM400(func.Location, force: true);
			}
		}

		/// <summary>
		/// Sizes the BOOL array returned by the named bit-array functions as Range(0, n). When "n"
		/// is absent or not an integer literal, it is 0 and the default is used: 16 for the INT
		/// group, 32 for the DINT and copy group. Range takes the first index and the element count, so
		/// with n = 8 the range is 0..7.
		/// </summary>
		private DataType GetReturnArrayDataType(FunctionCall expr, MilOperandFunction func)
		{
			// Callees that are not MilOperandFunction never get an array return type.
			if (func == null)
			{
				return null;
			}
			if (BitArray16Function.Contains(func.Function.Name))
			{
				long size = GetSizeParameterValue(expr.Paramater, "n");
				if (size == 0)
				{
					size = 16L;
				}
				Range[] array = new Range[1]
				{
					new Range(0L, size)
				};
				return new DataTypeArray(DataType.BOOL)
				{
					ArraySpec = array
				};
			}
			if (BitArray32Function.Contains(func.Function.Name))
			{
				long size2 = GetSizeParameterValue(expr.Paramater, "n");
				if (size2 == 0)
				{
					size2 = 32L;
				}
				Range[] array2 = new Range[1]
				{
					new Range(0L, size2)
				};
				return new DataTypeArray(DataType.BOOL)
				{
					ArraySpec = array2
				};
			}
			return null;
		}

		/// <summary>
		/// Takes the first IN parameter that assigns to the callee's member named name. An explicit
		/// n := 0, like a missing or non-literal value, returns 0, so the caller falls back to the
		/// default size.
		/// </summary>
		private long GetSizeParameterValue(OperandList plist, string name)
		{
			Operand operand = plist.List.Find((Operand p) => IsFunctionInputParamAssign(p, name));
			if (operand == null)
			{
				return 0L;
			}
			if (!((operand as FunctionParamIN).right is IntLiteral intLiteral))
			{
				return 0L;
			}
			return intLiteral.Value;
		}

		/// <summary>
		/// Matches only an IN-class member reached through a membered reference; the name
		/// comparison is ordinal and case-sensitive.
		/// </summary>
		private bool IsFunctionInputParamAssign(Operand ope, string name)
		{
			if (!(ope is FunctionParamIN functionParamIN))
			{
				return false;
			}
			if (!(functionParamIN.left is MemberedReference memberedReference))
			{
				return false;
			}
			if (!(memberedReference.Member is MemberReference memberReference))
			{
				return false;
			}
			if (memberReference.Member.Class != LabelClass.IN)
			{
				return false;
			}
			if (memberReference.Member.Name != null && memberReference.Member.Name.Equals(name))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reuses the assignment target when the callee does not need a temporary. For bit-array
		/// functions, an untyped call drops its Return parameters from both the model and the
		/// generated list and becomes NONE-typed, returning null; otherwise it gets an isBitArray
		/// temp of the array type. Other calls get a temp of their type, or null for NONE.
		/// </summary>
		private Operand GenReturnValueTemp(FunctionCall expr, MilOperand func, ITempScope tempScope, ref OperandList parameter)
		{
			MilOperandFunction milOperandFunction = func as MilOperandFunction;
			if (expr.Assignment != null && milOperandFunction != null && !milOperandFunction.Function.UseTemporary)
			{
				return expr.Assignment;
			}
			if (GetReturnArrayDataType(expr, milOperandFunction) is DataTypeArray type)
			{
				if (expr is NonTypeFunctionCall)
				{
					expr.Paramater.List.RemoveAll((Operand p) => p is FunctionParamReturn);
					expr.Type = DataType.NONE;
					parameter.List.RemoveAll((Operand p) => p is FunctionParamReturn);
				}
				if (expr.Type == DataType.NONE)
				{
					return null;
				}
				MilOperand milOperand = GenOperandTemp(type, tempScope);
				if (milOperand != null && milOperand is MilOperandLabel && (milOperand as MilOperandLabel).Label is TempLabel tempLabel)
				{
					tempLabel.isBitArray = true;
				}
				return milOperand;
			}
			if (expr.Type != DataType.NONE)
			{
				return GenOperandTemp(expr.Type, tempScope);
			}
			return null;
		}
	}
}
