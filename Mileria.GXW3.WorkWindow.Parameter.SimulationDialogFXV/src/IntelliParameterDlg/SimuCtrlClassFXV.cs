/*
 * Handles the position-data steps that only redirect the simulation or cannot be simulated at all,
 * in five singleton controllers derived from SimuCtrlBaseFXV. None of them ever hands back a
 * painter: the waveform and trajectory painter getters either return null and report only the next
 * position number through a ref argument, or throw SimuSortExceptionFXV. GetSimuKind advances the
 * caller's position number and reports CAN_NOT_SIMU, or throws when no next number can be found.
 * The nop and next controllers step forward with the inherited IncrementPosiDataNo, the jump
 * controller takes its target from wDwell, the loop controller checks wMCode before stepping
 * forward, and the error controller throws on every call. Each class keeps its one instance in a
 * static field that GetInstance fills lazily and DeleteInstance clears.
 */
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// Controller for a step that produces no motion: each position-number query moves on with
    /// IncrementPosiDataNo, and no query ever yields a painter.
    /// </summary>
    public class SimuNopCtrlFXV : SimuCtrlBaseFXV
    {
        /// <summary>
        /// Lazily created shared instance; it stays null until GetInstance first runs and again
        /// after DeleteInstance.
        /// </summary>
        static SimuNopCtrlFXV SimuNopCtrlInstance = null;

        /// <summary>
        /// The constructor is public, so an object built directly here is separate from the one
        /// cached in SimuNopCtrlInstance.
        /// </summary>
        public SimuNopCtrlFXV()
            : base()
        {
        }

        /// <summary>
        /// Draws nothing for this step: the caller receives only the next position number, while
        /// dCurrentSpeed, dLastCommandSpeed, iNextAddress and dNextX keep whatever values the
        /// caller passed in.
        /// </summary>
        public override SimuPainterBaseFXV   GetHakeiPainter(PosiUnitDataFXV  lpUnitData,
                                                     PosiCommonFXV.SRCH_AXIS_NO iAxis,
                                                     int      iPosiNo,
                                                     uint     iPattern,
                                                     ushort   wDwell,
                                                     ushort   wMCode,
                                                     bool     bFirstData,
                                                     ref double dCurrentSpeed,
                                                     ref double dLastCommandSpeed,
                                                     long     iCurrentAddress,
                                                     double    dStartX,
                                                     ref int  iNextPosiNo,
                                                     ref long iNextAddress,
                                                     ref double dNextX)
        {
            iNextPosiNo = IncrementPosiDataNo(iPattern, iPosiNo);
            // A null painter tells the caller there is no segment to draw for this position.
            return null;
        }

        /// <summary>
        /// Trajectory counterpart of GetHakeiPainter: dNextX and dNextY keep their incoming values
        /// and only iNextPosiNo is written.
        /// </summary>
        public override SimuPainterBaseFXV   GetKisekiPainter(PosiUnitDataFXV lpUnitData,
                                                     double    dStartX,
                                                     double    dStartY,
                                                     uint     iPattern,
                                                     int      iPosiNo,
                                                     ushort   wDwell,
                                                     ushort   wMCode,
                                                     int      wBaseAxis,
                                                     int      wBaseAiteAxis,
                                                     int      wAiteAxis,
                                                     ref int  iNextPosiNo,
                                                     ref double dNextX,
                                                     ref double dNextY)
        {
            iNextPosiNo = IncrementPosiDataNo(iPattern, iPosiNo);
            return null;
        }

        /// <summary>
        /// Speed waveforms are refused for this controller, and the exception carries a fixed 1 in
        /// place of a position number.
        /// </summary>
        public override SimuPainterBaseFXV   GetSpeedHakeiPainter(PosiUnitDataFXV  lpUnitData,
                                            PosiCommonFXV.SRCH_AXIS_NO iAxis,
                                            double    dSpeed,
                                            double    dDistance,
                                            double    dAcc,
                                            double    dDec,
                                            double    dLimitSpeed)
        {
            throw new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.CAN_NOT_SIMU, 1);
        }

        /// <summary>
        /// Arc trajectories are refused the same way, again with a fixed 1 as the second exception
        /// argument.
        /// </summary>
        public override SimuPainterBaseFXV   GetArcKisekiPainter(uint     iCtrl,
                                                    double    dStartX,
                                                    double    dStartY,
                                                    int      dwAddress,
                                                    int      dwAiteAddress,
                                                    int      dwArcAddress,
                                                    int      dwArcAiteAddress)
        {
            throw new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.CAN_NOT_SIMU, 1);
        }

        /// <summary>
        /// Classifies the step as CAN_NOT_SIMU and moves the caller's iPosiNo on to the following
        /// entry.
        /// </summary>
        public override SIMU_KIND GetSimuKind(  uint    iPattern,
                                                ref int iPosiNo,
                                                ushort  wDwell,
                                                ushort  wMCode)
        {
            int iRet = 0;

            iRet = IncrementPosiDataNo(iPattern, iPosiNo);
            // A result of 0 counts as having no next entry, and the exception names the position
            // that was asked about.
            if (iRet == 0)
            {
                SimuSortExceptionFXV cEx = new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.CAN_NOT_SIMU,
                                                        iPosiNo);
                throw cEx;
            }
            // iPosiNo is written only after the check above passes, so a failed call leaves the
            // caller's value unchanged.
            iPosiNo = iRet;

            return SIMU_KIND.CAN_NOT_SIMU;
        }

        /// <summary>
        /// Builds the instance on first use and returns that same object until DeleteInstance
        /// clears the field.
        /// </summary>
        public static SimuCtrlBaseFXV GetInstance()
        {
            if (SimuNopCtrlInstance == null)
            {
                SimuNopCtrlInstance = new SimuNopCtrlFXV();
            }
            return SimuNopCtrlInstance;
        }

        /// <summary>
        /// Clearing the static field means the next GetInstance call creates a fresh object, while
        /// references already handed out stay valid.
        /// </summary>
        public override void DeleteInstance()
        {
            SimuNopCtrlInstance = null;
        }
    }
    
    /// <summary>
    /// Controller for a jump step: the target position number is read from wDwell instead of being
    /// computed by IncrementPosiDataNo.
    /// </summary>
    public class SimuJumpCtrlFXV : SimuCtrlBaseFXV
    {
        /// <summary>
        /// Cached instance shared by every caller of GetInstance.
        /// </summary>
        static SimuJumpCtrlFXV SimuJumpCtrlInstance = null;

        public SimuJumpCtrlFXV()
            : base()
        {
        }

        /// <summary>
        /// GetNextPosiDataNo is called here without a try block, so its range and self-jump
        /// exceptions reach the caller with their own error codes.
        /// </summary>
        public override SimuPainterBaseFXV   GetHakeiPainter(PosiUnitDataFXV  lpUnitData,
                                                     PosiCommonFXV.SRCH_AXIS_NO iAxis,
                                                     int      iPosiNo,
                                                     uint     iPattern,
                                                     ushort   wDwell,
                                                     ushort   wMCode,
                                                     bool     bFirstData,
                                                     ref double dCurrentSpeed,
                                                     ref double dLastCommandSpeed,
                                                     long     iCurrentAddress,
                                                     double    dStartX,
                                                     ref int  iNextPosiNo,
                                                     ref long iNextAddress,
                                                     ref double dNextX)
        {
            // For example, iPosiNo 5 with wDwell 12 gives 12, wDwell 5 throws JUMP_TO_MYSELF, and
            // wDwell 0 or 601 throws DWELL_TIME_OUT_OF_RANGE.
            iNextPosiNo = GetNextPosiDataNo(iPosiNo, wDwell);
            return null;
        }

        /// <summary>
        /// The trajectory path runs the same jump checks as GetHakeiPainter, and dNextX and dNextY
        /// keep their incoming values.
        /// </summary>
        public override SimuPainterBaseFXV   GetKisekiPainter(PosiUnitDataFXV lpUnitData,
                                                     double    dStartX,
                                                     double    dStartY,
                                                     uint     iPattern,
                                                     int      iPosiNo,
                                                     ushort   wDwell,
                                                     ushort   wMCode,
                                                     int      wBaseAxis,
                                                     int      wBaseAiteAxis,
                                                     int      wAiteAxis,
                                                     ref int  iNextPosiNo,
                                                     ref double dNextX,
                                                     ref double dNextY)
        {
            iNextPosiNo = GetNextPosiDataNo(iPosiNo, wDwell);
            return null;
        }

        /// <summary>
        /// Like the other controllers, this one refuses speed waveforms with CAN_NOT_SIMU and a
        /// fixed 1.
        /// </summary>
        public override SimuPainterBaseFXV   GetSpeedHakeiPainter(PosiUnitDataFXV  lpUnitData,
                                            PosiCommonFXV.SRCH_AXIS_NO iAxis,
                                            double    dSpeed,
                                            double    dDistance,
                                            double    dAcc,
                                            double    dDec,
                                            double    dLimitSpeed)
        {
            throw new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.CAN_NOT_SIMU, 1);
        }

        /// <summary>
        /// Arc trajectories are refused as well.
        /// </summary>
        public override SimuPainterBaseFXV   GetArcKisekiPainter(uint     iCtrl,
                                                    double    dStartX,
                                                    double    dStartY,
                                                    int      dwAddress,
                                                    int      dwAiteAddress,
                                                    int      dwArcAddress,
                                                    int      dwArcAiteAddress)
        {
            throw new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.CAN_NOT_SIMU, 1);
        }

        /// <summary>
        /// Resolves the jump target into iPosiNo and always classifies the step as CAN_NOT_SIMU
        /// when it returns normally.
        /// </summary>
        public override SIMU_KIND GetSimuKind(  uint    iPattern,
                                                ref int iPosiNo,
                                                ushort  wDwell,
                                                ushort  wMCode)
        {
            int iRet = 0;

            // The catch takes any exception from GetNextPosiDataNo, so both
            // DWELL_TIME_OUT_OF_RANGE and JUMP_TO_MYSELF come out of this method as CAN_NOT_SIMU.
            try
            {
                iRet = GetNextPosiDataNo(iPosiNo, wDwell);
            }
            catch
            {
                // The replacement exception carries the unchanged incoming iPosiNo, and the
                // original error code is not kept in it.
                SimuSortExceptionFXV cEx = new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.CAN_NOT_SIMU,
                                                        iPosiNo);
                throw cEx;
            }
            // Reached only when the target passed both checks, so iPosiNo always ends up between 1
            // and 600 and differs from its old value.
            iPosiNo = iRet;

            return SIMU_KIND.CAN_NOT_SIMU;
        }

        /// <summary>
        /// Lazy creation: the constructor runs only while SimuJumpCtrlInstance is null.
        /// </summary>
        public static SimuCtrlBaseFXV GetInstance()
        {
            if (SimuJumpCtrlInstance == null)
            {
                SimuJumpCtrlInstance = new SimuJumpCtrlFXV();
            }
            return SimuJumpCtrlInstance;
        }

        /// <summary>
        /// After this call, GetInstance creates a new jump controller.
        /// </summary>
        public override void DeleteInstance()
        {
            SimuJumpCtrlInstance = null;
        }

        /// <summary>
        /// Treats wDwell as the jump destination and returns it once it lies in 1 to 600 and
        /// differs from the current position number.
        /// </summary>
        private int GetNextPosiDataNo(int iPosiDataNo, ushort wDwell)
        {
            // The range check comes first, so wDwell 0 reports DWELL_TIME_OUT_OF_RANGE even when
            // iPosiDataNo is also 0.
            if ((600 < wDwell) || (1 > wDwell))
            {
                throw new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.DWELL_TIME_OUT_OF_RANGE, iPosiDataNo);
            }

            // A jump to its own number is rejected, which stops a step from selecting itself as
            // its next step.
            if (iPosiDataNo == wDwell)
            {
                throw new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.JUMP_TO_MYSELF, iPosiDataNo);
            }

            // The target is returned as is; nothing here checks that a position with that number
            // holds data.
            return wDwell;
         }

    }

    /// <summary>
    /// Controller for a loop step: it checks the count held in wMCode and then continues with the
    /// following position number.
    /// </summary>
    public class SimuLoopCtrlFXV : SimuCtrlBaseFXV
    {
        /// <summary>
        /// Inclusive limits for wMCode. Because wMCode is a ushort, its value can never be above
        /// 65535, so in practice only 0 fails the check.
        /// </summary>
        private const int LOOP_MAX_VALUE = 65535;
        private const int LOOP_MIN_VALUE = 1;

        /// <summary>
        /// Cached instance, filled by GetInstance and cleared by DeleteInstance.
        /// </summary>
        static SimuLoopCtrlFXV SimuLoopCtrlInstance = null;

        public SimuLoopCtrlFXV()
            : base()
        {
        }

        /// <summary>
        /// The loop count is checked but not otherwise used here; the next position is the entry
        /// that follows, and no painter is produced.
        /// </summary>
        public override SimuPainterBaseFXV   GetHakeiPainter(PosiUnitDataFXV  lpUnitData,
                                                     PosiCommonFXV.SRCH_AXIS_NO iAxis,
                                                     int      iPosiNo,
                                                     uint     iPattern,
                                                     ushort   wDwell,
                                                     ushort   wMCode,
                                                     bool     bFirstData,
                                                     ref double dCurrentSpeed,
                                                     ref double dLastCommandSpeed,
                                                     long     iCurrentAddress,
                                                     double    dStartX,
                                                     ref int  iNextPosiNo,
                                                     ref long iNextAddress,
                                                     ref double dNextX)
        {
            // With wMCode 0 this throws MCODE_OUT_OF_RANGE to the caller; with wMCode 3 it returns
            // whatever IncrementPosiDataNo gives for iPosiNo.
            iNextPosiNo = GetNextPosiDataNo(iPattern, iPosiNo, wMCode);
            return null;
        }

        /// <summary>
        /// The trajectory path uses the same rule as GetHakeiPainter, and dNextX and dNextY keep
        /// their incoming values.
        /// </summary>
        public override SimuPainterBaseFXV   GetKisekiPainter(PosiUnitDataFXV lpUnitData,
                                                     double    dStartX,
                                                     double    dStartY,
                                                     uint     iPattern,
                                                     int      iPosiNo,
                                                     ushort   wDwell,
                                                     ushort   wMCode,
                                                     int      wBaseAxis,
                                                     int      wBaseAiteAxis,
                                                     int      wAiteAxis,
                                                     ref int  iNextPosiNo,
                                                     ref double dNextX,
                                                     ref double dNextY)
        {
            iNextPosiNo = GetNextPosiDataNo(iPattern, iPosiNo, wMCode);
            return null;
        }

        /// <summary>
        /// Speed waveforms are not supported, and the exception carries a fixed 1 as its second
        /// argument.
        /// </summary>
        public override SimuPainterBaseFXV   GetSpeedHakeiPainter(PosiUnitDataFXV  lpUnitData,
                                            PosiCommonFXV.SRCH_AXIS_NO iAxis,
                                            double    dSpeed,
                                            double    dDistance,
                                            double    dAcc,
                                            double    dDec,
                                            double    dLimitSpeed)
        {
            throw new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.CAN_NOT_SIMU, 1);
        }

        /// <summary>
        /// Arc trajectories are not supported either.
        /// </summary>
        public override SimuPainterBaseFXV   GetArcKisekiPainter(uint     iCtrl,
                                                    double    dStartX,
                                                    double    dStartY,
                                                    int      dwAddress,
                                                    int      dwAiteAddress,
                                                    int      dwArcAddress,
                                                    int      dwArcAiteAddress)
        {
            throw new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.CAN_NOT_SIMU, 1);
        }

        /// <summary>
        /// Needs a count in range and a nonzero next position number; otherwise it throws
        /// CAN_NOT_SIMU for the incoming iPosiNo.
        /// </summary>
        public override SIMU_KIND GetSimuKind(  uint    iPattern,
                                                ref int iPosiNo,
                                                ushort  wDwell,
                                                ushort  wMCode)
        {
            int iRet = 0;

            // An MCODE_OUT_OF_RANGE failure, or any other exception from the helper, is turned
            // into CAN_NOT_SIMU here, and its original code is dropped.
            try
            {
                iRet = GetNextPosiDataNo(iPattern, iPosiNo, wMCode);
            }
            catch
            {
                SimuSortExceptionFXV cEx = new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.CAN_NOT_SIMU,
                                                        iPosiNo);
                throw cEx;
            }
            // A count in range can still fail if IncrementPosiDataNo returns 0, which this method
            // treats as having no following entry.
            if (iRet == 0)
            {
                SimuSortExceptionFXV cEx = new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.CAN_NOT_SIMU,
                                                        iPosiNo);
                throw cEx;
            }
            // iPosiNo changes only once both checks have passed.
            iPosiNo = iRet;

            return SIMU_KIND.CAN_NOT_SIMU;
        }

        /// <summary>
        /// Returns the single cached loop controller and creates it on first call.
        /// </summary>
        public static SimuCtrlBaseFXV GetInstance()
        {
            if (SimuLoopCtrlInstance == null)
            {
                SimuLoopCtrlInstance = new SimuLoopCtrlFXV();
            }
            return SimuLoopCtrlInstance;
        }

        /// <summary>
        /// Releases the cached instance so that a later GetInstance builds a new one.
        /// </summary>
        public override void DeleteInstance()
        {
            SimuLoopCtrlInstance = null;
        }

        /// <summary>
        /// Checks the count before stepping forward, so an out-of-range count stops the call before
        /// IncrementPosiDataNo is ever reached.
        /// </summary>
        private int GetNextPosiDataNo(uint iPattern, int iPosiDataNo, ushort wMCode)
        {
            if ((LOOP_MAX_VALUE < wMCode) || (LOOP_MIN_VALUE > wMCode))
            {
                throw new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.MCODE_OUT_OF_RANGE, iPosiDataNo);
            }
            // The step is the same one the nop and next controllers use, so a valid loop step
            // moves on to the following entry in the same way.
            return IncrementPosiDataNo(iPattern, iPosiDataNo);
        }
    } 

    /// <summary>
    /// Controller that moves to the next entry. It behaves like the nop controller, but its
    /// constructor is private.
    /// </summary>
    public class SimuNextCtrlFXV : SimuCtrlBaseFXV
    {
        /// <summary>
        /// Single cached instance. Because the constructor is private, GetInstance is the only way
        /// to get an object outside this class.
        /// </summary>
        static SimuNextCtrlFXV SimuNextCtrlInstance = null;

        /// <summary>
        /// A private constructor forces every caller outside this class through GetInstance.
        /// </summary>
        private SimuNextCtrlFXV()
            : base()
        {
        }

        /// <summary>
        /// Returns no painter and reports the following position number, leaving the speed, address
        /// and coordinate refs as the caller passed them.
        /// </summary>
        public override SimuPainterBaseFXV   GetHakeiPainter(PosiUnitDataFXV lpUnitData,
                                                     PosiCommonFXV.SRCH_AXIS_NO iAxis,
                                                     int      iPosiNo,
                                                     uint     iPattern,
                                                     ushort   wDwell,
                                                     ushort   wMCode,
                                                     bool     bFirstData,
                                                     ref double dCurrentSpeed,
                                                     ref double dLastCommandSpeed,
                                                     long     iCurrentAddress,
                                                     double    dStartX,
                                                     ref int  iNextPosiNo,
                                                     ref long iNextAddress,
                                                     ref double dNextX)
        {
            iNextPosiNo = IncrementPosiDataNo(iPattern, iPosiNo);
            return null;
        }

        /// <summary>
        /// Same forward step for trajectories; dNextX and dNextY are not written.
        /// </summary>
        public override SimuPainterBaseFXV   GetKisekiPainter(PosiUnitDataFXV lpUnitData,
                                                     double    dStartX,
                                                     double    dStartY,
                                                     uint     iPattern,
                                                     int      iPosiNo,
                                                     ushort   wDwell,
                                                     ushort   wMCode,
                                                     int      wBaseAxis,
                                                     int      wBaseAiteAxis,
                                                     int      wAiteAxis,
                                                     ref int  iNextPosiNo,
                                                     ref double dNextX,
                                                     ref double dNextY)
        {
            iNextPosiNo = IncrementPosiDataNo(iPattern, iPosiNo);
            return null;
        }

        /// <summary>
        /// Speed waveforms are refused with CAN_NOT_SIMU and a fixed 1.
        /// </summary>
        public override SimuPainterBaseFXV   GetSpeedHakeiPainter(PosiUnitDataFXV lpUnitData,
                                            PosiCommonFXV.SRCH_AXIS_NO iAxis,
                                            double    dSpeed,
                                            double    dDistance,
                                            double    dAcc,
                                            double    dDec,
                                            double    dLimitSpeed)
        {
            throw new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.CAN_NOT_SIMU, 1);
        }

        /// <summary>
        /// Arc trajectories are refused the same way.
        /// </summary>
        public override SimuPainterBaseFXV   GetArcKisekiPainter(uint     iCtrl,
                                                    double    dStartX,
                                                    double    dStartY,
                                                    int      dwAddress,
                                                    int      dwAiteAddress,
                                                    int      dwArcAddress,
                                                    int      dwArcAiteAddress)
        {
            throw new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.CAN_NOT_SIMU, 1);
        }

        /// <summary>
        /// A next number of 0 counts as failure. On success iPosiNo takes the new value and the
        /// step is reported as CAN_NOT_SIMU.
        /// </summary>
        public override SIMU_KIND GetSimuKind(  uint    iPattern,
                                                ref int iPosiNo,
                                                ushort  wDwell,
                                                ushort  wMCode)
        {
            int iRet = 0;

            iRet = IncrementPosiDataNo(iPattern, iPosiNo);
            if (iRet == 0)
            {
                SimuSortExceptionFXV cEx = new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.CAN_NOT_SIMU,
                                                        iPosiNo);
                throw cEx;
            }
            // The assignment comes after the zero check, so the exception above still names the
            // original position.
            iPosiNo = iRet;

            return SIMU_KIND.CAN_NOT_SIMU;
        }

        /// <summary>
        /// Lazy creation on first call; after that the same object is returned until
        /// DeleteInstance.
        /// </summary>
        public static SimuCtrlBaseFXV GetInstance()
        {
            if (SimuNextCtrlInstance == null)
            {
                SimuNextCtrlInstance = new SimuNextCtrlFXV();
            }
            return SimuNextCtrlInstance;
        }

        /// <summary>
        /// Clears the cache; the private constructor runs again on the next GetInstance.
        /// </summary>
        public override void DeleteInstance()
        {
            SimuNextCtrlInstance = null;
        }
    }

    /// <summary>
    /// Controller whose every method throws, so a step handled by it stops both waveform and
    /// trajectory simulation.
    /// </summary>
    public class SimuErrorCtrlFXV : SimuCtrlBaseFXV
    {
        /// <summary>
        /// Cached instance, reachable only through GetInstance because the constructor is private.
        /// </summary>
        static SimuErrorCtrlFXV SimuErrorCtrlInstance = null;

        private SimuErrorCtrlFXV()
            : base()
        {
        }

        /// <summary>
        /// Throws CAN_NOT_HAKEI_SIMU_CTRL together with the position number, axis and unit data,
        /// and never writes iNextPosiNo or any other ref argument.
        /// </summary>
        public override SimuPainterBaseFXV   GetHakeiPainter(PosiUnitDataFXV lpUnitData,
                                                     PosiCommonFXV.SRCH_AXIS_NO iAxis,
                                                     int      iPosiNo,
                                                     uint     iPattern,
                                                     ushort   wDwell,
                                                     ushort   wMCode,
                                                     bool     bFirstData,
                                                     ref double dCurrentSpeed,
                                                     ref double dLastCommandSpeed,
                                                     long     iCurrentAddress,
                                                     double    dStartX,
                                                     ref int  iNextPosiNo,
                                                     ref long iNextAddress,
                                                     ref double dNextX)
        {
            throw new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.CAN_NOT_HAKEI_SIMU_CTRL,
                                           iPosiNo, iAxis, lpUnitData);
        }

        /// <summary>
        /// Throws CAN_NOT_KISEKI_SIMU_CTRL, so this step ends trajectory simulation without a next
        /// position.
        /// </summary>
        public override SimuPainterBaseFXV   GetKisekiPainter(PosiUnitDataFXV lpUnitData,
                                                     double   dStartX,
                                                     double   dStartY,
                                                     uint     iPattern,
                                                     int      iPosiNo,
                                                     ushort   wDwell,
                                                     ushort   wMCode,
                                                     int      wBaseAxis,
                                                     int      wBaseAiteAxis,
                                                     int      wAiteAxis,
                                                     ref int  iNextPosiNo,
                                                     ref double dNextX,
                                                     ref double dNextY)
        {
            // The exception expects an axis enum, so the integer wBaseAxis is cast to SRCH_AXIS_NO
            // with the value unchanged.
            throw new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.CAN_NOT_KISEKI_SIMU_CTRL,
                                           iPosiNo, (PosiCommonFXV.SRCH_AXIS_NO)wBaseAxis, lpUnitData);
        }

        /// <summary>
        /// Speed waveforms get the generic CAN_NOT_SIMU with a fixed 1, not the waveform-specific
        /// code used above.
        /// </summary>
        public override SimuPainterBaseFXV   GetSpeedHakeiPainter(PosiUnitDataFXV lpUnitData,
                                            PosiCommonFXV.SRCH_AXIS_NO iAxis,
                                            double    dSpeed,
                                            double    dDistance,
                                            double    dAcc,
                                            double    dDec,
                                            double    dLimitSpeed)
        {
            throw new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.CAN_NOT_SIMU, 1);
        }

        /// <summary>
        /// Arc trajectories are refused the same way as in the other four controllers.
        /// </summary>
        public override SimuPainterBaseFXV   GetArcKisekiPainter(uint     iCtrl,
                                                    double    dStartX,
                                                    double    dStartY,
                                                    int      dwAddress,
                                                    int      dwAiteAddress,
                                                    int      dwArcAddress,
                                                    int      dwArcAiteAddress)
        {
            throw new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.CAN_NOT_SIMU, 1);
        }

        /// <summary>
        /// Unlike the other controllers, this one never returns a kind and never moves iPosiNo;
        /// every call throws.
        /// </summary>
        public override SIMU_KIND GetSimuKind(  uint    iPattern,
                                                ref int iPosiNo,
                                                ushort  wDwell,
                                                ushort  wMCode)
        {
            // The exception carries the caller's position number, which is left unchanged.
            SimuSortExceptionFXV cEx = new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.CAN_NOT_SIMU,
                                                    iPosiNo);
            throw cEx;
        }

        /// <summary>
        /// Returns the shared error controller and creates it the first time it is needed.
        /// </summary>
        public static SimuCtrlBaseFXV GetInstance()
        {
            if (SimuErrorCtrlInstance == null)
            {
                SimuErrorCtrlInstance = new SimuErrorCtrlFXV();
            }
            return SimuErrorCtrlInstance;
        }

        /// <summary>
        /// Drops the cached instance; the next GetInstance builds a new one.
        /// </summary>
        public override void DeleteInstance()
        {
            SimuErrorCtrlInstance = null;
        }
    }
}
