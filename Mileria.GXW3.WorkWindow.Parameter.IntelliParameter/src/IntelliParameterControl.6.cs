/*
 * Keeps the parameter grid's cell text in step with item data and applies the linked-item rules.
 * When an item changes, the condition tables of its dependent items are evaluated, and their
 * default value, range or combo list, increment, unit and access are rewritten per channel.
 * UpdateEffectItems and UpdateEffectItemsRangeOnly drive SetConditionResult, which picks the
 * dependent item's channels and calls SetNewCondition. SetNewCondition gathers the watched values
 * through FindTargetItem, matches them in FindResultData and IsRangeCondition, and applies the
 * winning result through the second SetNewCondition overload. Lookups shared across calls live in
 * the tool-part cache and in m_EmpConditionResultDic. CopyEffectItems copies the same attributes
 * between channels without evaluating conditions, and ClearInterruptDevice blanks a value, writes
 * 0 to the project and records the change in the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using C1.Win.C1FlexGrid;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;


/*
 * 設計思想
 * 
 * このコントロールは、基本的にはI_EditorControlである。
 * 種別はプロファイル（BlockAndProfiles/Parameter/IntelliParameter）に依存する。
 * 初期化時にプロファイルを読み込み、そのプロファイルにて指定された内容を反映する。
 * 
 */
namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    public partial class IntelliParameterControl : EditorControl
    {
        #region 表示関係処理 ResetAllParameterValue
        /// <summary>
        /// グリッドのセル表示（値と単位）を更新する関数。
        /// </summary>
        /// <remarks>
        /// 引数なし
        /// </remarks>
        private void ResetAllEngUnit()
        {
            // パラメータメッセージ実行中はグリッドセルは更新しない(フリーズ防止対策）
            if ( IsOpenedAutoRefreshUI() )
            {
                return;
            }

            // The row loop starts at 1 rather than at Rows.Fixed, while the column loop starts at
            // Cols.Fixed. Only cells whose user data is an IntelliParameterItemData are touched,
            // so other cells keep their contents.
            int nRowCount = ParameterGrid.Rows.Count;
            int nColCount = ParameterGrid.Cols.Count;

            for ( int rowIndex = 1; rowIndex < nRowCount; rowIndex++ )
            {
                for ( int colIndex = ParameterGrid.Cols.Fixed; colIndex < nColCount; colIndex++ )
                {
                    // チャンネル番号を算出。
                    int iChannel = (colIndex - ParameterGrid.Cols.Fixed) / (m_iAddRange + 1);
                    // By default the channel comes from the column: with Cols.Fixed 1 and
                    // m_iAddRange 1, each channel spans two columns, so column 4 gives (4 - 1) / 2
                    // = 1. For editor types 1, 2 and 4 the same formula is applied to the row
                    // index instead.
                    if (m_stActiveGroup.dwEditorType == 1u ||
                        m_stActiveGroup.dwEditorType == 2u ||
                        m_stActiveGroup.dwEditorType == 4u )
                    {
                        iChannel = (rowIndex - ParameterGrid.Rows.Fixed) / (m_iAddRange + 1);
                    }
                    // ItemDataの取得。
                    object uData = ParameterGrid.GetUserData(rowIndex, colIndex);
                    if ( uData is IntelliParameterItemData )
                    {
                        IntelliParameterItemData itemData = (IntelliParameterItemData)uData;

                        InputFormat eFormat = InputFormat.Format_NA;
                        // The input format is read per channel. Only edit, tool and combo formats
                        // produce cell text; cells with any other format keep whatever they
                        // already show.
                        itemData.GetInputFormat(iChannel,ref eFormat);

                        if ((int)eFormat == (int)InputFormat.Format_Edit || InputFormat.Format_Tool == eFormat)
                        {
                            string szCellData = "";
                            itemData.GetParameterData(iChannel, ref szCellData);

                            string szCellData2 = "";
                            int iMinInc = 0;
                            // The increment read here goes to ChangeMinIncString, which builds the
                            // displayed text; the stored parameter value itself is not changed.
                            itemData.GetMinInc(iChannel, ref iMinInc);

                            if (!String.IsNullOrEmpty(szCellData))
                            {
                                if (IsItemDataHex(itemData, iChannel))
                                {
                                    // Hex items hold their value as a decimal string, so it is
                                    // parsed as an unsigned 64-bit number and shown in upper-case
                                    // hex; for example "255" becomes "FF". If parsing fails, the
                                    // decimal text is kept and display goes on.
                                    try
                                    {
                                        szCellData = Convert.ToUInt64(szCellData).ToString("X");
                                    }
                                    catch (System.Exception)
                                    {
                                        /* エラーの場合は処理しない */
                                    }
                                }

                                ChangeMinIncString(iMinInc, szCellData, ref szCellData2);

                                // The unit is added only when there is a value; an empty value
                                // leaves the cell blank with no unit.
                                ParameterGrid[rowIndex, colIndex] = szCellData2;
                                AddEngUnit(colIndex, rowIndex, itemData);
                            }
                            else
                            {
                                ParameterGrid[rowIndex, colIndex] = "";
                            }
                        }
                        else if (InputFormat.Format_ComboBox == eFormat)
                        {
                            // Combo cells show the text returned by CreateComboBox for this
                            // channel rather than the raw parameter data.
                            string strResult = CreateComboBox(itemData, iChannel);
                            ParameterGrid[rowIndex, colIndex] = strResult;
                        }
                    }
                }
            }
        }
        #endregion

        #region 連動機能関係処理

        /// <summary>
        /// 変更箇所から変更項目が影響すると思われる項目を列挙し、
        /// 列挙された項目に対して条件チェックを行い、変更する。
        /// </summary>
        /// <param key="channel">チャンネル番号</param>
        /// <param key="itemData">
        /// 変更された項目データ
        /// 対象となる項目データは、変更されていない項目データ内に
        /// 含まれているので、変更された項目データはパラメータ設定だけに使われる。
        /// </param>
        /// <param key="effectItemDataList">連動する項目データ群</param>
        /// <remarks>
        /// 連動表で「同時変更なし（対象部品１つ）」における処理。
        /// </remarks>
        private void UpdateEffectItems(int channel, IntelliParameterItemData itemData, List<IntelliParameterItemData> effectItemDataList)
        {
            // Outside initialisation the tool-part cache is emptied before each update, so
            // FindTargetItem rereads tool data from the project. During initialisation the cache
            // is kept across calls and reused.
            if (!m_IsInitalize)
            {
                this.cache.Clear();
            }
            // Only items whose display flag is set are evaluated; hidden dependent items keep
            // their current settings.
            foreach (IntelliParameterItemData aeffectItemData in effectItemDataList.Where(entity => entity.GetDisplayFlag()))
            {
                // The five attributes are applied in a fixed order: default, range, increment,
                // unit, access. An exception in any of them skips the remaining attributes of that
                // item only, and the loop moves on to the next item.
                try
                {

                    // デフォルト値の設定。
                    this.SetConditionResult(channel, itemData, aeffectItemData, (uint)IntelliParameterConditionDataType.TYPE_SET_DEFAULT);      //デフォルト値

                    // 可変幅の設定。
                    this.SetConditionResult(channel, itemData, aeffectItemData, (uint)IntelliParameterConditionDataType.TYPE_SET_RANGE);        //可変幅

                    // 増分値の設定。
                    this.SetConditionResult(channel, itemData, aeffectItemData, (uint)IntelliParameterConditionDataType.TYPE_SET_MIN_INC);     //増分値

                    // 単位の設定。
                    this.SetConditionResult(channel, itemData, aeffectItemData, (uint)IntelliParameterConditionDataType.TYPE_SET_ENGUNIT);      //単位

                    // アクセス権の設定。
                    this.SetConditionResult(channel, itemData, aeffectItemData, (uint)IntelliParameterConditionDataType.TYPE_SET_ACCESS);		//アクセス権
                }
                catch (System.Exception)
                {
                    // Entity処理で例外キャッチ記述が存在するが具体的な処理がないのでクラッシュを防ぐために処理を抜けるようにする
                }
            }
        }

        /// <summary>
        /// 変更項目変更時に、軸間依存項目の情報を更新する
        /// </summary>
        /// <remarks>
        /// 軸間依存は可変幅情報のみ
        /// </remarks>
        /// <param name="channel"></param>
        /// <param name="itemData"></param>
        /// <param name="effectItemDataList"></param>
        private void UpdateEffectItemsRangeOnly(int channel, IntelliParameterItemData itemData, List<IntelliParameterItemData> effectItemDataList)
        {
            // The cache rule is the same as in UpdateEffectItems: it is cleared unless
            // initialising.
            if (!m_IsInitalize)
            {
                this.cache.Clear();
            }
            // Only the range condition is evaluated here; it also decides the input format and
            // combo list. Default, increment, unit and access of the dependent items stay
            // unchanged, and a failure on one item is swallowed so the next item is still
            // processed.
            foreach (IntelliParameterItemData aeffectItemData in effectItemDataList.Where(entity => entity.GetDisplayFlag()))
            {
                try
                {
                    // 可変幅の設定。
                    this.SetConditionResult(channel, itemData, aeffectItemData, (uint)IntelliParameterConditionDataType.TYPE_SET_RANGE);        //可変幅
                }
                catch (System.Exception)
                {
                    // Entity処理で例外キャッチ記述が存在するが具体的な処理がないのでクラッシュを防ぐために処理を抜けるようにする
                }
            }
        }

        /// <summary>
        /// 対象部品から入力形式以外の項目をコピーする。
        /// </summary>
        /// <param key="channel">コピー先のチャンネル</param>
        /// <param key="itemData">コピー元の項目</param>
        /// <param key="effectItemDataList">連動するアイテムデータのリスト</param>
        /// <param key="iCopyNum">コピー元のチャンネル</param>
        private void CopyEffectItems(int channel, IntelliParameterItemData itemData, List<IntelliParameterItemData> effectItemDataList, int iCopyNum)
        {

            // Every dependent item is visited, hidden ones included, and unlike the update methods
            // no exception is caught here.
            foreach (IntelliParameterItemData aeffectItemData in effectItemDataList)
            {
                // 変更項目が対象となるItemと比較する為のChannelDataを取得する
                List<IntelliParameterConditionData> m_DefaultValueConditionDatas;
                // The watch label is built from the changed item's section label on the target
                // channel, its part label and its label name, joined with dots. It is the same for
                // every dependent item. A condition takes part only when its watch label list
                // holds this exact string.
                string szWatchItemLabel = "";
                itemData.GetSectionLabel(channel, ref szWatchItemLabel);
                szWatchItemLabel = szWatchItemLabel + "." + itemData.GetPartLabel() + "." + itemData.GetLabelName();

                /* デフォルト値 */
                m_DefaultValueConditionDatas = aeffectItemData.GetConditionData((uint)IntelliParameterConditionDataType.TYPE_SET_DEFAULT);
                // For each attribute, the copy runs once per matching condition. Several matches
                // repeat the same copy from iCopyNum to channel, so the outcome is as for one
                // match. An attribute with no condition list is left unchanged.
                if (m_DefaultValueConditionDatas != null)
                {
                    foreach (IntelliParameterConditionData aDefaultValueConditionData in m_DefaultValueConditionDatas)
                    {
                        if (aDefaultValueConditionData.GetWatchItemLabel().Contains(szWatchItemLabel))
                        {
                            UVALUE uValue = new UVALUE();
                            aeffectItemData.GetDefaultValue(iCopyNum, ref uValue);
                            aeffectItemData.SetDefaultValue(channel, uValue);
                        }
                    }
                }
                m_DefaultValueConditionDatas = null;

                /* 可変幅 */
                m_DefaultValueConditionDatas = aeffectItemData.GetConditionData((uint)IntelliParameterConditionDataType.TYPE_SET_RANGE);
                if (m_DefaultValueConditionDatas != null)
                {
                    foreach (IntelliParameterConditionData aDefaultValueConditionData in m_DefaultValueConditionDatas)
                    {
                        if (aDefaultValueConditionData.GetWatchItemLabel().Contains(szWatchItemLabel))
                        {
                            // 可変幅のクリア
                            aeffectItemData.ClearRangeValue(channel);
                            // 可変幅の取得
                            List<ST_RANGE> RangeDataList = new List<ST_RANGE>();
                            // The target channel's ranges are cleared first, so the copied ranges
                            // replace the old ones instead of being appended. The input format is
                            // copied with them because the range condition also governs that
                            // format.
                            aeffectItemData.GetRangeValue(iCopyNum, ref RangeDataList);
                            foreach (ST_RANGE Rangedata in RangeDataList)
                            {
                                aeffectItemData.AddRangeValue(channel, Rangedata); // 可変幅の設定
                            }
                            // 入力形式の取得
                            InputFormat InputFormat = InputFormat.Format_NA;
                            aeffectItemData.GetInputFormat(iCopyNum, ref InputFormat);
                            // 入力形式の設定
                            aeffectItemData.SetInputFormat(channel, InputFormat);
                        }
                    }
                }
                m_DefaultValueConditionDatas = null;

                /* 増分値 */
                m_DefaultValueConditionDatas = aeffectItemData.GetConditionData((uint)IntelliParameterConditionDataType.TYPE_SET_MIN_INC);
                if (m_DefaultValueConditionDatas != null)
                {
                    foreach (IntelliParameterConditionData aDefaultValueConditionData in m_DefaultValueConditionDatas)
                    {
                        if (aDefaultValueConditionData.GetWatchItemLabel().Contains(szWatchItemLabel))
                        {
                            int iMinInc = 0;
                            aeffectItemData.GetMinInc(iCopyNum, ref iMinInc);
                            aeffectItemData.SetMinInc(channel, iMinInc);
                        }
                    }
                }
                m_DefaultValueConditionDatas = null;

                /* 単位 */
                m_DefaultValueConditionDatas = aeffectItemData.GetConditionData((uint)IntelliParameterConditionDataType.TYPE_SET_ENGUNIT);
                if (m_DefaultValueConditionDatas != null)
                {
                    foreach (IntelliParameterConditionData aDefaultValueConditionData in m_DefaultValueConditionDatas)
                    {
                        if (aDefaultValueConditionData.GetWatchItemLabel().Contains(szWatchItemLabel))
                        {
                            string szEng = "";
                            aeffectItemData.GetEngUnit(iCopyNum, ref szEng);
                            aeffectItemData.SetEngUnit(channel, szEng);
                        }
                    }
                }
                m_DefaultValueConditionDatas = null;

                /* アクセス権 */
                m_DefaultValueConditionDatas = aeffectItemData.GetConditionData((uint)IntelliParameterConditionDataType.TYPE_SET_ACCESS);
                if (m_DefaultValueConditionDatas != null)
                {
                    foreach (IntelliParameterConditionData aDefaultValueConditionData in m_DefaultValueConditionDatas)
                    {
                        if (aDefaultValueConditionData.GetWatchItemLabel().Contains(szWatchItemLabel))
                        {
                            AccessAuthority Authority = AccessAuthority.Access_NA;
                            // Access is copied as its enum value. Unlike SetNewCondition, no
                            // interrupt-device check runs here, so copying a read-only access does
                            // not clear the item's value.
                            aeffectItemData.GetAccessAuthority(iCopyNum, ref Authority);
                            aeffectItemData.SetAccessAuthority(channel, Authority);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// 条件結果(影響項目に対する結果)を設定する。
        /// 
        /// </summary>
        /// <param key="channel">チャンネル</param>
        /// <param key="itemData">
        /// 変更項目データ。
        /// 条件式内の判定に使うアイテムデータが変更項目と一致する場合は、このアイテムデータが参照される。
        /// </param>
        /// <param key="effectItemData">
        /// 設定を変更する項目データ。
        /// 条件式によっては、この項目データは、変更項目データと同じものの場合もある。その時は、参照されない。
        /// </param>
        /// <param key="dataType">入力条件式データの種別</param>
        private void SetConditionResult(int channel, IntelliParameterItemData itemData, IntelliParameterItemData effectItemData, uint dataType)
        {
            // Conditions are taken from the dependent item for the requested attribute; if there
            // is no list for that attribute, nothing is done.
            List<IntelliParameterConditionData> conditionDataList = effectItemData.GetConditionData(dataType);
            if (conditionDataList == null)
            {
                return;
            }

            // 変更値部品
            string changePartLabel = itemData.GetPartLabel();
            // 対象部品
            string effectPartLabel = effectItemData.GetPartLabel();

            // Each flag is true when the part label does not start with
            // szProfile_PartType_Separate. The pair of flags selects one of three ways, below, to
            // choose the dependent item's channels.
            bool IsChangeItemSeparate = !changePartLabel.StartsWith(szProfile_PartType_Separate, StringComparison.Ordinal);
            bool IsEffectItemSeparate = !effectPartLabel.StartsWith(szProfile_PartType_Separate, StringComparison.Ordinal);

            Dictionary<List<string>, List<ConditionItem>> TempData = new Dictionary<List<string>, List<ConditionItem>>();
            //  入力形式の一致フラグがtrueの場合エディタータイプを取得
            //  上記以外は-1を設定する
            int iEditorType = -1;
            // The changed item's editor type ID is passed on only when m_bIsNormalAndExtMixed is
            // set, and only in the all-channels branch. Every other path passes -1, which makes
            // FindTargetItem use its TargetChannel for separate-prefixed watch labels.
            if( true == m_bIsNormalAndExtMixed)
            {
                iEditorType = (int)itemData.dwEditorTypeID;
            }
            // 変更値部品が全軸共有で対象部品が「部品毎」の場合は、対象部品の全チャンネルに条件を適用する
            if (IsChangeItemSeparate != IsEffectItemSeparate && IsChangeItemSeparate != false)
            {
                // This branch runs only when the changed part lacks the prefix and the dependent
                // part has it. Each condition is then evaluated on every channel of the dependent
                // item. One TempData serves all channels of a condition, so channels with equal
                // watched values reuse the first search result.
                foreach (IntelliParameterConditionData conditionData in conditionDataList)
                {
                    TempData = new Dictionary<List<string>, List<ConditionItem>>();
                    for (int i_channel = 0; i_channel < effectItemData.GetChannelDataCount(); i_channel++)
                    {
                        SetNewCondition(channel, dataType, i_channel, effectItemData, conditionData, TempData, iEditorType);
                    }
                }
            }
            else
            {

                // 変更値部品のセクションラベルが条件に含まれるかを判定し、適用するチャンネルを決める
                String changeSectionLabel = "";
                // Here the changed item's section label on its own channel decides whether each
                // condition applies to that section directly.
                itemData.GetSectionLabel(channel, ref changeSectionLabel);

                foreach (IntelliParameterConditionData conditionData in conditionDataList)
                {
                    bool bContains = false;

                    // bContains is set when the condition's section list holds exactly that label.
                    // When both parts carry the prefix, it is forced to true, so the condition is
                    // applied on the changed channel without the section test.
                    for (int i = 0; i < conditionData.m_szSectionLabelList.Count; i++)
                    {
                        if (conditionData.m_szSectionLabelList[i] == changeSectionLabel)
                        {
                            bContains = true;
                            break;
                        }
                    }
                    if (IsChangeItemSeparate == IsEffectItemSeparate && IsChangeItemSeparate == false)
                    {
                        // 対象アイテムが【部品毎】であれば、正常に条件指定されている場合は、存在するはずなので、contains無視して処理を実行
                        bContains = true;
                    }
                    if (bContains != true)
                    {
                        // 変更値部品のセクションラベルが条件に含まれない場合
                        for (int i = 0; i < conditionData.m_szSectionLabelList.Count; i++)
                        {
                            // x_channel keeps 65535 when no dependent channel has the listed
                            // section.
                            int x_channel = 65535;

                            TempData = new Dictionary<List<string>, List<ConditionItem>>();

                            if (itemData.GetLabelName().StartsWith(szDefine_LabelName_Common, StringComparison.Ordinal))
                            {
                                bool bfind = false;
                                List<IntelliParameterItemData> DataList = conditionData.GetWatchItemData();
                                List<string> labelList = conditionData.GetWatchItemLabel();

                                // Matching is by label name only, so any watch item with the same
                                // label name counts, whatever its part. If none matches, this
                                // section contributes nothing.
                                foreach (IntelliParameterItemData items in DataList)
                                {
                                    if (items.GetLabelName() == itemData.GetLabelName())
                                    {
                                        bfind = true;
                                        break;
                                    }
                                }
                                if (bfind == true)
                                {
                                    // Every dependent channel whose section is in the condition's
                                    // list gets the condition. These channels share one TempData,
                                    // so channels with equal watched values reuse one search.
                                    for (int j = 0; j < effectItemData.GetChannelDataCount(); j++)
                                    {
                                        string comsection = "";
                                        effectItemData.GetSectionLabel(j, ref comsection);
                                        for (int k = 0; k < conditionData.m_szSectionLabelList.Count; k++)
                                        {
                                            if (conditionData.m_szSectionLabelList[k] == comsection)
                                            {
                                                SetNewCondition(channel, dataType, j, effectItemData, conditionData, TempData, -1);//共通部品の時は行番に対して条件を設定する
                                                break;
                                            }
                                        }

                                    }
                                }
                                // continue moves to the next listed section, so for a common
                                // changed item this whole pass repeats once per listed section.
                                continue;
                            }

                            for (int temp_c = 0; temp_c < effectItemData.GetChannelDataCount(); temp_c++)
                            {
                                String Effectsection = "";
                                effectItemData.GetSectionLabel(temp_c, ref Effectsection);
                                if (conditionData.m_szSectionLabelList[i] == Effectsection)
                                {
                                    x_channel = temp_c;
                                    break;
                                }
                            }
                            // A listed section with no matching channel ends the whole method, so
                            // later sections and later conditions for this attribute are not
                            // evaluated.
                            if (x_channel == 65535)
                            {
                                return; //Entityの仕様が不十分な点を吸収。
                            }
                            TempData = new Dictionary<List<string>, List<ConditionItem>>();
                            SetNewCondition(channel, dataType, x_channel, effectItemData, conditionData, TempData, -1);
                        }
                    }
                    else
                    {
                        TempData = new Dictionary<List<string>, List<ConditionItem>>();
                        // The common-label rule is the same as in the branch above: if the changed
                        // label is among the watch items, every dependent channel with a listed
                        // section is set; otherwise nothing is applied for this condition.
                        if (itemData.GetLabelName().StartsWith(szDefine_LabelName_Common, StringComparison.Ordinal))
                        {
                            bool bfind = false;
                            List<IntelliParameterItemData> DataList = conditionData.GetWatchItemData();
                            List<string> labelList = conditionData.GetWatchItemLabel();

                            foreach (IntelliParameterItemData items in DataList)
                            {
                                if (items.GetLabelName() == itemData.GetLabelName())
                                {
                                    bfind = true;
                                    break;
                                }
                            }
                            if (bfind == true)
                            {
                                for (int j = 0; j < effectItemData.GetChannelDataCount(); j++)
                                {
                                    string comsection = "";
                                    effectItemData.GetSectionLabel(j, ref comsection);
                                    for (int k = 0; k < conditionData.m_szSectionLabelList.Count; k++)
                                    {
                                        if (conditionData.m_szSectionLabelList[k] == comsection)
                                        {
                                            SetNewCondition(channel, dataType, j, effectItemData, conditionData, TempData, -1);//共通部品の時は行番に対して条件を設定する
                                            break;
                                        }
                                    }

                                }
                            }
                            continue;
                        }
                        // Otherwise the condition is applied on the changed item's channel. A
                        // dependent item whose label name starts with "COMMON" is instead always
                        // set on channel 0.
                        int detail_channel = channel;
                        if (effectItemData.GetLabelName().StartsWith("COMMON"))
                        {
                            detail_channel = 0;
                        }

                        SetNewCondition(channel, dataType, detail_channel, effectItemData, conditionData, TempData, -1);
                    }

                }
            }
        }


        /// <summary>
        /// 対象部品の変更条件を、新たに設定する
        /// </summary>
        /// <param name="Targetchannel">対象部品のチャンネル番号</param>
        /// <param name="dataType">条件式結果種別</param>
        /// <param name="effectchannel">変更する部品(対象部品)のチャンネル番号</param>
        /// <param name="effectItemData">変更する部品(対象部品)のIntelliParameterItemData</param>
        /// <param name="conditionData">対象部品の条件式結果管理クラス(IntelliParameterConditionData)</param>
        /// <param name="TempData">検索結果を一時的に保持するリスト</param>
        /// <param name="iEditorType">エディタータイプ</param>
        /// <returns></returns>
        private bool SetNewCondition(int Targetchannel, uint dataType, int effectchannel, IntelliParameterItemData effectItemData, IntelliParameterConditionData conditionData, Dictionary<List<string>, List<ConditionItem>> TempData, int iEditorType = -1)
        {
            bool bChanged = false;
            bool bIsAllEmptyItem = true;


            // 比較する項目を取得
            List<bool> bHexFlgList = new List<bool>();
            // FindTargetItem receives Targetchannel as its TargetChannel, effectchannel as its
            // ChangeItemChannel and the dependent item as ChangeItem. It returns the watched
            // values in watch-label order, each "EMPTY" when it has no data, with a parallel list
            // of hex flags.
            List<string> szTargetList = FindTargetItem(Targetchannel, effectchannel, effectItemData, conditionData, ref bHexFlgList, iEditorType);

            List<ConditionItem> resultList = null;

            // 全ての項目がEMPTY
            foreach (string data in szTargetList)
            {
                // An empty list of watched values also counts as all empty.
                if (data != "EMPTY")
                {
                    bIsAllEmptyItem = false;
                    break;
                }
            }
            // Results for all-empty inputs are remembered per condition label in
            // m_EmpConditionResultDic, including a null result. A remembered null means no match,
            // so nothing is applied and false is returned without searching again.
            if (bIsAllEmptyItem == true && m_EmpConditionResultDic.ContainsKey(conditionData.GetLabelName()))
            {
                resultList = m_EmpConditionResultDic[conditionData.GetLabelName()];
                if (resultList != null)
                {
                    // 検索条件に一致した場合
                    // 結果を反映させる。
                    bChanged = true;
                    this.SetNewCondition(effectchannel, effectItemData, dataType, resultList);
                }
                // The entry is still added to TempData so later channels in the same pass can find
                // it.
                TempData.Add(szTargetList, resultList);

                return bChanged;
            }

            // TempData(検索条件、結果)の中を調べ検索条件が一致していたら、検索処理をしない
            // （処理スピードの向上のため）
            bool flag = false;
            // A Dictionary compares List keys by reference, so each stored key is compared with
            // the new values element by element. The first key whose elements all match supplies
            // the stored result, which may be null.
            foreach (List<string> targetStrings in TempData.Keys)
            {
                flag = true;

                // 一致チェック
                for (int i = 0; i < targetStrings.Count; i++)
                {
                    if (targetStrings[i] != szTargetList[i])
                    {
                        flag = false;
                        break;
                    }
                }
                if (flag == true)
                {
                    resultList = TempData[targetStrings];
                    break;
                }
            }
            // 一致しない場合検索（この時点で比較項目が一致して、検索の必要がない場合は、resultListの値はnullになる。）
            if (flag == false)
            {
                // A search runs only when no key matched; with an empty TempData, flag stays false
                // and the search always runs.
                resultList = this.FindResultData(effectItemData, conditionData, szTargetList, bHexFlgList);
            }

            if (resultList != null)
            {
                // 検索条件に一致した場合
                // 結果を反映させる。
                bChanged = true;
                this.SetNewCondition(effectchannel, effectItemData, dataType, resultList);
            }
            // Each call adds its own newly built list as the key, so this Add does not collide
            // even when equal values are already stored.
            TempData.Add(szTargetList, resultList);
            // ハッシュテーブル格納処理
            if (bIsAllEmptyItem == true)
            {
                // Only a search whose inputs were all "EMPTY" is remembered across calls. This
                // line runs only after the ContainsKey check above failed, so the label is not yet
                // present.
                m_EmpConditionResultDic.Add(conditionData.GetLabelName(), resultList);
            }
            return bChanged;
        }

        /// <summary>
        /// 対象部品の変更に必要な情報を取り出す。
        /// </summary>
        /// <param name="TargetChannel">対象部品のチャンネル</param>
        /// <param name="ChangeItemChannel">
        /// 値が変更された項目データのチャンネル。
        /// ただし、対象項目が一致した場合はTargetChannelが使われる。
        /// </param>
        /// <param name="ChangeItem">値が変更された項目データ。</param>
        /// <param name="conditionData">検索条件</param>
        /// <param name="bHexFlgList">数値表記が16進数かのフラグリスト</param>
        /// <returns></returns>
        private List<string> FindTargetItem(int TargetChannel, int ChangeItemChannel, IntelliParameterItemData ChangeItem, IntelliParameterConditionData conditionData, ref List<bool> bHexFlgList, int iEditorType = -1)
        {
            // チャンネル番号はTargetChannelを使う。
            // チャンネル違いもTargetChannelが優先なので、別のチャンネル番号を引数にした。

            List<string> szTargetList = new List<string>();
            // Watch item data and watch labels are read as two lists. The label index is
            // szTargetList.Count, so it advances only when a value is added, while i moves over
            // every watch item. Items that fail a check are skipped without using up a label.
            List<IntelliParameterItemData> conditionDataList = conditionData.GetWatchItemData();
            List<string> labelList = conditionData.GetWatchItemLabel();

            // An empty watch item list gives null when labels exist, and an empty list when there
            // are none.
            if (conditionDataList == null || conditionDataList.Count == 0)
            {
                if (conditionDataList.Count != labelList.Count)
                {
                    // labelListとconditonDataListのサイズが異なる場合は、何かが間違っている
                    return null;
                }
            }
            for (int i = 0; i < conditionDataList.Count; i++)
            {
                int i_channel = 0;
                bool bHex = false;
                String szParamData = "";
                // Once one value per label has been gathered, the loop stops, so extra watch items
                // are ignored.
                if (labelList.Count <= szTargetList.Count)
                {
                    break;
                }

                IntelliParameterItemData ConditionData = conditionDataList[i];

                string conditionlabel = ConditionData.GetLabelName();
                // 変更値部品
                string conditionPartlabel = ConditionData.GetPartLabel();

                // The section is the text before the first dot of the watch label, or the whole
                // label when it has no dot; for "S1.P1.ITEM" it is "S1".
                string watchitemLabel = labelList[szTargetList.Count];
                int findpoint = watchitemLabel.IndexOf('.');
                string SectionName;
                if (findpoint > -1)
                {
                    SectionName = watchitemLabel.Substring(0, findpoint);
                }
                else
                {
                    SectionName = watchitemLabel;
                }

                //パラメータの条件にセクション指定「P_SelectSection」が来た場合の処理
                if (szDefine_SectionName_SelectSection != SectionName)
                {
                    //セクションの指定があった時、セクションラベルを確定させる。
                    bool bIsFind = false;
                    // For a named section, the watch item's first channel with that section label
                    // is used. The watch label must also end with the item's label name; otherwise
                    // the item is skipped.
                    string SecLabel = "";
                    for (; i_channel < ConditionData.GetChannelDataCount(); i_channel++)
                    {
                        ConditionData.GetSectionLabel(i_channel, ref SecLabel);
                        if (SectionName == SecLabel)
                        {
                            bIsFind = true;
                            break;
                        }
                    }
                    if (bIsFind == false || watchitemLabel.EndsWith(conditionlabel, StringComparison.Ordinal) == false)
                    {
                        continue;

                    }
                    //返還特性の対象が変更部品のときの処理
                    if (watchitemLabel.Substring(findpoint + 1).StartsWith(szProfile_PartType_Separate, StringComparison.Ordinal))
                    {
                        //返還特性が対象部品の場合は、変更部位種別部品毎に関わらず、対応させる為
                        if( (-1 != iEditorType) && (2 != iEditorType) && (1 != iEditorType) && (4 != iEditorType) )
                        {
                            // When the part after the first dot has the separate prefix, the found
                            // channel is replaced. Editor types other than -1, 1, 2 and 4 take
                            // ChangeItemChannel, the dependent item's channel passed in by
                            // SetNewCondition. The rest take TargetChannel, the changed item's
                            // channel.
                            i_channel = ChangeItemChannel;
                        }
                        else
                        {
                            i_channel = TargetChannel;
                        }
                    }

                }
                // 連動部品欄に指定が無かった時の処理
                else
                {
                    // Under the select-section keyword, the channel comes from the items
                    // themselves. If the watch label's part and the dependent item's part differ
                    // in having the separate prefix, the watch item's channel whose section equals
                    // the dependent item's section on TargetChannel is used, staying 0 when none
                    // matches. Otherwise ChangeItemChannel is used.
                    bool bIsSeparate = watchitemLabel.Substring(findpoint + 1).StartsWith(szProfile_PartType_Separate, StringComparison.Ordinal);
                    bool bIsItemSeparate = ChangeItem.GetPartLabel().StartsWith(szProfile_PartType_Separate, StringComparison.Ordinal);

                    if (bIsSeparate != bIsItemSeparate)
                    {
                        // 全軸から部品毎操作の場合
                        string targetSectionLabel = "";
                        ChangeItem.GetSectionLabel(TargetChannel, ref targetSectionLabel);
                        for (int j = 0; j < ConditionData.GetChannelDataCount(); j++)
                        {
                            string checkSectionLabel = "";
                            ConditionData.GetSectionLabel(j, ref checkSectionLabel);
                            if (checkSectionLabel == targetSectionLabel)
                            {
                                i_channel = j;
                                break;
                            }
                        }
                    }
                    else
                    {
                        i_channel = ChangeItemChannel;
                    }
                    // SectionName is replaced with the section of the chosen channel, so the
                    // section-list test below checks the section actually read.
                    ConditionData.GetSectionLabel( i_channel, ref SectionName); //上記で変えていた場合のラベルをSectionNameに変換

                    string ConditionPartLabel; //後でconditionPartLabelに使用する
                    // The part text is what follows the first dot, or the whole label when there
                    // is no dot or the dot is the last character.
                    if (-1 != findpoint && findpoint < watchitemLabel.Length - 1)
                    {
                        ConditionPartLabel = watchitemLabel.Substring(findpoint + 1);
                    }
                    else
                    {
                        ConditionPartLabel = watchitemLabel;
                    }

                    // The watch item is used only when that text starts with its part label, the
                    // condition lists the chosen section, and the text contains its label name;
                    // otherwise it is skipped.
                    if (ConditionPartLabel.StartsWith(conditionPartlabel, StringComparison.Ordinal) &&
                        conditionData.m_szSectionLabelList.Contains(SectionName) &&
                        -1 != ConditionPartLabel.IndexOf(conditionlabel, StringComparison.Ordinal))
                    {
                        // Do Nothing
                    }
                    else
                    {
                        continue;
                    }
                }
                // The value is read from the chosen channel; the hex flag follows the item's data
                // type.
                ConditionData.GetParameterData((ushort)i_channel, ref szParamData);

                bHex = IntelliCommonDefine.CheckHexParam(ConditionData.GetDataType());

                if (String.IsNullOrEmpty(szParamData))
                {
                    //部品がツール部品で、パラメータデータがnull又は空文字列の場合に
                    //ツールテーブルを1で探索する
                    if (m_szToolPartLabelArray.Contains(conditionPartlabel))
                    {
                        //検索条件をパラメータデータ1に置換え検索をもう一度行う
                        List<IntelliUnitData> ItemList;
                        // An empty value of a tool part is looked up in the tool data instead.
                        // Array index X is one-based here, so channel 0 matches nDataArrayIndexX
                        // 1.
                        ushort DataArrayIndexX = (ushort)(i_channel + 1);
                        String partLabel = conditionPartlabel;

                        // The project is queried only when the part is not cached yet, and the
                        // result is cached under the part label only when the query reports
                        // success.
                        if (!this.cache.TryGetValue(partLabel, out ItemList) &&
                            m_ProjectDataAccessIF.CallGetSelectDataInEntity(conditionPartlabel, 
                            "", 
                            0, 
                            1, 
                            ref ItemList))
                        {
                            this.cache.Add(partLabel, ItemList);
                        }

                        szParamData = "";
                        foreach (IntelliUnitData aItem in ItemList)
                        {
                            // The first entry with the same label and index supplies the value.
                            // The value is also written back into the watch item and treated as
                            // not hex.
                            if (aItem.stDataKey.strLabel == conditionlabel && aItem.stDataKey.nDataArrayIndexX == DataArrayIndexX )
                            {
                                szParamData = aItem.strData;
                                ConditionData.SetParameterData(i_channel, szParamData);
                                bHex = false;
                                break;
                            }
                        }
                    }
                    // パラメータデータが空の場合は検索語のパラメータデータを"EMPTY"にする。
                    if (String.IsNullOrEmpty(szParamData))
                    {
                        // A value that is still empty becomes the literal "EMPTY", which
                        // SetNewCondition uses to detect all-empty inputs and which is never
                        // treated as hex.
                        szParamData = "EMPTY";
                        bHex = false;
                    }
                }
                // Values and hex flags are appended together, so index i of each list refers to
                // the same watch item.
                szTargetList.Add( szParamData );
                bHexFlgList.Add(bHex);
            }

            return szTargetList;
        }


        /// <summary>
        /// 条件結果を検索結果する
        /// </summary>
        /// <param name="conditionData">検索する結果</param>
        /// <param name="szTargetList">検索条件リスト</param>
        /// <param name="bHexFlgList">数値表記が16進数かのフラグリスト</param>
        /// <returns></returns>
        private List<ConditionItem> FindResultData(IntelliParameterItemData ChangeItem, IntelliParameterConditionData conditionData, List<string> szTargetList, List<bool> bHexFlgList)
        {

            List<ConditionItem> retItemList = null;
            // Condition rows are tried in order. The first row whose every non-empty item accepts
            // the matching watched value wins, and its result items are returned.
            List<ConditionResult> conditionResultDataList = conditionData.GetConditionResult();



            //結果を検索
            if (conditionResultDataList[0].GetConditionItem().Count != szTargetList.Count)
            {
                // The item count of the first row must equal the number of watched values;
                // otherwise null is returned. Other rows are not checked against that count.
                return null;
            }

            foreach (ConditionResult data in conditionResultDataList)
            {
                List<ConditionItem> items = data.GetConditionItem();
                bool isTrue = true;

                for (int i = 0; i < items.Count; i++)
                {
                    // Items of type TYPE_PARAM_EMPTY accept any value, including "EMPTY".
                    if (items[i].GetItemType() != (uint)IntelliParameterConditionItemType.TYPE_PARAM_EMPTY)
                    {
                        // Each watched string is wrapped in a UVALUE and checked with its own hex
                        // flag.
                        UVALUE targetUValue = new UVALUE(szTargetList[i]);

                        if (!IsRangeCondition(targetUValue, items[i], bHexFlgList[i]))
                        {
                            isTrue = false;
                            break;
                        }
                    }
                }
                if (isTrue)
                {
                    retItemList = data.GetResultItem();
                    break;
                }

            }
            // null means no row matched, and SetNewCondition then applies nothing.
            return retItemList;
        }

        /// <summary>
        /// 条件を満たしているかの判定を行います
        /// </summary>
        /// <param name="targetValue">検索項目の値</param>
        /// <param name="resultItem">判定項目</param>
        /// <param name="bHexFlg">値が16進数か</param>
        /// <returns></returns>
        private bool IsRangeCondition(UVALUE targetValue, ConditionItem resultItem, bool bHexFlg)
        {
            bool retBool = false;

            // 条件アイテムがレンジの場合
            if (resultItem.GetItemType() == (uint)IntelliParameterConditionItemType.TYPE_PARAM_RANGE)
            {
                // For a range item, the value passes when it lies in any of the listed ranges; an
                // empty range list gives false.
                List<ST_RANGE> rangeList = resultItem.GetRange();
                List<ST_RANGE> newRangeList = new List<ST_RANGE>();
                // Hex range bounds are written in base 16 and are rewritten as decimal strings
                // before the test, so "1F".."FF" becomes 31..255. New range objects are built, so
                // the condition's own ranges keep their hex text.
                if (bHexFlg)
                {
                    //16進数処理の為ここでデータチェック
                    foreach (ST_RANGE RangePars in rangeList)
                    {
                        ST_RANGE newRange = new ST_RANGE();

                        newRange.uMaxRange = new UVALUE();
                        newRange.uMinRange = new UVALUE();

                        newRange.uMaxRange.Setstring(Convert.ToUInt64(RangePars.uMaxRange.Getstring(), 16).ToString());
                        newRange.uMinRange.Setstring(Convert.ToUInt64(RangePars.uMinRange.Getstring(), 16).ToString());

                        newRangeList.Add(newRange);
                    }
                }
                else
                {
                    newRangeList = rangeList;
                }
                foreach (ST_RANGE range in newRangeList)
                {
                    if (range.IsRange(targetValue))
                    {
                        retBool = true;
                    }
                }
            }

            // 条件アイテムが値の場合
            else if (resultItem.GetItemType() == (uint)IntelliParameterConditionItemType.TYPE_PARAM_VALUE)
            {
                // For a value item, the target must equal the condition value. The literal string
                // "DEFAULT" matches anything, and for hex data the condition text is reparsed in
                // base 16, so "10" compares as 16.
                Int64 resultValue = resultItem.GetValue().Get();
                UVALUE resultUValue = resultItem.GetValue();

                // 条件アイテムがDEFAULTだったら問答無用に決定
                if (resultUValue.GetValueType() == (uint)UVALUE.Type.STRING && resultUValue.Getstring() == "DEFAULT")
                {
                    retBool = true;
                }
                // Hexかのフラグがあり、trueならば数値を16進数変換して比べる
                else if (bHexFlg)
                {
                    resultValue = Convert.ToInt64(resultItem.GetValue().Getstring(), 16);
                }


                if (targetValue.Get() == resultValue)
                {
                    retBool = true;
                }
            }

            // Any other item type gives false.
            return retBool;
        }

        /// <summary>
        /// 連動項目に対して新しく設定を行う。
        /// </summary>
        /// <param name="channel">連動項目のチャンネル番号。</param>
        /// <param name="effectItemData">連動項目の項目データ。</param>
        /// <param name="dataType">変更する情報の種別。</param>
        /// <param name="resultList">適用条件器</param>
        private void SetNewCondition(int channel, IntelliParameterItemData effectItemData, uint dataType, List<ConditionItem> resultList)
        {
            // Only the first result item is used for every attribute; further items in resultList
            // have no effect.
            switch (dataType)
            {

                case (uint)IntelliParameterConditionDataType.TYPE_SET_DEFAULT: // デフォルト値の設定

                    UVALUE defaultData;

                    // An empty result resets the default to a new UVALUE.
                    if (resultList.Count == 0)
                    {
                        defaultData = new UVALUE();         //データがない場合は初期化して設定。
                    }
                    else
                    {
                        defaultData = resultList[0].GetValue();
                    }
                    effectItemData.SetDefaultValue((ushort)channel, defaultData);
                    break;

                case (uint)IntelliParameterConditionDataType.TYPE_SET_RANGE: // 可変幅の設定

                    // 現在入力されている項目を取得
                    InputFormat inpFormat = InputFormat.Format_NA;
                    string szInputData = "";
                    effectItemData.GetInputFormat(channel, ref inpFormat);
                    // The current format and value are read before anything is cleared, because
                    // the tool-to-edit and tool-to-combo rules below depend on the state before
                    // this change.
                    effectItemData.GetParameterData(channel, ref szInputData);

                    // 結果として有り得る入力形式（エディット or コンボボックス or ツール）
                    // の中で１つもなかった場合
                    if (resultList.Count == 0)
                    {
                        // With no result, the item falls back to a free edit field with no combo
                        // list and no range.
                        effectItemData.SetInputFormat(channel, InputFormat.Format_Edit);
                        effectItemData.SetComboBox(channel, new List<ST_COMBOBOX>());
                        effectItemData.ClearRangeValue((ushort)channel);
                    }
                    else
                    {
                        // Combo list and ranges are always cleared first, so the new result
                        // replaces the old limits instead of adding to them.
                        effectItemData.SetComboBox(channel, new List<ST_COMBOBOX>());   //コンボボックスを初期化
                        effectItemData.ClearRangeValue(channel);                     //可変幅系も初期化しておく。
                        uint dwItemType = resultList[0].GetItemType();

                        switch (dwItemType)
                        {
                            case (uint)IntelliParameterConditionItemType.TYPE_PARAM_RANGE: // 可変幅の設定

                                // 最小値、最大値が未指定の場合はデータタイプの最小値、最大値を設定する

                                List<ST_RANGE> aSTRANGEList = resultList[0].GetRange();

                                foreach (ST_RANGE aST_RANGE in aSTRANGEList)
                                {
                                    // Each range is forced to check both bounds, and a missing
                                    // bound is filled from the data type's limits; for a signed
                                    // 16-bit INT type, an empty minimum becomes -32768 and an
                                    // empty maximum 32767.
                                    aST_RANGE.SetRangeType(ST_RANGE.CheckType.MaxAndMin);
                                    if(String.IsNullOrEmpty(aST_RANGE.uMinRange.Getstring()))
                                    {
                                        UVALUE MinRange = new UVALUE();

                                        SetDataTypeMinMax(true, effectItemData, ref MinRange);

                                        aST_RANGE.uMinRange.Setstring(MinRange.Getstring());
                                    }
                                    if(String.IsNullOrEmpty(aST_RANGE.uMaxRange.Getstring()))
                                    {
                                        UVALUE MaxRange = new UVALUE();

                                        SetDataTypeMinMax(false, effectItemData, ref MaxRange);

                                        aST_RANGE.uMaxRange.Setstring(MaxRange.Getstring());
                                    }

                                    effectItemData.AddRangeValue((ushort)channel, aST_RANGE);
                                }
                                // 入力形式の設定（エディット）
                                effectItemData.SetInputFormat(channel, InputFormat.Format_Edit);

                                // 以前がツール入力で今回が入力形式がエディットの時で初期値が未だ無い場合は、データを設定する。
                                if(InputFormat.Format_Tool == inpFormat && String.IsNullOrEmpty(szInputData))
                                {
                                    // Only an item that was a tool entry and still has no value
                                    // gets "0", and only for types other than the two string
                                    // types, which keep their empty value.
                                    if (szDefine_DataType_STRING_FIX != effectItemData.GetDataType() &&
                                        szDefine_DataType_STRING_FLEX != effectItemData.GetDataType())
                                    {
                                        effectItemData.SetParameterData(channel, "0");                        //ツールから変更された場合はパラメータに0を代入しないとエラーが出る
                                    }
                                }
                                break;

                            case (uint)IntelliParameterConditionItemType.TYPE_PARAM_COMBO: // コンボボックスリストの設定

                                // コンボボックスリストの設定
                                if (IntelliCommonDefine.CheckHexParam(effectItemData.GetDataType()))
                                {

                                    try
                                    {

                                        // For hex data types, each combo value is parsed in base
                                        // 16 and stored in decimal, keeping its text and guidance;
                                        // for example "A" becomes "10". If any value fails to
                                        // parse, no list is set, and the item keeps the empty list
                                        // set above.
                                        List<ST_COMBOBOX> ResultBoxList = resultList[0].GetComboBox();
                                        List<ST_COMBOBOX> NewBoxList = new List<ST_COMBOBOX>();

                                        for ( int i = 0; i < ResultBoxList.Count; ++i )
                                        {
    
                                            string szValueData = Convert.ToUInt64(ResultBoxList[i].strValue, 16).ToString();
                                            ST_COMBOBOX ResultBox = new ST_COMBOBOX();
                                            ResultBox.Set(ResultBoxList[i].strComboBox, szValueData, ResultBoxList[i].strGuidance);
                                            NewBoxList.Add(ResultBox);
                                        }

                                        effectItemData.SetComboBox((ushort)channel, NewBoxList);
                                    }
                                    catch (System.Exception)
                                    {
                                        // 例外が来たら16進変換は諦める。
                                    }
                                }
                                else
                                {
                                    effectItemData.SetComboBox((ushort)channel, resultList[0].GetComboBox());
                                }
                                // The combo format is set even when the hex conversion failed.
                                effectItemData.SetInputFormat(channel, InputFormat.Format_ComboBox);



                                if (InputFormat.Format_Tool == inpFormat)
                                {
                                    // The same rule as for ranges applies: a former tool entry
                                    // with no value gets "0" unless its type is one of the string
                                    // types.
                                    if (String.IsNullOrEmpty(szInputData) &&
                                        szDefine_DataType_STRING_FIX != effectItemData.GetDataType() &&
                                        szDefine_DataType_STRING_FLEX != effectItemData.GetDataType())
                                    {
                                        effectItemData.SetParameterData(channel, "0");                        //ツールから変更された場合はパラメータに0を代入しないとエラーが出る
                                    }
                                }
                                break;

                            case (uint)IntelliParameterConditionItemType.TYPE_PARAM_VALUE: // 単値の設定

                                // 値を取得して文字列に変換する
                                string szValue = resultList[0].GetValue().Getstring();
                                // A single value becomes a range whose minimum and maximum are
                                // both that value, so only that value is accepted.
                                ST_RANGE aST_RANGEValue = new ST_RANGE(szValue, szValue, ST_RANGE.CheckType.MaxAndMin);

                                // 可変幅の設定
                                effectItemData.AddRangeValue(channel, aST_RANGEValue);

                                // 入力形式の設定
                                effectItemData.SetInputFormat(channel, InputFormat.Format_Edit);
                                break;
                        }
                    }
                    break;

                case (uint)IntelliParameterConditionDataType.TYPE_SET_MIN_INC: // 増分値の設定

                    // With no result the increment is left as it was, unlike default and unit,
                    // which are reset.
                    if (resultList.Count != 0)
                    {
                        UVALUE MinInc = resultList[0].GetValue();
                        effectItemData.SetMinInc((int)(ushort)channel, MinInc.Getstring());
                    }
                    break;

                case (uint)IntelliParameterConditionDataType.TYPE_SET_ENGUNIT: // 単位の設定

                    string szEngUnit;
                    // An empty result clears the unit.
                    if (resultList.Count == 0)
                    {
                        szEngUnit = "";
                    }
                    else
                    {
                        UVALUE EngUnit = resultList[0].GetValue();
                        szEngUnit = EngUnit.Getstring();
                    }
                    effectItemData.SetEngUnit((ushort)channel, szEngUnit);
                    break;

                case (uint)IntelliParameterConditionDataType.TYPE_SET_ACCESS: // アクセス権の設定

                    if (resultList.Count != 0)
                    {
                        UVALUE Access = resultList[0].GetValue();
                        effectItemData.SetAccessAuthority((int)(ushort)channel, Access.Getstring());
                        // When the item uses the interrupt-device check and the new access is none
                        // or read-only, its current value is cleared through ClearInterruptDevice;
                        // other access values leave the value as it is.
                        if (SpecialCheckPatternKind.InterruptDeviceCheck == effectItemData.GetSpecialCheckPattern())
                        {
                            AccessAuthority dwAccessAuthority = AccessAuthority.Access_NA;
                            effectItemData.GetAccessAuthority(channel, ref dwAccessAuthority);
                            if ((int)dwAccessAuthority == (int)AccessAuthority.Access_NA || AccessAuthority.Access_Read == dwAccessAuthority)
                            {
                                ClearInterruptDevice(effectItemData, channel);
                            }
                        }
                    }
                    break;
            }

            // For editor type 1, any applied condition marks m_bPositionDataConditionSet; this
            // method only sets it to true and does not reset it.
            if (1u == m_stActiveGroup.dwEditorType && false == m_bPositionDataConditionSet)
            {
                m_bPositionDataConditionSet = true;
            }
		}

		/// <summary>
        /// データタイプのデフォルトデータを取得
        /// </summary>
        /// <param name="bMinMaxFlg">最大か最少か true = 最少</param>
        /// <param name="effectItemData">データタイプを参照するIntelliParameterItemData</param>
        /// <param name="uValue">アウトパラメータ</param>
        private void SetDataTypeMinMax(bool bMinMaxFlg, IntelliParameterItemData effectItemData, ref UVALUE uValue)
        {
			// Limits follow from the bit size m_dwDataSize. Types whose name starts with "INT" are
			// signed and all others unsigned, and the result is written as a decimal string, with
			// unsigned values reinterpreted as ulong.
			uint usDataSize = effectItemData.m_dwDataSize; 
            string szDataType = effectItemData.GetDataType();
			bool	bSigneFlg = false;
			long	llreturnValue = 1;
			
			if(szDataType.StartsWith("INT"))
			{
				bSigneFlg = true;
			}
			
			if(true == bMinMaxFlg)
			{
				// Minimum: unsigned types give 0. For signed types, the top bit 1 << (size - 1) is
				// extended with ones above size; for size 16 that is 0x8000 with all higher bits
				// set, which is -32768. For size 64 the shift alone already gives long.MinValue.
				llreturnValue <<= (int)usDataSize - 1;
				if(false == bSigneFlg)
				{
					llreturnValue = 0;
				}
				else
				{
					llreturnValue |= (usDataSize < 64) ? ~((1L << (int)usDataSize) - 1) : 0L;
				}
			}
			else
			{
				// Maximum: 1 << size minus 1 gives all ones, 65535 for size 16. Size 64 starts
				// from 0, so the subtraction yields -1, which as ulong is 18446744073709551615.
				// Signed types then drop the top bit, giving 32767 for size 16 and long.MaxValue
				// for size 64.
				llreturnValue = (usDataSize < 64) ? (llreturnValue << (int)usDataSize) : 0L;
	            llreturnValue -= 1;

				if(true == bSigneFlg)
				{
					llreturnValue &= ((1L << ((int)usDataSize - 1)) - 1);
				}
			
			}
            uValue.Setstring(bSigneFlg ? llreturnValue.ToString() : ((ulong)llreturnValue).ToString());
		}


        /// <summary>
        /// 列挙基スロットのメンバーかどうかを調べる。
        /// </summary>
        /// <param name="ItemData">判断したいデータ部品</param>
        /// <param name="llCheckValue">判断したい値</param>
        /// <returns>true = メンバーである、false = メンバーでない</returns>
        private bool CheckEnumMenber(IntelliParameterItemData ItemData, long llCheckValue)
        {
            UVALUE MinUvalue = new UVALUE();
            UVALUE MaxUvalue = new UVALUE();

            // The value is a member when it lies between the data type's limits, both ends
            // included; for example 255 is outside -128..127 for a signed 8-bit INT. If either
            // limit does not parse as long, such as the unsigned 64-bit maximum, the value is
            // accepted without a check.
            SetDataTypeMinMax(true,ItemData,ref MinUvalue);
            SetDataTypeMinMax(false,ItemData,ref MaxUvalue);

            long s = 0;
            long e = 0;

            if(false == long.TryParse(MinUvalue.Getstring(), out s))
            {
                return true;
            }
            if(false == long.TryParse(MaxUvalue.Getstring(), out e))
            {
                return true;
            }
			
            if(llCheckValue < s || llCheckValue > e)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 割込み装置選択特性を元に戻すための関数
        /// </summary>
        /// <param key="Itemdata"></param>
        public void ClearInterruptDevice(IntelliParameterItemData Itemdata, int channel)
        {
            // 条件式
            // 読み出し専用であり、変更前が選択されている場合は選択部を元に戻す

            // 変更前
            string szbuffer = "";
            // Nothing happens when the item has no value on this channel, so a second call after a
            // clear makes no change.
            Itemdata.GetParameterData(channel, ref szbuffer);

            // 読み出し専用であり、選択されている場合は条件式を元へ戻す
            if (!String.IsNullOrEmpty(szbuffer))
            {
                string szResetBuf = "";
                // The value is cleared in the item data, and 0 is written to the project for the
                // same part, label and channel.
                Itemdata.SetParameterData(channel, szResetBuf);
                m_ProjectDataAccessIF.WriteItemData(Itemdata.GetPartLabel(), Itemdata.GetLabelName(), (ushort)channel, 0);

                int nRowCount = ParameterGrid.Rows.Count;
                int nColCount = ParameterGrid.Cols.Count;

                // Rows map to channels with the row-based formula: with Rows.Fixed 1 and
                // m_iAddRange 2, rows 1 to 3 belong to channel 0 and rows 4 to 6 to channel 1. In
                // each such row, the first cell holding an item with the same label name gets an
                // operation record from the old value to empty.
                for (int rowIndex = 1; rowIndex < nRowCount; rowIndex++)
                {
                    if (channel == (rowIndex - ParameterGrid.Rows.Fixed) / (m_iAddRange + 1))
                    {
                        for (int colIndex = ParameterGrid.Cols.Fixed; colIndex < nColCount; colIndex++)
                        {
                            object uData = ParameterGrid.GetUserData(rowIndex, colIndex);
                            if (uData is IntelliParameterItemData && ((IntelliParameterItemData)uData).GetLabelName() == Itemdata.GetLabelName())
                            {
                                this.AddIntelliOperationData(rowIndex, colIndex, szbuffer, szResetBuf);
                                break;
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
