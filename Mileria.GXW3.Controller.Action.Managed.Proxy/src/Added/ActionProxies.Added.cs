/*
 * Gives each service holder and action proxy a native session. Module1.OpenBlock takes 8 bytes
 * from the C++ heap through @new and stores at offset 4 the session that ActionEngine.Open returns
 * for a service pointer. BlockService reads that session back and asks ActionEngine for its
 * service. Each Native* class's Reset tears down its current block and opens a new one, the
 * ServiceBus holders' Assign calls Reset, and IsEmpty tests Service for zero. Proxies create their
 * holder in the constructor, then pass its Service, the action name and the arguments to
 * ActionEngine.Request, Perform or Wait.
 */
extern alias CppRuntimeAll;
// The parts of this mixed assembly the decompiler left out: the native side of each holder (a
// session on the native action service, whose number the 8-byte block keeps at offset 4 and
// Module1.buf releases), the holders' Assign/IsEmpty, the proxies' construction and their action
// members, which hand each request to the native action engine (stubs/Mileria.GXW3.Controller.Action.Native).
using System;
using System.Collections.Generic;
using Mileria.GXW3.Controller.Action.Native;

internal static partial class Module1
{
    /// <summary>Releases a session on a native action service.</summary>
    internal static void buf(uint session)
    {
        ActionEngine.Close(session);
    }

    /// <summary>
    /// Blocks from OpenBlock are 8 bytes, so 8 is the size to pass when giving one of them back.
    /// </summary>
    internal static unsafe void delete(void* p, uint size)
    {
        CppRuntimeAll::CppRuntime.CppHeap.Delete(p, size);
    }

    /// <summary>
    /// The memory lives on the C++ heap, outside the garbage collector, so it is neither moved nor
    /// freed until delete gets it.
    /// </summary>
    internal static unsafe void* @new(uint size)
    {
        return CppRuntimeAll::CppRuntime.CppHeap.New(size);
    }

    /// <summary>A new 8-byte block holding a session on the native service at impl (none for zero).</summary>
    internal static unsafe void* OpenBlock(IntPtr impl)
    {
        // The session number fills bytes 4 to 7 of the 8, and BlockService later reads it from the
        // same offset.
        byte* p = (byte*)@new(8u);
        *(uint*)(p + 4) = ActionEngine.Open(impl);
        return p;
    }

    internal static unsafe IntPtr BlockService(void* p)
    {
        // A null block yields IntPtr.Zero without calling into ActionEngine, so a holder with no
        // block reads as empty.
        return p == null ? IntPtr.Zero : ActionEngine.Service(*(uint*)((byte*)p + 4));
    }
}

namespace Mileria.GXW3.Standard
{
    internal unsafe partial class NativeBlock
    {
        public void Reset(IntPtr impl)
        {
            // Teardown of the current block runs before _ptr is overwritten, because after the
            // assignment the old pointer is no longer reachable and could not be released.
            FreeNative();
            // The new block is typed as this class's HeapBlock header, but only its session at
            // offset 4 is read here.
            _ptr = (Detail.HeapBlock*)Module1.OpenBlock(impl);
        }

        public IntPtr Service
        {
            // Computed on each read, so it always reflects the block from the latest Reset.
            get { return Module1.BlockService(_ptr); }
        }
    }

    internal unsafe partial class NativeBlock2
    {
        public void Reset(IntPtr impl)
        {
            // ReleaseUnmanaged does the teardown here, and it has to come before _ptr is
            // overwritten for the same reason as in NativeBlock.
            ReleaseUnmanaged();
            _ptr = (Detail.BlockHeader*)Module1.OpenBlock(impl);
        }

        public IntPtr Service
        {
            get { return Module1.BlockService(_ptr); }
        }
    }

    internal unsafe partial class NativeBlockAbd
    {
        public void Reset(IntPtr impl)
        {
            // This class backs TagFbLabelServiceHandle, so each Assign on that handle lands here
            // and the previous block is released first.
            ReleaseUnmanaged();
            _ptr = (Detail.AbdBlockHeader*)Module1.OpenBlock(impl);
        }

        public IntPtr Service
        {
            get { return Module1.BlockService(_ptr); }
        }
    }

    internal unsafe partial class NativeBlockAob
    {
        public void Reset(IntPtr impl)
        {
            // This class backs AobServiceHandle and through it WaitForSymbolDbBuildActionProxy;
            // the old block is released, then a fresh one is opened.
            ReleaseUnmanaged();
            _ptr = (Detail.AobBlockHeader*)Module1.OpenBlock(impl);
        }

        public IntPtr Service
        {
            get { return Module1.BlockService(_ptr); }
        }
    }

    internal unsafe partial class NativeRegion
    {
        public void Reset(IntPtr impl)
        {
            // The order is the same as in NativeBlock, FreeNative first and then the new block;
            // this class serves NativeRegionBinding.
            FreeNative();
            _ptr = (Detail.NativeRegionData*)Module1.OpenBlock(impl);
        }

        public IntPtr Service
        {
            get { return Module1.BlockService(_ptr); }
        }
    }

    internal unsafe partial class NativeSegment
    {
        public void Reset(IntPtr impl)
        {
            // This class backs NativeSegmentBinding, which CrossReferenceActionProxy uses; the old
            // block goes before the new one arrives.
            FreeNative();
            _ptr = (Detail.NativeSegmentData*)Module1.OpenBlock(impl);
        }

        public IntPtr Service
        {
            get { return Module1.BlockService(_ptr); }
        }
    }

    internal unsafe partial class NativeSpan
    {
        public void Reset(IntPtr impl)
        {
            // This class backs NativeSpanBinding and through it DataFlowAnalysisActionProxy;
            // teardown comes before replacement.
            FreeNative();
            _ptr = (Detail.NativeSpanData*)Module1.OpenBlock(impl);
        }

        public IntPtr Service
        {
            get { return Module1.BlockService(_ptr); }
        }
    }

    internal unsafe partial class NativeBuffer
    {
        public void Reset(IntPtr impl)
        {
            // _OnDestroyHelper is this class's teardown, and calling it after the assignment would
            // act on the new block instead of the old one.
            _OnDestroyHelper();
            _ptr = (Detail.BufferHeader*)Module1.OpenBlock(impl);
        }

        public IntPtr Service
        {
            get { return Module1.BlockService(_ptr); }
        }
    }

    internal unsafe partial class NativeArray
    {
        public void Reset(IntPtr impl)
        {
            // When Reset runs twice in a row, the first block's pointer is what _OnDestroyHelper
            // sees during the second call.
            _OnDestroyHelper();
            _ptr = (Detail.ArrayHeader*)Module1.OpenBlock(impl);
        }

        public IntPtr Service
        {
            get { return Module1.BlockService(_ptr); }
        }
    }

    internal unsafe partial class NativeTable
    {
        public void Reset(IntPtr impl)
        {
            // _ptr is overwritten right after teardown, so it does not stay pointing at the block
            // that was just torn down.
            _OnDestroyHelper();
            _ptr = (Detail.TableHeader*)Module1.OpenBlock(impl);
        }

        public IntPtr Service
        {
            get { return Module1.BlockService(_ptr); }
        }
    }

    internal unsafe partial class NativeStream
    {
        public void Reset(IntPtr impl)
        {
            // Any IntPtr goes to ActionEngine.Open unchecked, so what a zero impl yields is left
            // to the engine.
            _OnDestroyHelper();
            _ptr = (Detail.StreamHeader*)Module1.OpenBlock(impl);
        }

        public IntPtr Service
        {
            get { return Module1.BlockService(_ptr); }
        }
    }

    internal unsafe partial class NativeRecord
    {
        public void Reset(IntPtr impl)
        {
            // The order is the same as in the other blocks: teardown first, then the new block.
            _OnDestroyHelper();
            _ptr = (Detail.RecordHeader*)Module1.OpenBlock(impl);
        }

        public IntPtr Service
        {
            get { return Module1.BlockService(_ptr); }
        }
    }

    internal unsafe partial class NativeCursor
    {
        public void Reset(IntPtr impl)
        {
            _OnDestroyHelper();
            _ptr = (Detail.CursorHeader*)Module1.OpenBlock(impl);
        }

        public IntPtr Service
        {
            get { return Module1.BlockService(_ptr); }
        }
    }

    internal unsafe partial class NativeMap
    {
        public void Reset(IntPtr impl)
        {
            _OnDestroyHelper();
            _ptr = (Detail.MapHeader*)Module1.OpenBlock(impl);
        }

        public IntPtr Service
        {
            get { return Module1.BlockService(_ptr); }
        }
    }

    internal unsafe partial class NativeSet
    {
        public void Reset(IntPtr impl)
        {
            // This class backs ServiceHandle, which StartIOActionProxy uses; teardown comes first,
            // then the new block.
            _OnDestroyHelper();
            _ptr = (Detail.SetHeader*)Module1.OpenBlock(impl);
        }

        public IntPtr Service
        {
            get { return Module1.BlockService(_ptr); }
        }
    }

}

namespace Mileria.GXW3.ServiceBus.Managed
{
    /// <summary>
    /// The tag FB label service's holder: owns the NativeBlockAbd of its session and reports the
    /// version range of the attached service, as the other service handles do.
    /// </summary>
    internal partial class TagFbLabelServiceHandle : IDisposable
    {
        /// <summary>
        /// Created with the holder and readonly, so every Assign reuses this one block object and
        /// replaces only its native block.
        /// </summary>
        private readonly Mileria.GXW3.Standard.NativeBlockAbd m_native = new Mileria.GXW3.Standard.NativeBlockAbd();

        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion { get; private set; }

        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion { get; private set; }

        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion { get; private set; }

        public void Assign(IntPtr impl)
        {
            // A second Assign swaps the session, because Reset tears down the earlier block before
            // it opens the new one.
            m_native.Reset(impl);
        }

        public bool IsEmpty()
        {
            // The holder is empty both when no block exists and when the block's session maps to
            // no service.
            return m_native.Service == IntPtr.Zero;
        }

        public IntPtr Service
        {
            get { return m_native.Service; }
        }

        public void Dispose()
        {
            // Teardown is left to the block object, since the holder itself keeps no native memory
            // of its own.
            m_native.Dispose();
            GC.SuppressFinalize(this);
        }
    }

    internal partial class NativeBlockBinding
    {
        public NativeBlockBinding()
        {
            // The binding's block object is created here, so Assign can call Reset on it without a
            // null check.
            m_native = new Mileria.GXW3.Standard.NativeBlock();
        }

        public void Assign(IntPtr impl)
        {
            m_native.Reset(impl);
        }

        public bool IsEmpty()
        {
            // Zero means there is no usable service, and requests from proxies built on this
            // binding would then carry a zero service.
            return m_native.Service == IntPtr.Zero;
        }

        public IntPtr Service
        {
            get { return m_native.Service; }
        }
    }

    internal partial class NativeRegionBinding
    {
        public NativeRegionBinding()
        {
            // NativeRegion backs this binding, and DeviceAndBufferAllSerachActionProxy builds on
            // it.
            m_native = new Mileria.GXW3.Standard.NativeRegion();
        }

        public void Assign(IntPtr impl)
        {
            m_native.Reset(impl);
        }

        public bool IsEmpty()
        {
            return m_native.Service == IntPtr.Zero;
        }

        public IntPtr Service
        {
            get { return m_native.Service; }
        }
    }

    internal partial class NativeSegmentBinding
    {
        public NativeSegmentBinding()
        {
            // NativeSegment backs this binding, and CrossReferenceActionProxy builds on it.
            m_native = new Mileria.GXW3.Standard.NativeSegment();
        }

        public void Assign(IntPtr impl)
        {
            m_native.Reset(impl);
        }

        public bool IsEmpty()
        {
            return m_native.Service == IntPtr.Zero;
        }

        public IntPtr Service
        {
            get { return m_native.Service; }
        }
    }

    internal partial class NativeSpanBinding
    {
        public NativeSpanBinding()
        {
            // NativeSpan backs this binding, and DataFlowAnalysisActionProxy builds on it.
            m_native = new Mileria.GXW3.Standard.NativeSpan();
        }

        public void Assign(IntPtr impl)
        {
            m_native.Reset(impl);
        }

        public bool IsEmpty()
        {
            return m_native.Service == IntPtr.Zero;
        }

        public IntPtr Service
        {
            get { return m_native.Service; }
        }
    }

    internal partial class AobServiceHandle
    {
        public AobServiceHandle()
        {
            // NativeBlockAob backs this handle, and WaitForSymbolDbBuildActionProxy builds on it.
            m_native = new Mileria.GXW3.Standard.NativeBlockAob();
        }

        public void Assign(IntPtr impl)
        {
            m_native.Reset(impl);
        }

        public bool IsEmpty()
        {
            return m_native.Service == IntPtr.Zero;
        }

        public IntPtr Service
        {
            get { return m_native.Service; }
        }
    }

    internal partial class BlockServiceHandle
    {
        public BlockServiceHandle()
        {
            // NativeBlock2 backs this handle, and SystemLabelActionProxy builds on it.
            m_native = new Mileria.GXW3.Standard.NativeBlock2();
        }

        public void Assign(IntPtr impl)
        {
            m_native.Reset(impl);
        }

        public bool IsEmpty()
        {
            return m_native.Service == IntPtr.Zero;
        }

        public IntPtr Service
        {
            get { return m_native.Service; }
        }
    }

    internal partial class ServiceHandle
    {
        public ServiceHandle()
        {
            // NativeSet backs this handle, and StartIOActionProxy builds on it.
            m_native = new Mileria.GXW3.Standard.NativeSet();
        }

        public void Assign(IntPtr impl)
        {
            m_native.Reset(impl);
        }

        public bool IsEmpty()
        {
            return m_native.Service == IntPtr.Zero;
        }

        public IntPtr Service
        {
            get { return m_native.Service; }
        }
    }

    internal partial class DeviceUsedListService
    {
        public void Assign(IntPtr impl)
        {
            // Assign relies on m_native already holding a block object, because Reset is called on
            // it directly.
            m_native.Reset(impl);
        }

        public bool IsEmpty()
        {
            // This is the same zero test as in the other holders, so any holder can be checked the
            // same way before a request.
            return m_native.Service == IntPtr.Zero;
        }

        public IntPtr Service
        {
            get { return m_native.Service; }
        }
    }

    internal partial class FBPropertyService
    {
        public void Assign(IntPtr impl)
        {
            m_native.Reset(impl);
        }

        public bool IsEmpty()
        {
            return m_native.Service == IntPtr.Zero;
        }

        public IntPtr Service
        {
            get { return m_native.Service; }
        }
    }

    internal partial class FindReplaceService
    {
        public void Assign(IntPtr impl)
        {
            // Each Assign opens a fresh session and the service pointer is not compared with the
            // previous one, so assigning the same impl twice still swaps sessions.
            m_native.Reset(impl);
        }

        public bool IsEmpty()
        {
            return m_native.Service == IntPtr.Zero;
        }

        public IntPtr Service
        {
            get { return m_native.Service; }
        }
    }

    internal partial class JumpService
    {
        public void Assign(IntPtr impl)
        {
            m_native.Reset(impl);
        }

        public bool IsEmpty()
        {
            return m_native.Service == IntPtr.Zero;
        }

        public IntPtr Service
        {
            get { return m_native.Service; }
        }
    }

    internal partial class LabelCommentService
    {
        public void Assign(IntPtr impl)
        {
            m_native.Reset(impl);
        }

        public bool IsEmpty()
        {
            return m_native.Service == IntPtr.Zero;
        }

        public IntPtr Service
        {
            get { return m_native.Service; }
        }
    }

    internal partial class OffMonFindService
    {
        public void Assign(IntPtr impl)
        {
            m_native.Reset(impl);
        }

        public bool IsEmpty()
        {
            return m_native.Service == IntPtr.Zero;
        }

        public IntPtr Service
        {
            get { return m_native.Service; }
        }
    }

    internal partial class OutputWindowService
    {
        public void Assign(IntPtr impl)
        {
            m_native.Reset(impl);
        }

        public bool IsEmpty()
        {
            return m_native.Service == IntPtr.Zero;
        }

        public IntPtr Service
        {
            // Read through the block on each access rather than stored, so it cannot go stale
            // after an Assign.
            get { return m_native.Service; }
        }
    }

}

namespace Mileria.GXW3.Controller.Action.Managed
{
    public partial class BookmarkActionProxy
    {
        public BookmarkActionProxy()
        {
            // The proxy creates its holder here, and a session is attached later through the
            // holder's Assign.
            _native = new Mileria.GXW3.ServiceBus.Managed.NativeBlockBinding();
        }

        public virtual void RegistBookmark(string szPosition)
        {
            // Requests pass the action name first, then the arguments in order after the service.
            ActionEngine.Request(_native.Service, "RegistBookmark", szPosition);
        }
    }

    public partial class CrossReferenceActionProxy
    {
        public CrossReferenceActionProxy()
        {
            _native = new Mileria.GXW3.ServiceBus.Managed.NativeSegmentBinding();
        }

        public virtual void Search(string szJumpInfo, CrossRefOption stOption)
        {
            // CrossRefOption is unpacked into IsActivateWindow and then Type, and only these two
            // of its members reach the engine.
            ActionEngine.Request(_native.Service, "Search", szJumpInfo, stOption.IsActivateWindow, stOption.Type);
        }
    }

    public partial class DataFlowAnalysisActionProxy
    {
        public DataFlowAnalysisActionProxy()
        {
            _native = new Mileria.GXW3.ServiceBus.Managed.NativeSpanBinding();
        }

        public virtual void AnalyzeDevice(string deviceName, uint deviceRange, ulong belongPrgFileElementId)
        {
            // The element ID travels as a ulong and the range as a uint, both passed unchanged.
            ActionEngine.Request(_native.Service, "AnalyzeDevice", deviceName, deviceRange, belongPrgFileElementId);
        }

        public virtual void AnalyzeLabel(string labelName, ulong belongPouElementId)
        {
            ActionEngine.Request(_native.Service, "AnalyzeLabel", labelName, belongPouElementId);
        }

        public virtual void AnalyzeDeviceLabel(string searchInfo, ulong placeElementId)
        {
            ActionEngine.Request(_native.Service, "AnalyzeDeviceLabel", searchInfo, placeElementId);
        }
    }

    public partial class DeviceAndBufferAllSerachActionProxy
    {
        public DeviceAndBufferAllSerachActionProxy()
        {
            _native = new Mileria.GXW3.ServiceBus.Managed.NativeRegionBinding();
        }

        public virtual void ShowDeviceMonitor(string deviceName)
        {
            ActionEngine.Request(_native.Service, "ShowDeviceMonitor", deviceName);
        }
    }

    public partial class DeviceUsedListActionProxy
    {
        public virtual void Search(string szSearchInfo)
        {
            ActionEngine.Request(_native.Service, "Search", szSearchInfo);
        }
    }

    public partial class FindReplaceActionProxy
    {
        public virtual void ShowFindReplace(int pageType, List<string> searchInfo, int symbolType)
        {
            // Search terms are joined with tabs, so X0 and D100 are sent as one string with a tab
            // between them; a null list sends an empty string.
            ActionEngine.Request(_native.Service, "ShowFindReplace", pageType, string.Join("\t", searchInfo ?? new List<string>()), symbolType);
        }

        public virtual void ShowAndSearchFindReplace(int pageType, List<string> searchInfo, int symbolType)
        {
            // The packing is the same as in ShowFindReplace; only the action name differs.
            ActionEngine.Request(_native.Service, "ShowAndSearchFindReplace", pageType, string.Join("\t", searchInfo ?? new List<string>()), symbolType);
        }
    }

    public partial class JumpActionProxy
    {
        public virtual void Jump(string szJumpInfo)
        {
            ActionEngine.Request(_native.Service, "Jump", szJumpInfo);
        }
    }

    public partial class LabelCommentActionProxy
    {
        public virtual void UpdateLabelCommentWindow(ulong labelElementID, int lRowID, ulong windowElementId)
        {
            // The row ID goes as an int between the two ulong element IDs, in that order.
            ActionEngine.Request(_native.Service, "UpdateLabelCommentWindow", labelElementID, lRowID, windowElementId);
        }

        public virtual void UpdateLabelCommentWindowByName(ulong labelElementID, string InstanceName, ulong windowElementId)
        {
            ActionEngine.Request(_native.Service, "UpdateLabelCommentWindowByName", labelElementID, InstanceName, windowElementId);
        }
    }

    public partial class OffMonFindActionProxy
    {
        public virtual void ShowOffMonFind(bool isMonitor, List<OffMonDeviceInfo> infoList)
        {
            // Only the list's length is sent, 0 for null, and the entries themselves stay here.
            ActionEngine.Request(_native.Service, "ShowOffMonFind", isMonitor, infoList == null ? 0 : infoList.Count);
        }
    }

    public partial class OutputWindowActionProxy
    {
        public virtual void ShowOutputWindow()
        {
            ActionEngine.Request(_native.Service, "ShowOutputWindow");
        }
    }

    public partial class StartIOActionProxy
    {
        public StartIOActionProxy()
        {
            _native = new Mileria.GXW3.ServiceBus.Managed.ServiceHandle();
        }

        public virtual void Search()
        {
            ActionEngine.Request(_native.Service, "Search");
        }
    }

    public partial class SystemLabelActionProxy
    {
        public SystemLabelActionProxy()
        {
            _native = new Mileria.GXW3.ServiceBus.Managed.BlockServiceHandle();
        }

        public virtual void ReflectSystemLabel()
        {
            ActionEngine.Request(_native.Service, "ReflectSystemLabel");
        }

        public virtual void ConvertCompletion()
        {
            ActionEngine.Request(_native.Service, "ConvertCompletion");
        }

        public virtual void SaveProjectTrgSystemLabel(bool bSyncro)
        {
            ActionEngine.Request(_native.Service, "SaveProjectTrgSystemLabel", bSyncro);
        }
    }

    public partial class TagFbLabelActionProxy
    {
        public TagFbLabelActionProxy()
        {
            _native = new Mileria.GXW3.ServiceBus.Managed.TagFbLabelServiceHandle();
        }

        public virtual bool CreateGlobalLabel()
        {
            // Perform answers with a bool, which is returned unchanged; the Request calls return
            // nothing.
            return ActionEngine.Perform(_native.Service, "CreateGlobalLabel");
        }

        public virtual void DeleteGlobalLabel()
        {
            ActionEngine.Request(_native.Service, "DeleteGlobalLabel");
        }

        public virtual int Register(ref List<TagFbLabelInfo> tagFbLabelInfos)
        {
            // Perform's true becomes 0 and false becomes -1; only the list's count goes out, 0 for
            // null, and the list is not changed.
            return ActionEngine.Perform(_native.Service, "Register", tagFbLabelInfos == null ? 0 : tagFbLabelInfos.Count) ? 0 : -1;
        }

        public virtual bool RegisterTagFbRefLabel(string tagType, bool bNeedsCheckAlias)
        {
            return ActionEngine.Perform(_native.Service, "RegisterTagFbRefLabel", tagType, bNeedsCheckAlias);
        }
    }

    public partial class WaitForSymbolDbBuildActionProxy
    {
        public WaitForSymbolDbBuildActionProxy()
        {
            _native = new Mileria.GXW3.ServiceBus.Managed.AobServiceHandle();
        }

        public virtual bool WaitForSymbolDbBuild(List<ulong> lstElementId, string strTitle)
        {
            // Wait receives the number of element IDs, not the IDs themselves, along with the
            // title; a null list counts as 0.
            return ActionEngine.Wait(_native.Service, "WaitForSymbolDbBuild", lstElementId == null ? 0 : lstElementId.Count, strTitle);
        }

        public virtual bool WaitForSymbolDbBuildEx(string strTitle, string strMessage, bool bShowCancel)
        {
            // bShowCancel is the last argument, and the result is Wait's bool as returned.
            return ActionEngine.Wait(_native.Service, "WaitForSymbolDbBuildEx", strTitle, strMessage, bShowCancel);
        }
    }

    public partial class FBPropertyActionProxy
    {
        public virtual void UpdateFBProperty(ulong labelElementID, string labelName, string labelDataType, ulong tagStructLabelElementID, string tagStructLabelName, string tagStructLabelDataType, ulong windowElementId)
        {
            // Seven arguments follow the name: the label ID, name and type, then the tag struct
            // ID, name and type, then the window ID.
            ActionEngine.Request(_native.Service, "UpdateFBProperty", labelElementID, labelName, labelDataType, tagStructLabelElementID, tagStructLabelName, tagStructLabelDataType, windowElementId);
        }

        public virtual void ShowFBPropertyManagementDialog(ulong labelElementID, string labelName, string labelDataType, ulong tagStructLabelElementID, string tagStructLabelName, string tagStructLabelDataType, bool isOnline)
        {
            // The first six arguments are the same as in UpdateFBProperty, with isOnline in place
            // of the window ID.
            ActionEngine.Request(_native.Service, "ShowFBPropertyManagementDialog", labelElementID, labelName, labelDataType, tagStructLabelElementID, tagStructLabelName, tagStructLabelDataType, isOnline);
        }

        public virtual void ShowFBPropertyPage()
        {
            ActionEngine.Request(_native.Service, "ShowFBPropertyPage");
        }

        public virtual bool CanShowFBPropertyPage()
        {
            // Answers with Perform's bool, while ShowFBPropertyPage itself returns nothing.
            return ActionEngine.Perform(_native.Service, "CanShowFBPropertyPage");
        }
    }

}
