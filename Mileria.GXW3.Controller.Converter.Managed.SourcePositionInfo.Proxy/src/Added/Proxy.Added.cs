/*
 * Backs the source position proxy with SourcePositionEngine. A NativeHandle keeps the engine
 * handle in a small block on the C++ heap, and ServiceInstance wraps it, asking the engine whether
 * that handle is still open to decide emptiness. Every proxy query becomes a search of one POU's
 * position records through Find, which yields nothing when IsEmpty() is true. First then picks the
 * match with the lowest MilOffset, while Size counts the matches or adds up their byte sizes. File
 * and save operations go through OnPou or a bare IsEmpty() check, answering false without touching
 * the engine when there is no service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.Converter.Native.SourcePositionInfo;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;

// The parts of this mixed assembly the decompiler left out: the native calls behind NativeHandle,
// the ServiceInstance's Assign/IsEmpty, and the proxy's ISourcePositionInfoController members, on
// the source position engine stand-in. A lookup that finds no record, or a proxy with no native
// service, answers false.

internal partial class Module1
{
    /// <summary>Releases a native service handle.</summary>
    internal static void yc(uint handle)
    {
        SourcePositionEngine.Release(handle);
    }

    internal static unsafe void delete(void* p, uint size)
    {
        CppRuntime.CppHeap.Delete(p, size);
    }
}

namespace Mileria.GXW3.Standard
{
    internal partial class NativeHandle
    {
        /// <summary>Attaches the native service at <paramref name="impl"/>, releasing the one held before.</summary>
        public unsafe void Reset(IntPtr impl)
        {
            // The new block is allocated only after the old handle is released. _ptr is assigned
            // last, so it never points at a block whose _count has not yet been filled by Open.
            Release();
            var header = (Detail.NativeBlockHeader*)CppRuntime.CppHeap.New(8u);
            // The engine's handle is kept in the block's _count field, which Handle reads back.
            header->_count = SourcePositionEngine.Open(impl);
            _ptr = header;
        }

        public unsafe uint Handle
        {
            // A fresh instance has no block yet, so its handle reads as 0.
            get { return _ptr == null ? 0u : _ptr->_count; }
        }
    }
}

namespace Mileria.GXW3.ServiceBus.Managed
{
    internal partial class ServiceInstance
    {
        public ServiceInstance()
        {
            // Created at construction, so m_native is never null and Handle can be read before any
            // Assign.
            m_native = new Mileria.GXW3.Standard.NativeHandle();
        }

        public void Assign(IntPtr impl)
        {
            m_native.Reset(impl);
        }

        public bool IsEmpty()
        {
            // Emptiness is decided by the engine from the handle rather than by whether a block
            // exists; before any Assign the engine is asked about handle 0.
            return !SourcePositionEngine.IsOpen(m_native.Handle);
        }
    }
}

namespace Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo
{
    public partial class SourcePositionInfoControllerProxy
    {
        public SourcePositionInfoControllerProxy()
        {
            // Every proxy owns its own service holder, which stays empty until something assigns a
            // native service to it.
            m_nativeSrcPosInfo = new Mileria.GXW3.ServiceBus.Managed.ServiceInstance();
        }

        private PositionRecord[] Find(ulong pouId, Func<PositionRecord, bool> match)
        {
            // With no service the result is an empty array, so Size yields 0 and false, and First
            // yields false, without special cases.
            return IsEmpty() ? new PositionRecord[0] : SourcePositionEngine.Find(pouId, match);
        }

        /// <summary>Hands the first match to <paramref name="found"/>; false when there is none.</summary>
        private bool First(ulong pouId, Func<PositionRecord, bool> match, Action<PositionRecord> found)
        {
            // Sorting makes the choice stable when several records match: matches at offsets 12
            // and 5 hand the record at 5 to found. found runs once and only on a hit, so callers'
            // default outputs survive a miss.
            PositionRecord record = Find(pouId, match).OrderBy(r => r.MilOffset).FirstOrDefault();
            if (record == null)
            {
                return false;
            }
            found(record);
            return true;
        }

        private bool Size(ulong pouId, Func<PositionRecord, bool> match, Func<PositionRecord, uint> size, out uint result)
        {
            PositionRecord[] records = Find(pouId, match);
            // Each size is widened to long so the running total is added up in 64 bits. Example:
            // records of 3, 4 and 5 give 12.
            result = (uint)records.Sum(r => (long)size(r));
            // The result tells whether anything matched, so matches whose sizes add up to 0 still
            // return true.
            return records.Length != 0;
        }

        private static Guid Native(GuidId id)
        {
            // Gives the System.Guid that records store, so match predicates compare like with
            // like.
            return id.Guid;
        }

        private unsafe GuidId Managed(Guid id)
        {
            // The reverse goes through the engine's native _GUID, whose stack address is handed to
            // _ToManagedGUID and is valid only during that call.
            _GUID native = SourcePositionEngine.ToNative(id);
            return _ToManagedGUID(&native);
        }

        private bool OnPou(ulong pouId, Func<ulong, bool> call)
        {
            // Short-circuits, so the engine runs only when a service is attached, and its answer
            // becomes the result.
            return !IsEmpty() && call(pouId);
        }

        public virtual bool DeleteSourcePositionFile(ulong pouId)
        {
            return OnPou(pouId, SourcePositionEngine.DeletePou);
        }

        public virtual bool LoadAllData(ulong pouId)
        {
            // Loading reduces to a presence check: true when the engine holds the POU.
            return OnPou(pouId, SourcePositionEngine.HasPou);
        }

        public virtual bool ClearAllCache(ulong pouId)
        {
            // Does not involve the POU: any attached service answers true.
            return !IsEmpty();
        }

        public virtual bool GetBlockMilOffset(ulong pouId, ulong bodyId, GuidId blockId, out uint milOffset)
        {
            uint offset = 0u;
            // An out parameter cannot be assigned inside a lambda, so the value is captured in a
            // local and copied out afterwards; on a miss milOffset is 0.
            bool ok = First(pouId, r => r.BodyId == bodyId && r.BlockId == Native(blockId), r => offset = r.MilOffset);
            milOffset = offset;
            return ok;
        }

        public virtual bool GetEditorPosAndBodyId(ulong pouId, ulong bodyId, uint milOffset, out ulong zoomBodyId, out string editorPos)
        {
            return GetEditorPosAndBodyId(pouId, bodyId, milOffset, false, out zoomBodyId, out editorPos);
        }

        /// <summary>The element at the offset may stand in another body (a zoom) than <paramref name="bodyId"/>.</summary>
        public virtual bool GetEditorPosAndBodyId(ulong pouId, ulong bodyId, uint milOffset, bool isNotEntityChange, out ulong zoomBodyId, out string editorPos)
        {
            ulong body = 0ul;
            string pos = null;
            // On a miss zoomBodyId is 0 and editorPos is null.
            bool ok = First(pouId, r => r.MilOffset == milOffset, r => { body = r.BodyId; pos = r.EditorPos; });
            zoomBodyId = body;
            editorPos = pos;
            return ok;
        }

        public virtual bool GetEditorPosAndMilId(ulong pouId, uint milOffset, out uint milId, out string editorPos)
        {
            uint id = 0u;
            string pos = null;
            // Matches on the offset alone; on a miss milId is 0 and editorPos is null.
            bool ok = First(pouId, r => r.MilOffset == milOffset, r => { id = r.MilId; pos = r.EditorPos; });
            milId = id;
            editorPos = pos;
            return ok;
        }

        public virtual bool GetEditorPos(ulong pouId, GuidId blockId, uint milId, out string editorPos)
        {
            string pos = null;
            // Both the block and the element id must match the same record.
            bool ok = First(pouId, r => r.BlockId == Native(blockId) && r.MilId == milId, r => pos = r.EditorPos);
            editorPos = pos;
            return ok;
        }

        public virtual bool GetEditorPos(ulong pouId, uint milOffset, out string editorPos)
        {
            return GetEditorPos(pouId, milOffset, false, out editorPos);
        }

        public virtual bool GetEditorPos(ulong pouId, uint milOffset, bool isNotEntityChange, out string editorPos)
        {
            uint milId;
            // Reuses the offset lookup and drops the element id it also finds.
            return GetEditorPosAndMilId(pouId, milOffset, out milId, out editorPos);
        }

        public virtual bool GetIDs(ulong pouId, uint milOffset, out ulong bodyId, out GuidId blockId, out uint milId)
        {
            PositionRecord found = null;
            // First's bool is not needed here: found stays null on a miss, which sets the outputs
            // to 0, null and 0 and the result to false.
            First(pouId, r => r.MilOffset == milOffset, r => found = r);
            bodyId = found == null ? 0ul : found.BodyId;
            blockId = found == null ? null : Managed(found.BlockId);
            milId = found == null ? 0u : found.MilId;
            return found != null;
        }

        public virtual bool GetMilOffset(ulong pouId, GuidId blockId, uint milId, out uint milOffset)
        {
            uint offset = 0u;
            bool ok = First(pouId, r => r.BlockId == Native(blockId) && r.MilId == milId, r => offset = r.MilOffset);
            milOffset = offset;
            return ok;
        }

        public virtual bool GetMilOffset(ulong pouId, ulong bodyId, GuidId blockId, uint milId, out uint milOffset)
        {
            uint offset = 0u;
            bool ok = First(pouId, r => r.BodyId == bodyId && r.BlockId == Native(blockId) && r.MilId == milId, r => offset = r.MilOffset);
            milOffset = offset;
            return ok;
        }

        public virtual bool GetMilOffset(ulong pouId, GuidId blockId, string editorPos, out uint milOffset)
        {
            uint offset = 0u;
            // The editor position text is compared with string equality, so case and spacing must
            // match exactly.
            bool ok = First(pouId, r => r.BlockId == Native(blockId) && r.EditorPos == editorPos, r => offset = r.MilOffset);
            milOffset = offset;
            return ok;
        }

        /// <summary>A ladder grid location is looked up by its editor position text.</summary>
        public virtual bool GetMilOffset(ulong pouId, ulong bodyId, GuidId blockId, LadderBlockGrid blockgrid, LadderGridLocation gridlocation, bool isNotEntityChange, out uint milOffset)
        {
            uint offset = 0u;
            // The location's ToString text must equal the stored EditorPos exactly for a record to
            // match.
            string editorPos = gridlocation.ToString();
            bool ok = First(pouId, r => r.BodyId == bodyId && r.BlockId == Native(blockId) && r.EditorPos == editorPos, r => offset = r.MilOffset);
            milOffset = offset;
            return ok;
        }

        public virtual bool GetMilElementSizeOfBlock(ulong pouId, GuidId blockId, out uint size)
        {
            // Each matching record counts as one element, so three records of the block give 3.
            return Size(pouId, r => r.BlockId == Native(blockId), r => 1u, out size);
        }

        public virtual bool GetMilElementSizeOfBlock(ulong pouId, ulong bodyId, GuidId blockId, out uint size)
        {
            return Size(pouId, r => r.BodyId == bodyId && r.BlockId == Native(blockId), r => 1u, out size);
        }

        public virtual bool GetMilElementSizeOfBody(ulong pouId, ulong bodyId, out uint size)
        {
            return Size(pouId, r => r.BodyId == bodyId, r => 1u, out size);
        }

        public virtual bool GetMilElementSizeOfPou(ulong pouId, out uint size)
        {
            return Size(pouId, r => true, r => 1u, out size);
        }

        public virtual bool GetPouByteSize(ulong pouId, out uint byteSize)
        {
            // Byte sizes add up across the POU: records of 10 and 6 bytes give 16.
            return Size(pouId, r => true, r => r.ByteSize, out byteSize);
        }

        public virtual bool GetBodyByteSize(ulong pouId, ulong bodyId, out uint byteSize)
        {
            return Size(pouId, r => r.BodyId == bodyId, r => r.ByteSize, out byteSize);
        }

        /// <summary>The body's blocks in the order of their first MIL offset, each once.</summary>
        public virtual bool GetAllBlockIDs(ulong pouId, ulong bodyId, out List<GuidId> blockIdList)
        {
            PositionRecord[] records = Find(pouId, r => r.BodyId == bodyId);
            // Sorting comes before Distinct, which keeps first occurrences, so each block sits at
            // its lowest offset. Blocks A at 1, B at 2 and A at 8 give [A, B]. No records give an
            // empty list and false.
            blockIdList = records.OrderBy(r => r.MilOffset).Select(r => r.BlockId).Distinct().Select(Managed).ToList();
            return records.Length != 0;
        }

        public virtual bool CompressSourcePositionInfoFile(ulong pouId)
        {
            // Like LoadAllData, this only reports whether the engine holds the POU.
            return OnPou(pouId, SourcePositionEngine.HasPou);
        }

        public virtual bool DecompressSourcePositionInfoFile(ulong pouId)
        {
            return OnPou(pouId, SourcePositionEngine.HasPou);
        }

        public virtual bool RollBackSourcePositionInfoFile(ulong pouId)
        {
            // Forwards to the engine's rollback of the POU when a service is attached.
            return OnPou(pouId, SourcePositionEngine.RollBack);
        }

        public virtual bool OnBeforeSaveElementsAtSaveProject()
        {
            // Any attached service answers true; no POU is involved.
            return !IsEmpty();
        }

        public virtual bool OnFinishSaveProject()
        {
            return !IsEmpty();
        }

        public virtual bool UpdateBlockPos(ulong pouId, List<BlockPosInfo> blockPosList)
        {
            // The Guid and position pairs come from a deferred Select, so they are built only if
            // the engine enumerates them, after the IsEmpty check has passed.
            return OnPou(pouId, p => SourcePositionEngine.UpdateBlockPos(p, blockPosList.Select(b => new KeyValuePair<Guid, double>(Native(b.BlockId), b.BlockPos))));
        }

        public virtual bool BackUpSourcePositionInfoFile(ulong pouId)
        {
            // Backup and its deletion are each one engine call on the POU id, gated by OnPou like
            // the others.
            return OnPou(pouId, SourcePositionEngine.BackUp);
        }

        public virtual bool DeleteBackUpFile(ulong pouId)
        {
            return OnPou(pouId, SourcePositionEngine.DeleteBackUp);
        }
    }
}
