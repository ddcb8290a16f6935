/*
 * Declares the managed COM interop surface for an ActiveX face-plate control. A creatable coclass,
 * FCMOcxFacePlateClass, exposes extern methods that the runtime forwards to the underlying COM
 * object by dispatch ID. The IDispatch-only interface _DFCMOcxFacePlate lists those same members.
 * The events interface and the delegates describe the callbacks the control raises into managed
 * code. Managed callers pass strings as BSTRs, colours as OLE_COLOR integers and enum members as
 * plain integers; event handlers return values to the control through their ref parameters.
 */
namespace FCMOCXFACEPLATELib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("2525e3d6-1dc6-11d5-98e1-0050bf0ad007"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ComSourceInterfaces("FCMOCXFACEPLATELib._DFCMOcxFacePlateEvents\0\0")]
    public partial class FCMOcxFacePlateClass : _DFCMOcxFacePlate, FCMOcxFacePlate, _DFCMOcxFacePlateEvents_Event
    {
        /// <summary>
        /// Each extern method has no managed body: InternalCall makes the runtime route the call to
        /// the COM object. Every DispId here matches the one on the same member of
        /// _DFCMOcxFacePlate, and IDs 1 through 27 are each used exactly once, so changing an ID
        /// redirects the call to a different control member.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetFaceOpenClose([MarshalAs(UnmanagedType.BStr)] string pszOpenText, [MarshalAs(UnmanagedType.BStr)] string pszCloseText);
        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT, so a managed array passed here
        /// reaches the control as a SAFEARRAY wrapped in that VARIANT.
        /// </summary>
        [DispId(27), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetDataArray([MarshalAs(UnmanagedType.Struct)] object vData);
        /// <summary>
        /// wData is passed by reference, so the control receives a pointer to the caller's short
        /// and may write back into it; the caller's variable can differ after the call returns.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetData1(ref short wData, int bComState);
        [DispId(15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetData2State(ref short wData, int bComState, int nPlcState);
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetDetail([MarshalAs(UnmanagedType.BStr)] string pszString);
        [DispId(22), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetData3State(ref short wData, int bComState, int nPlcState, int bConnecting);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetData(ref short wData);
        /// <summary>
        /// OLE_COLOR values are packed as 0x00BBGGRR, so pure red is 0x000000FF and pure blue is
        /// 0x00FF0000, not the 0xRRGGBB order used on the web; a set high bit marks a system colour
        /// index instead of an RGB value.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetOpeMark([MarshalAs(UnmanagedType.BStr)] string pszString, [ComAliasName("stdole.OLE_COLOR")] uint colFore, [ComAliasName("stdole.OLE_COLOR")] uint colBack);
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetText(TEXT_ID wId, [MarshalAs(UnmanagedType.BStr)] string pszString);
        /// <summary>
        /// nType crosses COM as its integer value, so TAG_TYPE.PVAL arrives as 5. HTCL and PB
        /// patterns also have their own setters below, which take different arguments.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetMojiPattern(TAG_TYPE nType, short nId, [MarshalAs(UnmanagedType.BStr)] string pszString, [ComAliasName("stdole.OLE_COLOR")] uint colFore, [ComAliasName("stdole.OLE_COLOR")] uint colBack);
        /// <summary>
        /// All nine arguments are positional over IDispatch, so the ON string and its two colours
        /// must come before the OFF string and its colours; swapping the groups does not fail, it
        /// only shows the wrong text.
        /// </summary>
        [DispId(19), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetPBMojiPattern(short nButtonNo, short nTagCode, [MarshalAs(UnmanagedType.BStr)] string pszOnString, [ComAliasName("stdole.OLE_COLOR")] uint colOnFore, [ComAliasName("stdole.OLE_COLOR")] uint colOnBack, [MarshalAs(UnmanagedType.BStr)] string pszOffString, [ComAliasName("stdole.OLE_COLOR")] uint colOffFore, [ComAliasName("stdole.OLE_COLOR")] uint colOffBack, short nHistoryType);
        [DispId(21), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetHTCLMojiPattern(short nId, [MarshalAs(UnmanagedType.BStr)] string pszString, [ComAliasName("stdole.OLE_COLOR")] uint colFore, [ComAliasName("stdole.OLE_COLOR")] uint colBack);
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetColor(COLOR_ID wId, [ComAliasName("stdole.OLE_COLOR")] uint colColor);
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetAlmTag(short nId, [MarshalAs(UnmanagedType.BStr)] string pszString);
        [DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetMsgTag(short nId, [MarshalAs(UnmanagedType.BStr)] string pszString);
        [DispId(23), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetAlm64Tag_GroupName(short nId, [MarshalAs(UnmanagedType.BStr)] string pszString);
        [DispId(24), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetMsg64Tag_GroupName(short nId, [MarshalAs(UnmanagedType.BStr)] string pszString);
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetScale(double dbPVLo, double dbPVHi, short nPVGrid);
        /// <summary>
        /// Takes the same first three arguments as SetScale and adds nDirection and dbBasePoint
        /// after them.
        /// </summary>
        [DispId(16), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetScaleAndDirection(double dbPVLo, double dbPVHi, short nPVGrid, short nDirection, double dbBasePoint);
        [DispId(18), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetSVLimitExcess(int bExcess);
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetTagCode(short nTagCode);
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetMonitorToolMode();
        [DispId(25), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void CloseModelessDlgForMoniTool();
        [DispId(26), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void EnableModelessDlgForMoniTool(int bEnable);
        /// <summary>
        /// Takes a plain int rather than USER_AUTHORITY, so callers cast, for example
        /// (int)USER_AUTHORITY.OPERATOR1_AUTHORITY passes 4.
        /// </summary>
        [DispId(17), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetUserAuthority(int lUserAuthority);
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ButtonClr(BUTTON_ID wId);
        /// <summary>
        /// The OLE_HANDLE comes back as a 32-bit int; wrap it with new IntPtr(value) before handing
        /// it to APIs that expect a window handle.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: ComAliasName("stdole.OLE_HANDLE")]
        public virtual extern int GetActiveHwnd();
        /// <summary>
        /// -550 is the standard stock dispatch ID for Refresh, so the control handles it as its
        /// built-in refresh rather than as a custom method.
        /// </summary>
        [DispId(-550), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
    }

    /// <summary>
    /// Values are fixed explicitly, so the integers the control sees stay the same even if members
    /// are reordered; renumbering them changes what is sent.
    /// </summary>
    public enum PLC_STATE_BIT
    {
        BIT_BUILDID = 0,
        BIT_REDUNDANT = 1
    }

    /// <summary>
    /// Members are listed alphabetically, not by value; the values run from NREV = 0 to HTCL = 6
    /// with no gaps, and only these numbers matter to the control.
    /// </summary>
    public enum TAG_TYPE
    {
        HTCL = 6,
        MVAL1 = 2,
        MVAL2 = 3,
        NREV = 0,
        PB = 4,
        PVAL = 5,
        REV = 1
    }

    /// <summary>
    /// Selects which text SetText replaces; TEXT_TAGNAME is 0, TEXT_COMMENT is 1 and TEXT_UNIT is
    /// 2.
    /// </summary>
    public enum TEXT_ID
    {
        TEXT_COMMENT = 1,
        TEXT_TAGNAME = 0,
        TEXT_UNIT = 2
    }
    /// <summary>
    /// Numeric order runs opposite to the operator suffixes: OPERATOR1_AUTHORITY is 4 and
    /// OPERATOR4_AUTHORITY is 1, with ENGINEER_AUTHORITY at 0 and LOCK_AUTHORITY at 5.
    /// </summary>
    public enum USER_AUTHORITY
    {
        /// <summary>
        /// One past the highest level, 5, so it equals the count of the six levels 0 through 5.
        /// </summary>
        AUTHORITY_MAX = 6,
        ENGINEER_AUTHORITY = 0,
        LOCK_AUTHORITY = 5,
        OPERATOR1_AUTHORITY = 4,
        OPERATOR2_AUTHORITY = 3,
        OPERATOR3_AUTHORITY = 2,
        OPERATOR4_AUTHORITY = 1
    }

    /// <summary>
    /// Calls through this interface go through IDispatch::Invoke by DispId, not by vtable slot, so
    /// member order here does not matter but each DispId does. FHidden keeps the interface out of
    /// type-library browsers.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("2525E3D4-1DC6-11D5-98E1-0050BF0AD007")]
    public interface _DFCMOcxFacePlate
    {
        /// <summary>
        /// -504 and -514 are the standard stock dispatch IDs for BorderStyle and Enabled, so the
        /// control treats these as its built-in ambient-style properties.
        /// </summary>
        [DispId(-504)]
        short BorderStyle { get; set; }
        [DispId(-514)]
        bool Enabled { get; set; }
        [DispId(20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetFaceOpenClose([MarshalAs(UnmanagedType.BStr)] string pszOpenText, [MarshalAs(UnmanagedType.BStr)] string pszCloseText);
        [DispId(27), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetDataArray([MarshalAs(UnmanagedType.Struct)] object vData);
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetData1(ref short wData, int bComState);
        [DispId(15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetData2State(ref short wData, int bComState, int nPlcState);
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetDetail([MarshalAs(UnmanagedType.BStr)] string pszString);
        [DispId(22), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetData3State(ref short wData, int bComState, int nPlcState, int bConnecting);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetData(ref short wData);
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetOpeMark([MarshalAs(UnmanagedType.BStr)] string pszString, [ComAliasName("stdole.OLE_COLOR")] uint colFore, [ComAliasName("stdole.OLE_COLOR")] uint colBack);
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetText(TEXT_ID wId, [MarshalAs(UnmanagedType.BStr)] string pszString);
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetMojiPattern(TAG_TYPE nType, short nId, [MarshalAs(UnmanagedType.BStr)] string pszString, [ComAliasName("stdole.OLE_COLOR")] uint colFore, [ComAliasName("stdole.OLE_COLOR")] uint colBack);
        [DispId(19), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetPBMojiPattern(short nButtonNo, short nTagCode, [MarshalAs(UnmanagedType.BStr)] string pszOnString, [ComAliasName("stdole.OLE_COLOR")] uint colOnFore, [ComAliasName("stdole.OLE_COLOR")] uint colOnBack, [MarshalAs(UnmanagedType.BStr)] string pszOffString, [ComAliasName("stdole.OLE_COLOR")] uint colOffFore, [ComAliasName("stdole.OLE_COLOR")] uint colOffBack, short nHistoryType);
        [DispId(21), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetHTCLMojiPattern(short nId, [MarshalAs(UnmanagedType.BStr)] string pszString, [ComAliasName("stdole.OLE_COLOR")] uint colFore, [ComAliasName("stdole.OLE_COLOR")] uint colBack);
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetColor(COLOR_ID wId, [ComAliasName("stdole.OLE_COLOR")] uint colColor);
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetAlmTag(short nId, [MarshalAs(UnmanagedType.BStr)] string pszString);
        [DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetMsgTag(short nId, [MarshalAs(UnmanagedType.BStr)] string pszString);
        [DispId(23), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetAlm64Tag_GroupName(short nId, [MarshalAs(UnmanagedType.BStr)] string pszString);
        [DispId(24), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetMsg64Tag_GroupName(short nId, [MarshalAs(UnmanagedType.BStr)] string pszString);
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetScale(double dbPVLo, double dbPVHi, short nPVGrid);
        [DispId(16), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetScaleAndDirection(double dbPVLo, double dbPVHi, short nPVGrid, short nDirection, double dbBasePoint);
        [DispId(18), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetSVLimitExcess(int bExcess);
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetTagCode(short nTagCode);
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetMonitorToolMode();
        [DispId(25), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CloseModelessDlgForMoniTool();
        [DispId(26), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EnableModelessDlgForMoniTool(int bEnable);
        [DispId(17), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetUserAuthority(int lUserAuthority);
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ButtonClr(BUTTON_ID wId);
        [DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: ComAliasName("stdole.OLE_HANDLE")]
        int GetActiveHwnd();
        [DispId(-550), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Refresh();
    }

    /// <summary>
    /// The control acts as the event source and calls these members on a client sink through
    /// IDispatch. Each DispId identifies which event fired, from 1 for DetailClick to 9 for
    /// UserAuthorityChange.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("2525E3D5-1DC6-11D5-98E1-0050BF0AD007")]
    public interface _DFCMOcxFacePlateEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DetailClick();
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RemoveOpeMark();
        /// <summary>
        /// Both item names arrive as BSTRs converted to managed strings; the handler cannot return
        /// anything through them.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BitSet([MarshalAs(UnmanagedType.BStr)] string pszONItem, [MarshalAs(UnmanagedType.BStr)] string pszOFFItem);
        /// <summary>
        /// dData carries the value as a double whatever its source type, so a handler needing an
        /// integer must round or truncate it.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WordSet([MarshalAs(UnmanagedType.BStr)] string pszItem, double dData);
        /// <summary>
        /// pwCheck is by reference, so the value the handler leaves in it is what the control reads
        /// once the event returns.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ModalCheck(ref short pwCheck);
        /// <summary>
        /// pszItem is input only; the handler's answer goes back through pszResult, which the
        /// control reads after the call.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ItemOperation([MarshalAs(UnmanagedType.BStr)] string pszItem, [MarshalAs(UnmanagedType.BStr)] ref string pszResult);
        /// <summary>
        /// The int the handler writes into pbRemove is returned to the control when the handler
        /// finishes.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void IsRemovableLockoutTag(ref int pbRemove);
        /// <summary>
        /// All five strings are by reference, so the handler fills them as outputs and the control
        /// reads them back in one round trip.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void GetOpeMarkList([MarshalAs(UnmanagedType.BStr)] ref string pszNo, [MarshalAs(UnmanagedType.BStr)] ref string pszName, [MarshalAs(UnmanagedType.BStr)] ref string pszFore, [MarshalAs(UnmanagedType.BStr)] ref string pszBack, [MarshalAs(UnmanagedType.BStr)] ref string pszLevel);
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void UserAuthorityChange();
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of COM, because they are used only on the
    /// managed side. Their parameters mirror the event methods, including the BStr marshaling.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DFCMOcxFacePlateEvents_BitSetEventHandler([MarshalAs(UnmanagedType.BStr)] string pszONItem, [MarshalAs(UnmanagedType.BStr)] string pszOFFItem);

    [ComVisible(false)]
    public delegate void _DFCMOcxFacePlateEvents_DetailClickEventHandler();

    /// <summary>
    /// Every parameter is ref, so a handler assigns all five strings and those values flow back to
    /// the control.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DFCMOcxFacePlateEvents_GetOpeMarkListEventHandler([MarshalAs(UnmanagedType.BStr)] ref string pszNo, [MarshalAs(UnmanagedType.BStr)] ref string pszName, [MarshalAs(UnmanagedType.BStr)] ref string pszFore, [MarshalAs(UnmanagedType.BStr)] ref string pszBack, [MarshalAs(UnmanagedType.BStr)] ref string pszLevel);

    /// <summary>
    /// A handler sets pbRemove, and the control reads the new value after the event returns.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DFCMOcxFacePlateEvents_IsRemovableLockoutTagEventHandler(ref int pbRemove);

    /// <summary>
    /// A handler reads pszItem and sets pszResult; only pszResult travels back.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DFCMOcxFacePlateEvents_ItemOperationEventHandler([MarshalAs(UnmanagedType.BStr)] string pszItem, [MarshalAs(UnmanagedType.BStr)] ref string pszResult);

    /// <summary>
    /// A handler writes its answer into pwCheck, mirroring the ModalCheck event method.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DFCMOcxFacePlateEvents_ModalCheckEventHandler(ref short pwCheck);

    /// <summary>
    /// Takes no arguments and returns nothing, so this event carries no data either way.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DFCMOcxFacePlateEvents_RemoveOpeMarkEventHandler();
}
