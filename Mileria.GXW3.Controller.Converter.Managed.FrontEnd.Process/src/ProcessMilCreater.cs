/*
 * Exposes a process-allocation data export as a service. MakeProcessAllocationData casts the
 * integer setting to ProcessAllocationDataCreater.ExportSettings, hands it with the path to a new
 * ProcessAllocationDataCreater, and returns that creator's result unchanged. The three version
 * properties return the values fixed at field initialization.
 */
using System;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Process
{
    public class ProcessMilCreater : IProcessMilCreater, Mileria.GXW3.ServiceBus.Managed.IService, Mileria.GXW3.AppEnvironment.Managed.IVersionable
    {
        /// <summary>
        /// InstanceVersion returns this value as-is; being protected, these fields can be
        /// reassigned by derived classes.
        /// </summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _instVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(1, 0, 100, 0);
        protected Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);
        protected Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);

        #region IProcessMilCreater メンバー

        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get
            {
                return _instVersion;
            }
        }

        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
        {
            get
            {
                return _minAppVersion;
            }
        }

        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
        {
            get
            {
                return _maxAppVersion;
            }
        }

        public int MakeProcessAllocationData(string filePath, int exportSetting)
        {
            var pac = new ProcessAllocationDataCreater();
            // The enum cast does no range check, so an integer matching no ExportSettings member
            // is passed on as that raw numeric value.
            ProcessAllocationDataCreater.ExportSettings setting = (ProcessAllocationDataCreater.ExportSettings)exportSetting;
            return pac.MakeProcessAllocationData(filePath, setting);
        }
        #endregion
    }
}
