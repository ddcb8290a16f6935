/*
 * Tests the FBD and SFC program comparers through their shared diagram comparer base, using small
 * subclasses that expose its protected members. A RealProxy plays the result list, so the SetItem
 * calls of MakeResultList land in plain dictionaries. SFC import annotations are matched, and
 * labelled, by the imported body's name. Both comparers are fetched from the service bus and
 * report 4 for ids with no element behind them, and the FBD export refuses a body of another type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers.Diagram;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers.FBD;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers.SFC;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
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
        /// <summary>
        /// An id the tests use where no element exists.
        /// </summary>
        const ulong Missing = 0xFFFFFFFFF0UL;

        /// <summary>
        /// Subclassed only to call the protected annotation helpers from the test.
        /// </summary>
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

        /// <summary>A result element's list kept in memory: rows of column values.</summary>
        class ListResult : RealProxy, System.Runtime.Remoting.IRemotingTypeInfo
        {
            /// <summary>
            /// One dictionary per row, keyed by column name.
            /// </summary>
            public readonly List<Dictionary<string, string>> Rows = new List<Dictionary<string, string>>();

            public ListResult() : base(typeof(IListResult)) { }

            /// <summary>
            /// Each interface call arrives here as a message; calls this proxy does not handle
            /// throw, so the test fails if MakeResultList uses another member.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object ret = null;
                switch (call.MethodName)
                {
                    // ResultList returns the same proxy, so the result element and its list are
                    // one object.
                    case "get_ResultList": ret = GetTransparentProxy(); break;
                    case "ItemClear": Rows.Clear(); break;
                    case "GetCount": ret = Rows.Count; break;
                    // Rows grow up to the written index, so rows can be filled in any order:
                    // writing row 2 first creates rows 0 to 2.
                    case "SetItem":
                        while (Rows.Count <= (int)call.Args[0]) Rows.Add(new Dictionary<string, string>());
                        Rows[(int)call.Args[0]][(string)call.Args[1]] = (string)call.Args[2];
                        break;
                    default: throw new NotSupportedException(call.MethodName);
                }
                return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
            }

            public string TypeName { get; set; }

            /// <summary>
            /// Lets the proxy be cast to the list and the result interfaces; any other cast fails.
            /// </summary>
            public bool CanCastTo(Type fromType, object o) { return fromType == typeof(IListType) || fromType == typeof(IListResult); }
        }

        class FbdLister : FBDDataComparer
        {
            public List<Dictionary<string, string>> List(List<Tuple<string, string, int>> compared, List<CompareItem> src, List<CompareItem> dest)
            {
                var store = new ListResult();
                IListResult list = (IListResult)store.GetTransparentProxy();
                bool over = false;
                // MakeResultList is expected to return false for these short lists; over starts
                // false and is passed by ref.
                Assert.False(MakeResultList(compared, src, dest, ref list, ref over, true, true));
                return store.Rows;
            }
        }

        class SfcLister : SFCDataComparer
        {
            public List<Dictionary<string, string>> List(List<Tuple<string, string, int>> compared, List<CompareItem> src, List<CompareItem> dest)
            {
                var store = new ListResult();
                IListResult list = (IListResult)store.GetTransparentProxy();
                bool over = false;
                Assert.False(MakeResultList(compared, src, dest, ref list, ref over, true, true));
                return store.Rows;
            }
        }

        static List<DiagramDataComparer.CompareItem> Items(params string[] lines)
        {
            var items = new List<DiagramDataComparer.CompareItem>();
            foreach (string line in lines)
            {
                // Step is the item's index in its own list, so the source gets steps 0, 1, 2 and
                // the destination 0, 1.
                items.Add(new DiagramDataComparer.CompareItem { Text = line, Step = items.Count });
            }
            return items;
        }

        // Each lined-up row uses the lines of its sides in order; an SFC list shows no step numbers.
        [Fact]
        public void ResultRowsCarryEachSidesLineAndStatus()
        {
            // Each tuple holds a source line, a destination line and a status; the empty
            // destination marks a source-only row.
            var compared = new List<Tuple<string, string, int>>
            {
                Tuple.Create("LD X0", "LD X0", 3),
                Tuple.Create("OUT Y0", "", 1),
                Tuple.Create("MOV D0 D1", "MOV D0 D2", 0),
            };
            List<Dictionary<string, string>> fbd = new FbdLister().List(compared, Items("LD X0", "OUT Y0", "MOV D0 D1"), Items("LD X0", "MOV D0 D2"));
            Assert.Equal(new[] { "3", "1", "0" }, fbd.ConvertAll(r => r[DiagramResultKey.DRResultStatus]));
            // Steps come from each side's next unused item: the source-only row takes source step
            // 1 and leaves the destination step empty, so MOV D0 D2 on row 3 gets destination step
            // 1.
            Assert.Equal(new[] { "0", "1", "2" }, fbd.ConvertAll(r => r[DiagramResultKey.DRSrcStep]));
            Assert.Equal(new[] { "0", "", "1" }, fbd.ConvertAll(r => r[DiagramResultKey.DRDestStep]));
            Assert.Equal("MOV D0 D2", fbd[2][DiagramResultKey.DRDestText]);

            List<Dictionary<string, string>> sfc = new SfcLister().List(compared, Items("LD X0", "OUT Y0", "MOV D0 D1"), Items("LD X0", "MOV D0 D2"));
            // SFC rows leave both step columns empty.
            Assert.All(sfc, r => Assert.Equal("", r[DiagramResultKey.DRSrcStep] + r[DiagramResultKey.DRDestStep]));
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
            // An import annotation carries only the imported body's element id, as text, under the
            // import source key.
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
                // A different body name stops the match.
                Assert.False(sfc.GoesOn(Import(srcBody), "SfcImpSrc", Import(otherName), "SfcImpOth"));

                var items = new List<DiagramDataComparer.CompareItem> { new DiagramDataComparer.CompareItem { Text = "Step1" } };
                // The label appends the imported body's name in parentheses and upper case: a body
                // named Main turns Step1 into Step1(MAIN).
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
                // Both keys resolve to subclasses of the diagram base.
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
                // An ST body is not an FBD body, so the export throws.
                Assert.Throws<Gxw3ApplicationException>(() => new FbdProbe().Export(stBody.Id));
            }
        }
    }
}
