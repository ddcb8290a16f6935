// The parts of this mixed assembly the decompiler left out: the holder of the native checker
// service (NativeCheckerService: a session on the checker engine stand-in, stubs/Mileria.GXW3.Controller.Checker.Native),
// the call trace the proxy opens around each call (CallTrace), the string-to-bytes marshalling (ByteUtil)
// and the service error the native side raises (ServiceException, App).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Controller.Checker.Managed;
using CheckerEngine = Mileria.GXW3.Controller.Checker.Native.CheckerEngine;
using Mileria.GXW3.ServiceBus.Managed;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Controller.Project.Managed.DataOperation;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;

/// <summary>The proxy's native checker service: a session on the checker engine.</summary>
internal sealed class NativeCheckerService : IDisposable
{
    private uint m_session;

    public Version InstanceVersion { get; } = new Version();

    public Version MinAppVersion { get; } = new Version();

    public Version MaxAppVersion { get; } = new Version();

    public void Assign(IntPtr impl)
    {
        Dispose();
        m_session = CheckerEngine.Attach(impl);
    }

    public bool IsEmpty()
    {
        return m_session == 0 || !CheckerEngine.IsAttached(m_session);
    }

    public void Dispose()
    {
        if (m_session != 0)
        {
            CheckerEngine.Release(m_session);
            m_session = 0;
        }
    }

    /// <summary>The session, or the native error when the proxy holds no service.</summary>
    private void Session()
    {
        if (IsEmpty())
        {
            throw new ServiceException(App.GetFrameworkErrorModuleID(), CheckerEngine.FailedProcess);
        }
    }

    /// <summary>A check the engine stand-in does not hold: the native "failed process".</summary>
    internal ServiceException NotInEngine()
    {
        Session();
        return new ServiceException(App.GetFrameworkErrorModuleID(), CheckerEngine.FailedProcess);
    }

    public void CheckIntelliOneUnitForIQ(ulong elementId, byte[] profilePath, List<ST_INTELLIPARAM_CHECK> target, out CheckResults result)
    {
        throw NotInEngine();
    }

    public bool CheckLabelName(string labelName, CheckResults result)
    {
        Session();
        int error = CheckerEngine.CheckLabelName(labelName);
        if (error != CheckerEngine.NoError)
        {
            result.AddErrorCode(error);
            result.AddErrMessageArgument(labelName);
        }
        return error == CheckerEngine.NoError;
    }

    public void KeywordCheck(string target, CheckResults result)
    {
        Session();
        int error = CheckerEngine.KeywordError(target);
        if (error != CheckerEngine.NoError)
        {
            result.AddErrorCode(error);
            result.AddErrMessageArgument(target);
        }
    }

    public void DeviceCheck(string device, CheckResults result)
    {
        Session();
        int error = CheckerEngine.DeviceError(device);
        if (error != CheckerEngine.NoError)
        {
            result.AddErrorCode(error);
            result.AddErrMessageArgument(device);
        }
    }

    /// <summary>
    /// The kind of an instruction line or of one of its words; its result always holds the check's
    /// code, 0 when it passed, as the ladder editor reads the first code.
    /// </summary>
    public int InstructionCheck(string target, CheckResults result)
    {
        Session();
        int error = CheckerEngine.InstructionError(target);
        result.AddErrorCode(error);
        if (error != CheckerEngine.NoError)
        {
            result.AddErrMessageArgument(target);
        }
        return CheckerEngine.InstructionKind(target);
    }

    /// <summary>
    /// The check of a parameter node: the value the parameter of the unit tree holds for it (none:
    /// the native "failed process") against the node's item in the unit's item table (the data
    /// operation service's). A number item's value not of its sign, or not among the item's
    /// choices where it lists any, is an error result; an item with no rule gives none. The
    /// tables hold no rule between nodes: the check of several nodes (multiple) gives none.
    /// </summary>
    public void CheckParameter(long unitInstId, uint nodeId, bool multiple, CheckResultsParam result)
    {
        Session();
        IGCParam_IntermediateParam value = null;
        IParameterInfo parameter;
        IDataOperation items;
        List<ST_PARAM_WNDINFO_SIMPLE_ITEM> table = null;
        using (EntityProvider provider = new EntityProvider())
        {
            parameter = provider.FindRoot("Project")?.FindDescendants(Types.ParameterInfo, true).OfType<IParameterInfo>()
                .FirstOrDefault(p => p.GetIntParamTreeID() == unitInstId && p.GetParameterData(nodeId, out value) == 0);
        }
        if (parameter == null || !new ServiceProvider().ProvideService(out items))
        {
            throw new ServiceException(App.GetFrameworkErrorModuleID(), CheckerEngine.FailedProcess);
        }
        if (multiple)
        {
            return;
        }
        items.GetParameterDataSimpleItemInfoByOption(parameter.GetUnitName(), parameter.GetModuleKindStr() + parameter.GetFuncKindStr(), out table);
        int index = table == null ? -1 : table.FindIndex(i => i.dwNodeID == nodeId);
        if (index < 0)
        {
            return;
        }
        ST_PARAM_WNDINFO_SIMPLE_ITEM item = table[index];
        uint unsigned = 0;
        int signed = 0;
        long? number = value is IGCParam_IntermediateParam_UInteger held && held.GetUInteger(ref unsigned) == 0 ? unsigned
            : value is IGCParam_IntermediateParam_Integer heldSigned && heldSigned.GetInteger(ref signed) == 0 ? signed : (long?)null;
        // The codes the parameter editors give such input (CheckerAccessor.MakeUIError): out of the
        // type's range (an unsigned item, 0x0003, or a signed one, 0x0002), and out of range.
        int error = (item.wItemType == 0x0003 && !(value is IGCParam_IntermediateParam_UInteger)) || (item.wItemType == 0x0002 && !(value is IGCParam_IntermediateParam_Integer)) ? 8258
            : number != null && item.stItemComboInfo != null && item.stItemComboInfo.Count > 0 && item.stItemComboInfo.All(c => c.dwItemID != number) ? 8214
            : CheckerEngine.NoError;
        if (error != CheckerEngine.NoError)
        {
            result.AddResultInfo(new ST_PARAM_CHECKRESULT { iErrorCode = error, dwChkNodeID = nodeId, szErrMessage = CheckerEngine.ParamErrMessage(error) });
        }
    }

    public string ParamErrMessage(int errorCode)
    {
        Session();
        return CheckerEngine.ParamErrMessage(errorCode);
    }

    public bool IsTagFbRefLabelName(string labelName)
    {
        Session();
        return CheckerEngine.IsTagFbRefLabelName(labelName);
    }

    public bool ExistsTagFbGlobalLabel()
    {
        Session();
        return CheckerEngine.ExistsTagFbRefLabel();
    }
}

/// <summary>The call trace: the proxy method a native call runs under and its source point.</summary>
internal sealed class CallTrace
{
    [ThreadStatic]
    private static CallTrace t_current;

    private CallTrace(object target, string className, string methodName)
    {
        Target = target;
        ClassName = className;
        MethodName = methodName;
    }

    public object Target { get; }

    public string ClassName { get; }

    public string MethodName { get; }

    public string File { get; private set; }

    public int Line { get; private set; }

    /// <summary>The last call traced on this thread.</summary>
    public static CallTrace Current => t_current;

    public static CallTrace Begin(object target, string className, string methodName)
    {
        t_current = new CallTrace(target, className, methodName);
        return t_current;
    }

    public void AddStackPoint(string file, int line)
    {
        File = file;
        Line = line;
    }
}

internal static class ByteUtil
{
    /// <summary>The string as the native side reads it: ANSI bytes ending in a zero byte.</summary>
    public static byte[] StringToByteArray(string value)
    {
        if (value == null)
        {
            return null;
        }
        byte[] text = Encoding.Default.GetBytes(value);
        byte[] bytes = new byte[text.Length + 1];
        Buffer.BlockCopy(text, 0, bytes, 0, text.Length);
        return bytes;
    }
}

namespace Mileria.GXW3.ServiceBus.Managed
{
    /// <summary>An error the native service raised: its module and its code in that module.</summary>
    internal sealed class ServiceException : System.Exception
    {
        public ServiceException(uint errorModuleId, uint errorCode)
            : base("native service error " + errorCode)
        {
            ErrorModuleID = errorModuleId;
            ErrorCode = errorCode;
        }

        public uint ErrorModuleID { get; }

        public uint ErrorCode { get; }
    }

    internal static class App
    {
        /// <summary>The module number of errors the service framework itself raises.</summary>
        public static uint GetFrameworkErrorModuleID()
        {
            return 0u;
        }
    }
}
