/*
 * Draws small previews of a tool path onto a GDI+ Graphics. A base class turns data coordinates
 * into pixel coordinates and draws lines, arcs and round markers, and two subclasses each hold the
 * points of one shape. Callers fill a subclass through its setters and may call SetMCode(true) to
 * get a filled dot at the path's end. They then call Draw with the visible data ranges and the
 * data units per pixel, and each point goes through CalcXPosition or CalcYPosition and then
 * ConvertDoubleToInt before it is drawn in the given colour. The GetMin/GetMax overrides report
 * each shape's data extent; the waveform's maximum X comes from SetLastX rather than from its
 * points.
 */
using System;
using System.Globalization;
using System.Drawing;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
	public class SimuPainterBaseFXV
	{
		/// <summary>
		/// Every value inside CalcXPosition and CalcYPosition is multiplied by this. When
		/// bTimesRate is true it cancels out of the divisions, so it only matters for points the
		/// caller has already multiplied, as DrawArc does for the circle bounds.
		/// </summary>
		private const double INNER_RATE = 100;

		/// <summary>
		/// When false, DrawMCode draws nothing; it is false after construction and changed only
		/// through SetMCode.
		/// </summary>
		private bool m_bSetMCode;
		/// <summary>
		/// Changed only through SetLastX; SimuHakeiPainterFXV returns it as its maximum X.
		/// </summary>
		protected double			m_dLastX;
		protected double			m_dLastY;

		/// <summary>
		/// The base bounds are all 0; each subclass overrides them with the extent of its own
		/// points.
		/// </summary>
		public virtual double GetMinX()		// 最小X
		{
			return 0;
		}

		public virtual double GetMinY()		// 最小Y
		{
			return 0;
		}

		public virtual double GetMaxX()		// 最大X
		{
			return 0; 
		}

		public virtual double GetMaxY()		// 最大Y
		{
			return 0;
		}

		public double GetLastX()
		{
			return m_dLastX;
		}

		public void SetLastX(double dLastX)
		{
			m_dLastX = dLastX;
		}

		public double GetLastY()
		{
			return m_dLastY;
		}

		public void SetLastY(double dLastY)
		{
			m_dLastY = dLastY;
		}
		public void SetMCode(bool bSetMCode)
		{
			m_bSetMCode = bSetMCode;
		}

		/// <summary>
		/// Returns the direction from (x1,y1) to (x2,y2) in degrees, between -180 and 180, via
		/// Atan2. On pixel coordinates, where Y grows downward, positive angles turn clockwise on
		/// screen, which matches the start angle of Graphics.DrawArc. Example: (0,0) to (0,10)
		/// gives 90.
		/// </summary>
		private float GetRadian( double x1, double y1, double x2, double y2)
		{
			double half_x = x2 - x1;
			double half_y = y2 - y1;
			double radian = Math.Atan2( half_y, half_x);
			radian *= ( 180 / Math.PI);
			return (float)radian;
		}

		#region 描画関数
		/// <summary>
		/// The base draws nothing. dOnePointX/Y are data units per pixel for offsets from the range
		/// centre, the ForCenter values are the units per pixel that place that centre, and the
		/// Min/Max values are the visible data range.
		/// </summary>
		virtual public void Draw(System.Drawing.Graphics graphic, System.Drawing.Color paint, double dOnePointX, double dOnePointY, double dOnePointXForCenter, double dOnePointYForCenter, double dMinXValue, double dMaxXValue, double dMinYValue, double dMaxYValue)
		{}
		#endregion

		public SimuPainterBaseFXV()
		{
			m_bSetMCode = false;
			m_dLastX = 0;
			m_dLastY = 0;
		}

		#region 計算等共通関数

		/// <summary>
		/// Euclidean distance between the two points; centre (0,0) and point (3,4) give 5.
		/// </summary>
		public static double CalcRadius(double dCenterX, double dCenterY, double dPointX, double dPointY)
		{
			return Math.Sqrt((dCenterX - dPointX) * (dCenterX - dPointX) + (dCenterY - dPointY) * (dCenterY - dPointY));
		}

		/// <summary>
		/// Adds 0.5 and truncates. Positive values therefore round half up (2.5 gives 3, 2.4 gives
		/// 2), while negative ones end up toward zero (-1.7 becomes -1.2, then -1). Results beyond
		/// the int range are clamped to int.MinValue or int.MaxValue.
		/// </summary>
		public static int ConvertDoubleToInt(double dValue)
		{
			dValue += 0.5;
			if(dValue > (double)int.MaxValue)
				return int.MaxValue;
			else if(dValue < (double)int.MinValue)
				return int.MinValue;
			else
				return (int)dValue;
		}

		/// <summary>
		/// The range centre lands at half the range divided by dOnePointForCenter, and the point is
		/// offset from there by its distance from the centre divided by dOnePoint. Example: range 0
		/// to 10, both scales 0.1, point 7 gives 500/10 + (700-500)/10 = 70. Pass bTimesRate false
		/// when dPointX is already multiplied by INNER_RATE.
		/// </summary>
		public static double CalcXPosition(double dMinValue, double dMaxValue, double dOnePoint, double dOnePointForCenter, double dPointX, bool bTimesRate = true)
		{
			dMinValue *= INNER_RATE;
			dMaxValue *= INNER_RATE;
			dOnePoint *= INNER_RATE;
			dOnePointForCenter *= INNER_RATE;
			if(bTimesRate)
				dPointX *= INNER_RATE;
			return ((dMinValue + dMaxValue) / 2 - dMinValue) / dOnePointForCenter + (dPointX - (dMinValue + dMaxValue) / 2) / dOnePoint;
		}

		/// <summary>
		/// Same mapping as CalcXPosition but flipped, because screen Y grows downward: larger data
		/// Y gives smaller pixel Y. Example: range 0 to 10, scales 0.1, point 7 gives (1000-500)/10
		/// + (500-700)/10 = 30.
		/// </summary>
		public static double CalcYPosition(double dMinValue, double dMaxValue, double dOnePoint, double dOnePointForCenter, double dPointY, bool bTimesRate = true)
		{
			dMinValue *= INNER_RATE;
			dMaxValue *= INNER_RATE;
			dOnePoint *= INNER_RATE;
			dOnePointForCenter *= INNER_RATE;
			if(bTimesRate)
				dPointY *= INNER_RATE;
			return (dMaxValue - (dMinValue + dMaxValue) / 2) / dOnePointForCenter + ((dMinValue + dMaxValue) / 2 - dPointY) / dOnePoint;
		}

		/// <summary>
		/// Rounds to a whole number by adding 0.5, formatting with two decimals, cutting at the
		/// first '.' and parsing what is left. Example: 2.3 becomes "2.80", then 2; -2.3 becomes
		/// "-1.80", then -1. If parsing fails, TryParse leaves 0.
		/// </summary>
		private double ConvertToDouble(double dValue)
		{
			dValue += 0.5;
			string number = "";
			number = string.Format(NumberFormat.DefaultInfo, "{0:f}", dValue);
			int findIndex = number.IndexOf(".");
			if (findIndex != -1)
			{
				number = number.Substring(0, findIndex);
			}
			double conversionNumber = 0;
			double.TryParse(number,NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign |
													NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowExponent , NumberFormat.DefaultInfo, out conversionNumber);
			return conversionNumber;
		}
		#endregion

		#region 各図形毎描画関数

		#region ライン描画
		/// <summary>
		/// Maps both endpoints to pixels and draws one segment. A null Graphics draws nothing, and
		/// any exception while mapping or drawing is swallowed, so a bad segment does not stop the
		/// callers' later drawing.
		/// </summary>
		protected void DrawLine(System.Drawing.Graphics graphic ,System.Drawing.Color paint,
			 double dOnePointX, double dOnePointY, double dOnePointXForCenter, double dOnePointYForCenter,
			 double dMinXValue, double dMaxXValue, double dMinYValue, double dMaxYValue,
			 double dStartX, double dStartY, double dEndX, double dEndY)
		{
			if(graphic == null)
				return;
			try
			{
                graphic.DrawLine(new Pen(paint),
                    ConvertDoubleToInt(CalcXPosition(dMinXValue, dMaxXValue, dOnePointX, dOnePointXForCenter, dStartX, true)),
                    ConvertDoubleToInt(CalcYPosition(dMinYValue, dMaxYValue, dOnePointY, dOnePointYForCenter, dStartY, true)),
                    ConvertDoubleToInt(CalcXPosition(dMinXValue, dMaxXValue, dOnePointX, dOnePointXForCenter, dEndX, true)),
                    ConvertDoubleToInt(CalcYPosition(dMinYValue, dMaxYValue, dOnePointY, dOnePointYForCenter, dEndY, true)));
            }
            catch (Exception)
			{}
		}
		#endregion

		#region アーク
		/// <summary>
		/// Draws part of the circle around (dCenterX, dCenterY) through the start point. The radius
		/// comes from the start point only; the end point sets only the end angle.
		/// </summary>
		protected void DrawArc(System.Drawing.Graphics graphic, System.Drawing.Color paint,
			 double dOnePointX, double dOnePointY, double dOnePointXForCenter, double dOnePointYForCenter,
			 double dMinXValue, double dMaxXValue, double dMinYValue, double dMaxYValue,
			 double dCenterX, double dCenterY, double dStartX, double dStartY, double dEndX, double dEndY,
			 bool bSubmitStartEndSamePoint)
		{
			if(graphic == null)
				return;
			try
			{
				// The bounds are built from values already multiplied by INNER_RATE, so the four
				// conversions below pass bTimesRate false so as not to scale twice.
				SimudoubleRectFXV rectCircle = CalcCircleRect((dCenterX * INNER_RATE), (dCenterY * INNER_RATE), (dStartX * INNER_RATE), (dStartY * INNER_RATE));
				int nRectLeft = ConvertDoubleToInt(CalcXPosition(dMinXValue, dMaxXValue, dOnePointX, dOnePointXForCenter, rectCircle.m_dLeft, false));
				// The data bottom (centre Y plus radius) maps to the smaller screen Y because of
				// the flip. nRectBottom is therefore the rectangle's screen top, and nRectTop -
				// nRectBottom is its positive height.
				int nRectBottom = ConvertDoubleToInt(CalcYPosition(dMinYValue, dMaxYValue, dOnePointY, dOnePointYForCenter, rectCircle.m_dBottom, false));
				int nRectRight = ConvertDoubleToInt(CalcXPosition(dMinXValue, dMaxXValue, dOnePointX, dOnePointXForCenter, rectCircle.m_dRight, false));
				int nRectTop = ConvertDoubleToInt(CalcYPosition(dMinYValue, dMaxYValue, dOnePointY, dOnePointYForCenter, rectCircle.m_dTop, false));

                int nMSPointNewX = ConvertDoubleToInt(CalcXPosition(dMinXValue, dMaxXValue, dOnePointX, dOnePointXForCenter, dStartX, true));
                int nMSPointNewY = ConvertDoubleToInt(CalcYPosition(dMinYValue, dMaxYValue, dOnePointY, dOnePointYForCenter, dStartY, true));
                int nMEPointNewX = ConvertDoubleToInt(CalcXPosition(dMinXValue, dMaxXValue, dOnePointX, dOnePointXForCenter, dEndX, true));
                int nMEPointNewY = ConvertDoubleToInt(CalcYPosition(dMinYValue, dMaxYValue, dOnePointY, dOnePointYForCenter, dEndY, true));

                // Angles run from the pixel centre of the rectangle to the rounded pixel
                // endpoints, so they follow the screen orientation that DrawArc uses.
                float fStartRadian = GetRadian((nRectLeft + nRectRight) / 2d, (nRectBottom + nRectTop) / 2d, nMSPointNewX, nMSPointNewY);
                float fEndRadian = GetRadian((nRectLeft + nRectRight) / 2d, (nRectBottom + nRectTop) / 2d, nMEPointNewX, nMEPointNewY);

				Point point1 = new Point((int)ConvertDoubleToInt(CalcXPosition(dMinXValue, dMaxXValue, dOnePointX, dOnePointXForCenter, dStartX, true)), (int)ConvertDoubleToInt(CalcYPosition(dMinYValue, dMaxYValue, dOnePointY, dOnePointYForCenter, dStartY, true)));
				Point point2 = new Point((int)ConvertDoubleToInt(CalcXPosition(dMinXValue, dMaxXValue, dOnePointX, dOnePointXForCenter, dEndX, true)), (int)ConvertDoubleToInt(CalcYPosition(dMinYValue, dMaxYValue, dOnePointY, dOnePointYForCenter, dEndY, true)));

                // The sweep is forced into [-360, 0): a difference of 0 or more has 360 taken off,
                // so the arc always runs counter-clockwise on screen from start to end. Example:
                // start 0 and end 90 give -270; start 90 and end 0 give -90; equal angles give a
                // full circle.
                float fSweepAngle = (fEndRadian - fStartRadian);
                if ((fSweepAngle) >= 0)
                {
                    fSweepAngle -= 360;
                }

                // Different pixel endpoints always draw. When they coincide, the angles are equal
                // and the full circle is drawn at once only if bSubmitStartEndSamePoint is true.
                if (((point1 == point2) && (bSubmitStartEndSamePoint == true))
                    || (point1 != point2))
                {
                    graphic.DrawArc(new Pen(paint), new Rectangle(nRectLeft, nRectBottom,
                        nRectRight - nRectLeft, nRectTop - nRectBottom),
                        fStartRadian,
                        fSweepAngle
                    );
                }
                else if (point1 == point2 && bSubmitStartEndSamePoint == false)
                {
                    // Otherwise the full circle is drawn only when the raw coordinates still
                    // differ after ConvertToDouble rounds them to whole units.
                    if (ConvertToDouble(dStartX) != ConvertToDouble(dEndX) ||
                        ConvertToDouble(dStartY) != ConvertToDouble(dEndY))
                        graphic.DrawArc(new Pen(paint), new Rectangle(nRectLeft, nRectBottom,
                             nRectRight - nRectLeft, nRectTop - nRectBottom),
                             fStartRadian,
                             fSweepAngle
                         );
                }
			}
			catch(Exception)
			{}
		}
		#endregion

		#region Ｍ２０
		/// <summary>
		/// Puts a filled 8 by 8 pixel circle centred on the point, only after SetMCode(true);
		/// unlike DrawLine and DrawArc, it has no exception handler.
		/// </summary>
		protected void DrawMCode(System.Drawing.Graphics graphic ,System.Drawing.Color paint,
			double dOnePointX, double dOnePointY, double dOnePointXForCenter, double dOnePointYForCenter,
			double dMinXValue, double dMaxXValue, double dMinYValue, double dMaxYValue,
			double dPointX, double dPointY)
		{
			if(graphic == null)
				return;
			if(!m_bSetMCode)
				return;
			int nPointX = ConvertDoubleToInt(CalcXPosition(dMinXValue, dMaxXValue, dOnePointX, dOnePointXForCenter, dPointX, true));
			int nPointY = ConvertDoubleToInt(CalcYPosition(dMinYValue, dMaxYValue, dOnePointY, dOnePointYForCenter, dPointY, true));
			graphic.FillEllipse(new SolidBrush(paint), nPointX - 4, nPointY - 4, 8, 8);
		}
		#endregion
		#endregion
		#region 補助関数
		/// <summary>
		/// Returns the square around the circle through the point, in whatever units the inputs
		/// use; m_dTop gets the smaller Y and m_dBottom the larger.
		/// </summary>
		private SimudoubleRectFXV CalcCircleRect(double dCenterX, double dCenterY, double dPointX, double dPointY)
		{
			SimudoubleRectFXV retRect = new SimudoubleRectFXV();
			double radius = CalcRadius(dCenterX, dCenterY, dPointX, dPointY);
			retRect.m_dLeft = dCenterX - radius;
			retRect.m_dRight = dCenterX + radius;
			retRect.m_dTop = dCenterY - radius;
			retRect.m_dBottom = dCenterY + radius;
			return retRect;
		}
		#endregion
	}

	#region 波形のプレビュウをかきます。（波形パターン）
	/// <summary>
	/// Waveform preview: a path from bottom start up to top start, across to top end, down to
	/// bottom end, and optionally on to a dwell end.
	/// </summary>
	public class SimuHakeiPainterFXV : SimuPainterBaseFXV
	{
		private double m_dBottomStartX;
		private double m_dBottomStartY;
		private double m_dTopStartX;
		private double m_dTopStartY;
		private double m_dTopEndX;
		private double m_dTopEndY;
		private double m_dBottomEndX;
		private double m_dBottomEndY;

		private double m_dDwellEndX;
		private double m_dDwellEndY;

		public void SetBottomStartX(double dBottomStartX)
		{
			m_dBottomStartX = dBottomStartX;
		}
		public void SetBottomStartY(double dBottomStartY)
		{
			m_dBottomStartY = dBottomStartY;
		}
		public void SetTopStartX(double dTopStartX)
		{
			m_dTopStartX = dTopStartX;
		}
		public void SetTopStartY(double dTopStartY)
		{
			m_dTopStartY = dTopStartY;
		}
		public void SetTopEndX(double dTopEndX)
		{
			m_dTopEndX = dTopEndX;
		}
		public void SetTopEndY(double dTopEndY)
		{
			m_dTopEndY = dTopEndY;
		}
		public void SetBottomEndX(double dBottomEndX)
		{
			m_dBottomEndX = dBottomEndX;
		}
		public void SetBottomEndY(double dBottomEndY)
		{
			m_dBottomEndY = dBottomEndY;
		}
		public void SetDwellEndX(double dDwellEndX)
		{
			m_dDwellEndX = dDwellEndX;
		}
		public void SetDwellEndY(double dDwellEndY)
		{
			m_dDwellEndY = dDwellEndY;
		}

		public double GetBottomStartX()
		{
			return m_dBottomStartX;
		}
		public double GetBottomStartY()
		{
			return m_dBottomStartY;
		}
		public double GetTopStartX()
		{
			return m_dTopStartX;
		}
		public double GetTopStartY()
		{
			return m_dTopStartY;
		}
		public double GetTopEndX()
		{
			return m_dTopEndX;
		}
		public double GetTopEndY()
		{
			return m_dTopEndY;
		}
		public double GetBottomEndX()
		{
			return m_dBottomEndX;
		}
		public double GetBottomEndY()
		{
			return m_dBottomEndY;
		}
		public double GetDwellEndX()
		{
			return m_dDwellEndX;
		}
		public double GetDwellEndY()
		{
			return m_dDwellEndY;
		}

		public SimuHakeiPainterFXV(): base()
		{
			m_dTopStartX = 0;
			m_dTopStartY = 0;
			m_dTopEndX = 0;
			m_dTopEndY = 0;
			m_dBottomEndX = 0;
			m_dBottomEndY = 0;
			m_dDwellEndX = 0;
			m_dDwellEndY = 0;
		}

		/// <summary>
		/// The three segments are drawn in path order, each starting where the previous one ended.
		/// </summary>
		override public void Draw(System.Drawing.Graphics graphic, System.Drawing.Color paint, double dOnePointX, double dOnePointY, double dOnePointXForCenter, double dOnePointYForCenter, double dMinXValue, double dMaxXValue, double dMinYValue, double dMaxYValue)
		{
			if(graphic == null)
				return;
			DrawLine(graphic, paint,
				dOnePointX, dOnePointY, dOnePointXForCenter, dOnePointYForCenter,
				dMinXValue, dMaxXValue, dMinYValue, dMaxYValue,
				m_dBottomStartX, m_dBottomStartY, m_dTopStartX, m_dTopStartY);
			DrawLine(graphic, paint,
				dOnePointX, dOnePointY, dOnePointXForCenter, dOnePointYForCenter,
				dMinXValue, dMaxXValue, dMinYValue, dMaxYValue,
				m_dTopStartX, m_dTopStartY, m_dTopEndX, m_dTopEndY);
			DrawLine(graphic, paint,
				dOnePointX, dOnePointY, dOnePointXForCenter, dOnePointYForCenter,
				dMinXValue, dMaxXValue, dMinYValue, dMaxYValue,
				m_dTopEndX, m_dTopEndY, m_dBottomEndX, m_dBottomEndY);
			// The dwell segment is drawn only when the bottom end lies at Y 0 and the dwell end
			// has a different X; the marker then goes on the dwell end, otherwise on the bottom
			// end. Example: bottom end (5,0) and dwell end (8,0) draw 5 to 8 and mark (8,0).
			if(m_dBottomEndY == 0 && m_dBottomEndX != m_dDwellEndX)
			{
				DrawLine(graphic, paint,
					dOnePointX, dOnePointY, dOnePointXForCenter, dOnePointYForCenter,
					dMinXValue, dMaxXValue, dMinYValue, dMaxYValue,
					m_dBottomEndX, m_dBottomEndY, m_dDwellEndX, m_dDwellEndY);
				DrawMCode(graphic, paint,
					dOnePointX, dOnePointY, dOnePointXForCenter, dOnePointYForCenter,
					dMinXValue, dMaxXValue, dMinYValue, dMaxYValue,
					m_dDwellEndX, m_dDwellEndY);
			}
			else
			{
				DrawMCode(graphic, paint,
					dOnePointX, dOnePointY, dOnePointXForCenter, dOnePointYForCenter,
					dMinXValue, dMaxXValue, dMinYValue, dMaxYValue,
					m_dBottomEndX, m_dBottomEndY);
			}
		}

		public override double GetMinX()
		{
			return 0;
		}

		/// <summary>
		/// Smallest Y of the four corner points; the dwell end is left out.
		/// </summary>
		public override double GetMinY()
		{
			double dMinY = 0;
			dMinY = m_dBottomStartY;
			if (dMinY > m_dTopStartY)
			{
				dMinY = m_dTopStartY;
			}
			if (dMinY > m_dTopEndY)
			{
				dMinY = m_dTopEndY;
			}
			if (dMinY > m_dBottomEndY)
			{
				dMinY = m_dBottomEndY;
			}
			return dMinY;
		}

		/// <summary>
		/// Returns the value given to SetLastX rather than any point of the path, and stays 0 until
		/// it is set.
		/// </summary>
		public override double GetMaxX()
		{
			return m_dLastX;
		}

		/// <summary>
		/// Largest Y of the four corner points, again without the dwell end.
		/// </summary>
		public override double GetMaxY()
		{
			double dMinY = 0;
			dMinY = m_dBottomStartY;
			if (dMinY < m_dTopStartY)
			{
				dMinY = m_dTopStartY;
			}
			if (dMinY < m_dTopEndY)
			{
				dMinY = m_dTopEndY;
			}
			if (dMinY < m_dBottomEndY)
			{
				dMinY = m_dBottomEndY;
			}
			return dMinY;
		}
	}
	#endregion

	#region 波形のプレビュウをかきます。（切削ラインモード）
	/// <summary>
	/// Preview of one straight cut from start to end, with an optional marker at the end.
	/// </summary>
	public class SimuKisekiLinePainterFXV : SimuPainterBaseFXV
	{
		private double m_dStartX;
		private double m_dStartY;
		private double m_dEndX;
		private double m_dEndY;

		public void SetStartX(double dStartX)
		{
			m_dStartX = dStartX;
		}
		public void SetStartY(double dStartY)
		{
			m_dStartY = dStartY;
		}
		public void SetEndX(double dEndX)
		{
			m_dEndX = dEndX;
		}
		public void SetEndY(double dEndY)
		{
			m_dEndY = dEndY;
		}

		public SimuKisekiLinePainterFXV(): base()
		{
			m_dStartX = 0;
			m_dStartY = 0;
			m_dEndX = 0;
			m_dEndY = 0;
		}

		/// <summary>
		/// Draws the segment first and then the end marker, which appears only after
		/// SetMCode(true).
		/// </summary>
		override public void Draw(System.Drawing.Graphics graphic, System.Drawing.Color paint, double dOnePointX, double dOnePointY, double dOnePointXForCenter, double dOnePointYForCenter, double dMinXValue, double dMaxXValue, double dMinYValue, double dMaxYValue)
		{
			if(graphic == null)
				return;
			DrawLine(graphic, paint,
				dOnePointX, dOnePointY, dOnePointXForCenter, dOnePointYForCenter,
				dMinXValue, dMaxXValue, dMinYValue, dMaxYValue,
				m_dStartX, m_dStartY, m_dEndX, m_dEndY);
			DrawMCode(graphic, paint,
				dOnePointX, dOnePointY, dOnePointXForCenter, dOnePointYForCenter,
				dMinXValue, dMaxXValue, dMinYValue, dMaxYValue,
				m_dEndX, m_dEndY);
		}

		/// <summary>
		/// Each bound is the per-axis minimum or maximum of the two endpoints; on a tie the end
		/// value is returned, which is the same number.
		/// </summary>
		public override double GetMinX()
		{
			double dMinX = 0;
			if(m_dStartX < m_dEndX)
				dMinX = m_dStartX;
			else
				dMinX = m_dEndX;
			return dMinX;
		}

		public override double GetMinY()
		{
			double dMinY = 0;
			if(m_dStartY < m_dEndY)
				dMinY = m_dStartY;
			else
				dMinY = m_dEndY;
			return dMinY;
		}

		public override double GetMaxX()
		{
			double dMaxX = 0;
			if(m_dStartX > m_dEndX)
				dMaxX = m_dStartX;
			else
				dMaxX = m_dEndX;
			return dMaxX;
		}

		public override double GetMaxY()
		{
			double dMaxY = 0;
			if(m_dStartY > m_dEndY)
				dMaxY = m_dStartY;
			else
				dMaxY = m_dEndY;
			return dMaxY;
		}
	}
	#endregion
}
