/*
 * Builds add-on package files in memory and checks how the add-on management controller reads
 * them. A package is a fixed 112-byte header whose option and target platform fields are read
 * back, followed by a ZIP archive whose AddonInfo.json entry is parsed into ApkInfoJsonModel. The
 * controller is taken from the service bus and initialized before each use. The second test passes
 * JSON text straight to ConvertJsonToObject, and a parse failure returns -1 and leaves the
 * caller's earlier model in place.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace Controllers.Tests
{
    public class AddOnManagementControllerTests
    {
        /// <summary>A unit package: the 112-byte header, then its info archive holding the information JSON.</summary>
        private static byte[] Package(string infoJson, ulong option, ulong platform)
        {
            // The archive is built in its own stream and left open by the true argument, so its
            // bytes can still be taken after the archive is disposed and has written its
            // directory.
            var zip = new MemoryStream();
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
            using (var writer = new StreamWriter(archive.CreateEntry("AddonInfo.json").Open(), new UTF8Encoding(true)))
            {
                // The entry is written as UTF-8 with a byte order mark in front of the JSON.
                writer.Write(infoJson);
            }
            byte[] info = zip.ToArray();
            var file = new MemoryStream();
            var w = new BinaryWriter(file);
            // First header fields: a fixed leading value, the header size 112, a zero, then the
            // 16-bit values 1 and 0.
            w.Write(0x4B5041u); w.Write(112u); w.Write(0u); w.Write((ushort)1); w.Write((ushort)0);
            // Option is narrowed to 32 bits while the platform is written as a full 64-bit value;
            // 0x2 and 0x10 fit in either width.
            w.Write((uint)option); w.Write(platform); w.Write(0u);
            w.Write(new byte[6]); w.Write(new byte[6]);
            // The archive length is written twice around the value 112, which is where the archive
            // begins in the file.
            w.Write((uint)info.Length); w.Write(112u); w.Write((uint)info.Length); w.Write(0u); w.Write(0u);
            w.Write((ushort)0); w.Write(new byte[46]);
            // The writes add up as 4+4+4+2+2+4+8+4+6+6+4+4+4+4+4+2+46 = 112, so this assert
            // catches any field that is added or dropped.
            Assert.Equal(112, file.Length);
            w.Write(info);
            return file.ToArray();
        }

        [Fact]
        public void PackageHeaderAndAddOnInformationAreReadFromTheFile()
        {
            IAddOnManagementController controller;
            Assert.True(new ServiceProvider().ProvideService(out controller));
            controller.Initialize(1, null, 0, 0);
            // A unique file name keeps repeated or parallel runs from reading each other's
            // package.
            string path = Path.Combine(Path.GetTempPath(), "g78_addon_" + Guid.NewGuid().ToString("N") + ".apk");
            File.WriteAllBytes(path, Package(
                "{\"Addons\":[{\"Name\":\"DServer\",\"Version\":\"1.02\",\"HelpText\":{\"en-US\":\"Device server\"}," +
                "\"EssentialAddon\":[{\"Name\":\"Base\",\"Later\":\"1.00\"}]}],\"Package\":{\"Name\":\"P\"}}", 0x2, 0x10));
            try
            {
                ApkFileHeaderInfo header = null;
                ApkInfoJsonModel info = null;
                // 0 means success; the header and the info are both filled through ref.
                Assert.Equal(0, controller.GetAddOnInformationFromApkFile(path, ref header, ref info));
                Assert.Equal(0x2UL, header.Option);
                Assert.Equal(0x10UL, header.TargetPlatform);
                ApkInfoJsonModel.CAddons addon = Assert.Single(info.Addons);
                Assert.Equal("DServer", addon.Name);
                // The JSON key en-US is read into the enUS property.
                Assert.Equal("Device server", addon.HelpText.enUS);
                Assert.Equal("1.00", addon.EssentialAddon[0].Later);

                // A file shorter than its header, or with no information in its archive, is refused.
                File.WriteAllBytes(path, new byte[40]);
                Assert.Equal(-1, controller.GetAddOnInformationFromApkFile(path, ref header, ref info));
                // The header here is complete with option and platform 0, so the refusal comes
                // only from the entry's content.
                File.WriteAllBytes(path, Package("not json", 0, 0));
                Assert.Equal(-1, controller.GetAddOnInformationFromApkFile(path, ref header, ref info));
            }
            finally
            {
                // The temporary file is removed even when an assert fails.
                File.Delete(path);
            }
        }

        [Fact]
        public void UnitInstallInformationConvertsAndBadTextIsRefused()
        {
            IAddOnManagementController controller;
            Assert.True(new ServiceProvider().ProvideService(out controller));
            controller.Initialize(1, null, 0, 0);
            ApkInfoJsonModel info = null;
            // The text starts with a byte order mark character and still converts; AddonNum, the
            // add-on names in order and the nested ja-JP text are then read back.
            Assert.Equal(0, controller.ConvertJsonToObject(
                "\uFEFF{\"AddonInfo\":{\"AddonNum\":2},\"Addons\":[{\"Name\":\"A\",\"Functions\":[{\"Number\":3,\"Text\":{\"ja-JP\":\"x\"}}]},{\"Name\":\"B\"}]}", ref info));
            Assert.Equal(2, info.AddonInfo.AddonNum);
            Assert.Equal(new[] { "A", "B" }, info.Addons.ConvertAll(a => a.Name));
            Assert.Equal("x", info.Addons[0].Functions[0].Text.jaJP);
            ApkInfoJsonModel kept = info;
            // Truncated JSON returns -1, and the ref argument keeps the model from the previous
            // call instead of being set to null.
            Assert.Equal(-1, controller.ConvertJsonToObject("{\"Addons\":", ref info));
            Assert.Same(kept, info);
        }
    }
}
