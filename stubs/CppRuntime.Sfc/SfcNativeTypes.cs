// Stand-in for the MFC, Windows, CRT, Codejock (XTP) and diagram editor engine types of the SFC block
// plug-in assembly (045 and its C++/CLI piece 033). Its code holds them only by address (the native
// objects live in the host's MFC frame and the diagram editor engine, which are not rebuilt), so each
// is an opaque value type.
#pragma warning disable CS0169
public struct AFX_CMDHANDLERINFO { }
public struct __clr_placement_new_t { }
public struct _EXCEPTION_POINTERS { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
public struct _GUID { }
public struct AFX_MODULE_STATE { }
public struct AFX_MSGMAP { }
public struct AutoHwndSource { }
public struct CAtlComModule { }
public struct CDC { }
public struct CDataExchange { }
public struct CDocTemplate { }
public struct CDocument { public struct CDocumentAdapter { } }
public struct CDumpContext { }
public struct CEdit { }
public struct CException { }
public struct CFont { }
public struct CFrameWnd { }
public struct CGCmdMsgHandlerBasic { }
public unsafe struct CGDiagramEditor
{
    /// <summary>The managed proxy through which the diagram editor's events reach the native editor.</summary>
    public class delegate_proxy_type
    {
        private CGDiagramEditor* m_p_native_target;

        public delegate_proxy_type(CGDiagramEditor* pNativeTarget)
        {
            m_p_native_target = pNativeTarget;
        }

        public void detach()
        {
            m_p_native_target = null;
        }
    }
}
public struct CGDiagramEditorFrame { }
public struct CGDiagramEditorMultiDocTemplate { }
public struct CGDiagramEditorSplit { }
public struct CGDiagramEditorSplitFrame { }
public struct CGDiagramEditorView { }
public struct CGDiagramSubEditorView { }
public struct CGSelectResourceExchanger { }
public struct CMDIChildWnd { }
public struct CMenu { }
public struct CMultiDocTemplate { }
public struct CObject { }
/// <summary>
/// Has no fields, so C# gives it a size of one byte, unlike MFC's CPoint, which is a POINT of two
/// 32-bit coordinates, so no point can be read or written through this struct.
/// </summary>
public struct CPoint { }
public struct CPropertySheet { }
public struct CRuntimeClass { }
public struct CSimpleString { }
public struct CSplitterWnd { }
public struct CView { }
public struct CWinApp { }
public struct CWinThread { }
public struct CWnd { }
public struct CXTPCommandBar { }
public struct CXTPCommandBars { }
public struct CXTPControl { }
public struct CXTPControls { }
public struct CXTPOriginalControls { }
public struct CXTPPropertyGrid { }
public struct CXTPPropertyGridInplaceList { }
public struct CPropertyPage { }
public struct CListBox { }
public struct ExceptionState { }
public struct CXTPPropertyGridItem { }
public struct CXTPShortcutManager { }
public struct CXTPToolBar { }
public struct CharAllocator { }
public struct CharBuffer { }
/// <summary>The kind of child frame the main frame opens (the frame keeps it as an int).</summary>
public enum ChildFrameType { }
public struct CommandBarsOwner { }
public struct DeferredInitBlock { }
public struct DelegateMapEntry { }
public struct ExchangeWndItem { }
public struct FrameWindowMoveInfo { }
public struct HMENU__ { }
public struct HWND__ { }
public struct HwndSourceHandle { }
public struct IChildFrame { }
public struct IChildFrameSet { }
public struct IGCMainframe { }
public struct IInterfaceAccessor { }
public struct LanguageSupport { }
public struct LineInfoList { }
public struct LineInfoListBase { }
public struct MainMenuAddInfoArray { }
public struct MainMenuArray { }
public struct MenuArray { }
public struct ObjectHandle { }
public struct Pair { }
public struct PairAllocator { }
public struct PairVector { }
public struct ProxyHandle { }
public struct ReadOnlyViewVectorProxy { }
public struct RefCountBase { }
public struct RefCountBlock { }
public struct STMainMenu { }
public struct STMainMenuAddInfo { }
public struct StdString { }
public struct StringHandle { }
public struct StringValue { public struct _Bxty { } }
public struct UIntArray { }
public struct UniqueHolder { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
public struct _SYSTEMTIME
{
    public ushort wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
}
public struct __POSITION { }
public struct __std_exception_data { }
public struct __type_info_node { }
public struct _s__ThrowInfo { }
public struct tagCREATESTRUCTW { }
public struct tagDELETEITEMSTRUCT { }
public struct tagMSG { }
/// <summary>
/// Has no fields and so takes one byte, unlike the Windows RECT, which holds left, top, right and
/// bottom as 32-bit values in 16 bytes.
/// </summary>
public struct tagRECT { }
/// <summary>XTP control kinds (only the type is named).</summary>
public enum XTPControlType { xtpControlButton = 1 }
namespace NativeInterop
{
    public struct HandleWrapper { }
    public struct AtlStringData { }
}
namespace std
{
    public struct ListNodeAllocator { }
    public struct ListNodeRange { }
    public struct ListNodeEnd { }
    public struct ca { }
    public struct ck { }
    public struct cl { }
    public struct ContentsBuffer { }
    public struct ElementPointerAllocator { }
    public struct FontNode { }
    public struct FontPointerAllocator { }
    public struct FontVector { }
    public struct HandleBuffer { }
    public struct ListBufferHandle { }
    public struct ListHeadRef { }
    public struct ListNode2 { }
    public struct ListNodeCollection { }
    public struct ListRange { }
    public struct ListSplicer { }
    public struct NativeTriple { }
    public struct NodeBuffer { }
    public struct PointerVector { }
    public struct PropertyInfoAllocator { }
    public struct StringBuffer { }
    public struct StringKey { }
    public struct VectorAllocator { }
    public struct VectorCore { }
    public struct WideStringBuffer { }
    public struct bh { }
    public struct kn { }
    public struct ko { }
}
namespace Mileria.GXW3.Mainframe.Tools
{
    /// <summary>The main frame's accelerator table entry.</summary>
    public struct GD2ACCEL { }
}
