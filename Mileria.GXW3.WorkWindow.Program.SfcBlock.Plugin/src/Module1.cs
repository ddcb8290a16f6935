/*
 * Collects native-style helpers and the edit-command handlers of an SFC block diagram window. A
 * 32-bit hash mixes a key in 4-byte blocks, then folds in the 1 to 3 leftover bytes and the
 * length. Load and copy helpers fill static fields from parameterless calls or from other fields,
 * and a few helpers release locks, critical sections and a nested block. Each command handler
 * reads the diagram control handle stored in the handler at a fixed offset, resolves its
 * DiagramFunctions and makes one call on it. SFC-only commands first cast that object to the SFC
 * DiagramFunctions type.
 */
using System.Threading;

using Mileria.GXW3.WorkWindow.Program.Diagram;
using Mileria.GXW3.WorkWindow.Program.Sfc;

using DiagramFunctions = Mileria.GXW3.WorkWindow.Program.Diagram.DiagramFunctions;
using SfcDiagramFunctions = Mileria.GXW3.WorkWindow.Program.Sfc.DiagramFunctions;

internal unsafe partial class Module1
{
    // Offset of the diagram control handle inside the native command handler.
    private const int DiagramControlOffset = 36;

    // Offset of the inner block released by ReleaseDiBlock.
    private const int DeferredInitInnerOffset = 80;

    /// <summary>
    /// Follows the MurmurHash3 32-bit layout: it reads len bytes from key and writes a 4-byte
    /// result to output, so key needs len readable bytes and output needs 4 writable bytes. len
    /// must not be negative, because a negative len would give a nonzero remainder and read tail
    /// bytes before key. With len 0 no block or tail is mixed, and the result comes only from seed
    /// passing through the finalizer.
    /// </summary>
    internal static void ComputeHash32(void* key, int len, uint seed, void* output)
    {
        // Integer division drops the partial block. For len 7 this gives blockCount 1, remainder
        // 3, and the tail starts at byte 4.
        int blockCount = len / 4;
        uint hash = seed;
        // Blocks are read as whole uints in machine byte order, while the tail below is assembled
        // byte by byte with the lowest byte first.
        uint* blocks = (uint*)key;
        for (int i = 0; i < blockCount; i++)
        {
            // Each block is multiplied, rotated left by 15 and multiplied again before it is XORed
            // into the running hash.
            uint block = blocks[i] * 0xcc9e2d51u;
            block = (block << 15 | block >> 17) * 0x1b873593u;
            hash ^= block;
            // Rotating the hash left by 13, multiplying by 5 and adding a constant spreads each
            // block's bits before the next block is mixed in.
            hash = (hash << 13 | hash >> 19) * 5u + 0xe6546b64u;
        }

        byte* tail = (byte*)key + blockCount * 4;
        int remainder = len & 3;
        if (remainder != 0)
        {
            uint rest = 0u;
            // These checks act like a switch fall-through: remainder 3 takes byte 2, remainders 3
            // and 2 take byte 1, and byte 0 is always taken once a tail exists.
            if (remainder == 3)
            {
                rest = (uint)tail[2] << 16;
            }
            if (remainder >= 2)
            {
                rest ^= (uint)tail[1] << 8;
            }
            // The tail gets the same multiply, rotate and multiply as a full block, but unlike a
            // block it does not rotate and scale the hash afterward.
            rest = (rest ^ tail[0]) * 0xcc9e2d51u;
            hash ^= (rest << 15 | rest >> 17) * 0x1b873593u;
        }

        // Mixing in the length separates keys that differ only by trailing zero bytes. For
        // example, {0x61,0x62} and {0x61,0x62,0x00} build the same tail value, and only the length
        // 2 versus 3 tells them apart.
        hash ^= (uint)len;
        // The finalizer alternates xor-shifts and multiplies so that every input bit affects every
        // output bit, and the final xor-shift is written straight to output.
        hash = (hash >> 16 ^ hash) * 0x85ebca6bu;
        hash = (hash >> 13 ^ hash) * 0xc2b2ae35u;
        *(uint*)output = hash >> 16 ^ hash;
    }

    /// <summary>
    /// Stores the result of hki in the static field axv. CopyAxvToAxp reads this field, so it sees
    /// the loaded value only if this runs first.
    /// </summary>
    internal static void LoadAxvValue()
    {
        axv = hki();
    }

    internal static void LoadAxtValue()
    {
        axt = hkj();
    }

    internal static void LoadAxrValue()
    {
        axr = hkk();
    }

    /// <summary>
    /// Copies whatever axv holds at call time. If LoadAxvValue has not run, axp gets the field's
    /// current value, not the result of hki.
    /// </summary>
    internal static void CopyAxvToAxp()
    {
        axp = axv;
    }

    /// <summary>
    /// Depends on LoadAxrValue in the same way: axn receives the value axr holds at that moment.
    /// </summary>
    internal static void CopyAxrToAxn()
    {
        axn = axr;
    }

    internal static void LoadAxlValue()
    {
        axl = hkl();
    }

    /// <summary>
    /// RegisterWindowMessageW returns the same message id for the same string throughout the
    /// session, or 0 on failure. The id registered for the string in axk is stored in axi.
    /// </summary>
    internal static void RegisterCustomWindowMessage()
    {
        axi = RegisterWindowMessageW(axk);
    }

    internal static void LoadAwlValue()
    {
        awl = hkn();
    }

    internal static void LoadAwjValue()
    {
        awj = hko();
    }

    internal static void LoadAwhValue()
    {
        awh = hkp();
    }

    internal static void LoadAwdValue()
    {
        awd = hkq();
    }

    internal static void LoadAwbValue()
    {
        awb = hkr();
    }

    /// <summary>
    /// The first int of the scoped lock is passed to hjd, and the object it returns is released
    /// with Monitor.Exit. Monitor.Exit throws SynchronizationLockException if the calling thread
    /// does not hold that object's lock, so this must pair with an earlier enter on the same
    /// thread.
    /// </summary>
    internal static void ExitMonitorLock(Mileria.GXW3.Standard.MonitorLock.ScopedLock* scopedLock)
    {
        Monitor.Exit(hjd(*(int*)scopedLock));
    }

    internal static void LoadAvwValue()
    {
        avw = hks();
    }

    /// <summary>
    /// The nested block starts 80 bytes into the given block. hia runs on it before mbc receives
    /// the same address as an ExceptionState, and that order is kept here.
    /// </summary>
    internal static void ReleaseDiBlock(DeferredInitBlock* block)
    {
        DeferredInitBlock* inner = (DeferredInitBlock*)((byte*)block + DeferredInitInnerOffset);
        hia(inner);
        mbc((ExceptionState*)inner);
    }

    internal static void LoadAvuValue()
    {
        avu = hkt();
    }

    internal static void LoadAvsValue()
    {
        avs = hku();
    }

    internal static void LoadAvqValue()
    {
        avq = hkv();
    }

    internal static void LoadAvoValue()
    {
        avo = hkw();
    }

    internal static void LoadAvmValue()
    {
        avm = hkx();
    }

    /// <summary>
    /// The mutex memory is handed to DeleteCriticalSection as a critical section, so the mutex must
    /// not be owned or used again until it is reinitialized.
    /// </summary>
    internal static void DestroyRecursiveMutex(Mileria.GXW3.Standard.RecursiveMutex* mutex)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)mutex);
    }

    /// <summary>
    /// The value passed to LeaveCriticalSection is the first int of the scoped lock. The leave must
    /// come from the thread that entered.
    /// </summary>
    internal static void LeaveRecursiveMutexScope(Mileria.GXW3.Standard.RecursiveMutex.ScopedLock* scopedLock)
    {
        LeaveCriticalSection(*(int*)scopedLock);
    }

    internal static void LoadAuaValue()
    {
        aua = hkz();
    }

    internal static void LoadAqdValue()
    {
        aqd = hla();
    }

    internal static void LoadAqbValue()
    {
        aqb = hlb();
    }

    internal static void LoadApzValue()
    {
        apz = hlc();
    }

    internal static void LoadAfqValue()
    {
        afq = hld();
    }

    internal static void LoadAfoValue()
    {
        afo = hle();
    }

    internal static void LoadAfmValue()
    {
        afm = hlf();
    }

    internal static void LoadAfgValue()
    {
        afg = hlg();
    }

    internal static void LoadAfeValue()
    {
        afe = hlh();
    }

    internal static void LoadAfcValue()
    {
        afc = hli();
    }

    internal static void LoadAfaValue()
    {
        afa = hlj();
    }

    internal static void LoadAeyValue()
    {
        aey = hlk();
    }

    internal static void LoadAewValue()
    {
        aew = hll();
    }

    /// <summary>
    /// Returns the result of mcg unchanged.
    /// </summary>
    internal static CRuntimeClass* GetRuntimeClass()
    {
        return mcg();
    }

    /// <summary>
    /// Returns the message map supplied by gyw.
    /// </summary>
    internal static AFX_MSGMAP* GetMessageMap(CGCmdMsgHandlerBasic* handler)
    {
        return gyw();
    }

    /// <summary>
    /// Reads the handle stored 36 bytes into the handler, resolves it through hjm and takes the
    /// DiagFunctions of the result. Every command handler below goes through this lookup.
    /// </summary>
    private static DiagramFunctions GetDiagramFunctions(CGCmdMsgHandlerBasic* handler)
    {
        return hjm((DiagramControlGCHandle*)((byte*)handler + DiagramControlOffset)).DiagFunctions;
    }

    private static SfcDiagramFunctions GetSfcDiagramFunctions(CGCmdMsgHandlerBasic* handler)
    {
        // An explicit cast throws InvalidCastException if the window's functions object is not the
        // SFC type. Only handlers that need SFC-specific members call this.
        return (SfcDiagramFunctions)GetDiagramFunctions(handler);
    }

    internal static void OnEditCopy(CGCmdMsgHandlerBasic* handler)
    {
        // The edit handlers from here on each forward to the matching DiagramFunctions method with
        // no checks of their own, so any enabling or state checks happen in the called method.
        GetDiagramFunctions(handler).Copy();
    }

    internal static void OnEditPaste(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).Paste();
    }

    internal static void OnEditCut(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).Cut();
    }

    internal static void OnEditUndo(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).Undo();
    }

    internal static void OnEditRedo(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).Redo();
    }

    internal static void OnEditDelete(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).Delete();
    }

    internal static void OnInsertVariable(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).InsertVariable();
    }

    internal static void OnInsertComment(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).InsertComment();
    }

    internal static void OnInsertPowerRail(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).InsertPowerRail();
    }

    internal static void OnInsertContactRight(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).InsertContactRight();
    }

    internal static void OnInsertConnector(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).InsertConnector();
    }

    /// <summary>
    /// Step, action, jump, transition and branch insertion exist only on the SFC functions type and
    /// therefore use the casting lookup.
    /// </summary>
    internal static void OnInsertStep(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).InsertStep();
    }

    internal static void OnInsertAction(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).InsertAction();
    }

    internal static void OnInsertSfcJump(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).InsertSFCJump();
    }

    internal static void OnInsertTransition(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).InsertTransition();
    }

    internal static void OnInsertSelectionBranch(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).InsertSelectionBranch();
    }

    internal static void OnInsertAltRightLeg(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).InsertAltRightLeg();
    }

    internal static void OnInsertSimRightLeg(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).InsertSimRightLeg();
    }

    internal static void OnInsertSimultaneousBranch(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).InsertSimultaneousBranch();
    }

    internal static void OnModifyName(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).ModifyName();
    }

    internal static void OnModifyComment(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).ModifyComment();
    }

    internal static void OnModifyTransitionCondition(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).ModifyTransitionCondition();
    }

    internal static void OnEditActionQualifier(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).EditActionQualifier();
    }

    internal static void OnModifyInitialStep(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).ModifyInitialStep();
    }

    internal static void OnModifyEndStep(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).ModifyEndStep();
    }

    internal static void OnModifyStepProperty(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).ModifyStepProp();
    }

    internal static void OnSetStepKindBc(CGCmdMsgHandlerBasic* handler)
    {
        // hhr receives the handler and a step kind code. The handlers below use BC, BS, R, SC, SE
        // and ST.
        hhr(handler, "BC");
    }

    internal static void OnSetStepKindBs(CGCmdMsgHandlerBasic* handler)
    {
        hhr(handler, "BS");
    }

    internal static void OnSetStepKindR(CGCmdMsgHandlerBasic* handler)
    {
        hhr(handler, "R");
    }

    internal static void OnSetStepKindSc(CGCmdMsgHandlerBasic* handler)
    {
        hhr(handler, "SC");
    }

    internal static void OnSetStepKindSe(CGCmdMsgHandlerBasic* handler)
    {
        hhr(handler, "SE");
    }

    internal static void OnSetStepKindSt(CGCmdMsgHandlerBasic* handler)
    {
        hhr(handler, "ST");
    }

    internal static void OnClearStepKind(CGCmdMsgHandlerBasic* handler)
    {
        // Clears the step kind by passing an empty string to hhr in place of a code.
        hhr(handler, "");
    }

    internal static void OnModifyStepPropertyTarget(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).ModifyStepPropTarget();
    }

    internal static void OnModifyDevice(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).ModifyDevice();
    }

    internal static void OnModifyJumpConnection(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).ModifyJumpConnection();
    }

    internal static void OnToggleTransitionSize(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).ToggleTransitionSize();
    }

    internal static void OnZoomInto(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).ZoomInto();
    }

    internal static void OnZoomBack(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).ZoomBack();
    }

    internal static void OnSetSelected(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).SetSelected();
    }

    internal static void OnResetSelected(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).ResetSelected();
    }

    internal static void OnReplaceActive(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).ReplaceActive();
    }

    internal static void OnShowDeviceList(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).ShowDeviceList();
    }

    internal static void OnFindDeviceInstTextMode0(CGCmdMsgHandlerBasic* handler)
    {
        // DeviceInstTextFind is called with a mode number. The handlers in this group pass 0, 2,
        // 4, 1, 3, 5, 6 and 7, and FindRepFindCoil sits between them as a separate method.
        GetSfcDiagramFunctions(handler).DeviceInstTextFind(0);
    }

    internal static void OnFindDeviceInstTextMode2(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).DeviceInstTextFind(2);
    }

    internal static void OnFindRepFindCoil(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).FindRepFindCoil();
    }

    internal static void OnFindDeviceInstTextMode4(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).DeviceInstTextFind(4);
    }

    internal static void OnFindDeviceInstTextMode1(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).DeviceInstTextFind(1);
    }

    internal static void OnFindDeviceInstTextMode3(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).DeviceInstTextFind(3);
    }

    internal static void OnFindDeviceInstTextMode5(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).DeviceInstTextFind(5);
    }

    internal static void OnFindDeviceInstTextMode6(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).DeviceInstTextFind(6);
    }

    internal static void OnFindDeviceInstTextMode7(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).DeviceInstTextFind(7);
    }

    /// <summary>
    /// Forwards to AlldevReplaceSet, spelled as the SFC functions type declares it.
    /// </summary>
    internal static void OnAllDevReplaceSet(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).AlldevReplaceSet();
    }

    internal static void OnAnalyzeDataFlow(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).AnalyzeDataFlow();
    }

    internal static void OnMonitorMode(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).MonitorMode();
    }

    internal static void OnToggleShowAssignDevice(CGCmdMsgHandlerBasic* handler)
    {
        // The flag is read through a second lookup, and its inverse is written through the first
        // instance. If IsShowAssignDevice is false, it ends as true, and the reverse.
        DiagramFunctions functions = GetDiagramFunctions(handler);
        bool showAssignDevice = !GetDiagramFunctions(handler).IsShowAssignDevice;
        functions.IsShowAssignDevice = showAssignDevice;
    }

    internal static void OnLinkComment(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).LinkComment();
    }

    internal static void OnUnlinkComments(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).UnlinkComments();
    }

    internal static void OnLinkCommentAll(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).LinkCommentAll();
    }

    internal static void OnBringObjectToFront(CGCmdMsgHandlerBasic* handler)
    {
        // The first argument of BringObject picks the direction and the second picks whether to go
        // all the way. Front is (true, true), forward is (true, false), backward is (false, false)
        // and back is (false, true).
        GetDiagramFunctions(handler).BringObject(true, true);
    }

    internal static void OnBringObjectForward(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).BringObject(true, false);
    }

    internal static void OnSendObjectBackward(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).BringObject(false, false);
    }

    internal static void OnSendObjectToBack(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).BringObject(false, true);
    }

    internal static void OnOpenScanTimeMeasurement(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).OpenScanTimeMeasurement();
    }

    internal static void OnOnlineRegisterWatch1(CGCmdMsgHandlerBasic* handler)
    {
        // Each of the four register-watch handlers passes its own number, 1 to 4, to
        // OnlineRegisterWatch. The batch handlers below do the same with OnlineBatchRegisterWatch.
        GetSfcDiagramFunctions(handler).OnlineRegisterWatch(1);
    }

    internal static void OnOnlineRegisterWatch2(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).OnlineRegisterWatch(2);
    }

    internal static void OnOnlineRegisterWatch3(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).OnlineRegisterWatch(3);
    }

    internal static void OnOnlineRegisterWatch4(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).OnlineRegisterWatch(4);
    }

    internal static void OnOnlineBatchRegisterWatch1(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).OnlineBatchRegisterWatch(1);
    }

    internal static void OnOnlineBatchRegisterWatch2(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).OnlineBatchRegisterWatch(2);
    }

    internal static void OnOnlineBatchRegisterWatch3(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).OnlineBatchRegisterWatch(3);
    }

    internal static void OnOnlineBatchRegisterWatch4(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).OnlineBatchRegisterWatch(4);
    }

    internal static void OnZoomIn(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).ZoomIn();
    }

    internal static void OnZoomOut(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).ZoomOut();
    }

    internal static void OnModifyValue(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).ModifyValue();
    }

    internal static void OnMonDecimal(CGCmdMsgHandlerBasic* handler)
    {
        // The monitor display format methods are called on the shared functions type, so no SFC
        // cast is needed.
        GetDiagramFunctions(handler).OnMonDecimal();
    }

    internal static void OnMonHexadecimal(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).OnMonHexadecimal();
    }

    internal static void OnInsertContactRisingPulse(CGCmdMsgHandlerBasic* handler)
    {
        // The contact-insertion handlers differ only in which DiagramFunctions method they call,
        // covering rising and falling pulses, their close variants, and branch forms.
        GetDiagramFunctions(handler).InsertContactRisingPulse();
    }

    internal static void OnInsertContactFallingPulse(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).InsertContactFallingPulse();
    }

    internal static void OnInsertContactCloseRisingPulse(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).InsertContactCloseRisingPulse();
    }

    internal static void OnInsertContactCloseFallingPulse(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).InsertContactCloseFallingPulse();
    }

    internal static void OnInsertContactBranch(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).InsertContactBranch();
    }

    internal static void OnInsertContactRisingPulseBranch(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).InsertContactRisingPulseBranch();
    }

    internal static void OnInsertContactFallingPulseBranch(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).InsertContactFallingPulseBranch();
    }

    internal static void OnInsertContactCloseRisingPulseBranch(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).InsertContactCloseRisingPulseBranch();
    }

    internal static void OnInsertContactCloseFallingPulseBranch(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).InsertContactCloseFallingPulseBranch();
    }

    internal static void OnInsertCloseContact(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).InsertCloseContact();
    }

    internal static void OnInsertCloseContactBranch(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).InsertCloseContactBranch();
    }

    internal static void OnSignalConfigureNegation(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).SignalConfigureNegation();
    }

    internal static void OnSignalConfigureEdge(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).SignalConfigureEdge();
    }

    internal static void OnShowLabelComment(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).ShowLabelComment();
    }

    internal static void OnToggleShowSfcDeviceAssignment(CGCmdMsgHandlerBasic* handler)
    {
        // The device-assignment toggle goes through the SFC type here, while
        // OnToggleShowAssignDevice flips the shared IsShowAssignDevice property itself.
        GetSfcDiagramFunctions(handler).ToggleShowSfcDeviceAssignment();
    }

    internal static void OnToggleGrid(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).ToggleGrid();
    }

    internal static void OnSwitchLadderDisplayDirectExpression(CGCmdMsgHandlerBasic* handler)
    {
        // Both ladder display switches are SFC-only methods, so a window whose functions are not
        // the SFC type throws at the cast before either runs.
        GetSfcDiagramFunctions(handler).SwitchLadderDisplayDirectExpression();
    }

    internal static void OnSwitchLadderDisplayMelsapLInstruction(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).SwitchLadderDisplayMelsapLInstruction();
    }

    internal static void OnToggleHideActions(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).ToggleHideActions();
    }

    internal static void OnEditStepTransitionDevices(CGCmdMsgHandlerBasic* handler)
    {
        GetSfcDiagramFunctions(handler).EditStepTransitionDevices();
    }

    internal static void OnSelectAll(CGCmdMsgHandlerBasic* handler)
    {
        GetDiagramFunctions(handler).SelectAll();
    }

    internal static void OnEditFunctionFbDataTypeOrStepProperty(CGCmdMsgHandlerBasic* handler)
    {
        // One SFC method handles the function, FB data type or step property edit, and it decides
        // which of these applies.
        GetSfcDiagramFunctions(handler).EditFunctionFbDataTypeOrStepProperty();
    }

    internal static void OnOpenElementHeader(CGCmdMsgHandlerBasic* handler)
    {
        // OpenElementHeader is on the shared functions type and needs no SFC cast.
        GetDiagramFunctions(handler).OpenElementHeader();
    }
}
