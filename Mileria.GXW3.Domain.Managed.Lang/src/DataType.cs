namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// Data types of program devices. 
    /// Duplicate from Mileria.GXW3.Program.Managed; same enum, same numbers.
    /// Keep them in sync!
    /// </summary>
	public enum DataType
	{
		/// <summary>BOOL</summary>
		VarType_Bool = 1,
		/// <summary>WORD</summary>
		VarType_Word,
		/// <summary>DWORD</summary>
		VarType_Dword,
		/// <summary>INT</summary>
		VarType_Int,
		/// <summary>DINT</summary>
		VarType_Dint,
		/// <summary>REAL</summary>
		VarType_Real,
		/// <summary>LREAL</summary>
		VarType_Lreal,
		/// <summary>TIME</summary>
		VarType_Time,
		/// <summary>STRING</summary>
		VarType_String,
		/// <summary>WSTRING</summary>
		VarType_WString,
		/// <summary>POINTER</summary>
		VarType_Pointer,
		/// <summary>TIMER</summary>
		VarType_Timer,
		/// <summary>COUNTER</summary>
		VarType_Counter,
        /// <summary>LCOUNTER</summary>
		VarType_Lcounter,
        /// <summary>RETENTIVE_TIMER</summary>
		VarType_RetentiveTimer,
        /// <summary>LRETENTIVE_TIMER</summary>
		VarType_LretentiveTimer,
        /// <summary>LTIMER</summary>
		VarType_Ltimer,
        /// <summary>UNKNOWN</summary>
		VarType_Unknown = 99,		   // Unknown value. It's not supposed to be used in Type checks, etc. so choose a number which is far from none of others. 

		/// <summary>ANY（バイト取り表示）</summary>
		VarType_Any = 201,		   // Data types for ArgChecker
		/// <summary>ANY_BITADDR</summary>
        VarType_Any_Bitaddr,
		/// <summary>ANY_WORDADDR</summary>
        VarType_Any_Wordaddr, 
        /// <summary>ANY_STRING</summary>
		VarType_Any_String, 
        /// <summary>ANYSTRING_SINGLE</summary>
		VarType_Anystring_Single, 
        /// <summary>ANYSTRING_DOUBLE</summary>
		VarType_Anystring_Double, 
		/// <summary>ANY_ELEMENTARY</summary>
        VarType_Any_Elementary, 
        /// <summary>ANY_ELEMENTARY_IEC</summary>
        VarType_Any_Elementary_Iec,
        /// <summary>ANY_MAGNITUDE</summary>
		VarType_Any_Magnitude,  
        /// <summary>ANY_NUM</summary>
		VarType_Any_Num,
        /// <summary>ANY_BOOL</summary>
		VarType_Any_Bool, 
        /// <summary>ANY_INT</summary>
		VarType_Any_Int, 
        /// <summary>ANY_SIGNED</summary>
		VarType_Any_Signed, 
        /// <summary>ANY_UNSIGNED</summary>
		VarType_Any_Unsigned, 
		/// <summary>ANY_REAL</summary>
        VarType_Any_Real, 
        /// <summary>ANYREAL_64</summary>
		VarType_Anyreal_64, 
        /// <summary>ANYREAL_32</summary>
		VarType_Anyreal_32, 
        /// <summary>ANY_BIT</summary>
		VarType_Any_Bit, 
        /// <summary>ANY_DERIVED</summary>
        VarType_Any_Derived,
        /// <summary>ANY16</summary>
        VarType_Any16,
        /// <summary>ANY16_S</summary>
        VarType_Any16_S,
        /// <summary>ANY16_U</summary>
        VarType_Any16_U,
        /// <summary>ANY32</summary>
        VarType_Any32,
        /// <summary>ANY32_S</summary>
        VarType_Any32_S,
        /// <summary>ANY32_U</summary>
        VarType_Any32_U,
        /// <summary>ANY64</summary>
        VarType_Any64,
        /// <summary>ANY64_S</summary>
        VarType_Any64_S,
        /// <summary>ANY64_U</summary>
        VarType_Any64_U,
        /// <summary>ANY_STRUCT</summary>
        VarType_Any_Struct,
        /// <summary>ANYWORD_ARRAY</summary>
        VarType_Anyword_Array,
        /// <summary>ANY16_ARRAY</summary>
        VarType_Any16_Array,
        /// <summary>ANY16_S_ARRAY</summary>
        VarType_Any16_S_Array,
        /// <summary>ANY16_U_ARRAY</summary>
        VarType_Any16_U_Array,
        /// <summary>ANY32_ARRAY</summary>
        VarType_Any32_Array,
        /// <summary>ANY32_S_ARRAY</summary>
        VarType_Any32_S_Array,
        /// <summary>ANY32_U_ARRAY</summary>
        VarType_Any32_U_Array,
        /// <summary>ANY64_ARRAY</summary>
        VarType_Any64_Array,
        /// <summary>ANY64_S_ARRAY</summary>
        VarType_Any64_S_Array,
        /// <summary>ANY64_U_ARRAY</summary>
        VarType_Any64_U_Array,
        /// <summary>ANY_REAL_ARRAY</summary>
        VarType_Any_Real_Array,
        /// <summary>ANY_REAL_32_ARRAY</summary>
        VarType_Any_Real_32_Array,
        /// <summary>ANY_REAL_64_ARRAY</summary>
        VarType_Any_Real_64_Array,
        /// <summary>ANY_STRING_ARRAY</summary>
        VarType_Any_String_Array,
        /// <summary>ANYSTRING_SINGLE_ARRAY</summary>
        VarType_Anystring_Single_Array,
        /// <summary>ANYSTRING_DOUBLE_ARRAY</summary>
        VarType_Anystring_Double_Array,
        /// <summary>ANYBIT_ARRAY</summary>
        VarType_Anybit_Array,

        /// <summary>LINT</summary>
        VarType_Lint = 247,

		/// <summary>UINT_WORD added for GC compatibility</summary>
        VarType_Uint_Word,	
        /// <summary>UDINT_DWORD added for GC compatibility</summary>
		VarType_Udint_Dword, 
        /// <summary>ULINT_LWORD added for GC compatibility</summary>
		VarType_Ulint_Lword, 
        /// <summary>UINT</summary>
		VarType_Uint, 
        /// <summary>UDINT</summary>
		VarType_Udint, 
        /// <summary>ULINT</summary>
		VarType_Ulint, 
        /// <summary>LWORD</summary>
		VarType_Lword, 
        /// <summary>DATE</summary>
		VarType_Date, 
        /// <summary>TIME_OF_DAY</summary>
		VarType_Time2, 
        /// <summary>KBIT64</summary>
        VarType_Kbit64, 
        /// <summary>KBIT32</summary>
		VarType_Kbit32, 
        /// <summary>KBIT16</summary>
		VarType_Kbit16, 
        /// <summary>WDEVICE</summary>
		VarType_Wdevice, 
        /// <summary>BDEVICE</summary>
		VarType_Bdevice, 
        /// <summary>DUMMYDEVICE</summary>
        VarType_Dummydevice,   // dummy device for FC1810
        /// <summary>FB</summary>
		VarType_Fb = 265,  
        /// <summary>FUN</summary>
		VarType_Fun, 
        /// <summary>STRUCT</summary>
		VarType_Struct, 
        /// <summary>STRUCT_MEMBER</summary>
		VarType_Struct_Member, 
        /// <summary>BIT_ARRAY</summary>
		VarType_Bit_Array, 
        /// <summary>STRUCT_ARRAY</summary>
		VarType_Struct_Array, 
        /// <summary>STRING_ARRAY</summary>
		VarType_String_Array, 
        /// <summary>WSTRING_ARRAY</summary>
		VarType_Wstring_Array, 
        /// <summary>LINT_ARRAY</summary>
		VarType_Lint_Array, 
        /// <summary>ULINT_LWORD_ARRAY</summary>
		VarType_Ulint_Lword_Array, 
        /// <summary>DINT_ARRAY</summary>
		VarType_Dint_Array, 
        /// <summary>UDINT_DWORD_ARRAY</summary>
		VarType_Udint_Dword_Array, 
        /// <summary>INT_ARRAY</summary>
		VarType_Int_Array, 
        /// <summary>UINT_WORD_ARRAY</summary>
		VarType_Uint_Word_Array, 
        /// <summary>REAL_ARRAY</summary>
		VarType_Real_Array, 
        /// <summary>LREAL_ARRAY</summary>
		VarType_Lreal_Array, 
        /// <summary>TIME_ARRAY</summary>
		VarType_Time_Array, 
        /// <summary>VARTYPE_none</summary>
		VarType_None, 
        /// <summary>WSTRING[1]</summary>
        VarType_Wstring_1, 
        /// <summary>WSTRING[8]</summary>
        VarType_Wstring_8, 
        /// <summary>WSTRING[4]</summary>
        VarType_Wstring_4, 
        /// <summary>WSTRING[6]</summary>
        VarType_Wstring_6, 
        /// <summary>WSTRING[11]</summary>
        VarType_Wstring_11, 
        /// <summary>WSTRING[13]</summary>
        VarType_Wstring_13, 
        /// <summary>VARTYPE_WSTRING_24</summary>
        VarType_Wstring_24, 
		/// <summary>VARTYPE_None</summary>
		VarType_Void, 
        /// <summary>ANY_SIMPLE</summary>
		VarType_Any_Simple, 
        /// <summary>STRUCTURE</summary>
		VarType_Structure, 
        /// <summary>STRING[1]</summary>
        VarType_String_1, 
        /// <summary>STRING[8]</summary>
        VarType_String_8, 
        /// <summary>STRING[4]</summary>
		VarType_String_4, 
        /// <summary>STRING[6]</summary>
        VarType_String_6, 
        /// <summary>STRING[11]</summary>
        VarType_String_11,
        /// <summary>STRING[13]</summary>
        VarType_String_13,
        /// <summary>STRING[24]</summary>
        VarType_String_24,
        /// <summary>INT_0_3</summary>
        VarType_Int_0_3, 
        /// <summary>ANY16_OR_STRING_SINGLE(FB引用型のみ)</summary>
        VarType_Any16_or_String_Single, 
        /// <summary>ANY_DT</summary>
        VarType_Any_Dt, 
        /// <summary>ANY_TM</summary>
        VarType_Any_Tm, 
        /// <summary>ANY_BOOL_OR_POINTER</summary>
        VarType_Any_Bool_or_Pointer, 
        /// <summary>The alarm system structures (ALARM, its analog/digital kinds and classes, the message).</summary>
        ALARM = 400,
        ALARM_ANALOG,
        ALARM_DIGITAL,
        ALARM_ANALOG_CLASS,
        ALARM_DIGITAL_CLASS,
        ALARM_MESSAGE,
		// The label data type codes another version of the label storage (220) stores, appended so that no earlier value moves, numbered on from the last one above.
		FREE,
		ANY_POINTER,
		ANY_DATE_ARRAY,
		ANY_STRUCT_ARRAY,
		ANY_ARRAY,
		BYTE,
		SINT,
		USINT,
		LTIME,
		LDATE,
		LTOD,
		DT,
		LDT,
		LPOINTER,
		FB_PROGRAM,
		ENUM,
		FB_E_COUNTER,
		FB_E_R_TRIG,
		FB_E_F_TRIG,
		FB_E_RS,
		FB_E_SR,
		FB_E_TOF,
		FB_E_TON,
		FB_E_TP,
		FB_E_D_FF,
		FB_E_DT_FF,
		FB_E_J_K_FF,
		FB_E_T_FF,
		BIT,
		UNION,
		ALIAS,
		BIT_DIGIT,
		BCDF_W,
		BCDF_D,
		BCDF_F,
		BCDF_S,
		BCDF_V,
		BCDF_L,
		BCDF_B,
		DINTSTATUS,
		MESSAGE,
		ARRAYX1,
		ARRAY_X0X2,
		ARRAY_B0_L2,
		ARRAY_I0,
		ARRAY_W0,
		ARRAY_B0_L4,
		ARRAY_B0_B2,
		DRUMTIMER,
		// The system structures of the string forms of numbers and times, as the undefined-label
		// dialog (318) names them: new members, numbered on from the last one above.
		SINT_STR,
		INT_STR,
		DINT_STR,
		LINT_STR,
		LREAL_STR,
		TIME_STR,
		// The values a monitored device argument carries, as the ST window's variable monitor
		// (239) reads them: the device's type code (4 bytes), its data type and its address
		// (2 bytes each). New members, numbered on from the last one above.
		DeviceType,
		DeviceDataType,
		DeviceAddress,
		// The generic types of another version that the ST window's monitor (239,
		// ConvertDataTypeAnyToPrimitive) names and no member above stands for. New members,
		// numbered on from the last one above.
		AnyInt16,
		AnyWord16,
		WordDeviceIndirect,
		AnyDWord,
		AnyDWordArray,
		AnyIntegral,
		AnyTimeArray,
		DoubleWordDevice,
		// The data type the ladder editor (089) hands the undefined-label dialog when a label's type
		// is not yet known; numbered on from the last one above.
		Indetermined,
	}
}
