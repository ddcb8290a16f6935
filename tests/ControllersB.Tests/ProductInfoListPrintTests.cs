/*
 * Checks that the product information list document creator finds its source file through the
 * project's ProductInfoList element and reads it. A file with data lines yields a print document;
 * a file with only its header lines yields no document and the title-only skip message instead.
 */
using System.IO;
using System.Text;
using Mileria.GXW3.Controller.Print.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;
using NativeDb = Mileria.GXW3.Entity.Native.Database;
using Xunit;

namespace ControllersB.Tests
{
    public class ProductInfoListPrintTests
    {
        // The product information list print reads the project's product list file (UTF-16, a
        // date line, a title line, data lines); a file without data lines prints the title-only
        // notice instead.
        [Fact]
        public void ProductInfoListFileBecomesThePrintDocumentOrTheTitleOnlyNotice()
        {
            string file = Path.Combine(Path.GetTempPath(), "g41_productinfo.txt");
            using (var provider = new EntityProvider())
            {
                // The creator finds the file through the FileName attribute of a ProductInfoList
                // element under the project, so the element must exist first.
                var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                var list = provider.CreateElement(Types.PrintDataProductInfoList, "ProductInfoList", project);
                NativeDb.SetValue(NativeDb.Get(list.Id), "FileName", file);

                // Encoding.Unicode writes the file as UTF-16 little-endian.
                File.WriteAllText(file, "2026/12/13\nModel\tVersion\nR04CPU\t1.0\n", Encoding.Unicode);
                var doc = new IPrintDocument();
                Assert.True(new ProductInfoListDocCreator().GetPrintDocument(doc));
                Assert.NotNull(doc.Document);
                // A real document comes with no skip message.
                Assert.Equal(PRINT_EVENT_TYPE.NO_MESSAGE, doc.SkipPrintMessageInfo.enumEventType);

                File.WriteAllText(file, "2026/12/13\nModel\tVersion\n", Encoding.Unicode);
                // A new document is used, so no state is left over from the first run.
                doc = new IPrintDocument();
                Assert.True(new ProductInfoListDocCreator().GetPrintDocument(doc));
                // GetPrintDocument still returns true when there is nothing to print; the
                // title-only notice is carried by the skip message, not by the return value.
                Assert.Null(doc.Document);
                Assert.Equal(PRINT_EVENT_TYPE.EVT_1PAGE_ONLY_TITLE, doc.SkipPrintMessageInfo.enumEventType);
            }
        }
    }
}
