/*
 * Holds one account item's editable list of account settings and its error state. It reads and
 * writes that list through an EntityAccessor keyed by the item's node ID. SetWndStructInfo must
 * come first, because it supplies the node ID and the per-slot error lists. InitializeItemInfo
 * then connects the accessor and loads the list. For editing, the list is padded to four slots
 * with blank accounts; before writing, it is filtered to the entries that have a user name. An
 * item counts as default when no slot has a user name.
 */
using System;
using System.Collections.Generic;

using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// WebServerアカウント部品エディタアイテム情報管理クラス
    /// </summary>
    public class WebServerAccountItemInfo
    {
        /// <summary>
        /// Created empty here and connected to an element by InitializeEntityAccessor.
        /// </summary>
        protected EntityAccessor m_EntityAccessor;
        /// <summary>
        /// Must be set by SetWndStructInfo before ItemID, ItemName, NodeID, InitializeItem or
        /// RegistEditValue are used.
        /// </summary>
        private ST_PARAM_WNDINFO_ACCOUNT_ITEM m_stWndStructInfo;       //ウィンドウ毎構成情報
        private bool m_bItemError;
        /// <summary>
        /// One detail list per account slot, keyed 0 to 3. The keys are created by SetWndStructInfo
        /// and indexed by SetError.
        /// </summary>
        private Dictionary<uint,List<uint>> m_ItemErrorInfo;           // エラー詳細情報

        private uint m_AccountSettingMaxNum;

        //SET値
        private List<ST_PARAM_ACCOUNT_SETTING> m_szEditValueList { get; set; }
        /// <summary>
        /// Four account slots, the same number as WebServerAccountCommon.Regist_MAX.
        /// </summary>
        private const int iSettingMaxNum = 4;
        /// <summary>
        /// Values given to blank padding slots: both operation permissions 0, view permissions {1,
        /// 0}, and initial display 0.
        /// </summary>
        private const ushort uDeviceWrite = 0;
        private const ushort uSysWebWrite = 0;
        private const ushort uSystemDisply = 1;
        private const ushort uUserDisply = 0;
        private const ushort uInitDisply = 0;

        /// <summary>
        /// WebServerアカウント部品エディタアイテム情報
        /// </summary>
        public WebServerAccountItemInfo()
        {
            m_EntityAccessor = new EntityAccessor();
            m_AccountSettingMaxNum = iSettingMaxNum;
            m_ItemErrorInfo = new Dictionary<uint,List<uint>>();
            // The error dictionary is still empty at this point, so this call only clears the
            // error flag.
            SetError(false);
            m_szEditValueList =new List<ST_PARAM_ACCOUNT_SETTING>();
        }

        /// <summary>
        /// エンティティ走査の初期化
        /// </summary>
        /// <param name="llElementID">編集対象の要素ID</param>
        /// <param name="szChildElementName">編集対象の子要素要素名</param>
        /// <returns>エンティティクラスからの戻り値</returns>
        public bool InitializeEntityAccessor(ulong llElementID, string szChildElementName)
        {
            return m_EntityAccessor.ConnectEntity(llElementID, szChildElementName);
        }

        #region アイテム構造体

        /// <summary>
        ///ウィンドウ構成情報構造体の設定する
        /// </summary>
        /// <param name="stWndInfo">ウィンドウ構成情報構造体</param>
        public void SetWndStructInfo(ST_PARAM_WNDINFO_ACCOUNT_ITEM stWndInfo)
        {
            // The caller's structure is copied through its constructor rather than kept by
            // reference.
            m_stWndStructInfo = new ST_PARAM_WNDINFO_ACCOUNT_ITEM(stWndInfo);

            // User数分エラー情報作成
            for (uint i = 0 ; i < m_AccountSettingMaxNum ; i++)
            {
                m_ItemErrorInfo.Add(i, new List<uint>());
            }
        }

        /// <summary>
        /// エラー情報をクリアする。
        /// </summary>
        public void ItemErrorInfoClear()
        {
            // Only the lists are emptied; the keys stay, so SetError can still index every slot.
            foreach (KeyValuePair<uint, List<uint>> pair in m_ItemErrorInfo)
            {
                pair.Value.Clear();
            }
        }
        /// <summary>
        /// ウィンドウ構成情報．アイテムID
        /// </summary>
        public uint ItemID
        {
            get
            {
                return m_stWndStructInfo.dwItemID;
            }
        }
        /// <summary>
        /// ウィンドウ構成情報．アイテム名
        /// </summary>
        public string ItemName
        {
            get
            {
                return m_stWndStructInfo.szItemName;
            }
        }
        /// <summary>
        /// ウィンドウ構成情報．ノードID
        /// </summary>
        public uint NodeID
        {
            get
            {
                return m_stWndStructInfo.dwNodeID;
            }
        }
        /// <summary>
        /// デフォルト値（空のリスト）
        /// </summary>
        public List<ST_PARAM_ACCOUNT_SETTING> DefaultValue {
            get
            {
                // A new list is created on each read, so callers can change it without affecting
                // anything else.
                List<ST_PARAM_ACCOUNT_SETTING> AccountSettingList = new List<ST_PARAM_ACCOUNT_SETTING>();
                AccountSettingList.Clear();

                return AccountSettingList;
            }
        }
        /// <summary>
        /// 編集していたらTrue
        /// </summary>
        public bool Modified { get; set; }

        /// <summary>
        /// Fixed at iSettingMaxNum (4) by the constructor.
        /// </summary>
        public uint AccountSettingMaxNum
        {
            get { return m_AccountSettingMaxNum; }
        }
        #endregion

        /// <summary>
        /// 部品エディタ項目の初期化
        /// </summary>
        /// <returns>情報正常の戻り値</returns>
        public bool InitializeItem()
        {
            List<ST_PARAM_ACCOUNT_SETTING> AccountSettingList = new List<ST_PARAM_ACCOUNT_SETTING>();
            // A nonzero result means failure, and the edit list is then left as it was.
            uint dwResult = m_EntityAccessor.GetEditingValue_Account(NodeID, ref AccountSettingList);
            if (dwResult != 0)
            {
                return false;
            }
            // Padding brings the list to four slots; for example, one stored account gains three
            // blank entries.
            m_szEditValueList = SetRegistEditValueList(AccountSettingList);
            return true;
        }

        /// <summary>
        /// EditValueを返却する
        /// </summary>
        /// <returns></returns>
        public List<ST_PARAM_ACCOUNT_SETTING> GetAllValue()
        {
            // A new list receives the entries, so the padding below grows it rather than
            // m_szEditValueList.
            List<ST_PARAM_ACCOUNT_SETTING> AccountSettingList = new List<ST_PARAM_ACCOUNT_SETTING>();
            foreach(ST_PARAM_ACCOUNT_SETTING stAccountSetting in m_szEditValueList)
            {
                AccountSettingList.Add(stAccountSetting);
            }
            AccountSettingList = SetRegistEditValueList(AccountSettingList);
            return AccountSettingList;
        }

        /// <summary>
        /// EditValueを登録する
        /// </summary>
        /// <returns></returns>
        public void SetValueList(List<ST_PARAM_ACCOUNT_SETTING> AccountSettingList)
        {
            // List.Equals compares references, so any different list instance sets Modified, even
            // one with the same contents; nothing here clears the flag.
            if (!m_szEditValueList.Equals(AccountSettingList)) {
                Modified=true;
            }
            // The caller's list is stored as is, so the caller's later changes to it appear here
            // as well.
            m_szEditValueList=AccountSettingList;
        }

        /// <summary>
        /// 部品エディタで編集した値の登録を行う
        /// </summary>
        /// <returns>情報正常の戻り値</returns>
        public bool RegistEditValue()
        {
            // Only named slots are written. For example, four slots with two user names send two
            // entries to the entity.
            List<ST_PARAM_ACCOUNT_SETTING> AccountSettingList = new List<ST_PARAM_ACCOUNT_SETTING>(GetRegistEditValueList(m_szEditValueList));
            uint dwResult = m_EntityAccessor.SetEditingValue_Account(NodeID,ref AccountSettingList);
            if (dwResult != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 登録するためにデータを整形する
        /// </summary>
        /// <param name="resourceList">整形元</param>
        /// <returns>登録用整形済みデータ</returns>
        public List<ST_PARAM_ACCOUNT_SETTING> SetRegistEditValueList(List<ST_PARAM_ACCOUNT_SETTING> resourceList)
        {
            // Padding starts at the current count, so a list that already holds four or more
            // entries is returned unchanged. The list passed in is itself extended and returned.
            for (int lIndex=resourceList.Count; lIndex < AccountSettingMaxNum; lIndex++)
            {
                ST_PARAM_ACCOUNT_SETTING stAccountSetting = new ST_PARAM_ACCOUNT_SETTING();
                stAccountSetting.UserName = "";
                stAccountSetting.Password = "";
                // Each blank slot receives exactly two operation permissions and two view
                // permissions.
                stAccountSetting.OperationPermission.Clear();
                stAccountSetting.OperationPermission.Add(uDeviceWrite);
                stAccountSetting.OperationPermission.Add(uSysWebWrite);
                stAccountSetting.ViewPermission.Clear();
                stAccountSetting.ViewPermission.Add(uSystemDisply);
                stAccountSetting.ViewPermission.Add(uUserDisply);
                stAccountSetting.InitDisply = uInitDisply;
                resourceList.Add(stAccountSetting);
            }
            return resourceList;
        }

        /// <summary>
        /// 登録用のリストを返す
        /// </summary>
        /// <param name="resourceList"></param>
        /// <returns></returns>
        public List<ST_PARAM_ACCOUNT_SETTING> GetRegistEditValueList(List<ST_PARAM_ACCOUNT_SETTING> resourceList)
        {
            List<ST_PARAM_ACCOUNT_SETTING> AccountSettingList = new List<ST_PARAM_ACCOUNT_SETTING>();
            foreach (ST_PARAM_ACCOUNT_SETTING stAccountSetting in resourceList)
            {
                // ユーザNameがある場合に有効な情報とする
                if (stAccountSetting.UserName != "")
                {
                    AccountSettingList.Add(stAccountSetting);
                }
            }
            return AccountSettingList;
        }

        /// <summary>
        /// 部品エディタ項目がデフォルト値の変更有無を判定する
        /// </summary>
        /// <returns>true:デフォルト値 false:デフォルト値以外 </returns>
        public virtual bool IsDefaultValue ()
        {
            // An empty list counts as default, as does one whose slots are all blank.
            bool bDefaultValue = true;
            foreach (ST_PARAM_ACCOUNT_SETTING stAccountSetting in m_szEditValueList)
            {
                if (stAccountSetting.UserName != "")
                {
                    bDefaultValue = false;
                    break;
                }
            }
            return bDefaultValue;
        }

        public bool ApplyEditValue()
        {
            // Applying clears both the edit flag and the error state, then reports success.
            Modified = false;
            SetError(false);
            return true;
        }

        /// <summary>
        /// 項目の編集有無を知る
        /// </summary>
        /// <returns>true:編集あり false:編集なし</returns>
        public bool IsModified()
        {
            return Modified;
        }
        /// <summary>
        /// 種データ状態を取得する
        /// </summary>
        /// <returns>0:デフォルト値 1:変更あり 2 エラー</returns>
        public ushort CheckDataStatus()
        {
            // An error outranks a changed value; for example, named accounts with an error set
            // give ERROR, not WARNING.
            if (IsError())
            {
                return (ushort)EnErrStatus.ERROR;
            }
            else if (!IsDefaultValue())
            {
                return (ushort)EnErrStatus.WARNING;
            }
            return (ushort)EnErrStatus.NORMAL;
        }

        /// <summary>
        /// 部品エディタ項目初期化
        /// </summary>
        /// <param name="llElementID">編集対象の要素ID</param>
        /// <param name="szChildElementName">編集対象の子要素要素名</param>
        /// <returns>情報正常の戻り値</returns>
        public bool InitializeItemInfo(ulong llElementID, string szChildElementName)
        {
            // The accessor must be connected before the value is read, so loading is skipped when
            // the connection fails.
            if (!InitializeEntityAccessor(llElementID, szChildElementName))
            {
                return false;
            }

            return InitializeItem();
        }

        /// <summary>
        /// デフォルト復元用データ取得
        /// </summary>
        /// <returns></returns>
        public EdittingData RestoreDefaultValue()
        {
            // When the value is already default, the returned data has neither a before list nor
            // an after list.
            EdittingData edittingdata = new EdittingData();
            if (!IsDefaultValue())
            {
                edittingdata.BeforeListData = new List<object>();
                ((List<object>)edittingdata.BeforeListData).Add(GetAllValue());
                // GetAllValue returned a separate list, so clearing the edit list leaves the
                // before snapshot intact. The after snapshot then holds four blank padded slots.
                m_szEditValueList.Clear();
                edittingdata.AfterListData = new List<object>();
                ((List<object>)edittingdata.AfterListData).Add(GetAllValue());
                Modified = true;
            }
            return edittingdata;
        }

        /// <summary>
        /// 部品エディタ項目がデフォルト値の変更有無をSubエディタ込で判定する
        /// </summary>
        /// <returns>true:デフォルト値 false:デフォルト値以外 </returns>
        public virtual bool IsDefaultValueAll ()
        {
            // Uses the same test as IsDefaultValue: default means no slot has a user name.
            bool bDefaultValue = true;
            foreach (ST_PARAM_ACCOUNT_SETTING stAccountSetting in m_szEditValueList)
            {
                if (stAccountSetting.UserName != "")
                {
                    bDefaultValue = false;
                    break;
                }
            }
            return bDefaultValue;
        }

        /// <summary>
        /// エディタが指定された「ノードID」に対する項目を 表示しているか判定する
        /// </summary>
        /// <param name="dwNodeID">ノードID</param>
        /// <returns>true: 対応している false: 対応していない</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            bool bRet = false;
            // The item answers only for the single node ID from its window structure.
            if (dwNodeID == m_stWndStructInfo.dwNodeID)
            {
                return true;
            }
            return bRet;
        }

        /// <summary>
        /// エラー発生有無設定
        /// </summary>
        /// <param name="value">true:エラーあり false:エラーなし</param>
        public void SetError(bool value ,Dictionary<uint, List<uint>> info = null)
        {

            // エラー情報クリア
            foreach (KeyValuePair<uint, List<uint>> pair in m_ItemErrorInfo)
            {
                // Old details are removed first, so repeated calls do not accumulate entries.
                pair.Value.Clear();
            }

            // 詳細情報生成
            if (info != null)
            {
                foreach (KeyValuePair<uint, List<uint>> pair in info)
                {
                    // Keys in info must be slot numbers 0 to 3; the Dictionary indexer throws
                    // KeyNotFoundException for any other key.
                    m_ItemErrorInfo[pair.Key].AddRange(pair.Value);
                }
            }

            // The flag is set independently of info, so SetError(true) with null info marks an
            // error that has no slot details.
            m_bItemError = value;
        }

        /// <summary>
        /// エラー発生有無判断
        /// </summary>
        /// <returns>true:エラーあり false:エラーなし</returns>
        public bool IsError()
        {
            return m_bItemError;
        }
    }
}
