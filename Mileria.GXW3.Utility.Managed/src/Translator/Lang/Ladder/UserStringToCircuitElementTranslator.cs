/*
 * Turns a user-typed instruction line, an operator followed by space-separated operands, into a
 * CircuitElement for the ladder circuit model. The nested Parser splits the text into an operator
 * and its arguments and keeps quoted text intact. Translate then folds .C/.S/.N operands into
 * their system-structure label. It renames a one-operand RST to a __16 or __32 form by operand
 * type, resolves the operator through OperatorTranslator, and translates each operand against the
 * label database with UserStringToVariableTranslator. Names that OperatorTranslator does not
 * resolve go to TranslateOuts, which handles two-operand OUT, OUTH and OUTHS by picking a __16 or
 * __32 operator from the first operand's structure type. Failures become LadderSerializer
 * exceptions, and warnings are kept in errorResult.
 */
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Mil;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker;

	/// <summary>
	/// One instance owns a label database, two translator helpers and a parser. Translate and
	/// CheckIsUseSystemStructure are its entry points; the static type tests and name maps can be
	/// used without an instance.
	/// </summary>
	public class UserStringToCircuitElementTranslator
	{
		/// <summary>
		/// Every type lookup and the variable translator use this database, so operand types and
		/// RST suffixes depend on which labels it defines.
		/// </summary>
		AbstractLabelDatabase LabelDatabase;
		/// <summary>
		/// Its error count and results are read right after each Translate call on it, so the
		/// checks below depend on inspecting it before it is called again.
		/// </summary>
		UserStringToVariableTranslator us2v;
		OperatorTranslator opt;

		/// <summary>
		/// Holds warnings only. It is replaced by a fresh list each time an operator resolves
		/// through OperatorTranslator, is null before the first such call, and keeps the previous
		/// list when the OUT/OUTH/OUTHS path is taken.
		/// </summary>
		public List<Result> errorResult
		{
			get;
			private set;
		}

		/// <summary>
		/// Forwards to the shared checker with the enum value cast to uint.
		/// </summary>
		private bool checkError(Result result, ErrorCode.code code)
		{
			return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.ErrorCode.checkError(result, (uint)code);
		}

		public UserStringToCircuitElementTranslator(AbstractLabelDatabase ldb)
		{
			this.LabelDatabase = ldb;
			// Both helpers are built here once and reused for every string this instance
			// translates.
			this.us2v = new UserStringToVariableTranslator(this.LabelDatabase);
			this.opt = new OperatorTranslator();
		}

		/// <summary>
		/// For callers that do not need to know whether a .C/.S/.N operand was folded into its
		/// system-structure label.
		/// </summary>
		public CircuitElement Translate(string us)
		{
			bool dummy = false;
			return Translate(us, out dummy);
		}

		/// <summary>
		/// Both branches below either build an element or throw a LadderSerializer exception, so
		/// failure never shows up as a null return.
		/// </summary>
		CircuitElement Translate(
			string us,
			out bool bIsUseSystemStructure)
		{
			CircuitElement ce;

			bIsUseSystemStructure = false;

			// Splits the text into Op and Args; the quoting rules are in Parser.Parse.
			ParseResult result = parser.Parse(us);

			// An operand whose own type is BOOL, INT or DINT and whose text ends in .C, .S or .N
			// (any case) is retried without that two-character suffix. If the shorter text
			// resolves to a system-structure type, Args[i] is rewritten in place and the flag is
			// raised. Example: "T0.C" becomes "T0" when T0 is such a label; otherwise "T0.C" stays
			// as typed.
			for (int i = 0; i < result.Args.Count(); ++i)
			{
				Variable arg = us2v.Translate(result.Args[i]);
				TypeInfoUtil tiu = new TypeInfoUtil();
				TypeInfo ti = tiu.GetTypeInfo(arg, LabelDatabase);
				if ((ti.Type == VariableType.BOOL)
					|| (ti.Type == VariableType.INT)
					|| (ti.Type == VariableType.DINT))
				{
					string upperArg = result.Args[i];
					string aftersubstXc = upperArg.ToUpper(GXW3CultureInfo.CurrentCulture);
					if (aftersubstXc.EndsWith(".C") || aftersubstXc.EndsWith(".S")
						|| aftersubstXc.EndsWith(".N"))
					{
						// Cuts from the original text, not the upper-cased copy, so the label
						// keeps its casing.
						aftersubstXc = upperArg.Remove(upperArg.Count() - 2);
						arg = us2v.Translate(aftersubstXc);
						ti = tiu.GetTypeInfo(arg, LabelDatabase);
						if (ti is SystemStructTypeInfo)
						{
							result.Args[i] = aftersubstXc;
							bIsUseSystemStructure = true;
						}
					}
				}
			}

			// The operand count selects the overload. A null result means OperatorTranslator does
			// not know the name, and the OUT family is tried instead.
			CircuitElementOperatorArg oa = this.opt.UserStringToCircuitElementOperatorArg(ConvertExistOprName(result, LabelDatabase), result.Args.Count());
			if (oa != null)
			{
				// Op is Contact or Coil or Non-Connect
				List<CircuitElementArg> args = new List<CircuitElementArg>();
				errorResult = new List<Result>();
				for (int i = 0; i < result.Args.Count(); ++i)
				{
					// Each operand is translated against the expected type of its slot, so
					// ArgSpecs must have at least as many entries as there are operands.
					Variable arg = us2v.Translate(result.Args[i], oa.ArgSpecs[i].Type);
					Result accessResult = null;
					// Warnings go to errorResult for the caller. Only the first error is kept, and
					// it decides which exception is thrown below.
					for (int j = 0; j < us2v.GetErrorCount(); ++j)
					{
						Result tempResult = us2v.GetResult(j);
						if (tempResult.IsWarning)
						{
							errorResult.Add(tempResult);
						}
						else if (tempResult.IsError && accessResult == null)
						{
							accessResult = tempResult;
						}
					}
					// A null variable is mapped to an exception by its first error: a global label
					// reference and an unsupported spec each have their own type. No errors at
					// all, or any other error, gives the invalid-format exception.
					if (arg == null)
					{
						if (us2v.GetErrorCount() == 0)
						{
							throw new LadderSerializerInvalidFormatException();
						}
						if (accessResult != null)
						{
							if (checkError(accessResult, ErrorCode.code.ErrorGlobalLabelReference))
							{
								throw new LadderSerializerGlobalLabelReferenceException();
							}
							else if(checkError(accessResult, ErrorCode.code.ErrorNoSupportSpec))
							{
								throw new LadderSerializerUnsupportedItemException();
							}
						}
						throw new LadderSerializerInvalidFormatException();
					}
					else if (accessResult != null)
					{
						// A variable that did translate is still rejected when the translator also
						// reported an error for it.
						throw new LadderSerializerInvalidFormatException();
					}
					args.Add(new CircuitElementVariableArg(arg));
				}
				// Elements built on this path carry an empty attribute dictionary.
				return new CircuitElement(oa, args, new Dictionary<string, string>());
			}
			else
			{
				// op is TStOUT or TStOUTH or TStOUTHS
				ce = TranslateOuts(result);
				// TranslateOuts reports every failure as null; turning that into an exception
				// keeps Translate from handing back a null element.
				if (ce == null)
				{
					throw new LadderSerializerInvalidFormatException();
				}
			}
			return ce;
		}

		/// <summary>
		/// Returns true when Translate builds an element and false when it throws any exception.
		/// Translate writes the out flag directly, so it can already be true when a later step
		/// throws; read it together with the return value.
		/// </summary>
		public bool CheckIsUseSystemStructure(
			string us,
			out bool bIsUseSystemStructure)
		{
			bool bIsOk = true;

			bIsUseSystemStructure = false;     
			try
			{
				CircuitElement ce = Translate(us, out bIsUseSystemStructure);
				if (ce == null)
				{
					bIsOk = false;
				}
				else
				{
					bIsOk = true;
				}
			}
			catch (System.Exception)
			{
				bIsOk = false;
			}
			return bIsOk;
		}

		/// <summary>
		/// 基本命令RSTにアドレスが32bit相当かどうかで_16 _32を付加して識別できるようにする
		/// 
		/// LabelDatabaseを参照したくなかったが、ConvExistOprNameを実装しようとすると、
		/// 様々な特殊なエッジケースが存在する。依存分離とコードの独立性の上昇により
		/// ドメインをまたがる参照にも妥協した。参照処理は基底クラス側が持つべきか？
		/// </summary>
		/// <param name="result">解析結果</param>
		/// <param name="ldb">ラベルデータベース</param>
		/// <returns></returns>

		
		string ConvertExistOprName(
			ParseResult result,
			AbstractLabelDatabase ldb)
		{
			string resultOprName = result.Op;
			// Only a one-operand RST is renamed. IsAny16 is tested first, so ANY_NUM and
			// NonCoilStruct, which both tests accept, get __16. Example: "RST D0" becomes
			// "RST__16" for an INT label D0 and "RST__32" for a DINT label; a BOOL operand leaves
			// "RST" unchanged.
			if (resultOprName.Equals(RSTOperatorString) && 1 == result.Args.Count())
			{
				// UserString用なので*.Bitは無視（処理すると*.Cを展開して32bitと誤認するため）
				Variable firstArg = us2v.Translate(result.Args[0]);

				// ReferenceはFB(Mil)側で処理されるが、ユーザ文字列用はFB側ではないので
				// ここでReferenceには32bitラベルがあっても付加しない。
				// String表現から変換する。Refernceに関しては翻訳されたもの(ResolvedReference)
				// から処理するので問題ない。

				// IL->Ladder, ユーザ文字列->Ladderの2パスともにRSTが使われているので、
				// 後者のみに_16 _32を付加する必要はあるが、RST命令以外のMil処理系にも
				// 必要なので、基底クラスからのみ、This.LabelDatabaseという仕様に変更するのも
				// 無理があるので、ここで処理することとした。
				// もしRaLCとしての命令が必要になれば+_16をRaLC用に定義して_16,_32を付加
				// して対処する。

				if (IsAny16(firstArg, ldb))
				{
					resultOprName += Any16AddString;
				}
				else if (IsAny32(firstArg, ldb))
				{
					resultOprName += Any32AddString;
				}
			}
			return resultOprName;
		}

		/// <summary>
		/// Only OUT, OUTH and OUTHS with exactly two operands produce an element; any other name or
		/// count yields null. Each branch picks a suffixed operator name from the first operand's
		/// type and translates the second operand as ANY16 or ANY32 to match. It returns null if
		/// either that operand or the suffixed operator cannot be resolved.
		/// </summary>
		CircuitElement TranslateOuts(
			ParseResult result)
		{
			// Out系命令を展開(ts接点にコイル命令を置くわけには行かないので
			// OUT MT[0].D0 'abc命令が動いてるか' K123を
			// ts命令を可能な限りTS16bitに展開する+H命令に展開してRUNGを作れるようにする)
			if (2 != result.Args.Count())
			{
				return null;
			}

			if ("OUT".Equals(result.Op))
			{
				Variable v1 = us2v.Translate(result.Args[0]);

				// 評価に失敗した場合-->nullのプレゼンテーションロジックにドメインを引きずりたくない
				if ((v1 == null) && (0 < us2v.GetErrorCount()))
				{
					return null;
				}

				// The order matters: IsTStC16 is tested first, then IsTStC32, and anything
				// matching neither is built as OUT__16 with an ANY16 second operand.
				if (IsTStC16(v1, this.LabelDatabase))
				{
					Variable v2 = us2v.Translate(result.Args[1], VariableType.ANY16);
					if (v2 == null)
					{
						return null;
					}
					CircuitElementOperatorArg opOUT__16 = opt.UserStringToCircuitElementOperatorArg("OUT__16", result.Args.Count());
					if (opOUT__16 == null)
					{
						return null;
					}
					return new CircuitElement(
						opOUT__16,
						new CircuitElementArg[] {
							new CircuitElementVariableArg(v1),
							new CircuitElementVariableArg(v2) });
				}
				// A 32-bit structure operand is the only case that produces OUT__32.
				if (IsTStC32(v1,this.LabelDatabase))
				{
					Variable v2 = us2v.Translate(result.Args[1], VariableType.ANY32);
					if (v2 == null)
					{
						return null;
					}
					CircuitElementOperatorArg opOUT__32 = opt.UserStringToCircuitElementOperatorArg("OUT__32", result.Args.Count());
					if (opOUT__32 == null)
					{
						return null;
					}
					return new CircuitElement(
						opOUT__32,
						new CircuitElementArg[] {
							new CircuitElementVariableArg(v1),
							new CircuitElementVariableArg(v2) });
				}
				else
				{
					// 不確定なものは、16bitと仮定する。
					Variable v2 = us2v.Translate(result.Args[1], VariableType.ANY16);
					if (v2 == null)
					{
						return null;
					}
					CircuitElementOperatorArg opOUT__16 = opt.UserStringToCircuitElementOperatorArg("OUT__16", result.Args.Count());
					if (opOUT__16 == null)
					{
						return null;
					}
					return new CircuitElement(
						opOUT__16,
						new CircuitElementArg[] {
							new CircuitElementVariableArg(v1),
							new CircuitElementVariableArg(v2) });
				}
			}
			else if ("OUTH".Equals(result.Op))
			{
				Variable v1 = us2v.Translate(result.Args[0]);

				// OUT MT[0].D0 'abc命令が動いてるか' K123はTS命令+H命令
				// OUT SN[10].D0 'a' K10はTS命令+H命令

				// 評価に失敗した場合-->nullのプレゼンテーションロジックにドメインを引きずりたくない
				if ((v1 == null) && (0 < us2v.GetErrorCount()))
				{
					return null;
				}

				// The IsTSt16 branch and its else branch both build OUTH__16 with an ANY16 second
				// operand.
				if (IsTSt16(v1,this.LabelDatabase))
				{
					Variable v2 = us2v.Translate(result.Args[1], VariableType.ANY16);
					if (v2 == null)
					{
						return null;
					}
					CircuitElementOperatorArg opOUTH__16 = opt.UserStringToCircuitElementOperatorArg("OUTH__16", result.Args.Count());
					if (opOUTH__16 == null)
					{
						return null;
					}
					return new CircuitElement(
						opOUTH__16,
						new CircuitElementArg[] {
							new CircuitElementVariableArg(v1),
							new CircuitElementVariableArg(v2) });
				}
				else
				{
					// OUT X0 SD0--->OUT Y0 SD0 OUTH ... OUTHS
					Variable v2 = us2v.Translate(result.Args[1], VariableType.ANY16);
					if (v2 == null)
					{
						return null;
					}
					CircuitElementOperatorArg opOUTH__16 = opt.UserStringToCircuitElementOperatorArg("OUTH__16", result.Args.Count());
					if (opOUTH__16 == null)
					{
						return null;
					}
					return new CircuitElement(
						opOUTH__16,
						new CircuitElementArg[] {
							new CircuitElementVariableArg(v1),
							new CircuitElementVariableArg(v2) });
				}
			}
			else if ("OUTHS".Equals(result.Op))
			{
				Variable v1 = us2v.Translate(result.Args[0]);

				// Both branches build OUTHS__16 with an ANY16 second operand.
				if (IsTSt16(v1,this.LabelDatabase))
				{
					Variable v2 = us2v.Translate(result.Args[1], VariableType.ANY16);
					if (v2 == null)
					{
						return null;
					}
					CircuitElementOperatorArg opOUTH__16 = opt.UserStringToCircuitElementOperatorArg("OUTHS__16", result.Args.Count());
					if (opOUTH__16 == null)
					{
						return null;
					}
					return new CircuitElement(
						opOUTH__16,
						new CircuitElementArg[] {
							new CircuitElementVariableArg(v1),
							new CircuitElementVariableArg(v2) });
				}
				else
				{
					// OUT X0 SD0--->OUT Y0 SD0 OUTH ... OUTHS
					Variable v2 = us2v.Translate(result.Args[1], VariableType.ANY16);
					if (v2 == null)
					{
						return null;
					}
					CircuitElementOperatorArg opOUTHS__16 = opt.UserStringToCircuitElementOperatorArg("OUTHS__16", result.Args.Count());
					if (opOUTHS__16 == null)
					{
						return null;
					}
					return new CircuitElement(
						opOUTHS__16,
						new CircuitElementArg[] {
							new CircuitElementVariableArg(v1),
							new CircuitElementVariableArg(v2) });
				}
			}
			// Also reached for lower-case names such as "out", since the name comparisons above
			// are case-sensitive.
			return null;
		}


		delegate bool CanAccept(VariableType vt);

		/// <summary>
		/// For a member access whose block is a system structure, the result is true only when the
		/// block type passes the predicate and the member is the BOOL label named C; a member that
		/// is not a label throws. For any other block, the member is tested on its own,
		/// recursively. A plain variable is tested by its own type, and failing that, an AnyLabel
		/// system structure is tested by its SystemStructType.
		/// </summary>
		private static bool IsAcceptable(
			Variable v,
			AbstractLabelDatabase ldb,
			CanAccept accept)
		{
			TypeInfoUtil tiu = new TypeInfoUtil();
			// 構造体タグ名@us2vで丸めていたので 20110402 --ここから--
			if (v is InstanceMember)
			{
				InstanceMember im = v as InstanceMember;

				TypeInfo ti = tiu.GetTypeInfo(im.Block, ldb);

				if (ti is SystemStructTypeInfo)
				{
					if (im.Member is PseudoLabel)
					{
						LabelInfo li = ldb.Lookup(im.Member as PseudoLabel);
						if (accept(ti.Type) && ("C".Equals(li.Name)))
						{
							return li.VariableType.Equals(VariableType.BOOL);
						}
						else
						{
							return false;
						}
					}
					else
					{
						throw new LadderSerializerInvalidFormatException();
					}
				}
				else
				{
					return IsAcceptable(im.Member, ldb, accept);
				}
			}

			// Reached only for variables that are not member accesses, because every
			// InstanceMember path above returns or throws.
			TypeInfo ti1 = tiu.GetTypeInfo(v, ldb);
			if (accept(ti1.Type))
			{
				return true;
			}
			else
			{
				// 短縮形表記にはタグ名がないので20110406-さらに21:54
				if (ti1.Type.Equals(VariableType.AnyLabel))
				{
					if (ti1 is SystemStructTypeInfo)
					{
						// An array reference is accepted only with as many indices as the array
						// has dimensions. A two-dimensional array written with one index returns
						// false; with two indices, or named without indices, its structure type is
						// tested.
						if (ti1.IsArray())
						{
							if (v is ArrayMember)
							{
								ArrayMember am = v as ArrayMember;
								if (ti1.Dimensions.Count() != am.Indices.Count())
								{
									return false;
								}
							}
							else
							{
								return (accept((ti1 as SystemStructTypeInfo).SystemStructType));
							}
						}
						return (accept((ti1 as SystemStructTypeInfo).SystemStructType));
					}
				}
				// Covers every type that fails the predicate, including an AnyLabel that is not a
				// system structure.
				return false;
			}
			// 構造体タグ名@us2vで丸めていたので 20110402 --ここまで--
		}

		/// <summary>
		/// ドメインロジックにはプレゼンテーション型や変数型を渡さない方針。(すずらん法)
		/// しかし、以前の実装的に場合分けが記載されており、本来はIL2FBDクラスが
		/// その変換系を隠蔽していたはずなので、それを復元する。
		/// 引数で貰う関数をラムダ、デリゲードにして差異を吸収するというのがこの手法
		/// """ありあれ"""
		/// 旧byController\logic\MakeLDToolUtility.cs login
		/// </summary>
		/// <param name="v"></param>
		/// <param name="ldb"></param>
		/// <returns></returns>

		public static bool IsTStC16(Variable v, AbstractLabelDatabase ldb)
		{
			// Accepts STRUCT, Union and Class; IsTStC32 takes the StNc counterparts of the same
			// three.
			return IsAcceptable(v, ldb, vt => { return (VariableType.STRUCT.Equals(vt)) || (VariableType.Union.Equals(vt)) || (VariableType.Class.Equals(vt)); });
		}

		public static bool IsTStC32(Variable v, AbstractLabelDatabase ldb)
		{
			return IsAcceptable(v, ldb, vt => { return (VariableType.StructureStNc.Equals(vt)) || (VariableType.UnionStNc.Equals(vt)) || (VariableType.ClassStNc.Equals(vt)); });
		}

		public static bool IsTSt16(Variable v, AbstractLabelDatabase ldb)
		{
			// Same set as IsTStC16 with NonCoilStruct in place of Class.
			return IsAcceptable(v, ldb, vt => { return (VariableType.STRUCT.Equals(vt)) || (VariableType.Union.Equals(vt)) || (VariableType.NonCoilStruct.Equals(vt)); });
		}

		public static bool IsTSt32(Variable v, AbstractLabelDatabase ldb)
		{
			// Same set as IsTStC32 without ClassStNc.
			return IsAcceptable(v, ldb, vt => { return (VariableType.StructureStNc.Equals(vt)) || (VariableType.UnionStNc.Equals(vt)); });
		}

		/// <summary>
		/// ドメインロジックにはプレゼンテーション型や変数型を渡さない方針。(すずらん法)
		/// しかし、以前の実装的に場合分けが記載されており、本来はIL2FBDクラスが
		/// その変換系を隠蔽していたはずなので、それを復元する。
		/// 引数で貰う関数をラムダ、デリゲードにして差異を吸収するというのがこの手法
		/// 旧byController\logic\MakeLDToolUtility.cs login~loout
		/// 
		/// 
		/// 8bit型に関しOUTでエラーになるので、Any16には含めないことにする 20110412
		/// </summary>

		public static bool IsAny16(Variable v, AbstractLabelDatabase ldb)
		{
			// Uses only the type TypeInfoUtil reports for the variable; member accesses get no
			// special handling here, unlike in IsAcceptable.
			TypeInfoUtil tiu = new TypeInfoUtil();
			VariableType vt = tiu.GetType(v, ldb);
			switch (vt)
			{
				case VariableType.WORD:
				case VariableType.INT:
				case VariableType.BCD:
				case VariableType.ANY_NUM:
				case VariableType.NonCoilStruct:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// ドメインロジックにはプレゼンテーション型や変数型を渡さない方針。(すずらん法)
		/// しかし、以前の実装的に場合分けが記載されており、本来はIL2FBDクラスが
		/// その変換系を隠蔽していたはずなので、それを復元する。
		/// 引数で貰う関数をラムダ、デリゲードにして差異を吸収するというのがこの手法
		/// 旧byController\logic\MakeLDToolUtility.cs login~loout
		/// </summary>

		public static bool IsAny32(Variable v, AbstractLabelDatabase ldb)
		{
			TypeInfoUtil tiu = new TypeInfoUtil();
			VariableType vt = tiu.GetType(v, ldb);
			switch (vt)
			{
				case VariableType.DWORD:
				case VariableType.DINT:
				case VariableType.DBCD:
				case VariableType.ANY_NUM:
				// ANY_NUM and NonCoilStruct are accepted by both IsAny16 and IsAny32, so a caller
				// that needs a single answer decides by which test it runs first.
				case VariableType.NonCoilStruct:
					return true;
				default:
					return false;
			}
		}


		/// <summary>
		/// Matches the mnemonic case-insensitively. LD/OR/AND forms share one contact: "a" normal
		/// or "b" negated, with an Always, Pulse or Fall condition. Comparison forms take two WORD
		/// operands, and C and OUT become a one-BOOL coil. Everything else goes to
		/// Mnemonic.MnemonicToOperator, and the method returns null when that result is none of the
		/// four handled kinds.
		/// </summary>
		public CircuitElementOperatorArg GetCircuitElementOperator(string mne, int argNum)
		{
			switch (mne.ToUpper(GXW3CultureInfo.CurrentCulture))
			{
				// result contact
				case "A":
				case "LD":
				case "OR":
				case "AND":
					{
						return new CircuitElementContactOperatorArg("a", MilCondType.Always, new MilArgSpec[] { new MilArgSpec(VariableType.BOOL, -1, MilArgType.Constant) });
					}
				case "LDP":
				case "ORP":
				case "ANDP":
					{
						return new CircuitElementContactOperatorArg("a", MilCondType.Pulse, new MilArgSpec[] { new MilArgSpec(VariableType.BOOL, -1, MilArgType.Constant) });
					}
				case "LDF":
				case "ORF":
				case "ANDF":
					{
						return new CircuitElementContactOperatorArg("a", MilCondType.Fall, new MilArgSpec[] { new MilArgSpec(VariableType.BOOL, -1, MilArgType.Constant) });
					}

				// result contact NOT
				case "B":
				case "LDI":
				case "ORI":
				case "ANI":
					{
						return new CircuitElementContactOperatorArg("b", MilCondType.Always, new MilArgSpec[] { new MilArgSpec(VariableType.BOOL, -1, MilArgType.Constant) });
					}
				case "LDPI":
				case "ORPI":
				case "ANDPI":
					{
						return new CircuitElementContactOperatorArg("b", MilCondType.Pulse, new MilArgSpec[] { new MilArgSpec(VariableType.BOOL, -1, MilArgType.Constant) });
					}
				case "LDFI":
				case "ORFI":
				case "ANDFI":
					{
						return new CircuitElementContactOperatorArg("b", MilCondType.Fall, new MilArgSpec[] { new MilArgSpec(VariableType.BOOL, -1, MilArgType.Constant) });
					}

				// result contact compare
				case "=":
				case "LD=":
				case "OR=":
				case "AND=":
					{
						return new CircuitElementContactOperatorArg("=", MilCondType.Always, new MilArgSpec[] { new MilArgSpec(VariableType.WORD, -1, MilArgType.Constant), new MilArgSpec(VariableType.WORD, -1, MilArgType.Constant) });
					}
				case "<>":
				case "LD<>":
				case "OR<>":
				case "AND<>":
					{
						return new CircuitElementContactOperatorArg("<>", MilCondType.Always, new MilArgSpec[] { new MilArgSpec(VariableType.WORD, -1, MilArgType.Constant), new MilArgSpec(VariableType.WORD, -1, MilArgType.Constant) });
					}
				case ">":
				case "LD>":
				case "OR>":
				case "AND>":
					{
						return new CircuitElementContactOperatorArg(">", MilCondType.Always, new MilArgSpec[] { new MilArgSpec(VariableType.WORD, -1, MilArgType.Constant), new MilArgSpec(VariableType.WORD, -1, MilArgType.Constant) });
					}
				case "<":
				case "LD<":
				case "OR<":
				case "AND<":
					{
						return new CircuitElementContactOperatorArg("<", MilCondType.Always, new MilArgSpec[] { new MilArgSpec(VariableType.WORD, -1, MilArgType.Constant), new MilArgSpec(VariableType.WORD, -1, MilArgType.Constant) });
					}
				case ">=":
				case "LD>=":
				case "OR>=":
				case "AND>=":
					{
						return new CircuitElementContactOperatorArg(">=", MilCondType.Always, new MilArgSpec[] { new MilArgSpec(VariableType.WORD, -1, MilArgType.Constant), new MilArgSpec(VariableType.WORD, -1, MilArgType.Constant) });
					}
				case "<=":
				case "LD<=":
				case "OR<=":
				case "AND<=":
					{
						return new CircuitElementContactOperatorArg("<=", MilCondType.Always, new MilArgSpec[] { new MilArgSpec(VariableType.WORD, -1, MilArgType.Constant), new MilArgSpec(VariableType.WORD, -1, MilArgType.Constant) });
					}
				case "C":
				case "OUT":
					{
						return new CircuitElementCoilOperatorArg("c", MilCondType.Always, new MilArgSpec[] { new MilArgSpec(VariableType.BOOL, -1, MilArgType.Constant) });
					}
				case "IST":
					{
						// IST keeps the mnemonic as passed, not upper-cased, and takes one FB
						// operand.
						return new CircuitElementCoilOperatorArg(mne, MilCondType.Always, new MilArgSpec[] { new MilArgSpec(VariableType.FB, -1, MilArgType.Constant) });
					}
				default: // it's other mil
					{
						// The original casing and the operand count are passed on. Contact and
						// coil kinds keep their condition type, and miscellaneous commands become
						// coils with Always.
						MilOperatorArg moa = Mnemonic.MnemonicToOperator(mne, argNum);
						if (moa is MilLoaContactOperatorArg)
						{
							return new CircuitElementContactOperatorArg(
								mne,
								(moa as MilLoaContactOperatorArg).CondType,
								moa.ArgSpecs);
						}
						else if (moa is MilSetContactOperatorArg)
						{
							return new CircuitElementContactOperatorArg(
								mne,
								(moa as MilSetContactOperatorArg).CondType,
								moa.ArgSpecs);
						}
						else if (moa is MilCoilOperatorArg)
						{
							return new CircuitElementCoilOperatorArg(
								mne,
								(moa as MilCoilOperatorArg).CondType,
								moa.ArgSpecs);
						}
						else if (moa is MilMiscCommandArg)
						{
							return new CircuitElementCoilOperatorArg(mne, MilCondType.Always, moa.ArgSpecs);
						}
						break;

					}
			}

			return null;
		}

		/// <summary>
		/// 命令の表示名変更に伴い非表示命令名変更の対応を行う
		/// 1.対象命令を追加する場合は本変換テーブルに追加すること
		/// 2.対象命令はタイプ毎にまとめて記載すること
		/// 3.キーはすべて大文字にしておくこと
		/// </summary>

		public static string ConvCommandName(string commandName)
		{
			// Upper-cases only for the lookup; an unmapped name is returned as given, in its own
			// casing. Example: "d<" returns "LDD<", while "Mov" returns "Mov".
			string mnemonic = commandName;            // 命令が変わる場合追加する変数
			string strCommandNameKey = commandName;   //cmd->のように大文字ではないかもしれないので、念のため
			strCommandNameKey = commandName.ToUpper(GXW3CultureInfo.CurrentCulture);

			if (m_commandInstructInfo.ContainsKey(strCommandNameKey))
			{
				mnemonic = m_commandInstructInfo[strCommandNameKey];
			}
			return mnemonic;
		}

		// 命令の表示名変更に伴い非表示命令名変更の対応を行う
		private static readonly Dictionary<string, string> m_commandInstructInfo = new Dictionary<string, string>
		{
			// タイプ：比較
			{ "$<",   "LD$<" },
			{ "$<=",  "LD$<=" },
			{ "$<>",  "LD$<>" },
			{ "$=",   "LD$=" },
			{ "$>",   "LD$>" },
			{ "$>=",  "LD$>=" },
			{ "<",    "LD<" },
			{ "<=",   "LD<=" },
			{ "<>",   "LD<>" },
			{ "=",    "LD=" },
			{ ">",    "LD>" },
			{ ">=",   "LD>=" },
			{ "<_U",  "LD<_U" },
			{ "<=_U", "LD<=_U" },
			{ "<>_U", "LD<>_U" },
			{ "=_U",  "LD=_U" },
			{ ">_U",  "LD>_U" },
			{ ">=_U", "LD>=_U" },
			{ "D<",   "LDD<" },
			{ "D<=",  "LDD<=" },
			{ "D<>",  "LDD<>" },
			{ "D=",   "LDD=" },
			{ "D>",   "LDD>" },
			{ "D>=",  "LDD>=" },
			{ "D<_U", "LDD<_U" },
			{ "D<=_U","LDD<=_U" },
			{ "D<>_U","LDD<>_U" },
			{ "D=_U", "LDD=_U" },
			{ "D>_U", "LDD>_U" },
			{ "D>=_U","LDD>=_U" },
			{ "DT<",  "LDDT<" },
			{ "DT<=", "LDDT<=" },
			{ "DT<>", "LDDT<>" },
			{ "DT=",  "LDDT=" },
			{ "DT>",  "LDDT>" },
			{ "DT>=", "LDDT>=" },
			{ "E<",   "LDE<" },
			{ "E<=",  "LDE<=" },
			{ "E<>",  "LDE<>" },
			{ "E=",   "LDE=" },
			{ "E>",   "LDE>" },
			{ "E>=",  "LDE>=" },
			{ "ED<",  "LDED<" },
			{ "ED<=", "LDED<=" },
			{ "ED<>", "LDED<>" },
			{ "ED=",  "LDED=" },
			{ "ED>",  "LDED>" },
			{ "ED>=", "LDED>=" },
			// タイプ：制御
			{ "PCHK", "LDPCHK" },
			// タイプ：時計
			{ "TM<",  "LDTM<" },
			{ "TM<=", "LDTM<=" },
			{ "TM<>", "LDTM<>" },
			{ "TM=",  "LDTM=" },
			{ "TM>",  "LDTM>" },
			{ "TM>=", "LDTM>=" }
		};


		/// <summary>
		/// The first token becomes Op and every later token is appended to Args. Op stays null when
		/// the input has no token, such as an empty or all-space string.
		/// </summary>
		private class ParseResult
		{
			internal string Op = null;
			internal List<String> Args = new List<string>();

			internal void PutOpOrArgs(string col)
			{
				if (Op == null)
				{
					Op = col;
				}
				else
				{
					Args.Add(col);
				}
			}

			/// <summary>
			/// Example: Op "LD" with Args ["X0"] gives "LD(X0)".
			/// </summary>
			public override string ToString()
			{
				return Op + "(" + string.Join(", ", Args) + ")";
			}
		}


		class Parser
		{

			/// <summary>
			/// Fetch returns the buffered text and empties the buffer so the next token starts
			/// fresh. IsValid is true only after something was appended, so runs of separators
			/// produce no empty tokens.
			/// </summary>
			class StringChunk
			{
				internal string Fetch()
				{
					string str = sb.ToString();
					sb.Clear();
					return str;
				}

				internal void Append(char c)
				{
					sb.Append(c);
				}

				internal bool IsValid()
				{
					return (sb.Length > 0);
				}

				StringBuilder sb = new StringBuilder();
			}

			/// <summary>
			/// Reads the text in one pass. ASCII space and the full-width space U+3000 separate
			/// tokens outside quotes, and quote characters toggle their flag while staying in the
			/// token. Inside quotes, $ escapes the next character, so $" or $' does not end the
			/// quote and $$ is a literal pair. Example: OUT T0 "a b$"c" gives Op OUT and Args T0
			/// and "a b$"c".
			/// </summary>
			internal ParseResult Parse(string us)
			{
				bool dqStarted = false, sqStarted = false, dolSeen = false;
				ParseResult result = new ParseResult();
				StringChunk chk = new StringChunk();
				for (int i = 0; i < us.Length; ++i)
				{
					char c = us.ElementAt(i);
					switch (c)
					{
						case ' ':
						case '　':
							if (dqStarted || sqStarted)
							{
								chk.Append(c);
							}
							else
							{
								if (chk.IsValid())
								{
									result.PutOpOrArgs(chk.Fetch());
								}
							}
							// Every character other than an escaping $ clears the flag, so an
							// escape covers only the next character.
							dolSeen = false;
							break;
						case '"':
							// A quote right after $ inside quoted text is literal; otherwise it
							// toggles its own kind of quote, and the two flags are tracked
							// separately.
							if ((dqStarted || sqStarted) && dolSeen)
							{
								chk.Append(c);
							}
							else
							{
								dqStarted = !dqStarted;
								chk.Append(c);
							}
							dolSeen = false;
							break;
						case '\'':
							if ((dqStarted || sqStarted) && dolSeen)
							{
								chk.Append(c);
							}
							else
							{
								sqStarted = !sqStarted;
								chk.Append(c);
							}
							dolSeen = false;
							break;
						case '$':
							if (dqStarted || sqStarted)
							{
								if (dolSeen)
								{
									chk.Append(c);
									dolSeen = false;
								}
								else
								{
									chk.Append(c);
									dolSeen = true;
								}
							}
							else
							{
								chk.Append(c);
								dolSeen = false;
							}
							break;
						default:
							chk.Append(c);
							dolSeen = false;
							break;
					}
				}
				// The last token has no separator after it, so it is flushed here.
				if (chk.IsValid())
				{
					result.PutOpOrArgs(chk.Fetch());
				}
				return result;
			}
		}

		/// <summary>
		/// Parse keeps its flags and buffer in locals, so one Parser instance serves every
		/// translation.
		/// </summary>
		Parser parser = new Parser();
		
		// RSTｵﾍﾟﾚｰｼｮﾝｺｰﾄﾞ
		internal const string RSTOperatorString = "RST";
		/// <summary>
		/// Appended directly to an operator name, as in "RST" + "__16"; the literal OUT__16,
		/// OUTH__16 and OUTHS__16 names use the same suffix form.
		/// </summary>
		internal const string Any16AddString = "__16";
		internal const string Any32AddString = "__32";

		
	}
}
