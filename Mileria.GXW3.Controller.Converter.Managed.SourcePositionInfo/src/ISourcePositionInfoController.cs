/*
 * Declares the contract for a service that maps between offsets, IDs and editor position strings
 * for a unit keyed by a ulong pouId, and manages a per-pouId file. Apart from the two save-project
 * hooks, every member takes pouId first. Every member reports its outcome only as a bool and hands
 * results back through out parameters.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo
{
    /// <summary>
    /// Pairs a block's GuidId with a double position; a list of these is the only data
    /// UpdateBlockPos receives besides pouId.
    /// </summary>
    public class BlockPosInfo
    {
        public double BlockPos { get; set; }
        public GuidId BlockId { get; set; }
    }

    public interface ISourcePositionInfoController : Mileria.GXW3.ServiceBus.Managed.IService, Mileria.GXW3.AppEnvironment.Managed.IVersionable
    {
        bool DeleteSourcePositionFile(ulong pouId);
        bool LoadAllData(ulong pouId);
        bool ClearAllCache(ulong pouId);
        bool GetBlockMilOffset(ulong pouId, ulong bodyId, GuidId blockId, out uint milOffset);
        bool GetEditorPosAndBodyId(ulong pouId, ulong bodyId, uint milOffset, out ulong zoomBodyId, out string editorPos);
        /// <summary>
        /// Takes the same keys as the overload above, plus an isNotEntityChange flag placed just
        /// before the outputs; GetEditorPos and the grid-based GetMilOffset have the same pair of
        /// overloads.
        /// </summary>
        bool GetEditorPosAndBodyId(ulong pouId, ulong bodyId, uint milOffset, bool isNotEntityChange, out ulong zoomBodyId, out string editorPos);
        bool GetEditorPosAndMilId(ulong pouId, uint milOffset, out uint milId, out string editorPos);
        bool GetEditorPos(ulong pouId, GuidId blockId, uint milId, out string editorPos);
        bool GetEditorPos(ulong pouId, uint milOffset, out string editorPos);
        bool GetEditorPos(ulong pouId, uint milOffset, bool isNotEntityChange, out string editorPos);
        bool GetIDs(ulong pouId, uint milOffset, out ulong bodyId, out GuidId blockId, out uint milId);
        /// <summary>
        /// The four GetMilOffset overloads return the same uint from different keys: a block and
        /// mil id with or without a body id, an editor position string, or a ladder block grid and
        /// a location in it.
        /// </summary>
        bool GetMilOffset(ulong pouId, GuidId blockId, uint milId, out uint milOffset);
        bool GetMilOffset(ulong pouId, ulong bodyId, GuidId blockId, uint milId, out uint milOffset);
        bool GetMilOffset(ulong pouId, GuidId blockId, string editorPos, out uint milOffset);
        bool GetMilOffset(ulong pouId, ulong bodyId, GuidId blockId, Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid blockGrid, Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderGridLocation gridLocation, out uint milOffset);
        bool GetMilOffset(ulong pouId, ulong bodyId, GuidId blockId, Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid blockgrid, Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderGridLocation gridlocation, bool isNotEntityChange, out uint milOffset);
        /// <summary>
        /// Size queries range from one block to a body to the whole pou.
        /// </summary>
        bool GetMilElementSizeOfBlock(ulong pouId, GuidId blockId, out uint size);
        bool GetMilElementSizeOfBlock(ulong pouId, ulong bodyId, GuidId blockId, out uint size);
        bool GetMilElementSizeOfBody(ulong pouId, ulong bodyId, out uint size);
        bool GetMilElementSizeOfPou(ulong pouId, out uint size);
        bool GetPouByteSize(ulong pouId, out uint byteSize);
        bool GetBodyByteSize(ulong pouId, ulong bodyId, out uint byteSize);
        bool GetAllBlockIDs(ulong pouId, ulong bodyId, out List<GuidId> blockIdList);
        bool CompressSourcePositionInfoFile(ulong pouId);
        bool DecompressSourcePositionInfoFile(ulong pouId);
        bool RollBackSourcePositionInfoFile(ulong pouId);

        /// <summary>
        /// These two hooks are the only members without a pouId parameter.
        /// </summary>
        bool OnBeforeSaveElementsAtSaveProject();
        bool OnFinishSaveProject();

        bool UpdateBlockPos(ulong pouId, List<BlockPosInfo> blockPosList);
        bool BackUpSourcePositionInfoFile(ulong pouId);
        bool DeleteBackUpFile(ulong pouId);
    }
}
