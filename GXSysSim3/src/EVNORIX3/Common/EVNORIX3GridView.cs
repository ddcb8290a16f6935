
/*
 * Builds grid labels for bases and sorts unit codes into LUnitType, and both change behaviour only
 * for series 7, the value UnitSeries.SERIES_L also has.
 */
namespace EVNORIX3.Common
{
    static class EVNORIX3GridView
    {
        /// <summary>
        /// Baseの文字列をシリーズに合わせて準備
        /// </summary>
        /// <param name="series">マルチCPUシリーズ(EVNORIX3.Common.LnH:7)</param>
        /// <param name="baseNo">ベース番号/ブロックID</param>
        /// <param name="unitName">ベース名</param>
        /// <returns>表示用の文字列</returns>
        public static string MakeBaseStr(byte series, int baseNo, string unitName)
        {
            // Series 7 gets block labels and ignores unitName: baseNo 0 gives "Block0: L Main",
            // and baseNo 2 gives "Block2: L Ext".
            if(series == 7)
            {
                // The suffix is joined into the format string before formatting, so only {0} is
                // filled.
                return string.Format("Block{0}"+ ((baseNo==0) ? ": L Main" : ": L Ext"), baseNo);
            }
            else
            {
                // Any other series gives, for example, "Base1:" followed by unitName.
                return string.Format("Base{0}:{1}", baseNo, unitName);
            }
        }

        /// <summary>
        /// 非表示対象ユニットのチェック
        /// </summary>
        /// <param name="series">シリーズタイプ</param>
        /// <param name="code">ユニットコード</param>
        /// <returns>対象コーズを指定した値、それ以外はOTHERSを返す</returns>
        public static LUnitType CheckNonDisplayUnit(byte series, ushort code)
        {
            LUnitType unitType;
            // Outside series 7 the code is not examined at all.
            if (series == 7)
            {
                switch (code)
                {
                    case (ushort)LUnitCode.UNIT_CODE_L6EXB:
                    case (ushort)LUnitCode.UNIT_CODE_L6EXE:
                        unitType = LUnitType.UNITTYPE_L6EX;
                        break;
                    // 漏れ対策(UNIT_CODE_L6ECET追加)
                    case (ushort)LUnitCode.UNIT_CODE_L6EC:
                    case (ushort)LUnitCode.UNIT_CODE_L6ECET:                        
                        unitType = LUnitType.UNITTYPE_L6EC;
                        break;
                    default:
                        unitType = LUnitType.UNITTYPE_OTHERS;
                        break;
                }
            }
            else
            {
                unitType = LUnitType.UNITTYPE_OTHERS;
            }
            return unitType;
        }      
    }
}
