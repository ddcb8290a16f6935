/*
 * Backs the step information proxy with StepInfoEngine. NativeStepInfoService holds the engine
 * handle and three version objects. The proxy reads a POU through Steps, which lists its records
 * in program order, each keyed by the step it starts at. Size queries add up StepSize over
 * matching records, and step lookups find the record whose step range holds a number. Edits run
 * through StepInfoEngine.Change against the engine's record list. Every path first checks
 * IsEmpty(), so without a service edits are skipped and transaction calls answer false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.Converter.Native.StepInfo;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;

// The parts of this mixed assembly the decompiler left out: the native service holder `NativeStepInfoService` and
// the proxy's IStepInfoController members, on the step information engine stand-in. A proxy with
// no native service, or a lookup that finds no record, leaves the caller's ref values as they were.

namespace Mileria.GXW3.ServiceBus.Managed
{
    /// <summary>The native step information service the proxy is attached to.</summary>
    internal sealed class NativeStepInfoService : IDisposable
    {
        /// <summary>
        /// Engine handle: 0 until Assign, and set back to 0 by Dispose.
        /// </summary>
        private uint m_handle;

        /// <summary>
        /// Each instance gets its own Version objects, so these properties are never null.
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion { get; } = new Mileria.GXW3.AppEnvironment.Managed.Version();
        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion { get; } = new Mileria.GXW3.AppEnvironment.Managed.Version();
        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion { get; } = new Mileria.GXW3.AppEnvironment.Managed.Version();

        /// <summary>Attaches the native service at <paramref name="impl"/>, releasing the one held before.</summary>
        public void Assign(IntPtr impl)
        {
            // Release also runs on the first Assign, with handle 0.
            StepInfoEngine.Release(m_handle);
            m_handle = StepInfoEngine.Open(impl);
        }

        public bool IsEmpty()
        {
            // Whether the handle is usable is decided by the engine, not by the field's value.
            return !StepInfoEngine.IsOpen(m_handle);
        }

        public void Dispose()
        {
            // The handle is released before it is zeroed. Afterwards a second Dispose or a later
            // IsEmpty passes 0 to the engine instead of the released handle.
            StepInfoEngine.Release(m_handle);
            m_handle = 0u;
        }
    }
}

namespace Mileria.GXW3.Controller.Converter.Managed.StepInfo
{
    public partial class StepInfoControllerProxy
    {
        public StepInfoControllerProxy()
        {
            // Every proxy owns its own service holder, which stays empty until something assigns a
            // native service to it.
            _nativeStepInfo = new Mileria.GXW3.ServiceBus.Managed.NativeStepInfoService();
        }

        /// <summary>The POU's records in program order with the step each starts at; none without a native service.</summary>
        private List<KeyValuePair<int, StepRecord>> Steps(ulong pouId)
        {
            // Keys are start steps, so a record keyed 10 with StepSize 4 covers steps 10 to 13.
            return IsEmpty() ? new List<KeyValuePair<int, StepRecord>>() : StepInfoEngine.Ordered(pouId);
        }

        private static bool Is(StepRecord r, GuidId block)
        {
            // A null block never matches, so lookups given a null GuidId find nothing.
            return block != null && r.BlockId == block.Guid;
        }

        private static GuidId Managed(Guid id)
        {
            // Rebuilds the GuidId from the Guid's default string form.
            return new GuidId(id.ToString());
        }

        /// <summary>Sums the step sizes of the matching records into <paramref name="size"/> when there is one.</summary>
        private void Sum(ulong pouId, Func<StepRecord, bool> match, ref int size)
        {
            StepRecord[] records = Steps(pouId).Select(p => p.Value).Where(match).ToArray();
            if (records.Length != 0)
            {
                // Matches of 2 and 3 steps set size to 5; with no match the line is skipped.
                size = records.Sum(r => r.StepSize);
            }
        }

        /// <summary>The record whose steps hold <paramref name="stepNum"/>, or null.</summary>
        private StepRecord AtStep(ulong pouId, Func<StepRecord, bool> match, int stepNum)
        {
            // The range is half open: for start 10 and size 4, steps 10 to 13 match and 14 does
            // not. The first hit in program order wins, and a record of size 0 never matches.
            return Steps(pouId).Where(p => match(p.Value) && p.Key <= stepNum && stepNum < p.Key + p.Value.StepSize)
                .Select(p => p.Value).FirstOrDefault();
        }

        private void OnPou(ulong pouId, Action<List<StepRecord>> change)
        {
            if (!IsEmpty())
            {
                // The action edits the list the engine hands over for this POU, so changes act on
                // its stored records.
                StepInfoEngine.Change(pouId, change);
            }
        }

        public virtual void GetStartBlockStepSize(ulong pouId, ulong bodyId, GuidId guidBlockID, ref int stepSize)
        {
            // The first record of that block in that body, in program order, gives the block's
            // start step, and that step number is what is stored in stepSize.
            foreach (KeyValuePair<int, StepRecord> p in Steps(pouId))
            {
                if (p.Value.BodyId == bodyId && Is(p.Value, guidBlockID))
                {
                    stepSize = p.Key;
                    return;
                }
            }
        }

        public virtual void GetMilStepSize(ulong pouId, GuidId guidBlockID, int milID, ref int stepSize)
        {
            Sum(pouId, r => Is(r, guidBlockID) && r.MilId == milID, ref stepSize);
        }

        public virtual void GetMilStepSize(ulong pouId, ulong bodyId, GuidId guidBlockID, int milID, ref int stepSize)
        {
            Sum(pouId, r => r.BodyId == bodyId && Is(r, guidBlockID) && r.MilId == milID, ref stepSize);
        }

        /// <summary>A ladder grid location is looked up by its source position text.</summary>
        public virtual void GetMilStepSizeEntityNoChange(ulong pouId, ulong bodyId, GuidId guidBlockID, LadderBlockGrid blockgrid, LadderGridLocation gridlocation, ref int stepSize, bool EntityNoChange)
        {
            // A null grid location becomes null text, which matches records that have no source
            // position.
            string sourcePos = gridlocation == null ? null : gridlocation.ToString();
            Sum(pouId, r => r.BodyId == bodyId && Is(r, guidBlockID) && r.SourcePos == sourcePos, ref stepSize);
        }

        public virtual void GetPouStepSize(ulong pouId, ref int StepSize)
        {
            // Covers every record of the POU, so the result is the POU's total step count.
            Sum(pouId, r => true, ref StepSize);
        }

        public virtual void GetBodyStepSize(ulong pouId, ulong bodyId, ref int StepSize)
        {
            Sum(pouId, r => r.BodyId == bodyId, ref StepSize);
        }

        public virtual void GetMilStepSize(ulong pouId, GuidId guidBlockID, string sourcePos, ref int StepSize)
        {
            Sum(pouId, r => Is(r, guidBlockID) && r.SourcePos == sourcePos, ref StepSize);
        }

        public virtual void GetBlockStepSize(ulong pouId, GuidId guidBlockID, ref int StepSize)
        {
            Sum(pouId, r => Is(r, guidBlockID), ref StepSize);
        }

        public virtual void GetBlockStepSize(ulong pouId, ulong bodyId, GuidId guidBlockID, ref int StepSize)
        {
            Sum(pouId, r => r.BodyId == bodyId && Is(r, guidBlockID), ref StepSize);
        }

        public virtual void AddSourcePos(ulong pouId, GuidId guidBlockID, int milID, string sourcePos)
        {
            OnPou(pouId, records =>
            {
                // Only an existing record of the same block and element is updated; otherwise a
                // new one is appended.
                StepRecord record = records.FirstOrDefault(r => Is(r, guidBlockID) && r.MilId == milID);
                if (record == null)
                {
                    // The new record gets only BlockId, MilId and the source position; its other
                    // fields keep their defaults.
                    records.Add(record = new StepRecord { BlockId = guidBlockID.Guid, MilId = milID });
                }
                record.SourcePos = sourcePos;
            });
        }

        public virtual void AddSourcePosList(ulong pouId, List<SourcePosInfo> sourcePosList)
        {
            foreach (SourcePosInfo info in sourcePosList)
            {
                // Each entry is its own Change call, applied in list order, so a later entry for
                // the same element overwrites an earlier one's text.
                AddSourcePos(pouId, info.BlockId, info.MilId, info.SoucePos);
            }
        }

        /// <summary>Adds the body's blocks to <paramref name="blockIdList"/> in program order, each once.</summary>
        public virtual void GetBlockIdList(ulong pouId, ulong bodyId, List<GuidId> blockIdList)
        {
            // Distinct keeps first occurrences in program order. The ids are appended, so entries
            // already in the list stay and are not deduplicated against them.
            blockIdList.AddRange(Steps(pouId).Select(p => p.Value).Where(r => r.BodyId == bodyId).Select(r => r.BlockId).Distinct().Select(Managed));
        }

        public virtual void DeleteAllData(ulong PouId)
        {
            if (!IsEmpty())
            {
                StepInfoEngine.DeletePou(PouId);
            }
        }

        public virtual void GetSourcePos(ulong pouId, GuidId guidBlockID, int milID, ref string sourcePos)
        {
            // The first matching record in program order supplies the text.
            StepRecord record = Steps(pouId).Select(p => p.Value).FirstOrDefault(r => Is(r, guidBlockID) && r.MilId == milID);
            if (record != null)
            {
                sourcePos = record.SourcePos;
            }
        }

        public virtual void DeleteSourcePos(ulong pouId, List<GuidId> blockIdList)
        {
            OnPou(pouId, records =>
            {
                // Records stay in the list; only their source position text is cleared. A null
                // entry in blockIdList matches nothing.
                foreach (StepRecord record in records.Where(r => blockIdList.Any(b => Is(r, b))))
                {
                    record.SourcePos = null;
                }
            });
        }

        public virtual void GetSourcePosFromStep(ulong pouId, int stepNum, ref string szSourcePos, bool bEntityNoChange)
        {
            // The step is searched over the whole POU, whatever block it falls in.
            StepRecord record = AtStep(pouId, r => true, stepNum);
            if (record != null)
            {
                szSourcePos = record.SourcePos;
            }
        }

        public virtual void GetSourcePosFromStep(ulong pouId, ulong bodyId, int stepNum, ref string szSourcePos, ref ulong sourcePosBodyId)
        {
            GetSourcePosFromStep(pouId, bodyId, stepNum, ref szSourcePos, ref sourcePosBodyId, false);
        }

        /// <summary>The step is counted over the whole POU; the body found may differ from <paramref name="bodyId"/>.</summary>
        public virtual void GetSourcePosFromStep(ulong pouId, ulong bodyId, int stepNum, ref string szSourcePos, ref ulong sourcePosBodyId, bool bEntityNoChange)
        {
            StepRecord record = AtStep(pouId, r => true, stepNum);
            if (record != null)
            {
                szSourcePos = record.SourcePos;
                sourcePosBodyId = record.BodyId;
            }
        }

        /// <summary>The block is passed by value here, so only the element id comes back.</summary>
        public virtual void GetBlockAndMilFromStep(ulong pouId, int stepNum, GuidId guidBlockID, ref int milID)
        {
            // A null block searches every record; otherwise only that block's records can hold the
            // step.
            StepRecord record = AtStep(pouId, r => guidBlockID == null || Is(r, guidBlockID), stepNum);
            if (record != null)
            {
                milID = record.MilId;
            }
        }

        /// <summary>0 when an element holds the step, 1 when none does.</summary>
        public virtual uint GetBlockAndMilFromStep(ulong pouId, int stepNum, ref GuidId guidBlockID, ref int milID, ref ulong bodyID)
        {
            StepRecord record = AtStep(pouId, r => true, stepNum);
            if (record == null)
            {
                return 1u;
            }
            // The found block is converted back to a GuidId, replacing whatever the caller passed.
            guidBlockID = Managed(record.BlockId);
            milID = record.MilId;
            bodyID = record.BodyId;
            return 0u;
        }

        public virtual bool BeginTransaction(ulong pouId)
        {
            return !IsEmpty() && StepInfoEngine.BeginTransaction(pouId);
        }

        public virtual bool Commit(ulong pouId)
        {
            return !IsEmpty() && StepInfoEngine.Commit(pouId);
        }

        /// <summary>Ends the POU's transaction, if any, keeping its records.</summary>
        public virtual bool Close(ulong pouId)
        {
            if (IsEmpty())
            {
                return false;
            }
            // Commit's own answer is ignored: with a service Close returns true whatever Commit
            // reports.
            StepInfoEngine.Commit(pouId);
            return true;
        }

        public virtual bool SetSavePoint(ulong pouId, int savePoint)
        {
            return !IsEmpty() && StepInfoEngine.SetSavePoint(pouId, savePoint);
        }

        public virtual bool RollBack(ulong pouId, int savePoint)
        {
            return !IsEmpty() && StepInfoEngine.RollBack(pouId, savePoint);
        }

        public virtual bool RollBack(ulong pouId)
        {
            return !IsEmpty() && StepInfoEngine.RollBack(pouId, -1);
        }

        public virtual bool InTransaction(ulong pouId)
        {
            return !IsEmpty() && StepInfoEngine.InTransaction(pouId);
        }

        /// <summary>True when the step sizes of the POU are known.</summary>
        public virtual bool GetAllMilStepSize(ulong pouId)
        {
            // True when the POU has any record at all.
            return Steps(pouId).Count != 0;
        }

        public virtual bool GetAllMilStepSize(ulong pouId, ulong sfcBodyId)
        {
            // True when any record of the POU belongs to that body.
            return Steps(pouId).Any(p => p.Value.BodyId == sfcBodyId);
        }

        public virtual bool GetAllMilStepSizeBlockID(ulong pouId, GuidId guidBlockID)
        {
            return Steps(pouId).Any(p => Is(p.Value, guidBlockID));
        }

        /// <summary>The step the element starts at.</summary>
        public virtual void GetStepNum(ulong pouId, GuidId guidBlockID, int milID, ref int StepSize)
        {
            // The first matching record in program order gives the element's start step.
            foreach (KeyValuePair<int, StepRecord> p in Steps(pouId))
            {
                if (Is(p.Value, guidBlockID) && p.Value.MilId == milID)
                {
                    StepSize = p.Key;
                    return;
                }
            }
        }

        /// <summary>Moves each listed block to its new position; false when one is not in the POU.</summary>
        public virtual bool UpdatePos(ulong pouId, List<Tuple<Id, double>> stStepPosList)
        {
            // Without a service all starts false and OnPou skips the action, so the result is
            // false.
            bool all = !IsEmpty();
            OnPou(pouId, records =>
            {
                foreach (Tuple<Id, double> pos in stStepPosList)
                {
                    // An Item1 that is not a GuidId becomes null, matches nothing and makes the
                    // result false.
                    StepRecord[] found = records.Where(r => Is(r, pos.Item1 as GuidId)).ToArray();
                    foreach (StepRecord record in found)
                    {
                        record.Pos = pos.Item2;
                    }
                    // With block A present and block B absent, A's records are still moved, but
                    // the result is false.
                    all &= found.Length != 0;
                }
            });
            return all;
        }

        public virtual void GetSourcePosAndMilFromStep(ulong pouId, int stepNum, ref string szSourcePos, ref int iMilId)
        {
            // Both outputs come from the same record, so the text and element id always belong
            // together.
            StepRecord record = AtStep(pouId, r => true, stepNum);
            if (record != null)
            {
                szSourcePos = record.SourcePos;
                iMilId = record.MilId;
            }
        }
    }
}
