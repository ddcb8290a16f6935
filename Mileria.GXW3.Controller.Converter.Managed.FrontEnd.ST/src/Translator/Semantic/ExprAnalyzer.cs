/*
 * Checks and coerces the operands of Structured Text expressions during semantic analysis. Each
 * Guarantee method verifies one rule about an operand's type, writability or constness, reports
 * through SemanticError, and on success usually calls an inherited Determine step. Each Analyze
 * method runs these checks on both sides of an expression, settles operand types, picks a common
 * type with GetHighType or GetHiType, and wraps each side in a cast. Casts become chains of
 * conversion function calls: the names come from ExprTypeTable, the functions from Dictionaries,
 * and each call goes through FunctionAnalyzer. CompileOption flags turn individual checks and
 * warnings on or off.
 */
namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Semantic
{
	using System;
	using Model;
	using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker;
	using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary;
	using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;
	using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
	using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Semantic;
	using ErrorOperand = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.ErrorCodeBase.ErrorOperand;

	internal class ExprAnalyzer : TypeAnalyzerST
	{
		/// <summary>
		/// Its flags are read by GuaranteeReferenceOperand, GuaranteeAssignOperand, GenCast and
		/// CheckArithmeticRangeWarning.
		/// </summary>
		private CompileOption option;
		/// <summary>
		/// Used here only to look up conversion functions by name when building cast calls.
		/// </summary>
		private Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Dictionaries Dictionaries;
		/// <summary>
		/// Analyzes the parameter list of each generated cast call.
		/// </summary>
		private FunctionAnalyzer FunctionAnalyzer;

		public ExprAnalyzer(Checker.SemanticError SemanticError, CompileOption option, Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Dictionaries Dictionaries, FunctionAnalyzer FunctionAnalyzer)
			: base(SemanticError)
		{
			this.option = option;
			this.Dictionaries = Dictionaries;
			this.FunctionAnalyzer = FunctionAnalyzer;
		}

		/// <summary>
		/// Returns an ordered chain of conversion function names, or null when the cast table has
		/// no route from src to dst.
		/// </summary>
		protected string[] GetCastFunc(DataType src, DataType dst)
		{
			return ExprTypeTable.CastFuncTab.GetFunc(src, dst);	
		}

		public Operand GuaranteeContitionOperand(Operand operand)
		{
			return GuaranteeBoolOperand(operand, SemanticError.ErrorConditionType);
		}

		/// <summary>
		/// The reference check's return value is not used. On a type error, the operand is replaced
		/// by whatever the supplied error handler returns, and the Determine step is skipped.
		/// </summary>
		public Operand GuaranteeBoolOperand(Operand operand, ErrorOperand func)
		{
			GuaranteeReferenceOperand(operand);
			if (!operand.Type.IsType(DataType.TypeID.TYPE_BOOL))
			{
				return func.Invoke(operand);
			}
			DetermineBoolOperand(operand);
			return operand;
		}

		public Operand GuaranteeBitOperand(Operand operand)
		{
			GuaranteeReferenceOperand(operand);
			if (!operand.Type.IsBIT)
			{
				return SemanticError.ErrorBitOperand(operand);
			}
			DetermineBitOperand(operand);
			return operand;
		}

		public Operand GuaranteeNumberOperand(Operand operand)
		{
			GuaranteeReferenceOperand(operand);
			if (!operand.Type.IsNUM)
			{
				return SemanticError.ErrorNumberOperand(operand);
			}
			DetermineNumOperand(operand);
			return operand;
		}

		/// <summary>
		/// A TIME operand passes unchanged and skips the numeric Determine step. Other operands
		/// must be numeric.
		/// </summary>
		public Operand GuaranteeNumberTimeOperand(Operand operand)
		{
			GuaranteeReferenceOperand(operand);
			if (operand.Type == DataType.TIME)
			{
				return operand;
			}
			if (!operand.Type.IsNUM)
			{
				return SemanticError.ErrorNumberTimeOperand(operand);
			}
			DetermineNumOperand(operand);
			return operand;
		}

		public Operand GuaranteeSigendNumberTimeOperand(Operand operand)
		{
			GuaranteeReferenceOperand(operand);
			if (operand.Type == DataType.TIME)
			{
				return operand;
			}
			if (!operand.Type.IsSNUM)
			{
				return SemanticError.ErrorSignedNumberTimeOperand(operand);
			}
			DetermineSigendNumOperand(operand);
			return operand;
		}

		/// <summary>
		/// Unlike the other checks, this one calls no Determine step on success.
		/// </summary>
		public Operand GuaranteeRealOperand(Operand operand)
		{
			GuaranteeReferenceOperand(operand);
			if (!operand.Type.IsREAL)
			{
				return SemanticError.ErrorRealOperand(operand);
			}
			return operand;
		}

		public Operand GuaranteeSigendNumberOperand(Operand operand)
		{
			GuaranteeReferenceOperand(operand);
			if (!operand.Type.IsSNUM)
			{
				return SemanticError.ErrorSignedNumberOperand(operand);
			}
			DetermineSigendNumOperand(operand);
			return operand;
		}

		public Operand GuaranteeIntOperand(Operand operand, ErrorOperand func)
		{
			GuaranteeReferenceOperand(operand);
			if (!operand.Type.IsINT)
			{
				return func.Invoke(operand);
			}
			DetermineIntOperand(operand);
			return operand;
		}

		public Operand GuaranteeAnyIntOperand(Operand operand, ErrorOperand func)
		{
			GuaranteeReferenceOperand(operand);
			if (!operand.Type.IsANY_INT)
			{
				return func.Invoke(operand);
			}
			DetermineAnyIntOperand(operand);
			return operand;
		}

		/// <summary>
		/// Accepts numeric, bit, TIME and string operands as they are, with no Determine step. Any
		/// other type is reported as a comparison error.
		/// </summary>
		protected Operand GuaranteeCompOperand(Operand operand)
		{
			GuaranteeReferenceOperand(operand);
			if (operand.Type.IsNUM)
			{
				return operand;
			}
			if (operand.Type.IsBIT)
			{
				return operand;
			}
			if (operand.Type == DataType.TIME)
			{
				return operand;
			}
			if (operand.Type.IsSTRING)
			{
				return operand;
			}
			return SemanticError.ErrorCompOperand(operand);
		}

		/// <summary>
		/// When EnableFbVarInputRead is set, every operand passes. Otherwise, an operand that
		/// resolves through GetFbMember to an INPUT-class label is rejected. A null label passes.
		/// </summary>
		protected Operand GuaranteeReferenceOperand(Operand operand)
		{
			if (option.EnableFbVarInputRead)
			{
				return operand;
			}
			Label l = GetFbMember.GetTargetLabel(operand);
			if (l != null && l.Class == LabelClass.INPUT)
			{
				return SemanticError.ErrorReferenceOperand(operand);
			}
			return	operand;
		}

		/// <summary>
		/// Rejects operands in this order: expressions, literals, untyped operands, FB instances,
		/// arrays of FB, constant or input labels, FB output members unless EnableFbVarOutputWrite
		/// is set, and read-only devices. A read-only device is allowed only when isRstFunction is
		/// true and the device is a coil. It then rejects BIT-typed device operands and SM at
		/// address 400 or 401.
		/// </summary>
		protected Operand GuaranteeAssignOperand(Operand operand, bool isRstFunction = false)
		{
			if (operand is Expr) return SemanticError.ErrorAssignOperand(operand);
			if (operand is Literal) return SemanticError.ErrorAssignOperand(operand);
			if (operand.Type == null) return SemanticError.ErrorAssignOperand(operand);
			if (operand.Type.Type == DataType.TypeID.TYPE_FB) return SemanticError.ErrorAssignOperand(operand);
			if (operand.Type.Type == DataType.TypeID.TYPE_ARRAY && ((DataTypeArray)operand.Type).ArrayType.Type == DataType.TypeID.TYPE_FB) return SemanticError.ErrorAssignOperand(operand);
			Label label = GetLabel.GetTargetLabel(operand);
			if (label != null)
			{
				if (label.Attribute == LabelAttribute.CONSTANT) return SemanticError.ErrorAssignOperand(operand);
				if (label.Class == LabelClass.INPUT) return SemanticError.ErrorAssignOperand(operand);
			}
			if (option.EnableFbVarOutputWrite == false)
			{
				label = GetFbMember.GetTargetLabel(operand);
				if (label != null)
				{
					if (label.Class == LabelClass.OUTPUT) return SemanticError.ErrorAssignOperand(operand);
				}
			}
			DeviceReference device = GetDevice.GetTargetDeviceReference(operand);
			if (device != null)
			{
				if (device.Device.ReadOnly == true)
				{
					if (isRstFunction == false || device.IsCoilDevice(device.Device.Symbol) == false)
					{
						return SemanticError.ErrorAssignOperand(operand);
					}
				}
				if (operand.Type.Type == DataType.TypeID.TYPE_BIT) return SemanticError.ErrorAssignOperand(operand);
				if (device.Device.Symbol == Mileria.GXW3.Domain.Managed.Lang.DeviceSymbol.SM)
				{
					// The address is cast directly to IntNumberLiteral, so any other address kind
					// throws InvalidCastException.
					long offset = ((IntNumberLiteral)device.Address).Value;
					if (offset == 400 || offset == 401) return SemanticError.ErrorAssignOperand(operand);
				}
			}
			return operand;
		}

		/// <summary>
		/// A FOR control variable must be assignable, pass the integer check, and finally resolve
		/// to a label or device. The integer check's result is discarded, and the operand checked
		/// last is the one returned by GuaranteeAssignOperand.
		/// </summary>
		protected Operand GuaranteeForOperand(Operand operand)
		{
			operand = GuaranteeAssignOperand(operand);
			GuaranteeIntOperand(operand, SemanticError.ErrorForControleVariableType);
			return GuaranteeForOperandDeviceLabel(operand);
		}

		/// <summary>
		/// Unwraps WordReference to its Variable and IndexReference to its Device, recursively. For
		/// example, an IndexReference over a DeviceReference is accepted. Any other operand kind is
		/// reported.
		/// </summary>
		protected Operand GuaranteeForOperandDeviceLabel(Operand operand)
		{
			if (operand is LabelReference) return operand;
			if (operand is DeviceReference) return operand;
			if (operand is WordReference) return GuaranteeForOperandDeviceLabel(((WordReference)operand).Variable);
			if (operand is IndexReference) return GuaranteeForOperandDeviceLabel(((IndexReference)operand).Device);
			return SemanticError.ErrorForControleVariable(operand);
		}

		/// <summary>
		/// Used when implicit casts are disabled, so only exact type equality passes. Error types
		/// pass without a new report.
		/// </summary>
		protected Operand GuaranteeDirectAssign(AssignmentExpr expr)
		{
			if (SemanticError.IsErrorType(expr.left.Type, expr.right.Type)) 
				return	expr;
			if (expr.left.Type.Equals(expr.right.Type))
				return	expr;
			return SemanticError.ErrorAssignTypeMismatch(expr);
		}

		/// <summary>
		/// Order: skip operands already in error, check the reference, determine the operand
		/// against the target type, then accept an exact match or a literal that ConstCast can
		/// convert. Anything else is a mismatch.
		/// </summary>
		public Operand GuaranteeForParam(Operand operand, DataType type)
		{
			if (SemanticError.IsErrorType(operand.Type, type))
				return	operand;
			GuaranteeReferenceOperand(operand);
			DetermineTypeOperand(operand, type);
			DetermineOperand(operand);
			if (operand.Type.Equals(type))
				return	operand;
			if (LiteralAnalyzer.ConstCast(operand, type))
				return	operand;
			return SemanticError.ErrorForParamaterTypeMismatch(operand);
		}

		/// <summary>
		/// The range is inclusive. For example, MinIndex 0 with Size 10 gives lo 0 and hi 9, so 9
		/// passes and 10 fails.
		/// </summary>
		private bool CheckRange(long value, Range range)
		{
			return CheckRange(value, range.MinIndex, range.MinIndex + range.Size - 1);
		}

		private bool CheckRange(long value, long lo, long hi)
		{
			if (hi < value) return false;
			if (value < lo) return false;
			return true;
		}

		/// <summary>
		/// Every index must be ANY_INT. Each index is determined after it is checked.
		/// </summary>
		public void GuaranteeIndexList(OperandList index)
		{
			for (int i = 0; i < index.List.Count; i++)
			{
				GuaranteeAnyIntOperand(index.List[i], SemanticError.common.ErrorArrayIndexType);
				DetermineOperand(index.List[i]);
			}
		}

		/// <summary>
		/// When both bounds are integer literals, left must be strictly less than right. For
		/// example, 3..7 passes, while 7..3 and 5..5 are reported. Otherwise, each bound that is a
		/// label reference is replaced by the result of the constant check.
		/// </summary>
		public Operand GuaranteeCaseLabel(CaseLabel label)
		{
			IntLiteral left = label.left as IntLiteral;
			IntLiteral right = label.right as IntLiteral;
			if (left != null && right != null)
			{
				if (SemanticError.IsErrorType(left.Type, right.Type)) 
					return	label;
				if (left.Value < right.Value)
					return	label;
				return	SemanticError.ErrorCaseLabelRange(label);
			}
			if (label.left is LabelReference)
				label.left = GuaranteeCaseLabelConst(label.left);
			if (label.right is LabelReference)
				label.right = GuaranteeCaseLabelConst(label.right);
			return label;
		}

		/// <summary>
		/// The operand must be an integer, and if it resolves to a label, that label must be
		/// CONSTANT. An operand with no label that passes the integer check is accepted.
		/// </summary>
		public Operand GuaranteeCaseLabelConst(Operand operand)
		{
			operand = GuaranteeIntOperand(operand,	SemanticError.ErrorCaseLabelConst);
			Label label = GetLabel.GetTargetLabel(operand);
			if (label != null && label.Attribute != LabelAttribute.CONSTANT)
				operand = SemanticError.ErrorCaseLabelConst(operand);
			return operand;
		}

		/// <summary>
		/// NumOperandType, BitOperandType and CompOperandType make the same GetHighType call.
		/// </summary>
		public DataType NumOperandType(Expr2 expr)
		{
			return GetHighType(expr, SemanticError.ErrorOperandTypeMismatch);
		}

		public DataType BitOperandType(Expr2 expr)
		{
			return GetHighType(expr, SemanticError.ErrorOperandTypeMismatch);
		}

		public DataType CompOperandType(Expr2 expr)
		{
			return GetHighType(expr, SemanticError.ErrorOperandTypeMismatch);
		}

		/// <summary>
		/// Equal types return the left type. Otherwise the common type comes from GetHiType(right,
		/// left). If that is an error type, a mismatch is reported, but the error type is still
		/// returned.
		/// </summary>
		public DataType GuaranteeAssignOperandType(AssignmentExpr expr)
		{
			if (expr.left.Type.Equals(expr.right.Type)) 
				return	expr.left.Type;
			if (SemanticError.IsErrorType(expr.left.Type, expr.right.Type))
				return DataType.ERROR;
			DataType type = GetHiType(expr.right.Type, expr.left.Type);
			if (SemanticError.IsErrorType(type))
			{
				SemanticError.ErrorAssignTypeMismatch(expr);
			}
			return type;
		}

		/// <summary>
		/// Takes the left type unless the right side is in error, so an error on the right carries
		/// into the expression.
		/// </summary>
		public DataType ResultType(Expr2 expr)
		{
			if (SemanticError.IsErrorType(expr.right.Type))
				return expr.right.Type;
			return expr.left.Type;
		}

		/// <summary>
		/// A comparison always yields BOOL unless either side is in error.
		/// </summary>
		public DataType CompResultType(Expr2 expr)
		{
			if (SemanticError.IsErrorType(expr.left.Type, expr.right.Type)) 
				return DataType.ERROR;
			return	DataType.BOOL;
		}

		private Operand SetErrorOperand(Operand operand)
		{
			operand.Type = DataType.ERROR;
			return operand;
		}

		/// <summary>
		/// GenNumCast, GenBitCast, GenCompCast and GenAssignCast all end in GenCast.
		/// </summary>
		public Operand GenNumCast(Operand operand, DataType type)
		{
			return GenBitCast(operand, type);
		}

		public Operand GenBitCast(Operand operand, DataType type)
		{
			return GenCast(operand, type);
		}

		public Operand GenCompCast(Operand operand, DataType type)
		{
			return GenNumCast(operand, type);
		}
		
		public Operand GenAssignCast(Operand operand, DataType type)
		{
			return GenNumCast(operand, type);
		}

		/// <summary>
		/// Warns only when EnableArithmeticRangeWarning is set and the operand is an
		/// ArithmeticExpr2 that is not a ModExpr.
		/// </summary>
		private void CheckArithmeticRangeWarning(Operand expr, DataType type)
		{
			if (option.EnableArithmeticRangeWarning == false)
				return;
			if (expr is ModExpr)
				return;
			if (expr is ArithmeticExpr2)
				SemanticError.WarningArithmeticOutOfRange(expr, type);
		}

		/// <summary>
		/// Order: same type returns the operand unchanged; an error type marks the operand ERROR; a
		/// literal converted by ConstCast stays a literal; anything else gets the optional warnings
		/// and is wrapped in a conversion call.
		/// </summary>
		public Operand GenCast(Operand operand, DataType type)
		{
			if (operand.Type.Equals(type))
				return	operand;
			if (SemanticError.IsErrorType(operand.Type, type))
				return	SetErrorOperand(operand);
			if (LiteralAnalyzer.ConstCast(operand, type))
				return	operand;
			if (option.EnableImplicitCastWarning) 
				SemanticError.WarningImplicitCast(operand, type);
			CheckArithmeticRangeWarning(operand, type);
			return	GenCastFunctionCall(operand, type);
		}

		/// <summary>
		/// Returns null when the name is not in the function manager. The reference takes the
		/// function's return type.
		/// </summary>
		private FunctionReference GetCastFunction(string func, Location location)
		{
			var function = Dictionaries.FunctionManager.LookupFunction(func);
			if (function == null) return null;
			return new FunctionReference(){ Function = function, Type = function.Type, Location = location };
		}

		private OperandList GetCastParam(Operand operand, Location location)
		{
			var param = new OperandList(){ Location = location };
			param.List.Add(operand);
			return param;
		}

		/// <summary>
		/// Applies the chain in order, each call wrapping the previous result. For example, names
		/// ["A","B"] produce B(A(operand)). If any name fails lookup, a mismatch is reported
		/// against the original operand. The final call is then determined against the target type.
		/// </summary>
		private Operand GenCastFunctionCall(Operand operand, DataType type)
		{
			var func = GetCastFunc(operand.Type, type);
			if (func == null) return SemanticError.ErrorCastOperandTypeMismatch(operand, type);
			Operand result = operand;
			foreach (var f in func)
			{
				var left = GetCastFunction(f, operand.Location);
				if (left == null) return SemanticError.ErrorCastOperandTypeMismatch(operand, type);
				var param = GetCastParam(result, operand.Location);
				var fkind = FunctionAnalyzer.GetFunction(left);
				param = FunctionAnalyzer.AnalyzeFunctionParamList(fkind, left, param);
				// Each argument is analyzed like an assignment, so the parameter binding of the
				// cast call gets the same checks as user calls.
				param.List.ForEach(p => AnalyzeAssignmentExpr(p as AssignmentExpr));
				result = new FunctionCall(){ Location = operand.Location, Type = left.Type, Function = left, Paramater = param };
			}
			DetermineOperandType(result, type);
			return result;
		}
		

		/// <summary>
		/// Delayed determination must run before NumOperandType so that GetHighType sees settled
		/// types. The casts must follow so that each side is converted to that common type.
		/// </summary>
		public void AnalyzeAnyIntExpr2(Expr2 expr)
		{
			GuaranteeAnyIntOperand(expr.left, SemanticError.ErrorNumberOperand);
			GuaranteeAnyIntOperand(expr.right, SemanticError.ErrorNumberOperand);
			DetermineOperandsTypeDelayed(expr);
			DataType type = NumOperandType(expr);
			expr.left = GenNumCast(expr.left, type);
			expr.right = GenNumCast(expr.right, type);
			expr.Type = ResultType(expr);
		}

		public void AnalyzeNumExpr2(Expr2 expr)
		{
			GuaranteeNumberOperand(expr.left);
			GuaranteeNumberOperand(expr.right);
			DetermineOperandsTypeDelayed(expr);
			DataType type = NumOperandType(expr);
			expr.left = GenNumCast(expr.left, type);
			expr.right = GenNumCast(expr.right, type);
			expr.Type = ResultType(expr);
		}

		public void AnalyzeNumTimeExpr2(Expr2 expr)
		{
			GuaranteeNumberTimeOperand(expr.left);
			GuaranteeNumberTimeOperand(expr.right);
			DetermineOperandsTypeDelayed(expr);
			DataType type = NumOperandType(expr);
			expr.left = GenNumCast(expr.left, type);
			expr.right = GenNumCast(expr.right, type);
			expr.Type = ResultType(expr);
		}

		public void AnalyzeBitExpr2(Expr2 expr)
		{
			GuaranteeBitOperand(expr.left);
			GuaranteeBitOperand(expr.right);
			DetermineOperandsTypeDelayed(expr);
			DataType type = BitOperandType(expr);
			expr.left = GenBitCast(expr.left, type);
			expr.right = GenBitCast(expr.right, type);
			expr.Type = ResultType(expr);
		}

		/// <summary>
		/// Comparisons settle types with DetermineOperandsType rather than the delayed variant, and
		/// the result type is BOOL.
		/// </summary>
		public void AnalyzeCompExpr2(Expr2 expr)
		{
			GuaranteeCompOperand(expr.left);
			GuaranteeCompOperand(expr.right);
			DetermineOperandsType(expr);
			DataType type = CompOperandType(expr);
			expr.left = GenCompCast(expr.left, type);
			expr.right = GenCompCast(expr.right, type);
			expr.Type = CompResultType(expr);
		}

		/// <summary>
		/// FunctionParamReturn is skipped entirely, and SystemGen assignments skip the writability
		/// checks. For in/out parameters the right side must be writable. For an OUT parameter
		/// whose right side is a member of a function reference, the RST relaxation applies when
		/// that function is an RST function. A SkipDataTypeCheck parameter bypasses typing.
		/// DisableImplicitCast requires exact types. Otherwise the right side is cast to the common
		/// type.
		/// </summary>
		public void AnalyzeAssignmentExpr(AssignmentExpr expr)
		{
			if (expr is FunctionParamReturn) return;
			if (expr.SystemGen == false)
			{
				if (expr is ForAssignment)
				{
					GuaranteeForOperand(expr.left);
				} else if (expr is FunctionParamIO)
				{
					GuaranteeAssignOperand(expr.right);
				} else if (expr is FunctionParamOUT)
				{
					if(expr.right is MemberedReference && ((MemberedReference)expr.right).Struct is FunctionReference)
					{
						var funcRef = ((MemberedReference)expr.right).Struct as FunctionReference;
						GuaranteeAssignOperand(expr.left, funcRef.Function.IsRstFunction(funcRef.Function.Name));
					}
					else
					{
						GuaranteeAssignOperand(expr.left);
					}
				} else
				{
					GuaranteeAssignOperand(expr.left);
				}
				GuaranteeReferenceOperand(expr.right);
			}
			DetermineOperandsType(expr);
			if (!(expr is FunctionParam && ((FunctionParam)expr).SkipDataTypeCheck))
			{
				if (expr.DisableImplicitCast)
				{
					GuaranteeDirectAssign(expr);
				}
				else
				{
					DataType type = GuaranteeAssignOperandType(expr);
					expr.right = GenAssignCast(expr.right, type);
				}
			}
			expr.Type = ResultType(expr);
		}

		/// <summary>
		/// The base must be REAL and the exponent a signed number. AnalyzeNumExpr2 then checks both
		/// sides again as numbers and casts them to the common type.
		/// </summary>
		public void AnalyzePowerExpr(PowerExpr expr)
		{
			GuaranteeRealOperand(expr.left);
			GuaranteeSigendNumberOperand(expr.right);
			AnalyzeNumExpr2(expr);
		}

	}
}
