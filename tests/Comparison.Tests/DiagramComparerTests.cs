using System.Collections.Generic;
using System.IO;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers.Diagram;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers.FBD;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers.SFC;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Comparison.Tests
{
    /// <summary>The program comparers 102 (FBD) and 108 (SFC) over the diagram comparer base.</summary>
    public class DiagramComparerTests
    {
        const string Ns = "Mileria.GXW3.Controller.Comparison.Managed.Comparers.";
        const ulong Missing = 0xFFFFFFFFF0UL;

        class SfcProbe : SFCDataComparer
        {
            public bool GoesOn(MilAnnotation src, string srcRoot, MilAnnotation dest, string destRoot)
            {
                return CompareDiagramDataForAnnotation(src, srcRoot, dest, destRoot);
            }

            public void Label(MilAnnotation src, string srcRoot, List<CompareItem> items)
            {
                MakeComapreItemListForAnnotation(src, srcRoot, items);
            }
        }

        class FbdProbe : FBDDataComparer
        {
            public string Export(ulong id)
            {
                string path;
                ExportXmlFile(id, "<?xml version=\"1.0\" encoding=\"utf-16\"?><body><FBD/></body>", out path);
                return path;
            }
        }

        static MilAnnotation Import(IElement importedBody)
        {
            var annotation = new MilAnnotation(MilDef.ImportTag);
            annotation.Properties[MilDef.ImportSrcKey] = importedBody.Id.ToString();
            return annotation;
        }

        [Fact]
        public void SfcImportsOfTheSameBodyNameGoOnAndAreLabelledWithIt()
        {
            using (var provider = new EntityProvider())
            {
                IElement srcBody = provider.CreateElement(ProjectTypes.StBody, "Main", provider.CreateRoot("", Path.GetTempPath(), "SfcImpSrc"));
                IElement sameName = provider.CreateElement(ProjectTypes.StBody, "MAIN", provider.CreateRoot("", Path.GetTempPath(), "SfcImpDst"));
                IElement otherName = provider.CreateElement(ProjectTypes.StBody, "Sub", provider.CreateRoot("", Path.GetTempPath(), "SfcImpOth"));
                var sfc = new SfcProbe();

                // Import annotations are matched by the imported body's name, case ignored.
                Assert.True(sfc.GoesOn(Import(srcBody), "SfcImpSrc", Import(sameName), "SfcImpDst"));
                Assert.False(sfc.GoesOn(Import(srcBody), "SfcImpSrc", Import(otherName), "SfcImpOth"));

                var items = new List<DiagramDataComparer.CompareItem> { new DiagramDataComparer.CompareItem { Text = "Step1" } };
                sfc.Label(Import(srcBody), "SfcImpSrc", items);
                Assert.Equal("Step1(MAIN)", items[0].Text);
            }
        }

        [Fact]
        public void ProgramComparersFromTheBusReportUnknownWithoutBothPrograms()
        {
            foreach (string key in new[] { "FBD.IFBDDataComparer", "SFC.ISFCDataComparer" })
            {
                IComparer comparer;
                Assert.True(new ServiceProvider().ProvideService(out comparer, Ns + key));
                Assert.IsAssignableFrom<DiagramDataComparer>(comparer);
                // 4: neither side holds a program; a detail without its result element fails too.
                Assert.Equal(4, comparer.CompareSimple(Missing, Missing, null));
                Assert.Equal(4, comparer.CompareDetail(Missing));
            }
        }

        [Fact]
        public void FbdExportRefusesAnElementThatIsNoFbdBody()
        {
            using (var provider = new EntityProvider())
            {
                IElement stBody = provider.CreateElement(ProjectTypes.StBody, "Main", provider.CreateRoot("", Path.GetTempPath(), "FbdExp"));
                Assert.Throws<Gxw3ApplicationException>(() => new FbdProbe().Export(stBody.Id));
            }
        }
    }
}
