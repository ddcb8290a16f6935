/*
 * Two lookup tables, each keyed by an ordered pair of type IDs, are built once by static
 * initializers. HiTypeTab maps a (lower, higher) pair to a strategy that yields the result type of
 * a mixed-type operation, and gives DataType.ERROR for pairs it does not hold. CastFuncTab maps a
 * (source, destination) pair to the ordered names of the cast functions an assignment needs, and
 * gives null when no pair is registered.
 */
using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Semantic {

	/// <summary>
	/// テーブル定義
	/// </summary>
	internal class ExprTypeTable {
		// 高い方のデータ型取得の為のインタフェース
		public interface HiType {
			/// <summary>
			/// Receives both operand types and returns the result type for that pair;
			/// implementations may ignore either argument.
			/// </summary>
			DataType GetType(DataType type1, DataType type2);
		}

		// どちらかのデータ型 -> 高い方のデータ型  取得テーブル
		public class HiTypeTBL : Dictionary<TypeKey, HiType> {
			// type1 < type2 を登録
			public void Regist(DataType.TypeID type1,DataType.TypeID type2){
				// Stores the shared GetType2, so the result is the second type. Dictionary.Add
				// throws on a pair that is already registered.
				Add(	new TypeKey(){type1=type1,type2=type2}	,	getType2);
			}

			// type1 < type2 -> type3 を登録
			public void Regist(DataType.TypeID type1,DataType.TypeID type2,DataType type3){
				// The result is the fixed type3, whichever operand types were passed in.
				Add(	new TypeKey(){type1=type1,type2=type2}	,	new GetType3(){type3=type3});
			}

			public DataType GetType(DataType src,DataType dst) {
				HiType type =null;
				// The key is ordered: (INT, DINT) is registered but (DINT, INT) is not, so
				// GetType(DINT, INT) returns ERROR. Callers must try both orders.
				if (!TryGetValue(new TypeKey() { type1 = src.Type, type2 = dst.Type }, out type)) {
					type = null;
				}
				if(type == null){
					return DataType.ERROR;
				}
				return type.GetType(src,dst);
			}
		}
		
		// 型情報のキー
		public class TypeKey {
			public DataType.TypeID type1;
			public DataType.TypeID type2;

			/// <summary>
			/// XOR is symmetric, so (a,b) and (b,a) share a hash bucket and Equals tells them
			/// apart. Any (a,a) pair hashes to 0.
			/// </summary>
			public override int GetHashCode() {
				return type1.GetHashCode() ^ type2.GetHashCode();
			}

			public override bool Equals(object obj) {
				// A null or non-TypeKey argument yields false. Otherwise both fields must match in
				// order.
				TypeKey thsi = obj as TypeKey;
				if(thsi!=null){
					return (type1.Equals(thsi.type1) && type2.Equals(thsi.type2));
				}
				return false;
			}
		}


		// 引数で渡された２つの型の高い方の型を返す
		public class GetType2 : HiType {
			public DataType GetType(DataType type1,DataType type2) {
				// type1 is ignored; the table only holds pairs whose second type is the higher
				// one.
				return type2;
			}
		}

		// 引数で渡された２つの型に関連づいた値を返す
		public class GetType3 : HiType {
			public DataType type3;
			public DataType GetType(DataType type1, DataType type2) {
				return type3;
			}
		}
		
		/// <summary>
		/// Static field initializers run in textual order, so this must stay above HiTypeTab. If it
		/// came later, Regist would store null, and every such lookup would return ERROR.
		/// </summary>
		private static GetType2 getType2 = new GetType2();

		// 高い方のデータ型
		public static HiTypeTBL HiTypeTab = InitHiTypeTBL();

		// 「=」「△=」の演算を行った時、必要になるキャスト関数をテーブル化したもの
		public class CastFuncTBL : Dictionary<TypeKey, string[]> {
			// type1 < type2 -> castFunc の登録
			public void Regist(DataType.TypeID type1,DataType.TypeID type2,params string[] funcs){
				Add(	new TypeKey(){type1=type1,type2=type2}	,	funcs);
			}

			/// <summary>
			/// Returns the names in the order they are applied. For example, (WORD, LREAL) gives
			/// WORD_TO_DINT then DINT_TO_LREAL. Unregistered pairs, same-type pairs included, give
			/// null.
			/// </summary>
			public string[] GetFunc(DataType src, DataType dst) {
				string[] type = null;
				if (!TryGetValue(new TypeKey() { type1 = src.Type, type2 = dst.Type }, out type)) {
					type = null;
				}
				return type;
			}
		}
		public static CastFuncTBL CastFuncTab = InitCastFuncTBL();

		/// <summary>
		/// Each line states that the first type ranks below the second. For example, INT with REAL
		/// resolves to REAL. Pairs absent in both orders, such as DINT and REAL, resolve to ERROR.
		/// </summary>
		static private HiTypeTBL InitHiTypeTBL() {
			HiTypeTBL rc = new HiTypeTBL();

			rc.Regist(	DataType.TypeID.BOOL_WORD	,	DataType.TypeID.BOOL_DWORD	);
			rc.Regist(	DataType.TypeID.BOOL_WORD	,	DataType.TypeID.UDINTHEX	);
			rc.Regist(	DataType.TypeID.BOOL_DWORD	,	DataType.TypeID.UDINTHEX	);

			rc.Regist(	DataType.TypeID.INT		,	DataType.TypeID.DINT		);
			rc.Regist(	DataType.TypeID.INT		,	DataType.TypeID.UINT		);
			rc.Regist(	DataType.TypeID.INT		,	DataType.TypeID.REAL		);
			rc.Regist(	DataType.TypeID.INT		,	DataType.TypeID.LREAL		);

			rc.Regist(	DataType.TypeID.DINT	,	DataType.TypeID.UINT		);
			rc.Regist(	DataType.TypeID.DINT	,	DataType.TypeID.LREAL		);

			rc.Regist(	DataType.TypeID.WORD	,	DataType.TypeID.DINT		);
			rc.Regist(	DataType.TypeID.WORD	,	DataType.TypeID.UINT		);
			rc.Regist(	DataType.TypeID.WORD	,	DataType.TypeID.DWORD		);
			rc.Regist(	DataType.TypeID.WORD	,	DataType.TypeID.UDINT		);
			rc.Regist(	DataType.TypeID.WORD	,	DataType.TypeID.REAL		);
			rc.Regist(	DataType.TypeID.WORD	,	DataType.TypeID.LREAL		);

			rc.Regist(	DataType.TypeID.DWORD	,	DataType.TypeID.UINT		);
			rc.Regist(	DataType.TypeID.DWORD	,	DataType.TypeID.UDINT		);
			rc.Regist(	DataType.TypeID.DWORD	,	DataType.TypeID.LREAL		);

			rc.Regist(	DataType.TypeID.REAL	,	DataType.TypeID.LREAL		);
			return rc;
		}

		static private CastFuncTBL InitCastFuncTBL() {
			CastFuncTBL rc = new CastFuncTBL();
			rc.Regist(DataType.TypeID.INT, DataType.TypeID.DINT, "INT_TO_DINT");
			rc.Regist(DataType.TypeID.WORD, DataType.TypeID.DINT, "WORD_TO_DINT");
			rc.Regist(DataType.TypeID.WORD, DataType.TypeID.DWORD, "WORD_TO_DWORD");
			// The BOOL variants reuse the plain WORD_TO_DWORD conversion.
			rc.Regist(DataType.TypeID.BOOL_WORD, DataType.TypeID.BOOL_DWORD, "WORD_TO_DWORD");

			rc.Regist(DataType.TypeID.INT, DataType.TypeID.REAL, "INT_TO_REAL");
			// No direct WORD-to-REAL cast is registered, so the value passes through INT in two
			// steps.
			rc.Regist(DataType.TypeID.WORD, DataType.TypeID.REAL, "WORD_TO_INT", "INT_TO_REAL");

			rc.Regist(DataType.TypeID.INT, DataType.TypeID.LREAL, "INT_TO_LREAL");
			rc.Regist(DataType.TypeID.DINT, DataType.TypeID.LREAL, "DINT_TO_LREAL");
			rc.Regist(DataType.TypeID.WORD, DataType.TypeID.LREAL, "WORD_TO_DINT", "DINT_TO_LREAL");
			rc.Regist(DataType.TypeID.DWORD, DataType.TypeID.LREAL, "DWORD_TO_DINT", "DINT_TO_LREAL");
			rc.Regist(DataType.TypeID.REAL, DataType.TypeID.LREAL, "REAL_TO_LREAL");
			return rc;
		}
	}
}
