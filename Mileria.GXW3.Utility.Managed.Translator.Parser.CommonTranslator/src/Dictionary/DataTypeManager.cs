/*
 * Converts type descriptions between the domain-language side (VariableType values and TypeInfo
 * objects) and the dictionary model's DataType objects, and renders model types and array sizes as
 * text. ConvertType is the only instance method: it builds string, struct and function-block types
 * itself, sends every other kind to ConvertSimpleType, and then wraps array types, turning
 * IndexRange bounds into Range bounds through Convert. The reverse path, ToVariableType, checks
 * for struct and array types before its switch and passes array element types to
 * ToArrayVariableType. The two directions are not inverses: for example, UINT and WORD both come
 * back as UINT_WORD, and TIME comes back as DINT. The only shared state is the pair of manager
 * fields, and only ConvertType reads them.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang;
using DataType = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary
{
	/// <summary>
	/// Apart from ConvertType, every member is static and works only on its arguments.
	/// </summary>
	public class DataTypeManager
	{
		/// <summary>
		/// Must be set before ConvertType sees a STRUCT TypeInfo, because that case calls Lookup on
		/// it. FunctionManager plays the same role for FB TypeInfo.
		/// </summary>
		public StructManager StructManager;
		public FunctionManager FunctionManager;

		/// <summary>
		/// Returns null for any value not listed, including STRING, WSTRING, STRUCT and
		/// FB, because those need length or lookup data that only ConvertType has.
		/// Callers must handle null.
		/// </summary>
		public static Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType ConvertSimpleType(VariableType type)
		{
			// Each listed VariableType returns the model's shared static DataType member of the
			// same name, so no new object is built here.
			switch (type) 
			{
				case VariableType.BOOL:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.BOOL;
				case VariableType.INT:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.INT;
				case VariableType.DINT:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.DINT;
				case VariableType.LINT:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.LINT;
				case VariableType.UINT:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.UINT;
				case VariableType.UDINT:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.UDINT;
				case VariableType.ULINT:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ULINT;
				case VariableType.WORD:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.WORD;
				case VariableType.DWORD:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.DWORD;
				case VariableType.LWORD:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.LWORD;
				case VariableType.UINT_WORD:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.UINT_WORD;
				case VariableType.UDINT_DWORD:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.UDINT_DWORD;
				case VariableType.ULINT_LWORD:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ULINT_LWORD;
				case VariableType.REAL:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.REAL;
				case VariableType.LREAL:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.LREAL;
				case VariableType.TIME:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.TIME;
				case VariableType.POINTER:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.POINTER;
				case VariableType.ANY:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY;
				case VariableType.ANY_BITADDR:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY_BITADDR;
				case VariableType.ANY_WORDADDR:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY_WORDADDR;
				case VariableType.ANY_STRING:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY_STRING;
				case VariableType.ANYSTRING_SINGLE:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANYSTRING_SINGLE;
				case VariableType.ANYSTRING_DOUBLE:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANYSTRING_DOUBLE;
				case VariableType.ANY_ELEMENTARY:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY_ELEMENTARY;
				case VariableType.ANY_ELEMENTARY_IEC:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY_ELEMENTARY_IEC;
				case VariableType.ANY_MAGNITUDE:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY_MAGNITUDE;
				case VariableType.ANY_NUM:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY_NUM;
				case VariableType.ANY_BOOL:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY_BOOL;
				case VariableType.ANY_INT:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY_INT;
				case VariableType.ANY_SIGNED:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY_SIGNED;
				case VariableType.ANY_UNSIGNED:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY_UNSIGNED;
				case VariableType.ANY_REAL:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY_REAL;
				case VariableType.ANYREAL_64:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANYREAL_64;
				case VariableType.ANYREAL_32:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANYREAL_32;
				case VariableType.ANY_BIT:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY_BIT;
				case VariableType.ANY_DERIVED:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY_DERIVED;
				case VariableType.ANY16:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY16;
				case VariableType.ANY16_S:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY16_S;
				case VariableType.ANY16_U:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY16_U;
				case VariableType.ANY32:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY32;
				case VariableType.ANY32_S:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY32_S;
				case VariableType.ANY32_U:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY32_U;
				case VariableType.ANY64:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY64;
				case VariableType.ANY64_S:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY64_S;
				case VariableType.ANY64_U:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY64_U;
				case VariableType.ANY_STRUCT:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY_STRUCT;
				case VariableType.ANYWORD_ARRAY:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANYWORD_ARRAY;
				case VariableType.ANY16_ARRAY:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY16_ARRAY;
				case VariableType.ANY16_S_ARRAY:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY16_S_ARRAY;
				case VariableType.ANY16_U_ARRAY:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY16_U_ARRAY;
				case VariableType.ANY32_ARRAY:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY32_ARRAY;
				case VariableType.ANY32_S_ARRAY:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY32_S_ARRAY;
				case VariableType.ANY32_U_ARRAY:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY32_U_ARRAY;
				case VariableType.ANY64_ARRAY:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY64_ARRAY;
				case VariableType.ANY64_S_ARRAY:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY64_S_ARRAY;
				case VariableType.ANY64_U_ARRAY:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY64_U_ARRAY;
				case VariableType.ANY_REAL_ARRAY:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY_REAL_ARRAY;
				case VariableType.ANY_REAL_32_ARRAY:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY_REAL_32_ARRAY;
				case VariableType.ANY_REAL_64_ARRAY:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY_REAL_64_ARRAY;
				case VariableType.ANY_STRING_ARRAY:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY_STRING_ARRAY;
				case VariableType.ANYSTRING_SINGLE_ARRAY:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANYSTRING_SINGLE_ARRAY;
				case VariableType.ANYSTRING_DOUBLE_ARRAY:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANYSTRING_DOUBLE_ARRAY;
				case VariableType.ANYBIT_ARRAY:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANYBIT_ARRAY;
				case VariableType.ANY16_OR_STRING_SINGLE:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY16_OR_STRING_SINGLE;
				case VariableType.ANY_BOOL_OR_POINTER:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY_BOOL_OR_POINTER;
				case VariableType.ANY_DT:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY_DT;
				case VariableType.ANY_TM:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ANY_TM;
				// NONE maps to DataType.NONE, not to null. A caller can therefore tell an explicit
				// NONE apart from an unlisted value, which falls through to the null below.
				case VariableType.NONE:
					return Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.NONE;
			}
			// ConvertType passes this null on unchanged, and wraps it in a DataTypeArray when the
			// TypeInfo is an array.
			return null;
		}

		/// <summary>
		/// Maps a model DataType back to a VariableType. Struct and array types are handled before
		/// the switch, because their kind comes from the object's class rather than from its Type
		/// id.
		/// </summary>
		public static VariableType ToVariableType(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType type)
		{
			// The struct check runs first. A struct type therefore returns STRUCT whatever its
			// Type id is.
			if (type is DataTypeSTRUCT) {
				return VariableType.STRUCT;
			}
			
			if (type is DataTypeArray) {
				// The element type decides the result. For example, an array of DINT gives
				// DINT_ARRAY, and an array of structs gives STRUCT_ARRAY.
				return ToArrayVariableType((type as DataTypeArray).ArrayType);
			}
			
			VariableType retType = VariableType.NONE;
			// A null argument passes both type tests and throws a NullReferenceException here.
			switch (type.Type) {			
				case DataType.TypeID.INT:
					retType = VariableType.INT;
					break;
				case DataType.TypeID.DINT:
					retType = VariableType.DINT;
					break;
				case DataType.TypeID.LINT:
					retType = VariableType.LINT;
					break;
				case DataType.TypeID.REAL:
					retType = VariableType.REAL;
					break;
				case DataType.TypeID.LREAL:
					retType = VariableType.LREAL;
					break;
				case DataType.TypeID.BOOL:
					retType = VariableType.BOOL;
					break;
				// Unsigned and bit-string types of the same width collapse into one combined kind.
				// UINT and WORD both give UINT_WORD, so the original id cannot be recovered from
				// the result.
				case DataType.TypeID.UINT:
				case DataType.TypeID.WORD:
					retType = VariableType.UINT_WORD;
					break;
				case DataType.TypeID.UDINT:
				case DataType.TypeID.DWORD:
					retType = VariableType.UDINT_DWORD;
					break;
				case DataType.TypeID.ULINT:
				case DataType.TypeID.LWORD:
					retType = VariableType.ULINT_LWORD;
					break;
				case DataType.TypeID.STRING:
					retType = VariableType.STRING;
					break;
				case DataType.TypeID.WSTRING:
					retType = VariableType.WSTRING;
					break;
				// A scalar TIME becomes DINT, while ToArrayVariableType maps a TIME element to
				// TIME_ARRAY.
				case DataType.TypeID.TIME:
					retType = VariableType.DINT;
					break;
				case DataType.TypeID.POINTER:
					retType = VariableType.POINTER;
					break;
				case DataType.TypeID.BDEVICE:
					retType = VariableType.BDEVICE;
					break;
				// Word and double-word devices both map to WDEVICE, so the width is not kept.
				case DataType.TypeID.WDEVICE:
					retType = VariableType.WDEVICE;
					break;
				case DataType.TypeID.DWDEVICE:
					retType = VariableType.WDEVICE;
					break;
				// Any id not listed, including function-block types, gives NONE.
				default:
					retType = VariableType.NONE;
					break;
			} 
			return retType;
		}

		/// <summary>
		/// Gives the array VariableType for an element type. ToVariableType calls it with the
		/// ArrayType of a DataTypeArray.
		/// </summary>
		public static VariableType ToArrayVariableType(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType type)
		{
			// Struct elements give STRUCT_ARRAY before the Type id is read. A null element type
			// throws in the switch below.
			if (type is DataTypeSTRUCT) {
				return VariableType.STRUCT_ARRAY;
			}
			
			VariableType retType = VariableType.NONE;
			switch (type.Type) {				
				case DataType.TypeID.INT:
					retType = VariableType.INT_ARRAY;
					break;
				case DataType.TypeID.DINT:
					retType = VariableType.DINT_ARRAY;
					break;
				case DataType.TypeID.LINT:
					retType = VariableType.LINT_ARRAY;
					break;
				// Real element types map to the ANY_REAL_32 and ANY_REAL_64 array kinds, not to REAL
				// or LREAL array kinds.
				case DataType.TypeID.REAL:
					retType = VariableType.ANY_REAL_32_ARRAY;
					break;
				case DataType.TypeID.LREAL:
					retType = VariableType.ANY_REAL_64_ARRAY;
					break;
				// BOOL elements give BIT_ARRAY rather than a BOOL-named array kind.
				case DataType.TypeID.BOOL:
					retType = VariableType.BIT_ARRAY;
					break;
				case DataType.TypeID.UINT:
				case DataType.TypeID.WORD:
					retType = VariableType.UINT_WORD_ARRAY;
					break;
				case DataType.TypeID.UDINT:
				case DataType.TypeID.DWORD:
					retType = VariableType.UDINT_DWORD_ARRAY;
					break;
				case DataType.TypeID.ULINT:
				case DataType.TypeID.LWORD:
					retType = VariableType.ULINT_LWORD_ARRAY;
					break;
				case DataType.TypeID.STRING:
					retType = VariableType.STRING_ARRAY;
					break;
				case DataType.TypeID.WSTRING:
					retType = VariableType.WSTRING_ARRAY;
					break;
				case DataType.TypeID.TIME:
					retType = VariableType.TIME_ARRAY;
					break;
				// POINTER and device elements are not listed, so arrays of them give NONE.
				default:
					retType = VariableType.NONE;
					break;
			}
			return retType;
		}
		
		/// <summary>
		/// Returns the type's keyword. An array gives its element type's text only; its dimensions
		/// can be rendered separately with ToString(Range[]).
		/// </summary>
		public static string ToString(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType type)
		{
			if (type is DataTypeSTRUCT) {
				// The argument's static type here is DataTypeSTRUCT, so this call binds to the
				// struct overload rather than calling back into this method.
				return ToString(type as DataTypeSTRUCT);
			}

			if (type is DataTypeArray) {
				// An array of INT and a plain INT both give "INT", because the dimensions are
				// dropped.
				return ToString((type as DataTypeArray).ArrayType);
			}
			
			string retType = "";
			switch (type.Type) {			
				case DataType.TypeID.INT:
					retType = "INT";
					break;
				case DataType.TypeID.DINT:
					retType = "DINT";
					break;
				case DataType.TypeID.LINT:
					retType = "LINT";
					break;
				case DataType.TypeID.REAL:
					retType = "REAL";
					break;
				case DataType.TypeID.LREAL:
					retType = "LREAL";
					break;
				case DataType.TypeID.BOOL:
					retType = "BOOL";
					break;
				// As in ToVariableType, each unsigned and bit-string pair shares one name. UINT
				// and WORD both give "WORD".
				case DataType.TypeID.UINT:
				case DataType.TypeID.WORD:
					retType = "WORD";
					break;
				case DataType.TypeID.UDINT:
				case DataType.TypeID.DWORD:
					retType = "DWORD";
					break;
				case DataType.TypeID.ULINT:
				case DataType.TypeID.LWORD:
					retType = "LWORD";
					break;
				case DataType.TypeID.STRING:
					retType = "STRING";
					break;
				case DataType.TypeID.WSTRING:
					retType = "WSTRING";
					break;
				case DataType.TypeID.TIME:
					retType = "TIME";
					break;
				case DataType.TypeID.POINTER:
					retType = "POINTER";
					break;
				// Device ids and any other unlisted id give an empty string rather than null.
				default:
					retType = "";
					break;
			}
			return retType;
		}

		/// <summary>
		/// Builds the struct's name followed by its element id in parentheses. For example, a
		/// struct named Motor with element id 5 gives "Motor(5)".
		/// </summary>
		public static string ToString(DataTypeSTRUCT type)
		{
			// If Struct.Id is not a PouId, the as-cast gives null and reading ElementId throws.
			return type.Struct.Name + "(" + (type.Struct.Id as PouId).ElementId.ToString() + ")"; 
		}
		
		/// <summary>
		/// Lists only the Size of each dimension; MinIndex is not shown. For example, sizes 3 and 4
		/// give "(3,4)".
		/// </summary>
		public static string ToString(Range[] ArraySpec)
		{
            string str = "";
            foreach (Range spec in ArraySpec)
			{
				// Every size gets a leading comma. Substring(1) below removes the first one, so no
				// comma is left before the first size.
				str += ","; 
                str += spec.Size.ToString();
			}
			str += ")";
			// Trace for sizes 3 and 4: str becomes ",3,4)", Substring(1) gives "3,4)", and the
			// result is "(3,4)".
			return "(" + str.Substring(1);
		}

		/// <summary>
		/// Copies each IndexRange's MinIndex and Size into a new Range at the same position, so the
		/// output keeps the dimension order and count. The overload below does the same in the
		/// other direction.
		/// </summary>
		public static Range[] Convert(IndexRange[] ArraySpec)
		{
			Range[] ret = new Range[ArraySpec.Length];
			for (int i = 0; i < ret.Length; i++)
			{
				ret[i] = new Range(ArraySpec[i].MinIndex, ArraySpec[i].Size);
			}
			return ret;
		}

		/// <summary>
		/// ConvertType does not use this direction; it turns model Range bounds back into domain
		/// IndexRange bounds.
		/// </summary>
		public static IndexRange[] Convert(Range[] ArraySpec)
		{
			IndexRange[] ret = new IndexRange[ArraySpec.Length];
			for (int i = 0; i < ret.Length; i++)
			{
				ret[i] = new IndexRange(ArraySpec[i].MinIndex, ArraySpec[i].Size);
			}
			return ret;
		}

		/// <summary>
		/// Builds the model DataType for a domain TypeInfo. The result is DataType.NONE for a null
		/// argument or for a struct or function block whose lookup fails, and null for a kind
		/// ConvertSimpleType does not list.
		/// </summary>
		public Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType ConvertType (Mileria.GXW3.Domain.Managed.Lang.TypeInfo type)
		{
			// NONE is the starting value. It remains the result whenever no case below assigns
			// ret.
			Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType ret = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.NONE;
			if (type != null)
			{
				switch (type.Type)
				{
					case Mileria.GXW3.Domain.Managed.Lang.VariableType.STRING:
						// The as-cast expects a StringTypeInfo for STRING. Any other TypeInfo with
						// this kind gives null and throws on reading Length.
						ret = new DataTypeSTRING() {Length = (type as StringTypeInfo).Length };
						break;
					case Mileria.GXW3.Domain.Managed.Lang.VariableType.WSTRING:
						ret = new DataTypeWSTRING() { Length = (type as StringTypeInfo).Length };
						break;
					case Mileria.GXW3.Domain.Managed.Lang.VariableType.STRUCT:
						// The struct is looked up by its id in StructManager. If the lookup
						// returns null, ret stays NONE instead of holding a struct type with no
						// struct.
						Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Struct struc1 = this.StructManager.Lookup((type as StructTypeInfo).StructId);
						if (struc1 != null)
						{
							ret = new DataTypeSTRUCT() {Struct = struc1};
						}
						break;
					case Mileria.GXW3.Domain.Managed.Lang.VariableType.FB:
						Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function func1 = 
							this.FunctionManager.Lookup((type as FunctionBlockTypeInfo).PouId);
						if (func1 != null)
						{
							ret = new DataTypeFunctionBlock() {Function = func1};
						}
						break;
					default:
						// All remaining kinds share the static table. This is the only path on
						// which ret can become null.
						ret = ConvertSimpleType(type.Type);
						break;
				}

				// The array check runs after the element type is built, so an array TypeInfo gives
				// a DataTypeArray around the element type. That element type may itself be NONE or
				// null.
				if (type.IsArray())
				{
					// The TypeInfo's IndexRange dimensions become model Range bounds.
					// ToString(Range[]) later prints only their sizes.
					ret = new DataTypeArray(ret) {ArraySpec = Convert(type.Dimensions)};
				}
			}

			return ret;
		}
	}
}
