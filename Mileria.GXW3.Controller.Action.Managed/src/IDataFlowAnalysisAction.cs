/*
 * Declares a versioned service with three analysis entry points: a device name plus range, a label
 * name, or a search string, each paired with a 64-bit element ID.
 */
using System;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Action.Managed
{
    /// <summary>
    /// ファンクションIDataFlowAnalysisActionの定義です。
    /// </summary>
    /// <remarks>
    /// ファンクション定義をしています。
    /// </remarks>
    public interface IDataFlowAnalysisAction : IService, IVersionable
    {
        void AnalyzeDevice(string deviceName, UInt32 deviceRange,UInt64 belongPrgFileElementId);
        void AnalyzeLabel(string labelName, UInt64 belongPouElementId);
        void AnalyzeDeviceLabel(string searchInfo, UInt64 placeElementId);
    }
}
