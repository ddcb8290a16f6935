/*
 * Builds the parameter-grid rows for an intelligent module's group refresh settings and keeps the
 * small amount of state the auto-refresh screen needs. The constructor asks the hardware info
 * service once for a pattern ID. That ID sets the initial refresh type and later changes how the
 * group refresh rows are built: read-only access, a one-entry combo, or a lowest group number of
 * 0. Every CreateItemFor method returns a new item with exactly one channel and copies the part
 * label from a caller-supplied item; heading rows carry no data, and value rows are 16-bit
 * unsigned. Static checks recognise these rows by label name, so callers can exclude them from
 * profiled data and test them for changed or out-of-range values. A per-instance dictionary
 * records device names by key so that the same name under a different key can be detected.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{

    /**
    * InteliModuleAutoRefreshUIData
    * 
    * @brief       オートリフレッシュ設定用の定義クラス
    * @attention   なし
    * @note        なし
   */
    public class InteliModuleAutoRefreshUIData
    {
        #region 定数定義

        public const string RefreshGroupInfoTable = "DeviceInfo";
        /// <summary>
        /// IsLabelNameForKindOfRefreshGroup treats this name, the other three constants below it,
        /// and the XY and sync names from the project definition as the set of group refresh rows.
        /// </summary>
        public const string szRefreshGroupLabelName = "_RefreshGroup";
        public const string szRefreshGroupNoLabelName = "_RefreshGroupNo";
        public const string szRefreshGroupNoXYLabelName = "_RefreshGroupNoXY";
        public const string szRefreshGroupSyncNoLabelName = "_RefreshGroupNoSync";

        // リフレッシュモード
        public const int ComboIndexAtUnitLabelMode = 0;
        public const int ComboIndexAtRdDeviceMode = 1;
        public const int ComboIndexAtDeviceMode = 2;
        // 更新タイミング
        public const int ComboIndexAtEndRefresh = 0;
        public const int ComboIndexAtProgramRefresh = 1;
        public const int ComboIndexAtSynchronizedRefresh = 2;
        /// <summary>
        /// Refresh type codes do not follow combo order. The table below pairs combo index 0 with
        /// type 1, index 1 with type 2, and index 2 with type 0. Convert between them through the
        /// two lookup methods rather than using one value as the other.
        /// </summary>
        public const int RefreshType_UnitLabelMode = 1;
        public const int RefreshType_RdDeviceMode = 2;
        public const int RefreshType_DeviceMode = 0;

        public const int BitSizeOfWord = 16;
        /// <summary>
        /// Lower bound of the group number range when the pattern ID is 1. Every other pattern uses
        /// "1" as the lower bound (see CreateItemForRefreshGroupNo).
        /// </summary>
        public const string RefreshGroupNo_Min = "0";

        //リフレッシュモード定義データ
        public static List<ST_REFRESH_MODE_CONTROL_INFO> RefreshModeCtlInfoList =
                        new List<ST_REFRESH_MODE_CONTROL_INFO>
                        {
                                new ST_REFRESH_MODE_CONTROL_INFO(ComboIndexAtUnitLabelMode, RefreshType_UnitLabelMode),
                                new ST_REFRESH_MODE_CONTROL_INFO(ComboIndexAtRdDeviceMode,RefreshType_RdDeviceMode),
                                new ST_REFRESH_MODE_CONTROL_INFO(ComboIndexAtDeviceMode,RefreshType_DeviceMode)
                        };

        // ﾌﾟﾛｸﾞﾗﾑﾘﾌﾚｯｼｭNo.ｺﾝﾎﾞﾎﾞｯｸｽの要素数
        public const int ComboProgramRefleshNum = 65;

        //  グループ№入力値
        public const string NonSetValue = "";
        /// <summary>
        /// Parameter data and default of the combo-box channels. It selects the entry whose value
        /// string is "0", which is always the first entry the combo builders add.
        /// </summary>
        private const string ZeroSetValue = "0";

        /// <summary>
        /// Data type string given to each 16-bit value row this class builds.
        /// </summary>
        private const string DataTypeUInt16 = "UInt16";
        #endregion

        #region 変数
        /// <summary>
        /// Result of the hardware support query made in the constructor. Values 1 and 2 alter how
        /// group refresh rows are built; any other value gets the general behaviour.
        /// </summary>
        private int m_PatternID;

        /// <summary>
        /// Source of localised captions, guidance text and combo labels. It is created in the
        /// constructor, and every item and combo builder reads its strings through it.
        /// </summary>
        private Mileria.GXW3.Resource.StringTable.Managed.StringTable m_ResourceManager = null;
        /// <summary>
        /// Device names recorded per key. A single key's list never holds the same name twice, but
        /// one name may appear under several keys, and that case is what IsDuplicatedDeviceName
        /// reports.
        /// </summary>
        private Dictionary<string, List<string>> m_UsedDeviceNameDic = null;
        /// <summary>
        /// Current refresh type code. The constructor sets it from the pattern ID, and
        /// SetRefreshType replaces it.
        /// </summary>
        private int m_refreshType;
        #endregion

        #region 読み取り専用プロパティ
        /// <summary>
        /// 「ﾕﾆｯﾄﾗﾍﾞﾙあり」時のﾌﾟﾛｼﾞｪｸﾄﾃﾞｰﾀ
        /// </summary>
        public static string GetPrjDataForEnableUnitLabel()
        {
            // Reads the project's auto-refresh definition on each call, so the value follows the
            // currently loaded project. It becomes the value string of the first entry in
            // CreateComboForUnitLabel.
            return Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitModuleDef.AutoRefreshInfo
                .PrjDataForEnableUnitLabel();
        }
        /// <summary>
        /// 「ﾕﾆｯﾄﾗﾍﾞﾙ使用あり・ﾗｯﾁｻｲｸﾙ一致通知」時のﾌﾟﾛｼﾞｪｸﾄﾃﾞｰﾀ
        /// </summary>
        public static string GetPrjDataForEnableUnitLabelLatch()
        {
            // Read from the project definition on each call, like the other two getters.
            return Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitModuleDef.AutoRefreshInfo
                .PrjDataForEnableUnitLabelLatch();
        }
        /// <summary>
        /// 「ﾕﾆｯﾄﾗﾍﾞﾙなし」時のﾌﾟﾛｼﾞｪｸﾄﾃﾞｰﾀ
        /// </summary>
        public static string GetPrjDataForDisableUnitLabel()
        {
            // Value string of the second entry in CreateComboForUnitLabel.
            return Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitModuleDef.AutoRefreshInfo
                .PrjDataForDisableUnitLabel();
        }

        /// <summary>
        /// リフレッシュモード　combo index=>info
        /// </summary>
        public static ST_REFRESH_MODE_CONTROL_INFO GetRefreshModeCtlInfoByComboIndex(int iSelectedIndex)
        {
            // The loop scans the whole table without stopping, so if two entries shared a combo
            // index the later one would win. With no match, the freshly constructed instance is
            // returned, so a miss does not show up as null. Example: index 2 returns the entry
            // whose refresh type is 0.
            ST_REFRESH_MODE_CONTROL_INFO modeCtlInfo = new ST_REFRESH_MODE_CONTROL_INFO();
            foreach (ST_REFRESH_MODE_CONTROL_INFO modeInfo in RefreshModeCtlInfoList)
            {
                if (modeInfo.iComboSelectIndex == iSelectedIndex)
                {
                    modeCtlInfo = modeInfo;
                }
            }

            return modeCtlInfo;
        }

        public static ST_REFRESH_MODE_CONTROL_INFO GetRefreshModeCtlInfoByRefreshType(int iRefreshType)
        {
            // Reverse lookup on the same table, with the same last-match and no-match behaviour.
            // Example: RefreshType_RdDeviceMode (2) yields the entry for combo index 1.
            ST_REFRESH_MODE_CONTROL_INFO modeCtlInfo = new ST_REFRESH_MODE_CONTROL_INFO();
            foreach (ST_REFRESH_MODE_CONTROL_INFO modeInfo in RefreshModeCtlInfoList)
            {
                if (modeInfo.iRefreshType == iRefreshType)
                {
                    modeCtlInfo = modeInfo;
                }
            }

            return modeCtlInfo;
        }
        #endregion

        #region メソッド

        public void AddUsedDeviceNameDic(string key,string addDeviceName)
        {
            // The first use of a key creates its list. For an existing key, the name is appended
            // only if it is not already there, so calling twice with ("A", "X1") leaves a single
            // "X1" under "A".
            List<string> devicename = null;

            if (!m_UsedDeviceNameDic.TryGetValue(key, out devicename))//CheckParamKey has no devicename list.
            {
                List<string> deviceNames = new List<string>();//create list.
                deviceNames.Add(addDeviceName);//Add list.
                m_UsedDeviceNameDic.Add(key, deviceNames);//Add dictionary
            }
            else
            {
                foreach (string name in devicename)
                {
                    if (name == addDeviceName)//already has same devicename.
                    {
                        return;
                    }
                }
                // Reached only after the scan finds no equal name, so this keeps the per-key list
                // free of duplicates.
                devicename.Add(addDeviceName);//Add list
            }
        }

        public void ClearUsedDeviceNameDic()
        {
			// Each per-key list is emptied before all keys are removed, which leaves the
			// dictionary ready for a fresh round of AddUsedDeviceNameDic calls.
			foreach (var item in m_UsedDeviceNameDic)
			{
				item.Value.Clear();
			}
			m_UsedDeviceNameDic.Clear();
        }

        public bool IsDuplicatedDeviceName(string checkParamKey,string checkDeviceName)
        {
            // Names stored under checkParamKey itself are skipped, so a key never clashes with its
            // own entries. Example: after adding ("A", "X1"), checking ("A", "X1") gives false and
            // checking ("B", "X1") gives true. The cost grows with the total number of stored
            // names.
            foreach (KeyValuePair<string, List<string>> item in m_UsedDeviceNameDic)
            {
                //Different line
                if (checkParamKey != item.Key)
                {
                    foreach (string name in item.Value)
                    {
                        //same devicename
                        if (checkDeviceName == name)//already has same
                        {
                            return true;
                        }
                    }
                }

            }


            return false;
        }

        public int GetRefreshType()
        {
            return m_refreshType;
        }

        public void SetRefreshType(int mode)
        {
            // The code is stored as given, with no check against the RefreshType_ constants.
            m_refreshType = mode;
        }
        #endregion

        #region コンストラクタ

        /**
		 * @brief   コンストラクタ。
         * @param    なし
		 */
        public InteliModuleAutoRefreshUIData()
        {
            // リフレッシュ種別で判定する。
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hwInfo;
            (new Mileria.GXW3.ServiceBus.Managed.ServiceProvider()).ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out hwInfo);
            // Calls GetSupportInfo with the arguments 1 and 11600 and keeps the result as the
            // pattern ID. A new ServiceProvider resolves the service each time an instance is
            // constructed.
            m_PatternID =hwInfo.GetSupportInfo(1, 11600); // 諸元情報から取得
            // 装置型名で判定する方法もあるが、装置型名テーブルが変更されるとこちらが対応しなくて済む利点あり。
            if (1==m_PatternID)
            {
                // Pattern 1 starts in RdDevice mode (type 2), and every other pattern starts in
                // device mode (type 0). The unit-label type (1) is never chosen here, only through
                // SetRefreshType.
                m_refreshType = RefreshType_RdDeviceMode;
            }
            else
            {
                m_refreshType = RefreshType_DeviceMode;
            }

			// The device-name methods use this dictionary, which exists only once construction has
			// reached this line.
			m_UsedDeviceNameDic = new Dictionary<string, List<string>>();
			// The string table is bound to this instance and is used by every caption lookup
			// below.
			m_ResourceManager = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(this);
        }
        #endregion


        #region グループリフレッシュ設定関連データ
        /**
		 * @brief　グループリフレッシュ項目用カテゴリitemの生成
		 * @param basedItemData: ユニットラベルから生成した情報
		 * @return　生成した項目のitem
		 * @note   なし
		 */
        public IntelliParameterItemData CreateItemForRefreshGroupCategory(
            IntelliParameterItemData basedItemData)
        {
            // Builds the heading row that sits above the group refresh rows. It has an empty block
            // label, data size 0, and one channel with no access and no input format, so it holds
            // no value.
            IntelliParameterChannelData newChannelData = new IntelliParameterChannelData();
            IntelliParameterItemData retData = new IntelliParameterItemData();

            retData.SetBlockLabel("");  //  アクセス幅・式
            retData.SetDataSize((uint)0);

            newChannelData = new IntelliParameterChannelData();
            newChannelData.SetAccessAuthority(AccessAuthority.Access_NA);
            newChannelData.SetInputFormat(InputFormat.Format_NA);
            newChannelData.SetMinInc(0);
            newChannelData.SetEngUnit("");
            newChannelData.SetGuidance(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50006));//ガイダンス
            newChannelData.SetParameterData("");
            newChannelData.SetDefaultValue(null);
            // The one channel added here carries only the guidance text. Its parameter data is
            // empty and its default is null.
            retData.AddChannelData(newChannelData);

            retData.SetCategoryName("");
            retData.SetDataType("");
            retData.SetLabelName(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50005));//グループリフレッシュ
            retData.SetParameterName(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50005));//グループリフレッシュ
            // The part label is the only thing taken from basedItemData, which keeps the heading
            // with the module's other rows.
            retData.SetPartLabel(basedItemData.GetPartLabel());//品名を含む所属パーツのラベル

            return retData;
        }

        /**
		 * @brief　グループリフレッシュ項目itemの生成
		 * @param basedItemData: ユニットラベルから生成した情報
		 * @return　生成した項目のitem
		 * @note   なし
		 */
        public IntelliParameterItemData CreateItemForRefreshGroup(
            IntelliParameterItemData basedItemData)
        {
            IntelliParameterChannelData newChannelData = new IntelliParameterChannelData();
            IntelliParameterItemData retData = new IntelliParameterItemData();

            // The combo content depends on the pattern ID: pattern 2 gets one entry, every other
            // pattern gets two.
            List<ST_COMBOBOX> comboInfo = CreateComboForRefreshGroup();//コンボデータ

            retData.SetBlockLabel(basedItemData.GetBlockLabel());
            // A data size of 16 matches the UInt16 data type and the "2bytes" note, so the size is
            // counted in bits.
            retData.SetDataSize(16);//2bytes
            retData.SetCategoryName(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50005));//グループリフレッシュ
            retData.SetDataType(DataTypeUInt16);//uint16
            // A fixed label name that IsLabelNameForKindOfRefreshGroup recognises, so
            // IsProfiledItemData returns false for this row.
            retData.SetLabelName(szRefreshGroupLabelName);
            retData.SetParameterName(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50005));//グループリフレッシュ
            retData.SetPartLabel(basedItemData.GetPartLabel());//品名を含む所属パーツのラベル

            newChannelData = new IntelliParameterChannelData();
            newChannelData.SetAccessAuthority(AccessAuthority.Access_ReadWrite);
            newChannelData.SetInputFormat(InputFormat.Format_ComboBox);
            newChannelData.SetComboBox(comboInfo);
            newChannelData.SetEngUnit("");
            newChannelData.SetGuidance(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50006));//ガイダンス
            // The row starts at "0", the value string of the first entry built by
            // CreateComboForRefreshGroup.
            newChannelData.SetParameterData(ZeroSetValue);
            newChannelData.SetDefaultValue(new UVALUE(ZeroSetValue));
            // For patterns 1 and 2 the channel is downgraded to read-only after being set to
            // read/write above. The later SetAccessAuthority call decides the final access, so
            // this block must stay after that call.
            if (1 == m_PatternID ||	/*1:ディジタル入出力*/
                 2 == m_PatternID /*2:送りユニット*/ )
            {
                newChannelData.SetAccessAuthority(AccessAuthority.Access_Read);
            }
            retData.AddChannelData(newChannelData);
            
            return retData;
        }

        /**
		 * @brief　グループリフレッシュNo.項目itemの生成
		 * @param basedItemData: ユニットラベルから生成した情報
		 * @return　生成した項目のitem
		 * @note   なし
		 */
        public IntelliParameterItemData CreateItemForRefreshGroupNo(
            IntelliParameterItemData basedItemData)
        {
            IntelliParameterChannelData newChannelData = new IntelliParameterChannelData();
            IntelliParameterItemData retData = new IntelliParameterItemData();

            retData.SetBlockLabel(basedItemData.GetBlockLabel());
            retData.SetDataSize(16); //2bytes
            retData.SetCategoryName(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50005));//グループリフレッシュ
            retData.SetDataType(DataTypeUInt16);    //  uint16_t
            retData.SetLabelName(szRefreshGroupNoLabelName);
            retData.SetParameterName(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50040));  //グループ№
            retData.SetPartLabel(basedItemData.GetPartLabel());//品名を含む所属パーツのラベル

            newChannelData = new IntelliParameterChannelData();
            // This channel is read-only whatever the pattern ID, unlike the main group refresh
            // row.
            newChannelData.SetAccessAuthority(AccessAuthority.Access_Read);
            newChannelData.SetInputFormat(InputFormat.Format_Edit);
            ST_RANGE rangeVal = new ST_RANGE();
            // The lower bound starts at "1" and is lowered to RefreshGroupNo_Min ("0") only for
            // pattern 1. The upper bound is "64" either way, so pattern 1 accepts 0..64 and every
            // other pattern accepts 1..64.
            rangeVal.uMinRange = new UVALUE("1");
            if (1 == m_PatternID)
            {
                rangeVal.uMinRange = new UVALUE(RefreshGroupNo_Min);
            }
            rangeVal.uMaxRange = new UVALUE("64");
            newChannelData.AddRangeValue(rangeVal);
            newChannelData.SetEngUnit("");
            newChannelData.SetGuidance(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50041));//設定可能な数値
            // The parameter data and default are both "1", which lies inside the range for either
            // lower bound.
            newChannelData.SetParameterData("1");
            newChannelData.SetDefaultValue(new UVALUE("1"));
            retData.AddChannelData(newChannelData);

            return retData;
        }

        /**
		 * @brief　グループリフレッシュ項目 Combo項目の生成
		 * @param なし
		 * @return　生成した項目のリスト
		 * @note   なし
		 */
        private List<ST_COMBOBOX> CreateComboForRefreshGroup()
        {
            List<ST_COMBOBOX> retCombo = new List<ST_COMBOBOX>();
            ST_COMBOBOX newComboData = new ST_COMBOBOX();
            Int32 indexVal = (int)0;
            // Pattern 2 gets a single entry with value "0" and returns early. Every other pattern
            // gets two entries, with values "0" then "1".
            if (2==m_PatternID) //2:送りユニット：固定値をセットして返す
            {
                newComboData.Set(m_ResourceManager.GetString(
                    Resource.StringTable.Managed.GXW3StringID.LCID_50084),//未使用
                    indexVal.ToString(),
                    "");
                retCombo.Add(newComboData);
                return retCombo;
            }
            //以下2:送りユニット以外の場合

            newComboData.Set(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50007),//未使用
                indexVal.ToString(), 
                "");
            retCombo.Add(newComboData);
            // Value strings come from indexVal, so each entry's value equals its position in the
            // list.
            indexVal++;
            newComboData.Set(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50008),//使用
                indexVal.ToString(), 
                "");
            retCombo.Add(newComboData);

            return retCombo;
        }

        /**
         * @brief　グループリフレッシュ_XY項目用カテゴリitemの生成
		 * @param basedItemData: ユニットラベルから生成した情報
		 * @return　生成した項目のitem
         * @note   なし
         */
        public IntelliParameterItemData CreateItemForRefreshGroupXYCategory(
            IntelliParameterItemData basedItemData)
        {
            // Same heading shape as the group refresh heading (data size 0, one channel with no
            // access and no input format) but with the XY captions and guidance.
            IntelliParameterChannelData newChannelData = new IntelliParameterChannelData();
            IntelliParameterItemData retData = new IntelliParameterItemData();

            retData.SetBlockLabel("");
            retData.SetDataSize((uint)0);

            newChannelData = new IntelliParameterChannelData();
            newChannelData.SetAccessAuthority(AccessAuthority.Access_NA);
            newChannelData.SetInputFormat(InputFormat.Format_NA);
            newChannelData.SetMinInc(0);
            newChannelData.SetEngUnit("");
            newChannelData.SetGuidance(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50069));
            newChannelData.SetParameterData("");
            newChannelData.SetDefaultValue(null);
            retData.AddChannelData(newChannelData);

            retData.SetCategoryName("");
            retData.SetDataType("");
            retData.SetLabelName(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50068));//リフレッシュモード
            retData.SetParameterName(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50068));
            // As with the other headings, only the part label comes from basedItemData.
            retData.SetPartLabel(basedItemData.GetPartLabel());

            return retData;
        }

        /**
		 * @brief　グループリフレッシュ_XY項目itemの生成
		 * @param basedItemData: ユニットラベルから生成した情報
		 * @return　生成した項目のitem
		 * @note   なし
		 */
        public IntelliParameterItemData CreateItemForRefreshGroupXY(
            IntelliParameterItemData basedItemData)
        {
            IntelliParameterChannelData newChannelData = new IntelliParameterChannelData();
            IntelliParameterItemData retData = new IntelliParameterItemData();

            // The XY combo always has two entries, whatever the pattern ID.
            List<ST_COMBOBOX> comboInfo = CreateComboForRefreshXYGroup();

            retData.SetBlockLabel(basedItemData.GetBlockLabel());
            retData.SetDataSize(16);//2bytes
            retData.SetCategoryName(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50068));//リフレッシュモード
            retData.SetDataType(DataTypeUInt16);//uint16
            // The label name comes from the project definition at call time rather than from a
            // constant in this class. IsLabelNameForKindOfRefreshGroup reads it the same way, so
            // the two comparisons stay in step.
            retData.SetLabelName(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitModuleDef
                .DeviceInfoTableInfo.LabelNameOfRefreshGroupXY());
            retData.SetParameterName(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50070));
            retData.SetPartLabel(basedItemData.GetPartLabel());

            newChannelData = new IntelliParameterChannelData();
            // This channel is read-only regardless of the pattern ID.
            newChannelData.SetAccessAuthority(AccessAuthority.Access_Read);
            newChannelData.SetInputFormat(InputFormat.Format_ComboBox);
            newChannelData.SetComboBox(comboInfo);
            newChannelData.SetEngUnit("");
            newChannelData.SetGuidance(
                m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50071));//ガイダンス
            // The default "0" selects the first entry of CreateComboForRefreshXYGroup.
            newChannelData.SetParameterData(ZeroSetValue);
            newChannelData.SetDefaultValue(new UVALUE(ZeroSetValue));
            retData.AddChannelData(newChannelData);
            
            return retData;
        }

        /**
		 * @brief　グループリフレッシュ_XY項目 Combo項目の生成
		 * @param なし
		 * @return　生成した項目のリスト
		 * @note   なし
		 */
        private List<ST_COMBOBOX> CreateComboForRefreshXYGroup()
        {
            List<ST_COMBOBOX> retCombo = new List<ST_COMBOBOX>();
            ST_COMBOBOX newComboData = new ST_COMBOBOX();
            // Two entries with value strings "0" and "1" in caption order; each value equals the
            // entry's position.
            Int32 indexVal = (int)0;
            newComboData.Set(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50065),//00：グループ毎（X,Y独立）
                indexVal.ToString(), 
                "");
            retCombo.Add(newComboData);
            indexVal++;
            newComboData.Set(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50066),//01：送りユニットグループの先頭（X,Y連動）
                indexVal.ToString(), 
                "");
            retCombo.Add(newComboData);

            return retCombo;
        }
        /**
         * @brief　グループリフレッシュ_同期項目用カテゴリitemの生成
		 * @param basedItemData: ユニットラベルから生成した情報
		 * @return　生成した項目のitem
         * @note   なし
         */
        public IntelliParameterItemData CreateItemForRefreshGroupSyncCategory(
            IntelliParameterItemData basedItemData)
        {
            // Heading for the sync row, built the same way as the other two headings but with the
            // sync captions.
            IntelliParameterChannelData newChannelData = new IntelliParameterChannelData();
            IntelliParameterItemData retData = new IntelliParameterItemData();

            retData.SetBlockLabel("");
            retData.SetDataSize((uint)0);

            newChannelData = new IntelliParameterChannelData();
            newChannelData.SetAccessAuthority(AccessAuthority.Access_NA);
            newChannelData.SetInputFormat(InputFormat.Format_NA);
            newChannelData.SetMinInc(0);
            newChannelData.SetEngUnit("");
            newChannelData.SetGuidance(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50073));  //  同期リフレッシュ項目
            newChannelData.SetParameterData("");
            newChannelData.SetDefaultValue(null);
            retData.AddChannelData(newChannelData);

            retData.SetCategoryName("");
            retData.SetDataType("");
            retData.SetLabelName(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50072));
            retData.SetParameterName(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50072));
            retData.SetPartLabel(basedItemData.GetPartLabel());

            return retData;
        }

        /**
		 * @brief　グループリフレッシュ_同期項目itemの生成
		 * @param basedItemData: ユニットラベルから生成した情報
		 * @return　生成した項目のitem
		 * @note   なし
		 */
        public IntelliParameterItemData CreateItemForRefreshGroupSync(
            IntelliParameterItemData basedItemData)
        {
            IntelliParameterChannelData newChannelData = new IntelliParameterChannelData();
            IntelliParameterItemData retData = new IntelliParameterItemData();

			// The sync combo holds a single entry, so the default "0" below is its only possible
			// choice.
			List<ST_COMBOBOX> comboInfo = CreateComboForSyncRefreshGroup();

            retData.SetBlockLabel(basedItemData.GetBlockLabel());
            retData.SetDataSize(16);//2bytes
            // The category and parameter captions match those of the main group refresh row; the
            // label name is what tells the two apart.
            retData.SetCategoryName(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50005));//グループリフレッシュ
            retData.SetDataType(DataTypeUInt16);//uint16
            // The label name is read from the project definition, the same source
            // IsLabelNameForKindOfRefreshGroup compares against.
            retData.SetLabelName(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitModuleDef
                .DeviceInfoTableInfo.LabelNameOfRefreshGroupSync());
            retData.SetParameterName(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50005));//グループリフレッシュ
            retData.SetPartLabel(basedItemData.GetPartLabel());
            
            newChannelData = new IntelliParameterChannelData();
            // This channel is read-only regardless of the pattern ID.
            newChannelData.SetAccessAuthority(AccessAuthority.Access_Read);
            newChannelData.SetInputFormat(InputFormat.Format_ComboBox);
            newChannelData.SetComboBox(comboInfo);
            newChannelData.SetEngUnit("");
            newChannelData.SetGuidance(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50006));//ガイダンス
            newChannelData.SetParameterData(ZeroSetValue);
            newChannelData.SetDefaultValue(new UVALUE(ZeroSetValue));
            retData.AddChannelData(newChannelData);
            
            return retData;
        }

        /**
		 * @brief　グループリフレッシュ_同期項目 Combo項目の生成
		 * @param なし
		 * @return　生成した項目のリスト
		 * @note   なし
		 */
        private List<ST_COMBOBOX> CreateComboForSyncRefreshGroup()
        {
            List<ST_COMBOBOX> retCombo = new List<ST_COMBOBOX>();
            ST_COMBOBOX newComboData = new ST_COMBOBOX();
            // A single entry with value string "0".
            Int32 indexVal = (int)0;
            newComboData.Set(m_ResourceManager.GetString(
                Resource.StringTable.Managed.GXW3StringID.LCID_50067),//  系毎
                indexVal.ToString(), 
                "");
            retCombo.Add(newComboData);

            return retCombo;
        }
        #endregion

        #region　ユニットラベルアクセス幅（リフレッシュモード）関連データ
        /**
		 * @brief　ユニットラベル項目 Combo項目の生成
		 * @param sendType: 送信方向（未使用）
		 * @return　生成した項目のリスト
		 * @note   なし
		 */
        public List<ST_COMBOBOX> CreateComboForUnitLabel(AutoRefreshDirection sendType)
        {
            // Entry values are the project's unit-label strings rather than list positions, so the
            // stored parameter data is whatever the project definition returns. The entry for the
            // Enable string comes first and the entry for the Disable string second.
            List<ST_COMBOBOX> retCombo = new List<ST_COMBOBOX>();
			ST_COMBOBOX newComboData = new ST_COMBOBOX();

            //使用する
			newComboData.Set(m_ResourceManager.GetString(
						Resource.StringTable.Managed.GXW3StringID.LCID_50012),//使用する
                        GetPrjDataForEnableUnitLabel(),
                        "");
            retCombo.Add(newComboData);
            //使用しない
            newComboData.Set(m_ResourceManager.GetString(
                        Resource.StringTable.Managed.GXW3StringID.LCID_50014),//使用しない
                        GetPrjDataForDisableUnitLabel(),
						"");
            retCombo.Add(newComboData);
            
            return retCombo;
        }

        /**
		 * @brief　ユニットラベルラッチ・サイクル一致通知 combo項目の生成
		 * @param sendType: 送信方向（未使用）
		 * @return　生成した項目のリスト（常に空）
		 * @note   なし
		 */
        public List<ST_COMBOBOX> CreateComboForLatchUnitLabel(AutoRefreshDirection sendType)
        {
            List<ST_COMBOBOX> retCombo = new List<ST_COMBOBOX>();
            return retCombo;
        }

        public List<string> GetRefreshModeComboList(bool bUseUnitLabel,string unitName)
        {
            // Returns display captions only. With bUseUnitLabel the list holds three strings.
            // Without it, the LCID_50009 caption is left out, only two strings remain, and each of
            // them sits one position earlier.
            List<string> retList = new List<string>();
				if(bUseUnitLabel)
				{
					retList.Add(m_ResourceManager.GetString(
						Resource.StringTable.Managed.GXW3StringID.LCID_50009));
				}
				retList.Add(m_ResourceManager.GetString(
						Resource.StringTable.Managed.GXW3StringID.LCID_50010));
				retList.Add(m_ResourceManager.GetString(
						Resource.StringTable.Managed.GXW3StringID.LCID_50011));
                
                return retList;
        }
        #endregion

        #region check処理
        /**
		 * @brief　対象データがprofile対象か
		 * @param checkedItem:チェック対象のデータ
		 * @return profile対象か
		 * @note   なし
		 */
        public static bool IsProfiledItemData(IntelliParameterItemData checkedItem)
        {
            //profiledList対象外
            if (InteliModuleAutoRefreshUIData.IsItemForKindOfRefreshGroup(
                                     checkedItem))
            {
                // Group refresh rows are the only items excluded here; every other item counts as
                // profiled.
                return false;
            }
            return true;//全条件クリア
        }
		/**
		  * @brief　対象データがグループリフレッシュ設定か
		  * @param checkedItem:チェック対象のデータ
		  * @return　対象データがグループリフレッシュ設定か
		  * @note   なし
		  */
		 public static bool IsItemForKindOfRefreshGroup(IntelliParameterItemData checkedItem)
		 {
			 // The match uses the label name alone, so any item whose label equals one of the
			 // group refresh names is treated as such, whatever its other fields hold.
			 return IsLabelNameForKindOfRefreshGroup(checkedItem.GetLabelName());
		 }
		/**
		  * @brief　対象データがグループリフレッシュ設定そのものか
		  * @param checkedItem:チェック対象のデータ
		  * @return　対象データがグループリフレッシュ設定そのものか
		  * @note   なし
		  */
		 public static bool IsLabelNameForKindOfRefreshGroup(string checkedItem)
		 {
			 // Six names are recognised: four constants from this class, plus the XY and sync
			 // names read from the project definition on each call. The comparison is an exact,
			 // case-sensitive string equality.
			 if (checkedItem == szRefreshGroupLabelName ||
				    checkedItem == szRefreshGroupNoLabelName ||
				    checkedItem == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitModuleDef
                        .DeviceInfoTableInfo.LabelNameOfRefreshGroupXY() ||
				    checkedItem == szRefreshGroupNoXYLabelName ||
				    checkedItem == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitModuleDef
                        .DeviceInfoTableInfo.LabelNameOfRefreshGroupSync() ||
				    checkedItem == szRefreshGroupSyncNoLabelName
				 )
			 {
				 return true;
			 }

			return false;
		 }

        /**
		 * @brief　対象itemData内のデータに初期値から変更されている値が有るか
		 * @param checkedItem:チェック対象のデータ
		 * @return 対象DataItem内のデータに変更されている値が有るか
		 * @note   なし
		 */
        public static bool IsNonDefSettingForRefreshGroupItemData(IntelliParameterItemData checkedItem)
        {
            bool retVal = false;
            // strVal is shared across channels through ref and holds the last value read.
            string strVal = NonSetValue;
            // Items that are not group refresh rows return false without their channels being
            // inspected.
            if (IsItemForKindOfRefreshGroup(checkedItem))
            {
                for (int channelIdx = 0;
                            channelIdx < checkedItem.GetChannelDataCount();
                            channelIdx++)
                {
                    // The && chain short-circuits: GetParameterData is called only for editable
                    // channels, and the default comparison runs only when a value was obtained.
                    // Channels that fail either earlier test are skipped, not counted as changed,
                    // and the loop stops at the first changed channel.
                    if (!checkedItem.IsReadOnly(channelIdx) && //編集不可時はチェックしない
                        (checkedItem.GetParameterData(channelIdx, ref strVal)) && //値を取って来れた
                        (!checkedItem.IsDefaultValueString(channelIdx, strVal))) //defaultと異なる値を保持中
                    {
                        retVal = true;
                        break;
                    }
                }
            }
            return retVal;
        }

        /**
		 * @brief　対象itemData内のデータに有効値を逸脱した値がセットされているかどうか
		 * @param checkedItem:チェック対象のデータ
		 * @return 対象DataItem内のデータに有効範囲外の値が有るか
		 * @note   なし
		 */
        public static bool IsErrSettingForRefreshGroupItemData(IntelliParameterItemData checkedItem)
        {
            bool retVal = false;
            string strVal = NonSetValue;
            // Same scan as IsNonDefSettingForRefreshGroupItemData, but each readable value on an
            // editable channel is checked against the channel's ranges. It returns true at the
            // first value that fails that check.
            if (IsItemForKindOfRefreshGroup(checkedItem))
            {
                for (int channelIdx = 0;
                    channelIdx < checkedItem.GetChannelDataCount();
                    channelIdx++)
                {
                    // Read-only channels and channels whose value cannot be read are never
                    // reported as out of range. The group number row, which is always built
                    // read-only in this class, is therefore never flagged here.
                    if (!checkedItem.IsReadOnly(channelIdx) && //編集不可時はチェックしない
                        (checkedItem.GetParameterData(channelIdx, ref strVal)) && //値を取って来れた
                        (!checkedItem.IsRangeValueString(channelIdx, strVal))) //だめ値発見
                    {
                        retVal = true;
                        break;
                    }
                }
            }
            return retVal;
        }
        #endregion
    }
}
