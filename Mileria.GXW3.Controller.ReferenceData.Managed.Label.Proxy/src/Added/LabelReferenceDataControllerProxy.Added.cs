using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;

// The parts of this mixed assembly the decompiler left out: the native service holder's
// assignment and the controller members, which read the project's label tables through the
// label entities (258). A label list is found by its element ID; a row by its name or its ID.

namespace Mileria.GXW3.ServiceBus.Managed
{
    internal partial class ServiceProxyBase
    {
        private static readonly HashSet<IntPtr> s_attached = new HashSet<IntPtr>();
        private IntPtr m_impl;

        public ServiceProxyBase()
        {
            m_native = new Mileria.GXW3.Standard.NativeHandle();
        }

        public void Assign(IntPtr impl)
        {
            Release();
            m_impl = impl;
            lock (s_attached)
            {
                if (impl != IntPtr.Zero) s_attached.Add(impl);
            }
        }

        public bool IsEmpty()
        {
            lock (s_attached)
            {
                return m_impl == IntPtr.Zero || !s_attached.Contains(m_impl);
            }
        }

        private void Release()
        {
            lock (s_attached)
            {
                s_attached.Remove(m_impl);
            }
            m_impl = IntPtr.Zero;
        }
    }
}

namespace Mileria.GXW3.Controller.ReferenceData.Managed.Label
{
    public partial class LabelReferenceDataControllerProxy
    {
        public LabelReferenceDataControllerProxy()
        {
            m_lpcNative = new Mileria.GXW3.ServiceBus.Managed.ServiceProxyBase();
        }

        private static List<IRowData> Rows(ILabelBase labels)
        {
            var rows = new List<IRowData>();
            if (labels != null) labels.GetRowData(rows);
            return rows;
        }

        private IRowData FindRow(ulong labelID, ulong rowID)
        {
            return Rows(GetManagedLabelBase(labelID)).Find(r => (ulong)r.RowID == rowID);
        }

        /// <summary>The row of the label list that holds the label name; null when none does.</summary>
        public virtual void SeeLabelInfoByLabelName(ulong LabelID, string szLabelName, ref IRowData lpRowData, string szRootName)
        {
            lpRowData = Rows(GetManagedLabelBase(LabelID)).Find(r => r.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME) == szLabelName);
        }

        /// <summary>The row of the label an instance name (a.b, a[1]) starts with; null when the list holds none.</summary>
        public virtual void SeeLabelInfoByInstanceName(ulong LabelID, string szInstanceName, ref IRowData lpRowData, string szRootName)
        {
            int end = szInstanceName.IndexOfAny(new[] { '.', '[' });
            SeeLabelInfoByLabelName(LabelID, end < 0 ? szInstanceName : szInstanceName.Substring(0, end), ref lpRowData, szRootName);
        }

        /// <summary>True when a row of the project's global label lists is open to external access.</summary>
        public virtual bool CheckGlobalLabelEXACCESS()
        {
            IElement project = new EntityProvider().FindRoot(PROJ_ROOT);
            foreach (IElement global in project?.FindDescendants(Types.GlobalLabel) ?? new IElement[0])
            {
                if (Rows(global as ILabelBase).Exists(r => 0 != r.GetLongValue(COLUMNID_LIST.COLUMNID_EXACCESS)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The label list and row the row's structure member refers to (its first related label
        /// data); both stay as given when the row refers to none.
        /// </summary>
        public virtual void SeeAliasLabelIDWithStructMember(ulong LabelID, ulong RowID, ref ulong AliasLabelID, ref ulong AliasRowID, string szRootName)
        {
            IRowData row = FindRow(LabelID, RowID);
            if (row == null) return;
            var relations = new List<IRelationData>();
            row.GetRelatedLabelData(relations);
            if (relations.Count == 0) return;
            AliasLabelID = relations[0].RelatedLabelID;
            AliasRowID = (ulong)relations[0].RowID;
        }

        /// <summary>The comment of the label instanceName in the label list LabelID; empty when it has none.</summary>
        public virtual string SeeAssignedComment(ulong LabelID, string instanceName)
        {
            IRowData row = null;
            SeeLabelInfoByLabelName(LabelID, instanceName, ref row, null);
            return row?.GetStringValue(COLUMNID_LIST.COLUMNID_COMMENT1) ?? "";
        }

        /// <summary>
        /// The comment of one element of the row: the label list keeps comments per row only, so
        /// the row's own comment for the whole label (no array offset, no bit), else empty.
        /// </summary>
        public virtual string GetElementwiseComment(ulong LabelID, ulong RowID, string arrayOffset, int bitPosition)
        {
            IRowData row = FindRow(LabelID, RowID);
            if (row == null || !string.IsNullOrEmpty(arrayOffset) || bitPosition >= 0) return "";
            return row.GetStringValue(COLUMNID_LIST.COLUMNID_COMMENT1) ?? "";
        }

        /// <summary>The device assigned to the label instanceName of the label list LabelID; null when the list holds no such label.</summary>
        public virtual string SeeAssignedDevice(string instanceName, ulong LabelID)
        {
            IRowData row = null;
            SeeLabelInfoByLabelName(LabelID, instanceName, ref row, null);
            return row?.GetStringValue(COLUMNID_LIST.COLUMNID_MELSEC_DEVICE);
        }

        /// <summary>
        /// The default name of a new instance of the FB fbDefName in the label list LabelID:
        /// fbDefName_1, or the first fbDefName_n that names no label of the list.
        /// </summary>
        public virtual string GetFBInstanceName(ulong LabelID, string fbDefName)
        {
            List<IRowData> rows = Rows(GetManagedLabelBase(LabelID));
            int no = 1;
            while (rows.Exists(r => string.Equals(r.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME), fbDefName + "_" + no, StringComparison.OrdinalIgnoreCase)))
            {
                no++;
            }
            return fbDefName + "_" + no;
        }

        /// <summary>The rows of the project's global label lists, then those of the label list itself.</summary>
        public virtual void GetRowDataAllGlobalAndLocal(ulong LabelID, List<IRowData> lpRowData)
        {
            ILabelBase labels = GetManagedLabelBase(LabelID);
            IElement root = (IElement)labels;
            while (root?.Parent != null) root = root.Parent;
            foreach (IElement global in root.FindChildren(Types.GlobalLabel, true))
            {
                if (global.Id != ((IElement)labels).Id) lpRowData.AddRange(Rows(global as ILabelBase));
            }
            lpRowData.AddRange(Rows(labels));
        }

        /// <summary>
        /// The instance node tree of the row: the row's own node, keyed by its row ID, with its name
        /// and assigned device. The members of an FB or structure instance come from the native
        /// symbol engine, which is not in the build: its node has no children.
        /// </summary>
        public virtual bool GetInstanceNodes(ulong labelID, ulong rowID, bool autoAssignment, ref OrderedDictionary instanceNodeTree, string rootName)
        {
            IRowData row = FindRow(labelID, rowID);
            if (instanceNodeTree == null) instanceNodeTree = new OrderedDictionary();
            if (row == null) return false;
            instanceNodeTree[rowID.ToString()] = new InstanceNode
            {
                labelName = row.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME),
                device = row.GetStringValue(COLUMNID_LIST.COLUMNID_MELSEC_DEVICE),
            };
            return true;
        }

        public virtual bool GetInstanceNodesWithArrayInfo(ulong labelID, ulong rowID, bool autoAssignment, ref OrderedDictionary instanceNodeTree, string rootName)
        {
            return GetInstanceNodes(labelID, rowID, autoAssignment, ref instanceNodeTree, rootName);
        }
    }
}

internal static partial class Module1
{
    /// <summary>
    /// Releases the native service reference a NativeHandle holds. The label reference-data
    /// engine stand-in takes no references (nothing opens one), so there is nothing to give back.
    /// </summary>
    internal static void blp(uint handle)
    {
    }

    internal static unsafe void delete(void* p, uint size)
    {
        CppRuntime.CppHeap.Delete(p, size);
    }
}
