/*
 * Starts and stops the ladder editor resident, which the service list provides by its interface
 * key, on project roots built in the entity store. The first test shows that starting depends on a
 * ladder option element under the option folder. That test relies on elements created through one
 * EntityProvider staying in the store after the provider is disposed. The second test starts the
 * resident on a complete project and checks that a ladder body created afterwards gets its
 * database file.
 */
using System.IO;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resident.Managed.Base;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;
using OptionTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types;

namespace Resident.Tests
{
    public class LadderEditorResidentTests
    {
        /// <summary>
        /// The key the ServiceProvider resolves; both tests request the resident by it.
        /// </summary>
        const string Key = "Mileria.GXW3.Resident.Managed.LadderEditor.ILadderEditor";

        // The resident from the service list starts only on a project that holds its ladder
        // option; once stopped it starts again when the option is there.
        [Fact]
        public void ResidentFromServiceListStartsOnlyWithTheLadderOption()
        {
            // Declared outside the using so that the same option folder can receive the ladder
            // option later through a new provider.
            IElement options;
            using (var provider = new EntityProvider())
            {
                IElement project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                options = provider.CreateElement(OptionTypes.OptionFolder, "Option", project);
                provider.CreateElement(OptionTypes.CommonOption, "Common", options);
            }

            IService service;
            // ProvideService returning false fails the test here.
            Assert.True(new ServiceProvider().ProvideService(out service, Key));
            var resident = Assert.IsAssignableFrom<IResident>(service);

            // Without a ladder option the start fails, yet FinalizeResident on the next line still
            // returns true.
            Assert.False(resident.InitializeResident());
            Assert.True(resident.FinalizeResident());

            using (var provider = new EntityProvider())
            {
                // Added under the same option folder that the failed start saw.
                provider.CreateElement(OptionTypes.LadderOption, "Ladder", options);
            }
            // The same resident instance that was stopped above starts now.
            Assert.True(resident.InitializeResident());
            Assert.True(resident.FinalizeResident());
        }

        // Started, the resident hears a ladder body created anywhere in the project (it connects
        // to the project root) and makes its ladder database.
        [Fact]
        public void StartedResidentMakesTheDatabaseOfALadderBodyCreatedInTheProject()
        {
            // A random folder of its own, so the ladder database file lands where no other test
            // writes.
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            using (var provider = new EntityProvider())
            {
                IElement project = provider.CreateRoot("", dir, "Project");
                IElement options = provider.CreateElement(OptionTypes.OptionFolder, "Option", project);
                provider.CreateElement(OptionTypes.CommonOption, "Common", options);
                provider.CreateElement(OptionTypes.LadderOption, "Ladder", options);
                // The POU below is created under this Project element, not directly under the
                // root.
                IElement prj = provider.CreateElement(Types.Project, "Project", project);

                IService service;
                Assert.True(new ServiceProvider().ProvideService(out service, Key));
                var resident = Assert.IsAssignableFrom<IResident>(service);
                // Started before the POU and body exist, so the database file checked below can
                // only come from the resident reacting to their creation.
                Assert.True(resident.InitializeResident());
                try
                {
                    IElement pou = provider.CreateElement(Types.PrgPou, "MAIN", prj);
                    var body = (Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.LdBody)provider.CreateElement(Types.LdBody, "Body", pou);
                    // GetLdDBFileName is reached through the cast to the concrete LdBody type.
                    Assert.True(File.Exists(body.GetLdDBFileName()));
                }
                finally
                {
                    // Stopped in finally, before the project is deleted, so a failed assertion
                    // still leaves the resident stopped.
                    Assert.True(resident.FinalizeResident());
                    // Removes the root made in dir so that later tests do not find it.
                    provider.DeleteElement(ref project);
                }
            }
        }
    }
}
