namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL
{
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
    using Mileria.GXW3.ServiceBus.Managed;

    public partial class TraceMng
    {
        /// <summary>
        /// Whether the suite talks to the simulator (the trace cannot run there): asked of the
        /// simulation controller on the service bus; with no such service, or when the question
        /// fails, it does not.
        /// </summary>
        public bool IsSimulation()
        {
            ISimulationController controller;
            if (!new ServiceProvider().ProvideService<ISimulationController>(out controller) || controller == null)
            {
                return false;
            }
            bool simulation;
            int returnCode;
            return controller.IsSimulation(out simulation, out returnCode) == 0 && simulation;
        }
    }
}
