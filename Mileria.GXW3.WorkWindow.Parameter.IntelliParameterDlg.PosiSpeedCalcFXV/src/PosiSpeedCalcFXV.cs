/*
 * Computes the speed that moves an axis a given distance in a given time, where acceleration and
 * deceleration take time proportional to the speed reached relative to a speed limit. Calc solves
 * this as a quadratic and returns a root when one exists and stays within the limit. Otherwise it
 * throws PosiSpeedCalcExceptionFXV with a reason code. When no root exists, it uses CalcMinTime,
 * which relies on CalcRealAccDecTime, to report the shortest time the distance needs, together
 * with the longest distance reachable in the given time.
 */
using System;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    public class PosiSpeedCalcFXV
    {
        /// <summary>
        /// Only MINUTE changes the scaling in Calc; any other value is treated like SECOND.
        /// </summary>
        public enum TIME_UNIT
        {
            MINUTE = 1,
            SECOND = 2
        }

        private PosiUnitDataFXV m_lpUnitData; // PosiUnitDataFXV
        private PosiCommonFXV.SRCH_AXIS_NO m_iAxis; 
        private double m_dSpeedLimit;
        private UInt64 m_dwAccTime;
        private UInt64 m_dwDecTime;
        private UInt64 m_dwTime;
        private double m_dDistance;
        private TIME_UNIT m_iTimeUnit;

        public PosiSpeedCalcFXV
        (
            PosiUnitDataFXV lpUnitData,
            PosiCommonFXV.SRCH_AXIS_NO iAxis, 
            double dSpeedLimit,
            UInt64 dwAccTime,
            UInt64 dwDecTime,
            UInt64 dwTime,
            double dDistance,
            TIME_UNIT iTimeUnit
        )
        {
            m_lpUnitData = lpUnitData;
            m_iAxis = iAxis;
            m_dSpeedLimit = dSpeedLimit;
            m_dwAccTime = dwAccTime;
            m_dwDecTime = dwDecTime;
            m_dwTime = dwTime;
            m_dDistance = dDistance;
            m_iTimeUnit = iTimeUnit;
        }

        /// <summary>
        /// Solves S = V·T − V²·(TA+TD)/(2·SpeedLimit) for V, where V0, V1 and V2 hold
        /// (TA+TD)/SpeedLimit, −T and 2S, and V3 is the discriminant. Example: TA = TD = 100, limit
        /// 10, T = 1000 and S = 5000 give V0 = 20, V3 = 800,000 and roots of about 94.72 and 5.28;
        /// 5.28 is returned because it is below the limit.
        /// </summary>
        public double Calc()
        {
            double res = 0;

            double SpeedLimit;
            double TA;
            double TD;
            double T;
            double S;

            double V;
            double V4;
            double V0;
            double V1;
            double V2;
            double V3;

            V = V4 = V0 = V1 = V2 = 0;
            SpeedLimit = m_dSpeedLimit;
            TA = m_dwAccTime;
            TD = m_dwDecTime;
            T = m_dwTime;
            S = m_dDistance;

            if (0 != SpeedLimit)
            {
                V0 = (TA + TD) / SpeedLimit;
            }

            V1 = -1.0 * T;
            V2 = 2.0 * S;

            V3 = V1 * V1 - V0 * V2;

            if (0 < V3 )
            {
                double V99;

                V99 = Math.Sqrt( V1 * V1 - V0 * V2 );
                V = ( -1.0 * V1 + V99 ) / V0;
                V4 = ( -1.0 * V1 - V99 ) / V0;

                // The check reduces to V·(TA+TD)/SpeedLimit being nonnegative. Because the smaller
                // root V4 is tested second, it replaces V whenever both pass.
                if( ( T >= T - ( V * TA / SpeedLimit ) - ( V * TD / SpeedLimit ) ) )
                {
                    res = V;
                }

                if( ( T >= T - ( V4 * TA / SpeedLimit ) - ( V4 * TD / SpeedLimit ) ) )
                {
                    res = V4;
                }
            }
            else if( 0 == V3 )
            {
                // A zero discriminant leaves the single root T/V0.
                res = -1.0 * V1 / V0;
            }
            else
            {
                // With no real root, the distance cannot be covered in time T. Example: TA = TD =
                // 100, limit 10, T = 100 and S = 5000 give a minimum time of 600 and a maximum
                // distance of 250, so DO_CHANGE_DISTANCE_OR_TIME is thrown with those figures.
                double dMinTime = CalcMinTime
                (
                    TA,
                    TD
                );

                // When the acceleration and deceleration ramps alone exceed the distance,
                // CalcMinTime returns -1 and the time falls back to √(2S·(TA+TD)/SpeedLimit).
                if (0 > dMinTime)
                {
                    dMinTime = Math.Sqrt(V0 * V2);
                }

                // The bound keeps the time within a 32-bit int before the int cast below.
                if (2147483647 < dMinTime)
                {
                    throw new PosiSpeedCalcExceptionFXV(PosiSpeedCalcExceptionFXV.ERROR_NO.MIN_TIME_OVER_INT_MAX);
                }

                // Rounds up when there is a fraction: 12.3 becomes 13.3, which the later UInt64
                // cast truncates to 13.
                int iMinTime = (int)dMinTime;
                if (iMinTime < dMinTime)
                {
                    dMinTime++;
                }

                // T²/(2·V0) is the distance at which the discriminant reaches zero, which is the
                // largest distance coverable in time T. Below 1, only the distance-change code is
                // raised.
                double dMaxDistance = V1 * V1 / (2.0 * V0);

                if (1 > dMaxDistance)
                {
                    throw new PosiSpeedCalcExceptionFXV(PosiSpeedCalcExceptionFXV.ERROR_NO.DO_CHANGE_DISTANCE, (UInt64)dMinTime, (UInt64)dMaxDistance, m_iAxis, m_lpUnitData);
                }

                throw new PosiSpeedCalcExceptionFXV(PosiSpeedCalcExceptionFXV.ERROR_NO.DO_CHANGE_DISTANCE_OR_TIME, (UInt64)dMinTime, (UInt64)dMaxDistance, m_iAxis, m_lpUnitData);
            } // end else

            // Speed and limit are multiplied by the same factor, 60,000 for MINUTE and 1,000
            // otherwise, so the check is equivalent to res exceeding SpeedLimit.
            double HzSpeed = 0;
            if (TIME_UNIT.MINUTE == m_iTimeUnit)
            {
                HzSpeed = res * 1000.0 * 60.0;
            }
            else
            {
                HzSpeed = res * 1000.0;
            }

            double HzSpeedLimit = 0;
            if (TIME_UNIT.MINUTE == m_iTimeUnit)
            {
                HzSpeedLimit = SpeedLimit * 1000.0 * 60.0;
            }
            else
            {
                HzSpeedLimit = SpeedLimit * 1000.0;
            }

            if (HzSpeed > HzSpeedLimit)
            {
                throw new PosiSpeedCalcExceptionFXV(PosiSpeedCalcExceptionFXV.ERROR_NO.EXCEED_SPEED_LIMIT);
            }

            return res;

        } // end Calc

		/// <summary>
		/// Returns the acceleration time plus the deceleration time plus the cruise time for the
		/// remaining distance at the speed limit. It returns -1 when the two ramps, each covering
		/// time·limit/2, already exceed the distance. Example: times 100 and 100, limit 10 and
		/// distance 5000 give ramps of 500 each, so the result is 200 + 4000/10 = 600.
		/// </summary>
		public double CalcMinTime(double dAccTime, double dDecTime)
		{
			double dPosiTime = 0;

			double dRealAccTime = 0;
			double dRealDecTime = 0;
			double dAccMoveDist = 0;
			double dDecMoveDist = 0;
			double dTemp = 0;

			dRealAccTime = CalcRealAccDecTime(dAccTime, m_dSpeedLimit, m_dSpeedLimit);
			dRealDecTime = CalcRealAccDecTime(dDecTime, m_dSpeedLimit, m_dSpeedLimit);

			dAccMoveDist = dRealAccTime * m_dSpeedLimit / 2;
			dDecMoveDist = dRealDecTime * m_dSpeedLimit / 2;

			if ((dAccMoveDist + dDecMoveDist) > m_dDistance)
			{
				dPosiTime = -1;
			}
			else
			{
				dTemp = m_dDistance - (dAccMoveDist + dDecMoveDist);
				dPosiTime = dRealAccTime + dRealDecTime + (dTemp / m_dSpeedLimit);
			}

			return dPosiTime;
		}

		/// <summary>
		/// Works the other way from CalcMinTime: it gives the distance covered in dTime when
		/// cruising at the limit between full ramps, or -1 when dTime is shorter than the two ramp
		/// times combined. Example: times 100 and 100, limit 10 and dTime 600 give 400·10 + 500 +
		/// 500 = 5000.
		/// </summary>
		public double CalcMaxDistance(double dAccTime, double dDecTime, double dTime)
		{
			double dMaxDistance = 0.0;
			double TA3 = 0;
			double B4a = 0;
			double TD3 = 0;
			double B5a = 0;
			double B6a = 0;

			TA3 = CalcRealAccDecTime(dAccTime, m_dSpeedLimit, m_dSpeedLimit);
			TD3 = CalcRealAccDecTime(dDecTime, m_dSpeedLimit, m_dSpeedLimit);

			B4a = TA3 * m_dSpeedLimit / 2;
			B5a = TD3 * m_dSpeedLimit / 2;
			B6a = dTime - TA3 - TD3;

			if (0 <= B6a)
			{
				dMaxDistance = B6a * m_dSpeedLimit;
				dMaxDistance = dMaxDistance + B4a + B5a;
			}
			else
			{
				return -1;
			}

			return dMaxDistance;
		}

		/// <summary>
		/// Scales a ramp time by the ratio of a speed to the limit. The callers in this class pass
		/// the limit as both values, so the time comes back unchanged for a nonzero limit.
		/// </summary>
		public double CalcRealAccDecTime( double dAccDecTime, double dSpeed, double dLimitSpeed )
		{
			double dAnswer = 0;

			dAnswer = (double) dAccDecTime * ( dSpeed / (double)dLimitSpeed );

			return dAnswer;
		}

	} // end class
} // end namespace
