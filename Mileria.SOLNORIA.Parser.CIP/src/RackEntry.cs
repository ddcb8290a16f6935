/*
 * Parses a rack entry made of five identification values, three reserved positions and an
 * open-ended tail of slot numbers. CreateField folds every position from 9 upward onto table key
 * 9, so each tail value becomes a UINTField. Positions 6 to 8 become UnknownField and get no
 * property. Parse checks the required positions, copies positions 1 to 5 into named fields and
 * collects everything from position 9 onward into LegalSlotList. Dispose clears these references
 * once before handing on to the base.
 */
using System;
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    public class RackEntry : MultiFieldsEntry
    {
        #region フィールド

        private UINTField m_vendorID;
        private UINTField m_productType;
        private UINTField m_productCode;
        private USINTField m_majorRevision;
        private USINTField m_minorRevision;
        /// <summary>
        /// Holds one UINTField per value from position 9 to the end, in entry order; null until
        /// Parse succeeds and after Dispose.
        /// </summary>
        private List<UINTField> m_legalSlotList;
        private bool m_disposed;
        private static Dictionary<int, Func<int, string, FieldBase>> m_creates;

        #endregion

        #region プロパティ

        public UINTField VendorID
        {
            get { return m_vendorID; }
        }

        public UINTField ProductType
        {
            get { return m_productType; }
        }

        public UINTField ProductCode
        {
            get { return m_productCode; }
        }

        public USINTField MajorRevision
        {
            get { return m_majorRevision; }
        }

        public USINTField MinorRevision
        {
            get { return m_minorRevision; }
        }

        public List<UINTField> LegalSlotList
        {
            get { return m_legalSlotList; }
        }
        #endregion

        #region 棄却Warningに対する対応

        /// <summary>
        /// These are 1-based positions in the entry; LegalSlotStart marks the first of any number
        /// of slot values rather than a single field.
        /// </summary>
        public enum RackEntryFieldNumber
        {
            VendorID = 1,
            ProductType = 2,
            ProductCode = 3,
            MajorRevision = 4,
            MinorRevision = 5,
            Reserved1 = 6,
            Reserved2 = 7,
            Reserved3 = 8,
            LegalSlotStart = 9,
        }

        #endregion

        #region 生成と破棄

        internal RackEntry(string keyword, List<string> stringValueList, int number) : base(keyword, stringValueList, number)
		{
		}

	    /// <summary>
	    /// Keys are the literal positions 1 to 9 of RackEntryFieldNumber, and key 9 serves every
	    /// slot position because CreateField clamps to it.
	    /// </summary>
	    static RackEntry()
		{
			m_creates = new Dictionary<int, Func<int, string, FieldBase>>()
			{
		        { 1, (num, val) => new UINTField(num, val) },
		        { 2, (num, val) => new UINTField(num, val) },
		        { 3, (num, val) => new UINTField(num, val) },
		        { 4, (num, val) => new USINTField(num, val) },
		        { 5, (num, val) => new USINTField(num, val) },
                { 6, (num, val) => new UnknownField(num, val) },
                { 7, (num, val) => new UnknownField(num, val) },
                { 8, (num, val) => new UnknownField(num, val) },
                { 9, (num, val) => new UINTField(num, val) },
		    };
        }

        #endregion
        
        #region 破棄

        /// <summary>
        /// m_disposed stops a second call from clearing again or calling the base twice.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_disposed)
            {
                return;
            }

            if (disposing)
            {
                m_legalSlotList = null;
                m_minorRevision = null;
                m_majorRevision = null;
                m_productCode = null;
                m_productType = null;
                m_vendorID = null;
            }

            m_disposed = true;

            base.Dispose(disposing);
        }

        #endregion
        
        #region 解析Ⅰ

        internal override ParseState Parse()
        {
            // Unlike the other entries, base.Parse runs inside the try here, so an exception
            // thrown by it also comes back as SystemError.
            try
            {
                var state = base.Parse();
                if (state != ParseState.Normal)
                {
                    return state;
                }

                // フィールドの数をチェック
                List<int> requiredIndexList = new List<int>
                {
                    (int)RackEntryFieldNumber.VendorID,
                    (int)RackEntryFieldNumber.ProductType,
                    (int)RackEntryFieldNumber.ProductCode,
                    (int)RackEntryFieldNumber.MajorRevision,
                    (int)RackEntryFieldNumber.MinorRevision,
                    (int)RackEntryFieldNumber.LegalSlotStart,
                };

                // Position 9 is passed as required alongside positions 1 to 5, while reserved
                // positions 6 to 8 are not.
                state = CheckRequiredField(requiredIndexList);
                if (state != ParseState.Normal)
                {
                    return state;
                }

                // These read direct indexes 0 to 4; a wrongly typed or missing element makes the
                // cast or index throw, and the catch returns SystemError.
                m_vendorID = (UINTField)m_fieldList[(int)RackEntryFieldNumber.VendorID - 1];
                m_productType = (UINTField)m_fieldList[(int)RackEntryFieldNumber.ProductType - 1];
                m_productCode = (UINTField)m_fieldList[(int)RackEntryFieldNumber.ProductCode - 1];
                m_majorRevision = (USINTField)m_fieldList[(int)RackEntryFieldNumber.MajorRevision - 1];
                m_minorRevision = (USINTField)m_fieldList[(int)RackEntryFieldNumber.MinorRevision - 1];

                // リンク要素を最後まで登録
                List<UINTField> legalSlotList = new List<UINTField>();
                // The loop starts at index 8, which is position 9. Example: 11 fields give indices
                // 8, 9 and 10, so three slots. A null element is added as null, since casting null
                // succeeds.
                for (int i = (int)RackEntryFieldNumber.LegalSlotStart -1; i < m_fieldList.Count; i++)
                {
                    legalSlotList.Add((UINTField)m_fieldList[i]);
                }
                // The list is assigned only after the loop finishes, so a cast that throws partway
                // leaves the earlier list in place (null on a first parse) instead of a partial
                // one, although positions 1 to 5 are already set.
                m_legalSlotList = legalSlotList;
            }
            catch
            {
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }

        /// <summary>
        /// Example: position 4 looks up key 4 and builds USINTField(4, value); position 12 is
        /// clamped to key 9 and builds UINTField(12, value), keeping its real position. An empty or
        /// null value returns Normal with no field.
        /// </summary>
        protected override ParseState CreateField(int number, string fieldValue, out FieldBase field)
        {
            field = null;

            try
            {
                if (string.IsNullOrEmpty(fieldValue))
                {
                    field = null;
                    return ParseState.Normal;
                }
                else if (m_creates == null)
                {
                    field = null;
                    return ParseState.SystemError;
                }
                else
                {
                    int matchNum = number;

                    if ((int)(RackEntryFieldNumber.LegalSlotStart) <= number)
                    {
                        matchNum = (int)(RackEntryFieldNumber.LegalSlotStart);
                    }

                    if (m_creates.TryGetValue(matchNum, out var funcCreate))
                    {
                        field = funcCreate(number, fieldValue);
                        return ParseState.Normal;
                    }
                    else
                    {
                        // This branch is reached only for positions below 1, which have no key;
                        // the real position, not a folded key, is passed on.
                        var state = base.CreateField(number, fieldValue, out field);
                        if (state != ParseState.Normal)
                        {
                            field = null;
                            return state;
                        }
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

    }
}
