/*
 * Decides the data types of ST expression operands on top of the base TypeAnalyzer. When both
 * sides of a binary expression already agree but neither type is fixed, the decision is deferred:
 * the expression is flagged UndecidedType. Later, when DetermineOperandType fixes the type, it is
 * pushed down through nested Expr2/Expr1 children and function-call return parameters. The higher
 * type of a mixed pair comes from ExprTypeTable, tried in both orders, with errors reported
 * through SemanticError or a caller-supplied callback.
 */
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Semantic;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Checker;
using ErrorCodeBase = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.ErrorCodeBase;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Semantic {
	class TypeAnalyzerST : TypeAnalyzer {
		protected SemanticError SemanticError;

		public TypeAnalyzerST(SemanticError SemanticError) {
			this.SemanticError = SemanticError;
		}

		private bool isBoolWordOperand(Operand operand) {
			return operand.Type.Equals(DataType.BOOL_WORD);
		}

		// SEL,MAXの専用の型決定
		private void DetermineAnyTypeOperand(Operand operand,DataType type) {

			// 元の型をセット
			operand.Type = type;

			// Exprでなければ終了
			if (!(operand is Expr)) return;

			// 未確定でなければ終了
			if (!(operand as Expr).UndecidedType) return;

			// 再帰的にOperandを辿る
			if (operand is Expr2) {
				// Both children take the same type. The recursion stops at non-Expr operands and
				// at subexpressions that are not flagged undecided, though those still receive the
				// type above.
				Expr2 expr2 = operand as Expr2;
				DetermineAnyTypeOperand(expr2.left, type);
				DetermineAnyTypeOperand(expr2.right, type);
			}
			else if (operand is Expr1) {
				Expr1 expr1 = operand as Expr1;
				DetermineAnyTypeOperand(expr1.left, type);
			}
			else if (operand is FunctionCall) {
				// A function call's type is passed on to its return parameters rather than
				// recursed into.
				DetermineFunctionCallOperand(operand as FunctionCall);
			}
		}

		// ファンクションコール
		private void DetermineFunctionCallOperand(FunctionCall operand) {
			// Only FunctionParamReturn entries change; they take the call's type along with both
			// of their own sides. Other parameters keep their types.
			foreach (Operand o in operand.Paramater.List) {
				if (o is FunctionParamReturn) {
					//Type
					o.Type = operand.Type;
					//ret := left or right
					(o as FunctionParamReturn).left.Type = operand.Type;
					(o as FunctionParamReturn).right.Type = operand.Type;
				}
			}
		}


		// オペランドにデータ型を設定する
		public override bool DetermineOperandType(Operand operand, DataType newType) {

			// デフォルトの動作を呼ぶ
			if (!base.DetermineOperandType(operand, newType)) {
				// When the base rejects the type, no ST-specific propagation takes place.
				return false;
			}

			// ST独自の動作
			if (operand is FunctionCall) {
				DetermineFunctionCallOperand(operand as FunctionCall);
			}
			else if ((operand is Expr) && (operand as Expr).UndecidedType) {
				// 未確定な型を決定
				DetermineAnyTypeOperand(operand, operand.Type);
			}

			return true;
		}


		// 型判定の遅延処理を行うか？
		// 遅延中はfalseを返却(型決定は行われない)
		// 型が決定した場合はtrueを返却(型決定は行われる)
		public bool DetermineOperandDelayed(Operand operand) {
			// 指定済み
			if (operand.Type.IsFixType()) return false;

			// Expr判定の場合
			if (operand is Expr) {
				(operand as Expr).UndecidedType = true;
			}

			// Non-Expr operands also return true but carry no flag.
			return true;
		}

		// オペランドにデータ型を設定する
		public void DetermineOperandsType(Operand left, Operand right) {

			// 左オペランドはそのまま設定
			DetermineOperand(left);

			// 右オペランドが未決定の場合
			if (!right.Type.IsFixType()) {
				// The left side is determined first so that its type can be copied onto an unfixed
				// right side.
				DetermineTypeOperand(right, left.Type);
			}

			// 右オペランドの決定
			DetermineOperand(right);

		}

		// オペランドにデータ型を設定する
		public void DetermineOperandsType(Expr2 expr) {
			DetermineOperands(expr.left, expr.right);
			DetermineOperandsType(expr.left, expr.right);
		}

		public void DetermineOperandsTypeDelayed(Expr2 expr) {
			// The expression itself is flagged only when both sides were deferred.
			if (DetermineOperandsTypeDelayed(expr.left, expr.right)) {
				expr.UndecidedType = true;
			}
		}

		// オペランドにデータ型を設定する
		public bool DetermineOperandsTypeDelayed(Operand left, Operand right) {

			// 左右のオペランドを決定
			DetermineOperands(left, right);

			// どちらかが指定済み、または左右のオペランドの型が一致していない場合
			if (left.Type.IsFixType() || right.Type.IsFixType() || !left.Type.Equals(right.Type)) {
				// 左右のデータ型を決定
				DetermineOperandsType(left, right);
				// For example, with left fixed as INT and right unfixed, the right side is given
				// INT immediately.
				return false;
			}

			// 最初から型が一致している場合

			// 左右のオペランドに遅延処理を追加
			DetermineOperandDelayed(left);
			// Both sides are unfixed and equal here, so each Expr side is flagged. The return
			// values carry nothing new and are ignored.
			DetermineOperandDelayed(right);

			return true;
		}

		// 高い方のデータ型を取得
		protected DataType GetHiType(DataType src, DataType dst) {
			return ExprTypeTable.HiTypeTab.GetType(src, dst);
		}

		// どちらかのOperandから、高い方のデータ型を取得
		public DataType GetHighType(Expr2 expr, ErrorCodeBase.ErrorOperand func) {
			// 引数のelem１つでもエラーがある場合

			// エラー状態の判定
			if (SemanticError.IsErrorType(new DataType[] { expr.left.Type, expr.right.Type })) {
				// An operand already in error returns ERROR without calling func.
				return DataType.ERROR;
			}

			DataType ret = GetHighType(expr.left.Type, expr.right.Type);

			// 高い方のデータ型が見つからなかった場合
			if (ret == DataType.ERROR) {
				// func reports the missing pair against the whole expression.
				func(expr);
			}

			return ret;
		}


		// 高い方のデータ型を取得
		public DataType GetHighType(DataType left, DataType right) {
			// 左右が同じデータ型の場合、データ型を取得して終了
			if (left.Equals(right)) {
				// Equal types are returned directly, because the table holds no same-type pairs.
				return left;
			}

			DataType ret = GetHiType(left, right);
			if (SemanticError.IsErrorType(new DataType[] { ret })) {
				// The reverse order is tried next. For example, (REAL, INT) misses first, and
				// (INT, REAL) then gives REAL. If both lookups miss, ERROR is returned.
				ret = GetHiType(right, left);
			}

			return ret;
		}
	}
}
