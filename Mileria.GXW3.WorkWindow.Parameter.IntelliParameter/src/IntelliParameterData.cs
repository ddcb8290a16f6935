/*
 * Holds the parsed parameter items of one Intelli unit and turns them into the grouped,
 * categorised rows that the parameter grid shows. Callers first fill the item list and the group
 * label entries; CreateAutoRefreshUIData can then insert auto-refresh pseudo items, and
 * CreateGroupInfo walks the list in order to build ST_PARAMETER_GROUP rows and the category
 * dictionary. Lookups by label, item ID and category, and the parallel-section, condition and
 * special-tool links, all read that shared state afterwards. The Update methods reset combo boxes,
 * default values and editability of auto-refresh cells when a mode changes. The category
 * dictionary is only ever added to, so a second build on the same instance throws on the repeated
 * category ID 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
	/// <summary>
	/// The class information which parses a profile of an intelli unit, and it is memorized.
	/// </summary>
	public class IntelliParameterData
	{
		/// <summary>
		/// The three run types declared here are the only ones for which CreateDialogInfo rewrites
		/// the matching items' channels into tool-launching cells; a tool with any other run type
		/// is only registered against its groups.
		/// </summary>
		private const string szDefine_RunType_ParamCell = "PARAM_CELL";
		private const string szDefine_RunType_ParamRow = "PARAM_ROW";
		private const string szDefine_RunType_ParamColumn = "PARAM_COLUMN";
		/// <summary>
		/// CreateDialogInfo puts this prefix in front of a tool's DLL name to build the range text
		/// it adds to each affected channel; for example, a DLL name X gives DIALOG_X.
		/// </summary>
		private const string szDefine_Profile_Dialog = "DIALOG_";

		/// <summary>
		/// An editor type ID of AutoRefresh.
		/// </summary>
		public const uint EditorType_AutoRefresh = 5;
		public Dictionary<string, uint> EditorTypeIDDic = new Dictionary<string, uint>()
		{
			{"AUTOREFRESH", EditorType_AutoRefresh},
		};
		/// <summary>
		/// An editor type ID of default.
		/// </summary>
		public const uint EditorTypeDefaultId = 0;
		/// <summary>
		/// value of default.
		/// </summary>
		public const int NotFoundIndexForAddtion = -1;
		/// <summary>An editor type of dictionary</summary>
		public Dictionary<string , int> m_stEditorType;

		private string strDefine_GroupName_PositionData = "PositionDataParameter";
		private string strDefine_GroupName_BlockData = "BlockDataParameter";

		/// <summary>
		/// Global synchro-setting switch read by IsEdittableItemOnSynchoSetting; it decides which
		/// auto-refresh cells are editable and does not change any stored value.
		/// </summary>
		private bool m_bSynchoSettingStatus = false;
		/// <summary>
		/// All items in the order they were added. The group builders walk this list in order and
		/// CreateAutoRefreshUIData inserts pseudo items into it, so this sequence decides where
		/// groups and categories begin.
		/// </summary>
		private List<IntelliParameterItemData> m_IntelliParameterItemArray;		// Intelliパラメータアイテム.
		private ushort m_wChannelNum;	// チャンネル数.
		/// <summary>
		/// Maps a category ID to the items shown under that category. Only the group builders fill
		/// it, so label, item-ID and category lookups find nothing in it before CreateGroupInfo has
		/// run.
		/// </summary>
		private Dictionary<uint, List<IntelliParameterItemData>> m_stCategoryInfoDic;	// カテゴリ名.
		/// <summary>
		/// Group label entries in registration order; group ID N reads entry N-1, so there must be
		/// one entry for each group the builders create.
		/// </summary>
		private List<ST_GROUP_LABELNAME> m_stGroupNameArray;		// グループ名.
		private List<ST_GROUP_LABELNAME> m_stOtherGroupNameArray;     // グループ名.
		/// <summary>
		/// Maps a condition name to its data; when a name is added twice, the first data is kept.
		/// </summary>
		private	Dictionary<string, IntelliParameterConditionData> m_ConditionDataDic;
		public List<ST_SPECIALTOOL> m_stDialogInfoList;			// グループに従属する専用ツール.
		/// <summary>
		/// Maps a group ID to the special tools registered for it. CreateToolInfoDic builds it and
		/// does not add the same tool twice to one group.
		/// </summary>
		public  Dictionary<uint, List<ST_SPECIALTOOL>> m_stToolInfoDic;	// パーツ番号の従属グループに紐づく専用ツールの情報.
		public	string m_szUnitName;
		public	int	m_iTopXY;
		public string m_szParallelSection;
		/// <summary>
		/// Set by CreateAutoRefreshUIData; true only when a buffer auto-refresh table item was
		/// found and pseudo items were inserted after it.
		/// </summary>
		private bool m_HavingItemForAutoRef = false;

		/// <summary>
		/// Maps a parallel section name to the part labels added for it through SetChannelInfo,
		/// duplicates included.
		/// </summary>
		public Dictionary<string, List<string>> m_ParallelInfoDic;
		/// <summary>
		/// Maps a group ID to the parallel section whose name is a prefix of the block label of the
		/// group's first item; CreateParallelGroup fills it.
		/// </summary>
		public Dictionary<ushort, string> m_ParallelGroupDic;

		private Mileria.GXW3.Resource.StringTable.Managed.StringTable m_ResourceManager;
        private string m_szProfilePath;
        private ST_PART_DETAIL m_stPartDetailInfo;
		public int m_iUnitSeries;
		public uint m_dwDeviceCategoryID;
		private InteliModuleAutoRefreshUIData m_autoRefreshUIData;
        /// <summary>
        /// Stays null until SetPartLabelMap is called, which stores a copy.
        /// </summary>
        private Dictionary<string, string> m_PartLabelMap;
		public string m_szSafetyProtocolVersion;

		public bool GetSynchroSettingStatus()
		{
			return m_bSynchoSettingStatus;
		}

		/// <param name="bStatus"></param>
		public void SetSynchroSettingStatus(bool bStatus)
		{
			this.m_bSynchoSettingStatus = bStatus;
		}

        public void SetProfileParh(string path)
        {
            m_szProfilePath = path;
        }

        public string GetProfilePath()
        {
            return m_szProfilePath;
        }

		public InteliModuleAutoRefreshUIData GetAutoRefreshUIData()
		{
			return m_autoRefreshUIData;
		}

		public bool IsHavingItemForAutoRef()
		{
			return m_HavingItemForAutoRef;
		}

		/// <param name="autoRef"></param>
		public void SetAutoRefreshUIData(InteliModuleAutoRefreshUIData autoRef)
		{
			m_autoRefreshUIData = autoRef;
		}
        /// <param name="stPartDetailInfo"></param>
        public void SetPartDetailInfo(ST_PART_DETAIL stPartDetailInfo)
        {
            m_stPartDetailInfo = stPartDetailInfo;
        }
        public ST_PART_DETAIL GetPartDetailInfo()
        {
            return m_stPartDetailInfo;
        }

		/// <summary>
		/// EditorIDを取得する関数.<br/>
		/// </summary>
		/// <param name="groupName">グループ名.</param>
		/// <returns>指定したグループ名のEditorID.</returns>
		public uint GetEditorTypeID(string groupName)
		{
			// Exact, case-sensitive comparison: only the label AutoRefresh gives editor type 5,
			// and every other label gives 0 unless SetEditorType finds an override in
			// m_stEditorType.
			if (groupName == "AutoRefresh") {
				return EditorType_AutoRefresh;
			}
			return EditorTypeDefaultId;
		}

        /// <summary>
        /// Constructor<br/>
        /// Initialize a private member variable.<br/>
        /// </summary>
        public IntelliParameterData()
        {
            // Every collection is created here, but m_PartLabelMap and m_ProfileCommIFInfoMap stay
            // null until their setters run.
            m_wChannelNum = 0;
            m_szParallelSection = "";
            m_ParallelInfoDic = new Dictionary<string, List<string>>();

			m_autoRefreshUIData = new InteliModuleAutoRefreshUIData();
            m_IntelliParameterItemArray = new List<IntelliParameterItemData>();
            m_stCategoryInfoDic = new Dictionary<uint, List<IntelliParameterItemData>>();
            m_stGroupNameArray = new List<ST_GROUP_LABELNAME>();
            m_stOtherGroupNameArray = new List<ST_GROUP_LABELNAME>();
            m_ConditionDataDic = new Dictionary<string, IntelliParameterConditionData>();
            m_stToolInfoDic = new Dictionary<uint, List<ST_SPECIALTOOL>>();
            m_stDialogInfoList = new List<ST_SPECIALTOOL>();
            m_ParallelGroupDic = new Dictionary<ushort, string>();
			m_stEditorType = new Dictionary<string, int>();

			m_ResourceManager = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(this);
            this.m_bSynchoSettingStatus = false;
            m_iUnitSeries = 0;
            m_dwDeviceCategoryID = 0;
            m_szUnitName = string.Empty;
            m_szSafetyProtocolVersion = string.Empty;
        }

        /// <summary>
        /// 同期候補の設定変更に影響を受ける項目が存在するかを確認する
        /// </summary>
        /// <param name="stParameterGroup"></param>
        /// <param name="syncronizedItemDataKeyList"></param>
        /// <returns></returns>
        public bool IsHavingEffectItemView(ST_PARAMETER_GROUP stParameterGroup, List<string> syncronizedItemDataKeyList)
        {
            List<IntelliParameterItemData> ItemArray;
            // Scans every category, but the category test lets only items stored under
            // stParameterGroup.wCategoryID count; with an empty category dictionary the result is
            // false.
            foreach (uint CategoryKey in m_stCategoryInfoDic.Keys)
            {
                m_stCategoryInfoDic.TryGetValue(CategoryKey, out ItemArray);

                foreach (IntelliParameterItemData itemData in ItemArray)
                {
                    // The key is part label, comma, label name; for example, part A and label B
                    // give A,B. A list entry must match this exactly.
                    string checkKeyString = itemData.GetPartLabel() + "," + itemData.GetLabelName();
                    //同期候補の設定変更に影響を受ける項目が見つかった
                    if (syncronizedItemDataKeyList.Contains(checkKeyString) && CategoryKey == stParameterGroup.wCategoryID)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 依存関係のある項目の変更に影響を受ける項目が存在するかを確認する
        /// 同期候補の設定変更に影響を受ける項目が存在するかを確認する
        /// </summary>
        /// <param name="stParameterGroup"></param>
        /// <param name="updateEffectItemInfoList"></param>
        /// <returns></returns>
        public bool IsHavingEffectItemView(ST_PARAMETER_GROUP stParameterGroup, List<ST_UPDATE_EFFECT_ITEM_INFO> updateEffectItemInfoList)
        {
            List<IntelliParameterItemData> ItemArray;
            foreach (uint CategoryKey in m_stCategoryInfoDic.Keys)
            {
                m_stCategoryInfoDic.TryGetValue(CategoryKey, out ItemArray);
                
                foreach (IntelliParameterItemData itemData in ItemArray)
                {
                    // Returns true as soon as any effect entry names the same part label and label
                    // name as an item in the group's category; an empty effect list gives false.
                    foreach (var updateEffectItemInfo in updateEffectItemInfoList)
                    {
                        //依存関係のある項目か同期候補の設定変更の影響を受ける項目が見つかった
                        if (itemData.GetPartLabel() == updateEffectItemInfo.effectPartLabel
                            && itemData.GetLabelName() == updateEffectItemInfo.effectLabelName
                            && CategoryKey == stParameterGroup.wCategoryID)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// An IntelliParameterItemData instance is added at an array.<br/>
        /// </summary>
        /// <param name="pItemData">IntelliParameterItemData instance</param>
        public void AddIntelliParameterItem(IntelliParameterItemData pItemData)
        {
            // There is no duplicate check: adding the same instance twice means the group builders
            // walk it twice.
            this.m_IntelliParameterItemArray.Add(pItemData);
        }

        /// <summary>
        /// An IntelliParameterItemData instance is removed at an array.<br/>
        /// </summary>
        /// <param name="pItemData">IntelliParameterItemData instance</param>
        public void RemoveIntelliParameterItem(IntelliParameterItemData pItemData)
        {
            // Removes only the first occurrence and leaves the category dictionary as it is, so an
            // item that was already grouped can still be found through category lookups.
            this.m_IntelliParameterItemArray.Remove(pItemData);
        }

        /// <summary>
        /// Returns the IntelliParameterItemData instance array.<br/>
        /// </summary>
        /// <returns>The IntelliParameterItemData instance array</returns>
        public List<IntelliParameterItemData> GetIntelliParameterItemDataArray()
        {
            // Returns the live list, so a caller that adds or removes items changes what later
            // builders and lookups see.
            return (this.m_IntelliParameterItemArray);
        }

        public void SetChannelAxis( ushort wChannelAxis )
        {
          this.m_wChannelNum      = wChannelAxis;
        }

        /// <summary>
        /// Add part label which belongs to parallel section.<br/>
        /// </summary>
        /// <param name="ParallelSection">parallel section</param>
        /// <param name="szMember">part label</param>
        public void SetChannelInfo(string ParallelSection , string szMember)
        {
            List<string> szValue;
            // Creates the member list the first time a section name is used and appends otherwise;
            // the same part label can be appended more than once.
            if(m_ParallelInfoDic.ContainsKey(ParallelSection) == false)
            {
                szValue = new List<string>();
                szValue.Add(szMember);
                m_ParallelInfoDic.Add(ParallelSection, szValue);
            }
            else
            {
                m_ParallelInfoDic[ParallelSection].Add(szMember);
            }
        }

        /// <summary>
        /// Gets part label in parallel section..<br/>
        /// </summary>
        /// <param name="szParallelSection">parallel section</param>
        /// <param name="szParallelValue">part label in parallel section</param>
        /// <returns></returns>
        public bool GetParallelSectionPart(string szParallelSection, ref List<string> szParallelValue)
        {
            if (m_ParallelInfoDic.ContainsKey(szParallelSection) == true)
            {
                // Gives back the stored list itself, not a copy; on false the caller's list is
                // left as it was.
                szParallelValue = m_ParallelInfoDic[szParallelSection];
                return true;
            }
            return false;
        }
        public ushort GetChannelAxis()
        {
            return (this.m_wChannelNum);
        }

		/// <param name="stParameterGroupArray"></param>
		public void CreateUnitParameterGroupInfo(ref List<ST_PARAMETER_GROUP> stParameterGroupArray)
		{
			// Builds the unit parameter layout in one pass over the item list. Each change of part
			// label starts a new group, with IDs from 1 and names from m_stGroupNameArray. Within
			// a group, rows are split into categories; each category is emitted as an
			// ST_PARAMETER_GROUP and stored with its items in m_stCategoryInfoDic under an
			// increasing category ID. Only displayed items take part, and only items that
			// CheckUnVisibleParameter reports as visible take an item ID and a row.
			ushort wGroupId = 1;
			ushort wCategoryId = 1;
			uint dwFirstRowGroupIndex = 0;
			List<string> tmpArray = new List<string>();
			List<string> categoryArray = new List<string>();
			string tmpGroupName = "";
			IntelliParameterItemData pItemData = new IntelliParameterItemData();
			ST_PARAMETER_GROUP stParameterGroup = new ST_PARAMETER_GROUP();
			uint dwCategoryCounter = 0;
			ushort categoryItemId;

			pItemData = new IntelliParameterItemData();
			pItemData.m_dwItemID = 1;
			categoryItemId = wCategoryId;
			List<IntelliParameterItemData> stItemDataList = new List<IntelliParameterItemData>();

			// The first entry is the header of group 1 and takes its name from the first group
			// label entry, so m_stGroupNameArray must not be empty. dwJumpRow is 1 because the
			// first row index is still 0.
			stParameterGroup.wGroupID = wGroupId;
			stParameterGroup.wCategoryID = wCategoryId;
			stParameterGroup.strCategoryLabel = this.m_stGroupNameArray[wGroupId - 1].strGroupName;
			stParameterGroup.dwGroupIndex = dwFirstRowGroupIndex;
			stParameterGroup.dwJumpRow = 1 - dwFirstRowGroupIndex;
			stParameterGroup.iIconImageIndex = 14;
			SetEditorType(wGroupId, ref stParameterGroup);

			// tmpGroupName holds the part label of the current group; comparing each item's part
			// label with it is how a group boundary is detected.
			tmpGroupName = this.m_stGroupNameArray[wGroupId - 1].strGroupLabel;
			stParameterGroupArray.Add(stParameterGroup);
			stParameterGroup = new ST_PARAMETER_GROUP();
            // The header just added uses category ID 1, so the next emitted entry gets 2.
            wCategoryId++;
			for(uint index=0; index < this.m_IntelliParameterItemArray.Count; index++)
			{
				IntelliParameterItemData item = this.m_IntelliParameterItemArray[(int)index];
				string strPartLabel = item.GetPartLabel();
				string strLabel = item.GetLabelName();
				if (item.GetDisplayFlag()) {
					bool bItemChangeFlag = false;
					string categoryName = this.m_IntelliParameterItemArray[(int)index].GetCategoryName();
					pItemData = this.m_IntelliParameterItemArray[(int)index];
					// Visible items get the next 1-based row number as their item ID; for example,
					// the third visible item gets 3. Hidden items keep whatever ID they already
					// held.
					if(!CheckUnVisibleParameter(pItemData)){
						pItemData.m_dwItemID = dwCategoryCounter + 1;
					}

					// A new category entry is prepared when the item has no category name or when
					// its part label differs from that of the current group.
					if (string.IsNullOrEmpty(categoryName) || tmpGroupName != strPartLabel)
					{
						uint rowGroupIndex = dwCategoryCounter + 1 - dwFirstRowGroupIndex;
						// This block is skipped only when the pending entry still has no label and
						// the part label is unchanged. In every other case the pending entry is
						// closed, and a change of part label also opens a new group.
						if ((string.IsNullOrEmpty(stParameterGroup.strCategoryLabel) && tmpGroupName == strPartLabel) == false)
						{
							// An entry whose label was never set is not emitted, so an unfilled
							// entry does not reach the output.
							if(stParameterGroup.strCategoryLabel != null)
							{
								stParameterGroupArray.Add(stParameterGroup);
								stParameterGroup = new ST_PARAMETER_GROUP();
								wCategoryId ++;
							}
							if (tmpGroupName != strPartLabel)
							{
								// At a group boundary the jump row restarts at 1 and
								// dwFirstRowGroupIndex records the rows counted so far, so later
								// jump rows are relative to this group. Example: with 7 rows
								// before the boundary, a category in this group that starts when
								// 10 rows have been counted gets dwJumpRow 10 + 1 - 7 = 4.
								rowGroupIndex = 1;
								wGroupId++;
								tmpGroupName = strPartLabel;
								dwFirstRowGroupIndex = dwCategoryCounter;
								//グループラベルとCategoryLabelが一致した場合、グループ名の代わりにCategoryLabelを用いる.
								if (item.GetParameterName().IndexOf(strLabel, StringComparison.Ordinal) == 0)
								{
									// Emits an extra header for the new group, labelled with its
									// group name, before the item's own category entry. It
									// advances the category ID so that the two entries get
									// different IDs.
									ST_PARAMETER_GROUP TmpParameterGroup = new ST_PARAMETER_GROUP();
									TmpParameterGroup.wGroupID = wGroupId;
									TmpParameterGroup.wCategoryID = wCategoryId;
									TmpParameterGroup.dwGroupIndex = dwFirstRowGroupIndex;
									TmpParameterGroup.dwJumpRow = rowGroupIndex;
									TmpParameterGroup.strCategoryLabel = this.m_stGroupNameArray[wGroupId - 1].strGroupName;
									TmpParameterGroup.iIconImageIndex = 14;
									SetEditorType(wGroupId, ref TmpParameterGroup);
									stParameterGroupArray.Add(TmpParameterGroup);
									wCategoryId++;
								}
							}
						}

						// Fills in the pending entry. It is emitted only when the next boundary
						// closes it or after the loop ends.
						stParameterGroup.wGroupID = wGroupId;
						stParameterGroup.wCategoryID = wCategoryId;
						stParameterGroup.dwGroupIndex = dwFirstRowGroupIndex;
						stParameterGroup.dwJumpRow = rowGroupIndex;
						stParameterGroup.iIconImageIndex = 14;
						stParameterGroup.bDisplayFlag = item.GetDisplayFlag();
						// If the parameter name begins with the label name (ordinal comparison),
						// the parameter name becomes the category label. Otherwise the category
						// name is used and the local categoryName is cleared, so the duplicate
						// test below compares against an empty string.
						if (item.GetParameterName().IndexOf(strLabel, StringComparison.Ordinal) == 0)
						{
							stParameterGroup.strCategoryLabel = item.GetParameterName();
						}
						else
						{
							stParameterGroup.strCategoryLabel = item.GetCategoryName();
							categoryName = string.Empty;
						}
						SetEditorType(wGroupId, ref stParameterGroup);

						// categoryArray and tmpArray start over for each new entry. categoryArray
						// collects the category label and item labels that mark later items as
						// continuing the current category.
						categoryArray.Clear();
						categoryArray.Add(stParameterGroup.strCategoryLabel);

						tmpArray.Clear();
						tmpArray.Add(strLabel);
					}
					string labelName = strLabel;
					string itemCategoryName = item.GetCategoryName();
					// bItemChangeFlag true means the item joins the current item list without
					// opening a new category. That happens when its label does not contain its
					// non-empty category name and the editor type is not 1, 2 or 4, or when its
					// category name already appears in categoryArray.
					if (    labelName.IndexOf( itemCategoryName ) == -1 && itemCategoryName != "" &&
							stParameterGroup.dwEditorType != 4 &&
							stParameterGroup.dwEditorType != 1 &&
							stParameterGroup.dwEditorType != 2 ) {
						bItemChangeFlag = true;
					// 取込み異常回避(同一カテゴリで１ライントラブル発生回避
					} else if (categoryArray.Contains(categoryName)){
						bItemChangeFlag = true;
					}
					// Hidden items still go into a list below but do not advance the row counter.
					if (!CheckUnVisibleParameter(pItemData)) {
					dwCategoryCounter++;
					}
					// Continuing items are appended as they are, without setting wGroupID or
					// dwEditorTypeID. Their label after the last backslash is remembered; for
					// example, a label a\b\c adds c.
					if (bItemChangeFlag) {
						stItemDataList.Add(pItemData);
						int index1 = strLabel.LastIndexOf('\\');
						if(-1 != index1) {
							// パラメータラベルに'\'が含まれる時は、
							// 最後の'\'より後ろの値を加える
							string tmpLabel = strLabel.Substring(index1 + 1);
							categoryArray.Add(tmpLabel);
						} else {
						categoryArray.Add(strLabel);
						}
					} else if(stItemDataList.Count == 0) {
						categoryItemId = wCategoryId;
						pItemData.wGroupID = stParameterGroup.wGroupID;
						pItemData.dwEditorTypeID = stParameterGroup.dwEditorType;
						stItemDataList.Add(pItemData);
					} else {
						// Any other item closes the current list: its items get the category ID,
						// the safety bit is spread among them, and the list is stored before a new
						// list starts with this item. Dictionary.Add throws if the same category
						// ID is stored twice.
						SetCategoryIDToItemArray(categoryItemId, ref stItemDataList);
						SetSafetyInfoToCategory(ref stItemDataList);
						m_stCategoryInfoDic.Add(categoryItemId, stItemDataList);

						stItemDataList = new List<IntelliParameterItemData>();

						categoryItemId = wCategoryId;
						pItemData.wGroupID = stParameterGroup.wGroupID;
						pItemData.dwEditorTypeID = stParameterGroup.dwEditorType;
						stItemDataList.Add(pItemData);
					}
				}
			}
			// The last list is stored after the loop even if it is empty, and the pending entry is
			// emitted only if its label was set.
			SetCategoryIDToItemArray(categoryItemId, ref stItemDataList);
			SetSafetyInfoToCategory(ref stItemDataList);
			m_stCategoryInfoDic.Add(categoryItemId, stItemDataList);

			if(stParameterGroup.strCategoryLabel != null)
			{
				stParameterGroupArray.Add(stParameterGroup);
			}
			// These three steps need the finished rows and category dictionary. Icons come from
			// the first item of each category, parallel sections from each group's first non-empty
			// category, and tools are matched by category label.
			SetSafetyInfoToGroup(m_stCategoryInfoDic, ref stParameterGroupArray);
			CreateParallelGroup(stParameterGroupArray);
			CreateDialogInfo( stParameterGroupArray );
		}

        /// <summary>
        /// パラメータグループの生成
        /// </summary>
        /// <param name="paramType">ユニットパラメータ,更新パラメータ</param>
        /// <param name="stParameterGroupArray">ファイル別のパラメータ配列</param>
        public void CreateGroupInfo(Parameter_Type paramType, ref List<ST_PARAMETER_GROUP> stParameterGroupArray)
        {
            // パラメータ群の作成
            if ((uint)Parameter_Type.UnitParameter == (uint)paramType)
            {
                //UnitParameter
                CreateUnitParameterGroupInfo(ref stParameterGroupArray);
            }
            else if (Parameter_Type.EnhanceParameter == paramType)
            {
                //ParameterExtension
                CreateEnhanceParameterGroupInfo(ref stParameterGroupArray);
            }
        }
        /// <summary>
        /// パラメータグループの生成
        /// </summary>
        /// <param name="stParameterGroupArray">ファイル別のパラメータ配列</param>
        public void CreateEnhanceParameterGroupInfo(ref List<ST_PARAMETER_GROUP> stParameterGroupArray)
        {
            // Builds the extension parameter layout. A new group starts at each change of part
            // label, and in buffer-memory groups each item with no category name starts a new
            // category entry. Every displayed item, hidden or not, is stored in the current
            // category with the current entry's group and editor type. Unlike the unit builder, it
            // does not spread the safety bit or set group icons from it.
            ushort wGroupId = 1;
            ushort wCategoryId = 1;
            uint dwFirstRowGroupIndex = 0;
            List<string> CategoryList = new List<string>();            
            string tmpGroupName = "";
            IntelliParameterItemData pItemData = new IntelliParameterItemData();
            ST_PARAMETER_GROUP stParameterGroup = new ST_PARAMETER_GROUP();

			uint dwCategoryCounter = 0;
            pItemData = new IntelliParameterItemData();
            pItemData.m_dwItemID = 1;
            ushort categoryItemId = wCategoryId;
            List<IntelliParameterItemData> stItemDataList = new List<IntelliParameterItemData>();
            stParameterGroup.wGroupID = wGroupId;
            stParameterGroup.wCategoryID = wCategoryId;
            // The group 1 header comes from the first group label entry, so that array must not be
            // empty here either.
            stParameterGroup.strCategoryLabel = this.m_stGroupNameArray[wGroupId - 1].strGroupName;
            stParameterGroup.dwGroupIndex = dwFirstRowGroupIndex;
            stParameterGroup.dwJumpRow = 1 - dwFirstRowGroupIndex;
            stParameterGroup.iIconImageIndex = 14;
            SetEditorType(wGroupId, ref stParameterGroup);
            tmpGroupName = this.m_stGroupNameArray[wGroupId - 1].strGroupLabel;
            CategoryList.Add( stParameterGroup.strCategoryLabel );
            stParameterGroupArray.Add(stParameterGroup);

            for(uint index=0; index < this.m_IntelliParameterItemArray.Count; index++)
            {
                if (this.m_IntelliParameterItemArray[(int)index].GetDisplayFlag()) {
					// シミュレータ機能対象Unitの場合、mode、flagのinitValueを空にする.
					if (stParameterGroup.dwEditorType == 2 || stParameterGroup.dwEditorType == 1) {
						// The editor type tested is that of the entry current before this item's
						// own boundary is handled; for types 1 and 2, every channel's default
						// becomes an empty value.
						UVALUE initValue = new UVALUE("");
						// 全チャンネル初期化.
						for (int i = 0; i < this.m_IntelliParameterItemArray[(int)index].GetChannelDataCount(); i++) {
							this.m_IntelliParameterItemArray[(int)index].SetDefaultValue(i, initValue);
						}
					}
                    string categoryName = this.m_IntelliParameterItemArray[(int)index].GetCategoryName();

                    pItemData = this.m_IntelliParameterItemArray[(int)index];
					// Same numbering as the unit builder: only visible items get the next 1-based
					// row number as their ID.
					if(!CheckUnVisibleParameter(pItemData)){
						pItemData.m_dwItemID = dwCategoryCounter + 1;
					}
                    // A change of part label stores the current list under categoryItemId, then
                    // advances the group and category IDs together and emits a header named after
                    // the next group. The inner test repeats the outer one and always holds here.
                    if (tmpGroupName != this.m_IntelliParameterItemArray[(int)index].GetPartLabel())
                    {
                        uint rowGroupIndex = dwCategoryCounter + 1 - dwFirstRowGroupIndex;
                        if (tmpGroupName != this.m_IntelliParameterItemArray[(int)index].GetPartLabel())
                        {
                            wCategoryId++;
                            SetCategoryIDToItemArray(categoryItemId, ref stItemDataList);
                            m_stCategoryInfoDic.Add(categoryItemId, stItemDataList);

                            stItemDataList = new List<IntelliParameterItemData>();
                            categoryItemId++;
                            rowGroupIndex = 1;
                            wGroupId++;
                            tmpGroupName = this.m_IntelliParameterItemArray[(int)index].GetPartLabel();
                            dwFirstRowGroupIndex = dwCategoryCounter;
                            stParameterGroup = new ST_PARAMETER_GROUP();
                            stParameterGroup.wGroupID = wGroupId;
                            stParameterGroup.wCategoryID = wCategoryId;
                            stParameterGroup.dwGroupIndex = dwFirstRowGroupIndex;
                            stParameterGroup.dwJumpRow = rowGroupIndex;
                            stParameterGroup.strCategoryLabel = this.m_stGroupNameArray[wGroupId - 1].strGroupName;
                            stParameterGroup.iIconImageIndex = 14;
                            SetEditorType(wGroupId, ref stParameterGroup);
                            stParameterGroupArray.Add(stParameterGroup);
                        }
                    }
                    else if (string.IsNullOrEmpty(categoryName))
                    {
						// The method type is looked up by the profiled part label of the current
						// group entry; only buffer-memory groups split on items with an empty
						// category name.
						string methodType = m_stPartDetailInfo.GetMethodTypeName(this.m_stGroupNameArray[wGroupId - 1].strProfiledPartLabel);
						if (IntelliParameterProfileDataAnalysis.Intelli_ParamType_BufferMemory == methodType)
						{
                            uint rowGroupIndex = dwCategoryCounter + 1 - dwFirstRowGroupIndex;
                            SetCategoryIDToItemArray(categoryItemId, ref stItemDataList);
                            m_stCategoryInfoDic.Add(categoryItemId, stItemDataList);
                            stItemDataList = new List<IntelliParameterItemData>();
                            wCategoryId++;
                            categoryItemId++;
                            stParameterGroup = new ST_PARAMETER_GROUP();
                            stParameterGroup.wGroupID = wGroupId;
                            stParameterGroup.wCategoryID = wCategoryId;
                            stParameterGroup.dwGroupIndex = dwFirstRowGroupIndex;
                            stParameterGroup.dwJumpRow = rowGroupIndex;
                            stParameterGroup.iIconImageIndex = 14;
                            stParameterGroup.bDisplayFlag = pItemData.GetDisplayFlag();
                            // Same label rule as the unit builder: a parameter name that starts
                            // with the label name becomes the category label; otherwise the
                            // category name is used.
                            if (pItemData.GetParameterName().IndexOf(pItemData.GetLabelName(), StringComparison.Ordinal) == 0)
                            {
                                stParameterGroup.strCategoryLabel = pItemData.GetParameterName();
                            }
                            else
                            {
                                stParameterGroup.strCategoryLabel = pItemData.GetCategoryName();
                            }
                            SetEditorType(wGroupId, ref stParameterGroup);
                            stParameterGroupArray.Add(stParameterGroup);
                        }
                    }
                    // Every displayed item is tagged with the current entry's group and editor
                    // type and then appended; only visible items advance the row counter.
                    pItemData.wGroupID = stParameterGroup.wGroupID;
                    pItemData.dwEditorTypeID = stParameterGroup.dwEditorType;

					stItemDataList.Add(pItemData);
					if (!CheckUnVisibleParameter(pItemData)) {
                    dwCategoryCounter++;
                }
            }
            }
            // The final list is stored even when empty. This builder does not call
            // SetSafetyInfoToGroup, so its icons stay at 14.
            SetCategoryIDToItemArray(categoryItemId, ref stItemDataList);
            m_stCategoryInfoDic.Add(categoryItemId, stItemDataList);
            CreateParallelGroup(stParameterGroupArray);
            CreateDialogInfo( stParameterGroupArray );
        }
        /// <summary>
        /// パラメータグループ内のアイテムにカテゴリーIDをセット
        /// </summary>
        /// <param name="wCategoryID">カテゴリーID</param>
        /// <param name="itemDataList">カテゴリーに含まれるアイテム</param>
        private void SetCategoryIDToItemArray(ushort wCategoryID, ref List<IntelliParameterItemData> itemDataList)
        {
            // Writes the same ID into each item, so each item records the category it is stored
            // under.
            foreach (IntelliParameterItemData itemdata in itemDataList)
            {
                itemdata.m_dwCategoryID = wCategoryID;
            }
        }
        private void CreateParallelGroup(List<ST_PARAMETER_GROUP> stParameterGroupArray)
        {
            // Maps each group to a parallel section using the group's first entry whose category
            // has items. The block label of that category's first item is compared with each
            // section name as a prefix, and the first match wins. Each block label must be at
            // least as long as every section name it is tested against, because Substring takes
            // that many characters.
            ushort PosbeforeGroupID = 0;
            foreach (ST_PARAMETER_GROUP stGroupInfo in stParameterGroupArray)
            {
                if (PosbeforeGroupID != stGroupInfo.wGroupID)
                {
                    List<IntelliParameterItemData> stItemInfoArray = new List<IntelliParameterItemData>();
                    GetCategoryArray(stGroupInfo.wCategoryID, ref stItemInfoArray);
                    if (stItemInfoArray.Count != 0)
                    {
                         string szGroupInfo = stItemInfoArray[0].GetBlockLabel();
                         foreach (string key in m_ParallelInfoDic.Keys)
                         {
                             string szLabelTmp = szGroupInfo.Substring(0, key.Length);
                             if (key == szLabelTmp)
                             {
                                 m_ParallelGroupDic.Add(stGroupInfo.wGroupID, key);
                                 break;
                             }
                         }
                         // PosbeforeGroupID advances only when the category had items, so an entry
                         // with an empty category lets the next entry of the same group be tried.
                         PosbeforeGroupID = stGroupInfo.wGroupID;
                    }
                    
                }
            }
        }
        /// <summary>
        /// Obtains all part labels in the parallel section of group ID.<br />
        /// </summary>
        /// <param name="wGroupID">group ID</param>
        /// <param name="szParallelMember">list of all parts labels belong to parallel section</param>
        /// <returns>Returns true if label exists, false otherwise.</returns>
        public bool GetParallelSectionInfo(ushort wGroupID, ref List<string> szParallelMember)
        {
            // Two-step lookup: group ID to section name, then section name to its part labels. On
            // false the caller's list is unchanged; on true it receives the stored list itself.
            if (m_ParallelGroupDic.ContainsKey(wGroupID) == false)
            {
                return false;
            }
            if (m_ParallelInfoDic.ContainsKey(m_ParallelGroupDic[wGroupID]) == false)
            {
                return false;
            }
            szParallelMember = m_ParallelInfoDic[m_ParallelGroupDic[wGroupID]];
            return true;
        }
        /// <summary>
        /// 表示されないパラメータをCheckする
        /// </summary>
        /// <param name="ItemData"></param>
        /// <returns></returns>
        public bool CheckUnVisibleParameter(IntelliParameterItemData ItemData)
        {
            // True means hidden: the data type does not contain CONST and every channel is
            // write-only. A CONST type, or any channel with another authority, makes the item
            // visible (false). An item with no channels and a non-CONST type counts as hidden.
            bool bResult = true;
            string szDataType = ItemData.GetDataType();
            if (szDataType.IndexOf("CONST") != -1 )
            {
                return false;
            }
            //チャンネルの権限がWriteの場合、対象のパラメータを表示されないように.
            for (int iChNo = 0; iChNo < ItemData.GetChannelDataCount(); iChNo++)
            {
                AccessAuthority Auth = AccessAuthority.Access_NA;
                ItemData.GetAccessAuthority(iChNo, ref Auth);
                if (Auth != AccessAuthority.Access_Write)
                {
                    return false;
                }
            }
            return bResult;

        }

		/// <summary>
		/// Create information of dialog.<br/>
		/// </summary>
		/// <param name="stParameterGroupArray">group information</param>
		private void CreateDialogInfo( List<ST_PARAMETER_GROUP> stParameterGroupArray )
		{
			ST_SPECIALTOOL  stDialogData;

			// For each special tool, first registers it against every group whose category label
			// equals the group name of one of the tool's group labels. A label of the form
			// prefix.name is matched on the part after the first dot only.
			for(int dialogInfoIndex=0 ; dialogInfoIndex < this.m_stDialogInfoList.Count ; dialogInfoIndex++)
			{
				 stDialogData  = this.m_stDialogInfoList[dialogInfoIndex] ;
				 IntelliParameterItemData resultItemData;

				foreach( string strLabel in stDialogData.strGroupLabelList )
				{  
					string szLabel = strLabel;
					string szResult = "";
					if(szLabel.IndexOf(".") != -1)
					{
						szLabel = szLabel.Substring(szLabel.IndexOf(".") + 1);
					}
					if(SetGroupLabel( szLabel , ref szResult) == true )
					{
					    CreateToolInfoDic(szResult, stDialogData, stParameterGroupArray);
					}
				}

				// For cell, column and row run types, the tool also takes over item cells. Each
				// run target is looked up as a label name within the stripped group label used as
				// part label. The matching channels get the Tool input format and a single DIALOG_
				// range in place of their old ranges.
				if (stDialogData.strRunType == szDefine_RunType_ParamCell ||
					stDialogData.strRunType == szDefine_RunType_ParamColumn ||
					stDialogData.strRunType == szDefine_RunType_ParamRow)
				{
					resultItemData = new IntelliParameterItemData();
					for (int iLabelNo = 0; iLabelNo < stDialogData.strGroupLabelList.Count; iLabelNo++) {
						string strJump_Label = stDialogData.strGroupLabelList[iLabelNo];
						if(-1 != strJump_Label.IndexOf(".")) {
							strJump_Label = strJump_Label.Substring(strJump_Label.IndexOf(".")+1);
						}
						foreach( string strTarget in stDialogData.strRunTarget )
						{
							if( GetIntelliParameterItemSelectLabel( strJump_Label , strTarget , ref resultItemData) == true )
							{
								for(int i = 0 ; i < resultItemData.GetChannelDataCount() ; i ++)
								{
									//無名CHパラメータの拡張パラメータ選択部より起動する専用ツールフラグ設定
									if (-1 != stDialogData.strGroupLabelList[iLabelNo].IndexOf(".")) {
										// When the group label has a prefix, only channels whose
										// section label equals that prefix are changed; for
										// example, with A.Grp only channels in section A are
										// rewritten.
										string szTarget = stDialogData.strGroupLabelList[iLabelNo].Substring(0, stDialogData.strGroupLabelList[iLabelNo].IndexOf("."));
										string szBlockLabel = "";
										resultItemData.GetSectionLabel(i, ref szBlockLabel);
										if (szBlockLabel != szTarget) { continue; }
									}
									resultItemData.ClearRangeValue(i);					//範囲指定を削除する.
									ST_RANGE inputRange = new ST_RANGE("",
										szDefine_Profile_Dialog + stDialogData.strDllName,
										ST_RANGE.CheckType.MaxAndMin);
									resultItemData.SetInputFormat(i,
										InputFormat.Format_Tool);
									resultItemData.AddRangeValue(i, inputRange);		//範囲指定を追加する.
								}
							}
						}
					}
				}
			}
        } //End of CreateDialogInfo

		/// <summary>
		/// 指定された専用ツールのグループラベル名とパラメータグループ名から、専用ツールの情報Dicを生成するメソッド.
		/// </summary>
		/// <param name="szGroupLabel">グループラベル名.</param>
		/// <param name="stDialogInfo">専用ツールの情報.</param>
		/// <param name="stParameterGroupArray">グループインフォ配列.</param>
		private void CreateToolInfoDic(string szGroupLabel, ST_SPECIALTOOL stDialogInfo, List<ST_PARAMETER_GROUP> stParameterGroupArray)
		{
			// The tool is added to every group that has an entry whose category label equals
			// szGroupLabel. The Contains check, using the equality of ST_SPECIALTOOL, keeps a tool
			// from being registered twice for the same group.
			foreach(ST_PARAMETER_GROUP groupInfo in stParameterGroupArray)
			{
				if(groupInfo.strCategoryLabel == szGroupLabel)
				{
					if (m_stToolInfoDic.ContainsKey(groupInfo.wGroupID))
					{

						if(!m_stToolInfoDic[groupInfo.wGroupID].Contains(stDialogInfo))
						{
							m_stToolInfoDic[groupInfo.wGroupID].Add(stDialogInfo);
						}
					}
					else
					{
						List<ST_SPECIALTOOL> stDialogInfoList = new List<ST_SPECIALTOOL>();
						stDialogInfoList.Add(stDialogInfo);
						m_stToolInfoDic.Add(groupInfo.wGroupID, stDialogInfoList);
					}
				}
			}
		}

		/// <summary>
		/// Obtain the group name corresponding to the label name of the appointed group.<br/>
		/// </summary>
		/// <param name="szSearchLabel">Label name of the appointed group</param>
		/// <param name="szGroupLabel">Group name</param>
		/// <returns></returns>
		private bool SetGroupLabel( string szSearchLabel , ref string szGroupLabel )
		{
			// Returns the name of the first entry with that label; on false szGroupLabel is left
			// unchanged.
			foreach( ST_GROUP_LABELNAME stLabelData in this.m_stGroupNameArray )
			{
				if( szSearchLabel == stLabelData.strGroupLabel )
				{
					szGroupLabel = stLabelData.strGroupName;
					return ( true );
				}
			}

			return ( false );
		}

			/// <summary>
			/// Returns the editor type of a corresponding group<br/>
			/// </summary>
			/// <param name="wGroupID">Group ID</param>
			/// <param name="stGroupInfo">Group information</param>
			private void SetEditorType( ushort wGroupID, ref ST_PARAMETER_GROUP stGroupInfo )
			{
				// Group IDs are 1-based. The default from GetEditorTypeID is replaced by an
				// m_stEditorType entry for the same label when one exists; for example, an entry
				// of 2 makes the group's editor type 2.
				stGroupInfo.dwEditorType = GetEditorTypeID(this.m_stGroupNameArray[wGroupID - 1].strGroupLabel);
				if (this.m_stEditorType.ContainsKey(this.m_stGroupNameArray[wGroupID - 1].strGroupLabel))
				{
					stGroupInfo.dwEditorType = (uint)this.m_stEditorType[this.m_stGroupNameArray[wGroupID - 1].strGroupLabel];
				}

			}

			/// <summary>
			/// Searches dialog information.<br/>
			/// </summary>
			/// <param name="szSpecialToolName">dll name</param>
			/// <param name="szSectionLabel">parameter belong to section label name</param>
			/// <param name="szLabelName">label name of parameter</param>
			/// <param name="stDialogInfo">dialog information</param>
			/// <returns>TRUE if storage , FALSE otherwise</returns>
			public bool SearchSpecialToolInfo( string szSpecialToolName , string szSectionLabel , string szLabelName , ref ST_SPECIALTOOL stDialogInfo )
			{
				bool bResult = false;
				// Scans every tool with the given DLL name and does not stop at a match, so when
				// several tools match, the last one is returned.
				foreach(ST_SPECIALTOOL specialToolInfo in m_stDialogInfoList)
				{
					// Special tool names match.
					if(szSpecialToolName == specialToolInfo.strDllName)
					{
						// Find and memorize the information.
						foreach(string szDialogSectionLabel in specialToolInfo.strGroupLabelList)
						{
							// A tool's group label qualifies when it contains the section label or
							// has no dot. Only the first qualifying group label of each tool is
							// checked against the run targets.
							if((szDialogSectionLabel.IndexOf(szSectionLabel) != -1) || (szDialogSectionLabel.IndexOf(".") == -1))
							{
								foreach(string szDialogLabel in specialToolInfo.strRunTarget)
								{
									if(szLabelName == szDialogLabel)
									{
										bResult = true;
										stDialogInfo = specialToolInfo;
										break;
									}
								}
								break;
							}
						}
					}
				}

				return bResult;
			}

		/// <summary>
		/// It is the function which acquires a parameter item array.<br/>
		/// </summary>
		/// <param name="wCategoryID">Index of the written category</param>
		/// <param name="pItemArray">Array of parameter item</param>
		public bool GetCategoryArray( ushort wCategoryID , ref List<IntelliParameterItemData> pItemArray  )
		{
			bool bResult = false;
			// On false the caller's list is left as it was; on true it receives the stored list
			// itself.
			bResult = this.m_stCategoryInfoDic.ContainsKey( wCategoryID ); 
			if(bResult)
			{
				pItemArray =  this.m_stCategoryInfoDic[ wCategoryID ];
			}
			return bResult;

		}

		/// <summary>
		/// Sets up data for the item specified by label.<br/>
		/// </summary>
		/// <param name="strPartLabel">Data type label</param>
		/// <param name="strLabelName">Label name</param>
		/// <param name="pItemData">Data needs to be set</param>
		/// <returns>True when data is set successfully , false otherwise</returns>
		public bool SetIntelliParameterItemSelectLabel( string strPartLabel, string strLabelName, IntelliParameterItemData pItemData )
		{
			// Copies pItemData into the first item whose label name and part label both match,
			// through SetAll; any later matching items are left alone.
			foreach(IntelliParameterItemData item in this.m_IntelliParameterItemArray)
			{
				if(strLabelName == item.GetLabelName())
					if(strPartLabel == item.GetPartLabel()){
					item.SetAll(pItemData);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Gets a specified item.<br/>
		/// </summary>
		/// <param name="strPartLabel">Data type label</param>
		/// <param name="strLabel">Label name</param>
		/// <param name="pItemData">Acquire data</param>
		/// <returns>True when data is acquired successfully, false otherwise</returns>
		public bool GetIntelliParameterItemSelectLabel( string strPartLabel , string strLabel , ref IntelliParameterItemData pItemData )
		{
			// Grouped items are searched first, category by category in dictionary order. The full
			// item list is the fallback, which also covers items that were never displayed and so
			// never grouped.
			foreach(uint key in m_stCategoryInfoDic.Keys)
			{
				if(SearchParameterItem( strPartLabel , strLabel , m_stCategoryInfoDic[key] , ref pItemData))
				{
					return true;
				}
			}

			return SearchParameterItem( strPartLabel , strLabel , this.m_IntelliParameterItemArray , ref pItemData );
		}

		/// <summary>
		/// 引数で指定したパートラベル名のItemを全て取得する.
		/// </summary>
		/// <param name="szPrjDataTableName">パートラベル名</param>
		/// <param name="itemDataList">見つかったItemの格納先</param>
		/// <returns>Itemが一つも無い場合：false / それ以外：true</returns>
		public bool GetIntelliParameterItemByPartLabel(string szPrjDataTableName , List<IntelliParameterItemData> itemDataList)
		{
			//item数０つまり何もない場合は Nothing処理を行う
			if(m_stCategoryInfoDic.Count() == 0)
			{
				return false;
			}
			// Within each category, scanning stops at the first item with a different part label,
			// so only the leading run of matching items in each category is collected. True is
			// returned whenever any category exists, even if nothing was added.
			foreach (List<IntelliParameterItemData> ItemArray in m_stCategoryInfoDic.Values)
			{
				foreach(IntelliParameterItemData item in ItemArray)
				{
					if (item.GetPartLabel() == szPrjDataTableName)
					{
						itemDataList.Add(item);
					}
					else
					{
						break;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Searches a specified item.<br/>
		/// </summary>
		/// <param name="strPartLabel">Data type label</param>
		/// <param name="strLabel">Label name</param>
		/// <param name="stItemArray">Item data array</param>
		/// <param name="ItemResult">Searching results</param>
		/// <returns>True is detected , false otherwise</returns>
		private bool SearchParameterItem( string strPartLabel , 
			string strLabel , 
			List<IntelliParameterItemData> stItemArray ,
			ref IntelliParameterItemData ItemResult)
		{
			// Returns the first item whose label name and part label both equal the arguments; on
			// false ItemResult is unchanged.
			foreach(IntelliParameterItemData item in stItemArray)
			{
				if(strLabel == item.GetLabelName())
					if(strPartLabel == item.GetPartLabel()){
					ItemResult = item;
					return true;
				}
			}
			return false;
		}
    /// <summary>
    /// Acquires the selected item in the intelli parameter item data class using a itemID.<br />
    /// </summary>
    /// <param name="pItemData">IntelliParameterItemData instance</param>
    /// <param name="dwItemID">item ID</param>
    /// <returns>True when data is acquired successfully, false otherwise</returns>
    public bool GetIntelliParameterItemSelectItemID(ref IntelliParameterItemData pItemData, uint dwItemID)
    {
        // Item IDs are the 1-based row numbers set by the group builders; the first stored item
        // with the requested ID is returned. The builders do not renumber hidden items, so a
        // hidden item's ID is whatever it held before.
        foreach (List<IntelliParameterItemData> itemDataList in m_stCategoryInfoDic.Values)
        {
            foreach (IntelliParameterItemData itemData in itemDataList)
            {
                if (dwItemID == itemData.m_dwItemID)
                {
                    pItemData = itemData;
                    return true;
                }
            }
        }

        return false;
    }

    public bool GetCategoryIDForItemID(uint dwItemID, ref ushort wCategoryID)
    {
        foreach (uint key in m_stCategoryInfoDic.Keys)
        {
            // Keys are category IDs stored from ushort values, so the cast back to ushort loses
            // nothing.
            ushort tmpCategoryId = (ushort)key;
            foreach (IntelliParameterItemData itemData in m_stCategoryInfoDic[tmpCategoryId])
            {
                if (dwItemID == itemData.m_dwItemID)
                {
                    wCategoryID = tmpCategoryId;
                    return true;
                }
            }
        }
        return false;
    }

		/// <summary>
		/// Sets up group name.<br/>
		/// </summary>
		/// <param name="strGroupLabel"></param>
		/// <param name="strGroupName"></param>
		/// <param name="strProfiledPartLabel"></param>
		/// <returns></returns>
		public bool SetGroupLabelName( string strGroupLabel , string strGroupName , string strProfiledPartLabel )
		{
			ST_GROUP_LABELNAME stSetData;
			stSetData.strGroupLabel = strGroupLabel;
			stSetData.strGroupName = strGroupName;
			stSetData.strProfiledPartLabel = strProfiledPartLabel;

			// The entry is rejected when any of the three strings is null or empty. Accepted
			// entries are appended, and their order defines group IDs, since group N reads entry
			// N-1.
			if((string.IsNullOrEmpty(strGroupLabel) == true) ||
			   (string.IsNullOrEmpty(strGroupName) == true ) ||
			   (string.IsNullOrEmpty(strProfiledPartLabel) == true))
			{
				return false;
			}

			this.m_stGroupNameArray.Add(stSetData);
			return true;
		}

		/// <summary>
		/// Sets up other group name.<br/>
		/// </summary>
		/// <param name="strGroupLabel"></param>
		/// <param name="strGroupName"></param>
		/// <param name="strProfiledPartLabel"></param>
		/// <returns></returns>
		public bool SetOtherGroupLabelName(string strGroupLabel, string strGroupName, string strProfiledPartLabel)
		{
			ST_GROUP_LABELNAME stSetData;
			stSetData.strGroupLabel = strGroupLabel;
			stSetData.strGroupName = strGroupName;
			stSetData.strProfiledPartLabel = strProfiledPartLabel;

			// Same checks as SetGroupLabelName, but into a separate list that the group builders
			// do not read.
			if ((string.IsNullOrEmpty(strGroupLabel) == true) ||
				(string.IsNullOrEmpty(strGroupName) == true) ||
				(string.IsNullOrEmpty(strProfiledPartLabel) == true))
			{
				return false;
			}
			this.m_stOtherGroupNameArray.Add(stSetData);
			return true;
		}

		/// <summary>
		/// Returns the group name.<br/>
		/// </summary>
		/// <returns></returns>
		public List<ST_GROUP_LABELNAME> GetGroupLabelName()
		{
			return this.m_stGroupNameArray;
		}

		/// <summary>
		/// Returns the group name.<br/>
		/// </summary>
		/// <returns></returns>
		public List<ST_GROUP_LABELNAME> GetOtherGroupLabelName()
		{
			return this.m_stOtherGroupNameArray;
		}

		/// <summary>
		/// 指定したグループ名のテーブル名リストの取得.
		/// </summary>
		/// <param name="szGroupName">グループ名</param>
		/// <returns>テーブル名リスト</returns>
		public List<string> GetTableName(string szGroupName)
		{
			List<string> dList = new List<string>();
			// Collects the profiled part label of every entry whose group label equals
			// szGroupName, in registration order; an unknown name gives an empty list.
			foreach (var stGroupInfo in m_stGroupNameArray)
			{
				if (stGroupInfo.strGroupLabel == szGroupName)
				{
					dList.Add(stGroupInfo.strProfiledPartLabel);
				}
			}
			return dList;
		}

		/// <summary>
		/// Returns the Part name by project data table name.<br/>
		/// </summary>
		/// <param name="szProjectTableName"></param>
		/// <returns></returns>
		public string GetPartNameByProjectDataTableName(string szProjectTableName)
		{
			// Reverse lookup: the first entry whose profiled part label matches returns its group
			// label; the result is null when none matches.
			foreach (ST_GROUP_LABELNAME stGroupInfo in m_stGroupNameArray)
			{
				if (stGroupInfo.strProfiledPartLabel == szProjectTableName)
				{
					return stGroupInfo.strGroupLabel;
				}
			}

			return null;
		}

    #region "Condition"
		/// <summary>
		/// Condition名とConditionDataを紐づけて内部リストに記憶する
		/// </summary>
		/// <param name="key">Condition名</param>
		/// <param name="conditionData">ConditionData</param>
		public void AddConditionData(string key, IntelliParameterConditionData conditionData)
		{
			if (string.IsNullOrEmpty(key) || conditionData == null)
			{
				return;
			}

			// A key that is already present keeps its first data; later data for that key is
			// dropped without notice.
			if (!this.m_ConditionDataDic.ContainsKey( key ))
			{
				this.m_ConditionDataDic.Add(key, conditionData);
			}
		}

		/// <summary>
		/// Conditionに紐づく全てのConditionDataを返す
		/// </summary>
		/// <returns>内部リスト ConditionDataリスト</returns>
		public Dictionary<string, IntelliParameterConditionData> GetConditionDataAll()
		{
			return this.m_ConditionDataDic;
		}

		/// <summary>
		/// Conditionに紐づくConditionDataを返す
		/// </summary>
		/// <param name="key">Condition名</param>
		/// <returns>Conditionに紐づくConditionData</returns>
		public IntelliParameterConditionData GetConditionDataByKey(string key)
		{
			// The indexer throws KeyNotFoundException for an unknown key;
			// ContainsKeyAtConditionDataDic can be checked first.
			return this.m_ConditionDataDic[key];
		}

		/// <summary>
		/// ディクショナリに指定されたキーの値が存在するか判定する。
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public bool ContainsKeyAtConditionDataDic(string key)
		{
			return m_ConditionDataDic.ContainsKey(key);
		}
    /// <summary>
    /// Item間のConditionの関係性の構築
    /// </summary>
    public void CreateConditionRelation()
    {
      // For each condition, every watch label is resolved with FindItemData. Each item found is
      // added as a watched item of the condition and receives the condition's parent items as
      // items it affects. Watch labels must have the three-part Block.Section.Parameter form.
      foreach (KeyValuePair<string, IntelliParameterConditionData> kvpConditionData in this.m_ConditionDataDic)
      {
				foreach (string watchLabel in kvpConditionData.Value.GetWatchItemLabel())
				{
					foreach(var searchedItemData in this.FindItemData(watchLabel))
					{
						if (searchedItemData != null)
						{
							kvpConditionData.Value.AddWatchItemData(searchedItemData);
							SetAffectedItemDataForItemData(
								kvpConditionData.Value.m_szSectionLabelList,
								searchedItemData,
								kvpConditionData.Value.GetParentItemDataList());
						}
					}
				}
      }
    }

    /// <summary>
    /// 依存関係のある項目をIntelliParameterItemDataに設定する
    /// </summary>
    /// <param name="szWatchLabelItem"></param>
    /// <param name="itemData"></param>
    /// <param name="itemDataList"></param>
    private static void SetAffectedItemDataForItemData(List<string> szWatchLabelItem, IntelliParameterItemData itemData, List<IntelliParameterItemData> itemDataList)
    {
			// Channelが一つの条件変化する側を探す。
      foreach(IntelliParameterItemData stackData in itemDataList)
      {
				// A部B部などの場合条件側をチャンネル数集計しなおす
				if ( -1 != itemData.GetChannelNumForSectionLabel(stackData.GetBlockLabel()))
				{
					// A parent is added as affected when the watched item has a channel for the
					// parent's block label. Otherwise, a parent whose part label contains SEPARATE
					// is added only if its block label is among the condition's section labels,
					// and any other parent is always added.
					itemData.AddEffectItem(stackData);
				}
				// 条件側のPartLabelにSEPARATE条件引数に有るかどうか
				else if(-1 != stackData.GetPartLabel().IndexOf(szProfile_PartType_Separate))
				{
					// パートラベルが条件引数のEXPRESSIONにある場合は有効と判断
					if(szWatchLabelItem.Contains( stackData.GetBlockLabel()))
					{
						itemData.AddEffectItem(stackData);
					}
				}
				else
				{
					itemData.AddEffectItem(stackData);
				}
      }
    }
		/// <summary>
		/// FindItemData and SetAffectedItemDataForItemData treat part labels containing this text
		/// as separate-type parts.
		/// </summary>
		private const string szProfile_PartType_Separate = "SEPARATE";

		/// <summary>
		/// The value ends with a space, so only label names that start with COMMON followed by a
		/// space are stripped before comparison.
		/// </summary>
		private const string szProfile_ElemType_Common   = "COMMON ";

		/// <summary>
		/// 検索するラベルイメージ "BlockLabel.SectionLabel.ParameterLabel"。キーになる値
		/// </summary>
		/// <param name="searchLabel"></param>
		/// <returns></returns>
		private List<IntelliParameterItemData> FindItemData(string searchLabel)
		{
			// searchLabel must contain at least two dots. The text before the first dot is the
			// block label, the text up to the next dot is the section label, and the rest is the
			// parameter label. Without two dots, Substring receives -1 and throws.
			int idxSectionSeparater = searchLabel.IndexOf('.');
			string BlockLabel = searchLabel.Substring(0, idxSectionSeparater);
			string sectionLabel = "";
			string parameterLabel = "";
			parameterLabel = searchLabel.Substring(idxSectionSeparater + 1);
			int idxParemeterSepalater = parameterLabel.IndexOf('.');
			sectionLabel = parameterLabel.Substring(0, idxParemeterSepalater);
			parameterLabel = parameterLabel.Substring(idxParemeterSepalater + 1);
			// パートラベルの後ろにUnitNoが加わってしまっている。
			if (sectionLabel.StartsWith(szProfile_PartType_Separate, StringComparison.Ordinal))
			{
				// For a SEPARATE section the block label is appended to it, so that many trailing
				// characters are removed; for example, A.SEPARATE_XA.Gain gives block A, section
				// SEPARATE_X and parameter Gain.
				sectionLabel = sectionLabel.Substring(0, sectionLabel.Length - BlockLabel.Length);
			}
			List<IntelliParameterItemData> findedHashSet = new List<IntelliParameterItemData>();
			foreach (IntelliParameterItemData item in m_IntelliParameterItemArray)
			{
				string parameterLabelOfItem = item.GetLabelName();
				if (parameterLabelOfItem.StartsWith(szProfile_ElemType_Common, StringComparison.Ordinal))
				{
					parameterLabelOfItem = parameterLabelOfItem.Substring(szProfile_ElemType_Common.Length);
				}
				// Direct match on part label and parameter label; the comparison ignores a leading
				// COMMON prefix on the item's label.
				if (sectionLabel == item.GetPartLabel())
				{
					if (parameterLabel == parameterLabelOfItem)
					{
						findedHashSet.Add(item);
					}
				}
				// SeparateかつシーケンスラベルはあるがSeparateラベルとは違う場合
				else
				{
					string test = item.GetPartLabel();
					// Otherwise, a SEPARATE part label that starts with the section label also
					// matches, provided the block label is empty, is P_SelectSection, or equals
					// the item's block label.
					if (test.StartsWith(szProfile_PartType_Separate, StringComparison.Ordinal))
					{
						if (test.StartsWith(sectionLabel, StringComparison.Ordinal))
						{
							if (parameterLabel == parameterLabelOfItem)
							{
								if (string.IsNullOrEmpty(BlockLabel) || ("P_SelectSection" == BlockLabel) || (BlockLabel == item.GetBlockLabel()))
								{
									findedHashSet.Add(item);
								}
							}
						}
					}
				}
			}
			return findedHashSet;
		}

    #endregion

		/// <summary>
		/// 自動更新データ用の擬似アイテムの生成
		/// </summary>
		/// <param name="paramType">ユニットパラメータ,更新パラメータ</param>
		public void CreateAutoRefreshUIData(Parameter_Type paramType)
		{
			// 自動更新データ用の擬似アイテムを生成する
			IntelliParameterItemData itemData = new IntelliParameterItemData();
			int idxForAutoRef = 0;
			int iIndexInsert = 0;
			bool bDisplayFlag = true;

			// Pseudo items are displayed only for unit parameters. For extension parameters they
			// are inserted with the display flag off, so the builders skip them.
			if ((uint)Parameter_Type.UnitParameter == (uint)paramType)
			{
				// ユニットパラメータ
				bDisplayFlag = true;
			}
			else if (Parameter_Type.EnhanceParameter == paramType)
			{
				// 拡張パラメータ
				bDisplayFlag = false;
			}

			//---自動更新データになるIntelliItemDataListのIndex値を取得する
			idxForAutoRef = GetIndexForBufferRefreshGroupItem();
			itemData = new IntelliParameterItemData();
			itemData.SetDisplayFlag(bDisplayFlag);

			// GetIndexForBufferRefreshGroupItem returns the last item whose table has the
			// auto-refresh method type and is not synchro; if there is none, nothing is inserted.
			if (-1 == idxForAutoRef)
			{
				m_HavingItemForAutoRef = false;
				return;
			}
			m_HavingItemForAutoRef = true;

			// The pseudo items are inserted directly after the found item, each one position
			// further on: category, group, group number, XY category, XY. Because every insertion
			// is after idxForAutoRef, that index still points at the source item each time. This
			// method must run before CreateGroupInfo for these items to appear in any category.
			itemData = m_autoRefreshUIData.CreateItemForRefreshGroupCategory(m_IntelliParameterItemArray[idxForAutoRef]);
			itemData.SetDisplayFlag(bDisplayFlag);
			iIndexInsert = idxForAutoRef + 1;
			// When the insert position is at the end of the list, the item is appended instead.
			if (iIndexInsert < this.m_IntelliParameterItemArray.Count)
			{
				this.m_IntelliParameterItemArray.Insert(iIndexInsert, itemData);
			}
			else
			{
				this.m_IntelliParameterItemArray.Add(itemData);
			}

			iIndexInsert++;
			IntelliParameterItemData adDateBufferItemData = m_autoRefreshUIData.CreateItemForRefreshGroup(m_IntelliParameterItemArray[idxForAutoRef]);
			// For the LH series, every channel of the group item is made read-only.
			if (Project.PcSeries.LHSeries == m_iUnitSeries)
			{
				for (int index = 0; index < adDateBufferItemData.GetChannelDataCount(); ++index)
				{
					adDateBufferItemData.SetAccessAuthority(index, AccessAuthority.Access_Read);
				}
			}
			adDateBufferItemData.SetDisplayFlag(bDisplayFlag);
			if (iIndexInsert < this.m_IntelliParameterItemArray.Count)
			{
				this.m_IntelliParameterItemArray.Insert(iIndexInsert, adDateBufferItemData);
			}
			else
			{
				this.m_IntelliParameterItemArray.Add(adDateBufferItemData);
			}

			iIndexInsert++;
			IntelliParameterItemData adDateBufferNoItemData = m_autoRefreshUIData.CreateItemForRefreshGroupNo(m_IntelliParameterItemArray[idxForAutoRef]);
			adDateBufferNoItemData.SetDisplayFlag(bDisplayFlag);
			if (iIndexInsert < this.m_IntelliParameterItemArray.Count)
			{
				this.m_IntelliParameterItemArray.Insert(iIndexInsert, adDateBufferNoItemData);
			}
			else
			{
				this.m_IntelliParameterItemArray.Add(adDateBufferNoItemData);
			}

			itemData = m_autoRefreshUIData.CreateItemForRefreshGroupXYCategory(m_IntelliParameterItemArray[idxForAutoRef]);
			itemData.SetDisplayFlag(bDisplayFlag);
			iIndexInsert++;
			if (iIndexInsert < this.m_IntelliParameterItemArray.Count)
			{
				this.m_IntelliParameterItemArray.Insert(iIndexInsert, itemData);
			}
			else
			{
				this.m_IntelliParameterItemArray.Add(itemData);
			}

			iIndexInsert++;
			IntelliParameterItemData adDateXYItemData = m_autoRefreshUIData.CreateItemForRefreshGroupXY(m_IntelliParameterItemArray[idxForAutoRef]);
			adDateXYItemData.SetDisplayFlag(bDisplayFlag);
			if (iIndexInsert < this.m_IntelliParameterItemArray.Count)
			{
				this.m_IntelliParameterItemArray.Insert(iIndexInsert, adDateXYItemData);
			}
			else
			{
				this.m_IntelliParameterItemArray.Add(adDateXYItemData);
			}

			//---同期アイテムがあれば,そのアイテムも生成する
			// 同期テーブル
			idxForAutoRef = GetIndexForSyncRefreshGroupItem();
			itemData = new IntelliParameterItemData();
			itemData.SetDisplayFlag(bDisplayFlag);

			if (-1 == idxForAutoRef)
			{
				return;
			}

			itemData = m_autoRefreshUIData.CreateItemForRefreshGroupSyncCategory(m_IntelliParameterItemArray[idxForAutoRef]);
			itemData.SetDisplayFlag(bDisplayFlag);
			iIndexInsert = idxForAutoRef + 1;
			if (iIndexInsert < this.m_IntelliParameterItemArray.Count)
			{
				this.m_IntelliParameterItemArray.Insert(iIndexInsert, itemData);
			}
			else
			{
				this.m_IntelliParameterItemArray.Add(itemData);
			}

			iIndexInsert++;
			IntelliParameterItemData syncBufferItemData = m_autoRefreshUIData.CreateItemForRefreshGroupSync(m_IntelliParameterItemArray[idxForAutoRef]);
			syncBufferItemData.SetDisplayFlag(bDisplayFlag);
			if (iIndexInsert < this.m_IntelliParameterItemArray.Count)
			{
				this.m_IntelliParameterItemArray.Insert(iIndexInsert, syncBufferItemData);
			}
			else
			{
				this.m_IntelliParameterItemArray.Add(syncBufferItemData);
			}
		}


		/// <summary>
		/// 自動更新の編集コントロール
		/// </summary>
		/// <param name="itemData"></param>
		/// <returns></returns>
		public bool IsAutoRefreshEditControl(IntelliParameterItemData itemData)
		{
			// Tableのセクション名で自動更新用のセクションであるかをチェックする
			if (EditorType_AutoRefresh != GetEditorTypeID(itemData.GetPartLabel()))
			{
				return false;
			}
			//パラメータ名がない場合は、全ての列を縦方向の自動更新・同期設定のセルとして扱われる。
			if( string.IsNullOrEmpty(itemData.GetCategoryName()) ||1 < itemData.GetCategoryHierarchyNameList().Count)
			{
				return false;
			}
			if ( InteliModuleAutoRefreshUIData.IsItemForKindOfRefreshGroup(itemData) )
			{
				//refresh groupのラベルである場合は以下の処理を行わない。
				return false;
			}
			return true;
		}
		/// <summary>
		/// 「ユニットラベルを送り用にセットします」設定が変わったときに、<br/>
		/// UI表示用アイテムのコンボボックスの情報、設定値情報を更新する<br/>
		/// </summary>
		/// <param name="bResetOldData">読み込んだ情報をリセットするか否か</param>
		/// <param name="szLatchMode">選択されたフォーマット情報</param>
		public void UpdateItemDataOnUnitLabelMode(bool bResetOldData, string szLatchMode)
		{
			// The combo lists for both directions are built once and shared by every channel;
			// IsSendToUnitDirection picks which one each item gets.
			List<ST_COMBOBOX> comboRecvArray = m_autoRefreshUIData.CreateComboForUnitLabel(AutoRefreshDirection.SendTo_Cpu);
			List<ST_COMBOBOX> comboSendArray = m_autoRefreshUIData.CreateComboForUnitLabel(AutoRefreshDirection.SendTo_Unit);
			IParameterData profileLoader;
			// The profile service supplies the default of the unit-label mode for this unit name
			// and tells whether the unit is an LH analogue I/O unit.
			new ServiceProvider().ProvideService(out profileLoader);
			// LHではチャンネルをグルーピングしているので、0番チャンネル以外が先頭になることがある
			bool testbool = true;
			bool donothing = false;
			for (int index = 0; index < this.m_IntelliParameterItemArray.Count; ++index)
			{
				IntelliParameterItemData itemData = this.m_IntelliParameterItemArray[index];
				
				if (IsAutoRefreshEditControl(itemData))
				{
					// 全チャンネルのコンボボックス情報を初期化する
					for (ushort channelCounter = 0; channelCounter < itemData.GetChannelDataCount(); ++channelCounter)
					{
						AccessAuthority accessAuthority = AccessAuthority.Access_NA;
						if (IsSendToUnitDirection(itemData))
						{
							itemData.SetComboBox(channelCounter, comboSendArray);
						}
						else
						{
							itemData.SetComboBox(channelCounter, comboRecvArray);
						}

						InputFormat inputFormat = InputFormat.Format_NA;
						itemData.GetInputFormat(channelCounter, ref inputFormat);
						// Channels with no input format get the combo list but are otherwise left
						// untouched.
						if (InputFormat.Format_NA != inputFormat)
						{
							itemData.SetInputFormat(channelCounter, InputFormat.Format_ComboBox);

							// ユニットラベルを送り用にセットしますチェックボックス.
							itemData.GetAccessAuthority(channelCounter, ref accessAuthority);
							// The enable value is used only for UL-authority channels that are
							// editable under the current synchro setting, and only when the
							// service default is on; all other channels get the disable value.
							if ((AccessAuthority.Access_UL == accessAuthority) && IsEdittableItemOnSynchoSetting(itemData, channelCounter))
							{
								// チェックボックスをONにしたことを示す値を設定する
								if (profileLoader.GetDefaultValueForIntelliUnitRefreshUnitLabelMode(m_szUnitName))
								{
									itemData.SetDefaultValue(channelCounter, new UVALUE(Mileria.GXW3.WorkWindow.Parameter.IntelliParameter.InteliModuleAutoRefreshUIData.GetPrjDataForEnableUnitLabel()));
								}
								else
								{
									itemData.SetDefaultValue(channelCounter, new UVALUE(Mileria.GXW3.WorkWindow.Parameter.IntelliParameter.InteliModuleAutoRefreshUIData.GetPrjDataForDisableUnitLabel()));
								}
							}
							else
							{
								// 上記AccessAuthorityが[Access_UL]でない場合は初期値を指定しない
								itemData.SetDefaultValue(channelCounter, new UVALUE(Mileria.GXW3.WorkWindow.Parameter.IntelliParameter.InteliModuleAutoRefreshUIData.GetPrjDataForDisableUnitLabel()));

							}
							// With bResetOldData, the same rule is applied to the setting value.
							// For LH analogue I/O units, a channel that was empty and is read-only
							// is put back to empty after being set.
							if (bResetOldData)
							{

								if ( (AccessAuthority.Access_UL == accessAuthority) && IsEdittableItemOnSynchoSetting(itemData, channelCounter))
								{
									if (profileLoader.GetDefaultValueForIntelliUnitRefreshUnitLabelMode(m_szUnitName))
									{
										itemData.SetParameterData(channelCounter, Mileria.GXW3.WorkWindow.Parameter.IntelliParameter.InteliModuleAutoRefreshUIData.GetPrjDataForEnableUnitLabel());
									}
									else
									{
										itemData.SetParameterData(channelCounter, Mileria.GXW3.WorkWindow.Parameter.IntelliParameter.InteliModuleAutoRefreshUIData.GetPrjDataForDisableUnitLabel());
									}
								}
								else if ( profileLoader.IsLHAnalogueInputOutputUnit( this.m_szUnitName ) )
								{
									string sValue = "";
									itemData.GetParameterData(channelCounter, ref sValue);
									itemData.SetParameterData(channelCounter, Mileria.GXW3.WorkWindow.Parameter.IntelliParameter.InteliModuleAutoRefreshUIData.GetPrjDataForDisableUnitLabel());
									if( ( sValue == "" ) && ( itemData.IsReadOnly( channelCounter ) ))
									{
										itemData.SetParameterData( channelCounter, "" );
									}
								}
								else
								{
									// 上記AccessAuthorityが[Access_UL]でない場合は初期値を指定しない
									itemData.SetParameterData(channelCounter, Mileria.GXW3.WorkWindow.Parameter.IntelliParameter.InteliModuleAutoRefreshUIData.GetPrjDataForDisableUnitLabel());

								}
							}

							itemData.SetEngUnit(channelCounter, "");

							// 最初のチャンネルだけ有効にする
							if (testbool && channelCounter == 0)
							{
								itemData.SetUpdateByOtherItem(channelCounter, false);
								donothing = true;
							}
							else
							{
								itemData.SetUpdateByOtherItem(channelCounter, true);
							}

						}
					}
					if (donothing)
					{
						testbool = false;
					}
				}
			}
		}


		/// <summary>
		/// ComboboxのSelectedValueChangedにて行われる関連セルの処理がIntelliParameterDataで必要になる場合、
		/// コンボボックスのSelectedValueChagedでイベント呼出し
		/// </summary>
		public void UpdateItemDataOnComboBox(string szValue, ushort chNo, IntelliParameterItemData ItemData)
		{
		}

		/// <summary>
		/// アクセスデバイス関連のハードウェア接続情報を設定するモードが変わったときに、<br/>
		/// UI表示用アイテムのコンボボックスの情報、設定値情報を更新する<br/>
		/// </summary>
		/// <param name="bResetOldData">読み込んだ情報をリセットするか否か</param>
		public void UpdateItemDataOnDeviceMode(bool bResetOldData)
		{
			ST_INTELLI_DEVICE_DETAIL_INFO detailInfo = new ST_INTELLI_DEVICE_DETAIL_INFO();

			for (int index = 0; index < this.m_IntelliParameterItemArray.Count; ++index)
			{
				IntelliParameterItemData itemData = this.m_IntelliParameterItemArray[index];
				if (IsAutoRefreshEditControl(itemData))
				{
					// 全チャンネルのコンボボックス情報を初期化する
					for (ushort channelCounter = 0; channelCounter < itemData.GetChannelDataCount(); ++channelCounter)
					{
						InputFormat inputFormat = InputFormat.Format_NA;
						itemData.GetInputFormat(channelCounter, ref inputFormat);
						// Each formatted auto-refresh channel becomes an empty edit cell with no
						// engineering unit; its setting value is cleared only when bResetOldData
						// is set.
						if (InputFormat.Format_NA != inputFormat)
						{
							itemData.SetComboBox(channelCounter, new List<ST_COMBOBOX>());
							itemData.SetInputFormat(channelCounter, InputFormat.Format_Edit);
							itemData.SetDefaultValue(channelCounter, new UVALUE(""));
							if (bResetOldData)
							{
								itemData.SetParameterData(channelCounter, "");
							}
							itemData.SetEngUnit(channelCounter, "");
							itemData.GetAssignDetailInfo(channelCounter, ref detailInfo);
							// A channel stays directly editable only if it has a communication IF
							// entry, is not bit-specified, and is editable under the current
							// synchro setting; otherwise it is marked as updated by another item.
							// IsExgistCommIFData needs SetProfileCommIFData to have been called.
							if (!IsExgistCommIFData(itemData, channelCounter))
							{
								itemData.SetUpdateByOtherItem(channelCounter, true);
							}
							else if (detailInfo.bBitSpecified)
							{
								itemData.SetUpdateByOtherItem(channelCounter, true);
							}
							else
							{
								itemData.SetUpdateByOtherItem(channelCounter, false);
							}

							//オフセットのみが書かれているセル編集可否の設定
							if (!IsEdittableItemOnSynchoSetting(itemData, channelCounter))
							{
								itemData.SetUpdateByOtherItem(channelCounter, true);
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// アクセスデバイス関連のハードウェア接続情報を設定するモードが変わったときに、<br/>
		/// UI表示用アイテムのコンボボックスの情報、設定値情報を更新する<br/>
		/// </summary>
		/// <param name="bResetOldData">読み込んだ情報をリセットするか否か</param>
		public void UpdateItemDataOnRdDeviceMode(bool bResetOldData)
		{
			// Every channel of an auto-refresh edit item is marked as updated by another item,
			// whatever its format. testbool is never cleared here, so every formatted channel
			// becomes an empty edit cell.
			bool testbool = true;

			for (int index = 0; index < this.m_IntelliParameterItemArray.Count; ++index)
			{
				IntelliParameterItemData itemData = this.m_IntelliParameterItemArray[index];
				if (IsAutoRefreshEditControl(itemData))
				{
						// 全チャンネルのコンボボックス情報を初期化する
						for (ushort channelCounter = 0; channelCounter < itemData.GetChannelDataCount(); ++channelCounter)
						{
							InputFormat inputFormat = InputFormat.Format_NA;
							itemData.SetUpdateByOtherItem(channelCounter, true);
							itemData.GetInputFormat(channelCounter, ref inputFormat);
							if (InputFormat.Format_NA != inputFormat)
							{
								if (testbool)
								{
									itemData.SetComboBox(channelCounter, new List<ST_COMBOBOX>());
									itemData.SetInputFormat(channelCounter, InputFormat.Format_Edit);
									itemData.SetDefaultValue(channelCounter, new UVALUE(""));
								}
								if (bResetOldData)
								{
									itemData.SetParameterData(channelCounter, "");
								}
								itemData.SetEngUnit(channelCounter, "");
							}


						}
				}
			}
		}

		/// <summary>
		/// _RefreshGroupの設定値に応じて_RefreshGroupNoの編集可否を設定する<br/>
		/// </summary>
		/// <param name="initValue"></param>
		public void UpdateItemDataForRefreshGroup(bool initValue = false)
		{
			IntelliParameterItemData itemDataA = null;
			IntelliParameterItemData itemDataB = null;
			string AValue = null;

			// Both items are read at their last channel. The method returns without change when
			// either item is missing and throws when either one has no channels.
			if (!GetIntelliParameterItemSelectLabel("AutoRefresh", "_RefreshGroup", ref itemDataB)) { return; }                                      // Get the cells of [_RefreshGroup].
			if (itemDataB.GetChannelDataCount() < 1) { throw new ApplicationException(6); }
			// With initValue, the default of the last channel is first copied into its setting
			// value.
			if (initValue)
			{
				UVALUE val = new UVALUE();
				itemDataB.GetDefaultValue(itemDataB.GetChannelDataCount() - 1, ref val);        // Get the default value.
				itemDataB.SetParameterData(itemDataB.GetChannelDataCount() - 1, val.Getstring());       // Use the default value as setting value.
			}
			itemDataB.GetParameterData(itemDataB.GetChannelDataCount() - 1, ref AValue);

			if (!GetIntelliParameterItemSelectLabel("AutoRefresh", "_RefreshGroupNo", ref itemDataA)) { return; }                                      // Get the cells of [_RefreshGroupNo].
			if (itemDataA.GetChannelDataCount() < 1) { throw new ApplicationException(6); }
			if (initValue)
			{
				UVALUE val = new UVALUE();
				itemDataA.GetDefaultValue(itemDataA.GetChannelDataCount() - 1, ref val);        // Get the default value.
				itemDataA.SetParameterData(itemDataA.GetChannelDataCount() - 1, val.Getstring());       // Use the default value as setting value.
			}
			// Only the exact string 1 makes _RefreshGroupNo writable; any other value, including
			// null, makes it read-only.
			if (AValue == 1.ToString())
			{
				itemDataA.SetAccessAuthority(itemDataA.GetChannelDataCount() - 1, AccessAuthority.Access_ReadWrite);       // Wait (Bit1)
			}
			else
			{
				itemDataA.SetAccessAuthority(itemDataA.GetChannelDataCount() - 1, AccessAuthority.Access_Read);       // Do not wait (N0 Wait)
			}
		}

		/// <summary>
		///  バッファメモリ自動更新用のパートラベルのリストを返す。
		/// </summary>
		/// <returns>パートラベルのリスト</returns>
		public List<string> GetTableNameListForAutoRef()
		{
			return GetTableName("AutoRefresh");
		}


		/// <summary>
		/// AutoRefreshラベルアイテムナンバー
		/// バッファメモリ自動更新かを判断し、トランザクションして返す。
		/// </summary>
		/// <returns>アイテム配列Index</returns>
		public int GetIndexForBufferRefreshGroupItem()
		{
			return GetIndexForMultiRefreshGroupItem(false);
		}
		/// <summary>
		///  AutoRefreshラベルアイテムナンバー
		///  同期メモリ自動更新かを判断し、トランザクションして返す。
		/// </summary>
		/// <returns>アイテム配列Index</returns>
		public int GetIndexForSyncRefreshGroupItem()
		{
			return GetIndexForMultiRefreshGroupItem(true);
		}

		/// <summary>
		///  AutoRefreshラベルアイテムナンバー
		/// </summary>
		/// <param name="bSync">trueならば、同期テーブル用 falseならば、バッファメモリテーブル用</param>
		/// <returns>アイテム配列Index</returns>
		private int GetIndexForMultiRefreshGroupItem(bool bSync)
		{
			int idxForAutoRef = -1;

			// Returns the last index, not the first, whose table has the auto-refresh method type
			// and whose synchro flag equals bSync; the result is -1 when no item qualifies or the
			// list is empty.
			for (int index = 0; index < this.m_IntelliParameterItemArray.Count; ++index)
			{
				string partLabel = m_IntelliParameterItemArray[index].GetTableName();

				if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitModuleDef.ProfileTableInfo.MethodTypeValueForAutoRef() ==
					m_stPartDetailInfo.GetMethodTypeName(partLabel) && m_stPartDetailInfo.IsSynchroRefresh(partLabel) == bSync)
				{
					idxForAutoRef = index;
				}
			}
			return idxForAutoRef;
		}
		/// <summary>
		/// AutoRefreshラベルアイテムナンバー
		/// 自動更新(同期)かを判断し、トランザクションして返す。
		/// </summary>
		/// <returns>アイテム配列Index</returns>
		public int _GetIndexForSyncRefreshGroupItem()
		{
			int idxForAutoRef = -1;

			for (int index = 0; index < this.m_IntelliParameterItemArray.Count; ++index)
			{
				foreach (string partLabel in GetTableNameListForAutoRef())
				{
					if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitModuleDef.ProfileTableInfo.MethodTypeValueForSynchroRefresh() ==
						m_stPartDetailInfo.GetMethodTypeName(partLabel))
					{
						idxForAutoRef = index;
					}
				}
			}

			return idxForAutoRef;
		}

		public int GetIndexForRefreshGroupItem()
		{
			int idxForAutoRef = -1;

			// Returns the last index of an item accepted by IsAutoRefreshEditControl, or -1.
			for (int index = 0; index < this.m_IntelliParameterItemArray.Count; ++index)
			{
				IntelliParameterItemData itemData = m_IntelliParameterItemArray[index];
				if (IsAutoRefreshEditControl(itemData))
				{
					idxForAutoRef = index;
				}
			}

			return idxForAutoRef;
		}

		/// <summary>
		/// 入力された値の編集が想定されている基本タイプがSK1か
		/// </summary>
		/// <param name="itemData"></param>
		/// <returns></returns>
		public bool IsSendToUnitDirection(IntelliParameterItemData itemData)
		{
			// Builds table.label keys; for example, table T and label L give T.L. Returns true if
			// any auto-refresh table gives part type ID 9 for the item's label.
			foreach (string partLabel in GetTableNameListForAutoRef())
			{
				string labelName = partLabel + "." + itemData.GetLabelName();
				
				if (9 == m_stPartDetailInfo.GetPartTypeId(labelName))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// _RefreshGroupや_RefreshGroupNO等、マニュアル更新バッファ用の内部パートラベルから
		/// AutoRefreshのパートラベルブロック名を返す。
		/// </summary>
		/// <param name="prjTableName">プロジェクトパートラベル</param>
		/// <returns>プロジェクトパートラベルがAutoRefreshのパートラベルブロック名に存在しない場合そのまま</returns>
		public string ChangeProjectLabelForParamLabel(string prjTableName)
		{
			// Any part label registered under the AutoRefresh group is mapped to AutoRefresh;
			// other labels are returned unchanged.
			foreach (string labelForAutoRef in GetTableNameListForAutoRef())
			{
				if (labelForAutoRef == prjTableName)
				{
					return "AutoRefresh";
				}
			}
			return prjTableName;
		}
		/// <summary>
		/// Uniqueなラベル名のGroup情報かどうか
		/// </summary>
		/// <param name="stGroupInfo"></param>
		/// <returns></returns>
		public static bool IsGroupForAutoRef(ST_GROUP_LABELNAME stGroupInfo)
		{
			// True for the auto-refresh part label name supplied by the project definitions, or
			// for the literal _RefreshGroup.
			if (stGroupInfo.strGroupLabel == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitModuleDef.UIInfoTableInfo.PartLabelNameForAutoRef() ||
				stGroupInfo.strGroupLabel == "_RefreshGroup")
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// multiple parameter(material synchro) setting status
		/// 指定されたdal存在 / 指定されたdalパーツnoの編集可否 / 同期設定状態
		/// ======================================================
		/// Existence				     1     1  1  1  1  0  0  0  0
		/// Same Parameter(no sync lock) 1     1  1  0  0  1  1  0  0
		/// Disparity Parameter          1     0  0  1  1  1  1  0  0
		/// Parameters Synchro State     1     0  1  1  0  1  0  1  0
		/// ======================================================
		///  Grid Cell Editable          0     0  1  0  1  0  1  1  1
		/// </summary>
		/// <param name="chNo"></param>
		/// <param name="itemData"></param>
		public bool IsEdittableItemOnSynchoSetting(IntelliParameterItemData itemData, int chNo)
		{
			bool bIsSynchroTables = GetPartDetailInfo().IsSynchroRefresh(itemData.GetTableName());
			bool bIsSynchroSetting = GetSynchroSettingStatus();
			bool bIsSharedMemory = false;

			// A channel number beyond the item's channels is treated as editable.
			if (chNo + 1 > itemData.GetChannelDataCount())
			{
				return true;
			}

			itemData.GetSharedBufferMemory(chNo, ref bIsSharedMemory);
			// Shared buffer memory: the channel is editable only when the synchro setting and the
			// table's synchro flag are both on or both off; for example, setting on with a
			// non-synchro table gives false. Not shared: false only when the setting is off and
			// the table is synchro.
			if (bIsSharedMemory)
			{
				if (bIsSynchroSetting)
				{
					if (bIsSynchroTables)
					{
						return true;
					}
				}
				if (!(bIsSynchroSetting || bIsSynchroTables))
				{
					return true;
				}
				return false;
			}
			else
			{
				if (!bIsSynchroSetting)
				{
					if (bIsSynchroTables)
					{
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// データMapを取得.
		/// </summary>
		/// <returns></returns>
		public Dictionary<string, string> GetPartLabelMap()
		{
			return this.m_PartLabelMap;
		}

		/// <summary>
		/// データMapを設定.
		/// </summary>
		/// <param name="PartLabelMap"></param>
		public void SetPartLabelMap(Dictionary<string, string> PartLabelMap)
		{
			// Stores a copy, so later changes to the caller's dictionary are not seen; a null
			// argument throws.
			this.m_PartLabelMap = new Dictionary<string, string>(PartLabelMap);
		}

        #region "通信IFデータ"
        private List<Project.STINTELLIUNITCOMMIFDATA> m_ProfileCommIFInfoMap = null;

        /// <summary>
        /// 通信IFデータMapを取得.
        /// </summary>
        /// <returns></returns>
        public List<Project.STINTELLIUNITCOMMIFDATA> GetProfileCommIFData()
        {
            return this.m_ProfileCommIFInfoMap;
        }

        /// <summary>
        /// 通信IFデータMapを設定.
        /// </summary>
        /// <param name="ProfileCommIFInfoMap"></param>
        public void SetProfileCommIFData(List<Project.STINTELLIUNITCOMMIFDATA> ProfileCommIFInfoMap)
        {
            // Stores a copy of the list; until this runs the field is null and IsExgistCommIFData
            // cannot be used.
            this.m_ProfileCommIFInfoMap = new List<Project.STINTELLIUNITCOMMIFDATA>(ProfileCommIFInfoMap);
        }


        /// <summary>
        /// 指定したパートラベや通信アドレス、項目コードなどが通信IFデータMapに存在するかチェックする.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="iChannel"></param>
        /// <returns>存在する場合はTRUE、存在しない場合はFALSE</returns>
        private bool IsExgistCommIFData(IntelliParameterItemData item, int iChannel)
        {
            // For items whose part label is AutoRefresh, the item's table name is matched instead
            // of the part label.
            string szPartLabel = "AutoRefresh" == item.GetPartLabel() ? item.GetTableName() : item.GetPartLabel();

            //通信IFデータで、パートラベル、LabelName、チャンネルで検索
            int result = this.m_ProfileCommIFInfoMap.FindIndex(commIFdata => commIFdata.czPartLabel == szPartLabel && commIFdata.czLabel == item.GetLabelName() && iChannel + 1 == commIFdata.nDataArrayIndexX);

            return (result == -1) ? false : true;
        }

        /// <summary>
        /// バージョンアップ後に行う処理.
        /// </summary>
        /// <param name="IntelliParamItemList">取込された本体のカレントデータを元に修正部品を収集します</param>
        public void ComplementVersionUpItem(ref List<IntelliParameterItemData> IntelliParamItemList)
        {
            // The output list is cleared first. It then receives every categorised item that has a
            // channel not linked to an entity and present in the communication IF data. An item is
            // added once for each such channel, so it can appear more than once.
            IntelliParamItemList.Clear();

            foreach (KeyValuePair<uint, List<IntelliParameterItemData>> categoryinfo in m_stCategoryInfoDic)
            {
                foreach (IntelliParameterItemData item in categoryinfo.Value)
                {
                    for (int iChCounter = 0; iChCounter < item.GetChannelDataCount(); iChCounter++)
                    {
                        if (item.GetLinkEntityItem(iChCounter) == false)
                        {
                            if (IsExgistCommIFData(item, iChCounter))
                            {
                                UVALUE uValue = new UVALUE();

                                //自動更新データ用の変数の時に変数に値があるとアラートが出る為、そのときに初期値を設定する.
                                if (IsAutoRefreshEditControl(item))
                                {
                                    // Auto-refresh edit cells get a value chosen by the refresh
                                    // pattern: 2 for the short-circuiting work pattern and empty
                                    // for every other pattern.
                                    switch (GetAutoRefreshUIData().GetRefreshType())
                                    {
                                        // 本体のみ
                                        case MaterialSynchroRefreshUIInfo.RefreshPatternInfo.JustUnit:
                                            item.SetParameterData(iChCounter, "");
                                            break;
                                        // 短絡ワーク使用
                                        case MaterialSynchroRefreshUIInfo.RefreshPatternInfo.ShortCircuitingWork:
                                            item.SetParameterData(iChCounter, "2");
                                            break;
                                        // 誤配線チェック実施
                                        case MaterialSynchroRefreshUIInfo.RefreshPatternInfo.IncorrectWiring:
                                            item.SetParameterData(iChCounter, "");
                                            break;
                                        default:
                                            item.SetParameterData(iChCounter, "");
                                            break;
                                    }
                                    IntelliParamItemList.Add(item);
                                }
                                else {
                                    item.GetDefaultValue(iChCounter, ref uValue);

                                    // Other items take their default value as the setting value;
                                    // only items whose default is non-null are added.
                                    if (uValue != null)
                                    {
                                        item.SetParameterData(iChCounter, uValue.Getstring());
                                        IntelliParamItemList.Add(item);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion
        /// <summary>
        /// "Intelli通信設定の注意事項"情報の解析
        /// </summary>
        /// <param name="itemDataList"></param>
        private void SetSafetyInfoToCategory(ref List<IntelliParameterItemData> itemDataList)
        {
            // Spreads bit 0 of the hex attribute within one category list. Items with a category
            // name and no backslash in their label are the category items. If there are none, or
            // if any of them has an unparsable attribute or bit 0 clear, nothing changes.
            bool bCategory = false;//カテゴリが存在する
            bool bError = false;

            foreach (IntelliParameterItemData itemdata in itemDataList)
            {
                bool bNoCategory = false;

                //カテゴリなし
                if (string.IsNullOrEmpty(itemdata.GetCategoryName()))
                {
                    bNoCategory = true;
                }
                int index1 = itemdata.GetLabelName().LastIndexOf('\\');
                if (-1 != index1)
                {
                    bNoCategory = true;
                }
                if (bNoCategory == false){
                    if (bCategory == false)
                    {
                        bCategory = true;
                    }
                    string Attribute = itemdata.GetUIAttribute(IntelliParameterItemData.UIAttributeIndex.AttributeInfo);
                    uint uAttribute = 0;
                    if (!uint.TryParse(Attribute, System.Globalization.NumberStyles.HexNumber, null, out uAttribute))
                    {
                        bError = true;
                        break;
                    }
                    //１ビット目に立っているか
                    if (1 != (uint)(uAttribute & 1))
                    {
                        bError = true;
                        break;
                    }
                }
            }

            if (!bCategory)
            {
                return;
            }

            if (bError)
            {
                return;
            }

            // Otherwise, bit 0 is set on every item without a category name or with a backslash in
            // its label, and the value is written back as four uppercase hex digits; for example,
            // 0002 becomes 0003, and an unparsable value becomes 0001.
            foreach (IntelliParameterItemData itemdata in itemDataList)
            {
                bool bNoCategory = false;

                //カテゴリなし
                if (string.IsNullOrEmpty(itemdata.GetCategoryName()))
                {
                    bNoCategory = true;
                }
                int index1 = itemdata.GetLabelName().LastIndexOf('\\');
                if (-1 != index1)
                {
                    bNoCategory = true;
                }
                if (bNoCategory)
                {
                    string Attribute = itemdata.GetUIAttribute(IntelliParameterItemData.UIAttributeIndex.AttributeInfo);
                    uint uAttribute = 0;
                    uint.TryParse(Attribute, System.Globalization.NumberStyles.HexNumber, null, out uAttribute);
                    uAttribute |= 1;
                    Attribute = uAttribute.ToString("X4");
                    itemdata.SetUIAttribute(IntelliParameterItemData.UIAttributeIndex.AttributeInfo, Attribute);
                }
            }
        }

        /// <summary>
        /// Each entry whose category is stored gets icon 27 when the first item of that category
        /// has bit 0 set in its hex attribute, and the entry is written back into the list by
        /// index. First() needs the stored list to be non-empty.
        /// </summary>
        private void SetSafetyInfoToGroup(Dictionary<uint, List<IntelliParameterItemData>> stCategoryInfoDic,ref List<ST_PARAMETER_GROUP> stParameterGroupArray) {
            for(int i =0 ; i < stParameterGroupArray.Count ;i++) {
                ST_PARAMETER_GROUP groupData = stParameterGroupArray[i];
                if(stCategoryInfoDic.ContainsKey(groupData.wCategoryID)) {
                    IntelliParameterItemData itemdata = stCategoryInfoDic[groupData.wCategoryID].First();
                    if (itemdata != null)
                    {
                        string Attribute = itemdata.GetUIAttribute(IntelliParameterItemData.UIAttributeIndex.AttributeInfo);
                        uint uAttribute = 0;
                        uint.TryParse(Attribute, System.Globalization.NumberStyles.HexNumber, null, out uAttribute);
                        //１ビット目に立っているか
                        if (1 == (uint)(uAttribute & 1))
                        {
                            groupData.iIconImageIndex = 27;
                            stParameterGroupArray[i] = groupData;
                        }
                    }
                }
            }
        }
		/// <summary>
		/// 他リンク値を設定するアイテムリストを作成する.
		/// </summary>
		public void CreateSetDefaultItem()
		{
			// 一つのCPU用アイテムセットに対して、Unit用の複数アイテムを指定できるようにする
			Dictionary<Tuple<string, string>, List<Tuple<string, string>>> dicTarget = new Dictionary<Tuple<string, string>, List<Tuple<string, string>>>();

            // Links are defined only when a safety protocol version is set; each name item in
            // BasicParam is paired with its address item and its number item.
            if (!string.IsNullOrEmpty(m_szSafetyProtocolVersion))
            {
				// 安全プロトコルツールなる場合
				Tuple<string, string> tupleCPU = new Tuple<string, string>("BasicParam", "COMMON_P_SafetyRefIOName");
				List<Tuple<string, string>> lstTargetUnit = new List<Tuple<string, string>>();
				lstTargetUnit.Add(new Tuple<string, string>("BasicParam", "COMMON_P_SafetyRefIOAddress"));
				lstTargetUnit.Add(new Tuple<string, string>("BasicParam", "COMMON_P_SafetyRefIONum"));
				dicTarget.Add(tupleCPU, lstTargetUnit);

				tupleCPU = new Tuple<string, string>("BasicParam", "COMMON_P_SafetyRefCPUName");
				lstTargetUnit = new List<Tuple<string, string>>();
				lstTargetUnit.Add(new Tuple<string, string>("BasicParam", "COMMON_P_SafetyRefCPUAddress"));
				lstTargetUnit.Add(new Tuple<string, string>("BasicParam", "COMMON_P_SafetyRefCPUNum"));
				dicTarget.Add(tupleCPU, lstTargetUnit);
                
			}

			if (dicTarget.Count == 0)
			{
				return;
			}

			// valiableにアイテムを格納
			Dictionary<Tuple<string, string>, IntelliParameterItemData> dicIntelliParams = new Dictionary<Tuple<string, string>, IntelliParameterItemData>();
			// Indexes the items whose part label and label name match a source or target pair.
			// Tuples compare by value, and only the first item found for each pair is kept.
			foreach (IntelliParameterItemData item in this.m_IntelliParameterItemArray)
			{
				Tuple<string, string> searchWord = new Tuple<string, string>(item.GetPartLabel(), item.GetLabelName());
				if (dicTarget.Keys.Contains(searchWord) || dicTarget.Values.Any(e => e.Contains(searchWord)))
				{
					if (!dicIntelliParams.ContainsKey(searchWord))
					{
						dicIntelliParams.Add(searchWord, item);
					}
				}
			}

			// Each source item that was found gets every found target item added through
			// AddSetDefaultItem; pairs with no matching item are skipped.
			foreach (KeyValuePair<Tuple<string, string>, List<Tuple<string, string>>> info in dicTarget)
			{
				if (dicIntelliParams.ContainsKey(info.Key))
				{
					IntelliParameterItemData firstItem = dicIntelliParams[info.Key];

					foreach (Tuple<string, string> targetLabel in info.Value)
					{
						if (dicIntelliParams.ContainsKey(targetLabel))
						{
							IntelliParameterItemData linkItem = dicIntelliParams[targetLabel];
							// Unitのアイテムをconstに動的に割り当てる
							firstItem.AddSetDefaultItem(linkItem);
						}
					}
				}
			}
		}

    }
}
