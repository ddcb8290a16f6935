/*
 * Carries a failed positioning-speed calculation as an exception: an error code plus, for the
 * distance-related codes, the minimum time, the reachable distance, the axis and the unit data
 * needed to render them. GetErrorMessage turns the code into localized text from the string
 * resource. For the distance-or-time case it routes the distance through ChangeDistance and the
 * unit data, so the figure is printed in the axis's units. The short constructor leaves the unit
 * data null, so only codes whose message needs no unit data should be raised with it.
 */
using System;
using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    public class PosiSpeedCalcExceptionFXV : Exception
    {
        /// <summary>
        /// Reason codes, each of which selects a different message in GetErrorMessage.
        /// </summary>
        public enum ERROR_NO 
        {
            DO_CHANGE_DISTANCE = 0,        //	移動量の変更が必要です。 
            DO_CHANGE_DISTANCE_OR_TIME,    //	移動量または移動時間の変更が必要です。
            EXCEED_SPEED_LIMIT,            //	速度が速度制限を超えました。
            SPEED_IS_ZERO,                 //	速度が算出されませんでした。
            MIN_TIME_OVER_INT_MAX          //	5ｻｲｸﾙ中の最も遅い時間が最大値(0x7FFFFFFF)では足りません。
        }

        /// <summary>
        /// Zero time and distance are stored when the short constructor is used, because those
        /// codes print no figures.
        /// </summary>
        public const UInt64 TIME_DEFAULT_VALUE = 0;
        public const UInt64 DISTANCE_DEFAULT_VALUE = 0;

        private PosiUnitDataFXV m_lpUnitData; // PosiUnitData
        private PosiCommonFXV.SRCH_AXIS_NO m_iAxis;
        private ERROR_NO m_iErrorNo;
        private UInt64 m_dwTime;
	    private UInt64 m_dwDistance;

        /// <summary>
        /// Used for codes whose message is fixed text; the axis defaults to the first axis.
        /// </summary>
        public PosiSpeedCalcExceptionFXV(ERROR_NO iErrorNo)
        {
            m_lpUnitData = null;
            m_iAxis = PosiCommonFXV.SRCH_AXIS_NO.SRCH_AXIS1;
            m_iErrorNo = iErrorNo;
            m_dwTime = TIME_DEFAULT_VALUE;
            m_dwDistance = DISTANCE_DEFAULT_VALUE;
        }

        public PosiSpeedCalcExceptionFXV(ERROR_NO iErrorNo, UInt64 dwTime, UInt64 dwDistance, PosiCommonFXV.SRCH_AXIS_NO iAxis, PosiUnitDataFXV lpUnitData)
        {
            m_lpUnitData = lpUnitData;
            m_iAxis = iAxis;
            m_iErrorNo = iErrorNo;
            m_dwTime = dwTime;
            m_dwDistance = dwDistance;
        }

        public PosiSpeedCalcExceptionFXV(PosiSpeedCalcExceptionFXV posiSpeedCalcException)
        {
            if (this != posiSpeedCalcException)
            {
                m_iErrorNo = posiSpeedCalcException.m_iErrorNo;
                m_dwTime = posiSpeedCalcException.m_dwTime;
                m_dwDistance = posiSpeedCalcException.m_dwDistance;
                m_iAxis = posiSpeedCalcException.m_iAxis;
                m_lpUnitData = posiSpeedCalcException.m_lpUnitData;
            }
        }

        public ERROR_NO GetErrorNo()
        {
            return m_iErrorNo;
        }

        /// <summary>
        /// DO_CHANGE_DISTANCE fills only the time into its format string.
        /// DO_CHANGE_DISTANCE_OR_TIME also fills in the converted distance and its unit text, so it
        /// needs unit data. Any code not listed yields an empty string.
        /// </summary>
        public string GetErrorMessage()
        {

            string lpszReason = "";
            StringResource loSR = StringResource.Instance;

            switch (m_iErrorNo)
            {
                case ERROR_NO.DO_CHANGE_DISTANCE:
                    lpszReason = string.Format(loSR.GetString(GXW3StringID.ID_S_20014_CAN_POSI_DLG_RESON_4), m_dwTime);

                    break;

                case ERROR_NO.DO_CHANGE_DISTANCE_OR_TIME:
                    lpszReason = string.Format(loSR.GetString(GXW3StringID.ID_S_20001_CAN_POSI_DLG_RESON_1), m_dwTime
                        , m_lpUnitData.GetDWORDValueStr( (int) ChangeDistance( m_dwDistance ), m_iAxis, 1 )
                        , m_lpUnitData.GetPosiAddrUnitStr( m_iAxis, 1 ) );
                    break; 
                case ERROR_NO.EXCEED_SPEED_LIMIT:
                    lpszReason = loSR.GetString(GXW3StringID.ID_S_20002_CAN_POSI_DLG_RESON_2);
                    break;
                case ERROR_NO.SPEED_IS_ZERO:
                    lpszReason = loSR.GetString(GXW3StringID.ID_S_20003_CAN_POSI_DLG_RESON_3);
                    break;
                case ERROR_NO.MIN_TIME_OVER_INT_MAX:
                    lpszReason = loSR.GetString(GXW3StringID.ID_S_20015_CAN_POSI_DLG_RESON_5);
                    break;
                default:
                    break;
            }
            
            return lpszReason;
        }

        /// <summary>
        /// Scales a distance by the axis's unit setting, read from the unit data. Unit 0 multiplies
        /// by 10,000, units 1 and 2 multiply by 100,000, and unit 3 or any other value leaves the
        /// distance unchanged. For example, a distance of 250 becomes 2,500,000 at unit 0 and
        /// 25,000,000 at unit 1.
        /// </summary>
        public UInt64 ChangeDistance( UInt64 dwDistance )
        {
            int iUnitNow = 3;
            UInt32 dwDegree10Times =  0x7fffffff;

            iUnitNow = m_lpUnitData.GetParaUnitData( m_iAxis );
            dwDegree10Times = m_lpUnitData.GetParaDegree10TimesData( m_iAxis );

            switch( iUnitNow )
            {
            case 0:

                dwDistance = dwDistance * 10u * 1000u;

                break;
            case 1:

                dwDistance = dwDistance * 100u * 1000u;

                break;
            case 2:

                if( 1 == dwDegree10Times )
                {
                    dwDistance = dwDistance * 100u * 1000u;
                }
                else
                {
                    dwDistance = dwDistance * 100u * 1000u;
                }

                break;
            case 3:

                break;
            }

            return dwDistance;
        }
    }
}
