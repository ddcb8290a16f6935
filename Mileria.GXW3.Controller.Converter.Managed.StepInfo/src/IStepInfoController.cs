/*
 * Declares a service contract, extending IService and IVersionable, for reading and recording step
 * sizes and source positions within a pou. Every member takes a pouId first, and most queries
 * return their result through ref parameters rather than a return value. Step-size queries come in
 * several scopes: pou, body, block and mil. Their overloads add a body id, a grid and location, a
 * source position string, or an entity-no-change flag. The transaction members (BeginTransaction,
 * SetSavePoint, RollBack, Commit, Close, InTransaction) each take the pouId and report their
 * outcome as bool.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using System;
using System.Collections.Generic;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Converter.Managed.StepInfo
{
    public interface IStepInfoController : IService , AppEnvironment.Managed.IVersionable
    {
        void GetStartBlockStepSize(ulong pouId, ulong bodyId, GuidId guidBlockID, ref int stepSize);
        void GetMilStepSize(ulong pouId, GuidId guidBlockID, int milID, ref int stepSize);
        void GetMilStepSize(ulong pouId, ulong bodyId, GuidId guidBlockID, int milID, ref int stepSize);
        void GetMilStepSize(ulong pouId, ulong bodyId, GuidId guidBlockID, LadderBlockGrid blockgrid, LadderGridLocation gridlocation, ref int stepSize);
        /// <summary>
        /// Same inputs as the grid-and-location GetMilStepSize overload above, plus a trailing
        /// EntityNoChange flag.
        /// </summary>
        void GetMilStepSizeEntityNoChange(ulong pouId, ulong bodyId, GuidId guidBlockID, LadderBlockGrid blockgrid, LadderGridLocation gridlocation, ref int stepSize, bool EntityNoChange);
        void GetPouStepSize(ulong pouId, ref int StepSize);
        void GetBodyStepSize(ulong pouId, ulong bodyId, ref int StepSize);
        void GetMilStepSize(ulong pouId, GuidId guidBlockID, String sourcePos, ref int StepSize);
        void GetBlockStepSize(ulong pouId, GuidId guidBlockID, ref int StepSize);
        void GetBlockStepSize(ulong pouId, ulong bodyId, GuidId guidBlockID, ref int StepSize);
        void AddSourcePos(ulong pouId, GuidId guidBlockID, int milID, string sourcePos);
        /// <summary>
        /// Each SourcePosInfo carries a block id, a mil id and a source position string, the same
        /// three values AddSourcePos takes one at a time.
        /// </summary>
        void AddSourcePosList(ulong pouId, List<SourcePosInfo> sourcePosList);
        void GetBlockIdList(ulong pouId, ulong bodyId, List<GuidId> blockIdList);
        void DeleteAllData(ulong PouId);
        void GetSourcePos(ulong pouId, GuidId guidBlockID, int milID, ref string sourcePos );
        void DeleteSourcePos(ulong pouId, List<GuidId> blockIdList);
        void GetSourcePosFromStep(ulong pouId, int stepNum, ref string szSourcePos);
        void GetSourcePosFromStep(ulong pouId, int stepNum, ref string szSourcePos, bool bEntityNoChange);
        void GetSourcePosFromStep(ulong pouId, ulong bodyId, int stepNum,  ref string szSourcePos, ref ulong sourcePosBodyId);
        void GetSourcePosFromStep(ulong pouId, ulong bodyId, int stepNum, ref string szSourcePos, ref ulong sourcePosBodyId, bool bEntityNoChange);
        /// <summary>
        /// Here guidBlockID is passed without ref, so milID is the only value handed back by
        /// reference; the overload below also returns block id and body id by ref, and adds a uint
        /// result.
        /// </summary>
        void GetBlockAndMilFromStep(ulong pouId, int stepNum, GuidId guidBlockID, ref int milID);
        uint GetBlockAndMilFromStep(ulong pouId, int stepNum, ref GuidId guidBlockID, ref int milID, ref ulong bodyID);
        bool BeginTransaction(ulong pouId);
        bool Commit(ulong pouId);
        bool Close(ulong pouId);
        bool SetSavePoint(ulong pouId, int savePoint);
        /// <summary>
        /// The int savePoint matches the type SetSavePoint takes; the overload below rolls back
        /// without naming a save point.
        /// </summary>
        bool RollBack(ulong pouId, int savePoint);
        bool RollBack(ulong pouId);
        bool GetAllMilStepSize(ulong pouId);
        bool GetAllMilStepSizeBlockID(ulong pouId, GuidId guidBlockID);
        void GetStepNum(ulong pouId, GuidId guidBlockID, int milID, ref int StepSize);
        /// <summary>
        /// Each tuple pairs an Id with a double, the same type as the Pos property on the step-size
        /// info classes.
        /// </summary>
        bool UpdatePos(ulong pouId , List<Tuple<Id, double>> stStepPosList);
        bool InTransaction(ulong pouId);
        bool GetAllMilStepSize(ulong pouId, ulong sfcBodyId);
        void GetSourcePosAndMilFromStep(ulong pouId, int stepNum, ref string szSourcePos, ref int iMilId);
	}
}
