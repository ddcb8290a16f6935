/*
 * Keeps a cache of per-label completion tables for the project's global labels and merges them
 * into one sorted table without repeated values. Initialize takes either the id of the element
 * being edited or a tuple of element id and label name that picks a single label. It filters
 * labels by the edited POU's safety/normal mode, builds a table for each label not yet cached, and
 * merges. It also connects signal slots once, whose handlers drop stale cache entries and set
 * Invalidated so the next Initialize refills only what is missing. InvalidateData disconnects the
 * slots and empties everything.
 */
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Standard.Managed.Globalization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    internal class GlobalLabelData : LabelData
    {
        bool m_bDisposed = false;
        /// <summary>
        /// Creates the slots connected in Initialize; it is disposed with this object only when
        /// disposing is true.
        /// </summary>
        private SignalHandler m_sigHandler;
        /// <summary>
        /// One entry per label name, matched case-insensitively in the current culture; this list
        /// is the input MergeData builds m_dataTable from.
        /// </summary>
        List<GlobalLabel> m_globalLabels = new List<GlobalLabel>();
        /// <summary>
        /// Slot ids returned by Connect; 0 means not connected, which Initialize checks so it
        /// connects only once and InvalidateData resets.
        /// </summary>
        ulong m_slotIdLabelDeleting = 0;
        ulong m_slotIdLabelUpdated = 0;
        ulong m_slotIdMultiCommentSettingUpdated = 0;
        /// <summary>
        /// The elements the slots were connected on, kept so InvalidateData disconnects from the
        /// same objects.
        /// </summary>
        IElement m_globalLabelFolder = null;
        IElement m_multiCommentSetting = null;

        internal GlobalLabelData()
        {
            m_sigHandler = new SignalHandler();
            m_dataTable = CreateDataTable();
        }

        protected override void Dispose(bool disposing)
        {
            if (m_bDisposed == false)
            {
                if (disposing == true)
                {
                    if (null != m_sigHandler)
                    {
                        m_sigHandler.Dispose();
                        m_sigHandler = null;
                    }

                }

                m_bDisposed = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Element id of the last ulong Initialize call, or NotElementId after a tuple call; while
        /// Invalidated is false, a repeat call with this id returns at once.
        /// </summary>
        ulong ElementId;
        /// <summary>
        /// Starts true so the first call loads; the signal handlers, InvalidateData and every tuple
        /// call set it again, so the next call refills the cache.
        /// </summary>
        bool Invalidated = true;
        public override void Initialize(object subType, object initData)
        {
            ulong thisEleId = NotElementId;
            ulong exceptEleId = NotElementId;
            string exceptLabelName = "";
            // A tuple call leaves thisEleId as NotElementId, so the element-mode filter below is
            // skipped and only the label matching both the tuple's id and its name is added.
            if (initData is Tuple<ulong, string>)
            {
                Tuple<ulong, string> data = initData as Tuple<ulong, string>;
                exceptEleId = data.Item1;
                exceptLabelName = data.Item2;
            }
            else
            {
                thisEleId = (ulong)initData;
                if (!Invalidated && thisEleId == this.ElementId)
                {
                    return;
                }
            }
            using (EntityProvider provider = new EntityProvider())
            {
                IRoot root = provider.FindRoot("Project");
                IElement[] label = root.FindDescendants(Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel);
                // With no global labels the cache, the table and the slots are all left unchanged.
                if (0 == label.Length)
                {
                    return;
                }

                // A new element or a tuple call discards the cache for a full rebuild. The same
                // element after invalidation keeps its cached labels and adds only the missing
                // ones, such as those removed by LabelUpdated.
                if (thisEleId != this.ElementId || NotElementId != exceptEleId)
                {
                    m_globalLabels.Clear();
                    m_dataTable.Clear();
                }
                this.ElementId = thisEleId;

                // For NotElementId this is Normal|Safety, so every label carrying either bit
                // passes the mode test below.
                uint ldMode = this.GetPOUSafetyNormalMode(thisEleId);

                bool bMerged = false;

                IElement element = null;

                if (NotElementId != this.ElementId)
                {
                    element = provider.FindElement(this.ElementId);
                }

                foreach (IElement child in label)
                {
                    GlobalLabel existingLabel = m_globalLabels.Find(x => string.Compare(x.Name, child.Name, true,
                        GXW3CultureInfo.CurrentCulture) == 0);
                    // Cached labels are skipped, so they are not rebuilt, and a merge happens only
                    // if at least one label is added.
                    if (null == existingLabel)
                    {
                        if (NotElementId != thisEleId)
                        {
                            // When the edited element is itself a global label, only that label is
                            // offered. Otherwise a label is offered only if its FunctionMode
                            // shares a bit with the POU's mode; for example, a Safety-only POU
                            // drops Normal-only labels.
                            if (provider.IsDerived(element.Type, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel))
                            {
                                if (element.Id != child.Id)
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILabelBase ldLabel
                                    = child as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILabelBase;

                                if (null == ldLabel || 0 == (ldMode & ldLabel.FunctionMode))
                                {
                                    continue;
                                }
                            }
                        }

                        // Name is compared with ==, so this match is case-sensitive, unlike the
                        // cache lookup above.
                        if (NotElementId == exceptEleId || ((child.ElemId == exceptEleId) && (child.Name == exceptLabelName)))
                        {
                            // Each label gets its own table, so one label can later leave the
                            // cache and the rest can be re-merged without rebuilding them.
                            DataTable caption = CreateDataTable();
                            MakeData(caption, new IElement[] { child }, false);
                            m_globalLabels.Add(new GlobalLabel() { Name = child.Name, DataTable = caption });
                            bMerged = true;
                        }
                    }
                }

                if (bMerged == true)
                {
                    MergeData();
                }

                // Slots are connected once; their ids stay non-zero until InvalidateData
                // disconnects them.
                if (0 == m_slotIdLabelDeleting)
                {
                    m_globalLabelFolder = root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabelFolder);
                    m_slotIdLabelDeleting = m_globalLabelFolder.Connect(
                        m_sigHandler.CreateSlot(LabelDeleting, Events.Deleting, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel));
                    m_slotIdLabelUpdated = m_globalLabelFolder.Connect(
                        m_sigHandler.CreateSlot(LabelUpdated, Events.Updated, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel));
                }
                if (0 == m_slotIdMultiCommentSettingUpdated)
                {
                    IElement multiComment = root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.MultiCommentSetting);
                    m_multiCommentSetting = multiComment;
                    m_slotIdMultiCommentSettingUpdated = multiComment.Connect(
                        m_sigHandler.CreateSlot(MultiCommentSettingUpdated, Events.Updated,
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.MultiCommentSetting));
                }
                // A tuple call loads just one label, so Invalidated stays true and the next
                // element call refills the rest.
                if (NotElementId != exceptEleId)
                {
                    Invalidated = true;
                }
                else
                {
                    Invalidated = false;
                }
            }
        }

        /// <summary>
        /// Rebuilds m_dataTable from the cache. The AutoCompleteUnitLabel option decides whether
        /// labels starting with "M+" are included, and labels are ordered by name, ignoring case. A
        /// row from a later label is added only if its ResultColumn value, normalized by
        /// ToUpperHankaku, has not been seen. For example, if labels "a" and "B" both yield "X1",
        /// only the row from "a" is kept.
        /// </summary>
        private void MergeData()
        {
            m_dataTable.Clear();
            System.Collections.Generic.HashSet<string> hashSet = new System.Collections.Generic.HashSet<string>();
            if (0 < m_globalLabels.Count)
            {
                bool optionUnitLabel = true;
                using (EntityProvider provider = new EntityProvider())
                {
                    IRoot root = provider.FindRoot("Project");
                    ICommonOption option = root.FindFirstDescendant(Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption) as ICommonOption;

                    optionUnitLabel = option["AutoCompleteUnitLabel"];
                }
                foreach (DataTable row in m_globalLabels.Where(x => optionUnitLabel || x.Name.StartsWith("M+") == false).OrderBy(x => x.Name, StringComparer.OrdinalIgnoreCase).Select(x => x.DataTable))
                {
                    // Whichever label table meets an empty merged table is loaded whole through a
                    // data reader; later tables are copied row by row through ItemArray.
                    if (m_dataTable.Rows.Count == 0)
                    {
                        m_dataTable.Load(row.CreateDataReader());
                        foreach (DataRow rowTemp in row.Rows)
                        {
                            hashSet.Add(AutoCompleteController.ToUpperHankaku(rowTemp[ResultColumn].ToString()));
                        }
                    }
                    else
                    {
                        foreach (DataRow rowTemp in row.Rows)
                        {
                            string tempStr = AutoCompleteController.ToUpperHankaku(rowTemp[ResultColumn].ToString());
                            if (!hashSet.Contains(tempStr))
                            {
                                hashSet.Add(tempStr);
                                DataRow r = m_dataTable.NewRow();
                                r.ItemArray = rowTemp.ItemArray;
                                m_dataTable.Rows.Add(r);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cache entry pairing a label name with the completion rows built for that label alone.
        /// </summary>
        private class GlobalLabel
        {
            public string Name { get; set; }
            public DataTable DataTable { get; set; }
        }

        /// <summary>
        /// Drops the deleted label from the cache and re-merges at once, so its rows leave the
        /// table before the next Initialize.
        /// </summary>
        private bool LabelDeleting(IElement sender, SignalArgs e)
        {
            GlobalLabel existingLabel = m_globalLabels.Find(x => string.Compare(x.Name, sender.Name, true,
                GXW3CultureInfo.CurrentCulture) == 0);
            if (null != existingLabel)
            {
                m_globalLabels.Remove(existingLabel);
                MergeData();
            }
            Invalidated = true;
            return true;
        }

        /// <summary>
        /// Drops the updated label from the cache, and for a rename also the entry under its old
        /// name, without re-merging. The old rows stay in m_dataTable until the next Initialize
        /// rebuilds the missing label and merges.
        /// </summary>
        private bool LabelUpdated(IElement sender, SignalArgs e)
        {
            GlobalLabel existingLabel = m_globalLabels.Find(x => string.Compare(x.Name, sender.Name, true,
                GXW3CultureInfo.CurrentCulture) == 0);
            if (null != existingLabel)
            {
                m_globalLabels.Remove(existingLabel);
            }
            if (e.ContainsKey("RenameElement") && e.ContainsKey("oldName"))
            {
                string sOldName = "";
                if (e.TryGetValue("oldName", out sOldName))
                {
                    existingLabel = m_globalLabels.Find(x => string.Compare(x.Name, sOldName, true,
                        GXW3CultureInfo.CurrentCulture) == 0);
                    if (null != existingLabel)
                    {
                        m_globalLabels.Remove(existingLabel);
                    }
                }
            }

            Invalidated = true;
            return true;
        }

        /// <summary>
        /// Clears the cache and the table and disconnects all slots; the next Initialize reloads
        /// every label and reconnects.
        /// </summary>
        public override void InvalidateData()
        {
            m_globalLabels.Clear();
            m_dataTable.Clear();
            if (0 != m_slotIdLabelDeleting)
            {
                m_globalLabelFolder.Disconnect(m_slotIdLabelDeleting);
                m_slotIdLabelDeleting = 0;
                m_globalLabelFolder.Disconnect(m_slotIdLabelUpdated);
                m_slotIdLabelUpdated = 0;
                m_globalLabelFolder = null;
            }
            if (0 != m_slotIdMultiCommentSettingUpdated)
            {
                if (null != m_multiCommentSetting)
                {
                    m_multiCommentSetting.Disconnect(m_slotIdMultiCommentSettingUpdated);
                    m_multiCommentSetting = null;
                }
                m_slotIdMultiCommentSettingUpdated = 0;
            }
            Invalidated = true;
        }

        //マルチコメントの表示/非表示に関係している情報が更新されたとき
        private bool MultiCommentSettingUpdated(IElement sender, SignalArgs e)
        {
            // Only these two setting changes clear the cache. m_dataTable is refilled when the
            // next Initialize re-adds every label and MergeData clears and rebuilds it.
            if (e.ContainsValue("SetVisibleNo.") || e.ContainsValue("SetAllCommentMultiSetting."))
            {
                m_globalLabels.Clear();
                Invalidated = true;
            }
            return true;
        }

        /// <summary>
        /// Re-merges from the cache, so a changed AutoCompleteUnitLabel option takes effect without
        /// reloading labels.
        /// </summary>
        public override bool OptionChanged()
        {
            MergeData();
            return true;
        }

        /// <summary>
        /// Only stores the exclusion settings in the base class fields; the table is not rebuilt
        /// here.
        /// </summary>
        public override void SetLabelClassExclusionInfo(int type, bool bEnableJudgeExAccess, uint uiExcludeClass)
        {
            m_bEnableExAccessJudge = bEnableJudgeExAccess;
            m_uiExcludeClass = uiExcludeClass;
        }

    }
}
