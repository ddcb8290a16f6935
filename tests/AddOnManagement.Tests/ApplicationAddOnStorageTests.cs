/*
 * Runs the application add-on storage from the service bus through one scenario for project root
 * G94. The environment add-ons are registered first, then the motion control libraries are built,
 * then a project with LibA switched off and LibB is queried. A snapshot is taken while LibA is
 * still off, so switching LibA on afterwards is reported as newly validated.
 * CreateProjectAddonSnapshot must therefore run before GetValidatedMcLibrary can return true. The
 * storage is one shared service, so the ProjectAddons entry stored under G94 serves every later
 * call in the test.
 */
using System.Collections.Generic;
using System.IO;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace AddOnManagement.Tests
{
    /// <summary>
    /// The application add-on storage (151's application half, a service) as the add-on management
    /// dialog's valid-state check reads it: which project add-ons are in use, which became valid
    /// since the project's snapshot, the motion control parts libraries they bring and whether
    /// those name the same part.
    /// </summary>
    public class ApplicationAddOnStorageTests
    {
        [Fact]
        public void AddOnsEnabledSinceTheSnapshotAreValidatedAndOnlyEnabledLibrariesAreAvailable()
        {
            SuiteRegistry.Ensure();
            using (var provider = new EntityProvider())
            {
                // A User root with a CultureInfo element is made only when none exists yet. A
                // random temp directory keeps it apart from other runs.
                if (provider.FindRoot("User") == null)
                {
                    string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                    Directory.CreateDirectory(dir);
                    var user = provider.CreateRoot("", dir, "User");
                    provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Types.CultureInfo, "CultureInfo", user);
                }
            }
            IAddOnManagementAppStorage storage;
            // ProvideService fills the out parameter and reports success; the message names the
            // step that failed.
            Assert.True(new ServiceProvider().ProvideService(out storage), "storage");

            var info = new ApkInfoJsonModel();
            info.Addons.Add(new ApkInfoJsonModel.CAddons { Name = "LibA" });
            info.Addons.Add(new ApkInfoJsonModel.CAddons { Name = "LibB" });
            var ext = new ApkExtensionJsonModel();
            ext.Framework.Version = "1.00";
            var a = new CExtension { Name = "LibA" };
            a.MCParts.Add("PartA");
            a.MCStructs.Add("StructA");
            var b = new CExtension { Name = "LibB", Unalterable = true };
            b.MCParts.Add("PartB");
            ext.Extensions.Add(a);
            ext.Extensions.Add(b);
            // The environment's information and extension must name the same add-ons in the same order.
            var mismatched = new ApkExtensionJsonModel();
            mismatched.Framework.Version = "1.00";
            mismatched.Extensions.Add(b);
            mismatched.Extensions.Add(a);
            // This model holds the same add-ons as info but with B before A, so the call returns
            // false. The correct model is applied right after, so a refused call must leave the
            // storage usable.
            Assert.False(storage.InitializeEnvironmentAddon(info, mismatched));
            Assert.True(storage.InitializeEnvironmentAddon(info, ext), "environment");
            Assert.True(storage.InitializeMcLibraries(), "libraries");

            // The project holds LibA switched off and LibB, which cannot be switched off.
            var project = new ApkInfoJsonModel();
            // A non-empty Path of "disabled/" is what makes LibA report False below.
            project.Addons.Add(new ApkInfoJsonModel.CAddons { Name = "LibA", Path = "disabled/" });
            project.Addons.Add(new ApkInfoJsonModel.CAddons { Name = "LibB" });
            // ext is the same extension model the environment got, so LibB keeps its Unalterable
            // flag here.
            storage.ProjectAddons["G94"] = new ProjectAddonData { RootName = "G94", AddonInfo = project, AddonExtension = ext };

            SortedDictionary<string, bool> names;
            Assert.True(storage.GetPluginNames("G94", out names));
            // The SortedDictionary orders entries by name, so LibA comes before LibB whatever
            // order the project lists them in.
            Assert.Equal(new[] { "LibA=False", "LibB=True" }, Pairs(names));
            // LibA, the only alterable add-on, is switched off, so this is false; it turns true
            // once LibA is switched on.
            Assert.False(storage.IsVaildAlterableAddon("G94"));
            List<McLibrary> available;
            Assert.True(storage.GetAvailableMcLibraries("G94", out available));
            Assert.DoesNotContain(available, l => l.Name == "LibA");
            McLibrary parent;
            // PartB resolves to LibB, the library that declares it; parent is reused in the clash
            // check at the end.
            Assert.True(storage.GetParentLibrary("G94", "PartB", out parent));
            Assert.Equal("LibB", parent.Name);

            List<McLibrary> validated, invalidated;
            // No snapshot exists yet, so there is nothing to compare against and this returns
            // false.
            Assert.False(storage.GetValidatedMcLibrary("G94", out validated, out invalidated));
            Assert.True(storage.CreateProjectAddonSnapshot("G94"));
            // Clearing the path switches LibA on after the snapshot. It edits the same object the
            // storage holds, so no re-registration is needed.
            project.Addons[0].Path = "";

            // LibA is the only library switched on since the snapshot, so it is validated alone
            // and nothing is invalidated.
            Assert.True(storage.GetValidatedMcLibrary("G94", out validated, out invalidated));
            Assert.Equal("LibA", Assert.Single(validated).Name);
            Assert.Empty(invalidated);
            Assert.True(storage.IsVaildAlterableAddon("G94"));
            Assert.True(storage.GetAvailableMcLibraries("G94", out available));
            Assert.Contains(available, l => l.Name == "LibA");

            // Libraries switched on together must not name the same part (the library service checks).
            var clash = new McLibrary { Name = "LibC" };
            clash.McParts.Add(new McPart { Name = "PartA", Parent = clash });
            var clashes = new List<string>();
            // LibC repeats PartA, which LibA also names, while LibB's PartB is unique. Only LibA
            // and LibC are reported, in list order.
            Assert.True(storage.GetDuplicatedMCPartsNameInfo(new List<McLibrary> { validated[0], parent, clash }, clashes));
            Assert.Equal(new[] { "LibA", "LibC" }, clashes);
        }

        /// <summary>
        /// Turns the sorted map into "Key=Value" strings, so the whole map can be compared as one
        /// array in key order.
        /// </summary>
        private static IEnumerable<string> Pairs(SortedDictionary<string, bool> names)
        {
            foreach (KeyValuePair<string, bool> name in names)
            {
                yield return name.Key + "=" + name.Value;
            }
        }
    }
}
