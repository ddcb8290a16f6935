/*
 * Defines data type descriptors: shared singleton instances of fixed elementary types (BOOL, INT,
 * WORD, REAL, TIME, POINTER and others) plus group types built from them with DataTypeANY and with
 * cached DataTypeMulti sets. Each descriptor carries a TypeID, whose numeric value is also its bit
 * position in TypeIdMap, and a TypeClassID flag set. The Is*, IsType and SelectDataType members
 * answer membership and matching questions by comparing ids and testing these bits.
 * GetDataTypeName turns a descriptor back into a type name, choosing a group name for a
 * DataTypeANY from its DataSize and class flags. All shared instances are static fields
 * initialized in declaration order, so a group can only use members declared above it.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model
{
	public class DataType
	{
		#region static
		/// <summary>
		/// Holds one DataTypeMulti per distinct DataTypeSet; newDataTypeMulti locks on it. It must
		/// stay declared above the first newDataTypeMulti call (UINT_WORD), because static fields
		/// are initialized in textual order and a later declaration would still be null there.
		/// </summary>
		static Dictionary<DataTypeSet, DataTypeMulti> cache = new Dictionary<DataTypeSet, DataTypeMulti>();

		/// <summary>
		/// Fixed elementary types are created once and shared, so callers can compare them by
		/// reference as well as with Equals.
		/// </summary>
		public static DataType BOOL = new DataTypeBOOL();
		public static DataType INT = new DataTypeINT();
		public static DataType DINT = new DataTypeDINT();
		public static DataType LINT = new DataTypeLINT();
		public static DataType UINT = new DataTypeUINT();
		public static DataType UDINT = new DataTypeUDINT();
		public static DataType ULINT = new DataTypeULINT();
		public static DataType WORD = new DataTypeWORD();
		public static DataType DWORD = new DataTypeDWORD();
		public static DataType LWORD = new DataTypeLWORD();
		/// <summary>
		/// Multi types go through newDataTypeMulti, so building the same member set again elsewhere
		/// returns this same cached instance.
		/// </summary>
		public static DataType UINT_WORD = newDataTypeMulti(new DataType[] { UINT, WORD });
		public static DataType UDINT_DWORD = newDataTypeMulti(new DataType[] { UDINT, DWORD });
		public static DataType ULINT_LWORD = newDataTypeMulti(new DataType[] { ULINT, LWORD });
		public static DataType BOOL_WORD = newDataTypeMulti(new DataType[] { BOOL, WORD });

		public static DataType REAL = new DataTypeREAL();
		public static DataType LREAL = new DataTypeLREAL();
		
		public static DataType TIME = new DataTypeTIME();
		public static DataType POINTER = new DataTypePOINTER();
		
		public static DataType NONE = new DataTypeNONE();
		public static DataType ERROR = new DataTypeERROR();
		

		#region Any_T型に必要な固定型
		/// <summary>
		/// These device types are private; outside code only reaches them as members of the ANY and
		/// Multi groups below.
		/// </summary>
		static DataType ARRAY_REF_BDEVICE = new DataTypeBDEVICE();
		static DataType ARRAY_REF_WDEVICE = new DataTypeWDEVICE();
		static DataType ARRAY_REF_DWDEVICE = new DataTypeDWDEVICE();

		#endregion Any_T型に必要な固定型

		#region その他

		/// <summary>
		/// Each ANY group is built from instances already assigned above; nesting is allowed, e.g.
		/// ANY16 contains the groups ANY16_S and ANY16_U rather than INT, UINT and WORD directly.
		/// Referencing a field declared further down would pass null here.
		/// </summary>
		public static DataType ANY16_S = new DataTypeANY(DataType.INT);
		public static DataType ANY16_U = new DataTypeANY(DataType.UINT, DataType.WORD);
		public static DataType ANY16_K = new DataTypeANY(ANY16_S, ANY16_U);

		public static DataType ANY16 = new DataTypeANY(ANY16_S, ANY16_U);

		public static DataType ANY32_S = new DataTypeANY(DataType.DINT, ARRAY_REF_WDEVICE);
		public static DataType ANY32_U = new DataTypeANY(DataType.UDINT, DataType.DWORD, ARRAY_REF_WDEVICE);
		public static DataType ANY32_K = new DataTypeANY(DataType.DINT, DataType.UDINT, DataType.DWORD);

		public static DataType ANY32 = new DataTypeANY(ANY32_S, ANY32_U);

		public static DataType ANY64_S = new DataTypeANY( DataType.LINT, ARRAY_REF_WDEVICE, ARRAY_REF_DWDEVICE);
		public static DataType ANY64_U = new DataTypeANY(DataType.ULINT, DataType.LWORD, ARRAY_REF_WDEVICE, ARRAY_REF_DWDEVICE);


		public static DataType ANY64 = new DataTypeANY(ANY64_S, ANY64_U);

		/// <summary>
		/// The DEVICE multis combine a value type or group with the matching private device type,
		/// e.g. WDEVICE pairs the ANY16 group with ARRAY_REF_WDEVICE.
		/// </summary>
		public static DataType BDEVICE = newDataTypeMulti(new DataType[]{BOOL, ARRAY_REF_BDEVICE });
		public static DataType WDEVICE = newDataTypeMulti(new DataType[] { ANY16, ARRAY_REF_WDEVICE });
		public static DataType TCDEVICE = newDataTypeMulti(new DataType[] { UINT_WORD, ARRAY_REF_WDEVICE });
		public static DataType LTCDEVICE = newDataTypeMulti(new DataType[] { UDINT_DWORD, ARRAY_REF_DWDEVICE });
		
		public static DataType ANY_SIGNED = new DataTypeANY(INT, DataType.DINT, DataType.LINT);
		public static DataType ANY_UNSIGNED = new DataTypeANY(DataType.UINT, DataType.UDINT, DataType.ULINT);
		
		public static DataType ANYREAL_32 = new DataTypeANY(DataType.REAL, ARRAY_REF_WDEVICE, ARRAY_REF_DWDEVICE);
		public static DataType ANYREAL_64 = new DataTypeANY(DataType.LREAL, ARRAY_REF_WDEVICE, ARRAY_REF_DWDEVICE);
		
		public static DataType ANY_REAL = new DataTypeANY(DataType.REAL, DataType.LREAL);

		public static DataType ANY_BOOL = new DataTypeANY(DataType.BOOL);

		public static DataType ANY_BIT = new DataTypeANY(BOOL, WORD, DWORD, LWORD);
		
		public static DataType ANY_INT = new DataTypeANY(ANY_SIGNED, ANY_UNSIGNED);
		public static DataType ANY_NUM = new DataTypeANY(ANY_INT, DataType.ANY_REAL);
		public static DataType ANY_MAGNITUDE = new DataTypeANY(ANY_NUM, DataType.TIME);
		
		private static DataType AnySTRING = new DataTypeAnySTRING();
		private static DataType AnyWSTRING = new DataTypeAnyWSTRING();
		public static DataType ANYSTRING_SINGLE = new DataTypeANY(DataType.AnySTRING, ARRAY_REF_WDEVICE, ARRAY_REF_DWDEVICE);
		public static DataType ANYSTRING_DOUBLE = new DataTypeANY(AnyWSTRING, ARRAY_REF_WDEVICE, ARRAY_REF_DWDEVICE);
		public static DataType ANY_STRING = new DataTypeANY(ANYSTRING_SINGLE, ANYSTRING_DOUBLE);
		public static DataType ANY_STRUCT = new DataTypeAnySTRUCT();

		/// <summary>
		/// Array group types wrap an element type; GetDataTypaNameAnyArray later reads that element
		/// type's DataSize to name the enclosing group.
		/// </summary>
		public static DataType BIT_ARRAY = new DataTypeAnyArray(BOOL);
		public static DataType STRUCT_ARRAY = new DataTypeAnyArray(ANY_STRUCT);
		public static DataType STRING_ARRAY = new DataTypeAnyArray(DataType.AnySTRING);
		public static DataType WSTRING_ARRAY = new DataTypeAnyArray(DataType.AnyWSTRING);

		public static DataType LINT_ARRAY = new DataTypeAnyArray(LINT);
		public static DataType ULINT_ARRAY = new DataTypeAnyArray(ULINT);
		public static DataType LWORD_ARRAY = new DataTypeAnyArray(LWORD);
		public static DataType DINT_ARRAY = new DataTypeAnyArray(DataType.DINT);
		public static DataType UDINT_ARRAY = new DataTypeAnyArray(DataType.UDINT);
		public static DataType DWORD_ARRAY = new DataTypeAnyArray(DataType.DWORD);
		public static DataType INT_ARRAY = new DataTypeAnyArray(DataType.INT);
		public static DataType UINT_ARRAY = new DataTypeAnyArray(DataType.UINT);
		public static DataType WORD_ARRAY = new DataTypeAnyArray(DataType.WORD);
		public static DataType REAL_ARRAY = new DataTypeAnyArray(DataType.REAL);
		public static DataType LREAL_ARRAY = new DataTypeAnyArray(DataType.LREAL);
		public static DataType TIME_ARRAY = new DataTypeAnyArray(DataType.TIME);

		public static DataType ANY16_S_ARRAY = new DataTypeANY(INT_ARRAY, ARRAY_REF_WDEVICE);
		public static DataType ANY16_U_ARRAY = new DataTypeANY(UINT_ARRAY, WORD_ARRAY, ARRAY_REF_WDEVICE);
		public static DataType ANY16_ARRAY = new DataTypeANY(ANY16_S_ARRAY, ANY16_U_ARRAY);

		public static DataType ANY32_S_ARRAY = new DataTypeANY(DINT_ARRAY, ARRAY_REF_WDEVICE, ARRAY_REF_DWDEVICE);
		public static DataType ANY32_U_ARRAY = new DataTypeANY(UDINT_ARRAY, DWORD_ARRAY, ARRAY_REF_WDEVICE, ARRAY_REF_DWDEVICE);
		public static DataType ANY32_ARRAY = new DataTypeANY(ANY32_S_ARRAY, ANY32_U_ARRAY);

		public static DataType ANY64_S_ARRAY = new DataTypeANY(LINT_ARRAY, ARRAY_REF_WDEVICE, ARRAY_REF_DWDEVICE);
		public static DataType ANY64_U_ARRAY = new DataTypeANY(ULINT_ARRAY, LWORD_ARRAY, ARRAY_REF_WDEVICE, ARRAY_REF_DWDEVICE);
		public static DataType ANY64_ARRAY = new DataTypeANY(ANY64_S_ARRAY, ANY64_U_ARRAY);

		public static DataType ANY_REAL_32_ARRAY = new DataTypeANY(REAL_ARRAY, ARRAY_REF_WDEVICE, ARRAY_REF_DWDEVICE);
		public static DataType ANY_REAL_64_ARRAY = new DataTypeANY(LREAL_ARRAY, ARRAY_REF_WDEVICE, ARRAY_REF_DWDEVICE);
		public static DataType ANY_REAL_ARRAY = new DataTypeANY(ANY_REAL_32_ARRAY, ANY_REAL_64_ARRAY);

		public static DataType ANYSTRING_SINGLE_ARRAY = new DataTypeANY(DataType.STRING_ARRAY, ARRAY_REF_WDEVICE, ARRAY_REF_DWDEVICE);
		public static DataType ANYSTRING_DOUBLE_ARRAY = new DataTypeANY(DataType.WSTRING_ARRAY, ARRAY_REF_WDEVICE, ARRAY_REF_DWDEVICE);
		public static DataType ANY_STRING_ARRAY = new DataTypeANY(ANYSTRING_SINGLE_ARRAY, ANYSTRING_DOUBLE_ARRAY);

		public static DataType ANYWORD_ARRAY = new DataTypeANY(ANY16_ARRAY, ANY32_ARRAY, ANY64_ARRAY, ANY_REAL_ARRAY, ANY_STRING_ARRAY);
		public static DataType ANYBIT_ARRAY = new DataTypeANY(BIT_ARRAY, ARRAY_REF_BDEVICE);

		public static DataType ANY_ARRAY = new DataTypeANY(BIT_ARRAY, ANY16_ARRAY, ANY32_ARRAY, ANY64_ARRAY, ANY_REAL_ARRAY, TIME_ARRAY, ANY_STRING_ARRAY, STRUCT_ARRAY);
		public static DataType ANY_DERIVED = new DataTypeANY(DataType.ANY_ARRAY, DataType.ANY_STRUCT);

		public static DataType ANY_WORDADDR = new DataTypeANY(DataType.ANY_STRING, DataType.ANY_REAL, ANY64, ANY32, ANY16, TIME);
		public static DataType ANY_BITADDR = new DataTypeANY(DataType.BOOL, DataType.BIT_ARRAY);
		public static DataType ANY_ELEMENTARY = new DataTypeANY(DataType.ANY_NUM, DataType.ANY_BIT, DataType.TIME, DataType.ANY_STRING);
		public static DataType ANY_ELEMENTARY_IEC = new DataTypeANY(DataType.ANY_NUM, DataType.ANY_BIT, DataType.TIME, DataType.ANY_STRING);
		public static DataType ANY16_OR_STRING_SINGLE = new DataTypeANY(DataType.ANY16, DataType.ANYSTRING_SINGLE);

		public static DataType ANY_BOOL_OR_POINTER = new DataTypeANY(DataType.ANY_BOOL, DataType.POINTER);

		#endregion その他


		#region Timer系
		/// <summary>
		/// ANY_DT and ANY_TM are built from the same single member, ANY16, but are separate
		/// instances.
		/// </summary>
		public static DataType ANY_DT = new DataTypeANY(DataType.ANY16);
		public static DataType ANY_TM = new DataTypeANY(DataType.ANY16);
		#endregion

		/// <summary>
		/// The widest group: each member is either a fixed type or one of the groups declared
		/// above, which is why it sits last.
		/// </summary>
		public static DataType ANY = new DataTypeANY(DataType.BOOL, DataType.ANY16, DataType.ANY32, DataType.ANY64,
			DataType.ANY_REAL, DataType.TIME, DataType.ANY_STRING, DataType.ANY_STRUCT, DataType.POINTER, DataType.ANY_ARRAY);


		/// <summary>
		/// Wraps the arguments in a DataTypeSet and defers to the cached overload.
		/// </summary>
		public static DataTypeMulti newDataTypeMulti(params DataType[] types)
		{
			return newDataTypeMulti(new DataTypeSet(types));
		}

		public static DataTypeMulti newDataTypeMulti(List<DataType> types)
		{
			return newDataTypeMulti(new DataTypeSet(types));
		}

		/// <summary>
		/// Looks up and inserts under one lock, so concurrent callers asking for equal sets receive
		/// the same instance. What counts as equal is decided by DataTypeSet's own equality, which
		/// the dictionary uses as its key.
		/// </summary>
		public static DataTypeMulti newDataTypeMulti(DataTypeSet types)
		{
			lock (cache)
			{
				DataTypeMulti type = null;
				if (cache.TryGetValue(types, out type))
				{
					return type;
				}
				type = new DataTypeMulti(types);
				cache.Add(types, type);
				return type;
			}
		}

		#endregion static

		#region public
		/// <summary>
		/// Flag values: Bool 1, BitString 4 (the value 2 is skipped), SigendInteger 8,
		/// UnsigendInteger 16, Real 32, Time 64, String 128, Struct 256, FuncBlock 512, Array 1024,
		/// Error 32768. Derived masks: Bit 5, Integer 24, Number 56, SigendNumber 40.
		/// </summary>
		public enum TypeClassID : int
		{
			None = 0,
			Bool = 1 << 0,
			BitString = TypeClassID.Bool * 4,
			SigendInteger = TypeClassID.BitString * 2,
			UnsigendInteger = TypeClassID.SigendInteger * 2,
			Real = TypeClassID.UnsigendInteger * 2,
			Time = TypeClassID.Real * 2,
			String = TypeClassID.Time * 2,
			Struct = TypeClassID.String * 2,
			FuncBlock = TypeClassID.Struct * 2,
			Array = TypeClassID.FuncBlock * 2,
			Error = 1 << 15,
			#region 派生属性

			Bit = Bool | BitString,
			Integer = SigendInteger | UnsigendInteger,
			Number = Integer | Real,
			SigendNumber = SigendInteger | Real,
			#endregion
		};

		/// <summary>
		/// Each value doubles as a bit index in TypeIdMap (1 &lt;&lt; id). ERROR at 30 is the
		/// highest; an id of 31 would give a negative int and 32 or more would wrap onto low bits.
		/// </summary>
		public enum TypeID : int
		{
			NONE = 0,
			BOOL = 1,
			INT = 2,
			UINT = 3,
			WORD = 4,
			DINT = 5,
			UDINT = 6,
			DWORD = 7,
			LINT = 8,
			ULINT = 9,
			LWORD = 10,
			REAL = 11,
			LREAL = 12,
			TIME = 13,
			STRING = 14,
			WSTRING = 15,
			POINTER = 16,
			LPOINTER = 17,
			BDEVICE = 18,
			WDEVICE = 19,
			DWDEVICE = 20,
			STRUCT = 21,
			FB = 22,
			ARRAY = 23,
			ERROR = 30
		};

		public DataType.TypeID Type {
			get {
				return this._Type;
			}
		}

		public virtual DataType.TypeClassID TypeClass {
			get {
				return DataType.TypeClassID.None;
			}
		}

		/// <summary>
		/// One bit per TypeID, e.g. WORD (4) gives 16 and REAL (11) gives 2048. It is virtual, so a
		/// subclass can report several bits, and IncludeType and FixDataTypeEx.SelectDataType read
		/// it through that override.
		/// </summary>
		public virtual int TypeIdMap {
			get {
				return (1 << (int)_Type);
			}
		}

		/// <summary>
		/// False unless overridden; the shown overrides return true only for the signed integer and
		/// real classes.
		/// </summary>
		public virtual bool Sigend {
			get {
				return false;
			}
		}
		
		/// <summary>
		/// Derived as the negation, so BOOL, bit strings, TIME, POINTER and strings all report
		/// Unsigend as true.
		/// </summary>
		public virtual bool Unsigend {
			get {
				return !Sigend;
			}
		}

		/// <summary>
		/// Zero unless overridden. The fixed types report INT 15, DINT 31, LINT 63, UINT/WORD 16,
		/// UDINT/DWORD 32, ULINT/LWORD 64, BOOL 1, REAL 23, LREAL 52, and GetDataTypaNameAny
		/// switches on exactly these values.
		/// </summary>
		public virtual int DataSize {
			get {
				return 0;
			}
		}
		#region Derive
		
		public bool IsBOOL {
			get {
				return this.IsTypeClass(TypeClassID.Bool);
			}
		
		}
		/// <summary>
		/// True if any Number bit is set, e.g. REAL's class 32 &amp; 56 is non-zero, while WORD's
		/// class 4 &amp; 56 is zero.
		/// </summary>
		public bool IsNUM {
			get {
				return this.IsTypeClass(TypeClassID.Number);
			}
		}
		
		public bool IsSNUM {
			get {
				return this.IsTypeClass(TypeClassID.SigendNumber);
			}
		}
		
		public bool IsANY_INT {
			get {
				return this.IsTypeClass(TypeClassID.Integer);
			}
		}
		
		/// <summary>
		/// Tests only the signed integer bit, so UINT, UDINT and ULINT answer false here and true
		/// for IsUINT.
		/// </summary>
		public bool IsINT {
			get {
				return this.IsTypeClass(TypeClassID.SigendInteger);
			}
		}
		
		public bool IsUINT {
			get {
				return this.IsTypeClass(TypeClassID.UnsigendInteger);
			}
		}
		
		public bool IsREAL {
			get {
				return this.IsTypeClass(TypeClassID.Real);
			}
		}
		
		/// <summary>
		/// Bit is Bool | BitString, so this is true both for BOOL (1 &amp; 5) and for WORD, DWORD
		/// and LWORD (4 &amp; 5).
		/// </summary>
		public bool IsBIT {
			get {
				return this.IsTypeClass(TypeClassID.Bit);
			}
		}
		
		public bool IsBITSTRING {
			get {
				return this.IsTypeClass(TypeClassID.BitString);
			}
		}
		
		public bool IsSTRING {
			get {
				return this.IsTypeClass(TypeClassID.String);
			}
		}
		#endregion
		
		#endregion
		/// <summary>
		/// Succeeds if any bit of the mask is shared, so a mask with several bits acts as "belongs
		/// to any of these classes". A type whose class is None, such as POINTER or the devices,
		/// fails every test.
		/// </summary>
		public bool IsTypeClass(TypeClassID type)
		{
			return (this.TypeClass & type) != 0;
		}
		
		/// <summary>
		/// Uses the other type's whole class mask, so it matches when the two share at least one
		/// class bit.
		/// </summary>
		public bool IsTypeClass(DataType type)
		{
			return this.IsTypeClass(type.TypeClass);
		}

		/// <summary>
		/// Compares only the TypeID, so DataTypeSTRING and DataTypeAnySTRING, both built with
		/// TypeID.STRING, match each other here.
		/// </summary>
		public virtual bool IsType(TypeID type)
		{
			return this._Type == type;
		}
		
		/// <summary>
		/// A plain target is matched by TypeID; a DataTypeMulti target is asked through IsTypeEx
		/// whether it accepts this type.
		/// </summary>
		public virtual bool IsType(DataType type)
		{
			DataTypeMulti m = type as DataTypeMulti;
			if (m == null) {
				return IsType(type._Type);
				
			} else {
				return m.IsTypeEx(this);
			}
		}

		public virtual bool IsAnyType()
		{
			return false;
		}

		public virtual bool IsFixType() {
			return false;
		}

		/// <summary>
		/// True by default; DataTypeString turns it off and DataTypeAnyString turns it back on.
		/// </summary>
		public virtual bool IsChach() {
			return true;
		}

		/// <summary>
		/// 型を合わせ込んってTypeIDを確定して返す
		/// </summary>
		public virtual DataType SelectDataType(Selecter match) {
			// The base class offers no selector-based match and yields null; only overrides can
			// resolve a type here.
			return null;
		}

		/// <summary>
		/// 対象の型にから、自分の型を選択して返します
		/// </summary>
		public virtual DataType SelectDataType(DataType target) {
			// Against a Multi target the Multi chooses. Against a plain target with the same
			// TypeID, a fixed type returns itself and a non-fixed one (such as an any-string)
			// returns the target, so the concrete side wins; with different ids the result is
			// null.
			DataTypeMulti m = target as DataTypeMulti;
			if (m == null) {
				if (IsType(target)) {
					if (IsFixType()) {
						return this;
					} else {
						return target;
					}
				}
			} else {
				return m.SelectDataType(this);
			}


			return null;
		}

		/// <summary>
		/// Assigned once in the constructor from the instance's IsFixType, TypeID and TypeClass.
		/// </summary>
		public SelecterType SelecterType = null;
		public SelecterTypeId SelecterTypeId = null;
		public SelecterTypeClass SelecterTypeClass = null;

		#region implement object
		/// <summary>
		/// Combines the inherited hash with the hash of the type id.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode() ^ _Type.GetHashCode();
		}

		/// <summary>
		/// Returns op2 cast to T when it has exactly the same runtime class and the same TypeID as
		/// op1, otherwise null; a subclass instance never matches its base class.
		/// </summary>
		protected T BaseComp<T>(T op1, object op2) where T : DataType
		{
			if (!op1.GetType().Equals(op2.GetType()))
			{
				return null;
			}
			T dt = op2 as T;
			if (op1._Type != dt._Type)
			{
				return null;
			}
			return dt;
		}

		/// <summary>
		/// Equality means reference identity or, failing that, same runtime class and same TypeID
		/// per BaseComp.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			return BaseComp(this, obj) != null;
		}

		/// <summary>
		/// Orders first by TypeID difference, e.g. INT (2) against DWORD (7) gives -5, then by the
		/// full runtime class name, so a fixed type and an any-type with the same id still get a
		/// stable order.
		/// </summary>
		public virtual int Compare(DataType that)
		{
			if (this == that)
			{
				return 0;
			}
			int ret = (int)this._Type - (int)that._Type;
			if (ret != 0)
			{
				return ret;
			}
			ret = this.GetType().FullName.CompareTo(that.GetType().FullName);

			return ret;
		}
		#endregion

		#region 静的メソッド
		/// <summary>
		/// Resolves the most specific shape first: arrays recurse into their element type, then
		/// structs, ANY groups, Multi sets, function blocks and NONE, and only then the elementary
		/// name table. Because the checks use "is", a subclass of one of these is handled by the
		/// first branch it passes.
		/// </summary>
		public static string GetDataTypeName(DataType datatype)
		{
			if (datatype is DataTypeArray) {
				// Nested arrays recurse, e.g. an array of arrays of INT becomes
				// "ARRAY(ARRAY(INT))".
				return "ARRAY(" + GetDataTypeName((datatype as DataTypeArray).ArrayType) + ")";
			}
			if (datatype is DataTypeSTRUCT) {
				string buf = (datatype as DataTypeSTRUCT).Struct.Name;
				// A struct name beginning with "@" is returned without that first character; any
				// other name is returned unchanged.
				if (buf.Substring(0, 1) == "@") {
					return buf.Substring(1);
				} 
				return buf;
			}
			if (datatype is DataTypeANY) {
				return GetDataTypaNameAny((DataTypeANY)datatype);
			}
			if (datatype is DataTypeMulti) {
				// Names each member of the Multi's BaseType and joins them with commas; members
				// that are themselves arrays or groups are named through the same recursion.
				List<string> names = new List<string>();
				foreach (DataType type in (datatype as DataTypeMulti).BaseType) {
					names.Add(GetDataTypeName(type));
				}
				return string.Join(",", names);
			}
			if (datatype is DataTypeFunctionBlock) {
				return (datatype as DataTypeFunctionBlock).Function.Name;
			}
			if (datatype is DataTypeNONE) {
				return "UNKNOWN_DATATYPE";
			}


			// Elementary types go through baseDataTypeDic, where unsigned integer ids share the
			// bit-string names.
			return ConvertBaseTypeToString(datatype.Type);
		}

		/// <summary>
		/// Chooses a group name from the size tag and class flags the DataTypeANY reports. Within
		/// one size, the order of the checks decides between groups that share flags, so reordering
		/// branches changes the names produced.
		/// </summary>
		private static string GetDataTypaNameAny(DataTypeANY datatype)
		{
			switch (datatype.DataSize) {
				case 0:{
						// Size 0 groups are told apart by exact equality with one class value, not
						// by the bitwise Is* tests; a group mixing classes falls through to
						// "ANY_DERIVED".
						if (datatype.TypeClass == TypeClassID.Array) {
							return GetDataTypaNameAnyArray(datatype);
						} else if (datatype.TypeClass == TypeClassID.String) {
							// Lacking WSTRING means single-byte only and lacking STRING means wide
							// only; a group containing both is "ANY_STRING".
							if (!datatype.IncludeType(TypeID.WSTRING)) {
								return "ANYSTRING_SINGLE";
							}
							if (!datatype.IncludeType(TypeID.STRING)) {
								return "ANYSTRING_DOUBLE";
							}
							return "ANY_STRING";
						} else if (datatype.TypeClass == TypeClassID.Struct) {
							return "ANY_STRUCT";
						}
						return "ANY_DERIVED";
					}
				// The BOOL check comes first, so the POINTER branch is reached only by a size-1
				// group whose bit map has no BOOL bit.
				case 1: {
						if (datatype.IncludeType(TypeID.BOOL)) {
							return "ANY_BOOL";
						}
						if (datatype.IncludeType(TypeID.POINTER)) {
							return "ANY_BOOL_OR_POINTER";
						}
						return "ANY_BITADDR";
					}
				case 15: {
						return "ANY16_S";
					}
				// The IsSTRING test precedes IsINT, so a size-16 group with any string class bit
				// is named for strings even if it also has signed integers.
				case 16: {
						if (datatype.IsSTRING) {
							return "ANY16_OR_STRING_SINGLE";
						} 
						if (datatype.IsINT) {
							return "ANY16";
						}
						return "ANY16_U";
					}
				case 23: {
						return "ANYREAL_32";
					}
				case 31: {
						return "ANY32_S";
					}
				case 32: {
						if (datatype.IsINT) {
							return "ANY32";
						}
						return "ANY32_U";
					}
				case 52: {
						if (datatype.IncludeType(TypeID.REAL)) {
							return "ANY_REAL";
						}
						return "ANYREAL_64";
					}
				case 63: {
						return "ANY_SIGNED";
					}
				// For the widest size the chain narrows step by step: no number bit gives
				// "ANY_BIT"; a string bit picks among the address, elementary and full groups;
				// otherwise no signed bit gives "ANY_UNSIGNED", no real bit "ANY_INT", a TIME bit
				// "ANY_MAGNITUDE", and the rest "ANY_NUM".
				case 64: {
						if (!datatype.IsNUM) {
							return "ANY_BIT";
						}
						if (datatype.IsSTRING) {
							if (!datatype.IsBOOL) {
								return "ANY_WORDADDR";
							}
							if (!datatype.IncludeType(TypeID.STRUCT)) {
								return "ANY_ELEMENTARY";
							}
							return "ANY";
						}
						if (!datatype.IsINT) {
							return "ANY_UNSIGNED";
						}
						if (!datatype.IsREAL) {
							return "ANY_INT";
						}
						if (datatype.IncludeType(TypeID.TIME)) {
							return "ANY_MAGNITUDE";
						}
						return "ANY_NUM";
					}
				// Any other size tag yields an empty name rather than an exception.
				default: {
						return "";
					}
			}
		}

		/// <summary>
		/// Names an array group from its first DataTypeAnyArray member, looking only at that
		/// element type's DataSize and flags; later array members do not affect the result.
		/// </summary>
		private static string GetDataTypaNameAnyArray(DataTypeANY datatype) {
			DataType array = datatype.BaseType.Find(delegate(DataType x) { return x is DataTypeAnyArray; });
			DataType buf = (array as DataTypeArray).ArrayType;
			// The size values and branch order mirror GetDataTypaNameAny, but the tests run on the
			// element type rather than on the group.
			switch ((array as DataTypeArray).ArrayType.DataSize) {
				case 0: {
						if (!buf.IncludeType(TypeID.WSTRING)) {
							return "ANY_STRING_SINGLE_ARRAY";
						} 
						if (!buf.IncludeType(TypeID.STRING)) {
							return "ANY_STRING_DOUBLE_ARRAY";
						}
						return "ANY_STRING_ARRAY";
					}
				case 1: {
						return "ANYBIT_ARRAY";
					}
				case 15: {
						return "ANY16_S_ARRAY";
					}
				case 16: {
						if (buf.IsINT) {
							return "ANY16_ARRAY";
						}
						return "ANY16_U_ARRAY";
					}
				case 23: {
						return "ANY_REAL_32_ARRAY";
					}
				case 31: {
						return "ANY32_S_ARRAY";
					}
				case 32: {
						if (buf.IsINT) {
							return "ANY32_ARRAY";
						}
						return "ANY32_U_ARRAY";
					}
				case 52: {
						if (buf.IncludeType(TypeID.REAL)) {
							return "ANY_REAL_ARRAY";
						}
						return "ANY_REAL_64_ARRAY";
					}
				case 64: {
						return "ANYWORD_ARRAY";
					}
				default: {
						return "";
						}
			}
		}

		/// <summary>
		/// UINT, UDINT and ULINT map to the same names as WORD, DWORD and LWORD, so the unsigned
		/// integers print as bit strings.
		/// </summary>
		private static Dictionary<TypeID, string> baseDataTypeDic = new Dictionary<TypeID, string>
			{
				{TypeID.BOOL, "BOOL"},
				{ TypeID.INT, "INT" }, {TypeID.UINT, "WORD"}, {TypeID.WORD, "WORD"},
				{ TypeID.DINT, "DINT" }, {TypeID.UDINT, "DWORD"}, {TypeID.DWORD, "DWORD"},
				{ TypeID.LINT, "LINT" }, { TypeID.LWORD, "LWORD"}, { TypeID.ULINT , "LWORD"},
				{ TypeID.REAL, "REAL"}, { TypeID.LREAL, "LREAL"},
				{ TypeID.TIME, "TIME"},
				{ TypeID.STRING, "STRING"}, { TypeID.WSTRING, "WSTRING"},
				{TypeID.POINTER, "POINTER"} };
		/// <summary>
		/// For an id absent from the table (NONE, LPOINTER, the DEVICE ids, STRUCT, FB, ARRAY,
		/// ERROR) TryGetValue sets ret to null, so null is returned, not the empty string.
		/// </summary>
		private static string ConvertBaseTypeToString(TypeID typeID) {
			string ret = "";
			baseDataTypeDic.TryGetValue(typeID, out ret);
			return ret;
		}

		#endregion
		/// <summary>
		/// IsFixType and TypeClass are virtual and are called here, before any derived constructor
		/// body runs; overrides must therefore return values that do not depend on fields a
		/// subclass sets in its own constructor.
		/// </summary>
		protected DataType( DataType.TypeID Type )
		{
			_Type = Type;
			if (IsFixType()) {
				this.SelecterType = new SelecterTypeFix(this);
			} else {
				this.SelecterType = new SelecterTypeNormal(this);
			}
			this.SelecterTypeId = new SelecterTypeId(_Type);
			this.SelecterTypeClass = new SelecterTypeClass(TypeClass);
		}

		/// <summary>
		/// Tests one id against the virtual TypeIdMap, e.g. for WORD the map is 16 and the WORD bit
		/// is 1 &lt;&lt; 4 = 16, so the result is true.
		/// </summary>
		private bool IncludeType(TypeID TypeId)
		{
			int map = 1 << (int)TypeId;
			return (TypeIdMap & map) != 0;

		}

		#region private variable
		/// <summary>
		/// Set only by the constructor and never changed afterwards; Equals, Compare and TypeIdMap
		/// all depend on it.
		/// </summary>
		DataType.TypeID _Type;
		#endregion
	}


	/// <summary>
	/// Marks a concrete type: its constructor picks SelecterTypeFix, and base SelectDataType
	/// returns this instance on a match instead of the target.
	/// </summary>
	public abstract class FixDataType : DataType
	{
		protected FixDataType(DataType.TypeID Type)
			: base(Type)
		{
		}
		
		public override bool IsFixType() {
			return true;
		}
	}
	
	public abstract class FixDataTypeEx : FixDataType
	{
		protected FixDataTypeEx(DataType.TypeID Type)
			: base(Type)
		{
		}

		/// <summary>
		/// Matches whenever the bit maps overlap, so a Multi or group target whose map includes
		/// this id selects this type. For example INT (map 4) against WORD (map 16) overlaps
		/// nowhere and returns null.
		/// </summary>
		public override DataType SelectDataType(DataType target) {
			if ((this.TypeIdMap & target.TypeIdMap) == 0) {
				return null;
			}
			return this;
		}
	}

	public abstract class DataTypeNUM : FixDataTypeEx
	{
		protected DataTypeNUM(DataType.TypeID Type)
			: base(Type)
		{
		}
	}

	public abstract class DataTypeNUM_INT : DataTypeNUM
	{
		protected DataTypeNUM_INT(DataType.TypeID Type)
			: base(Type)
		{
		}
	}

	/// <summary>
	/// Supplies the unsigned integer class; Sigend stays false from DataType.
	/// </summary>
	public abstract class DataTypeUnsignedINT : DataTypeNUM_INT
	{
		#region コンストラクタ
		protected DataTypeUnsignedINT(DataType.TypeID Type)
			: base(Type)
		{
		}
		#endregion

		public override DataType.TypeClassID TypeClass {
			get {
				return DataType.TypeClassID.UnsigendInteger;
			}
		}

	}


	public abstract class DataTypeSignedINT : DataTypeNUM_INT
	{
		#region コンストラクタ
		protected DataTypeSignedINT(DataType.TypeID Type)
			: base(Type)
		{
		}
		#endregion

		public override DataType.TypeClassID TypeClass {
			get {
				return DataType.TypeClassID.SigendInteger;
			}
		}

		public override bool Sigend {
			get {
				return true;
			}
		}
	}

	/// <summary>
	/// Reals report Sigend true and the Real class, so IsSNUM holds for them through the
	/// SigendNumber mask.
	/// </summary>
	public abstract class DataTypeNUM_REAL : DataTypeNUM
	{
		#region コンストラクタ
		protected DataTypeNUM_REAL(DataType.TypeID Type)
			: base(Type)
		{
		}
		#endregion

		public override DataType.TypeClassID TypeClass {
			get {
				return DataType.TypeClassID.Real;
			}
		}

		public override bool Sigend {
			get {
				return true;
			}
		}
	}


	/// <summary>
	/// Adds no class bit itself; subclasses OR their own bit into base.TypeClass, which is None
	/// here.
	/// </summary>
	public abstract class DataTypeBIT : FixDataTypeEx
	{
		#region コンストラクタ
		protected DataTypeBIT(DataType.TypeID Type)
			: base(Type)
		{
		}
		#endregion
	}

	public abstract class DataTypeBitString : DataTypeBIT
	{
		#region コンストラクタ
		protected DataTypeBitString(DataType.TypeID Type)
			: base(Type)
		{
		}
		#endregion

		/// <summary>
		/// base.TypeClass is None, so WORD, DWORD and LWORD end up with class 4 only.
		/// </summary>
		public override DataType.TypeClassID TypeClass {
			get {
				return base.TypeClass | TypeClassID.BitString;
			}
		}
	}

	public sealed class DataTypeINT : DataTypeSignedINT
	{
		#region コンストラクタ
		public DataTypeINT() : base(TypeID.INT) { }
		#endregion

		public override int DataSize {
			get {
				return 15;
			}
		}
	}

	public sealed class DataTypeDINT : DataTypeSignedINT
	{
		#region コンストラクタ
		public DataTypeDINT() : base(TypeID.DINT) { }
		#endregion

		public override int DataSize {
			get {
				return 31;
			}
		}
	}


	public sealed class DataTypeLINT : DataTypeSignedINT
	{
		#region コンストラクタ
		public DataTypeLINT() : base(TypeID.LINT) { }
		#endregion

		public override int DataSize {
			get {
				return 63;
			}
		}
	}


	public sealed class DataTypeUINT : DataTypeUnsignedINT
	{
		#region コンストラクタ
		public DataTypeUINT() : base(TypeID.UINT) { }
		#endregion

		public override int DataSize {
			get {
				return 16;
			}
		}
	}

	public sealed class DataTypeUDINT : DataTypeUnsignedINT
	{
		#region コンストラクタ
		public DataTypeUDINT()
			: base(TypeID.UDINT)
		{
		}
		#endregion

		public override int DataSize {
			get {
				return 32;
			}
		}
	}


	public sealed class DataTypeULINT : DataTypeUnsignedINT
	{
		#region コンストラクタ
		public DataTypeULINT()
			: base(TypeID.ULINT)
		{
		}
		#endregion

		public override int DataSize {
			get {
				return 64;
			}
		}
	}

	/// <summary>
	/// BOOL derives from DataTypeBIT, not DataTypeBitString, so its class is Bool alone (1) and
	/// IsBITSTRING is false for it.
	/// </summary>
	public sealed class DataTypeBOOL : DataTypeBIT
	{
		#region コンストラクタ
		public DataTypeBOOL() : base(TypeID.BOOL) { }
		#endregion

		public override DataType.TypeClassID TypeClass {
			get {
				return base.TypeClass | TypeClassID.Bool;
			}
		}


		public override int DataSize {
			get {
				return 1;
			}
		}
	}

	public sealed class DataTypeWORD : DataTypeBitString
	{
		#region コンストラクタ
		public DataTypeWORD() : base(TypeID.WORD) { }
		#endregion

		public override int DataSize {
			get {
				return 16;
			}
		}
	}


	public sealed class DataTypeDWORD : DataTypeBitString
	{
		#region コンストラクタ
		public DataTypeDWORD()
			: base(TypeID.DWORD)
		{
		}
		#endregion

		public override int DataSize {
			get {
				return 32;
			}
		}
	}


	public sealed class DataTypeLWORD : DataTypeBitString
	{
		#region コンストラクタ
		public DataTypeLWORD()
			: base(TypeID.LWORD)
		{
		}
		#endregion

		public override int DataSize {
			get {
				return 64;
			}
		}
	}

	public sealed class DataTypeREAL : DataTypeNUM_REAL
	{
		#region コンストラクタ
		public DataTypeREAL() : base(TypeID.REAL) { }
		#endregion

		public override int DataSize {
			get {
				return 23;
			}
		}
	}


	public sealed class DataTypeLREAL : DataTypeNUM_REAL
	{
		#region コンストラクタ
		public DataTypeLREAL()
			: base(TypeID.LREAL)
		{
		}
		#endregion

		public override int DataSize {
			get {
				return 52;
			}
		}
	}


	/// <summary>
	/// Strings are fixed types but not FixDataTypeEx, so they match through base SelectDataType by
	/// TypeID rather than by bit-map overlap.
	/// </summary>
	public class DataTypeString : FixDataType
	{
		#region コンストラクタ
		/// <summary>
		/// Public and writable after construction; it feeds GetHashCode and Compare.
		/// </summary>
		public int Length;
		protected DataTypeString(DataType.TypeID Type) : base(Type) { }
		#endregion

		public override DataType.TypeClassID TypeClass {
			get {
				return DataType.TypeClassID.String;
			}
		}


		public override int GetHashCode() {
			return base.GetHashCode() ^ Length;
		}

		/// <summary>
		/// After the reference check, a null BaseComp result ends with false; otherwise the answer
		/// is the one DataType.Equals gives.
		/// </summary>
		public override bool Equals(object obj) {
			if (this == obj) {
				return true;
			}
			if (null == BaseComp(this, obj)) {
				return false;
			}

			return base.Equals(obj);
		}

		/// <summary>
		/// When base.Compare returns 0 the two have the same TypeID and full class name, hence the
		/// same class, so the cast to DataTypeString on the next step does not produce null; the
		/// tie is then broken by Length difference.
		/// </summary>
		public override int Compare(DataType that) {
			if (this == that) {
				return 0;
			}

			int ret = base.Compare(that);
			if (ret != 0) {
				return ret;
			}

			ret = Length - (that as DataTypeString).Length;
			return ret;
		}

		public override bool IsChach() {
			return false;
		}
	}

	public sealed class DataTypeSTRING : DataTypeString
	{
		#region コンストラクタ
		public DataTypeSTRING() : base(TypeID.STRING) { }
		#endregion
	}
	
	public sealed class DataTypeWSTRING : DataTypeString
	{
		#region コンストラクタ
		public DataTypeWSTRING() : base(TypeID.WSTRING) { }
		#endregion
	}
	
	/// <summary>
	/// An unsized string group: it reports as an any-type and as non-fixed, so its constructor
	/// picks SelecterTypeNormal and SelectDataType returns the concrete target it matched.
	/// </summary>
	public class DataTypeAnyString : DataTypeString
	{
		#region コンストラクタ
		protected DataTypeAnyString(DataType.TypeID Type) : base(Type) { }
		#endregion

		public override bool IsAnyType() {
			return true;
		}
		public override bool IsFixType() {
			return false;
		}
		public override bool IsChach() {
			return true;
		}
	}

	public sealed class DataTypeAnySTRING : DataTypeAnyString
	{
		#region コンストラクタ
		public DataTypeAnySTRING() : base(TypeID.STRING) { }
		#endregion
	}
	
	public sealed class DataTypeAnyWSTRING : DataTypeAnyString
	{
		#region コンストラクタ
		public DataTypeAnyWSTRING() : base(TypeID.WSTRING) { }
		#endregion
	}
	
	/// <summary>
	/// TIME has class Time (64), which is outside the Number mask, so IsNUM is false for it; it
	/// keeps the default DataSize of 0.
	/// </summary>
	public sealed class DataTypeTIME : FixDataTypeEx
	{
		#region コンストラクタ
		public DataTypeTIME() : base(TypeID.TIME) { }
		#endregion

		public override DataType.TypeClassID TypeClass {
			get {
				return DataType.TypeClassID.Time;
			}
		}

	}



	/// <summary>
	/// Class None makes every IsTypeClass check false, so POINTER is recognized only through its
	/// TypeID and bit map.
	/// </summary>
	public sealed class DataTypePOINTER : FixDataTypeEx
	{
		#region コンストラクタ
		public DataTypePOINTER() : base(TypeID.POINTER) { }
		#endregion

		public override DataType.TypeClassID TypeClass {
			get {
				return DataType.TypeClassID.None;
			}
		}
	}

	/// <summary>
	/// Device types also report class None and keep DataSize 0, so they match only by TypeID bit
	/// overlap in FixDataTypeEx.SelectDataType.
	/// </summary>
	public abstract class DataTypeDEVICE : FixDataTypeEx
	{
		#region コンストラクタ
		protected DataTypeDEVICE(DataType.TypeID Type)
			: base(Type)
		{
		}
		#endregion

		public override DataType.TypeClassID TypeClass {
			get {
				return DataType.TypeClassID.None;
			}
		}
	}
}
