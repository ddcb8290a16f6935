using System.Collections.Generic;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Storage for MIL blocks, with each block kept under its Id together with a position value
    /// that sets its order.
    /// </summary>
    public interface IMilStorage
    {
        /// <summary>
        /// Opens the storage on the named database; call it before the other members.
        /// </summary>
        void Open(string databaseName);
        void Close();
        void CreateTable();
        /// <summary>
        /// Removes all stored blocks.
        /// </summary>
        void Clear();
        /// <summary>
        /// Removes the blocks whose IDs are in the list.
        /// </summary>
        void Delete(List<Id> BlockIDList);

        /// <summary>
        /// Counts the blocks that match the extra condition text.
        /// </summary>
        int GetBlockCount(string condition);
        /// <summary>
        /// Stores a new block; pos is its position value, which GetBlockPos returns.
        /// </summary>
        void Insert(Id id, MilSequence mil, double pos);
        /// <summary>
        /// Replaces the sequence and position of an existing block.
        /// </summary>
        void Update(Id id, MilSequence mil, double pos);

        /// <summary>
        /// Returns up to count blocks starting at the zero-based offset.
        /// </summary>
        List<MilBlock> GetBlocks(int offset, int count);
        /// <summary>
        /// Sets the conversion target flag of one block; SetConvertTargetFlagList does many blocks
        /// in one call.
        /// </summary>
        void SetConvertTargetFlag(Id BlockId, int flag);
        void SetConvertTargetFlagList(List<stConvertTargetFlags> BlockIds);

        /// <summary>
        /// Makes the pending changes permanent.
        /// </summary>
        void Commit();
        List<Id> GetBlockIdList();
        int GetBlockIndex(Id BlockId);
        double GetBlockPos(Id BlockId);
        /// <summary>
        /// Marks the current state so RollbackToCheckpoint can return to it.
        /// </summary>
        void CreateCheckpoint();
        void RollbackToCheckpoint();

        /// <summary>
        /// switch-over Association Contexts
        /// </summary>
        /// <param name="rootName">searching the name of root </param>
        void ChangeTranslatorContextByRoot(string rootName);

        /// <summary>
        /// Cache the MIL, to speed up calculations.
        /// </summary>
        void PrepareMilCache();

        /// <summary>
        /// Release  the MIL cache.
        /// </summary>
        void ReleaseMilCache();

        /// <summary>
        /// Clear the MIL cache.
        /// </summary>
        void ClearMilCache();

        /// <summary>
        /// start of parts conversion process 
        /// </summary>
        /// <returns></returns>
        bool StartConvertParts();

        /// <summary>
        /// conclusion of parts conversion process 
        /// </summary>
        /// <returns></returns>
        bool FinishConvertParts();

        /// <summary>
        /// Gets the MIL block by the start location and count.
        /// </summary>
        /// <param name="offset"> The start location. </param>
        /// <param name="count"> Gets the block count. </param>
        /// <param name="strGuidBlockId">Block ID (= guid)</param>
        /// <returns> MIL Block collection </returns>
        List<MilBlock> GetBlock(int offset, int count, string strGuidBlockId);

    }
}
