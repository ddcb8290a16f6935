/*
 * Reads a parameter group entry made of a group name, a member count and then the member fields.
 * CreateField makes a STRINGField for field 1, a UINTField for field 2, and an UnknownField for
 * field 3 and every number above it. Parse, once the base succeeds and fields 1 to 3 are present,
 * stores the name and count and gathers all fields from the third onward into a list. Dispose
 * clears those members before calling the base.
 */
using System;
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// パラメ－タ情報コネクションセクションのエントリー[パラメ－タグループ]
    /// </summary>
    public class GroupEntry : MultiFieldsEntry
    {
        #region GroupEntryFieldNumber
        /// <summary>
        /// MultiFieldEntryItem
        /// </summary>
        public enum GroupEntryFieldNumber
        {
            /// <summary>グループ名文字列[32文字]</summary>
            GroupNameString = 1,

            /// <summary>同一グループ内のメンバ数[1-256]</summary>
            NumberOfMembers = 2,

            /// <summary>グループ内メンバパラメータ番号</summary>
            GroupParameter = 3 ,
        }
        #endregion


        #region GroupEntryCreate
        /// <summary>
        /// FieldCreates
        /// </summary>
        private static Dictionary<int, Func<int, string, FieldBase>> m_creates 
            = new Dictionary<int, Func<int, string, FieldBase>>() 
            {
                { (int)GroupEntryFieldNumber.GroupNameString, (num, val) => { return new STRINGField(num, val); } },
                { (int)GroupEntryFieldNumber.NumberOfMembers, (num, val) => { return new UINTField(num, val); } },
                { 3, (num, val) => { return new UnknownField(num, val); } },
            };
        #endregion


        #region プロパティ
        /// <summary>
        /// (Prop)グループ名文字列
        /// </summary>
        public STRINGField Name
        {
            // Null until Parse succeeds, and null again after Dispose(true).
            get
            {
                return this.m_name;
            }
        }

        /// <summary>
        /// (Prop)グループメンバ数
        /// </summary>
        public UINTField Number
        {
            get
            {
                return this.m_number;
            }
        }

        /// <summary>
        /// (Prop)グループアイテムリスト
        /// </summary>
        public List<FieldBase> GroupItemList
        {
            // Holds fields 3 to the end, in order; its length comes from the fields present, not
            // from the value of the Number field.
            get
            {
                return this.m_groupItemList;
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
        internal GroupEntry(string keyword, List<string> stringValueList, int number)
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
                // A repeated call returns here, so nothing is released twice.
                return;
            }

            // Only an explicit Dispose clears the name, count and list; the finalizer path only
            // sets the flag and calls the base.
            if (disposing)
            {
                m_name = null;
                m_number = null;
                m_groupItemList = null;
            }

            m_disposed = true;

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

            state = base.Parse();
            if (state != ParseState.Normal)
            {
                return state;
            }

            try
            {
                // All three numbers are required, so a group with a name and a count but no member
                // field fails the check.
                List<int> fieldNumberList = new List<int>() 
                {
                    (int)GroupEntryFieldNumber.GroupNameString,
                    (int)GroupEntryFieldNumber.NumberOfMembers,
                    (int)GroupEntryFieldNumber.GroupParameter,
                };

                state = CheckRequiredField(fieldNumberList);
                if (state != ParseState.Normal)
                {
                    return state;
                }

                // The name and count come from indices 0 and 1; a field of another class there
                // throws, and the catch turns that into SystemError.
                m_name = (STRINGField)m_fieldList[(int)GroupEntryFieldNumber.GroupNameString - 1];
                m_number = (UINTField)m_fieldList[(int)GroupEntryFieldNumber.NumberOfMembers - 1];
                m_groupItemList = new List<FieldBase>();

                // The loop starts at index 2 (field 3), so with 5 fields the list holds fields 3,
                // 4 and 5.
                for (int index = (int)GroupEntryFieldNumber.GroupParameter - 1; index < m_fieldList.Count; index++)
                {
                    m_groupItemList.Add(m_fieldList[index]);
                }
            }
            catch (Exception)
            {
                // Any exception while building the members is reported as SystemError.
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
                // A null or empty string gives no field and Normal.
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

                // Numbers above 3 use the key for field 3, so number 7 builds UnknownField(7,
                // value) and keeps its real number.
                int key = number;
                if (((int)GroupEntryFieldNumber.GroupParameter) < key)
                {//ユーザ独自処理
                    key = (int)GroupEntryFieldNumber.GroupParameter;
                }

                Func<int, string, FieldBase> creator_delegate = null;
                if (m_creates.TryGetValue(key, out creator_delegate))
                {
                    field = creator_delegate(number, fieldValue);
                    return ParseState.Normal;
                }
                else
                {
                    // Numbers 1 to 3 are in the table and higher ones are clamped to 3, so only
                    // numbers below 1 reach the base class; a failure comes back with field
                    // cleared.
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
        /// <summary>
        /// (Prop)グループ名文字列
        /// </summary>
        private STRINGField m_name;

        /// <summary>
        /// (Prop)グループメンバ数
        /// </summary>
        private UINTField m_number;

        /// <summary>
        /// (Prop)グループアイテムリスト
        /// </summary>
        private List<FieldBase> m_groupItemList;

        /// <summary> Disposeフラグ </summary>
        private bool m_disposed;
        #endregion
    }
}
