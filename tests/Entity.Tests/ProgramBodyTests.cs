using System;
using System.IO;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Xunit;

namespace Entity.Tests
{
    public class ProgramBodyTests
    {
        // An ST program body as the ST editor uses it: its text goes through the body's storage
        // (203) into its database in the project's folder, and the body of the project saved and
        // opened again reads it back.
        [Fact]
        public void StBodyTextSavedThroughItsStorageReadsBackAfterSaveAndOpen()
        {
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                using (var provider = new EntityProvider())
                {
                    var project = provider.CreateRoot("", dir, "StBodyTest");
                    var pou = provider.CreateElement(Types.PrgPou, "MAIN", project);
                    var body = (IStBody)provider.CreateElement(Types.StBody, "Body", pou);
                    var storage = body.GetStStorage();
                    storage.SetProgramSource("X := Y + 1;\n");
                    Assert.True(storage.Save());
                    storage.Close();

                    var file = Path.Combine(dir, "StBodyTest.gx3");
                    Assert.True(provider.SaveElement(file, project));
                    var opened = provider.CreateRoot(file, dir, "StBodyTest");

                    var read = (IStBody)opened.FindChild("MAIN").FindFirstChild(Types.StBody, false);
                    Assert.True(read.GetStStorage().ExistsDatabase());
                    Assert.Equal("X := Y + 1;\n", read.ProgramSource);
                    read.GetStStorage().Close();
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // A diagram program whose comment spans two lines, exported (its source is written on one
        // line of the export file) and read back as the import reads that line.
        [Fact]
        public void DiagramCommentOnTwoLinesComesBackWholeAfterExportAndImport()
        {
            string restored = DiagramExportProbe.ExportLineThenImport(
                "<?xml version=\"1.0\"?><body><comment><content>line one\nline two</content></comment></body>");
            Assert.Contains("line one" + Environment.NewLine + "line two", restored);
        }

        private class DiagramExportProbe : Mileria.GXW3.Entity.Managed.Storage.DiagramStorage
        {
            private DiagramExportProbe() : base(null, null, 0) { }

            public static string ExportLineThenImport(string xml)
            {
                var compressor = new DiagramProgramSourceCompressor();
                string line = new StringReader(compressor.Compress(xml) + "\r\n").ReadLine();
                compressor.ImportKeyWordList(compressor.ExportKeyWordList());
                return compressor.DeCompress(line);
            }
        }
    }
}
