namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Provides a POU which is a program POU.
    /// </summary>
    public interface IPrgPou : IPou
    {
        /// <summary>
        /// Get or set the program execution order.
        /// </summary>
        int ProgramExecuteOrder { get; set; }

        /// <summary>
        /// Get or set the programe No.
        /// </summary>
        int BlockNo { get; set; }

        /// <summary>
        /// Get or set the programe Start and Stop Bit.
        /// </summary>
        string BlockStartEndBit { get; set; }

        /// <summary>
        /// Get or set the programe Step Transition bit.
        /// </summary>
        string StepTransitionBit { get; set; }

        /// <summary>
        /// Get or set the programe block stop restart bit.
        /// </summary>
        string BlockStopRestartBit { get; set; }

        /// <summary>
        /// Get or set the programe StopModeBit.
        /// </summary>
        string StopModeBit { get; set; }

        /// <summary>
        /// Get or set the programe ActiveStepCountRegister.
        /// </summary>
        string ActiveStepCountRegister { get; set; }

        /// <summary>
        ///Get or set the programe Continuous transition Bit.
        /// </summary>
        string ContinuousTransitionBit { get; set; }

        /// <summary>
        /// Gets the programe block No.
        /// </summary>
        /// <returns>The programe block No.</returns>
        int GetBlockNo();

        /// <summary>
        /// Gets the progP setting.
        /// </summary>
        /// <param name="resourceId">Defines the process resource instance ID</param>
        /// <param name="szJumpType">Defines the contents of the setting</param>
        /// <returns>setting infomation</returns>
        string GetPropertyJumpInfo(uint resourceId, string szJumpType);

        /// <summary>
        /// Get or set the programe D device No.
        /// </summary>
        int SDeviceNo { get; set; }

        /// <summary>
        /// Gets the programe Execution interval.
        /// </summary>
        /// <returns>The programe Execution interval.</returns>
        ExecutionIntervalType GetExecutionInterval();

        /// <summary>
        /// Gets the programe phase.
        /// </summary>
        /// <returns>The programe phase.</returns>
        int GetPhase();

        /// <summary>
        /// Get the number of local variable FBFUNs.
        /// </summary>
        int PrgPouNumber { get; }
    }
}
