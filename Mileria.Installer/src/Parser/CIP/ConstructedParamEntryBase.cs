/*
 * Converts a constructed parameter entry, split into field strings, into typed fields: a fixed
 * block of fields 1 to 13 followed by any number of type-specific fields. CreateField chooses each
 * field's class from a static table and sends every number above 14 to the same UnknownField
 * constructor. Parse lets the base finish, requires fields 3, 4, 5, 8 and 12, then copies the
 * fixed fields and the trailing type-specific ones into members that the properties return.
 * Dispose clears those members before calling the base.
 */
using System;
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// ConstructedParam Entry直接基底クラス
    /// </summary>
    public class ConstructedParamEntryBase : MultiFieldsEntry
    {
        #region ConstructedParamEntryFieldNumber

        /// <summary>
        /// Constructed Param Entry Field Number
        /// </summary>
        public enum ConstructedParamEntryFieldNumber
        {
            /// <summary>Link Path</summary>
            LinkPath = 1,

            /// <summary>Descriptor</summary>
            Descriptor = 2,

            /// <summary>Data Type Code</summary>
            DataTypeCode = 3,

            /// <summary>Data Size</summary>
            DataSize = 4,

            /// <summary>Name</summary>
            Name = 5,

            /// <summary>Units String</summary>
            UnitsString = 6,

            /// <summary>Member Unit String</summary>
            MemberUnitString = 7,

            /// <summary>Help String</summary>
            HelpString = 8,

            /// <summary>Member Help String </summary>
            MemberHelpString = 9,

            /// <summary>Minimum Value</summary>
            MinimumValue = 10,

            /// <summary>Maximum Value</summary>
            MaximumValue = 11,

            /// <summary>Default Value</summary>
            DefaultValue = 12,

            /// <summary>Type Specific Field Count</summary>
            TypeSpecificFieldCount = 13,

            /// <summary>Type Specific Field</summary>
            TypeSpecificField = 14,
        }

        #endregion


        #region ConstructedParamEntryCreate

        /// <summary>
        /// Constructed Param Entry Create
        /// </summary>
        private static Dictionary<int, Func<int, string, FieldBase>> m_creates
            = new Dictionary<int, Func<int, string, FieldBase>>()
            {
                { (int)ConstructedParamEntryFieldNumber.LinkPath, (num, val) => { return new PaddedEPATHField(num, val); } },
                { (int)ConstructedParamEntryFieldNumber.Descriptor, (num, val) => { return new WORDField(num, val); } },
                { (int)ConstructedParamEntryFieldNumber.DataTypeCode, (num, val) => { return new WORDField(num, val); } },
                { (int)ConstructedParamEntryFieldNumber.DataSize, (num, val) => { return new UINTField(num, val); } },
                { (int)ConstructedParamEntryFieldNumber.Name, (num, val) => { return new STRINGField(num, val); } },
                { (int)ConstructedParamEntryFieldNumber.UnitsString, (num, val) => { return new STRINGField(num, val); } },
                { (int)ConstructedParamEntryFieldNumber.MemberUnitString, (num, val) => { return new UnknownField(num, val); } },
                { (int)ConstructedParamEntryFieldNumber.HelpString, (num, val) => { return new STRINGField(num, val); } },
                { (int)ConstructedParamEntryFieldNumber.MemberHelpString, (num, val) => { return new UnknownField(num, val); } },
                { (int)ConstructedParamEntryFieldNumber.MinimumValue, (num, val) => { return new UnknownField(num, val); } },
                { (int)ConstructedParamEntryFieldNumber.MaximumValue, (num, val) => { return new UnknownField(num, val); } },
                { (int)ConstructedParamEntryFieldNumber.DefaultValue, (num, val) => { return new UnknownField(num, val); } },
                { (int)ConstructedParamEntryFieldNumber.TypeSpecificFieldCount, (num, val) => { return new UINTField(num, val); } },
                { (int)ConstructedParamEntryFieldNumber.TypeSpecificField, (num, val) => { return new UnknownField(num, val); } },
            };
        #endregion


        #region プロパティ

        /// <summary> (Prop)Link Path </summary>
        public EPATHField LinkPath
        {
            // Each getter returns what Parse stored, so it is null before a successful Parse,
            // after Dispose(true), or where no field was created for that number.
            get
            {
                return this.m_linkPath;
            }
        }

        /// <summary> (Prop)Descriptor </summary>
        public WORDField Descriptor
        {
            get
            {
                return this.m_descriptor;
            }
        }

        /// <summary> (Prop)Data Type Code </summary>
        public WORDField DataTypeCode
        {
            get
            {
                return this.m_dataTypeCode;
            }
        }

        /// <summary> (Prop)Data Size </summary>
        public UINTField DataSize
        {
            get
            {
                return this.m_dataSize;
            }
        }

        /// <summary> (Prop)Name </summary>
        public STRINGField Name
        {
            get
            {
                return this.m_name;
            }
        }

        /// <summary> (Prop)Units String </summary>
        public STRINGField UnitsString
        {
            get
            {
                return this.m_unitsString;
            }
        }

        /// <summary> (Prop)Member Units String </summary>        
        public FieldBase MemberUnitString
        {
            // The member strings, minimum, maximum and default values are typed FieldBase because
            // the creator table makes an UnknownField for each of them.
            get
            {
                return this.m_memberUnitString;
            }
        }

        /// <summary> (Prop)Help String </summary>
        public STRINGField HelpString
        {
            get
            {
                return this.m_helpString;
            }
        }

        /// <summary> (Prop)Member Help String </summary> 
        public FieldBase MemberHelpString
        {
            get
            {
                return this.m_memberHelpString;
            }
        }

        /// <summary> (Prop)Minimum Value </summary>        
        public FieldBase MinimumValue
        {
            get
            {
                return this.m_minimumValue;
            }
        }

        /// <summary> (Prop)Maximum Value </summary>        
        public FieldBase MaximumValue
        {
            get
            {
                return this.m_maximumValue;
            }
        }

        /// <summary> (Prop)Default Value </summary>        
        public FieldBase DefaultValue
        {
            get
            {
                return this.m_defaultValue;
            }
        }

        /// <summary> (Prop)Type specific Field Count </summary>
        public UINTField TypeSpecificFieldCount
        {
            // Null when the entry has fewer than 13 fields, because Parse returns before reading
            // it.
            get
            {
                return this.m_typeSpecificFieldCount;
            }
        }

        /// <summary> (Prop)Type specific Field List </summary>
        public List<FieldBase> TypeSpecificFieldList
        {
            // A new list is built by each Parse that reaches field 13. It holds fields 14 onward
            // in order, and it is null when the entry stops at field 12 or earlier.
            get
            {
                return this.m_typeSpecificFieldList;
            }
        }

        #endregion


        #region 構築/破棄

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="keyword">entry keyword string</param>
        /// <param name="stringValueList">ケタ毎に区切られたfield文字列のリスト</param>
        /// <param name="number">parameter number</param>
        protected ConstructedParamEntryBase(string keyword, List<string> stringValueList, int number)
            : base(keyword, stringValueList, number)
        { }

        /// <summary>
        /// interface IDisposable実装
        /// </summary>
        /// <param name="disposing">true:呼出し側によるメソッド呼出 false:ランタイムによるファイナライズメソッド処理</param>
        protected override void Dispose(bool disposing)
        {
            //二重解放防止
            if (this.m_disposed)
            {
                // A repeated call returns here, so members and base are released only once.
                return;
            }

            // References are cleared only on an explicit Dispose; the finalizer path goes straight
            // to setting the flag and calling the base.
            if (disposing)
            {
                m_linkPath = null;
                m_descriptor = null;
                m_dataTypeCode = null;
                m_dataSize = null;
                m_name = null;
                m_unitsString = null;
                m_memberUnitString = null;
                m_helpString = null;
                m_memberHelpString = null;
                m_minimumValue = null;
                m_maximumValue = null;
                m_defaultValue = null;
                m_typeSpecificFieldCount = null;
                m_typeSpecificFieldList = null;
            }

            m_disposed = true;

            // The base cleanup runs after this class's own members are dropped.
            base.Dispose(disposing);
        }
        #endregion


        #region コンバート
        /// <summary>
        /// parse されたFiledを初期化
        /// </summary>
        /// <returns>ParseState.NormalならOK、それ以外ならNG</returns>
        internal override ParseState Parse()
        {
            ParseState state = ParseState.Normal;

            // The base must produce m_fieldList successfully before any member below can be read
            // from it; its failure state is returned unchanged.
            state = base.Parse();
            if (state != ParseState.Normal)
            {
                return state;
            }

            try
            {
                // The required numbers are data type code, data size, name, help string and
                // default value. Link path, descriptor, units, the member strings, minimum and
                // maximum may be missing and then leave null members.
                List<int> fieldNumberList = new List<int>()
                {
                    (int)ConstructedParamEntryFieldNumber.DataTypeCode,
                    (int)ConstructedParamEntryFieldNumber.DataSize,
                    (int)ConstructedParamEntryFieldNumber.Name,
                    (int)ConstructedParamEntryFieldNumber.HelpString,
                    (int)ConstructedParamEntryFieldNumber.DefaultValue,
                };

                // A failed check returns before any assignment, so the members keep their earlier
                // values.
                state = CheckRequiredField(fieldNumberList);
                if (state != ParseState.Normal) { return state; }

                // Field n is read from index n - 1, so the link path comes from index 0 and the
                // default value (12) from index 11. A list shorter than 12 entries, or a field of
                // another class, throws, and the catch turns that into SystemError.
                m_linkPath = (EPATHField)m_fieldList[(int)ConstructedParamEntryFieldNumber.LinkPath - 1];
                m_descriptor = (WORDField)m_fieldList[(int)ConstructedParamEntryFieldNumber.Descriptor - 1];
                m_dataTypeCode = (WORDField)m_fieldList[(int)ConstructedParamEntryFieldNumber.DataTypeCode - 1];
                m_dataSize = (UINTField)m_fieldList[(int)ConstructedParamEntryFieldNumber.DataSize - 1];
                m_name = (STRINGField)m_fieldList[(int)ConstructedParamEntryFieldNumber.Name - 1];
                m_unitsString = (STRINGField)m_fieldList[(int)ConstructedParamEntryFieldNumber.UnitsString - 1];
                // Fields kept as FieldBase need no cast, so they cannot fail on type.
                m_memberUnitString = m_fieldList[(int)ConstructedParamEntryFieldNumber.MemberUnitString - 1];
                m_helpString = (STRINGField)m_fieldList[(int)ConstructedParamEntryFieldNumber.HelpString - 1];
                m_memberHelpString = m_fieldList[(int)ConstructedParamEntryFieldNumber.MemberHelpString - 1];
                m_minimumValue = m_fieldList[(int)ConstructedParamEntryFieldNumber.MinimumValue - 1];
                m_maximumValue = m_fieldList[(int)ConstructedParamEntryFieldNumber.MaximumValue - 1];
                m_defaultValue = m_fieldList[(int)ConstructedParamEntryFieldNumber.DefaultValue - 1];

                // With 12 fields, 12 < 13 holds and parsing ends here, leaving the count member
                // and the type-specific list null.
                if (m_fieldList.Count < (int)ConstructedParamEntryFieldNumber.TypeSpecificFieldCount)
                {
                    return ParseState.Normal;
                }

                // Field 13 is read from index 12; the loop below then starts at index 13, which is
                // field 14, the first type-specific field.
                m_typeSpecificFieldCount = (UINTField)m_fieldList[(int)ConstructedParamEntryFieldNumber.TypeSpecificFieldCount - 1];
                m_typeSpecificFieldList = new List<FieldBase>();

                // Every remaining field is copied in order. With 16 fields, indices 13, 14 and 15
                // (fields 14, 15 and 16) form a list of three. The list length comes from how many
                // fields follow, not from the value of the count field.
                for (int index = (int)ConstructedParamEntryFieldNumber.TypeSpecificFieldCount; index < m_fieldList.Count; index++)
                {
                    m_typeSpecificFieldList.Add(m_fieldList[index]);
                }
            }
            catch (Exception)
            {
                // An exception from a short list or a failed cast is reported as SystemError.
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }
        #endregion

        #region Field作成
        /// <summary>
        /// Fieldを作成
        /// </summary>
        /// <param name="number">作成するFieldの番号</param>
        /// <param name="fieldValue">Field文字列</param>
        /// <param name="field">FieldValue文字列からコンバートした値</param>
        /// <returns>ParseState.Normalなら成功、それ以外なら失敗</returns>
        protected override ParseState CreateField(int number, string fieldValue, out FieldBase field)
        {
            field = null;

            try
            {
                // A null or empty string yields no field and Normal, so an omitted field does not
                // fail creation.
                if (String.IsNullOrEmpty(fieldValue))
                {
                    field = null;
                    return ParseState.Normal;
                }

                if (m_creates == null)
                {
                    field = null;
                    return ParseState.SystemError;
                }

                // Numbers above 14 share the TypeSpecificField entry. Number 20 uses key 14 and
                // becomes UnknownField(20, value), so the field keeps its real number while the
                // table stays finite.
                int key = number;
                if (((int)ConstructedParamEntryFieldNumber.TypeSpecificField) < key)
                {//ユーザ独自処理
                    key = (int)ConstructedParamEntryFieldNumber.TypeSpecificField;
                }

                Func<int, string, FieldBase> creator_delegate = null;
                // Keys 1 to 14 all have an entry; for example, 4 builds a UINTField and 7 an
                // UnknownField.
                if (m_creates.TryGetValue(key, out creator_delegate))
                {
                    field = creator_delegate(number, fieldValue);
                    return ParseState.Normal;
                }
                else
                {
                    // Because higher numbers are clamped to 14, only numbers below 1 reach the
                    // base class, which receives the original number; a failure comes back with
                    // field cleared.
                    ParseState state = base.CreateField(number, fieldValue, out field);
                    if (state != ParseState.Normal)
                    {
                        field = null;
                        return state;
                    }
                }
            }
            catch (Exception)
            {
                field = null;
                return ParseState.SystemError;
            }

            // Reached only after the base class created a field with Normal state.
            return ParseState.Normal;
        }
        #endregion


        #region メンバ変数

        /// <summary> (Prop)Link Path </summary>
        private EPATHField m_linkPath;

        /// <summary> (Prop)Descriptor </summary>
        private WORDField m_descriptor;

        /// <summary> (Prop)Data Type Code </summary>
        private WORDField m_dataTypeCode;

        /// <summary> (Prop)データサイズ </summary>
        private UINTField m_dataSize;

        /// <summary> (Prop)ニーモニック </summary>
        private STRINGField m_name;

        /// <summary> (Prop)単位文字列 </summary>
        private STRINGField m_unitsString;

        /// <summary> (Prop)Member Units String </summary>        
        private FieldBase m_memberUnitString;
        
        /// <summary> (Prop)ヘルプ文字列 </summary>
        private STRINGField m_helpString;

        /// <summary> (Prop)Member Help String </summary>        
        private FieldBase m_memberHelpString;

        /// <summary> (Prop)Minimum Value </summary>        
        private FieldBase m_minimumValue;

        /// <summary> (Prop)Maximum Value </summary>        
        private FieldBase m_maximumValue;

        /// <summary> (Prop)Default Value </summary>        
        private FieldBase m_defaultValue;

        /// <summary> (Prop)Type Specific Field Count </summary>
        private UINTField m_typeSpecificFieldCount;

        /// <summary> (Prop)Type Specific Field List </summary>
        private List<FieldBase> m_typeSpecificFieldList;

        /// <summary> Disposeフラグ </summary>
        private bool m_disposed;

        #endregion
    }
}
