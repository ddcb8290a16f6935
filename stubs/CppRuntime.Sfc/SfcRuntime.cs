// Stand-in for the MFC, CRT and Windows calls the SFC block plug-in's C++/CLI piece (033) makes
// directly into the C++ runtime (its DllImports name no library). Memory, strings, archives, time and
// window-message names do their work here; calls into the host's MFC frame, menus, toolbars and
// windows (which are not rebuilt) do nothing and return no object.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using CppRuntime;

public static unsafe class SfcRuntime
{
    private static readonly Dictionary<string, uint> s_Messages = new Dictionary<string, uint>();
    private static readonly object s_InitLock = new object();

    private static int DigitValue(char c)
    {
        if (c >= '0' && c <= '9') { return c - '0'; }
        if (c >= 'a' && c <= 'z') { return c - 'a' + 10; }
        if (c >= 'A' && c <= 'Z') { return c - 'A' + 10; }
        return -1;
    }

    public static int StringFind(CString* p0, char* p1, int p2) { string s = MfcString.ToManaged(p0); return p2 < 0 || p2 > s.Length ? -1 : s.IndexOf(new string(p1), p2, StringComparison.Ordinal); }
    public static void ArchiveWrite(CArchive* p0, void* p1, uint p2) => CArchive.Write(p0, p1, p2);
    public static uint ArchiveRead(CArchive* p0, void* p1, uint p2) => CArchive.Read(p0, p1, p2);
    public static void AfxThrowArchiveException(int p0, char* p1) => throw new CArchiveException(p0, p1 == null ? null : new string(p1));
    public static uint ArchiveReadCount(CArchive* p0) { ushort w; CArchive.Read(p0, &w, 2); if (w != 0xFFFF) { return w; } uint d; CArchive.Read(p0, &d, 4); return d; }
    public static void ArchiveWriteCount(CArchive* p0, uint p1) { if (p1 < 0xFFFF) { ushort w = (ushort)p1; CArchive.Write(p0, &w, 2); return; } ushort m = 0xFFFF; CArchive.Write(p0, &m, 2); CArchive.Write(p0, &p1, 4); }
    public static void* AllocateNative(uint p0) => CppHeap.New(p0);
    /// <summary>
    /// Always null here, whereas Windows returns the named module's handle, or the executable's
    /// handle for a null name.
    /// </summary>
    public static HINSTANCE__* GetModuleHandleW(char* p0) => default;
    public static void WindowSetText(CWnd* p0, char* p1) { }
    public static int FreeResource(void* p0) => default;
    public static int DestroyMenu(HMENU__* p0) => default;
    public static void AppAddDocTemplate(CWinApp* p0, CDocTemplate* p1) { }
    public static void MultiDocTemplateDestroy(CMultiDocTemplate* p0) { }
    public static CMultiDocTemplate* MultiDocTemplateConstruct(CMultiDocTemplate* p0, uint p1, CRuntimeClass* p2, CRuntimeClass* p3, CRuntimeClass* p4) => p0;
    public static void __CxxUnregisterExceptionObject(void* p0, int p1) { }
    public static int __CxxQueryExceptionSize() => default;
    public static int __CxxDetectRethrow(void* p0) => default;
    public static int __CxxRegisterExceptionObject(void* p0, void* p1) => default;
    public static int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3) => default;
    public static int SendMessageW(HWND__* p0, uint p1, uint p2, int p3) => default;
    public static int AfxMessageBox(char* p0, uint p1, uint p2) => default;
    public static AFX_MODULE_STATE* AfxGetModuleState() => default;
    public static CXTPShortcutManager* CommandBarsGetShortcutManager(CXTPCommandBars* p0) => default;
    public static CDocTemplate* AppGetNextDocTemplate(CWinApp* p0, __POSITION** p1) => default;
    public static __POSITION* AppGetFirstDocTemplatePosition(CWinApp* p0) => default;
    public static void FrameSetActiveView(CFrameWnd* p0, CView* p1, int p2) { }
    public static CWnd* WindowFromHandle(HWND__* p0) => default;
    public static HWND__* SetParent(HWND__* p0, HWND__* p1) => default;
    public static void DocumentAddView(CDocument* p0, CView* p1) { }
    public static void DocumentRemoveView(CDocument* p0, CView* p1) { }
    public static CFrameWnd* WindowGetParentFrame(CWnd* p0) => default;
    public static bool StringIsEmpty(CSimpleString* p0) => MfcString.ToManaged(p0).Length == 0;
    public static CString* StringConstruct(CString* p0) { MfcString.Set(p0, string.Empty); return p0; }
    public static char* StringGetText(CSimpleString* p0) => MfcString.Get(p0);
    public static void StringDestroy(CString* p0) => MfcString.Free(p0);
    public static void* memmove(void* p0, void* p1, uint p2) => Crt.MemMove(p0, p1, p2);
    public static void _invalid_parameter_noinfo() => throw new ArgumentException();
    public static void AfxThrowMemoryException() => throw new OutOfMemoryException();
    public static CString* StringConstruct(CString* p0, char* p1) { MfcString.Set(p0, p1 == null ? string.Empty : new string(p1)); return p0; }
    public static CWinThread* AfxGetThread() => default;
    public static CXTPCommandBars* GetCommandBars(CommandBarsOwner* p0) => default;
    /// <summary>
    /// Returns the source pointer as is, with no type check or offset, whereas the C++ runtime
    /// returns null for a failed pointer cast.
    /// </summary>
    public static void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4) => p0;
    /// <summary>
    /// Ignores the code page, the flags and the default-character arguments and encodes with
    /// Encoding.Default; a buffer that is too small gets the bytes that fit and their count,
    /// whereas Windows fails and returns 0.
    /// </summary>
    public static int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7) { string s = p3 < 0 ? new string(p2) + "\0" : new string(p2, 0, p3); byte[] b = Encoding.Default.GetBytes(s); if (p5 == 0) { return b.Length; } int n = Math.Min(b.Length, p5); Marshal.Copy(b, 0, (IntPtr)p4, n); return n; }
    /// <summary>
    /// Ignores the handle and gives the executing assembly's path, whereas Windows gives the file
    /// of the module that the handle names.
    /// </summary>
    public static uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2) { string path = System.Reflection.Assembly.GetExecutingAssembly().Location; uint n = (uint)Math.Min(path.Length, (int)p2 - 1); for (int i = 0; i < n; i++) { p1[i] = path[i]; } p1[n] = '\0'; return n; }
    public static int _wcslwr_s(char* p0, uint p1) { for (uint i = 0; i < p1 && p0[i] != '\0'; i++) { p0[i] = char.ToLowerInvariant(p0[i]); } return 0; }
    public static void AfxThrowInvalidArgException() => throw new CInvalidArgException();
    public static void delete(void* p0) => CppHeap.Free(p0);
    public static int strcat_s(sbyte* p0, uint p1, sbyte* p2) { int n = 0; while (p0[n] != 0) { n++; } return strcpy_s(p0 + n, p1 - (uint)n, p2); }
    public static sbyte* strtok_s(sbyte* p0, sbyte* p1, sbyte** p2) { sbyte* s = p0 != null ? p0 : *p2; while (*s != 0 && strchr(p1, *s) != null) { s++; } if (*s == 0) { *p2 = s; return null; } sbyte* t = s; while (*s != 0 && strchr(p1, *s) == null) { s++; } if (*s != 0) { *s++ = 0; } *p2 = s; return t; }
    /// <summary>
    /// On overflow it empties the buffer and returns 34 (ERANGE) without calling the CRT's
    /// invalid-parameter handler, which the real function calls; wcscpy_s below does the same.
    /// </summary>
    public static int strcpy_s(sbyte* p0, uint p1, sbyte* p2) { uint i = 0; for (; p2[i] != 0; i++) { if (i + 1 >= p1) { *p0 = 0; return 34; } p0[i] = p2[i]; } p0[i] = 0; return 0; }
    public static sbyte* strchr(sbyte* p0, int p1) { for (; ; p0++) { if (*p0 == (sbyte)p1) { return p0; } if (*p0 == 0) { return null; } } }
    public static int wcscpy_s(char* p0, uint p1, char* p2) { uint i = 0; for (; p2[i] != 0; i++) { if (i + 1 >= p1) { *p0 = '\0'; return 34; } p0[i] = p2[i]; } p0[i] = '\0'; return 0; }
    public static void* calloc(uint p0, uint p1) => CppHeap.New(p0 * p1);
    public static void free(void* p0) => CppHeap.Free(p0);
    public static sbyte* __std_type_info_name(__std_type_info_data* p0, __type_info_node* p1) => default;
    public static int* _errno() => Crt.Errno();
    public static void ReleaseAnsiText(sbyte* p0) => CppHeap.Free(p0);
    public static void _invalid_parameter_noinfo_noreturn() => throw new ArgumentException();
    public static void* @new(uint p0) => CppHeap.New(p0);
    /// <summary>
    /// Discards the thrown object and its type information, so no C++ catch by type can match the
    /// SEHException raised instead.
    /// </summary>
    public static void _CxxThrowException(void* p0, _s__ThrowInfo* p1) => throw new SEHException("C++ exception");
    public static void __std_exception_destroy(__std_exception_data* p0) { }
    public static void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1) { }
    public static void ExceptionDelete(CException* p0) { }
    public static void DocumentDestroy(CDocument* p0) { }
    public static CDocument* DocumentConstruct(CDocument* p0) => p0;
    public static CRuntimeClass* DocumentRuntimeClass() => default;
    public static int MenuDestroy(CMenu* p0) => default;
    public static void InvokeNativeHandler() { }
    public static void ChildFrameOnMDIActivate(CMDIChildWnd* p0, int p1, CWnd* p2, CWnd* p3) { }
    public static void ChildFrameOnUpdateFrameMenu(CMDIChildWnd* p0, int p1, CWnd* p2, HMENU__* p3) { }
    public static void FrameDestroy(CFrameWnd* p0) { }
    public static CMDIChildWnd* ChildFrameConstruct(CMDIChildWnd* p0) => p0;
    public static CRuntimeClass* ChildFrameRuntimeClass() => default;
    public static CXTPOriginalControls* ControlsGetOriginalControls(CXTPControls* p0) => default;
    public static void ControlSetCaption(CXTPControl* p0, char* p1) { }
    public static CString* StringConstruct(CString* p0, CString* p1) { MfcString.Set(p0, MfcString.ToManaged(p1)); return p0; }
    public static XTPControlType ControlGetType(CXTPControl* p0) => default;
    public static int ToolBarLoadToolBar(CXTPToolBar* p0, uint p1, int p2) => default;
    public static void CommandBarSetBarID(CXTPCommandBar* p0, uint p1) { }
    public static void CommandBarSetTitle(CXTPCommandBar* p0, char* p1) { }
    public static void ToolBarDestroy(CXTPToolBar* p0) { }
    public static CXTPToolBar* ToolBarConstruct(CXTPToolBar* p0) => p0;
    public static int ModifyMenuW(HMENU__* p0, uint p1, uint p2, uint p3, char* p4) => default;
    public static int MenuGetString(CMenu* p0, uint p1, CString* p2, uint p3) => default;
    public static uint GetMenuItemID(HMENU__* p0, int p1) => default;
    public static int GetMenuItemCount(HMENU__* p0) => default;
    public static CMenu* MenuFromHandle(HMENU__* p0) => default;
    public static HMENU__* GetSubMenu(HMENU__* p0, int p1) => default;
    public static int MenuAttach(CMenu* p0, HMENU__* p1) => default;
    public static HMENU__* LoadMenuW(HINSTANCE__* p0, char* p1) => default;
    public static HINSTANCE__* AfxFindResourceHandle(char* p0, char* p1) => default;
    public static CXTPControl* ControlsGetAt(CXTPControls* p0, int p1) => default;
    public static int ControlsGetCount(CXTPControls* p0) => default;
    public static CXTPControls* CommandBarGetControls(CXTPCommandBar* p0) => default;
    /// <summary>
    /// Unlike the CRT, it skips only spaces, reads no sign or 0x prefix, takes base 0 as 10 rather
    /// than detecting octal or hex, and clamps overflow to UINT_MAX without setting errno; for
    /// example "  12ab" gives 0x12AB in base 16 but 12 in base 10, ending at 'a'.
    /// </summary>
    public static uint wcstoul(char* p0, char** p1, int p2) { char* s = p0; while (*s == ' ') { s++; } int radix = p2 == 0 ? 10 : p2; ulong v = 0; int d; while ((d = DigitValue(*s)) >= 0 && d < radix) { v = v * (ulong)radix + (ulong)d; s++; } if (p1 != null) { *p1 = s; } return v > uint.MaxValue ? uint.MaxValue : (uint)v; }
    public static int EnableWindow(HWND__* p0, int p1) => default;
    public static void SplitterConfigure(CSplitterWnd* p0, uint p1, int p2, int p3) { }
    public static int GetClientRect(HWND__* p0, tagRECT* p1) => default;
    public static HWND__* GetParent(HWND__* p0) => default;
    public static void SplitterGetRowInfo(CSplitterWnd* p0, int p1, int* p2, int* p3) { }
    public static void SplitterRecalcLayout(CSplitterWnd* p0) { }
    public static void SplitterSetRowInfo(CSplitterWnd* p0, int p1, int p2, int p3) { }
    public static int WindowDefault(CWnd* p0) => default;
    public static void SplitterDestroy(CSplitterWnd* p0) { }
    public static CSplitterWnd* SplitterConstruct(CSplitterWnd* p0) => p0;
    public static CRuntimeClass* SplitterRuntimeClass() => default;
    public static void WindowHandleFocus(CWnd* p0, CWnd* p1) { }
    public static int WindowPreTranslateMessage(CWnd* p0, tagMSG* p1) => default;
    public static int ViewOnCmdMsg(CView* p0, uint p1, int p2, void* p3, AFX_CMDHANDLERINFO* p4) => default;
    public static int wcsncmp(char* p0, char* p1, uint p2) { for (uint i = 0; i < p2; i++) { if (p0[i] != p1[i]) { return p0[i] - p1[i]; } if (p0[i] == '\0') { return 0; } } return 0; }
    public static int GetClassNameW(HWND__* p0, char* p1, int p2) => default;
    public static HWND__* GetActiveWindow() => default;
    public static int WindowShow(CWnd* p0, int p1) => default;
    public static int IsIconic(HWND__* p0) => default;
    public static int UpdateWindow(HWND__* p0) => default;
    public static int InvalidateRect(HWND__* p0, tagRECT* p1, int p2) => default;
    public static int SetWindowPos(HWND__* p0, HWND__* p1, int p2, int p3, int p4, int p5, uint p6) => default;
    public static int ViewPreCreateWindow(CView* p0, tagCREATESTRUCTW* p1) => default;
    public static void ViewDestroy(CView* p0) { }
    public static CView* ViewConstruct(CView* p0) => p0;
    public static CRuntimeClass* ViewRuntimeClass() => default;
    public static int SystemTimeToVariantTime(_SYSTEMTIME* p0, double* p1) { try { *p1 = new DateTime(p0->wYear, p0->wMonth, p0->wDay, p0->wHour, p0->wMinute, p0->wSecond, p0->wMilliseconds).ToOADate(); return 1; } catch (ArgumentException) { return 0; } }
    public static void* LocalFree(void* p0) { Marshal.FreeHGlobal((IntPtr)p0); return null; }
    public static int VariantTimeToSystemTime(double p0, _SYSTEMTIME* p1) { DateTime t; try { t = DateTime.FromOADate(p0); } catch (ArgumentException) { return 0; } p1->wYear = (ushort)t.Year; p1->wMonth = (ushort)t.Month; p1->wDayOfWeek = (ushort)t.DayOfWeek; p1->wDay = (ushort)t.Day; p1->wHour = (ushort)t.Hour; p1->wMinute = (ushort)t.Minute; p1->wSecond = (ushort)t.Second; p1->wMilliseconds = (ushort)t.Millisecond; return 1; }
    /// <summary>
    /// Names match case-sensitively and only within this process, and ids run from 0xC000 in order
    /// of first registration (0xC000, 0xC001, ...), whereas Windows matches names
    /// case-insensitively across the whole system.
    /// </summary>
    public static uint RegisterWindowMessageW(char* p0) { string name = new string(p0); lock (s_Messages) { uint id; if (!s_Messages.TryGetValue(name, out id)) { id = 0xC000u + (uint)s_Messages.Count; s_Messages.Add(name, id); } return id; } }
    public static int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0) => default;
    public static void** __current_exception_context() => default;
    public static void terminate() => Environment.FailFast("terminate");
    public static void** __current_exception() => default;
    public static void _cexit() { }
    public static void Sleep(uint p0) => Thread.Sleep((int)p0);
    public static void abort() => Environment.FailFast("abort");
}
