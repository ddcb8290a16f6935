/*
 * Keeps its own copy of one auto-refresh grid row (one string per column, indexed by
 * AutoRefreshColControl) and keeps the columns consistent as cells are edited, using an
 * AutoRefreshAttribute for device-specific parsing and formatting. SetData stores a new value and
 * clears or recomputes the dependent columns. In end-address mode (bAssignMethod false) the point
 * count follows from start and end, and in point mode the end follows from start and count.
 * CheckValidity stores a value, then checks input-unit alignment and, in end-address mode,
 * start/end order and count size, returning an ErrorInfo code; GetCompliteString reads the cells
 * back.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// パーツエディタ機能用クラス（自動リフレッシュ設定エラー補正処理用クラス）
    /// </summary>
    public class AutoRefreshDataComplement
    {
        /// <summary>
        /// The row is copied into a new array, so SetData and CheckValidity change this object's
        /// copy and not the caller's array; results are read back with GetCompliteString.
        /// </summary>
        public AutoRefreshDataComplement(AutoRefreshAttribute Attribute, bool bAssignMethod, string[] szEditString)
        {
            m_Attribute = Attribute;
            m_bAssignMethod = bAssignMethod;
            m_szEditString = new string[szEditString.Length];
            szEditString.CopyTo(m_szEditString, 0);
        }

        /// <summary>
        /// 該当行の入力値が何も入力されていないかを判定する
        /// true:何も入力されていない false:入力されている
        /// </summary>
        /// <returns>自動リフレッシュ設定行の入力値が何も入力されていないかの判定結果</returns>
        public bool NoneSetting
        {
            get
            {
                // Only the UnitDev cell decides this: a row with a blank device is treated as
                // unused even if other cells hold text.
                if (string.IsNullOrEmpty(m_szEditString[(int)AutoRefreshColControl.UnitDev]))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 該当行の入力値が入力されているかを判定する
        /// true:すべて入力されている false:入力されていないところがある
        /// </summary>
        /// <returns>自動リフレッシュ設定行の入力値が入力されているかの判定結果</returns>
        public bool ExsistSetting
        {
            get
            {
                // All four of UnitDev, Point, CpuTopNo and CpuBtmNo must be non-empty; the CpuDev
                // cell is not checked.
                if ((!string.IsNullOrEmpty(m_szEditString[(int)AutoRefreshColControl.UnitDev])
                    && !string.IsNullOrEmpty(m_szEditString[(int)AutoRefreshColControl.Point])
                    && !string.IsNullOrEmpty(m_szEditString[(int)AutoRefreshColControl.CpuTopNo])
                    && !string.IsNullOrEmpty(m_szEditString[(int)AutoRefreshColControl.CpuBtmNo])))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 自動リフレッシュ設定行の指定アイテムの補正値を取得する
        /// </summary>
        /// <param name="iCol">取得対象の列</param>
        /// <returns>補正値</returns>
        public string GetCompliteString(int iCol)
        {
            // iCol must be a valid index into the copied row, or the array access throws
            // IndexOutOfRangeException.
            return m_szEditString[iCol];
        }

        /// <summary>
        /// 単位アドレス設定徳エラー補正処理用データセット更新
        /// </summary>
        /// <param name="szInputNo">入力値文字列</param>
        /// <param name="iColType">入力を行った列</param>
        public void SetData(string szInputNo, int iColType)
        {
            // Editing a column invalidates the columns after it, so each case clears those first
            // and then recomputes what it can from the cells that remain.
            switch (iColType)
            {
                // 単位アドレス設定行の1列目の入力時
                case (int)AutoRefreshColControl.CpuDev:
                    // Choosing a new CpuDev resets every later cell of the row.
                    m_szEditString[(int)AutoRefreshColControl.CpuDev] = szInputNo;
                    m_szEditString[(int)AutoRefreshColControl.UnitDev] = string.Empty;
                    m_szEditString[(int)AutoRefreshColControl.Point] = string.Empty;
                    m_szEditString[(int)AutoRefreshColControl.CpuTopNo] = string.Empty;
                    m_szEditString[(int)AutoRefreshColControl.CpuBtmNo] = string.Empty;
                    break;
                // 単位アドレス設定行の2列目の入力時
                case (int)AutoRefreshColControl.UnitDev:
                    m_szEditString[(int)AutoRefreshColControl.UnitDev] = szInputNo;
                    m_szEditString[(int)AutoRefreshColControl.Point] = string.Empty;
                    m_szEditString[(int)AutoRefreshColControl.CpuTopNo] = string.Empty;
                    m_szEditString[(int)AutoRefreshColControl.CpuBtmNo] = string.Empty;
                    break;
                // 単位アドレス設定行の5列目の入力時
                case (int)AutoRefreshColControl.CpuTopNo:
                    {
                        // The start is stored in normalised form for the row's device radix, using
                        // the device name held in the UnitDev cell.
                        m_szEditString[(int)AutoRefreshColControl.CpuTopNo] =
                            m_Attribute.GetDevAddrString(m_szEditString[(int)AutoRefreshColControl.UnitDev],
                                                        szInputNo);

                        // 自動リフレッシュ設定が終了アドレス指定の場合
                        if (!m_bAssignMethod)
                        {
                            // End-address mode: the count is derived from the start and end.
                            m_szEditString[(int)AutoRefreshColControl.Point] = string.Empty;
                            // 5、6列に入力値がある場合
                            if (!string.IsNullOrEmpty(m_szEditString[(int)AutoRefreshColControl.CpuTopNo])
                                && !string.IsNullOrEmpty(m_szEditString[(int)AutoRefreshColControl.CpuBtmNo]))
                            {
                                // Inclusive range: start 100 and end 115 give 115 - 100 + 1 = 16
                                // points. The subtraction is done on uint; an end below the start
                                // is reported by CheckValidity as ERR_INVALID_ENDNO.
                                uint dwPoints = m_Attribute.GetDevAddrValue(m_szEditString[(int)AutoRefreshColControl.UnitDev], m_szEditString[(int)AutoRefreshColControl.CpuBtmNo])
                                          - m_Attribute.GetDevAddrValue(m_szEditString[(int)AutoRefreshColControl.UnitDev], m_szEditString[(int)AutoRefreshColControl.CpuTopNo])
                                          + 1;
                                m_szEditString[(int)AutoRefreshColControl.Point] = dwPoints.ToString();
                            }
                        }
                        // 自動リフレッシュ設定が点数指定の場合
                        else
                        {
                            // Point mode: the end is derived from the start and count.
                            m_szEditString[(int)AutoRefreshColControl.CpuBtmNo] = string.Empty;
                            // 4、5列に入力値がある場合
                            if (!string.IsNullOrEmpty(m_szEditString[(int)AutoRefreshColControl.CpuTopNo])
                                && !string.IsNullOrEmpty(m_szEditString[(int)AutoRefreshColControl.Point]))
                            {
                                // A start of 0x10 with 16 points gives an end of 0x10 + 16 - 1 =
                                // 0x1F, stored through GetDevAddrString as "0001F" on a hex
                                // device; the count is used without bit-device scaling.
                                uint dwEndPointAddr = m_Attribute.GetDevAddrValue(m_szEditString[(int)AutoRefreshColControl.UnitDev], m_szEditString[(int)AutoRefreshColControl.CpuTopNo])
                                                    + m_Attribute.GetTransferPointValue(m_szEditString[(int)AutoRefreshColControl.Point])
                                                    - 1;
                                m_szEditString[(int)AutoRefreshColControl.CpuBtmNo] = m_Attribute.GetDevAddrString(m_szEditString[(int)AutoRefreshColControl.UnitDev], dwEndPointAddr);
                            }
                        }
                        
                        break;
                    }
                // 単位アドレス設定行の6列目の入力時
                case (int)AutoRefreshColControl.CpuBtmNo:
                    m_szEditString[(int)AutoRefreshColControl.CpuBtmNo] =
                        m_Attribute.GetDevAddrString(m_szEditString[(int)AutoRefreshColControl.UnitDev],
                                                    szInputNo);

                    // Editing the end recomputes the count in either mode, using the same
                    // inclusive formula as the start case.
                    m_szEditString[(int)AutoRefreshColControl.Point] = string.Empty;
                    // 5、6列に入力値がある場合
                    if (!string.IsNullOrEmpty(m_szEditString[(int)AutoRefreshColControl.CpuTopNo])
                        && !string.IsNullOrEmpty(m_szEditString[(int)AutoRefreshColControl.CpuBtmNo]))
                    {
                        uint dwPoints = m_Attribute.GetDevAddrValue(m_szEditString[(int)AutoRefreshColControl.UnitDev], m_szEditString[(int)AutoRefreshColControl.CpuBtmNo])
                                      - m_Attribute.GetDevAddrValue(m_szEditString[(int)AutoRefreshColControl.UnitDev], m_szEditString[(int)AutoRefreshColControl.CpuTopNo])
                                      + 1;
                        m_szEditString[(int)AutoRefreshColControl.Point] = dwPoints.ToString();
                    }
                    break;
                // 単位アドレス設定行の4列目の入力時
                case (int)AutoRefreshColControl.Point:
                    // The count text is stored as typed; the end is cleared and rebuilt from the
                    // start when a start is present.
                    m_szEditString[(int)AutoRefreshColControl.Point] = szInputNo;
                    m_szEditString[(int)AutoRefreshColControl.CpuBtmNo] = string.Empty;
                    // 4、5列に入力値がある場合
                    if (!string.IsNullOrEmpty(m_szEditString[(int)AutoRefreshColControl.CpuTopNo])
                        && !string.IsNullOrEmpty(m_szEditString[(int)AutoRefreshColControl.Point]))
                    {
                        uint dwEndPointAddr = m_Attribute.GetDevAddrValue(m_szEditString[(int)AutoRefreshColControl.UnitDev], m_szEditString[(int)AutoRefreshColControl.CpuTopNo])
                                            + m_Attribute.GetTransferPointValue(m_szEditString[(int)AutoRefreshColControl.Point])
                                            - 1;
                        m_szEditString[(int)AutoRefreshColControl.CpuBtmNo] = m_Attribute.GetDevAddrString(m_szEditString[(int)AutoRefreshColControl.UnitDev], dwEndPointAddr);
                    }
                    break;
            }
        }

        /// <summary>
        /// 入力単位エラーが発生していないかをチェックする
        /// </summary>
        /// <param name="szInputVal">入力値</param>
        /// <param name="iColType">入力列</param>
        /// <param name="szReviseUnit">補正推奨入力単位</param>
        /// <param name="szReviseValue">補正推奨値</param>
        /// <returns>エラー番号</returns>
        public uint CheckValidity(string szInputVal, int iColType, ref string szReviseUnit, ref string szReviseValue)
        {
            // The value is stored before any check, so it stays in the row even when an error code
            // is returned.
            m_szEditString[iColType] = szInputVal;
            //何も入力が無い行はチェックしない
            if (NoneSetting)
            {
                return ErrorInfo.ERR_NO_FAIL;
            }
            switch (iColType)
            {
                case (int)AutoRefreshColControl.Point:
                    // An empty count cell is not checked; only a filled-in count is tested against
                    // the input unit.
                    if (!string.IsNullOrEmpty(m_szEditString[(int)AutoRefreshColControl.Point]))
                    {
                        // 入力単位をチェックする
                        if (!m_Attribute.CheckInputUnit_Point(m_szEditString[(int)AutoRefreshColControl.UnitDev],
                                                                m_szEditString[(int)AutoRefreshColControl.Point],
                                                                ref szReviseUnit,
                                                                ref szReviseValue))
                        {
                            //指定入力単位に合わせて設定してないならエラーを返す
                            return ErrorInfo.ERR_FLAG_INPUT_ERROR;
                        }
                    }                    
                    break;
                case (int)AutoRefreshColControl.CpuTopNo:

                    if (!string.IsNullOrEmpty(m_szEditString[(int)AutoRefreshColControl.CpuTopNo]))
                    {
                        // 入力単位をチェックする
                        if (!m_Attribute.CheckInputUnit_TopNo(m_szEditString[(int)AutoRefreshColControl.UnitDev], m_szEditString[(int)AutoRefreshColControl.CpuTopNo], ref szReviseUnit, ref szReviseValue))
                        {
                            //指定入力単位に合わせて設定してないならエラーを返す
                            return ErrorInfo.ERR_FLAG_INPUT_ERROR;
                        }
                        // 終了アドレス指定の場合、先頭と終了の大小と点数のオーバーフローをチェックする
                        if (!m_bAssignMethod
                            && !string.IsNullOrEmpty(m_szEditString[(int)AutoRefreshColControl.CpuBtmNo]))
                        {
                            // In end-address mode both ends must be present before their order and
                            // the count size are checked.
                            uint dwTopNo = m_Attribute.GetDevAddrValue(m_szEditString[(int)AutoRefreshColControl.UnitDev], m_szEditString[(int)AutoRefreshColControl.CpuTopNo]);
                            uint dwBtmNo = m_Attribute.GetDevAddrValue(m_szEditString[(int)AutoRefreshColControl.UnitDev], m_szEditString[(int)AutoRefreshColControl.CpuBtmNo]);

                            // 先頭より終了アドレスが小さい場合はエラー
                            if (dwTopNo > dwBtmNo)
                            {
                                return ErrorInfo.ERR_INVALID_ENDNO;
                            }

                            // The count must fit a ushort: start 0 and end 65535 give 65536, which
                            // fails to parse and yields ERR_NO_OVER_FLOW.
                            uint dwComputePoint = dwBtmNo - dwTopNo + 1;
                            ushort wComputePoint = 0;
                            if (!ushort.TryParse(dwComputePoint.ToString(), out wComputePoint))
                            {
                                return ErrorInfo.ERR_NO_OVER_FLOW;
                            }


                        }
                    }
                    break;

                case (int)AutoRefreshColControl.CpuBtmNo:
                    if (!string.IsNullOrEmpty(m_szEditString[(int)AutoRefreshColControl.CpuBtmNo]))
                    {
                        // 入力単位をチェックする
                        if (!m_Attribute.CheckInputUnit_BtmNo(m_szEditString[(int)AutoRefreshColControl.UnitDev], m_szEditString[(int)AutoRefreshColControl.CpuBtmNo], ref szReviseUnit, ref szReviseValue))
                        {
                            //指定入力単位に合わせて設定してないならエラーを返す
                            return ErrorInfo.ERR_FLAG_INPUT_ERROR;
                        }

                        // 終了アドレス指定の場合、先頭と終了の大小と点数のオーバーフローをチェックする
                        if (!m_bAssignMethod
                            && !string.IsNullOrEmpty(m_szEditString[(int)AutoRefreshColControl.CpuTopNo]))
                        {
                            // Same order and size checks as in the CpuTopNo case, run here when
                            // the end changes.
                            uint dwTopNo = m_Attribute.GetDevAddrValue(m_szEditString[(int)AutoRefreshColControl.UnitDev], m_szEditString[(int)AutoRefreshColControl.CpuTopNo]);
                            uint dwBtmNo = m_Attribute.GetDevAddrValue(m_szEditString[(int)AutoRefreshColControl.UnitDev], m_szEditString[(int)AutoRefreshColControl.CpuBtmNo]);

                            // 先頭より終了アドレスが小さい場合はエラー
                            if (dwTopNo > dwBtmNo)
                            {
                                return ErrorInfo.ERR_INVALID_ENDNO;
                            }

                            uint dwComputePoint = dwBtmNo - dwTopNo + 1;
                            ushort wComputePoint = 0;
                            if (!ushort.TryParse(dwComputePoint.ToString(), out wComputePoint))
                            {
                                return ErrorInfo.ERR_NO_OVER_FLOW;
                            }
                        }
                    }
                    break;
            }

            // Returned when every check passes, or when the column is not Point, CpuTopNo or
            // CpuBtmNo.
            return ErrorInfo.ERR_NO_FAIL;
        }


        /// <summary>
        /// Supplies device lookups and formatting; its WndInfo must contain the device names used
        /// in the row.
        /// </summary>
        AutoRefreshAttribute m_Attribute;

        /// <summary>
        /// Row cells indexed by AutoRefreshColControl values.
        /// </summary>
        string[] m_szEditString;

        /// <summary>
        /// false selects end-address mode and true selects point mode.
        /// </summary>
        bool m_bAssignMethod;
    }
}
