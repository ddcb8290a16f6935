/*
 * Translates label rows between their stored column form and the in-memory label objects, in both
 * directions. Variable types travel as numeric data type codes, and label kinds travel as class
 * type codes built from access modifier, persistence, I/O mode and domain type. Reading runs
 * through DecodeInfo or GetTypeInfo: the class column picks a LabelInfo template, and the data
 * type column is decoded and turned into a TypeInfo by CreateTypeInfo. The six system-structure
 * ids (timers and counters) and the data type converter are static, so every instance shares them.
 * The constructor that takes a factory and root name is what loads those ids, and it should run
 * before timer or counter types are decoded.
 */
using System;
using System.Collections.Generic;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    /// <summary>
    /// Holds no row data of its own. The static members below carry shared state, and each method
    /// maps one value to another by switch tables.
    /// </summary>
    public class EntityLabelDatabaseUtil
    {
        /// <summary>The data type codes a label row's data type column holds (201's DataType), by name.</summary>
        public enum VariableTypeEncode : long
        {
            /// <summary>
            /// NONE is 0, the only member not taken from a DataType code. The others reuse
            /// DataType's numbers, so a value of this enum can be cast straight to the stored code.
            /// </summary>
            NONE = 0,
            BOOL = DataType.VarType_Bool,
            UINT = DataType.VarType_Uint,
            UDINT = DataType.VarType_Udint,
            WORD = DataType.VarType_Word,
            DWORD = DataType.VarType_Dword,
            REAL = DataType.VarType_Real,
            LREAL = DataType.VarType_Lreal,
            TIME = DataType.VarType_Time,
            STRING = DataType.VarType_String,
            WSTRING = DataType.VarType_WString,
            STRUCTURE_PD = DataType.VarType_Pointer,
            STRUCTURE_TD = DataType.VarType_Timer,
            STRUCTURE_CD = DataType.VarType_Counter,
            STRUCTURE_LCD = DataType.VarType_Lcounter,
            STRUCTURE_STD = DataType.VarType_RetentiveTimer,
            STRUCTURE_LSTD = DataType.VarType_LretentiveTimer,
            STRUCTURE_LTD = DataType.VarType_Ltimer,
        }

        /// <summary>
        /// Used only by the loading constructor, to resolve a root name into a root element.
        /// </summary>
        private Mileria.GXW3.Entity.Managed.EntityProvider EntityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider();

        public EntityLabelDatabaseUtil() { }

        /// <summary>
        /// The six system-structure domain ids are static, so loading them on one instance makes
        /// them visible to all instances. Each stays null if its lookup found nothing, or if the
        /// loading constructor never ran.
        /// </summary>
        static private Id _Timer;
        static private Id _RetentiveTimer;
        static private Id _Counter;
        static private Id _LongTimer;
        static private Id _LongRetentiveTimer;
        static private Id _LongCounter;

        /// <summary>
        /// Like the five properties after it, this instance property reads and writes a static
        /// field. Setting it on any instance changes the id that CreateTypeInfo uses for every
        /// instance.
        /// </summary>
        public Id TimerStructId
        {
            get { return _Timer; }
            set { _Timer = value; }
        }
        public Id RetentiveTimerStructId
        {
            get { return _RetentiveTimer; }
            set { _RetentiveTimer = value; }
        }
        public Id CounterStructId
        {
            get { return _Counter; }
            set { _Counter = value; }
        }
        public Id LongTimerStructId
        {
            get { return _LongTimer; }
            set { _LongTimer = value; }
        }
        public Id LongRetentiveTimerStructId
        {
            get { return _LongRetentiveTimer; }
            set { _LongRetentiveTimer = value; }
        }
        public Id LongCounterStructId
        {
            get { return _LongCounter; }
            set { _LongCounter = value; }
        }

        /// <summary>
        /// Created lazily by the dtc getter and then shared by all instances.
        /// </summary>
        static private Mileria.GXW3.Utility.Managed.StaticConverter.DataType.IDataTypeConverter _dtc;

        /// <summary>
        /// Creates a DataTypeConverter on first read and returns the same object afterwards.
        /// GetLabelTypeString uses it to turn a numeric type code into a type name.
        /// </summary>
        public Mileria.GXW3.Utility.Managed.StaticConverter.DataType.IDataTypeConverter dtc
        {
            get
            {
                if (_dtc == null)
                {
                    _dtc = new Mileria.GXW3.Utility.Managed.StaticConverter.DataType.DataTypeConverter();
                }
                return _dtc;
            }
        }

        /// <summary>
        /// Loads the system-structure domain ids for the named root, unless this root's ids were
        /// already loaded by an earlier instance.
        /// </summary>
        public EntityLabelDatabaseUtil(AdapterFactory factory, string szRootName)
        {
            Mileria.GXW3.Entity.Managed.Framework.IRoot key = this.EntityProvider.FindRoot(szRootName);
            // The root's traceability id is the cache key. It is compared with the last root whose
            // ids were loaded.
            ulong rootid = ((Mileria.GXW3.Entity.Managed.Framework.IElement)key).TraceabilityId;

            // If this root matches the cached one, the static ids already belong to it, so the
            // lookups are skipped. _ProjectRootId starts at 0, so a root whose id is 0 also
            // returns here on the first call and loads nothing.
            if (rootid == _ProjectRootId) return;

            EntityDomainDatabase db = new EntityDomainDatabase(factory, szRootName);
            // Each lookup is by a fixed domain name. A missing domain gives null, and its id
            // property is then set to null rather than throwing.
            DomainInfo info = (DomainInfo)db.LookupByName("@TIMER");
            this.TimerStructId = info == null ? null : info.DomainId;

            info = (DomainInfo)db.LookupByName("@RETENTIVETIMER");
            this.RetentiveTimerStructId = info == null ? null : info.DomainId;

            info = (DomainInfo)db.LookupByName("@COUNTER");
            this.CounterStructId = info == null ? null : info.DomainId;

            info = (DomainInfo)db.LookupByName("@LTIMER");
            this.LongTimerStructId = info == null ? null : info.DomainId;

            info = (DomainInfo)db.LookupByName("@LRETENTIVETIMER");
            this.LongRetentiveTimerStructId = info == null ? null : info.DomainId;

            info = (DomainInfo)db.LookupByName("@LCOUNTER");
            this.LongCounterStructId = info == null ? null : info.DomainId;

            // The root id is recorded only after all six lookups finish. If a lookup throws, the
            // next construction for this root will try again.
            this.SavedProjectRootId = rootid;
        }

        /// <summary>
        /// Static, so it identifies the root that the shared struct ids currently belong to.
        /// </summary>
        static private ulong _ProjectRootId;
        private ulong SavedProjectRootId
        {
            get { return _ProjectRootId; }
            set { _ProjectRootId = value; }
        }

        /// <summary>
        /// Maps a VariableType to the numeric code written to the data type column. For example,
        /// VariableType.INT gives DataType.VarType_Int. Any member not listed falls to the default
        /// and is stored as the FREE code.
        /// </summary>
        public int EncodeVariableType(VariableType vt)
        {
            switch (vt)
            {
                case VariableType.BOOL: return (int)DataType.VarType_Bool;
                case VariableType.INT: return (int)DataType.VarType_Int;
                case VariableType.DINT: return (int)DataType.VarType_Dint;
                case VariableType.WORD: return (int)DataType.VarType_Word;
                case VariableType.DWORD: return (int)DataType.VarType_Dword;
                case VariableType.REAL: return (int)DataType.VarType_Real;
                case VariableType.LREAL: return (int)DataType.VarType_Lreal;
                case VariableType.POINTER: return (int)DataType.VarType_Pointer;
                case VariableType.STRING: return (int)DataType.VarType_String;
                case VariableType.WSTRING: return (int)DataType.VarType_WString;
                case VariableType.TIME: return (int)DataType.VarType_Time;
                case VariableType.TIMER: return (int)DataType.VarType_Timer;
                case VariableType.COUNTER: return (int)DataType.VarType_Counter;
                case VariableType.LONGCOUNTER: return (int)DataType.VarType_Lcounter;
                case VariableType.RETENTIVETIMER: return (int)DataType.VarType_RetentiveTimer;
                case VariableType.LONGRETENTIVETIMER: return (int)DataType.VarType_LretentiveTimer;
                case VariableType.LONGTIMER: return (int)DataType.VarType_Ltimer;
                case VariableType.ANYTYPE: return (int)DataType.VarType_Any;
                case VariableType.ANY_DERIVED: return (int)DataType.VarType_Any_Derived;
                case VariableType.ANY_ELEMENTARY: return (int)DataType.VarType_Any_Elementary;
                case VariableType.ANY_MAGNITUDE: return (int)DataType.VarType_Any_Magnitude;
                case VariableType.ANY_NUM: return (int)DataType.VarType_Any_Num;
                case VariableType.ANY_REAL: return (int)DataType.VarType_Any_Real;
                case VariableType.ANY_INT: return (int)DataType.VarType_Any_Int;
                case VariableType.ANY_BIT: return (int)DataType.VarType_Any_Bit;
                case VariableType.ANY_STRING: return (int)DataType.VarType_Any_String;
                case VariableType.ANY_DT: return (int)DataType.VarType_Any_Dt;
                case VariableType.ANY_BOOL: return (int)DataType.VarType_Any_Bool;
                case VariableType.ANY16: return (int)DataType.VarType_Any16;
                case VariableType.ANY32: return (int)DataType.VarType_Any32;
                case VariableType.ANY64: return (int)DataType.VarType_Any64;
                case VariableType.ANY16_S: return (int)DataType.VarType_Any16_S;
                case VariableType.ANY16_U: return (int)DataType.VarType_Any16_U;
                case VariableType.ANY32_S: return (int)DataType.VarType_Any32_S;
                case VariableType.ANY32_U: return (int)DataType.VarType_Any32_U;
                case VariableType.ANY64_S: return (int)DataType.VarType_Any64_S;
                case VariableType.ANY64_U: return (int)DataType.VarType_Any64_U;
                case VariableType.ANYREAL_32: return (int)DataType.VarType_Anyreal_32;
                case VariableType.ANYREAL_64: return (int)DataType.VarType_Anyreal_64;
                case VariableType.ANYSTRING_SINGLE: return (int)DataType.VarType_Anystring_Single;
                case VariableType.ANYSTRING_DOUBLE: return (int)DataType.VarType_Anystring_Double;
                case VariableType.ANY_SIMPLE: return (int)DataType.VarType_Any_Simple;
                case VariableType.ANY_STRUCT: return (int)DataType.VarType_Any_Struct;
                case VariableType.ANY_POINTER: return (int)DataType.ANY_POINTER;
                case VariableType.ANYBIT_ARRAY: return (int)DataType.VarType_Anybit_Array;
                case VariableType.ANY16_ARRAY: return (int)DataType.VarType_Any16_Array;
                case VariableType.ANY32_ARRAY: return (int)DataType.VarType_Any32_Array;
                case VariableType.ANY64_ARRAY: return (int)DataType.VarType_Any64_Array;
                case VariableType.ANY16_S_ARRAY: return (int)DataType.VarType_Any16_S_Array;
                case VariableType.ANY16_U_ARRAY: return (int)DataType.VarType_Any16_U_Array;
                case VariableType.ANY32_S_ARRAY: return (int)DataType.VarType_Any32_S_Array;
                case VariableType.ANY32_U_ARRAY: return (int)DataType.VarType_Any32_U_Array;
                case VariableType.ANY64_S_ARRAY: return (int)DataType.VarType_Any64_S_Array;
                case VariableType.ANY64_U_ARRAY: return (int)DataType.VarType_Any64_U_Array;
                case VariableType.ANY_REAL_ARRAY: return (int)DataType.VarType_Any_Real_Array;
                case VariableType.ANY_REAL_32_ARRAY: return (int)DataType.VarType_Any_Real_32_Array;
                case VariableType.ANY_REAL_64_ARRAY: return (int)DataType.VarType_Any_Real_64_Array;
                case VariableType.ANY_STRING_ARRAY: return (int)DataType.VarType_Any_String_Array;
                case VariableType.ANYSTRING_SINGLE_ARRAY: return (int)DataType.VarType_Anystring_Single_Array;
                case VariableType.ANYSTRING_DOUBLE_ARRAY: return (int)DataType.VarType_Anystring_Double_Array;
                case VariableType.ANY_DATE_ARRAY: return (int)DataType.ANY_DATE_ARRAY;
                case VariableType.ANY_STRUCT_ARRAY: return (int)DataType.ANY_STRUCT_ARRAY;
                case VariableType.ANY_ARRAY: return (int)DataType.ANY_ARRAY;
                case VariableType.BYTE: return (int)DataType.BYTE;
                case VariableType.LWORD: return (int)DataType.VarType_Lword;
                case VariableType.SINT: return (int)DataType.SINT;
                case VariableType.LINT: return (int)DataType.VarType_Lint;
                case VariableType.USINT: return (int)DataType.USINT;
                case VariableType.ULINT: return (int)DataType.VarType_Ulint;
                case VariableType.LTIME: return (int)DataType.LTIME;
                case VariableType.DATE: return (int)DataType.VarType_Date;
                case VariableType.LDATE: return (int)DataType.LDATE;
                case VariableType.TIME2: return (int)DataType.VarType_Time2;
                case VariableType.LTOD: return (int)DataType.LTOD;
                case VariableType.DT: return (int)DataType.DT;
                case VariableType.LDT: return (int)DataType.LDT;
                case VariableType.LPOINTER: return (int)DataType.LPOINTER;
                case VariableType.FB: return (int)DataType.VarType_Fb;
                case VariableType.FB_PROGRAM: return (int)DataType.FB_PROGRAM;
                case VariableType.STRUCT: return (int)DataType.VarType_Struct;
                case VariableType.ENUM: return (int)DataType.ENUM;
                case VariableType.FUN: return (int)DataType.VarType_Fun;
                case VariableType.FB_E_COUNTER: return (int)DataType.FB_E_COUNTER;
                case VariableType.FB_E_R_TRIG: return (int)DataType.FB_E_R_TRIG;
                case VariableType.FB_E_F_TRIG: return (int)DataType.FB_E_F_TRIG;
                case VariableType.FB_E_RS: return (int)DataType.FB_E_RS;
                case VariableType.FB_E_SR: return (int)DataType.FB_E_SR;
                case VariableType.FB_E_TOF: return (int)DataType.FB_E_TOF;
                case VariableType.FB_E_TON: return (int)DataType.FB_E_TON;
                case VariableType.FB_E_TP: return (int)DataType.FB_E_TP;
                case VariableType.FB_E_D_FF: return (int)DataType.FB_E_D_FF;
                case VariableType.FB_E_DT_FF: return (int)DataType.FB_E_DT_FF;
                case VariableType.FB_E_J_K_FF: return (int)DataType.FB_E_J_K_FF;
                case VariableType.FB_E_T_FF: return (int)DataType.FB_E_T_FF;
                case VariableType.BIT: return (int)DataType.BIT;
                case VariableType.UNION: return (int)DataType.UNION;
                case VariableType.ALIAS: return (int)DataType.ALIAS;
                case VariableType.BIT_DIGIT: return (int)DataType.BIT_DIGIT;
                // DecodeVariableType turns FREE back into ANYTYPE. An unlisted type therefore does
                // not round-trip: it is written as FREE and read back as ANYTYPE.
                default: return (int)DataType.FREE;
            }
        }

        /// <summary>
        /// Reverse of EncodeVariableType, with extra codes folded into existing VariableTypes.
        /// Callers pass the column's long value cast to int.
        /// </summary>
        private VariableType DecodeVariableType(int dt)
        {
            switch ((DataType)dt)
            {
                case DataType.VarType_Bool: return VariableType.BOOL;
                case DataType.VarType_Int: return VariableType.INT;
                case DataType.VarType_Dint: return VariableType.DINT;
                case DataType.VarType_Word: return VariableType.WORD;
                case DataType.VarType_Dword: return VariableType.DWORD;
                case DataType.VarType_Real: return VariableType.REAL;
                case DataType.VarType_Lreal: return VariableType.LREAL;
                case DataType.VarType_Pointer: return VariableType.POINTER;
                case DataType.VarType_String: return VariableType.STRING;
                case DataType.VarType_WString: return VariableType.WSTRING;
                case DataType.VarType_Time: return VariableType.TIME;
                case DataType.VarType_Timer: return VariableType.TIMER;
                case DataType.VarType_Counter: return VariableType.COUNTER;
                case DataType.VarType_Lcounter: return VariableType.LONGCOUNTER;
                case DataType.VarType_RetentiveTimer: return VariableType.RETENTIVETIMER;
                case DataType.VarType_LretentiveTimer: return VariableType.LONGRETENTIVETIMER;
                case DataType.VarType_Ltimer: return VariableType.LONGTIMER;
                // Both FREE and the explicit ANY code decode to ANYTYPE. This is the counterpart
                // of EncodeVariableType's FREE default.
                case DataType.FREE:
                case DataType.VarType_Any: return VariableType.ANYTYPE;
                case DataType.VarType_Any_Derived: return VariableType.ANY_DERIVED;
                case DataType.VarType_Any_Elementary: return VariableType.ANY_ELEMENTARY;
                case DataType.VarType_Any_Magnitude: return VariableType.ANY_MAGNITUDE;
                case DataType.VarType_Any_Num: return VariableType.ANY_NUM;
                case DataType.VarType_Any_Real: return VariableType.ANY_REAL;
                case DataType.VarType_Any_Int: return VariableType.ANY_INT;
                case DataType.VarType_Any_Bit: return VariableType.ANY_BIT;
                case DataType.VarType_Any_String: return VariableType.ANY_STRING;
                case DataType.VarType_Any_Dt: return VariableType.ANY_DT;
                case DataType.VarType_Any_Bool: return VariableType.ANY_BOOL;
                case DataType.VarType_Any16: return VariableType.ANY16;
                case DataType.VarType_Any32: return VariableType.ANY32;
                case DataType.VarType_Any64: return VariableType.ANY64;
                case DataType.VarType_Any16_S: return VariableType.ANY16_S;
                case DataType.VarType_Any16_U: return VariableType.ANY16_U;
                case DataType.VarType_Any32_S: return VariableType.ANY32_S;
                case DataType.VarType_Any32_U: return VariableType.ANY32_U;
                case DataType.VarType_Any64_S: return VariableType.ANY64_S;
                case DataType.VarType_Any64_U: return VariableType.ANY64_U;
                case DataType.VarType_Anyreal_32: return VariableType.ANYREAL_32;
                case DataType.VarType_Anyreal_64: return VariableType.ANYREAL_64;
                case DataType.VarType_Anystring_Single: return VariableType.ANYSTRING_SINGLE;
                case DataType.VarType_Anystring_Double: return VariableType.ANYSTRING_DOUBLE;
                case DataType.VarType_Any_Simple: return VariableType.ANY_SIMPLE;
                case DataType.VarType_Any_Struct: return VariableType.ANY_STRUCT;
                case DataType.ANY_POINTER: return VariableType.ANY_POINTER;
                case DataType.VarType_Anybit_Array: return VariableType.ANYBIT_ARRAY;
                case DataType.VarType_Any16_Array: return VariableType.ANY16_ARRAY;
                case DataType.VarType_Any32_Array: return VariableType.ANY32_ARRAY;
                case DataType.VarType_Any64_Array: return VariableType.ANY64_ARRAY;
                case DataType.VarType_Any16_S_Array: return VariableType.ANY16_S_ARRAY;
                case DataType.VarType_Any16_U_Array: return VariableType.ANY16_U_ARRAY;
                case DataType.VarType_Any32_S_Array: return VariableType.ANY32_S_ARRAY;
                case DataType.VarType_Any32_U_Array: return VariableType.ANY32_U_ARRAY;
                case DataType.VarType_Any64_S_Array: return VariableType.ANY64_S_ARRAY;
                case DataType.VarType_Any64_U_Array: return VariableType.ANY64_U_ARRAY;
                case DataType.VarType_Any_Real_Array: return VariableType.ANY_REAL_ARRAY;
                case DataType.VarType_Any_Real_32_Array: return VariableType.ANY_REAL_32_ARRAY;
                case DataType.VarType_Any_Real_64_Array: return VariableType.ANY_REAL_64_ARRAY;
                case DataType.VarType_Any_String_Array: return VariableType.ANY_STRING_ARRAY;
                case DataType.VarType_Anystring_Single_Array: return VariableType.ANYSTRING_SINGLE_ARRAY;
                case DataType.VarType_Anystring_Double_Array: return VariableType.ANYSTRING_DOUBLE_ARRAY;
                case DataType.ANY_DATE_ARRAY: return VariableType.ANY_DATE_ARRAY;
                case DataType.ANY_STRUCT_ARRAY: return VariableType.ANY_STRUCT_ARRAY;
                case DataType.ANY_ARRAY: return VariableType.ANY_ARRAY;
                case DataType.BYTE: return VariableType.BYTE;
                // The unsigned codes have no VariableType of their own and read back as the signed
                // types. For example, a stored VarType_Uint decodes to INT, and re-encoding that
                // gives VarType_Int, not VarType_Uint.
                case DataType.VarType_Uint: return VariableType.INT;
                case DataType.VarType_Udint: return VariableType.DINT;
                case DataType.VarType_Lword: return VariableType.LWORD;
                case DataType.SINT: return VariableType.SINT;
                case DataType.VarType_Lint: return VariableType.LINT;
                case DataType.USINT: return VariableType.USINT;
                case DataType.VarType_Ulint: return VariableType.ULINT;
                case DataType.LTIME: return VariableType.LTIME;
                case DataType.VarType_Date: return VariableType.DATE;
                case DataType.LDATE: return VariableType.LDATE;
                case DataType.VarType_Time2: return VariableType.TIME2;
                case DataType.LTOD: return VariableType.LTOD;
                case DataType.DT: return VariableType.DT;
                case DataType.LDT: return VariableType.LDT;
                case DataType.LPOINTER: return VariableType.LPOINTER;
                case DataType.VarType_Fb: return VariableType.FB;
                case DataType.FB_PROGRAM: return VariableType.FB_PROGRAM;
                case DataType.VarType_Struct: return VariableType.STRUCT;
                case DataType.ENUM: return VariableType.ENUM;
                case DataType.VarType_Fun: return VariableType.FUN;
                case DataType.FB_E_COUNTER: return VariableType.FB_E_COUNTER;
                case DataType.FB_E_R_TRIG: return VariableType.FB_E_R_TRIG;
                case DataType.FB_E_F_TRIG: return VariableType.FB_E_F_TRIG;
                case DataType.FB_E_RS: return VariableType.FB_E_RS;
                case DataType.FB_E_SR: return VariableType.FB_E_SR;
                case DataType.FB_E_TOF: return VariableType.FB_E_TOF;
                case DataType.FB_E_TON: return VariableType.FB_E_TON;
                case DataType.FB_E_TP: return VariableType.FB_E_TP;
                case DataType.FB_E_D_FF: return VariableType.FB_E_D_FF;
                case DataType.FB_E_DT_FF: return VariableType.FB_E_DT_FF;
                case DataType.FB_E_J_K_FF: return VariableType.FB_E_J_K_FF;
                case DataType.FB_E_T_FF: return VariableType.FB_E_T_FF;

                // Each of these seven codes decodes to WSTRING, so the original code is lost once
                // a row has been decoded.
                case DataType.BCDF_W: return VariableType.WSTRING;
                case DataType.BCDF_D: return VariableType.WSTRING;
                case DataType.BCDF_F: return VariableType.WSTRING;
                case DataType.BCDF_S: return VariableType.WSTRING;
                case DataType.BCDF_V: return VariableType.WSTRING;
                case DataType.BCDF_L: return VariableType.WSTRING;
                case DataType.BCDF_B: return VariableType.WSTRING;

                // Single codes folded into broader types: DINTSTATUS becomes ANY_INT, and MESSAGE
                // becomes STRUCT.
                case DataType.DINTSTATUS: return VariableType.ANY_INT;
                case DataType.MESSAGE: return VariableType.STRUCT;

                // All seven of these array codes decode to STRING. CreateTypeInfo then treats the
                // data type column's string value as a string length.
                case DataType.ARRAYX1: return VariableType.STRING;
                case DataType.ARRAY_X0X2: return VariableType.STRING;
                case DataType.ARRAY_B0_L2: return VariableType.STRING;
                case DataType.ARRAY_I0: return VariableType.STRING;
                case DataType.ARRAY_W0: return VariableType.STRING;
                case DataType.ARRAY_B0_L4: return VariableType.STRING;
                case DataType.ARRAY_B0_B2: return VariableType.STRING;

                // DRUMTIMER decodes to the TP function block type.
                case DataType.DRUMTIMER: return VariableType.FB_E_TP;

                case DataType.BIT: return VariableType.BIT;
                case DataType.UNION: return VariableType.UNION;
                case DataType.ALIAS: return VariableType.ALIAS;
                case DataType.BIT_DIGIT: return VariableType.BIT_DIGIT;

                // Any other code becomes ANY, which is a different member from ANYTYPE, the value
                // FREE decodes to.
                default: return VariableType.ANY;
            }
        }

        /// <summary>
        /// Chooses the class type code for a label from its concrete type, then its access modifier
        /// or I/O mode, then its persistence and domain type. For example, a MemberLabelInfo with
        /// VALUE access, LOCAL persistence and a BOOL domain gives BIT_V_LE. For a combination with
        /// no code, it either throws LabelDatabaseInvalidInfoException or, when nothrow is true,
        /// returns the all-ones sentinel value.
        /// </summary>
        public ClassTypeID EncodeClassType(LabelInfo info, bool nothrow)
        {
            // Only MemberLabelInfo and ArgLabelInfo can be encoded. Any other LabelInfo subtype
            // ends in the final else branch.
            if (info is MemberLabelInfo)
            {
                MemberLabelInfo mlinfo = info as MemberLabelInfo;
                switch (mlinfo.AccessModifier)
                {
                    // A reference member has only UDT classes. BOOL, WSTRING and INSTANCE domains,
                    // plain or array, all map to the same code for their persistence.
                    case AccessModifier.REFERENCE:
                        switch (mlinfo.Persistence)
                        {
                            // A temporary reference has no class code, so every domain type fails
                            // here.
                            case Persistence.TEMPORARY:
                                switch (mlinfo.DomainInfo.Type)
                                {
                                    default:
                                        // The same sentinel-or-throw pair ends every unmatched
                                        // branch, so callers passing nothrow must test for the
                                        // all-ones value.
                                        if (nothrow) return unchecked((ClassTypeID)0xffffffff);
                                        throw new LabelDatabaseInvalidInfoException();
                                }
                            case Persistence.GLOBAL:
                                switch (mlinfo.DomainInfo.Type)
                                {
                                    case DomainType.BOOL:
                                    case DomainType.BOOL_ARRAY:
                                    case DomainType.WSTRING:
                                    case DomainType.WSTRING_ARRAY:
                                    case DomainType.INSTANCE:
                                        return ClassTypeID.UDT_GvR_GE;
                                    default:
                                        if (nothrow) return unchecked((ClassTypeID)0xffffffff);
                                        throw new LabelDatabaseInvalidInfoException();
                                }
                            case Persistence.LOCAL:
                                switch (mlinfo.DomainInfo.Type)
                                {
                                    case DomainType.BOOL:
                                    case DomainType.BOOL_ARRAY:
                                    case DomainType.WSTRING:
                                    case DomainType.WSTRING_ARRAY:
                                    case DomainType.INSTANCE:
                                        return ClassTypeID.UDT_R_LE;
                                    default:
                                        if (nothrow) return unchecked((ClassTypeID)0xffffffff);
                                        throw new LabelDatabaseInvalidInfoException();
                                }
                            default:
                                if (nothrow) return unchecked((ClassTypeID)0xffffffff);
                                throw new LabelDatabaseInvalidInfoException();
                        }
                        break;
                    // A value member is split by domain. BOOL and BOOL_ARRAY map to BIT classes,
                    // and WSTRING, WSTRING_ARRAY and INSTANCE map to UDT classes. The array flag
                    // is not kept in the code, so DecodeClassType cannot tell an array from a
                    // single value.
                    case AccessModifier.VALUE:
                        switch (mlinfo.Persistence)
                        {
                            case Persistence.TEMPORARY:
                                switch (mlinfo.DomainInfo.Type)
                                {
                                    case DomainType.BOOL:
                                    case DomainType.BOOL_ARRAY:
                                        return ClassTypeID.BIT_T_LE;
                                    case DomainType.WSTRING:
                                    case DomainType.WSTRING_ARRAY:
                                    case DomainType.INSTANCE:
                                        return ClassTypeID.UDT_T_LE;
                                    default:
                                        if (nothrow) return unchecked((ClassTypeID)0xffffffff);
                                        throw new LabelDatabaseInvalidInfoException();
                                }
                            case Persistence.GLOBAL:
                                switch (mlinfo.DomainInfo.Type)
                                {
                                    case DomainType.BOOL:
                                    case DomainType.BOOL_ARRAY:
                                        return ClassTypeID.BIT_GV_GE;
                                    case DomainType.WSTRING:
                                    case DomainType.WSTRING_ARRAY:
                                    case DomainType.INSTANCE:
                                        return ClassTypeID.UDT_GV_GE;
                                    default:
                                        if (nothrow) return unchecked((ClassTypeID)0xffffffff);
                                        throw new LabelDatabaseInvalidInfoException();
                                }
                            case Persistence.LOCAL:
                                switch (mlinfo.DomainInfo.Type)
                                {
                                    case DomainType.BOOL:
                                    case DomainType.BOOL_ARRAY:
                                        return ClassTypeID.BIT_V_LE;
                                    case DomainType.WSTRING:
                                    case DomainType.WSTRING_ARRAY:
                                    case DomainType.INSTANCE:
                                        return ClassTypeID.UDT_V_LE;
                                    default:
                                        if (nothrow) return unchecked((ClassTypeID)0xffffffff);
                                        throw new LabelDatabaseInvalidInfoException();
                                }
                            default:
                                if (nothrow) return unchecked((ClassTypeID)0xffffffff);
                                throw new LabelDatabaseInvalidInfoException();
                        }
                        break;
                    default:
                        if (nothrow) return unchecked((ClassTypeID)0xffffffff);
                        throw new LabelDatabaseInvalidInfoException();
                }
            }
            else if (info is ArgLabelInfo)
            {
                // For arguments, persistence is checked first and then the I/O mode. Domain type
                // is not used at all.
                ArgLabelInfo mlinfo = info as ArgLabelInfo;
                switch (mlinfo.Persistence)
                {
                    // A temporary argument has no class code.
                    case Persistence.TEMPORARY:
                        if (nothrow) return unchecked((ClassTypeID)0xffffffff);
                        throw new LabelDatabaseInvalidInfoException();
                    case Persistence.LOCAL:
                        // IoMode.Return is not among these cases, so it falls to the default
                        // branch. On read, a return value is told apart only by rowId -1 on an
                        // output class.
                        switch (mlinfo.IoMode)
                        {
                            case IoMode.In:
                                return ClassTypeID.ARGTBL_I_LE;
                            case IoMode.InOut:
                                return ClassTypeID.ARGTBL_IO_LE;
                            case IoMode.Out:
                                return ClassTypeID.ARGTBL_O_LE;
                            default:
                                if (nothrow) return unchecked((ClassTypeID)0xffffffff);
                                throw new LabelDatabaseInvalidInfoException();
                        }
                        break;
                    // Globally, only output arguments have a code (ARGTBL_O_GE). In and InOut fail
                    // here.
                    case Persistence.GLOBAL:
                        switch (mlinfo.IoMode)
                        {
                            case IoMode.Out:
                                return ClassTypeID.ARGTBL_O_GE;
                            default:
                                if (nothrow) return unchecked((ClassTypeID)0xffffffff);
                                throw new LabelDatabaseInvalidInfoException();
                        }
                        break;
                    default:
                        if (nothrow) return unchecked((ClassTypeID)0xffffffff);
                        throw new LabelDatabaseInvalidInfoException();
                }
            }
            else
            {
                // Reached for a null info as well as for any other subtype, because the is-checks
                // above are false for null.
                if (nothrow) return unchecked((ClassTypeID)0xffffffff);
                throw new LabelDatabaseInvalidInfoException();
            }
        }
        /// <summary>
        /// Maps the stored label type to the domain type given to labels whose class code is not
        /// recognised. Any value not listed becomes UNKNOWN.
        /// </summary>
        private DomainType DecodeDomainType(LABEL_TYPE lt)
        {
            switch (lt)
            {
                case LABEL_TYPE.LABEL_BIT: return DomainType.BOOL;
                case LABEL_TYPE.LABEL_NONE: return DomainType.None;
                case LABEL_TYPE.LABEL_STRING_POINTER: return DomainType.INSTANCE;
                case LABEL_TYPE.LABEL_STRING: return DomainType.WSTRING;
                case LABEL_TYPE.LABEL_STRING_ARRAY: return DomainType.WSTRING_ARRAY;
                default: return DomainType.UNKNOWN;
            }
        }

        /// <summary>
        /// Builds a template LabelInfo from a class code, with empty names and TypeInfo.None.
        /// DecodeInfo then fills these in from the row's other columns. The domain type comes from
        /// the class code alone, so a BIT class gives BOOL and every UDT or ARGTBL class gives
        /// INSTANCE. For example, a WSTRING value label encoded as UDT_GV_GE reads back with an
        /// INSTANCE domain.
        /// </summary>
        internal LabelInfo DecodeClassType(ClassTypeID cl, LABEL_TYPE lt, int rowId)
        {
            switch (cl)
            {
                // The six value-member classes. Each one gives back the access modifier and
                // persistence that EncodeClassType used to pick it.
                case ClassTypeID.UDT_V_LE: return new MemberLabelInfo("", new DomainInfo("", DomainType.INSTANCE), TypeInfo.None, AccessModifier.VALUE, Persistence.LOCAL);
                case ClassTypeID.UDT_GV_GE: return new MemberLabelInfo("", new DomainInfo("", DomainType.INSTANCE), TypeInfo.None, AccessModifier.VALUE, Persistence.GLOBAL);
                case ClassTypeID.UDT_T_LE: return new MemberLabelInfo("", new DomainInfo("", DomainType.INSTANCE), TypeInfo.None, AccessModifier.VALUE, Persistence.TEMPORARY);
                case ClassTypeID.BIT_GV_GE: return new MemberLabelInfo("", new DomainInfo("", DomainType.BOOL), TypeInfo.None, AccessModifier.VALUE, Persistence.GLOBAL);
                case ClassTypeID.BIT_V_LE: return new MemberLabelInfo("", new DomainInfo("", DomainType.BOOL), TypeInfo.None, AccessModifier.VALUE, Persistence.LOCAL);
                case ClassTypeID.BIT_T_LE: return new MemberLabelInfo("", new DomainInfo("", DomainType.BOOL), TypeInfo.None, AccessModifier.VALUE, Persistence.TEMPORARY);

                // The two reference-member classes. There is no temporary variant, to match the
                // encoder.
                case ClassTypeID.UDT_GvR_GE: return new MemberLabelInfo("", new DomainInfo("", DomainType.INSTANCE), TypeInfo.None, AccessModifier.REFERENCE, Persistence.GLOBAL);
                case ClassTypeID.UDT_R_LE: return new MemberLabelInfo("", new DomainInfo("", DomainType.INSTANCE), TypeInfo.None, AccessModifier.REFERENCE, Persistence.LOCAL);

                // The argument classes carry the I/O mode in the code itself.
                case ClassTypeID.ARGTBL_I_LE: return new ArgLabelInfo("", new DomainInfo("", DomainType.INSTANCE), TypeInfo.None, IoMode.In, Persistence.LOCAL);
                case ClassTypeID.ARGTBL_IO_LE: return new ArgLabelInfo("", new DomainInfo("", DomainType.INSTANCE), TypeInfo.None, IoMode.InOut, Persistence.LOCAL);
                // Output classes are shared by Out and Return. A rowId of -1 makes the template a
                // Return argument, and any other rowId makes it an Out argument.
                case ClassTypeID.ARGTBL_O_LE: return (rowId == -1 ? new ArgLabelInfo("", new DomainInfo("", DomainType.INSTANCE), TypeInfo.None, IoMode.Return, Persistence.LOCAL) : new ArgLabelInfo("", new DomainInfo("", DomainType.INSTANCE), TypeInfo.None, IoMode.Out, Persistence.LOCAL));
                case ClassTypeID.ARGTBL_O_GE: return (rowId == -1 ? new ArgLabelInfo("", new DomainInfo("", DomainType.INSTANCE), TypeInfo.None, IoMode.Return, Persistence.GLOBAL) : new ArgLabelInfo("", new DomainInfo("", DomainType.INSTANCE), TypeInfo.None, IoMode.Out, Persistence.GLOBAL));

                // The None class gives a local value member whose domain type is None.
                case ClassTypeID.None:
                    return new MemberLabelInfo("", new DomainInfo("", DomainType.None), TypeInfo.None, AccessModifier.VALUE, Persistence.LOCAL);
                // An unrecognised class code becomes an UnknownLabelInfo. Its domain type is
                // derived from the label type argument, which is the only place that argument is
                // used.
                default:
                    return new UnknownLabelInfo("", new DomainInfo("", this.DecodeDomainType(lt)), TypeInfo.None, Persistence.LOCAL);
            }
        }
        /// <summary>
        /// Finds the first class column in the row and decodes it, passing on that column's row id
        /// so output arguments can be told apart from return values.
        /// </summary>
        private LabelInfo DecodeClassType(List<IColumnData> cds, LABEL_TYPE lt)
        {
            foreach (IColumnData cdata in cds)
            {
                // Only the first class column counts, and later ones are ignored. If there is no
                // class column at all, the result is null.
                if (cdata.ColumnID == (int)COLUMNID_LIST.COLUMNID_CLASS)
                    return this.DecodeClassType((ClassTypeID)cdata.ColumnLongValue, lt, cdata.RowID);
            }
            return null;
        }

        /// <summary>
        /// Decodes a full label from its columns. It first builds the template from the class
        /// column, then walks every column and copies the ones it knows onto that template. The cds
        /// list needs a class column, because the result of DecodeClassType is used here without a
        /// null check.
        /// </summary>
        internal LabelInfo DecodeInfo(List<IColumnData> cds, VARTYPE_GROUP varType, LABEL_TYPE lt, string name)
        {
            // This must come before the loop below, because the name column's handling depends on
            // whether the template is a Return argument.
            LabelInfo info = this.DecodeClassType(cds, lt);

            foreach (IColumnData cdata in cds)
            {
                switch (cdata.ColumnID)
                {
                    // A Return argument takes the name passed by the caller instead of the column
                    // text. Every other label takes its name from the column.
                    case (int)COLUMNID_LIST.COLUMNID_LABELNAME:
                        if (info is Mileria.GXW3.Domain.Managed.Lang.ArgLabelInfo &&
                             (info as Mileria.GXW3.Domain.Managed.Lang.ArgLabelInfo).IoMode.Equals(Mileria.GXW3.Domain.Managed.Lang.IoMode.Return))
                            info.Name = name;
                        else
                            info.Name = cdata.ColumnStringValue;
                        break;
                    case (int)COLUMNID_LIST.COLUMNID_DATATYPE:
                        // STRUCT and FB group rows override the decoded code. For other groups the
                        // decoded code is used. For example, a V_FB row becomes FB whatever its
                        // code, while a row in another group with code VarType_Timer becomes
                        // TIMER.
                        VariableType vt1 = varType == VARTYPE_GROUP.V_STRUCT ? VariableType.STRUCT : varType == VARTYPE_GROUP.V_FB ? VariableType.FB : DecodeVariableType((int)cdata.ColumnLongValue);
                        // The column's string value is passed as a length, which CreateTypeInfo
                        // reads only for string types. The third argument is the decoded code
                        // without the group override, so a struct row still carries its
                        // system-structure kind.
                        info.LabelType = this.CreateTypeInfo(vt1, cdata.ColumnStringValue, DecodeVariableType((int)cdata.ColumnLongValue));
                        // Uses the same column and group as the type above, so the type string
                        // matches the TypeInfo just built.
                        info.LabelTypeString = this.GetLabelTypeString(cdata, varType);
                        break;
                    case (int)COLUMNID_LIST.COLUMNID_MELSEC_DEVICE:
                        info.DeviceName = cdata.ColumnStringValue;
                        break;
                    // Each of these typed comment columns writes to the same Comment property. If
                    // a row has more than one, the last one in list order is kept.
                    case (int)COLUMNID_LIST.BOOL_COMMENT:
                    case (int)COLUMNID_LIST.WORD_COMMENT:
                    case (int)COLUMNID_LIST.DWORD_COMMENT:
                    case (int)COLUMNID_LIST.LWORD_COMMENT:
                    case (int)COLUMNID_LIST.SINT_COMMENT:
                    case (int)COLUMNID_LIST.INT_COMMENT:
                    case (int)COLUMNID_LIST.DINT_COMMENT:
                    case (int)COLUMNID_LIST.LINT_COMMENT:
                    case (int)COLUMNID_LIST.USINT_COMMENT:
                    case (int)COLUMNID_LIST.UINT_COMMENT:
                    case (int)COLUMNID_LIST.UDINT_COMMENT:
                    case (int)COLUMNID_LIST.ULINT_COMMENT:
                    case (int)COLUMNID_LIST.REAL_COMMENT:
                    case (int)COLUMNID_LIST.LREAL_COMMENT:
                    case (int)COLUMNID_LIST.TIME_COMMENT:
                    case (int)COLUMNID_LIST.STRING_COMMENT:
                        info.Comment = cdata.ColumnStringValue;
                        break;
                    case (int)COLUMNID_LIST.COLUMNID_INIT_VALUE:
                        info.InitValue = cdata.ColumnStringValue;
                        break;
                    case (int)COLUMNID_LIST.COLUMNID_MEMO:
                        info.Remark = cdata.ColumnStringValue;
                        break;
                    case (int)COLUMNID_LIST.CONSTANT:
                        info.Constant = cdata.ColumnStringValue;
                        break;
                    default:
                        break;
                }
            }
            return info;
        }

        /// <summary>
        /// Builds a TypeInfo from a row's data type column using the same group override as
        /// DecodeInfo. For example, a V_STRUCT row gives STRUCT as the main type and the decoded
        /// code as the original type.
        /// </summary>
        internal TypeInfo GetTypeInfo(IRowData row)
        {
            VARTYPE_GROUP varType = (VARTYPE_GROUP)row.VarType;
            long longData = row.GetLongValue(COLUMNID_LIST.COLUMNID_DATATYPE);
            string cdata = row.GetStringValue(COLUMNID_LIST.COLUMNID_DATATYPE);

            VariableType vt = this.DecodeVariableType((int)longData);
            VariableType vt1 = varType == VARTYPE_GROUP.V_STRUCT ? VariableType.STRUCT : varType == VARTYPE_GROUP.V_FB ? VariableType.FB : vt;

            TypeInfo info = this.CreateTypeInfo(vt1, cdata, vt);

            return info;
        }

        /// <summary>
        /// Gives the display name for a row's data type. A FREE code returns empty here, before the
        /// group is checked, so even a STRUCT or FB row with a FREE code yields an empty string.
        /// </summary>
        internal string GetLabelTypeString(IRowData row)
        {
            long colID = row.GetLongValue(COLUMNID_LIST.COLUMNID_DATATYPE);
            if ((int)colID == (int)DataType.FREE) return string.Empty;

            string colStr = row.GetStringValue(COLUMNID_LIST.COLUMNID_DATATYPE);

            return this.GetLabelTypeString(colID, colStr, (VARTYPE_GROUP)row.VarType);
        }

        /// <summary>
        /// Column-based counterpart of the row overload above, with the same FREE check done first.
        /// </summary>
        private string GetLabelTypeString(IColumnData cd, VARTYPE_GROUP vg)
        {
            if (cd.ColumnLongValue == (int)DataType.FREE) return string.Empty;

            return this.GetLabelTypeString(cd.ColumnLongValue, cd.ColumnStringValue, vg);
        }

        /// <summary>
        /// STRUCT and FB groups return the column's string value as their type name unchanged. Any
        /// other group has its numeric code converted to a name by the shared converter.
        /// </summary>
        private string GetLabelTypeString(long colid, string colstr, VARTYPE_GROUP vg)
        {
            if (VARTYPE_GROUP.V_STRUCT == vg || VARTYPE_GROUP.V_FB == vg) return colstr;

            try
            {
                // FREE, zero and negative codes have no name and give an empty string. For
                // example, a code of -1 never reaches the converter.
                if ((int)DataType.FREE != (int)colid && 0 < (int)colid)
                    return this.dtc.ConvertIdToName((ulong)colid);
                else
                    return string.Empty;
            }
            catch
            {
                // Any exception from the converter is swallowed here and gives an empty string, so
                // a bad code never stops a label from being decoded.
                return string.Empty;
            }
        }

        /// <summary>
        /// Turns a decoded VariableType into a TypeInfo. The vt argument picks the branch, and
        /// orgvt is the raw decoded type that is kept for system structures.
        /// </summary>
        private TypeInfo CreateTypeInfo(VariableType vt, string sLength, VariableType orgvt)
        {
            switch (vt)
            {
                case VariableType.STRING:
                case VariableType.WSTRING:
                    int count = 0;
                    // The length comes from the data type column's string value. For example, "32"
                    // gives a length of 32, and an empty or non-numeric value gives 0.
                    if (!int.TryParse(sLength, out count)) count = 0;
                    return new StringTypeInfo(count, vt, null);

                // Each timer and counter kind gets the matching static domain id loaded by the
                // constructor. That id is null if the constructor did not run or its lookup found
                // nothing.
                case VariableType.TIMER:
                    return new SystemStructTypeInfo(TimerStructId, orgvt, null);
                case VariableType.RETENTIVETIMER:
                    return new SystemStructTypeInfo(RetentiveTimerStructId, orgvt, null);
                case VariableType.COUNTER:
                    return new SystemStructTypeInfo(CounterStructId, orgvt, null);
                case VariableType.LONGTIMER:
                    return new SystemStructTypeInfo(LongTimerStructId, orgvt, null);
                case VariableType.LONGRETENTIVETIMER:
                    return new SystemStructTypeInfo(LongRetentiveTimerStructId, orgvt, null);
                case VariableType.LONGCOUNTER:
                    return new SystemStructTypeInfo(LongCounterStructId, orgvt, null);

                // A STRUCT-group row whose raw code is a system structure becomes a
                // SystemStructTypeInfo with a null id, not one of the loaded struct ids. Any other
                // STRUCT becomes a plain StructTypeInfo.
                case VariableType.STRUCT:
                    if (VariableTypeHelper.IsSystemStructure(orgvt))
                    {
                        return new SystemStructTypeInfo(null, orgvt, null);
                    }
                    return new StructTypeInfo(null);
                // FB rows get a FunctionBlockTypeInfo with a null argument whatever their raw
                // code.
                case VariableType.FB:
                    return new FunctionBlockTypeInfo(null);
                // Every other type, including ANY, ANYTYPE and the folded codes, becomes a
                // SimpleTypeInfo of that type.
                default:
                    return new SimpleTypeInfo(vt, null);
            }
        }
    }
}
