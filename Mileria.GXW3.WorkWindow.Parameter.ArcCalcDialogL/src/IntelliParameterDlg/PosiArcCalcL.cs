/*
 * Fits an arc of a given radius into the corner between two consecutive positioning moves of one
 * axis, and returns integer addresses for both tangency points, the arc point nearest the corner
 * and the remaining move. Calc turns the moves into absolute points, validates them with
 * CheckPosiData, moves the corner to the origin, and sends a vertical segment to CalcSpecial and
 * any other case to CalcNormal. The geometry helpers return their results through ref parameters.
 * Calc then rounds, checks, shifts back and writes the outputs in absolute or relative form
 * according to each move's control data. Failures throw ArcCalcExceptionL with an ERROR_NO.
 */
using System;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
	/// <summary>
	/// ArcCalc
	/// </summary>
	public class PosiArcCalcL
	{
		/// <summary> Control data value of an absolute command </summary>
		private const uint POSI_CTRL_ABS = 10;

		/// <summary>
		/// Constructor
		/// </summary>
        /// <param name="lpUnitData">Unit data</param>
        /// <param name="iPosiDataNo">Positioning data no</param>
        /// <param name="iAxis">Axis</param>
        /// <param name="dwRadius">Radius</param>
        /// <param name="dwAddrX0">X address of the start point</param>
        /// <param name="dwAddrY0">Y address of the start point</param>
        /// <param name="dwAddrX1">X address of the first move</param>
        /// <param name="dwAddrY1">Y address of the first move</param>
        /// <param name="dwAddrX2">X address of the second move</param>
        /// <param name="dwAddrY2">Y address of the second move</param>
		public PosiArcCalcL(PosiUnitDataL lpUnitData, int iPosiDataNo, PosiCommonL.SRCH_AXIS_NO iAxis,
							int dwRadius, int dwAddrX0, int dwAddrY0, int dwAddrX1, int dwAddrY1,
							int dwAddrX2, int dwAddrY2)
		{
			// Values are stored as given. Relative-to-absolute conversion happens in Calc on local
			// copies, so these fields keep the raw increments that Calc's final sum check reads.
			this.m_lpUnitData = lpUnitData;
			this.m_iPosiDataNo = iPosiDataNo;
			this.m_iAxis = iAxis;
			this.m_dwRadius = dwRadius;
			this.m_dwAddrX0 = dwAddrX0;
			this.m_dwAddrY0 = dwAddrY0;
			this.m_dwAddrX1 = dwAddrX1;
			this.m_dwAddrY1 = dwAddrY1;
			this.m_dwAddrX2 = dwAddrX2;
			this.m_dwAddrY2 = dwAddrY2;
		}

		/// <summary>
		/// Calculate
		/// </summary>
        /// <param name="dwAddrX1">X address of the first tangency point (output)</param>
        /// <param name="dwAddrY1">Y address of the first tangency point (output)</param>
        /// <param name="dwAddrX2">X address of the second tangency point (output)</param>
        /// <param name="dwAddrY2">Y address of the second tangency point (output)</param>
        /// <param name="dwArcAddrX2">X address of the point on the arc (output)</param>
        /// <param name="dwArcAddrY2">Y address of the point on the arc (output)</param>
        /// <param name="dwAddrX3">X address of the remaining move (output)</param>
        /// <param name="dwAddrY3">Y address of the remaining move (output)</param>
		public void Calc(ref int dwAddrX1, ref int dwAddrY1, ref int dwAddrX2, ref int dwAddrY2,
							ref int dwArcAddrX2, ref int dwArcAddrY2, ref int dwAddrX3, ref int dwAddrY3)
		{
			// The three X values (start, first move, second move) go into dAX, dAY and dBX, and
			// the three Y values into dBY, dCY and dCZ. After the conversions below, dAY/dCY is
			// the corner and dBX/dCZ the end point.
			double dAX = (double)this.m_dwAddrX0;
			double dAY = (double)this.m_dwAddrX1;
			double dBX = (double)this.m_dwAddrX2;
			double dBY = (double)this.m_dwAddrY0;
			double dCY = (double)this.m_dwAddrY1;
			double dCZ = (double)this.m_dwAddrY2;
			double dRadius = (double)this.m_dwRadius;
			double dPY = 0;
			double dPZ = 0;
            
			// A relative first move is an offset from the start point, so adding X0/Y0 turns it
			// into the absolute corner.
			if (!this.IsABSCtrl(this.m_iPosiDataNo))
			{
				dAY += this.m_dwAddrX0;
				dCY += this.m_dwAddrY0;
			}

			// A relative second move is an offset from the corner. This block must run after the
			// one above, because it adds the corner that is now absolute.
			if (!this.IsABSCtrl(this.m_iPosiDataNo + 1))
			{
				dBX += dAY;
				dCZ += dCY;
			}

			// Checks PosiData.
			this.CheckPosiData(dAX, dAY, dBX, dBY, dCY, dCZ);

			// Moves the corner to the origin. (dAP, dAB) is the start point and (dBD, dBC) the end
			// point relative to the corner, so both segment lines pass through (0,0), as the
			// fillet routines expect.
			double dAP = dAX - dAY;
			double dAB = dBY - dCY;
			double dBD = dBX - dAY;
			double dBC = dCZ - dCY;
			double dHx = 0;
			double dHy = 0;
			double dETPa1x = 0;
			double dETPa1y = 0;
			double dETPa2x = 0;
			double dETPa2y = 0;

            // X0 equal to X1 makes the first segment vertical, where no slope can be formed, so
            // CalcSpecial handles it. The second branch covers the same case for the second
            // segment, swapping inputs and tangency outputs so that dETPa1 still lies on the first
            // segment. CheckPosiData has already rejected both segments being vertical.
            if (dAX == dAY)
            {
                CalcSpecial(
                    dAP, dAB,
                    dBD, dBC,
                    ref dHx, ref dHy,
                    ref dETPa1x, ref dETPa1y,
                    ref dETPa2x, ref dETPa2y, dRadius);
            }
            else if (dBX == dAY)
            {
                CalcSpecial(
                    dBD, dBC,
                    dAP, dAB,
                    ref dHx, ref dHy,
                    ref dETPa2x, ref dETPa2y,
                    ref dETPa1x, ref dETPa1y, dRadius);
            }
            else
            {
                this.CalcNormal(dAP, dAB, dBD, dBC,
                    ref dHx, ref dHy,
                    ref dETPa1x, ref dETPa1y,
                    ref dETPa2x, ref dETPa2y, dRadius);
            }

			int iHx = 0;
			int iHy = 0;
			int iETPa1x = 0;
			int iETPa1y = 0;
			int iETPa2x = 0;
			int iETPa2y = 0;
			// The rounded copies (half away from zero) serve only the collapse and closeness
			// checks below. The doubles stay unrounded for the later shift back to absolute.
			iHx = this.ConvertDoubleToInt(dHx);
			iHy = this.ConvertDoubleToInt(dHy);
			iETPa1x = this.ConvertDoubleToInt(dETPa1x);
			iETPa1y = this.ConvertDoubleToInt(dETPa1y);
			iETPa2x = this.ConvertDoubleToInt(dETPa2x);
			iETPa2y = this.ConvertDoubleToInt(dETPa2y);

			// If the arc point and the tangency points round to the same address, the arc has no
			// length at address resolution, which is reported as radius too small.
			if(iHx == iETPa1x && iHy == iETPa1y)
			{
				ArcCalcExceptionL exception = new ArcCalcExceptionL(ArcCalcExceptionL.ERROR_NO.RADIUS_IS_TOO_SMALL);
				throw exception;
			}
			if(iETPa2x == iHx && iETPa2y == iHy)
			{
				ArcCalcExceptionL exception = new ArcCalcExceptionL(ArcCalcExceptionL.ERROR_NO.RADIUS_IS_TOO_SMALL);
				throw exception;
			}
			if(iETPa1x == iETPa2x && iETPa1y == iETPa2y)
			{
				ArcCalcExceptionL exception = new ArcCalcExceptionL(ArcCalcExceptionL.ERROR_NO.RADIUS_IS_TOO_SMALL);
				throw exception;
			}

			// Checkona definite straight line
			this.CheckOnDefiniteStraightLine(dAP, dAB, dBD, dBC, dETPa1x, dETPa1y, dETPa2x, dETPa2y);

			// The arc point must differ from the second tangency point by more than one unit on
			// each axis separately. A gap of 1 or less on either axis throws, even when the other
			// axis differs widely.
			if(System.Math.Abs(iETPa2x - iHx) <= 1)
			{
				ArcCalcExceptionL exception = new ArcCalcExceptionL(ArcCalcExceptionL.ERROR_NO.RADIUS_IS_TOO_SMALL);
				throw exception;
			}
			if(System.Math.Abs(iETPa2y - iHy) <= 1)
			{
				ArcCalcExceptionL exception = new ArcCalcExceptionL(ArcCalcExceptionL.ERROR_NO.RADIUS_IS_TOO_SMALL);
				throw exception;
			}

			// A tangency point landing exactly on the start or end point means the arc uses up the
			// whole segment. The int is compared with the corner-local double, so only an exact
			// match triggers this.
			if(iETPa1x == dAP && iETPa1y == dAB)
			{
				ArcCalcExceptionL exception = new ArcCalcExceptionL(ArcCalcExceptionL.ERROR_NO.RADIUS_IS_TOO_BIG);
				throw exception;
			}
			if(iETPa2x == dBD && iETPa2y == dBC)
			{
				ArcCalcExceptionL exception = new ArcCalcExceptionL(ArcCalcExceptionL.ERROR_NO.RADIUS_IS_TOO_BIG);
				throw exception;
			}

			// Adds the absolute corner back, turning the corner-local results into absolute
			// addresses.
			dETPa1x += dAY;
			dETPa1y += dCY;
			dHx += dAY;
			dHy += dCY;
			dETPa2x += dAY;
			dETPa2y += dCY;

			dPY = 0;
			dPZ = 0;
			// The arc point and the two tangency points, each rounded, are passed to
			// SimuKisekiCtrlL.CalcCenter. A false result is reported as all points on the same
			// line.
			if(SimuKisekiCtrlL.CalcCenter(ConvertToDouble(dHx), ConvertToDouble(dHy), ConvertToDouble(dETPa1x), ConvertToDouble(dETPa1y),
											ConvertToDouble(dETPa2x), ConvertToDouble(dETPa2y), ref dPY, ref dPZ))
			{
			}
			else
			{
				ArcCalcExceptionL exception = new ArcCalcExceptionL(ArcCalcExceptionL.ERROR_NO.ALL_POINTS_ON_SAME_LINE);
				throw exception;
			}

			// With an absolute first move, the outputs are the absolute tangency points and arc
			// point, rounded again after the shift. Otherwise tangency 1 is relative to the start
			// point, and tangency 2 and the arc point are relative to tangency 1, each rounded
			// from the unrounded difference.
			if(this.IsABSCtrl(this.m_iPosiDataNo))
			{
				// Converts addresses.
				iHx = this.ConvertDoubleToInt(dHx);
				iHy = this.ConvertDoubleToInt(dHy);
				iETPa1x = this.ConvertDoubleToInt(dETPa1x);
				iETPa1y = this.ConvertDoubleToInt(dETPa1y);
				iETPa2x = this.ConvertDoubleToInt(dETPa2x);
				iETPa2y = this.ConvertDoubleToInt(dETPa2y);

				// Sets addresses.
				dwAddrX1 = iETPa1x;
				dwAddrY1 = iETPa1y;
				dwAddrX2 = iETPa2x;
				dwAddrY2 = iETPa2y;
				dwArcAddrX2 = iHx;
				dwArcAddrY2 = iHy;
			}
			else
			{
				// Sets addresses.
				dwAddrX1 = ConvertDoubleToInt(dETPa1x - dAX);
				dwAddrY1 = ConvertDoubleToInt(dETPa1y - dBY);
				dwAddrX2 = ConvertDoubleToInt(dETPa2x - dETPa1x);
				dwAddrY2 = ConvertDoubleToInt(dETPa2y - dETPa1y);
				dwArcAddrX2 = ConvertDoubleToInt(dHx - dETPa1x);
				dwArcAddrY2 = ConvertDoubleToInt(dHy - dETPa1y);
			}

			// For the remaining move, an absolute second move keeps its absolute end point, which
			// is already whole because it comes from int sums. A relative one becomes the end
			// point minus tangency 2.
			if(this.IsABSCtrl(this.m_iPosiDataNo + 1))
			{
				// Sets addresses.
				dwAddrX3 = (int)dBX;
				dwAddrY3 = (int)dCZ;
			}
			else
			{
				// Sets addresses.
				dwAddrX3 = ConvertDoubleToInt(dBX - dETPa2x);
				dwAddrY3 = ConvertDoubleToInt(dCZ - dETPa2y);

				// Rounding each relative output separately can make their sum miss the original
				// displacement by about a unit. The difference is folded into dwAddrX2/dwAddrY2 so
				// the moves still reach the same end point. Example: raw increments 100 and 141
				// sum to 241; outputs 96, 20 and 124 sum to 240, so dwAddrX2 becomes 21.
				int iSumXInc = 0;
				int iSumYInc = 0;
				iSumXInc = this.m_dwAddrX1 + this.m_dwAddrX2;
				iSumYInc = this.m_dwAddrY1 + this.m_dwAddrY2;
				if(this.IsABSCtrl(this.m_iPosiDataNo))
				{
					// With an absolute first move the sum is the absolute end point; the first
					// tangent is added so the check below compares it with tangent 2 plus the
					// remaining move.
					iSumXInc += dwAddrX1;
					iSumYInc += dwAddrY1;
				}
				if(iSumXInc != dwAddrX1 + dwAddrX2 + dwAddrX3)
				{
					dwAddrX2 = dwAddrX2 + (iSumXInc - (dwAddrX1 + dwAddrX2 + dwAddrX3));
				}
				if(iSumYInc != dwAddrY1 + dwAddrY2 + dwAddrY3)
				{
					dwAddrY2 = dwAddrY2 + (iSumYInc - (dwAddrY1 + dwAddrY2 + dwAddrY3));
				}
			}
		}

        /// <summary>
        /// Computes the fillet when neither segment is vertical. Each line through the origin gets
        /// two parallels at distance R. The four crossings of these parallels are the centres of
        /// the four circles of radius R tangent to both lines, one in each angle between them.
        /// SelectCenterPoint keeps one of them, and the arc point and tangency points follow from
        /// it.
        /// </summary>
        private void CalcNormal(double dAX, double dAY, double dBX, double dBY,
                                    ref double dHx, ref double dHy,
                                    ref double dETPa1x, ref double dETPa1y,
                                    ref double dETPa2x, ref double dETPa2y, double dRadius)
        {
            double dG1 = 0;
            double dB1 = 0;
            // The line through the origin and the far point has slope dAY/dAX and intercept zero.
            // dAX is nonzero here because the vertical case went to CalcSpecial.
            this.CalcLine(ref dG1, ref dB1, 0, dAX, 0, dAY);

            double dG2 = 0;
            double dB2 = 0;
            this.CalcLine(ref dG2, ref dB2, 0, dBX, 0, dBY);

            // A line y = g·x + b lies at distance |b|/sqrt(g²+1) from y = g·x. Intercepts of
            // ±sqrt(g²+1)·R therefore give the two parallels at distance R, one on each side.
            double dPda1 = System.Math.Sqrt(dG1 * dG1 + 1) * dRadius;
            double dPdb1 = -1 * dPda1;

            double dPda2 = System.Math.Sqrt(dG2 * dG2 + 1) * dRadius;
            double dPdb2 = -1 * dPda2;

            double dA1 = dG1;
            double dA2 = dG1;
            double dA3 = dG2;
            double dA4 = dG2;

            double dND1x = 0;
            double dND1y = 0;

            double dND2x = 0;
            double dND2y = 0;

            double dND3x = 0;
            double dND3y = 0;

            double dND4x = 0;
            double dND4y = 0;

            // ND1 to ND4 combine the offsets +/+, -/+, -/- and +/-. The slopes differ because
            // CheckPosiData rejected equal gradients. Example: start (0,0), corner (100,0), end
            // (200,100) and R 10 give slopes 0 and 1, with candidates near (-4.14,10),
            // (-24.14,-10), (4.14,-10) and (24.14,10).
            this.CalcPointOfIntersection(ref dND1x, ref dND1y, dA1, dA3, dPda1, dPda2);

            this.CalcPointOfIntersection(ref dND2x, ref dND2y, dA2, dA3, dPdb1, dPda2);

            this.CalcPointOfIntersection(ref dND3x, ref dND3y, dA2, dA4, dPdb1, dPdb2);

            this.CalcPointOfIntersection(ref dND4x, ref dND4y, dA1, dA4, dPda1, dPdb2);

            double dNx = 0;
            double dNy = 0;
            // Keeps the candidate that lies in the parallelogram spanned by the corner and the two
            // far points. In the example this is (-4.14,10), which gives tangency points (-4.14,0)
            // and (2.93,2.93).
            this.SelectCenterPoint(ref dNx, ref dNy, dND1x, dND1y, dND2x, dND2y, dND3x, dND3y, dND4x, dND4y, dAX, dAY, dBX, dBY, dG1, dG2);

            dHx = 0;
            dHy = 0;
            // The arc point is the point of the circle nearest the corner. For the example centre
            // it is about (-0.32,0.76).
            this.CalcHozyoPoint(ref dHx, ref dHy, dNx, dNy, dRadius);

            dETPa1x = 0;
            dETPa1y = 0;
            dETPa2x = 0;
            dETPa2y = 0;
            // Each tangency point is the foot of the perpendicular from the centre to that
            // segment's line.
            this.CalcPointOfTangency(ref dETPa1x, ref dETPa1y, dNx, dNy, dG1);
            this.CalcPointOfTangency(ref dETPa2x, ref dETPa2y, dNx, dNy, dG2);
        }

        /// <summary>
        /// Handles a vertical first line through the origin. Calc passes a zero first X in both of
        /// its calls, so dAX is 0 here. The centre sits R away from the vertical line, on one of
        /// the two parallels at distance R to the other line.
        /// </summary>
        private void CalcSpecial(double dAX, double dAY, double dBX, double dBY,
                                    ref double dHx, ref double dHy,
                                    ref double dETPa1x, ref double dETPa1y,
                                    ref double dETPa2x, ref double dETPa2y, double dRadius)
        {
            double dG2 = 0;
            double dB2 = 0;
            // The other line's slope; its X is nonzero because Calc has already routed the
            // vertical segment here.
            this.CalcLine(ref dG2, ref dB2, 0, dBX, 0, dBY);

            double dPda2 = System.Math.Sqrt(dG2 * dG2 + 1) * dRadius;
            double dPdb2 = -1 * dPda2;

            double dA3 = dG2;
            double dA4 = dG2;

            double dND1x = 0;

            double dND1y = 0;

            double dND3x = 0;
            double dND3y = 0;

            // Puts the centre R to the right when the other segment's far point is at or right of
            // the vertical line, and R to the left otherwise.
            if (dAX <= dBX)
            {
                dND1x = dAX + dRadius;
                dND3x = dAX + dRadius;
            }
            else
            {
                dND1x = dAX - dRadius;
                dND3x = dAX - dRadius;
            }

            // At that x, ND1 lies on the upper parallel and ND3 on the lower one.
            dND1y = dA3 * dND1x + dPda2;
            dND3y = dA4 * dND3x + dPdb2;

            double dNx = 0;
            double dNy = 0;

            dNx = dND1x;
            // When the vertical segment's far point lies below the other line, the centre is taken
            // on the lower side of that line, and otherwise on the upper side. The inner test
            // picks whichever of ND1 and ND3 lies on that side.
            if (dG2 * dAX + dB2 > dAY)
            {
                if (dG2 * dND1x + dB2 < dND1y)
                {
                    dNy = dND3y;
                }
                else
                {
                    dNy = dND1y;
                }
            }
            else
            {
                if (dG2 * dND1x + dB2 < dND1y)
                {
                    dNy = dND1y;
                }
                else
                {
                    dNy = dND3y;
                }
            }

            dHx = 0;
            dHy = 0;
            this.CalcHozyoPoint(ref dHx, ref dHy, dNx, dNy, dRadius);

            // The tangency on the vertical line keeps the line's x and takes the centre's y.
            dETPa1x = dAX;
            dETPa1y = dNy;

            dETPa2x = 0;
            dETPa2y = 0;
            this.CalcPointOfTangency(ref dETPa2x, ref dETPa2y, dNx, dNy, dG2);
        }

        /// <summary>
        /// Check if it's an absolute command
        /// </summary>
        /// <param name="iPosiDataNo">Positioning data no</param>
        /// <returns>true:Absolute Command false:Reletive Command</returns>
        private bool IsABSCtrl(int iPosiDataNo)
        {
            uint uiPosiData = 0;
            bool isAbsCtrl = false;

            // Reads the control value of the given data for this axis on every call. Only
            // POSI_CTRL_ABS counts as absolute; any other value is treated as relative.
            uiPosiData = this.m_lpUnitData.GetPosiCtrlData(this.m_iAxis, iPosiDataNo);
            if (POSI_CTRL_ABS == uiPosiData)
            {
                // Absolute command
                isAbsCtrl = true;
            }

            return isAbsCtrl;
        }

        /// <summary>
        /// Checks data for arcs. 
        /// </summary>
        /// <param name="dAddrX0">X0 data.</param>
        /// <param name="dAddrX1">X1 data.</param>
        /// <param name="dAddrX2">X2 data.</param>
        /// <param name="dAddrY0">Y0 data.</param>
        /// <param name="dAddrY1">Y1 data.</param>
        /// <param name="dAddrY2">Y2 data.</param>
        private void CheckPosiData(double dAddrX0, double dAddrX1, double dAddrX2, double dAddrY0, double dAddrY1, double dAddrY2)
        {
            uint uiData = UInt32.MaxValue;
            bool isTheSameGradient = false;
            ushort usAite1stAxis = 0;
            ushort usAite2ndAxis = 0;

            // Different axis ?
            usAite1stAxis = (ushort)(int)this.m_lpUnitData.GetPosiAiteAxisData(this.m_iAxis, this.m_iPosiDataNo);
            // Both data must return the same GetPosiAiteAxisData value, or DIFFERENT_AITE_AXIS is
            // thrown.
            usAite2ndAxis = (ushort)(int)this.m_lpUnitData.GetPosiAiteAxisData(this.m_iAxis, this.m_iPosiDataNo + 1);
            if(usAite1stAxis != usAite2ndAxis)
            {
                // Error
                ArcCalcExceptionL exception = new ArcCalcExceptionL(ArcCalcExceptionL.ERROR_NO.DIFFERENT_AITE_AXIS);
                throw exception;
            }

            // Checks pattern data.
            uiData = this.m_lpUnitData.GetPosiPatternData(this.m_iAxis, this.m_iPosiDataNo);
            // Only the first data's pattern is checked; 0 or UInt32.MaxValue is reported as
            // PATTERN_IS_END.
            if (0 == uiData || UInt32.MaxValue == uiData)
            {
                // Pattern data is END.
                ArcCalcExceptionL exception = new ArcCalcExceptionL(ArcCalcExceptionL.ERROR_NO.PATTERN_IS_END);
                throw exception;
            }

            // Checks addresses.
            if (dAddrX0 == dAddrX1 && dAddrY0 == dAddrY1)
            {
                // First can not not move.
                ArcCalcExceptionL exception = new ArcCalcExceptionL(ArcCalcExceptionL.ERROR_NO.FIRST_NOT_MOVE);
                throw exception;
            }
            else if (dAddrX1 == dAddrX2 && dAddrY1 == dAddrY2)
            {
                // Second can not not move.
                ArcCalcExceptionL exception = new ArcCalcExceptionL(ArcCalcExceptionL.ERROR_NO.SECOND_NOT_MOVE);
                throw exception;
            }
            else if (dAddrX0 == dAddrX1 && dAddrX1 == dAddrX2)
            {
                // All three X values are equal, so both segments lie on one vertical line.
                isTheSameGradient = true;
            }
            else if (dAddrX0 != dAddrX1 && dAddrX1 != dAddrX2)
            {
                // Slopes are compared only when neither segment is vertical, so there is no
                // division by zero. Exact equality is required, and a reversal along the same line
                // also has equal slopes. A vertical segment paired with a non-vertical one falls
                // through as valid.
                double dGradient0 = 0;
                double dGradient1 = 0;

                dGradient0 = (dAddrY1 - dAddrY0) / (dAddrX1 - dAddrX0);
                dGradient1 = (dAddrY2 - dAddrY1) / (dAddrX2 - dAddrX1);
                if (dGradient0 == dGradient1)
                {
                    isTheSameGradient = true;
                }
            }

            if (isTheSameGradient == true)
            {
                // Can not Calc same straight line
                ArcCalcExceptionL exception = new ArcCalcExceptionL(ArcCalcExceptionL.ERROR_NO.SAME_STRAIGHT_LINE);
                throw exception;
            }
        }

        /// <summary>
        /// Cals line
        /// </summary>
        /// <param name="dGradient">Gradient</param>
        /// <param name="dIntercept">Intercept</param>
        /// <param name="dX1">X1</param>
        /// <param name="dX2">X2</param>
        /// <param name="dY1">Y1</param>
        /// <param name="dY2">Y2</param>
        private void CalcLine(ref double dGradient, ref double dIntercept, double dX1, double dX2, double dY1, double dY2)
        {
            // A vertical pair yields slope and intercept 0. Callers avoid this case because
            // vertical segments go to CalcSpecial.
            if (dX1 != dX2)
            {
                dGradient = (dY1 - dY2) / (dX1 - dX2);
                dIntercept = dY2 - dGradient * dX2;
            }
            else
            {
                dGradient = 0;
                dIntercept = 0;
            }
        }

        /// <summary>
        /// Calcs point of intersection
        /// </summary>
        /// <param name="dX">X</param>
        /// <param name="dY">Y</param>
        /// <param name="dA1">A1</param>
        /// <param name="dA2">A2</param>
        /// <param name="dB1">B1</param>
        /// <param name="dB2">B2</param>
        private void CalcPointOfIntersection(ref double dX, ref double dY, double dA1, double dA2, double dB1, double dB2)
        {
            // Intersection of y = dA1·x + dB1 and y = dA2·x + dB2, with dY being dA1·dX + dB1
            // rearranged. Example: y = 10 and y = x + 14.14 meet at x = -4.14.
            dX = (dB2 - dB1) / (dA1 - dA2);
            dY = (dA2 * dB1 - dA1 * dB2) / (dA2 - dA1);
        }

        /// <summary>
        /// Selects center point.
        /// </summary>
        private void SelectCenterPoint(ref double dNx, ref double dNy,
                                double dND1x, double dND1y, double dND2x, double dND2y, double dND3x, double dND3y, double dND4x, double dND4y,
                                double dAX, double dAY, double dBX, double dBY, double dOAa, double dOAb)
        {
            // ConvertToPolarCoordinates scales its y result by the first slope, so a zero first
            // slope would flatten every y to 0. The slopes are swapped so the nonzero one comes
            // first; after CheckPosiData they cannot both be 0.
            double dCoordinateAxis1 = 0;
            double dCoordinateAxis2 = 0;
            if (0 != dOAa)
            {
                dCoordinateAxis1 = dOAa;
                dCoordinateAxis2 = dOAb;
            }
            else
            {
                dCoordinateAxis1 = dOAb;
                dCoordinateAxis2 = dOAa;
            }

            double dANDx = 0;
            double dANDy = 0;
            double dBNDx = 0;
            double dBNDy = 0;
            double dCNDx = 0;
            double dCNDy = 0;
            double dDNDx = 0;
            double dDNDy = 0;
            double dATx = 0;
            double dATy = 0;
            double dBTx = 0;
            double dBTy = 0;
            // In these coordinates the start point maps to (0, its y) and the end point to (its x,
            // 0), or the reverse after a swap. This is why the two branches below pass different
            // bounds to IsComprehend.
            this.ConvertToPolarCoordinates(ref dANDx, ref dANDy, dCoordinateAxis1, dCoordinateAxis2, dND1x, dND1y);
            this.ConvertToPolarCoordinates(ref dBNDx, ref dBNDy, dCoordinateAxis1, dCoordinateAxis2, dND2x, dND2y);
            this.ConvertToPolarCoordinates(ref dCNDx, ref dCNDy, dCoordinateAxis1, dCoordinateAxis2, dND3x, dND3y);
            this.ConvertToPolarCoordinates(ref dDNDx, ref dDNDy, dCoordinateAxis1, dCoordinateAxis2, dND4x, dND4y);
            this.ConvertToPolarCoordinates(ref dATx, ref dATy, dCoordinateAxis1, dCoordinateAxis2, dAX, dAY);
            this.ConvertToPolarCoordinates(ref dBTx, ref dBTy, dCoordinateAxis1, dCoordinateAxis2, dBX, dBY);

            if (0 != dOAa)
            {
                // dOAa != 0
                // Checks esxistence of candidates.
                if(this.IsComprehend(dATy, dBTx, dANDx, dANDy))
                {
                    dNx = dND1x;
                    dNy = dND1y;
                }
                else if(this.IsComprehend(dATy, dBTx, dBNDx, dBNDy))
                {
                    dNx = dND2x;
                    dNy = dND2y;
                }
                else if(this.IsComprehend(dATy, dBTx, dCNDx, dCNDy))
                {
                    dNx = dND3x;
                    dNy = dND3y;
                }
                else if(this.IsComprehend(dATy, dBTx, dDNDx, dDNDy))
                {
                    dNx = dND4x;
                    dNy = dND4y;
                }
                else
                {
                    // No candidate.
                    ArcCalcExceptionL exception = new ArcCalcExceptionL(ArcCalcExceptionL.ERROR_NO.RADIUS_IS_TOO_BIG);
                    throw exception;
                }
            }
            else
            {
                // dOAa == 0
                // Checks esxistence of candidates.
                if(this.IsComprehend(dBTy, dATx, dANDx, dANDy))
                {
                    dNx = dND1x;
                    dNy = dND1y;
                }
                else if(this.IsComprehend(dBTy, dATx, dBNDx, dBNDy))
                {
                    dNx = dND2x;
                    dNy = dND2y;
                }
                else if(this.IsComprehend(dBTy, dATx, dCNDx, dCNDy))
                {
                    dNx = dND3x;
                    dNy = dND3y;
                }
                else if(this.IsComprehend(dBTy, dATx, dDNDx, dDNDy))
                {
                    dNx = dND4x;
                    dNy = dND4y;
                }
                else
                {
                    // No candidate.
                    ArcCalcExceptionL exception = new ArcCalcExceptionL(ArcCalcExceptionL.ERROR_NO.RADIUS_IS_TOO_BIG);
                    throw exception;
                }
            }
        }

        /// <summary>
        /// Converts to polar coordinates.
        /// </summary>
        private void ConvertToPolarCoordinates(ref double dX, ref double dY,
                                    double dCoordinateAxis1, double dCoordinateAxis2, double dTargetX, double dTargetY)
        {
            // X = (Y - a1 * X) / (a2 - a1)
            // Y = (a1 * a2 * X - a1 * Y) / (a2 - a1)
            dX = (dTargetY - dCoordinateAxis1 * dTargetX) / (dCoordinateAxis2 - dCoordinateAxis1);
            // The target is written as p·(1, a2) + q·(1, a1); dX is p and dY is a1·q, that is, the
            // x extent of its part along the second slope and the y extent of its part along the
            // first. Example with a1 = 1 and a2 = 0: (-4.14, 10) becomes (-14.14, 10).
            dY = (dCoordinateAxis1 * dCoordinateAxis2 * dTargetX - dCoordinateAxis1 * dTargetY) / (dCoordinateAxis2 - dCoordinateAxis1);
        }

        /// <summary>
        /// Confirms whether the point is within the range
        /// </summary>
        private bool IsComprehend(double dAY, double dBX, double dNDx, double dNDy)
        {
            bool bRet = false;

            // The four blocks cover the sign combinations of the two bounds. Together they accept
            // the point when dNDx lies between 0 and dBX and dNDy between 0 and dAY, ends
            // included, with a zero bound counting as nonnegative. Example: bounds 100 and -100
            // accept (-14.14, 10) through the second block.
            if (0 <= dAY && 0 <= dBX && dBX >= dNDx && 0 <= dNDx && dAY >= dNDy && 0 <= dNDy)
            {
                bRet = true;
            }

            if (0 <= dAY && 0 > dBX && dBX <= dNDx && 0 >= dNDx && dAY >= dNDy && 0 <= dNDy)
            {
                bRet = true;
            }

            if (0 > dAY && 0 > dBX && dBX <= dNDx && 0 >= dNDx && dAY <= dNDy && 0 >= dNDy)
            {
                bRet = true;
            }

            if (0 > dAY && 0 <= dBX && dBX >= dNDx && 0 <= dNDx && dAY <= dNDy && 0 >= dNDy)
            {
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// Calcs hozyo point.
        /// </summary>
        private void CalcHozyoPoint(ref double dX, ref double dY, double dNx, double dNy, double dRadius)
        {
            // L is the centre's distance from the corner. Stepping L - R from the origin toward
            // the centre lands on the circle at its point nearest the corner.
            double dL = System.Math.Sqrt(dNx * dNx + dNy * dNy);
            dX = dNx * (dL - dRadius) / dL;
            dY = dNy * (dL - dRadius) / dL;
        }

        /// <summary>
        /// Calcs point of tangency.
        /// </summary>
        private void CalcPointOfTangency(ref double dX, ref double dY, double dNx, double dNy, double dLineA)
        {
            double dA = dLineA;
            // dB is the line's intercept in coordinates centred on N. The two formulas give the
            // foot of the perpendicular from N, and adding N back returns it to the corner frame.
            // Example: slope 1 and N (-4.14, 10) give dB = -14.14, an offset of (7.07, -7.07) and
            // a tangency point of (2.93, 2.93).
            double dB = -1 * dNy + dLineA * dNx;

            dX = -1 * dA * dB / (dA * dA + 1);
            dY = -1 * dA * dA * dB / (dA * dA + 1) + dB;
            dX = dX + dNx;
            dY = dY + dNy;
        }

        /// <summary>
        /// Checkona definite straight line
        /// </summary>
        /// <param name="dAX">dAX</param>
        /// <param name="dAY">dAY</param>
        /// <param name="dBX">dBX</param>
        /// <param name="dBY">dBY</param>
        /// <param name="dOATangencyX">dRightTopX</param>
        /// <param name="dOATangencyY">dRightTopY</param>
        /// <param name="dOBTangencyX">dRightBottomX</param>
        /// <param name="dOBTangencyY">dRightBottomY</param>
        private void CheckOnDefiniteStraightLine(double dAX, double dAY, double dBX, double dBY,
                                                    double dOATangencyX, double dOATangencyY,
                                                    double dOBTangencyX, double dOBTangencyY)
        {
            double dOATangencyXPoint = dOATangencyX;
            double dOATangencyYPoint = dOATangencyY;
            
            double dOBTangencyXPoint = dOBTangencyX;
            double dOBTangencyYPoint = dOBTangencyY;

            // Each axis of each tangency point, after rounding, must lie between the corner (0)
            // and the far point of its own segment.
            this.CheckOnDefiniteStraightLine(this.ConvertToDouble(dAX), this.ConvertToDouble(dOATangencyXPoint));
            this.CheckOnDefiniteStraightLine(this.ConvertToDouble(dAY), this.ConvertToDouble(dOATangencyYPoint));

            this.CheckOnDefiniteStraightLine(this.ConvertToDouble(dBX), this.ConvertToDouble(dOBTangencyXPoint));
            this.CheckOnDefiniteStraightLine(this.ConvertToDouble(dBY), this.ConvertToDouble(dOBTangencyYPoint));
        }

        /// <summary>
        /// Checkona definite straight line
        /// </summary>
        /// <param name="dDefiniteStraightLinePoint">dDefiniteStraightLinePoint</param>
        /// <param name="dCheckPoint">Point to be checked</param>
        private void CheckOnDefiniteStraightLine(double dDefiniteStraightLinePoint, double dCheckPoint)
        {
            // When the far coordinate is 0, the tangency coordinate must also be 0. Otherwise it
            // must share the far coordinate's sign (else radius too small) and must not pass
            // beyond it (else radius too big). Example: with far x = -100, a tangency of -4
            // passes, -120 is too big and 3 is too small.
            if (0 == dDefiniteStraightLinePoint)
            {
                // RightTopX == 0
                if (0 != dCheckPoint)
                {
                    // RadiusIsTooLarge
                    ArcCalcExceptionL exception = new ArcCalcExceptionL(ArcCalcExceptionL.ERROR_NO.RADIUS_IS_TOO_BIG);
                    throw exception;
                }
            }
            else if (0 < dDefiniteStraightLinePoint)
            {
                if (0 > dCheckPoint)
                {
                    // RadiusIsTooSmall
                    ArcCalcExceptionL exception = new ArcCalcExceptionL(ArcCalcExceptionL.ERROR_NO.RADIUS_IS_TOO_SMALL);
                    throw exception;
                }
                else if (dDefiniteStraightLinePoint < dCheckPoint)
                {
                    // RadiusIsTooLarge
                    ArcCalcExceptionL exception = new ArcCalcExceptionL(ArcCalcExceptionL.ERROR_NO.RADIUS_IS_TOO_BIG);
                    throw exception;
                }
            }
            else
            {
                if (0 < dCheckPoint)
                {
                    // RadiusIsTooSmall
                    ArcCalcExceptionL exception = new ArcCalcExceptionL(ArcCalcExceptionL.ERROR_NO.RADIUS_IS_TOO_SMALL);
                    throw exception;
                }
                else if (dDefiniteStraightLinePoint > dCheckPoint)
                {
                    // RadiusIsTooLarge
                    ArcCalcExceptionL exception = new ArcCalcExceptionL(ArcCalcExceptionL.ERROR_NO.RADIUS_IS_TOO_BIG);
                    throw exception;
                }
            }
        }

        /// <summary>
        /// Converts to double.
        /// </summary>
        /// <param name="dValue">Value to be converted.</param>
        /// <returns>Converted value</returns>
        private double ConvertToDouble(double dValue)
        {
            // Adds 0.5 and drops everything from the first '.' in the formatted text, which rounds
            // positive values half up: 2.6 becomes 3.1 and then 3, while 2.4 becomes 2.9 and then
            // 2.
            dValue = dValue + 0.5;
            string strValue = "";
            strValue = System.Convert.ToString(dValue, Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);
            int uiStrIndex = strValue.IndexOf(".");
            if (-1 != uiStrIndex)
            {
                strValue = strValue.Substring(0, uiStrIndex);
            }
            return System.Convert.ToDouble(strValue, Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);
        }

        /// <summary>
        /// Converts double to int.
        /// </summary>
        /// <param name="dValue">Value to be converted.</param>
        /// <returns>Converted value</returns>
        private int ConvertDoubleToInt(double dValue)
        {
            // Rounds half away from zero before the truncating cast: 2.5 gives 3, and -4.14 gives
            // -4.64 and then -4. Values outside the int range throw RADIUS_IS_TOO_BIG.
            if (0 <= dValue)
            {
                 dValue = dValue + 0.5;
            }
            else
            {
                 dValue = dValue - 0.5;
            }

            if (int.MaxValue < dValue)
            {
                // RadiusIsTooLarge
                ArcCalcExceptionL exception = new ArcCalcExceptionL(ArcCalcExceptionL.ERROR_NO.RADIUS_IS_TOO_BIG);
                throw exception;
            }
            if (int.MinValue > dValue)
            {
                // RadiusIsTooLarge
                ArcCalcExceptionL exception = new ArcCalcExceptionL(ArcCalcExceptionL.ERROR_NO.RADIUS_IS_TOO_BIG);
                throw exception;
            }
            int iValue = (int)dValue;
            return (int)iValue;
        }

        /// <summary>
        /// The unit data is queried on every IsABSCtrl and CheckPosiData call. m_iPosiDataNo names
        /// the first move and m_iPosiDataNo + 1 the second; the address fields keep the raw values
        /// passed to the constructor.
        /// </summary>
        Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg.PosiUnitDataL m_lpUnitData = null;
		private int m_iPosiDataNo = 0;
        private PosiCommonL.SRCH_AXIS_NO m_iAxis;
		private int m_dwRadius = 0;
		private int m_dwAddrX0 = 0;
		private int m_dwAddrY0 = 0;
		private int m_dwAddrX1 = 0;
		private int m_dwAddrY1 = 0;
		private int m_dwAddrX2 = 0;
		private int m_dwAddrY2 = 0;
	}
}
