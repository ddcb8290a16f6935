// The project comparison run (the first commit holds none; the window opens its result through a
// window pass): it walks two projects by the element types Comparison.db lists, compares each pair
// with the comparer the table names, keeps the rows in a summary result and hands the window the
// pass to it.
using System;
using System.Collections.Generic;
using System.IO;
using Mileria.GXW3.Controller.Comparison.Managed;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Controller.Comparison.Managed.Creators;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.WorkWindow.Comparison
{
    using Status = global::Mileria.GXW3.Controller.Comparison.Managed.Status;

    public class ComparisonController
    {
        /// <summary>The creator of the summary page (116's summary list).</summary>
        public const string SummaryCreatorKey = "Mileria.GXW3.WorkWindow.Comparison.ISummaryControlCreator";

        /// <summary>The root the result tree is kept under.</summary>
        public const string ResultRootName = "Comparison";

        /// <summary>
        /// Compares the project roots srcRootName and destRootName and returns the id of the window
        /// pass whose entry is the summary result (FrameControl.InitialUpdate opens it); 0 when
        /// either project is not open.
        /// </summary>
        public ulong Execute(string srcRootName, string destRootName)
        {
            using (EntityProvider provider = new EntityProvider())
            using (FrameAbstraction frame = new FrameAbstraction())
            using (SummaryAbstraction texts = new SummaryAbstraction())
            {
                IRoot src = provider.FindRoot(srcRootName);
                IRoot dest = provider.FindRoot(destRootName);
                if (src == null || dest == null)
                {
                    return 0;
                }
                IRoot results = provider.FindRoot(ResultRootName) ?? provider.CreateRoot("", Path.GetTempPath(), ResultRootName);

                // The result tree hangs under the window pass (the frame's navigator walks up to it).
                IWorkWindowPass pass = (IWorkWindowPass)provider.CreateElement(Types.ComparisonPassType, "Comparison", results);
                ISummaryResult summary = (ISummaryResult)provider.CreateElement(Types.SummaryResult, srcRootName + "/" + destRootName, pass);
                summary.SrcId = src.Id;
                summary.DestId = dest.Id;
                summary.SrcLabel = srcRootName;
                summary.DestLabel = destRootName;
                summary.ControlCreatorKey = SummaryCreatorKey;
                summary.VerifyType = VerifyType.Project;

                // Outer elements first: a listed element's comparer compares what it holds.
                List<uint> types = frame.FindTargetTypes();
                List<IElement> listed = new List<IElement>();
                List<IElement> destElements = Outermost(dest, types);
                foreach (IElement s in Outermost(src, types))
                {
                    if (Inside(s, listed)) continue;
                    IElement d = destElements.Find(e => e.Type == s.Type && !Inside(e, listed) && string.Equals(e.Name, s.Name, StringComparison.OrdinalIgnoreCase));
                    AddRow(summary, frame, texts, s.Type, s, d);
                    listed.Add(s);
                    if (d != null) listed.Add(d);
                }
                foreach (IElement d in destElements)
                {
                    if (Inside(d, listed)) continue;
                    AddRow(summary, frame, texts, d.Type, null, d);
                    listed.Add(d);
                }
                summary.CompareResult = Summary(summary.ResultList);

                pass.EntryId = summary.Id;
                pass.FrameTitle = (int)Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_COMPARISON_SUMMARY_TITLE;
                return pass.Id;
            }
        }

        /// <summary>The root's elements of the listed types, the outer ones first, each depth in the table's order.</summary>
        static List<IElement> Outermost(IRoot root, List<uint> types)
        {
            List<Tuple<int, int, IElement>> found = new List<Tuple<int, int, IElement>>();
            for (int i = 0; i < types.Count; i++)
            {
                foreach (IElement e in root.FindDescendants(types[i], false))
                {
                    int depth = 0;
                    for (IElement p = e.Parent; p != null; p = p.Parent) depth++;
                    found.Add(Tuple.Create(depth, i, e));
                }
            }
            found.Sort((a, b) => a.Item1 != b.Item1 ? a.Item1.CompareTo(b.Item1) : a.Item2.CompareTo(b.Item2));
            return found.ConvertAll(t => t.Item3);
        }

        /// <summary>Whether the element is listed or lies inside a listed element.</summary>
        static bool Inside(IElement e, List<IElement> listed)
        {
            for (IElement p = e; p != null; p = p.Parent)
            {
                if (listed.Exists(l => l.Id == p.Id)) return true;
            }
            return false;
        }

        static void AddRow(ISummaryResult summary, FrameAbstraction frame, SummaryAbstraction texts, uint type, IElement src, IElement dest)
        {
            uint resultType = 0;
            string comparerKey = string.Empty, creatorKey = string.Empty;
            frame.FindResultRelation(type, "comparison", ref resultType, ref comparerKey, ref creatorKey);
            int status = Compare(frame, comparerKey, src, dest);

            IListType list = summary.ResultList;
            int row = list.GetCount();
            list.SetItem(row, "SrcElementId", (src == null ? 0 : src.Id).ToHexString());
            list.SetItem(row, "DestElementId", (dest == null ? 0 : dest.Id).ToHexString());
            list.SetItem(row, "SrcDataName", src == null ? string.Empty : src.Name);
            list.SetItem(row, "DstDataName", dest == null ? string.Empty : dest.Name);
            list.SetItem(row, "TypeStringId", resultType.ToString());
            list.SetItem(row, "TypeString", texts.GetTypeName(resultType.ToString()));
            list.SetItem(row, "ResultStatus", status.ToString());
            list.SetItem(row, "ResultStatusText", texts.GetResultText(status));
            list.SetItem(row, "RemarkText", texts.GetRemarkText(status));
        }

        /// <summary>The pair's status: the comparer's answer, or the side that alone holds it.</summary>
        static int Compare(FrameAbstraction frame, string comparerKey, IElement src, IElement dest)
        {
            if (dest == null) return Status.SingleOnlyInProject1;
            if (src == null) return Status.SingleOnlyInProject2;
            IComparer comparer;
            if (string.IsNullOrEmpty(comparerKey) || !new ServiceProvider().ProvideService(out comparer, comparerKey) || comparer == null)
            {
                return Status.Failure;
            }
            return comparer.CompareSimple(src.Id, dest.Id, new ResultRelationFinder(frame.FindResultRelation));
        }

        /// <summary>0 (different) when any row is not the same, else 3.</summary>
        static int Summary(IListType list)
        {
            for (int i = 0; i < list.GetCount(); i++)
            {
                if (Status.Category.Comon != Status.ToCategory(list.At(i)["ResultStatus"].ToInt()))
                {
                    return 0;
                }
            }
            return Status.Success;
        }

        /// <summary>The element types of the run's own elements.</summary>
        static class Types
        {
            public static uint SummaryResult { get { return Mileria.GXW3.Entity.Managed.Base.Comparison.Types.SummaryResult; } }
            public static uint ComparisonPassType { get { return Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.Types.ComparisonPass; } }
        }
    }

    /// <summary>Creates the summary page (116's summary list) the run's result opens on.</summary>
    public class SummaryControlCreator : IControlCreator, IService
    {
        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion { get { return new Mileria.GXW3.AppEnvironment.Managed.Version(1, 0, 100, 0); } }
        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion { get { return new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1); } }
        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion { get { return new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1); } }

        public IBaseControl Create()
        {
            return new SummaryControl<SummaryAbstraction>();
        }
    }
}
