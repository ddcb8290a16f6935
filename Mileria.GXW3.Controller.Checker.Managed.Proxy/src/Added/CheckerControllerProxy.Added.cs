// The members of the checker controller proxy the decompiler lost (ICheckerController's checks but
// CheckIntelliOneUnitForIQ): each runs like that one, under the proxy's lock and call trace, on the
// native checker service, whose framework errors become the mapped messages. The label name checks
// and a parameter error's message run on the checker engine stand-in, a parameter node's checks on
// the node's value and item (NativeCheckerService.CheckParameter); the checks it does not hold fail as the native
// "failed process" does.
using System;
using System.Collections.Generic;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Checker.Managed
{
    public partial class CheckerControllerProxy
    {
        private const string NativeClassName = "Mileria.GXW3.Controller.Checker.Managed.Managed.CheckerController";

        /// <summary>
        /// All checks reach the service through the single NativeCheckerService built here, under
        /// this proxy's lock.
        /// </summary>
        public CheckerControllerProxy()
        {
            this._native = new NativeCheckerService();
        }

        /// <summary>
        /// Shared path for every check. It takes the proxy's lock, opens the trace, runs
        /// BeforeInvoke, then runs the call and returns its value. Only a framework
        /// ServiceException with code 0 to 5 is turned into a plain System.Exception; every other
        /// exception leaves unchanged.
        /// </summary>
        private T Invoke<T>(string methodName, Func<T> call)
        {
            // Locking on the proxy instance lets only one check at a time run on a given proxy.
            // The native service and BeforeInvoke never run concurrently for it.
            lock (this)
            {
                // The trace starts before the try. A trace failure therefore escapes without the
                // error mapping below, and BeforeInvoke's own failures are traced.
                CallTrace.Begin(this, NativeClassName, methodName).AddStackPoint(NativeClassName + ".cpp", 0);
                try
                {
                    // BeforeInvoke runs inside the try, so its framework errors are mapped just
                    // like the call's.
                    this.BeforeInvoke();
                    return call();
                }
                catch (ServiceException value)
                {
                    // ErrorCode is unsigned, so this range is 0 to 5 inclusive. For example,
                    // framework code 3 becomes an exception carrying GetExceptionErrorMessage(3).
                    // Code 6, or any code from another module, falls through to the rethrow.
                    if (value.ErrorModuleID == App.GetFrameworkErrorModuleID() && value.ErrorCode <= 5u)
                    {
                        // The cast cannot overflow because the value is at most 5 here. The new
                        // exception keeps only the message, not the ServiceException as inner
                        // exception.
                        throw new System.Exception(this.GetExceptionErrorMessage((int)value.ErrorCode));
                    }
                    // A bare throw rethrows the ServiceException with its original stack trace
                    // intact.
                    throw;
                }
            }
        }

        /// <summary>The error a check the native service does not hold ends in.</summary>
        private System.Exception NotInEngine(string methodName)
        {
            // Returns the exception instead of throwing it, so a caller can write "throw
            // NotInEngine(...)" and the compiler accepts methods with out parameters or return
            // values that never assign them.
            try
            {
                // The lambda only throws, so T cannot be inferred and is given explicitly. Routing
                // the throw through Invoke means the error is traced under methodName and gets the
                // same framework-code mapping as a real call.
                return Invoke<System.Exception>(methodName, () => throw this._native.NotInEngine());
            }
            catch (System.Exception e)
            {
                // Whatever came out of Invoke (mapped, rethrown ServiceException, or an error from
                // BeforeInvoke) is handed back. The caller's throw then resets its stack trace to
                // the caller.
                return e;
            }
        }

        /// <summary>
        /// Always throws. The trace name here is the bare method name, unlike the full signature
        /// strings the Invoke-based members pass.
        /// </summary>
        public virtual void DeviceCheck(int cpu, string dev, out CheckResults res)
        {
			throw NotInEngine("DeviceCheck");
        }

        public virtual void DeviceCheck(int cpu, string dev, bool bSafety, out CheckResults res)
        {
			// An out parameter cannot be captured by a lambda, so the results object lives in a
			// local. The lambda fills it and it is copied to res afterwards. If Invoke throws, res
			// is never assigned and the caller gets only the exception.
			CheckResults result = new CheckResults();
			// The lambda returns true only to satisfy Func<T>, and Invoke's result is discarded.
			// Only dev and the results object reach the service.
			Invoke("DeviceCheck(System.Int32 , System.String , System.Boolean , Mileria.GXW3.Controller.Checker.Managed.CheckResults&)", () => { this._native.DeviceCheck(dev, result); return true; });
			res = result;
        }

        public virtual void SfcDeviceCheck(uint itemId, string dev, out CheckResults res)
        {
			throw NotInEngine("SfcDeviceCheck");
        }

        public virtual void InstructionCheck(int cpu, string dev, out int kind, out CheckResults res)
        {
			throw NotInEngine("InstructionCheck");
        }

        public virtual int MelsapLInstructionCheck(string melsapLInstruction, bool action, out ushort errorOffset, out ushort errorLength)
        {
			throw NotInEngine("MelsapLInstructionCheck");
        }

        public virtual void InstructionCheck(int cpu, string dev, bool bSafety, out int kind, out CheckResults res)
        {
			throw NotInEngine("InstructionCheck");
        }

        public virtual void InstructionCheck(int cpu, string dev, int intFunctionMode, out int kind, out CheckResults res)
        {
			CheckResults result = new CheckResults();
			// kind is the service's return value. Like res, it is assigned only when the call
			// completes without throwing.
			kind = Invoke("InstructionCheck(System.Int32 , System.String , System.Int32 , System.Int32& , Mileria.GXW3.Controller.Checker.Managed.CheckResults&)", () => this._native.InstructionCheck(dev, result));
			res = result;
        }

        public virtual void KeywordCheck(int iCpuType, int iKeywordType, int iProhibitionType, uint uiElementType, string szTarget, out CheckResults cCheckResults)
        {
			CheckResults result = new CheckResults();
			// Same local-then-copy pattern as DeviceCheck: only szTarget reaches the service, and
			// the filled results go to cCheckResults.
			Invoke("KeywordCheck(System.Int32 , System.Int32 , System.Int32 , System.UInt32 , System.String , Mileria.GXW3.Controller.Checker.Managed.CheckResults&)", () => { this._native.KeywordCheck(szTarget, result); return true; });
			cCheckResults = result;
        }

        public virtual void CheckDataName(string dataName, string rootName, uint elementType, int cpuTypeId, out CheckResults result)
        {
			throw NotInEngine("CheckDataName");
        }

        public virtual void CheckBodyName(string dataName, ulong targetElementId, int cpu, out CheckResults result)
        {
			throw NotInEngine("CheckBodyName");
        }

        public virtual void CheckIstName(string dataName, int cpu, out CheckResults result)
        {
			throw NotInEngine("CheckIstName");
        }

        public virtual void CheckUserFolderName(string dataName, ulong targetElementId, int cpu, out CheckResults result)
        {
			throw NotInEngine("CheckUserFolderName");
        }

        public virtual void CheckDuplicateDataName(string dataName, string rootName, uint elementType, out CheckResults result)
        {
			throw NotInEngine("CheckDuplicateDataName");
        }

        public virtual void CheckDataNameLength(string dataName, uint elementType, int cpuTypeId, out CheckResults result)
        {
			throw NotInEngine("CheckDataNameLength");
        }

        public virtual void CheckPCSeries(int pcSeries, out CheckResults result)
        {
			throw NotInEngine("CheckPCSeries");
        }

        public virtual void CanChangePlcTypePCSeries(int bfPcSeries, int afPcSeries, out CheckResults result)
        {
			throw NotInEngine("CanChangePlcTypePCSeries");
        }

        public virtual void CheckDataNameInvalidChar(int iCpuType, uint uiElementType, string dataName, out CheckResults result)
        {
			throw NotInEngine("CheckDataNameInvalidChar");
        }

        public virtual void CanCreateData(int cpu, uint elementType, int appendCount, ulong targetElementId, bool includeDescendants, out CheckResults result)
        {
			throw NotInEngine("CanCreateData");
        }

        public virtual void CanCreateFixedScanData(int appendCount, out CheckResults result)
        {
			throw NotInEngine("CanCreateFixedScanData");
        }

        /// <summary>
        /// Same service call as the two-argument overload. The CheckResults it fills is created
        /// inline and dropped, so callers see only the boolean.
        /// </summary>
        public virtual bool CheckLabelName(string szLabelName)
        {
			return Invoke("CheckLabelName(System.String)", () => _native.CheckLabelName(szLabelName, new CheckResults()));
        }

        public virtual bool CheckLabelName(string szLabelName, out CheckResults res)
        {
			CheckResults result = new CheckResults();
			// The boolean and the results come from one service call under one lock, so they
			// always describe the same check.
			bool isCorrect = Invoke("CheckLabelName(System.String , Mileria.GXW3.Controller.Checker.Managed.CheckResults&)", () => _native.CheckLabelName(szLabelName, result));
			res = result;
			return isCorrect;
        }

        public virtual bool CheckFunReturnDataTypeString(int cpuTypeId, string dataType, out ulong resultType, out ulong relatedLabelID, out bool fatalError)
        {
			throw NotInEngine("CheckFunReturnDataTypeString");
        }

        public virtual bool CheckFunReturnDataTypeStringIndexes(string dataType, out long charCnt, out bool fatalError)
        {
			throw NotInEngine("CheckFunReturnDataTypeStringIndexes");
        }

        public virtual void GetCreatableCount(int cpuType, uint elementType, out int maxDataCount)
        {
			throw NotInEngine("GetCreatableCount");
        }

        public virtual void GetCreatedCount(uint elementType, ulong targetElementId, bool includeDescendants, out int createdCount)
        {
			throw NotInEngine("GetCreatedCount");
        }

        public virtual void GetErrorMessage(int resourceId, out string errorMessage)
        {
			throw NotInEngine("GetErrorMessage");
        }

        public virtual void CheckSimpleParameter(long llUnitInstID, uint dwNodeID, out CheckResultsParam CheckResult)
        {
			CheckResultsParam result = new CheckResultsParam();
			// The false flag is the only difference from CheckMultipleParameter (which passes
			// true). Both go through NativeCheckerService.CheckParameter with the unit instance
			// and node IDs unchanged.
			Invoke("CheckSimpleParameter(System.Int64 , System.UInt32 , Mileria.GXW3.Controller.Checker.Managed.CheckResultsParam&)", () => { this._native.CheckParameter(llUnitInstID, dwNodeID, false, result); return true; });
			CheckResult = result;
        }

        public virtual void CheckSimpleParameterFXV(long llUnitInstID, uint dwNodeID, uint dwValueIndex, out CheckResultsParam CheckResult)
        {
			throw NotInEngine("CheckSimpleParameterFXV");
        }

        /// <summary>
        /// Delegating means the call is traced and locked as "CheckSimpleParameter(...)", not under
        /// this method's name.
        /// </summary>
        public virtual void CheckSimpleParameterForce(long llUnitInstID, uint dwNodeID, out CheckResultsParam CheckResult)
        {
			// The tables hold no node's on/off setting: the forced check is the simple one.
			CheckSimpleParameter(llUnitInstID, dwNodeID, out CheckResult);
        }

        public virtual void CheckMultipleParameter(long llUnitInstID, uint dwNodeID, out CheckResultsParam CheckResult)
        {
			CheckResultsParam result = new CheckResultsParam();
			// Same as CheckSimpleParameter but with the flag set to true. The filled
			// CheckResultsParam is copied out only when no exception occurs.
			Invoke("CheckMultipleParameter(System.Int64 , System.UInt32 , Mileria.GXW3.Controller.Checker.Managed.CheckResultsParam&)", () => { this._native.CheckParameter(llUnitInstID, dwNodeID, true, result); return true; });
			CheckResult = result;
        }

        public virtual void CheckMultipleIntelliParameter(ulong ullUnitInstID, string szLabelString, List<ST_INTELLIPARAM_CHECK> stIntelliParamCheckList, ref List<ST_INTELLIPARAM_CHECK> stIntelliParamCheckResult, bool bInput)
        {
			throw NotInEngine("CheckMultipleIntelliParameter");
        }

        public virtual void GetParamErrMessage(int iErrCode, out string szMessage)
        {
			// The message string is whatever ParamErrMessage returns for iErrCode. A framework
			// error during lookup surfaces as a mapped exception and leaves szMessage unassigned.
			szMessage = Invoke("GetParamErrMessage(System.Int32 , System.String&)", () => this._native.ParamErrMessage(iErrCode));
        }

        public virtual void CheckIntelliSelectPart(ulong ullElementId, int iRefreshMode, List<ST_INTELLIPARAM_CHECK> stTargetParam, out List<ST_INTELLIPARAM_CHECK> stResultParam)
        {
			throw NotInEngine("CheckIntelliSelectPart");
        }

        public virtual void CheckASLinkTransPointsFXV(ulong ullElementId, out List<ST_INTELLIPARAM_CHECK> stResultParam)
        {
			throw NotInEngine("CheckASLinkTransPointsFXV");
        }

        public virtual bool IsEnableLinkTransferSetting(ulong elementID, bool bSystemMounting)
        {
			throw NotInEngine("IsEnableLinkTransferSetting");
        }

        public virtual bool IsExistLinkTransferSetting(string szrootName)
        {
			throw NotInEngine("IsExistLinkTransferSetting");
        }

        public virtual bool CheckCanApplyEditingParameterState(long elementID)
        {
			throw NotInEngine("CheckCanApplyEditingParameterState");
        }

        public virtual bool CheckCanDiscardParameterState(long elementID)
        {
			throw NotInEngine("CheckCanDiscardParameterState");
        }

        public virtual void CheckNetworkUnitMaxCount(out CheckResultsParam CheckResult, string szCreateUnitKind)
        {
			throw NotInEngine("CheckNetworkUnitMaxCount");
        }

        public virtual void CheckParameterMotionSystem(List<ST_CHECK_DATA_MANAGE> lstCheckValuedata, string szDeclName, ref ST_RESULT_DATA stResult)
        {
			throw NotInEngine("CheckParameterMotionSystem");
        }

        public virtual void CheckParameterAxisData(ref ST_RESULT_DATA stResult)
        {
			throw NotInEngine("CheckParameterAxisData");
        }

        public virtual void SetParamAxisCheckData(List<ST_CHECK_DATA_MANAGE> lstCheckValuedata, string szDeclName, string szPluginName, string szDataName, bool bCheckEditOnly)
        {
			throw NotInEngine("SetParamAxisCheckData");
        }

        public virtual void CheckParameterAxisGroup(ref ST_RESULT_DATA stResult)
        {
			throw NotInEngine("CheckParameterAxisGroup");
        }

        /// <summary>
        /// Always throws, so neither the return value nor bErrorDetection is ever produced for a
        /// caller.
        /// </summary>
        public virtual bool PrepareWriteCheck(uint uiCheckParam, out bool bErrorDetection)
        {
			throw NotInEngine("PrepareWriteCheck");
        }

        public virtual void CheckGlobalLabelTrackingAreaSize(ref uint ulTrackingSize, out CheckResults result)
        {
			throw NotInEngine("CheckGlobalLabelTrackingAreaSize");
        }

        public virtual void CheckLocalLabelTrackingAreaSize(ref uint ulTrackingSize, out CheckResults result)
        {
			throw NotInEngine("CheckLocalLabelTrackingAreaSize");
        }

        public virtual void CheckLocalDeviceTrackingAreaSize(ref uint ulTrackingSize, out CheckResults result)
        {
			throw NotInEngine("CheckLocalDeviceTrackingAreaSize");
        }

        public virtual void CheckUnitLabelExTrackingAreaSize(ref uint ulTrackingSize, out CheckResults result)
        {
			throw NotInEngine("CheckUnitLabelExTrackingAreaSize");
        }

        public virtual void SetTableStatus()
        {
			throw NotInEngine("SetTableStatus");
        }

        public virtual void ResetTableStatus()
        {
			throw NotInEngine("ResetTableStatus");
        }

        public virtual bool ExistsTagFbGlobalLabel()
        {
			// The service's boolean is returned directly. No results object is involved.
			return Invoke("ExistsTagFbGlobalLabel()", () => _native.ExistsTagFbGlobalLabel());
        }

        public virtual bool ExistsTagDataStructure(string tagData)
        {
			throw NotInEngine("ExistsTagDataStructure");
        }

        public virtual bool CanRegisterTagFbRefLabel(string tagType)
        {
			throw NotInEngine("CanRegisterTagFbRefLabel");
        }

        public virtual bool IsTagFbRefLabel(ulong targetElementId, long lRowNo)
        {
			throw NotInEngine("IsTagFbRefLabel");
        }

        public virtual bool IsTagFbRefLabelName(string labelName)
        {
			// labelName is passed through unchanged, and the service's boolean answer is returned
			// under the proxy's lock.
			return Invoke("IsTagFbRefLabelName(System.String)", () => _native.IsTagFbRefLabelName(labelName));
        }

        public virtual bool CheckUnitConfig()
        {
			throw NotInEngine("CheckUnitConfig");
        }

        public virtual void CanCreateDataDiagramIST(int appendCount, ulong targetElementId, out CheckResults result)
        {
			// Always throws with this bare name in the trace, like the other members that route
			// through NotInEngine.
			throw NotInEngine("CanCreateDataDiagramIST");
        }
    }
}
