/*
 * Checks that SystemLabelMsfAdapter keeps CPUs per opened MMS instance. OpenMMS hands out the
 * instance handle that AddCPUs, GetCPUs and CloseMMS then use, and each call reports failure
 * through a nonzero return value and the rc argument.
 */
using System.Collections.Generic;
using Mileria.GXW3.Controller.SyroBex.Managed.MsfAdapter;
using Mileria.GXW3.Domain.Managed.Lang;
using Xunit;

namespace ControllersB.Tests
{
    public class SystemLabelMsfAdapterTests
    {
        [Fact]
        public void CpusAddedToAnOpenedMmsInstanceAreReadBack()
        {
            var adapter = new SystemLabelMsfAdapter();
            long instance = 0, project = 0, rc = -1;
            // A return of 0 and rc 0 mean success; the instance and project handles come back
            // through the ref arguments.
            Assert.Equal(0L, adapter.OpenMMS("ws", "Line1", 10, null, ref instance, ref project, ref rc));
            Assert.Equal(0L, rc);
            try
            {
                var cpus = new List<St_Msf_SystemLbl_Cp_Info_Wrap>
                {
                    new St_Msf_SystemLbl_Cp_Info_Wrap { lCpuID = 1, strCpuName = "CPU1" },
                    new St_Msf_SystemLbl_Cp_Info_Wrap { lCpuID = 2, strCpuName = "CPU2" },
                };
                Assert.Equal(0L, adapter.AddCPUs(instance, cpus, ref rc));

                long start = 0, count = 0;
                var read = new List<St_Msf_SystemLbl_Cp_Info_Wrap>();
                // GetCPUs fills the given list and sets count; the CPUs come back in the order
                // they were added.
                Assert.Equal(0L, adapter.GetCPUs(instance, ref start, ref count, read, ref rc));
                Assert.Equal(2L, count);
                Assert.Equal(new[] { "CPU1", "CPU2" }, read.ConvertAll(c => c.strCpuName));
            }
            finally
            {
                // The instance is closed even when an assertion fails.
                adapter.CloseMMS(instance, ref rc);
            }
        }

        [Fact]
        public void AnInstanceThatIsNotOpenIsRefused()
        {
            var adapter = new SystemLabelMsfAdapter();
            long rc = 0;
            // An instance id that was never opened is refused with a nonzero return, even for an
            // empty CPU list and for CloseMMS.
            Assert.NotEqual(0L, adapter.AddCPUs(987654, new List<St_Msf_SystemLbl_Cp_Info_Wrap>(), ref rc));
            Assert.NotEqual(0L, adapter.CloseMMS(987654, ref rc));
        }
    }
}
