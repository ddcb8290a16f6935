/*
 * Keeps the auto-complete table of local labels current and rebuilds it only when Initialize finds
 * the cached data stale. Initialize takes an element id, either directly or as the first item of a
 * tuple, and connects to project signals once. It then fills m_dataTable from the local labels of
 * the POU that encloses that element. When no element is given, it fills the table from every
 * local label under the program and FB/FUN folders plus all structure data. The signal handlers
 * only set Invalidated, so the next Initialize rebuilds the table. InvalidateData disconnects
 * every slot and clears the table, so the next Initialize connects again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using ComAccessor = System.Runtime.InteropServices.ComTypes;
using Mileria.GXW3.Domain.Managed.Lang;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;


namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
	/// <summary>
	/// ローカルラベルの情報
	/// </summary>
	class LocalLabelData : LabelData
	{
		/// <summary>
		/// Element id from the last Initialize call; together with Invalidated it decides whether a
		/// call can return without rebuilding.
		/// </summary>
		UInt64 ElementId;
        /// <summary>
        /// Id of the POU whose labels fill the table, or NotElementId when the table holds the
        /// project-wide list.
        /// </summary>
        UInt64 PouId;
        private SignalHandler m_sigHandler;
        /// <summary>
        /// Slot ids are zero while not connected; Initialize connects only when an id is zero, and
        /// InvalidateData sets it back to zero after disconnecting.
        /// </summary>
        private UInt64 m_slotIdLabelUpdated;
        private UInt64 m_slotIdLabelDeleted;
		private UInt64 m_slotIdStructureLabelUpdated;
		private UInt64 m_slotIdStructureLabelDeleted;
		private UInt64 m_slotIdMultiCommentSettingUpdated;
		/// <summary>
		/// Kept so InvalidateData can disconnect the slot from the same element it was connected
		/// to.
		/// </summary>
		private IElement m_multiCommentSetting;

		/// <summary>
		/// Starts true so the first Initialize call always builds the table.
		/// </summary>
		private bool Invalidated = true;
		internal LocalLabelData() {
            m_sigHandler = new SignalHandler();
            m_dataTable = CreateDataTable();
        }

        public override void Initialize(object subType, object initData) {
            UInt64 currentId = NotElementId;
            // Any other kind of initData leaves currentId as NotElementId, which selects the
            // project-wide branch below.
            if (initData is Tuple<UInt64, UInt64>) {
                currentId = (initData as Tuple<UInt64, UInt64>).Item1;
            }
            else if (initData is UInt64) {
                currentId = (UInt64)(initData);
            }

			// Same element and nothing changed since the last build, so the table is reused as is.
			if (false == Invalidated && currentId == ElementId) {
                return;
            }
            ElementId = currentId;
            using (Entity.Managed.EntityProvider ep = new Entity.Managed.EntityProvider())
			{
				if (0 == m_slotIdMultiCommentSettingUpdated)
				{
					IElement multiCommentSetting = ((IElement)ep.FindRoot("Project")).FindFirstDescendant(Project.Types.MultiCommentSetting);
					m_multiCommentSetting = multiCommentSetting;
					// Setting changes go to MultiCommentSettingUpdated, which invalidates only for
					// particular keys.
					m_slotIdMultiCommentSettingUpdated = multiCommentSetting.Connect(m_sigHandler.CreateSlot(MultiCommentSettingUpdated, Events.Updated, Project.Types.MultiCommentSetting));
				}
				if (0 == m_slotIdLabelUpdated) {
					IRoot root = ep.FindRoot("Project");
					// Label updates and deletions both go to LabelUpdated, which only marks the
					// data stale and does not rebuild at once.
					m_slotIdLabelUpdated = ((IElement)root).Connect(m_sigHandler.CreateSlot(LabelUpdated, Events.Updated, Project.Types.LocalLabel));
					m_slotIdLabelDeleted = ((IElement)root).Connect(m_sigHandler.CreateSlot(LabelUpdated, Events.Deleted, Project.Types.LocalLabel));
				}
				if (NotElementId != currentId)
				{
					IElement elem = ep.FindElement(currentId);
					IPou pou = null;
					// Walks from the element itself up through its parents and stops at the first
					// one that is an IPou.
					for (; null != elem && null == pou; elem = elem.Parent)
					{
						pou = elem as IPou;
					}
					// A different element inside the same POU keeps the current table; for
					// example, moving between two elements of one POU causes no rebuild.
					if (pou.Id == PouId && false == Invalidated)
					{
						return;
					}
					PouId = pou.Id;
					m_dataTable.Clear();
					MakeData(m_dataTable, pou.FindChildren(Project.Types.LocalLabel), false);
				}
				else
				{
					// Structure data signals are connected only here, because structure data is
					// listed only in the project-wide table.
					if (0 == m_slotIdStructureLabelUpdated)
					{
						IRoot root = ep.FindRoot("Project");
						m_slotIdStructureLabelUpdated = ((IElement)root).Connect(m_sigHandler.CreateSlot(LabelUpdated, Events.Updated, Project.Types.StructureData));
						m_slotIdStructureLabelDeleted = ((IElement)root).Connect(m_sigHandler.CreateSlot(LabelUpdated, Events.Deleted, Project.Types.StructureData));
					}
					m_dataTable.Clear();
					PouId = NotElementId;
					List<IElement> elemList = new List<IElement>();
					IElement programFolder = ep.FindFirstElement(Project.Types.ProgramFolder);
					elemList.AddRange(programFolder.FindDescendants(Project.Types.LocalLabel));
					IElement fbFunFolder = ep.FindFirstElement(Project.Types.FbFunFolder);
					elemList.AddRange(fbFunFolder.FindDescendants(Project.Types.LocalLabel));
					IElement structureFolder = ep.FindFirstElement(Project.Types.StructureFolder);
					elemList.AddRange(structureFolder.FindDescendants(Project.Types.StructureData));
					// Elements whose names contain "@" are dropped before the rows are made.
					elemList.RemoveAll((elem) => 
					{
						return 0 <= elem.Name.IndexOf("@");
					});
					MakeData(m_dataTable, elemList.ToArray(), false);
				}
			}
			// Reached only after a table was built, so an early return above leaves the flag
			// unchanged.
			Invalidated = false;
        }

        public override void InvalidateData() {
            using (Entity.Managed.EntityProvider ep = new Entity.Managed.EntityProvider()) {
                IRoot root = ep.FindRoot("Project");
                if (0 != m_slotIdLabelUpdated) {
                    ((IElement)root).Disconnect(m_slotIdLabelUpdated);
                    m_slotIdLabelUpdated = 0;
                }
                if (0 != m_slotIdLabelDeleted) {
                    ((IElement)root).Disconnect(m_slotIdLabelDeleted);
                    m_slotIdLabelDeleted = 0;
                }
				if (0 != m_slotIdStructureLabelUpdated) {
					((IElement)root).Disconnect(m_slotIdStructureLabelUpdated);
					m_slotIdStructureLabelUpdated = 0;
				}
				if (0 != m_slotIdStructureLabelDeleted) {
					((IElement)root).Disconnect(m_slotIdStructureLabelDeleted);
					m_slotIdStructureLabelDeleted = 0;
				}
			}
			// The multi-comment slot is disconnected from the element saved at connect time, not
			// from the project root.
			if (0 != m_slotIdMultiCommentSettingUpdated)
			{
				if (null != m_multiCommentSetting)
				{
					m_multiCommentSetting.Disconnect(m_slotIdMultiCommentSettingUpdated);
					m_multiCommentSetting = null;
				}
				m_slotIdMultiCommentSettingUpdated = 0;
			}
			m_dataTable.Clear();
            Invalidated = true;
        }

        private bool LabelUpdated(IElement sender, SignalArgs e)
        {
            Invalidated = true;
            return true;
        }
		private bool MultiCommentSettingUpdated(IElement sender, SignalArgs e)
		{
			// Only these two setting keys make the table stale; other updates to the setting leave
			// it valid.
			if (e.ContainsValue("SetVisibleNo.") || e.ContainsValue("SetAllCommentMultiSetting."))
			{
				Invalidated = true;
			}
			return true;
		}

	}
}
