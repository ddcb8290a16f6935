/*
 * Turns a chain of position-data entries for one axis into painter objects for the simulation
 * display and keeps a running bounding box over them. Each entry's control code selects a
 * controller from SimuCtrlFactoryFXV. The controller reads the entry, returns a painter, and
 * reports the next entry number and, for paths, the end point that becomes the next start.
 * GetSimuKind finds the first entry that yields a simulatable kind, SortKiseki and SortHakei
 * follow the chain with FOR/NEXT repetition under a 600-step cap, SortArcKiseki chains three arc
 * pieces and SortSpeedHakei adds one speed graph. Errors surface as SimuSortExceptionFXV with an
 * error number and a position number.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    ///--------------------------------------------------------
    ///<summary>
    ///シミュレーション形状を作成するクラス
    ///</summary>
    ///--------------------------------------------------------
    public class SimuSorterFXV
    {
        ///-------------------------------------------------------------
        ///<summary>
        ///位置データ処理ユニットデータ
        ///</summary>
        ///-------------------------------------------------------------
        PosiUnitDataFXV m_lpUnitData;

        ///-------------------------------------------------------------
        ///<summary>
        ///制御ファクトリ
        ///</summary>
        ///-------------------------------------------------------------
        SimuCtrlFactoryFXV m_CtrlFactory;

        ///-------------------------------------------------------------
        ///<summary>
        ///コンストラクタ
        ///</summary>
        ///-------------------------------------------------------------
        public SimuSorterFXV(PosiUnitDataFXV lpUnitData)
        {
            // The unit data is kept and read by every sorting method, while each sorter gets its
            // own controller factory.
            m_lpUnitData = lpUnitData;
            m_CtrlFactory = new SimuCtrlFactoryFXV();
        }

        ///-------------------------------------------------------------
        ///<summary>
        ///クリア
        ///</summary>
        ///-------------------------------------------------------------
        public void Clear()
        {
            // Both references are dropped after the factory is cleared, and every sorting method
            // reads them, so call this only after the last sort.
            m_lpUnitData = null;
            m_CtrlFactory.Clear();
            m_CtrlFactory = null;
        }

        ///--------------------------------------------------------
        ///<summary>
        ///シミュレーション実態種類を取得する
        ///</summary>
        /// <param name="iStartPosiNo">
        /// 入力値。検索開始位置データNo
        ///</param>
        /// <param name="iAxis">
        /// 入力値。検索対象軸
        ///</param>
        /// <param name="iDecidedPosiNo">
        /// 出力値。取得位置データ番号
        ///</param>
        /// <returns>
        /// シミュレーション実態種類
        ///</returns>
        ///-------------------------------------------------------------
        public SimuCtrlBaseFXV.SIMU_KIND GetSimuKind(int iStartPosiNo, PosiCommonFXV.SRCH_AXIS_NO iAxis, ref int iDecidedPosiNo)
        {
            // The ref output is set to -1 before anything can throw, so a caller that catches the
            // exception sees -1 rather than an earlier value.
            iDecidedPosiNo = -1;
            SimuCtrlBaseFXV ctrl = null;
            SimuCtrlBaseFXV.SIMU_KIND returnValue = SimuCtrlBaseFXV.SIMU_KIND.CAN_NOT_SIMU;

            //戻り値を取得する
            int i = 0;
            // The controller may change iLocalPosiNo through its ref argument, so each pass works
            // on whatever entry the previous pass named; at most 600 passes are made.
            int iLocalPosiNo = iStartPosiNo;
            for (i = 0; i < 600; i++)
            {
                // The current entry's control code picks the controller; a code with no controller
                // ends the search at once with CAN_NOT_SIMU and that entry's number.
                ctrl = m_CtrlFactory.GetCtrl((int)m_lpUnitData.GetPosiCtrlData(iAxis, iLocalPosiNo));
                if (ctrl == null)
                {//シミュレーションできない
                    SimuSortExceptionFXV except = new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.CAN_NOT_SIMU, iLocalPosiNo);
                    throw except;
                }
                // C# evaluates arguments left to right before the call runs, so the pattern, dwell
                // and M-code values are all read for the entry number held before the controller
                // updates iLocalPosiNo.
                returnValue = ctrl.GetSimuKind(
                                                m_lpUnitData.GetPosiPatternData(iAxis, iLocalPosiNo),
                                                ref iLocalPosiNo,
                                                m_lpUnitData.GetPosiDwellData(iAxis, iLocalPosiNo),
                                                m_lpUnitData.GetPosiMCodeData(iAxis, iLocalPosiNo));
                // Only a kind other than CAN_NOT_SIMU stops the search; if the controller returns
                // CAN_NOT_SIMU and leaves iLocalPosiNo unchanged, the same entry is retried until
                // the cap.
                if (SimuCtrlBaseFXV.SIMU_KIND.CAN_NOT_SIMU != returnValue)
                {//シミュレーション可
                    break;
                }

            }

            // i reaches 600 only when no pass broke out, so all 600 returned CAN_NOT_SIMU; the
            // exception then carries the last entry number tried.
            if (600 == i)
            {//上限値到達
                SimuSortExceptionFXV except = new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.CAN_NOT_SIMU, iLocalPosiNo);
                throw except;
            }
            else
            {
                // On success the entry number the controller left in iLocalPosiNo is handed back
                // with its kind.
                iDecidedPosiNo = iLocalPosiNo;
            }

            return returnValue;
        }

        ///--------------------------------------------------------
        ///<summary>
        ///切断軌跡を取得する
        ///</summary>
        /// <param name="iAxis">
        /// 入力値。検索対象軸
        ///</param>
        /// <param name="iStartPosiNo">
        /// 入力値。検索開始位置データNo
        ///</param>
        /// <param name="iDecidedPosiNo">
        /// 入力値。取得位置データ番号
        ///</param>
        /// <param name="dStartX">
        /// 入力値。描画開始Xアドレス
        ///</param>
        /// <param name="dStartY">
        /// 入力値。描画開始Yアドレス
        ///</param>
        /// <param name="painterArray">
        /// 出力値。軌跡情報配列
        ///</param>
        /// <param name="dMinXValue">
        /// 出力値。軌跡情報配列から求めた最小X位置
        ///</param>
        /// <param name="dMaxXValue">
        /// 出力値。軌跡情報配列から求めた最大X位置
        ///</param>
        /// <param name="dMinYValue">
        /// 出力値。軌跡情報配列から求めた最小Y位置
        ///</param>
        /// <param name="dMaxYValue">
        /// 出力値。軌跡情報配列から求めた最大Y位置
        ///</param>
        /// <returns>
        /// なし
        ///</returns>
        ///-------------------------------------------------------------
        public void SortKiseki(PosiCommonFXV.SRCH_AXIS_NO iAxis,
                               int iStartPosiNo, int iDecidedPosiNo,
                                double dStartX, double dStartY,
                                List<SimuPainterBaseFXV> painterArray,
                                ref double dMinXValue, ref double dMaxXValue, ref double dMinYValue, ref double dMaxYValue)
        {
            SimuCtrlBaseFXV ctrl = null;
            SimuPainterBaseFXV painter = null;

            int i = 0;
            int iLocalPosiNo = iStartPosiNo;
            int iReturnPosiNo = 0;
            double dEndX = 0.0;
            double dEndY = 0.0;
            uint uiPattern = 0;
            ushort usDwell = 0;
            ushort usMCode = 0;
            // The axis enum is also passed to the controllers as a plain int.
            int iPara = (int)iAxis;
            // The partner axis is read from the decided entry, not from the start entry, and stays
            // fixed for the whole walk; each entry's own partner axis is read separately in the
            // loop and passed alongside it.
            int iAiteAxisNo = (int)m_lpUnitData.GetPosiAiteAxisData(iAxis, iDecidedPosiNo);
            int iLocalAiteAxisNo = 0;
            int iMCodeLoop = 0;
            int iMCodeLoopNum = 0;
            int iMCodeLoopStart = -1;
            int iCtrl = 0;
            int iBaseParaUnit = 0;
            int iAiteParaUnit = 0;

            // Without a partner axis the walk is refused before any painter is created; the
            // exception carries iStartPosiNo, which iLocalPosiNo still holds.
            if (iAiteAxisNo == PosiCommonFXV.NO_AITE_AXIS)
            {
                SimuSortExceptionFXV exception = new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.WITHOUT_HOKAN_AXIS, iLocalPosiNo);
                throw exception;
            }
            // Both axes must have the same unit setting; on a mismatch DIFFERENT_UNIT is thrown
            // with the fixed number 1 rather than an entry number.
            iBaseParaUnit = m_lpUnitData.GetParaUnitData((PosiCommonFXV.SRCH_AXIS_NO)iPara);
            iAiteParaUnit = m_lpUnitData.GetParaUnitData((PosiCommonFXV.SRCH_AXIS_NO)iAiteAxisNo);
            if (iBaseParaUnit != iAiteParaUnit)
            {
                SimuSortExceptionFXV exception = new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.DIFFERENT_UNIT, 1);
                throw exception;
            }

            //軌跡情報を作る。
            for (i = 0; i < 600; i++)
            {
                // Each pass reads the current entry's pattern, dwell, M code, partner axis and
                // control code; these feed the controller call and the FOR/NEXT handling below.
                uiPattern = m_lpUnitData.GetPosiPatternData(iAxis, iLocalPosiNo);
                usDwell = m_lpUnitData.GetPosiDwellData(iAxis, iLocalPosiNo);
                usMCode = m_lpUnitData.GetPosiMCodeData(iAxis, iLocalPosiNo);
                iLocalAiteAxisNo = (int)m_lpUnitData.GetPosiAiteAxisData(iAxis, iLocalPosiNo);
                iCtrl = (int)m_lpUnitData.GetPosiCtrlData(iAxis, iLocalPosiNo);
                //シミュレーション実態オブジェクト取得
                ctrl = m_CtrlFactory.GetCtrl(iCtrl);
                // An entry with no controller ends the walk without an exception: the painters
                // already added and the bounds gathered so far remain.
                if (ctrl == null)
                {
                    break;
                }

                try
                {

                    // The controller gets the current start point and returns through refs the
                    // next entry number and the segment's end point, which becomes the next start.
                    painter = ctrl.GetKisekiPainter(
                                                m_lpUnitData,
                                                dStartX, dStartY,
                                                uiPattern,
                                                iLocalPosiNo, usDwell, usMCode, iPara, iAiteAxisNo,
                                                iLocalAiteAxisNo,
                                                ref iReturnPosiNo, ref dEndX, ref dEndY);
                }
                catch(SimuSortExceptionFXV except)
                {
                    // Sort exceptions from the controller reach the caller as the same type; other
                    // exception types are not caught here.
                    throw except;
                }


                // A painter is range-checked before it joins the list, so a segment whose box
                // leaves the int range stops the walk with ADDRESS_OVER and that entry number,
                // leaving earlier painters in painterArray.
                if (painter != null)
                {
                    //座標エラーチェック
                    if (!CheckAddressRange(painter.GetMinX(), painter.GetMaxX(), painter.GetMinY(), painter.GetMaxY()))
                    {
                        SimuSortExceptionFXV exception = new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.ADDRESS_OVER, iLocalPosiNo);
                        throw exception;
                    }

                    // The painter's M-code flag only records whether this entry's M code is
                    // non-zero; FOR entries, whose M code is used as the repeat count below, are
                    // flagged the same way.
                    painterArray.Add(painter);

                    //Mコード有施工化無しフラグ
                    if ((int)usMCode != 0)
                    {
                         painter.SetMCode(true);
                    }
                    else
                    {
                         painter.SetMCode(false);
                    }
                }

                // The caller's bounds are only widened: each edge moves outward when the painter
                // reaches beyond it, so the caller's starting values stay in the result, e.g.
                // seeds of 0 keep 0 inside the box.
                if (painter != null)
                {
                    if (dMinXValue > painter.GetMinX())
                    {
                        dMinXValue = painter.GetMinX();
                    }
                    if (dMaxXValue < painter.GetMaxX())
                    {
                        dMaxXValue = painter.GetMaxX();
                    }
                    if (dMinYValue > painter.GetMinY())
                    {
                        dMinYValue = painter.GetMinY();
                    }
                    if (dMaxYValue < painter.GetMaxY())
                    {
                        dMaxYValue = painter.GetMaxY();
                    }
                }
                else
                {
                    //シミュレーション実態オブジェクトの呼出に失敗した場合や
                    //パラメータ部の解釈に失敗すると、
                    //次のPOSI点が求まらないので
                    //ここに来るまでの軌跡データ表示がキャンセルされる。
                }

                // iReturnPosiNo is not reset between passes, so it holds whatever value the
                // controller last wrote to it.
                if (iReturnPosiNo == 0)
                {//現在のPOSI No.で正しくPOSIデータ処理から
                 // データが取れているので、軌跡データは必ず存在する。
                    break;
                }

                // A FOR entry records its M code as the repeat count and the entry after it
                // (iReturnPosiNo) as the loop start, then continues into the loop body.
                if (PosiCommonFXV.CTRL_FOR == iCtrl)
                {//ループ開始
                    iMCodeLoop = (int)usMCode;
                    iMCodeLoopNum = 0;
                    iMCodeLoopStart = iReturnPosiNo;
                    iLocalPosiNo = iReturnPosiNo;
                }
                else if (PosiCommonFXV.CTRL_NEXT == iCtrl)
                {//ループ終了
                    //ループ終了が2回連続したらループ回数を減らす。
                    if (iMCodeLoopNum != 0)
                    {
                        // From the second NEXT pass on, the counter is stepped back so the NEXT
                        // entry itself no longer uses up the 600-step budget; entries inside the
                        // body still count on every pass.
                        --i;
                    }

                    ++iMCodeLoopNum;
                    // Example: a FOR with M code 3 jumps back at the first and second NEXT (counts
                    // 1 and 2) and continues at the third, so the body is traced three times. An M
                    // code of 0 or 1, or a NEXT with no FOR before it (limit 0), continues after
                    // the first NEXT.
                    if (iMCodeLoopNum >= iMCodeLoop)
                    {//規定回数実行して、ループ終了
                        iLocalPosiNo = iReturnPosiNo;
                        iMCodeLoop = 0;
                        iMCodeLoopNum = 0;
                        iMCodeLoopStart = -1;
                    }
                    else
                    {//ループ中
                        iLocalPosiNo = iMCodeLoopStart;
                    }
                }
                else
                {
                    iLocalPosiNo = iReturnPosiNo;
                }

                // Segments are chained: this segment's end is the next one's start, also when a
                // NEXT jumps back to the loop start.
                dStartX = dEndX;
                dStartY = dEndY;

            }

            // Reaching 600 means the walk hit neither a 0 next-entry number nor a missing
            // controller; PARSE_LIMIT_NUM is thrown with the fixed number 1, and painters added so
            // far stay in the caller's list.
            if (600 == i)
            {
                SimuSortExceptionFXV exception = new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.PARSE_LIMIT_NUM, 1);
                throw exception;
            }

        }
        ///--------------------------------------------------------
        ///<summary>
        ///複数軸補間の姿勢軸の軌跡を取得する
        ///</summary>
        /// <param name="painterArray">
        /// 入力値。軌跡情報配列
        ///</param>
        /// <param name="dMinXValue">
        /// 入力値。軌跡情報配列から求めた最小X位置
        ///</param>
        /// <param name="dMaxXValue">
        /// 入力値。軌跡情報配列から求めた最大X位置
        ///</param>
        /// <param name="dMinYValue">
        /// 入力値。軌跡情報配列から求めた最小Y位置
        ///</param>
        /// <param name="dMaxYValue">
        /// 入力値。軌跡情報配列から求めた最大Y位置
        ///</param>
        /// <param name="iBaseStartPoint">
        /// 入力値。開始・終了点情報(基準)
        ///</param>
        /// <param name="iAiteStartPoint">
        /// 入力値。開始・終了点情報(対象軸)
        ///</param>
        /// <param name="baseFirstData">
        /// 入力値。円弧補間１個目(基準)
        ///</param>
        /// <param name="baseSecondData">
        /// 入力値。円弧補間２個目(基準)
        ///</param>
        /// <param name="baseThirdData">
        /// 入力値。円弧補間３個目(基準)
        ///</param>
        /// <param name="aiteFirstData">
        /// 入力値。円弧補間１個目(対象)
        ///</param>
        /// <param name="aiteSecondData">
        /// 入力値。円弧補間２個目(対象)
        ///</param>
        /// <param name="aiteThirdData">
        /// 入力値。円弧補間３個目(対象)
        ///</param>
        /// <returns>
        /// なし
        ///</returns>
        ///-------------------------------------------------------------
        public void SortArcKiseki(List<SimuPainterBaseFXV> painterArray,
                                    ref double dMinXValue, ref double dMaxXValue, ref double dMinYValue, ref double dMaxYValue,
                                    int iBaseStartPoint, int iAiteStartPoint,
                                    PosiPosiDataFXV baseFirstData, PosiPosiDataFXV baseSecondData, PosiPosiDataFXV baseThirdData,
                                    PosiPosiDataFXV aiteFirstData, PosiPosiDataFXV aiteSecondData, PosiPosiDataFXV aiteThirdData)
        {
            // dBase and dAite carry each arc piece's last point into the next call; they begin at
            // 0, so a piece that yields no painter leaves the next piece starting from the earlier
            // value, or from 0 after the first piece.
            double dBase = 0.0f;
            double dAite = 0.0f;

            try
            {
                // The first piece starts at the integer start points, widened to double.
                AddArcKisekiPainter(ref painterArray,
                                    ref dMinXValue, ref dMaxXValue, ref dMinYValue, ref dMaxYValue, 
                                    ref dBase, ref dAite,
                                    iBaseStartPoint, iAiteStartPoint, baseFirstData, aiteFirstData);
                // dBase and dAite are copied by value as this piece's start when the call is made
                // and then overwritten through the refs with its last point, so the same variables
                // serve as input and output.
                AddArcKisekiPainter(ref painterArray,
                                    ref dMinXValue, ref dMaxXValue, ref dMinYValue, ref dMaxYValue,
                                    ref dBase, ref dAite,
                                    dBase, dAite, baseSecondData, aiteSecondData);
                AddArcKisekiPainter(ref painterArray,
                                    ref dMinXValue, ref dMaxXValue, ref dMinYValue, ref dMaxYValue,
                                    ref dBase, ref dAite,
                                    dBase, dAite, baseThirdData, aiteThirdData);

            }//try
            catch (SimuSortExceptionFXV exceptionWk)
            {
                // An error in any piece ends the chain, with the pieces before it already in
                // painterArray.
                throw exceptionWk;   //例外を続けてthrowする
            }//catch
        }

        ///--------------------------------------------------------
        ///<summary>
        ///切断速度の速度パターンを取得する
        ///</summary>
        /// <param name="painterArray">
        /// 出力値。軌跡情報配列
        ///</param>
        /// <param name="dMinXValue">
        /// 出力値。軌跡情報配列から求めた最小X位置
        ///</param>
        /// <param name="dMaxXValue">
        /// 出力値。軌跡情報配列から求めた最大X位置
        ///</param>
        /// <param name="dMinYValue">
        /// 出力値。軌跡情報配列から求めた最小Y位置
        ///</param>
        /// <param name="dMaxYValue">
        /// 出力値。軌跡情報配列から求めた最大Y位置
        ///</param>
        /// <param name="iAxis">
        /// 入力値。検索対象軸
        ///</param>
        /// <param name="dSpeed">
        /// 入力値。速度
        ///</param>
        /// <param name="dDistance">
        /// 入力値。直線距離
        ///</param>
        /// <param name="dAcc">
        /// 入力値。加速度
        ///</param>
        /// <param name="dDec">
        /// 入力値。減速度
        ///</param>
        /// <param name="dLimitSpeed">
        /// 入力値。リミット速度
        ///</param>
        /// <returns>
        /// なし
        ///</returns>
        ///-------------------------------------------------------------
        public void SortSpeedHakei(List<SimuPainterBaseFXV> painterArray,
                                    ref double dMinXValue, ref double dMaxXValue, ref double dMinYValue, ref double dMaxYValue,
                                    PosiCommonFXV.SRCH_AXIS_NO iAxis, double dSpeed, double dDistance,
                                    double dAcc, double dDec, double dLimitSpeed)
        {
            SimuCtrlBaseFXV ctrl = null;
            SimuPainterBaseFXV painter = null;

            // The speed graph always uses the CTRL_KASOKU controller whatever the axis; without
            // one CAN_NOT_SIMU is thrown with the fixed number 1.
            ctrl = m_CtrlFactory.GetCtrl(PosiCommonFXV.CTRL_KASOKU);
            if (ctrl == null)
            {//シミュレーションできない
                SimuSortExceptionFXV except = new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.CAN_NOT_SIMU, 1);
                throw except;
            }

            try
            {
                // The graph is built from the axis, speed, distance, acceleration, deceleration
                // and limit speed, with the unit data passed along.
                painter = ctrl.GetSpeedHakeiPainter(m_lpUnitData, 
                                                    iAxis, dSpeed, dDistance, dAcc, dDec, dLimitSpeed);
            }
            catch (SimuSortExceptionFXV exceptionWk)
            {
                throw exceptionWk;
            }

            //求めた値に変更する
            if (painter != null)
            {
                //座標エラーチェックは行わない
                painterArray.Add(painter);
            }
            
            // Bounds are widened the same way as for trace painters, though this painter skipped
            // the int-range check.
            if (painter != null)
            {
                if (dMinXValue > painter.GetMinX())
                {
                    dMinXValue = painter.GetMinX();
                }
                if (dMaxXValue < painter.GetMaxX())
                {
                    dMaxXValue = painter.GetMaxX();
                }
                if (dMinYValue > painter.GetMinY())
                {
                    dMinYValue = painter.GetMinY();
                }
                if (dMaxYValue < painter.GetMaxY())
                {
                    dMaxYValue = painter.GetMaxY();
                }
            }

        }

        ///--------------------------------------------------------
        ///<summary>
        ///加減速グラフを取得する
        ///</summary>
        /// <param name="iStartPosiNo">
        /// 入力値。検索開始位置データNo
        ///</param>
        /// <param name="iAxis">
        /// 入力値。検索対象軸
        ///</param>
        /// <param name="painterArray">
        /// 出力値。軌跡情報配列
        ///</param>
        /// <param name="dMinXValue">
        /// 出力値。軌跡情報配列から求めた最小X位置
        ///</param>
        /// <param name="dMaxXValue">
        /// 出力値。軌跡情報配列から求めた最大X位置
        ///</param>
        /// <param name="dMinYValue">
        /// 出力値。軌跡情報配列から求めた最小Y位置
        ///</param>
        /// <param name="dMaxYValue">
        /// 出力値。軌跡情報配列から求めた最大Y位置
        ///</param>
        /// <returns>
        /// なし
        ///</returns>
        ///-------------------------------------------------------------
        public void SortHakei(int iStartPosiNo, PosiCommonFXV.SRCH_AXIS_NO iAxis,
                               ref List<SimuPainterBaseFXV> painterArray,
                               ref double dMinXValue, ref double dMaxXValue, ref double dMinYValue, ref double dMaxYValue)
        {
            // Follows the same chain walk as SortKiseki over a single axis, with no partner-axis,
            // unit or range check; what passes between entries is the previous end Y, the feed
            // value and the ref start values, not an end point.
            SimuCtrlBaseFXV ctrl = null;
            SimuPainterBaseFXV painter = null;

            int i = 0;
            int iLocalPosiNo = iStartPosiNo;
            int iReturnPosiNo = 0;
            double dPrevEndY = 0.0;
            double dEndY = 0.0;
            uint uiPattern = 0;
            ushort usDwell = 0;
            ushort usMCode = 0;
            int iMCodeLoop = 0;
            int iMCodeLoopNum = 0;
            int iMCodeLoopStart = -1;
            int iCtrl = 0;
            // bFirstLoop stays true until the first painter is produced, so every entry up to and
            // including that one sees true.
            bool bFirstLoop = true;
            // lStartPosiNoMfeed and dPrevEndY start at 0 and afterwards hold the previous pass's
            // lMFeed and dEndY.
            long lStartPosiNoMfeed = 0;
            long lMFeed = 0;
            // These are passed by ref and never set in this method, so only the controller changes
            // them and their values persist from one entry to the next.
            double dStartPosiNoX = 0.0;
            double dStartPosiNoY= 0.0;

            //軌跡情報を作る。
            for (i = 0; i < 600; i++)
            {
                uiPattern = m_lpUnitData.GetPosiPatternData(iAxis, iLocalPosiNo);
                usDwell = m_lpUnitData.GetPosiDwellData(iAxis, iLocalPosiNo);
                usMCode = m_lpUnitData.GetPosiMCodeData(iAxis, iLocalPosiNo);

                iCtrl = (int)m_lpUnitData.GetPosiCtrlData(iAxis, iLocalPosiNo);
                //シミュレーション実態オブジェクト取得
                ctrl = m_CtrlFactory.GetCtrl(iCtrl);
                if (ctrl == null)
                {
                    break;
                }

                try
                {
                    //エラーのタイプによって例外の正常解釈か確認し
                    //正常に解釈出来なかった場合画面表示できない位置データなので終了
                    painter = ctrl.GetHakeiPainter(m_lpUnitData, iAxis, iLocalPosiNo, uiPattern, usDwell, usMCode,
                                                   bFirstLoop, ref dStartPosiNoX, ref dStartPosiNoY, lStartPosiNoMfeed,
                                                   dPrevEndY,
                                                   ref iReturnPosiNo, ref lMFeed, ref dEndY);
                }
                catch (SimuSortExceptionFXV except)
                {
                    throw except;
                }

                // Painters are added here without the int-range check that SortKiseki applies.
                if (painter != null)
                {
                    bFirstLoop = false;
                    painterArray.Add(painter);

                    //Mコード有施工化無しフラグ
                    if ((int)usMCode != 0)
                    {
                        painter.SetMCode(true);
                    }
                    else
                    {
                        painter.SetMCode(false);
                    }
                }

                if (painter != null)
                {
                    if (dMinXValue > painter.GetMinX())
                    {
                        dMinXValue = painter.GetMinX();
                    }
                    if (dMaxXValue < painter.GetMaxX())
                    {
                        dMaxXValue = painter.GetMaxX();
                    }
                    if (dMinYValue > painter.GetMinY())
                    {
                        dMinYValue = painter.GetMinY();
                    }
                    if (dMaxYValue < painter.GetMaxY())
                    {
                        dMaxYValue = painter.GetMaxY();
                    }
                }
                else
                {
                    //シミュレーション実態オブジェクトの呼出に失敗した場合や
                    //パラメータ部の解釈に失敗すると、
                    //次のPOSI点が求まらないので
                    //ここに来るまでの軌跡データ表示がキャンセルされる。
                }

                // Same end condition and FOR/NEXT handling as in SortKiseki, including the
                // 600-step budget that repeated NEXT passes do not use up.
                if (iReturnPosiNo == 0)
                {//現在のPOSI No.で正しくPOSIデータ処理から
                 // データが取れているので、軌跡データは必ず存在する。
                    break;
                }

                if (PosiCommonFXV.CTRL_FOR == iCtrl)
                {//ループ開始
                    iMCodeLoop = (int)usMCode;
                    iMCodeLoopNum = 0;
                    iMCodeLoopStart = iReturnPosiNo;
                    iLocalPosiNo = iReturnPosiNo;
                }
                else if (PosiCommonFXV.CTRL_NEXT == iCtrl)
                {//ループ終了
                    //ループ終了が2回連続したらループ回数を減らす。
                    if (iMCodeLoopNum != 0)
                    {
                        --i;
                    }

                    ++iMCodeLoopNum;
                    if (iMCodeLoopNum >= iMCodeLoop)
                    {//規定回数実行して、ループ終了
                        iLocalPosiNo = iReturnPosiNo;
                        iMCodeLoop = 0;
                        iMCodeLoopNum = 0;
                        iMCodeLoopStart = -1;
                    }
                    else
                    {//ループ中
                        iLocalPosiNo = iMCodeLoopStart;
                    }
                }
                else
                {
                    iLocalPosiNo = iReturnPosiNo;
                }

                // These are copied after every pass, whether or not the pass produced a painter.
                dPrevEndY = dEndY;
                lStartPosiNoMfeed = lMFeed;

            }

            // As in SortKiseki, PARSE_LIMIT_NUM carries the fixed number 1, and painters already
            // added remain in the caller's list.
            if (600 == i)
            {
                SimuSortExceptionFXV exception = new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.PARSE_LIMIT_NUM, 1);
                throw exception;
            }

        }

        ///--------------------------------------------------------
        ///<summary>
        ///逆順のインデックスを作る
        ///</summary>
        /// <param name="iStartPosiNo">
        /// 入力値。検索開始位置データNo
        ///</param>
        /// <param name="iAxis">
        /// 入力値。検索対象軸
        ///</param>
        /// <param name="iPosiNoArray">
        /// 出力値。位置データNoの配列
        ///</param>
        /// <returns>
        /// なし
        ///</returns>
        ///-------------------------------------------------------------
        public void SimpleReverseSort(int iStartPosiNo, PosiCommonFXV.SRCH_AXIS_NO iAxis, List<int> iPosiNoArray)
        {

            // The scan checks entries iStartPosiNo down to 1 (the pattern of i + 1), the start
            // entry first, and stops at the first whose pattern is 0 or 0xFFFFFFFF.
            uint uiPattern = 0;
            int i = 1;
            for (i = iStartPosiNo - 1; i >= 0; i--)
            {
                uiPattern = m_lpUnitData.GetPosiPatternData(iAxis, i + 1);
                //原点データＬ／原点データＨ／終了データ
                //ここに来た時点では
                //原点データＬ／原点データＨ／終了データ以外はあり得ない
                if ((0 == uiPattern) ||
                    (0xFFFFFFFF == uiPattern))
                {
                    break;
                }
            }

            // After the loop i is one less than the stopping entry, or -1 if none matched, so
            // adding 2 gives the entry just after the stopping one, or 1.
            i += 1;
            i += 1;

            // Example: iStartPosiNo 5, entry 3 with pattern 0 and entries 4 and 5 not matching:
            // the scan stops at i = 2, i becomes 4 and only 4 is added. With no match 1 to 4 are
            // added; if entry 5 itself matches, none are. Numbers are appended in ascending order
            // and the start entry is never included.
            for (int k = i; k < iStartPosiNo; k++)
            {
                iPosiNoArray.Add(k);
            }

        }

        ///--------------------------------------------------------
        ///<summary>
        ///円弧補間軌跡を追加する
        ///</summary>
        /// <param name="painterArray">
        /// 追加矩形データが格納されている配列クラス
        /// </param>
        /// <param name="dMinXValue">
        /// Ｘ座標の最小値
        /// </param>
        /// <param name="dMaxXValue">
        /// Ｘ座標の最大値
        /// </param>
        /// <param name="dMinYValue">
        /// Ｙ座標の最小値
        /// </param>
        /// <param name="dMaxYValue">
        /// Ｙ座標の最大値
        /// </param>
        /// <param name="dNextBasePoint">
        /// 次座標(基準)
        /// </param>
        /// <param name="dNextAitePoint">
        /// 次座標(対象)
        /// </param>
        /// <param name="dBaseStartPoint">
        /// Ｘ開始座標
        /// </param>
        /// <param name="dAiteStartPoint">
        /// Ｙ開始座標
        /// </param>
        /// <param name="baseData">
        /// ポジデータ(基準)
        /// </param>
        /// <param name="aiteData">
        /// ポジデータ(対象)
        /// </param>
        ///--------------------------------------------------------
        private void AddArcKisekiPainter(ref List<SimuPainterBaseFXV> painterArray,
                                ref double dMinXValue, ref double dMaxXValue, ref double dMinYValue, ref double dMaxYValue,
                                ref double dNextBasePoint, ref double dNextAitePoint, double dBaseStartPoint, double dAiteStartPoint,
                                PosiPosiDataFXV baseData, PosiPosiDataFXV aiteData)
        {
            SimuCtrlBaseFXV ctrl = null;
            SimuPainterBaseFXV painter = null;

            // The base entry's control code chooses the controller and is also passed on to
            // GetArcKisekiPainter; the partner entry contributes only its addresses.
            int iCtrl = (int)baseData.GetCtrl();

            ctrl = m_CtrlFactory.GetCtrl(iCtrl);
            // A code with no controller throws CAN_NOT_SIMU with the fixed number 1, ending the
            // whole three-piece chain.
            if (ctrl == null)
            {//シミュレーションできない
                SimuSortExceptionFXV except = new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.CAN_NOT_SIMU, 1);
                throw except;
            }

            try
            {
                painter = ctrl.GetArcKisekiPainter((uint)iCtrl,
                                                    dBaseStartPoint, dAiteStartPoint,
                                                    baseData.GetAddress(), aiteData.GetAddress(),
                                                    baseData.GetArcAddress(), aiteData.GetArcAddress());
            }
            catch (SimuSortExceptionFXV exceptionWk)
            {
                throw exceptionWk;
            }

            // The painter's last point becomes the caller's next start; with no painter, neither
            // the list, the bounds nor the next points change.
            if (painter != null)
            {
                painterArray.Add(painter);
                dNextBasePoint = painter.GetLastX();
                dNextAitePoint = painter.GetLastY();

                //求めた値に変更する
                if (dMinXValue > painter.GetMinX())
                {
                    dMinXValue = painter.GetMinX();
                }
                if (dMaxXValue < painter.GetMaxX())
                {
                    dMaxXValue = painter.GetMaxX();
                }
                if (dMinYValue > painter.GetMinY())
                {
                    dMinYValue = painter.GetMinY();
                }
                if (dMaxYValue < painter.GetMaxY())
                {
                    dMaxYValue = painter.GetMaxY();
                }
            }
            else
            {
                //シミュレーション実態オブジェクトの呼出に失敗した場合や
                //パラメータ部の解釈に失敗すると、
                //次のPOSI点が求まらないので
                //ここに来るまでの軌跡データ表示がキャンセルされる。
            }
        }

        ///--------------------------------------------------------
        ///<summary>
        ///座標が範囲内かを確認する
        ///</summary>
        /// <param name="dMinXValue">
        /// X座標の最小値(領域計算値)
        /// </param>
        /// <param name="dMaxXValue">
        /// X座標の最大値(領域計算値)
        /// </param>
        /// <param name="dMinYValue">
        /// Y座標の最小値(領域計算値)
        /// </param>
        /// <param name="dMaxYValue">
        /// Y座標の最大値(領域計算値)
        /// </param>
        /// <returns>
        /// 範囲内の場合true
        /// </returns>
        ///--------------------------------------------------------
        private bool CheckAddressRange(double dMinXValue, double dMaxXValue, double dMinYValue, double dMaxYValue)
        {
            // The box must fit in the int range: edges exactly at int.MinValue or int.MaxValue
            // pass, while a maximum X of 2147483648 fails.
            if (int.MinValue > dMinXValue)
                return false;
            if (int.MaxValue < dMaxXValue)
                return false;
            if (int.MinValue > dMinYValue)
                return false;
            if (int.MaxValue < dMaxYValue)
                return false;

            return true;
        }

    }

}
