/*
 * Provides native-interop plumbing for a diagram-editor plug-in: thin wrappers that forward MFC,
 * Win32 and CRT calls to SfcRuntime, accessors and factories for editor, frame, splitter and view
 * objects, archive serialization of fixed-size element arrays, and module start-up and shutdown
 * support. Editor objects are raw native memory read and written at fixed byte offsets, with
 * pointers stored as 4 bytes, so every accessor must agree with the 152-byte editor block that
 * CreateObjectIChildFrame allocates. Managed objects reachable from native memory are held through
 * GCHandles kept as 32-bit integers: allocated empty, assigned later, and freed by zeroing the
 * slot. Exit callbacks go into a lock-guarded list whose bounds are stored as encoded pointers and
 * which grows on demand. Initialize, Cleanup and DomainUnload share a load counter, and only the
 * call that brings it to zero invokes anu.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Interop;
using Mileria.GXW3.Mainframe;
using Mileria.GXW3.Mainframe.Tools;
using Mileria.GXW3.Resource.StringTable.Native;
using Mileria.GXW3.ServiceBus.Native;
using static Mileria.GXW3.Standard.MonitorLock;
using Mileria.GXW3.Standard.Noncopyable_;
using Mileria.GXW3.WorkWindow.Program.Diagram;
using Version = Mileria.GXW3.AppEnvironment.Native.Version;

internal partial class Module1
{
	/// <summary>
	/// Encoded pointer to one past the last registered callback in the app-domain exit list; it
	/// starts equal to the begin pointer, and _atexit_helper advances it by 4 bytes per
	/// registration.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Raw GCHandle value for the lock object; GetLockHandle turns it back into a GCHandle, and
	/// SetLockObject clears it before passing the new object to amf.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* lockHandle;

	/// <summary>
	/// Number of InitializeLock calls not yet matched by TerminateLock; AddLockReference resets it
	/// to zero whenever it creates a fresh lock object.
	/// </summary>
	[FixedAddressValueType]
	internal static int lockReferenceCount;

	/// <summary>
	/// Capacity of the app-domain exit list in 4-byte slots, not bytes; _initatexit_app_domain sets
	/// it to 32 to match its 128-byte block.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Encoded pointer to the start of the app-domain exit list; it must be decoded before use and
	/// re-encoded after every reallocation.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal static Progress firstProgress;

	/// <summary>
	/// Set atomically to 1 by the first DomainUnload that passes its checks, so teardown runs at
	/// most once however many unload events arrive; ResetUninitializeStarted clears it.
	/// </summary>
	[FixedAddressValueType]
	internal static int uninitializeStarted;

	[FixedAddressValueType]
	internal static Progress secondProgress;

	/// <summary>
	/// DomainUnload does nothing while this is zero; ResetUninitializeRegistered clears it.
	/// </summary>
	[FixedAddressValueType]
	internal static int uninitializeRegistered;

	[FixedAddressValueType]
	internal static Progress thirdProgress;

	/// <summary>
	/// Cleared by ResetDomainInitialized.
	/// </summary>
	[FixedAddressValueType]
	internal static bool domainInitialized;

	[FixedAddressValueType]
	internal static Progress fourthProgress;

	/// <summary>
	/// Exit-list bounds are stored only in encoded form, so every read goes through DecodePointer,
	/// and every write must go through EncodePointer or the next decode will yield a wrong address.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* DecodePointer(void* _Ptr);

	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* EncodePointer(void* _Ptr);

	/// <summary>
	/// Each expression-bodied wrapper from here on forwards its arguments unchanged to the
	/// same-named SfcRuntime member and returns its result, so behavior on null or bad input is
	/// whatever SfcRuntime does.
	/// </summary>
	internal static unsafe int StringFind(CString* p0, char* p1, int p2) => SfcRuntime.StringFind(p0, p1, p2);

	internal static unsafe void ArchiveWrite(CArchive* p0, void* p1, uint p2) => SfcRuntime.ArchiveWrite(p0, p1, p2);

	internal static unsafe uint ArchiveRead(CArchive* p0, void* p1, uint p2) => SfcRuntime.ArchiveRead(p0, p1, p2);

	internal static unsafe void AfxThrowArchiveException(int p0, char* p1) => SfcRuntime.AfxThrowArchiveException(p0, p1);

	internal static unsafe uint ArchiveReadCount(CArchive* p0) => SfcRuntime.ArchiveReadCount(p0);

	internal static unsafe void ArchiveWriteCount(CArchive* p0, uint p1) => SfcRuntime.ArchiveWriteCount(p0, p1);

	internal static unsafe void* AllocateNative(uint p0) => SfcRuntime.AllocateNative(p0);

	internal static unsafe HINSTANCE__* GetModuleHandleW(char* p0) => SfcRuntime.GetModuleHandleW(p0);

	internal static unsafe void WindowSetText(CWnd* p0, char* p1) => SfcRuntime.WindowSetText(p0, p1);

	internal static unsafe int FreeResource(void* p0) => SfcRuntime.FreeResource(p0);

	internal static unsafe int DestroyMenu(HMENU__* p0) => SfcRuntime.DestroyMenu(p0);

	internal static unsafe void AppAddDocTemplate(CWinApp* p0, CDocTemplate* p1) => SfcRuntime.AppAddDocTemplate(p0, p1);

	internal static unsafe void MultiDocTemplateDestroy(CMultiDocTemplate* p0) => SfcRuntime.MultiDocTemplateDestroy(p0);

	internal static unsafe CMultiDocTemplate* MultiDocTemplateConstruct(CMultiDocTemplate* p0, uint p1, CRuntimeClass* p2, CRuntimeClass* p3, CRuntimeClass* p4) => SfcRuntime.MultiDocTemplateConstruct(p0, p1, p2, p3, p4);

	internal static unsafe void __CxxUnregisterExceptionObject(void* p0, int p1) => SfcRuntime.__CxxUnregisterExceptionObject(p0, p1);

	internal static int __CxxQueryExceptionSize() => SfcRuntime.__CxxQueryExceptionSize();

	internal static unsafe int __CxxDetectRethrow(void* p0) => SfcRuntime.__CxxDetectRethrow(p0);

	internal static unsafe int __CxxRegisterExceptionObject(void* p0, void* p1) => SfcRuntime.__CxxRegisterExceptionObject(p0, p1);

	internal static unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3) => SfcRuntime.__CxxExceptionFilter(p0, p1, p2, p3);

	internal static unsafe int SendMessageW(HWND__* p0, uint p1, uint p2, int p3) => SfcRuntime.SendMessageW(p0, p1, p2, p3);

	internal static unsafe int AfxMessageBox(char* p0, uint p1, uint p2) => SfcRuntime.AfxMessageBox(p0, p1, p2);

	internal static unsafe AFX_MODULE_STATE* AfxGetModuleState() => SfcRuntime.AfxGetModuleState();

	internal static unsafe CXTPShortcutManager* CommandBarsGetShortcutManager(CXTPCommandBars* p0) => SfcRuntime.CommandBarsGetShortcutManager(p0);

	internal static unsafe CDocTemplate* AppGetNextDocTemplate(CWinApp* p0, __POSITION** p1) => SfcRuntime.AppGetNextDocTemplate(p0, p1);

	internal static unsafe __POSITION* AppGetFirstDocTemplatePosition(CWinApp* p0) => SfcRuntime.AppGetFirstDocTemplatePosition(p0);

	internal static unsafe void FrameSetActiveView(CFrameWnd* p0, CView* p1, int p2) => SfcRuntime.FrameSetActiveView(p0, p1, p2);

	internal static unsafe CWnd* WindowFromHandle(HWND__* p0) => SfcRuntime.WindowFromHandle(p0);

	internal static unsafe HWND__* SetParent(HWND__* p0, HWND__* p1) => SfcRuntime.SetParent(p0, p1);

	internal static unsafe void DocumentAddView(CDocument* p0, CView* p1) => SfcRuntime.DocumentAddView(p0, p1);

	internal static unsafe void DocumentRemoveView(CDocument* p0, CView* p1) => SfcRuntime.DocumentRemoveView(p0, p1);

	internal static unsafe CFrameWnd* WindowGetParentFrame(CWnd* p0) => SfcRuntime.WindowGetParentFrame(p0);

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringIsEmpty(CSimpleString* p0) => SfcRuntime.StringIsEmpty(p0);

	internal static unsafe CString* StringConstruct(CString* p0) => SfcRuntime.StringConstruct(p0);

	internal static unsafe char* StringGetText(CSimpleString* p0) => SfcRuntime.StringGetText(p0);

	internal static unsafe void StringDestroy(CString* p0) => SfcRuntime.StringDestroy(p0);

	internal static unsafe void* memmove(void* p0, void* p1, uint p2) => SfcRuntime.memmove(p0, p1, p2);

	internal static void _invalid_parameter_noinfo() => SfcRuntime._invalid_parameter_noinfo();

	internal static void AfxThrowMemoryException() => SfcRuntime.AfxThrowMemoryException();

	internal static unsafe CString* StringConstruct(CString* p0, char* p1) => SfcRuntime.StringConstruct(p0, p1);

	/// <summary>
	/// Members marked MethodImplOptions.Unmanaged with extern have no managed body; they bind to
	/// native implementations.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StringTableDestroy(StringTable* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	internal static extern unsafe StringTable* StringTableConstruct(StringTable* p0);

	internal static unsafe CWinThread* AfxGetThread() => SfcRuntime.AfxGetThread();

	internal static unsafe CXTPCommandBars* GetCommandBars(CommandBarsOwner* p0) => SfcRuntime.GetCommandBars(p0);

	internal static unsafe void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4) => SfcRuntime.__RTDynamicCast(p0, p1, p2, p3, p4);

	/// <summary>
	/// The helpers below pass raw pointers straight through with no null or length checks on this
	/// side.
	/// </summary>
	internal static unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7) => SfcRuntime.WideCharToMultiByte(p0, p1, p2, p3, p4, p5, p6, p7);

	internal static unsafe uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2) => SfcRuntime.GetModuleFileNameW(p0, p1, p2);

	internal static unsafe int _wcslwr_s(char* p0, uint p1) => SfcRuntime._wcslwr_s(p0, p1);

	internal static void AfxThrowInvalidArgException() => SfcRuntime.AfxThrowInvalidArgException();

	internal static unsafe void delete(void* p0) => SfcRuntime.delete(p0);

	internal static unsafe int strcat_s(sbyte* p0, uint p1, sbyte* p2) => SfcRuntime.strcat_s(p0, p1, p2);

	internal static unsafe sbyte* strtok_s(sbyte* p0, sbyte* p1, sbyte** p2) => SfcRuntime.strtok_s(p0, p1, p2);

	internal static unsafe int strcpy_s(sbyte* p0, uint p1, sbyte* p2) => SfcRuntime.strcpy_s(p0, p1, p2);

	internal static unsafe sbyte* strchr(sbyte* p0, int p1) => SfcRuntime.strchr(p0, p1);

	internal static unsafe int wcscpy_s(char* p0, uint p1, char* p2) => SfcRuntime.wcscpy_s(p0, p1, p2);

	/// <summary>
	/// Frees the block a CharBuffer points to; ReleaseCharBuffer is its caller in this file.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleaseMemory(void* p0);

	internal static unsafe void* calloc(uint p0, uint p1) => SfcRuntime.calloc(p0, p1);

	internal static unsafe void free(void* p0) => SfcRuntime.free(p0);

	internal static unsafe sbyte* __std_type_info_name(__std_type_info_data* p0, __type_info_node* p1) => SfcRuntime.__std_type_info_name(p0, p1);

	internal static unsafe int* _errno() => SfcRuntime._errno();

	internal static unsafe void ReleaseAnsiText(sbyte* p0) => SfcRuntime.ReleaseAnsiText(p0);

	internal static void _invalid_parameter_noinfo_noreturn() => SfcRuntime._invalid_parameter_noinfo_noreturn();

	/// <summary>
	/// Allocation entry point used by the factories and allocators below; CreateObjectIChildFrame
	/// treats a null result as a failed allocation, not as an exception.
	/// </summary>
	internal static unsafe void* @new(uint p0) => SfcRuntime.@new(p0);

	internal static unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1) => SfcRuntime._CxxThrowException(p0, p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleaseMemory(void* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0, uint p1);

	internal static unsafe void __std_exception_destroy(__std_exception_data* p0) => SfcRuntime.__std_exception_destroy(p0);

	internal static unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1) => SfcRuntime.__std_exception_copy(p0, p1);

	internal static unsafe void ExceptionDelete(CException* p0) => SfcRuntime.ExceptionDelete(p0);

	internal static unsafe void DocumentDestroy(CDocument* p0) => SfcRuntime.DocumentDestroy(p0);

	internal static unsafe CDocument* DocumentConstruct(CDocument* p0) => SfcRuntime.DocumentConstruct(p0);

	internal static unsafe CRuntimeClass* DocumentRuntimeClass() => SfcRuntime.DocumentRuntimeClass();

	internal static unsafe int MenuDestroy(CMenu* p0) => SfcRuntime.MenuDestroy(p0);

	internal static void InvokeNativeHandler() => SfcRuntime.InvokeNativeHandler();

	internal static unsafe void ChildFrameOnMDIActivate(CMDIChildWnd* p0, int p1, CWnd* p2, CWnd* p3) => SfcRuntime.ChildFrameOnMDIActivate(p0, p1, p2, p3);

	internal static unsafe void ChildFrameOnUpdateFrameMenu(CMDIChildWnd* p0, int p1, CWnd* p2, HMENU__* p3) => SfcRuntime.ChildFrameOnUpdateFrameMenu(p0, p1, p2, p3);

	internal static unsafe void FrameDestroy(CFrameWnd* p0) => SfcRuntime.FrameDestroy(p0);

	internal static unsafe CMDIChildWnd* ChildFrameConstruct(CMDIChildWnd* p0) => SfcRuntime.ChildFrameConstruct(p0);

	internal static unsafe CRuntimeClass* ChildFrameRuntimeClass() => SfcRuntime.ChildFrameRuntimeClass();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	internal static extern unsafe StdString* StringTableGetString(StringTable* p0, StdString* p1, char* p2, int p3);

	internal static unsafe CXTPOriginalControls* ControlsGetOriginalControls(CXTPControls* p0) => SfcRuntime.ControlsGetOriginalControls(p0);

	internal static unsafe void ControlSetCaption(CXTPControl* p0, char* p1) => SfcRuntime.ControlSetCaption(p0, p1);

	internal static unsafe CString* StringConstruct(CString* p0, CString* p1) => SfcRuntime.StringConstruct(p0, p1);

	internal static unsafe XTPControlType ControlGetType(CXTPControl* p0) => SfcRuntime.ControlGetType(p0);

	internal static unsafe int ToolBarLoadToolBar(CXTPToolBar* p0, uint p1, int p2) => SfcRuntime.ToolBarLoadToolBar(p0, p1, p2);

	internal static unsafe void CommandBarSetBarID(CXTPCommandBar* p0, uint p1) => SfcRuntime.CommandBarSetBarID(p0, p1);

	internal static unsafe void CommandBarSetTitle(CXTPCommandBar* p0, char* p1) => SfcRuntime.CommandBarSetTitle(p0, p1);

	internal static unsafe void ToolBarDestroy(CXTPToolBar* p0) => SfcRuntime.ToolBarDestroy(p0);

	internal static unsafe CXTPToolBar* ToolBarConstruct(CXTPToolBar* p0) => SfcRuntime.ToolBarConstruct(p0);

	internal static unsafe int ModifyMenuW(HMENU__* p0, uint p1, uint p2, uint p3, char* p4) => SfcRuntime.ModifyMenuW(p0, p1, p2, p3, p4);

	internal static unsafe int MenuGetString(CMenu* p0, uint p1, CString* p2, uint p3) => SfcRuntime.MenuGetString(p0, p1, p2, p3);

	internal static unsafe uint GetMenuItemID(HMENU__* p0, int p1) => SfcRuntime.GetMenuItemID(p0, p1);

	internal static unsafe int GetMenuItemCount(HMENU__* p0) => SfcRuntime.GetMenuItemCount(p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	internal static extern unsafe StdString* StdStringInit(StdString* p0, int p1);

	internal static unsafe CMenu* MenuFromHandle(HMENU__* p0) => SfcRuntime.MenuFromHandle(p0);

	internal static unsafe HMENU__* GetSubMenu(HMENU__* p0, int p1) => SfcRuntime.GetSubMenu(p0, p1);

	internal static unsafe int MenuAttach(CMenu* p0, HMENU__* p1) => SfcRuntime.MenuAttach(p0, p1);

	internal static unsafe HMENU__* LoadMenuW(HINSTANCE__* p0, char* p1) => SfcRuntime.LoadMenuW(p0, p1);

	internal static unsafe HINSTANCE__* AfxFindResourceHandle(char* p0, char* p1) => SfcRuntime.AfxFindResourceHandle(p0, p1);

	internal static unsafe CXTPControl* ControlsGetAt(CXTPControls* p0, int p1) => SfcRuntime.ControlsGetAt(p0, p1);

	internal static unsafe int ControlsGetCount(CXTPControls* p0) => SfcRuntime.ControlsGetCount(p0);

	internal static unsafe CXTPControls* CommandBarGetControls(CXTPCommandBar* p0) => SfcRuntime.CommandBarGetControls(p0);

	internal static unsafe uint wcstoul(char* p0, char** p1, int p2) => SfcRuntime.wcstoul(p0, p1, p2);

	internal static unsafe int EnableWindow(HWND__* p0, int p1) => SfcRuntime.EnableWindow(p0, p1);

	internal static unsafe void SplitterConfigure(CSplitterWnd* p0, uint p1, int p2, int p3) => SfcRuntime.SplitterConfigure(p0, p1, p2, p3);

	internal static unsafe int GetClientRect(HWND__* p0, tagRECT* p1) => SfcRuntime.GetClientRect(p0, p1);

	internal static unsafe HWND__* GetParent(HWND__* p0) => SfcRuntime.GetParent(p0);

	internal static unsafe void SplitterGetRowInfo(CSplitterWnd* p0, int p1, int* p2, int* p3) => SfcRuntime.SplitterGetRowInfo(p0, p1, p2, p3);

	internal static unsafe void SplitterRecalcLayout(CSplitterWnd* p0) => SfcRuntime.SplitterRecalcLayout(p0);

	internal static unsafe void SplitterSetRowInfo(CSplitterWnd* p0, int p1, int p2, int p3) => SfcRuntime.SplitterSetRowInfo(p0, p1, p2, p3);

	internal static unsafe int WindowDefault(CWnd* p0) => SfcRuntime.WindowDefault(p0);

	internal static unsafe void SplitterDestroy(CSplitterWnd* p0) => SfcRuntime.SplitterDestroy(p0);

	internal static unsafe CSplitterWnd* SplitterConstruct(CSplitterWnd* p0) => SfcRuntime.SplitterConstruct(p0);

	internal static unsafe CRuntimeClass* SplitterRuntimeClass() => SfcRuntime.SplitterRuntimeClass();

	internal static unsafe void WindowHandleFocus(CWnd* p0, CWnd* p1) => SfcRuntime.WindowHandleFocus(p0, p1);

	internal static unsafe int WindowPreTranslateMessage(CWnd* p0, tagMSG* p1) => SfcRuntime.WindowPreTranslateMessage(p0, p1);

	internal static unsafe int ViewOnCmdMsg(CView* p0, uint p1, int p2, void* p3, AFX_CMDHANDLERINFO* p4) => SfcRuntime.ViewOnCmdMsg(p0, p1, p2, p3, p4);

	internal static unsafe int wcsncmp(char* p0, char* p1, uint p2) => SfcRuntime.wcsncmp(p0, p1, p2);

	internal static unsafe int GetClassNameW(HWND__* p0, char* p1, int p2) => SfcRuntime.GetClassNameW(p0, p1, p2);

	internal static unsafe HWND__* GetActiveWindow() => SfcRuntime.GetActiveWindow();

	internal static unsafe int WindowShow(CWnd* p0, int p1) => SfcRuntime.WindowShow(p0, p1);

	internal static unsafe int IsIconic(HWND__* p0) => SfcRuntime.IsIconic(p0);

	internal static unsafe int UpdateWindow(HWND__* p0) => SfcRuntime.UpdateWindow(p0);

	internal static unsafe int InvalidateRect(HWND__* p0, tagRECT* p1, int p2) => SfcRuntime.InvalidateRect(p0, p1, p2);

	internal static unsafe int SetWindowPos(HWND__* p0, HWND__* p1, int p2, int p3, int p4, int p5, uint p6) => SfcRuntime.SetWindowPos(p0, p1, p2, p3, p4, p5, p6);

	internal static unsafe int ViewPreCreateWindow(CView* p0, tagCREATESTRUCTW* p1) => SfcRuntime.ViewPreCreateWindow(p0, p1);

	internal static unsafe void ViewDestroy(CView* p0) => SfcRuntime.ViewDestroy(p0);

	internal static unsafe CView* ViewConstruct(CView* p0) => SfcRuntime.ViewConstruct(p0);

	internal static unsafe CRuntimeClass* ViewRuntimeClass() => SfcRuntime.ViewRuntimeClass();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ComModuleTerm(CAtlComModule* p0);

	internal static unsafe int SystemTimeToVariantTime(_SYSTEMTIME* p0, double* p1) => SfcRuntime.SystemTimeToVariantTime(p0, p1);

	internal static unsafe void* LocalFree(void* p0) => SfcRuntime.LocalFree(p0);

	internal static unsafe int VariantTimeToSystemTime(double p0, _SYSTEMTIME* p1) => SfcRuntime.VariantTimeToSystemTime(p0, p1);

	internal static unsafe uint RegisterWindowMessageW(char* p0) => SfcRuntime.RegisterWindowMessageW(p0);

	internal static unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0) => SfcRuntime.__FrameUnwindFilter(p0);

	internal static unsafe void** __current_exception_context() => SfcRuntime.__current_exception_context();

	internal static void terminate() => SfcRuntime.terminate();

	internal static unsafe void** __current_exception() => SfcRuntime.__current_exception();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* _getFiberPtrId();

	internal static void _cexit() => SfcRuntime._cexit();

	internal static void Sleep(uint p0) => SfcRuntime.Sleep(p0);

	internal static void abort() => SfcRuntime.abort();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_wait(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_notify();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_unlock();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_lock();

	/// <summary>
	/// Hashes len bytes at key with seed and writes a 32-bit result to out; out must have room for
	/// 4 bytes and key must cover len bytes.
	/// </summary>
	internal static unsafe void MurmurHash3(void* key, int len, uint seed, void* @out)
	{
		// The input splits into len / 4 whole 4-byte blocks plus len & 3 trailing bytes; for len 7
		// that is one block and a 3-byte tail starting at key + 4.
		int blockCount = len / 4;
		uint hash = seed;
		// tail points just past the last whole block, and blocks aliases the same address so the
		// loop below can index backwards from it.
		byte* tail = (byte*)((nint)key + blockCount * 4);
		uint* blocks = (uint*)tail;
		// The index runs from -blockCount up to 0, so blocks + index * 4 visits blocks from first
		// to last; with blockCount 0 the loop body never runs.
		for (int index = -blockCount; index != 0; index++)
		{
			// Each block is read in native byte order, multiplied, rotated left by 15, multiplied
			// again and XORed into the running hash, which is then rotated left by 13, times 5,
			// plus a constant (subtracting 430675100 wraps to the same value).
			uint block = (uint)(*(int*)((nint)blocks + index * 4) * -862048943);
			uint mixed = (block << 15 | block >> 17) * 461845907u ^ hash;
			hash = (mixed << 13 | mixed >> 19) * 5u - 430675100u;
		}
		// The trailing 1 to 3 bytes are packed little-endian into tailValue, with the highest byte
		// shifted furthest; each if below adds one byte, so remainder 3 takes all three branches.
		uint tailValue = 0u;
		int remainder = len & 3;
		if (remainder == 3)
		{
			tailValue = (uint)tail[2] << 16;
		}
		if (remainder >= 2)
		{
			tailValue ^= (uint)tail[1] << 8;
		}
		// With remainder 0 this block is skipped, so only whole blocks and the length reach the
		// finalization step.
		if (remainder >= 1)
		{
			uint mixedTail = (tail[0] ^ tailValue) * 3432918353u;
			hash ^= (mixedTail << 15 | mixedTail >> 17) * 461845907u;
		}
		// Finalization folds in the total length, then alternates right-shift XORs with
		// multiplications so every input bit affects every output bit.
		uint result = hash ^ (uint)len;
		result = (result >> 16 ^ result) * 2246822507u;
		result = (result >> 13 ^ result) * 3266489909u;
		*(uint*)@out = result >> 16 ^ result;
	}

	internal static void InitializeNf()
	{
		// The Initialize* methods in this file each store one value into a static field; those
		// that copy another field must run after the method that sets it.
		nf = acu();
	}

	internal static void InitializeNd()
	{
		nd = acv();
	}

	internal static void InitializeNb()
	{
		// Copies the value that InitializeNf stores, so it must run after InitializeNf or it
		// copies the field's default.
		nb = nf;
	}

	internal static void InitializeMz()
	{
		// Copies the value that InitializeNd stores, so it must run after InitializeNd.
		mz = nd;
	}

	/// <summary>
	/// The 32-byte move info holds a 12-byte source record at offset 0, a 12-byte target record at
	/// offset 12, and a result word at offset 28; mx is incremented on every call, whether or not
	/// the records match.
	/// </summary>
	internal static unsafe void NormalizeMoveInfo(FrameWindowMoveInfo* o)
	{
		mx = mx + 1u;
		ExchangeWndItem* target = (ExchangeWndItem*)((nint)o + 12);
		// Records match only if both the 8-byte and the 4-byte parts are equal; then both are
		// zeroed, and the current mx goes into offset 28 as a nonzero marker (unless mx has
		// wrapped to 0).
		if (*(long*)o == *(long*)target && *(int*)((nint)o + 8) == *(int*)((nint)target + 8))
		{
			*(long*)o = 0L;
			*(int*)((nint)o + 8) = 0;
			*(long*)target = 0L;
			*(int*)((nint)target + 8) = 0;
			*(int*)((nint)o + 28) = (int)mx;
		}
		else
		{
			*(int*)((nint)o + 28) = 0;
		}
	}

	/// <summary>
	/// Copies all 32 bytes of a move info field by field: source record, target record, the word at
	/// 24 and the result word at 28.
	/// </summary>
	internal static unsafe void CopyMoveInfo(FrameWindowMoveInfo* o, FrameWindowMoveInfo* val)
	{
		*(long*)o = *(long*)val;
		*(int*)((nint)o + 8) = *(int*)((nint)val + 8);
		*(long*)((nint)o + 12) = *(long*)((nint)val + 12);
		*(int*)((nint)o + 12 + 8) = *(int*)((nint)val + 12 + 8);
		*(int*)((nint)o + 24) = *(int*)((nint)val + 24);
		*(int*)((nint)o + 28) = *(int*)((nint)val + 28);
	}

	/// <summary>
	/// The child-frame type is a 4-byte int at offset 4 of the frame set; GetChildFrameType reads
	/// the same slot.
	/// </summary>
	internal static unsafe void SetChildFrameType(IChildFrameSet* o, ChildFrameType type)
	{
		*(int*)((nint)o + 4) = (int)type;
	}

	internal static unsafe ChildFrameType GetChildFrameType(IChildFrameSet* o)
	{
		return (ChildFrameType)(*(int*)((nint)o + 4));
	}

	/// <summary>
	/// The four Can* checks accept every request unconditionally, and Refresh, OpenTarget,
	/// SelectTarget and Update below do nothing and report false or no action.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CanActivate(CGDiagramEditor* o)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CanDeactivate(CGDiagramEditor* o)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CanRefresh(CGDiagramEditor* o)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CanUpdate(CGDiagramEditor* o)
	{
		return true;
	}

	internal static unsafe void Refresh(CGDiagramEditor* o)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool OpenTarget(CGDiagramEditor* o, StdString* A_0)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SelectTarget(CGDiagramEditor* o, StdString* A_0)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Update(CGDiagramEditor* o, bool* bUpdated)
	{
		return false;
	}

	/// <summary>
	/// Editor block layout used by these accessors: versions at 16, 37 and 58, frame window pointer
	/// at 79, mainframe at 83, 8-byte frame id at 87, document at 103, view at 111, move info at
	/// 119 to 151, within a 152-byte block.
	/// </summary>
	internal static unsafe ulong GetFrameId(CGDiagramEditor* o)
	{
		return (ulong)(*(long*)((nint)o + 87));
	}

	/// <summary>
	/// Returns the address of the embedded Version, not a copy, so writes through the result change
	/// the editor itself.
	/// </summary>
	internal static unsafe Version* GetFirstVersion(CGDiagramEditor* o)
	{
		return (Version*)((nint)o + 16);
	}

	internal static unsafe Version* GetSecondVersion(CGDiagramEditor* o)
	{
		return (Version*)((nint)o + 37);
	}

	internal static unsafe Version* GetThirdVersion(CGDiagramEditor* o)
	{
		return (Version*)((nint)o + 58);
	}

	internal static unsafe IChildFrame* CreateObjectIChildFrame(IInterfaceAccessor* interfaceAccessor)
	{
		CGDiagramEditor* ptr = (CGDiagramEditor*)@new(152u);
		bool flag = false;
		CGDiagramEditor* result;
		try
		{
			// A null allocation yields null without calling the aaf constructor; flag still
			// becomes true, so nothing is deleted.
			if (ptr != null)
			{
				result = aaf(ptr, interfaceAccessor);
			}
			else
			{
				result = null;
			}
			flag = true;
		}
		finally
		{
			// flag is false only if aaf threw, in which case the half-built block is released with
			// the same 152-byte size before the exception propagates.
			if (!flag)
			{
				delete((void*)ptr, 152u);
			}
		}
		return (IChildFrame*)result;
	}

	/// <summary>
	/// Reads a wide string in the layout that InitializeStdString sets up: up to 8 inline chars at
	/// offset 0, length at 16, capacity at 20.
	/// </summary>
	internal static unsafe string ToManagedString(StdString* _from_obj)
	{
		uint length = (uint)(*(int*)((nint)_from_obj + 16));
		char* ptr = (char*)_from_obj;
		// Capacity 8 or more means the text lives on the heap and offset 0 holds a pointer to it;
		// capacity 7, as InitializeStdString sets, keeps it inline.
		if ((uint)(*(int*)((nint)_from_obj + 20)) >= 8u)
		{
			ptr = *(char**)_from_obj;
		}
		// new string takes an int length, so a size above int.MaxValue is rejected rather than
		// being cast to a negative count.
		if (length > 2147483647u)
		{
			throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
		}
		return new string(ptr, 0, (int)length);
	}

	internal static unsafe void DestroyNoncopyable(Noncopyable* o)
	{
	}

	internal static unsafe void DestroyLineInfoList(LineInfoList* o)
	{
		acd((LineInfoListBase*)o);
	}

	internal static void InitializeMn()
	{
		mn = acz();
	}

	internal static void InitializeMl()
	{
		ml = ada();
	}

	internal static void InitializeMj()
	{
		mj = adb();
	}

	/// <summary>
	/// Releases the monitor on the object held by the GCHandle at the start of the scoped lock; the
	/// calling thread must already own that monitor or Monitor.Exit throws
	/// SynchronizationLockException.
	/// </summary>
	internal static unsafe void ReleaseScopedLock(ScopedLock* o)
	{
		System.Threading.Monitor.Exit(GetObjectTarget(*(ObjectHandle**)o));
	}

	/// <summary>
	/// Adds the view to the document, re-parents the view window under the frame window, and makes
	/// it the frame's active view; a null view returns false before any of this.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AttachViewToFrame(CView* pViewSource, CDocument* pDoc, CFrameWnd* pFrame)
	{
		if (0 == (nint)pViewSource)
		{
			return false;
		}
		DocumentAddView(pDoc, pViewSource);
		HWND__* ptr;
		if (pFrame == null)
		{
			ptr = null;
		}
		else
		{
			// Offset 32 of a window object holds its HWND, the same slot GetFrameHandle and
			// EnableWindowInput read.
			ptr = *(HWND__**)((nint)pFrame + 32);
		}
		// SetParent returns the previous parent; WindowFromHandle is called on it and the result
		// discarded. A null frame passes a null parent.
		WindowFromHandle(SetParent(*(HWND__**)((nint)pViewSource + 32), ptr));
		FrameSetActiveView(pFrame, pViewSource, 0);
		return true;
	}

	internal static void InitializeMf()
	{
		mf = adc();
	}

	internal static void InitializeMd()
	{
		md = ade();
	}

	internal static void InitializeMb()
	{
		mb = adf();
	}

	internal static void InitializeLz()
	{
		lz = adg();
	}

	internal static void InitializeLx()
	{
		lx = adh();
	}

	internal static void InitializeLu()
	{
		lu = adi();
	}

	internal static void InitializeLs()
	{
		ls = adj();
	}

	/// <summary>
	/// Writes the same 8-byte slot at offset 87 that GetFrameId reads.
	/// </summary>
	internal static unsafe void SetFrameId(CGDiagramEditor* o, ulong id)
	{
		*(long*)((nint)o + 87) = (long)id;
	}

	/// <summary>
	/// Returns null when the editor has no frame window object at offset 79; otherwise returns that
	/// window's HWND from its offset 32.
	/// </summary>
	internal static unsafe HWND__* GetFrameHandle(CGDiagramEditor* o)
	{
		CWnd* ptr = *(CWnd**)((nint)o + 79);
		if (ptr == null)
		{
			return null;
		}
		return *(HWND__**)((nint)ptr + 32);
	}

	internal static unsafe void SetMainframe(CGDiagramEditor* o, IGCMainframe* lpMainframe)
	{
		*(IGCMainframe**)((nint)o + 83) = lpMainframe;
	}

	internal static unsafe void Jump(CGDiagramEditor* o)
	{
		abb(o).Jump();
	}

	/// <summary>
	/// Converts the native position string to a managed string with ToManagedString and asks the
	/// object returned by abb whether it is the current position.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsCurrentPosition(CGDiagramEditor* o, StdString* target)
	{
		DiagramFunctions functions = abb(o);
		string position = ToManagedString(target);
		return functions.IsCurrentPosition(position);
	}

	/// <summary>
	/// Returns false only when abb(o) is non-null and Save(false) reports failure; a missing object
	/// counts as success, and bCloseWindow is neither read nor written.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SaveBeforeClose(CGDiagramEditor* o, bool* bCloseWindow)
	{
		if (null != (object)abb(o) && !abb(o).Save(false))
		{
			return false;
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEditingRejected(CGDiagramEditor* o, bool* bCloseWindow, int* _)
	{
		// Returns the negation of AcceptEditing on abb(o); the bCloseWindow and int arguments are
		// ignored.
		return !abb(o).AcceptEditing();
	}

	internal static unsafe void DestroyMultiDocTemplate(CGDiagramEditorMultiDocTemplate* o)
	{
		MultiDocTemplateDestroy((CMultiDocTemplate*)o);
	}

	/// <summary>
	/// Same check as SaveBeforeClose, without the out argument.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SaveIfNeeded(CGDiagramEditor* o)
	{
		if (null != (object)abb(o) && !abb(o).Save(false))
		{
			return false;
		}
		return true;
	}

	internal static unsafe CView* GetView(CGDiagramEditor* o)
	{
		return *(CView**)((nint)o + 111);
	}

	/// <summary>
	/// Takes a view from the document at offset 103 through zw; on success copies the 12-byte frame
	/// target into the target half of the move info and recomputes the match marker.
	/// </summary>
	internal static unsafe CView* SwitchView(CGDiagramEditor* o, ExchangeWndItem* frameTarget)
	{
		CView* ptr = zw(*(CDocument**)((nint)o + 103), 0);
		// When zw returns null the move info stays untouched and null is returned to the caller.
		if (0 != (nint)ptr)
		{
			FrameWindowMoveInfo* moveInfo = (FrameWindowMoveInfo*)((nint)o + 119);
			*(long*)((nint)moveInfo + 12) = *(long*)frameTarget;
			*(int*)((nint)moveInfo + 12 + 8) = *(int*)((nint)frameTarget + 8);
			NormalizeMoveInfo(moveInfo);
		}
		return ptr;
	}

	/// <summary>
	/// Counterpart of SwitchView: attaches the incoming view to this editor's document and frame,
	/// then fills the source half of the move info, so after both calls NormalizeMoveInfo can
	/// compare source and target.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AcceptView(CGDiagramEditor* o, CView* pViewSource, ExchangeWndItem* frameSource)
	{
		// If the view is null nothing is attached and the move info keeps its old source record.
		if (!AttachViewToFrame(pViewSource, *(CDocument**)((nint)o + 103), *(CFrameWnd**)((nint)o + 79)))
		{
			return false;
		}
		FrameWindowMoveInfo* moveInfo = (FrameWindowMoveInfo*)((nint)o + 119);
		*(long*)moveInfo = *(long*)frameSource;
		*(int*)((nint)moveInfo + 8) = *(int*)((nint)frameSource + 8);
		NormalizeMoveInfo(moveInfo);
		return true;
	}

	/// <summary>
	/// Copies the editor's whole 32-byte move info into wndInfo; the caller owns the destination.
	/// </summary>
	internal static unsafe void GetMoveInfo(CGDiagramEditor* o, FrameWindowMoveInfo* wndInfo)
	{
		CopyMoveInfo(wndInfo, (FrameWindowMoveInfo*)((nint)o + 119));
	}

	/// <summary>
	/// The pair vector keeps first at offset 0, last at offset 4 and the end of capacity at offset
	/// 8, each 4 bytes; elements are 48 bytes.
	/// </summary>
	internal static unsafe Pair* PushBackPair(PairVector* o, Pair* p)
	{
		uint last = (uint)(*(int*)((nint)o + 4));
		// When last has not reached the end of capacity the new pair is built in place; otherwise
		// adl handles the full case with the current last value.
		if ((int)last != *(int*)((nint)o + 8))
		{
			return ConstructPairAtEnd(o, p);
		}
		return adl(o, (int)last, p);
	}

	/// <summary>
	/// adq constructs the pair at last, then last moves forward by one 48-byte element; the
	/// returned pointer is the slot just filled.
	/// </summary>
	internal static unsafe Pair* ConstructPairAtEnd(PairVector* o, Pair* p)
	{
		adq(*(Pair**)((nint)o + 4), p);
		Pair* result = *(Pair**)((nint)o + 4);
		*(Pair**)((nint)o + 4) = (Pair*)((nint)result + 48);
		return result;
	}

	internal static unsafe void DestroyViewVectorProxy(ReadOnlyViewVectorProxy* o)
	{
		acc(o);
	}

	internal static unsafe void DestroyLineInfoListBase(LineInfoListBase* o)
	{
		acd(o);
	}

	internal static unsafe void ReleaseCharBuffer(CharBuffer* o)
	{
		ReleaseMemory(*(void**)o);
	}

	/// <summary>
	/// The proxy is created lazily: the first call for a map entry wraps pNativeTarget in a new
	/// delegate_proxy_type and stores it in the handle at offset 4; later calls return that same
	/// proxy whatever target they pass.
	/// </summary>
	internal static unsafe CGDiagramEditor.delegate_proxy_type GetDelegateProxy(DelegateMapEntry* o, CGDiagramEditor* pNativeTarget)
	{
		ProxyHandle* ptr = (ProxyHandle*)((nint)o + 4);
		if (GetProxy(ptr) == null)
		{
			SetProxy(ptr, new CGDiagramEditor.delegate_proxy_type(pNativeTarget));
		}
		return GetProxy(ptr);
	}

	/// <summary>
	/// The handle lives in the first 4 bytes of the native struct; Free releases it and the slot is
	/// zeroed so the stale value is not used again.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeObjectHandle(ObjectHandle* o)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)o);
		handle.Free();
		*(int*)o = 0;
	}

	internal static unsafe void DestroyUniqueHolder(UniqueHolder* o)
	{
	}

	/// <summary>
	/// ReadProxy and GetProxy are identical: both rebuild the GCHandle from the stored int and cast
	/// its Target.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe CGDiagramEditor.delegate_proxy_type ReadProxy(ProxyHandle* o)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)o);
		return (CGDiagramEditor.delegate_proxy_type)handle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe CGDiagramEditor.delegate_proxy_type GetProxy(ProxyHandle* o)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)o);
		return (CGDiagramEditor.delegate_proxy_type)handle.Target;
	}

	/// <summary>
	/// Replaces the handle's target in place without allocating a new handle, so the slot must
	/// already hold a handle from AllocateProxyHandle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ProxyHandle* SetProxy(ProxyHandle* o, CGDiagramEditor.delegate_proxy_type t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)o);
		handle.Target = t;
		return o;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeProxyHandle(ProxyHandle* o)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)o);
		handle.Free();
		*(int*)o = 0;
	}

	/// <summary>
	/// Allocates a normal GCHandle with a null target and stores its value as a 32-bit int;
	/// SetProxy fills in the target later and FreeProxyHandle must eventually free it.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe ProxyHandle* AllocateProxyHandle(ProxyHandle* o)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)o = intPtr.ToInt32();
		return o;
	}

	[SecuritySafeCritical]
	internal static unsafe object GetObjectTarget(ObjectHandle* o)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)o);
		return handle.Target;
	}

	/// <summary>
	/// Puts a string into the empty inline state: length 0 at 16, capacity 7 at 20, and a
	/// terminating zero char in the inline buffer.
	/// </summary>
	internal static unsafe void InitializeStdString(StdString* o)
	{
		*(int*)((nint)o + 16) = 0;
		*(int*)((nint)o + 20) = 7;
		*(short*)o = 0;
	}

	internal static unsafe void DestroyStringBox(StringValue._Bxty* o)
	{
	}

	/// <summary>
	/// Allocates room for _Count wide chars; a count above int.MaxValue goes to xm before the size
	/// is computed.
	/// </summary>
	internal static unsafe char* AllocateChars(CharAllocator* o, uint _Count)
	{
		if (_Count > 2147483647u)
		{
			xm();
		}
		// Byte size is two per char, so a count of 2048 or more (4096 bytes) takes the aligned
		// path; zero chars returns null without allocating.
		uint num = _Count * 2u;
		void* result;
		if (num >= 4096u)
		{
			result = AllocateAligned(num);
		}
		else if (num != 0u)
		{
			result = @new(num);
		}
		else
		{
			result = null;
		}
		return (char*)result;
	}

	/// <summary>
	/// Reports a fixed maximum of 2147483646 chars, whatever the string.
	/// </summary>
	internal static unsafe uint MaxStringSize(StdString* o)
	{
		return 2147483646u;
	}

	/// <summary>
	/// The archive's field at offset 24 selects the direction: with bit 0 clear the element count
	/// at offset 8 is written, with it set the count is read and the array is resized through ady
	/// before its elements are read.
	/// </summary>
	internal static unsafe void SerializeUIntArray(UIntArray* o, CArchive* A_0)
	{
		if ((*(int*)((nint)A_0 + 24) & 1) == 0)
		{
			ArchiveWriteCount(A_0, (uint)(*(int*)((nint)o + 8)));
		}
		else
		{
			uint num = ArchiveReadCount(A_0);
			ady(o, (int)num, -1);
		}
		// Elements are transferred from the data pointer at offset 4, so on load that pointer must
		// already reflect the resize above.
		SerializeUInts(A_0, *(uint**)((nint)o + 4), *(int*)((nint)o + 8));
	}

	/// <summary>
	/// Capacity is (end of capacity - first) / 48 elements, and growth is by half again; for
	/// capacity 10 and a request of 12 the result is 15, for a request of 20 it is 20.
	/// </summary>
	internal static unsafe uint GrowCapacity(PairVector* o, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)((nint)o + 8) - *(int*)o) / 48);
		uint half = capacity >> 1;
		// 89478485 is the largest element count whose byte size, 89478485 * 48 = 4294967280, still
		// fits in 32 bits, so growth is capped there instead of overflowing.
		if (capacity > 89478485u - half)
		{
			return 89478485u;
		}
		uint grown = half + capacity;
		if (grown >= _Newsize)
		{
			return grown;
		}
		return _Newsize;
	}

	/// <summary>
	/// Same size cap as GrowCapacity: counts above 89478485 go to xm because count * 48 would
	/// overflow.
	/// </summary>
	internal static unsafe Pair* AllocatePairs(PairAllocator* o, uint _Count)
	{
		if (_Count > 89478485u)
		{
			xm();
		}
		// Blocks of 4096 bytes or more, that is 86 pairs or more, come from AllocateAligned;
		// smaller non-zero blocks come from @new directly.
		uint num = _Count * 48u;
		void* result;
		if (num >= 4096u)
		{
			result = AllocateAligned(num);
		}
		else if (num != 0u)
		{
			result = @new(num);
		}
		else
		{
			result = null;
		}
		return (Pair*)result;
	}

	/// <summary>
	/// Over-allocates by 35 bytes so the result can be rounded up to a 32-byte boundary with at
	/// least 4 bytes free below it for the raw block address.
	/// </summary>
	internal static unsafe void* AllocateAligned(uint _Bytes)
	{
		uint size = _Bytes + 35u;
		// If adding 35 wraps around, the sum is not larger than the request and xm is called.
		if (size <= _Bytes)
		{
			xm();
		}
		uint block = (uint)@new(size);
		if (block != 0u)
		{
			// Rounding (block + 35) down to a multiple of 32 gives a 32-byte-aligned address 4 to
			// 35 bytes above block; for block 0x1000 the result is 0x1020, and 0x1000 is stored at
			// 0x101C.
			void* result = (void*)(block + 35u & 4294967264u);
			*(int*)((nint)result - 4) = (int)block;
			return result;
		}
		// A null from @new is reported through _invalid_parameter_noinfo_noreturn; the null after
		// it is returned only if that call returns.
		_invalid_parameter_noinfo_noreturn();
		return null;
	}

	internal static unsafe void AssertValid(CObject* o)
	{
	}

	internal static unsafe void Dump(CObject* o, CDumpContext* dc)
	{
	}

	/// <summary>
	/// Transfers nCount 4-byte values in chunks of at most 536870911 elements, so each chunk is at
	/// most 2147483644 bytes and the int cast used to advance the pointer stays positive.
	/// </summary>
	internal static unsafe void SerializeUInts(CArchive* ar, uint* pElements, int nCount)
	{
		// A non-zero count with a null buffer is rejected; a zero count with a null buffer is
		// accepted and transfers nothing.
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		uint remaining = (uint)nCount;
		uint* current = pElements;
		if ((*(int*)((nint)ar + 24) & 1) == 0)
		{
			while (remaining > 0u)
			{
				uint chunk = remaining >= 536870911u ? 536870911u : remaining;
				uint bytes = chunk * 4u;
				ArchiveWrite(ar, current, bytes);
				remaining -= chunk;
				current = (uint*)((nint)current + (int)bytes);
			}
		}
		else
		{
			while (remaining > 0u)
			{
				uint chunk = remaining >= 536870911u ? 536870911u : remaining;
				uint bytes = chunk * 4u;
				// A short read means the archive ended early; AfxThrowArchiveException is raised
				// with code 3, and the break ends the loop if that call returns.
				if (ArchiveRead(ar, current, bytes) != bytes)
				{
					AfxThrowArchiveException(3, null);
					break;
				}
				remaining -= chunk;
				current = (uint*)((nint)current + (int)bytes);
			}
		}
	}

	internal static unsafe void Serialize(CObject* o, CArchive* ar)
	{
	}

	internal static unsafe void DestroyObject(CObject* o)
	{
	}

	/// <summary>
	/// Puts back the resource handle that SelectResourceHandle saved at offset 0; when nothing was
	/// saved (the selected handle was already current) the module state is left alone.
	/// </summary>
	internal static unsafe void RestoreResourceHandle(CGSelectResourceExchanger* o)
	{
		HINSTANCE__* ptr = *(HINSTANCE__**)o;
		if (ptr != null)
		{
			*(HINSTANCE__**)((nint)AfxGetModuleState() + 12) = ptr;
		}
	}

	/// <summary>
	/// Selects hSelectRes as the module state's resource handle at offset 12 and remembers the
	/// previous one at offset 0 for RestoreResourceHandle.
	/// </summary>
	internal static unsafe CGSelectResourceExchanger* SelectResourceHandle(CGSelectResourceExchanger* o, HINSTANCE__* hSelectRes)
	{
		*(int*)o = 0;
		*(HINSTANCE__**)((nint)o + 4) = hSelectRes;
		HINSTANCE__* current = *(HINSTANCE__**)((nint)AfxGetModuleState() + 12);
		HINSTANCE__* selected = *(HINSTANCE__**)((nint)o + 4);
		// The previous handle is saved only when it differs, so selecting the current handle
		// records 0 and the matching restore does nothing.
		if (current != selected)
		{
			*(HINSTANCE__**)o = current;
			*(HINSTANCE__**)((nint)AfxGetModuleState() + 12) = selected;
		}
		return o;
	}

	/// <summary>
	/// Bounds-checked copy: a zero source size succeeds even with null pointers; otherwise null
	/// pointers set errno to 22 and a too-small destination sets it to 34, each reported through
	/// _invalid_parameter_noinfo and returned.
	/// </summary>
	internal static unsafe int CopyMemorySafe(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0u)
		{
			return 0;
		}
		if (_Destination == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (_Source == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (_DestinationSize < _SourceSize)
		{
			*_errno() = 34;
			_invalid_parameter_noinfo();
			return 34;
		}
		// memmove is used, so overlapping source and destination ranges are allowed.
		memmove(_Destination, _Source, _SourceSize);
		return 0;
	}

	internal static unsafe void FreeObject(void* p)
	{
		delete(p);
	}

	internal static unsafe CRuntimeClass* GetDocumentBaseClass()
	{
		return DocumentRuntimeClass();
	}

	internal static unsafe void DocumentNoOp1(CDocument* o)
	{
	}

	internal static unsafe void DocumentNoOp2(CDocument* o)
	{
	}

	internal static unsafe void DocumentNoOp3(CDocument* o)
	{
	}

	internal static unsafe void DocumentNoOp4(CDocument* o)
	{
	}

	internal static unsafe void DocumentNoOp5(CDocument* o)
	{
	}

	/// <summary>
	/// The modified flag is the int at offset 72 of the document; IsModified reads the same slot.
	/// </summary>
	internal static unsafe void SetModified(CDocument* o, int bModified)
	{
		*(int*)((nint)o + 72) = bModified;
	}

	internal static unsafe int IsModified(CDocument* o)
	{
		return *(int*)((nint)o + 72);
	}

	internal static unsafe void DocumentNoOp6(CDocument* o)
	{
	}

	/// <summary>
	/// Returns the document pointer kept at offset 8 of the adapter.
	/// </summary>
	internal static unsafe void* GetAdapterDocument(CDocument.CDocumentAdapter* o)
	{
		return *(void**)((nint)o + 8);
	}

	internal static unsafe CRuntimeClass* GetChildFrameBaseClass()
	{
		return ChildFrameRuntimeClass();
	}

	internal static unsafe void DestroyChildFrame(CMDIChildWnd* o)
	{
		FrameDestroy((CFrameWnd*)o);
	}

	internal static unsafe AFX_MSGMAP* GetEditorFrameMessageMap(CGDiagramEditorFrame* o)
	{
		return agk();
	}

	/// <summary>
	/// Stores the accessor at offset 296 and the mainframe at offset 300 of the frame; this always
	/// succeeds.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool InitializeEditorFrame(CGDiagramEditorFrame* o, IInterfaceAccessor* iAccessor, IGCMainframe* iMainframe)
	{
		*(IInterfaceAccessor**)((nint)o + 296) = iAccessor;
		*(IGCMainframe**)((nint)o + 300) = iMainframe;
		return true;
	}

	internal static unsafe void SetEditorFrameSplit(CGDiagramEditorFrame* o, [MarshalAs(UnmanagedType.U1)] bool bNeedSplit)
	{
	}

	/// <summary>
	/// Same count-then-elements scheme as SerializeUIntArray, with ahe doing the resize on load and
	/// 16-byte elements.
	/// </summary>
	internal static unsafe void SerializeMainMenuArray(MainMenuArray* o, CArchive* A_0)
	{
		if ((*(int*)((nint)A_0 + 24) & 1) == 0)
		{
			ArchiveWriteCount(A_0, (uint)(*(int*)((nint)o + 8)));
		}
		else
		{
			uint num = ArchiveReadCount(A_0);
			ahe(o, (int)num, -1);
		}
		SerializeMainMenus(A_0, *(STMainMenu**)((nint)o + 4), *(int*)((nint)o + 8));
	}

	/// <summary>
	/// Same scheme as SerializeMainMenuArray, with ahf doing the resize on load.
	/// </summary>
	internal static unsafe void SerializeMainMenuAddInfoArray(MainMenuAddInfoArray* o, CArchive* A_0)
	{
		if ((*(int*)((nint)A_0 + 24) & 1) == 0)
		{
			ArchiveWriteCount(A_0, (uint)(*(int*)((nint)o + 8)));
		}
		else
		{
			uint num = ArchiveReadCount(A_0);
			ahf(o, (int)num, -1);
		}
		SerializeMainMenuAddInfos(A_0, *(STMainMenuAddInfo**)((nint)o + 4), *(int*)((nint)o + 8));
	}

	/// <summary>
	/// Same scheme again, with agu doing the resize on load and 8-byte elements.
	/// </summary>
	internal static unsafe void SerializeMenuArray(MenuArray* o, CArchive* A_0)
	{
		if ((*(int*)((nint)A_0 + 24) & 1) == 0)
		{
			ArchiveWriteCount(A_0, (uint)(*(int*)((nint)o + 8)));
		}
		else
		{
			uint num = ArchiveReadCount(A_0);
			agu(o, (int)num, -1);
		}
		SerializeMenus(A_0, *(CMenu**)((nint)o + 4), *(int*)((nint)o + 8));
	}

	/// <summary>
	/// Only the count at offset 36 of _Other is checked; the first argument is ignored.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsListCountZero(void* _, LineInfoList* _Other)
	{
		return *(int*)((nint)_Other + 36) == 0;
	}

	/// <summary>
	/// Transfers 16-byte elements in chunks of at most 134217727, keeping each chunk's byte size at
	/// 2147483632, below int.MaxValue.
	/// </summary>
	internal static unsafe void SerializeMainMenus(CArchive* ar, STMainMenu* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		uint remaining = (uint)nCount;
		STMainMenu* current = pElements;
		if ((*(int*)((nint)ar + 24) & 1) == 0)
		{
			while (remaining > 0u)
			{
				uint chunk = remaining >= 134217727u ? 134217727u : remaining;
				uint bytes = chunk * 16u;
				ArchiveWrite(ar, current, bytes);
				remaining -= chunk;
				current = (STMainMenu*)((nint)current + (int)bytes);
			}
		}
		else
		{
			while (remaining > 0u)
			{
				uint chunk = remaining >= 134217727u ? 134217727u : remaining;
				uint bytes = chunk * 16u;
				if (ArchiveRead(ar, current, bytes) != bytes)
				{
					AfxThrowArchiveException(3, null);
					break;
				}
				remaining -= chunk;
				current = (STMainMenu*)((nint)current + (int)bytes);
			}
		}
	}

	/// <summary>
	/// Same chunking and failure handling as SerializeMainMenus, for 16-byte add-info elements.
	/// </summary>
	internal static unsafe void SerializeMainMenuAddInfos(CArchive* ar, STMainMenuAddInfo* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		uint remaining = (uint)nCount;
		STMainMenuAddInfo* current = pElements;
		if ((*(int*)((nint)ar + 24) & 1) == 0)
		{
			while (remaining > 0u)
			{
				uint chunk = remaining >= 134217727u ? 134217727u : remaining;
				uint bytes = chunk * 16u;
				ArchiveWrite(ar, current, bytes);
				remaining -= chunk;
				current = (STMainMenuAddInfo*)((nint)current + (int)bytes);
			}
		}
		else
		{
			while (remaining > 0u)
			{
				uint chunk = remaining >= 134217727u ? 134217727u : remaining;
				uint bytes = chunk * 16u;
				if (ArchiveRead(ar, current, bytes) != bytes)
				{
					AfxThrowArchiveException(3, null);
					break;
				}
				remaining -= chunk;
				current = (STMainMenuAddInfo*)((nint)current + (int)bytes);
			}
		}
	}

	/// <summary>
	/// Transfers 8-byte elements in chunks of at most 268435455, so each chunk is at most
	/// 2147483640 bytes.
	/// </summary>
	internal static unsafe void SerializeMenus(CArchive* ar, CMenu* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		uint remaining = (uint)nCount;
		CMenu* current = pElements;
		if ((*(int*)((nint)ar + 24) & 1) == 0)
		{
			while (remaining > 0u)
			{
				uint chunk = remaining >= 268435455u ? 268435455u : remaining;
				uint bytes = chunk * 8u;
				ArchiveWrite(ar, current, bytes);
				remaining -= chunk;
				current = (CMenu*)((nint)current + (int)bytes);
			}
		}
		else
		{
			while (remaining > 0u)
			{
				uint chunk = remaining >= 268435455u ? 268435455u : remaining;
				uint bytes = chunk * 8u;
				if (ArchiveRead(ar, current, bytes) != bytes)
				{
					AfxThrowArchiveException(3, null);
					break;
				}
				remaining -= chunk;
				current = (CMenu*)((nint)current + (int)bytes);
			}
		}
	}

	/// <summary>
	/// Frees the 16-byte block only when _Dealloc is true; otherwise the call does nothing.
	/// </summary>
	internal static unsafe void DestroyRefCountBlock(RefCountBlock* o, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete((void*)o, 16u);
		}
	}

	/// <summary>
	/// The payload starts 4 bytes into the block, just after the first word.
	/// </summary>
	internal static unsafe void* GetRefCountBlockPayload(RefCountBlock* o)
	{
		return (void*)((nint)o + 4);
	}

	/// <summary>
	/// Compares the string's text with a zero-terminated wide string, char by char, with no case
	/// folding; lengths are compared first, so a prefix never matches.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringEquals(StdString* o, char* _Ptr)
	{
		// The terminator of _Ptr is found by scanning, so _Ptr must be terminated.
		char* end = _Ptr;
		while (*end != '\0')
		{
			end++;
		}
		int length = (int)(end - _Ptr);
		uint size = (uint)(*(int*)((nint)o + 16));
		char* text = (char*)o;
		// Same inline-or-heap choice as ToManagedString: capacity 8 or more means offset 0 holds a
		// pointer.
		if ((uint)(*(int*)((nint)o + 20)) >= 8u)
		{
			text = *(char**)o;
		}
		if ((int)size != length)
		{
			return false;
		}
		for (uint index = 0u; index < size; index++)
		{
			if (text[index] != _Ptr[index])
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Frees the 8-byte block only when _Dealloc is true.
	/// </summary>
	internal static unsafe void DestroyRefCountBase(RefCountBase* o, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete((void*)o, 8u);
		}
	}

	internal static unsafe void* GetRefCountBasePayload(RefCountBase* o)
	{
		return (void*)((nint)o + 4);
	}

	internal static unsafe int GetChildFrameState(CMDIChildWnd* o)
	{
		return 0;
	}

	internal static unsafe void DoDataExchange(CWnd* o, CDataExchange* pDX)
	{
	}

	/// <summary>
	/// The resource id is truncated to 16 bits and passed as an integer resource pointer, with
	/// resource type 4, to find the module, load the menu and attach it to o.
	/// </summary>
	internal static unsafe int LoadMenu(CMenu* o, uint nIDResource)
	{
		ushort num = (ushort)nIDResource;
		return MenuAttach(o, LoadMenuW(AfxFindResourceHandle((char*)num, (char*)4), (char*)num));
	}

	/// <summary>
	/// Builds a CGDiagramEditorSplit in a 286-byte block through ais; if ais throws, the block is
	/// freed through FreeObject during unwinding.
	/// </summary>
	internal static unsafe CObject* CreateSplit()
	{
		CGDiagramEditorSplit* ptr = (CGDiagramEditorSplit*)@new(286u);
		bool flag = false;
		CGDiagramEditorSplit* result;
		try
		{
			if (ptr != null)
			{
				result = ais(ptr);
			}
			else
			{
				result = null;
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeObject), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetSplitBaseClass()
	{
		return SplitterRuntimeClass();
	}

	internal static unsafe AFX_MSGMAP* GetSplitMessageMap(CGDiagramEditorSplit* o)
	{
		return aiw();
	}

	/// <summary>
	/// While the split flag at offset 264 is 0 the splitter answers hit tests with the fixed value
	/// 18 instead of default processing; once split, WindowDefault handles them.
	/// </summary>
	internal static unsafe int SplitHitTest(CGDiagramEditorSplit* o, CPoint point)
	{
		if (0 == *(byte*)((nint)o + 264))
		{
			return 18;
		}
		return WindowDefault((CWnd*)o);
	}

	/// <summary>
	/// The ratio per thousand goes to offset 266, and row 0 gets that share of the height stored at
	/// 278; with 500 there, splitting gives row 0 a height of 350 and unsplitting gives it all 500.
	/// </summary>
	internal static unsafe void SetSplit(CGDiagramEditorSplit* o, [MarshalAs(UnmanagedType.U1)] bool bSplit)
	{
		if (true == bSplit)
		{
			*(int*)((nint)o + 266) = 700;
			SplitterSetRowInfo((CSplitterWnd*)o, 0, *(int*)((nint)o + 278) * 700 / 1000, 0);
			// The layout is recalculated before the flag at 264 changes, so SplitHitTest sees the
			// new state only after the rows are resized.
			SplitterRecalcLayout((CSplitterWnd*)o);
			*(sbyte*)((nint)o + 264) = 1;
		}
		else
		{
			*(int*)((nint)o + 266) = 1000;
			SplitterSetRowInfo((CSplitterWnd*)o, 0, *(int*)((nint)o + 278) * 1000 / 1000, 0);
			SplitterRecalcLayout((CSplitterWnd*)o);
			*(sbyte*)((nint)o + 264) = 0;
		}
	}

	/// <summary>
	/// EnableWindowInput and DisableWindowInput pass 1 or 0 to EnableWindow for the HWND at offset
	/// 32.
	/// </summary>
	internal static unsafe void EnableWindowInput(CWnd* o)
	{
		EnableWindow(*(HWND__**)((nint)o + 32), 1);
	}

	internal static unsafe void DisableWindowInput(CWnd* o)
	{
		EnableWindow(*(HWND__**)((nint)o + 32), 0);
	}

	internal static void InitializeSw()
	{
		sw = acu();
	}

	internal static void InitializeSu()
	{
		su = acv();
	}

	internal static void InitializeSs()
	{
		// Copies the value that InitializeSw stores, so it must run after InitializeSw.
		ss = sw;
	}

	internal static void InitializeSq()
	{
		// Copies the value that InitializeSu stores, so it must run after InitializeSu.
		sq = su;
	}

	internal static unsafe CRuntimeClass* GetSplitFrameBaseClass()
	{
		return ChildFrameRuntimeClass();
	}

	internal static unsafe AFX_MSGMAP* GetSplitFrameMessageMap(CGDiagramEditorSplitFrame* o)
	{
		return ajq();
	}

	internal static unsafe void OnSplitFrameActivate(CGDiagramEditorSplitFrame* o, int bActivate, CWnd* lpActivateWnd, CWnd* lpDeactivateWnd)
	{
		agn((CGDiagramEditorFrame*)o, bActivate, lpActivateWnd, lpDeactivateWnd);
	}

	/// <summary>
	/// The splitter is embedded at offset 304 of the split frame, so SetSplit works on that inner
	/// object.
	/// </summary>
	internal static unsafe void SetSplitFrameSplit(CGDiagramEditorSplitFrame* o, [MarshalAs(UnmanagedType.U1)] bool bNeedSplit)
	{
		SetSplit((CGDiagramEditorSplit*)((nint)o + 304), bNeedSplit);
	}

	internal static void InitializeTx()
	{
		tx = acu();
	}

	internal static void InitializeTv()
	{
		tv = acv();
	}

	internal static void InitializeTt()
	{
		// Copies the value that InitializeTx stores, so it must run after InitializeTx.
		tt = tx;
	}

	internal static void InitializeTr()
	{
		// Copies the value that InitializeTv stores, so it must run after InitializeTv.
		tr = tv;
	}

	/// <summary>
	/// Builds a CGDiagramEditorView in a 148-byte block through ake, with the same free-on-throw
	/// pattern as CreateSplit.
	/// </summary>
	internal static unsafe CObject* CreateEditorView()
	{
		CGDiagramEditorView* ptr = (CGDiagramEditorView*)@new(148u);
		bool flag = false;
		CGDiagramEditorView* result;
		try
		{
			if (ptr != null)
			{
				result = ake(ptr);
			}
			else
			{
				result = null;
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeObject), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetEditorViewBaseClass()
	{
		return ViewRuntimeClass();
	}

	internal static unsafe AFX_MSGMAP* GetEditorViewMessageMap(CGDiagramEditorView* o)
	{
		return aki();
	}

	/// <summary>
	/// ORs the fixed bit 33554432 into the style field at offset 32 of the create structure before
	/// the base view's PreCreateWindow sees it.
	/// </summary>
	internal static unsafe int PreCreateEditorView(CGDiagramEditorView* o, tagCREATESTRUCTW* cs)
	{
		*(int*)((nint)cs + 32) = *(int*)((nint)cs + 32) | 33554432;
		return ViewPreCreateWindow((CView*)o, cs);
	}

	/// <summary>
	/// Runs default processing first, then stretches the hosted child window at offset 140 to fill
	/// the new client size and repaints it at once; with no child window only the default
	/// processing runs.
	/// </summary>
	internal static unsafe void OnEditorViewSize(CGDiagramEditorView* o, uint nType, int cx, int cy)
	{
		WindowDefault((CWnd*)o);
		HWND__* child = *(HWND__**)((nint)o + 140);
		if (child != null)
		{
			// The child is placed at 0,0 with size cx by cy; flags 22 are passed unchanged to
			// SetWindowPos.
			SetWindowPos(child, null, 0, 0, cx, cy, 22u);
			InvalidateRect(*(HWND__**)((nint)o + 140), null, 1);
			UpdateWindow(*(HWND__**)((nint)o + 140));
		}
	}

	internal static unsafe void OnEditorViewDraw(CGDiagramEditorView* o, CDC* pDC)
	{
	}

	internal static unsafe void OnEditorViewContextMenu(CGDiagramEditorView* o, CWnd* A_0, CPoint A_1)
	{
	}

	/// <summary>
	/// Replaces the HwndSource held in the handle, disposing the previous one first; passing the
	/// current object again does nothing, so it is not disposed.
	/// </summary>
	internal static unsafe void ResetHwndSource(AutoHwndSource* o, HwndSource _new_ptr)
	{
		HwndSourceHandle* handle = (HwndSourceHandle*)o;
		if ((object)GetHwndSource(handle) != (object)_new_ptr)
		{
			if ((object)GetHwndSource(handle) != null)
			{
				HwndSource hwndSource = GetHwndSource(handle);
				if (hwndSource != null)
				{
					((IDisposable)hwndSource).Dispose();
				}
			}
			SetHwndSource(handle, _new_ptr);
		}
	}

	[SecuritySafeCritical]
	internal static unsafe HwndSource GetHwndSource(HwndSourceHandle* o)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)o);
		return (HwndSource)handle.Target;
	}

	/// <summary>
	/// Changes the handle's target in place; the handle must have been allocated earlier.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe HwndSourceHandle* SetHwndSource(HwndSourceHandle* o, HwndSource t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)o);
		handle.Target = t;
		return o;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeHwndSourceHandle(HwndSourceHandle* o)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)o);
		handle.Free();
		*(int*)o = 0;
	}

	internal static void InitializeUv()
	{
		uv = acu();
	}

	internal static void InitializeUt()
	{
		ut = acv();
	}

	internal static void InitializeUr()
	{
		// Copies the value that InitializeUv stores, so it must run after InitializeUv.
		ur = uv;
	}

	internal static void InitializeUp()
	{
		// Copies the value that InitializeUt stores, so it must run after InitializeUt.
		up = ut;
	}

	/// <summary>
	/// Same construction pattern as CreateEditorView, for the sub-editor view, using alg.
	/// </summary>
	internal static unsafe CObject* CreateSubEditorView()
	{
		CGDiagramSubEditorView* ptr = (CGDiagramSubEditorView*)@new(148u);
		bool flag = false;
		CGDiagramSubEditorView* result;
		try
		{
			if (ptr != null)
			{
				result = alg(ptr);
			}
			else
			{
				result = null;
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeObject), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetSubEditorViewBaseClass()
	{
		return ViewRuntimeClass();
	}

	internal static unsafe AFX_MSGMAP* GetSubEditorViewMessageMap(CGDiagramSubEditorView* o)
	{
		return alk();
	}

	/// <summary>
	/// Same style adjustment as PreCreateEditorView.
	/// </summary>
	internal static unsafe int PreCreateSubEditorView(CGDiagramSubEditorView* o, tagCREATESTRUCTW* cs)
	{
		*(int*)((nint)cs + 32) = *(int*)((nint)cs + 32) | 33554432;
		return ViewPreCreateWindow((CView*)o, cs);
	}

	/// <summary>
	/// Same resize-and-repaint steps as OnEditorViewSize, for the sub-editor view's child window at
	/// offset 140.
	/// </summary>
	internal static unsafe void OnSubEditorViewSize(CGDiagramSubEditorView* o, uint nType, int cx, int cy)
	{
		WindowDefault((CWnd*)o);
		HWND__* child = *(HWND__**)((nint)o + 140);
		if (child != null)
		{
			SetWindowPos(child, null, 0, 0, cx, cy, 22u);
			InvalidateRect(*(HWND__**)((nint)o + 140), null, 1);
			UpdateWindow(*(HWND__**)((nint)o + 140));
		}
	}

	internal static unsafe void OnSubEditorViewDraw(CGDiagramSubEditorView* o, CDC* pDC)
	{
	}

	internal static unsafe void OnSubEditorViewContextMenu(CGDiagramSubEditorView* o, CWnd* A_0, CPoint A_1)
	{
	}

	internal static unsafe void delete(void* A_0, void* A_1, __clr_placement_new_t A_2)
	{
	}

	internal static unsafe void RegisterExitCallback()
	{
		// Registers alu with _atexit_m so it runs at exit.
		_atexit_m((delegate*<void>)(&alu));
	}

	internal static unsafe void InitializeVo()
	{
		// Registers the message name held in vg and stores the returned message id in vo.
		vo = RegisterWindowMessageW(vg);
	}

	/// <summary>
	/// Exception filter: when the record's code matches the fixed value it publishes the record and
	/// the context record (second pointer of the exception pointers) as the current exception and
	/// calls terminate.
	/// </summary>
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityPermission(SecurityAction.Assert, UnmanagedCode = true)]
	internal static unsafe int TerminateOnNativeException(_EXCEPTION_POINTERS* pExPtrs)
	{
		EHExceptionRecord* ptr = *(EHExceptionRecord**)pExPtrs;
		// Any other exception code returns 0, the same value returned after terminate.
		if (*(int*)ptr != -529697949)
		{
			return 0;
		}
		*__current_exception() = ptr;
		*__current_exception_context() = *(void**)((nint)pExPtrs + 4);
		terminate();
		return 0;
	}

	/// <summary>
	/// Returns the lock's GCHandle boxed as a ValueType, or null when no raw handle value is
	/// stored.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe ValueType GetLockHandle()
	{
		if (lockHandle != null)
		{
			IntPtr intPtr = new IntPtr(lockHandle);
			return (ValueType)GCHandle.FromIntPtr(intPtr);
		}
		return null;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void SetLockObject(object value)
	{
		lockHandle = null;
		amf(value);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLockInitialized()
	{
		int result;
		if (amg() == null)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return (byte)result != 0;
	}

	/// <summary>
	/// Creates the lock object on first use and resets the count, so the first reference always
	/// brings the count to 1.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void AddLockReference()
	{
		if (!IsLockInitialized())
		{
			SetLockObject(new object());
			lockReferenceCount = 0;
		}
		lockReferenceCount++;
	}

	/// <summary>
	/// Dropping the last reference calls amh; calls must pair with AddLockReference or the count
	/// goes negative and amh is never reached.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ReleaseLockReference()
	{
		lockReferenceCount--;
		if (lockReferenceCount == 0)
		{
			amh();
		}
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void EnterLock()
	{
		object obj = amg();
		System.Threading.Monitor.Enter(obj);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ExitLock()
	{
		object obj = amg();
		System.Threading.Monitor.Exit(obj);
	}

	/// <summary>
	/// TryEnterLock and TryExitLock skip the monitor when no lock object exists and report whether
	/// they used it, so callers can run before InitializeLock.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool result = false;
		if (IsLockInitialized())
		{
			EnterLock();
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitLock()
	{
		bool result = false;
		if (IsLockInitialized())
		{
			ExitLock();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Adds a reference and reports whether a lock object now exists; TerminateLock releases that
	/// reference.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitializeLock()
	{
		AddLockReference();
		return IsLockInitialized();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void TerminateLock()
	{
		ReleaseLockReference();
	}

	/// <summary>
	/// Appends func to the exit list described by the three pointers and returns 0; it returns -1
	/// for a null func, when no lock exists, or when memory runs out.
	/// </summary>
	[SecurityCritical]
	internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
	{
		delegate*<void> registered = null;
		if (func == null)
		{
			return -1;
		}
		if (TryEnterLock())
		{
			try
			{
				try
				{
					delegate*<void>* begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
					delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
					// usedBytes / 4 is the number of registered slots; the list grows once that
					// reaches the capacity in slots.
					int usedBytes = (int)((nint)end - (nint)begin);
					// With a capacity of 0 the subtraction wraps to the maximum value, so this
					// test never grows the list.
					if (*__pexit_list_size - 1u < (uint)usedBytes >> 2)
					{
						try
						{
							uint currentBytes = *__pexit_list_size * 4u;
							// Growth is the current size capped at 2048 bytes: a 32-slot list (128
							// bytes) grows to 256 bytes and 64 slots, and a 1000-slot list grows
							// by 2048 bytes to 1512 slots.
							uint growth = currentBytes < 2048u ? currentBytes : 2048u;
							IntPtr block = Marshal.ReAllocHGlobal(new IntPtr((void*)begin), new IntPtr((int)(currentBytes + growth)));
							end = (delegate*<void>*)((nint)block.ToPointer() + usedBytes);
							begin = (delegate*<void>*)block.ToPointer();
							uint count = *__pexit_list_size;
							// The slot count grows by the current count capped at 512, matching
							// the byte growth at 4 bytes per slot.
							uint extra = 512u < count ? 512u : count;
							*__pexit_list_size = count + extra;
						}
						catch (OutOfMemoryException)
						{
							// If the doubling reallocation runs out of memory, the fallback asks
							// only for 16 more bytes, matching the 4 slots the capacity is raised
							// by. Slot count and byte size must stay consistent with the `*4` used
							// everywhere else.
							IntPtr block = Marshal.ReAllocHGlobal(new IntPtr((void*)begin), new IntPtr((int)(*__pexit_list_size * 4u) + 16));
							// Rebases end onto the new block by keeping its distance from begin.
							end = (delegate*<void>*)((nint)block.ToPointer() - (nint)begin + (nint)end);
							begin = (delegate*<void>*)block.ToPointer();
							*__pexit_list_size = *__pexit_list_size + 4u;
						}
					}
					*end = func;
					// Slots are 4 bytes wide, so end advances by one slot after the new callback
					// is stored.
					end = (delegate*<void>*)((nint)end + 4);
					registered = func;
					*__ponexitbegin_e = (delegate*<void>*)EncodePointer((void*)begin);
					*__ponexitend_e = (delegate*<void>*)EncodePointer((void*)end);
				}
				catch (OutOfMemoryException)
				{
				}
			}
			finally
			{
				// The lock is released even if growth or storing threw, and registered stays null
				// on failure so -1 is returned.
				TryExitLock();
			}
			if (registered != null)
			{
				return 0;
			}
		}
		return -1;
	}

	/// <summary>
	/// Allocates a 128-byte, 32-slot list, stores its encoded address in wb and wf and 32 in wc,
	/// and returns 1; if InitializeLock reports no lock it returns 0 without allocating.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe int _initatexit_m()
	{
		int num = 0;
		if (InitializeLock())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			wb = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			wf = wb;
			wc = 32u;
			num = 1;
		}
		return num;
	}

	/// <summary>
	/// Same setup for the app-domain list, except that it returns 1 even when the lock could not be
	/// initialized and nothing was allocated.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_app_domain()
	{
		if (InitializeLock())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Copies a native GUID into a System.Guid: a 4-byte field, two 2-byte fields, then eight
	/// single bytes at offsets 8 to 15.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Guid ToGuid(_GUID* guid)
	{
		return new Guid((uint)(*(int*)guid), *(ushort*)((nint)guid + 4), *(ushort*)((nint)guid + 6), *(byte*)((nint)guid + 8), *(byte*)((nint)guid + 9), *(byte*)((nint)guid + 10), *(byte*)((nint)guid + 11), *(byte*)((nint)guid + 12), *(byte*)((nint)guid + 13), *(byte*)((nint)guid + 14), *(byte*)((nint)guid + 15));
	}

	/// <summary>
	/// Returns false while the recorded native DLL entry reason is 0 or 1, and true for any other
	/// value.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		switch (__scrt_native_dllmain_reason)
		{
			case 0u:
			case 1u:
				return false;
		}
		return true;
	}

	[SecuritySafeCritical]
	internal static unsafe int DoNothing(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when amy() holds and wm is false, or when amz() holds, wt is false and native startup
	/// is still uninitialized.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		int result;
		if ((amy() && !wm) || (amz() && !wt && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsUninitialization()
	{
		return wk;
	}

	internal static void ResetUninitializeRegistered()
	{
		uninitializeRegistered = 0;
	}

	internal static void ResetUninitializeStarted()
	{
		uninitializeStarted = 0;
	}

	internal static void ResetDomainInitialized()
	{
		domainInitialized = false;
	}

	internal static void ResetFourthProgress()
	{
		fourthProgress = Progress.NotStarted;
	}

	internal static void ResetThirdProgress()
	{
		thirdProgress = Progress.NotStarted;
	}

	internal static void ResetFirstProgress()
	{
		firstProgress = Progress.NotStarted;
	}

	internal static void ResetSecondProgress()
	{
		secondProgress = Progress.NotStarted;
	}

	/// <summary>
	/// Sets the load-failure text first so that, if anc throws, the text describes the
	/// default-appdomain step.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe void InitializeDefaultAppDomain(LanguageSupport* o)
	{
		SetHandleText((StringHandle*)o, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		anc();
	}

	/// <summary>
	/// Sets the failure text for this stage, then hooks DomainUnload into module uninitialization.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void InitializeUninitializer(LanguageSupport* o)
	{
		SetHandleText((StringHandle*)o, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(new EventHandler(DomainUnload));
	}

	[SecurityCritical]
	internal static void UninitializeAppDomain()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs _exit_callback and clears wm; if wq is set, it also runs _cexit, resets native startup
	/// to uninitialized and clears wq; wt is cleared in every case.
	/// </summary>
	[SecurityCritical]
	internal static unsafe int UninitializeDefaultDomain(void* cookie)
	{
		_exit_callback();
		wm = false;
		if (wq)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			wq = false;
		}
		wt = false;
		return 0;
	}

	/// <summary>
	/// Runs teardown at most once: only when uninitializeRegistered is set and this call is the
	/// first to swap uninitializeStarted from 0 to 1.
	/// </summary>
	[PrePrepareMethod]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void DomainUnload(object A_0, EventArgs A_1)
	{
		if (uninitializeRegistered != 0 && Interlocked.Exchange(ref uninitializeStarted, 1) == 0)
		{
			// The load counter is decremented before the app-domain exit callbacks run, but anu is
			// called only afterwards and only by the call that brought the counter to zero.
			bool flag = Interlocked.Decrement(ref wn) == 0;
			UninitializeAppDomain();
			if (flag)
			{
				anu();
			}
		}
	}

	/// <summary>
	/// Undoes the counter increment made by Initialize after a load failure; anything thrown during
	/// teardown is rethrown as a nested module-load exception carrying the original error.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void Cleanup(LanguageSupport* o, Exception innerException)
	{
		try
		{
			bool flag = Interlocked.Decrement(ref wn) == 0;
			UninitializeAppDomain();
			if (flag)
			{
				anu();
			}
		}
		catch (Exception ex)
		{
			ThrowNestedModuleLoadException(innerException, ex);
		}
		catch
		{
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Allocates an empty text handle; DestroyLanguageSupport must free it.
	/// </summary>
	[SecurityCritical]
	internal static unsafe LanguageSupport* ConstructLanguageSupport(LanguageSupport* o)
	{
		AllocateTextHandle((StringHandle*)o);
		return o;
	}

	[SecurityCritical]
	internal static unsafe void DestroyLanguageSupport(LanguageSupport* o)
	{
		FreeTextHandle((StringHandle*)o);
	}

	/// <summary>
	/// Loads the module through anr while keeping a failure text that later steps replace with more
	/// specific messages.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void Initialize(LanguageSupport* o)
	{
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetHandleText((StringHandle*)o, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// The increment sits in the finally of an empty try inside a constrained region, so it
			// cannot be cut off between taking effect and setting flag.
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref wn);
				flag = true;
			}
			anr(o);
		}
		catch (Exception ex)
		{
			// Cleanup runs only if the counter was incremented, so a failure before that point
			// does not decrement it.
			if (flag)
			{
				Cleanup(o, ex);
			}
			// The exception message is the text last stored in the handle, naming the stage that
			// failed.
			ThrowModuleLoadException(GetHandleText((StringHandle*)o), ex);
		}
		catch
		{
			if (flag)
			{
				Cleanup(o, null);
			}
			ThrowModuleLoadException(GetHandleText((StringHandle*)o), (Exception)null);
		}
	}

	[SecuritySafeCritical]
	internal static unsafe string GetHandleText(StringHandle* o)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)o);
		return (string)handle.Target;
	}

	/// <summary>
	/// Replaces the handle's target in place; the handle must come from AllocateTextHandle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe StringHandle* SetHandleText(StringHandle* o, string t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)o);
		handle.Target = t;
		return o;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeTextHandle(StringHandle* o)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)o);
		handle.Free();
		*(int*)o = 0;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe StringHandle* AllocateTextHandle(StringHandle* o)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)o = intPtr.ToInt32();
		return o;
	}

	/// <summary>
	/// Resolves the module that contains ThisModule, which ResolveMethod uses as its metadata
	/// scope.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// The incoming pointer value is treated as a metadata token, resolved in this module, and the
	/// method's native entry point is returned.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe delegate*<void*> ResolveMethod(delegate*<void*> methodToken)
	{
		ModuleHandle module = GetThisModuleHandle();
		RuntimeMethodHandle method = module.ResolveMethodHandle((int)methodToken);
		IntPtr intPtr = method.GetFunctionPointer();
		return (delegate*<void*>)intPtr.ToPointer();
	}
}
