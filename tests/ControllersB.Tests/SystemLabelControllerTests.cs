/*
 * Checks the native-side system label controller proxy. Creating it registers the proxy with a
 * ResourceDetacher, calls go through to the system label controller on the bus, and disposing the
 * detacher releases the proxy.
 */
using System.IO;
using Mileria.GXW3.Controller.SyroBex.Native.SystemLabel;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Native;
using Xunit;

namespace ControllersB.Tests
{
    public class SystemLabelControllerTests
    {
        // As the native side reaches it: the proxy (141) is created over the bus's system label
        // controller (140), kept by the service's detacher and released with it.
        [Fact]
        public void NativeProxyForwardsToTheBusControllerAndIsReleasedWithTheService()
        {
            using (var provider = new EntityProvider())
            {
                // A system structure global label with two rows; AddNewRow returns the new row's
                // line number.
                IElement project = (IElement)provider.CreateRoot("", Path.GetTempPath(), "SystemLabelTest");
                var structure = (ILabelBase)provider.CreateElement(Types.GlobalLabel, "SystemStructure", project);
                structure.AddNewRow(VARTYPE_GROUP.V_SIMPLE, ClassTypeID.Var_Global, 1, "Start", "", "");
                int last = structure.AddNewRow(VARTYPE_GROUP.V_SIMPLE, ClassTypeID.Var_Global, 1, "Stop", "", "");

                var detacher = new ResourceDetacher();
                // Creation fails without a detacher to hold the proxy.
                Assert.False(SystemLabelControllerProxy.CreateSystemLabelControllerProxy(null, default(IService)));
                Assert.True(SystemLabelControllerProxy.CreateSystemLabelControllerProxy(detacher, default(IService)));
                // A successful creation registers exactly one resource, and that resource is the
                // proxy.
                var proxy = Assert.IsType<SystemLabelControllerProxy>(Assert.Single(detacher.Resources));
                Assert.False(proxy.IsNull());

                // The maximum line number is the line of the last row added. An element id of 0
                // gives 0.
                Assert.Equal(last, proxy.GetSystemStructMaxLineNo(((IElement)structure).Id));
                Assert.Equal(0, proxy.GetSystemStructMaxLineNo(0));

                detacher.Dispose();
                // Disposing the detacher releases the proxy too, so it reports null afterwards.
                Assert.True(proxy.IsNull());
            }
        }
    }
}
