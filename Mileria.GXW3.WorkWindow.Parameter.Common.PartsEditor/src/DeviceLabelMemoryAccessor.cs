/*
 * Translates between a device-label memory area model (CDeviceLabelMemoryAreaData) and the
 * parameter items of a SimpleParameterControl, in both directions. RegistTargetControl must
 * succeed first, because every other method uses the stored control, controller and event transfer
 * without checking them. The Collect methods read item texts or item defaults by fixed item ID and
 * turn them into model values: combo texts become 0/1 codes and size texts become counts.
 * SubmitAllParamData and the Set methods write model values back as item texts and then fire
 * UpdateModelData for the registered element. Device ranges go through ParameterItemInfoLink
 * items, with each device's latch ranges nested under its device code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common.SimpleSetting.DeviceLabel;
using Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// デバイスラベル用データアクセサ
    /// </summary>
    public class DeviceLabelMemoryAccessor
    {
        #region Constructor
        /// <summary>
        /// 
        /// コンストラクタ
        ///
        /// </summary>
        public DeviceLabelMemoryAccessor()
        {
            // Combo items are read and written using these localized texts, so the model's 0/1
            // codes come only from text equality with what the parameter items hold.
            CombBatteryExist = StringResource.Instance.GetString(GXW3StringID.GXW3_DEV_LABEL_MODIFY_BATTERY_EXIST);
            CombBatteryNon = StringResource.Instance.GetString(GXW3StringID.GXW3_DEV_LABEL_MODIFY_BATTERY_NON);
            CombLatchAreaStandard = StringResource.Instance.GetString(GXW3StringID.GXW3_DEV_LABEL_MODIFY_LATCH_STANDARD);
            CombLatchAreaBattery = StringResource.Instance.GetString(GXW3StringID.GXW3_DEV_LABEL_MODIFY_LATCH_BATTERY);
            HiArea = StringResource.Instance.GetString(GXW3StringID.GXW3_DEV_LABEL_MODIFY_SELECT_HI);
            LoArea = StringResource.Instance.GetString(GXW3StringID.GXW3_DEV_LABEL_MODIFY_SELECT_LO);
            // KWORD is the unit text that ChangeAreaKWORDValue looks for when it parses size item
            // texts.
            KWORD = StringResource.Instance.GetString(GXW3StringID.GXW3_DEV_LABEL_DIVIDE_KWORD);
        }
        #endregion

        #region メンバ変数
        /// <summary>
        /// The element ID is the source of every UpdateModelData event this class fires.
        /// </summary>
        private ulong m_ullElementID;
        private EventTransfer m_EventTransferInstance;
        private Control m_ParamControl;
        private EntityAccessor m_EntityAcs;
        private IDeviceLabelMemoryAreaController m_DevLabController;
        private SimpleParameterControl m_SimpleParamCtrl;
        /// <summary>
        /// Holds the result of the last RegistTargetControl call.
        /// </summary>
        private bool m_bRegisted = false;
        private string CombBatteryExist;
        private string CombBatteryNon;
        private string CombLatchAreaStandard;
        private string CombLatchAreaBattery;
        private string HiArea;
        private string LoArea;
        private string KWORD;
        #endregion

        #region メソッド
        /// <summary>
        /// 
        /// 各コントロールの登録
        ///
        /// </summary>
        /// <param name="targetControl">登録先のコントロール</param>
        /// <returns>正しく登録したかどうか</returns>
        public bool RegistTargetControl(ulong ullElementID, EventTransfer eventTransferInstance, EntityAccessor entityAccessor, Control targetControl, IDeviceLabelMemoryAreaController devLabController)
        {
            // All fields are assigned before the null check, so a failed call still replaces the
            // references from an earlier successful one.
            m_ullElementID = ullElementID;
            m_EventTransferInstance = eventTransferInstance;
            m_EntityAcs = entityAccessor;
            m_ParamControl = targetControl;
            m_DevLabController = devLabController;
            // This is null when targetControl is not a SimpleParameterControl, so registration
            // fails even when targetControl itself is non-null.
            m_SimpleParamCtrl = m_ParamControl as SimpleParameterControl;

            // The other methods dereference these fields without any check, so callers need this
            // to return true before they use the accessor.
            if ((m_EventTransferInstance == null) || (m_EntityAcs == null) || (m_ParamControl == null) || (m_DevLabController == null) || (m_SimpleParamCtrl == null))
            {
                return m_bRegisted = false;
            }
            return m_bRegisted = true;
        }

        /// <summary>
        /// コントローラより情報を取得する。
        /// </summary>
        /// <param name="devLabData">デバイスラベルエリアデータ</param>
        /// <returns>成功(true)/失敗(false)</returns>
        public bool CollectAllParamData(ref CDeviceLabelMemoryAreaData devLabData)
        {
            // szValue is reused for every item read below, and each GetValueString call overwrites
            // it.
            string szValue = "";
            m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6101).GetValueString(ref szValue);
            // Any text other than the "no battery" text, including an empty one, maps to 1.
            if (CombBatteryNon == szValue)
            {
                devLabData.OptionBattery.Value = 0;
            }
            else
            {
                devLabData.OptionBattery.Value = 1;
            }

            m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6113).GetValueString(ref szValue);
            // Only the standard latch-area text gives 0. The battery-backed text or any other text
            // gives 1.
            if (CombLatchAreaStandard == szValue)
            {
                devLabData.LatchLabelAreaType.Value = 0;
            }
            else
            {
                devLabData.LatchLabelAreaType.Value = 1;
            }
            m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6103).GetValueString(ref szValue);
            // Only LoArea gives 0. HiArea or any other text gives 1.
            if (LoArea == szValue)
            {
                devLabData.LabelUseDeviceAreaType.Value = 0;
            }
            else
            {
                devLabData.LabelUseDeviceAreaType.Value = 1;
            }

            // ラベルエリアサイズ
            m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6104).GetValueString(ref szValue);
            // Size items hold KW text, so the parsed number is multiplied by 1024. For example, a
            // text read as 64 becomes 65536 in the model.
            devLabData.LabelDataCollection.LabelAreaSize.Value = ChangeAreaKWORDValue(szValue);
            // ラッチラベルエリアサイズ
            m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6105).GetValueString(ref szValue);
            devLabData.LabelDataCollection.LatchLabelAreaSize.Value = ChangeAreaKWORDValue(szValue);

            // 上位デバイスサイズ
            CDeviceDataCollection HighCol = new CDeviceDataCollection();
            // The high and low sizes go into fresh collections first. CollectDeviceParamData then
            // fills their device lists before they are copied into devLabData.
            m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6106).GetValueString(ref szValue);
            HighCol.DeviceAreaSize.Value = ChangeAreaKWORDValue(szValue);

            // 下位デバイスサイズ
            CDeviceDataCollection LowCol = new CDeviceDataCollection();
            m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6107).GetValueString(ref szValue);
            LowCol.DeviceAreaSize.Value = ChangeAreaKWORDValue(szValue);

            // 上位デバイス範囲
            ParameterItemInfoLink HiItemInfoLink = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6109) as ParameterItemInfoLink;

            // If this fails, the scalar fields above are already written to devLabData, but
            // neither device collection is replaced.
            if (false == CollectDeviceParamData(HiItemInfoLink, ref HighCol))
            {
                return false;
            }

            // デバイスラベルクラスに格納する
            devLabData.HighDeviceDataCollection.SetData(HighCol);

            // 下位デバイス範囲
            ParameterItemInfoLink LoItemInfoLink = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6111) as ParameterItemInfoLink;

            // If the low range fails, the high collection has already been stored, so devLabData
            // ends up partly updated.
            if (false == CollectDeviceParamData(LoItemInfoLink, ref LowCol))
            {
                return false;
            }

            // デバイスラベルクラスに格納する
            devLabData.LowDeviceDataCollection.SetData(LowCol);

            return true;

        }

        /// <summary>
        /// デバイス情報取得
        /// </summary>
        /// <param name="ItemInfoLink">登録先のItemInfoLink</param>
        /// <param name="devDataCollection">デバイスデータコレクション</param>
        /// <returns>成功(true)/失敗(false)</returns>
        public bool CollectDeviceParamData(ParameterItemInfoLink ItemInfoLink, ref CDeviceDataCollection devDataCollection)
        {
            // The list is cleared first so that a reused collection is rebuilt rather than
            // appended to.
            devDataCollection.DeviceDetailList.Clear();

            // デバイス範囲を取り出す
            List<IDevRangeItemInfoRange> RangeList = ItemInfoLink.CollectEdittingDeviceRangeValue();
            // A null range list counts as failure. An empty list succeeds and produces no devices.
            if (null == RangeList)
            {
                return false;
            }
            // Each device range becomes one CDeviceData. Its latch ranges are fetched by its
            // device code and nested in its LatchDetailList.
            for(int i = 0; i < RangeList.Count; i++)
            {
                // devDataCollection.DeviceDetailList に追加する
                //まずDeviceを追加する
                CDeviceData DeviceData = new CDeviceData();
                // コード
                DeviceData.DeviceCode = RangeList[i].DevCode;
                // 名称
                DeviceData.DeviceName = RangeList[i].DevName;
                // デバイス点数
                DeviceData.DevicePoint.Value = RangeList[i].DevPoint;
                // 先頭番号入力単位
                DeviceData.InputUnit = RangeList[i].InputUnit;
                // ロット点数
                DeviceData.LotPoint = (uint)RangeList[i].LotPoint;
                // Radix
                DeviceData.Radix = RangeList[i].Radix;
            

                // ラッチデバイス範囲を取り出す
                List<ILatchRangeData> LatchRangeList =ItemInfoLink.CollectEdittingLatchDeviceRange(RangeList[i].DevCode);
                // Returning here leaves devDataCollection with the devices added so far, and the
                // total point calculation is skipped.
                if (null == LatchRangeList)
                {
                    return false;
                }
                for (int j = 0; j < LatchRangeList.Count; j++)
                {
                    // DeviceData.LatchDetailList に追加する
                    CLatchDeviceData LatchDeviceData = new CLatchDeviceData();

                    // 先頭番号
                    LatchDeviceData.LatchBeginDevicePoint = LatchRangeList[j].DevBeginNo;
                    // デバイス点数
                    LatchDeviceData.LatchDevicePoint.Value = LatchRangeList[j].DevPoint;
                    // ラッチ属性
                    LatchDeviceData.LatchAttribute = LatchRangeList[j].LatchAttr;

                    // DeviceData.LatchDetailList に追加
                    DeviceData.LatchDetailList.Value.Add(LatchDeviceData);
                }

                // devDataCollection.DeviceDetailList に追加
                devDataCollection.DeviceDetailList.Add(DeviceData);

            }
            // 合計デバイス点数を設定する
            m_DevLabController.CalcTotalDevicePointSize(devDataCollection);

            // This is reached only after every device and its latch ranges were added, so the
            // controller's total point calculation saw the complete list.
            return true;
        }
        
        /// <summary>
        /// 編集データを反映させる。
        /// </summary>
        /// <param name="targetData">変更先の値</param>
        /// <returns>成功(true)/失敗(false)</returns>
        public bool SubmitAllParamData(CDeviceLabelMemoryAreaData targetData)
        {
            // Only fields whose Changed flag is not NoChange are written. Unchanged fields keep
            // the item's current text.
            ParameterItemInfo ItemInfo;
            // バッテリバックアップ指定
            if (targetData.OptionBattery.Changed != AdjustChangedType.NoChange)
            {
                ItemInfo = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6101);
                
                if (targetData.OptionBattery.Value == 0)
                {
                    ItemInfo.SetValueString(CombBatteryNon);
                }
                else
                {
                    ItemInfo.SetValueString(CombBatteryExist);
                }

                // Only the battery item gets ChangeValiableItem after its write. The other items
                // in this method are set without it.
                m_SimpleParamCtrl.GetParameterItemController().ChangeValiableItem(6101);
            }
            // ラッチラベルエリアのサイズ指定
            if (targetData.LatchLabelAreaType.Changed != AdjustChangedType.NoChange)
            {
                ItemInfo = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6113);
                
                // 0 selects the standard text. Any other value selects the battery-backed text.
                if (targetData.LatchLabelAreaType.Value == 0)
                {
                    ItemInfo.SetValueString(CombLatchAreaStandard);
                }
                else
                {
                    ItemInfo.SetValueString(CombLatchAreaBattery);
                }
            }
            // ラベルに使用するデバイスエリアの指定
            if (targetData.LabelUseDeviceAreaType.Changed != AdjustChangedType.NoChange)
            {
                ItemInfo = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6103);
                
                // 0 selects LoArea. Any other value selects HiArea.
                if(targetData.LabelUseDeviceAreaType.Value == 0)
                {
                    ItemInfo.SetValueString(LoArea);
                }
                else
                {
                    ItemInfo.SetValueString(HiArea);
                }
            }
            // ラベルエリアのサイズ
            if (targetData.LabelDataCollection.LabelAreaSize.Changed != AdjustChangedType.NoChange)
            {
                ItemInfo = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6104);

                // The model holds plain counts, while the item receives the number FormatUnit_KW
                // produces from count / 1024, with no unit text.
                string szValue = FormatUnit_KW(targetData.LabelDataCollection.LabelAreaSize.Value);
                ItemInfo.SetValueString(szValue);

            }
            // ラッチラベルエリアのサイズ
            if (targetData.LabelDataCollection.LatchLabelAreaSize.Changed != AdjustChangedType.NoChange)
            {
                ItemInfo = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6105);
                string szValue = FormatUnit_KW(targetData.LabelDataCollection.LatchLabelAreaSize.Value);
                ItemInfo.SetValueString(szValue);

            }

            // 上位デバイスエリアのサイズ
            if (targetData.HighDeviceDataCollection.DeviceAreaSize.Changed != AdjustChangedType.NoChange)
            {
                ItemInfo = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6106);
                string szValue = FormatUnit_KW(targetData.HighDeviceDataCollection.DeviceAreaSize.Value);
                ItemInfo.SetValueString(szValue);
            }
            // 下位デバイスエリアのサイズ
            if (targetData.LowDeviceDataCollection.DeviceAreaSize.Changed != AdjustChangedType.NoChange)
            {
                ItemInfo = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6107);
                string szValue = FormatUnit_KW(targetData.LowDeviceDataCollection.DeviceAreaSize.Value);
                ItemInfo.SetValueString(szValue);
            }


            // 上位デバイス範囲
            ParameterItemInfoLink HiItemInfoLink = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6109) as ParameterItemInfoLink;

            // 編集領域に値を設定する
            SetDeviceParamData(HiItemInfoLink, targetData.HighDeviceDataCollection.DeviceDetailList);

            // 下位デバイス範囲
            ParameterItemInfoLink LoItemInfoLink = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6111) as ParameterItemInfoLink;

            // 編集領域に値を設定する
            SetDeviceParamData(LoItemInfoLink, targetData.LowDeviceDataCollection.DeviceDetailList);

            // The range items above are always passed to SetDeviceParamData because it filters by
            // each entry's own Changed flags. One UpdateModelData event then covers all writes.
            m_EventTransferInstance.FireEvent(m_ullElementID, EventType.UpdateModelData, EventParam.None);

            return true;

        }

        /// <summary>
        /// 設定を適用を行う。
        /// </summary>
        /// <param name="settingData">設定データ</param>
        /// <param name="targetData">変更先の値</param>
        /// <returns>成功(true)/失敗(false)</returns>
        public bool ChangeSettingAllParamData(ref CDeviceLabelMemoryAreaData settingData, ref CDeviceLabelMemoryAreaData targetData)
        {
            // 比較する用の値を保持する
            CDeviceLabelMemoryAreaData settingDataCopy = new CDeviceLabelMemoryAreaData();
            // The copy must be taken before targetData is overwritten, because UpdateChangedType
            // compares the new settings against the old values.
            settingDataCopy.SetData(targetData);

            // 変更先の値の書き換え
            targetData.SetData(settingData);

            // 設定を変更したことにより未設定扱いになった項目を識別する
            targetData.UpdateChangedType(settingDataCopy);

            // 設定の適用
            SubmitAllParamData(targetData);

            // SubmitAllParamData has no false path, so this always returns true once it completes.
            return true;
        }

        /// <summary>
        /// バッテリバックアップ指定の値を設定する
        /// </summary>
        /// <param name="value">設定する値</param>
        /// <param name="targetData">設定するデバイスラベルエリアデータ</param>
        /// <returns>成功(true)/失敗(false)</returns>
        public bool SetOptionBattery(uint value, ref CDeviceLabelMemoryAreaData targetData)
        {
            // 値を設定する
            targetData.OptionBattery.Value = value;

            // パラメータに反映する
            ParameterItemInfo ItemInfo = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6101);
            // Turning the battery option off also forces the latch area type to standard, in both
            // the model and item 6113. All items are then reread into targetData so the model
            // matches what the items now hold.
            if (value == 0)
            {
                ItemInfo.SetValueString(CombBatteryNon);
                // ラッチラベルエリアのサイズ指定を「標準」にして有効にする
                targetData.LatchLabelAreaType.Value = 0;
                ItemInfo = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6113);
                ItemInfo.SetValueString(CombLatchAreaStandard);
                // The reread overwrites targetData's fields, including sizes and device lists,
                // with the items' current values. Its result is ignored.
                CollectAllParamData(ref targetData);
            }
            else
            {
                ItemInfo.SetValueString(CombBatteryExist);
            }

            // This runs in both branches. When value is 0 it runs after the reread.
            m_SimpleParamCtrl.GetParameterItemController().ChangeValiableItem(6101);

            m_EventTransferInstance.FireEvent(m_ullElementID, EventType.UpdateModelData, EventParam.None);

            return true;

        }

        /// <summary>
        /// ラッチラベルエリアのサイズ指定の値を設定する
        /// </summary>
        /// <param name="value">設定する値</param>
        /// <param name="targetData">設定するデバイスラベルエリアデータ</param>
        /// <returns>成功(true)/失敗(false)</returns>
        public bool SetLatchLabelAreaType(uint value, ref CDeviceLabelMemoryAreaData targetData)
        {
            // 値を設定する
            targetData.LatchLabelAreaType.Value = value;


            // パラメータに反映する
            ParameterItemInfo ItemInfo = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6113);
            // 0 selects the standard text and any other value the battery-backed text. No
            // ChangeValiableItem call follows, unlike in SetOptionBattery.
            if (value == 0)
            {
                ItemInfo.SetValueString(CombLatchAreaStandard);
            }
            else
            {
                ItemInfo.SetValueString(CombLatchAreaBattery);
            }

            m_EventTransferInstance.FireEvent(m_ullElementID, EventType.UpdateModelData, EventParam.None);

            return true;

        }

        /// <summary>
        /// ラベルに使用するデバイスエリアの値を設定する
        /// </summary>
        /// <param name="value">設定する値</param>
        /// <param name="targetData">設定するデバイスラベルエリアデータ</param>
        /// <returns>成功(true)/失敗(false)</returns>
        public bool SetLabelUseDeviceAreaType(uint value, ref CDeviceLabelMemoryAreaData targetData)
        {
            // 値を設定する
            targetData.LabelUseDeviceAreaType.Value = value;


            // パラメータに反映する
            ParameterItemInfo ItemInfo = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6103);
            // Only 1 selects HiArea. 0 and every other value select LoArea.
            if (1 == value)
            {
                ItemInfo.SetValueString(HiArea);
            }
            else
            {
                ItemInfo.SetValueString(LoArea);
            }
            m_EventTransferInstance.FireEvent(m_ullElementID, EventType.UpdateModelData, EventParam.None);

            return true;
        }

        /// <summary>
        /// ラベルエリアサイズの値を設定する
        /// </summary>
        /// <param name="value">設定する値</param>
        /// <param name="targetData">設定するデバイスラベルエリアデータ</param>
        /// <returns>成功(true)/失敗(false)</returns>
        public bool SetLabelAreaSize(ulong value, ref CDeviceLabelMemoryAreaData targetData, bool bCheckedRes = true)
        {

            // 値を設定する
            targetData.LabelDataCollection.LabelAreaSize.Value = value;

            // パラメータに反映する
            ParameterItemInfo ItemInfo = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6104);
            // The model keeps the plain count, while the item gets the KW number text.
            string szValue = FormatUnit_KW(targetData.LabelDataCollection.LabelAreaSize.Value);
            ItemInfo.SetValueString(szValue);

            // Passing bCheckedRes as false marks the item as erroneous. The default true clears
            // any earlier mark, so each call resets the flag.
            if (!bCheckedRes)
            {
                ItemInfo.ItemError = true;
            }
            else
            {
                ItemInfo.ItemError = false;
            }
            
            m_EventTransferInstance.FireEvent(m_ullElementID, EventType.UpdateModelData, EventParam.None);

            return true;
        }

        /// <summary>
        /// ラッチラベルエリアサイズの値を設定する
        /// </summary>
        /// <param name="value">設定する値</param>
        /// <param name="targetData">設定するデバイスラベルエリアデータ</param>
        /// <returns>成功(true)/失敗(false)</returns>
        public bool SetLatchLabelAreaSize(ulong value, ref CDeviceLabelMemoryAreaData targetData, bool bCheckedRes = true)
        {

            // 値を設定する
            targetData.LabelDataCollection.LatchLabelAreaSize.Value = value;

            // パラメータに反映する
            ParameterItemInfo ItemInfo = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6105);
            string szValue = FormatUnit_KW(targetData.LabelDataCollection.LatchLabelAreaSize.Value);
            ItemInfo.SetValueString(szValue);
            if (!bCheckedRes)
            {
                ItemInfo.ItemError = true;
            }
            else
            {
                ItemInfo.ItemError = false;
            }
            
            m_EventTransferInstance.FireEvent(m_ullElementID, EventType.UpdateModelData, EventParam.None);

            return true;
        }
        /// <summary>
        /// 上位デバイスエリアサイズの値を設定する
        /// </summary>
        /// <param name="value">設定する値</param>
        /// <param name="targetData">設定するデバイスラベルエリアデータ</param>
        /// <returns>成功(true)/失敗(false)</returns>
        public bool SetHiDeviceAreaSize(ulong value, ref CDeviceLabelMemoryAreaData targetData, bool bCheckedRes = true)
        {

            // 値を設定する
            targetData.HighDeviceDataCollection.DeviceAreaSize.Value = value;

            // パラメータに反映する
            ParameterItemInfo ItemInfo = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6106);
            string szValue = FormatUnit_KW(targetData.HighDeviceDataCollection.DeviceAreaSize.Value);
            ItemInfo.SetValueString(szValue);
            // The error flag follows the same rule as in SetLabelAreaSize: each call sets it or
            // clears it.
            if (!bCheckedRes)
            {
                ItemInfo.ItemError = true;
            }
            else
            {
                ItemInfo.ItemError = false;
            }

            m_EventTransferInstance.FireEvent(m_ullElementID, EventType.UpdateModelData, EventParam.None);

            return true;
        }

        /// <summary>
        /// 下位デバイスエリアのサイズの値を設定する
        /// </summary>
        /// <param name="value">設定する値</param>
        /// <param name="targetData">設定するデバイスラベルエリアデータ</param>
        /// <returns>成功(true)/失敗(false)</returns>
        public bool SetLoDeviceAreaSize(ulong value, ref CDeviceLabelMemoryAreaData targetData, bool bCheckedRes = true)
        {

            // 値を設定する
            targetData.LowDeviceDataCollection.DeviceAreaSize.Value = value;

            // パラメータに反映する
            ParameterItemInfo ItemInfo = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6107);
            string szValue = FormatUnit_KW(targetData.LowDeviceDataCollection.DeviceAreaSize.Value);
            ItemInfo.SetValueString(szValue);
            if (!bCheckedRes)
            {
                ItemInfo.ItemError = true;
            }
            else
            {
                ItemInfo.ItemError = false;
            }

            m_EventTransferInstance.FireEvent(m_ullElementID, EventType.UpdateModelData, EventParam.None);

            return true;
        }

        /// <summary>
        /// ラベルに使用するデバイスエリアの切替に応じた、エリアサイズの推奨値を設定する
        /// </summary>
        /// <param name="switchType">スイッチ種類</param>
        /// <param name="targetData">設定するデバイスラベルエリアデータ</param>
        /// <returns>成功(true)/失敗(false)</returns>
        public bool SetRecommendValueForUseDeviceAreaSwitched(uint switchType, ref CDeviceLabelMemoryAreaData targetData)
        {
            // ラベルに使用するデバイスエリアの値をセットして、ラベルエリアサイズや切替スイッチの可不可を取得する
            m_EventTransferInstance.FireEvent(m_EntityAcs.ConnectElementID, EventType.DeviceLabelChangeFixedValueSet, switchType);

            // 推奨値の反映
            CollectAllParamData(ref targetData);

            // モデルデータに変更があったイベント
            m_EventTransferInstance.FireEvent(m_ullElementID, EventType.UpdateModelData, EventParam.None);

            // The event goes to the connected element with switchType as its parameter. The reread
            // comes after it, so targetData takes whatever values the items hold by then. The
            // reread's result is ignored, and this always returns true.
            return true;
        }

        /// <summary>
        /// PUに値を設定する
        /// </summary>
        /// <param name="ItemInfoLink">ItemInfo</param>
        /// <param name="devDataList">デバイスデータリスト</param>
        /// <returns>成功(true)/失敗(false)</returns>
        public bool SetDeviceParamData(ParameterItemInfoLink ItemInfoLink, List<CDeviceData> devDataList)
        {
            // This becomes true if any device's latch list is flagged as changed.
            bool bLatchDevice = false;
            // ラッチデバイス範囲のリスト
            List<ILatchRangeData> LatchRangeList = new List<ILatchRangeData>();

            // Device points are written per device, and only when flagged. Latch ranges from every
            // device are gathered into one shared list whatever their flags.
            for (int i = 0; i < devDataList.Count; i++)
            {
                //デバイス点数の設定
                if (devDataList[i].DevicePoint.Changed != AdjustChangedType.NoChange)
                {
                    ItemInfoLink.SetValueDevicePoint(devDataList[i].DeviceCode, devDataList[i].DevicePoint.Value);
                }

                CDeviceData DeviceData = devDataList[i];
                for (int j = 0; j < DeviceData.LatchDetailList.Value.Count; j++ )
                {
                    ILatchRangeData LatchRangeData = new LatchRangeData();
                    // コード
                    LatchRangeData.DeviceCode = devDataList[i].DeviceCode;
                    // 先頭番号
                    LatchRangeData.DevBeginNo = DeviceData.LatchDetailList.Value[j].LatchBeginDevicePoint;
                    // デバイス点数
                    LatchRangeData.DevPoint = DeviceData.LatchDetailList.Value[j].LatchDevicePoint.Value;
                    // ラッチ属性
                    LatchRangeData.LatchAttr = DeviceData.LatchDetailList.Value[j].LatchAttribute;

                    // Ranges are added in device order, then in range order within each device.
                    LatchRangeList.Add(LatchRangeData);
                }
            
                // ラッチグループの変更があったかどうか
                if (devDataList[i].LatchDetailList.Changed != AdjustChangedType.NoChange)
                {
                    bLatchDevice = true;
                }

            }
            //ラッチデバイスの設定
            if (bLatchDevice)
            {
                // The ranges are sent in one call that covers all devices, including unchanged
                // ones. For example, with two devices holding 1 and 2 ranges where only the second
                // changed, all 3 ranges are sent. If no latch list changed, nothing is written.
                ItemInfoLink.SetValueLatchDeviceRange(LatchRangeList);
            }

            return true;
        }

        /// <summary>
        /// コントローラよりデフォルトの情報を取得する。
        /// </summary>
        /// <param name="devLabData">デバイスラベルエリアデータ</param>
        /// <returns>成功(true)/失敗(false)</returns>
        public bool CollectAllDefaultParamData(ref CDeviceLabelMemoryAreaData devLabData)
        {
            string szDefValue = "";
            string szValue = "";
            int i = 0;

            ParameterItemInfo ItemInfo;
            ItemInfo = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6101);
            szDefValue = ItemInfo.DefaultValue;
            // A combo item's DefaultValue is an index into ComboInfo. For example, "1" selects
            // ComboInfo[1].szItemName for the comparison. Non-numeric text or an out-of-range
            // index throws, and nothing here catches it, so the exception reaches the caller.
            i = int.Parse(szDefValue);
            szValue = ItemInfo.ComboInfo[i].szItemName;

            if (CombBatteryNon == szValue)
            {
                devLabData.OptionBattery.Value = 0;
            }
            else
            {
                devLabData.OptionBattery.Value = 1;
            }

            ItemInfo = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6113);
            szDefValue = ItemInfo.DefaultValue;
            i = int.Parse(szDefValue);
            szValue = ItemInfo.ComboInfo[i].szItemName;
            
            if (CombLatchAreaStandard == szValue)
            {
                devLabData.LatchLabelAreaType.Value = 0;
            }
            else
            {
                devLabData.LatchLabelAreaType.Value = 1;
            }

            ItemInfo = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6103);
            szDefValue = ItemInfo.DefaultValue;
            i = int.Parse(szDefValue);
            szValue = ItemInfo.ComboInfo[i].szItemName;

            if (LoArea == szValue)
            {
                devLabData.LabelUseDeviceAreaType.Value = 0;
            }
            else
            {
                devLabData.LabelUseDeviceAreaType.Value = 1;
            }

            // ラベルエリアサイズ
            szDefValue = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6104).DefaultValue;
            // Default size texts are parsed as plain integers by ChangeAreaValue, with no
            // multiplication by 1024, unlike the texts CollectAllParamData reads.
            devLabData.LabelDataCollection.LabelAreaSize.Value = ChangeAreaValue(szDefValue);
            // ラッチラベルエリアサイズ
            szDefValue = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6105).DefaultValue;
            devLabData.LabelDataCollection.LatchLabelAreaSize.Value = ChangeAreaValue(szDefValue);

            // 上位デバイスサイズ
            CDeviceDataCollection HighCol = new CDeviceDataCollection();
            szDefValue = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6106).DefaultValue;
            HighCol.DeviceAreaSize.Value = ChangeAreaValue(szDefValue);

            // 下位デバイスサイズ
            CDeviceDataCollection LowCol = new CDeviceDataCollection();
            szDefValue = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6107).DefaultValue;
            LowCol.DeviceAreaSize.Value = ChangeAreaValue(szDefValue);

            // 上位デバイス範囲
            ParameterItemInfoLink HiItemInfoLink = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6109) as ParameterItemInfoLink;

            // Failure here leaves devLabData partly updated, in the same way as in
            // CollectAllParamData.
            if (false == CollectDeviceDefaultParamData(HiItemInfoLink, ref HighCol))
            {
                return false;
            }

            // デバイスラベルクラスに格納する
            devLabData.HighDeviceDataCollection.SetData(HighCol);

            // 下位デバイス範囲
            ParameterItemInfoLink LoItemInfoLink = m_SimpleParamCtrl.GetParameterItemController().GetItemInfo_ItemID(6111) as ParameterItemInfoLink;

            if (false == CollectDeviceDefaultParamData(LoItemInfoLink, ref LowCol))
            {
                return false;
            }

            // デバイスラベルクラスに格納する
            devLabData.LowDeviceDataCollection.SetData(LowCol);

            return true;


        }


        /// <summary>
        /// コントローラよりデバイスのデフォルト情報を取得する。
        /// </summary>
        /// <param name="ItemInfoLink">ItemInfoLink</param>
        /// <param name="devDataCollection">デバイスデータコレクション</param>
        /// <returns>成功(true)/失敗(false)</returns>
        public bool CollectDeviceDefaultParamData(ParameterItemInfoLink ItemInfoLink, ref CDeviceDataCollection devDataCollection)
        {

            // デバイス範囲を取り出す
            List<IDevRangeItemInfoRange> RangeList = ItemInfoLink.CollectEdittingDeviceRangeValue();
            // A null range list counts as failure.
            if (null == RangeList)
            {
                return false;
            }
            // Codes, names, input units, lot points and radix still come from the editing ranges.
            // Only the point counts and latch ranges use the defaults.
            for (int i = 0; i < RangeList.Count; i++)
            {
                // devDataCollection.DeviceDetailList に追加する
                //まずDeviceを追加する
                CDeviceData DeviceData = new CDeviceData();
                // コード
                DeviceData.DeviceCode = RangeList[i].DevCode;
                // 名称
                DeviceData.DeviceName = RangeList[i].DevName;
                // デバイス点数
                int nDefDevPoint = ItemInfoLink.GetDefaultDevicePoint(RangeList[i].DevCode);
                // A negative default point count is treated as failure, so the uint cast below
                // only ever sees zero or more.
                if (0 > nDefDevPoint)
                {
                    return false;
                }
                DeviceData.DevicePoint.Value = (uint)nDefDevPoint;
                // 先頭番号入力単位
                DeviceData.InputUnit = RangeList[i].InputUnit;
                // ロット点数
                DeviceData.LotPoint = (uint)RangeList[i].LotPoint;
                // Radix
                DeviceData.Radix = RangeList[i].Radix;


                // ラッチデバイス範囲を取り出す
                List<ILatchRangeData> LatchRangeList = ItemInfoLink.GetDefaultLatchDeviceRange(RangeList[i].DevCode);
                // Unlike CollectDeviceParamData, the list is not cleared at the start, so entries
                // are appended to whatever the collection already holds. The callers in this class
                // pass new collections.
                if (null == LatchRangeList)
                {
                    return false;
                }
                for (int j = 0; j < LatchRangeList.Count; j++)
                {
                    // DeviceData.LatchDetailList に追加する
                    CLatchDeviceData LatchDeviceData = new CLatchDeviceData();

                    // 先頭番号
                    LatchDeviceData.LatchBeginDevicePoint = LatchRangeList[j].DevBeginNo;
                    // デバイス点数
                    LatchDeviceData.LatchDevicePoint.Value = LatchRangeList[j].DevPoint;
                    // ラッチ属性
                    LatchDeviceData.LatchAttribute = LatchRangeList[j].LatchAttr;
                    // DeviceData.LatchDetailList に追加
                    DeviceData.LatchDetailList.Value.Add(LatchDeviceData);
                }

                // devDataCollection.DeviceDetailList に追加
                devDataCollection.DeviceDetailList.Add(DeviceData);

            }
            // 合計デバイス点数を設定する
            m_DevLabController.CalcTotalDevicePointSize(devDataCollection);

            // Returns true only after every device's default points and latch ranges were added
            // and the controller's total point calculation ran.
            return true;
        }

        /// <summary>
        /// KW変換
        /// </summary>
        /// <param name="szString">文字列</param>
        /// <returns>変換結果</returns>
        public ulong ChangeAreaKWORDValue(string szString)
        {
            // The value starts at 0, so a missing unit or an unparsable number yields 0.
            ulong ullValue = 0;

            try
            {
                int nPos;

                // IndexOf returns -1 when the unit is absent. Position 0 also fails the test
                // below, so the unit must have text before it.
                nPos = szString.IndexOf(KWORD);
                
                if (0 < nPos)
                {
                    // This parses the text before the character that precedes the unit, which
                    // skips one separator. For example, in "64 " followed by the unit, the unit is
                    // at 3, Substring(0, 2) gives "64", and the result is 65536. With the unit at
                    // 1 the substring is empty. A failed TryParse leaves 0.
                    ulong.TryParse(szString.Substring(0, nPos - 1), out ullValue);
                }

                return ullValue * 1024;
            }
            catch (System.Exception)
            {
                // Exceptions, such as from a null szString, return 0.
                return ullValue = 0;
            }
        }

        private ulong ChangeAreaValue(string str)
        {
            ulong ullValue = 0;
            try
            {
                // A failed TryParse leaves 0, so empty, negative or non-numeric text returns 0.
                ulong.TryParse(str, out ullValue);

                return ullValue;
            }
            catch (System.Exception)
            {
                return ullValue = 0;
            }
        }

        /// <summary>
        /// KW変換
        /// </summary>
        /// <param name="data">変換する値</param>
        /// <returns>変換結果</returns>
        public string FormatUnit_KW(object data)
        {
            try
            {
                // data must be a boxed ulong. The unboxing cast throws for any other boxed type,
                // such as a boxed int, and the catch turns that into an empty string.
                ulong temp = (ulong)data;


                // The division is done in double before CommonFunction.Ceiling is applied with 0
                // digits. For example, 65536 gives 64.0 going into that call.
                temp = (ulong)CommonFunction.Ceiling(temp / (double)1024, 0);


                // Only the number is produced, without the unit text that ChangeAreaKWORDValue
                // searches for.
                return string.Format("{0}", temp);
            }
            catch (System.Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// KW変換
        /// </summary>
        /// <param name="data">変換する値</param>
        /// <returns>変換結果</returns>
        public string FormatUnit_KW_F1(ulong data)
        {
            try
            {
                // For example, 1536 / 1024 gives 1.5 before CommonFunction.Ceiling is applied with
                // 1 digit.
                double temp = (double)data / (double)1024;
               
                
                temp = CommonFunction.Ceiling(temp, 1);
                

                // The F1 format always prints exactly one decimal place, using the separators of
                // the given number format.
                return temp.ToString("F1", Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);

            }
            catch (System.Exception)
            {
                return string.Empty;
            }
        }

        #endregion
    }
}
