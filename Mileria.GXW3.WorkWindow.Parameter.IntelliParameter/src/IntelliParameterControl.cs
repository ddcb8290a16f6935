/*
 * Loads parameter definitions from a profile XML into m_ParameterData and then lays out
 * ParameterGrid for one selected group. CreateParameterData fills the item and group data.
 * DisplayEditor picks the active group, applies default data and calls DisplayParameterData, which
 * clears the grid, builds the header row and header column, fills the cells and refreshes the
 * guidance text. A group's editor type picks the layout: types 1, 2 and 4 put parameter names
 * across the top and numbered rows down the side, while other types put channel names across and a
 * tree of parameter names down the side. DisplayParameterSetting writes only into rows that
 * CreateTreeViewForColumn has already added, so the header steps must run before the cells are
 * filled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util.BaseControls;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    public partial class IntelliParameterControl : EditorControl
    {
        /// <summary>
        /// グループ情報を表示する
        /// 指定したGroupID＋View情報を読み込み、エディターを表示する。
        /// </summary>
        /// <param name="wGroupID">表示するGroupのID</param>
        /// <returns>表示処理の結果を返します。</returns>
        public bool DisplayEditor(ushort wGroupID)
        {
            // All grid changes below are batched inside this update, so the grid is redrawn once
            // when loading ends rather than after each step.
            this.ParameterGrid.BeginUpdate();

            // m_IsInitalize stays true for the whole load. Every early return clears it and
            // ends the update started above.
            this.m_IsInitalize = true;

            // フラグの宣言
            bool bHaveData = false;

            // 返り値用のデータ宣言
            List<ST_PARAMETER_GROUP> pstGroupArray = new List<ST_PARAMETER_GROUP>();

            // Loading stops here when DisplayParameterGroup reports nothing to show, and group
            // info is then never read.
            bHaveData = this.DisplayParameterGroup();
            if (!bHaveData)
            {
                this.m_IsInitalize = false;
                this.ParameterGrid.EndUpdate();
                return false;
            }

            // グループ情報を取得します。
            base.GetGroupInfo(ref pstGroupArray);

            // An empty group list leaves nothing to make active, so loading stops before any index
            // into the list is taken.
            if (pstGroupArray.Count == 0)
            {
                this.m_IsInitalize = false;
                this.ParameterGrid.EndUpdate();
                return false;
            }

            // ループ変数の宣言
            int i = 0;

            // 0xFFFF skips the search and leaves i at 0, so the first group becomes active.
            // Otherwise i stops at the first entry whose wGroupID matches; for example, IDs 3, 5,
            // 5 with wGroupID 5 give i = 1.
            if (0xFFFF != wGroupID)
            {
                for (; i < pstGroupArray.Count; i++)
                {
                    if (pstGroupArray[i].wGroupID == wGroupID)
                    {
                        break;
                    }
                }
            }
            // DisplayParameterData and UpDateAllParameterGroupColor both read m_stActiveGroup
            // later, so it is set before either of them runs.
            m_stActiveGroup = pstGroupArray[i];

            // カテゴリ情報を表示
            this.m_ToolControl.SetActiveGroupInfo(pstGroupArray[i].wGroupID, pstGroupArray[i].strCategoryLabel);

            // グルーＰのパートラベルをプロパティのパートラベルとして使うのはあり得ないので、ツールリストにパートラベルとして使わせないようにする
            this.m_szToolPartLabelArray.Clear();
            // The list is replaced by the part labels of all tools, fetched with argument 0.
            this.m_szToolPartLabelArray = this.m_ToolControl.GetAllToolsPartLabelList(0);

            // Range conditions from the previous group are reset before default data is applied
            // for the new one.
            this.ResetAllRangeCondition();

            // The active group's editor type is copied onto the data access object before
            // SetDefaultData runs on the item array in mode 2.
            this.m_ProjectDataAccessIF.m_dwEditorType = this.m_stActiveGroup.dwEditorType;
            // bHaveData becomes the method's return value. When this call succeeds, every later
            // step runs without any further early exit.
            bHaveData = this.m_ProjectDataAccessIF.SetDefaultData(this.m_ParameterData.GetIntelliParameterItemDataArray(), 2/*Init*/);
            if (!bHaveData)
            {
                this.m_IsInitalize = false;
                this.ParameterGrid.EndUpdate();
                return false;
            }

            // Auto-refresh item data is initialized for every editor type except 1.
            if (this.m_stActiveGroup.dwEditorType != 1)
            {
                this.m_CommandHandlerForAutoRef.InitItemDataForAutoRef();
            }

            // Group 0 takes the base-class display with column 1 instead of the group template.
            if (this.m_stActiveGroup.wGroupID != 0)
            {
                // While this flag is true, DisplayParameterData for an editor type 1 group skips
                // ResetAllCondition and resets only range conditions, and only when no position
                // data condition is set. The flag is cleared right after, so later direct calls do
                // the full reset.
                this.m_bResetAllCondition = true;
                DisplayParameterData(this.m_stActiveGroup);
                this.m_bResetAllCondition = false;
            }
            else
            {
                // データ検索用の役に立たないグループなので
                // テンプレートを使わない
                // 常に位置は１列目にしておく
                base.DisplayParameterData(1);
            }

            // このEditorで使用しているレンジをReset
            this.m_ProjectDataAccessIF.ResetRangeData(this.m_ParameterData.GetIntelliParameterItemDataArray());
            this.UpdateParameterTreeStatus();

            this.UpDateAllParameterGroupColor();

            ParameterGrid.Focus();

            this.ParameterGrid.EndUpdate();

            this.cache.Clear();
            this.m_IsInitalize = false;

            // Tree view customization and the message call run after m_IsInitalize has been
            // cleared and outside the grid update batch.
            this.CustomizeParamTreeView();

            ShowOtherVersionMessage();

            // bHaveData is always true here, because its last assignment was SetDefaultData's
            // result and a false result already returned above.
            return bHaveData;
        }

        /// <summary>
        /// カテゴリーとグループの色をチェックします。
        /// </summary>
        private void UpDateAllParameterGroupColor()
        {
            // Resets every category and group to default colors and then marks the active one. The
            // category reset runs for each entry, but the group reset is skipped when an entry
            // repeats the previous entry's group ID; for example, group IDs 1, 1, 2 reset groups 1
            // and 2 once each. Because wLastGourpID starts at 0, a leading entry for group 0 gets
            // no group reset.
            List<ST_PARAMETER_GROUP> pstGroupArray = new List<ST_PARAMETER_GROUP>();

            // グループ情報を取得します。
            this.GetGroupInfo(ref pstGroupArray);
            ushort wLastGourpID = 0;

            foreach (ST_PARAMETER_GROUP stGroupInfo in pstGroupArray)
            {
                ChangeCategoryColorSelectDefault(stGroupInfo.wCategoryID);
                if (wLastGourpID != stGroupInfo.wGroupID)
                {
                    ChangeGroupColorSelectDefault(stGroupInfo.wGroupID);
                    wLastGourpID = stGroupInfo.wGroupID;
                }
            }
            // Tree nodes are indexed by wGroupID - 1; group 0 has no node and keeps the default
            // colors. Node order must match group IDs starting at 1.
            if (m_stActiveGroup.wGroupID == 0)
            {
                return;
            }
            // If the active group's node is expanded, the Disable pattern is applied to its whole
            // category; if it is collapsed, the pattern is applied only to the group.
            if (this.TreeView_Parameter.Nodes[m_stActiveGroup.wGroupID - 1].IsExpanded)
            {
                SetCategoryColorSelectPattern(m_stActiveGroup.wCategoryID, Group_ColorPattern.Disable);
            }
            else
            {
                SetGroupColorSelectPattern(m_stActiveGroup.wGroupID, Group_ColorPattern.Disable);
            }
        }

        /// <summary>
        /// Profileファイル名を取得
        /// Profileファイル名を取得する。
        /// </summary>
        /// <param name="llDataElementID">データ要素ID</param>
        /// <param name="szRecipeFilePath">Profileファイル名（返却値）</param>
        /// <returns>取得結果</returns>
        public bool GetRecipeFileName(ulong llDataElementID, ref string szRecipeFilePath)
        {
            // Both the result and the returned path come straight from GetProfileXMLName.
            if (!this.m_ProjectDataAccessIF.GetProfileXMLName(ref szRecipeFilePath))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds a language-specific profile path under the application's startup folder. The sync
        /// or non-sync name is chosen by the project's synchronization setting. When no file exists
        /// for the current culture, the en-US name is used instead, and that fallback path is
        /// returned without an existence check. For example, culture fr-FR with no matching file
        /// yields the en-US path.
        /// </summary>
        public string GetStaticRecipeFileName()
        {
            // 現在のカルチャー情報から言語名を取得する。
            string szLanguage = GetCurrentCultureName();

            // アプリケーションパスを取得する
            string szPathAppName = Application.StartupPath;

            // プロファイル名を作成する
            string szProfilePath = string.Empty;

            bool isSyncSetting = m_ProjectDataAccessIF.GetSynchroSettingStatus();

            // 同期定義ならIO_SYNCHRO用の、非同期が定義ならIO_SETTING用のプロファイルでランゲージファイルを作る
            if (isSyncSetting)
            {
                szProfilePath = szPathAppName + IntelliCommonDefine.GetProfileNameForIoSettingOnSync(szLanguage);
                // 設定言語によるファイルが見つからない場合、En-USのファイルを使用
                if (!File.Exists(szProfilePath))
                {
                    szProfilePath = szPathAppName + IntelliCommonDefine.GetProfileNameForIoSettingOnSync("en-US");
                }
            }
            else
            {
                szProfilePath = szPathAppName + IntelliCommonDefine.GetProfileNameForIoSettingOnNoSync(szLanguage);
                // 設定言語によるファイルが見つからない場合、En-USのファイルを使用
                if (!File.Exists(szProfilePath))
                {
                    szProfilePath = szPathAppName + IntelliCommonDefine.GetProfileNameForIoSettingOnNoSync("en-US");
                }
            }

            return szProfilePath;
        }

        /// <summary>
        /// パラメーターデータを作成
        /// Parameterを作成する。
        /// </summary>
        /// <param name="szProfilePath">Profileのファイルパス</param>
        /// <returns>処理の成否　true:成功 false=失敗</returns>
        public bool CreateParameterData(string szProfilePath)
        {
            // Parses the profile into m_ParameterData and records the profile path without its
            // extension. It merges items from the static profile when needed, then builds
            // m_stGroupArray and the mixed-type flag. An empty path or an exception while parsing
            // shows a read-error box and returns false. A false parse result returns false without
            // any box.
            bool bResult = false;

            // パスが空判定
            if (string.IsNullOrEmpty(szProfilePath))
            {
                MessageBox.Show(
                       m_ResourceManager.GetString(GXW3StringID.IDS_SYSTEMERROR_PROFILE_READ_ERROR),
                       m_ResourceManager.GetString(GXW3StringID.IDS_CATEGORY_ERROR),
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
                return false;
            }

            // ProfileからGroup情報を取得する
            try
            {
                IntelliParameterProfileDataAnalysis Analysis = new IntelliParameterProfileDataAnalysis(szProfilePath);
                bResult = Analysis.GetParameterInfo(m_ProjectDataAccessIF.GetParameterType(), m_ParameterData);
            }
            catch (System.Exception)
            {
                MessageBox.Show(
                       m_ResourceManager.GetString(GXW3StringID.IDS_SYSTEMERROR_PROFILE_READ_ERROR),
                       m_ResourceManager.GetString(GXW3StringID.IDS_CATEGORY_ERROR),
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
                return false;
            }

            // 取得結果判定
            if (!bResult)
            {
                return false;
            }

            // 拡張子を除いたパスを保持する
            string szProfileName = szProfilePath;
            // Only a lowercase .xml suffix is stripped, because the comparison is case-sensitive:
            // prof.xml becomes prof, while prof.XML is kept whole.
            if (szProfileName.EndsWith(".xml"))
            {
                szProfileName = szProfileName.Substring(0, szProfileName.Length - 4);
            }
            m_ParameterData.SetProfileParh(szProfileName);

            // When the parsed profile has no auto-refresh item, items and group labels are read
            // from the static profile into a separate IntelliParameterData and appended.
            // m_ParameterData then holds both sets.
            if (!this.m_ParameterData.IsHavingItemForAutoRef())
            {
                IntelliParameterData CommonData = new IntelliParameterData();
                IntelliParameterProfileDataAnalysis Analysis2 = new IntelliParameterProfileDataAnalysis(GetStaticRecipeFileName());

                //IO設定で使用していいる場合もあるので、iQ-R対応の6077E以上は11600で固定
                {
                    // PatternProperty for the static profile comes from the hardware info service,
                    // queried with the fixed arguments 1 and 11600.
                    Mileria.GXW3.ServiceBus.Managed.ServiceProvider oProvider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
                    Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider iHardwareInfoProvider;
                    oProvider.ProvideService(out iHardwareInfoProvider);
                    int dwPropertyData = iHardwareInfoProvider.GetSupportInfo(1UL, 11600UL);
                    Analysis2.PatternProperty = dwPropertyData;
                }

                // プロファイルから常時依存項目情報を取得します。
                bResult = Analysis2.GetParameterInfo(m_ProjectDataAccessIF.GetParameterType(), CommonData);
                // bResult now holds the static profile's parse result, which becomes the return
                // value. Its items are merged whether or not that parse succeeded.
                foreach (IntelliParameterItemData ItemDataTemp in CommonData.GetIntelliParameterItemDataArray())
                {
                    m_ParameterData.AddIntelliParameterItem(ItemDataTemp);
                }
                foreach (ST_GROUP_LABELNAME Temp in CommonData.GetGroupLabelName())
                {
                    m_ParameterData.SetGroupLabelName(Temp.strGroupLabel, Temp.strGroupName, Temp.strProfiledPartLabel);
                }
            }

            // ユニットがQ64AD2DAの場合は、A/D変換許可設定以前を指示更新のみに
            if ("Q64AD2DA" != m_ProjectDataAccessIF.GetUnitName())
            {
                // AdjustRefreshCategoryItem runs for every unit except the one named in the
                // condition.
                AdjustRefreshCategoryItem();
            }
            // Group info is built after the merge, from m_ParameterData as it now stands.
            m_ParameterData.CreateGroupInfo(m_ProjectDataAccessIF.GetParameterType(), ref m_stGroupArray);

            bool bNormal = false;
            bool bExtended = false;

            // Sets m_bIsNormalAndExtMixed once both an editor type 1 or 2 group and a group of any
            // other type have been seen, then stops scanning. For example, types 3 then 1 set
            // bNormal on the first entry and bExtended on the second, so the flag is set. This
            // loop only ever sets the flag true and never clears it.
            foreach (ST_PARAMETER_GROUP TempGroupData in m_stGroupArray)
            {
                if (1 == TempGroupData.dwEditorType || 2 == TempGroupData.dwEditorType)
                {
                    bExtended = true;
                }
                else
                {
                    bNormal = true;
                }

                if (bNormal)
                {
                    if (bExtended)
                    {
                        m_bIsNormalAndExtMixed = true;
                        break;
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// パラメーター情報表示
        /// 各モードごとにびよみさを分ける分岐 Group毎に情報を入れる
        /// </summary>
        /// <param name="stGroupInfo">表示するグループ情報</param>
        public void DisplayParameterData(ST_PARAMETER_GROUP stGroupInfo)
        {
            // The grid is torn down and rebuilt unless position-change mode is on and the group is
            // editor type 1. In that case the existing rows and columns are kept, and the steps
            // below refill them.
            if (!m_bPositionChageMode || stGroupInfo.dwEditorType != 1)
            {
                //自動リフレッシュメニューの更新.
                UpdateExtendMenuForm();

                // グリッドの行列を削除
                RemoveParameterGrid();

                // 横軸の情報を表示
                DisplayHorizontalKind(stGroupInfo.wGroupID, stGroupInfo.dwEditorType);
                // 縦軸の情報を表示
                DisplayColumnKind(stGroupInfo.wGroupID, stGroupInfo.dwEditorType);
            }

            // Parameter Setting 表示
            if (1 == stGroupInfo.dwEditorType || 2 == stGroupInfo.dwEditorType || 4 == stGroupInfo.dwEditorType)
            {
                // Editor types 1, 2 and 4 are filled row by row to match the numbered side column
                // built for them. Other types are filled per channel column.
                DisplayParameterSettingRow(stGroupInfo.wGroupID);
            }
            else
            {
                DisplayParameterSetting(stGroupInfo.wGroupID);
            }

            if (1 == stGroupInfo.dwEditorType)
            {
                // For editor type 1, a direct call resets all conditions. A call from
                // DisplayEditor, with m_bResetAllCondition true, resets only range conditions, and
                // only when no position data condition is set.
                if (!m_bResetAllCondition)
                {
                    ResetAllCondition();
                }
                else
                {
                    if ((!m_bPositionDataConditionSet) && (1 == m_stActiveGroup.dwEditorType))
                    {
                        ResetAllRangeCondition();
                    }
                }
                // The position combo box is refreshed only when the active group, not just the
                // displayed one, is editor type 1.
                if (m_stActiveGroup.dwEditorType == 1)
                {
                    DisplaySelectPositionComboBoxSelectData();
                }
            }
            else
            {
                // Other editor types reset only the active group's conditions.
                ResetActiveGroupAllCondition();
            }

            // Default Cellの指導情報を表示する。
            DisplayGuidanceForCell(1, 1);

            // GridのState情報をReset
            ResetGridState();

            // グリッドサイズの調整
            ResizeParameterGridSize();

            //ツールビューの表示
            DisplayToolListView(stGroupInfo.wGroupID);
            // The tool list and the tool control are both pointed at the displayed group, which
            // can differ from m_stActiveGroup.
            this.m_ToolControl.SetActiveGroupInfo(stGroupInfo.wGroupID, stGroupInfo.strCategoryLabel);

            // When TabStopCheck returns false for the guidance view's controls, the guidance view
            // is added to the tab skip list; otherwise it is removed from that list.
            if (!TabStopCheck(this.GuidanceView.Controls))
            {
                this.SetTabSkipCtrl(this.GuidanceView, this.Intelli_Guidance);
            }
            else
            {
                this.RemoveTabSkipCtrl(this.GuidanceView, this.Intelli_Guidance);
            }
            // For editor type 5 in RD device mode, the RD base device name is passed to the
            // auto-refresh menu.
            if (stGroupInfo.dwEditorType == 5
                && IsUsingRdDeviceMode())
            {
                //ブロック転送はデバイスが候補の為取得しておく
                IntelliParameterItemData Item = new IntelliParameterItemData();
                // Walks down the first data column from the first non-fixed row and stops at the
                // first item whose input format is NA. Item is left holding that item, or the last
                // row's item if none is NA. Its parameter data at index 0 supplies the device
                // name.
                int iHorizontal = this.ParameterGrid.Rows.Fixed;
                int iCol = this.ParameterGrid.Cols.Fixed;
                for (; iHorizontal < this.ParameterGrid.Rows.Count; iHorizontal++)
                {
                    uint dwItemID = this.CreateItemIDForActiveCell(iCol, iHorizontal);
                    this.m_ParameterData.GetIntelliParameterItemSelectItemID(ref Item, dwItemID);
                    InputFormat format = InputFormat.Format_Edit;
                    // iCol - 1 turns the grid column into the item's zero-based index; with one
                    // fixed column, that index is 0.
                    Item.GetInputFormat(iCol - 1, ref format);
                    if (format == InputFormat.Format_NA)
                    {
                        break;
                    }
                }
                string rd = "";
                Item.GetParameterData(0, ref rd);
                string rdBase = "";
                rdBase = GetBaseDevName(rd, Item.GetLabelName());
                this.m_ExtendMenuForAutoRef.SetTxtRdValue(rdBase);
            }

            // Engineering units are reset last, after the grid has been fully rebuilt.
            ResetAllEngUnit();
        }

        /// <summary>
        /// ParameterGrid情報を削除
        /// Rows〜Columnの２行目以降をすべて削除し、
        /// Rows、Columnの個数を０＋Fixedの値に設定する。
        /// </summary>
        private void RemoveParameterGrid()
        {
            // グリッドの行削除
            ParameterGrid.Rows.RemoveRange(1, ParameterGrid.Rows.Count - 1);

            // グリッドの列削除
            ParameterGrid.Cols.RemoveRange(1, ParameterGrid.Cols.Count - 1);

            // Rows and columns after index 0 were removed above, so the fixed header cells stay.
            // Merged ranges from the old layout are dropped as well.
            ParameterGrid.MergedRanges.Clear();

            // Setting m_iAddRange back to 0 makes CreateTreeViewForColumn put item i's name on row
            // i + 1 until the value is raised again.
            m_iAddRange = 0;
        }

        /// <summary>
        /// 表示方式を表示
        /// </summary>
        /// <param name="wGroupID">GroupID</param>
        /// <param name="dwColumnkind">縦軸の表示方式の情報</param>
        private void DisplayColumnKind(ushort wGroupID, uint dwColumnkind)
        {
            // Types 1, 2 and 4 get a numbered side column, and other types get the parameter-name
            // tree. DisplayHorizontalKind uses the same test, so the two axes always switch
            // together.
            if (1 == dwColumnkind || 2 == dwColumnkind || 4 == dwColumnkind)
            {
                DisplayColumnForNo(wGroupID);
            }
            else
            {
                DisplayColumnForParameterName(wGroupID);
            }
        }

        /// <summary>
        /// パラメーター名表示
        /// グループ名のグリッドを表示する。
        /// </summary>
        /// <param name="wGroupID">GroupID</param>
        private void DisplayColumnForParameterName(ushort wGroupID)
        {
            // ローカル変数の宣言
            bool bRet = false;             // 処理結果
            // Builds the side tree from the first entry of the group whose category yields items.
            // That category's first item's part label selects every item sharing the label. If no
            // entry qualifies, szPartLabel stays empty and iNodeLevel stays 0, and only the width
            // resize runs.
            int iNodeLevel = 0;            // Column描画用変数
            string szPartLabel = "";       // パートラベル

            // 返り値用のデータ宣言
            List<ST_PARAMETER_GROUP> stGroupInfo = new List<ST_PARAMETER_GROUP>();

            // グループ情報を取得する
            GetGroupInfo(ref stGroupInfo);

            foreach (ST_PARAMETER_GROUP stGroup in stGroupInfo)
            {
                // ローカル変数の宣言
                List<IntelliParameterItemData> pCategoryItemDataArray = new List<IntelliParameterItemData>();
                List<IntelliParameterItemData> pPartLabelItemDataArray = new List<IntelliParameterItemData>();

                // 誤ったGroupIDなら飛ばす
                if (stGroup.wGroupID == wGroupID)
                {

                    // カテゴリーIDからIntelliParameterItemDataを取得
                    bRet = m_ParameterData.GetCategoryArray(stGroup.wCategoryID, ref pCategoryItemDataArray);

                    if (pCategoryItemDataArray.Count != 0)
                    {
                        if (bRet)
                        {
                            szPartLabel = pCategoryItemDataArray[0].GetPartLabel();
                            bRet = m_ParameterData.GetIntelliParameterItemByPartLabel(szPartLabel, pPartLabelItemDataArray);
                            // iNodeLevel comes back as the tree level of the last non-Const row
                            // that was built.
                            CreateTreeViewForColumn(pPartLabelItemDataArray, ref iNodeLevel);
                            break;
                        }
                    }
                }
            }
            ResizeFixedSizeForParameterName(szPartLabel, iNodeLevel);
            ResizeParameterGridSize();
        }

        /// <summary>
        /// 固定Column幅調整
        /// 固定Columnの幅を調整する。
        /// </summary>
        /// <param name="szPartLabel">パートラベル</param>
        /// <param name="iNodeLevel">ノードレベル値</param>
        private void ResizeFixedSizeForParameterName(string szPartLabel, int iNodeLevel)
        {
            // Column 0 starts at iDefine_FixColumn_Default and grows to fit the widest parameter
            // name. Width is 11 pixels per character plus the tree indent, capped at half the grid
            // width.
            int iFixValue = iDefine_FixColumn_Default;

            List<IntelliParameterItemData> pItemDataArray = new List<IntelliParameterItemData>();

            m_ParameterData.GetIntelliParameterItemByPartLabel(szPartLabel, pItemDataArray);

            foreach (IntelliParameterItemData item in pItemDataArray)
            {
                string szString = item.GetParameterName();

                //１文字11ピクセル
                int iSizeValue = (int)(11 * szString.Length);

                // ParamterGroup_Label.xml用処理
                // 長いの改行があれば、長いほうの文字数を合わせておく
                int iValue = szString.IndexOf(szDefine_String_Profile_ChangeList, StringComparison.Ordinal);
                // For names containing the profile break token, width comes from the longest
                // segment before a token rather than from the whole string. Each pass measures
                // from the start of the remaining text and advances two characters past the match.
                // Example: 5 characters, token, 8 characters, token, 3 characters gives segments 5
                // and 8, so the width is 88; the final 3 characters are never measured.
                if (-1 != iValue)
                {
                    string szLocalParameterName = szString;

                    // 16進文字の文字数のほうが長い可能性もあるので、最後の文字列チェックは避ける
                    while (-1 != szLocalParameterName.IndexOf(szDefine_String_Profile_ChangeList, StringComparison.Ordinal))
                    {
                        int iTemp = szLocalParameterName.IndexOf(szDefine_String_Profile_ChangeList, StringComparison.Ordinal);
                        if (iTemp > iValue)
                        {
                            iValue = iTemp;
                        }
                        szLocalParameterName = szLocalParameterName.Substring(iTemp + 2);
                    }

                    iSizeValue = (int)(11 * iValue);
                }
                // ParameteGrpoup.xml用処理
                // 長いの改行があれば、長いほうの文字数を合わせておく
                iValue = szString.IndexOf('\n');
                // The same measure is repeated for '\n', advancing one character per match. When a
                // name has both kinds of break, this result replaces the token-based width.
                // Example: AB, newline, ABCDEF, newline, X gives 6 characters, so 66 pixels.
                if (-1 != iValue)
                {
                    string szLocalParameterName = szString;

                    // 16進文字の文字数のほうが長い可能性もあるので、最後の文字列チェックは避ける
                    while (-1 != szLocalParameterName.IndexOf('\n'))
                    {
                        int iTemp = szLocalParameterName.IndexOf('\n');
                        if (iTemp > iValue)
                        {
                            iValue = iTemp;
                        }
                        szLocalParameterName = szLocalParameterName.Substring(iTemp + 1);
                    }

                    iSizeValue = (int)(11 * iValue);
                }
                // Each tree level adds iDefine_Nodesize_TreeNode pixels, and the single iNodeLevel
                // passed in is used for every item.
                iSizeValue += (int)(iDefine_Nodesize_TreeNode * iNodeLevel);

                // Once any item needs more than half the grid width, the width is pinned at that
                // half and the remaining items are not checked. Example: a 400-pixel grid and a
                // 250-pixel name give 200, so column 0 becomes 210.
                if (ParameterGrid.Size.Width / 2 < iSizeValue)
                {
                    iFixValue = ParameterGrid.Size.Width / 2;
                    break;
                }

                if (iFixValue < iSizeValue)
                {
                    iFixValue = iSizeValue;
                }
            }

            ParameterGrid.Cols[0].Width = iFixValue + 10;       // ＋１０はマージン

        }

        /// <summary>
        /// Column用のツリービューの作成
        /// アイテムの縦軸のツリービューを作成する。
        /// </summary>
        /// <param name="pItemDataArray">ｱｲﾃﾑのデータ配列</param>
        /// <param name="iNodeLevel">ノードレベル値（返却値）</param>
        private void CreateTreeViewForColumn(List<IntelliParameterItemData> pItemDataArray, ref int iNodeLevel)
        {
            // 行数の計算   ＋１はFixedの分です。
            int iTotalHeight = 1;
            // Writes parameter names into column 0 as a tree, one row per item below the fixed
            // row. iRecode and szRecode are parallel lists holding the level and key of each row
            // placed in the tree. They are searched by category name to find each row's parent.
            List<int> iRecode = new List<int>();
            List<string> szRecode = new List<string>();
            // レベルの差分を割り出す必要があるので、行数は０から
            ParameterGrid.Tree.Column = 0;
            ParameterGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Lines | C1.Win.C1FlexGrid.TreeStyleFlags.Symbols | C1.Win.C1FlexGrid.TreeStyleFlags.Leaf;

            // RowCount変更時の挙動を変更しようとすると、先に処理が入るので
            // 行だけ先に設定する
            ParameterGrid.AfterSelChange -= new RangeEventHandler(ParameterGrid_AfterSelChange);
            // Every item, Const or not, gets a row, so row iTotalHeight + i lines up with
            // pDataArray[i]. Detaching the handler and reattaching it right after keeps exactly
            // one subscription.
            ParameterGrid.Rows.Count = ParameterGrid.Rows.Count + pItemDataArray.Count;
            ParameterGrid.AfterSelChange += new RangeEventHandler(ParameterGrid_AfterSelChange);

            for (int i = 0; i < pItemDataArray.Count; i++)
            {
                IntelliParameterItemData Item = pItemDataArray[i];

                // Const項目はColで判定する
                string dataType = Item.GetDataType();

                // Const detection is a substring test on the data type. Such rows get no name,
                // node level or style.
                if (dataType.IndexOf(szDefine_DataType_Const, StringComparison.Ordinal) != -1)
                {
                    // The row is kept but hidden, so later rows still match their item IDs
                    ParameterGrid.Rows[iTotalHeight + i].Visible = false;
                    continue;
                }

                // All three break forms, the two profile tokens and '\n', become the display token
                // before the text is stored and counted.
                string szParameterName = Item.GetParameterName();
                // ParamterGroup_Label.xml用処理
                // 改行文字がまだ残ってるので、表したい文字列に変換する
                szParameterName = szParameterName.Replace(szDefine_String_Profile_ChangeList, szDefine_String_GXW3_ChangeList);
                // ParameteGrpoup.xml用処理
                // 改行文字がまだ残ってるので、表したい文字列に変換する
                szParameterName = szParameterName.Replace("\n", szDefine_String_GXW3_ChangeList);
                szParameterName = szParameterName.Replace(szDefine_String_Profile_ChangeList3, szDefine_String_GXW3_ChangeList);

                int iRow;
                // With m_iAddRange 0 the name goes to row i + 1; otherwise it goes to row i +
                // m_iAddRange * i. Example: m_iAddRange 2 and i 3 give iRow 8, so row 9. Height,
                // node level and styles below still use row i + 1.
                if (0 == this.m_iAddRange)
                {
                    iRow = i;
                }
                else
                {
                    iRow = i + (this.m_iAddRange * i) - 1;
                }

                ParameterGrid[iTotalHeight + iRow, 0] = szParameterName;


                // 改行文字がないか確認
                int iChengeData = szParameterName.Length - szParameterName.Replace(szDefine_String_GXW3_ChangeList, "").Length;
                // iChengeData counts the characters removed by deleting the display token, which
                // equals the break count when the token is one character. Each line gets 9 pixels
                // of height, so one break gives 18.
                if (0 != iChengeData)
                {
                    // 改行１つで２行表示にしたいので、改行文字数＋１して計算
                    ParameterGrid.Rows[iTotalHeight + i].Height = 9 * (iChengeData + 1);
                }

                ParameterGrid.Rows[iTotalHeight + i].IsNode = true;

                // iNodeLevel is reset for each item, so the value returned through ref is the
                // level of the last item handled.
                iNodeLevel = 0;

                // ParamterGroup_Label.xmlにカテゴリーがあるかで分けておく
                if (String.IsNullOrEmpty(Item.GetCategoryName()))
                {
                    // カテゴリー属している所属カテゴリーはないので、ここがRoot
                    iRecode.Add(0);
                    // A row with no category is a root at level 0. It is recorded under its full
                    // label name so that later items can name it as their category.
                    szRecode.Add(Item.GetLabelName());

                    ParameterGrid.Rows[iTotalHeight + i].Node.Level = iNodeLevel;
                    // The row above gets borders in both directions. Its border color is set to
                    // the default only when that row is a data row rather than the fixed header.
                    ParameterGrid.Rows[iTotalHeight + i - 1].StyleFixedNew.Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Both;

                    // Rootは色付けなしなので、上の行に色つかないように枠線の色も変更
                    if (iTotalHeight + i - 1 > 0)
                    {
                        ParameterGrid.Rows[iTotalHeight + i - 1].StyleFixedNew.Border.Color = ColorDefine.Boder_Color_Default;
                    }
                }
                else
                {
                    // 所属カテゴリーの存在を確認
                    for (int j = 0; j < szRecode.Count; j++)
                    {
                        // The first recorded row whose key equals this item's category becomes its
                        // parent, and the item sits one level deeper. The item is recorded under
                        // the text after the last backslash of its label, so A\B is keyed B. If no
                        // key matches, the level stays 0 and the item is not recorded, so later
                        // items cannot find it as a parent.
                        if (szRecode[j] == Item.GetCategoryName())
                        {
                            // 所属カテゴリー発見。所属カテゴリー　＋　１で計算
                            iNodeLevel = iRecode[j] + 1;
                            iRecode.Add(iNodeLevel);

                            // ちょっと処理を追加しています。Key値の改変に従って行っています。
                            // ＫＥＹの項目名は今までのとおりなんだけどカンマ区切りで項目名が取れません。なので文字列に細工の処理を追加
                            int iTemp = Item.GetLabelName().LastIndexOf('\\');
                            if (-1 != iTemp)
                            {
                                szRecode.Add(Item.GetLabelName().Substring(iTemp + 1));
                            }
                            else
                            {
                                szRecode.Add(Item.GetLabelName());
                            }
                            break;
                        }
                    }
                    ParameterGrid.Rows[iTotalHeight + i].Node.Level = iNodeLevel;
                }

                // 罫線の作成
                ParameterGrid.Rows[iTotalHeight + i].StyleFixedNew.Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Vertical;
                // 罫線の色を濃く
                ParameterGrid.Rows[iTotalHeight + i].StyleFixedNew.Border.Color = ColorDefine.Boder_Color_Default;

                ParameterGrid.Rows[iTotalHeight + i].TextAlign = TextAlignEnum.LeftTop;
                ParameterGrid.Rows[iTotalHeight + i].TextAlignFixed = TextAlignEnum.LeftTop;
                ParameterGrid.Rows[iTotalHeight + i].StyleFixedNew.BackColor = GetBackColor(Item);

            }
        }

        /// <summary>
        /// 表示方式を表示
        ///  第１フレームの横方向固定値設定をしています
        /// </summary>
        /// <param name="wGroupID">GroupID</param>
        /// <param name="dwHorizontalKind">横軸の表示カラムの情報</param>
        private void DisplayHorizontalKind(ushort wGroupID, uint dwHorizontalKind)
        {
            // Column 0 is made fixed before either layout adds columns after it. The channel
            // layout also sets m_bIsCommonParamLastDisplayed, which nothing here clears.
            ParameterGrid.Cols.Fixed = 1;

            if (1 == dwHorizontalKind || 2 == dwHorizontalKind || 4 == dwHorizontalKind)
            {
                DisplayHorizontalForParameterName(dwHorizontalKind, wGroupID);
            }
            else
            {
                DisplayHorizontalForChannel(wGroupID);
                m_bIsCommonParamLastDisplayed = true;
            }
        }

        /// <summary>
        /// ユニット名表示
        /// ユニット名の情報を渡し、表側の横方向リストを設定する。
        /// </summary>
        /// <param name="wGroupID">GroupID</param>
        private void DisplayHorizontalForChannel(ushort wGroupID)
        {
            // Adds one data column per section name after column 0 and titles column 0 with the
            // channel string. When the group has no section names, a single column captioned with
            // the no-data string is added, so the grid always gets at least one data column.
            List<string> pUnitNameArray = new List<string>();       // ユニット名格納用変数
            string szString = "";                   // ユニット用退避変数

            // ユニット情報を取得
            m_ParameterData.GetParallelSectionInfo(wGroupID, ref pUnitNameArray);

            // ファイルの設定やブロックの関係で該当Valueが存在しないパターンがある！
            // 作るしかない！
            // ローカルで保持させているのでユニット情報が０ということはなさそうだが
            // そんなときは localのNA引っ張って考えておく
            if (pUnitNameArray.Count == 0)
            {
                // NAのStringTableから情報を持ってきて
                szString = m_ResourceManager.GetString(GXW3StringID.IDS_NODATA);
                pUnitNameArray.Add(szString);
            }

            // 最初にチャンネルって書いちゃう
            szString = m_ResourceManager.GetString(GXW3StringID.IDS_CHANNEL);
            ParameterGrid[0, 0] = szString;
            ParameterGrid.Cols[0].TextAlignFixed = TextAlignEnum.CenterTop;

            foreach (string pString in pUnitNameArray)
            {
                Column NewColumn = ParameterGrid.Cols.Add();

                // ここで表示を作る
                NewColumn.Caption = pString;

                // 左よせ
                NewColumn.TextAlign = TextAlignEnum.LeftTop;
                // 真ん中
                NewColumn.TextAlignFixed = TextAlignEnum.CenterTop;

                // Each column's width is updated from its caption as the column is added.
                _templateUpdateWidth(pString, 0);
            }
        }

        /// <summary>
        /// ガイダンスを表示
        /// 表示Cell用Guidanceを更新し表示する。
        /// </summary>
        /// <param name="wColumnNum">行値</param>
        /// <param name="wHorizontalNum">列値</param>
        private void DisplayGuidanceForCell(ushort wColumnNum, ushort wHorizontalNum)
        {
            // ローカル変数の宣言
            bool bResult = false;          // 処理結果
            // Builds the guidance text for one cell: the item's channel guidance, then one line
            // per allowed range with its unit. If no item maps to the cell, it returns before
            // touching Intelli_Guidance, and the previous text stays shown.
            string szGuidance = "";
            string szString = "";

            // 返り値用のデータ宣言
            IntelliParameterItemData pItemData = new IntelliParameterItemData();

            uint dwItemID = CreateItemIDForActiveCell(wColumnNum, wHorizontalNum);
            bResult = m_ParameterData.GetIntelliParameterItemSelectItemID(ref pItemData, dwItemID);
            if (!bResult)
            {
                return;
            }
            int iChannelNo = CreateChannelNoForActiveCell(wColumnNum, wHorizontalNum);
            // When the item has no guidance for the channel, the text starts empty and only range
            // lines can follow.
            bResult = pItemData.GetGuidance((ushort)iChannelNo, ref szString);
            if (bResult)
            {
                // ParamterGroup_Label.xml用処理
                // 改行文字がまだ残ってるので、表したい文字列に変換する
                szGuidance = szString.Replace(szDefine_String_Profile_ChangeList, szDefine_String_GXW3_ChangeList);
                // ParameteGrpoup.xml用処理
                // 改行文字がまだ残ってるので、表したい文字列に変換する
                szGuidance = szGuidance.Replace("\n", szDefine_String_GXW3_ChangeList);
                szGuidance = szGuidance.Replace(szDefine_String_Profile_ChangeList3, szDefine_String_GXW3_ChangeList);
                szGuidance += szDefine_String_GXW3_ChangeList;
            }


            List<ST_RANGE> ListRange = new List<ST_RANGE>();
            string szMax = "";

            bResult = pItemData.GetRangeValue((ushort)iChannelNo, ref ListRange);

            // Only the first range's max is tested. With no ranges, bResult is forced false and no
            // range lines are built.
            if (ListRange.Count != 0)
            {
                szMax = ListRange[0].uMaxRange.Getstring();
            }
            else
            {
                bResult = false;
            }

            List<string> exceptList = new List<string>() { "COMMON_P_SafetyRefIOAddress", "COMMON_P_SafetyRefCPUAddress" };

            // Range lines are left out while the auto-refresh UI is open, for the two listed
            // labels, and when the first max equals the NA marker.
            if (!IsOpenedAutoRefreshUI() && !(exceptList.Contains(pItemData.GetLabelName())))
            {
                if (bResult && szDefine_Default_NA != szMax)
                {
                    // ローカル変数の宣言
                    List<string> szRangeValueArray = new List<string>();
                    List<string> szMaxRangeArray = new List<string>();
                    List<string> szMinRangeArray = new List<string>();
                    List<ST_RANGE> pRefRange = new List<ST_RANGE>();

                    // 条件付き参照範囲を得えている値も考慮して取得しなおす
                    m_ParameterChecker.IncludeReferenceRange(pItemData.GetPartLabel(), iChannelNo, ListRange, ref pRefRange);

                    // Each range, widened by reference conditions, is resolved to numeric bounds.
                    // A range that GetReferenceRangeData rejects adds nothing to either list, so
                    // the two string lists stay index-aligned.
                    foreach (ST_RANGE stList in pRefRange)
                    {
                        long lMin = 0;
                        long lMax = 0;

                        // パラメーターチェック結果
                        if (m_ParameterChecker.GetReferenceRangeData(pItemData.GetPartLabel(), iChannelNo, stList, ref lMin, ref lMax))
                        {
                            string szTemp = "";
                            szTemp = lMin.ToString();
                            szMaxRangeArray.Add(szTemp);

                            szTemp = lMax.ToString();
                            szMinRangeArray.Add(szTemp);
                        }
                    }

                    // 0～１０や-１０～-２０の場合は
                    // 最小、最大もリストに残るので
                    // 考慮しておく
                    int IncInfo = 0;
                    bResult = pItemData.GetMinInc((ushort)iChannelNo, ref IncInfo);
                    // Formatting runs when GetMinInc succeeds or leaves IncInfo at 0. It is
                    // skipped only when the lookup fails and IncInfo is nonzero.
                    if ((bResult) || (IncInfo == 0))
                    {
                        for (int i = 0; i < szMaxRangeArray.Count(); i++)
                        {
                            string szLocalMax = szMaxRangeArray[i];
                            string szLocalMin = szMinRangeArray[i];
                            string szTemp = "";

                            // 無符号整数の場合はInc値で表示を変化させる
                            if (IntelliCommonDefine.CheckHexParam(pItemData.GetDataType()))
                            {
                                // Hex data types show their bounds in uppercase hex, so 255
                                // becomes FF. A bound that does not parse as an unsigned 64-bit
                                // value, such as a negative one, stays decimal.
                                try
                                {
                                    szLocalMax = System.Convert.ToUInt64((string)szLocalMax).ToString("X");
                                    szLocalMin = System.Convert.ToUInt64((string)szLocalMin).ToString("X");
                                }
                                catch (System.Exception)
                                {
                                }
                            }

                            ChangeMinIncString(IncInfo, szLocalMax, ref szTemp);
                            szMaxRangeArray[i] = szTemp;

                            ChangeMinIncString(IncInfo, szLocalMin, ref szTemp);
                            szMinRangeArray[i] = szTemp;
                        }
                    }


                    for (int i = 0; i < szMaxRangeArray.Count(); i++)
                    {
                        string szRange = "";
                        // 最大最小範囲と値が同じなどのチェック
                        // できたら値で範囲指定なパイターンもチェックしたい
                        if (szMinRangeArray[i] != szMaxRangeArray[i])
                        {
                            // Different bounds are filled into the IDS_DATARANGE_GUIDANCE format.
                            // Equal bounds show the single value, so 5 and 5 give just 5.
                            szRange = string.Format(m_ResourceManager.GetString(GXW3StringID.IDS_DATARANGE_GUIDANCE), (string)szMinRangeArray[i], (string)szMaxRangeArray[i]);
                        }
                        else
                        {
                            szRange += szMinRangeArray[i];
                        }
                        szRangeValueArray.Add(szRange);
                    }


                    // 単位をガイダンスに入れておく。
                    string szEngUnit = "";
                    bResult = pItemData.GetEngUnit((ushort)iChannelNo, ref szEngUnit);

                    // The unit, prefixed with a space, is appended to every range line, but only
                    // when GetEngUnit succeeds.
                    if (bResult)
                    {
                        szEngUnit = " " + szEngUnit;

                        // あれば表示する
                        for (int i = 0; i < szRangeValueArray.Count(); i++)
                        {
                            szRangeValueArray[i] += szEngUnit;
                        }
                    }

                    // 取得範囲も表示しておく
                    foreach (string szRange in szRangeValueArray)
                    {
                        // Each range line is preceded by the display break token, which comes
                        // after the guidance text's own trailing break.
                        szGuidance += szDefine_String_GXW3_ChangeList;
                        szGuidance += szRange;
                    }
                }
            }
            // Update makes the label repaint at once with the new text.
            this.Intelli_Guidance.Text = szGuidance;
            this.Intelli_Guidance.Update();
        }

        /// <summary>
        /// パラメーター情報の表示設定
        /// </summary>
        /// <param name="wGroupID">GroupID</param>
        private void DisplayParameterSetting(ushort wGroupID)
        {

            // データの数設定値
            int iHorizontal = 1;

            // ローカル変数の宣言
            IntelliParameterItemData pItemData;

            // セルマージ情報
            CellRange cr;
            // Fills cell values for the channel layout. It walks each group entry matching
            // wGroupID and writes that category's items into consecutive rows starting at row 1.
            // Const items are skipped. Items with no channels or an NA first input format go
            // through DisplayFixedRowsSetting, and the rest go through DisplayChannelSettingData.
            int columnCnt = 0;
            int channelDataCnt = 0;
            InputFormat inpFrmt = InputFormat.Format_NA;

            // 指定Cell情報の初期化
            string szString;

            ParameterGrid.MergedRanges.Clear();
            // The control is repainted once before filling and again after the last row is
            // written.
            base.Update();

            // 返り値用のデータ宣言
            List<ST_PARAMETER_GROUP> pstGroupArray = new List<ST_PARAMETER_GROUP>();

            // グループ情報を取得する
            GetGroupInfo(ref pstGroupArray);

            // 取り出したい配列からの展開開始
            foreach (ST_PARAMETER_GROUP nGroupData in pstGroupArray)
            {
                // ローカル変数の宣言
                List<IntelliParameterItemData> pDataArray = new List<IntelliParameterItemData>();

                // カテゴリーID＋グループID指定から表示するデータ取得
                if (nGroupData.wGroupID == wGroupID)
                {

                    //----------------------------------
                    // 表示する値の取得を行います
                    // カテゴリー情報からIntelliParameterItemDataの取得
                    m_ParameterData.GetCategoryArray(nGroupData.wCategoryID, ref pDataArray);

                    for (int i = 0; i < pDataArray.Count; i++)
                    {
                        columnCnt = 0;
                        channelDataCnt = 0;
                        inpFrmt = InputFormat.Format_NA;
                        // 該当領域のRowが存在していない場合は終了
                        if (ParameterGrid.Rows.Count <= iHorizontal + i)
                        {
                            // Writing for this category stops at the first item whose row does not
                            // exist. iHorizontal is still advanced by the full category size.
                            break;
                        }
                        pItemData = pDataArray[i];

                        szString = pItemData.GetDataType();
                        if (szString.IndexOf(szDefine_DataType_Const, StringComparison.Ordinal) == -1)
                        {
                            channelDataCnt = pItemData.GetChannelDataCount();
                            pItemData.GetInputFormat(0, ref inpFrmt);
                            if (channelDataCnt == 0 || inpFrmt == InputFormat.Format_NA)
                            {
                                DisplayFixedRowsSetting(iHorizontal + i, pItemData);
                                continue;
                            }
                            else
                            {
                                // Range最大分の表示とはなっていないので
                                // チャンネルが１つの場合は任意数表示にする必要があり

                                // 合計範囲取得
                                if (channelDataCnt == 1 && channelDataCnt != ParameterGrid.Rows.Count - ParameterGrid.Rows.Fixed)
                                {
                                    // A single-channel item spans all data columns in its row
                                    // through a custom merged range, unless the grid has exactly
                                    // one data row.
                                    ParameterGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
                                    cr = ParameterGrid.GetCellRange(iHorizontal + i, 1, iHorizontal + i, ParameterGrid.Cols.Count - 1);
                                    ParameterGrid.MergedRanges.Add(cr);
                                }

                                // 通常はColで判断しているが、
                                // ReadBlockTableの[SEND]ExtFileName用に最大値を見るためチャンネル数で判定する
                                if (channelDataCnt > ParameterGrid.Cols.Count - ParameterGrid.Cols.Fixed)
                                {
                                    // The column count is capped at the number of data columns;
                                    // for example, 8 channels with 4 data columns write 4 cells.
                                    columnCnt = ParameterGrid.Cols.Count - ParameterGrid.Cols.Fixed;
                                }
                                else
                                {
                                    columnCnt = channelDataCnt;
                                }

                                DisplayChannelSettingData(columnCnt, iHorizontal + i, pItemData);
                            }
                        }
                    }
                    // Advancing by the category size makes the next matching entry start on the
                    // row below this category's last item.
                    iHorizontal += pDataArray.Count;
                }
            }
            base.Update();
        }
    }
}
