using System.Collections.Generic;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Controller.Action.Managed;

namespace Mileria.GXW3.Controller.WaveMonitor.Managed
{
    /// <summary>
    /// Interface of Wave Monitor Module
    /// </summary>
    public interface IWaveMonitor : IModule, IService, IVersionable
    {
        /// <summary>
        /// Wave Monitor Request Execute Method 
        /// </summary>   
        /// <param name="listAutoRegist"> data name list</param>
        void Execute(List<ST_AUTO_REGIST_INFO> listAutoRegist);

        /// <summary>
        /// Wave Monitor Request Execute Method 
        /// </summary>   
        /// <param name="listWaveInfo">Wave Monitor Information</param>
        void Execute(List<ST_WAVEMONITOR_INFO> listWaveInfo);
    }
}
