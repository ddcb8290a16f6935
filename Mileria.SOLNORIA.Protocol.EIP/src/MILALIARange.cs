/*
 * Builds a numeric range for a parameter, either from explicit start and end values or from a
 * parameter entry. For an entry, its data type selects which value field is read. For USINT, UINT
 * and UDINT entries, each missing bound falls back to that type's own limit from
 * DataTypeRangeConstant, and the resolved pair is then passed to the base Set.
 */
using System;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    ///パラメータ値定義テーブルのレコードのMinimumValueとMaximumValueを保持するクラス
    /// </summary>
    internal class MILALIARange : SOLNORIARange
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        /// <param name="uiStart">範囲開始値</param>
        /// <param name="uiEnd">範囲終了値</param>
        /// <param name="strFormat">表示形式</param>
        public MILALIARange(UInt32 uiStart, UInt32 uiEnd, String strFormat = "")
            : base(uiStart, uiEnd, strFormat)
        {
        }
        /// <summary>
        /// ParamEntryBaseを引数に持つコンストラクタ
        /// </summary>
        /// <param name="cParamEntry">ParamEntryBase</param>
        /// <param name="strFormat">表示形式</param>
        public MILALIARange(ParamEntryBase cParamEntry, String strFormat = "")
            : base(strFormat)
        {
            // Any other data type leaves both bounds at zero, so the base receives the range 0 to
            // 0.
            UInt32 uiStart = 0;
            UInt32 uiEnd = 0;

            if (DataTypeCodeConstant.USINTType == cParamEntry.DataType.Value)
            {
                // Each bound is resolved on its own. For example, a USINT entry with a minimum but
                // no maximum gets its own minimum and DataTypeRangeConstant.USINT_MAX.
                uiStart = null != cParamEntry.MinimumValue ? cParamEntry.MinimumValue.USINTValue.Value : DataTypeRangeConstant.USINT_MIN;
                uiEnd = null != cParamEntry.MaximumValue ? cParamEntry.MaximumValue.USINTValue.Value : DataTypeRangeConstant.USINT_MAX;
            }
            else if (DataTypeCodeConstant.UINTType == cParamEntry.DataType.Value)
            {
                uiStart = null != cParamEntry.MinimumValue ? cParamEntry.MinimumValue.UINTValue.Value : DataTypeRangeConstant.UINT_MIN;
                uiEnd = null != cParamEntry.MaximumValue ? cParamEntry.MaximumValue.UINTValue.Value : DataTypeRangeConstant.UINT_MAX;
            }
            else if(DataTypeCodeConstant.UDINTType == cParamEntry.DataType.Value)
            {
                uiStart = null != cParamEntry.MinimumValue ? cParamEntry.MinimumValue.UDINTValue.Value : DataTypeRangeConstant.UDINT_MIN;
                uiEnd = null != cParamEntry.MaximumValue ? cParamEntry.MaximumValue.UDINTValue.Value : DataTypeRangeConstant.UDINT_MAX;
            }

            // The base constructor received only the format, so this Set call is what records the
            // bounds.
            base.Set(uiStart, uiEnd);
        }
    }
}
