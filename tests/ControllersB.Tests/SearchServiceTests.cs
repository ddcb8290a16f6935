/*
 * Two tests ask the service bus for search services and run them over a throwaway project holding
 * one MAIN POU with an ST body. Each test makes a random folder under the temp path, builds the
 * project there through an EntityProvider, writes the body's source, closes the body's storage
 * before the provider is disposed, and deletes the folder in a finally block even when an
 * assertion fails.
 */
using System.Collections.Generic;
using System.IO;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace ControllersB.Tests
{
    public class SearchServiceTests
    {
        // The string search service (189) from the bus searches a program body with the body's
        // own engine (ST here) and lists every hit with its symbol position.
        [Fact]
        public void StringSearchFromTheBusListsEachHitInAnStBody()
        {
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                using (var provider = new EntityProvider())
                {
                    var project = provider.CreateRoot("", dir, "SearchTest");
                    var pou = provider.CreateElement(Types.PrgPou, "MAIN", project);
                    var body = (IStBody)provider.CreateElement(Types.StBody, "Body", pou);
                    // "M0" appears once on each line, once as a target and once as an operand, so
                    // the search below should find two hits.
                    body.GetStStorage().SetProgramSource("M0 := M1;\nY10 := M0;\n");

                    IStringSearchGenerator generator;
                    Assert.True(new ServiceProvider().ProvideService(out generator));
                    using (IStringSearch search = generator.Generate())
                    {
                        search.SearchDirection = SearchDirections.TopDown;
                        // The search is given the body's id, not the POU's.
                        IResultLocalList results = search.SearchAll("M0", new List<ulong> { body.Id });

                        Assert.Equal(2, results.Records.Count);
                        Assert.All(results.Records, r => Assert.Equal(body.Id, r.SearchForElementId));
                        // The two hits lie on different lines, so their symbol positions must
                        // differ.
                        Assert.NotEqual(results.Records[0].SymbolPosition, results.Records[1].SymbolPosition);
                    }
                    body.GetStStorage().Close();
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // The device list service, asked as the device comment editor asks it (POU ids), gives the
        // numbers of the devices of one kind that the POUs' bodies use (not those named only in
        // comments or strings).
        [Fact]
        public void DeviceListFromTheBusGivesTheUsedDeviceNumbersOfOneKind()
        {
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                using (var provider = new EntityProvider())
                {
                    var project = provider.CreateRoot("", dir, "DeviceListTest");
                    var pou = provider.CreateElement(Types.PrgPou, "MAIN", project);
                    var body = (IStBody)provider.CreateElement(Types.StBody, "Body", pou);
                    // Only M0 and M12 are used as code; M999 and M77 sit in comments, and in the
                    // string $' escapes the quote, so both M55 and M56 stay inside it; D5 is
                    // another kind.
                    body.GetStStorage().SetProgramSource("M0 := M12; (* spare M999 *)\nY10 := M0 AND D5 > 0; // M77\ntxt := 'A M55 $' M56 B';\n");

                    IDeviceListGenerator generator;
                    Assert.True(new ServiceProvider().ProvideService(out generator));
                    // Unlike the string search, this service is handed the POU's id and reaches
                    // the POU's bodies itself.
                    var used = generator.GenerateUsedDeviceList("M", new List<ulong> { pou.Id });

                    // A set, so M0 used twice counts once.
                    Assert.Equal(new HashSet<ulong> { 0, 12 }, used);
                    body.GetStStorage().Close();
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
