/*
 * Holds the start and end number ranges for a net composition edit and keeps them consistent as
 * single fields change. The caller passes an ST_NETCCOMPOSITION_CALC_DATA into
 * NetCCompositionData. iChangeItemID picks which string field an input replaces. The input-type
 * flag then chooses whether the point count or the last number is recomputed, after which the end
 * range is rebuilt from the start range. CheckBeginLast and CheckInputUnit check a candidate
 * input, and NoneSetting and WrongSetting report blank or incomplete fields.
 */
using System;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ネット番号重複サブモードから渡される計算項目情報構造体
    /// </summary>
    public struct ST_NETCCOMPOSITION_CALC_ITEM_DATA
    {
        /// <summary>
        /// Point strings are read as decimal by ValFromPoint and ValToPoint, while the top and last
        /// number strings are read as hexadecimal.
        /// </summary>
        public System.String szFromPoint;                                                           // 点数1文字列
        public System.String szFromTop;                                                             // 先頭番号1文字列
        public System.String szFromLast;                                                            // 最終番号1文字列
        public System.String szToPoint;                                                             // 点数2文字列
        public System.String szToTop;                                                               // 先頭番号2文字列
        public System.String szToLast;                                                              // 最終番号2文字列

        /// <summary>
        /// Format strings passed to UInt32.ToString when a computed last number is written back, so
        /// hex output depends on them.
        /// </summary>
        public System.String szFromAdrFormat;                                                       // 開始アドレスフォーマット
        public System.String szToAdrFormat;                                                         // 終了アドレスフォーマット

        //===========================================================================================
        // 関  数  名／ST_NETCCOMPOSITION_LXLY_CALC_DATA
        // 処  理  概  要／初期化関数
        // 引          数／なし
        // 戻  り  値  ／なし
        //===========================================================================================
        public void ST_NETCCOMPOSITION_LXLY_CALC_DATA()
        {
            // A default or new() instance leaves these strings null, and this method sets each one
            // to empty. The IsNullOrEmpty checks in NetCCompositionData treat null and empty the
            // same.
            szFromPoint = "";
            szFromTop = "";
            szFromLast = "";
            szToPoint = "";
            szToTop = "";
            szToLast = "";
            szFromAdrFormat = "";
            szToAdrFormat = "";
        }
    }

    /// <summary>
    /// ネット番号重複サブモードから渡される計算情報構造体
    /// </summary>
    public struct ST_NETCCOMPOSITION_CALC_DATA
    {
        /// <summary>
        /// NoneSetting compares this with 0x2000 to decide whether the blank fields count as not
        /// set.
        /// </summary>
        public System.Int32 iCalcType;                                                              // 計算区分
        public System.Int32 iCalcGroup;                                                             // 計算グループ
        /// <summary>
        /// Selects the field that SetData and CheckBeginLast overwrite: 1 is the start point count,
        /// 2 the start top number, 3 the start last number and 4 the end top number. 0 and any
        /// other value make those methods do nothing.
        /// </summary>
        public System.Int32 iChangeItemID;                                                          // 変更アイテムID
        /// <summary>
        /// Divisor used by CheckInputUnit; values must be multiples of it.
        /// </summary>
        public System.Int32 iCalcInputUnit;                                                         // 入力単位

        public ST_NETCCOMPOSITION_CALC_ITEM_DATA stCalcItemData;                                    // ネット番号重複サブモードから渡される構造体


        //===========================================================================================
        // 関  数  名／ST_NETCCOMPOSITION_CALC_DATA
        // 処  理  概  要／コンストラクタ
        // 引          数／src [I/ ]:コピー元
        // 戻  り  値  ／なし
        //===========================================================================================
        public ST_NETCCOMPOSITION_CALC_DATA(ST_NETCCOMPOSITION_CALC_DATA src)
        {
            this.iCalcGroup = src.iCalcGroup;
            this.iCalcType = src.iCalcType;
            this.iChangeItemID = src.iChangeItemID;
            this.iCalcInputUnit = src.iCalcInputUnit;
            // Struct assignment copies the nested item struct, so later field writes on either
            // copy do not reach the other.
            this.stCalcItemData = src.stCalcItemData;
        }

        //===========================================================================================
        // 関  数  名／Clear
        // 処  理  概  要／構造体の初期化関数
        // 引          数／なし
        // 戻  り  値  ／なし
        //===========================================================================================
        public void Clear()
        {
            iCalcGroup      = 0;                                                                    // 計算グループ
            iCalcType       = 0;                                                                    // 計算区分
            iChangeItemID   = 0;                                                                    // 変更アイテムID
            // A unit of 1 makes every value a multiple, so CheckInputUnit then rejects only a
            // point count of 0.
            iCalcInputUnit  = 1;                                                                    // 入力単位
            // new() leaves the item strings null, because it does not call the struct's
            // initialising method.
            stCalcItemData  = new ST_NETCCOMPOSITION_CALC_ITEM_DATA();                              // ネット番号重複サブモードから渡される構造体
        }
    }

    /// <summary>
    /// Edits a private copy of the calculation struct passed to the constructor, so results are
    /// visible only through this object's properties and not in the caller's struct.
    /// </summary>
    public class NetCCompositionData
    {
        /// <summary>
        /// True makes SetData recompute the point count from the top and last numbers, and false
        /// recompute the last number from the top number and point count. CheckBeginLast only
        /// checks anything when this is true.
        /// </summary>
        private Boolean m_bInputType;                                                               // TRUE(始点と終点は先頭番号とネット点数の関係）、FALSE(始点と終点は先頭番号と最終番号に関係）
        private ST_NETCCOMPOSITION_CALC_DATA m_stCalcData;
        //===========================================================================================
        // 関  数  名／NetCCompositionData
        // 処  理  概  要／コンストラクタ
        // 引          数／bInputType [I/ ]:TRUE(始点と終点は先頭番号とネット点数の関係）、FALSE(始点と終点は先頭番号と最終番号に関係）
        // 引          数／stCalcData [I/ ]:計算情報
        // 戻  り  値  ／なし
        //===========================================================================================
        public NetCCompositionData(Boolean bInputType, ST_NETCCOMPOSITION_CALC_DATA stCalcData)
        {
            m_bInputType = bInputType;
            m_stCalcData = stCalcData;
        }

        public String StrFromPoint
        {
            get
            {
                return this.m_stCalcData.stCalcItemData.szFromPoint;
            }
        }
        public String StrFromTopNo
        {
            get
            {
                return this.m_stCalcData.stCalcItemData.szFromTop;
            }
        }
        public String StrFromLastNo
        {
            get
            {
                return this.m_stCalcData.stCalcItemData.szFromLast;
            }
        }
        public String StrToPoint
        {
            get
            {
                return this.m_stCalcData.stCalcItemData.szToPoint;
            }
        }
        public String StrToTopNo
        {
            get
            {
                return this.m_stCalcData.stCalcItemData.szToTop;
            }
        }
        public String StrToLastNo
        {
            get
            {
                return this.m_stCalcData.stCalcItemData.szToLast;
            }
        }
        /// <summary>
        /// TryParse leaves 0 when the string is null, empty or not a decimal number, so blank
        /// fields read as 0.
        /// </summary>
        public UInt32 ValFromPoint
        {
            get
            {
                UInt32 uiWk = 0;
                UInt32.TryParse(this.m_stCalcData.stCalcItemData.szFromPoint, out uiWk);
                return uiWk;
            }
        }
        public UInt32 ValFromTopNo
        {
            get
            {
                // Hex parse, so "1F" reads as 31. A "0x" prefix or any non-hex text fails and
                // yields 0.
                UInt32 uiWk = 0;
                UInt32.TryParse(this.m_stCalcData.stCalcItemData.szFromTop, 
                    System.Globalization.NumberStyles.HexNumber, null, out uiWk);
                return uiWk;
            }
        }
        public UInt32 ValFromLastNo
        {
            get
            {
                UInt32 uiWk = 0;
                UInt32.TryParse(this.m_stCalcData.stCalcItemData.szFromLast,
                    System.Globalization.NumberStyles.HexNumber, null, out uiWk);
                return uiWk;
            }
        }
        public UInt32 ValToPoint
        {
            get
            {
                UInt32 uiWk = 0;
                UInt32.TryParse(this.m_stCalcData.stCalcItemData.szToPoint, out uiWk);
                return uiWk;
            }
        }
        public UInt32 ValToTopNo
        {
            get
            {
                UInt32 uiWk = 0;
                UInt32.TryParse(this.m_stCalcData.stCalcItemData.szToTop,
                    System.Globalization.NumberStyles.HexNumber, null, out uiWk);
                return uiWk;
            }
        }
        public UInt32 ValToLastNo
        {
            get
            {
                UInt32 uiWk = 0;
                UInt32.TryParse(this.m_stCalcData.stCalcItemData.szToLast,
                    System.Globalization.NumberStyles.HexNumber, null, out uiWk);
                return uiWk;
            }
        }

        /// <summary>
        /// The fields tested depend on the mode. For the top/last mode the start top, start last
        /// and end top must be blank. For the point mode the start point, start top and end top
        /// must be blank. Both modes also need iCalcType 0x2000.
        /// </summary>
        public Boolean NoneSetting
        {
            get
            {
                if (this.m_bInputType)
                {
                    if (String.IsNullOrEmpty(this.StrFromTopNo) &&
                        String.IsNullOrEmpty(this.StrFromLastNo) &&
                        this.m_stCalcData.iCalcType == 0x2000 &&
                        String.IsNullOrEmpty(this.StrToTopNo))
                    {
                        return true;
                    }
                }
                else
                {
                    if (String.IsNullOrEmpty(this.StrFromPoint) &&
                        String.IsNullOrEmpty(this.StrFromTopNo) &&
                        this.m_stCalcData.iCalcType == 0x2000 &&
                        String.IsNullOrEmpty(this.StrToTopNo))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public Int32 ChangeItemID
        {
            get
            {
                return this.m_stCalcData.iChangeItemID;
            }
        }

        /// <summary>
        /// True when either input that the current mode computes from is blank: top and last in the
        /// top/last mode, top and point in the point mode.
        /// </summary>
        public Boolean WrongSetting
        {
            get
            {
                if (this.m_bInputType)
                {
                    if (String.IsNullOrEmpty(this.m_stCalcData.stCalcItemData.szFromTop) ||
                        String.IsNullOrEmpty(this.m_stCalcData.stCalcItemData.szFromLast))
                    {
                        return true;
                    }
                }
                else
                {
                    if (String.IsNullOrEmpty(this.m_stCalcData.stCalcItemData.szFromTop) ||
                        String.IsNullOrEmpty(this.m_stCalcData.stCalcItemData.szFromPoint))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        //===========================================================================================
        // 関  数  名／SetData
        // 処  理  概  要／コンボ・編集のデータをセット
        // 引          数／szInputData[ I/ ]:コンボ・編集のスタリング
        // 戻  り  値  ／なし
        //===========================================================================================
        public void SetData(String szInputData)
        {
            // The new value is stored before recalculation so that CalcTopLast or CalcPointTop
            // reads it. An unknown item ID returns early and leaves every field untouched.
            if (this.ChangeItemID == 0)
            {
                return;
            }            
            switch (this.ChangeItemID)
            {
                case 2:                                                                             // 先頭番号1
                    this.m_stCalcData.stCalcItemData.szFromTop = szInputData;
                    break;
                case 3:                                                                             // 最終番号1
                    this.m_stCalcData.stCalcItemData.szFromLast = szInputData;
                    break;
                case 1:                                                                             // 点数1
                    this.m_stCalcData.stCalcItemData.szFromPoint = szInputData;
                    break;
                case 4:                                                                             // 先頭番号2
                    this.m_stCalcData.stCalcItemData.szToTop = szInputData;
                    break;
                default:
                    return ;
            }

            // Every recalculation also calls UpdateToItem, so the end range always follows the
            // start range after a successful set.
            if (this.m_bInputType)
            {
                this.CalcTopLast();
            }
            else
            {
                this.CalcPointTop();
            }
        }

        //===========================================================================================
        // 関  数  名／CheckBeginLast
        // 処  理  概  要／開始終了の番号値を検査関数
        // 引          数／szInputData [ I/ ]:入力情報1データ
        // 戻  り  値  ／A_OK, A_NG
        //===========================================================================================
        public Boolean CheckBeginLast(String szInputData)
        {
            // Outside the top/last mode no ordering check applies, so every input passes.
            if (this.m_bInputType == false)
            {
                return true;
            }
            if (this.ChangeItemID == 0)
            {
                return true;
            }
            switch (this.ChangeItemID)
            {
                case 2:
                    // The candidate is stored without recalculation; it stays in place, and the
                    // derived fields are brought up to date only by a later SetData.
                    this.m_stCalcData.stCalcItemData.szFromTop = szInputData;
                    break;
                case 3:
                    this.m_stCalcData.stCalcItemData.szFromLast = szInputData;
                    break;
                case 1:
                    this.m_stCalcData.stCalcItemData.szFromPoint = szInputData;
                    break;
                case 4:
                    this.m_stCalcData.stCalcItemData.szToTop = szInputData;
                    break;
                default:
                    return true ;
            }
            // Blank or incomplete ranges pass here and are not reported as ordering errors.
            if (this.NoneSetting)
            {
                return true;
            }
            if (this.WrongSetting)
            {
                return true;
            }
            
            // Fails only when the start top exceeds the start last as hex values, for example "10"
            // and "0F" give 16 > 15 and return false.
            if (this.ValFromTopNo > this.ValFromLastNo)
            {
                return false;
            }
            return true;
        }

        //===========================================================================================
        // 関  数  名／CheckInputUnit
        // 処  理  概  要／入力単位検査関数
        // 引          数／szInputData  [ I/ ]:入力情報
        // 引          数／szStrFromat  [ I/ ]:開始終了フォーマット
        // 引          数／szReviceValue [I/O]:修正文字列
        // 引          数／szReviceUnit  [I/O]:修正単位単位
        // 戻  り  値  ／A_OK, A_NG
        //===========================================================================================
        public Boolean CheckInputUnit(String szInputData, String szStrFormat, ref String szReviceValue, ref String szReviceUnit)
        {
            // Checks a candidate against the input unit and, on failure, returns false with the
            // next valid value and the unit as strings. An item ID of 0 or an unknown ID passes
            // unchecked.
            if (this.ChangeItemID == 0)
            {
                return true;
            }
            UInt32 uiWk = 0;
            Boolean bHex = false;
            switch (this.ChangeItemID)
            {
                case 1:
                    UInt32.TryParse(szInputData, out uiWk);
                    break;
                case 2:
                case 4:
                case 3:
                    UInt32.TryParse(szInputData, 
                        System.Globalization.NumberStyles.HexNumber, null, out uiWk);
                    bHex = true;
                    if (3 == this.ChangeItemID)
                    {
                        // A last number is tested as last+1, so the range end must sit just before
                        // a unit boundary: with unit 16, "1F" becomes 0x20, which passes.
                        ++uiWk;
                    }
                    break;
                default:
                    return true;
            }

            UInt32 uiCalcInputUnit = (UInt32)this.m_stCalcData.iCalcInputUnit;

            // A point count of 0 is rejected even though 0 is a multiple of every unit.
            if ((uiWk % uiCalcInputUnit != 0) || 
                (1 == this.ChangeItemID && uiWk == 0))
            {
                szReviceUnit = this.m_stCalcData.iCalcInputUnit.ToString();

                // A value at or below the unit is raised to the unit itself: a point count of 3
                // with unit 8 becomes 8, and 0 with unit 1 becomes 1.
                if (uiWk <= this.m_stCalcData.iCalcInputUnit)
                {
                    uiWk += uiCalcInputUnit - uiWk;
                }
                else
                {
                    // Otherwise the value is rounded up to the next multiple: with unit 16, last
                    // "1E" gives 0x1F, the remainder is 15 and 1 is added to reach 0x20.
                    UInt32 uiMod = (uiWk % uiCalcInputUnit);
                    uiWk += uiCalcInputUnit - uiMod;
                }
                
                if (3 == this.ChangeItemID)
                {
                    // This undoes the earlier +1, so the example above suggests "1F" as the last
                    // number.
                    --uiWk;
                }
                if (bHex)
                {
                    // Hex items are written back in the caller's format and point counts in plain
                    // decimal, matching how each kind is parsed.
                    szReviceValue = uiWk.ToString(szStrFormat);
                }
                else
                {
                    szReviceValue = uiWk.ToString();
                }
                return false;
            }
            return true;
        }
        
        //===========================================================================================
        // 関  数  名／CalcTopLast
        // 処  理  概  要／計算、先頭番号、最終番号
        // 引          数／なし
        // 戻  り  値  ／なし
        //===========================================================================================
        private void CalcTopLast()
        {
            // The point count is cleared first, so it stays empty unless both the top and last
            // numbers are present.
            this.m_stCalcData.stCalcItemData.szFromPoint = "";
            if (!String.IsNullOrEmpty(this.m_stCalcData.stCalcItemData.szFromTop) && !String.IsNullOrEmpty(this.m_stCalcData.stCalcItemData.szFromLast))
            {
                // The range is inclusive: top "100" and last "1FF" give 511 − 256 + 1 = 256,
                // stored as decimal "256".
                UInt32 uiPoint = this.ValFromLastNo - this.ValFromTopNo + 1;
                this.m_stCalcData.stCalcItemData.szFromPoint = uiPoint.ToString();
            }
            this.UpdateToItem();
        }

        //===========================================================================================
        // 関  数  名／CalcPointTop
        // 処  理  概  要／計算、点数、先頭番号
        // 引          数／なし
        // 戻  り  値  ／なし
        //===========================================================================================
        private void CalcPointTop()
        {
            // The last number is cleared first, so it stays empty unless both the point count and
            // the top number are present.
            this.m_stCalcData.stCalcItemData.szFromLast = "";
            if (!String.IsNullOrEmpty(this.m_stCalcData.stCalcItemData.szFromPoint) && !String.IsNullOrEmpty(this.m_stCalcData.stCalcItemData.szFromTop))
            {
                // Top "100" (256) with a point count of "32" gives 287, written with
                // szFromAdrFormat, so "X" would produce "11F".
                UInt32 uiLast = this.ValFromTopNo + this.ValFromPoint - 1;
                this.m_stCalcData.stCalcItemData.szFromLast = uiLast.ToString(
                    this.m_stCalcData.stCalcItemData.szFromAdrFormat);
            }
            this.UpdateToItem();
        }

        //===========================================================================================
        // 関  数  名／UpdateToItem
        // 処  理  概  要／終了情報更新関数
        // 引          数／なし
        // 戻  り  値  ／なし
        //===========================================================================================
        private void UpdateToItem()
        {
            // The end range always takes the start's point count, so both ranges are the same
            // size. The end last number is rebuilt only when an end top number exists.
            this.m_stCalcData.stCalcItemData.szToLast = "";
            this.m_stCalcData.stCalcItemData.szToPoint = this.m_stCalcData.stCalcItemData.szFromPoint;

            if (!String.IsNullOrEmpty(this.m_stCalcData.stCalcItemData.szToTop) && !String.IsNullOrEmpty(this.m_stCalcData.stCalcItemData.szToPoint))
            {
                // Same inclusive rule as the start range: end last = end top + point count − 1,
                // written with szToAdrFormat.
                UInt32 uiLast = this.ValToTopNo + this.ValToPoint - 1;
                this.m_stCalcData.stCalcItemData.szToLast = uiLast.ToString(
                    this.m_stCalcData.stCalcItemData.szToAdrFormat);
            }
        }
    }
}
