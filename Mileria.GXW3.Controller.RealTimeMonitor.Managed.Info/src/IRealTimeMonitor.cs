/*
 * Declares the monitor service contract, which combines IModule, IService and IVersionable with
 * two Execute overloads: one takes a list of ST_AUTO_REGIST_INFO and the other a list of
 * ST_REALTIMEMONITOR_INFO.
 */
using System.Collections.Generic;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Controller.Action.Managed;

using Mileria.GXW3.Controller.RealTimeMonitor.Managed.Info;

namespace Mileria.GXW3.Controller.RealTimeMonitor.Managed
{
    public interface IRealTimeMonitor : IModule, IService, IVersionable
    {
        void Execute(List<ST_AUTO_REGIST_INFO> listAutoRegist);

        void Execute(List<ST_REALTIMEMONITOR_INFO> listRealInfo);
    }
}
