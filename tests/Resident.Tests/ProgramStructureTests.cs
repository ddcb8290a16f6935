/*
 * Gets the program structure resident from the service list and checks that it starts and stops
 * once both a Project root and a User root exist. The roots are created through a provider that is
 * disposed before the resident starts.
 */
using System.IO;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Resident.Managed.Base;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace Resident.Tests
{
    public class ProgramStructureTests
    {
        const string Key = "Mileria.GXW3.Resident.Managed.ProgramStructure.IProgramStructure";

        [Fact]
        public void ResidentFromServiceListStartsOnProjectAndUserRootsAndStops()
        {
            using (var provider = new EntityProvider())
            {
                provider.CreateRoot("", Path.GetTempPath(), "Project");
                provider.CreateRoot("", Path.GetTempPath(), "User");
            }

            IService service;
            Assert.True(new ServiceProvider().ProvideService(out service, Key));
            var resident = Assert.IsAssignableFrom<IResident>(service);

            Assert.True(resident.InitializeResident());
            Assert.True(resident.FinalizeResident());
        }
    }
}
