using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.DuplexOperation.Managed
{
    /// <summary>
    /// the model class of duplex operation dialog box for Remote Head module
    /// </summary>
    public class RemoteHeadDuplexOperationModel : DuplexOperationModel
    {
        /// <summary>
        /// Run LED control state control, the index of array will correspond to the member of LED_STATE
        /// </summary>
        private readonly LED_STATE_CTRL[] m_RUNLEDAry = new LED_STATE_CTRL[]
        {
            LED_STATE_CTRL.LED_OFF,
            LED_STATE_CTRL.LED_GREEN,
            LED_STATE_CTRL.LED_GREEN_F
        };

        /// <summary>
        /// ERR LED control state control, the index of array will correspond to the member of LED_STATE
        /// </summary>
        private readonly LED_STATE_CTRL[] m_ERRLEDAry = new LED_STATE_CTRL[]
        {
            LED_STATE_CTRL.LED_OFF,
            LED_STATE_CTRL.LED_RED,
            LED_STATE_CTRL.LED_RED_F
        };

        /// <summary>
        /// B.RUN LED control state control, the index of array will correspond to the member of LED_STATE
        /// </summary>
        private readonly LED_STATE_CTRL[] m_BUSYRUNLEDAry = new LED_STATE_CTRL[]
        {
            LED_STATE_CTRL.LED_OFF,
            LED_STATE_CTRL.LED_GREEN,
            LED_STATE_CTRL.LED_GREEN_F
        };

        /// <summary>
        /// D.LINK LED control state control, the index of array will correspond to the member of LED_STATE
        /// </summary>
        private readonly LED_STATE_CTRL[] m_DLINKLEDAry = new LED_STATE_CTRL[]
        {
            LED_STATE_CTRL.LED_OFF,
            LED_STATE_CTRL.LED_GREEN,
            LED_STATE_CTRL.LED_GREEN_F
        };

        /// <summary>
        /// CTRL LED control state control, the index of array will correspond to the member of LED_STATE
        /// </summary>
        private readonly LED_STATE_CTRL[] m_CTRLLEDAry = new LED_STATE_CTRL[]
        {
            LED_STATE_CTRL.LED_OFF,
            LED_STATE_CTRL.LED_GREEN,
            LED_STATE_CTRL.LED_GREEN_F
        };

        /// <summary>
        /// SD/RD LED control state control, the index of array will correspond to the member of LED_STATE
        /// </summary>
        private readonly LED_STATE_CTRL[] m_SDRDLEDAry = new LED_STATE_CTRL[]
        {
            LED_STATE_CTRL.LED_OFF,
            LED_STATE_CTRL.LED_GREEN,
            LED_STATE_CTRL.LED_GREEN_F
        };

        /// <summary>
        /// SBY LED control state control, the index of array will correspond to the member of LED_STATE
        /// </summary>
        private readonly LED_STATE_CTRL[] m_SBYLEDAry = new LED_STATE_CTRL[]
        {
            LED_STATE_CTRL.LED_OFF,
            LED_STATE_CTRL.LED_GREEN,
            LED_STATE_CTRL.LED_GREEN_F
        };

        /// <summary>
        /// L.ERR LED control state control, the index of array will correspond to the member of LED_STATE
        /// </summary>
        private readonly LED_STATE_CTRL[] m_LERRLEDAry = new LED_STATE_CTRL[]
        {
            LED_STATE_CTRL.LED_OFF,
            LED_STATE_CTRL.LED_RED,
            LED_STATE_CTRL.LED_RED_F
        };

        /// <summary>
        /// LED type of CPU unit.
        /// </summary>
        protected enum LED_TYPE_CPU
        {
            /// <summary>
            /// RUN LED
            /// </summary>
			LED_RUN = 0,
            /// <summary>
            /// ERR LED
            /// </summary>
			LED_ERR = 1,
            /// <summary>
            /// B. RUN LED
            /// </summary>
			LED_BUS_RUN = 2,
            /// <summary>
            /// D.LINK LED
            /// </summary>
			LED_D_LINK = 3,
            /// <summary>
            /// CTRL LED
            /// </summary>
			LED_CTRL = 4,
            /// <summary>
            /// SD/RD LED
            /// </summary>
			LED_SD_RD = 5,
            /// <summary>
            /// STB LED
            /// </summary>
			LED_SBY = 6,
            /// <summary>
            /// L.ERR LED
            /// </summary>
			LED_L_ERR = 7,
			/// <summary>
            /// For boundary check
            /// </summary>
			LED_MAX = 8
		}

        /// <summary>
        /// LED type of duplex unit.
        /// </summary>
        protected enum LED_TYPE_DUPLEX
        {
            /// <summary>
            /// This value is kept at 0 so the duplex LED loops are empty for the remote head.
            /// </summary>
            LED_MAX = 0
        }

        /// <summary>
        /// Invoked when displaying CPU LED.
        /// </summary>
        /// <param name="sLEDType">LED type of CPU</param>
        /// <param name="usSingleState">ON/OFF status</param>
		/// <returns>LED_STATE_CTRL</returns>
        protected override LED_STATE_CTRL ChangeCPULEDState(int sLEDType, ushort usSingleState)
        {
			// Off is the result whenever no case matches.
			LED_STATE_CTRL ledCTRL = LED_STATE_CTRL.LED_OFF;

			// Each case relies on LED_TYPE_CPU having the same numbers the caller uses for
			// sLEDType. Renumbering the enum changes which table a reported state is read from.
			switch ( sLEDType )
			{
				case (int)LED_TYPE_CPU.LED_RUN:
					// usSingleState is the array index itself: 0 gives off, 1 steady and 2
					// flashing. Any value above 2 throws IndexOutOfRangeException, because no
					// range check is made.
					ledCTRL = m_RUNLEDAry[usSingleState];
					break;

				case (int)LED_TYPE_CPU.LED_ERR:
					// ERR uses the red table, so state 1 shows steady red and state 2 shows
					// flashing red.
					ledCTRL = m_ERRLEDAry[usSingleState];
					break;

				case (int)LED_TYPE_CPU.LED_BUS_RUN:
					// The B.RUN table is the green table used for RUN, so a bus fault is not shown
					// in red.
					ledCTRL = m_BUSYRUNLEDAry[usSingleState];
					break;

				case (int)LED_TYPE_CPU.LED_D_LINK:
					ledCTRL = m_DLINKLEDAry[usSingleState];
					break;

				case (int)LED_TYPE_CPU.LED_CTRL:
					ledCTRL = m_CTRLLEDAry[usSingleState];
					break;

				case (int)LED_TYPE_CPU.LED_SD_RD:
					ledCTRL = m_SDRDLEDAry[usSingleState];
					break;

                case (int)LED_TYPE_CPU.LED_SBY:
					ledCTRL = m_SBYLEDAry[usSingleState];
					break;

                case (int)LED_TYPE_CPU.LED_L_ERR:
					// L.ERR is the only other LED that uses red, and its table matches ERR.
					ledCTRL = m_LERRLEDAry[usSingleState];
					break;

				// Unknown types, including LED_MAX and negative values, fall through and keep the
				// LED_OFF default, so no exception is thrown.
				default:
					break;
			}

			return ledCTRL;
		}

        /// <summary>
        /// OverRide  Duplex LED (not in use)
        /// </summary>
        /// <returns>TRUE/FALSE TRUE-Success FALSE-Failure</returns>
        public override bool UpdateDuplexLEDStatus()
        {
            // Returns success without reading anything, so callers go on as if the duplex LEDs
            // were refreshed.
            return true;
        }

        /// <summary>
        /// Set Duplex LED
        /// </summary>
        /// <param name="UnitList">unit list</param>
        protected override void SetDuplexLEDStatus(System.Collections.Generic.List<string[]> UnitList)
        {
            // The list is ignored, because there are no duplex LEDs to set.
            return;
        }

        /// <summary>
        /// OverRide MemoryCopyStatus
        /// </summary>
        /// <param name="szOldMemCopyStatus">szOldMemCopyStatus</param>
        /// <param name="szDMemCopyStatus">MemoryCopyStatus</param>
        public override void DspMemoryCopyProgress(string szOldMemCopyStatus, ref string szDMemCopyStatus)
        {
            // The old status is not used. The same fixed text replaces the progress every time, so
            // no percentage or step is shown for this module.
            szDMemCopyStatus = m_DuplexOperationControl.GetString(GXW3StringID.STR_ID_RemoteHeadDuplexMemoryCopyStatus);
        }

        /// <summary>
        /// OverRide GetCpuLEDCount
        /// </summary>
        /// <returns>LED count</returns>
        public override int GetCpuLEDCount()
        {
            // The count comes from LED_MAX, which equals the number of real LEDs (8) only while
            // LED_MAX stays last and the values run from 0 with no gaps. An LED added without
            // moving LED_MAX is never counted.
            return (int)LED_TYPE_CPU.LED_MAX;
        }

        /// <summary>
        /// This module has no duplex unit LEDs, which matches LED_TYPE_DUPLEX.LED_MAX being 0.
        /// Callers that loop over this count do nothing.
        /// </summary>
        public override int GetDuplexUnitLEDCount()
        {
            return 0;
        }

    }
}
