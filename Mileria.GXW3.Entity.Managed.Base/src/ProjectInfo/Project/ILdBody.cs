using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Contract for the ladder program body, which keeps its blocks in a database and exposes
    /// opening, editing, undo and redo, checkpoints, row layout, label lookup and cursor state over
    /// it.
    /// </summary>
    public interface ILdBody : IBody
    {
        /// <summary>
        /// Open sequences
        /// </summary>
        /// <param name="startTransaction">Unuse</param>
        void Open(bool startTransaction);

        /// <summary>
        /// Open sequences
        /// </summary>
        void Open();

        /// <summary>
        /// Return the connection state.
        /// </summary>
        /// <returns>True : Connected False : Not Connected</returns>
        bool IsConnected();

        /// <summary>
        /// When the connection was lost, it is reconnected.
        /// </summary>
        void CheckDbConnection();

        /// <summary>
        /// When the connection was lost, it is reconnected and commit.
        /// </summary>
        void CommitWithCheckConnect();

        /// <summary>
        /// Create LD database tables
        /// </summary>
        void CreateTable();

        /// <summary>
        /// Close the DB connection of LD project
        /// </summary>
        void Close();

        /// <summary>
        /// Creates check point for rollback. 
        /// </summary>
        void CreateCheckpoint();

        /// <summary>
        /// Clear mil temporal table and create check point for print. 
        /// </summary>
        void CreateCheckpointForPrint();

        /// <summary>
        /// Undo
        /// </summary>
        /// <param name="selectMode">0: No select block 1: Select block</param>
        void Undo(int selectMode);

        /// <summary>
        /// Undo After making changes when creating a check point .
        /// </summary>
        void UndoForPrint();

        /// <summary>
        /// Redo
        /// </summary>
        /// <param name="selectMode">0: No select block 1: Select block</param>
        void Redo(int selectMode);

        /// <summary>
        /// Commit change
        /// </summary>
        void Commit();

        /// <summary>
        /// Insert new block
        /// </summary>
        /// <param name="blockId">Block Id</param>
        /// <param name="prevBlockId">Prev Block Id</param>
        /// <param name="blockCount">Number of blocks</param>
        /// <param name="monitorMode">Monitor mode 0: No 1: Yes </param>
        /// <param name="simulationMode">Simulation mode 0: No 1: Yes</param>
        /// <param name="rowCount">Number of rows</param>
        /// <param name="remainingRowCount">Number of remaining rows</param>
        /// <param name="writing">writting flag</param>
        Tuple<bool, double> InsertBlock(Id blockId, Id prevBlockId, int blockCount, bool monitorMode, bool simulationMode, int rowCount, int remainingRowCount, bool writing);

        /// <summary>
        /// Update block
        /// </summary>
        /// <param name="blockId">Block Id</param>
        /// <param name="milCodeString">MilCodeString</param>
        /// <param name="monitorMode">Monitor mode 0: No 1: Yes </param>
        /// <param name="simulationMode">Simulation mode 0: No 1: Yes</param>
        void UpdateBlock(Id blockId, string milCodeString, bool monitorMode, bool simulationMode);

        /// <summary>
        /// Update block
        /// </summary>
        /// <param name="blockId">Block Id</param>
        /// <param name="milCodeString">MilCodeString</param>
        /// <param name="noProcessingCount">Number of no processing</param>
        /// <param name="remainingRowCount">Number of remaining rows</param>
        /// <param name="monitorMode">Monitor mode 0: No 1: Yes </param>
        /// <param name="simulationMode">Simulation mode 0: No 1: Yes</param>
        void UpdateBlock(Id blockId, string milCodeString, int noProcessingCount, int remainingRowCount, bool monitorMode, bool simulationMode);

        /// <summary>
        /// Update row size
        /// </summary>
        /// <param name="blockId">Block Id</param>
        /// <param name="rowCount">Number of rows</param>
        void UpdateRowSize(Id blockId, int rowCount);

        /// <summary>
        /// Update row size in comparison mode
        /// </summary>
        /// <param name="blockId">Block Id</param>
        /// <param name="rowCount">Number of rows</param>
        void UpdateRowSizeComparison(Id blockId, int rowCount);

        /// <summary>
        /// Delete block
        /// </summary>
        /// <param name="blockId">Block Id</param>
        void DeleteBlock(Id blockId);

        /// <summary>
        /// Delete block-> Hold of event
        /// </summary>
        /// <param name="blockId">Block Id</param>
        void DeleteBlockHoldEvent(Id blockId);

        /// <summary>
        /// Raises the deletion event for the given section statement blocks without deleting them,
        /// so callers that used DeleteBlockHoldEvent can release the held notification for a whole
        /// list at once.
        /// </summary>
        void CallDeleteSectionStatementsEvent(List<Id> blockIds);

        /// <summary>
        /// Delete all NOP block
        /// </summary>
        /// <returns>Block Id collection</returns>
        List<Id> DeleteAllNOPBlock();

        /// <summary>
        /// Delete all statement block
        /// </summary>
        void DeleteAllStatementBlock();

        /// <summary>
        /// Get block items list
        /// </summary>
        /// <param name="blockCount">Number of blocks 0-is Collect all</param>
        /// <param name="rowCount">Number of rows blocks 0-is Collect all</param>
        /// <param name="direction">Search direction</param>
        /// <param name="overrideFlag">Override flag</param>
        /// <param name="layoutInfo">Layout Information</param>
        /// <returns>LdBlock list</returns>
        List<LadderBlock> GetBlockItemsList(int blockCount, int rowCount, SearchDirection direction, bool overrideFlag, Tuple<bool, double, double> layoutInfo);

        /// <summary>
        /// Get block items list
        /// </summary>
        /// <returns>LdBlock list</returns>
        List<LadderBlock> GetSectionStatementBlockItemsList();

        /// <summary>
        /// Returns only the blocks of the first section statement, unlike the overload above that
        /// collects every section statement block.
        /// </summary>
        List<LadderBlock> GetFirstSectionStatementBlockItemsList();

        /// <summary>
        /// Get block ID 
        /// </summary>
        /// <param name="rowIndex">Row Index</param>
        /// <param name="overrideFlag">Override flag</param>
        /// <param name="layoutInfo">Layout Information</param>
        /// <returns>Block Id</returns>
        Id GetLadderBlockId(int rowIndex, bool overrideFlag, Tuple<bool, double, double> layoutInfo);

        /// <summary>
        /// Comparison mode counterpart of GetLadderBlockId; it takes no override flag or layout
        /// information, so the row index is resolved against the comparison data alone.
        /// </summary>
        Id GetLadderBlockIdComparison(int rowIndex);

        /// <summary>
        /// Builds the block data used by the comparison mode queries, so call it before
        /// GetLadderBlockIdComparison and the other comparison members.
        /// </summary>
        void CreateLadderBlockDataComparison();
        /// <summary>
        /// Discards the data built by CreateLadderBlockDataComparison; comparison queries have
        /// nothing to read after this call.
        /// </summary>
        void DeleteLadderBlockDataComparison();

        /// <summary>
        /// Returns the IDs of the statement blocks as an array.
        /// </summary>
        Id[] GetStatementBlockIDs();
        /// <summary>
        /// Returns the statement block IDs in a defined order, unlike GetStatementBlockIDs.
        /// </summary>
        Id[] GetOrderedStatementxBlockIds();

        /// <summary>
        /// Returns the block type as an integer, the same kind of value the neighbour lookups below
        /// take as blockType.
        /// </summary>
        int GetLadderBlockType(Id blockId);

        /// <summary>
        /// Finds the block before the given one, limited to the given block type.
        /// </summary>
        Id GetPreviousBlockId(Id blockId, int blockType);

        /// <summary>
        /// Same as GetPreviousBlockId but also returns the type of the block found, which saves a
        /// separate GetLadderBlockType call.
        /// </summary>
        Tuple<Id, int> GetPreviousBlockIdAndType(Id blockId, int blockType);

        /// <summary>
        /// Finds the block after the given one, limited to the given block type.
        /// </summary>
        Id GetNextBlockId(Id blockId, int blockType);

        /// <summary>
        /// Same as GetNextBlockId but also returns the type of the block found.
        /// </summary>
        Tuple<Id, int> GetNextBlockIdAndType(Id blockId, int blockType);

        /// <summary>
        /// Get block count
        /// </summary>
        /// <param name="condition">Additional conditions</param>
        /// <returns>Number of blocks</returns>
        int GetBlockCount(string condition);

        /// <summary>
        /// Get block index
        /// </summary>
        /// <param name="blockId">Block Id</param>
        /// <returns>Block index</returns>
        int GetBlockIndex(Id blockId);

        /// <summary>
        /// Get block index
        /// </summary>
        /// <param name="blockId">Block Id</param>
        /// <param name="overrideFlag">Override flag</param>
        /// <param name="layoutInfo">Layout Information</param>
        /// <returns>Block index</returns>
        int GetBlockIndexWithBlockType(Id blockId, bool overrideFlag, Tuple<bool, double, double> layoutInfo);

        /// <summary>
        /// Get total row count
        /// </summary>
        /// <param name="overrideFlag">Override flag</param>
        /// <param name="layoutInfo">Tuple flag</param>
        /// <returns>Number of rows</returns>
        int GetTotalRowCount(bool overrideFlag, Tuple<bool, double, double> layoutInfo);

        /// <summary>
        /// Get total row count in comparison mode
        /// </summary>
        /// <returns>Number of rows</returns>
        int GetTotalRowCountComparison(bool overrideFlag, Tuple<bool, double, double> layoutInfo);

        /// <summary>
        /// Get row range of block
        /// </summary>
        /// <param name="blockId">Block Id</param>
        /// <param name="overrideFlag">Override flag</param>
        /// <param name="layoutInfo">Layout Information</param>
        /// <returns>Row range</returns>
        Tuple<int, int> GetBlockRowRange(Id blockId, bool overrideFlag, Tuple<bool, double, double> layoutInfo);

        /// <summary>
        /// Get row range of block in comparison mode
        /// </summary>
        /// <param name="blockId">Block Id</param>
        /// <param name="overrideFlag">Override flag</param>
        /// <param name="layoutInfo">Tuple Flag</param>
        /// <returns>Row range</returns>
        Tuple<int, int> GetBlockRowRangeComparison(Id blockId, bool overrideFlag, Tuple<bool, double, double> layoutInfo);

        /// <summary>
        /// Get Callback when the block is changed (call from element layer)
        /// </summary>
        /// <returns>Callback</returns>
        LadderStorageChangeCallBack GetCallLadderStorageChange();

        /// <summary>
        /// Set Callback when the block is changed (call from element layer)
        /// </summary>
        /// <param name="lsccb">Callback</param>
        void SetCallLadderStorageChange(LadderStorageChangeCallBack lsccb);

        /// <summary>
        /// Remove Callback when the block is changed (call from element layer)
        /// </summary>
        /// <param name="lsccb">Callback</param>
        void RemoveCallLadderStorageChange(LadderStorageChangeCallBack lsccb);

        /// <summary>
        /// Get Callback when the block list is changed (call from element layer)
        /// </summary>
        /// <returns>Callback</returns>
        LadderStorageChangeCallBack GetCallLadderStorageChangeBlockList();

        /// <summary>
        /// Set Callback when the block list is changed (call from element layer)
        /// </summary>
        /// <param name="lsccb">Callback</param>
        void SetCallLadderStorageChangeBlockList(LadderStorageChangeCallBack lsccb);

        /// <summary>
        /// Remove Callback when the block list is changed (call from element layer)
        /// </summary>
        /// <param name="lsccb">Callback</param>
        void RemoveCallLadderStorageChangeBlockList(LadderStorageChangeCallBack lsccb);

        /// <summary>
        ///  Set Callback Commit Change Collection (call from element layer)
        /// </summary>
        /// <param name="lsccb">Callback</param>
        void SetCallLadderStorageCommit(LadderStorageCommitCallBack lsccb);

        /// <summary>
        ///  Remove Callback Commit Change Collection (call from element layer)
        /// </summary>
        /// <param name="lsccb">Callback</param>
        void RemoveCallLadderStorageCommit(LadderStorageCommitCallBack lsccb);

        /// <summary>
        /// acquisition the location of the block
        /// </summary>
        /// <param name="ids">list of block ID</param>
        /// <returns>list of location</returns>
        List<double> GetLadderBlockPos(List<Id> ids);

        /// <summary>
        /// Records the given block as folded.
        /// </summary>
        void InsertFoldBlock(Id foldBlockid);

        /// <summary>
        /// Removes the fold record for the given block, which unfolds it.
        /// </summary>
        void DeleteFoldBlock(Id unfoldBlockid);

        /// <summary>
        /// Returns the IDs of all blocks currently recorded as folded.
        /// </summary>
        Id[] GetAllFoldBlock();

        /// <summary>
        /// Comment View/Hide (display comment = true, hidden comment = false)
        /// </summary>
        bool DisplayComment { get; set; }

        /// <summary>
        /// Device name View/Hide (display comment = true, hidden comment = false)
        /// </summary>
        bool DisplayDevice { get; set; }

        /// <summary>
        /// Note View/Hide (display comment = true, hidden comment = false)
        /// </summary>
        bool DisplayNote { get; set; }

        /// <summary>
        /// Row information View/Hide (display comment = true, hidden comment = false)
        /// </summary>
        bool DisplayStatement { get; set; }

        /// <summary>
        /// Overwrite Mode
        /// </summary>
        bool OverwriteMode { get; set; }

        /// <summary>
        /// Operation Mode (Edit mode/monitor mode/ simulation mode )
        /// </summary>
        LD_MODE_TYPE Mode { get; set; }

        /// <summary>
        /// Label display type /Indicate label or Logical device and label or Label and logical device)
        /// </summary>
        LABEL_NAME_DISP_TYPE LabelNameDispType { get; set; }

        /// <summary>
        /// Label View/Hide
        /// </summary>
        DEV_LBL_DISP_TYPE DevLblDispType { get; set; }

        /// <summary>
        /// Scaling flag for the ladder view, kept alongside the other display settings.
        /// </summary>
        bool AutoScaling { get; set; }

        /// <summary>
        /// acquisition the column width
        /// </summary>
        /// <param name="lColWidthList">column width</param>
        void GetColWidth(out List<int> lColWidthList);

        /// <summary>
        /// Set column information
        /// </summary>
        /// <param name="lColWidthList">Column information</param>
        void SetColWidth(List<int> lColWidthList);

        /// <summary>
        /// Update the modified date to the menu creation date
        /// </summary>
        void UpdateModifiedDate();

        /// <summary>
        /// Get file name fo LdDatabase
        /// </summary>
        /// <returns>File name fo LdDatabase</returns>
        string GetLdDBFileName();

        /// <summary>
        /// Get LadderStorage
        /// </summary>
        /// <returns>LadderStorage</returns>
        ILadderStorage GetLadderStorage();

        /// <summary>
        /// Get EndBlock
        /// </summary>
        /// <returns>EndBlock</returns>
        LadderBlock GetEndBlockItem();

        /// <summary>
        /// Returns the ladder block with the given ID.
        /// </summary>
        LadderBlock GetLadderBlock(Id blockId);

        /// <summary>
        /// The opening ID of rectangle for update scope
        /// </summary>
        string ScopeBlockId { get; set; }

        /// <summary>
        /// Get Block list in use the LabelId
        /// </summary>
        /// <param name="labelIds">Label Ids</param>
        /// <param name="mixInUndefinedLabel">LabelId or UndefinedLabelId(True : Use either the LabelId, False : Use to both LabelIds)</param>
        /// <returns>list of blocks</returns>
        List<LadderBlock> GetBlocksInUseTheLabelId(HashSet<LabelId> labelIds, bool mixInUndefinedLabel);

        /// <summary>
        /// Get Block list in use the LabelId in Memory
        /// </summary>
        /// <param name="labelIds">Label Ids</param>
        /// <param name="mixInUndefinedLabel">LabelId or UndefinedLabelId(True : Use either the LabelId, False : Use to both LabelIds)</param>
        /// <returns>list of blocks</returns>
        List<LadderBlock> GetBlocksInUseTheLabelIdInMemory(HashSet<LabelId> labelIds, bool mixInUndefinedLabel);

        /// <summary>
        /// Get Block list in use the LabelIdTraceabilityId
        /// </summary>
        /// <param name="labelTraceabilityIds">LabelIdTraceabilityId</param>
        /// <returns>list of blocks</returns>
        List<LadderBlock> GetBlocksInUseTheLabelTraceabilityId(HashSet<LabelTraceabilityId> labelTraceabilityIds, bool mixInUndefinedLabel);

        /// <summary>
        /// Get Block list in use the LabelIdTraceabilityId in Memory
        /// </summary>
        /// <param name="labelTraceabilityIds">LabelIdTraceabilityId</param>
        /// <param name="mixInUndefinedLabel"></param>
        /// <param name="onlyLabelId"></param>
        /// <returns>list of blocks</returns>
        List<LadderBlock> GetBlocksInUseTheLabelTraceabilityIdInMemory(HashSet<LabelTraceabilityId> labelTraceabilityIds, bool mixInUndefinedLabel, bool onlyLabelId);

        /// <summary>
        /// Overload without onlyLabelId for callers that do not need to restrict the match to the
        /// label ID.
        /// </summary>
        List<LadderBlock> GetBlocksInUseTheLabelTraceabilityIdInMemory(HashSet<LabelTraceabilityId> labelTraceabilityIds, bool mixInUndefinedLabel);

        /// <summary>
        /// Get Block list in use the Element ID
        /// </summary>
        /// <param name="elementIds">Label Ids</param>
        /// <returns>list of blocks</returns>
        List<LadderBlock> GetBlocksInUseTheElementId(HashSet<UInt64> elementIds);

        /// <summary>
        /// acquisition Function Name block list
        /// </summary>
        /// <param name="functionName">function name</param>
        /// <returns>list of blocks</returns>
        List<LadderBlock> GetBlocksInUseFunctionName(string functionName);

        /// <summary>
        /// Set convert target flags to target
        /// </summary>
        /// <param name="blockIDs">block id list</param>
        void SetConvertTargetFlagsToTarget(List<Id> blockIDs);

        /// <summary>
        /// Adds a temporary index built from the given script; DeleteIndexing removes it and
        /// GetIndexing lists it.
        /// </summary>
        void AddIndexing(string strIndexScript);

        /// <summary>
        /// Delete the temporary index
        /// </summary>
        void DeleteIndexing();

        /// <summary>
        /// Sends a replace notification to the registered listeners.
        /// </summary>
        void NotifyReplace();

        /// <summary>
        /// Get temporary index
        /// </summary>
        /// <returns>Temporary index</returns>
        List<string> GetIndexing();

        /// <summary>
        /// Update indexer for undo/redo.
        /// </summary>
        void UpdateUndoRedoIndexer();

        /// <summary>
        /// Update indexer for contact count.
        /// </summary>
        void UpdateContactCountIndexer();

        /// <summary>
        /// Initialize update scope.
        /// </summary>
        void InitializeIndexer();

        /// <summary>
        /// Creates a memento of the current state.
        /// </summary>
        void CreateMement();

        /// <summary>
        /// Saves the current block selection so it can be restored later.
        /// </summary>
        void SaveSelectionBlock();

        /// <summary>
        /// Reports whether the ladder database exists.
        /// </summary>
        bool ExistsDb();

        /// <summary>
        /// Reports whether any block uses an undefined label.
        /// </summary>
        bool IsUsedUndefinedLabel();

        /// <summary>
        /// Insert NopTemporatyRecord
        /// </summary>
        /// <param name="record">Insert record</param>
        void InsertNopTempRecord(NopTemporaryRecord record);

        /// <summary>
        /// Update NopTemporatyRecord
        /// </summary>
        /// <param name="record">Update record</param>
        void UpdateNopTempRecord(NopTemporaryRecord record);

        /// <summary>
        /// Delete NopTemporatyRecord
        /// </summary>
        /// <param name="groupId">group Id to delete</param>
        void DeleteNopTempRecordByGroupId(long groupId);

        /// <summary>
        /// Get all NopTemporatyRecord records
        /// </summary>
        /// <returns>NopTemporatyRecord list</returns>
        List<NopTemporaryRecord> GetNopTemporaryRecord();

        /// <summary>
        /// Get number of EndBlocks
        /// </summary>
        /// <returns></returns>
        int GetEndBlockCount();

        /// <summary>
        /// Initialize LadderStorage instance
        /// </summary>
        void InitializeLadderStorage();
        /// <summary>
        /// Rebuilds the section statement entries shown in navigation, for example after section
        /// statements change.
        /// </summary>
        void RebuildSectionStatementInNavigation(); 

        #region CursorPos
        /// <summary>
        ///On-demand table directory
        /// </summary>
        string WorkAreaPath { get; }

        /// <summary>
        /// Get cursor row
        /// </summary>
        /// <returns></returns>
        int GetCursorRow();

        /// <summary>
        /// Get cursor column
        /// </summary>
        /// <returns></returns>
        int GetCursorCol();

        /// <summary>
        /// Get Top Row
        /// </summary>
        /// <returns></returns>
        int GetTopRow();

        /// <summary>
        /// set cursor row
        /// </summary>
        /// <param name="iCursorRow"></param>
        void SetCursorRow(int iCursorRow);

        /// <summary>
        /// set cursor column
        /// </summary>
        /// <param name="iCursorCol"></param>
        void SetCursorCol(int iCursorCol);

        /// <summary>
        /// set top row
        /// </summary>
        /// <param name="iTopRow"></param>
        void SetTopRow(int iTopRow);

        /// <summary>
        /// get jump history position
        /// </summary>
        Tuple<string, int, int> GetJumpHistoryPosition();

        /// <summary>
        /// set jump hisroty position
        /// </summary>
        void SetJumpHistoryPosition(string blockId, int col, int row);
        #endregion CursorPos

        #region DataAPI_BitmonitorMode
        /// <summary>
        /// import function GetBitMonitorMode
        /// </summary>
        bool GetBitMonitorMode();

        /// <summary>
        /// import function SetBitMonitorMode
        /// </summary>
        void SetBitMonitorMode(bool bBitMonitorMode);

        /// <summary>
        /// import function SetUpdateWrapCircuit
        /// </summary>  
        void SetUpdateWrapCircuit(bool bUpdateWrapCircuit);

        /// <summary>
        /// import function IsUpdateWrapCircuit
        /// </summary>
        bool IsUpdateWrapCircuit();

        /// <summary>
        /// Reports whether the database connection was opened by the thread with the given ID, for
        /// callers that must not use a connection owned by another thread.
        /// </summary>
        bool IsOwnThreadOpenedConnection(int threadId);

        /// <summary>
        /// import function SetSkipCRCCheck
        /// </summary>
        void SetSkipCRCCheck(bool bSkipCRCCheck);

        /// <summary>
        /// import function UpdateProgramDbCrc
        /// </summary>
        void UpdateProgramDbCrc(bool bCheckSecurityVersion);

        /// <summary>
        /// change security info
        /// </summary>
        bool ChangeSecurityInfo();
        #endregion DataAPI_BitmonitorMode
    }
}
