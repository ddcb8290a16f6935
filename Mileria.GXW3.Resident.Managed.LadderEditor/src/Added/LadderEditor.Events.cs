namespace Mileria.GXW3.Resident.Managed.LadderEditor
{
    using System;
    using System.Collections.Generic;
    using Mileria.GXW3.Domain.Managed;
    using Mileria.GXW3.Domain.Managed.Grid;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.Resident.Managed.Base;
    using Mileria.GXW3.Standard.Managed.Globalization;
    using Mileria.GXW3.Utility.Managed.Label;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;

    /// <summary>
    /// The resident's signal handlers its slots name (ladder model changes, deletions, option and
    /// label updates) and the label event reading they rest on: a label event's rows become one
    /// LabelEventInfo per row, whose names and follow-up types the ladder bodies' blocks are
    /// converted by, as the ST resident reparses its bodies from the same row lists.
    /// </summary>
    sealed partial class LadderEditor : IResident, IDisposable
    {
        #region Signal handlers

        /// <summary>
        /// A block of a ladder body was inserted, updated, deleted, undone or redone: the body
        /// is no longer compiled.
        /// </summary>
        private void OnLadderModelChangedEvent(ulong elementId, Id blockId, ModificationType modificationType)
        {
            using (EntityProvider provider = new EntityProvider())
            {
                this.SetSafeUnCompiledFlag(provider.FindElement(elementId) as ICompilableData);
            }
        }

        /// <summary>
        /// A compilable element was deleted: a label table's or structure's deletion is followed
        /// in the ladder bodies with the rows saved before it; the FB or function calls saved
        /// before a POU's deletion are deleted.
        /// </summary>
        private bool OnEntityDeletedEvent(IElement element, SignalArgs args)
        {
            try
            {
                if (element is ILabelBase)
                {
                    this.OnLabelEntityDeletedEvent(element);
                }
                if (null != m_PreDeletePouData && 0 < m_PreDeletePouData.Count)
                {
                    this.OnPouEntityDeletedEvent();
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The common option changed: the resident keeps the option element it reads the
        /// same-label-name setting from.
        /// </summary>
        private bool OnOptionEntityUpdatedEvent(IElement element, SignalArgs args)
        {
            IOption option = element as IOption;
            if (null != option && args.ContainsKey(KeyName.SameLabelName))
            {
                m_Option = option;
            }
            return true;
        }

        /// <summary>
        /// A label table, structure or FB/function label changed: its rows' events are read from
        /// the args and the ladder bodies that use the labels follow them.
        /// </summary>
        private bool OnLabelUpdatedEvent(ILabelBase element, SignalArgs args)
        {
            try
            {
                Dictionary<int, LabelEventInfo> eventInfos = this.GetLabelEventDescription(args, 0);
                if (0 == eventInfos.Count)
                {
                    return true;
                }

                bool isFollowup = false;
                bool isDeleteInclude = false;
                int eventCount = 0;
                foreach (LabelEventInfo eventInfo in eventInfos.Values)
                {
                    for (int i = 0; i < eventInfo.EventTypes.Count; ++i)
                    {
                        ++eventCount;
                        if (LabelEventInfo.FOLLOW_OFF != eventInfo.FollowupTypes[i])
                        {
                            isFollowup = true;
                        }
                        if (EventParamAndValue.ElementNameTypeDelete == eventInfo.EventTypes[i])
                        {
                            isDeleteInclude = true;
                        }
                    }
                }
                bool bImportCreateLabel = args.ContainsKey("ImportLabelData")
                    && EventParamAndValue.ElementNameTypeCreate == this.GetLabelEventType(args);

                return this.OnReplaceEvent(element, args, eventInfos, isFollowup, this.IsDeleteFoldBlock(args, true),
                    isDeleteInclude, 1 < eventCount, bImportCreateLabel);
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>An FB is about to be deleted: the blocks that call it are noted for deletion.</summary>
        private bool OnPouEntityDeletingEvent(IFbPou element, SignalArgs args)
        {
            m_PreDeletePouData = this.GetDeleteTargetPouInfo(element);
            return true;
        }

        /// <summary>A function is about to be deleted: the blocks that call it are noted for deletion.</summary>
        private bool OnPouEntityDeletingEvent(IFunPou element, SignalArgs args)
        {
            m_PreDeletePouData = this.GetDeleteTargetPouInfo(element);
            return true;
        }

        /// <summary>
        /// Deletes the blocks noted in m_PreDeletePouData from their ladder bodies, each body
        /// committed once, and empties the list.
        /// </summary>
        private void OnPouEntityDeletedEvent()
        {
            List<PreDeletePouInfo> pending = m_PreDeletePouData;
            m_PreDeletePouData = new List<PreDeletePouInfo>();
            using (EntityProvider provider = new EntityProvider())
            {
                foreach (PreDeletePouInfo info in pending)
                {
                    foreach (KeyValuePair<ulong, List<Id>> request in info.DeleteRequest)
                    {
                        ILdBody ldBody = provider.FindElement(request.Key) as ILdBody;
                        if (null == ldBody)
                        {
                            continue;
                        }
                        using (SafeConnection connection = new SafeConnection(ldBody, true, AppDomain.GetCurrentThreadId()))
                        {
                            foreach (Id blockId in request.Value)
                            {
                                this.DeleteLadderBlock(ldBody, blockId);
                            }
                            ldBody.Commit();
                        }
                    }
                }
            }
        }

        #endregion

        #region Label event reading

        /// <summary>
        /// The label event's rows as one LabelEventInfo per row id, from the index-th row entry
        /// on: each entry of the "RowID" list ("rowId\vtype", the type defaulting to the event's
        /// own) adds one event to its row, with the row's n-th names, data type names and columns
        /// of the name lists, and the follow-up type the ladder option gives that change.
        /// </summary>
        private Dictionary<int, LabelEventInfo> GetLabelEventDescription(SignalArgs args, int index)
        {
            var eventInfos = new Dictionary<int, LabelEventInfo>();
            if (null == args)
            {
                return eventInfos;
            }

            ulong elementId = m_labelProxy.GetEventElementId(args);
            string argType = this.GetLabelEventType(args);
            Dictionary<int, List<string>> beforeNames = GetRowValues(args, EventParamAndValue.ElementNameBeforeLabelName);
            Dictionary<int, List<string>> afterNames = GetRowValues(args, EventParamAndValue.ElementNameAfterLabelName);
            Dictionary<int, List<string>> beforeTypes = GetRowValues(args, EventParamAndValue.ElementNameBeforeDataTypeName);
            Dictionary<int, List<string>> afterTypes = GetRowValues(args, EventParamAndValue.ElementNameAfterDataTypeName);
            Dictionary<int, List<string>> columns = GetRowValues(args, EventParamAndValue.ElementNameColumnId);

            LABEL_TYPE labelType;
            uint eventLabelType = m_labelProxy.GetEventLabelType(args);
            if (CLabelProxy.EventLabelType.GlobalLabel == eventLabelType)
            {
                labelType = LABEL_TYPE.GLOBAL;
            }
            else if (CLabelProxy.EventLabelType.StructLabelField == eventLabelType)
            {
                labelType = LABEL_TYPE.STRUCT;
            }
            else
            {
                labelType = LABEL_TYPE.LOCAL;
            }
            FollowupLabel_Value option = (null != m_LadderOption) ? m_LadderOption.GetFollowupLabelValue : FollowupLabel_Value.Followup_Off;

            List<string> rows = m_labelProxy.GetEventRowIdWithEventType(args);
            for (int n = Math.Max(0, index); n < rows.Count; ++n)
            {
                int rowId = m_labelProxy.GetEventRowID(rows[n]);
                int sep = rows[n].IndexOf('\v');
                string eventType = (sep < 0) ? argType : rows[n].Substring(sep + 1);

                LabelEventInfo eventInfo;
                if (!eventInfos.TryGetValue(rowId, out eventInfo))
                {
                    var cols = new List<COLUMNID_LIST>();
                    List<string> colValues;
                    if (columns.TryGetValue(rowId, out colValues))
                    {
                        foreach (string col in colValues)
                        {
                            int colId;
                            if (int.TryParse(col, out colId))
                            {
                                cols.Add((COLUMNID_LIST)colId);
                            }
                        }
                    }
                    eventInfo = new LabelEventInfo(new LabelId(elementId, rowId), new List<string>(), cols,
                        new List<string>(), new List<string>(), new List<string>(), new List<string>(), new List<int>());
                    eventInfos.Add(rowId, eventInfo);
                }

                int occurrence = eventInfo.EventTypes.Count;
                string beforeName = NthRowValue(beforeNames, rowId, occurrence);
                string afterName = NthRowValue(afterNames, rowId, occurrence);
                string beforeType = NthRowValue(beforeTypes, rowId, occurrence);
                string afterType = NthRowValue(afterTypes, rowId, occurrence);

                eventInfo.EventTypes.Add(eventType);
                eventInfo.BeforeNames.Add(beforeName);
                eventInfo.AfterNames.Add(afterName);
                eventInfo.BeforeDataTypeNames.Add(beforeType);
                eventInfo.AfterDataTypeNames.Add(afterType);
                eventInfo.FollowupTypes.Add(this.GetNeedFollowupFlg(labelType, option, eventType, afterName,
                    beforeName != afterName, beforeType != afterType, beforeType, afterType));
            }
            return eventInfos;
        }

        /// <summary>The "row\vvalue" entries of a tab-separated row list, by row, in their order.</summary>
        private static Dictionary<int, List<string>> GetRowValues(SignalArgs args, string key)
        {
            var values = new Dictionary<int, List<string>>();
            string text;
            if (!args.TryGetValue(key, out text))
            {
                return values;
            }
            foreach (string entry in text.Split('\t'))
            {
                int sep = entry.IndexOf('\v');
                int row;
                if (sep < 0 || !int.TryParse(entry.Substring(0, sep), out row))
                {
                    continue;
                }
                List<string> list;
                if (!values.TryGetValue(row, out list))
                {
                    list = new List<string>();
                    values.Add(row, list);
                }
                list.Add(entry.Substring(sep + 1));
            }
            return values;
        }

        /// <summary>The row's n-th value, its last one when it has fewer, empty when it has none.</summary>
        private static string NthRowValue(Dictionary<int, List<string>> values, int row, int n)
        {
            List<string> list;
            if (!values.TryGetValue(row, out list) || 0 == list.Count)
            {
                return string.Empty;
            }
            return list[Math.Min(n, list.Count - 1)];
        }

        /// <summary>
        /// True when the folded display of FB/function call blocks must be rebuilt: the POU's
        /// interface (return type, EN/ENO, MC/MCR) or name changed, or, for a label event, its
        /// arguments were added, deleted, undone or redone.
        /// </summary>
        private bool IsDeleteFoldBlock(SignalArgs args, bool isLabelEvent)
        {
            if (null == args)
            {
                return false;
            }
            if (this.IsChangePouEntityProperty(args) || this.IsEntityRenameEvent(args))
            {
                return true;
            }
            if (isLabelEvent)
            {
                string eventType = this.GetLabelEventType(args);
                return EventParamAndValue.ElementNameTypeCreate == eventType
                    || EventParamAndValue.ElementNameTypeDelete == eventType
                    || EventParamAndValue.ElementNameTypeUndo == eventType
                    || EventParamAndValue.ElementNameTypeRedo == eventType;
            }
            return false;
        }

        #endregion

        #region Label data of the project

        /// <summary>
        /// The rows of a label table or structure about to be deleted: id, name, whether the row
        /// declares an FB instance (its data type names an FB of the project) and the table's
        /// traceability id.
        /// </summary>
        private List<PreDeleteLabelInfo> GetDeleteTargetLabelInfo(ILabelBase element)
        {
            var infos = new List<PreDeleteLabelInfo>();
            var fbNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            if (null != m_ProjectRoot)
            {
                foreach (IElement fb in m_ProjectRoot.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbPou))
                {
                    fbNames.Add(fb.Name);
                }
            }
            var rows = new List<IRowData>();
            element.GetRowDataAll(rows);
            foreach (IRowData row in rows)
            {
                string dataType = row.GetStringValue(COLUMNID_LIST.COLUMNID_DATATYPE) ?? string.Empty;
                infos.Add(new PreDeleteLabelInfo(element.Id, row.RowID, row.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME),
                    fbNames.Contains(dataType.Trim()), element.TraceabilityId));
            }
            return infos;
        }

        /// <summary>The FB's instances this ladder body's own local labels hold.</summary>
        private HashSet<LabelId> GetInstanceIdsLocal(IFbPou fbPou, ILdBody ldBody, PlatformAdapter adapter)
        {
            List<Tuple<ulong, int, int>> aliasRecords;
            return this.GetInstanceIds(fbPou, ldBody, adapter, out aliasRecords);
        }

        /// <summary>The "same label name" project option (a local label may share a global label's name).</summary>
        private bool GetUseSameLabelName()
        {
            return null != m_Option && m_Option[KeyName.SameLabelName];
        }

        /// <summary>
        /// Adds the local labels of every ladder body outside a function: the label name in upper
        /// case (as GetSameNameLabelIds compares), the local label table's traceability id and the
        /// row id. False when none was found.
        /// </summary>
        private bool GetAllLdLocalLabelNamesExceptFUN(ref List<Tuple<string, ulong, int>> labelRegistry)
        {
            var visited = new HashSet<ulong>();
            foreach (ILdBody ldBody in this.GetLdBodys())
            {
                if (ldBody.Parent is IFunPou)
                {
                    continue;
                }
                ILocalLabel localLabel = this.GetLocalLabel(ldBody);
                if (null == localLabel || !visited.Add(localLabel.Id))
                {
                    continue;
                }
                var rows = new List<IRowData>();
                localLabel.GetRowDataAll(rows);
                foreach (IRowData row in rows)
                {
                    string name = row.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME);
                    if (!string.IsNullOrEmpty(name))
                    {
                        labelRegistry.Add(new Tuple<string, ulong, int>(name.ToUpper(GXW3CultureInfo.CurrentCulture), localLabel.TraceabilityId, row.RowID));
                    }
                }
            }
            return 0 < labelRegistry.Count;
        }

        /// <summary>
        /// The POUs whose ladder bodies (an SFC's steps and transitions) a label change rewrote
        /// are no longer compiled.
        /// </summary>
        private void UpdateSfcAfterLabelUpdatedEvent(Dictionary<ulong, List<ulong>> updatedBodiesByPou)
        {
            using (EntityProvider provider = new EntityProvider())
            {
                foreach (KeyValuePair<ulong, List<ulong>> pou in updatedBodiesByPou)
                {
                    if (0 < pou.Value.Count)
                    {
                        this.SetSafeUnCompiledFlag(provider.FindElement(pou.Key) as ICompilableData);
                    }
                }
            }
        }

        #endregion

        #region Ladder block conversion

        /// <summary>
        /// The rows of a deleted label table or structure, followed in the body: each row's
        /// references become undefined labels under its name, and an FB instance's calls are
        /// deleted.
        /// </summary>
        private IEnumerable<LadderBlockGrid> LabelInterconversion(ILdBody ldBody, List<PreDeleteLabelInfo> preDeleteLabels)
        {
            var eventInfos = new Dictionary<int, LabelEventInfo>();
            if (null != preDeleteLabels)
            {
                foreach (PreDeleteLabelInfo label in preDeleteLabels)
                {
                    int followup = label.IsInstance ? LabelEventInfo.ENTITY_DELETE : LabelEventInfo.FOLLOW_ON;
                    eventInfos.Add(eventInfos.Count, new LabelEventInfo(label.LabelID,
                        new List<string> { EventParamAndValue.ElementNameTypeDelete }, new List<COLUMNID_LIST>(),
                        new List<string> { label.LabelName ?? string.Empty }, new List<string> { string.Empty },
                        new List<string> { string.Empty }, new List<string> { string.Empty }, new List<int> { followup }));
                }
            }
            return this.LabelInterconversion(ldBody, eventInfos, null, true, null, false);
        }

        /// <summary>
        /// The body's blocks that the label events change, converted (read once into a list, the
        /// callers count and then write them). With labelIds, only blocks that use one of those
        /// labels are looked at; a block whose FB instance is deleted is deleted with its call
        /// and not returned.
        /// </summary>
        private IEnumerable<LadderBlockGrid> LabelInterconversion(ILdBody ldBody, Dictionary<int, LabelEventInfo> eventInfos, HashSet<LabelId> labelIds, bool isFollowup, SignalArgs args, bool bImportCreateLabel)
        {
            var changedBlocks = new List<LadderBlockGrid>();
            if (null == eventInfos || 0 == eventInfos.Count)
            {
                return changedBlocks;
            }

            AbstractLabelDatabase labelDatabase;
            this.CreateOrGetEntityLabelDatabase(ldBody, out labelDatabase);
            PlatformAdapter adapter = new PlatformAdapter(ldBody.Id, labelDatabase);
            var scriptToGridTranslator = new Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator(
                adapter.LabelDatabase, adapter.FunctionBlockDatabase, adapter.FunctionDatabase, adapter.TranslatorContext);

            int count = ldBody.GetBlockCount("");
            foreach (LadderBlock block in ldBody.GetBlockItemsList(0, count, SearchDirection.SearchByMIU, false, null))
            {
                LadderBlockGrid blockModel = scriptToGridTranslator.Translate(block.Id, block.Data, PROJECT_ROOT_NAME);
                blockModel.Translated = block.Translated;
                if (null != labelIds && !UsesAnyLabel(blockModel, labelIds, adapter))
                {
                    continue;
                }

                bool isChanged = false;
                bool isDeleted = false;
                foreach (LabelEventInfo eventInfo in eventInfos.Values)
                {
                    var colIds = new HashSet<COLUMNID_LIST>(eventInfo.EventCols);
                    for (int i = 0; i < eventInfo.EventTypes.Count && !isDeleted; ++i)
                    {
                        // Each event follows its own follow-up type (a body that takes a renamed
                        // global label's same-name local label sets its type to FOLLOW_ON).
                        int followupType = eventInfo.FollowupTypes[i];
                        bool isMustDelete = false;
                        LadderBlockGrid converted = this.LabelInterconversion(blockModel, eventInfo.LabelID, colIds,
                            eventInfo.BeforeNames[i], eventInfo.AfterNames[i], eventInfo.EventTypes[i], adapter, false,
                            followupType, ref isMustDelete, bImportCreateLabel);
                        if (isMustDelete)
                        {
                            this.DeleteFbInstance(ldBody, blockModel, eventInfo);
                            isDeleted = true;
                        }
                        else if (null != converted)
                        {
                            blockModel = converted;
                            isChanged = true;
                        }
                    }
                    if (isDeleted)
                    {
                        break;
                    }
                }
                if (isChanged && !isDeleted)
                {
                    changedBlocks.Add(blockModel);
                }
            }
            return changedBlocks;
        }

        /// <summary>
        /// One label event on one block: with FOLLOW_ON or DATANAME_CLEAR, each cell's label
        /// reference is followed by the cell kind's conversion. An FB call whose instance is the deleted label (ENTITY_DELETE) sets
        /// isMustDelete; an FB call shown as undefined whose instance label is created becomes a
        /// defined FB call. The block when a cell matched, else null.
        /// </summary>
        private LadderBlockGrid LabelInterconversion(LadderBlockGrid blockModel, LabelId labelId, HashSet<COLUMNID_LIST> colIds, string beforeLabelName, string afterLabelName, string eventType, PlatformAdapter adapter, bool isTraceabilityID, int followupType, ref bool isMustDelete, bool bImportCreateLabel = false)
        {
            FunctionBlockCompositeGrid fbComposite = blockModel as FunctionBlockCompositeGrid;
            if (null != fbComposite && LabelEventInfo.ENTITY_DELETE == followupType
                && null != fbComposite.FunctionBlock.Instance
                && null != adapter.GetLabel(fbComposite.FunctionBlock.Instance, labelId))
            {
                isMustDelete = true;
                return null;
            }

            // Only following (FOLLOW_ON) and clearing the name (DATANAME_CLEAR) rewrite cells; the
            // other types leave the block as it is.
            if (LabelEventInfo.FOLLOW_ON != followupType && LabelEventInfo.DATANAME_CLEAR != followupType)
            {
                return null;
            }

            bool isChanged = false;
            GridDim dimension = blockModel.Dimension;
            for (int row = 0; row < dimension.RowSize; ++row)
            {
                for (int col = 0; col < dimension.ColSize; ++col)
                {
                    LadderCellBase cell = blockModel.GetCell(new GridPos(col, row));
                    bool matched = false;
                    if (cell is PointerCell)
                    {
                        matched = this.LabelInterconversion((PointerCell)cell, labelId, colIds, beforeLabelName, afterLabelName, eventType, adapter, isTraceabilityID, followupType, bImportCreateLabel);
                    }
                    else if (cell is FunctionBlockCell)
                    {
                        matched = this.FbInstanceArrayInterconversion((FunctionBlockCell)cell, labelId, colIds, beforeLabelName, afterLabelName, eventType, adapter, isTraceabilityID, bImportCreateLabel);
                    }
                    else if (cell is VariableCell)
                    {
                        matched = this.LabelInterconversion((VariableCell)cell, labelId, colIds, beforeLabelName, afterLabelName, eventType, adapter, isTraceabilityID, followupType, bImportCreateLabel);
                    }
                    else if (cell is ElementCell)
                    {
                        matched = this.LabelInterconversion((ElementCell)cell, labelId, colIds, beforeLabelName, afterLabelName, eventType, adapter, isTraceabilityID, followupType, bImportCreateLabel);
                    }
                    isChanged |= matched;
                }
            }

            if (isChanged && null != fbComposite && !fbComposite.FunctionBlock.BDefined
                && EventParamAndValue.ElementNameTypeCreate == eventType)
            {
                this.ReplaceFbCompositeGrid(ref blockModel, adapter);
            }
            return isChanged ? blockModel : null;
        }

        /// <summary>True when a cell of the block refers to one of the labels.</summary>
        private static bool UsesAnyLabel(LadderBlockGrid blockModel, HashSet<LabelId> labelIds, PlatformAdapter adapter)
        {
            GridDim dimension = blockModel.Dimension;
            for (int row = 0; row < dimension.RowSize; ++row)
            {
                for (int col = 0; col < dimension.ColSize; ++col)
                {
                    LadderCellBase cell = blockModel.GetCell(new GridPos(col, row));
                    var variables = new List<Variable>();
                    if (cell is PointerCell && null != ((PointerCell)cell).Pointer)
                    {
                        variables.Add(((PointerCell)cell).Pointer.Variable);
                    }
                    else if (cell is FunctionBlockCell)
                    {
                        variables.Add(((FunctionBlockCell)cell).Instance);
                    }
                    else if (cell is VariableCell)
                    {
                        variables.Add(((VariableCell)cell).Variable);
                    }
                    else if (cell is ElementCell)
                    {
                        foreach (CircuitElementArg arg in ((ElementCell)cell).Element.Args)
                        {
                            if (arg is CircuitElementVariableArg)
                            {
                                variables.Add(((CircuitElementVariableArg)arg).Variable);
                            }
                        }
                    }
                    foreach (Variable variable in variables)
                    {
                        if (null == variable)
                        {
                            continue;
                        }
                        foreach (LabelId labelId in labelIds)
                        {
                            if (null != adapter.GetLabel(variable, labelId))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the function form's argument cells (with their connections) into the FB form's
        /// argument grids of the same place; direction names the side ("c" inputs, "a" outputs).
        /// </summary>
        private void InOutArgGridTransfer(List<ArgGrid> source, ref List<ArgGrid> destination, string direction)
        {
            for (int i = 0; i < source.Count && i < destination.Count; ++i)
            {
                GridDim from = source[i].Dimension;
                GridDim to = destination[i].Dimension;
                for (int row = 0; row < from.RowSize && row < to.RowSize; ++row)
                {
                    for (int col = 0; col < from.ColSize && col < to.ColSize; ++col)
                    {
                        GridPos pos = new GridPos(col, row);
                        LadderCellBase cell = source[i].GetCell(pos);
                        if (null != cell)
                        {
                            destination[i].SetCell(pos, cell);
                        }
                        destination[i].SetConnected(pos, source[i].IsConnected(pos));
                    }
                }
            }
        }

        /// <summary>
        /// The rows a block takes beyond its grid's own: its PI statement row while statements
        /// are shown. Notes and the contact count change no model row count.
        /// </summary>
        private int GetOffsetRowCount(LadderBlockGrid ladderGrid, bool isStatementMode, bool isCommentsMode, int adaptModeCount)
        {
            PouCompositeGrid pouGrid = ladderGrid as PouCompositeGrid;
            return (isStatementMode && null != pouGrid && pouGrid.HasPIStatement) ? 1 : 0;
        }

        #endregion
    }
}
