// The project comparison run (the first commit holds none; the window opens its result through a
// window pass): it walks two projects by the element types Comparison.db lists, compares each pair
// with the comparer the table names, keeps the rows in a summary result and hands the window the
// pass to it. Under its key on the bus it is also the summary result's comparer.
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

    public class ComparisonController : IComparer, IService
    {
        /// <summary>The controller's key on the bus: the summary result's comparer.</summary>
        public const string Key = "Mileria.GXW3.WorkWindow.Comparison.IComparisonController";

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

                ISummaryResult summary = (ISummaryResult)provider.CreateElement(Types.SummaryResult, srcRootName + "/" + destRootName, results);
                summary.SrcId = src.Id;
                summary.DestId = dest.Id;
                summary.SrcLabel = srcRootName;
                summary.DestLabel = destRootName;
                summary.ComparerKey = Key;
                summary.ControlCreatorKey = SummaryCreatorKey;
                summary.VerifyType = VerifyType.Project;

                List<IElement> listed = new List<IElement>();
                foreach (uint type in frame.FindTargetTypes())
                {
                    List<IElement> destElements = new List<IElement>(Unlisted(dest.FindDescendants(type, false), listed));
                    foreach (IElement s in Unlisted(src.FindDescendants(type, false), listed))
                    {
                        IElement d = destElements.Find(e => string.Equals(e.Name, s.Name, StringComparison.OrdinalIgnoreCase));
                        destElements.Remove(d);
                        AddRow(summary, frame, texts, type, s, d);
                        listed.Add(s);
                        if (d != null) listed.Add(d);
                    }
                    foreach (IElement d in destElements)
                    {
                        AddRow(summary, frame, texts, type, null, d);
                        listed.Add(d);
                    }
                }
                summary.CompareResult = Summary(summary.ResultList);

                IWorkWindowPass pass = (IWorkWindowPass)provider.CreateElement(Types.ComparisonPassType, "Comparison", results);
                pass.EntryId = summary.Id;
                pass.FrameTitle = (int)Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_COMPARISON_SUMMARY_TITLE;
                return pass.Id;
            }
        }

        /// <summary>The elements not inside an element already listed (its comparer compares them).</summary>
        static IEnumerable<IElement> Unlisted(IElement[] elements, List<IElement> listed)
        {
            foreach (IElement e in elements)
            {
                bool inside = false;
                for (IElement p = e; p != null && !inside; p = p.Parent)
                {
                    inside = listed.Exists(l => l.Id == p.Id);
                }
                if (!inside) yield return e;
            }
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

        /// <summary>Compares the two project roots again: 3 when every listed pair is the same, else 0.</summary>
        public int CompareSimple(ulong lhs, ulong rhs, object info)
        {
            using (EntityProvider provider = new EntityProvider())
            {
                IElement src = provider.FindElement(lhs), dest = provider.FindElement(rhs);
                if (src == null || dest == null) return Status.Failure;
                ulong passId = Execute(src.Name, dest.Name);
                IWorkWindowPass pass = provider.FindElement(passId) as IWorkWindowPass;
                return ((IBaseResult)provider.FindElement(pass.EntryId)).CompareResult;
            }
        }

        /// <summary>The summary result's status as its run left it (the summary page draws its rows).</summary>
        public int CompareDetail(ulong id)
        {
            using (EntityProvider provider = new EntityProvider())
            {
                IBaseResult result = provider.FindElement(id) as IBaseResult;
                return result == null ? Status.Failure : result.CompareResult;
            }
        }

        public void PrepareForCompare(ulong id, object info)
        {
        }

        public bool HasChildPage()
        {
            return true;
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
