/*
 * Reads a fixed-bit entry whose fields come in pairs of a bit number and a flag, and turns them
 * into a dictionary from the bit-number field to the flag field. CreateField picks USINTField for
 * odd field numbers and BOOLField for even ones. Parse, once the base succeeds and fields 1 and 2
 * are present, pairs the fields two by two. Dispose drops the dictionary before calling the base.
 */
using System;
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// パラメ－タ情報コネクションセクションのエントリー[マスタースレーブ割付]
    /// </summary>
    public class FixedEntry : MultiFieldsEntry
    {
        #region FixedEntryFieldNumber
        /// <summary>
        /// Fixed Entry Field Number
        /// </summary>
        public enum FixedEntryFieldNumber
        {
            /// <summary>スレーブパラメータフィールド番号 10進数値文字列[0-11]</summary>
            FixedBitNumber = 1,

            /// <summary>10進数値文字列[0:同期しない 1:同期する]</summary>
            FixedBitNumberValue = 2,
        }
        #endregion


        #region FixedEntryCreate
        /// <summary>
        /// FieldCreates
        /// </summary>
        private static Dictionary<int, Func<int, string, FieldBase>> m_creates 
            = new Dictionary<int, Func<int, string, FieldBase>>() 
            {
                { 1, (num, val) => { return new USINTField(num, val); } },
                { 2, (num, val) => { return new BOOLField(num, val); } },
            };
        #endregion


        #region プロパティ
        /// <summary>
        /// (Prop)項目辞書
        /// </summary>
        public Dictionary<USINTField, BOOLField> ItemDictionary
        {
            // Null until Parse succeeds, and null again after Dispose(true).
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
        internal FixedEntry(string keyword, List<string> stringValueList, int number)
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
                // A repeated call returns here, so the base is not disposed twice.
                return;
            }

            // Only an explicit Dispose drops the dictionary; the finalizer path sets the flag and
            // calls the base.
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

            // The base must succeed first, because the pairs below are read from m_fieldList as
            // the base left it.
            state = base.Parse();
            if (state != ParseState.Normal)
            {
                return state;
            }

            try
            {
                List<int> fieldNumberList = new List<int>() 
                {
                    (int)FixedEntryFieldNumber.FixedBitNumber,
                    (int)FixedEntryFieldNumber.FixedBitNumberValue,
                };

                // Both field numbers must be present; a failed check returns before the dictionary
                // is replaced.
                state = CheckRequiredField(fieldNumberList);
                if (state != ParseState.Normal)
                {
                    return state;
                }

                m_itemDictionary = new Dictionary<USINTField, BOOLField>();

                // Pairs are taken at indices (0,1), (2,3) and so on, so with 6 fields, fields 1, 3
                // and 5 become keys for flags 2, 4 and 6. An odd count runs index + 1 past the
                // end, and a null or repeated key makes Add throw; both end as SystemError.
                for (int index = 0; index < m_fieldList.Count; index += 2)
                {
                    m_itemDictionary.Add((USINTField)m_fieldList[index], (BOOLField)m_fieldList[index + 1]);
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
                // A null or empty string gives no field and Normal, so an omitted value does not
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

                // Parity chooses the class: number 5 gives USINTField(5, value) and number 6 gives
                // BOOLField(6, value), each built with its real number.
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
        private Dictionary<USINTField, BOOLField> m_itemDictionary;

        /// <summary> Dispose中フラグ </summary>
        private bool m_disposed = false;
        #endregion
    }
}
