/*
 * Turns live monitor readings and saved sampling-file data into points on two charts and runs the
 * timers that drive that plotting. On each plot tick, TraceOn sends every grid entry to showChart.
 * showChart picks the matching series, gets a plot kind from GetProtKind, then a target value from
 * GetTargetVal and a range from GetRange, and hands them to one of the LocalShowChartFor helpers.
 * Each helper offsets the value around the scaled target. The monitor and plot timer handlers each
 * stop their timer first and restart it only once the tick has fully succeeded. The form's
 * handler, string table, charts and flags are shared by all of these steps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using System.Windows.Forms.DataVisualization.Charting;
using C1.Win.C1FlexGrid;

// StringTable参照
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
{
    /// <summary>
    /// TempTurningDlgクラス
    /// </summary>
    public partial class TempTurningDlg : Form
    {


        /// <summary>
        /// 警報種別よりプロット種別を取得する
        /// </summary>
        /// <param name="eAlarmKind">警報種別</param>
        /// <returns>プロット種別</returns>
        /// <remarks>警報種別の一覧は
        /// Src/FXV2/Server/Gxwin/Handler/TempTurningHandlerFXV/TempTurningHandlerFXV.cpp
        /// の定義より</remarks>
        private PROTKIND GetProtKindForAlarm(ENUM_ID_ALARM_KIND eAlarmKind)
        {
            // _NotSupport is the result for any alarm code not listed below, so callers must treat
            // it as "no offset plot" rather than as an error.
            PROTKIND eProtKind;
            eProtKind = PROTKIND._NotSupport;

            // The cases group alarm codes into five plot kinds: plain value, monitor-based upper
            // only, monitor-based band, set-value-based upper only and set-value-based band.
            switch (eAlarmKind)
            {
                case ENUM_ID_ALARM_KIND.ID_ALARM_KIND_INPUT_UPPER:              //ﾜｰｸ入力警報上限
                case ENUM_ID_ALARM_KIND.ID_ALARM_KIND_INPUT_LOWER:              //ﾜｰｸ入力警報下限
                case ENUM_ID_ALARM_KIND.ID_ALARM_KIND_WAIT_INPUT_UPPER:         //ﾜｰｸ入力警報夜間上限
                case ENUM_ID_ALARM_KIND.ID_ALARM_KIND_WAIT_INPUT_LOWER:         //ﾜｰｸ入力警報夜間下限
                    // These alarm kinds are plotted as the raw value, so no target value or range
                    // lookup is needed later.
                    eProtKind = PROTKIND.NOMAL;
                    break;

                case ENUM_ID_ALARM_KIND.ID_ALARM_KIND_DEVIATION_UPPER:          //input偏差警報上限
                case ENUM_ID_ALARM_KIND.ID_ALARM_KIND_DEVIATION_LOWER:          //input偏差警報下限
                case ENUM_ID_ALARM_KIND.ID_ALARM_KIND_WAIT_DEVIATION_UPPER:     //ﾜｰｸ偏差警報夜間上限
                case ENUM_ID_ALARM_KIND.ID_ALARM_KIND_WAIT_DEVIATION_LOWER:     //ﾜｰｸ偏差警報夜間下限
                case ENUM_ID_ALARM_KIND.ID_ALARM_KIND_RE_WAIT_DEVIATION_UPPER:  //ﾜｰｸ偏差警報夜間リトライ上限
                case ENUM_ID_ALARM_KIND.ID_ALARM_KIND_RE_WAIT_DEVIATION_LOWER:  //ﾜｰｸ偏差警報夜間リトライ下限
                    // Upper-only deviation alarms against the monitored value are drawn as target
                    // plus deviation, in one series.
                    eProtKind = PROTKIND.UPPER_Mon;
                    break;

                case ENUM_ID_ALARM_KIND.ID_ALARM_KIND_DEVIATION_UPLOWER:        //input偏差警報上下限
                case ENUM_ID_ALARM_KIND.ID_ALARM_KIND_RANGE:                    //input範囲外警報上下限
                case ENUM_ID_ALARM_KIND.ID_ALARM_KIND_WAIT_DEVIATION_UPLOWER:   //ﾜｰｸ偏差警報夜間上下限
                case ENUM_ID_ALARM_KIND.ID_ALARM_KIND_RE_WAIT_DEVIATION_UPLOWER: //ﾜｰｸ偏差警報夜間リトライ上下限
                    // Band alarms against the monitored value are drawn as target plus and minus
                    // the value, in two adjacent series.
                    eProtKind = PROTKIND.BAND_Mon;
                    break;

                case ENUM_ID_ALARM_KIND.ID_ALARM_KIND_DEVIATION_UPPER_SV:       //SV偏差警報上限
                case ENUM_ID_ALARM_KIND.ID_ALARM_KIND_DEVIATION_LOWER_SV:       //SV偏差警報下限
                case ENUM_ID_ALARM_KIND.ID_ALARM_KIND_WAIT_DEVIATION_UPPER_SV:  //SV偏差警報夜間上限
                case ENUM_ID_ALARM_KIND.ID_ALARM_KIND_WAIT_DEVIATION_LOWER_SV:  //SV偏差警報夜間下限
                case ENUM_ID_ALARM_KIND.ID_ALARM_KIND_RE_WAIT_DEVIATION_UPPER_SV://SV偏差警報夜間リトライ上限
                case ENUM_ID_ALARM_KIND.ID_ALARM_KIND_RE_WAIT_DEVIATION_LOWER_SV://SV偏差警報夜間リトライ下限
                    // The same upper-only shape, but the target comes from the set value rather
                    // than the monitor value.
                    eProtKind = PROTKIND.UPPER_SetVal;
                    break;

                case ENUM_ID_ALARM_KIND.ID_ALARM_KIND_DEVIATION_UPLOWER_SV:     //SV偏差警報上下限
                case ENUM_ID_ALARM_KIND.ID_ALARM_KIND_RANGE_SV:                 //SV範囲外警報上下限
                case ENUM_ID_ALARM_KIND.ID_ALARM_KIND_WAIT_DEVIATION_UPLOWER_SV://SV偏差警報夜間上下限
                case ENUM_ID_ALARM_KIND.ID_ALARM_KIND_RE_WAIT_DEVIATION_UPLOWER_SV://SV偏差警報夜間リトライ警報上下限
                    // The same band shape, but centred on the set value.
                    eProtKind = PROTKIND.BAND_SetVal;
                    break;

                // Unlisted codes, including 0 from GetAlarmModeForSamplingData when no trace entry
                // matches, fall through here.
                default:
                    //スルー
                    break;
            }
            return eProtKind;
        }

        /// <summary>
        /// CHの入力ﾚﾝｼﾞ、ﾓｰﾄﾞによって下限ﾚﾝｼﾞを取得する
        /// </summary>
        /// <param name="iRangeCH">入力のﾚﾝｼﾞ</param>
        /// <param name="sConsitionMode">ﾓｰﾄﾞ(通常制御E+E等)</param>
        /// <returns>SPANTYPE</returns>
        private SPANTYPE GetSpanType(int iRangeCH, MODE_KIND sConsitionMode)
        {
            // InRange is the default: unless a rule below applies, the span comes from the
            // channel's own input range.
            SPANTYPE eSpanType;
            eSpanType = SPANTYPE.InRange;
            if (MODE_KIND.NORMAL_EE == sConsitionMode ||
                MODE_KIND.NORMAL_EI == sConsitionMode ||
                MODE_KIND.HEAT_AND_COOL_EE == sConsitionMode ||
                MODE_KIND.HEAT_AND_COOL_EI == sConsitionMode)
            {// E+E
                eSpanType = SPANTYPE.EI;
            }
            else if (
                46 == iRangeCH ||
                47 == iRangeCH)
            {// 熱流計
                eSpanType = SPANTYPE.LowVolt;
            }

            // GetRange uses this result to choose among GetInputRange, GetLowVoltRange and
            // GetExternalRange.
            return eSpanType;
        }

        /// <summary>
        /// ﾁｬﾈﾙ指定時の制御ﾓｰﾄﾞ
        /// </summary>
        /// <param name="iCh">対象のﾁｬﾈﾙ</param>
        /// <returns>制御ﾓｰﾄﾞ21:ﾋｰﾄ&ｸｰﾙ(EE),22:ﾋｰﾄ&ｸｰﾙ(EI),33:ﾋｰﾄ&ｸｰﾙ(DI),30:外付(EE),27:外付(EI),26:外付(DI)</returns>
        private short GetConditonMode(int iCh)
        {
            // Channels are 0-based here, so indexes 0 and 1 use the group 1 control mode.
            short sConditionMode;
            sConditionMode = m_controlMode_GR1;
            // Any index above 1, for example channel index 2 or 3, uses the group 2 mode instead.
            if (1 < iCh)
            {
                sConditionMode = m_controlMode_GR2;
            }
            return sConditionMode;
        }

        /// <summary>
        /// G/Vｾﾙの情報からﾌﾟﾛｯﾄ種別を取得
        /// </summary>
        /// <param name="GridData">G/Vｾﾙ情報</param>
        /// <param name="eRetProt">プロット種別</param>
        /// <param name="bProted">プロット済みフラグ</param>
        /// <returns>true:成功 / false:失敗</returns>
        private bool GetProtKind(GRID_DATA GridData, ref PROTKIND eRetProt, bool bProted = false)
        {
            // The branches run in order on ProtWay. If it matches none of them, eRetProt is left
            // as the caller set it, and the method still returns true.
            if (PROT_WAY.NORMAL == GridData.ParamData.ProtWay)
            {//プロット方法：通常、データの単位はMinInc
                eRetProt = PROTKIND.NOMAL;
                // These four items are normal plots of a percentage, so they are redirected to the
                // percent-band plot, which needs the input range.
                if (INDEX.CP_P == GridData.ParamData.item ||
                    INDEX.CP_Ph == GridData.ParamData.item ||
                    INDEX.CP_Pc == GridData.ParamData.item ||
                    INDEX.L_SettingChgRate == GridData.ParamData.item)
                {//>SansPB、PB、加熱比例帯、冷却比例帯、設定変更ﾚｰﾄは24000000の%で見る
                    eRetProt = PROTKIND.BAND_SetValPercent;
                }
            }
            else if (PROT_WAY.ADJUST_SENSITIVITY == GridData.ParamData.ProtWay)
            {//プロット方法：調整感度、データの単位は%
                // A plot-way of adjustment sensitivity becomes a band of half the value on each
                // side of the target, except for the one item below.
                eRetProt = PROTKIND.BAND_AdjustSens;
                if (INDEX.CP_AdjustSensitivity == GridData.ParamData.item)
                {//>調整感度（30062011）はPCｽﾙｰﾌﾟﾚｰﾄ（CP_SV）の%で見る
                    eRetProt = PROTKIND.BAND_SetValPercent;
                }
            }
            else if (PROT_WAY.ROOP_DISCONNECT_DEAD_BAND == GridData.ParamData.ProtWay)
            {//プロット方法：ﾙｰﾌﾟ断不感帯
                eRetProt = PROTKIND.BAND_SetVal;
            }
            else if (PROT_WAY.ALARM_DEADZONE == GridData.ParamData.ProtWay)
            {//プロット方法：警報不感帯
                eRetProt = PROTKIND.BAND_SetValPercent;
            }
            else if (PROT_WAY.ALARM == GridData.ParamData.ProtWay)
            {//プロット方法：警報
                // The alarm number and the alarm mode start at 0, so a failed lookup in sampling
                // mode yields mode 0.
                short sASNo = 0;
                short sAlarmModeGR = 0;

                // The localized alarm chart name is removed from the parameter name and the rest
                // is parsed as the alarm number. short.Parse throws if what is left is not a plain
                // integer.
                sASNo = short.Parse(GridData.ParamData.szParamName.Replace(m_stringTable.GetString(GXW3StringID.IDS_ChartName_Alarm), ""));

                // In already-plotted mode the alarm mode is read from the loaded trace data.
                // Otherwise it is read live from the handler.
                if (bProted)
                {
                    sAlarmModeGR = GetAlarmModeForSamplingData(GridData.iCH, sASNo);
                }else
                {
                // A failed live read returns false, and showChart then stops plotting for the
                // whole tick.
                if (true != m_handller.GetAlarmMode(
                    GridData.iCH,
                    sASNo,//AS番号
                    ref sAlarmModeGR))
                {
                    return false;
                }
                }

                // The stored mode is cast to an alarm kind, and GetProtKindForAlarm maps it.
                // Unlisted values give _NotSupport.
                eRetProt = GetProtKindForAlarm((ENUM_ID_ALARM_KIND)sAlarmModeGR);
            }
            // True means only that no live lookup failed. The plot kind may still be _NotSupport.
            return true;
        }

        /// <summary>
        ///　サンプリングﾃﾞｰﾀファイルからアラームｺｰﾄﾞを取得
        /// </summary>
        /// <param name="iCh">対象のﾁｬﾈﾙ</param>
        /// <param name="ASNo">AS番号</param>
        /// <returns>アラームコード</returns>
        private short GetAlarmModeForSamplingData(int iCh, short ASNo)
        {
            // 0 is returned when no trace parameter matches.
            short sAlarmModeGR = 0;

            // The parameter name to look for is built by formatting the localized name pattern
            // with the alarm number.
            string szParam = string.Format(m_stringTable.GetString(GXW3StringID.IDS_ChartName_AlarmExecParamName_StthR), ASNo);

            // Only the first trace entry whose name contains the pattern is used. The search is a
            // substring match, so names are not compared exactly.
            for (int iParam = 0; iParam < m_BasicInfo.traceInfoList.Count; iParam++)
            {
                if (m_BasicInfo.traceInfoList[iParam].ParamName.Contains(szParam))
                {
                    // The values are indexed iCh - 1, so this lookup takes a 1-based channel. The
                    // stored double is truncated to short.
                    sAlarmModeGR = (short)m_BasicInfo.traceInfoList[iParam].Values[iCh - 1];
                    break;
                }
            }
            return sAlarmModeGR;
        }

        /// <summary>
        /// 各CHの目標値をサンプリングデータファイルから取得
        /// </summary>
        /// <param name="szTarget">ﾀｰｹﾞｯﾄ値種別(SV,PCｽﾙｰﾌﾟﾚｰﾄ,TC断(SV))</param>
        /// <param name="sTagetVal">グラフパラメータ定義に対応した値</param>
        private void GetCHTargetForSamplingData(int iPos, string szTarget, ref short[] sTagetVal)
        {
            // Exactly four channels are filled. Entries with no matching series keep whatever the
            // caller's array held, which is 0 for a new array.
            for (int iCh = 0; iCh < 4; iCh++)
            {
                // Saved channel series names take the form "*CH" + 1-based number + target name.
                // For example, channel index 0 looks for "*CH1" followed by the localized target
                // text.
                string szChName = "*CH" + (iCh + 1).ToString() + szTarget;
                // The search starts at series index 2, so the first two series are never used as a
                // target source.
                for (int iSeries = 2; iSeries < m_chart_BufferMemory.Series.Count; iSeries++)
                {
                    if (szChName == m_chart_BufferMemory.Series[iSeries].Name && iPos < m_chart_BufferMemory.Series[iSeries].Points.Count)
                    {
                        // The point at iPos must exist (checked above). Its first Y value is
                        // truncated to short and becomes the raw target for that channel.
                        sTagetVal[iCh] = (short)m_chart_BufferMemory.Series[iSeries].Points[iPos].YValues[0];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// CHの入力ﾚﾝｼﾞをサンプリングデータファイルから取得
        /// </summary>
        /// <param name="iCh">CHの番号</param>
        /// <param name="iCHRange">返却用のCH入力ﾚﾝｼﾞ値</param>
        private void GetCHInputForSamplingData(int iCh, ref int iCHRange)
        {
            // The result is reset first, so it stays 0 when no trace parameter matches.
            iCHRange = 0;

            // The input-range parameter is found by substring match on its localized name.
            string szParam = m_stringTable.GetString(GXW3StringID.IDS_ChartName_CH_InputTypeSPN);

            for (int iParam = 0; iParam < m_BasicInfo.traceInfoList.Count; iParam++)
            {
                if (m_BasicInfo.traceInfoList[iParam].ParamName.Contains(szParam))
                {
                    // Unlike GetAlarmModeForSamplingData, this lookup indexes Values directly with
                    // iCh.
                    iCHRange = (int)m_BasicInfo.traceInfoList[iParam].Values[iCh];
                    return;
                }
            }
        }

        /// <summary>
        /// 目標値を取得
        /// </summary>
        /// <param name="iCh">CHの番号</param>
        /// <param name="protkind">プロット種別</param>
        /// <param name="sTargetVal">目標値</param>
        /// <param name="bProted">true:プロット済み / false:新規保存</param>
        /// <param name="iPos">ﾌﾟﾛｯﾄ済データの位置</param>
        private bool GetTargetVal(int iCh, PROTKIND protkind, ref short sTargetVal, bool bProted = false, int iPos = 0)
        {
            // bRet starts true, so plot kinds that need no target succeed with sTargetVal set to 0
            // from the zero-filled array.
            bool bRet = true;
            // The handler fills a four-channel array, and one entry is picked by iCh at the end.
            short[] sTargetValCH = new short[4];

            // Monitor-based kinds take their target from the monitored value. Saved data uses the
            // "*CHn" series named after the monitor value.
            if (PROTKIND.BAND_Mon == protkind || PROTKIND.UPPER_Mon == protkind)
            {
                // The sampling-file path returns no status, so bRet stays true even when no series
                // matched.
                if (bProted)
                {
                    GetCHTargetForSamplingData(iPos, m_stringTable.GetString(GXW3StringID.IDS_ChartName_PC_Monitor), ref sTargetValCH);
                }
                else
                {
                bRet = m_handller.GetCHTargetValMonitor(ref sTargetValCH);
                }
            }
            else
                if (PROTKIND.BAND_SetVal == protkind ||
                    PROTKIND.UPPER_SetVal == protkind ||
                    PROTKIND.BAND_AdjustSens == protkind ||
                    PROTKIND.BAND_SetValPercent == protkind)
            {
                if (bProted)
                {
                    GetCHTargetForSamplingData(iPos,m_stringTable.GetString(GXW3StringID.IDS_ChartName_PC_SetValue), ref sTargetValCH);
            }
                else
                {
                bRet = m_handller.GetCHTargetValSet(ref sTargetValCH);
                }
            }
            else
            {
                // NOMAL and _NotSupport need no target. sTargetVal is still overwritten with 0
                // below.
                bRet = true;
            }
            
            // sTargetVal is written only on success. After a failed live read, the caller's value
            // is left unchanged.
            if (true == bRet)
            {
                // iCh indexes the 4-element array directly, so it must be 0 to 3.
                sTargetVal = sTargetValCH[iCh];
            }
            return bRet;
        }

        /// <summary>
        /// ﾚﾝｼﾞを取得
        /// </summary>
        /// <param name="iCh">CHの番号</param>
        /// <param name="protkind">プロット種別</param>
        /// <param name="GridData">G/Vｾﾙ情報</param>
        /// <param name="renge">ﾚﾝｼﾞ</param>
        /// <param name="bProted">true:プロット済み / false:新規保存</param>
        private bool GetRange(int iCh, PROTKIND protkind, GRID_DATA GridData, ref int[] renge, bool bProted = false)
        {
            bool bRet = true;
            int iCHRange = 0;
            SPANTYPE spanType;
            spanType = SPANTYPE._NotSupport;
            short sConditionMode;
            // The control mode is taken from the channel's group before the early return, though
            // only the percent path uses it.
            sConditionMode = GetConditonMode(iCh);

            // プロット種別取得(BAND_SetValPercent:SetVal±(InputRange * %)/100のみ取る)
            if (PROTKIND.BAND_SetValPercent != protkind)
            {
                // Only BAND_SetValPercent needs a range. Every other kind returns true with renge
                // left untouched.
                return bRet;
            }

            // Saved data reads the channel's input range from the trace info. Live mode asks the
            // handler.
            if (bProted)
            {
                // No status comes back from the sampling-file lookup, and the range is 0 when the
                // parameter is missing.
                GetCHInputForSamplingData(iCh, ref iCHRange);
            }
            else
            {
                // CH入力ﾚﾝｼﾞ取得
                bRet = GetCHRange(iCh, ref iCHRange);
            }

            // 制御別ﾚﾝｼﾞ取得
            if (true == bRet)
            {
                // The span type depends on both the channel's range code and its group control
                // mode.
                spanType = GetSpanType(iCHRange, (MODE_KIND)sConditionMode);
            }

            if (true == bRet)
            {
                // Each span type reads a different handler range into renge.
                // LocalShowChartForPercent later uses both elements of that two-element result.
                if (spanType == SPANTYPE.InRange)
                {
                    bRet = m_handller.GetInputRange(
                        iCh,			// iCh,
                        iCHRange,		// iCH_Range,
                        sConditionMode,			// sConditionMode,
                        ref renge);		// int (&iRange)[2]);
                }
                else if (SPANTYPE.LowVolt == spanType)
                {
                    bRet = m_handller.GetLowVoltRange(iCh, ref renge);
                }
                else if (SPANTYPE.EI == spanType)
                {
                    bRet = m_handller.GetExternalRange(iCh, ref renge);
                }
                else
                {
                    // nop
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// CH入力ﾚﾝｼﾞ取得
        /// </summary>
        /// <param name="iCh">CHの番号</param>
        /// <param name="iCHRange">返却用のCH入力ﾚﾝｼﾞ値</param>
        private bool GetCHRange(int iCh, ref int iCHRange)
        {
            // The handler returns input ranges for four channels, and iCh selects one of them.
            bool bRet = true;
            short[] sCHRange = new short[4];

            // iCHRange is written only when this call succeeds.
            bRet = m_handller.GetCHInputRange(ref sCHRange);

            if (true == bRet)
            {
                iCHRange = sCHRange[iCh];
            }

            return bRet;
        }

        /// <summary>
        /// ﾌﾟﾛｯﾄ/未ﾌﾟﾛｯﾄのﾁｪｯｸ
        /// </summary>
        /// <param name="bAppendInfoFlg">append情報</param>
        /// <param name="bAppendInfoChart">Chart情報</param>
        private bool IsChkNoprot(bool bAppendInfoFlg, bool bAppendInfoChart)
        {
            bool bRet = false;
            // This is an exclusive-or: it is true when the append flag and the series' "*" prefix
            // disagree. As a result, live monitor data goes only to series without "*", and append
            // data only to series with "*".
            if (((false == bAppendInfoFlg) && (false != bAppendInfoChart)) ||
                ((true == bAppendInfoFlg) && (false == bAppendInfoChart)))
            {
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// 目標値でのﾌﾟﾛｯﾄであるか
        /// </summary>
        /// <param name="strCh">ch文字列</param>
        /// <param name="Chart">ﾁｬｰﾄ情報</param>
        /// <param name="iRoop">Ch数</param>
        /// <param name="GridData">G/Vｾﾙ情報</param>
        private bool IsChkToReachTargetValue(string strCh, Chart Chart, int iRoop, GRID_DATA GridData)
        {
            // 入力点(CH1なら"CH1",CH2なら"CH2"...)です。
            bool bRet = false;
            // Both conditions must hold: the series is the channel's monitor or StthRSetVal1
            // series, and the grid item is the set-value parameter. showChart skips that pair.
            if (IsContainTargetValChartStr(strCh, Chart.Series[iRoop].Name) == true
                && IsContainTargetValGridStr(GridData.ParamData.szParamName) == true)
            {
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// Chart項目の中から目標値を含んでいるかのチェック
        /// </summary>
        /// <param name="strCh">ch文字列</param>
        /// <param name="szChartName">Chart文字列</param>
        private bool IsContainTargetValChartStr(string strCh, string szChartName)
        {
            bool bRet = false;
            // The chart names to match are built by prefixing the channel string to each of the
            // two localized target names.
            string strChannel_TargetValue = strCh + m_stringTable.GetString(GXW3StringID.IDS_ChartName_PC_Monitor);
            string strChannel_StthRSetVal1 = strCh + m_stringTable.GetString(GXW3StringID.IDS_ChartName_StthRSetVal1);

            // The match is exact, unlike the Contains test in showChart.
            if (szChartName == strChannel_TargetValue || 
                szChartName == strChannel_StthRSetVal1)
            {
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// G/Vｾﾙの目標値を含んでいるかのチェック
        /// </summary>
        /// <param name="szGridName">G/Vｾﾙ文字列</param>
        private bool IsContainTargetValGridStr(string szGridName)
        {
            bool bRet = false;
            // This is an exact match against the localized set-value parameter name.
            if (m_stringTable.GetString(GXW3StringID.IDS_ChartName_PC_SetValue) == szGridName)
            {
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// ﾌﾟﾛｯﾄのﾁｬｰﾄ項目をShow処理に向ける(非目標値、上限限定)
        /// </summary>
        /// <param name="Chart">ﾁｬｰﾄ情報</param>
        /// <param name="iRoop">ループ数</param>
        /// <param name="XValue">点のX値</param>
        /// <param name="YValue">点のY値</param>
        /// <param name="sTargetVal">目標値</param>
        private void LocalShowChartForUpper(ref Chart Chart, int iRoop, double XValue, double YValue, short sTargetVal, double dwTargetminInc)
        {
            // The raw target is divided by 10^minInc and cast back to short, so the fraction is
            // dropped. For example, 2505 with minInc 1 gives 250.5, which becomes 250.
            sTargetVal = (short)(sTargetVal / Math.Pow(10, dwTargetminInc));
            // The value is added as an upper offset, for example 250 + 3.0 = 253.0.
            double dTargetValue = sTargetVal + YValue;
            // Only one series receives a point for the upper-only kinds.
            Chart.Series[iRoop].Points.Add(new DataPoint(XValue, dTargetValue));
        }

        /// <summary>
        /// ﾌﾟﾛｯﾄのﾁｬｰﾄ項目をShow処理に向ける(目標値、上下限限定)
        /// </summary>
        /// <param name="Chart">ﾁｬｰﾄ情報</param>
        /// <param name="iRoop">ループ数</param>
        /// <param name="XValue">点のX値</param>
        /// <param name="YValue">点のY値</param>
        /// <param name="sTargetVal">目標値</param>
        private void LocalShowChartForBand(ref Chart Chart, int iRoop, double XValue, double YValue, short sTargetVal, double dwTargetminInc)
        {
            // The target is scaled and truncated as in LocalShowChartForUpper.
            sTargetVal = (short)(sTargetVal / Math.Pow(10, dwTargetminInc));
            double dTargetValueU = sTargetVal + YValue;
            double dTargetValueL = sTargetVal - YValue;
            Chart.Series[iRoop].Points.Add(new DataPoint(XValue, dTargetValueU));//±のﾌﾟﾛｯﾄ追加(+)
            Chart.Series[iRoop + 1].Points.Add(new DataPoint(XValue, dTargetValueL));//±のﾌﾟﾛｯﾄ追加(-)
            // The lower series copies the upper one's visibility, so the two lines of the band
            // show and hide together. For target 250 and value 5, the points are 255 and 245.
            Chart.Series[iRoop + 1].Enabled = Chart.Series[iRoop].Enabled;
        }

        /// <summary>
        /// ﾌﾟﾛｯﾄのﾁｬｰﾄ項目をShow処理に向ける(調整感度)
        /// </summary>
        /// <param name="Chart">ﾁｬｰﾄ情報</param>
        /// <param name="iRoop">ループ数</param>
        /// <param name="XValue">点のX値</param>
        /// <param name="YValue">点のY値</param>
        /// <param name="sTargetVal">目標値</param>
        private void LocalShowChartForAdjustSens(ref Chart Chart, int iRoop, double XValue, double YValue, short sTargetVal, double dwTargetminInc)
        {
            // The target is scaled and truncated in the same way as the other helpers.
            sTargetVal = (short)(sTargetVal / Math.Pow(10, dwTargetminInc));
            // The adjustment sensitivity is split half above and half below the target. For
            // example, target 100 and value 4 give 102 and 98.
            double dTargetValueU = sTargetVal + YValue / 2;
            double dTargetValueL = sTargetVal - YValue / 2;
            Chart.Series[iRoop].Points.Add(new DataPoint(XValue, dTargetValueU));//±のﾌﾟﾛｯﾄ追加(+)
            Chart.Series[iRoop + 1].Points.Add(new DataPoint(XValue, dTargetValueL));//±のﾌﾟﾛｯﾄ追加(-)
            Chart.Series[iRoop + 1].Enabled = Chart.Series[iRoop].Enabled;
        }

        /// <summary>
        /// ﾌﾟﾛｯﾄのﾁｬｰﾄ項目をShow処理に向ける(%単位)
        /// </summary>
        /// <param name="Chart">ﾁｬｰﾄ情報</param>
        /// <param name="iRoop">ループ数</param>
        /// <param name="XValue">点のX値</param>
        /// <param name="YValue">点のY値</param>
        /// <param name="sTargetVal">目標値</param>
        private void LocalShowChartForPercent(ref Chart Chart, int iRoop, double XValue, double YValue, short sTargetVal, double dwTargetminInc, int[] range)
        {
            // The target is scaled and truncated first, like the other helpers.
            sTargetVal = (short)(sTargetVal / Math.Pow(10, dwTargetminInc));
            double YPercent;
            double dTargetValueU, dTargetValueL;
            // The band width is the range sum scaled by minInc, times YValue as a percentage. With
            // range {0, 10000}, minInc 1 and YValue 5, this gives 10000 / 10 * 0.05 = 50.
            YPercent = (Math.Abs(range[1]) + range[0]) / Math.Pow(10, dwTargetminInc) * (YValue / 100);
            // Half the width goes each side. Continuing the example, a raw target of 2000 (scaled
            // 200) gives 225 and 175.
            dTargetValueU = sTargetVal + YPercent / 2;
            dTargetValueL = sTargetVal - YPercent / 2;
            Chart.Series[iRoop].Points.Add(new DataPoint(XValue, dTargetValueU));//±のﾌﾟﾛｯﾄ追加(+)
            Chart.Series[iRoop + 1].Points.Add(new DataPoint(XValue, dTargetValueL));//±のﾌﾟﾛｯﾄ追加(-)
            Chart.Series[iRoop + 1].Enabled = Chart.Series[iRoop].Enabled;
        }

        /// <summary>
        /// ﾌﾟﾛｯﾄのﾁｬｰﾄ項目をShow処理に向ける
        /// </summary>
        /// <param name="Chart">ﾁｬｰﾄ情報</param>
        /// <param name="GridData">G/Vｾﾙ情報</param>
        /// <param name="XValue">点のX値</param>
        /// <param name="YValue">点のY値</param>
        /// <param name="AppendInfoFlg">append情報</param>
        private bool showChart(Chart Chart, GRID_DATA GridData, double XValue, double YValue, bool AppendInfoFlg)
        {
            // bRet here is the "skip next matching series" flag, not the return value. The method
            // always returns true unless a lookup fails.
            bool bRet = false;
            // The channel number and prefix string come from the grid item. strCH starts with "*"
            // for append data.
            int iCH = GetCH(GridData);
            String strCH = GetCHStr(GridData, AppendInfoFlg);

            // Every series is scanned, because one grid item can match more than one series, such
            // as the upper and lower lines of a band.
            for (int iRoop = 0; iRoop < Chart.Series.Count; iRoop++)
            {
                // A series is used when its "*" prefix suits the data source, its name contains
                // the channel string followed by the parameter name, and it is not the excluded
                // target/set-value pair.
                if ((IsChkNoprot(AppendInfoFlg, Chart.Series[iRoop].Name.StartsWith("*")) == false)
                    && Chart.Series[iRoop].Name.Contains(strCH + GridData.ParamData.szParamName)
                    && IsChkToReachTargetValue(strCH, Chart, iRoop, GridData) == false)
                {
                    //目標値は2枚に値したらﾌﾟﾛｯﾄが重複になるため、目標値onlyなら1枚に限る。
                    if (true == bRet)
                    {
                        // After a band plot has drawn into iRoop + 1 itself, the next matching
                        // series is skipped once, and the flag is cleared.
                        bRet = false;
                    }
                    else
                    {
                        bool bSuccess = true;
                        // プロット種別取得
                        PROTKIND 	eProt = PROTKIND._NotSupport;
                        // 目標値変数
                        short sTargetVal = 0;
                        // ﾚﾝｼﾞ
                        int[] range = new int[2];

                        // The plot kind is resolved live, because this path passes no
                        // already-plotted flag.
                        bSuccess = GetProtKind(GridData, ref eProt);

                        if (true == bSuccess)
                        {	// 目標値を取得
                            // The target and range lookups run only while earlier steps succeed,
                            // so a handler failure stops the chain.
                            bSuccess = GetTargetVal(iCH, eProt, ref sTargetVal);
                        }
                        if (true == bSuccess)
                        {	// ﾚﾝｼﾞ取得
                            // For kinds other than the percent band, GetRange returns true at once
                            // with range still {0, 0}.
                            bSuccess = GetRange(iCH, eProt, GridData, ref range);
                        }
                        if (true == bSuccess)
                        {
                            // Series visibility is reset on every point from the grid item's plot
                            // setting.
                            Chart.Series[iRoop].Enabled = IsProtEnable(GridData, strCH.StartsWith("*"));

                            // bRet takes IsZoneAddFlg's answer for this kind. When it is true, the
                            // next matching series is skipped on this pass.
                            bRet = IsZoneAddFlg(eProt);
                            // Points are scaled by the channel's minInc from m_minInc_CHList, and
                            // iCH indexes that list. _NotSupport matches no branch, so nothing is
                            // added.
                            if (PROTKIND.NOMAL == eProt)
                            {	// 通常
                                Chart.Series[iRoop].Points.Add(new DataPoint(XValue, YValue));
                            }
                            else if (PROTKIND.UPPER_Mon == eProt)
                            {// 目標値、上限限定
                                // Upper-only monitor and set-value kinds share the same helper.
                                // They differ only in which target GetTargetVal fetched.
                                LocalShowChartForUpper(ref Chart, iRoop, XValue, YValue, sTargetVal, (int)m_minInc_CHList[iCH]);
                            }
                            else if (PROTKIND.BAND_Mon == eProt)
                            {// 目標値、上下限限定
                                LocalShowChartForBand(ref Chart, iRoop, XValue, YValue, sTargetVal, (int)m_minInc_CHList[iCH]);//偏差警報上下限
                            }
                            else if (PROTKIND.UPPER_SetVal == eProt)
                            {// 目標値、上限限定
                                LocalShowChartForUpper(ref Chart, iRoop, XValue, YValue, sTargetVal, (int)m_minInc_CHList[iCH]);
                            }
                            else if (PROTKIND.BAND_SetVal == eProt)
                            {// 目標値、上下限限定
                                LocalShowChartForBand(ref Chart, iRoop, XValue, YValue, sTargetVal, (int)m_minInc_CHList[iCH]);//偏差警報上下限
                            }
                            else if (PROTKIND.BAND_AdjustSens == eProt)
                            {// 調整感度
                                LocalShowChartForAdjustSens(ref Chart, iRoop, XValue, YValue, sTargetVal, (int)m_minInc_CHList[iCH]);
                            }
                            else if (PROTKIND.BAND_SetValPercent == eProt)
                            {// %単位
                                // The percent band is the only case that uses the range fetched by
                                // GetRange.
                                LocalShowChartForPercent(ref Chart, iRoop, XValue, YValue, sTargetVal, (int)m_minInc_CHList[iCH], range);
                            }
                            
                            // 表示中の目標値ﾌﾟﾛｯﾄは画面を更新する
                            if (Chart.Series[iRoop].Enabled && (PROTKIND.NOMAL != eProt))
                            {
                                // Application.DoEvents runs pending UI messages, including other
                                // event handlers, before the loop continues.
                                Application.DoEvents();
                            }
                        }
                        else
                        {// プロット中止
                            // Any failed lookup aborts the whole item with false. TraceOn then
                            // stops all timers and closes the dialog.
                            return false;
                        }
                    }
                }
            }
            // True is returned even when no series matched the grid item.
            return true;
        }


        /// <summary>
        /// タイマ起動用メソッド
        /// </summary>
        /// <param name="TIMER_KIND">タイマーID</param>
        /// <param name="interval">インターバルタイム</param>
        /// <remarks></remarks>
        protected void StartTimer(ENUM_ID_TIMER_KIND TIMER_KIND, double interval)
        {
            // Only the monitor and user plot timers are actually started. ID_TIMER_ALL and
            // ID_TIMER_PROT_AUTO do nothing here.
            switch (TIMER_KIND)
            {
                case ENUM_ID_TIMER_KIND.ID_TIMER_ALL:
                    break;

                // モニタタイマ		
                case ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR:

                    // The double interval is truncated to int, for example 500.9 becomes 500.
                    m_timer_Monitor.Interval = (int)(interval);
                    m_timer_Monitor.Start();
                    // Starting the monitor timer also marks monitoring active in the handler.
                    // StopTimer does not clear this mark.
                    m_handller.SetMonitorStatus(true);
                    break;

                // ユーザＰｒｏｔタイマ	
                case ENUM_ID_TIMER_KIND.ID_TIMER_PROT_USER:

                    m_timer_Prot.Interval = (int)(interval);
                    m_timer_Prot.Start();
                    break;

                // 自動切換表示タイマ
                case ENUM_ID_TIMER_KIND.ID_TIMER_PROT_AUTO:
                    // The auto-switch timer kind has no timer behind it in this method.
                    break;
            }
        }

        /// <summary>
        ///タイマ停止用メソッド
        /// </summary>
        /// <param name="TIMER_KIND">タイマーID</param>
        /// <remarks></remarks>
        protected void StopTimer(ENUM_ID_TIMER_KIND TIMER_KIND)
        {
            // Stopping affects only the timer objects and leaves the handler's monitor status as
            // it is.
            switch (TIMER_KIND)
            {

                // モニタタイマ		
                case ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR:
                    m_timer_Monitor.Stop();
                    break;

                // ユーザーＰｒｏｔタイマ	
                case ENUM_ID_TIMER_KIND.ID_TIMER_PROT_USER:
                    m_timer_Prot.Stop();
                    break;

                // 全てのタイマ		
                case ENUM_ID_TIMER_KIND.ID_TIMER_ALL:

                    // ID_TIMER_ALL stops both timers. The error paths use it before ErrorClose.
                    m_timer_Monitor.Stop();
                    m_timer_Prot.Stop();
                    break;

                // 自動切り替えタイマ
                case ENUM_ID_TIMER_KIND.ID_TIMER_PROT_AUTO:
                    // The auto-switch kind and unknown kinds are ignored.
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// モニタタイマ処理メソッド
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント</param>
        private void m_timer_Monitor_Tick(object sender, EventArgs e)
        {
            // Once the form is closing, the tick only stops its timer and does no further work.
            if (m_FormCloseFg)
            {
                StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR);
                return;
            }
            short sModuleStatus = 0;
            short sMessageData = 0;
            // The timer is stopped before any work so that ticks cannot pile up. Each return
            // before the final StartTimer leaves monitoring halted.
            StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR);
            // While the handler reports locked, the tick returns without restarting, so something
            // else must start the timer again.
            if (m_handller.GetLockStatus() == true)
            {
                return;
            }
            //装置使用ステータスを取得し、データ表示エリアのエラーコードﾗﾍﾞﾙに反映させる
            if (m_handller.GetErrAlmCode(ref sModuleStatus, ref sMessageData) != true)
            {
                // A failed status read closes the dialog through ErrorClose.
                StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR);
                ErrorClose();
                return;
            }
            // The module status and message codes are shown as code strings in the two labels.
            m_label_ErrorCode.Text = ConvertToCodeString(sModuleStatus);
            m_label_AlarmCode.Text = ConvertToCodeString(sMessageData);

            // When the monitor list has changed, monitoring is restarted and the grid rebuilt
            // before the new settings are read, and then the flag is cleared.
            if (m_bMonChangeFlg)
            {//モニターリストに設定変更があったか
                m_handller.StartMonitor(this);
                UpdateMonGrid();
                m_bMonChangeFlg = false;
            }

            // A failed settings read stops both timers, not only the monitor timer, and then
            // closes the dialog.
            if (SetMonitorSettings() != true)
            {
                StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_ALL);
                ErrorClose();
                return;
            }
            //セルのテキスト色設定
            CellStyleSetting(ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR, ref m_stMonParamGridDataList);
            // Cell colours are refreshed for both the monitor grid and the control-order grid
            // after each successful read.
            CellStyleSetting(ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_CONTROL_ORDER, ref m_stCtrlOrderGridDataList);

            // モニタタイマのリスタート
            StartTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR, 500);
        }

        /// <summary>
        /// プロットタイマ処理メソッド
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント</param>
        private void m_timer_Prot_Tick(object sender, EventArgs e)
        {
            // A closing form makes the tick stop its timer and return.
            if (m_FormCloseFg)
            {
                StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_PROT_USER);
                return;
            }
            // The plot timer is also stopped first and restarted only at the end, so every early
            // return ends plotting.
            StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_PROT_USER);

            // A locked handler skips this tick and does not restart the plot timer.
            if (m_handller.GetLockStatus() == true)
            {
                return;
            }

            // The count covers every point in both charts. At or above the limit, an information
            // message is shown.
            if (GetPresentProtCount() >= MAX_PROT_COUNT)
            {
                ShowInfoMessage(GXW3StringID.IDS_PROTUP);
                // If plotting is still on, ProtChange is called and the timer is not restarted. If
                // plotting is off, the tick still goes on to TraceOn.
                if (m_handller.GetProtStatus() == true)
                {
                    ProtChange();
                    return;
                }
            }
            // TraceOn has already stopped all timers and closed the dialog on failure, so this
            // only returns.
            if (TraceOn() != true)
            {
                return;
            }
            // Plotting switched off through the status label ends the cycle without a restart.
            if (m_label_ProtStatus.Text == m_stringTable.GetString(GXW3StringID.IDS_OFF))
            {
                return;
            }

            // タイマのリスタート
            StartTimer(ENUM_ID_TIMER_KIND.ID_TIMER_PROT_USER, m_dProtInterval);
        }

        /// <summary>
        /// グラフへのデータプロットの実装部
        /// </summary>
        private bool TraceOn()
        {
            // One timestamp is taken for the whole tick, so all series share the same X value.
            System.DateTime nowTime = System.DateTime.Now;
            // X values are OLE Automation dates, which count in days.
            double procTime = nowTime.ToOADate();

            // On the first plot, both charts' X axes and scroll positions are anchored at the
            // start time.
            if (m_bIs_First_Prot)
            {
                m_ProtStart_DateTime = nowTime;
                m_chart_BufferMemory.ChartAreas[0].AxisX.Minimum = m_ProtStart_DateTime.ToOADate();
                // The axis maximum is 0.1250000001 days past the start, just over three hours.
                m_chart_BufferMemory.ChartAreas[0].AxisX.Maximum = m_ProtStart_DateTime.ToOADate() + 0.1250000001;
                
                m_chart_BufferMemory.ChartAreas[0].AxisX.ScaleView.Position = m_ProtStart_DateTime.ToOADate();

                m_chart_IOSignal.ChartAreas[0].AxisX.Minimum = m_ProtStart_DateTime.ToOADate();
                m_chart_IOSignal.ChartAreas[0].AxisX.Maximum = m_ProtStart_DateTime.ToOADate() + 0.1250000001;

                m_chart_IOSignal.ChartAreas[0].AxisX.ScaleView.Position = m_ProtStart_DateTime.ToOADate();
            }
            TimeSpan present;
            TimeSpan scale;
            TimeSpan overTime;

            // Monitor grid items go to one of two charts depending on their chart type.
            foreach (GRID_DATA gridData in m_stMonParamGridDataList)
            {
                double doTemp = 0.0;
                // Non-monitor types go to the I/O signal chart as whole values, with no minInc
                // scaling.
                if (gridData.ParamData.chart_Type != CHART_TYPE.MONITOR)
                {
                    // Convert.ToInt32 rounds the parameter value to the nearest integer before it
                    // is plotted.
                    if (showChart(m_chart_IOSignal, gridData, procTime, System.Convert.ToInt32(gridData.ParamData.ParamValue), false) == false)
                    {
                        StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_ALL);
                        ErrorClose();
                        return false;
                    }
                    // continue skips the buffer-memory plot, so each item lands on exactly one
                    // chart.
                    continue;
                }
                // Monitor values are scaled by 10^Data_MinInc. For example, 1234 with MinInc 1
                // becomes 123.4.
                doTemp = System.Convert.ToDouble(gridData.ParamData.ParamValue) / System.Math.Pow(10, (int)gridData.ParamData.Data_MinInc);
                if (showChart(m_chart_BufferMemory, gridData, procTime, doTemp, false) == false)
                {
                    StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_ALL);
                    ErrorClose();
                    return false;
                }
            }

            // Append-info items always go to the buffer-memory chart with the append flag set, so
            // only "*" series receive them.
            foreach (GRID_DATA gridData in m_stAppendInfoDataList)
            {
                // These use the same minInc scaling as the monitor values.
                double doTemp = System.Convert.ToDouble(gridData.ParamData.ParamValue) / System.Math.Pow(10, (int)gridData.ParamData.Data_MinInc);
                if (showChart(m_chart_BufferMemory, gridData, procTime, doTemp, true) == false)
                {
                    StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_ALL);
                    ErrorClose();
                    return false;
                }

            }
            // Pending UI messages are processed once after all series have been updated.
            Application.DoEvents();

            // present is the elapsed time since the first plot.
            present = nowTime - m_ProtStart_DateTime;
            // The code treats the I/O chart's view size as seconds and truncates it to whole
            // seconds.
            scale = new TimeSpan(0, 0, (int)m_chart_IOSignal.ChartAreas[0].AxisX.ScaleView.Size);
            overTime = present - scale;
            // Once elapsed time exceeds the view width, both charts' views shift right by the
            // overshoot.
            if (m_chart_IOSignal.ChartAreas[0].AxisX.ScaleView.Size < present.TotalSeconds)
            {
                // The overshoot in seconds is converted to axis units with the conversion
                // constant. For example, 650 s elapsed in a 600 s view gives a 50 s shift.
                double dCorrect = overTime.TotalSeconds * TEMPTURNING_DATETIME_CONV_VALUE_SECOND;
                m_chart_BufferMemory.ChartAreas[0].AxisX.ScaleView.Position = m_ProtStart_DateTime.ToOADate() + dCorrect;
                m_chart_IOSignal.ChartAreas[0].AxisX.ScaleView.Position = m_ProtStart_DateTime.ToOADate() + dCorrect;
                // The scroll bar is set to the whole-second overshoot, 50 in that example.
                m_hScrollBar_ForChart.Value = (int)overTime.TotalSeconds;
            }
            // The date/time label is refreshed only while monitoring is active.
            if (m_handller.GetMonitorStatus())
            {
                m_label_DateTimeDisp.Text = System.DateTime.Now.ToString(DATE_TIME_FORMAT);
            }
            // The first-plot flag is cleared only after a fully successful first pass, so a failed
            // first pass anchors the axes again next time.
            if (m_bIs_First_Prot)
            {
                m_bIs_First_Prot = false;
            }
            return true;
        }

        /// <summary>
        /// プロット数の取得
        /// </summary>
        private int GetPresentProtCount()
        {
            // Every point in every series counts, including both lines of band plots.
            int iSum = 0;
            for (int i = 0; i < m_chart_BufferMemory.Series.Count; i++)
            {
                iSum = iSum + m_chart_BufferMemory.Series[i].Points.Count;
            }
            // Points on the I/O signal chart are added to the same total.
            for (int i = 0; i < m_chart_IOSignal.Series.Count; i++)
            {
                iSum = iSum + m_chart_IOSignal.Series[i].Points.Count;
            }
            // m_timer_Prot_Tick compares this total with MAX_PROT_COUNT.
            return iSum;
        }

        /// <summary>
        /// Gridのｾﾙの色の変更
        /// </summary>
        /// <param name="iRow">ｾﾙの行番号</param>
        /// <param name="iCol">ｾﾙの列番号</param>
        /// <param name="SelectColor">変更したい色</param>
        private void ChangeCellFontColor(int iRow, int iCol, Color SelectColor)
        {
            //文字色を変更
            m_c1FlexGrid_MonStatus.GetCellRange(iRow, iCol).StyleNew.ForeColor = SelectColor;
        }

        /// <summary>
        /// MonStatusﾟﾗﾒｰﾀﾌﾟﾛｯﾄ
        /// </summary>
        /// <remarks></remarks>
        private bool MonStatusChange()
        {
            // The handler's monitor status decides the direction of the toggle.
            if (!m_handller.GetMonitorStatus())
            {
                //モニタ開始
                if (!m_handller.StartMonitor(this))
                {
                    // If the start fails, the title, controls and timer are left unchanged.
                    return false;
                }
                // The title shows the localized start text in brackets while monitoring runs.
                this.Text = m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TEMPTURN) + "(" + m_stringTable.GetString(GXW3StringID.IDS_START) + ")";
                MenuItem_Sensor.Enabled = true;
                m_button_ErrorClear.Enabled = true;
                m_button_ErrDetailDisp.Enabled = true;
                // The first monitor tick comes after 500. Each successful tick restarts the timer
                // with the same interval.
                StartTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR, 500);	// モニタタイマのスタート
            }
            else
            {
                //モニタ停止
                m_handller.StopMonitor();
                // Stopping restores the plain title and disables the sensor menu and the error
                // buttons.
                this.Text = m_stringTable.GetString(GXW3StringID.IDS_UNITTOOL_TEMPTURN);
                MenuItem_Sensor.Enabled = false;
                m_button_ErrorClear.Enabled = false;
                m_button_ErrDetailDisp.Enabled = false;
                // Only the monitor timer is stopped here, so the plot timer keeps its own state.
                StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR);			// モニタタイマのストップ
            }
            // True is returned for both a successful start and any stop.
            return true;
        }
    }
}
