/*
 * Holds one arc segment of a simulated path, described by a centre, a start point, an end point, a
 * turning flag and a same-point flag, and draws it and reports its bounding box. Callers fill the
 * fields through the setters before calling Draw or the GetMin/GetMax methods; coordinates never
 * set stay at zero and the turning flag stays false. Draw hands the points to the base class's
 * DrawArc, swapping start and end when m_bRightArc is set, and then marks the stored end point
 * through DrawMCode. Each of the four extent getters recomputes the whole box in CalcMaxMinValue.
 * That method starts from the full circle around the centre and narrows it by comparing the start,
 * end and centre coordinates and the turning flag.
 */
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    ///--------------------------------------------------------
    ///<summary>
    ///シミュレーションデータを軌跡円弧で描画するためのクラス
    ///</summary>
    ///--------------------------------------------------------
    public class SimuKisekiArcPainterFXV : SimuPainterBaseFXV
    {
        ///--------------------------------------------------------
        ///<summary>円弧中心X座標</summary>
        ///--------------------------------------------------------
        private double  m_dCenterX;

        ///--------------------------------------------------------
        ///<summary>円弧中心Y座標</summary>
        ///--------------------------------------------------------
        private double  m_dCenterY;

        ///--------------------------------------------------------
        ///<summary>円弧始点X座標</summary>
        ///--------------------------------------------------------
        private double  m_dStartX;

        ///--------------------------------------------------------
        ///<summary>円弧始点Y座標</summary>
        ///--------------------------------------------------------
        private double  m_dStartY;

        ///--------------------------------------------------------
        ///<summary>円弧終点X座標</summary>
        ///--------------------------------------------------------
        private double  m_dEndX;

        ///--------------------------------------------------------
        ///<summary>円弧終点Y座標</summary>
        ///--------------------------------------------------------
        private double  m_dEndY;

        ///--------------------------------------------------------
        ///<summary>右円弧フラグ</summary>
        ///--------------------------------------------------------
        private bool    m_bRightArc;

        ///--------------------------------------------------------
        ///<summary>開始座標と終点座標が同じかどうか</summary>
        ///--------------------------------------------------------
        private bool    m_bSubmitStartEndSamePoint;

        ///--------------------------------------------------------
        ///<summary>
        ///円の中心Xアドレスを設定する
        ///</summary>
        /// <param name="dCenterX">
        /// 入力値。円の中心Xアドレス
        ///</param>
        ///--------------------------------------------------------
        public void SetCenterX(double dCenterX){ m_dCenterX = dCenterX; }

        ///--------------------------------------------------------
        ///<summary>
        ///円の中心Yアドレスを設定する
        ///</summary>
        /// <param name="dCenterY">
        /// 入力値。円の中心Yアドレス
        ///</param>
        ///--------------------------------------------------------
        public void SetCenterY(double dCenterY){ m_dCenterY = dCenterY; }

        ///--------------------------------------------------------
        ///<summary>
        ///円弧の始点Xアドレスを設定する
        ///</summary>
        /// <param name="dStartX">
        /// 入力値。円弧の始点Xアドレス
        ///</param>
        ///--------------------------------------------------------
        public void SetStartX(double dStartX){ m_dStartX = dStartX; }

        ///--------------------------------------------------------
        ///<summary>
        ///円弧の始点Yアドレスを設定する
        ///</summary>
        /// <param name="dStartY">
        /// 入力値。円弧の始点Yアドレス
        ///</param>
        ///--------------------------------------------------------
        public void SetStartY(double dStartY){ m_dStartY = dStartY; }

        ///--------------------------------------------------------
        ///<summary>
        ///円弧の終点Xアドレスを設定する
        ///</summary>
        /// <param name="dEndX">
        /// 入力値。円弧の終点Xアドレス
        ///</param>
        ///--------------------------------------------------------
        public void SetEndX(double dEndX){ m_dEndX = dEndX; }

        ///--------------------------------------------------------
        ///<summary>
        ///円弧の終点Yアドレスを設定する
        ///</summary>
        /// <param name="dEndY">
        /// 入力値。円弧の終点Yアドレス
        ///</param>
        ///--------------------------------------------------------
        public void SetEndY(double dEndY){ m_dEndY = dEndY; }

        ///--------------------------------------------------------
        ///<summary>
        ///右円弧フラグ
        ///</summary>
        /// <param name="bRightArc">
        /// 入力値。右円弧の場合true
        ///</param>
        ///--------------------------------------------------------
        public void SetRightArc(bool bRightArc){ m_bRightArc = bRightArc; }

        ///--------------------------------------------------------
        ///<summary>
        ///開始座標と終点座標が同じかどうかを設定する
        ///</summary>
        /// <param name="bSubmitStartEndSamePoint">
        /// 入力値。開始座標と終点座標が同じかどうか
        ///</param>
        ///--------------------------------------------------------
        public void SetSubmitStartEndSamePoint(bool bSubmitStartEndSamePoint){ m_bSubmitStartEndSamePoint = bSubmitStartEndSamePoint; }

        ///--------------------------------------------------------
        ///<summary>
        ///SimuKisekiArcPainterFXVクラスのデフォルト コンストラクタ
        ///</summary>
        ///--------------------------------------------------------
        public SimuKisekiArcPainterFXV()
        {
            // All coordinates start at zero, so a painter measured without any setter call has
            // centre, start and end at the origin and takes the start-equals-end early return in
            // CalcMaxMinValue.
            m_dCenterX = 0;
            m_dCenterY = 0;
            m_dStartX  = 0;
            m_dStartY  = 0;
            m_dEndX    = 0;
            m_dEndY    = 0;
            // The same-point flag starts true, while m_bRightArc is left at the C# default of
            // false, so an arc whose direction is never set is drawn with start and end in stored
            // order.
            m_bSubmitStartEndSamePoint = true;
        }

        ///--------------------------------------------------------
        ///<summary>
        ///図形を描画する
        ///</summary>
        /// <param name="graphic">
        /// 入力値。
        /// SIMUの描画先
        ///</param>
        /// <param name="paint">
        /// 入力値。描画色
        ///</param>
        /// <param name="dOnePointX">
        /// 入力値。1pointあたりのX値
        ///</param>
        /// <param name="dOnePointY">
        /// 入力値。1pointあたりのY値
        ///</param>
        /// <param name="dOnePointXForCenter">
        /// 入力値。中心描画用の1pointあたりのX値
        ///</param>
        /// <param name="dOnePointYForCenter">
        /// 入力値。中心描画用の1pointあたりのY値
        ///</param>
        /// <param name="dMinXValue">
        /// 入力値。X座標の最小値
        ///</param>
        /// <param name="dMaxXValue">
        /// 入力値。X座標の最大値
        ///</param>
        /// <param name="dMinYValue">
        /// 入力値。Y座標の最小値
        ///</param>
        /// <param name="dMaxYValue">
        /// 入力値。Y座標の最大値
        ///</param>
        /// <returns>
        /// なし
        ///</returns>
        ///--------------------------------------------------------
        public override void Draw(Graphics graphic, Color paint,
                                  double dOnePointX, double dOnePointY,
                                  double dOnePointXForCenter, double dOnePointYForCenter,
                                  double dMinXValue, double dMaxXValue, double dMinYValue, double dMaxYValue)
        {
            // With no drawing surface nothing is drawn at all; DrawMCode is skipped too, because
            // the method returns before reaching it.
            if (graphic == null)
            {
                return;
            }

            // For a right arc the end point goes into DrawArc's start position and the start point
            // into its end position. The two calls differ only in this order, which is how the
            // turning direction reaches the base class's DrawArc; m_bSubmitStartEndSamePoint is
            // passed unchanged in both.
            if (m_bRightArc)
            {
                //右円弧の場合
                DrawArc(graphic, paint,
                        dOnePointX, dOnePointY,
                        dOnePointXForCenter, dOnePointYForCenter,
                        dMinXValue, dMaxXValue, dMinYValue, dMaxYValue,
                        m_dCenterX, m_dCenterY,
                        m_dEndX, m_dEndY, m_dStartX, m_dStartY,
                        m_bSubmitStartEndSamePoint);
            }
            else
            {
                // Non-right arcs pass start then end as stored. After either call the M-code mark
                // is drawn at m_dEndX, m_dEndY, the stored end point, whatever the direction, with
                // the same scale factors and visible ranges given to DrawArc.
                DrawArc(graphic, paint,
                        dOnePointX, dOnePointY,
                        dOnePointXForCenter, dOnePointYForCenter,
                        dMinXValue, dMaxXValue, dMinYValue, dMaxYValue,
                        m_dCenterX, m_dCenterY,
                        m_dStartX, m_dStartY, m_dEndX, m_dEndY,
                        m_bSubmitStartEndSamePoint);
            }

            //Ｍコードの描画
            DrawMCode(graphic, paint,
                        dOnePointX, dOnePointY,
                        dOnePointXForCenter, dOnePointYForCenter,
                        dMinXValue, dMaxXValue, dMinYValue, dMaxYValue, m_dEndX, m_dEndY);
        }

        ///--------------------------------------------------------
        ///<summary>
        ///Ｘ座標の最小値を報告する。
        ///円弧データ以外の図形ごとに処理をオーバーライドすること
        ///</summary>
        /// <param name="なし">
        ///</param>
        /// <returns>
        /// Ｘ座標の最小値
        ///</returns>
        ///--------------------------------------------------------
        public override double GetMinX()
        {
            // Only dMinX is used here; the other three results are computed and discarded, because
            // CalcMaxMinValue always produces the whole box at once.
            double dMaxX = 0.0;
            double dMaxY = 0.0;
            double dMinX = 0.0;
            double dMinY = 0.0;

            // The box is recomputed from the fields on every call rather than cached, so setter
            // changes made after an earlier query show up at once.
            CalcMaxMinValue(out dMaxX, out dMaxY, out dMinX, out dMinY);

            return dMinX;
        }

        ///--------------------------------------------------------
        ///<summary>
        ///Ｙ座標の最小値を報告する。
        ///円弧データ以外の図形ごとに処理をオーバーライドすること
        ///</summary>
        /// <param name="なし">
        ///</param>
        /// <returns>
        /// Ｙ座標の最小値
        ///</returns>
        ///--------------------------------------------------------
        public override double GetMinY()
        {
            // Same pattern as GetMinX: the full box is computed and only its lower Y edge is
            // returned.
            double dMaxX = 0.0;
            double dMaxY = 0.0;
            double dMinX = 0.0;
            double dMinY = 0.0;

            CalcMaxMinValue(out dMaxX, out dMaxY, out dMinX, out dMinY);

            return dMinY;
        }

        ///--------------------------------------------------------
        ///<summary>
        ///Ｘ座標の最大値を報告する。
        ///円弧データ以外の図形ごとに処理をオーバーライドすること
        ///</summary>
        /// <param name="なし">
        ///</param>
        /// <returns>
        /// Ｘ座標の最大値
        ///</returns>
        ///--------------------------------------------------------
        public override double GetMaxX()
        {
            // A caller that queries all four edges, as a range check followed by bounds updates
            // does, runs CalcMaxMinValue once per query.
            double dMaxX = 0.0;
            double dMaxY = 0.0;
            double dMinX = 0.0;
            double dMinY = 0.0;

            CalcMaxMinValue(out dMaxX, out dMaxY, out dMinX, out dMinY);

            return dMaxX;
        }

        ///--------------------------------------------------------
        ///<summary>
        ///Ｙ座標の最大値を報告する。
        ///円弧データ以外の図形ごとに処理をオーバーライドすること
        ///</summary>
        /// <param name="なし">
        ///</param>
        /// <returns>
        /// Ｙ座標の最大値
        ///</returns>
        ///--------------------------------------------------------
        public override double GetMaxY()
        {
            // Returns the top edge of the same recomputed box.
            double dMaxX = 0.0;
            double dMaxY = 0.0;
            double dMinX = 0.0;
            double dMinY = 0.0;

            CalcMaxMinValue(out dMaxX, out dMaxY, out dMinX, out dMinY);

            return dMaxY;
        }

        ///--------------------------------------------------------
        ///<summary>
        ///開始座標と終点座標を元に、描画領域を求める。
        ///</summary>
        /// <param name="dMaxX">
        /// 出力値。X座標の最大値
        /// </param>
        /// <param name="dMaxY">
        /// 出力値。Y座標の最大値
        /// </param>
        /// <param name="dMinX">
        /// 出力値。X座標の最小値
        /// </param>
        /// <param name="dMinY">
        /// 出力値。Y座標の最小値
        /// </param>
        /// <returns>
        /// なし
        /// </returns>
        ///--------------------------------------------------------
        private void CalcMaxMinValue(out double dMaxX, out double dMaxY, out double dMinX, out double dMinY)
        {
            // The radius is taken between the centre and the start point only. The end point is
            // not used for it, so every centre-plus-or-minus-radius edge below uses the start's
            // radius even if the end lies at a different distance.
            double m_dRadius=SimuPainterBaseFXV.CalcRadius(m_dCenterX, m_dCenterY, m_dStartX, m_dStartY);

            // Default box: the full circle around the centre, e.g. centre (0,0) with radius 10
            // gives X and Y from -10 to 10. Any path below that does not assign the outputs
            // returns this box unchanged.
            dMaxX = m_dCenterX + m_dRadius;
            dMaxY = m_dCenterY + m_dRadius;
            dMinX = m_dCenterX - m_dRadius;
            dMinY = m_dCenterY - m_dRadius;

            // Start and end are compared with exact equality on the stored doubles; when they
            // match, the full-circle box is kept. This test uses only the coordinates, not
            // m_bSubmitStartEndSamePoint, which in this class only Draw passes on.
            if (m_dStartX == m_dEndX && 
                m_dStartY == m_dEndY)
            {   //円に近い弧は、set領域が広くなりすぎるため
                return;
            }else if (m_dStartX <= m_dEndX)
            {
                // The remaining cases split first on the direction from start to end in X and Y,
                // then on where the centre lies relative to the start and, in some groups, to the
                // end, and last on m_bRightArc. Each leaf takes every edge either from a start or
                // end coordinate or from the centre plus or minus the radius.
                if(m_dStartY <= m_dEndY)
                {
                    //迴りこみ的な象限推定
                    if (m_dCenterX <= m_dStartX)
                    {
                        // In this group (end at or right of and at or above the start, centre at
                        // or left of the start) only a centre below the start is handled; with
                        // m_dCenterY <= m_dStartY no branch assigns the outputs and the
                        // full-circle box is returned.
                        if (m_dCenterY > m_dStartY)
                        {
                            // Centre below the start: whether the end is at or above the centre's
                            // Y decides which of the circle's extremes can be reached.
                            if (m_dCenterY <= m_dEndY)
                            {
                                // Worked case with centre (0,0) and radius 10: start (0,-10), end
                                // (10,0) reaches this test. Not right: X 0..10, Y -10..0, the
                                // quarter between the two points. Right: MaxX is the end X of 10
                                // and the other edges are the circle's, which is the whole circle.
                                if (m_bRightArc)
                                {
                                    dMaxX = m_dEndX;
                                    dMaxY = m_dCenterY+m_dRadius;
                                    dMinX = m_dCenterX-m_dRadius;
                                    dMinY = m_dCenterY-m_dRadius;
                                }
                                else
                                {
                                    dMaxX = m_dCenterX+m_dRadius;
                                    dMaxY = m_dEndY;
                                    dMinX = m_dStartX;
                                    dMinY = m_dStartY;
                                }
                            }
                            else
                            {
                                if (m_bRightArc)
                                {
                                    dMaxX = m_dCenterX+m_dRadius;
                                    dMaxY = m_dCenterY+m_dRadius;
                                    dMinX = m_dCenterX-m_dRadius;
                                    dMinY = m_dCenterY-m_dRadius;
                                }
                                else
                                {
                                    // Example with centre (0,0), radius 10: start (6,-8), end
                                    // (8,-6) has the end below the centre and lands here, giving
                                    // the chord's extent X 6..8, Y -8..-6. The right-arc branch
                                    // just above keeps the whole circle for the same points.
                                    dMaxX = m_dEndX;
                                    dMaxY = m_dEndY;
                                    dMinX = m_dStartX;
                                    dMinY = m_dStartY;
                                }
                            }
                        }
                    }
                    else//m_dCenterX  > m_dStartX 
                    {
                        // Centre right of the start: split on whether the centre is at or below
                        // the start (here) or above it, then on the centre's X against the end.
                        if (m_dCenterY <= m_dStartY)
                        {
                            if (m_dCenterX <= m_dEndX)
                            {
                                // Example with centre (0,0), radius 10: start (-8,6), end (6,8).
                                // Right: X -8..6, Y 6..10, so the top of the circle is included.
                                // Not right: X -10..10, Y -10..8, where only MaxY comes from the
                                // end point.
                                if (m_bRightArc)
                                {
                                    dMaxX = m_dEndX;
                                    dMaxY = m_dCenterY + m_dRadius;
                                    dMinX = m_dStartX;
                                    dMinY = m_dStartY;
                                }
                                else
                                {
                                    dMaxX = m_dCenterX + m_dRadius;
                                    dMaxY = m_dEndY;
                                    dMinX = m_dCenterX - m_dRadius;
                                    dMinY = m_dCenterY - m_dRadius;
                                }
                            }
                            else
                            {
                                // Example with centre (0,0), radius 10: start (-8,6), end (-6,8)
                                // has the end left of the centre. Right gives the chord's extent X
                                // -8..-6, Y 6..8; not right gives the whole circle.
                                if (m_bRightArc)
                                {
                                    dMaxX = m_dEndX;
                                    dMaxY = m_dEndY;
                                    dMinX = m_dStartX ;
                                    dMinY = m_dStartY;
                                }
                                else
                                {
                                    dMaxX = m_dCenterX + m_dRadius;
                                    dMaxY = m_dCenterY + m_dRadius;
                                    dMinX = m_dCenterX - m_dRadius;
                                    dMinY = m_dCenterY - m_dRadius;
                                }
                            }
                        }
                        else//m_dCenterY  > m_dStartY
                        {
                            // Centre above and right of the start: split on the centre against the
                            // end in X, and, when the end is at or right of the centre, in Y as
                            // well.
                            if (m_dCenterX <= m_dEndX)
                            {
                                if (m_dCenterY <= m_dEndY)
                                {
                                    // Example with centre (0,0), radius 10: start (-8,-6), end
                                    // (6,8). Right: X -10..6, Y -6..10, taking the left and top
                                    // extremes. Not right: X -8..10, Y -10..8, taking the bottom
                                    // and right extremes.
                                    if (m_bRightArc)
                                    {

                                        dMaxX = m_dEndX;
                                        dMaxY = m_dCenterY + m_dRadius;
                                        dMinX = m_dCenterX - m_dRadius;
                                        dMinY = m_dStartY;
                                    }
                                    else
                                    {
                                        dMaxX = m_dCenterX + m_dRadius;
                                        dMaxY = m_dEndY;
                                        dMinX = m_dStartX;
                                        dMinY = m_dCenterY - m_dRadius;
                                    }
                                }
                                else
                                {
                                    // Example with centre (0,0), radius 10: start (-6,-8), end
                                    // (8,-6), both below the centre. Right: X -10..10, Y -8..10.
                                    // Not right: X -6..8, Y -10..-6, so only the bottom extreme is
                                    // added to the points.
                                    if (m_bRightArc)
                                    {

                                        dMaxX = m_dCenterX + m_dRadius;
                                        dMaxY = m_dCenterY + m_dRadius;
                                        dMinX = m_dCenterX - m_dRadius;
                                        dMinY = m_dStartY;
                                    }
                                    else
                                    {
                                        dMaxX = m_dEndX;
                                        dMaxY = m_dEndY;
                                        dMinX = m_dStartX;
                                        dMinY = m_dCenterY - m_dRadius;
                                    }
                                }
                            }
                            else
                            {
                                // Example with centre (0,0), radius 10: start (-8,-6), end (-6,8),
                                // end left of the centre. Right: X -10..-6, Y -6..8. Not right: X
                                // -8..10, Y -10..10.
                                if (m_bRightArc)
                                {
                                    dMaxX = m_dEndX;
                                    dMaxY = m_dEndY;
                                    dMinX = m_dCenterX - m_dRadius;
                                    dMinY = m_dStartY;
                                }
                                else
                                {
                                    dMaxX = m_dCenterX + m_dRadius;
                                    dMaxY = m_dCenterY + m_dRadius;
                                    dMinX = m_dStartX;
                                    dMinY = m_dCenterY - m_dRadius;
                                }
                            }
                        }
                    }
                }
                else//m_dStartY > m_dEndY
                {
                    //迴りこみ的な象限推定
                    if (m_dCenterX <= m_dStartX)
                    {
                        // Here the end is at or right of and below the start. Only a centre at or
                        // below the start is handled; with m_dCenterY > m_dStartY no branch
                        // assigns the outputs and the full-circle box stays.
                        if (m_dCenterY <= m_dStartY)
                        {
                            if (m_dCenterY <= m_dEndY)
                            {
                                // Example with centre (0,0), radius 10: start (0,10), end (10,0).
                                // Right: X 0..10, Y 0..10, from the two points alone. Not right:
                                // the whole circle, -10..10 on both axes.
                                if (m_bRightArc)
                                {
                                    dMaxX = m_dEndX;
                                    dMaxY = m_dStartY;
                                    dMinX = m_dStartX;
                                    dMinY = m_dEndY;
                                }
                                else
                                {
                                    dMaxX = m_dCenterX+m_dRadius;
                                    dMaxY = m_dCenterY + m_dRadius;
                                    dMinX = m_dCenterX - m_dRadius;
                                    dMinY = m_dCenterY - m_dRadius;
                                }
                            }
                            else
                            {
                                if (m_bRightArc)
                                {
                                    dMaxX = m_dCenterX + m_dRadius;
                                    dMaxY = m_dStartY;
                                    dMinX = m_dStartX;
                                    dMinY = m_dEndY;
                                }
                                else
                                {
                                    dMaxX = m_dEndX;
                                    dMaxY = m_dCenterY + m_dRadius;
                                    dMinX = m_dCenterX - m_dRadius;
                                    dMinY = m_dCenterY - m_dRadius;
                                }
                            }
                        }
                    }
                    else//m_dCenterX  > m_dStartX 
                    {
                        // Centre right of the start with the end lower: this branch covers a
                        // centre at or below the start, the else further down a centre above it.
                        if (m_dCenterY <= m_dStartY)
                        {
                            if (m_dCenterX <= m_dEndX)
                            {
                                if (m_dCenterY <= m_dEndY)
                                {
                                    if (m_bRightArc)
                                    {
                                        dMaxX = m_dEndX;
                                        dMaxY = m_dCenterY + m_dRadius;
                                        dMinX = m_dStartX;
                                        dMinY = m_dEndY;
                                    }
                                    else
                                    {
                                        dMaxX = m_dCenterX + m_dRadius;
                                        dMaxY = m_dStartY;
                                        dMinX = m_dCenterX - m_dRadius;
                                        dMinY = m_dCenterY - m_dRadius;
                                    }
                                }
                                else
                                {
                                    // Example with centre (0,0), radius 10: start (-8,6), end
                                    // (6,-8), end below the centre. Right: X -8..10, Y -8..10. Not
                                    // right: X -10..6, Y -10..6, where the top edge is the start Y
                                    // and the right edge the end X.
                                    if (m_bRightArc)
                                    {
                                        dMaxX = m_dCenterX + m_dRadius;
                                        dMaxY = m_dCenterY + m_dRadius;
                                        dMinX = m_dStartX;
                                        dMinY = m_dEndY;
                                    }
                                    else
                                    {
                                        dMaxX = m_dEndX;
                                        dMaxY = m_dStartY;
                                        dMinX = m_dCenterX - m_dRadius;
                                        dMinY = m_dCenterY - m_dRadius;
                                    }
                                }
                            }
                            else
                            {
                                // Centre right of the end as well: right arcs take the circle's
                                // reach on three sides and the start X on the left; non-right arcs
                                // take the end X on the right, the start Y on top, the end Y at
                                // the bottom and the circle's reach on the left.
                                if (m_bRightArc)
                                {
                                    dMaxX = m_dCenterX + m_dRadius;
                                    dMaxY = m_dCenterY + m_dRadius;
                                    dMinX = m_dStartX;
                                    dMinY = m_dCenterY - m_dRadius;
                                }
                                else
                                {
                                    dMaxX = m_dEndX;
                                    dMaxY = m_dStartY;
                                    dMinX = m_dCenterX - m_dRadius;
                                    dMinY = m_dEndY;
                                }
                            }
                        }
                        else//m_dCenterY  > m_dStartY
                        {
                            // Centre above the start with the end lower still, so both points lie
                            // below the centre; only the centre's X against the end is compared.
                            if (m_dCenterX <= m_dEndX)
                            {
                                if (m_bRightArc)
                                {
                                    dMaxX = m_dCenterX + m_dRadius;
                                    dMaxY = m_dCenterY + m_dRadius;
                                    dMinX = m_dCenterX - m_dRadius;
                                    dMinY = m_dEndY;
                                }
                                else
                                {
                                    dMaxX = m_dEndX;
                                    dMaxY = m_dStartY;
                                    dMinX = m_dStartX;
                                    dMinY = m_dCenterY - m_dRadius;
                                }
                            }
                            else
                            {
                                // With the centre right of both points the right arc gets the
                                // whole circle and the non-right arc the points' own extent: X
                                // from end to start, Y from end to start.
                                if (m_bRightArc)
                                {
                                    dMaxX = m_dCenterX + m_dRadius;
                                    dMaxY = m_dCenterY + m_dRadius;
                                    dMinX = m_dCenterX - m_dRadius;
                                    dMinY = m_dCenterY - m_dRadius;
                                }
                                else
                                {
                                    dMaxX = m_dEndX;
                                    dMaxY = m_dStartY ;
                                    dMinX = m_dStartX;
                                    dMinY = m_dEndY;
                                }
                            }
                        }
                    }
                }
            }
            else//m_dStartX > m_dEndX
            {
                // From here the end lies left of the start. The same split repeats with the roles
                // of the two points mirrored in X.
                if (m_dStartY <= m_dEndY)
                {
                    ////迴りこみ的な象限推定
                    if (m_dCenterX <= m_dStartX)
                    {
                        if (m_dCenterY <= m_dStartY)
                        {
                            if (m_dCenterX <= m_dEndX)
                            {
                                // Example with centre (0,0), radius 10: start (10,0), end (0,10).
                                // Right: the whole circle. Not right: X 0..10, Y 0..10, the
                                // quarter between the two points.
                                if (m_bRightArc)
                                {
                                    dMaxX = m_dCenterX + m_dRadius;
                                    dMaxY = m_dCenterY + m_dRadius;
                                    dMinX = m_dCenterX - m_dRadius;
                                    dMinY = m_dCenterY - m_dRadius;
                                }
                                else
                                {
                                    dMaxX = m_dStartX;
                                    dMaxY = m_dEndY;
                                    dMinX = m_dEndX;
                                    dMinY = m_dStartY;
                                }
                            }
                            else
                            {
                                // The centre lies right of the end here while still at or left of
                                // the start and at or below it.
                                if (m_bRightArc)
                                {

                                    dMaxX = m_dCenterX + m_dRadius;
                                    dMaxY = m_dEndY;
                                    dMinX = m_dCenterX - m_dRadius;
                                    dMinY = m_dCenterY - m_dRadius;
                                }
                                else
                                {
                                    dMaxX = m_dStartX;
                                    dMaxY = m_dCenterY + m_dRadius;
                                    dMinX = m_dEndX;
                                    dMinY = m_dStartY;
                                }
                            }
                        }
                        else//m_dCenterY  > m_dStartY
                        {
                            if (m_dCenterX <= m_dEndX)
                            {
                                // Example with centre (0,0), radius 10: start (8,-6), end (6,8).
                                // Right: X -10..8, Y -10..10. Not right: X 6..10, Y -6..8, adding
                                // only the right extreme to the points.
                                if (m_bRightArc)
                                {
                                    dMaxX = m_dStartX;
                                    dMaxY = m_dCenterY + m_dRadius;
                                    dMinX = m_dCenterX - m_dRadius;
                                    dMinY = m_dCenterY - m_dRadius;
                                }
                                else
                                {
                                    dMaxX = m_dCenterX + m_dRadius;
                                    dMaxY = m_dEndY;
                                    dMinX = m_dEndX;
                                    dMinY = m_dStartY;
                                }

                            }
                            else//m_dCenterX  > m_dEndX
                            {
                                // Centre above the start and right of the end: the centre's Y
                                // against the end is compared once more before the direction flag
                                // is read.
                                if (m_dCenterY <= m_dEndY)
                                {
                                    if (m_bRightArc)
                                    {
                                        dMaxX = m_dStartX;
                                        dMaxY = m_dEndY;
                                        dMinX = m_dCenterX - m_dRadius;
                                        dMinY = m_dCenterY - m_dRadius;
                                    }
                                    else
                                    {
                                        dMaxX = m_dCenterX + m_dRadius;
                                        dMaxY = m_dCenterY + m_dRadius;
                                        dMinX = m_dEndX;
                                        dMinY = m_dStartY;
                                    }
                                }
                                else
                                {
                                    if (m_bRightArc)
                                    {
                                        dMaxX = m_dStartX;
                                        dMaxY = m_dEndY;
                                        dMinX = m_dEndX;
                                        dMinY = m_dCenterY - m_dRadius;
                                    }
                                    else
                                    {
                                        dMaxX = m_dCenterX + m_dRadius;
                                        dMaxY = m_dCenterY + m_dRadius;
                                        dMinX = m_dCenterX - m_dRadius;
                                        dMinY = m_dStartY;
                                    }
                                }
                            }
                        }
                    }
                    else//m_dCenterX  > m_dStartX 
                    {
                        // In this group only a centre above the start is handled; with m_dCenterY
                        // <= m_dStartY no branch assigns the outputs and the full-circle box
                        // stays.
                        if (m_dCenterY > m_dStartY)
                        {
                            if (m_dCenterY <= m_dEndY)
                            {
                                if (m_bRightArc)
                                {
                                    dMaxX = m_dStartX;
                                    dMaxY = m_dEndY;
                                    dMinX = m_dCenterX - m_dRadius;
                                    dMinY = m_dStartY;
                                }
                                else
                                {
                                    dMaxX = m_dCenterX + m_dRadius;
                                    dMaxY = m_dCenterY + m_dRadius;
                                    dMinX = m_dEndX;
                                    dMinY = m_dCenterY - m_dRadius;
                                }
                            }
                            else
                            {
                                // Example with centre (0,0), radius 10: start (-6,-8), end
                                // (-8,-6). Right gives the chord's extent X -8..-6, Y -8..-6; not
                                // right gives the whole circle.
                                if (m_bRightArc)
                                {
                                    dMaxX = m_dStartX;
                                    dMaxY = m_dEndY;
                                    dMinX = m_dEndX;
                                    dMinY = m_dStartY;
                                }
                                else
                                {
                                    dMaxX = m_dCenterX + m_dRadius;
                                    dMaxY = m_dCenterY + m_dRadius;
                                    dMinX = m_dCenterX - m_dRadius;
                                    dMinY = m_dCenterY - m_dRadius;
                                }
                            }
                        }
                    }
                }
                else
                {
                    ////迴りこみ的な象限推定
                    if (m_dCenterX <= m_dStartX)
                    {
                        // End left of and below the start. With the centre at or left of the
                        // start, the split is on the centre's Y against the start, then on the
                        // centre against the end.
                        if (m_dCenterY <= m_dStartY)
                        {
                            if (m_dCenterX <= m_dEndX)
                            {
                                // Example with centre (0,0), radius 10: start (10,0), end (0,-10).
                                // Right: X 0..10, Y -10..0, from the two points. Not right: MaxX
                                // is the start X of 10 and the other edges are the circle's, which
                                // is the whole circle.
                                if (m_bRightArc)
                                {
                                    dMaxX = m_dCenterX + m_dRadius;
                                    dMaxY = m_dStartY;
                                    dMinX = m_dEndX;
                                    dMinY = m_dEndY;
                                }
                                else
                                {
                                    dMaxX = m_dStartX;
                                    dMaxY = m_dCenterY + m_dRadius;
                                    dMinX = m_dCenterX - m_dRadius;
                                    dMinY = m_dCenterY - m_dRadius;
                                }
                            }
                            else
                            {
                                // Centre right of the end: the centre's Y against the end decides
                                // which of the circle's extremes are taken.
                                if (m_dCenterY <= m_dEndY)
                                {
                                    if (m_bRightArc)
                                    {
                                        dMaxX = m_dCenterX + m_dRadius;
                                        dMaxY = m_dStartY;
                                        dMinX = m_dCenterX - m_dRadius;
                                        dMinY = m_dCenterY - m_dRadius;
                                    }
                                    else
                                    {
                                        dMaxX = m_dStartX;
                                        dMaxY = m_dCenterY + m_dRadius;
                                        dMinX = m_dEndX;
                                        dMinY = m_dEndY;
                                    }
                                }
                                else
                                {
                                    if (m_bRightArc)
                                    {
                                        dMaxX = m_dCenterX + m_dRadius;
                                        dMaxY = m_dStartY;
                                        dMinX = m_dEndX;
                                        dMinY = m_dCenterY - m_dRadius;
                                    }
                                    else
                                    {
                                        dMaxX = m_dStartX;
                                        dMaxY = m_dCenterY + m_dRadius;
                                        dMinX = m_dCenterX - m_dRadius;
                                        dMinY = m_dEndY;
                                    }

                                }
                            }
                        }
                        else//m_dCenterY  > m_dStartY
                        {
                            if (m_dCenterX <= m_dEndX)
                            {
                                // Example with centre (0,0), radius 10: start (8,-6), end (6,-8).
                                // Right gives the points' extent X 6..8, Y -8..-6; not right gives
                                // the whole circle.
                                if (m_bRightArc)
                                {
                                    dMaxX = m_dStartX;
                                    dMaxY = m_dStartY;
                                    dMinX = m_dEndX;
                                    dMinY = m_dEndY;
                                }
                                else
                                {
                                    dMaxX = m_dCenterX + m_dRadius;
                                    dMaxY = m_dCenterY + m_dRadius;
                                    dMinX = m_dCenterX - m_dRadius;
                                    dMinY = m_dCenterY - m_dRadius;
                                }

                            }
                            else//m_dCenterX  > m_dEndX
                            {
                                if (m_bRightArc)
                                {
                                    dMaxX = m_dStartX;
                                    dMaxY = m_dStartY;
                                    dMinX = m_dEndX;
                                    dMinY = m_dCenterY - m_dRadius;
                                }
                                else
                                {
                                    dMaxX = m_dCenterX + m_dRadius;
                                    dMaxY = m_dCenterY + m_dRadius;
                                    dMinX = m_dCenterX - m_dRadius;
                                    dMinY = m_dEndY;
                                }
                            }
                        }
                    }
                    else//m_dCenterX  > m_dStartX 
                    {
                        // Only a centre at or below the start is handled in this last group; with
                        // m_dCenterY > m_dStartY no branch assigns the outputs and the full-circle
                        // box stays.
                        if (m_dCenterY <= m_dStartY)
                        {
                            if (m_dCenterY <= m_dEndY)
                            {
                                // Example with centre (0,0), radius 10: start (-6,8), end (-8,6).
                                // Right gives the whole circle; not right gives X -8..-6, Y 6..8,
                                // from the two points.
                                if (m_bRightArc)
                                {
                                    dMaxX = m_dCenterX + m_dRadius;
                                    dMaxY = m_dCenterY + m_dRadius;
                                    dMinX = m_dCenterX - m_dRadius;
                                    dMinY = m_dCenterY - m_dRadius;
                                }
                                else
                                {
                                    dMaxX = m_dStartX;
                                    dMaxY = m_dStartY;
                                    dMinX = m_dEndX;
                                    dMinY = m_dEndY;
                                }
                            }
                            else //m_dCenterY >m_dEndY
                            {
                                // Example with centre (0,0), radius 10: start (-6,8), end (-8,-6),
                                // end below the centre. Right: X -8..10, Y -10..10. Not right: X
                                // -10..-6, Y -6..8.
                                if (m_bRightArc)
                                {
                                    dMaxX = m_dCenterX + m_dRadius;
                                    dMaxY = m_dCenterY + m_dRadius;
                                    dMinX = m_dEndX;
                                    dMinY = m_dCenterY - m_dRadius;
                                }
                                else
                                {
                                    dMaxX = m_dStartX;
                                    dMaxY = m_dStartY;
                                    dMinX = m_dCenterX - m_dRadius;
                                    dMinY = m_dEndY;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
