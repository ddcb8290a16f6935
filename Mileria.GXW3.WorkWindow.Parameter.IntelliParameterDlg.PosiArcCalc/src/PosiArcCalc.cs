/*
 * Fits an arc of a given radius into the corner formed by a start point, an intermediate point and
 * an end point on two axes, and returns the points of the straight run, the arc and the straight
 * run that replace the corner. The constructor only stores the points and the unit data. Calc
 * makes every point absolute according to each move's control data, validates them in
 * CheckPosiData, moves the origin to the corner point, and picks CalcSpecial when one leg is
 * vertical or CalcNormal otherwise. Those helpers find the arc center from lines offset by the
 * radius, the two tangent points and the arc point H on the line from the corner to the center.
 * Calc then checks the rounded results against the legs, shifts them back, and writes them out as
 * absolute or relative values. Every failure is reported by throwing ArcCalcException with a kind
 * naming the cause.
 */
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using System;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// 簡易エディタ３次元円弧補間計算
    /// </summary>
    public class PosiArcCalc
    {
        /// <summary>
        /// Source of the per-move control, Aite axis and pattern data, read by IsABSCtrl and
        /// CheckPosiData for moves m_iPosiDataNo and m_iPosiDataNo + 1.
        /// </summary>
        private PosiUnitData m_lpUnitData;
        /// <summary>
        /// Number of the first of the two moves; every lookup of the second move uses this number
        /// plus one.
        /// </summary>
        private int m_iPosiDataNo;               /* データ番号     */
        private PosiCommon.SRCH_AXIS_NO m_iAxis;               /* サーチする軸 */
        private int m_dwRadius;                  /* 半径          */
        private int m_dwAddrX0;                  /* 始点 X座標 */
        private int m_dwAddrY0;                  /* 始点 Y座標 */
        /// <summary>
        /// The intermediate and end coordinates are kept as entered and may be relative to the
        /// previous point. Calc reads them raw again at its end to balance rounding in the relative
        /// output.
        /// </summary>
        private int m_dwAddrX1;                  /* 中継点 X座標 */
        private int m_dwAddrY1;                  /* 中継点 Y座標 */
        private int m_dwAddrX2;                  /* 終点 X座標 */
        private int m_dwAddrY2;                  /* 終点 Y座標 */

        /// <summary>
        /// Only stores the arguments, so any values are accepted here and every check is left to
        /// Calc.
        /// </summary>
        public PosiArcCalc(PosiUnitData lpUnitData,
                           int iPosiDataNo,              /* データ番号     */
                           PosiCommon.SRCH_AXIS_NO iAxis,              /* サーチする軸 */
                           int dwRadius,                 /* 半径          */
                           int dwAddrX0,                 /* 始点 X座標 */
                           int dwAddrY0,                 /* 始点 Y座標 */
                           int dwAddrX1,                 /* 中継点 X座標 */
                           int dwAddrY1,                 /* 中継点 Y座標 */
                           int dwAddrX2,                 /* 終点 X座標 */
                           int dwAddrY2)                 /* 終点 Y座標 */
        {
            this.m_lpUnitData = lpUnitData;
            this.m_iPosiDataNo = iPosiDataNo;               /* データ番号     */
            this.m_iAxis = iAxis;               /* サーチする軸 */
            this.m_dwRadius = dwRadius;                  /* 半径          */
            this.m_dwAddrX0 = dwAddrX0;                  /* 始点 X座標 */
            this.m_dwAddrY0 = dwAddrY0;                  /* 始点 Y座標 */
            this.m_dwAddrX1 = dwAddrX1;                  /* 中継点 X座標 */
            this.m_dwAddrY1 = dwAddrY1;                  /* 中継点 Y座標 */
            this.m_dwAddrX2 = dwAddrX2;                  /* 終点 X座標 */
            this.m_dwAddrY2 = dwAddrY2;                  /* 終点 Y座標 */
        }
        /// <summary>
        /// 円弧補間計算
        /// </summary>
        /// <param name="dwAddrX1">第１段中継点Ｘアドレス</param>
        /// <param name="dwAddrY1">第１段中継点Ｙアドレス</param>
        /// <param name="dwAddrX2">第２段中継点Ｘアドレス</param>
        /// <param name="dwAddrY2">第２段中継点Ｙアドレス</param>
        /// <param name="dwArcAddrX2">第２段中継点Ｘアドレス</param>
        /// <param name="dwArcAddrY2">第２段中継点Ｙアドレス</param>
        /// <param name="dwAddrX3">終点Ｘアドレス</param>
        /// <param name="dwAddrY3">終点Ｙアドレス</param>
        public void Calc(ref int dwAddrX1, ref int dwAddrY1, ref int dwAddrX2, ref int dwAddrY2, ref int dwArcAddrX2, ref int dwArcAddrY2, ref int dwAddrX3, ref int dwAddrY3)
        {
            // The work is done in double so that offsets, square roots and slopes keep their
            // fractions until the final rounding.
            double dAX = m_dwAddrX0;
            double dBX = m_dwAddrX1;
            double dCX = m_dwAddrX2;
            double dAY = m_dwAddrY0;
            double dBY = m_dwAddrY1;
            double dCY = m_dwAddrY2;
            double dRadius = m_dwRadius;

            // A relative first move is measured from the start point. For example, start X 100
            // with a relative X1 of 50 gives an absolute intermediate X of 150.
            if (!IsABSCtrl(this.m_iPosiDataNo))
            {
                dBX = dBX + m_dwAddrX0;
                dBY = dBY + m_dwAddrY0;
            }

            // The second move is relative to the intermediate point, which is already absolute at
            // this step, so this step must follow the one above.
            if (!IsABSCtrl(this.m_iPosiDataNo + 1))
            {
                dCX = dCX + dBX;
                dCY = dCY + dBY;
            }

            // Validation runs on absolute points and before any division by a leg's slope. A
            // zero-length or collinear pair of legs throws here and never reaches the geometry
            // below.
            CheckPosiData(dAX, dBX, dCX, dAY, dBY, dCY);

            // The legs become vectors from the corner point B, which becomes the origin. All later
            // helpers assume lines that pass through the origin.
            double dSubAX = dAX - dBX;
            double dSubAY = dAY - dBY;
            double dSubBX = dCX - dBX;
            double dSubBY = dCY - dBY;

            double dHx = 0;
            double dHy = 0;

            double dOAATangencyX = 0;
            double dOAATangencyY = 0;
            double dOBTangencyX = 0;
            double dOBTangencyY = 0;

            // A vertical leg has no finite slope, so it goes to CalcSpecial. Both legs cannot be
            // vertical here, because CheckPosiData rejects three equal X values.
            if (0.0 == dAX - dBX)
            {
                CalcSpecial(dSubAX, dSubAY, dSubBX, dSubBY, ref dHx, ref dHy, ref dOAATangencyX, ref dOAATangencyY, ref dOBTangencyX, ref dOBTangencyY, dRadius);
            }
            else if (0.0 == dCX - dBX)
            {
                // The arguments are swapped so that the vertical leg comes first. The tangent
                // outputs are swapped back, so tangent A still belongs to the start leg.
                CalcSpecial(dSubBX, dSubBY, dSubAX, dSubAY, ref dHx, ref dHy, ref dOBTangencyX, ref dOBTangencyY, ref dOAATangencyX, ref dOAATangencyY, dRadius);
            }
            else
            {
                CalcNormal(dSubAX, dSubAY, dSubBX, dSubBY, ref dHx, ref dHy, ref dOAATangencyX, ref dOAATangencyY, ref dOBTangencyX, ref dOBTangencyY, dRadius);
            }

            int iAddrX0 = 0;
            int iAddrY0 = 0;

            int iOAATangencyX = 0;
            int iOAATangencyY = 0;
            int iOBTangencyX = 0;
            int iOBTangencyY = 0;

            // Values are rounded to whole units before they are compared, so points closer than
            // half a unit count as equal.
            iOAATangencyX = ConvertDoubleToInt(dOAATangencyX);
            iOAATangencyY = ConvertDoubleToInt(dOAATangencyY);
            iAddrX0 = ConvertDoubleToInt(dHx);
            iAddrY0 = ConvertDoubleToInt(dHy);
            iOBTangencyX = ConvertDoubleToInt(dOBTangencyX);
            iOBTangencyY = ConvertDoubleToInt(dOBTangencyY);
            // This test and the next two throw RADIUS_IS_TOO_SMALL when H and the two tangent
            // points are not three distinct points after rounding.
            if (iOAATangencyX == iAddrX0 && iOAATangencyY == iAddrY0)
            {
                // エラー
                ArcCalcException ace = new ArcCalcException(ArcCalcException.ERROR_NO.RADIUS_IS_TOO_SMALL);
                throw ace;
            }
            if (iOBTangencyX == iAddrX0 && iOBTangencyY == iAddrY0)
            {
                // エラー
                ArcCalcException ace = new ArcCalcException(ArcCalcException.ERROR_NO.RADIUS_IS_TOO_SMALL);
                throw ace;
            }
            if (iOAATangencyX == iOBTangencyX && iOAATangencyY == iOBTangencyY)
            {
                // エラー
                ArcCalcException ace = new ArcCalcException(ArcCalcException.ERROR_NO.RADIUS_IS_TOO_SMALL);
                throw ace;
            }
            // 始点が直線上にある
            CheckOnDefiniteStraightLine(dSubAX, dSubAY, dSubBX, dSubBY, dOAATangencyX, dOAATangencyY, dOBTangencyX, dOBTangencyY);

            // Throws when the rounded X values of tangent B and H differ by at most 1, for example
            // 40 and 41. The next test does the same for Y.
            if (0 <= Math.Abs(iOBTangencyX - iAddrX0) && Math.Abs(iOBTangencyX - iAddrX0) <= 1)
            {
                // エラー
                ArcCalcException ace = new ArcCalcException(ArcCalcException.ERROR_NO.RADIUS_IS_TOO_SMALL);
                throw ace;
            }
            if (0 <= Math.Abs(iOBTangencyY - iAddrY0) && Math.Abs(iOBTangencyY - iAddrY0) <= 1)
            {
                // エラー
                ArcCalcException ace = new ArcCalcException(ArcCalcException.ERROR_NO.RADIUS_IS_TOO_SMALL);
                throw ace;
            }
            // A tangent that lands exactly on its leg's far end leaves no straight run on that
            // leg. The rounded int is compared with the unrounded leg component.
            if (iOAATangencyX == dSubAX && iOAATangencyY == dSubAY)
            {
                // エラー
                ArcCalcException ace = new ArcCalcException(ArcCalcException.ERROR_NO.RADIUS_IS_TOO_BIG);
                throw ace;
            }
            if (iOBTangencyX == dSubBX && iOBTangencyY == dSubBY)
            {
                // エラー
                ArcCalcException ace = new ArcCalcException(ArcCalcException.ERROR_NO.RADIUS_IS_TOO_BIG);
                throw ace;
            }

            // Converts back from coordinates relative to the corner to absolute coordinates; the
            // checks above needed the corner at the origin.
            dHx += dBX;
            dHy += dBY;
            dOAATangencyX += dBX;
            dOAATangencyY += dBY;
            dOBTangencyX += dBX;
            dOBTangencyY += dBY;

            // 外心を算出
            double dCenterX = 0;
            double dCenterY = 0;
            // H and both tangent points are first rounded to whole units by ConvertToDouble. A
            // false result from CalcCenter for these three points throws ALL_POINTS_ON_SAME_LINE.
            if (false == SimuKisekiCtrl.CalcCenter(
                                ConvertToDouble(dHx),
                                ConvertToDouble(dHy),
                                ConvertToDouble(dOAATangencyX),
                                ConvertToDouble(dOAATangencyY),
                                ConvertToDouble(dOBTangencyX),
                                ConvertToDouble(dOBTangencyY),
                                ref dCenterX, ref dCenterY))
            {
                // エラー
                ArcCalcException ace = new ArcCalcException(ArcCalcException.ERROR_NO.ALL_POINTS_ON_SAME_LINE);
                throw ace;
            }

            // With an absolute first move, tangent A, tangent B and H are written out as absolute
            // rounded integers.
            if (IsABSCtrl(this.m_iPosiDataNo))
            {
                iOAATangencyX = ConvertDoubleToInt(dOAATangencyX);
                iOAATangencyY = ConvertDoubleToInt(dOAATangencyY);

                iAddrX0 = ConvertDoubleToInt(dHx);
                iAddrY0 = ConvertDoubleToInt(dHy);
                iOBTangencyX = ConvertDoubleToInt(dOBTangencyX);
                iOBTangencyY = ConvertDoubleToInt(dOBTangencyY);
                dwAddrX1 = iOAATangencyX;
                dwAddrY1 = iOAATangencyY;
                dwAddrX2 = iOBTangencyX;
                dwAddrY2 = iOBTangencyY;
                dwArcAddrX2 = iAddrX0;
                dwArcAddrY2 = iAddrY0;
            }
            else
            {
                // With a relative first move, tangent A is relative to the start, tangent B to
                // tangent A, and H also to tangent A. For example, start 0, tangent A 30, tangent
                // B 70 and H 45 give 30, 40 and 15.
                dwAddrX1 = ConvertDoubleToInt(dOAATangencyX - dAX);
                dwAddrY1 = ConvertDoubleToInt(dOAATangencyY - dAY);
                dwAddrX2 = ConvertDoubleToInt(dOBTangencyX - dOAATangencyX);
                dwAddrY2 = ConvertDoubleToInt(dOBTangencyY - dOAATangencyY);

                dwArcAddrX2 = ConvertDoubleToInt(dHx - dOAATangencyX);
                dwArcAddrY2 = ConvertDoubleToInt(dHy - dOAATangencyY);
            }

            if (IsABSCtrl(this.m_iPosiDataNo + 1))
            {
                // An absolute second move returns the absolute end point, cast to int.
                dwAddrX3 = (int)dCX;
                dwAddrY3 = (int)dCY;
            }
            else
            {
                // A relative end is measured from tangent B; the X and Y chains are balanced
                // below.
                dwAddrX3 = ConvertDoubleToInt(dCX - dOBTangencyX);
                dwAddrY3 = ConvertDoubleToInt(dCY - dOBTangencyY);
                int nOAZ = 0;
                int nFZ = 0;
                // 始点、中継点１、中継点２、終点の合計を算出
                nOAZ = this.m_dwAddrX1 + this.m_dwAddrX2;
                nFZ = this.m_dwAddrY1 + this.m_dwAddrY2;
                if (IsABSCtrl(this.m_iPosiDataNo))
                {
                    // With an absolute first move the sum is the absolute end point; tangent A is added.
                    nOAZ += dwAddrX1;
                    nFZ += dwAddrY1;
                }
                // 円弧中継点２と終点の合計が始点、中継点１、中継点２、終点の合計と一致しない場合
                if (nOAZ != dwAddrX1 + dwAddrX2 + dwAddrX3)
                {
                    dwAddrX2 = dwAddrX2 + (nOAZ - (dwAddrX1 + dwAddrX2 + dwAddrX3));
                }
                // Y is balanced the same way, independently of X.
                if (nFZ != dwAddrY1 + dwAddrY2 + dwAddrY3)
                {
                    dwAddrY2 = dwAddrY2 + (nFZ - (dwAddrY1 + dwAddrY2 + dwAddrY3));
                }
            }
        }

        /// <summary>
        /// 通常円弧計算
        /// </summary>
        /// <param name="dAX">AｘベクトルＸ成分</param>
        /// <param name="dAY">AｘベクトルＹ成分</param>
        /// <param name="dBX">BｘベクトルＸ成分</param>
        /// <param name="dBY">BｘベクトルＹ成分</param>
        /// <param name="dHx">Ｈ座標</param>
        /// <param name="dHy">Ｈｙ座標</param>
        /// <param name="dOATangencyX">接点ＡＸ座標</param>
        /// <param name="dOATangencyY">接点ＡＹ座標</param>
        /// <param name="dOBTangencyX">接点ＢＸ座標</param>
        /// <param name="dOBTangencyY">接点ＢＹ座標</param>
        /// <param name="dRadius">半径</param>
        private void CalcNormal(double dAX, double dAY, double dBX, double dBY, ref double dHx, ref double dHy, ref double dOATangencyX, ref double dOATangencyY, ref double dOBTangencyX, ref double dOBTangencyY, double dRadius)
        {
            double dA = 0.0;
            double dAA = 0.0;
            double dB = 0.0;
            double dAB = 0.0;

            // With the corner at the origin, each leg is y = a·x. CalcLine gives the slope here;
            // its intercept comes out 0 and is not used further.
            CalcLine(ref dA, ref dAA, 0.0, dAX, 0.0, dAY);
            CalcLine(ref dB, ref dAB, 0.0, dBX, 0.0, dBY);

            double dG1 = 0.0;
            double dD1 = 0.0;

            double dG2 = 0.0;
            double dD2 = 0.0;

            // 回転半径とギャップ値１を算出
            dG1 = (Math.Sqrt(dA * dA + 1) * dRadius);
            // ギャップ値２を算出
            dD1 = (0.0 - dG1);
            // 回転半径とギャップ値２を算出
            dG2 = (Math.Sqrt(dB * dB + 1) * dRadius);
            // ギャップ値２を算出
            dD2 = (0.0 - dG2);

            double dAA1 = dA;
            double dAA2 = dA;
            double dAB1 = dB;
            double dAB2 = dB;

            // There are four candidate centers, the intersections of each leg's +R and −R offset
            // lines with those of the other leg, one around each side of the corner. Only a center
            // inside the angle between the legs is tangent to both legs within them.
            double dND1X = 0.0;
            double dND1Y = 0.0;

            double dND2X = 0.0;
            double dND2Y = 0.0;

            double dND3X = 0.0;
            double dND3Y = 0.0;

            double dND4X = 0.0;
            double dND4Y = 0.0;

            // 交点I１を算出
            CalcPointOfIntersection(ref dND1X, ref dND1Y, dAA1, dAB1, dG1, dG2);

            // 交点I２を算出
            CalcPointOfIntersection(ref dND2X, ref dND2Y, dAA2, dAB1, dD1, dG2);

            // 交点I３を算出
            CalcPointOfIntersection(ref dND3X, ref dND3Y, dAA2, dAB2, dD1, dD2);

            // 交点I４を算出
            CalcPointOfIntersection(ref dND4X, ref dND4Y, dAA1, dAB2, dG1, dD2);

            double dCenterX = 0.0;
            double dCenterY = 0.0;

            // SelectCenterPoint throws RADIUS_IS_TOO_BIG when no candidate lies within the legs.
            SelectCenterPoint(ref dCenterX, ref dCenterY, dND1X, dND1Y, dND2X, dND2Y, dND3X, dND3Y, dND4X, dND4Y, dAX, dAY, dBX, dBY, dA, dB);

            // H and both tangent points are derived from the chosen center alone, so all three lie
            // on the circle of the given radius around it.
            dHx = 0.0;
            dHy = 0.0;
            // 円弧補間座標値Ｈ算出
            CalcHozyoPoint(ref dHx, ref dHy, dCenterX, dCenterY, dRadius);

            dOATangencyX = 0.0;
            dOATangencyY = 0.0;
            // 円弧と1辺接点AのXY接点座標を算出
            CalcPointOfTangency(ref dOATangencyX, ref dOATangencyY, dCenterX, dCenterY, dA);

            dOBTangencyX = 0.0;
            dOBTangencyY = 0.0;
            // 円弧と1辺接点BのXY接点座標を算出
            CalcPointOfTangency(ref dOBTangencyX, ref dOBTangencyY, dCenterX, dCenterY, dB);
        }

        /// <summary>
        /// 特殊円弧計算
        /// </summary>
        /// <param name="dAX">AｘベクトルＸ成分</param>
        /// <param name="dAY">AｘベクトルＹ成分</param>
        /// <param name="dBX">BｘベクトルＸ成分</param>
        /// <param name="dBY">BｘベクトルＹ成分</param>
        /// <param name="dHx">Ｈ座標</param>
        /// <param name="dHy">Ｈｙ座標</param>
        /// <param name="dOATangencyX">接点ＡＸ座標</param>
        /// <param name="dOATangencyY">接点ＡＹ座標</param>
        /// <param name="dOBTangencyX">接点ＢＸ座標</param>
        /// <param name="dOBTangencyY">接点ＢＹ座標</param>
        /// <param name="dRadius">半径</param>
        private void CalcSpecial(double dAX, double dAY, double dBX, double dBY, ref double dHx, ref double dHy, ref double dOATangencyX, ref double dOATangencyY, ref double dOBTangencyX, ref double dOBTangencyY, double dRadius)
        {
            double dA = 0.0;
            double dAA = 0.0;

            double dRotationRadius = 0.0;
            double dGapValue = 0.0;

            // Only the non-vertical leg gets a slope. The vertical leg is handled through its X,
            // which is 0 at the corner.
            CalcLine(ref dA, ref dAA, 0.0, dBX, 0.0, dBY);

            // 回転半径とギャップ値２を算出
            dRotationRadius = (Math.Sqrt(dA * dA + 1) * dRadius);
            // ギャップ値２を算出
            dGapValue = (0.0 - dRotationRadius);

            double dAA1 = dA;
            double dAA2 = dA;

            double dX1 = 0.0;

            double dX3 = 0.0;

            // The center sits R away from the vertical leg, on the side toward which the other leg
            // runs. For example, an other-leg X of −50 with radius 10 puts the center at X −10.
            if (dAX <= dBX)
            {
                dX1 = dAX + dRadius;
                dX3 = dAX + dRadius;
            }
            else
            {
                dX1 = dAX - dRadius;
                dX3 = dAX - dRadius;
            }

            double dY1 = 0.0;

            double dY3 = 0.0;

            // These are the two candidate Y values at that X, on the offset lines above (+) and
            // below (−) the other leg.
            dY1 = dAA1 * dX1 + dRotationRadius;
            dY3 = dAA2 * dX3 + dGapValue;

            double dCenterX = 0.0;
            double dCenterY = 0.0;

            dCenterX = dX1;

            // Picks the offset line on the same side of the other leg as the vertical leg's end
            // point. With a positive radius the inner test is true, so a point below the line
            // takes dY3 and a point on or above it takes dY1.
            if (dA * dAX + dAA > dAY)
            {
                if ((dA * dX1 + dAA) < dY1)
                {
                    dCenterY = dY3;
                }
                else
                {
                    dCenterY = dY1;
                }
            }
            else
            {
                if ((dA * dX1 + dAA) < dY1)
                {
                    dCenterY = dY1;
                }
                else
                {
                    dCenterY = dY3;
                }
            }

            dHx = 0.0;
            dHy = 0.0;
            // 円弧補間座標値Ｈ算出
            CalcHozyoPoint(ref dHx, ref dHy, dCenterX, dCenterY, dRadius);
            // The tangent on the vertical leg is level with the center, because the radius to a
            // vertical line is horizontal. Tangent B is the foot of the perpendicular on the other
            // leg.
            dOATangencyX = dAX;
            dOATangencyY = dCenterY;
            dOBTangencyX = 0.0;
            dOBTangencyY = 0.0;
            CalcPointOfTangency(ref dOBTangencyX, ref dOBTangencyY, dCenterX, dCenterY, dA);
        }

        /// <summary>
        /// 絶対データ指定か否か判定
        /// </summary>
        /// <param name="iPosiDataNo">動作No</param>
        /// <returns>true:絶対データ,false：相対データ</returns>
        private bool IsABSCtrl(int iPosiDataNo)
        {
            uint dwData = 0;
            bool bChk = false;
            // Only a control value of 10 counts as absolute; any other value returned for the move
            // is treated as relative.
            dwData = m_lpUnitData.GetPosiCtrlData(this.m_iAxis, iPosiDataNo);

            if (10 == dwData)
            {
                bChk = true;
            }

            return bChk;
        }

        /// <summary>
        /// 位置編集データチェック
        /// </summary>
        /// <param name="dAddrX0">始点Ｘ座標</param>
        /// <param name="dAddrX1">中継点Ｘ座標</param>
        /// <param name="dAddrX2">終点Ｘ座標</param>
        /// <param name="dAddrY0">始点Ｙ座標</param>
        /// <param name="dAddrY1">中継点Ｙ座標</param>
        /// <param name="dAddrY2">終点Ｙ座標</param>
        private void CheckPosiData(double dAddrX0, double dAddrX1, double dAddrX2, double dAddrY0, double dAddrY1, double dAddrY2)
        {
            uint lAxisPtn0 = UInt32.MaxValue;
            bool bStr = false;
            ushort usAiteAxis0 = 0;
            ushort usAiteAxis1 = 0;

            // 順番チェック
            usAiteAxis0 = (ushort)m_lpUnitData.GetPosiAiteAxisData(this.m_iAxis, this.m_iPosiDataNo);
            usAiteAxis1 = (ushort)m_lpUnitData.GetPosiAiteAxisData(this.m_iAxis, this.m_iPosiDataNo + 1);
            if (usAiteAxis0 != usAiteAxis1)
            {
                ArcCalcException ace = new ArcCalcException(ArcCalcException.ERROR_NO.DIFFERENT_AITE_AXIS);
                throw ace;
            }

            // Only the first move's pattern is checked, and both 0 and UInt32.MaxValue count as
            // the end of the pattern.
            lAxisPtn0 = m_lpUnitData.GetPosiPatternData(this.m_iAxis, this.m_iPosiDataNo);
            if (0 == lAxisPtn0 || UInt32.MaxValue == lAxisPtn0)
            {
                ArcCalcException ace = new ArcCalcException(ArcCalcException.ERROR_NO.PATTERN_IS_END);
                throw ace;
            }
            // Zero-length legs are rejected before the collinearity test, since a repeated point
            // gives a leg with no direction.
            if (dAddrX0 == dAddrX1 && dAddrY0 == dAddrY1)
            {
                ArcCalcException ace = new ArcCalcException(ArcCalcException.ERROR_NO.FIRST_NOT_MOVE);
                throw ace;
            }
            if (dAddrX1 == dAddrX2 && dAddrY1 == dAddrY2)
            {
                ArcCalcException ace = new ArcCalcException(ArcCalcException.ERROR_NO.SECOND_NOT_MOVE);
                throw ace;
            }
            // The legs are collinear when all three X values match, or when neither leg is
            // vertical and both slopes are exactly equal. One vertical leg with one sloped leg
            // never counts as collinear. For example, (0,0), (10,5), (30,15) give 0.5 twice and
            // throw.
            if (dAddrX0 == dAddrX1 && dAddrX1 == dAddrX2)
            {
                bStr = true;
            }
            else if (dAddrX0 != dAddrX1 && dAddrX1 != dAddrX2)
            {
                double dA = 0;
                double dB = 0;
                dA = (dAddrY1 - dAddrY0) / (dAddrX1 - dAddrX0);
                dB = (dAddrY2 - dAddrY1) / (dAddrX2 - dAddrX1);
                if (dA == dB)
                {
                    bStr = true;
                }
            }

            if (bStr)
            {
                ArcCalcException ace = new ArcCalcException(ArcCalcException.ERROR_NO.SAME_STRAIGHT_LINE);
                throw ace;
            }
        }

        /// <summary>
        /// 一次関数を算出
        /// </summary>
        /// <param name="dGradient">傾きの出力先</param>
        /// <param name="dIntercept">切片の出力先</param>
        /// <param name="dX1">サンプル座標X1</param>
        /// <param name="dX2">サンプル座標X2</param>
        /// <param name="dY1">サンプル座標Y1</param>
        /// <param name="dY2">サンプル座標Y2</param>
        private void CalcLine(ref double dGradient, ref double dIntercept, double dX1, double dX2, double dY1, double dY2)
        {
            // Gives the slope and intercept of the line through both points. Callers pass the
            // origin as the first point, so the intercept is 0. A vertical pair returns 0 and 0,
            // which reads as a horizontal line, so Calc routes vertical legs away from this
            // method.
            if (dX1 != dX2)
            {
                dGradient = ((dY1 - dY2) / (dX1 - dX2));                    // 傾きを算出
                dIntercept = dY2 - dGradient * dX2;                         // 切片を算出
            }
            else
            {
                dGradient = 0.0;
                dIntercept = 0.0;
            }
        }

        /// <summary>
        /// 交点座標を算出
        /// </summary>
        /// <param name="dX">算出した交点のＸ座標出力先</param>
        /// <param name="dY">算出した交点のＹ座標の出力先</param>
        /// <param name="dA1">一次関数ａ１の傾き</param>
        /// <param name="dA2">一次関数ａ２の傾き</param>
        /// <param name="dB1">一次関数ｂ１の切片</param>
        /// <param name="dB2">一次関数ｂ２の切片</param>
        private void CalcPointOfIntersection(ref double dX, ref double dY, double dA1, double dA2, double dB1, double dB2)
        {
            // 交点Ｘ座標を算出
            dX = ((dB1 - dB2) / (dA2 - dA1));
            // 交点Ｙ座標を算出
            dY = ((dA1 * dB2 - dA2 * dB1) / (dA1 - dA2));
        }

        /// <summary>
        /// 中心点を選択する
        /// </summary>
        /// <param name="dNx">選択された中心点のＸ座標出力先</param>
        /// <param name="dNy">選択された中心点のＹ座標出力先</param>
        /// <param name="dND1x">中心点座標候補にされる交点1のＸ座標</param>
        /// <param name="dND1y">中心点座標候補にされる交点1のＹ座標</param>
        /// <param name="dND2x">中心点座標候補にされる交点2のＸ座標</param>
        /// <param name="dND2y">中心点座標候補にされる交点2のＹ座標</param>
        /// <param name="dND3x">中心点座標候補にされる交点3のＸ座標</param>
        /// <param name="dND3y">中心点座標候補にされる交点3のＹ座標</param>
        /// <param name="dND4x">中心点座標候補にされる交点4のＸ座標</param>
        /// <param name="dND4y">中心点座標候補にされる交点4のＹ座標</param>
        /// <param name="dAX">直線Ａ上の任意の点のＸ座標</param>
        /// <param name="dAY">直線Ａ上の任意の点のＹ座標</param>
        /// <param name="dBX">直線Ｂ上の任意の点のＸ座標</param>
        /// <param name="dBY">直線Ｂ上の任意の点のＹ座標</param>
        /// <param name="dOAa">直線Ａの直線式の"傾き"</param>
        /// <param name="dOAb">直線Ｂの直線式の"傾き"</param>
        private void SelectCenterPoint(ref double dNx, ref double dNy, double dND1x, double dND1y, double dND2x, double dND2y, double dND3x, double dND3y, double dND4x, double dND4y, double dAX, double dAY, double dBX, double dBY, double dOAa, double dOAb)
        {
            // Points are re-expressed in an oblique frame built from the two leg slopes. The
            // nonzero slope goes into Axis1 because the Y result is scaled by Axis1 and would be 0
            // for every point if Axis1 were 0.
            double dCoordinateAxis1 = 0.0;   // 極座標を算出するAxis1
            double dCoordinateAxis2 = 0.0;   // 極座標を算出するAxis2

            // 傾きゼロ以外を極座標に利用する。
            if (0.0 != dOAa)
            {
                dCoordinateAxis1 = dOAa;
                dCoordinateAxis2 = dOAb;
            }
            else
            {
                dCoordinateAxis1 = dOAb;
                dCoordinateAxis2 = dOAa;
            }

            double dND1Polarx = 0.0;
            double dND1Polary = 0.0;
            double dND2Polarx = 0.0;
            double dND2Polary = 0.0;
            double dND3Polarx = 0.0;
            double dND3Polary = 0.0;
            double dND4Polarx = 0.0;
            double dND4Polary = 0.0;
            double dAPolarx = 0.0;
            double dAPolary = 0.0;
            double dBPolarx = 0.0;
            double dBPolary = 0.0;

            // In this frame, a point on the Axis1 leg has X 0 and keeps its own Y, and a point on
            // the Axis2 leg has Y 0 and keeps its own X. The two leg ends therefore give the
            // frame's extents.
            ConvertToPolarCoordinates(ref dND1Polarx, ref dND1Polary, dCoordinateAxis1, dCoordinateAxis2, dND1x, dND1y);
            ConvertToPolarCoordinates(ref dND2Polarx, ref dND2Polary, dCoordinateAxis1, dCoordinateAxis2, dND2x, dND2y);
            ConvertToPolarCoordinates(ref dND3Polarx, ref dND3Polary, dCoordinateAxis1, dCoordinateAxis2, dND3x, dND3y);
            ConvertToPolarCoordinates(ref dND4Polarx, ref dND4Polary, dCoordinateAxis1, dCoordinateAxis2, dND4x, dND4y);
            ConvertToPolarCoordinates(ref dAPolarx, ref dAPolary, dCoordinateAxis1, dCoordinateAxis2, dAX, dAY);
            ConvertToPolarCoordinates(ref dBPolarx, ref dBPolary, dCoordinateAxis1, dCoordinateAxis2, dBX, dBY);

            //// 回転半径以内か判定
            // 直線Ａの傾きがゼロ以外なら
            if (0.0 != dOAa)
            {
                // The first candidate, in order from I1 to I4, whose oblique coordinates lie
                // between 0 and the leg-end extents becomes the center. Such a candidate lies
                // inside the parallelogram spanned by the two legs.
                if (IsComprehend(dAPolary, dBPolarx, dND1Polarx, dND1Polary))
                {
                    dNx = dND1x;
                    dNy = dND1y;
                }
                else if (IsComprehend(dAPolary, dBPolarx, dND2Polarx, dND2Polary))
                {
                    dNx = dND2x;
                    dNy = dND2y;
                }
                else if (IsComprehend(dAPolary, dBPolarx, dND3Polarx, dND3Polary))
                {
                    dNx = dND3x;
                    dNy = dND3y;
                }
                else if (IsComprehend(dAPolary, dBPolarx, dND4Polarx, dND4Polary))
                {
                    dNx = dND4x;
                    dNy = dND4y;
                }
                else
                {
                    // エラー
                    ArcCalcException ace = new ArcCalcException(ArcCalcException.ERROR_NO.RADIUS_IS_TOO_BIG);
                    // No candidate inside both legs means that the circle cannot fit the corner,
                    // which is reported as a radius that is too big.
                    throw ace;
                }
            }
            // 直線Ａの傾きがゼロなら
            else
            {
                // The same test is made with the roles swapped: leg B's slope is Axis1 here, so B
                // supplies the Y extent and A the X extent.
                if (IsComprehend(dBPolary, dAPolarx, dND1Polarx, dND1Polary))
                {
                    dNx = dND1x;
                    dNy = dND1y;
                }
                else if (IsComprehend(dBPolary, dAPolarx, dND2Polarx, dND2Polary))
                {
                    dNx = dND2x;
                    dNy = dND2y;
                }
                else if (IsComprehend(dBPolary, dAPolarx, dND3Polarx, dND3Polary))
                {
                    dNx = dND3x;
                    dNy = dND3y;
                }
                else if (IsComprehend(dBPolary, dAPolarx, dND4Polarx, dND4Polary))
                {
                    dNx = dND4x;
                    dNy = dND4y;
                }
                else
                {
                    // エラー
                    ArcCalcException ace = new ArcCalcException(ArcCalcException.ERROR_NO.RADIUS_IS_TOO_BIG);
                    throw ace;
                }
            }
        }

        /// <summary>
        /// 直交座標点を極座標上の点に変換
        /// </summary>
        /// <param name="dX">算出された点のＸ座標出力先</param>
        /// <param name="dY">算出された点のＹ座標出力先</param>
        /// <param name="dCoordinateAxis1">極座標のＸ座標になるAxis1</param>
        /// <param name="dCoordinateAxis2">極座標のＹ座標になるAxis2</param>
        /// <param name="dTargetX">直交座標系より変換する座標点のＸ座標</param>
        /// <param name="dTargetY">直交座標系より変換する座標点のＹ座標</param>
        private void ConvertToPolarCoordinates(ref double dX, ref double dY, double dCoordinateAxis1, double dCoordinateAxis2, double dTargetX, double dTargetY)
        {
            double dA;
            double dB;

            // Splits the point into a part along slope Axis1 and a part along slope Axis2. dX is
            // the X of the Axis2 part and dY is the Y of the Axis1 part. For example, slopes 1 and
            // 0 turn (5,2) into 3 and 2. The two slopes must differ.
            dA = (dTargetY - dCoordinateAxis1 * dTargetX) / (dCoordinateAxis2 - dCoordinateAxis1);
            dX = dA;

            dB = (((dCoordinateAxis1 * dCoordinateAxis2 * dTargetX) - (dCoordinateAxis1 * dTargetY)) / (dCoordinateAxis2 - dCoordinateAxis1));
            dY = dB;
        }

        /// <summary>
        /// 回転半径以内に収まる中心座標か判定
        /// </summary>
        /// <param name="dAY">線Ａ始点の極座標Ｙ座標</param>
        /// <param name="dBX">線Ｂ終点の極座標Ｘ座標</param>
        /// <param name="dNDx">交点の極座標系Ｘ座標</param>
        /// <param name="dNDy">交点の極座標系Ｙ座標</param>
        /// <returns>true:収まる,false:収まらない</returns>
        private bool IsComprehend(double dAY, double dBX, double dNDx, double dNDy)
        {
            bool bValue = false;

            // There are four sign cases for the two extents. In each case the candidate must share
            // both extents' signs and not go past them, with zero counting as non-negative. For
            // example, X extent 20 and Y extent 10 accept X 5, Y 8 but reject X 25 or X −1.
            if ((0.0 <= dAY) && (0.0 <= dBX) && (dBX >= dNDx) && (0.0 <= dNDx) && (dAY >= dNDy) && (0.0 <= dNDy))
            {
                bValue = true;

            }

            if ((0.0 <= dAY) && (0.0 > dBX) && (dBX <= dNDx) && (0.0 >= dNDx) && (dAY >= dNDy) && (0.0 <= dNDy))
            {
                bValue = true;
            }

            if ((0.0 > dAY) && (0.0 > dBX) && (dBX <= dNDx) && (0.0 >= dNDx) && (dAY <= dNDy) && (0.0 >= dNDy))
            {
                bValue = true;
            }

            if ((0.0 > dAY) && (0.0 <= dBX) && (dBX >= dNDx) && (0.0 <= dNDx) && (dAY <= dNDy) && (0.0 >= dNDy))
            {
                bValue = true;
            }

            return bValue;
        }

        /// <summary>
        /// 円弧補間座標値Ｈ算出
        /// </summary>
        /// <param name="dX">円弧補間座標値Ｘ座標の出力先</param>
        /// <param name="dY">円弧補間座標値Ｙ座標の出力先</param>
        /// <param name="dNx">中心ＮＸ座標</param>
        /// <param name="dNy">中心ＮＹ座標</param>
        /// <param name="dRadius">半径</param>
        private void CalcHozyoPoint(ref double dX, ref double dY, double dNx, double dNy, double dRadius)
        {
            // 原点からの距離
            double dLength = Math.Sqrt(dNx * dNx + dNy * dNy);
            // 円弧補間座標値Ｘ座標を算出
            dX = (dNx * (dLength - dRadius)) / dLength;
            // 円弧補間座標値Ｙ座標を算出
            dY = (dNy * (dLength - dRadius)) / dLength;
        }

        /// <summary>
        /// 接点座標を算出
        /// </summary>
        /// <param name="dX">算出された接点のＸ座標の出力先</param>
        /// <param name="dY">算出された接点のＹ座標の出力先</param>
        /// <param name="dNx">中心ＮＸ座標</param>
        /// <param name="dNy">中心ＮＹ座標</param>
        /// <param name="dLineA">直線上にある点の"傾き"</param>
        private void CalcPointOfTangency(ref double dX, ref double dY, double dNx, double dNy, double dLineA)
        {
            // Computes the foot of the perpendicular from the center onto the leg y = a·x through
            // the origin, which is the tangent point when the center is R from that leg. For
            // example, slope 1 and center (0,10) give (5,5).
            double a = dLineA;
            double b = -dNy + dLineA * dNx;

            // 接点ＡＸをdXに格納
            dX = -1.0 * a * b / (a * a + 1.0);
            dX = dX + dNx;
            // 接点ＡＹをdYに格納
            dY = -1.0 * a * a * b / (a * a + 1.0) + b + dNy;
        }

        /// <summary>
        /// 一直線にある点か判定
        /// </summary>
        /// <param name="dAX">ベクトルＡＸ成分</param>
        /// <param name="dAY">ベクトルＡＹ成分</param>
        /// <param name="dBX">ベクトルＢＸ成分</param>
        /// <param name="dBY">ベクトルＢＹ成分</param>
        /// <param name="dOATangencyX">接点ＡＸ座標</param>
        /// <param name="dOATangencyY">接点ＡＹ座標</param>
        /// <param name="dOBTangencyX">接点ＢＸ座標</param>
        /// <param name="dOBTangencyY">接点ＢＹ座標</param>
        private void CheckOnDefiniteStraightLine(double dAX, double dAY, double dBX, double dBY, double dOATangencyX, double dOATangencyY, double dOBTangencyX, double dOBTangencyY)
        {
            double dOANX = dOATangencyX;
            double dOANY = dOATangencyY;
            double dONBX = dOBTangencyX;
            double dONBY = dOBTangencyY;

            // Each tangent coordinate is checked against the matching component of its own leg,
            // with both values first rounded to whole units by ConvertToDouble.
            CheckOnDefiniteStraightLine(ConvertToDouble(dAX), ConvertToDouble(dOANX));
            CheckOnDefiniteStraightLine(ConvertToDouble(dAY), ConvertToDouble(dOANY));
            CheckOnDefiniteStraightLine(ConvertToDouble(dBX), ConvertToDouble(dONBX));
            CheckOnDefiniteStraightLine(ConvertToDouble(dBY), ConvertToDouble(dONBY));

            return;
        }

        /// <summary>
        /// 円弧終点が始点の同一直線上にあるかどうか
        /// 定寸線があるならば円弧終点がその内側の定寸点にあるかどうか
        /// </summary>
        /// <param name="dDefiniteStraightLinePoint">定寸線 直線上の１点</param>
        /// <param name="dCheckPoint">他方の接点の座標</param>
        private void CheckOnDefiniteStraightLine(double dDefiniteStraightLinePoint, double dCheckPoint)
        {
            ArcCalcException ace;

            // The tangent coordinate must lie between the corner (0) and the leg end, on the same
            // side. Past the end gives RADIUS_IS_TOO_BIG, the far side of the corner gives
            // RADIUS_IS_TOO_SMALL, and a zero component allows only 0. For example, a leg end of
            // 100 rejects 120 as too big and −3 as too small.
            if (0.0 == dDefiniteStraightLinePoint)
            {
                if (0.0 != dCheckPoint)
                {
                    // エラー
                    ace = new ArcCalcException(ArcCalcException.ERROR_NO.RADIUS_IS_TOO_BIG);
                    throw ace;
                }
            }
            else if (0.0 < dDefiniteStraightLinePoint)
            {
                if (0.0 > dCheckPoint)
                {
                    // エラー
                    ace = new ArcCalcException(ArcCalcException.ERROR_NO.RADIUS_IS_TOO_SMALL);
                    throw ace;
                }
                if (dDefiniteStraightLinePoint < dCheckPoint)
                {
                    // エラー
                    ace = new ArcCalcException(ArcCalcException.ERROR_NO.RADIUS_IS_TOO_BIG);
                    throw ace;
                }
            }
            else
            {
                if (0.0 < dCheckPoint)
                {
                    // エラー
                    ace = new ArcCalcException(ArcCalcException.ERROR_NO.RADIUS_IS_TOO_SMALL);
                    throw ace;
                }
                if (dDefiniteStraightLinePoint > dCheckPoint)
                {
                    // エラー
                    ace = new ArcCalcException(ArcCalcException.ERROR_NO.RADIUS_IS_TOO_BIG);
                    throw ace;
                }
            }

            return;
        }

        /// <summary>
        /// 切り上げて小数点無し値に変換
        /// </summary>
        /// <param name="dValue">変換元値</param>
        /// <returns>変換した値</returns>
        private double ConvertToDouble(double dValue)
        {
            // Adds 0.5 and cuts the text at the decimal point, which rounds non-negative values
            // half up; for example, 2.4 gives 2 and 2.5 gives 3. The result stays a double.
            dValue = dValue + 0.5;

            string sValue;
            sValue = Convert.ToString(dValue, NumberFormat.DefaultInfo);
            int iPos = sValue.IndexOf(".");

            if (iPos != -1)
            {
                sValue = sValue.Substring(0, iPos);
            }

            return (Convert.ToDouble(sValue, NumberFormat.DefaultInfo));
        }

        /// <summary>
        /// ｄｏｕｂｌｅ変数をｉｎｔ型に変換
        /// </summary>
        /// <param name="dValue">変換元値</param>
        /// <returns>変換した値</returns>
        private int ConvertDoubleToInt(double dValue)
        {
            // Rounds half away from zero, because the cast below truncates toward zero; for
            // example, 2.5 gives 3 and −2.5 gives −3.
            if (0.0 <= dValue)
            {
                dValue = dValue + 0.5;
            }
            else
            {
                dValue = dValue - 0.5;
            }

            //int32の取りうる最大値・最小値と比較する
            if (int.MaxValue < dValue)
            {
                // A value outside the int range is reported as RADIUS_IS_TOO_BIG rather than cast,
                // and the check below does the same for the lower bound.
                ArcCalcException ace = new ArcCalcException(ArcCalcException.ERROR_NO.RADIUS_IS_TOO_BIG);
                throw ace;
            }
            if (int.MinValue > dValue)
            {
                ArcCalcException ace = new ArcCalcException(ArcCalcException.ERROR_NO.RADIUS_IS_TOO_BIG);
                throw ace;
            }

            return (int)dValue;
        }
    }
}
