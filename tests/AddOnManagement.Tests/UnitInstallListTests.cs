/*
 * Writes unit add-on package files to disk and feeds them to the add-on management model in unit
 * mode, checking which ones enter the install list. Each test gets its own temp directory, created
 * in the constructor and deleted with its contents by Dispose. Package writes a fixed header, then
 * a zip holding AddonInfo.json, then optional padding. Acceptance depends on the option word, the
 * platform bit mask and the number of add-ons in the JSON. UpdateUnitInstallDlgAddOnList marks
 * each file true or false in the map passed to it, and returns 0 only when every file was
 * accepted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Managed;
using Xunit;

namespace AddOnManagement.Tests
{
    /// <summary>
    /// The add-on management dialog's unit install list (003's AddOnManagementModel on the unit add-on
    /// management controller 151, a service): the package files the user picks are read, checked
    /// against the unit and listed.
    /// </summary>
    public class UnitInstallListTests : IDisposable
    {
        /// <summary>
        /// This is the unit type passed to Initialize. A package's platform mask must have its bit
        /// set, 1 &lt;&lt; 4 = 16, to be accepted.
        /// </summary>
        private const uint UnitType = 4;
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes, so each test instance gets a unique
        /// directory name.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "g94_addon_" + Guid.NewGuid().ToString("N"));

        public UnitInstallListTests()
        {
            SuiteRegistry.Ensure();
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            // The delete is recursive, so the packages a test wrote go with the directory.
            Directory.Delete(m_dir, true);
        }

        /// <summary>A unit package file: the 112-byte header, then its info archive holding the information JSON.</summary>
        private string Package(string name, string infoJson, uint option, ulong platform, int padding = 0)
        {
            var zip = new MemoryStream();
            // leaveOpen is true so the memory stream can still be read after the archive is
            // disposed. Disposing the archive writes the zip's closing records, which ToArray then
            // captures. The inner writer adds a UTF-8 byte order mark before the JSON.
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
            using (var writer = new StreamWriter(archive.CreateEntry("AddonInfo.json").Open(), new UTF8Encoding(true)))
            {
                writer.Write(infoJson);
            }
            byte[] info = zip.ToArray();
            var file = new MemoryStream();
            var w = new BinaryWriter(file);
            // Adding up the writes through the 46 zero bytes gives 16 + 16 + 12 + 20 + 2 + 46 =
            // 112. That matches the size declared here and the offset below, so the info archive
            // starts right after the header.
            w.Write(0x4B5041u); w.Write(112u); w.Write(0u); w.Write((ushort)1); w.Write((ushort)0);
            // option and platform are the fields the tests vary. Option 0x2 with the unit's bit
            // set is accepted; option 0x1, or another unit's bit, is refused.
            w.Write(option); w.Write(platform); w.Write(0u);
            w.Write(new byte[12]);
            // Writes the archive length, its offset 112 and the length again.
            w.Write((uint)info.Length); w.Write(112u); w.Write((uint)info.Length); w.Write(0u); w.Write(0u);
            w.Write((ushort)0); w.Write(new byte[46]);
            w.Write(info);
            // Padding only lengthens the file, which matters for the size check.
            w.Write(new byte[padding]);
            string path = Path.Combine(m_dir, name);
            File.WriteAllBytes(path, file.ToArray());
            return path;
        }

        private static string OneAddOn(string name, string version)
        {
            // The JSON is built by concatenation with no escaping, so names and versions must not
            // contain quotes.
            return "{\"Addons\":[{\"Name\":\"" + name + "\",\"Version\":\"" + version + "\"}]}";
        }

        private static AddOnManagementModel UnitModel()
        {
            var model = new AddOnManagementModel();
            // Unit mode is set before Initialize, and Initialize must succeed for the model to be
            // used.
            model.SetTargetMode(TargetMode.Unit);
            Assert.True(model.Initialize(0, UnitType, "CPU", 0, 0, false, false));
            return model;
        }

        [Fact]
        public void PickedPackageForThisUnitIsListedSelectedWithItsSizeInClusters()
        {
            using (AddOnManagementModel model = UnitModel())
            {
                // 5000 bytes of padding push the file past one 4096-byte cluster.
                string path = Package("server.apk", OneAddOn("DServer", "1.02"), 0x2, 1UL << (int)UnitType, 5000);
                var files = new SortedDictionary<string, bool> { { path, true } };

                Assert.Equal(0, model.UpdateUnitInstallDlgAddOnList(files));

                UnitAddOnLibraryInstallDataInfo row = Assert.Single(model.GetUnitInstallDlgAddOnList());
                Assert.Equal("DServer", row.Info.Name);
                Assert.True(row.Select);
                Assert.Equal(path, row.OpenFilePath);
                // Rounded up to whole 4096-byte clusters, in kilobytes.
                long length = new FileInfo(path).Length;
                // For example, a 5300-byte file gives (5300 + 4095) / 4096 = 2 clusters, so a size
                // of 8.
                Assert.Equal((int)((length + 4095) / 4096 * 4), row.Size);
                // An accepted file's flag stays true.
                Assert.True(files[path]);
            }
        }

        [Fact]
        public void PackagesThatAreNoObjectArchiveForAnotherUnitOrOfSeveralAddOnsAreRefusedAndTheNewerFileReplacesByName()
        {
            using (AddOnManagementModel model = UnitModel())
            {
                string good = Package("a.apk", OneAddOn("A", "1.00"), 0x2, 1UL << (int)UnitType);
                string noObject = Package("b.apk", OneAddOn("B", "1.00"), 0x1, 1UL << (int)UnitType);
                string otherUnit = Package("c.apk", OneAddOn("C", "1.00"), 0x2, 1UL << 5);
                // One package naming two add-ons is refused.
                string two = Package("d.apk", "{\"Addons\":[{\"Name\":\"D1\"},{\"Name\":\"D2\"}]}", 0x2, 1UL << (int)UnitType);
                string broken = Path.Combine(m_dir, "e.apk");
                // 40 bytes are far shorter than the 112-byte header.
                File.WriteAllBytes(broken, new byte[40]);
                var files = new SortedDictionary<string, bool> { { good, true }, { noObject, true }, { otherUnit, true }, { two, true }, { broken, true } };

                // The call returns -1 because some files were refused, yet the one good file is
                // still listed.
                Assert.Equal(-1, model.UpdateUnitInstallDlgAddOnList(files));
                Assert.True(files[good]);
                Assert.False(files[noObject]);
                Assert.False(files[otherUnit]);
                Assert.False(files[two]);
                Assert.False(files[broken]);
                Assert.Equal("A", Assert.Single(model.GetUnitInstallDlgAddOnList()).Info.Name);

                // A later file naming the same add-on takes its row.
                string newer = Package("a2.apk", OneAddOn("A", "1.01"), 0x2, 1UL << (int)UnitType);
                // The single file is accepted, so the call returns 0. The existing row for A is
                // replaced rather than a second row being added.
                Assert.Equal(0, model.UpdateUnitInstallDlgAddOnList(new SortedDictionary<string, bool> { { newer, true } }));
                UnitAddOnLibraryInstallDataInfo row = Assert.Single(model.GetUnitInstallDlgAddOnList());
                Assert.Equal(newer, row.OpenFilePath);
                Assert.Equal("1.01", row.Info.Version);
            }
        }
    }
}
