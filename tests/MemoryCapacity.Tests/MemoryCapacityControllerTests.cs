using System.IO;
using Mileria.GXW3.Controller.Offline.MemoryCapacity.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Xunit;

namespace MemoryCapacity.Tests
{
    // The memory capacity calculation service as the dialog's tab pages ask the service bus for it,
    // over the open project's device settings (a bit device takes a word per 16 points, a word
    // device a word a point; capacities are in K words).
    public class MemoryCapacityControllerTests
    {
        static ST_PARAM_DEVRANGE Range(uint code, uint points)
        {
            return new ST_PARAM_DEVRANGE { dwDevCode = code, dwDevRangePoint = points, dwDevRangePointUnit = 1 };
        }

        static void SetList(IParameterInfo e, uint nid, params ST_PARAM_DEVRANGE[] ranges)
        {
            var list = new CGCParam_IntermediateParam_DevRangeList();
            foreach (var r in ranges) list.AddDevRange(r);
            Assert.Equal(0u, e.SetParameterData(nid, list));
        }

        [Fact]
        public void LocalDevicesFitInTheDeviceAreaTheGlobalDevicesLeave()
        {
            using (var provider = new EntityProvider())
            {
                IRoot project = provider.FindRoot("Project") ?? provider.CreateRoot("", Path.GetTempPath(), "Project");
                IElement element = (IElement)provider.CreateElement(Types.ParameterInfo, "DeviceSettings", project);
                try
                {
                    var settings = (IParameterInfo)element;
                    var capa = new CGCParam_IntermediateParam_UInteger();
                    capa.SetUInteger(2);   // 2K words
                    Assert.Equal(0u, settings.SetParameterData(NID.PCDev_Device_Capa, capa));
                    // M 8192 points (512 words) and D 1000 points (1000 words) global.
                    SetList(settings, NID.DevRangeList, Range(0x01, 8192), Range(0x20, 1000));
                    // Local: M 100 points (7 words), D 50 points.
                    SetList(settings, NID.LocalDev_RangeList, Range(0x01, 100), Range(0x20, 50));

                    IMemoryCapacityController controller;
                    new ServiceProvider().ProvideService(out controller);
                    int capacity, request;
                    controller.CalcLocalDevCapacity(out capacity, false);
                    controller.CalcDevDotAll(NID.LocalDev_RangeList, 1, out request);

                    Assert.Equal(2048 - 512 - 1000, capacity);
                    Assert.Equal((7 + 50) * 2, request);
                }
                finally
                {
                    provider.DeleteElement(ref element);
                }
            }
        }
    }
}
