/*
 * Reads an enumeration entry whose fields alternate between a numeric value and its label, and
 * turns them into a dictionary from label field to value field. CreateField chooses the field
 * class from the parity of the field number. Parse, once the base succeeds and fields 1 and 2 pass
 * the required check, walks the field list two at a time to fill the dictionary. Dispose drops the
 * dictionary before calling the base.
 */
using System;
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Enum Entry直接基底クラス
    /// </summary>
    public class EnumEntryBase : MultiFieldsEntry
    {
        #region EnumEntryFieldNumber

        /// <summary>
        /// EnumEntry Field Number
        /// </summary>
        public enum EnumEntryFieldNumber
        {
            /// <summary>Enum 項目数分繰返し </summary>
            Enum = 1,

            /// <summary>文字列 項目数分繰返し</summary>
            EnumString = 2,
        }
        #endregion


        #region EnumEntryCreate

        /// <summary>
        /// EnumEntryCreate
        /// </summary>
        private static Dictionary<int, Func<int, string, FieldBase>> m_creates
            = new Dictionary<int, Func<int, string, FieldBase>>()
        {
            { 1, (num, val) => { return new UDINTField(num, val); } },
            { 2, (num, val) => { return new STRINGField(num, val); } },
        };
        #endregion


        #region プロパティ

        /// <summary> (Prop)項目辞書 </summary>
        public Dictionary<STRINGField, UDINTField> ItemDictionary
        {
            // Null until Parse succeeds and again after Dispose(true); keys are matched by
            // whatever equality STRINGField defines.
            get
            {
                return this.m_itemDictionary;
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
        protected EnumEntryBase(string keyword, List<string> stringValueList, int number)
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
                // A repeated call stops here, so the base is not disposed twice.
                return;
            }

            // Only an explicit Dispose drops the dictionary; the finalizer path only sets the flag
            // and calls the base.
            if (disposing)
            {
                m_itemDictionary = null;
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

            // The base must succeed first, since the pairing below reads m_fieldList as it left
            // it.
            state = base.Parse();
            if (state != ParseState.Normal)
            {
                return state;
            }

            try
            {
                List<int> fieldNumberList = new List<int>()
                {
                    (int)EnumEntryFieldNumber.Enum,
                    (int)EnumEntryFieldNumber.EnumString,
                };

                state = CheckRequiredField(fieldNumberList);
                if (state != ParseState.Normal) { return state; }

                // A new dictionary is built on each Parse that passes the required-field check.
                m_itemDictionary = new Dictionary<STRINGField, UDINTField>();

                // Index pairs (0,1), (2,3) and so on map the string at the odd index to the number
                // before it. With 4 fields, field 2 maps to field 1 and field 4 to field 3. An odd
                // field count makes index + 1 run past the end, and a repeated or null key makes
                // Add throw; either case is returned as SystemError.
                for (int index = 0; index < m_fieldList.Count; index += 2)
                {
                    m_itemDictionary.Add((STRINGField)m_fieldList[index + 1], (UDINTField)m_fieldList[index]);
                }
            }
            catch (Exception)
            {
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

                // Odd numbers use key 1 and even numbers key 2, so number 3 gives UDINTField(3,
                // value) and number 4 gives STRINGField(4, value). The real number, not the key,
                // is passed to the constructor.
                int key = 1;
                if ((number % 2) == 0)
                {//偶数番目
                    key = 2;
                }

                Func<int, string, FieldBase> creator_delegate = null;
                if (m_creates.TryGetValue(key, out creator_delegate))
                {
                    field = creator_delegate(number, fieldValue);
                    return ParseState.Normal;
                }
                else
                {
                    ParseState state = base.CreateField(key, fieldValue, out field);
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

            return ParseState.Normal;
        }
        #endregion


        #region メンバ変数

        /// <summary> (Prop)項目辞書 </summary>
        private Dictionary<STRINGField, UDINTField> m_itemDictionary;

        /// <summary> Dispose中フラグ </summary>
        private bool m_disposed;

        #endregion
    }
}
