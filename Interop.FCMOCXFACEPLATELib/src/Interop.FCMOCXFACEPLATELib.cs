/*
 * Declares the value sets for a faceplate control's display direction, color slots and buttons,
 * and a sink class for the control's event interface. Each event method forwards its call to the
 * matching public delegate field, so a handler is attached by storing a delegate there. Events
 * whose field is null are ignored. Disabling warning 1591 silences missing XML comment warnings
 * for the public members.
 */
#pragma warning disable 1591

namespace FCMOCXFACEPLATELib
{

	/// <summary>
	/// Members take implicit values from 0, so DISP_DIRECTION_MAX is 3, the count of the directions
	/// before it.
	/// </summary>
	public enum DISP_DIREECTION
	{
		/// <summary>上</summary>
		DISP_UP,
		/// <summary>下</summary>
		DISP_DOWN,
		/// <summary>上下</summary>
		DISP_UPDOWN,
		/// <summary>最大</summary>
		DISP_DIRECTION_MAX,
	};

	/// <summary>
	/// Values run from COL_LOW_ALARM = 0 to COL_MV_STATUS = 17, so COLOR_ID_MAX is 18. Inserting a
	/// member anywhere but the end shifts the numeric value of every later member.
	/// </summary>
	public enum COLOR_ID
	{
		/// <summary>低位警報</summary>
		COL_LOW_ALARM,
		/// <summary>高位警報</summary>
		COL_HI_ALARM,
		/// <summary>背景色</summary>
		COL_BACK,
		/// <summary>文字色</summary>
		COL_TEXT,
		/// <summary>通常色</summary>
		COL_NORMAL,
		/// <summary>ボタン文字色</summary>
		COL_BTN_FORE,
		/// <summary>ボタン背景色</summary>
		COL_BTN_BACK,
		/// <summary>ＰＶバー色</summary>
		COL_PV_BAR,
		/// <summary>ＰＶバー（下限）色</summary>
		COL_PV_LOW_BAR,
		/// <summary>ＰＶバー（上限）色</summary>
		COL_PV_HI_BAR,
		/// <summary>ＳＶバー色</summary>
		COL_SV_BAR,
		/// <summary>設定値色</summary>
		COL_SV,
		/// <summary>PVバー枠色</summary>
		COL_FRAME,
		/// <summary>PVバー下降色</summary>
		COL_PV_BAR_DOWN,
		/// <summary>PVバー上下降前色</summary>
		COL_PV_BAR_UPDOWN_UP,
		/// <summary>PVバー上下降後色</summary>
		COL_PV_BAR_UPDOWN_DOWN,
		/// <summary>SV目盛付近色</summary>
		COL_SV_TARGET,
		/// <summary>操作量色</summary>
		COL_MV_STATUS,
		/// <summary>最大</summary>
		COLOR_ID_MAX,
	};

	/// <summary>
	/// DETAIL = 0, OPEMARK = 1 and SIM = 2, so BUTTON_ID_MAX is 3.
	/// </summary>
	public enum BUTTON_ID
	{
		/// <summary>詳細ボタン</summary>
		DETAIL,
		/// <summary>操作Ｍボタン</summary>
		OPEMARK,
		/// <summary>シミュボタン</summary>
		SIM,
		/// <summary>最大</summary>
		BUTTON_ID_MAX,
	};

    /// <summary>
    /// FHidden hides the type in the type library. ClassInterfaceType.None generates no class
    /// interface, so COM sees only the implemented event interface.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((short)(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden))]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _DFCMOcxFacePlateEvents_SinkHelper : FCMOCXFACEPLATELib._DFCMOcxFacePlateEvents
    {
		
        public _DFCMOcxFacePlateEvents_DetailClickEventHandler m_DetailClickDelegate = null;

        public _DFCMOcxFacePlateEvents_RemoveOpeMarkEventHandler m_RemoveOpeMarkDelegate = null;

        public _DFCMOcxFacePlateEvents_BitSetEventHandler m_BitSetDelegate = null;

        public _DFCMOcxFacePlateEvents_WordSetEventHandler m_WordSetDelegate = null;

        public _DFCMOcxFacePlateEvents_ModalCheckEventHandler m_ModalCheckDelegate = null;

        public _DFCMOcxFacePlateEvents_ItemOperationEventHandler m_ItemOperationDelegate = null;

        public _DFCMOcxFacePlateEvents_IsRemovableLockoutTagEventHandler m_IsRemovableLockoutTagDelegate = null;

        public _DFCMOcxFacePlateEvents_GetOpeMarkListEventHandler m_GetOpeMarkListDelegate = null;

        public _DFCMOcxFacePlateEvents_UserAuthorityChangeEventHandler m_UserAuthorityChangeDelegate = null;
        /// <summary>
        /// Set to 0 by the constructor; nothing in this class reads or changes it afterwards.
        /// </summary>
        public int m_dwCookie;

        public void DetailClick()
        {
            // With no handler stored, the event is dropped and nothing is raised.
            if (m_DetailClickDelegate != null) m_DetailClickDelegate();
        }
        public void RemoveOpeMark()
        {
            if (m_RemoveOpeMarkDelegate != null) m_RemoveOpeMarkDelegate();
        }
        public void BitSet(string a, string b)
        {
            if (m_BitSetDelegate != null) m_BitSetDelegate(a, b);
        }
        public void WordSet(string a, double b)
        {
            if (m_WordSetDelegate != null) m_WordSetDelegate(a, b);
        }
        /// <summary>
        /// The ref argument passes through to the handler, so a value it writes returns to the
        /// caller. With no handler, the caller's value comes back unchanged.
        /// </summary>
        public void ModalCheck(ref short a)
        {
            if (m_ModalCheckDelegate != null) m_ModalCheckDelegate(ref a);
        }
        public void ItemOperation(string a, ref string b)
        {
            if (m_ItemOperationDelegate != null) m_ItemOperationDelegate(a, ref b);
        }
        public void IsRemovableLockoutTag(ref int a)
        {
            if (m_IsRemovableLockoutTagDelegate != null) m_IsRemovableLockoutTagDelegate(ref a);
        }
        /// <summary>
        /// All five strings are ref, so the handler can fill each one for the caller.
        /// </summary>
        public void GetOpeMarkList(ref string a, ref string b, ref string c, ref string d, ref string e)
        {
            if (m_GetOpeMarkListDelegate != null) m_GetOpeMarkListDelegate(ref a, ref b, ref c, ref d, ref e);
        }
        public void UserAuthorityChange()
        {
            if (m_UserAuthorityChangeDelegate != null) m_UserAuthorityChangeDelegate();
        }

        /// <summary>
        /// Being internal, only code in the same assembly can create a sink.
        /// </summary>
        internal _DFCMOcxFacePlateEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_DetailClickDelegate = null;
            m_RemoveOpeMarkDelegate = null;
            m_BitSetDelegate = null;
            m_WordSetDelegate = null;
            m_ModalCheckDelegate = null;
            m_ItemOperationDelegate = null;
            m_IsRemovableLockoutTagDelegate = null;
            m_GetOpeMarkListDelegate = null;
            m_UserAuthorityChangeDelegate = null;
        }
    }
}
