/*
 * Parses a Width entry made of a required slot count field followed by an optional connected slot
 * number field, both held as UINTField. The MultiFieldsEntry base builds the fields, calling
 * CreateField for each field string. CreateField takes the field type from a static table keyed by
 * field number and falls back to the base for numbers it does not know. Parse then checks that the
 * required field is present and picks the two fields out of the base's list by position.
 */
namespace Mileria.SOLNORIA.Parser.CIP
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// WidthEntry:Width Entryを定義する。
    /// </summary>
    public class WidthEntry : MultiFieldsEntry
    {
        /// <summary>
        /// Width Entry内FieldのFieldTeyp定義。
        /// </summary>
        public enum WidthEntryFieldNumber
        {
            /// <summary>
            /// スロット数。
            /// </summary>
            SlotCount = 1,

            /// <summary>
            /// 接続済スロット数。
            /// </summary>
            ConnectedSlotNo = 2,
        }

        /// <summary>
        /// Set by Parse from the first field; null until Parse succeeds and again after Dispose.
        /// </summary>
        private UINTField m_slotCount = null;

        /// <summary>
        /// Optional field, left null when the entry has fewer than two fields.
        /// </summary>
        private UINTField m_connectedSlotNo = null;

        /// <summary>
        /// 関連付けられているアンマネージ リソースを解放するか、
        /// または再設定に関連付けられているマネージ リソースを解放します。
        /// </summary>
        private bool m_disposed = false;

        /// <summary>
        /// Field番号ごとのField生成処理の辞書。
        /// </summary>
        private static Dictionary<int, Func<int, string, FieldBase>> m_creates =
                new Dictionary<int, Func<int, string, FieldBase>>()
                {
                    {(int)WidthEntryFieldNumber.SlotCount, (int num, string val) => { return new UINTField(num, val); }},
                    {(int)WidthEntryFieldNumber.ConnectedSlotNo, (int num, string val) => { return new UINTField(num, val); }},
                };

        /// <summary>
        /// Gets SlotCount変数。
        /// </summary>
        public UINTField SlotCount
        {
             get
             { return this.m_slotCount; }
        }

        /// <summary>
        /// Gets ConnectedSlotNo変数。
        /// </summary>
        public UINTField ConnectedSlotNo
        {
             get
             { return this.m_connectedSlotNo; }
        }

        /// <summary>
        /// Initializes an instance of the <see cref="WidthEntry"/> class.
        /// </summary>
        /// <param name="keyword">Keyword文字列。</param>
        /// <param name="stringValueList">Value 文字列リスト。</param>
        /// <param name="number">Width Entryの場所(行数)。</param>
        internal WidthEntry(string keyword, List<string> stringValueList, int number)
            : base(keyword, stringValueList, number)
        {
        }

        /// <summary>
        /// 関連付けられているアンマネージ リソースを解放し、
        /// オプションでマネージ リソースを解放します。
        /// </summary>
        /// <param name="disposing">
        /// マネージおよびアンマネージ リソースの両方を解放する場合は true。
        /// アンマネージ リソースだけを解放する場合は false。
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // A second Dispose returns early, so the base is disposed only once.
            if (this.m_disposed == true)
            {
                return;
            }

            if (disposing == true)
            {
                this.m_connectedSlotNo = null;
                this.m_slotCount = null;
            }

            this.m_disposed = true;

            base.Dispose(disposing);
        }

        /// <summary>
        /// 文字列からEntry情報を解析し、メンバ変数に保存する
        /// </summary>
        /// <returns>解析結果状態。</returns>
        internal override ParseState Parse()
        {
            try
            {
                // The base parse fills m_fieldList. Its error state is returned as is, and nothing
                // below runs.
                ParseState state = base.Parse();
                if (ParseState.Normal != state)
                {
                    return state;
                }

                // 必要Fieldリスト。
                List<int> requiredFieldNumList = new List<int>()
                    {
                      (int)WidthEntryFieldNumber.SlotCount,
                    };

                // 必要Fieldをチェックする。
                state = CheckRequiredField(requiredFieldNumList);
                // Returns the check's verdict when the slot count is missing. ConnectedSlotNo is
                // not in the required list, so an entry with a single field passes.
                if (ParseState.Normal != state)
                {
                    return state;
                }

                // Field numbers start at 1 while the list is indexed from 0, hence the minus one:
                // SlotCount (1) is at index 0 and ConnectedSlotNo (2) at index 1. If the list
                // holds null at that index, the cast yields null and the property stays null.
                m_slotCount = (UINTField)m_fieldList[(int)WidthEntryFieldNumber.SlotCount - 1];

                // 追加フィールド(あったら)
                if ((int)WidthEntryFieldNumber.ConnectedSlotNo <= m_fieldList.Count)
                {
                    // Taken only when the list has at least 2 entries; with one field string the
                    // count is 1 and the optional field is skipped.
                    m_connectedSlotNo = (UINTField)m_fieldList[(int)WidthEntryFieldNumber.ConnectedSlotNo - 1];
                }
            }
            catch
            {
                // Any exception here, such as an invalid cast, becomes SystemError.
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }

        /// <summary>
        /// FieldNumberで特定したFieldを生成する
        /// </summary>
        /// <param name="number">Field番号。</param>
        /// <param name="fieldValue">Field文字列。</param>
        /// <param name="field">Field出力情報。</param>
        /// <returns>解析結果状態。</returns>
        protected override ParseState CreateField(int number, string fieldValue, out FieldBase field)
        {
            field = null;
            try
            {
                // ""の場合、生成しない
                if (string.IsNullOrEmpty(fieldValue) == true)
                {
                    // An empty field string produces no field object and still returns Normal.
                    field = null;
                    return ParseState.Normal;
                }

                if (m_creates == null)
                {
                    field = null;
                    return ParseState.SystemError;
                }

                Func<int, string, FieldBase> createObj = null;
                // Field numbers 1 and 2 map to UINTField. Any other number goes to the base
                // implementation, whose error state is passed on with field reset to null.
                if (m_creates.TryGetValue(number, out createObj) == true)
                {
                    field = createObj(number, fieldValue);
                    return ParseState.Normal;
                }
                else
                {
                    // 生成処理ない場合、Baseで生成する
                    ParseState state = base.CreateField(number, fieldValue, out field);
                    if (ParseState.Normal != state)
                    {
                        field = null;
                        return state;
                    }
                }
            }
            catch (Exception)
            {
                // On any exception, field is reset to null so the caller never receives a
                // half-built field.
                field = null;
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }
    }
}
