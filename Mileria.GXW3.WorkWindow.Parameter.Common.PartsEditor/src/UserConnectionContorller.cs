/*
 * Holds one element's user connection settings in two parallel per-slot forms: numbers read from
 * and written to the entity under ENET_UserConnList, and display entries holding switching-request
 * text. The class keeps the two in step across loading, dialog edits, restore-to-default and
 * undo/redo. Initialize must run first: it connects the checker and entity, reads the window info
 * that fixes the slot count, builds that many slots and loads stored values into them.
 * ShowSubWindow and RestoreDefaultValue record OperationData through EventTransfer,
 * RestoreEditOperation replays it, and RegistEditValue writes the numbers back.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections.Generic;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Domain.Managed;


namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ユーザ結線情報パーツ
    /// </summary>
    public class UserConnectionContorller
    {
        #region メンバ変数
        private EntityAccessor m_EntityAccessor;
        /// <summary>
        /// Element whose entity is read and written; also the key for every event fired and
        /// notification registered here.
        /// </summary>
        private ulong m_llElementID;
        private string m_szChildElementName;
        private ushort m_wGroupID;
        private CheckerAccessor m_CheckerAccessor;
        /// <summary>
        /// Set by dialog edits and restore-to-default, cleared only by ApplyEditValue.
        /// </summary>
        private bool m_bModified;
        /// <summary>
        /// Set by ShowSubWindow; RestoreEditOperation uses it to move the cursor back to the user
        /// connection node.
        /// </summary>
        private Control m_ParentControl;

        /// <summary>パラメータ取得指定情報</summary>
        ST_PARAM_CONNECTION_SETTING m_ConnectionSetting;
        
        /// <summary>
        /// Raw per-slot numbers exchanged with the entity, filled by LoadstUserConnectionDataData
        /// and overwritten slot by slot in RegistEditValue, so it must hold at least
        /// dwRegistMaxCount entries before registering.
        /// </summary>
        private List<UInt32> m_stUserConnectgDataList;
        /// <summary>
        /// One 0 per slot; IsDefaultValue compares the current numbers against it.
        /// </summary>
        private List<UInt32> m_stUserConnectDefaultDataList;

        /// <summary>ウィンドウ情報ユーザ結線構造体</summary>
        protected ST_PARAM_WNDINFO_USERCONNECT m_stWndInfo;
        /// <summary>ユーザ結線内部データ</summary>
        protected List<ST_PARAM_USERCONNECT_UINTEGERLIST> m_ulUserConnect = new List<ST_PARAM_USERCONNECT_UINTEGERLIST>();
        /// <summary>
        /// Per-slot numbers that UndoRedoData recomputes from display text; RestoreEditOperation
        /// then refills m_ulUserConnect from these same entries.
        /// </summary>
        private List<ST_PARAM_USERCONNECT_UINTEGERLIST> m_stUserConnectUndoRedoList = new List<ST_PARAM_USERCONNECT_UINTEGERLIST>();

        /// <summary>UIにて使用するパラメータライブラリ参照情報設定群</summary>
        protected List<ST_PARAM_CONNECTION_SETTING> m_ConnectionSettingList = new List<ST_PARAM_CONNECTION_SETTING>();

        /// <summary>ユーザ結線データリスト(UI)</summary>
        protected List<ST_PARAM_USERCONNECT_VIEW> m_UserConnectionDataList = new List<ST_PARAM_USERCONNECT_VIEW>();
        /// <summary>
        /// Default display entry per slot, each holding the ID_82208 text; the redo target of a
        /// restore-to-default.
        /// </summary>
        private List<ST_PARAM_USERCONNECT_VIEW> m_UserConnectionDefaultDataList = new List<ST_PARAM_USERCONNECT_VIEW>();
        /// <summary>
        /// Display entries saved just before a restore-to-default, used as the undo target for that
        /// operation.
        /// </summary>
        private List<ST_PARAM_USERCONNECT_VIEW> m_UndoRedoDataList = new List<ST_PARAM_USERCONNECT_VIEW>();

        protected EventTransfer m_EventTransferInstance;
        #endregion

        #region プロパティ
        /// <summary>ユニット情報アクセス</summary>
        protected EntityAccessor EntityAccessor
        {
            get { return m_EntityAccessor; }
        }

        #endregion

        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">EventTransfer.Instance</param>
        public UserConnectionContorller(EventTransfer EventTransferInstance)
        {
            m_EventTransferInstance = EventTransferInstance;
            m_ConnectionSettingList = new List<ST_PARAM_CONNECTION_SETTING>();

            // Window info starts cleared; Initialize replaces it with the one read for the
            // element's module kind.
            m_stWndInfo = new ST_PARAM_WNDINFO_USERCONNECT();
            m_stWndInfo.Clear();
        }

        /// <summary>
        /// ユーザ結線のダイアログの印刷用PrintDocumentの取得
        /// </summary>
        /// <param name="stDispPatternInfo">印刷プレビュー制御用の情報(印刷用サブドキュメント列取得可否情報格納済み)</param>
        /// <returns>印刷用PrintDocument</returns>
        /// <remarks>
        /// ※ユーザー結線についてのみ独自に印刷処理を実装。ここで返す印刷用PrintDocumentは常にnullになる。
        /// GUIが複雑なため、既存処理に対して並列に実装することになった。
        /// </remarks>
        public virtual PrintDocument GetUserConnectionDialogPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // The base class gives no dialog print document; subclasses may override this.
            return null;
        }

        /// <summary>
        /// ダイアログの破棄
        /// </summary>
        public virtual void DeleteGlobalDevRangeDialog()
        {
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="llElementID">引数1</param>
        /// <param name="szChildElementName">引数2</param>
        /// <param name="wGroupID">引数3</param>
        /// <returns>戻り値</returns>
        public bool Initialize(ulong llElementID, string szChildElementName, ushort wGroupID)
        {
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;
            m_wGroupID = wGroupID;
            // The parent control is only known once ShowSubWindow runs, so it is cleared here.
            m_ParentControl = null;

            // A failed checker or entity connection returns false before any list is touched.
            m_CheckerAccessor = new CheckerAccessor();
            if (!m_CheckerAccessor.ConnectChecker())
            {
                return false;
            }

            m_EntityAccessor = new EntityAccessor();
            if (!m_EntityAccessor.ConnectEntity(llElementID, szChildElementName))
            {
                return false;
            }

            // All lists are replaced rather than cleared, so a second Initialize starts from fresh
            // slots.
            m_ulUserConnect = new List<ST_PARAM_USERCONNECT_UINTEGERLIST>();
            m_stUserConnectUndoRedoList = new List<ST_PARAM_USERCONNECT_UINTEGERLIST>();
            m_stUserConnectgDataList = new List<uint>();
            m_stUserConnectDefaultDataList = new List<uint>();

            // ID_82208 is the text for any slot whose number is not SwitchingRequest.Issue; every
            // slot starts with it.
            string szCurrentConnection = StringResource.Instance.GetString(GXW3StringID.ID_82208);
            m_UserConnectionDataList = new List<ST_PARAM_USERCONNECT_VIEW>();
            m_UndoRedoDataList = new List<ST_PARAM_USERCONNECT_VIEW>();
            m_UserConnectionDefaultDataList = new List<ST_PARAM_USERCONNECT_VIEW>();

            // Must come before the slot loop, since dwRegistMaxCount from the window info sets how
            // many slots are built.
            if (!GetWndInfoUserConnect())
            {
                return false;
            }

            
            // Builds one entry per slot in every list. For example, a dwRegistMaxCount of 4 gives
            // four display entries, four default entries, four zeros and four number objects.
            for(int iCountL1 = 0; iCountL1 < m_stWndInfo.dwRegistMaxCount; iCountL1++ )
            {
                ST_PARAM_USERCONNECT_VIEW stUserConnectionData = new ST_PARAM_USERCONNECT_VIEW();
                stUserConnectionData = new ST_PARAM_USERCONNECT_VIEW();
                stUserConnectionData.szSwitchingRequest = szCurrentConnection;
                m_UserConnectionDataList.Add(stUserConnectionData);
                // ST_PARAM_USERCONNECT_VIEW is a class here, since LoadstUserConnectionDataData
                // later assigns into list items. If so, the current and undo lists start
                // out holding the same object, so changing a field in one list shows in the other
                // until the list is rebuilt with copies.
                ST_PARAM_USERCONNECT_VIEW stDefaultData = new ST_PARAM_USERCONNECT_VIEW();
                stDefaultData.szSwitchingRequest = szCurrentConnection;
                m_UserConnectionDefaultDataList.Add(stDefaultData);
                m_UndoRedoDataList.Add(stUserConnectionData);
                m_stUserConnectDefaultDataList.Add(0);

                // The same number object goes into both m_stUserConnectUndoRedoList and
                // m_ulUserConnect, so until either list is refilled, a change made through one
                // shows in the other.
                ST_PARAM_USERCONNECT_UINTEGERLIST ulIndex = new ST_PARAM_USERCONNECT_UINTEGERLIST();
                ulIndex.ulUserConnect = 0;
                m_stUserConnectUndoRedoList.Add(ulIndex);
                m_ulUserConnect.Add(ulIndex);
            }

            // Stored values are written into the slots built above by index, so this has to follow
            // the loop. If loading fails, Initialize still returns true, but the slots keep their
            // defaults and no connection-setting notification is registered.
            if (!LoadstUserConnectionDataData())
            {
                return true;
            }

            // Registers UpudateConnection for this node, so later changes to the connection
            // setting list reach m_ConnectionSettingList.
            SetNotifyUpdateConnectionList(6120u);

            return true;
        }

        /// <summary>
        /// 指定項目の既定値への復元
        /// </summary>
        /// <param name="operation">引数1</param>
        /// <returns>戻り値</returns>
        public bool RestoreDefaultValue(ref OperationData operation)
        {
            // When every slot already equals its default, no operation is recorded and false is
            // returned.
            if (IsDefaultValue())
            {
                return false;
            }
            
            // The current display entries are kept as the undo target, because the recorded data
            // for this operation holds numbers, not display entries.
            m_UndoRedoDataList.Clear();
            foreach (ST_PARAM_USERCONNECT_VIEW index in m_UserConnectionDataList)
            {
                m_UndoRedoDataList.Add(index);
            }

            List<ST_PARAM_USERCONNECT_VIEW> tInitialData = new List<ST_PARAM_USERCONNECT_VIEW>();
            CopyUserConnectView(ref tInitialData, ref m_UserConnectionDataList);

            // The current list now refers to the default entries themselves, not to copies.
            m_UserConnectionDataList.Clear();
            foreach (ST_PARAM_USERCONNECT_VIEW Data in m_UserConnectionDefaultDataList)
            {
                m_UserConnectionDataList.Add(Data);
            }

            // The before data is a copy of the current numbers; the after data is an empty list,
            // which stands for all slots at default.
            List<ST_PARAM_USERCONNECT_UINTEGERLIST> tInitialDateIndex = new List<ST_PARAM_USERCONNECT_UINTEGERLIST>();
            CopyUserConnect(ref tInitialDateIndex, ref m_ulUserConnect);

            List<ST_PARAM_USERCONNECT_UINTEGERLIST> tDefInitialDateIndex = new List<ST_PARAM_USERCONNECT_UINTEGERLIST>();
            operation.AddData(CreatedefaultEdittingData(ref tInitialDateIndex, ref tDefInitialDateIndex));

            operation.EditGroup = m_wGroupID;
            // An empty number list reads as all-default: IsDefaultValue returns true for it and
            // RegistEditValue writes 0 to every slot.
            m_ulUserConnect.Clear();

            m_bModified = true;
            // Registers the operation for undo, then refreshes the tree status for this element.
            EventTransfer.Instance.FireEvent(m_llElementID, EventType.RegistOperationData, operation);
            EventTransfer.Instance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, new EventParam());

            return true;
        }

        /// <summary>
        /// ユーザ結線の設定を適用する
        /// </summary>
        /// <returns>戻り値</returns>
        public bool ApplyEditValue()
        {
            // Only clears the modified flag; values reach the entity through RegistEditValue.
            m_bModified = false;
            return true;
        }

        /// <summary>
        /// ユーザ結線の設定を登録する
        /// </summary>
        /// <param name="Checker">引数1</param>
        /// <returns>戻り値</returns>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            uint ret = 0;

            // With numbers present, each slot's value is copied into the raw list, so numbers
            // {1,0} over two slots give raw {1,0}. An empty number list, as left by a
            // restore-to-default, writes 0 to every slot.
            if (m_ulUserConnect.Count != 0)
            {
                for (int icountl = 0; icountl < (int)m_stWndInfo.dwRegistMaxCount; icountl++)
                {
                    m_stUserConnectgDataList[icountl] = m_ulUserConnect[icountl].ulUserConnect;

                }
            }
            else
            {
                for (int icountl = 0; icountl < (int)m_stWndInfo.dwRegistMaxCount; icountl++)
                {
                    m_stUserConnectgDataList[icountl] = 0;
                }
            }

            // The whole raw list is written under ENET_UserConnList in one call.
            ret = m_EntityAccessor.SetEditingValue_UIntegerList((uint)NID.ENET_UserConnList, ref m_stUserConnectgDataList);
            return true;
        }

        /// <summary>
        /// 項目における既定値判定
        /// </summary>
        /// <param name="bSubWnd">引数1</param>
        /// <returns>戻り値</returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // An empty number list counts as default. Otherwise slots are compared up to the
            // display list's length, and the first non-zero number ends the check, so numbers
            // {0,1,0} return false at the second slot. bSubWnd does not change the result.
            if (m_ulUserConnect.Count != 0)
            {
                for (int icountl = 0; icountl < m_UserConnectionDataList.Count; icountl++)
                {
                    if (m_stUserConnectDefaultDataList[icountl] != m_ulUserConnect[icountl].ulUserConnect)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 変更が行われているかを取得
        /// </summary>
        public bool IsModified()
        {
            return m_bModified;
        }

        /// <summary>
        /// 項目毎のデータ変更状態を取得
        /// </summary>
        /// <param name="bSubWnd">引数1</param>
        /// <returns>戻り値</returns>
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            // Any slot away from its default shows as WARNING; otherwise the status is NORMAL.
            return (ushort)(IsDefaultValue(bSubWnd) ? EnErrStatus.NORMAL : EnErrStatus.WARNING);
        }

        /// <summary>
        /// ノードIDを管理しているか
        /// </summary>
        /// <param name="dwNodeID">引数1</param>
        /// <returns>戻り値</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // Only the user connection list node belongs to this part.
            if ((uint)NID.ENET_UserConnList == dwNodeID)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 子画面の表示
        /// </summary>
        /// <param name="ParentControl">引数1</param>
        /// <param name="UserConnectionDataContorl">引数2</param>
        public void ShowSubWindow(Control ParentControl, Control UserConnectionDataContorl)
        {
            m_ParentControl = ParentControl;

            // The dialog edits a copy of the display list, so the current list stays unchanged
            // unless OK comes back with a real change.
            List<ST_PARAM_USERCONNECT_VIEW> tInitialData = new List<ST_PARAM_USERCONNECT_VIEW>();
            CopyUserConnectView(ref tInitialData, ref m_UserConnectionDataList);
            

            using (UserConnectionDialog dialog = new UserConnectionDialog())
            {
                dialog.InitializeControl(m_stWndInfo);
                // m_ulUserConnect and m_ConnectionSettingList are passed to the dialog by
                // reference, not as copies.
                switch (dialog.ShowUserConnectDialog(ref tInitialData, ref m_ulUserConnect, ref m_ConnectionSettingList))
                {
                    case DialogResult.OK:
                        // A change means a different length, or any slot whose switching-request
                        // text differs.
                        if (!CompareUserConnectData(ref tInitialData, ref m_UserConnectionDataList))
                        {
                            // Before and after are fresh copies, so the recorded operation shares
                            // no entries with lists that are edited later.
                            List<ST_PARAM_USERCONNECT_VIEW> tInitialData1 = new List<ST_PARAM_USERCONNECT_VIEW>();
                            CopyUserConnectView(ref tInitialData1, ref m_UserConnectionDataList);

                            List<ST_PARAM_USERCONNECT_VIEW> tCurreentDataList = new List<ST_PARAM_USERCONNECT_VIEW>();
                            CopyUserConnectView(ref tCurreentDataList, ref tInitialData);

                            EdittingData edittingData = CreateEdittingData(ref tInitialData1, ref tCurreentDataList);

                            // CopyUserConnectView clears its destination first, so the current
                            // list ends up holding copies of the edited entries.
                            CopyUserConnectView(ref m_UserConnectionDataList, ref tInitialData);
                            m_bModified = true;

                            OperationData operation = new OperationData();
                            operation.AddData(edittingData);
                            // EditorControl and EditGroup tag the operation with this part and its
                            // group.
                            operation.EditorControl = UserConnectionDataContorl;
                            operation.EditGroup = m_wGroupID;
                            EventTransfer.Instance.FireEvent(m_llElementID, EventType.RegistOperationData, operation);
                            EventTransfer.Instance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, new EventParam());
                        }
                        break;

                    case DialogResult.Cancel:
                        break;
                }
            }
        }

        /// <summary>
        /// 編集操作を復元、再適用する
        /// </summary>
        /// <param name="operation">引数1</param>
        public void RestoreEditOperation(OperationData operation)
        {
            foreach (EdittingData EdittingData in operation)
            {
                // The first element of the paste list holds the entire list for this operation.
                // For a restore to defaults it is a numeric list, so the cast gives null and the
                // saved pre-reset view is used for undo, and the default view for redo.
                List<ST_PARAM_USERCONNECT_VIEW> Pasteobject = (EdittingData.GetPasteList(operation.IsUndo) as List<Object>)[0] as List<ST_PARAM_USERCONNECT_VIEW>;
                if (Pasteobject == null)
                {
                    if (operation.IsUndo)
                    {
                        CopyUserConnectView(ref Pasteobject, ref m_UndoRedoDataList);
                    }
                    else
                    {
                        CopyUserConnectView(ref Pasteobject, ref m_UserConnectionDefaultDataList);
                    }
                }

                // The number slots are recomputed from the restored text before the display list
                // is replaced.
                UndoRedoData(Pasteobject);

                // Pasteobject is a separate list, so clearing the current list first does not lose
                // the source.
                m_UserConnectionDataList.Clear();
                CopyUserConnectView(ref m_UserConnectionDataList, ref Pasteobject);
            }

            // m_ulUserConnect is rebuilt from the undo slot objects, so both lists share the same
            // entries again; this also refills it after a restore-to-default left it empty.
            m_ulUserConnect.Clear();
            foreach (ST_PARAM_USERCONNECT_UINTEGERLIST i in m_stUserConnectUndoRedoList)
            {
                m_ulUserConnect.Add(i);
            }

            // Only a SimpleParameterControl parent can move its cursor; with any other parent, or
            // before ShowSubWindow has run, no jump happens.
            SimpleParameterControl parentConteoller = m_ParentControl as SimpleParameterControl;
            if (parentConteoller != null)
            {
                parentConteoller.JumpCursorByNode((uint)NID.ENET_UserConnList);
            }
        }
        #region ローカル関数

        /// <summary>
        /// ユーザ結線データデータの設定
        /// </summary>
        /// <returns>戻り値</returns>
        private bool LoadstUserConnectionDataData()
        {
            new ST_PARAM_USERCONNECT_UINTEGERLIST();
            uint ret;
            // Reads the stored per-slot numbers, replacing the raw list, then the connection
            // settings; either failure returns false before any slot changes.
            ret = m_EntityAccessor.GetEditingValue_UIntegerList((uint)NID.ENET_UserConnList, out m_stUserConnectgDataList);
            if (ret != ParamErr.Success)
            {
                return false;
            }
            ret = m_EntityAccessor.GetEditingValue_ConnectionSetting((uint)NID.ENET_ConnectionSetting, ref m_ConnectionSettingList);
            if (ret != ParamErr.Success)
            {
                return false;
            }
            // Each slot gets the stored number and the matching text: SwitchingRequest.Issue shows
            // ID_82209, and anything else ID_82208. The stored list must hold at least
            // dwRegistMaxCount entries.
            for (int iCount = 0; iCount < m_stWndInfo.dwRegistMaxCount; iCount++)
            {
                // Because the slot object is shared, this also sets the matching entry of
                // m_stUserConnectUndoRedoList.
                m_ulUserConnect[iCount].ulUserConnect = m_stUserConnectgDataList[iCount];
                m_UserConnectionDataList[iCount].szSwitchingRequest = (m_stUserConnectgDataList[iCount] == (uint)SwitchingRequest.Issue) ? StringResource.Instance.GetString(GXW3StringID.ID_82209)
                                                                                                                                                 : StringResource.Instance.GetString(GXW3StringID.ID_82208);
            }
            return true;
        }
        /// <summary>
        /// ユーザ結線データリストの比較
        /// </summary>
        /// <param name="stInitialData1">引数1</param>
        /// <param name="stInitialData2">引数2</param>
        /// <returns>戻り値</returns>
        private bool CompareUserConnectData(ref List<ST_PARAM_USERCONNECT_VIEW> stInitialData1, ref List<ST_PARAM_USERCONNECT_VIEW> stInitialData2)
        {
            // Only length and switching-request text are compared; the method returns true when
            // both match.
            if (stInitialData1.Count != stInitialData2.Count)
            {
                return false;
            }

            for (int iCount = 0; iCount < stInitialData1.Count; iCount++)
            {
                if (stInitialData1[iCount].szSwitchingRequest != stInitialData2[iCount].szSwitchingRequest)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// ユーザ結線構造体リストをコピー
        /// </summary>
        /// <param name="stDesList">引数1</param>
        /// <param name="stSrcList">引数2</param>
        /// <returns>戻り値</returns>
        protected void CopyUserConnectView(ref List<ST_PARAM_USERCONNECT_VIEW> stDesList, ref List<ST_PARAM_USERCONNECT_VIEW> stSrcList)
        {
            // Makes new entries carrying only szSwitchingRequest, so later edits to one list do
            // not show in the other. A null destination gets a new list, and the destination is
            // cleared first, so source and destination must be different lists.
            if (stDesList == null)
            {
                stDesList = new List<ST_PARAM_USERCONNECT_VIEW>();
            }
            stDesList.Clear();
            foreach (ST_PARAM_USERCONNECT_VIEW SrcData in stSrcList)
            {
                ST_PARAM_USERCONNECT_VIEW DesData = new ST_PARAM_USERCONNECT_VIEW();
                {
                    DesData.szSwitchingRequest = SrcData.szSwitchingRequest;
                }
                stDesList.Add(DesData);
            }
            return;
        }


        /// <summary>
        /// ユーザ結線構造体をコピー
        /// </summary>
        /// <param name="stDesList">引数1</param>
        /// <param name="stSrcList">引数2</param>
        /// <returns>戻り値</returns>
        private void CopyUserConnect(ref List<ST_PARAM_USERCONNECT_UINTEGERLIST> stDesList, ref List<ST_PARAM_USERCONNECT_UINTEGERLIST> stSrcList)
        {
            // Same pattern for number slots: new objects holding only ulUserConnect.
            if (stDesList == null)
            {
                stDesList = new List<ST_PARAM_USERCONNECT_UINTEGERLIST>();
            }
            stDesList.Clear();
            foreach (ST_PARAM_USERCONNECT_UINTEGERLIST SrcData in stSrcList)
            {
                ST_PARAM_USERCONNECT_UINTEGERLIST DesData = new ST_PARAM_USERCONNECT_UINTEGERLIST();
                {
                    DesData.ulUserConnect = SrcData.ulUserConnect;
                }
                stDesList.Add(DesData);
            }
            return;
        }


        /// <summary>
        /// Undo、Redo用データの設定
        /// </summary>
        /// <param name="ststUserConnectionDataList">引数1</param>
        /// <returns>戻り値</returns>
        public void UndoRedoData(List<ST_PARAM_USERCONNECT_VIEW> ststUserConnectionDataList)
        {
            // Turns each display text back into a number: the ID_82209 text becomes
            // SwitchingRequest.Issue and any other text No_Issue. The list must be no longer than
            // m_stUserConnectUndoRedoList, and an empty list leaves the slots unchanged.
            if (ststUserConnectionDataList.Count != 0)
            {
                for (int iCount = 0; iCount < ststUserConnectionDataList.Count; iCount++)
                {
                    m_stUserConnectUndoRedoList[iCount].ulUserConnect = (uint)((ststUserConnectionDataList[iCount].szSwitchingRequest == StringResource.Instance.GetString(GXW3StringID.ID_82209)) ? (uint)SwitchingRequest.Issue : (uint)SwitchingRequest.No_Issue);
                }
            }
        }

        /// <summary>
        /// 表示情報取得
        /// </summary>
        /// <returns>戻り値</returns>
        private bool GetWndInfoUserConnect()
        {
            string szModulekind1Str = "";
            string szModulekind2Str = "";
            string szModulekindStr = "";
            if (!EntityAccessor.GetModuleKindStr(m_llElementID, ref szModulekind1Str, ref szModulekind2Str))
            {
                return false;
            }

            // The two module kind strings are joined to form the window info key; for example,
            // parts "X" and "Y" look up "XY".
            szModulekindStr = szModulekind1Str + szModulekind2Str;
            ParameterDataAccessor prmDataAccessor = new ParameterDataAccessor();
            if (!prmDataAccessor.ConnectParameterData(m_llElementID))
            {
                return false;
            }
            // On success m_stWndInfo is replaced, which sets dwRegistMaxCount for Initialize.
            if (!prmDataAccessor.GetWndInfo_UserConnect(szModulekindStr, out m_stWndInfo))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// UIコントロールで飼育するデータがノード更新時通知を受け取る設定を行う
        /// </summary>
        /// <param name="nodeID">引数1</param>
        public void SetNotifyUpdateConnectionList(uint nodeID)
        {
            // The delegate captures nodeID and forwards it, with the event arguments, to
            // UpudateConnection.
            m_EventTransferInstance.SetNotify(m_llElementID, nodeID, delegate(ParamEventArgs arg)
            {
                UpudateConnection(nodeID, arg);
            });
        }

        /// <summary>
        /// パラメータ参照情報設定構造体リストを受け取り、保持する
        /// </summary>
        /// <param name="nodeID">引数1</param>
        /// <param name="args">引数2</param>
        public void UpudateConnection(ulong nodeID, ParamEventArgs args)
        {
            // Rebuilds m_ConnectionSettingList from the event's intermediate parameter: it clears
            // the list, reads the size, then fetches each entry by index. A size of 3, for
            // example, gives GetAtData calls at 0, 1 and 2.
            CGCParam_IntermediateParam_ConnectionSetting Intermediate = args.IntParam as CGCParam_IntermediateParam_ConnectionSetting;

            m_ConnectionSettingList.Clear();

            uint retValue;
            uint retSize = 0;
            retValue = Intermediate.GetListSize(ref retSize);
            
            for(uint uiCountL1 = 0;uiCountL1 < retSize ; uiCountL1++)
            {
                // Each entry passes through the m_ConnectionSetting field before it is added.
                retValue = Intermediate.GetAtData(uiCountL1, ref m_ConnectionSetting);

                m_ConnectionSettingList.Add(m_ConnectionSetting);
            }

        }

        /// <summary>
        /// 編集ビット情報を生成する
        /// </summary>
        /// <param name="before">引数1</param>
        /// <param name="after">引数2</param>
        /// <returns>戻り値</returns>
        private EdittingData CreateEdittingData(ref List<ST_PARAM_USERCONNECT_VIEW> before, ref List<ST_PARAM_USERCONNECT_VIEW> after)
        {
            // Before and after each hold one element, the whole display list, which
            // RestoreEditOperation reads back as element 0.
            EdittingData edittingData = new EdittingData();
            edittingData.BeforeListData = new List<object>();
            edittingData.AfterListData = new List<object>();

            edittingData.BeforeListData.Add(before);
            edittingData.AfterListData.Add(after);

            return edittingData;
        }
        /// <summary>
        /// 編集ビット情報を生成する
        /// </summary>
        /// <param name="before">引数1</param>
        /// <param name="after">引数2</param>
        /// <returns>戻り値</returns>
        private EdittingData CreatedefaultEdittingData(ref List<ST_PARAM_USERCONNECT_UINTEGERLIST> before, ref List<ST_PARAM_USERCONNECT_UINTEGERLIST> after)
        {
            // Same shape with number lists; RestoreEditOperation's cast to display lists gives
            // null for these, which sends it to the saved or default display lists.
            EdittingData edittingData = new EdittingData();
            edittingData.BeforeListData = new List<object>();
            edittingData.AfterListData = new List<object>();

            edittingData.BeforeListData.Add(before);
            edittingData.AfterListData.Add(after);

            return edittingData;
        }
        #endregion

        #endregion
    }
}
