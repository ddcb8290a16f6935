/*
 * Keeps the channel items of one parameter element grouped by node ID, each node holding a list
 * addressed by a 1-based value index, and runs cross-item checks over them. Values are read back
 * as strings with the unit text stripped, or converted to integers. CheckAll and CheckGroup walk
 * the stored items and call CheckItem, which does real work only for the unit kind
 * "HighSpeedIO12001" while the item controller's GetAddHighSpeed returns false; it then checks the
 * four positioning-method nodes against each other's values and the values of their neighbouring
 * nodes. On a failure the item is flagged, ErrorClear and PopUpItem events are fired through
 * EventTransfer.Instance for the element (and item ID, when one is set), and a modal error box is
 * shown. ElementID, UnitKind and ItemID are read at check time, so they choose both the rule set
 * and the event target.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 項目関連チェッククラス.
    /// </summary>
    public class ParameterChannelItemRefChecker:Dictionary<uint, List<ParameterChannelItemInfo>>
    {
        
		/// <summary>
		/// Element ID.
		/// </summary>
		protected UInt64 m_llElementID;

		/// <summary>
		/// ユニット種別.
		/// </summary>
		protected string m_szUnitKind;
	
		/// <summary>
		/// Item ID.
		/// </summary>
		protected string m_szItemID;

        /// <summary>
        /// ItemController.
        /// </summary>
        private ParameterChannelItemController m_ItemController;

        private const UInt32 HSIOPositioningTotalCol = 11;

        private const UInt32 HSIOControlsysRelPos = 0;

        private const UInt32 HSIOInterpolationForShaft = 1;

        private const UInt32 HSIOPositioningNodeIDTotal = 1101;

        private const string DeviceMark = "mark";

        private const string DeviceNum = "num";

        private const UInt32 HSCountCompareTotalCol = 10;
        private const UInt32 HSCountComparetiveCategory = 3;
        private const UInt32 HSCountComparison2SpecValue = 8;
        private const UInt32 HSCountCom2SpecComcate = 5;

        protected const UInt32 HSIOPosDataNodeIDCount = 1101;
        protected const UInt32 HSIOPosotionData1 = 0;
        protected const UInt32 HSIOPosotionData2 = 1;
        protected const UInt32 HSIOPosotionData3 = 2;
        protected const UInt32 HSIOPosotionData4 = 3;

		/// <summary>
		/// イベントトランスファーインスタンス
		/// </summary>
		protected EventTransfer m_EventTransferInstance;

        /// <summary>
        /// 項目関連チェッククラスコンストラクタ.
        /// </summary>
        public ParameterChannelItemRefChecker( ParameterChannelItemController ItemController,
                                                EventTransfer EventTransferInstance )
        {
            // The controller is consulted at check time through GetAddHighSpeed, so a null
            // controller makes a HighSpeedIO12001 check throw NullReferenceException.
            m_ItemController = ItemController;
			m_EventTransferInstance = EventTransferInstance;
			// With these starting values CheckItem passes every item, because the unit kind is not
			// "HighSpeedIO12001", and error events go to the element-only FireEvent overloads.
			m_llElementID = 0;
			m_szUnitKind = "";
			m_szItemID = "";
        }

		/// <summary>
		/// Element ID.
		/// </summary>
		public UInt64 ElementID
		{
			// Read as the event target by UpdateItemRefError and JumpToRefErrorItem; the setter
			// does no validation.
			set { m_llElementID = value; }
			get { return m_llElementID; }
		}
		
		/// <summary>
		/// ユニット種別.
		/// </summary>
		public string UnitKind
		{
			// CheckItem compares this exactly, case-sensitive, with "HighSpeedIO12001"; any other
			// value makes every CheckItem call return true.
			set { m_szUnitKind = value; }
			get { return m_szUnitKind; }
		}

		/// <summary>
		/// Item ID.
		/// </summary>
		public string ItemID
		{
			// Must be empty or parse as a UInt32: the error paths pass it to Convert.ToUInt32,
			// which throws FormatException otherwise, and an empty ID makes them use the
			// element-only event overloads.
			set { m_szItemID = value; }
			get { return m_szItemID; }
		}

		/// <summary>
		/// Node IDの選択肢により取得する.
		/// </summary>
		/// <returns>Node IDの選択肢の値</returns>
		public UInt32 GetItemValueSelectID( UInt32 dwNodeID, UInt32 dwValueIndex )
		{
			// Starts at 0, so the result stays 0 if GetValueSelectID leaves the ref argument
			// unchanged; the lookup uses the same 1-based mapping as the two-key indexer.
			UInt32 dwItemvalueSelectID = 0;
            this[dwNodeID, dwValueIndex].GetValueSelectID(ref dwItemvalueSelectID);
			return dwItemvalueSelectID;
		}

        /// <summary>
        /// Node IDの値を取得する.
        /// </summary>
        /// <returns>Node IDの値</returns>
        public UInt32 GetItemValueUInteger( UInt32 dwNodeID, UInt32 dwValueIndex )
        {
            string strValue = "";
			ParameterChannelItemInfo item = this[dwNodeID, dwValueIndex];
            item.GetValueString(ref strValue);
			// Removes every occurrence of the unit text and trims, e.g. "250 ms" with UnitStr "ms"
			// becomes "250" and converts to 250; text that is not an integer in UInt32 range makes
			// Convert.ToUInt32 throw.
			if (!item.UnitStr.Equals(""))
			{
				strValue = strValue.Replace( item.UnitStr, "" ).Trim();
			}
            return Convert.ToUInt32(strValue);
        }

        /// <summary>
        /// 戻り値：指定位置Node IDの整数値を戻す
        /// </summary>
        /// <param name="dwNodeID">Node ID</param>
        public int GetItemValueInteger( UInt32 dwNodeID, UInt32 dwValueIndex )
        {
            // Uses the unit-stripped string from GetItemValueString, so "-5 mm" with UnitStr "mm"
            // yields -5; non-numeric text throws FormatException and values outside Int32 throw
            // OverflowException.
            return Convert.ToInt32(GetItemValueString(dwNodeID, dwValueIndex));
        }
        /// <summary>
        /// 戻り値：指定位置Node IDの値を戻す
        /// </summary>
        /// <param name="dwNodeID">Node ID</param>
        public string GetItemValueString( UInt32 dwNodeID, UInt32 dwValueIndex )
        {
            string strValue = "";
			ParameterChannelItemInfo item = this[dwNodeID, dwValueIndex];
            item.GetValueString(ref strValue);
			// An item without unit text is returned exactly as GetValueString produced it,
			// untrimmed; with a unit, every occurrence is removed and surrounding whitespace
			// trimmed. The checks compare this result with resource strings, so the stripping
			// decides whether a value matches.
			if (!item.UnitStr.Equals(""))
			{
				strValue = strValue.Replace(item.UnitStr,"").Trim();
			}
            return strValue;
        }
        /// <summary>
        /// 全項目のチェック 
        /// </summary>
        /// <returns>エラーが発生した場合、false;エラーが発生していない場合、true。</returns>
        public bool CheckAll()
        {
            // Visits nodes in dictionary enumeration order and each node's items in insertion
            // order, returning false at the first failing item, so one call shows at most one
            // error box.
            foreach (UInt32 dwNodeID in Keys)
            {
                List<ParameterChannelItemInfo> itemList = base[dwNodeID];
                
                foreach (ParameterChannelItemInfo item in itemList)
                {
                    // The check looks the item up again by its own NodeID and ValueIndex through
                    // the 1-based indexer; ValueIndex is narrowed to UInt16 before being widened
                    // back to UInt32.
                    if (!CheckItem(item.NodeID, true,(UInt16)item.ValueIndex))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 全項目のチェック 
        /// </summary>
        /// <returns>エラーが発生した場合、false;エラーが発生していない場合、true。</returns>
        public bool CheckGroup( UInt16 wGroupID )
        {
            // Same walk as CheckAll, but items whose GroupID differs from wGroupID are skipped; if
            // no item matches, the result is true.
            foreach (UInt32 dwNodeID in Keys)
            {
                List<ParameterChannelItemInfo> itemList = base[dwNodeID];

                foreach (ParameterChannelItemInfo item in itemList)
                {
                    if (item.GroupID == wGroupID)
                    {
                        if (!CheckItem(item.NodeID, true,(UInt16)item.ValueIndex))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// 項目間関連チェック
        /// </summary>
        /// <param name="dwNodeID">チェックされるNode ID</param>
		/// <param name="szInputString">入力された文字列</param>
        /// <param name="bShowErrMsg">エラーメッセージを表示するどうか判定する</param>
        /// <returns>エラーが発生した場合、false;エラーが発生していない場合、true。</returns>
        public bool CheckItemInput(UInt32 dwNodeID, ref string szInputString, bool bShowErrMsg,UInt32 dwValueIndex)
        {
            // Both the unregistered-or-invalid branch and the fall-through return true, so this
            // method reports success for every input and leaves szInputString unchanged.
            if (!this.ContainsKey(dwNodeID,dwValueIndex) || false == this[dwNodeID,dwValueIndex].ItemValid)
            {
                return true;
            }

            return true;
        }

        /// <summary>
        /// ItemControllerに管理されるかどうか判定する
        /// </summary>
        /// <param name="dwNodeID">判定Node</param>
        public bool ContainsKey( UInt32 dwNodeID, UInt32 dwValueIndex )
        {
            if (!base.ContainsKey(dwNodeID))
            {
                return false;
            }

            // Accepts value indexes 0 through Count, matching the indexer's 1-based mapping: for a
            // node with 3 items, indexes 0 to 3 pass (3 reads element [2]) and 4 fails. The Int64
            // cast only widens the index for comparison with Count.
            if ((Int64)dwValueIndex > base[dwNodeID].Count)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 戻り値：指定位置Nodeの値
        /// </summary>
        /// <param name="dwNodeID">Node</param>
        public ParameterChannelItemInfo this[UInt32 dwNodeID, UInt32 dwValueIndex]
        {
            get
			{
				// Value indexes are 1-based with 0 treated like 1: index 0 or 1 reads element [0],
				// index 3 reads element [2]. An unknown node throws KeyNotFoundException and an
				// index past Count throws ArgumentOutOfRangeException; ContainsKey(node, index)
				// tests both beforehand.
				int nIndex = (int)dwValueIndex;
				if (0 < dwValueIndex)
				{
					nIndex--;
				}
				return base[dwNodeID][nIndex];
			}
		}

        /// <summary>
        /// 戻り値：指定位置Nodeの値
        /// </summary>
        /// <param name="dwNodeID">Node</param>
        public ParameterChannelItemInfo this[UInt32 dwNodeID]
        {
            get
            {
				// Returns the first item added for the node, the same element as this[node, 0] or
				// this[node, 1]; an unknown node throws KeyNotFoundException.
				return base[dwNodeID][0];
			}
        }

        /// <summary>
        /// Addメソッドのオーバーロード
        /// </summary>
        /// <param name="dwNodeID"></param>
        /// <param name="item"></param>
        public void Add(UInt32 dwNodeID, ParameterChannelItemInfo item)
        {
            // Items under one node are appended in call order, which fixes their 1-based value
            // index: the first item added is index 1, the second index 2. Duplicates are not
            // detected, and every list created here holds at least one item, which the single-key
            // indexer relies on.
            if (this.ContainsKey(dwNodeID))
            {
                List<ParameterChannelItemInfo> itemslist = base[dwNodeID];
                itemslist.Add(item);
            }
            else
    		{
                List<ParameterChannelItemInfo> itemslist =  new List<ParameterChannelItemInfo>();
                itemslist.Add(item);
                base.Add(dwNodeID, itemslist);
            }
		}

		/// <summary>
		/// どう制御許可のNodeを処理する.
		/// </summary>
		/// <param name="dwNodeID">NodeID</param>
		/// <param name="strValue">Node値</param>
		/// <param name="bModified"></param>
        public void SetNodeIDValue(UInt32 dwNodeID, string strValue, bool bModified)
		{
            // Unknown nodes are ignored; every item of a known node, whatever its value index,
            // receives the same string, and each call passes true as the second argument.
            if (this.ContainsKey(dwNodeID))
            {
                List<ParameterChannelItemInfo> itemslist = base[dwNodeID];
				foreach (ParameterChannelItemInfo item in itemslist)
				{
                    item.SetValueString(strValue,true);
				}
            }
		}

        /// <summary>
        /// エラーがあるかどうか判定する
        /// </summary>
        /// <param name="dwNodeID">判定Node</param>
        /// <param name="dwValueIndex">ValueIndex</param>
        /// <param name="bShowErrMsg">エラーメッセージを表示するどうか判定する</param>
        /// <returns>エラーが発生した場合、false;エラーが発生していない場合、true。</returns>
		public bool CheckItem( UInt32 dwNodeID, bool bShowErrMsg, UInt32 dwValueIndex )
		{
			// A node not registered at that index, or whose item is not ItemValid, passes
			// immediately unless the unit kind is "HighSpeedIO12001"; for that unit kind the code
			// goes on to the device check.
			if (!this.ContainsKey(dwNodeID,dwValueIndex) || false == this[dwNodeID,dwValueIndex].ItemValid)
			{
                if ("HighSpeedIO12001" != m_szUnitKind)
                {
                    return true;
                }
			}

            bool bResult = true;

            // Only "HighSpeedIO12001" has item-relation rules here, and they run only while the
            // controller's GetAddHighSpeed returns false; every other combination returns true.
            // The current value is read through GetItemValueString, so its unit text is stripped,
            // and error display is always requested whatever bShowErrMsg says.
            if (m_szUnitKind == "HighSpeedIO12001")
            {
                if (m_ItemController.GetAddHighSpeed() == false)
                {
                    bResult = CheckItemInputHighSpeedIODevice(dwNodeID, GetItemValueString(dwNodeID,dwValueIndex), true,dwValueIndex);
                }                
            }
            else
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// 高速IO制御ユニットブリック機器項目間関連チェック
		/// 制御方式項目1；
		/// 入力エラーが発生したら、エラーを通知するメッセージを出す；
		/// 入力したNodeを参加してエラーが起こらなかったら、チェック済み状態にする
		/// </summary>
        /// <param name="dwNodeID">チェックされるNode ID</param>
		/// <param name="szInputString">入力された文字列</param>
		/// <param name="bShowErrMsg">エラーメッセージを表示するどうか判定する</param>
        /// <param name="dwValueIndex">ValueIndex</param>
        /// <returns>エラーが発生した場合、false;エラーが発生していない場合、true。</returns>
        public bool CheckItemInputHighSpeedIODevice(UInt32 dwNodeID, string szInputString, bool bShowErrMsg, UInt32 dwValueIndex)
        {
            // Clears the item's error flag first so a check that now passes leaves no earlier
            // error mark behind.
            this[dwNodeID, dwValueIndex].ItemError = false;

            bool bResult = true;
			string szErrMsg = "";

            // Only the four positioning-method nodes have a rule; any other node keeps bResult
            // true.
            if (CheckIsPosControlWay(dwNodeID))
            {
                bResult = CheckItemPosControlWay(dwNodeID, szInputString, ref szErrMsg, dwValueIndex);
            }

            if (bResult == false)
            {
                // When bShowErrMsg is false a failure is only returned: the item's error flag
                // stays cleared and no event or message box appears.
                if(bShowErrMsg)
                {
                    this[dwNodeID, dwValueIndex].ItemError = true;
                    ShowItemRefError(dwNodeID, szErrMsg);
                }
            }
            return bResult;
        }

        /// <summary>
        /// 位置决定方式の項目か下
        /// </summary>
        /// <param name="dwNodeID">チェックされるNode ID</param>
        /// <returns></returns>
        public bool CheckIsPosControlWay(UInt32 dwNodeID)
        {
            bool bResult = false;

            // The four positioning-method nodes, 11 apart; CheckPosControlWay1 to 4 read each
            // one's value and the value of the node directly above it (ID + 1) as its
            // szBetTimeCol, e.g. 14882 and 14883.
            if (14871 == dwNodeID || 14882 == dwNodeID || 14893 == dwNodeID || 14904 == dwNodeID)
            {
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// エラーメッセージの表示
        /// </summary>
        /// <param name="dwNodeID">チェックされるNode ID</param>
        /// <param name="szErrMsg">表示エラーメッセージ</param>
        public void ShowItemRefError(UInt32 dwNodeID, string szErrMsg)
        {
            // 選択したノードのエラーフラグをセット
            UpdateItemRefError();
            // 該当項目にジャンプ
            JumpToRefErrorItem(dwNodeID);
            // エラーメッセージを表示
            ShowItemRefErrorMsg(szErrMsg);
        }

        /// <summary>
        /// エラー状態の更新
        /// </summary>
        public void UpdateItemRefError()
        {
            // An empty ItemID uses the element-only FireEvent overload; otherwise ItemID must
            // parse as UInt32 or Convert.ToUInt32 throws before this event fires. ErrorClear goes
            // through the shared EventTransfer.Instance with a default parameter.
            if (m_szItemID.Equals(""))
            {
                EventTransfer.Instance.FireEvent(m_llElementID, EventType.ErrorClear, default(EventParam));
                return;
            }
            EventTransfer.Instance.FireEvent(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.ErrorClear, default(EventParam));
        }

        /// <summary>
        /// エラーメッセージの表示
        /// </summary>
        /// <param name="szErrMsg">表示エラーメッセージ</param>
        public void ShowItemRefErrorMsg(string szErrMsg)
        {
            // MessageBoxのタイトル
            string strTitle = StringResource.Instance.GetString(GXW3StringID.PopupTitle_Error);
            // エラー情報の表示
            MessageBox.Show(szErrMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 該当項目にジャンプ
        /// </summary>
        /// <param name="dwNodeID">チェックされるNode ID</param>
        public void JumpToRefErrorItem(UInt32 dwNodeID)
        {
            // dwParam1 carries the node to pop up; the item-ID handling matches
            // UpdateItemRefError, including the UInt32 parse.
            ParamEventArgs eventArgs = new ParamEventArgs();
            eventArgs.dwParam1 = dwNodeID;
            if (m_szItemID.Equals(""))
            {
                EventTransfer.Instance.FireEvent(m_llElementID, EventType.PopUpItem, eventArgs);
                return;
            }

            EventTransfer.Instance.FireEvent(m_llElementID, Convert.ToUInt32(m_szItemID),EventType.PopUpItem, eventArgs);
        }

        /// <summary>
        /// 位置决定方式1項目間関連チェック
        /// </summary>
        /// <param name="dwNodeID">チェックされるNode ID</param>
		/// <param name="szInputString">入力された文字列</param>
        /// <param name="szErrMsg">ref返却エラーメッセージ</param>
        /// <returns>エラーが発生した場合、false;エラーが発生していない場合、true。</returns>
        private bool CheckPosControlWay1(UInt32 dwNodeID, string szInputString, ref string szErrMsg,UInt32 dwValueIndex)
        {
            bool bResult = true;
            string szTarget = "";
            string szBetTimeCol = "";
            string szBaseControWay = "";
            string szBaseControWay2 = "";
            string szBaseControWay3 = "";
            string szBaseControWay4 = "";
            string szBetTimeCol2 = "";
            string szBetTimeCol4 = "";

            szTarget = szInputString;

            // The rule applies only when the node's new value equals the resource text
            // HighSpeedIO12001_Mix_BaseControWay5 or _BaseControWay6; any other value passes
            // without further reads.
            if (StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_Mix_BaseControWay5) == szTarget
                    || StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_Mix_BaseControWay6) == szTarget)
            {
                // Reads this node's own neighbour value (node 14872) and, for the other three
                // nodes 14882, 14893 and 14904, their values and neighbour values (ID + 1). The
                // names are not in node order: szBaseControWay4 holds node 14883, the neighbour of
                // 14882.
                szBetTimeCol = GetItemValueString(dwNodeID + 1, dwValueIndex);
                szBaseControWay = GetItemValueString(14882, dwValueIndex);
                szBaseControWay2 = GetItemValueString(14893, dwValueIndex);
                szBaseControWay3 = GetItemValueString(14904, dwValueIndex);
                szBaseControWay4 = GetItemValueString(14882 + 1, dwValueIndex);
                szBetTimeCol2 = GetItemValueString(14893 + 1, dwValueIndex);
                szBetTimeCol4 = GetItemValueString(14904 + 1, dwValueIndex);


                // First test: the szBetTimeCol value picks one of four slots (TipMark1 to 4, in
                // node order 14871, 14882, 14893, 14904) and fails if that node's value is method
                // 5 or 6; this node's own slot gets an empty string instead of its value. E.g.
                // szBetTimeCol = TipMark2 and node 14882 = BaseControWay6 gives the conflict
                // message.
                if (!CheckBetTimeCtl(szBetTimeCol, "", szBaseControWay, szBaseControWay2, szBaseControWay3))
                {
                    bResult = false;
                    szErrMsg = StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_MixBaseControWayConflict);
                }
                else
                {
                    // Second test, over each ordered pair (A, B) of the other three nodes: fails
                    // when A is method 1 or 2, B is method 5 or 6, and B's neighbour value equals
                    // this node's szBetTimeCol. The fourth argument is always B's neighbour, e.g.
                    // pair (14882, 14893) passes node 14894.
                    if (!CheckBaseControlWayOpp(szBetTimeCol, szBaseControWay, szBaseControWay2, szBetTimeCol2)
                        || !CheckBaseControlWayOpp(szBetTimeCol, szBaseControWay, szBaseControWay3, szBetTimeCol4)
                        || !CheckBaseControlWayOpp(szBetTimeCol, szBaseControWay2, szBaseControWay, szBaseControWay4)
                        || !CheckBaseControlWayOpp(szBetTimeCol, szBaseControWay2, szBaseControWay3, szBetTimeCol4)
                        || !CheckBaseControlWayOpp(szBetTimeCol, szBaseControWay3, szBaseControWay, szBaseControWay4)
                        || !CheckBaseControlWayOpp(szBetTimeCol, szBaseControWay3, szBaseControWay2, szBetTimeCol2))
                    {
                        bResult = false;
                        szErrMsg = StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_MixBaseControWayConflict);
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// 位置决定方式2項目間関連チェック
        /// </summary>
        /// <param name="dwNodeID">チェックされるNode ID</param>
        /// <param name="szInputString"></param>
        /// <param name="szErrMsg"></param>
        /// <returns></returns>
        private bool CheckPosControlWay2(UInt32 dwNodeID, string szInputString, ref string szErrMsg,UInt32 dwValueIndex)
        {
            bool bResult = true;
            string szTarget = "";
            string szBetTimeCol = "";
            string szBaseControWay = "";
            string szBaseControWay2 = "";
            string szBaseControWay3 = "";
            string szBaseControWay4 = "";
            string szBetTimeCol1 = "";
            string szBetTimeCol4 = "";

            szTarget = szInputString;
            // Same rule as CheckPosControlWay1 seen from node 14882: its own slot, the second, is
            // left empty in CheckBetTimeCtl and the pairs are built from nodes 14871, 14893 and
            // 14904.
            if (StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_Mix_BaseControWay5) == szTarget
                    || StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_Mix_BaseControWay6) == szTarget)
            {
                szBetTimeCol = GetItemValueString(dwNodeID + 1, dwValueIndex);
                szBaseControWay = GetItemValueString(14871, dwValueIndex);
                szBaseControWay2 = GetItemValueString(14893, dwValueIndex);
                szBaseControWay3 = GetItemValueString(14904, dwValueIndex);
                // szBaseControWay4 holds node 14872 (neighbour of 14871), szBetTimeCol1 node 14894
                // and szBetTimeCol4 node 14905; each is paired below with the node it belongs to.
                szBaseControWay4 = GetItemValueString(14871 + 1, dwValueIndex);
                szBetTimeCol1 = GetItemValueString(14893 + 1, dwValueIndex);
                szBetTimeCol4 = GetItemValueString(14904 + 1, dwValueIndex);

                if (!CheckBetTimeCtl(szBetTimeCol, szBaseControWay, "", szBaseControWay2, szBaseControWay3))
                {
                    bResult = false;
                    szErrMsg = StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_MixBaseControWayConflict);
                }
                else
                {
                    if (!CheckBaseControlWayOpp(szBetTimeCol, szBaseControWay, szBaseControWay2, szBetTimeCol1)
                        || !CheckBaseControlWayOpp(szBetTimeCol, szBaseControWay, szBaseControWay3, szBetTimeCol4)
                        || !CheckBaseControlWayOpp(szBetTimeCol, szBaseControWay2, szBaseControWay, szBaseControWay4)
                        || !CheckBaseControlWayOpp(szBetTimeCol, szBaseControWay2, szBaseControWay3, szBetTimeCol4)
                        || !CheckBaseControlWayOpp(szBetTimeCol, szBaseControWay3, szBaseControWay, szBaseControWay4)
                        || !CheckBaseControlWayOpp(szBetTimeCol, szBaseControWay3, szBaseControWay2, szBetTimeCol1))
                    {
                        bResult = false;
                        szErrMsg = StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_MixBaseControWayConflict);
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// 位置决定方式3項目間関連チェック
        /// </summary>
        /// <param name="dwNodeID">チェックされるNode ID</param>
        /// <param name="szInputString"></param>
        /// <param name="szErrMsg"></param>
        /// <returns></returns>
        private bool CheckPosControlWay3(UInt32 dwNodeID, string szInputString, ref string szErrMsg,UInt32 dwValueIndex)
        {
            bool bResult = true;
            string szTarget = "";
            string szBetTimeCol = "";
            string szBaseControWay = "";
            string szBaseControWay2 = "";
            string szBaseControWay3 = "";
            string szBaseControWay4 = "";
            string szBetTimeCol1 = "";
            string szBetTimeCol2 = "";

            szTarget = szInputString;

            // Same rule from node 14893: the third slot of CheckBetTimeCtl is left empty, and the
            // pairs use nodes 14871, 14882 and 14904.
            if (StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_Mix_BaseControWay5) == szTarget
                    || StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_Mix_BaseControWay6) == szTarget)
            {
                szBetTimeCol = GetItemValueString(dwNodeID + 1, dwValueIndex);
                szBaseControWay = GetItemValueString(14871, dwValueIndex);
                szBaseControWay2 = GetItemValueString(14882, dwValueIndex);
                szBaseControWay3 = GetItemValueString(14904, dwValueIndex);
                // szBaseControWay4 = node 14872, szBetTimeCol1 = node 14883, szBetTimeCol2 = node
                // 14905; each is the neighbour of the node it is paired with below.
                szBaseControWay4 = GetItemValueString(14871 + 1, dwValueIndex);
                szBetTimeCol1 = GetItemValueString(14882 + 1, dwValueIndex);
                szBetTimeCol2 = GetItemValueString(14904 + 1, dwValueIndex);

                if (!CheckBetTimeCtl(szBetTimeCol, szBaseControWay, szBaseControWay2, "", szBaseControWay3))
                {
                    bResult = false;
                    szErrMsg = StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_MixBaseControWayConflict);
                }
                else
                {
                    if (!CheckBaseControlWayOpp(szBetTimeCol, szBaseControWay, szBaseControWay2, szBetTimeCol1)
                          || !CheckBaseControlWayOpp(szBetTimeCol, szBaseControWay, szBaseControWay3, szBetTimeCol2)
                          || !CheckBaseControlWayOpp(szBetTimeCol, szBaseControWay2, szBaseControWay, szBaseControWay4)
                          || !CheckBaseControlWayOpp(szBetTimeCol, szBaseControWay2, szBaseControWay3, szBetTimeCol2)
                          || !CheckBaseControlWayOpp(szBetTimeCol, szBaseControWay3, szBaseControWay, szBaseControWay4)
                          || !CheckBaseControlWayOpp(szBetTimeCol, szBaseControWay3, szBaseControWay2, szBetTimeCol1))
                    {
                        bResult = false;
                        szErrMsg = StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_MixBaseControWayConflict);
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// 位置决定方式4項目間関連チェック
        /// </summary>
        /// <param name="dwNodeID">チェックされるNode ID</param>
        /// <param name="szInputString"></param>
        /// <param name="szErrMsg"></param>
        /// <returns></returns>
        private bool CheckPosControlWay4(UInt32 dwNodeID, string szInputString, ref string szErrMsg,UInt32 dwValueIndex)
        {
            bool bResult = true;
            string szTarget = "";
            string szBetTimeCol = "";
            string szBaseControWay = "";
            string szBaseControWay2 = "";
            string szBaseControWay3 = "";
            string szBaseControWay4 = "";
            string szBetTimeCol1 = "";
            string szBetTimeCol2 = "";

            szTarget = szInputString;

            // Same rule from node 14904, reached through the else branch of
            // CheckItemPosControlWay: the fourth slot is left empty and the pairs use nodes 14871,
            // 14882 and 14893.
            if (StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_Mix_BaseControWay5) == szTarget
                    || StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_Mix_BaseControWay6) == szTarget)
            {
                szBetTimeCol = GetItemValueString(dwNodeID + 1, dwValueIndex);
                szBaseControWay = GetItemValueString(14871, dwValueIndex);
                szBaseControWay2 = GetItemValueString(14882, dwValueIndex);
                szBaseControWay3 = GetItemValueString(14893, dwValueIndex);
                // szBaseControWay4 = node 14872, szBetTimeCol1 = node 14883, szBetTimeCol2 = node
                // 14894.
                szBaseControWay4 = GetItemValueString(14871 + 1, dwValueIndex);
                szBetTimeCol1 = GetItemValueString(14882 + 1, dwValueIndex);
                szBetTimeCol2 = GetItemValueString(14893 + 1, dwValueIndex);

                if (!CheckBetTimeCtl(szBetTimeCol, szBaseControWay, szBaseControWay2, szBaseControWay3,""))
                {
                    bResult = false;
                    szErrMsg = StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_MixBaseControWayConflict);
                }
                else
                {
                    if (!CheckBaseControlWayOpp(szBetTimeCol, szBaseControWay, szBaseControWay2, szBetTimeCol1)
                          || !CheckBaseControlWayOpp(szBetTimeCol, szBaseControWay, szBaseControWay3, szBetTimeCol2)
                          || !CheckBaseControlWayOpp(szBetTimeCol, szBaseControWay2, szBaseControWay, szBaseControWay4)
                          || !CheckBaseControlWayOpp(szBetTimeCol, szBaseControWay2, szBaseControWay3, szBetTimeCol2)
                          || !CheckBaseControlWayOpp(szBetTimeCol, szBaseControWay3, szBaseControWay, szBaseControWay4)
                          || !CheckBaseControlWayOpp(szBetTimeCol, szBaseControWay3, szBaseControWay2, szBetTimeCol1))
                    {
                        bResult = false;
                        szErrMsg = StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_MixBaseControWayConflict);
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// 位置决定方式項目間関連チェック
        /// </summary>
        /// <param name="dwNodeID">チェックされるNode ID</param>
		/// <param name="szInputString">入力された文字列</param>
        /// <param name="szErrMsg">ref返却エラーメッセージ</param>
        /// <returns>エラーが発生した場合、false;エラーが発生していない場合、true。</returns>
        private bool CheckItemPosControlWay(UInt32 dwNodeID, string szInputString, ref string szErrMsg, UInt32 dwValueIndex)
        {
            bool bResult = true;
            // Within this class it is only reached after CheckIsPosControlWay, so the final else
            // handles 14904; any other node would also be routed to CheckPosControlWay4.
            if (14871 == dwNodeID)
            {
                bResult = CheckPosControlWay1(dwNodeID, szInputString, ref szErrMsg, dwValueIndex);
            }
            else if (14882 == dwNodeID)
            {
                bResult = CheckPosControlWay2(dwNodeID, szInputString, ref szErrMsg, dwValueIndex);
            }
            else if (14893 == dwNodeID)
            {
                bResult = CheckPosControlWay3(dwNodeID, szInputString, ref szErrMsg, dwValueIndex);
            }
            else
            {
                bResult = CheckPosControlWay4(dwNodeID, szInputString, ref szErrMsg, dwValueIndex);
            }

            return bResult;
        }

        /// <summary>
        /// 時間参数合計列値のチェック。
        /// </summary>
        /// <param name="szBetTimeCol">制御方式データ時間パラメーター列</param>
        /// <param name="szBaseControWay1">位置決め方式1文字列</param>
        /// <param name="szBaseControWay2">位置決め方式2文字列</param>
        /// <param name="szBaseControWay3">位置決め方式3文字列</param>
        /// <param name="szBaseControWay4">位置決め方式4文字列</param>
        /// <returns></returns>
        private bool CheckBetTimeCtl(string szBetTimeCol, string szBaseControWay1, string szBaseControWay2, string szBaseControWay3, string szBaseControWay4)
        {
            bool bResult = true;
            // Matches szBetTimeCol against TipMark1 to 4 in turn and checks only the slot it
            // names; a value matching none of them passes. Slot k holds the value of the k-th
            // positioning node, or an empty string for the node being checked.
            if (StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_FE1_MixTime_TipMark1) == szBetTimeCol)
            {
                if (CheckBaseControWay(szBaseControWay1))
                {
                    bResult = false;
                }
            }
            else if (StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_FE1_MixTime_TipMark2) == szBetTimeCol)
            {
                if (CheckBaseControWay(szBaseControWay2))
                {
                    bResult = false;
                }
            }
            else if (StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_FE1_MixTime_TipMark3) == szBetTimeCol)
            {
                if (CheckBaseControWay(szBaseControWay3))
                {
                    bResult = false;
                }
            }
            else if (StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_FE1_MixTime_TipMark4) == szBetTimeCol)
            {
                if (CheckBaseControWay(szBaseControWay4))
                {
                    bResult = false;
                }
            }

            return bResult;
        }

        private bool CheckBaseControWay(string szBaseControWay)
        {
            bool bCheck = false;

            // True when the value equals the resource text for method 5 or 6; the same two strings
            // test the checked node's input and every pair partner.
            if (StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_Mix_BaseControWay5) == szBaseControWay
                || StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_Mix_BaseControWay6) == szBaseControWay)
            {
                bCheck = true;
            }

            return bCheck;
        }

        /// <summary>
        /// 位置決め方式と他の位置決め方式の時間パラメーター列の関連チェック.
        /// </summary>
        /// <param name="szBetTimeCol">単位時間パラメーター列の使用</param>
        /// <param name="szBaseControWay">位置決め方式</param>
        /// <param name="szBaseControlWayOpp">位置決め方式（别のやり方比較対象）</param>
        /// <param name="szBetTimeColOpp">単位時間パラメーター列の使用（別やり方の比較対象）</param>
        /// <returns>エラーが発生した場合、false;エラーが発生していない場合、true。</returns>
        private bool CheckBaseControlWayOpp(string szBetTimeCol, string szBaseControWay, string szBaseControlWayOpp, string szBetTimeColOpp)
        {
            bool bResult = true;

            // Fails only when all three hold: the first node is method 1 or 2, its partner is
            // method 5 or 6, and the checked node's szBetTimeCol equals the partner's neighbour
            // value. E.g. 14871 = method 1, 14893 = method 6, and both the checked node's
            // szBetTimeCol and node 14894 equal TipMark3 gives false.
            if (StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_Mix_BaseControWay1) == szBaseControWay
                    || StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_Mix_BaseControWay2) == szBaseControWay)
            {
                if (StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_Mix_BaseControWay5) == szBaseControlWayOpp
                            || StringResource.Instance.GetString(GXW3StringID.HighSpeedIO12001_Mix_BaseControWay6) == szBaseControlWayOpp)
                {
                    if (szBetTimeCol == szBetTimeColOpp)
                    {
                        bResult = false;
                    }
                }
            }
            return bResult;
        }
    }
}
